/*
 * Reads and writes a table of DATA_NUM analog ID records, each DATA_SIZE bytes long, in the
 * AnalogID block of the memory image held by the DataManager from DataManagerUtil.GetDataManager.
 * _MemoryMapTable gives each field's position inside one record. Every access first turns a record
 * index into an absolute start with getAnalogIDDataMemoryPosition, adds that start to a new
 * MemoryMapTableData, and passes the result to DataManager.GetData or SetData. Records come back
 * as AnalogID objects: one at a time, as a full list, or through a scan for the first matching
 * group record.
 */
using System.Collections.Generic;
using LanreVel;

namespace LanreVel
{
    /*
     * アナログIDのデータ
     */
    internal class AnalogID
    {
        /// <summary>
        /// Record number in the table, 0 to DATA_NUM - 1, set by GetAnalogIDData from the index it
        /// was asked for.
        /// </summary>
        internal int Index { get; set; }
        internal bool UsedFlg { get; set; }
        internal bool CallMode { get; set; }
        internal bool AllMode { get; set; }
        internal byte IncomAction { get; set; }
        /// <summary>
        /// Only UsedFlg is assigned here. The other flags keep the C# default of false, and
        /// IncomAction keeps 0, until GetAnalogIDData fills them from memory.
        /// </summary>
        internal AnalogID()
        {
            //デフォルトはOFF
            this.UsedFlg = false;
        }
    }

    /*
     * アナログIDテーブルの構造
     */
    internal class AnalogIDDao
    {
        /// <summary>
        /// Keys of _MemoryMapTable and the item argument of SetItemData. Each member has a table
        /// entry, so the dictionary lookup finds every defined value.
        /// </summary>
        internal enum DaoItemId
        {
            UsedFlg,
            CallMode,
            AllMode,
            IncomAction,
        }
        /// <summary>
        /// Field layout shared by all records. Positions are offsets inside one record, not
        /// addresses. Reads and writes build new objects from these entries, so the entries
        /// themselves stay record-relative.
        /// </summary>
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;
        /// <summary>
        /// The three flags sit at bit positions 0 to 2 of record offset 0, and IncomAction sits at
        /// offset 1. A record therefore uses both of its DATA_SIZE bytes.
        /// </summary>
        internal const int DATA_SIZE = 2;
        internal const int DATA_NUM = 256;
        /*
         * コンストラクタ
         */
        internal AnalogIDDao()
        {
            createMemoryMapTable();
        }

        private void createMemoryMapTable()
        {
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
            {
                { DaoItemId.UsedFlg, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 0) },
                { DaoItemId.CallMode, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 1) },
                { DaoItemId.AllMode, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 2) },
                { DaoItemId.IncomAction, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 1, 1) }
            };
        }

        /*
         * 1つ目の有効なグループのIDを返す
         */
        internal bool GetAnalogIDGrpStart(out int grpID)
        {
            // grpID stays 0 when nothing matches, and 0 is also a valid index, so callers must
            // check the return value rather than grpID.
            grpID = 0;
            // Scans in index order and stops at the lowest matching index. Indices stay in range,
            // so GetAnalogIDData never returns null inside this loop.
            for (int index = 0; index < DATA_NUM; index++)
            {
                AnalogID data = GetAnalogIDData(index);
                // Matches the first group record in use: UsedFlg clear (a set flag marks the
                // record unused), CallMode set and AllMode clear.
                if (!data.UsedFlg && data.CallMode && !data.AllMode)
                {
                    grpID = index;
                    return true;
                }
            }
            return false;
        }

        /*
         * 読み込んだリストデータを返す
         */
        internal List<AnalogID> GetAnalogIDListData()
        {
            List<AnalogID> retData = new List<AnalogID>();

            // Reads every record in index order, so list position i holds the record whose Index
            // is i. Each record costs four field reads, 1024 in all.
            for (int index = 0; index < DATA_NUM; index++)
            {
                retData.Add(GetAnalogIDData(index));
            }

            return retData;
        }

        /*
         * 指定したインデックスのデータを返す
         * もしアドレスが不正な場合は戻り値はnullになる
         */
        internal AnalogID GetAnalogIDData(int index)
        {
            // Yields -1 for an index outside 0 to DATA_NUM - 1, for example 256 or -1, and the
            // method then returns null without touching memory.
            int memPos = getAnalogIDDataMemoryPosition(index);
            //アドレスが不正な場合
            if (memPos == -1)
            {
                return null;
            }

            DataManager dataManager = DataManagerUtil.GetDataManager();

            AnalogID retAnalog = new AnalogID();
            retAnalog.Index = index;

            foreach (KeyValuePair<DaoItemId, MemoryMapTableData> pair in _MemoryMapTable)
            {
                //IDから情報を取得し、格納したい場所を把握する
                MemoryMapTableData memMapData = pair.Value;
                // A new object receives the absolute offset. Adding memPos to the table entry
                // itself would shift it for every later call.
                MemoryMapTableData tmpMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
                tmpMemMapData.MemoryPosition += memPos;

                //実際に読み込む
                switch (pair.Key)
                {
                    case DaoItemId.UsedFlg:
                        // GetData returns object, so each field is converted to the type of its
                        // property.
                        retAnalog.UsedFlg = System.Convert.ToBoolean(dataManager.GetData(tmpMemMapData));
                        break;
                    case DaoItemId.CallMode:
                        retAnalog.CallMode = System.Convert.ToBoolean(dataManager.GetData(tmpMemMapData));
                        break;
                    case DaoItemId.AllMode:
                        retAnalog.AllMode = System.Convert.ToBoolean(dataManager.GetData(tmpMemMapData));
                        break;
                    case DaoItemId.IncomAction:
                        retAnalog.IncomAction = System.Convert.ToByte(dataManager.GetData(tmpMemMapData));
                        break;
                    default:
                        break;
                }
            }
            return retAnalog;
        }

        private int getAnalogIDDataMemoryPosition(int index)
        {
            int memPos = -1;

            // Rejects out-of-range indices before any address is computed. -1 is the sentinel that
            // both callers test for.
            if (index < 0 || index >= DATA_NUM)
            {
                return memPos;
            }

            DataManager dataManager = DataManagerUtil.GetDataManager();
            ushort AnalogIDBlockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.AnalogID);
            int targetNameDataMemoryPosition = dataManager.GetListMemoryPosition(index, DATA_SIZE);
            // The absolute position is the AnalogID block address plus the record's place in the
            // list, which GetListMemoryPosition derives from the index and DATA_SIZE.
            memPos = AnalogIDBlockAddr + targetNameDataMemoryPosition;
            return memPos;
        }
        /*
         * 指定したIDに対して、指定したデータを書き込む
         */
        internal void SetItemData(int index, DaoItemId item, object setData)
        {
            int memPos = getAnalogIDDataMemoryPosition(index);
            //アドレスが不正な場合
            if (memPos == -1)
            {
                // An out-of-range index is ignored: nothing is written and the caller gets no
                // signal.
                return;
            }

            //IDから情報を取得し、格納したい場所を把握する
            MemoryMapTableData memMapData = _MemoryMapTable[item];
            MemoryMapTableData tmpMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
            tmpMemMapData.MemoryPosition += memPos;

            // Only this one field is written. setData is passed on as object, leaving its
            // conversion to DataManager.SetData.
            DataManagerUtil.GetDataManager().SetData(tmpMemMapData, setData);
        }

    }
}
