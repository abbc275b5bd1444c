namespace LanreVel
{
    /// <summary>
    /// 待受受信定義クラス
    /// </summary>
    class GALVORIOScanSet
    {
        /// <summary>
        /// Scan row labels, where the index is the row position. Labels 16 and 17 match the
        /// CD303/CD304 names for codes 0x04 and 0x08.
        /// </summary>
        internal static readonly System.Collections.Generic.List<string> _LabelDispData = new System.Collections.Generic.List<string>()
        {
            /*00*/ "待受受信タイプ"                             // "Scan:Scan Type" {74:00-40}
            ,/*01*/ "待受受信スキップ"                            // "Scan:Skip"
            ,/*02*/ "ポーズ終了後待受受信再開(待受受信RX)"        // "Scan:Scan Resume After Pause (Scan RX) "
            ,/*03*/ "セカンダリPTT"                                // "(8)Scan:Scan Resume After Pause (Scan PTT)
            ,/*04*/ "起動時待受受信開始"                          // "Scan:Scan Start When Power on"
            ,/*05*/ "待受受信チャンネルバックアップ"              // "Scan:Scan Channel Restore"
            ,/*06*/ "待受受信中のチャンネル切り替え"              // "Scan:Channel Change while Scan"
            ,/*07*/ "待受受信OFF時のチャンネル"                   // "Scan:Channel When Scan Change"
            ,/*08*/ "受信通話後待受受信再開時間"                  // "Scan:Scan Resume After Call(RX) Time"
            ,/*09*/ "送信通話後待受受信再開時間"                  // "Scan:Scan Resume After Call(TX) Time"
            ,/*10*/ "待受受信一時スキップ時間"                    // "Scan:Scan Timeout Timer"
            ,/*11*/ "待受受信中送信チャンネル(待受受信PTT)"       // "Scan:Scan PTT"
            ,/*12*/ "ポーズ中送信チャンネル"                      // "Scan:Pause PTT"
            ,/*13*/ "セカンダリPTT送信チャンネル"                       //        "(8)Scan:Pause PTT"
            ,/*14*/ "待受受信中ディスプレイ表示"                  // "Scan:Scan Message"
            ,/*15*/ "カスタム表示"                                // "Scan:Custom Message"
            ,/*16*/ "指定チャンネル1"                             // "Scan:Scan Channel"
            ,/*17*/ "指定チャンネル2"                             // "Scan:Scan Channel2"
         };

        /// <summary>
        /// 待受受信－待受受信タイプ(CD301)
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD301 = new System.Collections.Generic.Dictionary<byte, string>()
        { // 待受受信
            { (byte)0x00, "プログラム1"},
            { (byte)0x01, "プログラム2"},
        };

        /// <summary>
        /// 待受受信－一時スキップ時間(CD302)
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD302 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x00, "再スキャンまで保持"},
            { (byte)0x01, "5分"},
            { (byte)0x02, "6分"},
            { (byte)0x03, "7分"},
            { (byte)0x04, "8分"},
            { (byte)0x05, "9分"},
            { (byte)0x06, "10分"},
            { (byte)0x07, "11分"},
            { (byte)0x08, "12分"},
            { (byte)0x09, "13分"},
            { (byte)0x0A, "14分"},
            { (byte)0x0B, "15分"},
        };

        // 待受受信 再開後送信チャンネル
        internal static System.Collections.Generic.Dictionary<byte, string> CD303 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x00, "ポジションチャンネル" }, // Position Channel
            { (byte)0x02, "最終通話チャンネル" }, // Last Call Channel
            { (byte)0x03, "AUTO" }, // Auto
            { (byte)0x04, "指定チャンネル1" }, // Scan Channel
            { (byte)0x08, "指定チャンネル2" }, // Scan Channel2

        };

        // ポーズ中送信チャンネル
        internal static System.Collections.Generic.Dictionary<byte, string> CD304 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x00, "ポジションチャンネル" }, // Position Channel
            { (byte)0x02, "トークバック" }, // Talk Back
            { (byte)0x03, "AUTO" }, // Auto
            { (byte)0x04, "指定チャンネル1" }, // Scan Channel
            { (byte)0x08, "指定チャンネル2" }, // Scan Channel2
        };

        internal static System.Collections.Generic.Dictionary<byte, string> CD305 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x00, "スキャン表示" }, // Scan
            { (byte)0x01, "ポジションチャンネル表示" }, // Position Channel
            { (byte)0x02, "送信ID名称表示" }, // Transmit ID Name
            { (byte)0x03, "カスタム" }, // Custom
        };

        internal static System.Collections.Generic.Dictionary<byte, string> CD307 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x00, "最終通話チャンネル" }, // Last Call Channel
            { (byte)0x01, "ポジションチャンネル" }, // Position Channel
        };

        internal static readonly byte CD933Max = 10;
        /// <summary>
        /// Together with CD934Max and CD934Step these give the range 1 to 10 in steps of 1, so 10
        /// choices.
        /// </summary>
        internal static readonly byte CD934Start = 1;
        internal static readonly byte CD934Max = 10;
        internal static readonly byte CD934Step = 1;
    }
}
