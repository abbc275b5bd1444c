using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>File > COM port selection: the choice is stored on OK only and shown in the status bar.</summary>
    public class ComSelectTests
    {
        /// <summary>
        /// Opens the dialog from the menu, selects its first port and presses the button named;
        /// returns the listed ports and the status bar text afterwards.
        /// </summary>
        private static string[] choose(MainFrame main, string button, out string status)
        {
            string[] ports = null;
            Exception failure = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                FormComSelect dialog = Application.OpenForms.OfType<FormComSelect>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                try
                {
                    var list = ProgramHost.Field<ListViewEx>(dialog, "listViewComSelect");
                    ports = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    list.Items[0].Selected = true;
                    ProgramHost.Field<Button>(dialog, button).PerformClick();
                }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            timer.Start();
            ProgramHost.Field<ToolStripMenuItem>(main, "toolStripMenuItemCOM").PerformClick();
            timer.Dispose();
            if (failure != null) throw failure;
            status = ProgramHost.Field<ToolStripStatusLabel>(main, "toolStripStatusLabelComDisp").Text;
            return ports;
        }

        [Fact]
        public void OkStoresChosenPortCancelStoresNothing()
        {
            // A value no machine lists, so that the first port always differs from it.
            GALVORIOUtility.SetRegistoryData(GALVORIOUtility.RegistoryDataType.COMPort, "COM-none");
            string[] ports = null;
            string afterCancel = null, storedAfterCancel = null, afterOk = null;
            ProgramHost.Run(main =>
            {
                choose(main, "buttonComSelectCancel", out afterCancel);
                storedAfterCancel = (string)GALVORIOUtility.GetRegistoryData(GALVORIOUtility.RegistoryDataType.COMPort);
                ports = choose(main, "buttonComSelectOK", out afterOk);
            });

            Assert.Equal(SerialPort.GetPortNames(), ports);
            Assert.Equal("COM-none", storedAfterCancel);
            Assert.Equal("COM-none", afterCancel);
            // SerialManager.Start opens the port GetRegistoryData(COMPort) gives.
            Assert.Equal(ports[0], GALVORIOUtility.GetRegistoryData(GALVORIOUtility.RegistoryDataType.COMPort));
            Assert.Equal(ports[0], afterOk);
        }
    }
}
