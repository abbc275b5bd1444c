using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanreVel
{
    // ======================================================================================================
    /// <summary> 
    /// 免許局用周波数定義ﾌｫｰﾑｸﾗｽ
    ///  作成日   : 2016/08/25
    /// </summary>
    partial class FormChannelFreq
    {

        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.buttonChannelFreqOK = new System.Windows.Forms.Button();
            this.buttonChannelFreqCancel = new System.Windows.Forms.Button();
            this.tabControlChannelFreq = new System.Windows.Forms.TabControl();
            this.tabPageChannelFreq = new System.Windows.Forms.TabPage();
            this.listViewChannelFreq = new LanreVel.ListViewEx();
            this.tabControlChannelFreq.SuspendLayout();
            this.tabPageChannelFreq.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonChannelFreqOK
            // 
            this.buttonChannelFreqOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonChannelFreqOK.Location = new System.Drawing.Point(22, 280);
            this.buttonChannelFreqOK.Name = "buttonChannelFreqOK";
            this.buttonChannelFreqOK.Size = new System.Drawing.Size(115, 30);
            this.buttonChannelFreqOK.TabIndex = 1;
            this.buttonChannelFreqOK.Text = "設定";
            this.buttonChannelFreqOK.UseVisualStyleBackColor = true;
            this.buttonChannelFreqOK.Click += new System.EventHandler(this.buttonChannelFreqOK_Click);
            // 
            // buttonChannelFreqCancel
            // 
            this.buttonChannelFreqCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonChannelFreqCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonChannelFreqCancel.Location = new System.Drawing.Point(252, 280);
            this.buttonChannelFreqCancel.Name = "buttonChannelFreqCancel";
            this.buttonChannelFreqCancel.Size = new System.Drawing.Size(109, 30);
            this.buttonChannelFreqCancel.TabIndex = 2;
            this.buttonChannelFreqCancel.Text = "キャンセル";
            this.buttonChannelFreqCancel.UseVisualStyleBackColor = true;
            this.buttonChannelFreqCancel.Click += new System.EventHandler(this.buttonChannelFreqCancel_Click);
            // 
            // tabControlChannelFreq
            // 
            this.tabControlChannelFreq.Controls.Add(this.tabPageChannelFreq);
            this.tabControlChannelFreq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlChannelFreq.Location = new System.Drawing.Point(12, 8);
            this.tabControlChannelFreq.Name = "tabControlChannelFreq";
            this.tabControlChannelFreq.SelectedIndex = 0;
            this.tabControlChannelFreq.Size = new System.Drawing.Size(374, 253);
            this.tabControlChannelFreq.TabIndex = 3;
            // 
            // tabPageChannelFreq
            // 
            this.tabPageChannelFreq.Controls.Add(this.listViewChannelFreq);
            this.tabPageChannelFreq.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageChannelFreq.Location = new System.Drawing.Point(4, 24);
            this.tabPageChannelFreq.Name = "tabPageChannelFreq";
            this.tabPageChannelFreq.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannelFreq.Size = new System.Drawing.Size(366, 225);
            this.tabPageChannelFreq.TabIndex = 0;
            this.tabPageChannelFreq.Text = "免許局";
            this.tabPageChannelFreq.UseVisualStyleBackColor = true;
            // 
            // listViewChannelFreq
            // 
            this.listViewChannelFreq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewChannelFreq.DispCulumnLength = 7;
            this.listViewChannelFreq.FullRowSelect = true;
            this.listViewChannelFreq.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewChannelFreq.HideSelection = false;
            this.listViewChannelFreq.Location = new System.Drawing.Point(3, 6);
            this.listViewChannelFreq.MultiSelect = false;
            this.listViewChannelFreq.Name = "listViewChannelFreq";
            this.listViewChannelFreq.Size = new System.Drawing.Size(359, 214);
            this.listViewChannelFreq.TabIndex = 0;
            this.listViewChannelFreq.UseCompatibleStateImageBehavior = false;
            this.listViewChannelFreq.View = System.Windows.Forms.View.List;
            this.listViewChannelFreq.DoubleClick += new System.EventHandler(this.listViewChannelFreq_DoubleClick);
            // 
            // FormChannelFreq
            // 
            this.AcceptButton = this.buttonChannelFreqOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonChannelFreqCancel;
            this.ClientSize = new System.Drawing.Size(390, 322);
            this.Controls.Add(this.tabControlChannelFreq);
            this.Controls.Add(this.buttonChannelFreqCancel);
            this.Controls.Add(this.buttonChannelFreqOK);
            this.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChannelFreq";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "周波数選択";
            this.Load += new System.EventHandler(this.FormChannelFreq_Load);
            this.tabControlChannelFreq.ResumeLayout(false);
            this.tabPageChannelFreq.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button buttonChannelFreqOK;
        private System.Windows.Forms.Button buttonChannelFreqCancel;
        private System.Windows.Forms.TabControl tabControlChannelFreq;
        private System.Windows.Forms.TabPage tabPageChannelFreq;
        private ListViewEx listViewChannelFreq;
    }
}
