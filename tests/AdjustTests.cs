using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LanreVel.Tests
{
    /// <summary>
    /// The adjustment screens (-dev, Radio menu 調整), each opened from FormAdjControl as the
    /// program does, against the radio stand-in in AK mode.
    /// </summary>
    public class AdjustTests
    {
        private static T open<T>() where T : Form
        {
            // LastOrDefault takes the most recently opened form of the type; it is null when none
            // is open, which the steps treat as not ready yet.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        private static T control<T>(Form form, string name) where T : Control
        {
            // The search includes nested children, and a null form gives null rather than
            // throwing.
            return form?.Controls.Find(name, true).OfType<T>().FirstOrDefault();
        }

        /// <summary>A step that clicks the named button of the open form T once it is enabled.</summary>
        private static Func<bool> press<T>(string name, Func<T, bool> ready = null) where T : Form
        {
            return () =>
            {
                T form = open<T>();
                Button button = control<Button>(form, name);
                // Returning false leaves the step in place for the next timer tick; with no ready
                // predicate the check counts as passed.
                if (button == null || !button.Enabled || !(ready?.Invoke(form) ?? true)) return false;
                // The click is queued on the form's message loop, so the tick returns before the
                // handler runs and any modal dialog it opens.
                form.BeginInvoke((Action)button.PerformClick);
                return true;
            };
        }

        /// <summary>A step that sets the named NumericUpDown of the open form T once it is enabled.</summary>
        private static Func<bool> set<T>(string name, int value) where T : Form
        {
            return () =>
            {
                NumericUpDown number = control<NumericUpDown>(open<T>(), name);
                if (number == null || !number.Enabled) return false;
                // Assigning Value raises ValueChanged as a user edit would; a value outside the
                // control's Minimum..Maximum throws.
                number.Value = value;
                return true;
            };
        }

        /// <summary>True when the form's worker and timer are both at rest.</summary>
        private static bool idle(Form form, string worker, string timer)
        {
            // Used as a ready check so the second PTT press waits until the transmit work has
            // finished.
            return !ProgramHost.Field<BackgroundWorker>(form, worker).IsBusy && !ProgramHost.Field<Timer>(form, timer).Enabled;
        }

        /// <summary>
        /// Starts the program with -dev, opens 調整, starts adjustment, runs the screen's steps, then
        /// ends adjustment (save). Returns FormAdjControl's value labels as they were before the
        /// end; the stand-in's log must end with SAVEADJ and RESET.
        /// </summary>
        private static Dictionary<FormAdjControl.AdjItemID, string> adjust(Radio radio, params Func<bool>[] screen)
        {
            // Filled only inside the end step's ready check.
            var shown = new Dictionary<FormAdjControl.AdjItemID, string>();
            var steps = new List<Func<bool>> { press<FormAdjControl>("buttonAdjControlAdjStart") };
            steps.AddRange(screen);
            steps.Add(press<FormAdjControl>("buttonAdjControlAdjEnd", control =>
            {
                // Ending waits until no adjustment screen is open, so the labels reflect that
                // screen's OK or Cancel.
                if (open<AdjFormBase>() != null) return false;
                // Label texts are copied before End is clicked, because ending adjustment may
                // change or close the form.
                foreach (var label in control.AdjCntlLabelData) shown[label.Key] = label.Value.LabelCtrl.Text;
                return true;
            }));
            // The whole sequence runs inside the menu item's click; Click asserts that every step
            // ran.
            ProgramHost.Run(main => RadioTests.Click(main, "toolStripMenuItemAdjust", steps.ToArray()), "-dev");
            // Log lines look like "RX NAME bytes…", so the second token is the command name.
            var received = radio.Log().Where(l => l.StartsWith("RX ")).Select(l => l.Split(' ')[1]).ToList();
            // Skip(Count - 2) keeps the last two names; with fewer than two entries, Skip of a
            // negative count keeps them all and the assertion fails.
            Assert.Equal(new[] { "SAVEADJ", "RESET" }, received.Skip(received.Count - 2));
            return shown;
        }

        /// <summary>The item and value of each WADJ the stand-in received for these items.</summary>
        private static int[][] written(Radio radio, params int[] items)
        {
            // Frame byte 3 is the item and bytes 4–5 form a big-endian value, so 00 90 gives 0x90.
            return radio.Received("WADJ").Where(f => items.Contains(f[3])).Select(f => new[] { f[3], f[4] << 8 | f[5] }).ToArray();
        }

        [Fact]
        public void TxPowerWritesTheNewPower()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                var shown = adjust(radio,
                    press<FormAdjControl>("buttonAdjControlStartTxPower_High"),
                    press<FormAdjTxPower>("buttonTxPowerPTTHIGH"),
                    set<FormAdjTxPower>("numericUpDownAdjTxPowerHIGH", 0x90),
                    press<FormAdjTxPower>("buttonTxPowerPTTHIGH", f => idle(f, "backgroundWorkerTxPower", "timerAdjTxPower")),
                    press<FormAdjTxPower>("buttonAdjTxPowerOK"));
                // The label shows the value in hex: 0x90 appears as "90".
                Assert.Equal("90", shown[FormAdjControl.AdjItemID.TxPower_High]);
                // Adjustments waits for the dump written at the final RESET and reads item 0x9A
                // from it.
                Assert.Equal(0x90, radio.Adjustments()[0x9A]);
            }
        }

        [Fact]
        public void TxFreqWritesTheNewOffset()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                var shown = adjust(radio,
                    press<FormAdjControl>("buttonAdjControlStartFreq"),
                    press<FormAdjTxFreq>("buttonTxFreqPTTTX"),
                    set<FormAdjTxFreq>("numericUpDownAdjTxFreqTX", 9),
                    press<FormAdjTxFreq>("buttonTxFreqPTTTX", f => idle(f, "backgroundWorkerTxFreq", "timerAdjTxFreq")),
                    press<FormAdjTxFreq>("buttonAdjTxFreqOK"));
                // Item 0xEF holds the TX frequency offset; 9 shows as "9".
                Assert.Equal("9", shown[FormAdjControl.AdjItemID.Freq]);
                Assert.Equal(9, radio.Adjustments()[0xEF]);
            }
        }

        [Fact]
        public void RssiWritesTheMeasuredThresholds()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                var shown = adjust(radio,
                    press<FormAdjControl>("buttonAdjControlStartRSSI_ANT4"),
                    press<FormAdjRSSI>("buttonAdjRSSIStart"),
                    press<FormAdjRSSI>("buttonAdjRSSIOk", f => ProgramHost.Field<bool>(f, "_rssiReadFlg")));
                var items = radio.Adjustments();
                // A label still showing "180" would mean no measurement replaced it.
                Assert.NotEqual("180", shown[FormAdjControl.AdjItemID.RSSI_ANT3]);
                // The labels are three-digit hex, so the stored items are formatted with "X3" to
                // compare them; for example, 0x1A4 becomes "1A4".
                Assert.Equal(new[] { shown[FormAdjControl.AdjItemID.RSSI_ANT4], shown[FormAdjControl.AdjItemID.RSSI_ANT3], shown[FormAdjControl.AdjItemID.RSSI_ANT2] },
                    new[] { items[0xE3], items[0xE2], items[0xE1] }.Select(v => v.ToString("X3")));
            }
        }

        [Fact]
        public void NsqWritesTheMeasuredThresholds()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                var shown = adjust(radio,
                    press<FormAdjControl>("buttonAdjControlStartNSQ_ON_th"),
                    press<FormAdjNSQ>("buttonAdjNSQStart"),
                    press<FormAdjNSQ>("buttonAdjNSQOk", f => ProgramHost.Field<bool>(f, "_nsqReadFlg")));
                var items = radio.Adjustments();
                // Likewise, "243" would mean the ON threshold was never measured.
                Assert.NotEqual("243", shown[FormAdjControl.AdjItemID.NSQ_ON_th]);
                Assert.Equal(new[] { shown[FormAdjControl.AdjItemID.NSQ_ON_th], shown[FormAdjControl.AdjItemID.NSQ_OFF_th] },
                    new[] { items[0xE4], items[0xE5] }.Select(v => v.ToString("X3")));
            }
        }

        [Fact]
        public void NsqOkBeforeReadingWritesNothingAndKeepsTheShownThresholds()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                var shown = adjust(radio,
                    press<FormAdjControl>("buttonAdjControlStartNSQ_ON_th"),
                    press<FormAdjNSQ>("buttonAdjNSQOk"));
                // Pressing OK before Start keeps the shown "243" and "1F4" and sends no WADJ for
                // items E4 or E5.
                Assert.Equal(new[] { "243", "1F4" }, new[] { shown[FormAdjControl.AdjItemID.NSQ_ON_th], shown[FormAdjControl.AdjItemID.NSQ_OFF_th] });
                Assert.Empty(written(radio, 0xE4, 0xE5));
            }
        }

        /// <summary>The radio answers one NSQ read late, after more than one timer tick.</summary>
        [Fact]
        public void NsqReadsThroughASlowAnswer()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                var slow = new System.Diagnostics.Stopwatch();
                adjust(radio,
                    press<FormAdjControl>("buttonAdjControlStartNSQ_ON_th"),
                    press<FormAdjNSQ>("buttonAdjNSQStart"),
                    () => { if (ProgramHost.Field<int>(open<FormAdjNSQ>(), "_nsqReadCnt") == 0) return false; radio.Pause(true); slow.Start(); return true; },
                    () => { if (slow.ElapsedMilliseconds < 1500) return false; radio.Pause(false); return true; },
                    press<FormAdjNSQ>("buttonAdjNSQOk", f => ProgramHost.Field<bool>(f, "_nsqReadFlg")));
                // Reading still completes after the late answer and writes the two thresholds.
                Assert.Equal(2, written(radio, 0xE4, 0xE5).Length);
            }
        }

        /// <summary>The radio does not answer the save at the end of adjustment.</summary>
        [Fact]
        public void SaveEndWithoutTheRadiosAnswerShowsTheError()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                List<string> texts = null;
                ProgramHost.Run(main => texts = RadioTests.Click(main, "toolStripMenuItemAdjust",
                    press<FormAdjControl>("buttonAdjControlAdjStart"),
                    press<FormAdjControl>("buttonAdjControlAdjEnd", f => { SerialUtillty.RetryCount = 1; radio.Pause(true); return true; })), "-dev");
                // The only message box shown is the error Dialog00_09.
                Assert.Equal(new[] { GALVORIOResources.Dialog00_09 }, texts);
            }
        }

        [Fact]
        public void LedLcdLightsAndTurnsOffAtTheEnd()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                adjust(radio,
                    press<FormAdjControl>("buttonAdjControlStartLED_LCD"),
                    press<FormAdjLEDLCD>("buttonAdjLedLcdCheckLEDRed"),
                    press<FormAdjLEDLCD>("buttonAdjLedLcdCheckLCD", f => control<Button>(f, "buttonAdjLedLcdCheckLEDRed").BackColor == Color.Red),
                    press<FormAdjLEDLCD>("buttonAdjLedLcdOK", f => !ProgramHost.Field<BackgroundWorker>(f, "backgroundWorkerLEDLCD").IsBusy));
                // LED (CF) and LCD (CC) are switched on in the order pressed, then both off when
                // the screen closes.
                Assert.Equal(new[] { new[] { 0xCF, 1 }, new[] { 0xCC, 1 }, new[] { 0xCF, 0 }, new[] { 0xCC, 0 } }, written(radio, 0xCF, 0xCC));
            }
        }

        [Fact]
        public void BerShowsTheRadiosRateAndEndsItsMode()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                string ber = null;
                adjust(radio,
                    press<FormAdjControl>("buttonAdjControlStartBER"),
                    press<FormAdjBER>("buttonAdjBERStart"),
                    press<FormAdjBER>("buttonAdjBEROk", f => (ber = control<Label>(f, "labelAdjBERValue").Text) != ""));
                Assert.Equal("1.23%", ber);
                // Item C1 is set to 2 when BER starts and back to 1 when it ends.
                Assert.Equal(new[] { new[] { 0xC1, 2 }, new[] { 0xC1, 1 } }, written(radio, 0xC1));
            }
        }

        [Fact]
        public void TxFreqCancelWritesTheOffsetBack()
        {
            using (var radio = new Radio("--akbk", "1"))
            {
                var shown = adjust(radio,
                    press<FormAdjControl>("buttonAdjControlStartFreq"),
                    press<FormAdjTxFreq>("buttonTxFreqPTTTX"),
                    set<FormAdjTxFreq>("numericUpDownAdjTxFreqTX", 9),
                    press<FormAdjTxFreq>("buttonTxFreqPTTTX", f => idle(f, "backgroundWorkerTxFreq", "timerAdjTxFreq")),
                    press<FormAdjTxFreq>("buttonAdjTxFreqCancel", f => control<Button>(f, "buttonAdjTxFreqOK").Enabled));
                // The offset 9 was sent to the radio during transmit.
                Assert.Contains(new[] { 0xEF, 9 }, written(radio, 0xEF));
                // Cancel restores 5 in both the label and the saved item.
                Assert.Equal("5", shown[FormAdjControl.AdjItemID.Freq]);
                Assert.Equal(5, radio.Adjustments()[0xEF]);
            }
        }
    }
}
