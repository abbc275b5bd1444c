/*
 * Fills 20 fixed rows with codes loaded through EncryptionIdDao and writes a single row back
 * through the same DAO whenever its code cell changes and passes validation. The Initializing flag
 * makes CellValueChanged return early while the form itself fills the grid, both on load and in
 * Refresh. Pasted clipboard data goes through clipboardPastChk, which rejects the ID column and
 * validates the Code column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormEncryptionSet : ListFormBase
    {
        /// <summary>
        /// The values double as grid column indexes, following the designer's AddRange order: ID is
        /// columnNo (0) and Code is columnEncryptionCode (1).
        /// </summary>
        internal enum ListDataItem
        {
            ID = 0,
            Code,
        }

        public FormEncryptionSet()
        {
            InitializeComponent();

            DgvDataSet = this.dataGridViewDataSet;
            dataGridViewDataSet.CheckMethodPast = clipboardPastChk;
            // Replaces the designer's value of 0 with 5, the same width as the column's "00000"
            // mask.
            columnEncryptionCode.MaxByteLength = 5;

            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            for (int i = 0; i < 20; i++)
            {
                // Only the first cell is given, as "$01" through "$20" from i + 1 in D2 format.
                // The code cell stays null until loaded and displays the column's NullValue "0".
                dataGridViewDataSet.Rows.Add(new object[] { String.Format("${0:D2}", i + 1) });
            }
        }

        private void FormEncryptionSet_Load(object sender, EventArgs e)
        {
            // DataChkDisable stays as the designer set it (true) until the first fill and row
            // colouring are done.
            Initializing = true;
            updateDisplay();
            dataGridViewDataSet.InitRowSelectColor();

            Initializing = false;
            dataGridViewDataSet.DataChkDisable = false;
        }

        private void updateDisplay()
        {
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 0];

            EncryptionIdDao encrIdDao = new EncryptionIdDao();
            List<EncryptionId> encrIds = encrIdDao.GetEncryptionIdListData();

            int index = 0;
            // List position becomes the row index, so the first entry fills row 0. Each code is
            // shown as five digits, e.g. 42 becomes "00042".
            foreach (EncryptionId encrId in encrIds)
            {
                dataGridViewDataSet[(int)ListDataItem.Code, index].Value = encrId.Code.ToString("00000");
                index++;
            }
        }

        public override void Refresh()
        {
            Initializing = true;
            updateDisplay();
            Initializing = false;
        }

        #region Event

        private bool dataGridViewDataSetDataChk(object sender, DataGridViewCellEventArgs e)
        {
            bool ret = true;
            ListDataItem itemNo = (ListDataItem)e.ColumnIndex;

            switch (itemNo)
            {
                case ListDataItem.Code:
                    string encrCode = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();
                    ret = dataGridViewDataSet.DgvTBLDataNumChkUndo(encrCode, YCETBData.TBdataID.TB103, GALVORIOResources.EI001, e);
                    break;
                default:
                    break;
            }

            return ret;
        }

        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A row index below zero is a header cell, which has no record to save.
            if (Initializing || (e.RowIndex < 0)) { return; }
            // Validation runs before the column test. For columns other than Code,
            // dataGridViewDataSetDataChk returns true.
            if (!dataGridViewDataSetDataChk(sender, e)) { return; }

            if (e.ColumnIndex != (int)ListDataItem.Code) { return; }

            EncryptionIdDao encrDao = new EncryptionIdDao();
            EncryptionId encr = new EncryptionId();

            // The row index doubles as the record index passed to SetEncryptionId.
            encr.Index = e.RowIndex;
            // The cell text is converted to a 16-bit integer, so "00042" is stored as 42.
            encr.Code = Convert.ToInt16(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);

            encrDao.SetEncryptionId(encr);
            dataGridViewDataSet.DgvTBLDataNumDisp(encr.Code, YCETBData.TBdataID.TB103, e);
        }

        #endregion

        #region Clipboard Past

        private bool clipboardPastChk(int colIndex, int rowIndex, ref string setData)
        {
            bool ret = true;

            if (colIndex == -2) { return true; }

            ListDataItem setItem = (ListDataItem)colIndex;
            switch (setItem)
            {
                case ListDataItem.ID:
                    ret = false;
                    break;
                case ListDataItem.Code:
                    ret = encrDispToValue(colIndex, rowIndex, setData);
                    break;
                default:
                    break;
            }

            return ret;
        }

        private bool encrDispToValue(int colIndex, int rowIndex, string setData)
        {
            int index = 0;
            // Text that is not a number is rejected before the table check runs, e.g. "12a" fails
            // and "00123" passes.
            if (!Int32.TryParse(setData, out index))
            {
                return false;
            }

            DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(colIndex, rowIndex);

            return dataGridViewDataSet.DgvTBLDataNumChk(setData, YCETBData.TBdataID.TB103, String.Empty, e);
        }
        #endregion
    }
}
