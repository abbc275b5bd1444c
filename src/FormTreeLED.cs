/*
 * Shows the LED settings as rows of a two-column grid, with one combo box per option. Each value
 * is loaded through CommonDao, and an edited cell is written back at once. The enum values double
 * as grid row indexes, and DataIdToDao maps each row to its CommonDao item; both updateDisplay and
 * the change handler work only through that table. The constructor raises Initializing so that the
 * values written while Load fills the grid are not saved. Load lowers it only after updateDisplay.
 * The microphone LED rows are hidden unless MobileMode is on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormTreeLED : TreeFormBase
    {
        /// <summary>
        /// 各項目の設定（値＝グリッドの行、_LabelLEDDispData、マイク見出し、_LabelMicLEDDispDataの順）
        /// </summary>
        internal enum TreeDataItem
        {
            /// <summary>
            /// Starts at 2 because rows 0 and 1 hold the menu title and the LED heading. The mic
            /// heading then lands on row 19 (TitleMicLED) only if _LabelLEDDispData has exactly 17
            /// entries, one for each item from LedEnable to EncryRxLedType.
            /// </summary>
            LedEnable = 2,
            CustomLedOnTime,
            CustomLedOffTime,
            TxLedColorDigital,
            TxLedTypeDigital,
            RxLedColorDigital,
            RxLedTypeDigital,
            CallLedColor,
            CallLedType,
            VoxLedColor,
            VoxLedType,
            LowTxLedColor,
            LowTxLedType,
            EncryTxLedColor,
            EncryTxLedType,
            EncryRxLedColor,
            EncryRxLedType,
            /// <summary>
            /// A heading row only: it has no DataIdToDao entry, Load makes it read-only, and it is
            /// the first of the rows hidden when MobileMode is off.
            /// </summary>
            TitleMicLED,
            TxLedColorMic,
            RxLedColorMic,
            CallLedColorMic,
            LowTxLedColorMic,
            EncryTxLedColorMic,
            EncryRxLedColorMic,
        };

        // コントロールと設定内容の対応テーブル
        private static Dictionary<TreeDataItem, CommonDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, CommonDao.DaoItemId>()
            {
                { TreeDataItem.LedEnable,           CommonDao.DaoItemId.LedEnable },
                { TreeDataItem.CustomLedOnTime,     CommonDao.DaoItemId.CustomLedOnTime },
                { TreeDataItem.CustomLedOffTime,    CommonDao.DaoItemId.CustomLedOffTime },
                { TreeDataItem.TxLedColorDigital,   CommonDao.DaoItemId.TxLedColorDigital },
                { TreeDataItem.TxLedTypeDigital,    CommonDao.DaoItemId.TxLedTypeDigital },
                { TreeDataItem.RxLedColorDigital,   CommonDao.DaoItemId.RxLedColorDigital },
                { TreeDataItem.RxLedTypeDigital,    CommonDao.DaoItemId.RxLedTypeDigital },
                { TreeDataItem.CallLedColor,        CommonDao.DaoItemId.CallLedColor },
                { TreeDataItem.CallLedType,         CommonDao.DaoItemId.CallLedType },
                { TreeDataItem.VoxLedColor,         CommonDao.DaoItemId.VoxLedColor },
                { TreeDataItem.VoxLedType,          CommonDao.DaoItemId.VoxLedType },
                { TreeDataItem.LowTxLedColor,       CommonDao.DaoItemId.LowTxLedColor },
                { TreeDataItem.LowTxLedType,        CommonDao.DaoItemId.LowTxLedType },
                { TreeDataItem.EncryTxLedColor,     CommonDao.DaoItemId.EncryTxLedColor },
                { TreeDataItem.EncryTxLedType,      CommonDao.DaoItemId.EncryTxLedType },
                { TreeDataItem.EncryRxLedColor,     CommonDao.DaoItemId.EncryRxLedColor },
                { TreeDataItem.EncryRxLedType,      CommonDao.DaoItemId.EncryRxLedType },
                { TreeDataItem.TxLedColorMic,       CommonDao.DaoItemId.TxLedColorMic },
                { TreeDataItem.RxLedColorMic,       CommonDao.DaoItemId.RxLedColorMic },
                { TreeDataItem.CallLedColorMic,     CommonDao.DaoItemId.CallLedColorMic },
                { TreeDataItem.LowTxLedColorMic,    CommonDao.DaoItemId.LowTxLedColorMic },
                { TreeDataItem.EncryTxLedColorMic,  CommonDao.DaoItemId.EncryTxLedColorMic },
                { TreeDataItem.EncryRxLedColorMic,  CommonDao.DaoItemId.EncryRxLedColorMic },
            };

        //==================================================
        // 初期化処理とか
        //==================================================
        public FormTreeLED()
        {
            InitializeComponent();

            // 初期化中はセル値の変更を保存しない。
            Initializing = true;
        }

        /// <summary>
        /// Order matters here: rows are added, then combo cells are swapped in, and only then does
        /// updateDisplay write values into them. Initializing stays true throughout, so none of
        /// these writes are saved.
        /// </summary>
        private void FormTreeLED_Load(object sender, EventArgs e)
        {
            // 列のソートをすべて無効に設定します。
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
                column.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Hands the grid to TreeFormBase through DgvDataSet before any rows exist.
            DgvDataSet = dataGridViewDataSet;
            // Rows 0 and 1 are the two headings, so the first label row gets index 2, matching
            // LedEnable.
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuCommon);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleLED));
            for (int i = 0; i < GALVORIOCommonSet._LabelLEDDispData.Count; i++)
                dataGridViewDataSet.Rows.Add(GALVORIOCommonSet._LabelLEDDispData[i]);
            // マイクLED見出し
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleMicLED));
            // These label rows follow the mic heading; with six entries they take rows 20 to 25,
            // TxLedColorMic to EncryRxLedColorMic.
            for (int i = 0; i < GALVORIOCommonSet._LabelMicLEDDispData.Count; i++)
                dataGridViewDataSet.Rows.Add(GALVORIOCommonSet._LabelMicLEDDispData[i]);

            // 項目行 読み取りのみ
            dataGridViewDataSet.Columns[0].ReadOnly = true;
            // Rows 0, 1 and 19 are headings with no DataIdToDao entry; being read-only, they never
            // reach the handler's table lookup through an edit.
            foreach (int row in new[] { 0, 1, (int)TreeDataItem.TitleMicLED })
            {
                dataGridViewDataSet.Rows[row].ReadOnly = true;
                dataGridViewDataSet[0, row].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            }

            // 最初にごみが表示されるのを避ける。
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            //------------------------------
            // Combobox
            //------------------------------
            // ライト禁止：LedEnable(1=有効)をCD004 禁止/許可で表示
            dataGridViewDataSet[1, 2] = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD004);
            // On time and off time share one choice list, so row 4 gets a clone and each row owns
            // a separate cell object.
            DataGridViewComboBoxCell cmbCD929 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.DgvCmbCD929Get());
            dataGridViewDataSet[1, 3] = cmbCD929;
            dataGridViewDataSet[1, 4] = UICommon.DgvCmbCloneCellGet(cmbCD929);

            // 色と動作の組（行5～18）
            DataGridViewComboBoxCell cmbCD005 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD005);
            DataGridViewComboBoxCell cmbCD006 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD006);
            // Steps by two from row 5 while the row is below 19. Rows 5, 7, …, 17 get the CD005
            // colour list, and the row after each (6, 8, …, 18) gets the CD006 type list, giving
            // seven pairs in all.
            for (int row = (int)TreeDataItem.TxLedColorDigital; row < (int)TreeDataItem.TitleMicLED; row += 2)
            {
                dataGridViewDataSet[1, row] = UICommon.DgvCmbCloneCellGet(cmbCD005);
                dataGridViewDataSet[1, row + 1] = UICommon.DgvCmbCloneCellGet(cmbCD006);
            }

            // マイクLEDは2ビットの色（行20～25）
            DataGridViewComboBoxCell cmbCD041 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD041);
            // Rows 20 to 25 each get their own clone of the CD041 list.
            for (int row = (int)TreeDataItem.TxLedColorMic; row <= (int)TreeDataItem.EncryRxLedColorMic; row++)
                dataGridViewDataSet[1, row] = UICommon.DgvCmbCloneCellGet(cmbCD041);

            //------------------------------
            // Grid
            //------------------------------
            dataGridViewDataSet.InitSet();

            // 機種別：マイクLEDはモバイルのみ
            if (!GALVORIOUtility.MobileMode)
            {
                // Hides rows 19 to 25 on non-mobile models. The mic items stay in DataIdToDao, so
                // updateDisplay still fills these rows.
                for (int row = (int)TreeDataItem.TitleMicLED; row <= (int)TreeDataItem.EncryRxLedColorMic; row++)
                {
                    dataGridViewDataSet.Rows[row].Visible = false;
                    dataGridViewDataSet[0, row].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                }
            }

            // データ読み込み
            updateDisplay();

            // Lowered only after updateDisplay; from here on, a changed cell is saved by the
            // handler.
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
            // Reads every mapped item and puts it in column 1 of the row its enum key names.
            // Convert.ToByte turns true/false into 1/0 and leaves small numbers as they are.
            CommonDao dao = new CommonDao();
            foreach (var kvPair in DataIdToDao)
            {
                // LedEnableはboolで返るので、byte 0/1にする。
                dataGridViewDataSet[1, (int)kvPair.Key].Value = Convert.ToByte(dao.GetItemData(kvPair.Value));
            }
        }

        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the writes made while Load fills the grid, and events for the header row,
            // whose index is -1.
            if (Initializing || e.RowIndex < 0)
                return;

            CommonDao dao = new CommonDao();
            // Casts the row index back to the enum to find the CommonDao item, then passes the
            // cell's Value object on unchanged.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }
    }
}
