namespace LanreVel
{
    public partial class FormAdjControl
    {

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.buttonAdjControlAdjStart = new System.Windows.Forms.Button();
            this.buttonAdjControlCancel = new System.Windows.Forms.Button();
            this.labelAdjCH = new System.Windows.Forms.Label();
            this.comboBoxChSelect = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelAdjItem = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAdjControlAdjEnd = new System.Windows.Forms.Button();
            this.backgroundWorkerAdjControl = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // buttonAdjControlAdjStart
            // 
            this.buttonAdjControlAdjStart.Location = new System.Drawing.Point(11, 518);
            this.buttonAdjControlAdjStart.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonAdjControlAdjStart.Name = "buttonAdjControlAdjStart";
            this.buttonAdjControlAdjStart.Size = new System.Drawing.Size(61, 24);
            this.buttonAdjControlAdjStart.TabIndex = 3;
            this.buttonAdjControlAdjStart.Text = "調整開始";
            this.buttonAdjControlAdjStart.UseVisualStyleBackColor = true;
            this.buttonAdjControlAdjStart.Click += new System.EventHandler(this.buttonAdjControlAdjStart_Click);
            // 
            // buttonAdjControlCancel
            // 
            this.buttonAdjControlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAdjControlCancel.Location = new System.Drawing.Point(277, 518);
            this.buttonAdjControlCancel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonAdjControlCancel.Name = "buttonAdjControlCancel";
            this.buttonAdjControlCancel.Size = new System.Drawing.Size(64, 24);
            this.buttonAdjControlCancel.TabIndex = 5;
            this.buttonAdjControlCancel.Text = "キャンセル";
            this.buttonAdjControlCancel.UseVisualStyleBackColor = true;
            this.buttonAdjControlCancel.Click += new System.EventHandler(this.buttonAdjControlCancel_Click);
            // 
            // labelAdjCH
            // 
            this.labelAdjCH.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjCH.Location = new System.Drawing.Point(67, 9);
            this.labelAdjCH.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAdjCH.Name = "labelAdjCH";
            this.labelAdjCH.Size = new System.Drawing.Size(58, 15);
            this.labelAdjCH.TabIndex = 0;
            this.labelAdjCH.Text = "調整ＣＨ";
            this.labelAdjCH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxChSelect
            // 
            this.comboBoxChSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChSelect.FormattingEnabled = true;
            this.comboBoxChSelect.Location = new System.Drawing.Point(136, 9);
            this.comboBoxChSelect.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.comboBoxChSelect.Name = "comboBoxChSelect";
            this.comboBoxChSelect.Size = new System.Drawing.Size(134, 20);
            this.comboBoxChSelect.TabIndex = 1;
            this.comboBoxChSelect.SelectedIndexChanged += new System.EventHandler(this.comboBoxChSelect_SelectedIndexChanged);
            // 
            // tableLayoutPanelAdjItem
            // 
            this.tableLayoutPanelAdjItem.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.tableLayoutPanelAdjItem.ColumnCount = 4;
            this.tableLayoutPanelAdjItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAdjItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelAdjItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanelAdjItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanelAdjItem.Location = new System.Drawing.Point(16, 42);
            this.tableLayoutPanelAdjItem.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tableLayoutPanelAdjItem.Name = "tableLayoutPanelAdjItem";
            this.tableLayoutPanelAdjItem.RowCount = 1;
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.359099F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.364712F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878832F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.364712F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.878831F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.364712F));
            this.tableLayoutPanelAdjItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.87961F));
            this.tableLayoutPanelAdjItem.Size = new System.Drawing.Size(332, 472);
            this.tableLayoutPanelAdjItem.TabIndex = 2;
            // 
            // buttonAdjControlAdjEnd
            // 
            this.buttonAdjControlAdjEnd.Location = new System.Drawing.Point(187, 518);
            this.buttonAdjControlAdjEnd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.buttonAdjControlAdjEnd.Name = "buttonAdjControlAdjEnd";
            this.buttonAdjControlAdjEnd.Size = new System.Drawing.Size(65, 24);
            this.buttonAdjControlAdjEnd.TabIndex = 4;
            this.buttonAdjControlAdjEnd.Text = "調整完了";
            this.buttonAdjControlAdjEnd.UseVisualStyleBackColor = true;
            this.buttonAdjControlAdjEnd.Click += new System.EventHandler(this.buttonAdjControlAdjEnd_Click);
            // 
            // backgroundWorkerAdjControl
            // 
            this.backgroundWorkerAdjControl.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerAdjControl_DoWork);
            this.backgroundWorkerAdjControl.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerReadFromRadio_RunWorkerCompleted);
            // 
            // FormAdjControl
            // 
            this.AcceptButton = this.buttonAdjControlAdjStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAdjControlCancel;
            this.ClientSize = new System.Drawing.Size(364, 553);
            this.Controls.Add(this.buttonAdjControlAdjEnd);
            this.Controls.Add(this.tableLayoutPanelAdjItem);
            this.Controls.Add(this.comboBoxChSelect);
            this.Controls.Add(this.labelAdjCH);
            this.Controls.Add(this.buttonAdjControlCancel);
            this.Controls.Add(this.buttonAdjControlAdjStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdjControl";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "調整";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjControl_FormClosing);
            this.Load += new System.EventHandler(this.FormAdjControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonAdjControlAdjStart;
        private System.Windows.Forms.Button buttonAdjControlCancel;
        private System.Windows.Forms.Label labelAdjCH;
        private System.Windows.Forms.ComboBox comboBoxChSelect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAdjItem;
        private System.Windows.Forms.Button buttonAdjControlAdjEnd;
        private System.ComponentModel.BackgroundWorker backgroundWorkerAdjControl;
    }
}
