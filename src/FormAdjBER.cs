/*
 * Runs a bit error rate check dialog that exchanges serial commands through AdjSerialManager
 * without blocking the UI. Each user action or timer tick sets _adjSerial to a request and starts
 * the single BackgroundWorker. DoWork runs the matching serial sequence and reports failure
 * through e.Result or e.Cancel. The completion handler then updates the label, timer, button
 * colour and start flag on the UI thread. The Start button toggles between entering BER mode,
 * which then polls a reading on a 300 ms timer, and leaving it. Closing is held back while the
 * worker runs or BER mode is on, so mode-off can be sent first.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace LanreVel
{
    /// <summary>
    /// [BER確認] の動作を規定するクラスを示します。
    /// </summary>
    public class FormAdjBER : AdjFormBase
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 送受信要求コマンドの一覧
        /// </summary>
        private enum AdjBERSerialItem : byte
        {
            /// <summary> 無し </summary>
            None
            ,
            /// <summary> BERモード遷移 </summary>
            BERModeStart
            ,
            /// <summary> BER読み出し </summary>
            ReadBER
            ,
            /// <summary> BERモード終了 </summary>
            BERModeEnd
            ,
            /// <summary> フォームクローズ </summary>
            FormClose
        }
        /// <summary>
        /// Set on the UI thread before each RunWorkerAsync. DoWork reads it to pick the serial
        /// sequence, and AdjRunWorkerCompleted reads it again to pick the UI step. Every start call
        /// follows an IsBusy check, so it does not change during a run.
        /// </summary>
        private AdjBERSerialItem _adjSerial = AdjBERSerialItem.None;

        /// <summary>
        /// BER測定開始が行われていることを示します。
        /// </summary>
        private bool _adjStart = false;

        /// <summary>
        /// BER読み出し結果を示します。
        /// </summary>
        private string _bERReadData = string.Empty;

        /// <summary>
        /// The label text set below is applied after InitializeComponent, so it replaces the
        /// designer's text.
        /// </summary>
        public FormAdjBER()
        {
            InitializeComponent();

            // 初期化
            backgroundWorkerBer.WorkerReportsProgress = false;
            // Needed because FormClosing calls CancelAsync, which throws InvalidOperationException
            // when cancellation is not supported.
            backgroundWorkerBer.WorkerSupportsCancellation = true;

            // ラベル初期化
            labelAdjBERComment1.Text = "-116dBmのPN9を入力";
        }

        /// <summary>
        /// 読み出し結果を表示します。
        /// </summary>
        private void AdJBerDisp()
        {
            // 測定結果を表示
            labelAdjBERValue.Text = _bERReadData.ToString();
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void FormAdjBER_Load(object sender, EventArgs e)
        {
            // 確認周波数/CH
            labelAdjRSSSIFreqCH.Text = AdjChDisp;
            // シリアル通信用バックグラウンドワーカー
            AdjSerialManager.Backgdworker = backgroundWorkerBer;
        }

        /// <summary>
        /// フォームクローズ時に発生します。
        /// </summary>
        private void FormAdjBER_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 確認中止
            timerReadAdjBer.Enabled = false;

            // バックグランドワーカー処理中
            if (backgroundWorkerBer.IsBusy)
            {
                // 処理要求コマンド:[CancelAsync]
                backgroundWorkerBer.CancelAsync();
                // 閉じる前にクロセスに制御を戻し、処理を閉じる前に実行する
                e.Cancel = true;
                // 処理終了
                return;
            }

            // Mode遷移中?
            if (_adjStart)
            {
                // シリアル送受信:フォームクローズ要求テーブル
                _adjSerial = AdjBERSerialItem.FormClose;
                // バックグランドワーカー処理
                backgroundWorkerBer.RunWorkerAsync();
                // Cleared at once. AdjRunWorkerCompleted clears it again and calls Close after
                // mode-off succeeds.
                _adjStart = false;
                // 閉じる前にクロセスに制御を戻し、処理を閉じる前に実行する
                e.Cancel = true;
                // 処理終了
                return;
            }
        }


        /// <summary>
        /// [BER(Start)ボタン] クリックで呼び出されます。
        /// </summary>
        private void buttonAdjBERStart_Click(object sender, EventArgs e)
        {
            // バックグランドワーカー処理中
            if (backgroundWorkerBer.IsBusy)
            { return; }

            // 確認中
            if (buttonAdjBERStart.BackColor == System.Drawing.SystemColors.Control)
            {
                // ボタンの色を変更
                buttonAdjBERStart.BackColor = System.Drawing.Color.Lime;
                // Only the mode change starts here; the completion handler enables the timer
                // later, and only if the mode change and first read both succeed.
                timerReadAdjBerStart();
            }
            else
            {
                // 確認中止
                timerReadAdjBer.Enabled = false;

                // シリアル送受信:終了動作要求テーブル
                _adjSerial = AdjBERSerialItem.BERModeEnd;
                // The button colour returns to Control only when the mode-off exchange succeeds,
                // so a failure leaves it Lime.
                backgroundWorkerBer.RunWorkerAsync();
            }
        }


        /// <summary>
        /// Startボタン押下時の受信開始
        /// </summary>
        private void timerReadAdjBerStart()
        {
            // Polls every 300 ms once enabled.
            timerReadAdjBer.Interval = 300;
            // Kept off until BERModeStart completes, so no tick starts a read before the mode
            // change.
            timerReadAdjBer.Enabled = false;

            // BER測定開始
            _adjSerial = AdjBERSerialItem.BERModeStart;
            // This run switches mode and then performs the first read.
            backgroundWorkerBer.RunWorkerAsync();
        }

        /// <summary>
        /// 設定時間毎にBERを読みだします。
        /// </summary>
        private void timerReadAdjBer_Tick(object sender, System.EventArgs e)
        {

            // バックグランドワーカー処理中
            if (backgroundWorkerBer.IsBusy)
            { return; }

            // BERを読み出す
            _adjSerial = AdjBERSerialItem.ReadBER;
            // The timer stays enabled between ticks, so a tick that finds the previous read still
            // running is skipped, not queued.
            backgroundWorkerBer.RunWorkerAsync();
        }

        /// <summary>
        /// [OKボタン] クリックで呼び出されます。
        /// </summary>
        private void buttonAdjBEROk_Click(object sender, EventArgs e)
        {
            // 確認中止
            timerReadAdjBer.Enabled = false;
            // Close raises FormClosing, which may hold the form open to send mode-off first. This
            // button is also the CancelButton, so Esc takes this path too.
            Close();
        }

        /// <summary>
        /// バックグランドワーカー:処理を開始する
        /// </summary>
        private void backgroundWorkerBer_DoWork(object sender, DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;

            // A null Result tells the completion handler that no failure was reported.
            e.Result = null;
            // 処理取り消し?
            if (backgroundWorkerBer.CancellationPending)
            {
                // Cancelled before any serial traffic, so RunWorkerCompleted sees Cancelled.
                e.Cancel = true;
                return;
            }

            // シリアル送受信ステータス
            SerialUtillty.SerialStatus chkSerialStatus = SerialUtillty.SerialStatus.Processing;

            // error処理
            try
            {
                // シリアル要求テーブルより分岐
                switch (_adjSerial)
                {
                    // BERモード開始
                    case AdjBERSerialItem.BERModeStart:
                        // BER開始
                        chkSerialStatus = AdjSerialBERStart(e);
                        break;

                    // BER読み出し
                    case AdjBERSerialItem.ReadBER:
                        // BER読み出し
                        chkSerialStatus = AdjSerialBERRead(e);
                        break;

                    // BER終了
                    case AdjBERSerialItem.BERModeEnd:
                    // フォームクローズ
                    case AdjBERSerialItem.FormClose:
                        // BER終了
                        chkSerialStatus = AdjSerialBEREnd(e);
                        // Both requests send the same mode-off exchange; they differ only in what
                        // AdjRunWorkerCompleted does afterwards.
                        break;
                }
                // 送受信失敗
                if (chkSerialStatus != SerialUtillty.SerialStatus.Success)
                {
                    // Any non-Success status, Cancel included, stores the error text. When
                    // e.Cancel is also set, the completion handler checks Cancelled first and
                    // never shows the text.
                    e.Result = GALVORIOResources.Dialog00_09;
                }
            }
            catch
            {
                // Every exception ends here. It reaches the completion handler as a cancel when
                // there is no serial manager, and as the error message otherwise.
                if (null == AdjSerialManager)
                {
                    // 処理取り消しを設定
                    e.Cancel = true;
                }
                else
                {
                    // 送受信失敗
                    e.Result = GALVORIOResources.Dialog00_09;
                }
            }
        }


        /// <summary>
        /// バックグランドワーカー:BER開始
        /// </summary>
        private SerialUtillty.SerialStatus AdjSerialBERStart(DoWorkEventArgs e)
        {
            SerialUtillty.SerialStatus chkSerialStatus = SerialUtillty.SerialStatus.Processing;


            // BERモード開始
            chkSerialStatus = AdjSerialManager.ADJRxModeChg(SerialCmdCtrl.ADJSendCMD38ITEMC1.BER_MODE, e);
            // A Cancel status from the serial layer becomes a cancelled worker run. The status is
            // still returned, so the read below is skipped.
            if (chkSerialStatus == SerialUtillty.SerialStatus.Cancel)
            {
                e.Cancel = true;
            }
            // 送受信失敗
            if (chkSerialStatus != SerialUtillty.SerialStatus.Success)
            {
                // If the mode change fails, the first read is skipped and the completion handler
                // does not mark BER mode as started.
                return chkSerialStatus;
            }


            // BERを読み出し
            chkSerialStatus = AdjSerialBERRead(e);


            // 送受信ステータスを返す
            return chkSerialStatus;
        }


        /// <summary>
        /// バックグランドワーカー:BER読み出し
        /// </summary>

        private SerialUtillty.SerialStatus AdjSerialBERRead(DoWorkEventArgs e)
        {
            // シリアル送受信ステータス
            SerialUtillty.SerialStatus chkSerialStatus = SerialUtillty.SerialStatus.Processing;

            // BER読み出し
            byte[] recvData = new byte[2] { 0, 0 };
            // The same array is read back after the call, so the display depends on the reply
            // being written into it. After success, byte 1 becomes the hex part before the point
            // and byte 0 two hex digits after it: {0x05, 0x01} gives "1.05%", and an untouched {0,
            // 0} gives "0.00%".
            AdjSerialManager.SerialRecvReadData = recvData;
            chkSerialStatus = AdjSerialManager.ADJRamRead(0x00D2, e);
            // Same Cancel handling as in AdjSerialBERStart.
            if (chkSerialStatus == SerialUtillty.SerialStatus.Cancel)
            {
                e.Cancel = true;
            }
            // 送受信失敗
            if (chkSerialStatus != SerialUtillty.SerialStatus.Success)
            {
                // On failure _bERReadData keeps its previous text.
                return chkSerialStatus;
            }

            // BERを表示
            _bERReadData = String.Format("{0:X}.{1:X2}%", recvData[1], recvData[0]);

            // 送受信ステータスを返す
            return chkSerialStatus;
        }


        /// <summary>
        /// バックグランドワーカー:BER終了
        /// </summary>
        private SerialUtillty.SerialStatus AdjSerialBEREnd(DoWorkEventArgs e)
        {
            SerialUtillty.SerialStatus chkSerialStatus = SerialUtillty.SerialStatus.Processing;


            // BERモード終了
            chkSerialStatus = AdjSerialManager.ADJRxModeChg(SerialCmdCtrl.ADJSendCMD38ITEMC1.MODE_OFF, e);
            // Unlike the start path, no read follows.
            if (chkSerialStatus == SerialUtillty.SerialStatus.Cancel)
            {
                e.Cancel = true;
            }


            // 送受信ステータスを返す
            return chkSerialStatus;
        }


        /// <summary>
        /// バックグランドワーカー:処理が完了、または取り消された
        /// </summary>
        private void backgroundWorkerBer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 処理取り消し
            if (e.Cancelled)
            {
                // ダイアログボックスの戻り値[取り消し]
                DialogResult = DialogResult.Cancel;
                // Returning here matters: RunWorkerCompletedEventArgs.Result throws
                // InvalidOperationException when the run was cancelled.
                return;
            }

            // 処理中にエラーが発生
            if (e.Result != null)
            {
                // ダイアログボックスの戻り値[中断]
                DialogResult = DialogResult.Abort;
                // Result holds the resource message set in DoWork.
                MessageBox.Show((string)e.Result,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }


            // 送受信中にエラーが発生
            if (e.Error != null)
            {
                // ダイアログボックスの戻り値[中断]
                DialogResult = DialogResult.Abort;
                MessageBox.Show(GALVORIOResources.Dialog00_09,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            // 正常終了
            AdjRunWorkerCompleted();
        }


        /// <summary>
        /// バックグランドワーカー:処理が完了、または取り消された
        /// </summary>
        private void AdjRunWorkerCompleted()
        {
            // シリアル要求テーブルより分岐
            switch (_adjSerial)
            {
                // None needs no follow-up.
                default:
                    break;

                // BER開始
                case AdjBERSerialItem.BERModeStart:
                    {
                        // Success
                        timerReadAdjBer.Enabled = true;
                        // Set only after the mode change and first read succeeded, so FormClosing
                        // sends mode-off only in that case.
                        _adjStart = true;
                        // BERを表示
                        labelAdjBERValue.Text = _bERReadData;
                    }
                    break;

                // BER読み出し
                case AdjBERSerialItem.ReadBER:
                    {
                        // Success
                        timerReadAdjBer.Enabled = true;
                        // BERを表示
                        labelAdjBERValue.Text = _bERReadData;
                    }
                    break;

                // 確認終了
                case AdjBERSerialItem.BERModeEnd:
                    {
                        // Startボタンの色を戻す
                        buttonAdjBERStart.BackColor = System.Drawing.SystemColors.Control;
                        // Cleared so a later close no longer sends mode-off.
                        _adjStart = false;
                    }
                    break;

                // 確認終了
                case AdjBERSerialItem.FormClose:
                    {
                        _adjStart = false;
                        // The worker is no longer busy here and _adjStart is false, so this second
                        // Close passes FormClosing and the form closes.
                        Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the timer, so disposing it also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorkerBer = new System.ComponentModel.BackgroundWorker();
            this.timerReadAdjBer = new System.Windows.Forms.Timer(this.components);
            this.buttonAdjBERStart = new System.Windows.Forms.Button();
            this.buttonAdjBEROk = new System.Windows.Forms.Button();
            this.labelAdjRSSSIFreqCH = new System.Windows.Forms.Label();
            this.labelAdjRSSSIFreq = new System.Windows.Forms.Label();
            this.labelAdjBERComment5 = new System.Windows.Forms.Label();
            this.labelAdjBERComment4 = new System.Windows.Forms.Label();
            this.labelAdjBERComment3 = new System.Windows.Forms.Label();
            this.labelAdjBERComment2 = new System.Windows.Forms.Label();
            this.labelAdjBERComment1 = new System.Windows.Forms.Label();
            this.labelAdjBERValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // backgroundWorkerBer
            // 
            this.backgroundWorkerBer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerBer_DoWork);
            this.backgroundWorkerBer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerBer_RunWorkerCompleted);
            // 
            // timerReadAdjBer
            // 
            this.timerReadAdjBer.Tick += new System.EventHandler(this.timerReadAdjBer_Tick);
            // 
            // buttonAdjBERStart
            // 
            this.buttonAdjBERStart.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjBERStart.Location = new System.Drawing.Point(29, 43);
            this.buttonAdjBERStart.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjBERStart.Name = "buttonAdjBERStart";
            this.buttonAdjBERStart.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjBERStart.TabIndex = 3;
            this.buttonAdjBERStart.Text = "BER";
            this.buttonAdjBERStart.UseVisualStyleBackColor = true;
            this.buttonAdjBERStart.Click += new System.EventHandler(this.buttonAdjBERStart_Click);
            // 
            // buttonAdjBEROk
            // 
            this.buttonAdjBEROk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAdjBEROk.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjBEROk.Location = new System.Drawing.Point(80, 186);
            this.buttonAdjBEROk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjBEROk.Name = "buttonAdjBEROk";
            this.buttonAdjBEROk.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjBEROk.TabIndex = 4;
            this.buttonAdjBEROk.Text = "OK";
            this.buttonAdjBEROk.UseVisualStyleBackColor = true;
            this.buttonAdjBEROk.Click += new System.EventHandler(this.buttonAdjBEROk_Click);
            // 
            // labelAdjRSSSIFreqCH
            // 
            this.labelAdjRSSSIFreqCH.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSSIFreqCH.Location = new System.Drawing.Point(90, 9);
            this.labelAdjRSSSIFreqCH.Name = "labelAdjRSSSIFreqCH";
            this.labelAdjRSSSIFreqCH.Size = new System.Drawing.Size(162, 20);
            this.labelAdjRSSSIFreqCH.TabIndex = 26;
            this.labelAdjRSSSIFreqCH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjRSSSIFreq
            // 
            this.labelAdjRSSSIFreq.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjRSSSIFreq.Location = new System.Drawing.Point(10, 9);
            this.labelAdjRSSSIFreq.Name = "labelAdjRSSSIFreq";
            this.labelAdjRSSSIFreq.Size = new System.Drawing.Size(82, 20);
            this.labelAdjRSSSIFreq.TabIndex = 25;
            this.labelAdjRSSSIFreq.Text = "確認周波数";
            this.labelAdjRSSSIFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjBERComment5
            // 
            this.labelAdjBERComment5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjBERComment5.Location = new System.Drawing.Point(26, 156);
            this.labelAdjBERComment5.Name = "labelAdjBERComment5";
            this.labelAdjBERComment5.Size = new System.Drawing.Size(199, 20);
            this.labelAdjBERComment5.TabIndex = 22;
            this.labelAdjBERComment5.Text = "OKで確認終了。";
            this.labelAdjBERComment5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjBERComment4
            // 
            this.labelAdjBERComment4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjBERComment4.Location = new System.Drawing.Point(26, 136);
            this.labelAdjBERComment4.Name = "labelAdjBERComment4";
            this.labelAdjBERComment4.Size = new System.Drawing.Size(199, 20);
            this.labelAdjBERComment4.TabIndex = 21;
            this.labelAdjBERComment4.Text = "BERボタンを押して測定終了。";
            this.labelAdjBERComment4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjBERComment3
            // 
            this.labelAdjBERComment3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjBERComment3.Location = new System.Drawing.Point(26, 116);
            this.labelAdjBERComment3.Name = "labelAdjBERComment3";
            this.labelAdjBERComment3.Size = new System.Drawing.Size(199, 20);
            this.labelAdjBERComment3.TabIndex = 20;
            this.labelAdjBERComment3.Text = "BER<1%であること。";
            this.labelAdjBERComment3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjBERComment2
            // 
            this.labelAdjBERComment2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjBERComment2.Location = new System.Drawing.Point(26, 96);
            this.labelAdjBERComment2.Name = "labelAdjBERComment2";
            this.labelAdjBERComment2.Size = new System.Drawing.Size(199, 20);
            this.labelAdjBERComment2.TabIndex = 19;
            this.labelAdjBERComment2.Text = "BERボタンを押して測定開始。";
            this.labelAdjBERComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjBERComment1
            // 
            this.labelAdjBERComment1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjBERComment1.Location = new System.Drawing.Point(26, 76);
            this.labelAdjBERComment1.Name = "labelAdjBERComment1";
            this.labelAdjBERComment1.Size = new System.Drawing.Size(199, 20);
            this.labelAdjBERComment1.TabIndex = 18;
            this.labelAdjBERComment1.Text = "-119dBmのPN9を入力";
            this.labelAdjBERComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjBERValue
            // 
            this.labelAdjBERValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAdjBERValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAdjBERValue.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjBERValue.Location = new System.Drawing.Point(132, 46);
            this.labelAdjBERValue.Name = "labelAdjBERValue";
            this.labelAdjBERValue.Size = new System.Drawing.Size(93, 20);
            this.labelAdjBERValue.TabIndex = 16;
            this.labelAdjBERValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormAdjBER
            // 
            this.AcceptButton = this.buttonAdjBERStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAdjBEROk;
            this.ClientSize = new System.Drawing.Size(255, 225);
            this.Controls.Add(this.labelAdjRSSSIFreqCH);
            this.Controls.Add(this.labelAdjRSSSIFreq);
            this.Controls.Add(this.labelAdjBERComment5);
            this.Controls.Add(this.labelAdjBERComment4);
            this.Controls.Add(this.labelAdjBERComment3);
            this.Controls.Add(this.labelAdjBERComment2);
            this.Controls.Add(this.labelAdjBERComment1);
            this.Controls.Add(this.labelAdjBERValue);
            this.Controls.Add(this.buttonAdjBEROk);
            this.Controls.Add(this.buttonAdjBERStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdjBER";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BER感度確認";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjBER_FormClosing);
            this.Load += new System.EventHandler(this.FormAdjBER_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonAdjBERStart;
        private System.Windows.Forms.Button buttonAdjBEROk;
        private System.Windows.Forms.Label labelAdjBERValue;
        private System.Windows.Forms.Label labelAdjBERComment1;
        private System.Windows.Forms.Label labelAdjBERComment2;
        private System.Windows.Forms.Label labelAdjBERComment3;
        private System.Windows.Forms.Label labelAdjBERComment4;
        private System.Windows.Forms.Label labelAdjBERComment5;
        private System.Windows.Forms.Label labelAdjRSSSIFreqCH;
        private System.Windows.Forms.Label labelAdjRSSSIFreq;
        /// <summary>
        /// Also handed to AdjSerialManager in Load, so both refer to this one worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorkerBer;
        /// <summary>
        /// Drives the polling reads and is enabled only after a successful start or read.
        /// </summary>
        private System.Windows.Forms.Timer timerReadAdjBer;
    }
}
