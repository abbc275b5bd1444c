/*
 * A tree-pane form shows the digital basic settings as an item/value grid. Rows 0 and 1 are
 * read-only titles, and each row from 2 onward is named by a TreeDataItem whose value equals its
 * grid row index; DataIdToDao maps each of those rows to a DCRSetDataDao item. Load builds the
 * rows and a specific editor cell per row, hides the carrier-sense rows in license mode, then
 * fills the values from the DAO. While Initializing is false, each data-column edit is checked,
 * saved through the DAO, and the parent MainFrame is asked to refresh the screens that depend on
 * it. The carrier-sense alarm period is shown and stored in different forms, with a conversion in
 * each direction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>デジタル基本設定画面定義クラス</summary>
    public class FormTreeDigitalBasic : TreeFormBase
    {
        // ---- クラス内定数定義 ---- ---- ---- ---- ---- ---- ---- ---- ---- ----
        private enum TreeDataItem : int
        {// データインデックス定義
            /// <summary>
            /// Starts at 2 because rows 0 and 1 are titles. Each member is used directly as a row
            /// index, so the member order must match the order of
            /// GALVORIODigitalSet._LabelDispData, whose entry i lands on row i + 2.
            /// </summary>
            DigitalType = 2,                 // データ種別
            DigitalTypeUC,                   // データ種別ユーザーコード
            DigitalUserCode,                 // ユーザーコード
            DigitalCallTime,                 // 送信出力保持時間
            DigitalCarrierSencseTime,        // キャリアセンス動作期間
            DigitalCarrierSencseAlarm,       // キャリアセンスアラーム
            DigitalCarrierSencseAlarmTime,   // キャリアセンスアラーム動作期間
            DigitalCarrierSencseType,        // キャリアセンスタイプ
            DigitalExpansionUsed,            // キー端子拡張機能
            DigitalTxReservation,            // 送信予約
            DigitalQuickAnswer,              // クイックアンサー機能
            DigitalBusyAlarm,                // ビジーアラーム
            DigitalUCBellRxType,             // コードベル受信形態
            DigitalUCBellRxAlarmCount,       // コードベル受信回数
            DigitalUCBellRxAlarm,            // コードベル受信アラーム
        };
        /// <summary>
        /// Holds one entry per TreeDataItem member. The edit handler looks up the edited row index
        /// here before saving, so a data row without an entry would throw KeyNotFoundException at
        /// that step.
        /// </summary>
        private static Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao
                    = new Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>()
        {// データインデックスとデータアクセス用識別子の変換データ定義
            { TreeDataItem.DigitalType                 , DCRSetDataDao.DaoItemId.DigitalType               },
            { TreeDataItem.DigitalTypeUC               , DCRSetDataDao.DaoItemId.DigitalTypeUC             },
            { TreeDataItem.DigitalUserCode             , DCRSetDataDao.DaoItemId.DigitalUserCode           },
            { TreeDataItem.DigitalCallTime             , DCRSetDataDao.DaoItemId.DigitalCallTime           },
            { TreeDataItem.DigitalCarrierSencseTime    , DCRSetDataDao.DaoItemId.DigitalCarrierSencseTime  },
            { TreeDataItem.DigitalCarrierSencseAlarm   , DCRSetDataDao.DaoItemId.DigitalCarrierSencseAlarm },
            { TreeDataItem.DigitalCarrierSencseAlarmTime, DCRSetDataDao.DaoItemId.DigitalCarrierSencseAlarmTime},
            { TreeDataItem.DigitalCarrierSencseType    , DCRSetDataDao.DaoItemId.DigitalCarrierSencseType  },
            { TreeDataItem.DigitalExpansionUsed        , DCRSetDataDao.DaoItemId.DigitalExpansionUsed      },
            { TreeDataItem.DigitalTxReservation        , DCRSetDataDao.DaoItemId.DigitalTxReservation      },
            { TreeDataItem.DigitalQuickAnswer          , DCRSetDataDao.DaoItemId.DigitalQuickAnswer        },
            { TreeDataItem.DigitalBusyAlarm            , DCRSetDataDao.DaoItemId.DigitalBusyAlarm          },
            { TreeDataItem.DigitalUCBellRxType         , DCRSetDataDao.DaoItemId.DigitalUCBellRxType       },
            { TreeDataItem.DigitalUCBellRxAlarmCount   , DCRSetDataDao.DaoItemId.DigitalUCBellRxAlarmCount },
            { TreeDataItem.DigitalUCBellRxAlarm        , DCRSetDataDao.DaoItemId.DigitalUCBellRxAlarm      },
        };

        private System.ComponentModel.IContainer components = null;
        private DataGridViewExTree dataGridViewDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnData;

        /// <summary>クラスの初期化を行います</summary>
        public FormTreeDigitalBasic() : base()
        {
            InitializeComponent();
            // Stays true until the end of Load, so CellValueChanged ignores the values written
            // while the grid is being built and filled.
            Initializing = true;
        }

        /// <summary>画面Load処理を行います</summary>
        private void FormTreeDigitalBasic_Load(object sender, EventArgs e)
        {
            // The loop variable holds a column, not a cell. Every column is made non-sortable so
            // sorting cannot reorder rows away from the TreeDataItem indexes.
            foreach (DataGridViewColumn cell in dataGridViewDataSet.Columns)
            {// ヘッダー部のソート禁止
                cell.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // ---- メイン表示用データの初期化 ---- ---- ----
            DgvDataSet = dataGridViewDataSet;
            // ---- データグリッド行の追加 ---- ---- ---- ---- ---- ----
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuDigital);
            // The second title row; the setting rows that follow start at index 2.
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, 
                GALVORIOResources.TreeTitleBasic));
            for (int i = 0; i < GALVORIODigitalSet._LabelDispData.Count; i++)
            {// デジタル基本画面表示設定の登録
                dataGridViewDataSet.Rows.Add(GALVORIODigitalSet._LabelDispData[i]);
            }
            dataGridViewDataSet.Columns[(int)UICommon.DataGridViewColumnIndex.Item].ReadOnly = true;
            // Both title rows are made read-only and given the disabled title color.
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            dataGridViewDataSet[0, 0].Style.BackColor
                = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor
                = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            // Puts the initial cursor on the first setting row instead of a title row.
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                (int)TreeDataItem.DigitalType];
            // ---- テキストボックスとコンボボックスの生成 ---- ---- ---- ---- ---- ----
            DataGridViewMaskedTextBoxCell cellMask = new DataGridViewMaskedTextBoxCell();
            // Limits input to three digits, and ResetOnSpace = false keeps a typed space instead
            // of clearing that position. With the "D3" format below, a stored 7 is shown as "007".
            cellMask.Mask = "000";
            cellMask.ResetOnSpace = false;
            // Replaces the column's default combo box cell with a masked text cell, because the
            // user code is typed rather than chosen from a list.
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalUserCode] = cellMask;
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalUserCode].Style.Format = "D3";
            DataGridViewComboBoxCell cell100 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD100);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                (int)TreeDataItem.DigitalType] = cell100;
            DataGridViewComboBoxCell cell002 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalTypeUC] = cell002;
            DataGridViewComboBoxCell cell105 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD105);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalCallTime] = cell105;
            DataGridViewComboBoxCell cell118 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD118);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalCarrierSencseTime] = cell118;
            // Rows sharing the same choices as cell002 each get a clone, since one DataGridView
            // cell object can occupy only one position in the grid.
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalCarrierSencseAlarm]
                = UICommon.DgvCmbCloneCellGet(cell002);
            DataGridViewComboBoxCell cell925 = UICommon.DgvCmbNumCellGet(GALVORIODigitalSet.CD925Format,
                GALVORIODigitalSet.CD925Max, GALVORIODigitalSet.CD925Start, GALVORIODigitalSet.CD925Step,
                GALVORIODigitalSet.CD925Zero);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalCarrierSencseAlarmTime] = cell925;
            DataGridViewComboBoxCell cell106 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD106);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalCarrierSencseType] = cell106;
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalTxReservation] = UICommon.DgvCmbCloneCellGet(cell002);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalQuickAnswer]   = UICommon.DgvCmbCloneCellGet(cell002);
            DataGridViewComboBoxCell cell101 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD101);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                (int)TreeDataItem.DigitalExpansionUsed] = cell101;
            DataGridViewComboBoxCell cell107 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD107);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalBusyAlarm] = cell107;
            DataGridViewComboBoxCell cell104 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD104);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalUCBellRxType] = cell104;
            DataGridViewComboBoxCell cell912Count = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.cmbCountFormat,
                GALVORIOCommonSet.CD912Max);
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                (int)TreeDataItem.DigitalUCBellRxAlarmCount] = cell912Count;
            DataGridViewComboBoxCell cell914CD = UICommon.DgvCmbCellGet(GALVORIOCommonSet.DgvCmbCD914Get());
            dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, 
                (int)TreeDataItem.DigitalUCBellRxAlarm] = UICommon.DgvCmbCloneCellGet(cell914CD);

            // InitSet runs after every custom cell is in place, followed by the license-mode
            // visibility and value loading. Initializing is cleared only after the values are
            // loaded, so loading never triggers a save, and DataChkDisable is cleared last.
            dataGridViewDataSet.InitSet();
            modelFuncSet();
            updateDisplay();
            Initializing = false;
            dataGridViewDataSet.DataChkDisable = false;
        }

        /// <summary>モード別の表示設定を行います</summary>
        private void modelFuncSet()
        {
            // In license mode the four carrier-sense rows are hidden and their item cells get the
            // lock color. updateDisplay still loads their values.
            if (GALVORIOUtility.MenkyoMode)
            {// 免許モードの場合
                dataGridViewDataSet.Rows[(int)TreeDataItem.DigitalCarrierSencseTime].Visible = false;
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Item, 
                    (int)TreeDataItem.DigitalCarrierSencseTime].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                dataGridViewDataSet.Rows[(int)TreeDataItem.DigitalCarrierSencseAlarm].Visible = false;
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Item, 
                    (int)TreeDataItem.DigitalCarrierSencseAlarm].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                dataGridViewDataSet.Rows[(int)TreeDataItem.DigitalCarrierSencseAlarmTime].Visible = false;
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Item, 
                    (int)TreeDataItem.DigitalCarrierSencseAlarmTime].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                dataGridViewDataSet.Rows[(int)TreeDataItem.DigitalCarrierSencseType].Visible = false;
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Item, 
                    (int)TreeDataItem.DigitalCarrierSencseType].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            }
        }

        /// <summary>画面表示の更新処理を行います</summary>
        private void updateDisplay()
        {
            // Every row is refreshed from the DAO, one DataIdToDao entry at a time.
            DCRSetDataDao dao = new DCRSetDataDao();
            foreach (KeyValuePair<TreeDataItem, DCRSetDataDao.DaoItemId> pair in DataIdToDao)
            {// ツリー関連Dao識別子との対比で表示を行う
                object item = dao.GetItemData(pair.Value);
                if (pair.Key == TreeDataItem.DigitalCarrierSencseAlarmTime)
                {// キャリアセンスアラーム動作期間表示
                    // The stored alarm period is shown as carrier-sense period minus stored value,
                    // and 0 is kept as 0. Example: a period of 10 with a stored 4 shows 6;
                    // setCarrierSencseAlarmTime turns a displayed 6 back into 10 - 6 = 4.
                    int sencseTime = (int)dao.GetItemData(DCRSetDataDao.DaoItemId.DigitalCarrierSencseTime);
                    int sencseAlarmTime = (int)item;
                    if (sencseAlarmTime == 0)
                    {// キャリアセンスアラーム動作期間が0
                        dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                            (int)pair.Key].Value = 0;
                    }
                    else
                    {
                        dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                            (int)pair.Key].Value = sencseTime - sencseAlarmTime;
                    }
                }
                else
                {
                    // int values are written as int; any other type is converted to byte for the
                    // combo box rows.
                    if (item is int)
                    {// 数値型表示
                        dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                            (int)pair.Key].Value = (int)dao.GetItemData(pair.Value);
                    }
                    else
                    {// コンボボックス表示
                        dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                            (int)pair.Key].Value = Convert.ToByte(dao.GetItemData(pair.Value));
                    }
                }
            }
            // Runs after the values are loaded, because the user code lock depends on the
            // DigitalTypeUC value just set.
            digitalUserCodeReadOnlySet();
        }

        /// <summary>デジタルユーザーコード表示をチェック状態に連動させます</summary>
        private void digitalUserCodeReadOnlySet()
        {
            // When DigitalTypeUC holds 1, the user code cell is locked and colored. Any other
            // value unlocks it and restores the default color. This runs from updateDisplay and
            // again whenever DigitalTypeUC is edited.
            if (Convert.ToByte(dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                (int)TreeDataItem.DigitalTypeUC].Value) == 1)
            {
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                    (int)TreeDataItem.DigitalUserCode].ReadOnly = true;
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                    (int)TreeDataItem.DigitalUserCode].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            }
            else
            {
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                    (int)TreeDataItem.DigitalUserCode].ReadOnly = false;
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                    (int)TreeDataItem.DigitalUserCode].Style.BackColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>データの入力チェックを行います</summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">送信された値</param>
        /// <returns>true:問題なし false:問題あり</returns>
        private bool dataGridViewDataSetDataChk(object sender, DataGridViewCellEventArgs e)
        {
            bool ret = true;
            // The row index is cast to the enum; only the user code row is checked, and every
            // other row passes.
            TreeDataItem rowIdx = (TreeDataItem)e.RowIndex;
            if (rowIdx == TreeDataItem.DigitalUserCode)
            {
                // FormattedValue is the text as displayed in the masked cell. A false result from
                // the table check makes the caller skip the save and the parent refresh.
                string inputData = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();
                ret = dataGridViewDataSet.DgvTBLDataNumChkUndo(inputData, YCETBData.TBdataID.TB101,
                    GALVORIOResources.EI001, e);
            }
            return ret;
        }

        /// <summary>画面操作イベントを処理します</summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">送信された値</param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips edits made during initialization, edits to the header row (index -1) and edits
            // to the item column.
            if (Initializing == false
                && e.RowIndex >= 0
                && e.ColumnIndex == (int)UICommon.DataGridViewColumnIndex.Data)
            {
                // ---- データの入力チェック ---- ---- ---- ---- ---- ----
                if (dataGridViewDataSetDataChk(sender, e) == false)
                {// 入力エラーのため処理完了
                    return;
                }
                // ---- 編集データを保存 ---- ---- ---- ---- ---- ---- ----
                DCRSetDataDao dao = new DCRSetDataDao();
                // The alarm row is saved only through the conversion, never as its raw displayed
                // value.
                if (e.RowIndex == (int)TreeDataItem.DigitalCarrierSencseAlarmTime)
                {// キャリアセンスアラーム動作期間
                    setCarrierSencseAlarmTime(dao);
                }
                else
                {
                    if (e.RowIndex == (int)TreeDataItem.DigitalCarrierSencseTime)
                    {// キャリアセンス動作期間
                        // The stored alarm value is relative to the carrier-sense period, so a
                        // period change re-saves it before the period itself is saved. Example:
                        // the period goes from 10 to 12 with a displayed alarm of 6, so the stored
                        // alarm becomes 12 - 6 = 6.
                        setCarrierSencseAlarmTime(dao);
                    }
                    // Saves the cell's raw value under the DAO id that DataIdToDao gives for this
                    // row.
                    dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                }
                // ---- 親画面(マルチ、デジタル共有ツリー)の更新 ---- ---- ---- ---- ---- ----
                MainFrame parent = this.ParentForm as MainFrame;
                // parent is null when this form is not hosted in a MainFrame; the refresh calls
                // are then skipped, but the save above has already happened.
                switch ((TreeDataItem)e.RowIndex)
                {
                    case TreeDataItem.DigitalType:
                        parent?.UpdateListReDisplay(typeof(FormChannel).Name, 255);
                        break;
                    case TreeDataItem.DigitalTypeUC:
                        // Updates the user code lock first, so it matches the new value before the
                        // channel list is redrawn.
                        digitalUserCodeReadOnlySet();
                        parent?.UpdateListReDisplay(typeof(FormChannel).Name, 255);
                        break;
                    case TreeDataItem.DigitalUserCode:
                        this.dataGridViewDataSet.DgvTBLDataNumDisp(
                            Convert.ToInt16(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value),
                            YCETBData.TBdataID.TB101, e);
                        parent?.UpdateListReDisplay(typeof(FormChannel).Name, 255);
                        break;
                    case TreeDataItem.DigitalExpansionUsed:
                        // 親画面を更新
                        if (parent != null)
                        {// ポーリング設定画面の更新
                            // A change to the key-terminal expansion refreshes the polling tab and
                            // the individual and external I/O tree panes.
                            parent.TabControlListIDSetDigitalSet();
                            // 個別設定 タイマー連動表示
                            parent.UpdateTreeReDisplay(typeof(FormTreeDigitalIndividual).Name);
                            // 外部入出力表示切替
                            parent.UpdateTreeReDisplay(typeof(FormTreeEmgBasic).Name);
                        }
                        break;
                }
            }
        }

        /// <summary>設定データからキャリアセンスアラーム動作期間表示用データを算出し画面設定します</summary>
        private void setCarrierSencseAlarmTime(DCRSetDataDao dataDao)
        {
            // Both values are read from the grid, not the DAO, so the displayed period and
            // displayed alarm value drive the conversion. The subtraction below is done in int.
            ushort sencseTime = Convert.ToUInt16(
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                (int)TreeDataItem.DigitalCarrierSencseTime].Value);
            ushort input = Convert.ToUInt16(
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data,
                (int)TreeDataItem.DigitalCarrierSencseAlarmTime].Value);
            // A displayed 0 is stored as 0 rather than as the period minus 0, which matches the 0
            // case in updateDisplay.
            if (input == 0)
            {// アラーム動作期間設定が0
                dataDao.SetItemData(DataIdToDao[TreeDataItem.DigitalCarrierSencseAlarmTime], 0);
            }
            else
            {
                dataDao.SetItemData(DataIdToDao[TreeDataItem.DigitalCarrierSencseAlarmTime],
                    sencseTime - input);
            }
        }
#region デザイナ作成コード
        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです - このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewDataSet = new LanreVel.DataGridViewExTree();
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
            this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            this.dataGridViewDataSet.RowTemplate.Height = 21;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(340, 453);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 14;
            this.dataGridViewDataSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
            // 
            // columnItem
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.columnItem.DefaultCellStyle = dataGridViewCellStyle1;
            this.columnItem.Frozen = true;
            this.columnItem.HeaderText = "項目";
            this.columnItem.Name = "columnItem";
            this.columnItem.ReadOnly = true;
            this.columnItem.Width = 200;
            // 
            // columnData
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnData.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnData.Frozen = true;
            this.columnData.HeaderText = "設定値";
            this.columnData.Name = "columnData";
            this.columnData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnData.Width = 140;
            // 
            // FormTreeDigitalBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTreeDigitalBasic";
            this.Text = "FormTreeDigitalBasic";
            this.Load += new System.EventHandler(this.FormTreeDigitalBasic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);

        }
#endregion
    }
}
