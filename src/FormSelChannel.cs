/*
 * A modal dialog lists channel numbers and lets the caller pick one. The caller sets SelectMode,
 * SelectNoSet and a 1-based SelectNo before showing it. On load, the mode is passed to
 * ChannelListDao, the returned channels fill the list, and the row matching SelectNo is
 * preselected. On confirm or double-click, the chosen row is mapped back to a 1-based channel
 * number, or to CHDisable for the optional "none" row, and written to SelectNo. Cancel closes
 * without touching SelectNo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>チャンネル選択画面定義クラス</summary>
    public class FormSelChannel : Form
    {
        /// <summary>
        /// Each value maps one-to-one onto a GALVORIOChannel.FreqModeItem in the Load handler, and
        /// any value not listed there falls back to ALL.
        /// </summary>
        internal enum SelectModeItem : byte
        {// 選択モード定義
            ALL = 0,   // アナログ/デジタルどちらも可
            Digital,   // デジタルのみ
            Analog,    // アナログのみ
            ALLSpec1   // アナログ/デジタルどちらも可(新スペック)
        };
        /// <summary>
        /// Read only in the Load handler, so it must be set before the form is shown.
        /// </summary>
        internal SelectModeItem SelectMode { get; set; }    // 選択対象のチャンネルモード
        /// <summary>
        /// Kept after loading so the OK handler can map a list row back to its channel entry. Rows
        /// follow this list's order, shifted down by one when the "none" row is present.
        /// </summary>
        private List<ChannelNoList> _ChannelNoListData = new List<ChannelNoList>();
                                                            // ChannelNoList型のデータリストのインスタンス
        internal bool SelectNoSet { get; set; }             // 「なし」設定が必要な画面はtrueを外部から設定
        /// <summary>
        /// 1-based on both input and output: Load subtracts 1 to compare with the zero-based
        /// item.Index, and OK adds 1 back. When SelectNoSet is true and the "none" row is picked,
        /// it becomes CHDisable instead.
        /// </summary>
        internal int SelectNo { get; set; }                 // 選択した番号を外部に提供する

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonSelectChannelOK;
        private System.Windows.Forms.Button buttonSelectChannelCancel;
        private System.Windows.Forms.TabControl tabControlSelChannel;
        private System.Windows.Forms.TabPage tabPageChannelAll;
        private ListViewEx listViewSelectChannel;

        /// <summary>クラスの初期化を行います</summary>
        public FormSelChannel()
        {
            InitializeComponent();
        }
        /// <summary>画面Load処理を行います</summary>
        private void FormSelChannel_Load(object sender, EventArgs e)
        {
            GALVORIOChannel.FreqModeItem freqMode = GALVORIOChannel.FreqModeItem.Digital;
            switch (this.SelectMode)
            {// モード設定
                case SelectModeItem.Digital:
                    freqMode = GALVORIOChannel.FreqModeItem.Digital;
                    break;
                case SelectModeItem.Analog:
                    // Only the analog mode renames the tab; the other modes keep the designer text
                    // "CH".
                    this.tabPageChannelAll.Text = "アナログ";
                    freqMode = GALVORIOChannel.FreqModeItem.Analog;
                    break;
                case SelectModeItem.ALLSpec1:
                    freqMode = GALVORIOChannel.FreqModeItem.ALLSpec1;
                    break;
                case SelectModeItem.ALL:
                default:
                    freqMode = GALVORIOChannel.FreqModeItem.ALL;
                    break;
            }
            ChannelListDao dao = new ChannelListDao(freqMode);
            _ChannelNoListData = dao.GetChannelNoListData();
            // 指定モードのチャンネルをリストに追加する
            if (_ChannelNoListData.Count <= 0)
            {
                // Without channels, Items[selIdx] below would be out of range. The dialog
                // therefore warns and closes early, leaving SelectNo as the caller set it.
                MessageBox.Show(GALVORIOResources.Dialog00_34, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Close();
                return;
            }
            // selIdx stays 0 when no channel matches, so the first row is preselected, which is
            // the "none" row when SelectNoSet is true. Example: SelectNo 3 gives selNo 2; with the
            // "none" row present, the channel whose Index is 2 at list position k is selected as
            // row k+1.
            int selIdx = 0;
            int listCount = 0;
            int selNo = this.SelectNo - 1;
            if (SelectNoSet == true)
            {
                // Row 0 becomes the "none" entry, pushing every channel row down by one. The OK
                // handler undoes this shift with Index - 1.
                listViewSelectChannel.Items.Add(GALVORIOChannel.CHDisableDisp);
                listCount = 1;
            }
            foreach (var item in _ChannelNoListData)
            {
                listViewSelectChannel.Items.Add(item.CHNo);
                if (selNo == item.Index)
                {// 初期選択インデックス設定
                    selIdx = listCount;
                }
                listCount++;
            }
            listViewSelectChannel.ListViewDispCtrl();
            listViewSelectChannel.Items[selIdx].Selected = true;
            listViewSelectChannel.Items[selIdx].Focused = true;
            // Gives the list keyboard focus so the arrow keys move the preselected row straight
            // away.
            listViewSelectChannel.Select();
        }

        /// <summary>設定ボタン押下時処理を行います</summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">押下時項目</param>
        private void buttonSelectChannelOK_Click(object sender, EventArgs e)
        {
            // With nothing selected, the dialog closes and SelectNo keeps its incoming value.
            if (listViewSelectChannel.SelectedItems.Count != 0)
            {// 選択項目がある場合は選択した値を以って終了
                var selectedItem= listViewSelectChannel.SelectedItems[0];
                int selectIndex = 0;
                if (SelectNoSet == true)
                {
                    if (selectedItem.Index == 0)
                    {
                        selectIndex = GALVORIOChannel.CHDisable;
                    }
                    else
                    {
                        // Example: row 3 with the "none" row present maps to list element 2, and
                        // its zero-based Index plus 1 is returned.
                        selectIndex = _ChannelNoListData[selectedItem.Index - 1].Index + 1;
                    }
                }
                else
                {
                    selectIndex = _ChannelNoListData[selectedItem.Index].Index + 1;
                }
                this.SelectNo = selectIndex;
            }
            this.Close();
        }
        /// <summary>閉じるボタン押下時処理を行います</summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">押下時項目</param>
        private void buttonSelectChannelCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>リスト ダブルクリック時処理を行います</summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">ダブルクリック時項目</param>
        private void listViewSelectChannel_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking behaves exactly like OK, including closing the dialog.
            buttonSelectChannelOK_Click(sender, e);
        }

#region デザイナ作成コード
        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです - このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonSelectChannelOK = new System.Windows.Forms.Button();
            this.buttonSelectChannelCancel = new System.Windows.Forms.Button();
            this.tabControlSelChannel = new System.Windows.Forms.TabControl();
            this.tabPageChannelAll = new System.Windows.Forms.TabPage();
            this.listViewSelectChannel = new LanreVel.ListViewEx();
            this.tabControlSelChannel.SuspendLayout();
            this.tabPageChannelAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSelectChannelOK
            // 
            this.buttonSelectChannelOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectChannelOK.Location = new System.Drawing.Point(22, 280);
            this.buttonSelectChannelOK.Name = "buttonSelectChannelOK";
            this.buttonSelectChannelOK.Size = new System.Drawing.Size(115, 30);
            this.buttonSelectChannelOK.TabIndex = 1;
            this.buttonSelectChannelOK.Text = "設定";
            this.buttonSelectChannelOK.UseVisualStyleBackColor = true;
            this.buttonSelectChannelOK.Click += new System.EventHandler(this.buttonSelectChannelOK_Click);
            // 
            // buttonSelectChannelCancel
            // 
            this.buttonSelectChannelCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectChannelCancel.Location = new System.Drawing.Point(252, 280);
            this.buttonSelectChannelCancel.Name = "buttonSelectChannelCancel";
            this.buttonSelectChannelCancel.Size = new System.Drawing.Size(109, 30);
            this.buttonSelectChannelCancel.TabIndex = 2;
            this.buttonSelectChannelCancel.Text = "キャンセル";
            this.buttonSelectChannelCancel.UseVisualStyleBackColor = true;
            this.buttonSelectChannelCancel.Click += new System.EventHandler(this.buttonSelectChannelCancel_Click);
            // 
            // tabControlSelChannel
            // 
            this.tabControlSelChannel.Controls.Add(this.tabPageChannelAll);
            this.tabControlSelChannel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlSelChannel.Location = new System.Drawing.Point(12, 8);
            this.tabControlSelChannel.Name = "tabControlSelChannel";
            this.tabControlSelChannel.SelectedIndex = 0;
            this.tabControlSelChannel.Size = new System.Drawing.Size(374, 253);
            this.tabControlSelChannel.TabIndex = 3;
            // 
            // tabPageChannelAll
            // 
            this.tabPageChannelAll.Controls.Add(this.listViewSelectChannel);
            this.tabPageChannelAll.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageChannelAll.Location = new System.Drawing.Point(4, 24);
            this.tabPageChannelAll.Name = "tabPageChannelAll";
            this.tabPageChannelAll.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannelAll.Size = new System.Drawing.Size(366, 225);
            this.tabPageChannelAll.TabIndex = 0;
            this.tabPageChannelAll.Text = "CH";
            this.tabPageChannelAll.UseVisualStyleBackColor = true;
            // 
            // listViewSelectChannel
            // 
            this.listViewSelectChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewSelectChannel.DispCulumnLength = 8;
            this.listViewSelectChannel.FullRowSelect = true;
            this.listViewSelectChannel.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewSelectChannel.HideSelection = false;
            this.listViewSelectChannel.Location = new System.Drawing.Point(3, 6);
            this.listViewSelectChannel.MultiSelect = false;
            this.listViewSelectChannel.Name = "listViewSelectChannel";
            this.listViewSelectChannel.Size = new System.Drawing.Size(359, 214);
            this.listViewSelectChannel.TabIndex = 0;
            this.listViewSelectChannel.UseCompatibleStateImageBehavior = false;
            this.listViewSelectChannel.View = System.Windows.Forms.View.List;
            this.listViewSelectChannel.DoubleClick += new System.EventHandler(this.listViewSelectChannel_DoubleClick);
            // 
            // FormSelChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 322);
            this.Controls.Add(this.tabControlSelChannel);
            this.Controls.Add(this.buttonSelectChannelCancel);
            this.Controls.Add(this.buttonSelectChannelOK);
            this.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelChannel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "チャンネル選択";
            this.Load += new System.EventHandler(this.FormSelChannel_Load);
            this.tabControlSelChannel.ResumeLayout(false);
            this.tabPageChannelAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
#endregion
    }
}
