/*
 * Extends DataGridViewEx into a list grid that paints grouped column headers and colors rows
 * according to a use column. DockingCellInfo lists the header groups. When the header row paints,
 * the first column of a group draws one merged cell with the group caption on top and each
 * column's caption below, and the other columns of the group skip painting. When UseCulumnIndex is
 * set, a value above zero in that column makes a row read-only and gives it the disabled fore
 * color, and Enter or a double click on column 0 toggles the value. Lock-colored cells cannot be
 * clicked, edited or pasted into.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace LanreVel
{
    //========================================================================
    /// <summary>
    /// セル結合情報
    /// </summary>
    public class DockingCell
    {
        //========================================================================
        public int StartColumn;
        /// <summary>
        /// The number of columns in the group, counted from StartColumn; Text is the caption drawn
        /// across them.
        /// </summary>
        public int CountColumn;
        public string Text;

        //========================================================================
        public DockingCell(int startColumn,int countColumn, string text)
        {
                StartColumn = startColumn;
                CountColumn = countColumn;
                Text = text;
        }
    }

    //********************************************************************************
    public class DataGridViewExList : DataGridViewEx
    {
        //========================================================================
        internal static readonly System.Drawing.Color HEADER_DISABLE_BAKCOLOR = System.Drawing.Color.Gray;

        //========================================================================

        //---------------------------------------------------------
        internal DockingCell[] DockingCellInfo { get; set; }

        //=========================================================================
        // constructer
        //=========================================================================
        public DataGridViewExList()
            : base()
        {
            // TreeModeのデフォルトをリストモードに設定する
            TreeModeFlag = false;
            // Row enter and leave coloring stays off until InitRowSelectColor clears this flag.
            DataSetFlag = true; //一度でも実行していたらtrue セットしない

            // セレクト行の背景色をデリゲートに渡す
            this.RowsDefaultCellStyle.SelectionBackColor = SelCellColor;
            // 行選択モードをTrueで現行選択モードに設定する
            RowSelectMode = true;

            // セレクトモードをセルからセルのみに変更する
            this.SelectionMode = DataGridViewSelectionMode.CellSelect;

            TreeModeFlag = false; //リストモード

            #region 描画＋ダブルクリック
            // デリゲートに関する呪文
            CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnExCellPainting);
            // This event occurs when a user dubbled checkbox
            this.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellDoubleClickList);
            // This event occurs when a user select cell 
            this.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnRowEnter);
            // This event occurs when a user leave cell
            this.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnRowLeave);
            //----------------------------------------
            // This event occurs when a user begins editing a cell
            this.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.OnCellBeginEdit);
            #endregion 描画＋ダブルクリック

            //----------------------------------------
            // This event occurs when a user errored cell
            this.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(OnDataError);

            //-------------------------------------------------------------------------------------
            // メインリストのフォントサイズを設定する
            this.Font = new Font(GALVORIOUtility.YMFontName, GALVORIOUtility.YMListGredFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            // ヘッダの設定を行う
            DataGridViewCellStyle headerstyle = new DataGridViewCellStyle();
            // This style replaces the default header style as a whole. Both fonts are sized in
            // pixels from the shared settings.
            headerstyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerstyle.BackColor = SystemColors.Control;
            headerstyle.Font = new Font(GALVORIOUtility.YMFontName, GALVORIOUtility.YMListGredHedFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            headerstyle.WrapMode = DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = headerstyle;
        }

        //---------------------------------------------------------
        private void OnExCellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            // Only the column header row (index -1) gets custom painting; the top-left corner cell
            // also arrives here, with column -1.
            if (e.RowIndex != -1)
            {
                return;
            }

            if (DockingCellInfo == null)
            {
                return;
            }

            // Columns that belong to no group paint normally.
            DockingCell DckCell = GetCellDocTbl(e.ColumnIndex);
            if (DckCell == null)
            {
                return;
            }

            // ドッキングセル
            dgvCellHederMergew(sender, e, DckCell);
        }

        //========================================================================
        internal DockingCell GetCellDocTbl(int columnIndex)
        {
            //----------------------------------------      
            DockingCell dh = null;

            // Returns the first group whose range, from StartColumn to StartColumn + CountColumn -
            // 1, contains the column, or null if none does. Example: StartColumn 2 with
            // CountColumn 3 covers columns 2, 3 and 4.
            if (DockingCellInfo == null)
            {
                return (dh);  // undifined
            }
            foreach (DockingCell d in DockingCellInfo)
            {
                // 結合範囲に含まれるか判定する
                if ((columnIndex >= d.StartColumn) && (columnIndex < (d.StartColumn + d.CountColumn)))
                {
                    dh = d;
                    break;
                }
            }
            return (dh);
        }

        //---------------------------------------------------------
        private void dgvCellHederMergew(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e, DockingCell dockingCell)
        {
            //----------------------------------------
            if (e.ColumnIndex != dockingCell.StartColumn)
            {
                // The later columns of a group are marked handled with nothing drawn; the first
                // column's paint covers their area instead.
                e.Handled = true;
                return;
            }

            //----------------------------------------
            Rectangle rc = e.CellBounds;
            DataGridView dg = (DataGridView)sender;   // DataGridView
            // 結合範囲の幅を合計する
            for (int i = dockingCell.StartColumn + 1; i < dockingCell.StartColumn + dockingCell.CountColumn; i++)
            {
                // The first column's bounds are widened by the widths of the other columns in the
                // group. Example: widths 50, 60 and 70 give a 180-pixel rectangle.
                rc.Width += dg.Columns[i].Width;  // 表示長さをセットする
            }
            //----------------------------------------
            rc.X -= 1;
            rc.Height -= 1;
            //----------------------------------------
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(dg.ColumnHeadersDefaultCellStyle.BackColor), rc);
            // The rectangle is filled with the header back color and outlined in the grid color.
            // It is then split into a top and a bottom half of rc.Height / 2 each, with a
            // horizontal line between them.
            e.Graphics.DrawRectangle(new Pen(dg.GridColor), rc);  // 外枠
                                                                  //----------------------------------------
            rc.Y += 2;
            // 上崩と下達に２つセル分ける
            int top = rc.Height / 2;

            // 水平線
            e.Graphics.DrawLine(new Pen(System.Drawing.SystemColors.ControlDark), rc.Left, rc.Top + top, rc.Right, rc.Top + top);

            // 縦線 
            int width = 0;
            // One vertical separator is drawn at each inner column boundary, CountColumn - 1 lines
            // in all, in the lower part of the header.
            for (int i = dockingCell.StartColumn; i < dockingCell.StartColumn + dockingCell.CountColumn - 1; i++)
            {
                width += dg.Columns[i].Width;
                e.Graphics.DrawLine(
                    new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark),
                    rc.Left + width,
                    top + 3,
                    rc.Left + width,
                    rc.Bottom + 2);
            }
            // 合併セル用ヘッダー文字表示領域
            System.Drawing.Rectangle rectR = new Rectangle(rc.X, rc.Y, rc.Width, top);
            // 合併セル用ヘッダー文字表示
            TextRenderer.DrawText(e.Graphics, dockingCell.Text, dg.ColumnHeadersDefaultCellStyle.Font, rectR,
                System.Drawing.SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);

            // 通常セル用ヘッダー文字表示
            width = 0;
            // The bottom half shows each group column's own HeaderText, centered in a box as wide
            // as that column, with the offset advancing after each column.
            for (int i = dockingCell.StartColumn; i < dockingCell.StartColumn + dockingCell.CountColumn; i++)
            {
                // 通常セル用ヘッダー文字表示領域
                System.Drawing.Rectangle rectD = new Rectangle(rc.X + width, rc.Y + top, dg.Columns[i].Width, top);
                TextRenderer.DrawText(e.Graphics, dg.Columns[i].HeaderText, dg.ColumnHeadersDefaultCellStyle.Font, rectD,
                    System.Drawing.SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
                width += dg.Columns[i].Width;
            }
            //----------------------------------------
            e.Handled = true;
        }

        //---------------------------------------------------------
        private void DrawCell(System.Drawing.Graphics g, System.Drawing.Rectangle rect)
        {
            // Draws dark lines along the top and left edges of rect and white lines one pixel
            // inside them, which gives a raised edge.
            g.DrawLine(new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark),
                rect.Left - 1, rect.Top, rect.Right - 2, rect.Top);

            g.DrawLine(new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark),
                rect.Left - 1, rect.Top, rect.Left - 1, rect.Bottom - 1);
            g.DrawLine(System.Drawing.Pens.White,
                rect.Left, rect.Top + 1, rect.Right - 2, rect.Top + 1);

            g.DrawLine(System.Drawing.Pens.White,
                rect.Left, rect.Top + 1, rect.Left, rect.Bottom - 1);
        }

        //========================================================================
        //----------------------------------------
        // Keydown caused event handle
        //----------------------------------------
        // 上記の委譲先
        //----------------------------------------
        [System.Security.Permissions.SecurityPermission(
            System.Security.Permissions.SecurityAction.Demand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessDataGridViewKey(System.Windows.Forms.KeyEventArgs e)
        {
            // listDgvKeyCellControl runs first. DataGridViewEx then still handles Enter,
            // suppressing it on a now read-only row or beginning an edit on an editable one.
            listDgvKeyCellControl(e);

            // 基底クラスの処理
            return (base.ProcessDataGridViewKey(e));
        }

        //========================================================================
        //----------------------------------------
        // その他メソッド
        //----------------------------------------
        // 描画　使用確認欄に使用されている場合は使用する
        internal void InitRowSelectColor()
        {
            // With no current cell, or a header position, nothing changes, and DataSetFlag stays
            // set as well.
            if (CurrentCell == null || CurrentCell.RowIndex < 0 || CurrentCell.ColumnIndex < 0)
            {
                return;
            }

            // With a use column, every row is colored first, then the current row gets the
            // selection colors.
            if (UseCulumnIndex != -1)
            {
                SetRowUseDisplay();
            }
            setRowSelectColor(CurrentCell.RowIndex);

            // データソースデータセットしたいので初期化する
            DataSetFlag = false;
        }

        //----------------------------------------
        // 使用状態に応じて全行の表示色を設定する
        //----------------------------------------
        protected void SetRowUseDisplay()
        {
            // In each row, a use value above zero gives the disabled fore color and makes the row
            // read-only; rows at zero keep their ReadOnly state. Convert.ToInt16 reads a null
            // value as 0.
            for (int ic = 0; ic < RowCount; ic++)
            {
                Color forecolor = UICommon.DGV_ENABLE_FORCOLOR;

                if (Convert.ToInt16(this[UseCulumnIndex, ic].Value) > 0 ? true : false)
                {
                    // 使用OFFの場合
                    forecolor = UICommon.DGV_DISABLE_FORCOLOR;
                    Rows[ic].ReadOnly = true;
                }

                for (int i = 0; i < ColumnCount; i++)
                {
                    // Lock-colored cells get the lock fore color in disabled rows and the enabled
                    // color otherwise. All other cells take the row's color.
                    if (this[i, ic].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
                    {
                        if (forecolor == UICommon.DGV_DISABLE_FORCOLOR)
                        {
                            this[i, ic].Style.ForeColor = UICommon.DGV_LOCK_FORCOLOR;
                        }
                        else
                        {
                            this[i, ic].Style.ForeColor = UICommon.DGV_ENABLE_FORCOLOR;
                        }
                    }
                    else
                    {
                        this[i, ic].Style.ForeColor = forecolor;
                    }
                }
            }
        }

        #region KeyDown関連処理（基本、ステップ実行等で使用している）
        //----------------------------------------
        // コントロールキーの中身によって処理を行う
        //----------------------------------------
        private void listDgvKeyCellControl(KeyEventArgs e)
        {
            // アクティブを読み取る
            Keys key = e.KeyCode;

            //----------------------------------------
            // 使用をEnterKeyで切り替える
            if (UseCulumnIndex != -1 && CurrentCell != null && CurrentCell.ColumnIndex == 0 && key == Keys.Enter)
            {
                // Enter on column 0 toggles the use value and suppresses the key press.
                UseDataSet(CurrentCell.ColumnIndex, CurrentCell.RowIndex);
                e.SuppressKeyPress = true;
            }

        }
        #endregion KeyDown関連処理


        //****************************************
        // 使用状態に設定する
        //****************************************
        private void UseDataSet(int columnIndex, int rowIndex)
        {
            //---------------------------------------
            // 使用カラムが未定義または第1カラム以外の場合は処理しない
            //---------------------------------------
            if (UseCulumnIndex == -1 || columnIndex != 0)
            {
                // Toggling is offered only from column 0, whichever column holds the use value.
                return;
            }

            // ロックカラムであったら処理しない
            if (this[columnIndex, rowIndex].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
            {
                // A lock-colored first cell blocks the toggle.
                return;
            }

            //---------------------------------------
            // カラム値を検証してスイッチを反転させる
            if (Convert.ToInt16(this[UseCulumnIndex, rowIndex].Value) == 0)
            {
                // A value of 0 becomes byte 1 and makes the row read-only. Any other value, such
                // as 2, becomes byte 0 and makes the row editable. The row is then recolored.
                this[UseCulumnIndex, rowIndex].Value = (byte)1;
                Rows[rowIndex].ReadOnly = true;
            }
            else
            {
                this[UseCulumnIndex, rowIndex].Value = (byte)0;
                Rows[rowIndex].ReadOnly = false;
            }
            // 収集した中身で行を描画する
            setRowSelectColor(rowIndex);
        }

        //****************************************
        // セルの表示色を設定します
        //****************************************
        private void setRowSelectColor(int selRowIndex)
        {
            Console.WriteLine("★★★setRowSelectColor RowIndex[{0}] UseCulumnIndex[{1}]", selRowIndex, UseCulumnIndex);

            //----------------------------------------
            bool checkFlag = false;

            //----------------------------------------
            Color forecolor = UICommon.DGV_ENABLE_FORCOLOR;

            // Without a use column, every row counts as in use.
            if (UseCulumnIndex != -1)
            {
                // 使用カラムであれば色を変更する
                checkFlag = Convert.ToInt16(this[UseCulumnIndex, selRowIndex].Value) > 0 ? true : false;
                if (checkFlag)
                {
                    // 使用OFFの場合
                    forecolor = UICommon.DGV_DISABLE_FORCOLOR;
                }
            }

            // カラムを全て走査する
            for (int i = 0; i < ColumnCount; i++)
            {
                // Lock-colored cells keep their back color; only their fore color follows the
                // row's state.
                if (this[i, selRowIndex].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
                {
                    if (forecolor == UICommon.DGV_DISABLE_FORCOLOR)
                    {
                        this[i, selRowIndex].Style.ForeColor = UICommon.DGV_LOCK_FORCOLOR;
                    }
                    else
                    {
                        this[i, selRowIndex].Style.ForeColor = UICommon.DGV_ENABLE_FORCOLOR;
                    }
                }
                else
                {

                    // Cells with no back color of their own get SelBackColor, which
                    // setRowUnSelectColor removes later. Cells with any other color keep it.
                    if (this[i, selRowIndex].Style.BackColor == System.Drawing.Color.Empty)
                    {
                        this[i, selRowIndex].Style.BackColor = SelBackColor;
                    }

                    this[i, selRowIndex].Style.ForeColor = forecolor;
                }
            }
            // SelectionForeColor applies to the whole grid, so it follows the state of the row
            // colored last.
            if (checkFlag)
            {
                // 非使用
                DefaultCellStyle.SelectionForeColor = UICommon.DGV_DISABLE_FORCOLOR;
            }
            else
            {
                // 使用
                DefaultCellStyle.SelectionForeColor = UICommon.DGV_ENABLE_FORCOLOR;
            }
        }

        //****************************************
        // 行署表示を行う為のデリゲートメソッド2
        //----------------------------------------
        protected void OnCellDoubleClickList(object sender, DataGridViewCellEventArgs args)
        {
            //---------------------------------------
            if (args.RowIndex < 0 || args.ColumnIndex < 0)
            {
                // Header double clicks are ignored; UseDataSet then acts only on column 0.
                return;
            }

            // 使用カラムを反転処理して変更する
            UseDataSet(args.ColumnIndex, args.RowIndex);
        }


        //****************************************
        // RowEnter時のイベント登録
        //----------------------------------------
        protected void OnRowEnter(object sender, DataGridViewCellEventArgs args)
        {
            //---------------------------------------
            if (TreeModeFlag)
            {
                // Tree mode turns off all row-enter coloring.
                return;
            }

            //---------------------------------------
            if (args.RowIndex < 0 || args.ColumnIndex < 0)
            {
                return;
            }

            //---------------------------------------
            // データはロード済みです。動作抑制します
            if (DataSetFlag)
            {
                // While data is being set, entering a row does nothing.
                return;
            }

            //---------------------------------------
            if (RowSelectMode)
            {
                // Row-select mode highlights the whole row; otherwise only the selection fore
                // color is reset to the enabled color.
                setRowSelectColor(args.RowIndex);
            }
            else
            {
                // デフォルトセレクトの書式に設定する
                DefaultCellStyle.SelectionForeColor = UICommon.DGV_ENABLE_FORCOLOR;
            }
        }

        //****************************************
        // Rwoleave時のイベント登録
        //----------------------------------------
        protected void OnRowLeave(object sender, DataGridViewCellEventArgs args)
        {
            //---------------------------------------
            // データはロード済みです。動作抑制します
            if (DataSetFlag)
            {
                // Leaving a row undoes the highlight from setRowSelectColor, under the same
                // DataSetFlag and RowSelectMode rules as entering one.
                return;
            }

            if (RowSelectMode)
            {
                setRowUnSelectColor(args.RowIndex);
            }
        }


        //****************************************
        // Call when a user tried to input
        //----------------------------------------
        protected void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Attached to CellBeginEdit, so it runs after DataGridViewEx.OnCellBeginEdit has
            // recorded UpdateData. An edit on a lock-colored cell is cancelled.
            DataGridView dgv = (DataGridView)sender;
            DataGridViewCell cell = dgv[e.ColumnIndex, e.RowIndex];
            //----------------------------------------

            if (cell.Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
            {
                e.Cancel = true;
                return;
            }
        }


        //----------------------------------------
        private void setRowUnSelectColor(int selRowIndex)
        {
            // Negative indexes, such as header positions, are ignored.
            if (selRowIndex < 0)
            {
                return;
            }

            Color forecolor = UICommon.DGV_ENABLE_FORCOLOR;

            if (UseCulumnIndex != -1)
            {
                if (Convert.ToInt16(this[UseCulumnIndex, selRowIndex].Value) > 0 ? true : false)
                {
                    forecolor = UICommon.DGV_DISABLE_FORCOLOR;
                }
            }

            for (int i = 0; i < ColumnCount; i++)
            {
                // Lock cells are left untouched. Only the SelBackColor highlight is cleared back
                // to Empty, so other custom back colors stay.
                if (this[i, selRowIndex].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR) continue;
                //----------------------------------------
                if (this[i, selRowIndex].Style.BackColor == SelBackColor)
                {
                    this[i, selRowIndex].Style.BackColor = System.Drawing.Color.Empty;
                }
                this[i, selRowIndex].Style.ForeColor = forecolor;
            }
        }

        // ----------------------------------------
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Point p = this.PointToClient(Cursor.Position);
            // The click position is hit-tested. A click on a lock-colored data cell returns
            // without calling the base, so the grid does not act on it.
            DataGridView.HitTestInfo hit = this.HitTest(e.X, e.Y);

            if (hit.ColumnIndex >= 0 && hit.RowIndex >= 0)
            {
                if (this[hit.ColumnIndex, hit.RowIndex].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
                {
                    return;
                }
            }

            base.OnMouseDown(e);

        }

        // データが入力されやすいようにイベントを登録する
        //----------------------------------------
        protected void OnDataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
            // Because a DataError handler is attached, the grid does not show its default error
            // dialog. Cancel is set to false.
            anError.Cancel = false; // single out of bounds error 
        }


    }
}
