/*
 * Shows and edits the channel list as a grid of ChannelDataDao.DATA_NUM rows, where each row index
 * is the channel number passed to every DAO call. updateDisplay reads channel, tag, allocation,
 * priority and the digital and analog common settings, then fills every row while Initializing is
 * set, so CellValueChanged saves nothing during the fill. Enter or a double-click goes to
 * cellEditModeSet. It rolls a code value, toggles the priority channel, or opens the frequency,
 * tone or encryption dialog. The resulting cell change is written back by CellValueChanged. Cells
 * whose value comes from a common setting carry the lock color, and editing skips them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// チャンネル一覧
    /// </summary>
    public partial class FormChannel : ListFormBase
    {
        /// <summary>
        /// データ一覧の列項目。値は列番号で、デザイナーの Columns.AddRange の順と一致すること。
        /// </summary>
        internal enum ListDataItem
        {
            /// <summary>
            /// Counting from zero, No is column 0, Name is column 3 and DataCh is column 23, giving
            /// the designer's 24 columns.
            /// </summary>
            No, UsedFlg, PriCH, Name, Analog, RxFreq, TxFreq, RxUC, TxUC, CallMode, ToneEnc, ToneDec,
            SquelchLv, TxPower, Encryption, TalkMode, MonitorCh, TOT, Compander, CarrierSense, Arts, Save, SkyCh, DataCh
        }

        /// <summary>
        /// 1列が1項目のまま保存される列。トーン・秘話・名称・使用・優先は CellValueChanged で個別に保存する。
        /// </summary>
        static Dictionary<ListDataItem, ChannelDataDao.DaoItemId> DataIdToDao = new Dictionary<ListDataItem, ChannelDataDao.DaoItemId>()
        {
            { ListDataItem.Analog, ChannelDataDao.DaoItemId.Analog },
            { ListDataItem.RxFreq, ChannelDataDao.DaoItemId.RxFreq },
            { ListDataItem.TxFreq, ChannelDataDao.DaoItemId.TxFreq },
            { ListDataItem.RxUC, ChannelDataDao.DaoItemId.RxUC },
            { ListDataItem.TxUC, ChannelDataDao.DaoItemId.TxUC },
            { ListDataItem.CallMode, ChannelDataDao.DaoItemId.CallMode },
            { ListDataItem.SquelchLv, ChannelDataDao.DaoItemId.SquelchLv },
            { ListDataItem.TxPower, ChannelDataDao.DaoItemId.TxPower },
            { ListDataItem.TalkMode, ChannelDataDao.DaoItemId.TalkMode },
            { ListDataItem.MonitorCh, ChannelDataDao.DaoItemId.MonitorCh },
            { ListDataItem.TOT, ChannelDataDao.DaoItemId.TOT },
            { ListDataItem.Compander, ChannelDataDao.DaoItemId.Compander },
            { ListDataItem.CarrierSense, ChannelDataDao.DaoItemId.CarrierSense },
            { ListDataItem.Arts, ChannelDataDao.DaoItemId.Arts },
            { ListDataItem.Save, ChannelDataDao.DaoItemId.Save },
            { ListDataItem.SkyCh, ChannelDataDao.DaoItemId.SkyCh },
            { ListDataItem.DataCh, ChannelDataDao.DaoItemId.DataCh },
        };

        /// <summary>
        /// トーン列の一覧。キーはトーンモード×0x10000＋コードで、表示は CD036 の接頭辞＋コード
        /// (CTCSS 885 は "C-88.5"、DCS 23 は "D-023")。
        /// </summary>
        private static readonly Dictionary<int, string> toneList = toneCmbGet();

        /// <summary>
        /// Runs once, when the type initializes. Dictionary.Add throws on a repeated key, so a code
        /// listed twice would stop the type from loading.
        /// </summary>
        private static Dictionary<int, string> toneCmbGet()
        {
            // Key 0 is OFF, which is also the value updateDisplay falls back to for a tone
            // combination not in this list.
            Dictionary<int, string> list = new Dictionary<int, string>() { { 0, GALVORIOChannel.CD036[(byte)GALVORIOChannel.CD036Code.OFF] } };
            foreach (ushort code in GALVORIOChannel.CtcssToneList)
            {
                // The mode sits in the upper 16 bits and the ushort code in the lower 16, so each
                // mode and code pair gets its own key.
                list.Add(((int)GALVORIOChannel.CD036Code.CTCSS << 16) + code, GALVORIOChannel.CD036[(byte)GALVORIOChannel.CD036Code.CTCSS] + ((double)code / 10).ToString("F1"));
            }
            foreach (ushort code in GALVORIOChannel.DcsToneList)
            {
                // DCS codes are zero-padded to three digits.
                list.Add(((int)GALVORIOChannel.CD036Code.DCS << 16) + code, GALVORIOChannel.CD036[(byte)GALVORIOChannel.CD036Code.DCS] + code.ToString("000"));
            }
            return list;
        }

        /// <summary>
        /// コンストラクタ。メインアイテムは表示しないFormChannelの列を使うため、グリッドの設定はここで済ませる。
        /// </summary>
        public FormChannel()
        {
            InitializeComponent();

            // データグリットビュー設定
            DgvDataSet = dataGridViewDataSet;
            GALVORIOChannel channel = new GALVORIOChannel();
            // Only the transmit column gets the TX_FREQ_INHI entry. The receive column uses its
            // own GetBaseChannelList result.
            Dictionary<int, string> txFreqList = channel.GetBaseChannelList(GALVORIOChannel.FreqModeItem.Digital);
            txFreqList.Add(GALVORIOChannel.TX_FREQ_INHI, GALVORIOChannel.TX_FREQ_INHI_DISP);
            UICommon.DgvCmbColumnSet(columnAnalog, GALVORIOChannel.CD026);
            UICommon.DgvCmbColumnSet(columnRxFreq, channel.GetBaseChannelList(GALVORIOChannel.FreqModeItem.Digital));
            UICommon.DgvCmbColumnSet(columnTxFreq, txFreqList);
            UICommon.DgvCmbColumnSet(columnCallMode, GALVORIOChannel.CD027);
            // Both tone columns share toneList, so their cell values are the combined mode and
            // code keys.
            UICommon.DgvCmbColumnSet(columnToneEnc, toneList);
            UICommon.DgvCmbColumnSet(columnToneDec, toneList);
            UICommon.DgvCmbColumnSet(columnSquelchLv, GALVORIOChannel.CD205);
            UICommon.DgvCmbColumnSet(columnTxPower, GALVORIOChannel.CD028);
            UICommon.DgvCmbColumnSet(columnEncryption, GALVORIODigitalSet.EncrCmbGet());
            // These nine columns hold only the CD104 values, the same table cellEditModeSet rolls
            // for them.
            foreach (DataGridViewComboBoxColumn col in new DataGridViewComboBoxColumn[] { columnTalkMode, columnMonitorCh, columnTOT,
                columnCompander, columnCarrierSense, columnArts, columnSave, columnSkyCh, columnDataCh })
            {
                UICommon.DgvCmbColumnSet(col, GALVORIOCommonSet.CD104);
            }

            // 使用フラグ列(No列のダブルクリックで切替)
            dataGridViewDataSet.UseCulumnIndex = (int)ListDataItem.UsedFlg;
            // Hooks for DataGridViewExList: a paste filter per cell and an input check that
            // cellEditModeSet does not call.
            dataGridViewDataSet.CheckMethodPast = clipboardPastChk;
            dataGridViewDataSet.CheckMethod = ucDataChk;
            // Limits the name editor; the column's designer value of 0 would mean no limit.
            columnChName.MaxByteLength = GALVORIOCommonSet.TB001Max;

            // 行番号をデータ番号として使うため並べ替えを禁止する
            foreach (DataGridViewColumn col in dataGridViewDataSet.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 行追加(No 1～100)
            for (int i = 0; i < ChannelDataDao.DATA_NUM; i++)
            {
                // Only the No column is filled here; every other cell stays empty until Load calls
                // updateDisplay.
                dataGridViewDataSet.Rows.Add(new object[] { (i + 1).ToString() });
            }

            // Keeps CellValueChanged and ucDataChk idle until Load has filled the rows.
            Initializing = true;
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        private void FormChannel_Load(object sender, EventArgs e)
        {
            // The order matters: fill with saving suppressed, set row colors, then clear
            // Initializing and only afterwards enable the grid's data checks, so only user edits
            // are checked and saved.
            Initializing = true;
            updateDisplay();
            dataGridViewDataSet.InitRowSelectColor();

            Initializing = false;
            dataGridViewDataSet.DataChkDisable = false;
        }

        /// <summary>
        /// データ表示更新。CH毎設定でない項目は共通設定の値をロック色で表示する。
        /// </summary>
        private void updateDisplay()
        {
            // The row index doubles as channel number. chList must not outnumber the grid rows,
            // and mTag needs an entry for each channel.
            List<ChannelData> chList = new ChannelDataDao().GetChannelListData();
            List<TagData> mTag = new TagDataDao().GetTagListData(TagDataDao.TagID.Ch);
            AlllocationDataDao allDao = new AlllocationDataDao();
            int priCh = (int)new CommonDao().GetItemData(CommonDao.DaoItemId.PriorityCH);

            DCRSetDataDao dcrDao = new DCRSetDataDao();
            // These common settings decide whether the UC, call mode, encryption and squelch cells
            // show per-channel values or a locked common value.
            bool ucCh = Convert.ToBoolean(dcrDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalTypeUC));
            int userCode = Convert.ToInt32(dcrDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalUserCode));
            byte digitalType = Convert.ToByte(dcrDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalType));
            bool encCh = Convert.ToByte(dcrDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryType)) == (byte)GALVORIODigitalSet.CD017Enum.CH;
            int encCommon = GALVORIODigitalSet.GetEncryptionDisp(false, true, Convert.ToByte(dcrDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryCodeAll)),
                Convert.ToInt32(dcrDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalEncryCodeInput)));
            AnalogSetDataDao analogDao = new AnalogSetDataDao();
            bool sqlCh = Convert.ToByte(analogDao.GetItemData(AnalogSetDataDao.DaoItemId.AnalogSqlSet)) == (byte)GALVORIODigitalSet.CD017Enum.CH;
            byte sqlCommon = Convert.ToByte(analogDao.GetItemData(AnalogSetDataDao.DaoItemId.AnalogSql));

            // Every cell is set through the indexer while Initializing is true, so values replaced
            // here, such as an unknown tone shown as 0, are not written back.
            for (int i = 0; i < chList.Count; i++)
            {
                ChannelData ch = chList[i];
                // 0:使用中 1:未使用
                dataGridViewDataSet[(int)ListDataItem.UsedFlg, i].Value = allDao.GetAlllocationData(AlllocationDataDao.DaoItemId.CH, i);
                // Only the row equal to the stored priority channel shows the mark.
                dataGridViewDataSet[(int)ListDataItem.PriCH, i].Value = (i == priCh) ? GALVORIOChannel.PriCHDisp : string.Empty;
                dataGridViewDataSet[(int)ListDataItem.Name, i].Value = mTag[i].Tag;
                dataGridViewDataSet[(int)ListDataItem.Analog, i].Value = Convert.ToByte(ch.AnalogCH);
                dataGridViewDataSet[(int)ListDataItem.RxFreq, i].Value = (int)ch.RxFreq;
                dataGridViewDataSet[(int)ListDataItem.TxFreq, i].Value = (int)ch.TxFreq;
                // When UC is not set per channel, every row shows the common user code and is
                // locked.
                cellSet(ListDataItem.RxUC, i, ucCh ? ch.RxUC : userCode, ucCh);
                cellSet(ListDataItem.TxUC, i, ucCh ? ch.TxUC : userCode, ucCh);
                // CD100 の UCモード/個別モードは CD027 の UC/個別 と同じ値
                cellSet(ListDataItem.CallMode, i, digitalType == (byte)GALVORIODigitalSet.CD100Enum.CHSet ? Convert.ToByte(ch.CallMode) : digitalType,
                    digitalType == (byte)GALVORIODigitalSet.CD100Enum.CHSet);
                // Rebuilds the toneList key; for example, mode m with code 885 gives m × 65536 +
                // 885.
                int tone = (ch.ToneEnc << 16) + ch.ToneEncCode;
                dataGridViewDataSet[(int)ListDataItem.ToneEnc, i].Value = toneList.ContainsKey(tone) ? tone : 0;
                tone = (ch.ToneDec << 16) + ch.ToneDecCode;
                dataGridViewDataSet[(int)ListDataItem.ToneDec, i].Value = toneList.ContainsKey(tone) ? tone : 0;
                // With squelch not set per channel, each row shows the common level, locked.
                cellSet(ListDataItem.SquelchLv, i, sqlCh ? ch.SquelchLv : sqlCommon, sqlCh);
                dataGridViewDataSet[(int)ListDataItem.TxPower, i].Value = ch.TxPower;
                // With encryption not set per channel, each row shows encCommon, computed once
                // before the loop.
                cellSet(ListDataItem.Encryption, i, encCh ? GALVORIODigitalSet.GetEncryptionDisp(true, ch.Encryption, ch.EncryptionNo, ch.EncryptionCode) : encCommon, encCh);
                dataGridViewDataSet[(int)ListDataItem.TalkMode, i].Value = Convert.ToByte(ch.TalkMode);
                dataGridViewDataSet[(int)ListDataItem.MonitorCh, i].Value = Convert.ToByte(ch.MonitorCh);
                // TOTは開く・新規・読込のたびに全CHでONにされる(SetChannelDatToTSet)ため編集不可
                cellSet(ListDataItem.TOT, i, Convert.ToByte(ch.TOT), false);
                dataGridViewDataSet[(int)ListDataItem.Compander, i].Value = Convert.ToByte(ch.Compander);
                dataGridViewDataSet[(int)ListDataItem.CarrierSense, i].Value = Convert.ToByte(ch.CarrierSense);
                dataGridViewDataSet[(int)ListDataItem.Arts, i].Value = Convert.ToByte(ch.Arts);
                dataGridViewDataSet[(int)ListDataItem.Save, i].Value = Convert.ToByte(ch.Save);
                dataGridViewDataSet[(int)ListDataItem.SkyCh, i].Value = Convert.ToByte(ch.SkyCh);
                dataGridViewDataSet[(int)ListDataItem.DataCh, i].Value = Convert.ToByte(ch.DataCh);
            }
        }

        /// <summary>
        /// 値とロック状態の設定。ロック色のセルは編集・貼付けできない。
        /// </summary>
        private void cellSet(ListDataItem item, int rowIndex, object value, bool edit)
        {
            // The back color is the lock state itself: cellEditModeSet checks for
            // DGV_LOCK_BAKCOLOR. Color.Empty lets the cell inherit the grid style again.
            dataGridViewDataSet[(int)item, rowIndex].Value = value;
            dataGridViewDataSet[(int)item, rowIndex].Style.BackColor = edit ? Color.Empty : UICommon.DGV_LOCK_BAKCOLOR;
        }

        /// <summary>
        /// 画面再表示要求(デジタル・秘話・コール・アナログの設定変更時)
        /// </summary>
        public override void Refresh()
        {
            // Used after settings elsewhere change and after priority or auto-name edits here. The
            // flag stops the refill from being saved back.
            Initializing = true;
            updateDisplay();
            Initializing = false;
        }

        /// <summary>
        /// データグリットView KeyDownイベント
        /// </summary>
        private void dataGridViewDataSet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter takes the same path as a double-click on the current cell.
                cellEditModeSet(dataGridViewDataSet.CurrentCell.ColumnIndex, dataGridViewDataSet.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// データグリットView DoubleClick
        /// </summary>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            cellEditModeSet(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// セル編集モード遷移。コード表の列は値を順に切り替え、周波数・トーン・秘話のセルは選択画面を開く。
        /// </summary>
        private void cellEditModeSet(int columnIndex, int rowIndex)
        {
            // 未使用行・ロックセルは処理しない
            if (rowIndex < 0 || dataGridViewDataSet.Rows[rowIndex].ReadOnly ||
                dataGridViewDataSet[columnIndex, rowIndex].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
            {
                // Header clicks, read-only rows and locked cells end here, with no change.
                return;
            }

            DataGridViewCell cell = dataGridViewDataSet[columnIndex, rowIndex];
            switch ((ListDataItem)columnIndex)
            {
                case ListDataItem.Analog:                   // D/A
                    // DgvValueRollSet gets only the code table, not this cell or row.
                    dataGridViewDataSet.DgvValueRollSet(GALVORIOChannel.CD026);
                    break;

                case ListDataItem.CallMode:                 // 通信方式
                    dataGridViewDataSet.DgvValueRollSet(GALVORIOChannel.CD027);
                    break;

                case ListDataItem.SquelchLv:                // スケルチ
                    dataGridViewDataSet.DgvValueRollSet(GALVORIOChannel.CD205);
                    break;

                case ListDataItem.TxPower:                  // 送信出力
                    dataGridViewDataSet.DgvValueRollSet(GALVORIOChannel.CD028);
                    break;

                case ListDataItem.TalkMode:                 // OFF/ON
                case ListDataItem.MonitorCh:
                case ListDataItem.Compander:
                case ListDataItem.CarrierSense:
                case ListDataItem.Arts:
                case ListDataItem.Save:
                case ListDataItem.SkyCh:
                case ListDataItem.DataCh:
                    dataGridViewDataSet.DgvValueRollSet(GALVORIOCommonSet.CD104);
                    break;

                case ListDataItem.PriCH:                    // 優先CH(同じ行なら解除)
                    // Pressing on the current priority row sets CHDisable; any other row becomes
                    // the priority channel. CellValueChanged ignores PriCH, so the setting is
                    // saved directly and Refresh redraws the marks.
                    CommonDao commonDao = new CommonDao();
                    int priCh = (int)commonDao.GetItemData(CommonDao.DaoItemId.PriorityCH);
                    commonDao.SetItemData(CommonDao.DaoItemId.PriorityCH, (priCh == rowIndex) ? (int)GALVORIOChannel.CHDisable : rowIndex);
                    Refresh();
                    break;

                case ListDataItem.RxFreq:                   // 周波数
                case ListDataItem.TxFreq:
                    FormChannelFreq freqForm = new FormChannelFreq();
                    // 送信禁止などリスト外の値ではリスト先頭を選択状態にする
                    freqForm.FreqNo = ((int)cell.Value < GALVORIOChannel.DIGITAL_CH_NUM) ? (int)cell.Value : 0;
                    // Keeps the opening number so that closing the dialog unchanged leaves the
                    // cell alone and triggers no save.
                    int freqNo = freqForm.FreqNo;
                    freqForm.FreqMode = (byte)dataGridViewDataSet[(int)ListDataItem.Analog, rowIndex].Value;
                    freqForm.ShowDialog(this);
                    if (freqForm.FreqNo != freqNo)
                    {
                        cell.Value = freqForm.FreqNo;
                    }
                    freqForm.Dispose();
                    break;

                case ListDataItem.ToneEnc:                  // トーン
                case ListDataItem.ToneDec:
                    FormChannelTone toneForm = new FormChannelTone();
                    // Splits the combined key: the upper 16 bits give the mode and the lower 16
                    // bits the code.
                    toneForm.ToneMode = (byte)((int)cell.Value >> 16);
                    toneForm.ToneCode = (int)cell.Value & 0xFFFF;
                    toneForm.ShowDialog(this);
                    // Assigns only on a real change, because each assignment raises
                    // CellValueChanged and saves.
                    if (((toneForm.ToneMode << 16) + toneForm.ToneCode) != (int)cell.Value)
                    {
                        cell.Value = (toneForm.ToneMode << 16) + toneForm.ToneCode;
                    }
                    toneForm.Dispose();
                    break;

                case ListDataItem.Encryption:               // 秘話コード
                    FormEncryption encForm = new FormEncryption();
                    encForm.EncryptionNo = Convert.ToByte(cell.Value);
                    encForm.ShowDialog(this);
                    // キャンセル(255)とマニュアルは変更しない
                    if (encForm.EncryptionNo < GALVORIODigitalSet.EncrNoALLManual && encForm.EncryptionNo != (int)cell.Value)
                    {
                        // The dialog's byte is stored as int, the same type updateDisplay puts in
                        // this column.
                        cell.Value = (int)encForm.EncryptionNo;
                    }
                    encForm.Dispose();
                    break;
            }
        }

        /// <summary>
        /// 値変更イベント。行番号をチャンネル番号として保存する。
        /// </summary>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips grid fills and header cells.
            if (Initializing || e.RowIndex < 0)
            {
                return;
            }

            ChannelDataDao dao = new ChannelDataDao();
            object value = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value;

            switch ((ListDataItem)e.ColumnIndex)
            {
                // No is not stored, and PriCH is saved in cellEditModeSet instead.
                case ListDataItem.No:
                case ListDataItem.PriCH:
                    break;

                case ListDataItem.UsedFlg:                  // 使用フラグ
                    // The row index is the channel's slot in the allocation data.
                    new AlllocationDataDao().SetAlllocationData(AlllocationDataDao.DaoItemId.CH, e.RowIndex, value);
                    break;

                case ListDataItem.Name:                     // CH名称
                    // Names go to the tag data, not the channel data.
                    new TagDataDao().SetTagData(TagDataDao.TagID.Ch, e.RowIndex, (string)value);
                    break;

                case ListDataItem.ToneEnc:                  // 送信トーン
                    // One tone cell becomes two stored items: the mode from the upper 16 bits and
                    // the code from the lower 16.
                    dao.SetChannelItemData(e.RowIndex, ChannelDataDao.DaoItemId.ToneEnc, (byte)((int)value >> 16));
                    dao.SetChannelItemData(e.RowIndex, ChannelDataDao.DaoItemId.ToneEncCode, (int)value & 0xFFFF);
                    break;

                case ListDataItem.ToneDec:                  // 受信トーン
                    dao.SetChannelItemData(e.RowIndex, ChannelDataDao.DaoItemId.ToneDec, (byte)((int)value >> 16));
                    dao.SetChannelItemData(e.RowIndex, ChannelDataDao.DaoItemId.ToneDecCode, (int)value & 0xFFFF);
                    break;

                case ListDataItem.Encryption:               // 秘話コード(リスト選択時はマニュアル入力を消す)
                    dao.SetChannelItemData(e.RowIndex, ChannelDataDao.DaoItemId.EncryptionNo, Convert.ToByte(value));
                    // The encryption flag is on for any number except EncrNoOFF.
                    dao.SetChannelItemData(e.RowIndex, ChannelDataDao.DaoItemId.Encryption, (int)value != GALVORIODigitalSet.EncrNoOFF);
                    dao.SetChannelItemData(e.RowIndex, ChannelDataDao.DaoItemId.EncryptionCode, 0);
                    break;

                default:
                    // Any column reaching this branch must be in DataIdToDao, or the lookup throws
                    // KeyNotFoundException.
                    dao.SetChannelItemData(e.RowIndex, DataIdToDao[(ListDataItem)e.ColumnIndex], value);
                    break;
            }
        }

        /// <summary>
        /// UC入力チェック(共通のユーザーコードと同じ範囲)
        /// </summary>
        private bool ucDataChk(DataGridViewCellEventArgs e)
        {
            // Only the two UC columns are checked; every other column, and any call during a fill,
            // passes.
            if (Initializing || (e.ColumnIndex != (int)ListDataItem.RxUC && e.ColumnIndex != (int)ListDataItem.TxUC))
            {
                return true;
            }
            // Checks the shown text against the TB101 range with message EI001; the result decides
            // whether the entry is accepted.
            return dataGridViewDataSet.DgvTBLDataNumChkUndo(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].FormattedValue.ToString(),
                YCETBData.TBdataID.TB101, GALVORIOResources.EI001, e);
        }

        /// <summary>
        /// 名称自動付与ボタンクリック
        /// </summary>
        private void buttonChannelAutoName_Click(object sender, EventArgs e)
        {
            // 現在表示中の行の名称をひな形にする
            int target = dataGridViewDataSet.CurrentRow.Index;
            TagAutoConvFormat convFormat = new TagAutoConvFormat();
            // The current row's name is the template; a null name becomes an empty string through
            // Convert.ToString.
            convFormat.BaseFormat = Convert.ToString(dataGridViewDataSet[(int)ListDataItem.Name, target].Value);

            // 名称のフォーマットが不正な場合は警告を表示し終了
            if (!convFormat.GetTagFormatInfo())
            {
                // Warns with "CH" filled into the message and changes nothing.
                MessageBox.Show(string.Format(GALVORIOResources.Dialog00_37, "CH"), buttonChannelAutoName.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 自動名称変換の確認メッセージを表示
            if (MessageBox.Show(string.Format(GALVORIOResources.Dialog00_38, convFormat.MSGFormat), buttonChannelAutoName.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Names are written to the tag data from the current row on. Refresh then reloads
            // them, because the grid cells were not changed directly.
            new TagDataDao().SetAutoTagData(TagDataDao.TagID.Ch, convFormat, target);
            Refresh();
        }

        /// <summary>
        /// クリップボード貼付け時データチェック(No・優先列には貼り付けない)
        /// </summary>
        private bool clipboardPastChk(int colIndex, int rowIndex, ref string setData)
        {
            // Pasting is allowed into every column except No and PriCH; setData is left unchanged.
            return colIndex != (int)ListDataItem.No && colIndex != (int)ListDataItem.PriCH;
        }
    }
}
