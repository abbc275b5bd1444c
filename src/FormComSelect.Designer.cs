namespace LanreVel
{
    partial class FormComSelect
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

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonComSelectOK = new System.Windows.Forms.Button();
            this.buttonComSelectCancel = new System.Windows.Forms.Button();
            this.tabControlComSelect = new System.Windows.Forms.TabControl();
            this.tabPageComSelect = new System.Windows.Forms.TabPage();
            this.listViewComSelect = new LanreVel.ListViewEx();
            this.tabControlComSelect.SuspendLayout();
            this.tabPageComSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonComSelectOK
            // 
            this.buttonComSelectOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonComSelectOK.Location = new System.Drawing.Point(22, 280);
            this.buttonComSelectOK.Name = "buttonComSelectOK";
            this.buttonComSelectOK.Size = new System.Drawing.Size(115, 30);
            this.buttonComSelectOK.TabIndex = 1;
            this.buttonComSelectOK.Text = "設定";
            this.buttonComSelectOK.UseVisualStyleBackColor = true;
            this.buttonComSelectOK.Click += new System.EventHandler(this.buttonComSelectOK_Click);
            // 
            // buttonComSelectCancel
            // 
            this.buttonComSelectCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonComSelectCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonComSelectCancel.Location = new System.Drawing.Point(252, 280);
            this.buttonComSelectCancel.Name = "buttonComSelectCancel";
            this.buttonComSelectCancel.Size = new System.Drawing.Size(109, 30);
            this.buttonComSelectCancel.TabIndex = 2;
            this.buttonComSelectCancel.Text = "キャンセル";
            this.buttonComSelectCancel.UseVisualStyleBackColor = true;
            this.buttonComSelectCancel.Click += new System.EventHandler(this.buttonComSelectCancel_Click);
            // 
            // tabControlComSelect
            // 
            this.tabControlComSelect.Controls.Add(this.tabPageComSelect);
            this.tabControlComSelect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlComSelect.Location = new System.Drawing.Point(12, 8);
            this.tabControlComSelect.Name = "tabControlComSelect";
            this.tabControlComSelect.SelectedIndex = 0;
            this.tabControlComSelect.Size = new System.Drawing.Size(374, 253);
            this.tabControlComSelect.TabIndex = 3;
            // 
            // tabPageComSelect
            // 
            this.tabPageComSelect.Controls.Add(this.listViewComSelect);
            this.tabPageComSelect.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageComSelect.Location = new System.Drawing.Point(4, 24);
            this.tabPageComSelect.Name = "tabPageComSelect";
            this.tabPageComSelect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageComSelect.Size = new System.Drawing.Size(366, 225);
            this.tabPageComSelect.TabIndex = 0;
            this.tabPageComSelect.Text = "COMポート";
            this.tabPageComSelect.UseVisualStyleBackColor = true;
            // 
            // listViewComSelect
            // 
            this.listViewComSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewComSelect.DispCulumnLength = 12;
            this.listViewComSelect.FullRowSelect = true;
            this.listViewComSelect.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewComSelect.HideSelection = false;
            this.listViewComSelect.Location = new System.Drawing.Point(3, 6);
            this.listViewComSelect.MultiSelect = false;
            this.listViewComSelect.Name = "listViewComSelect";
            this.listViewComSelect.Size = new System.Drawing.Size(359, 214);
            this.listViewComSelect.TabIndex = 0;
            this.listViewComSelect.UseCompatibleStateImageBehavior = false;
            this.listViewComSelect.View = System.Windows.Forms.View.List;
            this.listViewComSelect.DoubleClick += new System.EventHandler(this.listViewComSelect_DoubleClick);
            // 
            // FormComSelect
            // 
            this.AcceptButton = this.buttonComSelectOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonComSelectCancel;
            this.ClientSize = new System.Drawing.Size(390, 322);
            this.Controls.Add(this.tabControlComSelect);
            this.Controls.Add(this.buttonComSelectCancel);
            this.Controls.Add(this.buttonComSelectOK);
            this.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormComSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "COMポート選択";
            this.Load += new System.EventHandler(this.FormComSelect_Load);
            this.tabControlComSelect.ResumeLayout(false);
            this.tabPageComSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button buttonComSelectOK;
        private System.Windows.Forms.Button buttonComSelectCancel;
        private System.Windows.Forms.TabControl tabControlComSelect;
        private System.Windows.Forms.TabPage tabPageComSelect;
        private ListViewEx listViewComSelect;
    }
}
