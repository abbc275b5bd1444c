/*
 * Starts the program through ProgramHost.Run, reads private controls of the main window by field
 * name inside the callback, and asserts on the captured values after Run returns. It expects the
 * common and emergency tree roots, a selected channel-list tab hosting a FormChannel, and the
 * adjust menu item available with "-dev" alone but not with no arguments or an extra argument.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>The program's start: the main window with its tree roots and the channel tab.</summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsTreeRootsAndChannelTab()
        {
            // Captured into locals because the assertions run after Run returns, outside the
            // callback.
            string[] roots = null;
            string tab = null;
            Form list = null;
            ProgramHost.Run(main =>
            {
                roots = ProgramHost.Field<TreeView>(main, "treeViewStart").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
                var tabs = ProgramHost.Field<TabControl>(main, "tabControlList");
                tab = tabs.SelectedTab.Text;
                // FirstOrDefault yields null when the tab hosts no Form, which then fails the
                // IsType check.
                list = tabs.SelectedTab.Controls.OfType<Form>().FirstOrDefault();
            });

            Assert.Contains(GALVORIOResources.MenuCommon, roots);
            Assert.Contains(GALVORIOResources.MenuEmergency, roots);
            Assert.Equal("チャンネルリスト", tab);
            Assert.IsType<FormChannel>(list);
        }

        [Theory]
        [InlineData(true, "-dev")]
        [InlineData(false)]
        [InlineData(false, "-dev", "x")]
        public void AdjustMenuOnlyWithDev(bool shown, params string[] args)
        {
            // Starts opposite to the expected value so that the test fails if the callback never
            // assigns it.
            bool available = !shown;
            ProgramHost.Run(main => available = ProgramHost.Field<ToolStripMenuItem>(main, "toolStripMenuItemAdjust").Available, args);
            Assert.Equal(shown, available);
        }
    }
}
