/*
 * Shows the PA settings as a grid with a title row and one label row per setting, and keeps column
 * 1 of rows 1 to 8 in step with two stores. TreeDataItem values double as row indices, and the two
 * dictionaries say whether CommonDao or DCRSetDataDao holds each row. Load builds the rows and
 * their combo cells, then updateDisplay fills them from the stores. The change handler writes
 * edits back only after Initializing, raised in the constructor, is cleared at the end of Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
//  ツリーPA設定フォーム
namespace LanreVel
{
    /// <summary>ツリーPA設定クラス</summary>
    public partial class FormTreePA : TreeFormBase
    {
        // DataIdToDaoと同じにしていること
        private enum TreeDataItem
        {
            /// <summary>
            /// Numbering starts at 1 so each value equals the grid row of its setting, with row 0
            /// the title. updateDisplay and the change handler cast directly between the two, so
            /// this order must match the order of the labels added in Load.
            /// </summary>
            RemotePaBackup = 1, ExtSPKMode, PaVolume, PaVolumeFix,
            DigitalRemotePA, RemotePaVolume, RemotePaVolumeFix, RemotePaTxBeep,
        }

        /// <summary>汎用メモリのID</summary>
        private static Dictionary<TreeDataItem, CommonDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, CommonDao.DaoItemId>()
            {
                { TreeDataItem.ExtSPKMode,          CommonDao.DaoItemId.ExtSPKMode },
                { TreeDataItem.PaVolume,            CommonDao.DaoItemId.PaVolume },
                { TreeDataItem.PaVolumeFix,         CommonDao.DaoItemId.PaVolumeFix },
            };

        /// <summary>DCRのID</summary>
        private static Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId> DataIdToDao2 =
            new Dictionary<TreeDataItem, DCRSetDataDao.DaoItemId>()
            {
                { TreeDataItem.RemotePaBackup,      DCRSetDataDao.DaoItemId.RemotePaBackup },
                { TreeDataItem.DigitalRemotePA,     DCRSetDataDao.DaoItemId.DigitalRemotePA },
                { TreeDataItem.RemotePaVolume,      DCRSetDataDao.DaoItemId.RemotePaVolume },
                { TreeDataItem.RemotePaVolumeFix,   DCRSetDataDao.DaoItemId.RemotePaVolumeFix },
                { TreeDataItem.RemotePaTxBeep,      DCRSetDataDao.DaoItemId.RemotePaTxBeep },
            };

        #region Constructors

        /// <summary>コンストラクタ</summary>
        public FormTreePA()
        {
            InitializeComponent();
            // Raised here so that CellValueChanged events caused by building and filling the grid
            // are ignored; Load clears it as its last step.
            this.Initializing = true;
        }

        #endregion

        #region Form Event Methods

        /// <summary>ロード処理</summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void FormTreePA_Load(object sender, EventArgs e)
        {
            // ソート機能使用禁止
            foreach (var column in this.dataGridViewDataSet.Columns)
            {
                ((DataGridViewColumn)column).SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.DgvDataSet = this.dataGridViewDataSet;    // 設定
            // 行の追加
            this.dataGridViewDataSet.Rows.Add(new Object[] { GALVORIOResources.TreeTitlePA });
            // Labels follow the title row, so label i lands on row i + 1, the row whose
            // TreeDataItem value is i + 1.
            for (int i = 0; i < YCEPASet._LabelDispData.Count; i++)
            {
                this.dataGridViewDataSet.Rows.Add(new Object[] { YCEPASet._LabelDispData[i] });
            }
            // 初期設定（全体）
            this.dataGridViewDataSet.Rows[0].ReadOnly = true;
            this.dataGridViewDataSet.Columns[0].ReadOnly = true;
            this.dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            this.dataGridViewDataSet.CurrentCell = this.dataGridViewDataSet[1, 2];
            // 初期設定（行別）
            // 2行目（PA外部制御-桁数）
            var cbox206Cell = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD206);
            this.dataGridViewDataSet[1, 1] = cbox206Cell;
            // 3行目（PA内蔵スピーカ）
            var cbox049Cell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD049);
            this.dataGridViewDataSet[1, 2] = cbox049Cell;
            // 4行目（PA外部制御-設定）
            var cbox055Cell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD055);
            this.dataGridViewDataSet[1, 3] = cbox055Cell;
            // 5行目（PAモード音量)
            var cmbNumCell = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.cmbNumFormat, GALVORIOCommonSet.CD905Max);
            // Rows 4 and 7 each get a clone of the numeric combo cell, so both offer the same
            // range up to CD905Max, and cmbNumCell itself is never placed in the grid; row 6
            // likewise reuses the row 3 choices.
            this.dataGridViewDataSet[1, 4] = (DataGridViewCell)UICommon.DgvCmbCloneCellGet(cmbNumCell);
            // 6行目（PA外部制御）
            var cbox404Cell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD404);
            this.dataGridViewDataSet[1, 5] = cbox404Cell;
            // 7行目（音量ステップ切替選択-PAモード)
            this.dataGridViewDataSet[1, 6] = (DataGridViewCell)UICommon.DgvCmbCloneCellGet(cbox055Cell);
            // 8行目（リモートPAモード音量)
            this.dataGridViewDataSet[1, 7] = (DataGridViewCell)UICommon.DgvCmbCloneCellGet(cmbNumCell);
            // 9行目（リモートPA送信BEEP)
            var cbox002Cell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            this.dataGridViewDataSet[1, 8] = cbox002Cell;
            // InitSet runs only after every column 1 cell has been replaced and before any stored
            // value is loaded.
            this.dataGridViewDataSet.InitSet();
            this.dataGridViewDataSet.Columns[0].Width = GALVORIOUtility.YMTreeWidth + 20;
            // Runs while Initializing is still true, so the values it writes raise
            // CellValueChanged without being written back; clearing the flag afterwards lets user
            // edits be saved.
            this.updateDisplay();
            this.Initializing = false;
        }

        /// <summary>表示更新</summary>
        private void updateDisplay()
        {
            CommonDao cdao = new CommonDao();
            DCRSetDataDao dao = new DCRSetDataDao();

            // 汎用メモリ
            foreach (var dd in DataIdToDao)
            {
                // Each stored value is converted to a byte and placed in the row equal to its key,
                // e.g. PaVolume (3) fills row 3 from CommonDao.
                this.dataGridViewDataSet[1, (int)dd.Key].Value = Convert.ToByte(cdao.GetItemData(dd.Value));
            }

            // DCRメモリ
            foreach (var dd in DataIdToDao2)
            {
                this.dataGridViewDataSet[1, (int)dd.Key].Value = Convert.ToByte(dao.GetItemData(dd.Value));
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
            // Skips header events, which carry row index -1, and any edit outside the value
            // column.
            if (e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }
            // The store is chosen by row to match the two dictionaries: row 1 and rows 5 and above
            // belong to DCRSetDataDao, rows 2 to 4 to CommonDao. An edit on row 6, for example,
            // casts to RemotePaVolume and is saved through DCRSetDataDao. The cell's value object
            // is passed on without conversion.
            if (e.RowIndex == 1)
            {
                DCRSetDataDao dao = new DCRSetDataDao();
                dao.SetItemData(DataIdToDao2[(TreeDataItem)e.RowIndex], this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }
            else if (e.RowIndex < 5)
            {
                CommonDao cdao = new CommonDao();
                cdao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }
            else
            {
                DCRSetDataDao dao = new DCRSetDataDao();
                dao.SetItemData(DataIdToDao2[(TreeDataItem)e.RowIndex], this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }
        }

        #endregion
    }
}
