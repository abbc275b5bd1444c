/*
 * Lists the simple-menu entries with their display state and saves each state the user cycles.
 * Rows are created once in the constructor, one per entry of GALVORIOMenuItem.SimplicityMenu, and
 * each loaded menu is written to the row given by its Index. Refresh, which Load calls, reloads
 * _menuList and fills the grid inside Initializing so the fill is not saved. Enter or a
 * double-click on a display-state cell advances it to the next state, and the CellValueChanged
 * that follows stores the changed menu record through SimplicityMenuDao.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// 簡易メニュー設定
    /// </summary>
    public partial class FormSimplicityMenu : ListFormBase
    {
        /// <summary>
        /// データ一覧の列項目
        /// </summary>
        internal enum ListDataItem
        {
            /// <summary>No項目</summary>
            No,
            /// <summary>メニュー項目</summary>
            Item,
            /// <summary>表示状態項目</summary>
            Mode
        }

        /// <summary>読み込んだメニュー(行位置 = Index)</summary>
        private List<SimplicityMenu> _menuList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSimplicityMenu()
        {
            InitializeComponent();

            // 印刷・CSV出力はDgvMenuSetを参照する
            DgvMenuSet = dataGridViewMenuSet;

            // Sorting is off because row position is the menu Index used by updateDisplay and by
            // the change handler.
            foreach (DataGridViewColumn col in dataGridViewMenuSet.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 行追加(行位置がメニューのIndex)
            for (int i = 0; i < GALVORIOMenuItem.SimplicityMenu.Count; i++)
            {
                // No is 1-based, so row 0 shows "1".
                dataGridViewMenuSet.Rows.Add(new object[] { (i + 1).ToString() });
            }

            // Stays true until Refresh runs from Load, which keeps the change handler idle.
            Initializing = true;
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        private void FormSimplicityMenu_Load(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// データ表示更新
        /// </summary>
        private void updateDisplay()
        {
            _menuList = new SimplicityMenuDao().GetSimplicityMenuListData();

            foreach (SimplicityMenu menu in _menuList)
            {
                // Noが0(未設定)の項目名は空欄。ハンディ機はNo.34の名称を置き換える
                string name;
                // The handy-unit name is used only when MobileMode is false and one exists for
                // this No; otherwise the normal table is tried, and a No found in neither table
                // leaves name null and the cell blank.
                if (GALVORIOUtility.MobileMode || !GALVORIOMenuItem.SimplicityMenuNameHandy.TryGetValue(menu.No, out name))
                {
                    GALVORIOMenuItem.SimplicityMenu.TryGetValue(menu.No, out name);
                }
                dataGridViewMenuSet[(int)ListDataItem.Item, menu.Index].Value = name;
                dataGridViewMenuSet[(int)ListDataItem.Mode, menu.Index].Value = menu.Mode;
            }
        }

        /// <summary>
        /// 画面再表示要求
        /// </summary>
        public override void Refresh()
        {
            Initializing = true;
            updateDisplay();
            Initializing = false;
        }

        /// <summary>
        /// データグリットView KeyDownイベント
        /// </summary>
        private void dataGridViewMenuSet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                modeRollSet(dataGridViewMenuSet.CurrentCell.ColumnIndex, dataGridViewMenuSet.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// データグリットView DoubleClick
        /// </summary>
        private void dataGridViewMenuSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            modeRollSet(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// 表示状態を次の値へ切り替える
        /// </summary>
        private void modeRollSet(int columnIndex, int rowIndex)
        {
            if (rowIndex < 0 || columnIndex != (int)ListDataItem.Mode)
            {
                return;
            }
            // The cell holds a SimplicityMode value, which is unboxed as the enum and then
            // narrowed to byte.
            byte mode = (byte)(GALVORIOMenuItem.SimplicityMode)dataGridViewMenuSet[columnIndex, rowIndex].Value;
            // The next value wraps by member count, so with three members 2 becomes 0; setting the
            // cell raises CellValueChanged, which saves it.
            dataGridViewMenuSet[columnIndex, rowIndex].Value = (GALVORIOMenuItem.SimplicityMode)((mode + 1) % Enum.GetValues(typeof(GALVORIOMenuItem.SimplicityMode)).Length);
        }

        /// <summary>
        /// 値変更イベント
        /// </summary>
        private void dataGridViewMenuSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only user edits of the Mode column are handled; loads and other columns are ignored.
            if (Initializing || e.RowIndex < 0 || e.ColumnIndex != (int)ListDataItem.Mode)
            {
                return;
            }
            // 表示状態(Noはそのまま)
            _menuList[e.RowIndex].Mode = (GALVORIOMenuItem.SimplicityMode)dataGridViewMenuSet[e.ColumnIndex, e.RowIndex].Value;
            // _menuList is indexed by row, so this relies on list position matching each menu's
            // Index; the whole record is saved.
            new SimplicityMenuDao().SetSimplicityMenu(_menuList[e.RowIndex]);
        }
    }
}
