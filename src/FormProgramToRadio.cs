/*
 * Writes the in-memory radio data to a radio over a serial link while a dialog shows progress. A
 * caller creates the form with a write mode, calls Init to open the serial manager and get the
 * user's yes or no, and then shows the form. On Load, programToRadio picks the memory map blocks
 * for the mode, sizes the progress bar in 16-byte items and starts the background worker. The
 * worker writes word 1998 before and after the block transfer and reports failure through e.Result
 * or e.Cancel. RunWorkerCompleted turns that into a DialogResult and a message, closes the serial
 * manager, runs the callback and clears the WrittingRadio flag set at start.
 */
namespace LanreVel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Security.Permissions;
    using System.Windows.Forms;

    public class FormProgramToRadio : Form
    {
        /// <summary>
        /// Created by Init and used by every later step. FormClosing or the completion handler
        /// closes it and sets it to null, and DoWork's catch reads that null as a cancelled run.
        /// </summary>
        private SerialManager _serialManager;
        private SerialUtillty.WriteMode _writeMode;
        /// <summary>
        /// Blocks to transfer, in order, chosen by initWriteFromRadio. It stays null for DebugALL,
        /// and both transfer loops then return Success without sending anything.
        /// </summary>
        private MemoryMapTable.MemMapBlockID[] _blockID;
        /// <summary>
        /// Optional callback, run at the end of every completed run whatever the outcome.
        /// </summary>
        private AfterMethod _afterMethod;
        /// <summary>
        /// Set only while a data-init transfer runs, and cleared on every exit from
        /// serialCommunicateForDataInit.
        /// </summary>
        private DataManager _dataManager;
        private IContainer components;
        private BackgroundWorker backgroundWorkerProgramToRadio;
        private ProgressBar progressBarProgramToRadio;
        private Label labelProgramToRadio;
        private Button buttonProgramToRadioCancel;
        public FormProgramToRadio() {
            InitializeComponent();
            labelProgramToRadio.Text = GALVORIOResources.Dialog00_05;
        }
        /// <summary>
        /// The window caption follows the mode, so the data-init run and the other modes show
        /// different titles.
        /// </summary>
        internal FormProgramToRadio(SerialUtillty.WriteMode mode) : this() {
            _writeMode = mode;
            if (_writeMode != SerialUtillty.WriteMode.DataInit) {
                Text = GALVORIOResources.CaptionProgramToRadio;
            }
            else {
                Text = GALVORIOResources.CaptionDataInit;
            }
        }
        internal FormProgramToRadio(SerialUtillty.WriteMode mode, AfterMethod afterMethod) : this(mode) {
            _afterMethod = afterMethod;
        }
        private void FormProgramToRadio_Load(object sender, EventArgs e) {
            programToRadio();
        }
        /// <summary>
        /// Must run before the form is shown, because Load goes straight to programToRadio, which
        /// uses _serialManager. Returns false, after a warning, if the serial manager fails to
        /// start. Returns false and closes the manager if the user answers No.
        /// </summary>
        internal bool Init(bool bStartEnabled = true, bool bCompMessage = true) {
            _serialManager = new SerialManager();
            bool flag = _serialManager.Start();
            if (!flag) {
                MessageBox.Show(this, GALVORIOResources.Dialog00_07, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return flag;
            }
            // The confirmation question differs for data init and for the other modes.
            string str = string.Empty;
            if (_writeMode != SerialUtillty.WriteMode.DataInit) {
                str = GALVORIOResources.Dialog00_04;
            }
            else {
                str = GALVORIOResources.Dialog00_16;
            }
            DialogResult dialogResult = MessageBox.Show(this, str, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.No) {
                _serialManager.Close();
                _serialManager = null;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Does nothing while the worker is busy. Otherwise it sets the shared WrittingRadio flag,
        /// which RunWorkerCompleted clears, and hands the worker to the serial manager so it can
        /// report progress.
        /// </summary>
        public void programToRadio() {
            if (!backgroundWorkerProgramToRadio.IsBusy) {
                DataManagerUtil.GetDataManager().WrittingRadio = true;
                buttonProgramToRadioCancel.Enabled = true;
                progressBarProgramToRadio.Minimum = 0;
                _serialManager.Backgdworker = backgroundWorkerProgramToRadio;
                _serialManager.ProgressMode = false;
                backgroundWorkerProgramToRadio.WorkerReportsProgress = true;
                backgroundWorkerProgramToRadio.WorkerSupportsCancellation = false;
                initWriteFromRadio();
            }
        }
        /// <summary>
        /// Builds the block list for the mode and computes the item count. That count is both the
        /// progress bar maximum and the worker argument. An unknown mode returns before the worker
        /// starts, so no completion handler runs.
        /// </summary>
        public void initWriteFromRadio() {
            ushort num = 0;
            _serialManager.ProgressMode = true;
            switch (_writeMode) {
            case SerialUtillty.WriteMode.ALL:
                setWriteALLBlockID();
                break;
            case SerialUtillty.WriteMode.DigitalID:
                _blockID = new MemoryMapTable.MemMapBlockID[2];
                _blockID[0] = MemoryMapTable.MemMapBlockID.DigitalID;
                _blockID[1] = MemoryMapTable.MemMapBlockID.TagDigitalID;
                break;
            case SerialUtillty.WriteMode.DigitalIDExp:
                _blockID = new MemoryMapTable.MemMapBlockID[2];
                _blockID[0] = MemoryMapTable.MemMapBlockID.DigitalIDExp;
                _blockID[1] = MemoryMapTable.MemMapBlockID.TagDigitalExpID;
                break;
            case SerialUtillty.WriteMode.AnalogID:
                _blockID = new MemoryMapTable.MemMapBlockID[2];
                _blockID[0] = MemoryMapTable.MemMapBlockID.AnalogID;
                _blockID[1] = MemoryMapTable.MemMapBlockID.TagAnalogID;
                break;
            case SerialUtillty.WriteMode.EncryptionID:
                _blockID = new MemoryMapTable.MemMapBlockID[1];
                _blockID[0] = MemoryMapTable.MemMapBlockID.EncryptionID;
                break;
            case SerialUtillty.WriteMode.IncomAction:
                _blockID = new MemoryMapTable.MemMapBlockID[1];
                _blockID[0] = MemoryMapTable.MemMapBlockID.IncomAction;
                break;
            case SerialUtillty.WriteMode.ShortMessage:
                _blockID = new MemoryMapTable.MemMapBlockID[2];
                _blockID[0] = MemoryMapTable.MemMapBlockID.ShortMessageAlloc;
                _blockID[1] = MemoryMapTable.MemMapBlockID.ShortMessage;
                break;
            case SerialUtillty.WriteMode.SimplicityMenu:
                _blockID = new MemoryMapTable.MemMapBlockID[1];
                _blockID[0] = MemoryMapTable.MemMapBlockID.SimplicityMenu;
                break;
            case SerialUtillty.WriteMode.ExpansionMenu:
                _blockID = new MemoryMapTable.MemMapBlockID[1];
                _blockID[0] = MemoryMapTable.MemMapBlockID.ExpansionMenu;
                break;
            case SerialUtillty.WriteMode.DebugALL:
                // DebugALL assigns no blocks here, so a fixed maximum of 65535 is used unless
                // _blockID was already set by an earlier call.
                num = 65535;
                break;
            case SerialUtillty.WriteMode.DataInit:
                setWriteDataInitBlockID();
                break;
            default:
                return;
            }
            if (_blockID != null) {
                num = getWriteItemNum();
            }
            progressBarProgramToRadio.Maximum = num;
            backgroundWorkerProgramToRadio.RunWorkerAsync(num);
        }
        /// <summary>
        /// Sets the Bluetooth function item to NOTSET before any block is chosen. The list holds
        /// every table block with a nonzero size and the Write flag, in the table's enumeration
        /// order. It is collected into a table-sized scratch array, and then only the first index
        /// entries are copied out.
        /// </summary>
        private void setWriteALLBlockID() {
            new BluetoothInfoDao().SetItemData(BluetoothInfoDao.DaoItemId.BTFunction, GALVORIOCommonSet.CD0048Enum.NOTSET);
            ushort index = 0;
            MemoryMapTable.MemMapBlockID[] _memMapBlockID = new MemoryMapTable.MemMapBlockID[MemoryMapTable.MemMapBlockTable.Count];
            foreach (KeyValuePair<MemoryMapTable.MemMapBlockID, MemoryMapBlockTableData> pair in MemoryMapTable.MemMapBlockTable) {
                MemoryMapBlockTableData data = pair.Value;
                if (data.Size != 0 && data.Write) {
                    _memMapBlockID[index++] = pair.Key;
                }
            }
            _blockID = new MemoryMapTable.MemMapBlockID[index];
            Array.Copy(_memMapBlockID, 0, _blockID, 0, (int)index);
        }
        /// <summary>
        /// Like setWriteALLBlockID, but a block also needs a backup area. A BakBlockPosition of
        /// ushort.MaxValue is treated here and in getWriteItemNum as having none.
        /// </summary>
        private void setWriteDataInitBlockID() {
            ushort index = 0;
            MemoryMapTable.MemMapBlockID[] _memMapBlockID = new MemoryMapTable.MemMapBlockID[MemoryMapTable.MemMapBlockTable.Count];
            foreach (KeyValuePair<MemoryMapTable.MemMapBlockID, MemoryMapBlockTableData> pair in MemoryMapTable.MemMapBlockTable) {
                MemoryMapBlockTableData data = pair.Value;
                if (data.Size != 0 && data.BakBlockPosition != ushort.MaxValue && data.Write) {
                    _memMapBlockID[index++] = pair.Key;
                }
            }
            _blockID = new MemoryMapTable.MemMapBlockID[index];
            Array.Copy(_memMapBlockID, 0, _blockID, 0, (int)index);
        }
        /// <summary>
        /// Counts 16-byte items, rounding each block up, and counts a block twice when it has a
        /// backup position. For example, a block of size 40 gives 40/16 = 2 plus 1 for the
        /// remainder, which is 3 items. With a backup position it adds 6.
        /// </summary>
        private ushort getWriteItemNum() {
            ushort itemNum = 0x00;
            ushort blockItemNum = 0x00;
            {
                int i = 0x00;
                for (; i < _blockID.Length; i += 1) {
                    MemoryMapTable.MemMapBlockID blockID = _blockID[i];
                    MemoryMapBlockTableData data = MemoryMapTable.MemMapBlockTable[blockID];
                    blockItemNum = (ushort)(data.Size / 16);
                    if (data.Size % 16 != 0) {
                        unchecked {
                            blockItemNum += 1;
                        }
                    }
                    itemNum += blockItemNum;
                    if (data.BakBlockPosition != ushort.MaxValue) {
                        itemNum += blockItemNum;
                    }
                }
            }
            return itemNum;
        }
        /// <summary>
        /// Setting WaitEvent releases the serial manager if it is waiting. Close then triggers
        /// FormClosing, which closes and nulls _serialManager under the running worker.
        /// </summary>
        private void buttonProgramToRadioCancel_Click(object sender, EventArgs e) {
            _serialManager.WaitEvent.Set();
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void FormProgramToRadio_FormClosing(object sender, FormClosingEventArgs e) {
            if (backgroundWorkerProgramToRadio.IsBusy) {
                backgroundWorkerProgramToRadio.CancelAsync();
            }
            if (_serialManager != null) {
                _serialManager.Close();
                _serialManager = null;
            }
        }
        /// <summary>
        /// Any exception in the transfer is caught here. If _serialManager was nulled by closing,
        /// the run is marked cancelled. Otherwise the generic failure text becomes the result. On
        /// success, CloneEndCtrl(true) runs and the bar is pushed to its maximum.
        /// </summary>
        private void backgroundWorkerProgramToRadio_DoWork(object sender, DoWorkEventArgs e) {
            e.Result = null;
            BackgroundWorker worker = (BackgroundWorker)sender;
            try {
                serialCommunicate(sender, e);
                _serialManager.CloneEndCtrl(true);
                worker.ReportProgress(progressBarProgramToRadio.Maximum);
            }
            catch {
                if (_serialManager == null) {
                    e.Cancel = true;
                }
                else {
                    e.Result = (GALVORIOResources.Dialog00_09);
                }
            }
        }
        /// <summary>
        /// Steps run in a fixed order: start control, model name check, word 1998 set to 65535,
        /// block transfer, word 1998 set to 42330. Each failure after start control stores a
        /// message in e.Result and stops. A start failure returns without setting a result here; e
        /// is passed to CloneStartCtrl.
        /// </summary>
        private void serialCommunicate(object sender, DoWorkEventArgs e) {
            BackgroundWorker bgWorker = (BackgroundWorker)sender;
            SerialUtillty.SerialStatus serialStatus = _serialManager.CloneStartCtrl(e);
            if (serialStatus != SerialUtillty.SerialStatus.Success) {
                return;
            }
            ModelInfoDao dao = new ModelInfoDao();
            if (!GALVORIOUtility.ChkModelName(Convert.ToString(dao.GetItemData(ModelInfoDao.DaoItemId.ModelName)))) {
                e.Result = (GALVORIOResources.Dialog00_08);
                return;
            }
            // Word 1998 is set to 65535 before any block is written and to 42330 afterwards. The
            // second write runs only when the block loop succeeded.
            serialStatus = _serialManager.CloneWriteE2PWord(1998, 65535);
            if (serialStatus != SerialUtillty.SerialStatus.Success) {
                e.Result = (GALVORIOResources.Dialog00_09);
                return;
            }
            if (_writeMode != SerialUtillty.WriteMode.DataInit) {
                serialStatus = serialCommunicateForItem(bgWorker, e);
            }
            else {
                serialStatus = serialCommunicateForDataInit(bgWorker, e);
            }
            if (serialStatus != SerialUtillty.SerialStatus.Success) {
                e.Result = (GALVORIOResources.Dialog00_09);
                return;
            }
            serialStatus = _serialManager.CloneWriteE2PWord(1998, 42330);
            if (serialStatus != SerialUtillty.SerialStatus.Success) {
                e.Result = (GALVORIOResources.Dialog00_09);
            }
        }
        /// <summary>
        /// The serial manager's buffer is set to the shared data manager's binary data before the
        /// loop. The UserBack and CHSet blocks are patched in that buffer just before they are
        /// written. The first failed block write stops the loop and returns its status.
        /// </summary>
        private SerialUtillty.SerialStatus serialCommunicateForItem(BackgroundWorker bgWorker, DoWorkEventArgs e) {
            SerialUtillty.SerialStatus success = SerialUtillty.SerialStatus.Success;
            if (_blockID == null) {
                return SerialUtillty.SerialStatus.Success;
            }
            DataManager manager = DataManagerUtil.GetDataManager();
            _serialManager.SerialRecvReadData = manager.BinaryData;
            for (int i = 0; i < _blockID.Length; i++) {
                if (_blockID[i] == MemoryMapTable.MemMapBlockID.UserBack) {
                    serialUserBackDefaultSet();
                }
                else if (_blockID[i] == MemoryMapTable.MemMapBlockID.CHSet) {
                    serialChConvSet();
                }
                success = _serialManager.WriteBlockData(_blockID[i], false);
                if (success != SerialUtillty.SerialStatus.Success) {
                    return success;
                }
            }
            return success;
        }
        /// <summary>
        /// Builds a fresh data manager for the startup mode and copies Size bytes from its backup
        /// position into the UserBack block position of the serial buffer. For example, with
        /// BlockPosition 100, BakBlockPosition 900 and Size 4, bytes 900 to 903 land at 100 to 103.
        /// </summary>
        private void serialUserBackDefaultSet() {
            DataManager manager = new DataManager(GALVORIOMain.startupMode);
            uint num;
            manager.createDataManager(out num);
            byte[] binaryData = manager.BinaryData;
            MemoryMapBlockTableData data = MemoryMapTable.MemMapBlockTable[MemoryMapTable.MemMapBlockID.UserBack];
            ushort blockPosition = data.BlockPosition;
            for (ushort i = (ushort)data.BakBlockPosition; i < (data.BakBlockPosition + data.Size); i = (ushort)(i + 1)) {
                _serialManager.SerialRecvReadData[(ushort)(blockPosition++)] = binaryData[i];
            }
        }
        /// <summary>
        /// Only when the serial manager is in AKBK mode and the model's AKBK type is nonzero does
        /// it wrap the serial buffer in a data manager and apply the channel compander setting to
        /// it.
        /// </summary>
        private void serialChConvSet() {
            if (_serialManager.AKBKMode) {
                ModelInfoDao dao = new ModelInfoDao();
                if ((byte)dao.CheckAKBKType() != 0) {
                    DataManager manager = new DataManager(_serialManager.SerialRecvReadData);
                    new ChannelDataDao().SetChannelDatCompanderSet(manager);
                    manager = null;
                }
            }
        }
        /// <summary>
        /// Reads every chosen block into a fresh data manager's buffer, applies
        /// SetChannelDatToTSet, and then writes every block back. Any failed read returns before
        /// anything is written, and a failed write stops the remaining writes.
        /// </summary>
        private SerialUtillty.SerialStatus serialCommunicateForDataInit(BackgroundWorker bgWorker, DoWorkEventArgs e) {
            SerialUtillty.SerialStatus success = SerialUtillty.SerialStatus.Success;
            if (_blockID == null) {
                return SerialUtillty.SerialStatus.Success;
            }
            _dataManager = new DataManager(GALVORIOMain.startupMode);
            _serialManager.SerialRecvReadData = _dataManager.BinaryData;
            for (int i = 0; i < _blockID.Length; i++) {
                success = _serialManager.ReadBlockData(_blockID[i], true);
                if (success != SerialUtillty.SerialStatus.Success) {
                    _dataManager = null;
                    return success;
                }
            }
            new ChannelDataDao().SetChannelDatToTSet(_dataManager);
            for (int j = 0; j < _blockID.Length; j++) {
                success = _serialManager.WriteBlockData(_blockID[j], true);
                if (success != SerialUtillty.SerialStatus.Success) {
                    _dataManager = null;
                    return success;
                }
            }
            _dataManager = null;
            return success;
        }
        /// <summary>
        /// The progress value is an item count, not a percentage. The bar only moves forward and
        /// ignores values above its maximum, so late or repeated reports cannot move it backwards.
        /// </summary>
        private void backgroundWorkerProgramToRadio_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            if (progressBarProgramToRadio.Value < e.ProgressPercentage && e.ProgressPercentage <= progressBarProgramToRadio.Maximum) {
                progressBarProgramToRadio.Value = e.ProgressPercentage;
            }
        }
        /// <summary>
        /// Closes the serial link before any message is shown. Cancelled is checked first because
        /// reading Result on a cancelled run throws. A string result means failure and shows that
        /// text. Success shows a mode-specific completion message.
        /// </summary>
        private void backgroundWorkerProgramToRadio_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            buttonProgramToRadioCancel.Enabled = false;
            Hide();
            if (_serialManager != null) {
                _serialManager.CloneEndCtrl(false);
            }
            if (_serialManager != null) {
                _serialManager.Close();
                _serialManager = null;
            }
            Activate();
            TopMost = true;
            if (e.Cancelled) {
                DialogResult = DialogResult.Cancel;
            }
            else {
                if (e.Result != null) {
                    DialogResult = DialogResult.Abort;
                    string text = (string)e.Result;
                    MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else {
                    if (e.Error != null) {
                        DialogResult = DialogResult.Abort;
                        MessageBox.Show(this, GALVORIOResources.Dialog00_09, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else {
                        DialogResult = DialogResult.OK;
                        string text = string.Empty;
                        if (_writeMode != SerialUtillty.WriteMode.DataInit) {
                            text = GALVORIOResources.Dialog00_06;
                        }
                        else {
                            text = GALVORIOResources.Dialog00_17;
                        }
                        MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            if (_afterMethod != null) {
                _afterMethod();
            }
            DataManagerUtil.GetDataManager().WrittingRadio = false;
        }
        /// <summary>
        /// Adds one class style bit to the base parameters. Reading this property demands unmanaged
        /// code permission.
        /// </summary>
        protected override CreateParams CreateParams {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get {
                CreateParams createParams = base.CreateParams;
                createParams.ClassStyle |= 512;
                return createParams;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls and wires the three worker events together with Load and
        /// FormClosing. Load is what starts the transfer. The cancel button is created hidden.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormProgramToRadio));
            backgroundWorkerProgramToRadio = new BackgroundWorker();
            progressBarProgramToRadio = new ProgressBar();
            labelProgramToRadio = new Label();
            buttonProgramToRadioCancel = new Button();
            SuspendLayout();
            backgroundWorkerProgramToRadio.DoWork += backgroundWorkerProgramToRadio_DoWork;
            backgroundWorkerProgramToRadio.ProgressChanged += backgroundWorkerProgramToRadio_ProgressChanged;
            backgroundWorkerProgramToRadio.RunWorkerCompleted += backgroundWorkerProgramToRadio_RunWorkerCompleted;
            progressBarProgramToRadio.Location = new Point(43, 62);
            progressBarProgramToRadio.Name = "progressBarProgramToRadio";
            progressBarProgramToRadio.Size = new Size(218, 20);
            progressBarProgramToRadio.Style = ProgressBarStyle.Continuous;
            progressBarProgramToRadio.TabIndex = 5;
            labelProgramToRadio.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            labelProgramToRadio.Location = new Point(15, 14);
            labelProgramToRadio.Name = "labelProgramToRadio";
            labelProgramToRadio.Size = new Size(278, 35);
            labelProgramToRadio.TabIndex = 4;
            labelProgramToRadio.TextAlign = ContentAlignment.MiddleLeft;
            buttonProgramToRadioCancel.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
            buttonProgramToRadioCancel.Location = new Point(94, 102);
            buttonProgramToRadioCancel.Name = "buttonProgramToRadioCancel";
            buttonProgramToRadioCancel.Size = new Size(100, 28);
            buttonProgramToRadioCancel.TabIndex = 6;
            buttonProgramToRadioCancel.Text = "キャンセル";
            buttonProgramToRadioCancel.UseVisualStyleBackColor = true;
            buttonProgramToRadioCancel.Visible = false;
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(301, 139);
            Controls.Add(buttonProgramToRadioCancel);
            Controls.Add(progressBarProgramToRadio);
            Controls.Add(labelProgramToRadio);
            Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormProgramToRadio";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += FormProgramToRadio_FormClosing;
            Load += FormProgramToRadio_Load;
            ResumeLayout(false);
        }
        /// <summary>
        /// Signature of the callback passed to the three-argument constructor.
        /// </summary>
        public delegate void  AfterMethod();
    }
}
