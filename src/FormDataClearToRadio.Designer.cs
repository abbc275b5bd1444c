namespace LanreVel
{
    partial class FormDataClearToRadio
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
        private void InitializeComponent()
        {
            this.labelDataClearToRadio = new System.Windows.Forms.Label();
            this.progressBarDataClearToRadio = new System.Windows.Forms.ProgressBar();
            this.backgroundWorkerDataClearToRadio = new System.ComponentModel.BackgroundWorker();
            this.buttonDataClearToRadioCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDataClearToRadio
            // 
            this.labelDataClearToRadio.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDataClearToRadio.Location = new System.Drawing.Point(12, 8);
            this.labelDataClearToRadio.Name = "labelDataClearToRadio";
            this.labelDataClearToRadio.Size = new System.Drawing.Size(278, 35);
            this.labelDataClearToRadio.TabIndex = 0;
            this.labelDataClearToRadio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBarDataClearToRadio
            // 
            this.progressBarDataClearToRadio.Location = new System.Drawing.Point(40, 56);
            this.progressBarDataClearToRadio.Name = "progressBarDataClearToRadio";
            this.progressBarDataClearToRadio.Size = new System.Drawing.Size(218, 20);
            this.progressBarDataClearToRadio.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarDataClearToRadio.TabIndex = 1;
            this.progressBarDataClearToRadio.Visible = false;
            // 
            // backgroundWorkerDataClearToRadio
            // 
            this.backgroundWorkerDataClearToRadio.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDataClearToRadio_DoWork);
            this.backgroundWorkerDataClearToRadio.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerDataClearToRadio_ProgressChanged);
            this.backgroundWorkerDataClearToRadio.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDataClearToRadio_RunWorkerCompleted);
            // 
            // buttonDataClearToRadioCancel
            // 
            this.buttonDataClearToRadioCancel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonDataClearToRadioCancel.Location = new System.Drawing.Point(90, 88);
            this.buttonDataClearToRadioCancel.Name = "buttonDataClearToRadioCancel";
            this.buttonDataClearToRadioCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonDataClearToRadioCancel.TabIndex = 4;
            this.buttonDataClearToRadioCancel.Text = "キャンセル";
            this.buttonDataClearToRadioCancel.UseVisualStyleBackColor = true;
            this.buttonDataClearToRadioCancel.Visible = false;
            // 
            // FormDataClearToRadio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 127);
            this.Controls.Add(this.buttonDataClearToRadioCancel);
            this.Controls.Add(this.progressBarDataClearToRadio);
            this.Controls.Add(this.labelDataClearToRadio);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataClearToRadio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDataClearToRadio_FormClosing);
            this.Load += new System.EventHandler(this.FormDataClearToRadio_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelDataClearToRadio;
        private System.Windows.Forms.ProgressBar progressBarDataClearToRadio;
        private System.ComponentModel.BackgroundWorker backgroundWorkerDataClearToRadio;
        private System.Windows.Forms.Button buttonDataClearToRadioCancel;
    }
}
