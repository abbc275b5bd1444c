/*
 * Shows the digital GPS settings as a grid: two read-only title rows, then one label row for each
 * entry of the GPS label list, with drop-downs in the value column of rows 2 to 5. Initializing
 * stays true from the constructor until the Load handler has built the cells and loaded the values
 * through updateDisplay, so those loads are not written back. After that, each edit in the value
 * column goes at once to a new DCRSetDataDao, through the static row-to-item map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public class FormTreeDigitalGPS : TreeFormBase
    {
        #region control

        private IContainer components;

        #endregion

        #region DataIdToDao

        /// <summary>
        /// Loading and saving share this map, so its four keys are the only rows that are read or
        /// written.
        /// </summary>
        private static Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>
            {
                {TreeDataItem.GpsIntervalTx,     DCRSetDataDao.DaoItemId.GpsIntervalTx},
                {TreeDataItem.GpsIntervalTime,   DCRSetDataDao.DaoItemId.GpsIntervalTime},
                {TreeDataItem.GpsPolling,        DCRSetDataDao.DaoItemId.GpsPolling},
                {TreeDataItem.GpsCallTx,         DCRSetDataDao.DaoItemId.GpsCallTx}
            };

        /// <summary>
        /// The values are grid row indices that follow the two title rows, so the GPS label list
        /// must yield at least four rows for row 5 to exist.
        /// </summary>
        private enum TreeDataItem
        {
            GpsIntervalTx   = 2,
            GpsIntervalTime = 3,
            GpsPolling      = 4,
            GpsCallTx       = 5,
        }

        #endregion

        private DataGridViewExTree dataGridViewDataSet;
        private DataGridViewTextBoxColumn columnItem;
        private DataGridViewComboBoxColumn columnData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormTreeDigitalGPS()
        {
            InitializeComponent();
            Initializing = true;
        }
      
        /// <summary>
        /// FormTreeDigitalGPS_Loadメソッド
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void FormTreeDigitalGPS_Load(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // The designer leaves columnData sortable, and the loop above turns that off before
            // the grid is handed to the base class.
            DgvDataSet = dataGridViewDataSet;

            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuDigital);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleGPS));
            for (var i = 0; i < GALVORIODigitalSet._LabelGPSDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIODigitalSet._LabelGPSDispData[i]);
            }

            dataGridViewDataSet.Columns[0].ReadOnly = true;
            dataGridViewDataSet.Rows[0].ReadOnly    = true;
            dataGridViewDataSet.Rows[1].ReadOnly    = true;

            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // The column comes first and the row second, so this focuses the GpsIntervalTx value
            // cell.
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            DataGridViewComboBoxCell dgvCmbCD002 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            DataGridViewComboBoxCell dgvCmbCD112 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD112);
            
            // Rows 2, 4 and 5 all offer the CD002 choices, and rows 4 and 5 get clones so that
            // each row holds its own cell instance. Row 3 uses the CD112 list.
            dataGridViewDataSet[1, 2] = dgvCmbCD002;
            dataGridViewDataSet[1, 3] = dgvCmbCD112;
            dataGridViewDataSet[1, 4] = UICommon.DgvCmbCloneCellGet(dgvCmbCD002);
            dataGridViewDataSet[1, 5] = UICommon.DgvCmbCloneCellGet(dgvCmbCD002);

            dataGridViewDataSet.InitSet();
            // Values are loaded after the combo cells are placed, so each value lands in the cell
            // that holds its choices.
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
                // For example, GpsPolling (4) is read from the dao and stored as a byte in column
                // 1 of row 4, the first CD002 clone.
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
            // Ignores edits during loading, the header row (index -1), and changes outside the
            // value column.
            if (Initializing || e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }

            DCRSetDataDao dao = new DCRSetDataDao();
            // Title rows 0 and 1 have no map entry and are read-only, so only setting rows reach
            // this lookup. A saved value has no further effect here.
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
            // FormTreeDigitalGPS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTreeDigitalGPS";
            this.Text = "FormTreeDigitalGPS";
            this.Load += new System.EventHandler(this.FormTreeDigitalGPS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
