/*
 * Static settings data for a common-settings screen: fixed display strings, start, maximum and
 * step values for numeric choices, code-to-label dictionaries, and an ordered label list whose
 * trailing comments tie each row index to a CD code. There are no methods. Callers read the fields
 * directly, so changing a key or a list position changes what they find.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel {
	class GALVORIOComSet {

		internal static readonly string TimeDispDisable = "無効";
		/// <summary>
		/// The ##0 pattern prints at least one digit and no leading zeros, so 5 becomes "5 秒" and
		/// 60 becomes "60 秒".
		/// </summary>
		internal static readonly string cmbSecondsFormat = "{0:##0} 秒";

		/// <summary>
		/// Stepping from 15 by 5 up to 60 gives 15, 20, … 60, ten values.
		/// </summary>
		internal static readonly byte CD909Start = 15;
		internal static readonly int CD909Max = 60;
		internal static readonly byte CD909Step = 5;

		internal static readonly int CD910Max = 5;
		internal static readonly byte CD910Step = 1;

		internal static readonly int CD911Max = 30;
		internal static readonly byte CD911Start = 10;
		internal static readonly byte CD911Step = 5;

		internal static readonly byte CD913Max = 3;

		/// <summary>
		/// 300 equals 5 × 60 and matches the largest key of CD019, whose keys are seconds.
		/// </summary>
		internal static readonly int CD019_5Min = 5 * 60;
		internal static readonly byte CD019_5Min_CD909 = 60;// 1分

		static internal Dictionary<int, string> CD019 = new Dictionary<int, string> { { 60, "1分" }, { 120, "2分" }, { 180, "3分" }, { 240, "4分" }, { 300, "5分" } };
		static internal Dictionary<byte, string> CD102 = new Dictionary<byte, string>{{0x00, "未使用"}, {0x01, "デジタル"}, {0x02, "アナログ"}, {0x03, "デュアル"}};
		static internal Dictionary<byte, string> CD103 = new Dictionary<byte, string>{{0x00, "CH毎(High有効)"}, {0x01, "CH毎(Mid有効)"}, {0x02, "Low固定"}, {0x03, "受信専用"}};

		/// <summary>
		/// Codes repeat across rows (CD909 at 11 and 13, CD913 at 14, 17 and 20), so rows are
		/// addressed by index, not by code.
		/// </summary>
		internal static readonly List<string> _LabelComDispData = new List<string>
															{ 
																"通話モード",				// 0.CD019
																"上空チャンネル",			// 1.CD017
																"先頭チャンネル通知音",		// 2.CD003
																"アナログ/デジタル切り替え通知音",	// 3.CD004
																"通話許可通知音(TX BEEP)",	// 4.CD005
																"送信許可通知音(RX BEEP)",	// 5.CD006
																"チャンネル空き通知音",		// 6.CD007
																"弱電界通知音",				// 7.CD008
																"送信出力設定",				// 8.CD009
																"ID書き換え許可",			// 9.CD010 
																"タイムアウトタイマー",		// 10.CD910（CD920）
																"タイムアウトタイマー ペナルティタイマー",	// 11.CD909
																"タイムアウトタイマー リリースタイマー",	// 12.CD911
																"タイムアウトタイマー 警告時間",			// 13.CD909
																"グループ着信動作",			// 14.CD913
																"グループ着信音回数",		// 15.CD914
																"グループ着信音タイプ",		// 16.CD916
																"個別着信動作",				// 17.CD913
																"個別着信音回数",			// 18.CD914
																"個別着信音タイプ",			// 19.CD916
																"一斉着信動作",				// 20.CD913
																"一斉着信音回数",			// 21.CD914
																"一斉着信音タイプ",			// 22.CD916
															};
	}
}
