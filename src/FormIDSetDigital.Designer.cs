namespace LanreVel {
    partial class FormIDSetDigital {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonIDSetDigitalAutoName = new System.Windows.Forms.Button();
            this.dataGridViewDataSet = new DataGridViewExList();
            this.columnIDNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUsedFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCallMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnIDName = new DataGridViewMaskedTextBoxColumn();
            this.columnIncomAction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.buttonIDSetDigitalAutoName);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(800, 49);
            this.panel4.TabIndex = 2;
            // 
            // buttonIDSetDigitalAutoName
            // 
            this.buttonIDSetDigitalAutoName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonIDSetDigitalAutoName.Location = new System.Drawing.Point(11, 12);
            this.buttonIDSetDigitalAutoName.Name = "buttonIDSetDigitalAutoName";
            this.buttonIDSetDigitalAutoName.Size = new System.Drawing.Size(124, 30);
            this.buttonIDSetDigitalAutoName.TabIndex = 5;
            this.buttonIDSetDigitalAutoName.Text = "自動名称付与";
            this.buttonIDSetDigitalAutoName.UseVisualStyleBackColor = true;
            this.buttonIDSetDigitalAutoName.Click += new System.EventHandler(this.buttonIDSetDigitalAutoName_Click);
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
            this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 49);
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataSet.RowSelectMode = true;
            this.dataGridViewDataSet.RowTemplate.Height = 19;
            this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(800, 401);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 7;
            this.dataGridViewDataSet.TreeModeFlag = false;
            this.dataGridViewDataSet.UpdateData = null;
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
            this.ColumnUsedFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnUsedFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnUsedFlag.Visible = false;
            // 
            // columnCallMode
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnCallMode.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnCallMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnCallMode.HeaderText = "種別";
            this.columnCallMode.Name = "columnCallMode";
            this.columnCallMode.ReadOnly = true;
            this.columnCallMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnCallMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnCallMode.Width = 150;
            // 
            // columnIDName
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnIDName.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnIDName.HeaderText = "ID名称";
            this.columnIDName.Mask = "";
            this.columnIDName.MaxByteLength = 0;
            this.columnIDName.Name = "columnIDName";
            this.columnIDName.ResetOnSpace = true;
            this.columnIDName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnIDName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnIDName.Width = 120;
            // 
            // columnIncomAction
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnIncomAction.DefaultCellStyle = dataGridViewCellStyle5;
            this.columnIncomAction.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnIncomAction.HeaderText = "着信動作";
            this.columnIncomAction.Name = "columnIncomAction";
            this.columnIncomAction.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnIncomAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 68;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "使用";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn3.HeaderText = "ID名称";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // FormIDSetDigital
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormIDSetDigital";
            this.Text = "FormIDSetDigital";
            this.Load += new System.EventHandler(this.FormIDSetDigital_Load);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private DataGridViewExList dataGridViewDataSet;
        private System.Windows.Forms.Button buttonIDSetDigitalAutoName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnIDNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUsedFlag;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnCallMode;
        private DataGridViewMaskedTextBoxColumn columnIDName;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnIncomAction;
    }
}
