namespace LanreVel
{
    partial class FormSimplicityMenu
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewMenuSet = new System.Windows.Forms.DataGridView();
            this.columnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMenuSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewMenuSet
            // 
            this.dataGridViewMenuSet.AllowUserToAddRows = false;
            this.dataGridViewMenuSet.AllowUserToDeleteRows = false;
            this.dataGridViewMenuSet.AllowUserToResizeColumns = false;
            this.dataGridViewMenuSet.AllowUserToResizeRows = false;
            this.dataGridViewMenuSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewMenuSet.ColumnHeadersHeight = 26;
            this.dataGridViewMenuSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewMenuSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNo,
            this.columnItem,
            this.columnMode});
            this.dataGridViewMenuSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMenuSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewMenuSet.EnableHeadersVisualStyles = false;
            this.dataGridViewMenuSet.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewMenuSet.Name = "dataGridViewMenuSet";
            this.dataGridViewMenuSet.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewMenuSet.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMenuSet.RowTemplate.Height = 19;
            this.dataGridViewMenuSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMenuSet.Size = new System.Drawing.Size(800, 450);
            this.dataGridViewMenuSet.StandardTab = true;
            this.dataGridViewMenuSet.TabIndex = 0;
            this.dataGridViewMenuSet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMenuSet_CellDoubleClick);
            this.dataGridViewMenuSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMenuSet_CellValueChanged);
            this.dataGridViewMenuSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewMenuSet_KeyDown);
            // 
            // columnNo
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnNo.Frozen = true;
            this.columnNo.HeaderText = "No";
            this.columnNo.Name = "columnNo";
            this.columnNo.ReadOnly = true;
            this.columnNo.Width = 68;
            // 
            // columnItem
            // 
            this.columnItem.HeaderText = "メニュー項目";
            this.columnItem.Name = "columnItem";
            this.columnItem.ReadOnly = true;
            this.columnItem.Width = 200;
            // 
            // columnMode
            // 
            this.columnMode.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnMode.HeaderText = "表示状態";
            this.columnMode.Name = "columnMode";
            this.columnMode.ReadOnly = true;
            this.columnMode.Width = 120;
            // 
            // FormSimplicityMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridViewMenuSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSimplicityMenu";
            this.Text = "FormSimplicityMenu";
            this.Load += new System.EventHandler(this.FormSimplicityMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMenuSet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewMenuSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnMode;
    }
}
