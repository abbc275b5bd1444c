/*
 * Maps each analog-setting item to a location inside the AnalogSet block of the device image, and
 * reads or writes it through the DataManager from DataManagerUtil. The constructor builds the item
 * table once. GetItemData and SetItemData each look up an entry, shift it by the block's start
 * address and pass it to DataManager, so callers never handle absolute addresses.
 * ConvAKBKAnalogData uses those two methods to keep the two squelch encodings, AnalogSql and
 * AnalogSqlBk, in step with the chip type that ModelInfoDao reports.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
    /// <summary>
    /// アナログ設定のデータ操作クラス
    /// </summary>
    class AnalogSetDataDao
    {
        /// <summary>
        /// アナログ設定メモリマップテーブル
        /// </summary>
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        /// <summary>
        /// コンストラクター
        /// </summary>
        internal AnalogSetDataDao()
        {
            // アナログ設定メモリマップテーブルを作成する
            createMemoryMapTable();
        }

        /// <summary>
        /// アナログ設定メモリマップテーブルを作成する
        /// </summary>
        private void createMemoryMapTable()
        {
            // Offsets here are relative to the AnalogSet block. The third argument fills Size and
            // the fourth fills BitPosition, as the copy in GetItemData shows. Some items share a
            // location: UC and AnalogUC both use 0x0000, OwnIndividualID and AnalogMyselfId use
            // 0x0001, and OwnGroupID and AnalogGrpID use 0x0002. Bit and Bool entries in one byte
            // sit side by side. At 0x0005, for example, ARTSType is size 2 at bit 0, ARTSLogin,
            // ARTSLogOut, ARTSInterval and AnalogMaster are size 1 at bits 2 to 5, and
            // AnalogEncCarrier is size 2 at bit 6.
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
                                          {
                                              { DaoItemId.UC                  , new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 0x0000, 1) }
                                            , { DaoItemId.OwnIndividualID     , new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 0x0001, 1) }
                                            , { DaoItemId.OwnGroupID          , new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 0x0002, 1) }
                                            , { DaoItemId.AnalogType          , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0004, 1 ,0) }
                                            , { DaoItemId.AnalogUC            , new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 0x0000, 1) }
                                            , { DaoItemId.AnalogSql           , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x0007, 2, 0) }
                                            , { DaoItemId.AnalogSqlSet        , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0007, 1, 2) }
                                            , { DaoItemId.AnalogPreEmphasis   , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0007, 1, 3) }
                                            , { DaoItemId.AnalogDeEmphasis    , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0007, 1, 4) }
                                            , { DaoItemId.AnalogPTTdelay      , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0004, 1, 3) }
                                            , { DaoItemId.AnalogModulationTime, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 0x0006, 1) }
                                            , { DaoItemId.AnalogEncCarrier    , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x0005, 2, 6) }
                                            , { DaoItemId.AnalogIndividualDigit     , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0004, 1, 1) }
                                            , { DaoItemId.AnalogMyselfId      , new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 0x0001, 1) }
                                            , { DaoItemId.AnalogGrpCallUsed   , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0004, 1, 4) }
                                            , { DaoItemId.AnalogGrpID         , new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 0x0002, 1) }
                                            , { DaoItemId.AnalogAllCallUsed   , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0004, 1, 5) }
                                            , { DaoItemId.AnalogDestination   , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x0004, 2, 6) }
                                            , { DaoItemId.AnalogMaster        , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x0005, 1, 5) }
                                            , { DaoItemId.AnalogFixedID       , new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 0x0003, 1) }
                                            , { DaoItemId.AnalogMissedCallType  , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000A, 2, 0) }
                                            , { DaoItemId.AnalogMissedCallCount , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000A, 2, 2) }
                                            , { DaoItemId.AnalogMissedCallAlarm , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000A, 4, 4) }
                                            , { DaoItemId.AnalogARTSType      , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x0005, 2, 0) }
                                            , { DaoItemId.AnalogARTSLogin     , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0005, 1, 2) }
                                            , { DaoItemId.AnalogARTSLogOut    , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0005, 1, 3) }
                                            , { DaoItemId.AnalogARTSInterval  , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0005, 1, 4) }
                                            , { DaoItemId.AnalogSqlBk         , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000F, 4, 0) }
                                          };
        }

        /// <summary>
        /// アナログ設定データ操作テーブル情報データアイテムID定義
        /// </summary>
        internal enum DaoItemId : int
        {
            /// <summary>
            /// Values run from 0 upward in declaration order, and every member has an entry in the
            /// table above. So any ID that passes Enum.IsDefined also resolves in the dictionary; a
            /// member added without a table entry would make lookups throw KeyNotFoundException.
            /// </summary>
            UC = 0
            , OwnIndividualID
            , OwnGroupID
            , AnalogType
            , AnalogUC 
            , AnalogSql
            , AnalogSqlSet
            , AnalogPreEmphasis
            , AnalogDeEmphasis
            , AnalogPTTdelay
            , AnalogModulationTime
            , AnalogEncCarrier
            , AnalogIndividualDigit
            , AnalogMyselfId
            , AnalogGrpCallUsed
            , AnalogGrpID
            , AnalogAllCallUsed
            , AnalogDestination
            , AnalogARTSType
            , AnalogARTSLogin
            , AnalogARTSLogOut
            , AnalogARTSInterval
            , AnalogMaster
            , AnalogFixedID
            , AnalogMissedCallType
            , AnalogMissedCallCount
            , AnalogMissedCallAlarm
            , AnalogSqlBk
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="tblId">取得テーブルID</param>
        /// <returns>取得データ</returns>
        internal object GetItemData(DaoItemId tblId)
        {
            // Rejects integers cast to DaoItemId that name no member, before the dictionary is
            // touched, and throws the project's own exception type.
            if (!Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                throw new GALVORIOException("Invalid ID");
            }

            DataManager dataManager = DataManagerUtil.GetDataManager();

            /* アナログ設定ブロックの開始先頭アドレスを取得 */
            ushort memoryPosition = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.AnalogSet);

            /* 指定テーブル情報を取得する */
            MemoryMapTableData memMapData = _MemoryMapTable[tblId];
            // A new entry is built so the block address is added to it and not to the table's
            // entry. The table therefore keeps block-relative offsets, and repeated calls do not
            // push the address further. Example: with a block start of 0x0100, AnalogSql at 0x0007
            // is read from 0x0107.
            MemoryMapTableData newMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
            newMemMapData.MemoryPosition += memoryPosition; // 取得位置はブロックアドレスを加算する

            /* 指定テーブルの値を取得する */
            return dataManager.GetData(newMemMapData);
        }

        /// <summary>
        /// データ設定
        /// </summary>
        /// <param name="tblId">テーブルID</param>
        /// <param name="setData">書き込みデータ</param>
        internal void SetItemData(DaoItemId tblId, object setData)
        {
            // There is no Enum.IsDefined check here, so an undefined ID surfaces as
            // KeyNotFoundException from the dictionary lookup.
            DataManager dataManager = DataManagerUtil.GetDataManager();

            /* アナログ設定ブロックの開始先頭アドレスを取得 */
            ushort memoryPosition = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.AnalogSet);

            /* 指定テーブル情報を取得する */
            MemoryMapTableData memMapData = _MemoryMapTable[tblId];
            MemoryMapTableData newMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
            // The address is shifted the same way as in GetItemData, so a value written here is
            // read back by GetItemData with the same ID.
            newMemMapData.MemoryPosition += memoryPosition; // 設定位置はブロックアドレスを加算する

            /* 指定テーブルの値を設定する */
            dataManager.SetData(newMemMapData, setData);
        }

        #region AKBK変換対応

        /// <summary>
        /// AKBK変換用のアナログ設定データ変換を行う。
        /// （AK:CD-205⇒CD-207、BK:CD-207⇒CD-205）
        /// </summary>
        internal void ConvAKBKAnalogData()
        {
            // AnalogSql (size 2 at bit 0 of 0x0007) holds the CD205 form, and AnalogSqlBk (size 4
            // at bit 0 of 0x000F) holds the CD207 form. Both are read up front because each branch
            // compares one value against the converted form of the other.
            GALVORIOChannel.CD205Code cd205Data          = (GALVORIOChannel.CD205Code)this.GetItemData(DaoItemId.AnalogSql);
            GALVORIOChannel.CD207Code cd207DataBackOnly  = (GALVORIOChannel.CD207Code)this.GetItemData(DaoItemId.AnalogSqlBk);

            // A new ModelInfoDao reads the AKBK bit from the model-information block. Any type
            // other than AK takes the else branch.
            ModelInfoDao modelInfoDao               = new ModelInfoDao();
            GALVORIOUtility.AKBKType akbkType            = modelInfoDao.CheckAKBKType();
            if (akbkType == GALVORIOUtility.AKBKType.AK)
            {
                // Only a defined CD205 code is converted; an undefined value leaves AnalogSqlBk
                // unchanged. The code's byte value indexes the conversion table, so the table must
                // cover every defined code.
                if (Enum.IsDefined(typeof(GALVORIOChannel.CD205Code), cd205Data))
                {
                    GALVORIOChannel.CD207Code cd207Data  = GALVORIOChannel.CD205ToCD207[(byte)cd205Data];     // CD205⇒CD207変換テーブルを参照
                    // Writing only when the values differ leaves the image untouched when the two
                    // forms already agree.
                    if (cd207Data != cd207DataBackOnly)
                    {
                        this.SetItemData(DaoItemId.AnalogSqlBk, cd207Data);
                    }
                }
            }
            else
            {
                // This mirrors the AK path. The CD207 value in AnalogSqlBk is the source, and
                // AnalogSql is rewritten from it, again only for a defined code and only when the
                // converted value differs.
                if (Enum.IsDefined(typeof(GALVORIOChannel.CD207Code), cd207DataBackOnly))
                {
                    GALVORIOChannel.CD205Code cd205DataCvt = GALVORIOChannel.CD207ToCD205[(byte)cd207DataBackOnly]; // CD207⇒CD205変換テーブルを参照
                    if (cd205DataCvt != cd205Data)
                    {
                        this.SetItemData(DaoItemId.AnalogSql, cd205DataCvt);
                    }
                }
            }
        }
        #endregion AKBK変換対応
    }
}
