/*
 * Prints the main frame's tree forms and then its list forms as one continuous document, through
 * either a print dialog or a preview dialog. Each PrintPage event runs pd_printpage, which resumes
 * from cursors kept in fields: the phase (_PrintSBT), the form or tab index (_ItemNo), the grid
 * row (_RowPos), the pen position (_DrawTop, _DrawLeft) and the column-slice state (_StartCell,
 * _NextStartCell, _StartRow, _NextStartRow). Layout runs for every page, but the pdPageDraw
 * helpers draw only while _PageNo lies in _FromPage.._ToPage, so skipped pages still move the
 * cursors. A page ends by setting _NewPage, which makes the next layout call draw the page header
 * first. List grids wider than the page are printed in column slices over extra pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// 印刷制御クラス
    /// </summary>
    internal class GALVORIOPrintControl
    {
        #region 列挙
        /// <summary>
        /// 印刷種別
        /// </summary>
        private enum PrintSBT : byte {
            /// <summary>ツリー</summary>
            TREE,
            /// <summary>リスト</summary>
            LIST,
            /// <summary>なし</summary>
            NONE
        }
        #endregion

        #region 変数
        /// <summary>フォームメイン</summary>
        private MainFrame _MainForm;

        /// <summary>セルの高さ</summary>
        private int _CellHeight;
        /// <summary>Ｙ軸位置</summary>
        private int _DrawTop;
        /// <summary>Ｙ軸位置（開始位置）</summary>
        private int _DrawTopBak;
        /// <summary>Ｘ軸位置</summary>
        private int _DrawLeft;
        /// <summary>Ｘ軸位置（次開始位置）</summary>
        private int _NextDrawLeft;
        /// <summary>印刷対象項目</summary>
        private int _ItemNo;
        /// <summary>Ｇｒｉｄ行位置</summary>
        private int _RowPos;
        /// <summary>印刷タイトル保存用</summary>
        private string _DrawTitle;
        /// <summary>ＦｏｒｍＴｒｅｅリスト</summary>
        private List<string> _TreeFormList;
        /// <summary>タイトル印刷済み</summary>
        private bool _DrawTitleFlg;

        /// <summary>開始位置セル</summary>
        private int _StartCell;
        /// <summary>次開始位置セル</summary>
        private int _NextStartCell;
        /// <summary>
        /// Row where the current list grid's page began; listFormDgvDraw rewinds _RowPos to it when
        /// columns were cut off, so the next page prints the same rows with the remaining columns.
        /// </summary>
        private int _StartRow;
        /// <summary>
        /// Row at which a list grid overflowed the page while columns were still cut off; once the
        /// right-hand slice is done, _RowPos resumes from here.
        /// </summary>
        private int _NextStartRow;
        /// <summary>ドッキングセル情報</summary>
        private DockingCell _DockList;
        /// <summary>ドッキングセル幅</summary>
        private int _DockSizeWidth;
        #endregion

        #region 定数
        /// <summary>ヘッダの高さ</summary>
        private const int HEADER_HEIGHT = 30;
        /// <summary>幅マージン</summary>
        private const int WIDTH_MARGIN = 40;
        /// <summary>左位置</summary>
        private const int LEFT_POS = 60;
        /// <summary>リスト印刷時の表記サイズ比率</summary>
        private const int LIST_RED_RATIO = 7;
        /// <summary>リスト印刷時の幅マージン</summary>
        private const int LIST_WIDTH_MARGIN = 40;
        #endregion

        /// <summary>ページ番号</summary>
        private int _PageNo = 1;
        /// <summary>改頁フラグ</summary>
        private bool _NewPage = true;

        /// <summary>印刷種別</summary>
        private PrintSBT _PrintSBT;

        /// <summary>印刷開始ページ（印刷OK時）</summary>
        private int _FromPage = 1;
        /// <summary>印刷終了ページ（印刷OK時）</summary>
        private int _ToPage = 65535;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal GALVORIOPrintControl()
        {
            // Nothing to set up: the field initializers give _PageNo 1, _NewPage true and the
            // range 1 to 65535, and _PrintSBT starts as TREE because it is the enum's zero value.
            return;
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="oyaForm">親フォーム</param>
        internal void PrintDialog(object sender, IWin32Window oyaForm)
        {
            // The direct cast throws for a window that is not a MainFrame, so only a null owner
            // reaches the early return below.
            _MainForm = (MainFrame)oyaForm;
            if(_MainForm == null) {
                return;
            }
            // The list of tree form names is read once per print; printTreeFormItem indexes it
            // with _ItemNo.
            _TreeFormList = _MainForm.GetTreeFormList();
            //PrintDocumentオブジェクトの作成
            PrintDocument pd = new PrintDocument();
            //PrintPageイベントハンドラの追加
            pd.PrintPage += new PrintPageEventHandler(pd_printpage);

            PrintDialog PrtDlg = new PrintDialog();
            try {
                PrtDlg.Document = pd;
                // The user cannot enter a page range here; which pages are drawn is governed by
                // the _FromPage and _ToPage fields, not by these printer settings.
                PrtDlg.AllowSomePages = false;

                //印刷ページ全体の最小値は１
                PrtDlg.PrinterSettings.MinimumPage = 1;
                // These bounds only fill the dialog's page fields; nothing in this class reads
                // them back.
                PrtDlg.PrinterSettings.MaximumPage = 10;
                //グレー部分をユーザーが自由に変更できるページは１から最後のページまで
                PrtDlg.PrinterSettings.FromPage = PrtDlg.PrinterSettings.MinimumPage;
                PrtDlg.PrinterSettings.ToPage = PrtDlg.PrinterSettings.MaximumPage;
                if(PrtDlg.ShowDialog() == DialogResult.OK) {
                    // Print raises PrintPage once per page until a handler leaves HasMorePages
                    // false. This method does not reset _PageNo, _PrintSBT, _ItemNo or the row
                    // cursors, so layout begins from their current values.
                    pd.Print();
                }
            }
            finally {
                PrtDlg.Dispose();
            }
        }

        /// <summary>
        /// プレビュー印刷
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="oyaForm">親フォーム</param>
        internal void PrintPrev(object sender, IWin32Window oyaForm)
        {
            // Same cast rule as in PrintDialog: a non-MainFrame owner throws, and null returns.
            _MainForm = (MainFrame)oyaForm;
            if(_MainForm == null)
            {
                return;
            }
            _TreeFormList = _MainForm.GetTreeFormList();
            //PrintDocumentオブジェクトの作成
            PrintDocument pd = new PrintDocument();
            //PrintPageイベントハンドラの追加
            pd.PrintPage += new PrintPageEventHandler(pd_printpage);

            // Restarting the counter makes the header page numbers and pdGetPageMax count from
            // one.
            _PageNo = 1;

            //PrintPreviewDialogオブジェクトの作成
            PrintPreviewDialogEx ppd = new PrintPreviewDialogEx();
            try
            {
                // The preview dialog gets two callbacks: one reports how many pages were laid out,
                // and the other resets every layout cursor for a given page range.
                ppd.GetPageMaxMethod = this.pdGetPageMax;
                ppd.PageInitMethod = this.pdPageInit;

                //ダイアログと印刷ドキュメントを関連付ける
                ppd.Document = pd;
                //ダイアログのサイズを指定
                ppd.Width = 900;
                ppd.AutoClose = true;
                //ダイアログを表示
                ppd.ShowDialog();
            }
            finally
            {
                //ダイアログを破棄する
                ppd.Dispose();
            }
        }

        /// <summary>
        /// 最大ページ取得要求
        /// </summary>
        /// <param name="fromPage">最大ページ</param>
        /// <returns>成否</returns>
        private bool pdGetPageMax(out int fromPage)
        {
            // _PageNo is incremented after each page is laid out, so it is one past the last page;
            // after five pages it is 6 and 5 is reported.
            fromPage = (_PageNo - 1);
            return true;
        }

        /// <summary>
        /// 印刷ページ初期化要求
        /// </summary>
        /// <param name="fromPage">開始ページ</param>
        /// <param name="toPage">終了ページ</param>
        /// <returns>成否</returns>
        private bool pdPageInit(int fromPage, int toPage)
        {
            // Puts every cursor back to the first tree form, its first row and the first column
            // slice, and clears the remembered form title so it prints again. pd_printpage resumes
            // from these fields, so a new layout pass needs this reset.
            _PrintSBT = PrintSBT.TREE;
            _ItemNo = 0;
            _RowPos = 0;
            _StartCell = 0;
            _NextStartCell = 0;
            _StartRow = 0;
            _NextStartRow = 0;
            _DrawTitle = null;

            // Pages outside this range are still laid out to advance the cursors, but the draw
            // helpers suppress their output.
            _FromPage = fromPage;
            _ToPage = toPage;
            _PageNo = 1;
            // A true _NewPage makes the first layout call begin by drawing the page header.
            _NewPage = true;

            return true;
        }

        /// <summary>
        /// 印刷文字出力
        /// </summary>
        /// <param name="e">印刷イベント引数</param>
        /// <param name="pString">印刷文字</param>
        /// <param name="pFont">フォント</param>
        /// <param name="pBrush">ブラシ</param>
        /// <param name="pRectangleF">印刷エリア</param>
        private void pdPageDrawString(PrintPageEventArgs e, string pString, Font pFont, Brush pBrush, RectangleF pRectangleF)
        {
            // Text drawing in this class goes through these helpers, so this range test is what
            // turns a laid-out page into a blank, skipped one.
            if((_PageNo < _FromPage) ||
               (_PageNo > _ToPage)) {
                return;
            }
            //印刷文字描写
            e.Graphics.DrawString(pString, pFont, pBrush, pRectangleF);
        }

        /// <summary>
        /// 印刷文字出力
        /// </summary>
        /// <param name="e">印刷イベント引数</param>
        /// <param name="pString">印刷文字</param>
        /// <param name="pFont">フォント</param>
        /// <param name="pBrush">ブラシ</param>
        /// <param name="pRectangleF">印刷エリア</param>
        private void pdPageDrawStringRectangle(PrintPageEventArgs e, string pString, Font pFont, Brush pBrush, RectangleF pRectangleF)
        {
            if((_PageNo < _FromPage) ||
               (_PageNo > _ToPage))
            {
                return;
            }
            //印刷文字描写
            e.Graphics.DrawString(pString, pFont, pBrush, pRectangleF);
            // The border uses the text area truncated to integers and is raised 2 units, e.g. a
            // text box at top 100.7 gets a frame starting at y 98.
            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)pRectangleF.Left, (int)pRectangleF.Top-2, (int)pRectangleF.Width, (int)pRectangleF.Height));
        }

        /// <summary>
        /// 印刷文字出力
        /// </summary>
        /// <param name="e">印刷イベント引数</param>
        /// <param name="pString">印刷文字</param>
        /// <param name="pFont">フォント</param>
        /// <param name="pBrush">ブラシ</param>
        /// <param name="pRectangleF">印刷エリア</param>
        /// <param name="pStringFormat">文字書式</param>
        private void pdPageDrawStringFormatRectangle(PrintPageEventArgs e, string pString, Font pFont, Brush pBrush, RectangleF pRectangleF, StringFormat pStringFormat)
        {
            if((_PageNo < _FromPage) ||
               (_PageNo > _ToPage))
            {
                return;
            }
            //印刷文字描写
            e.Graphics.DrawString(pString, pFont, pBrush, pRectangleF, pStringFormat);
            // Same as the boxed helper above, but the StringFormat lets header captions be centred
            // inside their frame.
            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)pRectangleF.Left, (int)pRectangleF.Top-2, (int)pRectangleF.Width, (int)pRectangleF.Height));
        }

        /// <summary>
        /// 印刷文字出力
        /// </summary>
        /// <param name="e">印刷イベント引数</param>
        /// <param name="pString">印刷文字</param>
        /// <param name="pFont">フォント</param>
        /// <param name="pBrush">ブラシ</param>
        /// <param name="x">Ｘ軸左辺位置</param>
        /// <param name="y">Ｙ軸上辺位置</param>
        private void pdPageDrawString(PrintPageEventArgs e, string pString, Font pFont, Brush pBrush, float x, float y)
        {
            // This overload draws at a point with no clipping box; it is used for the page header
            // and the model title.
            if((_PageNo < _FromPage) ||
               (_PageNo > _ToPage))
            {
                return;
            }
            //印刷文字描写
            e.Graphics.DrawString(pString, pFont, pBrush, x, y);
        }

        /// <summary>
        /// 印刷処理
        /// </summary>
        private void pd_printpage(object sender, PrintPageEventArgs e)
        {
            // Mono (libgdiplus) の印刷では文字だけがページ単位によらずポイントで置かれるので、ポイント単位で 1/100 インチに縮めて図形と揃える
            if (!((PrintDocument)sender).PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.Graphics.ResetTransform();
                // Scaling by 0.72 makes one drawing unit 0.72 point, so 100 units come out as 72
                // points, one inch, the same as the 1/100-inch units used in preview.
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            try
            {
                // Lays out pages until one inside the range is reached. For example, with
                // _FromPage 3 and _ToPage 4, the first event lays out pages 1 and 2 undrawn and
                // draws page 3, and the next event draws page 4.
                while(_PageNo <= _ToPage) {
                    // The NONE phase matches no case, so after the lists are done the loop only
                    // counts pages.
                    switch(_PrintSBT) {
                    case PrintSBT.TREE:
                        //ＦＯＲＭツリー印刷
                        printTreeFormItem(sender, e);
                        break;
                    case PrintSBT.LIST:
                        //ＦＯＲＭリスト印刷
                        printListFormItemAll(sender, e);
                        break;
                    }

                    // A page before the range is discarded: the counter moves on and the next page
                    // is laid out on the same Graphics, so no physical sheet is used for it.
                    if(_PageNo < _FromPage) {
                        _PageNo++;
                        continue;
                    }
                    break;
                }
                //次ページ処理
                _PageNo++;
                // _PageNo now names the next page; once it passes _ToPage the job stops even if
                // forms remain. With the default 65535, only the layout code ends the job.
                if(_PageNo > _ToPage){
                    e.HasMorePages = false;
                }
            }
            catch
            {
                // Any exception during layout ends this page with a message box; HasMorePages
                // keeps whatever value layout last set.
                MessageBox.Show(GALVORIOResources.Dialog00_35, "印刷", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// ＦｏｒｍＴｒｅｅ印刷処理
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="e">印刷オブジェクト</param>
        private void printTreeFormItem(object sender, PrintPageEventArgs e)
        {
            string formName = string.Empty;
            // Resumes at _ItemNo, so a form split across pages continues from its saved _RowPos.
            while (_ItemNo < _TreeFormList.Count)
            {
                formName = _TreeFormList[_ItemNo]; 
                // Placeholder entries in the tree list are skipped without printing anything.
                if (formName.Equals("FormTreeEmpty"))
                {
                    _ItemNo++;
                }
                else
                {
                    printTreeFormItem(sender, e, formName);
                    // When _NewPage is set after the call, this page is treated as finished;
                    // _ItemNo is left as it is, so the next PrintPage event resumes the same form.
                    if(_NewPage) {
                        e.HasMorePages = true;
                        return;
                    }
                }
            }

            // All tree forms are done: the list phase starts from tab 0 on a fresh page, because
            // HasMorePages and _NewPage are forced true even if this page still has room.
            _PrintSBT = PrintSBT.LIST;
            _ItemNo = 0;
            e.HasMorePages = true;
            _NewPage = true;
        }

        /// <summary>
        /// ＦｏｒｍＬｉｓｔ印刷処理
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="e">印刷オブジェクト</param>
        private void printListFormItemAll(object sender, PrintPageEventArgs e)
        {
            // List tabs are visited by index from 0 up to this count, with _ItemNo as the cursor.
            int listTabCount = _MainForm.GetListFormTabIndexMax();
            while (_ItemNo < listTabCount)
            {
                printListFormItem(sender, e);
                if (_NewPage)
                {
                    e.HasMorePages = true;
                    return;
                }
            }

            // Every tab is done: NONE makes later events lay out nothing, and HasMorePages false
            // ends the job.
            _PrintSBT = PrintSBT.NONE;
            e.HasMorePages = false;
        }

        /// <summary>
        /// ＦｏｒｍＴｒｅｅ印刷
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="e">印刷オブジェクト</param>
        /// <param name="formName">印刷対象フォーム名称</param>
        private void printTreeFormItem(object sender, PrintPageEventArgs e, string formName)
        {
            //指定したフォームのＤＧＶＴｒｅｅを取得
            TreeFormBase formTreeBase = _MainForm.GetTreeForm(formName);
            //取得出来ない時は生成処理を行う
            if (formTreeBase == null)
            {
                // A form that is not open is loaded on demand; if it still cannot be obtained, it
                // is skipped by advancing _ItemNo.
                formTreeBase = _MainForm.TreeFormLoad(formName);
                if (formTreeBase == null)
                {
                    _ItemNo++;
                    return;
                }
            }
            // A form without a data grid is skipped the same way.
            DataGridViewExTree dgvTree = formTreeBase.DgvDataSet;
            if (dgvTree == null)
            {
                _ItemNo++;
                return;
            }
            //ＤＧＶＴｒｅｅ印刷処理
            treeFormDraw(dgvTree, e);
        }
        /// <summary>
        /// ＤＧＶＴｒｅｅ印刷
        /// </summary>
        /// <param name="dgvTree">印刷対象ＤＧＶ</param>
        /// <param name="e">印刷オブジェクト</param>
        private void treeFormDraw(DataGridViewExTree dgvTree, PrintPageEventArgs e)
        {
            // One font serves the whole call and is disposed on both the page-break exit and the
            // normal exit.
            Font font = new Font("MS UI Gothic", 9);

            _DrawTitleFlg = false;

            // Resumes from _RowPos, so after a page break the row that did not fit is retried
            // first.
            while (_RowPos < dgvTree.Rows.Count)
            {
                DataGridViewRow gridRow = dgvTree.Rows[_RowPos];
                //非表示の時は次ループへ
                if (!gridRow.Visible)
                {
                    _RowPos++;
                    continue;
                }

                // The unscaled row height drives both the bottom-margin test and the gaps added
                // before subheadings in chkPageTitle.
                _CellHeight = gridRow.Height;

                // On a new page the header sets the top; _DrawTopBak keeps that top so that every
                // further column on this page starts level with the first.
                if (_NewPage)
                {
                    _DrawTop = pageTitleDraw(e);
                    // Tree output starts 60 units to the left of the left margin.
                    _DrawLeft = e.MarginBounds.Left - LEFT_POS;
                    _NextDrawLeft = _DrawLeft;
                    _DrawTopBak = _DrawTop;
                }

                //入力項目
                //枠外の文字表示のための入力項目と実サイズの合計値
                int nameSizeTotal = _DrawLeft;

                //ページ印刷エリアを超えたら次の行は印刷しないで次ページへ
                if (_DrawTop + _CellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                {
                    // The fit test uses only the first two cells: with widths 150 and 200 it needs
                    // 150+200+40-100 = 290 units. If the last row ended at 390 and the margin's
                    // right edge is 750, 390+290 = 680 fits, so a new column starts at 430;
                    // otherwise the page ends.
                    nameSizeTotal = gridRow.Cells[0].Size.Width + gridRow.Cells[1].Size.Width + WIDTH_MARGIN - 100;
                    //サイズを超える時は次枠位置
                    if (_NextDrawLeft + nameSizeTotal >= e.MarginBounds.Left + e.MarginBounds.Width)
                    {
                        // _RowPos and _ItemNo stay as they are, so the row that did not fit opens
                        // the next page.
                        pageFooterDraw(e);
                        _NewPage = true;
                        e.HasMorePages = true;
                        _DrawTitleFlg = false;
                        font.Dispose();
                        return;
                    }
                    // Moves to a new column: back to the page's top line, 40 units to the right of
                    // the last row's right edge.
                    _DrawTop = _DrawTopBak; ;
                    _DrawLeft = _NextDrawLeft + WIDTH_MARGIN;
                }

                //印刷パラメータ設定
                nameSizeTotal = _DrawLeft;

                // Title rows are drawn by chkPageTitle and consumed here without printing their
                // cells.
                if(chkPageTitle(gridRow, nameSizeTotal, e)) {
                    //タイトルの時は次の行へ
                    _RowPos++;
                    continue;
                }

                int nowColCnt;
                // Clearing the flag after a normal row means the next subheading gets a blank gap
                // above it.
                _DrawTitleFlg = false;

                //入力行を文字列印刷
                nowColCnt = 0;
                // Every cell of the row is drawn side by side, and nameSizeTotal ends at the row's
                // right edge.
                foreach (DataGridViewCell nowCell in gridRow.Cells)
                {
                    //印刷エリアの長方形を作成
                    RectangleF rectDataArea = new RectangleF(nameSizeTotal, _DrawTop, nowCell.Size.Width, nowCell.Size.Height);

                    //ページに印刷を行う文字列の印刷
                    pdPageDrawString(e, nowCell.FormattedValue.ToString(), font, Brushes.Black, rectDataArea);
                    //列の幅を現在値に加算する。
                    nameSizeTotal += nowCell.Size.Width;

                    //印刷列番号シフトアップ
                    nowColCnt++;
                }
                //表示行数を進める
                _RowPos++;

                //ページ印刷位置へ加算を行う
                _DrawTop += _CellHeight;
                // This is overwritten on each row, so a new column starts from the last row's
                // right edge, not from the widest row.
                _NextDrawLeft = nameSizeTotal;
            }

            //ループ終了時の後始末
            _RowPos = 0;
            // The form is finished: the row cursor resets and the next form continues on the same
            // page below it.
            _ItemNo++;

            font.Dispose();
        }

        /// <summary>
        /// タイトル時の処理
        /// </summary>
        /// <param name="gridRow">印刷行データ</param>
        /// <param name="drawLeft">Ｘ軸左辺位置</param>
        /// <param name="e">印刷オブジェクト</param>
        /// <returns>true:タイトル行, false:通常行</returns>
        private bool chkPageTitle(DataGridViewRow gridRow, int drawLeft, PrintPageEventArgs e)
        {
            // A row counts as a title only when its first cell has the grid's title back colour.
            DataGridViewCell pageTitle = gridRow.Cells[0];
            if (pageTitle.Style.BackColor != DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR)
            {
                return false;
            }

            // A title in the grid's first row is the form title, drawn as "**** name ****"; later
            // title rows are subheadings.
            if (_RowPos == 0)
            {
                string nowText = string.Format("**** {0} ****", pageTitle.FormattedValue.ToString());
                // A form title equal to the one last printed is not repeated; _DrawTitle keeps its
                // value across forms and pages until pdPageInit clears it.
                if (nowText.Equals(_DrawTitle))
                {
                    return true;
                }
                _DrawTitle = nowText;
                //印刷位置補正
                if (_DrawTop != _DrawTopBak)
                {
                    _DrawTop += _CellHeight;
                }

                Font fontTitle = new Font("MS UI Gothic", 10);

                //印刷エリアの長方形を作成
                RectangleF rectDataArea = new RectangleF(drawLeft, _DrawTop, pageTitle.Size.Width, pageTitle.Size.Height);

                //ページに印刷を行う文字列の印刷
                pdPageDrawString(e, nowText, fontTitle, Brushes.Black, rectDataArea);
                //ページ印刷位置へ加算を行う
                _DrawTitleFlg = true;
                // The flag tells a subheading right under this title to skip its blank gap.
                _DrawTop += gridRow.Height;

                fontTitle.Dispose();
                return true;
            }

            Font font = new Font("MS UI Gothic", 10);
            // A subheading directly after a form title is drawn without a gap; otherwise one row
            // of space is added above it.
            if (_DrawTitleFlg)
            {
                _DrawTitleFlg = false;
            }
            else
            {
                _DrawTop += _CellHeight;
            }

            //印刷エリアの長方形を作成
            RectangleF rectDataAreaNow = new RectangleF(drawLeft, _DrawTop, pageTitle.Size.Width, pageTitle.Size.Height);

            //ページに印刷を行う文字列の印刷
            string nowTextNow = string.Format("--- {0} ---", pageTitle.FormattedValue.ToString());
            // Subheadings are written as "--- name ---" in the same 10-point font as the form
            // title.
            pdPageDrawString(e, nowTextNow, font, Brushes.Black, rectDataAreaNow);
            //ページ印刷位置へ加算を行う
            _DrawTop += gridRow.Height;

            font.Dispose();
            return true;
        }

        /// <summary>
        /// ＦｏｒｍＴｒｅｅページヘッダ印刷
        /// </summary>
        /// <param name="e">印刷オブジェクト</param>
        private int pageTitleDraw(PrintPageEventArgs e)
        {
            // Example: with a margin top of 100 and a 12-unit header text height, the date line is
            // drawn at y 75, the title's bottom sits at 119, and 149 is returned as the first row
            // position.
            int drawTop = e.MarginBounds.Top - 13;
            Font font = new Font("MS UI Gothic", 9);

            // The header holds the local long date, the short time and the page number; it is
            // placed so that its right end lies 20 units past the right margin.
            string pageHeader = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString() + "  Page:" + string.Format("{0}", _PageNo);
            SizeF headerSize = e.Graphics.MeasureString(pageHeader, font, e.MarginBounds.Width);
            //ヘッダ描写
            pdPageDrawString(e, pageHeader, font, Brushes.Black,
                e.MarginBounds.Left + (e.MarginBounds.Width - headerSize.Width) + 20, drawTop - headerSize.Height);
            //描写開始位置を少し下げる
            drawTop += (int)headerSize.Height + 20;

            font.Dispose();
            font = new Font("MS UI Gothic", 15);

            //モデル名称取得
            ModelInfoDao modelinfoDao = new ModelInfoDao();
            // Model information is read again for each page header; its name fills the resource
            // title format.
            ModelInfo modelinfoBean = modelinfoDao.GetTitleDispData();

            string title = string.Format(GALVORIOResources.PrintTitle, modelinfoBean.ModelName);
            headerSize = e.Graphics.MeasureString(title, font, e.MarginBounds.Width);
            pdPageDrawString(e, title, font, Brushes.Black, e.MarginBounds.Left, drawTop - headerSize.Height);

            // The header, not its callers, clears _NewPage, so any layout path that draws a header
            // marks the page as started.
            _NewPage = false;
            font.Dispose();
            // Rows start HEADER_HEIGHT below the title baseline.
            drawTop += HEADER_HEIGHT;

            return drawTop;
        }

        /// <summary>
        /// ＦｏｒｍＬｉｓｔ印刷
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="e">印刷オブジェクト</param>
        private void printListFormItem(object sender, PrintPageEventArgs e)
        {
            string tabName;
            ListFormBase listFormBase;
            // A tab index that yields no form is skipped.
            if(!_MainForm.GetListForm(_ItemNo, out tabName, out listFormBase)) {
                _ItemNo++;
                return;
            }

            // Menu forms print their menu grid with the plain column header and end here, without
            // reaching the data-grid path below.
            if(listFormBase.Name.Equals("FormSimplicityMenu") ||
               listFormBase.Name.Equals("FormExpansionMenu")) {
                DataGridView dgvMenuSet = listFormBase.DgvMenuSet;
                if(dgvMenuSet == null) {
                    _ItemNo++;
                    return;
                }
                // The header is drawn only on a new page; otherwise the grid continues below
                // earlier output.
                listFormMenuPageHeaderDraw(tabName, dgvMenuSet, e);
                //ＤＧＶ印刷処理
                listFormDgvDraw(tabName, dgvMenuSet, e);
                return;
            }

            // This form prints its panel labels and then falls through to print its data grid as
            // well. Because listFormDraw draws the page header when the page is new, _NewPage is
            // false afterwards and listFormPageHeaderDrawEx below draws no column header on that
            // page.
            if(listFormBase.Name.Equals("FormRadioInfomation")) {
                listFormDraw(tabName, listFormBase, e);
            }

            DataGridView dgvList = listFormBase.DgvDataSet;
            if(dgvList == null) {
                _ItemNo++;
                return;
            }
            // Data grids use the header that supports grouped captions and column slicing.
            listFormPageHeaderDrawEx(tabName, listFormBase.DgvDataSet, e);
            //ＤＧＶ印刷処理
            listFormDgvDraw(tabName, dgvList, e);
        }

        /// <summary>
        /// ＦｏｒｍＬｉｓｔページヘッダ印刷
        /// </summary>
        /// <param name="tabName">タブ名称</param>
        /// <param name="dgvList">印刷対象エリア</param>
        /// <param name="e">印刷オブジェクト</param>
        private void listFormPageHeaderDrawEx(string tabName, DataGridViewExList dgvList, PrintPageEventArgs e)
        {
            // Outside a new page nothing is drawn and the pen position is kept.
            if(!_NewPage) {
                return;
            }
            // Resets the pen to the page's first line and left edge before the column header is
            // drawn.
            _DrawTop = pageTitleDraw(e);
            _DrawLeft = e.MarginBounds.Left - LEFT_POS;
            _NextDrawLeft = _DrawLeft;
            _DrawTopBak = _DrawTop;
            listFormDgvHeaderDrawEx(tabName, dgvList, e);
        }

        /// <summary>
        /// ＦｏｒｍＬｉｓｔページヘッダ印刷
        /// </summary>
        /// <param name="tabName">タブ名称</param>
        /// <param name="dgvList">印刷対象エリア</param>
        /// <param name="e">印刷オブジェクト</param>
        private void listFormMenuPageHeaderDraw(string tabName, DataGridView dgvList, PrintPageEventArgs e)
        {
            // Same as listFormPageHeaderDrawEx, but with the plain single-row column header used
            // for menu grids.
            if(!_NewPage) {
                return;
            }
            _DrawTop = pageTitleDraw(e);
            _DrawLeft = e.MarginBounds.Left - LEFT_POS;
            _NextDrawLeft = _DrawLeft;
            _DrawTopBak = _DrawTop;
            listFormDgvHeaderDraw(tabName, dgvList, e);
        }

        /// <summary>
        /// ＦｏｒｍＬｉｓｔ印刷
        /// </summary>
        /// <param name="tabName">印刷対象タブ名称</param>
        /// <param name="formData">印刷対象オブジェクト</param>
        /// <param name="e">印刷オブジェクト</param>
        private void listFormDraw(string tabName, ListFormBase formData, PrintPageEventArgs e)
        {
            // On a new page this draws the page header and the tab title before the labels.
            if(_NewPage) {
                _DrawTop = pageTitleDraw(e);
                _DrawLeft = e.MarginBounds.Left - LEFT_POS;
                _NextDrawLeft = _DrawLeft;
                _DrawTopBak = _DrawTop;
                listFormHeaderTitleDraw(tabName, e);
            }
            //ダイアログボックスのフォント設定用変数
            Font printFont = new Font("MS UI Gothic", 7);

            // Only controls whose exact type is Panel are printed; subclasses fail the type
            // comparison.
            foreach(Control nowControl in formData.Controls) {
                if(!nowControl.GetType().Equals(typeof(Panel))) {
                    continue;
                }
                Panel panel = nowControl as Panel;
                //印刷パラメータ設定
                float drawLeft = _DrawLeft;

                String printString = string.Empty;
                // _RowPos serves as the index into the panel's child controls, and only exact
                // Label children are printed.
                while(_RowPos < panel.Controls.Count) {
                    Control nowPanelControl = panel.Controls[_RowPos];
                    if(!nowPanelControl.GetType().Equals(typeof(Label))) {
                        _RowPos++;
                        continue;
                    }

                    // Label positions are used unscaled while sizes shrink to 70%: a label at
                    // (200, 30) sized 100×20 prints at (_DrawLeft+200, _DrawTop+30) in a 70×14
                    // box.
                    Label label = nowPanelControl as Label;
                    // Labels showing the disabled back colour are left off the page.
                    if(label.BackColor == ListFormBase.DISABLE_BAKCOLOR) {
                        _RowPos++;
                        continue;
                    }

                    //印刷エリアの長方形を作成
                    RectangleF rectDataArea = new RectangleF(_DrawLeft + label.Location.X, _DrawTop + label.Location.Y, (label.Size.Width * LIST_RED_RATIO) / 10, (label.Size.Height * LIST_RED_RATIO) / 10);

                    //ページに印刷を行う文字列の作成
                    printString = label.Text;

                    //ページに印刷を行う文字列の印刷
                    pdPageDrawString(e, printString, printFont, Brushes.Black, rectDataArea);
                    //列の幅を現在値に加算する。
                    drawLeft += (label.Size.Width * LIST_RED_RATIO) / 10;
                    _RowPos++;
                }
            }

            // Labels do not move _DrawTop, so whatever is drawn next starts at the same line the
            // labels were placed from.
            printFont.Dispose();
        }

        /// <summary>
        /// ＤＧＶＬｉｓｔ印刷
        /// </summary>
        /// <param name="tabName">印刷対象タブ名称</param>
        /// <param name="dgvList">印刷対象エリア</param>
        /// <param name="e">印刷オブジェクト</param>
        private void listFormDgvDraw(string tabName, DataGridView dgvList, PrintPageEventArgs e)
        {
            //ダイアログボックスのフォント設定用変数
            Font printFont = new Font("MS UI Gothic", 7);

            // Clears the title flag in the same way treeFormDraw does at its start.
            _DrawTitleFlg = false;

            // Row height is scaled to 7/10 of the on-screen height, e.g. a 22 pixel row prints 15
            // high with integer division; an empty grid uses its row template height.
            int height = ((dgvList.Rows.Count > 0 ? dgvList.Rows[0].Height : dgvList.RowTemplate.Height) * LIST_RED_RATIO) / 10;
            // Remembers where this page's rows began, so a column-sliced page can be reprinted
            // from here with the next columns.
            _StartRow = _RowPos;
            // Resumes from _RowPos, which may have been rewound to repeat rows for the next column
            // slice.
            while (_RowPos < dgvList.Rows.Count)
            {
                DataGridViewRow gridRow = dgvList.Rows[_RowPos];
                //印刷パラメータ設定
                float drawLeft = _DrawLeft;

                //ページ印刷エリアを超えたら次の行は印刷しないで次ページへ
                if (_DrawTop + _CellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                {
                    // The row would cross the bottom margin. _CellHeight is the unscaled height of
                    // the last printed row (or a value left from earlier layout), while _DrawTop
                    // advances by the scaled height, so the test stops early.
                    listForm_NewPageDraw(dgvList, e);
                    printFont.Dispose();
                    //2回目以降の開始位置が変更されたとき
                    _StartCell = _NextStartCell;
                    if(_StartCell != 0) {
                        _NextStartRow = _RowPos;
                        _RowPos = _StartRow;
                    }
                    return;
                }

                //非表示の時は次ループへ
                if (!gridRow.Visible)
                {
                    // Hidden rows take no space and print nothing.
                    _RowPos++;
                    continue;
                }

                bool bPrint = true;
                //入力項目
                foreach (DataGridViewCell nowCell in gridRow.Cells)
                {
                    // Rows whose ColumnUsedFlag cell converts to true are left out of the
                    // printout.
                    if ((nowCell.OwningColumn.Name.Equals("ColumnUsedFlag")) && (Convert.ToBoolean(nowCell.Value)))
                    {
                        bPrint = false;
                        break;
                    }
                }

                if (!bPrint)
                {
                    _RowPos++;
                    continue;
                }

                // nowColCnt is incremented for every cell on every path, so it equals the cell's
                // position in the row.
                int nowColCnt = 0;
                foreach (DataGridViewCell nowCell in gridRow.Cells)
                {
                    // In the left-hand slice, columns from the cut point onward belong to the next
                    // page, so the row stops there.
                    if(_NextStartCell != 0) {
                        if(nowCell.ColumnIndex >= _NextStartCell) {
                            nowColCnt++;
                            break;
                        }
                    }

                    // These two columns are never printed, matching the header, which skips them
                    // too.
                    if((nowCell.OwningColumn.Name.Equals("ColumnUsedFlag")) ||
                       (nowCell.OwningColumn.Name.Equals("columnPriCH"))) {
                        nowColCnt++;
                        continue;
                    }

                    // Columns whose header shows the disabled back colour are left out, just as
                    // the header leaves them out.
                    if(dgvList.Columns[nowCell.ColumnIndex].HeaderCell.Style.BackColor == DataGridViewExList.HEADER_DISABLE_BAKCOLOR) {
                        nowColCnt++;
                        continue;
                    }
                    // In a continuation slice, columns before _StartCell are skipped except
                    // columnNo, so each page still shows the row number.
                    if(_StartCell > nowColCnt) {
                        if(!nowCell.OwningColumn.Name.Equals("columnNo")) {
                            nowColCnt++;
                            continue;
                        }
                    }

                    //印刷エリアの長方形を作成
                    RectangleF rectDataArea = new RectangleF((int)drawLeft, _DrawTop, nowCell.Size.Width * LIST_RED_RATIO / 10, (int)height);

                    //ページに印刷を行う文字列の作成
                    string printString = nowCell.FormattedValue.ToString();

                    //ページに印刷を行う文字列の印刷
                    pdPageDrawStringRectangle(e, printString, printFont, Brushes.Black, rectDataArea);
                    //列の幅を現在値に加算する。
                    drawLeft += (nowCell.Size.Width * LIST_RED_RATIO) / 10;

                    //印刷列番号シフトアップ
                    nowColCnt++;
                }
                //表示行数を進める
                _RowPos++;

                //ページ印刷位置へ加算を行う
                _DrawTop += height;
                // The unscaled height is kept for the next overflow test.
                _CellHeight = gridRow.Height;
            }

            //改頁処理
            listForm_NewPageDraw(dgvList, e);

            // The grid's rows are done and the page is always ended above, so each list tab
            // finishes on its own page.
            printFont.Dispose();

            // With a column cut pending, the rows finished so far are reprinted with the
            // right-hand columns starting at _NextStartRow, the row where this vertical segment
            // began.
            if(_RowPos < dgvList.Rows.Count ||
               _NextStartCell != 0) {
                _StartCell = _NextStartCell;
                _RowPos = _NextStartRow;
            } else {
                // The grid is fully printed in every slice: slice state is cleared and the next
                // tab follows.
                _StartCell = 0;
                _NextStartCell = 0;
                _NextStartRow = 0;
                //ループ終了時の後始末
                _RowPos = 0;
                _ItemNo++;
            }
        }
        /// <summary>
        /// リスト印刷　新ページ時の処理
        /// </summary>
        /// <param name="dgvList">印刷対象エリア</param>
        /// <param name="e">印刷オブジェクト</param>
        private void listForm_NewPageDraw(DataGridView dgvList, PrintPageEventArgs e)
        {
            // Ends the page: pageFooterDraw draws nothing, and _NewPage makes the next layout call
            // start with a header.
            pageFooterDraw(e);
            _NewPage = true;
            e.HasMorePages = true;
            _DrawTitleFlg = false;
        }

        /// <summary>
        /// リスト印刷時のヘッダ出力
        /// </summary>
        /// <param name="tabName">印刷対象文字列</param>
        /// <param name="e">印刷オブジェクト</param>
        private void listFormHeaderTitleDraw(string tabName, PrintPageEventArgs e)
        {
            //ダイアログボックスのフォント設定用変数
            Font printFont = new Font("MS UI Gothic", 12);
            // The tab title is framed by asterisks in a 12-point font across the full margin
            // width.
            string printString = string.Format("**** {0} ****", tabName);
            // Measuring with the margin width as the limit gives the height of the wrapped text,
            // which sets how far the pen moves down.
            SizeF headerSize = e.Graphics.MeasureString(printString, printFont, e.MarginBounds.Width);

            //印刷エリアの長方形を作成
            RectangleF rectDataArea = new RectangleF(_DrawLeft, _DrawTop, e.MarginBounds.Width, headerSize.Height);

            //ページに印刷を行う文字列の印刷
            pdPageDrawString(e, printString, printFont, Brushes.Black, rectDataArea);
            //ページ印刷位置へ加算を行う
            _DrawTop += (int)headerSize.Height + 20;

            printFont.Dispose();
        }
        /// <summary>
        /// タイトル印刷時の枠印刷
        /// </summary>
        /// <param name="tabName">印刷対象文字列</param>
        /// <param name="dgvList">印刷対象エリア</param>
        /// <param name="e">印刷オブジェクト</param>
        private void listFormDgvHeaderDraw(string tabName, DataGridView dgvList, PrintPageEventArgs e)
        {
            //ヘッダ印刷開始位置をセット
            int drawLeft = e.MarginBounds.Left - LEFT_POS;

            //入力項目
            DataGridViewColumnHeaderCell nowHeaderCell;

            //ダイアログボックスのフォント設定用変数
            Font printHeaderFont = new Font("MS UI Gothic", 12);

            // Header cells use the same 70% row height as the data rows.
            int height = ((dgvList.Rows.Count > 0 ? dgvList.Rows[0].Height : dgvList.RowTemplate.Height) * LIST_RED_RATIO) / 10;

            // The tab title goes above the column captions.
            listFormHeaderTitleDraw(tabName, e);

            printHeaderFont = new Font("MS UI Gothic", 7);

            // Captions use the 7-point font and keep the full column order, with no fit check or
            // disabled-colour test.
            for (int cntColumn = 0; cntColumn < dgvList.ColumnCount; cntColumn++)
            {
                nowHeaderCell = dgvList.Columns[cntColumn].HeaderCell;
                if(dgvList.Columns[cntColumn].Name.Equals("ColumnUsedFlag") ||
                   dgvList.Columns[cntColumn].Name.Equals("columnPriCH")) {
                    continue;
                }

                //印刷エリアの長方形を作成
                RectangleF rectHeadArea = new RectangleF(drawLeft, _DrawTop, nowHeaderCell.Size.Width * LIST_RED_RATIO / 10, (int)height);

                //ページに印刷を行う文字列の印刷
                pdPageDrawStringRectangle(e, nowHeaderCell.Value.ToString(), printHeaderFont, Brushes.Black, rectHeadArea);
                //列の幅を現在値に加算する。
                drawLeft += (nowHeaderCell.Size.Width * LIST_RED_RATIO) / 10;
            }

            //ページ印刷位置へ加算を行う
            _DrawTop += height;

            // Only the one-row caption band is added to _DrawTop.
            printHeaderFont.Dispose();
        }
        /// <summary>
        /// タイトル印刷時の枠印刷
        /// </summary>
        /// <param name="tabName">印刷対象文字列</param>
        /// <param name="dgvList">印刷対象エリア</param>
        /// <param name="e">印刷オブジェクト</param>
        private void listFormDgvHeaderDrawEx(string tabName, DataGridViewExList dgvList, PrintPageEventArgs e)
        {
            //ヘッダ印刷開始位置をセット
            int drawLeft = e.MarginBounds.Left - LEFT_POS;
            // The tab title is drawn first, so the caption band starts below it.
            listFormHeaderTitleDraw(tabName, e);

            //入力項目
            DataGridViewColumnHeaderCell nowHeaderCell;

            //ダイアログボックスのフォント設定用変数
            Font printHeaderFont = new Font("MS UI Gothic", 7);

            // One caption row is the scaled height of the grid's first row, or of the row template
            // when the grid has no rows.
            int height = ((dgvList.Rows.Count > 0 ? dgvList.Rows[0].Height : dgvList.RowTemplate.Height) * LIST_RED_RATIO) / 10;

            // Captions are centred horizontally within their frames.
            StringFormat stranslateBM = new StringFormat();
            stranslateBM.Alignment = StringAlignment.Center;

            // This page's slice starts where the previous page's header cut off; _NextStartCell is
            // cleared so that a new cut, if any, is recorded below.
            _StartCell = _NextStartCell;
            _NextStartCell = 0;

            // With grouping information the header is two rows high: grouped columns share a
            // caption in the top row and show their own caption below it, while ungrouped columns
            // span both rows.
            if(dgvList.DockingCellInfo != null) {
                //印刷エリアの長方形を作成
                RectangleF rectHeadArea;

                // drawLeft tracks the top row, moving past a group only once the whole group is
                // laid out; drawLeft2 tracks the individual columns.
                int yPos = 0;
                int drawLeft2 = drawLeft;
                int drawHeight = height;

                for(int cntColumn = 0; cntColumn < dgvList.ColumnCount; cntColumn++) {
                    if(dgvList.Columns[cntColumn].Name.Equals("ColumnUsedFlag")) {
                        continue;
                    }
                    if(dgvList.Columns[cntColumn].Name.Equals("columnPriCH")) {
                        continue;
                    }
                    // Continuation slices skip the earlier columns but keep columnNo at the left.
                    if(_StartCell > cntColumn) {
                        if(!dgvList.Columns[cntColumn].Name.Equals("columnNo")) {
                            continue;
                        }
                    }
                    if(dgvList.Columns[cntColumn].HeaderCell.Style.BackColor == DataGridViewExList.HEADER_DISABLE_BAKCOLOR) {
                        continue;
                    }
                    nowHeaderCell = dgvList.Columns[cntColumn].HeaderCell;
                    // The first column that would reach 40 units past the right margin becomes the
                    // cut point for the next page. Example: a 100-wide column scales to 70, so at
                    // drawLeft2 740 with the right margin at 750, 810 ≥ 790 cuts there.
                    if(drawLeft2 + (nowHeaderCell.Size.Width * LIST_RED_RATIO) / 10 >= (e.MarginBounds.Right + WIDTH_MARGIN)) {
                        _NextStartCell = cntColumn;
                        break;
                    }
                    // Every column's caption starts on the top row unless grouping moves it down
                    // one row.
                    yPos = _DrawTop;
                    if(listFormDgvHeaderDokingEx(dgvList, cntColumn)) {
                        // At a group's first column, the whole group's width is tested, so a group
                        // is never split between pages.
                        if(cntColumn == _DockList.StartColumn) {
                            if(drawLeft + _DockSizeWidth > (e.MarginBounds.Right + WIDTH_MARGIN)) {
                                _NextStartCell = cntColumn;
                                break;
                            }
                        }
                        // The shared caption is drawn when the group's last column is reached,
                        // spanning the summed width from the group's starting x; drawLeft then
                        // jumps past the group.
                        if(cntColumn == (_DockList.StartColumn + _DockList.CountColumn - 1)) {
                            rectHeadArea = new RectangleF(drawLeft, yPos, _DockSizeWidth, (int)height);
                            pdPageDrawStringFormatRectangle(e, _DockList.Text, printHeaderFont, Brushes.Black, rectHeadArea, stranslateBM);
                            drawLeft += (int)_DockSizeWidth;
                            _DockSizeWidth = 0;
                        }
                        // Grouped columns print their own caption in the lower row at single
                        // height.
                        yPos += (int)height;
                        drawHeight = (int)height;
                    }
                    else {
                        drawLeft += (nowHeaderCell.Size.Width * LIST_RED_RATIO) / 10;
                        // An ungrouped column's caption covers both header rows.
                        drawHeight = (int)height * 2;
                    }

                    //印刷エリアの長方形を作成
                    rectHeadArea = new RectangleF(drawLeft2, yPos, (nowHeaderCell.Size.Width * LIST_RED_RATIO) / 10, (int)drawHeight);

                    //ページに印刷を行う文字列の印刷
                    pdPageDrawStringFormatRectangle(e, nowHeaderCell.Value.ToString(), printHeaderFont, Brushes.Black, rectHeadArea, stranslateBM);
                    //列の幅を現在値に加算する。
                    drawLeft2 += (nowHeaderCell.Size.Width * LIST_RED_RATIO) / 10;
                }

                //ページ印刷位置へ加算を行う
                _DrawTop += (int)height * 2;

                // The two-row band adds twice the row height to the pen position.
                printHeaderFont.Dispose();
                stranslateBM.Dispose();
            }
            else {
                // Without grouping, every column except the two hidden ones is captioned in one
                // row; no fit check is made, so no cut point is set.
                drawLeft = e.MarginBounds.Left - LEFT_POS;

                for(int cntColumn = 0; cntColumn < dgvList.ColumnCount; cntColumn++) {
                    nowHeaderCell = dgvList.Columns[cntColumn].HeaderCell;
                    if(dgvList.Columns[cntColumn].Name.Equals("ColumnUsedFlag") ||
                       dgvList.Columns[cntColumn].Name.Equals("columnPriCH")) {
                        continue;
                    }

                    //印刷エリアの長方形を作成
                    RectangleF rectHeadArea = new RectangleF(drawLeft, _DrawTop, (nowHeaderCell.Size.Width * LIST_RED_RATIO) / 10, (int)height);

                    //ページに印刷を行う文字列の印刷
                    pdPageDrawStringFormatRectangle(e, nowHeaderCell.Value.ToString(), printHeaderFont, Brushes.Black, rectHeadArea, stranslateBM);
                    //列の幅を現在値に加算する。
                    drawLeft += (nowHeaderCell.Size.Width * LIST_RED_RATIO) / 10;
                }

                //ページ印刷位置へ加算を行う
                _DrawTop += (int)height;

                printHeaderFont.Dispose();
                stranslateBM.Dispose();
            }
        }

        /// <summary>
        /// Looks up the group for a column and stores it in _DockList for the caller to read next.
        /// At the group's first column it also computes _DockSizeWidth. It returns false when the
        /// column belongs to no group.
        /// </summary>
        private bool listFormDgvHeaderDokingEx(DataGridViewExList dgvList, int columnCnt)
        {
            //入力項目
            DataGridViewColumnHeaderCell nowHeaderCell = dgvList.Columns[columnCnt].HeaderCell;

            // The lookup result is kept in a field because listFormDgvHeaderDrawEx reads _DockList
            // right after this call.
            _DockList = dgvList.GetCellDocTbl(columnCnt);
            if(_DockList == null) {
                return false;
            }
            // The width is computed only at the group's first column and stays in _DockSizeWidth
            // until the caption is drawn at the group's last column.
            if(columnCnt == _DockList.StartColumn) {
                _DockSizeWidth = listFormDgvHeaderDokingCalWidth(dgvList, _DockList);
            }
            return true;
        }

        /// <summary>
        /// Sums the scaled widths of a group's columns.
        /// </summary>
        private int listFormDgvHeaderDokingCalWidth(DataGridViewExList dgvList, DockingCell dockList)
        {
            int retWidth = 0;

            //入力項目
            DataGridViewColumnHeaderCell nowHeaderCell;

            // Each column is scaled and truncated on its own: widths 100, 80 and 65 give 70 + 56 +
            // 45 = 171.
            for(int cntColumn = dockList.StartColumn; cntColumn < (dockList.StartColumn + dockList.CountColumn); cntColumn++) {
                nowHeaderCell = dgvList.Columns[cntColumn].HeaderCell;
                retWidth += (nowHeaderCell.Size.Width * LIST_RED_RATIO) / 10;
            }
            return retWidth;
        }

        /// <summary>
        /// リスト時の画面フッター出力処理
        /// </summary>
        /// <param name="e">印刷オブジェクト</param>
        private void pageFooterDraw(PrintPageEventArgs e)
        {
        }
    }
}
