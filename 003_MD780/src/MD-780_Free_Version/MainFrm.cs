/*
 * Runs the main MDI window of a radio programming tool. A tree lists settings pages, zones with
 * their channels, contacts, scan lists, group lists, alarm systems and PTT code templates;
 * clicking a node opens an editor as an MDI child, and a web browser pane shows help pages. All
 * data lives in the static SRadio behind CurrRadio, and loading a file, reading the radio or
 * loading a default file replaces it before DisplayRadio rebuilds the tree. Nodes are recognised
 * by substrings of their Name and carry their record in Tag, so add and delete handlers must keep
 * Name, Tag and the SRadio data in step. A right-click only records the node in a field and shows
 * a menu, and the menu item handler then acts on that field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZENTANIX
{
    using ZENTANIX.Dal;
    using ZENTANIX.Pol;
    using System.Configuration;
    using System.Core.Commons;
    using System.Resources;
    using System.Threading;
    using System.Timers;
    using JCommon;

    public partial class MainFrm : Form
    {
        #region Member
        /// <summary>
        /// Name prefixes for generated tree nodes. Every click and delete handler finds a node's
        /// kind with IndexOf on its Name, so a prefix must not occur inside any other node name.
        /// Channel nodes put the zone number before m_ChPrefix; for example, zone 1 channel 3 gives
        /// 1nd3_CH_3.
        /// </summary>
        private const string m_ZnPrefix = "nd2_Zn";
        private const string m_ChPrefix = "nd3_CH";
        private const string m_AlarmPrefix = "nd2_AlaSys";
        private const string m_ContactPrefix = "nd2_ContMan";
        /// <summary>
        /// The scan, group, PTT and DTMF prefixes end in an underscore, so a 1-based number
        /// appended after it can be read back by taking the text after the last underscore, as
        /// delUrgSyscontextMenuStrip_Click does for scan and group lists.
        /// </summary>
        private const string m_ScanPrefix = "nd2_ScanList_";
        private const string m_GrpPrefix = "nd3_GroupList_";
        private const string m_PttTempPrefix = "nd2_PttTemp_";
        private const string m_DtmfListPrefix = "nd2_DtmfList_";

        /// <summary>
        /// The single radio image shared through CurrRadio. Because it is static, every user of
        /// MainFrm.CurrRadio sees the same data, and file loads and radio reads replace it as a
        /// whole.
        /// </summary>
        private static SRadio m_Radio = new SRadio("");
        int childFormNumber = 0;
        string m_BsDocDir;
        /// <summary>
        /// Progress dialog that carries out a serial read or write. tsbtnRead_Click and
        /// tsbtnWrite_Click create a fresh one for each operation, so the instance built in the
        /// constructor is replaced before any operation runs.
        /// </summary>
        ProgressForm m_Prgfrm;
        /// <summary>
        /// Editor forms built once and reused for every node of their kind. Their closing is
        /// cancelled and they are only hidden, and OpenWfm hands them the node and the record to
        /// edit each time.
        /// </summary>
        WfmAnalog m_Anafrm;
        WfmDigit m_Digfrm;
        WfmUgrAlarm m_Alafrm;
        WfmContact m_Contfrm;
        WfmScanList m_Scafrm;
        WfmDtmfPttTemp m_Pttfrm;
        WfmZoneSummary m_znSumfrm;
        WfmGroupList m_grpfrm;

        /// <summary>
        /// Language reported by Glob.GetSetupLangs at construction. MainFrm_Shown uses it to pick
        /// the starting UI language.
        /// </summary>
        private readonly string m_instLang;

        /// <summary>
        /// Culture name of the current UI language, zh-CN or en-US. It selects the default data
        /// file in OpenNewClick and the help subfolder in DisplayHelpDoc.
        /// </summary>
        private static string m_CurrResType = "zh-CN";
        /// <summary>
        /// Maps a form type's Name to its instance, so OpenWfm raises an existing settings window
        /// instead of creating a second one. ReleaseObj removes an entry so that the next open
        /// builds a new form.
        /// </summary>
        static Dictionary<string, object> m_Dict = new Dictionary<string, object>();
        /// <summary>
        /// Nodes remembered from the last click. The context menu handlers act on these fields, not
        /// on treeMenu.SelectedNode, so each must be set before its menu is shown. OpenWfm also
        /// reads m_selEditCh and its Parent.Tag as the channel's zone.
        /// </summary>
        TreeNode m_znNode;
        TreeNode m_selEditZn;
        TreeNode m_selEditCh;
        TreeNode m_AlarmPart;
        TreeNode m_ContRoot;
        TreeNode m_selEditNd;
        TreeNode m_ScanRoot;
        TreeNode m_PttRoot;
        TreeNode m_DigGrpRoot;
        TreeNode m_DtmfListRoot;
        /// <summary>
        /// One-shot timer that clears the status text after ShowStatusMsg. It is created on the
        /// first message and reused afterwards.
        /// </summary>
        System.Timers.Timer m_tm;
        /// <summary>
        /// Public static flag. addScanListToolStripMenuItem1_Click sets it true when it creates a
        /// scan list; a left-click on an existing scan list sets it false.
        /// </summary>
        public static bool CreateNewScan { get; private set; }
        #endregion

        #region Por
        /// <summary>
        /// Static accessor for m_Radio. Add and delete handlers read it into a local, change the
        /// local and assign it back through the setter.
        /// </summary>
        public static SRadio CurrRadio
        {
            get { return m_Radio; }
            set
            {
                m_Radio = value;
            }
        }

        public MainFrm()
        {
            // Must run first, because the handlers wired below refer to treeMenu and the menu
            // items it creates.
            InitializeComponent();
            // Every editor form is built once here and reused for the life of the window. OpenWfm
            // rebuilds only m_Digfrm, and only if it has been disposed.
            m_Prgfrm = new ProgressForm();
            m_Anafrm = new WfmAnalog();
            m_Digfrm = new WfmDigit();
            m_Alafrm = new WfmUgrAlarm();
            m_Contfrm = new WfmContact();
            m_Scafrm = new WfmScanList();
            m_Pttfrm = new WfmDtmfPttTemp();
            m_znSumfrm = new WfmZoneSummary();
            m_grpfrm = new WfmGroupList();
            // Closing any editor is cancelled and the form is hidden instead, so the cached
            // instances stay usable. m_Anafrm_FormClosing hides whichever form raised the event,
            // which lets it serve every editor except the digital one.
            m_Alafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Anafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Digfrm.FormClosing += new FormClosingEventHandler(m_Digfrm_FormClosing);
            m_Contfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Scafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Pttfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_znSumfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_grpfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            this.WindowState = FormWindowState.Maximized;
            // Node clicks drive navigation. A left-click opens an editor and a right-click shows
            // the matching context menu.
            this.treeMenu.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeMenu_NodeMouseClick);
            // Language setup and the default file load are deferred until the window is shown.
            this.Shown += new EventHandler(MainFrm_Shown);
            // Registers this form's message box, status bar writer and help viewer with Glob, so
            // code elsewhere can report through Glob and have the output appear in this window.
            Glob.HookMsgHandler(new TaskParamHander(MsgBox));
            Glob.HookMsgHandler2(new DelMsgHandle(ShowStatusMsg));
            Glob.HookUrlHandler(new DelUrlVisitHandle(DisplayHelpDoc));
            // When an editor switches a channel between analog and digital, ChannelModeChanged
            // swaps the node's record and the open editor.
            m_Anafrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
            m_Digfrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
            // Help pages are looked up under an html folder beside the executable.
            m_BsDocDir = Application.StartupPath + @"\html\";
            // Language broadcasts from Glob.m_LangMnt, including the one raised by
            // chsToolStripMenuItem_Click, reach m_LangMnt_ViewElementChanged and relabel this
            // window.
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            // Hidden at start, so zone deletion, parameter read/write, memory printing and four of
            // the digital contact kinds are not offered in the menus.
            delZoneToolStripMenuItem.Visible = false;
            rwParaToolStripMenuItem.Visible = false;
            printMemoryToolStripMenuItem.Visible = false;
            AddDigNoAddrToolStripMenuItem.Visible = addSPDataToolStripMenuItem.Visible = addDigRawdataToolStripMenuItem.Visible = addDefineDataToolStripMenuItem.Visible  = false;

            string inst = Glob.GetSetupLangs();
            m_instLang = inst;
        }

        //表示通讯设定是否是Load新文件
        public static bool LoadNew { get; private set; }
        private void MainFrm_Shown(object sender, EventArgs e)
        {
            // chsToolStripMenuItem_Click does nothing when asked for the language already current,
            // so m_CurrResType is first set to the other culture to force a full switch. Example:
            // an installed zh-CN sets en-US here; the Chinese item then requests zh-CN, which
            // differs, so resources reload, labels change and the default file loads.
            if (m_instLang == "zh-CN")
            {
                m_CurrResType = "en-US";
                chsToolStripMenuItem_Click(chsToolStripMenuItem, EventArgs.Empty);
            }
            else
            { 
                m_CurrResType = "zh-CN";
                chsToolStripMenuItem_Click(englishToolStripMenuItem, EventArgs.Empty); 
            }
            treeMenu.Nodes[0].Expand();
            // Loads the default data file again for the language now held in m_CurrResType, then
            // shows it in the tree.
            this.OpenNewClick(null, null);
        }

        private void ShowNewForm(object sender, EventArgs e)
        {
            Form childForm = new Form();
            childForm.MdiParent = this;
            childForm.Text = "Window " + childFormNumber++;
            childForm.Show();
        }

        void OpenWfm(Type type)
        {
            OpenWfm(type, null);
        }

        /// <summary>
        /// Shows the editor for a form type, with para as the record to edit. The eight cached
        /// editor types get the selected node and record through their setters. Any other type is
        /// looked up in m_Dict by type name: if found, it is raised and the method returns early;
        /// otherwise it is created through Activator. Every path that reaches the end makes the
        /// form an MDI child at the top left and stores it in m_Dict. Exceptions are logged and
        /// swallowed.
        /// </summary>
        void OpenWfm(Type type, object para)
        {
            try
            {
                object frm = null;
                if (type == typeof(WfmAnalog))
                {
                    frm = m_Anafrm;
                    WfmAnalog wfm = (WfmAnalog)frm;
                    // para is cast to SAnalogChannel. A value of another type makes the cast
                    // throw, and the catch below logs it.
                    SAnalogChannel para2 = (SAnalogChannel)para;
                    // m_selEditCh must already be attached to its zone node, because
                    // GetCurrentChZone reads its Parent.Tag. With no selected channel,
                    // GetCurrentChZone shows a message and passes an empty zone.
                    wfm.SetChanelMnnd(m_selEditCh);
                    wfm.SetZone(GetCurrentChZone());
                    wfm.SetAnalogChannel(para2);
                    wfm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    wfm.Activate();
                }
                else if (type == typeof(WfmDigit))
                {
                    // A disposed digital editor cannot be shown again, so a new one is built and
                    // the closing and channel-change handlers are moved from the old instance to
                    // the new one. Without this rewiring, closing would really close the form and
                    // mode switches would go unheard.
                    if (m_Digfrm.IsDisposed)
                    {
                        m_Digfrm.FormClosing -= new FormClosingEventHandler(m_Digfrm_FormClosing);
                        m_Digfrm.ChannelChanged -= new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
                        m_Digfrm = new WfmDigit();
                        m_Digfrm.FormClosing += new FormClosingEventHandler(m_Digfrm_FormClosing);
                        m_Digfrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
                    }
                    WfmDigit wfm = m_Digfrm;
                    frm = wfm;
                    SDigitalChannel para2 = (SDigitalChannel)para;
                    wfm.SetChanelMnnd(m_selEditCh);
                    wfm.SetZone(GetCurrentChZone());
                    wfm.SetDigChannel(para2);
                    wfm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    wfm.Activate();
                }
                else if (type == typeof(WfmUgrAlarm))
                {
                    WfmUgrAlarm wfm = m_Alafrm;
                    frm = wfm;
                    SAlarmSys para2 = (SAlarmSys)para;
                    wfm.SetSelObj(m_selEditNd);
                    wfm.SetUrgAlarm(para2);
                    wfm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    wfm.Activate();
                }
                else if (type == typeof(WfmContact))
                {
                    WfmContact wfm = m_Contfrm;
                    frm = wfm;
                    SContact para2 = (SContact)para;
                    wfm.SetDigMnt(m_selEditNd);
                    wfm.SetContact(para2);
                    wfm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    wfm.Activate();
                }
                else if (type == typeof(WfmScanList))
                {
                    WfmScanList wfm = m_Scafrm;
                    frm = wfm;
                    SScan para2 = (SScan)para;
                    wfm.SetScanMnt(m_selEditNd);
                    wfm.SetScanObj(para2);
                    wfm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    wfm.Activate();
                }
                else if (type == typeof(WfmDtmfPttTemp))
                {
                    WfmDtmfPttTemp wfm = m_Pttfrm;
                    frm = wfm;
                    SPttDTMFCode para2 = (SPttDTMFCode)para;
                    wfm.SetMnt(m_selEditNd);
                    wfm.SetPttTemp(para2);
                    wfm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    wfm.Activate();
                }
                else if (type == typeof(WfmZoneSummary))
                {
                    WfmZoneSummary wfm = m_znSumfrm;
                    frm = wfm;
                    SZone para2 = (SZone)para;
                    wfm.SetZone(para2);
                    wfm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    wfm.Activate();
                }
                else if (type == typeof(WfmGroupList))
                {
                    WfmGroupList wfm = m_grpfrm;
                    frm = wfm;
                    SGroup para2 = (SGroup)para;
                    wfm.SetScanMnt(m_selEditNd);
                    wfm.SetScanObj(para2);
                    wfm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    wfm.Activate();
                }
                else
                {
                    // Forms that are not cached are kept one per type name. A second open raises
                    // the existing window and returns before the MDI setup below, which already
                    // ran the first time.
                    if (m_Dict.ContainsKey(type.Name))
                    {
                        Form activatefrm = (Form)m_Dict[type.Name];
                        activatefrm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                        activatefrm.Activate();
                        activatefrm.BringToFront();
                        return;
                    }
                    // Passing true lets types whose parameterless constructor is not public be
                    // created too.
                    frm = Activator.CreateInstance(type, true);
                }
                // Also runs for the cached editors on every open, so their MdiParent is reassigned
                // and their position reset to 0,0 each time they are shown.
                if (frm is Form)
                {
                    Form newfrm = (Form)frm;
                    newfrm.TopLevel = false;
                    newfrm.MdiParent = this;
                    m_Dict[type.Name] = frm;
                    newfrm.StartPosition = FormStartPosition.Manual;
                    newfrm.SetBounds(0, 0, newfrm.Width, newfrm.Height);
                    newfrm.Show();
                }

            }
            catch (Exception ex)
            {
                // Failures to build or fill a form are only logged, so to the user the click
                // simply does nothing.
                Log.Warn("Create Frm:", ex);
            }
        }
        #endregion

        #region 更新视图
        /// <summary>
        /// Handles an editor switching the selected channel's mode. When the requested type differs
        /// from the node's record, the method builds a blank record of the new type with the same
        /// ChannelNo, puts it in the node's Tag and serialises it into the zone. It then hides the
        /// old editor, opens the new one, changes the icon and notifies the matching channel view.
        /// Example: digital channel 5 switched to analog becomes a fresh SAnalogChannel numbered 5,
        /// so earlier settings do not carry over.
        /// </summary>
        private void ChannelModeChanged(object sender, ChanChangedEventArgs e)
        {
            // With no channel node selected, there is nothing to convert or store.
            if (m_selEditCh == null) return;
            // A channel node's parent is its zone node, whose Tag holds the SZone that owns the
            // channel bytes.
            SZone currZone = (SZone)m_selEditCh.Parent.Tag;
            if (e.CType == EmChannelType.Analog)
            {
                if (m_selEditCh.Tag is SDigitalChannel)
                {
                    SDigitalChannel digfmchan = (SDigitalChannel)m_selEditCh.Tag;
                    SAnalogChannel chan = new SAnalogChannel(digfmchan.ChannelNo);
                    chan.ChannelNo = digfmchan.ChannelNo;
                    //更新当前编辑的NODE的数据类型
                    m_selEditCh.Tag = chan;
                    //更新ZONE数据
                    currZone.StoreChannel(Pol.Internal.BytesConverter.StructToBytes(chan));
                    // Hides the digital editor before OpenWfm shows the analog one, so only one
                    // channel editor is visible at a time.
                    m_Digfrm.CloseCurrentData();
                    m_Digfrm.Visible = false;
                    OpenWfm(typeof(WfmAnalog), chan);
                    m_selEditCh.ImageKey = m_selEditCh.SelectedImageKey = "analog.ico";
                    Glob.m_AnalChaMnt.DoChange(null);
                }
            }
            else
            {
                if (m_selEditCh.Tag is SAnalogChannel)
                {
                    SAnalogChannel dfmchan = (SAnalogChannel)m_selEditCh.Tag;
                    SDigitalChannel chan = new SDigitalChannel(dfmchan.ChannelNo);
                    chan.ChannelNo = dfmchan.ChannelNo;
                    //更新当前编辑的NODE的数据类型
                    m_selEditCh.Tag = chan;
                    //更新ZONE数据
                    currZone.StoreChannel(Pol.Internal.BytesConverter.StructToBytes(chan));
                    m_Anafrm.CloseCurrentData();
                    // The analog editor's FormClosing handler cancels this Close, so the call only
                    // hides the form.
                    m_Anafrm.Close();
                    OpenWfm(typeof(WfmDigit), chan);
                    m_selEditCh.ImageKey = m_selEditCh.SelectedImageKey = "digit.ico";
                    Glob.m_DiglChaMnt.DoChange(null);
                }
            }
            // Runs in every case, even when no conversion happened, and writes the zone into the
            // radio image so m_Radio reflects the channel change.
            m_Radio.StoreZone(currZone);
        }

        /// <summary>
        /// Keeps a child form from filling the window. A maximized child is set back to normal and
        /// sized to the client width left of the tree and splitter minus 5, and to the splitter
        /// height minus 7. Example: client width 1200, tree 250 and splitter 3 give a width of 942.
        /// </summary>
        private void frm_SizeChanged(object sender, EventArgs e)
        {
            Form frm = sender as Form;
            if (frm.WindowState == FormWindowState.Maximized)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.SetBounds(0, 0, ClientSize.Width - treeMenu.Width - this.spt.Width - 5, spt.Height - 7);
            }
        }

        void m_Digfrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close and hides the digital editor, so the same instance is reused.
            // OpenWfm rebuilds it only if it has been disposed some other way.
            e.Cancel = true;
            m_Digfrm.Visible = false;
        }

        void m_Anafrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Shared by every cached editor except the digital one. It hides whichever form raised
            // the event and leaves the instance alive for the next OpenWfm.
            e.Cancel = true;
            if (sender is Form)
                ((Form)sender).Visible = false;
        }

        #endregion

        #region Private Method
        private void OpenFile(object sender, EventArgs e)
        {
            string filename = string.Empty;
            // CPSService fills both m_Radio and the chosen file name through ref. On failure,
            // m_Radio holds whatever the service left in it.
            ExecResult result = CPSService.Service.LoadRadioDataFromFile(ref m_Radio, ref filename);

            if (result.Result)
            {
                // Views are told about the new radio before the tree is rebuilt from it. The first
                // root is scrolled into view whether or not the load succeeded.
                ViewMng.GetInstance().DoChange(m_Radio);
                this.DisplayRadio(m_Radio);
            }
            else
            {
                Glob.Print(result.Message);
            }
            treeMenu.Nodes[0].EnsureVisible();
        }

        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The Save and Save As menu items and the toolbar save button all come here, so
                // every save goes through SaveAs. The result text, or an exception's message, is
                // passed to Glob.PrintMsg with its success flag.
                ExecResult result = CPSService.Service.SaveAs(m_Radio);
                Glob.PrintMsg(result.Message, result.Result);
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        private void treeMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Dispatches by substring tests on the node Name, and the first match wins, so the
            // order of the tests matters. A right-click stores the node in the field read by its
            // context menu handler, shows that menu at the mouse and then selects the node.
            if (e.Button == MouseButtons.Right)
            {
                if (e.Node == null) return;
                // Tested before the zone prefix. The zones root contains Zone in its name while
                // zone nodes use nd2_Zn, which does not, so each reaches its own branch.
                if (e.Node.Name.IndexOf("Zone") != -1)
                {
                    m_znNode = e.Node;
                    contMenuAddArea.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf(m_ZnPrefix) != -1)
                {
                    m_selEditZn = e.Node;
                    contMenuEditZone.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("AlarmSys") != -1)
                {
                    m_AlarmPart = e.Node;
                    contMenuAddUrgSys.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("AnaContact") != -1)
                {
                    m_ContRoot = e.Node;
                    addAnaContactContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("DigContact") != -1)
                {
                    m_ContRoot = e.Node;
                    addDigContactMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("ScanRoot") != -1)
                {
                    m_ScanRoot = e.Node;
                    addScanListContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("PTTCode") != -1)
                {
                    m_PttRoot = e.Node;
                    addPttTempContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("DigGroupList") != -1)
                {
                    m_DigGrpRoot = e.Node;
                    addDigGrpListContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("DTMFListRT") != -1)
                {
                    m_DtmfListRoot = e.Node;
                    addDtmfListContMenu.Show(treeMenu, e.Location);
                }
                    #region
                else if (e.Node.Name.IndexOf(m_ChPrefix) != -1)
                {
                    // Item nodes are tested after all the root names. Channel and contact nodes
                    // get their own delete menus; scan list, group list and alarm system nodes
                    // share delUrgSyscontextMenuStrip, whose handler tells them apart by Tag type.
                    m_selEditNd = e.Node;
                    delChContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf(m_ContactPrefix) != -1)
                {
                    m_selEditNd = e.Node;
                    delCallContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf(m_ScanPrefix) != -1 || e.Node.Name.IndexOf(m_GrpPrefix) != -1 || e.Node.Name.IndexOf(m_AlarmPrefix) != -1)
                {
                    m_selEditNd = e.Node;
                    this.delUrgSyscontextMenuStrip.Show(treeMenu, e.Location);
                }
                #endregion
                // Selecting the node highlights the item that the open menu will act on.
                treeMenu.SelectedNode = e.Node;
            }
            else
            {
                try
                {
                    // Settings pages open without a record. These forms are kept in m_Dict, so
                    // clicking the same node again raises the existing window.
                    if (e.Node.Name.IndexOf("DmrBSSet") != -1)
                    {
                        OpenWfm(typeof(WfmDMRSet));
                    }
                    else if (e.Node.Name.IndexOf("DefMsg") != -1)
                    {
                        OpenWfm(typeof(WfmDmrMsg));
                    }
                    else if (e.Node.Name.IndexOf("DMREncrypt") != -1)
                    {
                        OpenWfm(typeof(WfmDmrEncrypt));
                    }
                    else if (e.Node.Name.IndexOf("BaseInfo") != -1)
                    {
                        OpenWfm(typeof(WfmBasInfo));
                    }
                    else if (e.Node.Name.IndexOf("BaseSet") != -1)
                    {
                        OpenWfm(typeof(WfmBaseSet));
                    }
                    else if (e.Node.Name.IndexOf("AlertTone") != -1)
                    {
                        OpenWfm(typeof(WfmToneSet));
                    }
                    else if (e.Node.Name.IndexOf("menuSet") != -1)
                    {
                        OpenWfm(typeof(WfmMenuSet));
                    }
                    else if (e.Node.Name.IndexOf("BtnKeySet") != -1)
                    {
                        OpenWfm(typeof(WfmBtnSet));
                    }
                    else if (e.Node.Name.IndexOf("DTMFSys") != -1)
                    {
                        OpenWfm(typeof(WfmDtmfSys));
                    }
                    else if (e.Node.Name.IndexOf("RemoteCtrl") != -1)
                    {
                        OpenWfm(typeof(WfmRemoteCtrl));
                    }
                    else if (e.Node.Name.IndexOf("Zone") == -1 && e.Node.Name.IndexOf("AlarmSys") == -1)
                    {
                        #region
                        // Roots were excluded by the test above. Alarm system items still get
                        // through, because their prefix nd2_AlaSys does not contain AlarmSys. A
                        // zone node opens the zone summary and updates m_selEditZn.
                        if (e.Node.Name.IndexOf(m_ZnPrefix) != -1)
                        {
                            m_selEditZn = e.Node;
                            OpenWfm(typeof(WfmZoneSummary), (SZone)e.Node.Tag);
                        }
                        else if (e.Node.Name.IndexOf("EncryptSet") != -1)
                        {
                            m_selEditNd = e.Node;
                            OpenWfm(typeof(WfmChannelEncrypt), null);
                        }
                        else if (e.Node.Name.IndexOf(m_ChPrefix) != -1)
                        {
                            // m_selEditCh is set before OpenWfm, because the channel editor
                            // receives this node and its parent zone. The Tag picks the editor:
                            // any record that is not analog is cast as digital, and a record of
                            // another type throws into the catch below.
                            m_selEditCh = e.Node;
                            Object tag = e.Node.Tag;
                            if (tag is SAnalogChannel)
                            {
                                m_Anafrm.CloseCurrentData();
                                tag = (SAnalogChannel)tag;
                                OpenWfm(typeof(WfmAnalog), tag);
                            }
                            else
                            {
                                m_Digfrm.CloseCurrentData();
                                tag = (SDigitalChannel)tag;
                                OpenWfm(typeof(WfmDigit), tag);
                            }
                        }
                        else if (e.Node.Name.IndexOf(m_ContactPrefix) != -1)
                        {
                            m_Contfrm.CloseCurrentData();
                            m_selEditNd = e.Node;
                            SContact para = (SContact)e.Node.Tag;
                            OpenWfm(typeof(WfmContact), para);
                        }
                        else if (e.Node.Name.IndexOf(m_AlarmPrefix) != -1)
                        {
                            m_Alafrm.CloseCurrentData();
                            m_selEditNd = e.Node;
                            SAlarmSys para = (SAlarmSys)e.Node.Tag;
                            OpenWfm(typeof(WfmUgrAlarm), para);
                        }
                        else if (e.Node.Name.IndexOf(m_ScanPrefix) != -1)
                        {
                            m_Scafrm.CloseCurrentData();
                            m_selEditNd = e.Node;
                            SScan para = (SScan)e.Node.Tag;
                            // Marks that an existing scan list is being opened rather than a new
                            // one.
                            CreateNewScan = false;
                            OpenWfm(typeof(WfmScanList), para);
                        }
                        else if (e.Node.Name.IndexOf(m_GrpPrefix) != -1)
                        {
                            m_grpfrm.CloseCurrentData();
                            m_selEditNd = e.Node;
                            SGroup para = (SGroup)e.Node.Tag;
                            OpenWfm(typeof(WfmGroupList), para);
                        }
                        else if (e.Node.Name.IndexOf("DTMFCodesSeq") != -1)
                        {
                            OpenWfm(typeof(WfmDTMFCodeSeq));
                        }
                        else if (e.Node.Name.IndexOf(m_PttTempPrefix) != -1)
                        {
                            m_Pttfrm.CloseCurrentData();
                            m_selEditNd = e.Node;
                            SPttDTMFCode para = (SPttDTMFCode)e.Node.Tag;
                            OpenWfm(typeof(WfmDtmfPttTemp), para);
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    // Casting or editor errors are reported through Glob.PrintMsg as a failure
                    // instead of escaping the click handler.
                    Glob.PrintMsg(ex.Message, false);
                }
            }
        }
        public void MsgBox(Object msg)
        {
            // Registered with Glob in the constructor. Shows any object's ToString in an
            // information box.
            MessageBox.Show(msg.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Private Method
        private void InitScanList(TreeNode rtScan)
        {
            // Rebuilds the scan list branch. A null array leaves the branch untouched, and other
            // errors are printed.
            SScan[] scans = m_Radio.ScanList;
            if (scans == null) return;
            try
            {
                rtScan.Nodes.Clear();
                for (int i = 0; i < scans.Length; i++)
                {
                    // The list ends at the first empty name, so entries after a gap are not shown.
                    if (string.IsNullOrEmpty(scans[i].ScanName))
                        break;
                    TreeNode node = new TreeNode(scans[i].ScanName);
                    // Node names carry the 1-based array position; for example, index 2 gives
                    // nd2_ScanList_3, which the delete handler parses back to 3.
                    node.Name = m_ScanPrefix + (i + 1);
                    node.Tag = scans[i];
                    node.ImageKey = node.SelectedImageKey = "scanlist.ico";
                    rtScan.Nodes.Add(node);
                }
                rtScan.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }

        private void InitGroupList(TreeNode rtScan)
        {
            SGroup[] scans = m_Radio.Groups;
            if (scans == null) return;
            try
            {
                rtScan.Nodes.Clear();
                for (int i = 0; i < scans.Length; i++)
                {
                    // Group names are UTF-8 bytes. A name that is empty after its NUL characters
                    // are removed ends the list. The node text is decoded from the full byte
                    // array.
                    if (string.IsNullOrEmpty(Encoding.UTF8.GetString(scans[i].GroupName).Replace("\0", "")))
                        break;
                    TreeNode node = new TreeNode(Encoding.UTF8.GetString(scans[i].GroupName));
                    node.Name = m_GrpPrefix + (i + 1);
                    node.Tag = scans[i];
                    node.ImageKey = node.SelectedImageKey = "digit_grouplist.ico";
                    rtScan.Nodes.Add(node);
                }
                rtScan.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }

        private void InitPttTempList(TreeNode nd)
        {
            SPttDTMFCode[] list = m_Radio.PttDTMF;
            if (list == null) return;
            try
            {
                nd.Nodes.Clear();
                for (int i = 0; i < list.Length; i++)
                {
                    // Templates end at the first whose DualToneIndex falls outside 1 to 4.
                    if (list[i].DualToneIndex < 1 || list[i].DualToneIndex > 4)
                        break;

                    // Each node is labelled with the localised UI_PTTCode text plus its 1-based
                    // position; for example, position 3 appends 3.
                    TreeNode node = new TreeNode(Glob.GetString("UI_PTTCode") + (i + 1));
                    node.Name = m_PttTempPrefix + (i + 1);
                    node.ImageKey = node.SelectedImageKey = "Dtmf.ico";
                    node.Tag = list[i];
                    nd.Nodes.Add(node);
                }
                nd.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }
        private void InitDtmfList(TreeNode nd)
        {
        }

        private void InitAlarmSys(TreeNode rtScan)
        {
            SAlarmSys[] alarmSys = m_Radio.AlarmSys;
            if (alarmSys == null)
                return;
            try
            {
                rtScan.Nodes.Clear();
                for (int i = 0; i < alarmSys.Length; i++)
                {
                    // Alarm systems end at the first empty SysName.
                    if (string.IsNullOrEmpty(alarmSys[i].SysName))
                        break;
                    TreeNode node = new TreeNode(alarmSys[i].SysName);
                    // The node name appends an identifier from GetAlarmAndID instead of the array
                    // position. delUrgSyscontextMenuStrip_Click passes the same identifier to
                    // DelUrgAlarm. Any exception below is swallowed, which leaves a partly filled
                    // branch.
                    node.Name = m_AlarmPrefix + "_" + alarmSys[i].GetAlarmAndID(EmAlarmAndID.rectangle_selection4);
                    node.Tag = alarmSys[i];
                    node.ImageKey = node.SelectedImageKey = "alarm.ico";
                    rtScan.Nodes.Add(node);
                }
                rtScan.ExpandAll();
            }
            catch (Exception)
            {
            }
        }

        private void InitContacts(TreeNode rtContact, int contactType, ChannelType type)
        {
            // The contact list holds analog and digital entries together, and the type argument
            // decides which are shown in this branch.
            SContact[] contact = m_Radio.ContactList;
            if (contact == null)
                return;
            try
            {
                rtContact.Nodes.Clear();
                TreeNode nd = null;
                for (int i = 0; i < contact.Length; i++)
                {
                    // The scan stops at the first entry with CallType 0 or CttIndex 0.
                    if (contact[i].CallType == 0 || contact[i].CttIndex == 0)
                        break;
                    //添加叶子节点
                    if (type == ChannelType.Digital)
                    {
                        // Digital branches keep call types 4 to 11, and other branches keep types
                        // 1 to 3. Unnamed entries are skipped. Node names use CttIndex, not
                        // position, so delContactMenuItem_Click can delete by index.
                        if (contact[i].CallType >= 4 && contact[i].CallType <= 11 && !string.IsNullOrEmpty(contact[i].ContactName))
                        {
                            nd = new TreeNode();
                            nd.Name = m_ContactPrefix + contact[i].CttIndex;
                            nd.Text = contact[i].ContactName;
                            nd.Tag = contact[i];
                            rtContact.Nodes.Add(nd);
                        }
                    }
                    else
                    {
                        if (contact[i].CallType >= 1 && contact[i].CallType <= 3 && !string.IsNullOrEmpty(contact[i].ContactName))
                        {
                            nd = new TreeNode();
                            nd.Name = m_ContactPrefix + contact[i].CttIndex;
                            nd.Text = contact[i].ContactName;
                            nd.Tag = contact[i];
                            rtContact.Nodes.Add(nd);
                        }
                    }
                    //根据类型赋值
                    if (nd != null)
                    {
                        // The call type number is read as EmContactProp to choose an icon. Raw
                        // data, defined data and SP share one icon, and full duplex reuses the
                        // digital all-call icon.
                        EmContactProp emT = (EmContactProp)contact[i].CallType;
                        switch (emT)
                        {
                            case EmContactProp.AnalogGroup:
                                nd.ImageKey = nd.SelectedImageKey = "ana_group.ico";
                                break;
                            case EmContactProp.AnalogPCT:
                                nd.ImageKey = nd.SelectedImageKey = "ana_pcall.ico";
                                break;
                            case EmContactProp.AnalogAll:
                                nd.ImageKey = nd.SelectedImageKey = "ana_all.ico";
                                break;
                            case EmContactProp.DigitalGroup:
                                nd.ImageKey = nd.SelectedImageKey = "digit_group.ico";
                                break;
                            case EmContactProp.DigitalPCT:
                                nd.ImageKey = nd.SelectedImageKey = "dig_pcall.ico";
                                break;
                            case EmContactProp.DigitalAll:
                                nd.ImageKey = nd.SelectedImageKey = "digit_all.ico";
                                break;
                            case EmContactProp.DigitalNoaddr:
                                nd.ImageKey = nd.SelectedImageKey = "digit_noaddr.ico";
                                break;
                            case EmContactProp.Rawdata:
                            case EmContactProp.Datadefine:
                            case EmContactProp.SP:
                                nd.ImageKey = nd.SelectedImageKey = "digit_raw.ico";
                                break;
                            case EmContactProp.DoublePlex:
                                nd.ImageKey = nd.SelectedImageKey = "digit_all.ico";
                                break;
                        }
                    }
                }
                rtContact.ExpandAll();

            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        private void InitZones(TreeNode rtZoneNode)
        {
            // Rebuilds zones with their channels. A slot whose ZoneNo is 0 ends the whole rebuild,
            // except slot 0, which is always shown.
            SZoneList zones = m_Radio.ZoneList;
            if (zones.Zones == null)
                return;
            try
            {
                rtZoneNode.Nodes.Clear();
                for (int i = 0; i < zones.Zones.Length; i++)
                {
                    // Uses return rather than break; the finally block still expands the branch.
                    if (zones.Zones[i].ZoneNo == 0 && i != 0)
                        return;
                    TreeNode tn = new TreeNode();
                    tn.Name = m_ZnPrefix + zones.Zones[i].ZoneNo;
                    tn.Text = zones.Zones[i].ZoneName;
                    tn.Tag = zones.Zones[i];
                    rtZoneNode.Nodes.Add(tn);
                    for (int j = 0; j < zones.Zones[i].Channels.Length; j++)
                    {
                        // Each channel's raw bytes are decoded as analog or digital according to
                        // GetChannelType.
                        ChannelType ct = zones.Zones[i].Channels[j].GetChannelType();
                        if (ct == ChannelType.Analog)
                        {
                            SAnalogChannel chan = Glob.ConvertToAnaChannel(zones.Zones[i].Channels[j].ChanDatas);
                            // The first channel numbered 0 or above 16 ends that zone's channel
                            // list.
                            if (chan.ChannelNo == 0 || chan.ChannelNo > 16)
                                break;
                            TreeNode tnChan = new TreeNode(chan.ChannelAlias);
                            // GetCHNodeName builds the same name the add handlers use; for
                            // example, zone 2 channel 7 gives 2nd3_CH_7.
                            tnChan.Name = GetCHNodeName(zones.Zones[i].ZoneNo, chan.ChannelNo);
                            tnChan.Tag = chan;
                            tnChan.ImageKey = tnChan.SelectedImageKey = "analog.ico";
                            tn.Nodes.Add(tnChan);
                        }
                        else
                        {
                            #region
                            SDigitalChannel dchan = Glob.ConvertToDigChannel(zones.Zones[i].Channels[j].ChanDatas);
                            if (dchan.ChannelNo == 0 || dchan.ChannelNo > 16)
                                break;
                            TreeNode dtnChan = new TreeNode(dchan.ChannelAlias);
                            dtnChan.Name = GetCHNodeName(zones.Zones[i].ZoneNo, dchan.ChannelNo);
                            dtnChan.Tag = dchan;
                            dtnChan.ImageKey = dtnChan.SelectedImageKey = "digit.ico";
                            tn.Nodes.Add(dtnChan);
                            #endregion

                        }
                    }
                }
            }
            catch (Exception)
            {
                //直接展开
            }
            finally
            {
                // Expands the branch whether the loop finished, returned early or threw.
                rtZoneNode.ExpandAll();
            }
        }
        #endregion

        #region 菜单事件
        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            // Raises FormClosing, which closes the children and ends the application.
            this.Close();
        }

        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked before Click is raised, so visibility follows the new
            // check state.
            this.toolStrip.Visible = toolBarToolStripMenuItem.Checked;
        }

        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.statusStrip.Visible = statusBarToolStripMenuItem.Checked;
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing each child raises its FormClosing. The cached editors cancel and hide, while
            // forms without such a handler close.
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }


        internal static void ReleaseObj(string key)
        {
            // If an entry stayed after its form was disposed, OpenWfm would find it and try to
            // activate the disposed form.
            if (m_Dict.ContainsKey(key))
                m_Dict.Remove(key);
        }


        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About ab = new About();
            ab.ShowDialog(this);
        }

        /// <summary>
        /// 读参数
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">消息对象</param>
        private void tsbtnRead_Click(object sender, EventArgs e)
        {
            ExecResult customidctl = new ExecResult();
            ExecResult result = new ExecResult();
            // The radio's custom ID must equal the ID app setting. Any mismatch, including a
            // failed read, is reported as a communication timeout and stops the read.
            string id = CPSService.Service.ReadCustomID(result);
            if (id != ConfigurationSettings.AppSettings["ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            // Reads the radio's read password. The result flag in customidctl tells whether the
            // exchange worked.
            string pwd = CpsCore.CPS.ReadPwds(customidctl, CpsCore.CPS_TYPE.READ);
            if (!customidctl.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            // An empty password skips the prompt. Otherwise the entry must equal the radio's
            // password or Glob.ADMIN_PWD, and cancelling the dialog aborts without a message.
            if (!string.IsNullOrEmpty(pwd))
            {
                WfmPwdInput pwdfrm = new WfmPwdInput();
                if (DialogResult.OK != pwdfrm.ShowDialog(this))
                    return;
                if (pwd != pwdfrm.PwdResut && !Glob.ADMIN_PWD.Equals(pwdfrm.PwdResut))
                {
                    Glob.Print(Glob.GetString("WM_ReadPwdError"), false);
                    return;
                }
            }

            // The progress form carries out the read while it is shown. Only an OK dialog result
            // with a Success response replaces the radio.
            m_Prgfrm = new ProgressForm();
            m_Prgfrm.SetTitle(Glob.GetString("UI_ReadCPS"));
            m_Prgfrm.SetOptype(EnumOperRadio.Read);
            try
            {
                if (m_Prgfrm.ShowDialog(this) == (System.Windows.Forms.DialogResult.OK))
                {
                    // After a radio read, the data no longer comes from a default file, so LoadNew
                    // is cleared.
                    LoadNew = false;
                    ZENTANIX.Pol.RW.RWRsp rsp = m_Prgfrm.OperateResult;
                    if (rsp.Result == ZENTANIX.Pol.RW.ReadMemResultType.Success)
                    {
                        // Child editors are closed first so that none keeps showing records from
                        // the old radio image.
                        this.CloseAllToolStripMenuItem_Click(closeAllToolStripMenuItem, null);
                        m_Radio = m_Prgfrm.StruRadio;
                        Glob.Print(Glob.GetString("UI_ReadSucc"), true);
                        this.DisplayRadio(m_Radio);
                        ViewMng.GetInstance().DoChange(m_Radio);
                    }
                    else
                    {
                        Glob.Print(Glob.GetString("UI_ReadFail"), false);
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        private void tsbtnWrite_Click(object sender, EventArgs e)
        {
            /**
             * 启动写体写过程
             */
            ExecResult customidctl = new ExecResult();

            // Follows the same ID, password and progress form steps as reading, but checks the
            // write password and hands the current m_Radio to the progress form as the data to
            // send.
            string id = CPSService.Service.ReadCustomID(customidctl);
            if (id != ConfigurationSettings.AppSettings["ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            string pwd = CpsCore.CPS.ReadPwds(customidctl, CpsCore.CPS_TYPE.WRITE);
            if (!customidctl.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            if (!string.IsNullOrEmpty(pwd))
            {
                WfmPwdInput pwdfrm = new WfmPwdInput();
                if (DialogResult.OK != pwdfrm.ShowDialog(this))
                    return;
                if (pwd != pwdfrm.PwdResut && !Glob.ADMIN_PWD.Equals(pwdfrm.PwdResut))
                {
                    Glob.Print(Glob.GetString("WM_WritePwdError"), false);
                    return;
                }
            }

            m_Prgfrm = new ProgressForm();
            m_Prgfrm.SetTitle(Glob.GetString("WM_WriteCPS"));
            m_Prgfrm.SetOptype(EnumOperRadio.Write);
            m_Prgfrm.StruRadio = m_Radio;
            try
            {
                if (DialogResult.OK == m_Prgfrm.ShowDialog(this))
                {
                    ZENTANIX.Pol.RW.RWRsp rsp = m_Prgfrm.OperateResult;
                    // The write response uses the read result enum. Only Success counts as
                    // written.
                    if (rsp.Result == ZENTANIX.Pol.RW.ReadMemResultType.Success)
                        Glob.Print(Glob.GetString("WM_WriteSucc"), true);
                    else
                        Glob.Print(Glob.GetString("WM_WriteFail"), false);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 显示读出的参数
        /// </summary>
        /// <param name="radio"></param>
        private void DisplayRadio(SRadio radio)
        {
            try
            {
                // Rebuilds each data branch of the tree from radio. GetNode matches names by
                // substring, so each key must be a part only of the branch name it targets.
                TreeNode zone = GetZoneRT();
                if (zone != null)
                {
                    InitZones(zone);
                }
                // The frequency type is looked up as a combo value from the device's FreqRange
                // with MHz appended.
                Glob.SetFreqType(Glob.Comb.GetComboxItemValue("FreqRange", radio.Device.FreqRange + "MHz"));
                // Only the digital contact branch is rebuilt here.
                InitContacts(GetNode(("DigContact")), 4, ChannelType.Digital);
                InitScanList(GetNode("ScanRoot"));
                InitAlarmSys(GetNode("AlarmSys"));
                InitGroupList(GetNode("DigGroupList"));
                InitPttTempList(GetNode("_PTTCode"));
                treeMenu.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }

        private void ShowStatusMsg(string msg, bool result)
        {
            // Registered with Glob as the status handler. Success is shown in blue and failure in
            // red, and the timer clears the text 5000 ms later.
            statusMsg.Text = msg;
            statusMsg.ForeColor = result ? Color.Blue : Color.Red;
            if (m_tm == null)
            {
                m_tm = new System.Timers.Timer();
                m_tm.Interval = 5000;
                m_tm.AutoReset = false;
                m_tm.Elapsed += new ElapsedEventHandler(m_tm_Elapsed);
            }
            m_tm.Start();
        }

        void m_tm_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the label is cleared
            // on the UI thread through Invoke.
            this.Invoke(new TaskDefaultHandler(() =>
            {
                statusMsg.Text = "";
            }));
        }


        private TreeNode GetZoneRT()
        {
            // The zones root is found by its fixed name nd1_Zone.
            return GetNode("nd1_Zone");
        }

        TreeNode GetNode(string nodeName)
        {
            // Searches the first three tree levels depth-first, checking each node before its
            // children, and returns the first node whose Name contains nodeName, or null. Because
            // the match is a substring, a short key such as _PTTCode returns whichever matching
            // node comes first.
            foreach (TreeNode rt in treeMenu.Nodes)
            {
                if (rt.Name.IndexOf(nodeName) != -1)
                    return rt;
                //如果没有找到，找二级节点
                foreach (TreeNode nd in rt.Nodes)
                {
                    if (nd.Name.IndexOf(nodeName) != -1)
                        return nd;
                    //三级节点：通讯录
                    foreach (TreeNode ndpcall in nd.Nodes)
                    {
                        if (ndpcall.Name.IndexOf(nodeName) != -1)
                            return ndpcall;
                    }
                }
            }
            return null;
        }

        private void serialPortSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetComm frm = new SetComm();
            frm.ShowDialog(this);
        }

        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the service's global resources once the main window has closed.
            CPSService.Service.ReleaseGResource();
        }

        private void addZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The zones root may hold at most two zone nodes.
            if (m_znNode.Nodes.Count == 2)
            {
                //最多2个Zone
                Glob.Print("已存在2个区域！");
                return;
            }
            AddEditZone zndlg = new AddEditZone(EditType.ADD);
            DialogResult res = zndlg.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                // The first radio zone slot with ZoneNo 0 takes the zone, numbered by slot
                // position plus one; for example, slots numbered 1 and 0 give ZoneNo 2 in slot 1.
                // A cancelled dialog or a zone list with no free slot adds nothing.
                SZone zone = new SZone(null);
                zone.ZoneName = zndlg.ZoneName;
                SRadio rd = CurrRadio;
                for (int i = 0; i < rd.ZoneList.Zones.Length; i++)
                {
                    if (rd.ZoneList.Zones[i].ZoneNo == 0)
                    {
                        zone.ZoneNo = (byte)(i + 1);
                        rd.ZoneList.Zones[i] = zone;
                        TreeNode nd = new TreeNode(zone.ZoneName);
                        nd.Name = m_ZnPrefix + zone.ZoneNo;
                        nd.Tag = zone;
                        m_znNode.Nodes.Add(nd);
                        m_znNode.Expand();
                        return;
                    }
                }
            }
        }

        private void renameZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_selEditZn == null)
                return;
            AddEditZone zndlg = new AddEditZone(EditType.EDIT);
            zndlg.ZoneName = m_selEditZn.Text;
            DialogResult res = zndlg.ShowDialog(this);
            if (res == DialogResult.OK)
            {
                // The new name must agree in three places: the node's Tag, its Text and the radio
                // ZoneList slot with the same ZoneNo. Each is written from the changed local.
                SZone zone = (SZone)m_selEditZn.Tag;
                zone.ZoneName = zndlg.ZoneName;
                m_selEditZn.Tag = zone;
                m_selEditZn.Text = zone.ZoneName;
                SRadio rd = CurrRadio;
                for (int i = 0; i < rd.ZoneList.Zones.Length; i++)
                {
                    if (rd.ZoneList.Zones[i].ZoneNo == zone.ZoneNo)
                    {
                        rd.ZoneList.Zones[i] = zone;
                        CurrRadio = rd;
                        return;
                    }
                }
            }
        }

        private void RghtmenuZnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Adds an analog or digital channel to the right-clicked zone. A zone already holding
            // 16 channels is refused. The new number is the zone's next valid channel number. The
            // channel bytes are appended to the zone and the zone is saved into the radio's list
            // before the node is made.
            SZone zone = (SZone)m_selEditZn.Tag;
            if (sender == addAnalogToolStripMenuItem)
            {
                SZoneList z = CurrRadio.ZoneList;
                SZone selZone = z.GetZoneByNo(zone.ZoneNo);
                int chCnt = Glob.GetChannelCount(selZone);
                if (16 == chCnt)
                {
                    Glob.Print(Glob.GetString("WM_MaxChannelNum"));
                    return;
                }
                SAnalogChannel chan = new SAnalogChannel((byte)selZone.GetNextValidChannelNo());
                chan.ChannelNo = (byte)selZone.GetNextValidChannelNo();
                zone.AddChannel(Pol.Internal.BytesConverter.StructToBytes(chan));
                SZoneList zz = CurrRadio.ZoneList;
                zz.SaveZone(zone);
                //更新树图
                TreeNode nd = new TreeNode(chan.ChannelAlias);
                nd.Name = selZone.ZoneNo + m_ChPrefix + "_" + chan.ChannelNo.ToString();
                nd.Tag = chan;
                // The node becomes m_selEditCh and joins the zone node before OpenWfm, because the
                // editor setup reads the channel node's parent as its zone.
                m_selEditCh = nd;
                nd.ImageKey = nd.SelectedImageKey = "analog.ico";
                m_selEditZn.Nodes.Add(nd);
                m_selEditZn.Expand();
                //打开模拟通道设置窗体
                OpenWfm(typeof(WfmAnalog), chan);
            }
            else
                if (sender == addDigitToolStripMenuItem)
                {
                    SZoneList z = CurrRadio.ZoneList;
                    SZone selZone = z.GetZoneByNo(zone.ZoneNo);
                    int chCnt = Glob.GetChannelCount(selZone);
                    if (16 == chCnt)
                    {
                        Glob.Print(Glob.GetString("WM_MaxChannelNum"));
                        return;
                    }
                    SDigitalChannel chan = new SDigitalChannel((byte)selZone.GetNextValidChannelNo());
                    chan.ChannelNo = (byte)selZone.GetNextValidChannelNo();
                    zone.AddChannel(Pol.Internal.BytesConverter.StructToBytes(chan));
                    SZoneList zz = CurrRadio.ZoneList;
                    zz.SaveZone(zone);
                    //更新树图
                    TreeNode nd = new TreeNode(chan.ChannelAlias);
                    nd.Name = selZone.ZoneNo + m_ChPrefix + "_" + chan.ChannelNo;
                    nd.Tag = chan;
                    m_selEditCh = nd;
                    nd.ImageKey = nd.SelectedImageKey = "digit.ico";
                    m_selEditZn.Nodes.Add(nd);
                    m_selEditZn.Expand();
                    //打开数字通道设置窗体
                    OpenWfm(typeof(WfmDigit), chan);
                }
            // Stores the changed zone in the node so later clicks see the new channel. If the
            // sender matched neither item, the zone goes back unchanged.
            m_selEditZn.Tag = zone;
        }

        private SZone GetCurrentChZone()
        {
            // After a message box, falls back to a new SZone(null) when no channel is selected, so
            // callers always receive a zone.
            SZone zone = new SZone(null);
            if (m_selEditCh != null)
            {
                zone = (SZone)m_selEditCh.Parent.Tag;
            }
            else
            {
                MessageBox.Show("No channel selected.");
            }
            return zone;
        }

        private string GetCHNodeName(byte zoneNo, byte chNo)
        {
            // Zone number, channel prefix, underscore, channel number; for example, zone 1 channel
            // 12 gives 1nd3_CH_12. Because the prefix is found with IndexOf, the leading zone
            // number does not stop a match.
            return zoneNo + m_ChPrefix + "_" + chNo;
        }

        private void AddUrgSysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SRadio rd = CurrRadio;
            int validAlarmCnt = rd.GetValidUrgAlarmCount();
            // Allows at most 8 alarm systems. The new system is numbered count plus one, so the
            // valid systems are expected to fill the first slots.
            if (validAlarmCnt == 8)
            {
                Glob.Print(Glob.GetString("WM_MaxUrgAlarm"));
                return;
            }
            SAlarmSys alarm = new SAlarmSys(validAlarmCnt + 1);
            CurrRadio.AddAlarmSys(alarm);
            // The localised UI_UrgSystem text replaces Sys in the default name.
            alarm.SysName = Glob.GetString("UI_UrgSystem") + alarm.SysName.Replace("Sys", "");
            TreeNode nd = new TreeNode(alarm.SysName);
            nd.Name = m_AlarmPrefix + "_" + alarm.GetAlarmAndID(EmAlarmAndID.rectangle_selection4);
            nd.Tag = alarm;
            m_selEditNd = nd;
            nd.ImageKey = nd.SelectedImageKey = "alarm.ico";
            m_AlarmPart.Nodes.Add(nd);
            m_AlarmPart.Expand();
            OpenWfm(typeof(WfmUgrAlarm), alarm);
        }

        private void AddAnaContact_Click(object sender, EventArgs e)
        {
            // Shared by every add-contact item. A list whose highest CttIndex is 64 is full;
            // otherwise the new contact takes the next index, so a highest index of 10 gives 11.
            // The sender picks the call type: for analog, 1 is group, 2 private and 3 all; for
            // digital, 4 is group, 5 private, 6 all, 7 to 10 are the further data kinds and 11 is
            // full duplex.
            SContact contact = new SContact();
            int maxCttIndex = CurrRadio.GetMaxContactCttIndex();
            if (maxCttIndex == 64)
            {
                Glob.Print(Glob.GetString("WM_MaxContact"));
                return;
            }
            #region Info
            TreeNode nd = new TreeNode();
            if (sender == AddAnaPrivateCall)
            {
                //模拟个呼
                contact = new SContact(maxCttIndex + 1, 0x02);
                nd.SelectedImageKey = nd.ImageKey = "ana_pcall.ico";
            }
            else if (sender == AddAnaGroupCall)
            {
                //模拟只能组呼
                contact = new SContact(maxCttIndex + 1, 0x01);
                nd.ImageKey = nd.SelectedImageKey = "ana_group.ico";
            }
            else if (sender == AddAnaAllCall)
            {
                //模拟全呼
                contact = new SContact(maxCttIndex + 1, 0x03);
                nd.ImageKey = nd.SelectedImageKey = "ana_all.ico";
            }
            else if (sender == AddDigAllCallToolStripMenuItem)
            {
                //数字全呼
                contact = new SContact(maxCttIndex + 1, 0x06);
                contact.ContactName = Glob.GetString("CA_ACALL") + contact.CttIndex;
                nd.ImageKey = nd.SelectedImageKey = "digit_all.ico";
            }
            else if (sender == addDigGroupCallToolStripMenuItem)
            {
                //数字组呼
                contact = new SContact(maxCttIndex + 1, 0x04);
                contact.ContactName = Glob.GetString("CA_GCALL") + contact.CttIndex;
                nd.ImageKey = nd.SelectedImageKey = "digit_group.ico";
            }
            else if (sender == AddDigPcallPToolStripMenuItem)
            {
                //数字私呼
                contact = new SContact(maxCttIndex + 1, 0x05);
                contact.ContactName = Glob.GetString("CA_SCALL") + contact.CttIndex;
                nd.Text = contact.ContactName;
                nd.ImageKey = nd.SelectedImageKey = "dig_pcall.ico";
            }
            else if (sender == AddDigNoAddrToolStripMenuItem)
            {
                //无地址呼叫
                contact = new SContact(maxCttIndex + 1, 0x07);
                contact.ContactName = "CAL" + contact.CttIndex;
                nd.ImageKey = nd.SelectedImageKey = "digit_noaddr.ico";
            }
            else if (sender == addDigRawdataToolStripMenuItem)
            {
                //原始数据
                contact = new SContact(maxCttIndex + 1, 0x08);
                contact.ContactName = "CAL" + contact.GetContactID();
                nd.ImageKey = nd.SelectedImageKey = "digit_raw.ico";
            }
            else if (sender == addDefineDataToolStripMenuItem)
            {
                //定义的原始数据
                contact = new SContact(maxCttIndex + 1, 0x09);
                contact.ContactName = "CAL" + contact.CttIndex;
                nd.ImageKey = nd.SelectedImageKey = "digit_raw.ico";
            }
            else if (sender == addSPDataToolStripMenuItem)
            {
                //短报文机呼叫
                contact = new SContact(maxCttIndex + 1, 0x0A);
                contact.ContactName = "SPA" + contact.CttIndex;
                nd.ImageKey = nd.SelectedImageKey = "digit_raw.ico";
            }
            else if (sender == addFullDplexVoiceToolStripMenuItem)
            {
                contact = new SContact(maxCttIndex + 1, 0x0B);
                contact.ContactName = Glob.GetString("CA_DoublePlex") + contact.CttIndex;
                nd.ImageKey = nd.SelectedImageKey = "digit_all.ico";
            }
            #endregion
            // The contact is added through a local that is then assigned back. The node takes the
            // contact's name and an index-based name that matches InitContacts.
            SRadio rd = CurrRadio;
            rd.AddContact(contact);
            CurrRadio = rd;
            nd.Text = contact.ContactName;
            nd.Name = m_ContactPrefix + contact.CttIndex;
            nd.Tag = (SContact)contact;
            m_selEditNd = nd;
            // The editor opens before the node joins the tree, with m_selEditNd already pointing
            // at the new node.
            OpenWfm(typeof(WfmContact), (SContact)contact);
            m_ContRoot.Nodes.Add(nd);
            m_ContRoot.Expand();
        }

        private void addScanListToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Allows at most 16 scan lists. The new list is numbered count plus one, like
            // InitScanList's naming, and here it is only placed in the tree and the editor, not
            // added to the radio.
            int cnt = CurrRadio.GetValidScanListCount();
            if (cnt == 16)
            {
                Glob.Print(Glob.GetString("WM_MaxScanlist"));
                return;
            }
            SScan scan = new SScan(cnt + 1);
            scan.ScanName = Glob.GetString("UI_ScanName") + scan.ScanName.Replace("Scan", "");
            TreeNode nd = new TreeNode(scan.ScanName);
            nd.Name = m_ScanPrefix + (cnt + 1);
            nd.Tag = scan;
            m_selEditNd = nd;
            nd.ImageKey = nd.SelectedImageKey = "scanlist.ico";
            m_ScanRoot.Nodes.Add(nd);
            CreateNewScan = true;
            OpenWfm(typeof(WfmScanList), scan);
            m_ScanRoot.Expand();
        }

        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closes the children first (the cached editors only hide), then ends the
                // application message loop. Any error is ignored so shutdown still goes ahead.
                CloseAllToolStripMenuItem_Click(sender, EventArgs.Empty);
                Application.Exit();
            }
            catch (Exception)
            {
            }
        }

        private void addPttTempToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Allows at most 32 templates. The new record starts from SPttDTMFCode(null) and is
            // numbered count plus one in its node name.
            int cnt = CurrRadio.GetValidPttTempCount();
            if (cnt == 32)
            {
                Glob.Print(Glob.GetString("WM_MaxPttCode"));
                return;
            }
            SPttDTMFCode  temp = new SPttDTMFCode(null);
            TreeNode nd = new TreeNode(Glob.GetString("UI_AddPTTCode") + (cnt + 1));
            nd.Name = m_PttTempPrefix + (cnt + 1);
            nd.Tag = temp;
            m_selEditNd = nd;
            nd.ImageKey = nd.SelectedImageKey = "Dtmf.ico";
            m_PttRoot.Nodes.Add(nd);
            OpenWfm(typeof(WfmDtmfPttTemp), temp);
            m_PttRoot.Expand();
        }

        private void addDigGrpListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Allows at most 4 group lists. The default name replaces GroupList with the localised
            // UI_GroupList text, and the UTF-8 bytes pass through ConvertBytesArray with a length
            // of 10.
            int cnt = CurrRadio.GetValidGroupListCount();
            if (cnt == 4)
            {
                Glob.Print(Glob.GetString("WM_MaxGrpList"));
                return;
            }
            SGroup temp = new SGroup(cnt + 1);
            temp.GroupName = Glob.ConvertBytesArray(Encoding.UTF8.GetBytes((Glob.GetString("UI_GroupList") + Encoding.UTF8.GetString(temp.GroupName).Replace("GroupList",""))), 10);
            TreeNode nd = new TreeNode(Encoding.UTF8.GetString(temp.GroupName));
            nd.Name = m_GrpPrefix + (cnt + 1);
            nd.Tag = temp;
            nd.ImageKey = nd.SelectedImageKey = "digit_grouplist.ico";
            m_selEditNd = nd;
            m_DigGrpRoot.Nodes.Add(nd);
            OpenWfm(typeof(WfmGroupList), temp);
            m_DigGrpRoot.Expand();
        }

        private void addDtmfListToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void delCHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //删除通道
            SZone zone = (SZone)m_selEditNd.Parent.Tag;
            // Glob.DelChannel returns the radio to keep and updates the zone through ref. The
            // channel view is then notified with the removed record.
            if (m_selEditNd.Tag is SAnalogChannel)
            {
                CurrRadio = Glob.DelChannel(CurrRadio, ref zone, ((SAnalogChannel)m_selEditNd.Tag).ChannelNo);
                //更新通道视图
                Glob.m_AnalChaMnt.DoChange((SAnalogChannel)m_selEditNd.Tag);
            }
            else
            {
                CurrRadio = Glob.DelChannel(CurrRadio, ref zone, ((SDigitalChannel)m_selEditNd.Tag).ChannelNo);
                //更新通道视图
                Glob.m_DiglChaMnt.DoChange((SDigitalChannel)m_selEditNd.Tag);
            }
            // The parent is taken before removal, because a removed node no longer has a Parent.
            // The zone node and zone view then receive the updated zone.
            TreeNode n = m_selEditNd.Parent;
            n.Nodes.Remove(m_selEditNd);
            n.Tag = zone;
            Glob.m_ZoneMnt.DoChange(zone);

        }

        private void rwParaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WfmReadWritePara frm = new WfmReadWritePara();
            frm.ShowDialog(this);
        }

        private void OpenNewClick(object sender, EventArgs e)
        {
            // Loads the built-in starting data for the current language: def.dat for zh-CN and
            // def2.dat otherwise, both beside the executable.
            string filename = Application.StartupPath + (m_CurrResType=="zh-CN"?"\\def.dat": "\\def2.dat") ;
            ExecResult result = CPSService.Service.LoadRadioDataFromFile(ref m_Radio, ref filename);
            // Runs on m_Radio even when the load failed.
            m_Radio.CheckNullContact();
            if (result.Result)
            {
                // Marks that the data now comes from a default file rather than the radio.
                LoadNew = true;
                ViewMng.GetInstance().DoChange(m_Radio);
                this.DisplayRadio(m_Radio);
            }
            else
            {
                Glob.Print(result.Message);
            }
            treeMenu.Nodes[0].EnsureVisible();
        }

        private void menuItemClicked(object sender, EventArgs e)
        {
            // Edit menu counterpart of the settings nodes; each item opens the same form type as
            // the tree click, reusing it through m_Dict.
            if (sender == menuBaseInfo)
                OpenWfm(typeof(WfmBasInfo));
            else if (sender == menuDMRBaseset)
                OpenWfm(typeof(WfmDMRSet));
            else if (sender == menuBaseSet)
                OpenWfm(typeof(WfmBaseSet));
            else if (sender == menuDMREncrypt)
                OpenWfm(typeof(WfmDmrEncrypt));
            else if (sender == menuMessage)
                OpenWfm(typeof(WfmDmrMsg));
            else if (sender == menuPublilcSet)
                OpenWfm(typeof(WfmMenuSet));
            else if (sender == menuToneSet)
                OpenWfm(typeof(WfmToneSet));
        }

        private void DisplayHelpDoc(string itemName)
        {
            // Builds the help path, adding a culture subfolder only for en-US. Example: en-US and
            // the item BaseSet give html\en-US\BaseSet.htm; a zh-CN user gets html\BaseSet.htm. A
            // missing page falls back to null.htm.
            string filePath = m_BsDocDir + (m_CurrResType.IndexOf("en-US", 0, StringComparison.OrdinalIgnoreCase) != -1 ? m_CurrResType + "\\" : "") + string.Format("{0}.htm", itemName);
            if (!File.Exists(filePath))
                filePath = m_BsDocDir + "null.htm";
            this.wbs.Url = new Uri(filePath, UriKind.Absolute);
        }

        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delContactMenuItem_Click(object sender, EventArgs e)
        {
            SRadio rd = CurrRadio;
            // Deletes by the contact's CttIndex, the same number used in the node name.
            // m_selEditNd must be a contact node recorded by the right-click.
            rd.DelContact((int)((SContact)m_selEditNd.Tag).CttIndex);
            CurrRadio = rd;
            TreeNode n = m_selEditNd.Parent;
            n.Nodes.Remove(m_selEditNd);
            // Empties and hides the contact editor so it no longer shows the deleted record, then
            // notifies the call view.
            m_Contfrm.ClearData();
            m_Contfrm.Visible = false;
            Glob.m_DigCallMnt.DoChange(null);
        }

        private void printMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form1 frm = new Form1();
            frm.ShowDialog(this);
        }

        private void delZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SRadio rd = CurrRadio;
            // Deletes the right-clicked zone by ZoneNo. Removing its node also removes the channel
            // nodes under it, and the zone summary is hidden.
            rd.DelZone((int)((SZone)m_selEditZn.Tag).ZoneNo);
            CurrRadio = rd;
            TreeNode n = m_selEditZn.Parent;
            n.Nodes.Remove(m_selEditZn);
            m_znSumfrm.Visible = false;
        }

        private void UpdateTreeResString(string resType)
        {
            // Sets the thread culture and UI culture so the ResourceManager returns strings for
            // resType.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(resType);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(resType);
            ResourceManager rm = new ResourceManager("ZENTANIX.UText", typeof(UText).Assembly);
            for (int i = 0; i < treeMenu.Nodes.Count; i++)
            {
                LoadNodeRes(rm, treeMenu.Nodes[i]);
            }
        }

        private void LoadNodeRes(ResourceManager rm, TreeNode node)
        {
            // Relabels, recursively, each child whose Name has a resource string. Nodes without
            // one keep their text. The loop starts at the children, so the top-level nodes passed
            // in keep their own text.
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                if (!(string.IsNullOrEmpty(rm.GetString(node.Nodes[i].Name))))
                    node.Nodes[i].Text = rm.GetString(node.Nodes[i].Name);
                LoadNodeRes(rm, node.Nodes[i]);
            }
        }

        /// <summary>
        /// 表示删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delUrgSyscontextMenuStrip_Click(object sender, EventArgs e)
        {
            SRadio rd = CurrRadio;
            // Handles alarm systems, scan lists and group lists, told apart by Tag type. It is
            // attached to the context menu strip's Click.
            TreeNode n = m_selEditNd.Parent;
            if (m_selEditNd.Tag is SAlarmSys)
            {
                // Alarm systems are deleted by the same identifier used in their node name.
                // DelUrgAlarm returns the radio to keep.
                rd = rd.DelUrgAlarm((int)((SAlarmSys)m_selEditNd.Tag).GetAlarmAndID(EmAlarmAndID.rectangle_selection4));
                m_Alafrm.Visible = false;
                n.Nodes.Remove(m_selEditNd);
            }
            else if (m_selEditNd.Tag is SScan)
            {
                //删除NODE，重新规则节点标号
                string strNum = m_selEditNd.Name.Substring(m_selEditNd.Name.LastIndexOf("_") + 1, m_selEditNd.Name.Length - m_selEditNd.Name.LastIndexOf("_") - 1);
                int num = 0;
                int.TryParse(strNum, out num);
                rd.DelScanList(num);
                n.Nodes.Remove(m_selEditNd);
                m_Scafrm.Visible = false;
                // Remaining siblings are renamed by tree position so their numbers again run from
                // 1 to n, the numbering that the next delete parses.
                for (int i = 0; i < n.Nodes.Count; i++)
                {
                    if (n.Nodes[i].Name.IndexOf(m_ScanPrefix) != -1)
                    {
                        n.Nodes[i].Name = m_ScanPrefix + (i + 1);
                    }
                }
            }
            else if (m_selEditNd.Tag is SGroup)
            {
                //删除NODE，重新规则节点标号
                string strNum = m_selEditNd.Name.Substring(m_selEditNd.Name.LastIndexOf("_") + 1, m_selEditNd.Name.Length - m_selEditNd.Name.LastIndexOf("_") - 1);
                int num = 0;
                int.TryParse(strNum, out num);
                rd.DelGroupList(num);
                n.Nodes.Remove(m_selEditNd);
                m_grpfrm.Visible = false;
                for (int i = 0; i < n.Nodes.Count; i++)
                {
                    if (n.Nodes[i].Name.IndexOf(m_GrpPrefix) != -1)
                    {
                        n.Nodes[i].Name = m_GrpPrefix + (i + 1);
                    }
                }
            }
            // Stores the changed local back as the shared radio.
            CurrRadio = rd;
        }

        private void chsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both language items come here. The Chinese item selects zh-CN and any other sender
            // selects en-US.
            string ctype = "zh-CN";
            if (sender == chsToolStripMenuItem)
            {
                ctype = "zh-CN";
            }
            else
            {
                ctype = "en-US";
            }
            // Does nothing when the language is already current. Otherwise resources reload, child
            // forms close, and the new culture is broadcast so forms listening on m_LangMnt, this
            // one included, relabel.
            if (ctype != m_CurrResType)
            {
                Glob.ReloadResource(ctype);
                m_CurrResType = ctype;
                CloseAllToolStripMenuItem_Click(closeAllToolStripMenuItem, EventArgs.Empty);
                Glob.m_LangMnt.DoChange(m_CurrResType);
                // Runs after m_CurrResType is updated, so the default file for the new language is
                // loaded.
                this.OpenNewClick(sender, null);
                Glob.ShowHelp("");
                // Minimising and maximising the window forces a full repaint with the new texts.
                this.WindowState = FormWindowState.Minimized;
                System.Threading.Thread.Sleep(100);
                this.WindowState = FormWindowState.Maximized;
                this.Refresh();
                this.Activate();
            }
        }

        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // Stores the culture, then relabels the form, the tree and the context menus in that
            // order.
            m_CurrResType = e.Element.ToString();
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(MainFrm));
            UpdateTreeResString(e.Element.ToString());
            UpdateContextMenu();
        }
        private void UpdateContextMenu()
        {
            // Context menu texts come from Glob string keys, and several items share UI_Add or
            // UI_Delete.
            addZoneToolStripMenuItem.Text = Glob.GetString("UI_AddZone");
            delCHToolStripMenuItem.Text = Glob.GetString("UI_Delete");
            delUrgSystoolStripMenuItem1.Text = Glob.GetString("UI_Delete");
            renameZoneToolStripMenuItem.Text = Glob.GetString("UI_Rename");
            addCHToolStripMenuItem1.Text = Glob.GetString("UI_Add");
            addAnalogToolStripMenuItem.Text = Glob.GetString("GR_AnalogCH");
            addDigitToolStripMenuItem.Text = Glob.GetString("GR_DigitCH");
            delZoneToolStripMenuItem.Text = Glob.GetString("UI_Delete");
            AddUrgSysToolStripMenuItem.Text = Glob.GetString("UI_Add");
            addDigGrpListToolStripMenuItem.Text = Glob.GetString("UI_Add");
            AnaContactAddToolStripMenuItem.Text = Glob.GetString("UI_Add");
            AddAnaPrivateCall.Text = Glob.GetString("UI_PCall");
            AddAnaGroupCall.Text = Glob.GetString("UI_GCall");
            AddAnaAllCall.Text = Glob.GetString("UI_ACall");
            delContactMenuItem.Text = Glob.GetString("UI_Delete");
            addDtmfListToolStripMenuItem1.Text = Glob.GetString("UI_Add");
            addPttTempToolStripMenuItem1.Text = Glob.GetString("UI_Add");
            addScanListToolStripMenuItem1.Text = Glob.GetString("UI_Add");

            addDigContactToolStripMenuItem.Text = Glob.GetString("UI_Add");
            AddDigPcallPToolStripMenuItem.Text = Glob.GetString("UI_PCall");
            addDigGroupCallToolStripMenuItem.Text = Glob.GetString("UI_GCall");
            AddDigAllCallToolStripMenuItem.Text = Glob.GetString("UI_ACall");
            AddDigNoAddrToolStripMenuItem.Text = Glob.GetString("UI_NoAddrCall");
            addFullDplexVoiceToolStripMenuItem.Text = Glob.GetString("UI_DoublePlex");
        }

        /// <summary>
        /// Read-only view of the current culture name for other code.
        /// </summary>
        public static string UICulture { get { return m_CurrResType; } }

        private void tuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the tuning dialog modally over the main window.
            TunePwr frm = new TunePwr();
            frm.ShowDialog(this);
        }
        #endregion

    }
}
