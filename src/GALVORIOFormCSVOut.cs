/*
 * Writes the contents of every tree form and list-form tab of the main window to a UTF-8 CSV file
 * the user picks. CSVFileAll opens the writer, and csvOutCtrl emits, in order, a model-name title,
 * each tree form's visible grid rows, then each list tab's headers and rows. All text passes
 * through three helpers sharing state. csvOutTitleData writes whole lines, csvOutHeder writes raw
 * header fields and csvOutData writes fields as ="text". _newLine decides whether a field needs a
 * leading comma, and _csvOutData decides whether the next title gets a blank line before it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace LanreVel
{
    class GALVORIOFormCSVOut
    {
        private MainFrame _mainForm;
        /// <summary>
        /// Tree form names from the main form, in output order.
        /// </summary>
        private List<string> _treeFormList;
        /// <summary>
        /// Last top-level tree title written, so consecutive forms that start with the same title
        /// print it once.
        /// </summary>
        private string _outTitle;
        /// <summary>
        /// Set once any field or title has been written. The next title is then preceded by an
        /// empty line, and the flag is cleared.
        /// </summary>
        private bool _csvOutData;
        /// <summary>
        /// Writer shared by all output helpers; it is only usable while the using block in
        /// CSVFileAll is open.
        /// </summary>
        private StreamWriter _csvStreamWriter;
        /// <summary>
        /// True when the next field starts a new line and so needs no leading comma.
        /// </summary>
        private bool _newLine = true;


        internal GALVORIOFormCSVOut() 
        {

        }

        /// <summary>
        /// ファイルへ出力
        /// </summary>
        /// <param name="oyaForm">親FORM</param>
        internal void CSVFileAll(IWin32Window oyaForm)
        {
            // Only a MainFrame can supply the tree and list forms to export.
            _mainForm = (MainFrame)oyaForm;
            if (_mainForm == null)
            {
                return;
            }

            YCECSVFileControl csvFileCtl = new YCECSVFileControl();
            //------------------------
            // ファイルセーブ名称取得
            //------------------------
            string fileName = string.Empty;
            // getFileName returns false when no file is chosen, and then nothing is written.
            if (!csvFileCtl.getFileName(_mainForm, out fileName))
            {
                return;
            }

            //------------------------
            // ツリーフォーム
            //------------------------
            _treeFormList = _mainForm.GetTreeFormList();

            //UTF-8の指定
            Encoding enc = System.Text.Encoding.GetEncoding("UTF-8");
            try
            {
                // The writer is also kept in _csvStreamWriter so the output helpers can reach it.
                using (StreamWriter writer = _csvStreamWriter = new StreamWriter(fileName, false, enc))
                {
                    csvOutCtrl();
                }
                CSVOutEnd();
            }
            catch
            {
                // "ファイルを書き込むのに失敗しました"
                MessageBox.Show(GALVORIOResources.Dialog00_24, GALVORIOUtility.CaptionStart, 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                CSVOutEnd();
            }
        }

        /// <summary>
        /// Closes the shared writer if one was opened. It runs after the using block on success and
        /// from the catch on failure.
        /// </summary>
        internal void CSVOutEnd()
        {
            if (_csvStreamWriter == null)
            {
                return;
            }
            
            _csvStreamWriter.Close();
            _csvStreamWriter.Dispose();
        }

        /// <summary>
        /// 印刷コントロール
        /// </summary>
        private void csvOutCtrl()
        {
            // The title must come first, because pageTitleCsvOut sets _csvOutData and so puts a
            // blank line before the first section title.
            try
            {
                //------------------------
                // 対象ファイル名
                //------------------------
                pageTitleCsvOut();

                //------------------------
                // ツリーフォーム
                //------------------------
                csvOutTreeFormItem();

                //------------------------
                // リストフォーム
                //------------------------
                csvOutListFormItem();

            }
            catch(System.Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
        }

        /// <summary>
        /// ツリー形式の表示項目の出力
        /// </summary>
        private void csvOutTreeFormItem()
        {
            string formName = string.Empty;
            for (int i = 0; i < _treeFormList.Count; i++)
            {
                formName = _treeFormList[i];

                // FormTreeEmpty entries are placeholders and produce no output.
                if( formName.Equals("FormTreeEmpty"))
                {
                    // 空白移動は飛ばす
                    continue;
                }
                
                csvOutTreeFormItemOut(formName);
            }
        }

        /// <summary>
        /// ツリーフォームアイテムの出力
        /// </summary>
        /// <param name="formName">
        ///     ツリーフォーム名
        /// </param>
        private void csvOutTreeFormItemOut(string formName)
        {
            // A form that hasn't been shown yet is loaded first so its grid exists. If it still
            // can't be obtained, the form is skipped.
            TreeFormBase formData = _mainForm.GetTreeForm(formName);
            if (formData == null)
            {
                // 表示前の場合は表示する
                formData = _mainForm.TreeFormLoad(formName);
                if (formData == null)
                {                    
                    // 存在しない可能性もあり
                    return;
                }
            }

            // A loaded form without a data grid produces nothing.
            DataGridViewExTree dgvTree = formData.DgvDataSet;
            if(dgvTree == null)
            {
                //取得エラー
                return;
            }

            csvOutTreeFormDgvOut(dgvTree);
        }

        /// <summary>
        /// DataGridViewの出力
        /// </summary>
        /// <param name="dgvTree">表示するDataGridView</param>
        private void csvOutTreeFormDgvOut(DataGridViewExTree dgvTree)
        {
            // Each visible row becomes one CSV line. Title rows are written by
            // csvOutTreeFormPageTitleOut, and any other row as one quoted field per cell followed
            // by a line end.
            for (int i = 0; i < dgvTree.Rows.Count; i++)
            {
                DataGridViewRow gridRow = dgvTree.Rows[i];
                // 表示されているデータか
                if (!gridRow.Visible)
                {
                    continue;
                }

                //------------------------
                // 項目FORMタイトル
                //------------------------
                if (csvOutTreeFormPageTitleOut(gridRow))
                {
                    continue;
                }

                //------------------------
                // 項目FORMデータ
                //------------------------

                int outCol = 0;
                foreach (DataGridViewCell cell in gridRow.Cells)
                {
                    // 内容出力

                    csvOutData(cell.FormattedValue.ToString(),false);

                    ++outCol;
                }

                // Ends the data line after the last cell.
                csvOutData(string.Empty);
            }
        }

        /// <summary>
        /// 項目タイトル出力
        /// </summary>
        /// <param name="gridRow">DataGridViewのRow</param>
        /// <returns>false:通常データ　true:Formメニュー</returns>
        private bool csvOutTreeFormPageTitleOut(DataGridViewRow gridRow)
        {
            // Title rows are recognised only by the back colour of their first cell.
            DataGridViewCell cell = gridRow.Cells[0];                                

            // FORMメニュー表示の場合は色が異なるので、チェックをする
            if (cell.Style.BackColor != DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR)
            {
                // 通常データ
                return false; 
            }

            // FORMメニュー
            string titleDisp;

            // Row 0 carries the form's top title, written as **** name **** and skipped when it
            // equals the previous one. Title rows further down are written as --- name --- every
            // time.
            if (gridRow.Index == 0)
            {
                // CSV用頭行
                titleDisp = string.Format("**** {0} ****", cell.FormattedValue.ToString());

                if (titleDisp.Equals(_outTitle))
                {
                    // 前と同じタイトル
                    return true;
                }

                csvOutTitleData(titleDisp);
                _outTitle = titleDisp;
                return true;
            }

 
            // CSV用タイトル
            titleDisp = string.Format("--- {0} ---", cell.FormattedValue.ToString());
            csvOutTitleData(titleDisp);
            return true;

        }

        /// <summary>
        /// リスト形式の全項目の出力
        /// </summary>
        private void csvOutListFormItem()
        {
            // List tabs are numbered from 0 to GetListFormTabIndexMax() - 1. A tab that
            // GetListForm can't supply is skipped.
            int tabMax = _mainForm.GetListFormTabIndexMax();

            //------------------------
            // 分岐は出力時に関数分割
            //------------------------
            for (int i = 0; i < tabMax; i++)
            {
                csvOutListFormItemOut(i);
            }
        }

        /// <summary>
        /// リスト形式のアイテムの出力
        /// </summary>
        /// <param name="itemNO"></param>
        private void csvOutListFormItemOut(int itemNO)
        {
            string tabName;
            ListFormBase formData;

            if (!_mainForm.GetListForm(itemNO, out tabName, out formData))
            {
                return;
            }

            //------------------------
            // 頭行
            // --- ch メモリ1 ----
            // CSVデータへ出力
            //------------------------
            csvOutListFormTitleOut(tabName);          

            //------------------------
            // FormSimplicityMenu 
            // FormExpansionMenu
            //------------------------

            if (formData.Name.Equals("FormSimplicityMenu") ||
                formData.Name.Equals("FormExpansionMenu"))
            {
                // The two menu forms use DgvMenuSet with their own header writer and return here
                // without the shared grid output.
                DataGridView dgvMenu = formData.DgvMenuSet;
                if (dgvMenu == null)
                {
                    return;
                }

                //------------------------
                // ヘッダ・DataGridViewの出力
                //------------------------
                csvOutListFormMenuPageHeaderOut(dgvMenu);
                csvOutListFormDgvDataOut(dgvMenu);
                return;
            }

            //------------------------
            // FormRadioInfomation
            //------------------------
            if (formData.Name.Equals("FormRadioInfomation"))
            {
                // The radio information form writes its label panels first and then, with no
                // return, continues to the shared grid output below.
                csvOutListFormCtrlOut(formData);
            }
            //------------------------
            // 以下共通のフォーム処理
            //------------------------
            if(formData.DgvDataSet == null)
            {
                return;
            }

            //------------------------
            // ヘッダ・DataGridViewの出力
            //------------------------
            csvOutListFormDgvExHeaderOut(formData.DgvDataSet);
            csvOutListFormDgvDataOut(formData.DgvDataSet);
        }

        /// <summary>
        /// リスト形式のタイトル出力
        /// </summary>
        /// <param name="tabName"></param>
        private void csvOutListFormTitleOut(string tabName)
        {
            // Each list tab starts with a **** name **** title line, preceded by a blank line once
            // data has been written.
            string titleDisp = string.Format("**** {0} ****", tabName);
            csvOutTitleData(titleDisp);
        }

        /// <summary>
        /// リスト形式のDataGridView出力
        /// </summary>
        /// <param name="dgvList"></param>
        private void csvOutListFormDgvDataOut(DataGridView dgvList)
        {
            // 行の分類作る

            for (int iRow = 0; iRow < dgvList.Rows.Count; iRow++)
            {
                DataGridViewRow gridRow = dgvList.Rows[iRow];

                if (!gridRow.Visible)
                {
                    // 表示されていないデータか
                    continue;
                }

                // 未使用データは出力しないように修正 2012.07.02
                bool dataUse = true;
                // A row whose ColumnUsedFlag cell converts to true isn't exported at all. An empty
                // cell converts to false and keeps the row.
                foreach (DataGridViewCell cell in gridRow.Cells)
                {
                    if (cell.OwningColumn.Name.Equals("ColumnUsedFlag") && Convert.ToBoolean(cell.Value))
                    {
                        dataUse = false;
                        break;
                    }
                }

                if (!dataUse)
                {
                    continue;
                }

                //------------------------
                // CSVデータへ出力
                //------------------------
                int outCol = 0;
                // The same columns are skipped here as in csvOutListFormDgvExHeaderOut, by name
                // and by disabled header colour, so data fields line up under the headers.
                // Example: with _newLine true, cells "1" and "A" are written as ="1",="A" and then
                // the line end.
                foreach (DataGridViewCell cell in gridRow.Cells)
                {                     

                    // 使用フラグは飛ばす
                    if (cell.OwningColumn.Name.Equals("ColumnUsedFlag"))
                    {
                        ++outCol;
                        continue;
                    }

                    // 優先チャネルは飛ばす
                    if (cell.OwningColumn.Name.Equals("columnPriCH"))
                    {
                        ++outCol;
                        continue;

                    }

                    // 右側の空白項目等は色で飛ばす


                    var head = cell.OwningColumn.HeaderCell;
                    // Columns whose header has the disabled back colour, such as blank columns on
                    // the right, are left out.
                    if (head.Style.BackColor == DataGridViewExList.HEADER_DISABLE_BAKCOLOR)
                    {
                        continue;
                    }

                    // 内容出力

                    csvOutData(cell.FormattedValue.ToString(),false);

                    ++outCol;
                }
               
                csvOutData(string.Empty);
            }

            
        }

        /// <summary>
        /// リスト形式Menuタブのヘッダ出力
        /// </summary>
        /// <param name="dgvList">DataGridViewList</param>
        private void csvOutListFormMenuPageHeaderOut(DataGridView dgvList)
        {
            //------------------------
            // ヘッダ部の名称
            // CSVデータへ出力
            //------------------------
            for (int iCol = 0; iCol < dgvList.ColumnCount; iCol++)
            {
                // Menu headers drop only the ColumnUsedFlag and columnPriCH columns. The header
                // text is written unquoted.
                var head = dgvList.Columns[iCol].HeaderCell;

                // 一部消しに追加
                if (dgvList.Columns[iCol].Name.Equals("ColumnUsedFlag"))
                {
                    continue;
                }

                // 優先チャネルは飛ばす
                if (dgvList.Columns[iCol].Name.Equals("columnPriCH"))
                {
                    continue;

                }

                // 一部消しに追加 end
                

                csvOutHeder(head.Value.ToString(),false);
            }

            // Ends the header line.
            csvOutHeder(string.Empty);
           
        }

        /// <summary>
        /// リスト形式のヘッダ出力(ExDataGridView)
        /// </summary>
        /// <param name="dgvList">DataGridView</param>
        private void csvOutListFormDgvExHeaderOut(DataGridViewExList dgvList)
        {
            DataGridViewColumnHeaderCell head;
            string dispData = string.Empty;

            // dockEditItemNO indexes the DockingCellInfo group being applied, and dockItemCount
            // counts how many output columns have received its text so far.
            int dockEditItemNO = 0;
            int dockItemCount = 0;
            int DockingLen = 0;

            // Reset so the first header field has no leading comma.
            _newLine = true;

            if (dgvList.DockingCellInfo != null)
            {
                DockingLen = dgvList.DockingCellInfo.Length;
            }

            for (int iCol = 0; iCol < dgvList.ColumnCount; iCol++)
            {
                // 一部消しに追加
                if (dgvList.Columns[iCol].Name.Equals("ColumnUsedFlag"))
                {
                    continue;
                }

                // 優先チャネルは飛ばす
                if (dgvList.Columns[iCol].Name.Equals("columnPriCH"))
                {
                    continue;

                }

                // 右側の空白項目等は色で飛ばす
                if (dgvList.Columns[iCol].HeaderCell.Style.BackColor == DataGridViewExList.HEADER_DISABLE_BAKCOLOR)
                {
                    continue;
                }

                // 一部消しに追加 end

                head = dgvList.Columns[iCol].HeaderCell;

                dispData = string.Empty;
                // 結合方法チェック

                if (dockEditItemNO < DockingLen)
                {
                    if (iCol >= dgvList.DockingCellInfo[dockEditItemNO].StartColumn)
                    {
                        ++dockItemCount;
                        dispData = dgvList.DockingCellInfo[dockEditItemNO].Text + " ";  // デバック用スペース
                        if (dockItemCount >= dgvList.DockingCellInfo[dockEditItemNO].CountColumn)
                        {
                            ++dockEditItemNO;
                            dockItemCount = 0;
                        }
                    }
                }

                // The combined text is written unquoted, with any newline turned into a space by
                // csvOutHeder.
                csvOutHeder(dispData + head.Value.ToString(),false);
            }

            csvOutHeder(string.Empty);
           
        }

        /// <summary>
        /// リスト形式コントロール有りの出力
        /// </summary>
        /// <param name="formData">出力したいForm</param>
        private void csvOutListFormCtrlOut(ListFormBase formData)
        {
            // Exports label-based layouts. For each Panel placed directly on the form, its Label
            // children are sorted by position and written row by row. Only controls whose type is
            // exactly Panel or Label match, not subclasses.
            var listData = new List<CsvOutCtlrItem>();
            var indItem = new CsvOutCtlrItem();

            // 固定扱いで処理
            Label itemLabel = null;

            foreach (Control groupCtrl in formData.Controls)
            {
                if (!groupCtrl.GetType().Equals(typeof(Panel)))
                {
                    continue;
                }

                Panel ctlrPanel = groupCtrl as Panel;
                listData.Clear();

                for (int ctlrNO = 0; ctlrNO < ctlrPanel.Controls.Count; ctlrNO++)
                {
                    Control itemCtrl = ctlrPanel.Controls[ctlrNO];

                    if (!itemCtrl.GetType().Equals(typeof(Label)))
                    {
                        continue;
                    }

                    itemLabel = itemCtrl as Label;

                    indItem = new CsvOutCtlrItem();

                    indItem.index = ctlrNO;
                    indItem.locationX = itemLabel.Location.X;
                    indItem.locationY = itemLabel.Location.Y;
                    listData.Add(indItem);
                }

                // Panels with fewer than two labels are left out.
                if (listData.Count < 2)
                {
                    continue;
                }

                // Sorting uses CsvOutCtlrItem.CompareTo: top to bottom, then left to right.
                listData.Sort();

                //------------------------
                // CSVデータへ出力
                //------------------------

                int nextY = 0;

                for (int sortNO = 0; sortNO < listData.Count; sortNO++)
                {
                    // The stored index leads back from the sorted item to its Label.
                    itemLabel = ctlrPanel.Controls[listData[sortNO].index] as Label;

                    // Labels with the disabled back colour aren't exported.
                    if (itemLabel.BackColor == ListFormBase.DISABLE_BAKCOLOR)
                    {
                        continue;
                    }

                    // A new CSV line starts whenever the Y coordinate changes from the last
                    // written label; nextY is 0 until one has been written. Example: labels A at
                    // (10,5), B at (80,5) and C at (10,30) give ="A",="B" on one line and ="C" on
                    // the next.
                    if (nextY != 0)
                    {
                        if (nextY != itemLabel.Location.Y)
                        {
                            // Y座標が違う場合は改行する
                            csvOutData(string.Empty);
                        }
                    }

                    csvOutData(itemLabel.Text, false);
                    nextY = itemLabel.Location.Y;
                }

                // Ends the panel's last line.
                csvOutData(string.Empty);                
            }
        }

        /// <summary>
        /// 頭データ取得と出力
        /// </summary>
        private void pageTitleCsvOut()
        {
            // Writes the print title filled in with the model name.
            ModelInfoDao modelInfoDao = new ModelInfoDao();
            ModelInfo titleData = modelInfoDao.GetTitleDispData();

            string outTitle = string.Format(GALVORIOResources.PrintTitle, titleData.ModelName);

            csvOutTitleData(outTitle);

            // Forces a blank line before the first section title.
            _csvOutData = true;
        }

        /// <summary>
        /// 頭データの出力
        /// </summary>
        /// <param name="csvText"></param>
        private void csvOutTitleData(string csvText, bool mode = true)
        {
            // Example: after data has been written, title T comes out as an empty line followed by
            // T.
            if (_csvOutData)
            {
                csvText = "\r\n" + csvText;
                _csvOutData = false;
            }

            _csvStreamWriter.Write(csvText + "\r\n");

            // Titles always end their line, so the next field starts without a comma.
            _newLine = true;
        }

        /// <summary>
        /// ヘッダデータの出力
        /// </summary>
        /// <param name="csvText"></param>
        private void csvOutHeder(string csvText,  bool mode = true)
        {
            // 改行などの処理
            csvText = csvText.Replace("\n", " ");

            // Header text is written raw, not quoted. An empty text writes no field, but mode
            // still decides whether the line ends.
            if (!string.IsNullOrEmpty(csvText))
            {
                string head = string.Empty;
                if (!_newLine)
                {
                    // 改行はしない
                    head = ",";
                }

                head += csvText;
                _csvStreamWriter.Write(head);
                _csvOutData = true;
            }

            if (mode)
            {
                // 改行あり
                _csvStreamWriter.Write("\r\n");
                _newLine = true;
            }
            else
            {
                // 改行無し
                _newLine = false;
            }
        }

        /// <summary>
        /// データの出力
        /// </summary>
        /// <param name="csvText"></param>
        /// <param name="mode"></param>
        private void csvOutData(string csvText, bool mode = true)
        {
            if (!string.IsNullOrEmpty(csvText))
            {
                string dispData = string.Empty;

                if (!_newLine)
                {
                    // 改行はしない
                    dispData = ",";
                }

                // The ="text" form makes a spreadsheet keep the value as text. Example: "007" with
                // _newLine false is written as ,="007".
                dispData += "=\"" + csvText + "\"";

                _csvStreamWriter.Write(dispData);
                _csvOutData = true;
            }

            // Calling with an empty string and the default mode just ends the current line.
            if (mode)
            {
                // 改行あり
                _csvStreamWriter.Write("\r\n");
                _newLine = true;
            }
            else
            {
                // 改行無し
                _newLine = false;
            }
        }
    }

    /// <summary>
    /// CSV出力コントロール内のアイテム値
    /// </summary>
    public class CsvOutCtlrItem : System.IComparable<CsvOutCtlrItem>
    {
        /// <summary>
        /// Position of the label in its panel's Controls, used to find it again after sorting.
        /// </summary>
        public int index;
        public int locationX;
        public int locationY;

        /// <summary>
        /// リスト並び替え
        /// </summary>
        /// <param name="o"></param>
        /// <returns>-１：処理上上位　0:位置が同じ　1:処理上下位</returns>
        public int CompareTo(CsvOutCtlrItem o)
        {
            //CompareTo : 指定した要素と同じなら0。指定した要素よりも小さければマイナス値、大きければプラス値を返す。
            //Compare : 常に、obj1がobj2よりも小さければ-1、obj1とobj2が等しければ0、obj1がobj2よりも大きければ1を返す。

            if (o == null)
            {
                // Orders by Y, then X, so a sorted list reads top to bottom and left to right. Any
                // item sorts after null.
                return (1);
            }

            if (this.locationY < o.locationY)
            {
                return (-1);
            }

            if (this.locationY > o.locationY)
            {
                return (1);
            }

            if (this.locationX < o.locationX)
            {
                return (-1);
            }

            if (this.locationX > o.locationX)
            {
                return (1);
            }

            return (0);
        }
    }
}
