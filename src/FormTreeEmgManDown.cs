/*
 * Shows the ManDown emergency settings as a two-column tree grid and writes each edit straight
 * back through an EmergencyDao. The constructor raises Initializing. Load then adds two title rows
 * and one row per label, and fills rows 2 to 10 with combo cells. Several of these combo cells are
 * clones sharing one list. Load reads the stored values through updateDisplay before lowering
 * Initializing. TreeDataItem values are row indexes, and DataIdToDao maps each row to the DAO item
 * that CellValueChanged writes.
 */
namespace LanreVel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// 【危険】通報設定表示画面クラス
    /// </summary>
    public partial class FormTreeEmgManDown : TreeFormBase
    {
        /// <summary>ツリー表示項目</summary>
        private enum TreeDataItem
        {
            /// <summary>
            /// Each value is the grid row index of its item: rows 0 and 1 hold the two titles, and
            /// labels follow in list order from row 2 to row 10.
            /// </summary>
            ManDownMode          = 2,       /// <summary>通報</summary>
            StartupManDown       = 3,       /// <summary>起動通報</summary>
            ManDownAngle         = 4,       /// <summary>通報基準角度</summary>
            ManDownAngle2        = 5,       /// <summary>通報基準角度２</summary>
            ManDownTime          = 6,       /// <summary>通報までの検知モード１</summary>
            ManDownLevel         = 7,       /// <summary>通報検知レベル</summary>
            ManDownTime2         = 8,       /// <summary>通報までの検知モード２</summary>
            ManDownTime3         = 9,       /// <summary>通報までの検知モード３</summary>
            ManDownAlarmType     = 10,      /// <summary>通報</summary>
        }

        /// <summary>データ項目とDaoID紐付用</summary>
        private static Dictionary<TreeDataItem, EmergencyDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, EmergencyDao.DaoItemId>()
        {
            { TreeDataItem.ManDownMode,        EmergencyDao.DaoItemId.ManDownMode        },
            { TreeDataItem.StartupManDown,     EmergencyDao.DaoItemId.StartupManDown     },
            { TreeDataItem.ManDownAngle,       EmergencyDao.DaoItemId.ManDownAngle       },
            { TreeDataItem.ManDownAngle2,      EmergencyDao.DaoItemId.ManDownAngle2      },
            { TreeDataItem.ManDownTime,        EmergencyDao.DaoItemId.ManDownTime        },
            { TreeDataItem.ManDownLevel,       EmergencyDao.DaoItemId.ManDownLevel       },
            { TreeDataItem.ManDownTime2,       EmergencyDao.DaoItemId.ManDownTime2       },
            { TreeDataItem.ManDownTime3,       EmergencyDao.DaoItemId.ManDownTime3       },
            { TreeDataItem.ManDownAlarmType,   EmergencyDao.DaoItemId.ManDownAlarmType   },
        };

        /// <summary>
        /// 【危険】通報設定表示 コンストラクタ
        /// </summary>
        public FormTreeEmgManDown()
        {
            InitializeComponent();
            // Keeps CellValueChanged silent while Load fills the grid; Load clears it at its end.
            Initializing = true;
        }

        /// <summary>
        /// 【危険】通報設定表示 Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTreeEmgManDown_Load(object sender, EventArgs e)
        {
            DataGridViewComboBoxCell dgvCmbCell;
            DataGridViewComboBoxCell dgvCmbTimeCell;

            // ソートを出来ないようにする
            foreach (DataGridViewColumn c in dataGridViewDataSet.Columns)
            {
                // Sorting would reorder rows and break the row-index-to-TreeDataItem match that
                // both updateDisplay and CellValueChanged use.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DgvDataSet = dataGridViewDataSet;

            //---------------
            // 行の追加
            //---------------
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuEmergency);                                                       // 危険通報
            // This second title row makes row 2 the first label row, matching ManDownMode = 2.
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleManDown));  // 通報
            // Row i + 2 receives label i, so label 8 becomes row 10 (ManDownAlarmType). The cell
            // assignments below need at least nine labels so that rows 2 to 10 exist.
            for (int i = 0; i < GALVORIOEmergencySet._LabelManDownDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIOEmergencySet._LabelManDownDispData[i]);
            }

            // 編集禁止項目
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            // The title rows are made read-only because they have no entry in DataIdToDao.
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;

            // タイトル項目の背景設定
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // コンボボックス項目の設定
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, (int)TreeDataItem.ManDownMode];
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD408);
            dataGridViewDataSet[1, (int)TreeDataItem.ManDownMode] = dgvCmbCell;

            // 起動通報
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            dataGridViewDataSet[1, (int)TreeDataItem.StartupManDown] = dgvCmbCell;

            // 通報基準角度
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD409);
            dataGridViewDataSet[1, (int)(TreeDataItem.ManDownAngle)] = dgvCmbCell;
            // Both angle rows draw on the CD409 list; row 5 gets a clone so that each row has its
            // own cell.
            dataGridViewDataSet[1, (int)(TreeDataItem.ManDownAngle2)] = UICommon.DgvCmbCloneCellGet(dgvCmbCell);

            // 通報検知モード１
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD413);
            dataGridViewDataSet[1, (int)TreeDataItem.ManDownTime] = dgvCmbCell;
            // dgvCmbCell is reassigned to the level cell next, so the time cell is kept here to be
            // cloned for rows 8 and 9 afterwards.
            dgvCmbTimeCell = dgvCmbCell;

            // 通報検知レベル
            dgvCmbCell = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.CD902Max);
            // The level row uses a numeric combo cell bounded by CD902Max instead of a coded list.
            dataGridViewDataSet[1, (int)TreeDataItem.ManDownLevel] = dgvCmbCell;

            // 通報検知モード２、３
            dataGridViewDataSet[1, (int)TreeDataItem.ManDownTime2] = UICommon.DgvCmbCloneCellGet(dgvCmbTimeCell);
            // Rows 6, 8 and 9 thus offer the same CD413 choices.
            dataGridViewDataSet[1, (int)TreeDataItem.ManDownTime3] = UICommon.DgvCmbCloneCellGet(dgvCmbTimeCell);

            // 通報アラーム動作
            dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD412);
            // CD412 is also the list behind the Lone screen's alarm-type row.
            dataGridViewDataSet[1, (int)TreeDataItem.ManDownAlarmType] = UICommon.DgvCmbCloneCellGet(dgvCmbCell);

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

            // Cleared only after updateDisplay, so loading the stored values triggers no writes
            // back to the DAO.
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
                // Row 10 (ManDownAlarmType), for example, gets
                // GetItemData(DaoItemId.ManDownAlarmType) as a byte. Convert.ToByte throws for
                // values outside 0 to 255.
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
            // Ignores events raised during setup, header-row events (index -1), and changes
            // outside the data column.
            if ((Initializing) || (e.RowIndex < 0) || (e.ColumnIndex != (int)UICommon.DataGridViewColumnIndex.Data))
            {
                return;
            }

            EmergencyDao dao = new EmergencyDao();
            // An edit on row 7 casts to ManDownLevel and is stored under DaoItemId.ManDownLevel.
            // The cell value goes to SetItemData as it stands, and a new EmergencyDao is made for
            // each write.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }
    }
}
