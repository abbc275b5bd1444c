/*
 * Byte enums for two menu modes and their release flags, and dictionaries that map menu item
 * numbers to display names. SimplicityMenu numbers items 1 to 45 and ExpansionMenu numbers them 1
 * to 98, each without gaps, so the highest key equals the item count. SimplicityMenuNameHandy
 * holds another name for item 34, a key SimplicityMenu also has; choosing between the two is left
 * to the caller.
 */
using System.Collections.Generic;

namespace LanreVel {
	class GALVORIOMenuItem {
		/// <summary>
		/// The byte base lets each value be cast to and from a single byte; SIMPLE and TRANSE
		/// follow OFF as 0x01 and 0x02.
		/// </summary>
		internal enum SimplicityMode : byte {
			OFF = 0x00,
			SIMPLE = 0x01,
			TRANSE = 0x02
		}

		/// <summary>
		/// SimplicityRelease and ExpansionRelease use the same two values but are separate types,
		/// so one cannot be passed where the other is expected without a cast.
		/// </summary>
		internal enum SimplicityRelease : byte {
			Private = 0x00,
			Release = 0x01
		}

		internal enum ExpansionMode : byte {
			OFF = 0x00,
			SET = 0x01,
			CALL = 0x02,
			SERVICE = 0x03
		}

		internal enum ExpansionRelease : byte {
			Private = 0x00,
			Release = 0x01
		}

		internal static Dictionary<int, string> SimplicityMenu = new Dictionary<int, string>{
			{1, "UC"},
			{2, "秘話"},
			{3, "秘話コード"},
			{4, "再生"},
			{5, "録音メモ"},
			{6, "待受受信チャンネル"},
			{7, "RXイコライザー"},
			{8, "TXイコライザー"},
			{9, "ノイズキャンセル"},
			{10, "RX音量最適化"},
			{11, "音声自動送信(VOX)"},
			{12, "VOX感度"},
			{13, "自局情報"},
			{14, "無線機情報"},
			{15, "個別宛先ID"},
			{16, "送信出力"},
			{17, "アンサーバック"},
			{18, "着信履歴"},
			{19, "発信履歴"},
			{20, "メッセージ送信"},
			{21, "メッセージ確認"},
			{22, "クイックアンサー"},
			{23, "メイン画面"},
			{24, "リモート制御"},
			{25, "メモリーチャンネル"},
			{26, "Bluetooth機能"},
			{27, "セミVOX"},
			{28, "待受受信"},
			{29, "待受受信タイプ"},
			{30, "ARTS"},
			{31, "ライト禁止"},
			{32, "待受受信指定CH1"},
			{33, "待受受信指定CH2"},
			{34, "Up/Downキー動作"},
			{35, "CUEメッセージ"},
			{36, "リモートPA"},
			{37, "2nd PTT固定CH"},
			{38, "ノイズキャンセルゲイン"},
			{39, "リモートPA受信"},
			{40, "スピーカー切替"},
			{41, "ARTS動作"},
			{42, "コール動作"},
			{43, "ローンワーカー"},
			{44, "マンダウン"},
			{45, "スケルチ"}
		};

		internal static Dictionary<int, string> SimplicityMenuNameHandy = new Dictionary<int, string>{
			{34, "ロータリー動作"}
		};

		/// <summary>
		/// Key 0 shows OFF; keys 1 to 10 show the number itself as text.
		/// </summary>
		internal static Dictionary<int, string> IncomAction = new Dictionary<int, string>{
			{0, "OFF"},
			{1, "1"},
			{2, "2"},
			{3, "3"},
			{4, "4"},
			{5, "5"},
			{6, "6"},
			{7, "7"},
			{8, "8"},
			{9, "9"},
			{10, "10"}
		};

		/// <summary>
		/// Some names contain runs of spaces before (D) or (A). Those spaces are part of the text,
		/// so code that compares names must match them exactly.
		/// </summary>
		internal static Dictionary<int, string> ExpansionMenu = new Dictionary<int, string>{
			{1, "ビープレベル"},
			{2, "外部マイク感度"},
			{3, "ハンドマイク感度"},
			{4, "ロータリー"},
			{5, "キーロック"},
			{6, "緊急モード"},
			{7, "TXビープ"},
			{8, "RXビープ"},
			{9, "スケルチ"},
			{10, "ノイズキャンセル"},
			{11, "通話モード"},
			{12, "送信出力制限"},
			{13, "弱電界アラーム"},
			{14, "不在着信ベル"},
			{15, "VOXスイッチ"},
			{16, "アンサーバック"},
			{17, "電池残量表示"},
			{18, "電池アラーム"},
			{19, "CHガイダンス"},
			{20, "クイックアンサー"},
			{21, "ACC電源"},
			{22, "GPSモード"},
			{23, "コントラスト"},
			{24, "ディマー"},
			{25, "オーディオ出力"},
			{26, "コード・宛先表示"},
			{27, "PTTホールド"},
			{28, "ワンタッチボリューム"},
			{29, "CH空き通知"},
			{30, "セミVOXオペレーション"},
			{31, "VOX送信保持時間"},
			{32, "TX AGC"},
			{33, "待受受信タイプ"},
			{34, "待受受信PTT"},
			{35, "待受受信RX"},
			{36, "バッテリーセーブ"},
			{37, "自動電源OFF"},
			{38, "設定リセット"},
			{39, "通信方式     (D)"},
			{40, "UC           (D)"},
			{41, "自局ID       (D)"},
			{42, "グループID   (D)"},
			{43, "通信方式     (A)"},
			{44, "UC           (A)"},
			{45, "自局ID       (A)"},
			{46, "グループID   (A)"},
			{47, "UCベル"},
			{48, "個別ベル"},
			{49, "グループベル"},
			{50, "宛先設定"},
			{51, "固定宛先     (D)"},
			{52, "固定宛先     (A)"},
			{53, "緊急個別ID"},
			{54, "通話タイマー"},
			{55, "秘話ＩＤ"},
			{56, "CSMコード"},
			{57, "ATIS番号"},
			{58, "製造者番号"},
			{59, "シリアル番号"},
			{60, "周波数帯域"},
			{61, "Bootバージョン"},
			{62, "CPUバージョン"},
			{63, "DSPバージョン"},
			{64, "Dataバージョン"},
			{65, "SUBバージョン"},
			{66, "秘話コード"},
			{67, "BER測定"},
			{68, "履歴リセット"},
			{69, "設定クローン"},
			{70, "P1キー短"},
			{71, "P1キー長"},
			{72, "P2キー短"},
			{73, "P2キー長"},
			{74, "メイン画面表示"},
			{75, "コールモード"},
			{76, "Mandown0度設定"},
			{77, "プライオリティCH"},
			{78, "SP補正"},
			{79, "MIC補正"},
			{80, "テスト送信"},
			{81, "AMBE NS"},
			{82, "DSP NC"},
			{83, "LCDチェック"},
			{84, "CSM受信"},
			{85, "バイブレータテスト"},
			{86, "Mandown角度テスト"},
			{87, "上空チャンネル"},
			{88, "RXイコライザー"},
			{89, "TXイコライザー"},
			{90, "CUEスピーカー"},
			{91, "UC設定"},
			{92, "秘話設定"},
			{93, "セカンダリPTT"},
			{94, "CH・UC非表示"},
			{95, "送信中CH・UC非表示"},
			{96, "受信時CH・UC非表示"},
			{97, "信号強度表示"},
			{98, "Mandown振動テスト"}
		};

	}
}
