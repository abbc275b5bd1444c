namespace LanreVel
{
    partial class FormReadFromRadio
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReadFromRadio));
            this.labelReadFromRadio = new System.Windows.Forms.Label();
            this.backgroundWorkerReadFromRadio = new System.ComponentModel.BackgroundWorker();
            this.buttonReadFromRadioCancel = new System.Windows.Forms.Button();
            this.progressBarReadFromRadio = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelReadFromRadio
            // 
            this.labelReadFromRadio.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.labelReadFromRadio.Location = new System.Drawing.Point(15, 14);
            this.labelReadFromRadio.Name = "labelReadFromRadio";
            this.labelReadFromRadio.Size = new System.Drawing.Size(278, 35);
            this.labelReadFromRadio.TabIndex = 0;
            this.labelReadFromRadio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backgroundWorkerReadFromRadio
            // 
            this.backgroundWorkerReadFromRadio.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerReadFromRadio_DoWork);
            this.backgroundWorkerReadFromRadio.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerReadFromRadio_ProgressChanged);
            this.backgroundWorkerReadFromRadio.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerReadFromRadio_RunWorkerCompleted);
            // 
            // buttonReadFromRadioCancel
            // 
            this.buttonReadFromRadioCancel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonReadFromRadioCancel.Location = new System.Drawing.Point(94, 102);
            this.buttonReadFromRadioCancel.Name = "buttonReadFromRadioCancel";
            this.buttonReadFromRadioCancel.Size = new System.Drawing.Size(100, 28);
            this.buttonReadFromRadioCancel.TabIndex = 7;
            this.buttonReadFromRadioCancel.Text = "キャンセル";
            this.buttonReadFromRadioCancel.UseVisualStyleBackColor = true;
            this.buttonReadFromRadioCancel.Click += new System.EventHandler(this.buttonReadFromRadioCancel_Click);
            // 
            // progressBarReadFromRadio
            // 
            this.progressBarReadFromRadio.Location = new System.Drawing.Point(43, 62);
            this.progressBarReadFromRadio.Name = "progressBarReadFromRadio";
            this.progressBarReadFromRadio.Size = new System.Drawing.Size(218, 20);
            this.progressBarReadFromRadio.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarReadFromRadio.TabIndex = 8;
            // 
            // FormReadFromRadio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 139);
            this.Controls.Add(this.progressBarReadFromRadio);
            this.Controls.Add(this.buttonReadFromRadioCancel);
            this.Controls.Add(this.labelReadFromRadio);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReadFromRadio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReadFromRadio_FormClosing);
            this.Load += new System.EventHandler(this.FormReadFromRadio_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelReadFromRadio;
        private System.ComponentModel.BackgroundWorker backgroundWorkerReadFromRadio;
        private System.Windows.Forms.Button buttonReadFromRadioCancel;
        private System.Windows.Forms.ProgressBar progressBarReadFromRadio;
    }
}
