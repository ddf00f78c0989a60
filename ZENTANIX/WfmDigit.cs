/*
 * Edits one digital channel of the current radio: SetDigChannel copies a channel record and its
 * per-channel supplementary settings into the controls, and StoreViews copies the controls back
 * into the record, the supplementary settings, the zone encryption table and the radio, then
 * updates the tree node and notifies the channel and zone monitors. The m_isAssign flag, m_CH,
 * m_Zn and m_Mn are shared by every handler, and every edit handler funnels into StoreViews.
 * Callers are expected to call SetZone, and SetChanelMnnd if a tree node should follow edits,
 * before SetDigChannel, since loading and storing index by m_Zn.ZoneNo. Change events from global
 * monitors rebuild the lookup lists, and a radio change reloads the channel being edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static System.Windows.Forms.Components.ComboxUtil;
using System.Core.Commons;

namespace ZENTANIX
{
    public partial class WfmDigit : ZENTANIX.WfmBase
    {
        /// <summary>
        /// Channel record being edited; replaced wholesale by SetDigChannel and by radio change
        /// events, and rewritten field by field in StoreViews.
        /// </summary>
        ZENTANIX.Dal.SDigitalChannel m_CH;
        /// <summary>
        /// Zone that owns m_CH; its ZoneNo is used 1-based to index the encryption table and the
        /// zone list, and StoreViews passes it by ref so Glob.StoreChannel can replace it.
        /// </summary>
        ZENTANIX.Dal.SZone m_Zn;
        /// <summary>
        /// Tree node for this channel when it is a TreeNode; StoreViews then keeps its Tag, its
        /// Text and its parent's Tag in step with the stored data.
        /// </summary>
        object m_Mn;
        /// <summary>
        /// True right after SetDigChannel; the first Return in the Rx box then also copies the Rx
        /// frequency to the Tx box and clears this flag.
        /// </summary>
        bool reAssignCh;

        /// <summary>
        /// Raised by cmbChType_SelectedIndexChanged only when the selected channel type key is 0.
        /// </summary>
        public event EventHandler<ChanChangedEventArgs> ChannelChanged;

        public WfmDigit()
        {
            // Set before InitializeComponent so value-change events fired while the controls are
            // built and filled cannot reach StoreViews and write defaults into the channel.
            m_isAssign = true;
            InitializeComponent();

            // Each fixed list is filled from a named option set; the same names are passed again,
            // in the same order, when the language changes.
            Glob.Comb.ConstructCombox(this.cmbBandWidth, "BandWidth", false);
            Glob.Comb.ConstructCombox(this.cmbZJSlot, "DigZJSlot", false);
            Glob.Comb.ConstructCombox(this.cmbPwr, "TPower", false);
            Glob.Comb.ConstructCombox(this.cmbAccessWay, "AccessWay", false);
            Glob.Comb.ConstructCombox(this.cmbShortMsgType, "ShortMsgType", false);
            Glob.Comb.ConstructCombox(this.cmbPCallType, "PCallWay", false);
            Glob.Comb.ConstructCombox(this.cmbChType, "ChannelType", false);

            // Lists that depend on the current radio's data are built here; a failure is logged
            // and construction carries on with whatever lists were filled.
            try
            {
                RefreshCallItems();
                Glob.ConstructUrgSys(this.cmbUrgSys);
                RefreshGroupLists();
                Glob.ConstructScanList(this.cmbScanList);
                ConstructChannelEncrypt();
            }
            catch (Exception ex)
            { Log.Warn("DigitCH.Construct:", ex); }

            // A radio change reloads this channel, and changes from the contact, alarm system,
            // group list, scan list and language monitors rebuild the matching lists.
            JCommon.ViewMng.GetInstance().ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmDigit_ViewElementChanged);
            Glob.m_DigCallMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);
            Glob.m_AlamSysMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_AlamSysMnt_ViewElementChanged);
            Glob.m_GrpListMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_GrpListMnt_ViewElementChanged);
            Glob.m_ScanMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_ScanMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);

            // After a frequency range change both frequency boxes are reformatted through the
            // LostFocus handler, which also calls StoreViews.
            Glob.m_FreqRangeMnt.ViewElementChanged += (s, e) => { txtRxFreq_LostFocus(txtRxFreq, e); txtRxFreq_LostFocus(txtTxFreq, e); };
            Glob.m_ChEncrypt.ViewElementChanged += (s, e) => { ConstructChannelEncrypt(); };

            //隐藏不必要的控件
            this.chkAlarmConfirm.Visible = this.chkUrgCall.Visible = false;
            // These controls stay hidden, yet SetDigChannel still loads their values and
            // StoreViews still writes them.
            this.label5.Visible = this.cmbZJSlot.Visible = false;
        }

        /// <summary>
        /// Builds the encryption list: a "255" key meaning none, then keys "1" to N for the N
        /// encrypt codes; for example three codes give keys 255, 1, 2, 3.
        /// </summary>
        void ConstructChannelEncrypt()
        {
            ZENTANIX.Dal.SRadio radio = MainFrm.CurrRadio;
            List<System.Collections.DictionaryEntry> entries = new List<System.Collections.DictionaryEntry>();
            entries.Add(new System.Collections.DictionaryEntry("255", MainFrm.UICulture == "en-US" ? "None" : "无"));
            for (int i = 0; i < radio.EncryptChannel.EncryptCodes.Length; i++)
            {
                entries.Add(new System.Collections.DictionaryEntry((i + 1).ToString(), (i + 1)));
            }
            cmbEncrypt.DataSource = entries;
            cmbEncrypt.DisplayMember = "Value";
            cmbEncrypt.ValueMember = "Key";
        }

        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            try
            {
                // Suppresses cmbChType_SelectedIndexChanged while the type list is rebuilt, so a
                // selection change caused by relabelling cannot raise ChannelChanged.
                m_UILangChanged = true;
                ChangLanguage.SetLang(e.Element.ToString(), this, typeof(ZENTANIX.WfmDigit));
                ComboBox[] lc = { cmbBandWidth, cmbZJSlot, cmbPwr, cmbAccessWay, cmbShortMsgType, cmbPCallType, cmbChType };
                // The combo boxes and option set names are paired by position, so both sequences
                // must keep the same order.
                Glob.UpdateCombobox(lc, "BandWidth", "DigZJSlot", "TPower", "AccessWay", "ShortMsgType", "PCallWay", "ChannelType");
                Glob.ConstructUrgSys(this.cmbUrgSys);
                Glob.ConstructScanList(this.cmbScanList);
            }
            finally
            { m_UILangChanged = false; }
        }

        void m_ScanMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            Glob.ConstructScanList(this.cmbScanList);
        }

        void m_GrpListMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            RefreshGroupLists();
        }

        void m_AlamSysMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            Glob.ConstructUrgSys(this.cmbUrgSys);
        }

        void m_DigCallMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            RefreshCallItems();
        }

        /// <summary>
        /// 关闭当前数据，释放资源
        /// </summary>
        public void CloseCurrentData()
        {
            // Detaching the node, replacing the record and setting m_isAssign stop later control
            // events from writing into the previous channel or its node.
            m_Mn = null;
            m_CH = new ZENTANIX.Dal.SDigitalChannel();
            m_isAssign = true;
        }

        /// <summary>
        /// Rebuilds the group call list with "0" meaning none and key i+1 for the group at index i,
        /// skipping groups whose name is empty once NULs are removed; the previous selection is
        /// restored by key.
        /// </summary>
        void RefreshGroupLists()
        {
            // Read before the data source is replaced, because replacing it resets the selection.
            string val = Glob.Comb.GetSelectedValue(cmbGroupCall);
            try
            { //更新团呼表
                ZENTANIX.Dal.SRadio rdo = MainFrm.CurrRadio;
                List<System.Collections.DictionaryEntry> lt = new List<System.Collections.DictionaryEntry>();
                lt.Add(new System.Collections.DictionaryEntry("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int i = 0; i < rdo.Groups.Length; i++)
                {
                    if (!string.IsNullOrEmpty(Encoding.UTF8.GetString(rdo.Groups[i].GroupName).Replace("\0", "")))
                        lt.Add(new System.Collections.DictionaryEntry((i + 1), Encoding.UTF8.GetString(rdo.Groups[i].GroupName)));
                }
                cmbGroupCall.DataSource = lt;
                cmbGroupCall.DisplayMember = "value";
                cmbGroupCall.ValueMember = "key";
                Glob.Comb.SetSelectedItem(cmbGroupCall, ComboFieldType.bykey, val);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Rebuilds the contact list keyed by contact index, with "0" meaning none, and keeps the
        /// earlier selection when that key still exists, otherwise selects none.
        /// </summary>
        void RefreshCallItems()
        {
            string val = Glob.Comb.GetSelectedValue(cmbContact);
            try
            { //更新联系人表
                this.cmbContact.DataSource = null;
                List<System.Collections.DictionaryEntry> lt = new List<System.Collections.DictionaryEntry>();
                ZENTANIX.Dal.SRadio rdo = MainFrm.CurrRadio;

                lt.Add(new System.Collections.DictionaryEntry("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int i = 0; i < rdo.ContactList.Length; i++)
                {
                    // The first entry with CallType 0 or CttIndex 0 ends the scan; nothing after
                    // it is listed.
                    if (rdo.ContactList[i].CallType == 0 || rdo.ContactList[i].CttIndex == 0) break;
                    // Only contacts with CallType 4 to 11 inclusive are offered; others are passed
                    // over without ending the scan.
                    if (rdo.ContactList[i].CallType >=4 && rdo.ContactList[i].CallType <= 11)
                        lt.Add(new System.Collections.DictionaryEntry(rdo.ContactList[i].CttIndex, rdo.ContactList[i].ContactName));
                }
                cmbContact.DataSource = lt;
                cmbContact.DisplayMember = "value";
                cmbContact.ValueMember = "key";
                Glob.Comb.SetSelectedItem(cmbContact, ComboFieldType.bykey, val);
                if (cmbContact.SelectedIndex == -1) cmbContact.SelectedIndex = 0;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 设置对应的Zone
        /// </summary>
        public void SetZone(ZENTANIX.Dal.SZone zone)
        {
            m_Zn = zone;
        }
        /// <summary>
        /// 记录对应的控件
        /// </summary>
        public void SetChanelMnnd(object mn)
        {
            m_Mn = mn;
        }

        /// <summary>
        /// Reacts to a radio change by finding the zone with m_Zn's number, decoding each channel's
        /// bytes as a digital channel and reloading the one whose ChannelNo matches m_CH.
        /// </summary>
        void WfmDigit_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ZENTANIX.Dal.SRadio rdo = (ZENTANIX.Dal.SRadio)e.Element;
            for (int i = 0; i < rdo.ZoneList.Zones.Length; i++)
            {
                if (m_Zn.ZoneNo ==  rdo.ZoneList.Zones[i].ZoneNo)
                { //Zone存在
                    for (int c = 0; c < rdo.ZoneList.Zones[i].Channels.Length; c++)
                    {
                        ZENTANIX.Dal.SDigitalChannel ch = (ZENTANIX.Dal.SDigitalChannel)ZENTANIX.Pol.Internal.BytesConverter.BytesToStuct(
                            rdo.ZoneList.Zones[i].Channels[c].ChanDatas, typeof(ZENTANIX.Dal.SDigitalChannel));
                        // Slots whose decoded alias is empty are skipped before the number
                        // comparison.
                        if (string.IsNullOrEmpty(ch.ChannelAlias)) continue;
                        if (ch.ChannelNo == m_CH.ChannelNo)
                        { //信道配置已改变
                            m_CH = ch;
                            SetDigChannel(m_CH);
                            // Only ends the channel loop; the zone loop keeps going.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置数据字节模型
        /// </summary>
        public void SetDigChannel(ZENTANIX.Dal.SDigitalChannel channel)
        {
            // While set, StoreViews ignores the change events fired by filling the controls below;
            // the channel type handler is detached as well, so setting the type cannot raise
            // ChannelChanged.
            m_isAssign = true;
            cmbChType.SelectedIndexChanged -= cmbChType_SelectedIndexChanged;
            try
            {
                m_CH = channel;
                this.txtChanName.Text = m_CH.ChannelAlias;
                txtRxFreq.Text = Glob.HandleFrequency(ZENTANIX.Dal.Channel.ConvertFreq(m_CH.RxFreq)).ToString("f5");
                txtTxFreq.Text = Glob.HandleFrequency(ZENTANIX.Dal.Channel.ConvertFreq(m_CH.TxFreq)).ToString("f5");

                //刷新部分下拉列表
                Glob.ConstructScanList(this.cmbScanList);
                // The lists are rebuilt before values are selected so each key can be found in the
                // current radio's data.
                RefreshCallItems();
                Glob.ConstructUrgSys(this.cmbUrgSys);
                RefreshGroupLists();
                ConstructChannelEncrypt();

                // Scan list and the auto scan, receive only, talk around and VOX flags come from
                // the per-channel supplementary object, not from the channel record.
                ZENTANIX.Dal.SChannelSupplyObj supp = MainFrm.CurrRadio.GetChannelSupply(m_Zn.ZoneNo,m_CH.ChannelNo);
                //设置扫描设置
                Glob.Comb.SetSelectedItem(this.cmbScanList, ComboFieldType.bykey, supp.ScanListCh.ToString());
                this.chkAutoScan.Checked = supp.GetAuScanFlag(ZENTANIX.Dal.AuScanFlagType.AutoScan);
                this.chkReceiveOnly.Checked = supp.GetAuScanFlag(ZENTANIX.Dal.AuScanFlagType.ReceiveOnly);
                this.chkTalkAround.Checked = supp.GetAuScanFlag(ZENTANIX.Dal.AuScanFlagType.TalkAround);
                this.chkVOX.Checked = supp.GetAuScanFlag(ZENTANIX.Dal.AuScanFlagType.VOX);

                byte val = m_CH.GetScanCCode(ZENTANIX.Dal.EmScanCCode.ColorCode);
                // Color codes outside the box's range fall back to its minimum; with the maximum
                // of 15, a stored 20 shows as the minimum.
                nupdCCode.Value = (val <= nupdCCode.Maximum && val >= nupdCCode.Minimum) ? val : nupdCCode.Minimum;
                Glob.Comb.SetSelectedItem(this.cmbZJSlot, ComboFieldType.bykey, m_CH.GetScanCCode(ZENTANIX.Dal.EmScanCCode.DigIdleTime).ToString());

                //设置呼叫和报警
                Glob.Comb.SetSelectedItem(this.cmbGroupCall, ComboFieldType.bykey, m_CH.GetSQLAlarm(ZENTANIX.Dal.EmDigGCallAndAlarm.GroupCallList).ToString());

                this.chkUrgAlarm.Checked = m_CH.GetSQLAlarm(ZENTANIX.Dal.EmDigGCallAndAlarm.EmgAlm) == 1;
                this.chkAlarmConfirm.Checked = m_CH.GetSQLAlarm(ZENTANIX.Dal.EmDigGCallAndAlarm.TheAlmConfirm) == 1;
                this.chkUrgCall.Checked = m_CH.GetSQLAlarm(ZENTANIX.Dal.EmDigGCallAndAlarm.UrgentCall) == 1;

                Glob.Comb.SetSelectedItem(this.cmbContact, ComboFieldType.bykey, m_CH.DefContact.ToString());
                Glob.Comb.SetSelectedItem(this.cmbUrgSys, ComboFieldType.bykey, m_CH.UrgencySys.ToString());

                Glob.Comb.SetSelectedItem(this.cmbPwr, ComboFieldType.bykey, m_CH.GetAnalogOtherProp(ZENTANIX.Dal.EmDigOtherProp.TPow).ToString());
                Glob.Comb.SetSelectedItem(this.cmbAccessWay, ComboFieldType.bykey, m_CH.GetAnalogOtherProp(ZENTANIX.Dal.EmDigOtherProp.AccessWay).ToString());
                Glob.Comb.SetSelectedItem(this.cmbShortMsgType, ComboFieldType.bykey, m_CH.GetAnalogOtherProp(ZENTANIX.Dal.EmDigOtherProp.ShortMsgType).ToString());
                Glob.Comb.SetSelectedItem(this.cmbPCallType, ComboFieldType.bykey, m_CH.GetAnalogOtherProp(ZENTANIX.Dal.EmDigOtherProp.PrctCallWay).ToString());

                // The type box always shows key 1 for a digital channel; choosing another key
                // later triggers ChannelChanged.
                Glob.Comb.SetSelectedItem(this.cmbChType, ComboFieldType.bykey, ((int)1).ToString());

                //添加加密
                if (m_Zn.ZoneNo != 0)
                {
                    // The table holds 0-based code numbers with 255 for none, while the list keys
                    // are 1-based; a stored 0 selects key "1", a stored 255 selects "255". Zone
                    // number 0 skips this lookup.
                    Glob.Comb.SetSelectedItem(this.cmbEncrypt, ComboFieldType.bykey,
                        (MainFrm.CurrRadio.ChEncryptCode.ZoneCodes[m_Zn.ZoneNo-1].ChannelCode[m_CH.ChannelNo-1] == 255 ?
                        MainFrm.CurrRadio.ChEncryptCode.ZoneCodes[m_Zn.ZoneNo-1].ChannelCode[m_CH.ChannelNo-1] :
                        MainFrm.CurrRadio.ChEncryptCode.ZoneCodes[m_Zn.ZoneNo-1].ChannelCode[m_CH.ChannelNo-1] + 1).ToString());
                }
                // Reattached only when no exception occurs before this point.
                cmbChType.SelectedIndexChanged += cmbChType_SelectedIndexChanged;
                // Falls back to the first entry, "None", when the key was not found.
                if (cmbEncrypt.SelectedIndex == -1) cmbEncrypt.SelectedIndex = 0;
            }
            catch (Exception ex)
            { Log.Warn("SetDigCH:" + ex.Message); }
            // Cleared after loading so that the StoreViews call below writes the loaded values
            // straight back.
            m_isAssign = false;
            StoreViews();
            this.reAssignCh = true;
        }

        /// <summary>
        /// Writes all control values into m_CH, the supplementary object and the encryption table,
        /// stores the channel in the radio and tells other views; it does nothing for channel
        /// number 0, while loading, or while the view manager is changing.
        /// </summary>
        void StoreViews()
        {
            if (m_CH.ChannelNo == 0) return;
            byte u8Val = 0;
            if (!m_isAssign && !JCommon.ViewMng.GetInstance().IsOnChanging)
            {
                ZENTANIX.Dal.SRadio rdo = MainFrm.CurrRadio;
                m_CH.ChannelAlias = this.txtChanName.Text;
                double val = 0;
                // A text that does not parse stores 0; the value is kept as the eight bytes of a
                // double.
                double.TryParse(txtRxFreq.Text, out val);
                m_CH.RxFreq = BitConverter.GetBytes(val);
                double.TryParse(txtTxFreq.Text, out val);
                m_CH.TxFreq = BitConverter.GetBytes(val);
                // A selection that does not parse as a byte leaves u8Val at 0, so each setting
                // below falls back to 0 in that case.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbContact), out u8Val);
                m_CH.DefContact = u8Val;

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAccessWay), out u8Val);
                m_CH.SetAnalogOtherProp(ZENTANIX.Dal.EmDigOtherProp.AccessWay, u8Val);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPwr), out u8Val);
                m_CH.SetAnalogOtherProp(ZENTANIX.Dal.EmDigOtherProp.TPow, u8Val);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbShortMsgType), out u8Val);
                m_CH.SetAnalogOtherProp(ZENTANIX.Dal.EmDigOtherProp.ShortMsgType, u8Val);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPCallType), out u8Val);
                m_CH.SetAnalogOtherProp(ZENTANIX.Dal.EmDigOtherProp.PrctCallWay, u8Val);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbUrgSys), out u8Val);
                m_CH.UrgencySys = u8Val;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbContact), out u8Val);
                m_CH.DefContact = u8Val;

                //保存扫描设置
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbScanList), out u8Val);
                // The supplementary object is fetched, changed and stored back under the same zone
                // and channel numbers.
                ZENTANIX.Dal.SChannelSupplyObj supp = rdo.GetChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo);
                supp.ScanListCh = u8Val;
                supp.SetAuScanFlag(ZENTANIX.Dal.AuScanFlagType.AutoScan, chkAutoScan.Checked);
                supp.SetAuScanFlag(ZENTANIX.Dal.AuScanFlagType.ReceiveOnly, chkReceiveOnly.Checked);
                supp.SetAuScanFlag(ZENTANIX.Dal.AuScanFlagType.TalkAround, chkTalkAround.Checked);
                supp.SetAuScanFlag(ZENTANIX.Dal.AuScanFlagType.VOX, chkVOX.Checked);
                rdo.StoreChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo, supp);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbZJSlot), out u8Val);
                m_CH.SetScanCCode(ZENTANIX.Dal.EmScanCCode.DigIdleTime, u8Val);
                m_CH.SetScanCCode(ZENTANIX.Dal.EmScanCCode.ColorCode, (byte)nupdCCode.Value);

                //保存呼叫设置
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbGroupCall), out u8Val);
                m_CH.SetGCallAlarm(ZENTANIX.Dal.EmDigGCallAndAlarm.GroupCallList, u8Val);
                u8Val = chkUrgAlarm.Checked ? (byte)1 : (byte)0;
                m_CH.SetGCallAlarm(ZENTANIX.Dal.EmDigGCallAndAlarm.EmgAlm, u8Val);
                u8Val = chkAlarmConfirm.Checked ? (byte)1 : (byte)0;
                m_CH.SetGCallAlarm(ZENTANIX.Dal.EmDigGCallAndAlarm.TheAlmConfirm, u8Val);
                u8Val = chkUrgCall.Checked ? (byte)1 : (byte)0;
                m_CH.SetGCallAlarm(ZENTANIX.Dal.EmDigGCallAndAlarm.UrgentCall, u8Val);

                //设置加密
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbEncrypt), out u8Val);
                // Reverses the mapping used on load: key 255 stays 255, key k becomes code k-1, so
                // key "1" stores 0.
                rdo.ChEncryptCode.ZoneCodes[m_Zn.ZoneNo - 1].ChannelCode[m_CH.ChannelNo - 1] = u8Val == 255 ? (byte)255 : (byte)(u8Val - 1);

                // Glob.StoreChannel returns the radio that becomes current and may replace m_Zn
                // through ref, so the tree node and notifications below use the updated zone.
                MainFrm.CurrRadio = Glob.StoreChannel(rdo, ref m_Zn, m_CH);
                if (m_Mn is TreeNode)
                {
                    TreeNode nd = m_Mn as TreeNode;
                    nd.Tag = m_CH;
                    nd.Text = m_CH.ChannelAlias;
                    nd.Parent.Tag = m_Zn;
                }

                Glob.m_DiglChaMnt.DoChange(null);
                // Passes the stored zone, looked up 1-based by ZoneNo, to the zone monitor.
                Glob.m_ZoneMnt.DoChange(MainFrm.CurrRadio.ZoneList.Zones[m_Zn.ZoneNo - 1]);
            }
        }

        /// <summary>
        /// Edit handlers are attached only once the form is shown, so filling the controls during
        /// construction does not trigger stores.
        /// </summary>
        void WfmDigit_Shown(object sender, EventArgs e)
        {
            this.cmbAccessWay.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            this.cmbContact.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            this.cmbGroupCall.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            this.cmbPCallType.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            this.cmbPwr.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            this.cmbScanList.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            this.cmbShortMsgType.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            this.cmbUrgSys.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            this.cmbZJSlot.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;

            this.txtChanName.TextChanged += TxtCtrlChanged;
            this.txtRxFreq.LostFocus += txtRxFreq_LostFocus;
            // Both frequency boxes share one LostFocus handler, which tells them apart by sender.
            this.txtTxFreq.LostFocus += txtRxFreq_LostFocus;
            txtRxFreq.KeyDown += new KeyEventHandler(txtRxFreq_KeyDown);

            this.chkAlarmConfirm.CheckedChanged += ChkCtrlCheckedChanged;
            this.chkUrgAlarm.CheckedChanged += ChkCtrlCheckedChanged;
            this.chkUrgCall.CheckedChanged += ChkCtrlCheckedChanged;
            this.chkAutoScan.CheckedChanged += ChkCtrlCheckedChanged;
            this.chkTalkAround.CheckedChanged += ChkCtrlCheckedChanged;
            this.chkVOX.CheckedChanged += ChkCtrlCheckedChanged;
            this.chkReceiveOnly.CheckedChanged += ChkCtrlCheckedChanged;
        }

        void txtRxFreq_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return reformats the Rx value to five decimals; any text that does not
            // parse is treated as 0.
            if (e.KeyCode == Keys.Return)
            {
                double val = 0;
                double.TryParse(txtRxFreq.Text, out val);
                txtRxFreq.Text = Glob.HandleFrequency(val).ToString("f5");

                if (reAssignCh)
                {
                    txtTxFreq.Text = Glob.HandleFrequency(val).ToString("f5");
                    reAssignCh = false;
                }
            }
        }

        /// <summary>
        /// Reformats whichever frequency box lost focus to five decimals, then stores; any other
        /// sender, such as the frequency range event, only stores.
        /// </summary>
        void txtRxFreq_LostFocus(object sender, EventArgs e)
        {
            double val = 0;
            if (sender == txtTxFreq)
            {
                double.TryParse(txtTxFreq.Text, out val);
                txtTxFreq.Text = Glob.HandleFrequency(val).ToString("f5");
            }
            else if (sender == txtRxFreq)
            {
                double.TryParse(txtRxFreq.Text, out val);
                txtRxFreq.Text = Glob.HandleFrequency(val).ToString("f5");
            }
            StoreViews();
        }

        /// <summary>
        /// Handles text changes and the color code value change; only the channel name and the
        /// frequency boxes get extra handling before the store.
        /// </summary>
        void TxtCtrlChanged(object sender, EventArgs e)
        {
            double val = 0;
            if (sender == txtTxFreq)
            {
                double.TryParse(txtTxFreq.Text, out val);
                txtTxFreq.Text = Glob.HandleFrequency(val).ToString("f5");
            }
            else if (sender == txtRxFreq)
            {
                double.TryParse(txtRxFreq.Text, out val);
                txtRxFreq.Text = Glob.HandleFrequency(val).ToString("f5");
            }
            else if (sender == txtChanName)
            {
                // The name limit is measured in GB2312 bytes, where a Chinese character takes two
                // bytes and an ASCII character one.
                Encoding ecd = Encoding.GetEncoding("GB2312");
                string str = txtChanName.Text;
                int len = ecd.GetByteCount(str);
                if (len < 10)
                { //允许输入长度
                    // Below 10 bytes the character limit grows with each change, so the box's
                    // MaxLength does not block typing.
                    txtChanName.MaxLength = txtChanName.MaxLength + 1;
                }
                else if (len == 10)
                {
                    byte[] obj = ecd.GetBytes(str);
                    // At exactly 10 bytes the last character is removed when the final encoded
                    // byte is non-zero, which holds for ordinary text; so "ABCDEFGHIJ" becomes
                    // "ABCDEFGHI". Setting Text raises TextChanged again and the check runs once
                    // more on the shorter name.
                    if (obj[obj.Length - 1] != 0)
                    {
                        txtChanName.Text = str.Substring(0, str.Length - 1);
                    }
                }
                else
                {
                    // Above 10 bytes one character is removed; the resulting TextChanged repeats
                    // the check until the name fits.
                    txtChanName.Text = str.Substring(0, str.Length - 1);
                }
            }

            StoreViews();
        }

        void CmbCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        void ChkCtrlCheckedChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// Set only while the language is being applied; see m_LangMnt_ViewElementChanged.
        /// </summary>
        bool m_UILangChanged = false;
        void cmbChType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_UILangChanged) return;
            int ind = 0;
            // A selection that does not parse leaves ind at 0 and so also raises ChannelChanged.
            int.TryParse(Glob.Comb.GetSelectedValue(cmbChType), out ind);
            if (ind == 0 && ChannelChanged != null) ChannelChanged(this, new ChanChangedEventArgs(ind));
        }

        /// <summary>
        /// Shows the help topic for the clicked control; a sender with no match passes an empty key
        /// to Glob.ShowHelp.
        /// </summary>
        private void DocRequired(object sender, EventArgs e)
        {
            string key = "";
            if (sender == nupdCCode) key = "COLORSET";
            else if (sender == cmbAccessWay) key = "";
            else if (sender == cmbBandWidth) key = "IMITATEBANDWIDTH";
            else if (sender == cmbChType) key = "ChannelType";
            else if (sender == cmbContact) key = "ContactPerson";
            else if (sender == cmbGroupCall) key = "GROUPCALL";
            else if (sender == cmbPCallType) key = "SINGTYPE";
            else if (sender == cmbPwr) key = "IMITATEPOWERLEVEL";
            else if (sender == cmbScanList) key = "SAOMIAOLIST";
            else if (sender == cmbShortMsgType) key = "SHORTTYPE";
            else if (sender == cmbUrgSys) key = "ALARMSYS";
            else if (sender == cmbZJSlot) key = "DIGITTS";
            else if (sender == chkUrgAlarm) key = "IMITATEALARMSEL";
            else if (sender == chkAlarmConfirm) key = "IMITATEALARMCONFIRM";
            else if (sender == chkUrgCall) key = "IMITATEINDICATE";
            else if (sender == txtRxFreq) key = "IMITATERECVFREQ";
            else if (sender == txtTxFreq) key = "IMITATESENDFREQ";
            else if (sender == txtChanName) key = "DIGITNAME";
            Glob.ShowHelp(key);
        }
    }
}
