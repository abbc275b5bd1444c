/*
 * Reads and writes a table of DATA_NUM extended digital ID records, each DATA_SIZE bytes long, in
 * the DigitalIDExp block of the DataManager memory image. _MemoryMapTable gives each field's
 * offset inside one record. getDigitalIDExpDataMemoryPosition turns an index into the record's
 * absolute start, which is added to a new MemoryMapTableData before DataManager.GetData or SetData
 * is called. Callers get whole records as DigitalIDExp objects, singly or as a list, or read and
 * write one field at a time. An out-of-range index gives null on reads and no write on
 * SetItemData.
 */
using System.Collections.Generic;
using LanreVel;

namespace LanreVel
{
    /*
     * デジタルIDのデータ
     */
    internal class DigitalIDExp
    {
        /// <summary>
        /// Record number, 0 to DATA_NUM - 1, copied from the index passed to GetDigitalIDExpData.
        /// </summary>
        internal int Index { get; set; }
        internal bool UsedFlg { get; set; }
        internal bool CallMode { get; set; }
        internal bool RxGroup { get; set; }
        internal byte IncomAction { get; set; }
        /// <summary>
        /// Filled from the two-byte IntReverse field at record offset 2 and converted with
        /// Convert.ToInt32.
        /// </summary>
        internal int ID { get; set; }

        /// <summary>
        /// Only UsedFlg is assigned. CallMode and RxGroup keep the default false, and IncomAction
        /// and ID keep 0, until a read fills them.
        /// </summary>
        internal DigitalIDExp()
        {
            //デフォルトはOFF
            this.UsedFlg = false;
        }
    }

    /*
     * デジタルIDテーブルの構造 
     */
    internal class DigitalIDExpDao
    {
        /// <summary>
        /// Keys of _MemoryMapTable. Each member has an entry, so lookups by item in SetItemData and
        /// GetItemData find every defined value.
        /// </summary>
        internal enum DaoItemId
        {
            UsedFlg,
            CallMode,
            RxGroup,
            IncomAction,
            ID,
        }
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;
        /// <summary>
        /// UsedFlg, CallMode and RxGroup use bit positions 0 to 2 of record offset 0, IncomAction
        /// uses offset 1, and ID uses offsets 2 and 3. Together they fill all four bytes.
        /// </summary>
        internal const int DATA_SIZE = 4;
        internal const int DATA_NUM = 512;

        /*
         * コンストラクタ
         */
        internal DigitalIDExpDao()
        {
            createMemoryMapTable();
        }

        private void createMemoryMapTable()
        {
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
            {
                { DaoItemId.UsedFlg, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 0) },
                { DaoItemId.CallMode, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 1) },
                { DaoItemId.RxGroup, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 0, 1, 2) },
                { DaoItemId.IncomAction, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 1, 1) },
                { DaoItemId.ID, new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 2, 2) }
            };
        }

        /*
         * 読み込んだリストデータを返す
         */
        internal List<DigitalIDExp> GetDigitalIDExpListData()
        {
            List<DigitalIDExp> retData = new List<DigitalIDExp>();

            // Reads records 0 to 511 in order, so list position i holds the record whose Index is
            // i.
            for (int index = 0; index < DATA_NUM; index++)
            {
                retData.Add(GetDigitalIDExpData(index));
            }

            return retData;
        }

        /*
         * 指定したインデックスのデータを返す
         * もしアドレスが不正な場合は戻り値はnullになる
         */
        internal DigitalIDExp GetDigitalIDExpData(int index)
        {
            // Yields -1 for an index outside 0 to 511, for example 512, and the method then
            // returns null.
            int memPos = getDigitalIDExpDataMemoryPosition(index);
            //アドレスが不正な場合
            if (memPos == -1)
            {
                return null;
            }

            DataManager dataManager = DataManagerUtil.GetDataManager();

            DigitalIDExp retDigitalID = new DigitalIDExp();
            retDigitalID.Index = index;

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
                        retDigitalID.UsedFlg = System.Convert.ToBoolean(dataManager.GetData(tmpMemMapData));
                        break;
                    case DaoItemId.CallMode:
                        retDigitalID.CallMode = System.Convert.ToBoolean(dataManager.GetData(tmpMemMapData));
                        break;
                    case DaoItemId.RxGroup:
                        retDigitalID.RxGroup = System.Convert.ToBoolean(dataManager.GetData(tmpMemMapData));
                        break;
                    case DaoItemId.IncomAction:
                        retDigitalID.IncomAction = System.Convert.ToByte(dataManager.GetData(tmpMemMapData));
                        break;
                    case DaoItemId.ID:
                        // The IntReverse value arrives as object and is converted to int here.
                        retDigitalID.ID = System.Convert.ToInt32(dataManager.GetData(tmpMemMapData));
                        break;
                    default:
                        break;
                }
            }
            return retDigitalID;
        }

        private int getDigitalIDExpDataMemoryPosition(int index)
        {
            int memPos = -1;

            // Range check against DATA_NUM; -1 is the sentinel tested by every caller.
            if (index < 0 || index >= DATA_NUM)
            {
                return memPos;
            }

            DataManager dataManager = DataManagerUtil.GetDataManager();
            ushort DigitalIDBlockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.DigitalIDExp);
            int targetNameDataMemoryPosition = dataManager.GetListMemoryPosition(index, DATA_SIZE);
            // The absolute start is the DigitalIDExp block address plus the record's list
            // position, which GetListMemoryPosition derives from the index and DATA_SIZE.
            memPos = DigitalIDBlockAddr + targetNameDataMemoryPosition;
            return memPos;
        }

        /*
         * 指定したIDに対して、指定したデータを書き込む
         */
        internal void SetItemData(int index, DaoItemId item, object setData)
        {
            int memPos = getDigitalIDExpDataMemoryPosition(index);
            //アドレスが不正な場合
            if (memPos == -1)
            {
                // An invalid index is ignored without writing or signalling.
                return;
            }

            //IDから情報を取得し、格納したい場所を把握する
            MemoryMapTableData memMapData = _MemoryMapTable[item];
            MemoryMapTableData tmpMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
            tmpMemMapData.MemoryPosition += memPos;

            // Writes only the chosen field. setData is passed on as object for DataManager.SetData
            // to convert.
            DataManagerUtil.GetDataManager().SetData(tmpMemMapData, setData);
        }

        /*
         * 指定したIDのデータを読み込む
         */
        internal object GetItemData(int index, DaoItemId item)
        {
            int memPos = getDigitalIDExpDataMemoryPosition(index);
            //アドレスが不正な場合
            if (memPos == -1)
            {
                // Returns null for an invalid index. Convert.ToInt32(null) yields 0 and
                // Convert.ToBoolean(null) yields false, so a caller that converts straight away
                // cannot tell a bad index from a zero value.
                return null;
            }

            //IDから情報を取得し、格納したい場所を把握する
            MemoryMapTableData memMapData = _MemoryMapTable[item];
            MemoryMapTableData tmpMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
            tmpMemMapData.MemoryPosition += memPos;

            // Returns the raw object without conversion, unlike GetDigitalIDExpData, which
            // converts each field to its property type.
            return DataManagerUtil.GetDataManager().GetData(tmpMemMapData);
        }
    }
}
