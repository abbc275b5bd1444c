/*
 * Main window of the settings editor for a radio: a tree on the left picks a settings form shown
 * in panelTreeForm, and a tab control on the right shows list forms, one per tab page. Forms are
 * created by reflection from class names in the LanreVel namespace and cached in _createForm under
 * those names. Switching hides the current form and shows the cached one instead of rebuilding it.
 * Initialize disposes every cached form and rebuilds the tree, the tabs and the header labels from
 * the data in memory, and New, Open and Read from radio all end by calling it. The menu and
 * toolbar handlers drive file, print, COM port and serial radio operations, and analog data are
 * converted before every save or write.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainFrame : Form
    {
        /// <summary>
        /// メイン画面タブコントロールの識別子
        /// </summary>
        internal enum TabControlListItem
        {
            /// <summary>
            /// Members 0 to 8 equal the Tag strings "0" to "8" set on the nine list tab pages, and
            /// a parsed Tag is cast straight to this enum. IDSetDigitalEx = 20 is no Tag at all: it
            /// is chosen in place of IDSetDigital when the digital expansion flag is set, and its
            /// form is placed in the same tab page.
            /// </summary>
            Channel = 0,            // チャンネル設定
            IDSetDigital,           // デジタルID設定
            IDSetAnalog,            // アナログID設定
            EncryptionSet,          // 秘話コード設定
            IncomAlloc,             // 着信動作設定
            ShortMessage,           // ショートメッセージ
            SimplicityMenu,         // 簡易メニュー設定
            ExpansionMenu,          // 拡張メニュー設定
            RadioInfomation,        // 無線機情報
            IDSetDigitalEx = 20,    // デジタルID設定(連番)
        }

        /// <summary>
        /// 表示中の表示フォーム
        /// </summary>
        private Form _dispForm = null;
        /// <summary>
        /// _dispForm tracks the form shown in panelTreeForm on the tree side, and _dispTabListForm
        /// tracks the list form last shown in a tab page; each is hidden before another form takes
        /// its place.
        /// </summary>
        private Form _dispTabListForm = null;

        /// <summary>
        /// 各画面の保持
        /// </summary>
        private Dictionary<string, Form> _createForm = new Dictionary<string, Form>();

        /// <summary>
        /// タブページ　コントロールの管理
        /// </summary>
        private TabPageManager _tabPageManager;
        /// <summary>
        /// Maps each list id to a form class name. The names are resolved by reflection in the
        /// LanreVel namespace and double as keys in _createForm.
        /// </summary>
        internal readonly Dictionary<TabControlListItem, string> _listFormControls;

        /// <summary>
        /// TreeView　リストの保持
        /// </summary>
        private readonly Dictionary<string, string[]> _subControls = new Dictionary<string, string[]>();
        /// <summary>
        /// Maps each root caption of the tree to the form shown when that root itself is selected,
        /// and makeTreeViewStart builds one root node per entry in the order the dictionary
        /// enumerates. Common, Digital and Emergency all map to FormTreeEmpty, and because
        /// _createForm is keyed by form name, those three roots share one cached instance.
        /// </summary>
        private readonly Dictionary<string, string> _mainControls;

        /// <summary>
        /// リフレッシュ実行有無　ブリンク回避用フラグ
        /// </summary>
        public Byte RefreshMode { get; set; } = 0xFF;
        /// <summary>
        /// Index of the selected child node within its parent, or -1 when a root node is selected;
        /// treeViewStart_AfterSelect sets it before the matching form is shown.
        /// </summary>
        internal int SelectedSubID { get; set; }

        /// <summary>
        /// The parameterless constructor starts in GALVORIO24 mode with normal startup.
        /// </summary>
        public MainFrame() : this(GALVORIOUtility.StartupMode.GALVORIO24, GALVORIOUtility.StartupType.Normal) { }

        /// <summary>
        /// Only the startup type affects the menus here, by turning on the adjustment item; the
        /// name tables must be filled in this constructor because every later tree and tab lookup
        /// reads them.
        /// </summary>
        internal MainFrame(GALVORIOUtility.StartupMode startupMode, GALVORIOUtility.StartupType startupType)
        {
            InitializeComponent();

            // ツリー項目
            _mainControls = new Dictionary<string, string>()
            {
                { GALVORIOResources.MenuCommon, typeof(FormTreeEmpty).Name },       // 共通設定
                { GALVORIOResources.MenuCom, typeof(FormTreeCom).Name },       // 通信条件
                { GALVORIOResources.MenuDigital, typeof(FormTreeEmpty).Name },       // デジタル条件
                { GALVORIOResources.MenuAnalog, typeof(FormTreeAnalog).Name },       // アナログ条件
                { GALVORIOResources.MenuPA, typeof(FormTreePA).Name },  // P/A機能設定
                { GALVORIOResources.MenuScan, typeof(FormTreeScan).Name },       // スキャン
            };

            // Keys are resource captions that later serve as node names and lookup keys, so each
            // must be distinct; Dictionary.Add throws on a duplicate.
            _mainControls.Add(GALVORIOResources.MenuKeyMobil, typeof(FormTreeKeyMobil).Name);        //キーモバイル
            _mainControls.Add(GALVORIOResources.MenuEmergency, typeof(FormTreeEmpty).Name);    //緊急呼
            _mainControls.Add(GALVORIOResources.MenuPassword, typeof(FormTreePassword).Name); //パスワード

            // TabPageInfos is indexed by the Tag id throughout this class. Pages are therefore
            // found by id and not by their current position, which shifts when modelFuncSet
            // removes pages.
            _tabPageManager = new TabPageManager(tabControlList);

            // リスト項目
            _listFormControls = new Dictionary<TabControlListItem, string>()
            {
                { TabControlListItem.Channel,          typeof(FormChannel).Name },             // チャンネル設定
                { TabControlListItem.IDSetDigital,     typeof(FormIDSetDigital).Name },        // デジタルID設定
                { TabControlListItem.IDSetAnalog,      typeof(FormIDSetAnalog).Name },         // アナログID設定
                { TabControlListItem.EncryptionSet,    typeof(FormEncryptionSet).Name },       // 秘話コード設定
                { TabControlListItem.IncomAlloc,       typeof(FormIncomAlloc).Name },          // 着信動作設定
                { TabControlListItem.ShortMessage,     typeof(FormShortMessage).Name },        // ショートメッセージ
                { TabControlListItem.SimplicityMenu,   typeof(FormSimplicityMenu).Name },      // 簡易メニュー設定
                { TabControlListItem.ExpansionMenu,    typeof(FormExpansionMenu).Name },       // 拡張メニュー設定
                { TabControlListItem.RadioInfomation,  typeof(FormRadioInfomation).Name },     // 無線機情報
                { TabControlListItem.IDSetDigitalEx,   typeof(FormIDSetDigitalExp).Name },     // デジタルID設定(連番)
            };



            // 表示しない項目をここで消す
            //system 設定に逃がしておいてかまわないもの
            toolStripMenuItemRestore.Visible = false;  // 戻る
            ToolStripMenuItemSubDisplay.Visible = false;     // サブ表示
            // The adjustment item and its separator start hidden; only the ADJ startup type below
            // shows the item again, and the separator stays hidden either way.
            toolStripMenuItemAdjust.Visible = false;    // 調整
            toolStripSeparator11.Visible = false;      // セパレータ


            if (startupType == GALVORIOUtility.StartupType.ADJ)
            {
                // 調整画面表示 
                toolStripMenuItemAdjust.Visible = true;
            }

            //リソースに定義しておいてかまわないもの
            toolStripMenuItemPrintPrint.Visible = true;         // 印刷メニュー
            toolStripMenuItemPrintPrev.Visible = true;          // 印刷プレビユーメニュー
            toolStripButtonMenuItemPrint.Visible = true;        // 印刷メニュー
            toolStripMenuItemPrintToFile.Visible = true;        // ファイル作成
            toolStripMenuItemHelpSearch.Visible = true;         // ヘルプメニュー
            toolStripButtonTopic.Visible = true;                // ヘルプメニュー


            // デジタルIDリストの表示フォームの連番IDの設定
            TabControlListIDSetDigitalSet();

            // サブメニュー
            makeTreeViewStartItem();

        }

        /// <summary>
        /// サブメニュー項目リスト作成
        /// </summary>
        private void makeTreeViewStartItem()
        {
            // 共通設定
            string[] makeStrList =
            {
                typeof(FormTreeView).Name,          // 画面
                typeof(FormTreeLED).Name,           // LED
                typeof(FormTreeAlarm).Name,         // アラーム
                typeof(FormTreeAudio).Name,         // 音声
                typeof(FormTreeCommonOther).Name,      // その他
                typeof(FormTreeMemoryCh).Name,      // メモリーCH
            };
            // Each array must list form names in the same order as the child captions from
            // makeTreeViewSubMenu, because treeViewStart_AfterSelect picks the form by the child's
            // index. Example: LED is the second child under Common, so it has index 1 and maps to
            // FormTreeLED.
            _subControls.Add(GALVORIOResources.MenuCommon, makeStrList);

            // This test and the one in makeTreeViewSubMenu both check DigitalCUE and put CUE last.
            // The digital form array and the digital child nodes therefore have the same length, 8
            // with CUE and 7 without.
            if (GALVORIOUtility.DigitalCUE)
            {
                makeStrList = new string[]
                {
                typeof(FormTreeDigitalBasic).Name,          // 基本
                typeof(FormTreeDigitalEncryption).Name,     // 秘話
                typeof(FormTreeDigitalIndividual).Name,     // 個別
                typeof(FormTreeDigitalCall).Name,           // 呼び出し
                typeof(FormTreeDigitalGPS).Name,            // GPS
                typeof(FormTreeDigitalRemote).Name,         // リモート
                typeof(FormTreeDigitalARTS).Name,           // ARTS
                typeof(FormTreeDigitalCUE).Name,            // CUE
                };
            }
            else
            {
                makeStrList = new string[]
                {
                typeof(FormTreeDigitalBasic).Name,          // 基本
                typeof(FormTreeDigitalEncryption).Name,     // 秘話
                typeof(FormTreeDigitalIndividual).Name,     // 個別
                typeof(FormTreeDigitalCall).Name,           // 呼び出し
                typeof(FormTreeDigitalGPS).Name,            // GPS
                typeof(FormTreeDigitalRemote).Name,         // リモート
                typeof(FormTreeDigitalARTS).Name,           // ARTS
                };
            }
            _subControls.Add(GALVORIOResources.MenuDigital, makeStrList);

            // 緊急呼
            makeStrList = new string[]
            {
                typeof(FormTreeEmgBasic).Name,          // 基本
                typeof(FormTreeEmgLone).Name,           // ローンワーカー
                typeof(FormTreeEmgManDown).Name,        // マンダウン
            };
            // Called only from the constructor; a second call would throw, because Add rejects
            // keys already present.
            _subControls.Add(GALVORIOResources.MenuEmergency, makeStrList);
        }

        /// <summary>
        /// 起動時の設定
        /// </summary>
        internal bool Initialize()
        {
            if (_dispForm != null)
            {
                _dispForm.Refresh();
            }
            //Icon設定
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // The window icon and the write-to-radio button image are reloaded from embedded
            // resources on each call, replacing those set when the form was built.
            System.IO.Stream stream = myAssembly.GetManifestResourceStream("LanreVel.GARNETIA.ico");
            Icon = new System.Drawing.Icon(stream);

            //Image設定
            System.IO.Stream stream6 = myAssembly.GetManifestResourceStream("LanreVel.downGARNETIA.png");
            toolStripButtonMenuItemProgramToRadio.Image = (Image)new Bitmap(stream6);

            // サブ項目削除
            foreach (var item in _createForm.Keys)
            {
                // Every cached tree and list form is disposed so all of them are rebuilt from the
                // data now in memory after new, open or read. A cell still in edit ends its edit on
                // dispose, so the write-back is off first and the old value stays out of the new data.
                if (_createForm[item] is ListFormBase listForm) listForm.Initializing = true;
                if (_createForm[item] is TreeFormBase treeForm) treeForm.Initializing = true;
                panelStartB.Controls.Remove(_createForm[item]);
                _createForm[item].Dispose();
            }

            // After the loop no cached form remains, so every form is created fresh on its next
            // use. _dispForm is cleared here, and _dispTabListForm is reassigned when
            // DataGridView_Init shows the channel list.
            _createForm.Clear();
            _dispForm = null;

            // 先頭の画面を開くように設定
            TitleLabelDisp();       // タイトルラベル表示
            // The order matters. DataGridView_Init selects tab 0 and recreates the channel list,
            // and makeTreeViewStart rebuilds the nodes that treeViewStartInit then selects. That
            // selection raises AfterSelect and recreates the first tree form.
            DataGridView_Init();    // DataGridView表示関連の設定
            makeTreeViewStart();    // TreeViewリスト作成
            treeViewStartInit();
            // modelFuncSet has to run after makeTreeViewStart, because it removes the analog node
            // by name from the freshly built tree.
            modelFuncSet();

            // The caption shows the file path only when one is set; New and Read from radio clear
            // the path, so both end with the plain caption.
            if (string.IsNullOrEmpty(GALVORIOFileControl.FilePath))
            {
                this.Text = GALVORIOUtility.CaptionStart;
            }
            else
            {
                // 保存時と同じ「パス - キャプション」（TytleFileFormat はファイルフィルタの文字列）
                this.Text = GALVORIOFileControl.FilePath + " - " + GALVORIOUtility.CaptionStart;
            }

            return true;
        }

        /// <summary>
        /// Runs on every Initialize. The analog node and page are removed when analog mode is off,
        /// while the encryption page is removed in all cases, so it can't be selected in the tab
        /// control.
        /// </summary>
        private void modelFuncSet()
        {
            // アナログがない場合、リストも消去する。
            if (!GALVORIOUtility.AnalogMode)
            {
                tabControlList.TabPages.Remove(tabPageIDListAnalog);
                treeViewStart.Nodes[GALVORIOResources.MenuAnalog].Remove();
            }

            // 秘話がない場合、リストも消去する。
            tabControlList.TabPages.Remove(tabPageEncryption);
        }

        /// <summary>
        /// TreeView項目作成
        /// </summary>
        private void makeTreeViewStart()
        {
            // TreeView　クリア
            treeViewStart.Nodes.Clear();

            // 項目読み込み
            foreach (var item in _mainControls.Keys)
            {
                // 親
                TreeNode node1 = new TreeNode(item);
                // Node Name equals the caption, so the Nodes[key] lookup in modelFuncSet and the
                // _mainControls and _subControls lookups by item.Name find their entries.
                node1.Name = item;
                treeViewStart.Nodes.Add(node1);

                // 親に対応する子の追加
                foreach (var subitem in makeTreeViewSubMenu(item))
                {
                    TreeNode subNode = new TreeNode(subitem);
                    // Child names repeat across parents, for example Basic under both Digital and
                    // Emergency; the form is chosen by index, not by this name.
                    subNode.Name = subitem;
                    node1.Nodes.Add(subNode);
                }
            }

            treeViewStart.SelectedImageIndex = 0;
            treeViewStart.Focus();
        }

        /// <summary>
        /// TreeView項目作成
        /// </summary>
        private List<string> makeTreeViewSubMenu(string mainMenu)
        {
            // Returns an empty list for the Com, Analog, PA, Scan, KeyMobil and Password roots, so
            // those become leaf nodes that show only their own form.
            List<string> subMagMenuList = new List<string>();

            // 共通設定リストの作成
            if (mainMenu == GALVORIOResources.MenuCommon)
            {
                subMagMenuList.Add(GALVORIOResources.TreeTitleView);         // 表示
                subMagMenuList.Add(GALVORIOResources.TreeTitleLED);          // LED
                subMagMenuList.Add(GALVORIOResources.TreeTitleAlarm);        // アラーム
                subMagMenuList.Add(GALVORIOResources.TreeTitleAudio);        // オーディオ
                subMagMenuList.Add(GALVORIOResources.TreeTitleCommonOther);  // その他
                subMagMenuList.Add(GALVORIOResources.TreeTitleMemoryCh);     // メモリーCH
            }else if (mainMenu == GALVORIOResources.MenuDigital)
            {
                subMagMenuList.Add(GALVORIOResources.TreeTitleBasic);        // 基本
                subMagMenuList.Add(GALVORIOResources.TreeTitleEncryption);   // 秘話
                subMagMenuList.Add(GALVORIOResources.TreeTitleIndividual);   // 個別
                subMagMenuList.Add(GALVORIOResources.TreeTitleCall);         // 呼び出し
                subMagMenuList.Add(GALVORIOResources.TreeTitleGPS);          // GPS
                subMagMenuList.Add(GALVORIOResources.TreeTitleRemote);       // リモート
                subMagMenuList.Add(GALVORIOResources.TreeTitleArts);         // ARTS
                if (GALVORIOUtility.DigitalCUE)
                {
                    subMagMenuList.Add(GALVORIOResources.TreeTitleCUE);      // CUE
                }
            }else if(mainMenu == GALVORIOResources.MenuEmergency)
            {
                subMagMenuList.Add(GALVORIOResources.TreeTitleBasic);        // 基本
                subMagMenuList.Add(GALVORIOResources.TreeTitleLoanworker);   // ローンワーカー
                subMagMenuList.Add(GALVORIOResources.TreeTitleManDown);      // マンダウン
            }

            return subMagMenuList;
        }

        public TreeFormBase GetTreeForm(string formName)
        {
            // Returns only a cached instance and never creates one. The result is null for a name
            // not loaded yet or not a type in the LanreVel namespace.
            TreeFormBase getForm = null;

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Type type = myAssembly.GetType("LanreVel." + formName);
            if (type != null)
            {
                if (_createForm.ContainsKey(formName))
                {
                    getForm = _createForm[formName] as TreeFormBase;
                }
            }

            return getForm;
        }

        /// <summary>
        /// チャネル設定・デジタルID設定・アナログID設定・秘話コード設定・着信動作設定・のフォーム名を取得
        /// </summary>
        public List<string> GetTreeFormList()
        {
            var ret = new List<string>();

            // Walks the current root nodes, so a root removed by modelFuncSet adds nothing. Each
            // root adds its own form name, then its child form names in child order, and the
            // result can hold a name more than once: FormTreeEmpty appears for Common, Digital and
            // Emergency.
            foreach (TreeNode item in treeViewStart.Nodes)
            {
                ret.Add(_mainControls[item.Name]);

                if (item.Nodes.Count != 0)
                {
                    // Only Common, Digital and Emergency get children, and each of them has an
                    // entry in _subControls, so this lookup finds one.
                    string[] strNames = _subControls[item.Name];
                    for (int i = 0; i < strNames.Length; i++)
                    {
                        ret.Add(strNames[i]);
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// TreeViewのフォーム作成呼出し
        /// </summary>
        public TreeFormBase TreeFormLoad(string formName)
        {

            // Always creates a new instance without consulting the cache. _createForm.Add throws
            // if formName is already cached, so only a name not yet loaded may be passed; an
            // unknown type name returns null.
            Form dispForm = null;

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Type type = myAssembly.GetType("LanreVel." + formName);
            if (type != null)
            {
                // リスト作成
                dispForm = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance, null, null, null) as Form;
                _createForm.Add(formName, dispForm);

                // TopLevel must be false before the form goes into the panel, since WinForms
                // refuses to add a top-level form as a child control.
                dispForm.TopLevel = false;
                this.panelTreeForm.Controls.Add(dispForm);
                dispForm.FormBorderStyle = FormBorderStyle.None;
                dispForm.TransparencyKey = System.Drawing.SystemColors.Control;
                dispForm.Dock = System.Windows.Forms.DockStyle.Fill;

                dispForm.Show();        // 表示順はFormChannelより後に呼ぶこと

                // The form is shown once so it is fully created, then hidden unless it is the form
                // on display, which loads it without taking over the panel.
                if (_dispForm != dispForm) dispForm.Hide();
            }

            return dispForm as TreeFormBase;
        }

        /// <summary>
        /// Counts only the pages still in the control, so after modelFuncSet it is smaller than the
        /// number of list ids. Valid indexes for GetListForm run from 0 to this count minus one.
        /// </summary>
        public int GetListFormTabIndexMax()
        {
            return tabControlList.TabCount;
        }

        /// <summary>ラベル表示用処理</summary>
        private void TitleLabelDisp()
        {
            // Fills the header labels from the model and version data; Initialize and Load both
            // call it, so the labels follow the data after New, Open or Read.
            ModelInfoDao modelDao = new ModelInfoDao();
            ModelInfo data = modelDao.GetTitleDispData();

            this.labelSerialNo.Text = data.SerialNo;
            this.labelModelName.Text = data.ModelName;
            this.labelFreqBand.Text = data.FreqBand;
            this.labelType.Text = data.Type;

            VersionDao verDao = new VersionDao();
            VersionInfo ver = verDao.GetTitleDispData();
            this.labelCPUVer.Text = ver.CPUVer;
            this.labelDSPVer.Text = ver.DSPVer;
        }

        /// <summary>
        /// メイン画面　フォームロード
        /// </summary>
        private void MainFrame_Load(object sender, EventArgs e)
        {
            // Load repeats part of Initialize; treeViewStartInit below needs the tree to already
            // have a first root with a child.
            DataGridView_Init();    // DataGridView表示関連の設定
            TitleLabelDisp();       // タイトルラベル表示

            // COMステータス処理
            this.toolStripStatusLabelComDisp.Spring = true;	// 均等にサイズを広げる
            this.toolStripStatusLabelComDisp.TextAlign = ContentAlignment.MiddleRight;	// テキストを右揃えにする

            // The COM port string stored in the registry is shown as it is;
            // toolStripMenuItemCOM_Click reads it again after the port dialog closes.
            string com = (string)GALVORIOUtility.GetRegistoryData(GALVORIOUtility.RegistoryDataType.COMPort);
            this.toolStripStatusLabelComDisp.Text = com;

            //TreeViewの先頭設定
            treeViewStartInit();
        }

        /// <summary>
        /// DataGridView表示関連の設定
        /// </summary>
        private void DataGridView_Init()
        {
            //TabControlの先頭設定
            tabControlList.SelectedIndex = 0;
            // This explicit call shows FormChannel even when index 0 was already selected and no
            // SelectedIndexChanged fires, as happens after Initialize has cleared the cache.
            tabControlListDisp(tabPageChList, "FormChannel");
        }

        /// <summary>
        /// TabControlリスト作成 
        /// </summary>
        private void tabControlList_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControlListSet();
        }

        /// <summary>
        /// TabControlリスト作成 
        /// </summary>
        private void tabControlListSet()
        {
            // The id comes from the page's Tag, not its position. Example with analog on: index 2
            // has Tag "2", id IDSetAnalog, so FormIDSetAnalog is shown. With analog off, the page
            // at index 2 has Tag "4", which is IncomAlloc.
            var tabListIndex = tabControlList.SelectedIndex;
            int _id = Convert.ToUInt16(tabControlList.TabPages[tabListIndex].Tag);

            // A Tag outside the enum ends the handler and leaves the shown list unchanged.
            if (!Enum.IsDefined(typeof(TabControlListItem), _id)) return;

            // デジタルIDリストは連番か否かでフォームの切換を行う
            if (_id == (UInt16)TabControlListItem.IDSetDigital)
            {
                TabControlListIDSetDigitalSet();
                return;
            }

            // 画面生成１回呼び出し
            tabControlListDisp(_tabPageManager.TabPageInfos[_id].TabPage, _listFormControls[(TabControlListItem)_id]);
        }

        /// <summary>
        /// デジタルIDリストの表示フォームの連番IDの設定
        /// </summary>
        public void TabControlListIDSetDigitalSet()
        {
            // Returns at once unless the selected page carries the digital ID Tag, so calling it
            // while another page is selected has no effect.
            var tabListIndex = tabControlList.SelectedIndex;
            var _id = Convert.ToUInt16(tabControlList.TabPages[tabListIndex].Tag);

            // デジタルIDリストに限定して通す
            if (_id != (UInt16)TabControlListItem.IDSetDigital) return;

            DCRSetDataDao dao = new DCRSetDataDao();
            // The flag is read from the data on every call, so toggling it and calling again swaps
            // between FormIDSetDigital and FormIDSetDigitalExp in the same tab page. Both stay
            // cached under their own names, and tabControlListDisp hides the one shown before.
            Boolean exUsed = (Boolean)dao.GetItemData(DCRSetDataDao.DaoItemId.DigitalExpansionUsed);
            if (exUsed)
            {
                // 画面生成１回呼び出し
                tabControlListDisp(_tabPageManager.TabPageInfos[_id].TabPage, _listFormControls[TabControlListItem.IDSetDigitalEx]);
            }
            else
            {
                // 画面生成１回呼び出し
                tabControlListDisp(_tabPageManager.TabPageInfos[_id].TabPage, _listFormControls[TabControlListItem.IDSetDigital]);
            }
        }

        /// <summary>
        /// 選択されたリストフォームの表示
        /// </summary>
        /// <param name="tabData">リストページ</param>
        /// <param name="controlName">フォーム名</param>
        private void tabControlListDisp(TabPage tabData, string controlName)
        {
            //１つ前のフォームを非表示にする
            if (_dispTabListForm != null)
            {
                _dispTabListForm.Hide();
            }

            //指定されたフォームを前面に表示する
            ListFormBase openForm;
            ListFormDisp(tabData, controlName, out openForm);

            // ListFormDisp gives null when the name is not a type in LanreVel; the previous form
            // then stays hidden, and _dispTabListForm keeps pointing at it.
            if (openForm == null) return;

            _dispTabListForm = openForm;

            // 予め保存されているカラム表示とチェックボックス表示状態。
            // 変えてた場合、以後戻ってくるまでは保存された中を表示する
            string colDisp = string.Empty;

            GALVORIOXmlFileControl xmlIf = new GALVORIOXmlFileControl();
            // The saved layout is looked up by form name, so the two digital ID forms keep
            // separate layouts. It is applied every time the form is shown, whenever
            // ReadDispColums finds one.
            if (xmlIf.ReadDispColums(controlName, ref colDisp))
            {
                colDisp += ",";
                FormListItemSet dispTmp = new FormListItemSet();
                dispTmp.UpdateDgvDisplay(openForm.DgvDataSet, colDisp);
            }

            // For a cached form, ListFormDisp has already refreshed it and cleared the flag, so
            // this refresh applies only to a newly created form whose flag is set.
            if (openForm.RefreshFlag == true) _dispTabListForm.Refresh();       // リストリフレッシュ表示
        }

        /// <summary>
        /// リスト項目の生成及び切換処理
        /// </summary>
        /// <param name="tabData">リストタブ</param>
        /// <param name="controlName">フォーム名</param>
        /// <param name="dispForm">切替先画面</param>
        /// <returns>true：新規</returns>
        public bool ListFormDisp(TabPage tabData, string controlName, out ListFormBase dispForm)
        {
            // Returns true only when the form was created in this call, and both paths end with
            // the form shown. tabData is used only at creation, so a cached form stays in the page
            // it was first added to.
            dispForm = null;

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Type type = myAssembly.GetType("LanreVel." + controlName);

            if (type == null) return false;

            bool isNew = false;

            //フォームが存在すれば、表示する
            if (_createForm.ContainsKey(controlName))
            {
                dispForm = (ListFormBase)_createForm[controlName];

                //フォームを表示する
                dispForm.Show();

                //追加された項目の修正の場合は更新する
                if (dispForm.RefreshFlag)
                {
                    // A cached form marked by UpdateListReDisplay is refreshed on its next show,
                    // and the mark is cleared so the refresh happens once.
                    dispForm.Refresh();
                    dispForm.RefreshFlag = false;
                }
            }
            else
            {
                //フォームが存在しない場合

                //フォームを作成します
                var tabForm = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance, null, null, null);
                dispForm = tabForm as ListFormBase;
                _createForm.Add(controlName, (Form)tabForm);

                dispForm.TopLevel = false;
                // The new form is docked into the page passed in; both digital ID forms land in
                // the digital ID page this way.
                tabData.Controls.Add(dispForm);
                dispForm.FormBorderStyle = FormBorderStyle.None;
                dispForm.TransparencyKey = System.Drawing.SystemColors.Control;     // tabPageと下線の同期をとる
                dispForm.Dock = DockStyle.Fill;

                //フォームを表示する
                dispForm.Show();

                isNew = true;
            }

            return isNew;
        }

        /// <summary>
        /// Indexからリストの識別子を求める
        /// </summary>
        /// <param name="tabIndex">タブのIndex</param>
        /// <param name="tabName">タブ名</param>
        /// <param name="dispForm">画面</param>
        public bool GetListForm(int tabIndex, out string tabName, out ListFormBase dispForm)
        {
            dispForm = null;
            tabName = string.Empty;

            // tabIndex is a position in the current page list, turned into a list id through the
            // Tag as in tabControlListSet; GetListFormTabIndexMax gives the upper bound.
            int tabColIndex = Convert.ToUInt16(tabControlList.TabPages[tabIndex].Tag);

            if (!Enum.IsDefined(typeof(TabControlListItem), tabColIndex)) return false;

            var tabPage = _tabPageManager.TabPageInfos[tabColIndex].TabPage;
            tabName = tabPage.Text;
            string controlName = _listFormControls[(TabControlListItem)tabColIndex];

            if (tabColIndex == (UInt16)TabControlListItem.IDSetDigital)
            {
                // デジタルIDリストの場合はデータベースのデジタル拡張フラグから
                // フォームを選択する
                DCRSetDataDao dcrDao = new DCRSetDataDao();
                // Uses the same expansion test as TabControlListIDSetDigitalSet, so this returns
                // the form that page would show.
                if ((Boolean)dcrDao.GetItemData(DCRSetDataDao.DaoItemId.DigitalExpansionUsed))
                {
                    controlName = _listFormControls[TabControlListItem.IDSetDigitalEx];
                }
            }

            // 画面生成１回呼び出し
            bool isNewForm = ListFormDisp(tabPage, controlName, out dispForm);

            if (dispForm == null) return false;

            // Only a newly created form is refreshed here, because a cached one was handled inside
            // ListFormDisp. The form is shown in its page, but _dispTabListForm is not changed.
            if (isNewForm == true) dispForm.Refresh();          // 新規追加の際にリフレッシュ表示

            return true;
        }

        /// <summary>
        /// リストの再表示フラグ設定
        /// </summary>
        /// <param name="controlName">フォーム名</param>
        public void UpdateListReDisplay(string controlName, Byte mode = 0xFF)
        {
            // The shown form is matched by its Text against controlName, not by its cache key. On
            // a match, RefreshMode takes the given mode (default 0xFF) before the form is
            // refreshed at once, and it keeps that value afterwards. Otherwise a cached form is
            // only marked, so ListFormDisp refreshes it on its next show, and a name never loaded
            // is ignored.
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Type type = myAssembly.GetType("LanreVel." + controlName);

            if (type == null) return;

            //フォームが存在する場合は、CreateFormにあるFormに再表示フラグを設定する
            if (_dispTabListForm.Text.Equals(controlName))    // フォーム名による判別
            {
                //再表示
                RefreshMode = mode;
                _dispTabListForm.Refresh();

                // 現在表示中の為
                var findObject = (ListFormBase)_createForm[controlName];
                // The matching branch indexes _createForm without a check, so the shown form must
                // be cached under controlName, as every form shown through ListFormDisp is.
                findObject.RefreshFlag = false;
            }
            else
            {
                if (_createForm.ContainsKey(controlName))
                {
                    var findObject = (ListFormBase)_createForm[controlName];
                    findObject.RefreshFlag = true;
                }
            }
        }

        /// <summary>
        /// treeViewStart 初期フォーカス設定
        /// </summary>
        private void treeViewStartInit()
        {
            // 先頭フォーカス
            treeViewStart.SelectedNode = treeViewStart.Nodes[0].Nodes[0];

            // Setting SelectedNode above raises AfterSelect, which shows the first child's form.
            // It needs the first root node to have at least one child, or the indexer throws.
            if (treeViewStart.SelectedNode != null)
            {
                treeViewStart.SelectedNode.Expand();
            }
        }

        /// <summary>
        /// TreeViewノードの選択のイベント処理 指定されたフォームを前面に表示する
        /// </summary>
        private void treeViewStart_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only two levels exist. A root shows its _mainControls form with SelectedSubID set to
            // -1, and a child shows _subControls[parent][index]. A deeper node would leave the
            // name null, and UpdateTreeDisplay would then only hide the current form.
            string dispControlName = null;

            TreeNode Selected = treeViewStart.SelectedNode;

            TreeNode root = Selected.Parent;
            TreeNode rootUp = null;
            if (root != null)
            {
                rootUp = root.Parent;
            }

            // rootはnullか・・・
            if ((rootUp == null) && (root == null))
            {
                SelectedSubID = -1;
                dispControlName = _mainControls[Selected.Name];
            }
            else if (rootUp == null && root != null)
            {
                // Example: selecting Alarm, the third child of Common, gives index 2 and
                // FormTreeAlarm.
                SelectedSubID = Selected.Index;
                dispControlName = _subControls[root.Name][SelectedSubID];
            }

            UpdateTreeDisplay(dispControlName);
        }

        /// <summary>
        /// 他の画面の設定／設定条件を引き継ぐTreeViewノードの選択イベント処理（簡易メニュ・拡張メニュ）
        /// 指定されたフォームを前面に表示する
        /// </summary>
        /// <param name="controlName"></param>
        internal int UpdateTreeDisplay(string controlName)
        {
            //現在表示しているフォームを消す
            if (_dispForm != null)
            {
                // The current form is hidden before the name is checked, so an unknown name leaves
                // the panel empty while _dispForm still names the hidden form.
                _dispForm.Hide();
            }

            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Type type = myAssembly.GetType("LanreVel." + controlName);

            if (type != null)
            {
                Form dispForm = null;

                // A cached form is reused with its state intact; only the first visit creates it,
                // with the same setup as TreeFormLoad.
                if (_createForm.ContainsKey(controlName))
                {
                    //フォームが存在すれば、表示する
                    dispForm = _createForm[controlName];
                    dispForm.Show();

                }
                else
                {
                    //フォームが存在しない場合

                    //フォームを作成し、PanelにFomrを表示する
                    dispForm = type.InvokeMember(null, BindingFlags.Instance | BindingFlags.Public | BindingFlags.CreateInstance, null, null, null) as Form;
                    _createForm.Add(controlName, dispForm);

                    dispForm.TopLevel = false;
                    this.panelTreeForm.Controls.Add(dispForm);
                    dispForm.FormBorderStyle = FormBorderStyle.None;
                    dispForm.TransparencyKey = System.Drawing.SystemColors.Control;
                    dispForm.Dock = DockStyle.Fill;

                    dispForm.Show();
                }

                _dispForm = dispForm;
            }

            // Returns 1 in every path, so the value does not tell a shown form apart from an
            // unknown name.
            return 1;
        }

        /// <summary>
        /// １行データ更新処理
        /// </summary>
        /// <param name="controlName"></param>
        public void UpdateTreeReDisplay(string controlName)
        {
            // Refreshes a cached form only; a name never loaded is neither created nor shown.
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            Type type = myAssembly.GetType("LanreVel." + controlName);

            if (type != null)
            {
                //フォームが存在する場合は、再表示する
                if (_createForm.ContainsKey(controlName))
                {
                    Form treeForm = _createForm[controlName];
                    treeForm.Refresh();
                }
            }
        }

        /// <summary>
        /// メニュー⇒新規作成クリックイベント
        /// </summary>
        private void toolStripMenuItemNew_Click(object sender, EventArgs e)
        {
            // 2陣DBのメモリを初期化　通信プロトコルに合わせて０固定
            DataManager dManager = DataManagerUtil.GetDataManager();
            UInt32 errorCount = 0;
            // createDataManager resets the in-memory image. The channel and analog conversions
            // then run on the fresh data, as they do after Open, before Initialize rebuilds every
            // form from it.
            dManager.createDataManager(out errorCount);

            // 編集中の内容をコピーする
            ChannelDataDao chDao = new ChannelDataDao();
            chDao.SetChannelDatToTSet();

            AnalogSetDataDao akDao = new AnalogSetDataDao();
            akDao.ConvAKBKAnalogData();

            dManager.Edited = false;
            this.Text = GALVORIOUtility.CaptionStart;

            //パスを初期化する
            GALVORIOFileControl.FilePath = string.Empty;

            Initialize();
        }

        /// <summary>
        /// メニュー⇒開くクリックイベント
        /// </summary>
        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            string fileName = GALVORIOFileControl.GetOpenFileName(this);

            // An empty name returns with nothing changed, and a name with another extension is
            // refused before any read.
            if (fileName.Equals(string.Empty)) return;
            if (!fileName.EndsWith(GALVORIOUtility.FileExtension))
            {
                MessageBox.Show(GALVORIOResources.Dialog00_30, GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //e.2Pから１P　オブジェクトAにロード
            Byte[] fileImageBuf = new Byte[DataManager.MEMORY_MAP_SIZE];
            string retErrMsg = string.Empty;

            // The buffer covers the whole memory map. On success it replaces the image, then
            // channel data are derived from it and the analog IDs converted, in that order.
            if (GALVORIOFileControl.FileRead(fileName, ref fileImageBuf, out retErrMsg))
            {
                // 2陣データ置き換え
                DataManagerUtil.GetDataManager().setMemMapBlockData(fileImageBuf);

                // 陣トークチャンネルの生成(E.Mコマンドのデータを読み込んでから行う
                ChannelDataDao dao = new ChannelDataDao();
                dao.SetChannelDatToTSet();

                // アナログIDデータの旧型式と新形式の変換
                AnalogSetDataDao aDao = new AnalogSetDataDao();
                aDao.ConvAKBKAnalogData();

                GALVORIOFileControl.FilePath = fileName;
                this.Text = fileName + " - " + GALVORIOUtility.CaptionStart;
            }
            else
            {
                // An empty error text shows no message. Initialize still runs below, so the forms
                // are rebuilt from the unchanged data even when the read failed.
                if (retErrMsg != string.Empty)
                {
                    MessageBox.Show(retErrMsg, "開く", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Initialize();
        }

        /// <summary>
        /// メニュー⇒保存クリックイベント
        /// </summary>
        private void toolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            // 2陣(編集用)占領チャンネルを1陣に変換
            AnalogSetDataDao akDao = new AnalogSetDataDao();
            // Analog data are converted before writing, as in Save As and Program to radio, so the
            // saved image holds the converted form.
            akDao.ConvAKBKAnalogData();

            string saveMsg = GALVORIOUtility.CaptionStart;
            // Without a path the user picks one, and an empty choice saves nothing and leaves the
            // caption as it was. In both branches the caption becomes whatever SaveFileEncr
            // returns.
            if (string.IsNullOrEmpty(GALVORIOFileControl.FilePath))
            {
                //保存先指定
                string saveFileName = GALVORIOFileControl.GetSaveFileName(this);

                if (!saveFileName.Equals(string.Empty))
                {
                    saveMsg = GALVORIOFileControl.SaveFileEncr(saveFileName);
                    this.Text = saveMsg;
                }
            }
            else
            {
                saveMsg = GALVORIOFileControl.SaveFileEncr(GALVORIOFileControl.FilePath);
                this.Text = saveMsg;
            }
        }

        /// <summary>
        /// メニュー⇒名前を付けて保存クリックイベント
        /// </summary>
        private void toolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            //e.1陣トークチャンネル編集禁止はFormChannelまたはToolStripMenuItemUpdateListのイベントに持たせた

            // 2陣(編集用)占領チャンネルを1陣に変換
            AnalogSetDataDao akDao = new AnalogSetDataDao();
            akDao.ConvAKBKAnalogData();

            //保存先指定
            string saveFileName = GALVORIOFileControl.GetSaveFileName(this);

            if (!saveFileName.Equals(string.Empty))
            {
                string saveMsg = GALVORIOFileControl.SaveFileEncr(saveFileName);
                this.Text = saveMsg;
            }
        }

        /// <summary>
        /// メニュー⇒印刷クリックイベント
        /// </summary>
        private void toolStripMenuItemPrintPrint_Click(object sender, EventArgs e)
        {
            var printCtrl = new GALVORIOPrintControl();
            printCtrl.PrintDialog(sender, this);
        }

        /// <summary>
        /// メニュー⇒ファイルへ出力クリックイベント
        /// </summary>
        private void toolStripMenuItemPrintToFile_Click(object sender, EventArgs e)
        {
            var printCtrl = new GALVORIOFormCSVOut();
            printCtrl.CSVFileAll(this);
        }

        /// <summary>
        /// メニュー⇒印刷プレビユークリックイベント
        /// </summary>
        private void toolStripMenuItemPrintPrev_Click(object sender, EventArgs e)
        {
            var printCtrl = new GALVORIOPrintControl();
            printCtrl.PrintPrev(sender, this);
        }

        /// <summary>
        /// メニュー⇒COMポート選択クリックイベント
        /// </summary>
        private void toolStripMenuItemCOM_Click(object sender, EventArgs e)
        {
            FormComSelect comSelect = new FormComSelect();
            comSelect.ShowDialog(this);
            // The dialog is disposed before the port is read back, and the status label then shows
            // the stored value whether or not it changed.
            comSelect.Dispose();

            string com = (string)GALVORIOUtility.GetRegistoryData(GALVORIOUtility.RegistoryDataType.COMPort);
            this.toolStripStatusLabelComDisp.Text = com;
        }

        /// <summary>
        /// メニュー⇒Exitクリックイベント
        /// </summary>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // A false result from CheckEdit keeps the window open.
            if (!DataManagerUtil.GetDataManager().CheckEdit(this)) return;

            // 画面を閉じる
            Close();
        }

        /// <summary>
        /// メニュー⇒コピークリックイベント
        /// </summary>
        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            if (null != _dispTabListForm)
            {
                // Acts on the list form last shown in a tab page and copies its grid's selection
                // through GetClipboardContent. The menu item shows Ctrl+C as text only, with no
                // ShortcutKeys set for it.
                var dgv = ((ListFormBase)_dispTabListForm).DgvDataSet;
                if (null != dgv)
                {
                    Clipboard.SetDataObject(dgv.GetClipboardContent());
                }
            }
        }

        /// <summary>
        /// メニュー⇒貼付けクリックイベント
        /// </summary>
        private void toolStripMenuItemPast_Click(object sender, EventArgs e)
        {
            if (null != _dispTabListForm)
            {
                var dgv = ((ListFormBase)_dispTabListForm).DgvDataSet;
                if (null != dgv)
                {
                    // Pasting is left to the grid's ClipboardPastCtrl; nothing happens when no
                    // list form has been shown.
                    dgv.ClipboardPastCtrl();
                }
            }
        }

        /// <summary>
        /// メニュー⇒ツールバー表示クリックイベント
        /// </summary>
        private void toolStripMenuItemToolBar_Click(object sender, EventArgs e)
        {
            // The menu check mark is kept equal to the strip's visibility on both branches.
            if (!toolStripMain.Visible)
            {
                toolStripMain.Visible = true;
                toolStripMenuItemToolBar.Checked = true;
            }
            else
            {
                toolStripMain.Visible = false;
                toolStripMenuItemToolBar.Checked = false;
            }
        }

        /// <summary>
        /// メニュー⇒ステータスバー表示クリックイベント
        /// </summary>
        private void toolStripMenuItemStatusBar_Click(object sender, EventArgs e)
        {
            // Same toggle as the toolbar handler, applied to the status strip.
            if (!statusStripMain.Visible)
            {
                statusStripMain.Visible = true;
                toolStripMenuItemStatusBar.Checked = true;
            }
            else
            {
                statusStripMain.Visible = false;
                toolStripMenuItemStatusBar.Checked = false;
            }
        }

        /// <summary>
        /// メニュー⇒メインアイテム...クリックイベント
        /// </summary>
        private void toolStripMenuItemMainItem_Click(object sender, EventArgs e)
        {
            FormChannel dispFormChannel = null;

            // Uses the shown list form's grid when that form is FormChannel, matched by form Name;
            // otherwise a new FormChannel supplies the grid. _dispTabListForm must be non-null
            // here.
            if (_dispTabListForm.Name == typeof(FormChannel).Name)
            {
                dispFormChannel = (FormChannel)_dispTabListForm;
            }
            else
            {
                dispFormChannel = new FormChannel();
            }

            FormListItemSet dispForm = new FormListItemSet(dispFormChannel.DgvDataSet, true);

            dispForm.ShowDialog(this);
            dispForm.Dispose();
        }

        /// <summary>
        /// メニュー⇒無線機から読込イベント
        /// </summary>
        private void toolStripMenuItemReadFromRadio_Click(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.None;

            //通信クラスの作成
            var readFromRadio = new FormReadFromRadio(SerialUtillty.ReadMode.ALL);
            // When Init fails, no dialog opens and dr stays None, so nothing is rebuilt. When it
            // succeeds, the caption and file path are cleared before the dialog, whatever its
            // result.
            if (readFromRadio.Init(true))
            {
                this.Text = GALVORIOUtility.CaptionStart;
                //パスを初期化する
                GALVORIOFileControl.FilePath = string.Empty;
                dr = readFromRadio.ShowDialog(this);
            }

            readFromRadio.Dispose();

            //Mainフォームコントロールの更新
            if (dr == DialogResult.OK)
            {
                // Only an OK result rebuilds the forms from the data read; DataGridView_Init then
                // selects the channel list again after Initialize.
                Initialize();
                DataGridView_Init();
            }
        }

        /// <summary>
        /// メニュー⇒無線機へ書込みクリックイベント
        /// </summary>
        private void toolStripMenuItemProgramToRadio_Click(object sender, EventArgs e)
        {
            // 2陣(編集用)占領チャンネルを1陣に変換
            //e.2PからのプログラムToRadioについては、オブジェクトAからオブジェクトBに変換して論理的には無線機Bに書込む。
            AnalogSetDataDao dao = new AnalogSetDataDao();
            // The same conversion as Save runs before the data are sent. The dialog opens only if
            // Init succeeds, and the form is disposed either way.
            dao.ConvAKBKAnalogData();

            var writeToRadio = new FormProgramToRadio(SerialUtillty.WriteMode.ALL);
            if (writeToRadio.Init(true, true))
            {
                writeToRadio.ShowDialog(this);
            }
            writeToRadio.Dispose();
        }

        /// <summary>
        /// メニュー⇒録音メモ削除クリックイベント
        /// </summary>
        private void toolStripMenuItemDelMem_Click(object sender, EventArgs e)
        {
            // Deleting recorded memos and deleting history share FormDataClearToRadio; only the
            // mode differs.
            var DelMemToRadio = new FormDataClearToRadio(SerialUtillty.DataClearMode.RecMem);
            if (DelMemToRadio.Init(true, true))
            {
                DelMemToRadio.ShowDialog(this);
            }
            DelMemToRadio.Dispose();
        }

        /// <summary>
        /// メニュー⇒履歴削除クリックイベント
        /// </summary>
        private void toolStripMenuItemDelHistory_Click(object sender, EventArgs e)
        {
            var DelHistoryToRadio = new FormDataClearToRadio(SerialUtillty.DataClearMode.History);
            if (DelHistoryToRadio.Init(true, true))
            {
                DelHistoryToRadio.ShowDialog(this);
            }
            DelHistoryToRadio.Dispose();
        }

        /// <summary>
        /// メニュー⇒調整クリックイベント
        /// </summary>
        private void toolStripMenuItemAdjust_Click(object sender, EventArgs e)
        {
            var adjControl = new FormAdjControl();
            // Reachable only when the ADJ startup type made the item visible; the dialog opens
            // only if comInit succeeds.
            if (adjControl.comInit())
            {
                adjControl.ShowDialog(this);
            }
            adjControl.Dispose();
        }

        /// <summary>
        /// メニュー⇒無線機を初期化クリックイベント
        /// </summary>
        private void toolStripMenuItemInit_Click(object sender, EventArgs e)
        {
            // Initialising the radio reuses the write form, with DataInit mode in place of ALL.
            var initToRadio = new FormProgramToRadio(SerialUtillty.WriteMode.DataInit);
            if (initToRadio.Init(true, true))
            {
                initToRadio.ShowDialog(this);
            }
            initToRadio.Dispose();
        }

        /// <summary>
        /// メニュー⇒トピッククリックイベント
        /// </summary>
        private void toolStripMenuItemHelpSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Process.Start opens the help file with its associated program. A Win32Exception,
                // as when the file is missing or no program handles it, turns into an information
                // message.
                System.Diagnostics.Process.Start(GALVORIOMain.fileHelp);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                MessageBox.Show(GALVORIOResources.Dialog00_26, "トピック", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// メニュー⇒バージョン情報クリックイベント
        /// </summary>
        private void toolStripMenuItemAboutVersion_Click(object sender, EventArgs e)
        {
            var aAboutBox = new FormAboutVersion();
            aAboutBox.ShowDialog(this);
            aAboutBox.Dispose();
        }

        //以下　ツールバー項目のイベント処理追加
        /// <summary>
        /// ツールバー⇒新規作成クリックイベント
        /// </summary>
        private void toolStripButtonMenuItemNew_Click(object sender, EventArgs e)
        {
            // The New, Open and Save buttons go through PerformClick on their menu items, while
            // the other buttons call the menu handlers directly; either way menu and toolbar share
            // one code path.
            toolStripMenuItemNew.PerformClick();
        }

        /// <summary>
        /// ツールバー⇒開くクリックイベント
        /// </summary>
        private void toolStripButtonMenuItemOpen_Click(object sender, EventArgs e)
        {
            toolStripMenuItemOpen.PerformClick();
        }

        /// <summary>
        /// ツールバー⇒保存クリックイベント
        /// </summary>
        private void toolStripButtonMenuItemSave_Click(object sender, EventArgs e)
        {
            toolStripMenuItemSave.PerformClick();
        }

        /// <summary>
        /// ツールバー⇒印刷クリックイベント
        /// </summary>
        private void toolStripButtonMenuItemPrint_Click(object sender, EventArgs e)
        {
            // The print button runs the preview, not direct printing.
            toolStripMenuItemPrintPrev_Click(sender, e);
        }

        /// <summary>
        /// ツールバー⇒コピークリックイベント
        /// </summary>
        private void toolStripButtonMenuItemCopy_Click(object sender, EventArgs e)
        {
            toolStripMenuItemCopy_Click(sender, e);
        }

        /// <summary>
        /// ツールバー⇒パストクリックイベント
        /// </summary>
        private void toolStripButtonMenuItemPast_Click(object sender, EventArgs e)
        {
            toolStripMenuItemPast_Click(sender, e);
        }

        /// <summary>
        /// ツールバー⇒無線機から読込クリックイベント
        /// </summary>
        private void toolStripButtonMenuItemReadFromRadio_Click_1(object sender, EventArgs e)
        {
            toolStripMenuItemReadFromRadio_Click(sender, e);
        }

        /// <summary>
        /// ツールバー⇒無線機へ書込クリックイベント
        /// </summary>
        private void toolStripButtonMenuItemProgramToRadio_Click(object sender, EventArgs e)
        {
            toolStripMenuItemProgramToRadio_Click(sender, e);
        }

        /// <summary>
        /// ツールバー⇒トピッククリックイベント
        /// </summary>
        private void toolStripButtonTopic_Click(object sender, EventArgs e)
        {
            toolStripMenuItemHelpSearch_Click(sender, e);
        }
    }
}
