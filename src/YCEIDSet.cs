/*
 * Byte-keyed label tables for ID settings, with the enums that name their codes; enum members are
 * cast to byte to form the dictionary keys.
 */
using System.Collections.Generic;

namespace LanreVel {
	class YCEIDSet {

		static internal Dictionary<byte, string> CD031 = new Dictionary<byte, string> { { 0x00, "個別" }, { 0x01, "グループ" } };
		
		/// <summary>
		/// GroupCommon (0x07) has no entry in CD037, so looking up 7 there with the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		internal enum CD037Code : byte {	// TB401
			Individual = 0x00,			// 個別
			Group = 0x01,				// グループ
			All = 0x02,					// 一斉
			Emergency = 0x03,			// 緊急
			EmergencyAll = 0x04,		// 緊急一斉
			OwnIndividual = 0x05,		// 自局ID
			OwnGroup = 0x06,			// 自局グループID
			GroupCommon = 0x07			// グループ共通
		}
		static internal Dictionary<byte, string> CD037 = new Dictionary<byte, string>{{(byte)CD037Code.Individual, "個別"}, {(byte)CD037Code.Group, "グループ"}, {(byte)CD037Code.All, "一斉"}, {(byte)CD037Code.Emergency, "緊急"}, {(byte)CD037Code.EmergencyAll, "緊急一斉"}, {(byte)CD037Code.OwnIndividual, "自局ID"}, {(byte)CD037Code.OwnGroup, "自局グループID"}};

		/// <summary>
		/// Unlike CD037Code, this enum is int-based, so each member needs a cast to byte before use
		/// as a CD038 key.
		/// </summary>
		internal enum CD038Code : int {	// ID設定 アンサーバック受信非表示指定
			Individual = 0x00,			// 個別
			Group = 0x01,				// グループ
			All = 0x02,					// 一斉
			OwnIndividual = 0x03,		// 自局ID
			OwnGroup = 0x04				// 自局グループID
		}
		static internal Dictionary<byte, string> CD038 = new Dictionary<byte, string>{{(byte)CD038Code.Individual, "個別"}, {(byte)CD038Code.Group, "グループ"}, {(byte)CD038Code.All, "一斉"}, {(byte)CD038Code.OwnIndividual, "自局ID"}, {(byte)CD038Code.OwnGroup, "自局グループID"}};
		/// <summary>
		/// Key 0 shows OFF, and keys 1 to 12 show "$" and the number without padding, so 1 shows
		/// "$1" and 10 shows "$10".
		/// </summary>
		static internal Dictionary<byte, string> CD030 = new Dictionary<byte, string> { { 0x00, "OFF" }, { 0x01, "$1" }, { 0x02, "$2" }, { 0x03, "$3" }, { 0x04, "$4" }, { 0x05, "$5" }, { 0x06, "$6" }, { 0x07, "$7" }, { 0x08, "$8" }, { 0x09, "$9" }, { 0x0A, "$10" }, { 0x0B, "$11" }, { 0x0C, "$12" } };
		static internal Dictionary<byte, string> CD034 = new Dictionary<byte, string> { { 0x00, "0" }, { 0x01, "1" }, { 0x02, "2" }, { 0x03, "3" } };

		static internal readonly ushort DigitalExpAllDisp = 0x0000;
		static internal readonly ushort DigitalExpAllSet = 0xFFFF;

	}
}
