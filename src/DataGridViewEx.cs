/*
 * Extends DataGridView so that cells enter edit mode only through code. A single left click,
 * Enter, or a letter or digit typed in a masked cell calls ExEditCellSet, and Enter or a confirmed
 * combo choice calls ExEditCellEnd. Several overrides change how cells are replaced, how combo
 * values are shown and committed, and how binding-context changes are handled. Value changes pass
 * through a reentrancy guard and an optional CheckMethod veto. Pasting splits clipboard text into
 * rows and tab-separated fields, then writes them cell by cell while CheckMethodPast approves or
 * rewrites each value.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;

//=============================================================================
namespace LanreVel
{
    //-------------------------------------------------------------------------
    public class DataGridViewEx : DataGridView
    {
        //クリップボードの貼り付け
        public delegate bool CheckComboDelegate(DataGridViewComboBoxEditingControl combo, DataGridViewCellEventArgs e);
        /// <summary>
        /// Veto hook for value changes: when DataChkDisable is false, returning false keeps
        /// CellValueChanged subscribers from being notified.
        /// </summary>
        public delegate bool CheckDelegate(DataGridViewCellEventArgs e);
        /// <summary>
        /// Paste hook called for each cell with the text to store, which it may rewrite through the
        /// ref parameter; returning false skips that cell. It is also called with PAST_ROW_START or
        /// PAST_ROW_END as colIndex around each pasted row.
        /// </summary>
        public delegate bool CheckDelegatePast(int colIndex, int rowIndex, ref string setData);

        /// <summary>
        /// These are the column index values given to CheckMethodPast before and after each pasted
        /// row. ClipboardPastCtrl passes the same numbers as the literals -2 and -3.
        /// </summary>
        internal const int PAST_ROW_START = -2;
        internal const int PAST_ROW_END = -3;

        private System.Windows.Forms.ContextMenuStrip contextMenuStripData;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPast;
        /// <summary>
        /// Holds the editing control of the last combo edit. OnExCellEndEdit ends the edit only
        /// while this is set, then clears it.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox;

        /// <summary>
        /// Read by DataGridViewExList: when true, entering and leaving a row recolors the whole
        /// row.
        /// </summary>
        public bool RowSelectMode { get; set; }        // 行選択モード
        /// <summary>
        /// -1 means there is no use column. Otherwise DataGridViewExList treats a value above zero
        /// in this column as marking the row disabled.
        /// </summary>
        public int UseCulumnIndex { get; set; } = -1;  // 使用する列の開始
        /// <summary>
        /// While true, DataGridViewExList skips its row enter and leave coloring.
        /// </summary>
        public bool DataSetFlag { get; set; }          // データ設定中 

        public bool TreeModeFlag { get; set; }         // Treeモード
        /// <summary>
        /// Cell text captured when an edit begins. DgvTBLDataNumChkUndo writes it back when a
        /// numeric check fails.
        /// </summary>
        public string UpdateData { get; set; }
        public CheckDelegate CheckMethod { get; set; }
        public CheckDelegatePast CheckMethodPast { get; set; }
        /// <summary>
        /// True only while ClipboardPastCtrl runs; DgvTBLDataNumChk shows no message box while it
        /// is set.
        /// </summary>
        public bool ClipboardPast { get; set; }
        public Color SelBackColor { get; set; } = Color.LightCyan;
        public Color SelCellColor { get; set; } = Color.LemonChiffon;
        /// <summary>
        /// The default of true bypasses CheckMethod, so every value change is reported.
        /// </summary>
        public bool DataChkDisable { get; set; } = true;

        /// <summary>
        /// Asked when a combo edit is confirmed; returning false keeps the combo in edit mode.
        /// </summary>
        public CheckComboDelegate CheckComboMethod { get; set; }

        //---------------------------------------------------------------------
        public DataGridViewEx() : base()
        {
            // The designer part builds the context menu first. InitializeComponentEx then attaches
            // the event handlers.
            InitializeComponent();          // VS作成ソース要求
            InitializeComponentEx();
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contextMenuStripData = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItemPast = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStripData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripData
            // 
            contextMenuStripData.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItemCopy, toolStripMenuItemPast });
            contextMenuStripData.Name = "contextMenuStripData";
            contextMenuStripData.ShowImageMargin = false;
            contextMenuStripData.Size = new System.Drawing.Size(100, 48);
            contextMenuStripData.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStripData_Opening);
            // 
            // toolStripMenuItemCopy
            // 
            toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            toolStripMenuItemCopy.Size = new System.Drawing.Size(124, 22);
            toolStripMenuItemCopy.Text = "コピー";
            toolStripMenuItemCopy.Click += new System.EventHandler(toolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemPast
            // 
            toolStripMenuItemPast.Name = "toolStripMenuItemPast";
            toolStripMenuItemPast.Size = new System.Drawing.Size(124, 22);
            toolStripMenuItemPast.Text = "ペースト";
            toolStripMenuItemPast.Click += new System.EventHandler(toolStripMenuItemPast_Click);
            ContextMenuStrip = contextMenuStripData;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            RowTemplate.Height = 21;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            contextMenuStripData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Repeats the row height, edit mode and selection mode set by the designer code, then
        /// subscribes the handlers this class relies on.
        /// </summary>
        private void InitializeComponentEx()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            RowTemplate.Height = 21;
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);

            // With EditProgrammatically the grid never starts editing by itself; the mouse and key
            // handlers below call BeginEdit through ExEditCellSet.
            EditMode = DataGridViewEditMode.EditProgrammatically;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            //
            this.CellMouseDown += new DataGridViewCellMouseEventHandler(this.OnExCellMouseDown);
            this.CellEndEdit += new DataGridViewCellEventHandler(this.OnExCellEndEdit);
            this.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.OnExColumnWidthChenged);
            this.KeyDown += new KeyEventHandler(this.OnKeyDown);
            this.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.OnExEditingControlShowing);

        }

        //■編集前の値(Mono対応)
        // 取り消しで戻す編集前の文字は、どこから始まった編集でも始まりで取る。Mono は現在のセルのクリックで
        // EditMode によらず自分で編集を始め、ExEditCellSet を通らないため。
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            // Only text box cells record UpdateData, and the formatted text is stored rather than
            // the raw value.
            if (CurrentCell is DataGridViewTextBoxCell) UpdateData = CurrentCell.FormattedValue.ToString();
            base.OnCellBeginEdit(e);
        }

        //■セルの置き換え(Mono対応)
        // Mono の grid[c, r] = cell は置き換えずに挿入するため、右へ押し出された元のセルを外す。
        // 元のセルが現在のセルなら、.NET と同じく新しいセルを現在のセルにしてから外す。
        public new DataGridViewCell this[int columnIndex, int rowIndex]
        {
            get { return base[columnIndex, rowIndex]; }
            set
            {
                // The old cell is read before the assignment so it can still be found and removed
                // if the assignment inserted rather than replaced.
                DataGridViewCell old = base[columnIndex, rowIndex];
                base[columnIndex, rowIndex] = value;
                // Having more cells than columns means the new cell was inserted at columnIndex
                // and the old one shifted to columnIndex + 1.
                if (Rows[rowIndex].Cells.Count > ColumnCount)
                {
                    // The current cell moves to the new cell before removal, because the old cell
                    // is about to leave the row.
                    if (CurrentCell == old) CurrentCell = value;
                    Rows[rowIndex].Cells.RemoveAt(columnIndex + 1);
                }
            }
        }

        //■コンボの表示文字(Mono対応)
        // Mono のコンボセルは DisplayMember を使わずキーのまま表示する(印刷・CSVの FormattedValue も)ため、
        // キーに合う DataSource の項目の表示文字にする。また Mono は列の DataSource 等を既にある行の
        // セルへ渡さないため、持っていないセルには列のものを入れる(編集時のリストにもなる)。
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Header positions (a negative index) and non-combo cells give null, which skips both
            // steps below.
            DataGridViewComboBoxCell cmb = ((e.RowIndex < 0) || (e.ColumnIndex < 0)) ? null : base[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
            DataGridViewComboBoxColumn cmbColumn = (cmb == null) ? null : cmb.OwningColumn as DataGridViewComboBoxColumn;
            // Only a cell without its own DataSource receives the column's. The members are set
            // before DataSource so the list binds with them.
            if ((cmb != null) && (cmb.DataSource == null) && (cmbColumn != null) && (cmbColumn.DataSource != null))
            {
                cmb.DisplayMember = cmbColumn.DisplayMember;
                cmb.ValueMember = cmbColumn.ValueMember;
                cmb.DataSource = cmbColumn.DataSource;
            }
            // Compares e.Value with each item's ValueMember property and, on a match, shows the
            // DisplayMember property instead. The loop does not stop, so a later match overrides
            // an earlier one. Example: value 2 with items {Id=1, Name=A} and {Id=2, Name=B}
            // displays B.
            if ((cmb != null) && !string.IsNullOrEmpty(cmb.DisplayMember) && (cmb.DataSource is System.Collections.IEnumerable) && (e.Value != null))
            {
                foreach (object item in (System.Collections.IEnumerable)cmb.DataSource)
                {
                    System.ComponentModel.PropertyDescriptorCollection props = System.ComponentModel.TypeDescriptor.GetProperties(item);
                    if (e.Value.Equals(props[cmb.ValueMember].GetValue(item)))
                    {
                        e.Value = props[cmb.DisplayMember].GetValue(item);
                        e.FormattingApplied = true;
                    }
                }
            }
            // The base still raises CellFormatting, so subscribers see the replaced value with
            // FormattingApplied already set.
            base.OnCellFormatting(e);
        }

        //■コンボの確定(Mono対応)
        // Mono は確定時にコンボの表示文字を値の型へ変換しようとして失敗し、編集のまま残る。
        // 選ばれた項目の値(ValueMember)を入れて編集を終える。
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            ComboBox cmb = EditingControl as ComboBox;
            // Only commit errors are handled here, and only while a combo with a ValueMember and a
            // selection is editing. All other errors go to the base, which raises DataError.
            if (((e.Context & DataGridViewDataErrorContexts.Commit) != 0) && (cmb != null) && (cmb.ValueMember != "") && (cmb.SelectedValue != null))
            {
                // The selected value goes straight into the cell. CancelEdit then leaves edit mode
                // without committing the combo's text a second time.
                CurrentCell.Value = cmb.SelectedValue;
                CancelEdit();
                return;
            }
            base.OnDataError(displayErrorDialogIfNoHandler, e);
        }

        //■BindingContext の変更(Mono対応)
        // Mono はデータ連結のない表でも BindingContext が変わると編集を取り消す。最初のコンボ編集で
        // 画面の BindingContext が作られるとき、そのコンボが開かなくなるため、編集中は行わない。
        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Skipped only for an unbound grid with a cell in edit mode; bound grids always get
            // the base handling.
            if ((DataSource == null) && IsCurrentCellInEditMode) return;
            base.OnBindingContextChanged(e);
        }

        // 便利な機能追加

        //■[Enter]キーを押した時、コントロール外へ行かないように

        [UIPermission(SecurityAction.Demand, Window = UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // EnterKD
            if ((keyData & Keys.KeyCode) == Keys.Enter)
            {
                // Enter commits any running edit and returns false without calling the base, so
                // Enter is not passed on as a dialog key to the form.
                ExEditCellEnd();
                return false;
            }

            // MaskedTextBox
            if ((!((CurrentCell is DataGridViewMaskedTextBoxCell))) || (CurrentCell.ReadOnly))
            {
                // Any key in a cell that is not an editable masked text box gets the default
                // handling.
                return base.ProcessDialogKey(keyData);
            }
            // Letters and digits, including the number pad, start an edit before the base runs, so
            // the key reaches the masked editor. Masking with KeyCode ignores any modifiers.
            Keys key = keyData & Keys.KeyCode;
            if (((key >= Keys.A) && (key <= Keys.Z)))
            {
                ExEditCellSet();
            }
            else if (((key >= Keys.D0) && (key <= Keys.D9)))
            {
                ExEditCellSet();
            }
            else if (((key >= Keys.NumPad0) && (key <= Keys.NumPad9)))
            {
                ExEditCellSet();
            }

            return base.ProcessDialogKey(keyData);
        }

        //■[Enter]キーを押した時、自動カーソル移動ON
        // ReturnKeyDown
        [SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Enter never reaches the base here, so it never moves the current cell to the next
            // row.
            if (e.KeyCode == Keys.Enter)
            {
                // Read ONLY
                if (CurrentCell.ReadOnly)
                {
                    // On a read-only cell the key press is suppressed, and the check below returns
                    // false.
                    e.SuppressKeyPress = true;
                }
                else
                {
                    // On an editable cell, Enter starts an edit through ExEditCellSet (which does
                    // nothing if an edit is already running) and stops there.
                    ExEditCellSet();
                    return false;
                }
            }
            // This also catches suppression set before this override runs, such as the use-column
            // toggle in DataGridViewExList.
            if (e.SuppressKeyPress)
            {
                return false;
            }
            return base.ProcessDataGridViewKey(e);
        }

        // Mono: 同じ値を設定しても変更イベントが発生するため、処理中のセルへの同じ値の再設定は無視する
        private DataGridViewCell _changingCell;
        /// <summary>
        /// The cell and value whose change is being reported right now, or null outside any change.
        /// </summary>
        private object _changingValue;
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            DataGridViewCell cell = (e.RowIndex < 0 || e.ColumnIndex < 0) ? null : this[e.ColumnIndex, e.RowIndex];
            // A nested change to the same cell with an equal value returns without raising
            // anything. Example: a handler for cell A set to 5 sets A to 5 again, and that nested
            // event is dropped; setting cell B still raises its event.
            if (cell != null && cell == _changingCell && Equals(cell.Value, _changingValue)) return;
            // The outer pair is saved and restored in finally, so after a nested change to another
            // cell the guard again protects the outer cell.
            DataGridViewCell outerCell = _changingCell;
            object outerValue = _changingValue;
            _changingCell = cell;
            _changingValue = cell?.Value;
            try { cellValueChanged(e); }
            finally { _changingCell = outerCell; _changingValue = outerValue; }
        }

        //Column変更時の処理拡張用定義
        private void cellValueChanged(DataGridViewCellEventArgs e)
        {
            // With the default DataChkDisable of true, CheckMethod is bypassed and the event is
            // always raised.
            if (DataChkDisable)
            {
                base.OnCellValueChanged(e);
                return;
            }

            if (CheckMethod != null)
            {
                // A false result suppresses the event only; the cell keeps its new value.
                if (!(CheckMethod(e)))
                    return;
            }
            base.OnCellValueChanged(e);
        }

        //■[Combo]キーを押した時
        //--------------------------------------------
        protected void OnExEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Editors always appear with a white background, whatever the cell's own back color or
            // selection highlight is.
            e.CellStyle.BackColor = Color.White;
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                System.Console.WriteLine("OnExEditingControlShowing IN ");
                // Removing the handler before adding it keeps a single KeyPress subscription when
                // the grid shows the same editing control again.
                DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)e.Control;
                // removeEvents
                cb.KeyPress -= new KeyPressEventHandler(OnExKeyPressCombo);
                // addEvents
                cb.KeyPress += new KeyPressEventHandler(OnExKeyPressCombo);
                // Mono は選択をセルの値に合わせない(DataSource の位置のまま)ため、ここで合わせる。
                if ((cb.ValueMember != "") && (CurrentCell.Value != null) && !CurrentCell.Value.Equals(cb.SelectedValue))
                    cb.SelectedValue = CurrentCell.Value;
                // Storing the control marks the edit as a combo edit for OnExCellEndEdit.
                dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
            }
        }
        protected void OnExKeyPressCombo(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter; other keys pass through unchanged.
            if (e.KeyChar == (char)13)
            {
                //setコンボボックスの
                if (CheckMethod != null)
                {
                    // CheckComboMethod is asked only when CheckMethod is also set. If it returns
                    // false, the method returns with the combo still editing; otherwise the edit
                    // is ended.
                    DataGridViewComboBoxEditingControl comboE = (DataGridViewComboBoxEditingControl)sender;
                    if (CheckComboMethod != null)
                    {
                        DataGridViewCellEventArgs dgvCellE = new DataGridViewCellEventArgs(this.CurrentCell.ColumnIndex, this.CurrentCell.RowIndex);
                        if (!(CheckComboMethod(comboE, dgvCellE)))
                            return;
                    }
                }
                ExEditCellEnd();

            }
        }
        private void OnExCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            System.Console.WriteLine("_CellEndEdit  RowIndex:{0} ColumnIndex:{1} ", e.RowIndex, e.ColumnIndex);
            // Acts only after a combo edit. The field is cleared before ExEditCellEnd is called.
            if (dataGridViewComboBox != null)
            {
                dataGridViewComboBox.SelectedIndexChanged -= new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
                dataGridViewComboBox = null;
                ExEditCellEnd();
            }
        }

        /// <summary>
        /// Confirms a combo choice when the selection changes, unless CheckComboMethod refuses it.
        /// Unlike OnExKeyPressCombo, the hook is asked even when CheckMethod is null.
        /// </summary>
        private void dataGridViewComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            System.Console.WriteLine("SelectedIndexChanged  IN ");
            if (CheckComboMethod != null)
            {
                DataGridViewComboBoxEditingControl comboE = (DataGridViewComboBoxEditingControl)sender;
                DataGridViewCellEventArgs dgvCellE = new DataGridViewCellEventArgs(this.CurrentCell.ColumnIndex, this.CurrentCell.RowIndex);
                if (!(CheckComboMethod(comboE, dgvCellE)))
                    return;
            }
            ExEditCellEnd();
        }

        //End
        //--------------------------------------------

        //■１度のマウスのクリックで編集開始
        protected void OnExCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            System.Console.WriteLine("OnExCellMouseDown ColumnIndex[{0}] RowIndex[{1}] RowSelectMode[{2}]", e.ColumnIndex, e.RowIndex, RowSelectMode);

            // Right clicks are left to the context menu, and header clicks (index -1) are ignored.
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (this.CurrentCell == null)
            {
                // Makes sure a current cell exists, because ExEditCellSet works on CurrentCell
                // rather than on the clicked cell.
                this.CurrentCell = this.FirstDisplayedCell;
            }
            // Only a clicked cell that is editable and visible starts an edit.
            if ((this[e.ColumnIndex, e.RowIndex].ReadOnly == false) &&
                (this[e.ColumnIndex, e.RowIndex].Visible == true))
            {
                ExEditCellSet();
            }
        }
        //------------------------------------------

        //データ範囲NUM型チェック//undo
        internal bool DgvTBLDataNumChkUndo(string chkData, YCETBData.TBdataID tblID, string errMsg, DataGridViewCellEventArgs e)
        {
            // Runs DgvTBLDataNumChk and, if it fails, restores UpdateData, the text from before
            // the edit.
            bool chk;
            chk = DgvTBLDataNumChk(chkData, tblID, errMsg, e);
            if (chk == false)
            {
                bool cnk = DataChkDisable;
                // DataChkDisable is forced to true so that writing back the old text does not run
                // CheckMethod again; it is then restored to its earlier value.
                DataChkDisable = true;
                this[e.ColumnIndex, e.RowIndex].Value = UpdateData;
                DataChkDisable = cnk;
            }
            return chk;
        }

        //データ範囲NUM型チェック
        internal bool DgvTBLDataNumChk(string chkData, YCETBData.TBdataID tblID, string errMsg, DataGridViewCellEventArgs e)
        {
            // Empty text fails at once, without ending the edit or showing a message.
            if (chkData == "")
            {
                return false;
            }
            int GetData = 0;
            // The text must first parse as an int, and chkTBLData then judges the number for
            // tblID. Either failure ends the edit and returns false.
            bool TryData = int.TryParse(chkData, out GetData);
            if (TryData == true)
            {
                YCETBDataChk YCETBData = new YCETBDataChk();
                TryData = YCETBData.chkTBLData(GetData, tblID);
            }

            if (TryData == false)
            {
                ExEditCellEnd();
                // The message is skipped during a paste and when errMsg is empty.
                if ((!ClipboardPast) && (!errMsg.Equals(String.Empty)))
                {
                    MessageBox.Show(errMsg, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return false;
            }
            return true;

        }

        // データ範囲NUM型チェック用のディスプレイ更新処理
        internal void DgvTBLDataNumDisp(int dispData, YCETBData.TBdataID tblID, DataGridViewCellEventArgs e)
        {
            // Replaces the cell's value with the display text that getTBLDataDisp returns for
            // dispData and tblID.
            string lookVal = string.Empty;
            YCETBDataChk YCETBData = new YCETBDataChk();
            YCETBData.getTBLDataDisp(dispData, tblID, ref lookVal);
            this[e.ColumnIndex, e.RowIndex].Value = lookVal;
        }

        //-------------------------------------------------------------

        private void ExEditCellSet()
        {
            // Does nothing if an edit is already running. BeginEdit(true) selects all of the
            // editor's text, and combo cells also get F4 sent to open their list.
            if (IsCurrentCellInEditMode == false)
            {
                BeginEdit(true);
                if (CurrentCell is DataGridViewComboBoxCell)
                {
                    SendKeys.Send("{F4}");
                }
                // The text before the edit (UpdateData) is taken in OnCellBeginEdit.
            }
        }

        public void ExEditCellEnd()
        {
            // Acts only in edit mode: BeginEdit(false) runs first, then EndEdit commits the edited
            // value.
            if (IsCurrentCellInEditMode == true)
            {
                BeginEdit(false);
                EndEdit();
            }
        }

        //セルの値ローテーション
        public void DgvValueRollSet(Dictionary<byte, string> setValue)
        {
            // Requires the current value to be a boxed byte. Moves to the key that follows the
            // current one in the dictionary's enumeration order, wrapping to the first key, with
            // 255 meaning not yet set. Example: for keys 0, 1 and 2, value 1 gives 2 and value 2
            // gives 0. A value not among the keys gives the first key, and an empty dictionary
            // gives 255.
            byte readValue = (byte)CurrentCell.Value;
            byte setRollValue = 255;
            bool read = false;

            foreach (KeyValuePair<byte, string> items in setValue)
            {
                if (setRollValue == 255)
                {
                    setRollValue = items.Key;
                }

                if (read == true)
                {
                    setRollValue = items.Key;
                    break;
                }
                if(readValue == items.Key)
                {
                    read = true;
                }
            }

            CurrentCell.Value = setRollValue;
        }
        //--------------------------------------------

        //Contrl+V対応
        protected void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V with other modifiers held also pastes, because only the Control bit is
            // tested.
            if (((e.Modifiers & Keys.Control) == Keys.Control) && (e.KeyCode == Keys.V))
            {
                ClipboardPastCtrl();
            }
        }

        public void ClipboardPastCtrl()
        {
            int selStRow;
            int selStColumn;

            // Finds where the selection that contains the current cell starts above and to the
            // left. Only single-line text uses this position.
            clipboardPastPosGet(out selStColumn, out selStRow);
            int currentColumn = this.CurrentCellAddress.X;
            int currentRow = this.CurrentCellAddress.Y;

            // Empty or missing clipboard text does nothing.
            string clipboardValue = Clipboard.GetText();
            if (string.IsNullOrEmpty(clipboardValue))
            {
                return;
            }
            // Stays set for the whole paste, so checks triggered by value changes can tell a paste
            // from typing.
            ClipboardPast = true;

            //---------------------
            // 改ページ変換
            //---------------------
            clipboardValue = clipboardValue.Replace("\r\n", "\n");
            // Every line ending becomes \n before splitting, so \r\n text leaves no stray \r
            // inside fields.
            clipboardValue = clipboardValue.Replace("\r", "\n");

            string[] lines = clipboardValue.Split('\n');

            //-------------------- 
            bool emptyCheckStart = true;

            string checkMessage = String.Empty;

            int addLine;
            bool rowLockFlag = false;
            // The number of rows after the first to fill; text with a single line gives 0.
            int rowADRSend = lines.GetLength(0) - 1;
            // Single-line text is repeated down the selection, starting at its top-left, from
            // selStRow to the current row. Example: with rows 3 to 5 selected and row 5 current,
            // rows 3, 4 and 5 get the same fields. With row 3 current, only row 3 is filled.
            if (rowADRSend == 0)
            {
                rowADRSend = (currentRow - selStRow);
                currentRow = selStRow;
                currentColumn = selStColumn;
                rowLockFlag = true;
            }
            string[] cells = null;
            // Multi-line text starts at the current cell, one clipboard line per grid row.
            for (addLine = 0; addLine <= rowADRSend; addLine++)
            {
                //□行を(Row)設定
                int setRow = currentRow + addLine;
                // Rows past the end of the grid stop the paste, and any remaining lines are
                // dropped.
                if (setRow < 0 || setRow >= this.RowCount)
                {
                    break;
                }

                if ((rowLockFlag == false) || (addLine == 0))
                {
                    //空行で終わっている場合、処理を終了
                    if (((addLine >= (lines.GetLength(0) - 1)) && lines[addLine].Equals("")) && (emptyCheckStart == false))
                    {
                        // A last line that is empty, as with text ending in a newline, ends the
                        // paste once a non-empty line has been seen. Example: the lines a TAB b, c
                        // TAB d followed by a newline fill two rows, and the empty third entry
                        // stops the loop.
                        break;
                    }

                    if (!lines[addLine].Equals(""))
                    {
                        emptyCheckStart = false;
                    }

                    // Splitting on tabs gives one field per visible column.
                    cells = lines[addLine].Split('\t');
                }

                // Each row is framed by CheckMethodPast calls with column -2 before and -3 after,
                // and checkMessage is shared across the whole paste.
                if (cells != null)
                {
                    //処理中の項目をチェック※表内側の設定セルか
                    clipboardPastChk(-2, setRow, ref checkMessage);

                    //■列順項目を(Celll)設定
                    int addCell = 0;
                    // Columns run from the start column to the last one. Hidden cells are skipped
                    // without using up a field.
                    for (int setCol = currentColumn; ((setCol) < (this.ColumnCount)); setCol++)
                    {
                        if ((this)[setCol, setRow].Visible == true)
                        {
                            // An empty field leaves its cell unchanged but still uses up its
                            // position.
                            if (!string.IsNullOrEmpty(cells[addCell]))
                            {
                                System.Console.WriteLine("■■ClipboardPastCtrl setCol[{0}] setRow[{1}] vals[{2}]", setCol, setRow, cells[addCell]);
                                clipboardPastSet(setCol, setRow, cells[addCell]);
                            }
                            //余り
                            addCell++;
                            // Stops when the fields run out; fields beyond the last column are
                            // dropped.
                            if (addCell >= cells.GetLength(0))
                            {
                                break;
                            }
                        }
                    }

                    //処理中の項目をチェック※表内側の設定セルか
                    clipboardPastChk(-3, setRow, ref checkMessage);
                }
            }
            // Cleared only after the last row is processed.
            ClipboardPast = false;
        }

        //［貼り付け］最初の設定項目数を取得
        private void clipboardPastPosGet(out int selStColumn, out int selStRow)
        {
            // Walks up the current column while cells stay selected, then left along the current
            // row, to find the top row and left column of the selection. If the current cell
            // itself is not selected, both results stay at the current cell. Example: current cell
            // (4,6) with rows 3 to 6 selected in column 4 gives selStRow 3.
            int currentColumn = this.CurrentCellAddress.X;
            int currentRow = this.CurrentCellAddress.Y;
            //setRow
            int chkRow = currentRow;
            selStRow = currentRow;
            for (chkRow = currentRow; chkRow >= 0; chkRow--)
            {
                if (!this[currentColumn, chkRow].Selected)
                {
                    break;
                }
                selStRow = chkRow;
            }
            System.Console.WriteLine("■■■clipboardPastPosGet currentRow[{0}] selStRow[{1}]", currentRow, selStRow);
            //setColumn
            int chkColumn = currentColumn;
            selStColumn = currentColumn;

            for (chkColumn = currentColumn; chkColumn >= 0; chkColumn--)
            {
                if (!this[chkColumn, currentRow].Selected)
                {
                    break;
                }
                selStColumn = chkColumn;
            }
            System.Console.WriteLine("■■■clipboardPastPosGet currentColumn[{0}] selStColumn[{1}]", currentColumn, selStColumn);

        }

        //クリップボード入力
        private void clipboardPastSet(int setCol, int setRow, string setData)
        {
            string setString = String.Empty;

            // Paste never writes to cells painted with the lock back color.
            if (this[setCol, setRow].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
            {
                return; // Lock 
            }

            // For combo cells holding an int, the pasted text is matched against each item's
            // display string and the matching key is stored, so the items must be
            // KeyValuePair<int,string> entries. CheckMethodPast sees the key as text, but only its
            // verdict is used. Text that matches no item leaves the cell unchanged.
            if ((this[setCol, setRow]) is DataGridViewComboBoxCell && this[setCol, setRow].Value is int)
            {
                //int色項目
                foreach (KeyValuePair<int, string> items in ((DataGridViewComboBoxCell)this[setCol, setRow]).Items)
                {
                    if (items.Value.Equals(setData))
                    {
                        setString = items.Key.ToString();
                        if (!clipboardPastChk(setCol, setRow, ref setString)) { return; }    // NG
                        this[setCol, setRow].Value = items.Key;
                        System.Console.WriteLine(" clipboardPastSet [{0}]", items.Key);
                        break;
                    }
                }
            }
            else if ((this[setCol, setRow]) is DataGridViewComboBoxCell && this[setCol, setRow].Value is byte)
            {
                //byte
                foreach (KeyValuePair<byte, string> items in ((DataGridViewComboBoxCell)this[setCol, setRow]).Items)
                {
                    // The same lookup as above, for combo cells holding a byte.
                    if (items.Value.Equals(setData))
                    {
                        setString = items.Key.ToString();
                        if (!clipboardPastChk(setCol, setRow, ref setString)) { return; }    // NG
                        this[setCol, setRow].Value = items.Key;
                        System.Console.WriteLine(" clipboardPastSet [{0}]", items.Key);
                        break;
                    }
                }
            }
            else if ((this[setCol, setRow]) is DataGridViewMaskedTextBoxCell)
            {
                //TextCell
                if (Columns[setCol] is DataGridViewMaskedTextBoxColumn)
                {
                    //TextColum
                    DataGridViewMaskedTextBoxColumn maskColumn = (DataGridViewMaskedTextBoxColumn)Columns[setCol];
                    // The column's byte limit is applied first and then the cell's own, so both
                    // run when the column is a masked column.
                    System.Console.WriteLine(" maskColumn Mask [{0}] MaxByteLength [{1}]", maskColumn.Mask, maskColumn.MaxByteLength);
                    clipboardPastMaskChk(maskColumn.Mask, maskColumn.MaxByteLength, ref setData);
                }
                DataGridViewMaskedTextBoxCell maskedCell = (DataGridViewMaskedTextBoxCell)this[setCol, setRow];
                System.Console.WriteLine(" Cell Mask [{0}] MaxByteLength [{1}]", maskedCell.Mask, maskedCell.MaxByteLength);
                clipboardPastMaskChk(maskedCell.Mask, maskedCell.MaxByteLength, ref setData);

                // CheckMethodPast can still reject the converted text or rewrite it; the rewritten
                // text is what gets stored.
                if (!clipboardPastChk(setCol, setRow, ref setData)) { return; }    // NG
                this[setCol, setRow].Value = setData;
            }
            else
            {
                // Every other cell type stores the pasted text as it stands once the check passes.
                if (!clipboardPastChk(setCol, setRow, ref setData)) { return; }    // NG
                this[setCol, setRow].Value = setData;
            }
        }

        // Paste時の文字変換 Mask版
        private void clipboardPastMaskChk(string mask,int maxByteLength, ref string setData)
        {
            // A byte limit of zero means no conversion at all. The mask argument is not used here.
            if(maxByteLength != 0)
            {
                GALVORIOUtility.GetStringDataConv(ref setData, maxByteLength);
            }

        }

        //チェック
        private bool clipboardPastChk(int setCol, int setRow, ref string setData)
        {
            // Without a hook, every value is accepted unchanged.
            if (CheckMethodPast == null) return true;
            return CheckMethodPast(setCol, setRow, ref setData);
        }

        protected void OnExColumnWidthChenged(object sender, DataGridViewColumnEventArgs e)
        {

            return;
        }

        private void contextMenuStripData_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void toolStripMenuItemCopy_Click(object sender, System.EventArgs e)
        {
            System.Console.WriteLine("toolStripMenuItemCopy_Click");
            // GetClipboardContent returns null when there is nothing to copy, for example when no
            // cells are selected; the clipboard is then left as it is.
            DataObject content = GetClipboardContent();
            if (content == null)
            {
                return;
            }
            Clipboard.SetDataObject(content);
        }

        private void toolStripMenuItemPast_Click(object sender, System.EventArgs e)
        {
            System.Console.WriteLine("toolStripMenuItemPast_Click");
            // The menu paste takes the same path as Ctrl+V.
            ClipboardPastCtrl();
        }

    }

}
