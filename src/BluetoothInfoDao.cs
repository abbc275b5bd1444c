using System;

namespace LanreVel
{
    /// <summary>
    /// Define the bit position of the data called in the memory map
    /// </summary>
    /// <remarks></remarks>
    internal class BluetoothInfoDao
    {
        /// <summary>Item ID to be managed by the Data Access Object for Bluetooth information</summary>
        internal enum DaoItemId : int
        {
            BTFunction
        }

        /// <summary>Memory map table</summary>
        private System.Collections.Generic.Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        /// <summary>Create a new instance</summary>
        internal BluetoothInfoDao()
        {
            createMemoryMapTable();
        }

        /// <summary>Create a memory map table</summary>
        private void createMemoryMapTable()
        {
            _MemoryMapTable = new System.Collections.Generic.Dictionary<DaoItemId, MemoryMapTableData>
            {
                {DaoItemId.BTFunction, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0, 2, 6) },
            };
        }

        /// <summary>Method GetItemData</summary>
        internal object GetItemData(DaoItemId tblId)
        {
            // Only reads validate the ID; SetItemData relies on the dictionary lookup throwing for
            // an unknown ID.
            if (!System.Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                throw new GALVORIOException("Invalid ID");
            }

            DataManager dataManager = DataManagerUtil.GetDataManager();
            UInt16 bkMemMapAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.BluetoothInfo);

            MemoryMapTableData t = _MemoryMapTable[tblId];
            // Works on a copy so that adding the block base address never changes the offset
            // stored in the shared table.
            MemoryMapTableData mem = new MemoryMapTableData(t.DataType, t.MemoryPosition, t.Size, t.BitPosition);
            mem.MemoryPosition += bkMemMapAddr;

            return dataManager.GetData(mem);
        }

        /// <summary>SetItemData method</summary>
        internal void SetItemData(DaoItemId tblId, object setData)
        {
            DataManager dataManager = DataManagerUtil.GetDataManager();
            UInt16 bkMemMapAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.BluetoothInfo);

            MemoryMapTableData t = _MemoryMapTable[tblId];
            MemoryMapTableData mem = new MemoryMapTableData(t.DataType, t.MemoryPosition, t.Size, t.BitPosition);
            mem.MemoryPosition += bkMemMapAddr;

            dataManager.SetData(mem, setData);
        }
    }
}
