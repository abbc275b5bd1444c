namespace LanreVel
{
    partial class FormIDSetAnalog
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
            this.dataGridViewDataSet = new DataGridViewExList();
            this.columnIDNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUsedFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCallMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnIDName = new DataGridViewMaskedTextBoxColumn();
            this.columnIncomAction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDataSet
            // 
            this.dataGridViewDataSet.AllowUserToAddRows = false;
            this.dataGridViewDataSet.AllowUserToDeleteRows = false;
            this.dataGridViewDataSet.AllowUserToResizeColumns = false;
            this.dataGridViewDataSet.AllowUserToResizeRows = false;
            this.dataGridViewDataSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewDataSet.ColumnHeadersHeight = 26;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDataSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnIDNo,
            this.ColumnUsedFlag,
            this.columnCallMode,
            this.columnIDName,
            this.columnIncomAction});
            this.dataGridViewDataSet.DataChkDisable = true;
            this.dataGridViewDataSet.DataSetFlag = true;
            this.dataGridViewDataSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDataSet.EnableHeadersVisualStyles = false;
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataSet.RowSelectMode = true;
            this.dataGridViewDataSet.RowTemplate.Height = 19;
            this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(800, 450);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TreeModeFlag = false;
            this.dataGridViewDataSet.UseCulumnIndex = -1;
            this.dataGridViewDataSet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellDoubleClick);
            this.dataGridViewDataSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
            this.dataGridViewDataSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDataSet_KeyDown);
            // 
            // columnIDNo
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnIDNo.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnIDNo.Frozen = true;
            this.columnIDNo.HeaderText = "ID";
            this.columnIDNo.Name = "columnIDNo";
            this.columnIDNo.ReadOnly = true;
            this.columnIDNo.Width = 68;
            // 
            // ColumnUsedFlag
            // 
            this.ColumnUsedFlag.HeaderText = "使用";
            this.ColumnUsedFlag.Name = "ColumnUsedFlag";
            this.ColumnUsedFlag.Visible = false;
            // 
            // columnCallMode
            // 
            this.columnCallMode.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnCallMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnCallMode.HeaderText = "種別";
            this.columnCallMode.Name = "columnCallMode";
            this.columnCallMode.ReadOnly = true;
            this.columnCallMode.Width = 150;
            // 
            // columnIDName
            // 
            this.columnIDName.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnIDName.HeaderText = "ID名称";
            this.columnIDName.Mask = "";
            this.columnIDName.Name = "columnIDName";
            this.columnIDName.Width = 120;
            // 
            // columnIncomAction
            // 
            this.columnIncomAction.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnIncomAction.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnIncomAction.HeaderText = "着信動作";
            this.columnIncomAction.Name = "columnIncomAction";
            // 
            // FormIDSetAnalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormIDSetAnalog";
            this.Text = "FormIDSetAnalog";
            this.Load += new System.EventHandler(this.FormIDSetAnalog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DataGridViewExList dataGridViewDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnIDNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUsedFlag;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnCallMode;
        private DataGridViewMaskedTextBoxColumn columnIDName;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnIncomAction;
    }
}
