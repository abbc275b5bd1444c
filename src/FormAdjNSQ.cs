/*
 * Runs the NSQ adjustment dialog: five two-byte AD readings are taken from the device through the
 * serial manager, averaged, offset by per-lot ON/OFF constants, shown as hex and written back on
 * OK. Every device exchange runs on backgroundWorkerNSQ, and AdjSerial is set on the UI thread
 * before each RunWorkerAsync so DoWork knows whether to read or write. Start fires the first read
 * directly. Each read's completion enables timerReadAdjNSQ, whose ticks start the next read until
 * _nsqReadCnt reaches five and the average is computed. OK writes only after a full set
 * (_nsqReadFlg), and closing is refused while the worker runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormAdjNSQ : AdjFormBase
    {
        //****************************************************************
        // フォーム初期化
        //****************************************************************
        public FormAdjNSQ()
        {
            InitializeComponent();
        }

        //****************************************************************
        // フォーム機能
        //****************************************************************
        /// <summary>
        /// フォームロード
        /// </summary>
        /// <remarks>フォームロード時の画面設定やコントローラの初期化</remarks>
        private void FormAdjNSQ_Load(object sender, EventArgs e)
        {
            //------------------------------------------
            // ラベル文字列設定
            //------------------------------------------
            labelAdjNSQOnthComment.Text = AdjValueTble[FormAdjControl.AdjItemID.NSQ_ON_th].LabelCtrl.Text + "h";// RSSIon=確認周波数の受信電界強度Ron+Vth
            labelAdjNSQOffthComment.Text = AdjValueTble[FormAdjControl.AdjItemID.NSQ_OFF_th].LabelCtrl.Text + "h";// RSSIoff=確認周波数の受信電界強度of-Vth

            //------------------------------------------
            // LOT毎の設定
            //------------------------------------------
            uint lot = LotNo;

            // When LotNo has no entry, lot ends as the key the loop visits last, so an unknown lot
            // falls back to one of the table's lots instead of throwing KeyNotFoundException at
            // the lookup below.
            if (!LotNsqOnTable.ContainsKey((GALVORIOUtility.LotItem)lot))
            {
                foreach (GALVORIOUtility.LotItem i in LotNsqOnTable.Keys)
                {
                    lot = (UInt16)i;
                }

            }
            // Example: LOT153 gives _nsqOn 80 and, below, _nsqOff 250; both are added to the
            // averaged AD value in the tick handler.
            _nsqOn = LotNsqOnTable[(GALVORIOUtility.LotItem)lot];

            // The OFF table has the same keys as the ON table, so a lot resolved above passes
            // straight through this check.
            if (!LotNsqOffTable.ContainsKey((GALVORIOUtility.LotItem)lot))
            {
                foreach (GALVORIOUtility.LotItem i in LotNsqOffTable.Keys)
                {
                    lot = (ushort)i;
                }
            }
            _nsqOff = LotNsqOffTable[(GALVORIOUtility.LotItem)lot];

            //------------------------------------------
            // 調整周波数表示
            //------------------------------------------
            labelAdjNSQFreqCH.Text = AdjChDisp;

            //------------------------------------------
            // バックグラウンドワーカー設定
            //------------------------------------------
            AdjSerialManager.Backgdworker = backgroundWorkerNSQ;

        }

        //------------------------------------------------
        // 開始
        //------------------------------------------------
        private void buttonAdjNSQStart_Click(object sender, EventArgs e)
        {
            // BackColor doubles as the run flag: it stays Lime from here until the tick handler
            // restores SystemColors.Control after the fifth read, so clicks during a run are
            // ignored.
            if (buttonAdjNSQStart.BackColor != SystemColors.Control)
            {
                //------------------------------------------
                // 開始中なら終了する
                //------------------------------------------
                return;
            }

            //------------------------------------------
            // ボタンの状態表示と無線コマンド実行
            //------------------------------------------
            buttonAdjNSQStart.BackColor = Color.Lime;

            timerReadAdjNSQStart();
        }

        /// <summary>
        /// 調整開始（タイマー実行）
        /// </summary>
        private void timerReadAdjNSQStart()
        {
            // Resetting the count restarts filling _adjNSQ from index 0, so a new Start overwrites
            // the previous five readings.
            _nsqReadCnt = 0;
            // The timer stays off here; the first read starts at once, and AdjRunWorkerCompleted
            // enables the timer when it finishes, so later reads come 500 ms apart.
            timerReadAdjNSQ.Interval = 500; //初回待ちをしない
            timerReadAdjNSQ.Enabled = false;

            // AdjSerial must be set before RunWorkerAsync because DoWork reads it on the worker
            // thread to choose read or write.
            AdjSerial = AdjNSQSerialItem.ReadNSQ;
            backgroundWorkerNSQ.RunWorkerAsync();

        }


        /// <summary>
        /// RSSI電界強度計算タイマー
        /// </summary>
        private void timerReadAdjNSQ_Tick(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a tick that lands during a slow
            // read or during the write of OK is skipped.
            if (backgroundWorkerNSQ.IsBusy)
            {
                return;
            }

            //------------------------------------------
            // 指定回数読み終わったら平均値を計算
            //------------------------------------------
            if (_nsqReadCnt >= NSQ_READ_NUM)
            {
                //------------------------------------------
                // タイマー停止
                //------------------------------------------
                timerReadAdjNSQ.Enabled = false;

                //------------------------------------------
                // ボタンの状態表示
                //------------------------------------------
                buttonAdjNSQStart.BackColor = SystemColors.Control;


                //------------------------------------------
                // RSSI値算出
                //------------------------------------------
                ushort sum = 0;
                // ステータス平均をとる
                for (int i = 0; i < NSQ_READ_NUM; i++)
                {
                    // Worked example: readings 100, 102, 98, 101, 99 sum to 500 and average 100;
                    // integer division truncates, so a sum of 504 would also give 100.
                    sum += _adjNSQ[i];
                }
                sum = (ushort)(sum / NSQ_READ_NUM);

                // With _nsqOn 323 and _nsqOff 500, an average of 100 gives 423 and 600, shown as
                // "1A7h" and "258h"; X3 pads to at least three hex digits, so 80 would show as
                // "050h".
                int rssiOn = sum + _nsqOn;
                int rssiOff = sum + _nsqOff;
                labelAdjNSQOnthValue.Text = string.Format("{0:X3}h", rssiOn);
                labelAdjNSQOffthValue.Text = string.Format("{0:X3}h", rssiOff);

                // Index 0 holds ON and index 1 holds OFF, the same order in which
                // AdjSerialNSQWrite sends them.
                _adjNsqValue[0] = rssiOn;
                _adjNsqValue[1] = rssiOff;
                _nsqReadFlg = true;
                return;
            }
            else
            {

                AdjSerial = AdjNSQSerialItem.ReadNSQ;
                backgroundWorkerNSQ.RunWorkerAsync();
            }
            // Reached only on the branch that starts another read, since the averaging branch
            // returns.
            Console.WriteLine("timerReadAdjNSQ_Tick End");

        }

        //------------------------------------------
        // OK
        //------------------------------------------
        private void buttonAdjNSQOk_Click(object sender, EventArgs e)
        {
            // 読み込み中
            if (backgroundWorkerNSQ.IsBusy)
            {
                return;
            }
            // Only the busy check guards OK; whether a full reading exists is decided later in
            // AdjSerialNSQWrite through _nsqReadFlg.
            AdjSerial = AdjNSQSerialItem.WriteNSQ;
            backgroundWorkerNSQ.RunWorkerAsync();
        }
        //------------------------------------------
        // Cancel
        //------------------------------------------
        private void buttonAdjNSQCancel_Click(object sender, EventArgs e)
        {
            // Close passes through FormAdjNSQ_FormClosing, which keeps the dialog open while the
            // worker is still busy.
            Close();

        }

        //****************************************************************
        // バックグラウンドワーカー
        //****************************************************************
        /// <summary>
        /// フォームクローズ処理
        /// </summary>
        private void FormAdjNSQ_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorkerNSQ.IsBusy)
            {
                //------------------------------------------
                // バックグラウンド処理実行中は終了処理させない
                //------------------------------------------
                e.Cancel = true;
                return;
            }
        }

        private void backgroundWorkerNSQ_DoWork(object sender, DoWorkEventArgs e)
        {
            // Result stays null on success; RunWorkerCompleted treats any non-null Result as an
            // error message to show.
            e.Result = null;

            try
            {
                // The status returned by the read and write helpers is discarded; they report
                // their outcome only through e.Cancel and e.Result.
                switch (AdjSerial)
                {
                    case AdjNSQSerialItem.ReadNSQ:
                        AdjSerialNSQRead(e);
                        break;
                    case AdjNSQSerialItem.WriteNSQ:
                        AdjSerialNSQWrite(e);
                        break;
                }

            }
            catch
            {
                // 実行中にシリアルを切った時にここを通る
                if (AdjSerialManager == null)
                {
                    // A null manager after an exception ends the run as cancelled, so the dialog
                    // gets DialogResult.Cancel and no message.
                    e.Cancel = true;
                }
                else
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                }
            }

        }

        /// <summary>
        /// ＮＳＱ読み込み
        /// </summary>
        private SerialUtillty.SerialStatus AdjSerialNSQRead(DoWorkEventArgs e)
        {
            //------------------------------------------
            // Common
            //------------------------------------------
            var serialStatus = SerialUtillty.SerialStatus.Processing;
            var data = new byte[2];
            // The value is decoded from this same array after ADJADRead returns, so the buffer
            // handed to the manager and the one decoded must be the same instance.
            AdjSerialManager.SerialRecvReadData = data;

            //------------------------------------------
            // ＮＳＱ読み込み
            //------------------------------------------
            serialStatus = AdjSerialManager.ADJADRead(1, e);
            if (serialStatus == SerialUtillty.SerialStatus.Cancel)
            {
                // A cancelled read ends the whole dialog through DialogResult.Cancel in
                // RunWorkerCompleted.
                e.Cancel = true;
            }
            // A failure other than Cancel sets neither Cancel nor Result, so completion still
            // enables the timer and the next tick retries with _nsqReadCnt unchanged.
            if (serialStatus != SerialUtillty.SerialStatus.Success)
            {
                return serialStatus;
            }

            //------------------------------------------
            // 戻り値取得
            //------------------------------------------
            UInt16 noise = BitConverter.ToUInt16(data, 0);
            // BitConverter uses machine byte order, so on little-endian Windows the bytes 0x34,
            // 0x12 become 0x1234; the count advances only after a successful read, which is what
            // stops the tick handler at five.
            _adjNSQ[_nsqReadCnt++] = noise;
            return serialStatus;
        }

        /// <summary>
        /// RSSI書込み
        /// </summary>
        private SerialUtillty.SerialStatus AdjSerialNSQWrite(DoWorkEventArgs e)
        {
            // OK before a full set of five reads sends nothing to the device and closes the dialog
            // as cancelled.
            if (!_nsqReadFlg)
            {
                e.Cancel = true;
                return SerialUtillty.SerialStatus.Cancel;
            }

            var serialStatus = SerialUtillty.SerialStatus.Processing;
            var data = new byte[2];

            //------------------------------------------
            //  0==ON、1==OFF
            //------------------------------------------
            for (var cnt = 0; cnt < 2; cnt++)
            {
                //------------------------------------------
                // 送信データ作成
                //------------------------------------------
                byte[] work = BitConverter.GetBytes(_adjNsqValue[cnt]);
                // On little-endian, GetBytes puts the low byte first, so swapping the first two
                // bytes sends the low 16 bits high byte first: 423 (0x01A7) becomes 0x01, 0xA7,
                // and the upper two bytes are dropped.
                data[0] = work[1];
                data[1] = work[0];

                SerialCmdCtrl.ADJSendCMD38 cmdid;
                if (cnt == 0)
                {
                    cmdid = SerialCmdCtrl.ADJSendCMD38.NSQ_ON;
                }
                else
                {
                    cmdid = SerialCmdCtrl.ADJSendCMD38.NSQ_OFF;
                }

                //------------------------------------------
                // format書き込み
                //------------------------------------------
                serialStatus = AdjSerialManager.ADJWriteData(cmdid, data, e);
                if (serialStatus == SerialUtillty.SerialStatus.Cancel)
                {
                    e.Cancel = true;
                }
                // A failure on the ON write returns before OFF is sent.
                if (serialStatus != SerialUtillty.SerialStatus.Success)
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                    return serialStatus;
                }
            }
            _nsqReadFlg = false;

            AdjValueTble[FormAdjControl.AdjItemID.NSQ_ON_th].LabelCtrl.Tag = labelAdjNSQOnthValue.Text.Replace("h", "");
            AdjValueTble[FormAdjControl.AdjItemID.NSQ_OFF_th].LabelCtrl.Tag = labelAdjNSQOffthValue.Text.Replace("h", "");

            return serialStatus;
        }

        /// <summary>
        /// Run終了処理
        /// </summary>
        private void backgroundWorkerNSQ_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is checked before Result, so a run that set both closes as cancelled
            // without a message; setting DialogResult on a form shown with ShowDialog also closes
            // it.
            if (e.Cancelled) //中断
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (e.Result != null) // エラーメッセージあり
            {
                DialogResult = DialogResult.Abort;
                MessageBox.Show((string)e.Result, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (e.Error != null) // エラー終了
            {
                DialogResult = DialogResult.Abort;
                MessageBox.Show(GALVORIOResources.Dialog00_09, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Reached when the operation succeeded, and also when a read failed without setting
            // Cancel or Result.
            AdjRunWorkerCompleted();
            return;
        }

        /// <summary>
        /// RUN終了処理
        /// </summary>
        private void AdjRunWorkerCompleted()
        {
            switch (AdjSerial)
            {
                case AdjNSQSerialItem.ReadNSQ:
                    // The first read arms the timer here; each tick then starts the next read and
                    // skips itself while one is in flight, so reads do not overlap.
                    timerReadAdjNSQ.Enabled = true;
                    break;
                case AdjNSQSerialItem.WriteNSQ:
                    // Tag receives the hex text without its "h", so "1A7h" becomes "1A7";
                    // AdjSerialNSQWrite also sets these Tags when it finishes.
                    AdjValueTble[FormAdjControl.AdjItemID.NSQ_ON_th].LabelCtrl.Tag = labelAdjNSQOnthValue.Text.Replace("h", "");
                    AdjValueTble[FormAdjControl.AdjItemID.NSQ_OFF_th].LabelCtrl.Tag = labelAdjNSQOffthValue.Text.Replace("h", "");
                    DialogResult = DialogResult.OK;
                    // Close is not blocked here, because the worker is no longer busy when its
                    // completion event runs.
                    Close();
                    break;
                default:
                    break;
            }
        }

    }
}
