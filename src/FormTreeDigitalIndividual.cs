/*
 * Shows the digital individual-ID common settings as a two-column grid, loads each value from
 * DCRSetDataDao and writes each user change straight back to it. Rows 0 and 1 are fixed titles,
 * and each setting row's index equals its TreeDataItem value, so enum casts, DataIdToDao lookups
 * and the literal row numbers all address the same rows. The Load handler builds the cells and
 * calls updateDisplay, and Refresh reloads after an outside update. dataGridViewDataSetDataChk
 * checks typed IDs against other stored IDs, while the CellValueChanged handler saves values,
 * keeps DigitalID all-call flags in step and asks MainFrame to redraw ID lists. The Initializing
 * flag is set from construction until loading ends, and again during Refresh, so both handlers do
 * nothing while the code itself fills cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    // デジタル個別ID共通情報選択画面
    public class FormTreeDigitalIndividual : TreeFormBase
    {
        /// <summary>
        /// Container released by the Dispose override when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only grid on this pane: column 0 holds labels and column 1 the editable values, and
        /// Load hands it to the base class through DgvDataSet.
        /// </summary>
        private LanreVel.DataGridViewExTree dataGridViewDataSet;
        /// <summary>
        /// Label column; read-only, frozen, 200 wide and bold, holding the two titles and the
        /// setting labels.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn columnItem;
        /// <summary>
        /// Value column; although declared as a combo box column, Load replaces the column-1 cell
        /// of every setting row with its own masked text or combo cell, so the column's own cell
        /// type remains only on the two title rows.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn columnData;

        // ツリー選択時の処理対象項目、画面の処理順と対応付け
        private enum TreeDataItem
        {
            /// <summary>
            /// Each value is the grid row the setting occupies. Numbering starts at 2 because rows
            /// 0 and 1 are titles, so OwnIndividualID is row 2, DigitalAllID row 13 and
            /// DigitalSMHistoryOverwrite row 35. Inserting or reordering a member shifts every
            /// later row, so the order must match _LabelIndividualDispData and the literal row
            /// numbers in updateDisplay, useChkGrpCall, useChkAllCall and the change handler.
            /// </summary>
            OwnIndividualID = 2,
            /// <summary>
            /// Row 3; shown instead of row 2 when digit expansion is on, and saved as a digit
            /// string without its $ prefix.
            /// </summary>
            OwnIndividualNoExp,
            /// <summary>
            /// Row 4; a value of 0 locks rows 5 and 6.
            /// </summary>
            DigitalGrpCallUsed,
            OwnGroupID,
            OwnGroupNoExp,
            DigitalDestination,
            /// <summary>
            /// Row 8; hidden when expansion is on, replaced by row 9.
            /// </summary>
            DigitalFixdID,
            DigitalFixedNoExp,
            DigitalResponseDestGrp,
            DigitalGrpRxInterrupt,
            /// <summary>
            /// Row 12; a value of 0 locks the value cell of row 13.
            /// </summary>
            DigitalAllCallUsed,
            /// <summary>
            /// Row 13; hidden when expansion is on, and it has no expanded counterpart row.
            /// </summary>
            DigitalAllID,
            DigitalResponseDestAll,
            DigitalMaster,
            DigitalAnserback,
            DigitalAnserbackRcvDisp,
            DigitalResponseWaitTime,
            DigitalResponseTime,
            DigitalDataTxDelayTime,
            DigitalSMRxType,
            DigitalSMRxAlarmCount,
            DigitalSMRxAlarm,
            DigitalABRxType,
            DigitalABRxAlarmCount,
            DigitalABRxAlarm,
            DigitalMissedCallType,
            DigitalMissedCallCount,
            DigitalMissedCallAlarm,
            DigitalRxHistoryNum,
            DigitalTxHistoryNum,
            DigitalSMHistoryNum,
            DigitalRxHistoryOverwrite,
            DigitalTxHistoryOverwrite,
            DigitalSMHistoryOverwrite
        }

        // ツリー選択項目のDAO対応付け
        private static System.Collections.Generic.Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao = new System.Collections.Generic.Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>()
        {
            {TreeDataItem.OwnIndividualID, DCRSetDataDao.DaoItemId.OwnIndividualID},
            {TreeDataItem.OwnIndividualNoExp, DCRSetDataDao.DaoItemId.OwnIndividualNoExp},
            {TreeDataItem.DigitalGrpCallUsed, DCRSetDataDao.DaoItemId.DigitalGrpCallUsed},
            {TreeDataItem.OwnGroupID, DCRSetDataDao.DaoItemId.OwnGroupID},
            {TreeDataItem.OwnGroupNoExp, DCRSetDataDao.DaoItemId.OwnGroupNoExp},
            {TreeDataItem.DigitalDestination, DCRSetDataDao.DaoItemId.DigitalDestination},
            {TreeDataItem.DigitalFixdID, DCRSetDataDao.DaoItemId.DigitalFixdID},
            {TreeDataItem.DigitalFixedNoExp, DCRSetDataDao.DaoItemId.DigitalFixedNoExp},
            {TreeDataItem.DigitalResponseDestGrp, DCRSetDataDao.DaoItemId.DigitalResponseDestGrp},
            {TreeDataItem.DigitalGrpRxInterrupt, DCRSetDataDao.DaoItemId.DigitalGrpRxInterrupt},
            {TreeDataItem.DigitalAllCallUsed, DCRSetDataDao.DaoItemId.DigitalAllCallUsed},
            {TreeDataItem.DigitalAllID, DCRSetDataDao.DaoItemId.DigitalAllID},
            {TreeDataItem.DigitalResponseDestAll, DCRSetDataDao.DaoItemId.DigitalResponseDestAll},
            {TreeDataItem.DigitalMaster, DCRSetDataDao.DaoItemId.DigitalMaster},
            {TreeDataItem.DigitalAnserback, DCRSetDataDao.DaoItemId.DigitalAnserback},
            {TreeDataItem.DigitalAnserbackRcvDisp, DCRSetDataDao.DaoItemId.DigitalAnserbackRcvDisp},
            {TreeDataItem.DigitalResponseWaitTime, DCRSetDataDao.DaoItemId.DigitalResponseWaitTime},
            {TreeDataItem.DigitalResponseTime, DCRSetDataDao.DaoItemId.DigitalResponseTime},
            {TreeDataItem.DigitalDataTxDelayTime, DCRSetDataDao.DaoItemId.DigitalDataTxDelayTime},
            {TreeDataItem.DigitalSMRxType, DCRSetDataDao.DaoItemId.DigitalSMRxType},
            {TreeDataItem.DigitalSMRxAlarmCount, DCRSetDataDao.DaoItemId.DigitalSMRxAlarmCount},
            {TreeDataItem.DigitalSMRxAlarm, DCRSetDataDao.DaoItemId.DigitalSMRxAlarm},
            {TreeDataItem.DigitalABRxType, DCRSetDataDao.DaoItemId.DigitalABRxType},
            {TreeDataItem.DigitalABRxAlarmCount, DCRSetDataDao.DaoItemId.DigitalABRxAlarmCount},
            {TreeDataItem.DigitalABRxAlarm, DCRSetDataDao.DaoItemId.DigitalABRxAlarm},
            {TreeDataItem.DigitalMissedCallType, DCRSetDataDao.DaoItemId.DigitalMissedCallType},
            {TreeDataItem.DigitalMissedCallCount, DCRSetDataDao.DaoItemId.DigitalMissedCallCount},
            {TreeDataItem.DigitalMissedCallAlarm, DCRSetDataDao.DaoItemId.DigitalMissedCallAlarm},
            {TreeDataItem.DigitalRxHistoryNum, DCRSetDataDao.DaoItemId.DigitalRxHistoryNum},
            {TreeDataItem.DigitalTxHistoryNum, DCRSetDataDao.DaoItemId.DigitalTxHistoryNum},
            {TreeDataItem.DigitalSMHistoryNum, DCRSetDataDao.DaoItemId.DigitalSMHistoryNum},
            {TreeDataItem.DigitalRxHistoryOverwrite, DCRSetDataDao.DaoItemId.DigitalRxHistoryOverwrite},
            {TreeDataItem.DigitalTxHistoryOverwrite, DCRSetDataDao.DaoItemId.DigitalTxHistoryOverwrite},
            {TreeDataItem.DigitalSMHistoryOverwrite, DCRSetDataDao.DaoItemId.DigitalSMHistoryOverwrite}
        };

        /// <summary>
        /// Constructed after MainFrame has loaded; the designer code wires the Load and
        /// CellValueChanged handlers.
        /// </summary>
        public FormTreeDigitalIndividual()
        {
            // MainFormでの初回初期化処理時、MainFrame.Loadの後にインスタンスを生成
            InitializeComponent();
            // Stays true until the Load handler has filled every cell, so value changes raised
            // while the grid is being built are neither validated nor saved.
            Initializing = true;
        }

        /// <summary>
        /// Builds the grid once: disables sorting, registers the grid and the check method, adds
        /// the title and label rows, puts a typed editor cell into every setting row, then loads
        /// values, and only after that clears Initializing and DataChkDisable so that user edits
        /// begin to be checked and saved.
        /// </summary>
        private void FormTreeDigitalIndividual_Load(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn item in dataGridViewDataSet.Columns)
            {
                // Sorting would reorder rows and break the rule that a row index equals its
                // TreeDataItem value; this also overrides the Automatic sort mode the designer set
                // on columnData.
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 親フォームにバインド可能なデータ設定リストをバインドさせる
            DgvDataSet = dataGridViewDataSet;
            // Gives the grid the per-row ID check defined below, which returns false to refuse an
            // edited value.
            dataGridViewDataSet.CheckMethod = dataGridViewDataSetDataChk;

            // テーブルへ項目追加
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuDigital);
            // Second title row; together with MenuDigital above it this fills rows 0 and 1, so the
            // label rows that follow begin at row 2, matching TreeDataItem.
            dataGridViewDataSet.Rows.Add(String.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleIndividual));
            
            // 詳細表示データセットのテーブルへ項目追加
            for (int i = 0; i < GALVORIODigitalSet._LabelIndividualDispData.Count; i++)
            {
                // 個別ID 共通データの設定値リスト表示
                dataGridViewDataSet.Rows.Add(GALVORIODigitalSet._LabelIndividualDispData[i]);
            }

            // Labels are never editable, and the two title rows are locked across both columns.
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            // Both title labels take the disabled-title background so they stand apart from the
            // setting labels.
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // The grid fills the form, whose size the designer sets taller than the grid.
            dataGridViewDataSet.Dock = DockStyle.Fill;

            // dataGridViewDataSetに入力コントロールをセットする
            // 自局ID
            dataGridViewDataSet[1, (int)TreeDataItem.OwnIndividualID] = new DataGridViewMaskedTextBoxCell();
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.OwnIndividualID]).Mask = "000";
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.OwnIndividualID]).ResetOnSpace = false;
            // D3 pads the stored number to three digits, so 7 shows as 007, matching the
            // three-digit mask set above.
            dataGridViewDataSet[1, (int)TreeDataItem.OwnIndividualID].Style.Format = "D3";

            // 自局ID（拡張）
            dataGridViewDataSet[1, (int)TreeDataItem.OwnIndividualNoExp] = new DataGridViewMaskedTextBoxCell();
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.OwnIndividualNoExp]).Mask = "\\$000";
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.OwnIndividualNoExp]).ResetOnSpace = false;
            // The mask takes a literal $ followed by three digits; the display format escapes $
            // and uses ###, so 12 shows as $12 and 0 as a bare $.
            dataGridViewDataSet[1, (int)TreeDataItem.OwnIndividualNoExp].Style.Format = "\\$###";

            // 広域ＩＤ使用
            DataGridViewComboBoxCell DgvCell_DigitalGrpCallUsed = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD101);
            // The cell is kept in a local because the DigitalAllCallUsed row is later built from
            // it through DgvCmbCloneCellGet.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalGrpCallUsed] = DgvCell_DigitalGrpCallUsed;

            // 自局グループID
            dataGridViewDataSet[1, (int)TreeDataItem.OwnGroupID] = new DataGridViewMaskedTextBoxCell();
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.OwnGroupID]).Mask = "000";
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.OwnGroupID]).ResetOnSpace = false;
            // Group ID uses the same three-digit mask and D3 format as the own individual ID.
            dataGridViewDataSet[1, (int)TreeDataItem.OwnGroupID].Style.Format = "D3";

            // 自局グループID（拡張）
            dataGridViewDataSet[1, (int)TreeDataItem.OwnGroupNoExp] = new DataGridViewMaskedTextBoxCell();
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.OwnGroupNoExp]).Mask = "\\$000";
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.OwnGroupNoExp]).ResetOnSpace = false;
            // Expanded group ID uses the same $ mask and ### format as the expanded own ID.
            dataGridViewDataSet[1, (int)TreeDataItem.OwnGroupNoExp].Style.Format = "\\$###";

            // 送信先選択設定
            DataGridViewComboBoxCell DgvCell_DigitalDestination = UICommon.DgvCmbCellGet(GALVORIOAnalogSet.CD203);
            // This list comes from the analog set's CD203, unlike the digital and common lists
            // around it.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalDestination] = DgvCell_DigitalDestination;

            // 固定局ID
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalFixdID] = new DataGridViewMaskedTextBoxCell();
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.DigitalFixdID]).Mask = "000";
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.DigitalFixdID]).ResetOnSpace = false;
            // Fixed-station ID shares the three-digit mask and D3 format of the other plain IDs.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalFixdID].Style.Format = "D3";

            // 固定局ID（拡張）
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalFixedNoExp] = new DataGridViewMaskedTextBoxCell();
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.DigitalFixedNoExp]).Mask = "\\$000";
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.DigitalFixedNoExp]).ResetOnSpace = false;
            // The expanded fixed ID cell gets the $ mask, but updateDisplay fills it with a string
            // already carrying the $.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalFixedNoExp].Style.Format = "\\$###";

            // デジタル返信宛先グループID
            DataGridViewComboBoxCell DgvCell_DigitalResponseDestGrp = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD113);
            // Each combo row below gets its choices from the named list through
            // UICommon.DgvCmbCellGet.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalResponseDestGrp] = DgvCell_DigitalResponseDestGrp;

            // デジタルグループ割込受信設定
            DataGridViewComboBoxCell DgvCell_DigitalGrpRxInterrupt = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD016);
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalGrpRxInterrupt] = DgvCell_DigitalGrpRxInterrupt;

            // 一斉ＩＤ使用
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalAllCallUsed] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalGrpCallUsed);

            // 一斉ＩＤ
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalAllID] = new DataGridViewMaskedTextBoxCell();
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.DigitalAllID]).Mask = "000";
            ((DataGridViewMaskedTextBoxCell)dataGridViewDataSet[1, (int)TreeDataItem.DigitalAllID]).ResetOnSpace = false;
            // All-call ID is three-digit only; there is no expanded all-call row in this grid.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalAllID].Style.Format = "D3";

            // デジタル返信宛先一斉ＩＤ
            DataGridViewComboBoxCell DgvCell_DigitalResponseDestAll = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD114);
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalResponseDestAll] = DgvCell_DigitalResponseDestAll;

            // マスターモード設定
            DataGridViewComboBoxCell DgvCell_DigitalMaster = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD115);
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalMaster] = DgvCell_DigitalMaster;

            // アンサーバック
            DataGridViewComboBoxCell DgvCell_DigitalAnserback = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            // Unlike its neighbours, this row receives the result of DgvCmbCloneCellGet on the
            // CD002 cell rather than that cell itself.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalAnserback] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalAnserback);

            // アンサーバック受信表示
            DataGridViewComboBoxCell DgvCell_DigitalAnserbackRcvDisp = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD131);
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalAnserbackRcvDisp] = DgvCell_DigitalAnserbackRcvDisp;

            // 返信待受時間
            DataGridViewComboBoxCell DgvCell_DigitalResponseWaitTime = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD119);
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalResponseWaitTime] = DgvCell_DigitalResponseWaitTime;

            // 返信遅延時間
            DataGridViewComboBoxCell DgvCell_DigitalResponseTime = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD120);
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalResponseTime] = DgvCell_DigitalResponseTime;

            // データ送信遅延時間
            DataGridViewComboBoxCell DgvCell_DigitalDataTxDelayTime = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD122);
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalDataTxDelayTime] = DgvCell_DigitalDataTxDelayTime;

            // デジタル受信タイプ
            DataGridViewComboBoxCell DgvCell_DigitalSMRxType = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD104);
            // Kept in a local because the answer-back receive type and missed-call type rows are
            // both built from it.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalSMRxType] = DgvCell_DigitalSMRxType;

            // デジタル受信アラーム時間
            DataGridViewComboBoxCell DgvCell_DigitalSMRxAlarmCount = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.cmbCountFormat, GALVORIOCommonSet.CD912Max);
            // A numeric combo built from a count format and the CD912Max upper bound; the
            // answer-back alarm count row is built from it.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalSMRxAlarmCount] = DgvCell_DigitalSMRxAlarmCount;

            // デジタル受信アラーム時間音
            DataGridViewComboBoxCell DgvCell_DigitalSMRxAlarm = UICommon.DgvCmbCellGet(GALVORIOCommonSet.DgvCmbCD914Get());
            // Its list comes from DgvCmbCD914Get; the answer-back and missed-call alarm sound rows
            // are built from this cell.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalSMRxAlarm] = DgvCell_DigitalSMRxAlarm;

            // アンサーバック受信タイプ
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalABRxType] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalSMRxType);

            // アンサーバック受信アラーム時間
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalABRxAlarmCount] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalSMRxAlarmCount);

            // アンサーバック受信アラーム時間音
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalABRxAlarm] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalSMRxAlarm);

            // 着信不在タイプ
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalMissedCallType] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalSMRxType);

            // 着信不在アラーム時間
            DataGridViewComboBoxCell DgvCell_DigitalMissedCallCount = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD116);
            // Missed-call count uses its own CD116 list instead of the numeric list shared by the
            // other two alarm counts.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalMissedCallCount] = DgvCell_DigitalMissedCallCount;

            // 着信不在アラーム時間音
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalMissedCallAlarm] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalSMRxAlarm);

            // 受信履歴表示件数
            DataGridViewComboBoxCell DgvCell_DigitalRxHistoryNum = UICommon.DgvCmbNumCellGet(GALVORIODigitalSet.CD919Max);
            // Numeric combo bounded by CD919Max; the transmit and SM history count rows are built
            // from it.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalRxHistoryNum] = DgvCell_DigitalRxHistoryNum;

            // 送信履歴表示件数
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalTxHistoryNum] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalRxHistoryNum);

            // 着信履歴表示件数
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalSMHistoryNum] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalRxHistoryNum);

            // 受信履歴表示上書き
            DataGridViewComboBoxCell DgvCell_DigitalRxHistoryOverwrite = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD004);
            // CD004 list; the transmit and SM history overwrite rows are built from this cell.
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalRxHistoryOverwrite] = DgvCell_DigitalRxHistoryOverwrite;

            // 送信履歴表示上書き
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalTxHistoryOverwrite] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalRxHistoryOverwrite);

            // 着信履歴表示上書き
            dataGridViewDataSet[1, (int)TreeDataItem.DigitalSMHistoryOverwrite] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(DgvCell_DigitalRxHistoryOverwrite);

            // InitSet runs once every cell is in place, before any values are loaded;
            // updateDisplay then fills the values and applies visibility and locks.
            dataGridViewDataSet.InitSet();
            updateDisplay();

            // Clearing the flags last means the value writes made by updateDisplay reached neither
            // the DAO nor the ID check.
            Initializing = false;
            // Grid value checking is active from here on; Refresh switches it off and on again
            // together with Initializing.
            dataGridViewDataSet.DataChkDisable = false;
        }

        // 管理コマンドによるPIO更新が行われた場合の更新表示
        public override void Refresh()
        {
            // Both guards go up before reloading, so the values that updateDisplay writes are
            // neither rechecked nor saved back; they come down in reverse order afterwards.
            dataGridViewDataSet.DataChkDisable = true;
            Initializing = true;

            updateDisplay();

            Initializing = false;
            dataGridViewDataSet.DataChkDisable = false;
        }

        // データベースから設定値を取得して画面を更新
        private void updateDisplay()
        {
            // Reads every mapped setting into column 1 of the row named by its TreeDataItem key,
            // then sets which ID rows are visible and which are locked; the lock helpers read grid
            // values, so they must run after the load loop.
            DCRSetDataDao dao = new DCRSetDataDao();

            foreach (KeyValuePair<TreeDataItem, DCRSetDataDao.DaoItemId> item in DataIdToDao)
            {
                // GetItemData returns an object, and its runtime type decides how the cell value
                // is set below.
                object ItemData = dao.GetItemData(item.Value);

                if (item.Key == TreeDataItem.DigitalFixedNoExp) // 固定局ID（拡張）のみ表示形式文字列
                {
                    // The expanded fixed ID must be a boxed Int32 here; the \$0 format adds a
                    // literal $ and keeps a zero digit, so 12 becomes $12 and 0 becomes $0,
                    // whereas the cell's ### style would show 0 as a bare $.
                    Int32 num32 = (Int32)ItemData;
                    dataGridViewDataSet[1, (int)item.Key].Value = num32.ToString("\\$0");
                }
                else if (ItemData is Int32)
                {
                    // Int32 values go in unchanged so masked ID cells can format them with D3 or
                    // \$###.
                    dataGridViewDataSet[1, (int)item.Key].Value = (Int32)ItemData;
                }
                else
                {
                    // Any other value is stored as a byte, so a Boolean becomes 1 or 0, which is
                    // the form the 0 tests in useChkGrpCall and useChkAllCall read.
                    dataGridViewDataSet[1, (int)item.Key].Value = Convert.ToByte(ItemData);
                }
            }

            // 桁数拡張時の無効項目切換え
            if ((Boolean)dao.GetItemData(DCRSetDataDao.DaoItemId.DigitalExpansionUsed))
            {
                // With digit expansion on, the three-digit rows 2, 5, 8 and 13 are hidden and the
                // $ rows 3, 6 and 9 are shown; the else branch does the reverse.
                dataGridViewDataSet.Rows[2].Visible = false;
                dataGridViewDataSet.Rows[5].Visible = false;
                dataGridViewDataSet.Rows[8].Visible = false;
                dataGridViewDataSet.Rows[13].Visible = false;
                dataGridViewDataSet.Rows[3].Visible = true;
                dataGridViewDataSet.Rows[6].Visible = true;
                dataGridViewDataSet.Rows[9].Visible = true;
                // The current cell has to be on a visible row, so it moves to row 3 here and to
                // row 2 in the other branch.
                dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 3];
            }
            else
            {
                dataGridViewDataSet.Rows[2].Visible = true;
                dataGridViewDataSet.Rows[5].Visible = true;
                dataGridViewDataSet.Rows[8].Visible = true;
                dataGridViewDataSet.Rows[13].Visible = true;
                dataGridViewDataSet.Rows[3].Visible = false;
                dataGridViewDataSet.Rows[6].Visible = false;
                dataGridViewDataSet.Rows[9].Visible = false;
                dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];
            }

            // 広域通信設定項目のチェックによる無効設定
            useChkGrpCall();

            // 一斉通信設定項目のチェックによる無効設定
            useChkAllCall();
        }

        // 広域通信設定項目のチェックによる無効設定
        private void useChkGrpCall()
        {
            // Row 4 is DigitalGrpCallUsed: 0 makes the plain and expanded group ID rows 5 and 6
            // read-only and shades their value cells, and any other value unlocks them and resets
            // the colour to Color.Empty so the default style shows again.
            if (Convert.ToByte(dataGridViewDataSet[1, 4].Value) == 0)
            {
                dataGridViewDataSet.Rows[5].ReadOnly = true;    // グループID（局部）
                dataGridViewDataSet[1, 5].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                dataGridViewDataSet.Rows[6].ReadOnly = true;    // グループID（拡張）
                dataGridViewDataSet[1, 6].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            }
            else
            {
                dataGridViewDataSet.Rows[5].ReadOnly = false;   // グループID（局部）
                dataGridViewDataSet[1, 5].Style.BackColor = Color.Empty;
                dataGridViewDataSet.Rows[6].ReadOnly = false;   // グループID（拡張）
                dataGridViewDataSet[1, 6].Style.BackColor = Color.Empty;
            }
        }

        // 一斉通信設定項目のチェックによる無効設定
        private void useChkAllCall()
        {
            // Row 12 is DigitalAllCallUsed: 0 locks only the value cell of row 13, DigitalAllID,
            // rather than the whole row, and any other value unlocks it.
            if (Convert.ToByte(dataGridViewDataSet[1, 12].Value) == 0)
            {
                dataGridViewDataSet[1, 13].ReadOnly = true;     // 一斉ID
                dataGridViewDataSet[1, 13].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            }
            else
            {
                dataGridViewDataSet[1, 13].ReadOnly = false;    // 一斉ID
                dataGridViewDataSet[1, 13].Style.BackColor = Color.Empty;
            }
        }

        // セル内データの妥当性確認
        private bool dataGridViewDataSetDataChk(DataGridViewCellEventArgs e)
        {
            // 初期化中は処理しない
            if (Initializing == true)
            {
                // While the pane is loading or refreshing, every value passes unchecked.
                return true;
            }

            // Rows without a case below, including title rows 0 and 1, keep this true and pass.
            Boolean chkResult = true;
            int iColumn = e.ColumnIndex;    // 操作中列
            int iRow = e.RowIndex;          // 操作中行
            // The check runs on the formatted text, so an expanded ID arrives with its prefix,
            // such as $012.
            String checkBuff = dataGridViewDataSet[iColumn, iRow].FormattedValue.ToString();

            // The row index is read directly as a TreeDataItem, relying on the row-equals-enum
            // layout.
            switch ((TreeDataItem)iRow)
            {
                case TreeDataItem.OwnIndividualID:
                    // The numeric check against table TB004 with message EI001 runs first; only
                    // when it passes is the edit ended and the cross-ID duplicate check run.
                    chkResult = dataGridViewDataSet.DgvTBLDataNumChkUndo(checkBuff, YCETBData.TBdataID.TB004, GALVORIOResources.EI001, e);
                    if (chkResult == true)
                    {
                        dataGridViewDataSet.ExEditCellEnd();

                        if (chkIndividualIDType(checkBuff) == false)
                        {
                            // On a duplicate, DataChkDisable is raised while the previous
                            // UpdateData value is written back, so that restore is not itself
                            // checked, and false refuses the edit.
                            dataGridViewDataSet.DataChkDisable = true;
                            dataGridViewDataSet[iColumn, iRow].Value = dataGridViewDataSet.UpdateData;
                            dataGridViewDataSet.DataChkDisable = false;
                            return false;
                        }
                    }

                    break;

                case TreeDataItem.OwnIndividualNoExp:
                    // Everything but digits is removed, so $012 becomes 012, before the check
                    // against TB005.
                    checkBuff = System.Text.RegularExpressions.Regex.Replace(checkBuff, @"[^0-9]", "");
                    chkResult = dataGridViewDataSet.DgvTBLDataNumChkUndo(checkBuff, YCETBData.TBdataID.TB005, GALVORIOResources.EI001, e);
                    if (chkResult == true)
                    {
                        dataGridViewDataSet.ExEditCellEnd();

                        if (chkIndividualNoExpType(checkBuff) == false)
                        {
                            dataGridViewDataSet.DataChkDisable = true;
                            dataGridViewDataSet[iColumn, iRow].Value = dataGridViewDataSet.UpdateData;
                            dataGridViewDataSet.DataChkDisable = false;
                            return false;
                        }
                    }

                    break;

                case TreeDataItem.OwnGroupID:
                    // Group ID shares table TB004 with the own ID but uses the group duplicate
                    // rules.
                    chkResult = dataGridViewDataSet.DgvTBLDataNumChkUndo(checkBuff, YCETBData.TBdataID.TB004, GALVORIOResources.EI001, e);
                    if (chkResult == true)
                    {
                        dataGridViewDataSet.ExEditCellEnd();

                        if (chkGrpIDType(checkBuff) == false)
                        {
                            dataGridViewDataSet.DataChkDisable = true;
                            dataGridViewDataSet[iColumn, iRow].Value = dataGridViewDataSet.UpdateData;
                            dataGridViewDataSet.DataChkDisable = false;
                            return false;
                        }
                    }

                    break;

                case TreeDataItem.OwnGroupNoExp:
                    // Expanded group ID is stripped to digits and checked against TB005, like the
                    // expanded own ID.
                    checkBuff = System.Text.RegularExpressions.Regex.Replace(checkBuff, @"[^0-9]", "");
                    chkResult = dataGridViewDataSet.DgvTBLDataNumChkUndo(checkBuff, YCETBData.TBdataID.TB005, GALVORIOResources.EI001, e);
                    if (chkResult == true)
                    {
                        dataGridViewDataSet.ExEditCellEnd();

                        if (chkGrpIDExpType(checkBuff) == false)
                        {
                            dataGridViewDataSet.DataChkDisable = true;
                            dataGridViewDataSet[iColumn, iRow].Value = dataGridViewDataSet.UpdateData;
                            dataGridViewDataSet.DataChkDisable = false;
                            return false;
                        }
                    }

                    break;

                case TreeDataItem.DigitalFixdID:
                    // Fixed-station ID is checked against TB004 and then against the fixed-ID
                    // duplicate rules.
                    chkResult = dataGridViewDataSet.DgvTBLDataNumChkUndo(checkBuff, YCETBData.TBdataID.TB004, GALVORIOResources.EI001, e);
                    if (chkResult == true)
                    {
                        dataGridViewDataSet.ExEditCellEnd();

                        if (chkFixdIDType(checkBuff) == false)
                        {
                            dataGridViewDataSet.DataChkDisable = true;
                            dataGridViewDataSet[iColumn, iRow].Value = dataGridViewDataSet.UpdateData;
                            dataGridViewDataSet.DataChkDisable = false;
                            return false;
                        }
                    }

                    break;

                case TreeDataItem.DigitalFixedNoExp:
                    checkBuff = System.Text.RegularExpressions.Regex.Replace(checkBuff, @"[^0-9]", "");
                    // Expanded fixed ID is checked against TB009 rather than TB005.
                    chkResult = dataGridViewDataSet.DgvTBLDataNumChkUndo(checkBuff, YCETBData.TBdataID.TB009, GALVORIOResources.EI001, e);
                    if (chkResult == true)
                    {
                        dataGridViewDataSet.ExEditCellEnd();

                        if (chkFixdIDExpType(checkBuff) == false)
                        {
                            dataGridViewDataSet.DataChkDisable = true;
                            dataGridViewDataSet[iColumn, iRow].Value = dataGridViewDataSet.UpdateData;
                            dataGridViewDataSet.DataChkDisable = false;
                            return false;
                        }
                    }

                    break;

                case TreeDataItem.DigitalAllID:
                    // All-call ID is checked against TB004 and then against the all-call duplicate
                    // rules.
                    chkResult = dataGridViewDataSet.DgvTBLDataNumChkUndo(checkBuff, YCETBData.TBdataID.TB004, GALVORIOResources.EI001, e);
                    if (chkResult == true)
                    {
                        dataGridViewDataSet.ExEditCellEnd();

                        if (chkAllIDType(checkBuff) == false)
                        {
                            dataGridViewDataSet.DataChkDisable = true;
                            dataGridViewDataSet[iColumn, iRow].Value = dataGridViewDataSet.UpdateData;
                            dataGridViewDataSet.DataChkDisable = false;
                            return false;
                        }
                    }

                    break;

                default:
                    break;
            }

            // True when the row's first check passed and no duplicate was found, or when the row
            // has no check.
            return chkResult;
        }

        //---- 登録局IDの重複確認　開始
        //
        // 自局ＩＤ登録画面
        private bool chkIndividualIDType(String setData)
        {
            // Accepts an own individual ID only if it differs from the stored all-call, emergency
            // all, emergency individual and fixed-destination IDs, tested in that order with the
            // first match named in an EI002 warning, and if its DigitalID record has neither
            // UsedFlg nor CallMode set.
            DigitalIDDao idDao = new DigitalIDDao();
            DCRSetDataDao setDao = new DCRSetDataDao();
            // Convert.ToInt16 parses the digit text, so "012" gives 12.
            Int32 SetIDRec = Convert.ToInt16(setData);
            
            if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalAllID))) // 一斉
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "一斉ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.EmgAllId))) // 緊急一斉
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "緊急一斉ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.EmgIndId))) // 緊急個別
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "緊急個別ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.FixedID))) // 固定局
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "固定宛先ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Plain IDs use the number itself as the DigitalID record key, unlike the expanded
            // checks, which subtract 1.
            DigitalID checkSetData = idDao.GetDigitalIDData(SetIDRec);

            // 他通信設定項目での使用確認
            if (checkSetData.UsedFlg == true || checkSetData.CallMode == true)
            {
                // An individual ID needs a record with CallMode false, the opposite of the rule in
                // chkGrpIDType.
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        // 自局グループID画面
        private bool chkGrpIDType(String setData)
        {
            // Group ID is compared only with the all-call and emergency all IDs, and then needs a
            // record that is unused with CallMode set.
            DigitalIDDao idDao = new DigitalIDDao();
            DCRSetDataDao setDao = new DCRSetDataDao();
            Int32 SetIDRec = Convert.ToInt16(setData);

            if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalAllID))) // 一斉
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "一斉ＩＤ"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.EmgAllId))) // 緊急一斉
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "緊急一斉ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            DigitalID checkSetData = idDao.GetDigitalIDData(SetIDRec);

            // 他通信設定項目での使用確認
            if (checkSetData.UsedFlg == true || checkSetData.CallMode == false)
            {
                // UsedFlg true or CallMode false is refused, so only an unused call-mode record
                // qualifies.
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        // 固定局ID画面
        private bool chkFixdIDType(String setData)
        {
            // Fixed-station ID is compared with the own, emergency all and emergency individual
            // IDs; no DigitalID record flags are examined.
            DigitalIDDao idDao = new DigitalIDDao();
            DCRSetDataDao setDao = new DCRSetDataDao();
            Int32 SetIDRec = Convert.ToInt16(setData);
            
            if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.OwnIndividualID))) // 自局
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "自局ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.EmgAllId))) // 緊急一斉
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "緊急一斉ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.EmgIndId))) // 緊急個別
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "緊急個別ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        // 一斉ＩＤ画面
        private bool chkAllIDType(String setData)
        {
            // All-call ID is compared with the own, own group and emergency all IDs, then refused
            // only for UsedFlg; CallMode is not examined.
            DigitalIDDao idDao = new DigitalIDDao();
            DCRSetDataDao setDao = new DCRSetDataDao();
            Int32 SetIDRec = Convert.ToInt16(setData);

            if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.OwnIndividualID))) // 自局
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "自局ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.OwnGroupID))) // 自局グループ
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "自局グループID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (SetIDRec == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.EmgAllId))) // 緊急一斉
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "緊急一斉ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            DigitalID checkSetData = idDao.GetDigitalIDData(SetIDRec);

            // 他通信設定項目での使用確認
            if (checkSetData.UsedFlg == true)
            {
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        // 自局ＩＤ（拡張）登録画面
        private bool chkIndividualNoExpType(String setData)
        {
            // Refuses an expanded own ID whose record is in use, is a call-mode record, or carries
            // the stored expanded all-call ID; each case shows a warning and returns false.
            DigitalIDExpDao idDao = new DigitalIDExpDao();
            DCRSetDataDao setDao = new DCRSetDataDao();
            // Expanded records are indexed from zero while shown numbers start at 1, so $012
            // arrives as 012 and reads record 11.
            Int32 SetIDRec = Convert.ToInt16(setData) - 1;

            DigitalIDExp checkSetData = idDao.GetDigitalIDExpData(SetIDRec);

            // 他通信設定項目での使用確認
            if (checkSetData.UsedFlg == true)
            {
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // 呼出設定
            if (checkSetData.CallMode == true)
            {
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            //「自局局番号（拡張）」設定項目
            if (checkSetData.ID == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalAllIDExp))) // 一斉（拡張）
            {
                // The record's ID field, not the typed number, is compared with DigitalAllIDExp.
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "一斉ＩＤ"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        // 自局グループID（拡張）登録画面
        private bool chkGrpIDExpType(String setData)
        {
            // Uses the same zero-based lookup; the record must be unused with CallMode set, and
            // its ID must differ from the expanded all-call ID.
            DigitalIDExpDao idDao = new DigitalIDExpDao();
            DCRSetDataDao setDao = new DCRSetDataDao();
            Int32 SetIDRec = Convert.ToInt16(setData) - 1;

            DigitalIDExp checkSetData = idDao.GetDigitalIDExpData(SetIDRec);

            // 呼出設定項目での使用確認
            if (checkSetData.UsedFlg == true || checkSetData.CallMode == false)
            {
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            //「自局局番号（拡張）」設定項目
            if (checkSetData.ID == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalAllIDExp))) // 一斉（拡張）
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "一斉ＩＤ"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        // 固定局ID（拡張）登録画面
        private bool chkFixdIDExpType(String setData)
        {
            DigitalIDExpDao idDao = new DigitalIDExpDao();
            DCRSetDataDao setDao = new DCRSetDataDao();

            // The number equal to YCEIDSet.DigitalExpAllDisp is accepted at once, with no record
            // lookup or duplicate test.
            if (Convert.ToInt16(setData) == YCEIDSet.DigitalExpAllDisp)
            {
                return true; // 一斉
            }

            // Other numbers map to record n - 1, so $100 reads record 99, which is refused if in
            // use or if its ID matches the stored expanded own ID or expanded emergency individual
            // ID.
            Int32 SetIDRec = Convert.ToInt16(setData) - 1;

            DigitalIDExp checkSetData = idDao.GetDigitalIDExpData(SetIDRec);

            // 他通信設定項目での使用確認
            if (checkSetData.UsedFlg == true)
            {
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // 「固定宛先」設定項目
            if (checkSetData.ID == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.OwnIndividualNoExp))) // 自局（拡張）
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "自局ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (checkSetData.ID == Convert.ToInt16(setDao.GetItemData(DCRSetDataDao.DaoItemId.EmgIndNoExp))) // 緊急個別（拡張）
            {
                MessageBox.Show(String.Format(GALVORIOResources.EI002, "緊急個別ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }
        //---- 登録局IDの重複確認　終了

        // セル内データ変更時の処理
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 初期化中は処理しない
            if (Initializing == true)
            {
                // Loads and Refresh change cells too, and while Initializing is set those changes
                // are not saved or acted on.
                return;
            }
            // Only column 1 holds setting values, and a negative row index is not a data row.
            if (e.RowIndex < 0 || e.ColumnIndex != 1) // 設定値のセルのみ有効
            {
                return;
            }

            DCRSetDataDao appSetData = new DCRSetDataDao();

            // Null when the pane is not hosted by a MainFrame; each list redraw below is then
            // skipped.
            MainFrame mainForm = this.ParentForm as MainFrame;

            if (((TreeDataItem)e.RowIndex) == TreeDataItem.DigitalAllID)
            {
                // This runs before SetItemData, so the DAO still holds the previous all-call ID:
                // its record's AllMode is cleared and the new ID's record gets AllMode set.
                // Changing 5 to 9 clears record 5 and sets record 9.
                Int32 setGrpNum = Convert.ToInt16(appSetData.GetItemData(DataIdToDao[(TreeDataItem)e.RowIndex]));
                setDigitalIDAll(setGrpNum, false);

                setGrpNum = Convert.ToInt16(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                setDigitalIDAll(setGrpNum, true);
            }

            // 拡張IDは数字のみを登録する
            if (e.RowIndex == 3 || e.RowIndex == 6 || e.RowIndex == 9)
            {
                // Rows 3, 6 and 9 hold the expanded IDs and are saved as digit strings, so $012 is
                // saved as 012; every other row saves its cell value unchanged.
                string b = System.Text.RegularExpressions.Regex.Replace(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value.ToString(), @"[^0-9]", "");
                appSetData.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], b);
            }
            else
            {
                appSetData.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }

            // The value is already saved at this point, so DAO reads below see the new setting.
            switch ((TreeDataItem)e.RowIndex)
            {
                // デジタル設定
                case TreeDataItem.OwnIndividualID:
                    // 詳細表示対応設定項目
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt16(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), YCETBData.TBdataID.TB004, e);

                    // Plain-ID changes redraw the FormIDSetDigital list; the same 255 is passed on
                    // every redraw in this handler.
                    if (mainForm != null) mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigital).Name, 255);
                    break;

                case TreeDataItem.OwnIndividualNoExp:
                    // Expanded-ID changes redraw the FormIDSetDigitalExp list instead.
                    if (mainForm != null) mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigitalExp).Name, 255);
                    break;

                case TreeDataItem.DigitalGrpCallUsed:
                    // Re-applies the group ID lock for the new value, then redraws the list
                    // matching the current expansion mode.
                    useChkGrpCall();
                    if (mainForm != null)
                    {
                        if ((Boolean)appSetData.GetItemData(DCRSetDataDao.DaoItemId.DigitalExpansionUsed))
                        {
                            mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigitalExp).Name, 255);
                        }
                        else
                        {
                            mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigital).Name, 255);
                        }
                    }

                    break;

                case TreeDataItem.OwnGroupID:
                    // 詳細表示対応設定項目
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt16(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), YCETBData.TBdataID.TB004, e);

                    if (mainForm != null) mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigital).Name, 255);
                    break;

                case TreeDataItem.OwnGroupNoExp:
                    if (mainForm != null) mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigitalExp).Name, 255);
                    break;

                case TreeDataItem.DigitalFixdID:
                    // 詳細表示対応設定項目
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt16(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), YCETBData.TBdataID.TB004, e);

                    if (mainForm != null) mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigital).Name, 255);
                    break;

                case TreeDataItem.DigitalFixedNoExp:
                    if (mainForm != null) mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigitalExp).Name, 255);
                    break;

                case TreeDataItem.DigitalAllCallUsed:
                    // 一斉ＩＤ設定変更に合わせて一斉呼出SW設定を更新する
                    Int32 oldSetGrpNo = Convert.ToInt16(appSetData.GetItemData(DCRSetDataDao.DaoItemId.DigitalAllID));
                    // DigitalAllCallUsed was saved just above, so this reads the new on/off value
                    // and copies it onto the all-call ID record's AllMode; turning it off with
                    // all-call ID 9 clears record 9's flag.
                    Boolean oldSetCallMode = Convert.ToBoolean(appSetData.GetItemData(DCRSetDataDao.DaoItemId.DigitalAllCallUsed));
                    setDigitalIDAll(oldSetGrpNo, oldSetCallMode);

                    // Locks or unlocks the all-call ID cell to follow the new value.
                    useChkAllCall();
                    if (mainForm != null)
                    {
                        if ((Boolean)appSetData.GetItemData(DCRSetDataDao.DaoItemId.DigitalExpansionUsed))
                        {
                            mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigitalExp).Name, 255);
                        }
                        else
                        {
                            mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigital).Name, 255);
                        }
                    }
                    break;

                case TreeDataItem.DigitalAllID:
                    // 詳細表示対応設定項目
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt16(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), YCETBData.TBdataID.TB004, e);

                    if (mainForm != null) mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigital).Name, 255);
                    break;

                case TreeDataItem.DigitalMaster:
                    // 非表示変更の可能性のあるコントロールがついた項目
                    if (mainForm != null)
                    {
                        // A master mode change only redraws the list for the active expansion
                        // mode.
                        if ((Boolean)appSetData.GetItemData(DCRSetDataDao.DaoItemId.DigitalExpansionUsed))
                        {
                            mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigitalExp).Name, 255);
                        }
                        else
                        {
                            mainForm.UpdateListReDisplay(typeof(LanreVel.FormIDSetDigital).Name, 255);
                        }
                    }
                    break;

                // 画面更新を行わない設定項目
                case TreeDataItem.DigitalDestination:
                // These rows and every unlisted row are saved above with no further action.
                case TreeDataItem.DigitalResponseDestGrp:
                case TreeDataItem.DigitalGrpRxInterrupt:
                case TreeDataItem.DigitalResponseDestAll:
                default:
                    break;
            }

        }

        // 一斉ＩＤ更新時の処理
        private void setDigitalIDAll(int setIndex, Boolean mode)
        {
            // Writes the AllMode flag of the DigitalID record at setIndex; called both when the
            // all-call ID moves and when all-call use is switched.
            DigitalIDDao sndIdDao = new DigitalIDDao();

            // デジタルＩＤの更新
            sndIdDao.SetItemData(setIndex, DigitalIDDao.DaoItemId.AllMode, mode);
        }

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose call and only if one exists,
            // before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewDataSet = new DataGridViewExTree();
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
            this.dataGridViewDataSet.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDataSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataSet.ColumnHeadersVisible = false;
            this.dataGridViewDataSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnItem,
            this.columnData});
            this.dataGridViewDataSet.DataSetFlag = false;
            this.dataGridViewDataSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataSet.RowSelectMode = false;
            this.dataGridViewDataSet.RowTemplate.Height = 21;
            this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(340, 558);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 14;
            this.dataGridViewDataSet.TreeModeFlag = true;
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
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnData.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnData.Frozen = true;
            this.columnData.HeaderText = "設定値";
            this.columnData.Name = "columnData";
            this.columnData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnData.Width = 140;
            // 
            // FormTreeDigitalIndividual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 800);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTreeDigitalIndividual";
            this.Text = "FormTreeDigitalIndividual";
            this.Load += new System.EventHandler(this.FormTreeDigitalIndividual_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
