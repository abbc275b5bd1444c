using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LanreVel
{
	public class FormChannelTone : Form
	{
		private IContainer components;

		private Button buttonChannelToneOK;

		private Button buttonChannelToneCancel;

		private TabControl tabControlChannelTone;

		private TabPage tabPageChannelCtcss;

		private ListViewEx listViewChannelCtcss;

		private TabPage tabPageChannelDcs;

		private ListViewEx listViewChannelDCS;

		private TabPage tabPageChannelOff;

		private ListViewEx listViewChannelOff;

		public byte ToneMode
		{
			get;
			set;
		}

		public int ToneCode
		{
			get;
			set;
		}

		public FormChannelTone()
			: base()
		{
			this.InitializeComponent();
			foreach (ushort num in GALVORIOChannel.CtcssToneList)
			{
				string str = string.Format("{0,5}", ((double)num / 10).ToString("F1"));
				this.listViewChannelCtcss.Items.Add(str);
			}
			this.listViewChannelCtcss.ListViewDispCtrl();
			this.listViewChannelCtcss.Items[0].Selected = true;
			this.listViewChannelCtcss.Items[0].Focused = true;
			this.listViewChannelCtcss.Focus();
			foreach (ushort num1 in GALVORIOChannel.DcsToneList)
			{
				string str1 = string.Format("{0}", num1.ToString("000"));
				this.listViewChannelDCS.Items.Add(str1);
			}
			this.listViewChannelDCS.ListViewDispCtrl();
			this.listViewChannelDCS.Items[0].Selected = true;
			this.listViewChannelDCS.Items[0].Focused = true;
			this.listViewChannelDCS.Focus();
			this.listViewChannelOff.Items.Add(string.Format("{0}(該当無し)", GALVORIOChannel.CD036[0]));
			this.listViewChannelOff.Items[0].Selected = true;
			this.listViewChannelOff.Items[0].Focused = true;
			this.listViewChannelOff.Focus();
		}

		private void buttonChannelToneCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void buttonChannelToneOK_Click(object sender, EventArgs e)
		{
			this.setTone();
		}

		private void setTone()
		{
			switch (this.tabControlChannelTone.SelectedIndex)
			{
				case 0:
				{
					this.ToneMode = (byte)ChannelDataDao.ToneModeItem.CTCSS;
					if (this.listViewChannelCtcss.SelectedItems.Count != 0)
					{
						ListViewItem item = this.listViewChannelCtcss.SelectedItems[0];
						this.ToneCode = GALVORIOChannel.CtcssToneList[item.Index];
					}
					break;
				}
				case 1:
				{
					this.ToneMode = (byte)ChannelDataDao.ToneModeItem.DCS;
					if (this.listViewChannelDCS.SelectedItems.Count != 0)
					{
						ListViewItem item1 = this.listViewChannelDCS.SelectedItems[0];
						this.ToneCode = GALVORIOChannel.DcsToneList[item1.Index];
					}
					break;
				}
				case 2:
				{
					this.ToneMode = (byte)ChannelDataDao.ToneModeItem.OFF;
					this.ToneCode = 0;
					this.listViewChannelOff.Select();
					break;
				}
			}
			base.Close();
		}

		private void tabControlChannelTone_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabControl tabControl = sender as TabControl;
			switch (tabControl.SelectedIndex)
			{
				case 0:
				{
					this.listViewChannelCtcss.Focus();
					break;
				}
				case 1:
				{
					this.listViewChannelDCS.Focus();
					break;
				}
				case 2:
				{
					this.listViewChannelOff.Focus();
					break;
				}
			}
			tabControl.Focus();
		}

		private void listViewChannelCtcss_DoubleClick(object sender, EventArgs e)
		{
			this.setTone();
		}

		private void listViewChannelDCS_DoubleClick(object sender, EventArgs e)
		{
			this.setTone();
		}

		private void listViewChannelOff_DoubleClick(object sender, EventArgs e)
		{
			this.setTone();
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void FormChannelTone_Load(object sender, EventArgs e)
		{
			int num = 0;
			switch ((ChannelDataDao.ToneModeItem)this.ToneMode)
			{
				case ChannelDataDao.ToneModeItem.OFF:
				default:
				{
					this.tabControlChannelTone.SelectedIndex = 2;
					break;
				}
				case ChannelDataDao.ToneModeItem.CTCSS:
				{
					this.tabControlChannelTone.SelectedIndex = 0;
					num = GALVORIOChannel.CtcssToneList.FindIndex((ushort n) => n == this.ToneCode);
					this.listViewChannelCtcss.Select();
					this.listViewChannelCtcss.Items[0].Selected = false;
					this.listViewChannelCtcss.Items[num].Selected = true;
					this.listViewChannelCtcss.Items[num].Focused = true;
					this.listViewChannelCtcss.Focus();
					break;
				}
				case ChannelDataDao.ToneModeItem.DCS:
				{
					this.tabControlChannelTone.SelectedIndex = 1;
					num = GALVORIOChannel.DcsToneList.FindIndex((ushort n) => n == this.ToneCode);
					this.listViewChannelDCS.Select();
					this.listViewChannelDCS.Items[0].Selected = false;
					this.listViewChannelDCS.Items[num].Selected = true;
					this.listViewChannelDCS.Items[num].Focused = true;
					this.listViewChannelDCS.Focus();
					break;
				}
			}
		}

		private void InitializeComponent()
		{
			this.buttonChannelToneOK = new Button();
			this.buttonChannelToneCancel = new Button();
			this.tabControlChannelTone = new TabControl();
			this.tabPageChannelCtcss = new TabPage();
			this.listViewChannelCtcss = new ListViewEx();
			this.tabPageChannelDcs = new TabPage();
			this.listViewChannelDCS = new ListViewEx();
			this.tabPageChannelOff = new TabPage();
			this.listViewChannelOff = new ListViewEx();
			this.tabControlChannelTone.SuspendLayout();
			this.tabPageChannelCtcss.SuspendLayout();
			this.tabPageChannelDcs.SuspendLayout();
			this.tabPageChannelOff.SuspendLayout();
			base.SuspendLayout();
			this.buttonChannelToneOK.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonChannelToneOK.Location = new System.Drawing.Point(19, 264);
			this.buttonChannelToneOK.Name = "buttonChannelToneOK";
			this.buttonChannelToneOK.Size = new System.Drawing.Size(115, 30);
			this.buttonChannelToneOK.TabIndex = 1;
			this.buttonChannelToneOK.Text = "設定";
			this.buttonChannelToneOK.UseVisualStyleBackColor = true;
			this.buttonChannelToneOK.Click += new EventHandler(this.buttonChannelToneOK_Click);
			this.buttonChannelToneCancel.DialogResult = DialogResult.Cancel;
			this.buttonChannelToneCancel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonChannelToneCancel.Location = new System.Drawing.Point(214, 264);
			this.buttonChannelToneCancel.Name = "buttonChannelToneCancel";
			this.buttonChannelToneCancel.Size = new System.Drawing.Size(109, 30);
			this.buttonChannelToneCancel.TabIndex = 2;
			this.buttonChannelToneCancel.Text = "キャンセル";
			this.buttonChannelToneCancel.UseVisualStyleBackColor = true;
			this.buttonChannelToneCancel.Click += new EventHandler(this.buttonChannelToneCancel_Click);
			this.tabControlChannelTone.Controls.Add(this.tabPageChannelCtcss);
			this.tabControlChannelTone.Controls.Add(this.tabPageChannelDcs);
			this.tabControlChannelTone.Controls.Add(this.tabPageChannelOff);
			this.tabControlChannelTone.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.tabControlChannelTone.Location = new System.Drawing.Point(12, 8);
			this.tabControlChannelTone.Name = "tabControlChannelTone";
			this.tabControlChannelTone.SelectedIndex = 0;
			this.tabControlChannelTone.Size = new System.Drawing.Size(321, 250);
			this.tabControlChannelTone.TabIndex = 0;
			this.tabControlChannelTone.SelectedIndexChanged += new EventHandler(this.tabControlChannelTone_SelectedIndexChanged);
			this.tabPageChannelCtcss.Controls.Add(this.listViewChannelCtcss);
			this.tabPageChannelCtcss.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f);
			this.tabPageChannelCtcss.Location = new System.Drawing.Point(4, 22);
			this.tabPageChannelCtcss.Name = "tabPageChannelCtcss";
			this.tabPageChannelCtcss.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageChannelCtcss.Size = new System.Drawing.Size(313, 224);
			this.tabPageChannelCtcss.TabIndex = 0;
			this.tabPageChannelCtcss.Text = "CTCSS";
			this.tabPageChannelCtcss.UseVisualStyleBackColor = true;
			this.listViewChannelCtcss.BorderStyle = BorderStyle.FixedSingle;
			this.listViewChannelCtcss.DispCulumnLength = 8;
			this.listViewChannelCtcss.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.listViewChannelCtcss.FullRowSelect = true;
			this.listViewChannelCtcss.HeaderStyle = ColumnHeaderStyle.None;
			this.listViewChannelCtcss.HideSelection = false;
			this.listViewChannelCtcss.Location = new System.Drawing.Point(6, 3);
			this.listViewChannelCtcss.MultiSelect = false;
			this.listViewChannelCtcss.Name = "listViewChannelCtcss";
			this.listViewChannelCtcss.Size = new System.Drawing.Size(301, 214);
			this.listViewChannelCtcss.TabIndex = 0;
			this.listViewChannelCtcss.UseCompatibleStateImageBehavior = false;
			this.listViewChannelCtcss.View = View.List;
			this.listViewChannelCtcss.DoubleClick += new EventHandler(this.listViewChannelCtcss_DoubleClick);
			this.tabPageChannelDcs.Controls.Add(this.listViewChannelDCS);
			this.tabPageChannelDcs.ImeMode = ImeMode.Off;
			this.tabPageChannelDcs.Location = new System.Drawing.Point(4, 22);
			this.tabPageChannelDcs.Name = "tabPageChannelDcs";
			this.tabPageChannelDcs.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageChannelDcs.Size = new System.Drawing.Size(313, 224);
			this.tabPageChannelDcs.TabIndex = 1;
			this.tabPageChannelDcs.Text = "　DCS　";
			this.tabPageChannelDcs.UseVisualStyleBackColor = true;
			this.listViewChannelDCS.BorderStyle = BorderStyle.FixedSingle;
			this.listViewChannelDCS.DispCulumnLength = 5;
			this.listViewChannelDCS.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.listViewChannelDCS.FullRowSelect = true;
			this.listViewChannelDCS.HeaderStyle = ColumnHeaderStyle.None;
			this.listViewChannelDCS.HideSelection = false;
			this.listViewChannelDCS.Location = new System.Drawing.Point(6, 4);
			this.listViewChannelDCS.MultiSelect = false;
			this.listViewChannelDCS.Name = "listViewChannelDCS";
			this.listViewChannelDCS.Size = new System.Drawing.Size(301, 214);
			this.listViewChannelDCS.TabIndex = 1;
			this.listViewChannelDCS.UseCompatibleStateImageBehavior = false;
			this.listViewChannelDCS.View = View.List;
			this.listViewChannelDCS.DoubleClick += new EventHandler(this.listViewChannelDCS_DoubleClick);
			this.tabPageChannelOff.Controls.Add(this.listViewChannelOff);
			this.tabPageChannelOff.Location = new System.Drawing.Point(4, 22);
			this.tabPageChannelOff.Name = "tabPageChannelOff";
			this.tabPageChannelOff.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageChannelOff.Size = new System.Drawing.Size(313, 224);
			this.tabPageChannelOff.TabIndex = 2;
			this.tabPageChannelOff.Text = " 無し";
			this.tabPageChannelOff.UseVisualStyleBackColor = true;
			this.listViewChannelOff.BorderStyle = BorderStyle.FixedSingle;
			this.listViewChannelOff.DispCulumnLength = 5;
			this.listViewChannelOff.FullRowSelect = true;
			this.listViewChannelOff.HeaderStyle = ColumnHeaderStyle.None;
			this.listViewChannelOff.HideSelection = false;
			this.listViewChannelOff.Location = new System.Drawing.Point(6, 4);
			this.listViewChannelOff.MultiSelect = false;
			this.listViewChannelOff.Name = "listViewChannelOff";
			this.listViewChannelOff.Size = new System.Drawing.Size(301, 214);
			this.listViewChannelOff.TabIndex = 2;
			this.listViewChannelOff.UseCompatibleStateImageBehavior = false;
			this.listViewChannelOff.View = View.List;
			this.listViewChannelOff.DoubleClick += new EventHandler(this.listViewChannelOff_DoubleClick);
			this.AcceptButton = this.buttonChannelToneOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(9f, 18f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.buttonChannelToneCancel;
			this.ClientSize = new System.Drawing.Size(345, 304);
			base.Controls.Add(this.tabControlChannelTone);
			base.Controls.Add(this.buttonChannelToneCancel);
			base.Controls.Add(this.buttonChannelToneOK);
			this.Font = new System.Drawing.Font("Arial", 15f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormChannelTone";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "CTCSS/DCS";
			base.Load += new EventHandler(this.FormChannelTone_Load);
			this.tabControlChannelTone.ResumeLayout(false);
			this.tabPageChannelCtcss.ResumeLayout(false);
			this.tabPageChannelDcs.ResumeLayout(false);
			this.tabPageChannelOff.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
