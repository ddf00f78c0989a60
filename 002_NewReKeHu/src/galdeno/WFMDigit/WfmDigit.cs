/*
 * Edits one digital channel of the current radio. SetDigChannel copies a channel record, its
 * per-channel supplementary data and its encryption entry into the controls. StoreViews parses the
 * controls back into those three places, saves them through Glob.StoreChannel and notifies the
 * channel and zone monitors. The inherited m_isAssign flag stays true while controls are filled,
 * so change events raised during loading do not write half-loaded values back. The constructor
 * subscribes to global monitors so lookup lists are rebuilt when other views change them, and the
 * FormClosed handler removes every one of those subscriptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Core.Commons;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components.ComboxUtil;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.Internal;
using JCommon;

namespace ZENTANIX
{
    #region 指定并改变事件的委托

    /// <summary>
    /// 模拟设置散发改变事件的类
    /// </summary>
    public class ChanChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Channel type code carried by ChannelChanged; in this file it is raised only with 0, read
        /// from the cmbChType selection.
        /// </summary>
        public readonly int type;

        /// <summary>
        /// 指定并改变事件的委托构造
        /// </summary>
        /// <param name="i"></param>
        public ChanChangedEventArgs(int i)
        {
            type = i;
        }
    }

    #endregion
    /// <summary>
    /// 数字通道设置
    /// </summary>
    public partial class WfmDigit : WfmBase
    {
        /// <summary>
        /// Channel record being edited. SetDigChannel and WfmDigit_ViewElementChanged replace it,
        /// and StoreViews fills it from the controls. Its ChannelNo is 1-based where it indexes the
        /// encryption table, and a value of 0 makes StoreViews write nothing.
        /// </summary>
        private SDigitalChannel m_CH;
        /// <summary>
        /// Zone the channel belongs to, set through SetZone. Its 1-based ZoneNo selects the
        /// supplementary data, the encryption row and the zone sent to the zone monitor, and
        /// Glob.StoreChannel may replace it through ref.
        /// </summary>
        private SZone m_Zn;
        /// <summary>
        /// Display node for the channel. When it is a TreeNode, StoreViews updates its Tag and Text
        /// and its parent's Tag; any other object, or null, is ignored.
        /// </summary>
        private object m_Mn;
        /// <summary>
        /// True only while m_LangMnt_ViewElementChanged rebuilds the combos, so that
        /// cmbChType_SelectedIndexChanged does not treat the rebuilt selection as the user choosing
        /// a channel type.
        /// </summary>
        bool m_UILangChanged = false;

        public event EventHandler<ChanChangedEventArgs> ChannelChanged;

        public WfmDigit()
        {
            // Stays true until SetDigChannel finishes, so selection events raised while the combos
            // are built cannot run StoreViews against an empty channel.
            m_isAssign = true;
            InitializeComponent();
            // Each combo is filled from a list named by the key. m_LangMnt_ViewElementChanged
            // rebuilds the same combos with the same keys, matched by position.
            Glob.Comb.ConstructCombox(cmbBandWidth, "BandWidth", false);
            Glob.Comb.ConstructCombox(cmbZJSlot, "DigZJSlot", false);
            Glob.Comb.ConstructCombox(cmbPwr, "TPower", false);
            Glob.Comb.ConstructCombox(cmbAccessWay, "AccessWay", false);
            Glob.Comb.ConstructCombox(cmbShortMsgType, "ShortMsgType", false);
            Glob.Comb.ConstructCombox(cmbPCallType, "PCallWay", false);
            Glob.Comb.ConstructCombox(cmbChType, "ChannelType", false);

            try
            {
                // A failure while reading the current radio is only logged, so the form still
                // opens with whatever lists were built before the exception.
                RefreshCallItems();
                RefreshGroupLists();
                ConstructChannelEncrypt();
            }
            catch (Exception ex)
            {
                Log.Warn("DigitCH.Construct:", ex);
            }


            // The ViewMng handler reloads this channel when radio data is replaced. Each of the
            // other monitors rebuilds one lookup list, re-checks both frequencies, or reapplies
            // whether TX can be edited.
            ViewMng.GetInstance().ViewElementChanged += WfmDigit_ViewElementChanged;
            Glob.m_DigCallMnt.ViewElementChanged += m_DigCallMnt_ViewElementChanged;
            Glob.m_AlamSysMnt.ViewElementChanged += m_AlamSysMnt_ViewElementChanged;
            Glob.m_GrpListMnt.ViewElementChanged += m_GrpListMnt_ViewElementChanged;
            Glob.m_ScanMnt.ViewElementChanged += m_ScanMnt_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;
            Glob.m_FreqRangeMnt.ViewElementChanged += m_FreqRangeMnt_ViewElementChanged;
            Glob.m_ChEncrypt.ViewElementChanged += m_ChEncrypt_ViewElementChanged;
            Glob.TXFrequencyEnableMnt.ViewElementChanged += TXFrequencyEnableMnt_ViewElementChanged;

            // These options are hidden but still loaded and saved, so their stored flags
            // round-trip unchanged through SetDigChannel and StoreViews.
            chkAlarmConfirm.Visible = chkUrgCall.Visible = false;//模拟设置暂隐藏

            // The slot combo is hidden as well. StoreViews still writes back its selection, which
            // SetDigChannel took from the channel's T_S value.
            label5.Visible = cmbZJSlot.Visible = false;
            // The transmit frequency is editable only while Glob.ALLOW_CH_FREQ is set.
            // TXFrequencyEnableMnt_ViewElementChanged reapplies this when the setting changes.
            this.txtTxFreq.ReadOnly = !Glob.ALLOW_CH_FREQ;

            // Reports the closing to Glob.FrmClosed, then detaches from all nine global events
            // subscribed above, so the closed form is no longer referenced or updated by them.
            FormClosed += (s, e) =>
            {
                Glob.FrmClosed.DoChange(this);
                ViewMng.GetInstance().ViewElementChanged -= WfmDigit_ViewElementChanged;
                Glob.TXFrequencyEnableMnt.ViewElementChanged -= TXFrequencyEnableMnt_ViewElementChanged;
                Glob.m_ChEncrypt.ViewElementChanged -= m_ChEncrypt_ViewElementChanged;
                Glob.m_DigCallMnt.ViewElementChanged -= m_DigCallMnt_ViewElementChanged;
                Glob.m_AlamSysMnt.ViewElementChanged -= m_AlamSysMnt_ViewElementChanged;
                Glob.m_GrpListMnt.ViewElementChanged -= m_GrpListMnt_ViewElementChanged;
                Glob.m_ScanMnt.ViewElementChanged -= m_ScanMnt_ViewElementChanged;
                Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;
                Glob.m_FreqRangeMnt.ViewElementChanged -= m_FreqRangeMnt_ViewElementChanged;
            };
        }

        private void m_FreqRangeMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
           
            // Re-runs the lost-focus validation on both boxes against the new frequency range. A
            // value that is no longer legal reverts to the stored one; a legal one is normalised
            // and saved.
            txtRxFreq_LostFocus(txtRxFreq, e);
            txtRxFreq_LostFocus(txtTxFreq, e);
        }

        private void m_ChEncrypt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ConstructChannelEncrypt();
        }

        private void TXFrequencyEnableMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // Only the read-only state changes here. A value already in the box stays until the
            // box loses focus, where it reverts if editing is disabled.
            this.txtTxFreq.ReadOnly = !Glob.ALLOW_CH_FREQ;
        }

        /// <summary>
        /// 构造加密列表
        /// </summary>
        private void ConstructChannelEncrypt()
        {
            // Builds the encryption list from the current radio. Key "255" means none, and keys
            // "1" to "N" stand for code slots 0 to N-1, where N is the length of EncryptCodes. For
            // example, with 3 codes the keys are 255, 1, 2 and 3.
            SRadio radio = MainFrm.CurrRadio;
            List<DictionaryEntry> encryptLst = new List<DictionaryEntry>();
            encryptLst.Add(new DictionaryEntry("255", MainFrm.UICulture == "en-US" ? "None" : "无"));
            for (int i = 0; i < radio.EncryptChannel.EncryptCodes.Length; i++)
            {
                encryptLst.Add(new DictionaryEntry((i + 1).ToString(), (i + 1)));
            }
            // Binding the new list replaces the choices and can raise SelectedIndexChanged, which
            // is wired to StoreViews. Outside of loading, that writes the new selection into the
            // encryption table.
            this.cmbEncrypt.DataSource = encryptLst;
            this.cmbEncrypt.DisplayMember = "Value";
            this.cmbEncrypt.ValueMember = "Key";
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // The flag is set before the rebuild and cleared in finally, so an exception during
            // the language switch cannot leave channel-type changes suppressed.
            m_UILangChanged = true;
            try
            {
                ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDigit));

                // The combo array and the key names are matched by position, as in the
                // constructor; the alarm-system and scan lists are rebuilt as well.
                ComboBox[] arr = new ComboBox[] { cmbBandWidth, cmbZJSlot, cmbPwr, cmbAccessWay, cmbShortMsgType, cmbPCallType, cmbChType };
                Glob.UpdateCombobox(arr, "BandWidth", "DigZJSlot", "TPower", "AccessWay", "ShortMsgType", "PCallWay", "ChannelType");
                Glob.ConstructUrgSys(cmbUrgSys);
                Glob.ConstructScanList(cmbScanList);
            }
            finally
            {
                m_UILangChanged = false;
            }
        }

        void m_ScanMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            Glob.ConstructScanList(cmbScanList);
        }

        void m_GrpListMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            RefreshGroupLists();
        }

        void m_AlamSysMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            Glob.ConstructUrgSys(cmbUrgSys);
        }

        void m_DigCallMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            RefreshCallItems();
        }

        /// <summary>
        /// 关闭当前通道数据
        /// </summary>
        public void CloseCurrentData()
        {
            // Detaches the form from its tree node and replaces the record with a new default one.
            // With m_isAssign set, StoreViews writes nothing until SetDigChannel loads a channel
            // again.
            m_Mn = null;
            m_CH = new SDigitalChannel();
            m_isAssign = true;
        }

        /// <summary>
        /// 刷新组列表数据
        /// </summary>
        private void RefreshGroupLists()
        {
            // The previous selection is restored below by matching the shown group name, because
            // the keys depend on group positions.
            string curValue = Glob.Comb.GetSelectedValue(cmbGroupCall);
            string curText = Glob.Comb.GetSelectedText(cmbGroupCall);
            try
            {
                SRadio radio = MainFrm.CurrRadio;
                List<DictionaryEntry> callLst = new List<DictionaryEntry>();
                callLst.Add(new DictionaryEntry("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int i = 0; i < radio.Groups.Length; i++)
                {
                    // Groups whose name is empty once NUL padding is removed are left out, but
                    // each kept entry's key stays its 1-based position. For example, if only
                    // groups 1 and 3 have names, the keys are 0, 1 and 3.
                    if (!string.IsNullOrEmpty(Glob.Encoding.GetString(radio.Groups[i].GroupName).Replace("\0", "")))
                    {
                        // The display text is the decoded name as it is, without stripping the
                        // padding.
                        callLst.Add(new DictionaryEntry((i + 1), Glob.Encoding.GetString(radio.Groups[i].GroupName)));
                    }
                }
                cmbGroupCall.DataSource = callLst;
                cmbGroupCall.DisplayMember = "value";
                cmbGroupCall.ValueMember = "key";

                int gNameCount = 0; //不为空的组名记数
                // Finds the first group whose decoded name equals the previously shown text and
                // reselects its key. If none matches, the loop runs to the end and the None entry
                // is chosen below.
                for (gNameCount = 0; gNameCount < radio.Groups.Length; gNameCount++)
                {
                    if (curText == Glob.Encoding.GetString(radio.Groups[gNameCount].GroupName))
                    {
                        Glob.Comb.SetSelectedItem(cmbGroupCall, ComboFieldType.value, (gNameCount + 1).ToString());
                        break;
                    }
                }

                if (gNameCount == radio.Groups.Length)
                {
                    Glob.Comb.SetSelectedItem(cmbGroupCall, ComboFieldType.value, "0");
                }
                // Covers the case where SetSelectedItem finds nothing, so the combo is never left
                // without a selection.
                if (cmbGroupCall.SelectedIndex == -1)
                {
                    cmbGroupCall.SelectedIndex = 0;
                }
            }
            catch { //异常后置
            }
        }

        /// <summary>
        /// 刷新呼叫对象数据
        /// </summary>
        private void RefreshCallItems()
        {
            // After the rebuild, the same contact key is selected again, falling back to None when
            // that contact is gone.
            string curValue = Glob.Comb.GetSelectedValue(cmbContact);
            try
            {
                cmbContact.DataSource = null;
                List<DictionaryEntry> callLst = new List<DictionaryEntry>();
                SRadio radio = MainFrm.CurrRadio;
                callLst.Add(new DictionaryEntry("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int i = 0; i < radio.ContactList.Length; i++)
                {
                    // The contact table is read as ending at the first entry with CallType 0 or
                    // CttIndex 0; no entry after it is shown.
                    if (radio.ContactList[i].CallType == 0 || radio.ContactList[i].CttIndex == 0) break;
                    // Only call types 4 through 11 are offered. The key is the contact's own
                    // CttIndex rather than its position, and that is the value StoreViews saves as
                    // DefContact.
                    if (4 <= radio.ContactList[i].CallType && radio.ContactList[i].CallType <= 11)
                    {
                        callLst.Add(new DictionaryEntry(radio.ContactList[i].CttIndex, radio.ContactList[i].ContactName));
                    }
                }
                cmbContact.DataSource = callLst;
                cmbContact.DisplayMember = "value";
                cmbContact.ValueMember = "key";
                Glob.Comb.SetSelectedItem(cmbContact, ComboFieldType.value, curValue);

                if (cmbContact.SelectedIndex == -1)
                {
                    cmbContact.SelectedIndex = 0;
                }
            }
            catch { //异常后置
            }
        }

        /// <summary>
        /// 设置当前数字通道所属区域数据
        /// </summary>
        /// <param name="zone">区域数据</param>
        public void SetZone(SZone zone)
        {
            // SetDigChannel, StoreViews and the ViewMng handler all read m_Zn.ZoneNo, so this must
            // be called before a channel is loaded.
            m_Zn = zone;
        }

        /// <summary>
        /// 设置树节点
        /// </summary>
        /// <param name="mn"></param>
        public void SetChanelMnnd(object mn)
        {
            // After each save, StoreViews updates this node's text and tags when it is a TreeNode.
            m_Mn = mn;
        }

        /// <summary>
        /// 视图改变
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void WfmDigit_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            //如果是删除操作则要更新通道显示数据
            SRadio radio = (SRadio)e.Element;
            // The channel is reloaded only if the zone with the same ZoneNo holds a slot with this
            // ChannelNo and a non-empty alias; otherwise the form keeps showing its current data.
            for (int j = 0; j < radio.ZoneList.Zones.Length; j++)
            {
                if (m_Zn.ZoneNo == radio.ZoneList.Zones[j].ZoneNo)
                {
                    for (int i = 0; i < radio.ZoneList.Zones[j].Channels.Length; i++)
                    {
                        // Each slot's raw bytes are decoded into an SDigitalChannel before the
                        // comparison; the first match ends the search within this zone.
                        SDigitalChannel egStr = (SDigitalChannel)BytesConverter.BytesToStuct(radio.ZoneList.Zones[j].Channels[i].ChanDatas, typeof(SDigitalChannel));
                        if (!string.IsNullOrEmpty(egStr.ChannelAlias) && egStr.ChannelNo == m_CH.ChannelNo)
                        {
                            m_CH = egStr;
                            //更新当前数字通道数据
                            this.SetDigChannel(m_CH);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 设置数字通道数据
        /// </summary>
        /// <param name="channel">数字通道数据</param>
        public void SetDigChannel(SDigitalChannel channel)
        {
            // Blocks StoreViews while the controls are filled. cmbChType's handler is detached so
            // that selecting type 1 below cannot raise ChannelChanged.
            m_isAssign = true;
            this.cmbChType.SelectedIndexChanged -= cmbChType_SelectedIndexChanged;
            try
            {
                m_CH = channel;
                //all
                txtChanName.Text = m_CH.ChannelAlias;
                // Stored frequencies go through Channel.ConvertFreq and Glob.HandleFrequency and
                // are shown with five decimals, the same format the validation handlers write
                // back.
                txtRxFreq.Text = Glob.HandleFrequency(Channel.ConvertFreq(m_CH.RxFreq)).ToString("f5");
                txtTxFreq.Text = Glob.HandleFrequency(Channel.ConvertFreq(m_CH.TxFreq)).ToString("f5");

                //refresh
                Glob.ConstructScanList(cmbScanList);
                // The lists are rebuilt from the current radio before any value is selected, so
                // the channel's keys can be found in them.
                RefreshCallItems();
                Glob.ConstructUrgSys(cmbUrgSys);
                RefreshGroupLists();
                this.ConstructChannelEncrypt();

                // The scan list and the auto-scan, receive-only, talk-around and VOX flags are not
                // kept in the channel record. They live in a supplementary object held by the
                // radio, looked up by zone and channel number.
                SChannelSupplyObj scso = MainFrm.CurrRadio.GetChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo);

                //channel
                Glob.Comb.SetSelectedItem(cmbScanList, ComboFieldType.value, scso.ScanListCh.ToString());
                chkAutoScan.Checked = scso.GetAuScanFlag(AuScanFlagType.AutoScan);
                chkReceiveOnly.Checked = scso.GetAuScanFlag(AuScanFlagType.ReviceOnly);
                chkTalkAround.Checked = scso.GetAuScanFlag(AuScanFlagType.TalkAround);
                chkVOX.Checked = scso.GetAuScanFlag(AuScanFlagType.VOX);

                //scan
                byte colorCode = m_CH.GetScanCCode(EmScanCCode.ColourCode);
                // A color code outside the spin box range of 0 to 15 is shown as the minimum. For
                // example, a stored 20 shows as 0, and the StoreViews call at the end of this
                // method then saves 0.
                nupdCCode.Value = colorCode >= nupdCCode.Minimum && colorCode <= nupdCCode.Maximum ? colorCode : nupdCCode.Minimum;
                Glob.Comb.SetSelectedItem(cmbZJSlot, ComboFieldType.value, m_CH.GetScanCCode(EmScanCCode.T_S).ToString());

                //gCall&alarm & deny
                Glob.Comb.SetSelectedItem(cmbGroupCall, ComboFieldType.value, m_CH.GetSQLAlarm(EmDigGCallAndAlarm.GroupCall).ToString());
                chkUrgAlarm.Checked = m_CH.GetSQLAlarm(EmDigGCallAndAlarm.AlarmSel) == 1;
                chkAlarmConfirm.Checked = m_CH.GetSQLAlarm(EmDigGCallAndAlarm.AlarmSelConfirm) == 1;
                chkUrgCall.Checked = m_CH.GetSQLAlarm(EmDigGCallAndAlarm.UrgencyCallIndicate) == 1;

                //other
                Glob.Comb.SetSelectedItem(cmbContact, ComboFieldType.value, m_CH.DefContact.ToString());
                Glob.Comb.SetSelectedItem(cmbUrgSys, ComboFieldType.value, m_CH.UrgencySys.ToString());

                Glob.Comb.SetSelectedItem(cmbPwr, ComboFieldType.value, m_CH.GetAnalogOtherProp(EmDigOtherProp.BPower).ToString());
                Glob.Comb.SetSelectedItem(cmbAccessWay, ComboFieldType.value, m_CH.GetAnalogOtherProp(EmDigOtherProp.AccessWay).ToString());
                Glob.Comb.SetSelectedItem(cmbShortMsgType, ComboFieldType.value, m_CH.GetAnalogOtherProp(EmDigOtherProp.ShortMsgType).ToString());
                Glob.Comb.SetSelectedItem(cmbPCallType, ComboFieldType.value, m_CH.GetAnalogOtherProp(EmDigOtherProp.PCallType).ToString());
                // Channel type is always shown as 1 here, whatever the record holds; only a later
                // change to 0 raises ChannelChanged.
                Glob.Comb.SetSelectedItem(cmbChType, ComboFieldType.value, (1).ToString()); //1:模式

                //encrypt
                if (m_Zn.ZoneNo != 0)
                {
                    // The table keeps 255 for none and a 0-based code index otherwise, while the
                    // combo keys are 1-based, so the index is shifted up by one; stored 0 selects
                    // key "1". Zone 0 is skipped because ZoneNo - 1 would not be a valid row.
                    Glob.Comb.SetSelectedItem(this.cmbEncrypt, ComboFieldType.value,
                        (MainFrm.CurrRadio.ChEncryptCode.ZoneCodes[this.m_Zn.ZoneNo - 1].ChannelCode[m_CH.ChannelNo - 1] == 255 ?
                        MainFrm.CurrRadio.ChEncryptCode.ZoneCodes[this.m_Zn.ZoneNo - 1].ChannelCode[m_CH.ChannelNo - 1] :
                        MainFrm.CurrRadio.ChEncryptCode.ZoneCodes[this.m_Zn.ZoneNo - 1].ChannelCode[m_CH.ChannelNo - 1] + 1).ToString());
                }

                //unref events
                this.cmbChType.SelectedIndexChanged += new EventHandler(cmbChType_SelectedIndexChanged);

                //fons
                if (cmbEncrypt.SelectedIndex == -1) { cmbEncrypt.SelectedIndex = 0; }
                // Any combo whose key was not found falls back to its first entry, which is None
                // for the encryption, group and contact lists.
                if (cmbGroupCall.SelectedIndex == -1) { cmbGroupCall.SelectedIndex = 0; }
                if (cmbContact.SelectedIndex == -1) { cmbContact.SelectedIndex = 0; }
                if (cmbUrgSys.SelectedIndex == -1) { cmbUrgSys.SelectedIndex = 0; }
                if (cmbScanList.SelectedIndex == -1) { cmbScanList.SelectedIndex = 0; }

                // When TX editing is disabled, focus that enters the transmit box is moved to the
                // color-code box.
                this.txtTxFreq.GotFocus += (s,e)=>
                {
                    if (!Glob.ALLOW_CH_FREQ) {
                        this.nupdCCode.Focus();
                    }
                };
            }
            catch (Exception ex)
            {
                Log.Warn("SetDigCH:" + ex.Message);
            }

            // With loading finished, StoreViews runs once and saves the normalised control values,
            // such as a clamped color code or fallback selections, back into the radio.
            m_isAssign = false;
            StoreViews();
            //是否重新整理过信道（红外口写频，信道被清空后，整理并重载才能显示,指修改信道并存储之后通道类型改变)
            reAssignCh = true;
        }

        /// <summary>
        /// 存储当前界面数据到对象
        /// </summary>
        private void StoreViews()
        {
            // Channel number 0 has no slot, and the ChannelNo - 1 index into the encryption table
            // below would be negative.
            if (m_CH.ChannelNo == 0)//红外口配置时的情况
                return;
            byte byteVal = 0x00;
            // Nothing is written while controls are being loaded or while ViewMng reports a change
            // in progress.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                //all
                m_CH.ChannelAlias = txtChanName.Text;
                double tmp = 0;
                // Text that does not parse leaves 0. Frequencies are stored as the 8 bytes of the
                // double returned by BitConverter, in the machine's byte order.
                double.TryParse(txtRxFreq.Text, out tmp);
                m_CH.RxFreq = BitConverter.GetBytes(tmp);
                double.TryParse(txtTxFreq.Text, out tmp);
                m_CH.TxFreq = BitConverter.GetBytes(tmp);

                // If TryParse fails, byteVal becomes 0, so an empty or non-numeric combo key
                // writes 0 into the field.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbContact), out byteVal);
                m_CH.DefContact = byteVal;

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAccessWay), out byteVal);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.AccessWay, byteVal);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPwr), out byteVal);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.BPower, byteVal);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbShortMsgType), out byteVal);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.ShortMsgType, byteVal);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbPCallType), out byteVal);
                m_CH.SetAnalogOtherProp(EmDigOtherProp.PCallType, byteVal);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbUrgSys), out byteVal);
                m_CH.UrgencySys = byteVal;

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbContact), out byteVal);
                m_CH.DefContact = byteVal;

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbScanList), out byteVal); //扩展区->扫描列表
                // The supplementary object is read, changed and written back through
                // StoreChannelSupply, so only the scan list and the four flags are replaced.
                SChannelSupplyObj chSupp = radio.GetChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo);
                chSupp.ScanListCh = byteVal;
                chSupp.SetAuScanFlag(AuScanFlagType.AutoScan, chkAutoScan.Checked);
                chSupp.SetAuScanFlag(AuScanFlagType.ReviceOnly, chkReceiveOnly.Checked);
                chSupp.SetAuScanFlag(AuScanFlagType.TalkAround, chkTalkAround.Checked);
                chSupp.SetAuScanFlag(AuScanFlagType.VOX, chkVOX.Checked);
                radio.StoreChannelSupply(m_Zn.ZoneNo, m_CH.ChannelNo, chSupp);

                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbZJSlot), out byteVal);
                m_CH.SetScanCCode(EmScanCCode.T_S, byteVal);

                // The spin box keeps its value between 0 and 15, so the cast to byte cannot
                // overflow.
                m_CH.SetScanCCode(EmScanCCode.ColourCode, (byte)nupdCCode.Value);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbGroupCall), out byteVal);
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.GroupCall, byteVal);

                // Check boxes are stored as 1 or 0, matching the == 1 tests in SetDigChannel.
                byteVal = chkUrgAlarm.Checked ? (byte)1 : (byte)0;
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.AlarmSel, byteVal);

                byteVal = chkAlarmConfirm.Checked ? (byte)1 : (byte)0;
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.AlarmSelConfirm, byteVal);

                byteVal = chkUrgCall.Checked ? (byte)1 : (byte)0;
                m_CH.SetGCallAlarm(EmDigGCallAndAlarm.UrgencyCallIndicate, byteVal);

                //encrypt
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbEncrypt), out byteVal);
                // This reverses the mapping in SetDigChannel: key 255 stays 255 and key k is
                // stored as k - 1, so key "3" stores 2.
                radio.ChEncryptCode.ZoneCodes[(int)(this.m_Zn.ZoneNo - 1)].ChannelCode[(int)(m_CH.ChannelNo - 1)] = (byte)(byteVal == 255 ? 255 : byteVal - 1);


                //store
                MainFrm.CurrRadio = Glob.StoreChannel(radio, ref m_Zn, m_CH);

                //update display
                if (m_Mn is TreeNode)
                {
                    // Keeps the tree in step: the node shows the new alias, and the node and its
                    // zone node carry the saved objects.
                    TreeNode mn = m_Mn as TreeNode;
                    mn.Tag = m_CH;
                    mn.Text = m_CH.ChannelAlias;
                    mn.Parent.Tag = m_Zn;
                }
                // Notifies listeners that a digital channel changed, then passes the saved zone,
                // taken from index ZoneNo - 1 of the radio's zone list, to the zone monitor.
                Glob.m_DiglChaMnt.DoChange(null);
                Glob.m_ZoneMnt.DoChange(MainFrm.CurrRadio.ZoneList.Zones[m_Zn.ZoneNo - 1]);
            }
        }

        #region Events

        /// <summary>
        /// 业务操作 - 显示时订阅控件改变事件
        /// </summary>
        private void WfmDigit_Shown(object sender, EventArgs e)
        {
            //all
            txtChanName.TextChanged += TxtCtrlChanged;

            //calll
            cmbGroupCall.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            // These handlers are attached on Shown, so filling the controls during construction
            // does not reach StoreViews through them.
            cmbContact.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            cmbUrgSys.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;

            //deny
            chkUrgAlarm.CheckedChanged += ChkCtrlCheckedChanged;
            chkAlarmConfirm.CheckedChanged += ChkCtrlCheckedChanged;
            chkUrgCall.CheckedChanged += ChkCtrlCheckedChanged;

            //freq
            txtRxFreq.LostFocus += txtRxFreq_LostFocus;
            // Both frequency boxes share one lost-focus handler, which tells them apart by sender;
            // only the receive box has the Enter key handler.
            txtTxFreq.LostFocus += txtRxFreq_LostFocus;
            txtRxFreq.KeyDown += txtRxFreq_KeyDown;

            //pwr ctrl
            cmbAccessWay.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            cmbPwr.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            cmbPCallType.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            cmbShortMsgType.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;

            //scan
            cmbScanList.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            cmbZJSlot.SelectedIndexChanged += CmbCtrlSelectedIndexChanged;
            chkAutoScan.CheckedChanged += ChkCtrlCheckedChanged;
            chkTalkAround.CheckedChanged += ChkCtrlCheckedChanged;
            chkVOX.CheckedChanged += ChkCtrlCheckedChanged;
            chkReceiveOnly.CheckedChanged += ChkCtrlCheckedChanged;

            //其他,加密、随路信令 - 置换显示
            //注：加密和组呼暂时显示一个，随路信令暂时不显示
            label16.Top = label15.Top;
            // Moves the encryption combo into the place of the hidden call-type combo and moves
            // label16 up to label15's row, so no gap is left.
            cmbEncrypt.Location = cmbPCallType.Location;
            label15.Visible = cmbPCallType.Visible = false;
        }

        /// <summary>
        /// enter事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void txtRxFreq_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter, the receive frequency is checked at once. A legal value is normalised and,
            // once reAssignCh has been set by SetDigChannel, copied to the transmit box; an
            // illegal value reverts to the stored frequency.
            if (e.KeyCode == Keys.Return)
            {
                double tmp = 0;
                double.TryParse(txtRxFreq.Text, out tmp);
                if (Glob.FrequencyLegal(tmp))
                {
                    txtRxFreq.Text = Glob.HandleFrequency(tmp).ToString("f5");
                    if (reAssignCh)
                    {
                        txtTxFreq.Text = (Glob.HandleFrequency(tmp)).ToString("f5");//存储在当地，不上传无线电
                    }
                }
                else
                {
                    txtRxFreq.Text = (Glob.HandleFrequency(Channel.ConvertFreq(m_CH.RxFreq))).ToString("f5");//存储在当地，不上传无线电
                }
                // The lost-focus handler then validates again, makes TX follow RX when TX editing
                // is disabled, and saves.
                txtRxFreq_LostFocus(txtRxFreq, EventArgs.Empty);
            }
        }

        //reAssign 读回下传解析指标
        bool reAssignCh = false;
        /// <summary>
        /// 失去焦点事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void txtRxFreq_LostFocus(object sender, EventArgs e)
        {
            // Also called by the Enter handler and the frequency-range handler. A typed value is
            // kept only if Glob.FrequencyLegal accepts it; otherwise the stored frequency is shown
            // again.
            double tmp = 0;
            if (sender == txtTxFreq)//发射频率
            {
                //disable change tx - conn test
                if (Glob.ALLOW_CH_FREQ)
                {
                    double.TryParse(txtTxFreq.Text, out tmp);
                    if (Glob.FrequencyLegal(tmp))
                    {
                        txtTxFreq.Text = (Glob.HandleFrequency(tmp)).ToString("f5");
                    }
                    else
                    {
                        txtTxFreq.Text = (Glob.HandleFrequency(Channel.ConvertFreq(m_CH.TxFreq))).ToString("f5");
                    }
                }
                else
                {
                    // With TX editing disabled, a typed transmit value is thrown away and nothing
                    // is saved.
                    txtTxFreq.Text = (Glob.HandleFrequency(Channel.ConvertFreq(m_CH.TxFreq))).ToString("f5");
                    //disable store
                    return;
                }
            }
            else if (sender == txtRxFreq)//接收频率
            {
                double.TryParse(txtRxFreq.Text, out tmp);
                if (Glob.FrequencyLegal(tmp))
                {
                    txtRxFreq.Text = (Glob.HandleFrequency(tmp)).ToString("f5");
                }
                else
                {
                    // An illegal receive value brings back the stored one and skips the save, so
                    // the record stays as it was.
                    txtRxFreq.Text = (Glob.HandleFrequency(Channel.ConvertFreq(m_CH.RxFreq))).ToString("f5");
                    return;
                }
            }
            //disable change tx - conn test
            if (!Glob.ALLOW_CH_FREQ)
            {
                // With TX editing disabled, the transmit frequency always copies the receive
                // frequency before the save.
                txtTxFreq.Text = txtRxFreq.Text;
            }
            StoreViews();
        }

        /// <summary>
        /// 文本控件数据变化事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void TxtCtrlChanged(object sender, EventArgs e)
        {
            double tmp = 0;
            // Handles name edits and also the spin box's ValueChanged; a color-code change falls
            // straight through to StoreViews.
            if (sender == this.txtChanName)
            {
                //fix charLimit（中英文限制根据BIT长度而定）
                Encoding encoding = Glob.Encoding;
                string curChanAlias = txtChanName.Text;
                // The alias limit is 10 bytes in Glob.Encoding, not 10 characters. Below 10 bytes,
                // MaxLength grows by one so another character can be typed; with one byte per
                // letter, 9 letters give 9 bytes and a 10th may be entered.
                int curAliasLen = encoding.GetByteCount(curChanAlias);
                if (curAliasLen < 10)//可添加或修改字符
                    txtChanName.MaxLength = txtChanName.MaxLength + 1;
                else if (curAliasLen == 10)//最大字节长度下，
                {
                    // At exactly 10 bytes, the last character is removed when the final encoded
                    // byte is non-zero, and MaxLength is set to the remaining length.
                    byte[] bytes = encoding.GetBytes(curChanAlias);
                    if (bytes[bytes.Length - 1] != 0x00) { txtChanName.Text = curChanAlias.Substring(0, curChanAlias.Length - 1); txtChanName.MaxLength = txtChanName.Text.Length; }
                }
                else//选择某中文字符后正好为10字节
                {
                    // Over 10 bytes, the last character is dropped. Setting Text raises
                    // TextChanged again, so the check repeats on the shorter text.
                    txtChanName.Text = curChanAlias.Substring(0, curChanAlias.Length - 1);
                    txtChanName.MaxLength = txtChanName.Text.Length;
                }
                // Moves the caret back to the end after any trimming.
                txtChanName.Select(txtChanName.Text.Length, 0);
            }
            else if (sender == this.txtTxFreq)//新增：通道改变时，填充对应频率到"接收频率"，"发射频率"
            {
                // The frequency branches normalise a legal value, or bring back the stored one and
                // return without saving.
                double.TryParse(txtTxFreq.Text, out tmp);
                if (Glob.FrequencyLegal(tmp))
                {
                    txtTxFreq.Text = (Glob.HandleFrequency(tmp)).ToString("f5");
                }
                else
                {
                    txtTxFreq.Text = (Glob.HandleFrequency(Channel.ConvertFreq(m_CH.TxFreq))).ToString("f5");
                    return;
                }
            }
            else if (sender == this.txtRxFreq)
            {
                double.TryParse(txtRxFreq.Text, out tmp);
                if (Glob.FrequencyLegal(tmp))
                {
                    txtRxFreq.Text = (Glob.HandleFrequency(tmp)).ToString("f5");
                }
                else
                {
                    txtRxFreq.Text = (Glob.HandleFrequency(Channel.ConvertFreq(m_CH.RxFreq))).ToString("f5");
                    return;
                }
            }
            StoreViews();
        }

        /// <summary>
        /// 组合框选中索引改变事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void CmbCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// 复选框选中状态改变事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void ChkCtrlCheckedChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// 通道类型选择索引改变事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void cmbChType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //UI语言改变时不做选择
            if (!m_UILangChanged)
            {
                // Only type 0 is acted on, by raising ChannelChanged to the host; 1, the type this
                // form shows, does nothing. A value that fails to parse also gives 0.
                int type = 0;
                int.TryParse(Glob.Comb.GetSelectedValue(cmbChType), out type);
                //0:定转普、1:普转定//换窗体（view）//e.Cancel
                if (type == 0 && ChannelChanged != null) { ChannelChanged(this, new ChanChangedEventArgs(type)); }
            }
        }

        #endregion

        /// <summary>
        /// 使用帮助手册
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void DocRequired(object sender, EventArgs e)
        {
            // Maps the clicked control to a help key for Glob.ShowHelp. cmbAccessWay and any
            // control not listed keep this initial value.
            string helpValue = "";

            if (sender == nupdCCode) //数字色码
            {
                helpValue = "COLORSET";
            }
            else if (sender == cmbAccessWay) //通道接入方式
            {
            }
            else if (sender == cmbBandWidth) //通道带宽
            {
                helpValue = "IMITATEBANDWIDTH";
            }
            else if (sender == cmbChType) //通道类型
            {
                helpValue = "ChannelType"; //通道类型选择
            }
            else if (sender == cmbContact) //缺省联系人
            {
                helpValue = "ContactPerson";
            }
            else if (sender == cmbGroupCall) //发射组呼选用
            {
                helpValue = "GROUPCALL";
            }
            else if (sender == cmbPCallType) //随路信令类型
            {
                helpValue = "SINGTYPE";
            }
            else if (sender == cmbPwr) //馈线损耗(W)
            {
                helpValue = "IMITATEPOWERLEVEL";
            }
            else if (sender == cmbScanList) //缺省扫描列表
            {
                helpValue = "SAOMIAOLIST";
            }
            else if (sender == cmbShortMsgType) //接收缺省请求数据采用方式
            {
                helpValue = "SHORTTYPE";
            }
            else if (sender == cmbUrgSys) //发射紧急报警选用
            {
                helpValue = "ALARMSYS";
            }
            else if (sender == cmbZJSlot) //短信息格式规约
            {
                helpValue = "DIGITTS";
            }
            else if (sender == chkUrgAlarm) //紧急报警
            {
                helpValue = "IMITATEALARMSEL";
            }
            else if (sender == chkAlarmConfirm) //报警确认呼叫
            {
                helpValue = "IMITATEALARMCONFIRM";
            }
            else if (sender == chkUrgCall) //紧急呼叫指示
            {
                helpValue = "IMITATEINDICATE";
            }
            else if (sender == txtRxFreq) //接收频率
            {
                helpValue = "IMITATERECVFREQ";
            }
            else if (sender == txtTxFreq) //发射频率
            {
                helpValue = "IMITATESENDFREQ";
            }
            else if (sender == txtChanName) //通道名称(10个英文或5个汉字)
            {
                helpValue = "DIGITNAME";
            }

            Glob.ShowHelp(helpValue);
        }

    }
}
