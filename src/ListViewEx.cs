/*
 * A ListView with a single border, full-row selection and a pixel-sized font taken from
 * GALVORIOUtility settings. Its WndProc drops message 8, so base handling never runs for it.
 * ListViewDispCtrl adds one headerless column whose width comes from a character count, which by
 * default is DispCulumnLength.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LanreVel
{
    public class ListViewEx : System.Windows.Forms.ListView
    {
        /// <summary>
        /// フォーカスが外れた時に発生するWin32メッセージ
        /// </summary>
        const int WN_KILLFORCUS = 8;

        /// <summary>
        /// 表示文字数監視用
        /// </summary>
        public int DispCulumnLength { get; set; }

        public ListViewEx()
        {
            InitializeComponent();

            this.Font = new Font(GALVORIOUtility.YMFontName, GALVORIOUtility.YMListViewFontSize, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);

        }

        internal void InitializeComponent()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // ダブルクリックやセルのドラッグ操作で発生するエラーの解消
            if (m.Msg == WN_KILLFORCUS)
            {
                //明示的に終了させて親のメソッドに飛ばさない事で防ぐ
                return;
            }
            //親WndProcイベントへ続く
            base.WndProc(ref m);
        }

        internal void ListViewDispCtrl()
        {
            ListViewDispCtrl(this.DispCulumnLength);
        }

        /// <summary>
        /// 折り返し処理がうまくいかない文字列用
        /// </summary>
        internal void ListViewDispCtrl(int slen)
        {
            //カラムの幅を変更する
            ColumnHeader ch = new ColumnHeader();
            // The width is 11 pixels per character, so 20 gives 220. Each call adds another column
            // instead of resizing an existing one.
            ch.Width = slen * 11;
            this.Columns.Add(ch);
            //カラムを非表示にする
            this.HeaderStyle = ColumnHeaderStyle.None;
        }
    }
}
