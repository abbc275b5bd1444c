/*
 * Describes where values live in the 65536-byte memory image. MemoryMapTableData locates one field
 * by conversion type, byte offset, size and bit position for DataManager.GetData and SetData.
 * MemoryMapBlockTableData entries in MemMapBlockTable mark whole blocks by start and length, with
 * a secondary position and read/write flags. DataManager.setMemMapBlockData walks that table to
 * copy blocks, and getMemMapBlockAddr looks up a block's start. MemoryMapDataChkTable pairs a
 * conversion type with a value to compare against.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
    /// <summary>
    /// メモリマップのデータ情報をあつかうクラスです。
    /// </summary>
    internal class MemoryMapTableData
    {
        /// <summary>
        /// Selects which reader or writer DataManager uses for this field.
        /// </summary>
        internal MemoryMapTable.ConvType DataType { get; set; }
        /// <summary>
        /// Byte offset into the image; Bool and Bit fields add BitPosition/8 bytes to it.
        /// </summary>
        internal int MemoryPosition { get; set; }
        /// <summary>
        /// The meaning depends on DataType: a bit count for Bit, a byte count for Int, IntReverse,
        /// UIntReverse, String and BCD, and not read for Bool and Byte.
        /// </summary>
        internal int Size { get; set; }
        /// <summary>
        /// Bit number counted from the least significant bit of the byte at MemoryPosition. For
        /// Bool, values of 8 or more move into later bytes.
        /// </summary>
        internal int BitPosition { get; set; }

        /// <summary>
        /// メモリマップデータ情報のコンストラクタです。
        /// </summary>
        /// <param name="dataType">データの形式</param>
        /// <param name="memoryPosition">メモリ位置</param>
        /// <param name="size">サイズ</param>
        internal MemoryMapTableData(MemoryMapTable.ConvType dataType, int memoryPosition, int size)
        {
            this.DataType = dataType;
            this.MemoryPosition = memoryPosition;
            this.Size = size;
            // Fields built with this constructor start at bit 0.
            this.BitPosition = 0;
        }

        /// <summary>
        /// メモリマップデータ情報のコンストラクタです。
        /// </summary>
        /// <param name="dataType">データの形式</param>
        /// <param name="memoryPosition">メモリ位置</param>
        /// <param name="size">サイズ</param>
        /// <param name="bitPosition">ビット位置</param>
        internal MemoryMapTableData(MemoryMapTable.ConvType dataType, int memoryPosition, int size, int bitPosition)
            : this(dataType, memoryPosition,size)
        {
            this.BitPosition = bitPosition;
        }
    }

    /// <summary>
    /// メモリマップのデータ情報をあつかうクラスです。
    /// </summary>
    internal class MemoryMapDataChkTable
    {
        internal MemoryMapTable.ConvType DataType { get; set; }
        /// <summary>
        /// Typed as object, so the stored value's type is known only from DataType.
        /// </summary>
        internal object ChkItem { get; set; }

        /// <summary>
        /// チェック対象データのコンストラクタです。
        /// </summary>
        /// <param name="dataType">データの形式</param>
        /// <param name="chkItem">比較するデータ</param>
        internal MemoryMapDataChkTable(MemoryMapTable.ConvType dataType, object chkItem)
        {
            this.DataType = dataType;
            this.ChkItem = chkItem;
        }
    }

    /// <summary>
    /// メモリマップのブロック単位のデータ情報をあつかうクラスです。
    /// </summary>
    internal class MemoryMapBlockTableData
    {
        internal ushort BlockPosition { get; set; }
        internal ushort Size { get; set; }
        /// <summary>
        /// Set to ushort.MaxValue (65535) by the constructors that don't take it.
        /// </summary>
        internal ushort BakBlockPosition { get; set; }
        /// <summary>
        /// Both flags default to true in the constructors without them. setMemMapBlockData copies
        /// blocks whatever their values.
        /// </summary>
        internal bool Read { get; set; }
        internal bool Write { get; set; }

        /// <summary>
        /// メモリマップブロックテーブルのデータ情報をあつかうクラスです。
        /// </summary>
        /// <param name="blockPosition">ブロック単位の位置</param>
        internal MemoryMapBlockTableData(ushort blockPosition, ushort size)
        {
            this.BlockPosition = blockPosition;
            this.Size = size;
            this.BakBlockPosition = ushort.MaxValue;
            this.Read = true;
            this.Write = true;
        }
        internal MemoryMapBlockTableData(ushort blockPosition, ushort size, bool read,bool write)
        {
            this.BlockPosition = blockPosition;
            this.Size = size;
            this.BakBlockPosition = ushort.MaxValue;
            this.Read = read;
            this.Write = write;
        }

        /// <summary>
        /// メモリマップブロックテーブルのデータ情報をあつかうクラスです。
        /// </summary>
        /// <param name="blockPosition">ブロック単位の位置</param>
        internal MemoryMapBlockTableData(ushort blockPosition, ushort size,ushort bakBlockPosition)
        {
            this.BlockPosition = blockPosition;
            this.Size = size;
            this.BakBlockPosition = bakBlockPosition;
            this.Read = true;
            this.Write = true;
        }
        internal MemoryMapBlockTableData(ushort blockPosition, ushort size, ushort bakBlockPosition ,bool read, bool write)
        {
            this.BlockPosition = blockPosition;
            this.Size = size;
            this.BakBlockPosition = bakBlockPosition;
            this.Read = read;
            this.Write = write;
        }
    }

    /// <summary>
    /// 各データ名から、メモリマップデータテーブルにアクセスするクラスです。
    /// </summary>
    internal class MemoryMapTable
    {
        /// <summary>
        /// Keys of MemMapBlockTable. As initialized, every member has an entry in the table, though
        /// the entries are listed in neither enum nor address order.
        /// </summary>
        internal enum MemMapBlockID
        {
            CommonData,
            /// <summary>
            /// KeySet lies at 417, inside CommonData's bytes 384 to 463, with size 0 and both flags
            /// false, so setMemMapBlockData skips it. Scan2Alloc at 477 sits the same way inside
            /// Scan1Alloc (464 to 575).
            /// </summary>
            KeySet,
            Scan1Alloc,
            Scan2Alloc,
            Transmission,
            DCRSet,
            EmgSet,
            ScanSet,
            AnalogSet,
            BluetoothInfo,
            MemCH,
            CHSet,
            /// <summary>
            /// Version uses the (position, size, read, write) constructor: readable, not writable,
            /// with the default secondary position 65535.
            /// </summary>
            Version,
            ModelInfo,
            /// <summary>
            /// The two ModelInfo sub-blocks sit inside ModelInfo (32768 to 32895), and their
            /// secondary positions give the offset: 32830 = 32768 + 62 and 32894 = 32768 + 126.
            /// </summary>
            ModelInfoDCRInvert,
            ModelInfoCheckSum,
            ChAlloc,
            ShortMessageAlloc,
            UserSet,
            DigitalID,
            DigitalIDExp,
            AnalogID,
            EncryptionID,
            IncomAction,
            ExpansionMenu,
            SimplicityMenu,
            TagCH,
            TagDigitalID,
            TagAnalogID,
            TagDigitalExpID,
            TagOther,
            /// <summary>
            /// UserBack is the one entry with Read false and Write true. Its range, 1952 to 1999,
            /// ends where MemCH begins at 2000.
            /// </summary>
            UserBack,
            GRPList,
            ShortMessage,
        }

        internal static ushort getMemMapBlockAddr(MemoryMapTable.MemMapBlockID blockId)
        {
            // Undefined IDs return 0 instead of throwing, while a defined ID missing from the
            // table would throw KeyNotFoundException.
            if (!Enum.IsDefined(typeof(MemoryMapTable.MemMapBlockID), blockId))
            {
                return (ushort)0;
            }
            return MemoryMapTable.MemMapBlockTable[blockId].BlockPosition;
        }

        /// <summary>
        /// データ型の一覧
        /// </summary>
        internal enum ConvType
        {
            Bool,           // 1ビット単位のデータ
            Bit,            // 任意ビット長データ
            Byte,           // 1バイトデータ
            Int,            // モトローラ式インテジャ
            IntReverse,     // インテル式インテジャ
            UIntReverse,    // インテル式Uint
            /// <summary>
            /// GetData returns null and SetData writes nothing for these three types.
            /// </summary>
            UserMMSI,       // ユーザMMSI
            Directory,      // リストのディレクトリ
            CHDirectory,    // メモリCHのリストディレクトリ
            String,         // 文字列
            BCD,            // BCD形式
        }

        /// <summary>
        /// BLOCK単位のメモリマップ情報をあつかうハッシュテーブル
        /// </summary>
        internal static Dictionary<MemoryMapTable.MemMapBlockID, MemoryMapBlockTableData> MemMapBlockTable =
            new Dictionary<MemoryMapTable.MemMapBlockID, MemoryMapBlockTableData>
            {
               { MemMapBlockID.CommonData       , new MemoryMapBlockTableData(384,  80,  39680  ) },
               { MemMapBlockID.KeySet           , new MemoryMapBlockTableData(417,  0  ,false,false                 ) },
               { MemMapBlockID.Scan1Alloc       , new MemoryMapBlockTableData(464,  112, 39824 ) },
               { MemMapBlockID.Scan2Alloc       , new MemoryMapBlockTableData(477,  0  ,false,false                 ) },
               { MemMapBlockID.Transmission     , new MemoryMapBlockTableData(576,  16,  39936 ) },
               { MemMapBlockID.DCRSet           , new MemoryMapBlockTableData(592,  64,  39952 ) },
               { MemMapBlockID.EmgSet           , new MemoryMapBlockTableData(656,  32,  40016 ) },
               { MemMapBlockID.ScanSet          , new MemoryMapBlockTableData(688,  16,  40048 ) },
               { MemMapBlockID.AnalogSet        , new MemoryMapBlockTableData(704,  16,  40064 ) },
               { MemMapBlockID.BluetoothInfo    , new MemoryMapBlockTableData(720,  16,  43680 ) },
               { MemMapBlockID.UserBack         , new MemoryMapBlockTableData(1952, 48,  63856 ,false,true) },
               { MemMapBlockID.MemCH            , new MemoryMapBlockTableData(2000, 16,  64416 ) },
               { MemMapBlockID.CHSet            , new MemoryMapBlockTableData(2016, 1600,43696 ) },
               { MemMapBlockID.Version          , new MemoryMapBlockTableData(3664, 16,  true,false) },
               { MemMapBlockID.ModelInfo        , new MemoryMapBlockTableData(32768,128, 0    ,true,false) },
               { MemMapBlockID.ModelInfoDCRInvert,new MemoryMapBlockTableData(32830, 2   ,62  ,false,false) },
               { MemMapBlockID.ModelInfoCheckSum,new MemoryMapBlockTableData(32894, 2   ,126 ,false,false) },
               { MemMapBlockID.ChAlloc          , new MemoryMapBlockTableData(39760, 13) },
               { MemMapBlockID.ShortMessageAlloc, new MemoryMapBlockTableData(39776, 2) },
               { MemMapBlockID.UserSet          , new MemoryMapBlockTableData(40080, 48) },
               { MemMapBlockID.DigitalID        , new MemoryMapBlockTableData(40128, 512) },
               { MemMapBlockID.DigitalIDExp     , new MemoryMapBlockTableData(40640, 2048) },
               { MemMapBlockID.AnalogID         , new MemoryMapBlockTableData(42688, 512) },
               { MemMapBlockID.EncryptionID     , new MemoryMapBlockTableData(43200, 48) },
               { MemMapBlockID.IncomAction      , new MemoryMapBlockTableData(43248, 48) },
               { MemMapBlockID.ExpansionMenu    , new MemoryMapBlockTableData(43296, 256) },
               { MemMapBlockID.SimplicityMenu   , new MemoryMapBlockTableData(43552, 128) },
               { MemMapBlockID.TagCH            , new MemoryMapBlockTableData(45296, 1600) },
               { MemMapBlockID.TagDigitalID     , new MemoryMapBlockTableData(46896, 4096) },
               { MemMapBlockID.TagAnalogID      , new MemoryMapBlockTableData(50992, 4096) },
               { MemMapBlockID.TagDigitalExpID  , new MemoryMapBlockTableData(55088, 8192) },
               { MemMapBlockID.TagOther         , new MemoryMapBlockTableData(63280, 256) },
               { MemMapBlockID.GRPList          , new MemoryMapBlockTableData(63904, 128) },
               { MemMapBlockID.ShortMessage     , new MemoryMapBlockTableData(63536, 320) },
            };
    }
}
