/*
 * Edits one urgent-alarm system entry held in m_AlaSys, together with a list of acknowledge
 * channels built from the current radio's digital channels. SetUrgAlarm loads an entry while
 * m_isAssign is set, then clears the flag and stores once. After that, each control change runs
 * StoreViews; these change handlers are wired only when the form is first shown. StoreViews writes
 * m_AlaSys into MainFrm.CurrRadio through Glob.StoreUrgAlarm and mirrors the name onto the
 * selected tree node. A radio-level view change reloads the entry whose UrgenceFunc value matches,
 * and CloseCurrentData stores one last time before detaching the form from its entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components;

namespace ZENTANIX
{
    public partial class WfmUgrAlarm : WfmBase
    {
        /// <summary>
        /// Alarm-system entry being edited; SetUrgAlarm replaces it and CloseCurrentData resets it
        /// to a new value.
        /// </summary>
        private Dal.SAlarmSys m_AlaSys;
        /// <summary>
        /// Selected item, set through SetSelObj; when it is a TreeNode, its Tag and Text follow
        /// each store.
        /// </summary>
        private object m_SelObj;

        public WfmUgrAlarm()
        {
            // Keeps StoreViews inert until SetUrgAlarm has loaded an entry.
            m_isAssign = true;
            InitializeComponent(); 
            Glob.Comb.ConstructCombox(cmbAlarmMode, "UrgAlarmMode", false);
            Glob.Comb.ConstructCombox(cmbAlarmType, "UrgAlarmType", false);
            ConstructAckChannels();
            JCommon.ViewMng.GetInstance().ViewElementChanged += WfmUgrAlarm_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;
        }

        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // Reapplies localized resources, then refills the two fixed lists; cmbAckChan is built
            // from channel data and is not refreshed here.
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmUgrAlarm));
            ComboBox[] cmbs = new ComboBox[] { this.cmbAlarmMode, this.cmbAlarmType };
            Glob.UpdateCombobox(cmbs, new string[] { "UrgAlarmMode", "UrgAlarmType" });
        }

        private void ConstructAckChannels()
        {
            // Entry 0, "None", always comes first, so the list is never empty and SetUrgAlarm can
            // fall back to index 0.
            List<System.Collections.DictionaryEntry> entry = new List<System.Collections.DictionaryEntry>();
            entry.Add(new System.Collections.DictionaryEntry("0", "None"));
            try
            {
                Dal.SRadio radio = MainFrm.CurrRadio;
                // Zones are scanned in order, and the scan stops at the first zone whose Channels
                // is null. Channels that are not digital, or whose ChannelNo is 0, are left out.
                for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
                {
                    if(radio.ZoneList.Zones[i].Channels == null)
                    {
                        break;
                    }
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++ )
                    {
                        if(radio.ZoneList.Zones[i].Channels[j].GetChannelType() == Dal.ChannelType.Digital)
                        {
                            Dal.SDigitalChannel digChan = (Dal.SDigitalChannel)Pol.Internal.BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(Dal.SDigitalChannel));
                            if (digChan.ChannelNo != 0)
                            {
                                // The key puts the zone index above the low four bits and
                                // ChannelNo − 1 in them: zone 2, channel 5 gives 2 << 4 | 4 = 36.
                                // The entry is shown as the zone name, a dash and the channel
                                // alias.
                                entry.Add(new System.Collections.DictionaryEntry( i << 4 | digChan.ChannelNo - 1, radio.ZoneList.Zones[i].ZoneName + "-" + digChan.ChannelAlias));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // After an exception, the entries gathered before it are still bound to the combo box.
            cmbAckChan.DataSource = entry;
            cmbAckChan.DisplayMember = "value";
            cmbAckChan.ValueMember = "key"; 
        }
        public void CloseCurrentData()
        {
            // Stores first while the current entry is still attached; m_isAssign is set last so
            // later events cannot write the blank entry back.
            this.StoreViews();
            m_SelObj = null;
            m_AlaSys = new Dal.SAlarmSys();
            m_isAssign = true;
        }
        void WfmUgrAlarm_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            Dal.SRadio radio = (Dal.SRadio)e.Element;
            // Reloads the first radio entry whose UrgenceFunc value equals that of the entry being
            // edited; with no match, the form keeps its current values.
            for (int i = 0; i < radio.AlarmSys.Length; i++)
            {
                if (this.m_AlaSys.GetAlarmAndID(Dal.EmAlarmAndID.UrgenceFunc) == radio.AlarmSys[i].GetAlarmAndID(Dal.EmAlarmAndID.UrgenceFunc))
                {
                    this.SetUrgAlarm(radio.AlarmSys[i]);
                    return;
                }
            }
        }
        public void SetUrgAlarm(Dal.SAlarmSys alarmSys)
        {
            // Loading runs with the guard closed, so the value setters below do not store
            // half-filled data.
            m_isAssign = true;
            this.m_AlaSys = alarmSys;
            // Rebuilt on every load so the acknowledge list follows the radio's current zones and
            // channels.
            ConstructAckChannels();
            this.txtSysName.Text = this.m_AlaSys.SysName;
            // Out-of-range counts fall back to Minimum, which also keeps NumericUpDown.Value from
            // throwing: a RudeTXTimes of 0 or 20 loads as 1, and an UrgentMicTime of 200 loads as
            // 1.
            nupdRuleTxTimes.Value = this.m_AlaSys.RudeTXTimes >= this.nupdRuleTxTimes.Minimum && m_AlaSys.RudeTXTimes <= this.nupdRuleTxTimes.Maximum ? this.m_AlaSys.RudeTXTimes : this.nupdRuleTxTimes.Minimum;
            nupdUrgMicTime.Value = this.m_AlaSys.UrgentMicTime >= this.nupdUrgMicTime.Minimum && m_AlaSys.UrgentMicTime <= this.nupdUrgMicTime.Maximum ? this.m_AlaSys.UrgentMicTime : this.nupdUrgMicTime.Minimum;

            Glob.Comb.SetSelectedItem(cmbAlarmType, ComboxUtil.ComboFieldType.Value , m_AlaSys.GetAlarmAndID(Dal.EmAlarmAndID.UrgenceType).ToString());
            Glob.Comb.SetSelectedItem(cmbAlarmMode, ComboxUtil.ComboFieldType.Value , m_AlaSys.AlarmMode.ToString());
            Glob.Comb.SetSelectedItem(cmbAckChan, ComboxUtil.ComboFieldType.Value , m_AlaSys.AckChannel.ToString());
            // An AckChannel that is not in the rebuilt list selects entry 0, None.
            if (cmbAckChan.SelectedIndex == -1)
            {
                cmbAckChan.SelectedIndex = 0;
            }
            this.m_isAssign = false;

            // Once the guard is open, the store below writes back any normalization done above,
            // such as a clamped count or the None fallback.
            this.Text = m_AlaSys.SysName;
            ///allow change
            this.StoreViews();
        }

        public void SetSelObj(object obj)
        {
            m_SelObj = obj;
        }

        private void StoreViews()
        {
            byte value = 0;
            // Writes only when no load is running and ViewMng reports no view change in progress.
            if (!m_isAssign && !JCommon.ViewMng.GetInstance().IsOnChanging)
            {
                Dal.SRadio radio = MainFrm.CurrRadio;

                // A missing or non-byte selected value makes byte.TryParse yield 0, so 0 is
                // stored.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAckChan), out value);                    
                m_AlaSys.AckChannel = value;

                m_AlaSys.SysName = this.txtSysName.Text;

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAlarmType), out value);
                m_AlaSys.SetAlarmAndID(Dal.EmAlarmAndID.UrgenceType, value);

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAlarmMode), out value);
                m_AlaSys.AlarmMode = value;

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbAckChan), out value);
                m_AlaSys.AckChannel = value;

                m_AlaSys.RudeTXTimes = (byte)this.nupdRuleTxTimes.Value;
                m_AlaSys.UrgentMicTime = (byte)this.nupdUrgMicTime.Value;

                // Glob.StoreUrgAlarm receives the radio and the edited entry, and the radio it
                // returns becomes CurrRadio.
                MainFrm.CurrRadio = Glob.StoreUrgAlarm(radio, m_AlaSys);

                // Keeps the tree node in step: its Tag gets the entry and its Text gets the name.
                if (this.m_SelObj is TreeNode)
                {
                    TreeNode nd = m_SelObj as TreeNode;
                    nd.Tag = m_AlaSys;
                    nd.Text = m_AlaSys.SysName;
                }
                Glob.m_AlamSysMnt.DoChange(null);
            }
        }
        private void WfmUgrAlarm_Shown(object sender, EventArgs e)
        {
            // Change handlers are attached only here, so the list filling and any SetUrgAlarm call
            // made before the first show raise no stores through them.
            this.txtSysName.TextChanged += this.txtSysName_TextChanged;

            this.cmbAckChan.SelectedIndexChanged += this.CmbCtrlSelectedIndexChanged;
            this.cmbAlarmMode.SelectedIndexChanged += this.CmbCtrlSelectedIndexChanged;
            this.cmbAlarmType.SelectedIndexChanged += this.CmbCtrlSelectedIndexChanged;
            nupdRuleTxTimes.ValueChanged += this.CmbCtrlSelectedIndexChanged;
            nupdUrgMicTime.ValueChanged += this.CmbCtrlSelectedIndexChanged;
        }

        private void CmbCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            this.StoreViews();
        }

        private void txtSysName_TextChanged(object sender, EventArgs e)
        {        
            string txt = this.txtSysName.Text;
            // Encoding.Unicode is UTF-16, so 10 bytes means five code units. When the high byte of
            // the last unit is nonzero, as for any character above U+00FF, that character is
            // removed; for example, five CJK characters become four.
            if (Encoding.Unicode.GetByteCount(txt) == 10)
            {
                byte[] g = Encoding.Unicode.GetBytes(txt);
                if (g[g.Length - 1] != 0)
                {
                    // Setting Text raises TextChanged again. The shorter text skips this branch
                    // and stores, and then the outer call stores as well.
                    this.txtSysName.Text = txt.Substring(0, txt.Length - 1);
                }
            }
            this.StoreViews();
        }

        private void DocRequireOccured(object sender, MouseEventArgs e)
        {
            // Maps the clicked control to its help key; a sender not listed passes the empty key
            // to Glob.ShowHelp.
            string key = "";
            if (sender == this.txtSysName)
            {
                key = "ALARMNAME";
            }
            else if (sender == this.nupdRuleTxTimes)
            {
                key = "IMPOLITE";
            }
            else if (sender == this.nupdUrgMicTime)
            {
                key = "JINJITIME";
            }
            else if (sender == this.cmbAckChan)
            {
                key = "ANSWERCHA";
            }
            else if (sender == this.cmbAlarmMode)
            {
                key = "ALARMMODAL";
            }
            else if (sender == this.cmbAlarmType)
            {
                key = "ALARMTYPE";
            }
            Glob.ShowHelp(key);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
