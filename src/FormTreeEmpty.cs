/*
 * Shows a borderless grid with a bold read-only item column and a centred combo value column, but
 * adds no rows and wires no handler other than Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public class FormTreeEmpty : TreeFormBase
    {
        private System.ComponentModel.IContainer components;
        private DataGridViewExTree dataGridViewDataSet;
        private DataGridViewTextBoxColumn columnItem;
        private DataGridViewComboBoxColumn columnData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormTreeEmpty()
        {
            // Initializing stays true from here until FormTreeEmpty_Load has finished.
            InitializeComponent();

            // フォームロード処理なし
            Initializing = true;

        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTreeEmpty_Load(object sender, EventArgs e)
        {
            // ソート機能を禁止する
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
            {
                // Sorting is turned off for every column, including columnData, which
                // InitializeComponent sets to Automatic.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // フォームロード処理終了
            Initializing = false;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid and its two frozen columns, then hooks FormTreeEmpty_Load to the Load
        /// event.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dataGridViewDataSet = new DataGridViewExTree();
            this.columnItem = new DataGridViewTextBoxColumn();
            this.columnData = new DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDataSet
            // 
            this.dataGridViewDataSet.AllowUserToAddRows = false;
            this.dataGridViewDataSet.AllowUserToDeleteRows = false;
            this.dataGridViewDataSet.AllowUserToResizeColumns = false;
            this.dataGridViewDataSet.AllowUserToResizeRows = false;
            this.dataGridViewDataSet.BackgroundColor = SystemColors.Control;
            this.dataGridViewDataSet.BorderStyle = BorderStyle.None;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataSet.ColumnHeadersVisible = false;
            this.dataGridViewDataSet.Columns.AddRange(new DataGridViewColumn[] {
            this.columnItem,
            this.columnData});
            this.dataGridViewDataSet.Location = new Point(0, 0);
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            this.dataGridViewDataSet.RowTemplate.Height = 21;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new Size(340, 453);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 14;
            // 
            // columnItem
            // 
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("メイリオ", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            this.columnItem.DefaultCellStyle = dataGridViewCellStyle1;
            this.columnItem.Frozen = true;
            this.columnItem.HeaderText = "項目";
            this.columnItem.Name = "columnItem";
            this.columnItem.ReadOnly = true;
            this.columnItem.Width = 200;
            // 
            // columnData
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.columnData.DefaultCellStyle = dataGridViewCellStyle2;
            this.columnData.Frozen = true;
            this.columnData.HeaderText = "設定値";
            this.columnData.Name = "columnData";
            this.columnData.SortMode = DataGridViewColumnSortMode.Automatic;
            this.columnData.Width = 140;
            // 
            // FormTreeEmpty
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 450);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormTreeEmpty";
            this.Text = "FormTreeEmpty";
            this.Load += new EventHandler(this.FormTreeEmpty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
