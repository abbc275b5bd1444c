namespace LanreVel
{
    partial class FormIncomAlloc
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridViewDataSet = new LanreVel.DataGridViewExList();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDispMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnLedColor = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnLedAction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnCallAlertAction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnCallAlertCount = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnCallAlertBeep = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnAbsenceMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnAbsenceAlert = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnAbsenceBeep = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1166, 53);
            this.panel4.TabIndex = 2;
            // 
            // dataGridViewDataSet
            // 
            this.dataGridViewDataSet.AllowUserToAddRows = false;
            this.dataGridViewDataSet.AllowUserToDeleteRows = false;
            this.dataGridViewDataSet.AllowUserToResizeColumns = false;
            this.dataGridViewDataSet.AllowUserToResizeRows = false;
            this.dataGridViewDataSet.CheckComboMethod = null;
            this.dataGridViewDataSet.CheckMethod = null;
            this.dataGridViewDataSet.CheckMethodPast = null;
            this.dataGridViewDataSet.ClipboardPast = false;
            this.dataGridViewDataSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewDataSet.ColumnHeadersHeight = 40;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDataSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNo,
            this.columnDispMode,
            this.ColumnLedColor,
            this.ColumnLedAction,
            this.ColumnCallAlertAction,
            this.ColumnCallAlertCount,
            this.ColumnCallAlertBeep,
            this.ColumnAbsenceMode,
            this.ColumnAbsenceAlert,
            this.ColumnAbsenceBeep});
            this.dataGridViewDataSet.DataChkDisable = true;
            this.dataGridViewDataSet.DataSetFlag = true;
            this.dataGridViewDataSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDataSet.EnableHeadersVisualStyles = false;
            this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 53);
            this.dataGridViewDataSet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataSet.RowSelectMode = true;
            this.dataGridViewDataSet.RowTemplate.Height = 20;
            this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(1166, 434);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 7;
            this.dataGridViewDataSet.TreeModeFlag = false;
            this.dataGridViewDataSet.UpdateData = null;
            this.dataGridViewDataSet.UseCulumnIndex = -1;
            this.dataGridViewDataSet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellDoubleClick);
            this.dataGridViewDataSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
            this.dataGridViewDataSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDataSet_KeyDown);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // columnNo
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnNo.Frozen = true;
            this.columnNo.HeaderText = "No";
            this.columnNo.Name = "columnNo";
            this.columnNo.ReadOnly = true;
            this.columnNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.columnNo.Width = 40;
            // 
            // columnDispMode
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnDispMode.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnDispMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnDispMode.HeaderText = "表示";
            this.columnDispMode.Name = "columnDispMode";
            this.columnDispMode.ReadOnly = true;
            this.columnDispMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnDispMode.Width = 55;
            // 
            // ColumnLedColor
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnLedColor.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnLedColor.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnLedColor.HeaderText = "色";
            this.ColumnLedColor.Name = "ColumnLedColor";
            this.ColumnLedColor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnLedColor.Width = 80;
            // 
            // ColumnLedAction
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnLedAction.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnLedAction.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnLedAction.FillWeight = 120F;
            this.ColumnLedAction.HeaderText = "動作";
            this.ColumnLedAction.Name = "ColumnLedAction";
            this.ColumnLedAction.Width = 140;
            // 
            // ColumnCallAlertAction
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnCallAlertAction.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColumnCallAlertAction.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnCallAlertAction.HeaderText = "動作";
            this.ColumnCallAlertAction.Name = "ColumnCallAlertAction";
            this.ColumnCallAlertAction.Width = 180;
            // 
            // ColumnCallAlertCount
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnCallAlertCount.DefaultCellStyle = dataGridViewCellStyle2;
            this.ColumnCallAlertCount.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnCallAlertCount.HeaderText = "回数";
            this.ColumnCallAlertCount.Name = "ColumnCallAlertCount";
            this.ColumnCallAlertCount.Width = 50;
            // 
            // ColumnCallAlertBeep
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnCallAlertBeep.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnCallAlertBeep.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnCallAlertBeep.HeaderText = "ビープ種別";
            this.ColumnCallAlertBeep.Name = "ColumnCallAlertBeep";
            this.ColumnCallAlertBeep.Width = 80;
            // 
            // ColumnAbsenceMode
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnAbsenceMode.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnAbsenceMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnAbsenceMode.HeaderText = "パターン";
            this.ColumnAbsenceMode.Name = "ColumnAbsenceMode";
            this.ColumnAbsenceMode.Width = 110;
            // 
            // ColumnAbsenceAlert
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnAbsenceAlert.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnAbsenceAlert.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnAbsenceAlert.HeaderText = "アラート動作";
            this.ColumnAbsenceAlert.Name = "ColumnAbsenceAlert";
            this.ColumnAbsenceAlert.Width = 180;
            // 
            // ColumnAbsenceBeep
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnAbsenceBeep.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnAbsenceBeep.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnAbsenceBeep.HeaderText = "ビープ種別";
            this.ColumnAbsenceBeep.Name = "ColumnAbsenceBeep";
            this.ColumnAbsenceBeep.Width = 80;
            // 
            // FormIncomAlloc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 487);
            this.Controls.Add(this.dataGridViewDataSet);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FormIncomAlloc";
            this.Text = "FormIncomAlloc";
            this.Load += new System.EventHandler(this.FormIncomAlloc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel panel4;
        private DataGridViewExList dataGridViewDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnDispMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnLedColor;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnLedAction;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnCallAlertAction;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnCallAlertCount;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnCallAlertBeep;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnAbsenceMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnAbsenceAlert;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnAbsenceBeep;
    }
}
