using System;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// アナログ設定定義クラス
    /// </summary>
    class GALVORIOAnalogSet
    {
        internal static readonly System.Collections.Generic.List<string> _LabelDispData = new System.Collections.Generic.List<string>()
        {
            /*00*/ "通信方式"                        // "Transmit System"
            ,/*01*/ "ユーザーコード"                  // "Communication Code"
            ,/*02*/ "スケルチ"                        // "Squelch:Type"
            ,/*03*/ "スケルチ"                        // "Squelch:Hang Type"
            ,/*04*/ "スケルチ設定"                   // "Squelch:Noise Level"
            ,/*05*/ "変調開始遅延時間 (x10ms)"        // "PTT On Delay"
        };
        /// <summary>
        /// Labels for the individual-call rows, where the index is the row position.
        /// </summary>
        internal static readonly System.Collections.Generic.List<string> _LabelIndividualDispData = new System.Collections.Generic.List<string>()
        {
            /*00*/ "個別コード桁数"                   // "Individual Code"
            ,/*01*/ "自局ID"                          // "Monitor ID"
            ,/*02*/ "グループ通信"                   // "Group Call"
            ,/*03*/ "自局グループID"                // "Monitor Group ID"
            ,/*04*/ "一斉通信"                        // "All Call"
            ,/*05*/ "宛先設定"                        // "Transmit Mode"
            ,/*06*/ "親機/子機選択"                  // "Master / Sub Select Mode"
            ,/*07*/ "固定宛先"                        // "Pref ID"
            ,/*08*/ "不在着信動作"                   // "Absence Call Operation"
            ,/*09*/ "不在着信音回数"                 // "Absence Call Repeat Time"
            ,/*10*/ "不在着信音"                     // "Absence Call Alert Tone"
        };
        /// <summary>
        /// Labels for the ARTS rows, where the index is the row position.
        /// </summary>
        internal static readonly System.Collections.Generic.List<string> _LabelARTSDispData = new System.Collections.Generic.List<string>()
        {
            /*00*/ "ARTSモード"                   // "ARTS"
            ,/*01*/ "ログイン通知"                  // "Login Cut Number Display"
            ,/*02*/ "ログアウト通知"                // "Logout Cut Number Display"
            ,/*03*/ "送信間隔"                      // "ARTS Polling Rate"
        };

        /// <summary>
        /// CD201 Dictionary
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD201 = new System.Collections.Generic.Dictionary<byte, string>()
        { // "All Call", "Selective"
            { (byte)0x00, "一斉" },
            { (byte)0x01, "セレコール" },
        };

        /// <summary>
        /// CD202
        /// </summary>
        internal enum CD202Code : byte
        {
            /// <summary>
            /// The code is the stored value, not the digit count: 0 means 2 digits.
            /// </summary>
            Digit2 = 0x00,
            Digit3 = 0x01,
        }

        /// <summary>
        /// CD202 Dictionary
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD202 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)CD202Code.Digit2, "2桁" },
            { (byte)CD202Code.Digit3, "3桁" },
        };

        /// <summary>
        /// CD203
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD203 = new System.Collections.Generic.Dictionary<byte, string>() 
        { // "Before Speech Address", "During Speech Address", "Fixed Address"
            { (byte)0x00, "通話前宛先" },
            { (byte)0x01, "通話中宛先" },
            { (byte)0x02, "固定宛先" },
        };

        /// <summary>
        /// CD204 Dictionary
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD204 = new System.Collections.Generic.Dictionary<byte, string>()
        { // "2850Hz", "3290Hz", "3339Hz", "3388Hz"
            { (byte)0x00, "2850Hz" },
            { (byte)0x01, "3290Hz" },
            { (byte)0x02, "3339Hz" },
            { (byte)0x03, "3388Hz" },
        };
    }
}
