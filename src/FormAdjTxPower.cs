/*
 * Runs a modal dialog for tuning three transmit power levels (High, Mid, Low) over a serial link,
 * with a hex spinner, a 0–255 track bar and a PTT button on each row. Pressing PTT starts
 * transmitting at that row's value through the background worker. While it transmits, edits to
 * that row are written to the radio, throttled by a 200 ms timer, and the worker runs one
 * operation at a time. Each serial action is chosen by setting _adjSerial just before
 * RunWorkerAsync, and the completion handler reads the same field to update the UI. OK writes all
 * three values and stores them in the Tag of the labels in AdjValueTble; closing while
 * transmitting first sends a stop and closes once that run ends.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;

namespace LanreVel
{
    /// <summary>
    /// The constructor builds all row controls in code, so the designer only lays out the fixed
    /// labels, the two buttons and an empty table.
    /// </summary>
    public class FormAdjTxPower : AdjFormBase
    {/// <summary>
     /// 調整アイテム定義。
     ///  HIGH,MID,LOW の順に指定。※変更しないこと。
     /// </summary>
        internal enum AdjTxPowerID : byte
        {
            /// <summary>
            /// Enum values double as the row index into the three control arrays and as the Tag of
            /// each row's controls, so HIGH is row 0, MID row 1 and LOW row 2.
            /// </summary>
            HIGH = 0,
            MID,
            LOW,
        };

        /// <summary>
        /// One row's definition: text for the row label plus two command bytes; CMD38Item is cast
        /// to SerialCmdCtrl.ADJSendCMD38 when the final values are written.
        /// </summary>
        internal class AdjTxPowerItemTableData 
        {
            internal string DispData { get; set; }

            internal byte CMD3885Item { get; set; }

            internal byte CMD38Item { get; set; }

            internal AdjTxPowerItemTableData(string dispData, byte cmd3885Item, byte cmd38Item)
            {
                DispData = dispData;
                CMD3885Item = cmd3885Item;
                CMD38Item = cmd38Item;
            }
        }

        // メンバ変数。
        private bool _adjSirialDisable;
        /// <summary>
        /// Operation the next worker run performs. It is set on the UI thread just before
        /// RunWorkerAsync and read both in DoWork and in the completion handler, and every
        /// assignment sits behind an IsBusy check. The _adjSirialDisable flag above is true while
        /// writes are throttled and new edits must wait for the timer.
        /// </summary>
        private AdjTxPowerSerialItem _adjSerial;

        /// <summary>
        /// Per-row controls indexed by AdjTxPowerID value, filled by initDisplayData.
        /// </summary>
        private Button[] _adjTxPowerPTTButton;
        private NumericUpDown[] _adjTxPowerNumericUpDown;
        private TrackBar[] _adjTxPowerTrackBar;
        /// <summary>
        /// Row whose PTT was pressed last; PTT on/off, WriteData and their completion all act on
        /// this row only.
        /// </summary>
        private AdjTxPowerID _adjTxPowerPttOn;
        /// <summary>
        /// True from a successful PTT on until PTT off or a cancel run; FormClosing uses it to send
        /// a stop before letting the dialog close.
        /// </summary>
        private bool _adjStart;

        // 調整Item情報
        private Dictionary<AdjTxPowerID, AdjTxPowerItemTableData> _adjTxPowerItemTable;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonAdjTxPowerOK;
        private System.Windows.Forms.Button buttonAdjTxPowerCancel;
        private System.Windows.Forms.Label labelAdjTxPowerFreq;
        private System.Windows.Forms.Label labelAdjTxPowerFreqCH;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelAdjAdcRefComment4;
        private System.Windows.Forms.Label labelAdjAdcRefComment3;
        private System.Windows.Forms.Label labelAdjAdcRefComment2;
        private System.Windows.Forms.Label labelAdjTxPowerComment1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAdjTxPower;
        private System.ComponentModel.BackgroundWorker backgroundWorkerTxPower;
        private System.Windows.Forms.Timer timerAdjTxPower;

        public FormAdjTxPower()
        {
            InitializeComponent();

            // Insertion order HIGH, MID, LOW sets the row order in initDisplayData, which has to
            // match the enum values used as Tags and array indices.
            _adjTxPowerItemTable = new Dictionary<AdjTxPowerID, AdjTxPowerItemTableData>
            {
                {AdjTxPowerID.HIGH, new AdjTxPowerItemTableData("High Power", 0x03, 0x9A)},
                {AdjTxPowerID.MID, new AdjTxPowerItemTableData("Mid Power", 0x02, 0x99)},
                {AdjTxPowerID.LOW, new AdjTxPowerItemTableData("Low Power", 0x01, 0x98)}
            };

            // The arrays are sized before initDisplayData fills them, one slot per table entry.
            var cnt = _adjTxPowerItemTable.Count;

            _adjTxPowerNumericUpDown = new NumericUpDown[cnt];
            _adjTxPowerTrackBar = new TrackBar[cnt];
            _adjTxPowerPTTButton = new Button[cnt];

            initDisplayData();
        }

        /// <summary>
        /// Stays true until Load has put the initial values into the spinners, so value changes
        /// made during setup send no serial writes. It also stays true if Load closes the form for
        /// lack of a serial manager.
        /// </summary>
        private bool _initializing = true;

        /// <summary>
        /// Builds one table row per item: label in column 0, hex spinner in column 1, track bar in
        /// column 2 and PTT button in column 3.
        /// </summary>
        private void initDisplayData()
        {
            var cnt = 0;

            this.tableLayoutPanelAdjTxPower.RowCount = _adjTxPowerItemTable.Count;
            this.tableLayoutPanelAdjTxPower.ColumnCount = 4;

            Label newlabel = null;
            // Integer division happens before the float conversion: with 3 rows, 100 / 3 = 33, so
            // each row gets 33 percent.
            float rowHeightPercent = 100 / tableLayoutPanelAdjTxPower.RowCount;

            // Each row replaces an existing RowStyle by index; the designer adds twelve styles, so
            // this indexing works for up to twelve rows.
            foreach (var item in _adjTxPowerItemTable)
            {
                // 各行の高さを再設定
                tableLayoutPanelAdjTxPower.RowStyles[cnt] = new RowStyle(SizeType.Percent, rowHeightPercent);
 
                newlabel = createLabel(item.Value);
                tableLayoutPanelAdjTxPower.Controls.Add(newlabel, 0, cnt);
 
                _adjTxPowerNumericUpDown[cnt] = createNumericUpDown(item);
                tableLayoutPanelAdjTxPower.Controls.Add(_adjTxPowerNumericUpDown[cnt], 1, cnt);
 
                _adjTxPowerTrackBar[cnt] = createTrackBar(item);
                tableLayoutPanelAdjTxPower.Controls.Add(_adjTxPowerTrackBar[cnt], 2, cnt);

                _adjTxPowerPTTButton[cnt] = createButton(item);
                tableLayoutPanelAdjTxPower.Controls.Add(_adjTxPowerPTTButton[cnt], 3, cnt);

                cnt++;
            }
        }

        private Label createLabel(AdjTxPowerItemTableData setItem)
        {
            return new Label() { 
                Text = setItem.DispData, 
                BorderStyle = BorderStyle.None, 
                Dock = System.Windows.Forms.DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft
            };
        }
        
        /// <summary>
        /// The spinner starts disabled and is enabled only for the row whose PTT is on. Its Tag
        /// carries the row index as an Int16 for the ValueChanged handler.
        /// </summary>
        private NumericUpDown createNumericUpDown(KeyValuePair<AdjTxPowerID, AdjTxPowerItemTableData> setItemData)
        {
            var newNumber = new NumericUpDown()
            {
                Name = String.Format("numericUpDownAdjTxPower{0}", setItemData.Key),
                Dock = System.Windows.Forms.DockStyle.Fill,
                Tag = Convert.ToInt16(setItemData.Key),
                Maximum = 255,
                Minimum = 0,
            };
            newNumber.ValueChanged += numericUpDownAdjTxPower_ValueChanged;
            newNumber.Enabled = false; 

            ((TextBox)newNumber.Controls[1]).MaxLength = 2;
            // The cast treats Controls[1] as the spinner's edit box. A 2-character limit together
            // with hexadecimal display keeps input to two hex digits, which matches the 0–255
            // range.
            newNumber.Hexadecimal = true;
            
            return newNumber;
        }
        /// <summary>
        /// Selects which serial operation backgroundWorkerTxPower_DoWork runs and which UI update
        /// AdjRunWorkerCompleted applies after it succeeds.
        /// </summary>
        private enum AdjTxPowerSerialItem : byte
        {
            None = 0x00,
            PTTon,
            PTToff,
            WriteData,
            EndWriteData,
            Cancel,
        }
        
        /// <summary>
        /// The track bar covers the same 0–255 range as the spinner, and the two ValueChanged
        /// handlers keep them in step.
        /// </summary>
        private TrackBar createTrackBar(KeyValuePair<AdjTxPowerID, AdjTxPowerItemTableData> setItemData)
        {
            var newTrack = new TrackBar() {
                Name = String.Format("trackBarAdjTxPower{0}", setItemData.Key),
                Dock = System.Windows.Forms.DockStyle.Fill,
                Tag = Convert.ToInt16(setItemData.Key),
                Enabled = false,
                Minimum = 0,
                Maximum = 255,
                Value = 0,
                TickFrequency = 10,
                SmallChange = 1,
                LargeChange = 10
            };
            // ValueChanged copies the bar position into the spinner, whose handler writes the
            // value back to the bar. The round trip stops because the bar value is then unchanged.
            newTrack.ValueChanged +=trackBarAdjTxPower_ValueChanged;
            newTrack.KeyDown += trackBarAdjTxPower_KeyDown;
            
            return newTrack;
        }

        /// <summary>
        /// The Tag is a decimal holding the row index, which the click handler reads back with
        /// Convert.ToByte.
        /// </summary>
        private Button createButton(KeyValuePair<AdjTxPowerID,AdjTxPowerItemTableData> setItemData)
        {
            var newButton = new Button()
            {
                Text = "PTT",
                Name = String.Format("buttonTxPowerPTT{0}", setItemData.Key),
                Dock = System.Windows.Forms.DockStyle.Fill,
                Tag = Convert.ToDecimal(setItemData.Key),
            };
            newButton.Click += new EventHandler(buttonTxPowerPTT_Click);

            return newButton;
        }
       

        /// <summary>
        /// Shows the channel text, then parses each level's hex label text into its spinner; for
        /// example "9A" parses to 154. The worker is handed to the serial manager, and
        /// _initializing is cleared, only when a serial manager exists.
        /// </summary>
        private void FormAdjTxPower_Load(object sender, EventArgs e)
        {
            // 調整周波数
            this.labelAdjTxPowerFreqCH.Text = base.AdjChDisp;

            // 初期値表示
            _adjTxPowerNumericUpDown[0].Value = Convert.ToInt32(AdjValueTble[FormAdjControl.AdjItemID.TxPower_High].LabelCtrl.Text, 16);
            _adjTxPowerNumericUpDown[1].Value = Convert.ToInt32(AdjValueTble[FormAdjControl.AdjItemID.TxPower_Mid].LabelCtrl.Text, 16);
            _adjTxPowerNumericUpDown[2].Value = Convert.ToInt32(AdjValueTble[FormAdjControl.AdjItemID.TxPower_Low].LabelCtrl.Text, 16);

            // 非同期処理BackGroundWorker
            this.backgroundWorkerTxPower.WorkerReportsProgress = false; 
            this.backgroundWorkerTxPower.WorkerSupportsCancellation = true;

            // With no serial manager no adjustment can run, so the dialog reports the error and
            // closes with _initializing still true.
            if (AdjSerialManager == null)
            {
                MessageBox.Show(GALVORIOResources.Dialog00_09, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
                return;
            }

            // Gives the serial manager this form's worker before any transfer can start.
            AdjSerialManager.Backgdworker = backgroundWorkerTxPower;
            _initializing = false;
        }

        /// <summary>
        /// Refuses to close while work is pending. A running transfer is asked to cancel. An active
        /// transmission instead gets a Cancel run that stops transmitting.
        /// </summary>
        private void FormAdjTxPower_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the throttle timer so that a tick cannot start a write during shutdown.
            timerAdjTxPower.Enabled = false;

            // 非同期処理Start中
            if (this.backgroundWorkerTxPower.IsBusy)
            {
                this.backgroundWorkerTxPower.CancelAsync();
                e.Cancel = true;
                return;
            }

            // 送信出力調整中
            if (_adjStart == true)
            {
                // 送信停止
                _adjSerial = AdjTxPowerSerialItem.Cancel;
                // DoWork's Cancel case sends the stop and sets e.Cancel. The completion handler
                // then takes its Cancelled branch, clears _adjStart and calls Close again, and
                // this time both checks pass.
                this.backgroundWorkerTxPower.RunWorkerAsync();
                e.Cancel = true;
                return;
            }
        }


        /// <summary>
        /// トラックバー操作時に数値を更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarAdjTxPower_ValueChanged(object sender, EventArgs e)
        {
            var c = sender as TrackBar;
            // The Tag is the row index, so the bar updates the spinner in its own row. Setting the
            // spinner fires its ValueChanged, which may send a serial write.
            _adjTxPowerNumericUpDown[Convert.ToInt16(c.Tag)].Value = c.Value;
        }

        /// <summary>
        /// 方向キーを無視
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void trackBarAdjTxPower_KeyDown(object sender, KeyEventArgs e)
        {

            // Only Up and Down are swallowed; Left, Right, PageUp and PageDown still move the bar.
            switch (e.KeyCode)
            {
                case Keys.Down:
                case Keys.Up:
                    e.Handled = true;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Arms the throttle. The timer fires after 200 ms, and until then the flag makes edits
        /// wait instead of starting writes. It is called after PTT on, so the current value is
        /// written once transmission has started.
        /// </summary>
        private void timerAdjTxPowerWrite()
        {
            timerAdjTxPower.Interval = 200;
            timerAdjTxPower.Enabled = true;
            _adjSirialDisable = true;
        }

        /// <summary>
        /// Sends the current value once the worker is idle, then disarms the throttle so that the
        /// next edit can write at once.
        /// </summary>
        private void timerAdjTxPower_Tick(object sender, EventArgs e)
        {
            // A transfer is still running, so the write waits for a later tick.
            if (this.backgroundWorkerTxPower.IsBusy)
                return;

            // シリアル送信
            _adjSerial = AdjTxPowerSerialItem.WriteData;
            this.backgroundWorkerTxPower.RunWorkerAsync();
            // The timer stays off after this until an edit or a PTT on arms it again.
            timerAdjTxPower.Enabled = false;

            _adjSirialDisable = false;
        }

        /// <summary>
        /// 表示数値更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownAdjTxPower_ValueChanged(object sender, EventArgs e)
        {
            var c = sender as NumericUpDown;

            // 調整値をトラックバーに設定 
            var setIndex = Convert.ToInt16(c.Tag);
            // The bar is synced before any early return, so it shows the loaded value during setup
            // too.
            _adjTxPowerTrackBar[setIndex].Value = (int)c.Value;

            // 初期化時は終了
            if (_initializing == true)
                return;

            // シリアル送信Busy
            if (backgroundWorkerTxPower.IsBusy)
            {
                // A transfer is already running: mark the value as pending and let the timer send
                // it, so the latest position is still written.
                _adjSirialDisable = true;
                timerAdjTxPower.Enabled = true;
                return;
            }
            // Not throttled: write now and arm the timer. Ten edits within 200 ms then cause one
            // write here and one on the tick carrying the latest value. A single edit also causes
            // two writes of the same value.
            if (_adjSirialDisable != true)
            {
                //「i.MX28」へ送信調整値書き込み
                _adjSerial = AdjTxPowerSerialItem.WriteData;
                this.backgroundWorkerTxPower.RunWorkerAsync();

                _adjSirialDisable = true;
                timerAdjTxPower.Enabled = true;
            }
        }

        /// <summary>
        /// 指定のPTTボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTxPowerPTT_Click(object sender, EventArgs e)
        {
            // Toggles transmission for the clicked row. A red back color marks the transmitting
            // row and is set only after PTT on completes.
            var c = sender as Button;
 
            // 非同期処理Start中
            if (this.backgroundWorkerTxPower.IsBusy)
                return;

            // The row index from the Tag becomes the active row for this PTT run and for later
            // writes.
            var setIndex = Convert.ToByte(c.Tag);
            _adjTxPowerPttOn = (AdjTxPowerID)setIndex;
            Console.WriteLine("Button [{0}]", ((Button)sender).Name);
            Console.WriteLine("AdjTxPowerPttOn [{0}]", _adjTxPowerPttOn);

            //PTT_ON
            if (c.BackColor == Color.Red)
            {
                // The other PTT buttons are re-enabled at once, before the stop completes; the
                // IsBusy check above blocks new runs in the meantime.
                _adjSerial = AdjTxPowerSerialItem.PTToff;
                backgroundWorkerTxPower.RunWorkerAsync();
                adjTxPowerPTTBottonEnable(setIndex, true);
            }
            else
            {
                _adjSerial = AdjTxPowerSerialItem.PTTon;
                backgroundWorkerTxPower.RunWorkerAsync();
                // The other rows' PTT buttons are disabled at once, so only this row can be keyed.
                adjTxPowerPTTBottonEnable(setIndex, false);
            }
        }

        /// <summary>
        /// Sets Enabled on every PTT button except the one at buttonIndex, which stays clickable so
        /// that its transmission can be stopped.
        /// </summary>
        private void adjTxPowerPTTBottonEnable(byte buttonIndex, bool enableFlag)
        {
            for (int i = 0; i < _adjTxPowerPTTButton.Length; i++)
            {
                var b = _adjTxPowerPTTButton[i];
                if (i != buttonIndex)
                    b.Enabled = enableFlag;
            }
        }
 
        /// <summary>
        /// OK 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAdjTxPowerOK_Click(object sender, EventArgs e)
        {
            // 非同期処理Start中
            if (this.backgroundWorkerTxPower.IsBusy)
                return;

            // Writes all three levels; on success the completion handler stores them and closes
            // with OK. The OK button is disabled while a row transmits.
            _adjSerial = AdjTxPowerSerialItem.EndWriteData;
            this.backgroundWorkerTxPower.RunWorkerAsync();
        }

        /// <summary>
        /// Close goes through FormClosing, which first stops transmission if it is active.
        /// </summary>
        private void buttonAdjTxPowerCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 非同期処理 本体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerTxPower_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread: it reads spinner values and calls the serial manager. A
            // Cancel status becomes e.Cancel, and any other non-success status puts the error text
            // in e.Result for the completion handler to show.
            BackgroundWorker worker = (BackgroundWorker)sender;
            e.Result = null;

            // Starts as Processing, which is not Success, so a run that leaves it unchanged is
            // reported as an error.
            SerialUtillty.SerialStatus result = SerialUtillty.SerialStatus.Processing;
            try
            {
                UInt16 value = 0;
                switch (_adjSerial)
                {
                    // ---------------------------------------------
                    // PTT押下 送信開始（２８送信）
                    // ---------------------------------------------
                    case AdjTxPowerSerialItem.PTTon:
                        // Maps the active row to the power mode passed to ADJTxStart, together
                        // with that row's current value.
                        SerialCmdCtrl.ITEM85Mode e85mode;
                        switch (_adjTxPowerPttOn)
                        {
                            case AdjTxPowerID.HIGH:
                                e85mode = SerialCmdCtrl.ITEM85Mode.HI;
                                break;
                            case AdjTxPowerID.LOW:
                                e85mode = SerialCmdCtrl.ITEM85Mode.LO;
                                break;
                            case AdjTxPowerID.MID:
                                e85mode = SerialCmdCtrl.ITEM85Mode.MID;
                                break;
                            default:
                                return;
                        }
                        value = Convert.ToUInt16(_adjTxPowerNumericUpDown[(byte)_adjTxPowerPttOn].Value);
                        result = AdjSerialManager.ADJTxStart(e85mode, SerialCmdCtrl.ADJSendCMD38.RF, value, e);
                        break;

                    // -------------------------
                    // 送信出力変更
                    // -------------------------
                    case AdjTxPowerSerialItem.WriteData:
                        // Writes the active row's value, since only that row's controls are
                        // enabled while it transmits.
                        value = Convert.ToUInt16(_adjTxPowerNumericUpDown[(byte)_adjTxPowerPttOn].Value);
                        result = adjFreqWriteData(value, e);
                        break;

                    // -------------------------
                    // PTT開放 送信停止（28送信）
                    // -------------------------
                    case AdjTxPowerSerialItem.PTToff:
                        result = AdjSerialManager.ADJTxEnd(e);
                        break;

                    // -------------------------
                    // 中断処理 送信停止（28送信）
                    // -------------------------
                    case AdjTxPowerSerialItem.Cancel:
                        // Stops transmission and marks the run cancelled, so the completion
                        // handler closes the form.
                        result = AdjSerialManager.ADJTxEnd(e);
                        e.Cancel = true;
                        break;

                    // -------------------------
                    // 新送信出力書き込み
                    // -------------------------
                    case AdjTxPowerSerialItem.EndWriteData:
                        result = adjTxPowerEndWriteData(e);
                        break;
                }

                // If an exception escapes, the catch below records the error text, or treats a
                // missing serial manager as a cancel so that the form just closes.
                if (result == SerialUtillty.SerialStatus.Cancel)
                    e.Cancel = true;
                else if (result != SerialUtillty.SerialStatus.Success)
                    e.Result = GALVORIOResources.Dialog00_09;
            }
            catch
            {
                // 異常時
                if (AdjSerialManager == null)
                    e.Cancel = true;
                else
                    e.Result = GALVORIOResources.Dialog00_09;
            }
        }

        /// <summary>
        /// Sends the value as two bytes, high byte first. On a little-endian host, GetBytes(0x0080)
        /// yields {0x80, 0x00}, which is swapped to {0x00, 0x80}.
        /// </summary>
        private SerialUtillty.SerialStatus adjFreqWriteData(UInt16 setData, DoWorkEventArgs e)
        {
            byte[] setVal = BitConverter.GetBytes(setData);
            byte[] writeData = new byte[2];
            writeData[0] = setVal[1];
            writeData[1] = setVal[0];
            return AdjSerialManager.ADJWriteData(SerialCmdCtrl.ADJSendCMD38.RF, writeData, e);
        }

        /// <summary>
        /// Writes High, Mid and Low in enum value order, each with its own command byte from the
        /// table and the same high-byte-first layout. A failure does not stop the loop. The error
        /// or cancel it records in e stays set even if a later item succeeds, and only the last
        /// item's status is returned.
        /// </summary>
        private SerialUtillty.SerialStatus adjTxPowerEndWriteData(DoWorkEventArgs e)
        {
            SerialUtillty.SerialStatus result = SerialUtillty.SerialStatus.Processing;

            foreach (AdjTxPowerID item in Enum.GetValues(typeof(AdjTxPowerID)))
            {
                UInt16 setVal = Convert.ToUInt16(_adjTxPowerNumericUpDown[(byte)item].Value);

                byte[] cVal = BitConverter.GetBytes(setVal);
                byte[] writeData = new byte[2];
                writeData[0] = cVal[1];
                writeData[1] = cVal[0];
                result = AdjSerialManager.ADJWriteData((SerialCmdCtrl.ADJSendCMD38)_adjTxPowerItemTable[item].CMD38Item, writeData, e);
                if (result == SerialUtillty.SerialStatus.Cancel)
                    e.Cancel = true;
                else if (result != SerialUtillty.SerialStatus.Success)
                    e.Result = GALVORIOResources.Dialog00_09;
            }
            return result;
        }

        /// <summary>
        /// 非同期処理 完了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerTxPower_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // キャンセルボタン押下
            if (e.Cancelled)
            {
                // Cancelled is checked first, so a cancelled run resets _adjStart and closes with
                // Cancel.
                DialogResult = DialogResult.Cancel;
                _adjStart = false;
                this.Close();
                return;
            }
            // シリアル通信エラー
            if (e.Result != null)
            {
                // A serial error leaves the dialog open, so the user can try the operation again.
                DialogResult = DialogResult.Abort;
                MessageBox.Show((string)e.Result, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // 非同期処理エラー 
            if ((e.Error != null))
            {
                DialogResult = DialogResult.Abort;
                MessageBox.Show(GALVORIOResources.Dialog00_09, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Reached only after a successful run; what happens next depends on the operation that
            // ran.
            AdjRunWorkerCompleted();
        }

        /// <summary>
        /// Applies the UI effect of the operation that just succeeded, reading _adjSerial as it was
        /// set before the run.
        /// </summary>
        private void AdjRunWorkerCompleted()
        {
            switch (_adjSerial)
            {
                case AdjTxPowerSerialItem.PTTon:
                    // Transmission is on: mark the button red, block OK, unlock this row's
                    // controls and arm the timer, so the current value is written once.
                    _adjTxPowerPTTButton[(byte)_adjTxPowerPttOn].BackColor = Color.Red;
                    buttonAdjTxPowerOK.Enabled = false;
                    _adjTxPowerTrackBar[(byte)_adjTxPowerPttOn].Enabled = true;
                    _adjTxPowerNumericUpDown[(byte)_adjTxPowerPttOn].Enabled = true;
                    timerAdjTxPowerWrite();
                    _adjStart = true;
                    break;

                case AdjTxPowerSerialItem.PTToff:
                    // Transmission is off: restore the button color, allow OK and lock the row
                    // again.
                    _adjTxPowerPTTButton[(byte)_adjTxPowerPttOn].BackColor = System.Drawing.SystemColors.Control;
                    buttonAdjTxPowerOK.Enabled = true;
                    _adjTxPowerTrackBar[(byte)_adjTxPowerPttOn].Enabled = false;
                    _adjTxPowerNumericUpDown[(byte)_adjTxPowerPttOn].Enabled = false;
                    _adjStart = false;
                    break;

                // Stores each spinner's text, with any "h" removed, in the Tag of the matching
                // label in AdjValueTble, in row order High, Mid, Low.
                case AdjTxPowerSerialItem.EndWriteData:
                    //ラベル更新
                    AdjValueTble[FormAdjControl.AdjItemID.TxPower_High].LabelCtrl.Tag = _adjTxPowerNumericUpDown[0].Text.Replace("h", "");
                    AdjValueTble[FormAdjControl.AdjItemID.TxPower_Mid].LabelCtrl.Tag = _adjTxPowerNumericUpDown[1].Text.Replace("h", "");
                    AdjValueTble[FormAdjControl.AdjItemID.TxPower_Low].LabelCtrl.Tag = _adjTxPowerNumericUpDown[2].Text.Replace("h", "");

                    DialogResult = DialogResult.OK;
                    this.Close();
                    break;

                case AdjTxPowerSerialItem.Cancel:
                    _adjStart = false;
                    this.Close();
                    break;

                // Writes need no UI update; the timer and the value handler manage the throttling.
                case AdjTxPowerSerialItem.WriteData:
                default:
                    break;
            }
        }

        /// <summary>
        /// Disposing components also disposes the throttle timer, which was created inside that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Labels 00, 40, 80, C0 and FF sit above the track bar column as scale
        /// marks. The table starts with twelve row styles that initDisplayData overwrites by index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonAdjTxPowerOK = new System.Windows.Forms.Button();
            this.buttonAdjTxPowerCancel = new System.Windows.Forms.Button();
            this.labelAdjTxPowerFreq = new System.Windows.Forms.Label();
            this.labelAdjTxPowerFreqCH = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelAdjAdcRefComment4 = new System.Windows.Forms.Label();
            this.labelAdjAdcRefComment3 = new System.Windows.Forms.Label();
            this.labelAdjAdcRefComment2 = new System.Windows.Forms.Label();
            this.labelAdjTxPowerComment1 = new System.Windows.Forms.Label();
            this.tableLayoutPanelAdjTxPower = new System.Windows.Forms.TableLayoutPanel();
            this.backgroundWorkerTxPower = new System.ComponentModel.BackgroundWorker();
            this.timerAdjTxPower = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // buttonAdjTxPowerOK
            // 
            this.buttonAdjTxPowerOK.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjTxPowerOK.Location = new System.Drawing.Point(548, 226);
            this.buttonAdjTxPowerOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjTxPowerOK.Name = "buttonAdjTxPowerOK";
            this.buttonAdjTxPowerOK.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjTxPowerOK.TabIndex = 3;
            this.buttonAdjTxPowerOK.Text = "OK";
            this.buttonAdjTxPowerOK.UseVisualStyleBackColor = true;
            this.buttonAdjTxPowerOK.Click += new System.EventHandler(this.buttonAdjTxPowerOK_Click);
            // 
            // buttonAdjTxPowerCancel
            // 
            this.buttonAdjTxPowerCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAdjTxPowerCancel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
            this.buttonAdjTxPowerCancel.Location = new System.Drawing.Point(682, 226);
            this.buttonAdjTxPowerCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.buttonAdjTxPowerCancel.Name = "buttonAdjTxPowerCancel";
            this.buttonAdjTxPowerCancel.Size = new System.Drawing.Size(89, 25);
            this.buttonAdjTxPowerCancel.TabIndex = 4;
            this.buttonAdjTxPowerCancel.Text = "Cancel";
            this.buttonAdjTxPowerCancel.UseVisualStyleBackColor = true;
            this.buttonAdjTxPowerCancel.Click += new System.EventHandler(this.buttonAdjTxPowerCancel_Click);
            // 
            // labelAdjTxPowerFreq
            // 
            this.labelAdjTxPowerFreq.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjTxPowerFreq.Location = new System.Drawing.Point(557, 9);
            this.labelAdjTxPowerFreq.Name = "labelAdjTxPowerFreq";
            this.labelAdjTxPowerFreq.Size = new System.Drawing.Size(105, 24);
            this.labelAdjTxPowerFreq.TabIndex = 0;
            this.labelAdjTxPowerFreq.Text = "確認周波数";
            this.labelAdjTxPowerFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjTxPowerFreqCH
            // 
            this.labelAdjTxPowerFreqCH.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAdjTxPowerFreqCH.Location = new System.Drawing.Point(654, 9);
            this.labelAdjTxPowerFreqCH.Name = "labelAdjTxPowerFreqCH";
            this.labelAdjTxPowerFreqCH.Size = new System.Drawing.Size(142, 24);
            this.labelAdjTxPowerFreqCH.TabIndex = 1;
            this.labelAdjTxPowerFreqCH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(534, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 23);
            this.label6.TabIndex = 25;
            this.label6.Text = "C0";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(285, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 23);
            this.label5.TabIndex = 24;
            this.label5.Text = "40";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(405, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 23);
            this.label4.TabIndex = 23;
            this.label4.Text = "80";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(647, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 23);
            this.label3.TabIndex = 22;
            this.label3.Text = "FF";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(162, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 23);
            this.label2.TabIndex = 21;
            this.label2.Text = "00";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelAdjAdcRefComment4
            // 
            this.labelAdjAdcRefComment4.Location = new System.Drawing.Point(12, 240);
            this.labelAdjAdcRefComment4.Name = "labelAdjAdcRefComment4";
            this.labelAdjAdcRefComment4.Size = new System.Drawing.Size(248, 15);
            this.labelAdjAdcRefComment4.TabIndex = 35;
            this.labelAdjAdcRefComment4.Text = "OKで確定。";
            this.labelAdjAdcRefComment4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjAdcRefComment3
            // 
            this.labelAdjAdcRefComment3.Location = new System.Drawing.Point(12, 221);
            this.labelAdjAdcRefComment3.Name = "labelAdjAdcRefComment3";
            this.labelAdjAdcRefComment3.Size = new System.Drawing.Size(248, 15);
            this.labelAdjAdcRefComment3.TabIndex = 34;
            this.labelAdjAdcRefComment3.Text = "PTT:OFF 送信終了。";
            this.labelAdjAdcRefComment3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjAdcRefComment2
            // 
            this.labelAdjAdcRefComment2.Location = new System.Drawing.Point(12, 202);
            this.labelAdjAdcRefComment2.Name = "labelAdjAdcRefComment2";
            this.labelAdjAdcRefComment2.Size = new System.Drawing.Size(438, 15);
            this.labelAdjAdcRefComment2.TabIndex = 33;
            this.labelAdjAdcRefComment2.Text = "送信出力を、Ｌ：1.0Ｗ/ M:2.5W / H:5.0W の規格内に調整。";
            this.labelAdjAdcRefComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAdjTxPowerComment1
            // 
            this.labelAdjTxPowerComment1.Location = new System.Drawing.Point(12, 183);
            this.labelAdjTxPowerComment1.Name = "labelAdjTxPowerComment1";
            this.labelAdjTxPowerComment1.Size = new System.Drawing.Size(248, 15);
            this.labelAdjTxPowerComment1.TabIndex = 32;
            this.labelAdjTxPowerComment1.Text = "PTT:ON 無変調で送信開始。";
            this.labelAdjTxPowerComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelAdjTxPower
            // 
            this.tableLayoutPanelAdjTxPower.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.tableLayoutPanelAdjTxPower.ColumnCount = 4;
            this.tableLayoutPanelAdjTxPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAdjTxPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanelAdjTxPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 515F));
            this.tableLayoutPanelAdjTxPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tableLayoutPanelAdjTxPower.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tableLayoutPanelAdjTxPower.Location = new System.Drawing.Point(15, 63);
            this.tableLayoutPanelAdjTxPower.Name = "tableLayoutPanelAdjTxPower";
            this.tableLayoutPanelAdjTxPower.RowCount = 1;
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanelAdjTxPower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanelAdjTxPower.Size = new System.Drawing.Size(781, 92);
            this.tableLayoutPanelAdjTxPower.TabIndex = 2;
            // 
            // backgroundWorkerTxPower
            // 
            this.backgroundWorkerTxPower.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerTxPower_DoWork);
            this.backgroundWorkerTxPower.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerTxPower_RunWorkerCompleted);
            // 
            // timerAdjTxPower
            // 
            this.timerAdjTxPower.Interval = 200;
            this.timerAdjTxPower.Tick += new System.EventHandler(this.timerAdjTxPower_Tick);
            // 
            // FormAdjTxPower
            // 
            this.AcceptButton = this.buttonAdjTxPowerOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAdjTxPowerCancel;
            this.ClientSize = new System.Drawing.Size(808, 269);
            this.Controls.Add(this.tableLayoutPanelAdjTxPower);
            this.Controls.Add(this.labelAdjAdcRefComment4);
            this.Controls.Add(this.labelAdjAdcRefComment3);
            this.Controls.Add(this.labelAdjAdcRefComment2);
            this.Controls.Add(this.labelAdjTxPowerComment1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelAdjTxPowerFreqCH);
            this.Controls.Add(this.labelAdjTxPowerFreq);
            this.Controls.Add(this.buttonAdjTxPowerCancel);
            this.Controls.Add(this.buttonAdjTxPowerOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdjTxPower";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "送信出力調整";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjTxPower_FormClosing);
            this.Load += new System.EventHandler(this.FormAdjTxPower_Load);
            this.ResumeLayout(false);
        }
    }
}
