/*
 * Holds fixed tables for the key settings: label lists whose positions index setting rows, and
 * dictionaries that turn stored key-setting bytes into display text. Key function codes are shared
 * across several dictionaries, and the same byte names the same function in each; for example,
 * 0x09 is 緊急 in CD701, CD703 and CD704. Every code in CD705 is also in CD700 with the same text,
 * and CD703 is CD701 plus 0x08, セカンダリPTT. KeyNameHandy gives code 0x3A the name ロータリー切替, where
 * CD700 and CD705 call it Up/Down切替. The two enums repeat some of these codes as named constants.
 */
namespace LanreVel
{
    /// <summary>
    /// キー設定関連固定値定義クラス
    /// </summary>
    class GALVORIOKeySet
    {
        /// <summary>
        /// Equals code 0x00, which is shown as "無効" in CD700 and CD705.
        /// </summary>
        internal const byte KEYFUNC_NONE = 0;

        /// <summary>
        /// Rows are read by position 0 to 10, so inserting a label shifts every later row. Rows 8
        /// to 10 are the secondary PTT settings, and the trailing comments give their other display
        /// names.
        /// </summary>
        internal static readonly System.Collections.Generic.List<string> _LabelDispData = new System.Collections.Generic.List<string>()
        {
            /*00*/ "キーロック"                              // "Key Lock"
            ,/*01*/ "キーロック時のボリューム操作"            // "Key Lock Volume Control"
            ,/*02*/ "オートキーロック"                        // "Auto Key Lock"
            ,/*03*/ "キーロック解除長押し時間"                // "Long Press Key Unlock Time"
            ,/*04*/ "PTTロック時の外部PTT"                    // "External PTT in PTT Lock"
            ,/*05*/ "PTTホールド"                             // "PTT Hold"
            ,/*06*/ "メニュー自動キャンセル時間"              // "Menu Auto Cancel Time"
            ,/*07*/ "キー長押し判定時間"                      // "Long Key Press Duration"
            ,/*08*/ "セカンダリPTT動作"                      // "(8)PTT Hold" 表示名は「セカンダリPTT動作」
            ,/*09*/ "セカンダリPTT固定チャンネル"             // "(8)PTT Hold Fix CH" 表示名は「セカンダリPTT固定チャンネル」
            ,/*10*/ "セカンタリPTT送信後保持時間"            // "(8)Keep Hold Time" 表示名は「セカンタリPTT送信後保持時間」
        };

        /// <summary>
        /// Twelve labels in short/long pairs for six keys. An even index is a short press and the
        /// next odd index is the long press of the same key, so index 9 is P1 long.
        /// </summary>
        internal static readonly System.Collections.Generic.List<string> _LabelProgramDispData = new System.Collections.Generic.List<string>()
        {
            /*00*/ "サイド１キー短押し"                      // "Side 1Key Short"
            ,/*01*/ "サイド１キー長押し"                       // "Side 1Key Long"
            ,/*02*/ "フロント左キー短押し"                     // "Front Left Key Short"
            ,/*03*/ "フロント左キー長押し"                     // "Front Left Key Long"
            ,/*04*/ "フロント中央キー短押し"                   // "Front Center Key Short"
            ,/*05*/ "フロント中央キー長押し"                   // "Front Center Key Long"
            ,/*06*/ "フロント右キー短押し"                     // "Front Right Key Short"
            ,/*07*/ "フロント右キー長押し"                     // "Front Right Key Long"
            ,/*08*/ "P1キー短押し"                             // "P1Key Short"
            ,/*09*/ "P1キー長押し"                             // "P1Key Long"
            ,/*10*/ "P2キー短押し"                             // "P2Key Short"
            ,/*11*/ "P2キー長押し"                             // "P2Key Long"
        };

        /// <summary>
        /// Positions 0 to 19 cover ten keys in short/long pairs, as in _LabelProgramDispData.
        /// Positions 20 to 26 are the function LED rows: one on/off row, then a color row and an
        /// operation row for each of the OFF, ON and running states. Position 23 pads with three
        /// U+3000 ideographic spaces where its neighbours use ASCII spaces.
        /// </summary>
        internal static readonly System.Collections.Generic.List<string> _LabelProgramMobilDispData = new System.Collections.Generic.List<string>()
        {
            /*00*/ "F1キー短押し"                            // "F1Key Short"
            ,/*01*/ "F1キー長押し"                             // "F1Key Long"
            ,/*02*/ "F2キー短押し"                             // "F2Key Short"
            ,/*03*/ "F2キー長押し"                             // "F2Key Long"
            ,/*04*/ "F3キー短押し"                             // "F3Key Short"
            ,/*05*/ "F3キー長押し"                             // "F3Key Long"
            ,/*06*/ "F4キー短押し"                             // "F4Key Short"
            ,/*07*/ "F4キー長押し"                             // "F4Key Long"
            ,/*08*/ "F5キー短押し"                             // "F5Key Short"
            ,/*09*/ "F5キー長押し"                             // "F5Key Long"
            ,/*10*/ "Mic サイドキー短押し"                     // "Mic Side Key Short"
            ,/*11*/ "Mic サイドキー長押し"                     // "Mic Side Key Long"
            ,/*12*/ "Mic Pキー短押し"                          // "Mic P Key Short"
            ,/*13*/ "Mic Pキー長押し"                          // "Mic P Key Long"
            ,/*14*/ "Mic 消音キー短押し"                       // "Mic Mute Key Short"
            ,/*15*/ "Mic 消音キー長押し"                       // "Mic Mute Key Long"
            ,/*16*/ "P1キー短押し"                             // "P1Key Short"
            ,/*17*/ "P1キー長押し"                             // "P1Key Long"
            ,/*18*/ "P2キー短押し"                             // "P2Key Short"
            ,/*19*/ "P2キー長押し"                             // "P2Key Long"
            ,/*20*/ "機能LED"                               // "Function LED"
            ,/*21*/ "機能LED OFF      色"                    // "Function LED OFF      Color"
            ,/*22*/ "機能LED OFF      動作"                  // "Function LED OFF      Operation"
            ,/*23*/ "機能LED ON\u3000\u3000\u3000 色"        // "Function LED ON        Color"
            ,/*24*/ "機能LED ON       動作"                  // "Function LED ON       Operation"
            ,/*25*/ "機能LED 動作中   色"                    // "Function LED Running  Color"
            ,/*26*/ "機能LED 動作中   動作"                  // "Function LED Running  Operation"
        };

        // #KeyFuncTypeWindow_DispData
        internal static System.Collections.Generic.Dictionary<byte, string> CD020 = new System.Collections.Generic.Dictionary<byte, string>()
        { // "{Key all}", "{Key + Rotary}", "{Rotary}", "{Off}", "{PTT}"
            {0  , "OFF"},
            {1  , "KEY"},
            {3  , "KEY+ロータリー"},
            {2  , "ロータリー"},
            {4  , "PTT"},
            {7  , "全て"},
        };

        /// <summary>
        /// The codes combine as bits, judging by the labels here and in CD020. In CD020, KEY is 1,
        /// rotary is 2, KEY+rotary is 3 = 1|2, PTT is 4 and all is 7 = 1|2|4. This table has no
        /// rotary, so all is 5 = 1|4, and codes 2, 3 and 7 have no entry.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD050 = new System.Collections.Generic.Dictionary<byte, string>()
        { // "{Key all}", "{Off}", "{PTT}"
            {0  , "OFF"},
            {1  , "KEY"},
            {4  , "PTT"},
            {5  , "全て"},
        };

        /// <summary>
        /// Keys 0 to 6 are indexes, not times: code 3 shows "1分" and code 6 shows "10分".
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD021 = new System.Collections.Generic.Dictionary<byte, string>()
        { // "{Off}", "{15 seconds}", "{30 seconds}", "{1 minute}", "{3 minutes}", "{5 minutes}", "{10 minutes}"
            {0  , "OFF"},
            {1  , "15秒"},
            {2  , "30秒"},
            {3  , "1分"},
            {4  , "3分"},
            {5  , "5分"},
            {6  , "10分"},
        };

        /// <summary>
        /// Code n shows (n + 1) × 0.5 seconds, so code 2 gives "1.5秒". There is no off value.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD022 = new System.Collections.Generic.Dictionary<byte, string>()
        { // "{0.5 seconds}", "{1 second}", "{1.5 seconds}", "{2 seconds}"
            {0  , "0.5秒"},
            {1  , "1秒"},
            {2  , "1.5秒"},
            {3  , "2秒"},
        };

        /// <summary>
        /// Two choices, with code 0 for channel switching and code 1 for ID switching.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD023 = new System.Collections.Generic.Dictionary<byte, string>()
        { // "{Channel}", "{ID}"
            {0  , "CH切替"},
            {1  , "ID切替"},
        };

        /// <summary>
        /// Two choices, with code 0 to loop and code 1 to stop.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD024 = new System.Collections.Generic.Dictionary<byte, string>()
        { // "{Loop}", "{Stop}"
            {0  , "ループ"},
            {1  , "停止"},
        };

        /// <summary>
        /// Unlike CD021, the keys are the seconds themselves, in steps of 5 from 0 (OFF) to 30. A
        /// byte such as 7 has no entry.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD025 = new System.Collections.Generic.Dictionary<byte, string>()
        { // "{Off}", "{5 seconds}", "{10 seconds}", "{15 seconds}", "{20 seconds}", "{25 seconds}", "{30 seconds}"
            {0  , "OFF"},
            {5 , "5秒"},
            {10 , "10秒"},
            {15 , "15秒"},
            {20 , "20秒"},
            {25 , "25秒"},
            {30 , "30秒"},
        };

        /// <summary>
        /// The values are decimal forms of codes in CD703: 8, 9, 12 (0x0C), 13 (0x0D) and 57
        /// (0x39). None of them is in CD700 or CD705, CD704 has all but 13, and CD701 has all but
        /// 8.
        /// </summary>
        internal enum KeyShortOnlyFunc : byte
        {
            SecondaryPTT = 8,   //デジ固定用       
            EMG = 9,            //共通アナ専用

            Monitor = 12,       //共通アナ専用
            MUTE = 13,          //共通アナ専用

            CUE = 57,           //CU専用

        }

        /// <summary>
        /// Codes 0x20 and 0x36 are in both CD700 and CD705, while 0x21 and 0x3B are in CD700 only.
        /// </summary>
        internal enum KeyMobilOnlyFunc : byte
        {
            Loudspeaker = 0x20,     // アナログ：拡声
            HornAlert = 0x21,     // アナログ：警笛
            SpeakerSwitching = 0x36,     // アナログ：外部スピーカー切り替え
            BluetoothConnectSpk = 0x3B,     // アナログ：Bluetooth接続時スピーカー
        }

        /// <summary>
        /// Holds codes 0 to 4 and 6, so code 5 has no entry.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD052 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            /* 0x00 */ { (byte)0x00, "設定無し" },
            /* 0x01 */ { (byte)0x01, "待受受信(スキャン)" },
            /* 0x02 */ { (byte)0x02, "ミュート" },
            /* 0x03 */ { (byte)0x03, "VOX" },

            /* 0x04 */ { (byte)0x04, "緊急" },
            /* 0x06 */ { (byte)0x06, "秘話" },
        };

        /// <summary>
        /// CD053 and CD060 share codes 0 to 3 and differ only in the text for code 1.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD053 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            /* 0x00 */ { (byte)0x00, "待受受信設定に従う" },
            /* 0x01 */ { (byte)0x01, "常時PAとして使用" },
            /* 0x02 */ { (byte)0x02, "待受受信OFF時固定CH送信" },
            /* 0x03 */ { (byte)0x03, "常時固定CHで送信" },
        };

        internal static System.Collections.Generic.Dictionary<byte, string> CD060 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            /* 0x00 */ { (byte)0x00, "待受受信設定に従う" },
            /* 0x01 */ { (byte)0x01, "常時リモートPAとして使用" },
            /* 0x02 */ { (byte)0x02, "待受受信OFF時固定CH送信" },
            /* 0x03 */ { (byte)0x03, "常時固定CHで送信" },
        };

        /// <summary>
        /// Keys are seconds in steps of ten (0x1E = 30 shows "30秒"). 0xFF lies outside that range
        /// and shows 保持.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD054 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            /* 0x00 */ { (byte)0x00, "0秒" },
            /* 0x0A */ { (byte)0x0A, "10秒" },
            /* 0x14 */ { (byte)0x14, "20秒" },
            /* 0x1E */ { (byte)0x1E, "30秒" },
            /* 0x28 */ { (byte)0x28, "40秒" },
            /* 0x32 */ { (byte)0x32, "50秒" },
            /* 0x3C */ { (byte)0x3C, "60秒" },
            /* 0xFF */ { (byte)0xFF, "保持" },
        };

        /// <summary>
        /// Two choices, with code 0 for no lock and code 1 for lock.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD061 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            /* 0x00 */ { (byte)0x00, "ロックしない" },
            /* 0x01 */ { (byte)0x01, "ロックする" },
        };

        // 共通１（物理キー対応(共通ｺｰﾄﾞ->機能名称)：共通１から次の３つ機能ｺｰﾄﾞを除いたもの
        internal static System.Collections.Generic.Dictionary<byte, string> CD700 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x00, "無効" },
            { (byte)0x01, "キーロック" },
            { (byte)0x02, "バックライト" },
            { (byte)0x03, "待受受信" },
            { (byte)0x04, "待受受信CH設定" },
            { (byte)0x05, "送信出力" },
            { (byte)0x06, "ミュート" },
            { (byte)0x07, "音声自動送信(VOX)" },
            { (byte)0x0A, "録音" },
            { (byte)0x0B, "再生" },
            { (byte)0x10, "秘話" },
            { (byte)0x11, "クイックアンサー" },
            { (byte)0x12, "音声案内" },
            { (byte)0x13, "ワンタッチボリューム" },
            { (byte)0x15, "一斉" },
            { (byte)0x16, "グループ" },
            { (byte)0x17, "個別" },
            { (byte)0x18, "宛先切替" },
            { (byte)0x19, "簡易メニュー" },
            { (byte)0x1A, "送受信メニュー" },
            { (byte)0x1B, "録音メモ" },
            { (byte)0x1C, "履歴表示" },
            { (byte)0x1D, "ショートメッセージ" },
            { (byte)0x1E, "コールメニュー" },
            { (byte)0x1F, "ARTS情報表示" },
            { (byte)0x20, "拡声機(Public Address)  " },
            { (byte)0x21, "警笛" },
            { (byte)0x23, "アンサーバック" },
            { (byte)0x26, "表示変更" },
            { (byte)0x27, "Ch Up" },
            { (byte)0x28, "Ch Down" },
            { (byte)0x2B, "ID Up" },
            { (byte)0x2C, "ID Down" },
            { (byte)0x2F, "戻る" },
            { (byte)0x34, "リスト1待受受信" },
            { (byte)0x35, "リスト2待受受信" },
            { (byte)0x36, "スピーカー切替" },
            { (byte)0x38, "ライト禁止" },
            { (byte)0x3A, "Up/Down切替" },
            { (byte)0x3B, "Bluetooth接続時スピーカー" },
        };

        // 共通２（各ｷｰ対応：共通ｺｰﾄﾞ->機能名称）
        internal static System.Collections.Generic.Dictionary<byte, string> CD701 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x09, "緊急" },
            { (byte)0x0C, "モニター(モーメンタリー)" },
            { (byte)0x0D, "ミュート(モーメンタリー)" },
            { (byte)0x30, "P1キー短押し" },
            { (byte)0x32, "P2キー短押し" },
            { (byte)0x39, "CUE" },
        };

        // 共通３（各ｷｰ対応：共通ｺｰﾄﾞ->機能名称）
        internal static System.Collections.Generic.Dictionary<byte, string> CD702 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x29, "Ch Up Fast" },
            { (byte)0x2A, "Ch Down Fast" },
            { (byte)0x2D, "ID Up Fast" },
            { (byte)0x2E, "ID Down Fast" },
            { (byte)0x31, "P1キー長押し" },
            { (byte)0x33, "P2キー長押し" },
        };

        #region 各キー対応
        // デジ・アナ対応キー以外
        internal static System.Collections.Generic.Dictionary<byte, string> CD703 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x08, "セカンダリPTT" },
            { (byte)0x09, "緊急" },
            { (byte)0x0C, "モニター(モーメンタリー)" },
            { (byte)0x0D, "ミュート(モーメンタリー)" },
            { (byte)0x30, "P1キー短押し" },
            { (byte)0x32, "P2キー短押し" },
            { (byte)0x39, "CUE" },
        };
        // デジ・アナ対応キー専用
        internal static System.Collections.Generic.Dictionary<byte, string> CD705 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x00, "無効" },
            { (byte)0x01, "キーロック" },
            { (byte)0x02, "バックライト" },
            { (byte)0x03, "待受受信" },
            { (byte)0x04, "待受受信CH設定" },
            { (byte)0x05, "送信出力" },
            { (byte)0x06, "ミュート" },
            { (byte)0x07, "音声自動送信(VOX)" },
            { (byte)0x0A, "録音" },
            { (byte)0x0B, "再生" },
            { (byte)0x10, "秘話" },
            { (byte)0x11, "クイックアンサー" },
            { (byte)0x12, "音声案内" },
            { (byte)0x13, "ワンタッチボリューム" },
            { (byte)0x18, "宛先切替" },
            { (byte)0x1B, "録音メモ" },
            { (byte)0x20, "拡声機(Public Address)  " },
            { (byte)0x34, "リスト1待受受信" },
            { (byte)0x35, "リスト2待受受信" },
            { (byte)0x36, "スピーカー切替" },
            { (byte)0x38, "ライト禁止" },
            { (byte)0x3A, "Up/Down切替" }
        };

        // Cu160Handy
        internal static System.Collections.Generic.Dictionary<byte, string> KeyNameHandy = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x3A, "ロータリー切替" }
        };

        // Cu160
        internal static System.Collections.Generic.Dictionary<byte, string> CD704 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x08, "セカンダリPTT" },
            { (byte)0x09, "緊急" },
            { (byte)0x0C, "モニター(モーメンタリー)" },
            { (byte)0x39, "CUE" },
        };
        #endregion
    }
}
