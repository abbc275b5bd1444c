/*
 * Shows the password settings as a title row plus one row per setting and keeps column 1 in step
 * with UserSetDao. Rows 1 to 4 hold values read as bytes, while rows 5 to 7 hold six-digit
 * password text; rows 4 and 6 are hidden but still filled. Load builds the cells, and
 * updateDisplay fills them while the Initializing flag blocks saving. The change handler then
 * writes each edit straight back and shows passwords zero-padded in the cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
//  ツリーパスワード設定フォーム
namespace LanreVel
{
    /// <summary>ツリーパスワード設定クラス</summary>
    public partial class FormTreePassword : TreeFormBase
    {
        /// <summary>
        /// Values equal grid rows, with row 0 the title. Every value from MenuPassword (5) upward
        /// is handled as six-digit password text rather than a byte, both by updateDisplay and by
        /// the change handler.
        /// </summary>
        internal enum TreeDataItem
        {
            SetmenuPass = 1,  CallmenuPass, ServicemenuPass,
            StartupPass, MenuPassword, StartupPassword, RemotePassword 
        }

        /// <summary>DataIdToDao</summary>
        private static Dictionary<TreeDataItem, UserSetDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, UserSetDao.DaoItemId>()
            {
                { TreeDataItem.SetmenuPass,           UserSetDao.DaoItemId.SetmenuPass },
                { TreeDataItem.CallmenuPass,          UserSetDao.DaoItemId.CallmenuPass},
                { TreeDataItem.ServicemenuPass,       UserSetDao.DaoItemId.ServicemenuPass },
                { TreeDataItem.StartupPass,           UserSetDao.DaoItemId.StartupPass },
                { TreeDataItem.MenuPassword,          UserSetDao.DaoItemId.MenuPassword },
                { TreeDataItem.StartupPassword,       UserSetDao.DaoItemId.StartupPassword },
                { TreeDataItem.RemotePassword,        UserSetDao.DaoItemId.RemotePassword },
            };

        #region Constructors

        /// <summary>コンストラクタ</summary>
        public FormTreePassword()
        {
            InitializeComponent();
            // Keeps CellValueChanged from saving anything until Load has built and filled the
            // grid; Load clears it at the end.
            this.Initializing = true;
        }

        #endregion

        #region Form Event Methods

        /// <summary>ロード処理</summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void FormTreePassword_Load(object sender, EventArgs e)
        {
            // ソート機能使用禁止
            foreach (var column in this.dataGridViewDataSet.Columns)
            {
                ((DataGridViewColumn)column).SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.DgvDataSet = this.dataGridViewDataSet;
            // 行の追加
            this.dataGridViewDataSet.Rows.Add(new Object[] { GALVORIOResources.MenuPassword });
            // Labels follow the title row, so label i lands on row i + 1, which must match its
            // TreeDataItem value.
            for (int i = 0; i < GALVORIOPasswordSet._LabelDispData.Count; i++)
            {
                this.dataGridViewDataSet.Rows.Add(new Object[] { GALVORIOPasswordSet._LabelDispData[i] });
            }
            // 初期設定（全体）
            this.dataGridViewDataSet.Rows[0].ReadOnly = true;               // 読み取り専用
            this.dataGridViewDataSet.Columns[0].ReadOnly = true;
            this.dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            this.dataGridViewDataSet.CurrentCell = this.dataGridViewDataSet[1, 1];           // カレントセル

            // 初期設定（行別）
            // 5行目
            this.dataGridViewDataSet.Rows[4].Visible = false;                              // 10ch以外はロック
            // The mapping still covers StartupPass (4) and StartupPassword (6), so updateDisplay
            // fills these hidden rows all the same.
            this.dataGridViewDataSet[0, 4].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            // 7行目
            this.dataGridViewDataSet.Rows[6].Visible = false;                              // 10ch以外はロック
            this.dataGridViewDataSet[0, 6].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            // 2行目
            var cbox002Cell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            // Rows 2 and 3 receive clones of this cell, so rows 1 to 3 all offer the CD002
            // choices.
            this.dataGridViewDataSet[1, 1] = cbox002Cell;
            // 3行目
            this.dataGridViewDataSet[1, 2] = (DataGridViewCell)UICommon.DgvCmbCloneCellGet(cbox002Cell);
            // 4行目
            this.dataGridViewDataSet[1, 3] = (DataGridViewCell)UICommon.DgvCmbCloneCellGet(cbox002Cell);
            // 6行目
            DataGridViewMaskedTextBoxCell masktxtCell1 = new DataGridViewMaskedTextBoxCell();
            // Rows 5 and 7 get six-position masked text cells, matching the six characters kept by
            // updateDisplay and the six-digit padding in the change handler.
            masktxtCell1.Mask = "000000";
            masktxtCell1.ResetOnSpace = false;
            this.dataGridViewDataSet[1, 5] = masktxtCell1;
            this.dataGridViewDataSet[1, 5].Style.Format = "D6";
            // 8行目
            DataGridViewMaskedTextBoxCell masktxtCell0 = new DataGridViewMaskedTextBoxCell();
            masktxtCell0.Mask = "000000";
            masktxtCell0.ResetOnSpace = false;
            this.dataGridViewDataSet[1, 7] = masktxtCell0;
            this.dataGridViewDataSet[1, 7].Style.Format = "D6";

            // InitSet runs after all cells are placed, and values load while Initializing still
            // blocks saving; the flag is cleared only afterwards.
            this.dataGridViewDataSet.InitSet();
            this.updateDisplay();
            this.Initializing = false;
        }

        /// <summary>表示更新</summary>
        private void updateDisplay()
        {
            UserSetDao dao = new UserSetDao();

            foreach (var dd in DataIdToDao)
            {
                if ((int)dd.Key >= (int)TreeDataItem.MenuPassword)
                {
                    // Keeps the first six characters of the stored text, which must be at least
                    // that long, and drops every non-digit, e.g. a stored 12ab34xy becomes 1234.
                    string pass = Convert.ToString(dao.GetItemData(dd.Value)).Substring(0, 6);
                    pass = Regex.Replace(pass, "[^0-9]", "");
                    this.dataGridViewDataSet[1, (int)dd.Key].Value = pass;
                }
                else
                {
                    // Rows 1 to 4 show the stored value as a byte.
                    this.dataGridViewDataSet[1, (int)dd.Key].Value =
                        Convert.ToByte(dao.GetItemData(dd.Value));
                }
            }
        }

        /// <summary>値変更</summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            // Header events carry row index -1, and only the value column is saved.
            if (e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }
            UserSetDao dao = new UserSetDao();
            // The edited value is saved as entered, before any padding below is applied.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            // Password rows are then shown left-padded with zeros to six characters, e.g. 123
            // becomes 000123, the same length updateDisplay reads back.
            if (e.RowIndex >= (int)TreeDataItem.MenuPassword)
            {
                // パスワード入力は数値で補てんだから
                string pass = this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value.ToString().PadLeft(6, '0');
                this.dataGridViewDataSet[1, e.RowIndex].Value = pass;
            }
        }

        #endregion
    }
}
