/*
 * Shows a dialog that lists the channel frequencies for one frequency mode and lets the user pick
 * one row. The caller sets FreqMode and FreqNo before showing it, and the Load handler builds the
 * list for that mode and preselects the row at FreqNo. The OK button, Enter and a double-click
 * write the selected row's index back to FreqNo and close. Cancel or Escape closes without
 * changing it, so the caller reads FreqNo afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    // ======================================================================================================
    /// <summary> 
    /// 免許局用周波数定義ﾌｫｰﾑｸﾗｽ
    ///  作成日   : 2016/08/25
    /// </summary>
    public partial class FormChannelFreq : Form
    {
        //----------------------------------------------------------------------------------------
        // アクセス用のプロパティ
        //----------------------------------------------------------------------------------------

        /// <summary>周波数マスターモード</summary>
        public byte FreqMode { get; set; }

        /// <summary>周波数リストの要素番号</summary>
        public int FreqNo { get; set; }

        // ----------------------------------------------------------------------------------------
        // コンストラクタ
        // ----------------------------------------------------------------------------------------
        public FormChannelFreq()
        {
            InitializeComponent();
        }

        // ================================================================================================
        // 個別処理
        // ================================================================================================
        /// <summary>
        /// フォームのロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormChannelFreq_Load(object sender, EventArgs e)
        {
            // 周波数マスターモードが1の場合はタブ名を変更
            if (FreqMode == 1)
            {
                // Mode 1 renames the single tab; every other mode keeps the designer text.
                tabPageChannelFreq.Text = "アナログ";
            }

            // 周波数マスターモードを指定して周波数表示リストを取得。
            GALVORIOChannel YC = new GALVORIOChannel();
            // The byte FreqMode is cast directly to the enum, so the caller's value is passed on
            // as the mode.
            Dictionary<int, string> lstChFreq = YC.GetBaseChannelList((GALVORIOChannel.FreqModeItem)FreqMode);

            // 周波数リストの表示
            listViewChannelFreq.ListViewDispCtrl();
            // Rows are added in the dictionary's enumeration order and only the string value is
            // shown, so FreqNo is a row position, not a dictionary key.
            foreach (KeyValuePair<int, string> item in lstChFreq)
            {
                listViewChannelFreq.Items.Add(item.Value);      // 周波数表示を登録
            }
            // 指定した周波数部分Indexをフォーカスを当てる。
            listViewChannelFreq.Items[FreqNo].Selected = true;
            // FreqNo must lie between 0 and the row count minus one, or the Items indexer throws
            // ArgumentOutOfRangeException during Load.
            listViewChannelFreq.Items[FreqNo].Focused = true;
            listViewChannelFreq.Select();
        }

        // ----------------------------------------------------------------------------------------
        // [イベント]設定ボタン　クリック
        // ----------------------------------------------------------------------------------------
        private void buttonChannelFreqOK_Click(object sender, EventArgs e)
        {
            // 選択されているかを確認
            if (listViewChannelFreq.SelectedItems.Count != 0)
            {
                // MultiSelect is off, so the first selected item is the only one.
                ListViewItem item = listViewChannelFreq.SelectedItems[0];
                // 選択時は選択したリストのIndex値を保持。
                FreqNo = item.Index;
            }
            // With no row selected, FreqNo keeps the value the caller passed in.
            Close();
        }

        // ----------------------------------------------------------------------------------------
        // [イベント]キャンセルボタン　クリック
        // ----------------------------------------------------------------------------------------
        private void buttonChannelFreqCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ----------------------------------------------------------------------------------------
        // [イベント]周波数リスト ダブルクリック
        // ----------------------------------------------------------------------------------------
        private void listViewChannelFreq_DoubleClick(object sender, EventArgs e)
        {
            // 設定ボタンクリックと同じ処理である。
            buttonChannelFreqOK_Click(sender, e);
        }
    }
}
