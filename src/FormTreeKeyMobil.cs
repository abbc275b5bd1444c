/*
 * Shows key and program-key settings in a two-column tree grid and keeps each value cell in step
 * with stored settings data. The Load handler builds the rows (title rows, then label rows from
 * label lists) and puts a combo box or text cell into column 1 of each setting row. It then calls
 * updateDisplay, which reads every value mapped in DataIdToDao from KeySetDao, and the secondary
 * PTT value from CommonDao, into the grid. Each TreeDataItem value is used directly as its grid
 * row index. While the Initializing flag is set, the change and double-click handlers return at
 * once, so filling the grid writes nothing back. After that, each edit in column 1 is saved
 * immediately, and the rule that locks a long-press row while its short-press row holds a
 * short-only function is checked again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanreVel;

namespace LanreVel
{
    /// <summary>キー設定（ツリーメニュー用）
    /// 
    /// </summary>
    public class FormTreeKeyMobil : TreeFormBase
    {
        #region アイテム項目    行列の順番と一致させること
        /// <summary>パラメーター項目
        /// 
        /// </summary>
        internal enum TreeDataItem
        {
            ///基本操作＞キーロック解除モード
            Keylock = 2,

            ///基本操作＞キーロック中音量制限
            KeylockVolime,

            ///基本操作＞キーロック自動キャンセル(分)
            KeylockAuto,

            ///基本操作＞自動キャンセル時間
            KeylockCancelTime,

            ///基本操作＞外部PTT ロック
            PttlockExtptt,

            ///基本操作＞PTTキー操作方式
            PttHold,

            ///基本操作＞メニューキー自動キャンセル時間(秒)
            MenuCancelTime,

            ///基本操作＞長押し判定時間
            LongKeyTime,

            ///基本操作＞セカンダリーＰＴＴ
            SecondaryPtt,

            ///基本操作＞セカンダリーPTT(固定CH)
            SecondaryPttFixedCh,

            ///基本操作＞長押し判定時間(固定CH)
            SecPttFixedChHoldTime,

            ///基本操作＞プログラムキー
            TitleProgramKey,

            ///プログラムキー＞Fn1キー 短押し
            F1KeyShort,

            ///プログラムキー＞Fn1キー 長押し
            F1Keylong,

            ///プログラムキー＞Fn2キー 短押し
            F2KeyShort,

            ///プログラムキー＞Fn2キー 長押し
            F2Keylong,

            ///プログラムキー＞Fn3キー 短押し
            F3KeyShort,

            ///プログラムキー＞Fn3キー 長押し
            F3Keylong,

            ///プログラムキー＞Fn4キー 短押し
            F4KeyShort,

            ///プログラムキー＞Fn4キー 長押し
            F4Keylong,

            ///プログラムキー＞Fn5キー 短押し
            F5KeyShort,

            ///プログラムキー＞Fn5キー 長押し
            F5Keylong,

            ///プログラムキー＞サイドキー 短押し
            MicSidekeyShort,

            ///プログラムキー＞サイドキー 長押し
            MicSidekeyLong,

            ///プログラムキー＞F1キー 短押し
            MicF1KeyShort,

            ///プログラムキー＞F1キー 長押し
            MicF1Keylong,

            ///プログラムキー＞F2キー 短押し
            MicF2KeyShort,

            ///プログラムキー＞F2キー 長押し
            MicF2Keylong,

            ///プログラムキー＞PKey1 短押し
            PKey1Short,

            ///プログラムキー＞PKey1 長押し
            Pkey1long,

            ///プログラムキー＞PKey2 短押し
            PKey2Short,

            ///プログラムキー＞PKey2 長押し
            Pkey2long,

            ///プログラムキー＞ファンクションLED点灯
            PKeyFuncLed,

            ///プログラムキー＞ファンクションLED点灯色 OFF状態
            PKeyFuncLedColorOff,

            ///プログラムキー＞ファンクションLED点灯方式 OFF時
            PKeyFuncLedTypeOff,

            ///プログラムキー＞ファンクションLED点灯色 ON状態
            PKeyFuncLedColorOn,

            ///プログラムキー＞ファンクションLED点灯方式 ON時
            PKeyFuncLedTypeOn,

            ///プログラムキー＞ファンクションLED点灯方式 操作時
            PKeyFuncLedColorAction,

            ///プログラムキー＞ファンクションLED点灯方式 ON時_操作時
            PKeyFuncLedTypeOnAction,
        };
        #endregion

        #region データ保存連携

        //**********************　データセットとのひも付け

        //アイテム番号と保存データのマップ
        static Dictionary<TreeDataItem, KeySetDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, KeySetDao.DaoItemId>()
        {
             { TreeDataItem.Keylock                       , KeySetDao.DaoItemId.Keylock }
            ,{ TreeDataItem.KeylockVolime                 , KeySetDao.DaoItemId.KeylockVolime }
            ,{ TreeDataItem.KeylockAuto                   , KeySetDao.DaoItemId.KeylockAuto }
            ,{ TreeDataItem.KeylockCancelTime             , KeySetDao.DaoItemId.KeylockCancelTime }
            ,{ TreeDataItem.PttlockExtptt                 , KeySetDao.DaoItemId.PttlockExtptt }
            ,{ TreeDataItem.PttHold                       , KeySetDao.DaoItemId.PttHold }
            ,{ TreeDataItem.MenuCancelTime                , KeySetDao.DaoItemId.MenuCancelTime }
            ,{ TreeDataItem.LongKeyTime                   , KeySetDao.DaoItemId.LongKeyTime }
            ,{ TreeDataItem.SecondaryPttFixedCh           , KeySetDao.DaoItemId.SecondaryPttFixedCh }
            ,{ TreeDataItem.SecPttFixedChHoldTime         , KeySetDao.DaoItemId.SecPttFixedChHoldTime }
            ,{ TreeDataItem.F1KeyShort                    , KeySetDao.DaoItemId.F1KeyShort }
            ,{ TreeDataItem.F1Keylong                     , KeySetDao.DaoItemId.F1Keylong }
            ,{ TreeDataItem.F2KeyShort                    , KeySetDao.DaoItemId.F2KeyShort }
            ,{ TreeDataItem.F2Keylong                     , KeySetDao.DaoItemId.F2Keylong }
            ,{ TreeDataItem.F3KeyShort                    , KeySetDao.DaoItemId.F3KeyShort }
            ,{ TreeDataItem.F3Keylong                     , KeySetDao.DaoItemId.F3Keylong }
            ,{ TreeDataItem.F4KeyShort                    , KeySetDao.DaoItemId.F4KeyShort }
            ,{ TreeDataItem.F4Keylong                     , KeySetDao.DaoItemId.F4Keylong }
            ,{ TreeDataItem.F5KeyShort                    , KeySetDao.DaoItemId.F5KeyShort }
            ,{ TreeDataItem.F5Keylong                     , KeySetDao.DaoItemId.F5Keylong }
           
            ,{ TreeDataItem.MicSidekeyShort               , KeySetDao.DaoItemId.MicSidekeyShort }
            ,{ TreeDataItem.MicSidekeyLong                , KeySetDao.DaoItemId.MicSidekeyLong }
            ,{ TreeDataItem.MicF1KeyShort                 , KeySetDao.DaoItemId.MicF1KeyShort }
            ,{ TreeDataItem.MicF1Keylong                  , KeySetDao.DaoItemId.MicF1Keylong }
            ,{ TreeDataItem.MicF2KeyShort                 , KeySetDao.DaoItemId.MicF2KeyShort }
            ,{ TreeDataItem.MicF2Keylong                  , KeySetDao.DaoItemId.MicF2Keylong }

            ,{ TreeDataItem.PKey1Short                    , KeySetDao.DaoItemId.PKey1Short }
            ,{ TreeDataItem.Pkey1long                     , KeySetDao.DaoItemId.Pkey1long }
            ,{ TreeDataItem.PKey2Short                    , KeySetDao.DaoItemId.PKey2Short }
            ,{ TreeDataItem.Pkey2long                     , KeySetDao.DaoItemId.Pkey2long }

            , { TreeDataItem.PKeyFuncLed                      , KeySetDao.DaoItemId.PKeyFuncLed }
            , { TreeDataItem.PKeyFuncLedColorOff              , KeySetDao.DaoItemId.PKeyFuncLedColorOff }
            , { TreeDataItem.PKeyFuncLedTypeOff               , KeySetDao.DaoItemId.PKeyFuncLedTypeOff }
            , { TreeDataItem.PKeyFuncLedColorOn               , KeySetDao.DaoItemId.PKeyFuncLedColorOn }
            , { TreeDataItem.PKeyFuncLedTypeOn                , KeySetDao.DaoItemId.PKeyFuncLedTypeOn }
            , { TreeDataItem.PKeyFuncLedColorAction           , KeySetDao.DaoItemId.PKeyFuncLedColorAction }
            , { TreeDataItem.PKeyFuncLedTypeOnAction          , KeySetDao.DaoItemId.PKeyFuncLedTypeOnAction }
        };

        //*****************************************************

        #endregion
        public FormTreeKeyMobil()
        {
            InitializeComponent();
            // Initializing stays true until the end of the Load handler, so the cell handlers save
            // nothing while the grid is being filled.
            Initializing = true;
        }

        /// <summary>初期化
        /// 
        /// </summary>
        private void FormTreeKey_Load(object sender, EventArgs e)
        {
            #region ソートモード禁止
            // The designer gives the data column automatic sorting. Every column is made
            // unsortable here because the row order must stay fixed: each row index is read as a
            // TreeDataItem value.
            foreach (DataGridViewColumn col in dataGridViewDataSet.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            #endregion

            #region グリッド表示親子調整
            DgvDataSet = dataGridViewDataSet;
            //リストデータ追加
            dataGridViewDataSet.Rows.Add(GALVORIOResources.MenuKey);
            // Rows are appended in this order: row 0 is the top title, row 1 the basic title, then
            // one row for each entry of _LabelDispData, then the program-key title and its label
            // rows. The title at row 13 and the TreeDataItem values depend on this layout, so
            // changing the label counts shifts every row the code indexes by number.
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleBasic));
            for (int i = 0; i < GALVORIOKeySet._LabelDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIOKeySet._LabelDispData[i]);
            }
            dataGridViewDataSet.Rows.Add(string.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleProgramKey));
            for (int i = 0; i < GALVORIOKeySet._LabelProgramMobilDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(GALVORIOKeySet._LabelProgramMobilDispData[i]);
            }

            //子グループ展開タイトル
            dataGridViewDataSet.Rows[1].ReadOnly = true;
            // Title rows 0, 1 and 13 and the whole label column are read-only, so only column 1 of
            // setting rows can be edited.
            dataGridViewDataSet.Rows[0].ReadOnly = true;           
            dataGridViewDataSet.Rows[13].ReadOnly = true;
            dataGridViewDataSet.Columns[0].ReadOnly = true;

            // Title cells get the disabled-title background so they stand apart from setting rows.
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 13].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // Selection starts on the first setting value, Keylock at row 2.
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];
            dataGridViewDataSet.Dock = DockStyle.Fill;
            #endregion

            #region グリッド表示 メニューキー
            //一行目 キーロック解除方式
            DataGridViewComboBoxCell cbc2 = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD050);
            // Each assignment below replaces the designer's default cell in column 1 with a combo
            // cell built from a code table. The row index equals the TreeDataItem value, so row 2
            // is Keylock and row 3 is KeylockVolime.
            this.dataGridViewDataSet[1, 2] = cbc2;

            //二行目 キーロック中音量制限
            DataGridViewComboBoxCell cbc3 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD004);
            this.dataGridViewDataSet[1, 3] = cbc3;

            //三行目 キーロック自動キャンセル(分)
            DataGridViewComboBoxCell cbc4 = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD021);
            this.dataGridViewDataSet[1, 4] = cbc4;

            //四行目 自動キャンセル時間
            DataGridViewComboBoxCell cbc5 = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD022);
            this.dataGridViewDataSet[1, 5] = cbc5;

            //五行目 外部PTT
            DataGridViewComboBoxCell cbc6 = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD061);
            this.dataGridViewDataSet[1, 6] = cbc6;

            //六行目 PTT操作方式
            DataGridViewComboBoxCell cbc7 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            this.dataGridViewDataSet[1, 7] = cbc7;

            //七行目 メニューキー自動キャンセル(秒)
            DataGridViewComboBoxCell cbc8 = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD025);
            this.dataGridViewDataSet[1, 8] = cbc8;

            //八行目 長押し判定時間
            DataGridViewComboBoxCell cbc9 = UICommon.DgvCmbCloneCellGet(cbc5);
            // Row 9 gets a clone of row 5's cell, so it shows the same choices through its own
            // cell instance.
            this.dataGridViewDataSet[1, 9] = cbc9;

            //九行目 セカンダリーPTT
            DataGridViewComboBoxCell cbc10 = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD053);
            this.dataGridViewDataSet[1, 10] = cbc10;

            //十行目 セカンダリーPTT(固定CH)
            DataGridViewTextBoxCell dtb11 = new DataGridViewTextBoxCell();
            // Row 11 (SecondaryPttFixedCh) is a read-only text cell. Its text is a channel label
            // set by updateDisplay or by the channel dialog opened on double-click, never a combo
            // choice.
            this.dataGridViewDataSet[1, 11] = dtb11;
            this.dataGridViewDataSet[1, 11].ReadOnly = true;

            //十一行目 セカンダリーPTT(固定CH)
            DataGridViewComboBoxCell cbc12 = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD054);
            this.dataGridViewDataSet[1, 12] = cbc12;
            #endregion

            #region グリッド表示 プログラムキー

            // Builds a choice table from a copy of CD700 plus every entry of CD701, kept sorted by
            // byte key. SortedDictionary.Add throws ArgumentException for a key already present,
            // so CD701 must not repeat a CD700 key.
            SortedDictionary<byte, string> maps35678910 = new SortedDictionary<byte, string>(GALVORIOKeySet.CD700);
            foreach (KeyValuePair<byte, string> pair in GALVORIOKeySet.CD701)
            {
                maps35678910.Add(pair.Key, pair.Value);
            }
            // cbc35, cbc46, cbc24 and cbc14 serve only as templates. Every program-key row below
            // receives a clone of one of them, never the template itself.
            DataGridViewComboBoxCell cbc35 = UICommon.DgvCmbCellGet(maps35678910);

            // Same merge with CD702 in place of CD701; the same no-duplicate-key rule applies.
            SortedDictionary<byte, string> maps456791011 = new SortedDictionary<byte, string>(GALVORIOKeySet.CD700);
            foreach (KeyValuePair<byte, string> pair in GALVORIOKeySet.CD702)
            {
                maps456791011.Add(pair.Key, pair.Value);
            }
            DataGridViewComboBoxCell cbc46 = UICommon.DgvCmbCellGet(maps456791011);

            // Same merge with CD703. Its cell is cloned into row 24 only.
            SortedDictionary<byte, string> maps24678911 = new SortedDictionary<byte, string>(GALVORIOKeySet.CD700);
            foreach (KeyValuePair<byte, string> pair in GALVORIOKeySet.CD703)
            {
                maps24678911.Add(pair.Key, pair.Value);
            }
            DataGridViewComboBoxCell cbc24 = UICommon.DgvCmbCellGet(maps24678911);
            
            //十五行目 サイドキー短押し
            this.dataGridViewDataSet[1, 14] = UICommon.DgvCmbCloneCellGet(cbc35);

            //十六行目 サイドキー長押し
            this.dataGridViewDataSet[1, 15] = UICommon.DgvCmbCloneCellGet(cbc46);

            //十七行目 F1短押し
            this.dataGridViewDataSet[1, 16] = UICommon.DgvCmbCloneCellGet(cbc35);

            //十八行目 F1長押し
            this.dataGridViewDataSet[1, 17] = UICommon.DgvCmbCloneCellGet(cbc46);

            //十九行目 F2短押し
            this.dataGridViewDataSet[1, 18] = UICommon.DgvCmbCloneCellGet(cbc35);

            //二十行目 F2長押し
            this.dataGridViewDataSet[1, 19] = UICommon.DgvCmbCloneCellGet(cbc46);

            //二十一行目 ペダルPTT短押し
            this.dataGridViewDataSet[1, 20] = UICommon.DgvCmbCloneCellGet(cbc35);

            //二十二行目 ペダルPTT長押し
            this.dataGridViewDataSet[1, 21] = UICommon.DgvCmbCloneCellGet(cbc46);

            //二十三行目 P1短押し
            this.dataGridViewDataSet[1, 22] = UICommon.DgvCmbCloneCellGet(cbc35);

            //二十四行目 P1長押し
            this.dataGridViewDataSet[1, 23] = UICommon.DgvCmbCloneCellGet(cbc46);

            //二十五行目 P2短押し
            this.dataGridViewDataSet[1, 24] = UICommon.DgvCmbCloneCellGet(cbc24);

            //二十六行目 P2長押し
            DataGridViewComboBoxCell cbc14 = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD700);
            // Row 25 offers the CD700 choices alone, with no extra table merged in.
            this.dataGridViewDataSet[1, 25] = UICommon.DgvCmbCloneCellGet(cbc14);

            //二十七行目 ファンクションLED点灯
            this.dataGridViewDataSet[1, 26] = UICommon.DgvCmbCloneCellGet(cbc35);

            //二十八行目 ファンクションLED点灯色 OFF状態
            this.dataGridViewDataSet[1, 27] = UICommon.DgvCmbCloneCellGet(cbc46);

            //二十九行目 ファンクションLED点灯方式 OFF時
            this.dataGridViewDataSet[1, 28] = UICommon.DgvCmbCloneCellGet(cbc35);

            //三十行目
            this.dataGridViewDataSet[1, 29] = UICommon.DgvCmbCloneCellGet(cbc46);

            //ファンクションLED点灯方式 ON時
            SortedDictionary<byte, string> mapsPKeyFuncLedTypeOn = new SortedDictionary<byte, string>(GALVORIOKeySet.CD705);
            // Merges CD704 into a copy of CD705, and a key found in both tables throws. The merged
            // cell goes to row 30 and is cloned into row 32. The plain CD705 cell at row 31 is
            // cloned into row 33.
            foreach (KeyValuePair<byte, string> pair in GALVORIOKeySet.CD704)
            {
                mapsPKeyFuncLedTypeOn.Add(pair.Key, pair.Value);
            }
            DataGridViewComboBoxCell cbcPKeyFuncLedTypeOn = UICommon.DgvCmbCellGet(mapsPKeyFuncLedTypeOn);
            this.dataGridViewDataSet[1, 30] = cbcPKeyFuncLedTypeOn;

            //ファンクションLED点灯方式 操作時
            DataGridViewComboBoxCell cbcPKeyFuncLedColorAction = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD705);
            this.dataGridViewDataSet[1, 31] = cbcPKeyFuncLedColorAction;

            //ファンクションLED点灯方式 ON時_操作時
            this.dataGridViewDataSet[1, 32] = UICommon.DgvCmbCloneCellGet(cbcPKeyFuncLedTypeOn);
            this.dataGridViewDataSet[1, 33] = UICommon.DgvCmbCloneCellGet(cbcPKeyFuncLedColorAction);
            #endregion

            #region システム設定（ポジションＮｏ、外部PTT（個別音声）、アクセサリ設定）

            //一行目 機器情報の表示
            DataGridViewComboBoxCell cbc52 = UICommon.DgvCmbCellGet(GALVORIOKeySet.CD052);
            // Rows 34 to 40 equal the PKeyFuncLed item values, so updateDisplay and the change
            // handler read and write these cells through those items' DataIdToDao entries. Rows 37
            // to 40 reuse clones of the cells at rows 35 and 36.
            this.dataGridViewDataSet[1, 34] = cbc52;

            //二行目 送受信モニタ音
            DataGridViewComboBoxCell cbc53 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD005);
            this.dataGridViewDataSet[1, 35] = cbc53;

            //二行目 送受信モニター光　
            DataGridViewComboBoxCell cbc54 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD006);
            this.dataGridViewDataSet[1, 36] = cbc54;

            //三行目 電波受聴　音声レベル
            this.dataGridViewDataSet[1, 37] = UICommon.DgvCmbCloneCellGet(cbc53);

            //四行目 電波受聴　光　
            this.dataGridViewDataSet[1, 38] = UICommon.DgvCmbCloneCellGet(cbc54);

            //五行目 セルフ発火　音声
            this.dataGridViewDataSet[1, 39] = UICommon.DgvCmbCloneCellGet(cbc53);

            //六行目 セルフ発火　光　
            this.dataGridViewDataSet[1, 40] = UICommon.DgvCmbCloneCellGet(cbc54);
            #endregion

            // InitSet runs only after every cell is in place. The label column is then sized to
            // YMTreeWidth minus 20.
            dataGridViewDataSet.InitSet();
            dataGridViewDataSet.Columns[0].Width = GALVORIOUtility.YMTreeWidth - 20;

            // updateDisplay must run while Initializing is still true. Otherwise each value it
            // sets would fire CellValueChanged and write the value it just read straight back to
            // storage.
            modelFuncSet();
            updateDisplay();

            // From here on, column 1 edits are saved and double-clicks are handled.
            Initializing = false;
        }

        private void modelFuncSet() 
        {

        }

        /// <summary>展開
        /// 
        /// </summary>
        private void updateDisplay()
        {
            // Each call creates fresh DAO objects and overwrites every mapped cell with the stored
            // value.
            KeySetDao keydao = new KeySetDao();
            // SecondaryPtt (row 10) has no DataIdToDao entry. It is read from CommonDao here and
            // saved to CommonDao by the change handler.
            CommonDao cmndao = new CommonDao();
            //セカンダリーPTTは共通データ
            this.dataGridViewDataSet[1, (int)TreeDataItem.SecondaryPtt].Value = cmndao.GetItemData(CommonDao.DaoItemId.SecondaryPtt);

            // Each mapped item writes the cell at row (int)key. enableControl runs after each
            // item, so a short-press value can lock its long-press row.
            foreach (KeyValuePair<TreeDataItem, KeySetDao.DaoItemId> ids in DataIdToDao)
            {
                //格納KeySetデータ呼び出し
                object obj = keydao.GetItemData(ids.Value);

                //セカンダリーPTT（固定CH）は対象CHに変更
                if (ids.Key == TreeDataItem.SecondaryPttFixedCh)
                {
                    // The stored channel is a 0-based byte. GetChDispNO turns it into the label
                    // text that the change handler and the channel dialog later parse back.
                    byte ch = Convert.ToByte(obj);
                    this.dataGridViewDataSet[1, (int)ids.Key].Value = UICommon.GetChDispNO(ch);
                }
                else
                {
                    // int values stay int and every other value is converted to byte.
                    // Convert.ToByte throws OverflowException for a number above 255.
                    if(obj is int){
                        this.dataGridViewDataSet[1, (int)ids.Key].Value = (int)obj;
                    }else{
                        this.dataGridViewDataSet[1, (int)ids.Key].Value = Convert.ToByte(obj);
                    }
                }

                //for Don't Care of data
                enableControl(ids.Key);
            }
        }

        /// <summary>Don't Care リザーブ対応
        /// 
        /// </summary>
        /// <param name="itemNo"></param>
        private void enableControl(TreeDataItem itemNo)
        {
            // 255 means "no paired row". Only the ten short-press items below set a row, and each
            // points at the row right after its own, its long-press partner. For example,
            // F1KeyShort is row 14, so row 15 (F1Keylong) is the target; PKey2Short at row 32
            // targets row 33.
            int rowIndex = 255;
            //短押し
            if (itemNo == TreeDataItem.F1KeyShort)
            {
                rowIndex = 15;
            }
            else if (itemNo == TreeDataItem.F2KeyShort)
            {
                rowIndex = 17;
            }
            else if (itemNo == TreeDataItem.F3KeyShort)
            {
                rowIndex = 19;
            }
            else if (itemNo == TreeDataItem.F4KeyShort)
            {
                rowIndex = 21;
            }
            else if (itemNo == TreeDataItem.F5KeyShort)
            {
                rowIndex = 23;
            }
            else if (itemNo == TreeDataItem.MicSidekeyShort)
            {
                rowIndex = 25;
            }
            else if (itemNo == TreeDataItem.MicF1KeyShort)
            {
                rowIndex = 27;
            }
            else if (itemNo == TreeDataItem.MicF2KeyShort)
            {
                rowIndex = 29;
            }
            else if (itemNo == TreeDataItem.PKey1Short)
            {
                rowIndex = 31;
            }
            else if (itemNo == TreeDataItem.PKey2Short)
            {
                rowIndex = 33;
            }

            if (rowIndex != 255)
            {
                // If the short-press value is defined in KeyShortOnlyFunc, the long-press row is
                // locked and cleared; any other value unlocks it. Convert.ToByte returns 0 for a
                // null cell value.
                byte targetVal = Convert.ToByte(this.dataGridViewDataSet[1, (int)itemNo].Value);
                if (Enum.IsDefined(typeof(GALVORIOKeySet.KeyShortOnlyFunc), targetVal))
                {
                    setEnable(rowIndex);
                }
                else 
                {
                    setDisable(rowIndex);
                }
            }
        }

        /// <summary>空コンボボックス対策　リードオンリ化
        /// 
        /// </summary>
        /// <param name="rowIndex"></param>
        private void setEnable(int rowIndex)
        {
            // Locks the long-press cell: it becomes read-only with the lock background, and its
            // value is forced to byte 0.
            this.dataGridViewDataSet[1, rowIndex].ReadOnly = true;
            this.dataGridViewDataSet[1, rowIndex].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;

            // The cell is written only when it is not already 0. Once initialization is over, that
            // write fires CellValueChanged, which saves 0 for the long-press item.
            if (Convert.ToByte(this.dataGridViewDataSet[1, rowIndex].Value) != 0)
            {
                this.dataGridViewDataSet[1, rowIndex].Value = (byte)0;
            }
        }

        /// <summary>空コンボボックス対策　リードオンリ解除
        /// 
        /// </summary>
        /// <param name="rowIndex"></param>
        private void setDisable(int rowIndex)
        {
            // Unlocks the cell and returns its background to the grid default. The current value
            // is left unchanged.
            this.dataGridViewDataSet[1, rowIndex].ReadOnly = false;
            this.dataGridViewDataSet[1, rowIndex].Style.BackColor = Color.Empty;
        }

        #region イベント
        /// <summary>データセット
        /// 
        /// </summary>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //初期化時は除外
            if (Initializing
                || e.RowIndex < 0
                || e.ColumnIndex != 1)
            {
                // Nothing is saved during initialization, for header cells (row -1) or for the
                // label column.
                return;
            }

            //セカンダリーPTTは共通データ
            if (e.RowIndex == (int)TreeDataItem.SecondaryPtt)
            {
                // SecondaryPtt is saved to CommonDao, the same place updateDisplay reads it from.
                CommonDao cmndao = new CommonDao();
                cmndao.SetItemData(CommonDao.DaoItemId.SecondaryPtt, dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }
            //セカンダリーPTT（固定CH）
            else if (e.RowIndex == (int)TreeDataItem.SecondaryPttFixedCh)
            {
                // The SecondaryPttFixedCh cell holds label text, which is turned back into a
                // channel number before saving.
                KeySetDao keydao = new KeySetDao();
                string chDisp = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value.ToString();
                // The disable label saves the CHDisable value itself.
                if (chDisp.Equals(GALVORIOChannel.CHDisableDisp))
                {
                    keydao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], GALVORIOChannel.CHDisable);
                }
                else
                {
                    // Every non-digit character is stripped, the digits are read as a byte, and 1
                    // is subtracted: a label whose digits are 12 saves 11. Digits above 255, or no
                    // digits at all, make Convert.ToByte throw.
                    chDisp = System.Text.RegularExpressions.Regex.Replace(chDisp, "[^0-9]", "");
                    byte ch = Convert.ToByte(chDisp);
                    keydao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], ch - 1);                   
                }
            }
            else
            {
                KeySetDao keydao = new KeySetDao();
                // Every other row is saved through DataIdToDao, with the row index cast to
                // TreeDataItem and the raw cell value passed on. enableControl then checks the
                // pair again, so changing a short-press value can lock and zero its long-press
                // row.
                keydao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }

            //[NOTICE]放置 Don't Care of data
            enableControl((TreeDataItem)e.RowIndex);
        }

        /// <summary>CH選択画面
        /// 
        /// </summary>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //初期化時は除外
            if (Initializing
                || e.RowIndex < 0
                || e.ColumnIndex != 1)
            {
                return;
            }

            TreeDataItem itemNo = (TreeDataItem)e.RowIndex;

            // Only the value cell of SecondaryPttFixedCh opens the channel dialog. That cell is
            // read-only, so the dialog is the only way to change it.
            if (itemNo == TreeDataItem.SecondaryPttFixedCh)
            {
                moveChSelEdit();
            }
        }

        /// <summary>CH選択画面
        /// 
        /// </summary>
        private void moveChSelEdit()
        {
            // Opens the channel picker preset from the current label, then writes the chosen
            // channel back to the cell as a label.
            var dlg = new FormSelChannel();
            dlg.SelectMode = FormSelChannel.SelectModeItem.ALLSpec1;
            string chDisp = dataGridViewDataSet[1, (int)TreeDataItem.SecondaryPttFixedCh].Value.ToString();
            // A disable label presets CHDisable. Otherwise the label's digits are passed unchanged
            // as SelectNo, one above the stored channel.
            if (chDisp.Equals(GALVORIOChannel.CHDisableDisp))
            {
                dlg.SelectNo = GALVORIOChannel.CHDisable;
            }
            else
            {
                //数字部分だけ抜き出し
                chDisp = System.Text.RegularExpressions.Regex.Replace(chDisp, "[^0-9]", "");
                dlg.SelectNo = Convert.ToInt16(chDisp);
            }
            dlg.ShowDialog(this);
            // SelectNo is read after the dialog closes. A real channel is decremented before
            // display: SelectNo 5 becomes channel 4, while CHDisable is kept as is. Convert.ToByte
            // throws if SelectNo is outside 0–255.
            byte tmp = Convert.ToByte(dlg.SelectNo);
            if (tmp != GALVORIOChannel.CHDisable)
            {
                tmp--;
            }

            // Setting the cell fires CellValueChanged, which parses this label and saves it.
            dataGridViewDataSet[1, (int)TreeDataItem.SecondaryPttFixedCh].Value = UICommon.GetChDispNO(tmp);

            // The dialog is disposed only after its value has been read.
            dlg.Dispose();
        }

        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal; base.Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewDataSet = new DataGridViewExTree();
            this.columnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnData = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDataSet
            // 
            this.dataGridViewDataSet.AllowUserToAddRows = false;
            this.dataGridViewDataSet.AllowUserToDeleteRows = false;
            this.dataGridViewDataSet.AllowUserToResizeColumns = false;
            this.dataGridViewDataSet.AllowUserToResizeRows = false;
            this.dataGridViewDataSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDataSet.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDataSet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDataSet.CheckComboMethod = null;
            this.dataGridViewDataSet.CheckMethod = null;
            this.dataGridViewDataSet.CheckMethodPast = null;
            this.dataGridViewDataSet.ClipboardPast = false;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataSet.ColumnHeadersVisible = false;
            this.dataGridViewDataSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnItem,
            this.columnData});
            this.dataGridViewDataSet.DataChkDisable = true;
            this.dataGridViewDataSet.DataSetFlag = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDataSet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDataSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDataSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDataSet.MultiSelect = false;
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDataSet.RowSelectMode = false;
            this.dataGridViewDataSet.RowTemplate.Height = 21;
            this.dataGridViewDataSet.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(387, 629);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 14;
            this.dataGridViewDataSet.TabStop = false;
            this.dataGridViewDataSet.TreeModeFlag = true;
            this.dataGridViewDataSet.UpdateData = null;
            this.dataGridViewDataSet.UseCulumnIndex = -1;
            this.dataGridViewDataSet.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellDoubleClick);
            this.dataGridViewDataSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
            // 
            // columnItem
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.columnItem.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnItem.Frozen = true;
            this.columnItem.HeaderText = "項目";
            this.columnItem.Name = "columnItem";
            this.columnItem.ReadOnly = true;
            this.columnItem.Width = 200;
            // 
            // columnData
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnData.DefaultCellStyle = dataGridViewCellStyle5;
            this.columnData.Frozen = true;
            this.columnData.HeaderText = "設定値";
            this.columnData.Name = "columnData";
            this.columnData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnData.Width = 170;
            // 
            // FormTreeKeyMobil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 629);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormTreeKeyMobil";
            this.Text = "FormTreeKey";
            this.Load += new System.EventHandler(this.FormTreeKey_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// The settings grid: column 0 holds labels, column 1 holds values, and each setting's row
        /// index equals its TreeDataItem value.
        /// </summary>
        private DataGridViewExTree dataGridViewDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnItem;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnData;
        #endregion

    }
}
