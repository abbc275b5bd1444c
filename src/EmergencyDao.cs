/*
 * Maps each Emg, Lone and ManDown setting ID to a place in a memory image and reads or writes it
 * through the shared DataManager. The constructor builds one table of positions relative to a
 * memory block. GetItemData and SetItemData pick the block from where the ID falls in the enum.
 * They copy the table entry, add that block's start address to the copy, and pass it to
 * DataManager.GetData or SetData. EmgIndNoExp alone is stored one lower than the value callers
 * pass in and get back. The table is filled once and is only read after that.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
    // -----------------------------------------------------------------------
    // 緊急モード設定テーブルデータクラス
    // -----------------------------------------------------------------------
    class EmergencyDao
    {

        // 入力情報以外の緊急データ定義
        internal enum DaoItemId
        {
            /// <summary>
            /// Declaration order matters here. Both accessors choose the memory block by comparing
            /// IDs, so this ID and every one before EmgTxBeepTypeInt (up to ManDownAlarmType) are
            /// addressed in the EmgSet block.
            /// </summary>
            EmgMode,                    // 緊急モード
            EmgTxDisable,               // Tx禁止
            EmgKeyStop,                 // キー操作停止
            EmgChannel,                 // チャネル
            EmgFixedCh,                 // 固定CH指定
            EmgStartAlarm,              // 起動時緊急警報
            EmgDisplay,                 // 緊急表示
            EmgKeyTime,                 // キー操作停止時間
            EmgTxMic,                   // 送信MIC
            EmgTxTime,                  // 送信時間
            EmgTxLedColor,              // 送信LED色
            EmgTxLedType,               // 送信LED点灯
            EmgTxInterval,              // 送信間隔
            /// <summary>
            /// Stored as a whole byte at offset 6 of the EmgSet block, just after EmgTxInterval at
            /// offset 5.
            /// </summary>
            EmgTxRepeat,                // 送信間隔
            EmgRxEnable,                // 受信有効
            EmgRxAlarmEnable,           // 警報受信
            EmgRxDisplay,               // 受信表示
            EmgRxAlarm,                 // 受信時間
            EmgRxLedColor,              // 受信LED色
            EmgRxLedType,               // 受信LED点灯
            /// <summary>
            /// Uses bits 0–2 of byte 10 in EmgSet. StartupLone takes bit 3 and LoneTime bits 4–7 of
            /// the same byte.
            /// </summary>
            LoneMode,                   // ロンモード
            StartupLone,                // 起動時ロン設定
            LoneTime,                   // 検出時間
            LonePTTdelay,               // 送信開始遅延
            /// <summary>
            /// Sits at EmgSet offset 17, bits 0–3, with ManDownAlarmType in bits 4–7 of that byte.
            /// </summary>
            LoneAlarmType,              // アラーム鳴動形態
            ManDownMode,                // マンダウンモード
            StartupManDown,             // 起動時マンダウン
            ManDownAngle,               // 警告角度
            ManDownAngle2,              // 危険角度
            ManDownTime,                // 検出時間1
            ManDownLevel,               // 危険程度
            ManDownTime2,               // 検出時間2
            ManDownTime3,               // 検出時間3
            ManDownAlarmType,           // アラーム鳴動形態            
            /// <summary>
            /// First ID routed to the CommonData block. It and the seven IDs after it, through
            /// EmgRxBeepLevelExt, resolve there, so moving a member across this boundary changes
            /// which block it is read from and written to.
            /// </summary>
            EmgTxBeepTypeInt,           // 緊急警報送信通知音 本体
            EmgTxBeepLevelInt,          // 緊急警報送信通知音 本体
            EmgTxBeepTypeExt,           // 緊急警報送信通知音 外付け
            EmgTxBeepLevelExt,          // 緊急警報送信通知音 外付け
            EmgRxBeepTypeInt,           // 緊急警報受信通知音 本体
            EmgRxBeepLevelInt,          // 緊急警報受信通知音 本体
            EmgRxBeepTypeExt,           // 緊急警報受信通知音 外付け
            EmgRxBeepLevelExt,          // 緊急警報受信通知音 外付け
            /// <summary>
            /// First ID routed to the DCRSet block. Every member from here to the end of the enum
            /// resolves to DCRSet, and so would any member appended later.
            /// </summary>
            EmgDestMode,                // 送信先設定
            EmgAllId,                   // 全パーソナル宛先
            EmgIndId,                   // 個別パーソナル宛先
            /// <summary>
            /// Kept in memory one lower than the number callers use: GetItemData adds 1 and
            /// SetItemData subtracts 1.
            /// </summary>
            EmgIndNoExp,                // 指令ID番号
            EmgRxRespons,               // 緊急受信応答
        }

        // アイテム情報
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        // コンストラクタ
        internal EmergencyDao()
        {
            // メモリマッピングテーブルの生成
            createMemoryMapTable();
        }

        /// <summary>
        /// メモリマッピングテーブルの生成
        /// </summary>
        private void createMemoryMapTable()
        {
            // Each entry gives the data type, the position relative to its block's start, the size
            // and the bit position, in the order GetItemData copies them back out. For Bit and
            // Bool entries the fields pack within a byte: byte 0 holds EmgMode at bit 0 (3 wide),
            // EmgTxDisable at bit 3, EmgKeyStop at bit 4 and EmgChannel at bit 6 (2 wide). The
            // same offset can be used twice when the IDs fall in different blocks: offset 17
            // serves LoneAlarmType in EmgSet and EmgTxBeepTypeInt in CommonData.
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
            {
                {DaoItemId.EmgMode,            new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 0,  3, 0)},
                {DaoItemId.EmgTxDisable,       new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 0,  1, 3)},
                {DaoItemId.EmgKeyStop,         new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 0,  1, 4)},
                {DaoItemId.EmgChannel,         new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 0,  2, 6)},
                {DaoItemId.EmgStartAlarm,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 1,  4, 0)},
                {DaoItemId.EmgDisplay,         new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 1,  4, 4)},
                {DaoItemId.EmgKeyTime,         new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 2,  4, 0)},
                {DaoItemId.EmgTxMic,           new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 2,  4, 4)},
                {DaoItemId.EmgTxTime,          new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 4,  1)},
                {DaoItemId.EmgTxLedColor,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 3,  4, 0)},
                {DaoItemId.EmgTxLedType,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 3,  4, 4)},
                {DaoItemId.EmgTxInterval,      new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 5,  1)},
                {DaoItemId.EmgTxRepeat,        new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 6,  1)},
                {DaoItemId.EmgFixedCh,         new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 7,  1)},
                {DaoItemId.EmgRxEnable,        new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 8,  1, 0)},
                {DaoItemId.EmgRxAlarmEnable,   new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 8,  1, 1)},
                {DaoItemId.EmgRxDisplay,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 8,  2, 2)},
                {DaoItemId.EmgRxAlarm,         new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 8,  4, 4)},
                {DaoItemId.EmgRxLedColor,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 9,  4, 0)},
                {DaoItemId.EmgRxLedType,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 9,  4, 4)},
                {DaoItemId.LoneMode,           new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 10 ,  3, 0)},
                {DaoItemId.StartupLone,        new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 10 ,  1, 3)},
                {DaoItemId.LoneTime,           new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 10 ,  4, 4)},
                {DaoItemId.LonePTTdelay,       new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 11 ,  1   )},
                {DaoItemId.LoneAlarmType,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 17 ,  4, 0)},
                {DaoItemId.ManDownMode,        new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 12 ,  3, 0)},
                {DaoItemId.StartupManDown,     new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 12 ,  1 , 3)},
                {DaoItemId.ManDownAngle,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 12 ,  4, 4)},
                {DaoItemId.ManDownAngle2,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 13 ,  4, 0)},
                {DaoItemId.ManDownTime,        new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 14 ,  1)},
                {DaoItemId.ManDownLevel,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 13 ,  4, 4)},
                {DaoItemId.ManDownTime2,       new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 15 ,  1)},
                {DaoItemId.ManDownTime3,       new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 16 ,  1)},
                {DaoItemId.ManDownAlarmType,   new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 17 ,  4, 4)},
                {DaoItemId.EmgTxBeepTypeInt,   new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 17,  2, 0)},
                {DaoItemId.EmgTxBeepLevelInt,  new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 22,  4, 0)},
                {DaoItemId.EmgTxBeepTypeExt,   new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 17,  2, 4)},
                {DaoItemId.EmgTxBeepLevelExt,  new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 23,  4, 0)},
                {DaoItemId.EmgRxBeepTypeInt,   new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 17,  2, 2)},
                {DaoItemId.EmgRxBeepLevelInt,  new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 22,  4, 4)},
                {DaoItemId.EmgRxBeepTypeExt,   new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 17,  2, 6)},
                {DaoItemId.EmgRxBeepLevelExt,  new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 23,  4, 4)},
                {DaoItemId.EmgDestMode,        new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 32, 2, 2)},
                {DaoItemId.EmgAllId,           new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse , 7, 1)},
                {DaoItemId.EmgIndId,           new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse , 8, 1)},
                {DaoItemId.EmgIndNoExp,        new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse , 16, 2)},
                {DaoItemId.EmgRxRespons,        new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 22,  2, 6)},
            };
        }

        /// <summary>
        /// 指定したテーブルIDのテーブルの項目を取得
        /// </summary>
        /// <param name="tblId">テーブルID</param>
        /// <returns>object 項目設定値</returns>
        internal object GetItemData(DaoItemId tblId)
        {
            // Rejects an integer cast to DaoItemId that names no member, e.g. (DaoItemId)99,
            // before it reaches the dictionary lookup.
            if (!Enum.IsDefined(typeof(DaoItemId), tblId))
            {   // 未定義チェック
                throw new GALVORIOException("Invalid ID");
            }

            // データマネージャ取得
            DataManager dataManager = DataManagerUtil.GetDataManager();

            // メモリブロックの先頭アドレス取得
            UInt16 wk_blockAddr;
            // Depends on enum order. EmgDestMode and later IDs go to DCRSet, EmgTxBeepTypeInt
            // through EmgRxBeepLevelExt go to CommonData, and all earlier IDs go to EmgSet. The
            // DCRSet test must run first, because DCRSet IDs also pass the CommonData test.
            if (tblId >= DaoItemId.EmgDestMode)
            {
                wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.DCRSet);
            }
            else if (tblId >= DaoItemId.EmgTxBeepTypeInt)
            {
                wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.CommonData);
            }
            else
            {
                wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.EmgSet);
            }

            // メモリテーブルからデータ取得
            MemoryMapTableData map_data = this._MemoryMapTable[tblId];
            // A new instance gets the block address added, so the table entry stays relative to
            // its block. Adding the address to the shared entry would shift it again on every
            // later call.
            MemoryMapTableData getData = new MemoryMapTableData(map_data.DataType, map_data.MemoryPosition, map_data.Size, map_data.BitPosition);
            // The cast keeps only 16 bits, so a block start plus offset above 65535 wraps. For
            // example, EmgTxTime with a block start of 0x0100 is read at 0x0104.
            getData.MemoryPosition = (UInt16)(getData.MemoryPosition + wk_blockAddr);

            // 指令ID番号のみ特殊取得(+1)
            if (tblId == DaoItemId.EmgIndNoExp)
            {
                // Convert.ToInt16 plus 1 gives an int, so this ID returns a boxed int rather than
                // the object GetData returned; a stored 0 comes back as 1. Convert.ToInt16 throws
                // OverflowException when the stored value does not fit in Int16.
                return Convert.ToInt16(dataManager.GetData(getData)) + 1;
            }

            // データ取得
            return dataManager.GetData(getData);
        }

        /// <summary>
        /// 指定したテーブルIDのテーブルの項目を変更
        /// </summary>
        /// <param name="tblId">テーブルID</param>
        /// <param name="setData">項目設定値</param>
        internal void SetItemData(DaoItemId tblId, object setData)
        {
            // データマネージャ取得
            DataManager dataManager = DataManagerUtil.GetDataManager();

            // メモリブロックの先頭アドレス取得
            UInt16 wk_blockAddr;
            // Same block choice as in GetItemData. The two must stay in step, or a value would be
            // written to a different block from the one it is read from.
            if (tblId >= DaoItemId.EmgDestMode)
            {
                wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.DCRSet);
            }
            else if (tblId >= DaoItemId.EmgTxBeepTypeInt)
            {
                wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.CommonData);
            }
            else
            {
                wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.EmgSet);
            }

            // メモリテーブルからデータ取得
            MemoryMapTableData map_data = this._MemoryMapTable[tblId];
            // This method has no Enum.IsDefined check; an ID with no table entry makes the
            // dictionary indexer on the line above throw KeyNotFoundException. The copy keeps the
            // shared entry block-relative.
            MemoryMapTableData setDataInfo = new MemoryMapTableData(map_data.DataType, map_data.MemoryPosition, map_data.Size, map_data.BitPosition);
            setDataInfo.MemoryPosition = (UInt16)(setDataInfo.MemoryPosition + wk_blockAddr);

            // 指令ID番号のみ特殊設定(-1)
            if (tblId == DaoItemId.EmgIndNoExp)
            {
                // Reverses the +1 in GetItemData: a caller's 5 is stored as 4. The int result
                // replaces setData only inside this method, and Convert.ToInt16 throws
                // OverflowException for values outside Int16.
                setData = Convert.ToInt16(setData) - 1;
            }

            // データ設定
            dataManager.SetData(setDataInfo, setData);
        }
    }
}
