namespace LanreVel
{
    partial class FormAdjRSSI
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorkerRSSI = new System.ComponentModel.BackgroundWorker();
            this.timerReadAdjRSSI = new System.Windows.Forms.Timer(this.components);
            this.buttonAdjRSSIStart = new System.Windows.Forms.Button();
            this.labelAdjRSSIANT2Comment = new System.Windows.Forms.Label();
            this.labelAdjRSSIANT3Comment = new System.Windows.Forms.Label();
            this.labelAdjRSSIANT4Comment = new System.Windows.Forms.Label();
            this.labelAdjRSSIANT2Value = new System.Windows.Forms.Label();
            this.labelAdjRSSIANT3Value = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelAdjRSSIComment3 = new System.Windows.Forms.Label();
            this.labelAdjRSSSIFreqCH = new System.Windows.Forms.Label();
            this.labelAdjRSSSIFreq = new System.Windows.Forms.Label();
            this.labelAdjRSSIComment2 = new System.Windows.Forms.Label();
            this.labelAdjRSSIComment1 = new System.Windows.Forms.Label();
            this.buttonAdjRSSICancel = new System.Windows.Forms.Button();
            this.labelAdjRSSIANT4 = new System.Windows.Forms.Label();
            this.labelAdjRSSIANT4Value = new System.Windows.Forms.Label();
            this.buttonAdjRSSIOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // backgroundWorkerRSSI
            // 
            this.backgroundWorkerRSSI.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRSSI_DoWork);
            this.backgroundWorkerRSSI.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRSSI_RunWorkerCompleted);
            // 
            // timerReadAdjRSSI
            // 
            this.timerReadAdjRSSI.Interval = 500;
            this.timerReadAdjRSSI.Tick += new System.EventHandler(this.timerReadAdjRSSI_Tick);
            // 
            // buttonAdjRSSIStart
            // 
            this.buttonAdjRSSIStart.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjRSSIStart.Location = new System.Drawing.Point(146, 130);
            this.buttonAdjRSSIStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjRSSIStart.Name = "buttonAdjRSSIStart";
            this.buttonAdjRSSIStart.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjRSSIStart.TabIndex = 3;
            this.buttonAdjRSSIStart.Text = "調整";
            this.buttonAdjRSSIStart.UseVisualStyleBackColor = true;
            this.buttonAdjRSSIStart.Click += new System.EventHandler(this.buttonAdjRSSIStart_Click);
            // 
            // labelAdjRSSIANT2Comment
            // 
            this.labelAdjRSSIANT2Comment.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIANT2Comment.Location = new System.Drawing.Point(182, 93);
            this.labelAdjRSSIANT2Comment.Name = "labelAdjRSSIANT2Comment";
            this.labelAdjRSSIANT2Comment.Size = new System.Drawing.Size(71, 20);
            this.labelAdjRSSIANT2Comment.TabIndex = 32;
            this.labelAdjRSSIANT2Comment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAdjRSSIANT3Comment
            // 
            this.labelAdjRSSIANT3Comment.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIANT3Comment.Location = new System.Drawing.Point(182, 68);
            this.labelAdjRSSIANT3Comment.Name = "labelAdjRSSIANT3Comment";
            this.labelAdjRSSIANT3Comment.Size = new System.Drawing.Size(71, 20);
            this.labelAdjRSSIANT3Comment.TabIndex = 31;
            this.labelAdjRSSIANT3Comment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAdjRSSIANT4Comment
            // 
            this.labelAdjRSSIANT4Comment.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIANT4Comment.Location = new System.Drawing.Point(181, 41);
            this.labelAdjRSSIANT4Comment.Name = "labelAdjRSSIANT4Comment";
            this.labelAdjRSSIANT4Comment.Size = new System.Drawing.Size(71, 20);
            this.labelAdjRSSIANT4Comment.TabIndex = 30;
            this.labelAdjRSSIANT4Comment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAdjRSSIANT2Value
            // 
            this.labelAdjRSSIANT2Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAdjRSSIANT2Value.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIANT2Value.Location = new System.Drawing.Point(88, 93);
            this.labelAdjRSSIANT2Value.Name = "labelAdjRSSIANT2Value";
            this.labelAdjRSSIANT2Value.Size = new System.Drawing.Size(77, 20);
            this.labelAdjRSSIANT2Value.TabIndex = 29;
            this.labelAdjRSSIANT2Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAdjRSSIANT3Value
            // 
            this.labelAdjRSSIANT3Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAdjRSSIANT3Value.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIANT3Value.Location = new System.Drawing.Point(88, 68);
            this.labelAdjRSSIANT3Value.Name = "labelAdjRSSIANT3Value";
            this.labelAdjRSSIANT3Value.Size = new System.Drawing.Size(77, 20);
            this.labelAdjRSSIANT3Value.TabIndex = 28;
            this.labelAdjRSSIANT3Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(27, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 20);
            this.label2.TabIndex = 27;
            this.label2.Text = "ANT2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(27, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 20);
            this.label1.TabIndex = 26;
            this.label1.Text = "ANT3";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjRSSIComment3
            // 
            this.labelAdjRSSIComment3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIComment3.Location = new System.Drawing.Point(27, 207);
            this.labelAdjRSSIComment3.Name = "labelAdjRSSIComment3";
            this.labelAdjRSSIComment3.Size = new System.Drawing.Size(199, 20);
            this.labelAdjRSSIComment3.TabIndex = 25;
            this.labelAdjRSSIComment3.Text = "OKで確定。";
            this.labelAdjRSSIComment3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjRSSSIFreqCH
            // 
            this.labelAdjRSSSIFreqCH.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSSIFreqCH.Location = new System.Drawing.Point(100, 9);
            this.labelAdjRSSSIFreqCH.Name = "labelAdjRSSSIFreqCH";
            this.labelAdjRSSSIFreqCH.Size = new System.Drawing.Size(183, 20);
            this.labelAdjRSSSIFreqCH.TabIndex = 24;
            this.labelAdjRSSSIFreqCH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjRSSSIFreq
            // 
            this.labelAdjRSSSIFreq.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSSIFreq.Location = new System.Drawing.Point(12, 9);
            this.labelAdjRSSSIFreq.Name = "labelAdjRSSSIFreq";
            this.labelAdjRSSSIFreq.Size = new System.Drawing.Size(82, 20);
            this.labelAdjRSSSIFreq.TabIndex = 23;
            this.labelAdjRSSSIFreq.Text = "確認周波数";
            this.labelAdjRSSSIFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjRSSIComment2
            // 
            this.labelAdjRSSIComment2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIComment2.Location = new System.Drawing.Point(27, 187);
            this.labelAdjRSSIComment2.Name = "labelAdjRSSIComment2";
            this.labelAdjRSSIComment2.Size = new System.Drawing.Size(199, 20);
            this.labelAdjRSSIComment2.TabIndex = 22;
            this.labelAdjRSSIComment2.Text = "調整ボタンを押す。";
            this.labelAdjRSSIComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjRSSIComment1
            // 
            this.labelAdjRSSIComment1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIComment1.Location = new System.Drawing.Point(27, 167);
            this.labelAdjRSSIComment1.Name = "labelAdjRSSIComment1";
            this.labelAdjRSSIComment1.Size = new System.Drawing.Size(199, 20);
            this.labelAdjRSSIComment1.TabIndex = 21;
            this.labelAdjRSSIComment1.Text = "-100dBmの無変調信号を入力。";
            this.labelAdjRSSIComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonAdjRSSICancel
            // 
            this.buttonAdjRSSICancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAdjRSSICancel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjRSSICancel.Location = new System.Drawing.Point(164, 240);
            this.buttonAdjRSSICancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjRSSICancel.Name = "buttonAdjRSSICancel";
            this.buttonAdjRSSICancel.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjRSSICancel.TabIndex = 20;
            this.buttonAdjRSSICancel.Text = "Cancel";
            this.buttonAdjRSSICancel.UseVisualStyleBackColor = true;
            this.buttonAdjRSSICancel.Click += new System.EventHandler(this.buttonAdjRSSICancel_Click);
            // 
            // labelAdjRSSIANT4
            // 
            this.labelAdjRSSIANT4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIANT4.Location = new System.Drawing.Point(27, 41);
            this.labelAdjRSSIANT4.Name = "labelAdjRSSIANT4";
            this.labelAdjRSSIANT4.Size = new System.Drawing.Size(61, 20);
            this.labelAdjRSSIANT4.TabIndex = 19;
            this.labelAdjRSSIANT4.Text = "ANT4";
            this.labelAdjRSSIANT4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjRSSIANT4Value
            // 
            this.labelAdjRSSIANT4Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAdjRSSIANT4Value.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSIANT4Value.Location = new System.Drawing.Point(88, 41);
            this.labelAdjRSSIANT4Value.Name = "labelAdjRSSIANT4Value";
            this.labelAdjRSSIANT4Value.Size = new System.Drawing.Size(77, 20);
            this.labelAdjRSSIANT4Value.TabIndex = 16;
            this.labelAdjRSSIANT4Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonAdjRSSIOk
            // 
            this.buttonAdjRSSIOk.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjRSSIOk.Location = new System.Drawing.Point(30, 240);
            this.buttonAdjRSSIOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjRSSIOk.Name = "buttonAdjRSSIOk";
            this.buttonAdjRSSIOk.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjRSSIOk.TabIndex = 33;
            this.buttonAdjRSSIOk.Text = "OK";
            this.buttonAdjRSSIOk.UseVisualStyleBackColor = true;
            this.buttonAdjRSSIOk.Click += new System.EventHandler(this.buttonAdjRSSIOk_Click);
            // 
            // FormAdjRSSI
            // 
            this.AcceptButton = this.buttonAdjRSSIStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(285, 282);
            this.Controls.Add(this.buttonAdjRSSIOk);
            this.Controls.Add(this.labelAdjRSSIANT2Comment);
            this.Controls.Add(this.labelAdjRSSIANT3Comment);
            this.Controls.Add(this.labelAdjRSSIANT4Comment);
            this.Controls.Add(this.labelAdjRSSIANT2Value);
            this.Controls.Add(this.labelAdjRSSIANT3Value);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelAdjRSSIComment3);
            this.Controls.Add(this.labelAdjRSSSIFreqCH);
            this.Controls.Add(this.labelAdjRSSSIFreq);
            this.Controls.Add(this.labelAdjRSSIComment2);
            this.Controls.Add(this.labelAdjRSSIComment1);
            this.Controls.Add(this.buttonAdjRSSICancel);
            this.Controls.Add(this.labelAdjRSSIANT4);
            this.Controls.Add(this.labelAdjRSSIANT4Value);
            this.Controls.Add(this.buttonAdjRSSIStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdjRSSI";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RSSI調整";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjRSSI_FormClosing);
            this.Load += new System.EventHandler(this.FormAdjRSSI_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonAdjRSSIStart;
        private System.Windows.Forms.Label labelAdjRSSIANT4Value;
        private System.Windows.Forms.Label labelAdjRSSIANT4;
        private System.Windows.Forms.Button buttonAdjRSSICancel;
        private System.Windows.Forms.Label labelAdjRSSIComment1;
        private System.Windows.Forms.Label labelAdjRSSIComment2;
        private System.Windows.Forms.Label labelAdjRSSSIFreq;
        private System.Windows.Forms.Label labelAdjRSSSIFreqCH;
        private System.Windows.Forms.Label labelAdjRSSIComment3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelAdjRSSIANT3Value;
        private System.Windows.Forms.Label labelAdjRSSIANT2Value;
        private System.Windows.Forms.Label labelAdjRSSIANT4Comment;
        private System.Windows.Forms.Label labelAdjRSSIANT3Comment;
        private System.Windows.Forms.Label labelAdjRSSIANT2Comment;
        private System.ComponentModel.BackgroundWorker backgroundWorkerRSSI;
        private System.Windows.Forms.Timer timerReadAdjRSSI;
        private System.Windows.Forms.Button buttonAdjRSSIOk;
    }
}
