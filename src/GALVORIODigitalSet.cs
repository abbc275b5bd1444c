/*
 * Static data for digital settings screens: numeric limits and zero-value texts, byte enums that
 * name stored codes, ordered label lists per settings group, and code-to-text dictionaries. The
 * enums supply the keys of CD017, CD100, CD115 and CD117, so an enum value and its dictionary key
 * agree. Two methods handle the encryption number. EncrCmbGet builds the list of selectable
 * numbers with their labels. GetEncryptionDisp maps stored encryption settings to one of those
 * keys, for example 255 for manual entry.
 */
using System.Collections.Generic;

namespace LanreVel {
	class GALVORIODigitalSet {

		/// <summary>
		/// From 10 in steps of 10 up to 30 the values are 10, 20 and 30; CD925Zero is the text
		/// paired with zero.
		/// </summary>
		internal static readonly byte CD925Start = 10;
		internal static readonly int CD925Max = 30;
		internal static readonly byte CD925Step = 10;
		internal static readonly string CD925Format = "{0:##0} 秒";
		internal static readonly string CD925Zero = "無効";

		/// <summary>
		/// CD918Max sets how many numbered codes EncrCmbGet creates: keys 1 to 20.
		/// </summary>
		internal static readonly byte CD918Max = 20;

		internal static readonly byte CD919Max = 10;

		/// <summary>
		/// Stepping by 5 up to 60 gives multiples of 5; CD915Zero is the text paired with zero.
		/// </summary>
		internal static readonly byte CD915Max = 60;
		internal static readonly byte CD915Step = 5;
		internal static readonly string CD915Zero = "無制限";
		internal static readonly string CD915Format = "{0:##0} 秒";

		internal static readonly byte CD935Max = 15;

		internal static readonly byte CD936Max = 31;

		/// <summary>
		/// Each enum value is cast to byte to form a key in the dictionary of the same name below,
		/// so renumbering a member changes that key too.
		/// </summary>
		internal enum CD017Enum : byte {
			Common = 0x00,	// CH共通
			CH = 0x01		// CH毎
		}

		internal enum CD100Enum : byte{
			UCMode = 0x00,			// UCモード
			IndividualMode = 0x01,	// 個別モード
			CHSet = 0x02			// CH毎
		};

		internal enum CD115Enum : byte {
			Parent = 0x00,			// 親機
            Cordless = 0x01			// 子機
		}

		internal enum CD117Enum : byte {
			OFF = 0x00,		// OFF
			ON = 0x01,		// ON
			CHSet = 0x02	// CH毎
		}

		/// <summary>
		/// Each trailing comment gives the row index and the code it shows. Rows 5 and 6 both read
		/// CD107, so positions matter more than codes.
		/// </summary>
		internal static readonly List<string> _LabelDispData = new List<string>
															{	
																"通信方式",				// 0.CD100
																"ユーザーコードチャンネル毎設定",	// 1.CD101
																"ユーザーコード",			// 2.CD102
																"通話タイマー",			// 3.CD105
																"通話積算タイマー",			// 4.CD106
																"通話積算アラーム",			// 5.CD107
																"通話積算アラーム通知時間",	// 6.CD107
																"キャリアセンス",			// 7.CD110
																"拡張モード",				// 8.CD111
																"送信予約機能",				// 9.CD112
																"クイックアンサー",			// 10.CD117
																"チャンネル使用中エラー音",	// 11.CD130
																"UCベル着信動作",			// 12.CD115
																"UCベル着信音回数",			// 13.CD109
																"UCベル着信音",				// 14.CD116
															};

		/// <summary>
		/// Row 3 applies only when the encryption number is 255, the value of EncrNoManual.
		/// </summary>
		internal static readonly List<string> _LabelEncryptionDispData = new List<string>
																	{
																		"秘話機能",				// 0.CD113
																		"秘話コードチャンネル毎設定",	// 1.CD017
																		"秘話コード (CH共通)",		// 2.CD103
																		"マニュアル秘話コード入力",	// 3.EncrNo == 255のとき
																	};

		/// <summary>
		/// These rows have no code comments and are addressed by position, so inserting a label
		/// shifts every later index.
		/// </summary>
		internal static readonly List<string> _LabelIndividualDispData = new List<string>
																	{
																		"自局ID",
																		"自局ID (拡張)",
																		"グループ通信",
																		"自局グループID",
																		"自局グループID (拡張)",
																		"宛先設定",
																		"固定宛先",
																		"固定宛先 (拡張)",
																		"グループ着信時応答宛先",
																		"グループ着信割り込み",
																		"一斉通信",
																		"一斉ID",
																		"一斉着信時応答宛先",
																		"親機/子機選択",
																		"アンサーバック",
																		"アンサーバック受信非表示",
																		"応答待ち時間",
																		"応答送信までのディレイ",
																		"データ送信遅延時間",
																		"ショートメッセージ着信動作",
																		"ショートメッセージ着信音回数",
																		"ショートメッセージ着信音",
																		"アンサーバック動作",
																		"アンサーバック着信音回数",
																		"アンサーバック着信音",
																		"不在着信動作",
																		"不在着信音回数",
																		"不在着信音",
																		"着信履歴件数",
																		"発信履歴件数",
																		"ショートメッセージ履歴件数",
																		"着信履歴上書き",
																		"発信履歴上書き",
																		"ショートメッセージ履歴上書き"
																	};

		internal static readonly List<string> _LabelCallDispData = new List<string>
																{	
																	"コール機能",
																	"コール動作",
																	"通話開始PTT ON時間",
																	"呼び出し元動作",
																	"呼び出し先動作",
																	"呼び出し音"
																};

		internal static readonly List<string> _LabelGPSDispData = new List<string>
																{	
																	"定期送信",
																	"定期送信周期",
																	"ポーリング応答",
																	"通話時送信"		
																};

		internal static readonly List<string> _LabelRemoteDispData = new List<string>
																{	
																	"リモートモニター",
																	"リモートロック",
																	"リモートパスワードロック",
																	"リモートロック解除",
																	"リモートアラーム ON",
																	"リモートアラーム OFF",
																	"リモートアラームボリューム",
																	"リモートアラーム音",
																	"リモートアラーム固定音量",
																	"リモートアラーム時間"
																};

		internal static readonly List<string> _LabelARTSDispData = new List<string>
																{	
																	"ARTSモード",
																	"ログイン通知",
																	"ログアウト通知",
																	"送信間隔"
																};

		/// <summary>
		/// The 18 labels are numbered 0 to 17 in the comments; rows 16 and 17 are times in
		/// one-second units.
		/// </summary>
		internal static readonly List<string> _LabelCUEDispData = new List<string>
																{	
																	"CUE送信",			//0
																	"CUE受信",			//1
																	"CUE/消音優先",		//2
																	"送信動作",			//3
																	"受信動作",			//4
																	"スピーカー選択",	//5
																	"アラーム音",		//6
																	"受信音",			//7
																	"送信表示",			//8
																	"アラーム動作",		//9
																	"アラーム種別",		//10
																	"アラーム回数",		//11
																	"アラーム固定音量",	//12
																	"受信固定音量",		//13
																	"受信LED 色",		//14
																	"受信LED 動作",		//15
																	"受信動作時間(ｘ1秒)",	//16
																	"送信動作時間(ｘ1秒)",	//17
																};

		static internal Dictionary<byte, string> CD016 = new Dictionary<byte, string>{{0x01, "ON"}, {0x00, "OFF"}};
		static internal Dictionary<byte, string> CD017 = new Dictionary<byte, string>{{(byte)CD017Enum.Common, "CH共通"}, {(byte)CD017Enum.CH, "CH毎"}};
		static internal Dictionary<byte, string> CD100 = new Dictionary<byte, string>{{(byte)CD100Enum.UCMode, "UCモード"}, {(byte)CD100Enum.IndividualMode, "個別モード"}, {(byte)CD100Enum.CHSet, "CH毎"}};
		/// <summary>
		/// Keys are milliseconds: 1000 shows "1秒", 60000 shows "60秒", and 0 shows "連続".
		/// </summary>
		static internal Dictionary<int, string> CD105 = new Dictionary<int, string>{{0, "連続"}, {1000, "1秒"}, {2000, "2秒"}, { 3000, "3秒" }, { 5000, "5秒" }, { 10000, "10秒" }, { 15000, "15秒" }, { 30000, "30秒" }, { 60000, "60秒" }};
		static internal Dictionary<byte, string> CD106 = new Dictionary<byte, string>{{0x00, "常時監視"}, {0x01, "通話中省略"}};
		static internal Dictionary<byte, string> CD107 = new Dictionary<byte, string>{{0x00, "1回"}, {0x01, "連続"}};
		static internal Dictionary<byte, string> CD110 = new Dictionary<byte, string>{{0x00, "OFF"}, {0x01, "ON"}};
		static internal Dictionary<byte, string> CD111 = new Dictionary<byte, string>{{0x00, "ボリューム連動"}, {0x01, "固定"}};
		static internal Dictionary<byte, string> CD112 = new Dictionary<byte, string>{{0x00, "0.5分"}, {0x01, "1分 "}, {0x02, "3分"}, {0x03, "5分"}, {0x04, "10分"}};
		static internal Dictionary<byte, string> CD113 = new Dictionary<byte, string>{{0x00, "グループ"}, {0x01, "個別"}};
		static internal Dictionary<byte, string> CD114 = new Dictionary<byte, string>{ { 0x00, "一斉" }, { 0x01, "個別" } };
        static internal Dictionary<byte, string> CD115 = new Dictionary<byte, string>{ { (byte)CD115Enum.Parent, "親機" }, { (byte)CD115Enum.Cordless, "子機" } };
        static internal Dictionary<byte, string> CD116 = new Dictionary<byte, string>{{0x00, "5秒毎×2回  "}, {0x01, "2秒毎"}, {0x02, "1分毎"}, {0x03, "連続"}};
		static internal Dictionary<byte, string> CD117 = new Dictionary<byte, string>{{(byte)CD117Enum.OFF, "OFF"}, {(byte)CD117Enum.ON, "ON"}, {(byte)CD117Enum.CHSet, "CH毎"}};
		/// <summary>
		/// Keys are seconds, the same pairs as CD019 in GALVORIOComSet.
		/// </summary>
		static internal Dictionary<int, string> CD118 = new Dictionary<int, string>{{60, "1分"}, {120, "2分"}, {180, "3分"}, {240, "4分"}, {300, "5分"}};
		/// <summary>
		/// Keys count half-seconds from 0x01: key 0x03 shows 1.5 秒 and key 0x0A shows 5 秒. The
		/// spaces inside each text give every label the same length.
		/// </summary>
		static internal Dictionary<byte, string> CD119 = new Dictionary<byte, string>{{0x01, "0.5 秒"}, {0x02, "1   秒"}, {0x03, "1.5 秒"}, {0x04, "2   秒"}, {0x05, "2.5 秒"}, {0x06, "3   秒"}, {0x07, "3.5 秒"}, {0x08, "4   秒"}, {0x09, "4.5 秒"}, {0x0A, "5   秒"}};
		/// <summary>
		/// Keys count 100 ms steps: key 0x04 shows 400ms and key 0x0A shows 1 秒. There is no key 0.
		/// </summary>
		static internal Dictionary<byte, string> CD120 = new Dictionary<byte, string>{{0x01, "100ms"}, {0x02, "200ms"}, {0x03, "300ms"}, {0x04, "400ms"}, {0x05, "500ms"}, {0x06, "600ms"}, {0x07, "700ms"}, {0x08, "800ms"}, {0x09, "900ms"}, {0x0A, "1 秒"}};
		static internal Dictionary<byte, string> CD121 = new Dictionary<byte, string>{{0x00, "0.5 秒"}, {0x01, "1   秒"}, {0x02, "1.5 秒"}, {0x03, "2   秒"}};
		/// <summary>
		/// Unlike CD120, this table starts at key 0x00, shown as 0ms.
		/// </summary>
		static internal Dictionary<byte, string> CD122 = new Dictionary<byte, string>{{0x00, "  0ms"}, {0x01, "100ms"}, {0x02, "200ms"}, {0x03, "300ms"}, {0x04, "400ms"}, {0x05, "500ms"}, {0x06, "600ms"}, {0x07, "700ms"}, {0x08, "800ms"}, {0x09, "900ms"}, {0x0A, "1 秒"}};
		static internal Dictionary<byte, string> CD123 = new Dictionary<byte, string>{{0x00, "アラーム要求"}, {0x01, "アラーム要求+自動送信"}, {0x02, "アラーム要求+VOX ON"}};
		static internal Dictionary<byte, string> CD124 = new Dictionary<byte, string> { { 0x00, "アラーム" }, { 0x01, "アラーム+ボリューム変更" } };
        static internal Dictionary<byte, string> CD125 = new Dictionary<byte, string>{{0x00, "連続"}, {0x01, "1回"}, {0x02, "2回"}, {0x03, "3回"}, {0x04, "4回"}, {0x05, "5回"}};

        static internal Dictionary<byte, string> CD128 = new Dictionary<byte, string>{{0x00, "受信設定者"}, {0x01, "全員"}};
		static internal Dictionary<byte, string> CD129 = new Dictionary<byte, string>{{0x00, "消音優先"}, {0x01, "CUE優先"}};
		static internal Dictionary<byte, string> CD126 = new Dictionary<byte, string>{{0x00, "デフォルト"}, {0x01, "強制内部"}};
		static internal Dictionary<byte, string> CD127 = new Dictionary<byte, string> { { 0x00, "デフォルト" }, { 0x01, "強制フロント" } };
		static internal Dictionary<byte, string> CD130 = new Dictionary<byte, string>{{0x00, "アンサーバック"}, {0x01, "呼び出し動作"}};
		static internal Dictionary<byte, string> CD131 = new Dictionary<byte, string>{{0x00, "表示しない"}, {0x01, "表示する"}};
		static internal Dictionary<byte, string> CD206 = new Dictionary<byte, string>{{0x00, "バックアップする"}, {0x01, "バックアップしない"}};
		/// <summary>
		/// The encryption numbers share one key space. 0 is OFF, 1 to 20 are numbered codes, and
		/// 254 and 255 are separate display keys. 31 is a stored value that GetEncryptionDisp turns
		/// into 255.
		/// </summary>
		static internal readonly byte EncrNoManual = 255;
		static internal readonly byte EncrNoALLManual = 31;
		static internal readonly byte EncrNoOFF = 0;
		static internal readonly string EncrNoDispManual = "ﾏﾆｭｱﾙ";
		static internal readonly byte EncrNoAnalog = 254;
		/// <summary>
		/// Builds a new dictionary on each call. Key 0 shows OFF, and keys 1 to CD918Max show "$"
		/// plus a two-digit number. Then 255 shows the manual text and 254 shows "-", 23 entries in
		/// all. Raising CD918Max to 254 or more would make Add throw on a duplicate key.
		/// </summary>
		static internal Dictionary<int, string> EncrCmbGet() {

			Dictionary<int, string> returnDic = new Dictionary<int, string>();
			string menuString;

			returnDic.Add(0, "OFF");
			for (int i = 1; i <= GALVORIODigitalSet.CD918Max; i++) {
				// The $ is a literal character in the format string, and D2 pads to two digits, so
				// 7 becomes "$07".
				menuString = string.Format("${0:D2}", i);
				returnDic.Add(i, menuString);
			}
			returnDic.Add(GALVORIODigitalSet.EncrNoManual, GALVORIODigitalSet.EncrNoDispManual);
            returnDic.Add(GALVORIODigitalSet.EncrNoAnalog, "-");
			return (returnDic);
		}

		/// <summary>
		/// Returns the key to select in the encryption list, starting from encryptionNo. Unless
		/// initSet is true, a nonzero encryptionCode changes it to 255; otherwise encryption false
		/// changes it to 0. Last, outside channel mode a stored 31 becomes 255, overriding the
		/// earlier steps. Example: chMode false, encryption false, encryptionNo 31 and code 0 give
		/// 0, then 255. With chMode true, encryption true and number 5, the result is 5.
		/// </summary>
		static internal int GetEncryptionDisp(bool chMode, bool encryption, int encryptionNo, int encryptionCode = 0, bool initSet = false) {
			int encryptionDisp = encryptionNo;

			// When initSet is true, encryptionCode and encryption are not consulted, so a nonzero
			// code still leaves encryptionNo in place here.
			if (!initSet) {
				if (encryptionCode != 0) {
					encryptionDisp = GALVORIODigitalSet.EncrNoManual;
				} else if (encryption == false) {
					encryptionDisp = 0;
				}
			}

			if ((chMode == false) && (encryptionNo == GALVORIODigitalSet.EncrNoALLManual)) {
				encryptionDisp = GALVORIODigitalSet.EncrNoManual;
			}
			return (encryptionDisp);
		}
	}
}
