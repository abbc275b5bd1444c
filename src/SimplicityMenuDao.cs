/*
 * Maps the simplified-menu settings in the SimplicityMenu block of the shared DataManager image to
 * SimplicityMenu objects, one two-byte record per item of GALVORIOMenuItem.SimplicityMenu. Byte 0
 * of a record is No; byte 1 is split into Release at bit 4 and Mode at bit 0, each with size 4.
 * GetSimplicityMenu reads one field of one record by copying its table entry and shifting the copy
 * to the record address. GetSimplicityMenuListData calls it for each field of each row, and
 * SetSimplicityMenu writes only No and Mode back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanreVel
{
	/// <summary>
	/// シンプルメニュ－設定画面用の各データの取得、設定などを行うDaoクラス
	/// 
	/// </summary>
	class SimplicityMenuDao
	{
		/// <summary>シンプルメニュー設定マップテーブル</summary>
		private Dictionary<DaoItemId, MemoryMapTableData> _SimplicityMenuMemoryMapTable;

		/// <summary>シンプルメニューデータサイズ。単位:byte</summary>
		internal const int SIMPLMENU_SIZE = 2;

		/// <summary>
		/// SimplicityMenuDaoクラス
		/// </summary>
		internal SimplicityMenuDao()
		{
			this.createSimplicityMenuMemoryMapTable();
		}

		/// <summary>
		/// シンプルメニュー設定マップテーブル作成
		/// </summary>
		private void createSimplicityMenuMemoryMapTable()
		{
			_SimplicityMenuMemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>
			{
				// No
				{ DaoItemId.No, new MemoryMapTableData(MemoryMapTable.ConvType.Int, 0, 1) },
				// 表示制御ビット
				{ DaoItemId.Release, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 1, 4, 4) },
				// 表示状態
				{ DaoItemId.Mode, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 1, 4, 0) },
			};
		}

		/// <summary>
		/// シンプルメニュー一覧情報の取得
		/// </summary>
		internal List<SimplicityMenu> GetSimplicityMenuListData()
		{
			List<SimplicityMenu> simMenuList = new List<SimplicityMenu>();

			// One entry per item in GALVORIOMenuItem.SimplicityMenu, so the list length follows
			// that collection, not a constant.
			for (int menuIndex = 0; menuIndex < GALVORIOMenuItem.SimplicityMenu.Count; menuIndex++)
			{
				SimplicityMenu simMenu = new SimplicityMenu();

				// ポインタ
				simMenu.Index = menuIndex;

				// 表示制御ビットの取得
				byte release = this.GetSimplicityMenu(DaoItemId.Release, menuIndex);

				// 表示状態の取得
				byte mode = this.GetSimplicityMenu(DaoItemId.Mode, menuIndex);
				// When the stored value is not a defined SimplicityMode, the object keeps its
				// constructor defaults (No 0, Release 0, Mode OFF) with only Index set, and the
				// release value read above is discarded for that row.
				if (Enum.IsDefined(typeof(GALVORIOMenuItem.SimplicityMode), mode))
				{
					// Noの取得
					simMenu.No = this.GetSimplicityMenu(DaoItemId.No, menuIndex);
					simMenu.Release = release;
					simMenu.Mode = (GALVORIOMenuItem.SimplicityMode)mode;
				}

				simMenuList.Add(simMenu);
			}
			return simMenuList;
		}

		/// <summary>
		/// シンプルメニューの取得
		/// </summary>
		internal byte GetSimplicityMenu(DaoItemId id, int rowNo)
		{
			// Throws GALVORIOException for an integer cast to DaoItemId that names no member.
			if (!Enum.IsDefined(typeof(DaoItemId), id)) throw new GALVORIOException("Invalid ID");

			DataManager datam = DataManagerUtil.GetDataManager();
			int idxPos = this.getSimplicityMenuDataMemoryPosition(rowNo);

			MemoryMapTableData tmpDat = _SimplicityMenuMemoryMapTable[id];
			MemoryMapTableData mmtData = new MemoryMapTableData(tmpDat.DataType, tmpDat.MemoryPosition, tmpDat.Size, tmpDat.BitPosition);
			// Convert.ToByte accepts whatever boxed type GetData returns for the entry, and it
			// throws OverflowException if the value is above 255.
			mmtData.MemoryPosition = mmtData.MemoryPosition + idxPos;

			// データ取得
			return Convert.ToByte(datam.GetData(mmtData));
		}

		/// <summary>
		/// シンプルメニューデータのメモリ位置取得
		/// </summary>
		private int getSimplicityMenuDataMemoryPosition(int index)
		{
			int position = -1;

			// Only an index greater than the menu count gives -1; otherwise the result is the
			// block start plus the list offset.
			if (index > GALVORIOMenuItem.SimplicityMenu.Count) return position;

			DataManager datam = DataManagerUtil.GetDataManager();

			ushort tmpaddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.SimplicityMenu);	// 指定メモリブロック開始位置
			int idxPos = datam.GetListMemoryPosition(index, SIMPLMENU_SIZE);   // シンプルメニュー位置ポインタ取得
			position = (tmpaddr + idxPos);

			return position;
		}

		/// <summary>
		/// シンプルメニューのセット
		/// </summary>
		internal void SetSimplicityMenu(SimplicityMenu setDat)
		{
			DataManager datam = DataManagerUtil.GetDataManager();

			ushort tmpaddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.SimplicityMenu);	// 指定メモリブロック開始位置
			int idxPos = datam.GetListMemoryPosition(setDat.Index, SIMPLMENU_SIZE);   // シンプルメニュー位置ポインタ取得

			// No
			MemoryMapTableData tmpDat = _SimplicityMenuMemoryMapTable[DaoItemId.No];
			MemoryMapTableData mmtData = new MemoryMapTableData(tmpDat.DataType, tmpDat.MemoryPosition, tmpDat.Size);
			mmtData.MemoryPosition = mmtData.MemoryPosition + tmpaddr + idxPos;
			// No is widened to int before boxing, so SetData receives an int for this Int entry.
			datam.SetData(mmtData, (int)setDat.No);

			// Mode
			tmpDat = _SimplicityMenuMemoryMapTable[DaoItemId.Mode];
			mmtData = new MemoryMapTableData(tmpDat.DataType, tmpDat.MemoryPosition, tmpDat.Size);
			mmtData.MemoryPosition = mmtData.MemoryPosition + tmpaddr + idxPos;
			// Mode is cast through byte to int, so the enum is written as its numeric value.
			datam.SetData(mmtData, (int)(byte)setDat.Mode);
		}

		/// <summary>
		/// シンプルメニュー設定用ID
		/// </summary>
		internal enum DaoItemId
		{
			/// <summary>No</summary>
			No,
			/// <summary>表示制御ビット</summary>
			Release,
			/// <summary>表示状態</summary>
			Mode,
		}
	}
}
