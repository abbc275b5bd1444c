/*
 * Edits a fixed list of ten short messages in a grid with a row number column, a hidden used flag
 * column and a byte-limited message column. The constructor creates the rows and leaves
 * Initializing raised until Load has filled them from ShortMessageDao and AlllocationDataDao, so
 * the fill is not saved back. After that, editing a message cell saves it through ShortMessageDao.
 * Changing the used flag or double-clicking the number cell stores that row's flag through
 * AlllocationDataDao. clipboardPastChk refuses pastes into the number column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
	public class FormShortMessage : ListFormBase
	{
        /// <summary>
        /// The values are grid column indexes in the order the columns are added, and the event
        /// handlers cast ColumnIndex to this type, so the two must stay in step.
        /// </summary>
        internal enum ListDataItem
        {
			ID,
			UsedFlg,
			Message,
        }

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel4;
		private DataGridViewExList dataGridViewDataSet;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnNo;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUsedFlag;
		private DataGridViewMaskedTextBoxColumn columnShotMessage;

		public FormShortMessage()
		{
			InitializeComponent();

			DgvDataSet = this.dataGridViewDataSet;
			dataGridViewDataSet.UseCulumnIndex = (int)ListDataItem.ID + 1;
            // 最大Byte数をセット
			this.columnShotMessage.MaxByteLength = GALVORIOCommonSet.TB008Max;
			
			dataGridViewDataSet.CheckMethodPast = clipboardPastChk;

			// Stays true until the end of FormShortMessage_Load, so rows added and filled before
			// then cause no saves in CellValueChanged.
			Initializing = true;
			foreach (DataGridViewColumn col in dataGridViewDataSet.Columns) {
				col.SortMode = DataGridViewColumnSortMode.NotSortable;

			}

			// Makes ten rows numbered 1 to 10, and data is later matched to them by row position.
			for (int i = 0; i < 10; i++ ) {
				dataGridViewDataSet.Rows.Add(new object[] { (i + 1).ToString("#0") });
			}
		}

		private void FormShortMessage_Load(object sender, EventArgs e)
		{
			Initializing = true;
			updateDisplay();
            dataGridViewDataSet.InitRowSelectColor();
			Initializing = false;
			// The designer starts the grid with DataChkDisable true, and it is cleared only after
			// the first fill.
			dataGridViewDataSet.DataChkDisable = false;
		}

		private void updateDisplay()
		{
            ShortMessageDao dao = new ShortMessageDao();
			List<ShortMessage> messageList = dao.GetShortMessageListData();
            AlllocationDataDao allDao = new AlllocationDataDao();
			int rowIndex = 0;
            // Message n goes to row n and its used flag is read with the same index, so the list
            // is expected to hold no more than the ten rows.
            foreach (ShortMessage message in messageList)
            {
                dataGridViewDataSet[(int)ListDataItem.Message, rowIndex].Value = message.Message;
                byte used = allDao.GetAlllocationData(AlllocationDataDao.DaoItemId.ShortMessage, rowIndex);
                dataGridViewDataSet[(int)ListDataItem.UsedFlg, rowIndex].Value = Convert.ToByte(used);
                rowIndex++;
            }
		}

		public override void Refresh()
		{
			Initializing = true;
			updateDisplay();
			Initializing = false;
		}

		/// <summary>    
		/// セルのクリックイベント 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// RowIndex is -1 for the header row.
			if (e.RowIndex < 0) {
				return;
			}
			switch ((ListDataItem)e.ColumnIndex) {
				case ListDataItem.ID:
					// No選択
                    noEditSet(dataGridViewDataSet.Rows[e.RowIndex]);
					break;
			}
		}
        /// <summary>
        /// 編集不可選択処理
        /// </summary>
        /// <param name="selectedRow"></param>
        private void noEditSet(DataGridViewRow selectedRow)
        {
            // 割当
            AlllocationDataDao dao = new AlllocationDataDao();
            // Reads the hidden UsedFlg cell, which updateDisplay filled with a byte; a null cell
            // converts to 0.
            byte usedFlag = Convert.ToByte(dataGridViewDataSet[(int)ListDataItem.UsedFlg, selectedRow.Index].Value);
            dao.SetAlllocationData(AlllocationDataDao.DaoItemId.ShortMessage, selectedRow.Index, (object)usedFlag);
        }

        /// <summary>
        /// セル値変更　イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (Initializing || e.RowIndex < 0) {
				return;
			}
			switch((ListDataItem)e.ColumnIndex) {
                case ListDataItem.Message:
                    // メッセージ
                    ShortMessageDao dao = new ShortMessageDao();
                    ShortMessage data = new ShortMessage();
                    // Index is the grid row, the same position updateDisplay read the message
                    // into.
                    data.Index = e.RowIndex;
                    data.Message = Convert.ToString(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                    dao.SetShortMessage(data);
                    break;
				case ListDataItem.UsedFlg:
					// チェックボックス
                    noEditSet(dataGridViewDataSet.Rows[e.RowIndex]);
					break;

				default:
					break;
			}
		}
		/// <summary>
		/// 貼り付け時のチェック
		/// </summary>
		/// <param name="colIndex"></param>
		/// <param name="rowIndex"></param>
		/// <param name="setData"></param>
		/// <returns></returns>
		private bool clipboardPastChk(int colIndex, int rowIndex, ref string setData)
		{
			bool result = true;

			// A column index of -2 marks a header target, and such pastes are allowed.
			if (colIndex == -2) {
				return true;	// Headerへの貼り付けは無視
			}

			switch ((ListDataItem)colIndex) {
				case ListDataItem.ID:
					// The read-only number column never takes pasted data, while the message
					// column and any others pass.
					result = false;
					break;
				case ListDataItem.Message:
					break;
				default:
					break;
			}
			
			Console.WriteLine("clipboardPastChk ColumnIndex[{0}] ret[{1}]", colIndex, result );
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridViewDataSet = new DataGridViewExList();
			this.columnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnUsedFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnShotMessage = new DataGridViewMaskedTextBoxColumn();
			this.panel4 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridViewDataSet
			// 
			this.dataGridViewDataSet.AllowUserToAddRows = false;
			this.dataGridViewDataSet.AllowUserToDeleteRows = false;
			this.dataGridViewDataSet.AllowUserToResizeColumns = false;
			this.dataGridViewDataSet.AllowUserToResizeRows = false;
			this.dataGridViewDataSet.CheckComboMethod = null;
			this.dataGridViewDataSet.CheckMethod = null;
			this.dataGridViewDataSet.CheckMethodPast = null;
			this.dataGridViewDataSet.ClipboardPast = false;
			this.dataGridViewDataSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dataGridViewDataSet.ColumnHeadersHeight = 26;
			this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDataSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNo,
            this.ColumnUsedFlag,
            this.columnShotMessage});
			this.dataGridViewDataSet.DataChkDisable = true;
			this.dataGridViewDataSet.DataSetFlag = true;
			this.dataGridViewDataSet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewDataSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewDataSet.EnableHeadersVisualStyles = false;
			this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 49);
			this.dataGridViewDataSet.Name = "dataGridViewDataSet";
			this.dataGridViewDataSet.RowHeadersVisible = false;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
			this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewDataSet.RowSelectMode = true;
			this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
			this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
			this.dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewDataSet.Size = new System.Drawing.Size(800, 401);
			this.dataGridViewDataSet.StandardTab = true;
			this.dataGridViewDataSet.TabIndex = 7;
			this.dataGridViewDataSet.TreeModeFlag = false;
			this.dataGridViewDataSet.UpdateData = null;
			this.dataGridViewDataSet.UseCulumnIndex = -1;
			this.dataGridViewDataSet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellDoubleClick);
			this.dataGridViewDataSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
			// 
			// columnNo
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.columnNo.DefaultCellStyle = dataGridViewCellStyle2;
			this.columnNo.Frozen = true;
			this.columnNo.HeaderText = "No";
			this.columnNo.Name = "columnNo";
			this.columnNo.ReadOnly = true;
			this.columnNo.Width = 68;
			// 
			// ColumnUsedFlag
			// 
			this.ColumnUsedFlag.HeaderText = "使用";
			this.ColumnUsedFlag.Name = "ColumnUsedFlag";
			this.ColumnUsedFlag.Visible = false;
			// 
			// columnShotMessage
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.Format = "";
			dataGridViewCellStyle3.NullValue = "";
			this.columnShotMessage.DefaultCellStyle = dataGridViewCellStyle3;
			this.columnShotMessage.HeaderText = "ショートメッセージ";
			this.columnShotMessage.Mask = "";
			this.columnShotMessage.MaxByteLength = 0;
			this.columnShotMessage.Name = "columnShotMessage";
			this.columnShotMessage.ResetOnSpace = true;
			this.columnShotMessage.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.columnShotMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.columnShotMessage.Width = 400;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.Control;
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(800, 49);
			this.panel4.TabIndex = 2;
			// 
			// FormShortMessage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.dataGridViewDataSet);
			this.Controls.Add(this.panel4);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormShortMessage";
			this.Text = "FormShortMessage";
			this.Load += new System.EventHandler(this.FormShortMessage_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
