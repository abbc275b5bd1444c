/*
 * Shows one grid row per analog ID and writes each user edit straight back to storage. The
 * constructor builds a fixed set of rows whose position is the data index, and leaves Initializing
 * set so values written while filling are not saved. The Load handler fills the grid and then
 * clears the flag. Enter or a double-click on a type cell starts the grid's value roll, and each
 * later change made outside Initializing is routed by column to AnalogIDDao or TagDataDao. Pasted
 * text must pass clipboardPastChk before it reaches a cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// アナログＩＤ一覧(AnalogModeの機種のみ表示)
    /// </summary>
    public partial class FormIDSetAnalog : ListFormBase
    {
        /// <summary>
        /// データ一覧の列項目
        /// </summary>
        internal enum ListDataItem
        {
            /// <summary>ID項目</summary>
            ID,
            /// <summary>使用項目</summary>
            UsedFlg,
            /// <summary>種別項目</summary>
            CallMode,
            /// <summary>名称項目</summary>
            Name,
            /// <summary>着信動作項目</summary>
            IncomAction
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormIDSetAnalog()
        {
            InitializeComponent();

            // データグリットビュー設定
            DgvDataSet = dataGridViewDataSet;
            // The type and incoming-action combo columns are set up from the CD038 and CD030
            // tables; updateDisplay writes CD038Code values into the type column.
            UICommon.DgvCmbColumnSet(columnCallMode, YCEIDSet.CD038);
            UICommon.DgvCmbColumnSet(columnIncomAction, YCEIDSet.CD030);
            // Points the grid at the hidden UsedFlg column, index 1, as its use column.
            dataGridViewDataSet.UseCulumnIndex = (int)ListDataItem.UsedFlg;
            // Each pasted cell value is screened by clipboardPastChk before it is accepted.
            dataGridViewDataSet.CheckMethodPast = clipboardPastChk;
            columnIDName.MaxByteLength = GALVORIOCommonSet.TB001Max;

            // Sorting is turned off because row position doubles as the ID and DAO index in
            // updateDisplay and in the change handler.
            foreach (DataGridViewColumn col in dataGridViewDataSet.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 行追加
            for (int i = 0; i < AnalogIDDao.DATA_NUM; i++)
            {
                // Row i shows i as three digits, so row 7 reads "007"; only the ID column is
                // filled here.
                dataGridViewDataSet.Rows.Add(new object[] { i.ToString("000") });
            }

            // Left true so the change handler writes nothing back before the Load handler fills
            // the grid and clears the flag.
            Initializing = true;
        }

        /// <summary>
        /// 起動時処理
        /// </summary>
        private void FormIDSetAnalog_Load(object sender, EventArgs e)
        {
            // Value changes raised while filling are ignored by the change handler, and
            // DataChkDisable, set true in the designer, is lifted only after the data is in place.
            Initializing = true;
            updateDisplay();
            dataGridViewDataSet.InitRowSelectColor();
            Initializing = false;
            dataGridViewDataSet.DataChkDisable = false;
        }

        /// <summary>
        /// データ表示更新
        /// </summary>
        private void updateDisplay()
        {
            // Row i takes entry i of both this list and the tag list.
            List<AnalogID> dataIDList = new AnalogIDDao().GetAnalogIDListData();
            List<TagData> mTag = new TagDataDao().GetTagListData(TagDataDao.TagID.AnalogID);

            for (int i = 0; i < dataIDList.Count; i++)
            {
                // The flag is stored in the cell as byte 1 or 0 rather than as a bool.
                dataGridViewDataSet[(int)ListDataItem.UsedFlg, i].Value = dataIDList[i].UsedFlg ? (byte)1 : (byte)0;
                    // AllMode takes priority over CallMode: AllMode true gives All, otherwise
                    // CallMode true gives Group and false gives Individual.
                    dataGridViewDataSet[(int)ListDataItem.CallMode, i].Value = (byte)(dataIDList[i].AllMode ? YCEIDSet.CD038Code.All : dataIDList[i].CallMode ? YCEIDSet.CD038Code.Group : YCEIDSet.CD038Code.Individual);
                dataGridViewDataSet[(int)ListDataItem.Name, i].Value = mTag[i].Tag;
                dataGridViewDataSet[(int)ListDataItem.IncomAction, i].Value = dataIDList[i].IncomAction;
            }
        }

        /// <summary>
        /// 画面再表示要求
        /// </summary>
        public override void Refresh()
        {
            // Initializing keeps the reloaded values from being saved back through the change
            // handler.
            Initializing = true;
            updateDisplay();
            Initializing = false;
        }

        /// <summary>
        /// データグリットView KeyDownイベント
        /// </summary>
        private void dataGridViewDataSet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter acts on the current cell the same way a double-click acts on the clicked
                // one.
                cellEditModeSet(dataGridViewDataSet.CurrentCell.ColumnIndex, dataGridViewDataSet.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// データグリットView DoubleClick
        /// </summary>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            cellEditModeSet(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// セル編集モード遷移
        /// </summary>
        private void cellEditModeSet(int columnIndex, int rowIndex)
        {
            // 使用・未使用はグリッドが切り替える。種別は個別・グループのみ切り替える(一斉は不可)
            if (rowIndex >= 0 && columnIndex == (int)ListDataItem.CallMode && !dataGridViewDataSet.Rows[rowIndex].ReadOnly &&
                YCEIDSet.CD031.ContainsKey((byte)dataGridViewDataSet[columnIndex, rowIndex].Value))
            {
                // Reached only for a data row of the type column whose row is editable and whose
                // current code is in CD031.
                dataGridViewDataSet.DgvValueRollSet(YCEIDSet.CD031);
            }
        }

        /// <summary>
        /// 値変更イベント
        /// </summary>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips loads and the header row, so only user changes reach storage.
            if (Initializing || e.RowIndex < 0)
            {
                return;
            }

            object value = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value;
            // Columns without a case here, such as ID, are never saved.
            switch ((ListDataItem)e.ColumnIndex)
            {
                case ListDataItem.UsedFlg:                  // 使用フラグ
                    // Byte 1 becomes true and 0 becomes false through Convert.ToBoolean.
                    new AnalogIDDao().SetItemData(e.RowIndex, AnalogIDDao.DaoItemId.UsedFlg, Convert.ToBoolean(value));
                    break;

                case ListDataItem.CallMode:                 // 種別
                    // The byte code is saved as a bool: any nonzero code becomes true and zero
                    // becomes false.
                    new AnalogIDDao().SetItemData(e.RowIndex, AnalogIDDao.DaoItemId.CallMode, Convert.ToBoolean(value));
                    break;

                case ListDataItem.Name:                     // ID名称
                    // Names go to the tag store under the same row index, not to AnalogIDDao.
                    new TagDataDao().SetTagData(TagDataDao.TagID.AnalogID, e.RowIndex, (string)value);
                    break;

                case ListDataItem.IncomAction:              // 着信動作
                    // The raw cell value is passed on without conversion.
                    new AnalogIDDao().SetItemData(e.RowIndex, AnalogIDDao.DaoItemId.IncomAction, value);
                    break;
            }
        }

        /// <summary>
        /// クリップボード貼付け時データチェック
        /// </summary>
        private bool clipboardPastChk(int colIndex, int rowIndex, ref string setData)
        {
            byte data;
            switch ((ListDataItem)colIndex)
            {
                case ListDataItem.ID:                       // ID
                    // ID cells never accept pasted text.
                    return false;
                case ListDataItem.CallMode:                 // 種別
                    // The text must parse as a byte and be a CD031 code, so "abc" or "300" is
                    // refused.
                    return byte.TryParse(setData, out data) && YCEIDSet.CD031.ContainsKey(data);
            }
            // Every other column accepts any text, and setData is left unchanged.
            return true;
        }
    }
}
