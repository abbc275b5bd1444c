namespace LanreVel
{
    partial class FormListItemSet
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
            this.checkedListBoxItem = new System.Windows.Forms.CheckedListBox();
            this.buttonListItemSetOK = new System.Windows.Forms.Button();
            this.buttonListItemSetCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkedListBoxItem
            // 
            this.checkedListBoxItem.CheckOnClick = true;
            this.checkedListBoxItem.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.checkedListBoxItem.Location = new System.Drawing.Point(12, 12);
            this.checkedListBoxItem.Name = "checkedListBoxItem";
            this.checkedListBoxItem.Size = new System.Drawing.Size(258, 340);
            this.checkedListBoxItem.TabIndex = 0;
            // 
            // buttonListItemSetOK
            // 
            this.buttonListItemSetOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonListItemSetOK.Location = new System.Drawing.Point(12, 364);
            this.buttonListItemSetOK.Name = "buttonListItemSetOK";
            this.buttonListItemSetOK.Size = new System.Drawing.Size(115, 30);
            this.buttonListItemSetOK.TabIndex = 1;
            this.buttonListItemSetOK.Text = "設定";
            this.buttonListItemSetOK.UseVisualStyleBackColor = true;
            this.buttonListItemSetOK.Click += new System.EventHandler(this.buttonListItemSetOK_Click);
            // 
            // buttonListItemSetCancel
            // 
            this.buttonListItemSetCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonListItemSetCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonListItemSetCancel.Location = new System.Drawing.Point(161, 364);
            this.buttonListItemSetCancel.Name = "buttonListItemSetCancel";
            this.buttonListItemSetCancel.Size = new System.Drawing.Size(109, 30);
            this.buttonListItemSetCancel.TabIndex = 2;
            this.buttonListItemSetCancel.Text = "キャンセル";
            this.buttonListItemSetCancel.UseVisualStyleBackColor = true;
            this.buttonListItemSetCancel.Click += new System.EventHandler(this.buttonListItemSetCancel_Click);
            // 
            // FormListItemSet
            // 
            this.AcceptButton = this.buttonListItemSetOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonListItemSetCancel;
            this.ClientSize = new System.Drawing.Size(282, 406);
            this.Controls.Add(this.checkedListBoxItem);
            this.Controls.Add(this.buttonListItemSetCancel);
            this.Controls.Add(this.buttonListItemSetOK);
            this.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormListItemSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "メインアイテム";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox checkedListBoxItem;
        private System.Windows.Forms.Button buttonListItemSetOK;
        private System.Windows.Forms.Button buttonListItemSetCancel;
    }
}
