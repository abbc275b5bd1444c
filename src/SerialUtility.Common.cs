using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// シリアル通信クラス
    /// </summary>
    internal class SerialUtillty
    {
        /// <summary>
        /// ボーレート
        /// </summary>
        internal static int Baudrate { get; set; } = 38400;
        /// <summary>
        /// タイムアウト
        /// </summary>
        internal static int Timeout { get; set; } = 6000;

        /// <summary>
        /// リセットタイムアウト
        /// </summary>
        internal static int ResetTimeout { get; set; } = 100;

        /// <summary>
        /// リトライカウント
        /// </summary>
        internal static int RetryCount { get; set; } = 5;

        /// <summary>
        /// リトライインターバル
        /// </summary>
        internal static int RetryInterval { get; set; } = 20;

        /// <summary>
        /// 読み込みモード
        /// </summary>
        internal enum ReadMode : byte
        {
            /// <summary>
            /// 全て
            /// </summary>
            ALL,
            /// <summary>
            /// デジタルIDスキャン
            /// </summary>
            DigitalID,
            /// <summary>
            /// デジタルIDスキャン拡張
            /// </summary>
            DigitalIDExp,
            /// <summary>
            /// アナログIDスキャン
            /// </summary>
            AnalogID,
            /// <summary>
            /// 暗号IDスキャン
            /// </summary>
            EncryptionID,
            /// <summary>
            /// 着信動作
            /// </summary>
            IncomAction,
            /// <summary>
            /// ショートメッセージ
            /// </summary>
            ShortMessage,
            /// <summary>
            /// シンプリシティメニュー
            /// </summary>
            SimplicityMenu,
            /// <summary>
            /// 拡張メニュー
            /// </summary>
            ExpansionMenu,
            /// <summary>
            /// デバック全て
            /// </summary>
            DebugALL,
        }

        /// <summary>
        /// 書き込みモード
        /// </summary>
        internal enum WriteMode : byte
        {
            /// <summary>
            /// すべて
            /// </summary>
            ALL,
            /// <summary>
            /// デジタルIDスキャン
            /// </summary>
            DigitalID,
            /// <summary>
            /// デジタルIDスキャン拡張
            /// </summary>
            DigitalIDExp,
            /// <summary>
            /// アナログIDスキャン
            /// </summary>
            AnalogID,
            /// <summary>
            /// 暗号IDスキャン
            /// </summary>
            EncryptionID,
            /// <summary>
            /// 着信動作
            /// </summary>
            IncomAction,
            /// <summary>
            /// ショートメッセージ
            /// </summary>
            ShortMessage,
            /// <summary>
            /// シンプリシティメニュー
            /// </summary>
            SimplicityMenu,
            /// <summary>
            /// 拡張メニュー
            /// </summary>
            ExpansionMenu,
            /// <summary>
            /// デバック全て
            /// </summary>
            DebugALL,
            /// <summary>
            /// 初期化
            /// </summary>
            DataInit,
        }

        /// <summary>
        /// シリアル通信ステータス
        /// </summary>
        internal enum SerialStatus
        {
            /// <summary>
            /// 処理中
            /// </summary>
            Processing,
            /// <summary>
            /// 読み込み中
            /// </summary>
            Reading,
            /// <summary>
            /// 成功
            /// </summary>
            Success,
            /// <summary>
            /// エラー
            /// </summary>
            Error,
            /// <summary>
            /// キャンセル
            /// </summary>
            Cancel,
            /// <summary>
            /// オーバーフロー
            /// </summary>
            Overflow,
        }

        /// <summary>
        /// シリアルモード
        /// </summary>
        internal enum SerialMode : byte
        {
            /// <summary>
            /// なし
            /// </summary>
            None,
            /// <summary>
            /// クローンモード
            /// </summary>
            Clone,
            /// <summary>
            /// 調整モード
            /// </summary>
            Adj,
            /// <summary>
            /// 終了待ち受け
            /// </summary>
            EndWait,
        }

        /// <summary>
        /// デバックFLAG
        /// </summary>
        internal static int DebugFlag { get; set; }

        /// <summary>
        /// データ消去モード
        /// </summary>
        internal enum DataClearMode : byte
        {
            /// <summary>
            /// 受信メモリ
            /// </summary>
            RecMem,
            /// <summary>
            /// ヒストリ
            /// </summary>
            History
        }
    }
}
