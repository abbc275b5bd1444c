using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>
    /// A combo cell put into a tree screen's grid (FormTreeAudio, RXイコライザー, row 10): it replaces
    /// the old cell, shows its text, and an entry picked in its editor is written back as its key.
    /// </summary>
    public class GridComboTests
    {
        [Fact]
        public void TreeComboCellShowsTextAndCommitsPickedKey()
        {
            int cells = 0, columns = 0;
            object shown = null, written = null;
            bool editing = true;
            ProgramHost.Run(main =>
            {
                new CommonDao().SetItemData(CommonDao.DaoItemId.EqualizerRx, (byte)2);
                main.Initialize();
                var subs = ProgramHost.Field<Dictionary<string, string[]>>(main, "_subControls").First(s => s.Value.Contains("FormTreeAudio"));
                var tree = ProgramHost.Field<TreeView>(main, "treeViewStart");
                tree.SelectedNode = tree.Nodes[subs.Key].Nodes[Array.IndexOf(subs.Value, "FormTreeAudio")];
                var grid = ProgramHost.Field<DataGridViewExTree>(ProgramHost.Field<Form>(main, "_dispForm"), "dataGridViewDataSet");

                cells = grid.Rows[10].Cells.Count;
                columns = grid.ColumnCount;
                shown = grid[1, 10].FormattedValue;

                // CD010: OFF(0), 高域強調(2), 中域強調(3)
                grid.CurrentCell = grid[1, 10];
                grid.BeginEdit(true);
                ((ComboBox)grid.EditingControl).SelectedIndex = 2;
                grid.EndEdit();
                editing = grid.IsCurrentCellInEditMode;
                written = new CommonDao().GetItemData(CommonDao.DaoItemId.EqualizerRx);
            });

            Assert.Equal(columns, cells);
            Assert.Equal("高域強調", shown);
            Assert.False(editing);
            Assert.Equal((byte)3, Convert.ToByte(written));
        }
    }
}
