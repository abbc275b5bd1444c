/*
 * Reads and writes fixed-layout setting records in the memory image that DataManager holds:
 * digital ID flags, incoming-call actions, tag strings, allocation bits, short messages and
 * expansion menu entries. Each Dao keeps a table of MemoryMapTableData templates whose positions
 * are relative to the start of one record. To reach a record it adds the block base from
 * MemoryMapTable.getMemMapBlockAddr to the offset DataManager.GetListMemoryPosition returns for
 * the index and record size, shifts a copy of the template by that amount, and passes the copy to
 * DataManager.GetData or SetData. TagAutoConvFormat turns a sample label into the number and text
 * formats that TagDataDao.SetAutoTagData writes into consecutive tag slots, so GetTagFormatInfo
 * has to succeed before those formats are used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Management;
using System.Reflection;

namespace LanreVel
{
    #region Dao
    /// <summary>
    /// Maps the 256 two-byte digital ID records onto DigitalID objects and writes single fields
    /// back.
    /// </summary>
    internal class DigitalIDDao
    {
        /// <summary>
        /// Keys of the layout table. GetDigitalIDData and SetItemData look fields up by these
        /// values, so each one needs an entry in createMemoryMapTable.
        /// </summary>
        internal enum DaoItemId
        {
            UsedFlg,
            CallMode,
            AllMode,
            Emergency,
            IncomAction
        }
        /// <summary>
        /// Per-record layout templates. Positions are relative to the record start and are never
        /// shifted in place, so the table can be shared by every read and write.
        /// </summary>
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;
        /// <summary>
        /// Record stride in bytes. The table uses offsets 0 and 1, so a field placed at offset 2 or
        /// beyond would overlap the next record.
        /// </summary>
        internal const int DATA_SIZE = 2;
        internal const int DATA_NUM = 256;

        internal DigitalIDDao()
        {
            createMemoryMapTable();
        }

        /// <summary>
        /// The four flags sit in bits 0 to 3 of byte 0 of the record, and IncomAction takes the
        /// whole of byte 1.
        /// </summary>
        private void createMemoryMapTable()
        {
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
            {
                { DaoItemId.UsedFlg,    new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 0) },
                { DaoItemId.CallMode,   new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 1) },
                { DaoItemId.AllMode,    new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 2) },
                { DaoItemId.Emergency,  new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 3) },
                { DaoItemId.IncomAction,new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 1, 1) }
            };
        }

        /// <summary>
        /// Reads entries 0 to DATA_NUM-1 in order, so list position equals Index.
        /// </summary>
        internal List<DigitalID> GetDigitalIDListData()
        {
            List<DigitalID> retList = new List<DigitalID>();

            int indexcnt = 0;

            for (int i = 0; i < DATA_NUM; i++)
            {
                retList.Add(GetDigitalIDData(i));
                indexcnt++;
            }

            return retList;
        }

        /// <summary>
        /// Returns null when the position lookup yields -1. Otherwise it fills a new DigitalID by
        /// visiting every table entry, so a field missing from the table keeps the DigitalID
        /// default.
        /// </summary>
        internal DigitalID GetDigitalIDData(int index)
        {
            int memBlockAddr = getDigitalIDDataMemoryPosition(index);

            if (memBlockAddr == -1)
            {
                return null;
            }

            DataManager dm = DataManagerUtil.GetDataManager();
            DigitalID retData = new DigitalID();

            retData.Index = index;

            foreach (var data in _MemoryMapTable)
            {
                // Works on a copy because the += below would otherwise move the shared template,
                // and every later read or write would land one record further on.
                MemoryMapTableData wData = new MemoryMapTableData(data.Value.DataType, data.Value.MemoryPosition, data.Value.Size, data.Value.BitPosition);
                wData.MemoryPosition += memBlockAddr;
                switch (data.Key)
                {
                    case DaoItemId.UsedFlg:
                        // 使用フラグチェック
                        retData.UsedFlg = Convert.ToBoolean(dm.GetData(wData));
                        break;
                    case DaoItemId.CallMode:
                        retData.CallMode = Convert.ToBoolean(dm.GetData(wData));
                        break;
                    case DaoItemId.AllMode:
                        retData.AllMode = Convert.ToBoolean(dm.GetData(wData));
                        break;
                    case DaoItemId.Emergency:
                        retData.Emergency = Convert.ToBoolean(dm.GetData(wData));
                        break;
                    case DaoItemId.IncomAction:
                        retData.IncomAction = Convert.ToByte(dm.GetData(wData));
                        break;
                }
            }

            return retData;
        }

        /// <summary>
        /// Returns the absolute start of a record, or -1 when index is greater than DATA_NUM.
        /// </summary>
        private int getDigitalIDDataMemoryPosition(int index)
        {
            int ret = -1;

            if (index > DATA_NUM)
            {
                return ret;
            }
            DataManager dm = DataManagerUtil.GetDataManager();
            ushort strDefAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.DigitalID);

            // The record offset comes from DataManager and is then added to the block base.
            int targetMemoryPos = dm.GetListMemoryPosition(index, DATA_SIZE);

            ret = strDefAddr + targetMemoryPos;

            return ret;
        }

        /// <summary>
        /// Writes one field of one record. When the position lookup gives -1 it returns without
        /// writing anything. The object is handed to SetData as given, with no conversion here.
        /// </summary>
        internal void SetItemData(int index, DaoItemId item, object setData)
        {
            int memBlockAddr = getDigitalIDDataMemoryPosition(index);

            if (memBlockAddr == -1)
            {
                return;
            }

            // The indexer throws KeyNotFoundException for an item that has no layout entry.
            MemoryMapTableData wData = _MemoryMapTable[item];
            MemoryMapTableData sData = new MemoryMapTableData(wData.DataType, wData.MemoryPosition, wData.Size, wData.BitPosition);

            sData.MemoryPosition += memBlockAddr;
            DataManagerUtil.GetDataManager().SetData(sData, setData);
        }

    }

    /// <summary>
    /// Plain holder for one incoming-action record. Only Display gets an explicit initial value,
    /// and the byte fields start at 0.
    /// </summary>
    internal class IncomAction
    {
        internal int Index
        { get; set; }
        internal Boolean Display
        { get; set; }
        internal byte LedColor
        { get; set; }
        internal byte LedAction
        { get; set; }
        internal byte CallAlertCount
        { get; set; }
        internal byte CallAlertAction
        { get; set; }
        internal byte CallAlertBeep
        { get; set; }
        internal byte AbsenceMode
        { get; set; }
        internal byte AbsenceAlert
        { get; set; }
        internal byte AbsenceBeep
        { get; set; }

        internal IncomAction()
        {
            Display = false;
        }
    }
    
    /// <summary>
    /// Maps the 12 four-byte incoming-action records the same way DigitalIDDao does, with a field
    /// getter that returns an int.
    /// </summary>
    internal class IncomActionDao
    {
        internal enum DaoItemId
        {
            Display,
            LedColor,
            LedAction,
            CallAlertAction,
            CallAlertCount,
            CallAlertBeep,
            AbsenceMode,
            AbsenceAlert,
            AbsenceBeep
        }
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;
        /// <summary>
        /// Four bytes per record, matching the table offsets 0 to 3.
        /// </summary>
        internal const int DATA_SIZE = 4;
        internal const int DATA_NUM = 12;

        internal IncomActionDao()
        {
            createMemoryMapTable();
        }

        /// <summary>
        /// Byte 0 holds Display in bit 0. Byte 1 holds LedColor at bit position 0 and LedAction at
        /// 4. Byte 2 holds CallAlertCount at 0, CallAlertAction at 2 and CallAlertBeep at 4. Byte 3
        /// holds AbsenceMode at 0, AbsenceAlert at 2 and AbsenceBeep at 4. Fields sharing a byte
        /// are told apart only by these bit positions.
        /// </summary>
        private void createMemoryMapTable()
        {
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
            {
                { DaoItemId.Display,            new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 0) },
                { DaoItemId.LedColor,           new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 1, 4, 0) },
                { DaoItemId.LedAction,          new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 1, 4, 4) },
                { DaoItemId.CallAlertAction,    new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 2, 2, 2) },
                { DaoItemId.CallAlertCount,     new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 2, 2, 0) },
                { DaoItemId.CallAlertBeep,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 2, 4, 4) },
                { DaoItemId.AbsenceMode,        new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 3, 2, 0) },
                { DaoItemId.AbsenceAlert,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 3, 2, 2) },
                { DaoItemId.AbsenceBeep,        new MemoryMapTableData(MemoryMapTable.ConvType.Bit , 3, 4, 4) }
            };
        }

        /// <summary>
        /// Reads records 0 to DATA_NUM-1 in order.
        /// </summary>
        internal List<IncomAction> GetIncomActionListData()
        {
            List<IncomAction> retList = new List<IncomAction>();

            int indexcnt = 0;

            for (int i = 0; i < DATA_NUM; i++)
            {
                retList.Add(GetIncomActionData(i));
                indexcnt++;
            }

            return retList;
        }

        /// <summary>
        /// Returns null when the lookup gives -1. Otherwise it converts every field with
        /// Convert.ToBoolean or Convert.ToByte, whatever boxed type GetData returns.
        /// </summary>
        internal IncomAction GetIncomActionData(int index)
        {
            int memBlockAddr = getIncomActionDataMemoryPosition(index);

            if (memBlockAddr == -1)
            {
                return null;
            }

            DataManager dm = DataManagerUtil.GetDataManager();
            IncomAction retData = new IncomAction();

            foreach (var data in _MemoryMapTable)
            {
                // A copy again, so the shared template keeps its relative position.
                MemoryMapTableData wData = new MemoryMapTableData(data.Value.DataType, data.Value.MemoryPosition, data.Value.Size, data.Value.BitPosition);
                wData.MemoryPosition += memBlockAddr;
                switch (data.Key)
                {
                    case DaoItemId.Display:
                        retData.Display = Convert.ToBoolean(dm.GetData(wData));
                        break;
                    case DaoItemId.LedColor:
                        retData.LedColor = Convert.ToByte(dm.GetData(wData));
                        break;
                    case DaoItemId.LedAction:
                        retData.LedAction = Convert.ToByte(dm.GetData(wData));
                        break;
                    case DaoItemId.CallAlertAction:
                        retData.CallAlertAction = Convert.ToByte(dm.GetData(wData));
                        break;
                    case DaoItemId.CallAlertCount:
                        retData.CallAlertCount = Convert.ToByte(dm.GetData(wData));
                        break;
                    case DaoItemId.CallAlertBeep:
                        retData.CallAlertBeep = Convert.ToByte(dm.GetData(wData));
                        break;
                    case DaoItemId.AbsenceMode:
                        retData.AbsenceMode = Convert.ToByte(dm.GetData(wData));
                        break;
                    case DaoItemId.AbsenceAlert:
                        retData.AbsenceAlert = Convert.ToByte(dm.GetData(wData));
                        break;
                    case DaoItemId.AbsenceBeep:
                        retData.AbsenceBeep = Convert.ToByte(dm.GetData(wData));
                        break;
                }
            }

            return retData;
        }

        /// <summary>
        /// Same rule as the DigitalID lookup: -1 only when index is greater than DATA_NUM.
        /// </summary>
        private int getIncomActionDataMemoryPosition(int index)
        {
            int ret = -1;

            if (index > DATA_NUM)
            {
                return ret;
            }
            DataManager dm = DataManagerUtil.GetDataManager();
            ushort strDefAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.IncomAction);

            int targetMemoryPos = dm.GetListMemoryPosition(index, DATA_SIZE);

            ret = strDefAddr + targetMemoryPos;

            return ret;
        }

        /// <summary>
        /// Returns one field as an int. Throws GALVORIOException for an ID outside DaoItemId.
        /// </summary>
        internal int GetIncomAction(DaoItemId id, int rowNo)
        {
            if (Enum.IsDefined(typeof(DaoItemId), id) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }

            DataManager dm = DataManagerUtil.GetDataManager();

            int memBlockAddr = getIncomActionDataMemoryPosition(rowNo);

            // The template is copied before shifting for the same reason as in GetIncomActionData.
            MemoryMapTableData wData = _MemoryMapTable[id];
            MemoryMapTableData sData = new MemoryMapTableData(wData.DataType, wData.MemoryPosition, wData.Size, wData.BitPosition);

            sData.MemoryPosition += memBlockAddr;

            // Unboxes the GetData result straight to int, unlike the list read, which goes through
            // Convert.
            return (int)dm.GetData(sData);
        }

        /// <summary>
        /// Behaves like DigitalIDDao.SetItemData: it does nothing on a -1 position and passes the
        /// value through unchanged.
        /// </summary>
        internal void SetItemData(int index, DaoItemId item, object setData)
        {
            int memBlockAddr = getIncomActionDataMemoryPosition(index);

            if (memBlockAddr == -1)
            {
                return;
            }

            MemoryMapTableData wData = _MemoryMapTable[item];
            MemoryMapTableData sData = new MemoryMapTableData(wData.DataType, wData.MemoryPosition, wData.Size, wData.BitPosition);

            sData.MemoryPosition += memBlockAddr;
            DataManagerUtil.GetDataManager().SetData(sData, setData);
        }
    }

    /// <summary>
    /// One tag slot as shown in a list, with Index holding the slot number inside its kind.
    /// </summary>
    internal class TagData
    {
        internal int Index
        { get; set; }
        internal string Tag
        { get; set; }

        internal TagData()
        {
            Tag = string.Empty;
        }
    }
    
    /// <summary>
    /// Reads and writes the 16-byte tag strings of five kinds. Each kind has its own block address
    /// and slot count, and the class can also fill slots with consecutive numbered labels.
    /// </summary>
    internal class TagDataDao
    {
        internal enum TagID
        {
            Ch,
            DigitalID,
            AnalogID,
            DigitalIDExp,
            Other,
        }

        internal enum TagOtherID
        {
            StartMsg,
            EmergencyCall,
            EmergencyIncom,
            Scan,
            ScanDispCustum,
        }

        /// <summary>
        /// Each slot is 16 bytes, while generated labels are fitted to DISP_DATA_SIZE (14) before
        /// they are written.
        /// </summary>
        internal const int DATA_SIZE = 16;
        internal const int DISP_DATA_SIZE = 14;

        /// <summary>
        /// Takes the slot count by position, using the TagID ordinal as an index into the
        /// dictionary values. For example, DigitalIDExp has ordinal 3 and yields 512. This only
        /// holds while the initializer lists the kinds in TagID order.
        /// </summary>
        private int getTagNum(TagID tagId)
        {
            if (Enum.IsDefined(typeof(TagID), tagId) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }

            List<int> keyList = new List<int>(_TagMemoryMapTable.Values);
            return keyList[(int)tagId];
        }

        /// <summary>
        /// Maps each kind to its block base. An undefined value throws first, so the 0 default is
        /// not returned for an undefined value.
        /// </summary>
        private ushort getTagAddress(TagID tagId)
        {
            if (Enum.IsDefined(typeof(TagID), tagId) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }

            ushort address = 0;
            switch (tagId)
            {
                case TagID.Ch:
                    address = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.TagCH);
                    break;
                case TagID.DigitalID:
                    address = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.TagDigitalID);
                    break;
                case TagID.AnalogID:
                    address = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.TagAnalogID);
                    break;
                case TagID.DigitalIDExp:
                    address = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.TagDigitalExpID);
                    break;
                case TagID.Other:
                    address = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.TagOther);
                    break;
            }

            return address;
        }

        /// <summary>
        /// Builds one TagData for every slot of the kind, from 0 to count-1.
        /// </summary>
        internal List<TagData> GetTagListData(TagID tagId)
        {
            List<TagData> retList = new List<TagData>();

            int tagNum = getTagNum(tagId);
            ushort tagAddress = getTagAddress(tagId);

            for (int i = 0; i < tagNum; i++)
            {
                TagData setData = new TagData();
                setData.Index = i;
                setData.Tag = GetTagData(tagAddress, i);
                retList.Add(setData);
            }

            return retList;
        }

        /// <summary>
        /// Reads a slot from a block base the caller supplies. No slot-count check is made here.
        /// </summary>
        internal string GetTagData(ushort memoryBlockPosition, int number)
        {
            DataManager dm = DataManagerUtil.GetDataManager();
            int tagMemPos = dm.GetListMemoryPosition(number, TagDataDao.DATA_SIZE);

            MemoryMapTableData wData = new MemoryMapTableData(MemoryMapTable.ConvType.String, memoryBlockPosition + tagMemPos, TagDataDao.DATA_SIZE);
            
            return (string)dm.GetData(wData);
        }

        /// <summary>
        /// Returns an empty string when number is greater than the kind's slot count, and otherwise
        /// reads the 16-byte string at the slot's position.
        /// </summary>
        internal string GetTagData(TagID tagId, int number)
        {
            int tagNum = getTagNum(tagId);

            if (number > tagNum)
            {
                return string.Empty;
            }

            ushort tagAddress = getTagAddress(tagId);
            DataManager dm = DataManagerUtil.GetDataManager();
            int tagMemPos = dm.GetListMemoryPosition(number, TagDataDao.DATA_SIZE);

            MemoryMapTableData wData = new MemoryMapTableData(MemoryMapTable.ConvType.String, tagAddress + tagMemPos, TagDataDao.DATA_SIZE);
            
            return (string)dm.GetData(wData);            
        }

        /// <summary>
        /// Writes the text into slot 'number' of the chosen kind. Throws GALVORIOException for an
        /// unknown kind.
        /// </summary>
        internal void SetTagData(TagID tagId, int number, string setDat)
        {
            if (Enum.IsDefined(typeof(TagID), tagId) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }

            DataManager dm = DataManagerUtil.GetDataManager();
            ushort tagAddress = getTagAddress(tagId);
            // The slot is found from the record offset DataManager returns for the number and
            // DATA_SIZE. No slot-count check is made here.
            int tagMemPos = dm.GetListMemoryPosition(number, DATA_SIZE);

            MemoryMapTableData sData = new MemoryMapTableData(MemoryMapTable.ConvType.String, tagAddress + tagMemPos, TagDataDao.DATA_SIZE);
                        
            dm.SetData(sData, setDat);
        }

        /// <summary>
        /// Overwrites every slot from startRowIndex to the last slot of the kind with numbered
        /// labels, starting at StartNum. For example, with NumFormat "{0:D3}", AllFormat "CH{0}"
        /// and StartNum 1, the slots get "CH001", "CH002" and so on.
        /// </summary>
        internal void SetAutoTagData(TagID tagId, TagAutoConvFormat tagConvData, int startRowIndex)
        {
            if (Enum.IsDefined(typeof(TagID), tagId) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }

            int tagNum = getTagNum(tagId);
            DataManager dm = DataManagerUtil.GetDataManager();
            ushort tagAddress = getTagAddress(tagId);

            // The counter advances once per slot written, so gaps in the numbering never appear.
            ulong setNum = tagConvData.StartNum;
            for (int i = startRowIndex; i < tagNum; i++)
            {
                int tagMemPos = dm.GetListMemoryPosition(i, TagDataDao.DATA_SIZE);
                MemoryMapTableData sData = new MemoryMapTableData(MemoryMapTable.ConvType.String, tagAddress + tagMemPos, TagDataDao.DATA_SIZE);

                // If GetTagFormatInfo was never called, NumFormat and AllFormat are still empty
                // and every slot is written as an empty string.
                string setStr = string.Format(tagConvData.NumFormat, setNum++);
                // Digits go through ConvHanToZen when the sample used full-width digits, so the
                // generated number matches the sample's width.
                if (tagConvData.HankakuFlg == false)
                {
                    setStr = GALVORIOUtility.ConvHanToZen(setStr);
                }
                // Append
                setStr = string.Format(tagConvData.AllFormat, setStr);
                // GetStringDataConv may rewrite the label in place to fit 14 before the write into
                // the 16-byte slot.
                GALVORIOUtility.GetStringDataConv(ref setStr, DISP_DATA_SIZE);

                dm.SetData(sData, setStr);
            }
        }

        /// <summary>
        /// Numbers only the rows whose ID kind falls in the same group as the start row. Other rows
        /// are left as they are, and the counter does not advance for them. Rows are absolute row
        /// numbers; the memory slot and the idSbt entry are row minus startDataRow.
        /// </summary>
        internal void SetAutoTagData(TagID tagId, TagAutoConvFormat tagConvData, int startRowIndex, List<byte> idSbt, int startDataRow = 0)
        {
            if (Enum.IsDefined(typeof(TagID), tagId) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }

            int tagNum = getTagNum(tagId);
            Dictionary<byte, IdSbt> convIdSbt;
            // Analog IDs use the CD038 code table and the other kinds use CD037, so the same code
            // byte can fall into a different group.
            if (tagId == TagID.AnalogID)
            {
                convIdSbt = CD038ToIdSbt;
            }
            else
            {
                convIdSbt = CD037ToIdSbt;
            }

            DataManager dm = DataManagerUtil.GetDataManager();
            ushort tagAddress = getTagAddress(tagId);

            ulong setNum = tagConvData.StartNum;
            // idSbt holds the code of each data row, so the start row's code is found at
            // startRowIndex minus startDataRow.
            byte startIdSbt = idSbt[startRowIndex - startDataRow];
            // If the start row's code is not in the table, nothing is written.
            if (convIdSbt.ContainsKey(startIdSbt) == false)
            {
                return;
            }
            IdSbt dataGroup = convIdSbt[startIdSbt];

            // i runs over absolute rows, and the last row handled is tagNum + startDataRow - 1.
            // For example, with startDataRow 1 and startRowIndex 3, slots 2 up to tagNum-1 are
            // visited.
            for (int i = startRowIndex; i < tagNum + startDataRow; i++)
            {
                int tagMemPos = dm.GetListMemoryPosition(i - startDataRow, TagDataDao.DATA_SIZE);
                MemoryMapTableData sData = new MemoryMapTableData(MemoryMapTable.ConvType.String, tagAddress + tagMemPos, TagDataDao.DATA_SIZE);

                byte curIdSbt = idSbt[i - startDataRow];
                // A row is numbered only when its code maps to the start row's group. For example,
                // starting from code 0x05 (Individual) in CD037, rows with 0x00 or 0x05 get the
                // next numbers, while rows with 0x01 or an unmapped code keep their text.
                if ((convIdSbt.ContainsKey(curIdSbt) != false) && (convIdSbt[curIdSbt] == dataGroup))
                {
                    string setStr = string.Format(tagConvData.NumFormat, setNum++);
                    if (tagConvData.HankakuFlg == false)
                    {
                        setStr = GALVORIOUtility.ConvHanToZen(setStr);
                    }
                    // Append
                    setStr = string.Format(tagConvData.AllFormat, setStr);
                    GALVORIOUtility.GetStringDataConv(ref setStr, DISP_DATA_SIZE);

                    dm.SetData(sData, setStr);
                }
            }

        }

        #region メモリブロック情報
        /// <summary>
        /// Slot count for each tag kind, listed in TagID order because getTagNum depends on that
        /// order.
        /// </summary>
        private Dictionary<TagID, int> _TagMemoryMapTable = new Dictionary<TagID, int>()
        {
            { TagID.Ch, 100 },
            { TagID.DigitalID, 256 },
            { TagID.AnalogID, 256 },
            { TagID.DigitalIDExp, 512 },
            { TagID.Other, 15 }
        };
        #endregion
        #region ID種別情報
        /// <summary>
        /// Groups that decide which rows are numbered together in the filtering SetAutoTagData.
        /// </summary>
        private enum IdSbt
        {
	        Individual,
	        Group,
	        All,
	        Emergency
        }
        /// <summary>
        /// Display label for each group, kept as stored text.
        /// </summary>
        private Dictionary<IdSbt, string> _DispIDSbt = new Dictionary<IdSbt, string>()
        {
            { IdSbt.Individual, "ｺﾍﾞﾂ" },
            { IdSbt.Group, "ｸﾞﾙｰﾌﾟ" },
            { IdSbt.All, "一斉" },
            { IdSbt.Emergency, "緊急" }
        };
        /// <summary>
        /// Maps CD037 code bytes to groups. Two codes share each of Individual and Group, and codes
        /// not listed belong to no group.
        /// </summary>
        private Dictionary<byte, IdSbt> CD037ToIdSbt = new Dictionary<byte, IdSbt>()
        {
            { 0x00, IdSbt.Individual },
            { 0x01, IdSbt.Group },
            { 0x02, IdSbt.All },
            { 0x03, IdSbt.Emergency },
            { 0x05, IdSbt.Individual },
            { 0x06, IdSbt.Group }
        };
        /// <summary>
        /// The analog code table. Here 0x03 and 0x04 fall back into Individual and Group, and no
        /// code maps to Emergency.
        /// </summary>
        private Dictionary<byte, IdSbt> CD038ToIdSbt = new Dictionary<byte, IdSbt>()
        {
            { 0x00, IdSbt.Individual },
            { 0x01, IdSbt.Group },
            { 0x02, IdSbt.All },
	        { 0x03, IdSbt.Individual },
	        { 0x04, IdSbt.Group },
        };
        
        #endregion
    }
    /// <summary>
    /// Parses a sample label such as "CH001" into the formats and start number used for automatic
    /// tag numbering.
    /// </summary>
    internal class TagAutoConvFormat
    {
        /// <summary>
        /// The sample label. It has to be set before GetTagFormatInfo is called.
        /// </summary>
        public string BaseFormat { get; set; }
        // Properties
        public string MSGFormat { get; set; }
        public string AllFormat { get; set; }
        public string NumFormat { get; set; }
        public ulong StartNum { get; set; }
        public bool HankakuFlg { get; set; }

        /// <summary>
        /// HankakuFlg starts true, so half-width digits are assumed until GetTagFormatInfo finds
        /// reason to switch.
        /// </summary>
        public TagAutoConvFormat()
        {
            MSGFormat = string.Empty;
            AllFormat = string.Empty;
            NumFormat = string.Empty;
            StartNum = 0;
            HankakuFlg = true;
        }

        /// <summary>
        /// Returns false, leaving all formats unchanged, when BaseFormat is null or empty or
        /// contains no digits of either width. Otherwise it fills StartNum, MSGFormat, AllFormat
        /// and NumFormat and returns true.
        /// </summary>
        internal bool GetTagFormatInfo()
        {
            if (string.IsNullOrEmpty(BaseFormat))
            {
                return false;
            }

            //Get Number position
            int numPos;
            int numPos2;
            ushort numLen;
            // Looks for a run of half-width digits and a run of full-width digits. Each search
            // reports where its run starts and how long it is.
            bool hankakuFlg = GALVORIOUtility.GetNumPos(BaseFormat, "[0-9]", out numPos, out numLen);
            ushort numLen2;
            bool zenkakuFlg = GALVORIOUtility.GetNumPos(BaseFormat, "[０-９]", out numPos2, out numLen2);

            if ((hankakuFlg == false) && (zenkakuFlg == false))
            {
                return false;
            }

            // Switches to the full-width run when the half-width run has length 0, or when the
            // half-width start is less than the full-width start. It also clears HankakuFlg in
            // that case.
            if ((numLen == 0) || (numPos < numPos2))
            {
                numPos = numPos2;
                numLen = numLen2;
                HankakuFlg = false;
            }
        

            // Start Number
            string convStr = BaseFormat.Substring(numPos, (ushort)numLen);
            string wStr = string.Empty;
            // A run too long to fit a ulong makes Convert.ToUInt64 throw OverflowException.
            // Full-width digits are converted to half-width before parsing.
            if (HankakuFlg == true)
            {
                StartNum = Convert.ToUInt64(convStr);
                wStr = new string('x', numLen);
            }
            else
            {
                StartNum = Convert.ToUInt64(GALVORIOUtility.ConvZenToHan(convStr));
                wStr = new string('Ｘ', numLen);
            }

            // With numPos 2 and numLen 3 on "CH001", this gives StartNum 1, MSGFormat "CHxxx",
            // AllFormat "CH{0}" and NumFormat "{0:D3}". The D3 format keeps the leading zeros in
            // the generated numbers.
            int rightStr = numPos + numLen;
            // MSG
            this.MSGFormat = BaseFormat.Substring(0, numPos) + wStr + BaseFormat.Substring(rightStr);
            // All
            this.AllFormat = BaseFormat.Substring(0, numPos) + "{0}" + BaseFormat.Substring(rightStr);
            // Num
            this.NumFormat = "{0:D" + numLen.ToString() + "}";

            return true;
        }
    }
    
    /// <summary>
    /// Reads and writes single allocation bits in four bit-map blocks, with the stored bit inverted
    /// relative to the value callers use.
    /// </summary>
    internal class AlllocationDataDao
    {
        internal enum DaoItemId
        {
            CH,
            Scan1,
            Scan2,
            ShortMessage
        }

        private static Dictionary<int, int> _allocationMemoryMapTable = new Dictionary<int,int>()
        {
            { 0x1B60, 100 },
            { 0x01D0, 100 },
            { 0x01DD, 100 },
            { 0x1B84, 10 }
        };

        /// <summary>
        /// The bit for entry number is addressed as BitPosition number from the block base. A
        /// stored 1 is returned as 0, and any other stored value is returned as 1.
        /// </summary>
        internal byte GetAlllocationData(DaoItemId id, int number)
        {
            if (Enum.IsDefined(typeof(DaoItemId), id) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }
            DataManager dm = DataManagerUtil.GetDataManager();
            ushort memoryAddress = getAlllocationMemBlock(id);

            // The whole map is addressed through the bit position, with Size 1 and no per-entry
            // offset added.
            MemoryMapTableData wData = new MemoryMapTableData(MemoryMapTable.ConvType.Bool, memoryAddress, 1, number);

            byte ret = Convert.ToByte(dm.GetData(wData));

            if (ret == 1)
            {
                ret = 0;
            }
            else
            {
                ret = 1;
            }

            return ret;
        }

        internal void SetAlllocationData(DaoItemId id, int number, object setDat)
        {
            if (Enum.IsDefined(typeof(DaoItemId), id) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }

            DataManager dm = DataManagerUtil.GetDataManager();
            ushort memoryAddress = getAlllocationMemBlock(id);

            MemoryMapTableData sData = new MemoryMapTableData(MemoryMapTable.ConvType.Bool, memoryAddress, 1, number);

            // Convert.ToByte throws for values outside 0 to 255 or values that cannot be
            // converted.
            byte writeData = Convert.ToByte(setDat);

            // A 0 from the caller is stored as 1, and any non-zero value is stored as 0, mirroring
            // the inversion in GetAlllocationData.
            if (writeData == 0)
            {
                writeData = 1;
            }
            else
            {
                writeData = 0;
            }
            
            dm.SetData(sData, writeData);
        }

        /// <summary>
        /// Maps each allocation kind to its block base.
        /// </summary>
        private ushort getAlllocationMemBlock(DaoItemId id)
        {
            ushort address = 0x0000;
            switch (id)
            {
                case DaoItemId.CH:
                    address = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ChAlloc);
                    break;

                case DaoItemId.Scan1:
                    address = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.Scan1Alloc);
                    break;

                case DaoItemId.Scan2:
                    address = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.Scan2Alloc);
                    break;

                case DaoItemId.ShortMessage:
                    address = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ShortMessageAlloc);
                    break;
            }

            return address;
        }
    }

    /// <summary>
    /// One short message as shown in a list.
    /// </summary>
    internal class ShortMessage
    {
        internal int Index
        { get; set; }
        internal string Message
        { get; set; }

        internal ShortMessage()
        {
            Message = string.Empty;
        }
    }
    /// <summary>
    /// Reads and writes the 10 short messages, each stored as a 32-byte string.
    /// </summary>
    internal class ShortMessageDao
    {
        internal enum DaoItemId
        {
            Message
        }
        private Dictionary<DaoItemId, MemoryMapTableData> _MenuMemoryMapTable;
        internal const int DATA_SIZE = 32;
        internal const int DATA_NUM = 10;

        internal ShortMessageDao()
        {
            createMemoryMapTable();
        }

        /// <summary>
        /// A single relative entry at offset 0 that spans the whole 32-byte record.
        /// </summary>
        private void createMemoryMapTable()
        {
            _MenuMemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
            {
                { DaoItemId.Message,    new MemoryMapTableData(MemoryMapTable.ConvType.String, 0, DATA_SIZE) }
            };
        }

        /// <summary>
        /// Reads messages 0 to DATA_NUM-1, so list position equals Index.
        /// </summary>
        internal List<ShortMessage> GetShortMessageListData()
        {
            List<ShortMessage> retList = new List<ShortMessage>();

            for (int i = 0; i < DATA_NUM; i++)
            {
                ShortMessage tempData = new ShortMessage();
                string message = GetShortMessage(DaoItemId.Message, i);

                tempData.Index = i;
                tempData.Message = message;
                retList.Add(tempData);
            }

            return retList;
        }

        /// <summary>
        /// Throws for an undefined ID, then shifts a copy of the template to the record position
        /// and returns the string GetData produces.
        /// </summary>
        internal string GetShortMessage(DaoItemId id, int rowNo)
        {
            if (Enum.IsDefined(typeof(DaoItemId), id) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }

            DataManager dm = DataManagerUtil.GetDataManager();

            int memBlockAddr = getShortMessageDataMemoryPosition(rowNo);

            MemoryMapTableData wData = _MenuMemoryMapTable[id];
            MemoryMapTableData sData = new MemoryMapTableData(wData.DataType, wData.MemoryPosition, wData.Size);

            sData.MemoryPosition += memBlockAddr;

            return (string)dm.GetData(sData); ;
        }

        /// <summary>
        /// Gives -1 only when index is greater than DATA_NUM.
        /// </summary>
        private int getShortMessageDataMemoryPosition(int index)
        {
            int ret = -1;

            if (index > DATA_NUM)
            {
                return ret;
            }
            DataManager dm = DataManagerUtil.GetDataManager();
            ushort strDefAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ShortMessage);

            int targetMemoryPos = dm.GetListMemoryPosition(index, DATA_SIZE);

            ret = strDefAddr + targetMemoryPos;

            return ret;
        }

        /// <summary>
        /// Writes the message at setDat.Index. It finds the slot directly from the block base and
        /// DataManager offset, with no range check.
        /// </summary>
        internal void SetShortMessage(ShortMessage setDat)
        {
            DataManager dm = DataManagerUtil.GetDataManager();
            ushort strDefAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ShortMessage);

            int targetMemoryPos = dm.GetListMemoryPosition(setDat.Index, DATA_SIZE);

            MemoryMapTableData wData = _MenuMemoryMapTable[DaoItemId.Message];
            MemoryMapTableData sData = new MemoryMapTableData(wData.DataType, wData.MemoryPosition, wData.Size);

            sData.MemoryPosition += strDefAddr + targetMemoryPos;

            dm.SetData(sData, setDat.Message);
        }
    }

    /// <summary>
    /// One expansion menu entry. Its defaults (0, 0, OFF) are what the list read leaves in place
    /// for an entry whose stored mode is not valid.
    /// </summary>
    internal class ExpansionMenu
    {
        internal int Index
        { get; set; }
        internal byte No
        { get; set; }
        internal byte Release
        { get; set; }
        internal GALVORIOMenuItem.ExpansionMode Mode
        { get; set; }

        internal ExpansionMenu()
        {
            No = 0;
            Release = 0;
            Mode = GALVORIOMenuItem.ExpansionMode.OFF;
        }
    }
    
    /// <summary>
    /// Reads and writes the two-byte expansion menu records. There is one record for each item in
    /// GALVORIOMenuItem.ExpansionMenu.
    /// </summary>
    internal class ExpansionMenuDao
    {
        internal enum DaoItemId
        {
            No,
            Release,
            Mode
        }
        private Dictionary<DaoItemId, MemoryMapTableData> _ExpansionMenuMemoryMapTable;
        /// <summary>
        /// Two bytes per record: byte 0 holds No, and byte 1 holds Release at bit position 4 and
        /// Mode at bit position 0.
        /// </summary>
        internal const int EXPMENU_SIZE = 2;

        internal ExpansionMenuDao()
        {
            createExpansionMenuMemoryMapTable();
        }

        private void createExpansionMenuMemoryMapTable()
        {
            _ExpansionMenuMemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
            {
                { DaoItemId.No,         new MemoryMapTableData(MemoryMapTable.ConvType.Int, 0, 1) },
                { DaoItemId.Release,    new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 1, 4, 4) },
                { DaoItemId.Mode,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 1, 4, 0) }
            };
        }

        /// <summary>
        /// One entry per item in GALVORIOMenuItem.ExpansionMenu, in the same order.
        /// </summary>
        internal List<ExpansionMenu> GetExpansionMenuListData()
        {
            List<ExpansionMenu> retList = new List<ExpansionMenu>();

            for (int i = 0; i < GALVORIOMenuItem.ExpansionMenu.Count; i++)
            {
                ExpansionMenu tempData = new ExpansionMenu();
                tempData.Index = i;
                // チェック
                byte rData = GetExpansionMenu(DaoItemId.Release, i);
                byte rMode = GetExpansionMenu(DaoItemId.Mode, i);
                // Takes the stored values only when the mode byte is a defined ExpansionMode
                // value. Otherwise No, Release and Mode keep their constructor defaults, even
                // though Release was already read.
                if (Enum.IsDefined(typeof(GALVORIOMenuItem.ExpansionMode), rMode))
                {
                    tempData.No = GetExpansionMenu(DaoItemId.No, i);
                    tempData.Release = rData;
                    tempData.Mode = (GALVORIOMenuItem.ExpansionMode)rMode;
                }

                retList.Add(tempData);
            }

            return retList;
        }

        /// <summary>
        /// Returns one field as a byte. Throws GALVORIOException for an ID outside DaoItemId.
        /// </summary>
        internal byte GetExpansionMenu(DaoItemId id, int rowNo)
        {
            if (Enum.IsDefined(typeof(DaoItemId), id) == false)
            {
                throw new GALVORIOException("Invalid ID");
            }

            DataManager dm = DataManagerUtil.GetDataManager();

            int memBlockAddr = getExpansionMenuDataMemoryPosition(rowNo);

            MemoryMapTableData wData = _ExpansionMenuMemoryMapTable[id];
            MemoryMapTableData sData = new MemoryMapTableData(wData.DataType, wData.MemoryPosition, wData.Size, wData.BitPosition);

            sData.MemoryPosition += memBlockAddr;

            // Convert.ToByte throws OverflowException if the stored value is outside 0 to 255.
            return Convert.ToByte(dm.GetData(sData));
        }

        /// <summary>
        /// Gives -1 only when index is greater than the expansion menu item count.
        /// </summary>
        private int getExpansionMenuDataMemoryPosition(int index)
        {
            int ret = -1;

            if (index > GALVORIOMenuItem.ExpansionMenu.Count)
            {
                return ret;
            }
            DataManager dm = DataManagerUtil.GetDataManager();
            ushort strDefAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ExpansionMenu);

            int targetMemoryPos = dm.GetListMemoryPosition(index, EXPMENU_SIZE);

            ret = strDefAddr + targetMemoryPos;

            return ret;
        }

        /// <summary>
        /// Writes No and Mode for record setDat.Index and leaves Release as stored.
        /// </summary>
        internal void SetExpansionMenu(ExpansionMenu setDat)
        {
            DataManager dm = DataManagerUtil.GetDataManager();
            ushort strDefAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ExpansionMenu);

            int targetMemoryPos = dm.GetListMemoryPosition(setDat.Index, EXPMENU_SIZE);

            MemoryMapTableData wData = _ExpansionMenuMemoryMapTable[DaoItemId.No];
            MemoryMapTableData sData = new MemoryMapTableData(wData.DataType, wData.MemoryPosition, wData.Size);
            sData.MemoryPosition += strDefAddr + targetMemoryPos;
            // No is written as an int because its template uses ConvType.Int.
            dm.SetData(sData, (int)setDat.No);

            wData = _ExpansionMenuMemoryMapTable[DaoItemId.Mode];
            sData = new MemoryMapTableData(wData.DataType, wData.MemoryPosition, wData.Size);
            sData.MemoryPosition += strDefAddr + targetMemoryPos;
            // The enum is cast through byte to int before the write.
            dm.SetData(sData, (int)(byte)setDat.Mode);
        }
    }

    /// <summary>
    /// Holds an index and a code value, and Code starts at 0.
    /// </summary>
    internal class EncryptionId
    {
        internal int Index
        { get; set; }
        internal int Code
        { get; set; }

        internal EncryptionId()
        {
            Code = 0;
        }
    }
    #endregion
}
