/*
 * Shows the encryption settings of the digital input as a two-column grid and keeps them in step
 * with DCRSetDataDao. On Load the form builds the rows: a menu row, a title row, then one row per
 * label, each at the row index equal to its TreeDataItem value. It then fits the value cells with
 * combo box or masked text cells and copies the stored values into the grid while Initializing is
 * still true, so the change handler does not write them back. After that, edits in column 1 are
 * checked, saved to the DAO through DataIdToDao, and followed by lock-colour updates and a
 * redisplay of the channel list in a MainFrame parent. The code-list row is hidden and changes
 * only through the FormEncryption dialog, opened by double-click or Enter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// ツリー画面のデジタル入力-暗号機能画面
    /// </summary>
    public partial class FormTreeDigitalEncryption : TreeFormBase
    {
        /// <summary>
        /// デジタルデータ項目テーブル
        /// </summary>
        private enum TreeDataItem
        {
            /// <summary> 揮発性暗号</summary>
            DigitalEncryEnable = 2,
            /// <summary> フォーマット</summary>
            DigitalEncryType,
            /// <summary>暗号リストNo</summary>
            DigitalEncryCodeAll,
            /// <summary>手動入力</summary>
            DigitalEncryCodeInput
        };

        /// <summary> CDデータテーブル間インデックス変換表</summary>
        private static readonly Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao
            = new Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>
            {
                { TreeDataItem.DigitalEncryEnable           , DCRSetDataDao.DaoItemId.DigitalEncryEnable },
                { TreeDataItem.DigitalEncryType             , DCRSetDataDao.DaoItemId.DigitalEncryType },
                { TreeDataItem.DigitalEncryCodeAll          , DCRSetDataDao.DaoItemId.DigitalEncryCodeAll },
                { TreeDataItem.DigitalEncryCodeInput        , DCRSetDataDao.DaoItemId.DigitalEncryCodeInput },
            };

        /// <summary>
        /// The designer code attaches the Load, CellDoubleClick, CellValueChanged and KeyDown
        /// handlers used below.
        /// </summary>
        public FormTreeDigitalEncryption()
        {
            InitializeComponent();

            // This stays true until the end of Load, so filling cells there, including the values
            // written by updateDisplay, does not run the change and double-click handlers, which
            // return early while it is set.
            Initializing = true;
        }

        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTreeDigitalEncryption_Load(object sender, EventArgs e)
        {
            // グリッド共通設定
            foreach (DataGridViewColumn col in dataGridViewDataSet.Columns)
            {
                //ソート機能を無効にする
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // データグリッドビュー格納
            DgvDataSet = dataGridViewDataSet;

            // ===============================================
            // 表示データの設定
            // ===============================================
            // 項目の登録
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuDigital);
            // Row 1 is the title row, built by putting the encryption title into the alarm title
            // format.
            dataGridViewDataSet.Rows.Add(string.Format( GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleEncryption));
            
            // Adds one row per label from row 2 on, so the label list must follow TreeDataItem
            // order: row 2 is DigitalEncryEnable and row 5 is DigitalEncryCodeInput.
            for (int countCmb = 0; countCmb < GALVORIODigitalSet._LabelEncryptionDispData.Count; countCmb++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIODigitalSet._LabelEncryptionDispData[countCmb]);
            }
            // 読み取り専用化
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            // (int)DigitalEncryEnable - 2 is 0 and (int)DigitalEncryType - 2 is 1, so these two
            // lines lock the menu row and the title row.
            dataGridViewDataSet.Rows[(int)TreeDataItem.DigitalEncryEnable - 2].ReadOnly = true;
            dataGridViewDataSet.Rows[(int)TreeDataItem.DigitalEncryType - 2].ReadOnly = true;

            // タイトル色設定
            dataGridViewDataSet[0, (int)TreeDataItem.DigitalEncryEnable - 2].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            // With the same offset, the title colour goes on the item cells of rows 0 and 1.
            dataGridViewDataSet[0, (int)TreeDataItem.DigitalEncryType - 2].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // セルに設定値格納（行、列）
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeAll - 2];
            {
                //  セルにドロップダウンリスト設定
                DataGridViewComboBoxCell comboBoxCell = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD016);
                // Without the offset, the enum value is the row itself, so row 2 gets a combo
                // built from CD016 and row 3 one built from CD017.
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryEnable] = comboBoxCell;

                //  セルにドロップダウンリスト設定
                comboBoxCell = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD017);
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryType] = comboBoxCell;
            }
            {
                //  セルにドロップダウンリスト設定
                DataGridViewComboBoxCell comboBoxCell = UICommon.DgvCmbCellGet(GALVORIODigitalSet.EncrCmbGet());
                // DisplayStyle Nothing draws no drop-down button, so the cell shows only the
                // selected text. With the read-only flag below, the list number can change only
                // through moveEncryptionEdit.
                comboBoxCell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                comboBoxCell.FlatStyle = FlatStyle.Standard;


                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeAll] = comboBoxCell;
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeAll].ReadOnly = true;
            }

            //  暗号コード入力
            DataGridViewMaskedTextBoxCell inputCcell = new DataGridViewMaskedTextBoxCell();
            // The mask asks for five digits, the same width that the D5 format below gives when
            // displaying.
            inputCcell.Mask = "00000";
            inputCcell.ResetOnSpace = false;
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeInput] = inputCcell;
            // D5 pads an integral value to five digits, so 42 shows as 00042.
            // dataGridViewDataSetDataChk reads this formatted text.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeInput].Style.Format = "D5";

            //  項目のみの行を非表示とする
            dataGridViewDataSet.Rows[(int)TreeDataItem.DigitalEncryCodeAll].Visible = false;

            //  読み取り専用色設定
            dataGridViewDataSet[0, (int)TreeDataItem.DigitalEncryCodeAll].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;

            // クリップボードペースト時コールバックメソッド登録
            this.dataGridViewDataSet.CheckMethodPast = clipboardPastChk;
            // \データグリッド初期化

            // 値をフォームから取得し格納する
            dataGridViewDataSet.InitSet();

            // 条件結果をディスプレイに反映
            updateDisplay();

            // 初期化状態解除
            Initializing = false;
        }
        /// <summary>
        /// 値をフォームから取得し格納する
        /// </summary>
        private void updateDisplay()
        {
            // Each call makes its own DCRSetDataDao, and each value is read by DaoItemId through
            // GetItemData.
            DCRSetDataDao digiDao = new DCRSetDataDao();

            // Walks every mapped item. CodeAll is handled by digitalEncryCodeAllSet because its
            // cell holds display text built from two stored values, not one stored value.
            foreach (KeyValuePair<TreeDataItem, DCRSetDataDao.DaoItemId> pair in DataIdToDao)
            {
                // デジタル暗号コードリストＮｏ、デジタル暗号コードリストの処理
                if (TreeDataItem.DigitalEncryCodeAll == pair.Key)
                {
                    digitalEncryCodeAllSet(true);
                    continue;
                }
                else
                {
                    // Dao取得データ種別で補正
                    if (digiDao.GetItemData(pair.Value) is int)
                    {
                        // A boxed int, such as the input code, which digitalEncryCodeAllSet also
                        // casts to int, stays an int. Any other type goes to the else branch and
                        // becomes a byte for the combo cells.
                        dataGridViewDataSet[1, (int)pair.Key].Value = (int)digiDao.GetItemData(pair.Value);
                    }
                    else
                    {
                        // Convert.ToByte throws OverflowException for a value outside 0 to 255.
                        dataGridViewDataSet[1, (int)pair.Key].Value = Convert.ToByte(digiDao.GetItemData(pair.Value));
                    }
                }
            }
            // ドロップダウンリスト
            digitalEncryCodeReadOnlySet();
        }

        /// <summary>
        /// デジタル暗号コードリスト設定
        /// </summary>
        private void digitalEncryCodeAllSet( bool initset = false )
        {
            // Both values are read fresh from the DAO, not from the grid, so the text reflects
            // what CellValueChanged has just saved.
            DCRSetDataDao digiDao = new DCRSetDataDao();

            // 暗号リスト数
            int encryptionNo = Convert.ToByte(digiDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryCodeAll));

            // IDナンバー
            int inputNo = (int)digiDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryCodeInput);

            // initset is true only when called from updateDisplay at load, and false after an
            // input-code edit.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeAll].Value = GALVORIODigitalSet.GetEncryptionDisp(false, true, encryptionNo, inputNo, initset);
        }


        /// <summary>
        /// デジタル暗号コードリストＮｏセル読み取り専用色設定（1:フォーマット、２:手動入力の時ロック色と入力不可）
        /// </summary>
        private void digitalEncryCodeReadOnlySet()
        {

            // Format value 1 locks the manual input cell: it gets the lock colour and becomes
            // read-only. Any other value, including 0, unlocks it.
            if (Convert.ToByte(dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryType].Value) == 1)
            {
                // The code-list cell only changes colour here; it stays read-only from Load in
                // both branches.
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeAll].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeInput].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeInput].ReadOnly = true;
            }
            else
            {
                // Color.Empty clears the cell's own back colour, so the row and grid default
                // styles show again.
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeAll].Style.BackColor = System.Drawing.Color.Empty;
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeInput].Style.BackColor = System.Drawing.Color.Empty;
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeInput].ReadOnly = false;
            }
        }

        /// <summary>
        /// セルがダブルクリックされた場合の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // Ignores events during Load, on the header row (index -1), and outside value column
            // 1.
            if (Initializing || e.RowIndex < 0 || 1 != e.ColumnIndex) return;

            // 項目によって処理を分岐
            switch ((TreeDataItem)e.RowIndex)
            {
                // Only the code-list row reacts. The format is read from the DAO, and the dialog
                // opens only when it is 0.
                case TreeDataItem.DigitalEncryCodeAll:
                    // デジタル暗号コードリスト設定ダブルクリック
                    if (0 == Convert.ToByte(new DCRSetDataDao().GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryType)))
                    {
                        moveEncryptionEdit();
                    }
                    break;
            }
        }

        /// <summary>
        /// セル内でキーダウンされた場合の処理
        /// キー押下時のみのため特別にRowが特定可能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDataSet_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter does not check Initializing or the column; it uses the current cell's row and
            // relies on moveEncryptionEdit to refuse format 1.
            if (e.KeyCode == Keys.Return)
            {
                DataGridView view = (DataGridView)sender;

                // 項目によって処理を分岐
                switch ((TreeDataItem)view.CurrentCell.RowIndex)
                {
                    case TreeDataItem.DigitalEncryCodeAll:
                        // デジタル暗号コードリスト設定ダブルクリック
                        moveEncryptionEdit();
                        break;
                }
            }
        }

        /// <summary>
        /// デジタル暗号コードリスト編集
        /// </summary>
        private void moveEncryptionEdit()
        {
            DCRSetDataDao digiDao = new DCRSetDataDao();

            // Format 1 means the list is not edited, so the method returns before any dialog is
            // made.
            if (Convert.ToByte(digiDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryType)) == 1)
            {
                return;
            }

            // 暗号リスト数
            byte encryptionNo = Convert.ToByte(digiDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryCodeAll));

            //デジタル暗号リスト設定画面へ
            FormEncryption encfrm = new FormEncryption();
            // The dialog starts on the current list number and hands back the chosen number in the
            // same property.
            encfrm.EncryptionNo = encryptionNo;
            // Modal, with this form as owner; execution waits here until the dialog closes.
            encfrm.ShowDialog(this);
            // Only a number below EncrNoALLManual is written back; otherwise the grid and stored
            // values stay unchanged.
            if (encfrm.EncryptionNo < GALVORIODigitalSet.EncrNoALLManual)
            {
                // Setting the cell raises CellValueChanged, which saves the number to the DAO and
                // refreshes the channel list, since Initializing is false by now.
                dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeAll].Value = (int)encfrm.EncryptionNo;

                //　手動入力の場合は入力抑制を行う
                int inputNo = (int)digiDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryCodeInput);
                // 入力検証により保存は後動作
                if( inputNo != 0 )
                {
                    inputNo = 0;
                    // Writing "00000" raises CellValueChanged for the input row, which checks and
                    // stores the cell value. The SetItemData call after it then leaves the stored
                    // code as int 0, which the int cast in digitalEncryCodeAllSet needs.
                    dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeInput].Value = "00000";

                    // 手動入力結果を格納する
                    digiDao.SetItemData(DataIdToDao[TreeDataItem.DigitalEncryCodeInput], inputNo);
                }
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here.
            encfrm.Dispose();
        }

        /// <summary>
        /// デジタル暗号コードリスト番号が手動入力番号未満の場合の暗号入力コード設定。
        /// </summary>
        /// <param name="encryptionNo"></param>
        private void encryCodeSet(int encryptionNo)
        {
            DCRSetDataDao digiDao = new DCRSetDataDao();

            // Does the same reset as moveEncryptionEdit, but keyed on the given list number: below
            // EncrNoManual, a nonzero stored input code is cleared to 0 in both the cell and the
            // DAO.
            if (encryptionNo < GALVORIODigitalSet.EncrNoManual)
            {

                //　手動入力の場合、値がない場合は入力抑制を行う
                int inputNo = (int)digiDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryCodeInput);

                // 入力検証により保存は後動作
                if (inputNo != 0)
                {
                    inputNo = 0;
                    dataGridViewDataSet[1, (int)TreeDataItem.DigitalEncryCodeInput].Value = "00000";

                    // 手動入力結果を格納する
                    digiDao.SetItemData(DataIdToDao[TreeDataItem.DigitalEncryCodeInput], inputNo);
                }
            }
        }
        /// <summary>
        /// 入力された値をチェックする
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        /// <returns>入力結果</returns>
        private bool dataGridViewDataSetDataChk(object sender, DataGridViewCellEventArgs e)
        {
            // Rows other than the input code pass without checks.
            bool chkResult = true;

            // 項目によって処理を分岐
            switch ((TreeDataItem)e.RowIndex)
            {

                case TreeDataItem.DigitalEncryCodeInput:
                    string updVal;
                    // FormattedValue is the text after the D5 format, so 7 becomes "00007".
                    updVal = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();

                    // The text is checked against table item TB103, with EI001 as the message
                    // resource. The result decides whether CellValueChanged goes on to save.
                    chkResult = dataGridViewDataSet.DgvTBLDataNumChkUndo(updVal, YCETBData.TBdataID.TB103, GALVORIOResources.EI001, e); // デジタル暗号リストチェック
                    break;
                default:
                    break;
            }

            return chkResult;
        }

        /// <summary>
        /// セルの値が変更された時のイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントデータ</param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the same guard as the double-click handler.
            if (Initializing || e.RowIndex < 0 || 1 != e.ColumnIndex) return;

            // A failed check stops here, so nothing is saved and nothing is refreshed.
            if (!dataGridViewDataSetDataChk(sender, e)) return;

            DCRSetDataDao digiDao = new DCRSetDataDao();

            // 値の格納
            if ((int)TreeDataItem.DigitalEncryCodeAll == e.RowIndex)        // デジタル暗号コードリスト設定
            {
                // Both branches store the cell value as it is, under the DAO id mapped from the
                // row. DataIdToDao holds only rows 2 to 5, so any other row index here would throw
                // KeyNotFoundException.
                digiDao.SetItemData(
                    DataIdToDao[(TreeDataItem)e.RowIndex],
                    dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            } else {
                digiDao.SetItemData(
                    DataIdToDao[(TreeDataItem)e.RowIndex],
                    dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }

            // 親フォーム取得
            MainFrame mainFrm = this.ParentForm as MainFrame;

            // 項目によって処理を分岐
            switch ((TreeDataItem)e.RowIndex)
            {
                // After an input-code edit, the hidden code-list text is rebuilt from the values
                // just saved. In every case below, the channel list is redisplayed only when
                // ParentForm is a MainFrame; otherwise the as cast yields null.
                case TreeDataItem.DigitalEncryCodeInput:
                    // デジタル暗号コードリストＮｏ、デジタル暗号コードリストの処理
                    digitalEncryCodeAllSet();


                    // 値をフォームから取得して値編集枠への表示
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt32(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), YCETBData.TBdataID.TB103, e);

                    //  デジタル入力を参照しているチャンネルにアラームを設定している種別を再表示する
                    if (mainFrm != null) mainFrm.UpdateListReDisplay( typeof(FormChannel).Name, 0);
                    break;
                // A format change updates the lock state of the input cell before the channel list
                // is refreshed.
                case TreeDataItem.DigitalEncryType:
                    // ドロップダウンリスト
                    digitalEncryCodeReadOnlySet();

                    //  デジタル入力を参照しているチャンネルにアラームを設定している種別を再表示する
                    if (mainFrm != null) mainFrm.UpdateListReDisplay( typeof(FormChannel).Name, 0);
                    break;

                case TreeDataItem.DigitalEncryCodeAll:
                    //  デジタル入力を参照しているチャンネルにアラームを設定している種別を再表示する
                    if (mainFrm != null) mainFrm.UpdateListReDisplay( typeof(FormChannel).Name, 0);
                    // A DigitalEncryEnable change is saved above but matches no case, so nothing
                    // is refreshed.
                    break;
            }
        }

        /// <summary>
        /// クリップボードペースト時のチェックメソッド
        /// </summary>
        /// <param name="colIndex">列</param>
        /// <param name="rowIndex">行</param>
        /// <param name="setData">データ</param>
        /// <returns>結果</returns>   
        private bool clipboardPastChk(int colIndex, int rowIndex, ref string setData)
        {
            bool chkResult = true;
            // A column index of -2 marks the heading column, and the paste is accepted as it is.
            if (-2 == colIndex) // 見出し列
            {
                return true;
            }
            else if (1 != colIndex) // 値格納対象列のみ以外はペースト動作させない
            {
                // Any column other than value column 1 refuses the paste.
                return false;
            }
            TreeDataItem item = (TreeDataItem)rowIndex;

            // The && short-circuits, so setData is parsed with Convert.ToInt16 only for the
            // code-list row, where the manual-entry number EncrNoManual is refused. Non-numeric
            // text on that row makes ToInt16 throw FormatException.
            if ((TreeDataItem.DigitalEncryCodeAll == item && GALVORIODigitalSet.EncrNoManual == Convert.ToInt16(setData)))
            {
                return false;       //期待データではないのでペーストさせない
            }
            // Every other row and value in column 1 accepts the pasted text.
            return chkResult;
        }
    }
}
