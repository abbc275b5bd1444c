using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    partial class FormAdjLEDLCD
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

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
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonAdjLedLcdCheckLEDRed = new System.Windows.Forms.Button();
            this.buttonAdjLedLcdOK = new System.Windows.Forms.Button();
            this.labelAdjLedLcdComment1 = new System.Windows.Forms.Label();
            this.labelAdjLedLcdComment2 = new System.Windows.Forms.Label();
            this.buttonAdjLedLcdCheckLEDGreen = new System.Windows.Forms.Button();
            this.buttonAdjLedLcdCheckLEDBlue = new System.Windows.Forms.Button();
            this.buttonAdjLedLcdCheckLCD = new System.Windows.Forms.Button();
            this.backgroundWorkerLEDLCD = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // buttonAdjLedLcdCheckLEDRed
            // 
            this.buttonAdjLedLcdCheckLEDRed.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjLedLcdCheckLEDRed.Location = new System.Drawing.Point(30, 11);
            this.buttonAdjLedLcdCheckLEDRed.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjLedLcdCheckLEDRed.Name = "buttonAdjLedLcdCheckLEDRed";
            this.buttonAdjLedLcdCheckLEDRed.Size = new System.Drawing.Size(196, 25);
            this.buttonAdjLedLcdCheckLEDRed.TabIndex = 3;
            this.buttonAdjLedLcdCheckLEDRed.Text = "LED RED CHECK";
            this.buttonAdjLedLcdCheckLEDRed.UseVisualStyleBackColor = true;
            this.buttonAdjLedLcdCheckLEDRed.Click += new System.EventHandler(this.buttonAdjLedLcdCheckLEDRed_Click);
            // 
            // buttonAdjLedLcdOK
            // 
            this.buttonAdjLedLcdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAdjLedLcdOK.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjLedLcdOK.Location = new System.Drawing.Point(80, 187);
            this.buttonAdjLedLcdOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjLedLcdOK.Name = "buttonAdjLedLcdOK";
            this.buttonAdjLedLcdOK.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjLedLcdOK.TabIndex = 4;
            this.buttonAdjLedLcdOK.Text = "OK";
            this.buttonAdjLedLcdOK.UseVisualStyleBackColor = true;
            this.buttonAdjLedLcdOK.Click += new System.EventHandler(this.buttonAdjLedLcdOK_Click);
            // 
            // labelAdjLedLcdComment1
            // 
            this.labelAdjLedLcdComment1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjLedLcdComment1.Location = new System.Drawing.Point(27, 131);
            this.labelAdjLedLcdComment1.Name = "labelAdjLedLcdComment1";
            this.labelAdjLedLcdComment1.Size = new System.Drawing.Size(228, 29);
            this.labelAdjLedLcdComment1.TabIndex = 18;
            this.labelAdjLedLcdComment1.Text = "LEDの点灯/消灯、LCDの表示を確認。";
            this.labelAdjLedLcdComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjLedLcdComment2
            // 
            this.labelAdjLedLcdComment2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjLedLcdComment2.Location = new System.Drawing.Point(27, 152);
            this.labelAdjLedLcdComment2.Name = "labelAdjLedLcdComment2";
            this.labelAdjLedLcdComment2.Size = new System.Drawing.Size(199, 29);
            this.labelAdjLedLcdComment2.TabIndex = 19;
            this.labelAdjLedLcdComment2.Text = "OKで確認終了。";
            this.labelAdjLedLcdComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonAdjLedLcdCheckLEDGreen
            // 
            this.buttonAdjLedLcdCheckLEDGreen.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjLedLcdCheckLEDGreen.Location = new System.Drawing.Point(30, 40);
            this.buttonAdjLedLcdCheckLEDGreen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjLedLcdCheckLEDGreen.Name = "buttonAdjLedLcdCheckLEDGreen";
            this.buttonAdjLedLcdCheckLEDGreen.Size = new System.Drawing.Size(196, 25);
            this.buttonAdjLedLcdCheckLEDGreen.TabIndex = 20;
            this.buttonAdjLedLcdCheckLEDGreen.Text = "LED GREEN CHECK";
            this.buttonAdjLedLcdCheckLEDGreen.UseVisualStyleBackColor = true;
            this.buttonAdjLedLcdCheckLEDGreen.Click += new System.EventHandler(this.buttonAdjLedLcdCheckLEDGreen_Click);
            // 
            // buttonAdjLedLcdCheckLEDBlue
            // 
            this.buttonAdjLedLcdCheckLEDBlue.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjLedLcdCheckLEDBlue.Location = new System.Drawing.Point(30, 69);
            this.buttonAdjLedLcdCheckLEDBlue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjLedLcdCheckLEDBlue.Name = "buttonAdjLedLcdCheckLEDBlue";
            this.buttonAdjLedLcdCheckLEDBlue.Size = new System.Drawing.Size(196, 25);
            this.buttonAdjLedLcdCheckLEDBlue.TabIndex = 21;
            this.buttonAdjLedLcdCheckLEDBlue.Text = "LED BLUE CHECK";
            this.buttonAdjLedLcdCheckLEDBlue.UseVisualStyleBackColor = true;
            this.buttonAdjLedLcdCheckLEDBlue.Click += new System.EventHandler(this.buttonAdjLedLcdCheckLEDBlue_Click);
            // 
            // buttonAdjLedLcdCheckLCD
            // 
            this.buttonAdjLedLcdCheckLCD.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjLedLcdCheckLCD.Location = new System.Drawing.Point(30, 98);
            this.buttonAdjLedLcdCheckLCD.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjLedLcdCheckLCD.Name = "buttonAdjLedLcdCheckLCD";
            this.buttonAdjLedLcdCheckLCD.Size = new System.Drawing.Size(196, 25);
            this.buttonAdjLedLcdCheckLCD.TabIndex = 22;
            this.buttonAdjLedLcdCheckLCD.Text = "LCD CHECK";
            this.buttonAdjLedLcdCheckLCD.UseVisualStyleBackColor = true;
            this.buttonAdjLedLcdCheckLCD.Click += new System.EventHandler(this.buttonAdjLedLcdCheckLCD_Click);
            // 
            // backgroundWorkerLEDLCD
            // 
            this.backgroundWorkerLEDLCD.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLEDLCD_DoWork);
            this.backgroundWorkerLEDLCD.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLEDLCD_RunWorkerCompleted);
            // 
            // FormAdjLEDLCD
            // 
            this.AcceptButton = this.buttonAdjLedLcdCheckLEDRed;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAdjLedLcdOK;
            this.ClientSize = new System.Drawing.Size(256, 223);
            this.Controls.Add(this.buttonAdjLedLcdCheckLCD);
            this.Controls.Add(this.buttonAdjLedLcdCheckLEDBlue);
            this.Controls.Add(this.buttonAdjLedLcdCheckLEDGreen);
            this.Controls.Add(this.labelAdjLedLcdComment2);
            this.Controls.Add(this.labelAdjLedLcdComment1);
            this.Controls.Add(this.buttonAdjLedLcdOK);
            this.Controls.Add(this.buttonAdjLedLcdCheckLEDRed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdjLEDLCD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LED/LCD調整";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjLEDLCD_FormClosing);
            this.Load += new System.EventHandler(this.FormAdjLEDLCD_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Button buttonAdjLedLcdCheckLEDRed;
        private Button buttonAdjLedLcdOK;
        private Label labelAdjLedLcdComment1;
        private Label labelAdjLedLcdComment2;
        private Button buttonAdjLedLcdCheckLEDGreen;
        private Button buttonAdjLedLcdCheckLEDBlue;
        private Button buttonAdjLedLcdCheckLCD;
        private BackgroundWorker backgroundWorkerLEDLCD;
    }
}
