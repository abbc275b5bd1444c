/*
 * Shows and edits a fixed table of 12 rows of incoming-call action settings, with one combo column
 * per setting. The constructor builds the rows, the grouped headers and the combo item lists. Load
 * and Refresh copy the IncomActionDao data into the cells while Initializing is set. After that,
 * each change to a combo cell is written back through IncomActionDao for that row and item. The
 * designer sets the grid to edit only programmatically, so Return or a double-click on a Display
 * cell is what asks the grid to roll that value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormIncomAlloc : ListFormBase
    {
        /// <summary>
        /// Each member's value is the index of its grid column, in the order the designer adds the
        /// columns. So ID is 0 for columnNo and AbsenceBeep is 9 for ColumnAbsenceBeep. Casting
        /// between a column index and a member depends on that order.
        /// </summary>
        internal enum ListDataItem
        {
            ID,
            Display,
            LedColor,
            LedAction,
            CallAlertAction,
            CallAlertCount,
            CallAlertBeep,
            AbsenceMode,
            AbsenceAlert,
            AbsenceBeep
        }

        /// <summary>
        /// Maps each combo column to the item the DAO stores. ID has no entry because its column is
        /// a text column, and the change handler never looks up text columns.
        /// </summary>
        static Dictionary< ListDataItem, IncomActionDao.DaoItemId> DataIdToDao = new Dictionary< ListDataItem, IncomActionDao.DaoItemId> ()
                        {
                            { ListDataItem.Display, IncomActionDao.DaoItemId.Display},
                            { ListDataItem.LedColor, IncomActionDao.DaoItemId.LedColor},
                            { ListDataItem.LedAction, IncomActionDao.DaoItemId.LedAction},
                            { ListDataItem.CallAlertAction, IncomActionDao.DaoItemId.CallAlertAction},
                            { ListDataItem.CallAlertCount, IncomActionDao.DaoItemId.CallAlertCount},
                            { ListDataItem.CallAlertBeep, IncomActionDao.DaoItemId.CallAlertBeep},
                            { ListDataItem.AbsenceMode, IncomActionDao.DaoItemId.AbsenceMode},
                            { ListDataItem.AbsenceAlert, IncomActionDao.DaoItemId.AbsenceAlert},
                            { ListDataItem.AbsenceBeep, IncomActionDao.DaoItemId.AbsenceBeep},
                        };

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormIncomAlloc()
        {
            InitializeComponent();

            DgvDataSet = dataGridViewDataSet;

            DgvDataSet = dataGridViewDataSet;

            // The numbers line up with ListDataItem: 2 and 2 cover LedColor and LedAction, 4 and 3
            // cover the three CallAlert columns, and 7 and 3 cover the three Absence columns.
            dataGridViewDataSet.DockingCellInfo = new DockingCell[3];
            dataGridViewDataSet.DockingCellInfo[0] = new DockingCell(2, 2, "LED");
            dataGridViewDataSet.DockingCellInfo[1] = new DockingCell(4, 3, "着信アラート");
            dataGridViewDataSet.DockingCellInfo[2] = new DockingCell(7, 3, "不在着信");
            // Set before the rows are added so CellValueChanged ignores the cells filled here. It
            // stays set until Load clears it.
            Initializing = true;
            // Each row gets only its number, 1 to 12, in the No column. updateDisplay assumes
            // exactly these 12 rows.
            for (int cnt = 0; cnt < 12; cnt++)
            {
                dataGridViewDataSet.Rows.Add(new object[] { (cnt + 1).ToString() });
            }

            // コンボボックスにキー名を展開
            UICommon.DgvCmbColumnSet(columnDispMode, GALVORIOCommonSet.CD002);
            UICommon.DgvCmbColumnSet(ColumnLedColor, GALVORIOCommonSet.CD005);
            UICommon.DgvCmbColumnSet(ColumnLedAction, GALVORIOCommonSet.CD006);
            UICommon.DgvCmbColumnSet(ColumnCallAlertAction, GALVORIOCommonSet.CD104);
            UICommon.DgvCmbColumnSet(ColumnCallAlertCount, YCEIDSet.CD034);
            // One beep list is shared by the call-alert beep column and the absence beep column.
            var beepDataset = GALVORIOCommonSet.DgvCmbCD914Get();
            UICommon.DgvCmbColumnSet(ColumnCallAlertBeep, beepDataset);
            UICommon.DgvCmbColumnSet(ColumnAbsenceMode, GALVORIODigitalSet.CD116);
            UICommon.DgvCmbColumnSet(ColumnAbsenceAlert, GALVORIOCommonSet.CD104);
            UICommon.DgvCmbColumnSet(ColumnCallAlertBeep, beepDataset);
            UICommon.DgvCmbColumnSet(ColumnAbsenceBeep, beepDataset);

            dataGridViewDataSet.DefaultCellStyle.SelectionBackColor = UICommon.DGV_CURSOR_COLOR;
        }
        #endregion

        #region フォームイベント
        #region "Load"イベント
        /// <summary>
        /// "Load"イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormIncomAlloc_Load(object sender, EventArgs e)
        {
            // Loading the cells with Initializing set keeps CellValueChanged from writing the
            // loaded values straight back through the DAO.
            Initializing = true;
            updateDisplay();
            dataGridViewDataSet.InitRowSelectColor();
            Initializing = false;

            // The grid's change checking stays off from the designer setting until the first load
            // has finished.
            dataGridViewDataSet.DataChkDisable = false;
        }
        #endregion
        #endregion

        private void updateDisplay()
        {
            IncomActionDao dao = new IncomActionDao();
            var datalist = dao.GetIncomActionListData();
            // Reads the first 12 entries of the DAO list by row index, so the list must hold at
            // least 12 entries.
            for (int ix = 0; ix < 12; ix++)
            {
                // Only Display is converted, to byte; the other fields go into their cells
                // unchanged.
                dataGridViewDataSet[(int)ListDataItem.Display, ix].Value = Convert.ToByte(datalist[ix].Display);
                dataGridViewDataSet[(int)ListDataItem.LedColor, ix].Value = datalist[ix].LedColor;
                dataGridViewDataSet[(int)ListDataItem.LedAction, ix].Value = datalist[ix].LedAction;
                dataGridViewDataSet[(int)ListDataItem.CallAlertAction, ix].Value = datalist[ix].CallAlertAction;
                dataGridViewDataSet[(int)ListDataItem.CallAlertCount, ix].Value = datalist[ix].CallAlertCount;
                dataGridViewDataSet[(int)ListDataItem.CallAlertBeep, ix].Value = datalist[ix].CallAlertBeep;
                dataGridViewDataSet[(int)ListDataItem.AbsenceMode, ix].Value = datalist[ix].AbsenceMode;
                dataGridViewDataSet[(int)ListDataItem.AbsenceAlert, ix].Value = datalist[ix].AbsenceAlert;
                dataGridViewDataSet[(int)ListDataItem.AbsenceBeep, ix].Value = datalist[ix].AbsenceBeep;
            }
        }


        /// <summary>
        /// 表示内容をもう一度読み込む
        /// </summary>
        public override void Refresh()
        {
            // Uses the same guard as Load, so reloaded values are not saved again.
            Initializing = true;

            updateDisplay();

            Initializing = false;
        }

        /// <summary>
        /// "KeyDown"イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDataSet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return acts on the current cell the same way a double-click acts on the clicked
                // cell.
                cellEditModeSet(dataGridViewDataSet.CurrentCell.ColumnIndex, dataGridViewDataSet.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// "CellDoubleClick"イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            cellEditModeSet(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// 指定したセルを編集状態にする
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        private void cellEditModeSet(int columnIndex, int rowIndex)
        {
            // A negative row index means the column header, for example -1 from a double-click on
            // a header.
            if (rowIndex < 0)
            {
                return;
            }

            // Only the Display column reacts here; every other column falls to default and nothing
            // happens.
            switch ((ListDataItem)columnIndex)
            {
                // 表示
                case ListDataItem.Display:
                    // Uses CD002, the same list the Display combo was filled from.
                    dataGridViewDataSet.DgvValueRollSet(GALVORIOCommonSet.CD002);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// セルの値が"Cellへ反映"イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips changes made while loading, and header rows.
            if (Initializing || e.RowIndex < 0)
            {
                return;
            }
            // Only combo columns are saved. This keeps the No text column (ID) away from the
            // DataIdToDao lookup, which has no key for it.
            if (dataGridViewDataSet.Columns[e.ColumnIndex].CellType.ToString().Equals("System.Windows.Forms.DataGridViewComboBoxCell"))
            {
                IncomActionDao dao = new IncomActionDao();
                // For example, a change in row 3, column 2 saves under row index 3 and
                // DaoItemId.LedColor with the cell's new value. A new DAO is created for each
                // change.
                dao.SetItemData(e.RowIndex, DataIdToDao[(ListDataItem)e.ColumnIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }
        }
    }
}
