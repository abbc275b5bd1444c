/*
 * Exercises MainFrame's file, print and help handlers by invoking its private click methods
 * through reflection. Menu polls with a UI timer for each modal dialog the handler opens and
 * answers them in the order they appear, using the steps passed in. FileName fills in a file
 * dialog's name box and accepts the dialog. Results are checked through the memory image in
 * DataManagerUtil, the window title, the dialog texts Menu collects, and the output files in a
 * shared temp folder: a saved image, a CSV, and a PDF read back with pdftotext.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>The file menu's jobs and Help > Topic, each through MainFrame's own menu handler.</summary>
    public class FileTests
    {
        /// <summary>
        /// The folder is created once when the class is first used; CreateDirectory returns an
        /// existing folder without error.
        /// </summary>
        private static readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lanrevel-filetests")).FullName;

        /// <summary>
        /// Runs a menu handler of main while a timer answers its modal dialogs in turn with steps
        /// (a step returns false while its dialog is not ready); a dialog with no step left is
        /// closed. A handler still running after 60 s (e.g. a print that shows its error box page
        /// after page) ends the test process, so no test hangs.
        /// Returns the text (message or caption) of each dialog seen.
        /// </summary>
        private static List<string> Menu(MainFrame main, string handler, params Func<Form, bool>[] steps)
        {
            // done holds each dialog already handled, and its count is the index of the next step;
            // seen keeps each handled dialog's text in order.
            var seen = new List<string>();
            var done = new HashSet<Form>();
            Exception failure = null;
            // The deadline is fixed once before the handler starts, so it bounds the whole run and
            // not a single dialog.
            DateTime end = DateTime.Now.AddSeconds(60);
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > end)
                {
                    Console.Error.WriteLine(handler + " did not end; dialogs: " + string.Join(" / ", seen.Distinct()));
                    // A handler stuck in its own modal loop cannot be unwound from a tick, so the
                    // whole process ends; the distinct dialog texts are written first as the only
                    // trace.
                    Environment.Exit(1);
                }
                // LastOrDefault takes the last open modal, visible form not yet handled, such as a
                // message box shown over a file dialog.
                Form d = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !done.Contains(f));
                if (d == null) return;
                try
                {
                    // The first dialog gets steps[0], the second steps[1], and so on. A step that
                    // returns false leaves its dialog unmarked, so the next tick retries the same
                    // step; the preview step does this until pages exist.
                    if (done.Count < steps.Length && !steps[done.Count](d)) return;
                }
                catch (Exception ex) { failure = failure ?? ex; }
                // Dialogs beyond the steps, or any dialog after a step has failed, are closed so
                // the handler can go on and return.
                if (done.Count >= steps.Length || failure != null) d.Close();
                done.Add(d);
                // Message boxes keep their text in a private msgbox_text field; for other forms
                // the field is missing, ?. gives null, and the caption is used.
                seen.Add((string)d.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(d) ?? d.Text);
            };
            timer.Start();
            // The handler gets a null sender and EventArgs.Empty; an exception it throws arrives
            // wrapped in TargetInvocationException.
            try { typeof(MainFrame).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty }); }
            finally { timer.Dispose(); }
            if (failure != null) throw new Exception("dialogs: " + string.Join(" / ", seen), failure);
            return seen;
        }

        /// <summary>Answers Mono's file dialog with a file name.</summary>
        private static Func<Form, bool> FileName(string path) => d =>
        {
            // The file name box is taken to be the first combo box with the DropDown style, the
            // editable one; First throws if there is none.
            d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)d.AcceptButton).PerformClick();
            return true;
        };

        [Fact]
        public void SaveThenOpenGivesBackTheDataAndTitle()
        {
            // Any file left from an earlier run is deleted, so the size check reads the file this
            // run writes.
            string path = Path.Combine(dir, "round.GALVORIO48");
            File.Delete(path);
            ProgramHost.Run(main =>
            {
                var dao = new CommonDao();
                dao.SetItemData(CommonDao.DaoItemId.SpekerSts, (byte)2);
                Menu(main, "toolStripMenuItemSaveAs_Click", FileName(path));
                // The image is cloned here because New and Open replace the bytes in BinaryData
                // afterwards.
                byte[] saved = (byte[])DataManagerUtil.GetDataManager().BinaryData.Clone();
                Assert.Equal(path + " - " + GALVORIOUtility.CaptionStart, main.Text);
                Assert.Equal(DataManager.MEMORY_MAP_SIZE + 16, new FileInfo(path).Length);   // 暗号化された

                Menu(main, "toolStripMenuItemNew_Click");
                // New must move SpekerSts away from 2, so that Open is shown to restore the value
                // and not just leave it unchanged.
                Assert.NotEqual(2, Convert.ToInt32(dao.GetItemData(CommonDao.DaoItemId.SpekerSts)));

                // Skip(1) drops the file dialog's own text, so Empty means no other dialog, such
                // as an error, came up during Open.
                Assert.Empty(Menu(main, "toolStripMenuItemOpen_Click", FileName(path)).Skip(1));
                Assert.Equal(saved, DataManagerUtil.GetDataManager().BinaryData);
                Assert.Equal(path + " - " + GALVORIOUtility.CaptionStart, main.Text);
            });
        }

        [Fact]
        public void OpenRefusesAnotherExtension()
        {
            string path = Path.Combine(dir, "other.txt");
            // The file has the image's size, so only the extension differs from a valid file.
            File.WriteAllBytes(path, new byte[DataManager.MEMORY_MAP_SIZE]);
            List<string> seen = null;
            ProgramHost.Run(main => seen = Menu(main, "toolStripMenuItemOpen_Click", FileName(path)));
            Assert.Equal(GALVORIOResources.Dialog00_30, seen.Last());
        }

        [Fact]
        public void PrintPreviewShowsThePages()
        {
            int pages = 0, laidOut = 0;
            // The preview fills its private page_infos only when it draws, so the step returns
            // false until the field is set.
            ProgramHost.Run(main => Menu(main, "toolStripMenuItemPrintPrev_Click", d =>
            {
                // ページはプレビューが描画する時に作られる
                var made = (PreviewPageInfo[])typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d.Controls.OfType<PrintPreviewControl>().First());
                if (made == null) return false;
                pages = made.Length;
                ((PrintPreviewDialogEx)d).GetPageMaxMethod(out laidOut);
                d.Close();
                return true;
            }));
            Assert.True(pages > 1);
            Assert.Equal(laidOut, pages);
        }

        [Fact]
        public void PrintMakesAPdf()
        {
            // cups-pdf が書く場所: 印刷したユーザーのホームの PDF/
            string home = File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(f => f[0] == Environment.UserName)[5];
            string pdfDir = Path.Combine(home, "PDF");
            // start is set one second back, so a PDF stamped in the same second still counts.
            DateTime start = DateTime.Now.AddSeconds(-1);
            ProgramHost.Run(main => Menu(main, "toolStripMenuItemPrintPrint_Click", d => { ((Button)d.AcceptButton).PerformClick(); return true; }));

            FileInfo pdf = null;
            // The loop polls 120 times at 500 ms, about 60 s, for a non-empty PDF written after
            // start.
            for (int i = 0; i < 120 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = new DirectoryInfo(pdfDir).Exists ? new DirectoryInfo(pdfDir).GetFiles("*.pdf").FirstOrDefault(f => f.LastWriteTime >= start && f.Length > 0) : null;
            }
            Assert.NotNull(pdf);
            Thread.Sleep(1000);
            // The "-" argument makes pdftotext write the text to standard output, which is read in
            // UTF-8.
            var toText = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf.FullName + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = System.Text.Encoding.UTF8 });
            string text = toText.StandardOutput.ReadToEnd();
            Assert.Contains("**** " + GALVORIOResources.MenuCom + " ****", text);   // 画面の行
        }

        [Fact]
        public void PrintToFileWritesEveryScreensRows()
        {
            string path = Path.Combine(dir, "all.csv");
            File.Delete(path);
            var rows = new List<string>();
            ProgramHost.Run(main =>
            {
                Menu(main, "toolStripMenuItemPrintToFile_Click", FileName(path));
                // 出力のために読み込まれた全画面の表示行の先頭セル
                foreach (string name in main.GetTreeFormList())
                {
                    var dgv = main.GetTreeForm(name)?.DgvDataSet;
                    if (dgv != null) rows.AddRange(dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells[0].FormattedValue.ToString()));
                }
                for (int i = 0; i < main.GetListFormTabIndexMax(); i++)
                {
                    if (main.GetListForm(i, out string tab, out ListFormBase form) && (form.DgvDataSet ?? form.DgvMenuSet) != null) rows.Add("**** " + tab + " ****");
                }
            });
            string csv = File.ReadAllText(path);
            // Assert.All passes on an empty list, so this count guards against both sides being
            // empty.
            Assert.True(rows.Count > 100);
            Assert.All(rows, r => Assert.Contains(r, csv));
        }

        [Fact]
        public void ListTabFirstShownAfterPrintToFileChangesNoData()
        {
            string path = Path.Combine(dir, "before-tab.csv");
            File.Delete(path);
            ProgramHost.Run(main =>
            {
                Menu(main, "toolStripMenuItemPrintToFile_Click", FileName(path));
                // The snapshot is taken after printing, so any byte changed by showing a tab for
                // the first time would fail the comparison.
                byte[] before = (byte[])DataManagerUtil.GetDataManager().BinaryData.Clone();
                TabControl tabs = ProgramHost.Field<TabControl>(main, "tabControlList");
                foreach (TabPage page in tabs.TabPages)
                {
                    tabs.SelectedTab = page;
                    // DoEvents lets each tab's show handling run before the next tab is selected.
                    Application.DoEvents();
                }
                Assert.Equal(before, DataManagerUtil.GetDataManager().BinaryData);
            });
        }

        [Fact]
        public void NewGivesTheDefaultDataWhileACellIsInEdit()
        {
            ProgramHost.Run(main =>
            {
                Menu(main, "toolStripMenuItemNew_Click");
                byte[] blank = (byte[])DataManagerUtil.GetDataManager().BinaryData.Clone();
                TabControl tabs = ProgramHost.Field<TabControl>(main, "tabControlList");
                DataGridView grid = tabs.SelectedTab.Controls.OfType<FormChannel>().Single().DgvDataSet;
                grid.Focus();
                grid.CurrentCell = grid[(int)FormChannel.ListDataItem.Name, 0];
                // The text is typed into the editor but not committed; the second New must drop it
                // and give the same image as the first New.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "TYPED222";
                Menu(main, "toolStripMenuItemNew_Click");
                Assert.Equal(blank, DataManagerUtil.GetDataManager().BinaryData);
            });
        }

        [Fact]
        public void ExitAsksBeforeLosingEditedData()
        {
            List<string> seen = null, seenSaving = null;
            bool open = false, openAfterSaveCancelled = false;
            ProgramHost.Run(main =>
            {
                // Changing a value makes the data edited, so Exit asks before closing.
                new CommonDao().SetItemData(CommonDao.DaoItemId.SpekerSts, (byte)2);
                seen = Menu(main, "toolStripMenuItemExit_Click");   // 閉じる = キャンセル
                open = main.Visible && !main.IsDisposed;
                // はい, then the save dialog is closed without a file name.
                seenSaving = Menu(main, "toolStripMenuItemExit_Click", box => { box.Controls.OfType<Button>().First().PerformClick(); return true; });
                openAfterSaveCancelled = main.Visible && !main.IsDisposed;
            });
            Assert.Equal(new[] { GALVORIOResources.Dialog00_18 }, seen);
            Assert.True(open);
            Assert.Equal(2, seenSaving.Count);
            Assert.True(openAfterSaveCancelled);
        }

        [Fact]
        public void HelpTopicWithoutHelpFileShowsItsMessage()
        {
            List<string> seen = null;
            // No help file is present in the test setup, so only the message box is expected.
            ProgramHost.Run(main => seen = Menu(main, "toolStripMenuItemHelpSearch_Click"));
            Assert.Equal(new[] { GALVORIOResources.Dialog00_26 }, seen);
        }
    }
}
