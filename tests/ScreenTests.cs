/*
 * Drives MainFrame inside ProgramHost.Run the way a user would: a tree node or list tab is
 * selected, grid cells are edited through their editing controls, and menu items and buttons are
 * clicked. Each test then reads the shared memory image back, either through the Dao classes or
 * through DataManagerUtil's BinaryData. Values are copied into locals inside the Run callback and
 * asserted only after Run returns. The helpers build on each other: click makes a cell current,
 * pick, type and doubleClick start from click, and copyAndPaste uses click around the Edit menu
 * items. A modal dialog blocks the click that opens it, so onDialog must be armed before that
 * click.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>
    /// The tree and list screens joined in MainFrame, Edit > Copy and Paste, and the View toggles.
    /// Screens are reached as a user reaches them: a tree node or a list tab is selected, and a cell
    /// is edited through its editing control.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>Selects a root (child -1) or one of its children in the tree and returns the form shown.</summary>
        private static TreeFormBase tree(MainFrame main, string root, int child)
        {
            // The Nodes string indexer looks nodes up by key; if no root has this key it returns
            // null, and the next line throws a NullReferenceException.
            TreeNode node = ProgramHost.Field<TreeView>(main, "treeViewStart").Nodes[root];
            // A child of -1 selects the root itself; any other value indexes the root's children,
            // and an index past the end throws.
            node.TreeView.SelectedNode = child < 0 ? node : node.Nodes[child];
            // Single requires exactly one visible form in the panel; none or several throws
            // InvalidOperationException, which fails the test.
            return ProgramHost.Field<Panel>(main, "panelTreeForm").Controls.OfType<TreeFormBase>().Single(f => f.Visible);
        }

        /// <summary>Selects the list tab with this Tag and returns the list form shown in it.</summary>
        private static ListFormBase list(MainFrame main, MainFrame.TabControlListItem tag)
        {
            TabControl tabs = ProgramHost.Field<TabControl>(main, "tabControlList");
            // Both sides are compared as text of the enum's integer value, so a Tag stored as a
            // number or as a numeric string both match; Single throws unless exactly one page
            // matches.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(p => p.Tag.ToString() == ((int)tag).ToString());
            return tabs.SelectedTab.Controls.OfType<ListFormBase>().Single(f => f.Visible);
        }

        /// <summary>Focuses the grid and makes a cell current, as a click does.</summary>
        private static void click(DataGridView grid, int col, int row)
        {
            grid.Focus();
            // Lets the pending focus messages run before the current cell is set.
            Application.DoEvents();
            // Mono keeps a cell replaced after it became current until the current address changes.
            grid.CurrentCell = null;
            grid.CurrentCell = grid[col, row];
        }

        /// <summary>Chooses an item of a combo cell in its drop-down (the next one, or the one with this key) and ends the edit; returns the item text.</summary>
        private static string pick(DataGridView grid, int col, int row, object key = null)
        {
            click(grid, col, row);
            // BeginEdit(true) creates the editing control; the cast throws InvalidCastException if
            // the cell is not a combo cell.
            grid.BeginEdit(true);
            ComboBox combo = (ComboBox)grid.EditingControl;
            // Wraps to the first item: with 3 items, index 2 becomes 0, and no selection (-1) also
            // becomes 0.
            if (key == null) combo.SelectedIndex = (combo.SelectedIndex + 1) % combo.Items.Count;
            else combo.SelectedValue = key;
            // The text is read while the editing control is still attached; EndEdit then commits
            // the value to the cell.
            string text = combo.Text;
            grid.EndEdit();
            return text;
        }

        /// <summary>Types text into a text cell and ends the edit.</summary>
        private static void type(DataGridView grid, int col, int row, string text)
        {
            click(grid, col, row);
            grid.BeginEdit(true);
            // The text is set on the editing control directly, with no key input, and is pushed to
            // the cell by EndEdit.
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>Double-clicks a cell, as the grid does: the cell becomes current first.</summary>
        private static void doubleClick(DataGridView grid, int col, int row)
        {
            click(grid, col, row);
            // The protected OnCellDoubleClick is invoked by reflection, so the grid's
            // CellDoubleClick handlers run for this cell without any mouse input.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        /// <summary>Answers the next modal dialog from a timer; a dialog the answer leaves open is closed, so nothing hangs.</summary>
        private static void onDialog(Action<Form> answer)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the nested
            // message loop of ShowDialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Until a form with Modal set appears, each tick returns and the timer goes on
                // waiting.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                // The timer is disposed before answering, so each call handles a single dialog; a
                // second dialog needs another onDialog call.
                timer.Dispose();
                // Exceptions from the answer are swallowed so that the dialog is still closed
                // below; the test then fails on its own assertions instead of hanging.
                try { answer(dialog); }
                catch (Exception) { }
                // Closing a dialog the answer left visible ends ShowDialog and returns control to
                // the click that opened it.
                if (dialog.Visible) dialog.Close();
            };
            timer.Start();
        }

        /// <summary>Selects cells of one row, Edit > Copy, then makes another cell current and Edit > Paste.</summary>
        private static void copyAndPaste(MainFrame main, DataGridView grid, int fromRow, int firstCol, int lastCol, int toCol, int toRow)
        {
            // The last cell is made current first, then every cell from firstCol to lastCol is
            // selected. For example, firstCol 2 and lastCol 4 on row 1 select three cells.
            click(grid, lastCol, fromRow);
            for (int c = firstCol; c <= lastCol; c++) grid[c, fromRow].Selected = true;
            ProgramHost.Field<ToolStripMenuItem>(main, "toolStripMenuItemCopy").PerformClick();
            click(grid, toCol, toRow);
            // The paste item's field name is used as it stands.
            ProgramHost.Field<ToolStripMenuItem>(main, "toolStripMenuItemPast").PerformClick();
        }

        /// <summary>
        /// Each case names a root resource property, a child index (-1 for the root itself) and the
        /// grid row whose column 1 is changed.
        /// </summary>
        [Theory]
        [InlineData("MenuCom", -1, 3)]
        [InlineData("MenuDigital", 0, 2)]
        [InlineData("MenuDigital", 1, 2)]
        [InlineData("MenuDigital", 2, 4)]
        [InlineData("MenuDigital", 3, 2)]
        [InlineData("MenuDigital", 4, 2)]
        [InlineData("MenuDigital", 5, 2)]
        [InlineData("MenuDigital", 6, 2)]
        [InlineData("MenuDigital", 7, 2)]
        [InlineData("MenuPA", -1, 1)]
        [InlineData("MenuScan", -1, 3)]
        [InlineData("MenuKeyMobil", -1, 14)]
        [InlineData("MenuEmergency", 0, 2)]
        [InlineData("MenuPassword", -1, 1)]
        [InlineData("MenuCommon", 3, 2)]
        public void TreeScreenEditReachesMemory(string root, int child, int row)
        {
            string picked = null, shown = null;
            bool changed = false;
            int scrolled = -1;
            ProgramHost.Run(main =>
            {
                // The root is the name of a non-public static property of GALVORIOResources; its
                // value is the node key passed to tree.
                string name = (string)typeof(GALVORIOResources).GetProperty(root, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                // The image is cloned before the edit so that any byte changed by the pick can be
                // detected.
                byte[] before = (byte[])DataManagerUtil.GetDataManager().BinaryData.Clone();
                DataGridView grid = tree(main, name, child).DgvDataSet;
                // Moves column 1 of the row to the next item of its drop-down and keeps the shown
                // text.
                picked = pick(grid, 1, row);
                // The item column stays in view.
                scrolled = grid.HorizontalScrollingOffset;
                changed = !before.SequenceEqual(DataManagerUtil.GetDataManager().BinaryData);
                // Every form is rebuilt from the memory image, as after Open.
                main.Initialize();
                // The rebuilt form is fetched again because Initialize may replace the forms.
                shown = (string)tree(main, name, child).DgvDataSet[1, row].FormattedValue;
            });
            Assert.True(changed);
            Assert.Equal(picked, shown);
            Assert.Equal(0, scrolled);
        }

        [Fact]
        public void DigitalIdListEditReachesMemory()
        {
            string tag = null;
            DigitalID id = null;
            ProgramHost.Run(main =>
            {
                DataGridView grid = list(main, MainFrame.TabControlListItem.IDSetDigital).DgvDataSet;
                // Column 3 of row 2 holds the tag name, which is read back as entry 2 of the
                // DigitalID tag list.
                type(grid, 3, 2, "NAME2");
                // Column 4 of the same row is moved to its next item; the assertion checks that
                // IncomAction of entry 2 is no longer 0.
                pick(grid, 4, 2);
                tag = new TagDataDao().GetTagListData(TagDataDao.TagID.DigitalID)[2].Tag;
                id = new DigitalIDDao().GetDigitalIDListData()[2];
            });
            Assert.Equal("NAME2", tag);
            Assert.NotEqual(0, Convert.ToInt32(id.IncomAction));
        }

        [Fact]
        public void ExpansionFlagShowsNumberedIdListAndRefreshesTreeScreens()
        {
            Form shown = null;
            bool ownIdRow = true, ownIdExpRow = false, emgIdExpRow = false;
            object id = null;
            ProgramHost.Run(main =>
            {
                // Both tree forms are fetched before the flag changes, so the row visibility read
                // below is checked on the same form objects.
                TreeFormBase individual = tree(main, GALVORIOResources.MenuDigital, 2);
                TreeFormBase emergency = tree(main, GALVORIOResources.MenuEmergency, 0);
                // The value 1 is chosen by key in row 10 of the first Digital child page.
                pick(tree(main, GALVORIOResources.MenuDigital, 0).DgvDataSet, 1, 10, (byte)1);
                ownIdRow = individual.DgvDataSet.Rows[2].Visible;
                ownIdExpRow = individual.DgvDataSet.Rows[3].Visible;
                emgIdExpRow = emergency.DgvDataSet.Rows[24].Visible;
                // After the flag change the same tab holds FormIDSetDigitalExp, as the IsType
                // assertion checks.
                ListFormBase exp = list(main, MainFrame.TabControlListItem.IDSetDigital);
                shown = exp;
                // Typing 12 into column 4 of grid row 3 is read back as item 2 of DigitalIDExpDao.
                type(exp.DgvDataSet, 4, 3, "12");
                id = new DigitalIDExpDao().GetItemData(2, DigitalIDExpDao.DaoItemId.ID);
            });
            Assert.IsType<FormIDSetDigitalExp>(shown);
            Assert.False(ownIdRow);
            Assert.True(ownIdExpRow);
            Assert.True(emgIdExpRow);
            Assert.Equal(12, Convert.ToInt32(id));
        }

        [Fact]
        public void IncomingActionEditReachesMemory()
        {
            object color = null;
            ProgramHost.Run(main =>
            {
                // Column 2 of row 3 is moved to its next item; LedColor of entry 3 must then be
                // non-zero.
                pick(list(main, MainFrame.TabControlListItem.IncomAlloc).DgvDataSet, 2, 3);
                color = new IncomActionDao().GetIncomActionListData()[3].LedColor;
            });
            Assert.NotEqual(0, Convert.ToInt32(color));
        }

        [Fact]
        public void ShortMessageUseAndTextReachMemory()
        {
            string message = null;
            // Starts at 1, so the assertion of 0 fails if the run never reads the allocation.
            byte used = 1;
            ProgramHost.Run(main =>
            {
                DataGridView grid = list(main, MainFrame.TabControlListItem.ShortMessage).DgvDataSet;
                // A double-click on column 0 of row 1 has to leave the allocation at 0 for the
                // assertion to hold.
                doubleClick(grid, 0, 1);
                type(grid, 2, 1, "HELLO");
                message = new ShortMessageDao().GetShortMessageListData()[1].Message;
                used = new AlllocationDataDao().GetAlllocationData(AlllocationDataDao.DaoItemId.ShortMessage, 1);
            });
            Assert.Equal("HELLO", message.Trim());
            Assert.Equal(0, used);
        }

        [Fact]
        public void RadioInformationShowsTheImage()
        {
            string serial = null, expected = null;
            ProgramHost.Run(main =>
            {
                // The label is a field of the Radio information list form, not of MainFrame.
                serial = ProgramHost.Field<Label>(list(main, MainFrame.TabControlListItem.RadioInfomation), "labelSerialNoData").Text;
                expected = Convert.ToString(new ModelInfoDao().GetItemData(ModelInfoDao.DaoItemId.SerialNo));
            });
            Assert.Equal(expected, serial);
        }

        [Fact]
        public void CopyAndPasteMoveARowOfTheIdList()
        {
            string tag = null;
            DigitalID id = null;
            ProgramHost.Run(main =>
            {
                DataGridView grid = list(main, MainFrame.TabControlListItem.IDSetDigital).DgvDataSet;
                // Row 1 gets a changed column 4, the name COPY and a double-clicked column 2; the
                // assertions expect all three at row 5 after the paste.
                pick(grid, 4, 1);
                type(grid, 3, 1, "COPY");
                doubleClick(grid, 2, 1);
                // Copies columns 2 to 4 of row 1, then pastes with column 2 of row 5 current.
                copyAndPaste(main, grid, 1, 2, 4, 2, 5);
                tag = new TagDataDao().GetTagListData(TagDataDao.TagID.DigitalID)[5].Tag;
                id = new DigitalIDDao().GetDigitalIDListData()[5];
            });
            Assert.Equal("COPY", tag);
            Assert.True(id.CallMode);
            Assert.NotEqual(0, Convert.ToInt32(id.IncomAction));
        }

        [Fact]
        public void PasteOfAnIncomingActionRowSavesEveryColumn()
        {
            IncomAction row = null;
            ProgramHost.Run(main =>
            {
                DataGridView grid = list(main, MainFrame.TabControlListItem.IncomAlloc).DgvDataSet;
                // Columns 2 and 9 of row 1 are changed; the whole row from column 1 to 9 is then
                // pasted at row 3, so both values must reach entry 3.
                pick(grid, 2, 1);
                pick(grid, 9, 1);
                copyAndPaste(main, grid, 1, 1, 9, 1, 3);
                row = new IncomActionDao().GetIncomActionListData()[3];
            });
            Assert.NotEqual(0, Convert.ToInt32(row.LedColor));
            Assert.NotEqual(0, Convert.ToInt32(row.AbsenceBeep));
        }

        [Fact]
        public void FiveMinuteTimeoutLocksThePenaltyTimer()
        {
            bool locked = false, editable = true;
            object stored = null;
            ProgramHost.Run(main =>
            {
                DataGridView grid = tree(main, GALVORIOResources.MenuCom, -1).DgvDataSet;
                // The five-minute item is chosen by its key in row 11; row 12 must then be
                // read-only and painted in the lock colour.
                pick(grid, 1, 11, GALVORIOComSet.CD019_5Min);
                locked = grid[1, 12].ReadOnly && grid[1, 12].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR;
                grid.CurrentCell = grid[1, 12];
                // BeginEdit returns false when the current cell is read-only.
                editable = grid.BeginEdit(true);
                // After the timeout is chosen, PenaltyTime holds the value of CD019_5Min_CD909.
                stored = new ComDataDao().GetItemData(ComDataDao.DaoItemId.PenaltyTime);
            });
            Assert.True(locked);
            Assert.False(editable);
            Assert.Equal((int)GALVORIOComSet.CD019_5Min_CD909, Convert.ToInt32(stored));
        }

        [Fact]
        public void OwnIdChangeRefreshesTheShownIdList()
        {
            string row0 = null, row7 = null;
            ProgramHost.Run(main =>
            {
                // The ID list is fetched before the tree edit, so the assertions check that the
                // grid already shown is refreshed.
                DataGridView ids = list(main, MainFrame.TabControlListItem.IDSetDigital).DgvDataSet;
                // Row 2 of the individual Digital page takes 007; rows 0 and 7 of the list are
                // then expected to show the Individual and OwnIndividual types.
                type(tree(main, GALVORIOResources.MenuDigital, 2).DgvDataSet, 1, 2, "007");
                row0 = (string)ids[2, 0].FormattedValue;
                row7 = (string)ids[2, 7].FormattedValue;
            });
            Assert.Equal(YCEIDSet.CD037[(byte)YCEIDSet.CD037Code.Individual], row0);
            Assert.Equal(YCEIDSet.CD037[(byte)YCEIDSet.CD037Code.OwnIndividual], row7);
        }

        [Fact]
        public void AutoNamingOfTheNumberedIdListFollowsTheCallMode()
        {
            string[] names = null;
            ProgramHost.Run(main =>
            {
                pick(tree(main, GALVORIOResources.MenuDigital, 0).DgvDataSet, 1, 10, (byte)1);
                ListFormBase exp = list(main, MainFrame.TabControlListItem.IDSetDigital);
                DataGridView grid = exp.DgvDataSet;
                // Per the assertions, the double-click on column 2 makes row 5 a group, and the
                // auto-naming skips it.
                doubleClick(grid, 2, 5);
                type(grid, 3, 3, "B001");
                // Mono's message box: the first button is Yes.
                onDialog(box => box.Controls.OfType<Button>().First().PerformClick());
                // PerformClick returns only after its confirmation box closes, so the answer is
                // armed on the line above.
                ProgramHost.Field<Button>(exp, "buttonIDSetDigitalExpAutoName").PerformClick();
                // Rows 3 to 6 and the last row 512 are read. B001 is in row 3, so row 4 gets B002,
                // group row 5 keeps an empty name, and row 6 gets B003. The 506 rows from 7 to 512
                // continue the count, so row 512 gets B003 plus 506, which is B509.
                names = Enumerable.Range(3, 4).Select(r => (string)grid[3, r].Value).Concat(new[] { (string)grid[3, 512].Value }).ToArray();
            });
            // Row 5 is a group and keeps its name; the individual rows are numbered on to the last row.
            Assert.Equal(new[] { "B001", "B002", "", "B003", "B509" }, names);
        }

        [Fact]
        public void KeyAssignmentChannelComesFromTheChannelDialog()
        {
            object stored = null;
            ProgramHost.Run(main =>
            {
                // Item 4 of the CH allocation is set to 0 before the channel dialog opens;
                // choosing No.5 in the dialog is expected to store 4.
                new AlllocationDataDao().SetAlllocationData(AlllocationDataDao.DaoItemId.CH, 4, (byte)0);
                onDialog(dialog =>
                {
                    ListView channels = ProgramHost.Field<ListView>(dialog, "listViewSelectChannel");
                    channels.Items.Cast<ListViewItem>().Single(i => i.Text == "No.5").Selected = true;
                    ProgramHost.Field<Button>(dialog, "buttonSelectChannelOK").PerformClick();
                });
                // The double-click on row 11 opens the channel dialog modally, which is why
                // onDialog is armed first.
                doubleClick(tree(main, GALVORIOResources.MenuKeyMobil, -1).DgvDataSet, 1, 11);
                stored = new KeySetDao().GetItemData(KeySetDao.DaoItemId.SecondaryPttFixedCh);
            });
            Assert.Equal(4, Convert.ToInt32(stored));
        }

        [Fact]
        public void OutOfRangeNumberInATreeCellShowsTheRangeMessageAndKeepsTheData()
        {
            string message = null;
            bool editing = true, unchanged = false;
            ProgramHost.Run(main =>
            {
                DataGridView grid = tree(main, GALVORIOResources.MenuEmergency, 0).DgvDataSet;
                // 緊急送信時間(0-255): a click on the cell opens its editor, as the mouse does.
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(1, 12, true);
                // OnMouseDown is invoked by reflection with a point 5 pixels inside the cell's
                // display rectangle, so the grid's own mouse handling opens the editor.
                Action clickCell = () => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0) });
                // The first click makes the cell current and 030 is committed, so the snapshot
                // taken next already holds a valid value.
                clickCell();
                grid.EditingControl.Text = "030";
                grid.EndEdit();
                byte[] before = (byte[])DataManagerUtil.GetDataManager().BinaryData.Clone();
                // The cell is current now; 300 is typed, then another cell is clicked.
                clickCell();
                // The value 300 is outside the range 0-255, and moving the current cell to row 13
                // validates it.
                grid.EditingControl.Text = "300";
                // The answer reads the message from msgbox_text, the private field of Mono's
                // message box form, before the box is closed.
                onDialog(box => message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box));
                grid.CurrentCell = grid[1, 13];
                // The edit must be ended, and the image compared below must not have changed.
                editing = grid.IsCurrentCellInEditMode;
                unchanged = before.SequenceEqual(DataManagerUtil.GetDataManager().BinaryData);
            });
            Assert.Equal(GALVORIOResources.EI001, message);
            Assert.False(editing);
            Assert.True(unchanged);
        }

        [Fact]
        public void PasswordCellTakesOnlyTheDigitsOfItsMask()
        {
            object stored = null;
            ProgramHost.Run(main =>
            {
                // The mask keeps only the digits 987654; packed as BCD they give 98 76 54, and the
                // last byte is FF.
                type(tree(main, GALVORIOResources.MenuPassword, -1).DgvDataSet, 1, 7, "9a8b7c6d5e4f");
                stored = new UserSetDao().GetItemData(UserSetDao.DaoItemId.RemotePassword);
            });
            Assert.Equal("987654FF", Convert.ToString(stored));   // BCD, FF past the digits
        }

        [Fact]
        public void ArrowKeyOnTheEmptyRootPageMovesNothing()
        {
            bool handled = true;
            ProgramHost.Run(main =>
            {
                // The grid is taken from the form's dataGridViewDataSet field as a
                // DataGridViewExTree, so that its key handling can be invoked.
                var grid = ProgramHost.Field<DataGridViewExTree>(tree(main, GALVORIOResources.MenuCommon, -1), "dataGridViewDataSet");
                grid.Focus();
                // ProcessDataGridViewKey is called directly with Down; false means the key is not
                // handled on the empty root page.
                handled = (bool)typeof(DataGridViewExTree).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new KeyEventArgs(Keys.Down) });
            });
            Assert.False(handled);
        }

        [Fact]
        public void ViewMenuHidesAndShowsToolbarAndStatusBar()
        {
            bool[] states = null;
            ProgramHost.Run(main =>
            {
                ToolStripMenuItem toolBar = ProgramHost.Field<ToolStripMenuItem>(main, "toolStripMenuItemToolBar");
                ToolStripMenuItem statusBar = ProgramHost.Field<ToolStripMenuItem>(main, "toolStripMenuItemStatusBar");
                ToolStrip tools = ProgramHost.Field<ToolStrip>(main, "toolStripMain");
                StatusStrip status = ProgramHost.Field<StatusStrip>(main, "statusStripMain");
                // Each menu click toggles its strip: the first pair must hide both strips and
                // uncheck both items, and the second pair must bring back both.
                toolBar.PerformClick();
                statusBar.PerformClick();
                bool hidden = !tools.Visible && !toolBar.Checked && !status.Visible && !statusBar.Checked;
                toolBar.PerformClick();
                statusBar.PerformClick();
                states = new[] { hidden, tools.Visible && toolBar.Checked, status.Visible && statusBar.Checked };
            });
            Assert.Equal(new[] { true, true, true }, states);
        }
    }
}
