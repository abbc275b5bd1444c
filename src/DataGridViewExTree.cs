/*
 * A DataGridView subclass (built on DataGridViewEx) that shows a tree-style grid, with item labels
 * in column 0 and values in the other columns. The back color of a row's column-0 cell decides how
 * the row behaves. Gray rows are painted as one merged title bar and ignore clicks. Other colored
 * rows are stepped over by the arrow keys. Rows with no back color (Color.Empty) are ordinary data
 * rows. InitSet must run after columns exist, because it sizes column 0 and replaces the fonts set
 * in the constructor.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;

//===============================================================
namespace LanreVel
{
    public class DataGridViewExTree : DataGridViewEx
    {
        /// <summary>
        /// Merged-row colors: the menu pair is used for row 0 and the title pair for every other
        /// gray row.
        /// </summary>
        private static readonly Color DGV_MENU_BAKCOLOR = Color.Black;
        private static readonly Color DGV_MENU_FORCOLOR = Color.White;
        private static readonly Color DGV_TITLE_BAKCOLOR = SystemColors.ButtonFace;
        private static readonly Color DGV_TITLE_FORCOLOR = Color.Black;
        /// <summary>
        /// Marker color: a row whose column-0 back color equals this is treated as a title row by
        /// painting and mouse handling.
        /// </summary>
        public static readonly Color DGV_TITLE_DISABLE_BAKCOLOR = Color.Gray;

        public DataGridViewExTree() : base()
        {
            TreeModeFlag = true;
            DataSetFlag = false;
            DefaultCellStyle.SelectionForeColor = Color.Black;
            RowsDefaultCellStyle.SelectionBackColor = SelCellColor;
            RowSelectMode = false;
            this.TabStop = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ScrollBars = ScrollBars.Vertical;
            // Mono: 自動サイズはDock=Fillと描画毎にサイズを取り合い、再描画が止まらず縦スクロールバーも出ないため使わない
            AutoSize = false;
            Dock = DockStyle.Fill;

            // Without this handler, title rows would draw as separate cells instead of one bar
            // spanning the grid.
            this.CellPainting += new DataGridViewCellPaintingEventHandler(OnExCellPainting);
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MultiSelect = false;
            this.DataError += new DataGridViewDataErrorEventHandler(OnDataError);

            Font = new Font(GALVORIOUtility.YMFontName, GALVORIOUtility.YMTreeItemFontSize, FontStyle.Regular, GraphicsUnit.Pixel);

        }

        /// <summary>
        /// Needs Columns[0] to exist. Data cells get the data font, while column 0 gets the item
        /// font and a fixed width.
        /// </summary>
        internal void InitSet()
        {
            Font = new Font(GALVORIOUtility.YMTreeFontName, GALVORIOUtility.YMTreeDataFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            DefaultCellStyle.Font = new Font(GALVORIOUtility.YMTreeDataFontName, GALVORIOUtility.YMTreeDataFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            Columns[0].DefaultCellStyle.Font = new Font(GALVORIOUtility.YMTreeFontName, GALVORIOUtility.YMTreeItemFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            Columns[0].Width = (int)GALVORIOUtility.YMTreeWidth;
        }

        /// <summary>
        /// The tree navigation check runs first and may suppress the key or queue an extra one; the
        /// base handler is called after it in every case.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // キーボード操作用に追加
            TreeDgvKeyCellControl(e);

            return base.ProcessDataGridViewKey(e);
        }

        //グリッドキーコントロール
        private void TreeDgvKeyCellControl(KeyEventArgs e)
        {
            // Navigation is left alone when there is no current cell or when the cursor is in the
            // item column.
            if (CurrentCell == null || CurrentCell.ColumnIndex == 0) return;

            Keys keyCode = e.KeyCode;
            int rowIndex = CurrentCell.RowIndex;

            if (keyCode == Keys.Up)
            {
                //上へ行く場合、maxで止める
                int lineChk = UInt16.MaxValue;
                // From here rowIndex is the target row. The scan walks upward from it to row 1
                // (row 0 is not checked), looking for a visible row with no column-0 back color.
                // Example: from row 3 with rows 1 and 2 colored, nothing is found and the key is
                // suppressed.
                rowIndex -= 1;   //2行目以下
                for (int i = rowIndex; i > 0; i--)
                {
                    if ((this[0, i].Visible) && (this[0, i].Style.BackColor == Color.Empty))
                    {
                        lineChk = (int)0;
                        break;

                    }
                }
                if (lineChk == 65535)
                {
                    e.SuppressKeyPress = true;
                    return;
                }
                // Row 0 is the menu row, so Up can never land on it.
                if (rowIndex <= 0)
                {
                    e.SuppressKeyPress = true;
                    return;
                }
                // The target is a colored row, so a second Up is queued; that key passes through
                // these same checks, and a run of colored rows is crossed one step at a time.
                if (!(this[0, rowIndex].Style.BackColor == Color.Empty) && (this[0, rowIndex].Visible))
                {
                    SendKeys.Send("{UP}");
                }
            }
            else if (keyCode == Keys.Down)
            {
                // Target row for Down; the bounds and row-type checks are in
                // TreeDgvKeyCellDownControl.
                rowIndex += 1;
                //下へ行く場合、maxで止める
                TreeDgvKeyCellDownControl(rowIndex, e);
            }
            else if (keyCode == Keys.Left)
            {
                e.SuppressKeyPress = true;
                return;
            }

        }

        /// <summary>
        /// Counterpart of the Up check. The key is suppressed past the last row, or when no row
        /// from the target down has an Empty column-0 back color. Unlike Up, visibility is not
        /// checked during this scan.
        /// </summary>
        private void TreeDgvKeyCellDownControl(int rowIndex, KeyEventArgs e)
        {
            if (rowIndex >= RowCount)
            {
                e.SuppressKeyPress = true;
                return;
            }
            int lineChk = UInt16.MaxValue;

            for (int i = rowIndex; ((i) < (RowCount)); i++)
            {
                if ((this[0, i].Style.BackColor == Color.Empty))
                {
                    lineChk = (int)0;
                    break;
                }

            }

            if (lineChk == 65535)
            {
                e.SuppressKeyPress = true;
                return;
            }

            if (!(this[0, rowIndex].Style.BackColor == Color.Empty) && (this[0, rowIndex].Visible))
            {
                // Queues a second Down so that a colored target row is passed over.
                SendKeys.Send("{DOWN}");
            }

        }

        //描画メソッドをオーバーライドしてセルに独自の装飾を入れる
        protected void OnExCellPainting(object sender, DataGridViewCellPaintingEventArgs args)
        {
            // Header cells (index -1) keep the default painting.
            if (args.RowIndex < 0 || args.ColumnIndex < 0) return;

            // Only title rows get the merged drawing; all other rows paint normally.
            if (((DataGridView)this)[0, args.RowIndex].Style.BackColor != DGV_TITLE_DISABLE_BAKCOLOR) return;

            //最上段
            if ((args.RowIndex) == 0) DgvCellMerge(sender, args, DGV_MENU_BAKCOLOR, DGV_MENU_FORCOLOR);
            else DgvCellMerge(sender, args, DGV_TITLE_BAKCOLOR, DGV_TITLE_FORCOLOR);

        }

        //■列をマージして表示する
        internal static void DgvCellMerge(object sender, DataGridViewCellPaintingEventArgs e, Color bkcolor, Color frcolor)
        {
            //列を結合して描画する
            DataGridView dgv = (DataGridView)sender;

            //先頭列以外は描画しない
            if (e.ColumnIndex != 0)
            {
                // Marked handled without drawing, so these cells are covered only by column 0's
                // widened rectangle.
                e.Handled = true;
                return;
            }

            Rectangle r = e.CellBounds;
            // The width becomes the sum of every column's width, starting at column 0's left edge.
            // Example: widths 120, 80 and 80 give 280.
            r.Width = dgv.Columns[0].Width;
            for (int i = 1; i < dgv.ColumnCount; i++)
            {
                r.Width += dgv.Columns[i].Width;
            }

            //セルの描画範囲からセル下の境界線を除く
            r.Height -= 1;

            //セルの描画範囲の左端上端に描画
            e.Graphics.FillRectangle(new SolidBrush(bkcolor), r);
            // The border is drawn in the grid color. The text is centered with an ellipsis and
            // uses column 0's formatted value.
            e.Graphics.DrawRectangle(new Pen(dgv.GridColor), r);

            //----------------------------------
            TextRenderer.DrawText(e.Graphics, e.FormattedValue.ToString(), e.CellStyle.Font, r, frcolor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

            //----------------------------------
            e.Handled = true;

        }

        // Mono: 表示前の狭い幅でカレントセルを設定すると横にスクロールしたまま戻らず項目列が隠れるため、項目列を経由して戻す
        protected override void OnSizeChanged(EventArgs e)
        {
            // Making column 0 current scrolls the grid back to its left edge. Then the original
            // column is restored, so the selection itself does not change.
            base.OnSizeChanged(e);
            Point cell = CurrentCellAddress;
            if (HorizontalScrollingOffset != 0 && cell.Y >= 0)
            {
                CurrentCell = this[0, cell.Y];
                CurrentCell = this[cell.X, cell.Y];
            }
        }

        //-------------------------------------------
        // COMBO：文字色バック表示対応
        //-------------------------------------------
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Point p = (this).PointToClient(Cursor.Position);
            DataGridView.HitTestInfo hit = (this).HitTest(e.X, e.Y);
            // Clicks outside any row, including column headers, skip base handling entirely.
            if (hit.RowIndex < 0)
            {
                return;
            }
            // 先頭列などは 処理なし。バックグラウンドの灰色
            if ((hit.ColumnIndex == 0) || (((this)[0, hit.RowIndex].Style.BackColor == DGV_TITLE_DISABLE_BAKCOLOR)))
            {
                return;
            }
            // ロック付きのコンボの場合は 処理なし。先頭列を除く
            else if ((hit.ColumnIndex > 0) && ((hit.RowIndex > 0) && ((this)[hit.ColumnIndex, hit.RowIndex].ReadOnly) && !((this)[0, hit.RowIndex].Style.BackColor == Color.Empty)))
            {
                // A read-only data cell on a colored row below row 0 also ignores the click.
                return;
            }
            else
            {
                // Only clicks on ordinary cells reach the base class for selection and editing.
                base.OnMouseDown(e);
            }

        }

        /// <summary>
        /// Having a handler stops the DataGridView from showing its default error dialog.
        /// </summary>
        protected void OnDataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            anError.Cancel = false;
        }
    }

}
