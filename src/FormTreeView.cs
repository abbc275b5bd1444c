/*
 * Shows the display settings (startup message, LCD contrast and brightness, main font size) as
 * combo-box rows of a two-column grid. Values are loaded through CommonDao, and an edited cell is
 * saved at once. The enum values are the grid row indexes, and DataIdToDao maps each row to its
 * item. Both LCD brightness rows point to the same item, and only the row for the current model is
 * shown. Initializing, raised in the constructor and lowered at the end of Load, keeps the initial
 * fill from being written back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormTreeView : TreeFormBase
    {
        /// <summary>
        /// 各項目の設定（値＝グリッドの行、_LabelDispDataの順）
        /// </summary>
        internal enum TreeDataItem
        {
            /// <summary>
            /// Starts at 2 because rows 0 and 1 are the menu title and the display heading;
            /// _LabelDispData must list its labels in this same order.
            /// </summary>
            StartupMessageFlag = 2,
            StartupMessageType,
            LCDContrast,
            LCDLuminance,
            /// <summary>
            /// Shares the CommonDao LCDLuminance item with the row above. Both rows are filled with
            /// the same value, and saving either one writes that single item.
            /// </summary>
            LCDLuminanceMobile,
            MainDispFontSiza,
        };

        // コントロールと設定内容の対応テーブル（LCD輝度は2行とも同じ設定で、機種により片方だけ表示）
        private static Dictionary<TreeDataItem, CommonDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, CommonDao.DaoItemId>()
            {
                { TreeDataItem.StartupMessageFlag,  CommonDao.DaoItemId.StartupMessageFlag },
                { TreeDataItem.StartupMessageType,  CommonDao.DaoItemId.StartupMessageType },
                { TreeDataItem.LCDContrast,         CommonDao.DaoItemId.LCDContrast },
                { TreeDataItem.LCDLuminance,        CommonDao.DaoItemId.LCDLuminance },
                { TreeDataItem.LCDLuminanceMobile,  CommonDao.DaoItemId.LCDLuminance },
                { TreeDataItem.MainDispFontSiza,    CommonDao.DaoItemId.MainDispFontSiza },
            };

        //==================================================
        // 初期化処理とか
        //==================================================
        public FormTreeView()
        {
            InitializeComponent();

            // 初期化中はセル値の変更を保存しない。
            Initializing = true;
        }

        /// <summary>
        /// Builds the rows, swaps in the combo cells, hides one brightness row and loads data, in
        /// that order. Initializing stays true until the end, so the load is not saved.
        /// </summary>
        private void FormTreeView_Load(object sender, EventArgs e)
        {
            // 列のソートをすべて無効に設定します。
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;

            DgvDataSet = dataGridViewDataSet;
            // Headings take rows 0 and 1, so the first label row gets index 2, which is
            // StartupMessageFlag.
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuCommon);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleView));
            for (int i = 0; i < GALVORIOCommonSet._LabelDispData.Count; i++)
                dataGridViewDataSet.Rows.Add(GALVORIOCommonSet._LabelDispData[i]);

            // 項目行 読み取りのみ
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            // Rows 0 and 1 have no DataIdToDao entry; as read-only rows, they never reach the
            // handler's lookup through an edit.
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // 最初にごみが表示されるのを避ける。
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            //------------------------------
            // Combobox
            //------------------------------
            dataGridViewDataSet[1, 2] = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            dataGridViewDataSet[1, 3] = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD001);
            // 4ビットの設定なので、Countを段階数として0～Count-1を選ばせる（byteキー）。
            dataGridViewDataSet[1, 4] = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.LCDContrastFormat, (byte)(GALVORIOCommonSet.MaxLCDContrastCount - 1));
            // The choices run from 0 to Count-1; for example, a count of 16 gives keys 0 to 15.
            dataGridViewDataSet[1, 5] = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.LCDLuminanceFormat, (byte)(GALVORIOCommonSet.MaxLCDLuminanceCount - 1));
            // Clones the cell that the previous line put in row 5, so the two brightness rows show
            // the same choices; the cast depends on that line running first.
            dataGridViewDataSet[1, 6] = UICommon.DgvCmbCloneCellGet((DataGridViewComboBoxCell)dataGridViewDataSet[1, 5]);
            dataGridViewDataSet[1, 7] = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD046);

            //------------------------------
            // Grid
            //------------------------------
            dataGridViewDataSet.InitSet();

            // 機種別：LCD輝度はモバイルなら(Mobile)の行、それ以外は通常の行を表示する
            TreeDataItem hideRow = GALVORIOUtility.MobileMode ? TreeDataItem.LCDLuminance : TreeDataItem.LCDLuminanceMobile;
            // A mobile model hides row 5 and keeps row 6, while any other model does the reverse.
            // Both rows are still filled by updateDisplay.
            dataGridViewDataSet.Rows[(int)hideRow].Visible = false;
            dataGridViewDataSet[0, (int)hideRow].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;

            // データ読み込み
            updateDisplay();

            // Lowered only after updateDisplay; from here on, a changed cell is saved.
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
            CommonDao dao = new CommonDao();
            foreach (var kvPair in DataIdToDao)
            {
                // Reads each item once per mapped row, so LCDLuminance is read for rows 5 and 6
                // alike, and stores it in column 1 as a byte.
                dataGridViewDataSet[1, (int)kvPair.Key].Value = Convert.ToByte(dao.GetItemData(kvPair.Value));
            }
        }

        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the initial fill and events for the header row, whose index is -1.
            if (Initializing || e.RowIndex < 0)
                return;

            CommonDao dao = new CommonDao();
            // Maps the row back to its CommonDao item and saves the cell's Value object as it
            // stands.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }
    }
}
