namespace LanreVel
{
    partial class FormChannel
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonChannelAutoName = new System.Windows.Forms.Button();
            this.dataGridViewDataSet = new DataGridViewExList();
            this.columnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUsedFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPriCH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnChName = new DataGridViewMaskedTextBoxColumn();
            this.columnAnalog = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnRxFreq = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnTxFreq = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnRxUC = new DataGridViewMaskedTextBoxColumn();
            this.columnTxUC = new DataGridViewMaskedTextBoxColumn();
            this.columnCallMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnToneEnc = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnToneDec = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnSquelchLv = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnTxPower = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnEncryption = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnTalkMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnMonitorCh = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnTOT = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnCompander = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnCarrierSense = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnArts = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnSave = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnSkyCh = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnDataCh = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.buttonChannelAutoName);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(800, 49);
            this.panel4.TabIndex = 2;
            // 
            // buttonChannelAutoName
            // 
            this.buttonChannelAutoName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonChannelAutoName.Location = new System.Drawing.Point(11, 12);
            this.buttonChannelAutoName.Name = "buttonChannelAutoName";
            this.buttonChannelAutoName.Size = new System.Drawing.Size(124, 30);
            this.buttonChannelAutoName.TabIndex = 5;
            this.buttonChannelAutoName.Text = "自動名称付与";
            this.buttonChannelAutoName.UseVisualStyleBackColor = true;
            this.buttonChannelAutoName.Click += new System.EventHandler(this.buttonChannelAutoName_Click);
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
            this.dataGridViewDataSet.ColumnHeadersHeight = 40;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewDataSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnNo,
            this.ColumnUsedFlag,
            this.columnPriCH,
            this.columnChName,
            this.columnAnalog,
            this.columnRxFreq,
            this.columnTxFreq,
            this.columnRxUC,
            this.columnTxUC,
            this.columnCallMode,
            this.columnToneEnc,
            this.columnToneDec,
            this.columnSquelchLv,
            this.columnTxPower,
            this.columnEncryption,
            this.columnTalkMode,
            this.columnMonitorCh,
            this.columnTOT,
            this.columnCompander,
            this.columnCarrierSense,
            this.columnArts,
            this.columnSave,
            this.columnSkyCh,
            this.columnDataCh});
            this.dataGridViewDataSet.DataChkDisable = true;
            this.dataGridViewDataSet.DataSetFlag = true;
            this.dataGridViewDataSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDataSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDataSet.EnableHeadersVisualStyles = false;
            this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 49);
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataSet.RowSelectMode = true;
            this.dataGridViewDataSet.RowTemplate.Height = 19;
            this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(800, 401);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 7;
            this.dataGridViewDataSet.TreeModeFlag = false;
            this.dataGridViewDataSet.UpdateData = null;
            this.dataGridViewDataSet.UseCulumnIndex = -1;
            this.dataGridViewDataSet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellDoubleClick);
            this.dataGridViewDataSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
            this.dataGridViewDataSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewDataSet_KeyDown);
            // 
            // columnNo
            // 
            this.columnNo.Frozen = true;
            this.columnNo.HeaderText = "No";
            this.columnNo.Name = "columnNo";
            this.columnNo.ReadOnly = true;
            this.columnNo.Width = 40;
            // 
            // ColumnUsedFlag
            // 
            this.ColumnUsedFlag.HeaderText = "使用";
            this.ColumnUsedFlag.Name = "ColumnUsedFlag";
            this.ColumnUsedFlag.Visible = false;
            this.ColumnUsedFlag.Width = 40;
            // 
            // columnPriCH
            // 
            this.columnPriCH.HeaderText = "優先";
            this.columnPriCH.Name = "columnPriCH";
            this.columnPriCH.ReadOnly = true;
            this.columnPriCH.Width = 40;
            // 
            // columnChName
            // 
            this.columnChName.HeaderText = "チャンネル名称";
            this.columnChName.Mask = "";
            this.columnChName.MaxByteLength = 0;
            this.columnChName.Name = "columnChName";
            this.columnChName.Width = 120;
            // 
            // columnAnalog
            // 
            this.columnAnalog.HeaderText = "D/A";
            this.columnAnalog.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnAnalog.Name = "columnAnalog";
            this.columnAnalog.ReadOnly = true;
            this.columnAnalog.Width = 40;
            // 
            // columnRxFreq
            // 
            this.columnRxFreq.HeaderText = "受信周波数";
            this.columnRxFreq.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnRxFreq.Name = "columnRxFreq";
            this.columnRxFreq.ReadOnly = true;
            this.columnRxFreq.Width = 90;
            // 
            // columnTxFreq
            // 
            this.columnTxFreq.HeaderText = "送信周波数";
            this.columnTxFreq.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnTxFreq.Name = "columnTxFreq";
            this.columnTxFreq.ReadOnly = true;
            this.columnTxFreq.Width = 90;
            // 
            // columnRxUC
            // 
            dataGridViewCellStyle2.Format = "D3";
            this.columnRxUC.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnRxUC.HeaderText = "受信UC";
            this.columnRxUC.Mask = "000";
            this.columnRxUC.MaxByteLength = 0;
            this.columnRxUC.Name = "columnRxUC";
            this.columnRxUC.ResetOnSpace = false;
            this.columnRxUC.Width = 60;
            // 
            // columnTxUC
            // 
            this.columnTxUC.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnTxUC.HeaderText = "送信UC";
            this.columnTxUC.Mask = "000";
            this.columnTxUC.MaxByteLength = 0;
            this.columnTxUC.Name = "columnTxUC";
            this.columnTxUC.ResetOnSpace = false;
            this.columnTxUC.Width = 60;
            // 
            // columnCallMode
            // 
            this.columnCallMode.HeaderText = "通信方式";
            this.columnCallMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnCallMode.Name = "columnCallMode";
            this.columnCallMode.ReadOnly = true;
            this.columnCallMode.Width = 60;
            // 
            // columnToneEnc
            // 
            this.columnToneEnc.HeaderText = "送信トーン";
            this.columnToneEnc.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnToneEnc.Name = "columnToneEnc";
            this.columnToneEnc.ReadOnly = true;
            this.columnToneEnc.Width = 80;
            // 
            // columnToneDec
            // 
            this.columnToneDec.HeaderText = "受信トーン";
            this.columnToneDec.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnToneDec.Name = "columnToneDec";
            this.columnToneDec.ReadOnly = true;
            this.columnToneDec.Width = 80;
            // 
            // columnSquelchLv
            // 
            this.columnSquelchLv.HeaderText = "スケルチ";
            this.columnSquelchLv.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnSquelchLv.Name = "columnSquelchLv";
            this.columnSquelchLv.ReadOnly = true;
            this.columnSquelchLv.Width = 80;
            // 
            // columnTxPower
            // 
            this.columnTxPower.HeaderText = "送信出力";
            this.columnTxPower.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnTxPower.Name = "columnTxPower";
            this.columnTxPower.ReadOnly = true;
            this.columnTxPower.Width = 60;
            // 
            // columnEncryption
            // 
            this.columnEncryption.HeaderText = "秘話コード";
            this.columnEncryption.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnEncryption.Name = "columnEncryption";
            this.columnEncryption.ReadOnly = true;
            this.columnEncryption.Width = 80;
            // 
            // columnTalkMode
            // 
            this.columnTalkMode.HeaderText = "送信モード";
            this.columnTalkMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnTalkMode.Name = "columnTalkMode";
            this.columnTalkMode.ReadOnly = true;
            this.columnTalkMode.Width = 70;
            // 
            // columnMonitorCh
            // 
            this.columnMonitorCh.HeaderText = "モニターCH";
            this.columnMonitorCh.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnMonitorCh.Name = "columnMonitorCh";
            this.columnMonitorCh.ReadOnly = true;
            this.columnMonitorCh.Width = 70;
            // 
            // columnTOT
            // 
            this.columnTOT.HeaderText = "TOT";
            this.columnTOT.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnTOT.Name = "columnTOT";
            this.columnTOT.ReadOnly = true;
            this.columnTOT.Width = 50;
            // 
            // columnCompander
            // 
            this.columnCompander.HeaderText = "コンパンダ";
            this.columnCompander.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnCompander.Name = "columnCompander";
            this.columnCompander.ReadOnly = true;
            this.columnCompander.Width = 70;
            // 
            // columnCarrierSense
            // 
            this.columnCarrierSense.HeaderText = "キャリアセンス";
            this.columnCarrierSense.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnCarrierSense.Name = "columnCarrierSense";
            this.columnCarrierSense.ReadOnly = true;
            this.columnCarrierSense.Width = 70;
            // 
            // columnArts
            // 
            this.columnArts.HeaderText = "ARTS";
            this.columnArts.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnArts.Name = "columnArts";
            this.columnArts.ReadOnly = true;
            this.columnArts.Width = 50;
            // 
            // columnSave
            // 
            this.columnSave.HeaderText = "セーブ";
            this.columnSave.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnSave.Name = "columnSave";
            this.columnSave.ReadOnly = true;
            this.columnSave.Width = 50;
            // 
            // columnSkyCh
            // 
            this.columnSkyCh.HeaderText = "上空CH";
            this.columnSkyCh.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnSkyCh.Name = "columnSkyCh";
            this.columnSkyCh.ReadOnly = true;
            this.columnSkyCh.Width = 50;
            // 
            // columnDataCh
            // 
            this.columnDataCh.HeaderText = "データCH";
            this.columnDataCh.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnDataCh.Name = "columnDataCh";
            this.columnDataCh.ReadOnly = true;
            this.columnDataCh.Width = 50;
            // 
            // FormChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormChannel";
            this.Text = "FormChannel";
            this.Load += new System.EventHandler(this.FormChannel_Load);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button buttonChannelAutoName;
        private DataGridViewExList dataGridViewDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUsedFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPriCH;
        private DataGridViewMaskedTextBoxColumn columnChName;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnAnalog;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnRxFreq;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnTxFreq;
        private DataGridViewMaskedTextBoxColumn columnRxUC;
        private DataGridViewMaskedTextBoxColumn columnTxUC;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnCallMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnToneEnc;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnToneDec;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnSquelchLv;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnTxPower;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnEncryption;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnTalkMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnMonitorCh;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnTOT;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnCompander;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnCarrierSense;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnArts;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnSave;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnSkyCh;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnDataCh;
    }
}
