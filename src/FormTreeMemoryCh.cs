/*
 * Shows memory channel settings in a two-column grid and writes each change straight back through
 * MemCHDataDao. Load builds fixed rows whose indexes equal the TreeDataItem values. It puts
 * read-only text cells in the five channel rows and combo cells in the five LED rows. It then
 * fills the values while the shared Initializing flag is still set, so nothing is written back.
 * After that, CellValueChanged is the path to storage: channel rows change through the
 * FormSelChannel dialog, opened by double-click or Enter, whose result is put in the cell. Stored
 * channel numbers are one below the displayed digits.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ComponentModel;


namespace LanreVel
{
    /// <summary>
    /// ツリーメモリーCH設定
    /// </summary>
    public partial class FormTreeMemoryCh : LanreVel.TreeFormBase
    {

        #region ■ Private ■
        /// <summary>
        /// ツリー項目
        /// </summary>
        internal enum TreeDataItem
        {
            /// <summary>              
            /// メモリーCH 1                        
            /// </summary>
            MemoryCh1 = 2,
            /// <summary>              
            /// メモリーCH 2                        
            /// </summary>
            MemoryCh2 = 3,
            /// <summary>              
            /// メモリーCH 3                        
            /// </summary>
            MemoryCh3 = 4,
            /// <summary>              
            /// メモリーCH 4                        
            /// </summary>
            MemoryCh4 = 5,
            /// <summary>              
            /// メモリーCH 5                        
            /// </summary>
            MemoryCh5 = 6,
            /// <summary>              
            /// メモリーCH LED見出し                        
            /// </summary>
            TitleMemoryChLed = 7,
            /// <summary>              
            /// メモリーCH LEDボタン1                        
            /// </summary>
            MemoryChLed1 = 8,
            /// <summary>              
            /// メモリーCH LEDボタン2                        
            /// </summary>
            MemoryChLed2 = 9,
            /// <summary>              
            /// メモリーCH LEDボタン3                        
            /// </summary>
            MemoryChLed3 = 10,
            /// <summary>              
            /// メモリーCH LEDボタン4                        
            /// </summary>
            MemoryChLed4 = 11,
            /// <summary>              
            /// メモリーCH LEDボタン5                        
            /// </summary>
            MemoryChLed5 = 12,
        }


        /// <summary>
        /// ツリーデータとData辞書変換(Number)
        /// </summary>
        private static Dictionary<TreeDataItem, MemCHDataDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, MemCHDataDao.DaoItemId>()
		{
                {TreeDataItem.MemoryCh1, MemCHDataDao.DaoItemId.MemoryCh1},
                {TreeDataItem.MemoryCh2, MemCHDataDao.DaoItemId.MemoryCh2},
                {TreeDataItem.MemoryCh3, MemCHDataDao.DaoItemId.MemoryCh3},
                {TreeDataItem.MemoryCh4, MemCHDataDao.DaoItemId.MemoryCh4},
                {TreeDataItem.MemoryCh5, MemCHDataDao.DaoItemId.MemoryCh5},
                {TreeDataItem.MemoryChLed1, MemCHDataDao.DaoItemId.MemoryChLed1},
                {TreeDataItem.MemoryChLed2, MemCHDataDao.DaoItemId.MemoryChLed2},
                {TreeDataItem.MemoryChLed3, MemCHDataDao.DaoItemId.MemoryChLed3},
                {TreeDataItem.MemoryChLed4, MemCHDataDao.DaoItemId.MemoryChLed4},
                {TreeDataItem.MemoryChLed5, MemCHDataDao.DaoItemId.MemoryChLed5},
        };

        /// <summary>
        /// ツリーデータとData辞書変換(Group)
        /// </summary>
        private static Dictionary<TreeDataItem, MemCHDataDao.DaoItemId> DataIdToDaoGrp = new Dictionary<TreeDataItem, MemCHDataDao.DaoItemId>()
		{
                {TreeDataItem.MemoryCh1, MemCHDataDao.DaoItemId.MemoryCh1Grp},
                {TreeDataItem.MemoryCh2, MemCHDataDao.DaoItemId.MemoryCh2Grp},
                {TreeDataItem.MemoryCh3, MemCHDataDao.DaoItemId.MemoryCh3Grp},
                {TreeDataItem.MemoryCh4, MemCHDataDao.DaoItemId.MemoryCh4Grp},
                {TreeDataItem.MemoryCh5, MemCHDataDao.DaoItemId.MemoryCh5Grp},
        };

        #endregion

        #region ■ コンストラクタ ■

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormTreeMemoryCh()
        {
            InitializeComponent();
            // Makes every grid handler return early until Load has built and filled the rows; Load
            // clears it as its last step.
            base.Initializing = true;
        }

        #endregion

        #region ■ InitializeComponents ■

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void FormTreeMemoryCh_Load(object sender, EventArgs e)
        {
            // 並び替え禁止
            foreach (DataGridViewColumn c in this.dataGridViewDataSet.Columns)
            {
                // Row positions double as TreeDataItem values and dictionary keys, so a sort would
                // make every handler read and write the wrong item.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // データセット設定
            base.DgvDataSet = this.dataGridViewDataSet;

            // 見出し行
            dataGridViewDataSet.Rows.Add(new Object[] { GALVORIOResources.MenuCommon });

            // メモリーCH見出し
            dataGridViewDataSet.Rows.Add(new Object[] { String.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleMemoryCh) });

            // メモリーCH項目を設定する
            for (int i = 0; i < GALVORIOCommonSet._LabelMemoryChDispData.Count; i++)
            {
                // These rows start at index 2; the TreeDataItem indexes hold only if this list
                // adds five rows, so that the LED heading lands at 7.
                dataGridViewDataSet.Rows.Add(new Object[] { GALVORIOCommonSet._LabelMemoryChDispData[i] });
            }

            // メモリーCH LED見出し
            dataGridViewDataSet.Rows.Add(new Object[] { String.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleMemoryChLED) });

            // メモリーCH LED項目を設定する
            for (int i = 0; i < GALVORIOCommonSet._LabelMemoryChLedDispData.Count; i++)
            {
                // These rows must land at 8 to 12 so that the LED entries of TreeDataItem and
                // DataIdToDao point at them.
                dataGridViewDataSet.Rows.Add(new Object[] { GALVORIOCommonSet._LabelMemoryChLedDispData[i] });
            }

            // 項目列は編集不可
            this.dataGridViewDataSet.Columns[0].ReadOnly = true;               // 項目

            // 見出し行
            this.dataGridViewDataSet.Rows[0].ReadOnly = true;
            // Rows 0 and 1 have no key in DataIdToDao, and CellValueChanged would look them up if
            // they could change, so they stay non-editable.
            this.dataGridViewDataSet.Rows[1].ReadOnly = true;
            // The LED heading at 7 is the boundary CellValueChanged and updateDisplay use between
            // channel rows and LED rows; it has no dictionary key either.
            this.dataGridViewDataSet.Rows[(int)TreeDataItem.TitleMemoryChLed].ReadOnly = true;

            // 見出し行の背景色を他の項目と変える
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            // Only column 0 of each heading row is tinted; column 1 keeps the grid's default
            // style.
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, (int)TreeDataItem.TitleMemoryChLed].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // データセルを初期化
            this.dataGridViewDataSet.CurrentCell = this.dataGridViewDataSet[1, 2];

            // メモリーCH 1
            DataGridViewTextBoxCell textBoxCell1 = new DataGridViewTextBoxCell();
            // Rows 2 to 6 swap the column's combo cell for a text cell, because channel values are
            // display text from UICommon.GetChDispNO that is chosen in a dialog, not from a list.
            this.dataGridViewDataSet[1, 2] = textBoxCell1;
            // ReadOnly stops the user from typing into the cell, but code can still set Value,
            // which moveChSelEdit relies on.
            this.dataGridViewDataSet[1, 2].ReadOnly = true;

            // メモリーCH 2
            DataGridViewTextBoxCell textBoxCell2 = new DataGridViewTextBoxCell();
            this.dataGridViewDataSet[1, 3] = textBoxCell2;
            this.dataGridViewDataSet[1, 3].ReadOnly = true;

            // メモリーCH 3
            DataGridViewTextBoxCell textBoxCell3 = new DataGridViewTextBoxCell();
            this.dataGridViewDataSet[1, 4] = textBoxCell3;
            this.dataGridViewDataSet[1, 4].ReadOnly = true;

            // メモリーCH 4
            DataGridViewTextBoxCell textBoxCell4 = new DataGridViewTextBoxCell();
            this.dataGridViewDataSet[1, 5] = textBoxCell4;
            this.dataGridViewDataSet[1, 5].ReadOnly = true;

            // メモリーCH 5
            DataGridViewTextBoxCell textBoxCell5 = new DataGridViewTextBoxCell();
            this.dataGridViewDataSet[1, 6] = textBoxCell5;
            this.dataGridViewDataSet[1, 6].ReadOnly = true;

            // 有効表示
            var selectionSet = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD005);

            // Row 8 takes the combo cell built from the CD005 choices, and rows 9 to 12 each get
            // their own clone of it rather than the same instance.
            this.dataGridViewDataSet[1, 8] = selectionSet;
            this.dataGridViewDataSet[1, 9] = UICommon.DgvCmbCloneCellGet(selectionSet);
            this.dataGridViewDataSet[1, 10] = UICommon.DgvCmbCloneCellGet(selectionSet);
            this.dataGridViewDataSet[1, 11] = UICommon.DgvCmbCloneCellGet(selectionSet);
            this.dataGridViewDataSet[1, 12] = UICommon.DgvCmbCloneCellGet(selectionSet);

            // データセット初期化
            this.dataGridViewDataSet.InitSet();

            // 機種別画面作成
            this.modelFuncSet();

            // 表示更新
            this.updateDisplay();

            // 初期化フラグ更新
            base.Initializing = false;
        }


        /// <summary>
        /// 表示更新
        /// </summary>
        private void updateDisplay()
        {
            // Runs while Initializing is still true, so the Value assignments below raise
            // CellValueChanged without writing anything back to the data object.
            MemCHDataDao dao = new MemCHDataDao();

            // 列挙型から配列取得
            foreach (var idToDao in DataIdToDao)
            {
                // メモリーCH
                if ((int)idToDao.Key < (int)TreeDataItem.TitleMemoryChLed)
                {
                    // 入力
                    byte chNo = Convert.ToByte(dao.GetItemData(idToDao.Value));

                    // 表示
                    dataGridViewDataSet[1, (int)idToDao.Key].Value = UICommon.GetChDispNO(chNo);

                    // Channel keys 2 to 6 fall below the LED heading value 7 and are shown through
                    // GetChDispNO. LED keys 8 to 12 reach the line below and show the stored value
                    // as a byte. The Grp entries are never read here.
                    continue;
                }

                // 表示
                dataGridViewDataSet[1, (int)idToDao.Key].Value = Convert.ToByte(dao.GetItemData(idToDao.Value));
            }
        }


        /// <summary>
        /// 機種別初期設定
        /// </summary>
        private void modelFuncSet()
        {
            // Outside mobile mode the LED heading and its five rows are hidden rather than
            // removed, so every later row index and DataIdToDao lookup stays in place.
            if (!GALVORIOUtility.MobileMode)
            {
                dataGridViewDataSet.Rows[(int)TreeDataItem.TitleMemoryChLed].Visible = false;           // メモリーCH LED見出し
                dataGridViewDataSet.Rows[(int)TreeDataItem.MemoryChLed1].Visible = false;               // メモリーCH LEDボタン1
                dataGridViewDataSet.Rows[(int)TreeDataItem.MemoryChLed2].Visible = false;               // メモリーCH LEDボタン2
                dataGridViewDataSet.Rows[(int)TreeDataItem.MemoryChLed3].Visible = false;               // メモリーCH LEDボタン3
                dataGridViewDataSet.Rows[(int)TreeDataItem.MemoryChLed4].Visible = false;               // メモリーCH LEDボタン4
                dataGridViewDataSet.Rows[(int)TreeDataItem.MemoryChLed5].Visible = false;               // メモリーCH LEDボタン5

                // The hidden LED item cells also get the lock color, so they show it if the rows
                // are made visible.
                this.dataGridViewDataSet[0, (int)TreeDataItem.MemoryChLed1].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                this.dataGridViewDataSet[0, (int)TreeDataItem.MemoryChLed2].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                this.dataGridViewDataSet[0, (int)TreeDataItem.MemoryChLed3].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                this.dataGridViewDataSet[0, (int)TreeDataItem.MemoryChLed4].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                this.dataGridViewDataSet[0, (int)TreeDataItem.MemoryChLed5].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            }
        }

        #endregion

        #region ■ データグリッドデータ_セル変更時 ■

        /// <summary>
        /// データグリッドデータ_セル変更時
        /// </summary>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 初期化中
            if (Initializing || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                // Skips events raised during Load, including the value writes from updateDisplay,
                // and header notifications with negative indexes.
                return;
            }

            // ﾒﾓﾘｰCHﾃﾞｰﾀ
            MemCHDataDao dao = new MemCHDataDao();

            // Any row below the LED heading is handled as a channel row; only rows 2 to 6 reach
            // here because the heading rows above are read-only.
            if (e.RowIndex < (int)TreeDataItem.TitleMemoryChLed)
            {
                // The cell holds display text, so the channel number has to be parsed back out of
                // it.
                string strVal = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value.ToString();

                // チャネル
                if (strVal.Equals(GALVORIOChannel.CHDisableDisp))
                {
                    // Disabled stores the CHDisable marker as the number and 255 as the group,
                    // unlike the fixed group 0 of an enabled channel.
                    dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], GALVORIOChannel.CHDisable); // 数値
                    dao.SetItemData(DataIdToDaoGrp[(TreeDataItem)e.RowIndex], 255); // グループ

                    return;
                }

                // 数値以外の文字を除去
                strVal = Regex.Replace(strVal, "[^0-9]", "");

                // 0開始に補正
                byte chNo = Convert.ToByte(strVal);

                // 設定
                dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], chNo - 1);    // チャネル
                // Example: text whose digits are 12 gives chNo 12 and stores 11, one below the
                // shown number. The digits must form a value Convert.ToByte accepts, 0 to 255, or
                // it throws.
                dao.SetItemData(DataIdToDaoGrp[(TreeDataItem)e.RowIndex], 0);    // グループは0固定

                // Returning here means the LED write below runs only for rows from 8 upward.
                return;
            }

            // 設定
            dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);

        }
        #endregion

        #region ■ データグリッドデータ_ダブルクリック時 ■

        /// <summary>
        /// データグリッドデータ_ダブルクリック時
        /// </summary>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the value column opens the dialog; a double-click on the item name column does
            // nothing.
            if (Initializing || e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }
            // The row index is cast straight to TreeDataItem; heading and LED rows match no case
            // and are ignored.
            switch ((TreeDataItem)e.RowIndex)
            {
                case TreeDataItem.MemoryCh1:                // メモリーCH 1
                case TreeDataItem.MemoryCh2:                // メモリーCH 2
                case TreeDataItem.MemoryCh3:                // メモリーCH 3
                case TreeDataItem.MemoryCh4:                // メモリーCH 4
                case TreeDataItem.MemoryCh5:                // メモリーCH 5
                    moveChSelEdit(e.RowIndex);
                    break;
            }
        }


        /// <summary>
        /// チャンネル選択
        /// </summary>
        /// <param name="rowindex"></param>
        private void moveChSelEdit(int rowindex)
        {
            // FormSelChannel works with the displayed one-based number while storage is
            // zero-based; this method converts on the way out and leaves the write-back to
            // CellValueChanged.
            FormSelChannel f = new FormSelChannel();

            // 全項目を設定する
            f.SelectMode = FormSelChannel.SelectModeItem.ALL;

            // 未設定セットを行う
            f.SelectNoSet = true;

            // 入力値取得
            string strVal = dataGridViewDataSet[1, rowindex].Value.ToString();

            // 無効
            if (strVal.Equals(GALVORIOChannel.CHDisableDisp))
            {
                // Disabled passes the CHDisable marker itself, with no offset, so the dialog can
                // preselect it.
                f.SelectNo = GALVORIOChannel.CHDisable;

            }
            else
            {
                // 数値以外の文字を除去
                strVal = Regex.Replace(strVal, "[^0-9]", "");
                // The display digits are already one-based, so they go to the dialog unchanged;
                // digits 12 preselect 12.
                f.SelectNo = Convert.ToInt16(strVal);
            }

            // チャンネル選択遷移
            f.ShowDialog(this);

            // 選択されたチャンネル
            byte selectch = Convert.ToByte(f.SelectNo);

            // 表示0始まり調整
            if (selectch != GALVORIOChannel.CHDisable)
            {
                // Back to zero-based: a dialog value of 12 becomes 11, while CHDisable is kept
                // unchanged so the disabled state survives the round trip.
                selectch--;
            }

            // Setting Value raises CellValueChanged, which parses this text and stores number and
            // group. ShowDialog's result is not checked, so whatever SelectNo holds after closing
            // is written.
            dataGridViewDataSet[1, rowindex].Value = UICommon.GetChDispNO(selectch);

            // ダイアログを破棄する
            f.Dispose();
        }

        #endregion

        #region ■ キーダウン ■

        /// <summary>
        /// キーダウン
        /// </summary>
        private void dataGridViewDataSet_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the same channel dialog as a double-click, based only on the current
            // cell's row, whichever column it is in.
            if (e.KeyCode == Keys.Enter)
            {
                var sd = (DataGridView)sender;
                // Heading and LED rows match no case, so Enter on them is ignored here.
                switch ((TreeDataItem)(sd.CurrentCell.RowIndex))
                {
                    case TreeDataItem.MemoryCh1:                // メモリーCH 1
                    case TreeDataItem.MemoryCh2:                // メモリーCH 2
                    case TreeDataItem.MemoryCh3:                // メモリーCH 3
                    case TreeDataItem.MemoryCh4:                // メモリーCH 4
                    case TreeDataItem.MemoryCh5:                // メモリーCH 5
                        moveChSelEdit(sd.CurrentCell.RowIndex);
                        break;
                }
            }
        }

        #endregion

        #region ■ マウスクリック ■

        /// <summary>
        /// マウスクリック
        /// </summary>
        private void dataGridViewDataSet_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // クリックした行が別の場合
            if (this.dataGridViewDataSet.CurrentCell.RowIndex != e.RowIndex)
            {
                // データ項目にフォーカスを移す
                this.dataGridViewDataSet.CurrentCell = this.dataGridViewDataSet[1, e.RowIndex];
            }
        }

        #endregion

    }
}
