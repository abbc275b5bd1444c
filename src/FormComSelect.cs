/*
 * Lets the user pick a serial port: on load it lists the port names the system reports and
 * preselects the one stored in the registry. The set button or a double-click writes the chosen
 * name back to the registry and then closes. Cancel closes without writing, and nothing is saved
 * when no row is selected.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LanreVel
{
    // ======================================================================================================
    /// <summary> 
    /// COMポート選択ﾌｫｰﾑｸﾗｽ
    /// </summary>
    public partial class FormComSelect : Form
    {
        // ----------------------------------------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------------------------------------
        public FormComSelect()
        {
            InitializeComponent();
        }

        // ================================================================================================
        // 個別処理
        // ================================================================================================
        /// <summary>
        /// フォームのロード時
        /// </summary>
        private void FormComSelect_Load(object sender, EventArgs e)
        {
            // 現在のCOMポート（未設定時はnull）
            string com = (string)GALVORIOUtility.GetRegistoryData(GALVORIOUtility.RegistoryDataType.COMPort);

            // COMポート一覧の表示
            listViewComSelect.ListViewDispCtrl();
            // Each reported name becomes one row, in the order the system returns them. The stored
            // port is matched by exact string comparison, so a stored port that is no longer
            // present leaves no row selected.
            foreach (string port in SerialPort.GetPortNames())
            {
                ListViewItem item = listViewComSelect.Items.Add(port);
                // 現在のCOMポートにフォーカスを当てる。
                if (port == com)
                {
                    // The set button is the form's AcceptButton, so selecting the matching row
                    // lets Enter keep the current port.
                    item.Selected = true;
                    item.Focused = true;
                }
            }
            // Moves keyboard focus into the list so the arrow keys change the selection at once.
            listViewComSelect.Select();
        }

        // ----------------------------------------------------------------------------------------
        // [イベント]設定ボタン　クリック
        // ----------------------------------------------------------------------------------------
        private void buttonComSelectOK_Click(object sender, EventArgs e)
        {
            // 選択されているかを確認
            if (listViewComSelect.SelectedItems.Count != 0)
            {
                // 選択したCOMポートをレジストリに保存
                GALVORIOUtility.SetRegistoryData(GALVORIOUtility.RegistoryDataType.COMPort, listViewComSelect.SelectedItems[0].Text);
            }
            // The dialog closes whether or not a port was saved.
            Close();
        }

        // ----------------------------------------------------------------------------------------
        // [イベント]キャンセルボタン　クリック
        // ----------------------------------------------------------------------------------------
        private void buttonComSelectCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets this button's DialogResult to Cancel and makes it the
            // CancelButton, so Esc ends the dialog the same way.
            Close();
        }

        // ----------------------------------------------------------------------------------------
        // [イベント]COMポートリスト ダブルクリック
        // ----------------------------------------------------------------------------------------
        private void listViewComSelect_DoubleClick(object sender, EventArgs e)
        {
            // 設定ボタンクリックと同じ処理である。
            buttonComSelectOK_Click(sender, e);
        }
    }
}
