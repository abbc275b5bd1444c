/*
 * Lists 256 digital IDs in a grid, one row per ID, where row index i is also the data index i in
 * DigitalIDDao and TagDataDao. Load and Refresh call updateDisplay, which fills each row and uses
 * getCallMode to pick the call type and decide whether the ID and type cells are locked with the
 * lock color. Enter or a double-click goes through cellEditModeSet, and CellValueChanged writes
 * edited cells back to the DAOs unless Initializing is set. The auto-name button regenerates every
 * name through TagDataDao and redisplays them, and clipboardPastChk filters pasted values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel {
    /// <summary>
    /// ディジタルＩＤ一覧
    /// </summary>
    public partial class FormIDSetDigital : ListFormBase {
        
        /// <summary>
        /// データ一覧の列項目
        /// </summary>
        internal enum ListDataItem {
            /// <summary>ID項目</summary>
            ID,
            /// <summary>使用項目</summary>
            UsedFlg,
            /// <summary>種別項目</summary>
            CallMode,
            /// <summary>名称項目</summary>
            Name,
            /// <summary>着信動作項目</summary>
            IncomAction
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormIDSetDigital() {
            // Must run first, because the columns and grid used below are created there.
            InitializeComponent();

            // データグリットビュー設定
            DgvDataSet = dataGridViewDataSet;
            // The two combo columns get their item lists from CD037 and CD030, so the codes
            // updateDisplay puts in them must be keys of those tables.
            UICommon.DgvCmbColumnSet(columnCallMode, YCEIDSet.CD037);
            UICommon.DgvCmbColumnSet(columnIncomAction, YCEIDSet.CD030);

            // The enum value doubles as the column index, so this passes 1, the hidden 使用 column.
            dataGridViewDataSet.UseCulumnIndex = (int)ListDataItem.UsedFlg;
            dataGridViewDataSet.CheckMethodPast = clipboardPastChk;
            columnIDName.MaxByteLength = GALVORIOCommonSet.TB001Max;

            // Replaces the Automatic sort modes set in the designer, keeping rows in ID order,
            // because every handler treats the row index as the data index.
            foreach (DataGridViewColumn col in dataGridViewDataSet.Columns) {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 行追加
            for (int i = 0; i < 256; i++) {
                // Only the ID column is filled here, with a three-digit label (i = 7 gives "007");
                // the other cells are filled on Load.
                dataGridViewDataSet.Rows.Add(new object[] { i.ToString("000") });
            }

            // Stays true until Load finishes, so the value handler ignores the bulk fill.
            Initializing = true;
        }


        /// <summary>
        /// 起動時処理
        /// </summary>
        private void FormIDSetDigital_Load(object sender, EventArgs e) {

            Initializing = true;
            // updateDisplay sets many cell values, and each raises CellValueChanged; with
            // Initializing set, none of them are written back to the DAOs.
            updateDisplay();
            dataGridViewDataSet.InitRowSelectColor();

            Initializing = false;

            // Turned off only after the display is filled.
            dataGridViewDataSet.DataChkDisable = false;

        }


        /// <summary>
        /// データ表示更新
        /// </summary>
        private void updateDisplay() {

            DigitalIDDao digitalIDDao = new DigitalIDDao();
            // Entries are paired by position with grid rows and with mTag, so mTag needs at least
            // as many entries as DataIDList, and DataIDList may hold no more than the 256 rows.
            List<DigitalID> DataIDList = digitalIDDao.GetDigitalIDListData();
            TagDataDao tagDataDao = new TagDataDao();
            List<TagData> mTag = tagDataDao.GetTagListData(TagDataDao.TagID.DigitalID);
            bool useEdit = false;
            bool sbtUseEdit = false;

            for (int i = 0; i < DataIDList.Count; i++) {
                // Normalised to a byte: 1 stays 1, and any other value, for example 2, shows as 0.
                dataGridViewDataSet[(int)ListDataItem.UsedFlg, i].Value = (Convert.ToByte(DataIDList[i].UsedFlg) == 1) ? (byte)1 : (byte)0;

                // getCallMode resets both flags on each call. useEdit controls the ID cell color
                // and sbtUseEdit the type cell color.
                byte mode = (byte)getCallMode(DataIDList[i], out useEdit, out sbtUseEdit);
                dataGridViewDataSet[(int)ListDataItem.CallMode, i].Value = mode;
                if (useEdit) {
                    dataGridViewDataSet[(int)ListDataItem.ID, i].Style.BackColor = Color.Empty;
                } else {
                    dataGridViewDataSet[(int)ListDataItem.ID, i].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                }

                if (sbtUseEdit) {
                    dataGridViewDataSet[(int)ListDataItem.CallMode, i].Style.BackColor = Color.Empty;
                } else {
                    // This lock color is more than display: callModeEdit reads it to refuse type
                    // edits.
                    dataGridViewDataSet[(int)ListDataItem.CallMode, i].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                }

                dataGridViewDataSet[(int)ListDataItem.Name, i].Value = mTag[i].Tag;
                dataGridViewDataSet[(int)ListDataItem.IncomAction, i].Value = Convert.ToByte(DataIDList[i].IncomAction);
            }
        }


        /// <summary>
        /// 通話種別取得
        /// </summary>
        /// <param name="dataID">対象データクラス</param>
        /// <param name="useFlg">使用フラグ</param>
        /// <param name="sbtFlg">装置使用フラグ</param>
        /// <returns>種別ID</returns>
        private YCEIDSet.CD037Code getCallMode(DigitalID dataID, out bool useFlg, out bool sbtFlg) {
            // Tests the flags in priority order: Emergency with AllMode, then Emergency, AllMode,
            // individual (CallMode false), and group. Reserved IDs return early with both out
            // flags false, which locks both cells. Example: Emergency, AllMode and CallMode all
            // false with Index equal to OwnIndividualID gives OwnIndividual and leaves both cells
            // locked.
            YCEIDSet.CD037Code retVal = YCEIDSet.CD037Code.Individual;
            DCRSetDataDao dcrSetDao = new DCRSetDataDao();

            // Defaults to locked, so every early return leaves both cells locked.
            useFlg = false;
            sbtFlg = false;
            if (dataID.Emergency && dataID.AllMode) {
                retVal = YCEIDSet.CD037Code.EmergencyAll;
                if (dataID.Index == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.EmgAllId))) {
                    return retVal;
                }
            } else if (dataID.Emergency) {
                retVal = YCEIDSet.CD037Code.Emergency;
            } else if (dataID.AllMode) {
                retVal = YCEIDSet.CD037Code.All;
                if (dataID.Index == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalAllID))) {
                    return retVal;
                }
            } else if (!dataID.CallMode) {
                retVal = YCEIDSet.CD037Code.Individual;
                if (dataID.Index == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.OwnIndividualID))) {
                    return YCEIDSet.CD037Code.OwnIndividual;
                }
            } else {

                retVal = YCEIDSet.CD037Code.Group;
                // OwnGroup needs all three conditions: group call in use, the unit set as Parent,
                // and a matching index. Otherwise the OwnGroupID row is an ordinary, editable
                // Group.
                if (Convert.ToBoolean(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalGrpCallUsed)) &&
                    Convert.ToByte(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalMaster)) == (byte)GALVORIODigitalSet.CD115Enum.Parent &&
                    dataID.Index == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.OwnGroupID))) {
                    return YCEIDSet.CD037Code.OwnGroup;
                }
            }

            // Reaching here means the ID is not reserved. The type stays editable, but the ID cell
            // is locked for the emergency-interrupt individual ID and the fixed ID.
            useFlg = true;
            sbtFlg = true;
            if (dataID.Index == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.EmgIndId))) {
                // 緊急割込個別ID
                useFlg = false;
            } else if (dataID.Index == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.FixedID))) {
                // 固定ＩＤ
                useFlg = false;
            }

            return retVal;
        }


        /// <summary>
        /// 画面再表示要求
        /// </summary>
        public override void Refresh() {

            // Reloads everything under the same guard as Load, so redisplayed values are not saved
            // again.
            Initializing = true;
            updateDisplay();
            Initializing = false;
        }


        /// <summary>
        /// データグリットView KeyDownイベント
        /// </summary>
        private void dataGridViewDataSet_KeyDown(object sender, KeyEventArgs e) {


            // Enter goes through the same path as a double-click.
            if (e.KeyCode == Keys.Return) {

                // 編集処理
                cellEditModeSet(dataGridViewDataSet.CurrentCell.ColumnIndex, dataGridViewDataSet.CurrentCell.RowIndex);
            }
        }


        /// <summary>
        /// データグリットView DoubleClick　
        /// </summary>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {

            // 編集処理
            cellEditModeSet(e.ColumnIndex, e.RowIndex);
        }


        /// <summary>
        /// セル編集モード遷移
        /// </summary>
        /// <param name="columnIndex">X座標</param>
        /// <param name="rowIndex">Y座標</param>
        private void cellEditModeSet(int columnIndex, int rowIndex) {

            // インデックスが-1ならリターン
            if(rowIndex < 0) {
                // A double-click on the column header gives row -1.
                return;
            }

            // ロックされていれば処理しない
            if (columnIndex != (int)ListDataItem.ID && dataGridViewDataSet.Rows[rowIndex].ReadOnly) {
                // A read-only row blocks every column except ID.
                return;
            }

            // Only the ID and type columns do anything; the other cases are deliberately empty.
            switch ((ListDataItem)columnIndex) {
                case ListDataItem.ID:
                    // データ機能使用可編集
                    iDUseEdit(dataGridViewDataSet.Rows[rowIndex]);
                    break;

                case ListDataItem.UsedFlg:                  // 使用フラグ
                    break;

                case ListDataItem.CallMode:                 // 種別
                    callModeEdit(rowIndex);
                    break;

                case ListDataItem.Name:                     // ID名称
                    break;

                case ListDataItem.IncomAction:              // 着信動作
                    break;
            }
        }


        /// <summary>
        /// 使用・未使用編集
        /// </summary>
        /// <param name="selectedRow">編集行</param>
        private void iDUseEdit(DataGridViewRow selectedRow) {
            DigitalIDDao dataIDDao = new DigitalIDDao();
            // Saves the UsedFlg cell as it is now without changing it. Byte 1 becomes true, 0
            // becomes false, and a null cell becomes false.
            dataIDDao.SetItemData(selectedRow.Index, DigitalIDDao.DaoItemId.UsedFlg, Convert.ToBoolean(dataGridViewDataSet[(int)ListDataItem.UsedFlg, selectedRow.Index].Value));         
        }


        /// <summary>
        /// 種別編集
        /// </summary>
        /// <param name="selectedRow">編集行</param>
        private void callModeEdit(int selectedRow) {

            // 編集不可
            if (dataGridViewDataSet[(int)ListDataItem.CallMode, selectedRow].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR) {
                // The gate is the cell color set in updateDisplay, not ReadOnly, so changing those
                // colors changes what can be edited.
                return;
            }

            // 種別編集
            dataGridViewDataSet.DgvValueRollSet(YCEIDSet.CD031);
        }


        /// <summary>
        /// 値変更イベント
        /// </summary>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e) {

            // Skips the bulk fills in Load and Refresh, and header events.
            if (Initializing || e.RowIndex < 0) {
                return;
            }

            DigitalIDDao dataIDDao = new DigitalIDDao();

            switch ((ListDataItem)e.ColumnIndex) {

                case ListDataItem.ID:                       // ID
                    break;

                case ListDataItem.UsedFlg:                  // 使用フラグ
                    iDUseEdit(dataGridViewDataSet.Rows[e.RowIndex]);
                    break;

                case ListDataItem.Name:                     // ID名称
                    TagDataDao tagDataDao = new TagDataDao();
                    tagDataDao.SetTagData(TagDataDao.TagID.DigitalID, e.RowIndex, (string)dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                    break;

                case ListDataItem.IncomAction:              // 着信動作
                    dataIDDao.SetItemData(e.RowIndex, DigitalIDDao.DaoItemId.IncomAction, dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                    break;

                case ListDataItem.CallMode:                 // 種別
                    // Saved as a boolean, so code 0 becomes false and any nonzero code becomes
                    // true.
                    dataIDDao.SetItemData(e.RowIndex, DigitalIDDao.DaoItemId.CallMode, Convert.ToBoolean(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value));
                    break;
            }
        }


        /// <summary>
        /// 名称自動付与ボタンクリック
        /// </summary>
        private void buttonIDSetDigitalAutoName_Click(object sender, EventArgs e) {

            // 現在表示中の行
            int target = dataGridViewDataSet.CurrentRow.Index;

            // Own-station rows are refused because updateDisplay locked their cells.
            byte mode = Convert.ToByte(dataGridViewDataSet[(int)ListDataItem.CallMode, target].Value);
            if (mode == (byte)YCEIDSet.CD037Code.OwnIndividual ||
                mode == (byte)YCEIDSet.CD037Code.OwnGroup) {

                // 個別自局・グループ自局ボタンでは使用不可
                MessageBox.Show(GALVORIOResources.Dialog00_39, buttonIDSetDigitalAutoName.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            TagAutoConvFormat convFormat = new TagAutoConvFormat();
            // The current row's existing name serves as the template that GetTagFormatInfo parses.
            convFormat.BaseFormat = Convert.ToString(dataGridViewDataSet[(int)ListDataItem.Name, target].Value);

            // 名称のフォーマットが不正な場合は警告を表示し終了
            if (!convFormat.GetTagFormatInfo()) {
                MessageBox.Show(string.Format(GALVORIOResources.Dialog00_37, "ID"), buttonIDSetDigitalAutoName.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 自動名称変換の確認メッセージを表示
            if (MessageBox.Show(string.Format(GALVORIOResources.Dialog00_38, convFormat.MSGFormat), buttonIDSetDigitalAutoName.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                return;
            }

            // Gathers every row's type so it can be passed with the target row index and 0 to
            // SetAutoTagData.
            List<byte> callModelist = new List<byte>();
            for (int i = 0; i < dataGridViewDataSet.RowCount; i++) {
                callModelist.Add(Convert.ToByte(dataGridViewDataSet[(int)ListDataItem.CallMode, i].Value));
            }

            TagDataDao tagDataDao = new TagDataDao();
            tagDataDao.SetAutoTagData(TagDataDao.TagID.DigitalID, convFormat, target, callModelist, 0);
            // Re-reading the names and assigning them raises CellValueChanged for each row.
            // Because Initializing is false here, each name is also written back through
            // SetTagData.
            List<TagData> mTag = tagDataDao.GetTagListData(TagDataDao.TagID.DigitalID);

            // 更新した変換データを表示
            for (int i = 0; i < dataGridViewDataSet.RowCount; i++) {
                dataGridViewDataSet[(int)ListDataItem.Name, i].Value = mTag[i].Tag;
            }
        }


        /// <summary>
        /// クリップボード貼付け時データチェック
        /// </summary>
        private bool clipboardPastChk(int colIndex, int rowIndex, ref string setData) {
            // Starts as accepted, so UsedFlg, Name and IncomAction pass without checks, while ID
            // is always rejected.
            bool ret = true;

            // 行削除の時は処理しない
            if (colIndex == -2) {
                // -2 marks a row deletion, which is always allowed.
                return true;
            }

            if (colIndex == -2) {
                return true;
            }

            switch ((ListDataItem)colIndex) {

                case ListDataItem.ID:                       // ID
                    ret = false;
                    break;
                case ListDataItem.CallMode:                 // 種別
                    ret = callModeCheck(setData);
                    break;
                case ListDataItem.Name:                     // ID名称
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 種別貼り付けチェック
        /// </summary>
        private bool callModeCheck(string setData) {
            // A non-numeric or out-of-range string, such as "300", is rejected.
            byte data = 0;
            // A null string skips parsing and looks up key 0. "-1" fails to parse and is rejected.
            if (setData != null && !byte.TryParse(setData, out data)) {
                return false;
            }
            // A parsed value such as "3" is accepted only if 3 is a key of CD031.
            if (YCEIDSet.CD031.ContainsKey(data)) {
                return true;
            } else {
                return false;
            }
        }
    }
}
