/*
 * Runs an RSSI adjustment dialog in which a 500 ms timer and one background worker take turns,
 * each worker run reading one 16-bit RSSI sample over the adjustment serial link until five are
 * stored. The timer then averages them into the ANT4 value and derives ANT3 and ANT2 by
 * subtracting lot-specific thresholds chosen at load. OK sends the three values as big-endian
 * words and closes with OK on success. _adjSerial tells DoWork which job to run, and a new run
 * starts only while the worker is idle.
 */
namespace LanreVel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static GALVORIOUtility;

    /// <summary>RSSI調整フォーム</summary>
    public partial class FormAdjRSSI : AdjFormBase
    {
        /// <summary>調整シリアル送受信ストア</summary>
        private AdjRSSISerialItem _adjSerial;

        /// <summary>RSSI読み出し回数</summary>
        private const int RSSI_READ_NUM = 5;
        /// <summary>RSSI読み出し回数カウンタ</summary>
        private int _rssiReadCnt;
        /// <summary>読み出したRSSIの保存用スタック</summary>
        private ushort[] _adjRssi = new ushort[RSSI_READ_NUM];

        /// <summary>アンテナ分</summary>
        private const int ANT_NUM = 3;
        /// <summary>ANT値保存用スタック</summary>
        private int[] _adjAniValue = new int[ANT_NUM];
        /// <summary>RSSI読み出し完了フラグ</summary>
        private bool _rssiReadFlg;

        /// <summary>ANT3閾値</summary>
        private int _rssiAN3;
        /// <summary>ANT3閾値テーブル</summary>
        private Dictionary<LotItem, short> LotRssiANT3Table = new Dictionary<LotItem, short>()
        {
            { (LotItem)0x3031, 325 },
            { (LotItem)0x3032, 390 },
            { (LotItem)0x3033, 390 },
            { (LotItem)0x3034, 300 },
            { (LotItem)0x3135,  20 }
        };

        /// <summary>ANT2閾値</summary>
        private int _rssiAN2;
        /// <summary>ANT2閾値テーブル</summary>
        private Dictionary<LotItem, short> LotRssiANT2Table = new Dictionary<LotItem, short>()
        {
            { (LotItem)0x3031, 375 },
            { (LotItem)0x3032, 440 },
            { (LotItem)0x3033, 440 },
            { (LotItem)0x3034, 400 },
            { (LotItem)0x3135,  30 }
        };

        /// <summary>調整シリアル送受信キー定義用</summary>
        private enum AdjRSSISerialItem : byte
        {
            /// <summary>未定義</summary>
            None,
            /// <summary>ＲＳＳＩ読み出し</summary>
            ReadRSSI,
            /// <summary>ＲＳＳＩ書き込み</summary>
            WriteRssi
        }

        /// <summary>コンストラクタ</summary>
        public FormAdjRSSI()
        {
            //InitializeComponent呼び出し
            this.InitializeComponent();

            //スレッドの設定
            //中断させる為、falseにする
            this.backgroundWorkerRSSI.WorkerReportsProgress = false;
            //非同期での中止操作をサポート
            this.backgroundWorkerRSSI.WorkerSupportsCancellation = true;
        }

        /// <summary>RSSI調整フォーム Loadイベント</summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void FormAdjRSSI_Load(object sender, EventArgs e)
        {
            //調整項目取得
            this.labelAdjRSSIANT4Comment.Text = this.AdjValueTble[FormAdjControl.AdjItemID.RSSI_ANT4].LabelCtrl.Text + "h";
            // Each antenna comment label shows the current value text from the shared adjustment
            // table with an h suffix, matching the hex format used for the new values.
            this.labelAdjRSSIANT3Comment.Text = this.AdjValueTble[FormAdjControl.AdjItemID.RSSI_ANT3].LabelCtrl.Text + "h";
            this.labelAdjRSSIANT2Comment.Text = this.AdjValueTble[FormAdjControl.AdjItemID.RSSI_ANT2].LabelCtrl.Text + "h";

            //生産ロットで計算式を決定
            var key = this.LotNo;
            // When the lot number is not a key, the loop picks the last key not above it, walking
            // the keys as enumerated (listed ascending); for example lot 0x3036 passes 0x3031 to
            // 0x3034 and stops at 0x3135, so key becomes 0x3034 and the thresholds are 300 and
            // 400.
            if (!this.LotRssiANT3Table.ContainsKey((LotItem)key))
            {
                foreach (var num in this.LotRssiANT3Table.Keys)
                {
                    var next = (ushort)num;
                    // Stops at the first key above the lot number, leaving key at the one before
                    // it.
                    if (this.LotNo < next)
                    {
                        break;
                    }
                    key = next;
                }
            }
            this._rssiAN3 = this.LotRssiANT3Table[(LotItem)key];

            // Both tables list the same keys, so the key chosen for ANT3 is found here and this
            // loop does not run.
            if (!this.LotRssiANT2Table.ContainsKey((LotItem)key))
            {
                foreach (var num in this.LotRssiANT2Table.Keys)
                {
                    var next = (ushort)num;
                    if (this.LotNo < next)
                    {
                        break;
                    }
                    key = next;
                }
            }
            this._rssiAN2 = this.LotRssiANT2Table[(LotItem)key];

            //周波数・チャンネル
            this.labelAdjRSSSIFreqCH.Text = this.AdjChDisp;

            //調整機能指定
            this.AdjSerialManager.Backgdworker = this.backgroundWorkerRSSI;
        }

        /// <summary>調整ボタン クリックイベント</summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void buttonAdjRSSIStart_Click(object sender, EventArgs e)
        {
            //背景色 未点灯
            if (this.buttonAdjRSSIStart.BackColor == SystemColors.Control)
            {
                //背景色変更
                this.buttonAdjRSSIStart.BackColor = Color.Lime;

                //RSSI調整開始
                this.timerReadAdjRSSIStart();
            }
        }

        /// <summary>RSSI読み込みタイマー起動</summary>
        private void timerReadAdjRSSIStart()
        {
            //初期化
            this._rssiReadCnt = 0;
            //インターバルを0.5秒に設定
            this.timerReadAdjRSSI.Interval = 500;    // 0.5sec
            //タイマーの実行を無効にする
            this.timerReadAdjRSSI.Enabled = false;
            
            //調整シリアル RSSI読み出し
            this._adjSerial = AdjRSSISerialItem.ReadRSSI;
            //バックグラウンド処理の実行開始
            this.backgroundWorkerRSSI.RunWorkerAsync();
        }

        /// <summary>RSSI読み込みタイマー処理</summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void timerReadAdjRSSI_Tick(object sender, EventArgs e)
        {
            //バックグラウンド処理を実行中
            if (this.backgroundWorkerRSSI.IsBusy)
            {
                // A read or write is still running; the timer keeps ticking and the next tick
                // checks again.
                return;
            }

            //規定数の読み出し終了
            if (this._rssiReadCnt >= RSSI_READ_NUM)
            {
                //タイマー停止
                this.timerReadAdjRSSI.Enabled = false;
                //背景色を残色
                this.buttonAdjRSSIStart.BackColor = SystemColors.Control;

                // The average of the five samples becomes the ANT4 value; result is a ushort and
                // the samples are added into it, so the total stays exact only while they sum to
                // at most 65535.
                ushort result = 0;
                int rssiAN3 = 0;
                int rssiAN2 = 0;

                //5回分合計
                for (int idx = 0; idx < RSSI_READ_NUM; idx++)
                {
                    result += this._adjRssi[idx];
                }

                //平均算出
                result /= RSSI_READ_NUM;

                // ANT3 and ANT2 are the average minus their lot thresholds, left at 0 when the
                // average does not exceed the threshold; e.g. samples 500, 502, 498, 501, 499 sum
                // to 2500, average 500, and with thresholds 300 and 400 give ANT3 200 and ANT2
                // 100.
                if (result > this._rssiAN3)
                {
                    rssiAN3 = result - this._rssiAN3;
                }
                if (result > this._rssiAN2)
                {
                    rssiAN2 = result - this._rssiAN2;
                }

                //ANT4表示
                this.labelAdjRSSIANT4Value.Text = string.Format("{0:X3}h", result);
                // Values show at least three hex digits plus h, so 500, 200 and 100 display as
                // 1F4h, 0C8h and 064h; the write step later strips the h and keeps this text.
                this.labelAdjRSSIANT3Value.Text = string.Format("{0:X3}h", rssiAN3);
                this.labelAdjRSSIANT2Value.Text = string.Format("{0:X3}h", rssiAN2);

                //調整値記憶
                this._adjAniValue[0] = result;
                // The order ANT4, ANT3, ANT2 here is the order AdjSerialRSSWrite sends them in.
                this._adjAniValue[1] = rssiAN3;
                this._adjAniValue[2] = rssiAN2;

                //読み込み完了
                this._rssiReadFlg = true;
                // The timer is now stopped and _rssiReadFlg set, which lets a following OK click
                // write the values; pressing start again resets the count and reads five new
                // samples.
                return;
            }

            //調整シリアル RSSI読み出し
            this._adjSerial = AdjRSSISerialItem.ReadRSSI;
            //バックグラウンド処理の実行開始
            this.backgroundWorkerRSSI.RunWorkerAsync();
        }

        /// <summary>OKボタンクリックイベント</summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void buttonAdjRSSIOk_Click(object sender, EventArgs e)
        {
            //バックグラウンド処理を実行中
            if (this.backgroundWorkerRSSI.IsBusy)
            {
                // A transfer is in progress, so the click is ignored; RunWorkerAsync throws if
                // called while the worker is busy.
                return;
            }

            //調整シリアル RSSI書き込み
            this._adjSerial = AdjRSSISerialItem.WriteRssi;
            //バックグラウンド処理の実行開始
            this.backgroundWorkerRSSI.RunWorkerAsync();

        }

        /// <summary>Cancelボタンクリックイベント</summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void buttonAdjRSSICancel_Click(object sender, EventArgs e)
        {
            //画面を閉じる
            this.Close();
        }

        /// <summary>RSSI調整フォーム　FormClosingイベント</summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void FormAdjRSSI_FormClosing(object sender, FormClosingEventArgs e)
        {
            //送受信中
            if (this.backgroundWorkerRSSI.IsBusy)
            {
                // Closing is refused while the worker runs, so the Cancel button or close box does
                // nothing until the transfer ends.
                e.Cancel = true;
                return;
            }
        }

        /// <summary>バックグラウンド処理の開始時（DoWorkイベント）に発生</summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void backgroundWorkerRSSI_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            // A null Result means success to RunWorkerCompleted; only a message string set below
            // makes it show an error.
            e.Result = null;
            try
            {
                // _adjSerial is set on the UI thread just before RunWorkerAsync and selects the
                // job for this run.
                switch (this._adjSerial)
                {
                    case AdjRSSISerialItem.ReadRSSI:
                        // The read status is not checked here: a failed read that was not
                        // cancelled stores nothing and leaves the count as it was, so the run
                        // completes as a success, the timer restarts and the next tick retries the
                        // same sample.
                        this.AdjSerialRSSRead(e);
                        break;
                    case AdjRSSISerialItem.WriteRssi:
                        var status = this.AdjSerialRSSWrite(e);
                        // A write cancelled by the user, or refused because no reading has
                        // finished, has already set e.Cancel, so only other failures get the error
                        // message.
                        if (status != SerialUtillty.SerialStatus.Success &&
                            status != SerialUtillty.SerialStatus.Cancel)
                        {
                            e.Result = GALVORIOResources.Dialog00_09;
                        }
                        break;
                }
            }
            catch
            {
                // Any exception ends the run as cancelled when there is no serial manager, and
                // otherwise with the same error message as a failed write.
                if (this.AdjSerialManager == null)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                }
            }
        }
        
        /// <summary>RSSI読み出し</summary> 
        /// <param name="e">DoWork イベント引数</param>
        /// <returns>シリアルの状態</returns>
        private SerialUtillty.SerialStatus AdjSerialRSSRead(DoWorkEventArgs e)
        {
            SerialUtillty.SerialStatus result = SerialUtillty.SerialStatus.Error;

            // AKBKMode picks between two read commands; both fill the same two-byte buffer and
            // store one sample.
            if (this.AdjSerialManager.AKBKMode)
            {
                result = this.AdjSerialRSSReadAK(e);
            }
            else
            {
                result = this.AdjSerialRSSReadBK(e);
            }
            return result;
        }

        /// <summary>RSSI読み出し AK</summary> 
        /// <param name="e">DoWork イベント引数</param>
        /// <returns>シリアルの状態</returns>
        private SerialUtillty.SerialStatus AdjSerialRSSReadAK(DoWorkEventArgs e)
        {
            var result = SerialUtillty.SerialStatus.Processing;
            // The manager writes the reply into this two-byte buffer, which is handed to it before
            // the request is sent.
            var recData = new byte[2];

            //受信用格納領域セット
            this.AdjSerialManager.SerialRecvReadData = recData;

            //シリアル送信
            result = this.AdjSerialManager.ADJRamRead(
                        131,
                        e);

            //キャンセル要求返却
            if (result == SerialUtillty.SerialStatus.Cancel)
            {
                // Cancel marks the worker run cancelled, which the completion handler turns into a
                // Cancel dialog result.
                e.Cancel = true;
            }
            //応答無し
            //返答エラー
            if (result != SerialUtillty.SerialStatus.Success)
            {
                // On any status other than success nothing is stored and the sample count does not
                // advance.
                return result;
            }

            //返信値を16進数変換に変更
            var seldata = BitConverter.ToUInt16(recData, 0);

            //値を押し込む
            this._adjRssi[this._rssiReadCnt++] = seldata;

            // On success the reply was read as a ushort in the machine's byte order and stored at
            // the current count, which then advances by one; the timer starts reads only while the
            // count is below five, so the index stays in range.
            return result;
        }

        /// <summary>RSSI読み出し BK</summary> 
        /// <param name="e">DoWork イベント引数</param>
        /// <returns>シリアルの状態</returns>
        private SerialUtillty.SerialStatus AdjSerialRSSReadBK(DoWorkEventArgs e)
        {
            var result = SerialUtillty.SerialStatus.Processing;
            // Same flow as the AK read, using the AD read command instead of the RAM read.
            var recData = new byte[2];

            //受信用格納領域セット
            this.AdjSerialManager.SerialRecvReadData = recData;

            //シリアル送信
            result = this.AdjSerialManager.ADJADRead(
                        3,
                        e);
            //キャンセル要求返却
            if (result == SerialUtillty.SerialStatus.Cancel)
            {
                e.Cancel = true;
            }
            //応答無し
            //返答エラー
            if (result != SerialUtillty.SerialStatus.Success)
            {
                return result;
            }

            //返信値を16進数変換に変更
            var seldata = BitConverter.ToUInt16(recData, 0);

            //値を押し込む
            this._adjRssi[this._rssiReadCnt++] = seldata;

            return result;
        }

        /// <summary>RSSI書き込み</summary> 
        /// <param name="e">DoWork イベント引数</param>
        /// <returns>シリアルの状態</returns>
        private SerialUtillty.SerialStatus AdjSerialRSSWrite(DoWorkEventArgs e)
        {
            //読み込み未完了
            if (!this._rssiReadFlg)
            {
                // Nothing is written until five reads have been averaged, and the dialog closes as
                // cancelled.
                e.Cancel = true;
                return SerialUtillty.SerialStatus.Cancel;
            }

            SerialUtillty.SerialStatus result = SerialUtillty.SerialStatus.Processing;
            var writeData = new byte[2];

            // Each of the three values goes out in its own command; the loop returns the first
            // status other than success, leaving later antennas unsent.
            for (int idx = 0; idx < ANT_NUM; idx++)
            {
                //エンディアン変更
                var chgbyte = BitConverter.GetBytes(this._adjAniValue[idx]);

                // BitConverter gives the int in machine order; on a little-endian host bytes 1 and
                // 0 are the high and low bytes of its low 16 bits, so 500 (0x1F4) is sent as 0x01,
                // 0xF4.
                writeData[0] = chgbyte[1];
                writeData[1] = chgbyte[0];

                //送信コマンドコード
                SerialCmdCtrl.ADJSendCMD38 send38 = SerialCmdCtrl.ADJSendCMD38.ANT4;

                // Index 0, 1, 2 maps to ANT4, ANT3, ANT2, matching how the timer filled
                // _adjAniValue.
                switch(idx)
                {
                    case 0: // ANT4 
                        send38 = SerialCmdCtrl.ADJSendCMD38.ANT4;
                        break;
                    case 1:// ANT3
                        send38 = SerialCmdCtrl.ADJSendCMD38.ANT3;
                        break;
                    case 2:// ANT2
                        send38 = SerialCmdCtrl.ADJSendCMD38.ANT2;
                        break;
                }

                //シリアル送信
                result = this.AdjSerialManager.ADJWriteData(
                                            send38,
                                            writeData,
                                            e);
                //キャンセル要求返却
                if (result == SerialUtillty.SerialStatus.Cancel)
                {
                    // The Cancel status returned below is not reported as an error by DoWork; the
                    // run ends as cancelled instead.
                    e.Cancel = true;
                }

                //応答無し
                //返答エラー
                if (result != SerialUtillty.SerialStatus.Success)
                {
                    return result;
                }
            }

            //正常完了したら読み出しフラグをリセット
            this._rssiReadFlg = false;

            //表示値をを押し込む
            this.AdjValueTble[FormAdjControl.AdjItemID.RSSI_ANT4].LabelCtrl.Tag = this.labelAdjRSSIANT4Value.Text.Replace("h", "");
            // Only after all three writes succeed are the flag cleared and the shown hex text,
            // without its h, stored in each shared label's Tag, e.g. 1F4, 0C8 and 064; this runs
            // on the worker thread.
            this.AdjValueTble[FormAdjControl.AdjItemID.RSSI_ANT3].LabelCtrl.Tag = this.labelAdjRSSIANT3Value.Text.Replace("h", "");
            this.AdjValueTble[FormAdjControl.AdjItemID.RSSI_ANT2].LabelCtrl.Tag = this.labelAdjRSSIANT2Value.Text.Replace("h", "");

            return result;
        }
                
        /// <summary>バックグラウンド処理終了時（RunWorkerCompleted）に発行</summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void backgroundWorkerRSSI_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //キャンセル
            if (e.Cancelled)
            {
                // Setting DialogResult on a modal form closes it, so a cancelled read or write,
                // including OK pressed before five reads finished, ends the dialog as Cancel.
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // メッセージがセットされた
            if (e.Result != null)
            {
                // A message set by DoWork means a failed write or a caught exception; the result
                // becomes Abort and the message is shown.
                this.DialogResult = DialogResult.Abort;
                MessageBox.Show(e.Result as string,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            //エラー
            if (e.Error != null)
            {
                this.DialogResult = DialogResult.Abort;
                MessageBox.Show(GALVORIOResources.Dialog00_09,
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }

            // Reached only when the run finished without cancel, message or error, which includes
            // a failed read as noted in DoWork.
            this.AdjRunWorkerCompleted();
        }

        /// <summary>RSSI調整フォーム処理完了処理</summary>
        private void AdjRunWorkerCompleted()
        {
            switch (this._adjSerial)
            {
                // After a read, re-enabling the timer schedules the next tick, which either starts
                // another read or, after five, computes the values.
                case AdjRSSISerialItem.ReadRSSI:
                    //RSSI読み出し開始
                    this.timerReadAdjRSSI.Enabled = true;
                    break;
                // All three writes succeeded, so the dialog closes with OK.
                case AdjRSSISerialItem.WriteRssi:
                    //OK（調整完了）
                    this.DialogResult = DialogResult.OK;
                    //クローズ
                    this.Close();
                    break;
            }
        }
    }
}
