/*
 * Shows the common settings as a two-column tree grid, with item names on the left and a combo box
 * of choices per row on the right, and keeps those values in step with two data access objects.
 * Each row index equals its TreeDataItem value, and row 0 is the title row. The two dictionaries
 * map each row to the ComDataDao or DCRSetDataDao item it reads and writes. Load builds the rows
 * and the per-row combo cells, then updateDisplay copies stored values in, and CellValueChanged
 * writes edits back. The Initializing flag is true during construction, load and Refresh, so
 * values filled in from storage are not written back.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace LanreVel
{
    /// <summary>ツリー表示共通設定クラス</summary>
    public partial class FormTreeCom : TreeFormBase
    {
        /// <summary>設定値列のインデックス</summary>
        private const int DataColumnIndex = 1;

        /// <summary>
        /// DataGridViewTreeコンポーネント項目IDの列挙型
        /// </summary>
        internal enum TreeDataItem
        {
            /// <summary>
            /// Numbering starts at 1 because row 0 holds the MenuCom title, so each member's value
            /// is the grid row index of its item.
            /// </summary>
            CallMode = 1,

            /// <summary>
            /// The remaining members auto-increment, so their order must match the order of the
            /// entries in _LabelComDispData added at load.
            /// </summary>
            SkyChUsed,
            TopChBeep,
            AnaDigiChangeBeep,
            CallPpermissionBeep,
            TxPpermissionBeep,
            FreeChBeep,
            RssiBeep,
            TxPower,
            IDRewriting,
            TimeoutTime,
            PenaltyTime,
            ReleaseTime,
            TOTWarningTime,
            GrpCallType,
            GrpCallCount,
            GrpCallAlarm,
            IndiCallType,
            IndiCallCount,
            IhndiCallAlarm,
            AllCallType,
            AllCallCount,
            AllCallAlarm
        }

        /// <summary>DataGridViewTree項目データID - ComDataDaoのリスト</summary>
        static readonly Dictionary<TreeDataItem, ComDataDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, ComDataDao.DaoItemId>()
        { 
            { TreeDataItem.CallMode, ComDataDao.DaoItemId.CallMode },
            { TreeDataItem.TopChBeep, ComDataDao.DaoItemId.TopChBeep },
            { TreeDataItem.AnaDigiChangeBeep, ComDataDao.DaoItemId.AnaDigiChangeBeep },
            { TreeDataItem.CallPpermissionBeep, ComDataDao.DaoItemId.CallPpermissionBeep },
            { TreeDataItem.TxPpermissionBeep, ComDataDao.DaoItemId.TxPpermissionBeep },
            { TreeDataItem.FreeChBeep, ComDataDao.DaoItemId.FreeChBeep },
            { TreeDataItem.RssiBeep, ComDataDao.DaoItemId.RssiBeep },
            { TreeDataItem.TxPower, ComDataDao.DaoItemId.TxPower },
            { TreeDataItem.IDRewriting, ComDataDao.DaoItemId.IDRewriting },
            { TreeDataItem.TimeoutTime, ComDataDao.DaoItemId.TimeoutTime },
            { TreeDataItem.PenaltyTime, ComDataDao.DaoItemId.PenaltyTime },
            { TreeDataItem.ReleaseTime, ComDataDao.DaoItemId.ReleaseTime },
            { TreeDataItem.TOTWarningTime, ComDataDao.DaoItemId.TOTWarningTime },
            { TreeDataItem.GrpCallType, ComDataDao.DaoItemId.GrpCallType },
            { TreeDataItem.GrpCallCount, ComDataDao.DaoItemId.GrpCallCount },
            { TreeDataItem.GrpCallAlarm, ComDataDao.DaoItemId.GrpCallAlarm },
            { TreeDataItem.IndiCallType, ComDataDao.DaoItemId.IndiCallType },
            { TreeDataItem.IndiCallCount, ComDataDao.DaoItemId.IndiCallCount },
            { TreeDataItem.IhndiCallAlarm, ComDataDao.DaoItemId.IhndiCallAlarm },
            { TreeDataItem.AllCallType, ComDataDao.DaoItemId.AllCallType },
            { TreeDataItem.AllCallCount, ComDataDao.DaoItemId.AllCallCount },
            { TreeDataItem.AllCallAlarm, ComDataDao.DaoItemId.AllCallAlarm },
        };

        /// <summary>DataGridViewTree項目データID - DCRSetDataDaoのリスト</summary>
        static readonly Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao2 = new Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>()
        { 
            { TreeDataItem.SkyChUsed, DCRSetDataDao.DaoItemId.SkyChUsed }
        };
            
        //------------------------------------------------------------------
        /// <summary>コンストラクタ</summary>
        public FormTreeCom()
        {
            // The grid and its CellValueChanged handler are wired here, but rows and values come
            // later in FormTreeCom_Load.
            InitializeComponent();
            // The flag stays true until the end of FormTreeCom_Load, so cell assignments made
            // while building the grid are not saved.
            this.Initializing = true;
        }

        //------------------------------------------------------------------
        /// <summary>FormLoadイベント処理</summary>
        private void FormTreeCom_Load(object sender, EventArgs e)
        {
            // 列項目のソート機能を無効にする
            foreach (DataGridViewColumn column in this.dataGridViewDataSet.Columns)
            {
                // The designer sets the data column to Automatic sorting. Sorting would reorder
                // rows, and every lookup here addresses rows by enum value.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            
            // 基底クラスに対象のDataGridViewを設定
            DgvDataSet = this.dataGridViewDataSet;

            // ツリー表示項目リストをDataGridViewに設定
            this.dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuCom);
            // Each label becomes one row after the title row, so label i lands on row i + 1,
            // matching TreeDataItem value i + 1.
            for (int i = 0; i < GALVORIOComSet._LabelComDispData.Count; i++)
            {
                this.dataGridViewDataSet.Rows.Add(GALVORIOComSet._LabelComDispData[i]);
            }

            // Both the item column and the title row are locked, so only data cells of item rows
            // can be changed.
            this.dataGridViewDataSet.Columns[0].ReadOnly = true;                // 項目名はセルは編集不可
            this.dataGridViewDataSet.Rows[0].ReadOnly = true;                   // ツリー最上位ノードの行もセルを編集不可
            this.dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;     // 見出し項目の背景色を変更
            // Column 1, row 1 is the CallMode data cell. modelFuncSet hides that row later in this
            // method.
            this.dataGridViewDataSet.CurrentCell = this.dataGridViewDataSet[1, 1];          // 通信モードの項目を選択

            // 設定値COL用のコンボボックスを設定する
            this.columnData.DisplayMember = "Value";
            // The Key of each entry is stored as the cell value and the Value is shown.
            this.columnData.ValueMember = "Key";
            // This list is the column default. Seven rows keep it: TopChBeep, AnaDigiChangeBeep,
            // CallPpermissionBeep, TxPpermissionBeep, FreeChBeep, RssiBeep and IDRewriting. Each
            // of the other rows gets its own cell below.
            this.columnData.DataSource = new System.Windows.Forms.BindingSource(GALVORIOCommonSet.CD002, null);

            // 各行に応じてコンボボックスの初動作を作成する(デザイナに登録した固定値以外の場合)
            DataGridViewComboBoxCell tmpCd102 = UICommon.DgvCmbCellGet(GALVORIOComSet.CD102);
            // Rows are addressed by casting the enum to int, which works because row index and
            // enum value match.
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.CallMode] = (DataGridViewComboBoxCell)tmpCd102;
            DataGridViewComboBoxCell tmpCd101 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD101);
            // A clone is placed rather than tmpCd101 itself. A DataGridView cell can occupy only
            // one grid position, so rows that share an option list each receive their own copy.
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.SkyChUsed] = (DataGridViewComboBoxCell)UICommon.DgvCmbCloneCellGet(tmpCd101);
            DataGridViewComboBoxCell tmpCd103 = UICommon.DgvCmbCellGet(GALVORIOComSet.CD103);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.TxPower] = (DataGridViewComboBoxCell)tmpCd103;
            DataGridViewComboBoxCell tmpCd019 = UICommon.DgvCmbCellGet(GALVORIOComSet.CD019);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.TimeoutTime] = (DataGridViewComboBoxCell)tmpCd019;

            // The PenaltyTime choices are built from the seconds format and the CD909 max, start
            // and step constants.
            DataGridViewComboBoxCell tmpCd909 = UICommon.DgvCmbNumCellGet(GALVORIOComSet.cmbSecondsFormat, GALVORIOComSet.CD909Max, GALVORIOComSet.CD909Start, GALVORIOComSet.CD909Step, GALVORIOComSet.TimeDispDisable);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.PenaltyTime] = (DataGridViewComboBoxCell)tmpCd909;
            // Unlike the other two time lists, ReleaseTime passes a literal 0 as its start.
            DataGridViewComboBoxCell tmpCd910 = UICommon.DgvCmbNumCellGet(GALVORIOComSet.cmbSecondsFormat, GALVORIOComSet.CD910Max, 0, GALVORIOComSet.CD910Step, GALVORIOComSet.TimeDispDisable);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.ReleaseTime] = (DataGridViewComboBoxCell)tmpCd910;
            DataGridViewComboBoxCell tmpCd911 = UICommon.DgvCmbNumCellGet(GALVORIOComSet.cmbSecondsFormat, GALVORIOComSet.CD911Max, GALVORIOComSet.CD911Start, GALVORIOComSet.CD911Step, GALVORIOComSet.TimeDispDisable);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.TOTWarningTime] = (DataGridViewComboBoxCell)tmpCd911;

            DataGridViewComboBoxCell tmpCd104 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD104);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.GrpCallType] = (DataGridViewComboBoxCell)tmpCd104;
            // Group, individual and all-call types share the CD104 list. The first row takes the
            // original cell and the other two take clones.
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.IndiCallType] = UICommon.DgvCmbCloneCellGet(tmpCd104);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.AllCallType] = UICommon.DgvCmbCloneCellGet(tmpCd104);
            DataGridViewComboBoxCell tmpCd912Cmb = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.cmbCountFormat, GALVORIOCommonSet.CD912Max);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.GrpCallCount] = (DataGridViewComboBoxCell)tmpCd912Cmb;
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.AllCallCount] = UICommon.DgvCmbCloneCellGet(tmpCd912Cmb);
            // IndiCallCount uses its own CD913 maximum, while group and all-call counts share
            // CD912.
            DataGridViewComboBoxCell tmpCd913Cmb = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.cmbCountFormat, GALVORIOComSet.CD913Max);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.IndiCallCount] = (DataGridViewComboBoxCell)tmpCd913Cmb;
            DataGridViewComboBoxCell tmpCd914Cmb = UICommon.DgvCmbCellGet(GALVORIOCommonSet.DgvCmbCD914Get());
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.GrpCallAlarm] = (DataGridViewComboBoxCell)tmpCd914Cmb;
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.IhndiCallAlarm] = UICommon.DgvCmbCloneCellGet(tmpCd914Cmb);
            this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.AllCallAlarm] = UICommon.DgvCmbCloneCellGet(tmpCd914Cmb);

            // This is called only after every replacement cell is in place.
            this.dataGridViewDataSet.InitSet();
            
            // The item column is widened to the tree width plus 30 pixels.
            this.dataGridViewDataSet.Columns[0].Width = GALVORIOUtility.YMTreeWidth + 30;
            
            // Row hiding is applied before values are loaded. Hidden rows are still filled and
            // saved like the others.
            modelFuncSet();
            updateDisplay();

            // Only from here on do edits reach CellValueChanged and get saved.
            this.Initializing = false;
        }

        /// <summary>
        /// 機種別機能の実装
        /// </summary>
        private void modelFuncSet()
        {
            // CallMode and AnaDigiChangeBeep stay in the grid and in DataIdToDao. They are only
            // made invisible.
            this.dataGridViewDataSet.Rows[(int)TreeDataItem.CallMode].Visible = false;     // データ通信モードの行は非表示にする 2015.03.19
            this.dataGridViewDataSet.Rows[(int)TreeDataItem.AnaDigiChangeBeep].Visible = false;

            // The item-name cells of the hidden rows get the lock color.
            this.dataGridViewDataSet[0, (int)TreeDataItem.CallMode].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;   // グレー固定
            this.dataGridViewDataSet[0, (int)TreeDataItem.AnaDigiChangeBeep].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;    // グレー固定
        }

        /// <summary>情報を画面に表示する</summary>
        public override void Refresh()
        {
            // The flag is raised around the reload so values copied from storage are not saved
            // back through CellValueChanged.
            this.Initializing = true;
            updateDisplay();
            this.Initializing = false;
        }

        //------------------------------------------------------------------
        /// <summary>ツリー表示形式に応じて表示を切り替える</summary>
        private void updateDisplay()
        {
            // New DAO instances are created on each call and only read from here.
            ComDataDao comDataDao = new ComDataDao();
            DCRSetDataDao dCRSetDataDao = new DCRSetDataDao();

            // Every ComDataDao-backed row is filled in one pass. SkyChUsed is absent from this map
            // and is handled by the second loop.
            foreach (KeyValuePair<TreeDataItem, ComDataDao.DaoItemId> pair in DataIdToDao)
            {
                object tmpVal = comDataDao.GetItemData(pair.Value);

                // 警戒モード時間の場合
                if (pair.Key == TreeDataItem.TOTWarningTime)
                {
                    // TOTWarningTime is stored relative to TimeoutTime, so the shown value is
                    // rebuilt from both stored values.
                    int tmpVal1;

                    // TimeoutTime is read from storage, not from the grid, so the order of this
                    // loop does not matter.
                    tmpVal1 = (int)comDataDao.GetItemData(ComDataDao.DaoItemId.TimeoutTime);
                    int tmpVal2 = (int)tmpVal;

                    // Stored 0 means the feature is off, and it is shown as 0 regardless of the
                    // timeout.
                    if (tmpVal2 == 0) {
                        this.dataGridViewDataSet[DataColumnIndex, (int)pair.Key].Value = 0;  // 「しない」の場合
                    } else if (tmpVal1 == 0) {
                        // With no timeout there is nothing to subtract from, so the stored value
                        // is shown as it is.
                        this.dataGridViewDataSet[DataColumnIndex, (int)pair.Key].Value = tmpVal2;  // 送信制限時間=0(しない)の場合
                    } else {
                        // Example: timeout 180 and stored 30 show 150. setToTWarningTime applies
                        // the same subtraction, turning 150 back into 30.
                        this.dataGridViewDataSet[DataColumnIndex, (int)pair.Key].Value = tmpVal1 - tmpVal2;  // 送信制限時間＞0の場合
                    }
                }
                else if (tmpVal is int)
                {
                    // Values that arrive as int are kept as int in the cell.
                    this.dataGridViewDataSet[DataColumnIndex, (int)pair.Key].Value = (int)tmpVal;
                }
                else
                {
                    // Any other value type goes through Convert.ToByte, which throws
                    // OverflowException for numbers above 255.
                    this.dataGridViewDataSet[DataColumnIndex, (int)pair.Key].Value = Convert.ToByte(tmpVal);
                }
            }

            foreach (KeyValuePair<TreeDataItem, DCRSetDataDao.DaoItemId> pair in DataIdToDao2)
            {
                // SkyChUsed is read from DCRSetDataDao, and its value is always converted to byte.
                this.dataGridViewDataSet[DataColumnIndex, (int)pair.Key].Value = Convert.ToByte(dCRSetDataDao.GetItemData(pair.Value));
            }

            // This runs after the loop so the TimeoutTime cell already holds the loaded value when
            // the PenaltyTime lock is decided.
            setToTPriorityTime();
        }

        /// <summary>DataGridViewの値を設定する</summary>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Cell writes made by Load, Refresh and updateDisplay return here without saving.
            if (this.Initializing) return;
            // Header rows (index below 0) and item-name cells are ignored.
            if ((e.RowIndex < 0) || (e.ColumnIndex != DataColumnIndex) ) return;

            ComDataDao dataDao = new ComDataDao();

            if (e.RowIndex == (int)TreeDataItem.TOTWarningTime)
            {
                // The generic save below is skipped because the shown value must be converted back
                // to the stored form first.
                setToTWarningTime(dataDao);
                return;
            }
            else if (e.RowIndex == (int)TreeDataItem.TimeoutTime)
            {
                // A new timeout changes the stored warning offset even though the shown warning
                // value stays the same, so it is recomputed. The PenaltyTime lock is also
                // re-evaluated. Execution then falls through to save the timeout itself.
                setToTWarningTime(dataDao);
                setToTPriorityTime();
            }
            
            // SkyChUsed is not a key of DataIdToDao, so it must be saved here before the generic
            // lookup, which would otherwise throw KeyNotFoundException.
            if (e.RowIndex == (int)TreeDataItem.SkyChUsed)
            {
                DCRSetDataDao dCRSetDataDao = new DCRSetDataDao();
                dCRSetDataDao.SetItemData(DataIdToDao2[(TreeDataItem)e.RowIndex], this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                return;
            }

            ComDataDao comDataDao = new ComDataDao();
            // All remaining rows save the cell value under their mapped ComDataDao item.
            comDataDao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }

        /// <summary>送信警戒時間の設定</summary>
        /// <remarks>
        /// 送信制限時間、送信警戒時間を使用して送信警戒時間を算出する
        /// -送信警戒時間=送信制限時間－送信警戒時間
        /// </remarks>
        /// <param name="dataDao">保存先のデータアクセスオブジェクト</param>
        private void setToTWarningTime(ComDataDao dataDao)
        {
            // Both values are taken from the grid, so the conversion uses the timeout currently
            // shown.
            ushort timeOutTime = Convert.ToUInt16(this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.TimeoutTime].Value);
            ushort totWarningTime = Convert.ToUInt16(this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.TOTWarningTime].Value);
            // 送信警戒時間<送信制限時間を保証
            if (totWarningTime == 0) {
                dataDao.SetItemData(DataIdToDao[TreeDataItem.TOTWarningTime], 0);    // 送信警戒時間=しない の場合
            } else if (timeOutTime == 0) {
                dataDao.SetItemData(DataIdToDao[TreeDataItem.TOTWarningTime], totWarningTime);   // 送信制限時間=しない の場合
            } else {
                // Example: timeout 180 and shown warning 150 store 30. updateDisplay maps 30 back
                // to 150.
                dataDao.SetItemData(DataIdToDao[TreeDataItem.TOTWarningTime], timeOutTime - totWarningTime); // 送信制限時間－送信警戒時間
            }
        }

        /// <summary>送信優先時間の設定</summary>
        private void setToTPriorityTime()
        {
            // Only the timeout choice equal to CD019_5Min locks PenaltyTime. Every other choice
            // unlocks it.
            if (Convert.ToInt16(dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.TimeoutTime].Value) == GALVORIOComSet.CD019_5Min)
            {
                ComDataDao dataDao = new ComDataDao();
                // The fixed penalty value is written to storage as well as to the cell, so both
                // agree.
                dataDao.SetItemData(DataIdToDao[TreeDataItem.PenaltyTime], (int)GALVORIOComSet.CD019_5Min_CD909);    // コンボボックス数値の切替時に、CD事項に格納しないと設定/読込ができず、フォーム上で表示がずれる
                this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.PenaltyTime].Value = (int)GALVORIOComSet.CD019_5Min_CD909;
                // The cell is made read-only, shaded, and its drop-down button hidden, so the user
                // cannot pick a different penalty.
                this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.PenaltyTime].ReadOnly = true;                                           // セルは読み取り専用
                this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.PenaltyTime].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;               // 背景色を薄く
                ((DataGridViewComboBoxCell)this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.PenaltyTime]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;          // ドロップダウンを非表示
            }
            else
            {
                // Unlocking restores editing, color and the drop-down button, but leaves the
                // forced value in place until the user changes it.
                this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.PenaltyTime].ReadOnly = false;                                           // セルを編集可能に戻す。
                this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.PenaltyTime].Style.BackColor = System.Drawing.Color.Empty;               // 背景色を戻す
                ((DataGridViewComboBoxCell)this.dataGridViewDataSet[DataColumnIndex, (int)TreeDataItem.PenaltyTime]).DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton; // ドロップダウンを表示する
            }
        }
    }
}
