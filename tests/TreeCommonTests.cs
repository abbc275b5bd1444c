using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>
    /// The common-settings tree screens and the memory-channel, lone-worker and man-down screens,
    /// each opened from its tree node: a value in the memory image shows in its row, and a value
    /// put in the row is written back through the screen's DAO.
    /// </summary>
    public class TreeCommonTests
    {
        [Theory]
        [InlineData("FormTreeView", 6, typeof(CommonDao), "LCDLuminance", 7, 12)]
        [InlineData("FormTreeLED", 21, typeof(CommonDao), "RxLedColorMic", 2, 3)]
        [InlineData("FormTreeAlarm", 11, typeof(CommonDao), "AnnounceLevel", 20, 31)]
        [InlineData("FormTreeCommonOther", 5, typeof(CommonDao), "SemiVox", 1, 0)]
        [InlineData("FormTreeMemoryCh", 8, typeof(MemCHDataDao), "MemoryChLed1", 3, 6)]
        [InlineData("FormTreeEmgLone", 4, typeof(EmergencyDao), "LoneTime", 2, 5)]
        [InlineData("FormTreeEmgManDown", 6, typeof(EmergencyDao), "ManDownTime", 15, 25)]
        public void NodeShowsAndWritesItsData(string form, int row, Type dao, string item, byte stored, byte entered)
        {
            object shownName = null, shown = null, written = null;
            ProgramHost.Run(main =>
            {
                Dao(dao, item, stored);
                // 新規・開くと同じく全画面をデータから作り直す
                main.Initialize();
                var subs = ProgramHost.Field<Dictionary<string, string[]>>(main, "_subControls").First(s => s.Value.Contains(form));
                var tree = ProgramHost.Field<TreeView>(main, "treeViewStart");
                tree.SelectedNode = tree.Nodes[subs.Key].Nodes[Array.IndexOf(subs.Value, form)];

                Form screen = ProgramHost.Field<Form>(main, "_dispForm");
                var grid = ProgramHost.Field<DataGridViewExTree>(screen, "dataGridViewDataSet");
                shownName = screen.Name;
                shown = grid[1, row].Value;
                grid[1, row].Value = entered;
                written = Convert.ToByte(Dao(dao, item));
            });

            Assert.Equal(form, shownName);
            Assert.Equal(stored, shown);
            Assert.Equal(entered, written);
        }

        /// <summary>Reads the DAO item, or writes it when a value is given.</summary>
        private static object Dao(Type dao, string item, object value = null)
        {
            object id = Enum.Parse(dao.GetNestedType("DaoItemId", BindingFlags.NonPublic), item);
            object instance = Activator.CreateInstance(dao, true);
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            return value == null
                ? dao.GetMethod("GetItemData", flags).Invoke(instance, new[] { id })
                : dao.GetMethod("SetItemData", flags).Invoke(instance, new[] { id, value });
        }
    }
}
