/*
 * Drives the channel list grid and the dialogs its cells open inside a program started by
 * ProgramHost.Run, then checks what reached the data access objects and the grid. Each test stores
 * what it reads in locals inside the Run body and asserts on them after Run returns. withDialog
 * starts a UI timer before the call that opens a modal dialog, because that call blocks; the
 * timer's tick answers the dialog from inside the dialog's own message loop. doubleClick calls the
 * grid's protected handler, so the same code runs as for a real double-click.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>The channel list tab (FormChannel) and View > Main items (FormListItemSet).</summary>
    public class ChannelTests
    {
        private static TabPage tab(TabControl tabs, string tag)
        {
            // Equals is called on the tag argument, so pages whose Tag is null are skipped without
            // throwing; First throws InvalidOperationException when no page matches.
            return tabs.TabPages.Cast<TabPage>().First(p => tag.Equals(p.Tag));
        }

        /// <summary>Runs open, which shows a modal dialog of type T, and answers it with answer.</summary>
        private static void withDialog<T>(Action open, Action<T> answer) where T : Form
        {
            // An exception from answer is kept here and thrown after open returns, on the caller's
            // stack, rather than escaping from the tick handler into the message loop.
            Exception failure = null;
            // This is the Windows Forms timer, so Tick runs on the UI thread while the modal
            // dialog is pumping messages.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Ticks that come before the dialog is shown find nothing and return, so the
                // dialog is polled every 100 ms.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                // The timer is stopped before answer runs, so answer runs only once even if the
                // dialog stays open or answer pumps messages.
                timer.Stop();
                try { answer(dialog); }
                catch (Exception ex) { failure = ex; dialog.Close(); }
            };
            // The timer has to run before open is called, because open does not return until the
            // dialog is closed.
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null) throw failure;
        }

        /// <summary>A double-click on a cell, as the grid raises it.</summary>
        private static void doubleClick(DataGridView grid, FormChannel.ListDataItem column, int row)
        {
            // OnCellDoubleClick is protected, so it is invoked through reflection, and the enum
            // value is cast to a column index; doubleClick(grid, RxFreq, 0) raises the event for
            // column (int)RxFreq on row 0.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs((int)column, row) });
        }

        [Fact]
        public void EditReachesMemoryAndTreeChangeShowsAfterRefresh()
        {
            // ucLocked starts as true, so Assert.False passes only if the body actually read an
            // unlocked cell.
            string name = null, freqText = null;
            object tone = null, toneCode = null, uc = null, sky = null;
            bool ucLocked = true;
            ProgramHost.Run(main =>
            {
                var tabs = ProgramHost.Field<TabControl>(main, "tabControlList");
                DataGridViewExList grid = tabs.SelectedTab.Controls.OfType<FormChannel>().Single().DgvDataSet;
                // The formatted frequency is read before any edit, so it comes from the default
                // data of row 0.
                freqText = (string)grid[(int)FormChannel.ListDataItem.RxFreq, 0].FormattedValue;

                grid[(int)FormChannel.ListDataItem.Name, 0].Value = "CH01";
                // The value packs the tone kind into the upper 16 bits and the code into the lower
                // bits: (DCS << 16) + 23. The assertions expect ToneEnc to hold DCS as a byte and
                // ToneEncCode to hold 23, so the grid has to split the value.
                grid[(int)FormChannel.ListDataItem.ToneEnc, 0].Value = ((int)GALVORIOChannel.CD036Code.DCS << 16) + 23;
                // These values are read from the data access objects, not from the grid, which
                // shows that the cell edits were written through to memory.
                name = new TagDataDao().GetTagData(TagDataDao.TagID.Ch, 0);
                tone = new ChannelDataDao().GetChannelItemData(0, ChannelDataDao.DaoItemId.ToneEnc);
                toneCode = new ChannelDataDao().GetChannelItemData(0, ChannelDataDao.DaoItemId.ToneEncCode);

                // The digital tree changes a setting while another list is shown; the channel list
                // shows it when it is shown again.
                tabs.SelectedTab = tab(tabs, "5");
                // These writes go straight to the data access objects while tab "5" is selected,
                // so the channel grid does not show them yet.
                new DCRSetDataDao().SetItemData(DCRSetDataDao.DaoItemId.DigitalTypeUC, true);
                new ChannelDataDao().SetChannelItemData(0, ChannelDataDao.DaoItemId.RxUC, 123);
                new ChannelDataDao().SetChannelItemData(0, ChannelDataDao.DaoItemId.SkyCh, true);
                // The test relies on this call to make the channel grid read the changed values
                // when its tab is selected again.
                main.UpdateListReDisplay(typeof(FormChannel).Name, 255);
                tabs.SelectedTab = tab(tabs, "0");
                uc = grid[(int)FormChannel.ListDataItem.RxUC, 0].Value;
                sky = grid[(int)FormChannel.ListDataItem.SkyCh, 0].Value;
                // DigitalTypeUC was set to true above, and the test expects the RxUC cell not to
                // carry the lock background under that setting.
                ucLocked = grid[(int)FormChannel.ListDataItem.RxUC, 0].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR;
            });

            Assert.Equal("351.20000", freqText);
            Assert.Equal("CH01", name);
            Assert.Equal((byte)GALVORIOChannel.CD036Code.DCS, tone);
            Assert.Equal(23, toneCode);
            Assert.Equal(123, uc);
            // The true written to SkyCh is expected back from the grid as the byte 1.
            Assert.Equal((byte)1, sky);
            Assert.False(ucLocked);
        }

        [Fact]
        public void FrequencyAndToneCellsTakeTheDialogsChoice()
        {
            int listed = 0;
            bool apart = false;
            object freq = null, tone = null, toneCode = null;
            ProgramHost.Run(main =>
            {
                var tabs = ProgramHost.Field<TabControl>(main, "tabControlList");
                DataGridViewExList grid = tabs.SelectedTab.Controls.OfType<FormChannel>().Single().DgvDataSet;
                // An analog channel lists the analog frequencies.
                grid[(int)FormChannel.ListDataItem.Analog, 0].Value = (byte)GALVORIOChannel.FreqModeItem.Analog;
                // Setting Analog above makes the frequency dialog list the analog channels, whose
                // count is checked against ANALOG_CH_NUM.
                withDialog<FormChannelFreq>(() => doubleClick(grid, FormChannel.ListDataItem.RxFreq, 0), dialog =>
                {
                    var list = ProgramHost.Field<ListViewEx>(dialog, "listViewChannelFreq");
                    listed = list.Items.Count;
                    // The list runs in columns; the last frequency must not be drawn over the first.
                    apart = list.Items[listed - 1].Bounds.Left >= list.Items[0].Bounds.Right;
                    // The fourth entry, index 3, is picked; the test expects RxFreq to store 3,
                    // the list index, and not a frequency.
                    list.Items[3].Selected = true;
                    ProgramHost.Field<Button>(dialog, "buttonChannelFreqOK").PerformClick();
                });
                withDialog<FormChannelTone>(() => doubleClick(grid, FormChannel.ListDataItem.ToneDec, 0), dialog =>
                {
                    // Only the second tab is selected and no entry is clicked, so OK takes the
                    // tab's initial selection; the test expects DCS code 23 from it.
                    ProgramHost.Field<TabControl>(dialog, "tabControlChannelTone").SelectedIndex = 1;
                    ProgramHost.Field<Button>(dialog, "buttonChannelToneOK").PerformClick();
                });
                // This runs after both withDialog calls have returned, so both dialogs have
                // already closed and written their choices.
                freq = new ChannelDataDao().GetChannelItemData(0, ChannelDataDao.DaoItemId.RxFreq);
                tone = new ChannelDataDao().GetChannelItemData(0, ChannelDataDao.DaoItemId.ToneDec);
                toneCode = new ChannelDataDao().GetChannelItemData(0, ChannelDataDao.DaoItemId.ToneDecCode);
            });

            Assert.Equal(GALVORIOChannel.ANALOG_CH_NUM, listed);
            Assert.True(apart);
            Assert.Equal(3, freq);
            // The DCS list starts with 023.
            Assert.Equal((byte)GALVORIOChannel.CD036Code.DCS, tone);
            Assert.Equal(23, toneCode);
        }

        [Fact]
        public void EncryptionDialogSelectsTheChannelsListNumberWhenCodesAreSkipped()
        {
            string selected = null;
            object stored = null;
            ProgramHost.Run(main =>
            {
                // List numbers 1 and 3 have a code; 2 has none and gets no row.
                var ids = new EncryptionIdDao();
                // Index 0 to 2 stand for list numbers 1 to 3. Code 0 at index 1 leaves number 2
                // without a row, so number 3 is in the dialog's second row. Selecting by position
                // would miss it, which is why the test checks for the text "$03".
                ids.SetEncryptionId(new EncryptionId { Index = 0, Code = 111 });
                ids.SetEncryptionId(new EncryptionId { Index = 1, Code = 0 });
                ids.SetEncryptionId(new EncryptionId { Index = 2, Code = 333 });
                // The encryption type is set to CH, the setting under which the channel's own list
                // number is expected to pick the dialog row.
                new DCRSetDataDao().SetItemData(DCRSetDataDao.DaoItemId.DigitalEncryType, (byte)GALVORIODigitalSet.CD017Enum.CH);
                var channels = new ChannelDataDao();
                channels.SetChannelItemData(0, ChannelDataDao.DaoItemId.Encryption, true);
                channels.SetChannelItemData(0, ChannelDataDao.DaoItemId.EncryptionNo, (byte)3);
                // Initialize runs after the data writes, so the channel grid shown next is built
                // from the changed values.
                main.Initialize();
                var tabs = ProgramHost.Field<TabControl>(main, "tabControlList");
                DataGridViewExList grid = tabs.SelectedTab.Controls.OfType<FormChannel>().Single().DgvDataSet;
                withDialog<FormEncryption>(() => doubleClick(grid, FormChannel.ListDataItem.Encryption, 0), dialog =>
                {
                    // The first cell of the selected row holds the list number as shown text; OK
                    // then has to keep EncryptionNo at 3.
                    selected = (string)ProgramHost.Field<DataGridView>(dialog, "dataGridViewDataSet").SelectedRows[0].Cells[0].Value;
                    ProgramHost.Field<Button>(dialog, "buttonOK").PerformClick();
                });
                stored = channels.GetChannelItemData(0, ChannelDataDao.DaoItemId.EncryptionNo);
            });

            Assert.Equal("$03", selected);
            Assert.Equal((byte)3, stored);
        }

        [Fact]
        public void MainItemsHiddenColumnStaysHiddenAfterRebuild()
        {
            string xml = null;
            bool afterSwitch = true, afterNew = true;
            try
            {
                ProgramHost.Run(main =>
                {
                    // The setup file is deleted before the run, so no saved column choice from an
                    // earlier run applies. The finally block deletes it again, so later tests do
                    // not read the hidden column. xml is set inside the body, so the finally
                    // deletes only if Run got this far.
                    xml = AppDomain.CurrentDomain.BaseDirectory + "\\" + GALVORIOUtility.GALVORIOSetupFile;
                    File.Delete(xml);
                    var tabs = ProgramHost.Field<TabControl>(main, "tabControlList");
                    // From another list the dialog edits a FormChannel built only for its grid.
                    tabs.SelectedTab = tab(tabs, "4");
                    withDialog<FormListItemSet>(() => ProgramHost.Field<ToolStripMenuItem>(main, "toolStripMenuItemMainItem").PerformClick(), dialog =>
                    {
                        var list = ProgramHost.Field<CheckedListBox>(dialog, "checkedListBoxItem");
                        // The item is found by its shown text; IndexOf gives -1 if the text is
                        // missing, and SetItemChecked then throws.
                        list.SetItemChecked(list.Items.IndexOf("コンパンダ"), false);
                        ProgramHost.Field<Button>(dialog, "buttonListItemSetOK").PerformClick();
                    });

                    tabs.SelectedTab = tab(tabs, "0");
                    // Last takes the last FormChannel among the page's controls, the one the
                    // column setting has to reach.
                    afterSwitch = tabs.SelectedTab.Controls.OfType<FormChannel>().Last().DgvDataSet.Columns["columnCompander"].Visible;
                    // File > New builds every list again.
                    ProgramHost.Field<ToolStripMenuItem>(main, "toolStripMenuItemNew").PerformClick();
                    // After File > New the same column is read again from the grid that was built
                    // again.
                    afterNew = tabs.SelectedTab.Controls.OfType<FormChannel>().Last().DgvDataSet.Columns["columnCompander"].Visible;
                });
            }
            finally
            {
                // This cleanup runs even when Run throws, so the setup file with the hidden column
                // does not outlive the test.
                if (xml != null) File.Delete(xml);
            }

            Assert.False(afterSwitch);
            Assert.False(afterNew);
        }
    }
}
