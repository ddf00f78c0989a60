/*
 * Shows and edits one radio's basic settings: name, ID, switches, voice options, microphone gain,
 * timers and read/write passwords. The constructor fills the lists and hides every group box
 * except the password group. The Shown handler attaches the change handlers and copies the current
 * radio into the controls. Later edits flow through the handlers into StoreViewValue, which writes
 * every control back into MainFrm.CurrRadio. The inherited m_isAssign flag, together with
 * ViewMng's IsOnChanging, keeps StoreViewValue from writing while the controls are being filled.
 * ViewMng and the language manager call back in to reload values or relabel the form.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZENTANIX.Dal;
using JCommon;
//using JRes;
using System.Windows.Forms.Components;
using log4net;

#endregion

namespace ZENTANIX
{
    /// <summary>
    /// 基本设置
    /// </summary>
    public class WfmBaseSet : WfmBase
    {
        #region 常量

        /// <summary>
        /// Marker stored in place of a password when its box is empty; when the form reads a
        /// password that equals it, the box is shown blank instead.
        /// </summary>
        internal const string DEF_EMPTY_PWD = "655350";

        #endregion 常量

        #region 构造

        /// <summary>
        ///   初始化 <see
        ///    cref="WfmBaseSet" />
        ///   类的一个新实例。
        /// </summary>
        public WfmBaseSet()
        {
            // Set before the controls are built so that any handler raised during setup is ignored
            // by StoreViewValue; it is cleared only at the end of WfmBaseSet_Shown.
            m_isAssign = true;
            InitializeComponent();
            // 界面初始化
            Glob.Comb.ConstructCombox(cmbLang, "Lang", false);
            Glob.Comb.ConstructCombox(cmbVox, "VOXSesitivity", false);
            Glob.Comb.ConstructCombox(cmbSQ, "SquelchLevel", false);
            Glob.Comb.ConstructCombox(cmbMicGain1, "MicGain1", false);
            Glob.Comb.ConstructCombox(cmbBER, "BerMode", false);
            Glob.ConstructTOTTime(cmbTOTTime);
            ViewMng.GetInstance().ViewElementChanged +=
                (WfmBaseSet_ViewElementChanged);
            Shown += (WfmBaseSet_Shown);
            StartPosition = FormStartPosition.CenterParent;

            CtrlHandlers.SetNumericStable(nupdBattSaveStartTime, nupdMaindownAlert, nupdMaindownDelay, nupdWorkloneAlertTime,
                                           nupdWorkloneTime);

            // Replaces the designer's 10 to 60 range with the ParaRanges bounds.
            CtrlHandlers.SetNumericMaxMinum(nupdBattSaveStartTime,ParaRanges.MAX_BATT_SAVE_TIME,ParaRanges.MIN_BATT_SAVE_TIME);
            CtrlHandlers.SetDigitControl(txtReadPWD, txtWritePWD);
            CtrlHandlers.SetDigitControl(txtRadioID);
            // 暂时没有模拟增益信息，先模拟之
            List<DictionaryEntry> microphonelist = new List<DictionaryEntry>();
            // Builds 32 gain entries with keys 0 to 31 and labels stepping by 1.5: i = -23 gives
            // key 0 and "-34.5", i = 0 gives key 23 and "0.0", and i = 8 gives key 31 and "12.0".
            for (int i = -23; i <= 8; i++)
            {
                microphonelist.Add(new DictionaryEntry(i + 23, (i * 1.5).ToString("f1")));
            }
            cmbMicGain2.DataSource = microphonelist;
            cmbMicGain2.DisplayMember = "value";
            cmbMicGain2.ValueMember = "key";

            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;
            // Hides the mandown, workalone and radio-ID controls and three of the four group
            // boxes, so only gboxPassword stays visible. The hidden values are still loaded and
            // stored.
            label15.Visible= label16.Visible=false;
            chkMandown.Visible= nupdMaindownAlert.Visible= nupdMaindownDelay.Visible  = false;
            chkRadioID.Visible = false;
            label14.Visible= label13.Visible = false;
            chkWorklone.Visible=nupdWorkloneAlertTime.Visible= nupdWorkloneTime.Visible=false;

            gboxMicrophone.Visible = false;
            gboxBasic.Visible = gboxLocal.Visible = gboxMicrophone.Visible = false;
            this.Text = Glob.GetString("WM_PasswdSet");
        }

        /// <summary>
        /// Re-applies the localized resources for the language carried in e.Element, then rebuilds
        /// the four dictionary-backed combos so their item text follows the new language. cmbBER,
        /// cmbTOTTime and cmbMicGain2 are not rebuilt here.
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
           
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof (WfmBaseSet));
            ComboBox[] combos = new[] { cmbLang, cmbVox, cmbSQ, cmbMicGain1 };
            Glob.UpdateCombobox(combos,new[]{"Lang","VOXSesitivity","SquelchLevel","MicGain1"});
        }

        /// <summary>
        /// Handlers are attached here, after the form is shown, so filling the lists in the
        /// constructor does not raise them. Order matters: the radio is loaded, ChkValueChanged
        /// syncs the battery-save time control, and only then is m_isAssign cleared to allow
        /// writes.
        /// </summary>
        private void WfmBaseSet_Shown(object sender, EventArgs e)
        {
            txtRadioName.TextChanged += TxtInputChanged;
            txtReadPWD.TextChanged += TxtInputChanged;
            txtWritePWD.TextChanged += TxtInputChanged;
            txtRadioID.TextChanged += TxtInputChanged;
            cmbLang.SelectedIndexChanged += TxtInputChanged;
            cmbVox.SelectedIndexChanged += TxtInputChanged;
            cmbSQ.SelectedIndexChanged += TxtInputChanged;
            cmbTOTTime.SelectedIndexChanged += TxtInputChanged;
            nupdBattSaveStartTime.ValueChanged += TxtInputChanged;
            cmbMicGain1.SelectedIndexChanged += TxtInputChanged;
            cmbMicGain2.SelectedIndexChanged += TxtInputChanged;
            chkWorklone.CheckedChanged += chkWorklone_CheckedChanged;
            // chkMandown and chkWorklone are also wired to ChkValueChanged by the designer, so
            // each change runs both handlers.
            chkMandown.CheckedChanged += chkMandown_CheckedChanged;

            txtRadioName.KeyPress += RadioNamePressed;
            WfmBaseSet_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            ChkValueChanged(chkBattSave, null);
            m_isAssign = false;
        }

        /// <summary>
        /// Limits the name by its GB2312 byte size, which must fit the 16-byte name buffer. If any
        /// character needs more than one byte, the limit is 8 characters; otherwise it is 16.
        /// Example: "RADIO" allows 16, but a name with one Chinese character allows 8, and a longer
        /// text is cut to 8.
        /// </summary>
        private void RadioNamePressed(object sender, KeyPressEventArgs e)
        {
            char[] tt = txtRadioName.Text.ToCharArray();
            bool value = tt.Any(c => _enc.GetByteCount(new[] { c }) > 1);
            txtRadioName.MaxLength = value ? 8 : 16;
            if (txtRadioName.Text.Length > txtRadioName.MaxLength)
            {
                txtRadioName.Text = txtRadioName.Text.Substring(0, txtRadioName.MaxLength);
            }
        }

        private void chkMandown_CheckedChanged(object sender, EventArgs e)
        {
            nupdMaindownAlert.Enabled = nupdMaindownDelay.Enabled = chkMandown.Checked;
            HandleEnableRelationship();
            StoreViewValue();
        }

        private void chkWorklone_CheckedChanged(object sender, EventArgs e)
        {
            nupdWorkloneAlertTime.Enabled = nupdWorkloneTime.Enabled = chkWorklone.Checked;
            HandleEnableRelationship();
            StoreViewValue();
        }

        /// <summary>
        /// Resets the time values of a disabled feature to the lowest value their controls allow.
        /// Workalone values become 1. The mandown delay becomes 1, and the mandown alert, which has
        /// no designer minimum, becomes 0.
        /// </summary>
        private void HandleEnableRelationship()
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
        /// 当前电台信息改变后更新界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WfmBaseSet_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // e.Element must be an SRadio, or this cast throws.
            SRadio radio = (SRadio)e.Element;
            SBasicSet data = radio.BasicSet;
            txtRadioName.Text = _enc.GetString(data.RadName);
            txtRadioID.Text = data.GetRadioID().ToString();
            chkBacklight.Checked = data.GetLangLockGPSBL(EmLangLockGPS.Backlight);
            chkBattSave.Checked = data.GetLangLockGPSBL(EmLangLockGPS.BattSave);
            chkGPS.Checked = data.GetLangLockGPSBL(EmLangLockGPS.Gps);
            chkKeylock.Checked = data.GetLangLockGPSBL(EmLangLockGPS.Keylock);
            chkWritePWD.Checked = data.WritePwdOnOff == 1;
            chkReadPwd.Checked = data.ReadPwdOnOff == 1;
            // A password box is filled only when its switch is on. Otherwise it keeps its current
            // text, which ChkValueChanged clears when the switch is turned off.
            if (chkWritePWD.Checked)
            {
                txtWritePWD.Text = Encoding.ASCII.GetString(data.WritePwd) == DEF_EMPTY_PWD ? "" : Encoding.ASCII.GetString(data.WritePwd);
            }
            if (chkReadPwd.Checked)
            {
                txtReadPWD.Text = Encoding.ASCII.GetString(data.ReadPwd) == DEF_EMPTY_PWD ? "" : Encoding.ASCII.GetString(data.ReadPwd);
            }
            chkMicGain1.Checked = data.GetGain(EmMicGain.EmMpeg2Mic1on) == 1;
            Glob.Comb.SetSelectedItem(cmbMicGain1, ComboxUtil.ComboFieldType.Value, data.GetGain(EmMicGain.EmMpeg2Mic1).ToString());
            Glob.Comb.SetSelectedItem(cmbMicGain2, ComboxUtil.ComboFieldType.Value, data.GetGain(EmMicGain.EmPolar2Mic1).ToString());
            chkMicGain2.Checked = data.GetGain(EmMicGain.EmPolar2Mic1on) == 1;
            // Out-of-range stored values fall back to the control's Minimum instead of throwing.
            // For example, a stored 5 with a minimum of 10 shows 10.
            nupdBattSaveStartTime.Value = (data.BattSaveStartupTime >= nupdBattSaveStartTime.Minimum) && (data.BattSaveStartupTime <= nupdBattSaveStartTime.Maximum) ? data.BattSaveStartupTime : nupdBattSaveStartTime.Minimum;
            Glob.Comb.SetSelectedItem(cmbVox, ComboxUtil.ComboFieldType.Value, radio.BasicSetSpl.Vox.ToString());
            Glob.Comb.SetSelectedItem(cmbLang, ComboxUtil.ComboFieldType.Value, data.GetLangLockGPS(EmLangLockGPS.Lang).ToString());
            Glob.Comb.SetSelectedItem(cmbSQ, ComboxUtil.ComboFieldType.Value, radio.BasicSetSpl.SQ.ToString());
            Glob.Comb.SetSelectedItem(cmbTOTTime, ComboxUtil.ComboFieldType.Value, radio.BasicSetSpl.TotTime.ToString());
            Glob.Comb.SetSelectedItem(cmbBER, ComboxUtil.ComboFieldType.Value, radio.BasicSetSpl.BER.ToString());
            Glob.AssignNumericValue(nupdWorkloneTime, radio.BasicSetSpl.WorkloneTime);
            Glob.AssignNumericValue(nupdWorkloneAlertTime, radio.BasicSetSpl.WorloneAlertTime);
            chkWorklone.Checked = radio.BasicSetSpl.GetEnableflag(BassetSupEnable.Workalone);

            Glob.AssignNumericValue(nupdMaindownDelay, radio.BasicSetSpl.ManDownAlarmDelay);
            Glob.AssignNumericValue(nupdMaindownAlert, radio.BasicSetSpl.ManDownAlertTime);
            chkMandown.Checked = radio.BasicSetSpl.GetEnableflag(BassetSupEnable.Mandown);

            // Called directly because setting Checked to its current value raises no
            // CheckedChanged. This makes the enable state and value resets apply on every load.
            // Their StoreViewValue calls write nothing while m_isAssign or IsOnChanging is set.
            chkWorklone_CheckedChanged(chkWorklone, EventArgs.Empty);
            chkMandown_CheckedChanged(chkMandown, EventArgs.Empty);
        }

        /// <summary>
        /// Shared change handler for the text boxes, combos and the battery-save time. It adds a
        /// per-control step and then stores every value.
        /// </summary>
        private void TxtInputChanged(object sender, EventArgs e)
        {
            if (sender == cmbTOTTime)
            {
                Glob.ShowHelp("ONECALLTIME");
            
            }
            else if (sender == txtRadioID)
            {
                int tid = 0;
                // A parse failure leaves tid at 0. Out-of-range IDs, including empty text, are
                // replaced by "1", which raises TextChanged again and re-enters here with a valid
                // value.
                int.TryParse(txtRadioID.Text, out tid);
                if (tid < 1)
                {
                    txtRadioID.Text = 1.ToString();
                }
                else if (tid > 16776415)
                {
                    txtRadioID.Text = 1.ToString();
                }
            }
            else if (sender == txtRadioName)
            {
                RadioNamePressed(txtRadioName, null);
            }
            StoreViewValue();
        }

        /// <summary>
        /// Copies every control into the current radio's BasicSet and BasicSetSpl, then assigns the
        /// radio back to MainFrm.CurrRadio. It is skipped while the form is loading values
        /// (m_isAssign) or while ViewMng reports a change in progress.
        /// </summary>
        private void StoreViewValue()
        {
            byte val = 0;
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                uint ID = 0;
                uint.TryParse(txtRadioID.Text, out ID);
                SRadio radio = MainFrm.CurrRadio;
                radio.BasicSet.BattSaveStartupTime = (byte)nupdBattSaveStartTime.Value;
                // byte.TryParse sets val to 0 when a combo has no selection or a non-numeric
                // value, so 0 is what gets stored in that case.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbMicGain1), out val);
                radio.BasicSet.SetGain(EmMicGain.EmMpeg2Mic1, val);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbMicGain2), out val);
                radio.BasicSet.SetGain(EmMicGain.EmPolar2Mic1,val);
                radio.BasicSet.SetGain(EmMicGain.EmMpeg2Mic1on,chkMicGain1.Checked ? (byte)1 : (byte)0);
                
                radio.BasicSet.SetGain(EmMicGain.EmPolar2Mic1on, chkMicGain2.Checked ? (byte)1 : (byte)0);
                radio.BasicSet.SetRadioID(ID);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.Backlight,chkBacklight.Checked ? (byte)1 : (byte)0);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.BattSave, chkBattSave.Checked ? (byte)1 : (byte)0);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.Gps, chkGPS.Checked ? (byte)1 : (byte)0);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.Keylock, chkKeylock.Checked ? (byte)1 : (byte)0);
                
                // The name is written as a zero-filled 16-byte block. "AB" gives two bytes
                // followed by 14 zeros, and any text longer than 16 bytes is cut at 16.
                byte[] names = new byte[16]; // 最多16个
                byte[] luxingche = _enc.GetBytes(txtRadioName.Text);
                Array.Copy(luxingche, 0, names, 0, luxingche.Length < names.Length ? luxingche.Length : names.Length);
                radio.BasicSet.RadName = names;
                // An empty password box is stored as DEF_EMPTY_PWD before conversion to a 6-byte
                // array. The On/Off bytes that follow decide whether the password is in use.
                radio.BasicSet.ReadPwd = luxingche = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(string.IsNullOrEmpty(txtReadPWD.Text) ? DEF_EMPTY_PWD : txtReadPWD.Text), 6);
                radio.BasicSet.WritePwd = luxingche = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(string.IsNullOrEmpty(txtWritePWD.Text) ? DEF_EMPTY_PWD : txtWritePWD.Text), 6);
                radio.BasicSet.ReadPwdOnOff = chkReadPwd.Checked ? (byte)1 : (byte)0;
                radio.BasicSet.WritePwdOnOff = chkWritePWD.Checked ? (byte)1 : (byte)0;

                radio.BasicSet.BattSaveStartupTime =(byte)nupdBattSaveStartTime.Value;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbLang), out val);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.Lang,val);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbVox), out val);
                radio.BasicSetSpl.Vox = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbSQ), out val);
                radio.BasicSetSpl.SQ = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbTOTTime), out val);
                radio.BasicSetSpl.TotTime = val;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbBER), out val);
                radio.BasicSetSpl.BER = val;
                // The decimal-to-byte casts rely on the controls' ranges staying within 0 to 255.
                radio.BasicSetSpl.ManDownAlertTime = (byte)(nupdMaindownAlert.Value);
                radio.BasicSetSpl.ManDownAlarmDelay = (byte)nupdMaindownDelay.Value;
                
                radio.BasicSetSpl.WorloneAlertTime = (byte)nupdWorkloneAlertTime.Value;
                radio.BasicSetSpl.WorkloneTime = (byte)nupdWorkloneTime.Value;

                radio.BasicSetSpl.SetEnableflag(BassetSupEnable.Mandown, chkMandown.Checked);
                radio.BasicSetSpl.SetEnableflag(BassetSupEnable.Workalone, chkWorklone.Checked);
                MainFrm.CurrRadio = radio;

                
            }
        }

        /// <summary>
        /// Designer-wired ValueChanged handler for all five time controls.
        /// </summary>
        private void NupdValueChanged(object sender, EventArgs e)
        {
            StoreViewValue();
        }

        /// <summary>
        /// Shared CheckedChanged handler for the check boxes. The battery-save and microphone
        /// enable states are re-synced on every call. The password boxes change only for their own
        /// switch.
        /// </summary>
        private void ChkValueChanged(object sender, EventArgs e)
        {
            if (!chkBattSave.Checked)
            {
                nupdBattSaveStartTime.Enabled = false;
                // Setting Value raises ValueChanged, so NupdValueChanged also stores before the
                // StoreViewValue at the end of this method.
                nupdBattSaveStartTime.Value = 10;
            }
            else
            {
                nupdBattSaveStartTime.Enabled = true;
            }

            if (sender == chkWritePWD)
            {
                txtWritePWD.Enabled = chkWritePWD.Checked;
                if (!chkWritePWD.Checked)
                {
                    // Clearing the box means the next store writes DEF_EMPTY_PWD for this
                    // password.
                    txtWritePWD.Text = "";
                }
            }
            if (sender == chkReadPwd)
            {
                txtReadPWD.Enabled = chkReadPwd.Checked;
                if (!chkReadPwd.Checked)
                {
                    txtReadPWD.Text = "";
                }
            }
            cmbMicGain1.Enabled = chkMicGain1.Checked;
            cmbMicGain2.Enabled = chkMicGain2.Checked;
            StoreViewValue();
        }
        #endregion 事件处理

        #region 释放资源

        /// <summary>
        ///   清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaches from the long-lived ViewMng and language-manager events so they neither
            // keep this form alive nor call into it after disposal.
            ViewMng.GetInstance().ViewElementChanged -=
                (WfmBaseSet_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;
            MainFrm.ReleaseObj(Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 释放资源

        #region Windows Form 设计器生成的代码

        /// <summary>
        ///   设计器支持所需的方法 - 不要
        ///   使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmBaseSet));
            this.gboxLocal = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chkRadioID = new System.Windows.Forms.CheckBox();
            this.txtRadioID = new System.Windows.Forms.TextBox();
            this.txtRadioName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gboxBasic = new System.Windows.Forms.GroupBox();
            this.cmbBER = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTOTTime = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.nupdMaindownDelay = new System.Windows.Forms.NumericUpDown();
            this.nupdWorkloneTime = new System.Windows.Forms.NumericUpDown();
            this.chkMandown = new System.Windows.Forms.CheckBox();
            this.nupdBattSaveStartTime = new System.Windows.Forms.NumericUpDown();
            this.chkWorklone = new System.Windows.Forms.CheckBox();
            this.chkBattSave = new System.Windows.Forms.CheckBox();
            this.chkGPS = new System.Windows.Forms.CheckBox();
            this.chkKeylock = new System.Windows.Forms.CheckBox();
            this.chkBacklight = new System.Windows.Forms.CheckBox();
            this.cmbSQ = new System.Windows.Forms.ComboBox();
            this.cmbVox = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbLang = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nupdMaindownAlert = new System.Windows.Forms.NumericUpDown();
            this.nupdWorkloneAlertTime = new System.Windows.Forms.NumericUpDown();
            this.gboxPassword = new System.Windows.Forms.GroupBox();
            this.chkReadPwd = new System.Windows.Forms.CheckBox();
            this.txtReadPWD = new System.Windows.Forms.TextBox();
            this.chkWritePWD = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtWritePWD = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gboxMicrophone = new System.Windows.Forms.GroupBox();
            this.cmbMicGain2 = new System.Windows.Forms.ComboBox();
            this.cmbMicGain1 = new System.Windows.Forms.ComboBox();
            this.chkMicGain2 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkMicGain1 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.gboxLocal.SuspendLayout();
            this.gboxBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdBattSaveStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneAlertTime)).BeginInit();
            this.gboxPassword.SuspendLayout();
            this.gboxMicrophone.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxLocal
            // 
            resources.ApplyResources(this.gboxLocal, "gboxLocal");
            this.gboxLocal.Controls.Add(this.label17);
            this.gboxLocal.Controls.Add(this.chkRadioID);
            this.gboxLocal.Controls.Add(this.txtRadioID);
            this.gboxLocal.Controls.Add(this.txtRadioName);
            this.gboxLocal.Controls.Add(this.label2);
            this.gboxLocal.Controls.Add(this.label1);
            this.gboxLocal.Name = "gboxLocal";
            this.gboxLocal.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // chkRadioID
            // 
            resources.ApplyResources(this.chkRadioID, "chkRadioID");
            this.chkRadioID.Name = "chkRadioID";
            this.chkRadioID.UseVisualStyleBackColor = true;
            this.chkRadioID.CheckedChanged += new System.EventHandler(this.chkRadioID_CheckedChanged);
            // 
            // txtRadioID
            // 
            resources.ApplyResources(this.txtRadioID, "txtRadioID");
            this.txtRadioID.Name = "txtRadioID";
            this.txtRadioID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // txtRadioName
            // 
            resources.ApplyResources(this.txtRadioName, "txtRadioName");
            this.txtRadioName.Name = "txtRadioName";
            this.txtRadioName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gboxBasic
            // 
            resources.ApplyResources(this.gboxBasic, "gboxBasic");
            this.gboxBasic.Controls.Add(this.cmbBER);
            this.gboxBasic.Controls.Add(this.label12);
            this.gboxBasic.Controls.Add(this.cmbTOTTime);
            this.gboxBasic.Controls.Add(this.label11);
            this.gboxBasic.Controls.Add(this.nupdMaindownDelay);
            this.gboxBasic.Controls.Add(this.nupdWorkloneTime);
            this.gboxBasic.Controls.Add(this.chkMandown);
            this.gboxBasic.Controls.Add(this.nupdBattSaveStartTime);
            this.gboxBasic.Controls.Add(this.chkWorklone);
            this.gboxBasic.Controls.Add(this.chkBattSave);
            this.gboxBasic.Controls.Add(this.chkGPS);
            this.gboxBasic.Controls.Add(this.chkKeylock);
            this.gboxBasic.Controls.Add(this.chkBacklight);
            this.gboxBasic.Controls.Add(this.cmbSQ);
            this.gboxBasic.Controls.Add(this.cmbVox);
            this.gboxBasic.Controls.Add(this.label16);
            this.gboxBasic.Controls.Add(this.label10);
            this.gboxBasic.Controls.Add(this.label14);
            this.gboxBasic.Controls.Add(this.label15);
            this.gboxBasic.Controls.Add(this.cmbLang);
            this.gboxBasic.Controls.Add(this.label13);
            this.gboxBasic.Controls.Add(this.label9);
            this.gboxBasic.Controls.Add(this.label4);
            this.gboxBasic.Controls.Add(this.label3);
            this.gboxBasic.Name = "gboxBasic";
            this.gboxBasic.TabStop = false;
            // 
            // cmbBER
            // 
            resources.ApplyResources(this.cmbBER, "cmbBER");
            this.cmbBER.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBER.FormattingEnabled = true;
            this.cmbBER.Name = "cmbBER";
            this.cmbBER.SelectedIndexChanged += new System.EventHandler(this.TxtInputChanged);
            this.cmbBER.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cmbTOTTime
            // 
            resources.ApplyResources(this.cmbTOTTime, "cmbTOTTime");
            this.cmbTOTTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTOTTime.FormattingEnabled = true;
            this.cmbTOTTime.Name = "cmbTOTTime";
            this.cmbTOTTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // nupdMaindownDelay
            // 
            resources.ApplyResources(this.nupdMaindownDelay, "nupdMaindownDelay");
            this.nupdMaindownDelay.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdMaindownDelay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdMaindownDelay.Name = "nupdMaindownDelay";
            this.nupdMaindownDelay.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdMaindownDelay.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdMaindownDelay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // nupdWorkloneTime
            // 
            resources.ApplyResources(this.nupdWorkloneTime, "nupdWorkloneTime");
            this.nupdWorkloneTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdWorkloneTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdWorkloneTime.Name = "nupdWorkloneTime";
            this.nupdWorkloneTime.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdWorkloneTime.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdWorkloneTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkMandown
            // 
            resources.ApplyResources(this.chkMandown, "chkMandown");
            this.chkMandown.Name = "chkMandown";
            this.chkMandown.UseVisualStyleBackColor = true;
            this.chkMandown.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkMandown.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // nupdBattSaveStartTime
            // 
            resources.ApplyResources(this.nupdBattSaveStartTime, "nupdBattSaveStartTime");
            this.nupdBattSaveStartTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nupdBattSaveStartTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdBattSaveStartTime.Name = "nupdBattSaveStartTime";
            this.nupdBattSaveStartTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdBattSaveStartTime.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdBattSaveStartTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkWorklone
            // 
            resources.ApplyResources(this.chkWorklone, "chkWorklone");
            this.chkWorklone.Name = "chkWorklone";
            this.chkWorklone.UseVisualStyleBackColor = true;
            this.chkWorklone.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkWorklone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkBattSave
            // 
            resources.ApplyResources(this.chkBattSave, "chkBattSave");
            this.chkBattSave.Name = "chkBattSave";
            this.chkBattSave.UseVisualStyleBackColor = true;
            this.chkBattSave.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkBattSave.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkGPS
            // 
            resources.ApplyResources(this.chkGPS, "chkGPS");
            this.chkGPS.Name = "chkGPS";
            this.chkGPS.UseVisualStyleBackColor = true;
            this.chkGPS.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkGPS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkKeylock
            // 
            resources.ApplyResources(this.chkKeylock, "chkKeylock");
            this.chkKeylock.Name = "chkKeylock";
            this.chkKeylock.UseVisualStyleBackColor = true;
            this.chkKeylock.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkKeylock.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkBacklight
            // 
            resources.ApplyResources(this.chkBacklight, "chkBacklight");
            this.chkBacklight.Name = "chkBacklight";
            this.chkBacklight.UseVisualStyleBackColor = true;
            this.chkBacklight.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkBacklight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // cmbSQ
            // 
            this.cmbSQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQ.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSQ, "cmbSQ");
            this.cmbSQ.Name = "cmbSQ";
            this.cmbSQ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // cmbVox
            // 
            this.cmbVox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVox.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVox, "cmbVox");
            this.cmbVox.Name = "cmbVox";
            this.cmbVox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // cmbLang
            // 
            this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLang.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLang, "cmbLang");
            this.cmbLang.Name = "cmbLang";
            this.cmbLang.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // nupdMaindownAlert
            // 
            resources.ApplyResources(this.nupdMaindownAlert, "nupdMaindownAlert");
            this.nupdMaindownAlert.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdMaindownAlert.Name = "nupdMaindownAlert";
            this.nupdMaindownAlert.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdMaindownAlert.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdMaindownAlert.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // nupdWorkloneAlertTime
            // 
            resources.ApplyResources(this.nupdWorkloneAlertTime, "nupdWorkloneAlertTime");
            this.nupdWorkloneAlertTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdWorkloneAlertTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdWorkloneAlertTime.Name = "nupdWorkloneAlertTime";
            this.nupdWorkloneAlertTime.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nupdWorkloneAlertTime.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdWorkloneAlertTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // gboxPassword
            // 
            resources.ApplyResources(this.gboxPassword, "gboxPassword");
            this.gboxPassword.Controls.Add(this.chkReadPwd);
            this.gboxPassword.Controls.Add(this.txtReadPWD);
            this.gboxPassword.Controls.Add(this.chkWritePWD);
            this.gboxPassword.Controls.Add(this.label6);
            this.gboxPassword.Controls.Add(this.txtWritePWD);
            this.gboxPassword.Controls.Add(this.label5);
            this.gboxPassword.Name = "gboxPassword";
            this.gboxPassword.TabStop = false;
            // 
            // chkReadPwd
            // 
            resources.ApplyResources(this.chkReadPwd, "chkReadPwd");
            this.chkReadPwd.Name = "chkReadPwd";
            this.chkReadPwd.UseVisualStyleBackColor = true;
            this.chkReadPwd.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkReadPwd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // txtReadPWD
            // 
            resources.ApplyResources(this.txtReadPWD, "txtReadPWD");
            this.txtReadPWD.Name = "txtReadPWD";
            this.txtReadPWD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkWritePWD
            // 
            resources.ApplyResources(this.chkWritePWD, "chkWritePWD");
            this.chkWritePWD.Name = "chkWritePWD";
            this.chkWritePWD.UseVisualStyleBackColor = true;
            this.chkWritePWD.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkWritePWD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtWritePWD
            // 
            resources.ApplyResources(this.txtWritePWD, "txtWritePWD");
            this.txtWritePWD.Name = "txtWritePWD";
            this.txtWritePWD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // gboxMicrophone
            // 
            resources.ApplyResources(this.gboxMicrophone, "gboxMicrophone");
            this.gboxMicrophone.Controls.Add(this.cmbMicGain2);
            this.gboxMicrophone.Controls.Add(this.cmbMicGain1);
            this.gboxMicrophone.Controls.Add(this.chkMicGain2);
            this.gboxMicrophone.Controls.Add(this.label8);
            this.gboxMicrophone.Controls.Add(this.chkMicGain1);
            this.gboxMicrophone.Controls.Add(this.label7);
            this.gboxMicrophone.Name = "gboxMicrophone";
            this.gboxMicrophone.TabStop = false;
            // 
            // cmbMicGain2
            // 
            this.cmbMicGain2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMicGain2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMicGain2, "cmbMicGain2");
            this.cmbMicGain2.Name = "cmbMicGain2";
            this.cmbMicGain2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // cmbMicGain1
            // 
            this.cmbMicGain1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMicGain1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMicGain1, "cmbMicGain1");
            this.cmbMicGain1.Name = "cmbMicGain1";
            this.cmbMicGain1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkMicGain2
            // 
            resources.ApplyResources(this.chkMicGain2, "chkMicGain2");
            this.chkMicGain2.Name = "chkMicGain2";
            this.chkMicGain2.UseVisualStyleBackColor = true;
            this.chkMicGain2.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkMicGain2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // chkMicGain1
            // 
            resources.ApplyResources(this.chkMicGain1, "chkMicGain1");
            this.chkMicGain1.Name = "chkMicGain1";
            this.chkMicGain1.UseVisualStyleBackColor = true;
            this.chkMicGain1.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkMicGain1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // WfmBaseSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.gboxPassword);
            this.Controls.Add(this.nupdWorkloneAlertTime);
            this.Controls.Add(this.gboxBasic);
            this.Controls.Add(this.gboxMicrophone);
            this.Controls.Add(this.nupdMaindownAlert);
            this.Controls.Add(this.gboxLocal);
            this.Name = "WfmBaseSet";
            this.gboxLocal.ResumeLayout(false);
            this.gboxLocal.PerformLayout();
            this.gboxBasic.ResumeLayout(false);
            this.gboxBasic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdBattSaveStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneAlertTime)).EndInit();
            this.gboxPassword.ResumeLayout(false);
            this.gboxPassword.PerformLayout();
            this.gboxMicrophone.ResumeLayout(false);
            this.gboxMicrophone.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer component container, disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gboxLocal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRadioName;
        private System.Windows.Forms.TextBox txtRadioID;
        private System.Windows.Forms.GroupBox gboxBasic;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbLang;
        private System.Windows.Forms.CheckBox chkBacklight;
        private System.Windows.Forms.CheckBox chkKeylock;
        private System.Windows.Forms.NumericUpDown nupdBattSaveStartTime;
        private System.Windows.Forms.CheckBox chkBattSave;
        private System.Windows.Forms.CheckBox chkGPS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gboxPassword;
        private System.Windows.Forms.CheckBox chkWritePWD;
        private System.Windows.Forms.TextBox txtWritePWD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkReadPwd;
        private System.Windows.Forms.TextBox txtReadPWD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gboxMicrophone;
        private System.Windows.Forms.CheckBox chkMicGain2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkMicGain1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbVox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbSQ;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbMicGain1;
        private System.Windows.Forms.ComboBox cmbMicGain2;
        private System.Windows.Forms.ComboBox cmbTOTTime;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Hidden in the constructor; its handler enables or clears txtRadioID.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRadioID;
        private System.Windows.Forms.ComboBox cmbBER;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nupdWorkloneAlertTime;
        private System.Windows.Forms.NumericUpDown nupdWorkloneTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkWorklone;
        private System.Windows.Forms.NumericUpDown nupdMaindownAlert;
        private System.Windows.Forms.NumericUpDown nupdMaindownDelay;
        private System.Windows.Forms.CheckBox chkMandown;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;

        #endregion                                     
        #region 变量
        /// <summary>
        /// GB2312 encoding used to encode and decode the radio name and to count bytes per
        /// character for the name length limit.
        /// </summary>
        private readonly Encoding _enc = Encoding.GetEncoding("GB2312"); // 计算字节用 用于确定是中文还是英文
        #endregion 变量
        /// <summary>
        /// Designer-wired mouse-click handler that maps the clicked control to a help topic ID and
        /// passes it to Glob.ShowHelp. Controls without a case here, such as cmbBER and the mandown
        /// and workalone controls, leave ID as an empty string.
        /// </summary>
        private void DocRequiedOccred(object sender, MouseEventArgs e)
        {
            string ID = "";
            if (sender == txtRadioID)
                ID = "TELCODE";
            else if (sender == txtRadioName)
                ID = "SELFNAME";
            else if (sender == txtReadPWD)
                ID = "RREQPSWD1"; // 只读密码
            else if (sender == txtWritePWD)
                ID = "WREQPSWDval";
            else if (sender == nupdBattSaveStartTime)
                ID = "DIANTIME";
            else if (sender == chkBacklight)
                ID = "LAMP";
            else if (sender == chkBattSave)
                ID = "DIANMODAL";
            else if (sender == chkGPS)
                ID = "gps";
            else if (sender == chkKeylock)
                ID = "Lock";
            else if (sender == chkMicGain1)
                ID = "mic1";
            else if (sender == chkMicGain2)
                ID = "mic3";
            else if (sender == cmbMicGain1)
                ID = "mic2";
            else if (sender == cmbMicGain2)
                ID = "mic4";
            else if (sender == chkReadPwd)
                ID = "RREQPSWD"; // 只读密码
            else if (sender == chkWritePWD)
                ID = "WREQPSWD";
            else if (sender == cmbLang)
                ID = "LANGUAGE";
            else if (sender == cmbSQ)
                ID = "sq";
            else if (sender == cmbVox)
                ID = "vox";
            else if (sender == cmbTOTTime)
                ID = "ONECALLTIME";

            Glob.ShowHelp(ID);
        }

        /// <summary>
        /// Detaches TxtInputChanged while the ID text is rewritten so that setting it does not
        /// re-enter the handler. An enabled box gets "1" if it is empty; a disabled box is cleared.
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
            // Runs the ID range check and the store once, after the handler is reattached.
            TxtInputChanged(txtRadioID, EventArgs.Empty);
        }
    }
}
