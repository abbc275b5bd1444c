/*
 * Reads and writes common transmission-related settings by item ID, the same way as the analog
 * DAO. A table built in the constructor maps each item to a block-relative location. GetItemData
 * and SetItemData add the start address of the Transmission block before calling DataManager. The
 * table covers beep switches, transmit power, four timer values and three call-notification
 * groups.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
    /// <summary>
    /// 共通データのデータ操作クラス
    /// </summary>
    class ComDataDao
    {
        /// <summary>
        /// 共通設定メモリマップテーブル
        /// </summary>
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        /// <summary>
        /// コンストラクター
        /// </summary>
        internal ComDataDao()
        {
            // 共通設定メモリマップテーブルを作成する
            createMemoryMapTable();
        }

        /// <summary>
        /// 共通設定メモリマップテーブルを作成する
        /// </summary>
        private void createMemoryMapTable()
                /* CD205とCD207は変換コードありのため使用しない */
        {
            // CallMode and SkyChUsed point at the same field, size 2 at bit 0 of 0x0000, so
            // writing either one changes both; the Bool beep flags take bits 2 to 7 of that byte.
            // The four timers are 2-byte IntReverse values at 0x0002, 0x0004, 0x0006 and 0x0008.
            // Bytes 0x000A, 0x000B and 0x000C share one layout for group, individual and all
            // calls: type is size 2 at bit 0, count is size 2 at bit 2, and alarm is size 4 at bit
            // 4.
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
                                          {
                                              { DaoItemId.CallMode             , new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 0x0000 , 2, 0) }
                                            , { DaoItemId.SkyChUsed             , new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 0x0000 , 2 , 0) } 
                                            , { DaoItemId.TopChBeep             , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0000, 1, 2) }
                                            , { DaoItemId.AnaDigiChangeBeep     , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0000 , 1 , 3) }
                                            , { DaoItemId.CallPpermissionBeep   , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0000 , 1 , 4) }
                                            , { DaoItemId.TxPpermissionBeep     , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0000 , 1 , 5) } 
                                            , { DaoItemId.FreeChBeep            , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0000 , 1 , 6) }
                                            , { DaoItemId.RssiBeep              , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0000 , 1 , 7) }
                                            , { DaoItemId.TxPower               , new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 0x0001 , 2 , 0) }
                                            , { DaoItemId.IDRewriting           , new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0x0001 , 1 , 2) }
                                            , { DaoItemId.TimeoutTime           , new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 0x0002 , 2) }
                                            , { DaoItemId.PenaltyTime           , new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 0x0004 , 2) }
                                            , { DaoItemId.ReleaseTime           , new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 0x0006 , 2) }
                                            , { DaoItemId.TOTWarningTime        , new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 0x0008 , 2) }
                                            , { DaoItemId.GrpCallType           , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000A , 2 , 0) }
                                            , { DaoItemId.GrpCallCount          , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000A , 2 , 2) }
                                            , { DaoItemId.GrpCallAlarm          , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000A , 4 , 4) }
                                            , { DaoItemId.IndiCallType          , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000B , 2 , 0) }
                                            , { DaoItemId.IndiCallCount         , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000B , 2 , 2) }
                                            , { DaoItemId.IhndiCallAlarm        , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000B , 4 , 4) }
                                            , { DaoItemId.AllCallType           , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000C , 2 , 0) }
                                            , { DaoItemId.AllCallCount          , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000C , 2 , 2) }
                                            , { DaoItemId.AllCallAlarm          , new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0x000C , 4 , 4) }
                                            //  CD205とCD207は使用しない
                                          };
        }

        /// <summary>
        /// 共通データ操作テーブル情報データアイテムID定義
        /// </summary>
        internal enum DaoItemId : int
        {
            /// <summary>
            /// Numbering starts at 1 rather than 0, so the integer 0 cast to DaoItemId fails the
            /// Enum.IsDefined check in GetItemData. Every member has a table entry; IhndiCallAlarm
            /// is the ID for the alarm field at 0x000B.
            /// </summary>
            CallMode = 1
            , SkyChUsed
            , TopChBeep
            , AnaDigiChangeBeep
            , CallPpermissionBeep
            , TxPpermissionBeep
            , FreeChBeep
            , RssiBeep
            , TxPower
            , IDRewriting
            , TimeoutTime
            , PenaltyTime
            , ReleaseTime
            , TOTWarningTime
            , GrpCallType
            , GrpCallCount
            , GrpCallAlarm
            , IndiCallType
            , IndiCallCount
            , IhndiCallAlarm
            , AllCallType
            , AllCallCount
            , AllCallAlarm
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="tblId">取得テーブルID</param>
        /// <returns>取得データ</returns>
        internal object GetItemData(DaoItemId tblId)
        {
            // Guards the dictionary lookup: an ID outside the declared members throws the project
            // exception here instead of KeyNotFoundException below.
            if (!Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                throw new GALVORIOException("Invalid ID");
            }

            // The manager is fetched on every call rather than held in a field, so each access
            // uses whatever DataManagerUtil returns at that moment.
            DataManager dataManager = DataManagerUtil.GetDataManager();

            /* 共通設定ブロックの開始先頭アドレスを取得 */
            ushort memoryPosition = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.Transmission);

            /* 指定テーブル情報を取得する */
            MemoryMapTableData memMapData = _MemoryMapTable[tblId];
            // Copying the entry keeps the table's offsets block-relative across calls. Example: if
            // the Transmission block began at 0x0040, TimeoutTime at 0x0002 would be read starting
            // at 0x0042.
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
            // There is no Enum.IsDefined check here, so an undefined ID throws
            // KeyNotFoundException at the lookup. The address is derived exactly as in
            // GetItemData, so a read and a write with the same ID reach the same location.
            DataManager dataManager = DataManagerUtil.GetDataManager();

            /* 共通設定ブロックの開始先頭アドレスを取得 */
            ushort memoryPosition = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.Transmission);

            /* 指定テーブル情報を取得する */
            MemoryMapTableData memMapData = _MemoryMapTable[tblId];
            MemoryMapTableData newMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
            newMemMapData.MemoryPosition += memoryPosition; // 設定位置はブロックアドレスを加算する

            /* 指定テーブルの値を設定する */
            dataManager.SetData(newMemMapData, setData);
        }
    }
}
