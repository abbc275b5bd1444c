/*
 * Supplies static display data for settings grids: row label lists for each screen, dictionaries
 * that turn stored codes into Japanese display text, format strings, upper limits and byte enums
 * for some codes. The DgvCmb methods build drop-down contents in one of two ways. Some pair fixed
 * key bytes with names from CD059Name; others step through a numeric range and format each value
 * with a caller-given or shared format string. Each call allocates and returns a new dictionary.
 * Because dictionary keys must be unique, the builders move the range start so that the optional
 * zero entry and the loop do not add the same key twice.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
    /// <summary>
    /// Has no instance members: everything is static and is reached through the type name, as
    /// GALVORIOEmergencySet does for NumDispOff and TimeSecStrFormat.
    /// </summary>
    class GALVORIOCommonSet
    {
		#region Fileds

		#region 個別定数

		#region 表示
		/// <summary>TB-001検索条件コンボボックスMax値</summary>
		internal static readonly int TB001Max = 14;
		/// <summary>TB-011検索条件コンボボックスMax値</summary>
		internal static readonly int TB011Max = 16;
		/// <summary>TB-008検索条件コンボボックスMax値</summary>
		internal static readonly int TB008Max = 32;
        /// <summary>LCDコントラストMax値</summary>
        internal static readonly int MaxLCDContrastCount = 15;
        /// <summary>LCDコントラストフォーマット</summary>
        internal static readonly string LCDContrastFormat = "レベル{0:D2}";
        /// <summary>LCD輝度Max値</summary>
        internal static readonly int MaxLCDLuminanceCount = 16;
        /// <summary>LCD輝度フォーマット</summary>
        internal static readonly string LCDLuminanceFormat = "{0}";


        /// <summary>CD-929 テキスト表示時間フォーマット</summary>
        internal static readonly string LEDTimeFormat = "{0:D} msec";
        /// <summary>CD-929 テキスト表示時間最大値 ( ‘00’＝0 ～ ‘0F’＝15 )</summary>
        internal static readonly int CD929Max = 0x0f;

		#region フォーマット
		/// <summary>
		/// Custom numeric format with no padding, so 0 gives "0" and 15 gives "15".
		/// DgvCmbNumGet(byte) formats bytes with it. DgvCmbCD914Get and DgvCmbCD932Get pass a char
		/// instead, which is written as the character itself because the numeric pattern does not
		/// apply to chars.
		/// </summary>
		internal static readonly string cmbNumFormat = "{0:##0}";
        /// <summary>CD-901 Max値</summary>
        internal static readonly byte CD901Max = 0x0f;
        /// <summary>CD-902 Max値</summary>
        internal static readonly byte CD902Max = 0x0f;
        /// <summary>CD-903 Max値</summary>
        internal static readonly byte CD903Max = 0x0f;
        /// <summary>CD-904 Max値</summary>
        internal static readonly byte CD904Max = 0x0f;
        /// <summary>CD-905 Max値</summary>
        internal static readonly byte CD905Max = 0x1f;
        /// <summary>CD-907 Max値</summary>
        internal static readonly byte CD907Max = 0x08;
        /// <summary>number disp off</summary>
        internal static readonly string NumDispOff = "OFF";
        /// <summary>QD-045 Disp Text</summary>
        internal static readonly string cmbHourFormat = "{0:##0} 時間";
        /// <summary>QD-045 Disp Text</summary>
        internal static readonly string cmbCountFormat = "{0:##0} 回";
        /// <summary>QD-048 Disp Text</summary>
        internal static readonly string cmbIDFormat = "${0:00}";

        /// <summary>CD-916 テキスト表示時間表示フォーマット</summary>
        internal static readonly string TimeSecFormat = "{0:D} 秒";
        /// <summary>CD-916 テキスト表示時間表示フォーマット</summary>
        internal static readonly string TimeSecStrFormat = "{0} 秒";
        /// <summary>CD-912 Max値</summary>
        internal static readonly byte CD912Max = 0x03;
		/// <summary>CD-914 MAX値</summary>
		internal static readonly byte CD914Max = 12;
		/// <summary>CD-932 MAX値</summary>
		internal static readonly byte CD932Max = 3;
		/// <summary>CD-059 マイク感度タイプ名称</summary>
		internal static readonly List<string> CD059Name = new List<string> { "OFF", "TYPE A", "TYPE B", "TYPE C" };
		#endregion

		#region リストデータ
		/// <summary>表示設定 画面名称</summary>
		internal static readonly List<string> _LabelDispData = new List<string> { "起動メッセージ", "起動メッセージ種別", "LCDコントラスト", "LCD輝度", "LCD輝度 （Mobile)", "メイン画面文字サイズ" };
		/// <summary>LED設定 画面名称</summary>
		internal static readonly List<string> _LabelLEDDispData = new List<string> { 
			"ライト禁止",
			"カスタムLED ON時間[ミリ秒]",
			"カスタムLED OFF時間[ミリ秒]",
			"デジタル送信時LED    色",
			"デジタル送信時LED    動作",
			"デジタル受信時LED    色",
			"デジタル受信時LED    動作",
			"通話時LED            色",
			"通話時LED            動作",
			"VOX送信時LED         色",
			"VOX送信時LED         動作",
			"ローパワー送信時LED  色",
			"ローパワー送信時LED  動作",
			"秘話送信時LED        色",
			"秘話送信時LED        動作",
			"秘話受信時LED        色",
			"秘話受信時LED        動作"
		};
		/// <summary>LED設定(Mic) 画面名称</summary>
		internal static readonly List<string> _LabelMicLEDDispData = new List<string> { 
			"送信時LED            色",
			"受信時LED            色",
			"通話時LED            色",
			"ローパワー送信時LED  色",
			"秘話送信時LED        色",
			"秘話受信時LED        色"
		};
		/// <summary>アラーム設定 画面名称</summary>
		internal static readonly List<string> _LabelAlermDispData = new List<string> { 
			"キービープ",
			"キービープ  レベル",
			"起動ビープ",
			"起動ビープ  レベル",
			"通知ビープ",
			"通知ビープ  レベル",
			"警告ビープ",
			"警告ビープ  レベル",
			"チャンネルアナウンス",
			"チャンネルアナウンス レベル",
			"ワンタッチボリューム",
			"ワンタッチボリューム レベル"
		};
		/// <summary>オーディオ制御 画面名称</summary>
		internal static readonly List<string> _LabelAudioDispData = new List<string> { 
			"スピーカー出力",
			"切替項目 フロントスピーカー",
            "切替項目 マイクスピーカー",
			"切替項目 フロント+マイクスピーカー",
			"切替項目 外部スピーカー",
			"切替項目 フロント+外部スピーカー",
			"切替項目 マイク+外部スピーカー",
			"切替項目 全スピーカー",			
			"RXイコライザー",
			"TXイコライザー",
			"外部マイク感度",
			"ハンドマイク感度",
			"最大ボリューム",
            "最少ボリューム",
            "Bluetoothマイク感度",
            "Bluetooth接続時外部PTT動作"
        };
		/// <summary>メモリーCh 画面名称</summary>
		internal static readonly List<string> _LabelMemoryChDispData = new List<string> { 
			"メモリー１",
			"メモリー２",
			"メモリー３",
			"メモリー４",
			"メモリー５"
		};
        /// <summary>メモリーCh LED名称</summary>
        internal static readonly List<string> _LabelMemoryChLedDispData = new List<string> {
			"メモリー１",
			"メモリー２",
			"メモリー３",
			"メモリー４",
			"メモリー５"
		};
		/// <summary>その他 画面名称</summary>
		internal static readonly List<string> _LabelCommonOtherDispData = new List<string> { 
			"ACC出力",			
			"音声自動送信(VOX)",
			"受信時VOX動作",
			"セミVOX",
			"VOX送信保持時間",
            "VOX感度",
            "イグニッション"
		};
		#endregion

		/// <summary>CD-801 電波型式</summary>
        internal static Dictionary<int, string> CD801 = new Dictionary<int, string>
		{
			{ 0, "免許" },
			{ 1, "免許" },
			{ 2, "登録（上空）" },
			{ 3, "登録" },
		};

		/// <summary>CD-802 周波数連動</summary>
		internal static Dictionary<int, string> CD802 = new Dictionary<int, string>
		{
			{ 0, "VHF" },
			{ 1, "UHF D" },
			{ 2, "UHF J" },
			{ 3, "UHF J" },
		};

        /// <summary>CD-001 バックライト色</summary>
        internal static Dictionary<byte, string> CD001 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)1, "自局ID番号" },
			{ (byte)2, "自局ID名称" },
			{ (byte)3, "テキスト" },
		};
		/// <summary>CD-002 表示</summary>
		internal static Dictionary<byte, string> CD002 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)1, "ON" },
		};
		/// <summary>CD-003 LCDバックライト点灯設定</summary>
		internal static Dictionary<byte, string> CD003 = new Dictionary<byte, string>
		{
			{ (byte)0, "常時OFF" },
			{ (byte)1, "常時ON" },
			{ (byte)2, "バックライトキー" },
			{ (byte)3, "全てのキー" },
		};
		/// <summary>CD-004 禁止、許可</summary>
		internal static Dictionary<byte, string> CD004 = new Dictionary<byte, string>
		{
			{ (byte)0, "禁止" },
			{ (byte)1, "許可" },
		};
		/// <summary>CD-005 カラー</summary>
		internal static Dictionary<byte, string> CD005 = new Dictionary<byte, string>
		{
			{ (byte)0, "設定無し" },
			{ (byte)1, "赤 " },
			{ (byte)2, "緑 " },
			{ (byte)3, "黄 " },
			{ (byte)4, "青 " },
			{ (byte)5, "紫 " },
			{ (byte)6, "水色" },
			{ (byte)7, "白 " },
		};
		/// <summary>CD-006 LED動作パターン</summary>
		internal static Dictionary<byte, string> CD006 = new Dictionary<byte, string>
		{
			{ (byte)0, "設定無し" },
			{ (byte)1, "点灯" },
			{ (byte)2, "点滅" },
			{ (byte)3, "フラッシュ  " },
			{ (byte)4, "カスタム" },
			{ (byte)5, "消灯" },
			{ (byte)6, "高速フラッシュ" },
		};
        /// <summary>CD-007 キービープ</summary>
        internal static Dictionary<byte, string> CD007 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)1, "ボリューム連動" },
			{ (byte)2, "固定  " },
            { (byte)3, "ボリューム連動+ビープレベル" },
		};
		/// <summary>CD-008 ビープレベル</summary>
		internal static Dictionary<byte, string> CD008 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)1, "ボリューム連動" },
			{ (byte)2, "固定  " },
		};
		/// <summary>CD-009 動作</summary>
		internal static Dictionary<byte, string> CD009 = new Dictionary<byte, string>
		{
            { (byte)0, "全て切替" },
            { (byte)1, "AFのみ切替" },
		};
		/// <summary>CD-010 トーク</summary>
		internal static Dictionary<byte, string> CD010 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)2, "高域強調" },
			{ (byte)3, "中域強調" },
		};
		/// <summary>CD-011 音量</summary>
		internal static Dictionary<byte, string> CD011 = new Dictionary<byte, string>
		{
			{ (byte)0, "-18ｄB" },
			{ (byte)1, "-12ｄB" },
			{ (byte)2, "-6ｄB" },
			{ (byte)3, "-3ｄB" },
			{ (byte)4, "0ｄB" },
			{ (byte)5, "+3ｄB" },
			{ (byte)6, "+6ｄB" },
			{ (byte)7, "+10ｄB" },
		};
		/// <summary>CD-012 通知ビープ・チャンネルﾎﾟｰﾘﾝｸﾞ結果有り・ﾛｰﾊﾟﾜｰｽｲｯﾁ結果変更時の時間</summary>
		internal static Dictionary<byte, string> CD012 = new Dictionary<byte, string>
		{
			{ (byte)0, "0.5秒" },
			{ (byte)1, "2秒" },
			{ (byte)2, "5秒" },
			{ (byte)3, "10秒" },
			{ (byte)4, "30秒" },
			{ (byte)5, "60秒" },
			{ (byte)6, "120秒" },
		};
		/// <summary>CD-013 ローパワー時内蔵マイクまたはイヤホン</summary>
		internal static Dictionary<byte, string> CD013 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)1, "マイクスピーカ" },
			{ (byte)2, "イヤホン" },
		};
		/// <summary>CD-014 サイレント動作</summary>
		internal static Dictionary<byte, string> CD014 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)1, "内部マイク" },
			{ (byte)2, "外部マイク" },
			{ (byte)3, "Bluetoothマイク" }
		};
		/// <summary>CD-015 時間</summary>
		internal static Dictionary<byte, string> CD015 = new Dictionary<byte, string>
		{
			{ (byte)0, "0秒" },
			{ (byte)1, "0.2秒" },
			{ (byte)2, "0.5秒" },
			{ (byte)3, "1秒" },
			{ (byte)4, "1.5秒" },
			{ (byte)5, "2秒" },
			{ (byte)6, "3秒" },
		};
		/// <summary>CD-040 送信出力</summary>
		internal static Dictionary<byte, string> CD040 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)1, "1" },
			{ (byte)8, "2" },
			{ (byte)15, "3" },
		};
		/// <summary>CD-041 カラー</summary>
		internal static Dictionary<byte, string> CD041 = new Dictionary<byte, string>
		{
			{ (byte)0, "設定無し" },
			{ (byte)1, "赤 " },
			{ (byte)2, "緑 " },
			{ (byte)3, "黄 " },
		};
		/// <summary>CD-042 スピーカ</summary>
		internal static Dictionary<byte, string> CD042 = new Dictionary<byte, string>
		{
			{ (byte)0, "フロントスピーカー" },
			{ (byte)1, "マイクスピーカー" },
			{ (byte)2, "フロント+マイクスピーカー" },
		};
		/// <summary>CD-043 出力条件</summary>
		internal static Dictionary<byte, string> CD043 = new Dictionary<byte, string>
		{
			{ (byte)0, "無効" },
			{ (byte)1, "Busy" },
			{ (byte)2, "AF Open" },
			{ (byte)3, "PTT" },
			{ (byte)4, "緊急" },
		};
		/// <summary>CD-044 ドット音補正</summary>
		internal static Dictionary<byte, string> CD044 = new Dictionary<byte, string>
		{
			{ (byte)0, "-18" },
			{ (byte)1, "-17" },
			{ (byte)2, "-16" },
			{ (byte)3, "-15" },
			{ (byte)4, "-14" },
			{ (byte)5, "-13" },
			{ (byte)6, "-12" },
			{ (byte)7, "-11" },
			{ (byte)8, "-10" },
			{ (byte)9, "-9" },
			{ (byte)10, "-8" },
			{ (byte)11, "-7" },
			{ (byte)12, "-6" },
			{ (byte)13, "-5" },
			{ (byte)14, "-4" },
			{ (byte)15, "-3" },
			{ (byte)16, "-2" },
			{ (byte)17, "-1" },
			{ (byte)18, "0" },
			{ (byte)19, "+1" },
			{ (byte)20, "+2" },
			{ (byte)21, "+3" },
			{ (byte)22, "+4" },
			{ (byte)23, "+5" },
			{ (byte)24, "+6" },
			{ (byte)25, "+7" },
			{ (byte)26, "+8" },
			{ (byte)27, "+9" },
			{ (byte)28, "+10" },
			{ (byte)29, "+11" },
			{ (byte)30, "+12" },
			{ (byte)31, "+13" },
			{ (byte)32, "+14" },
			{ (byte)33, "+15" },
			{ (byte)34, "+16" },
			{ (byte)35, "+17" },
			{ (byte)36, "+18" },
		};
		/// <summary>CD-046 メイン画面文字サイズ</summary>
		internal static Dictionary<byte, string> CD046 = new Dictionary<byte, string>
		{
			{ (byte)0, "標準" },
			{ (byte)1, "大" },
            { (byte)2, "特大" },
			{ (byte)3,"詳細"},
            {(byte)4,"メーター"}
		};
        /// <summary>Bluetooth接続時の外部PTTボタン動作 </summary>
        internal static Dictionary<byte, string> CD047 = new Dictionary<byte, string> 
        {
            {(byte)0,"外部マイク使用"},
            {(byte)1,"Bluetoothマイク使用"}
        };
        /// <summary>外部マイク、Bluetoothマイク使用時の通信動作</summary>
        internal static Dictionary<byte, string> CD049 = new Dictionary<byte, string> 
        {
            {(byte)0,"通常"},
            {(byte)1,"PA"}
        };
        

		/// <summary>CD-101 使用、未使用</summary>
        internal static Dictionary<byte, string> CD101 = new Dictionary<byte, string>
		{
			{ (byte)0, "使用しない" },
			{ (byte)1, "使用する" },
		};
		/// <summary>CD-104 ON/OFF</summary>
        internal static Dictionary<byte, string> CD104 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)1, "ON" },
		};
        /// <summary>CD-108 送信・受信・送受信</summary>
        internal static Dictionary<byte, string> CD108 = new Dictionary<byte, string>
		{
			{ (byte)0, "送信のみ" },
			{ (byte)1, "受信のみ" },
			{ (byte)2, "送受信" },
		};
		/// <summary>CD-109 エリアスキャン情報送出ﾀｲﾏｰ</summary>
        internal static Dictionary<byte, string> CD109 = new Dictionary<byte, string>
		{
			{ (byte)0, "25秒" },
			{ (byte)1, "55秒" },
		};
		/// <summary>CD-035 ユーザーマクロ登録状態</summary>
        internal static Dictionary<byte, string> CD035 = new Dictionary<byte, string>
		{
			{ (byte)0, "" },
			{ (byte)1, "未" },
		};

        /// <summary>CD-051 表示、非表示</summary>
        internal static Dictionary<byte, string> CD051 = new Dictionary<byte, string>
		{
			{ (byte)0, "非表示" },
			{ (byte)1, "表示" },
		};
        /// <summary>CD-055 固定、連動</summary>
        internal static Dictionary<byte, string> CD055 = new Dictionary<byte, string>
		{
			{ (byte)0, "固定" },
			{ (byte)1, "連動" },
		};
        /// <summary>CD-056 表示する、表示しない</summary>
        internal static Dictionary<byte, string> CD056 = new Dictionary<byte, string>
		{
			{ (byte)0, "表示する" },
			{ (byte)1, "表示しない" },
		};
        /// <summary>CD-057 表示する、表示しない</summary>
        internal static Dictionary<byte, string> CD057 = new Dictionary<byte, string>
		{
			{ (byte)0, "表示する" },
			{ (byte)1, "表示しない" },
		};
        /// <summary>CD-058 時間</summary> 
        internal static Dictionary<byte, string> CD058 = new Dictionary<byte, string>
		{
			{ (byte)0, "1秒" },
			{ (byte)1, "2秒" },
            { (byte)2, "3秒" }, 
            { (byte)3, "4秒" }, 
            { (byte)4, "5秒" }, 
            { (byte)5, "10秒" }, 
            { (byte)6, "15秒" }, 
            { (byte)7, "20秒" }, 
            { (byte)8, "25秒" }, 
            { (byte)9, "30秒" }, 
            { (byte)10, "60秒" }, 
		};

		#region enum
		/// <summary>CD-001 ﾊﾞｯｸﾗｲﾄ色</summary>
		internal enum CD001Enum : byte
		{
			/// <summary>
			/// Values equal the keys of the CD001 dictionary, so (byte)CD001Enum.TEXT, which is 3,
			/// looks up that dictionary's entry for 3.
			/// </summary>
			OFF = 0x00,
			ID_NO = 0x01,
			ID_NAME = 0x02,
			TEXT = 0x03
		}
		/// <summary>CD-001 Flag</summary>
		internal enum CD001FlagEnum : byte
		{
			/// <summary>
			/// Uses the same two values as CD002Enum and the CD002 and CD104 dictionaries: 0 for
			/// off, 1 for on.
			/// </summary>
			OFF = 0x00,
			ON = 0x01
		}
		/// <summary>CD-002 表示</summary>
		internal enum CD002Enum : byte
		{
			OFF = 0x00,
			ON = 0x01
		}
		/// <summary>CD-048 全ID$xx表示切替</summary>
		internal enum CD0048Enum : byte
		{
			OFF = 0x00,
			ON = 0x01,
			EMPTY = 0x02,
			NOTSET = 0x03
		}
		/// <summary>CD-035 ユーザーマクロ登録状態</summary>
		internal enum CD035Enum : byte
		{
			/// <summary>
			/// USE is 0 and NotUSE is 1, the reverse of CD101Enum. In the CD035 dictionary, 0 maps
			/// to an empty string and 1 to a one-character marker.
			/// </summary>
			USE = 0x00,
			NotUSE = 0x01
        }
        /// <summary>CD-042 スピーカ</summary>
        internal enum CD042Enum:byte
        {
            /// <summary>
            /// The first three values match the CD042 dictionary keys. NOTSET (3) has no entry
            /// there, so reading its text through that dictionary's indexer throws
            /// KeyNotFoundException.
            /// </summary>
            INTSPK = 0x00,
            MICSPK = 0x01,
            INTMICSPK = 0x02,
            NOTSET = 0x03
        }

        /// <summary>CD-101 使用、未使用</summary>
        internal enum CD101Enum : byte
		{
			/// <summary>
			/// Matches the CD101 dictionary keys, where 0 is the not-used text and 1 the used text;
			/// the order is the opposite of CD035Enum.
			/// </summary>
			NotUSE = 0x00,
			USE = 0x01
		}
		#endregion

		#endregion

		#endregion
        #endregion

        #region コールメニュー　DropDownListComboColumn préparation

		/// <summary>DropDownListComboColumn用dictionary</summary>
		/// <param name="micgain_type">マイク感度タイプ</param>
		internal static Dictionary<byte, string> DgvCmbCD059Get(byte micgain_type)
		{
			/// <remarks>リソース取得</remarks>
			Dictionary<byte, string> setCollection = new Dictionary<byte, string>();

			/// <remarks>Dictionaryに追加</remarks>
			setCollection.Add(0x00, CD059Name[0]);
			// Types 0 through 4 are kept as given and anything higher falls back to 0. This keeps
			// the largest key at 0x80 + 4 + 2 = 0x86, inside a byte.
			if (micgain_type > 4)
			{
				micgain_type = 0;
			}
			// Makes three passes, one for each CD059Name entry after "OFF"; index setal + 1 picks
			// "TYPE A", "TYPE B" and "TYPE C" in turn.
			for (byte setal = 0; setal < 3; setal++)
			{
				// Keys are 0x80 plus the type plus the pass number. For type 2 the keys are 0x82,
				// 0x83 and 0x84, beside key 0 for "OFF"; every such key is at least 0x80, so none
				// can clash with key 0.
				setCollection.Add(Convert.ToByte(0x80 + micgain_type + setal), CD059Name[setal + 1]);
			}

			// The caller receives a new dictionary on every call, so editing it changes neither
			// CD059Name nor a list handed to another column.
			return setCollection;
		}

        /// <summary>DropDownListComboColumn用dictionary</summary>
		internal static Dictionary<byte, string> DgvCmbCD929Get()
		{
			/// <remarks>リソース取得</remarks>
			Dictionary<byte, string> setCollection = new Dictionary<byte, string>();

			/// <remarks>Dictionaryに追加</remarks>
			for (byte setal = 0; setal <= CD929Max; setal++)
			{
				// Keys run from 0 to CD929Max (15), giving 16 entries, and each text is the key
				// times 100 in "{0:D} msec": key 3 gives "300 msec" and key 15 gives "1500 msec".
				setCollection.Add(setal, string.Format(LEDTimeFormat, (setal) * 100));
			}

			return setCollection;
		}
        /// <summary>DropDownListComboColumn用dictionary</summary>
        /// <param name="cmbFormat">cmbFormat</param>
        /// <param name="cmbMax">cmbMax</param>
        internal static Dictionary<byte, string> DgvCmbNumGet(string cmbFormat, byte cmbMax, byte cmbStart, byte cmbStep, string offType)
        {
            /// <remarks>リソース取得</remarks>
            Dictionary<byte, string> setCollection = new Dictionary<byte, string>();

            // Any non-empty offType becomes the text of key 0. A start of 0 is then moved to
            // cmbStep so the loop does not add key 0 a second time, which Dictionary.Add would
            // reject with an ArgumentException.
            if (offType != string.Empty)
            {
                setCollection.Add(0, offType);
                if (cmbStart == 0)
                {
                    cmbStart = cmbStep;
                }
            }

            // When stepping by more than 1 from a start of 1, the value 1 gets its own entry and
            // the loop restarts at cmbStep, giving multiples of the step. For example, start 1,
            // step 5, max 20 yields keys 1, 5, 10, 15 and 20 rather than 1, 6, 11, 16.
            if (cmbStep != 1 && cmbStart == 1)
            {
                setCollection.Add(1, string.Format(cmbFormat, 1));
                cmbStart = cmbStep;
            }

            /// <remarks>Dictionaryに追加</remarks>
            for (byte cmbalgeMaxal = cmbStart; cmbalgeMaxal <= cmbMax; cmbalgeMaxal += cmbStep)
            {
                // Keys are the values themselves. The counter is a byte, so cmbStep must be at
                // least 1 and cmbMax + cmbStep must stay under 256. Otherwise the counter stays
                // put or wraps to a small value, and the loop goes on until an Add repeats a key
                // and throws.
                setCollection.Add(cmbalgeMaxal, string.Format(cmbFormat, cmbalgeMaxal));
            }

            return setCollection;
        }
        /// <summary>DropDownListComboColumn用dictionary</summary>
        /// <param name="cmbFormat">cmbFormat</param>
        /// <param name="cmbMax">cmbMax</param>
        internal static Dictionary<int, string> DgvCmbIntNumGet(string cmbFormat, int cmbMax, byte cmbStart, byte cmbStep, string offType)
        {
            /// <remarks>リソース取得</remarks>
            Dictionary<int, string> setCollection = new Dictionary<int, string>();

            // Follows the same rules as the byte overload, but the keys, the counter and cmbMax
            // are ints, so ranges may go past 255; cmbStart and cmbStep remain bytes.
            if (offType != string.Empty)
            {
                setCollection.Add(0, offType);
                if (cmbStart == 0)
                {
                    cmbStart = cmbStep;
                }
            }

            // As in the byte overload, start 1 with step 10 gives 1, 10, 20, 30 and so on.
            if (cmbStep != 1 && cmbStart == 1)
            {
                setCollection.Add(1, string.Format(cmbFormat, 1));
                cmbStart = cmbStep;
            }

            /// <remarks>Dictionaryに追加</remarks>
            for (int cmbalgeMaxal = cmbStart; cmbalgeMaxal <= cmbMax; cmbalgeMaxal += cmbStep)
            {
                // With an int counter the loop ends normally for any cmbMax that leaves room for
                // one more step below int.MaxValue. A cmbStep of 0 still repeats the first key and
                // throws.
                setCollection.Add(cmbalgeMaxal, string.Format(cmbFormat, cmbalgeMaxal));
            }

            return setCollection;
        }

        /// <summary>DataGridViewに表示するKeyを0から連番にしたDictionary</summary>
        internal static Dictionary<byte, string> DgvCmbNumKeyFixGet(string cmbFormat, byte cmbMax, byte cmbStart, byte cmbStep, string offType)
        {
            // Starts at 0 and is incremented before each loop Add, so the first stepped entry is
            // key 1; when offType is empty, key 0 is left absent.
            byte intDicKey = 0x00;
            /// <remarks>リソース取得</remarks>
            Dictionary<byte, string> setCollection = new Dictionary<byte, string>();

            if (offType != string.Empty)
            {
                setCollection.Add(0, offType);
                if (cmbStart == 0)
                {
                    cmbStart = cmbStep;
                }
            }

            if (cmbStep != 1 && cmbStart == 1)
            {
                setCollection.Add(1, string.Format(cmbFormat, 1));
                cmbStart = cmbStep;
                // The separate entry for 1 has taken key 1, so the loop continues at key 2. With
                // offType empty, start 1, step 5 and max 15, the keys 1 to 4 hold texts formatted
                // from 1, 5, 10 and 15.
                intDicKey = 0x01;
            }

            /// <remarks>Dictionaryに追加</remarks>
            for (byte cmbalgeMaxal = cmbStart; cmbalgeMaxal <= cmbMax; cmbalgeMaxal += cmbStep)
            {
                // Keys are consecutive positions while the texts show the stepped values, so the
                // stored value cannot be read from the key. With offType "OFF", start 0, step 5
                // and max 20, the result is key 0 "OFF" and keys 1 to 4 formatted from 5, 10, 15
                // and 20. The byte-counter limits of DgvCmbNumGet apply here too.
                intDicKey++;
                setCollection.Add(intDicKey, string.Format(cmbFormat, cmbalgeMaxal));
            }

            return setCollection;
        }
        /// <summary>DropDownListComboColumn用dictionary</summary>
        /// <param name="cmbMax">cmbMax</param>
        internal static Dictionary<byte, string> DgvCmbNumGet(byte cmbMax)
        {
            /// <remarks>リソース取得</remarks>
            Dictionary<byte, string> setCollection = new Dictionary<byte, string>();

            /// <remarks>Dictionaryに追加</remarks>
            for (byte cmbalgeMaxal = 0; cmbalgeMaxal <= cmbMax; cmbalgeMaxal++)
            {
                // Produces keys 0 through cmbMax, each shown in cmbNumFormat; a limit such as
                // CD901Max (15) gives 16 entries, "0" to "15". cmbMax must be under 255, because
                // the byte counter would wrap from 255 to 0 and add key 0 again, which throws.
                setCollection.Add(cmbalgeMaxal, string.Format(cmbNumFormat, cmbalgeMaxal));
            }

            return setCollection;
        }
		/// <summary>DropDownListComboColumn用dictionary</summary>
		internal static Dictionary<byte, string> DgvCmbCD914Get()
		{
			/// <remarks>リソース取得</remarks>
			Dictionary<byte, string> setCollection = new Dictionary<byte, string>();

			/// <remarks>Dictionaryに追加</remarks>
			for (byte cmbalgeMaxal = 0; cmbalgeMaxal <= CD914Max; cmbalgeMaxal++)
			{
				// Keys 0 to CD914Max (12) give 13 entries. 0x41 + key is a character code, so key
				// 0 shows "A" and key 12 shows "M".
				setCollection.Add(cmbalgeMaxal, string.Format(cmbNumFormat, Convert.ToChar(0x41 + cmbalgeMaxal)));
			}

			return setCollection;
		}
        /// <summary>DropDownListComboColumn用dictionary</summary>
        internal static Dictionary<byte, string> DgvCmbCD932Get()
        {
            /// <remarks>リソース取得</remarks>
            Dictionary<byte, string> setCollection = new Dictionary<byte, string>();

            /// <remarks>Dictionaryに追加</remarks>
            for (byte cmbalgeMaxal = 0; cmbalgeMaxal <= CD932Max; cmbalgeMaxal++)
            {
                // Uses the same scheme as DgvCmbCD914Get, bounded by CD932Max (3), so keys 0 to 3
                // show "A" to "D".
                setCollection.Add(cmbalgeMaxal, string.Format(cmbNumFormat, Convert.ToChar(0x41 + cmbalgeMaxal)));
            }

            return setCollection;
		}

        #endregion コールメニュー　DropDownListComboColumn préparation

	}
}
