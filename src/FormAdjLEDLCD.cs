/*
 * Runs a check dialog that lights the device LED in red, green or blue, cycles the LCD through
 * test patterns, and resets both when the dialog closes. Each button records a step in _adjSerial
 * and starts the background worker, whose DoWork sends that step as a two-byte serial command.
 * RunWorkerCompleted then turns the outcome into a dialog result, an error box, or a UI update
 * chosen by the same _adjSerial value. Closing is held back once so the End step can switch the
 * LED off and reset the LCD; that step then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormAdjLEDLCD : AdjFormBase
    {
        #region 定数

        /// <summary>
        /// The {0} slot takes DispData from LCD_CHECK_ITEM_TBL, so ALL gives "LCD CHECK (全点灯)" and
        /// NONE gives "LCD CHECK ".
        /// </summary>
        const string ADJ_LCD_CHECK = "LCD CHECK {0}";

        #endregion

        #region 変数

        /// <summary>
        /// Written on the UI thread just before RunWorkerAsync, read by DoWork on the worker
        /// thread, and read again on completion to choose the UI update.
        /// </summary>
        AdjLEDLCDSerialItem _adjSerial;

        /// <summary>
        /// None is the default value and no button sends it, so DoWork and AdjRunWorkerCompleted do
        /// nothing for it.
        /// </summary>
        enum AdjLEDLCDSerialItem : byte
        {
            None = 0,
            LEDOff,
            LEDRed,
            LEDGreen,
            LEDBlue,
            LCD,
            End,
        }

        /// <summary>
        /// Starts at NONE (0) and is advanced by the LCD button before each send.
        /// </summary>
        ADJ_LCD_ITEM _adjLcdItem;

        /// <summary>
        /// The LCD button walks these values with ++, so they must stay consecutive from 0 for the
        /// wrap check to work.
        /// </summary>
        enum ADJ_LCD_ITEM
        {
            NONE,
            ALL,
            BLINK,
            DISPLAY,
            SCROLL,
        }

        /// <summary>
        /// Pairs the text shown on the LCD button with the byte sent as the LCD pattern code.
        /// </summary>
        private class AdjLCDItemTableData
        {
            internal string DispData { get; set; }
            internal byte AdjSndData { get; set; }

            internal AdjLCDItemTableData(string dispData, byte adjSndData)
            {
                DispData = dispData;
                AdjSndData = adjSndData;
            }
        }

        /// <summary>
        /// Has one entry for every ADJ_LCD_ITEM value, so indexing with any defined value cannot
        /// throw KeyNotFoundException.
        /// </summary>
        Dictionary<ADJ_LCD_ITEM, AdjLCDItemTableData> LCD_CHECK_ITEM_TBL = new Dictionary<ADJ_LCD_ITEM, AdjLCDItemTableData>() {
            {ADJ_LCD_ITEM.NONE, new AdjLCDItemTableData("", 0) },
            {ADJ_LCD_ITEM.ALL, new AdjLCDItemTableData("(全点灯)", 1) },
            {ADJ_LCD_ITEM.BLINK, new AdjLCDItemTableData("(点滅)", 2) },
            {ADJ_LCD_ITEM.DISPLAY, new AdjLCDItemTableData("(キャラクター)", 3) },
            {ADJ_LCD_ITEM.SCROLL, new AdjLCDItemTableData("(スクロール)", 4) },
        };

        //クリック無効判定フラグ
        bool _adjStart;

        #endregion

        #region 初期処理

        /// <summary>
        /// 初期化
        /// </summary>
        public FormAdjLEDLCD()
        {
            // フォームデザイナ用
            InitializeComponent();
        }

        //フォームロード
        private void FormAdjLEDLCD_Load(object sender, EventArgs e)
        {
            // シリアル通信マネージャにWorkerを渡す
            AdjSerialManager.Backgdworker = this.backgroundWorkerLEDLCD;
            // With this false, the first close request runs the End step instead of closing.
            _adjStart = false;
        }

        #endregion

        #region ボタン操作

        //[LED RED CHECK]ボタン。
        private void buttonAdjLedLcdCheckLEDRed_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a command is in flight. The button's own colour holds the
            // LED state: Control means this colour is off, so it is sent; any other colour means
            // it is lit, so LEDOff is sent.
            if (false == this.backgroundWorkerLEDLCD.IsBusy)
            {
                if (buttonAdjLedLcdCheckLEDRed.BackColor == SystemColors.Control)
                {
                    adjDataSnd(AdjLEDLCDSerialItem.LEDRed);
                }
                else
                {
                    adjDataSnd(AdjLEDLCDSerialItem.LEDOff);
                }
            }
        }

        //[LED GREEN CHECK]ボタン。
        private void buttonAdjLedLcdCheckLEDGreen_Click(object sender, EventArgs e)
        {
            if (false == this.backgroundWorkerLEDLCD.IsBusy)
            {
                if (buttonAdjLedLcdCheckLEDGreen.BackColor == SystemColors.Control)
                {
                    adjDataSnd(AdjLEDLCDSerialItem.LEDGreen);
                }
                else
                {
                    adjDataSnd(AdjLEDLCDSerialItem.LEDOff);
                }
            }
        }

        //[LED BLUE CHECK]ボタン。
        private void buttonAdjLedLcdCheckLEDBlue_Click(object sender, EventArgs e)
        {
            if (false == this.backgroundWorkerLEDLCD.IsBusy)
            {
                if (buttonAdjLedLcdCheckLEDBlue.BackColor == SystemColors.Control)
                {
                    adjDataSnd(AdjLEDLCDSerialItem.LEDBlue);
                }
                else
                {
                    adjDataSnd(AdjLEDLCDSerialItem.LEDOff);
                }
            }
        }

        /// <summary>
        /// Puts all three LED buttons back to the unlit look. Only the blue case changes ForeColor,
        /// so only blue's is restored.
        /// </summary>
        private void adjLedOff()
        {
            this.buttonAdjLedLcdCheckLEDRed.BackColor = SystemColors.Control;
            this.buttonAdjLedLcdCheckLEDGreen.BackColor = SystemColors.Control;
            this.buttonAdjLedLcdCheckLEDBlue.BackColor = SystemColors.Control;
            this.buttonAdjLedLcdCheckLEDBlue.ForeColor = SystemColors.ControlText;
        }

        //指定された項目の送信処理を開始する。
        private bool adjDataSnd(AdjLEDLCDSerialItem mode)
        {
            // 処理中は呼ばれない
            if (this.backgroundWorkerLEDLCD.IsBusy != true)
            {
                // 処理を開始
                _adjSerial = mode;
                // RunWorkerAsync throws InvalidOperationException if the worker is busy, so the
                // IsBusy check above is required.
                this.backgroundWorkerLEDLCD.RunWorkerAsync();
                return true;
            }
            // Every caller ignores this result.
            return false;
        }

        //[LCD CHECK]ボタン。
        private void buttonAdjLedLcdCheckLCD_Click(object sender, EventArgs e)
        {
            if (false == this.backgroundWorkerLEDLCD.IsBusy)
            {
                // Example: after SCROLL (4) the value becomes 5. That is not defined, so it wraps
                // to NONE (0), and code 0 is sent.
                _adjLcdItem++;

                // The index is advanced before the send, so a failed send leaves it advanced while
                // the button text keeps the old pattern.
                if (false == Enum.IsDefined(typeof(ADJ_LCD_ITEM), _adjLcdItem))
                {
                    _adjLcdItem = ADJ_LCD_ITEM.NONE;
                }

                adjDataSnd(AdjLEDLCDSerialItem.LCD);
            }
        }

        //[OK]ボタン。
        private void buttonAdjLedLcdOK_Click(object sender, EventArgs e)
        {
            // The button is the CancelButton, so its DialogResult already closes the dialog
            // through FormClosing (End first); a second Close here would meet the End worker busy.
        }

        //フォームクローズ
        private void FormAdjLEDLCD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close while a command is running is refused, and cancellation is requested
            // instead. The serial manager gets the DoWorkEventArgs, so it can report Cancel.
            if (backgroundWorkerLEDLCD.IsBusy)
            {
                // コマンド送信中の場合、クローズ要求を受けても画面クローズさせない。
                // フォームは残るが、ProgressBar が回ることで、処理中の意思表示ができる。

                // 送信処理中であることを示すため、クローズではなく、中止要求
                backgroundWorkerLEDLCD.CancelAsync();

                // 実際に画面が閉じられないようキャンセル
                e.Cancel = true;
            }
            else
            {
                // The first idle close starts End and cancels itself. When End succeeds,
                // AdjRunWorkerCompleted calls Close again; _adjStart is now true, so that close
                // goes through.
                if (false == _adjStart)
                {
                    _adjSerial = AdjLEDLCDSerialItem.End;
                    this.backgroundWorkerLEDLCD.RunWorkerAsync();
                    _adjStart = true;
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region バックグラウンド通信

        //バックグラウンド通信(通信)
        private void backgroundWorkerLEDLCD_DoWork(object sender, DoWorkEventArgs e)
        {
            // 結果を格納する変数
            e.Result = null;

            // 通信結果格納用
            SerialUtillty.SerialStatus ret = SerialUtillty.SerialStatus.Processing;

            // Every exception is caught here and turned into Cancel or an error message, so the
            // worker does not end with an unhandled error from this block.
            try
            {
                //データ通信実行
                switch (_adjSerial)
                {
                    case AdjLEDLCDSerialItem.LEDRed:   //LEDチェック(赤)
                        // LED codes sent in the second byte: 1 red, 2 green, 3 blue, and 0 off.
                        ret = AdhLedSnd(0x01, e);
                        break;

                    case AdjLEDLCDSerialItem.LEDGreen:   //LEDチェック(緑)
                        ret = AdhLedSnd(0x02, e);
                        break;

                    case AdjLEDLCDSerialItem.LEDBlue:   //LEDチェック(青)
                        ret = AdhLedSnd(0x03, e);
                        break;

                    case AdjLEDLCDSerialItem.LEDOff:   //LEDチェック(消灯)
                        ret = AdhLedSnd(0x00, e);
                        break;

                    case AdjLEDLCDSerialItem.LCD:   //LCDチェック
                        // Sends the pattern code of the item the LCD button just chose.
                        ret = AdhLcdSnd(LCD_CHECK_ITEM_TBL[_adjLcdItem].AdjSndData, e);
                        break;

                    case AdjLEDLCDSerialItem.End:   //終了処理
                        // The LCD is reset only if turning the LED off succeeded. Resetting
                        // _adjLcdItem to NONE makes the next LCD click start again from ALL.
                        ret = AdhLedSnd(0x00, e);
                        if (ret == SerialUtillty.SerialStatus.Success)
                        {
                            _adjLcdItem = ADJ_LCD_ITEM.NONE;
                            ret = AdhLcdSnd(LCD_CHECK_ITEM_TBL[_adjLcdItem].AdjSndData, e);
                        }
                        break;
                }

                // 送信結果により、処理分岐
                if (ret == SerialUtillty.SerialStatus.Cancel)
                {
                    // BackgroundWorker に対する Cancel を検知したことによる中止
                    e.Cancel = true;
                    return;
                }

                // Any status other than Success or Cancel, including Processing when no case ran,
                // is reported as the serial error message.
                if (ret != SerialUtillty.SerialStatus.Success)
                {
                    // シリアル処理をNGで抜けてきた場合、e.Resultにメッセージを渡して抜ける。
                    e.Result = GALVORIOResources.Dialog00_09;
                    return;
                }
            }
            catch
            {
                //例外発生時処理
                if (AdjSerialManager == null)
                {
                    // With no serial manager there is nothing to report, so the run counts as
                    // cancelled.
                    e.Cancel = true;
                }
                else
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                }
            }
        }

        //バックグラウンド通信
        private void backgroundWorkerLEDLCD_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is checked before Result is read, because BackgroundWorker throws when
            // Result is read after a cancelled run.
            if (e.Cancelled == true)
            {
                // BackgroundWorker に対する Cancel を検知したことによる中止
                // 閉じるボタンにより中止の可能性有
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            if (e.Result != null)
            {
                // シリアル処理をNGで抜けてきた場合の処理。
                this.DialogResult = DialogResult.Abort;
                // Result is either null or a message string set by DoWork, so the cast matches
                // what DoWork stores.
                MessageBox.Show((string)e.Result,
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (e.Error != null)
            {
                // ワーカー処理中にエラーがあった場合の処理。
                this.DialogResult = DialogResult.Abort;
                MessageBox.Show(GALVORIOResources.Dialog00_09,
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //順工程処理(正常時)
            AdjRunWorkerCompleted();
        }

        //処理工程終了時の再処理
        private void AdjRunWorkerCompleted()
        {
            //完了時処理
            switch (_adjSerial)
            {
                // Each LED step resets all three buttons before painting one, so only the colour
                // last sent looks lit.
                case AdjLEDLCDSerialItem.LEDRed:
                    adjLedOff();
                    this.buttonAdjLedLcdCheckLEDRed.BackColor = Color.Red;
                    break;

                case AdjLEDLCDSerialItem.LEDGreen:
                    adjLedOff();
                    this.buttonAdjLedLcdCheckLEDGreen.BackColor = Color.Lime;
                    break;

                case AdjLEDLCDSerialItem.LEDBlue:
                    adjLedOff();
                    this.buttonAdjLedLcdCheckLEDBlue.BackColor = Color.Blue;
                    this.buttonAdjLedLcdCheckLEDBlue.ForeColor = Color.White;
                    break;

                case AdjLEDLCDSerialItem.LEDOff:
                    adjLedOff();
                    break;

                case AdjLEDLCDSerialItem.LCD:
                    // The button text changes only after the LCD command succeeds.
                    this.buttonAdjLedLcdCheckLCD.Text = string.Format(ADJ_LCD_CHECK, LCD_CHECK_ITEM_TBL[_adjLcdItem].DispData);
                    break;

                case AdjLEDLCDSerialItem.End:
                    // This second close passes FormClosing because _adjStart is already true and
                    // the worker is no longer busy.
                    Close();
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region コマンド送信

        /// <summary>
        /// LEDチェック
        /// </summary>
        SerialUtillty.SerialStatus AdhLedSnd(byte mode, DoWorkEventArgs e)
        {
            // Both send helpers build the same payload, a zero byte followed by the mode code.
            // They differ only in the command they pass to ADJWriteData.
            byte[] data = new byte[2];
            data[0] = 0;
            data[1] = mode;

            //データチェック指令送信
            return AdjSerialManager.ADJWriteData(SerialCmdCtrl.ADJSendCMD38.LED_CHK, data, e);
        }

        /// <summary>
        /// LCDチェック
        /// </summary>
        SerialUtillty.SerialStatus AdhLcdSnd(byte mode, DoWorkEventArgs e)
        {
            byte[] data = new byte[2];
            data[0] = 0;
            data[1] = mode;

            //データチェック指令送信
            return AdjSerialManager.ADJWriteData(SerialCmdCtrl.ADJSendCMD38.LCD_CHK, data, e);
        }

        #endregion
    }
}
