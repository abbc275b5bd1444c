using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace LanreVel
{
	public class FormEncryption : Form
	{
		private IContainer components;

		private Button buttonOK;

		private Button buttonCancel;

		private DataGridView dataGridViewDataSet;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private DataGridViewTextBoxColumn ColumnID;

		private DataGridViewTextBoxColumn ColumnCode;

		public byte EncryptionNo
		{
			get;
			set;
		}

		public FormEncryption()
			: base()
		{
			this.InitializeComponent();
		}

		private void FormEncryption_Load(object sender, EventArgs e)
		{
			this.updateDisplay();
		}

		private void updateDisplay()
		{
			EncryptionIdDao encryptionIdDao = new EncryptionIdDao();
			List<EncryptionId> encryptionIds = encryptionIdDao.GetEncryptionIdListData();
			int rowNo = 1;
			int listNo = 1;
			int selRow = (this.EncryptionNo == 0 ? 0 : -1);
			this.dataGridViewDataSet.Rows.Add("OFF", "00000");
			foreach (EncryptionId encryptionId in encryptionIds)
			{
				if (!encryptionId.Code.Equals(0))
				{
					if (this.EncryptionNo == listNo)
					{
						selRow = rowNo;
					}
					this.dataGridViewDataSet.Rows.Add();
					this.dataGridViewDataSet[0, rowNo].Value = string.Format("${0:D2}", listNo);
					this.dataGridViewDataSet[1, rowNo].Value = encryptionId.Code.ToString("00000");
					rowNo++;
				}
				listNo++;
			}
			if (selRow >= 0)
			{
				this.dataGridViewDataSet.Rows[selRow].Selected = true;
				this.dataGridViewDataSet.CurrentCell = this.dataGridViewDataSet[0, selRow];
			}
		}

		private void dataGridViewDataSet_KeyDown(object sender, KeyEventArgs e)
		{
			if ((sender as DataGridView).CurrentCell.RowIndex < 0)
			{
				return;
			}
			if (e.KeyCode == Keys.Return)
			{
				this.buttonOK_Click(sender, e);
			}
		}

		private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			this.buttonOK_Click(sender, e);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (this.dataGridViewDataSet.SelectedRows.Count != 0)
			{
				int index = this.dataGridViewDataSet.SelectedRows[0].Index;
				this.EncryptionNo = 0;
				if (index != 0)
				{
					this.EncryptionNo = Convert.ToByte(Regex.Replace(this.dataGridViewDataSet[0, index].Value.ToString(), "[^0-9]", ""));
				}
			}
			base.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.EncryptionNo = (byte)255;
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.dataGridViewDataSet = new DataGridView();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)this.dataGridViewDataSet).BeginInit();
			base.SuspendLayout();
			this.buttonOK.Font = new Font("ＭＳ ゴシック", 9f);
			this.buttonOK.Location = new Point(12, 388);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 30);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "設定";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonCancel.Location = new Point(156, 388);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(82, 30);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			this.dataGridViewDataSet.AccessibleRole = AccessibleRole.None;
			this.dataGridViewDataSet.AllowUserToAddRows = false;
			this.dataGridViewDataSet.AllowUserToDeleteRows = false;
			this.dataGridViewDataSet.AllowUserToResizeColumns = false;
			this.dataGridViewDataSet.AllowUserToResizeRows = false;
			dataGridViewCellStyle.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.dataGridViewDataSet.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			this.dataGridViewDataSet.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewDataSet.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dataGridViewDataSet.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Arial", 15f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
			this.dataGridViewDataSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewDataSet.ColumnHeadersHeight = 20;
			this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewDataSet.Columns.AddRange(new DataGridViewColumn[] { this.ColumnID, this.ColumnCode });
			this.dataGridViewDataSet.EditMode = DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewDataSet.Location = new Point(12, 12);
			this.dataGridViewDataSet.MultiSelect = false;
			this.dataGridViewDataSet.Name = "dataGridViewDataSet";
			this.dataGridViewDataSet.ReadOnly = true;
			this.dataGridViewDataSet.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Arial", 15f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			this.dataGridViewDataSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewDataSet.RowHeadersVisible = false;
			this.dataGridViewDataSet.RowHeadersWidth = 20;
			dataGridViewCellStyle3.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewDataSet.RowTemplate.Height = 16;
			this.dataGridViewDataSet.ScrollBars = ScrollBars.None;
			this.dataGridViewDataSet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewDataSet.ShowCellToolTips = false;
			this.dataGridViewDataSet.Size = new System.Drawing.Size(226, 370);
			this.dataGridViewDataSet.StandardTab = true;
			this.dataGridViewDataSet.TabIndex = 0;
			this.dataGridViewDataSet.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewDataSet_CellDoubleClick);
			this.dataGridViewDataSet.KeyDown += new KeyEventHandler(this.dataGridViewDataSet_KeyDown);
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewTextBoxColumn1.HeaderText = "ID";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 60;
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.Format = "0000";
			dataGridViewCellStyle5.NullValue = null;
			this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewTextBoxColumn2.HeaderText = "秘話コード";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.ColumnID.DefaultCellStyle = dataGridViewCellStyle6;
			this.ColumnID.FillWeight = 60.9137f;
			this.ColumnID.HeaderText = "No";
			this.ColumnID.Name = "ColumnID";
			this.ColumnID.ReadOnly = true;
			this.ColumnID.Resizable = DataGridViewTriState.False;
			this.ColumnID.SortMode = DataGridViewColumnSortMode.NotSortable;
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
			dataGridViewCellStyle7.Format = "00000";
			dataGridViewCellStyle7.NullValue = null;
			this.ColumnCode.DefaultCellStyle = dataGridViewCellStyle7;
			this.ColumnCode.FillWeight = 139.0863f;
			this.ColumnCode.HeaderText = "秘話コード";
			this.ColumnCode.Name = "ColumnCode";
			this.ColumnCode.ReadOnly = true;
			this.ColumnCode.Resizable = DataGridViewTriState.False;
			this.ColumnCode.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.AcceptButton = this.buttonOK;
			base.AutoScaleDimensions = new SizeF(9f, 18f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			base.ClientSize = new System.Drawing.Size(250, 424);
			base.Controls.Add(this.dataGridViewDataSet);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonOK);
			base.Font = new Font("Arial", 15f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new Padding(3, 4, 3, 4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormEncryption";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "秘話ID設定";
			base.Load += new EventHandler(this.FormEncryption_Load);
			((System.ComponentModel.ISupportInitialize)this.dataGridViewDataSet).EndInit();
			base.ResumeLayout(false);
		}
	}
}
