/*
 * Drives a device over a serial link. It opens the port named in the registry and starts a
 * background thread that reads incoming bytes, and it offers blocking request methods that switch
 * the device into clone or adjust mode, read and write memory blocks in 16-byte chunks, and send
 * adjustment settings. Every request goes through sendSerial, which copies the frame into
 * _serialSendData, writes it and blocks on WaitEvent until the receive thread leaves a result in
 * _sStatus or the timeout ends; it retries up to SerialUtillty.RetryCount times. The receive
 * thread parses bytes according to _stRecv, so each request method sets that state before it
 * sends. A parsed reply is either handed to the handlers on ReadReceived or turned straight into a
 * status. Block transfers share SerialRecvReadData, _startAddr and _startDataAddr with those
 * handlers, which map each device address to a buffer offset. Start must succeed before any
 * request, and Close ends the receive thread.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

namespace LanreVel
{
    /// <summary>
    /// シリアル通信クラス
    /// </summary>
    class SerialManager
    {
        /// <summary>
        /// Raised on the receive thread with the assembled reply frame once its checksum and
        /// command checks pass. While any handler is attached the parser no longer signals success
        /// itself, so a handler must store what it needs, set _sStatus and set WaitEvent. Methods
        /// attach a handler just before their requests and detach it afterwards, while
        /// ReadBlockData replaces the whole list.
        /// </summary>
        internal event DataReadReceivedHandler ReadReceived;
        internal delegate void DataReadReceivedHandler(byte[] data);

        /// <summary>
        /// None until CloneStartCtrl or AdjStartCtrl switches the device, and again after an end
        /// method; while it is None the end methods send nothing and return Success.
        /// </summary>
        SerialUtillty.SerialMode _serialMode;
        /// <summary>
        /// Running count passed to Backgdworker.ReportProgress. Only the constructor and Start
        /// clear it, so it keeps rising across block calls, and the two-copy write methods rewind
        /// it so that the second copy reports the same values as the first.
        /// </summary>
        ushort _progressCont;
        SerialPort _myPort;
        /// <summary>
        /// Thread running ReceiveData for as long as the port stays open; Close waits for it to
        /// finish.
        /// </summary>
        Thread _receiveThread;

        /// <summary>
        /// serialWait reads CancellationPending after every wait except a reset, and the chunk
        /// loops report progress through it, so it must be set before any request other than a
        /// reset.
        /// </summary>
        internal BackgroundWorker Backgdworker { get; set; }
        /// <summary>
        /// When true, the chunk loops and the block read handlers report progress through
        /// Backgdworker.
        /// </summary>
        internal bool ProgressMode { get; set; }
        /// <summary>
        /// Handshake between the two threads: sendSerial resets it before each write and then waits
        /// on it, and the receive thread or a ReadReceived handler sets it once _sStatus holds the
        /// outcome.
        /// </summary>
        internal ManualResetEvent WaitEvent { get; set; }
        /// <summary>
        /// Buffer shared with the reply handlers. What an index means depends on the handler in
        /// use: an offset from the block start for readDataSave, a memory image indexed by map
        /// position for readBlockDataSave and the write methods, or a short word buffer for the
        /// clone word reads and the adjust reads. Callers set it before the request.
        /// </summary>
        internal byte[] SerialRecvReadData { get; set; }
        /// <summary>
        /// Set from the model information during mode start; it selects the ADJTxFreq encoding and
        /// the PTT value in ADJFreqTxStart.
        /// </summary>
        internal bool AKBKMode { get; set; }

        /// <summary>
        /// Number of reply bytes matched or stored so far, used as the index into _serialRecvData.
        /// sendSerial clears it before each write, the parsers clear it on a mismatch, and
        /// ReceiveData clears it when a read would run past SERIAL_BUFF_SIZE.
        /// </summary>
        int _serialBuffCnt = 0;
        /// <summary>
        /// Size of both frame buffers; a frame longer than this cannot be copied by sendSerial.
        /// </summary>
        const int SERIAL_BUFF_SIZE = 200;
        
        /// <summary>
        /// Byte sum of the reply frame so far, wrapping at 256, compared with the frame's last
        /// byte.
        /// </summary>
        byte _chkSum = 0;
        /// <summary>
        /// Result handed from the receive thread to the waiting sender. sendSerial sets it to
        /// Processing, so a wait that times out with no usable reply still sees Processing.
        /// </summary>
        SerialUtillty.SerialStatus _sStatus = SerialUtillty.SerialStatus.Success;

        /// <summary>
        /// Device address of the first chunk of the block in progress. Handlers subtract it from
        /// each reply's address to get an offset into SerialRecvReadData, and the block methods set
        /// it before their loops.
        /// </summary>
        ushort _startAddr = 0xFFFF;
        /// <summary>
        /// Position in SerialRecvReadData where the current block's data starts; readBlockDataSave
        /// adds it to the offset, and the write loops take their data from it.
        /// </summary>
        ushort _startDataAddr = 0xFFFF;

        /// <summary>
        /// Copy of the last frame sent. The reply checks and handlers read its command at index 1
        /// and its address at indexes 3 and 4 from here.
        /// </summary>
        byte[] _serialSendData;
        /// <summary>
        /// Reply frame being assembled: index 0 holds the start byte, 1 the command, 2 the length,
        /// then the data bytes.
        /// </summary>
        byte[] _serialRecvData;

        /// <summary>
        /// Values of AKBKMode: true selects the AK path and false the BK path.
        /// </summary>
        internal const bool AKBKMode_AK = true;
        internal const bool AKBKMode_BK = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SerialManager()
        {
            // Both frame buffers keep their SERIAL_BUFF_SIZE length for the life of the object and
            // are reused by every request.
            _serialRecvData = new byte[SERIAL_BUFF_SIZE];
            _serialSendData = new byte[SERIAL_BUFF_SIZE];
            _serialBuffCnt = 0;
            _progressCont = 0;
            // Starts unsignalled, so the first wait blocks until a reply arrives or the timeout
            // ends.
            WaitEvent = new ManualResetEvent(false);
        }
        /// <summary>
        /// 通信ポートオープン
        /// </summary>
        /// <returns></returns>
        internal bool Start()
        {
            // Any exception while building or opening the port ends here with false and no receive
            // thread. Examples are a registry value that is not a usable port name, or a port
            // already in use.
            try
            {
                _myPort = new SerialPort();
                _myPort.PortName = (string)GALVORIOUtility.GetRegistoryData(GALVORIOUtility.RegistoryDataType.COMPort);
                // Data bits and handshake stay at the SerialPort defaults. Both port timeouts are
                // copied from SerialUtillty.Timeout at open time, so later changes to that value
                // reach only serialWait.
                _myPort.BaudRate = SerialUtillty.Baudrate;
                _myPort.Parity = Parity.None;
                _myPort.StopBits = StopBits.One;
                _myPort.WriteTimeout = SerialUtillty.Timeout;
                _myPort.ReadTimeout = SerialUtillty.Timeout;
                _myPort.NewLine = "\r\n";
                _myPort.Open();
            }
            catch
            {
                return false;
            }

            // The progress count starts again at zero for each opened session.
            _progressCont = 0;

            // The thread starts only after Open has succeeded, because ReceiveData leaves its loop
            // as soon as IsOpen is false. It is a foreground thread, so it keeps the process alive
            // until Close closes the port.
            _receiveThread = new Thread(new ParameterizedThreadStart(ReceiveWork));
            _receiveThread.Start(this);

            return true;
        }
        /// <summary>
        /// Static entry point for the thread; the instance arrives as the start argument.
        /// </summary>
        internal static void ReceiveWork(object target)
        {
            ((SerialManager)target).ReceiveData();
        }
        // ---- clone mode change control --------------------------------
        internal enum RecvStatus : byte { CloneStart = 0, ADJStart, ModeChange, CMDWait, Reset };
        /// <summary>
        /// Selects how ReceiveDataChk parses incoming bytes. The receive thread reads it for each
        /// buffer it gets, so every request method sets it before sending.
        /// </summary>
        RecvStatus _stRecv;

        /// <summary>
        /// CLONEモードへ切り替え
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus CloneStartCtrl(DoWorkEventArgs e)
        {
            // The device answers this text command with a plain text phrase rather than a framed
            // reply, so the parser switches to the phrase matcher before anything is sent.
            _stRecv = RecvStatus.CloneStart;
            byte[] sndData = System.Text.Encoding.ASCII.GetBytes("bincln\r\n");
            SerialUtillty.SerialStatus result = sendSerial(sndData);
            // A cancel both marks the event args and falls into the failure branch below, so
            // e.Result is set as well.
            if (result == SerialUtillty.SerialStatus.Cancel){e.Cancel = true;}
            if (result != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return result;
            }
            // The mode is recorded before the model check so that CloneEndCtrl, called on failure,
            // skips its early return for None and actually sends the reset.
            _serialMode = SerialUtillty.SerialMode.Clone;

            // The model check switches the parser back to framed replies and leaves AKBKMode set
            // when the model data is accepted.
            result = chkModelInfo(e);
            if (result != SerialUtillty.SerialStatus.Success){CloneEndCtrl(false);}
            // The pause runs after success and failure alike, before control returns to the
            // caller.
            System.Threading.Thread.Sleep(500);
            return result;
        }
        /// <summary>
        /// モデル情報のチェック
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private SerialUtillty.SerialStatus chkModelInfo(DoWorkEventArgs e)
        {
            // Model data comes back in framed replies, so the parser leaves phrase matching here.
            _stRecv = RecvStatus.CMDWait;
            // The buffer is exactly one block long, so readDataSave puts each 16-byte chunk at its
            // offset from the block start. If Size is not a multiple of 16, the last chunk runs
            // past the end, and the handler reports Overflow.
            ushort readsize = MemoryMapTable.MemMapBlockTable[MemoryMapTable.MemMapBlockID.ModelInfo].Size;
            SerialRecvReadData = new byte[readsize];

            ReadReceived += new DataReadReceivedHandler(readDataSave);
            // When the checksum fails and a backup exists, ReadFlashBlock reads the backup too. It
            // moves _startAddr to the backup's start, so those bytes land at the same offsets and
            // replace the first copy.
            SerialUtillty.SerialStatus rcv = ReadFlashBlock(MemoryMapTable.MemMapBlockID.ModelInfo);
            if (rcv == SerialUtillty.SerialStatus.Success)
            {
                ModelInfoDao _modelDat = new ModelInfoDao();
                // ModelInfoDao checks the name and extracts the fields from the received bytes.
                if (_modelDat.ChkModelNameData(SerialRecvReadData))
                {
                    // AKBKMode changes only when the name check passes; otherwise it keeps its
                    // earlier value.
                    AKBKMode = System.Convert.ToBoolean( _modelDat.GetItemData(SerialRecvReadData ,ModelInfoDao.DaoItemId.AKBK) );
                    rcv = SerialUtillty.SerialStatus.Success;
                }
                else
                {
                    rcv = SerialUtillty.SerialStatus.Error;
                    // A model mismatch reports Dialog00_08, while a failed or timed-out read
                    // reports Dialog00_09.
                    e.Result = GALVORIOResources.Dialog00_08;
                }
            }
            else
            {
                if (rcv == SerialUtillty.SerialStatus.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                }
            }

            // A new delegate for the same method and instance removes the one added above, because
            // delegates compare by target and method. The buffer is then released.
            ReadReceived -= new DataReadReceivedHandler(readDataSave);
            SerialRecvReadData = null;

            return rcv;
        }
        /// <summary>
        /// カスタムファイルのチェック
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private SerialUtillty.SerialStatus chkCustomInfo(DoWorkEventArgs e)
        {
            _stRecv = RecvStatus.CMDWait;
            ushort readsize = MemoryMapTable.MemMapBlockTable[MemoryMapTable.MemMapBlockID.Version].Size;
            SerialRecvReadData = new byte[readsize];

            ReadReceived += new DataReadReceivedHandler(readDataSave);
            SerialUtillty.SerialStatus rcv = ReadE2PBlock(MemoryMapTable.MemMapBlockID.Version,false);
            if (rcv == SerialUtillty.SerialStatus.Success)
            {
                VersionDao _versionDat = new VersionDao();
                if (_versionDat.ChkCustomData(SerialRecvReadData))
                {
                    rcv = SerialUtillty.SerialStatus.Success;
                }
                else
                {
                    rcv = SerialUtillty.SerialStatus.Error;
                    e.Result = GALVORIOUtility.CustomErrMSG;
                }
            }
            else
            {
                if (rcv == SerialUtillty.SerialStatus.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Result = GALVORIOResources.Dialog00_09;
                }
            }

            ReadReceived -= new DataReadReceivedHandler(readDataSave);
            SerialRecvReadData = null;

            return rcv;


        }
        /// <summary>
        /// ADJUSTモードへ切り替え
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus AdjStartCtrl(DoWorkEventArgs e)
        {
            // Same sequence as CloneStartCtrl, except that the phrase matcher looks for the
            // adjust-mode reply and there is no closing pause.
            _stRecv = RecvStatus.ADJStart;
            byte[] sndData = System.Text.Encoding.ASCII.GetBytes("binadj\r\n");
            SerialUtillty.SerialStatus result = sendSerial(sndData);
            if (result == SerialUtillty.SerialStatus.Cancel) { e.Cancel = true; }
            if (result != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return result;
            }
            // Recorded before the model check so that CloneEndCtrl, called on failure, does not
            // return early.
            _serialMode = SerialUtillty.SerialMode.Adj;

            result = chkModelInfo(e);
            // A failed model check resets the device through CloneEndCtrl, which serves both
            // modes.
            if (result != SerialUtillty.SerialStatus.Success) { CloneEndCtrl(false); }
            return result;
        }
        /// <summary>
        /// クローンモード終了
        /// </summary>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus CloneEndCtrl(bool reset = false)
        {
            // With no mode active nothing is sent and Success is returned.
            if (_serialMode == SerialUtillty.SerialMode.None) 
            {
                return SerialUtillty.SerialStatus.Success;
            }

            // In Reset state the receive thread drops every byte, and serialWait waits
            // ResetTimeout and then reports Success. The result is therefore Success unless every
            // write attempt fails, in which case sendSerial returns Processing.
            _stRecv = RecvStatus.Reset;
            // RESET carries a single zero data byte.
            byte[] tmpData = { 0 };
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.RESET, ref tmpData);
            SerialUtillty.SerialStatus result = sendSerial(sendData);

            // The mode is cleared whatever the send returned, so a second call sends nothing.
            _serialMode = SerialUtillty.SerialMode.None;
            return result;
        }

        /// <summary>
        /// Sends SAVEADJ with a longer wait, optionally follows it with a reset, and leaves the
        /// mode at None. Like CloneEndCtrl, it does nothing while no mode is active.
        /// </summary>
        internal SerialUtillty.SerialStatus CloneSaveEndCtrl(bool reset = false)
        {
            if (_serialMode == SerialUtillty.SerialMode.None) 
            {
                return SerialUtillty.SerialStatus.Success;
            }

            // The save is answered by a framed reply, which RecvCmdCheck checks against the sent
            // command.
            _stRecv = RecvStatus.CMDWait;

            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.SAVEADJ);
            // SerialUtillty.Timeout is a shared static value that serialWait reads, so it is
            // raised to 9000 for this one request and put back straight after. The port's own
            // timeouts were fixed in Start and stay as they are.
            int sbackup = SerialUtillty.Timeout;
            SerialUtillty.Timeout = 9000;
            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            SerialUtillty.Timeout = sbackup;

            // The reset is sent whatever the write gave; a failed write stays the result, and the
            // reset result counts only after a successful write.
            if (reset == true)
            {
                _stRecv = RecvStatus.Reset;
                byte[] tmpData = { 0 };
                sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.RESET, ref tmpData);
                SerialUtillty.SerialStatus resetRet = sendSerial(sendData);
                if (sRet == SerialUtillty.SerialStatus.Success) { sRet = resetRet; }
            }

            _serialMode = SerialUtillty.SerialMode.None;
            return sRet;
        }

        /// <summary>
        /// データ保存部
        /// </summary>
        /// <param name="recvData"></param>
        private void readDataSave(byte[] recvData)
        {
            // Runs on the receive thread for each accepted reply. It sets WaitEvent on the success
            // and error paths alike, so an accepted frame never leaves the sender waiting for the
            // timeout.
            _sStatus = SerialUtillty.SerialStatus.Success;
            try
            {
                byte[] wSetAddr = new byte[2];
                wSetAddr[0] = _serialSendData[4];
                wSetAddr[1] = _serialSendData[3];
                // Bytes 3 and 4 of the sent frame hold the requested address, high byte first, and
                // swapping them into a little-endian pair rebuilds it. Example: sent bytes 0x01
                // 0x20 give 0x0120; with _startAddr 0x0100 the offset is 0x20, so the 16 data
                // bytes go to 0x20 through 0x2F.
                int iaddr = (int)BitConverter.ToInt16(wSetAddr, 0);
                iaddr -= _startAddr;
                // Reply bytes 5 to 20 are the 16 data bytes of one chunk.
                for (int iDataCnt = 5; iDataCnt <= 20; iDataCnt++)
                {
                    SerialRecvReadData[iaddr++] = recvData[iDataCnt];
                }
            }
            catch
            {
                //応答エラー
                _sStatus = SerialUtillty.SerialStatus.Overflow;
            }
            // The event is set after Overflow too, and sendSerial treats Overflow as a failed
            // attempt: it retries and, if the attempts run out, returns Overflow.
            WaitEvent.Set();

        }

        /// <summary>
        /// 全データ読み出し（for debug）
        /// </summary>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ReadDataAllDebug()
        {
            // Reads the whole EEPROM address range and then the whole flash range into one image,
            // with EEPROM at 0 to 0x7FFF and flash shifted up by 0x8000. SerialRecvReadData must
            // therefore already hold at least 65536 bytes.
            ushort startAddr, endAddr;
            SerialUtillty.SerialStatus sStatus = SerialUtillty.SerialStatus.Success;

            // _stRecv is not set here, so replies are parsed as frames only if an earlier call
            // left the state at CMDWait.
            ReadReceived += new DataReadReceivedHandler(readDataAllDebugSave);

            // Each pass asks for a single 16-byte chunk: the range end is start plus 15, so
            // ReadE2PBlock's loop runs once. The last start is 32752 (0x7FF0), which covers
            // addresses up to 0x7FFF; adding 16 gives 32768 and the loop ends.
            for (ushort iaddr = 0; iaddr < 32767; iaddr += 16)
            {
                startAddr = iaddr;
                endAddr = (ushort)(iaddr + 15);
                // The first failure stops this loop, but the flash loop still runs, and it is that
                // loop's status that is returned.
                sStatus = ReadE2PBlock(startAddr, endAddr);
                if (sStatus != SerialUtillty.SerialStatus.Success)
                {
                    break;
                }

                // With ProgressMode on, the count rises by 16 here for each chunk and by 1 more in
                // the handler.
                if (ProgressMode == true)
                {
                    _progressCont += 16;
                    Backgdworker.ReportProgress(_progressCont);
                }
            }

            for (ushort iaddr = 0; iaddr < 32767; iaddr += 16)
            {
                startAddr = iaddr;
                endAddr = (ushort)(iaddr + 15);
                sStatus = ReadFlashBlock(startAddr, endAddr);
                if (sStatus != SerialUtillty.SerialStatus.Success)
                {
                    break;
                }

                if (ProgressMode == true)
                {
                    _progressCont += 16;
                    Backgdworker.ReportProgress(_progressCont);
                }
            }

            ReadReceived -= new DataReadReceivedHandler(readDataAllDebugSave);

            return sStatus;
        }
        /// <summary>
        /// データ保存部
        /// </summary>
        /// <param name="recvData"></param>
        private void readDataAllDebugSave(byte[] recvData)
        {
            _sStatus = SerialUtillty.SerialStatus.Success;
            try
            {
                byte[] wSetAddr = new byte[2];
                wSetAddr[0] = _serialSendData[4];
                wSetAddr[1] = _serialSendData[3];
                // The address is used as an absolute image position, without subtracting
                // _startAddr.
                int iaddr = (int)BitConverter.ToInt16(wSetAddr, 0);
                if (_serialSendData[1] == (byte)SerialCmdCtrl.SirialSendCMD.RDF)
                {
                    // Replies to flash reads (RDF in the sent command byte) go 0x8000 higher.
                    // Example: the flash chunk at 0x0120 lands at 0x8120 through 0x812F.
                    iaddr += 0x8000;
                }
                for (int iDataCnt = 5; iDataCnt <= 20; iDataCnt++)
                {
                    SerialRecvReadData[iaddr++] = recvData[iDataCnt];
                }
                if (ProgressMode == true)
                {
                    _progressCont++;
                    Backgdworker.ReportProgress(_progressCont);
                }
           }
            catch
            {
                //応答エラー
                _sStatus = SerialUtillty.SerialStatus.Overflow;
            }
            WaitEvent.Set();
        }

        /// <summary>
        /// ブロックデータを読み出す
        /// </summary>
        /// <param name="blockId">MapBlockID</param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ReadBlockData(MemoryMapTable.MemMapBlockID blockId, bool initMode = false)
        {
            // SerialRecvReadData must already be a memory image large enough for the block's map
            // position and for its backup's position. An undefined id is refused before any state
            // changes.
            if (!Enum.IsDefined(typeof(MemoryMapTable.MemMapBlockID), blockId))
            {
                return SerialUtillty.SerialStatus.Error;
            }

            _stRecv = RecvStatus.CMDWait;
            // Assignment rather than += drops any handler still attached, so only
            // readBlockDataSave receives the replies.
            ReadReceived = new DataReadReceivedHandler(readBlockDataSave);

            SerialUtillty.SerialStatus eRet;
            // Map positions from 0x8000 upward are treated as flash and lower ones as EEPROM; the
            // chosen method also deals with the block's backup copy.
            if (MemoryMapTable.MemMapBlockTable[blockId].BlockPosition >= 0x8000)
            {
                eRet = ReadFlashBlock(blockId);
            }
            else
            {
                eRet = ReadE2PBlock(blockId, initMode);
            }

            // Removing the handler leaves ReadReceived empty, so later requests without a handler
            // of their own get plain status replies.
            ReadReceived -= new DataReadReceivedHandler(readBlockDataSave);

            return eRet;
        }
        /// <summary>
        /// 指定ブロックのデータ読み出し
        /// </summary>
        /// <param name="recvData"></param>
        private void readBlockDataSave(byte[] recvData)
        {
            _sStatus = SerialUtillty.SerialStatus.Success;
            try
            {
                byte[] wSetAddr = new byte[2];
                wSetAddr[0] = _serialSendData[4];
                wSetAddr[1] = _serialSendData[3];
                // The offset is the reply address minus the block's device start, plus its map
                // position, so the buffer holds a memory image. Example: a flash block at map
                // position 0x8120 is read from device address 0x0120, and the chunk at 0x0130
                // lands at 0x0130 - 0x0120 + 0x8120 = 0x8130.
                int iaddr = (int)BitConverter.ToInt16(wSetAddr, 0);
                iaddr -= _startAddr;
                iaddr += _startDataAddr;
                for (int iDataCnt = 5; iDataCnt <= 20; iDataCnt++)
                {
                    SerialRecvReadData[iaddr++] = recvData[iDataCnt];
                }
                if (ProgressMode == true)
                {
                    _progressCont++;
                    Backgdworker.ReportProgress(_progressCont);
                }
            }
            catch
            {
                //応答エラー
                _sStatus = SerialUtillty.SerialStatus.Overflow;
            }
            WaitEvent.Set();
        }

        #region "ReadFlashBlock"

        /// <summary>
        /// フラッシュブロックデータを読み出す
        /// </summary>
        /// <param name="blockId">MapBlockID</param>
        /// <param name="bE2PRead">E2Pから読み出す</param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ReadFlashBlock(MemoryMapTable.MemMapBlockID blockId, bool bE2PRead = true)
        {
            // An undefined id is refused before any request is sent.
            if (!Enum.IsDefined(typeof(MemoryMapTable.MemMapBlockID), blockId))
            {
                return SerialUtillty.SerialStatus.Error;
            }

             MemoryMapBlockTableData dat = MemoryMapTable.MemMapBlockTable[blockId];
            // Flash device addresses are map positions minus 0x8000. The end is exclusive and the
            // loop steps by 16, so a Size of 20 reads two chunks, 32 bytes in all.
            ushort startAddr = (ushort)(dat.BlockPosition - 0x8000);
            ushort endAddr = (ushort)(startAddr + dat.Size);

            // readBlockDataSave uses both values to place the data at the block's map position,
            // while readDataSave uses only _startAddr.
            _startDataAddr = dat.BlockPosition;
            _startAddr = startAddr;

            SerialUtillty.SerialStatus eRet = ReadFlashBlock(startAddr, endAddr);
            if (eRet != SerialUtillty.SerialStatus.Success)
            {
                return eRet;
            }

            // Only ModelInfo has a real checksum test; every other block passes here.
            if (checkSumData(blockId))
            {
                return SerialUtillty.SerialStatus.Success;
            }

            // eRet can only be Success at this point, so with no backup (0xFFFF) or with bE2PRead
            // false, a checksum mismatch is still returned as Success.
            if (dat.BakBlockPosition == 0xFFFF || !bE2PRead)
            {
                return eRet;
            }

            //チェックサムNG
            startAddr = dat.BakBlockPosition;
            endAddr = (ushort)(startAddr + dat.Size);

            // The backup sits in EEPROM, so its position is used as the device address directly.
            // Keeping _startDataAddr at BlockPosition makes readBlockDataSave write the backup
            // over the primary's slot, and the checksum is then tested again on those bytes.
            _startDataAddr = dat.BlockPosition;
            _startAddr = startAddr;

            eRet = ReadE2PBlock(startAddr, endAddr);
            if (eRet != SerialUtillty.SerialStatus.Success)
            {
                return eRet;
            }

            if (!checkSumData(blockId))
            {
                return SerialUtillty.SerialStatus.Error;
            }

            return SerialUtillty.SerialStatus.Success;
        }
        /// <summary>
        /// E2Pバックブロックデータを読み出す
        /// </summary>
        /// <param name="blockId">MapBlockID</param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ReadE2PBackBlock(MemoryMapTable.MemMapBlockID blockId)
        {
             // Reads only the EEPROM backup of a block, with no fallback to another copy.
             MemoryMapBlockTableData dat = MemoryMapTable.MemMapBlockTable[blockId];

            ushort startAddr = dat.BakBlockPosition ;
            ushort endAddr =(ushort)(startAddr + dat.Size);

            // Unlike the fallback in ReadFlashBlock, the backup's own position is the target, so
            // readBlockDataSave puts it beside the primary in the image rather than over it.
            _startDataAddr = dat.BakBlockPosition;
            _startAddr = startAddr;

            SerialUtillty.SerialStatus eRet = ReadE2PBlock(startAddr, endAddr);
            if (eRet != SerialUtillty.SerialStatus.Success)
            {
                return eRet;
            }

            if (!checkSumData(blockId))
            {
                return SerialUtillty.SerialStatus.Error;
            }
            return SerialUtillty.SerialStatus.Success;
        }

        /// <summary>
        /// 受信したブロックデータからチェックサムを確認
        /// </summary>
        /// <param name="blockId"></param>
        /// <returns></returns>
        private bool checkSumData(MemoryMapTable.MemMapBlockID blockId)
        {
            // Blocks with no case count as valid. For ModelInfo, the test runs on
            // SerialRecvReadData as it stands, whichever handler filled it.
            bool bRet = true;

            switch (blockId)
            {
                case MemoryMapTable.MemMapBlockID.ModelInfo:
                    ModelInfoDao modelDat = new ModelInfoDao();
                    bRet =modelDat.CheckSumData(this.SerialRecvReadData);
                    break;
                default:
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// フラッシュデータを読む
        /// </summary>
        /// <param name="startAddr"></param>
        /// <param name="endAddr"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ReadFlashBlock(ushort startAddr, ushort endAddr)
        {
            // Sends one RDF request per 16-byte chunk, from startAddr up to but not including
            // endAddr. Whatever is attached to ReadReceived handles the replies, and the first
            // failing chunk ends the loop with its status. If endAddr is not above startAddr,
            // nothing is sent and Success is returned.
            for (ushort iaddr = startAddr; iaddr < endAddr; iaddr += 16)
            {
                byte[] readAddr = BitConverter.GetBytes(iaddr);
                
                // BitConverter gives the low byte first on little-endian hardware, so the pair is
                // swapped to send the high byte first.
                byte[] tmpdata = { readAddr[1], readAddr[0] };
                byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.RDF, ref tmpdata);
                SerialUtillty.SerialStatus sRet = sendSerial(sendData);
                if (sRet != SerialUtillty.SerialStatus.Success)
                {
                    return sRet;
                }
            }
            return SerialUtillty.SerialStatus.Success;
        }
        /// <summary>
        /// E2Pブロックデータを読み出す
        /// </summary>
        /// <param name="blockId">MapBlockID</param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ReadE2PBlock(MemoryMapTable.MemMapBlockID blockId, bool initMode)
        {
            if (!Enum.IsDefined(typeof(MemoryMapTable.MemMapBlockID), blockId))
            {
                return SerialUtillty.SerialStatus.Error;
            }

             MemoryMapBlockTableData dat = MemoryMapTable.MemMapBlockTable[blockId];

            // For an EEPROM block, the map position is also the device address.
            ushort startAddr=dat.BlockPosition; 
            ushort endAddr = (ushort)(startAddr + dat.Size);

            _startDataAddr = dat.BlockPosition;
            _startAddr = startAddr;

            SerialUtillty.SerialStatus eRet = SerialUtillty.SerialStatus.Processing;
            // initMode skips the EEPROM copy and reads only the flash backup.
            if (!initMode)
            {
                eRet = ReadE2PBlock(startAddr, endAddr);
                if (eRet != SerialUtillty.SerialStatus.Success)
                {
                    return eRet;
                }

                // With no backup, the EEPROM read alone is the result.
                if (dat.BakBlockPosition == 0xFFFF)
                {
                    return eRet;
                }
            }
            // The backup is in flash, so 0x8000 is taken off its position, and its data lands at
            // its own position in the image. Example: a backup at 0x9000 with Size 0x40 reads
            // device addresses 0x1000 to 0x103F in four requests into 0x9000 to 0x903F.
            startAddr = (ushort)(dat.BakBlockPosition - 0x8000);
            endAddr = (ushort)(startAddr + dat.Size);

            _startDataAddr = dat.BakBlockPosition;
            _startAddr = startAddr;

            eRet = ReadFlashBlock(startAddr, endAddr);
            if (eRet != SerialUtillty.SerialStatus.Success)
            {
                return eRet;
            }

            return SerialUtillty.SerialStatus.Success;
        }
        /// <summary>
        /// E2Pデータを読む
        /// </summary>
        internal SerialUtillty.SerialStatus ReadE2PBlock(ushort startAddr, ushort endAddr)
        {
            // Same chunk loop as the flash reader but with the RE2P command; RecvCmdCheck then
            // requires a RE2P reply to repeat the address high byte.
            for (ushort iaddr = startAddr; iaddr < endAddr; iaddr += 16)
            {
                byte[] readAddr = BitConverter.GetBytes(iaddr);

                byte[] tmpdata = { readAddr[1], readAddr[0] };
                byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.RE2P, ref tmpdata);
                SerialUtillty.SerialStatus sRet = sendSerial(sendData);
                if (sRet != SerialUtillty.SerialStatus.Success)
                {
                    return sRet;
                }
            }
            return SerialUtillty.SerialStatus.Success;
        }

        /// <summary>
        /// E2P ワードライト
        /// </summary>
        /// <param name="writeAddr"></param>
        /// <param name="writeDat"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus CloneWriteE2PWord(ushort writeAddr, ushort writeDat)
        {
            // The payload is the address high byte first, a count of 2, then the value low byte
            // first on little-endian hardware. Example: address 0x0120 and value 0xABCD give 01 20
            // 02 CD AB. CloneWriteFLASHWord sends the value the other way round.
            byte[] bDatAddr = new byte[3 + 2];
            byte[] wData = BitConverter.GetBytes(writeDat);

            int bufCnt = 0;
            byte[] rAddr = BitConverter.GetBytes(writeAddr);

            bDatAddr[bufCnt++] = rAddr[1];
            bDatAddr[bufCnt++] = rAddr[0];
            bDatAddr[bufCnt++] = 2;
            bDatAddr[bufCnt++] = wData[0];
            bDatAddr[bufCnt++] = wData[1];

            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WE2PA, ref bDatAddr);

            return sendSerial(sendData);
        }
        #endregion

        #region "WriteFlashBlock"

        /// <summary>
        /// ブロックデータ書き込み
        /// </summary>
        /// <param name="blockId">MapBlockID</param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus WriteBlockData(MemoryMapTable.MemMapBlockID blockId, bool initMode = false)
        {
            // An undefined id is refused before the checksum step or any send.
            if (!Enum.IsDefined(typeof(MemoryMapTable.MemMapBlockID), blockId))
            {
                return SerialUtillty.SerialStatus.Error;
            }
            System.Console.WriteLine("★★ WriteBlockData blockId:{0}", blockId);

            // The checksum step runs before any bytes are sent, and it acts only for ModelInfo.
            setCheckSumData(blockId);

            _stRecv = RecvStatus.CMDWait;

            SerialUtillty.SerialStatus eRet;
            // Picks the store by map position, as ReadBlockData does. The write methods take their
            // data from SerialRecvReadData as a memory image, which must be set before the call.
            if (MemoryMapTable.MemMapBlockTable[blockId].BlockPosition >= 0x8000)
            {
                eRet = WriteFlashBlock(blockId);
            }
            else
            {
                eRet = WriteE2PBlock(blockId, initMode);
            }

            return eRet;
        }
        /// <summary>
        /// チェックサムデータ設定
        /// </summary>
        /// <param name="blockId"></param>
        private void setCheckSumData(MemoryMapTable.MemMapBlockID blockId)
        {
            // Only ModelInfo has a case; every other id changes nothing.
            switch (blockId)
            {
                case MemoryMapTable.MemMapBlockID.ModelInfo:
                    ModelInfoDao modelDat = new ModelInfoDao();
                    modelDat.SetCheckSumData();
                    break;
                default :
                    break;
            }

        }

        /// <summary>
        /// Flashブロックデータ書き込み
        /// </summary>
        /// <param name="blockId">MapBlockID</param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus WriteFlashBlock(MemoryMapTable.MemMapBlockID blockId)
        {
            if (!Enum.IsDefined(typeof(MemoryMapTable.MemMapBlockID), blockId))
            {
                return SerialUtillty.SerialStatus.Error;
            }

             // The progress count is saved so that the backup pass can start again from the same
             // value.
             ushort iProgressCntBak = _progressCont;
             MemoryMapBlockTableData dat = MemoryMapTable.MemMapBlockTable[blockId];

            //Flash
            _startDataAddr = dat.BlockPosition;
            // Both copies are written from the image at BlockPosition, so flash and EEPROM receive
            // the same bytes.
            ushort startAddr = (ushort)(dat.BlockPosition - 0x8000);
            ushort endAddr = (ushort)(startAddr + dat.Size);
            SerialUtillty.SerialStatus eRet = WriteFlashBlock(startAddr, endAddr);

            //EEPROM
            if (dat.BakBlockPosition == 0xFFFF || eRet != SerialUtillty.SerialStatus.Success)
            {
                return eRet;
            }
            // The backup is written only when one exists and the flash write succeeded; otherwise
            // the flash result is returned. Its EEPROM position is used directly as the device
            // address.
            _progressCont = iProgressCntBak;
            startAddr = dat.BakBlockPosition;
            endAddr = (ushort)(startAddr + dat.Size);
            eRet = WriteE2PBlock(startAddr, endAddr);

            return eRet;
        }
        /// <summary>
        /// Writes an EEPROM block and, unless initMode is set, its flash backup, both from the
        /// image at BlockPosition.
        /// </summary>
        internal SerialUtillty.SerialStatus WriteE2PBlock(MemoryMapTable.MemMapBlockID blockId, bool initMode)
        {
            if (!Enum.IsDefined(typeof(MemoryMapTable.MemMapBlockID), blockId))
            {
                return SerialUtillty.SerialStatus.Error;
            }

             ushort iProgressCntBak = _progressCont;
             MemoryMapBlockTableData dat = MemoryMapTable.MemMapBlockTable[blockId];

            // In initMode, the image bytes at the backup's position are first copied to the
            // primary position, so the EEPROM copy is rewritten from the backup. Example:
            // BlockPosition 0x0100, BakBlockPosition 0x9000 and Size 0x20 copy image 0x9000 to
            // 0x901F into 0x0100 to 0x011F.
            if (initMode)
            {
                ushort wAddr = dat.BlockPosition;
                for (ushort wBakAddr = dat.BakBlockPosition; wBakAddr < dat.BakBlockPosition + dat.Size; wBakAddr++)
                {
                    SerialRecvReadData[wAddr++] = SerialRecvReadData[wBakAddr];
                }
            }

            //EEPROM
            _startDataAddr = dat.BlockPosition;
            ushort startAddr = dat.BlockPosition;
            ushort endAddr = (ushort)(startAddr + dat.Size);
            SerialUtillty.SerialStatus eRet = WriteE2PBlock(startAddr, endAddr);

            //Flash
            if (initMode)
            {
                // In initMode, the flash backup is left as it was.
                return eRet;
            }
            if (dat.BakBlockPosition == 0xFFFF || eRet != SerialUtillty.SerialStatus.Success)
            {
                return eRet;
            }

            // The progress count is rewound, and the flash backup's device address is its map
            // position minus 0x8000.
            _progressCont = iProgressCntBak;
            startAddr = (ushort)(dat.BakBlockPosition - 0x8000);
            endAddr = (ushort)(startAddr + dat.Size);
            eRet = WriteFlashBlock(startAddr, endAddr);

            return eRet;
        }

        /// <summary>
        /// Flashにデータを書き込む
        /// </summary>
        /// <param name="startAddr"></param>
        /// <param name="endAddr"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus WriteFlashBlock(ushort startAddr, ushort endAddr)
        {
            // A missing image gives Error before anything is sent.
            if (SerialRecvReadData == null)
            {
                return SerialUtillty.SerialStatus.Error;
            }

            // Each WDF payload is 18 bytes: the chunk's device address high byte first, then 16
            // data bytes from the image, starting at _startDataAddr and moving on 16 per chunk.
            // Example: flash 0x0120 to 0x0140 with _startDataAddr 0x8120 sends image 0x8120 to
            // 0x812F, then 0x8130 to 0x813F.
            int iDatCnt = 18;
             byte[] sendBuf = new byte[iDatCnt];
            int iSrtDataAddr = _startDataAddr;

            SerialUtillty.SerialStatus eRet = SerialUtillty.SerialStatus.Processing;
            // The first failing chunk returns at once, so the chunks before it stay written.
            for (ushort iaddr = startAddr; iaddr < endAddr; iaddr += 16)
            {
                byte[] writeAddr = BitConverter.GetBytes(iaddr);
                sendBuf[0] = writeAddr[1];
                sendBuf[1] = writeAddr[0];

                for (int iCnt = 2; iCnt < iDatCnt; iCnt++)
                {
                    sendBuf[iCnt] = SerialRecvReadData[iSrtDataAddr++];
                }

                byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WDF, ref sendBuf);

                eRet = sendSerial(sendData);
                if (eRet != SerialUtillty.SerialStatus.Success)
                {
                    return eRet;
                }

                //Progress通知
                if (ProgressMode == true)
                {
                    _progressCont++;
                    Backgdworker.ReportProgress(_progressCont);
                }
            }
            return SerialUtillty.SerialStatus.Success;
        }
        /// <summary>
        /// E2Pにデータを書き込む
        /// </summary>
        /// <param name="startAddr"></param>
        /// <param name="endAddr"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus WriteE2PBlock(ushort startAddr, ushort endAddr)
        {
            // Same payload layout and loop as WriteFlashBlock but with the WE2P command. There is
            // no null test here, so SerialRecvReadData must be set.
            int iDatCnt = 18;
            byte[] sendBuf = new byte[iDatCnt];
            int iSrtDataAddr = _startDataAddr;

            for (ushort iaddr = startAddr; iaddr < endAddr; iaddr += 16)
            {
                byte[] writeAddr = BitConverter.GetBytes(iaddr);
                sendBuf[0] = writeAddr[1];
                sendBuf[1] = writeAddr[0];

                for (int iCnt = 2; iCnt < iDatCnt; iCnt++)
                {
                    sendBuf[iCnt] = SerialRecvReadData[iSrtDataAddr++];
                }

                byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WE2P, ref sendBuf);
                SerialUtillty.SerialStatus eRet = sendSerial(sendData);
                if (eRet != SerialUtillty.SerialStatus.Success)
                {
                    return eRet;
                }

                //Progress通知
                if (ProgressMode == true)
                {
                    _progressCont++;
                    Backgdworker.ReportProgress(_progressCont);
                }
            }
            return SerialUtillty.SerialStatus.Success;
        }
#endregion

        /// <summary>
        /// データクリア
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus DataClear(SerialCmdCtrl.CmdCLRDTDataType dataType)
        {
            // The single data byte is the data type, and the result is just the send status.
            byte[] tmpData = { (byte)dataType };
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.CLRDT, ref tmpData);

            SerialUtillty.SerialStatus sRet = sendSerial(sendData);

            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                return sRet;
            }
            return SerialUtillty.SerialStatus.Success;
        }


        #region "CloneFLASH"
        /// <summary>
        /// CloneFlash ワードリード
        /// </summary>
        /// <param name="e"></param>
        /// <param name="readAddr"></param>
        /// <param name="getData"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus CloneReadFLASHWord(DoWorkEventArgs e, ushort readAddr, out ushort getData)
        {
            // getData stays 0 on any failure.
            getData = 0;

            // clnReadFLASHSave copies the reply's data bytes into this two-byte buffer. _stRecv is
            // not set here, so replies are parsed as frames only if the state is already CMDWait.
            ReadReceived += new DataReadReceivedHandler(clnReadFLASHSave);
            byte[] readbyte = new byte[2];
            this.SerialRecvReadData = readbyte;

            //送信データ作成
            byte[] bDatAddr = new byte[3];
            int bufCnt = 0;

            byte[] rAddr = BitConverter.GetBytes(readAddr);
            bDatAddr[bufCnt++] = rAddr[1];
            bDatAddr[bufCnt++] = rAddr[0];
            // The payload is the address high byte first, then the byte count, 2.
            bDatAddr[bufCnt++] = 2;
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.RDFA, ref bDatAddr);

            SerialUtillty.SerialStatus sRet = sendSerial(sendData); //応答待ちする
            ReadReceived -= new DataReadReceivedHandler(clnReadFLASHSave);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }


            if (sRet == SerialUtillty.SerialStatus.Success)
            {
                //データ変換：上下逆転させてからushort変換する
                byte[] reverByte = BitConverter.GetBytes ((short)2);
                reverByte[0] = readbyte[1];
                reverByte[1] = readbyte[0];
                getData = BitConverter.ToUInt16(reverByte, 0);
            }
            return sRet;
        }
        private void clnReadFLASHSave(byte[] recvData)
        {
            // Reply byte 5 is the data count and the data start at byte 6, so a count of 2 copies
            // bytes 6 and 7.
            _sStatus = SerialUtillty.SerialStatus.Success;

            //cmd転送以降のデータ開始位置
            int tmpcnt = 0;
            // There is no try block: a count larger than the buffer throws into ReceiveData's
            // catch without setting WaitEvent, and the sender waits out its timeout.
            for (int i = 6; i <= 6 + Convert.ToInt16(recvData[5]) - 1; i++)
            {
                this.SerialRecvReadData[tmpcnt++] = recvData[i];
            }

            WaitEvent.Set();
         }

        /// <summary>
        /// CloneFlash ワードライト
        /// </summary>
        /// <param name="e"></param>
        /// <param name="writeAddr"></param>
        /// <param name="writeDat"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus CloneWriteFLASHWord(DoWorkEventArgs e, ushort writeAddr, ushort writeDat)
        {
            // Like CloneWriteE2PWord, but the value goes high byte first: 0xABCD at 0x0120 gives
            // 01 20 02 AB CD. No handler is attached, so the reply is checked for status only.
            byte[] bDatAddr = new byte[3 + 2];
            byte[] wData = BitConverter.GetBytes(writeDat);

            int bufCnt = 0;
            byte[] rAddr = BitConverter.GetBytes(writeAddr);

            bDatAddr[bufCnt++] = rAddr[1];
            bDatAddr[bufCnt++] = rAddr[0];
            bDatAddr[bufCnt++] = 2;
            bDatAddr[bufCnt++] = wData[1];
            bDatAddr[bufCnt++] = wData[0];

            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WDFA, ref bDatAddr);
            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            if (sRet == SerialUtillty.SerialStatus.Cancel) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            return sRet;
        }


        /// <summary>
        /// CloneFlash ブロックリード
        /// </summary>
        /// <param name="e"></param>
        /// <param name="readAddr"></param>
        /// <param name="getData"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus CloneReadFLASH(DoWorkEventArgs e, ushort readAddr, ref byte[] getData)
        {
            // The caller's array itself becomes the target, so the data appear in getData without
            // a copy, and its length sets the number of bytes requested.
            ReadReceived += new DataReadReceivedHandler(clnReadFLASHSave);
            this.SerialRecvReadData = getData;

            //送信データ作成
            byte[] bDatAddr = new byte[3];
            int bufCnt = 0;

            byte[] rAddr = BitConverter.GetBytes(readAddr);
            bDatAddr[bufCnt++] = rAddr[1];
            bDatAddr[bufCnt++] = rAddr[0];
            // Convert.ToByte throws OverflowException for a length above 255, before anything is
            // sent.
            bDatAddr[bufCnt++] = Convert.ToByte(getData.Length);
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.RDFA, ref bDatAddr);

            SerialUtillty.SerialStatus sRet = sendSerial(sendData); //応答待ちする
            ReadReceived -= new DataReadReceivedHandler(clnReadFLASHSave);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            // Unlike the word read, the bytes stay in the order they were received.
            return sRet;
        }

        #endregion

        /// <summary>
        /// ADJ　CH切り替え
        /// </summary>
        /// <param name="Channel"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJCHChg(byte Channel, DoWorkEventArgs e)
        {
            // The channel goes as a single data byte. With no handler attached, an accepted reply
            // frame alone gives Success.
            _stRecv = RecvStatus.CMDWait;
            byte[] tmpData = { Channel };
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.CHCHG, ref tmpData);

            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            return sRet;
        }
        /// <summary>
        /// ADJ 値保存
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJSaveData(DoWorkEventArgs e)
        {
            // Raises the shared timeout for one request, as CloneSaveEndCtrl does, but leaves the
            // mode and _serialMode unchanged.
            _stRecv = RecvStatus.CMDWait;
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.SAVEADJ);
            int sbackup = SerialUtillty.Timeout;
            SerialUtillty.Timeout = 9000;

            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            SerialUtillty.Timeout = sbackup;
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            return sRet;
        }
        /// <summary>
        /// ADJ data READ
        /// </summary>
        /// <param name="e"></param>
        /// <param name="Item"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJRamRead(byte Item, DoWorkEventArgs e)
        {
            // The caller must set SerialRecvReadData to at least two bytes beforehand, where
            // readDataSaveADJRamRead stores the reply value. A missing or shorter buffer ends in
            // Overflow.
            _stRecv = RecvStatus.CMDWait;
            byte[] tmpData = { Item };
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.RADJ, ref tmpData);

            ReadReceived += new DataReadReceivedHandler(readDataSaveADJRamRead);
            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            ReadReceived -= new DataReadReceivedHandler(readDataSaveADJRamRead);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            return sRet;
        }
        /// <summary>
        /// ADJ data READ ログ保存用
        /// </summary>
        /// <param name="e"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJADRead(byte channel, DoWorkEventArgs e)
        {
            _stRecv = RecvStatus.CMDWait;
            byte[] tmpData = { channel };
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.RAD, ref tmpData);

            // Same as ADJRamRead but with the RAD command and a channel byte, and the value lands
            // in the same two bytes.
            ReadReceived += new DataReadReceivedHandler(readDataSaveADJRamRead);
            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            ReadReceived -= new DataReadReceivedHandler(readDataSaveADJRamRead);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            return sRet;
        }



        /// <summary>
        /// ADJ data READ ResultをRecvDataに格納する
        /// </summary>
        /// <param name="recvData"></param>
        private void readDataSaveADJRamRead(byte[] recvData)
        {
            _sStatus = SerialUtillty.SerialStatus.Success;
            try
            {
                // Reads the assembled frame directly, which is the same array the handler was
                // given. Reply bytes 4 and 5 hold the value high byte first and are stored low
                // byte first. Example: 0x02 0x58 becomes {0x58, 0x02}, which BitConverter.ToUInt16
                // reads as 0x0258.
                SerialRecvReadData[1] = _serialRecvData[4];
                SerialRecvReadData[0] = _serialRecvData[5];
            }
            catch
            {
                //応答エラー
                _sStatus = SerialUtillty.SerialStatus.Overflow;
            }
            WaitEvent.Set();
        }



        // ---- ADJ control ----------------------------------------------
        internal SerialUtillty.SerialStatus ADJTxStart(SerialCmdCtrl.ITEM85Mode mode, SerialCmdCtrl.ADJSendCMD38 cmd38, ushort adjData, DoWorkEventArgs e)
        {
            // Sends four requests in a fixed order and stops at the first failure: two WADJ writes
            // set items 0xC0 and 0x85, the value goes out through ADJWriteData, and PTT with 1
            // comes last. ADJTxEnd sends PTT with 0.
            _stRecv = RecvStatus.CMDWait;

            //3ブロック：ADJ用Tx設定_i   //転送1：送信モードを 送信固定へ切替
            byte[] tmpData = { 0xC0, 0, 3 };
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WADJ, ref tmpData);
            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            //4ブロック：ADJ用Tx設定_ii   //転送2：送信モード指定
            byte[] tmpData2 = { 0x85, 0, (byte)mode };
            sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WADJ, ref tmpData2);
            sRet = sendSerial(sendData);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            //転送3：ADJ用
            byte[] adjDataArray = System.BitConverter.GetBytes(adjData);
            // The value goes high byte first, so 0x1234 becomes 12 34.
            byte[] adjData2 = { adjDataArray[1], adjDataArray[0] };
            sRet = ADJWriteData(cmd38, adjData2, e);
            // ADJWriteData has already set e.Cancel and e.Result on failure; the same values are
            // set again here.
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            //送信開始命令
            byte[] tmpData3 = { 1 };
            sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.PTT, ref tmpData3);
            sRet = sendSerial(sendData);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            return sRet;
        }
        /// <summary>
        /// 周波数調整
        /// </summary>
        internal SerialUtillty.SerialStatus ADJFreqTxStart(ushort txsbt, SerialCmdCtrl.ITEM85Mode mode, short adjFreqData, DoWorkEventArgs e)
        {
            // Same opening writes as ADJTxStart, but the value is written by ADJTxFreq, which
            // picks the AK or BK encoding.
            _stRecv = RecvStatus.CMDWait;

            //3ブロック：ADJ用Tx設定_i   //転送1：送信モードを 送信固定へ切替
            byte[] wByte = { 0xC0, 0, 3 };
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WADJ, ref wByte);
            SerialUtillty.SerialStatus result = sendSerial(sendData);
            if ((result == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (result != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return result;
            }

            //4ブロック：ADJ用Tx設定_ii   //転送2：送信モード指定
            byte[] wData2 = { 0x85, 0, (byte)mode };
            sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WADJ, ref wData2);
            result = sendSerial(sendData);
            if ((result == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (result != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return result;
            }

            //転送3：ADJ用
            result = ADJTxFreq(txsbt, adjFreqData, e);
            if (result != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return result;
            }

            //送信開始命令
            byte[] adjTxData = { 0x01 };
            // The PTT data is 3 only in BK mode with txsbt 1; every other case sends 1.
            if (!AKBKMode && txsbt == 1)
            {
                adjTxData[0] = 3;
            }
            sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.PTT, ref adjTxData);
            result = sendSerial(sendData);
            if ((result == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (result != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return result;
            }

            return result;
        }
        /// <summary>
        /// 周波数調整
        /// </summary>
        /// <param name="txsbt">BK</param>
        /// <param name="adjFreqData"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJTxFreq(ushort txsbt, short adjFreqData, DoWorkEventArgs e)
        {
            // AKBKMode, set from the model check, picks the encoding; the BK path also uses txsbt,
            // and the AK path ignores it.
            SerialUtillty.SerialStatus eRet = SerialUtillty.SerialStatus.Error;
            if (!AKBKMode)
            {
                eRet = ADJTxFreqBK(txsbt, adjFreqData, e);
            }
            else
            {
                eRet = ADJTxFreq(adjFreqData, e);
            }

            return eRet;
        }
        /// <summary>
        /// 調整値周波数（AK）
        /// </summary>
        /// <param name="adjData"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJTxFreq(short adjData, DoWorkEventArgs e)
        {
            // Splits the value into two one-byte items, each sent after a zero byte: the low 4
            // bits of the high byte, and the whole low byte. Example: 0x0A5C gives {0, 0x0A} and
            // {0, 0x5C}. -1 (0xFFFF) gives {0, 0x0F} and {0, 0xFF}, so only the lowest 12 bits are
            // sent.
            SerialUtillty.SerialStatus sRet = SerialUtillty.SerialStatus.Processing;
            byte[] adjFreqDatax2 = System.BitConverter.GetBytes(adjData);
            byte[] wOff2 = { 0, (byte)(adjFreqDatax2[1] & 0x0F) };
            byte[] wSlp2 = { 0, (byte)adjFreqDatax2[0] };
            // If AdjTxFreqItem is empty, nothing is sent and Processing is returned.
            foreach (SerialCmdCtrl.ADJSendCMD38 wcmd in SerialCmdCtrl.AdjTxFreqItem)
            {
                sRet = ADJWriteData(wcmd, wOff2, e);
                if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
                if (sRet != SerialUtillty.SerialStatus.Success)
                {
                    return sRet;
                }

                // The low byte goes to the item numbered one above the one that received the high
                // part.
                sRet = ADJWriteData((SerialCmdCtrl.ADJSendCMD38)(wcmd + 0x01), wSlp2, e);
                if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
                if (sRet != SerialUtillty.SerialStatus.Success)
                {
                    return sRet;
                }
            }
            return sRet;
        }
        /// <summary>
        /// 調整値周波数（BK）
        /// </summary>
        /// <param name="adjData"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJTxFreqBK(ushort txsbt, short adjData, DoWorkEventArgs e)
        {
            System.Console.WriteLine("ADJTxFreqBK txsbt:{0} adjData:{1}", txsbt, adjData);

            SerialUtillty.SerialStatus sRet = SerialUtillty.SerialStatus.Processing;
            // The signed value goes as two bytes, high byte first: -2 is 0xFFFE and goes as FF FE.
            // txsbt 0 selects TXBKFREQ, and any other value selects RXBKFREQ.
            byte[] wData = System.BitConverter.GetBytes(adjData);
            byte[] wData2 = { wData[1], wData[0] };
            SerialCmdCtrl.ADJSendCMD38 _cmdItem;
            if (txsbt == 0)
            {
                _cmdItem = SerialCmdCtrl.ADJSendCMD38.TXBKFREQ;
            }
            else
            {
                _cmdItem = SerialCmdCtrl.ADJSendCMD38.RXBKFREQ;
            }
            sRet = ADJWriteData(_cmdItem, wData2, e);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }

            return sRet;
        }


        /// <summary>
        /// 終了（AdjMode継続）
        /// </summary>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJTxEnd(DoWorkEventArgs e)
        {
            // Sends PTT with 0 and leaves _serialMode as it is, so a later end method still resets
            // the device.
            _stRecv = RecvStatus.CMDWait;

            //送信終了命令
            byte[] wByte = { 0 };
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.PTT, ref wByte);
            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            return sRet;
        }
        /// <summary>
        /// ADJ設定値write
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="writeData"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJWriteData(SerialCmdCtrl.ADJSendCMD38 itemNo, byte[] writeData, DoWorkEventArgs e)
        {
            _stRecv = RecvStatus.CMDWait;

            // The payload is the item number followed by writeData unchanged, so a two-byte value
            // makes a three-byte payload.
            byte[] tmpData = new byte[writeData.Length + 1];
            tmpData[0] = (byte)itemNo;
            Array.Copy(writeData, 0, tmpData, 1, writeData.Length);
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WADJ, ref tmpData);

            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            return sRet;
        }
        /// <summary>
        /// ADJ Rxモード切替
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus ADJRxModeChg(SerialCmdCtrl.ADJSendCMD38ITEMC1 mode, DoWorkEventArgs e)
        {
            // Writes item 0xC1 with a zero byte and the mode as data, in the same layout as the
            // 0xC0 and 0x85 writes in ADJTxStart.
            _stRecv = RecvStatus.CMDWait;

            //受信モード切替
            byte[] wData = { 0xC1, 0, (byte)mode };
            byte[] sendData = SerialCmdCtrl.GetSendCMD(SerialCmdCtrl.SirialSendCMD.WADJ, ref wData);
            SerialUtillty.SerialStatus sRet = sendSerial(sendData);
            if ((sRet == SerialUtillty.SerialStatus.Cancel)) { e.Cancel = true; }
            if (sRet != SerialUtillty.SerialStatus.Success)
            {
                e.Result = GALVORIOResources.Dialog00_09;
                return sRet;
            }

            return sRet;
        }

        /// <summary>
        /// Serial送信処理
        /// </summary>
        /// <param name="sndData"></param>
        /// <returns></returns>
        internal SerialUtillty.SerialStatus sendSerial(byte[] sndData)
        {
            // The status is set to Processing once, before the retry loop. A run in which every
            // attempt times out therefore returns Processing, and a retry that times out returns
            // what the attempt before it left, such as Error after a NAK.
            _sStatus = SerialUtillty.SerialStatus.Processing;
            //Serial Send データをコピー
            Array.Copy(sndData, 0, _serialSendData, 0, sndData.Length);

            // The frame was copied first because the reply checks compare against _serialSendData;
            // a frame longer than SERIAL_BUFF_SIZE makes Array.Copy throw.
            SerialUtillty.SerialStatus sRet;
            for (int i = 0; i < SerialUtillty.RetryCount; i++)
            {
                // Resetting before the write stops a late signal from the previous attempt from
                // releasing this wait, and clearing the counter makes the parser start again at
                // the start byte.
                WaitEvent.Reset();
                _serialBuffCnt = 0;
                // A failed write skips the wait and goes straight to the next attempt.
                if (serialSendExe(sndData))
                {
                    sRet = serialWait();

                    // Cancel and Success end the loop at once, while Error, Overflow and a
                    // timed-out Processing lead to another attempt.
                    if (sRet == SerialUtillty.SerialStatus.Cancel)
                    {
                        return SerialUtillty.SerialStatus.Cancel;
                    }

                    if (sRet == SerialUtillty.SerialStatus.Success)
                    {
                        return SerialUtillty.SerialStatus.Success;
                    }
                }
            }
            return _sStatus;
        }
        private SerialUtillty.SerialStatus serialWait()
        {
            // In Reset state no reply is parsed, so the wait runs for ResetTimeout and Success is
            // reported whatever came back.
            if (_stRecv == RecvStatus.Reset)
            {
                WaitEvent.WaitOne(SerialUtillty.ResetTimeout, false);               
                return SerialUtillty.SerialStatus.Success;
            }

            // The wait's result is not used; after a timeout, _sStatus still holds Processing.
            WaitEvent.WaitOne(SerialUtillty.Timeout, false);

            // The cancel check follows the wait even when a reply arrived, so a pending cancel
            // wins over a successful reply. ModeChange state skips the check.
            if (_stRecv != RecvStatus.ModeChange)
            {
                if (Backgdworker.CancellationPending)
                {
                    return SerialUtillty.SerialStatus.Cancel;
                }
            }            
            return _sStatus;
        }

        /// <summary>
        /// 送信
        /// </summary>
        /// <param name="sndData"></param>
        /// <returns></returns>
        internal bool serialSendExe(byte[] sndData)
        {
			// The pause comes before every write, the first one included, so each attempt costs at
			// least RetryInterval.
			System.Threading.Thread.Sleep(SerialUtillty.RetryInterval);
            
            try
            {
               // Any write exception, such as a write timeout or a closed port, counts as a failed
               // attempt.
               _myPort.Write(sndData, 0, sndData.Length);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 受信処理
        /// </summary>
        internal void ReceiveData()
        {
            // Without a port there is nothing to read, so the thread ends at once.
            if (_myPort == null)
            {
                return;
            }

            // The loop ends once Close has closed the port, and it checks BytesToRead again with
            // no pause whenever nothing is waiting.
            while (_myPort.IsOpen)
            {
                // Any exception in this block is swallowed and the loop carries on, including one
                // thrown by a ReadReceived handler.
                try
                {
                    //受信あり
                    int byteCount = _myPort.BytesToRead;
                    if(byteCount <= 0){continue;}

                    //受信バッファ
                    if ((_serialBuffCnt + byteCount) > SERIAL_BUFF_SIZE)
                    {
                        // If this read could push the frame past the buffer, the partial frame is
                        // dropped and parsing starts again. Example: 190 stored bytes plus 20 new
                        // ones is more than 200.
                        _serialBuffCnt = 0;
                    }

					byte[] buffer = new byte[byteCount];
					int bytesRead = 0;
					// Read may return fewer bytes than asked for, so it repeats until all the
					// counted bytes are in; the buffer then goes to ReceiveDataChk.
					while (bytesRead < byteCount)
					{
						int n = _myPort.Read(buffer, bytesRead, byteCount - bytesRead);
						bytesRead += n;
					}

					//受信データチェック
					ReceiveDataChk(ref buffer);
				}
				catch (Exception)
				{
                }
            }
        }

        /// <summary>
        /// 受信データのチェックを行う
        /// </summary>
        /// <param name="buffer">受信データ</param>
        /// <returns></returns>
        private void ReceiveDataChk(ref byte[] buffer)
        {
            // The state is read once per buffer, so a change made by a request method takes effect
            // from the next buffer; in Reset state the bytes are dropped.
            switch (_stRecv)
            {
                case RecvStatus.CloneStart:  //クローンモード開始用
                    RecvCloneStartChk(ref buffer);
                    break;
                case RecvStatus.ADJStart:
                    RecvADJStartChk(ref buffer);    //アジャストモード開始用
                    break;
                case RecvStatus.CMDWait:
                    RecvCMDDataChk(ref buffer);     //コマンド実行後の応答監視
                    break;
                case RecvStatus.ModeChange:
                    RecvModeChangeChk(ref buffer);
                    break;
                case RecvStatus.Reset: break;
            }
        }

        /// <summary>
        /// クローンスタート時の応答チェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool RecvCloneStartChk(ref byte[] buffer)
        {
            // Matches the incoming bytes one by one against the phrase, keeping the count in
            // _serialBuffCnt across buffers. A wrong byte resets the count without being compared
            // with the first character, so in "CChange Clone Mode" the second C breaks the match
            // and the phrase is never found. A complete match is noticed only when one more byte
            // is examined, in this buffer or the next.
            for (int count = 0; count < buffer.Length; count++)
            {
                if ("Change Clone Mode".Length == _serialBuffCnt)
                {
                    _sStatus = SerialUtillty.SerialStatus.Success;
                    WaitEvent.Set();
                    _serialBuffCnt = 0;
                    return true;
                }
                else if (Convert.ToByte(buffer[count]) != Convert.ToByte("Change Clone Mode"[_serialBuffCnt]))
                {
                    _serialBuffCnt = 0;
                }
                else if (Convert.ToChar(buffer[count]) == "Change Clone Mode"[_serialBuffCnt])
                {
                    _serialRecvData[_serialBuffCnt] = (byte)buffer[count];   //データを格納
                    _serialBuffCnt++;
                    continue;
                }
            }
            return true;
        }

        /// <summary>
        /// アジャストスタート時の応答チェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool RecvADJStartChk(ref byte[] buffer)
        {
            // Same matching rules as RecvCloneStartChk, with the adjust-mode phrase.
            for (int count = 0; count < buffer.Length; count++)
            {
                if ("Change Adjust Mode".Length == _serialBuffCnt)
                {
                    _sStatus = SerialUtillty.SerialStatus.Success;
                    WaitEvent.Set();
                    _serialBuffCnt = 0;
                    return true;
                }
                else if (Convert.ToByte(buffer[count]) != Convert.ToByte("Change Adjust Mode"[_serialBuffCnt]))
                {
                    _serialBuffCnt = 0;
                }
                else if (Convert.ToChar(buffer[count]) == "Change Adjust Mode"[_serialBuffCnt])
                {
                    _serialRecvData[_serialBuffCnt] = (byte)buffer[count];   //データを格納
                    _serialBuffCnt++;
                    continue;
                }
            }
            return true;
        }

        /// <summary>
        /// 通常モードでのチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void RecvCMDDataChk(ref byte[] buffer)
        {
            // A frame is a start byte, a command, a length L, L data bytes and a checksum, L + 4
            // bytes in all. The checksum must equal the byte sum of everything before it, modulo
            // 256. A byte that fails a check resets the count and is not stored, so it is not
            // tried again as a start byte.
            bool chkResult = true;
            for (int count = 0; count < buffer.Length; count++)
            {
                switch (_serialBuffCnt)
                {
                    case 0: chkResult = Recv_CheckSTX(buffer[count]); break;
                    case 1: chkResult = Recv_CheckCmd(buffer[count]); break;
                    case 2: chkResult = Recv_SetLength(buffer[count]); break;
                    default:
                        chkResult = true;
                        // _serialRecvData[2] is the stored length byte, and the current byte is
                        // the checksum once the count is three past it. Example: with L = 2, the
                        // checksum arrives when _serialBuffCnt is 5.
                        if (_serialRecvData[2] == (_serialBuffCnt - 3))
                        {
                            //size == receive check sum + now cnt
                            chkResult = Recv_CheckSum(buffer[count]);

                            if (chkResult)
                            {
                                chkResult = RecvCmdCheck();

                                if (chkResult)
                                {
                                    // With a handler attached, the handler decides the status and
                                    // sets the event; otherwise an accepted frame means Success.
                                    if (ReadReceived != null)
                                    {
                                        ReadReceived(_serialRecvData);
                                    }
                                    else
                                    {
                                        _sStatus = SerialUtillty.SerialStatus.Success;
                                        WaitEvent.Set();
                                    }
                                    // The checksum byte is neither summed nor stored, and
                                    // _serialBuffCnt stays at the frame end until sendSerial
                                    // clears it before the next request.
                                    continue;
                                }
                            }
                        }
                        break;
                }

                if (!chkResult)
                {
                    _serialBuffCnt = 0;
                }
                else
                {
                    //_chkSumに受信した値をすべて足したものを保持する
                    if (_serialBuffCnt == 0)
                    {
                        // The sum starts again at the start byte, and byte addition wraps; for
                        // example, bytes totalling 0x1F0 need the checksum 0xF0.
                        _chkSum = (byte)buffer[count];
                    }
                    else
                    {
                        _chkSum += (byte)buffer[count];
                    }
                    
                    _serialRecvData[_serialBuffCnt] = (byte)buffer[count];      //データを格納
                    _serialBuffCnt++;

                }
            }
        }

        /// <summary>
        /// コマンドチェック
        /// </summary>
        /// <returns></returns>
        private bool RecvCmdCheck()
        {
            // Where SCmdRetTable lists the sent command, the reply command must be the listed one.
            // Otherwise the frame is dropped without a signal, and the sender waits out its
            // timeout.
            byte SerialSndCmd = _serialSendData[1];
            byte SerialRcvCmd = _serialRecvData[1];

            if (SerialCmdCtrl.SCmdRetTable.ContainsKey(SerialSndCmd))
                {
                    byte retCmd = SerialCmdCtrl.SCmdRetTable[SerialSndCmd];
                    if (SerialRcvCmd != retCmd)
                    {
                        return false;
                    }
                }
            
            switch (((SerialCmdCtrl.SirialReciveCMD)SerialRcvCmd))
            {
                // Byte 3 must echo the sent command, or the frame is ignored. A zero in byte 4
                // ends the wait with Error, which sendSerial retries, and any other value accepts
                // the frame.
                case SerialCmdCtrl.SirialReciveCMD.ACKNAK:
                    {
                        if (_serialRecvData[3] != SerialSndCmd)
                        {
                            return false;
                        }
                        else
                        {
                            if (_serialRecvData[4] == 0x00)
                            {
                                _sStatus = SerialUtillty.SerialStatus.Error;
                                WaitEvent.Set();
                            }
                            else
                            {
                                break;
                            }
                        }
                        return false;
                    }
                // A RE2P reply must repeat the address high byte sent at index 3; a mismatch ends
                // the wait with Error.
                case SerialCmdCtrl.SirialReciveCMD.RE2P:
                    {
                        byte wsnd1 = _serialSendData[3];
                        byte wrcv1 = _serialRecvData[3];
                        if (wsnd1 != wrcv1)
                        {
                            _sStatus = SerialUtillty.SerialStatus.Error;
                            WaitEvent.Set();
                            return false;
                        }
                        break;
                    }
                // Write replies for EEPROM are checked the same way, on the address high byte
                // only.
                case SerialCmdCtrl.SirialReciveCMD.CMD_E2PWRR:
                    {
                        byte wsnd1 = _serialSendData[3];
                        byte wrcv1 = _serialRecvData[3];
                        if (wsnd1 != wrcv1)
                        {
                            _sStatus = SerialUtillty.SerialStatus.Error;
                            WaitEvent.Set();
                            return false;
                        }
                        break;
                    }
                // Page and flash write replies must repeat both address bytes, or the wait ends
                // with Error.
                case SerialCmdCtrl.SirialReciveCMD.CMD_PAGERR:
                case SerialCmdCtrl.SirialReciveCMD.CMD_FLWRR:
                    {
                        byte wsnd1 = _serialSendData[3];
                        byte wsnd2 = _serialSendData[4];
                        byte wrcv1 = _serialRecvData[3];
                        byte wrcv2 = _serialRecvData[4];
                        if (wsnd1 != wrcv1 || wsnd2 != wrcv2)
                        {
                            _sStatus = SerialUtillty.SerialStatus.Error;
                            WaitEvent.Set();
                            return false;
                        }
                        break;
                    }
                // A flash read reply must repeat both bytes of the requested address, or the wait
                // ends with Error.
                case SerialCmdCtrl.SirialReciveCMD.RDF:
                    {
                        byte wsnd1 = _serialSendData[3];
                        byte wsnd2 = _serialSendData[4];
                        byte wrcv1 = _serialRecvData[3];
                        byte wrcv2 = _serialRecvData[4];
                        byte wrcv3 = _serialRecvData[5];


                        byte wrcv1t = _serialRecvData[5];

                        if (wsnd1 != wrcv1 || wsnd2 != wrcv2 || wrcv3 != wrcv1t)
                        {
                            _sStatus = SerialUtillty.SerialStatus.Error;
                            WaitEvent.Set();
                            return false;
                        }
                        break;
                    }

                // Reply commands with no case pass without further checks.
                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// 先頭バイト受信の判定を行います。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Recv_CheckSTX(byte data)
        {
            //ヘッダチェック
            if (data != SerialCmdCtrl.CMD_STX)
            {
                // While a frame start is awaited, any byte other than CMD_STX is skipped.
                return false;
            }
            return true;
        }

        /// <summary>
        /// コマンド受信の判定を行います。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Recv_CheckCmd(byte data)
        {
            //コマンドチェック
            if (Enum.IsDefined(typeof(SerialCmdCtrl.SirialReciveCMD), data) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 　サイズのチェックを行います。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Recv_SetLength(byte data)
        {
            // The length byte is checked only for commands listed in SCmdRecvLengthTable; all
            // others accept any length.
            byte cmd = _serialRecvData[1];

            //可変長のコマンドならは無視する
            if (!SerialCmdCtrl.SCmdRecvLengthTable.ContainsKey(cmd))
            {
                return true;
            }

            byte dlength = SerialCmdCtrl.SCmdRecvLengthTable[cmd];
            // A table entry of N accepts a length byte of N - 3, so 21 accepts 18, and an entry of
            // 0xFF rejects every length.
            if ((dlength != 0xFF) && data == (dlength - 3))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// チェックサムのチェックを行います。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Recv_CheckSum(byte data)
        {
            if (_chkSum != data)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 切り替えた時の応答を受信して、切り替わったことを確認する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool RecvModeChangeChk(ref byte[] buffer)
        {

            // The mode-change reply is matched as the little-endian bytes of CMD_MODE_CHG_RET.
            // Non-matching bytes do not reset wpos, so other bytes may sit between the expected
            // ones.
            byte[] changeModeCmd = System.BitConverter.GetBytes(SerialCmdCtrl.CMD_MODE_CHG_RET);
            // wpos is local, so a sequence split over two buffers starts again from its first
            // byte.
            byte wpos = 0;
            foreach (byte data in buffer)
            {
                if (changeModeCmd[wpos] == data)
                {
                    ++wpos;
                }
                if (wpos == changeModeCmd.Length)
                {
                    _sStatus = SerialUtillty.SerialStatus.Success;
                    WaitEvent.Set();
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// クローズ
        /// </summary>
        internal void Close()
        {
            // Closing the port makes the receive loop's IsOpen test fail, and errors while closing
            // are ignored so that the thread is still joined.
            if (_myPort != null)
            {
                try
                {
                    _myPort.Close();
                }
                catch
                {
                    //受信クローズエラーの次の処理の為に処理を行わない
                }
            }

            try
            {
                if (_receiveThread != null)
                {
                    // Waits for the receive thread to leave its loop, so no handler runs after
                    // Close returns.
                    _receiveThread.Join();
                }
            }
            catch
            {
            }
        }
    }
}
