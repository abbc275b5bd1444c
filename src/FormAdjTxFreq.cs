/*
 * Lets the user edit the TX and, outside AKBK mode, RX frequency adjustment values and send them
 * over the serial manager while PTT is on. The constructor builds one table row per item (a label,
 * a NumericUpDown, a TrackBar and a PTT button), and Load seeds the values from AdjValueTble. PTT
 * on, PTT off, value writes and cancellation all run on one BackgroundWorker. _adjSerial selects
 * which of these runs, _adjTxFreqPttOn selects the row, and RunWorkerCompleted then updates the
 * UI. Edits are throttled by a 200 ms timer and _adjSirialDisable. Closing while transmitting
 * first writes the stored values back and ends transmission.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace LanreVel
{
	public class FormAdjTxFreq : AdjFormBase
	{
		/// <summary>
		/// Set while a write has just been issued or is waiting on timerAdjTxFreq. While it is
		/// true, value edits do not start an immediate write and leave it to the next tick.
		/// </summary>
		private bool _adjSirialDisable;
		/// <summary>
		/// Per-row controls, indexed by row. Handlers index them with the item key stored in each
		/// control's Tag, so TX must be row 0 and RX row 1.
		/// </summary>
		private Button[] _adjTxFreqPTTButton;
		private NumericUpDown[] _adjTxFreqNumericUpDown;
		private TrackBar[] _adjTxFreqTrackBar;

		/// <summary>
		/// Selects which serial sequence backgroundWorkerTxFreq_DoWork runs and how
		/// RunWorkerCompleted reacts. It must be set before RunWorkerAsync.
		/// </summary>
		private AdjTxFreqSerialItem _adjSerial;
		/// <summary>
		/// Row whose PTT was pressed last. DoWork and the completion handler use it as the index
		/// for the value and the controls, and as the serial item number.
		/// </summary>
		private AdjTxFreqID _adjTxFreqPttOn;

		private Dictionary<AdjTxFreqID, AdjTxFreqItemTableData> _adjTxFreqItemTable;

		/// <summary>
		/// True from a successful PTT on until PTT off, Cancel or a failed command. FormClosing
		/// uses it to run the Cancel sequence before letting the form close.
		/// </summary>
		private bool _adjStart;

		private IContainer components;
		private Button buttonAdjTxFreqOK;
		private Button buttonAdjTxFreqCancel;
		private Label labelAdjTxFreq;
		private Label labelAdjTxFreqScale1;
		private Label labelAdjTxFreqScale3;
		private Label labelAdjTxFreqScale2;
		private Label labelAdjTxFreqCH;
		private Label labelAdjTxPowerComment1;
		private Label labelAdjAdcRefComment2;
		private Label labelAdjAdcRefComment3;
		private Label labelAdjAdcRefComment4;
		private BackgroundWorker backgroundWorkerTxFreq;
		private System.Windows.Forms.Timer timerAdjTxFreq;
		private TableLayoutPanel tableLayoutPanelAdjTxFreq;

		/// <summary>
		/// Stays true until Load finishes, so seeding the initial values does not send serial
		/// writes.
		/// </summary>
		private bool _initializing = true;

		#region Form
		public FormAdjTxFreq()
		{
			InitializeComponent();

			_adjTxFreqItemTable = new Dictionary<AdjTxFreqID, AdjTxFreqItemTableData>()
			{
				{ AdjTxFreqID.TX, new AdjTxFreqItemTableData("TX")},
				{ AdjTxFreqID.RX, new AdjTxFreqItemTableData("RX")},
			};

			// The arrays are sized by the table, so with TX and RX each holds two entries.
			var items = _adjTxFreqItemTable.Count;

			_adjTxFreqNumericUpDown = new NumericUpDown[items];
			_adjTxFreqTrackBar = new TrackBar[items];
			_adjTxFreqPTTButton = new Button[items];

			initDisplayData();
		}

		/// <summary>
		/// アイテム配列から表示データを作成
		/// </summary>
		private void initDisplayData()
		{
			var row = 0;

			tableLayoutPanelAdjTxFreq.RowCount = _adjTxFreqItemTable.Count;
			tableLayoutPanelAdjTxFreq.ColumnCount = 4;

			Label label = null;

			// Integer division happens before the float conversion: two rows give 50 percent each,
			// and three would give 33 rather than 33.3.
			float rowHeigt = 100 / tableLayoutPanelAdjTxFreq.RowCount;

			foreach (var item in _adjTxFreqItemTable)
			{
				// Replaces, rather than adds, the designer's row style at this index.
				tableLayoutPanelAdjTxFreq.RowStyles[row] = new RowStyle(SizeType.Percent, rowHeigt);

				label = createLabel(item.Value); //ラベル
				tableLayoutPanelAdjTxFreq.Controls.Add(label, 0, row);

				_adjTxFreqNumericUpDown[row] = createNumericUpDown(item); //設定値入力
				tableLayoutPanelAdjTxFreq.Controls.Add(_adjTxFreqNumericUpDown[row], 1, row);

				_adjTxFreqTrackBar[row] = createTrackBar(item); //トラックバー
				tableLayoutPanelAdjTxFreq.Controls.Add(_adjTxFreqTrackBar[row], 2, row);

				_adjTxFreqPTTButton[row] = createButton(item); //ボタン
				tableLayoutPanelAdjTxFreq.Controls.Add(_adjTxFreqPTTButton[row], 3, row);

				row++;
			}
		}

		private Label createLabel(AdjTxFreqItemTableData setItem)
		{
			var label = new Label
			{
				Name = "labelTxFreq" + setItem.DispData,
				Text = setItem.DispData,
				BorderStyle = BorderStyle.None,
				Dock = DockStyle.Fill,
				TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
			};
			return label;
		}


		/// <summary>
		/// Tag carries the item key as a short, which ValueChanged uses as the TrackBar index. The
		/// inner text box (Controls[1]) is limited to 5 characters, enough for "-2048", and Load
		/// raises this to 6 for "-32768". The control starts disabled and is only enabled after PTT
		/// on succeeds for its row.
		/// </summary>
		private NumericUpDown createNumericUpDown(KeyValuePair<AdjTxFreqID, AdjTxFreqItemTableData> setItemData)
		{
			///アイテム毎エントリー
			NumericUpDown numericUpDown = new NumericUpDown
			{
				Name = "numericUpDownAdjTxFreq" + setItemData.Key,
				Dock = DockStyle.Fill,
				Size = new System.Drawing.Size(71, 22),
				Tag = Convert.ToInt16(setItemData.Key),
				Maximum = 2047,
				Minimum = -2048,
			};
			numericUpDown.ValueChanged += numericUpDownAdjTxFreq_ValueChanged;
			numericUpDown.Enabled = false;
			((TextBox)numericUpDown.Controls[1]).MaxLength = 5;
			return numericUpDown;
		}

		/// <summary>
		/// The range matches the NumericUpDown, so values copied between the two stay valid. The
		/// bar starts disabled until PTT on succeeds for its row.
		/// </summary>
		private TrackBar createTrackBar(KeyValuePair<AdjTxFreqID, AdjTxFreqItemTableData> setItemData)
		{
			TrackBar trackBar = new TrackBar
			{
				Name = "trackBarAdjTxFreq" + setItemData.Key,
				Dock = DockStyle.Fill,
				Tag = Convert.ToInt16(setItemData.Key),
				Enabled = false,
				Minimum = -2048,
				Maximum = 2047,
				Value = 0,
				TickFrequency = 100,
				SmallChange = 1,
				LargeChange = 10,
			};
			trackBar.ValueChanged += trackBarAdjTxFreq_ValueChanged;
			trackBar.KeyDown += trackBarAdjTxFreq_KeyDown;
			return trackBar;
		}

		/// <summary>
		/// Tag holds the key as a decimal, and the click handler converts it back with
		/// Convert.ToByte to get the row.
		/// </summary>
		private Button createButton(KeyValuePair<AdjTxFreqID, AdjTxFreqItemTableData> setItemData)
		{
			Button button = new Button
			{
				Text = "PTT",
				Name = "buttonTxFreqPTT" + setItemData.Key,
				Dock = DockStyle.Fill,
				Tag = Convert.ToDecimal(setItemData.Key),
			};
			button.Click += buttonAdjTxFreqPTT_Click;
			return button;
		}

		private void FormAdjTxFreq_Load(object sender, EventArgs e)
		{
			// Without a serial manager the form shows an error and closes before anything else
			// runs.
			if (AdjSerialManager == null)
			{
				MessageBox.Show(GALVORIOResources.Dialog00_09, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
				return;
			}
			// Outside AKBK mode both rows use the full signed 16-bit range. The ranges must widen
			// before the values below are assigned, or a seed outside -2048..2047 would throw from
			// NumericUpDown.Value.
			if (AdjSerialManager.AKBKMode == false)
			{
				labelAdjTxFreqScale1.Text = "-32768";
				labelAdjTxFreqScale3.Text = "32767";

				for (byte i = 0; i < _adjTxFreqItemTable.Count; i++)
				{
					_adjTxFreqTrackBar[i].Minimum = -32768;
					_adjTxFreqTrackBar[i].Maximum = 32767;
					_adjTxFreqTrackBar[i].TickFrequency = 1000;

					_adjTxFreqNumericUpDown[i].Minimum = -32768;
					_adjTxFreqNumericUpDown[i].Maximum = 32767;

					((TextBox)_adjTxFreqNumericUpDown[i].Controls[1]).MaxLength = 6;
				}
			}

			//設定値をコントロールに代入
			_adjTxFreqNumericUpDown[0].Value = Convert.ToInt32(AdjValueTble[FormAdjControl.AdjItemID.Freq].LabelCtrl.Text);

			// The RX row is seeded only when it is shown, since in AKBK mode startItemControl
			// hides it.
			if (AdjSerialManager.AKBKMode == false)
			{
				_adjTxFreqNumericUpDown[1].Value = Convert.ToInt32(AdjValueTble[FormAdjControl.AdjItemID.RxFreq].LabelCtrl.Text);
			}

			labelAdjTxFreqCH.Text = AdjChDisp;

			backgroundWorkerTxFreq.WorkerReportsProgress = false;
			backgroundWorkerTxFreq.WorkerSupportsCancellation = true;

			AdjSerialManager.Backgdworker = backgroundWorkerTxFreq;

			startItemControl();
			// Cleared last, so the value changes caused by seeding above only synced the
			// TrackBars. From here on, each edit may send a write.
			_initializing = false;
		}

		/// <summary>
		/// In AKBK mode this hides every control of the RX row by its generated name; otherwise it
		/// only removes tick marks from the TX TrackBar. Controls.Find searches nested controls, so
		/// it reaches the table's children.
		/// </summary>
		private void startItemControl()
		{
			if (AdjSerialManager.AKBKMode)
			{
				Control[] checkControl;

				checkControl = Controls.Find("labelTxFreqRX", true);
				if (checkControl.Length != 0)
				{
					((Label)checkControl[0]).Visible = false;
				}

				checkControl = Controls.Find("numericUpDownAdjTxFreqRX", true);
				if (checkControl.Length != 0)
				{
					((NumericUpDown)checkControl[0]).Visible = false;
				}

				checkControl = Controls.Find("trackBarAdjTxFreqRX", true);
				if (checkControl.Length != 0)
				{
					((TrackBar)checkControl[0]).Visible = false;
				}

				checkControl = Controls.Find("buttonTxFreqPTTRX", true);
				if (checkControl.Length != 0)
				{
					((Button)checkControl[0]).Visible = false;
				}

			}
			else
			{
				Control[] checkControl;
				checkControl = Controls.Find("trackBarAdjTxFreqTX", true);
				if (checkControl.Length != 0)
				{
					((TrackBar)checkControl[0]).TickStyle = TickStyle.None;
				}
			}
		}

		/// <summary>
		/// Stops the write timer first, then vetoes the close in two cases. While the worker runs,
		/// it requests cancellation (unless the Cancel sequence itself is running) and keeps the
		/// form open. While transmitting with the worker idle, it starts the Cancel sequence, whose
		/// completion clears _adjStart and calls Close again, which then passes.
		/// </summary>
		private void FormAdjTxFreq_FormClosing(object sender, FormClosingEventArgs e)
		{
			timerAdjTxFreq.Enabled = false;
			Console.WriteLine("■■FormAdjTxFreq_FormClosing timerAdjTxFreq　false");
			if (backgroundWorkerTxFreq.IsBusy)
			{
				if (_adjSerial != AdjTxFreqSerialItem.Cancel)
				{
					backgroundWorkerTxFreq.CancelAsync();
				}

				e.Cancel = true;
			}
			else if (_adjStart)
			{
				_adjSerial = AdjTxFreqSerialItem.Cancel;
				backgroundWorkerTxFreq.RunWorkerAsync();
				e.Cancel = true;
			}
			else{ }

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.backgroundWorkerTxFreq = new System.ComponentModel.BackgroundWorker();
			this.timerAdjTxFreq = new System.Windows.Forms.Timer(this.components);
			this.buttonAdjTxFreqOK = new System.Windows.Forms.Button();
			this.buttonAdjTxFreqCancel = new System.Windows.Forms.Button();
			this.labelAdjAdcRefComment4 = new System.Windows.Forms.Label();
			this.labelAdjAdcRefComment3 = new System.Windows.Forms.Label();
			this.labelAdjAdcRefComment2 = new System.Windows.Forms.Label();
			this.labelAdjTxPowerComment1 = new System.Windows.Forms.Label();
			this.labelAdjTxFreqCH = new System.Windows.Forms.Label();
			this.labelAdjTxFreqScale2 = new System.Windows.Forms.Label();
			this.labelAdjTxFreqScale3 = new System.Windows.Forms.Label();
			this.labelAdjTxFreqScale1 = new System.Windows.Forms.Label();
			this.labelAdjTxFreq = new System.Windows.Forms.Label();
			this.tableLayoutPanelAdjTxFreq = new System.Windows.Forms.TableLayoutPanel();
			this.SuspendLayout();
			// 
			// backgroundWorkerTxFreq
			// 
			this.backgroundWorkerTxFreq.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerTxFreq_DoWork);
			this.backgroundWorkerTxFreq.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerTxFreq_RunWorkerCompleted);
			// 
			// timerAdjTxFreq
			// 
			this.timerAdjTxFreq.Interval = 200;
			this.timerAdjTxFreq.Tick += new System.EventHandler(this.timerAdjTxFreq_Tick);
			// 
			// buttonAdjTxFreqOK
			// 
			this.buttonAdjTxFreqOK.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
			this.buttonAdjTxFreqOK.Location = new System.Drawing.Point(482, 203);
			this.buttonAdjTxFreqOK.Margin = new System.Windows.Forms.Padding(2);
			this.buttonAdjTxFreqOK.Name = "buttonAdjTxFreqOK";
			this.buttonAdjTxFreqOK.Size = new System.Drawing.Size(89, 24);
			this.buttonAdjTxFreqOK.TabIndex = 3;
			this.buttonAdjTxFreqOK.Text = "OK";
			this.buttonAdjTxFreqOK.UseVisualStyleBackColor = true;
			this.buttonAdjTxFreqOK.Click += new System.EventHandler(this.buttonAdjTxFreqOK_Click);
			// 
			// buttonAdjTxFreqCancel
			// 
			this.buttonAdjTxFreqCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonAdjTxFreqCancel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
			this.buttonAdjTxFreqCancel.Location = new System.Drawing.Point(631, 203);
			this.buttonAdjTxFreqCancel.Margin = new System.Windows.Forms.Padding(2);
			this.buttonAdjTxFreqCancel.Name = "buttonAdjTxFreqCancel";
			this.buttonAdjTxFreqCancel.Size = new System.Drawing.Size(89, 24);
			this.buttonAdjTxFreqCancel.TabIndex = 4;
			this.buttonAdjTxFreqCancel.Text = "Cancel";
			this.buttonAdjTxFreqCancel.UseVisualStyleBackColor = true;
			this.buttonAdjTxFreqCancel.Click += new System.EventHandler(this.buttonAdjTxFreqCancel_Click);
			// 
			// labelAdjAdcRefComment4
			// 
			this.labelAdjAdcRefComment4.Location = new System.Drawing.Point(30, 206);
			this.labelAdjAdcRefComment4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdjAdcRefComment4.Name = "labelAdjAdcRefComment4";
			this.labelAdjAdcRefComment4.Size = new System.Drawing.Size(198, 21);
			this.labelAdjAdcRefComment4.TabIndex = 20;
			this.labelAdjAdcRefComment4.Text = "OKで確定。";
			this.labelAdjAdcRefComment4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdjAdcRefComment3
			// 
			this.labelAdjAdcRefComment3.Location = new System.Drawing.Point(30, 192);
			this.labelAdjAdcRefComment3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdjAdcRefComment3.Name = "labelAdjAdcRefComment3";
			this.labelAdjAdcRefComment3.Size = new System.Drawing.Size(198, 14);
			this.labelAdjAdcRefComment3.TabIndex = 19;
			this.labelAdjAdcRefComment3.Text = "PTT:OFF 送信終了。";
			this.labelAdjAdcRefComment3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdjAdcRefComment2
			// 
			this.labelAdjAdcRefComment2.Location = new System.Drawing.Point(30, 175);
			this.labelAdjAdcRefComment2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdjAdcRefComment2.Name = "labelAdjAdcRefComment2";
			this.labelAdjAdcRefComment2.Size = new System.Drawing.Size(198, 17);
			this.labelAdjAdcRefComment2.TabIndex = 18;
			this.labelAdjAdcRefComment2.Text = "周波数を ±25Hz以内に調整。";
			this.labelAdjAdcRefComment2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdjTxPowerComment1
			// 
			this.labelAdjTxPowerComment1.Location = new System.Drawing.Point(30, 156);
			this.labelAdjTxPowerComment1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdjTxPowerComment1.Name = "labelAdjTxPowerComment1";
			this.labelAdjTxPowerComment1.Size = new System.Drawing.Size(198, 18);
			this.labelAdjTxPowerComment1.TabIndex = 17;
			this.labelAdjTxPowerComment1.Text = "PTT:ON 無変調で送信開始。";
			this.labelAdjTxPowerComment1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdjTxFreqCH
			// 
			this.labelAdjTxFreqCH.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelAdjTxFreqCH.Location = new System.Drawing.Point(575, 9);
			this.labelAdjTxFreqCH.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdjTxFreqCH.Name = "labelAdjTxFreqCH";
			this.labelAdjTxFreqCH.Size = new System.Drawing.Size(160, 23);
			this.labelAdjTxFreqCH.TabIndex = 16;
			this.labelAdjTxFreqCH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAdjTxFreqScale2
			// 
			this.labelAdjTxFreqScale2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelAdjTxFreqScale2.Location = new System.Drawing.Point(419, 49);
			this.labelAdjTxFreqScale2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdjTxFreqScale2.Name = "labelAdjTxFreqScale2";
			this.labelAdjTxFreqScale2.Size = new System.Drawing.Size(22, 18);
			this.labelAdjTxFreqScale2.TabIndex = 13;
			this.labelAdjTxFreqScale2.Text = "0";
			this.labelAdjTxFreqScale2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAdjTxFreqScale3
			// 
			this.labelAdjTxFreqScale3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelAdjTxFreqScale3.Location = new System.Drawing.Point(647, 49);
			this.labelAdjTxFreqScale3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdjTxFreqScale3.Name = "labelAdjTxFreqScale3";
			this.labelAdjTxFreqScale3.Size = new System.Drawing.Size(45, 18);
			this.labelAdjTxFreqScale3.TabIndex = 12;
			this.labelAdjTxFreqScale3.Text = "2047";
			this.labelAdjTxFreqScale3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAdjTxFreqScale1
			// 
			this.labelAdjTxFreqScale1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelAdjTxFreqScale1.Location = new System.Drawing.Point(162, 49);
			this.labelAdjTxFreqScale1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdjTxFreqScale1.Name = "labelAdjTxFreqScale1";
			this.labelAdjTxFreqScale1.Size = new System.Drawing.Size(55, 18);
			this.labelAdjTxFreqScale1.TabIndex = 11;
			this.labelAdjTxFreqScale1.Text = "-2048";
			this.labelAdjTxFreqScale1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelAdjTxFreq
			// 
			this.labelAdjTxFreq.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelAdjTxFreq.Location = new System.Drawing.Point(494, 9);
			this.labelAdjTxFreq.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdjTxFreq.Name = "labelAdjTxFreq";
			this.labelAdjTxFreq.Size = new System.Drawing.Size(77, 23);
			this.labelAdjTxFreq.TabIndex = 9;
			this.labelAdjTxFreq.Text = "確認周波数";
			this.labelAdjTxFreq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanelAdjTxFreq
			// 
			this.tableLayoutPanelAdjTxFreq.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
			this.tableLayoutPanelAdjTxFreq.ColumnCount = 4;
			this.tableLayoutPanelAdjTxFreq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelAdjTxFreq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
			this.tableLayoutPanelAdjTxFreq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 517F));
			this.tableLayoutPanelAdjTxFreq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
			this.tableLayoutPanelAdjTxFreq.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tableLayoutPanelAdjTxFreq.Location = new System.Drawing.Point(22, 70);
			this.tableLayoutPanelAdjTxFreq.Name = "tableLayoutPanelAdjTxFreq";
			this.tableLayoutPanelAdjTxFreq.RowCount = 1;
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
			this.tableLayoutPanelAdjTxFreq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
			this.tableLayoutPanelAdjTxFreq.Size = new System.Drawing.Size(772, 71);
			this.tableLayoutPanelAdjTxFreq.TabIndex = 21;
			// 
			// FormAdjTxFreq
			// 
			this.AcceptButton = this.buttonAdjTxFreqOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonAdjTxFreqCancel;
			this.ClientSize = new System.Drawing.Size(808, 246);
			this.Controls.Add(this.tableLayoutPanelAdjTxFreq);
			this.Controls.Add(this.labelAdjAdcRefComment4);
			this.Controls.Add(this.labelAdjAdcRefComment3);
			this.Controls.Add(this.labelAdjAdcRefComment2);
			this.Controls.Add(this.labelAdjTxPowerComment1);
			this.Controls.Add(this.labelAdjTxFreqCH);
			this.Controls.Add(this.labelAdjTxFreqScale2);
			this.Controls.Add(this.labelAdjTxFreqScale3);
			this.Controls.Add(this.labelAdjTxFreqScale1);
			this.Controls.Add(this.labelAdjTxFreq);
			this.Controls.Add(this.buttonAdjTxFreqCancel);
			this.Controls.Add(this.buttonAdjTxFreqOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdjTxFreq";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "周波数調整";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAdjTxFreq_FormClosing);
			this.Load += new System.EventHandler(this.FormAdjTxFreq_Load);
			this.ResumeLayout(false);
		}
		#endregion

		#region TrackBar
		/// <summary>
		/// Copies the TrackBar position into the NumericUpDown of the same row, whose ValueChanged
		/// then handles serial writes. Setting the value back to the TrackBar does not loop,
		/// because the values already match.
		/// </summary>
		private void trackBarAdjTxFreq_ValueChanged(object sender, EventArgs e)
		{
			TrackBar ctrl = sender as TrackBar;
			Console.WriteLine("★★■trackBarAdjTxFreq_ValueChanged  ctrl.Tag [{0}]", ctrl.Tag);

			NumericUpDown setCtrl= _adjTxFreqNumericUpDown[Convert.ToInt16(ctrl.Tag)] as NumericUpDown;

			Console.WriteLine("★★■trackBarAdjTxFreq_ValueChanged  setCtrl.Name [{0}]", setCtrl.Name);

			setCtrl.Value = ctrl.Value;
			Console.WriteLine("★★trackBarAdjTxFreq_ValueChanged Name [{0}] _ValueChanged [{1}]", setCtrl.Name, setCtrl.Value);
		}

		/// <summary>
		/// Swallows Up and Down, so only the other keys, such as Left and Right, move the TrackBar.
		/// </summary>
		private void trackBarAdjTxFreq_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
					e.Handled = true;
					break;

				case Keys.Down:
					e.Handled = true;
					break;
			}
		}
		#endregion

		#region Button
		/// <summary>
		/// Ignored while a serial command runs. The edited values, with any "h" removed, go into
		/// the Tag (not the Text) of the AdjValueTble labels, and RX only outside AKBK mode. OK is
		/// disabled while PTT is on, so _adjStart is normally false here and FormClosing lets the
		/// form close.
		/// </summary>
		private void buttonAdjTxFreqOK_Click(object sender, EventArgs e)
		{
			if (backgroundWorkerTxFreq.IsBusy) { return; }

			AdjValueTble[FormAdjControl.AdjItemID.Freq].LabelCtrl.Tag = _adjTxFreqNumericUpDown[0].Text.Replace("h","");

			if (AdjSerialManager.AKBKMode == false)
			{
				AdjValueTble[FormAdjControl.AdjItemID.RxFreq].LabelCtrl.Tag = _adjTxFreqNumericUpDown[1].Text.Replace("h", "");
			}

			this.DialogResult = DialogResult.OK;

			this.Close();
		}

		/// <summary>
		/// The button colour holds the PTT state: red means transmitting, so a click sends PTT off,
		/// otherwise PTT on. The other PTT buttons are disabled on PTT on and re-enabled on PTT off
		/// straight away, before the worker finishes. The colour itself changes only in
		/// RunWorkerCompleted.
		/// </summary>
		private void buttonAdjTxFreqPTT_Click(object sender, EventArgs e)
		{
			Button btn = sender as Button;

			if (backgroundWorkerTxFreq.IsBusy) { return; }

			byte buttonIndex = Convert.ToByte(btn.Tag);

			_adjTxFreqPttOn = (AdjTxFreqID)buttonIndex;


			Console.WriteLine("Button [{0}]", ((Button)sender).Name);
			Console.WriteLine("AdjTxPowerPttOn [{0}]",_adjTxFreqPttOn);

			if (btn.BackColor == System.Drawing.Color.Red)
			{
				_adjSerial = AdjTxFreqSerialItem.PTToff;
				backgroundWorkerTxFreq.RunWorkerAsync();
				adjTxFreqPTTBottonEnable(buttonIndex, true);
			}
			else
			{
				_adjSerial = AdjTxFreqSerialItem.PTTon;
				backgroundWorkerTxFreq.RunWorkerAsync();
				adjTxFreqPTTBottonEnable(buttonIndex, false);
			}
		}

		/// <summary>
		/// 周波数調整PTTボタン 接続・切断
		/// </summary>
		private void adjTxFreqPTTBottonEnable(byte buttonIndex, bool enableFlag)
		{
			// Skips the pressed button so it stays usable for turning PTT off.
			for (int index = 0; index < _adjTxFreqPTTButton.Length; index++)
			{
				Button button = _adjTxFreqPTTButton[index];

				if (index != buttonIndex)
				{
					button.Enabled = enableFlag;
				}
			}
		}
		#endregion

		#region Timer
		/// <summary>
		/// Called after PTT on succeeds. It schedules a write of the current value 200 ms later and
		/// blocks immediate writes until then.
		/// </summary>
		private void timerAdjTxFreqWrite()
		{
			timerAdjTxFreq.Interval = 200;
			timerAdjTxFreq.Enabled = true;
			_adjSirialDisable = true;
			Console.WriteLine("■■timerAdjTxFreqWrite timerAdjTxFreq　true");
		}

		/// <summary>
		/// Acts as a one-shot timer: it stops itself, then writes the row's current value, which
		/// catches any edits made since the last write. If the worker is still busy,
		/// backgroundWorkerTxFreqStart re-enables the timer so the write is retried 200 ms later.
		/// </summary>
		private void timerAdjTxFreq_Tick(object sender, EventArgs e)
		{
			Console.WriteLine("■■timerAdjTxFreq_Tick timerAdjTxFreq　false");

			timerAdjTxFreq.Enabled = false;
			backgroundWorkerTxFreqStart(AdjTxFreqSerialItem.WriteData);
			// Clearing the flag lets the next edit write immediately again, unless the worker is
			// busy.
			_adjSirialDisable = false;
		}
		#endregion

		#region numericUpDownAdjTxFreq
		/// <summary>
		/// Keeps the TrackBar in step, then throttles serial writes. With the worker busy, the
		/// write is deferred to the timer; when idle with no write pending, it writes now and arms
		/// the timer for a follow-up. Example: three quick edits within 200 ms send the first at
		/// once and the last value on the tick, while the middle value is never sent on its own.
		/// </summary>
		private void numericUpDownAdjTxFreq_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown ctrl = sender as NumericUpDown;
			_adjTxFreqTrackBar[Convert.ToInt16(ctrl.Tag)].Value = (int)ctrl.Value;

			if (_initializing == true) { return; }

			if (backgroundWorkerTxFreq.IsBusy)
			{
				_adjSirialDisable = true;
				timerAdjTxFreq.Enabled = true;
				Console.WriteLine("■■numericUpDownAdjTxFreq_ValueChanged timerAdjTxFreq　true");
			}
			else if (_adjSirialDisable == false)
			{
				backgroundWorkerTxFreqStart(AdjTxFreqSerialItem.WriteData);
				_adjSirialDisable = true;
				timerAdjTxFreq.Enabled = true;
				Console.WriteLine("■■numericUpDownAdjTxFreq_ValueChanged 2 timerAdjTxFreq　true");
			}
		}

		private void numericUpDownAdjTxFreq_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				_adjTxFreqTrackBar[(byte)_adjTxFreqPttOn].Value = (int)_adjTxFreqNumericUpDown[(byte)_adjTxFreqPttOn].Value;
			}
		}

		#endregion

		#region Cancel 
		/// <summary>
		/// Runs the Cancel sequence, which writes back the values read from the AdjValueTble labels
		/// and ends transmission. On success, RunWorkerCompleted then closes the form.
		/// </summary>
		private void buttonAdjTxFreqCancel_Click(object sender, EventArgs e)
		{
			backgroundWorkerTxFreqStart(AdjTxFreqSerialItem.Cancel);
		}
		#endregion

		#region BackgrondWoreker
		/// <summary>
		/// Starts the worker for itemNo only when it is idle. A WriteData request that arrives
		/// while it is busy re-arms the timer so the write runs later; any other request returns
		/// without starting.
		/// </summary>
		private void backgroundWorkerTxFreqStart(AdjTxFreqSerialItem itemNo)
		{
			if (backgroundWorkerTxFreq.IsBusy)
			{
				if (itemNo == AdjTxFreqSerialItem.WriteData)
				{
					timerAdjTxFreq.Enabled = true;
					Console.WriteLine("■■backgroundWorkerTxFreqStart timerAdjTxFreq ON");
				}
				return;
			}
			_adjSerial = itemNo;
			backgroundWorkerTxFreq.RunWorkerAsync();
		}
		/// <summary>
		/// backgroundWorkerTxFreq
		/// </summary>
		private void backgroundWorkerTxFreq_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Runs on the worker thread and dispatches on _adjSerial. The row index comes from
			// _adjTxFreqPttOn and also serves as the serial item number.
			var worker = (BackgroundWorker)sender;

			e.Result = null;

			SerialUtillty.SerialStatus status = SerialUtillty.SerialStatus.Processing;

			try
			{
				short setData = 0;

				switch (_adjSerial)
				{
					// Starts transmission for the row with its current value, in EL mode.
					case AdjTxFreqSerialItem.PTTon:

						setData = Convert.ToInt16(_adjTxFreqNumericUpDown[(byte)_adjTxFreqPttOn].Value);
						status = AdjSerialManager.ADJFreqTxStart((byte)_adjTxFreqPttOn, SerialCmdCtrl.ITEM85Mode.EL, setData, e);
						break;

					case AdjTxFreqSerialItem.WriteData:

						setData = Convert.ToInt16(_adjTxFreqNumericUpDown[(byte)_adjTxFreqPttOn].Value);
						Console.WriteLine("DoWork WriteData setData:{0}", setData);
						status = AdjSerialManager.ADJTxFreq((ushort)_adjTxFreqPttOn, setData, e);
						break;

					case AdjTxFreqSerialItem.PTToff:
						status = AdjSerialManager.ADJTxEnd(e);
						break;

					// Writes back the values read from the AdjValueTble labels for item 0 and,
					// outside AKBK mode, item 1, then ends transmission. The status tested below
					// is the one returned by ADJTxEnd.
					case AdjTxFreqSerialItem.Cancel:

						setData = Convert.ToInt16(AdjValueTble[FormAdjControl.AdjItemID.Freq].LabelCtrl.Text);
						status = AdjSerialManager.ADJTxFreq(0, setData, e);

						if (AdjSerialManager.AKBKMode == false)
						{
							setData = Convert.ToInt16(AdjValueTble[FormAdjControl.AdjItemID.RxFreq].LabelCtrl.Text);
							status = AdjSerialManager.ADJTxFreq(1, setData, e);
						}

						status = AdjSerialManager.ADJTxEnd(e);
						break;
				}
				// A Cancel status becomes a cancelled run. Any other status except Success is
				// reported as the Dialog00_09 message through e.Result.
				if (status == SerialUtillty.SerialStatus.Cancel)
				{
					e.Cancel = true;
				}
				else if (status != SerialUtillty.SerialStatus.Success)
				{
					e.Result = GALVORIOResources.Dialog00_09;
				}
				else { }
			}
			catch 
			{
				// An exception while no serial manager exists is treated as cancellation;
				// otherwise it is reported with the same error message.
				if (AdjSerialManager == null)
				{
					e.Cancel = true;
				}
				else
				{
					e.Result = GALVORIOResources.Dialog00_09;
				}
			}
		}


		/// <summary>
		/// backgroundWorkerTxFreq
		/// </summary>
		private void backgroundWorkerTxFreq_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// A cancelled run sets DialogResult to Cancel, and closes the form only when the
			// Cancel sequence was running.
			if (e.Cancelled)
			{
				DialogResult = DialogResult.Cancel;
				if (_adjSerial == AdjTxFreqSerialItem.Cancel)
				{
					_adjStart = false;
					Close();
				}
			}
			else if (e.Result != null)
			{
				// A failed command shows its message and clears _adjStart, so closing no longer
				// runs the Cancel sequence.
				DialogResult = DialogResult.Abort;
				MessageBox.Show((string)e.Result, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				_adjStart = false;
			}
			else if (e.Error != null)
			{
				DialogResult = DialogResult.Abort;
				MessageBox.Show(GALVORIOResources.Dialog00_09, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				// On success the UI follows the command. PTT on turns the row's button red,
				// disables OK, enables the row's inputs and schedules a first write. PTT off
				// reverses this, Cancel closes the form, and WriteData needs no change.
				switch (_adjSerial)
				{
					case AdjTxFreqSerialItem.PTTon:
						
						_adjTxFreqPTTButton[(byte)_adjTxFreqPttOn].BackColor = System.Drawing.Color.Red;
						buttonAdjTxFreqOK.Enabled = false;
						_adjTxFreqTrackBar[(byte)_adjTxFreqPttOn].Enabled = true;
						_adjTxFreqNumericUpDown[(byte)_adjTxFreqPttOn].Enabled = true;
						_adjStart = true;
						timerAdjTxFreqWrite();
						break;

					case AdjTxFreqSerialItem.PTToff:

						_adjTxFreqPTTButton[(byte)_adjTxFreqPttOn].BackColor = System.Drawing.SystemColors.Control;
						buttonAdjTxFreqOK.Enabled = true;
						_adjTxFreqTrackBar[(byte)_adjTxFreqPttOn].Enabled = false;
						_adjTxFreqNumericUpDown[(byte)_adjTxFreqPttOn].Enabled = false;
						_adjStart = false;
						break;

					case AdjTxFreqSerialItem.Cancel:
						_adjStart = false;
						Close();
						break;

					case AdjTxFreqSerialItem.WriteData:
						break;
				}
			}
		}
		#endregion

		#region C_Section
		/// <summary>
		/// DispData is shown on the row's label and forms its name, so startItemControl can find
		/// "labelTxFreqRX".
		/// </summary>
		internal class AdjTxFreqItemTableData
		{
			internal string DispData { get; set; }
			internal AdjTxFreqItemTableData(string dispData)
			{
				DispData = dispData;
			}
		}

		/// <summary>
		/// The values serve as row indexes and serial item numbers: TX is 0 and RX is 1.
		/// </summary>
		internal enum AdjTxFreqID : byte
		{
			TX,
			RX
		}

		/// <summary>
		/// 対象シリアルアイテム
		/// </summary>
		enum AdjTxFreqSerialItem : byte
		{
			/// <summary>
			/// Initial value of _adjSerial before any command has run.
			/// </summary>
			None,
			PTTon,
			PTToff,
			WriteData,
			Cancel
		}
		#endregion
	}
}
