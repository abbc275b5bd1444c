/*
 * Shows audio settings as a two-column grid in which each setting row holds a combo box; values
 * are read from CommonDao and each user change is written straight back. The enum values double as
 * grid row indexes, and the DataIdToDao table maps each row to its storage item, so reading and
 * writing both go through that table. Load builds the rows and combo cells, then fills them
 * through updateDisplay while Initializing is still true, so filling does not trigger saves; the
 * flag is cleared only at the end of Load.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormTreeAudio : TreeFormBase
    {
        /// <summary>
        /// 各項目の設定
        /// </summary>
        internal enum TreeDataItem
        {
            /// <summary>
            /// Numbering starts at 2 because rows 0 and 1 are title rows, so each value equals its
            /// grid row index (SpekerSts = 2 through MicExtPttBT = 17). Inserting or reordering a
            /// member shifts every later row.
            /// </summary>
            SpekerSts = 2,
            ChgFrontSpk,
            ChgMicSpk,
            ChgFrontMicSpk,
            ChgExtSpk,
            ChgFrontExtSpk,
            ChgMicExtSpk,
            ChgAllSpk,
            EqualizerRx,
            EqualizerTx,
            MicLevelExt,
            MicLevelInt,
            MaxVolume,
            MinVolume,
            MicLevelBT,
            MicExtPttBT,
        };

        // コントロールと設定内容の対応テーブル
        private static Dictionary<TreeDataItem, CommonDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, CommonDao.DaoItemId>()
            {
                { TreeDataItem.SpekerSts,           CommonDao.DaoItemId.SpekerSts },
                { TreeDataItem.ChgFrontSpk,         CommonDao.DaoItemId.ChgFrontSpk },
                { TreeDataItem.ChgMicSpk,           CommonDao.DaoItemId.ChgMicSpk },
                { TreeDataItem.ChgFrontMicSpk,      CommonDao.DaoItemId.ChgFrontMicSpk },
                { TreeDataItem.ChgExtSpk,           CommonDao.DaoItemId.ChgExtSpk },
                { TreeDataItem.ChgFrontExtSpk,      CommonDao.DaoItemId.ChgFrontExtSpk },
                { TreeDataItem.ChgMicExtSpk,        CommonDao.DaoItemId.ChgMicExtSpk },
                { TreeDataItem.ChgAllSpk,           CommonDao.DaoItemId.ChgAllSpk },
                { TreeDataItem.EqualizerRx,         CommonDao.DaoItemId.EqualizerRx },
                { TreeDataItem.EqualizerTx,         CommonDao.DaoItemId.EqualizerTx },
                { TreeDataItem.MicLevelInt,         CommonDao.DaoItemId.MicLevelInt },
                { TreeDataItem.MicLevelExt,         CommonDao.DaoItemId.MicLevelExt },
                { TreeDataItem.MaxVolume,           CommonDao.DaoItemId.MaxVolume },
                { TreeDataItem.MinVolume,           CommonDao.DaoItemId.MinVolume },
                { TreeDataItem.MicLevelBT,          CommonDao.DaoItemId.MicLevelBT },
                { TreeDataItem.MicExtPttBT,         CommonDao.DaoItemId.MicExtPttBT },
            };

        //==================================================
        // 初期化処理とか
        //==================================================
        public FormTreeAudio()
        {
            // Setting Initializing here, before Load runs, keeps every cell write during setup out
            // of CellValueChanged's save path.
            InitializeComponent();

            // 初期化中はセル値の変更を保存しない。
            Initializing = true;
        }

        /// <summary>
        /// Rows are added first, combo cells are put in column 1 of rows 2–17 next, and the values
        /// are loaded last, so each value lands in a cell that already has its item list.
        /// </summary>
        private void FormTreeAudio_Load(object sender, EventArgs e)
        {
            // 列のソートをすべて無効に設定します。
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Hands the grid to the base class.
            DgvDataSet = dataGridViewDataSet;
            // Row 0 is the common menu title and row 1 the audio title; the label rows follow from
            // index 2. The label list must hold at least 16 entries, or indexing row 17 below
            // fails.
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuCommon);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleAudio));
            for (int i = 0; i < GALVORIOCommonSet._LabelAudioDispData.Count; i++)
                dataGridViewDataSet.Rows.Add(GALVORIOCommonSet._LabelAudioDispData[i]);

            // 項目行 読み取りのみ
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            // The two title rows get no combo cell and have no entry in DataIdToDao.
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // 最初にごみが表示されるのを避ける。
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 10];

            //------------------------------
            // Combobox
            //------------------------------
            // スピーカー
            DataGridViewComboBoxCell cmbCD042 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD042);
            dataGridViewDataSet[1, 2] = cmbCD042;

            // Rows 3–9 share one item list: the first cell is built from CD051 and the other six
            // are clones of it. Each row still needs its own cell object because a grid cell
            // belongs to a single row.
            DataGridViewComboBoxCell cmbCD051 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD051);
            dataGridViewDataSet[1, 3] = cmbCD051;
            dataGridViewDataSet[1, 4] = UICommon.DgvCmbCloneCellGet(cmbCD051);
            dataGridViewDataSet[1, 5] = UICommon.DgvCmbCloneCellGet(cmbCD051);
            dataGridViewDataSet[1, 6] = UICommon.DgvCmbCloneCellGet(cmbCD051);
            dataGridViewDataSet[1, 7] = UICommon.DgvCmbCloneCellGet(cmbCD051);
            dataGridViewDataSet[1, 8] = UICommon.DgvCmbCloneCellGet(cmbCD051);
            dataGridViewDataSet[1, 9] = UICommon.DgvCmbCloneCellGet(cmbCD051);

            DataGridViewComboBoxCell cmbCD010 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD010);
            dataGridViewDataSet[1, 10] = cmbCD010;
            dataGridViewDataSet[1, 11] = UICommon.DgvCmbCloneCellGet(cmbCD010);

            DataGridViewComboBoxCell cmbCD011 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD011);
            dataGridViewDataSet[1, 12] = cmbCD011;
            dataGridViewDataSet[1, 13] = UICommon.DgvCmbCloneCellGet(cmbCD011);

            // MaxVolume and MinVolume (rows 14 and 15) use numeric items bounded by CD905Max; both
            // rows get clones, and the original cell stays unplaced.
            DataGridViewComboBoxCell cmbNum = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.cmbNumFormat, GALVORIOCommonSet.CD905Max);
            dataGridViewDataSet[1, 14] = UICommon.DgvCmbCloneCellGet(cmbNum);
            dataGridViewDataSet[1, 15] = UICommon.DgvCmbCloneCellGet(cmbNum);

            DataGridViewComboBoxCell cmbCD044 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD044);
            dataGridViewDataSet[1, 16] = cmbCD044;

            DataGridViewComboBoxCell cmbCD047 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD047);
            dataGridViewDataSet[1, 17] = cmbCD047;

            //------------------------------
            // Grid
            //------------------------------
            dataGridViewDataSet.InitSet();

            // データ読み込み
            updateDisplay();

            // From here on, each value change made in the grid is saved.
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
            // Each dictionary entry writes only its own row, so the order of the loop does not
            // matter.
            CommonDao dao = new CommonDao();
            foreach (var kvPair in DataIdToDao)
            {
                if (kvPair.Key == TreeDataItem.SpekerSts)
                {
                    Byte value = Convert.ToByte(dao.GetItemData(kvPair.Value));
                    // A stored speaker value of 3 is shown as 0, for example stored 3 gives the
                    // displayed item 0, and stored 1 stays 1.
                    if (value == 3)
                    {
                        value = 0;
                    }
                    dataGridViewDataSet[1, (int)kvPair.Key].Value = value;
                }
                else
                {
                    dataGridViewDataSet[1, (int)kvPair.Key].Value = Convert.ToByte(dao.GetItemData(kvPair.Value));
                }
            }
        }

        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes made before Load finishes are ignored, and so are header events, whose row
            // index is -1.
            if (Initializing || e.RowIndex < 0)
                return;

            CommonDao dao = new CommonDao();
            // The row index is cast back to the enum to find the storage item. Only rows 2–17 have
            // an entry, and the raw cell value is passed through without conversion.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex,e.RowIndex].Value);
        }
    }
}
