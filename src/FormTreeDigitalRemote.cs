/*
 * Shows the digital remote settings as a grid: two read-only title rows, then one label row for
 * each entry of the remote label list, with value drop-downs in rows 2 to 11. While Initializing
 * is true, the Load handler binds a default choice list to the whole value column, gives rows 8 to
 * 11 their own combo cells, and loads every value through updateDisplay. Once the flag is cleared,
 * each edit in the value column is written at once to a new DCRSetDataDao, through the static
 * row-to-item map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public class FormTreeDigitalRemote : TreeFormBase
    {
        #region control

        private IContainer components;

        #endregion

        #region DataIdToDao

        /// <summary>
        /// The map has ten entries, covering rows 2 through 11. Updating and saving both depend on
        /// it, so a row missing from it is neither shown from the dao nor stored.
        /// </summary>
        private static Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>
            {
                {TreeDataItem.RemoteMonitor,     DCRSetDataDao.DaoItemId.RemoteMonitor},
                {TreeDataItem.RemoteLock,        DCRSetDataDao.DaoItemId.RemoteLock},
                {TreeDataItem.RemotePass,        DCRSetDataDao.DaoItemId.RemotePass},
                {TreeDataItem.RemoteLockRelease, DCRSetDataDao.DaoItemId.RemoteLockRelease},

                {TreeDataItem.RemoteAlarmON,     DCRSetDataDao.DaoItemId.RemoteAlarmON},
                {TreeDataItem.RemoteAlarmOFF,    DCRSetDataDao.DaoItemId.RemoteAlarmOFF},
                {TreeDataItem.RemoteAlarmVol,    DCRSetDataDao.DaoItemId.RemoteAlarmVol},
                {TreeDataItem.RemoteAlarm,       DCRSetDataDao.DaoItemId.RemoteAlarm},
                {TreeDataItem.RemoteAlarmLevel,  DCRSetDataDao.DaoItemId.RemoteAlarmLevel},
                {TreeDataItem.RemoteAlarmTime,   DCRSetDataDao.DaoItemId.RemoteAlarmTime}
            };

        /// <summary>
        /// The values are grid row indices after the two title rows, so the remote label list must
        /// supply at least ten rows for row 11 to exist.
        /// </summary>
        private enum TreeDataItem
        {
            RemoteMonitor     = 2,
            RemoteLock        = 3,
            RemotePass        = 4,
            RemoteLockRelease = 5,

            RemoteAlarmON    = 6,
            RemoteAlarmOFF   = 7,
            RemoteAlarmVol   = 8,
            RemoteAlarm      = 9,
            RemoteAlarmLevel = 10,
            RemoteAlarmTime  = 11,
        }

        #endregion

        private DataGridViewExTree dataGridViewDataSet;
        private DataGridViewTextBoxColumn columnItem;
        private DataGridViewComboBoxColumn columnData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormTreeDigitalRemote()
        {
            InitializeComponent();
            // The flag holds until the Load handler finishes, so CellValueChanged calls caused by
            // building the rows and loading values are not saved.
            Initializing = true;
        }

        /// <summary>
        /// FormTreeDigitalRemote_Loadメソッド
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void FormTreeDigitalRemote_Load(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            DgvDataSet = dataGridViewDataSet;

            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuDigital);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleRemote));
            for (var i = 0; i < GALVORIODigitalSet._LabelRemoteDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIODigitalSet._LabelRemoteDispData[i]);
            }

            dataGridViewDataSet.Columns[0].ReadOnly = true;
            dataGridViewDataSet.Rows[0].ReadOnly    = true;
            dataGridViewDataSet.Rows[1].ReadOnly    = true;

            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // The column comes first and the row second, so this focuses the RemoteMonitor value
            // cell.
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            // The whole value column gets a default list bound to CD002, showing each item's Value
            // and storing its Key. Rows 2 to 7 receive no cell of their own below, so they offer
            // these choices.
            this.columnData.DisplayMember = "Value";
            this.columnData.ValueMember   = "Key";
            this.columnData.DataSource    = new BindingSource(GALVORIOCommonSet.CD002, null);

            DataGridViewComboBoxCell dgvCmbCD111     = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD111);
            DataGridViewComboBoxCell dgvCmbCD914     = UICommon.DgvCmbCellGet(GALVORIOCommonSet.DgvCmbCD914Get());
            // Rows 10 and 11 get cells built by the numeric helpers from the CD901 and CD915
            // constants rather than from an option table.
            DataGridViewComboBoxCell dgvCmbCD915     = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.CD901Max);
            DataGridViewComboBoxCell dgvCmbCD900     = UICommon.DgvCmbNumKeyFixCellGet(GALVORIODigitalSet.CD915Format, GALVORIODigitalSet.CD915Max, 5, GALVORIODigitalSet.CD915Step, GALVORIODigitalSet.CD915Zero);

            // The rows are filled out of order, which is harmless while Initializing is true. Rows
            // 8 and 9 get clones, and rows 10 and 11 take the cells built just above.
            dataGridViewDataSet[1, 9]  = UICommon.DgvCmbCloneCellGet(dgvCmbCD914);
            dataGridViewDataSet[1, 10] = dgvCmbCD915;
            dataGridViewDataSet[1, 11] = dgvCmbCD900;
            dataGridViewDataSet[1, 8] = UICommon.DgvCmbCloneCellGet(dgvCmbCD111);

            dataGridViewDataSet.InitSet();
            updateDisplay();

            Initializing = false;
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        private void updateDisplay()
        {
            DCRSetDataDao dao = new DCRSetDataDao();
            foreach (KeyValuePair<TreeDataItem, DCRSetDataDao.DaoItemId> dataTable in DataIdToDao)
            {
                // For example, RemoteAlarmTime (11) is read from the dao and stored as a byte in
                // column 1 of row 11, the cell from DgvCmbNumKeyFixCellGet. Rows 2 to 7 take their
                // byte values against the CD002-bound lists.
                dataGridViewDataSet[1, (int)dataTable.Key].Value = Convert.ToByte(dao.GetItemData(dataTable.Value));
            }
        }
        
        /// <summary>
        /// DataGridViewのCellValueChangedイベント処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores loading-time changes, the header row (index -1), and any column other than
            // the value column.
            if (Initializing || e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }

            DCRSetDataDao dao = new DCRSetDataDao();
            // The edited row is cast to TreeDataItem to find its dao item. Title rows have no
            // entry and stay read-only, and nothing else is refreshed after the save.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }

        #region コードジェネレーターが生成したコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs whether or not components was created, releasing the grid and the
            // other child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewDataSet = new DataGridViewExTree();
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
            // FormTreeDigitalRemote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTreeDigitalRemote";
            this.Text = "FormTreeDigitalRemote";
            this.Load += new System.EventHandler(this.FormTreeDigitalRemote_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
