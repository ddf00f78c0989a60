/*
 * Serves as the main MDI window of a radio programming tool. It holds the radio data being edited
 * in the static m_Radio, builds a tree of zones, channels, contacts, scan lists, alarm systems and
 * group lists from it, and opens an editor child form when a node or menu item is clicked. The
 * channel, alarm, contact, scan, PTT, zone and group editors are created once and reused; other
 * editor types are created by reflection and tracked in m_Dict by type name until they close.
 * Reading from and writing to the radio pass through checks on the product-book flag, the custom
 * ID, the model and a password before a ProgressForm does the transfer. A language change travels
 * through Glob.m_LangMnt, which retranslates the tree and context menus, saves the choice and
 * reloads the default data. Tree node names carry prefixes and numeric suffixes, and these drive
 * click dispatch, sorting and deletion.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using System.Threading;
using System.Text;

using System.Timers;

using System.IO;
using JCommon;
using log4net;
using System.Core.Commons;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.Internal;
using ZENTANIX.Pol.Interface;
using ZENTANIX.Pol.CpsCore;

using ZENTANIX.Properties;
using System.Diagnostics;

using System.IO.Ports;

namespace ZENTANIX
{
    public partial class MainFrm : UsbCheckerOne
    {
        private static ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public const string KEHU_NAME = "KPG_189DCN";
        /// <summary>
        /// Model string that the device's trimmed model number must equal before a read or a write
        /// proceeds; OpenNewClick also compares it when choosing the default data file. It is
        /// static but not const, so it can be reassigned at run time.
        /// </summary>
        public static string KEHU_MODEL = "TK-U100D:C";
        public const string SIDE_KEY = "2";

        /// <summary>
        /// Maps a form's type name to its open instance. OpenWfm writes an entry for every form it
        /// shows and, for types outside its dedicated branches, checks it so a second request
        /// reactivates the open form instead of creating another. Entries are removed in
        /// frm_FormClosed, in ReleaseObj and in the handler the constructor attaches to
        /// Glob.FrmClosed.
        /// </summary>
        public static Dictionary<string, object> m_Dict = new Dictionary<string, object>();
        /// <summary>
        /// Radio data being edited, shared with other forms through CurrRadio. File loads, default
        /// loads and radio reads replace it; editors and tree handlers change it in place or
        /// through a local copy that is assigned back.
        /// </summary>
        private static ZENTANIX.Dal.SRadio m_Radio = new SRadio("");
        /// <summary>
        /// Set to true only by OpenNewClick, when a file named PBOOK exists and its first line is
        /// "1". Read and write refuse to run while it is false, and the product-book menu item
        /// opens its setup dialog only while it is false.
        /// </summary>
        public static bool PBook_Ok = false;
        /// <summary>
        /// Frequency-range index copied from radio.Device.FreqRange in DisplayRadio. OpenNewClick
        /// uses it to choose the default data file, so a range shown from earlier data affects the
        /// next "new" load.
        /// </summary>
        public static int Com_FreqIndex = 0;
        /// <summary>
        /// Compared with the text entered at the process-mode prompt in menuItemClicked; a match
        /// turns on Glob.ALLOW_WR_SERIAL and opens the device-info and advanced-settings editors.
        /// </summary>
        private string ENGINEER_PWD = "<ENGINEER_PASSWORD>";
        /// <summary>
        /// Compared with the text entered at the advanced-setting prompt in menuItemClicked; a
        /// match turns on Glob.ALLOW_CH_FREQ and broadcasts the change through
        /// Glob.TXFrequencyEnableMnt.
        /// </summary>
        private string ADVANCED_PWD = "<ADVANCED_PASSWORD>";

        /// <summary>
        /// Set to true in the constructor and copied to WfmZoneSummary.TKStyle each time OpenWfm
        /// shows the zone summary.
        /// </summary>
        private volatile bool tkStyle;
        /// <summary>
        /// Public static access to m_Radio. Handlers here often read it into a local, change the
        /// local and assign it back, so the stored radio ends up holding the change whichever way
        /// SRadio is copied.
        /// </summary>
        public static SRadio CurrRadio
        {
            get { return m_Radio; }
            set { m_Radio = value; }
        }

        /// <summary>
        /// Counter for ShowNewForm titles; it is read and then incremented, so the first window is
        /// titled "Window 0".
        /// </summary>
        int childFormNumber = 0;
        /// <summary>
        /// These prefixes are the fixed parts of runtime node names. treeMenu_NodeMouseClick finds
        /// them with IndexOf, so a node is matched when its name contains the prefix anywhere.
        /// Channel names put the zone number before m_ChPrefix, for example "1nd3_CH_5".
        /// </summary>
        const string m_ZnPrefix = "nd2_Zn";
        const string m_ChPrefix = "nd3_CH";
        const string m_AlarmPrefix = "nd2_AlaSys";
        const string m_ContactPrefix = "nd2_ContMan";
        const string m_ScanPrefix = "nd2_ScanList_";
        const string m_GrpPrefix = "nd3_GroupList_";
        const string m_PttTempPrefix = "nd2_PttTemp_";
        const string m_DtmfListPrefix = "nd2_DtmfList_";

        /// <summary>
        /// Folder of HTML help pages under the startup path, used by DisplayHelpDoc.
        /// </summary>
        private string m_BsDocDir;
        /// <summary>
        /// Current resource culture, "zh-CN" or "en-US". It is static so UICulture and other forms
        /// can read it; ChangeLanguage compares against it to decide whether to switch.
        /// </summary>
        public static string m_CurrResType = "zh-CN";

        /// <summary>
        /// Turns on in tsbtnRead_Click after a successful read while the culture is en-US, and
        /// turns off when the language changes away from en-US. While it is on, InitZones labels
        /// zones "Zone&lt;number&gt;" instead of using the stored zone names.
        /// </summary>
        private bool _exeUiTrans;

        /// <summary>
        /// GB2312 decoder used only by InitGroupList to turn stored group-name bytes into tree
        /// text.
        /// </summary>
        private System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("GB2312");

        private ProgressForm m_Prgfrm;
        private WfmAnalog m_Anafrm;
        private WfmDigit m_Digfrm;
        private WfmUgrAlarm m_Alafrm;
        private WfmContact m_Contfrm;
        private WfmScanList m_Scafrm;
        private WfmDtmfPttTemp m_Pttfrm;
        private WfmZoneSummary m_znSumfrm;
        private WfmGroupList m_grpfrm;
        private WfmAdvancedSet1 WfmAdvanceSetFrm;
        /// <summary>
        /// Language applied when the window is first shown: the installed language, replaced by the
        /// saved Cfg language when one exists.
        /// </summary>
        private readonly String m_instLang;

        /// <summary>
        /// Channel node whose editor was last opened or created. ChannelModeChanged and
        /// GetCurrentChZone read its Parent.Tag as the owning SZone, so it must be a channel node
        /// attached under a zone node.
        /// </summary>
        private TreeNode m_selEditCh = null;
        private TreeNode m_AlarmPart = null;
        private TreeNode m_ContRoot = null;
        /// <summary>
        /// Last contact, alarm, scan, group, PTT or channel node picked by a click or created by an
        /// add handler. The editors receive it in OpenWfm, and the delete handlers remove it from
        /// its parent and from the radio data.
        /// </summary>
        private TreeNode m_selEditNd = null;
        private TreeNode m_ScanRoot = null;
        private TreeNode m_PttRoot = null;
        private TreeNode m_DigGrpRoot = null;
        private TreeNode m_DtmfListRoot = null;

        /// <summary>
        /// Creates each reusable editor once. The alarm, contact, scan, PTT, zone-summary,
        /// group-list and advanced-settings editors get m_Anafrm_FormClosing, which cancels the
        /// close and hides them, so they stay alive for reuse. The analog and digital channel
        /// editors are not given that handler here, and OpenWfm recreates them when it finds them
        /// disposed.
        /// </summary>
        public MainFrm()
        {
            InitializeComponent();
            m_Prgfrm = new ProgressForm();
            m_Anafrm = new WfmAnalog();
            m_Digfrm = new WfmDigit();
            m_Alafrm = new WfmUgrAlarm();
            m_Contfrm = new WfmContact();
            m_Scafrm = new WfmScanList();
            m_Pttfrm = new WfmDtmfPttTemp();
            m_znSumfrm = new WfmZoneSummary();
            m_grpfrm = new WfmGroupList();
            WfmAdvanceSetFrm = new WfmAdvancedSet1();

            m_Alafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Contfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Scafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_Pttfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_znSumfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            m_grpfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
            WfmAdvanceSetFrm.FormClosing += m_Anafrm_FormClosing;
            Glob.FrmClosed.ViewElementChanged += delegate(Object s, JCommon.ViewElementChangedEventArgs e)
            {
                m_Dict.Remove(e.GetType().Name);
            };

            this.WindowState = FormWindowState.Maximized;

            this.treeMenu.NodeMouseClick += new TreeNodeMouseClickEventHandler(treeMenu_NodeMouseClick);
            this.Shown += new EventHandler(MainFrm_Shown);

            // Routes Glob's message box, status text and help URL requests to MsgBox,
            // ShowStatusMsg and DisplayHelpDoc on this form.
            Glob.HookMsgHandler(MsgBox);
            Glob.HookMsgHandler2(ShowStatusMsg);
            Glob.HookUrlHandler(DisplayHelpDoc);

            // Both channel editors report a switch between analog and digital through
            // ChannelChanged, which ChannelModeChanged handles by converting the selected channel.
            m_Anafrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
            m_Digfrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);

            m_BsDocDir = Application.StartupPath + "\\html\\";
            // Language broadcasts from Glob.m_LangMnt retranslate this form; ChangeLanguage
            // triggers them.
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);

            delZoneToolStripMenuItem.Visible = false;
            rwParaToolStripMenuItem.Visible = false;

            AddDigNoAddrToolStripMenuItem.Visible = addSPDataToolStripMenuItem.Visible = addDigRawdataToolStripMenuItem.Visible = addDefineDataToolStripMenuItem.Visible
                = addFullDplexVoiceToolStripMenuItem.Visible = printMemoryToolStripMenuItem.Visible = false;

            toolMenuAlarmSys_2.Visible = toolMenuAlarmSys_3.Visible = toolMenuAlarmSys_4.Visible = toolMenuAlarmSys_5.Visible = toolMenuAlarmSys_6.Visible = toolMenuAlarmSys_7.Visible = toolMenuAlarmSys_8.Visible = false;

            // Language choice: when the saved config has no language, the setup language is used
            // and saved; otherwise the saved language overrides the setup one for the first
            // display in MainFrm_Shown.
            String instLang = Glob.GetSetupLangs();
            m_instLang = instLang;
            var cf = new Cfg();
            if (string.IsNullOrEmpty(cf.Lang))
            {
                cf.Lang = instLang;
                cf.Save();
            }
            else
            {
                m_instLang = cf.Lang;
            }

            tkStyle = true;

            tuneToolStripMenuItem.Visible = false;

            // The tree starts hidden; the View menu's tree item shows or hides it.
            treeMenu.Visible = false;
            menuPublilcSet.Visible = false;
            emergencyToolStripMenuItem.Visible = false;
            scanToolStripMenuItem.Visible = false;

            // Registers this form as Glob.StartForm so other code can reach the main window.
            Glob.StartForm = this;
            printMemoryToolStripMenuItem.Visible = false;

            menuBaseSet.Visible = menuToneSet.Visible = menuDMRBaseset.Visible = false;

            dtmfSequenceToolMenu.Visible = dtmfSysToolMenu.Visible = false;

            chsToolStripMenuItem.Visible = englishToolStripMenuItem.Visible = false;

            menuBaseInfo.Visible = false;

            // Must follow InitializeComponent, because the nodes it removes come from the designer
            // resources.
            RemoveUnusedTreeNodes();
        }

        public static bool LoadNew { get; private set; }

        /// <summary>
        /// Deletes designer tree nodes that have no editor here. GetNode matches by substring and
        /// returns the first match in a depth-first search, so each key removes one node, and a key
        /// that matches nothing is skipped.
        /// </summary>
        void RemoveUnusedTreeNodes()
        {
            String[] nodes = {"nd2_DTMFCodesSeq", "nd2_DTMFSys", "nd1_DmrBSSet", "nd2_BaseSet", "nd2_AlertTone", "nd2_BtnKeySet", "nd2_BaseInfo","nd2_PTTCode"};
            foreach (String k in nodes)
            {
                TreeNode n = GetNode(k);
                if (n != null)
                    n.Parent.Nodes.Remove(n);
            }
        }

        /// <summary>
        /// Sets m_CurrResType to the opposite of the wanted language first, so that ChangeLanguage
        /// sees a difference and does the full switch. For example, with m_instLang "zh-CN",
        /// m_CurrResType becomes "en-US", and the Chinese menu handler then calls
        /// ChangeLanguage("zh-CN"), which differs and proceeds.
        /// </summary>
        private void MainFrm_Shown(Object sender, EventArgs e)
        {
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

            Text = KEHU_NAME;

            // After the language switch the first root is expanded, the default data are loaded
            // again, the CPS service is started, and the scan root is cached so scanlistMenu_Click
            // can add a list before any right-click has set m_ScanRoot.
            this.treeMenu.Nodes[0].Expand();
            OpenNewClick(null, null);
            CPSService.Service.Start();
            m_ScanRoot = GetNode("nd1_ScanRoot");
        }

        /// <summary>
        /// Forwards USB serial port events to the CPS layer: an attached port is pushed as the port
        /// to use, and a removal pulls the current port. Other states are only logged.
        /// </summary>
        public override void UsbSerialPortChange(UsbCheckerOne.USBState state, string portName)
        {
            Log.Debug(portName + "," + state);
            if (state == UsbCheckerOne.USBState.Attach)
            {
                ZENTANIX.Pol.CpsCore.CPS.PushPort(portName);
            }
            else if (state == UsbCheckerOne.USBState.Remove)
            {
                ZENTANIX.Pol.CpsCore.CPS.PullOutPort();
            }
        }

        /// <summary>
        /// Creates a plain MDI child titled "Window n", where n is childFormNumber before the
        /// increment.
        /// </summary>
        private void ShowNewForm(object sender, EventArgs e)
        {
            // Create a new instance of the child form.
            Form childForm = new Form();
            // Make it a child of this MDI form before showing it.
            childForm.MdiParent = this;

            childForm.Text = "Window " + childFormNumber++;

            childForm.Show();
        }

        /// <summary>
        /// Convenience overload for editors that need no data object.
        /// </summary>
        public void OpenWfm(Type type)
        {
            this.OpenWfm(type, null);
        }

        /// <summary>
        /// Shows an editor as an MDI child. The eight dedicated types reuse their cached instance,
        /// recreate it if it has been disposed, cast para to that editor's data type and pass it
        /// together with the context node. Any other type is looked up in m_Dict: an open instance
        /// is restored and returned early, and otherwise a new one is built by reflection. Every
        /// shown form then goes through the common MDI setup at the end. Any exception, such as
        /// para failing the cast, is logged as a warning and swallowed.
        /// </summary>
        public void OpenWfm(Type type, object para)
        {
            try
            {
                object objWfm = null;

                if (type == typeof(WfmAnalog))
                {
                    // CloseCurrentData runs on the existing instance before the IsDisposed check,
                    // so it is also called on an instance that is about to be replaced.
                    m_Anafrm.CloseCurrentData();
                    if (m_Anafrm.IsDisposed)
                    {
                        // Moves the ChannelChanged subscription from the disposed instance to the
                        // new one, so ChannelModeChanged is attached only to the live editor.
                        m_Anafrm.ChannelChanged -= new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
                        m_Anafrm = new WfmAnalog();
                        m_Anafrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);

                    }
                    WfmAnalog tmpWfm = m_Anafrm;
                    objWfm = tmpWfm;
                    SAnalogChannel achnl = (SAnalogChannel)para;
                    // The node is set before the zone and the channel. GetCurrentChZone reads
                    // m_selEditCh.Parent.Tag, so m_selEditCh must already be attached under its
                    // zone node; if it is null, a message box appears and an empty zone is passed.
                    tmpWfm.SetChanelMnnd(m_selEditCh);
                    tmpWfm.SetZone(GetCurrentChZone());
                    tmpWfm.SetAnalogChannel(achnl);

                    tmpWfm.WindowState = FormWindowState.Normal;

                    tmpWfm.Activate();
                }
                else if (type == typeof(WfmDigit))
                {
                    m_Digfrm.CloseCurrentData();
                    if (m_Digfrm.IsDisposed)
                    {
                        m_Digfrm.FormClosing -= new FormClosingEventHandler(m_Digfrm_FormClosing);
                        m_Digfrm.ChannelChanged -= new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
                        m_Digfrm = new WfmDigit();
                        m_Digfrm.ChannelChanged += new EventHandler<ChanChangedEventArgs>(ChannelModeChanged);
                    }
                    WfmDigit tmpWfm = m_Digfrm;
                    objWfm = tmpWfm;
                    SDigitalChannel ach = (SDigitalChannel)para;

                    // Same order as the analog branch: node, then owning zone through
                    // m_selEditCh.Parent, then the channel data.
                    tmpWfm.SetChanelMnnd(m_selEditCh);
                    tmpWfm.SetZone(GetCurrentChZone());
                    tmpWfm.SetDigChannel(ach);
                    tmpWfm.WindowState = FormWindowState.Normal;

                    tmpWfm.Activate();
                }
                else if (type == typeof(WfmUgrAlarm))
                {
                    if (m_Alafrm.IsDisposed)
                    {
                        m_Alafrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_Alafrm = new WfmUgrAlarm();
                        m_Alafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmUgrAlarm tmpWfm = m_Alafrm;
                    objWfm = tmpWfm;
                    SAlarmSys urgAlarm = (SAlarmSys)para;

                    // The alarm editor gets the last selected node and then the alarm record to
                    // edit.
                    tmpWfm.SetSelObj(m_selEditNd);
                    tmpWfm.SetUrgAlarm(urgAlarm);
                    tmpWfm.WindowState = FormWindowState.Normal;

                    tmpWfm.Activate();
                }
                else if (type == typeof(WfmContact))
                {
                    if (m_Contfrm.IsDisposed)
                    {
                        m_Contfrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_Contfrm = new WfmContact();
                        m_Contfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmContact tmpWfm = m_Contfrm;
                    objWfm = tmpWfm;
                    SContact Conct = (SContact)para;
                    // The contact editor gets the contact node through SetDigMnt before the
                    // contact data.
                    tmpWfm.SetDigMnt(m_selEditNd);
                    tmpWfm.SetContact(Conct);
                    tmpWfm.WindowState = FormWindowState.Normal;

                    tmpWfm.Activate();
                }
                else if (type == typeof(WfmScanList))
                {
                    if (m_Scafrm.IsDisposed)
                    {
                        m_Scafrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_Scafrm = new WfmScanList();
                        m_Scafrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmScanList tmpWfm = m_Scafrm;
                    objWfm = tmpWfm;
                    SScan scan = (SScan)para;

                    // The scan editor gets its tree node before the scan record.
                    tmpWfm.SetScanMnt(m_selEditNd);
                    tmpWfm.SetScanObj(scan);
                    tmpWfm.WindowState = FormWindowState.Normal;
                    tmpWfm.Activate();
                }
                else if (type == typeof(WfmDtmfPttTemp))
                {
                    if (m_Pttfrm.IsDisposed)
                    {
                        m_Pttfrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_Pttfrm = new WfmDtmfPttTemp();
                        m_Pttfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmDtmfPttTemp tmpWfm = m_Pttfrm;
                    objWfm = tmpWfm;
                    SPttDTMFCode temp = (SPttDTMFCode)para;
                    tmpWfm.SetMnt(m_selEditNd);
                    // Loads the PTT template into the editor with the second argument set to true.
                    tmpWfm.SetPttTemp(temp, true);
                    tmpWfm.WindowState = FormWindowState.Normal;
                    tmpWfm.Activate();

                }
                else if (type == typeof(WfmZoneSummary))
                {
                    if (m_znSumfrm.IsDisposed)
                    {
                        m_znSumfrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_znSumfrm = new WfmZoneSummary();
                        m_znSumfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmZoneSummary tmpWfm = m_znSumfrm;
                    objWfm = tmpWfm;
                    SZone zone = (SZone)para;
                    // TKStyle is applied before SetZone on each call.
                    tmpWfm.TKStyle = tkStyle;
                    tmpWfm.SetZone(zone);
                    tmpWfm.WindowState = FormWindowState.Normal;
                    tmpWfm.Activate();

                }
                else if (type == typeof(WfmGroupList))
                {
                    if (m_grpfrm.IsDisposed)
                    {
                        m_grpfrm.FormClosing -= new FormClosingEventHandler(m_Anafrm_FormClosing);
                        m_grpfrm = new WfmGroupList();
                        m_grpfrm.FormClosing += new FormClosingEventHandler(m_Anafrm_FormClosing);
                    }
                    WfmGroupList tmpWfm = m_grpfrm;
                    objWfm = tmpWfm;
                    SGroup scan = (SGroup)para;

                    // The group editor uses the same SetScanMnt and SetScanObj calls as the scan
                    // editor, here with an SGroup.
                    tmpWfm.SetScanMnt(m_selEditNd);
                    tmpWfm.SetScanObj(scan);
                    tmpWfm.WindowState = FormWindowState.Normal;
                    tmpWfm.Activate();
                }
                else 
                {
                    // For types without a dedicated branch, only one instance per type name is
                    // shown; an existing one is restored, given the form icon, brought to the
                    // front and owned by this form, and the early return skips the setup below.
                    if (m_Dict.ContainsKey(type.Name))
                    {
                        Form frmExist = m_Dict[type.Name] as Form;
                        frmExist.WindowState = FormWindowState.Normal;
                        frmExist.Activate();
                        frmExist.ShowIcon = true;
                        frmExist.Icon = Resources.fm;
                        frmExist.BringToFront();
                        AddOwnedForm(frmExist);
                        return;
                    }
                    // The second argument lets Activator use a non-public parameterless
                    // constructor.
                    objWfm = Activator.CreateInstance(type,true);
                }
                
                
                // The common setup also runs for the reused editors. The child is registered in
                // m_Dict, placed at the top-left corner of the MDI client area at its current
                // size, and given frm_FormClosed so its entry is dropped when it closes.
                if (objWfm is Form)
                {
                    Form wfmNew = objWfm as Form;
                    wfmNew.TopLevel = false;
                    wfmNew.MdiParent = this;
                    m_Dict[type.Name] = objWfm;
                    // Manual start position keeps Windows Forms from moving the child away from
                    // the bounds set next.
                    wfmNew.StartPosition = FormStartPosition.Manual;
                    wfmNew.SetBounds(0,0,wfmNew.Width, wfmNew.Height);

                    wfmNew.FormClosed += new FormClosedEventHandler(frm_FormClosed);
                    wfmNew.ShowIcon = true;
                    wfmNew.Icon = Resources.fm;
                    wfmNew.WindowState = FormWindowState.Normal;
                    wfmNew.Show();
                }
            }
            catch (Exception e)
            {
                Log.Warn("Create Frm:", e);
            }

        }

        /// <summary>
        /// Removes the closed form's entry by its runtime type name, so the next OpenWfm for that
        /// type creates a new instance instead of reactivating a closed one.
        /// </summary>
        void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form frmClose = sender as Form;
            string frtName = frmClose.GetType().Name;
            if (m_Dict.ContainsKey(frtName))
            {
                m_Dict.Remove(frtName);
            }
        }

        /// <summary>
        /// Replaces the selected channel with a new struct of the other kind, keeping only
        /// ChannelNo, TxFreq and RxFreq; every other field comes from the new struct's constructor.
        /// The bytes are stored into the owning zone, the tree icon and editor are switched, the
        /// matching channel manager is notified, and finally the zone is stored into m_Radio. That
        /// last store also runs when the event asks for the type the channel already has.
        /// </summary>
        private void ChannelModeChanged(object sender, ChanChangedEventArgs e)
        {
            if (m_selEditCh == null)
                return;
            // The owning zone is taken from the node's parent before any change, so the converted
            // channel is stored into the zone it came from.
            SZone currZone = (SZone)m_selEditCh.Parent.Tag;
            if (e.CType == ChannelType.Analog) // digital to analog
            {
                if (m_selEditCh.Tag is SDigitalChannel)
                {
                    SDigitalChannel chn = (SDigitalChannel)m_selEditCh.Tag;
                    SAnalogChannel newChn = new SAnalogChannel(chn.ChannelNo);
                    newChn.ChannelNo = chn.ChannelNo;
                    newChn.TxFreq = chn.TxFreq;
                    newChn.RxFreq = chn.RxFreq;
                    m_selEditCh.Tag = newChn;

                    currZone.StoreChannel(BytesConverter.StructToBytes(newChn)); //store it.
                    // For the switch to analog, the digital editor is only hidden and the analog
                    // editor is opened at once with the new channel.
                    m_Digfrm.CloseCurrentData();
                    m_Digfrm.Visible = false;
                    OpenWfm(typeof(WfmAnalog), newChn);

                    m_selEditCh.ImageKey = m_selEditCh.SelectedImageKey = "analog.ico";
                    Glob.m_AnalChaMnt.DoChange(null);
                }
            }
            else // analog to digital
            {
                if (m_selEditCh.Tag is SAnalogChannel)
                {
                    SAnalogChannel chn = (SAnalogChannel)m_selEditCh.Tag;
                    SDigitalChannel newCh = new SDigitalChannel(chn.ChannelNo);
                    newCh.ChannelNo = chn.ChannelNo;
                    newCh.TxFreq = chn.TxFreq;
                    newCh.RxFreq = chn.RxFreq;
                    m_selEditCh.Tag = newCh;

                    currZone.StoreChannel(BytesConverter.StructToBytes(newCh)); //store it.
                    // For the switch to digital, the analog editor is closed, and BeginInvoke
                    // posts the opening of the digital editor to the message loop. The icon change
                    // and the manager notification below therefore run before the digital editor
                    // appears.
                    m_Anafrm.CloseCurrentData();
                    m_Anafrm.Close();
                    this.BeginInvoke(new Action(() => { OpenWfm(typeof(WfmDigit), newCh); }));

                    m_selEditCh.ImageKey = m_selEditCh.SelectedImageKey = "digit.ico";
                    Glob.m_DiglChaMnt.DoChange(null);
                }
            }
            // Writes the updated zone into the radio data, after either branch or neither.
            m_Radio.StoreZone(currZone);
        }

        /// <summary>
        /// Keeps a child from being maximized: it is restored and sized to the client width minus
        /// the tree, the splitter and 5 pixels, and to the splitter height minus 7 pixels.
        /// </summary>
        private void frm_SizeChanged(object sender, EventArgs e)
        {
            Form frm = sender as Form;
            if (frm.WindowState == FormWindowState.Maximized)
            {
                frm.WindowState = FormWindowState.Normal;
                frm.SetBounds(0, 0, this.ClientSize.Width - this.treeMenu.Width - spt.Width - 5, spt.Height - 7);
            }
        }

        /// <summary>
        /// Cancels the close and hides the digital editor instead, so the instance is kept.
        /// </summary>
        void m_Digfrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            m_Digfrm.Visible = false;
        }

        /// <summary>
        /// Shared closing handler for the reused editors: it cancels the close and hides the
        /// sender, so IsDisposed stays false and OpenWfm keeps reusing the same instance.
        /// </summary>
        void m_Anafrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            if (sender is Form)
                (sender as Form).Visible = false;
        }
        /// <summary>
        /// Lets the CPS service load a file into m_Radio and report the file name through the ref
        /// arguments. On success every open child is closed, which only hides the reused editors,
        /// and then the views are notified before the tree is rebuilt. On failure the tree and
        /// editors keep showing the previous data.
        /// </summary>
        private void OpenFile(object sender, EventArgs e)
        {
            string szFile = string.Empty;
            ExecResult er = CPSService.Service.LoadRadioDataFromFile(ref m_Radio, ref szFile);
            if (er.Result)
            {
                foreach (Form childForm in this.MdiChildren)
                {
                    if (!childForm.IsDisposed)
                        childForm.Close();
                }
                ViewMng.GetInstance().DoChange(m_Radio);
                DisplayRadio(m_Radio);
            }
            this.treeMenu.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// Both the Save and Save As menu items and the toolbar save button come here; the
        /// service's result and message go to the status line, and an exception's message is shown
        /// as a failure.
        /// </summary>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ExecResult er = CPSService.Service.SaveAs(m_Radio);
                Glob.PrintMsg(er.Message,er.Result);
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }

        }

        /// <summary>
        /// A right-click remembers the node in the field its context menu handler uses, shows that
        /// menu, selects the node and returns. Selecting fires treeMenu_AfterSelect, which calls
        /// back here as a left click, so right-clicking a node that was not selected also opens its
        /// editor. A left click opens the editor that matches the node name.
        /// </summary>
        private void treeMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Node == null) return;
                // Checks run in this order and the first substring match wins. The zone root
                // contains "Zone", while zone items are named "nd2_Zn<n>" and fall through to the
                // next branch.
                if (e.Node.Name.IndexOf("Zone") != -1) // zone manager
                {
                    m_znNode = e.Node;
                    this.contMenuAddArea.Show(treeMenu, e.Location);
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

                else if (e.Node.Name.IndexOf(m_ChPrefix) != -1)
                {
                    m_selEditNd = e.Node;
                    delChContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf(m_ContactPrefix) != -1)
                {
                    m_selEditNd = e.Node;
                    delCallContMenu.Show(treeMenu, e.Location);
                }
                else if (e.Node.Name.IndexOf(m_ScanPrefix) != -1 || e.Node.Name.IndexOf(m_GrpPrefix) != -1
                    || e.Node.Name.IndexOf(m_AlarmPrefix) != -1)
                {
                    m_selEditNd = e.Node;
                    delUrgSyscontextMenuStrip.Show(treeMenu, e.Location);
                }
                treeMenu.SelectedNode = e.Node;
                return;
            }
            // A left click or replayed selection opens the editor chosen by the first substring in
            // the node name. Roots of zones and alarm systems do nothing here because they are
            // edited only through their context menus.
            try
            {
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
                else if (e.Node.Name.IndexOf("nd1_Device") != -1)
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
                else if (e.Node.Name.IndexOf("nd1_BtnKey") != -1)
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
                else if (e.Node.Name.IndexOf("Zone") != -1 || e.Node.Name.IndexOf("AlarmSys") != -1)
                {
                    //add new zone or urg alarm system
                }
                else if (e.Node.Name.IndexOf(m_ZnPrefix) != -1)
                {
                    // The zone node is remembered so the rename, add-channel and delete-zone
                    // handlers can act on it later.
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
                    // Any channel tag that is not analog is cast as digital; a tag of another type
                    // throws, and the catch below shows the message.
                    m_selEditCh = e.Node;
                    object tag = e.Node.Tag;
                    if (tag is SAnalogChannel)
                    {
                        tag = (SAnalogChannel)tag;
                        OpenWfm(typeof(WfmAnalog), tag);
                    }
                    else
                    {
                        tag = (SDigitalChannel)tag;
                        OpenWfm(typeof(WfmDigit), tag);
                    }
                }
                else if (e.Node.Name.IndexOf(m_ContactPrefix) != -1)
                {
                    // Each list editor releases its current record before the new node and record
                    // are loaded.
                    m_Contfrm.CloseCurrentData();
                    m_selEditNd = e.Node;
                    SContact Conta = (SContact)e.Node.Tag;
                    OpenWfm(typeof(WfmContact), Conta);
                }
                else if (e.Node.Name.IndexOf(m_AlarmPrefix) != -1)
                {
                    m_Alafrm.CloseCurrentData();
                    m_selEditNd = e.Node;

                    SAlarmSys alarmSys = (SAlarmSys)e.Node.Tag;
                    OpenWfm(typeof(WfmUgrAlarm), alarmSys);

                }
                else if (e.Node.Name.IndexOf(m_ScanPrefix) != -1)
                {
                    m_Scafrm.CloseCurrentData();
                    m_selEditNd = e.Node;
                    SScan scan = (SScan)e.Node.Tag;
                    // Opening an existing scan list marks it as not newly created;
                    // addScanListToolStripMenuItem1_Click sets the flag to true.
                    CreateNewScan = false;
                    OpenWfm(typeof(WfmScanList), scan);
                }
                else if (e.Node.Name.IndexOf(m_GrpPrefix) != -1)
                {
                    m_grpfrm.CloseCurrentData();
                    m_selEditNd = e.Node;
                    SGroup grp = (SGroup)e.Node.Tag;
                    OpenWfm(typeof(WfmGroupList), grp);
                }
                else if (e.Node.Name.IndexOf("DTMFCodesSeq") != -1)
                {
                    OpenWfm(typeof(WfmDTMFCodeSeq));
                }
                else if (e.Node.Name.IndexOf(m_PttTempPrefix) != -1)
                {
                    m_Pttfrm.CloseCurrentData();
                    m_selEditNd = e.Node;
                    SPttDTMFCode temp = (SPttDTMFCode)e.Node.Tag;
                    OpenWfm(typeof(WfmDtmfPttTemp), temp);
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
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
            return;

        }

        /// <summary>
        /// Shows any object's ToString in an information box; Glob routes its message requests
        /// here.
        /// </summary>
        public void MsgBox(object msg)
        {
            MessageBox.Show(msg.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); 
        }

        /// <summary>
        /// Rebuilds the scan-list children from m_Radio.ScanList and stops at the first entry with
        /// an empty name, so entries after a gap are not shown. Names use the array position plus
        /// one, for example index 2 gives "nd2_ScanList_3", which is the number SortNodes and the
        /// delete handler read back.
        /// </summary>
        private void InitScanList(TreeNode rtScan)
        {
            SScan[] rls = m_Radio.ScanList;
            if (rls == null)
                return;
            try
            {
                rtScan.Nodes.Clear();
                for (int i = 0; i < rls.Length; ++i)
                {
                    if (string.IsNullOrEmpty(rls[i].ScanName))
                        break;

                    TreeNode tnz = new TreeNode(rls[i].ScanName);
                    tnz.Name = m_ScanPrefix + (i + 1);
                    tnz.Tag = rls[i];
                    tnz.ImageKey = tnz.SelectedImageKey = "scanlist.ico";
                    rtScan.Nodes.Add(tnz);
                }
                rtScan.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds group-list nodes from m_Radio.Groups. A name counts as empty once its GB2312
        /// text has all NUL characters removed, and the first empty name ends the list; the node
        /// text uses the decoded string without that removal.
        /// </summary>
        private void InitGroupList(TreeNode rtScan)
        {
            SGroup[] rls = m_Radio.Groups;
            if (rls == null)
                return;
            try
            {
                rtScan.Nodes.Clear();
                for (int i = 0; i < rls.Length; ++i)
                {
                    if (string.IsNullOrEmpty(encoding.GetString(rls[i].GroupName).Replace("\0", "")))
                        break;

                    TreeNode tnz = new TreeNode(encoding.GetString(rls[i].GroupName));
                    tnz.Name = m_GrpPrefix + (i + 1);
                    tnz.Tag = rls[i];
                    tnz.ImageKey = tnz.SelectedImageKey = "digit_grouplist.ico";
                    rtScan.Nodes.Add(tnz);
                }
                rtScan.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }

        /// <summary>
        /// Adds one node per PTT template until the first entry whose DualToneIndex is outside 1 to
        /// 4; labels combine the "UI_PTTCode" resource text with the position plus one.
        /// </summary>
        private void InitPttTempList(TreeNode nd)
        {
            SPttDTMFCode[] temp = m_Radio.PttDTMF;
            if (temp == null) return;
            try
            {
                nd.Nodes.Clear();
                for (int i = 0; i < temp.Length; ++i)
                {
                    if (temp[i].DualToneIndex < 1 || temp[i].DualToneIndex > 4)
                        break;
                    TreeNode tnz = new TreeNode(Glob.GetString("UI_PTTCode") + (i + 1));
                    tnz.Name = m_PttTempPrefix + (i + 1);
                    tnz.ImageKey = tnz.SelectedImageKey = "Dtmf.ico";
                    tnz.Tag = temp[i];
                    nd.Nodes.Add(tnz);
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

        /// <summary>
        /// Node names use the alarm's own ID from GetAlarmAndID rather than its array position, and
        /// the ID is also used to look the node up again in toolMenuAlarmSysClicked. The first
        /// entry with an empty name ends the list, and any exception is silently ignored.
        /// </summary>
        private void InitAlarmSys(TreeNode rtScan)
        {
            SAlarmSys[] rls = m_Radio.AlarmSys;
            if (rls == null)
                return;
            try
            {
                rtScan.Nodes.Clear();
                for (int i = 0; i < rls.Length; ++i)
                {
                    if (string.IsNullOrEmpty(rls[i].SysName))
                        break;

                    TreeNode tnz = new TreeNode(rls[i].SysName);
                    tnz.Name = "nd2_AlaSys_" + rls[i].GetAlarmAndID(EmAlarmAndID.UrgAlarmID);
                    tnz.Tag = rls[i];
                    tnz.ImageKey = tnz.SelectedImageKey = "alarm.ico";
                    rtScan.Nodes.Add(tnz);
                }
                rtScan.ExpandAll();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stops at the first contact whose CallType or CttIndex is 0. For ChannelType.Digital only
        /// call types from GeneralGroup through DoublePlex are added, otherwise only the analog
        /// range from AnalogGroup through AnologAll; in both cases the contact must have a name.
        /// Node names end with CttIndex, which delContactMenuItem_Click relies on.
        /// </summary>
        private void InitContacts(TreeNode rtContact, int contactType, ChannelType type)
        {
            SContact[] rls = m_Radio.ContactList;
            if (rls == null)
                return;
            try
            {
                rtContact.Nodes.Clear();
                TreeNode tnz = null;
                for (int i = 0; i < rls.Length; ++i)
                {
                    if (rls[i].CallType == 0 || rls[i].CttIndex == 0)
                        break;

                    if (type == ChannelType.Digital)
                    {
                        if (rls[i].CallType >= (int)EmContactProp.GeneralGroup 
                            && rls[i].CallType <= (int)EmContactProp.DoublePlex
                            && !string.IsNullOrEmpty(rls[i].ContactName))
                        {
                            tnz = new TreeNode();
                            tnz.Name = m_ContactPrefix + rls[i].CttIndex;
                            tnz.Text = rls[i].ContactName;
                            tnz.Tag = rls[i];
                            rtContact.Nodes.Add(tnz);
                        }
                    }
                    else if (rls[i].CallType >= (int)EmContactProp.AnalogGroup && rls[i].CallType <= (int)EmContactProp.AnologAll
                        && !string.IsNullOrEmpty(rls[i].ContactName))
                    {
                        tnz = new TreeNode();
                        tnz.Name = m_ContactPrefix + rls[i].CttIndex;
                        tnz.Text = rls[i].ContactName;
                        tnz.Tag = rls[i];
                        rtContact.Nodes.Add(tnz);
                    }
                    if (tnz != null)
                    {
                        // The icon follows the call type: the raw, SP and user-defined data types
                        // share one icon, and full-duplex uses the digital all-call icon.
                        EmContactProp ccallType = (EmContactProp)rls[i].CallType;
                        switch (ccallType)
                        {
                            case EmContactProp.AnalogGroup:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "ana_group.ico";
                                    break;
                                }
                            case EmContactProp.AnaogPcall:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "ana_pcall.ico";
                                    break;
                                }
                            case EmContactProp.AnologAll:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "ana_all.ico";
                                    break;
                                }
                            case EmContactProp.GeneralGroup:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "digit_group.ico";
                                    break;
                                }
                            case EmContactProp.SelectCall:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "dig_pcall.ico";
                                    break;
                                }
                            case EmContactProp.GeneraAll:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "digit_all.ico";
                                    break;
                                }
                            case EmContactProp.NoAddresCall:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "digit_noaddr.ico";
                                    break;
                                }
                            case EmContactProp.RawData:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "digit_raw.ico";
                                    break;
                                }
                            case EmContactProp.SPData:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "digit_raw.ico";
                                    break;
                                }
                            case EmContactProp.DefineData:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "digit_raw.ico";
                                    break;
                                }
                            case EmContactProp.DoublePlex:
                                {
                                    tnz.ImageKey = tnz.SelectedImageKey = "digit_all.ico";
                                    break;
                                }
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

        /// <summary>
        /// Lets other forms point m_selEditCh at a channel by zone and channel number, using the
        /// same naming as GetCHNodeName; if no node matches, the field becomes null.
        /// </summary>
        public void SetSelectChannelNode(Byte zoneNo, Byte channelNo)
        {
            String nodename = GetCHNodeName(zoneNo, channelNo);
            TreeNode ndSel = GetNode(nodename);
            m_selEditCh = ndSel;
        }

        /// <summary>
        /// Rebuilds zone and channel nodes from CurrRadio.ZoneList. Any exception is ignored, and
        /// the finally block expands the root whatever happened, including the early return.
        /// </summary>
        private void InitZones(TreeNode rtZoneNode)
        {
            SZoneList rls = CurrRadio.ZoneList;
            if (rls.Zones == null)
                return;
            try
            {
                rtZoneNode.Nodes.Clear();

                for (int i = 0; i < rls.Zones.Length; ++i)
                {
                    // Slot 0 is shown even with ZoneNo 0, and a later zero ends the list: for zone
                    // numbers 1, 2, 0 the loop adds two zones and returns at i = 2.
                    if (rls.Zones[i].ZoneNo == 0 && i != 0)
                        return;

                    TreeNode tnz = new TreeNode();
                    tnz.Name = m_ZnPrefix + rls.Zones[i].ZoneNo;
                    tnz.Text = rls.Zones[i].ZoneName;
                    tnz.Tag = rls.Zones[i];
                    // After a read in English the stored names are replaced by "Zone<number>".
                    if (_exeUiTrans && UICulture == "en-US")
                    {
                        tnz.Text = String.Format("Zone{0}", rls.Zones[i].ZoneNo); ;
                    }
                    rtZoneNode.Nodes.Add(tnz);
                    for (int j = 0; j < rls.Zones[i].Channels.Length; ++j)
                    {
                        // Each raw channel is decoded by its own type. The first channel numbered
                        // 0 or above 16 ends that zone's channel list, so each zone shows at most
                        // 16 channels.
                        ChannelType type = rls.Zones[i].Channels[j].GetChannelType();
                        if (type == ChannelType.Analog)
                        {
                            SAnalogChannel ach = Glob.ConvertToAnaChannel(rls.Zones[i].Channels[j].ChanDatas);
                            if (ach.ChannelNo == 0 || ach.ChannelNo > 16) break;
                            TreeNode tn = new TreeNode(ach.ChannelAlias);
                            tn.Name = GetCHNodeName(rls.Zones[i].ZoneNo, ach.ChannelNo);
                            tn.Tag = ach;
                            tn.ImageKey = tn.SelectedImageKey = "analog.ico";
                            tnz.Nodes.Add(tn);
                        }
                        else
                        {
                            SDigitalChannel dch = Glob.ConvertToDigChannel(rls.Zones[i].Channels[j].ChanDatas);
                            if (dch.ChannelNo == 0 || dch.ChannelNo > 16) break;
                            TreeNode tn = new TreeNode(dch.ChannelAlias);
                            tn.Name = GetCHNodeName(rls.Zones[i].ZoneNo, dch.ChannelNo);
                            tn.Tag = dch;
                            tn.ImageKey = tn.SelectedImageKey = "digit.ico";
                            tnz.Nodes.Add(tn);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                rtZoneNode.ExpandAll();
            }

        }

        /// <summary>
        /// Closing the main form goes through MainFrm_FormClosing, which asks for confirmation.
        /// </summary>
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The menu item has CheckOnClick, so Checked already holds the new state when this runs.
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.toolStrip.Visible = this.toolBarToolStripMenuItem.Checked;
        }

        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.statusStrip.Visible = this.statusBarToolStripMenuItem.Checked;
        }

        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// Reused editors cancel their close and are only hidden; the other children close and drop
        /// their m_Dict entries.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in MdiChildren)
            {
                childForm.Close();
            }
        }
        /// <summary>
        /// Lets other forms drop their own m_Dict entry by type name so the next OpenWfm creates a
        /// fresh instance; a missing key is ignored.
        /// </summary>
        internal static void ReleaseObj(string key)
        {
            if (m_Dict.ContainsKey(key))
            {
                m_Dict.Remove(key);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About aboutFrm = new About();
            aboutFrm.ShowDialog(this);

        }

        /// <summary>
        /// Each guard prints a message and returns on failure, in this order: product book, custom
        /// ID against the app setting "ID", model number, then the radio's read password. The
        /// password prompt is skipped when no password is set. The ProgressForm then does the read;
        /// on success the open editors are closed, m_Radio is replaced and the views are rebuilt.
        /// Exceptions during the transfer are swallowed, and the method always waits 500 ms at the
        /// end.
        /// </summary>
        private void tsbtnRead_Click(object sender, EventArgs e)
        {
            if (!PBook_Ok)
            {
                Glob.Print(Glob.GetString("UI_PBOOKErr"), false);
                return;
            }
            ExecResult res = new ExecResult();
            ExecResult rsp = new ExecResult();
            //1.Get serial number
            String serialnum = CPSService.Service.ReadCustomID(rsp);
            // A missing or different custom ID is reported as a communication timeout.
            if (serialnum != ConfigurationSettings.AppSettings["ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            //get model
            SDevice devinfo = ZENTANIX.Pol.CpsCore.CPS.ReadDeviceInfo(rsp);
            // The model number is ASCII with trailing NUL padding, which is trimmed before
            // comparing with KEHU_MODEL.
            string managecode = System.Text.Encoding.ASCII.GetString(devinfo.ModelNum);
            managecode = managecode.TrimEnd(new char[] { '\0' });
            if (managecode != KEHU_MODEL)
            {
                Glob.Print(Glob.GetString("UI_MODELErr"), false);
                return;
            }

            //验证密码
            String pwd = ZENTANIX.Pol.CpsCore.CPS.ReadPwds(res,CPS_TYPE.RW);
            // ReadPwds reports success through res, which is separate from the rsp used for the ID
            // and device reads.
            if (!res.Result )
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            // This exact returned value is treated as no password, so no prompt is shown.
            if (pwd == "655350")//密码为65535
            {
                pwd = "";
            }
            if (!string.IsNullOrEmpty(pwd))
            {
                WfmPwdInput pwdInput = new WfmPwdInput();
                pwdInput.PasswdLength = 6;
                pwdInput.OnlyDigit = true;
                // The prompt takes 6 digits; the radio's password and Glob.ADMIN_PWD are both
                // accepted, and cancelling the prompt ends the read silently.
                if (DialogResult.OK == pwdInput.ShowDialog(this))
                {
                    if (pwd == pwdInput.PwdResut || (Glob.ADMIN_PWD == pwdInput.PwdResut))
                    {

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

            //2.加载codeplug
            m_Prgfrm = new ProgressForm();
            m_Prgfrm.SetTitle(Glob.GetString("UI_ReadCPS"));
            m_Prgfrm.SetOptype(EnumOperRadio.Read);
            try
            {
                if (DialogResult.OK == m_Prgfrm.ShowDialog(this))
                {
                    LoadNew = false;
                    ZENTANIX.Pol.RW.RWRsp er = m_Prgfrm.OperateResult;
                    // A result of ReadMemResultType.NULL is the success case; any other value is
                    // reported as a failed read.
                    if (er.Result == ZENTANIX.Pol.RW.ReadMemResultType.NULL)
                    {
                        // Open editors are closed, which only hides the reused ones, before
                        // m_Radio is replaced with the data the ProgressForm read.
                        CloseAllToolStripMenuItem_Click(closeAllToolStripMenuItem, null);
                        m_Radio = m_Prgfrm.StruRadio;
                        Thread.Sleep(300);
                        Glob.Print(Glob.GetString("UI_ReadSucc"), true);
                        _exeUiTrans = UICulture == "en-US";

                        // Here the tree is rebuilt before the views are notified, the reverse of
                        // the order used by OpenFile and OpenNewClick.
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
                Thread.Sleep(500);
            }

        }

        /// <summary>
        /// Uses the same guards as the read, with the write password type and a single rsp shared
        /// by every check. The serial block from CPS.GetSerileNum is turned into an SDevice and
        /// placed in m_Radio.Device before the ProgressForm writes m_Radio, so the device section
        /// sent matches what the radio reported.
        /// </summary>
        private void tsbtnWrite_Click(object sender, EventArgs e)
        {

            if (!PBook_Ok)
            {
                Glob.Print(Glob.GetString("UI_PBOOKErr"), false);
                return;
            }
            ExecResult rsp = new ExecResult();
            //1.Get serial number
            String serialnum = CPSService.Service.ReadCustomID(rsp);
            if (serialnum != ConfigurationSettings.AppSettings["ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            //modle
            SDevice devinfo1 = ZENTANIX.Pol.CpsCore.CPS.ReadDeviceInfo(rsp);
            string managecode = System.Text.Encoding.ASCII.GetString(devinfo1.ModelNum);
            managecode = managecode.TrimEnd(new char[] { '\0' });
            if (managecode != KEHU_MODEL)
            {
                Glob.Print(Glob.GetString("UI_MODELErr"), false);
                return;
            }

            //验证密码
            String pwd = ZENTANIX.Pol.CpsCore.CPS.ReadPwds(rsp, CPS_TYPE.WR);
            if (!rsp.Result )
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            if (pwd == "655350")//密码为65535
            {
                pwd = "";
            }
            if (!string.IsNullOrEmpty(pwd))
            {
                WfmPwdInput pwdInput = new WfmPwdInput();
                pwdInput.PasswdLength = 6;
                pwdInput.OnlyDigit = true;
                if (DialogResult.OK == pwdInput.ShowDialog(this))
                {
                    if (pwd == pwdInput.PwdResut || (Glob.ADMIN_PWD == pwdInput.PwdResut))
                    {

                    }
                    else
                    {
                        Glob.Print(Glob.GetString("WM_WritePwdError"), false);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            SDevice readdevice = new SDevice(null);
            byte[] Bufff = new byte[50];
            Bufff = ZENTANIX.Pol.CpsCore.CPS.GetSerileNum();
            readdevice = (SDevice)BytesConverter.BytesToStuct(Bufff, typeof(SDevice));
            m_Radio.Device = readdevice;
            //2.下载
            m_Prgfrm = new ProgressForm();
            m_Prgfrm.SetTitle(Glob.GetString("WM_WriteCPS"));
            m_Prgfrm.SetOptype(EnumOperRadio.Write);
            m_Prgfrm.StruRadio = m_Radio;
            try
            {
                // Only ReadMemResultType.NULL counts as a successful write; exceptions from the
                // transfer are swallowed.
                if (DialogResult.OK == m_Prgfrm.ShowDialog(this))
                {
                    ZENTANIX.Pol.RW.RWRsp er = m_Prgfrm.OperateResult;
                    if (er.Result == ZENTANIX.Pol.RW.ReadMemResultType.NULL)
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

        /// <summary>
        /// Rebuilds the tree from the given radio: zones, frequency type, digital contacts, scan
        /// lists, alarm systems and group lists. An error stops the remaining steps and is printed.
        /// The zone summary for slot 0 of CurrRadio opens afterwards in every case.
        /// </summary>
        private void DisplayRadio(SRadio radio)
        {
            try
            {
                TreeNode rtZoneNode = GetZoneRT();
                if (rtZoneNode != null)
                    InitZones(rtZoneNode);
                string picfreqrange = radio.Device.FreqRange.ToString();//遍历Radio结构体
                // Com_FreqIndex is updated here, so later default loads in OpenNewClick follow the
                // range of the data last shown.
                Com_FreqIndex = radio.Device.FreqRange;
                Glob.SetFreqType(picfreqrange);
                InitContacts(GetNode("DigContact"), 4, ChannelType.Digital); //数字联系人联系人
                InitScanList(GetNode("ScanRoot")); //扫描列表
                InitAlarmSys(GetNode("AlarmSys"));
                InitGroupList(GetNode("DigGroupList"));
                treeMenu.ExpandAll();
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
            OpenWfm(typeof(WfmZoneSummary), CurrRadio.ZoneList.Zones[0]);
        }

        /// <summary>
        /// Shows a status message, blue for success and red for failure. One non-repeating 5-second
        /// timer is created on first use and started after each message to clear the text.
        /// </summary>
        private void ShowStatusMsg(string msg, bool result)
        {
            this.statusMsg.Text = msg;
            this.statusMsg.ForeColor = result ? Color.Blue : Color.Red;
            if (m_tm == null)
            {
                m_tm = new System.Timers.Timer();
                m_tm.Interval = 5000;
                m_tm.AutoReset = false;
                m_tm.Elapsed += new System.Timers.ElapsedEventHandler(m_tm_Elapsed);
            }
            m_tm.Start();
        }

        private System.Timers.Timer m_tm;

        /// <summary>
        /// The timer fires on a thread-pool thread, so the label is cleared through Invoke on the
        /// UI thread.
        /// </summary>
        void m_tm_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.Invoke(new TaskDefaultHandler(delegate()
            {
                this.statusMsg.Text = "";
            }));
        }


        /// <summary>
        /// Zone root lookup; the root's name contains "nd1_Zone".
        /// </summary>
        private TreeNode GetZoneRT()
        {
            return GetNode("nd1_Zone");
        }

        /// <summary>
        /// Pre-order depth-first search that returns the first node whose name contains nodeName,
        /// or null. For example, "ScanRoot" finds "nd1_ScanRoot".
        /// </summary>
        private TreeNode GetNode(TreeNodeCollection nodesCollection, string nodeName)
        {
            foreach (TreeNode tn in nodesCollection)
            {
                if (tn.Name.IndexOf(nodeName) != -1)
                    return tn;
                TreeNode sn = GetNode(tn.Nodes, nodeName);
                if (sn != null)
                    return sn;
            }
            return null;
        }

        private TreeNode GetNode(string nodeName)
        {
            return GetNode(this.treeMenu.Nodes, nodeName);
        }

        private void serialPortSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetComm SetCom = new SetComm();
            SetCom.ShowDialog(this);
        }

        /// <summary>
        /// Lets the CPS service release its global resources when the main form has closed.
        /// </summary>
        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CPSService.Service.ReleaseGResource();
        }

        /// <summary>
        /// Zone root remembered by a right-click on it; used by addZoneToolStripMenuItem_Click.
        /// </summary>
        private TreeNode m_znNode = null;
        /// <summary>
        /// Refuses a new zone when the root already has two children. Otherwise the zone takes the
        /// first slot with ZoneNo 0 and number slot plus one: with slot 0 in use and slot 1 free,
        /// the new zone becomes number 2 with node "nd2_Zn2". When there is no free slot the dialog
        /// result has no effect.
        /// </summary>
        private void addZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_znNode.Nodes.Count == 2)
            {
                Glob.Print("已存在2个区域！");
                return;
            }

            AddEditZone zone = new AddEditZone(EditType.ADD);
            DialogResult dg = zone.ShowDialog(this);
            if (dg == DialogResult.OK)
            {
                SZone newZone = new SZone(null);
                newZone.ZoneName = zone.ZoneName;
                SRadio rdTemp = CurrRadio;
                for (int i = 0; i < rdTemp.ZoneList.Zones.Length; ++i)
                {
                    if (rdTemp.ZoneList.Zones[i].ZoneNo == 0)
                    {
                        newZone.ZoneNo = (byte)(i + 1);
                        rdTemp.ZoneList.Zones[i] = newZone;

                        TreeNode tn = new TreeNode(newZone.ZoneName);
                        tn.Name = m_ZnPrefix + newZone.ZoneNo;
                        tn.Tag = newZone;
                        m_znNode.Nodes.Add(tn);
                        m_znNode.Expand();
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Zone node remembered by a right-click or left click; the rename, add-channel and
        /// delete-zone handlers act on it.
        /// </summary>
        private TreeNode m_selEditZn = null;
        /// <summary>
        /// Writes the new name into the node's SZone, the node text, and the radio slot with the
        /// same ZoneNo, then stores the radio back through CurrRadio.
        /// </summary>
        private void renameZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_selEditZn == null)
                return;
            AddEditZone zone = new AddEditZone(EditType.EDIT);
            zone.ZoneName = m_selEditZn.Text;

            DialogResult dg = zone.ShowDialog(this);
            if (dg == DialogResult.OK)
            {
                SZone oldZone = (SZone)m_selEditZn.Tag;
                oldZone.ZoneName = zone.ZoneName;
                m_selEditZn.Tag = oldZone;
                m_selEditZn.Text = oldZone.ZoneName;
                SRadio rdTemp = CurrRadio;
                for (int i = 0; i < rdTemp.ZoneList.Zones.Length; ++i)
                {
                    if (rdTemp.ZoneList.Zones[i].ZoneNo == oldZone.ZoneNo)
                    {
                        rdTemp.ZoneList.Zones[i] = oldZone;
                        CurrRadio = rdTemp;
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Adds an analog or digital channel to the selected zone. The count of 16 and the next
        /// channel number come from CurrRadio's copy of the zone, while the bytes are added to the
        /// zone held in the node's Tag and saved back through SaveZone. The new node is attached
        /// under the zone node before OpenWfm so GetCurrentChZone can find its parent.
        /// </summary>
        private void RghtmenuZnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SZone selZone = (SZone)m_selEditZn.Tag;
            if (sender == addAnalogToolStripMenuItem)
            {
                SZone thezone = CurrRadio.ZoneList.GetZoneByNo(selZone.ZoneNo);
                int num = Glob.GetChannelCount(thezone);
                if (16 == num)
                {
                    Glob.Print(Glob.GetString("WM_MaxChannelNum"));
                    return;
                }
                SAnalogChannel newCh = new SAnalogChannel(((byte)(thezone.GetNextValidChannelNo())));
                newCh.ChannelNo = (byte)(thezone.GetNextValidChannelNo());
                selZone.AddChannel(BytesConverter.StructToBytes(newCh));

                CurrRadio.ZoneList.SaveZone(selZone);

                TreeNode tn = new TreeNode(newCh.ChannelAlias);
                // Same format as GetCHNodeName, for example zone 1 channel 3 gives "1nd3_CH_3".
                tn.Name = thezone.ZoneNo + m_ChPrefix + "_" + newCh.ChannelNo;
                tn.Tag = newCh;
                m_selEditCh = tn;
                tn.ImageKey = tn.SelectedImageKey = "analog.ico";
                m_selEditZn.Nodes.Add(tn);
                m_selEditZn.Expand();
                OpenWfm(typeof(WfmAnalog), newCh);
            }
            else if (sender == addDigitToolStripMenuItem)
            {
                SZone thezone = CurrRadio.ZoneList.GetZoneByNo(selZone.ZoneNo);
                int num = Glob.GetChannelCount(thezone);
                if (16 == num)
                {
                    Glob.Print(Glob.GetString("WM_MaxChannelNum"));
                    return;
                }
                SDigitalChannel newCh = new SDigitalChannel(((byte)(thezone.GetNextValidChannelNo())));
                newCh.ChannelNo = (byte)(thezone.GetNextValidChannelNo());
                selZone.AddChannel(BytesConverter.StructToBytes(newCh));

                CurrRadio.ZoneList.SaveZone(selZone);

                TreeNode tn = new TreeNode(newCh.ChannelAlias);
                tn.Name = thezone.ZoneNo + m_ChPrefix + "_" + newCh.ChannelNo;
                tn.Tag = newCh;
                m_selEditCh = tn;
                tn.ImageKey = tn.SelectedImageKey = "digit.ico";
                m_selEditZn.Nodes.Add(tn);
                m_selEditZn.Expand();

                OpenWfm(typeof(WfmDigit), newCh);
            }
            // The Tag is refreshed with the changed zone whichever branch ran.
            m_selEditZn.Tag = selZone;

        }

        /// <summary>
        /// Returns the zone held by the selected channel's parent node; with no selected channel it
        /// shows a message and returns an empty SZone.
        /// </summary>
        private SZone GetCurrentChZone()
        {
            SZone zone = new SZone(null);
            if (m_selEditCh != null)
            {
                zone = (SZone)m_selEditCh.Parent.Tag;
            }
            else
                MessageBox.Show("No channel selected.");
            return zone;
        }

        /// <summary>
        /// For zone 2 and channel 7 this gives "2nd3_CH_7"; InitZones, SetSelectChannelNode and the
        /// add handlers rely on this format.
        /// </summary>
        private string GetCHNodeName(Byte zoneNo, Byte chNo)
        {
            return zoneNo + m_ChPrefix + "_" + chNo;
        }

        /// <summary>
        /// Refuses when eight alarm systems are already valid. The new system gets the next free ID
        /// and is added to the radio, its default name has "Sys" replaced by the localized prefix,
        /// and its node is named by ID and sorted into place before the editor opens.
        /// </summary>
        private void AddUrgSysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int num = CurrRadio.GetValidUrgAlarmCount();
            if (8 == num)
            {
                Glob.Print(Glob.GetString("WM_MaxUrgAlarm"));
                return;
            }

            SAlarmSys alarmSys = new SAlarmSys(CurrRadio.GetNextUrgAlarmId());
            CurrRadio.AddAlarmSys(alarmSys);
            alarmSys.SysName = Glob.GetString("UI_UrgSystem") + alarmSys.SysName.Replace("Sys", "");
            TreeNode tn = new TreeNode(alarmSys.SysName);
            tn.Name = "nd2_AlaSys_" + alarmSys.GetAlarmAndID(EmAlarmAndID.UrgAlarmID);
            tn.Tag = alarmSys;
            m_selEditNd = tn;
            tn.ImageKey = tn.SelectedImageKey = "alarm.ico";

            m_AlarmPart.Nodes.Add(tn);
            SortNodes(m_AlarmPart);

            OpenWfm(typeof(WfmUgrAlarm), alarmSys);
        }

        /// <summary>
        /// Handles every add-contact item, analog and digital. The new contact's index is the
        /// largest existing CttIndex plus one, and none is added once that maximum is 64. The
        /// sender chooses the call type, the icon and, for the digital types, a default name. The
        /// contact is added to the radio, its node is named by CttIndex, and the editor opens
        /// before the node is attached to the root remembered by the right-click.
        /// </summary>
        private void AddAnaContact_Click(object sender, EventArgs e)
        {
            SContact newConta = new SContact();
            int CttIndex = CurrRadio.GetMaxContactCttIndex();
            if (CttIndex == 64)
            {
                Glob.Print(Glob.GetString("WM_MaxContact"));
                return;
            }

            TreeNode tnZonet = new TreeNode();
            if (sender == AddAnaPrivateCall)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.AnaogPcall);
                tnZonet.SelectedImageKey = tnZonet.ImageKey = "ana_pcall.ico";
            }
            else if (sender == AddAnaGroupCall)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.AnalogGroup);
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "ana_group.ico";
            }
            else if (sender == AddAnaAllCall)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.AnologAll);
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "ana_all.ico";
            }
            else if (sender == AddDigAllCallToolStripMenuItem)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.GeneraAll);
                newConta.ContactName = Glob.GetString("CA_ACALL") + newConta.CttIndex;
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "digit_all.ico";
            }
            else if (sender == addDigGroupCallToolStripMenuItem)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.GeneralGroup);
                newConta.ContactName = Glob.GetString("CA_GCALL") + newConta.CttIndex;
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "digit_group.ico";
            }
            else if (sender == AddDigPcallPToolStripMenuItem)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.SelectCall);
                newConta.ContactName = Glob.GetString("CA_SCALL") + newConta.CttIndex;
                tnZonet.Text = newConta.ContactName;
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "dig_pcall.ico";
            }
            else if (sender == AddDigNoAddrToolStripMenuItem)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.NoAddresCall);
                newConta.ContactName = "CAL" + newConta.CttIndex;
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "digit_noaddr.ico";
            }
            else if (sender == addDigRawdataToolStripMenuItem)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.RawData);
                // Unlike the other data types, the raw-data default name uses the contact ID
                // rather than CttIndex.
                newConta.ContactName = "CAL" + newConta.GetContactID();
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "digit_raw.ico";
            }
            else if (sender == addDefineDataToolStripMenuItem)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.DefineData);
                newConta.ContactName = "CAL" + newConta.CttIndex;
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "digit_raw.ico";
            }
            else if (sender == addSPDataToolStripMenuItem)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.SPData);
                newConta.ContactName = "SPA" + newConta.CttIndex;
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "digit_raw.ico";
            }
            else if (sender == addFullDplexVoiceToolStripMenuItem)
            {
                newConta = new SContact(CttIndex + 1, (Byte)EmContactProp.DoublePlex);
                newConta.ContactName = Glob.GetString("CA_DoublePlex") + newConta.CttIndex;
                tnZonet.ImageKey = tnZonet.SelectedImageKey = "digit_all.ico";
            }
            SRadio re = CurrRadio;
            re.AddContact(newConta);
            CurrRadio = re;
            tnZonet.Text = newConta.ContactName;
            tnZonet.Name = m_ContactPrefix + newConta.CttIndex;
            tnZonet.Tag = newConta;
            m_selEditNd = tnZonet;
            OpenWfm(typeof(WfmContact), newConta);
            m_ContRoot.Nodes.Add(tnZonet);
            m_ContRoot.Expand();
        }

        /// <summary>
        /// Refuses when 16 scan lists are valid or no free index is left (-1). The list number is
        /// index plus one and matches the "nd2_ScanList_&lt;n&gt;" naming InitScanList uses.
        /// CreateNewScan is set before the editor opens, and the node is sorted by number first.
        /// </summary>
        private void addScanListToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int num = CurrRadio.GetValidScanListCount();
            int newInex = CurrRadio.GetNextScanListIndex();
            if (16 == num || -1 == newInex)
            {
                Glob.Print(Glob.GetString("WM_MaxScanlist"));
                return;
            }
            SScan scan = new SScan(newInex + 1);
            scan.ScanName = Glob.GetString("UI_ScanName") + scan.ScanName.Replace("Scan", "");
            TreeNode tn = new TreeNode(scan.ScanName);
            tn.Name = m_ScanPrefix + (newInex + 1);
            tn.Tag = scan;
            m_selEditNd = tn;
            tn.ImageKey = tn.SelectedImageKey = "scanlist.ico";
            m_ScanRoot.Nodes.Add(tn);
            CreateNewScan = true;
            SortNodes(m_ScanRoot);
            OpenWfm(typeof(WfmScanList), (SScan)tn.Tag);
            m_ScanRoot.Expand();
        }
        /// <summary>
        /// Tells other forms whether the scan list being edited was just created (true) or opened
        /// from the tree (false).
        /// </summary>
        public static bool CreateNewScan { get; private set; }

        /// <summary>
        /// Asks for confirmation; Yes ends the process through Environment.Exit, and No cancels the
        /// close.
        /// </summary>
        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                DialogResult result = MessageBox.Show(Glob.GetString("WM_ConfrimExitApp"), Glob.GetString("WM_Confirm"),
                   MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    Log.Debug("closing cps...");
                    Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }

        /// <summary>
        /// Refuses when 32 PTT templates are valid. The new template node takes the number count
        /// plus one, gets an empty template and opens it in the editor.
        /// </summary>
        private void addPttTempToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int num = CurrRadio.GetValidPttTempCount();
            if (32 == num)
            {
                Glob.Print(Glob.GetString("WM_MaxPttCode"));
                return;
            }
            SPttDTMFCode temp = new SPttDTMFCode(null);
            TreeNode tn = new TreeNode(Glob.GetString("UI_AddPTTCode") + (num + 1));
            tn.Name = m_PttTempPrefix + (num + 1);
            tn.Tag = temp;
            m_selEditNd = tn;
            tn.ImageKey = tn.SelectedImageKey = "Dtmf.ico";
            m_PttRoot.Nodes.Add(tn);
            OpenWfm(typeof(WfmDtmfPttTemp), temp);
            m_PttRoot.Expand();
        }

        /// <summary>
        /// Refuses at four valid group lists. The default name is the localized text plus the new
        /// number, encoded with Glob.Encoding and fitted to 10 bytes by Glob.ConvertBytesArray; the
        /// node is named "nd3_GroupList_&lt;n&gt;" and sorted before the editor opens.
        /// </summary>
        private void addDigGrpListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode rtGrp = m_DigGrpRoot.FirstNode;
            int newInex = CurrRadio.GetNextGroupListIndex();
            
            int num = CurrRadio.GetValidGroupListCount();
            if (num >= 4)
            {
                Glob.Print(Glob.GetString("WM_MaxGrpList"));
                return;
            }
            SGroup scan = new SGroup(newInex + 1);
            scan.GroupName =Glob.ConvertBytesArray( 
                Glob.Encoding.GetBytes(Glob.GetString("UI_GroupList") + (newInex + 1)), 10);
            TreeNode tn = new TreeNode(Glob.Encoding.GetString(scan.GroupName));
            tn.Name = m_GrpPrefix + (newInex + 1);
            tn.Tag = scan;
            tn.ImageKey = tn.SelectedImageKey = "digit_grouplist.ico";
            m_selEditNd = tn;
            m_DigGrpRoot.Nodes.Add(tn);
            SortNodes(m_DigGrpRoot);
            OpenWfm(typeof(WfmGroupList), (SGroup)tn.Tag);
            m_DigGrpRoot.Expand();
          
        }

        /// <summary>
        /// Reorders children by the integer after the last '_' in each name, so "nd2_ScanList_9"
        /// comes before "nd2_ScanList_10", which a plain string order would reverse. A suffix that
        /// does not parse counts as 0 and sorts first. The children are cleared and re-added in the
        /// new order.
        /// </summary>
        private void SortNodes(TreeNode node)
        {
            //sort child nodes
            List<TreeNode> ll = new List<TreeNode>();
            foreach (TreeNode tn in node.Nodes)
            {
                ll.Add(tn);
            }
            ll.Sort(delegate(TreeNode x, TreeNode y)
            {
                int start = x.Name.LastIndexOf("_") + 1;
                int start1 = y.Name.LastIndexOf("_") + 1;
                int re;
                int.TryParse(x.Name.Substring(start, x.Name.Length - start), out re);
                int re1;
                int.TryParse(y.Name.Substring(start1, y.Name.Length - start1), out re1);
                return re.CompareTo(re1);
            });
            node.Nodes.Clear();
            node.Nodes.AddRange(ll.ToArray());
        }

        private void addDtmfListToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the right-clicked channel through Glob.DelChannel, which returns the updated
        /// radio and updates the zone through ref. The matching channel manager is notified with
        /// the removed channel, the node is removed, the zone node's Tag gets the updated zone, and
        /// the zone manager is notified.
        /// </summary>
        private void delCHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SZone zone = (SZone)m_selEditNd.Parent.Tag;
            if (m_selEditNd.Tag is SAnalogChannel)
            {
                CurrRadio = Glob.DelChannel(CurrRadio, ref zone, ((SAnalogChannel)m_selEditNd.Tag).ChannelNo);
                Glob.m_AnalChaMnt.DoChange((SAnalogChannel)m_selEditNd.Tag);
            }
            else
            {
                CurrRadio = Glob.DelChannel(CurrRadio, ref zone, ((SDigitalChannel)m_selEditNd.Tag).ChannelNo);
                Glob.m_DiglChaMnt.DoChange((SDigitalChannel)m_selEditNd.Tag);
            }
            TreeNode temp = m_selEditNd.Parent;
            temp.Nodes.Remove(m_selEditNd);
            temp.Tag = zone;
            Glob.m_ZoneMnt.DoChange(zone);
        }

        private void rwParaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new WfmReadWritePara().ShowDialog(this);
        }

        /// <summary>
        /// Loads the default data for a new configuration. The PBOOK check can only set PBook_Ok to
        /// true. Later assignments to the file name override earlier ones: language picks a name in
        /// each pair, two model strings switch to the second pair, and Com_FreqIndex values 0, 1
        /// and 4 also select the second pair, while any other range keeps the earlier choice.
        /// </summary>
        private void OpenNewClick(object sender, EventArgs e)
        {
            if (File.Exists("PBOOK"))
            {
                string FileName = System.Windows.Forms.Application.StartupPath + "\\PBOOK.Txt";

                FileStream file = new FileStream(FileName, FileMode.Open);
                StreamReader shref = new StreamReader("PBOOK");
                //system.io.file打不开文件，不知道还有什么好方法可以读取文件
                string str = shref.ReadLine();

                if (str == "1")
                {
                    PBook_Ok = true;
                }

                shref.Close();
                file.Close();
            }
            String pwdFile = System.Windows.Forms.Application.StartupPath + (m_CurrResType == "zh-CN" ? "\\TK999def.dat" : "\\TK999def2.dat");
            if (KEHU_MODEL == "TK-3207D:C" || KEHU_MODEL == "TK-3207GD:C")
            {
                pwdFile = System.Windows.Forms.Application.StartupPath + (m_CurrResType == "zh-CN" ? "\\TK3307def.dat" : "\\TK3307def2.dat");
            }
            if (Com_FreqIndex == 0)
                pwdFile = System.Windows.Forms.Application.StartupPath + (m_CurrResType == "zh-CN" ? "\\TK3307def.dat": "\\TK3307def2.dat");
            else if (Com_FreqIndex == 1)
                pwdFile = System.Windows.Forms.Application.StartupPath + (m_CurrResType == "zh-CN" ? "\\TK3307def.dat": "\\TK3307def2.dat");
            else if (Com_FreqIndex == 4)
                pwdFile = System.Windows.Forms.Application.StartupPath + (m_CurrResType == "zh-CN" ? "\\TK3307def.dat" : "\\TK3307def2.dat");

            // The service fills m_Radio from the chosen file; CheckNullContact runs even when the
            // load fails.
            ExecResult er = CPSService.Service.LoadRadioDataFromFile(ref m_Radio, ref pwdFile);
            m_Radio.CheckNullContact();// To make sure the first contact is empty contact.
            if (er.Result)
            {
                // LoadNew tells other forms the data came from defaults; a successful radio read
                // sets it back to false.
                LoadNew = true;
                ViewMng.GetInstance().DoChange(m_Radio);
                DisplayRadio(m_Radio);
            }
            else
            {
                Glob.Print(er.Message);
            }
            this.treeMenu.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// Dispatches the main-menu items by sender; most open an editor through OpenWfm, and the
        /// rest run the dialogs and password steps below.
        /// </summary>
        private void menuItemClicked(object sender, EventArgs e)
        {
            if (sender == menuBaseInfo)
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

            }
            else if (sender == toolMenuZone1)
            {
                // The zone menu items open the zone summary for slots 0 and 1 of the zone list.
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
            else if (sender == ProductInfoMenuItem)
            {
                OpenWfm(typeof(WfmBasInfo));
            }
            else if (sender == ProductBookMenuItem)
            {
                // The product-book setup dialog opens only while PBook_Ok is false; otherwise a
                // certified message is printed.
                if (!PBook_Ok)
                {
                    wfmSetProductBook setbook = new wfmSetProductBook();
                    setbook.ShowDialog(this);
                }
                else
                {
                    Glob.Print(Glob.GetString("CERTIFIED"), false);
                }
                return;
            }
            else if (sender == newToolStripMenu)
            {
                // OpenNewClick ignores its sender, so passing the toolbar button has no effect on
                // the load.
                OpenNewClick(newStripSplitButton1, EventArgs.Empty);
            }
            else if (sender == generalToolStripMenuItem)
            {
                OpenWfm(typeof(WfmTotalSet));
            }
            else if (sender == passwdToolStripMenuItem)
            {
                OpenWfm(typeof(WfmBaseSet));
            }
            else if(sender == languageToolStripMenuItem)
            {
                WfmSetLanguage wfmLanguage = new WfmSetLanguage();
                wfmLanguage.ShowDialog(this);
            }
            else if (sender == treeviewToolStripMenuItem)
            {
                // The item uses CheckOnClick, so Checked already holds the new state.
                this.treeMenu.Visible = treeviewToolStripMenuItem.Checked;
            }
            else if (sender == dtmfSignalToolStripMenuItem)
            {
                OpenWfm(typeof(WfmDTMFOne));
            }
            else if (sender == processModeToolStripMenuItem)
            {
                // Accepts up to 10 characters of any kind. A match enables serial writing and
                // opens the device-info and advanced editors; a mismatch or a cancelled prompt
                // disables it. The flag is broadcast through StepEngneerMode in every case.
                WfmPwdInput pwdInput = new WfmPwdInput();
                pwdInput.OnlyDigit = false;
                pwdInput.PasswdLength = 10;
                if (DialogResult.OK == pwdInput.ShowDialog(this))
                {
                    string pwd = pwdInput.PwdResut;
                    if (pwd == ENGINEER_PWD)
                    {
                        Glob.ALLOW_WR_SERIAL = true;
                        OpenWfm(typeof(WfmBasInfo));
                        OpenWfm(typeof(WfmAdvancedSet1));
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
                Glob.StepEngneerMode.DoChange(Glob.ALLOW_WR_SERIAL);
            }
            else if (sender == radioInfoToolStripMenuItem)
            {
                ExecResult rsp = new ExecResult();
                //1.Get serial number
                CPSService.Service.ReadCustomID(rsp);
                if (!rsp.Result)
                {
                    Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                    return;
                }
                OpenWfm(typeof(WfmRadioInfo));
            }
            else if (sender == menuAdvancedSetting)
            {
                // A match enables frequency editing, broadcasts it and confirms. A mismatch
                // disables it without a broadcast and shows an error, and a cancelled prompt
                // leaves the flag unchanged.
                WfmPwdInput pwdInput = new WfmPwdInput();
                pwdInput.OnlyDigit = false;
                pwdInput.PasswdLength = 10;
                if (DialogResult.OK == pwdInput.ShowDialog(this))
                {
                    string pwd = pwdInput.PwdResut;
                    if (pwd == ADVANCED_PWD)
                    {
                        Glob.ALLOW_CH_FREQ = true;
                        Glob.TXFrequencyEnableMnt.DoChange(Glob.ALLOW_CH_FREQ);
                        MessageBox.Show(Glob.GetString("WM_PwdRight"));
                        return;
                    }
                    else
                    {
                        Glob.ALLOW_CH_FREQ = false;
                    }
                    MessageBox.Show(Glob.GetString("WM_PwdError"));
                }
            }
        }

        /// <summary>
        /// Builds the help page path from the item name and shows it in the embedded browser. In
        /// English the page is taken from an "en-US" subfolder: "Base" gives html\en-US\Base.htm,
        /// while in Chinese it gives html\Base.htm. A missing page falls back to null.htm.
        /// </summary>
        private void DisplayHelpDoc(string itemName)
        {
            string strLocalPath = m_BsDocDir +
                (m_CurrResType.IndexOf("en-US", 0, StringComparison.OrdinalIgnoreCase) != -1 ? (m_CurrResType + "\\") : "")
                + String.Format("{0}.htm", itemName);
            if (!File.Exists(strLocalPath))
            {
                strLocalPath = m_BsDocDir + "null.htm";
            }

            wbs.Url = new Uri(strLocalPath, UriKind.Absolute);
        }

        /// <summary>
        /// Deletes the right-clicked contact by its CttIndex, stores the radio back, removes the
        /// node, clears and hides the contact editor, and notifies the contact manager.
        /// </summary>
        private void delContactMenuItem_Click(object sender, EventArgs e)
        {
            SRadio rd = CurrRadio;
            rd.DelContact((int)((SContact)m_selEditNd.Tag).CttIndex);
            CurrRadio = rd;
            TreeNode parent = m_selEditNd.Parent;
            parent.Nodes.Remove(m_selEditNd);
            m_Contfrm.ClearData();
            m_Contfrm.Visible = false;
            Glob.m_DigCallMnt.DoChange(null);
        }

        private void printMemoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form1 frm = new Form1();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Deletes the selected zone by ZoneNo, removes its node and hides the zone summary; the
        /// menu item for it is hidden in the constructor.
        /// </summary>
        private void delZoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SRadio rd = CurrRadio;
            rd.DelZone((int)((SZone)m_selEditZn.Tag).ZoneNo);
            CurrRadio = rd;
            TreeNode tn = m_selEditZn.Parent;
            tn.Nodes.Remove(m_selEditZn);
            m_znSumfrm.Visible = false;
        }

        /// <summary>
        /// 修改树的资源字符串
        /// </summary>
        private void UpdateTreeResString(String resType)
        {
            // Sets both culture settings for the UI thread, then relabels the tree from the UText
            // resources.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(resType);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(resType);

            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ZENTANIX.UText", typeof(UText).Assembly);
            for (int i = 0; i < this.treeMenu.Nodes.Count; i++ )
            {
                LoadNodeRes(rm, treeMenu.Nodes[i]);
            }
        }

        /// <summary>
        /// 修改结点的资源字符串
        /// </summary>
        private void LoadNodeRes(System.Resources.ResourceManager rm, TreeNode node)
        {
            // Only the children of the given node are relabelled, so root nodes keep their text.
            // Nodes whose name has no resource string, such as runtime zone and channel nodes,
            // keep their current text.
            for (int i = 0; i < node.Nodes.Count;i++ )
            {
                if (!string.IsNullOrEmpty(rm.GetString(node.Nodes[i].Name)))
                    node.Nodes[i].Text = rm.GetString(node.Nodes[i].Name);
                LoadNodeRes(rm, node.Nodes[i]);
            }

        }

        /// <summary>
        /// Attached to the context menu strip itself and dispatched by the Tag type of the
        /// right-clicked node. Alarms are deleted by ID. Scan and group lists are deleted by the
        /// number after the last '_' in the node name, for example "nd2_ScanList_3" gives 3; a
        /// suffix that does not parse gives 0.
        /// </summary>
        private void delUrgSyscontextMenuStrip_Click(object sender, EventArgs e)
        {
            SRadio rd = CurrRadio;
            TreeNode tp = m_selEditNd.Parent;
            if (m_selEditNd.Tag is SAlarmSys)
            {
                rd = rd.DelUrgAlarm((int)((SAlarmSys)m_selEditNd.Tag).GetAlarmAndID(EmAlarmAndID.UrgAlarmID));
                m_Alafrm.Visible = false;
                tp.Nodes.Remove(m_selEditNd);
                CurrRadio = rd;
                Glob.m_AlamSysMnt.DoChange(null);
            }
            else if (m_selEditNd.Tag is SScan)
            {
                string strCN = m_selEditNd.Name.Substring(m_selEditNd.Name.LastIndexOf("_") + 1, m_selEditNd.Name.Length - m_selEditNd.Name.LastIndexOf("_") - 1);
                int aa = 0;
                int.TryParse(strCN, out aa);

                m_Scafrm.CloseCurrentData();
                rd.DelScanList(aa);
                tp.Nodes.Remove(m_selEditNd);
                m_Scafrm.Visible = false;
                CurrRadio = rd;

                Glob.m_ScanMnt.DoChange(null);
            }
            else if (m_selEditNd.Tag is SGroup)
            {
                string strCN = m_selEditNd.Name.Substring(m_selEditNd.Name.LastIndexOf("_") + 1, m_selEditNd.Name.Length - m_selEditNd.Name.LastIndexOf("_") - 1);
                int aa = 0;
                int.TryParse(strCN, out aa);
                rd.DelGroupList(aa);
                tp.Nodes.Remove(m_selEditNd);
                // Digital channels that point to the deleted group list have that reference reset
                // to 0. Each zone's loop ends at its first empty channel, and every digital
                // channel visited is stored back, changed or not.
                m_grpfrm.Visible = false;
                // handle the channel
                for (int k = 0; k < rd.ZoneList.Zones.Length; k++)
                {
                    for (int m = 0; m < rd.ZoneList.Zones[k].Channels.Length; m++)
                    {
                        ChannelType type = rd.ZoneList.Zones[k].Channels[m].GetChannelType();
                        if (type == ChannelType.Digital)
                        {
                            SDigitalChannel ach1 = Glob.ConvertToDigChannel(rd.ZoneList.Zones[k].Channels[m].ChanDatas);
                            if (ach1.ChannelNo == 0 || ach1.ChannelNo > 16) break;
                            if (ach1.GetSQLAlarm(EmDigGCallAndAlarm.GrpLstID) == aa) // point to the deleted group list
                            {
                                ach1.SetGCallAlarm(EmDigGCallAndAlarm.GrpLstID, 0);
                            }
                            rd = Glob.StoreChannel(rd, ref rd.ZoneList.Zones[k], ach1);
                        }
                    }
                }
                CurrRadio = rd;

                // The zones are rebuilt so the tree shows the updated channels, then the group
                // manager is notified and the zone summary for slot 0 is opened.
                TreeNode rtZoneNode = GetZoneRT();
                if (rtZoneNode != null)
                    InitZones(rtZoneNode);
                Glob.m_GrpListMnt.DoChange(null);
                OpenWfm(typeof(WfmZoneSummary), rd.ZoneList.Zones[0]);
            }
            
        }

        /// <summary>
        /// Does nothing when the language is already current. Otherwise resources are reloaded,
        /// open editors are closed, the change is broadcast, which also reaches
        /// m_LangMnt_ViewElementChanged, the default data are reloaded because the default file
        /// depends on the language, and help is cleared. The window is then minimized, the UI
        /// thread waits 100 ms, and the window is maximized, refreshed and activated.
        /// </summary>
        public void ChangeLanguage(String selResType)
        {
            if (selResType != m_CurrResType)
            {
                Glob.ReloadResource(selResType);
                m_CurrResType = selResType;
                CloseAllToolStripMenuItem_Click(closeAllToolStripMenuItem, EventArgs.Empty);
                Glob.m_LangMnt.DoChange(m_CurrResType);
                OpenNewClick(null, null);
                Glob.ShowHelp("");

                WindowState = FormWindowState.Minimized;

                System.Threading.Thread.Sleep(100);
                WindowState = FormWindowState.Maximized;
                this.Refresh();
                this.Activate();
            }
        }

        /// <summary>
        /// The Chinese item selects "zh-CN"; every other sender, including the English item and
        /// MainFrm_Shown's call, selects "en-US".
        /// </summary>
        private void chsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String resType = "zh-CN";
            if (sender == chsToolStripMenuItem)
            {
                resType = "zh-CN";
            }
            else
            {
                resType = "en-US";
            }
            Text = KEHU_NAME;

            ChangeLanguage(resType);
        }

        // 语言模块设置的语言变化时，资源语言切换
        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // Applies a broadcast language: the form, tree and context menus are retranslated, and
            // the choice is saved to Cfg so the constructor reads it on the next start. English
            // zone labels are turned off for any culture other than en-US.
            m_CurrResType = e.Element.ToString();
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(MainFrm));
            UpdateTreeResString(e.Element.ToString());
            UpdateContextMenu();
            Cfg cf = new Cfg();
            cf.Lang = m_CurrResType;
            cf.Save();
            if (UICulture != "en-US") _exeUiTrans = false;
        }

        /// <summary>
        /// 修改右键菜单的文本
        /// </summary>
        private void UpdateContextMenu()
        {
            // Resets context menu texts that the tree-based translation does not cover, using
            // Glob's resource strings.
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
        /// Read-only view of m_CurrResType for other forms.
        /// </summary>
        public static String UICulture
        {
            get { return m_CurrResType; }
        }

        private void tuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TunePwr tunePwr = new TunePwr();
            tunePwr.ShowDialog(this);
        }


        /// <summary>
        /// Takes the alarm slot number from the single character after the first '_' in the item
        /// name, so "toolMenuAlarmSys_3" gives slot 3 and array index 2. An unnamed slot is filled
        /// with a new alarm system named with the localized text plus the number and stored back
        /// into the radio. The node is then found by the alarm's ID and the editor opens.
        /// </summary>
        private void toolMenuAlarmSysClicked(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            if (mi == null)
                return;
            if (mi.Name.IndexOf("_") != -1)
            {
                string idxStr = mi.Name.Substring(mi.Name.IndexOf("_") + 1, 1);
                int idx = 0;
                int.TryParse(idxStr, out idx);
                SRadio rd = CurrRadio;
                SAlarmSys tmp = rd.AlarmSys[idx - 1];

                if (String.IsNullOrEmpty(tmp.SysName))
                {
                    tmp = new SAlarmSys(null);
                    tmp.SysName = Glob.GetString("UI_UrgSystem")+idx;
                    rd.AlarmSys[idx - 1] = tmp;
                    CurrRadio = rd;
                }
                String nodename = "nd2_AlaSys_" + tmp.GetAlarmAndID(EmAlarmAndID.UrgAlarmID);
                m_selEditNd = GetNode(nodename);
                OpenWfm(typeof(WfmUgrAlarm), tmp);
            }
            else
            {
                Log.Error("alarmsystem tool menu item name format error.");
            }
        }

        /// <summary>
        /// Reads the single digit after the first '_' in a menu item name, for example
        /// "scanlistMenu_2" gives 2. It returns 0 when the sender is not a menu item, has no '_',
        /// or that character is not a digit.
        /// </summary>
        private int getMenuItemIndex(Object obj)
        {
            int idx = 0;
            ToolStripMenuItem mi = obj as ToolStripMenuItem;
            if (mi == null)
                return idx;
            if (mi.Name.IndexOf("_") != -1)
            {
                string idxStr = mi.Name.Substring(mi.Name.IndexOf("_") + 1, 1);
                int.TryParse(idxStr, out idx);
            }
            else
            {
                Log.Error("tool menu item name format error: "+mi.Name);
            }
            return idx;
        }

        /// <summary>
        /// Opens the scan list named "nd2_ScanList_&lt;idx&gt;" when its node exists; otherwise it
        /// creates a new list under the scan root cached in MainFrm_Shown.
        /// </summary>
        private void scanlistMenu_Click(object sender, EventArgs e)
        {
            int idx = getMenuItemIndex(sender);
            if (idx > 0)
            {
                SRadio rd = CurrRadio;

                SScan tmp = rd.ScanList[idx - 1];
                String nodename = m_ScanPrefix + idx;
                m_selEditNd = GetNode(nodename);
                if (m_selEditNd != null)
                {
                    OpenWfm(typeof(WfmScanList), tmp);
                }
                else
                    addScanListToolStripMenuItem1_Click(this, EventArgs.Empty);
                
            }
        }

        /// <summary>
        /// Print dialog modal to this form; the preview entry calls Preview on a new instance
        /// without showing it.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintRadio role = new PrintRadio();
            role.ShowDialog(this);
        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintRadio role = new PrintRadio();
            role.Preview();
        }

        /// <summary>
        /// Replays every selection change as a left click at the node's position, so selecting by
        /// keyboard or by code, such as the right-click path setting SelectedNode, also opens the
        /// node's editor.
        /// </summary>
        private void treeMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Console.WriteLine(e.Node+"selected");
            treeMenu_NodeMouseClick(sender,new TreeNodeMouseClickEventArgs(e.Node,MouseButtons.Left,1,e.Node.Bounds.X,e.Node.Bounds.Y));
        }
    }
}
