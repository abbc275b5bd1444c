using System;

namespace LanreVel
{
    /// <summary>
    /// Title display version information
    /// </summary>
    internal class VersionInfo
    {
        /// <summary>CPU version</summary>
        internal string CPUVer { get; set; }
        /// <summary>DSP version</summary>
        internal string DSPVer { get; set; }

        internal VersionInfo()
        {
            CPUVer = "--.--";
            DSPVer = "--.--";
        }

    }

    /// <summary>
    /// Define the memory map address of the version data
    /// </summary>
    /// <remarks></remarks>
    internal class VersionDao
    {
        /// <summary>Item ID to be managed by the Data Access Object for Version</summary>
        internal enum DaoItemId : int
        {
            CPUVertsion,
            DSPVertsion,
            Custom,
        }

        /// <summary>Memory map table</summary>
        private System.Collections.Generic.Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        /// <summary>Create a new instance</summary>
        internal VersionDao()
        {
            createMemoryMapTable();
        }

        /// <summary>Create a memory map table</summary>
        private void createMemoryMapTable()
        {
            _MemoryMapTable = new System.Collections.Generic.Dictionary<DaoItemId, MemoryMapTableData>
            {
                {DaoItemId.CPUVertsion, new MemoryMapTableData(MemoryMapTable.ConvType.BCD,  0, 2) },
                {DaoItemId.DSPVertsion, new MemoryMapTableData(MemoryMapTable.ConvType.BCD, 12, 2) },
                {DaoItemId.Custom, new MemoryMapTableData(MemoryMapTable.ConvType.Byte,  5, 1) },
            };
        }

        /// <summary>Method GetTitleDispData the vertsion</summary>
        internal VersionInfo GetTitleDispData()
        {
            VersionInfo vInfo = new VersionInfo();

            // Check the sender information availability
            if (!DataManagerUtil.GetDataManager().ReadRadio)
            {
                return vInfo;
            }

            string strVer = Convert.ToString(GetItemData(DaoItemId.CPUVertsion));
            // A result that is not four digits keeps the "--.--" placeholder.
            if (strVer.Length == 4)
            {
                vInfo.CPUVer = string.Format("{0}.{1}", strVer.Substring(0, 2), strVer.Substring(2));
            }

            strVer = Convert.ToString(GetItemData(DaoItemId.DSPVertsion));
            if (strVer.Length == 4)
            {
                vInfo.DSPVer = string.Format("{0}.{1}",strVer.Substring(0, 2), strVer.Substring(2));
            }

            return vInfo;
        }

        /// <summary>Method GetItemData</summary>
        internal object GetItemData(DaoItemId tblId)
        {
            DataManager dataManager = DataManagerUtil.GetDataManager();

            return GetItemData(tblId, dataManager);
        }

        /// <summary>Method GetItemData</summary>
        internal object GetItemData(DaoItemId tblId, DataManager dataManager)
        {
            if (!System.Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                throw new GALVORIOException("Invalid ID");
            }

            UInt16 bkMemMapAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.Version);

            MemoryMapTableData t = _MemoryMapTable[tblId];
            MemoryMapTableData mem = new MemoryMapTableData(t.DataType, t.MemoryPosition, t.Size, t.BitPosition);
            mem.MemoryPosition += bkMemMapAddr;

            return dataManager.GetData(mem);
        }

        /// <summary>
        /// Check the customization destination judgment data
        /// </summary>
        /// <param name="chkData">check data</param>
        /// <returns></returns>
        internal bool ChkCustomData(byte[] chkData)
        {
            // The check arrays are read directly through a standalone DataManager, so the table
            // offsets are used without the Version block base.
            DataManager dataManager = new DataManager(chkData);
            MemoryMapTableData mem = _MemoryMapTable[DaoItemId.Custom];

            // A zero custom byte means no customization; any nonzero value counts as customized.
            if (Convert.ToByte(dataManager.GetData(mem)) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check the DCR correspondence version data (DCR only)
        /// </summary>
        /// <param name="chkData">check data</param>
        /// <returns></returns>
        internal bool ChkDCRVersionData(byte[] chkData)
        {
            bool retVal = false;

            DataManager dataManager = new DataManager(chkData);
            MemoryMapTableData mem = _MemoryMapTable[DaoItemId.DSPVertsion];

            string strVer = Convert.ToString(dataManager.GetData(mem));
            if (strVer.Length == 4)
            {
                // Only DSP version digits exactly "0304" are accepted.
                retVal = strVer.Equals("0304");
            }

            return retVal;
        }
    }
}
