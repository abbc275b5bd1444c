namespace LanreVel
{
    partial class FormEncryptionSet
    {
        #region components
        private System.ComponentModel.IContainer components;
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        private System.Windows.Forms.Panel panel4;
        private DataGridViewExList dataGridViewDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private LanreVel.DataGridViewMaskedTextBoxColumn dataGridViewMaskedTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNo;
        private DataGridViewMaskedTextBoxColumn columnEncryptionCode;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dataGridViewDataSet = new LanreVel.DataGridViewExList();
            this.columnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnEncryptionCode = new LanreVel.DataGridViewMaskedTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewMaskedTextBoxColumn1 = new LanreVel.DataGridViewMaskedTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(800, 49);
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
            this.dataGridViewDataSet.ColumnHeadersHeight = 26;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDataSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNo,
            this.columnEncryptionCode});
            this.dataGridViewDataSet.DataChkDisable = true;
            this.dataGridViewDataSet.DataSetFlag = true;
            this.dataGridViewDataSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDataSet.EnableHeadersVisualStyles = false;
            this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 49);
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataSet.RowSelectMode = true;
            this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(800, 401);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 7;
            this.dataGridViewDataSet.TreeModeFlag = false;
            this.dataGridViewDataSet.UpdateData = null;
            this.dataGridViewDataSet.UseCulumnIndex = -1;
            this.dataGridViewDataSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
            // 
            // columnNo
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "00000";
            this.columnNo.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnNo.Frozen = true;
            this.columnNo.HeaderText = "No";
            this.columnNo.Name = "columnNo";
            this.columnNo.ReadOnly = true;
            this.columnNo.Width = 68;
            // 
            // columnEncryptionCode
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "N5";
            dataGridViewCellStyle2.NullValue = "0";
            this.columnEncryptionCode.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnEncryptionCode.HeaderText = "秘話コード";
            this.columnEncryptionCode.Mask = "00000";
            this.columnEncryptionCode.MaxByteLength = 0;
            this.columnEncryptionCode.Name = "columnEncryptionCode";
            this.columnEncryptionCode.ResetOnSpace = false;
            this.columnEncryptionCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnEncryptionCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "00000";
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 68;
            // 
            // dataGridViewMaskedTextBoxColumn1
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "N5";
            dataGridViewCellStyle8.NullValue = "0";
            this.dataGridViewMaskedTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewMaskedTextBoxColumn1.HeaderText = "秘話コード";
            this.dataGridViewMaskedTextBoxColumn1.Mask = "00000";
            this.dataGridViewMaskedTextBoxColumn1.MaxByteLength = 0;
            this.dataGridViewMaskedTextBoxColumn1.Name = "dataGridViewMaskedTextBoxColumn1";
            this.dataGridViewMaskedTextBoxColumn1.ResetOnSpace = true;
            this.dataGridViewMaskedTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMaskedTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // FormEncryptionSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEncryptionSet";
            this.Text = "FormEncryptionSet";
            this.Load += new System.EventHandler(this.FormEncryptionSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
