/*
 * Describes and accesses the model-information block of the device image. ModelInfo is a plain
 * holder of four display strings, filled by ModelInfoDao.GetTitleDispData. ModelInfoDao maps each
 * item to a block-relative offset and offers two kinds of access. Overloads that use the
 * DataManager from DataManagerUtil, or one passed in, add the block's start address; overloads
 * that wrap a caller's byte array use the offsets unchanged, so that array must start at the
 * block's first byte. The class also verifies and rewrites the block checksum, checks the model
 * name, reports item addresses and reads the AK/BK chip type that AnalogSetDataDao relies on.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
    /// <summary>
    /// 機種情報
    /// </summary>
    class ModelInfo
    {
        #region プロパティ
        /// <summary>
        /// シリアルNO.
        /// </summary>
        internal string SerialNo
        {
            get;
            set;
        }

        /// <summary>
        /// 周波数帯域
        /// </summary>
        internal string FreqBand
        {
            get;
            set;
        }

        /// <summary>
        /// 機種名
        /// </summary>
        internal string ModelName
        {
            get;
            set;
        }

        /// <summary>
        /// 型式
        /// </summary>
        internal string Type
        {
            get;
            set;
        }
        #endregion
        #region プロジェクト作成時の定義
        /// <summary>
        /// コンストラクター
        /// </summary>
        internal ModelInfo()
        {
            // Every property starts as an empty string rather than null, so callers can read them
            // without null checks.
            SerialNo  = string.Empty;
            FreqBand  = string.Empty;
            ModelName = string.Empty;
            Type      = string.Empty;

            SerialNo      = string.Empty;
        }
        #endregion
    }
    
    /// <summary>
    /// 端末仕様情報のデータ操作クラス
    /// </summary>
    class ModelInfoDao
    {
        #region 宣言
        /// <summary>
        /// 端末仕様情報メモリマップテーブル
        /// </summary>
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        internal const byte COMP_PRODUCT_LEN = 5;

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクター
        /// </summary>
        internal ModelInfoDao()
        {

            // 端末仕様情報メモリマップテーブルを作成する
            createMemoryMapTable();
        }

        /// <summary>
        /// 端末仕様情報メモリマップテーブルを作成する
        /// </summary>
        private void createMemoryMapTable()
        {
            // Offsets are relative to the ModelInfo block. From ModelName through CSM, each offset
            // plus its size gives the next offset (0x0000+10=0x000A, 0x000A+10=0x0014,
            // 0x0014+2=0x0016, 0x0016+12=0x0022, 0x0022+10=0x002C). The checksum sits at 0x007E as
            // a 2-byte UIntReverse value, and the checksum methods below sum the block's Size
            // minus two bytes from its start.
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
                                          {
                                              { DaoItemId.ModelName          , new MemoryMapTableData(MemoryMapTable.ConvType.String,      0x0000 , 10)}
                                            , { DaoItemId.ProductCode        , new MemoryMapTableData(MemoryMapTable.ConvType.String,      0x000A , 10)}
                                            , { DaoItemId.Type               , new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse,  0x0014 , 02) }
                                            , { DaoItemId.SerialNo           , new MemoryMapTableData(MemoryMapTable.ConvType.String,      0x0016 , 12) }
                                            , { DaoItemId.CSM                , new MemoryMapTableData(MemoryMapTable.ConvType.String,      0x0022 , 10) }
                                            , { DaoItemId.ManufacturerNo     , new MemoryMapTableData(MemoryMapTable.ConvType.String,      0x002C , 03) }
                                            , { DaoItemId.ATIS               , new MemoryMapTableData(MemoryMapTable.ConvType.BCD,         0x0036 , 8)}
                                            , { DaoItemId.AKBK               , new MemoryMapTableData(MemoryMapTable.ConvType.Bit,         0x003F , 1, 2)}
                                            , { DaoItemId.MaxCH              , new MemoryMapTableData(MemoryMapTable.ConvType.Byte,        0x0045 , 1)}
                                              // チェックサム
                                            , { DaoItemId.CHECKSUM           , new MemoryMapTableData(MemoryMapTable.ConvType.UIntReverse, 0x007E , 2) }
                                          };
        }

        /// <summary>
        /// チェックサムデータをチェックする
        /// </summary>
        internal bool CheckSumData(byte[] chkData)
        {
            // Checks a block that starts at index 0 of the array.
            return CheckSumData(chkData, 0);
        }
        /// <summary>
        /// チェックサムデータをチェックする
        /// </summary>
        internal bool CheckSumData( byte[] chkData, ushort startIndex)
        {
            // Only the block's Size is taken from the block table, not its address, because the
            // caller gives the block's position in chkData as startIndex.
            MemoryMapBlockTableData memMapTbl = MemoryMapTable.MemMapBlockTable[MemoryMapTable.MemMapBlockID.ModelInfo];

            // チェックサム計算
            ushort checkSum = DataManager.getCheckSum(chkData, startIndex, (ushort)(memMapTbl.Size - 2));

            // チェックサム格納場所を取得
            DataManager dataManager = new DataManager(chkData);

            // アドレスを取得
            MemoryMapTableData memMapData = _MemoryMapTable[DaoItemId.CHECKSUM];
            // The stored checksum is read at its block-relative offset plus startIndex, so it
            // comes from the same block that was summed.
            MemoryMapTableData newMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
            newMemMapData.MemoryPosition += startIndex;
            // Convert.ToUInt16 accepts the boxed value whatever numeric type DataManager returns,
            // and throws OverflowException above 65535. Example: with startIndex 0x0200, the sum
            // covers Size − 2 bytes from 0x0200 and is compared with the value read at 0x027E.
            if (Convert.ToUInt16(dataManager.GetData(newMemMapData)) == checkSum)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// チェックサムデータを更新する
        /// </summary>
        internal void SetCheckSumData()
        {
            // Recomputes the checksum over the shared image and stores it at the block start plus
            // 0x007E through SetItemData. It must run after all other edits to the ModelInfo
            // block, or CheckSumData will no longer match.
            MemoryMapBlockTableData memMapTbl = MemoryMapTable.MemMapBlockTable[MemoryMapTable.MemMapBlockID.ModelInfo];

            // ブロック開始アドレスの取得
            ushort blockPosition = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ModelInfo);

            // チェックサム
            ushort checkSum = DataManager.getCheckSum(DataManagerUtil.GetDataManager().BinaryData, blockPosition, (ushort)(memMapTbl.Size - 2));
           
            // 更新
            SetItemData(DaoItemId.CHECKSUM, checkSum); 
        }

        /// <summary>
        /// 機種名をチェックする（トップデータ）
        /// </summary>
        /// <param name="chkData">チェックデータ</param>
        /// <returns>true：一致、false：不一致</returns>
        internal bool ChkModelNameData(byte[] chkData)
        {
            // The array is wrapped directly and the ModelName entry is used without a block
            // address, so chkData must begin at the block's first byte, unlike in
            // ChkModelNameDataAll.
            DataManager dataManager = new DataManager(chkData);

            // 機種名の取得
            MemoryMapTableData memMapData = _MemoryMapTable[DaoItemId.ModelName];

            //　機種名の一致確認
            if (!GALVORIOUtility.ChkModelName((string)dataManager.GetData(memMapData)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定されたデータを取得する
        /// </summary>
        /// <param name="chkData">チェックデータ</param>
        /// <param name="itemId">テーブルID</param>
        /// <returns>指定テーブルのデータ</returns>
        internal object GetItemData(byte[] chkData, DaoItemId itemId)
        {
            // データの表示マネージャー
            DataManager dataManager = new DataManager(chkData);

            // 指定テーブル情報を取得する
            MemoryMapTableData memMapData = _MemoryMapTable[itemId];

            // No block address is added, and the ID is not checked with Enum.IsDefined, so an
            // undefined ID throws KeyNotFoundException.
            return dataManager.GetData(memMapData);
        }

        /// <summary>
        /// 機種名をチェックする（全データ）
        /// </summary>
        /// <param name="chkAllData">チェックデータ</param>
        /// <returns>true：更新不要、false：更新必要</returns>
        internal bool ChkModelNameDataAll(byte[] chkAllData)
        {
            // データの表示マネージャー
            DataManager dataManager = new DataManager(chkAllData);

            //　機種名の一致確認
            if (!GALVORIOUtility.ChkModelName((string)GetItemData(DaoItemId.ModelName, dataManager)))
            {
                // Reached when GALVORIOUtility.ChkModelName rejects the name. That name is located
                // through GetItemData with the block address added, so chkAllData is read as a
                // whole image, not a lone block.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 違反端末チェック用のプロダクトコード情報を取得する
        /// </summary>
        /// <param name="memoryPosition">メモリ位置</param>
        /// <param name="size">データサイズ（バイド数）</param>
        /// <param name="blockPosition">ブロックの開始位置アドレス</param>
        internal void getProductCodeDataTable(out int memoryPosition, out int size, out int blockPosition)
        {
            // 指定テーブル情報を取得する
            MemoryMapTableData memMapData = _MemoryMapTable[DaoItemId.ProductCode];

            // アドレス取得
            memoryPosition = memMapData.MemoryPosition;            

            // サイズデータ取得
            size = memMapData.Size;            

            // ブロック開始アドレスの取得
            blockPosition = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ModelInfo);            
        }

        /// <summary>
        /// タイトルバーの表示データを取得する
        /// </summary>
        /// <returns>タイトルバーの表示内容</returns>
        internal ModelInfo GetTitleDispData()
        {
            // Type is read twice. Each time it is converted to Int16 and used as an index, into
            // CD802 for the frequency band and into CD801 for the type text. A Type value beyond
            // either collection makes the indexer throw.
            ModelInfo modelInfo = new ModelInfo();
            modelInfo.SerialNo  = (string)GetItemData(DaoItemId.SerialNo);
            modelInfo.FreqBand  = GALVORIOCommonSet.CD802[Convert.ToInt16(GetItemData(DaoItemId.Type))];
            modelInfo.ModelName = (string)GetItemData(DaoItemId.ModelName);
            modelInfo.Type      = GALVORIOCommonSet.CD801[Convert.ToInt16(GetItemData(DaoItemId.Type))];
            return modelInfo;
        }

        /// <summary>
        /// 端末仕設定データ操作テーブル情報データアイテムID定義
        /// </summary> 
        internal enum DaoItemId : int
        {
            /// <summary>
            /// Values start at 0 in declaration order, and every member has a table entry, so any
            /// ID that passes Enum.IsDefined resolves in the dictionary.
            /// </summary>
            ModelName
            , ProductCode
            , Type
            , SerialNo
            , CSM
            , ManufacturerNo
            , ATIS
            , AKBK
            , MaxCH
            , CHECKSUM
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="tblId">取得テーブルID</param>
        /// <returns>取得データ</returns>
        internal object GetItemData(DaoItemId tblId)
        {
            // Delegates to the DataManager overload with the manager from DataManagerUtil, so the
            // block address is added as in the other block DAOs.
            DataManager dataManager = DataManagerUtil.GetDataManager();
            return this.GetItemData(tblId, dataManager);
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="tblId">取得テーブルID</param>
        /// <param name="dataManager">データの表示マネージャー</param>
        /// <returns>取得データ</returns>
        internal object GetItemData(DaoItemId tblId, DataManager dataManager)
        {
            // Among the read and write methods, only this overload (and GetItemData(DaoItemId)
            // through it) checks the ID; the others go straight to the dictionary.
            if (!Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                throw new GALVORIOException("Invalid ID");
            }
            
            /* 端末仕様情報ブロックの開始先頭アドレスを取得 */
            ushort memoryPosition = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ModelInfo);

            /* 指定テーブル情報を取得する */
            MemoryMapTableData memMapData = _MemoryMapTable[tblId];
            // The copy keeps the table block-relative. Example: with a block start of 0x0300,
            // SerialNo at 0x0016 is read from 0x0316.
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
            // Used by SetCheckSumData to store the checksum. It writes to the block-shifted
            // address and does not check the ID with Enum.IsDefined.
            DataManager dataManager = DataManagerUtil.GetDataManager();

            /* 端末仕様情報ブロックの開始先頭アドレスを取得 */
            ushort memoryPosition = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ModelInfo);

            /* 指定テーブル情報を取得する */
            MemoryMapTableData memMapData    = _MemoryMapTable[tblId];
            MemoryMapTableData newMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
            newMemMapData.MemoryPosition += memoryPosition; // 設定位置はブロックアドレスを加算する

            /* 指定テーブルの値を設定する */
            dataManager.SetData(newMemMapData, setData);
        }

        /// <summary>
        /// データ取得（データ操作テーブル用byte配列）
        /// </summary>
        /// <param name="chkData">データ</param>
        /// <param name="tblId">取得テーブルID</param>
        /// <returns>取得データ</returns>
        internal object GetItemData(DaoItemId tblId, byte[] chkData)
        {
            /* 指定テーブル情報を取得する */
            DataManager dataManager = new DataManager(chkData);

            /* 指定テーブル情報を取得する */
            MemoryMapTableData memMapData = _MemoryMapTable[tblId];
            // The entry is copied but no offset is added, so the result matches
            // GetItemData(byte[], DaoItemId) for the same array and ID.
            MemoryMapTableData newMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);

            /* 指定テーブルの値を取得する */
            return dataManager.GetData(newMemMapData);
        }

        /// <summary>
        /// データ設定（データ操作テーブル用byte配列）
        /// </summary>
        /// <param name="tblId">テーブルID</param>
        /// <param name="setData">書き込みデータ</param>
        /// <param name="chkData">セットデータ</param>
        internal void SetItemData(ref byte[] chkData, DaoItemId tblId, object setData)
        {
            // Offsets stay block-relative here, so chkData must begin at the block's first byte.
            // The ref parameter is handed to DataManager but never reassigned in this method.
            DataManager dataManager = new DataManager(chkData);

            /* 指定テーブル情報を取得する */
            MemoryMapTableData memMapData = _MemoryMapTable[tblId];
            MemoryMapTableData newMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);

            /* 指定テーブルの値を設定する */
            dataManager.SetData(newMemMapData, setData);
        }

        /// <summary>
        /// チェックサムデータを取得する。
        /// </summary>
        /// <param name="chkData">チェックデータ</param>
        /// <returns>チェックサムデータ</returns>
        internal ushort GetCheckSumData(ref byte[] chkData)
        {
            MemoryMapBlockTableData memMapTbl = MemoryMapTable.MemMapBlockTable[MemoryMapTable.MemMapBlockID.ModelInfo];
            // Sums Size − 2 bytes from index 0 of an array that starts at the block. It only
            // returns the value and neither reads nor writes the stored checksum.
            return DataManager.getCheckSum(chkData, 0, (ushort)(memMapTbl.Size - 2));
        }

        /// <summary>
        /// テーブルアドレスの取得
        /// </summary>
        /// <param name="tblId">テーブルID</param>
        /// <param name="bAddrBack">true:バックのアドレスを取得する false:、フロントのアドレスを取得する</param>
        /// <returns>取得データ</returns>
        internal ushort GetItemBlockAddr(DaoItemId tblId, bool bAddrBack)
        {
            if (!Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                throw new GALVORIOException("Invalid ID");
            }

            // true selects BakBlockPosition and false selects BlockPosition; these are the two
            // start addresses the block table records for the ModelInfo block.
            ushort memoryPosition;

            /* 端末仕様情報ブロックの開始先頭アドレスを取得 */
            MemoryMapBlockTableData memMapData = MemoryMapTable.MemMapBlockTable[MemoryMapTable.MemMapBlockID.ModelInfo];

            /* 指定ブロック先頭アドレスを取得する */
            if (bAddrBack)
            {
                memoryPosition = memMapData.BakBlockPosition;
            }
            else
            {
                memoryPosition = memMapData.BlockPosition;
            }

            // テーブルアドレスの取得
            MemoryMapTableData mptData = _MemoryMapTable[tblId];

            // The result is an absolute address. Example: with BlockPosition 0x0200, CHECKSUM at
            // 0x007E gives 0x027E. Convert.ToUInt16 throws OverflowException rather than wrapping
            // if the sum passes 65535.
            return Convert.ToUInt16(memoryPosition + mptData.MemoryPosition);
        }

        /// <summary>
        /// テーブルアドレスの取得
        /// </summary>
        /// <param name="tblId">テーブルID</param>
        /// <returns>取得データ</returns>
        internal ushort GetItemAddr(DaoItemId tblId)
        {
            if (!Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                throw new GALVORIOException("Invalid ID");
            }

            // テーブルアドレスの取得
            MemoryMapTableData mptData = _MemoryMapTable[tblId];

            // Returns only the block-relative offset, with no block address added, for example
            // 0x0016 for SerialNo.
            return Convert.ToUInt16(mptData.MemoryPosition);
        }

        /// <summary>
        /// AK/BKのチップ確認を行う。
        /// </summary>
        internal GALVORIOUtility.AKBKType CheckAKBKType()
        {
            // AKBK is a Bit entry of size 1 at bit 2 of 0x003F in the shared image. The (byte)
            // cast unboxes, so it succeeds only if DataManager returns a boxed byte for this
            // entry.
            byte akbkData = (byte)this.GetItemData( ModelInfoDao.DaoItemId.AKBK );
            if ( ! Enum.IsDefined( typeof( GALVORIOUtility.AKBKType ) , akbkData ) )
            {
                akbkData = 0;    // 存在しないIDの場合は既定値とする
            }

            return (GALVORIOUtility.AKBKType)akbkData;
        }

        #endregion
    }
}
