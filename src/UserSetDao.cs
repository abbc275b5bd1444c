/*
 * Reads and writes user setting items, four password enable flags and three passwords, at fixed
 * positions in the UserSet block of the shared DataManager. The constructor builds the position
 * table once. Each access copies an entry, adds the block's start address and calls GetData or
 * SetData.
 */
using System;

namespace LanreVel
{
    /// <summary>
    /// Define the bit position of the data called in the memory map
    /// </summary>
    /// <remarks></remarks>
    internal class UserSetDao
    {
        /// <summary>Item ID to be managed by the Data Access Object for user settings</summary>
        internal enum DaoItemId : int
        {
            SetmenuPass,
            CallmenuPass,
            ServicemenuPass,
            StartupPass,
            MenuPassword,
            StartupPassword,
            RemotePassword
        }


        /// <summary>Memory map table</summary>
        private System.Collections.Generic.Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        /// <summary>Create a new instance</summary>
        internal UserSetDao()
        {
            createMemoryMapTable();
        }

        /// <summary>Create a memory map table</summary>
        private void createMemoryMapTable()
        {
            // SetmenuPass, CallmenuPass, ServicemenuPass and StartupPass share byte offset 1 at
            // bit positions 5, 6, 4 and 3, so enum order is not bit order. The three passwords are
            // 4-byte BCD fields at offsets 12, 16 and 24, and offsets 20 to 23 are not mapped by
            // this table.
            _MemoryMapTable = new System.Collections.Generic.Dictionary<DaoItemId, MemoryMapTableData>
            {
                {DaoItemId.SetmenuPass, new MemoryMapTableData(MemoryMapTable.ConvType.Bool,  1, 1, 5) },
                {DaoItemId.CallmenuPass, new MemoryMapTableData(MemoryMapTable.ConvType.Bool,  1, 1, 6) },
                {DaoItemId.ServicemenuPass, new MemoryMapTableData(MemoryMapTable.ConvType.Bool,  1, 1, 4) },
                {DaoItemId.StartupPass, new MemoryMapTableData(MemoryMapTable.ConvType.Bool,  1, 1, 3) },
                {DaoItemId.MenuPassword, new MemoryMapTableData(MemoryMapTable.ConvType.BCD, 12, 4) },
                {DaoItemId.StartupPassword, new MemoryMapTableData(MemoryMapTable.ConvType.BCD, 16, 4) },
                {DaoItemId.RemotePassword, new MemoryMapTableData(MemoryMapTable.ConvType.BCD, 24, 4) },
            };
        }

        /// <summary>Method GetItemData</summary>
        internal object GetItemData(DaoItemId tblId)
        {
            // Rejects out-of-range casts of DaoItemId. Every defined ID has a table entry, so the
            // lookup below cannot miss.
            if (!System.Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                throw new GALVORIOException("Invalid ID");
            }

            DataManager dataManager = DataManagerUtil.GetDataManager();
            UInt16 bkMemMapAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.UserSet);

            MemoryMapTableData t = _MemoryMapTable[tblId];
            MemoryMapTableData mem = new MemoryMapTableData(t.DataType, t.MemoryPosition, t.Size, t.BitPosition);
            // Example: StartupPassword at offset 16, in a block starting at B, is read at B + 16,
            // while the table entry itself keeps 16.
            mem.MemoryPosition += bkMemMapAddr;

            return dataManager.GetData(mem);
        }

        /// <summary>SetItemData method</summary>
        internal void SetItemData(DaoItemId tblId, object setData)
        {
            // No ID check runs here, so an undefined ID surfaces as KeyNotFoundException from the
            // dictionary.
            DataManager dataManager = DataManagerUtil.GetDataManager();
            UInt16 bkMemMapAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.UserSet);

            MemoryMapTableData t = _MemoryMapTable[tblId];
            MemoryMapTableData mem = new MemoryMapTableData(t.DataType, t.MemoryPosition, t.Size, t.BitPosition);
            mem.MemoryPosition += bkMemMapAddr;

            dataManager.SetData(mem, setData);
        }
    }
}
