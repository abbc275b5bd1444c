/*
 * Clears recording memory or the call, incoming and message histories on a radio over a serial
 * link, with progress and result dialogs. The caller constructs the form with a clear mode, calls
 * Init to open the serial connection and get the user's confirmation, and then shows the form. Its
 * Load event starts a BackgroundWorker that opens clone mode, checks the model name and sends one
 * clear command per data type, reporting progress after each. RunWorkerCompleted closes the serial
 * connection, picks the DialogResult and message from the outcome, and finally invokes the
 * optional callback.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel;

namespace LanreVel
{
    public partial class FormDataClearToRadio : Form
    {
        /// <summary>
        /// Created by Init and closed and nulled by Init (on "No"), by FormClosing or by
        /// RunWorkerCompleted, whichever comes first; other handlers check it for null.
        /// </summary>
        private SerialManager _serialManager;
        private SerialUtillty.DataClearMode _clearMode;
        /// <summary>
        /// Filled by initDataClearToRadio with the clear commands to send, in order;
        /// serialCommunicate walks it.
        /// </summary>
        private SerialCmdCtrl.CmdCLRDTDataType[] _dataType;
        public delegate void AfterMethod();
        private AfterMethod _afterMethod;

        public FormDataClearToRadio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only RecMem and History get a caption; any other mode leaves the default title, and Init
        /// later rejects it.
        /// </summary>
        internal FormDataClearToRadio(SerialUtillty.DataClearMode mode) : this()
        {
            _clearMode = mode;
            switch (_clearMode)
            {
                case SerialUtillty.DataClearMode.RecMem:
                    this.Text = GALVORIOResources.CaptionRecClearToRadio;
                    break;
                case SerialUtillty.DataClearMode.History:
                    this.Text = GALVORIOResources.CaptionHistoryClearToRadio;
                    break;
                default:
                    break;
            }
        }
        internal FormDataClearToRadio(SerialUtillty.DataClearMode mode, AfterMethod afterMethod) : this(mode)
        {
            _afterMethod = afterMethod;
        }

        /// <summary>
        /// Must return true before the form is shown, because Load reaches programToRadio, which
        /// uses _serialManager without a null check. The parameters are not read here.
        /// </summary>
        internal bool Init(bool bStartEnabled = true, bool bCompMessage = true)
        {
            _serialManager = new SerialManager();

            bool res = _serialManager.Start();
            if (res == false)
            {
                MessageBox.Show(this, GALVORIOResources.Dialog00_07, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return res;
            }

            string str = string.Empty;
            switch (_clearMode)
            {
                case SerialUtillty.DataClearMode.RecMem:
                    str = GALVORIOResources.Dialog00_10;
                    break;
                case SerialUtillty.DataClearMode.History:
                    str = GALVORIOResources.Dialog00_11;
                    break;
                default:
                    // An unsupported mode fails after the serial manager was started and leaves it
                    // open until the form closes.
                    return false;
            }
            if (MessageBox.Show(this, str, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // Declining closes the connection at once so that no port stays open for a form
                // that will not be shown.
                _serialManager.Close();
                _serialManager = null;
                return false;
            }
            return true;
        }

        public void programToRadio()
        {
            // Guards against starting a second run while one is in progress.
            if (backgroundWorkerDataClearToRadio.IsBusy)
            {
                return;
            }

            labelDataClearToRadio.Text = GALVORIOResources.Dialog00_05;
            progressBarDataClearToRadio.Visible = true;

            // Marks the shared data manager as busy writing to the radio.
            DataManagerUtil.GetDataManager().WrittingRadio = true;

            progressBarDataClearToRadio.Minimum = 0;
            _serialManager.Backgdworker = this.backgroundWorkerDataClearToRadio;
            _serialManager.ProgressMode = false;
            backgroundWorkerDataClearToRadio.WorkerReportsProgress = true;
            backgroundWorkerDataClearToRadio.WorkerSupportsCancellation = true;

            initDataClearToRadio();
        }

        public void initDataClearToRadio()
        {
            ushort maxPgr = 0;

            // Overrides the false set by programToRadio just before this call.
            _serialManager.ProgressMode = true;

            switch (_clearMode)
            {
                case SerialUtillty.DataClearMode.RecMem:
                    // One step for recording memory; History needs three, one per history kind, so
                    // the bar's Maximum equals the number of clear commands.
                    maxPgr = 1;
                    _dataType = new SerialCmdCtrl.CmdCLRDTDataType[maxPgr];
                    _dataType[0] = SerialCmdCtrl.CmdCLRDTDataType.RecMem;
                    break;
                case SerialUtillty.DataClearMode.History:
                    maxPgr = 3;
                    _dataType = new SerialCmdCtrl.CmdCLRDTDataType[maxPgr];
                    _dataType[0] = SerialCmdCtrl.CmdCLRDTDataType.CallHistory;
                    _dataType[1] = SerialCmdCtrl.CmdCLRDTDataType.InClomeHistory;
                    _dataType[2] = SerialCmdCtrl.CmdCLRDTDataType.ShortMessageHistory;
                    break;
                default:
                    return;
            }
            progressBarDataClearToRadio.Maximum = maxPgr;
            // The argument is passed to DoWork but not read there; progress uses the bar's Maximum
            // instead.
            backgroundWorkerDataClearToRadio.RunWorkerAsync(maxPgr);
        }

        private void FormDataClearToRadio_Load(object sender, EventArgs e)
        {
            programToRadio();
        }

        private void buttonDataClearToRadioCancel_Click(object sender, EventArgs e)
        {
            // Setting WaitEvent releases anything in the serial manager waiting on that event
            // before the form closes.
            _serialManager.WaitEvent.Set();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormDataClearToRadio_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorkerDataClearToRadio.IsBusy)
            {
                // CancelAsync only requests cancellation; the worker keeps running until its
                // current serial call returns.
                backgroundWorkerDataClearToRadio.CancelAsync();
            }
            if (_serialManager != null)
            {
                _serialManager.Close();
                _serialManager = null;
            }
        }

        private void backgroundWorkerDataClearToRadio_DoWork(object sender, DoWorkEventArgs e)
        {
            SerialUtillty.SerialStatus status;
            BackgroundWorker bw = (BackgroundWorker)sender;
            ModelInfoDao dao;

            // A null Result means success to RunWorkerCompleted; any string set below is shown as
            // the error message.
            e.Result = null;

            #region HMの送受信に失敗したらエラー
            try
            {
                string modelName;
                // Clone mode has to be entered before the model name can be read and clear
                // commands sent.
                status = _serialManager.CloneStartCtrl(e);
                if (status != SerialUtillty.SerialStatus.Success)
                {
                    // キャンセル
                    return;
                }

                dao = new ModelInfoDao();
                // A name that fails the check stops the run before any clear command is sent.
                modelName = Convert.ToString(dao.GetItemData(ModelInfoDao.DaoItemId.ModelName));
                if (!GALVORIOUtility.ChkModelName(modelName))
                {
                    e.Result = GALVORIOResources.Dialog00_08;
                    return;
                }

                status = serialCommunicate(bw, e);
                // Clone mode is ended after the clear loop whether it succeeded or not, before the
                // status is checked.
                _serialManager.CloneEndCtrl(true);
                if (status != SerialUtillty.SerialStatus.Success)
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                    return;
                }

                // Reports the maximum so the bar ends full; for History that is 3, already reached
                // by the loop, so the handler ignores it.
                bw.ReportProgress(progressBarDataClearToRadio.Maximum);

            }

            catch (Exception)
            {
                // A null manager here means FormClosing ran during the work, so the run is marked
                // cancelled instead of failed.
                if (_serialManager == null)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                }
            }
            #endregion
        }

        private SerialUtillty.SerialStatus serialCommunicate(BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            SerialUtillty.SerialStatus error = SerialUtillty.SerialStatus.Success;

            if (_dataType == null)
            {
                // Nothing to clear when initDataClearToRadio has not built the list; that counts
                // as success.
                return SerialUtillty.SerialStatus.Success;
            }

            for (int i = 0; i < _dataType.Length; i++)
            {
                // Stops at the first failed command, so later data types are left untouched.
                error = _serialManager.DataClear(_dataType[i]);
                if (error != SerialUtillty.SerialStatus.Success)
                {
                    return error;
                }
                // For History this reports 1, 2 and 3, matching the bar's Maximum of 3.
                bgWorker.ReportProgress(i + 1);
            }

            return error;
        }

        private void backgroundWorkerDataClearToRadio_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Only moves forward, so repeated or smaller reports leave the bar unchanged.
            if (progressBarDataClearToRadio.Value < e.ProgressPercentage)
            {
                progressBarDataClearToRadio.Value = e.ProgressPercentage;
            }
        }

        private void backgroundWorkerDataClearToRadio_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string str;

            buttonDataClearToRadioCancel.Enabled = false;
            // The form is hidden before the result dialog so the message box, owned by this form,
            // appears on its own and stays on top.
            Hide();
            if (_serialManager != null)
            {
                _serialManager.Close();
                _serialManager = null;
            }
            Activate();
            TopMost = true;

            // Outcomes are checked in order: cancellation, then an error string from DoWork, then
            // an unhandled exception, and only then success.
            if (e.Cancelled == true)
            {
                DialogResult = DialogResult.Cancel;
            }
            else if (e.Result != null)
            {
                DialogResult = DialogResult.Abort;
                str = (string)e.Result;
                MessageBox.Show(this, str, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else if (e.Error != null)
            {
                DialogResult = DialogResult.Abort;
                MessageBox.Show(this, GALVORIOResources.Dialog00_09, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
            {
                DialogResult = DialogResult.OK;
                str = string.Empty;
                // Success message depends on mode; any other mode would show an empty message box.
                switch (_clearMode)
                {
                    case SerialUtillty.DataClearMode.RecMem:
                        str = GALVORIOResources.Dialog00_13;
                        break;
                    case SerialUtillty.DataClearMode.History:
                        str = GALVORIOResources.Dialog00_14;
                        break;
                    default:
                        break;
                }
                MessageBox.Show(this, str, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Runs on every outcome, including cancel and error.
            if (_afterMethod != null)
            {
                _afterMethod();
            }
        }

        #region "protected override CreateParams CreateParams"
        /// <summary>
        /// CreateParams
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the 0x200 class-style bit to the base window parameters each time the
                // window handle is created.
                cp.ClassStyle = cp.ClassStyle | 0x200;
                return cp;
            }
        }
        #endregion
    }
}
