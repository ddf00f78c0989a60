/*
 * Main MDI window of a radio configuration editor. One static SRadio, exposed as CurrRadio, is the
 * data every editor shares. The constructor builds the child editors and hides unused menus and
 * tree nodes. The Shown handler applies the startup language, loads a default data file and starts
 * the transfer service. Clicks on tree nodes and menu items go through OpenWfm, which reuses or
 * creates an MDI child editor and passes it the selected struct and tree node. Add and delete
 * handlers change CurrRadio and the tree together. DisplayRadio rebuilds the tree from m_Radio
 * after a file open, a new file or a read from the radio, and the write handler sends m_Radio to
 * the radio.
 */
using System;
using System.Collections.Generic;
using System.Core.Commons;
//using System.Core.Commons.Mvp;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
//using System.Menu;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Timers;
//using System.Touched;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.RW;
using JCommon;
using log4net;
using ZENTANIX.Properties;
using ZENTANIX.Pol.CpsCore;
//using ZENTANIX.Diagnostics;

namespace ZENTANIX
{
    public partial class MainFrm : UsbCheckerOne
    {
        #region FIELD

        /// <summary>
        /// 系统日志记录类的实例
        /// </summary>
        private static ILog Log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The radio data shared by every editor through CurrRadio. Opening a file, loading
        /// defaults or reading from the radio replaces it as a whole. Edit handlers copy it out of
        /// CurrRadio, change the copy and assign it back.
        /// </summary>
        private static SRadio m_Radio = new SRadio("");
        /// <summary>
        /// Culture name of the current UI resources. It starts as "zh-CN", but MainFrm_Shown
        /// overwrites it with the opposite language before calling the language handler, so the
        /// inequality test in ChangeLanguage passes on the first run.
        /// </summary>
        private static string m_CurrResType = "zh-CN";
        /// <summary>
        /// Cache of open generic child forms, keyed by the form type's Name. OpenWfm uses it to
        /// bring an existing window to the front instead of creating a second one. frm_FormClosed
        /// and ReleaseObj remove entries. It is static, so the same cache serves every caller.
        /// </summary>
        private static Dictionary<string, object> m_Dict = new Dictionary<string, object>();
        /// <summary>
        /// The processMode menu compares the text entered in the password dialog with this value.
        /// Only a match sets Glob.ALLOW_WR_SERIAL to true.
        /// </summary>
        private string ENGINEER_PWD = "<ENGINEER_PASSWORD>";

        /// <summary>
        /// Tree node names are built from these prefixes plus a number. Every lookup in this class
        /// matches a substring with IndexOf, so a prefix that is part of another node's name would
        /// change which branch or node is found.
        /// </summary>
        private const string m_ZnPrefix = "nd2_Zn";
        /// <summary>
        /// Channel node names put the zone number in front of this prefix (see GetCHNodeName). For
        /// example, zone 1 channel 3 becomes "1nd3_CH_3".
        /// </summary>
        private const string m_ChPrefix = "nd3_CH";
        private const string m_AlarmPrefix = "nd2_AlaSys";
        private const string m_ContactPrefix = "nd2_ContMan";
        private const string m_ScanPrefix = "nd2_ScanList_";
        private const string m_GrpPrefix = "nd3_GroupList_";
        private const string m_PttTempPrefix = "nd2_PttTemp_";
        private const string m_DtmfListPrefix = "nd2_DtmfList_";

        /// <summary>
        /// The constructor sets this to true. OpenWfm copies it into WfmZoneSummary.TKStyle every
        /// time the zone summary is shown. It is volatile, so a read from another thread sees the
        /// latest write.
        /// </summary>
        private volatile bool tkStyle; // 用于判断是否为微调模式
        
        /// <summary>
        /// Only ShowNewForm reads this counter, post-incrementing it to number the titles of plain
        /// child windows.
        /// </summary>
        private int childFormNumber = 0; //非模式窗口计数器，暂时没有用

        /// <summary>
        /// Folder of the HTML help pages that DisplayHelpDoc loads into the embedded browser. The
        /// constructor sets it to the "html" folder under the startup path.
        /// </summary>
        private string m_BsDocDir; // 帮助文档文件目录

        /// <summary>
        /// When this is true and the UI culture is "en-US", InitZones shows generated "Zone{n}"
        /// labels instead of the stored zone names. A successful read sets it from the current
        /// culture, and switching to a non-English culture clears it.
        /// </summary>
        private bool _exeUiTrans;

        /// <summary>
        /// Startup language. The constructor takes it from Glob.GetSetupLangs, but a non-empty
        /// saved Cfg.Lang overrides it. MainFrm_Shown reads it once to choose which language item
        /// to trigger.
        /// </summary>
        private readonly string m_instLang;

        #region CHILD FORMS

        // 所有窗口的实例，注意这几个窗口中应该至少只有一个存在一个实例
        private ProgressForm m_Prgfrm;
        /// <summary>
        /// Each editor below has one long-lived instance. Their FormClosing handlers cancel the
        /// close and hide the form, so the instance is reused. OpenWfm creates a new instance only
        /// when the old one has been disposed.
        /// </summary>
        private WfmAnalog m_Anafrm;
        private WfmDigit m_Digfrm;
        private WfmUgrAlarm m_Alafrm;
        private WfmContact m_Contfrm;
        private WfmScanList m_Scafrm;
        private WfmDtmfPttTemp m_Pttfrm;
        private WfmZoneSummary m_znSumfrm; //区映射图窗口
        private WfmGroupList m_grpfrm; //数字组呼群组表窗口

        /// <summary>
        /// Tree nodes targeted by the last right-click or left-click. The context-menu handlers
        /// read them later, so each must point to the kind of node its handler expects. For
        /// example, m_selEditCh must be a channel node whose Parent's Tag is an SZone.
        /// </summary>
        private TreeNode m_znNode;
        private TreeNode m_selEditZn;
        private TreeNode m_selEditCh;
        private TreeNode m_AlarmPart;
        private TreeNode m_ContRoot;
        private TreeNode m_selEditNd;
        private TreeNode m_ScanRoot;
        private TreeNode m_PttRoot;
        private TreeNode m_DigGrpRoot;
        private TreeNode m_DtmfListRoot;
        /// <summary>
        /// 提示信息界面停留定时器
        /// </summary>
        private System.Timers.Timer m_tm;
        #endregion

        #endregion // Field

        /// <summary>
        /// Shared access to the radio data. The getter returns the m_Radio field, and the setter
        /// replaces that field for every reader.
        /// </summary>
        public static SRadio CurrRadio
        {
            get { return m_Radio; }
            set { m_Radio = value; }
        }
        /// <summary>
        /// Set to true after OpenNewClick loads the default data file successfully. Set to false
        /// once a read dialog from the radio closes with OK.
        /// </summary>
        public static bool LoadNew { get;private set; }
        /// <summary>
        /// MainFrm类的构造函数
        /// </summary>
        public MainFrm()
        {
            // InitializeComponent must run first, because every control and menu item used below
            // is created there.
            InitializeComponent();
            // 为所有窗口进行实例化处理
            m_Prgfrm = new ProgressForm();
            // Creates the editor instances here so OpenWfm only has to rebind data. The
            // FormClosing hooks below keep them alive.
            m_Anafrm = new WfmAnalog();
            m_Digfrm = new WfmDigit();
            m_Alafrm = new WfmUgrAlarm();
            m_Contfrm = new WfmContact();
            m_Scafrm = new WfmScanList();
            m_Pttfrm = new WfmDtmfPttTemp();
            m_znSumfrm = new WfmZoneSummary();
            m_grpfrm = new WfmGroupList();
            //窗口安全退出处理
            m_Alafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            // Most editors share m_Anafrm_FormClosing, which hides the sender. The digital editor
            // uses m_Digfrm_FormClosing, which hides the instance held in m_Digfrm.
            m_Anafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Digfrm.FormClosing += new FormClosingEventHandler(m_Digfrm_FormClosing);
            m_Contfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Scafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Pttfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_znSumfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_grpfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            
            // 窗口初始化完成处理
            //程序使所有窗口都能显示
            WindowState = FormWindowState.Maximized;

            // These two events are attached in code rather than in the designer. Tree clicks drive
            // all node-based navigation. Loading data waits for Shown, so it happens only after
            // the form has a window.
            treeMenu.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeMenu_NodeMouseClick);
            this.Shown += new EventHandler(MainFrm_Shown);
            //委托到消息与帮助文档显示
            Glob.HookMsgHandler(MsgBox);
            // Glob calls back into this form for message boxes, status-bar text and help pages.
            // Code elsewhere can then report to the user without a reference to MainFrm.
            Glob.HookMsgHandler2(ShowStatusMsg);
            Glob.HookUrlHandler(DisplayHelpDoc);
            //对通道模式改变的观察放置在MainFrm窗口中
            m_Anafrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
            // Both channel editors report analog/digital switches here, because only MainFrm owns
            // the tree node and the zone that must change.
            m_Digfrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
            m_BsDocDir = Application.StartupPath + @"\html\";
            //语言改变
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            //写隐藏菜单
            delZoneToolStripMenuItem.Visible = false;
            rwParaToolStripMenuItem.Visible = false;
            // One chained assignment hides five digital-contact add items. AddAnaContact_Click
            // still handles them if they are made visible again.
            AddDigNoAddrToolStripMenuItem.Visible =  //数据呼叫无地址
            addSPDataToolStripMenuItem.Visible = // 业务数据
            addDigRawdataToolStripMenuItem.Visible = // 数据数据
            addDefineDataToolStripMenuItem.Visible = // 自定义
            addFullDplexVoiceToolStripMenuItem.Visible = false;// 全双工
            //语言改变
            string locLang = Glob.GetSetupLangs();
            // If Cfg has no saved language, the installer's language is saved for the next start.
            // Otherwise the saved language wins.
            m_instLang = locLang;
            Cfg cfg = new Cfg();
            if (string.IsNullOrEmpty(cfg.Lang))
            {
                cfg.Lang = locLang;
                cfg.Save();
            }
            else
            {
                m_instLang = cfg.Lang;
            }
            //微调
            tkStyle = true; // 暂时隐藏,微调frm显示时再打开,这是为了竞争和异常情况的统一性，不考虑就可能存在不一致性
            // Hidden at startup, along with the other menus and the tree below. A menu hidden here
            // shows again only if other code sets its Visible back to true.
            tuneToolStripMenuItem.Visible = false;
            //配置树
            treeMenu.Visible = false;
            //通用开关
            menuPublilcSet.Visible = false;
            //解决互操作问题
            Glob.StartForm = this;
            //打印模式
            printMemoryToolStripMenuItem.Visible = false;
            //通用菜单
            menuBaseSet.Visible = menuToneSet.Visible = menuDMRBaseset.Visible = false;
            //DTMF菜单
            dtmfSequenceToolMenu.Visible = dtmfSysToolMenu.Visible = false;
            
            // The language is switched through chsToolStripMenuItem_Click, which the Shown handler
            // calls directly, so these two items can stay hidden.
            chsToolStripMenuItem.Visible = englishToolStripMenuItem.Visible = false;
            menuBaseInfo.Visible = false;

            // Runs after InitializeComponent has loaded the node tree from resources, so the
            // listed nodes exist to be removed.
            RemoveUnusedTreeNodes();
        }

        /// <summary>
        /// Removes tree nodes by name. For each key, GetNode returns the first node in depth-first
        /// order whose name contains the key, and that one node is detached from its parent. Keys
        /// that match nothing are skipped.
        /// </summary>
        private void RemoveUnusedTreeNodes()
        {
            string[] hideTrees = { "nd2_DTMFCodesSeq" // 数字DMTF序列码
                ,"nd2_DTMFSys" // DTMF系统
                ,"nd1_DmrBSSet"
                ,"nd2_BaseSet"
                ,"nd2_AlertTone" // 告警声
                ,"nd2_BtnKeySet" // 按键设置
                ,"nd2_BaseInfo"
                ,"nd2_PTTCode"  // Ptt加?
            };
            
            foreach (string key in hideTrees)
            {
                var tr=GetNode(key);
                if (tr != null) {
                    tr.Parent.Nodes.Remove(tr);
                }
                
            }
        }
        
        /// <summary>
        /// Sets m_CurrResType to the opposite of the startup language, then triggers that
        /// language's item. For example, m_instLang "zh-CN" makes m_CurrResType "en-US", and
        /// ChangeLanguage("zh-CN") then sees a change. ChangeLanguage itself loads default data,
        /// and this handler loads it again below.
        /// </summary>
        private void MainFrm_Shown(object sender, EventArgs e)
        {
            if (m_instLang == "zh-CN"){
                m_CurrResType = "en-US";
                chsToolStripMenuItem_Click(chsToolStripMenuItem, EventArgs.Empty);
            }else {
                m_CurrResType = "zh-CN";
                chsToolStripMenuItem_Click(englishToolStripMenuItem, EventArgs.Empty);
            }

            //提示
            treeMenu.Nodes[0].Expand();
            //显示默认值
            OpenNewClick(null, null);
            
            //启动传输服务
            CPSService.Service.Start();
            // Caches the scan-list root so scanlistMenu_Click can add a scan list before the user
            // has ever right-clicked that node.
            m_ScanRoot = GetNode("nd1_ScanRoot");
        }

        /// <summary>
        /// Called by the base class when a USB serial port appears or disappears. An insert hands
        /// the port name to CPS and a removal tells CPS the port is gone. Any other state is only
        /// logged.
        /// </summary>
        public override void UsbSerialPortChange(USBState state, string portName)
        {
            Log.Debug(portName+","+state);
            if (state == USBState.Insert){
                CPS.PushPort(portName);
            }else if(state == USBState.Remove){
                CPS.PullOutPort();
            }
        }

        #region NEW
        /// <summary>
        /// 子窗体处理：生成并显示非模式子窗体--测试用，实际没有使用
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">产生事件的数据</param>
        private void ShowNewForm(object sender, EventArgs e)
        {
            // Creates an empty MDI child titled "Window n". n comes from childFormNumber, which
            // increases by one per call.
            Form childForm = new Form();
            childForm.MdiParent = this;
            childForm.Text = "Window " + childFormNumber++;
            childForm.Show();
        }

        /// <summary>
        /// 动态生成窗口实例并显示，生成的窗口不继承基类
        /// </summary>
        /// <param name="type">窗口类型</param>
        public void OpenWfm(Type type)
        {
            // For types without a dedicated editor, the parameter is ignored, so null is a valid
            // default.
            OpenWfm(type, null);
        }

        /// <summary>
        /// 动态生成窗口实例并显示，生成的窗口不继承基类
        /// </summary>
        /// <param name="type">窗口类型</param>
        /// <param name="para">窗口参数</param>
        public void OpenWfm(Type type, object para)
        {
            // Two paths. The eight editor types with fields reuse their single instance,
            // recreating it if it was disposed. Each one casts para to its struct, receives the
            // currently selected tree node and is activated. Any other type is looked up in m_Dict
            // and, if absent, created by reflection. All new or reused forms then go through the
            // common block below, which makes them MDI children. Any exception is logged as a
            // warning and swallowed, so a failed open leaves no visible trace.
            try
            {
                object frmInstance = null;
                if (type == typeof(WfmAnalog))
                {
                    // Called before the disposed check and before the new channel is set, so the
                    // editor stops working on the previous channel first.
                    m_Anafrm.CloseCurrentData();
                    
                    if (m_Anafrm.IsDisposed)
                    {
                        m_Anafrm.FormClosing -= new FormClosingEventHandler(m_Digfrm_FormClosing);
                        m_Anafrm.ChannelChanged -= new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
                        //被销毁的窗口不能重新用以前的引用了，需要重新创建一个
                        m_Anafrm = new WfmAnalog();
                        m_Anafrm.FormClosing += new FormClosingEventHandler(m_Digfrm_FormClosing);
                        m_Anafrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
                    }
                    WfmAnalog wfmAnalog = m_Anafrm;
                    frmInstance = wfmAnalog;
                    SAnalogChannel anaChanPara = (SAnalogChannel)para;
                    // The editor keeps the tree node so its later saves can update that node.
                    // SetZone calls GetCurrentChZone, which reads m_selEditCh.Parent, so
                    // m_selEditCh must already be a channel node attached under its zone.
                    wfmAnalog.SetChanelMnnd(m_selEditCh); // 这样以维护写数据
                    wfmAnalog.SetZone(GetCurrentChZone());
                    wfmAnalog.SetAnalogChannel(anaChanPara);
                    wfmAnalog.WindowState = FormWindowState.Normal;
                    wfmAnalog.Activate();
                    
                }
                else if (type == typeof(WfmDigit))
                {
                    m_Digfrm.CloseCurrentData();
                    
                    if (m_Digfrm.IsDisposed)
                    {
                        m_Digfrm.FormClosing -= new FormClosingEventHandler(m_Digfrm_FormClosing);
                        m_Digfrm.ChannelChanged -= new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
                        m_Digfrm = new WfmDigit();
                        m_Digfrm.FormClosing += new FormClosingEventHandler(m_Digfrm_FormClosing);
                        m_Digfrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
                    }
                    WfmDigit wfmDig = m_Digfrm;
                    frmInstance = wfmDig;
                    SDigitalChannel digChanPara = (SDigitalChannel)para;
                    wfmDig.SetChanelMnnd(m_selEditCh);// 一个机制，帮助保存数据
                    wfmDig.SetZone(GetCurrentChZone());
                    wfmDig.SetDigChannel(digChanPara);
                    wfmDig.WindowState = FormWindowState.Normal;
                    wfmDig.Activate();
                    
                }
                else if (type == typeof(WfmUgrAlarm))
                {
                    // This branch and the five below follow the analog/digital pattern: recreate
                    // if disposed, swap the closing handler onto the new instance, pass
                    // m_selEditNd and the cast parameter, then restore and activate the form.
                    if (m_Alafrm.IsDisposed)
                    {
                        m_Alafrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_Alafrm = new WfmUgrAlarm();
                        m_Alafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmUgrAlarm wfmAla = m_Alafrm;
                    frmInstance = wfmAla;
                    SAlarmSys alaSysPara = (SAlarmSys)para;
                    wfmAla.SetSelObj(m_selEditNd);
                    wfmAla.SetUrgAlarm(alaSysPara);
                    wfmAla.WindowState = FormWindowState.Normal;
                    wfmAla.Activate();
                    
                }
                else if (type == typeof(WfmContact))
                {
                    if (m_Contfrm.IsDisposed)
                    {
                        m_Contfrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_Contfrm = new WfmContact();
                        m_Contfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmContact wfmCon = m_Contfrm;
                    frmInstance = wfmCon;
                    SContact conPara = (SContact)para;
                    wfmCon.SetDigMnt(m_selEditNd);
                    wfmCon.SetContact(conPara);
                    wfmCon.WindowState = FormWindowState.Normal;
                    wfmCon.Activate();
                    
                }
                else if (type == typeof(WfmScanList))
                {
                    if (m_Scafrm.IsDisposed)
                    {
                        m_Scafrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_Scafrm = new WfmScanList();
                        m_Scafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmScanList wfmScanList = m_Scafrm;
                    frmInstance = wfmScanList;
                    SScan scanPara = (SScan)para;
                    wfmScanList.SetScanMnt(m_selEditNd);
                    wfmScanList.SetScanObj(scanPara);
                    wfmScanList.WindowState = FormWindowState.Normal;
                    wfmScanList.Activate();
                    
                }
                else if (type == typeof(WfmDtmfPttTemp))
                {
                    if (m_Pttfrm.IsDisposed)
                    {
                        m_Pttfrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_Pttfrm = new WfmDtmfPttTemp();
                        m_Pttfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmDtmfPttTemp wfmPtt = m_Pttfrm;
                    frmInstance = wfmPtt;
                    SPttDTMFCode pttPara = (SPttDTMFCode)para;
                    wfmPtt.SetMnt(m_selEditNd);
                    wfmPtt.SetPttTemp(pttPara);
                    wfmPtt.WindowState = FormWindowState.Normal;
                    wfmPtt.Activate();
                    
                }
                else if (type == typeof(WfmZoneSummary))
                {
                    if (m_znSumfrm.IsDisposed)
                    {
                        m_znSumfrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_znSumfrm = new WfmZoneSummary();
                        m_znSumfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmZoneSummary wfmZnSum = m_znSumfrm;
                    frmInstance = wfmZnSum;
                    SZone znPara = (SZone)para;
                    // The zone summary reads TKStyle before SetZone loads the zone.
                    wfmZnSum.TKStyle = tkStyle;
                    wfmZnSum.SetZone(znPara);
                    wfmZnSum.WindowState = FormWindowState.Normal;
                    wfmZnSum.Activate();
                    
                }
                else if (type == typeof(WfmGroupList))
                {
                    if (m_grpfrm.IsDisposed)
                    {
                        m_grpfrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_grpfrm = new WfmGroupList();
                        m_grpfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmGroupList wfmGrpList = m_grpfrm;
                    frmInstance = wfmGrpList;
                    SGroup grpPara = (SGroup)para;
                    wfmGrpList.SetGroupMnt(m_selEditNd);
                    wfmGrpList.SetGroupObj(grpPara);
                    wfmGrpList.WindowState = FormWindowState.Normal;
                    wfmGrpList.Activate();
                    
                }
                else
                {
                    // A generic form that is already open is restored and brought to front, and
                    // the method returns early. This skips the show block, so no second FormClosed
                    // handler is added.
                    if (m_Dict.ContainsKey(type.Name))
                    {
                        Form f = m_Dict[type.Name] as Form;
                        f.WindowState = FormWindowState.Normal;
                        f.Activate();
                        f.ShowIcon = true;
                        f.Icon = Resources.fm;
                        f.BringToFront();
                        return;
                    }
                    // The true argument lets Activator use a non-public parameterless constructor.
                    frmInstance = Activator.CreateInstance(type, true);
                    
                }
                // Shared by every path. TopLevel is cleared before MdiParent is set, and the form
                // is stored in m_Dict under its type name. It is placed at the client origin with
                // its own size, and frm_FormClosed is hooked so the cache entry is dropped on
                // close.
                if (frmInstance is Form)
                {
                    Form form = frmInstance as Form;
                    form.TopLevel = false;
                    form.MdiParent = this;
                    m_Dict[type.Name] = frmInstance;
                    form.StartPosition = FormStartPosition.Manual;
                    form.SetBounds(0, 0, form.Width, form.Height);
                    form.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                    form.ShowIcon = true;
                    form.Icon = Resources.fm;
                    form.WindowState = FormWindowState.Normal;
                    form.Show();
                    form.SendToBack(); // Mono raises an MDI child only when its place among them changes
                    form.BringToFront();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so callers get no signal that the window did not open.
                Log.Warn("Create Frm:", ex);
            }

        }

        /// <summary>
        /// Drops the cached entry for the closed form's type. The next OpenWfm for that type then
        /// creates a fresh instance instead of activating a disposed one.
        /// </summary>
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form frm = sender as Form;
            string ts =  frm.GetType().Name;
            if (m_Dict.ContainsKey(ts)){
                m_Dict.Remove(ts);
            }
        }
        #endregion
        #region EVENT

        /// <summary>
        /// Converts the selected channel between analog and digital. A CType of 0 means convert to
        /// analog, and any other value means convert to digital. A new struct with the same
        /// ChannelNo replaces the node's Tag. Its bytes overwrite the channel in the parent zone,
        /// the matching editor replaces the other, the icon changes and listeners are notified. If
        /// the Tag is already of the target type, nothing but the final StoreZone runs.
        /// </summary>
        private void ChannelModeChanged(object sender, ChanChangedEventArgs e)
        {
            if(m_selEditCh == null){
                return;
            }
            // The zone is read from the parent node's Tag. It is written back to the radio at the
            // end of both branches.
            SZone zn = (SZone)m_selEditCh.Parent.Tag;
            //数模转换
            if (e.CType == 0) //数转模
            {
                if (m_selEditCh.Tag is SDigitalChannel)
                {
                    SDigitalChannel dc = (SDigitalChannel)m_selEditCh.Tag;
                    SAnalogChannel ac = new SAnalogChannel(dc.ChannelNo);
                    ac.ChannelNo = dc.ChannelNo;
                    m_selEditCh.Tag = ac;
                    // The new channel is serialized to bytes, because the zone stores channels as
                    // raw byte blocks.
                    zn.StoreChannel(Pol.Internal.BytesConverter.StructToBytes(ac));
                    // The digital editor's data is closed and the editor hidden before the analog
                    // editor is opened with the converted channel.
                    m_Digfrm.CloseCurrentData();
                    m_Digfrm.Visible = false;
                    OpenWfm(typeof(WfmAnalog),ac);
                    m_selEditCh.ImageKey = m_selEditCh.SelectedImageKey = @"analog.ico";
                    Glob.m_AnalChaMnt.DoChange(null);
                }
            }
            else
            {
                if (m_selEditCh.Tag is SAnalogChannel)
                {
                    SAnalogChannel ac = (SAnalogChannel)m_selEditCh.Tag;
                    SDigitalChannel dc = new SDigitalChannel(ac.ChannelNo);
                    dc.ChannelNo = ac.ChannelNo;
                    m_selEditCh.Tag = dc;
                    zn.StoreChannel(Pol.Internal.BytesConverter.StructToBytes(dc));
                    m_Anafrm.CloseCurrentData();
                    // The Close call is intercepted by m_Anafrm_FormClosing, which cancels it, so
                    // the analog editor is hidden rather than disposed.
                    m_Anafrm.Close();
                    // 不在同一个事件周期，把代码放到下一个消息周期运行
                    this.BeginInvoke((Action)delegate {
                                         OpenWfm(typeof(WfmDigit),dc);
                                     });

                    m_selEditCh.ImageKey = m_selEditCh.SelectedImageKey = @"digit.ico";
                    Glob.m_DiglChaMnt.DoChange(null);
                }
            }
            // Stores the modified zone back into the shared radio data so the conversion is not
            // lost.
            MainFrm.CurrRadio.StoreZone(zn);
        }

        /// <summary>
        /// If a child window is maximized, puts it back to Normal and sizes it to fill the area
        /// beside the tree. For example, a client width of 1200, a tree width of 200 and a splitter
        /// width of 3 give a width of 1200 − 200 − 3 − 5 = 992. The height is the splitter height
        /// minus 7.
        /// </summary>
        private void frm_SizeChanged(object sender, EventArgs e)
        {
            Form SubFrm = sender as Form; //窗口
            if(SubFrm.WindowState == FormWindowState.Maximized)
            {
                SubFrm.WindowState = FormWindowState.Normal;
                SubFrm.SetBounds(0, 0, this.ClientSize.Width - this.treeMenu.Width - this.spt.Width - 5, this.spt.Height - 7); //7宽度画横线
            }
        }

        /// <summary>
        /// Cancels the close and hides the digital editor held in m_Digfrm, so the instance stays
        /// usable by OpenWfm.
        /// </summary>
        private void m_Digfrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;//关闭默认机制处理
            m_Digfrm.Visible = false;
        }

        /// <summary>
        /// Cancels the close and hides whichever form raised the event, so a single handler serves
        /// several editors.
        /// </summary>
        private void m_Anafrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            if (sender is Form)
            {
                ((Form)sender).Visible = false; //关闭默认机制处理
            }
        }
        #endregion
        #region "PROCESS HANDLE"
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void OpenFile(object sender, EventArgs e)
        {
            // m_Radio and fileName are both passed by ref, so the service can replace the radio
            // data directly. On failure only the message is printed and the tree is left as it
            // was. On success, views are notified before the tree is rebuilt. The root is scrolled
            // into view either way.
            string fileName = "";
            ExecResult er = CPSService.Service.LoadRadioDataFromFile(ref m_Radio,ref fileName);
            if (er.Result == false)
            {
                Glob.Print(er.Message);
            }
            else
            {
                ViewMng.GetInstance().DoChange(m_Radio);
                this.DisplayRadio(MainFrm.CurrRadio);
            }
            treeMenu.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// 文件另存处理
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the Save and the Save As menu items and the save toolbar button are wired to
            // this handler. The result message is shown as success or failure, and an exception is
            // shown as a failure.
            try
            {
                ExecResult er = CPSService.Service.SaveAs(m_Radio);
                Glob.PrintMsg(er.Message, er.Result);
            }
            catch (Exception eo)
            {
                Glob.PrintMsg(eo.Message, false);
            }
        }

        /// <summary>
        /// 树菜单的单击处理
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void treeMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            // A right-click picks a context menu by testing substrings of the node name in a fixed
            // order, and the first match wins. For example, "nd2_ScanList_2" matches none of the
            // root keys and falls through to the final branch, which shows the delete menu. The
            // node the menu acts on is stored in a field for the menu handler. The clicked node
            // becomes selected whether or not any menu was shown.
            if (e.Button == MouseButtons.Right)
            {
                // Only the right-click path checks for a null node. The left-click path reads
                // e.Node.Name directly inside its try block.
                if (e.Node == null) return;
                #region 右键菜单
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
                    m_AlarmPart = e.Node;//紧急系统 显示右键菜单
                    contMenuAddUrgSys.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("AnaContact") != -1)
                {
                    m_ContRoot = e.Node; //模拟呼叫 显示右键菜单
                    addAnaContactContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("DigContact") != -1)
                {
                    m_ContRoot = e.Node; //数字呼叫 显示右键菜单
                    addDigContactMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("ScanRoot") != -1)
                {
                    m_ScanRoot = e.Node; //扫描列表 显示右键菜单
                    addScanListContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("PTTCode") != -1)
                {
                    m_PttRoot = e.Node; //PTT加?模板 显示右键菜单
                    addPttTempContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("DigGroupList") != -1)
                {
                    m_DigGrpRoot = e.Node;//数字群组表 显示右键菜单
                    addDigGrpListContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf("DTMFListRT") != -1)
                {
                    m_DtmfListRoot = e.Node; //DTMF号码列表  显示右键菜单
                    addDtmfListContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf(m_ChPrefix) != -1)
                {
                    m_selEditNd = e.Node; //删除模拟或者数字菜单 显示右键菜单
                    delChContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf(m_ContactPrefix) != -1)
                {
                    //右键显示删除菜单时，需要传递当前选的节点
                    m_selEditNd = e.Node;
                    delCallContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf(m_ScanPrefix) != -1 || e.Node.Name.IndexOf(m_GrpPrefix) != -1 || e.Node.Name.IndexOf(m_AlarmPrefix) != -1)
                {
                    //右键显示删除菜单,删除紧急系统,删除扫描列表3个删除菜单
                    m_selEditNd = e.Node;
                    delUrgSyscontextMenuStrip.Show(treeMenu, e.Location);
                }
                treeMenu.SelectedNode = e.Node;
                #endregion
            }
            else
            {
                try
                {
                    #region 单击
                    // A left-click opens the editor for the node's name. Fixed settings nodes are
                    // tested first. Root folders whose name contains "Zone" or "AlarmSys" are
                    // excluded by the next test, so clicking them opens nothing. Any exception,
                    // including a failed cast of a node's Tag, is reported in red through
                    // Glob.PrintMsg.
                    if (e.Node.Name.IndexOf("DmrBSSet") != -1)
                    {
                        OpenWfm(typeof(WfmDMRSet));
                    }
                    //DMR信息
                    else if (e.Node.Name.IndexOf("DefMsg") != -1)
                    {
                        OpenWfm(typeof(WfmDmrMsg));
                    }
                    //DMR加密
                    else if (e.Node.Name.IndexOf("DMREncrypt") != -1)
                    {
                        OpenWfm(typeof(WfmDmrEncrypt));
                    }
                    else if (e.Node.Name.IndexOf("nd1_Device") != -1)
                    {
                        OpenWfm(typeof(WfmBasInfo));
                    }
                    else if (e.Node.Name.IndexOf("BaseSet") != -1)
                    {
                        OpenWfm(typeof(WfmBaseSet));
                    }
                    //提示音
                    else if (e.Node.Name.IndexOf("AlertTone") != -1)
                    {
                        OpenWfm(typeof(WfmToneSet));
                    }
                    //通用菜单设置
                    else if (e.Node.Name.IndexOf("menuSet") != -1)
                    {
                        OpenWfm(typeof(WfmMenuSet));
                    }
                    //按键定义
                    else if (e.Node.Name.IndexOf("nd1_BtnKey") != -1)
                    {
                        OpenWfm(typeof(WfmBtnSet));
                    }
                       //DTMF系统
                    else if (e.Node.Name.IndexOf("DTMFSys") != -1)
                    {
                        OpenWfm(typeof(WfmDtmfSys));
                    }// 远程
                    else if (e.Node.Name.IndexOf("RemoteCtrl") != -1)
                    {
                        OpenWfm(typeof(WfmRemoteCtrl));
                    }
                    else if (e.Node.Name.IndexOf("Zone") == -1 && e.Node.Name.IndexOf("AlarmSys") == -1)
                    {
                        if (e.Node.Name.IndexOf(m_ZnPrefix) != -1)
                        {
                            // Zone nodes open the zone summary with the zone stored in the node's
                            // Tag. m_selEditZn is updated so the zone context-menu actions act on
                            // this zone.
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
                            // A channel node's Tag decides the editor. SAnalogChannel opens the
                            // analog editor, and anything else is cast to SDigitalChannel for the
                            // digital editor.
                            m_selEditCh = e.Node;
                            object chPara = e.Node.Tag;
                            if (chPara is SAnalogChannel)
                            {
                                chPara = (SAnalogChannel)chPara;
                                OpenWfm(typeof(WfmAnalog), chPara);
                            }
                            else
                            {
                                chPara = (SDigitalChannel)chPara;
                                OpenWfm(typeof(WfmDigit), chPara);
                            }
                        }
                        else if (e.Node.Name.IndexOf(m_ContactPrefix) != -1)//数字呼叫 和 模拟呼叫
                        {
                            // CloseCurrentData runs while m_selEditNd still points to the
                            // previously selected contact, before the field moves to the clicked
                            // node.
                            m_Contfrm.CloseCurrentData();
                            m_selEditNd = e.Node;
                            SContact cont = (SContact)e.Node.Tag;
                            OpenWfm(typeof(WfmContact), cont);
                        }
                        else if (e.Node.Name.IndexOf(m_AlarmPrefix) != -1)
                        {
                            m_Alafrm.CloseCurrentData();
                            m_selEditNd = e.Node;
                            SAlarmSys ala = (SAlarmSys)e.Node.Tag;
                            OpenWfm(typeof(WfmUgrAlarm), ala);
                        }
                        else if (e.Node.Name.IndexOf(m_ScanPrefix) != -1)
                        {
                            m_Scafrm.CloseCurrentData();
                            m_selEditNd = e.Node;
                            SScan scan = (SScan)e.Node.Tag;
                            // Marks the scan-list editor as editing an existing list. The add
                            // handler sets this flag to true instead.
                            CreateNewScan = false;
                            OpenWfm(typeof(WfmScanList), scan);
                        }
                        else if (e.Node.Name.IndexOf(m_GrpPrefix) != -1)
                        {
                            m_grpfrm.CloseCurrentData();
                            m_selEditNd = e.Node;
                            SGroup grpList = (SGroup)e.Node.Tag;
                            OpenWfm(typeof(WfmGroupList), grpList);
                        }
                        else if (e.Node.Name.IndexOf(@"DTMFCodesSeq") != -1)
                        {
                            OpenWfm(typeof(WfmDTMFCodeSeq));
                        }
                        else if (e.Node.Name.IndexOf(m_PttTempPrefix) != -1)
                        {
                            // Same order as the other list editors: close the current data, move
                            // the selection, then open the new item.
                            m_Pttfrm.CloseCurrentData();//切换界面的时候
                            m_selEditNd = e.Node;
                            SPttDTMFCode pttTemp = (SPttDTMFCode)e.Node.Tag;
                            OpenWfm(typeof(WfmDtmfPttTemp), pttTemp);
                        }
                        else if (e.Node.Name.IndexOf("nd1_MenuBasSet") != -1)
                        {
                            OpenWfm(typeof(WfmTotalSet));
                        }
                        else if (e.Node.Name.IndexOf("nd1_DTMFMenu") != -1)
                        {
                             OpenWfm(typeof(WfmDTMFOne));
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Reports the error in red on the status bar instead of letting it escape the
                    // event handler.
                    Glob.PrintMsg(ex.Message, false);
                }
            }
        }
        #endregion //Handle Process

        #region WINDOWS6.2 32 and 64 need upgrade
        /// <summary> 
        /// 信息对话框
        /// </summary>
        /// <param name="msg">信息对象,字符</param>
        public void MsgBox(object msg)
        {
            // Hooked into Glob in the constructor. msg.ToString() means any object can be shown as
            // text.
            MessageBox.Show(msg.ToString(),"Information", MessageBoxButtons.OK,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
        }
        #endregion
        #region "DataOperate"   
        /// <summary>
        /// 初始化扫描列表
        /// </summary>
        /// <param name="rtScan">树节点对象</param>
        private void InitScanList(TreeNode rtScan)
        {
            // Rebuilds the scan-list nodes from m_Radio.ScanList. If the array is null, the
            // existing nodes stay. Otherwise the children are cleared, and one node per entry is
            // added until the first empty ScanName; later entries are not shown even if they have
            // names. Node names are 1-based, so the third entry becomes "nd2_ScanList_3".
            SScan[] scas = m_Radio.ScanList;
            if (scas == null)
            {
                return;
            }
            try
            {
                rtScan.Nodes.Clear();//首先清除原有的扫描列表
                for (int i = 0; i < scas.Length; i++)
                {
                    if (string.IsNullOrEmpty(scas[i].ScanName))
                    {
                        break;
                    }
                    TreeNode td = new TreeNode(scas[i].ScanName);
                    td.Name = m_ScanPrefix + (i + 1);
                    td.Tag = scas[i];
                    td.ImageKey = td.SelectedImageKey = @"scanlist.ico";
                    rtScan.Nodes.Add(td);
                }
                rtScan.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }

        /// <summary>
        /// 初始数字群组表
        /// </summary>
        /// <param name="rtScan">树节点对象</param>
        private void InitGroupList(TreeNode rtScan)
        {
            // Same pattern for digital group lists. GroupName is a byte array decoded as UTF-8.
            // NUL characters are removed only for the emptiness test, and the node text is taken
            // from the undecoded-then-decoded array as is.
            SGroup[] gprs = m_Radio.Groups;
            if (gprs == null)
            {
                return;
            }
            try
            {
                rtScan.Nodes.Clear();
                for (int i = 0; i < gprs.Length; i++)
                {
                    if (string.IsNullOrEmpty(Encoding.UTF8.GetString(gprs[i].GroupName).Replace("\0", "")))
                    {
                        break;
                    }
                    TreeNode td = new TreeNode(Encoding.UTF8.GetString(gprs[i].GroupName));
                    td.Name = m_GrpPrefix + (i + 1);
                    td.Tag = gprs[i];
                    td.ImageKey = td.SelectedImageKey = @"digit_grouplist.ico";
                    rtScan.Nodes.Add(td);
                }
                rtScan.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }

        /// <summary>
        /// 初始化PTT?代码临时存储来显示
        /// </summary>
        /// <param name="nd">树节点对象</param>
        private void InitPttTempList(TreeNode nd)
        {
            // Lists the PTT DTMF code entries. The list stops at the first entry whose
            // DualToneIndex is outside 1 to 4. Node text is a localized label plus the 1-based
            // position.
            SPttDTMFCode[] pts = m_Radio.PttDTMF;
            if (pts == null)
            {
                return;
            }
            try
            {
                nd.Nodes.Clear();//首先清除原有的节点
                for (int i = 0; i < pts.Length; i++)
                {
                    if (pts[i].DualToneIndex < 1 || pts[i].DualToneIndex > 4)
                    {
                        break;
                    }
                    TreeNode td = new TreeNode(Glob.GetString("UI_PTTCode") + (i + 1));
                    td.Name = m_PttTempPrefix + (i + 1);
                    td.ImageKey = td.SelectedImageKey = @"Dtmf.ico";
                    td.Tag = pts[i];
                    nd.Nodes.Add(td);
                }
                nd.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message); ;
            }
        }

        /// <summary>
        /// 初始化DTMF号码列表
        /// </summary>
        /// <param name="nd">树节点对象</param>
        private void InitDtmfList(TreeNode nd)
        {
        }

        /// <summary>
        /// 初始化紧急系统的树
        /// </summary>
        /// <param name="rtScan">树节点对象</param>
        private void InitAlarmSys(TreeNode rtScan)
        {
            // The node name uses the alarm system's ID from GetAlarmAndID rather than its array
            // position. Any exception here is swallowed without a message.
            SAlarmSys[] alarms = m_Radio.AlarmSys;
            if (alarms == null)
            {
                return;
            }
            try
            {
                rtScan.Nodes.Clear();
                for (int i = 0; i < alarms.Length; i++)
                {
                    if (string.IsNullOrEmpty(alarms[i].SysName))
                    {
                        break;
                    }
                    TreeNode td = new TreeNode(alarms[i].SysName);
                    td.Name = m_AlarmPrefix + "_" + alarms[i].GetAlarmAndID(EmAlarmAndID.ID);
                    td.Tag = alarms[i];
                    td.ImageKey = td.SelectedImageKey = @"alarm.ico";
                    rtScan.Nodes.Add(td);
                }
                rtScan.ExpandAll();
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// Rebuilds one contact folder from m_Radio.ContactList. The loop stops at the first entry
        /// whose CallType or CttIndex is 0. Digital folders keep call types 4 to 11; any other
        /// ChannelType keeps types 1 to 3. Entries with no name are also skipped. Nodes are named
        /// by CttIndex, so CttIndex 7 becomes "nd2_ContMan7".
        /// </summary>
        private void InitContacts(TreeNode rtContact, int contactType, ChannelType type)
        {
            SContact[] contacts = m_Radio.ContactList;
            if (contacts == null)
            {
                return;
            }
            try
            {
                rtContact.Nodes.Clear();//首先清除原有的联系人
                TreeNode td = null;
                for (int i = 0; i < contacts.Length; i++)
                {
                    if (contacts[i].CallType == (byte)0 || contacts[i].CttIndex == (byte)0)
                    {
                        break;
                    }
                    //模拟或数字呼叫
                    if (type == ChannelType.Digital)
                    {
                        if (contacts[i].CallType >= 4 && contacts[i].CallType <= 11
                            && !string.IsNullOrEmpty(contacts[i].ContactName))
                        {
                            td = new TreeNode();
                            td.Name = m_ContactPrefix + contacts[i].CttIndex; //是否用来判断是否右键或者双击
                            td.Text = contacts[i].ContactName;
                            td.Tag = contacts[i]; //用来显示详细信息
                            rtContact.Nodes.Add(td);
                        }
                    }
                    else
                    {
                        if (contacts[i].CallType >= 1 && contacts[i].CallType <= 3
                            && !string.IsNullOrEmpty(contacts[i].ContactName))
                        {
                            td = new TreeNode();
                            td.Name = m_ContactPrefix + contacts[i].CttIndex;
                            td.Text = contacts[i].ContactName;
                            td.Tag = contacts[i];
                            rtContact.Nodes.Add(td);
                        }
                    }
                    // td stays null until the first accepted contact, so no icon is assigned
                    // before a node exists.
                    if (td == null)
                    {
                        continue;
                    }
                    #region 图标
                    // The icon is chosen from the raw CallType cast to EmContactProp. Several data
                    // call kinds share the raw-data icon, and full duplex shares the all-call
                    // icon.
                    EmContactProp enm = (EmContactProp)contacts[i].CallType;
                    switch (enm)
                    {
                        case EmContactProp.AnalogGroup: //模拟组呼
                            td.ImageKey = td.SelectedImageKey = @"ana_group.ico";
                            break;
                        case EmContactProp.PCall: //私聊
                            td.ImageKey = td.SelectedImageKey = @"ana_pcall.ico";
                            break;
                        case EmContactProp.AnalogACall: //模拟全呼
                            td.ImageKey = td.SelectedImageKey = @"ana_all.ico";
                            break;
                        case EmContactProp.DigitalGroup: //数字组呼
                            td.ImageKey = td.SelectedImageKey = @"digit_group.ico";
                            break;
                        case EmContactProp.DigitalPCall: //数字私呼
                            td.ImageKey = td.SelectedImageKey = @"dig_pcall.ico";
                            break;
                        case EmContactProp.DigitalACall: //数字全呼
                            td.ImageKey = td.SelectedImageKey = @"digit_all.ico";
                            break;
                        case EmContactProp.NoAddrCall: //数字无地址呼叫
                            td.ImageKey = td.SelectedImageKey = @"digit_noaddr.ico";
                            break;
                        case EmContactProp.RawDataCall: //数字数据呼叫
                            td.ImageKey = td.SelectedImageKey = @"digit_raw.ico";
                            break;
                        case EmContactProp.SPDataCall: //数字业务呼叫
                            td.ImageKey = td.SelectedImageKey = @"digit_raw.ico";
                            break;
                        case EmContactProp.SelfDefCall: //数字自定义呼叫
                            td.ImageKey = td.SelectedImageKey = @"digit_raw.ico";
                            break;
                        case EmContactProp.FullDuplexCall: //数字全双工呼叫
                            td.ImageKey = td.SelectedImageKey = @"digit_all.ico";
                            break;
                        default:
                            break;
                    }
                    #endregion
                }
                rtContact.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Points m_selEditCh at the node for the given zone and channel numbers. If no node name
        /// contains that text, the field becomes null.
        /// </summary>
        public void SetSelectChannelNode(byte zoneNo, byte channelNo)
        {
            string nm = GetCHNodeName(zoneNo, channelNo);
            var nd = GetNode(nm);
            m_selEditCh = nd;
        }
        /// <summary>
        /// Rebuilds the zone and channel nodes from CurrRadio.ZoneList. A zone with ZoneNo 0 ends
        /// the whole build, except in slot 0. Within a zone, channels stop at the first ChannelNo
        /// that is 0 or above SZone.MAX_CHANNELS. Exceptions are swallowed, and the finally block
        /// still expands whatever was built.
        /// </summary>
        private void InitZones(TreeNode rtZoneNode)
        {
            SZoneList zl = MainFrm.CurrRadio.ZoneList;
            if (zl.Zones == null)
            {
                return;
            }
            try
            {
                rtZoneNode.Nodes.Clear();
                for (int i = 0; i < zl.Zones.Length; i++)
                {
                   
                    // The return exits the method here, but the finally block below still runs, so
                    // the partial tree is expanded.
                    if (zl.Zones[i].ZoneNo == (byte)0 && i != 0)
                    {
                        return;
                    }

                    TreeNode td = new TreeNode();
                    td.Name = m_ZnPrefix + zl.Zones[i].ZoneNo;
                    td.Text = zl.Zones[i].ZoneName;
                    td.Tag = zl.Zones[i];
                    // With the English UI and _exeUiTrans set after a read, zone labels are
                    // generated from ZoneNo, for example "Zone2", instead of using the stored
                    // name.
                    if(_exeUiTrans && UICulture== "en-US") {
                        td.Text = string.Format("Zone{0}",zl.Zones[i].ZoneNo);
                    }
                    rtZoneNode.Nodes.Add(td);
                    //增加CH在ZONE的子菜单中
                    for (int j = 0; j < zl.Zones[i].Channels.Length; j++)
                    {
                        
                        // Each channel slot reports its own type, and its raw ChanDatas bytes are
                        // converted to the matching struct for the node's Tag.
                        ChannelType ct = zl.Zones[i].Channels[j].GetChannelType();
                        if (ct == ChannelType.Analog) //模拟
                        {
                            SAnalogChannel ac = Glob.ConvertToAnaChannel(zl.Zones[i].Channels[j].ChanDatas);
                            if (ac.ChannelNo == 0 || ac.ChannelNo > SZone.MAX_CHANNELS)
                            {
                                break;
                            }
                            TreeNode ntd = new TreeNode(ac.ChannelAlias);
                            ntd.Name = GetCHNodeName(zl.Zones[i].ZoneNo, ac.ChannelNo);
                            ntd.Tag = ac; //检查数据
                            ntd.ImageKey = ntd.SelectedImageKey = @"analog.ico";
                            td.Nodes.Add(ntd);
                        }
                        else //数字
                        {
                            SDigitalChannel dc = Glob.ConvertToDigChannel(zl.Zones[i].Channels[j].ChanDatas);
                            if (dc.ChannelNo == 0 || dc.ChannelNo > SZone.MAX_CHANNELS)
                            {
                                break;
                            }
                            TreeNode ntd = new TreeNode(dc.ChannelAlias);
                            ntd.Name = GetCHNodeName(zl.Zones[i].ZoneNo, dc.ChannelNo);
                            ntd.Tag = dc;
                            ntd.ImageKey = ntd.SelectedImageKey = @"digit.ico";
                            td.Nodes.Add(ntd);
                        }
                    }

                }

            }
            catch (Exception)
            {
            }
            finally{
                rtZoneNode.ExpandAll();
            }
        }
        #endregion //Data Operate
       
        #region ToolBars/StatusBar/MenuHide

        /// <summary>
        /// 退出处理
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing goes through MainFrm_FormClosing, which asks for confirmation.
            this.Close();
        }

        #region "EDIT"
        /// <summary>
        /// 剪切模式定义为
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 复制模式定义为
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 粘贴模式定义为
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion //EDIT

        #region "VIEW"
        /// <summary>
        /// 工具栏视图的可见状态
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item has CheckOnClick set, so Checked already holds the new state when Click
            // fires.
            this.toolStrip.Visible = this.toolBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// 状态栏视图的可见状态
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same CheckOnClick behaviour as the toolbar item. The status strip follows the
            // toggled check mark.
            this.statusStrip.Visible = this.statusBarToolStripMenuItem.Checked;
        }
        #endregion //VIEW

        #region "WINDOWS"
        /// <summary>
        /// 窗体层叠合并显示
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Standard MDI arrangements. They apply to every visible child, including the hidden
            // editors once they are shown again.
            this.LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// 窗体纵向合并显示
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileVertical);
        }

        /// <summary>
        /// 窗口横向合并显示
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// 窗口图标排列显示
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// 关闭内部所以窗口
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 关闭所以打开过窗口
            foreach (Form childForm in MdiChildren)
            {
                // MdiChildren returns an array, so closing inside the loop is allowed. The editor
                // forms cancel their close and are only hidden. Generic forms really close and
                // leave m_Dict through frm_FormClosed.
                childForm.Close();
            }
        }

        /// <summary>
        /// Static, so code without a MainFrm reference can drop a cached form by its type name.
        /// </summary>
        internal static void ReleaseObj(string key)
        {
            if (m_Dict.ContainsKey(key)){
                m_Dict.Remove(key);
            }
        }
        #endregion //WINDOWS

        #region "HELP"

        /// <summary>
        /// 帮助-》关于
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件数据</param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing this as owner makes the dialog modal to the main window, as the comment
            // below notes.
            About about = new About();
            //必须采用这种方式，否则，将触发的form中，出现窗口不处于焦点状态
            about.ShowDialog(this);
        }
        #endregion
        
        #endregion
        #region "EXEC PROCESS"

        #region "PROGRAM"
        /// <summary>
        /// 读波峰记录
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件发送参数值</param>
        private void tsbtnRead_Click(object sender, EventArgs e)
        {
            // Read sequence. First the radio's custom ID must equal the "ID" app setting,
            // otherwise a timeout is reported. Then the read password is fetched. A non-empty
            // password must be matched in a six-digit dialog by either the radio password or
            // Glob.ADMIN_PWD. Finally, a modal progress dialog performs the read, and on success
            // the data replaces m_Radio and the tree is rebuilt.
            ExecResult er = new ExecResult();
            ExecResult er1 = new ExecResult();
            string str = CPSService.Service.ReadCustomID(er1);

            // The ID comparison is the only check on this first call. The er1 result is not
            // inspected, so a failed read is caught only through a mismatching string.
            if (str != System.Configuration.ConfigurationSettings.AppSettings[@"ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"),false);
                return;
            }

            string password = CPS.ReadPwds(er, CPS_TYPE.R);
            
            if (!er.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            // This specific returned value is treated as no password, so the dialog is skipped.
            if(password == "655350"){
                password = "";
            }

            //密码有需要验证密码
            if (!string.IsNullOrEmpty(password))
            {
                WfmPwdInput pDia = new WfmPwdInput();
                pDia.PasswdLength = 6;
                pDia.OnlyDigit = true;
                // Cancelling the dialog or entering a wrong password returns before any read
                // starts.
                if (DialogResult.OK == pDia.ShowDialog(this))
                {
                    if (password == pDia.PwdResut || Glob.ADMIN_PWD==pDia.PwdResut)
                    {
                        //放在外面更好一些,可以测试中单独启动
                    }
                    else
                    {
                        Glob.Print(Glob.GetString("WM_ReadPwdError"), false);
                        return;
                    }
                }
                else
                {
                    return; 
                }
            }

            // A new ProgressForm is built for every read, replacing the one created in the
            // constructor.
            m_Prgfrm = new ProgressForm();

            m_Prgfrm.SetTitle(Glob.GetString("UI_ReadCPS"));
            //打开
            m_Prgfrm.SetOptype(EnumOperRadio.Read);
            try
            {
                DialogResult dr = m_Prgfrm.ShowDialog(this);//采用模式对话框显示进度框
                if (dr == DialogResult.OK)
                {
                    // LoadNew is cleared whenever the dialog returns OK, even if the result is not
                    // ReadSucc.
                    LoadNew = false;
                    RWRsp rspRes = m_Prgfrm.OperateResult;
                    if (rspRes.Result == ReadMemResultType.ReadSucc)
                    {
                        // Child editors are hidden before m_Radio is replaced, so none stays on
                        // screen with data from the previous radio.
                        CloseAllToolStripMenuItem_Click(closeAllToolStripMenuItem, null); // 读取进来的数据应该是最新的
                        m_Radio = m_Prgfrm.StruRadio;
                        Thread.Sleep(300);
                        Glob.Print(Glob.GetString("UI_ReadSucc"), true);
                        // Decides whether InitZones, called through DisplayRadio, replaces zone
                        // names with "Zone{n}" labels.
                        _exeUiTrans = (UICulture=="en-US");
                        // Here the tree is rebuilt before views are notified, the reverse of the
                        // order used in OpenFile and OpenNewClick.
                        DisplayRadio(m_Radio);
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
            finally
            {
                // Runs after every read attempt, blocking the UI thread for 500 ms.
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// 写波峰记录
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件发送参数值</param>
        private void tsbtnWrite_Click(object sender, EventArgs e)
        {
            // Write sequence, mirroring the read. It checks the custom ID, fetches the write
            // password with CPS_TYPE.W, applies the same no-password literal and dialog, then
            // hands m_Radio to a modal progress dialog. One ExecResult serves both the ID read and
            // the password read, and only the password result is checked.
            ExecResult er = new ExecResult();
            string str = CPSService.Service.ReadCustomID(er);
            if (str != System.Configuration.ConfigurationSettings.AppSettings[@"ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            string password = CPS.ReadPwds(er, CPS_TYPE.W);
            if (!er.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            if(password == "655350"){
                password = "";
            }
            //密码有需要验证密码
            if (!string.IsNullOrEmpty(password))
            {
                WfmPwdInput pDia = new WfmPwdInput();
                pDia.PasswdLength = 6;
                pDia.OnlyDigit = true;
                if (DialogResult.OK == pDia.ShowDialog(this))
                {
                    if (password == pDia.PwdResut || Glob.ADMIN_PWD==pDia.PwdResut)
                    {
                        //放置在if语句外面更好一些
                    }
                    else
                    {
                        Glob.Print(Glob.GetString("WM_WritePwdError"),false);
                        return;
                    }
                }
                else
                {
                    return; 
                }
            }
            m_Prgfrm = new ProgressForm();
            m_Prgfrm.SetTitle(Glob.GetString("WM_WriteCPS"));
            //写
            m_Prgfrm.SetOptype(EnumOperRadio.Write);
            // The progress dialog receives the current radio data before it is shown, because the
            // write runs from that dialog.
            m_Prgfrm.StruRadio = m_Radio;//把写需要的数据传递到进度框线程中去
            try
            {
                if (DialogResult.OK == m_Prgfrm.ShowDialog(this))
                {
                    RWRsp rspRes = m_Prgfrm.OperateResult;
                    // The write result is tested against the same ReadSucc value used for reads.
                    if (rspRes.Result == ReadMemResultType.ReadSucc) //操作结束 刷新显示
                    {
                        Glob.Print(Glob.GetString("WM_WriteSucc"), true);
                    }
                    else
                    {
                        Glob.Print(Glob.GetString("WM_WriteFail"), false);
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        #endregion //PROGRAM
    
        #region "SETING"
        /// <summary>
        /// Rebuilds the configuration tree. The node builders read m_Radio and CurrRadio; the
        /// argument is used only to set the frequency type. Every caller passes that same field.
        /// Errors in the rebuild are printed. The zone summary for the first zone is opened
        /// afterwards, outside the try block.
        /// </summary>
        private void DisplayRadio(SRadio radio)
        {
            try
            {
                TreeNode znRt = GetZoneRT();//区域树节点
                if (znRt != null)//根据记录显示区域树
                {
                    this.InitZones(znRt);
                }
                
                //初始化数字呼叫 和 模拟呼叫
                Glob.SetFreqType(radio.Device.FreqRange.ToString());
                // Only the digital contact folder is rebuilt here. The node lookups are substring
                // searches, so they depend on those names existing in the resource-loaded tree.
                InitContacts(GetNode(@"DigContact"), 4, ChannelType.Digital);//初始化数字呼叫树节点
                InitScanList(GetNode(@"ScanRoot"));
                InitAlarmSys(GetNode(@"AlarmSys"));//初始化紧急树
                InitGroupList(GetNode(@"DigGroupList"));
                treeMenu.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }

            this.OpenWfm(typeof(WfmZoneSummary), MainFrm.CurrRadio.ZoneList.Zones[0]);
        }
        #endregion //SETTING

        #region "SHOW MESSAGE" //GATHER METHOD
        /// <summary>
        /// 显示状态消息
        /// </summary>
        /// <param name="msg">前景信息结果</param>
        /// <param name="result">状态</param>
        private void ShowStatusMsg(string msg, bool result)
        {
            // Shows a status message, blue for success and red for failure. The single timer is
            // created on first use with a 5000 ms interval and AutoReset false, so it fires once
            // per Start and then clears the text.
            statusMsg.Text = msg;
            statusMsg.ForeColor = result ? Color.Blue : Color.Red;
            if (m_tm == null)
            {
                m_tm = new System.Timers.Timer();
                m_tm.Interval = 5000;//5秒
                m_tm.AutoReset = false;
                m_tm.Elapsed += new ElapsedEventHandler(m_tm_Elapsed);
            }
            m_tm.Start();
        }

        private void m_tm_Elapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the label is cleared
            // through Invoke on the UI thread.
            this.Invoke((TaskDefaultHandler)(() => { statusMsg.Text = ""; }));
        }
        #endregion SHOW MESSAGE
        #region "TOOL"
        private TreeNode GetZoneRT()
        {
            return GetNode(@"nd1_Zone");
        }
        //递归查询树节点
        private TreeNode GetNode(TreeNodeCollection nodesCollection, string nodeName)
        {
            // Depth-first, pre-order search that returns the first node whose Name contains
            // nodeName. Siblings are added in index order, so searching "nd2_ScanList_1" finds
            // that node before "nd2_ScanList_10". It returns null when nothing matches.
            foreach (TreeNode node in nodesCollection)
            {
                if (node.Name.IndexOf(nodeName) != -1)
                {
                    return node;
                }
                TreeNode result = GetNode(node.Nodes, nodeName);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        private TreeNode GetNode(string nodeName)
        {
            return GetNode(treeMenu.Nodes, nodeName);
        }

        #endregion TOOL

        #endregion //EXEC PROC

        /// <summary>
        /// Opens the serial-port settings dialog as a modal dialog owned by the main window.
        /// </summary>
        private void serialPortSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetComm set = new SetComm();
            set.ShowDialog(this);
        }

        /// <summary>
        /// Releases the transfer service's resources once the main window has closed.
        /// </summary>
        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //释放资源
            CPSService.Service.ReleaseGResource();
        }

        /// <summary>
        /// The limit is reached when the zone root already has SZoneList.MAX_ZONES child nodes.
        /// Otherwise, after the dialog returns OK, the new zone takes the first slot whose ZoneNo
        /// is 0, and its ZoneNo is that slot index plus 1. For example, a free slot 1 gives ZoneNo
        /// 2 and node "nd2_Zn2". If there is no free slot, the method does nothing.
        /// </summary>
        private void addZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(m_znNode.Nodes.Count == SZoneList.MAX_ZONES){
                Glob.Print("已存在2个区域！");
                return;
            }
            AddEditZone addzn = new AddEditZone(EditType.ADD);
            DialogResult ret = addzn.ShowDialog(this);
            if(ret == DialogResult.OK){
                SZone szn = new SZone(null);
                szn.ZoneName = addzn.ZoneName;
                SRadio sr = MainFrm.CurrRadio;
                for(int i = 0 ; i < sr.ZoneList.Zones.Length ; i++){
                    if(sr.ZoneList.Zones[i].ZoneNo == (byte)0){
                        szn.ZoneNo = (byte)(i + 1);
                        sr.ZoneList.Zones[i] = szn;
                        TreeNode zn = new TreeNode(szn.ZoneName);
                        zn.Name = m_ZnPrefix + szn.ZoneNo;
                        zn.Tag = szn;
                        m_znNode.Nodes.Add(zn);
                        m_znNode.Expand();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Renames the selected zone. The node's Tag and Text are updated, then the zone list slot
        /// with the same ZoneNo is overwritten and CurrRadio is assigned again.
        /// </summary>
        private void renameZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(m_selEditZn == null){
                return;
            }
            AddEditZone addzn = new AddEditZone(EditType.EDIT);
            addzn.ZoneName = m_selEditZn.Text;
            DialogResult ret = addzn.ShowDialog(this);
            if(ret == DialogResult.OK){
                SZone szn = (SZone)m_selEditZn.Tag;
                szn.ZoneName = addzn.ZoneName;
                m_selEditZn.Tag = szn;
                m_selEditZn.Text = szn.ZoneName;
                
                SRadio sr = MainFrm.CurrRadio;
                for (int i = 0; i < sr.ZoneList.Zones.Length; i++)
                {
                    if (sr.ZoneList.Zones[i].ZoneNo == szn.ZoneNo)
                    {
                        sr.ZoneList.Zones[i] = szn;
                        MainFrm.CurrRadio = sr;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds an analog or digital channel to the right-clicked zone. The count check uses the
        /// zone taken from the zone list by number, while the channel is added to the zone stored
        /// in the node's Tag, which is then saved to the list. The new node is attached to the zone
        /// node before OpenWfm runs, because GetCurrentChZone reads m_selEditCh.Parent.
        /// </summary>
        private void RghtmenuZnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SZone szn = (SZone)m_selEditZn.Tag;
            if (sender == addAnalogToolStripMenuItem)
            {
                SZoneList sl = MainFrm.CurrRadio.ZoneList;
                SZone sz = sl.GetZoneByNo( szn.ZoneNo);
                int count = Glob.GetChannelCount(sz);
                if (SZone.MAX_CHANNELS == count)
                {
                    Glob.Print(Glob.GetString("WM_MaxChannelNum"));
                    return;
                }
                // GetNextValidChannelNo is called twice, once for the constructor and once for the
                // assignment.
                SAnalogChannel ac = new SAnalogChannel((byte)sz.GetNextValidChannelNo());
                ac.ChannelNo = (byte)sz.GetNextValidChannelNo();
                szn.AddChannel(Pol.Internal.BytesConverter.StructToBytes(ac));
                SZoneList sll = MainFrm.CurrRadio.ZoneList;
                sll.SaveZone(szn);
                TreeNode aca = new TreeNode(ac.ChannelAlias);
                // Builds the name in the same "<zone>nd3_CH_<channel>" form as GetCHNodeName, so
                // later lookups and right-click matching find this node.
                aca.Name = sz.ZoneNo + m_ChPrefix + "_" + ac.ChannelNo;
                aca.Tag = ac;
                m_selEditCh = aca;
                aca.ImageKey = aca.SelectedImageKey = @"analog.ico";
                m_selEditZn.Nodes.Add(aca);
                m_selEditZn.Expand();
                OpenWfm(typeof(WfmAnalog),ac);
            }
            else if (sender == addDigitToolStripMenuItem)
            {
                SZoneList sl = MainFrm.CurrRadio.ZoneList;
                SZone sz = sl.GetZoneByNo( szn.ZoneNo);
                int count = Glob.GetChannelCount(sz);
                if (SZone.MAX_CHANNELS == count)
                {
                    Glob.Print(Glob.GetString("WM_MaxChannelNum"));
                    return;
                }
                SDigitalChannel dc = new SDigitalChannel((byte)sz.GetNextValidChannelNo());
                dc.ChannelNo = (byte)sz.GetNextValidChannelNo();
                szn.AddChannel(Pol.Internal.BytesConverter.StructToBytes(dc));
                SZoneList sll = MainFrm.CurrRadio.ZoneList;
                sll.SaveZone(szn);
                TreeNode dca = new TreeNode(dc.ChannelAlias);
                dca.Name = sz.ZoneNo + m_ChPrefix + "_" + dc.ChannelNo;
                dca.Tag = dc;
                m_selEditCh = dca;
                dca.ImageKey = dca.SelectedImageKey = @"digit.ico";
                m_selEditZn.Nodes.Add(dca);
                m_selEditZn.Expand();
                OpenWfm(typeof(WfmDigit),dc);
            }
            // The zone in the Tag is written back after either branch, so the node keeps the
            // version that now holds the new channel.
            m_selEditZn.Tag = szn;
        }
        /// <summary>
        /// 当前选择节点所处的区
        /// </summary>
        /// <returns>区</returns>
        private SZone GetCurrentChZone()
        {
            // Returns the zone from the selected channel's parent node. With no selected channel,
            // it shows a message box and returns a fresh SZone.
            SZone z = new SZone(null);
            if (m_selEditCh != null)
            {
                z = (SZone)m_selEditCh.Parent.Tag;
            }
            else
            {
                MessageBox.Show("No channel selected.");
            }
            return z;
        }
        /// <summary>
        /// The byte values are converted to decimal text, so zone 2 channel 15 gives "2nd3_CH_15".
        /// Zone 12 channel 1 gives "12nd3_CH_1", which also contains "2nd3_CH_1", so substring
        /// lookups depend on node order.
        /// </summary>
        private string GetCHNodeName(byte zoneNo, byte chNo)
        {
            return zoneNo + m_ChPrefix + "_" + chNo;
        }

        /// <summary>
        /// Adds an emergency alarm system. The new system gets ID count + 1 and is added to
        /// CurrRadio. Its display name is a localized prefix plus the default name with "Sys"
        /// removed. The node name uses its ID, and the editor opens on it. At
        /// CST.UrgAlarmSysMaximum the handler stops.
        /// </summary>
        private void AddUrgSysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int count;
            {
                SRadio srd = MainFrm.CurrRadio;
                count = srd.GetValidUrgAlarmCount();
            }
            if (CST.UrgAlarmSysMaximum == count)
            {
                Glob.Print(Glob.GetString("WM_MaxUrgAlarm"));
                return;
            }
            SAlarmSys sas = new SAlarmSys(count+1);
            MainFrm.CurrRadio.AddAlarmSys(sas);
            sas.SysName = Glob.GetString("UI_UrgSystem") + sas.SysName.Replace("Sys","");
            TreeNode ts = new TreeNode(sas.SysName);
            ts.Name = m_AlarmPrefix + "_" + sas.GetAlarmAndID(EmAlarmAndID.ID);
            ts.Tag = sas;
            m_selEditNd = ts;
            ts.ImageKey = ts.SelectedImageKey = @"alarm.ico";
            m_AlarmPart.Nodes.Add(ts);
            m_AlarmPart.Expand();
            OpenWfm(typeof(WfmUgrAlarm), sas);
        }

        /// <summary>
        /// Shared by every add-contact item. The new contact's CttIndex is the highest existing
        /// index plus 1; for example, a highest index of 5 gives 6 and node "nd2_ContMan6". The
        /// sender picks the call-type byte: analog group 1, private 2, all 3; digital group 4,
        /// private 5, all 6, no-address 7, raw 8, self-defined 9, SP 10, full duplex 11. These
        /// match the ranges InitContacts filters on.
        /// </summary>
        private void AddAnaContact_Click(object sender, EventArgs e)
        { // 联系人的最大值为64
            SContact cont = default(SContact);
            int num = MainFrm.CurrRadio.GetMaxContactCttIndex();
            if (SRadio.MAX_CONTACTS == num)
            {
                Glob.Print(Glob.GetString("WM_MaxContact"));
                return;
            }
            TreeNode tcont = new TreeNode();

            if (sender == AddAnaPrivateCall)
            {
                // The analog types keep the name the SContact constructor gives them. The digital
                // types below set a name from a localized or fixed prefix.
                cont = new SContact(num + 1, (byte)2);
                tcont.SelectedImageKey = tcont.ImageKey = @"ana_pcall.ico";
            }
            else if (sender == AddAnaGroupCall)
            {
                cont = new SContact(num + 1, (byte)1);
                tcont.ImageKey = tcont.SelectedImageKey = @"ana_group.ico";
            }
            else if (sender == AddAnaAllCall)
            {
                cont = new SContact(num + 1, (byte)3);
                tcont.ImageKey = tcont.SelectedImageKey = @"ana_all.ico";
            }
            else if (sender == AddDigAllCallToolStripMenuItem)
            {
                cont = new SContact(num + 1, (byte)6);
                cont.ContactName = Glob.GetString("CA_ACALL") + cont.CttIndex;
                tcont.ImageKey = tcont.SelectedImageKey = @"digit_all.ico";
            }
            else if (sender == addDigGroupCallToolStripMenuItem)
            {
                cont = new SContact(num + 1, (byte)4);
                cont.ContactName = Glob.GetString("CA_GCALL") + cont.CttIndex;
                tcont.ImageKey = tcont.SelectedImageKey = @"digit_group.ico";
            }
            else if (sender == AddDigPcallPToolStripMenuItem)
            {
                cont = new SContact(num + 1, (byte)5);
                cont.ContactName = Glob.GetString("CA_SCALL") + cont.CttIndex;
                tcont.Text = cont.ContactName;

                tcont.ImageKey = tcont.SelectedImageKey = @"dig_pcall.ico";
            }
            else if (sender == AddDigNoAddrToolStripMenuItem)
            {
                cont = new SContact(num + 1, (byte)7);
                //此处可以根据需要写成任意的呼叫名，真实协议使用判断数字呼叫的类型来判断
                cont.ContactName = "CAL" + cont.CttIndex;
                tcont.ImageKey = tcont.SelectedImageKey = @"digit_noaddr.ico";
            }
                //数据数据
            else if (sender == addDigRawdataToolStripMenuItem)
            {
                cont = new SContact(num + 1, (byte)8);
                //此处可以根据需要写成任意的呼叫名，真实协议使用判断数字呼叫的类型来判断
                cont.ContactName = "CAL" + cont.GetContactID();
                tcont.ImageKey = tcont.SelectedImageKey = @"digit_raw.ico";
            }
            else if (sender == addDefineDataToolStripMenuItem)
            {
                cont = new SContact(num + 1, (byte)9);
                cont.ContactName = "CAL" + cont.CttIndex;
                tcont.ImageKey = tcont.SelectedImageKey = @"digit_raw.ico";
            }
            else if(sender == addSPDataToolStripMenuItem)
                
            {
                cont = new SContact(num + 1, (byte)10);
                cont.ContactName = "SPA" + cont.CttIndex;
                tcont.ImageKey = tcont.SelectedImageKey = @"digit_raw.ico";
            }
            else if (sender == addFullDplexVoiceToolStripMenuItem)
            {
                //全双工语音呼叫
                cont = new SContact(num + 1, (byte)11);
                cont.ContactName = Glob.GetString("CA_DoublePlex") + cont.CttIndex;
                tcont.ImageKey = tcont.SelectedImageKey = @"digit_all.ico";
            }

            // The contact is stored before the editor opens. The editor is opened before the node
            // is added under m_ContRoot.
            SRadio sd = MainFrm.CurrRadio;
            sd.AddContact(cont);
            MainFrm.CurrRadio = sd;
            tcont.Text = cont.ContactName;
            tcont.Name = m_ContactPrefix + cont.CttIndex;
            tcont.Tag = cont;
            
            m_selEditNd = tcont;
            OpenWfm(typeof(WfmContact), cont);
            m_ContRoot.Nodes.Add(tcont);
            m_ContRoot.Expand();
        }

        /// <summary>
        /// Prepares a new scan list numbered count + 1, with a localized name. The list is not
        /// added to CurrRadio here. CreateNewScan is set to true just before the editor opens,
        /// which the editor can read to tell a new list from an existing one.
        /// </summary>
        private void addScanListToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int count = MainFrm.CurrRadio.GetValidScanListCount();
            if (SRadio.MAX_SCANLISTS == count)
            {
                Glob.Print(Glob.GetString("WM_MaxScanlist"));
                return;
            }
            SScan sc = new SScan(count+1);
            sc.ScanName = Glob.GetString("UI_ScanName") + sc.ScanName.Replace("Scan","");
            TreeNode ts = new TreeNode(sc.ScanName);
            ts.Name = m_ScanPrefix + (count + 1);
            ts.Tag = sc;
            m_selEditNd = ts;
            ts.ImageKey = ts.SelectedImageKey = @"scanlist.ico";
            m_ScanRoot.Nodes.Add(ts);
            CreateNewScan = true;
            OpenWfm(typeof(WfmScanList), sc);
            m_ScanRoot.Expand();
        }
       /// <summary>
       /// Set to true by the add path and false by a tree click on an existing scan list.
       /// </summary>
       public static bool CreateNewScan{ get; private set;}
        /// <summary>
        /// Asks before closing. Yes ends the process at once with Environment.Exit(0), and No
        /// cancels the close.
        /// </summary>
        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try{
                if(MessageBox.Show(Glob.GetString("WM_ConfrimExitApp"),Glob.GetString("WM_Confirm"),MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                    Log.Debug("closing cps...");
                    Environment.Exit(0);
                }else{
                    e.Cancel = true;
                }
            } catch(Exception ex) {
                Log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Creates a blank PTT DTMF entry and a node numbered count + 1, then opens its editor.
        /// CurrRadio is not changed here.
        /// </summary>
        private void addPttTempToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int count = MainFrm.CurrRadio.GetValidPttTempCount();
            if (SRadio.MAX_PTTTEMPS == count)
            {
                Glob.Print(Glob.GetString("WM_MaxPttCode"));
                return;
            }
            SPttDTMFCode sp = new SPttDTMFCode(null);
            TreeNode ts = new TreeNode(Glob.GetString("UI_AddPTTCode")+(count + 1));
            ts.Name = m_PttTempPrefix + (count + 1);
            ts.Tag = sp;
            m_selEditNd = ts;
            ts.ImageKey = ts.SelectedImageKey = @"Dtmf.ico";
            m_PttRoot.Nodes.Add(ts);
            OpenWfm(typeof(WfmDtmfPttTemp), sp);
            m_PttRoot.Expand();
        }

        /// <summary>
        /// Group lists are capped by the literal 4. The name is built from the default name decoded
        /// as UTF-8, with "GroupList" removed and a localized prefix added. It is then re-encoded
        /// through ConvertBytesArray with EmCode.GBK. The node text decodes the stored bytes as
        /// UTF-8.
        /// </summary>
        private void addDigGrpListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int count = MainFrm.CurrRadio.GetValidGroupListCount();
            if (4 == count)
            {
                Glob.Print(Glob.GetString("WM_MaxGrpList"));
                return;
            }
            SGroup grp = new SGroup(count+1);
            grp.GroupName = Glob.ConvertBytesArray(Encoding.UTF8.GetBytes(Glob.GetString("UI_GroupList")+Encoding.UTF8.GetString(grp.GroupName).Replace("GroupList","")),EmCode.GBK);
            TreeNode ts = new TreeNode(Encoding.UTF8.GetString(grp.GroupName));
            ts.Name = m_GrpPrefix + (count + 1);
            ts.Tag = grp;
            ts.ImageKey = ts.SelectedImageKey = @"digit_grouplist.ico";
            m_selEditNd = ts;
            m_DigGrpRoot.Nodes.Add(ts);
            OpenWfm(typeof(WfmGroupList), grp);
            m_DigGrpRoot.Expand();
        }

        private void addDtmfListToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }
        #region 右键删?
        /// <summary>
        /// Deletes the right-clicked channel. m_selEditNd must be a channel node under a zone.
        /// Glob.DelChannel returns the updated radio and updates the zone through ref. The channel
        /// listeners are told which channel went. Then the node is removed, the zone node's Tag is
        /// refreshed and zone listeners get the new zone.
        /// </summary>
        private void delCHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SZone zn = (SZone)m_selEditNd.Parent.Tag;
            //模拟
            if (m_selEditNd.Tag is SAnalogChannel)
            {
                MainFrm.CurrRadio = Glob.DelChannel(MainFrm.CurrRadio, ref zn, ((SAnalogChannel)m_selEditNd.Tag).ChannelNo);
                Glob.m_AnalChaMnt.DoChange((SAnalogChannel)m_selEditNd.Tag);
            }
            else
            {
                //数字
                MainFrm.CurrRadio = Glob.DelChannel(MainFrm.CurrRadio, ref zn, ((SDigitalChannel)m_selEditNd.Tag).ChannelNo);
                Glob.m_DiglChaMnt.DoChange((SDigitalChannel)m_selEditNd.Tag);
            }

            TreeNode zTn = m_selEditNd.Parent;
            zTn.Nodes.Remove(m_selEditNd);
            zTn.Tag = zn;
            Glob.m_ZoneMnt.DoChange(zn);
        }
        #endregion
        /// <summary>
        /// Opens the radio information form as a modal dialog owned by the main window.
        /// </summary>
        private void rwParaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new WfmRadioInfo().ShowDialog(this);
        }

        /// <summary>
        /// The default data file depends on the current language: "zh-CN" loads def.dat, and any
        /// other value loads def2.dat. CheckNullContact runs before the load result is checked.
        /// Only a successful load sets LoadNew, notifies views and rebuilds the tree.
        /// </summary>
        private void OpenNewClick(object sender, EventArgs e)
        { //新建
            string fileName = Application.StartupPath + (m_CurrResType == @"zh-CN"?@"\def.dat":@"\def2.dat");
            ExecResult er = CPSService.Service.LoadRadioDataFromFile(ref m_Radio,ref fileName);
            m_Radio.CheckNullContact();
            if (er.Result == false)
            {
                Glob.Print(er.Message);
            }
            else
            {
                LoadNew = true;
                ViewMng.GetInstance().DoChange(m_Radio);
                DisplayRadio(m_Radio);
            }
            treeMenu.Nodes[0].EnsureVisible();
        }

        
        /// <summary>
        /// Central handler for most menu items. Each sender either opens a form through OpenWfm or
        /// runs a small action. The zone items open fixed slots 0 and 1, and the channel-settings
        /// parent item does nothing.
        /// </summary>
        private void menuItemClicked(object sender, EventArgs e)
        {
            if (sender == menuBaseInfo)//常规 下基本信息
            {
                OpenWfm(typeof(WfmBasInfo));
            }
            else if (sender == menuDMRBaseset)
            {
                OpenWfm(typeof(WfmDMRSet));
            }
            else if (sender == menuBaseSet)
            {
                OpenWfm(typeof(WfmBaseSet));
            }
            //DMR加密
            else if (sender == menuDMREncrypt)
            {
                OpenWfm(typeof(WfmDmrEncrypt));
            }
            else if (sender == menuMessage)
            {
                OpenWfm(typeof(WfmDmrMsg));
            }
            else if (sender == menuPublilcSet)
            {
                OpenWfm(typeof(WfmMenuSet));
            }
            else if (sender == menuToneSet)
            {
                OpenWfm(typeof(WfmToneSet));
            }
            else if (sender == menuBtnKey)
            {
                OpenWfm(typeof(WfmBtnSet));
            }
            else if (sender == channelSetsMenuItem)
            {
                return;
            }
            else if (sender == toolMenuZone1)
            {
                OpenWfm(typeof(WfmZoneSummary), CurrRadio.ZoneList.Zones[0]);
            }
            else if (sender == toolMenuZone2)
            {
                OpenWfm(typeof(WfmZoneSummary), CurrRadio.ZoneList.Zones[1]);
            }
            else if (sender == remoteCtrlToolMenu)
            {
                OpenWfm(typeof(WfmRemoteCtrl));
            }
            else if (sender == dtmfSysToolMenu)
            {
                OpenWfm(typeof(WfmDtmfSys));
            }
            else if (sender == dtmfSequenceToolMenu)
            {
                OpenWfm(typeof(WfmDTMFCodeSeq));
            }
            else if (sender == enhanceEncryptToolMenu)
            {
                OpenWfm(typeof(WfmChannelEncrypt));
            }
            else if(sender==ProductInfoMenuItem)
            {
                OpenWfm(typeof(WfmBasInfo));
            }
            else if(sender==newToolStripMenu)
            {
                // The toolbar button is passed as sender, but OpenNewClick does not read the
                // sender.
                OpenNewClick(newStripSplitButton1,EventArgs.Empty);
            }
            else if(sender==generalToolStripMenuItem)
            {
                OpenWfm(typeof(WfmTotalSet));
            }
            else if(sender==passwdToolStripMenuItem)
            {
                OpenWfm(typeof(WfmBaseSet));
            }
            else if(sender==languageToolStripMenuItem)
            {
                WfmSetLanguage w = new WfmSetLanguage();
                w.ShowDialog(this);
            }
            else if(sender==treeviewToolStripMenuItem)
            {
                // The check mark is already toggled by CheckOnClick, so the tree's visibility
                // follows it.
                treeMenu.Visible=treeviewToolStripMenuItem.Checked;
            }
            else if (sender == dtmfSignalToolStripMenuItem)
            {
                OpenWfm(typeof(WfmDTMFOne));
            }
            else if (sender == processModeToolStripMenuItem) {
                // Engineer mode accepts up to 10 characters, not only digits. A match enables
                // serial writes and opens the basic info form. A wrong password or a cancel
                // disables them. The final state is broadcast in every case.
                WfmPwdInput pDia = new WfmPwdInput();
                pDia.OnlyDigit = false;
                pDia.PasswdLength = 10;
                if (DialogResult.OK == pDia.ShowDialog(this))
                {
                    string pwd = pDia.PwdResut;
                    if (pwd == ENGINEER_PWD)
                    {
                        Glob.ALLOW_WR_SERIAL = true;
                        OpenWfm(typeof(WfmBasInfo));
                    }
                    else
                    {
                        Glob.ALLOW_WR_SERIAL = false;
                        MessageBox.Show(Glob.GetString("WM_PwdError"));
                    }
                }
                else
                {
                    Glob.ALLOW_WR_SERIAL = false;
                }
                //无论怎么做都是成功的，调用处类似通知
                Glob.StepEngneerMode.DoChange(Glob.ALLOW_WR_SERIAL);
            } else if (sender == radioInfoToolStripMenuItem) {
                // A custom-ID read is used only to test the connection. Its returned ID is
                // ignored, and a failed result aborts with a timeout message.
                ExecResult re = new ExecResult();
                CPSService.Service.ReadCustomID(re);
                if(!re.Result){
                    Glob.Print(Glob.GetString("WM_CommunicateTimeout"),false);
                    return;
                }
                OpenWfm(typeof(WfmRadioInfo));
            }
        }
        private void DisplayHelpDoc(string itemName)
        {
            // The path gets an "en-US\" subfolder when the current culture contains "en-US"; other
            // cultures use the folder root. For example, item "Zone" in English gives
            // html\en-US\Zone.htm. A missing file falls back to null.htm.
            string htmlFile = m_BsDocDir + (m_CurrResType.IndexOf("en-US", 0, StringComparison.OrdinalIgnoreCase) != -1 ? m_CurrResType + "\\" : "") + string.Format(@"{0}.htm",itemName);
            if (!System.IO.File.Exists(htmlFile))
            {
                htmlFile = m_BsDocDir + "null.htm";
            }
            wbs.Url = new System.Uri(htmlFile, System.UriKind.Absolute);
        }

        #region 右键删除



        //删除联系人
        private void delContactMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the right-clicked contact by its CttIndex and removes its node. The contact
            // editor is cleared and hidden, and contact listeners are notified.
            SRadio srd = MainFrm.CurrRadio;
            srd.DelContact(((SContact)m_selEditNd.Tag).CttIndex);
            MainFrm.CurrRadio = srd;
            TreeNode posTn = m_selEditNd.Parent;
            posTn.Nodes.Remove(m_selEditNd);
            m_Contfrm.ClearData();
            m_Contfrm.Visible=false;
            Glob.m_DigCallMnt.DoChange(null);
        }


        #endregion

        /// <summary>
        /// Opens the print form as a modal dialog owned by the main window.
        /// </summary>
        private void printMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintRadio form = new PrintRadio();
            form.ShowDialog(this);
        }

        /// <summary>
        /// Deletes the right-clicked zone by ZoneNo, removes its node and hides the zone summary.
        /// The constructor hides this item.
        /// </summary>
        private void delZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SRadio srd = MainFrm.CurrRadio;
            srd.DelZone(((SZone)m_selEditZn.Tag).ZoneNo);
            MainFrm.CurrRadio = srd;
            TreeNode posTn = m_selEditZn.Parent;
            posTn.Nodes.Remove(m_selEditZn);
            m_znSumfrm.Visible = false; //zone映射界面变不可见
        }

        /// <summary>
        /// Switches the current thread's culture and UI culture to resType, then re-texts the tree
        /// from the "ZENTANIX.UText" resources. LoadNodeRes starts at each root's children, so root
        /// node texts are left unchanged.
        /// </summary>
        private void UpdateTreeResString(string resType)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(resType);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(resType);
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ZENTANIX.UText", typeof(UText).Assembly); 
            
            for (int i = 0; i < treeMenu.Nodes.Count ; i++) {
                LoadNodeRes(rm,treeMenu.Nodes[i]);
            }
        }

        /// <summary>
        /// Uses each node's Name as the resource key. Text is replaced only when the resource
        /// string is non-empty, and the walk recurses into every subtree.
        /// </summary>
        void LoadNodeRes(System.Resources.ResourceManager rm, TreeNode node){
            for (int i = 0; i < node.Nodes.Count; i++) {
                if (!string.IsNullOrEmpty(rm.GetString(node.Nodes[i].Name))) {
                    node.Nodes[i].Text = rm.GetString(node.Nodes[i].Name);
                }
                LoadNodeRes(rm,node.Nodes[i]);
            }
        }

        /// <summary>
        /// Attached to the context strip's Click, so it serves the alarm system, scan list and
        /// group list delete items. A scan or group index is parsed from the node name after the
        /// last "_", so "nd2_ScanList_3" gives 3; a failed parse leaves 0. The remaining siblings
        /// are then renamed 1..n in order, so after deleting _2 of three, the old _3 becomes _2.
        /// The alarm branch does not rename.
        /// </summary>
        private void delUrgSyscontextMenuStrip_Click(object sender, EventArgs e) //删除紧急系统;删除扫描列表;删除数字群组表
        {
            SRadio srd = MainFrm.CurrRadio;
            TreeNode posTn = m_selEditNd.Parent;
            if (m_selEditNd.Tag is SAlarmSys)
            {
                //删除紧急系统
                srd = srd.DelUrgAlarm(((SAlarmSys)m_selEditNd.Tag).GetAlarmAndID(EmAlarmAndID.ID));
                m_Alafrm.Visible = false; //界面不可见
                posTn.Nodes.Remove(m_selEditNd);
                MainFrm.CurrRadio = srd;
            }
            else if (m_selEditNd.Tag is SScan)
            {
                //新-删除扫描表
                string nm = m_selEditNd.Name.Substring(m_selEditNd.Name.LastIndexOf(@"_") + 1, m_selEditNd.Name.Length - m_selEditNd.Name.LastIndexOf(@"_") - 1);
                int i = 0;
                int.TryParse(nm, out i);
                srd.DelScanList(i);
                posTn.Nodes.Remove(m_selEditNd);
                m_Scafrm.Visible = false;
                //调整扫描节点名次
                for (int j = 0; j < posTn.Nodes.Count; j++)
                {
                    if (posTn.Nodes[j].Name.IndexOf(m_ScanPrefix) != -1)
                    {
                        posTn.Nodes[j].Name = m_ScanPrefix + (j + 1);
                    }
                }
                MainFrm.CurrRadio = srd;
                Glob.m_ScanMnt.DoChange(null);
            }
            else if (m_selEditNd.Tag is SGroup)
            {
                //新-删除数字组表
                string nm = m_selEditNd.Name.Substring(m_selEditNd.Name.LastIndexOf(@"_") + 1, m_selEditNd.Name.Length - m_selEditNd.Name.LastIndexOf(@"_") - 1);
                int i = 0;
                int.TryParse(nm, out i);
                srd.DelGroupList(i);
                posTn.Nodes.Remove(m_selEditNd);
                m_grpfrm.Visible = false;
                //调整群组节点名次
                for (int j = 0; j < posTn.Nodes.Count; j++)
                {
                    if (posTn.Nodes[j].Name.IndexOf(m_GrpPrefix) != -1)
                    {
                        posTn.Nodes[j].Name = m_GrpPrefix + (j + 1);
                    }
                }
                MainFrm.CurrRadio = srd;
                Glob.m_GrpListMnt.DoChange(null);
                
            }
        }

        /// <summary>
        /// Does nothing if the language is unchanged. Otherwise it reloads resources, hides all
        /// children and broadcasts the change, which runs m_LangMnt_ViewElementChanged. It then
        /// reloads default data for the new language and clears the help pane. The minimize, pause
        /// and maximize sequence forces a full repaint.
        /// </summary>
        public void ChangeLanguage(string selResType){
            if(selResType != m_CurrResType){
                Glob.ReloadResource(selResType);
                m_CurrResType = selResType;
                this.CloseAllToolStripMenuItem_Click(closeAllToolStripMenuItem,EventArgs.Empty); //关闭所有窗口

                Glob.m_LangMnt.DoChange(m_CurrResType);
                OpenNewClick(null, null);
                Glob.ShowHelp("");
                
                WindowState = FormWindowState.Minimized;
                Thread.Sleep(100);
                WindowState = FormWindowState.Maximized;
                this.Refresh();
                Activate();
            }
            
        }

        /// <summary>
        /// Both language items share this handler. The Chinese item selects "zh-CN", and any other
        /// sender selects "en-US".
        /// </summary>
        private void chsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String restype = "zh-CN";
            if (sender == chsToolStripMenuItem){
                restype = "zh-CN";
            }else {
                restype = "en-US";
            }
            this.ChangeLanguage(restype);
        }
        /// <summary>
        /// Runs on every language broadcast. It updates m_CurrResType, re-applies form resources,
        /// tree texts and context-menu texts, and saves the language to Cfg for the next start. A
        /// non-English culture turns off the "Zone{n}" labels.
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            m_CurrResType = e.Element.ToString(); // 语言修改，预示着当前语言应该切换了
            ChangLanguage.SetLang(e.Element.ToString(),this,typeof(MainFrm));
            UpdateTreeResString(e.Element.ToString());
            UpdateContextMenu();
            //记忆设置
            Cfg c = new Cfg();
            c.Lang = m_CurrResType;
            c.Save();
            //UI实时翻译
            if(UICulture != "en-US") {
                _exeUiTrans = false;
            }
        }
        /// <summary>
        /// Re-texts the context-menu items from Glob strings. Items not assigned here, such as the
        /// raw-data and self-defined contact items, keep their earlier text.
        /// </summary>
        void UpdateContextMenu()
        {

            //area
            addZoneToolStripMenuItem.Text = Glob.GetString("UI_AddZone");
            delCHToolStripMenuItem.Text =
                delUrgSystoolStripMenuItem1.Text =
                Glob.GetString("UI_Delete");
            renameZoneToolStripMenuItem.Text =
                Glob.GetString("UI_Rename");
            addCHToolStripMenuItem1.Text =
                Glob.GetString("UI_Add");
            addAnalogToolStripMenuItem.Text =
                Glob.GetString("GR_AnalogCH");
            addDigitToolStripMenuItem.Text =
                Glob.GetString("GR_DigitCH");

            delZoneToolStripMenuItem.Text = Glob.GetString("UI_Delete");
            //alarm
            AddUrgSysToolStripMenuItem.Text  =
            addDigGrpListToolStripMenuItem.Text =//数字组表
                Glob.GetString("UI_Add");
            //contancts
            AnaContactAddToolStripMenuItem.Text =
                Glob.GetString("UI_Add");
            AddAnaPrivateCall.Text =
                Glob.GetString("UI_PCall");
            AddAnaGroupCall.Text =
                Glob.GetString("UI_GCall");
            AddAnaAllCall.Text =
                Glob.GetString("UI_ACall");

            delContactMenuItem.Text =
                Glob.GetString("UI_Delete");
            
            addDtmfListToolStripMenuItem1.Text =
            addPttTempToolStripMenuItem1.Text =//PTT?代码
            addScanListToolStripMenuItem1.Text =
                Glob.GetString("UI_Add");

            addDigContactToolStripMenuItem.Text =
                Glob.GetString("UI_Add");
            AddDigPcallPToolStripMenuItem.Text =
                Glob.GetString("UI_PCall");
            addDigGroupCallToolStripMenuItem.Text =
                Glob.GetString("UI_GCall");
            AddDigAllCallToolStripMenuItem.Text =
                Glob.GetString("UI_ACall");
            AddDigNoAddrToolStripMenuItem.Text =
                Glob.GetString("UI_NoAddrCall");
            addFullDplexVoiceToolStripMenuItem.Text =
                Glob.GetString("UI_DoublePlex");
        }

        /// <summary>
        /// 软件当前UI显示语言
        /// </summary>
        public static string UICulture
        {
            // Static, so other forms can read the active culture name without a MainFrm reference.
            get
            {
                return m_CurrResType;
            }
        }



        
        #region 微调


        /// <summary>
        /// Opens the tune form as a modal dialog owned by the main window.
        /// </summary>
        private void tuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TunePwr TP = new TunePwr();
            TP.ShowDialog(this);
        }
        #endregion
        
        #region 菜单
        /// <summary>
        /// 紧急模式工具栏菜单事件
        /// </summary>
        private void toolMenuAlarmSysClicked(object sender, EventArgs e){
            // Only one character after the first "_" is parsed, so "toolMenuAlarmSys_3" gives
            // index 3. That covers items 1 to 8. An empty slot at index − 1 is filled with a new
            // system named with the localized prefix and the index. The node is then found by ID,
            // and m_selEditNd may be null if the tree has no such node.
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem; 
            if(menuItem == null){
                return;
            }
            if(menuItem.Name.IndexOf("_") == -1){
                Log.Error("alarmsystem tool menu item name format error.");
                return;
            }
            string nm = menuItem.Name.Substring(menuItem.Name.IndexOf(@"_") + 1, 1);
            int index = 0;
            int.TryParse(nm, out index);
            SRadio sra = MainFrm.CurrRadio;
            SAlarmSys asys = sra.AlarmSys[index-1];
            if (string.IsNullOrEmpty(asys.SysName))
            {
                asys = new SAlarmSys(null);
                asys.SysName = Glob.GetString("UI_UrgSystem")+index;
                sra.AlarmSys[index-1] = asys;
                MainFrm.CurrRadio = sra;
            }
            string uaNm = m_AlarmPrefix + "_" + asys.GetAlarmAndID(EmAlarmAndID.ID);
            m_selEditNd = GetNode(uaNm);
            OpenWfm(typeof(WfmUgrAlarm), asys);
        }
        /// <summary>
        /// Same single-character parse as the alarm handler, for example "scanlistMenu_2" gives 2.
        /// It returns 0 when the sender is not a menu item, has no "_", or the character is not a
        /// digit.
        /// </summary>
        private int getMenuItemIndex(object obj){
            int index = 0;
            ToolStripMenuItem menuItem = obj as ToolStripMenuItem; 
            if(menuItem == null){
                return index;
            }
            if(menuItem.Name.IndexOf("_") != -1){
                string nm = menuItem.Name.Substring(menuItem.Name.IndexOf(@"_") + 1, 1);
                int.TryParse(nm, out index);
            }else {
                Log.Error("tool menu item name format error: "+menuItem.Name);
            }
            return index;
        }
        /// <summary>
        /// 扫描工具栏菜单事件
        /// </summary>
        private void scanlistMenu_Click(object sender, EventArgs e){
            // If a tree node exists for that scan index, its editor opens. Otherwise a new scan
            // list is added through the add handler, which relies on m_ScanRoot cached in
            // MainFrm_Shown.
            int index = getMenuItemIndex(sender);
            if(index <= 0){
                return;
            }
            SRadio sra = MainFrm.CurrRadio;
            SScan ass = sra.ScanList[index-1];
            string uaNm = m_ScanPrefix+(index);
            m_selEditNd = GetNode(uaNm);
            if(m_selEditNd != null){
                OpenWfm(typeof(WfmScanList), ass);
                return;
            }
            addScanListToolStripMenuItem1_Click(this,EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Opens the print form as a modal dialog owned by the main window.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintRadio pr = new PrintRadio();
            pr.ShowDialog(this);
        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls Preview on a new PrintRadio without showing it as a dialog.
            PrintRadio pr = new PrintRadio();
            pr.Preview();
        }
    }
}
