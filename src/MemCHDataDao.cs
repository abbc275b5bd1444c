/*
 * Reads and writes single items of the memory channel block through the shared DataManager. The
 * constructor fills a table of block-relative positions. Each get or set copies the item's entry,
 * adds the block's start address from MemoryMapTable, and passes it to DataManager.GetData or
 * SetData. Nothing is cached between calls, so every access goes to the DataManager returned at
 * that moment.
 */
using System;

namespace LanreVel
{
    /// <summary>
    /// Class to handle the memory channel data
    /// </summary>
    /// <remarks></remarks>
    internal class MemCHDataDao
    {
        /// <summary> DaoItem </summary>
        internal enum DaoItemId : int
        {
            /// <summary> MemoryCh1-1 </summary>
            MemoryCh1Grp,
            /// <summary> MemoryCh2-1 </summary>
            MemoryCh2Grp,
            /// <summary> MemoryCh3-1 </summary>
            MemoryCh3Grp,
            /// <summary> MemoryCh4-1 </summary>
            MemoryCh4Grp,
            /// <summary> MemoryCh5-1 </summary>
            MemoryCh5Grp,
            /// <summary> MemoryCh1-2 </summary>
            MemoryCh1,
            /// <summary> MemoryCh2-2 </summary>
            MemoryCh2,
            /// <summary> MemoryCh3-2 </summary>
            MemoryCh3,
            /// <summary> MemoryCh4-2 </summary>
            MemoryCh4,
            /// <summary> MemoryCh5-2 </summary>
            MemoryCh5,
            /// <summary> MemoryChLed1 </summary>
            MemoryChLed1,
            /// <summary> MemoryChLed2 </summary>
            MemoryChLed2,
            /// <summary> MemoryChLed3 </summary>
            MemoryChLed3,
            /// <summary> MemoryChLed4 </summary>
            MemoryChLed4,
            /// <summary> MemoryChLed5 </summary>
            MemoryChLed5,
        }

        /// <summary>Memory map table</summary>
        private System.Collections.Generic.Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        /// <summary>Create a new instance</summary>
        internal MemCHDataDao()
        {
            // The table must exist before GetItemData or SetItemData runs, since both index it
            // directly.
            createMemoryMapTable();
        }

        /// <summary>Create a memory map table</summary>
        private void createMemoryMapTable()
        {
            // Each memory channel n takes a byte pair: its group byte at even offset 2(n-1) and
            // its channel byte right after, so MemoryCh3Grp is at 4 and MemoryCh3 at 5. Bytes 10
            // and 11 each hold two LED items with size 4, at bit positions 0 and 4; MemoryChLed5
            // alone uses byte 12 at position 0. Every DaoItemId has an entry.
            _MemoryMapTable = new System.Collections.Generic.Dictionary<DaoItemId, MemoryMapTableData>
            {
                {DaoItemId.MemoryCh1Grp, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 0, 1) },
                {DaoItemId.MemoryCh2Grp, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 2, 1) },
                {DaoItemId.MemoryCh3Grp, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 4, 1) },
                {DaoItemId.MemoryCh4Grp, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 6, 1) },
                {DaoItemId.MemoryCh5Grp, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 8, 1) },
                {DaoItemId.MemoryCh1, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 1, 1)},
                {DaoItemId.MemoryCh2, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 3, 1)},
                {DaoItemId.MemoryCh3, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 5, 1)},
                {DaoItemId.MemoryCh4, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 7, 1)},
                {DaoItemId.MemoryCh5, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 9, 1)},
                {DaoItemId.MemoryChLed1, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 10, 4, 0) },
                {DaoItemId.MemoryChLed2, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 10, 4, 4) },
                {DaoItemId.MemoryChLed3, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 11, 4, 0) },
                {DaoItemId.MemoryChLed4, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 11, 4, 4) },
                {DaoItemId.MemoryChLed5, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 12, 4, 0) },
            };
        }

        /// <summary>Method GetItemData</summary>
        /// <param name="tblId"></param>
        internal object GetItemData(DaoItemId tblId)
        {
            // A cast such as (DaoItemId)99 fails here with GALVORIOException instead of reaching
            // the dictionary lookup.
            if (!Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                throw new GALVORIOException("Invalid ID");
            }

            DataManager dataManager = DataManagerUtil.GetDataManager();
            // The block's start address is looked up on each call, not stored in the instance.
            UInt16 bkMemMapAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.MemCH);

            MemoryMapTableData t = _MemoryMapTable[tblId];
            // The copy keeps the entry's type, size and bit position, and only the copy receives
            // the block address, so the table stays block-relative across calls.
            MemoryMapTableData mem = new MemoryMapTableData(t.DataType, t.MemoryPosition, t.Size, t.BitPosition);
            // Example: MemoryCh2 at offset 3, in a block starting at B, is read at B + 3.
            mem.MemoryPosition += bkMemMapAddr;

            return dataManager.GetData(mem);
        }

        /// <summary>SetItemData method</summary>
        /// <param name="tblId"></param>
        /// <param name="setData"></param>
        internal void SetItemData(DaoItemId tblId, object setData)
        {
            // Unlike GetItemData, no IsDefined check runs here, so an ID missing from the table
            // makes the indexer throw KeyNotFoundException.
            DataManager dataManager = DataManagerUtil.GetDataManager();
            UInt16 bkMemMapAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.MemCH);

            MemoryMapTableData t = _MemoryMapTable[tblId];
            MemoryMapTableData mem = new MemoryMapTableData(t.DataType, t.MemoryPosition, t.Size, t.BitPosition);
            mem.MemoryPosition += bkMemMapAddr;

            // setData is passed on unchanged, and converting it to the entry's type is left to
            // DataManager.SetData.
            dataManager.SetData(mem, setData);
        }
    }
}
