/*
 * Presents the emergency settings as a two-column grid of item labels and editable values, loads
 * each value from the data-access objects and writes each edit straight back to them. Rows 0 and 1
 * are read-only titles, and rows 2 to 36 are addressed through TreeDataItem, whose numeric values
 * are the row indexes. The Load handler builds a suitable cell for each row, then fills the
 * values. The Initializing flag and the grid's DataChkDisable flag stay set while values are
 * filled so that the validator and the change handler ignore those writes. After that, edits pass
 * through dataGridViewDataSetDataChk first and are then saved by
 * dataGridViewDataSet_CellValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LanreVel
{
    public class FormTreeEmgBasic : TreeFormBase
    {
        /// <summary>
        /// Designer container, released in Dispose when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridViewExTree dataGridViewDataSet;
        private DataGridViewTextBoxColumn columnItem;
        private DataGridViewComboBoxColumn columnData;

        /// <summary>
        /// Maps grid rows to EmergencyDao item IDs, both for reading in updateDisplay and for
        /// writing in CellValueChanged. EmgText and EmgRxText have no entry because those two rows
        /// are stored through TagDataDao.
        /// </summary>
        static Dictionary<TreeDataItem, EmergencyDao.DaoItemId> DataIdToDao = new Dictionary<TreeDataItem, EmergencyDao.DaoItemId>()
        {
            {TreeDataItem.EmgMode, EmergencyDao.DaoItemId.EmgMode },
            {TreeDataItem.EmgTxDisable, EmergencyDao.DaoItemId.EmgTxDisable },
            {TreeDataItem.EmgKeyStop, EmergencyDao.DaoItemId.EmgKeyStop },
            {TreeDataItem.EmgChannel, EmergencyDao.DaoItemId.EmgChannel },
            {TreeDataItem.EmgFixedCh, EmergencyDao.DaoItemId.EmgFixedCh },
            {TreeDataItem.EmgStartAlarm, EmergencyDao.DaoItemId.EmgStartAlarm },
            {TreeDataItem.EmgDisplay, EmergencyDao.DaoItemId.EmgDisplay },
            {TreeDataItem.EmgKeyTime, EmergencyDao.DaoItemId.EmgKeyTime },
            {TreeDataItem.EmgTxMic, EmergencyDao.DaoItemId.EmgTxMic },
            {TreeDataItem.EmgTxTime, EmergencyDao.DaoItemId.EmgTxTime },
            {TreeDataItem.EmgTxLedColor, EmergencyDao.DaoItemId.EmgTxLedColor },
            {TreeDataItem.EmgTxLedType, EmergencyDao.DaoItemId.EmgTxLedType },
            {TreeDataItem.EmgTxInterval, EmergencyDao.DaoItemId.EmgTxInterval },
            {TreeDataItem.EmgTxRepeat, EmergencyDao.DaoItemId.EmgTxRepeat },
            {TreeDataItem.EmgTxBeepTypeInt, EmergencyDao.DaoItemId.EmgTxBeepTypeInt },
            {TreeDataItem.EmgTxBeepLevelInt, EmergencyDao.DaoItemId.EmgTxBeepLevelInt },
            {TreeDataItem.EmgTxBeepTypeExt, EmergencyDao.DaoItemId.EmgTxBeepTypeExt },
            {TreeDataItem.EmgTxBeepLevelExt, EmergencyDao.DaoItemId.EmgTxBeepLevelExt },
            {TreeDataItem.EmgDestMode, EmergencyDao.DaoItemId.EmgDestMode },
            {TreeDataItem.EmgAllId, EmergencyDao.DaoItemId.EmgAllId },
            {TreeDataItem.EmgIndId, EmergencyDao.DaoItemId.EmgIndId },
            {TreeDataItem.EmgIndNoExp, EmergencyDao.DaoItemId.EmgIndNoExp },
            {TreeDataItem.EmgRxEnable, EmergencyDao.DaoItemId.EmgRxEnable },
            {TreeDataItem.EmgRxAlarmEnable, EmergencyDao.DaoItemId.EmgRxAlarmEnable },
            {TreeDataItem.EmgRxDisplay, EmergencyDao.DaoItemId.EmgRxDisplay },
            {TreeDataItem.EmgRxAlarm, EmergencyDao.DaoItemId.EmgRxAlarm },
            {TreeDataItem.EmgRxLedColor, EmergencyDao.DaoItemId.EmgRxLedColor },
            {TreeDataItem.EmgRxLedType, EmergencyDao.DaoItemId.EmgRxLedType },
            {TreeDataItem.EmgRxBeepTypeInt, EmergencyDao.DaoItemId.EmgRxBeepTypeInt },
            {TreeDataItem.EmgRxBeepLevelInt, EmergencyDao.DaoItemId.EmgRxBeepLevelInt },
            {TreeDataItem.EmgRxBeepTypeExt, EmergencyDao.DaoItemId.EmgRxBeepTypeExt },
            {TreeDataItem.EmgRxBeepLevelExt, EmergencyDao.DaoItemId.EmgRxBeepLevelExt },
            {TreeDataItem.EmgRxRespons, EmergencyDao.DaoItemId.EmgRxRespons },
        };

        /// <summary>
        /// Initializing is set after the designer code runs and stays true until the Load handler
        /// has filled the grid.
        /// </summary>
        public FormTreeEmgBasic()
        {
            InitializeComponent();
            Initializing = true;
        }

        /// <summary>
        /// Each value is the index of the grid row that shows the item, so casting a row index to
        /// this enum gives the row's item. Numbering starts at 2 because rows 0 and 1 are titles.
        /// </summary>
        private enum TreeDataItem
        {
            EmgMode = 2,
            EmgTxDisable = 3,
            EmgKeyStop = 4,
            EmgChannel = 5,
            EmgFixedCh = 6,
            EmgStartAlarm = 7,
            EmgDisplay = 8,
            EmgText = 9,
            EmgKeyTime = 10,
            EmgTxMic = 11,
            EmgTxTime = 12,
            EmgTxLedColor = 13,
            EmgTxLedType = 14,
            EmgTxInterval = 15,
            EmgTxRepeat = 16,
            EmgTxBeepTypeInt = 17,
            EmgTxBeepLevelInt = 18,
            EmgTxBeepTypeExt = 19,
            EmgTxBeepLevelExt = 20,
            EmgDestMode = 21,
            EmgAllId = 22,
            EmgIndId = 23,
            EmgIndNoExp = 24,
            EmgRxEnable = 25,
            EmgRxAlarmEnable = 26,
            EmgRxDisplay = 27,
            EmgRxText = 28,
            EmgRxAlarm = 29,
            EmgRxLedColor = 30,
            EmgRxLedType = 31,
            EmgRxBeepTypeInt = 32,
            EmgRxBeepLevelInt = 33,
            EmgRxBeepTypeExt = 34,
            EmgRxBeepLevelExt = 35,
            EmgRxRespons = 36,
        }

        private void FormTreeEmgBasic_Load(object sender, EventArgs e)
        {
            // Sorting is turned off on every column so the fixed row order that TreeDataItem
            // depends on cannot change.
            foreach (DataGridViewColumn dgcol in dataGridViewDataSet.Columns)
            {
                dgcol.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Hands the grid to the base form and registers the validator that the grid calls
            // before it accepts an edit.
            this.DgvDataSet = dataGridViewDataSet;
            dataGridViewDataSet.CheckMethod = this.dataGridViewDataSetDataChk;
            // 行追加
            dataGridViewDataSet.Rows.Add(new object[] { GALVORIOResources.MenuEmergency });
            dataGridViewDataSet.Rows.Add(new object[] { String.Format(GALVORIOResources.TreeTitleAlarmFormat, GALVORIOResources.TreeTitleBasic) });
            // Adds one label row per entry, starting at index 2. The cell assignments below go up
            // to row 36, so this list has to supply the rows from 2 through 36.
            for (int i = 0; i < GALVORIOEmergencySet._LabelDispData.Count; i++)
            {
                dataGridViewDataSet.Rows.Add(new object[] { GALVORIOEmergencySet._LabelDispData[i] });
            }

            // 右にブランク防止
            dataGridViewDataSet.Dock = DockStyle.Fill;
            // 編集不可列
            dataGridViewDataSet.Columns[0].ReadOnly = true;

            // 編集不可行
            dataGridViewDataSet.Rows[0].ReadOnly = true;
            // Only the title rows are locked. The label column was already made read-only above.
            dataGridViewDataSet.Rows[1].ReadOnly = true;

            // Gives the title label cells the grid's disabled title colour.
            dataGridViewDataSet[0, 0].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;
            dataGridViewDataSet[0, 1].Style.BackColor = DataGridViewExTree.DGV_TITLE_DISABLE_BAKCOLOR;

            // 2行目を選択状態にしておきます
            dataGridViewDataSet.CurrentCell = dataGridViewDataSet[1, 2];

            // コンボボックスのセルを作成します
            DataGridViewComboBoxCell dgvCmbCell = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD401);
            // From here on, each row's value cell in column 1 is replaced with a cell type and
            // choice list suited to that item. The row index used is the item's TreeDataItem
            // value.
            dataGridViewDataSet[1, 2] = dgvCmbCell;

            DataGridViewComboBoxCell dgvCmbCDangerDispCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD004);
            dataGridViewDataSet[1, 3] = dgvCmbCDangerDispCell;
            // A clone gives row 4 its own cell object with the same choices as row 3, instead of
            // placing one cell in two rows.
            dataGridViewDataSet[1, 4] = UICommon.DgvCmbCloneCellGet(dgvCmbCDangerDispCell);

            DataGridViewComboBoxCell dgvCmbCell402 = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD402);
            dataGridViewDataSet[1, 5] = dgvCmbCell402;

            DataGridViewTextBoxCell dgvTBFixedChCell = new DataGridViewTextBoxCell();
            dataGridViewDataSet[1, 6] = dgvTBFixedChCell;
            // The fixed channel is shown as text and cannot be typed into. It changes only through
            // the channel dialog, which is opened by double-click or Return.
            dataGridViewDataSet[1, 6].ReadOnly = true;

            DataGridViewComboBoxCell dgvCmbCDCCancelCell = UICommon.DgvCmbCellGet(GALVORIOCommonSet.DgvCmbCD914Get());
            dataGridViewDataSet[1, 7] = dgvCmbCDCCancelCell;

            DataGridViewComboBoxCell dgvCmbCell403 = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD403);
            dataGridViewDataSet[1, 8] = dgvCmbCell403;

            //メッセージ
            DataGridViewMaskedTextBoxCell dgvmtbCell = new DataGridViewMaskedTextBoxCell();
            // Limits the message text by byte length, not by character count.
            dgvmtbCell.MaxByteLength = GALVORIOCommonSet.TB001Max; // バイト
            dataGridViewDataSet[1,9] = dgvmtbCell;

            DataGridViewComboBoxCell dgvCmbCell410 = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD410);
            dataGridViewDataSet[1, 10] = dgvCmbCell410;

            DataGridViewComboBoxCell dgvCmbCell011 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD011);
            dataGridViewDataSet[1, 11] = dgvCmbCell011;

            DataGridViewMaskedTextBoxCell dgvEmgTxMTime = new DataGridViewMaskedTextBoxCell();
            // The mask allows exactly three digit positions. With ResetOnSpace false, a typed
            // space is not turned into the prompt character.
            dgvEmgTxMTime.Mask = @"000";
            dgvEmgTxMTime.ResetOnSpace = false;
            dataGridViewDataSet[1, 12] = dgvEmgTxMTime;

            DataGridViewComboBoxCell dgvCmbCell005 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD005);
            dataGridViewDataSet[1, 13] = dgvCmbCell005;

            DataGridViewComboBoxCell dgvCmbCell006 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD006);
            dataGridViewDataSet[1, 14] = dgvCmbCell006;

            // Builds a numeric choice list from a display format, a maximum, a start and a step.
            // The last argument is the text for zero, and it is empty for the interval.
            DataGridViewComboBoxCell dgvCmbCEmgTxInterval = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.TimeSecFormat, GALVORIOEmergencySet.CD926Max, GALVORIOEmergencySet.CD926Start, GALVORIOEmergencySet.CD926Step, string.Empty);
            dataGridViewDataSet[1, 15] = dgvCmbCEmgTxInterval;
            DataGridViewComboBoxCell dgvCmbCEmgTxRepeat = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.cmbCountFormat, GALVORIOEmergencySet.CD927Max, GALVORIOEmergencySet.CD927Start, GALVORIOEmergencySet.CD927Step, GALVORIOEmergencySet.CD927Zero);
            dataGridViewDataSet[1, 16] = dgvCmbCEmgTxRepeat;
            DataGridViewComboBoxCell dgvCmbCEmgTxIntVol = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD008);
            dataGridViewDataSet[1, 17] = dgvCmbCEmgTxIntVol;
            // This overload takes only a maximum.
            DataGridViewComboBoxCell dgvCmbCEmgTxIntStop = UICommon.DgvCmbNumCellGet(GALVORIOCommonSet.CD902Max);
            dataGridViewDataSet[1, 18] = dgvCmbCEmgTxIntStop;
            // Rows 19 and 20 reuse the type and level choice lists of rows 17 and 18 through
            // clones.
            dataGridViewDataSet[1, 19] = UICommon.DgvCmbCloneCellGet(dgvCmbCEmgTxIntVol);
            dataGridViewDataSet[1, 20] = UICommon.DgvCmbCloneCellGet(dgvCmbCEmgTxIntStop);

            DataGridViewComboBoxCell dgvCmbCell114 = UICommon.DgvCmbCellGet(GALVORIODigitalSet.CD114);
            dataGridViewDataSet[1, 21] = dgvCmbCell114;

            DataGridViewMaskedTextBoxCell dgvDestTxAllNO = new DataGridViewMaskedTextBoxCell();
            dgvDestTxAllNO.Mask = @"000";
            dgvDestTxAllNO.ResetOnSpace = false;
            dataGridViewDataSet[1, 22] = dgvDestTxAllNO;
            // "D3" pads the stored number to three digits when shown, so 7 is displayed as 007.
            dataGridViewDataSet[1, 22].Style.Format = "D3";

            DataGridViewMaskedTextBoxCell dgvDestTxIndividualNO = new DataGridViewMaskedTextBoxCell();
            dgvDestTxIndividualNO.Mask = @"000";
            dgvDestTxIndividualNO.ResetOnSpace = false;
            dataGridViewDataSet[1, 23] = dgvDestTxIndividualNO;
            dataGridViewDataSet[1, 23].Style.Format = "D3";

            DataGridViewMaskedTextBoxCell dgvDestTxIndividualNOExp = new DataGridViewMaskedTextBoxCell();
            // The mask puts a literal $ in front of three digits, and the format shows the value
            // the same way. This is why validation and saving strip non-digit characters from this
            // row.
            dgvDestTxIndividualNOExp.Mask = @"\$000";
            dgvDestTxIndividualNOExp.ResetOnSpace = false;
            dataGridViewDataSet[1, 24] = dgvDestTxIndividualNOExp;
            dataGridViewDataSet[1, 24].Style.Format = @"\$###";

            DataGridViewComboBoxCell dgvCmbCell404 = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD404);
            dataGridViewDataSet[1, 25] = dgvCmbCell404;

            DataGridViewComboBoxCell dgvCmbCell002 = UICommon.DgvCmbCellGet(GALVORIOCommonSet.CD002);
            // Row 26 gets a clone of the CD002 cell rather than the cell that was built.
            dataGridViewDataSet[1, 26] = UICommon.DgvCmbCloneCellGet(dgvCmbCell002);

            DataGridViewComboBoxCell dgvCmbCell405 = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD405);
            dataGridViewDataSet[1, 27] = dgvCmbCell405;

            DataGridViewMaskedTextBoxCell dgvmtbRxMessage = new DataGridViewMaskedTextBoxCell();
            dgvmtbRxMessage.MaxByteLength = GALVORIOCommonSet.TB001Max; // バイト
            dataGridViewDataSet[1, 28] = dgvmtbRxMessage;

            // The receive-side rows 29 to 35 reuse the transmit-side choice lists through clones.
            dataGridViewDataSet[1, 29] = UICommon.DgvCmbCloneCellGet(dgvCmbCDCCancelCell);
            dataGridViewDataSet[1, 30] = UICommon.DgvCmbCloneCellGet(dgvCmbCell005);
            dataGridViewDataSet[1, 31] = UICommon.DgvCmbCloneCellGet(dgvCmbCell006);
            dataGridViewDataSet[1, 32] = UICommon.DgvCmbCloneCellGet(dgvCmbCEmgTxIntVol);
            dataGridViewDataSet[1, 33] = UICommon.DgvCmbCloneCellGet(dgvCmbCEmgTxIntStop);
            dataGridViewDataSet[1, 34] = UICommon.DgvCmbCloneCellGet(dgvCmbCEmgTxIntVol);
            dataGridViewDataSet[1, 35] = UICommon.DgvCmbCloneCellGet(dgvCmbCEmgTxIntStop);

            DataGridViewComboBoxCell dgvCmbCell411 = UICommon.DgvCmbCellGet(GALVORIOEmergencySet.CD411);
            dataGridViewDataSet[1, 36] = UICommon.DgvCmbCloneCellGet(dgvCmbCell411);

            // Called once every value cell is in place.
            dataGridViewDataSet.InitSet();

            // Values are loaded while Initializing is still true, so CellValueChanged does not
            // write them back. Validation is switched on only after this.
            updateDisplay();
            Initializing = false;
            dataGridViewDataSet.DataChkDisable = false;
        }

        public override void Refresh()
        {
            // Both guards are raised so that reloading the values neither runs the validator nor
            // saves the same values back.
            dataGridViewDataSet.DataChkDisable = true;
            Initializing = true;

            updateDisplay();

            Initializing = false;
            dataGridViewDataSet.DataChkDisable = false;
        }

        /// <summary>
        /// Reads every mapped item into column 1, along with the two message texts, and then picks
        /// which ID rows are visible. Callers are expected to have Initializing set, because every
        /// assignment here raises CellValueChanged.
        /// </summary>
        private void updateDisplay()
        {
            EmergencyDao emergencyDao = new EmergencyDao();
            TagDataDao tagDataDao = new TagDataDao();
            // The two message texts are read from TagDataDao Other slots 1 and 2, which are the
            // slots that CellValueChanged writes for rows 9 and 28.
            dataGridViewDataSet[1, 9].Value = tagDataDao.GetTagData(TagDataDao.TagID.Other, 1);
            dataGridViewDataSet[1, 28].Value = tagDataDao.GetTagData(TagDataDao.TagID.Other, 2);

            foreach (KeyValuePair<TreeDataItem, EmergencyDao.DaoItemId> ditem in DataIdToDao)
            {
                object data = emergencyDao.GetItemData(ditem.Value);
                // The stored fixed channel is converted to its display text. moveChSelEdit and
                // CellValueChanged parse that text back into a number.
                if (ditem.Key == TreeDataItem.EmgFixedCh)
                {
                    byte chset = Convert.ToByte(data);
                    dataGridViewDataSet[1, (int)ditem.Key].Value = UICommon.GetChDispNO(chset);
                }
                else if (data is Int32)
                {
                    // Int32 values are kept as they are. Every other stored type is turned into a
                    // byte by Convert.ToByte.
                    dataGridViewDataSet[1, (int)ditem.Key].Value = (Int32)data;
                }
                else
                {
                    dataGridViewDataSet[1, (int)ditem.Key].Value = Convert.ToByte(data);
                }
            }

            // ディジタル拡張=有りの時は、一斉ID・個別IDを非表示にする。
            DCRSetDataDao dcrSetDataDao = new DCRSetDataDao();
            // With digital expansion in use, only the expanded individual number row is shown.
            // Without it, the all-ID and individual-ID rows are shown instead. The two cases are
            // exclusive.
            if ((bool)dcrSetDataDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalExpansionUsed))
            {
                dataGridViewDataSet.Rows[(int)TreeDataItem.EmgIndId].Visible = false;
                dataGridViewDataSet.Rows[(int)TreeDataItem.EmgAllId].Visible = false;
                dataGridViewDataSet.Rows[(int)TreeDataItem.EmgIndNoExp].Visible = true;
            }
            else
            {
                dataGridViewDataSet.Rows[(int)TreeDataItem.EmgAllId].Visible = true;
                dataGridViewDataSet.Rows[(int)TreeDataItem.EmgIndId].Visible = true;
                dataGridViewDataSet.Rows[(int)TreeDataItem.EmgIndNoExp].Visible = false;
            }
        }

        private void dataGridViewDataSet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks during loading, clicks on header positions (negative row) and clicks
            // on the label column.
            if (Initializing || e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }

            if ((TreeDataItem)e.RowIndex == TreeDataItem.EmgFixedCh)
            {
                moveChSelEdit();
            }
        }

        /// <summary>
        /// Opens the channel dialog preset to the channel shown in row 6 and writes the dialog's
        /// choice back as display text. Writing the cell raises CellValueChanged, which saves the
        /// new channel.
        /// </summary>
        private void moveChSelEdit()
        {
            FormSelChannel FormSC = new FormSelChannel();
            FormSC.SelectMode = FormSelChannel.SelectModeItem.ALLSpec1;

            // The dialog works with the number shown in the cell. The disabled state is passed as
            // the CHDisable code.
            string chDisp = dataGridViewDataSet[1, 6].Value.ToString();
            if (chDisp.Equals(GALVORIOChannel.CHDisableDisp))
            {
                FormSC.SelectNo = GALVORIOChannel.CHDisable;
            }
            else
            {
                // Strips everything but digits, so only the number in the display text remains for
                // Convert.ToInt16.
                chDisp = Regex.Replace(chDisp, @"[^0-9]", "");
                FormSC.SelectNo = Convert.ToInt16(chDisp);
            }

            // Blocks until the dialog closes. SelectNo is read afterwards.
            FormSC.ShowDialog(this);

            // A selected number n becomes n - 1 before it is displayed, while CHDisable is passed
            // through unchanged. For example, a selection of 5 is shown with GetChDispNO(4).
            byte i = Convert.ToByte(FormSC.SelectNo);
            if (i != GALVORIOChannel.CHDisable)
            {
                i--;
            }

            dataGridViewDataSet[1, 6].Value = UICommon.GetChDispNO(i);

            // The dialog is disposed only after its SelectNo has been read.
            FormSC.Dispose();
        }

        // データチェック
        private bool dataGridViewDataSetDataChk(DataGridViewCellEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;

            // Values written during loading are accepted without any checks.
            if(Initializing)
            {
                return(true);
            }

            bool updateflag = true;
            // Checks the text as formatted for display, not the raw value.
            string stData = dataGridViewDataSet[columnIndex, rowIndex].FormattedValue.ToString();
            TreeDataItem treeDataItem = (TreeDataItem)rowIndex;
            switch (treeDataItem)
            {
                case TreeDataItem.EmgTxTime:
                    // Range check against the TB004 rules, which are shared with the two ID rows
                    // below.
                    updateflag = dataGridViewDataSet.DgvTBLDataNumChkUndo(stData, YCETBData.TBdataID.TB004, GALVORIOResources.EI001, e);
                    break;
                case TreeDataItem.EmgAllId:
                    updateflag = dataGridViewDataSet.DgvTBLDataNumChkUndo(stData, YCETBData.TBdataID.TB004, GALVORIOResources.EI001, e);
                    if (!updateflag)
                    {
                        break;
                    }
                    dataGridViewDataSet.ExEditCellEnd(); // 一番上まで行ったら抜けないので強制で抜ける。
                    // The uniqueness check runs only after the range check passes. When it passes,
                    // updateflag is still true.
                    if (chkEmgAllIdType(stData))
                    {
                        break;
                    }
                    // Validation is disabled while the previous value (UpdateData) is put back, so
                    // the restore is not checked again.
                    dataGridViewDataSet.DataChkDisable = true;
                    dataGridViewDataSet[columnIndex, rowIndex].Value = dataGridViewDataSet.UpdateData; // Undo（無効にしてる時でもセルが変更されてしまう）
                    dataGridViewDataSet.DataChkDisable = false;
                    updateflag = false;
                    break;
                case TreeDataItem.EmgIndId:
                    updateflag = dataGridViewDataSet.DgvTBLDataNumChkUndo(stData, YCETBData.TBdataID.TB004, GALVORIOResources.EI001, e);
                    if (!updateflag)
                    {
                        break;
                    }
                    dataGridViewDataSet.ExEditCellEnd(); // 一番上まで行ったら抜けないので強制で抜ける。
                    if (chkEmgIndIdType(stData))
                    {
                        break;
                    }
                    dataGridViewDataSet.DataChkDisable = true;
                    dataGridViewDataSet[columnIndex, rowIndex].Value = dataGridViewDataSet.UpdateData; // Undo（無効にしてる時でもセルが変更されてしまう）
                    dataGridViewDataSet.DataChkDisable = false;
                    updateflag = false;
                    break;
                case TreeDataItem.EmgIndNoExp:
                    // Removes the leading $ and any other non-digit characters. For example,
                    // "$012" becomes "012", which is then checked against the TB005 rules.
                    stData = Regex.Replace(stData, @"[^0-9]", "");
                    updateflag = dataGridViewDataSet.DgvTBLDataNumChkUndo(stData, YCETBData.TBdataID.TB005, GALVORIOResources.EI001, e);
                    if (!updateflag)
                    {
                        break;
                    }
                    dataGridViewDataSet.ExEditCellEnd(); // 一番上まで行ったら抜けないので強制で抜ける。
                    if (chkEmgIndNoExpType(stData))
                    {
                        break;
                    }
                    dataGridViewDataSet.DataChkDisable = true;
                    dataGridViewDataSet[columnIndex, rowIndex].Value = dataGridViewDataSet.UpdateData; // Undo（無効にしてる時でもセルが変更されてしまう）
                    dataGridViewDataSet.DataChkDisable = false;
                    updateflag = false;
                    break;
                default:
                    break;
            }
            return updateflag;
        }

        /// <summary>
        /// Accepts an emergency all-ID only if it differs from the own individual ID, the own group
        /// ID, the digital all-ID, the emergency individual ID and the fixed destination ID, and
        /// its ID table entry is not in use. The first conflict found is named in the message and
        /// returns false.
        /// </summary>
        private bool chkEmgAllIdType(string setData)
        {
            DigitalIDDao digitalIDDao = new DigitalIDDao();
            DCRSetDataDao dcrSetDataDao = new DCRSetDataDao();

            // setData is a digit string that has already passed the range check, so it converts to
            // a number.
            int data = Convert.ToInt16(setData);
            if (data == Convert.ToInt16(dcrSetDataDao.GetItemData(DCRSetDataDao.DaoItemId.OwnIndividualID)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "自局ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (data == Convert.ToInt16(dcrSetDataDao.GetItemData(DCRSetDataDao.DaoItemId.OwnGroupID)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "自局グループID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (data == Convert.ToInt16(dcrSetDataDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalAllID)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "一斉ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (data == Convert.ToInt16(dcrSetDataDao.GetItemData(DCRSetDataDao.DaoItemId.EmgIndId)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "緊急個別ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (data == Convert.ToInt16(dcrSetDataDao.GetItemData(DCRSetDataDao.DaoItemId.FixedID)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "固定宛先ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The entry number is used directly as the table key, unlike the expanded table, which
            // is keyed by number minus one.
            DigitalID daoDid = digitalIDDao.GetDigitalIDData(data);
            if (daoDid.UsedFlg)
            {
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Accepts an emergency individual ID only if it differs from the own individual ID and the
        /// emergency all-ID, and its table entry is neither in use nor in call mode. Any conflict
        /// shows a message and returns false.
        /// </summary>
        private bool chkEmgIndIdType(string setData)
        {
            DigitalIDDao digitalIDDao = new DigitalIDDao();
            DCRSetDataDao dcrSetDataDao = new DCRSetDataDao();

            int data = Convert.ToInt16(setData);
            if (data == Convert.ToInt16(dcrSetDataDao.GetItemData(DCRSetDataDao.DaoItemId.OwnIndividualID)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "自局ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (data == Convert.ToInt16(dcrSetDataDao.GetItemData(DCRSetDataDao.DaoItemId.EmgAllId)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "緊急一斉ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            DigitalID daoDid = digitalIDDao.GetDigitalIDData(data);
            // Either flag on the table entry rejects the ID with the same EI004 message.
            if (daoDid.UsedFlg || daoDid.CallMode)
            {
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Accepts an expanded individual number only if its table entry is not in use, it differs
        /// from the own expanded number, and the entry is not in call mode. The checks run in that
        /// order, and the first failure shows a message and returns false.
        /// </summary>
        private bool chkEmgIndNoExpType(string setData)
        {
            DigitalIDExpDao digitalIDExpDao = new DigitalIDExpDao();
            DCRSetDataDao dcrSetDataDao = new DCRSetDataDao();

            int data = Convert.ToInt16(setData);
            // The expanded table is indexed from zero, so the number 12 reads entry 11.
            DigitalIDExp daoDidExp = digitalIDExpDao.GetDigitalIDExpData(data-1);
            if (daoDidExp.UsedFlg)
            {
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (data == Convert.ToInt16(dcrSetDataDao.GetItemData(DCRSetDataDao.DaoItemId.OwnIndividualNoExp)))
            {
                MessageBox.Show(string.Format(GALVORIOResources.EI002, "自局ID"), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (daoDidExp.CallMode)
            {
                MessageBox.Show(GALVORIOResources.EI004, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the edited column-1 value to its store and then asks the main frame to redisplay
        /// the ID lists the edit affects. It is skipped while Initializing is set, so values
        /// written by updateDisplay are not saved again.
        /// </summary>
        private void dataGridViewDataSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (Initializing || e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }

            TagDataDao tagDataDao = new TagDataDao();
            // The two message rows go to TagDataDao Other slots 1 and 2 instead of EmergencyDao.
            if (e.RowIndex == (int)TreeDataItem.EmgText)
            {
                tagDataDao.SetTagData(TagDataDao.TagID.Other, 1, (string)dataGridViewDataSet[1, e.RowIndex].Value);
            }
            else if (e.RowIndex == (int)TreeDataItem.EmgRxText)
            {
                tagDataDao.SetTagData(TagDataDao.TagID.Other, 2, (string)dataGridViewDataSet[1, e.RowIndex].Value);
            }
            else if (e.RowIndex == (int)TreeDataItem.EmgIndNoExp)
            {
                EmergencyDao dao = new EmergencyDao();
                // Only the digits are stored, as a string, so a shown "$045" is saved as "045".
                string dataStr2 = System.Text.RegularExpressions.Regex.Replace(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value.ToString(), @"[^0-9]", "");
                dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataStr2);
            }
            else if (e.RowIndex == (int)TreeDataItem.EmgFixedCh)
            {
                EmergencyDao dao = new EmergencyDao();
                string chDisp = dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value.ToString();
                // The disabled display text is saved as the CHDisable code. Any other text is
                // parsed, and one is subtracted, to match the n - 1 conversion in moveChSelEdit.
                if (chDisp.Equals(GALVORIOChannel.CHDisableDisp))
                {
                    dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], GALVORIOChannel.CHDisable);
                }
                else
                {
                    chDisp = Regex.Replace(chDisp, @"[^0-9]", "");
                    byte data = Convert.ToByte(chDisp);
                    dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], data - 1);
                }
            }
            // 一斉IDのIDはオールモードとエマージェンシーに反映する
            else if (e.RowIndex == (int)TreeDataItem.EmgAllId)
            {
                EmergencyDao dao = new EmergencyDao();
                DigitalIDDao didDao = new DigitalIDDao();
                // The current and stored values are compared, and nothing is written when they are
                // equal.
                int data = Convert.ToUInt16(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
                // The stored all-ID is read as a boxed int, so this cast relies on EmergencyDao
                // returning Int32 for it.
                int oldData = (int)dao.GetItemData(DataIdToDao[TreeDataItem.EmgAllId]);
                if (data != oldData)
                {
                    // The AllMode and Emergency flags move from the old ID's table entry to the
                    // new one before the new ID is stored. This keeps exactly one entry marked.
                    didDao.SetItemData(oldData, DigitalIDDao.DaoItemId.AllMode, false);
                    didDao.SetItemData(oldData, DigitalIDDao.DaoItemId.Emergency, false);
                    didDao.SetItemData(data, DigitalIDDao.DaoItemId.AllMode, true);
                    didDao.SetItemData(data, DigitalIDDao.DaoItemId.Emergency, true);
                    dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], data);
                }
            }
            else
            {
                EmergencyDao dao = new EmergencyDao();
                // Every other row, including EmgIndId, has an entry in DataIdToDao and stores the
                // cell value unchanged.
                dao.SetItemData(DataIdToDao[(TreeDataItem)e.RowIndex], dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value);
            }

            // The result is null when the form is not hosted in MainFrame. In that case the list
            // refreshes below are skipped.
            MainFrame mframe = this.ParentForm as MainFrame;
            switch ((TreeDataItem)e.RowIndex)
            {
                case TreeDataItem.EmgIndNoExp:
                    if (mframe != null)
                    {
                        mframe.UpdateListReDisplay(typeof(FormIDSetDigitalExp).Name, 0);
                    }
                    break;

                case TreeDataItem.EmgAllId:
                case TreeDataItem.EmgIndId:
                    // Validation is disabled while the ID cell is redisplayed, so the redisplay is
                    // not treated as a user edit.
                    dataGridViewDataSet.DataChkDisable = true;
                    dataGridViewDataSet.DgvTBLDataNumDisp(Convert.ToInt16(dataGridViewDataSet[e.ColumnIndex, e.RowIndex].Value), YCETBData.TBdataID.TB004, e);
                    dataGridViewDataSet.DataChkDisable = false;
                    if (mframe != null)
                    {
                        mframe.UpdateListReDisplay(typeof(FormIDSetDigital).Name, 0);
                    }
                    break;

                default:
                    break;
            }
        }

        private void dataGridViewDataSet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return on the fixed-channel row opens the same dialog as a double-click. Other
                // rows are not affected.
                TreeDataItem item = (TreeDataItem)((DataGridView)sender).CurrentCell.RowIndex;
                if (item == TreeDataItem.EmgFixedCh)
                {
                    moveChSelEdit();
                }
            }
        }

        /// <summary>
        /// Releases the designer container and then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The grid starts with DataChkDisable true, and the Load handler
        /// clears it only after the values are filled. Cells are edited only programmatically, and
        /// the handlers for double-click, value change and key-down are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.dataGridViewDataSet = new DataGridViewExTree();
            this.columnItem = new DataGridViewTextBoxColumn();
            this.columnData = new DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewDataSet
            // 
            this.dataGridViewDataSet.AllowUserToAddRows = false;
            this.dataGridViewDataSet.AllowUserToDeleteRows = false;
            this.dataGridViewDataSet.AllowUserToResizeColumns = false;
            this.dataGridViewDataSet.AllowUserToResizeRows = false;
            this.dataGridViewDataSet.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridViewDataSet.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDataSet.BorderStyle = BorderStyle.None;
            this.dataGridViewDataSet.CheckMethod = null;
            this.dataGridViewDataSet.CheckMethodPast = null;
            this.dataGridViewDataSet.ClipboardPast = false;
            this.dataGridViewDataSet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDataSet.ColumnHeadersVisible = false;
            this.dataGridViewDataSet.Columns.AddRange(new DataGridViewColumn[] {
            this.columnItem,
            this.columnData});
            this.dataGridViewDataSet.DataChkDisable = true;
            this.dataGridViewDataSet.DataSetFlag = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridViewDataSet.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDataSet.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewDataSet.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDataSet.MultiSelect = false;
            this.dataGridViewDataSet.Name = "dataGridViewDataSet";
            this.dataGridViewDataSet.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDataSet.RowSelectMode = false;
            this.dataGridViewDataSet.RowTemplate.Height = 21;
            this.dataGridViewDataSet.ScrollBars = ScrollBars.Vertical;
            this.dataGridViewDataSet.SelBackColor = System.Drawing.Color.LightCyan;
            this.dataGridViewDataSet.SelCellColor = System.Drawing.Color.LemonChiffon;
            this.dataGridViewDataSet.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDataSet.ShowCellToolTips = false;
            this.dataGridViewDataSet.Size = new System.Drawing.Size(340, 675);
            this.dataGridViewDataSet.StandardTab = true;
            this.dataGridViewDataSet.TabIndex = 14;
            this.dataGridViewDataSet.TabStop = false;
            this.dataGridViewDataSet.TreeModeFlag = true;
            this.dataGridViewDataSet.UpdateData = null;
            this.dataGridViewDataSet.UseCulumnIndex = -1;
            this.dataGridViewDataSet.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewDataSet_CellDoubleClick);
            this.dataGridViewDataSet.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewDataSet_CellValueChanged);
            this.dataGridViewDataSet.KeyDown += new KeyEventHandler(this.dataGridViewDataSet_KeyDown);
            // 
            // columnItem
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.columnItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.columnItem.Frozen = true;
            this.columnItem.HeaderText = "項目";
            this.columnItem.Name = "columnItem";
            this.columnItem.ReadOnly = true;
            this.columnItem.Width = 200;
            // 
            // columnData
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.columnData.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnData.Frozen = true;
            this.columnData.HeaderText = "設定値";
            this.columnData.Name = "columnData";
            this.columnData.SortMode = DataGridViewColumnSortMode.Automatic;
            this.columnData.Width = 140;
            // 
            // FormTreeEmgBasic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 688);
            this.Controls.Add(this.dataGridViewDataSet);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FormTreeEmgBasic";
            this.Text = "FormTreeEmgBasic";
            this.Load += new EventHandler(this.FormTreeEmgBasic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
