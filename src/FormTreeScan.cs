/*
 * Shows the scan settings as a two-column grid and saves each edit through ScanDataDao and
 * TagDataDao. On Load, row 0 becomes a read-only title and the label rows follow it, so each row
 * index equals a TreeDataItem value. Each value cell in column 1 is replaced with a suitable
 * combo, text or masked cell, and updateDisplay then fills those cells from the stored data.
 * Initializing stays true until loading ends, so both grid handlers ignore the writes made while
 * the form fills itself. After that, every change to a column 1 value is written back. Channel
 * rows are converted between display text and zero-based numbers, and the three
 * surrounding-channel rows are split across two DAO items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Text.RegularExpressions;

namespace LanreVel
{
    public class FormTreeScan : TreeFormBase
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormTreeScan()
        {
            InitializeComponent();
            // Both grid handlers return early while this flag is true. FormTreeScan_Load clears it
            // only after updateDisplay has filled every cell.
            this.Initializing = true;
        } // コンストラクタ
        #endregion

        /// <summary>
        /// スキャンメニュー表示処理
        /// </summary>
        /// <param name="sender">起動するコンポーネント</param>
        /// <param name="e">イベント引数</param>
        private void FormTreeScan_Load(object sender, EventArgs e)
        {
            DataGridViewComboBoxCell cmbModeCell; // 変更モード備え付けコンボボックス
            DataGridViewComboBoxCell cmbReceiveCell; // 受信時備え付けコンボボックス
            DataGridViewComboBoxCell cmbSecondsCell; // 秒指定備え付けコンボボックス
            DataGridViewComboBoxCell cmbSecondsCloneCell; // 秒指定備え付けコンボボックスクローン
            DataGridViewComboBoxCell cmbRxDefChCell; // 受信時デフォルトチャンネル備え付けコンボボックス
            DataGridViewComboBoxCell cmbTxDefChCell; // 送信時デフォルトチャンネル備え付けコンボボックス
            DataGridViewComboBoxCell cmbOffChCell; // 特定ch待ち時の一時切り替え先備え付けコンボボックス
            DataGridViewComboBoxCell cmbOffTimeCell; // 特定ch待ち時の復帰時間備え付けコンボボックス
            DataGridViewComboBoxCell cmbDispModeCell; // 画面表示モード備え付けコンボボックス
            DataGridViewTextBoxCell tbCustomChCell1; // 画面表示カスタム指定ch1備え付けテキストボックス
            DataGridViewTextBoxCell tbCustomChCell2; // 画面表示カスタム指定ch2備え付けテキストボックス
            DataGridViewMaskedTextBoxCell tbCustomTagCell; // 画面表示カスタム指定タグ備え付けテキストボックス

            // Row order must stay fixed because row indices are cast straight to TreeDataItem.
            // Sorting a column would break that mapping.
            foreach (DataGridViewColumn column in this.dataGridViewDataSet.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            this.DgvDataSet = this.dataGridViewDataSet;

            // The title goes in row 0, so label i lands in row i + 1. That offset is why
            // TreeDataItem starts at 1.
            this.dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuScan);
            for (int i = 0; i < GALVORIOScanSet._LabelDispData.Count; i++)
            {
                this.dataGridViewDataSet.Rows.Add(GALVORIOScanSet._LabelDispData[i]);
            }
            // The title row and the label column are read-only, which leaves only column 1 of rows
            // 1 and below as data.
            this.dataGridViewDataSet.Rows[0].ReadOnly = true;
            this.dataGridViewDataSet.Columns[0].ReadOnly = true;
            this.dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            this.dataGridViewDataSet.CurrentCell = this.dataGridViewDataSet[1, 1];

            // ComboBoxで使用するキーと値の設定
            this.columnData.DisplayMember = "Value";
            // The column's default combo lists the CD002 keys and values. Rows 3, 4 and 5
            // (ScanRestart, SecondaryPTT, StartupScan) are the only rows whose cell is never
            // replaced below, so only they use this list.
            this.columnData.ValueMember = "Key";

            // データソースを設定
            this.columnData.DataSource = new BindingSource(GALVORIOCommonSet.CD002, null);

            // 変更モードセルに備え付けのコンボボックス設定
            cmbModeCell = UICommon.DgvCmbCellGet(GALVORIOScanSet.CD301);
            this.dataGridViewDataSet[1, 1] = cmbModeCell;

            // 受信セルに備え付けのコンボボックス設定
            cmbReceiveCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD004);
            this.dataGridViewDataSet[1, 2] = cmbReceiveCell;

            // 秒移行アイテムの時のコンボボックス作成
            cmbSecondsCell = UICommon.DgvCmbNumCellGet(GALVORIOComSet.cmbSecondsFormat, GALVORIOScanSet.CD933Max);
            // Rows 9 and 10 (the receive and transmit restart times) show numeric choices up to
            // CD933Max. The clone gives row 10 the same choices.
            this.dataGridViewDataSet[1, 9] = cmbSecondsCell;
            cmbSecondsCloneCell = UICommon.DgvCmbCloneCellGet(cmbSecondsCell);
            this.dataGridViewDataSet[1, 10] = cmbSecondsCloneCell;

            // 送信セルに備え付けのコンボボックス設定
            cmbTxDefChCell = UICommon.DgvCmbCellGet(GALVORIOScanSet.CD302);
            // Rows 11, 12 and 13 get the CD302, CD303 and CD304 lists, and row 14 gets a clone of
            // the CD303 cell. In enum terms these rows are ScanskipTime, ScanTxCh, ScanPauseTxCh
            // and SecondaryPTTCh.
            this.dataGridViewDataSet[1, 11] = cmbTxDefChCell;

            cmbOffChCell = UICommon.DgvCmbCellGet(GALVORIOScanSet.CD303);
            this.dataGridViewDataSet[1, 12] = cmbOffChCell;

            cmbRxDefChCell = UICommon.DgvCmbCellGet(GALVORIOScanSet.CD304);
            this.dataGridViewDataSet[1, 13] = cmbRxDefChCell;
            this.dataGridViewDataSet[1, 14] = UICommon.DgvCmbCloneCellGet(cmbOffChCell);

            cmbOffTimeCell = UICommon.DgvCmbCellGet(GALVORIOScanSet.CD307);
            // Row 8 is ScanOffCh.
            this.dataGridViewDataSet[1, 8] = cmbOffTimeCell;

            cmbDispModeCell = UICommon.DgvCmbCellGet(GALVORIOScanSet.CD305);
            // Row 15 is ScanDisplay.
            this.dataGridViewDataSet[1, 15] = cmbDispModeCell;

            // カスタム表示バイトセルに備え付けのテキストボックス設定
            tbCustomChCell1 = new DataGridViewTextBoxCell();
            // Rows 17 and 18 (the rescue receive channels) hold display text and are read-only.
            // They are changed only through the channel dialog opened by a double-click.
            this.dataGridViewDataSet[1, 17] = tbCustomChCell1;
            this.dataGridViewDataSet[1, 17].ReadOnly = true;

            // カスタム表示バイトセルに備え付けのテキストボックス設定
            tbCustomChCell2 = new DataGridViewTextBoxCell();
            this.dataGridViewDataSet[1, 18] = tbCustomChCell2;
            this.dataGridViewDataSet[1, 18].ReadOnly = true;

            // スキャン中ch切り替え・ch変更機能セルに備え付けのコンボボックス設定
            this.dataGridViewDataSet[1, 6] = UICommon.DgvCmbCloneCellGet(cmbReceiveCell);
            // Rows 6 and 7 reuse the CD004 receive list through clones of the row 2 cell.
            this.dataGridViewDataSet[1, 7] = UICommon.DgvCmbCloneCellGet(cmbReceiveCell);

            // MaskedTextBoxの作成
            tbCustomTagCell = new DataGridViewMaskedTextBoxCell();

            // 入力可能なバイト数を制限
            tbCustomTagCell.MaxByteLength = GALVORIOCommonSet.TB001Max;
            // Row 16 is the custom tag, capped at TB001Max bytes. Its value is stored through
            // TagDataDao, not ScanDataDao, which is why ScanDispCustum has no DataIdToDao entry.
            this.dataGridViewDataSet[1, 16] = tbCustomTagCell;

            this.dataGridViewDataSet.InitSet();

            this.dataGridViewDataSet.Columns[0].Width = GALVORIOUtility.YMTreeWidth + 20;

            // 各カラムのデータを取得・表示
            this.updateDisplay();
            // Clearing the flag here means only edits made after loading reach the save handler.
            this.Initializing = false;

        } // FormTreeScan_Load

        #region メソッド
        /// <summary>
        /// 画面表示更新処理
        /// </summary>
        private void updateDisplay()
        {
            // Loads the tag first and then every DataIdToDao entry. The row for each entry is its
            // enum value.
            ScanDataDao dataDao = new ScanDataDao();
            TagDataDao tagDataDao = new TagDataDao();

            // カスタムタグの値を取得
            dataGridViewDataSet[1, 16].Value = tagDataDao.GetTagData(TagDataDao.TagID.Other, 4);

            // Dictionaryの一覧分ループ処理
            foreach (KeyValuePair<TreeDataItem, ScanDataDao.DaoItemId> pair in DataIdToDao)
            {
                // スキャン救済受信チャンネル1/2の場合
                if (pair.Key == TreeDataItem.ScanSelCh1 || pair.Key == TreeDataItem.ScanSelCh2)
                {
                    // 選択チャンネルを取得して文字列に変換
                    byte rescueChNo = Convert.ToByte(dataDao.GetItemData(pair.Value));

                    // The stored rescue channel is zero-based, and GetChDispNO turns it into the
                    // text that moveChSelEdit and the save handler later parse.
                    dataGridViewDataSet[1, (int)pair.Key].Value = UICommon.GetChDispNO(rescueChNo);
                }
                // 送信周辺CH、送信一時停止時周辺CH、2次PTT送信周辺CHの場合
                else if (pair.Key == TreeDataItem.ScanTxCh || pair.Key == TreeDataItem.ScanPauseTxCh || pair.Key == TreeDataItem.SecondaryPTTCh)
                {
                    // 下位バイトデータのDaoItemIDを取得
                    ScanDataDao.DaoItemId lowByte = DataIdToDao2[pair.Key];
                    // 上位バイトから順に取得
                    byte highByte = Convert.ToByte(dataDao.GetItemData(pair.Value));
                    // A surrounding-channel value is assembled from two stored items: the one in
                    // DataIdToDao gives the low part, and the one in DataIdToDao2 gives the part
                    // shifted left.
                    byte lowByte2 = Convert.ToByte(dataDao.GetItemData(lowByte));

                    // データが15の場合は0に変換
                    if (lowByte2 == 15)
                    {
                        // A stored 15 in the second item counts as 0, so the displayed value then
                        // equals the first item alone.
                        lowByte2 = 0;
                    }

                    // データ配置バイトの取得
                    MemoryMapTableData memTbl = dataDao.GetMemTbleData(pair.Value);

                    // データ配置バイトのデータ型が小さいほうのバイト数で変換を行う
                    lowByte2 = (byte)(lowByte2 << memTbl.Size);
                    // 上位下位バイトを合成
                    dataGridViewDataSet[1, (int)pair.Key].Value = (byte)(highByte | lowByte2);
                }
                else
                {
                    // Every other row shows the stored number directly as a byte. The combo cells
                    // match it against their keys.
                    dataGridViewDataSet[1, (int)pair.Key].Value = Convert.ToByte(dataDao.GetItemData(pair.Value));
                }
            }

        } // updateDisplay
        #endregion

        /// <summary>
        /// DataGridViewExセルダブルクリック時処理
        /// </summary>
        /// <param name="sender">起動するコンポーネント</param>
        /// <param name="e">イベント引数</param>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1), clicks on the label column and clicks made during loading
            // are ignored.
            if (this.Initializing || e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }

            TreeDataItem rowNo = (TreeDataItem)e.RowIndex;
            // Only the two rescue channel rows open a dialog.
            if (rowNo == TreeDataItem.ScanSelCh1 || rowNo == TreeDataItem.ScanSelCh2)
            {
                this.moveChSelEdit((TreeDataItem)e.RowIndex);
            }
        } // dataGridViewDataSet_CellDoubleClick

        /// <summary>
        /// チャンネル選択画面の表示
        /// </summary>
        /// <param name="itemNo">データ行No</param>
        private void moveChSelEdit(TreeDataItem itemNo)
        {
            FormSelChannel fsch = new FormSelChannel();

            // The dialog is preloaded with the channel currently shown in the cell.
            fsch.SelectMode = FormSelChannel.SelectModeItem.ALLSpec1;
            string strValue = dataGridViewDataSet[1, (int)itemNo].Value.ToString() ;

            // チャンネルの値を取得
            if (strValue.Equals(GALVORIOChannel.CHDisableDisp))
            {
                fsch.SelectNo = GALVORIOChannel.CHDisable;
            }
            else
            {
                // All non-digit characters are stripped from the label, so text containing 12
                // yields 12. Text with no digits would make Convert.ToInt16 throw.
                strValue = Regex.Replace(strValue, "[^0-9]", "");
                fsch.SelectNo = Convert.ToInt16(strValue);
            }

            // ch選択画面の表示
            fsch.ShowDialog(this);

            // ch選択画面で取得した値を取得
            byte chNoValue = Convert.ToByte(fsch.SelectNo);

            // 取得したチャンネルの値がdisabled以外の場合0始まりで値を格納
            if (chNoValue != GALVORIOChannel.CHDisable)
            {
                // The dialog works one-based and storage is zero-based: picking 5 stores 4, which
                // GetChDispNO then turns back into display text. The disable value is kept as it
                // is.
                chNoValue -= 1;
            }

            // ch選択画面で取得した値を画面（dataGridView)に表示
            dataGridViewDataSet[1, (int)itemNo].Value = UICommon.GetChDispNO(chNoValue);
            // Setting Value above raises CellValueChanged, which saves the new channel. The dialog
            // was shown with ShowDialog, so it must be disposed here.
            fsch.Dispose();
        } // moveChSelEdit

        /// <summary>
        /// DataGridViewExセル値変更時処理
        /// </summary>
        /// <param name="sender">起動するコンポーネント</param>
        /// <param name="e">イベント引数</param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // This guard matches the double-click handler. It ensures that values written during
            // loading are not saved back.
            if (this.Initializing || e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }

            ScanDataDao dataDao = new ScanDataDao();

            // 設定値が16行目だった場合はタグの格納
            if (e.RowIndex == 16)
            {
                TagDataDao tagDataDao = new TagDataDao();
                // The tag is saved under the same TagID.Other index 4 that updateDisplay reads
                // from.
                tagDataDao.SetTagData(TagDataDao.TagID.Other, 4, (string)dataGridViewDataSet[1, 16].Value);
            }
            // スキャン救済受信チャンネル1/2項目の場合
            else if (e.RowIndex == 17 || e.RowIndex == 18)
            {
                byte set;
                // This reverses updateDisplay's rescue channel formatting: the disable text maps
                // to CHDisable, and otherwise the displayed number minus one is stored, so 5 is
                // stored as 4.
                string strValue = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value.ToString();

                // チャンネルの値を取得
                if (strValue.Equals(GALVORIOChannel.CHDisableDisp))
                {
                    dataDao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], GALVORIOChannel.CHDisable);
                }
                else
                {
                    // チャンネルの値を取得
                    strValue = Regex.Replace(strValue, "[^0-9]", "");
                    set = Convert.ToByte(strValue);
                    dataDao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], set - 1);
                }
            }
            // 送信周辺CH、送信一時停止時周辺CH、2次PTT送信周辺CHの場合
            else if (e.RowIndex == 12 || e.RowIndex == 13 || e.RowIndex == 14)
            {
                // データ配置バイトのデータ型を取得
                MemoryMapTableData memTbl = dataDao.GetMemTbleData(DataIdToDao[(TreeDataItem)e.RowIndex]);
                // Rows 12 to 14 are ScanTxCh, ScanPauseTxCh and SecondaryPTTCh. The full value
                // goes to the first item, and the value shifted right by Size goes to the second
                // item.
                byte set = Convert.ToByte(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value.ToString());
                // データ配置バイトの値に変換
                byte set2 = (byte)(set >> memTbl.Size);
                // データを格納
                dataDao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], set);
                dataDao.SetItemData(DataIdToDao2[(TreeDataItem)e.RowIndex], set2);
            }
            else
            {
                // Every remaining row stores its raw cell value, which for combo rows is the
                // selected key.
                dataDao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }

        } // dataGridViewDataSet_CellValueChanged

        #region System generated code
        /// <summary>
        /// リソースの破棄を行います
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false 。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is only null if the form is
            // disposed before that runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// 
        /// 編集中のメソッドの内容をこのコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewDataSet = new DataGridViewExTree();
            columnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            columnData = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridViewDataSet).BeginInit();
            SuspendLayout();
            // 
            // dataGridViewDataSet
            // 
            dataGridViewDataSet.AllowUserToAddRows = false;
            dataGridViewDataSet.AllowUserToDeleteRows = false;
            dataGridViewDataSet.AllowUserToResizeColumns = false;
            dataGridViewDataSet.AllowUserToResizeRows = false;
            dataGridViewDataSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            dataGridViewDataSet.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewDataSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewDataSet.CheckComboMethod = null;
            dataGridViewDataSet.CheckMethod = null;
            dataGridViewDataSet.CheckMethodPast = null;
            dataGridViewDataSet.ClipboardPast = false;
            dataGridViewDataSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewDataSet.ColumnHeadersVisible = false;
            dataGridViewDataSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { columnItem, columnData });
            dataGridViewDataSet.DataChkDisable = true;
            dataGridViewDataSet.DataSetFlag = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewDataSet.DefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewDataSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            dataGridViewDataSet.Location = new System.Drawing.Point(0, 0);
            dataGridViewDataSet.MultiSelect = false;
            dataGridViewDataSet.Name = "dataGridViewDataSet";
            dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle7;
            dataGridViewDataSet.RowSelectMode = false;
            dataGridViewDataSet.RowTemplate.Height = 21;
            dataGridViewDataSet.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dataGridViewDataSet.ShowCellToolTips = false;
            dataGridViewDataSet.Size = new System.Drawing.Size(340, 453);
            dataGridViewDataSet.StandardTab = true;
            dataGridViewDataSet.TabIndex = 14;
            dataGridViewDataSet.TabStop = false;
            dataGridViewDataSet.TreeModeFlag = true;
            dataGridViewDataSet.UpdateData = null;
            dataGridViewDataSet.UseCulumnIndex = -1;
            dataGridViewDataSet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridViewDataSet_CellDoubleClick);
            dataGridViewDataSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dataGridViewDataSet_CellValueChanged);
            // 
            // columnItem
            // 
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            columnItem.DefaultCellStyle = dataGridViewCellStyle8;
            columnItem.Frozen = true;
            columnItem.HeaderText = "項目";
            columnItem.Name = "columnItem";
            columnItem.ReadOnly = true;
            columnItem.Width = 210;
            // 
            // columnData
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            columnData.DefaultCellStyle = dataGridViewCellStyle9;
            columnData.Frozen = true;
            columnData.HeaderText = "設定値";
            columnData.Name = "columnData";
            columnData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            columnData.Width = 140;
            // 
            // FormTreeScan
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(340, 450);
            Controls.Add(dataGridViewDataSet);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FormTreeScan";
            Text = "FormTreeScan";
            Load += FormTreeScan_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridViewDataSet).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        #region フィールド
        private IContainer components = null;
        private DataGridViewExTree dataGridViewDataSet;
        private DataGridViewTextBoxColumn columnItem;
        /// <summary>
        /// This column's combo list serves only the rows whose cells are not replaced during Load.
        /// </summary>
        private DataGridViewComboBoxColumn columnData;

        #region 各項目の値を保持するための定数
        /// <summary>
        /// Each member's value is its grid row index, so the order here must match the label rows
        /// added in FormTreeScan_Load.
        /// </summary>
        private enum TreeDataItem
        {
            /// <summary>
            /// This starts at 1 because row 0 holds the title.
            /// </summary>
            ScanType = 1, // 変更モード
            ScanSkip, // スキャン救済
            ScanRestart, // スキャン再開条件
            SecondaryPTT, // 2次PTT
            StartupScan, // 起動時スキャン動作
            ScanChBackup, // スキャン中にch切り替え
            ScanChChg, // ch変更機能
            ScanOffCh, // 特定ch待ち時の一時切り替え先
            ScanRestartTimeRx, // 受信時スキャン再開時間
            ScanRestartTimeTx, // 送信時・送信一時停止時のスキャン再開時間
            ScanskipTime, // スキャンスキップ時間
            /// <summary>
            /// These three members also have entries in DataIdToDao2, and their values are joined
            /// and split across the two items.
            /// </summary>
            ScanTxCh, // 送信周辺CH
            ScanPauseTxCh, // 送信一時停止時周辺CH
            SecondaryPTTCh, // 2次PTT送信周辺CH
            ScanDisplay, // 画面表示
            /// <summary>
            /// This member is absent from DataIdToDao because its value is kept as a tag.
            /// </summary>
            ScanDispCustum, // 画面表示カスタム指定
            ScanSelCh1, // スキャン救済受信CH1
            ScanSelCh2, // スキャン救済受信CH2
        } // enum TreeDataItem

        /// <summary>
        /// 各項目のenum値とDataアクセスのDaoItemIDを格納
        /// </summary>
        private static Dictionary<TreeDataItem, ScanDataDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, ScanDataDao.DaoItemId>()
        {
            { TreeDataItem.ScanType, ScanDataDao.DaoItemId.ScanType }, // 変更モード
            { TreeDataItem.ScanSkip, ScanDataDao.DaoItemId.ScanSkip }, // スキャン救済
            { TreeDataItem.ScanRestart, ScanDataDao.DaoItemId.ScanRestart }, // スキャン再開条件
            { TreeDataItem.SecondaryPTT, ScanDataDao.DaoItemId.SecondaryPTT }, // 2次PTT
            { TreeDataItem.StartupScan, ScanDataDao.DaoItemId.StartupScan }, // 起動時スキャン動作
            { TreeDataItem.ScanChBackup, ScanDataDao.DaoItemId.ScanChBackup }, // スキャン中にch切り替え
            { TreeDataItem.ScanChChg, ScanDataDao.DaoItemId.ScanChChg }, // ch変更機能
            { TreeDataItem.ScanOffCh, ScanDataDao.DaoItemId.ScanOffCh }, // 特定ch待ち時の一時切り替え先
            { TreeDataItem.ScanRestartTimeRx, ScanDataDao.DaoItemId.ScanRestartTimeRx }, // 受信時スキャン再開時間
            { TreeDataItem.ScanRestartTimeTx, ScanDataDao.DaoItemId.ScanRestartTimeTx }, // 送信時・送信一時停止時のスキャン再開時間
            { TreeDataItem.ScanskipTime, ScanDataDao.DaoItemId.ScanskipTime }, // スキャンスキップ時間
            { TreeDataItem.ScanTxCh, ScanDataDao.DaoItemId.ScanTxCh }, // 送信周辺CH
            { TreeDataItem.ScanPauseTxCh, ScanDataDao.DaoItemId.ScanPauseTxCh }, // 送信一時停止時周辺CH
            { TreeDataItem.SecondaryPTTCh, ScanDataDao.DaoItemId.SecondaryPTTCh }, // 2次PTT送信周辺CH
            { TreeDataItem.ScanDisplay, ScanDataDao.DaoItemId.ScanDisplay }, // 画面表示
            { TreeDataItem.ScanSelCh1, ScanDataDao.DaoItemId.ScanSelCh1 }, // スキャン救済受信CH1
            { TreeDataItem.ScanSelCh2, ScanDataDao.DaoItemId.ScanSelCh2 }, // スキャン救済受信CH2
        };

        /// <summary>
        /// 一番下部バイトを格納した各項目のenum値とDataアクセスのDaoItemIDを格納
        /// </summary>
        private static Dictionary<TreeDataItem, ScanDataDao.DaoItemId> DataIdToDao2 = new Dictionary<TreeDataItem, ScanDataDao.DaoItemId>()
        {
            { TreeDataItem.ScanTxCh, ScanDataDao.DaoItemId.ScanTxCh2 }, // 送信周辺CH
            { TreeDataItem.ScanPauseTxCh, ScanDataDao.DaoItemId.ScanPauseTxCh2 }, // 送信一時停止時周辺CH
            { TreeDataItem.SecondaryPTTCh, ScanDataDao.DaoItemId.SecondaryPTTCh2 }, // 2次PTT送信周辺CH
        };
        #endregion

        #endregion
    } // class
} // namespace
