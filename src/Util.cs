/*
 * Provides a DataGridView column and cell pair whose edits go through a masked editing control,
 * plus static UI helpers for grids. The column and cell each hold Mask, ResetOnSpace and
 * MaxByteLength. When editing starts, the cell copies these into the grid's editing control,
 * preferring the owning column's values, and turns the IME off while a mask is set. UICommon holds
 * shared colors, recolors a row and sets its read-only state from a flag column, binds combo box
 * columns and cells to dictionaries, and builds numeric combo cells from lists made by
 * GALVORIOCommonSet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LanreVel
{
    // ===================================================================
    /// <summary> 頭にマスクを付けた入力フォーマットのDatagridView列を扱うためのクラス
    ///  作成日   : 2016/08/11
    /// </summary>
    // ===================================================================
    public class DataGridViewMaskedTextBoxColumn : DataGridViewColumn
    {
        /// <summary>入力を受け付ける最大文字数. カラムのDataGridViewCellMaskedTisBcellから受け取る</summary>
        public int MaxByteLength { get; set; }

        /// <summary>入力フォーマットを定義するマスク文字. カラムのDataGridViewCellMaskedTisBcellから受け取る</summary>
        public string Mask { get; set; } = "";

        /// <summary>スペース入力でのリセット処理。 カラムのDataGridViewCellMaskedTisBcellから受け取る</summary>
        public bool ResetOnSpace { get; set; } = true;

        // ------------------------------------------------------------
        // コンストラクタ
        // ------------------------------------------------------------
        public DataGridViewMaskedTextBoxColumn()
          : base(new DataGridViewMaskedTextBoxCell())
        { }

        // ------------------------------------------------------------
        // 自分自身のクローンを生成してくれるメソッド
        // ------------------------------------------------------------
        public override object Clone()
        {
            // base.Clone copies only the standard column state, so the three custom settings are
            // copied here; without this, cloned columns would edit with an empty mask and the
            // default reset and length values.
            DataGridViewMaskedTextBoxColumn clone = (DataGridViewMaskedTextBoxColumn)base.Clone();
            clone.Mask = Mask;
            clone.ResetOnSpace = ResetOnSpace;
            clone.MaxByteLength = MaxByteLength;
            return clone;
        }

        // ------------------------------------------------------------
        // セルテンプレート
        // ------------------------------------------------------------
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // DataGridViewMaskedTextBoxcell以外が来たらエラーとする。 
                if (!(value is DataGridViewMaskedTextBoxCell))
                {
                    // A null value also fails the is test and throws, so the template can never be
                    // cleared or replaced with a plain text cell.
                    throw new InvalidCastException("DataGridViewMaskedTextBoxCellではない");
                }
                base.CellTemplate = value;
            }
        }
    }

    // ===================================================================
    /// <summary> 半角両面用の入力フォーマットを定義したDatagridViewのセルを扱うためのクラス
    ///  作成日   : 2016/08/11
    /// </summary>
    // ===================================================================
    public class DataGridViewMaskedTextBoxCell : DataGridViewTextBoxCell
    {
        /// <summary>入力を受け付ける最大文字数. カラムのDataGridViewCellMaskedTisBcellから受け取る</summary>
        public int MaxByteLength { get; set; }

        /// <summary>入力フォーマットを定義するマスク文字. カラムのDataGridViewCellMaskedTisBcellから受け取る</summary>
        public string Mask { get; set; } = "";

        /// <summary>スペース入力でのリセット処理. カラムのDataGridViewCellMaskedTisBcellから受け取る</summary>
        public bool ResetOnSpace { get; set; } = true;

        /// <summary>現在のIME状態を保持する</summary>
        private ImeMode _SetIME;

        // ------------------------------------------------------------
        // コンストラクタ
        // ------------------------------------------------------------
        public DataGridViewMaskedTextBoxCell() { }

        // -------------------------------------------------------------
        // 編集モードを初期化
        // -------------------------------------------------------------
        public override void InitializeEditingControl(int rowIndex, Object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call comes first so the shared editing control is set up before the mask
            // settings are applied. Mono: DataGridViewTextBoxCell の初期化は表の編集コントロール(EditType の
            // マスク付き)を破棄して自前の TextBox に替え、マスクが効かなくなる。Mono の DataGridViewCell の
            // 初期化は確認だけなので、Mono では呼ばない。
            if (Type.GetType("Mono.Runtime") == null)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            }

            // フォーマットした値
            DataGridViewMaskedTextBoxEditingControl ctl = this.DataGridView.EditingControl as DataGridViewMaskedTextBoxEditingControl;
            // If the grid's editing control is missing or of another type, nothing is configured
            // and the control's text is not set.
            if (ctl != null)
            {
                // A null or non-string formatted value becomes null here and is shown as empty
                // text below.
                string svalue = initialFormattedValue as string;

                // The owning column's settings win whenever the cell sits in a
                // DataGridViewMaskedTextBoxColumn; the cell's own properties are used only in any
                // other column type.
                DataGridViewMaskedTextBoxColumn cell = this.OwningColumn as DataGridViewMaskedTextBoxColumn;
                if (cell != null)
                {
                    ctl.Mask = cell.Mask;
                    ctl.ResetOnSpace = cell.ResetOnSpace;
                    ctl.MaxByteLength = cell.MaxByteLength;
                }
                else
                {
                    ctl.Mask = this.Mask;
                    ctl.ResetOnSpace = this.ResetOnSpace;
                    ctl.MaxByteLength = this.MaxByteLength;
                }

                // The current IME mode is saved before it is forced Off, so an unmasked edit of
                // this same cell can later put it back.
                if (!string.IsNullOrEmpty(ctl.Mask))
                {
                    // IMEを使用不可
                    this._SetIME = ctl.ImeMode;
                    ctl.ImeMode = ImeMode.Off;
                }
                else
                {
                    // _SetIME is per cell, so this restores what this cell saved on its last
                    // masked edit, or the field's default value if it never had one.
                    ctl.ImeMode = this._SetIME;
                }
                ctl.Text = svalue != null ? svalue : "";
            }
        }

        // ------------------------------------------------------------
        // 編集に使用するコントロールのクラスを返す。
        // ------------------------------------------------------------
        public override System.Type EditType
        {
            get
            {
                // The grid creates or reuses an editing control of this type, and
                // InitializeEditingControl relies on the same type in its cast.
                return typeof(DataGridViewMaskedTextBoxEditingControl);
            }
        }

        // ------------------------------------------------------------
        // セルの値の型を返す。
        // ------------------------------------------------------------
        public override Type ValueType
        {
            get
            {
                // Any value type is accepted; a committed edit is the typed text (ParseFormattedValue).
                return typeof(System.Object);
            }
        }

        // ------------------------------------------------------------
        // 編集した値をセルの値にする。
        // ------------------------------------------------------------
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // Mono: 既定の処理は今の値の型(byte など)へ変換し、範囲外の数(300 など)では失敗して確定できないため、
            // .NET の ValueType(Object)と同じく入力した文字のまま値にし、範囲はページのチェックに任せる
            return formattedValue;
        }

        // ------------------------------------------------------------
        // 行の新しい値を返す。
        // ------------------------------------------------------------
        public override object DefaultNewRowValue
        {
            get
            {
                return base.DefaultNewRowValue;
            }
        }
    }

    // -------------------------------------------------------------------------------
    // 汎用処理
    #region[汎用処理]
    internal class UICommon
    {
        /// <summary>ツリー画面のDGV列: 項目名と設定値</summary>
        internal enum DataGridViewColumnIndex
        {
            /// <summary>
            /// Column positions in the tree screen grid: item name in column 0, value in column 1.
            /// </summary>
            Item = 0,
            Data = 1
        }

        /* ---定数---*/
        /// <summary>カーソルセルの背景色</summary>
        internal static readonly Color DGV_CURSOR_COLOR = Color.LightCyan;

        /// <summary>カーソルセルの背景色（調整リスト）</summary>
        internal static readonly Color DGV_CELL_CURSOR_COLOR = Color.LemonChiffon;

        /// <summary>アイテム選択中背景色</summary>
        internal static readonly Color DGV_MENU_SEL_COLOR = Color.LightGray;

        /// <summary>セルの標準前景色</summary>
        internal static readonly Color DGV_ENABLE_FORCOLOR = Color.Black;

        /// <summary>セルの使用不可の前景色</summary>
        internal static readonly Color DGV_DISABLE_FORCOLOR = Color.Silver;
        
        /// <summary>セルのロックの背景色</summary>
        internal static readonly Color DGV_LOCK_BAKCOLOR = Color.Silver;

        /// <summary>セルのロックの前景色</summary>
        internal static readonly Color DGV_LOCK_FORCOLOR = Color.SlateGray;
        

        /// <summary>Dgvセルの選択モード</summary>
        internal static readonly DataGridViewSelectionMode DGV_LIST_SELECTION_MODE = DataGridViewSelectionMode.CellSelect;
        
        /// <summary>左詰めの表形式表示</summary>
        internal static readonly DataGridViewContentAlignment TREE_DGV_CELL_STYLE_ALIGNMENT = DataGridViewContentAlignment.MiddleLeft;

        /// <summary>DGVの行選択処理</summary>
        /// <remarks>行を選択したときの、カーソルの背景色の設定と、チェック項目が有効無効の設定をおこなう。</remarks>
        /// <param name="dgv">DataGridView</param>
        /// <param name="rowIndex">行No</param>
        /// <param name="culumnIndex">引数で渡されたカラムのチェック内容で行の使用可否を判断する。判定方法はTrueが使用不可</param>
        /// <param name="seleMode">背景色をカーソルカラーで表示するフラグ.Trueでカーソルカラー表示</param>
        /// <returns></returns>
        internal static void DgvSetRowSelectColor(DataGridView dgv, int rowIndex, int culumnIndex, bool seleMode)
        {
            // The row starts editable with black text; passing -1 for culumnIndex skips the flag
            // check and keeps those values.
            bool readOnly = false;
            Color forCol = Color.Black;

            // カラムNo確認
            if (culumnIndex != -1)
            {
                // Convert.ToInt16 maps true to 1, false and null to 0, so any nonzero flag locks
                // the row; a non-numeric string or a value outside the Int16 range throws.
                readOnly = Convert.ToInt16(dgv[culumnIndex, rowIndex].Value) != 0 ? true : false;

                // チェックありは使用不可項目
                if (readOnly == true)
                {
                    forCol = System.Drawing.Color.Silver;
                }
            }

            // Color.Empty marks cells with no color of their own. In select mode, cells whose back
            // color is Empty get DGV_CURSOR_COLOR; in deselect mode, cells whose back color is
            // DGV_CURSOR_COLOR go back to Empty. Cells holding any other color, such as a lock
            // color, are left as they are.
            Color BakCol = Color.Empty;
            Color BakSelCol = Color.Empty;

            if (seleMode)
            {
                // カーソルセル背景色
                BakCol = DGV_CURSOR_COLOR;
            }
            else
            {
                // カーソルセル背景色
                BakSelCol = DGV_CURSOR_COLOR;
            }

            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                if (dgv[i, rowIndex].Style.BackColor == BakSelCol)
                {
                    dgv[i, rowIndex].Style.BackColor = BakCol;
                }
                
                // The fore color is reset on every column of the row in both modes, so gray or
                // black follows the flag each time this runs.
                dgv[i, rowIndex].Style.ForeColor = forCol;
            }

            // 行単位で使用可否処理
            dgv.Rows[rowIndex].ReadOnly = readOnly;

            // 選択セル部分
            if (seleMode)
            {
                // DefaultCellStyle belongs to the whole grid, so this selection text color applies
                // to all cells until the next selected row sets it again; deselecting leaves it
                // unchanged.
                if (readOnly == true)
                {
                    dgv.DefaultCellStyle.SelectionForeColor = Color.Silver;
                }
                else
                {
                    dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
                }
            }
        }

        /// <summary>コンボボックスカラムにリストデータの紐づけ</summary>
        /// <param name="setColumn">DataGridViewCombBoxカラム</param>
        /// <param name="setDat">byte型のセットするリスト</param>
        /// <returns></returns>
        internal static void DgvCmbColumnSet(DataGridViewComboBoxColumn setColumn, Dictionary<byte, string> setDat)
        {
            // A dictionary bound through a BindingSource lists KeyValuePair entries, so the combo
            // shows the string Value and stores the byte Key. Cell values must have that key type
            // for the combo to match them.
            setColumn.DisplayMember = "Value";
            setColumn.ValueMember = "Key";
            setColumn.DataSource = new BindingSource(setDat, null);
        }

        /// <summary>コンボボックスカラムにリストデータの紐づけ</summary>
        /// <param name="setColumn">DataGridViewCombBoxカラム</param>
        /// <param name="setDat">Int型のセットするリスト</param>
        /// <returns></returns>
        internal static void DgvCmbColumnSet(DataGridViewComboBoxColumn setColumn, Dictionary<int, string> setDat)
        {
            // Same binding with int keys, so cell values in this column must be int rather than
            // byte.
            setColumn.DisplayMember = "Value";
            setColumn.ValueMember = "Key";
            setColumn.DataSource = new BindingSource(setDat, null);
        }

        /// <summary>コンボボックスセルのクローン生成</summary>
        /// <param name="setCombo">DataGridViewComboBoxセルから生成した参考セル</param>
        /// <returns>セットした参考情報のクローンのコンボボックスセル</returns>
        internal static DataGridViewComboBoxCell DgvCmbCloneCellGet(DataGridViewComboBoxCell setCombo)
        {
            // Clone returns a separate cell object that carries the source's combo settings, so
            // the result can be placed in a grid as a template copy.
            DataGridViewComboBoxCell cmbTemp = new DataGridViewComboBoxCell();

            //クローンを作成してコントロールを保持するテンプレートにする
            cmbTemp = (DataGridViewComboBoxCell)setCombo.Clone();
            return cmbTemp;
        }
        
        /// <summary>コンボボックスセルの生成処理(リストデータ紐づけ）</summary>
        /// <param name="setDat">byte,string型のセットするリスト</param>
        /// <returns>完成したコンボボックスセル</returns>
        internal static DataGridViewComboBoxCell DgvCmbCellGet(Dictionary<byte, string> setDat)
        {
            // Items appear in the dictionary's enumeration order, and the stored cell value is the
            // byte key.
            DataGridViewComboBoxCell cmbTemp = new DataGridViewComboBoxCell();

            // データをリストに格納
            cmbTemp.DisplayMember = "Value";
            cmbTemp.ValueMember = "Key";
            cmbTemp.DataSource = new BindingSource(setDat, null);

            return cmbTemp;
        }

        /// <summary>コンボボックスセルの生成処理(リストデータ紐づけ）</summary>
        /// <param name="setDat">byte,string型のセットするソート済みリスト</param>
        /// <returns>完成したコンボボックスセル</returns>
        internal static DataGridViewComboBoxCell DgvCmbCellGet(SortedDictionary<byte, string> setDat)
        {
            // A SortedDictionary enumerates its keys in ascending order, so the items here always
            // appear sorted by key.
            DataGridViewComboBoxCell cmbTemp = new DataGridViewComboBoxCell();

            // データをリストに格納
            cmbTemp.DisplayMember = "Value";
            cmbTemp.ValueMember = "Key";
            cmbTemp.DataSource = new BindingSource(setDat, null);

            return cmbTemp;
        }

        /// <summary>コンボボックスセルの生成処理(リストデータ紐づけ）</summary>
        /// <param name="setDat">int,string型のセットするリスト</param>
        /// <returns>完成したコンボボックスセル</returns>
        internal static DataGridViewComboBoxCell DgvCmbCellGet(Dictionary<int, string> setDat)
        {
            // The int key version; the values it stores are int, so they must match int cell
            // values.
            DataGridViewComboBoxCell cmbTemp = new DataGridViewComboBoxCell();

            // データをリストに格納
            cmbTemp.DisplayMember = "Value";
            cmbTemp.ValueMember = "Key";
            cmbTemp.DataSource = new BindingSource(setDat, null);

            return cmbTemp;
        }

        /// <summary>数値コンボボックスセル生成処理</summary>
        /// <param name="cmbMax">コンボボックスのリストの最大値</param>
        /// <returns>完成したコンボボックスセル</returns>
        internal static DataGridViewComboBoxCell DgvCmbNumCellGet(byte cmbMax)
        {
            // The list comes from GALVORIOCommonSet.DgvCmbNumGet, and the return type of that call
            // picks the DgvCmbCellGet overload used here.
            return DgvCmbCellGet(GALVORIOCommonSet.DgvCmbNumGet(cmbMax));
        }

        /// <summary>数値コンボボックスセル生成処理</summary>
        /// <param name="cmbFormat">出力文字列フォーマット</param>
        /// <param name="cmbMax">コンボボックスのリストの最大値</param>
        /// <returns>完成したコンボボックスセル</returns>
        internal static DataGridViewComboBoxCell DgvCmbNumCellGet(string cmbFormat, byte cmbMax)
        {
            // Uses start 0, step 1 and an empty off string; the byte type of cmbMax routes the
            // call to the byte overload below.
            return DgvCmbNumCellGet(cmbFormat, cmbMax, 0, 1, string.Empty);
        }

        /// <summary>数値コンボボックスセル生成処理</summary>
        /// <param name="cmbFormat">出力文字列フォーマット</param>
        /// <param name="cmbMax">コンボボックスのリストの最大値</param>
        /// <returns>完成したコンボボックスセル</returns>
        internal static DataGridViewComboBoxCell DgvCmbNumCellGet(string cmbFormat, int cmbMax)
        {
            // The int cmbMax picks the int overload, so a call such as DgvCmbNumCellGet("{0}", 10)
            // lands here, because the literal 10 is an int.
            return DgvCmbNumCellGet(cmbFormat, cmbMax, 0, 1, string.Empty);
        }
        
        /// <summary>数値コンボボックスセル生成処理</summary>
        /// <param name="cmbFormat">出力文字列フォーマット</param>
        /// <param name="cmbMax">コンボボックスのリストの最大値</param>
        /// <param name="cmbStart">リストに入る最小値</param>
        /// <param name="cmbStep">リスト作成のステップ値</param>
        /// <param name="offType">オフの場合に使用するリスト要素の文字列</param>
        /// <returns></returns>
        internal static DataGridViewComboBoxCell DgvCmbNumCellGet(string cmbFormat, byte cmbMax, byte cmbStart, byte cmbStep, string offType)
        {
            // A byte maximum builds its list with DgvCmbNumGet.
            return DgvCmbCellGet(GALVORIOCommonSet.DgvCmbNumGet(cmbFormat, cmbMax, cmbStart, cmbStep, offType));
        }

        /// <summary>数値コンボボックスセル生成処理</summary>
        /// <param name="cmbFormat">出力文字列フォーマット</param>
        /// <param name="cmbMax">コンボボックスのリストの最大値</param>
        /// <param name="cmbStart">リストに入る最小値</param>
        /// <param name="cmbStep">リスト作成のステップ値</param>
        /// <param name="offType">オフの場合に使用するリスト要素の文字列</param>
        /// <returns></returns>
        internal static DataGridViewComboBoxCell DgvCmbNumCellGet(string cmbFormat, int cmbMax, byte cmbStart, byte cmbStep, string offType)
        {
            // An int maximum builds its list with DgvCmbIntNumGet instead, so the maximum can go
            // past 255.
            return DgvCmbCellGet(GALVORIOCommonSet.DgvCmbIntNumGet(cmbFormat, cmbMax, cmbStart, cmbStep, offType));
        }

        /// <summary>数値コンボボックスセル生成処理</summary>
        /// <param name="cmbFormat">出力文字列フォーマット</param>
        /// <param name="cmbMax">コンボボックスのリストの最大値</param>
        /// <param name="cmbStart">リストに入る最小値</param>
        /// <param name="cmbStep">リスト作成のステップ値</param>
        /// <param name="offType">オフの場合に使用するリスト要素の文字列</param>
        /// <returns></returns>
        internal static DataGridViewComboBoxCell DgvCmbNumKeyFixCellGet(string cmbFormat, byte cmbMax, byte cmbStart, byte cmbStep, string offType)
        {
            // データをリストに格納
            return DgvCmbCellGet(GALVORIOCommonSet.DgvCmbNumKeyFixGet(cmbFormat, cmbMax, cmbStart, cmbStep, offType));
        }

        /// <summary>プリセットチャンネルの表示番を返す</summary>
        /// <param name="chNo">プリセットチャンネル番号</param>
        /// <returns>表示用の文字列</returns>
        internal static String GetChDispNO(byte chNo)
        {
            // The disabled value is compared before formatting, so it shows its own text and never
            // a number.
            if (chNo == GALVORIOChannel.CHDisable)
            {
                return GALVORIOChannel.CHDisableDisp;
            }
            // chNo + 1 is computed as int, so channel 0 shows as 1 and 255 shows as 256 without
            // wrapping.
            return string.Format(GALVORIOChannel.CHDispFormat, chNo + 1);
        }
    }
    #endregion
}
