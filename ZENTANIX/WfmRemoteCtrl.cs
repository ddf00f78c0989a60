/*
 * Picks the contacts used for remote kill, activate, check, and stun TX/RX. Every combo is filled
 * from the radio's contact list and keyed by contact index, with "0" meaning none. Lists are
 * rebuilt on load, on contact changes, and on language changes, and the selection is kept by
 * value. Any selection change writes all five values back to MainFrm.CurrRadio unless m_isAssign
 * marks a load in progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Core.Commons;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using JCommon;
using ZENTANIX.Dal;

namespace ZENTANIX
{
    /// <summary>
    /// 远程控制：遥毙、遥活、遥查、遥晕发射/接收的联系人
    /// </summary>
    public partial class WfmRemoteCtrl : WfmBase
    {
        public WfmRemoteCtrl()
        {
            m_isAssign = true;
            InitializeComponent();
            ViewMng.GetInstance().ViewElementChanged += WfmRemoteCtrl_ViewElementChanged;
            Glob.m_DigCallMnt.ViewElementChanged += m_DigCallMnt_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;
            WfmRemoteCtrl_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }

        private ComboBox[] Combos
        {
            // A new array is built on every read; its order fixes the order in which the combos
            // are refreshed.
            get { return new ComboBox[] { cmbRemoteClose, cmbRemoteActivate, cmbRMCheck, cmbStunTX, cmbStunRX }; }
        }

        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmRemoteCtrl));
            // Rebuilds the lists as well, because the text of the none entry depends on
            // MainFrm.UICulture.
            m_DigCallMnt_ViewElementChanged(sender, e);
        }

        private void m_DigCallMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // Saves and restores the flag rather than clearing it. A refresh called during a load
            // then leaves the flag true, and a refresh on its own does not let the reselection
            // events write back.
            bool assign = m_isAssign;
            m_isAssign = true;
            RefreshContacts();
            m_isAssign = assign;
        }

        /// <summary>
        /// 联系人列表(与打印一致：个呼联系人)
        /// </summary>
        private void RefreshContacts()
        {
            SRadio radio = MainFrm.CurrRadio;
            foreach (ComboBox cmb in Combos)
            {
                // The selected value is read before DataSource is replaced, so the same contact
                // can be selected again afterwards.
                string val = Glob.Comb.GetSelectedValue(cmb);
                List<DictionaryEntry> lt = new List<DictionaryEntry>();
                lt.Add(new DictionaryEntry("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int i = 0; i < radio.ContactList.Length; i++)
                {
                    // The scan stops at the first entry with CallType 0 or CttIndex 0, so later
                    // entries are never listed.
                    if (radio.ContactList[i].CallType == 0 || radio.ContactList[i].CttIndex == 0) break;
                    // Only CallType 5 contacts are offered. Example: entries (5, 3, "A"), (1, 4),
                    // (5, 7, "B"), (0, ...) give None/0, A/3, and B/7.
                    if (radio.ContactList[i].CallType == 5)
                        lt.Add(new DictionaryEntry(radio.ContactList[i].CttIndex.ToString(), radio.ContactList[i].ContactName));
                }
                cmb.DataSource = lt;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
                // If the earlier value no longer exists in the rebuilt list, no matching item is
                // found here.
                Glob.Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.Value, val);
                Glob.CheckComboxNullSelection(cmb);
            }
        }

        private void WfmRemoteCtrl_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio radio = (SRadio)e.Element;
            m_isAssign = true;
            try
            {
                // The lists must exist before the stored indices below can be matched against
                // their keys.
                RefreshContacts();
                // Each stored byte is matched as text against the CttIndex keys built in
                // RefreshContacts.
                Glob.Comb.SetSelectedItem(cmbRemoteClose, ComboxUtil.ComboFieldType.Value, radio.RemoteClose.ToString());
                Glob.Comb.SetSelectedItem(cmbRemoteActivate, ComboxUtil.ComboFieldType.Value, radio.RemoteActivate.ToString());
                Glob.Comb.SetSelectedItem(cmbRMCheck, ComboxUtil.ComboFieldType.Value, radio.RMCheck.Call.ToString());
                Glob.Comb.SetSelectedItem(cmbStunTX, ComboxUtil.ComboFieldType.Value, radio.RMCheck.StunTX.ToString());
                Glob.Comb.SetSelectedItem(cmbStunRX, ComboxUtil.ComboFieldType.Value, radio.RMCheck.StunRX.ToString());
                Glob.CheckComboxexNullSelection(Combos);
            }
            catch (Exception ex)
            {
                Log.Warn("RemoteCtrl:", ex);
            }
            m_isAssign = false;
        }

        private void StoreViews()
        {
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                // When parsing fails, for example with no selection, TryParse writes 0 into the
                // field, which is the same value as none.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbRemoteClose), out radio.RemoteClose);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbRemoteActivate), out radio.RemoteActivate);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbRMCheck), out radio.RMCheck.Call);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbStunTX), out radio.RMCheck.StunTX);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbStunRX), out radio.RMCheck.StunRX);
                MainFrm.CurrRadio = radio;
            }
        }

        private void CmbCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from all three event sources before disposing, so none of them call
            // into a disposed form.
            ViewMng.GetInstance().ViewElementChanged -= WfmRemoteCtrl_ViewElementChanged;
            Glob.m_DigCallMnt.ViewElementChanged -= m_DigCallMnt_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
