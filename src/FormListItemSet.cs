/*
 * Lets the user choose which non-fixed columns of a DataGridViewExList are visible, storing the
 * choice as a comma-separated list of hidden column Names. The constructor first applies any saved
 * list for the grid's form, then lists each selectable column with its current visibility, keeping
 * _columns in the same order as the checklist items. The OK handler rebuilds the hidden list from
 * the unchecked items, saves it only when _save is set, applies it to the grid and closes. Cancel
 * closes without touching the grid again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// メインアイテム(チャンネル一覧の表示列の選択)
    /// 保存形式は非表示列の Name をカンマで区切った文字列。
    /// </summary>
    public partial class FormListItemSet : Form
    {
        /// <summary>対象のグリッド</summary>
        private DataGridViewExList _dgv;
        /// <summary>true:選択をXML設定ファイルに保存する</summary>
        private bool _save;
        /// <summary>一覧の各行に対応する列</summary>
        private List<DataGridViewColumn> _columns = new List<DataGridViewColumn>();

        public FormListItemSet()
        {
            InitializeComponent();
        }

        public FormListItemSet(DataGridViewExList dgv, bool save) : this()
        {
            _dgv = dgv;
            _save = save;
            // 表示していないフォームのグリッドにも保存された設定を反映してから一覧にする
            string colDisp = string.Empty;
            // Saved lists are looked up by the Name of the form that holds the grid.
            if (new GALVORIOXmlFileControl().ReadDispColums(dgv.FindForm().Name, ref colDisp))
            {
                UpdateDgvDisplay(dgv, colDisp + ",");
            }
            // 使用フラグ・No・優先CHは選択対象外
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (!isFixedColumn(col))
                {
                    // Checklist item i and _columns[i] always refer to the same column, and the OK
                    // handler depends on that.
                    _columns.Add(col);
                    checkedListBoxItem.Items.Add(col.HeaderText, col.Visible);
                }
            }
        }

        private static bool isFixedColumn(DataGridViewColumn col)
        {
            // Matched by exact Name; these columns are neither listed nor changed by
            // UpdateDgvDisplay.
            return col.Name.Equals("ColumnUsedFlag") || col.Name.Equals("columnNo") || col.Name.Equals("columnPriCH");
        }

        /// <summary>
        /// 保存された表示設定をグリッドに反映する
        /// </summary>
        /// <param name="dgv">対象のグリッド</param>
        /// <param name="colDisp">非表示列の Name の並び(末尾に "," が必要)</param>
        internal void UpdateDgvDisplay(DataGridViewExList dgv, string colDisp)
        {
            ArrayList hideList = YCECSVControl.CsvLineToArrayList(colDisp);
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (!isFixedColumn(col))
                {
                    // For "columnA,columnB," both of those columns are hidden and every other
                    // non-fixed column is shown.
                    col.Visible = !hideList.Contains(col.Name);
                }
            }
        }

        // ----------------------------------------------------------------------------------------
        // [イベント]設定ボタン　クリック
        // ----------------------------------------------------------------------------------------
        private void buttonListItemSetOK_Click(object sender, EventArgs e)
        {
            List<string> hideList = new List<string>();
            for (int i = 0; i < _columns.Count; i++)
            {
                if (!checkedListBoxItem.GetItemChecked(i))
                {
                    hideList.Add(_columns[i].Name);
                }
            }
            // Each unchecked item adds its column Name, so two unchecked items give
            // "columnA,columnB".
            string csv = string.Join(",", hideList);

            if (_save)
            {
                new GALVORIOXmlFileControl().SaveDispColums(csv, _dgv.FindForm().Name);
            }
            // The choice is applied to the grid even when _save is false.
            UpdateDgvDisplay(_dgv, csv + ",");
            Close();
        }

        // ----------------------------------------------------------------------------------------
        // [イベント]キャンセルボタン　クリック
        // ----------------------------------------------------------------------------------------
        private void buttonListItemSetCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
