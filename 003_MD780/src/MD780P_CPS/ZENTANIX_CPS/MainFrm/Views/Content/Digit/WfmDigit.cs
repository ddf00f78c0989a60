/*
 * Edits one digital channel of the current radio. It loads the channel struct, its per-channel
 * supplementary record and its encryption code into the controls, and writes all of them back into
 * the radio whenever the user changes something. The constructor fills the drop-down lists and
 * subscribes to global change notifiers, so the contact, group, scan, alarm-system, encryption and
 * language lists are rebuilt when other views edit them. SetZone and SetChanelMnnd are expected
 * before SetDigChannel, because loading and storing look things up by m_Zn.ZoneNo and refresh the
 * tree node held in m_Mn. The m_isAssign flag keeps programmatic loading from being written back,
 * and StoreViews publishes the rebuilt radio through MainFrm.CurrRadio and the digital-channel
 * notifier.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Core.Commons;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using ZENTANIX.Dal;
using JCommon;
using ZENTANIX.Pol.Internal;

namespace ZENTANIX
{
    public partial class WfmDigit : WfmBase
    {
        /// <summary>
        /// Releases the designer's component container before the base form disposes itself.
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
        /// Channel currently shown. SetDigChannel and the radio-change handler replace it, and
        /// StoreViews rewrites it from the controls. A ChannelNo of 0 makes StoreViews return
        /// without storing.
        /// </summary>
        private ZENTANIX.Dal.SDigitalChannel m_CH;
        /// <summary>
        /// Zone that holds the channel. Its ZoneNo is 1-based here: it locates the supplementary
        /// record and indexes ZoneCodes as ZoneNo - 1. It is passed by ref to Glob.StoreChannel,
        /// which may replace it.
        /// </summary>
        private ZENTANIX.Dal.SZone m_Zn;
        /// <summary>
        /// Navigation object for this channel. It is only used when it is a TreeNode, whose Tag and
        /// Text are refreshed after each store.
        /// </summary>
        private object m_Mn;
        /// <summary>
        /// Backing delegate for ChannelChanged, invoked directly by cmbChType_SelectedIndexChanged.
        /// </summary>
        private EventHandler<ZENTANIX.ChanChangedEventArgs> m_LCDDigital;
        /// <summary>
        /// True only while m_LangMnt_ViewElementChanged runs, so that channel-type selection
        /// changes caused by rebuilding the combos raise no ChannelChanged.
        /// </summary>
        private bool m_UILangChanged = false;

        /// <summary>
        /// Raised with the selected channel type when the user switches the type combo to value 0.
        /// </summary>
        public event EventHandler<ZENTANIX.ChanChangedEventArgs> ChannelChanged
        {
            add { m_LCDDigital += value; }
            remove { m_LCDDigital -= value; }
        }

        /// <summary>
        /// Setting m_isAssign before InitializeComponent means events raised while the controls are
        /// built and filled cannot write into the radio.
        /// </summary>
        public WfmDigit()
        {
            this.m_isAssign = true;
            InitializeComponent();
            Glob.Comb.ConstructCombox(this.cmbBandWidth, "BandWidth", false);
            Glob.Comb.ConstructCombox(this.cmbZJSlot, "DigZJSlot", false);
            Glob.Comb.ConstructCombox(this.cmbPwr, "TPower", false);
            Glob.Comb.ConstructCombox(this.cmbAccessWay, "AccessWay", false);
            Glob.Comb.ConstructCombox(this.cmbShortMsgType, "ShortMsgType", false);
            Glob.Comb.ConstructCombox(this.cmbPCallType, "PCallWay", false);
            Glob.Comb.ConstructCombox(this.cmbChType, "ChannelType", false);
            // The list builders share one try block, so an exception in any of them is logged and
            // the builders after it are skipped.
            try
            {
                this.RefreshCallItems();
                Glob.ConstructUrgSys(this.cmbUrgSys);
                this.RefreshGroupLists();
                Glob.ConstructScanList(this.cmbScanList);
                this.ConstructChannelEncrypt();
            }
            catch (Exception ex)
            {
                Log.Warn("DigitCH.Construct:", ex);
            }
            // These subscriptions live as long as the global notifiers, and each later
            // notification rebuilds the matching list on this form.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.WfmDigit_ViewElementChanged);
            Glob.m_DigCallMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);
            Glob.m_AlamSysMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_AlamSysMnt_ViewElementChanged);
            Glob.m_GrpListMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_GrpListMnt_ViewElementChanged);
            Glob.m_ScanMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_ScanMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            // When the frequency range changes, both frequency boxes are re-normalised by passing
            // each one as the sender to the lost-focus handler, which also stores the channel.
            Glob.m_FreqRangeMnt.ViewElementChanged += (s, e) =>
            {
                this.txtRxFreq_LostFocus(this.txtRxFreq,e);
                this.txtRxFreq_LostFocus(this.txtTxFreq,e);
            };
            Glob.m_ChEncrypt.ViewElementChanged += (s, e) =>
            {
                this.ConstructChannelEncrypt();
            };
            // These two check boxes stay hidden, but SetDigChannel still loads them and StoreViews
            // still writes them.
            this.chkAlarmConfirm.Visible = this.chkUrgCall.Visible = false;
        }

        /// <summary>
        /// 构造信道加密下拉框列表
        /// </summary>
        private void ConstructChannelEncrypt()
        {
            // When channel encryption is disabled the list holds only key "0" shown as "None".
            // Otherwise it holds one entry per encryption code, keyed by the zero-based index and
            // shown 1-based. For example, three codes give keys "0", "1", "2" displayed as 1, 2,
            // 3.
            SRadio radio = MainFrm.CurrRadio;
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            if (radio.EncryptChannel.Enabled == 0)
            {
                list.Add(new DictionaryEntry("0", "None"));
            }
            else
            {
                for (int i = 0; i < radio.EncryptChannel.EncryptCodes.Length; i++)
                {
                    list.Add(new DictionaryEntry(i.ToString(), (i+1)));
                }
            }
            // Rebuilding the data source resets the selection, so callers that need a specific
            // entry reselect it afterwards, as SetDigChannel does.
            this.cmbEncrypt.DataSource = list;
            this.cmbEncrypt.DisplayMember = "Value";
            this.cmbEncrypt.ValueMember = "Key";
        }

        /// <summary>
        /// 刷新 语言
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // The flag is cleared in the finally block, so an exception from SetLang or
            // UpdateCombobox cannot leave the channel-type event suppressed.
            m_UILangChanged = true;
            try
            {
                ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDigit));
                ComboBox[] cbm = new ComboBox[] { this.cmbBandWidth, 
                            this.cmbZJSlot, this.cmbPwr, this.cmbAccessWay, this.cmbShortMsgType,this.cmbPCallType
                            ,this.cmbChType};
                // The key names pair with the combo array by position, so both arrays must keep
                // the same order and length.
                Glob.UpdateCombobox(cbm, new string[] { "BandWidth", "DigZJSlot", "TPower", "AccessWay", "ShortMsgType",
                "PCallWay", "ChannelType" });
            }
            finally
            {
                m_UILangChanged = false;
            }
        }

        /// <summary>
        /// Rebuilds the scan-list combo when scan lists are edited elsewhere.
        /// </summary>
        void m_ScanMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            Glob.ConstructScanList(this.cmbScanList);
        }

        /// <summary>
        /// Rebuilds the group-call combo when group lists are edited elsewhere.
        /// </summary>
        void m_GrpListMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            this.RefreshGroupLists();
        }

        /// <summary>
        /// Rebuilds the alarm-system combo when alarm systems are edited elsewhere.
        /// </summary>
        void m_AlamSysMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            Glob.ConstructUrgSys(this.cmbUrgSys);
        }

        /// <summary>
        /// Rebuilds the contact combo when contacts are edited elsewhere.
        /// </summary>
        void m_DigCallMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            RefreshCallItems();
        }

        /// <summary>
        /// Detaches the form from the tree node and swaps in a fresh channel object. Setting
        /// m_isAssign keeps StoreViews from writing until the next SetDigChannel clears it.
        /// </summary>
        public void CloseCurrentData()
        {
            m_Mn = null;
            m_CH = new SDigitalChannel();
            this.m_isAssign = true;
        }
        /// <summary>
        /// 刷新组呼叫下拉框列表
        /// </summary>
        void RefreshGroupLists()
        {
           // The current key is captured before the list is rebuilt so the same group can be
           // reselected afterwards.
           string curVal= Glob.Comb.GetSelectedValue(cmbGroupCall);
            try
            {
                SRadio radio = MainFrm.CurrRadio;
                List<DictionaryEntry> list = new List<DictionaryEntry>();
                list.Add(new DictionaryEntry("0",  "None"));
                // Key 0 means no group. Each group with a non-empty UTF-8 name gets its 1-based
                // position as key, so skipped groups leave gaps. For example, named groups at
                // indexes 0 and 2 give keys 1 and 3. Any exception in the rebuild is ignored.
                for (int i = 0; i < radio.Groups.Length; i++)
                {
                    if (!string.IsNullOrEmpty(Encoding.UTF8.GetString(radio.Groups[i].GroupName)))
                    {
                        list.Add(new DictionaryEntry(i + 1
                            , Encoding.UTF8.GetString(radio.Groups[i].GroupName)));
                    }
                }
                this.cmbGroupCall.DataSource = list;
                this.cmbGroupCall.DisplayMember = "value";
                this.cmbGroupCall.ValueMember = "key";
                Glob.Comb.SetSelectedItem(this.cmbGroupCall, ComboxUtil.ComboFieldType.Value, curVal);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 刷新单呼叫下拉框列表
        /// </summary>
        void RefreshCallItems()
        {
           // The previous selection is saved first, because clearing the data source below drops
           // it.
           string curVal= Glob.Comb.GetSelectedValue(cmbContact);
            try
            {
                cmbContact.DataSource = null;
                List<DictionaryEntry> lstCombItem = new List<DictionaryEntry>();   
                SRadio radio = MainFrm.CurrRadio;

                lstCombItem.Add(new DictionaryEntry("0" ,"None"));
                // The scan stops at the first contact whose CallType or CttIndex is 0, treating it
                // as the end of the used entries. Only call types 4 through 11 are listed, keyed
                // by CttIndex.
                for (int i = 0; i < radio.ContactList.Length; i++)
                {
                    if (radio.ContactList[i].CallType == 0 || radio.ContactList[i].CttIndex == 0)
                        break;

                    if (radio.ContactList[i].CallType >= 4 && radio.ContactList[i].CallType <= 11)
                    {
                        lstCombItem.Add(new DictionaryEntry(radio.ContactList[i].CttIndex,
                          radio.ContactList[i].ContactName));
                    }
                }
                this.cmbContact.DataSource = lstCombItem;
                this.cmbContact.DisplayMember = "value";
                this.cmbContact.ValueMember = "key";

                Glob.Comb.SetSelectedItem(this.cmbContact, ComboxUtil.ComboFieldType.Value, curVal);

                // If the previous key no longer exists, the selection falls back to the leading
                // "None" entry.
                if (this.cmbContact.SelectedIndex == -1)
                {
                    this.cmbContact.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Must be called before SetDigChannel, since loading and storing index the radio by this
        /// zone's number.
        /// </summary>
        public void SetZone(ZENTANIX.Dal.SZone zone)
        {
            m_Zn = zone;
        }

        /// <summary>
        /// Supplies the node whose Tag and Text StoreViews refreshes.
        /// </summary>
        public void SetChanelMnnd(object mn)
        {
            this.m_Mn = mn;
        }

        /// <summary>
        /// e.Element is expected to be an SRadio. The handler finds the zone matching m_Zn's
        /// number, decodes each channel's raw bytes into SDigitalChannel, and reloads the form when
        /// the channel number matches the one shown.
        /// </summary>
        private void WfmDigit_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            SRadio radio = (SRadio)e.Element;
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (m_Zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                {
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        SDigitalChannel dCh = (SDigitalChannel)BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SDigitalChannel));
                        if (dCh.ChannelNo == m_CH.ChannelNo)
                        {
                            m_CH = dCh;
                            this.SetDigChannel(this.m_CH);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置数字信道控 件中的数据
        /// </summary>
        public void SetDigChannel(SDigitalChannel channel)
        {
            // While m_isAssign is true, change events fired by filling the controls do not store
            // half-loaded data.
            m_isAssign = true;
            try
            {
                m_CH = channel;
                txtChanName.Text = m_CH.ChannelAlias;

                //使用字节存储方式，这里需转换为实际鰨率后再处理；
                txtRxFreq.Text = Glob.HandleFrequency(Convert.ToDouble(Channel.ConvertFreq(m_CH.RxFreq))).ToString("f5");
                // Frequencies are held as bytes. They are converted by Channel.ConvertFreq, passed
                // through Glob.HandleFrequency and shown with five decimals.
                txtTxFreq.Text = Glob.HandleFrequency(Convert.ToDouble(Channel.ConvertFreq(m_CH.TxFreq))).ToString("f5");

                // The lists are rebuilt before the channel's values are selected, so those values
                // exist as keys when SetSelectedItem runs.
                Glob.ConstructScanList(cmbScanList);
                this.RefreshCallItems();
                Glob.ConstructUrgSys(this.cmbUrgSys);
                this.RefreshGroupLists();

                SChannelSupplyObj sChannelSupply = MainFrm.CurrRadio.GetChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo);
                Glob.Comb.SetSelectedItem(this.cmbScanList, ComboxUtil.ComboFieldType.Value, sChannelSupply.ScanListCh.ToString());
                this.chkAutoScan.Checked = sChannelSupply.GetAuScanFlag(AuScanFlagType.AutoScan);
                this.chkReceiveOnly.Checked = sChannelSupply.GetAuScanFlag(AuScanFlagType.ReceiveOnly);
                this.chkTalkAround.Checked = sChannelSupply.GetAuScanFlag(AuScanFlagType.TalkAround);
                this.chkVOX.Checked = sChannelSupply.GetAuScanFlag(AuScanFlagType.VOX);

                byte num = m_CH.GetScanCCode(EmScanCCode.Channel);
                // Values outside the control's range (0 to 15, since Minimum keeps its default)
                // fall back to Minimum. For example, a stored 20 shows as 0.
                nupdCCode.Value = (num<nupdCCode.Minimum||num>nupdCCode.Maximum)?nupdCCode.Minimum:num; 

                Glob.Comb.SetSelectedItem(this.cmbZJSlot, ComboxUtil.ComboFieldType.Value, m_CH.GetScanCCode(EmScanCCode.GroupEncryptMonitorFlag).ToString());

                Glob.Comb.SetSelectedItem(this.cmbGroupCall, ComboxUtil.ComboFieldType.Value, m_CH.GetSQLAlarm(EmDigGCallAndAlarm.GroupCall).ToString());
                chkUrgAlarm.Checked = (m_CH.GetSQLAlarm(EmDigGCallAndAlarm.EmergencyEnable) == 1);
                chkAlarmConfirm.Checked = (m_CH.GetSQLAlarm(EmDigGCallAndAlarm.AlarmConfirm) == 1);
                chkUrgCall.Checked = (m_CH.GetSQLAlarm(EmDigGCallAndAlarm.EmergencyCall) == 1);

                Glob.Comb.SetSelectedItem(this.cmbContact, ComboxUtil.ComboFieldType.Value, m_CH.DefContact.ToString());
                Glob.Comb.SetSelectedItem(this.cmbUrgSys, ComboxUtil.ComboFieldType.Value, m_CH.UrgencySys.ToString());

                Glob.Comb.SetSelectedItem(this.cmbPwr, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmDigOtherProp.Power).ToString());
                Glob.Comb.SetSelectedItem(this.cmbAccessWay, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmDigOtherProp.AccessWay).ToString());
                Glob.Comb.SetSelectedItem(this.cmbShortMsgType, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmDigOtherProp.MsgType).ToString());
                Glob.Comb.SetSelectedItem(this.cmbPCallType, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmDigOtherProp.CallType).ToString());
                // This form always selects channel type 1. The handler is attached only after that
                // selection, so loading raises no ChannelChanged. Removing it first keeps repeated
                // loads from stacking subscriptions.
                Glob.Comb.SetSelectedItem(this.cmbChType, ComboxUtil.ComboFieldType.Value, 1.ToString());
                this.cmbChType.SelectedIndexChanged-=new EventHandler(cmbChType_SelectedIndexChanged);
                this.cmbChType.SelectedIndexChanged+=new EventHandler(cmbChType_SelectedIndexChanged);
                // The channel's encryption key comes from a per-radio table indexed by 1-based
                // zone and channel numbers minus one.
                Glob.Comb.SetSelectedItem(this.cmbEncrypt, ComboxUtil.ComboFieldType.Value, MainFrm.CurrRadio.ChEncryptCode.ZoneCodes[m_Zn.ZoneNo - 1].ChannelCode[m_CH.ChannelNo - 1].ToString());
            }
            catch (Exception ex)
            {
                // A failure is logged and ends the load early, leaving the controls after the
                // failing step showing their previous values.
                Log.Warn("SetDigCH:" + ex.Message);
            }
            m_isAssign = false; //非常有必要，以防在修改界面控件时，保存不成功或者保存弹窗后尚未返回时，界面数据出现和实时数据不符合的情况。
            // With m_isAssign now false, this immediately writes the loaded values back into the
            // radio, unless ChannelNo is 0 or the view manager is switching views.
            this.StoreViews();
        }

        /// <summary>
        /// 存储视图上的内容
        /// </summary>
        private void StoreViews()
        {
            Log.Warn("ChannelNo:" + m_CH.ChannelNo);
            if (m_CH.ChannelNo == 0)//表示数据尚未初始化完成。
            {
                return;
            }
            byte tmp = 0;
            // Stores only when the form is not loading and no view switch is in progress.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                m_CH.ChannelAlias = txtChanName.Text;

                double tmpVal = 0;
                // A failed parse leaves tmpVal at 0. The value is then stored as the eight
                // BitConverter bytes of the double typed in the box.
                double.TryParse(txtRxFreq.Text, out tmpVal);
                m_CH.RxFreq = BitConverter.GetBytes(tmpVal);
                double.TryParse(txtTxFreq.Text, out tmpVal);
                m_CH.TxFreq = BitConverter.GetBytes(tmpVal);

                // byte.TryParse sets tmp to 0 on failure, so a missing selection, non-numeric text
                // or a value above 255 stores 0. tmp is reused for each field below.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbContact), out tmp);
                m_CH.DefContact = tmp;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAccessWay), out tmp);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.AccessWay, tmp);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPwr), out tmp);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.Power, tmp);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbShortMsgType), out tmp);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.MsgType, tmp);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPCallType), out tmp);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.CallType, tmp);
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbUrgSys), out tmp);
                m_CH.UrgencySys = tmp;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbContact), out tmp);
                m_CH.DefContact = tmp;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbScanList), out tmp);
                // The supplementary record for this zone and channel is updated and then written
                // back explicitly with StoreChannelSupply.
                SChannelSupplyObj obj = radio.GetChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo);
                obj.ScanListCh = tmp;
                obj.SetAuScanFlag(AuScanFlagType.AutoScan,chkAutoScan.Checked);
                obj.SetAuScanFlag(AuScanFlagType.ReceiveOnly, chkReceiveOnly.Checked);
                obj.SetAuScanFlag(AuScanFlagType.TalkAround, chkTalkAround.Checked);
                obj.SetAuScanFlag(AuScanFlagType.VOX, chkVOX.Checked);

                radio.StoreChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo, obj);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbZJSlot), out tmp);
                m_CH.SetScanCCode(EmScanCCode.GroupEncryptMonitorFlag, tmp);

                // The cast is in range because the control only allows 0 to 15.
                m_CH.SetScanCCode(EmScanCCode.Channel, (byte)nupdCCode.Value);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbGroupCall), out tmp);
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.GroupCall, tmp);
                tmp = (byte)(this.chkUrgAlarm.Checked ? 1 : 0);
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.EmergencyEnable, tmp);
                tmp = (byte)(this.chkAlarmConfirm.Checked ? 1 : 0);
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.AlarmConfirm, tmp);
                tmp = (byte)(this.chkUrgCall.Checked ? 1 : 0);
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.EmergencyCall, tmp);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbEncrypt), out tmp);
                // The encryption code goes into the radio's table directly, before StoreChannel
                // builds the new radio.
                radio.ChEncryptCode.ZoneCodes[m_Zn.ZoneNo-1].ChannelCode[m_CH.ChannelNo-1] = tmp;
                
                MainFrm.CurrRadio = Glob.StoreChannel(radio, ref m_Zn, m_CH); //组合城新的channel 插入到zone里的channels中，再插入到radio的zonelist中，再返回一个radio
                // The tree node shows the new alias and carries the updated channel. Its parent
                // carries the zone returned by StoreChannel.
                if (m_Mn is TreeNode)
                {
                    TreeNode node = m_Mn as TreeNode;
                    node.Tag = m_CH;
                    node.Text = m_CH.ChannelAlias;
                    node.Parent.Tag = m_Zn;
                }
                // Notifies subscribers of the digital-channel notifier that a channel was stored.
                Glob.m_DiglChaMnt.DoChange(null);
            }
        }

        private void WfmDigit_Shown(object sender, EventArgs e)
        {
            // These handlers are attached only when the form is first shown, so filling the
            // controls before that point does not trigger a store.
            this.cmbAccessWay.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            this.cmbContact.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            this.cmbGroupCall.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            this.cmbPCallType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            this.cmbPwr.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            this.cmbScanList.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            this.cmbShortMsgType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            this.cmbUrgSys.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            this.cmbZJSlot.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);

            this.txtChanName.TextChanged += new EventHandler(TxtCtrlChanged);
            this.txtRxFreq.LostFocus += new EventHandler(txtRxFreq_LostFocus);
            this.txtTxFreq.LostFocus += new EventHandler(txtRxFreq_LostFocus);

            this.chkAlarmConfirm.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            this.chkUrgAlarm.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            this.chkUrgCall.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            this.chkAutoScan.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            this.chkTalkAround.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            this.chkVOX.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            this.chkReceiveOnly.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
        }

        /// <summary>
        /// Shared by both frequency boxes. The sender decides which box is parsed, normalised by
        /// Glob.HandleFrequency and reformatted to five decimals. Non-numeric text is treated as 0.
        /// Both cases then store the channel.
        /// </summary>
        private void txtRxFreq_LostFocus(object sender, EventArgs e)
        {
            double tmpVal = 0;
            if (sender == this.txtTxFreq)
            {
                double.TryParse(txtTxFreq.Text, out tmpVal);
                this.txtTxFreq.Text = Glob.HandleFrequency(tmpVal).ToString("f5");
            }
            else if (sender == this.txtRxFreq)
            {
                double.TryParse(txtRxFreq.Text, out tmpVal);
                this.txtRxFreq.Text = Glob.HandleFrequency(tmpVal).ToString("f5");
            }
            this.StoreViews();
        }

        /// <summary>
        /// Wired to the name box's TextChanged and the colour-code control's ValueChanged. The
        /// frequency branches reformat like the lost-focus handler, and every path ends in
        /// StoreViews.
        /// </summary>
        private void TxtCtrlChanged(object sender, EventArgs e)
        {
            double tmpVal = 0;
            if (sender == this.txtTxFreq)
            {
                double.TryParse(txtTxFreq.Text, out tmpVal);
                this.txtTxFreq.Text = Glob.HandleFrequency(tmpVal).ToString("f5");
            }
            else if (sender == this.txtRxFreq)
            {

                double.TryParse(txtRxFreq.Text, out tmpVal);
                this.txtRxFreq.Text = Glob.HandleFrequency(tmpVal).ToString("f5");
            }
            else if (sender == this.txtChanName)
            {
                // The name is limited by its GB2312 byte count rather than by characters. Below 10
                // bytes, MaxLength grows by one, so the character limit never blocks typing.
                Encoding encoding = Encoding.GetEncoding("GB2312");
                string strName = this.txtChanName.Text;
                int bytesCount = encoding.GetByteCount(strName);
                if (bytesCount < 10)
                {
                    this.txtChanName.MaxLength = this.txtChanName.MaxLength + 1;
                }
                else if (bytesCount == 10)
                {
                    byte[] bytes = encoding.GetBytes(strName);
                    if (bytes[bytes.Length - 1] != 0)
                    {
                        this.txtChanName.Text = strName.Substring(0, strName.Length - 1);
                    }
                }
                else
                {
                    this.txtChanName.Text = strName.Substring(0, strName.Length - 1);
                }
            }
            this.StoreViews();
        }

        /// <summary>
        /// Used by every combo except the channel type. Any selection change stores the whole
        /// channel.
        /// </summary>
        private void CmbCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            this.StoreViews();
        }

        /// <summary>
        /// Also wired to the encryption combo's SelectedIndexChanged. Any change stores the whole
        /// channel.
        /// </summary>
        private void ChkCtrlCheckedChanged(object sender, EventArgs e)
        {
            this.StoreViews();
        }

        void cmbChType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made while the language-switch rebuild runs are ignored.
            if (!m_UILangChanged)
            {
                int type = 0;
                int.TryParse(Glob.Comb.GetSelectedValue(cmbChType), out type);
                // Only value 0, a type other than the 1 this form selects on load, raises
                // ChannelChanged, and only when there are subscribers.
                if (type == 0 && this.m_LCDDigital != null)
                {
                    this.m_LCDDigital(this, new ZENTANIX.ChanChangedEventArgs(type));
                }
            }
        }

        /// <summary>
        /// 添加帮助
        /// </summary>
        private void DocRequired(object sender, EventArgs e)
        {
            // Maps the clicked control to a help key for Glob.ShowHelp. The access-way combo and
            // any unmatched sender pass an empty key.
            string helpKey = "";
            if (sender == this.nupdCCode)
            {
                helpKey = "COLORSET";
            }
            else if (sender == this.cmbAccessWay)
            {
                helpKey = "";
            }
            else if (sender == this.cmbBandWidth)
            {
                helpKey = "IMITATEBANDWIDTH";
            }
            else if (sender == this.cmbChType)
            {
                helpKey = "ChannelType";
            }
            else if (sender == this.cmbContact)
            {
                helpKey = "ContactPerson";
            }
            else if (sender == this.cmbGroupCall)
            {
                helpKey = "GROUPCALL";
            }
            else if (sender == this.cmbPCallType)
            {
                helpKey = "SINGTYPE";
            }
            else if (sender == this.cmbPwr)
            {
                helpKey = "IMITATEPOWERLEVEL";
            }
            else if (sender == this.cmbScanList)
            {
                helpKey = "SAOMIAOLIST";
            }
            else if (sender == this.cmbShortMsgType)
            {
                helpKey = "SHORTTYPE";
            }
            else if (sender == this.cmbUrgSys)
            {
                helpKey = "ALARMSYS";
            }
            else if (sender == this.cmbZJSlot)
            {
                helpKey = "DIGITTS";
            }
            else if (sender == this.chkUrgAlarm)
            {
                helpKey = "IMITATEALARMSEL";
            }
            else if (sender == this.chkAlarmConfirm)
            {
                helpKey = "IMITATEALARMCONFIRM";
            }
            else if (sender == this.chkUrgCall)
            {
                helpKey = "IMITATEINDICATE";
            }
            else if (sender == this.txtRxFreq)
            {
                helpKey = "IMITATERECVFREQ";
            }
            else if (sender == this.txtTxFreq)
            {
                helpKey = "IMITATESENDFREQ";
            }
            else if (sender == this.txtChanName)
            {
                helpKey = "DIGITNAME";
            }
            Glob.ShowHelp(helpKey);
        }
    }
}
