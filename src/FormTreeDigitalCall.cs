/*
 * Shows the digital call settings as a two-column grid: two read-only title rows, then one label
 * row for each entry of the call label list, with a drop-down in the value column of rows 2 to 7.
 * Initializing is raised in the constructor and cleared only at the end of the Load handler, after
 * the cells are built and updateDisplay has loaded every value from a new DCRSetDataDao. From then
 * on, each edit in column 1 is written straight back to the dao through the static row-to-item
 * map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public class FormTreeDigitalCall : TreeFormBase
    {
        #region control

        private IContainer components;

        #endregion

        #region DataIdToDao

        /// <summary>
        /// Both updateDisplay and the change handler go through this map, so a row left out of it
        /// is neither loaded nor saved.
        /// </summary>
        private static Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>
            {
                {TreeDataItem.CallFuncType,    DCRSetDataDao.DaoItemId.CallFuncType},
                {TreeDataItem.CallFuncMode,    DCRSetDataDao.DaoItemId.CallFuncMode},
                {TreeDataItem.CallFuncPttTime, DCRSetDataDao.DaoItemId.CallFuncPttTime},
                {TreeDataItem.CallFuncTxType,  DCRSetDataDao.DaoItemId.CallFuncTxType},
                {TreeDataItem.CallFuncRxType,  DCRSetDataDao.DaoItemId.CallFuncRxType},
                {TreeDataItem.CallFuncAlarm,   DCRSetDataDao.DaoItemId.CallFuncAlarm}
            };

        /// <summary>
        /// Each value is the grid row index of its setting, and setting rows start at 2 because
        /// rows 0 and 1 are titles. The call label list must therefore supply at least six rows so
        /// that row 7 exists.
        /// </summary>
        private enum TreeDataItem
        {
            CallFuncType = 2,
            CallFuncMode = 3,
            CallFuncPttTime = 4,
            CallFuncTxType = 5,
            CallFuncRxType = 6,
            CallFuncAlarm = 7,
        }

        #endregion

        private DataGridViewExTree dataGridViewDataSet;
        private DataGridViewTextBoxColumn columnItem;
        private DataGridViewComboBoxColumn columnData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormTreeDigitalCall()
        {
            InitializeComponent();
            // The flag stays true until the Load handler ends, so the CellValueChanged events
            // raised while rows are added and values loaded are ignored rather than saved.
            Initializing = true;
        }

        /// <summary>
        /// FormTreeDigitalCall_Loadメソッド
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントデータ</param>
        private void FormTreeDigitalCall_Load(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            DgvDataSet = dataGridViewDataSet;

            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuDigital);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleCall));
            for (var i = 0; i < GALVORIODigitalSet._LabelCallDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIODigitalSet._LabelCallDispData[i]);
            }

            dataGridViewDataSet.Columns[0].ReadOnly = true;
            dataGridViewDataSet.Rows[0].ReadOnly    = true;
            dataGridViewDataSet.Rows[1].ReadOnly    = true;

            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // The indexer takes the column first, so this focuses the value cell of row 2 instead
            // of a title row.
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            DataGridViewComboBoxCell dgvCmbCD117 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD117);
            DataGridViewComboBoxCell dgvCmbCD130 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD130);
            DataGridViewComboBoxCell dgvCmbCD120 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD121);
            DataGridViewComboBoxCell dgvCmbCD104 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD104);
            DataGridViewComboBoxCell dgvCmbCD932 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.DgvCmbCD932Get());

            // Rows 5 and 6 both offer the CD104 choices; row 6 gets a clone so that each row holds
            // its own cell instance.
            dataGridViewDataSet[1, 2] = dgvCmbCD117;
            dataGridViewDataSet[1, 3] = dgvCmbCD130;
            dataGridViewDataSet[1, 4] = dgvCmbCD120;
            dataGridViewDataSet[1, 5] = dgvCmbCD104;
            dataGridViewDataSet[1, 6] = UICommon.DgvCmbCloneCellGet(dgvCmbCD104);
            dataGridViewDataSet[1, 7] = UICommon.DgvCmbCloneCellGet(dgvCmbCD932);

            dataGridViewDataSet.InitSet();
            updateDisplay();

            Initializing = false;
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        private void updateDisplay()
        {
            // For example, CallFuncPttTime (4) is read from the dao and stored as a byte in column
            // 1 of row 4, the cell built from CD121.
            DCRSetDataDao dao = new DCRSetDataDao();
            foreach (KeyValuePair<TreeDataItem, DCRSetDataDao.DaoItemId> dataTable in DataIdToDao)
            {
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
            // Skips edits made during loading, the header row (index -1), and any change outside
            // the value column.
            if (Initializing || e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }

            DCRSetDataDao dao = new DCRSetDataDao();
            // The row index is cast back to TreeDataItem to find the dao item. Rows 0 and 1 have
            // no map entry and are kept read-only, so user edits never look them up.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);

            MainFrame mainFrame = ParentForm as MainFrame;
            TreeDataItem gotDataItem = (TreeDataItem)e.RowIndex;
            // Only a change to CallFuncType (row 2) goes further: when the parent is a MainFrame,
            // it is asked to redisplay the FormChannel list, passing 0. Under any other parent the
            // value is only saved.
            if ((gotDataItem == TreeDataItem.CallFuncType) && (mainFrame != null))
            {
                mainFrame.UpdateListReDisplay(typeof(FormChannel).Name, 0);
            }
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
            // Base disposal runs even when components is null, and it releases the grid along with
            // the other child controls.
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
            // FormTreeDigitalCall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTreeDigitalCall";
            this.Text = "FormTreeDigitalCall";
            this.Load += new System.EventHandler(this.FormTreeDigitalCall_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
