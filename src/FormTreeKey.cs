/*
 * Shows the key settings as a two-column grid of labels and value cells, loads each value from
 * KeySetDao (the Secondary PTT value from CommonDao) and writes each user change straight back.
 * Each TreeDataItem value is also the grid row of its setting, and DataIdToDao links that row to
 * its KeySetDao item. Load adds the title and label rows, puts a combo or text cell in each value
 * row, hides rotary rows on models without them, then fills in values. Initializing stays true
 * through all of this, so CellValueChanged writes nothing back. After a short-press value changes,
 * enableControl locks or unlocks the matching long-press row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace LanreVel
{
    public class FormTreeKey : TreeFormBase
    {
        private System.ComponentModel.IContainer components;
        private DataGridViewExTree dataGridViewDataSet;
        private DataGridViewTextBoxColumn columnItem;
        private DataGridViewComboBoxColumn columnData;

        /// <summary>
        /// ツリー表示用の設定値情報群
        /// </summary>
        internal enum TreeDataItem : int
        {
            /// <summary>キーロック</summary>
            Keylock = 2,
            /// <summary>キーロック 機能選択</summary>
            KeylockVolime,
            /// <summary>キーロック 自動設定</summary>
            KeylockAuto,
            /// <summary>キーロック ロック解除時間</summary>
            KeylockCancelTime,
            /// <summary>PTTロック 外部PTT</summary>
            PttlockExtptt,
            /// <summary>ロータリー</summary>
            Rotarymode,         
            /// <summary>ロータリー 起動時サウンド</summary>
            RotaryChmode,
            /// <summary>MENUキー & PTT動作</summary>
            PttHold,
            /// <summary>MENU操作終了</summary>
            MenuCancelTime,
            /// <summary>長押し動作を有効にするまでの時間</summary>
            LongKeyTime,         
            /// <summary>Secondary PTT機能</summary>
            SecondaryPtt,
            /// <summary>Secondary PTT固定CH選択時、<br/>
            ///          固定CH送信からメインCH送信までの時間</summary>
            SecondaryPttFixedCh,
            /// <summary>固定CH PTT時間無制限</summary>
            SecPttFixedChHoldTime,         
            /// <summary>プログラマブルキー</summary>
            TitleProgramKey,
            /// <summary>Side1キー 短押し</summary>
            Side1keyShort,
            /// <summary>Side1キー 長押し</summary>
            Side1keyLong,
            /// <summary>LEFTキー 短押し</summary>
            LeftkeyShort,
            /// <summary>LEFTキー 長押し</summary>
            LeftkeyLong,
            /// <summary>CENTERキー 短押し</summary>
            CenterkeyShort,
            /// <summary>CENTERキー 長押し</summary>
            CenterkeyLong,
            /// <summary>RIGHTキー 短押し</summary>
            RightkeyShort,
            /// <summary>RIGHTキー 長押し</summary>
            RightkeyLong,
            /// <summary>P1KEYキー 短押し</summary>
            PKey1Short,
            /// <summary>P1KEYキー 長押し</summary>
            Pkey1long,
            /// <summary>P2KEYキー 短押し</summary>
            PKey2Short,
            /// <summary>P2KEYキー 長押し</summary>
            Pkey2long,

        };

        /// <summary>
        ///  (結び付け)ツリー表示設定値　-　デバイスの設定値 キー設定
        ///  <br/>ツリー項目 , DAOの項目
        /// </summary>
        static private Dictionary<TreeDataItem, KeySetDao.DaoItemId> DataIdToDao =
            new Dictionary<TreeDataItem, KeySetDao.DaoItemId>()
        {
            {TreeDataItem.Keylock, KeySetDao.DaoItemId.Keylock},
            {TreeDataItem.KeylockVolime, KeySetDao.DaoItemId.KeylockVolime},
            {TreeDataItem.KeylockAuto, KeySetDao.DaoItemId.KeylockAuto},
            {TreeDataItem.KeylockCancelTime, KeySetDao.DaoItemId.KeylockCancelTime},
            {TreeDataItem.PttlockExtptt, KeySetDao.DaoItemId.PttlockExtptt},
            {TreeDataItem.Rotarymode, KeySetDao.DaoItemId.Rotarymode},          
            {TreeDataItem.RotaryChmode, KeySetDao.DaoItemId.RotaryChmode},
            {TreeDataItem.PttHold, KeySetDao.DaoItemId.PttHold},
            {TreeDataItem.MenuCancelTime, KeySetDao.DaoItemId.MenuCancelTime},
            {TreeDataItem.LongKeyTime, KeySetDao.DaoItemId.LongKeyTime},
            {TreeDataItem.SecondaryPttFixedCh, KeySetDao.DaoItemId.SecondaryPttFixedCh},
            {TreeDataItem.SecPttFixedChHoldTime, KeySetDao.DaoItemId.SecPttFixedChHoldTime},
            {TreeDataItem.Side1keyShort, KeySetDao.DaoItemId.Side1keyShort},
            {TreeDataItem.Side1keyLong, KeySetDao.DaoItemId.Side1keyLong},
            {TreeDataItem.LeftkeyShort, KeySetDao.DaoItemId.LeftkeyShort},
            {TreeDataItem.LeftkeyLong, KeySetDao.DaoItemId.LeftkeyLong},
            {TreeDataItem.CenterkeyShort, KeySetDao.DaoItemId.CenterkeyShort},
            {TreeDataItem.CenterkeyLong, KeySetDao.DaoItemId.CenterkeyLong},
            {TreeDataItem.RightkeyShort, KeySetDao.DaoItemId.RightkeyShort},
            {TreeDataItem.RightkeyLong, KeySetDao.DaoItemId.RightkeyLong},
            {TreeDataItem.PKey1Short, KeySetDao.DaoItemId.PKey1Short},
            {TreeDataItem.Pkey1long, KeySetDao.DaoItemId.Pkey1long},
            {TreeDataItem.PKey2Short, KeySetDao.DaoItemId.PKey2Short},
            {TreeDataItem.Pkey2long, KeySetDao.DaoItemId.Pkey2long}
                        
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormTreeKey()
        {
            // Initializing is set before Load runs, so the value changes made while the grid is
            // built are ignored by CellValueChanged and CellDoubleClick.
            InitializeComponent();

            // フォームロード処理なし
            Initializing = true;

        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormTreeKey_Load(object sender, EventArgs e)
        {

            // ソート機能を禁止する
            foreach (DataGridViewColumn column in dataGridViewDataSet.Columns)
            {
                // Sorting is disabled because a row's position is its meaning: row indices equal
                // TreeDataItem values, and several rows are addressed by fixed numbers below.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.DgvDataSet = dataGridViewDataSet;

            // Row layout: rows 0 and 1 are titles, and _LabelDispData fills rows from 2 onward.
            // The program-key title and its labels come after those.
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuKey);
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleBasic));
            for (int index = 0; index < GALVORIOKeySet._LabelDispData.Count; index++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIOKeySet._LabelDispData[index]);
            }
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleProgramKey));
            for (int index = 0; index < GALVORIOKeySet._LabelProgramDispData.Count; index++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIOKeySet._LabelProgramDispData[index]);
            }
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            // Column 0 only holds labels. Rows 0 and 1 are titles, shaded with the title colour.
            dataGridViewDataSet.Columns[0].ReadOnly = true;

            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // Row 15 is the program-key title only if _LabelDispData adds exactly 13 rows (2 to
            // 14), which matches TreeDataItem.TitleProgramKey = 15.
            dataGridViewDataSet.Rows[15].ReadOnly = true;
            dataGridViewDataSet[0, 15].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // Selection starts on the value cell of row 2, the first setting row.
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            // Value cells are replaced row by row, and each row number equals a TreeDataItem
            // value. For example, 2 is Keylock and 9 is PttHold.
            DataGridViewComboBoxCell cellKeylock = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD020);
            dataGridViewDataSet[1, 2] = cellKeylock;
            DataGridViewComboBoxCell cellKeylockVolume = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD004);
            dataGridViewDataSet[1, 3] = cellKeylockVolume;
            DataGridViewComboBoxCell cellKeylockEReset = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD021);
            dataGridViewDataSet[1, 4] = cellKeylockEReset;
            DataGridViewComboBoxCell cellKeylockCancelTime = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD022);
            dataGridViewDataSet[1, 5] = cellKeylockCancelTime;
            DataGridViewComboBoxCell cellPttlockExtptt = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD061);
            dataGridViewDataSet[1, 6] = cellPttlockExtptt;
            DataGridViewComboBoxCell cellRotarymode = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD023);
            dataGridViewDataSet[1, 7] = cellRotarymode;
            DataGridViewComboBoxCell cellRotaryChmode = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD024);
            dataGridViewDataSet[1, 8] = cellRotaryChmode;
            DataGridViewComboBoxCell cellPttHoldMode = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            dataGridViewDataSet[1, 9] = cellPttHoldMode;
            DataGridViewComboBoxCell cellMenuCancelTime = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD025);
            dataGridViewDataSet[1, 10] = cellMenuCancelTime;
            // Row 11 (LongKeyTime) gets a copy of the row 5 cell, so both offer the same choices.
            dataGridViewDataSet[1, 11] = UICommon.DgvCmbCloneCellGet(cellKeylockCancelTime);
            DataGridViewComboBoxCell cellSecondaryPtt = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD060);
            dataGridViewDataSet[1, 12] = cellSecondaryPtt;
            // Row 13 (SecondaryPttFixedCh) holds a read-only text cell showing the channel. It
            // changes only through the dialog opened by a double click.
            DataGridViewTextBoxCell cellSecondaryPttFixedCh = new DataGridViewTextBoxCell();
            dataGridViewDataSet[1, 13] = cellSecondaryPttFixedCh;
            dataGridViewDataSet[1, 13].ReadOnly = true;
            dataGridViewDataSet[1, 14] = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD054);

            // Each program-key list merges the CD700 entries with one more set.
            // SortedDictionary.Add throws on a repeated key, so the merged sets must not share
            // keys, and each list comes out in ascending key order.
            SortedDictionary<byte, string> cmbDataAssign = new SortedDictionary<byte, string>();
            modelKeyFuncSet(GALVORIOKeySet.CD700, ref cmbDataAssign);
            modelKeyFuncSet(GALVORIOKeySet.CD701, ref cmbDataAssign);
            DataGridViewComboBoxCell cell16 = UICommon.DgvCmbCellGet(cmbDataAssign);
            SortedDictionary<byte, string> cmbDataAssign2 = new SortedDictionary<byte, string>();
            modelKeyFuncSet(GALVORIOKeySet.CD700, ref cmbDataAssign2);
            modelKeyFuncSet(GALVORIOKeySet.CD702, ref cmbDataAssign2);
            DataGridViewComboBoxCell cell17 = UICommon.DgvCmbCellGet(cmbDataAssign2);
            SortedDictionary<byte, string> cmbDataAssign3 = new SortedDictionary<byte, string>();
            modelKeyFuncSet(GALVORIOKeySet.CD700, ref cmbDataAssign3);
            modelKeyFuncSet(GALVORIOKeySet.CD703, ref cmbDataAssign3);
            DataGridViewComboBoxCell cell16Long = UICommon.DgvCmbCellGet(cmbDataAssign3);
            // Side1 short (row 16) uses the CD700+CD703 list. The other short rows 18, 20 and 22
            // use CD700+CD701, and the long rows 17 to 23 use CD700+CD702. Each row gets its own
            // copy of the cell.
            dataGridViewDataSet[1, 16] = UICommon.DgvCmbCloneCellGet(cell16Long);
            dataGridViewDataSet[1, 17] = UICommon.DgvCmbCloneCellGet(cell17);
            dataGridViewDataSet[1, 18] = UICommon.DgvCmbCloneCellGet(cell16);
            dataGridViewDataSet[1, 19] = UICommon.DgvCmbCloneCellGet(cell17);
            dataGridViewDataSet[1, 20] = UICommon.DgvCmbCloneCellGet(cell16);
            dataGridViewDataSet[1, 21] = UICommon.DgvCmbCloneCellGet(cell17);
            dataGridViewDataSet[1, 22] = UICommon.DgvCmbCloneCellGet(cell16);
            dataGridViewDataSet[1, 23] = UICommon.DgvCmbCloneCellGet(cell17);
            // P1 and P2 use CD705 entries: the short rows 24 and 26 also get CD704, while the long
            // rows 25 and 27 get CD705 alone.
            SortedDictionary<byte, string> cmbDataAssign4 = new SortedDictionary<byte, string>();
            modelKeyFuncSet(GALVORIOKeySet.CD705, ref cmbDataAssign4);
            modelKeyFuncSet(GALVORIOKeySet.CD704, ref cmbDataAssign4);
            DataGridViewComboBoxCell cell24 = UICommon.DgvCmbCellGet(cmbDataAssign4);
            dataGridViewDataSet[1, 24] = cell24;
            SortedDictionary<byte, string> cmbDataAssign5 = new SortedDictionary<byte, string>();
            modelKeyFuncSet(GALVORIOKeySet.CD705, ref cmbDataAssign5);
            DataGridViewComboBoxCell cell24Long = UICommon.DgvCmbCellGet(cmbDataAssign5);
            dataGridViewDataSet[1, 25] = cell24Long;
            dataGridViewDataSet[1, 26] = UICommon.DgvCmbCloneCellGet(cell24);
            dataGridViewDataSet[1, 27] = UICommon.DgvCmbCloneCellGet(cell24Long);

            dataGridViewDataSet.InitSet();
            // The label column is sized from the shared tree width less 20.
            dataGridViewDataSet.Columns[0].Width = GALVORIOUtility.YMTreeWidth - 20;

            // Both steps run while Initializing is still true, so hiding rows and loading values
            // does not write back to the DAOs.
            modelFuncSet();

            updateDisplay();

            // フォームロード処理終了
            Initializing = false;
        }
        /// <summary>
        /// モデル毎による表示する機能を設定する
        /// </summary>
        private void modelFuncSet()
        {
            // ロータリー関連
            if (GALVORIOUtility.RotaryMode == false)
            {
                // Without rotary support, rows 7 (Rotarymode) and 8 (RotaryChmode) are hidden, not
                // removed, so the row numbers of all later settings stay unchanged.
                dataGridViewDataSet.Rows[7].Visible = false;
                dataGridViewDataSet[0, 7].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                dataGridViewDataSet.Rows[8].Visible = false;
                dataGridViewDataSet[0, 8].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            }
        }
        /// <summary>
        /// キー機能情報のデータ表示を行う
        /// </summary>
        private void modelKeyFuncSet(Dictionary<byte,string> cmbSetData, ref SortedDictionary<byte,string> cmbData)
        {
            // Copies each entry into cmbData. When MobileMode is off, it drops keys defined in
            // KeyMobilOnlyFunc, and it uses the KeyNameHandy label instead of the given one
            // wherever that table has the key.
            foreach (var finfo in cmbSetData)
            {
                if (GALVORIOUtility.MobileMode == false)
                {
                    if (Enum.IsDefined(typeof(GALVORIOKeySet.KeyMobilOnlyFunc), finfo.Key) == true)
                    {
                        continue;
                    }
                }
                if (GALVORIOKeySet.KeyNameHandy.ContainsKey(finfo.Key) == true) {
                    cmbData.Add(finfo.Key, GALVORIOKeySet.KeyNameHandy[finfo.Key]);
                } else {
                    cmbData.Add(finfo.Key, finfo.Value);
                }
            }
        }
        /// <summary>
        /// 受け取ったデータの更新
        /// </summary>
        private void updateDisplay()
        {

            // 各デバイスの保持設定値を取得
            KeySetDao keyDao = new KeySetDao();
            // SecondaryPtt has no DataIdToDao entry, so its value is read from CommonDao instead
            // of KeySetDao.
            CommonDao commonDao = new CommonDao();

            // Secondary PTTの特殊対応
            dataGridViewDataSet[1, (int)TreeDataItem.SecondaryPtt].Value = commonDao.GetItemData(CommonDao.DaoItemId.SecondaryPtt);

            // Each value is written and then enableControl runs for that row. When the row is a
            // short press whose value locks its partner, the long row is reset to 0.
            foreach (KeyValuePair<TreeDataItem, KeySetDao.DaoItemId> dataIdItem in DataIdToDao)
            {
                object retObj = keyDao.GetItemData(dataIdItem.Value);
           
                // The fixed channel is read as a byte and shown as text through GetChDispNO,
                // because row 13 is a text cell, not a combo.
                if (dataIdItem.Key == TreeDataItem.SecondaryPttFixedCh)
                {
                    byte chData = Convert.ToByte(retObj);
                    dataGridViewDataSet[1, (int)dataIdItem.Key].Value = UICommon.GetChDispNO(chData);
                }
                else if (retObj is int)
                {
                    // Results that are int are stored as int; anything else is narrowed with
                    // Convert.ToByte.
                    dataGridViewDataSet[1, (int)dataIdItem.Key].Value = (int)retObj;
                }
                else
                {
                    dataGridViewDataSet[1, (int)dataIdItem.Key].Value = Convert.ToByte(retObj);
                }
                enableControl(dataIdItem.Key);
            }

        }

        /// <summary>
        /// キー設定項目の値を更新する
        /// </summary>
        /// <param name="itemNo">設定項目</param>
        private void enableControl(TreeDataItem itemNo)
        {
            // byte.MaxValue (255) means "no partner row". Only the six short-press items set
            // itemId, and always to the next row: LeftkeyShort 18 gives LeftkeyLong 19.
            int itemId = byte.MaxValue;
            if (itemNo == TreeDataItem.Side1keyShort)
            {
                itemId = (int)TreeDataItem.Side1keyShort + 1;
            }
            else if (itemNo == TreeDataItem.LeftkeyShort)
            {
                itemId = (int)TreeDataItem.LeftkeyShort + 1;
            }
            else if (itemNo == TreeDataItem.CenterkeyShort)
            {
                itemId = (int)TreeDataItem.CenterkeyShort + 1;
            }
            else if (itemNo == TreeDataItem.RightkeyShort)
            {
                itemId = (int)TreeDataItem.RightkeyShort + 1;
            }
            else if (itemNo == TreeDataItem.PKey1Short)
            {
                itemId = (int)TreeDataItem.PKey1Short + 1;
            }
            else if (itemNo == TreeDataItem.PKey2Short)
            {
                itemId = (int)TreeDataItem.PKey2Short + 1;
            }
            if (itemId != byte.MaxValue)
            {
                // If the short-press value is defined in KeyShortOnlyFunc, the long-press row is
                // locked; otherwise it is unlocked.
                byte keyVal = Convert.ToByte(dataGridViewDataSet[1, (int)itemNo].Value);
                if (Enum.IsDefined(typeof(GALVORIOKeySet.KeyShortOnlyFunc), keyVal) == true)
                {
                    setEnable(itemId);
                }
                else
                {
                    setDisable(itemId);
                }
            }
        }

        /// <summary>
        /// Makes the cell read-only, paints it with the lock colour and forces its value to 0.
        /// After Load, that change raises CellValueChanged, which saves 0 to the DAO.
        /// </summary>
        private void setEnable(int rowIndex)
        {
            dataGridViewDataSet[1, rowIndex].ReadOnly = true;
            dataGridViewDataSet[1, rowIndex].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            // The value is written only when it differs, so a cell already at 0 raises no extra
            // change event.
            if (Convert.ToByte(dataGridViewDataSet[1, rowIndex].Value) != 0x00)
            {
                dataGridViewDataSet[1, rowIndex].Value = (byte)0x00;
            }
        }
        /// <summary>
        /// Reopens the cell for editing. Color.Empty drops the cell's own back colour so the grid's
        /// style applies again.
        /// </summary>
        private void setDisable(int rowIndex)
        {
            dataGridViewDataSet[1, rowIndex].ReadOnly = false;
            dataGridViewDataSet[1, rowIndex].Style.BackColor = Color.Empty;
        }

        /// <summary>
        /// 設定データの更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores changes while the form is loading, header-row events (index -1) and anything
            // outside the value column.
            if ((Initializing == true) || (e.RowIndex < 0) || (e.ColumnIndex != 1))
            {
                // 起動時と選択対象外較と列の変更時
                return;
            }
            if (e.RowIndex == (int)TreeDataItem.SecondaryPtt)
            {
                // Secondary PTTの特殊対応
                CommonDao commonDao = new CommonDao();
                // SecondaryPtt is saved through CommonDao, mirroring how updateDisplay reads it.
                commonDao.SetItemData(CommonDao.DaoItemId.SecondaryPtt, dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            } 
            else if (e.RowIndex == (int)TreeDataItem.SecondaryPttFixedCh)
            {
                KeySetDao keyDao = new KeySetDao();
                string sDat = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value.ToString();
                // The display text is turned back into the stored form. The disabled text stores
                // CHDisable; otherwise only the digits are kept and one is subtracted, so digits 5
                // store 4. Text with no digits makes Convert.ToByte throw FormatException.
                if (sDat.Equals(GALVORIOChannel.CHDisableDisp)) {
                    keyDao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], GALVORIOChannel.CHDisable);
                } else {
                    sDat = Regex.Replace(sDat, @"[^0-9]", "");
                    byte bDat = Convert.ToByte(sDat);
                    keyDao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], bDat - 1);
                }
            }
            else
            {
                // Every other row saves to the KeySetDao item that DataIdToDao gives for it. The
                // enableControl call after the branches then refreshes the partner long-press row.
                KeySetDao keyDao = new KeySetDao();
                keyDao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }
            
            // 有効無効の設定
            enableControl((TreeDataItem)e.RowIndex);
        }

        /// <summary>
        /// 固定CHチャンネル選択移行の設定値[値]をダブルクリックした際の
        /// ダイヤログ設定処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // Uses the same guards as CellValueChanged: nothing happens during load, on the header
            // row or in the label column.
            if ((Initializing == true) || (e.RowIndex < 0) || (e.ColumnIndex != 1))
            {
                return;
            }
            TreeDataItem treeKey = (TreeDataItem)e.RowIndex;

            // Only row 13 reacts, since its read-only text cell cannot be edited in place.
            if (treeKey == TreeDataItem.SecondaryPttFixedCh)
            {
                moveChSelEdit();
            }

        
        }
     
        /// <summary>
        /// Secondary PTT固定CHの選択移行
        /// </summary>
        private void moveChSelEdit()
        {
            // The dialog is preselected from the row text: CHDisable for the disabled text,
            // otherwise the digits as shown.
            FormSelChannel selForm = new FormSelChannel();
            selForm.SelectMode = FormSelChannel.SelectModeItem.ALLSpec1;
            string sDat = dataGridViewDataSet[1, (int)TreeDataItem.SecondaryPttFixedCh].Value.ToString();
            if (sDat.Equals(GALVORIOChannel.CHDisableDisp)) {
                selForm.SelectNo = GALVORIOChannel.CHDisable;
            } else {
                sDat = Regex.Replace(sDat, @"[^0-9]", "");
                selForm.SelectNo = Convert.ToInt16(sDat);
            }

            // The dialog's result is not checked; SelectNo is read back however the dialog closes.
            selForm.ShowDialog(this);

            // Except for CHDisable, one is subtracted, so SelectNo 5 gives 4. Writing the row
            // value then raises CellValueChanged, which saves it.
            byte chNo = Convert.ToByte(selForm.SelectNo);
            if (chNo != GALVORIOChannel.CHDisable) {
                chNo -= 1;
            }
            dataGridViewDataSet[1, (int)TreeDataItem.SecondaryPttFixedCh].Value 
                = (UICommon.GetChDispNO(chNo));
            // The dialog must be disposed here, because a form shown with ShowDialog is not
            // disposed when it closes.
            selForm.Dispose();

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container created in InitializeComponent before the base
            // form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with two frozen columns, no headers and vertical scrolling only.
        /// EditMode EditProgrammatically means cells enter edit mode only from code. It also wires
        /// Load, CellValueChanged and CellDoubleClick to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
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
            this.dataGridViewDataSet.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dataGridViewDataSet.BackgroundColor = SystemColors.Control;
            this.dataGridViewDataSet.BorderStyle = BorderStyle.None;
            this.dataGridViewDataSet.CheckComboMethod = null;
            this.dataGridViewDataSet.CheckMethod = null;
            this.dataGridViewDataSet.CheckMethodPast = null;
            this.dataGridViewDataSet.ClipboardPast = false;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataSet.ColumnHeadersVisible = false;
            this.dataGridViewDataSet.Columns.AddRange(new DataGridViewColumn[] {
            this.columnItem,
            this.columnData});
            this.dataGridViewDataSet.DataChkDisable = true;
            this.dataGridViewDataSet.DataSetFlag = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridViewDataSet.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataSet.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDataSet.Font = new Font("ＭＳ ゴシック", 11.5F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.dataGridViewDataSet.Location = new Point(0, 0);
            this.dataGridViewDataSet.MultiSelect = false;
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.SelectionBackColor = Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDataSet.RowSelectMode = false;
            this.dataGridViewDataSet.RowTemplate.Height = 21;
            this.dataGridViewDataSet.ScrollBars = ScrollBars.Vertical;
            this.dataGridViewDataSet.SelBackColor = Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new Size(340, 617);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 14;
            this.dataGridViewDataSet.TabStop = false;
            this.dataGridViewDataSet.TreeModeFlag = true;
            this.dataGridViewDataSet.UpdateData = null;
            this.dataGridViewDataSet.UseCulumnIndex = -1;
            this.dataGridViewDataSet.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewDataSet_CellDoubleClick);
            this.dataGridViewDataSet.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
            // 
            // columnItem
            // 
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("メイリオ", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.ControlText;
            this.columnItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnItem.Frozen = true;
            this.columnItem.HeaderText = "項目";
            this.columnItem.Name = "columnItem";
            this.columnItem.ReadOnly = true;
            this.columnItem.Width = 200;
            // 
            // columnData
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.columnData.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnData.Frozen = true;
            this.columnData.HeaderText = "設定値";
            this.columnData.Name = "columnData";
            this.columnData.SortMode = DataGridViewColumnSortMode.Automatic;
            this.columnData.Width = 170;
            // 
            // FormTreeKey
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 629);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormTreeKey";
            this.Text = "FormTreeKey";
            this.Load += new EventHandler(this.FormTreeKey_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
