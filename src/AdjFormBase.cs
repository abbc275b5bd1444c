/*
 * Serves as the base form for the check dialogs, holding the channel number and its display text,
 * a lot number, a table of check values keyed by item ID, and the serial manager as internal
 * properties that derived forms read. The BER form, for example, reads AdjChDisp and
 * AdjSerialManager. Every derived form gets the same pixel-sized font from shared settings.
 */
using System.Collections.Generic;

namespace LanreVel
{

    /// <summary>
    /// 確認設定画面の基底クラス
    /// </summary>
    public class AdjFormBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// 確認に使用するCHを示します。
        /// </summary>
        internal int AdjCH { get; set; } = 0;

        /// <summary>
        /// 確認時に使用するCHの表示文字列を示します。
        /// </summary>
        internal string AdjChDisp { get; set; } = string.Empty;


        /// <summary>
        /// ロット番号を取得または設定します。
        /// </summary>
        internal ushort LotNo { get; set; } = 0x3135;


        /// <summary>
        /// 確認値の格納テーブルを示します。
        /// </summary>
        internal Dictionary<FormAdjControl.AdjItemID, FormAdjControl.AdjValueTableData> AdjValueTble { get; set; }



        /// <summary>
        /// シリアル送受信を司るクラスを示します。
        /// </summary>
        internal SerialManager AdjSerialManager { get; set; }


        /// <summary>
        /// 調整画面基底クラスのインスタンスを初期化します。
        /// </summary>
        public AdjFormBase()
        {
            // The base constructor runs before the derived one, so a derived designer's control
            // fonts are applied after this form font and keep their own values.
            InitializeComponent();

            // フォント指定
            Font = new System.Drawing.Font(
                GALVORIOUtility.YMTreeDataFontName,
                GALVORIOUtility.YMListGredFontSize,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Pixel);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}
