/*
 * Lets a DataGridView cell be edited in a masked text box. The box reports its Text as the
 * formatted value and marks the current cell dirty on every change it keeps. When MaxByteLength is
 * nonzero, OnTextChanged passes the text through GALVORIOUtility.GetStringDataConv. If the text
 * comes back different, it writes the shorter text back and returns early, so the TextChanged
 * raised by that assignment does the notifying instead.
 */
using System;
using System.Windows.Forms;

namespace LanreVel
{
    // ===================================================================
    /// <summary> DataGridViewMaskedTextBoxCellの編集に使用するコントロール
    /// MaxByteLength limits the text in Shift_JIS bytes; 0 means no limit.
    /// </summary>
    // ===================================================================
    public class DataGridViewMaskedTextBoxEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        /// <summary>入力を受け付ける最大バイト数。0は無制限</summary>
        public int MaxByteLength { get; set; }

        public DataGridViewMaskedTextBoxEditingControl()
        {
            // The grid, not this box, is meant to take part in tab navigation between cells.
            this.TabStop = false;
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            // Any value that is not a string, null included, clears the box.
            set { this.Text = value as string ?? ""; }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor { get { return base.Cursor; } }

        public bool RepositionEditingControlOnValueChange { get { return false; } }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops Shift, Ctrl and Alt, so Shift+Left or Ctrl+End also stay
            // with the box.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
            }
            // Any other key stays with the box only when the grid does not want it.
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.Text;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Mono の表は編集コントロールにフォーカスを移さない(TextBox のものは自分で取る)。取らないと Enter が
            // 表の ProcessDialogKey に届かず、編集が終わらない。
            this.Focus();
            // Runs after the focus call, so the selection is made in the focused box.
            if (selectAll) { this.SelectAll(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // 最大バイト数を超えた入力は切り詰める
            if (MaxByteLength != 0)
            {
                string text = this.Text;
                GALVORIOUtility.GetStringDataConv(ref text, MaxByteLength);
                if (text != this.Text)
                {
                    this.Text = text;
                    // Puts the caret after the kept text, since the text was replaced under the
                    // user.
                    this.SelectionStart = text.Length;
                    return;
                }
            }
            base.OnTextChanged(e);
            // Setting the flag and notifying the grid makes it treat the cell as changed, so the
            // edited text gets committed when editing ends.
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
        }
    }
}
