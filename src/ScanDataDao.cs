/*
 * Maps scan setting IDs to offsets in the ScanSet memory block and reads or writes them through
 * the shared DataManager. GetItemData and SetItemData copy the looked-up entry, add the block
 * start, and then call DataManager. GetMemTbleData instead returns the stored entry itself, whose
 * position is still block-relative. The table is built once in the constructor.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
    // -----------------------------------------------------------------------
    // スキャン設定テーブルデータクラス
    // -----------------------------------------------------------------------
    class ScanDataDao
    {
        // 入力情報以外のスキャンデータ定義
        internal enum DaoItemId
        {
            /// <summary>
            /// Byte 0 holds ScanType at bits 0–1, ScanSkip at bit 3, ScanRestart at bit 5,
            /// SecondaryPTT at bit 6 and StartupScan at bit 7.
            /// </summary>
            ScanType,                   // スキャン動作種別
            ScanSkip,                   // 一時登録スキップ
            ScanRestart,                // スキャン再開
            SecondaryPTT,               // セカンダリPTT
            StartupScan,                // 起動時スキャン
            /// <summary>
            /// These three one-bit flags are typed Bit, not Bool. They sit in bits 4, 5 and 6 of
            /// byte 5, above SecondaryPTTCh2 in bits 0–3.
            /// </summary>
            ScanChBackup,               // バックアップ
            ScanChChg,                  // 予約CH変更
            ScanOffCh,                  // スキャンOFF-CH
            ScanRestartTimeRx,          // スキャン再開時間(受信)
            ScanRestartTimeTx,          // スキャン再開時間(送信)
            ScanskipTime,               // 一時登録スキップ時間
            /// <summary>
            /// Byte 3 holds four two-bit fields, ScanTxCh, ScanPauseTxCh, SecondaryPTTCh and
            /// ScanDisplay, at bits 0, 2, 4 and 6. Their "2" variants are four-bit fields in bytes
            /// 4 and 5.
            /// </summary>
            ScanTxCh,                   // 送信CH
            ScanTxCh2,                  // 送信CH(連続送信ch)
            ScanPauseTxCh,              // スキャン一時停止時送信CH
            ScanPauseTxCh2,             // スキャン一時停止時送信CH(連続送信ch)
            SecondaryPTTCh,             // セカンダリPTTCH選択
            SecondaryPTTCh2,            // セカンダリPTTCH選択(連続送信ch)
            ScanDisplay,                // スキャン中表示内容
            /// <summary>
            /// ScanSelCh1 and ScanSelCh2 are whole bytes at offsets 6 and 7.
            /// </summary>
            ScanSelCh1,                 // スキャンch選択情報1
            ScanSelCh2                  // スキャンch選択情報2
        }

        // アイテム情報
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        // コンストラクタ
        internal ScanDataDao()
        {
            // メモリマッピングテーブルの生成
            createMemoryMapTable();
        }

        /// <summary>
        /// メモリマッピングテーブルの生成
        /// </summary>
        private void createMemoryMapTable()
        {
            // Each entry gives the data type, the position relative to the ScanSet block start,
            // the size and the bit position, in the order GetItemData copies them. Byte 2 uses
            // only its upper four bits, for ScanskipTime.
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>()
            {
                {DaoItemId.ScanType,           new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 0, 2, 0)},
                {DaoItemId.ScanSkip,           new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 0, 1, 3)},
                {DaoItemId.ScanRestart,        new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 0, 1, 5)},
                {DaoItemId.SecondaryPTT,       new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 0, 1, 6)},
                {DaoItemId.StartupScan,        new MemoryMapTableData(MemoryMapTable.ConvType.Bool   , 0, 1, 7)},
                {DaoItemId.ScanChBackup,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 5, 1, 4)},
                {DaoItemId.ScanChChg,          new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 5, 1, 5)},
                {DaoItemId.ScanOffCh,          new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 5, 1, 6)},
                {DaoItemId.ScanRestartTimeRx,  new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 1, 4, 0)},
                {DaoItemId.ScanRestartTimeTx,  new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 1, 4, 4)},
                {DaoItemId.ScanskipTime,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 2, 4, 4)},
                {DaoItemId.ScanTxCh,           new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 3, 2, 0)},
                {DaoItemId.ScanTxCh2,          new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 4, 4, 0)},
                {DaoItemId.ScanPauseTxCh,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 3, 2, 2)},
                {DaoItemId.ScanPauseTxCh2,     new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 4, 4, 4)},
                {DaoItemId.SecondaryPTTCh,     new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 3, 2, 4)},
                {DaoItemId.SecondaryPTTCh2,    new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 5, 4, 0)},
                {DaoItemId.ScanDisplay,        new MemoryMapTableData(MemoryMapTable.ConvType.Bit    , 3, 2, 6)},
                {DaoItemId.ScanSelCh1,         new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 6, 1)},
                {DaoItemId.ScanSelCh2,         new MemoryMapTableData(MemoryMapTable.ConvType.Byte   , 7, 1)},
            };
        }

        /// <summary>
        /// 指定したテーブルIDのテーブルの項目を取得
        /// </summary>
        /// <param name="tblId">テーブルID</param>
        /// <returns>object 項目設定値</returns>
        internal object GetItemData(DaoItemId tblId)
        {
            // Rejects an integer cast to DaoItemId that names no member, such as (DaoItemId)20,
            // before the dictionary lookup.
            if (!Enum.IsDefined(typeof(DaoItemId), tblId))
            {   // 未定義チェック
                throw new GALVORIOException("Invalid ID");
            }

            // データマネージャ取得
            DataManager dataManager = DataManagerUtil.GetDataManager();

            // メモリブロックの先頭アドレス取得
            UInt16 wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ScanSet);

            // メモリテーブルからデータ取得
            MemoryMapTableData map_data = this._MemoryMapTable[tblId];
            // The block start is added to a fresh instance, so the table entry stays relative to
            // ScanSet and GetMemTbleData still returns relative positions.
            MemoryMapTableData getData = new MemoryMapTableData(map_data.DataType, map_data.MemoryPosition, map_data.Size, map_data.BitPosition);
            getData.MemoryPosition = (UInt16)(getData.MemoryPosition + wk_blockAddr);

            // データ取得
            return dataManager.GetData(getData);
        }

        /// <summary>
        /// 指定したテーブルIDのテーブルの項目を変更
        /// </summary>
        /// <param name="tblId">テーブルID</param>
        /// <param name="setData">項目設定値</param>
        internal void SetItemData(DaoItemId tblId, object setData)
        {
            // データマネージャ取得
            DataManager dataManager = DataManagerUtil.GetDataManager();

            // メモリブロックの先頭アドレス取得
            UInt16 wk_blockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.ScanSet);

            // メモリテーブルからデータ取得
            MemoryMapTableData map_data = this._MemoryMapTable[tblId];
            // Here the ID is not checked with Enum.IsDefined; an ID with no entry makes the
            // indexer above throw KeyNotFoundException. Addressing matches GetItemData, so a
            // written value is read back from the same place.
            MemoryMapTableData setDataInfo = new MemoryMapTableData(map_data.DataType, map_data.MemoryPosition, map_data.Size, map_data.BitPosition);
            setDataInfo.MemoryPosition = (UInt16)(setDataInfo.MemoryPosition + wk_blockAddr);

            // データ設定
            dataManager.SetData(setDataInfo, setData);
        }

        //-----------------------------------------
        // メモリテーブル情報取得処理
        //-----------------------------------------
        internal MemoryMapTableData GetMemTbleData(DaoItemId tblId)
        {
            // Returns the entry as stored, with no block address added and no Enum.IsDefined
            // check; an ID without an entry throws KeyNotFoundException. An absolute position
            // needs the ScanSet block start added, as GetItemData does.
            return this._MemoryMapTable[tblId];
        }
    }
}
