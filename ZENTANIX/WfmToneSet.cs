/*
 * Edits the current radio's tone settings: three alert-tone lists, a scene-mode list, and key-tone
 * and battery-level-tone switches with 0–13 volumes. Values come in from MainFrm.CurrRadio when
 * the form is shown or the view element changes. Every control change goes back through
 * StoreViewData into CurrRadio. m_isAssign stays true from construction until the first load
 * finishes, so change events raised while the controls are being filled do not write half-loaded
 * values back.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Components;

namespace ZENTANIX
{
    public partial class WfmToneSet : WfmBase
    {
        public WfmToneSet()
        {
            // Set before InitializeComponent and the list filling, so any SelectedIndexChanged or
            // ValueChanged they raise reaches StoreViewData while the guard is closed.
            m_isAssign = true;
            InitializeComponent(); 
            Glob.Comb.ConstructCombox(cmbGCallTone, "AlertTone", false);
            Glob.Comb.ConstructCombox(cmbMsgTone, "AlertTone", false); 
            Glob.Comb.ConstructCombox(cmbPCallTone, "AlertTone", false); 
            Glob.Comb.ConstructCombox(cmbQJMode, "QingjingMode", false);
            JCommon.ViewMng.GetInstance().ViewElementChanged += WfmToneSet_ViewElementChanged;
            Shown += WfmToneSet_Shown;
            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;

            #region shielding various attributes

            // These labels and three of the combo boxes are hidden, but the hidden combos still
            // take part in loading and storing.
            label4.Visible = label9.Visible = false;
            cmbPCallTone.Visible = cmbGCallTone.Visible = false;
            this.label18.Visible = this.cmbQJMode.Visible = false;

            #endregion
        }
        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // Reapplies localized resources for the chosen language, then refills the four lists;
            // the combo array and the list-key array must stay in the same order.
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmToneSet));
            ComboBox[] cmbs = new ComboBox[] { cmbGCallTone, cmbMsgTone, cmbPCallTone, cmbQJMode };
            Glob.UpdateCombobox(cmbs, new string[] { "AlertTone", "AlertTone", "AlertTone", "QingjingMode" });
        }
        void WfmToneSet_Shown(object sender, EventArgs e)
        {
            // Reuses the view-change handler to load the radio that is current at show time, which
            // also clears m_isAssign for the first time.
            WfmToneSet_ViewElementChanged(this, new JCommon.ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }
        void WfmToneSet_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // The element must be an SRadio; the cast sits outside the try block.
            Dal.SRadio radio = (Dal.SRadio)e.Element;
            Dal.STone tone = radio.ToneSet;
            try
            {
                // An exception at any step below ends the loading there. The later controls keep
                // their old values, and m_isAssign is still cleared after the catch.
                Glob.Comb.SetSelectedItem(cmbGCallTone, ComboxUtil.ComboFieldType.Value , tone.GroupTone.ToString());
                Glob.Comb.SetSelectedItem(cmbMsgTone, ComboxUtil.ComboFieldType.Value , tone.MsgTone.ToString());
                Glob.Comb.SetSelectedItem(cmbPCallTone, ComboxUtil.ComboFieldType.Value, tone.CallTone.ToString());
                Glob.Comb.SetSelectedItem(cmbQJMode, ComboxUtil.ComboFieldType.Value, tone.SceneMode.ToString());

                chkBtnKeyTone.Checked = tone.GetKeyToneSwitch();
                chkBattQuant.Checked = tone.GetBatteryQuantityToneSwitch();
                // NumericUpDown.Value throws for values outside 0–13, which ends up in the catch.
                nupdBatQuantVolume.Value = tone.GetBattQuantyVolume();
                nupdKeyVolume.Value = tone.GetKeyToneVolume();

                // Setting Checked raises CheckedChanged only when the value actually changes, so
                // the enabled state of the key-volume box is refreshed explicitly here.
                this.chkKeyAndPowerChanged(chkBtnKeyTone, EventArgs.Empty);
            }
            catch (Exception)
            {
            }
            m_isAssign = false;
        }

        /// <summary>
        /// Shared by both check boxes: any sender other than chkBtnKeyTone is treated as the
        /// battery check box. It enables the matching volume box and then stores.
        /// </summary>
        void chkKeyAndPowerChanged(object sender, EventArgs e)
        {
            if(sender == chkBtnKeyTone)
            {
                nupdKeyVolume.Enabled = chkBtnKeyTone.Checked;
            }
            else
            {
                nupdBatQuantVolume.Enabled = chkBattQuant.Checked;
            }
            this.StoreViewData();
        }
        /// <summary>
        /// Copies every control into CurrRadio.ToneSet, but only when no load is running and
        /// ViewMng reports no view change in progress.
        /// </summary>
        void StoreViewData()
        {
            if (!m_isAssign && !JCommon.ViewMng.GetInstance().IsOnChanging)
            {
                Dal.SRadio radio = MainFrm.CurrRadio;
                // Switches are stored as 1 or 0; the volume casts fit in a byte because the
                // spinners stop at 13.
                radio.ToneSet.SetBatteryQuantityToneSwitch(chkBattQuant.Checked ? (byte)1 : (byte)0);
                radio.ToneSet.SetBattQuantyVolume((byte)nupdBatQuantVolume.Value);
                radio.ToneSet.SetKeyToneSwitch(chkBtnKeyTone.Checked ? (byte)1 : (byte)0);
                radio.ToneSet.SetKeyToneVolume((byte)nupdKeyVolume.Value);

                Byte value;

                // byte.TryParse sets value to 0 when the selected value is missing or not a byte,
                // so such a selection stores tone 0.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbGCallTone), out value);                    
                radio.ToneSet.GroupTone = value;

                byte.TryParse(Glob.Comb.GetSelectedValue(cmbMsgTone), out value);                    
                radio.ToneSet.MsgTone = value;

                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbQJMode), out value);
                radio.ToneSet.SceneMode = value;
               

               byte.TryParse(Glob.Comb.GetSelectedValue(cmbPCallTone), out value);                    
                radio.ToneSet.CallTone = value;


                // Written back once all fields are set, so CurrRadio receives the edited tone set
                // in a single assignment.
                MainFrm.CurrRadio = radio;
            }
        }
        /// <summary>
        /// Handles ValueChanged for both volume spinners.
        /// </summary>
        void nupdBatQuantVolume_ValueChanged(object sender, EventArgs e)
        {
            this.StoreViewData();
        }

        /// <summary>
        /// Handles SelectedIndexChanged for all four combo boxes, not only cmbQJMode.
        /// </summary>
        private void cmbQJMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.StoreViewData();
        }
        /// <summary>
        /// Maps the clicked control to its help key; a sender not listed here passes the initial
        /// empty key to Glob.ShowHelp.
        /// </summary>
        private void DocRequiredOccured(object sender, MouseEventArgs e)
        {
            string key = "";
            if (sender == this.nupdBatQuantVolume)
            {
                key = "DIANVOLVAL";
            }
            else if (sender == this.nupdKeyVolume)
            {
                key = "KEYVOLVAL";
            }
            else if (sender == this.chkBattQuant)
            {
                key = "ELETIP";
            }
            else if (sender == this.chkBtnKeyTone)
            {
                key = "KEYTIP";
            }
            else if (sender == this.cmbGCallTone)
            {
                key = "CALLGROUPTIP";
            }
            else if (sender == this.cmbMsgTone)
            {
                key = "NOTETIP";
            }
            else if (sender == this.cmbPCallTone)
            {
                key = "CALLSINTIP";
            }
            else if (sender == this.cmbQJMode)
            {
                key = "SCENEMODAL";
            }
            Glob.ShowHelp(key);
        }
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing from the shared ViewMng and language events stops them from calling
            // into this disposed form and from keeping it referenced.
            JCommon.ViewMng.GetInstance().ViewElementChanged -= WfmToneSet_ViewElementChanged;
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
