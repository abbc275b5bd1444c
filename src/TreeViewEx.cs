/*
 * A TreeView that, like ListViewEx, returns early from WndProc for message 8, so TreeView's
 * default handling never sees it. Every other message goes to the base.
 */
using System.Windows.Forms;

namespace LanreVel
{
    public class TreeViewEx : System.Windows.Forms.TreeView
    {
        /// <summary>
        /// フォーカスが外れた時に発生するWin32メッセージ
        /// </summary>
        const int WN_KILLFORCUS = 8;

        public TreeViewEx()
        {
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
    }
}
