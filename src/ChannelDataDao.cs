/*
 * Reads and writes per-channel radio settings kept in the shared DataManager memory image: up to
 * DATA_NUM channels of DATA_SIZE bytes each, inside the CHSet block. The constructor builds a
 * dictionary once that maps each DaoItemId to its conversion type, byte offset within a channel
 * record, size and bit position. Each access copies the matching entry, shifts the copy by the
 * channel's absolute address from getChannelDataMemoryPosition, and passes it to
 * DataManager.GetData or SetData. GetChannelData walks the whole table to fill a ChannelData, the
 * item-level methods touch one field, and the bulk setters force TOT on or the compander off for
 * every channel.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
	class ChannelDataDao
	{
		/// <summary>チャネルデータマップテーブル</summary>
		private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;
		/// <summary>チャネルデータサイズ。単位:byte</summary>
		internal const int DATA_SIZE = 16;
		/// <summary>チャネルデータ数</summary>
		internal const int DATA_NUM = 100;

		/// <summary>
		/// ChannelDataDaoクラス
		/// </summary>
		internal ChannelDataDao()
		{
			this.createMemoryMapTable();
		}

		/// <summary>
		/// チャネルデータマップテーブル作成
		/// </summary>
		private void createMemoryMapTable()
		{
			// Offsets are relative to the start of one 16-byte channel record. Byte 0 packs
			// TxPower (starting at bit 0, size 2) with the Encryption, SkyCh, CallMode, Arts,
			// TalkMode and Compander flags in bits 2 to 7. Byte 1 holds MonitorCh, DataCh and
			// Analog in bits 1 to 3 and CarrierSense, TOT and Save in bits 5 to 7. Byte 2 holds
			// ToneDec, ToneEnc and SquelchLv starting at bits 0, 2 and 4. Bytes 3 to 5 are
			// EncryptionNo, RxFreq and TxFreq, and the two-byte IntReverse fields fill bytes 6 to
			// 15. Scan1 and Scan2 have no entry.
			_MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>
			{
				// ビット位置は DATA_SIZE を参照のこと
				{ DaoItemId.RxFreq,			new MemoryMapTableData(MemoryMapTable.ConvType.Int,	        4,	1																) },	// RxFreq
				{ DaoItemId.TxFreq,			new MemoryMapTableData(MemoryMapTable.ConvType.Int,	        5,	1																) },	// TxFreq
				{ DaoItemId.MonitorCh,		new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        1,  1,      1                                           ) },	// MonitorCh
				{ DaoItemId.Analog,		    new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        1,  1,      3                                           ) },	// Analog
				{ DaoItemId.RxUC,           new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse,  6,	2             ) },	// RxUC
				{ DaoItemId.TxUC,           new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse,  8,	2             ) },	// TxUC
				{ DaoItemId.ToneDec,		new MemoryMapTableData(MemoryMapTable.ConvType.Bit,         2,  2,      0                                           ) },	// ToneDec
				{ DaoItemId.ToneDecCode,	new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse,  14,	2             ) },	// ToneDecCode
				{ DaoItemId.ToneEnc,		new MemoryMapTableData(MemoryMapTable.ConvType.Bit,         2,  2,      2                                           ) },	// ToneEnc
				{ DaoItemId.ToneEncCode,    new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse,  12,	2             ) },	// ToneEncCode
				{ DaoItemId.TalkMode,       new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        0,  1,      6                                           ) },	// TalkMode
				{ DaoItemId.CallMode,		new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        0,  1,      4                                           ) },	// CallMode
				{ DaoItemId.TxPower,		new MemoryMapTableData(MemoryMapTable.ConvType.Bit,         0,  2,      0                                           ) },	// TxPower
				{ DaoItemId.TOT,        	new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        1,  1,      6                                           ) },	// TOT
				{ DaoItemId.Encryption,     new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        0,  1,      2                                           ) },	// Encryption
				{ DaoItemId.EncryptionNo,   new MemoryMapTableData(MemoryMapTable.ConvType.Byte,        3,  1                                                   ) },	// EncryptionNo
				{ DaoItemId.EncryptionCode, new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse,  10,	2             ) },	// EncryptionCode
				{ DaoItemId.SquelchLv,      new MemoryMapTableData(MemoryMapTable.ConvType.Bit,         2,  2,      4                                           ) },	// SquelchLv
				{ DaoItemId.Compander,      new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        0,  1,      7                                           ) },	// Compander
				{ DaoItemId.CarrierSense,   new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        1,  1,      5                                           ) },	// CarrierSense
				{ DaoItemId.Arts,           new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        0,  1,      5                                           ) },	// Arts
				{ DaoItemId.Save,           new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        1,  1,      7                                           ) },	// Save
				{ DaoItemId.SkyCh,          new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        0,  1,      3                                           ) },	// SkyCh
				{ DaoItemId.DataCh,         new MemoryMapTableData(MemoryMapTable.ConvType.Bool,        1,  1,      2                                           ) },	// DataCh
			};
		}

		/// <summary>
		/// チャネルデータ一式情報の取得
		/// </summary>
		internal List<ChannelData> GetChannelListData()
		{
			// Channels are built from 0 through DATA_NUM - 1 in order, so a channel's position in
			// the list equals its channel number.
			List<ChannelData> chList = new List<ChannelData>();

			// チャネルを取得
			for (int chNo = 0; chNo < DATA_NUM; chNo++)
			{
				// For every chNo below DATA_NUM the position lookup never returns -1, so no
				// element added here is null.
				ChannelData chDat = GetChannelData(chNo);
				chList.Add(chDat);
			}

			return chList;
		}

		/// <summary>
		/// チャネルデータの取得
		/// </summary>
		internal ChannelData GetChannelData(int index)
		{
			// チャネルデータポインタの取得.
			int idxData = this.getChannelDataMemoryPosition(index);
			// -1 is the out-of-range marker from getChannelDataMemoryPosition, so callers of
			// GetChannelData must handle a null result.
			if (idxData == -1) return null;

			DataManager datam = DataManagerUtil.GetDataManager();
			ChannelData chData = new ChannelData();

			byte bData = 0;
			int  iData = 0;
			// The result does not depend on the dictionary's enumeration order: the switch
			// dispatches on each key, so every mapped field is set exactly once.
			foreach (KeyValuePair<DaoItemId, MemoryMapTableData> tmpDat in _MemoryMapTable)
			{
				// A fresh MemoryMapTableData is built so that only this copy is shifted to the
				// absolute address; the table entry keeps its in-record offset for the next
				// channel and for later calls.
				MemoryMapTableData mmtData = new MemoryMapTableData(tmpDat.Value.DataType, tmpDat.Value.MemoryPosition, tmpDat.Value.Size, tmpDat.Value.BitPosition);
				// Example: RxUC's in-record offset 6 becomes channel start + 6, and GetData reads
				// 2 bytes from that address.
				mmtData.MemoryPosition = mmtData.MemoryPosition + idxData;
				DaoItemId key = tmpDat.Key;
				// Each unboxing cast below must match the exact runtime type GetData returns for
				// that entry's ConvType (int for the Int and IntReverse items, bool for Bool, byte
				// for Bit and Byte, as these casts expect); a mismatch throws
				// InvalidCastException.
				switch (key)
				{
					// 受信周波数
					case DaoItemId.RxFreq:
						iData = (int)datam.GetData(mmtData);
						// The value is read as int and narrowed; in the default unchecked context
						// only the low 8 bits are kept, which matches the one-byte size given in
						// the table.
						chData.RxFreq = (byte)iData;
						break;
					// 送信周波数
					case DaoItemId.TxFreq:
						iData = (int)datam.GetData(mmtData);
						chData.TxFreq = (byte)iData;
						break;
					// モニタch
					case DaoItemId.MonitorCh:
						chData.MonitorCh = (bool)datam.GetData(mmtData);
						break;
					// アナログ
					case DaoItemId.Analog:
						chData.AnalogCH = (bool)datam.GetData(mmtData);
						break;
					// RxUC
					case DaoItemId.RxUC:
						chData.RxUC = (int)datam.GetData(mmtData);
						break;
					// TxUC
					case DaoItemId.TxUC:
						chData.TxUC = (int)datam.GetData(mmtData);
						break;
					// トーン復号ON・OFF
					case DaoItemId.ToneDec:
						bData = (byte)datam.GetData(mmtData);
						chData.ToneDec = bData;
						break;
					// トーン復号
					case DaoItemId.ToneDecCode:
						chData.ToneDecCode = (int)datam.GetData(mmtData);
						break;
					// トーン暗号化ON・OFF
					case DaoItemId.ToneEnc:
						bData = (byte)datam.GetData(mmtData);
						chData.ToneEnc = bData;
						break;
					// トーン暗号化
					case DaoItemId.ToneEncCode:
						chData.ToneEncCode = (int)datam.GetData(mmtData);
						break;
					// 送信モード設定
					case DaoItemId.TalkMode:
						chData.TalkMode = (bool)datam.GetData(mmtData);
						break;
					// 通話モード設定
					case DaoItemId.CallMode:
						chData.CallMode = (bool)datam.GetData(mmtData);
						break;
					// 送信電力設定
					case DaoItemId.TxPower:
						chData.TxPower = (byte)datam.GetData(mmtData);
						break;
					// TOTの有無設定
					case DaoItemId.TOT:
						chData.TOT = (bool)datam.GetData(mmtData);
						break;
					// 暗号化方式
					case DaoItemId.Encryption:
						chData.Encryption = (bool)datam.GetData(mmtData);
						break;
					// 暗号化方式リストのNo
					case DaoItemId.EncryptionNo:
						byte idx = (byte)datam.GetData(mmtData);
						chData.EncryptionNo = idx;
						break;
					// 暗号化方式リストのNoから取得した値
					case DaoItemId.EncryptionCode:
						chData.EncryptionCode = (int)datam.GetData(mmtData);
						break;
					// スケルチ設定
					case DaoItemId.SquelchLv:
						chData.SquelchLv = (byte)datam.GetData(mmtData);
						break;
					// コンパンダ
					case DaoItemId.Compander:
						chData.Compander = (bool)datam.GetData(mmtData);
						break;
					// キャリアセンス
					case DaoItemId.CarrierSense:
						chData.CarrierSense = (bool)datam.GetData(mmtData);
						break;
					// ARTS
					case DaoItemId.Arts:
						chData.Arts = (bool)datam.GetData(mmtData);
						break;
					// セーブ
					case DaoItemId.Save:
						chData.Save = (bool)datam.GetData(mmtData);
						break;
					// SkyCh
					case DaoItemId.SkyCh:
						chData.SkyCh = (bool)datam.GetData(mmtData);
						break;
					// DataCH
					case DaoItemId.DataCh:
						chData.DataCh = (bool)datam.GetData(mmtData);
						break;
				}
			}

			return chData;
		}

		/// <summary>
		/// チャネルアイテムデータの取得
		/// </summary>
		internal object GetChannelItemData(int index, DaoItemId item)
		{
			// チャネルデータポインタの取得.
			int idxData = this.getChannelDataMemoryPosition(index);
			// Returns null for an out-of-range channel. Otherwise it returns a boxed value whose
			// type follows the item's ConvType, and the caller must cast to that type.
			if (idxData == -1) return null;

			DataManager datam = DataManagerUtil.GetDataManager();

			// item must be one of the mapped IDs; passing Scan1 or Scan2 makes the dictionary
			// indexer throw KeyNotFoundException.
			MemoryMapTableData tmpDat = _MemoryMapTable[item];
			MemoryMapTableData mmtData = new MemoryMapTableData(tmpDat.DataType, tmpDat.MemoryPosition, tmpDat.Size, tmpDat.BitPosition);
			mmtData.MemoryPosition = mmtData.MemoryPosition + idxData;

			return datam.GetData(mmtData);
		}

		/// <summary>
		/// チャネルデータのメモリ位置取得
		/// </summary>
		private int getChannelDataMemoryPosition(int index)
		{
			// The absolute address is the CHSet block start plus the offset GetListMemoryPosition
			// gives for index and DATA_SIZE. Only an index greater than DATA_NUM yields -1.
			int position = -1;

			if (index > DATA_NUM) return position;

			DataManager datam = DataManagerUtil.GetDataManager();

			ushort tmpaddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.CHSet);	// 指定メモリブロック開始位置
			// The global DataManager supplies this offset even when the caller later writes into a
			// different DataManager instance.
			int idxData = datam.GetListMemoryPosition(index, (int)DATA_SIZE);   // チャネルデータ位置ポインタ取得
			position = (tmpaddr + idxData);

			return position;
		}

		/// <summary>
		/// チャネルアイテムデータの設定
		/// </summary>
		internal void SetChannelItemData(int index, DaoItemId item, System.Object setData)
		{
			// チャネルデータポインタの取得.
			int idxData = this.getChannelDataMemoryPosition(index);
			if (idxData == -1) return ;

			MemoryMapTableData tmpDat = _MemoryMapTable[item];
			MemoryMapTableData mmtData = new MemoryMapTableData(tmpDat.DataType, tmpDat.MemoryPosition, tmpDat.Size, tmpDat.BitPosition);
			mmtData.MemoryPosition = mmtData.MemoryPosition + idxData;
			// The write goes through the global DataManager. setData must be a type that SetData
			// accepts for the item's ConvType, for example a bool for the flag items.
			DataManagerUtil.GetDataManager().SetData(mmtData, setData);
		}

		/// <summary>
		/// 全データを"TOT"に設定する
		/// </summary>
		internal void SetChannelDatToTSet()
		{
			// Each channel is written through SetChannelItemData to the global DataManager, and
			// then its Edited flag is reset, so the data is left marked as unedited after the bulk
			// write.
			for (int chNo = 0; chNo < DATA_NUM; chNo++)
				this.SetChannelItemData(chNo, DaoItemId.TOT, true);		// TOT

			// 編集情報クリア
			DataManagerUtil.GetDataManager().Edited = false;
		}

		/// <summary>
		/// 全データを"TOT"に設定する(datamで)
		/// </summary>
		internal void SetChannelDatToTSet(DataManager datam)
		{
			// Has the same effect as the parameterless overload, but writes into the given datam
			// and leaves its Edited flag untouched; addresses still come from the global
			// DataManager.
			for (int chNo = 0; chNo < DATA_NUM; chNo++)
			{
				// チャネルデータポインタの取得.
				int idxData = this.getChannelDataMemoryPosition(chNo);
				// Returning on an invalid position ends the whole loop, so any later channels stay
				// unchanged.
				if (idxData == -1) return;

				MemoryMapTableData tmpDat = _MemoryMapTable[ChannelDataDao.DaoItemId.TOT];
				MemoryMapTableData mmtData = new MemoryMapTableData(tmpDat.DataType, tmpDat.MemoryPosition, tmpDat.Size, tmpDat.BitPosition);
				mmtData.MemoryPosition = mmtData.MemoryPosition + idxData;
				datam.SetData(mmtData, true);
			}
		}

		/// <summary>
		/// 全データのコンパンダをOFFにする(datamで)
		/// </summary>
		internal void SetChannelDatCompanderSet(DataManager datam)
		{
			// The Compander entry is looked up once outside the loop; each iteration copies and
			// shifts it, so the table entry itself never moves.
			MemoryMapTableData tmp = _MemoryMapTable[ChannelDataDao.DaoItemId.Compander];

			for (int chNo = 0; chNo < DATA_NUM; chNo++)
			{
				// チャネルデータポインタの取得.
				int idxData = this.getChannelDataMemoryPosition(chNo);
				if (idxData == -1) return;

				MemoryMapTableData mmtData = new MemoryMapTableData(tmp.DataType, tmp.MemoryPosition, tmp.Size, tmp.BitPosition);
				mmtData.MemoryPosition = mmtData.MemoryPosition + idxData;
				// Writing false clears bit 7 of byte 0 in each channel record, which turns the
				// compander off.
				datam.SetData(mmtData, false);
			}
		}

		/// <summary>
		/// チャネルデータ設定用ID
		/// </summary>
		internal enum DaoItemId
		{
			/// <summary>RxFreq</summary>
			RxFreq,
			/// <summary>TxFreq</summary>
			TxFreq,
			/// <summary>MonitorCh</summary>
			MonitorCh,
			/// <summary>アナログCH</summary>
			Analog,
			/// <summary>RxUC</summary>
			RxUC,
			/// <summary>TxUC</summary>
			TxUC,
			/// <summary>トーン復号ON・OFF</summary>
			ToneDec,
			/// <summary>トーン復号</summary>
			ToneDecCode,
			/// <summary>トーン暗号化ON・OFF</summary>
			ToneEnc,
			/// <summary>トーン暗号化</summary>
			ToneEncCode,
			/// <summary>送信モード設定</summary>
			TalkMode,
			/// <summary>通話モード設定</summary>
			CallMode,
			/// <summary>送信電力設定</summary>
			TxPower,
			/// <summary>TOTの有無設定</summary>
			TOT,
			/// <summary>暗号化</summary>
			Encryption,
			/// <summary>暗号化方式リストのNo</summary>
			EncryptionNo,
			/// <summary>暗号化方式リストのNoから取得した値</summary>
			EncryptionCode,
			/// <summary>スケルチ設定</summary>
			SquelchLv,
			/// <summary>コンパンダ</summary>
			Compander,
			/// <summary>スキャン1</summary>
			Scan1,
			/// <summary>スキャン2</summary>
			Scan2,
			/// <summary>キャリアセンス</summary>
			CarrierSense,
			/// <summary>ARTS</summary>
			Arts,
			/// <summary>セーブ</summary>
			Save,
			/// <summary>SkyCh</summary>
			SkyCh,
			/// <summary>DataCH</summary>
			DataCh
		}

		/// <summary>
		/// トーンのモード
		/// </summary>
		internal enum ToneModeItem
		{
			/// <summary>データ修正ツール上での表示位置。設定画面側では「無し」</summary>
			OFF,
			/// <summary>ＣＴＣＳＳ</summary>
			CTCSS,
			/// <summary>ＤＣＳ</summary>
			DCS,
			/// <summary>データ修正ツール上での表示位置。設定画面側では「無し」</summary>
			OFF2,
		}
	}
}
