/*
 * Edits a table of digital-analog function IDs in a grid whose row 0 is a locked all-room row and
 * whose rows 1 to 512 map to DAO index row − 1 in DigitalIDExpDao and TagDataDao. The constructor
 * builds the rows. Load, or Refresh, fills them through updateDisplay while Initializing is true,
 * so CellValueChanged writes nothing back during the fill. After that, Enter, double-click and
 * paste edits reach cellEditModeSet or clipboardPastChk, and CellValueChanged stores each changed
 * column in the DAOs. The lock back colour doubles as state: the RxGroup handlers test it to
 * decide whether a cell may change or be stored.
 */
namespace LanreVel
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// デジアナ機能ID設定
    /// </summary>
    public partial class FormIDSetDigitalExp : ListFormBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormIDSetDigitalExp()
        {
            // Must run first: it creates dataGridViewDataSet and the columns that every later line
            // uses.
            this.InitializeComponent();
            // Exposes this grid through the DgvDataSet property inherited from ListFormBase.
            this.DgvDataSet = this.dataGridViewDataSet;

            //リストのコンボボックス項目設定
            UICommon.DgvCmbColumnSet(this.columnCallMode, YCEIDSet.CD037);
            // Each combo column gets its own code table; receive group uses GALVORIOUtfData.CD033,
            // the same table cellEditModeSet passes to DgvValueRollSet.
            UICommon.DgvCmbColumnSet(this.ColumnRxGroup, GALVORIOUtfData.CD033);
            UICommon.DgvCmbColumnSet(this.columnIncomAction, YCEIDSet.CD030);

            // Points UseCulumnIndex at the hidden UsedFlg column; the designer leaves it at -1.
            this.dataGridViewDataSet.UseCulumnIndex = (int)ListDataItem.UsedFlg;
            this.dataGridViewDataSet.Columns[(int)ListDataItem.UsedFlg].HeaderCell.Style.BackColor = DataGridViewExList.HEADER_DISABLE_BAKCOLOR;

            // The grid calls this check for cell input; returning false rejects the value.
            this.dataGridViewDataSet.CheckMethod = new DataGridViewEx.CheckDelegate(this.dataGridViewDataSetDataChk);
            // The grid calls this for each pasted cell; returning false refuses the paste into
            // that cell.
            this.dataGridViewDataSet.CheckMethodPast = new DataGridViewEx.CheckDelegatePast(this.clipboardPastChk);

            //全室行追加
            this.dataGridViewDataSet.Rows.Add(new object[]{
                                          "0"
                                          });
            // Row 0 is the all-room row. It never maps to a DAO entry, and every handler skips it
            // by testing the row index.
            this.dataGridViewDataSet[(int)ListDataItem.UsedFlg, 0].Value = false;
            // Read-only row 0 cannot be edited; cellEditModeSet and clipboardPastChk also refuse
            // row index 0.
            this.dataGridViewDataSet.Rows[0].ReadOnly = true;

            //全室領域の行制御
            this.dataGridViewDataSet[(int)ListDataItem.NO, 0].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            // Every column of row 0 gets the lock colour, so it reads as non-editable.
            this.dataGridViewDataSet[(int)ListDataItem.CallMode, 0].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            this.dataGridViewDataSet[(int)ListDataItem.Name, 0].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            this.dataGridViewDataSet[(int)ListDataItem.ID, 0].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            this.dataGridViewDataSet[(int)ListDataItem.RxGroup, 0].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            this.dataGridViewDataSet[(int)ListDataItem.IncomAction, 0].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
            // Row 0 shows OwnIndividual text from CD037 in both CallMode and Name, while the data
            // rows hold byte codes in CallMode.
            this.dataGridViewDataSet[(int)ListDataItem.CallMode, 0].Value = YCEIDSet.CD037[(byte)YCEIDSet.CD037Code.OwnIndividual];
            this.dataGridViewDataSet[(int)ListDataItem.Name, 0].Value = YCEIDSet.CD037[(byte)YCEIDSet.CD037Code.OwnIndividual];
            this.dataGridViewDataSet[(int)ListDataItem.ID, 0].Value = "-";
            this.dataGridViewDataSet[(int)ListDataItem.RxGroup, 0].Value = "-";
            this.dataGridViewDataSet[(int)ListDataItem.IncomAction, 0].Value = "-";

            // 文字グループのバイト数制限
            this.columnIDName.MaxByteLength = GALVORIOCommonSet.TB001Max;

            // Sorting is disabled because every handler turns a grid row into a DAO index by
            // subtracting 1, so rows must keep their order.
            foreach (DataGridViewColumn clmn in this.dataGridViewDataSet.Columns)
            {
                clmn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // デフォルトデータセット
            for (int index = 0; index < 512; index++)
            {
                // Rows are numbered 1 to 512 in the NO column. Creating them here lets
                // updateDisplay only overwrite values.
                this.dataGridViewDataSet.Rows.Add(new object[] {
                                          (index + 1).ToString()
                                          });
            }
            // Stays true until Load finishes, so values set before then, such as from CSV, do not
            // trigger DAO writes in CellValueChanged.
            this.Initializing = true;
        }

        /// <summary>
        /// 画面初回読み込み
        /// </summary>
        /// <param name="sender">操作オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void FormIDSetDigitalExp_Load(object sender, EventArgs e)
        {
            // CSVからはデータセット後にLoadが実行される
            // Loadを実行してからデータセットすると編集中データが上書きされるので注意

            this.Initializing = true;
            // Runs with Initializing true, so each cell value it sets is ignored by
            // CellValueChanged.
            this.updateDisplay();
            this.dataGridViewDataSet.InitRowSelectColor();

            // Input checking is switched on only after the fill; the designer starts it disabled.
            this.dataGridViewDataSet.DataChkDisable = false;    // 入力チェック制御
            this.Initializing = false;
        }

        /// <summary>
        /// リストの項目のみ更新を行う
        /// </summary>
        private void updateDisplay()
        {
            // Both lists are read by the same index, so entry index in the DAO pairs with
            // tagList[index].
            DigitalIDExpDao digitalexpDao = new DigitalIDExpDao();
            List<DigitalIDExp> digitalexpList = digitalexpDao.GetDigitalIDExpListData();

            TagDataDao tagDataDao = new TagDataDao();
            List<TagData> tagList = tagDataDao.GetTagListData(TagDataDao.TagID.DigitalIDExp);

            bool useFlg;
            bool sbtFlg;
            // Data rows start at 1 because row 0 is the all-room row.
            int rowIndex = 1;
            for (int index = 0; index < digitalexpList.Count; index++)
            {
                // UsedFlg is kept in the grid as a byte; noUseEdit converts it back to a boolean.
                this.dataGridViewDataSet[(int)ListDataItem.UsedFlg, rowIndex].Value = Convert.ToByte(digitalexpList[index].UsedFlg);
                // getCallMode picks the displayed call mode and reports whether the NO cell
                // (useFlg) and the CallMode cell (sbtFlg) stay unlocked.
                YCEIDSet.CD037Code calltype = this.getCallMode(digitalexpList[index], out useFlg, out sbtFlg);
                this.dataGridViewDataSet[(int)ListDataItem.CallMode, rowIndex].Value = (byte)calltype;
                // Entries that getCallMode reserves get a locked NO cell; the others have their
                // colour reset to Empty.
                if (!useFlg)
                {
                    this.dataGridViewDataSet[(int)ListDataItem.NO, rowIndex].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                }
                else
                {
                    this.dataGridViewDataSet[(int)ListDataItem.NO, rowIndex].Style.BackColor = System.Drawing.Color.Empty;
                }

                // sbtFlg is false only for OwnIndividual and OwnGroup, which callModeEdit also
                // refuses to change.
                if (!sbtFlg)
                {
                    this.dataGridViewDataSet[(int)ListDataItem.CallMode, rowIndex].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                }
                else
                {
                    this.dataGridViewDataSet[(int)ListDataItem.CallMode, rowIndex].Style.BackColor = System.Drawing.Color.Empty;
                }
                this.dataGridViewDataSet[(int)ListDataItem.Name, rowIndex].Value = tagList[index].Tag;
                this.dataGridViewDataSet[(int)ListDataItem.ID, rowIndex].Value = digitalexpList[index].ID;

                // Decides from the call mode whether RxGroup shows the stored value or a locked
                // '-'.
                this.setDispRxGroup((byte)calltype, Convert.ToByte(digitalexpList[index].RxGroup), rowIndex);

                this.dataGridViewDataSet[(int)ListDataItem.IncomAction, rowIndex].Value = Convert.ToByte(digitalexpList[index].IncomAction);

                rowIndex++;
            }
        }

        /// <summary>
        /// 受信グループ表示機能IDdgv設定
        /// </summary>
        /// <param name="callMode">個別/グループ種別</param>
        /// <param name="rxGroup">受信グループ</param>
        /// <param name="rowIndex">rowIndex</param>
        private void setDispRxGroup(byte callMode, byte rxGroup, int rowIndex)
        {
            // Individual and GroupCommon have no receive group. Any other code, including
            // OwnIndividual, shows the stored value: for example, Group with rxGroup 3 gives an
            // unlocked cell holding 3.
            if (callMode == (byte)YCEIDSet.CD037Code.Individual || callMode == (byte)YCEIDSet.CD037Code.GroupCommon)
            {
                // The colour is set before the value, so the CellValueChanged raised by writing
                // '-' already sees the lock and does not store '-' as a receive group.
                this.dataGridViewDataSet[(int)ListDataItem.RxGroup, rowIndex].Style.BackColor = UICommon.DGV_LOCK_BAKCOLOR;
                this.dataGridViewDataSet[(int)ListDataItem.RxGroup, rowIndex].Value = '-';
            }
            else
            {
                // Unlocked first, so the write below can pass the lock test in CellValueChanged
                // and stores the same rxGroup again.
                this.dataGridViewDataSet[(int)ListDataItem.RxGroup, rowIndex].Style.BackColor = System.Drawing.Color.Empty;
                this.dataGridViewDataSet[(int)ListDataItem.RxGroup, rowIndex].Value = rxGroup;
            }
        }

        /// <summary>
        /// 種別取得
        /// </summary>
        /// <param name="dataID">デジアナ機能ID情報</param>
        /// <param name="useFlg">個別使用フラグ</param>
        /// <param name="sbtFlg">種別使用フラグ</param>
        /// <returns>グループ種別Code</returns>
        private YCEIDSet.CD037Code getCallMode(DigitalIDExp dataID, out bool useFlg, out bool sbtFlg)
        {
            //単独と確定は同じ表示が合った場合の液晶側実装が不明のため、個別か自番号のどちらか
            YCEIDSet.CD037Code callType = YCEIDSet.CD037Code.Individual;
            // Own, emergency and fixed numbers are read from DCRSetDataDao on each call and
            // compared with the 1-based entry number Index + 1.
            DCRSetDataDao dcrSetDao = new DCRSetDataDao();
            useFlg = false;
            sbtFlg = false;

            // The DAO keeps the call mode as a boolean: false means Individual and true means
            // Group.
            if (!dataID.CallMode)
            {
                callType = YCEIDSet.CD037Code.Individual;
                // For example, Index 4 with OwnIndividualNoExp 5 returns OwnIndividual, with both
                // flags left false.
                if (dataID.Index + 1 == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.OwnIndividualNoExp)))
                {
                    return YCEIDSet.CD037Code.OwnIndividual;
                }
            }
            else
            {
                callType = YCEIDSet.CD037Code.Group;
                // Own group needs all three conditions: group call in use, this unit set as
                // Parent, and the entry number equal to OwnGroupNoExp. Otherwise the entry stays a
                // plain Group.
                if (Convert.ToBoolean(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalGrpCallUsed)) // グループ発報有
                 && Convert.ToByte(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalMaster)) == (byte)GALVORIODigitalSet.CD115Enum.Parent // 親機
                 && dataID.Index + 1 == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.OwnGroupNoExp))) // 自グループ
                {
                    return YCEIDSet.CD037Code.OwnGroup;
                }
            }

            // Every entry that is not an own entry can have its call mode changed.
            useFlg = true;
            sbtFlg = true;

            // Emergency and fixed entries keep an editable call mode but get a locked NO cell.
            // This applies to both individual and group entries.
            if (dataID.Index + 1 == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.EmgIndNoExp)))
            {
                useFlg = false;
            }
            else if (dataID.Index + 1 == Convert.ToInt16(dcrSetDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalFixedNoExp)))
            {
                useFlg = false;
            }
            return callType;
        }

        /// <summary>
        /// 子機種と合わせるため、サブ画面でリフレッシュする
        /// MasterSubSelect機能呼び出すPublicイベントハンドラが飛ばなくてもリフレッシュを行うため
        /// </summary>
        public override void Refresh()
        {
            // Blocks DAO write-back and input checks during the refill, then turns both back on in
            // the same order as Load.
            this.Initializing = true;
            this.dataGridViewDataSet.DataChkDisable = true;
            this.updateDisplay();
            this.Initializing = false;
            this.dataGridViewDataSet.DataChkDisable = false;
        }

        /// <summary>
        /// DataGridViewでのキー操作
        /// </summary>
        /// <param name="sender">操作オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void dataGridViewDataSet_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets EditMode to EditProgrammatically, so Enter, double-click and paste
            // are the only ways a cell changes.
            if (e.KeyCode == Keys.Return)
            {
                this.cellEditModeSet(this.dataGridViewDataSet.CurrentCell.ColumnIndex, this.dataGridViewDataSet.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// ダブルクリック時は編集モードで処理
        /// </summary>
        /// <param name="sender">操作オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.cellEditModeSet(e.ColumnIndex, e.RowIndex);
        }

        /// <summary>
        /// 編集モードで処理を行う項目の場合は編集モードへ
        /// </summary>
        /// <param name="columnIndex">変更対象カラム</param>
        /// <param name="rowIndex">変更対象行</param>
        private void cellEditModeSet(int columnIndex, int rowIndex)
        {
            // Row 0 is never edited.
            if (rowIndex < 1)
            {
                return; //全室はNG
            }

            // On read-only rows only the NO column still passes, so its use flag can still be
            // written.
            if (this.dataGridViewDataSet.Rows[rowIndex].ReadOnly && columnIndex != (int)ListDataItem.NO)
            {
                return; //読み取り専用行は制御しない
            }

            switch (columnIndex)
            {
                // 行Noの場合、
                case (int)ListDataItem.NO:
                    // Writes the current UsedFlg cell to the DAO as it is; it does not toggle the
                    // flag.
                    this.noUseEdit(this.dataGridViewDataSet.Rows[rowIndex]);
                    return;

                // 種別の場合、新規画面を開く
                case (int)ListDataItem.CallMode:
                    this.callModeEdit(rowIndex);
                    return;

                // 受信グループ
                case (int)ListDataItem.RxGroup:
                    // A locked receive group (Individual or GroupCommon) ignores the request.
                    if (this.dataGridViewDataSet[(int)ListDataItem.RxGroup, rowIndex].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
                    {
                        return; // ロック中
                    }
                    // Any value change made here reaches CellValueChanged, which stores the
                    // receive group.
                    this.dataGridViewDataSet.DgvValueRollSet(GALVORIOUtfData.CD033);
                    break;

                //何もしない
                case (int)ListDataItem.UsedFlg:
                case (int)ListDataItem.Name:
                case (int)ListDataItem.ID:
                case (int)ListDataItem.IncomAction:
                // Name, ID, IncomAction and UsedFlg are not changed through this path.
                default:
                    return;
            }
        }

        /// <summary>
        /// 選択行の使用を編集
        /// </summary>
        /// <param name="selectedRow">選択行</param>
        private void noUseEdit(DataGridViewRow selectedRow)
        {
            DigitalIDExpDao digital = new DigitalIDExpDao();
            // The grid row maps to DAO index row − 1; for example, row 3 writes entry 2. The byte
            // 0 converts to false and any other value to true.
            digital.SetItemData(selectedRow.Index - 1, DigitalIDExpDao.DaoItemId.UsedFlg, Convert.ToBoolean(this.dataGridViewDataSet[(int)ListDataItem.UsedFlg, selectedRow.Index].Value));
        }

        /// <summary>
        /// 種別編集
        /// </summary>
        /// <param name="selectedRow">選択行</param>
        private void callModeEdit(int selectedRow)
        {
            // ロック中は何もしない
            var sbtData = Convert.ToByte(this.dataGridViewDataSet[(int)ListDataItem.CallMode, selectedRow].Value);
            // Only Individual and Group can be switched. Own entries and other codes are locked.
            if (sbtData != (byte)YCEIDSet.CD037Code.Individual
            && sbtData != (byte)YCEIDSet.CD037Code.Group)
            {
                return;
            }

            // Rolls through YCEIDSet.CD031, the same table callModeCheck accepts for pasted call
            // modes.
            this.dataGridViewDataSet.DgvValueRollSet(YCEIDSet.CD031);
            DigitalIDExpDao digital = new DigitalIDExpDao();
            // Read again after the roll to get the new code.
            sbtData = Convert.ToByte(this.dataGridViewDataSet[(int)ListDataItem.CallMode, selectedRow].Value);
            // The stored receive group is used so that a cell switched from '-' back to unlocked
            // shows the real value.
            byte rxGroup = Convert.ToByte(digital.GetItemData(selectedRow - 1, DigitalIDExpDao.DaoItemId.RxGroup));
            this.setDispRxGroup(sbtData, rxGroup, selectedRow);
        }

        /// <summary>
        /// リストデータ入力時のチェック
        /// </summary>
        /// <param name="e">セルイベント情報</param>
        /// <returns>true：正常, false：異常</returns>
        private bool dataGridViewDataSetDataChk(DataGridViewCellEventArgs e)
        {
            bool ret = true;   // 戻り値
            ListDataItem col = (ListDataItem)e.ColumnIndex;

            //入力チェック
            switch (col)
            {
                case ListDataItem.ID:
                    // The check reads the formatted text, not the raw value.
                    string id = this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();

                    ret = this.dataGridViewDataSet.DgvTBLDataNumChkUndo(id, YCETBData.TBdataID.TB007, GALVORIOResources.EI001, e);
                    if (ret)
                    {
                        // Checking is suspended while DgvTBLDataNumDisp rewrites the cell, so that
                        // write is not checked again.
                        this.dataGridViewDataSet.DataChkDisable = true;
                        this.dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt32(this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), YCETBData.TBdataID.TB007, e);
                        this.dataGridViewDataSet.DataChkDisable = false;
                    }
                    break;

                // Columns other than ID are always accepted here.
                default:
                    // ここまできたら正常
                    break;
            }

            return ret;     // 戻り値：ret
        }

        /// <summary>
        /// セル値変化時（列＋行で呼ばれる）
        /// </summary>
        /// <param name="sender">操作オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            //初期化でのデータセットでは何もしない
            if (this.Initializing || e.RowIndex < 1)
            {
                // Ignores the fill done by updateDisplay and any change to row 0.
                return;
            }

            DigitalIDExpDao dao = new DigitalIDExpDao();
            int row = e.RowIndex - 1;
            ListDataItem col = (ListDataItem)e.ColumnIndex;

            switch (col)
            {
                //使用の場合
                case ListDataItem.UsedFlg:
                    this.noUseEdit(this.dataGridViewDataSet.Rows[e.RowIndex]);
                    break;

                //ID名称の場合
                case ListDataItem.Name:
                    TagDataDao tagDataDao = new TagDataDao();
                    // The tag is stored at the same index updateDisplay reads it from.
                    tagDataDao.SetTagData(TagDataDao.TagID.DigitalIDExp, row, (string)this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                    break;

                //IDの場合
                case ListDataItem.ID:
                    dao.SetItemData(row, DigitalIDExpDao.DaoItemId.ID, this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                    break;

                //着信動作の場合
                case ListDataItem.IncomAction:
                    dao.SetItemData(row, DigitalIDExpDao.DaoItemId.IncomAction, this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                    break;

                case ListDataItem.CallMode:
                    // Convert.ToBoolean turns byte code 0 into false and any other code into true;
                    // getCallMode later reads false as Individual and true as Group.
                    dao.SetItemData(row, DigitalIDExpDao.DaoItemId.CallMode, Convert.ToBoolean(this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value));
                    byte sbtData = Convert.ToByte(this.dataGridViewDataSet[(int)ListDataItem.CallMode, e.RowIndex].Value);
                    byte rxGroup = Convert.ToByte(dao.GetItemData(row, DigitalIDExpDao.DaoItemId.RxGroup));
                    // Relocks or unlocks RxGroup for the new call mode using the stored value.
                    this.setDispRxGroup(sbtData, rxGroup, e.RowIndex);
                    break;

                case ListDataItem.RxGroup:
                    // Skips the '-' that setDispRxGroup writes into a locked cell, so it is never
                    // stored.
                    if (this.dataGridViewDataSet[(int)ListDataItem.RxGroup, e.RowIndex].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
                    {
                        break;
                    }

                    dao.SetItemData(row, DigitalIDExpDao.DaoItemId.RxGroup, this.dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                    break;
            }
        }

        /// <summary>
        /// ID名称自動付与ボタン押下
        /// ダイアログを表示し、Yes→分析された情報で自動付与
        /// </summary>
        /// <param name="sender">操作オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonIDSetDigitalExpAutoName_Click(object sender, EventArgs e)
        {
            // 全室行の場合、処理を抜ける
            int idx = this.dataGridViewDataSet.CurrentRow.Index;
            // The all-room row has no tag to number from.
            if (idx == 0)
            {
                System.Windows.Forms.MessageBox.Show(
                                                GALVORIOResources.Dialog00_39,
                                                this.buttonIDSetDigitalExpAutoName.Text,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
                return;
            }

            // 制限に引っかかるパターン
            // ・種別文言が「個別（自番号）」「グループ（自グループ）」の場合、処理を抜ける
            var callmode = Convert.ToByte(this.dataGridViewDataSet[(int)ListDataItem.CallMode, idx].Value);
            // Own entries are refused with the same message as row 0.
            if (callmode == (byte)YCEIDSet.CD037Code.OwnIndividual || callmode == (byte)YCEIDSet.CD037Code.OwnGroup)
            {
                System.Windows.Forms.MessageBox.Show(
                                                GALVORIOResources.Dialog00_39,
                                                this.buttonIDSetDigitalExpAutoName.Text,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
                return;
            }

            // オートフォーマットの使用例を算出
            TagAutoConvFormat afi = new TagAutoConvFormat();
            // The current row's name is the pattern that TagAutoConvFormat analyses.
            afi.BaseFormat = Convert.ToString(this.dataGridViewDataSet[(int)ListDataItem.Name, idx].Value);
            // If the name cannot be read as a format, the process stops with a message and nothing
            // is changed.
            if (!afi.GetTagFormatInfo())
            {
                // エラーが発生した場合、処理終了
                System.Windows.Forms.MessageBox.Show(
                                                string.Format(GALVORIOResources.Dialog00_37, "ID"),
                                                this.buttonIDSetDigitalExpAutoName.Text,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation);
                return;
            }

            // 確認ダイアログを表示し、再度確認
            if (System.Windows.Forms.MessageBox.Show(
                                                string.Format(GALVORIOResources.Dialog00_38, afi.MSGFormat),
                                                this.buttonIDSetDigitalExpAutoName.Text,
                                                MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.No)
            {
                // Noの場合は処理を抜ける
                return;
            }

            // 送話者種別の配列を作成
            List<byte> sbt = new List<byte>();
            // Builds one code per data row, so list position i − 1 matches DAO index i − 1.
            for (int i = 1; i < this.dataGridViewDataSet.RowCount; i++)
            {
                sbt.Add(Convert.ToByte(this.dataGridViewDataSet[(int)ListDataItem.CallMode, i].Value));
            }

            // The selected grid row index, not the DAO index, is passed as the starting point.
            TagDataDao tagDao = new TagDataDao();

            // TagDataのオート名称付与
            tagDao.SetAutoTagData(TagDataDao.TagID.DigitalIDExp, afi, idx, sbt, 1);

            // 表示側も更新
            List<TagData> list = tagDao.GetTagListData(TagDataDao.TagID.DigitalIDExp);
            // Initializing is false here, so each write raises CellValueChanged, which stores the
            // same tag again through SetTagData.
            for (int i = 1; i < this.dataGridViewDataSet.RowCount; i++)
            {
                this.dataGridViewDataSet[(int)ListDataItem.Name, i].Value = list[i - 1].Tag;
            }
        }

        /// <summary>
        /// 貼付チェック
        /// </summary>
        /// <param name="colIndex">カラムindex</param>
        /// <param name="rowIndex">行index</param>
        /// <param name="setData">入力データ</param>
        /// <returns>true：正常</returns>
        private bool clipboardPastChk(int colIndex, int rowIndex, ref string setData)
        {
            bool ret = true;

            // Pastes into the all-room row are refused.
            if (rowIndex == 0)
            {
                //全室欄には貼付できず
                return false;
            }

            // Columns equal to DataGridViewEx.PAST_ROW_START are accepted without any further
            // check.
            if (colIndex == DataGridViewEx.PAST_ROW_START)
            {
                //ヘッダー・行番は貼付無し
                return true;
            }

            DigitalIDExpDao dao = new DigitalIDExpDao();

            switch (colIndex)
            {
                // The row number column cannot be pasted into.
                case (int)ListDataItem.NO:
                    ret = false;
                    break;
                case (int)ListDataItem.ID:
                    ret = this.idDispToValue(colIndex, rowIndex, setData);
                    break;
                case (int)ListDataItem.RxGroup:
                    // A locked receive group refuses the paste, as it does in cellEditModeSet.
                    if (this.dataGridViewDataSet[(int)ListDataItem.RxGroup, rowIndex].Style.BackColor == UICommon.DGV_LOCK_BAKCOLOR)
                    {
                        return false;
                    }

                    // The receive group is stored during the check itself, before the paste
                    // completes. Text that is not a byte value is refused.
                    byte rxGroup;
                    if (!byte.TryParse(setData, out rxGroup))
                    {
                        return false;
                    }

                    dao.SetItemData(rowIndex - 1, DigitalIDExpDao.DaoItemId.RxGroup, rxGroup);
                    break;
                case (int)ListDataItem.CallMode:
                    ret = this.callModeCheck(setData);
                    break;
                // UsedFlg, Name and IncomAction are accepted without a check.
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// IDデータ表示変換
        /// </summary>
        /// <param name="colIndex">colIndex</param>
        /// <param name="rowIndex">rowIndex</param>
        /// <param name="setData">変換前データ(表示値)</param>
        /// <returns>true：正常, false：異常</returns>
        private bool idDispToValue(int colIndex, int rowIndex, string setData)
        {
            int value = 0;

            // Text that is not an integer, such as "12a", is refused before the range check.
            if (!int.TryParse(setData, out value))
            {
                return false;
            }

            DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(colIndex, rowIndex);
            // Runs the same TB007 check as dataGridViewDataSetDataChk, passing string.Empty where
            // that method passes EI001.
            return this.dataGridViewDataSet.DgvTBLDataNumChk(setData, YCETBData.TBdataID.TB007, string.Empty, e);
        }

        /// <summary>
        /// 種別貼付チェック
        /// </summary>
        /// <param name="setData">設定するデータ</param>
        /// <returns>true：正常</returns>
        private bool callModeCheck(string setData)
        {
            // Only text for values 0 to 255 is accepted.
            byte calltype;
            // For example, "256" or "-1" fails to parse and is refused.
            if (!byte.TryParse(setData, out calltype))
            {
                return false;
            }

            // 個別・グループ以外がはられたらNG
            if (YCEIDSet.CD031.ContainsKey(calltype))
            {
                // Only codes that CD031 contains are accepted, the same set callModeEdit rolls
                // through.
                return true;
            }

            return false;
        }
    }
}
