/*
 * Shows the alarm and beep settings as a two-column tree grid and saves each edit straight back
 * through CommonDao. Grid row indices double as TreeDataItem values, and DataIdToDao turns them
 * into data-item ids for both loading and saving. The constructor raises Initializing. The Load
 * handler builds the title and label rows, swaps in combo cells and loads the stored values
 * through updateDisplay. Only then does it clear Initializing, so CellValueChanged saves user
 * edits only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormTreeAlarm : TreeFormBase
    {
        /// <summary>
        /// 各項目の設定（値＝グリッドの行、_LabelAlermDispDataの順）
        /// </summary>
        internal enum TreeDataItem
        {
            /// <summary>
            /// Starts at 2 because rows 0 and 1 are title rows; each later member is one more, so
            /// KeyBeep through OnetouchLevel cover rows 2 to 13 and must keep the label list's
            /// order.
            /// </summary>
            KeyBeep = 2,
            KeyBeepLevel,
            StartupBeep,
            StartupBeepLevel,
            Notification,
            NotificationLevel,
            WarningBeep,
            WarningBeepLevel,
            Announce,
            AnnounceLevel,
            Onetouch,
            OnetouchLevel,
        };

        // コントロールと設定内容の対応テーブル
        private static Dictionary<TreeDataItem, CommonDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, CommonDao.DaoItemId>()
            {
                { TreeDataItem.KeyBeep,             CommonDao.DaoItemId.KeyBeep },
                { TreeDataItem.KeyBeepLevel,        CommonDao.DaoItemId.KeyBeepLevel },
                { TreeDataItem.StartupBeep,         CommonDao.DaoItemId.StartupBeep },
                { TreeDataItem.StartupBeepLevel,    CommonDao.DaoItemId.StartupBeepLevel },
                { TreeDataItem.Notification,        CommonDao.DaoItemId.Notification },
                { TreeDataItem.NotificationLevel,   CommonDao.DaoItemId.NotificationLevel },
                { TreeDataItem.WarningBeep,         CommonDao.DaoItemId.WarningBeep },
                { TreeDataItem.WarningBeepLevel,    CommonDao.DaoItemId.WarningBeepLevel },
                { TreeDataItem.Announce,            CommonDao.DaoItemId.Announce },
                { TreeDataItem.AnnounceLevel,       CommonDao.DaoItemId.AnnounceLevel },
                { TreeDataItem.Onetouch,            CommonDao.DaoItemId.Onetouch },
                { TreeDataItem.OnetouchLevel,       CommonDao.DaoItemId.OnetouchLevel },
            };

        //==================================================
        // 初期化処理とか
        //==================================================
        public FormTreeAlarm()
        {
            InitializeComponent();

            // 初期化中はセル値の変更を保存しない。
            Initializing = true;
        }

        private void FormTreeAlarm_Load(object sender, EventArgs e)
        {
            // 列のソートをすべて無効に設定します。
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;

            DgvDataSet = dataGridViewDataSet;
            // Rows 0 and 1 are titles, so label i lands on row i + 2; for example label 0 becomes
            // row 2, KeyBeep.
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuCommon);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleAlarm));
            for (int i = 0; i < GALVORIOCommonSet._LabelAlermDispData.Count; i++)
                dataGridViewDataSet.Rows.Add(GALVORIOCommonSet._LabelAlermDispData[i]);

            // 項目行 読み取りのみ
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            // Title rows are locked and greyed; they have no DataIdToDao entry to save to.
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // 最初にごみが表示されるのを避ける。
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            //------------------------------
            // Combobox
            //------------------------------
            // キービープ
            dataGridViewDataSet[1, 2] = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD007);
            dataGridViewDataSet[1, 3] = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.CD903Max);

            // 起動・通知・警告ビープ、チャンネルアナウンス、ワンタッチボリューム：動作とレベルの組
            DataGridViewComboBoxCell cmbCD008 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD008);
            // These act as templates: the loop below places only clones, so each row owns its own
            // cell.
            DataGridViewComboBoxCell cmbLevel = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.CD904Max);
            // アナウンスとワンタッチのレベルは1バイトの音量（FormTreeAudioの最大・最少ボリュームと同じ目盛り）
            DataGridViewComboBoxCell cmbVolume = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.cmbNumFormat, GALVORIOCommonSet.CD905Max);
            // Walks the action/level pairs from row 4 in steps of two. Rows 4, 6, 8, 10 and 12
            // take the CD008 list. The level row after each takes cmbLevel while row < 10 (rows 5,
            // 7, 9) and cmbVolume otherwise (rows 11, 13).
            for (int row = (int)TreeDataItem.StartupBeep; row <= (int)TreeDataItem.OnetouchLevel; row += 2)
            {
                dataGridViewDataSet[1, row] = UICommon.DgvCmbCloneCellGet(cmbCD008);
                dataGridViewDataSet[1, row + 1] = UICommon.DgvCmbCloneCellGet(row < (int)TreeDataItem.Announce ? cmbLevel : cmbVolume);
            }

            //------------------------------
            // Grid
            //------------------------------
            dataGridViewDataSet.InitSet();

            // データ読み込み
            updateDisplay();

            // Cleared only after updateDisplay, so the values just loaded are not written back;
            // from here each change is saved at once.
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
            // Fills column 1 of every mapped row from its stored item, converted to byte;
            // Convert.ToByte throws OverflowException for numbers outside 0–255.
            CommonDao dao = new CommonDao();
            foreach (var kvPair in DataIdToDao)
            {
                dataGridViewDataSet[1, (int)kvPair.Key].Value = Convert.ToByte(dao.GetItemData(kvPair.Value));
            }
        }

        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the programmatic writes made during Load and header events, whose RowIndex
            // is -1.
            if (Initializing || e.RowIndex < 0)
                return;

            CommonDao dao = new CommonDao();
            // The row index is cast straight to TreeDataItem, so only rows 2 to 13 find a DAO id;
            // the cell's value is passed unchanged.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }
    }
}
