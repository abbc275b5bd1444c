/*
 * Reads and writes the table of DATA_NUM encryption method IDs held in the EncryptionID block of
 * the shared DataManager image, at two bytes per record. The one-entry map describes Code as a
 * two-byte IntReverse value at offset 0 of each record. Each access copies that entry and shifts
 * it by the record's absolute address. GetEncryptionIdListData reads all the codes into
 * EncryptionId objects whose Index is the row number, and SetEncryptionId writes one code back.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
	class EncryptionIdDao
	{
		/// <summary>方式ID設定マップテーブル</summary>
		private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

		/// <summary>EncryptionIdデータサイズ。単位:byte</summary>
		internal const int DATA_SIZE = 2;
		/// <summary>EncryptionIdデータ数</summary>
		internal const int DATA_NUM = 20;

		internal EncryptionIdDao()
		{
			createMemoryMapTable();
		}

		/// <summary>
		/// 方式ID設定マップテーブル作成
		/// </summary>
		private void createMemoryMapTable()
		{
			_MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>
			{
				// ビット位置は DATA_SIZE を参照のこと
				// Code	方式ID
				{ DaoItemId.Code, new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 0, DATA_SIZE) },
			};
		}

		/// <summary>
		/// 方式ID一覧情報の取得
		/// </summary>
		internal List<EncryptionId> GetEncryptionIdListData()
		{
			List<EncryptionId> idList = new List<EncryptionId>();

			// EncryptionIdの取得
			for (int codeIndex = 0; codeIndex < DATA_NUM; codeIndex++)
			{
				EncryptionId code = new EncryptionId();

				// 暗号化方式IDの取得
				int id = this.GetEncryptionId(DaoItemId.Code, codeIndex);

				code.Index = codeIndex;
				code.Code = id;

				idList.Add(code);
			}
			return idList;
		}

		/// <summary>
		/// 方式IDの取得
		/// </summary>
		internal int GetEncryptionId(DaoItemId id, int rowNo)
		{
			// Rejects integer values cast to DaoItemId that name no member; Code is the only
			// defined member.
			if (!Enum.IsDefined(typeof(DaoItemId), id)) throw new GALVORIOException("Invalid ID");

			DataManager datam = DataManagerUtil.GetDataManager();
			int idxPos = this.getEncryptionIdDataMemoryPosition(rowNo);

			MemoryMapTableData tmpDat = _MemoryMapTable[id];
			MemoryMapTableData mmtData = new MemoryMapTableData(tmpDat.DataType, tmpDat.MemoryPosition, tmpDat.Size);
			// The record address is the EncryptionID block start plus GetListMemoryPosition(rowNo,
			// DATA_SIZE), and Code's offset of 0 is added to it.
			mmtData.MemoryPosition = mmtData.MemoryPosition + idxPos;

			// データ取得
			return (int)datam.GetData(mmtData);
		}

		/// <summary>
		/// 方式IDデータのメモリ位置取得
		/// </summary>
		private int getEncryptionIdDataMemoryPosition(int index)
		{
			int position = -1;

			if (index > DATA_NUM) return position;

			DataManager datam = DataManagerUtil.GetDataManager();

			ushort tmpaddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.EncryptionID);	// 指定メモリブロック開始位置
			int idxPos = datam.GetListMemoryPosition(index, DATA_SIZE);   // 方式ID位置ポインタ取得
			position = (tmpaddr + idxPos);

			return position;
		}

		/// <summary>
		/// 方式IDのセット
		/// </summary>
		internal void SetEncryptionId(EncryptionId setDat)
		{
			DataManager datam = DataManagerUtil.GetDataManager();

			ushort tmpaddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.EncryptionID);	// 指定メモリブロック開始位置
			// The address is computed inline from setDat.Index as the block start plus the list
			// offset, the same sum getEncryptionIdDataMemoryPosition forms.
			int idxPos = datam.GetListMemoryPosition(setDat.Index, DATA_SIZE);   // Code位置ポインタ取得

			// 暗号化方式ID
			MemoryMapTableData tmpDat = _MemoryMapTable[DaoItemId.Code];
			MemoryMapTableData mmtData = new MemoryMapTableData(tmpDat.DataType, tmpDat.MemoryPosition, tmpDat.Size);
			mmtData.MemoryPosition = mmtData.MemoryPosition + tmpaddr + idxPos;
			// setDat.Code is boxed as int, the same type GetEncryptionId unboxes when it reads the
			// value back.
			datam.SetData(mmtData, setDat.Code);
		}

		/// <summary>
		/// 方式ID設定用ID
		/// </summary>
		internal enum DaoItemId
		{
			/// <summary>方式ID</summary>
			Code,
		}
	}
}
