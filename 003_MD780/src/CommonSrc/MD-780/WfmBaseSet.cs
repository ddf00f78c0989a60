/*
 * Shows and edits the basic settings of the radio held in MainFrm.CurrRadio.
 * WfmBaseSet_ViewElementChanged copies the radio's BasicSet and BasicSetSpl fields into the
 * controls, and StoreViewValue reads every control back into that radio. The shared m_isAssign
 * flag stays true from construction until the Shown handler has loaded the radio, so change events
 * raised while filling controls write nothing back. The text and selection change handlers are
 * attached only in that Shown handler. DocRequiedOccred maps a clicked control to a help topic
 * name for Glob.ShowHelp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using System.Windows.Forms.Components;

namespace ZENTANIX
{
    public partial class WfmBaseSet : WfmBase
    {
        #region 构造
        public WfmBaseSet()
        {
            // Set before InitializeComponent and the combo fills, so any handler that reaches
            // StoreViewValue during construction returns without touching the radio;
            // WfmBaseSet_Shown clears it.
            this.m_isAssign = true;
            this.InitializeComponent();
            this.Glob.Comb.ConstructCombox(this.cmbLang, "Lang", false);
            this.Glob.Comb.ConstructCombox(this.cmbVox, "VOXSesitivity", false);
            this.Glob.Comb.ConstructCombox(this.cmbSQ, "SquelchLevel", false);
            this.Glob.Comb.ConstructCombox(this.cmbMicGain1, "MicGain1", false);
            this.Glob.Comb.ConstructCombox(this.cmbBER, "BerMode", false);
            this.Glob.ConstructTOTTime(this.cmbTOTTime);
            // Reloads the controls whenever the view manager switches element; Dispose removes
            // this handler again.
            JCommon.ViewMng.GetInstance().ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(this.WfmBaseSet_ViewElementChanged);
            this.Shown += new EventHandler(this.WfmBaseSet_Shown);
            this.StartPosition = FormStartPosition.CenterParent;
            CtrlHandlers.SetNumericStable(new NumericUpDown[] { this.nupdBattSaveStartTime, this.nupdMaindownAlert,
                this.nupdMaindownDelay, this.nupdWorkloneAlertTime, this.nupdWorkloneTime });
            // Passes the battery-save limits from ParaRanges, maximum first and then minimum, in
            // place of the designer's fixed 10 to 60 range.
            CtrlHandlers.SetNumericMaxMinum(this.nupdBattSaveStartTime, ParaRanges.MAX_BATT_SAVE_TIME, 
                ParaRanges.MIN_BATT_SAVE_TIME);

            CtrlHandlers.SetDigitControl(new Control[] { this.txtReadPWD, this.txtWritePWD });

            List<DictionaryEntry> list = new List<DictionaryEntry>();
            // Builds 32 entries whose key is the stored index and whose text is the gain in 1.5
            // steps: i = -23 gives key 0 and "-34.5", i = 0 gives key 23 and "0.0", i = 8 gives
            // key 31 and "12.0". The keys 0 to 31 fit the byte that StoreViewValue parses from the
            // selected value.
            for (int i = -23; i <= 8; i++)
            {
                list.Add(new DictionaryEntry(i + 23, (i * 1.5).ToString("f1")));
            }
            cmbMicGain2.DataSource = list;
            cmbMicGain2.DisplayMember = "value";
            cmbMicGain2.ValueMember = "key";

            // Re-applies localized texts when the language manager reports a new language.
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);

            // These controls are hidden, but their values are still loaded from and stored into
            // the radio by the view handlers.
            label15.Visible = label16.Visible = false;
            chkMandown.Visible = nupdMaindownAlert.Visible = nupdMaindownDelay.Visible = false;
            chkRadioID.Visible = false;
            label14.Visible = label13.Visible = false;
            chkWorklone.Visible = nupdWorkloneAlertTime.Visible = nupdWorkloneTime.Visible = false;
        }

        

        #endregion 构造

        #region ****事件****
      

        /// <summary>
        /// Re-applies the form's resources for the new language, then rebuilds the four combo boxes
        /// whose item texts come from named lists; cmbBER, cmbTOTTime and cmbMicGain2 are not
        /// rebuilt here.
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmBaseSet));
            ComboBox[] combobox = { this.cmbLang, this.cmbVox, this.cmbSQ, this.cmbMicGain1 };
            string[] typeName = { "Lang", "VOXSesitivity", "SquelchLevel", "MicGain1" };
            this.Glob.UpdateCombobox(combobox, typeName);
        }

        /// <summary>
        /// Shown fires only the first time the form is displayed, so these handlers are attached
        /// once. They go on before the radio is loaded, but m_isAssign is still true, so the load
        /// itself stores nothing.
        /// </summary>
        void WfmBaseSet_Shown(object sender, EventArgs e)
        {
            this.txtRadioName.TextChanged += this.TxtInputChanged;
            this.txtReadPWD.TextChanged += this.TxtInputChanged;
            this.txtWritePWD.TextChanged += this.TxtInputChanged;
            this.txtRadioID.TextChanged += this.TxtInputChanged;
            this.cmbLang.SelectedIndexChanged += this.TxtInputChanged;
            this.cmbVox.SelectedIndexChanged += this.TxtInputChanged;
            this.cmbSQ.SelectedIndexChanged += this.TxtInputChanged;
            this.cmbTOTTime.SelectedIndexChanged += this.TxtInputChanged;
            this.nupdBattSaveStartTime.ValueChanged += this.TxtInputChanged;
            this.cmbMicGain1.SelectedIndexChanged += this.TxtInputChanged;
            this.cmbMicGain2.SelectedIndexChanged += this.TxtInputChanged;
            this.chkWorklone.CheckedChanged += chkWorklone_CheckedChanged;
            this.chkMandown.CheckedChanged += chkMandown_CheckedChanged;

            // Loads the current radio into the controls as if the view manager had switched to it.
            this.WfmBaseSet_ViewElementChanged(this, new JCommon.ViewElementChangedEventArgs(MainFrm.CurrRadio));
            // "电池节电模式"控件初始化
            this.ChkValueChanged(this.chkBattSave, null);
            // Cleared last, so that from here on any user edit is written straight into the radio.
            this.m_isAssign = false;
        }

        /// <summary>
        /// Enables the two man-down fields with the checkbox, lets HandleEnableRelationship reset
        /// them when unchecked, then stores all values.
        /// </summary>
        void chkMandown_CheckedChanged(object sender, EventArgs e)
        {
            nupdMaindownAlert.Enabled = chkMandown.Checked;
            nupdMaindownDelay.Enabled = chkMandown.Checked;
            HandleEnableRelationship();
            StoreViewValue();
        }

        void chkWorklone_CheckedChanged(object sender, EventArgs e)
        {
            nupdWorkloneAlertTime.Enabled = chkWorklone.Checked;
            nupdWorkloneTime.Enabled = chkWorklone.Checked;
            HandleEnableRelationship();
            StoreViewValue();
        }

        /// <summary>
        /// Checks both features whatever the sender was. A disabled feature's fields drop to their
        /// Minimum: man-down alert has no designer Minimum and goes to 0, while man-down delay and
        /// both lone-worker fields go to 1.
        /// </summary>
        void HandleEnableRelationship()
        {
            if (!chkWorklone.Checked)
            {
                nupdWorkloneAlertTime.Value = nupdWorkloneAlertTime.Minimum;
                nupdWorkloneTime.Value = nupdWorkloneTime.Minimum;
            }
            if (!chkMandown.Checked)
            {
                nupdMaindownAlert.Value = nupdMaindownAlert.Minimum;
                nupdMaindownDelay.Value = nupdMaindownDelay.Minimum;
            }
        }
        /// <summary>
        /// Expects e.Element to be an SRadio; the hard cast throws InvalidCastException for any
        /// other element.
        /// </summary>
        void WfmBaseSet_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            SRadio radio = (SRadio)e.Element;
            SBasicSet bset = radio.BasicSet;
            this.txtRadioName.Text = bset.RadName;
            this.txtRadioID.Text = bset.GetRadioID().ToString();
            // Password bytes are decoded as ASCII; StoreViewValue encodes the text back and passes
            // it through ConvertBytesArray with 6.
            this.txtReadPWD.Text = Encoding.ASCII.GetString(bset.ReadPwd);
            this.txtWritePWD.Text = Encoding.ASCII.GetString(bset.WritePwd);
            this.chkBacklight.Checked = bset.GetLangLockGPSBL(EmLangLockGPS.Backlight);
            this.chkBattSave.Checked = bset.GetLangLockGPSBL(EmLangLockGPS.Batt_Mode);
            this.chkGPS.Checked = bset.GetLangLockGPSBL(EmLangLockGPS.GPS);
            this.chkKeylock.Checked = bset.GetLangLockGPSBL(EmLangLockGPS.KeyPad_Lock);
            this.chkWritePWD.Checked = bset.WritePwdOnOff == 1 ? true : false;
            this.chkReadPwd.Checked = bset.ReadPwdOnOff == 1 ? true : false;
            this.chkMicGain1.Checked = bset.GetGain(EmMicGain.Enable1) == 1;
            this.Glob.Comb.SetSelectedItem(this.cmbMicGain1, 0, bset.GetGain(EmMicGain.Value1).ToString());
            this.Glob.Comb.SetSelectedItem(cmbMicGain2, 0, bset.GetGain(EmMicGain.Value2).ToString());
            this.chkMicGain2.Checked = bset.GetGain(EmMicGain.Enable2) == 1;
            // Assigning an out-of-range Value to a NumericUpDown throws, so a stored time outside
            // the control's current range is shown as Minimum instead; with a 10 to 60 range a
            // stored 0 appears as 10.
            this.nupdBattSaveStartTime.Value = (decimal)radio.BasicSet.BattSaveStartupTime >=
                this.nupdBattSaveStartTime.Minimum && (decimal)radio.BasicSet.BattSaveStartupTime <=
                this.nupdBattSaveStartTime.Maximum ? (decimal)radio.BasicSet.BattSaveStartupTime :
                this.nupdBattSaveStartTime.Minimum;
            this.Glob.Comb.SetSelectedItem(this.cmbVox, 0, radio.BasicSetSpl.Vox.ToString());
            this.Glob.Comb.SetSelectedItem(this.cmbLang, 0, bset.GetLangLockGPS(EmLangLockGPS.Lang).ToString());
            this.Glob.Comb.SetSelectedItem(this.cmbSQ, 0, radio.BasicSetSpl.SQ.ToString());
            this.Glob.Comb.SetSelectedItem(this.cmbTOTTime, 0, radio.BasicSetSpl.TotTime.ToString());
            this.Glob.Comb.SetSelectedItem(this.cmbBER, 0, radio.BasicSetSpl.BER.ToString());

            // Each feature's times are assigned before its checkbox, so when the loaded flag is
            // off, the reset to minimum that follows overrides the loaded times.
            Glob.AssignNumericValue(nupdWorkloneTime, radio.BasicSetSpl.WorkloneTime);
            Glob.AssignNumericValue(nupdWorkloneAlertTime, radio.BasicSetSpl.WorloneAlertTime);
            chkWorklone.Checked = radio.BasicSetSpl.GetEnableflag(BassetSupEnable.WorklineEnable);
            Glob.AssignNumericValue(nupdMaindownDelay, radio.BasicSetSpl.ManDownAlarmDelay);
            Glob.AssignNumericValue(nupdMaindownAlert, radio.BasicSetSpl.ManDownAlertTime);
            chkMandown.Checked = radio.BasicSetSpl.GetEnableflag(BassetSupEnable.ManDownEnable);
            // Called directly because CheckedChanged fires only when Checked actually changes;
            // this applies the enabled state and the reset even when the new radio has the same
            // flag as the previous one.
            chkWorklone_CheckedChanged(chkWorklone, EventArgs.Empty);
            chkMandown_CheckedChanged(chkMandown, EventArgs.Empty);
        }
        /// <summary>
        /// Shared change handler for text boxes, combo boxes and the battery-save field. The help
        /// topic appears on any cmbTOTTime selection change, whether it comes from the user or from
        /// loading a radio.
        /// </summary>
        private void TxtInputChanged(object sender, EventArgs e)
        {
            if (sender == cmbTOTTime)
            {
                // 弹出配置说明
                Glob.ShowHelp("ONECALLTIME");
            }
            StoreViewValue();
        }

        /// <summary>
        /// Writes every field on each call, not only the one that changed. It does nothing while
        /// m_isAssign is set or while the view manager reports it is switching elements.
        /// </summary>
        private void StoreViewValue()
        {
            // Reused for each byte.TryParse; a failed parse leaves 0 in it, so an unparsable
            // selection is stored as 0.
            byte tmp = 0;
            if (!m_isAssign && !JCommon.ViewMng.GetInstance().IsOnChanging)
            {
                uint radioID = 0;
                // A failed parse leaves 0, so an empty ID box, for example after unchecking
                // chkRadioID, stores radio ID 0.
                uint.TryParse(txtRadioID.Text, out radioID);
                SRadio radio = MainFrm.CurrRadio;
                radio.BasicSet.BattSaveStartupTime = (byte)nupdBattSaveStartTime.Value;
                byte.TryParse(this.Glob.Comb.GetSelectedValue(this.cmbMicGain1), out tmp);
                radio.BasicSet.SetGain(EmMicGain.Value1, tmp);
                byte.TryParse(this.Glob.Comb.GetSelectedValue(this.cmbMicGain2), out tmp);
                radio.BasicSet.SetGain(EmMicGain.Value2, tmp);

                radio.BasicSet.SetGain(EmMicGain.Enable1,
                    this.chkMicGain1.Checked == true ? (byte)1 : (byte)0);
                radio.BasicSet.SetGain(EmMicGain.Enable2,
                    this.chkMicGain2.Checked == true ? (byte)1 : (byte)0);
                radio.BasicSet.SetRadioID(radioID);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.Backlight,
                    this.chkBacklight.Checked == true ? (byte)1 : (byte)0);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.Batt_Mode,
                    this.chkBattSave.Checked == true ? (byte)1 : (byte)0);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.GPS,
                    this.chkGPS.Checked == true ? (byte)1 : (byte)0);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.KeyPad_Lock,
                    this.chkKeylock.Checked == true ? (byte)1 : (byte)0);
                radio.BasicSet.RadName = this.txtRadioName.Text;
                radio.BasicSet.ReadPwd = this.Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(this.txtReadPWD.Text), 6);
                radio.BasicSet.WritePwd = this.Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(this.txtWritePWD.Text), 6);
                radio.BasicSet.ReadPwdOnOff = chkReadPwd.Checked == true ? (byte)1 : (byte)0;
                radio.BasicSet.WritePwdOnOff = chkWritePWD.Checked == true ? (byte)1 : (byte)0;
                radio.BasicSet.BattSaveStartupTime = (byte)nupdBattSaveStartTime.Value;
                byte.TryParse(this.Glob.Comb.GetSelectedValue(this.cmbLang), out tmp);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.Lang, tmp);
                byte.TryParse(this.Glob.Comb.GetSelectedValue(this.cmbVox), out tmp);
                radio.BasicSetSpl.Vox = tmp;
                byte.TryParse(this.Glob.Comb.GetSelectedValue(this.cmbSQ), out tmp);
                radio.BasicSetSpl.SQ = tmp;
                byte.TryParse(this.Glob.Comb.GetSelectedValue(this.cmbTOTTime), out tmp);
                radio.BasicSetSpl.TotTime = tmp;
                byte.TryParse(this.Glob.Comb.GetSelectedValue(this.cmbBER), out tmp);
                radio.BasicSetSpl.BER = tmp;
                // The designer caps these fields at 255, so the explicit decimal to byte cast does
                // not overflow.
                radio.BasicSetSpl.ManDownAlertTime = (byte)nupdMaindownAlert.Value;
                radio.BasicSetSpl.ManDownAlarmDelay = (byte)nupdMaindownDelay.Value;
                radio.BasicSetSpl.WorloneAlertTime = (byte)nupdWorkloneAlertTime.Value;
                radio.BasicSetSpl.WorkloneTime = (byte)nupdWorkloneTime.Value;
                radio.BasicSetSpl.SetEnableflag(BassetSupEnable.ManDownEnable, chkMandown.Checked);
                radio.BasicSetSpl.SetEnableflag(BassetSupEnable.WorklineEnable, chkWorklone.Checked);
                // The edited radio is assigned back to MainFrm.CurrRadio after all fields are set.
                MainFrm.CurrRadio = radio;
            }
        }

        private void NupdValueChanged(object sender, EventArgs e)
        {
            StoreViewValue();
        }

        /// <summary>
        /// Shared by most checkboxes; it recomputes every dependent control from all checkboxes,
        /// whatever the sender was.
        /// </summary>
        private void ChkValueChanged(object sender, EventArgs e)
        {
            if (this.chkBattSave.Checked == false)
            {
                this.nupdBattSaveStartTime.Enabled = false;
                // Changing Value raises ValueChanged, which reaches StoreViewValue through both
                // NupdValueChanged and, after Shown, TxtInputChanged.
                this.nupdBattSaveStartTime.Value = 10;
            }
            else
            {
                this.nupdBattSaveStartTime.Enabled = true;
            }

            this.txtWritePWD.Enabled = this.chkWritePWD.Checked;
            if (this.chkWritePWD.Checked == false)
            {
                // After Shown, clearing the text raises TextChanged and stores the empty password.
                this.txtWritePWD.Text = "";
            }
            this.txtReadPWD.Enabled = this.chkReadPwd.Checked;
            if (this.chkReadPwd.Checked == false)
            {
                this.txtReadPWD.Text = "";
            }

            this.cmbMicGain1.Enabled = this.chkMicGain1.Checked;
            this.cmbMicGain2.Enabled = this.chkMicGain2.Checked;
            StoreViewValue();
        }
        #endregion

        /// <summary>
        /// Picks a help topic name by comparing the sender with each control. cmbBER and the
        /// man-down and lone-worker controls are also wired to this handler but match no branch, so
        /// filterName stays as first set.
        /// </summary>
        private void DocRequiedOccred(object sender, MouseEventArgs e)
        {
            string filterName = "";
            if (sender == this.txtRadioID)
            {
                filterName = "TELCODE";
            }
            else if (sender == this.txtRadioName)
            {
                filterName = "SELFNAME";
            }
            else if (sender == this.txtReadPWD)
            {
                filterName = "RREQPSWD1";
            }
            else if (sender == this.txtWritePWD)
            {
                filterName = "WREQPSWDval";
            }
            else if (sender == this.nupdBattSaveStartTime)
            {
                filterName = "DIANTIME";
            }
            else if (sender == this.chkBacklight)
            {
                filterName = "LAMP";
            }
            else if (sender == this.chkBattSave)
            {
                filterName = "DIANMODAL";
            }
            else if (sender == this.chkGPS)
            {
                filterName = "gps";
            }
            else if (sender == this.chkKeylock)
            {
                filterName = "Lock";
            }
            else if (sender == this.chkMicGain1)
            {
                filterName = "mic1";
            }
            else if (sender == this.chkMicGain2)
            {
                filterName = "mic3";
            }
            else if (sender == this.cmbMicGain1)
            {
                filterName = "mic2";
            }
            else if (sender == this.cmbMicGain2)
            {
                filterName = "mic4";
            }
            else if (sender == this.chkReadPwd)
            {
                filterName = "RREQPSWD";
            }
            else if (sender == this.chkWritePWD)
            {
                filterName = "WREQPSWD";
            }
            else if (sender == this.cmbLang)
            {
                filterName = "LANGUAGE";
            }
            else if (sender == this.cmbSQ)
            {
                filterName = "sq";
            }
            else if (sender == this.cmbVox)
            {
                filterName = "vox";
            }
            else if (sender == this.cmbTOTTime)
            {
                filterName = "ONECALLTIME";
            }

            Glob.ShowHelp(filterName);
        }

        /// <summary>
        /// TxtInputChanged is detached while the text is rewritten so the rewrite does not store on
        /// its own; after reattaching, one explicit call stores the result once. Enabling with an
        /// empty box fills in "1"; disabling clears the box.
        /// </summary>
        private void chkRadioID_CheckedChanged(object sender, EventArgs e)
        {
            txtRadioID.TextChanged -= TxtInputChanged;
            txtRadioID.Enabled = chkRadioID.Checked;
            if (txtRadioID.Enabled)
            {
                txtRadioID.Text = string.IsNullOrEmpty(txtRadioID.Text) ? "1" : txtRadioID.Text;
            }
            else
            {
                txtRadioID.Text = "";
            }
            txtRadioID.TextChanged += TxtInputChanged;
            TxtInputChanged(txtRadioID, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            // Removing with a new delegate works because delegates compare equal when target and
            // method match; without this, the long-lived view and language managers would keep
            // calling into a disposed form.
            JCommon.ViewMng.GetInstance().ViewElementChanged -= new EventHandler<JCommon.ViewElementChangedEventArgs>(this.WfmBaseSet_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    
    }
}
