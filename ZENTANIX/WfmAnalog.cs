/*
 * Provides an editor form for one channel of the radio held in MainFrm.CurrRadio, showing either
 * an SAnalogChannel or an SDigitalChannel in shared controls plus an analog and a digital group
 * box. A host calls SetZone, and optionally SetChanelMnnd, before SetAnalogChannel or
 * SetDigChannel. Those fill the controls while m_isAssign is true and then clear it. Once the form
 * has been shown, edits in the wired controls run StoreViews, which writes the channel back into
 * the radio through Glob.StoreChannel, updates the tree node and notifies the channel manager.
 * Change events from the global managers rebuild the lookup lists, and a radio-wide change reloads
 * the open analog channel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Core.Commons;
using ZENTANIX.Dal;
using JCommon;
using System.Windows.Forms.Components;

namespace ZENTANIX
{
    public partial class WfmAnalog : WfmBase
    {
        /// <summary>
        /// Analog channel being edited. StoreViews writes it back whenever m_chType is not Digital.
        /// While its ChannelNo is 0 (after CloseCurrentData or before any load), StoreViews and the
        /// radio-change handler do nothing for it.
        /// </summary>
        private SAnalogChannel m_CH;
        /// <summary>
        /// Digital channel being edited. StoreViews uses it only when m_chType is Digital, and
        /// skips it while its ChannelNo is 0.
        /// </summary>
        private SDigitalChannel m_CHDig;
        /// <summary>
        /// Zone that holds the edited channel. Its ZoneNo keys every
        /// GetChannelSupply/StoreChannelSupply call, so SetZone must run before a channel is
        /// loaded. Glob.StoreChannel replaces it through its ref parameter.
        /// </summary>
        private SZone m_Zn;
        /// <summary>
        /// Object that mirrors the channel in the UI. StoreViews updates it only when it is a
        /// TreeNode: the node's Tag and Text take the channel, and the parent's Tag takes the zone.
        /// </summary>
        private Object m_Mn;
        /// <summary>
        /// Selects which branch of StoreViews runs. SetDigChannel sets it directly. Otherwise it
        /// comes from the value selected in cmbChType, through cmbChType_SelectedIndexChanged.
        /// </summary>
        private ChannelType m_chType;
        /// <summary>
        /// Raised with the numeric channel type when the user switches cmbChType away from Analog
        /// outside a load, so the host can swap in a digital channel.
        /// </summary>
        public event EventHandler<ChanChangedEventArgs> ChannelChanged;
        public WfmAnalog()
        {
            // Set before InitializeComponent so that nothing built during construction is written
            // back; it stays true until a Set*Channel call clears it.
            m_isAssign = true;
            InitializeComponent();

            // Each combo is filled from a named entry list. The same keys are reused by
            // m_LangMnt_ViewElementChanged to rebuild the texts in the current language.
            Glob.Comb.ConstructCombox(cmbBandWidth, "BandWidth", false);
            Glob.Comb.ConstructCombox(cmbZJSlot, "DigZJSlot", false);
            Glob.Comb.ConstructCombox(cmbPwr, "TPower", false);
            Glob.Comb.ConstructCombox(cmbAccessWay, "AccessWay", false);
            Glob.Comb.ConstructCombox(cmbShortMsgType, "ShortMsgType", false);
            Glob.Comb.ConstructCombox(cmbPCallType, "PCallWay", false);

            Glob.Comb.ConstructCombox(cmbChType, "ChannelType", false);
            Glob.Comb.ConstructCombox(cmbRxSqType, "RXSqlMode", false);
            Glob.Comb.ConstructCombox(cmbRxCtcss, "CTCSSCode", false);
            Glob.Comb.ConstructCombox(cmbTxCtcss, "CTCSSCode", false);
            Glob.Comb.ConstructCombox(cmbRxCdcss, "CDCSSCode", false);
            Glob.Comb.ConstructCombox(cmbTxCdcss, "CDCSSCode", false);
            Glob.Comb.ConstructCombox(cmbTxSqType, "RXSqlMode", false);
            Glob.Comb.ConstructCombox(cmbUrgSys, "UrgSystem", false);
            Glob.ConstructPttIDList(cmbPtt);
            Glob.Comb.ConstructCombox(cmbAccessWay, "AnaAccessWay", false);
            // Control change handlers are attached only in WfmAnalog_Shown, so the selections made
            // here and in any Set*Channel call before the form appears do not reach StoreViews.
            Shown += new EventHandler(WfmAnalog_Shown);
            // The lists below read MainFrm.CurrRadio. A failure is logged and construction
            // continues with whatever lists were built.
            try
            {
                RefreshCallItems();
                Glob.ConstructUrgSys(cmbUrgSys);
                RefreshGroupLists();
                Glob.ConstructScanList(cmbScanList);
            }
            catch (Exception ex)
            {
                Log.Warn("DigitCH.Construct:", ex);
            }
            // Subscribes to each global manager so the matching list is rebuilt when that data
            // changes. The ViewMng subscription reloads the open analog channel when the radio
            // itself changes.
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmAnalog_ViewElementChanged);
            Glob.m_DigCallMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);
            Glob.m_AlamSysMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_AlamSysMnt_ViewElementChanged);
            Glob.m_GrpListMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_GrpListMnt_ViewElementChanged);
            Glob.m_ScanMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_ScanMnt_ViewElementChanged);
            Glob.m_PttTempMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_PttTempMnt_ViewElementChanged);
        }

        /// <summary>
        /// Unlike the language handler, none of these list rebuilders raise m_isAssign. After the
        /// form is shown, a selection change caused by a rebuild runs StoreViews like a user edit.
        /// </summary>
        private void m_ScanMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            Glob.ConstructScanList(cmbScanList);
        }

        private void m_PttTempMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            Glob.ConstructPttIDList(cmbPtt);
        }

        private void m_GrpListMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            RefreshGroupLists();
        }

        private void m_AlamSysMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            Glob.ConstructUrgSys(cmbUrgSys);
        }

        private void m_DigCallMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            RefreshCallItems();
        }

        /// <summary>
        /// Reloads the open analog channel from the radio passed in e.Element. The element is cast
        /// to SRadio without a check.
        /// </summary>
        void WfmAnalog_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio radio = (SRadio)e.Element;
            // No analog channel is loaded, so there is nothing to refresh.
            if (m_CH.ChannelNo == 0) return;
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                // Only the zone with the same ZoneNo as m_Zn is searched.
                if (m_Zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                {
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        // Every channel's raw bytes are read as SAnalogChannel before its type is
                        // checked. A match needs both the same ChannelNo and the Analog type, so a
                        // digital channel with the same number is skipped. On a match, m_Zn takes
                        // the fresh zone before SetAnalogChannel reads its ZoneNo.
                        SAnalogChannel CH = (SAnalogChannel)Pol.Internal.BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SAnalogChannel));
                        if (CH.ChannelNo == m_CH.ChannelNo && radio.ZoneList.Zones[i].Channels[j].GetChannelType() == ChannelType.Analog)
                        {
                            this.m_Zn = radio.ZoneList.Zones[i];
                            SetAnalogChannel(CH);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the group-call list from the radio's groups and tries to reselect the previous
        /// value. Any exception is swallowed and leaves the combo as it was at that point.
        /// </summary>
        private void RefreshGroupLists()
        {
            // Read before the data source is replaced, because replacing it resets the selection.
            string selValue = Glob.Comb.GetSelectedValue(cmbGroupCall);

            try
            {
                SRadio radio = MainFrm.CurrRadio;
                List<DictionaryEntry> entrys = new List<DictionaryEntry>();
                // The "None" entry uses the string key "0", while group entries use int keys.
                // Selection is matched through Glob.Comb by value.
                entrys.Add(new DictionaryEntry("0", "None"));
                for (int i = 0; i < radio.Groups.Length; i++)
                {
                    // Groups whose decoded name is null or empty are skipped, but the key still
                    // uses the group's position. For example, with named groups at indexes 0 and
                    // 2, the keys are 1 and 3, so a stored group number keeps pointing at the same
                    // slot.
                    if (!string.IsNullOrEmpty(Encoding.UTF8.GetString(radio.Groups[i].GroupName)))
                    {
                        entrys.Add(new DictionaryEntry(i + 1, Encoding.UTF8.GetString(radio.Groups[i].GroupName)));
                    }
                }
                cmbGroupCall.DataSource = entrys;
                cmbGroupCall.DisplayMember = "value";
                cmbGroupCall.ValueMember = "key";

                Glob.Comb.SetSelectedItem(cmbGroupCall, ComboxUtil.ComboFieldType.Value, selValue);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Rebuilds the contact list from the radio's ContactList and restores the previous
        /// selection by value. Exceptions are swallowed.
        /// </summary>
        private void RefreshCallItems()
        {
            string OldValue = Glob.Comb.GetSelectedValue(cmbContact);
            try
            {
                // Cleared first so the combo drops the old list before the new one is built.
                cmbContact.DataSource = null;
                List<DictionaryEntry> keyValuePairs = new List<DictionaryEntry>();
                SRadio radio = MainFrm.CurrRadio;
                keyValuePairs.Add(new DictionaryEntry("0", "None"));
                for (int i = 0; i < radio.ContactList.Length; i++)
                {
                    // The first entry with CallType 0 or CttIndex 0 ends the scan; later entries
                    // are never read. For example, with CallTypes 5, 0, 6 only the first entry can
                    // be listed.
                    if (radio.ContactList[i].CallType == 0 || radio.ContactList[i].CttIndex == 0)
                    {
                        break;
                    }
                    // Only CallType 4 through 11, both inclusive, are listed, keyed by CttIndex.
                    // That key is what StoreViews writes to DefContact.
                    if (radio.ContactList[i].CallType >= 4 && radio.ContactList[i].CallType <= 11)
                    {
                        keyValuePairs.Add(
                            new DictionaryEntry(radio.ContactList[i].CttIndex, radio.ContactList[i].ContactName));
                    }
                }
                cmbContact.DataSource = keyValuePairs;
                cmbContact.DisplayMember = "value";
                cmbContact.ValueMember = "key";
                Glob.Comb.SetSelectedItem(cmbContact, ComboxUtil.ComboFieldType.Value, OldValue);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Unloads the current channel. The new structs have ChannelNo 0 and m_isAssign is true, so
        /// StoreViews writes nothing until a channel is loaded again.
        /// </summary>
        public void CloseCurrentData()
        {
            this.m_Mn = null;
            this.m_CHDig = new SDigitalChannel();
            this.m_CH = new SAnalogChannel();
            m_isAssign = true;
        }

        /// <summary>
        /// Must be called before SetAnalogChannel or SetDigChannel, because both look up the
        /// channel supply by m_Zn.ZoneNo.
        /// </summary>
        public void SetZone(SZone zone)
        {
            this.m_Zn = zone;
        }

        /// <summary>
        /// Sets the object StoreViews mirrors the channel into; pass null or a non-TreeNode to skip
        /// that step.
        /// </summary>
        public void SetChanelMnnd(Object mn)
        {
            this.m_Mn = mn;
        }

        /// <summary>
        /// Loads a digital channel into the shared controls and the digital group box. m_isAssign
        /// stays true throughout, so selection handlers do not write back.
        /// </summary>
        public void SetDigChannel(SDigitalChannel channel)
        {
            m_isAssign = true;
            try
            {
                m_chType = ChannelType.Digital;
                this.m_CHDig = channel;
                // Analog-only inputs are disabled. gboxDig is switched on by
                // cmbChType_SelectedIndexChanged when cmbChType is set below, once that handler is
                // attached.
                gboxAna.Enabled = false;
                cmbBandWidth.Enabled = false;
                txtChanName.Text = m_CHDig.ChannelAlias;
                // The stored frequency bytes go through Channel.ConvertFreq and
                // Glob.HandleFrequency, then are shown with five decimals ("f5"), so 438.5 shows
                // as "438.50000".
                txtRxFreq.Text = Glob.HandleFrequency((double)Channel.ConvertFreq(m_CHDig.RxFreq)).ToString("f5");
                txtTxFreq.Text = Glob.HandleFrequency((double)Channel.ConvertFreq(m_CHDig.TxFreq)).ToString("f5");
                // The lists are rebuilt before selecting, so the selections below match current
                // entries.
                Glob.ConstructScanList(cmbScanList);
                RefreshCallItems();
                Glob.ConstructUrgSys(cmbUrgSys);
                RefreshGroupLists();
                SChannelSupplyObj csObj = MainFrm.CurrRadio.GetChannelSupply(m_Zn.ZoneNo, m_CHDig.ChannelNo);
                Glob.Comb.SetSelectedItem(cmbScanList, ComboxUtil.ComboFieldType.Value, csObj.ScanListCh.ToString());

                byte scc = m_CHDig.GetScanCCode(EmScanCCode.RxCCode);
                // The color code is clamped into the NumericUpDown range, 0 to 15 as set in the
                // designer, because assigning an out-of-range Value throws. For example, 20 shows
                // as 0 (the Minimum).
                nupdCCode.Value = (scc >= nupdCCode.Minimum && scc <= nupdCCode.Maximum) ? scc : nupdCCode.Minimum;
                Glob.Comb.SetSelectedItem(cmbZJSlot, ComboxUtil.ComboFieldType.Value, m_CHDig.GetScanCCode(EmScanCCode.TrunkSolt).ToString());
                // The group number and the three alarm flags are read with GetSQLAlarm. StoreViews
                // writes them with SetGCallAlarm under the same EmDigGCallAndAlarm members. A flag
                // counts as checked only when it equals 1.
                Glob.Comb.SetSelectedItem(cmbGroupCall, ComboxUtil.ComboFieldType.Value, m_CHDig.GetSQLAlarm(EmDigGCallAndAlarm.Groups).ToString());
                chkUrgAlarm.Checked = (m_CHDig.GetSQLAlarm(EmDigGCallAndAlarm.UrgencyAlarm) == 1);
                chkAlarmConfirm.Checked = (m_CHDig.GetSQLAlarm(EmDigGCallAndAlarm.UrgencyAlarmConfirm) == 1);
                chkUrgCall.Checked = (m_CHDig.GetSQLAlarm(EmDigGCallAndAlarm.UrgencyCall) == 1);
                Glob.Comb.SetSelectedItem(cmbContact, ComboxUtil.ComboFieldType.Value, m_CHDig.DefContact.ToString());
                Glob.Comb.SetSelectedItem(cmbUrgSys, ComboxUtil.ComboFieldType.Value, m_CHDig.UrgencySys.ToString());

                Glob.Comb.SetSelectedItem(cmbPwr, ComboxUtil.ComboFieldType.Value, m_CHDig.GetAnalogOtherProp(EmDigOtherProp.PowerLv).ToString());
                Glob.Comb.SetSelectedItem(cmbAccessWay, ComboxUtil.ComboFieldType.Value, m_CHDig.GetAnalogOtherProp(EmDigOtherProp.MAS).ToString());
                Glob.Comb.SetSelectedItem(cmbShortMsgType, ComboxUtil.ComboFieldType.Value, m_CHDig.GetAnalogOtherProp(EmDigOtherProp.ShortMsgType).ToString());
                Glob.Comb.SetSelectedItem(cmbPCallType, ComboxUtil.ComboFieldType.Value, m_CHDig.GetAnalogOtherProp(EmDigOtherProp.PCallWay).ToString());
                // Selects Digital in cmbChType. After the form is shown, this fires
                // cmbChType_SelectedIndexChanged, which enables gboxDig. Because m_isAssign is
                // still true, ChannelChanged is not raised.
                Glob.Comb.SetSelectedItem(cmbChType, ComboxUtil.ComboFieldType.Value, ((int)m_chType).ToString());
            }
            catch (Exception ex)
            {
                // Only the message is logged. The guard is still cleared and StoreViews still runs
                // afterwards.
                Log.Warn("SetDigCH:" + ex.Message);
            }
            // With the guard cleared, StoreViews immediately writes the displayed values back to
            // the radio and notifies m_DiglChaMnt.
            m_isAssign = false;
            StoreViews();
        }

        /// <summary>
        /// Loads an analog channel. It sets no m_chType itself; the Analog choice comes from
        /// cmbChType and the direct handler call below.
        /// </summary>
        public void SetAnalogChannel(SAnalogChannel channel)
        {
            try
            {
                m_isAssign = true;
                this.m_CH = channel;
                // Rebuilt first so that m_CH.Contact, the PTT template id, can be selected in it
                // further down.
                Glob.ConstructPttIDList(cmbPtt);
                txtChanName.Text = m_CH.ChannelAlias;
                txtRxFreq.Text = Glob.HandleFrequency((double)Channel.ConvertFreq(m_CH.RxFreq)).ToString("f5");
                txtTxFreq.Text = Glob.HandleFrequency((double)Channel.ConvertFreq(m_CH.TxFreq)).ToString("f5");
                Glob.Comb.SetSelectedItem(cmbAccessWay, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmAnalogOtherProp.MAS).ToString());
                Glob.Comb.SetSelectedItem(cmbBandWidth, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmAnalogOtherProp.BandWidth).ToString());
                Glob.Comb.SetSelectedItem(cmbPwr, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmAnalogOtherProp.PowerLv).ToString());
                Glob.Comb.SetSelectedItem(cmbRxSqType, ComboxUtil.ComboFieldType.Value, m_CH.GetSQLAlarm(EmAnalogSQLAndAlarm.RxSQLMode).ToString());
                // One RxPLDpl value is offered to both the CDCSS and the CTCSS lists. StoreViews
                // later keeps the one that matches the receive squelch mode, and does the same on
                // the transmit side.
                Glob.Comb.SetSelectedItem(cmbRxCdcss, ComboxUtil.ComboFieldType.Value, m_CH.RxPLDpl.ToString());
                Glob.Comb.SetSelectedItem(cmbRxCtcss, ComboxUtil.ComboFieldType.Value, m_CH.RxPLDpl.ToString());
                Glob.Comb.SetSelectedItem(cmbTxSqType, ComboxUtil.ComboFieldType.Value, m_CH.GetAnalogOtherProp(EmAnalogOtherProp.TxSQLMode).ToString());
                Glob.Comb.SetSelectedItem(cmbTxCdcss, ComboxUtil.ComboFieldType.Value, m_CH.TxPLDpl.ToString());
                Glob.Comb.SetSelectedItem(cmbTxCtcss, ComboxUtil.ComboFieldType.Value, m_CH.TxPLDpl.ToString());
                Glob.Comb.SetSelectedItem(cmbUrgSys, ComboxUtil.ComboFieldType.Value, m_CH.UrgencySys.ToString());
                // The handler is called directly because before Shown it is not attached. The call
                // sets m_chType to Analog and enables the analog box, disabling the digital one.
                Glob.Comb.SetSelectedItem(cmbChType, ComboxUtil.ComboFieldType.Value, ((int)ChannelType.Analog).ToString());
                cmbChType_SelectedIndexChanged(cmbChType, EventArgs.Empty);
                chkAlarmConfirm.Checked = m_CH.GetSQLAlarm(EmAnalogSQLAndAlarm.UrgencyAlarmConfirm) == 1;
                chkUrgAlarm.Checked = m_CH.GetSQLAlarm(EmAnalogSQLAndAlarm.UrgencyAlarm) == 1;
                chkUrgCall.Checked = m_CH.GetSQLAlarm(EmAnalogSQLAndAlarm.UrgencyCall) == 1;

                SRadio radio = MainFrm.CurrRadio;
                // The scan list is not part of the channel struct. It lives in the per-channel
                // supply object, keyed by zone and channel number.
                SChannelSupplyObj csObj = radio.GetChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo);
                Glob.Comb.SetSelectedItem(cmbScanList, ComboxUtil.ComboFieldType.Value , csObj.ScanListCh.ToString());

                Glob.Comb.SetSelectedItem(cmbPtt, ComboxUtil.ComboFieldType.Value, m_CH.Contact.ToString());
                CmbCtrlSelectedIndexChanged(cmbRxSqType, EventArgs.Empty);
                CmbCtrlSelectedIndexChanged(cmbTxSqType, EventArgs.Empty);

                Glob.CheckComboxexNullSelection(cmbAccessWay, cmbBandWidth, cmbPtt, cmbScanList, cmbUrgSys);
            }
            catch (Exception ex)
            {
                Log.Warn("SetAnaCH:" + ex.Message);
            }
            // Clearing the guard here means the StoreViews call writes the loaded values straight
            // back, including any value a combo could not select.
            m_isAssign = false;
            StoreViews();
        }

        /// <summary>
        /// Copies the controls into the current channel, stores it in MainFrm.CurrRadio, syncs the
        /// tree node and notifies the channel manager. It does nothing while no channel is loaded
        /// (ChannelNo 0), while m_isAssign is true, or while ViewMng reports IsOnChanging.
        /// </summary>
        private void StoreViews()
        {
            if (m_chType == ChannelType.Digital)
            {
                if (m_CHDig.ChannelNo == 0) return;
                gboxAna.Enabled = false;
                byte nValue = 0;
                if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
                {
                    SRadio radio = MainFrm.CurrRadio;
                    m_CHDig.ChannelAlias = txtChanName.Text;
                    double dbValue = 0;
                    // A failed parse leaves 0. The frequency is stored as the 8 bytes of the
                    // double from BitConverter, in machine byte order.
                    double.TryParse(txtRxFreq.Text, out dbValue);
                    m_CHDig.RxFreq = BitConverter.GetBytes(dbValue);
                    double.TryParse(txtTxFreq.Text, out dbValue);
                    m_CHDig.TxFreq = BitConverter.GetBytes(dbValue);

                    // byte.TryParse yields 0 for unparsable or over-255 values, so an empty or
                    // "None" selection stores 0.
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbContact), out nValue);
                    m_CHDig.DefContact = nValue;
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbAccessWay), out nValue);
                    m_CHDig.SetAnalogOtherProp(EmDigOtherProp.MAS, nValue);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbPwr), out nValue);
                    m_CHDig.SetAnalogOtherProp(EmDigOtherProp.PowerLv, nValue);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbShortMsgType), out nValue);
                    m_CHDig.SetAnalogOtherProp(EmDigOtherProp.ShortMsgType, nValue);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbPCallType), out nValue);
                    m_CHDig.SetAnalogOtherProp(EmDigOtherProp.PCallWay, nValue);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbUrgSys), out nValue);
                    m_CHDig.UrgencySys = nValue;
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbContact), out nValue);
                    m_CHDig.DefContact = nValue;
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbScanList), out nValue);
                    // The scan list is saved through the supply object and stored separately,
                    // before the channel itself.
                    SChannelSupplyObj csObj = radio.GetChannelSupply(m_Zn.ZoneNo, m_CHDig.ChannelNo);
                    csObj.ScanListCh = nValue;
                    radio.StoreChannelSupply(m_Zn.ZoneNo, m_CHDig.ChannelNo, csObj);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbZJSlot), out nValue);
                    m_CHDig.SetScanCCode(EmScanCCode.TrunkSolt, nValue);
                    // The decimal value is cast to byte. The designer range of 0 to 15 keeps it
                    // inside a byte.
                    m_CHDig.SetScanCCode(EmScanCCode.RxCCode, (byte)nupdCCode.Value);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbGroupCall), out nValue);
                    m_CHDig.SetGCallAlarm(EmDigGCallAndAlarm.Groups, nValue);
                    nValue = chkUrgAlarm.Checked == true ? (byte)1 : (byte)0;
                    m_CHDig.SetGCallAlarm(EmDigGCallAndAlarm.UrgencyAlarm, nValue);
                    nValue = chkAlarmConfirm.Checked == true ? (byte)1 : (byte)0;
                    m_CHDig.SetGCallAlarm(EmDigGCallAndAlarm.UrgencyAlarmConfirm, nValue);
                    nValue = chkUrgCall.Checked == true ? (byte)1 : (byte)0;
                    m_CHDig.SetGCallAlarm(EmDigGCallAndAlarm.UrgencyCall, nValue);

                    // Glob.StoreChannel returns the updated radio and may replace m_Zn through
                    // ref. It runs before the tree update, so the parent node's Tag gets the
                    // updated zone.
                    MainFrm.CurrRadio = Glob.StoreChannel(radio, ref m_Zn, m_CHDig);

                    if (m_Mn is TreeNode)
                    {
                        TreeNode node = m_Mn as TreeNode;
                        node.Tag = m_CHDig;
                        node.Text = m_CHDig.ChannelAlias;
                        node.Parent.Tag = m_Zn;
                    }
                    // Tells listeners of m_DiglChaMnt that a digital channel changed.
                    Glob.m_DiglChaMnt.DoChange(null);
                }
            }
            else
            {
                if (this.m_CH.ChannelNo == 0) return;
                byte nValue = 0;
                if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
                {
                    SRadio radio = MainFrm.CurrRadio;
                    m_CH.ChannelAlias = txtChanName.Text;
                    double dbValue = 0;
                    double.TryParse(txtRxFreq.Text, out dbValue);
                    m_CH.RxFreq = BitConverter.GetBytes(dbValue);
                    double.TryParse(txtTxFreq.Text, out dbValue);
                    m_CH.TxFreq = BitConverter.GetBytes(dbValue);

                    // The supply object is fetched before the scan list is parsed and is stored
                    // right after, so the scan list reaches the radio before the channel does.
                    SChannelSupplyObj csObj = radio.GetChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbPtt), out nValue);
                    m_CH.Contact = nValue;
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbScanList), out nValue);
                    csObj.ScanListCh = nValue;
                    radio.StoreChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo, csObj);

                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbAccessWay), out nValue);
                    m_CH.SetAnalogOtherProp(EmAnalogOtherProp.MAS, nValue);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbBandWidth), out nValue);
                    m_CH.SetAnalogOtherProp(EmAnalogOtherProp.BandWidth, nValue);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbPwr), out nValue);
                    m_CH.SetAnalogOtherProp(EmAnalogOtherProp.PowerLv, nValue);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbTxSqType), out nValue);
                    m_CH.SetAnalogOtherProp(EmAnalogOtherProp.TxSQLMode, nValue);
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbUrgSys), out nValue);
                    m_CH.UrgencySys = nValue;
                    byte.TryParse(Glob.Comb.GetSelectedValue(cmbRxSqType), out nValue);
                    // The receive squelch mode lives in the SQL/alarm field, while the transmit
                    // mode lives in the other-properties field. The switches below read them back
                    // from m_CH after they are set here.
                    m_CH.SetSQLAlarm(EmAnalogSQLAndAlarm.RxSQLMode, nValue);

                    m_CH.SetSQLAlarm(EmAnalogSQLAndAlarm.UrgencyAlarm, chkUrgAlarm.Checked == true ? (byte)1 : (byte)0);
                    m_CH.SetSQLAlarm(EmAnalogSQLAndAlarm.UrgencyAlarmConfirm, chkAlarmConfirm.Checked == true ? (byte)1 : (byte)0);
                    m_CH.SetSQLAlarm(EmAnalogSQLAndAlarm.UrgencyCall, chkUrgCall.Checked == true ? (byte)1 : (byte)0);

                    // Receive mode 1 takes the CTCSS list, modes 2 and 4 take the CDCSS list, and
                    // any other mode stores 0. For example, mode 2 with cmbRxCdcss on value "17"
                    // stores RxPLDpl 17.
                    switch (m_CH.GetSQLAlarm(EmAnalogSQLAndAlarm.RxSQLMode))
                    {
                        case 1:
                            byte.TryParse(Glob.Comb.GetSelectedValue(cmbRxCtcss), out nValue);
                            m_CH.RxPLDpl = nValue;
                            break;
                        case 2:
                        case 4:
                            byte.TryParse(Glob.Comb.GetSelectedValue(cmbRxCdcss), out nValue);
                            m_CH.RxPLDpl = nValue;
                            break;
                        default:
                            m_CH.RxPLDpl = 0;
                            break;
                    }
                    // Same rule for transmit, driven by the TxSQLMode just stored from
                    // cmbTxSqType.
                    switch (m_CH.GetAnalogOtherProp(EmAnalogOtherProp.TxSQLMode))
                    {
                        case 1:
                            byte.TryParse(Glob.Comb.GetSelectedValue(cmbTxCtcss), out nValue);
                            m_CH.TxPLDpl = nValue;
                            break;
                        case 2:
                        case 4:
                            byte.TryParse(Glob.Comb.GetSelectedValue(cmbTxCdcss), out nValue);
                            m_CH.TxPLDpl = nValue;
                            break;
                        default:
                            m_CH.TxPLDpl = 0;
                            break;
                    }
                    
                    // Same order as the digital branch: store into the radio first, then mirror
                    // into the tree node, then notify m_AnalChaMnt.
                    MainFrm.CurrRadio = Glob.StoreChannel(radio, ref m_Zn, m_CH);

                    if (m_Mn is TreeNode)
                    {
                        TreeNode node = m_Mn as TreeNode;
                        node.Tag = m_CH;
                        node.Text = m_CH.ChannelAlias;
                        node.Parent.Tag = m_Zn;
                    }
                    Glob.m_AnalChaMnt.DoChange(null);
                }
            }
        }

        /// <summary>
        /// Form.Shown fires only on the first display, so each handler is attached once. Loads that
        /// run before this point never trigger writes through these handlers.
        /// </summary>
        private void WfmAnalog_Shown(object sender, EventArgs e)
        {
            cmbAccessWay.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbBandWidth.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbPtt.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbRxSqType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbRxCtcss.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbRxCdcss.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbTxSqType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbTxCtcss.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbTxCdcss.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbContact.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbGroupCall.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbPCallType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbPwr.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbScanList.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbShortMsgType.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbUrgSys.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            cmbZJSlot.SelectedIndexChanged += new EventHandler(CmbCtrlSelectedIndexChanged);
            // The name box writes back on every keystroke, while the frequency boxes write back
            // only when they lose focus.
            txtChanName.TextChanged += new EventHandler(TxtCtrlChanged);
            txtRxFreq.LostFocus += new EventHandler(txtRxFreq_LostFocus);
            txtTxFreq.LostFocus += new EventHandler(txtRxFreq_LostFocus);
            chkAlarmConfirm.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            chkUrgAlarm.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            chkUrgCall.CheckedChanged += new EventHandler(ChkCtrlCheckedChanged);
            cmbChType.SelectedIndexChanged += new EventHandler(cmbChType_SelectedIndexChanged);
        }

        /// <summary>
        /// Sets m_chType from the selected value and swaps which group box is enabled. A parse
        /// failure leaves 0.
        /// </summary>
        private void cmbChType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int nValue = 0;
            int.TryParse(Glob.Comb.GetSelectedValue(cmbChType), out nValue);
            m_chType = (ChannelType)nValue;
            if (m_chType == ChannelType.Analog)
            {
                this.gboxAna.Enabled = true;
                this.gboxDig.Enabled = false;
            }
            else
            {
                this.gboxAna.Enabled = false;
                this.gboxDig.Enabled = true;
                // Only a switch away from Analog made outside a load is announced. Switching back
                // to Analog raises nothing.
                if (!m_isAssign && ChannelChanged != null) ChannelChanged(this, new ChanChangedEventArgs(nValue));
            }
        }

        /// <summary>
        /// Shared by both frequency boxes. It normalizes the text through Glob.HandleFrequency with
        /// five decimals, then saves. A non-numeric entry becomes 0 first. Setting Text here does
        /// not re-enter, because the frequency boxes are not wired to TextChanged.
        /// </summary>
        void txtRxFreq_LostFocus(object sender, EventArgs e)
        {
            double dbValue = 0;
            if (sender == this.txtTxFreq)
            {
                double.TryParse(txtTxFreq.Text, out dbValue);
                txtTxFreq.Text = Glob.HandleFrequency(dbValue).ToString("f5");
            }
            else if (sender == this.txtRxFreq)
            {
                double.TryParse(txtRxFreq.Text, out dbValue);
                txtRxFreq.Text = Glob.HandleFrequency(dbValue).ToString("f5");
            }
            StoreViews();
        }

        /// <summary>
        /// In this class only txtChanName is attached to this handler, so the frequency branches do
        /// not run from here, and a name edit just calls StoreViews.
        /// </summary>
        void TxtCtrlChanged(object sender, EventArgs e)
        {
            double dbValue = 0;
            if (sender == this.txtTxFreq)
            {
                double.TryParse(txtTxFreq.Text, out dbValue);
                txtTxFreq.Text = Glob.HandleFrequency(dbValue).ToString("f5");
            }
            else if (sender == this.txtRxFreq)
            {
                double.TryParse(txtRxFreq.Text, out dbValue);
                txtRxFreq.Text = Glob.HandleFrequency(dbValue).ToString("f5");
            }
            StoreViews();
        }

        /// <summary>
        /// Every wired combo saves the whole channel through StoreViews, whichever field changed.
        /// </summary>
        void CmbCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void ChkCtrlCheckedChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// Rebuilds the control texts and all lookup lists in the new language.
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // The current guard is saved and then forced on, so the selection changes caused by
            // rebuilding do not write back. It is restored afterwards rather than set to false, so
            // a language change during a load does not end that load's guard.
            bool assign = m_isAssign;
            m_isAssign = true;
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmAnalog));
            ComboBox[] lc = { cmbBandWidth, cmbZJSlot, cmbPwr, cmbAccessWay, cmbShortMsgType, cmbPCallType, cmbChType, cmbRxSqType, cmbRxCtcss, cmbTxCtcss, cmbRxCdcss, cmbTxCdcss, cmbTxSqType };
            // Combos and keys are paired by position, 13 of each. Here cmbAccessWay is rebuilt
            // from "AnaAccessWay".
            Glob.UpdateCombobox(lc, "BandWidth", "DigZJSlot", "TPower", "AnaAccessWay", "ShortMsgType", "PCallWay", "ChannelType", "RXSqlMode", "CTCSSCode", "CTCSSCode", "CDCSSCode", "CDCSSCode", "RXSqlMode");
            Glob.ConstructPttIDList(cmbPtt);
            Glob.ConstructUrgSys(cmbUrgSys);
            Glob.ConstructScanList(cmbScanList);
            m_isAssign = assign;
        }
    }
}
