/*
 * Builds and runs an adjustment dialog for a device on a serial link. The constructor lays out a
 * table of adjustment items from two dictionaries keyed by AdjItemID, and one BackgroundWorker
 * runs every serial sequence. Each handler sets _adjSerial and starts the worker. DoWork branches
 * on that field and stores formatted readings in label Tags, and the completion handler copies
 * them to the labels, enables the per-item START buttons or closes the form. After a successful
 * Start, _adjStart makes Cancel and closing send an End sequence first. Only the last pass through
 * FormClosing closes the SerialManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace LanreVel {

	/// <summary>
	/// FormAdjControl の概要の説明です。
	/// </summary>
	public partial class FormAdjControl : System.Windows.Forms.Form {

		#region ユーザ定義

		/// <summary>
		/// This is a key of the channel dictionary, matched against SelectedValue, not a list
		/// index.
		/// </summary>
		private const int INIT_CH_NO_MENKYO = 18;

		/// <summary>
		/// The declaration order is the table row order: item N goes in row N. The LINE entries are
		/// thin separator rows with no entry in _adjItemTable. The hard-coded rows 1, 9 and 10 in
		/// startButtonControl depend on this order.
		/// </summary>
		public enum AdjItemID : byte {
			Freq = 0,
			RxFreq,
			TxPower_High,
			TxPower_Mid,
			TxPower_Low,
			LINE2,
			RSSI_ANT4,
			RSSI_ANT3,
			RSSI_ANT2,
			NSQ_ON_th,
			NSQ_OFF_th,
			LINE3,
			LED_LCD,
			LINE4,
			BER,
		};

		/// <summary>
		/// An empty DispData continues the group heading of the row above. An empty DispDataSub
		/// makes the heading span two columns. A ReadAdjItem of 0 means no value column, 255 means
		/// the value comes from the frequency reads, and any other value is the RAM item read on a
		/// channel change. FormName is the child form class that the row's START button opens.
		/// </summary>
		internal class AdjItemTableData {
			internal string DispData { get; set; }
			internal string DispDataSub { get; set; }
			internal byte ReadAdjItem { get; set; }
			internal string FormName { get; set; }
			internal AdjItemTableData(string dispData, string dispDataSub, byte readAdjItem, string formName) {
				this.DispData = dispData;
				this.DispDataSub = dispDataSub;
				this.ReadAdjItem = readAdjItem;
				this.FormName = formName;
			}
		}

		private Dictionary<AdjItemID, AdjItemTableData> _adjItemTable;
		/// <summary>
		/// This dictionary is handed to child forms as AdjValueTble. Each label's Tag holds
		/// formatted text written from DoWork, and that text is copied to Text later on the UI
		/// thread, because label Text may not be set from the worker thread.
		/// </summary>
		public Dictionary<AdjItemID, AdjValueTableData> AdjCntlLabelData;

		public class AdjValueTableData {
			public Label LabelCtrl { get; set; }
			public string DispFormat { get; set; }
			public AdjValueTableData(Label labelCtrl, string dispFormat) {
				this.LabelCtrl = labelCtrl;
				this.DispFormat = dispFormat;
			}
		}

		/// <summary>
		/// Selects the sequence DoWork runs. It is set before each RunWorkerAsync and read again by
		/// AdjRunWorkerCompleted to decide what to do with the result.
		/// </summary>
		private enum AdjSerialItem : byte {
			None = 0,
			Start,
			CHChg,
			ReadData,
			End,
			SaveEnd,
		};

		#endregion

		#region パブリック メンバ

		#endregion

		#region 変更検知
		#endregion

		#region 構造体
		#endregion

		#region 列挙体
		#endregion

		#region Win32API

		#endregion

		#region プロパティ

		/// <summary>
		/// UI側のLOT No. Serial Access用
		/// </summary>
		internal ushort LotNo { get; set; } = 0x3135;

		#endregion

		#region フィールド

		/// <summary>
		/// Created by comInit, shared with the child forms, and closed and set to null only when
		/// the form actually closes.
		/// </summary>
		internal SerialManager _serialManager = null;
		private AdjSerialItem _adjSerial = AdjSerialItem.None;
		/// <summary>
		/// Set to true only after a Start sequence completes. While it is true, Cancel and closing
		/// run an End sequence instead of closing at once.
		/// </summary>
		private bool _adjStart = false;

		/// <summary>
		/// Exposes the designer's worker to code outside this class.
		/// </summary>
		internal BackgroundWorker AdjBackgroundWorker;
		#endregion

		#region コンストラクタ

		public FormAdjControl() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The table gets the same pixel-sized font, and createButton copies this.Font onto
			// every START button.
			this.Font = new Font(GALVORIOUtility.YMTreeDataFontName, GALVORIOUtility.YMListGredFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
			this.tableLayoutPanelAdjItem.Font = this.Font;

			// Only entries with a non-empty DispData start a new heading cell. The entries with
			// empty headings below each such entry share its spanned heading.
			this._adjItemTable = new Dictionary<AdjItemID, AdjItemTableData> {
				{ AdjItemID.Freq,		new AdjItemTableData("周波数調整",			"TX",		255,	"FormAdjTxFreq")	},
				{ AdjItemID.RxFreq,		new AdjItemTableData(string.Empty,						"RX",		255,	string.Empty)	},
				{ AdjItemID.TxPower_High,	new AdjItemTableData("送信出力調整",	"High",		154,	"FormAdjTxPower")	},
				{ AdjItemID.TxPower_Mid,	new AdjItemTableData(string.Empty,					"Mid",		153,	string.Empty)	},
				{ AdjItemID.TxPower_Low,	new AdjItemTableData(string.Empty,					"Low",		152,	string.Empty)	},
				{ AdjItemID.RSSI_ANT4,	new AdjItemTableData("RSSI調整",		"ANT4",		227,	"FormAdjRSSI")	},
				{ AdjItemID.RSSI_ANT3,	new AdjItemTableData(string.Empty,						"ANT3",		226,	string.Empty)	},
				{ AdjItemID.RSSI_ANT2,	new AdjItemTableData(string.Empty,						"ANT2",		225,	string.Empty)	},
				{ AdjItemID.NSQ_ON_th,	new AdjItemTableData("NSQ調整",			"ON_th",	228,	"FormAdjNSQ")	},
				{ AdjItemID.NSQ_OFF_th,	new AdjItemTableData(string.Empty,						"OFF_th",	229,	string.Empty)	},
				{ AdjItemID.LED_LCD,		new AdjItemTableData("LED/LCD点灯表示確認",	string.Empty,	0,	"FormAdjLEDLCD")},
				{ AdjItemID.BER,			new AdjItemTableData("BER測定",	string.Empty,	0,	"FormAdjBER")},
			};
			// Every key whose ReadAdjItem is nonzero must appear here, because initDisplayData
			// stores its value label into this dictionary. The format strings give, for example,
			// 90 → "5A" with "X2" and 31 → "01F" with "X3".
			this.AdjCntlLabelData = new Dictionary<AdjItemID, AdjValueTableData> {
				{ AdjItemID.Freq,		new AdjValueTableData(null, "D")	},
				{ AdjItemID.RxFreq,		new AdjValueTableData(null, "D")	},
				{ AdjItemID.TxPower_High,	new AdjValueTableData(null, "X2")	},
				{ AdjItemID.TxPower_Mid,	new AdjValueTableData(null, "X2")	},
				{ AdjItemID.TxPower_Low,	new AdjValueTableData(null, "X2")	},
				{ AdjItemID.RSSI_ANT4,	new AdjValueTableData(null, "X3")	},
				{ AdjItemID.RSSI_ANT3,	new AdjValueTableData(null, "X3")	},
				{ AdjItemID.RSSI_ANT2,	new AdjValueTableData(null, "X3")	},
				{ AdjItemID.NSQ_ON_th,	new AdjValueTableData(null, "X3")	},
				{ AdjItemID.NSQ_OFF_th,	new AdjValueTableData(null, "X3")	},
			};

			/************************************************************************************/
			this.initDisplayData();

			// The channel list maps keys to display names.
			GALVORIOChannel varSaveAdp;
			varSaveAdp = new GALVORIOChannel();
			Dictionary<int, string> varCh = varSaveAdp.GetADJBaseChannelList();
			//判定
			this.comboBoxChSelect.DisplayMember = "Value";
			this.comboBoxChSelect.ValueMember = "Key";
			// BindingSource over a dictionary yields KeyValuePair items, so Key becomes
			// SelectedValue and Value becomes the shown text. Setting DataSource fires
			// SelectedIndexChanged, which returns early because the start button is still enabled.
			this.comboBoxChSelect.DataSource = new BindingSource(varCh, null);
			this.comboBoxChSelect.SelectedValue = INIT_CH_NO_MENKYO;   // vf-117
			// Links the designer worker to the field that outside code can reach.
			this.AdjBackgroundWorker = this.backgroundWorkerAdjControl;
		}
		#endregion

		#region 内部メソッド
		/// <summary>
		/// Fills tableLayoutPanelAdjItem with one row per AdjItemID value. A group label goes in
		/// column 0, a sub label in column 1, a value label in column 2 and a START button in
		/// column 3.
		/// </summary>
		private void initDisplayData() {
			int itemNo = 0;
			// With 15 enum values this gives 16 rows. The designer already added 16 row styles, so
			// the insert loop below adds nothing unless the enum grows.
			this.tableLayoutPanelAdjItem.RowCount = Enum.GetNames(typeof(AdjItemID)).Length + 1;
			this.tableLayoutPanelAdjItem.ColumnCount = 4;

			int itemCount = 0;
			// 行スパン数を設定
			foreach (AdjItemID item in Enum.GetValues(typeof(AdjItemID))) {
				// This counts the separators, three with the current table: LINE2, LINE3 and
				// LINE4.
				if (!this._adjItemTable.ContainsKey(item)) {
					itemCount++;
				}
			}
			Label preItemCtrl = null;
			int rowSpanCnt = 0;
			const int minHeightLine = 12;
			// The division is done in integers: 12 / 3 = 4 exactly, so each separator row gets 4
			// percent.
			float height = minHeightLine / itemCount;
			// The remaining height is shared by the 12 table entries: (100 − 4 × 3) / 12 ≈ 7.33
			// percent each.
			float paddingcount = (100f - height * itemCount) / this._adjItemTable.Count;
			itemNo = this.tableLayoutPanelAdjItem.RowStyles.Count;
			for (; itemNo < this.tableLayoutPanelAdjItem.RowCount; itemNo++) {
				this.tableLayoutPanelAdjItem.RowStyles.Insert(itemNo, new RowStyle(SizeType.Percent, paddingcount));
			}
			itemNo = 0;
			foreach (AdjItemID item in Enum.GetValues(typeof(AdjItemID))) {
				// 罫線
				if (!this._adjItemTable.ContainsKey(item)) {
					Console.WriteLine("itemNo [{0}] LINE ", item.ToString());
					// A separator ends the current group, so the previous heading is stretched
					// over the continuation rows counted so far.
					this.tableLayoutPanelAdjItem.RowStyles[itemNo++] = new RowStyle(SizeType.Percent, height);
					if (rowSpanCnt != 0) {
						// For example, TxPower_High is followed by Mid and Low, so rowSpanCnt is 2
						// at LINE2 and the "送信出力調整" label spans 3 rows.
						this.tableLayoutPanelAdjItem.SetRowSpan(preItemCtrl, rowSpanCnt + 1);
					}
					rowSpanCnt = 0;
					continue;
				}
				Console.WriteLine("itemNo [{0}] row:[{1}]", item.ToString(), itemNo.ToString());
				AdjItemTableData setItem = this._adjItemTable[item];
				// Either adds a row style or overwrites the designer's one, so that every item row
				// gets the shared padding height.
				if (itemNo >= this.tableLayoutPanelAdjItem.RowStyles.Count) {
					this.tableLayoutPanelAdjItem.RowStyles.Add(new RowStyle(SizeType.Percent, paddingcount));
				} else {
					this.tableLayoutPanelAdjItem.RowStyles[itemNo] = new RowStyle(SizeType.Percent, paddingcount);
				}
				// rowスタイル調整
				if (!string.IsNullOrEmpty(setItem.DispData)) {
					// Closes the span of the previous group when a new heading starts without a
					// separator in between. For example, Freq gets a span of 2 when TxPower_High
					// arrives, because RxFreq added one row.
					if (rowSpanCnt != 0) {
						this.tableLayoutPanelAdjItem.SetRowSpan(preItemCtrl, rowSpanCnt + 1);
					}
					preItemCtrl = this.createLabel(setItem);
					this.tableLayoutPanelAdjItem.Controls.Add(preItemCtrl, 0, itemNo);
					rowSpanCnt = 0;
				} else {
					rowSpanCnt++;
				}
				if (!string.IsNullOrEmpty(setItem.DispDataSub)) {
					Label labelSub = this.createLabelSub(item, setItem);
					this.tableLayoutPanelAdjItem.Controls.Add(labelSub, 1, itemNo);
				} else {
					// Only LED_LCD and BER reach this branch. Each has its own heading created
					// just above, so preItemCtrl is that row's label, and it spans columns 0 and
					// 1.
					this.tableLayoutPanelAdjItem.SetColumnSpan(preItemCtrl, 2);
				}
				if (setItem.ReadAdjItem != 0) {
					Label label = this.createLabelData(item);
					// Stores the label so that serial reads can fill its Tag and Text by item ID.
					this.AdjCntlLabelData[item].LabelCtrl = label;
					this.tableLayoutPanelAdjItem.Controls.Add(label, 2, itemNo);
				}
				Button button = this.createButton(item, setItem);
				if (button != null) {
					this.tableLayoutPanelAdjItem.Controls.Add(button, 3, itemNo);
				}
				// 次
				itemNo++;
			}
		}
		/// <summary>
		/// A group heading cell. Its row span is set later by initDisplayData.
		/// </summary>
		private Label createLabel(AdjItemTableData setItem) {
			return new Label {
				Text = setItem.DispData,
				BorderStyle = BorderStyle.Fixed3D,
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleLeft
			};
		}
		/// <summary>
		/// The name "lbelAdjControlSub" plus the enum name is how startButtonControl finds the Freq
		/// sub label to relabel it "TRX".
		/// </summary>
		private Label createLabelSub(AdjItemID itemNo, AdjItemTableData setItem) {
			return new Label {
				Name = "lbelAdjControlSub" + Enum.GetName(typeof(AdjItemID), itemNo),
				Text = setItem.DispDataSub,
				BorderStyle = BorderStyle.Fixed3D,
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleCenter,
			};
		}
		/// <summary>
		/// This is the value cell. It starts empty and is filled only from its Tag after a Start
		/// sequence or after a child form returns.
		/// </summary>
		private Label createLabelData(AdjItemID itemNo) {
			return new Label {
				Name = "lbelAdjControl" + Enum.GetName(typeof(AdjItemID), itemNo),
				Text = string.Empty,
				BorderStyle = BorderStyle.Fixed3D,
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleCenter
			};
		}
		/// <summary>
		/// Returns null when the entry has no FormName, and then no button is added. The Tag holds
		/// the item ID for buttonAdjControlStart_Click, and the name lets startButtonControl find
		/// the button again. Buttons start disabled until a Start sequence succeeds.
		/// </summary>
		private Button createButton(AdjItemID itemNo, AdjItemTableData setItem) {
			if (!string.IsNullOrEmpty(setItem.FormName)) {
				Button buttonData = new Button();
				buttonData.Text = "START";
				buttonData.Name = "buttonAdjControlStart" + Enum.GetName(typeof(AdjItemID), itemNo);
				buttonData.Tag = itemNo;
				buttonData.Click += new EventHandler(this.buttonAdjControlStart_Click);
				buttonData.Dock = DockStyle.Fill;
				buttonData.Enabled = false;
				buttonData.Font = this.Font;
				Console.WriteLine("createButton buttonData [{0}]", buttonData.Name);
				return buttonData;
			}
			return null;
		}

		#endregion
		#region 外部メソッド

		#endregion
		#region イベント

		#region FormAdjControl_Load
		/// <summary>
		/// Adjustment can only be completed after a Start sequence has succeeded.
		/// </summary>
		private void FormAdjControl_Load(object sender, EventArgs e) {
			this.buttonAdjControlAdjEnd.Enabled = false;
		}
		#endregion
		#region FormAdjControl_FormClosing
		/// <summary>
		/// This can run more than once. A busy worker only gets a cancel request. An active session
		/// first runs End, and when End completes it calls Close again, this time with _adjStart
		/// false and the worker idle, so that pass reaches the SerialManager close.
		/// </summary>
		private void FormAdjControl_FormClosing(object sender, FormClosingEventArgs e) {
			if (this.backgroundWorkerAdjControl.IsBusy) {
				this.backgroundWorkerAdjControl.CancelAsync();
				e.Cancel = true;	// cancel時はFormCloseされるので分岐に注意
				return;
			}
			if (this._adjStart) {
				this._adjSerial = AdjSerialItem.End;
				this.backgroundWorkerAdjControl.RunWorkerAsync();
				this._adjStart = false;
				e.Cancel = true;	// cancel時はFormCloseされるので分岐に注意
				return;
			}
			if (this._serialManager != null) {
				this._serialManager.Close();
				this._serialManager = null;
			}
		}
		#endregion
		#region BackgroundWorkerAdjControl
		/// <summary>
		/// Every serial step below uses _serialManager, so this must return true before any worker
		/// sequence runs. On failure it shows a warning and returns false, leaving the unstarted
		/// manager in the field.
		/// </summary>
		internal bool comInit() {
			this._serialManager = new SerialManager();
			bool ret = this._serialManager.Start();
			if (!ret) {
				MessageBox.Show(GALVORIOResources.Dialog00_07, GALVORIOResources.CaptionAdj, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return ret;
			}
			// Gives SerialManager the worker, and cancellation is enabled so that CancelAsync from
			// Cancel or closing can reach the serial steps.
			this._serialManager.Backgdworker = this.backgroundWorkerAdjControl;
			this._serialManager.ProgressMode = false;
			this.backgroundWorkerAdjControl.WorkerReportsProgress = false;
			this.backgroundWorkerAdjControl.WorkerSupportsCancellation = true;
			return true;
		}
		/// <summary>
		/// Runs on the worker thread. It puts a message string in e.Result on failure, sets
		/// e.Cancel when a step reports Cancel, and otherwise leaves the result null.
		/// </summary>
		private void backgroundWorkerAdjControl_DoWork(object sender, DoWorkEventArgs e) {
			BackgroundWorker worker = sender as BackgroundWorker;
			// The argument is the combo's dictionary key, and the device channel is one less. For
			// example, key 18 sends channel 17. End and SaveEnd pass no argument and do not use
			// the channel.
			byte adjCH = Convert.ToByte(e.Argument);
			adjCH--;
			e.Result = null;
			SerialUtillty.SerialStatus stat = SerialUtillty.SerialStatus.Processing;
			SerialUtillty.SerialStatus statFreq = SerialUtillty.SerialStatus.Success;
			SerialUtillty.SerialStatus statLot = SerialUtillty.SerialStatus.Success;
			SerialUtillty.SerialStatus statPassword = SerialUtillty.SerialStatus.Success;
			try {
				switch (this._adjSerial) {
				case AdjSerialItem.Start:
					stat = this.AdjSerialStart(sender, e);
					if (stat == SerialUtillty.SerialStatus.Success) {
						stat = this.adjSerialCHChg(adjCH, e);
						statFreq = this.adjSerialReadTxFreq(e);
						// The frequency and lot reads run even if the channel change failed, but
						// any failure among the three still yields the error message.
						statLot = this.adjSerialReadLot(e);
					}
					break;
				case AdjSerialItem.CHChg:
					stat = this.adjSerialCHChg(adjCH, e);
					break;
				case AdjSerialItem.End:
					stat = this._serialManager.CloneEndCtrl(true);
					break;
				case AdjSerialItem.SaveEnd:
					stat = this._serialManager.CloneSaveEndCtrl(true);
					break;
				}
				if (
					(stat != SerialUtillty.SerialStatus.Success)
					|| (statFreq != SerialUtillty.SerialStatus.Success)
					|| (statLot != SerialUtillty.SerialStatus.Success)
					|| (statPassword != SerialUtillty.SerialStatus.Success)
					) {
					// A message already placed in e.Result takes priority over the generic one.
					if (e.Result == null) {
						e.Result = GALVORIOResources.Dialog00_09;
					}
				}
			} catch {
				// An exception with no manager is treated as a cancel, which closes the dialog
				// with Cancel. Any other exception reports the generic serial error.
				if (this._serialManager == null) {
					e.Cancel = true;
				} else {
					e.Result = GALVORIOResources.Dialog00_09;
				}
			}
		}
		/// <summary>
		/// Cancelled is checked first, because reading e.Result on a cancelled run throws. Cancel
		/// and Abort set DialogResult, which ends a dialog shown with ShowDialog. Only a clean run
		/// goes on to AdjRunWorkerCompleted.
		/// </summary>
		private void backgroundWorkerReadFromRadio_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			string caption = GALVORIOResources.CaptionReadFromRadio;
			if (e.Cancelled) {
				this.DialogResult = DialogResult.Cancel;
				return;
			}
			if (e.Result != null) {
				this.DialogResult = DialogResult.Abort;
				string ret = (string)e.Result;
				MessageBox.Show(ret, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (e.Error != null) {
				this.DialogResult = DialogResult.Abort;
				MessageBox.Show(GALVORIOResources.Dialog00_09, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			this.AdjRunWorkerCompleted();
		}
		/// <summary>
		/// Start shows the read values and opens the session. End and SaveEnd close the form, and
		/// FormClosing then finds _adjStart false.
		/// </summary>
		private void AdjRunWorkerCompleted() {
			switch (this._adjSerial) {
			case AdjSerialItem.Start:
				this.updateAdjCntlLabelData();
				this.startButtonControl(true);
				this.buttonAdjControlAdjEnd.Enabled = true;
				this._adjStart = true;
				break;
			case AdjSerialItem.End:
			case AdjSerialItem.SaveEnd:
				this.Close();
				break;
			}
			// CHChgは何もしない
		}
		/// <summary>
		/// Copies each pending Tag into the visible text of its value label.
		/// </summary>
		private void updateAdjCntlLabelData() {
			bool AKBKMode = this._serialManager.AKBKMode;
			foreach (KeyValuePair<AdjItemID, AdjItemTableData> data in this._adjItemTable) {
				if (data.Value.ReadAdjItem != 0) {
					// In AK mode only the TX frequency is read, so RxFreq's Tag stays null and
					// would fail in ToString.
					if (AKBKMode && data.Key == AdjItemID.RxFreq) {
						// 何もしない
					} else {
						Label labelData = this.AdjCntlLabelData[data.Key].LabelCtrl;
						labelData.Text = labelData.Tag.ToString();
					}
				}
			}
		}
		/// <summary>
		/// 調整モード開始
		/// </summary>
		/// <returns></returns>
		private SerialUtillty.SerialStatus AdjSerialStart(object sender, DoWorkEventArgs e) {
			// A Cancel status is turned into e.Cancel so that the completion handler sees
			// Cancelled instead of an error.
			SerialUtillty.SerialStatus stat = this._serialManager.AdjStartCtrl(e);
			if (stat == SerialUtillty.SerialStatus.Cancel) {
				e.Cancel = true;
			}
			return stat;
		}
		/// <summary>
		/// 調整用チャンネルChg
		/// </summary>
		/// <param name="channel"></param>
		/// <returns></returns>
		private SerialUtillty.SerialStatus adjSerialCHChg(byte channel, DoWorkEventArgs e) {
			// Switches the channel, then reads the eight RAM items whose ReadAdjItem is neither 0
			// nor 255. It stops at the first failure, and every exit path detaches the buffer.
			SerialUtillty.SerialStatus stat = this._serialManager.ADJCHChg(channel, e);
			if (stat == SerialUtillty.SerialStatus.Cancel) {
				e.Cancel = true;
			}
			if (stat != SerialUtillty.SerialStatus.Success) {
				return stat;
			}
			// SerialManager fills this shared two-byte buffer on each read, so it is attached once
			// and reused for every item.
			byte[] readData = new byte[2];
			this._serialManager.SerialRecvReadData = readData;
			foreach (KeyValuePair<AdjItemID, AdjItemTableData> data in this._adjItemTable) {
				if (
					data.Value.ReadAdjItem != 0
					&& data.Value.ReadAdjItem != 255
					) {
					stat = this._serialManager.ADJRamRead(data.Value.ReadAdjItem, e);
					if (stat == SerialUtillty.SerialStatus.Cancel) {
						e.Cancel = true;
					}
					if (stat != SerialUtillty.SerialStatus.Success) {
						this._serialManager.SerialRecvReadData = null;
						return stat;
					}
					// 0に初期化しているのでShort変換でOK
					int value = BitConverter.ToInt16(readData, 0);
					this.AdjCntlLabelData[data.Key].LabelCtrl.Tag = string.Format("{0:" + this.AdjCntlLabelData[data.Key].DispFormat + "}", value);
				}
			}
			this._serialManager.SerialRecvReadData = null;
			return stat;
		}
		/// <summary>
		/// 調整値読み出し
		/// </summary>
		/// <param name="readAdjItem"></param>
		/// <returns></returns>
		private SerialUtillty.SerialStatus adjSerialReadADJRam(DoWorkEventArgs e, byte readAdjItem, ref byte[] readData) {
			// Attaches the caller's buffer for the read. On success it stays attached for the next
			// call, and it is detached only on failure.
			this._serialManager.SerialRecvReadData = readData;
			SerialUtillty.SerialStatus stat = this._serialManager.ADJRamRead(readAdjItem, e);
			if (stat == SerialUtillty.SerialStatus.Cancel) {
				e.Cancel = true;
			}
			if (stat != SerialUtillty.SerialStatus.Success) {
				this._serialManager.SerialRecvReadData = null;
				return stat;
			}
			return stat;
		}
		/// <summary>
		/// 周波数読み出し
		/// </summary>
		/// <returns></returns>
		private SerialUtillty.SerialStatus adjSerialReadTxFreq(DoWorkEventArgs e) {
			// AKBKMode picks between a single split TX value and separate TX and RX values.
			SerialUtillty.SerialStatus stat = SerialUtillty.SerialStatus.Error;
			bool AKBKMode = _serialManager.AKBKMode;
			if (AKBKMode) {
				stat = this.adjSerialReadTxFreqAK(e);
			} else {
				stat = this.adjSerialReadTxFreqBK(e);
			}
			return stat;
		}
		/// <summary>
		/// Builds one signed 16-bit frequency value from two one-byte reads: the high byte comes
		/// from the first read and the low byte from the second.
		/// </summary>
		private SerialUtillty.SerialStatus adjSerialReadTxFreqAK(DoWorkEventArgs e) {
			byte[] buf = new byte[2] { 0, 0 };
			// 上位8bit読み込み
			byte[] readData = new byte[2] { 0, 0 };
			SerialUtillty.SerialStatus retRead = this.adjSerialReadADJRam(e, 0xEE, ref readData);
			if (retRead != SerialUtillty.SerialStatus.Success) {
				return retRead;
			}
			buf[1] = readData[0];
			// Bit 3 of the high byte is treated as the sign and extended into the top four bits.
			// For example, high 0x0F and low 0xFE give buf {0xFE, 0xFF} = −2, shown as "-2".
			if ((buf[1] & 0x08) != 0) {
				// テストモード時[0x080]のSETモードフラグ[2:0]を使用しているため
				// 負数の可能性がある場合は0xF0でORの処理を入れる
				buf[1] |= 0xF0;
			}
			// 下位8bit読み込み
			retRead = this.adjSerialReadADJRam(e, 0xEF, ref readData);
			if (retRead != SerialUtillty.SerialStatus.Success) {
				return retRead;
			}
			buf[0] = readData[0];
			Int16 value = BitConverter.ToInt16(buf, 0);
			this.AdjCntlLabelData[AdjItemID.Freq].LabelCtrl.Tag = string.Format("{0:" + this.AdjCntlLabelData[AdjItemID.Freq].DispFormat + "}", value);
			return retRead;
		}
		/// <summary>
		/// Each of the two reads gives a whole 16-bit value. The first goes to the Freq label and
		/// the second to the RxFreq label.
		/// </summary>
		private SerialUtillty.SerialStatus adjSerialReadTxFreqBK(DoWorkEventArgs e) {
			byte[] readData = new byte[2] { 0, 0 };
			SerialUtillty.SerialStatus retRead = this.adjSerialReadADJRam(e, 0x94, ref readData);
			if (retRead != SerialUtillty.SerialStatus.Success) {
				return retRead;
			}
			Int16 value = BitConverter.ToInt16(readData, 0);
			this.AdjCntlLabelData[AdjItemID.Freq].LabelCtrl.Tag = string.Format("{0:" + this.AdjCntlLabelData[AdjItemID.Freq].DispFormat + "}", value);
			retRead = this.adjSerialReadADJRam(e, 0x95, ref readData);
			if (retRead != SerialUtillty.SerialStatus.Success) {
				return retRead;
			}
			value = BitConverter.ToInt16(readData, 0);
			// The Freq format is used for RxFreq as well. Both are "D", so the text is the same
			// either way.
			this.AdjCntlLabelData[AdjItemID.RxFreq].LabelCtrl.Tag = string.Format("{0:" + this.AdjCntlLabelData[AdjItemID.Freq].DispFormat + "}", value);
			return retRead;
		}
		/// <summary>
		/// ロット番号読み出し
		/// </summary>
		/// <returns></returns>
		private SerialUtillty.SerialStatus adjSerialReadLot(DoWorkEventArgs e) {
			// On a failed read, LotNo keeps its previous value. It starts as the property
			// initializer's value.
			byte[] buf = new byte[2] { 0, 0 };
			SerialUtillty.SerialStatus ret = this._serialManager.CloneReadFLASH(e, 0x18, ref buf);
			if (ret == SerialUtillty.SerialStatus.Success) {
				// テーブル上でlot値を保持   * big endian対応
				byte[] buf2 = new byte[2] { 0x00, 0x00 };
				// The value is stored high byte first, so the bytes are swapped. For example,
				// {0x12, 0x34} becomes {0x34, 0x12}, which reads as 0x1234 on little-endian
				// hardware.
				buf2[0] = buf[1];
				buf2[1] = buf[0];
				this.LotNo = BitConverter.ToUInt16(buf2, 0);
			}
			return ret;
		}
		#endregion

		#region ボタン処理
		/// <summary>
		/// During a session this starts End and stays open, and the End completion closes the form.
		/// Outside a session it closes at once.
		/// </summary>
		private void buttonAdjControlCancel_Click(object sender, EventArgs e) {
			if (this.backgroundWorkerAdjControl.IsBusy) {
				//----------------------------------------------------------------------
				// ユーザーによってキャンセルされるまでループ
				//----------------------------------------------------------------------
				this.backgroundWorkerAdjControl.CancelAsync();
				return;
			}
			if (this._adjStart) {
				this._adjSerial = AdjSerialItem.End;
				this.backgroundWorkerAdjControl.WorkerReportsProgress = false;
				this.backgroundWorkerAdjControl.RunWorkerAsync();
				this._adjStart = false;
				this.buttonAdjControlCancel.Enabled = false;
				// The button's DialogResult is Cancel, which would close the dialog before End
				// runs, so it is reset to None here.
				this.DialogResult = DialogResult.None;
				return;
			}
			this.Close();
		}
		/// <summary>
		/// The disabled start button also serves as the "in adjustment mode" flag that the channel
		/// combo checks. The combo's dictionary key is passed on to DoWork.
		/// </summary>
		private void buttonAdjControlAdjStart_Click(object sender, EventArgs e) {
			if (this.backgroundWorkerAdjControl.IsBusy) {
				return;
			}
			this._adjSerial = AdjSerialItem.Start;
			// 調整開始ｼﾘｱﾙ実行中はBUSY扱い
			this.buttonAdjControlAdjStart.Enabled = false;
			this.backgroundWorkerAdjControl.RunWorkerAsync(this.comboBoxChSelect.SelectedValue);
		}
		/// <summary>
		/// Clears all pending Tags, shows the child form modally with the shared label table and
		/// SerialManager, and afterwards shows only the values the child put back into Tags.
		/// </summary>
		private void buttonAdjControlStart_Click(object sender, EventArgs e) {
			Button button = (Button)sender;
			AdjItemID itemNo = (AdjItemID)button.Tag;
			AdjItemTableData setItem = this._adjItemTable[(AdjItemID)button.Tag];
			// The class must be in this assembly under LanreVel, derive from AdjFormBase and
			// have a public parameterless constructor; an unknown name makes the button do
			// nothing. The child gets the combo index as AdjCH, not the key used for serial
			// commands.
			Type type = System.Reflection.Assembly.GetExecutingAssembly().GetType("LanreVel." + setItem.FormName);
			if (type != null) {
				// リフレクションを使い動的にインスタンスを生成する
				object afbCls = type.InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public, null, null, null);
				// Clearing the Tags first means that any Tag set afterwards must come from the
				// child form.
				foreach (KeyValuePair<AdjItemID, AdjValueTableData> data in this.AdjCntlLabelData) {
					if (data.Value.LabelCtrl.Tag != null) {
						data.Value.LabelCtrl.Tag = null;
					}
				}
				(afbCls as AdjFormBase).AdjCH = this.comboBoxChSelect.SelectedIndex;
				(afbCls as AdjFormBase).AdjChDisp = this.comboBoxChSelect.Text;
				(afbCls as AdjFormBase).AdjValueTble = this.AdjCntlLabelData;
				(afbCls as AdjFormBase).AdjSerialManager = this._serialManager;
				(afbCls as AdjFormBase).LotNo = this.LotNo;
				AdjFormBase form = afbCls as AdjFormBase;
				DialogResult result = form.ShowDialog(this);
				form.Dispose();
				// Points the shared SerialManager back at this form's worker, whatever the child
				// set while it ran.
				this._serialManager.Backgdworker = this.backgroundWorkerAdjControl;
				// On Cancel the leftover Tags are not shown, and the next START click clears them.
				if (result == DialogResult.Cancel) {
					return;
				}
				foreach (KeyValuePair<AdjItemID, AdjValueTableData> d in this.AdjCntlLabelData) {
					if (d.Value.LabelCtrl.Tag != null) {
						d.Value.LabelCtrl.Text = d.Value.LabelCtrl.Tag.ToString();
						d.Value.LabelCtrl.Tag = null;
					}
				}
			}
		}
		/// <summary>
		/// A channel change re-reads the RAM items only during an adjustment session and only while
		/// the worker is idle. Otherwise the selection just changes.
		/// </summary>
		private void comboBoxChSelect_SelectedIndexChanged(object sender, EventArgs e) {
			if (buttonAdjControlAdjStart.Enabled) {
				//----------------------------------------------------------------------
				// 調整モードでない場合は読み込まない
				//----------------------------------------------------------------------
				return;
			}
			if (this.backgroundWorkerAdjControl.IsBusy) {
				return;
			}
			this._adjSerial = AdjSerialItem.CHChg;
			this.backgroundWorkerAdjControl.RunWorkerAsync(this.comboBoxChSelect.SelectedValue);
		}
		/// <summary>
		/// Reapplies the START button state and row hiding, then, if the worker is idle, runs
		/// SaveEnd, whose completion closes the form.
		/// </summary>
		private void buttonAdjControlAdjEnd_Click(object sender, EventArgs e) {
			this.startButtonControl(true);
			if (this.backgroundWorkerAdjControl.IsBusy) {
				//----------------------------------------------------------------------
				// ユーザーによってキャンセルされるまでループ
				//----------------------------------------------------------------------
				return;
			}
			this._adjSerial = AdjSerialItem.SaveEnd;
			this.backgroundWorkerAdjControl.RunWorkerAsync();
		}
		/// <summary>
		/// Enables or disables every START button found by its generated name, then hides rows by
		/// the device mode. Row 1 is RxFreq, and rows 9 and 10 are the two NSQ rows in enum order.
		/// </summary>
		private void startButtonControl(bool enabled) {
			bool AKBKMode = this._serialManager.AKBKMode;
			// 開始ボタン
			foreach (KeyValuePair<AdjItemID, AdjItemTableData> data in this._adjItemTable) {
				if (!string.IsNullOrEmpty(data.Value.FormName)) {
					// Concatenating the enum key uses its name, so this matches the name that
					// createButton gave the button.
					string ctrlName = "buttonAdjControlStart" + data.Key;
					Control[] buttonStart = this.Controls.Find(ctrlName, true);
					if (buttonStart.Length > 0) {
						((Button)buttonStart[0]).Enabled = enabled;
					}
				}
			}
			// UHF以外は不要の行
			if (AKBKMode) {
				// AK/BK 周波数がない時TX/RX2行をTX表記だけ残して削除する
				this.tableLayoutPanelAdjItem.RowStyles[1].Height = 0.0f;
				// The Freq sub label was named in createLabelSub. Relabelling it keeps the single
				// remaining frequency row meaningful once row 1 is collapsed.
				Control[] txLabel = this.Controls.Find("lbelAdjControlSubFreq", true);
				if (txLabel.Length > 0) {
					((Label)txLabel[0]).Text = "TRX";
				}
			} else {
				// Setting the height to zero hides both NSQ rows, and hiding their START button
				// keeps it from being clicked.
				this.tableLayoutPanelAdjItem.RowStyles[9].Height = 0.0f;
				this.tableLayoutPanelAdjItem.RowStyles[10].Height = 0.0f;
				Control[] buttonStart = this.Controls.Find("buttonAdjControlStartNSQ_ON_th", true);
				if (buttonStart.Length > 0) {
					((Button)buttonStart[0]).Visible = false;
				}
			}
		}
		#endregion

		#endregion

	}
}
