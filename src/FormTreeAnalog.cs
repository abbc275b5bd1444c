/*
 * Shows the analog settings as a two-column grid of labelled rows and keeps each row in step with
 * the stored analog set data. On load, FormTreeAnalog_Load adds the heading and label rows and
 * puts a combo box or masked text cell into the value column of each setting row. updateDisplay
 * then fills the values from AnalogSetDataDao through DataIdToDao and sets row visibility and
 * locking. Edits first pass through dataGridViewDataSetDataChk, registered as the grid's check
 * method, which range-checks numbers and rejects ID clashes; accepted values reach
 * dataGridViewDataSet_CellValueChanged, which writes them back and asks the parent MainFrame to
 * redisplay other screens. The Initializing and _DispInit flags, together with the grid's
 * DataChkDisable, keep these handlers quiet while cells are built or rebuilt, and rows are
 * addressed by TreeDataItem values that must match the order in which rows are added on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public class FormTreeAnalog : TreeFormBase
    {
        /// <summary>
        /// Set only while indCodeChgSet swaps the ID cells; the change handler returns early while
        /// it is true, so putting the old values into the new cells is not written back to the data
        /// store.
        /// </summary>
        private bool _DispInit = false;
        /// <summary>
        /// Hooks the validation delegate into the grid and raises Initializing, which stays true
        /// until the end of FormTreeAnalog_Load so that value changes made while building and
        /// filling the grid are ignored by dataGridViewDataSet_CellValueChanged.
        /// </summary>
        public FormTreeAnalog()
        {
            InitializeComponent();
            this.dataGridViewDataSet.CheckMethod = new DataGridViewEx.CheckDelegate(dataGridViewDataSetDataChk);
            Initializing = true;
        }
        private void FormTreeAnalog_Load(object sender, EventArgs e)
        {
            //テーブル定数
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
            {
                // Sorting is switched off because rows are addressed by fixed index through
                // TreeDataItem; a sort would move settings onto other rows.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            this.DgvDataSet = dataGridViewDataSet;

            DataGridViewComboBoxCell combCell;

            // 見出し文字列は[アナログ]
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuAnalog);

            //[アナログ];基本;
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleBasic));

            // Label rows are appended in TreeDataItem order, so each label list must add exactly
            // as many rows as its block of enum members; the basic list must fill rows 2 to 6 so
            // that the next title lands on TitleIndividual at row 7.
            for (int i = 0; i < GALVORIOAnalogSet._LabelDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIOAnalogSet._LabelDispData[i]);
            }

            //[アナログ];個別選択呼出;
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleIndividual));

            for (int i = 0; i < GALVORIOAnalogSet._LabelIndividualDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIOAnalogSet._LabelIndividualDispData[i]);
            }
            //[アナログ];ARTS通報;
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleArts));

            for (int i = 0; i < GALVORIOAnalogSet._LabelARTSDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIOAnalogSet._LabelARTSDispData[i]);
            }

            // Rows 0 and 1 are the main heading and the basic title; these and the two section
            // titles carry no setting and are made read-only.
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            dataGridViewDataSet.Rows[(int)TreeDataItem.TitleIndividual].ReadOnly = true;
            dataGridViewDataSet.Rows[(int)TreeDataItem.TitleARTS].ReadOnly = true;
            //項目欄グレーアウト
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            // Only the four title rows get the disabled title colour; setting rows keep the item
            // column's default style.
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, (int)TreeDataItem.TitleIndividual].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, (int)TreeDataItem.TitleARTS].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // Puts the current cell on the first setting's value cell rather than on a title row.
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, (int)TreeDataItem.AnalogType];

            ///アナログ単独
            //アナログ種別
            combCell = UICommon.DgvCmbCellGet(GALVORIOAnalogSet.CD201);
            // The designer column is a combo column, but each setting row gets its own cell here:
            // a combo built from a choice list, or a masked text box for numbers.
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogType] = combCell;

            //UC
            DataGridViewMaskedTextBoxCell numericCell = new DataGridViewMaskedTextBoxCell();
            // Mask 00 takes two digits and format D2 pads the stored number, so a UC of 5 is shown
            // as 05.
            numericCell.Mask = "00";
            numericCell.ResetOnSpace = false;
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogUC] = numericCell;
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogUC].Style.Format = "D2";

            //SQL
            combCell = UICommon.DgvCmbCellGet(GALVORIOChannel.CD205);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogSql] = combCell;

            //SQLBK
            combCell = UICommon.DgvCmbCellGet(GALVORIOChannel.CD207);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogSqlBk] = combCell;

            //SQL外部切替
            combCell = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD017);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogSqlSet] = combCell;

            //ARTSログイン・ログアウト用
            DataGridViewComboBoxCell artsCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);

            //変調時間
            numericCell = new DataGridViewMaskedTextBoxCell();
            // Three-digit entry with no display format, so a stored 5 is shown as 5, not 005.
            numericCell.Mask = "000";
            numericCell.ResetOnSpace = false;
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogModulationTime] = numericCell;

            //個別選択呼出の個別ID使用桁数
            combCell = UICommon.DgvCmbCellGet(GALVORIOAnalogSet.CD202);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogIndividualDigit] = combCell;

            //自局ID
            numericCell = new DataGridViewMaskedTextBoxCell();
            // Starts as two digits; once values are loaded, indCodeChgSet replaces this cell with
            // a two- or three-digit one according to the digit-count setting.
            numericCell.Mask = "00";
            numericCell.ResetOnSpace = false;

            dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId] = numericCell;
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId].Style.Format = "D2";

            //ｸﾞﾙｰﾌﾟ呼出使用
            combCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD101);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpCallUsed] = combCell;

            //ｸﾞﾙｰﾌﾟ呼出ID
            numericCell = new DataGridViewMaskedTextBoxCell();
            numericCell.Mask = "00";
            numericCell.ResetOnSpace = false;
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID] = numericCell;
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Style.Format = "D2";

            //一斉呼出使用
            combCell = UICommon.DgvCmbCloneCellGet(combCell);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogAllCallUsed] = combCell;

            //送信先設定
            combCell = UICommon.DgvCmbCellGet(GALVORIOAnalogSet.CD203);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogDestination] = combCell;

            //ﾏｽﾀｰ
            combCell = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD115);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogMaster] = combCell;


            //報知設定
            //固定宛先ID
            numericCell = new DataGridViewMaskedTextBoxCell();
            numericCell.Mask = "00";
            numericCell.ResetOnSpace = false;
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID] = numericCell;
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID].Style.Format = "D2";

            //不在着信応答
            combCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD104);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogMissedCallType] = combCell;


            //不在着信回数
            combCell = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD116);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogMissedCallCount] = combCell;

            //着信報知
            combCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.DgvCmbCD914Get());
            DataGridViewComboBoxCell combCellClone = UICommon.DgvCmbCloneCellGet(combCell);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogMissedCallAlarm] = combCellClone;


            ///ARTS
            //ARTS使用
            combCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD108);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogARTSType] = combCell;

            //ARTSログイン状態
            combCellClone = UICommon.DgvCmbCloneCellGet(artsCell);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogARTSLogin] = combCellClone;

            //ログアウトﾒｯｾｰｼﾞﾁｪｯｸ
            combCellClone = UICommon.DgvCmbCloneCellGet(artsCell);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogARTSLogOut] = combCellClone;

            //ログインID送信間隔
            combCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD109);
            dataGridViewDataSet[1, (int)TreeDataItem.AnalogARTSInterval] = combCell;

            // Called after every value cell is in place and before any stored value is loaded.
            this.dataGridViewDataSet.InitSet();

            // Loads stored values while Initializing is still true, so the change handler writes
            // nothing back.
            updateDisplay();

            base.Initializing = false;
            // Validation is enabled last: the designer starts the grid with DataChkDisable true,
            // and indCodeChgSet leaves it disabled while Initializing is set.
            dataGridViewDataSet.DataChkDisable = false;
        }


        //表示データの再読み込み　他画面からの更新通知時に適宜使用
        private void updateDisplay()
        {
            // Reloads every mapped setting from the data store into the value column, converting
            // each to a byte; title rows have no map entry and get no value. The digit-count
            // rebuild has to come after this loop, because indCodeChgSet reads the digit setting
            // and carries the current IDs into the new cells.
            AnalogSetDataDao adDao = new AnalogSetDataDao();

            foreach (KeyValuePair<TreeDataItem, AnalogSetDataDao.DaoItemId> kvp in DataIdToDao)
            {
                dataGridViewDataSet[1, (int)kvp.Key].Value = Convert.ToByte(adDao.GetItemData(kvp.Value));
            }

            //コード切替設定
            indCodeChgSet();

            //DGV行ロック設定
            ModelInfoDao modDao = new ModelInfoDao();
            // Only one of the SQL and SQL-switch rows is shown, chosen by model type: an AK model
            // shows AnalogSql and hides AnalogSqlBk, any other model shows the reverse, and the
            // hidden row's item cell gets the lock colour.
            if (modDao.CheckAKBKType() == GALVORIOUtility.AKBKType.AK)
            {
                dataGridViewDataSet.Rows[(int)TreeDataItem.AnalogSql].Visible = true;
                dataGridViewDataSet[0, (int)TreeDataItem.AnalogSql].Style.BackColor = Color.Empty;
                dataGridViewDataSet.Rows[(int)TreeDataItem.AnalogSqlBk].Visible = false;
                dataGridViewDataSet[0, (int)TreeDataItem.AnalogSqlBk].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            }
            else
            {
                dataGridViewDataSet.Rows[(int)TreeDataItem.AnalogSql].Visible = false;
                dataGridViewDataSet[0, (int)TreeDataItem.AnalogSql].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                dataGridViewDataSet.Rows[(int)TreeDataItem.AnalogSqlBk].Visible = true;
                dataGridViewDataSet[0, (int)TreeDataItem.AnalogSqlBk].Style.BackColor = Color.Empty;
            }

            //グループ呼出チェック
            useChkGrpCall();

        }
        //グループ呼出のID行を条件に従ってグレーアウト
        private void useChkGrpCall()
        {
            // When group call is unused (stored value 0), the group ID row is locked and its value
            // cell greyed; any other value unlocks the row and returns the colour to the default.
            // Runs after loading and whenever the group-call-used row changes.
            if (Convert.ToByte(dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpCallUsed].Value) == 0)
            {
                dataGridViewDataSet.Rows[(int)TreeDataItem.AnalogGrpID].ReadOnly = true;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            }
            else
            {
                dataGridViewDataSet.Rows[(int)TreeDataItem.AnalogGrpID].ReadOnly = false;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Style.BackColor = Color.Empty;
            }
        }


        //表示データ 識別コードテーブル反映
        //表示データをコード長・コード桁設定により該当するテーブルに連動させる
        private YCETBData.TBdataID _IDCheckTbl = YCETBData.TBdataID.TB202;
        
        /// <summary>
        /// 識別コードテーブル反映
        /// </summary>
        private void indCodeChgSet()
        {
            // Rebuilds the own, group and fixed ID cells to fit the digit-count setting and picks
            // the table used to range-check them. Both flags are raised first, so that assigning
            // the new cells and restoring their values neither writes to the store through the
            // change handler nor runs validation.
            _DispInit = true;
            dataGridViewDataSet.DataChkDisable = true;
            if (Convert.ToByte(dataGridViewDataSet[1, (int)TreeDataItem.AnalogIndividualDigit].Value) == 0)
            {
                // Setting 0 selects two-digit IDs: range checks use TB202, the default of
                // _IDCheckTbl, and the cells use mask 00 and format D2.
                _IDCheckTbl = YCETBData.TBdataID.TB202;

                // Each ID value is read before its cell is disposed and replaced, then written
                // into the new cell, so switching width keeps the number: 7 shows as 07 here and
                // as 007 after a switch to three digits.
                byte igd = Convert.ToByte(dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId].Value);

                dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId].Dispose(); //コードの更新により範囲チェック用に一旦必要のクローズ用
                DataGridViewMaskedTextBoxCell myIdCell = new DataGridViewMaskedTextBoxCell();
                myIdCell.Mask = "00";
                myIdCell.ResetOnSpace = false;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId] = myIdCell;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId].Style.Format = "D2";
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId].Value = igd;


                igd = Convert.ToByte(dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Value);

                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Dispose();//コードの更新により範囲チェック用に一旦必要のクローズ用
                DataGridViewMaskedTextBoxCell grpIDCell = new DataGridViewMaskedTextBoxCell();
                grpIDCell.Mask = "00";
                grpIDCell.ResetOnSpace = false;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID] = grpIDCell;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Style.Format = "D2";
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Value = igd;


                igd = Convert.ToByte(dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID].Value);

                dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID].Dispose();//コードの更新により範囲チェック用に一旦必要のクローズ用
                DataGridViewMaskedTextBoxCell fixCell = new DataGridViewMaskedTextBoxCell();
                fixCell.Mask = "00";
                fixCell.ResetOnSpace = false;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID] = fixCell;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID].Style.Format = "D2";
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID].Value = igd;
            }
            else
            {
                // Any other setting selects three-digit IDs checked against TB203, with mask 000
                // and format D3.
                _IDCheckTbl = YCETBData.TBdataID.TB203;
                
                int igdi = Convert.ToInt16(dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId].Value);

                dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId].Dispose(); //コードの更新により範囲チェック用に一旦必要のクローズ用
                DataGridViewMaskedTextBoxCell myIdCell = new DataGridViewMaskedTextBoxCell();
                myIdCell.Mask = "000";
                myIdCell.ResetOnSpace = false;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId] = myIdCell;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId].Style.Format = "D3";
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogMyselfId].Value = igdi;


                igdi = Convert.ToByte(dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Value);

                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Dispose();//コードの更新により範囲チェック用に一旦必要のクローズ用
                DataGridViewMaskedTextBoxCell grpIDCell = new DataGridViewMaskedTextBoxCell();
                grpIDCell.Mask = "000";
                grpIDCell.ResetOnSpace = false;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID] = grpIDCell;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Style.Format = "D3";
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogGrpID].Value = igdi;


                igdi = Convert.ToByte(dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID].Value);

                dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID].Dispose();//コードの更新により範囲チェック用に一旦必要のクローズ用
                DataGridViewMaskedTextBoxCell fixCell = new DataGridViewMaskedTextBoxCell();
                fixCell.Mask = "000";
                fixCell.ResetOnSpace = false;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID] = fixCell;
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID].Style.Format = "D3";
                dataGridViewDataSet[1, (int)TreeDataItem.AnalogFixedID].Value = igdi;

            }
            _DispInit = false;
            // While the form is loading, checks stay disabled here; FormTreeAnalog_Load enables
            // them itself at its end.
            if (!Initializing)
            {
                dataGridViewDataSet.DataChkDisable = false;
            }
        }

        /// <summary>
        /// セットデータチェック用補助事項を処理してからデータセットのWriteを呼ばなければならないもの
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool dataGridViewDataComboBoxSetDataChk(DataGridViewComboBoxEditingControl combo, DataGridViewCellEventArgs e)
        {
             // When the digit-count combo is set to its first entry, index 0, asks for
             // confirmation with message EI003; on No it puts the combo back on index 1 and
             // returns false. Any other row or choice returns true.
             string val=dataGridViewDataSet[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();
             int col = e.ColumnIndex;
             TreeDataItem row = (TreeDataItem)e.RowIndex;

            //アナログ単独
             if (row == TreeDataItem.AnalogIndividualDigit && combo.SelectedIndex == 0)
             {
                 DialogResult result = MessageBox.Show(GALVORIOResources.EI003, GALVORIOUtility.CaptionStart, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                 if (result == DialogResult.No)
                 {
                     combo.SelectedIndex = 1;
                     return false;
                 }
             }
             return true;
        }


        /// <summary>
        /// セットデータチェック
        /// </summary>
        /// <param name="e">セル行</param>
        /// <returns>戻り値</returns>
        /// コードの切替設定に影響するデータかつ各IDの使用各負荷内容を確認する
        private bool dataGridViewDataSetDataChk(DataGridViewCellEventArgs e)
        {
            // Called by the grid through CheckMethod, and its result tells the grid whether the
            // edited value passed. Only UC, modulation time and the three ID rows are checked, and
            // every other row passes with true. val is the cell's formatted text, so a padded ID
            // such as 07 reaches the ID checks as a string.
            string val = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();
            bool ans = true;
            int col = e.ColumnIndex;
            TreeDataItem row = (TreeDataItem)e.RowIndex;

            //アナログ単独
            switch (row)
            {

                case TreeDataItem.AnalogUC:
                    // UC and modulation time are range-checked against fixed tables, TB201 and
                    // TB004, and show message EI001 on failure.
                    ans = dataGridViewDataSet.DgvTBLDataNumChkUndo(val, YCETBData.TBdataID.TB201, GALVORIOResources.EI001, e);
                    break;
                case TreeDataItem.AnalogModulationTime:
                    ans = dataGridViewDataSet.DgvTBLDataNumChkUndo(val, YCETBData.TBdataID.TB004, GALVORIOResources.EI001, e);
                    break;
                ///個別選択呼出
                //  自局ID
                case TreeDataItem.AnalogMyselfId:
                    // The ID rows use _IDCheckTbl, so the allowed range follows the current digit
                    // count.
                    ans = dataGridViewDataSet.DgvTBLDataNumChkUndo(val, _IDCheckTbl, GALVORIOResources.EI001, e);

                    if (ans)
                    {
                        // After the range check passes, the edit is ended and the ID is tested for
                        // clashes. On a clash, the cell gets back the grid's UpdateData value with
                        // checks turned off so that this write is not checked again, and false is
                        // returned.
                        dataGridViewDataSet.ExEditCellEnd();
                        if (chkIndividualIDType(val))
                        {
                            break;
                        }
                        dataGridViewDataSet.DataChkDisable = true;
                        dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value = dataGridViewDataSet.UpdateData;
                        dataGridViewDataSet.DataChkDisable = false;
                        return false;
                    }
                    break;
                
                //  ｸﾞﾙｰﾌﾟ呼出ID
                case TreeDataItem.AnalogGrpID:
                    // Same sequence as the own ID, but with the group-call rules of chkGrpIDType.
                    ans = dataGridViewDataSet.DgvTBLDataNumChkUndo(val, _IDCheckTbl, GALVORIOResources.EI001, e);
                    
                    if (ans)
                    {
                        dataGridViewDataSet.ExEditCellEnd();
                        if (chkGrpIDType(val))
                        {
                            break;
                        }

                        dataGridViewDataSet.DataChkDisable = true;
                        dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value = dataGridViewDataSet.UpdateData;
                        dataGridViewDataSet.DataChkDisable = false;
                        return false;
                    }

                    break;

                ///報知設定
                // 固定宛先ID
                case TreeDataItem.AnalogFixedID:
                    // Same sequence again, with the fixed-ID rules of chkFixedIDType.
                    ans = dataGridViewDataSet.DgvTBLDataNumChkUndo(val, _IDCheckTbl, GALVORIOResources.EI001, e);
                    if (ans)
                    {
                        dataGridViewDataSet.ExEditCellEnd();
                        if (chkFixedIDType(val))
                        {
                            break;
                        }
                        dataGridViewDataSet.DataChkDisable = true;
                        dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value = dataGridViewDataSet.UpdateData;
                        dataGridViewDataSet.DataChkDisable = false;
                        return false;
                    }

                    break;


                default:
                    break;
            }
            return ans;
        }

        /// <summary>
        /// 個別選択の入力判定
        /// </summary>
        /// <param name="setData"></param>
        /// <returns></returns>
        bool chkIndividualIDType(string setData)
        {
            // Rejects an own ID equal to the stored fixed destination ID, naming that setting in
            // message EI002, and rejects one whose ID table entry is in use or has CallMode set;
            // otherwise returns true. The table lookup runs only after the fixed-ID comparison, so
            // with the fixed ID stored as 12, entering 12 fails at the first test without a
            // lookup.
            AnalogIDDao analogIDDao = new AnalogIDDao();
            AnalogSetDataDao analogDao = new AnalogSetDataDao();
            int id = Convert.ToInt16(setData);
            //固定宛先ID
            if (id == Convert.ToInt16(analogDao.GetItemData(AnalogSetDataDao.DaoItemId.AnalogFixedID)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "固定宛先ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false;
            }

            AnalogID anD = analogIDDao.GetAnalogIDData(id);
            //使用フラグ
            if (anD.UsedFlg || anD.CallMode)
            {
                MessageBox.Show(GALVORIOResources.Dialog00_23, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// グループ呼出の入力判定
        /// </summary>
        /// <param name="setData"></param>
        /// <returns></returns>
        bool chkGrpIDType(string setData)
        {
            // A group ID is accepted only if its ID table entry is not in use and has CallMode
            // set, the opposite of the own-ID rule for CallMode; it is not compared with the other
            // ID settings.
            AnalogIDDao analogIDDao = new AnalogIDDao();
            int id = Convert.ToInt16(setData);
            AnalogID anD = analogIDDao.GetAnalogIDData(id);
            //使用フラグ
            if (anD.UsedFlg || !anD.CallMode)
            {
                MessageBox.Show(GALVORIOResources.Dialog00_23, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects a fixed destination ID equal to the stored OwnIndividualID item, or one whose ID
        /// table entry is in use; CallMode is not looked at. The table entry is fetched before the
        /// comparison, so the lookup runs even when the first test fails.
        /// </summary>
        bool chkFixedIDType(string setData)
        {
            AnalogIDDao analogIDDao = new AnalogIDDao();
            AnalogSetDataDao analogDao = new AnalogSetDataDao();
            int id = Convert.ToInt16(setData);
            AnalogID anD = analogIDDao.GetAnalogIDData(id);
            //自局ID
            if (id == Convert.ToInt16(analogDao.GetItemData(AnalogSetDataDao.DaoItemId.OwnIndividualID)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "自局ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return false;
            }
            //使用フラグ
            if (anD.UsedFlg)
            {
                MessageBox.Show(GALVORIOResources.Dialog00_23, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 変更データ登録
        /// セルの更新作業により値が変更した時の反映（入力文字の保存ではなく、編集カーソルの移動も含めたDataGridViewの値変更作業について）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //初期化中かDGV未初期化ならば中断
            if (Initializing || (e.RowIndex < 0 || e.ColumnIndex != 1)) return;

            //行データによらないもの
            //タブ内すべてに影響するもの
            if (_DispInit)
            {
                // Skips changes made by indCodeChgSet's cell rebuild; the test above already skips
                // changes during load, on negative row indexes and outside the value column.
                return;
            }

            //行データによるもの
            //自タブ内の画面内に影響あるもの
            //テーブルデータ書き込み：テーブルデータ書き込みメソッドを使い、文字列格納可能なテーブルデータフィールド、コントロールテーブルフィールドを選択して書き込み
            AnalogSetDataDao adDao= new AnalogSetDataDao();
            // Each accepted change to a value is stored first, through the DataIdToDao entry for
            // its row, so that the redisplays below read the new value.
            adDao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);

            //テーブルデータによる他画面への影響あるものを表示更新
            MainFrame topform = this.ParentForm as MainFrame;
            switch ((TreeDataItem)e.RowIndex)
            {
                //アナログ単独
                //  個別コード使用
                case TreeDataItem.AnalogIndividualDigit:

                    // A new digit count rebuilds the ID cells with new masks and a new check
                    // table, then asks MainFrame to redisplay the analog ID screen with argument
                    // 0. Every redisplay in this switch is skipped when the form is not hosted in
                    // a MainFrame.
                    indCodeChgSet();
                    if (topform != null)
                    {//ID設定アナログ画面再表示
                        topform.UpdateListReDisplay(typeof(FormIDSetAnalog).Name,0);
                    }
                    break;
                //  ＵＣ
                case TreeDataItem.AnalogUC:
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt32(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), YCETBData.TBdataID.TB201, e);
                    break;
                //  SQL
                case TreeDataItem.AnalogSql:
                // SQL and external SQL switch changes refresh the channel screen; AnalogSqlBk has
                // no case and refreshes nothing.
                case TreeDataItem.AnalogSqlSet:
                    if (topform != null)
                    {//アナログ画面chan再表示
                        topform.UpdateListReDisplay(typeof(FormChannel).Name,0);
                    }
                    break;
                //個別選択呼出
                //　自局ID
                case TreeDataItem.AnalogMyselfId:
                    // The ID rows are redisplayed against the table currently in _IDCheckTbl, and
                    // the ID screen is refreshed with 0xff rather than the 0 used for a
                    // digit-count change.
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt32(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), _IDCheckTbl, e);
                    if (topform != null)
                    {//アナログ画面ID再表示
                        topform.UpdateListReDisplay(typeof(FormIDSetAnalog).Name, 0xff);
                    }
                    break;

                //ｸﾞﾙｰﾌﾟ呼出
                //  使用
                case TreeDataItem.AnalogGrpCallUsed:
                    // Turning group call on or off locks or unlocks the group ID row before the ID
                    // screen is redisplayed.
                    useChkGrpCall();
                    if (topform != null)
                    {//アナログ画面ID再表示
                        topform.UpdateListReDisplay(typeof(FormIDSetAnalog).Name, 0xff);
                    }
                    break;
                //  ｸﾞﾙｰﾌﾟ呼出ID
                case TreeDataItem.AnalogGrpID:
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt32(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), _IDCheckTbl, e);
                    if (topform != null)
                    {//アナログ画面ID再表示
                        topform.UpdateListReDisplay(typeof(FormIDSetAnalog).Name, 0xff);
                    }
                    break;

                //使用機器設定
                //  ﾏｽﾀｰ・ｽﾚｰﾌﾞ
                case TreeDataItem.AnalogMaster:
                    if (topform != null)
                    {//アナログ画面ID再表示
                        topform.UpdateListReDisplay(typeof(FormIDSetAnalog).Name, 0xff);
                    }
                    break;

                //報知設定
                // 固定宛先ID
                case TreeDataItem.AnalogFixedID:
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt32(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), _IDCheckTbl, e);
                    if (topform != null)
                    {//アナログ画面ID再表示
                        topform.UpdateListReDisplay(typeof(FormIDSetAnalog).Name, 0xff);
                    }
                    break;


                //表示更新の必要ないもの
                //アナログ単独
                //  変調時間
                case TreeDataItem.AnalogModulationTime:
                    break;
                // Rows without a case, such as the ARTS and missed-call rows, are only stored.
                default:
                    _DispInit = false;
                    break;
            }

        }

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewDataSet = new LanreVel.DataGridViewExTree();
            this.columnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnData = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDataSet
            // 
            this.dataGridViewDataSet.AllowUserToAddRows = false;
            this.dataGridViewDataSet.AllowUserToDeleteRows = false;
            this.dataGridViewDataSet.AllowUserToResizeColumns = false;
            this.dataGridViewDataSet.AllowUserToResizeRows = false;
            this.dataGridViewDataSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDataSet.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDataSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDataSet.CheckMethod = null;
            this.dataGridViewDataSet.CheckMethodPast = null;
            this.dataGridViewDataSet.ClipboardPast = false;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataSet.ColumnHeadersVisible = false;
            this.dataGridViewDataSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnItem,
            this.columnData});
            this.dataGridViewDataSet.DataChkDisable = true;
            this.dataGridViewDataSet.DataSetFlag = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataSet.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDataSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDataSet.MultiSelect = false;
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataSet.RowSelectMode = false;
            this.dataGridViewDataSet.RowTemplate.Height = 21;
            this.dataGridViewDataSet.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(340, 453);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 14;
            this.dataGridViewDataSet.TabStop = false;
            this.dataGridViewDataSet.TreeModeFlag = true;
            this.dataGridViewDataSet.UpdateData = null;
            this.dataGridViewDataSet.UseCulumnIndex = -1;
            this.dataGridViewDataSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
            // 
            // columnItem
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.columnItem.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnItem.Frozen = true;
            this.columnItem.HeaderText = "項目";
            this.columnItem.Name = "columnItem";
            this.columnItem.ReadOnly = true;
            this.columnItem.Width = 200;
            // 
            // columnData
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnData.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnData.Frozen = true;
            this.columnData.HeaderText = "設定値";
            this.columnData.Name = "columnData";
            this.columnData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnData.Width = 140;
            // 
            // FormTreeAnalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTreeAnalog";
            this.Text = "FormTreeAnalog";
            this.Load += new System.EventHandler(this.FormTreeAnalog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent adds nothing to this container, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The settings grid: column 0 holds labels, column 1 holds values, and the row index is a
        /// TreeDataItem value.
        /// </summary>
        private DataGridViewExTree dataGridViewDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnData;

        #endregion


        //画面固有 データテーブルIDフィールド名対応テーブル
        private static readonly Dictionary<TreeDataItem, AnalogSetDataDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, AnalogSetDataDao.DaoItemId>
        {
            { TreeDataItem.AnalogType,AnalogSetDataDao.DaoItemId.AnalogType },//アナログ種別
            { TreeDataItem.AnalogUC,AnalogSetDataDao.DaoItemId.AnalogUC},//アナログUC
            { TreeDataItem.AnalogModulationTime,AnalogSetDataDao.DaoItemId.AnalogModulationTime},//変調時間
            { TreeDataItem.AnalogSql,AnalogSetDataDao.DaoItemId.AnalogSql },//アナログSql
            { TreeDataItem.AnalogSqlBk,AnalogSetDataDao.DaoItemId.AnalogSqlBk},//アナログSql切替
            { TreeDataItem.AnalogSqlSet,AnalogSetDataDao.DaoItemId.AnalogSqlSet },//アナログSql外部切替設定 
            { TreeDataItem.AnalogIndividualDigit,AnalogSetDataDao.DaoItemId.AnalogIndividualDigit },//アナログ個別ID使用桁数
            { TreeDataItem.AnalogMyselfId,AnalogSetDataDao.DaoItemId.AnalogMyselfId},//自局ID
            { TreeDataItem.AnalogGrpCallUsed,AnalogSetDataDao.DaoItemId.AnalogGrpCallUsed},//グループ呼出使用
            { TreeDataItem.AnalogGrpID,AnalogSetDataDao.DaoItemId.AnalogGrpID},//グループ呼出ID
            { TreeDataItem.AnalogAllCallUsed,AnalogSetDataDao.DaoItemId.AnalogAllCallUsed },//一斉使用
            { TreeDataItem.AnalogDestination,AnalogSetDataDao.DaoItemId.AnalogDestination },//アナログ送信先設定
            { TreeDataItem.AnalogMaster,AnalogSetDataDao.DaoItemId.AnalogMaster },//アナログマスタースレーブ
            { TreeDataItem.AnalogFixedID,AnalogSetDataDao.DaoItemId.AnalogFixedID },//固定宛先ID
            { TreeDataItem.AnalogMissedCallType,AnalogSetDataDao.DaoItemId.AnalogMissedCallType },//アナログ不在着信応答
            { TreeDataItem.AnalogMissedCallCount,AnalogSetDataDao.DaoItemId.AnalogMissedCallCount },//アナログ不在着信回数
            { TreeDataItem.AnalogMissedCallAlarm,AnalogSetDataDao.DaoItemId.AnalogMissedCallAlarm },//アナログ着信報知

            { TreeDataItem.AnalogARTSType,AnalogSetDataDao.DaoItemId.AnalogARTSType },//アナログARTS使用
            { TreeDataItem.AnalogARTSLogin,AnalogSetDataDao.DaoItemId.AnalogARTSLogin },//アナログARTSログイン
            { TreeDataItem.AnalogARTSLogOut,AnalogSetDataDao.DaoItemId.AnalogARTSLogOut },//アナログARTSログアウト
            { TreeDataItem.AnalogARTSInterval,AnalogSetDataDao.DaoItemId.AnalogARTSInterval }//アナログARTSログインｉｄ送信間隔

        };

        /// <summary>
        /// 画面固有項目一覧
        /// </summary>
       ///行の番号リスト
        private enum TreeDataItem
        {
            //アナログ
            AnalogType=2,//アナログ種別
            /// <summary>
            /// Members count up from AnalogType at 2, so each one equals its grid row index: UC is
            /// row 3, and so on through modulation time at row 6.
            /// </summary>
            AnalogUC,//UC
            AnalogSql,//SQL
            AnalogSqlBk,//SQL切替
            AnalogSqlSet,//SQL外部切替設定
            AnalogModulationTime,//変調時間
            /// <summary>
            /// Row 7 holds the individual-call title; title members are absent from DataIdToDao, so
            /// no data is loaded into or saved from them.
            /// </summary>
            TitleIndividual, //[アナログ];個別選択呼出;
            //二次
            //アナログ個別選択呼出
            AnalogIndividualDigit,//個別コード使用桁数
            AnalogMyselfId,//自局ID
            AnalogGrpCallUsed,//グループ呼出使用
            AnalogGrpID,//グループ呼出ID
            AnalogAllCallUsed,//一斉使用
            AnalogDestination,//送信先設定

            /// <summary>
            /// Master is row 14, followed by the fixed ID at 15 and the missed-call rows at 16 to
            /// 18.
            /// </summary>
            AnalogMaster,//マスタースレーブ

            //報知設定
            AnalogFixedID,//固定宛先ID
            AnalogMissedCallType,//不在着信応答
            AnalogMissedCallCount,//不在着信回数
            AnalogMissedCallAlarm,//着信報知
            
            //ARTS
            TitleARTS, //[アナログ];ARTS通報;
            /// <summary>
            /// The ARTS settings sit at rows 20 to 23, after the ARTS title at row 19, so the grid
            /// needs 24 rows for every member to have a row.
            /// </summary>
            AnalogARTSType,//ARTS使用
            AnalogARTSLogin,//ARTSログイン
            AnalogARTSLogOut,//ARTSログアウト
            AnalogARTSInterval//ARTSログイン送信間隔
        }
    }
}
