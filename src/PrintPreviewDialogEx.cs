/*
 * A print preview dialog whose print button first shows a printer dialog with a page range and
 * only then prints. OnLoad swaps in that behaviour once per instance. It either hooks the first
 * button of a ToolBar or replaces the first ToolStrip item. The optional delegates let the owner
 * supply the page count and prepare the chosen range before printing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    class PrintPreviewDialogEx : PrintPreviewDialog
    {
        /// <summary>
        /// Returns false to cancel printing. maxPage becomes the dialog's upper page limit.
        /// </summary>
        public delegate bool GetPageMaxDelegate(out int maxPage);
        /// <summary>
        /// Receives the chosen first and last page before Print is called.
        /// </summary>
        public delegate bool PageInitDelegate(int fromPagem, int toPage);

        /// <summary>
        /// When true, the preview closes after printing.
        /// </summary>
        public bool AutoClose { get; set; }

        public GetPageMaxDelegate GetPageMaxMethod { get; set; }

        public PageInitDelegate PageInitMethod { get; set; }

        /// <summary>
        /// Keeps the toolbar from being hooked again when OnLoad runs a second time.
        /// </summary>
        private bool _NewLoad = true;

        public PrintPreviewDialogEx()
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            // Mono の PrintPreviewDialog は ToolStrip を持たず、Controls[0] の ToolBar の印刷ボタン（先頭）は何もしない
            ToolBar toolBar = this.Controls[0] as ToolBar;
            if (_NewLoad && toolBar != null)
            {
                // Only the first ToolBar button is redirected to printerselectAndPrint; other
                // buttons keep their behaviour.
                toolBar.ButtonClick += (s, a) => { if (a.Button == toolBar.Buttons[0]) printerselectAndPrint(s, a); };
                _NewLoad = false;
            }

            if (_NewLoad)
            {
                // Without a ToolBar, the ToolStrip is expected at Controls[1]. Its first item is
                // replaced by a button with the same image and tooltip that runs
                // printerselectAndPrint, followed by a separator.
                ToolStrip toolStrip = this.Controls[1] as ToolStrip;

                ToolStripButton toolB = new ToolStripButton();
                ToolStripSeparator wakutool = new ToolStripSeparator();
                toolB.Image = toolStrip.Items[0].Image.Clone() as Image;
                toolB.ToolTipText = toolStrip.Items[0].ToolTipText;
                toolB.Click += new EventHandler(printerselectAndPrint);
                toolStrip.Items.RemoveAt(0);
                toolStrip.Items.Insert(0, toolB);      // 最初の場所
                toolStrip.Items.Insert(1, wakutool);   // 次の場所
                this.ShowIcon = false;

                _NewLoad = false;
            }

            base.OnLoad(e);
        }

        private void printerselectAndPrint(object sender, EventArgs e)
        {
            if (Document == null)
            {
                return;
            }

            // Without GetPageMaxMethod, the upper limit is ushort.MaxValue, 65535.
            int iPageMax = ushort.MaxValue;
            if (GetPageMaxMethod != null && !GetPageMaxMethod(out iPageMax))
            {
                return;
            }

            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = this.Document;
                dlg.AllowSomePages = true;              // ページ指定可能に

                // ページ設定の最大最小
                dlg.PrinterSettings.MinimumPage = 1;
                dlg.PrinterSettings.MaximumPage = iPageMax;

                // 指定ページを実ページ数にする
                dlg.PrinterSettings.FromPage = dlg.PrinterSettings.MinimumPage;
                // The dialog opens with the full range, from 1 to the maximum, selected.
                dlg.PrinterSettings.ToPage = dlg.PrinterSettings.MaximumPage;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    //ユーザーが印刷設定で押したのがOKの場合

                    //印刷ページ設定
                    if(PageInitMethod != null)
                    {
                        // Runs before Print so the owner can limit the output to the chosen pages.
                        PageInitMethod(dlg.PrinterSettings.FromPage, dlg.PrinterSettings.ToPage);
                    }

                   
                    Document = dlg.Document;
                    // Mono のプレビューは Document の PrintController をプレビュー用のまま残すので、プリンタ用に戻す
                    Document.PrintController = new System.Drawing.Printing.StandardPrintController();
                    //基本クラスのPrintDocumentにdlgの値をセット
                    Document.Print();
                    //印刷実行

                    //印刷ボタンを押したらダイアログを閉じる
                    if (AutoClose)
                    {
                        // Closing happens only after a confirmed print; cancelling the printer
                        // dialog leaves the preview open.
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        ///  デザイナは使えない！！！！！
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ClientSize = new System.Drawing.Size(400, 300);
            this.Name = "PrintPreviewDialogEx";
            this.ShowIcon = false;

            this.ResumeLayout(false);
        }
    }
}
