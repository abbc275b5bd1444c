using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormAdjNSQ : AdjFormBase
    {
        #region フォームで定義したデータ
        private enum AdjNSQSerialItem : byte
        {
            None = 0,
            ReadNSQ = 1,
            WriteNSQ = 2,
        }

        private AdjNSQSerialItem AdjSerial;

        private const int NSQ_READ_NUM = 5;

        private ushort[] _adjNSQ = new ushort[NSQ_READ_NUM];		// AD値保存域
        private int _nsqReadCnt;				// 読み込み回数

        private const int NSQ_NUM = 3;
        private readonly int[] _adjNsqValue = new int[NSQ_NUM];
        private bool _nsqReadFlg;			// 読み込みOKフラグ
        //------------------------------------------------
        // NSQオフセット
        // ※装置が共通出荷かつ処理を一本化するために、
        // オフセット調整で用いられる値もテーブルを用いて装置で
        // 定義する
        // offset = AD値 + nsqOn/nsqOff
        //------------------------------------------------
        private int _nsqOn;
        private int _nsqOff;

        #region Table

        private readonly System.Collections.Generic.Dictionary<GALVORIOUtility.LotItem, UInt16> LotNsqOnTable = new System.Collections.Generic.Dictionary<GALVORIOUtility.LotItem, UInt16>
        {
            {GALVORIOUtility.LotItem.LOT118 ,  323 }  // 500nvr
            , {GALVORIOUtility.LotItem.LOT153 ,  80 }  // 250nvr
            , {GALVORIOUtility.LotItem.LOT168 ,   80 }  // 250nvr
            , {GALVORIOUtility.LotItem.LOT192 ,  200 }  // 500nvr
        };

        private readonly System.Collections.Generic.Dictionary<GALVORIOUtility.LotItem, UInt16> LotNsqOffTable = new System.Collections.Generic.Dictionary<GALVORIOUtility.LotItem, UInt16>
        {
            {GALVORIOUtility.LotItem.LOT118, 500 }   // 500nvr
            , {GALVORIOUtility.LotItem.LOT153, 250 }  // 250nvr
            , {GALVORIOUtility.LotItem.LOT168,  250 }  // 250nvr
            , {GALVORIOUtility.LotItem.LOT192,  500 }   // 500nvr
        };

        #endregion
        #endregion
        #region Designerで配置した部品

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelAdjNSQValue = new System.Windows.Forms.Label();
            labelAdjNSQOffthComment = new System.Windows.Forms.Label();
            labelAdjNSQOnthComment = new System.Windows.Forms.Label();
            labelAdjNSQOffthValue = new System.Windows.Forms.Label();
            labelAdjNSQOffth = new System.Windows.Forms.Label();
            labelAdjNSQFreqCH = new System.Windows.Forms.Label();
            labelAdjRSSSIFreq = new System.Windows.Forms.Label();
            labelAdjNSQOnth = new System.Windows.Forms.Label();
            labelAdjNSQOnthValue = new System.Windows.Forms.Label();
            this.labelAdjNSQComment3 = new System.Windows.Forms.Label();
            this.labelAdjNSQComment2 = new System.Windows.Forms.Label();
            this.labelAdjNSQComment1 = new System.Windows.Forms.Label();
            this.buttonAdjNSQCancel = new System.Windows.Forms.Button();
            this.buttonAdjNSQOk = new System.Windows.Forms.Button();
            this.buttonAdjNSQStart = new System.Windows.Forms.Button();
            this.backgroundWorkerNSQ = new System.ComponentModel.BackgroundWorker();
            this.timerReadAdjNSQ = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // labelAdjNSQValue
            //
            labelAdjNSQValue.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAdjNSQValue.Location = new System.Drawing.Point(146, 72);
            labelAdjNSQValue.Name = "labelAdjNSQValue";
            labelAdjNSQValue.Size = new System.Drawing.Size(93, 26);
            labelAdjNSQValue.TabIndex = 16;
            labelAdjNSQValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelAdjNSQOffthComment
            //
            labelAdjNSQOffthComment.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAdjNSQOffthComment.Location = new System.Drawing.Point(189, 78);
            labelAdjNSQOffthComment.Name = "labelAdjNSQOffthComment";
            labelAdjNSQOffthComment.Size = new System.Drawing.Size(71, 20);
            labelAdjNSQOffthComment.TabIndex = 39;
            labelAdjNSQOffthComment.Text = "5B2h";
            labelAdjNSQOffthComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelAdjNSQOnthComment
            //
            labelAdjNSQOnthComment.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAdjNSQOnthComment.Location = new System.Drawing.Point(188, 51);
            labelAdjNSQOnthComment.Name = "labelAdjNSQOnthComment";
            labelAdjNSQOnthComment.Size = new System.Drawing.Size(71, 20);
            labelAdjNSQOnthComment.TabIndex = 38;
            labelAdjNSQOnthComment.Text = "4D6h";
            labelAdjNSQOnthComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelAdjNSQOffthValue
            //
            labelAdjNSQOffthValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelAdjNSQOffthValue.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAdjNSQOffthValue.Location = new System.Drawing.Point(107, 79);
            labelAdjNSQOffthValue.Name = "labelAdjNSQOffthValue";
            labelAdjNSQOffthValue.Size = new System.Drawing.Size(90, 20);
            labelAdjNSQOffthValue.TabIndex = 37;
            labelAdjNSQOffthValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelAdjNSQOffth
            //
            labelAdjNSQOffth.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAdjNSQOffth.Location = new System.Drawing.Point(19, 79);
            labelAdjNSQOffth.Name = "labelAdjNSQOffth";
            labelAdjNSQOffth.Size = new System.Drawing.Size(86, 20);
            labelAdjNSQOffth.TabIndex = 36;
            labelAdjNSQOffth.Text = "NSQ OFF th";
            labelAdjNSQOffth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelAdjNSQFreqCH
            //
            labelAdjNSQFreqCH.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAdjNSQFreqCH.Location = new System.Drawing.Point(107, 19);
            labelAdjNSQFreqCH.Name = "labelAdjNSQFreqCH";
            labelAdjNSQFreqCH.Size = new System.Drawing.Size(183, 20);
            labelAdjNSQFreqCH.TabIndex = 35;
            labelAdjNSQFreqCH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelAdjRSSSIFreq
            //
            labelAdjRSSSIFreq.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAdjRSSSIFreq.Location = new System.Drawing.Point(19, 19);
            labelAdjRSSSIFreq.Name = "labelAdjRSSSIFreq";
            labelAdjRSSSIFreq.Size = new System.Drawing.Size(82, 20);
            labelAdjRSSSIFreq.TabIndex = 34;
            labelAdjRSSSIFreq.Text = "確認周波数";
            labelAdjRSSSIFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelAdjNSQOnth
            //
            labelAdjNSQOnth.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAdjNSQOnth.Location = new System.Drawing.Point(19, 52);
            labelAdjNSQOnth.Name = "labelAdjNSQOnth";
            labelAdjNSQOnth.Size = new System.Drawing.Size(71, 20);
            labelAdjNSQOnth.TabIndex = 33;
            labelAdjNSQOnth.Text = "NSQ ON th";
            labelAdjNSQOnth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelAdjNSQOnthValue
            //
            labelAdjNSQOnthValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelAdjNSQOnthValue.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            labelAdjNSQOnthValue.Location = new System.Drawing.Point(107, 52);
            labelAdjNSQOnthValue.Name = "labelAdjNSQOnthValue";
            labelAdjNSQOnthValue.Size = new System.Drawing.Size(93, 20);
            labelAdjNSQOnthValue.TabIndex = 32;
            labelAdjNSQOnthValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // labelAdjNSQComment3
            //
            this.labelAdjNSQComment3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelAdjNSQComment3.Location = new System.Drawing.Point(34, 188);
            this.labelAdjNSQComment3.Name = "labelAdjNSQComment3";
            this.labelAdjNSQComment3.Size = new System.Drawing.Size(199, 20);
            this.labelAdjNSQComment3.TabIndex = 45;
            this.labelAdjNSQComment3.Text = "OKで確定。";
            this.labelAdjNSQComment3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelAdjNSQComment2
            //
            this.labelAdjNSQComment2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelAdjNSQComment2.Location = new System.Drawing.Point(34, 168);
            this.labelAdjNSQComment2.Name = "labelAdjNSQComment2";
            this.labelAdjNSQComment2.Size = new System.Drawing.Size(199, 20);
            this.labelAdjNSQComment2.TabIndex = 44;
            this.labelAdjNSQComment2.Text = "調整ボタンを押す。";
            this.labelAdjNSQComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // labelAdjNSQComment1
            //
            this.labelAdjNSQComment1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.labelAdjNSQComment1.Location = new System.Drawing.Point(34, 148);
            this.labelAdjNSQComment1.Name = "labelAdjNSQComment1";
            this.labelAdjNSQComment1.Size = new System.Drawing.Size(199, 20);
            this.labelAdjNSQComment1.TabIndex = 43;
            this.labelAdjNSQComment1.Text = "-120dBmの無変調信号を入力。";
            this.labelAdjNSQComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // buttonAdjNSQCancel
            //
            this.buttonAdjNSQCancel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjNSQCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAdjNSQCancel.Location = new System.Drawing.Point(171, 221);
            this.buttonAdjNSQCancel.Name = "buttonAdjNSQCancel";
            this.buttonAdjNSQCancel.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjNSQCancel.TabIndex = 42;
            this.buttonAdjNSQCancel.Text = "Cancel";
            this.buttonAdjNSQCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjNSQCancel.UseVisualStyleBackColor = true;
            this.buttonAdjNSQCancel.Click += new System.EventHandler(this.buttonAdjNSQCancel_Click);
            //
            // buttonAdjNSQOk
            //
            this.buttonAdjNSQOk.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjNSQOk.Location = new System.Drawing.Point(16, 221);
            this.buttonAdjNSQOk.Name = "buttonAdjNSQOk";
            this.buttonAdjNSQOk.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjNSQOk.TabIndex = 41;
            this.buttonAdjNSQOk.Text = "OK";
            this.buttonAdjNSQOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjNSQOk.UseVisualStyleBackColor = true;
            this.buttonAdjNSQOk.Click += new System.EventHandler(this.buttonAdjNSQOk_Click);

            //
            // buttonAdjNSQStart
            //
            this.buttonAdjNSQStart.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjNSQStart.Location = new System.Drawing.Point(153, 111);
            this.buttonAdjNSQStart.Name = "buttonAdjNSQStart";
            this.buttonAdjNSQStart.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjNSQStart.TabIndex = 40;
            this.buttonAdjNSQStart.Text = "調整";
            this.buttonAdjNSQStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjNSQStart.UseVisualStyleBackColor = true;
            this.buttonAdjNSQStart.Click += new System.EventHandler(this.buttonAdjNSQStart_Click);

            //
            // backgroundWorkerNSQ
            //
            this.backgroundWorkerNSQ.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerNSQ_DoWork);
            this.backgroundWorkerNSQ.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerNSQ_RunWorkerCompleted);
            //
            // timerReadAdjNSQ
            //
            this.timerReadAdjNSQ.Tick += new System.EventHandler(this.timerReadAdjNSQ_Tick);
            //
            // FormAdjNSQ
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 257);
            this.Controls.Add(this.labelAdjNSQComment3);
            this.Controls.Add(this.labelAdjNSQComment2);
            this.Controls.Add(this.labelAdjNSQComment1);
            this.Controls.Add(this.buttonAdjNSQCancel);
            this.Controls.Add(this.buttonAdjNSQOk);
            this.Controls.Add(this.buttonAdjNSQStart);
            this.Controls.Add(labelAdjNSQOffthComment);
            this.Controls.Add(labelAdjNSQOnthComment);
            this.Controls.Add(labelAdjNSQOffthValue);
            this.Controls.Add(labelAdjNSQOffth);
            this.Controls.Add(labelAdjNSQFreqCH);
            this.Controls.Add(labelAdjRSSSIFreq);
            this.Controls.Add(labelAdjNSQOnth);
            this.Controls.Add(labelAdjNSQOnthValue);
            this.Controls.Add(labelAdjNSQValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdjNSQ";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NSQ調整";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjNSQ_FormClosing);
            this.Load += new System.EventHandler(this.FormAdjNSQ_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelAdjNSQValue;
        private System.Windows.Forms.Label labelAdjNSQOffthComment;
        private System.Windows.Forms.Label labelAdjNSQOnthComment;
        private System.Windows.Forms.Label labelAdjNSQOffthValue;
        private System.Windows.Forms.Label labelAdjNSQOffth;
        private System.Windows.Forms.Label labelAdjNSQFreqCH;
        private System.Windows.Forms.Label labelAdjRSSSIFreq;
        private System.Windows.Forms.Label labelAdjNSQOnth;
        private System.Windows.Forms.Label labelAdjNSQOnthValue;
        private System.Windows.Forms.Label labelAdjNSQComment3;
        private System.Windows.Forms.Label labelAdjNSQComment2;
        private System.Windows.Forms.Label labelAdjNSQComment1;
        private System.Windows.Forms.Button buttonAdjNSQCancel;
        private System.Windows.Forms.Button buttonAdjNSQOk;
        private System.Windows.Forms.Button buttonAdjNSQStart;
        private System.ComponentModel.BackgroundWorker backgroundWorkerNSQ;
        private System.Windows.Forms.Timer timerReadAdjNSQ;
        #endregion
    }
}
