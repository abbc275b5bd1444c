/*
 * Shows the digital CUE settings in a two-column tree grid, reading them from DCRSetDataDao and
 * writing each change back. Load adds two read-only title rows and one labelled row for each entry
 * of _LabelCUEDispData. It fills the value column of rows 2 to 19 with combo cells and, for the
 * last two rows, three-digit masked text cells. updateDisplay then loads the stored values. Edits
 * first pass through dataGridViewDataSetDataChk, which the grid calls through CheckMethod;
 * CellValueChanged then saves them. Initializing, together with DataChkDisable (true in the
 * designer, cleared at the end of Load), keeps the values written while the grid is filled from
 * being checked or saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// デジタルCUE設定
    /// </summary>
    public partial class FormTreeDigitalCUE : TreeFormBase
    {
        public FormTreeDigitalCUE()
        {
            InitializeComponent();
            // Set before Load so that both the check method and the change handler treat the grid
            // fill as initialization.
            Initializing = true;
        }

        private void FormTreeDigitalCUE_Load(object sender, EventArgs e)
        {
            // 全カラムをソートしない指定にする(並び変えによる表示位置ズレを抑止するため)
            foreach (var item in dataGridViewDataSet.Columns)
            {
                ((DataGridViewColumn)item).SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DgvDataSet = dataGridViewDataSet;
            // The grid calls this method to validate input; its result decides whether the entered
            // value is accepted.
            dataGridViewDataSet.CheckMethod = dataGridViewDataSetDataChk;

            // 表示データ設定
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuDigital);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleCUE));

            for (int i = 0; i < GALVORIODigitalSet._LabelCUEDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIODigitalSet._LabelCUEDispData[i]);
            }

            dataGridViewDataSet.Columns[0].ReadOnly = true;
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            // Each row from 2 to 17 gets its own choice cell. Rows 14 and 15 get numeric choice
            // lists bounded by CD935Max and CD936Max instead of fixed tables.
            var cmbCD128 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD128); dataGridViewDataSet[1, 2] = cmbCD128;
            var cmbCD404 = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD404); dataGridViewDataSet[1, 3] = cmbCD404;
            var cmbCD129 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD129); dataGridViewDataSet[1, 4] = cmbCD129;
            var cmbCD123 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD123); dataGridViewDataSet[1, 5] = cmbCD123;
            var cmbCD124 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD124); dataGridViewDataSet[1, 6] = cmbCD124;
            var cmbCD127 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD127); dataGridViewDataSet[1, 7] = cmbCD127;
            var cmbCD111 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD111); dataGridViewDataSet[1, 8] = cmbCD111;
            // Rows 8 and 9 share the CD111 choices, but row 9 needs a clone because one cell
            // instance cannot occupy two grid positions.
            dataGridViewDataSet[1, 9] = UICommon.DgvCmbCloneCellGet(cmbCD111);
            var cmbCD002 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002); dataGridViewDataSet[1, 10] = cmbCD002;
            var cmbCD104 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD104); dataGridViewDataSet[1, 11] = cmbCD104;
            var cmbCD914 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.DgvCmbCD914Get()); dataGridViewDataSet[1, 12] = cmbCD914;
            var cmbCD125 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD125); dataGridViewDataSet[1, 13] = cmbCD125;
            var cmbCD935 = UICommon.DgvCmbNumCellGet(GALVORIODigitalSet.CD935Max); dataGridViewDataSet[1, 14] = cmbCD935;
            var cmbCD936 = UICommon.DgvCmbNumCellGet(GALVORIODigitalSet.CD936Max); dataGridViewDataSet[1, 15] = cmbCD936;
            var cmbCD005 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD005); dataGridViewDataSet[1, 16] = cmbCD005;
            var cmbCD006 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD006); dataGridViewDataSet[1, 17] = cmbCD006;
            DataGridViewMaskedTextBoxCell maskCell350 = new DataGridViewMaskedTextBoxCell();
            // The mask "000" requires three digits, so rows 18 and 19 take values from 000 to 999.
            // This is why updateDisplay keeps int values instead of narrowing them to a byte.
            maskCell350.Mask = "000";
            maskCell350.ResetOnSpace = false;
            dataGridViewDataSet[1, 18] = maskCell350;
            DataGridViewMaskedTextBoxCell maskCell351 = new DataGridViewMaskedTextBoxCell();
            maskCell351.Mask = "000";
            maskCell351.ResetOnSpace = false;
            dataGridViewDataSet[1, 19] = maskCell351;

            dataGridViewDataSet.InitSet();

            updateDisplay();

            Initializing = false;

            // Input checking is switched on only after Initializing is cleared, so the values
            // loaded above are never checked.
            dataGridViewDataSet.DataChkDisable = false;
        }

        /// <summary>
        /// The keys equal grid row indexes, 2 through 19, matching the cells placed in Load. For
        /// example, DigitalCUERxTime is 18 and DigitalCUETxTime is 19.
        /// </summary>
        private static Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>
        {
            { TreeDataItem.DigitalCUETxType, DCRSetDataDao.DaoItemId.DigitalCUETxType},
            { TreeDataItem.DigitalCUERxType, DCRSetDataDao.DaoItemId.DigitalCUERxType},
            { TreeDataItem.DigitalCUEPriority, DCRSetDataDao.DaoItemId.DigitalCUEPriority},
            { TreeDataItem.DigitalCUETxMode, DCRSetDataDao.DaoItemId.DigitalCUETxMode},
            { TreeDataItem.DigitalCUERxMode, DCRSetDataDao.DaoItemId.DigitalCUERxMode},
            { TreeDataItem.DigitalCUESpkMode, DCRSetDataDao.DaoItemId.DigitalCUESpkMode},
            { TreeDataItem.DigitalCUEAlarm, DCRSetDataDao.DaoItemId.DigitalCUEAlarm},
            { TreeDataItem.DigitalCUERxAlarm, DCRSetDataDao.DaoItemId.DigitalCUERxAlarm},
            { TreeDataItem.DigitalCUETxDisplay, DCRSetDataDao.DaoItemId.DigitalCUETxDisplay},
            { TreeDataItem.DigitalCUEAlarmAction, DCRSetDataDao.DaoItemId.DigitalCUEAlarmAction},
            { TreeDataItem.DigitalCUEAlarmKind, DCRSetDataDao.DaoItemId.DigitalCUEAlarmKind},
            { TreeDataItem.DigitalCUEAlarmNum, DCRSetDataDao.DaoItemId.DigitalCUEAlarmNum},
            { TreeDataItem.DigitalCUEAlarmFixVolume, DCRSetDataDao.DaoItemId.DigitalCUEAlarmFixVolume},
            { TreeDataItem.DigitalCUERxFixVolume, DCRSetDataDao.DaoItemId.DigitalCUERxFixVolume},
            { TreeDataItem.DigitalCUERxLEDColor, DCRSetDataDao.DaoItemId.DigitalCUERxLEDColor},
            { TreeDataItem.DigitalCUERxLEDAction, DCRSetDataDao.DaoItemId.DigitalCUERxLEDAction},
            { TreeDataItem.DigitalCUERxTime, DCRSetDataDao.DaoItemId.DigitalCUERxTime},
            { TreeDataItem.DigitalCUETxTime, DCRSetDataDao.DaoItemId.DigitalCUETxTime}
        };

        /// <summary>
        /// 表示更新
        /// </summary>
        private void updateDisplay()
        {
            var dao = new DCRSetDataDao();
            foreach (var kv in DataIdToDao)
            {
                var itemValue = dao.GetItemData(kv.Value);
                // An int value is stored as is, so a time such as 300 survives. Any other type
                // goes through Convert.ToByte, which throws OverflowException outside 0 to 255.
                if (itemValue is int)
                {
                    dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, (int)kv.Key].Value = (int)itemValue;
                }
                else
                {
                    // This reads the item from the store a second time rather than reusing
                    // itemValue.
                    dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, (int)kv.Key].Value = Convert.ToByte(dao.GetItemData(kv.Value));
                }
            }
        }

        /// <summary>
        /// 入力直値判定処理
        /// </summary>
        /// <param name="e">該当セルの情報</param>
        private bool dataGridViewDataSetDataChk(DataGridViewCellEventArgs e)
        {
            if (Initializing)
            {
                // 初期化中はチェックしない
                return true;
            }

            bool ret = true;
            int colIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
            // FormattedValue is the cell's displayed text, so the check sees what the user typed,
            // including mask formatting.
            string data = dataGridViewDataSet[colIndex, rowIndex].FormattedValue.ToString();

            // Because the enum starts at 2, the row index maps directly; for example, row 19 gives
            // DigitalCUETxTime.
            TreeDataItem rowName = (TreeDataItem)rowIndex;

            // Only the two masked time rows are checked, against table TB004 with message EI001.
            // Every other row returns true.
            if (rowName == TreeDataItem.DigitalCUERxTime
                || rowName == TreeDataItem.DigitalCUETxTime)
            {
                ret = dataGridViewDataSet.DgvTBLDataNumChkUndo(data, YCETBData.TBdataID.TB004, GALVORIOResources.EI001, e);
            }

            return ret;
        }

        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the values written during Load, so the store is not rewritten with its own
            // contents.
            if (Initializing)
            {
                return;
            }

            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex != (int)UICommon.DataGridViewColumnIndex.Data)
            {
                return;
            }

            var dao = new DCRSetDataDao();
            // Writes the cell's raw Value, not its formatted text. A change on a row outside 2 to
            // 19 would raise KeyNotFoundException in this lookup.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }

        private enum TreeDataItem
        {
            /// <summary>
            /// Values start at 2 because rows 0 and 1 are the title rows; each later member is one
            /// row further down.
            /// </summary>
            DigitalCUETxType = 2,
            DigitalCUERxType,
            DigitalCUEPriority,
            DigitalCUETxMode,
            DigitalCUERxMode,
            DigitalCUESpkMode,
            DigitalCUEAlarm,
            DigitalCUERxAlarm,
            DigitalCUETxDisplay,
            DigitalCUEAlarmAction,
            DigitalCUEAlarmKind,
            DigitalCUEAlarmNum,
            DigitalCUEAlarmFixVolume,
            DigitalCUERxFixVolume,
            DigitalCUERxLEDColor,
            DigitalCUERxLEDAction,
            DigitalCUERxTime,
            DigitalCUETxTime
        }
    }
}
