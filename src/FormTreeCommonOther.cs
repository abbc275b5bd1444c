/*
 * Shows the VOX and other common settings as a tree grid and saves each edit through CommonDao as
 * soon as it happens. TreeDataItem values are the grid rows, and DataIdToDao maps them to
 * data-item ids for both loading and saving. Initializing stays true from construction until Load
 * has built the rows, installed the combo cells and called updateDisplay, so only user edits reach
 * the save in CellValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormTreeCommonOther : TreeFormBase
    {
        /// <summary>
        /// 各項目の設定（値＝グリッドの行、_LabelCommonOtherDispDataの順）
        /// </summary>
        internal enum TreeDataItem
        {
            /// <summary>
            /// Starts at 2 after the two title rows; AccOut through Igni cover rows 2 to 8 in the
            /// label list's order.
            /// </summary>
            AccOut = 2,
            VoxType,
            VoxRx,
            SemiVox,
            VoxTxWaitTime,
            VoxLevel,
            Igni,
        };

        // コントロールと設定内容の対応テーブル
        private static Dictionary<TreeDataItem, CommonDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, CommonDao.DaoItemId>()
            {
                { TreeDataItem.AccOut,          CommonDao.DaoItemId.AccOut },
                { TreeDataItem.VoxType,         CommonDao.DaoItemId.VoxType },
                { TreeDataItem.VoxRx,           CommonDao.DaoItemId.VoxRx },
                { TreeDataItem.SemiVox,         CommonDao.DaoItemId.SemiVox },
                { TreeDataItem.VoxTxWaitTime,   CommonDao.DaoItemId.VoxTxWaitTime },
                { TreeDataItem.VoxLevel,        CommonDao.DaoItemId.VoxLevel },
                { TreeDataItem.Igni,            CommonDao.DaoItemId.Igni },
            };

        //==================================================
        // 初期化処理とか
        //==================================================
        public FormTreeCommonOther()
        {
            InitializeComponent();

            // 初期化中はセル値の変更を保存しない。
            Initializing = true;
        }

        private void FormTreeCommonOther_Load(object sender, EventArgs e)
        {
            // 列のソートをすべて無効に設定します。
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;

            DgvDataSet = dataGridViewDataSet;
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuCommon);
            // The title is built from the alarm format string filled with the common-other title;
            // labels then start at row 2.
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleCommonOther));
            for (int i = 0; i < GALVORIOCommonSet._LabelCommonOtherDispData.Count; i++)
                dataGridViewDataSet.Rows.Add(GALVORIOCommonSet._LabelCommonOtherDispData[i]);

            // 項目行 読み取りのみ
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            // Title rows are read-only and greyed; they have no DataIdToDao entry.
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // 最初にごみが表示されるのを避ける。
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            //------------------------------
            // Combobox
            //------------------------------
            dataGridViewDataSet[1, 2] = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD043);     // ACC出力
            dataGridViewDataSet[1, 3] = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD014);     // VOX
            // This CD002 cell goes into row 4 itself, while rows 5 and 8 get clones, so no cell
            // instance sits in two rows.
            DataGridViewComboBoxCell cmbCD002 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            dataGridViewDataSet[1, 4] = cmbCD002;                                            // 受信時VOX動作
            dataGridViewDataSet[1, 5] = UICommon.DgvCmbCloneCellGet(cmbCD002);               // セミVOX
            dataGridViewDataSet[1, 6] = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD015);     // VOX送信保持時間
            // Row 7 gets a numeric list bounded by CD907Max.
            dataGridViewDataSet[1, 7] = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.CD907Max); // VOX感度
            dataGridViewDataSet[1, 8] = UICommon.DgvCmbCloneCellGet(cmbCD002);               // イグニッション

            //------------------------------
            // Grid
            //------------------------------
            dataGridViewDataSet.InitSet();

            // データ読み込み
            updateDisplay();

            // Cleared only after updateDisplay, so the loaded values are not saved back; later
            // changes are written immediately.
            Initializing = false;
        }

        //==================================================
        // 表示を更新
        //==================================================
        /// <summary>
        /// データを読み込んで表示更新
        /// </summary>
        private void updateDisplay()
        {
            // A fresh CommonDao reads every mapped item and shows it in row (int)key;
            // Convert.ToByte throws OverflowException for numbers outside 0–255.
            CommonDao dao = new CommonDao();
            foreach (var kvPair in DataIdToDao)
            {
                // VoxRx、SemiVoxはboolで返るので、byte 0/1にする。
                dataGridViewDataSet[1, (int)kvPair.Key].Value = Convert.ToByte(dao.GetItemData(kvPair.Value));
            }
        }

        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips programmatic writes made during Load and header events, whose RowIndex is -1.
            if (Initializing || e.RowIndex < 0)
                return;

            CommonDao dao = new CommonDao();
            // Casts the row to TreeDataItem, so only rows 2 to 8 have a DAO id, and passes the
            // cell's value unchanged.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }
    }
}
