/*
 * Reads radio memory blocks over a serial link on a BackgroundWorker and, when the read succeeds,
 * puts the result into the shared data manager. Init must succeed before the form is shown: it
 * opens the serial manager and asks the user to confirm, and readFromRadio later uses
 * _serialManager without a null check. Load calls readFromRadio, which hands the worker to the
 * serial manager. initReadFromRadio then picks the block list for _readMode, sizes the progress
 * bar and starts the worker. DoWork reads the blocks into a fresh DataManager, and on success
 * either replaces the global manager or copies the read ranges into it. RunWorkerCompleted closes
 * the port, sets DialogResult and runs the optional callback only on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormReadFromRadio : Form
    {
        /// <summary>
        /// Created by Init. Closed and set to null on cancel, on form closing and on worker
        /// completion, so every later use checks for null except the Cancel-button path. DoWork's
        /// catch reads a null here as "port already closed".
        /// </summary>
        private SerialManager _serialManager;
        /// <summary>
        /// A new instance is built on each DoWork run, and its BinaryData is the receive buffer for
        /// the serial reads. It stays null until DoWork reaches that point, and GetDataManager
        /// returns it.
        /// </summary>
        private DataManager _dataManager;
        /// <summary>
        /// Ordered list of blocks to read, filled by initReadFromRadio. DebugALL does not assign
        /// it.
        /// </summary>
        private MemoryMapTable.MemMapBlockID[] _blockID;
        /// <summary>
        /// The parameterless constructor leaves the mode as ALL, so the whole memory image is read.
        /// </summary>
        private SerialUtillty.ReadMode _readMode = SerialUtillty.ReadMode.ALL;
        internal delegate void AfterMethod();
        /// <summary>
        /// Run at the end of RunWorkerCompleted. The cancel and error branches set it to null, so
        /// it runs only after a successful read.
        /// </summary>
        private AfterMethod _afterMethod;

        public FormReadFromRadio()
        {
            InitializeComponent();

            this.Text = GALVORIOResources.CaptionReadFromRadio;
            labelReadFromRadio.Text = GALVORIOResources.Dialog00_02;
        }

        internal FormReadFromRadio(SerialUtillty.ReadMode mode) 
            : this()
        {
            _readMode = mode;
        }

        internal FormReadFromRadio(SerialUtillty.ReadMode mode, AfterMethod method)
            : this(mode)
        {
            _afterMethod = method;
        }

        /// <summary>
        /// The read starts as soon as the dialog loads, with no user action. This relies on Init
        /// having opened _serialManager first.
        /// </summary>
        private void FormReadFromRadio_Load(object sender, EventArgs e)
        {
            readFromRadio();
        }

        /// <summary>
        /// Returns false if the port fails to open, if the current data's CheckEdit declines, or if
        /// the user answers No. The two later refusals close the port again and null it, so the
        /// caller must not show the form after a false result. The parameter is not read here.
        /// </summary>
        internal bool Init(bool bStartEnabled = true)
        {
            _serialManager = new SerialManager();
            bool result = _serialManager.Start();
            if (!result)
            {   // シリアル通信開始エラー
                // シリアルポートオープンなどのエラー
                MessageBox.Show(this, GALVORIOResources.Dialog00_07, GALVORIOResources.CaptionReadFromRadio,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }

            if (!DataManagerUtil.GetDataManager().CheckEdit(this))
            {
                _serialManager.Close();
                _serialManager = null;
                return false;
            }

            if (MessageBox.Show(this, GALVORIOResources.Dialog00_01,
                GALVORIOResources.CaptionReadFromRadio, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                _serialManager.Close();
                _serialManager = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the data is unedited or the user answers No. Returns false on Cancel.
        /// On Yes it opens the save dialog and saves only if a name came back; even when the name
        /// is empty it still returns true, so the read may go ahead unsaved.
        /// </summary>
        private bool checkEdit()
        {
            if (!DataManagerUtil.GetDataManager().Edited)
            {
                return true;
            }

            DialogResult result;
            result = MessageBox.Show(this, GALVORIOResources.Dialog00_18,
                GALVORIOResources.CaptionReadFromRadio,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.No)
            {
                return true;
            }
            else if (result == DialogResult.Cancel)
            {
                return false;
            }

            string fileName = GALVORIOFileControl.GetSaveFileName(this);

            if (!fileName.Equals(String.Empty))
            {
                GALVORIOFileControl.SaveFile(fileName);
            }

            return true;
        }

        internal void readFromRadio()
        {
            // Prevents a second RunWorkerAsync while a read is running, which BackgroundWorker
            // would reject with an exception.
            if (backgroundWorkerReadFromRadio.IsBusy)
            {   // 既に読出し中
                return;
            }
            labelReadFromRadio.Text = GALVORIOResources.Dialog00_02;
            progressBarReadFromRadio.Minimum = 0;
            // The serial manager gets the worker here, before the worker starts. ProgressMode is
            // set to false and is then switched to true inside initReadFromRadio.
            _serialManager.Backgdworker = backgroundWorkerReadFromRadio;
            _serialManager.ProgressMode = false;
            backgroundWorkerReadFromRadio.WorkerReportsProgress = true;
            backgroundWorkerReadFromRadio.WorkerSupportsCancellation = true;
            initReadFromRadio();
        }

        /// <summary>
        /// Maps the read mode to the blocks to read, then starts the worker with the total progress
        /// count. An unrecognised mode returns early, so the worker never starts and the dialog
        /// stays open with the Cancel button as the only way out.
        /// </summary>
        private void initReadFromRadio()
        {
            ushort blockNum = 0;

            _serialManager.ProgressMode = true;

            switch (_readMode)
            {
                case SerialUtillty.ReadMode.ALL:
                    setReadALLBlockID();
                    break;
                case SerialUtillty.ReadMode.DigitalID:
                    _blockID = new MemoryMapTable.MemMapBlockID[2];
                    _blockID[0] = MemoryMapTable.MemMapBlockID.DigitalID;
                    _blockID[1] = MemoryMapTable.MemMapBlockID.TagDigitalID;
                    break;
                case SerialUtillty.ReadMode.DigitalIDExp:
                    _blockID = new MemoryMapTable.MemMapBlockID[2];
                    _blockID[0] = MemoryMapTable.MemMapBlockID.DigitalIDExp;
                    _blockID[1] = MemoryMapTable.MemMapBlockID.TagDigitalExpID;
                    break;
                case SerialUtillty.ReadMode.AnalogID:
                    _blockID = new MemoryMapTable.MemMapBlockID[2];
                    _blockID[0] = MemoryMapTable.MemMapBlockID.AnalogID;
                    _blockID[1] = MemoryMapTable.MemMapBlockID.TagAnalogID;
                    break;
                case SerialUtillty.ReadMode.EncryptionID:
                    _blockID = new MemoryMapTable.MemMapBlockID[1];
                    _blockID[0] = MemoryMapTable.MemMapBlockID.EncryptionID;
                    break;
                case SerialUtillty.ReadMode.IncomAction:
                    _blockID = new MemoryMapTable.MemMapBlockID[1];
                    _blockID[0] = MemoryMapTable.MemMapBlockID.IncomAction;
                    break;
                case SerialUtillty.ReadMode.ShortMessage:
                    _blockID = new MemoryMapTable.MemMapBlockID[2];
                    _blockID[0] = MemoryMapTable.MemMapBlockID.ShortMessageAlloc;
                    _blockID[1] = MemoryMapTable.MemMapBlockID.ShortMessage;
                    break;
                case SerialUtillty.ReadMode.SimplicityMenu:
                    _blockID = new MemoryMapTable.MemMapBlockID[1];
                    _blockID[0] = MemoryMapTable.MemMapBlockID.SimplicityMenu;
                    break;
                case SerialUtillty.ReadMode.ExpansionMenu:
                    _blockID = new MemoryMapTable.MemMapBlockID[1];
                    _blockID[0] = MemoryMapTable.MemMapBlockID.ExpansionMenu;
                    break;
                case SerialUtillty.ReadMode.DebugALL:
                    // DebugALL does not use the block list. The bar maximum is fixed at the
                    // largest ushort, and DoWork takes a separate debug path.
                    blockNum = 65535;
                    break;
                default:
                    return;
            }
            // With a list such as the DigitalID pair, the maximum becomes the summed row count
            // from getReadItemNum.
            if (_blockID != null)
            {
                blockNum = getReadItemNum();
            }

            progressBarReadFromRadio.Maximum = blockNum;
            backgroundWorkerReadFromRadio.RunWorkerAsync(blockNum);
        }

        /// <summary>
        /// Collects every block from the memory map that has a nonzero size and its Read flag set,
        /// in the table's enumeration order. The work array is sized for the whole table and then
        /// trimmed. For example, if 7 of 10 entries qualify, _blockID ends up with 7 elements.
        /// </summary>
        private void setReadALLBlockID()
        {
            ushort blockIDCount = 0;
            MemoryMapTable.MemMapBlockID[] wkBlockID
                = new MemoryMapTable.MemMapBlockID[MemoryMapTable.MemMapBlockTable.Count];
            foreach (KeyValuePair<MemoryMapTable.MemMapBlockID, MemoryMapBlockTableData> item
                in MemoryMapTable.MemMapBlockTable)
            {
                MemoryMapBlockTableData blockData = item.Value;
                if (blockData.Size == 0 || blockData.Read == false)
                {   // サイズ0のブロック又は読出し禁止のブロックは除く
                    continue;
                }
                else
                {
                    wkBlockID[blockIDCount++] = item.Key;
                }
            }
            _blockID = new MemoryMapTable.MemMapBlockID[blockIDCount];
            Array.Copy(wkBlockID, 0, _blockID, 0, blockIDCount);
        }

        /// <summary>
        /// Counts progress units as 16-byte rows per block, rounded up, and doubles the count when
        /// the block also has a comparison copy. For example, a 40-byte block gives 40/16 = 2 plus
        /// 1 for the remainder, which is 3, and 6 when doubled. The sum is a ushort, so totals
        /// above 65535 wrap around in an unchecked context.
        /// </summary>
        private ushort getReadItemNum()
        {
            ushort ItemNum = 0;
            ushort step = 0;

            for (int i = 0; i < _blockID.Length; i++)
            {
                MemoryMapTable.MemMapBlockID blockID
                    = _blockID[i];
                MemoryMapBlockTableData blockTableData
                    = MemoryMapTable.MemMapBlockTable[blockID];
                step = (ushort)(blockTableData.Size / 16);
                if ((blockTableData.Size % 16) != 0)
                {
                    step++;
                }

                if (blockTableData.BlockPosition < 32768
                    && blockTableData.BakBlockPosition != 65535)
                {   // メモリ使用マップより本体側と比較側の数分ループするはず
                    step *= 2;
                }
                ItemNum += step;
            }

            return ItemNum;
        }

        /// <summary>
        /// While the worker is busy, this only requests cancellation. RunWorkerCompleted then
        /// closes the port and sets DialogResult.Cancel. When the worker is idle, the button
        /// releases the serial wait, closes the port and closes the dialog itself.
        /// </summary>
        private void buttonReadFromRadioCancel_Click(object sender, EventArgs e)
        {
            if (backgroundWorkerReadFromRadio.IsBusy)
            {   // 通信処理中Cancel
                backgroundWorkerReadFromRadio.CancelAsync();
                return;
            }

            // Cancelイベント立てて待ち解除
            _serialManager.WaitEvent.Set();

            if (_serialManager != null)
            {
                _serialManager.Close();
                _serialManager = null;
            }
            
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Closing the port while DoWork is still running can make the next serial call throw. The
        /// catch in DoWork then finds _serialManager null and reports cancellation instead of an
        /// error.
        /// </summary>
        private void FormReadFromRadio_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorkerReadFromRadio.IsBusy)
            {   // 通信処理中＝次画面遷移によるクローズ
                // ビジーの時のClose()だとCanceledのイベントがこない
                // 次画面遷移時には通信ステートは終了させておく
                backgroundWorkerReadFromRadio.CancelAsync();
            }

            // シリアルポートクローズ
            if (_serialManager != null)
            {
                _serialManager.Close();
                _serialManager = null;
            }
        }

        /// <summary>
        /// Runs on the worker thread. A message string in e.Result means failure and e.Cancel means
        /// cancellation; a null Result with no cancel is success.
        /// </summary>
        private void backgroundWorkerReadFromRadio_DoWork(object sender,
            DoWorkEventArgs e)
        {
            BackgroundWorker bgWorker = (BackgroundWorker)sender;

            e.Result = null;    // resultはあとで書く
            try
            {
                SerialUtillty.SerialStatus status;
                // 通信先頭処理
                status = _serialManager.CloneStartCtrl(e);
                // CloneStartCtrl receives e and is expected to fill in the result itself, so this
                // return leaves e.Result as that call set it.
                if (status != SerialUtillty.SerialStatus.Success)
                {   // resultは前の関数から・・・
                    return;
                }
                // A partial read is merged into existing data, so the model name must match first.
                // On a mismatch the clone session is ended and Dialog00_08 is reported. An ALL
                // read replaces the data and skips this check.
                if (_readMode != SerialUtillty.ReadMode.ALL
                    && GALVORIOUtility.ChkModelName(Convert.ToString(new ModelInfoDao().GetItemData(ModelInfoDao.DaoItemId.ModelName))) == false)
                {
                    status = _serialManager.CloneEndCtrl(false);

                    e.Result = GALVORIOResources.Dialog00_08;
                    return;
                }

                _dataManager = new DataManager(GALVORIOMain.startupMode);

                // Received bytes land directly in the new manager's buffer at each block's own
                // position.
                _serialManager.SerialRecvReadData = _dataManager.BinaryData;

                // ALL also takes the default branch, using the full list built by
                // setReadALLBlockID.
                switch (_readMode)
                {
                    case SerialUtillty.ReadMode.DebugALL:
                        uint start;
                        _dataManager.createDataManager(out start);
                        status = _serialManager.ReadDataAllDebug();
                        break;
                    default:
                        status = serialCommunicateForItem(bgWorker, e);
                        break;
                }

                if (status == SerialUtillty.SerialStatus.Cancel)
                {   // Backgroundworkerのキャンセルしたよマーク
                    e.Cancel = true;
                }

                // CloneEndCtrl runs even after a failed or cancelled read, so the session is
                // always closed. Data is kept only when both the read and the end succeed.
                SerialUtillty.SerialStatus readStatus = status;
                status = _serialManager.CloneEndCtrl(false);
                if (status == SerialUtillty.SerialStatus.Success
                    && readStatus == SerialUtillty.SerialStatus.Success
                    && !checkMemorySave(e))
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                    return;
                }
                // Reports the bar's maximum so the bar shows full before the dialog hides.
                bgWorker.ReportProgress(progressBarReadFromRadio.Maximum);
            }
            catch
            {
                // Any exception reaches here. A null serial manager means the form closed or was
                // cancelled underneath the worker, so the run counts as cancelled rather than as
                // an error.
                if (_serialManager == null)
                {   // シリアルポートは既にクローズ済み
                    e.Cancel = true;
                }
                else
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                }
            }
        }

        /// <summary>
        /// Reads every block with a nonzero size, without checking the Read flag. Progress advances
        /// by one per block, and the loop stops at the first failure with Dialog00_09.
        /// </summary>
        private SerialUtillty.SerialStatus serialCommunicateForALL(
            BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            SerialUtillty.SerialStatus serialStatus = SerialUtillty.SerialStatus.Success;
            int iCount = 0;
            foreach (KeyValuePair<MemoryMapTable.MemMapBlockID, MemoryMapBlockTableData> item
                in MemoryMapTable.MemMapBlockTable)
            {
                if (item.Value.Size != 0)
                {   // Size＝0のやつはとばす
                    serialStatus = _serialManager.ReadBlockData(item.Key, false);
                    if (serialStatus != SerialUtillty.SerialStatus.Success)
                    {   // エラー時
                        e.Result = GALVORIOResources.Dialog00_09;
                        break;
                    }
                    iCount++;
                    bgWorker.ReportProgress(iCount);
                }
            }
            return serialStatus;
        }


        /// <summary>
        /// Reads the blocks in list order and stops at the first failure, leaving later blocks
        /// unread. A null list returns Success without any traffic.
        /// </summary>
        private SerialUtillty.SerialStatus serialCommunicateForItem(
            BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            SerialUtillty.SerialStatus serialStatus = SerialUtillty.SerialStatus.Success;

            if (_blockID == null)
            {
                return SerialUtillty.SerialStatus.Success;
            }

            for (int iCnt = 0; iCnt < _blockID.Length; iCnt++)
            {   // 送受信
                serialStatus = _serialManager.ReadBlockData(_blockID[iCnt], false);
                if (serialStatus != SerialUtillty.SerialStatus.Success)
                {   // エラー時
                    e.Result = GALVORIOResources.Dialog00_09;
                    return serialStatus;
                }
            }
            return serialStatus;
        }

        /// <summary>
        /// For ALL and DebugALL, the fresh manager becomes the global one and is marked as read
        /// from the radio. For other modes, each read block's bytes are copied into the current
        /// manager at the same offset, so the rest of its data stays untouched. For example, a
        /// block at position 256 with size 32 overwrites bytes 256–287. The channel and analog
        /// conversions then run for every mode.
        /// </summary>
        private bool checkMemorySave(DoWorkEventArgs e)
        {
            bool bResult = true;
            switch (_readMode)
            {
                case SerialUtillty.ReadMode.ALL:
                    _dataManager.ReadRadio = true;
                    DataManagerUtil.SetDataManager(_dataManager);
                    break;
                case SerialUtillty.ReadMode.DebugALL:
                    _dataManager.ReadRadio = true;
                    DataManagerUtil.SetDataManager(_dataManager);
                    break;
                default:
                    if (_blockID != null)
                    {   // 通常通信処理の場合（送受信発生の場合）
                        DataManager curDataManager = DataManagerUtil.GetDataManager();
                        for (int iCnt = 0; iCnt < _blockID.Length; iCnt++)
                        {
                            MemoryMapTable.MemMapBlockID blockID = _blockID[iCnt];
                            MemoryMapBlockTableData blockTableData = MemoryMapTable.MemMapBlockTable[blockID];
                            Array.Copy(_dataManager.BinaryData, blockTableData.BlockPosition,
                                curDataManager.BinaryData, blockTableData.BlockPosition, blockTableData.Size);
                        }
                    }
                    break;
            }

            ChannelDataDao channelDataDao = new ChannelDataDao();
            channelDataDao.SetChannelDatToTSet();
            AnalogSetDataDao analogDataDao = new AnalogSetDataDao();
            analogDataDao.ConvAKBKAnalogData();
            return bResult;
        }

        /// <summary>
        /// On failure it formats the used-memory figure into Dialog00_11 and stores that as the
        /// worker's error result.
        /// </summary>
        private bool checkMemoryForALL(DoWorkEventArgs e)
        {
            uint usedMemory;
            if (!_dataManager.CheckMemory(out usedMemory))
            {
                e.Result = String.Format(GALVORIOResources.Dialog00_11, usedMemory);
                return false;
            }

            return true;
        }

        private void backgroundWorkerReadFromRadio_ProgressChanged(object sender,
            ProgressChangedEventArgs e)
        {
            // Only forward moves within the bar's range are applied. With a maximum of 6 and a
            // current value of 3, a report of 2 or 7 is ignored, and assigning Value never goes
            // out of range.
            if (progressBarReadFromRadio.Value < e.ProgressPercentage
                && e.ProgressPercentage <= progressBarReadFromRadio.Maximum)
            {
                progressBarReadFromRadio.Value = e.ProgressPercentage;
            }
        }

        private void backgroundWorkerReadFromRadio_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // The button is disabled and the port closed before any message box appears, so no new
            // cancel or serial call can run while the result is shown.
            buttonReadFromRadioCancel.Enabled = false;
            string captionReadToRado = GALVORIOResources.CaptionReadFromRadio;
            Hide();
            if (_serialManager != null)
            {
                _serialManager.Close();
                _serialManager = null;
            }
            Activate();
            this.TopMost = true;
            // The branches are checked in order: cancellation, then an error string, then an
            // exception, then success. Only the success branch keeps _afterMethod.
            if (e.Cancelled == true)
            {   // キャンセルボタン処理と同じように
                this.DialogResult = DialogResult.Cancel;
                _afterMethod = null;
            }
            else if (e.Result != null)
            {   // 通信エラー
                this.DialogResult = DialogResult.Abort;
                string msg = (string)e.Result;
                MessageBox.Show(this, msg, captionReadToRado,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                _afterMethod = null;
            }
            else if (e.Error != null)
            {   // 通信エラー
                this.DialogResult = DialogResult.Abort;
                MessageBox.Show(this, GALVORIOResources.Dialog00_09, captionReadToRado,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                _afterMethod = null;
            }
            else
            {   // 成功
                this.DialogResult = DialogResult.OK;
                captionReadToRado = GALVORIOResources.CaptionReadFromRadio;
                MessageBox.Show(this, GALVORIOResources.Dialog00_03, captionReadToRado,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.OK;
            }
            if (_afterMethod != null)
            {
                _afterMethod();
            }
        }

        /// <summary>
        /// Shows the success message and marks the fresh manager as read from the radio. It always
        /// returns true and assumes DoWork has already created _dataManager.
        /// </summary>
        internal bool runWorkerCompletedForALL()
        {
            string captionReadToRado = GALVORIOResources.CaptionReadFromRadio;
            MessageBox.Show(this, GALVORIOResources.Dialog00_03, captionReadToRado,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            _dataManager.ReadRadio = true;
            return true;
        }

        internal DataManager GetDataManager()
        {
            return _dataManager;
        }
    }
}
