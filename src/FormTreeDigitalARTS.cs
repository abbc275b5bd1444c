/*
 * Shows the digital ARTS settings in a two-column tree grid and keeps them in step with
 * DCRSetDataDao. On Load the grid gets two read-only title rows, then one labelled row for each
 * entry of _LabelARTSDispData, with combo cells in the value column of rows 2 to 5. updateDisplay
 * then copies the stored values into those cells. Initializing is true from the constructor until
 * Load finishes, so the CellValueChanged handler ignores the values written while the grid is
 * filled. After that, each change in the value column is saved straight back through DataIdToDao.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// デジタルARTS設定
    /// </summary>
    public partial class FormTreeDigitalARTS : TreeFormBase
    {
        public FormTreeDigitalARTS()
        {
            InitializeComponent();
            // This is set before Load runs, so that no value change raised while the grid is built
            // is written back to the store.
            Initializing = true;
        }

        private void FormTreeDigitalARTS_Load(object sender, EventArgs e)
        {
            // 全カラムをソートしない指定にする(並び変えによる表示位置ズレを抑止するため)
            foreach (var item in dataGridViewDataSet.Columns)
            {
                ((DataGridViewColumn)item).SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DgvDataSet = dataGridViewDataSet;

            // 表示データ設定
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuDigital);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleArts));

            for (int i = 0; i < GALVORIODigitalSet._LabelARTSDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIODigitalSet._LabelARTSDispData[i]);
            }

            dataGridViewDataSet.Columns[0].ReadOnly = true;
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            var cmbCD108 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD108); dataGridViewDataSet[1, 2] = cmbCD108;
            var cmbCD002 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002); dataGridViewDataSet[1, 3] = cmbCD002;
            // Gives row 4 the same choices as row 3 through a separate cell object, because one
            // cell instance cannot sit in two grid positions.
            dataGridViewDataSet[1, 4] = UICommon.DgvCmbCloneCellGet(cmbCD002);
            var cmbCD109 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD109); dataGridViewDataSet[1, 5] = cmbCD109;

            dataGridViewDataSet.InitSet();

            updateDisplay();

            Initializing = false;

        }

        /// <summary>
        /// Maps each editable row to its stored item. The enum values equal the grid row indexes
        /// because the enum starts at 2, just below the two title rows; for example,
        /// DigitalARTSLogin is 3.
        /// </summary>
        private static Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>
        {
            { TreeDataItem.DigitalARTSType, DCRSetDataDao.DaoItemId.DigitalARTSType},
            { TreeDataItem.DigitalARTSLogin, DCRSetDataDao.DaoItemId.DigitalARTSLogin},
            { TreeDataItem.DigitalARTSLogOut, DCRSetDataDao.DaoItemId.DigitalARTSLogOut},
            { TreeDataItem.DigitalARTSInterval, DCRSetDataDao.DaoItemId.DigitalARTSInterval}
        };

        /// <summary>
        /// 表示更新
        /// </summary>
        private void updateDisplay()
        {
            var dao = new DCRSetDataDao();
            foreach (var kv in DataIdToDao)
            {
                // Convert.ToByte throws OverflowException for a numeric value outside 0 to 255, so
                // every stored item shown here must fit in a byte.
                dataGridViewDataSet[(int)UICommon.DataGridViewColumnIndex.Data, (int)kv.Key].Value = Convert.ToByte(dao.GetItemData(kv.Value));
            }
        }

        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the values set by Load and updateDisplay, which would otherwise be written
            // back unchanged.
            if (Initializing)
            {
                return;
            }

            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex != (int)UICommon.DataGridViewColumnIndex.Data)
            {
                return;
            }

            var dao = new DCRSetDataDao();
            // The row index is cast to TreeDataItem to find the item, so only rows 2 to 5 have a
            // key here. A change on any other row would raise KeyNotFoundException.
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
        }

        private enum TreeDataItem
        {
            DigitalARTSType = 2,
            DigitalARTSLogin,
            DigitalARTSLogOut,
            DigitalARTSInterval
        }

    }
}
