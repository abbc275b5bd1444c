namespace LanreVel
{
    using static UICommon;

    /// <summary>
    /// デジアナ機能ID設定
    /// </summary>
    partial class FormIDSetDigitalExp
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// リスト表示/編集項目
        /// </summary>
        internal enum ListDataItem
        {
            /// <summary>
            /// 行No
            /// </summary>
            NO = 0,
            /// <summary>
            /// 使用
            /// </summary>
            UsedFlg = 1,
            /// <summary>
            /// 種別
            /// </summary>
            CallMode = 2,
            /// <summary>
            /// ID名称
            /// </summary>
            Name = 3,
            /// <summary>
            /// ID
            /// </summary>
            ID = 4,
            /// <summary>
            /// 受信グループ
            /// </summary>
            RxGroup = 5,
            /// <summary>
            /// 着信動作
            /// </summary>
            IncomAction = 6,
        }

        /// <summary>
        /// 使用しているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonIDSetDigitalExpAutoName = new System.Windows.Forms.Button();
            this.dataGridViewDataSet = new LanreVel.DataGridViewExList();
            this.dataGridViewMaskedTextBoxColumn1 = new LanreVel.DataGridViewMaskedTextBoxColumn();
            this.dataGridViewMaskedTextBoxColumn2 = new LanreVel.DataGridViewMaskedTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewMaskedTextBoxColumn3 = new LanreVel.DataGridViewMaskedTextBoxColumn();
            this.columnIDNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUsedFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCallMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnIDName = new LanreVel.DataGridViewMaskedTextBoxColumn();
            this.ColumnID = new LanreVel.DataGridViewMaskedTextBoxColumn();
            this.ColumnRxGroup = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.columnIncomAction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.buttonIDSetDigitalExpAutoName);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(800, 49);
            this.panel4.TabIndex = 2;
            // 
            // buttonIDSetDigitalExpAutoName
            // 
            this.buttonIDSetDigitalExpAutoName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonIDSetDigitalExpAutoName.Location = new System.Drawing.Point(11, 12);
            this.buttonIDSetDigitalExpAutoName.Name = "buttonIDSetDigitalExpAutoName";
            this.buttonIDSetDigitalExpAutoName.Size = new System.Drawing.Size(124, 30);
            this.buttonIDSetDigitalExpAutoName.TabIndex = 5;
            this.buttonIDSetDigitalExpAutoName.Text = "自動名称付与";
            this.buttonIDSetDigitalExpAutoName.UseVisualStyleBackColor = true;
            this.buttonIDSetDigitalExpAutoName.Click += new System.EventHandler(this.buttonIDSetDigitalExpAutoName_Click);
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
            this.columnIDNo,
            this.ColumnUsedFlag,
            this.columnCallMode,
            this.columnIDName,
            this.ColumnID,
            this.ColumnRxGroup,
            this.columnIncomAction});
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
            // dataGridViewMaskedTextBoxColumn1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "00000";
            this.dataGridViewMaskedTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMaskedTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewMaskedTextBoxColumn1.Mask = "00000";
            this.dataGridViewMaskedTextBoxColumn1.MaxByteLength = 0;
            this.dataGridViewMaskedTextBoxColumn1.Name = "dataGridViewMaskedTextBoxColumn1";
            this.dataGridViewMaskedTextBoxColumn1.ResetOnSpace = true;
            this.dataGridViewMaskedTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMaskedTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewMaskedTextBoxColumn2
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "00000";
            this.dataGridViewMaskedTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMaskedTextBoxColumn2.HeaderText = "ID";
            this.dataGridViewMaskedTextBoxColumn2.Mask = "00000";
            this.dataGridViewMaskedTextBoxColumn2.MaxByteLength = 0;
            this.dataGridViewMaskedTextBoxColumn2.Name = "dataGridViewMaskedTextBoxColumn2";
            this.dataGridViewMaskedTextBoxColumn2.ResetOnSpace = true;
            this.dataGridViewMaskedTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMaskedTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "使用";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn3.HeaderText = "ID名称";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // dataGridViewMaskedTextBoxColumn3
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.Format = "00000";
            this.dataGridViewMaskedTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewMaskedTextBoxColumn3.HeaderText = "ID";
            this.dataGridViewMaskedTextBoxColumn3.Mask = "00000";
            this.dataGridViewMaskedTextBoxColumn3.MaxByteLength = 0;
            this.dataGridViewMaskedTextBoxColumn3.Name = "dataGridViewMaskedTextBoxColumn3";
            this.dataGridViewMaskedTextBoxColumn3.ResetOnSpace = true;
            this.dataGridViewMaskedTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMaskedTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // columnIDNo
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnIDNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.columnIDNo.Frozen = true;
            this.columnIDNo.HeaderText = "No";
            this.columnIDNo.Name = "columnIDNo";
            this.columnIDNo.ReadOnly = true;
            this.columnIDNo.Width = 40;
            // 
            // ColumnUsedFlag
            // 
            this.ColumnUsedFlag.HeaderText = "使用";
            this.ColumnUsedFlag.Name = "ColumnUsedFlag";
            this.ColumnUsedFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnUsedFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnUsedFlag.Visible = false;
            // 
            // columnCallMode
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnCallMode.DefaultCellStyle = dataGridViewCellStyle8;
            this.columnCallMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnCallMode.HeaderText = "種別";
            this.columnCallMode.Name = "columnCallMode";
            this.columnCallMode.ReadOnly = true;
            this.columnCallMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnCallMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnCallMode.Width = 150;
            // 
            // columnIDName
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnIDName.DefaultCellStyle = dataGridViewCellStyle9;
            this.columnIDName.HeaderText = "ID名称";
            this.columnIDName.Mask = "";
            this.columnIDName.MaxByteLength = 0;
            this.columnIDName.Name = "columnIDName";
            this.columnIDName.ResetOnSpace = true;
            this.columnIDName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnIDName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnIDName.Width = 120;
            // 
            // ColumnID
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "0000";
            this.ColumnID.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Mask = "0000";
            this.ColumnID.MaxByteLength = 0;
            this.ColumnID.MinimumWidth = 4;
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ResetOnSpace = false;
            this.ColumnID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ColumnRxGroup
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColumnRxGroup.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnRxGroup.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.ColumnRxGroup.HeaderText = "受信グループ";
            this.ColumnRxGroup.Name = "ColumnRxGroup";
            this.ColumnRxGroup.ReadOnly = true;
            this.ColumnRxGroup.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnRxGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // columnIncomAction
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnIncomAction.DefaultCellStyle = dataGridViewCellStyle12;
            this.columnIncomAction.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.columnIncomAction.HeaderText = "着信動作";
            this.columnIncomAction.Name = "columnIncomAction";
            this.columnIncomAction.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnIncomAction.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // FormIDSetDigitalExp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormIDSetDigitalExp";
            this.Text = "FormIDSetDigitalExp";
            this.Load += new System.EventHandler(this.FormIDSetDigitalExp_Load);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
        private DataGridViewExList dataGridViewDataSet;
        private System.Windows.Forms.Button buttonIDSetDigitalExpAutoName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewMaskedTextBoxColumn dataGridViewMaskedTextBoxColumn1;
        private DataGridViewMaskedTextBoxColumn dataGridViewMaskedTextBoxColumn2;
        private DataGridViewMaskedTextBoxColumn dataGridViewMaskedTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnIDNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUsedFlag;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnCallMode;
        private DataGridViewMaskedTextBoxColumn columnIDName;
        private DataGridViewMaskedTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnRxGroup;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnIncomAction;
    }
}
