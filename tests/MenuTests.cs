/*
 * Selects the simple or the expansion menu tab, reads the name of its first entry, and
 * double-clicks the mode cell of row 2 through the grid's protected handler. It then reads the two
 * bytes for that row in the memory image, where each row takes two bytes from the block's start.
 * The first byte is expected to be 3 and the second, the stored mode, to be 1.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>
    /// The simple and expansion menu tabs: the list shows the menu entries of the memory image, and
    /// a double-click on a mode cell writes the next mode back into the image.
    /// </summary>
    public class MenuTests
    {
        [Theory]
        [InlineData("tabPageSimplicityMenu", (int)MemoryMapTable.MemMapBlockID.SimplicityMenu, "UC", "SIMPLE")]
        [InlineData("tabPageExpansionMenu", (int)MemoryMapTable.MemMapBlockID.ExpansionMenu, "ビープレベル", "SET")]
        public void MenuTabShowsEntriesAndWritesMode(string page, int block, string firstItem, string nextMode)
        {
            string item = null, mode = null;
            byte no = 0, stored = 0;
            ProgramHost.Run(main =>
            {
                var tabs = ProgramHost.Field<TabControl>(main, "tabControlList");
                tabs.SelectedTab = ProgramHost.Field<TabPage>(main, page);
                DataGridView grid = tabs.SelectedTab.Controls.OfType<ListFormBase>().Single().DgvMenuSet;
                item = (string)grid[1, 0].FormattedValue;

                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 2) });
                mode = (string)grid[2, 2].FormattedValue;
                // Row 2 at two bytes per row is 4 bytes in, so a block starting at address A gives
                // A+4 and A+5.
                int at = MemoryMapTable.getMemMapBlockAddr((MemoryMapTable.MemMapBlockID)block) + 2 * 2;
                no = DataManagerUtil.GetDataManager().BinaryData[at];
                stored = DataManagerUtil.GetDataManager().BinaryData[at + 1];
            });

            Assert.Equal(firstItem, item);
            Assert.Equal(nextMode, mode);
            Assert.Equal(3, no);
            Assert.Equal(1, stored);
        }
    }
}
