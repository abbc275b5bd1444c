/*
 * Shows the Lone emergency settings as a two-column tree grid and writes each edit straight back
 * through an EmergencyDao. The constructor raises Initializing. Load then builds two title rows
 * followed by one row per label, swaps the data cells of rows 2 to 6 for combo cells, and loads
 * the stored values through updateDisplay before lowering Initializing. The TreeDataItem values
 * double as row indexes, and DataIdToDao turns a row into its DAO item, so CellValueChanged can
 * map an edited data cell back to its setting.
 */
namespace LanreVel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 【危険】単独作業者警報設定表示画面クラス
    /// </summary>
    public partial class FormTreeEmgLone : TreeFormBase
    {
        /// <summary>ツリー表示項目</summary>
        private enum TreeDataItem
        {
            /// <summary>
            /// Each value is the grid row index of its item: Load adds two title rows first (rows 0
            /// and 1), then the labels in list order.
            /// </summary>
            LoneMode             = 2,       /// <summary>単独作業者</summary>
            StartupLone          = 3,       /// <summary>起動単独作業者</summary>
            LoneTime             = 4,       /// <summary>単独作業者禁止時間</summary>
            LonePTTdelay         = 5,       /// <summary>禁制時送信ディレイ</summary>
            LoneAlarmType        = 6,       /// <summary>通報</summary>
        }

        /// <summary>データ項目とDaoID紐付用</summary>
        private static Dictionary<TreeDataItem, EmergencyDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, EmergencyDao.DaoItemId>()
        {
            { TreeDataItem.LoneMode,        EmergencyDao.DaoItemId.LoneMode        },
            { TreeDataItem.StartupLone,     EmergencyDao.DaoItemId.StartupLone     },
            { TreeDataItem.LoneTime,        EmergencyDao.DaoItemId.LoneTime        },
            { TreeDataItem.LonePTTdelay,    EmergencyDao.DaoItemId.LonePTTdelay    },
            { TreeDataItem.LoneAlarmType,   EmergencyDao.DaoItemId.LoneAlarmType   },
        };

        /// <summary>
        /// 【危険】単独作業者警報設定表示 コンストラクタ
        /// </summary>
        public FormTreeEmgLone()
        {
            InitializeComponent();
            // Raised here so that CellValueChanged ignores every value written while Load builds
            // the grid; Load lowers it again at its end.
            Initializing = true;
        }

        /// <summary>
        /// 【危険】単独作業者設定表示 Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTreeEmgLone_Load(object sender, EventArgs e)
        {
            DataGridViewComboBoxCell dgvCmbCell;

            // ソートを出来ないようにする
            foreach (DataGridViewColumn c in dataGridViewDataSet.Columns)
            {
                // Sorting would reorder rows and break the rule that a row index equals its
                // TreeDataItem value.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DgvDataSet = dataGridViewDataSet;

            //---------------
            // 行の追加
            //---------------
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuEmergency);                                                  // 危険通報
            // Together with the previous row this fills rows 0 and 1, which is why the
            // TreeDataItem values start at 2.
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleLoanworker)); // 単独作業者
            // Row i + 2 receives label i, so label 0 becomes row 2 (LoneMode) and label 4 becomes
            // row 6 (LoneAlarmType). The cell assignments below need at least five labels so that
            // rows 2 to 6 exist.
            for (int i = 0; i < GALVORIOEmergencySet._LabelLoneDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIOEmergencySet._LabelLoneDispData[i]);
            }

            // 編集禁止項目
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            // The two title rows are made read-only because they have no entry in DataIdToDao.
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;

            // タイトル項目の背景設定
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // コンボボックス項目の設定
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, (int)TreeDataItem.LoneMode];
            // Each data cell of rows 2 to 6 is replaced by a combo cell built from its own list;
            // this one comes from CD406.
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD406);
            dataGridViewDataSet[1, (int)TreeDataItem.LoneMode] = dgvCmbCell;

            // 起動通報
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            dataGridViewDataSet[1, (int)TreeDataItem.StartupLone] = dgvCmbCell;

            // 単独作業者禁止時間
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD407);
            dataGridViewDataSet[1, (int)(TreeDataItem.LoneTime)] = dgvCmbCell;

            // 禁制時送信ディレイ
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.DgvCmbCD917Get());
            // The grid receives a copy made by DgvCmbCloneCellGet rather than the cell built on
            // the line above.
            dataGridViewDataSet[1, (int)(TreeDataItem.LonePTTdelay)] = UICommon.DgvCmbCloneCellGet(dgvCmbCell);

            // 通報アラーム動作
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD412);
            dataGridViewDataSet[1, (int)TreeDataItem.LoneAlarmType] = dgvCmbCell;

            //---------------
            // 初期化
            //---------------
            dataGridViewDataSet.InitSet();

            //---------------
            // モデルによる機能切替え
            //---------------
            modelFuncSet();

            //---------------
            // 表示更新
            //---------------
            updateDisplay();

            // Lowered only after updateDisplay, so the stored values just written into the cells
            // raise no writes back to the DAO.
            Initializing = false;
        }

        /// <summary>
        /// モデルごとに機能の設定を切替える
        /// </summary>
        private void modelFuncSet()
        {
            /* 未使用 */
        }

        /// <summary>
        /// 全ての表示更新
        /// </summary>
        private void updateDisplay()
        {
            EmergencyDao dao = new EmergencyDao();

            foreach (KeyValuePair<TreeDataItem, EmergencyDao.DaoItemId> pair in DataIdToDao)
            {
                // For the pair (LoneTime, DaoItemId.LoneTime), the cell at column 1, row 4
                // receives GetItemData's result converted to a byte. A value outside 0 to 255
                // makes Convert.ToByte throw.
                dataGridViewDataSet[1, (int)(pair.Key)].Value = Convert.ToByte(dao.GetItemData(pair.Value));
            }
        }

        /// <summary>
        /// CellValueChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips events raised while Initializing is set, events for the header row (index -1),
            // and changes in any column other than the data column.
            if ((Initializing) || (e.RowIndex < 0) || (e.ColumnIndex != (int)UICommon.DataGridViewColumnIndex.Data))
            {
                return;
            }

            EmergencyDao dao = new EmergencyDao();
            // The row index is cast to TreeDataItem, so an edit on row 5 becomes LonePTTdelay and
            // is stored under DaoItemId.LonePTTdelay. The cell value is passed on as it stands,
            // without the byte conversion used when reading.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }
    }
}
