/*
 * Maps key, key-lock and key LED setting IDs to offsets inside the KeySet memory block, and reads
 * or writes them through the shared DataManager. The constructor builds the offset table once.
 * GetItemData and SetItemData look up an ID, copy its entry with the KeySet block start added, and
 * pass that copy to DataManager.GetData or SetData. Every ID resolves to the same block, so enum
 * order does not affect addressing here. Several F key IDs point at the same bytes as the Side1,
 * Left, Center and Right key IDs, so a write through one is seen through the other.
 */
using System;
using System.Collections.Generic;


namespace LanreVel
{
    // -----------------------------------------------------------------------
    // キー設定テーブルデータクラス
    // -----------------------------------------------------------------------
    class KeySetDao
    {
        // 入力情報以外のキー、キーLED情報定義
        internal enum DaoItemId
        {
            /// <summary>
            /// Occupies bits 4–6 of byte 0; KeylockVolime sits in bit 7 of the same byte.
            /// </summary>
            Keylock,                // キーロック(制限)
            KeylockVolime,          // キーロック(VOL操作解除)
            /// <summary>
            /// Byte 1 packs five fields: KeylockAuto at bits 0–2, KeylockCancelTime at bits 3–4,
            /// Rotarymode at bit 5, RotaryChmode at bit 6 and PttHold at bit 7.
            /// </summary>
            KeylockAuto,            // オートキーロック
            KeylockCancelTime,      // キーロック解除時間
            /// <summary>
            /// A one-bit field typed Bit rather than Bool, in bit 7 of byte 2. MenuCancelTime (bits
            /// 0–4) and LongKeyTime (bits 5–6) share that byte.
            /// </summary>
            PttlockExtptt,          // 外部PTT有効
            Rotarymode,             // ロータリーモード
            RotaryChmode,           // ロータリーCH切替モード
            PttHold,                // PTT HOLD
            MenuCancelTime,         // モードキー/メニューキー時間
            LongKeyTime,            // 長押しキー時間 1+n(秒)
            SecondaryPttFixedCh,    // PTT2 固定CH
            SecPttFixedChHoldTime,  // PTT2 固定CH HOLD時間(1+n)
            /// <summary>
            /// The side-key and arrow-key assignments take one byte each at offsets 9 to 16, short
            /// press then long press for each key.
            /// </summary>
            Side1keyShort,          // サイドキー1 短押し
            Side1keyLong,           // サイドキー1 長押し
            LeftkeyShort,           // ▲キー 短押し
            LeftkeyLong,            // ▲キー 長押し
            CenterkeyShort,         // ●キー 短押し
            CenterkeyLong,          // ●キー 長押し
            RightkeyShort,          // ▼キー 短押し
            RightkeyLong,           // ▼キー 長押し
            /// <summary>
            /// The PKey assignments take bytes 31 to 34, short then long for PKey1 and then PKey2.
            /// </summary>
            PKey1Short,             // PKey1 短押し
            Pkey1long,              // PKey1 長押し
            PKey2Short,             // PKey2 短押し
            Pkey2long,              // PKey2 長押し
            /// <summary>
            /// Addresses byte 9, the same byte as Side1keyShort. The F1 to F4 short and long IDs
            /// overlay offsets 9 to 16 one for one with the Side1, Left, Center and Right key IDs.
            /// </summary>
            F1KeyShort,             // ▲キー 短押し(she)      (XiR P8600i only)
            F1Keylong,              // ▲キー 長押し            (XiR P8600i only)
            F2KeyShort,             // ●キー 短押し(she)       (XiR P8600i only)
            F2Keylong,              // ●キー 長押し            (XiR P8600i only)
            F3KeyShort,             // ▼キー 短押し(she)       (XiR P8600i only)
            F3Keylong,              // ▼キー 長押し            (XiR P8600i only)
            F4KeyShort,             // Pキー 短押し(she)       (XiR P8600i only)
            F4Keylong,              // Pキー 長押し            (XiR P8600i only)
            /// <summary>
            /// The F5 keys use bytes 17 and 18 and the Mic keys bytes 19 to 24, offsets no other ID
            /// in this table uses.
            /// </summary>
            F5KeyShort,             // Eキー 短押し(she)       (XiR P8600i only)
            F5Keylong,              // Eキー 長押し            (XiR P8600i only)
            MicSidekeyShort,        // マイクサイドキー 短押し  (XiR P8600i only)
            MicSidekeyLong,         // マイクサイドキー 長押し  (XiR P8600i only)
            MicF1KeyShort,          // マイクF1キー 短押し     (XiR P8600i only)
            MicF1Keylong,           // マイクF1キー 長押し     (XiR P8600i only)
            MicF2KeyShort,          // マイクF2キー 短押し     (XiR P8600i only) 
            MicF2Keylong,           // マイクF2キー 長押し     (XiR P8600i only) 
            /// <summary>
            /// Declared as a Bit field 8 wide starting at bit 0, so it spans all of byte 38.
            /// </summary>
            PKeyFuncLed,            // キーLED PKey1 or PKey2
            /// <summary>
            /// The LED settings pack two per byte, colour in bits 0–3 and lighting type in bits
            /// 4–7: byte 39 for OFF, byte 40 for ON and byte 44 for the action state.
            /// </summary>
            PKeyFuncLedColorOff,    // OFF LED色設定
            PKeyFuncLedTypeOff,     // OFF LED点灯設定
            PKeyFuncLedColorOn,     // ON  LED色設定
            PKeyFuncLedTypeOn,      // ON  LED点灯設定
            PKeyFuncLedColorAction, // 動作 LED色設定
            PKeyFuncLedTypeOnAction // 動作 LED点灯設定
        }

        // アイテム情報
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        // コンストラクタ
        internal KeySetDao()
        {
            // メモリマッピングテーブルの生成
            createMemoryMapTable();
        }

        /// <summary>
        /// メモリマッピングテーブルの生成
        /// </summary>
        private void createMemoryMapTable()
        {
            // Each entry gives the data type, the position relative to the KeySet block start, the
            // size and the bit position, matching the order GetItemData copies them. Byte entries
            // leave out the bit position. Bit and Bool entries share bytes, as in byte 2:
            // MenuCancelTime from bit 0, LongKeyTime from bit 5 and PttlockExtptt at bit 7.
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
            {
                {DaoItemId.Keylock,                new MemoryMapTableData(MemoryMapTable.ConvType.Bit     ,  0, 3, 4)},
                {DaoItemId.KeylockVolime,          new MemoryMapTableData(MemoryMapTable.ConvType.Bool    ,  0, 1, 7)},
                {DaoItemId.KeylockAuto,            new MemoryMapTableData(MemoryMapTable.ConvType.Bit     ,  1, 3, 0)},
                {DaoItemId.KeylockCancelTime,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit     ,  1, 2, 3)},
                {DaoItemId.PttlockExtptt,          new MemoryMapTableData(MemoryMapTable.ConvType.Bit     ,  2, 1, 7)},
                {DaoItemId.Rotarymode,             new MemoryMapTableData(MemoryMapTable.ConvType.Bool    ,  1, 1, 5)},
                {DaoItemId.RotaryChmode,           new MemoryMapTableData(MemoryMapTable.ConvType.Bool    ,  1, 1, 6)},
                {DaoItemId.PttHold,                new MemoryMapTableData(MemoryMapTable.ConvType.Bool    ,  1, 1, 7)},
                {DaoItemId.MenuCancelTime,         new MemoryMapTableData(MemoryMapTable.ConvType.Bit     ,  2, 5, 0)},
                {DaoItemId.LongKeyTime,            new MemoryMapTableData(MemoryMapTable.ConvType.Bit     ,  2, 2, 5)},
                {DaoItemId.SecondaryPttFixedCh,    new MemoryMapTableData(MemoryMapTable.ConvType.Byte    ,  4, 1   )},
                {DaoItemId.SecPttFixedChHoldTime,  new MemoryMapTableData(MemoryMapTable.ConvType.Byte    ,  5, 1   )},
                {DaoItemId.Side1keyShort,          new MemoryMapTableData(MemoryMapTable.ConvType.Byte    ,  9, 1   )},
                {DaoItemId.Side1keyLong,           new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 10, 1   )},
                {DaoItemId.LeftkeyShort,           new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 11, 1   )},
                {DaoItemId.LeftkeyLong,            new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 12, 1   )},
                {DaoItemId.CenterkeyShort,         new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 13, 1   )},
                {DaoItemId.CenterkeyLong,          new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 14, 1   )},
                {DaoItemId.RightkeyShort,          new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 15, 1   )},
                {DaoItemId.RightkeyLong,           new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 16, 1   )},
                {DaoItemId.PKey1Short,             new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 31, 1   )},
                {DaoItemId.Pkey1long,              new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 32, 1   )},
                {DaoItemId.PKey2Short,             new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 33, 1   )},
                {DaoItemId.Pkey2long,              new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 34, 1   )},
                {DaoItemId.F1KeyShort,             new MemoryMapTableData(MemoryMapTable.ConvType.Byte    ,  9, 1   )},// P8600i only
                {DaoItemId.F1Keylong,              new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 10, 1   )},// P8600i only
                {DaoItemId.F2KeyShort,             new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 11, 1   )},
                {DaoItemId.F2Keylong,              new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 12, 1   )},// P8600i only
                {DaoItemId.F3KeyShort,             new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 13, 1   )},// P8600i only
                {DaoItemId.F3Keylong,              new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 14, 1   )},// P8600i only
                {DaoItemId.F4KeyShort,             new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 15, 1   )},// P8600i only
                {DaoItemId.F4Keylong,              new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 16, 1   )},// P8600i only
                {DaoItemId.F5KeyShort,             new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 17, 1   )},// P8600i only
                {DaoItemId.F5Keylong,              new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 18, 1   )},// P8600i only
                {DaoItemId.MicSidekeyShort,        new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 19, 1   )},// P8600i only
                {DaoItemId.MicSidekeyLong,         new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 20, 1   )},// P8600i only
                {DaoItemId.MicF1KeyShort,          new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 21, 1   )},// P8600i only
                {DaoItemId.MicF1Keylong,           new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 22, 1   )},// P8600i only
                {DaoItemId.MicF2KeyShort,          new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 23, 1   )},// P8600i only
                {DaoItemId.MicF2Keylong,           new MemoryMapTableData(MemoryMapTable.ConvType.Byte    , 24, 1   )},// P8600i only
                {DaoItemId.PKeyFuncLed,            new MemoryMapTableData(MemoryMapTable.ConvType.Bit     , 38, 8, 0)},
                {DaoItemId.PKeyFuncLedColorOff,    new MemoryMapTableData(MemoryMapTable.ConvType.Bit     , 39, 4, 0)},
                {DaoItemId.PKeyFuncLedTypeOff,     new MemoryMapTableData(MemoryMapTable.ConvType.Bit     , 39, 4, 4)},
                {DaoItemId.PKeyFuncLedColorOn,     new MemoryMapTableData(MemoryMapTable.ConvType.Bit     , 40, 4, 0)},
                {DaoItemId.PKeyFuncLedTypeOn,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit     , 40, 4, 4)},
                {DaoItemId.PKeyFuncLedColorAction, new MemoryMapTableData(MemoryMapTable.ConvType.Bit     , 44, 4, 0)},
                {DaoItemId.PKeyFuncLedTypeOnAction,new MemoryMapTableData(MemoryMapTable.ConvType.Bit     , 44, 4, 4)},
            };
        }

        /// <summary>
        /// 指定したテーブルIDのテーブルの項目を取得
        /// </summary>
        /// <param name="tblId">テーブルID</param>
        /// <returns>object 項目設定値</returns>
        internal object GetItemData(DaoItemId tblId)
        {
            // Rejects an integer cast to DaoItemId that names no member, e.g. (DaoItemId)60,
            // before the dictionary lookup.
            if (!Enum.IsDefined(typeof(DaoItemId), tblId))
            {   // 未定義チェック
                throw new GALVORIOException("Invalid ID");
            }

            // データマネージャ取得
            DataManager dataManager = DataManagerUtil.GetDataManager();

            // メモリブロックの先頭アドレス取得
            UInt16 wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.KeySet);

            // メモリテーブルからデータ取得
            MemoryMapTableData map_data = this._MemoryMapTable[tblId];
            // The block address goes into this new instance, so the stored entry stays relative to
            // KeySet. Otherwise each call would add the block start again.
            MemoryMapTableData getData = new MemoryMapTableData(map_data.DataType, map_data.MemoryPosition, map_data.Size, map_data.BitPosition);
            // The UInt16 cast wraps any sum above 65535. For example, Pkey1long at offset 32 with
            // a block start of 0x0200 is read at 0x0220.
            getData.MemoryPosition = (UInt16)(getData.MemoryPosition + wk_blockAddr);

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
            UInt16 wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.KeySet);

            // メモリテーブルからデータ取得
            MemoryMapTableData map_data = this._MemoryMapTable[tblId];
            // Here the ID is not checked with Enum.IsDefined; an ID with no entry has already
            // thrown KeyNotFoundException from the indexer above. The copy keeps the table entry
            // block-relative.
            MemoryMapTableData setDataInfo = new MemoryMapTableData(map_data.DataType, map_data.MemoryPosition, map_data.Size, map_data.BitPosition);
            // Same address arithmetic as GetItemData, so a value written for an ID is read back
            // from the same place. Through the shared offsets, writing F1KeyShort also changes
            // Side1keyShort.
            setDataInfo.MemoryPosition = (UInt16)(setDataInfo.MemoryPosition + wk_blockAddr);

            // データ設定
            dataManager.SetData(setDataInfo, setData);
        }

    }
}
