namespace LanreVel
{
    partial class MainFrame
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
            this.menuStripStart = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemPrintPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPrintPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCOM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemToolBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemMainItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSubDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTopic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemReadFromRadio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemProgramToRadio = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemDelMem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAdjust = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemInit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAboutVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonMenuItemNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMenuItemOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMenuItemSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMenuItemPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMenuItemCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMenuItemPast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMenuItemProgramToRadio = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMenuItemReadFromRadio = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTopic = new System.Windows.Forms.ToolStripButton();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelComDisp = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.labelFreqBand = new System.Windows.Forms.Label();
            this.labelDSPVer = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelCPUVer = new System.Windows.Forms.Label();
            this.labelModelName = new System.Windows.Forms.Label();
            this.labelSerialNo = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panelStartB = new System.Windows.Forms.Panel();
            this.splitContainerTreeView = new System.Windows.Forms.SplitContainer();
            this.treeViewStart = new LanreVel.TreeViewEx();
            this.splitContainerTreeList = new System.Windows.Forms.SplitContainer();
            this.panelTreeForm = new System.Windows.Forms.Panel();
            this.tabControlList = new System.Windows.Forms.TabControl();
            this.tabPageChList = new System.Windows.Forms.TabPage();
            this.tabPageIDListDigital = new System.Windows.Forms.TabPage();
            this.tabPageIDListAnalog = new System.Windows.Forms.TabPage();
            this.tabPageEncryption = new System.Windows.Forms.TabPage();
            this.tabPageIncomAlloc = new System.Windows.Forms.TabPage();
            this.tabPageShortMessage = new System.Windows.Forms.TabPage();
            this.tabPageSimplicityMenu = new System.Windows.Forms.TabPage();
            this.tabPageExpansionMenu = new System.Windows.Forms.TabPage();
            this.tabPageRadioInformation = new System.Windows.Forms.TabPage();
            this.menuStripStart.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelStartB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTreeView)).BeginInit();
            this.splitContainerTreeView.Panel1.SuspendLayout();
            this.splitContainerTreeView.Panel2.SuspendLayout();
            this.splitContainerTreeView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTreeList)).BeginInit();
            this.splitContainerTreeList.Panel1.SuspendLayout();
            this.splitContainerTreeList.Panel2.SuspendLayout();
            this.splitContainerTreeList.SuspendLayout();
            this.tabControlList.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripStart
            // 
            this.menuStripStart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemDisplay,
            this.toolStripMenuItemTransfer,
            this.toolStripMenuItemHelp});
            this.menuStripStart.Location = new System.Drawing.Point(0, 0);
            this.menuStripStart.Name = "menuStripStart";
            this.menuStripStart.Size = new System.Drawing.Size(1302, 24);
            this.menuStripStart.TabIndex = 0;
            this.menuStripStart.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNew,
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemSave,
            this.toolStripMenuItemSaveAs,
            this.toolStripSeparator1,
            this.toolStripMenuItemPrintPrint,
            this.toolStripMenuItemPrintToFile,
            this.toolStripMenuItemPrintPrev,
            this.toolStripSeparator2,
            this.toolStripMenuItemCOM,
            this.toolStripSeparator4,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // toolStripMenuItemNew
            // 
            this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
            this.toolStripMenuItemNew.ShortcutKeyDisplayString = "Ctrl+N";
            this.toolStripMenuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripMenuItemNew.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItemNew.Text = "新規作成(&N)";
            this.toolStripMenuItemNew.Click += new System.EventHandler(this.toolStripMenuItemNew_Click);
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.ShortcutKeyDisplayString = "Ctrl+O";
            this.toolStripMenuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItemOpen.Text = "開く(&O)...";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.ShortcutKeyDisplayString = "Ctrl+S";
            this.toolStripMenuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.toolStripMenuItemSave.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItemSave.Text = "上書き保存(&S)";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
            // 
            // toolStripMenuItemSaveAs
            // 
            this.toolStripMenuItemSaveAs.Name = "toolStripMenuItemSaveAs";
            this.toolStripMenuItemSaveAs.ShortcutKeyDisplayString = "Ctrl+A";
            this.toolStripMenuItemSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.toolStripMenuItemSaveAs.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItemSaveAs.Text = "名前を付けて保存(&A)...";
            this.toolStripMenuItemSaveAs.Click += new System.EventHandler(this.toolStripMenuItemSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(224, 6);
            // 
            // toolStripMenuItemPrintPrint
            // 
            this.toolStripMenuItemPrintPrint.Name = "toolStripMenuItemPrintPrint";
            this.toolStripMenuItemPrintPrint.ShortcutKeyDisplayString = "Ctrl+P";
            this.toolStripMenuItemPrintPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.toolStripMenuItemPrintPrint.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItemPrintPrint.Text = "印刷(&P)";
            this.toolStripMenuItemPrintPrint.Click += new System.EventHandler(this.toolStripMenuItemPrintPrint_Click);
            // 
            // toolStripMenuItemPrintToFile
            // 
            this.toolStripMenuItemPrintToFile.Name = "toolStripMenuItemPrintToFile";
            this.toolStripMenuItemPrintToFile.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItemPrintToFile.Text = "ファイルへ出力(&E)";
            this.toolStripMenuItemPrintToFile.Click += new System.EventHandler(this.toolStripMenuItemPrintToFile_Click);
            // 
            // toolStripMenuItemPrintPrev
            // 
            this.toolStripMenuItemPrintPrev.Name = "toolStripMenuItemPrintPrev";
            this.toolStripMenuItemPrintPrev.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItemPrintPrev.Text = "印刷プレビュー(&V)...";
            this.toolStripMenuItemPrintPrev.Click += new System.EventHandler(this.toolStripMenuItemPrintPrev_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(224, 6);
            // 
            // toolStripMenuItemCOM
            // 
            this.toolStripMenuItemCOM.Name = "toolStripMenuItemCOM";
            this.toolStripMenuItemCOM.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItemCOM.Text = "COMポート選択(&C)...";
            this.toolStripMenuItemCOM.Click += new System.EventHandler(this.toolStripMenuItemCOM_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(224, 6);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItemExit.Text = "終了(&X)";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemPast,
            this.toolStripMenuItemRestore});
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(57, 20);
            this.toolStripMenuItemEdit.Text = "編集(&E)";
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.ShortcutKeyDisplayString = "Ctrl+C";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItemCopy.Text = "コピー(&C)";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemPast
            // 
            this.toolStripMenuItemPast.Name = "toolStripMenuItemPast";
            this.toolStripMenuItemPast.ShortcutKeyDisplayString = "Ctrl+V";
            this.toolStripMenuItemPast.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItemPast.Text = "貼り付け(&P)";
            this.toolStripMenuItemPast.Click += new System.EventHandler(this.toolStripMenuItemPast_Click);
            // 
            // toolStripMenuItemRestore
            // 
            this.toolStripMenuItemRestore.Name = "toolStripMenuItemRestore";
            this.toolStripMenuItemRestore.ShortcutKeyDisplayString = "Ctrl+Z";
            this.toolStripMenuItemRestore.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItemRestore.Text = "元に戻す(&U)";
            // 
            // toolStripMenuItemDisplay
            // 
            this.toolStripMenuItemDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemToolBar,
            this.toolStripMenuItemStatusBar,
            this.toolStripSeparator5,
            this.toolStripMenuItemMainItem,
            this.ToolStripMenuItemSubDisplay});
            this.toolStripMenuItemDisplay.Name = "toolStripMenuItemDisplay";
            this.toolStripMenuItemDisplay.Size = new System.Drawing.Size(58, 20);
            this.toolStripMenuItemDisplay.Text = "表示(&V)";
            // 
            // toolStripMenuItemToolBar
            // 
            this.toolStripMenuItemToolBar.Checked = true;
            this.toolStripMenuItemToolBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemToolBar.Name = "toolStripMenuItemToolBar";
            this.toolStripMenuItemToolBar.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemToolBar.Text = "ツールバー(&T)";
            this.toolStripMenuItemToolBar.Click += new System.EventHandler(this.toolStripMenuItemToolBar_Click);
            // 
            // toolStripMenuItemStatusBar
            // 
            this.toolStripMenuItemStatusBar.Checked = true;
            this.toolStripMenuItemStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemStatusBar.Name = "toolStripMenuItemStatusBar";
            this.toolStripMenuItemStatusBar.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemStatusBar.Text = "ステータスバー(&S)";
            this.toolStripMenuItemStatusBar.Click += new System.EventHandler(this.toolStripMenuItemStatusBar_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(147, 6);
            // 
            // toolStripMenuItemMainItem
            // 
            this.toolStripMenuItemMainItem.Name = "toolStripMenuItemMainItem";
            this.toolStripMenuItemMainItem.Size = new System.Drawing.Size(150, 22);
            this.toolStripMenuItemMainItem.Text = "メインアイテム...";
            this.toolStripMenuItemMainItem.Click += new System.EventHandler(this.toolStripMenuItemMainItem_Click);
            // 
            // ToolStripMenuItemSubDisplay
            // 
            this.ToolStripMenuItemSubDisplay.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemTopic});
            this.ToolStripMenuItemSubDisplay.Name = "ToolStripMenuItemSubDisplay";
            this.ToolStripMenuItemSubDisplay.Size = new System.Drawing.Size(150, 22);
            this.ToolStripMenuItemSubDisplay.Text = "サブ画面";
            // 
            // ToolStripMenuItemTopic
            // 
            this.ToolStripMenuItemTopic.Name = "ToolStripMenuItemTopic";
            this.ToolStripMenuItemTopic.Size = new System.Drawing.Size(125, 22);
            this.ToolStripMenuItemTopic.Text = "トピック(&H)";
            // 
            // toolStripMenuItemTransfer
            // 
            this.toolStripMenuItemTransfer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemReadFromRadio,
            this.toolStripMenuItemProgramToRadio,
            this.toolStripSeparator6,
            this.toolStripMenuItemDelMem,
            this.toolStripMenuItemDelHistory,
            this.toolStripSeparator7,
            this.toolStripMenuItemAdjust,
            this.toolStripSeparator11,
            this.toolStripMenuItemInit});
            this.toolStripMenuItemTransfer.Name = "toolStripMenuItemTransfer";
            this.toolStripMenuItemTransfer.Size = new System.Drawing.Size(58, 20);
            this.toolStripMenuItemTransfer.Text = "通信(&R)";
            // 
            // toolStripMenuItemReadFromRadio
            // 
            this.toolStripMenuItemReadFromRadio.Name = "toolStripMenuItemReadFromRadio";
            this.toolStripMenuItemReadFromRadio.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItemReadFromRadio.Text = "無線機から読込み(&U)...";
            this.toolStripMenuItemReadFromRadio.Click += new System.EventHandler(this.toolStripMenuItemReadFromRadio_Click);
            // 
            // toolStripMenuItemProgramToRadio
            // 
            this.toolStripMenuItemProgramToRadio.Name = "toolStripMenuItemProgramToRadio";
            this.toolStripMenuItemProgramToRadio.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItemProgramToRadio.Text = "無線機へ書込み(&D)...";
            this.toolStripMenuItemProgramToRadio.Click += new System.EventHandler(this.toolStripMenuItemProgramToRadio_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(186, 6);
            // 
            // toolStripMenuItemDelMem
            // 
            this.toolStripMenuItemDelMem.Name = "toolStripMenuItemDelMem";
            this.toolStripMenuItemDelMem.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItemDelMem.Text = "録音メモ削除(&E)...";
            this.toolStripMenuItemDelMem.Click += new System.EventHandler(this.toolStripMenuItemDelMem_Click);
            // 
            // toolStripMenuItemDelHistory
            // 
            this.toolStripMenuItemDelHistory.Name = "toolStripMenuItemDelHistory";
            this.toolStripMenuItemDelHistory.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItemDelHistory.Text = "履歴削除(&H)...";
            this.toolStripMenuItemDelHistory.Click += new System.EventHandler(this.toolStripMenuItemDelHistory_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(186, 6);
            // 
            // toolStripMenuItemAdjust
            // 
            this.toolStripMenuItemAdjust.Name = "toolStripMenuItemAdjust";
            this.toolStripMenuItemAdjust.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItemAdjust.Text = "調整(&Ａ)...";
            this.toolStripMenuItemAdjust.Click += new System.EventHandler(this.toolStripMenuItemAdjust_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(186, 6);
            // 
            // toolStripMenuItemInit
            // 
            this.toolStripMenuItemInit.Name = "toolStripMenuItemInit";
            this.toolStripMenuItemInit.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItemInit.Text = "無線機を初期化(&R)...";
            this.toolStripMenuItemInit.Click += new System.EventHandler(this.toolStripMenuItemInit_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelpSearch,
            this.toolStripMenuItemAboutVersion});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(65, 20);
            this.toolStripMenuItemHelp.Text = "ヘルプ(&H)";
            // 
            // toolStripMenuItemHelpSearch
            // 
            this.toolStripMenuItemHelpSearch.Name = "toolStripMenuItemHelpSearch";
            this.toolStripMenuItemHelpSearch.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemHelpSearch.Text = "トピック(&T)...";
            this.toolStripMenuItemHelpSearch.Click += new System.EventHandler(this.toolStripMenuItemHelpSearch_Click);
            // 
            // toolStripMenuItemAboutVersion
            // 
            this.toolStripMenuItemAboutVersion.Name = "toolStripMenuItemAboutVersion";
            this.toolStripMenuItemAboutVersion.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItemAboutVersion.Text = "バージョン情報(&A)...";
            this.toolStripMenuItemAboutVersion.Click += new System.EventHandler(this.toolStripMenuItemAboutVersion_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonMenuItemNew,
            this.toolStripButtonMenuItemOpen,
            this.toolStripButtonMenuItemSave,
            this.toolStripButtonMenuItemPrint,
            this.toolStripSeparator8,
            this.toolStripButtonMenuItemCopy,
            this.toolStripButtonMenuItemPast,
            this.toolStripSeparator9,
            this.toolStripButtonMenuItemProgramToRadio,
            this.toolStripButtonMenuItemReadFromRadio,
            this.toolStripSeparator10,
            this.toolStripButtonTopic});
            this.toolStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1302, 25);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // toolStripButtonMenuItemNew
            // 
            this.toolStripButtonMenuItemNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMenuItemNew.Image = GALVORIOResources._new;
            this.toolStripButtonMenuItemNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMenuItemNew.Name = "toolStripButtonMenuItemNew";
            this.toolStripButtonMenuItemNew.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMenuItemNew.Text = "新規作成";
            this.toolStripButtonMenuItemNew.Click += new System.EventHandler(this.toolStripButtonMenuItemNew_Click);
            // 
            // toolStripButtonMenuItemOpen
            // 
            this.toolStripButtonMenuItemOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMenuItemOpen.Image = GALVORIOResources.open;
            this.toolStripButtonMenuItemOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMenuItemOpen.Name = "toolStripButtonMenuItemOpen";
            this.toolStripButtonMenuItemOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMenuItemOpen.Text = "開く";
            this.toolStripButtonMenuItemOpen.Click += new System.EventHandler(this.toolStripButtonMenuItemOpen_Click);
            // 
            // toolStripButtonMenuItemSave
            // 
            this.toolStripButtonMenuItemSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMenuItemSave.Image = GALVORIOResources.save;
            this.toolStripButtonMenuItemSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMenuItemSave.Name = "toolStripButtonMenuItemSave";
            this.toolStripButtonMenuItemSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMenuItemSave.Text = "上書き保存";
            this.toolStripButtonMenuItemSave.Click += new System.EventHandler(this.toolStripButtonMenuItemSave_Click);
            // 
            // toolStripButtonMenuItemPrint
            // 
            this.toolStripButtonMenuItemPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMenuItemPrint.Image = GALVORIOResources.Printer;
            this.toolStripButtonMenuItemPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMenuItemPrint.Name = "toolStripButtonMenuItemPrint";
            this.toolStripButtonMenuItemPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMenuItemPrint.Text = "印刷プレビュー";
            this.toolStripButtonMenuItemPrint.Click += new System.EventHandler(this.toolStripButtonMenuItemPrint_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonMenuItemCopy
            // 
            this.toolStripButtonMenuItemCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMenuItemCopy.Image = GALVORIOResources.copy;
            this.toolStripButtonMenuItemCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMenuItemCopy.Name = "toolStripButtonMenuItemCopy";
            this.toolStripButtonMenuItemCopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMenuItemCopy.Text = "コピー";
            this.toolStripButtonMenuItemCopy.Click += new System.EventHandler(this.toolStripButtonMenuItemCopy_Click);
            // 
            // toolStripButtonMenuItemPast
            // 
            this.toolStripButtonMenuItemPast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMenuItemPast.Image = GALVORIOResources.paste;
            this.toolStripButtonMenuItemPast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMenuItemPast.Name = "toolStripButtonMenuItemPast";
            this.toolStripButtonMenuItemPast.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMenuItemPast.Text = "貼り付け";
            this.toolStripButtonMenuItemPast.Click += new System.EventHandler(this.toolStripButtonMenuItemPast_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonMenuItemProgramToRadio
            // 
            this.toolStripButtonMenuItemProgramToRadio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMenuItemProgramToRadio.Image = GALVORIOResources.down;
            this.toolStripButtonMenuItemProgramToRadio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMenuItemProgramToRadio.Name = "toolStripButtonMenuItemProgramToRadio";
            this.toolStripButtonMenuItemProgramToRadio.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMenuItemProgramToRadio.Text = "無線機へ書込み";
            this.toolStripButtonMenuItemProgramToRadio.Click += new System.EventHandler(this.toolStripButtonMenuItemProgramToRadio_Click);
            // 
            // toolStripButtonMenuItemReadFromRadio
            // 
            this.toolStripButtonMenuItemReadFromRadio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMenuItemReadFromRadio.Image = GALVORIOResources.up;
            this.toolStripButtonMenuItemReadFromRadio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMenuItemReadFromRadio.Name = "toolStripButtonMenuItemReadFromRadio";
            this.toolStripButtonMenuItemReadFromRadio.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMenuItemReadFromRadio.Text = "無線機から読込み";
            this.toolStripButtonMenuItemReadFromRadio.Click += new System.EventHandler(this.toolStripButtonMenuItemReadFromRadio_Click_1);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonTopic
            // 
            this.toolStripButtonTopic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTopic.Image = GALVORIOResources.help;
            this.toolStripButtonTopic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTopic.Name = "toolStripButtonTopic";
            this.toolStripButtonTopic.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTopic.Text = "トピック";
            this.toolStripButtonTopic.Click += new System.EventHandler(this.toolStripButtonTopic_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelComDisp});
            this.statusStripMain.Location = new System.Drawing.Point(0, 714);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(1302, 22);
            this.statusStripMain.TabIndex = 3;
            this.statusStripMain.Text = "statusStrip1";
            // 
            // toolStripStatusLabelComDisp
            // 
            this.toolStripStatusLabelComDisp.Name = "toolStripStatusLabelComDisp";
            this.toolStripStatusLabelComDisp.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabelComDisp.Text = "toolStripStatusLabel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.labelFreqBand);
            this.panel2.Controls.Add(this.labelDSPVer);
            this.panel2.Controls.Add(this.labelType);
            this.panel2.Controls.Add(this.labelCPUVer);
            this.panel2.Controls.Add(this.labelModelName);
            this.panel2.Controls.Add(this.labelSerialNo);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 49);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1302, 71);
            this.panel2.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(168, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "周波数帯";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFreqBand
            // 
            this.labelFreqBand.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFreqBand.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFreqBand.Location = new System.Drawing.Point(183, 40);
            this.labelFreqBand.Name = "labelFreqBand";
            this.labelFreqBand.Size = new System.Drawing.Size(202, 23);
            this.labelFreqBand.TabIndex = 0;
            this.labelFreqBand.Text = "---------";
            this.labelFreqBand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDSPVer
            // 
            this.labelDSPVer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelDSPVer.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDSPVer.Location = new System.Drawing.Point(947, 40);
            this.labelDSPVer.Name = "labelDSPVer";
            this.labelDSPVer.Size = new System.Drawing.Size(202, 23);
            this.labelDSPVer.TabIndex = 0;
            this.labelDSPVer.Text = "--.--";
            this.labelDSPVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelType
            // 
            this.labelType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelType.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelType.Location = new System.Drawing.Point(565, 40);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(202, 23);
            this.labelType.TabIndex = 0;
            this.labelType.Text = "-------";
            this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCPUVer
            // 
            this.labelCPUVer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCPUVer.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCPUVer.Location = new System.Drawing.Point(947, 12);
            this.labelCPUVer.Name = "labelCPUVer";
            this.labelCPUVer.Size = new System.Drawing.Size(202, 23);
            this.labelCPUVer.TabIndex = 0;
            this.labelCPUVer.Text = "--.--";
            this.labelCPUVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelModelName
            // 
            this.labelModelName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelModelName.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelModelName.Location = new System.Drawing.Point(565, 12);
            this.labelModelName.Name = "labelModelName";
            this.labelModelName.Size = new System.Drawing.Size(202, 23);
            this.labelModelName.TabIndex = 0;
            this.labelModelName.Text = "------";
            this.labelModelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSerialNo
            // 
            this.labelSerialNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSerialNo.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSerialNo.Location = new System.Drawing.Point(183, 12);
            this.labelSerialNo.Name = "labelSerialNo";
            this.labelSerialNo.Size = new System.Drawing.Size(202, 23);
            this.labelSerialNo.TabIndex = 0;
            this.labelSerialNo.Text = "----------";
            this.labelSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(391, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(168, 23);
            this.label6.TabIndex = 0;
            this.label6.Text = "種別";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(773, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(168, 23);
            this.label10.TabIndex = 0;
            this.label10.Text = "DSPバージョン";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(773, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(168, 23);
            this.label9.TabIndex = 0;
            this.label9.Text = "CPUバージョン";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(391, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(168, 23);
            this.label5.TabIndex = 0;
            this.label5.Text = "モデル";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(168, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "シリアル番号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolTip1
            // 
            this.toolTip1.ForeColor = System.Drawing.Color.Ivory;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(937, 337);
            this.tabPage1.TabIndex = 9;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panelStartB
            // 
            this.panelStartB.AutoScroll = true;
            this.panelStartB.Controls.Add(this.splitContainerTreeView);
            this.panelStartB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStartB.Location = new System.Drawing.Point(0, 120);
            this.panelStartB.Name = "panelStartB";
            this.panelStartB.Size = new System.Drawing.Size(1302, 594);
            this.panelStartB.TabIndex = 7;
            this.panelStartB.TabStop = true;
            // 
            // splitContainerTreeView
            // 
            this.splitContainerTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTreeView.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerTreeView.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTreeView.Name = "splitContainerTreeView";
            // 
            // splitContainerTreeView.Panel1
            // 
            this.splitContainerTreeView.Panel1.Controls.Add(this.treeViewStart);
            // 
            // splitContainerTreeView.Panel2
            // 
            this.splitContainerTreeView.Panel2.Controls.Add(this.splitContainerTreeList);
            this.splitContainerTreeView.Size = new System.Drawing.Size(1302, 594);
            this.splitContainerTreeView.SplitterDistance = 160;
            this.splitContainerTreeView.TabIndex = 0;
            // 
            // treeViewStart
            // 
            this.treeViewStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewStart.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.treeViewStart.HideSelection = false;
            this.treeViewStart.Location = new System.Drawing.Point(0, 0);
            this.treeViewStart.Name = "treeViewStart";
            this.treeViewStart.Size = new System.Drawing.Size(160, 594);
            this.treeViewStart.TabIndex = 0;
            this.treeViewStart.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewStart_AfterSelect);
            // 
            // splitContainerTreeList
            // 
            this.splitContainerTreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTreeList.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerTreeList.IsSplitterFixed = true;
            this.splitContainerTreeList.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTreeList.Name = "splitContainerTreeList";
            // 
            // splitContainerTreeList.Panel1
            // 
            this.splitContainerTreeList.Panel1.Controls.Add(this.panelTreeForm);
            // 
            // splitContainerTreeList.Panel2
            // 
            this.splitContainerTreeList.Panel2.Controls.Add(this.tabControlList);
            this.splitContainerTreeList.Size = new System.Drawing.Size(1138, 594);
            this.splitContainerTreeList.SplitterDistance = 388;
            this.splitContainerTreeList.TabIndex = 0;
            // 
            // panelTreeForm
            // 
            this.panelTreeForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreeForm.Location = new System.Drawing.Point(0, 0);
            this.panelTreeForm.Name = "panelTreeForm";
            this.panelTreeForm.Size = new System.Drawing.Size(388, 594);
            this.panelTreeForm.TabIndex = 0;
            // 
            // tabControlList
            // 
            this.tabControlList.Controls.Add(this.tabPageChList);
            this.tabControlList.Controls.Add(this.tabPageIDListDigital);
            this.tabControlList.Controls.Add(this.tabPageIDListAnalog);
            this.tabControlList.Controls.Add(this.tabPageEncryption);
            this.tabControlList.Controls.Add(this.tabPageIncomAlloc);
            this.tabControlList.Controls.Add(this.tabPageShortMessage);
            this.tabControlList.Controls.Add(this.tabPageSimplicityMenu);
            this.tabControlList.Controls.Add(this.tabPageExpansionMenu);
            this.tabControlList.Controls.Add(this.tabPageRadioInformation);
            this.tabControlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlList.Location = new System.Drawing.Point(0, 0);
            this.tabControlList.Name = "tabControlList";
            this.tabControlList.SelectedIndex = 0;
            this.tabControlList.Size = new System.Drawing.Size(746, 594);
            this.tabControlList.TabIndex = 0;
            this.tabControlList.SelectedIndexChanged += new System.EventHandler(this.tabControlList_SelectedIndexChanged);
            // 
            // tabPageChList
            // 
            this.tabPageChList.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageChList.Location = new System.Drawing.Point(4, 22);
            this.tabPageChList.Name = "tabPageChList";
            this.tabPageChList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChList.Size = new System.Drawing.Size(738, 568);
            this.tabPageChList.TabIndex = 0;
            this.tabPageChList.Tag = "0";
            this.tabPageChList.Text = "チャンネルリスト";
            // 
            // tabPageIDListDigital
            // 
            this.tabPageIDListDigital.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageIDListDigital.Location = new System.Drawing.Point(4, 22);
            this.tabPageIDListDigital.Name = "tabPageIDListDigital";
            this.tabPageIDListDigital.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIDListDigital.Size = new System.Drawing.Size(738, 565);
            this.tabPageIDListDigital.TabIndex = 1;
            this.tabPageIDListDigital.Tag = "1";
            this.tabPageIDListDigital.Text = "デジタルIDリスト";
            // 
            // tabPageIDListAnalog
            // 
            this.tabPageIDListAnalog.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageIDListAnalog.Location = new System.Drawing.Point(4, 22);
            this.tabPageIDListAnalog.Name = "tabPageIDListAnalog";
            this.tabPageIDListAnalog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIDListAnalog.Size = new System.Drawing.Size(738, 565);
            this.tabPageIDListAnalog.TabIndex = 3;
            this.tabPageIDListAnalog.Tag = "2";
            this.tabPageIDListAnalog.Text = "アナログIDリスト";
            // 
            // tabPageEncryption
            // 
            this.tabPageEncryption.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageEncryption.Location = new System.Drawing.Point(4, 22);
            this.tabPageEncryption.Name = "tabPageEncryption";
            this.tabPageEncryption.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEncryption.Size = new System.Drawing.Size(738, 565);
            this.tabPageEncryption.TabIndex = 4;
            this.tabPageEncryption.Tag = "3";
            this.tabPageEncryption.Text = "秘話コードリスト";
            // 
            // tabPageIncomAlloc
            // 
            this.tabPageIncomAlloc.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageIncomAlloc.Location = new System.Drawing.Point(4, 22);
            this.tabPageIncomAlloc.Name = "tabPageIncomAlloc";
            this.tabPageIncomAlloc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIncomAlloc.Size = new System.Drawing.Size(738, 565);
            this.tabPageIncomAlloc.TabIndex = 5;
            this.tabPageIncomAlloc.Tag = "4";
            this.tabPageIncomAlloc.Text = "着信動作リスト";
            // 
            // tabPageShortMessage
            // 
            this.tabPageShortMessage.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageShortMessage.Location = new System.Drawing.Point(4, 22);
            this.tabPageShortMessage.Name = "tabPageShortMessage";
            this.tabPageShortMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageShortMessage.Size = new System.Drawing.Size(738, 565);
            this.tabPageShortMessage.TabIndex = 6;
            this.tabPageShortMessage.Tag = "5";
            this.tabPageShortMessage.Text = "ショートメッセージリスト";
            // 
            // tabPageSimplicityMenu
            // 
            this.tabPageSimplicityMenu.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageSimplicityMenu.Location = new System.Drawing.Point(4, 22);
            this.tabPageSimplicityMenu.Name = "tabPageSimplicityMenu";
            this.tabPageSimplicityMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSimplicityMenu.Size = new System.Drawing.Size(738, 565);
            this.tabPageSimplicityMenu.TabIndex = 7;
            this.tabPageSimplicityMenu.Tag = "6";
            this.tabPageSimplicityMenu.Text = "簡易メニュー設定";
            // 
            // tabPageExpansionMenu
            // 
            this.tabPageExpansionMenu.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageExpansionMenu.Location = new System.Drawing.Point(4, 22);
            this.tabPageExpansionMenu.Name = "tabPageExpansionMenu";
            this.tabPageExpansionMenu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExpansionMenu.Size = new System.Drawing.Size(738, 565);
            this.tabPageExpansionMenu.TabIndex = 8;
            this.tabPageExpansionMenu.Tag = "7";
            this.tabPageExpansionMenu.Text = "拡張メニュー設定";
            // 
            // tabPageRadioInformation
            // 
            this.tabPageRadioInformation.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageRadioInformation.Location = new System.Drawing.Point(4, 22);
            this.tabPageRadioInformation.Name = "tabPageRadioInformation";
            this.tabPageRadioInformation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRadioInformation.Size = new System.Drawing.Size(738, 565);
            this.tabPageRadioInformation.TabIndex = 9;
            this.tabPageRadioInformation.Tag = "8";
            this.tabPageRadioInformation.Text = "無線機情報";
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1302, 736);
            this.Controls.Add(this.panelStartB);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStripStart);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripStart;
            this.Name = "MainFrame";
            this.Text = "GALVORIO24";
            this.Load += new System.EventHandler(this.MainFrame_Load);
            this.menuStripStart.ResumeLayout(false);
            this.menuStripStart.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelStartB.ResumeLayout(false);
            this.splitContainerTreeView.Panel1.ResumeLayout(false);
            this.splitContainerTreeView.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTreeView)).EndInit();
            this.splitContainerTreeView.ResumeLayout(false);
            this.splitContainerTreeList.Panel1.ResumeLayout(false);
            this.splitContainerTreeList.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTreeList)).EndInit();
            this.splitContainerTreeList.ResumeLayout(false);
            this.tabControlList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStripStart;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.StatusStrip statusStripMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelSerialNo;
        private System.Windows.Forms.Label labelFreqBand;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelModelName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelDSPVer;
        private System.Windows.Forms.Label labelCPUVer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrintPrint;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrintToFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPrintPrev;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCOM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPast;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDisplay;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolBar;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStatusBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTransfer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemReadFromRadio;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemProgramToRadio;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelMem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpSearch;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAboutVersion;
        private System.Windows.Forms.ToolStripButton toolStripButtonMenuItemNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonMenuItemOpen;
        private System.Windows.Forms.ToolStripButton toolStripButtonMenuItemSave;
        private System.Windows.Forms.ToolStripButton toolStripButtonMenuItemPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripButtonMenuItemCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonMenuItemPast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton toolStripButtonMenuItemProgramToRadio;
        private System.Windows.Forms.ToolStripButton toolStripButtonMenuItemReadFromRadio;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton toolStripButtonTopic;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMainItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSubDisplay;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTopic;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdjust;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelComDisp;
        private System.Windows.Forms.Panel panelStartB;
        private System.Windows.Forms.SplitContainer splitContainerTreeView;
        private TreeViewEx treeViewStart;
        private System.Windows.Forms.SplitContainer splitContainerTreeList;
        private System.Windows.Forms.Panel panelTreeForm;
        private System.Windows.Forms.TabControl tabControlList;
        private System.Windows.Forms.TabPage tabPageChList;
        private System.Windows.Forms.TabPage tabPageIDListDigital;
        private System.Windows.Forms.TabPage tabPageIDListAnalog;
        private System.Windows.Forms.TabPage tabPageEncryption;
        private System.Windows.Forms.TabPage tabPageIncomAlloc;
        private System.Windows.Forms.TabPage tabPageShortMessage;
        private System.Windows.Forms.TabPage tabPageSimplicityMenu;
        private System.Windows.Forms.TabPage tabPageExpansionMenu;
        private System.Windows.Forms.TabPage tabPageRadioInformation;
    }
}
