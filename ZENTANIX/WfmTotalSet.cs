/*
 * Binds one radio's basic settings (name, ID, passwords, mic gains, battery save, tones, squelch,
 * VOX, timers and DMR remote-decode options) to a WinForms page, and writes every edit back into
 * MainFrm.CurrRadio. Loading runs through WfmTotalSet_ViewElementChanged, which ViewMng raises for
 * each radio switch and which Shown calls once for the current radio. Each control's change
 * handler ends in StoreViewValue, which rebuilds the whole settings block from the controls in one
 * pass. The shared flag m_isAssign is true from construction until loading finishes, and
 * StoreViewValue writes nothing while it or ViewMng's IsOnChanging is set. DocRequiedOccred maps
 * mouse clicks on controls to help keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using ZENTANIX.Dal;
using JCommon;
using log4net;
using System.Windows.Forms.Components;
using System.Windows.Forms;

namespace ZENTANIX
{
    public partial class WfmTotalSet : WfmBase
    {
        #region 成员变量
        /// <summary>
        /// One logger for the type, used for the debug trace in StoreViewValue and for warnings
        /// from the tone section of the load.
        /// </summary>
        private static ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// 空密码的值
        /// </summary>
        internal const string DEF_EMPTY_PWD = "655350";
        /// <summary>
        /// GB2312 is used both to decode the stored radio name and to count bytes per character
        /// when limiting the name length, so the two stay consistent.
        /// </summary>
        private Encoding _enc = Encoding.GetEncoding("GB2312"); 
        #endregion

        /// <summary>
        /// 初使化报器基本属性窗体
        /// </summary>
        public WfmTotalSet()
        {
            // Set before InitializeComponent so that change events raised while the designer and
            // the loader fill in values do not reach StoreViewValue's write path.
            m_isAssign = true;
            this.InitializeComponent();
            Glob.Comb.ConstructCombox(cmbLang, "ToneLang", false);
            Glob.Comb.ConstructCombox(cmbVox, "VOXSesitivity", false);
            Glob.Comb.ConstructCombox(cmbSQ, "SquelchLevel", false);
            Glob.Comb.ConstructCombox(cmbMicGain1, "MicGain1", false);
            Glob.Comb.ConstructCombox(cmbBER, "BerMode", false);

            // The TOT, activation-wait and call-keep lists are filled by dedicated builders, not
            // by the keyed ConstructCombox, and the load code matches their items by
            // DictionaryEntry key.
            Glob.ConstructTOTTime(cmbTOTTime);
            Glob.ConstructDMRActivateWaitTime(cmbActiveWaitTime);
            Glob.ConstructCallKeepTime(cmbCallKeepTime);
            Glob.Comb.ConstructCombox(cmbManDownSelfAckTime, "ManDownAlarmSelfAckTime", false);
            // Both subscriptions go to long-lived objects and are removed again in Dispose.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmTotalSet_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            this.Shown += new EventHandler(WfmTotalSet_Shown);
            this.StartPosition = FormStartPosition.CenterParent;

            //设置内容
            CtrlHandlers.SetNumericStable(nupdBattSaveStartTime, nupdMaindownAlert, nupdMaindownDelay, nupdWorkloneAlertTime, nupdWorkloneTime);
            // The battery-save range set here replaces the designer's 10..60 range.
            CtrlHandlers.SetNumericMaxMinum(nupdBattSaveStartTime, ParaRanges.MAX_BATT_SAVE_TIME, ParaRanges.MIN_BATT_SAVE_TIME);
            CtrlHandlers.SetDigitControl(txtReadPWD, txtWritePWD);
            CtrlHandlers.SetDigitControl(txtRadioID);
            #region 加载增益
            // Mic gain 2 gets 32 items built locally. Each key runs from 0 to 31 and is shown as a
            // gain in 1.5 steps, for example i = -23 gives key 0 shown as "-34.5", i = 0 gives key
            // 23 shown as "0.0", and i = 8 gives key 31 shown as "12.0".
            List<DictionaryEntry> items = new List<DictionaryEntry>();
            for (int i = -23; i <= 8; i++)
            {
                items.Add(new DictionaryEntry(i + 23, (i * 1.5).ToString("f1")));
            }
            // StoreViewValue and the loader use the key through ValueMember "key", so the stored
            // byte is 0..31 and not the displayed decimal.
            cmbMicGain2.DataSource = items;
            cmbMicGain2.DisplayMember = "value";
            cmbMicGain2.ValueMember = "key";
            #endregion
            // These groups and controls stay in the form and are still read and written by
            // StoreViewValue, but the user cannot see or change them.
            this.label15.Visible = false;
            this.gboxMandown.Visible = false;
            this.chkMandown.Visible = nupdMaindownAlert.Visible = nupdMaindownDelay.Visible = false;
            this.chkRadioID.Visible = false;
            this.label14.Visible = label13.Visible = false;
            this.gboxWorklone.Visible = false;
            this.chkWorklone.Visible = this.nupdWorkloneAlertTime.Visible = nupdWorkloneTime.Visible = false;
            this.gboxOther.Visible = false;
            this.groupBox3.Visible = false;
            this.groupBox4.Visible = false;
            // These two are wired here, not in the designer, and both go to chkKeyAndPowerChanged,
            // which uses the sender to decide which volume box to enable.
            chkBattQuant.CheckedChanged += new EventHandler(chkKeyAndPowerChanged);
            chkBtnKeyTone.CheckedChanged += new EventHandler(chkKeyAndPowerChanged);
        }

        /// <summary>
        /// Reapplies the localized text for the chosen language and refills only the four combos
        /// built from ToneLang, VOXSesitivity, SquelchLevel and MicGain1. The other lists keep the
        /// items they were given in the constructor.
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmTotalSet));
            Glob.UpdateCombobox(new ComboBox[] { cmbLang, cmbVox, cmbSQ, cmbMicGain1 }, new string[]
				{"ToneLang", "VOXSesitivity", "SquelchLevel", "MicGain1"});
        }

        /// <summary>
        /// The text and selection handlers are attached only now, after the designer and
        /// constructor have set their initial values, so those setups do not call TxtInputChanged.
        /// </summary>
        void WfmTotalSet_Shown(object sender, EventArgs e)
        {
            this.txtRadioName.TextChanged += new EventHandler(TxtInputChanged);
            this.txtReadPWD.TextChanged += new EventHandler(TxtInputChanged);
            this.txtWritePWD.TextChanged += new EventHandler(TxtInputChanged);
            this.txtRadioID.TextChanged += new EventHandler(TxtInputChanged);
            this.cmbLang.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            this.cmbVox.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            this.cmbSQ.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            this.cmbTOTTime.SelectedIndexChanged += new EventHandler(TxtInputChanged);

            this.nupdBattSaveStartTime.ValueChanged += new EventHandler(TxtInputChanged);

            this.cmbMicGain1.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            this.cmbMicGain2.SelectedIndexChanged += new EventHandler(TxtInputChanged);
            this.chkWorklone.CheckedChanged += new EventHandler(chkWorklone_CheckedChanged);
            this.chkMandown.CheckedChanged += new EventHandler(chkMandown_CheckedChanged);
            this.txtRadioName.KeyPress += new KeyPressEventHandler(RadioNamePressed);
            // Loads the radio that is current at first display. The load clears m_isAssign at its
            // end, so the battery-save sync on the next line already reaches StoreViewValue.
            WfmTotalSet_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            ChkValueChanged(this.chkBattSave, null);
            m_isAssign = false;
        }

        /// <summary>
        /// 输入值改变.
        /// </summary>
        private void RadioNamePressed(object sender, KeyPressEventArgs ex)
        {
            // Limits the name to 16 characters when every character is single-byte in GB2312, and
            // to 8 when any character needs two bytes. Either case fits the 16-byte buffer that
            // StoreViewValue writes. For example "ABC" gets MaxLength 16, while any name
            // containing one Chinese character is cut to 8 characters. Both arguments are ignored,
            // which lets TxtInputChanged call it with null.
            char[] name = this.txtRadioName.Text.ToCharArray();
            bool is4b = name.Any(c => _enc.GetByteCount(new char[] { c }) > 1);
            this.txtRadioName.MaxLength = is4b ? 8 : 16;
            if (this.txtRadioName.Text.Length > this.txtRadioName.MaxLength)
            {
                this.txtRadioName.Text = this.txtRadioName.Text.Substring(0, this.txtRadioName.MaxLength);
            }
        }

        /// <summary>
        /// Enables the man-down numbers only while the box is checked, then zeroes both disabled
        /// pairs to their minimums before saving.
        /// </summary>
        void chkMandown_CheckedChanged(object sender, EventArgs e)
        {
            nupdMaindownAlert.Enabled = nupdMaindownDelay.Enabled = chkMandown.Checked;
            HandleEnableRelationship();
            StoreViewValue();
        }

        void chkWorklone_CheckedChanged(object sender, EventArgs e)
        {
            nupdWorkloneAlertTime.Enabled = nupdWorkloneTime.Enabled = chkWorklone.Checked;
            HandleEnableRelationship();
            StoreViewValue();
        }
        /// <summary>
        /// 处理使能之间的时间
        /// </summary>
        private void HandleEnableRelationship()
        {
            // A disabled feature is saved with its minimum timings rather than whatever values the
            // boxes held. For example unchecking Worklone drops both its boxes to their Minimum,
            // which is 1 in the designer.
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
        /// Copies one SRadio into the controls. The element is cast to SRadio, so any other element
        /// type throws InvalidCastException here.
        /// </summary>
        void WfmTotalSet_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio radio = (SRadio)e.Element;
            SBasicSet basicSet = radio.BasicSet;
            this.txtRadioName.Text = _enc.GetString(basicSet.RadName);
             this.txtRadioID.Text = basicSet.GetRadioID().ToString();
            this.chkBacklight.Checked = basicSet.GetLangLockGPSBL(EmLangLockGPS.Backlight);
            this.chkBattSave.Checked = basicSet.GetLangLockGPSBL(EmLangLockGPS.BattelySave);
            this.chkGPS.Checked = basicSet.GetLangLockGPSBL(EmLangLockGPS.GPS);
            this.chkKeylock.Checked = basicSet.GetLangLockGPSBL(EmLangLockGPS.KeyLock);
            this.chkWritePWD.Checked = basicSet.WritePwdOnOff == 1;
            this.chkReadPwd.Checked = basicSet.ReadPwdOnOff == 1;
            // Password boxes are filled only when their switch is on. A stored value equal to
            // DEF_EMPTY_PWD is shown as an empty box, which is the reverse of the substitution
            // that StoreViewValue makes.
            if (chkWritePWD.Checked)
            {
                txtWritePWD.Text = Encoding.ASCII.GetString(basicSet.WritePwd) == DEF_EMPTY_PWD ? "" : Encoding.ASCII.GetString(basicSet.WritePwd);
            }
            if (chkReadPwd.Checked)
            {
                txtReadPWD.Text = Encoding.ASCII.GetString(basicSet.ReadPwd) == DEF_EMPTY_PWD ? "" : Encoding.ASCII.GetString(basicSet.ReadPwd);
            }
            this.chkMicGain1.Checked = basicSet.GetGain(EmMicGain.MicGain1_Switch) == 1;
            Glob.Comb.SetSelectedItem(this.cmbMicGain1, ComboxUtil.ComboFieldType.Value, basicSet.GetGain(EmMicGain.MicGain1_Rate).ToString());
            Glob.Comb.SetSelectedItem(this.cmbMicGain2, ComboxUtil.ComboFieldType.Value, basicSet.GetGain(EmMicGain.MicGain2_Rate).ToString());
            this.chkMicGain2.Checked = basicSet.GetGain(EmMicGain.MicGain2_Switch) == 1;
            // A stored battery-save time outside the box's range falls back to Minimum on either
            // side, not to the nearest bound, because assigning an out-of-range Value to a
            // NumericUpDown would throw.
            this.nupdBattSaveStartTime.Value = radio.BasicSet.BattSaveStartupTime >= this.nupdBattSaveStartTime.Minimum && radio.BasicSet.BattSaveStartupTime <= this.nupdBattSaveStartTime.Maximum ? (decimal)radio.BasicSet.BattSaveStartupTime : this.nupdBattSaveStartTime.Minimum;
            Glob.Comb.SetSelectedItem(this.cmbVox, ComboxUtil.ComboFieldType.Value, (radio.BasicSetSpl.Vox).ToString());
            Glob.Comb.SetSelectedItem(this.cmbLang, ComboxUtil.ComboFieldType.Value, basicSet.GetLangLockGPS(EmLangLockGPS.Lang).ToString());
            Glob.Comb.SetSelectedItem(this.cmbSQ, ComboxUtil.ComboFieldType.Value, radio.BasicSetSpl.SQ.ToString());
            Glob.Comb.SetSelectedItem(this.cmbBER, ComboxUtil.ComboFieldType.Value, radio.BasicSetSpl.BER.ToString());

            #region 电台基础扩展信息
            // The TOT item is found by comparing each DictionaryEntry key's string with TotTime.
            // If nothing matches, the previous selection stays, and items of any other type make
            // Cast throw.
            List<DictionaryEntry> list = this.cmbTOTTime.Items.Cast<DictionaryEntry>().ToList();
            for (int i = 0; i < list.Count(); i++)
            {
                var item = list[i];
                if (item.Key.ToString().Equals(radio.BasicSetSpl.TotTime.ToString()))
                {
                    this.cmbTOTTime.SelectedIndex = i;
                    break;
                }
            }

            Glob.AssignNumericValue(nupdWorkloneTime, radio.BasicSetSpl.WorkloneTime);
            Glob.AssignNumericValue(nupdWorkloneAlertTime, radio.BasicSetSpl.WorloneAlertTime);
            this.chkWorklone.Checked = radio.BasicSetSpl.GetEnableflag(BassetSupEnable.Worklone);
            Glob.AssignNumericValue(nupdMaindownDelay, radio.BasicSetSpl.ManDownAlarmDelay);
            Glob.AssignNumericValue(nupdMaindownAlert, radio.BasicSetSpl.ManDownAlertTime);
            this.chkMandown.Checked = radio.BasicSetSpl.GetEnableflag(BassetSupEnable.Manloan);
            // These two calls are made directly because assigning Checked raises no event when the
            // value does not change, and the enabled state and minimum reset must still follow the
            // loaded flags.
            this.chkWorklone_CheckedChanged(this.chkWorklone, EventArgs.Empty);
            this.chkMandown_CheckedChanged(this.chkMandown, EventArgs.Empty);
            #endregion
            #region 音调
            STone tone = radio.ToneSet;
            // The volumes are assigned before their 1..13 range is applied, so they are checked
            // against the designer range 0..13. Any exception skips the rest of this block and is
            // only logged as a warning.
            try
            {
                chkBtnKeyTone.Checked = tone.GetKeyToneSwitch();
                chkBattQuant.Checked = tone.GetBatteryQuantityToneSwitch();
                nupdBatQuantVolume.Value = tone.GetBattQuantyVolume();
                nupdKeyVolume.Value = tone.GetKeyToneVolume();
                CtrlHandlers.SetNumericStable(nupdBatQuantVolume, nupdKeyVolume);
                CtrlHandlers.SetNumericMaxMinum(nupdBatQuantVolume, 13, 1);
                CtrlHandlers.SetNumericMaxMinum(nupdKeyVolume, 13, 1);
                // Only the key-tone box is synced here. The battery volume's Enabled state follows
                // chkBattQuant's own CheckedChanged.
                this.chkKeyAndPowerChanged(this.chkBtnKeyTone, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Log.Warn(ex.ToString());
            }
            #endregion
            #region 解码处理
            // Any failure here, such as a resend count outside 1..10 or a front-send count outside
            // 0..63, leaves the remaining DMR controls at their previous values and only prints
            // the message.
            try
            {
                nupdActivResendTimes.Value = radio.DMR.JiHuoResendTime;
                nupdFormeSendNum.Value = radio.DMR.FrontSend;
                Glob.Comb.SetSelectedItem(cmbCallKeepTime, ComboxUtil.ComboFieldType.Value, radio.DMR.CallKeepTime.ToString());
                for (int i = 0; i < cmbActiveWaitTime.Items.Count; i++)
                {
                    if (((DictionaryEntry)cmbActiveWaitTime.Items[i]).Key.ToString() == radio.DMR.JiHuoWaitTime.ToString())
                    {
                        cmbActiveWaitTime.SelectedIndex = i;
                        break;
                    }
                }

                Glob.Comb.SetSelectedItem(cmbManDownSelfAckTime, ComboxUtil.ComboFieldType.Value, radio.DMR.ManDownSelfACKTime.ToString());
                // With no matching self-ack item, the first entry is selected instead, so
                // StoreViewValue later writes that entry's value rather than parsing an empty
                // selection.
                if (cmbManDownSelfAckTime.SelectedIndex == -1)
                {//读取之后，没有选中项.
                    cmbManDownSelfAckTime.SelectedIndex = 0;
                }
                chkManDownEnable.Checked = radio.DMR.ManDownAlarmEnable == 1;
                chkActivateDec.Checked = radio.DMR.GetRemoteDec(EmRemoteDecType.JH);
                chkCheckDec.Checked = radio.DMR.GetRemoteDec(EmRemoteDecType.JZ);
                chkRmtKillDec.Checked = radio.DMR.GetRemoteDec(EmRemoteDecType.ZEDMR);
                chkTX.Checked = radio.DMR.GetRemoteDec(EmRemoteDecType.TX);
                chkRX.Checked = radio.DMR.GetRemoteDec(EmRemoteDecType.RX);
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
            #endregion
            Glob.AssignNumericValue(nupdWorkaloneACK, (int)radio.WorkAloneAckTimer);
            Glob.AssignNumericValue(nupdWorkaloneAlert, (int)radio.WorkAloneAlertTimer);
            // Clears the construction-time flag, so edits made from here on are written through
            // StoreViewValue.
            m_isAssign = false;
        }

        void chkKeyAndPowerChanged(object sender, EventArgs e)
        {
            if (sender == chkBtnKeyTone)
            {
                this.nupdKeyVolume.Enabled = this.chkBtnKeyTone.Checked;
            }
            else
            {
                this.nupdBatQuantVolume.Enabled = this.chkBattQuant.Checked;
            }
            StoreViewValue();
        }

        #region 声音滑块
        /// <summary>
        /// Shared by both volume boxes, and it only persists the form.
        /// </summary>
        private void nupdBatQuantVolume_ValueChanged(object sender, EventArgs e)
        {
            StoreViewValue();
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// 储存记录
        /// </summary>
        private void TxtInputChanged(object sender, EventArgs e)
        {
            // Common text and selection handler. For the TOT combo it shows help, for the radio ID
            // it corrects out-of-range input, and for the name it re-applies the byte limit, and
            // every path then saves.
            if (sender == cmbTOTTime)
            {
                Glob.ShowHelp("ONECALLTIME");
            }
            else if (sender == txtRadioID)
            {
                // Unparsable or empty input leaves val at 0 and is reset to "1", and any value
                // above 16776415 is also reset to "1". For example "0", "abc" and "20000000" all
                // become "1". Setting Text raises TextChanged again, and the second pass accepts
                // "1".
                int val = 0;
                int.TryParse(txtRadioID.Text, out val);
                if (val < 1)
                {
                    txtRadioID.Text = Convert.ToString(1);
                }
                else if (val > 16776415)
                {
                    txtRadioID.Text = Convert.ToString(1);
                }
            }
            else if (sender == txtRadioName)
            {
                RadioNamePressed(txtRadioName, null);
            }
            StoreViewValue();
        }
        /// <summary>
        /// 存储视图数据
        /// </summary>
        private void StoreViewValue()//保存
        {
            // Called from nearly every handler, so each keystroke or click rewrites the complete
            // settings block, not just the changed field.
            Log.Debug("save");
            // tmp is reused for each combo. byte.TryParse sets it to 0 when the selected value is
            // missing or not a byte, so such a combo is written as 0.
            byte tmp = 0;
            // Skipped while the form is loading values or while ViewMng is switching views, so
            // half-loaded controls are not written into the radio.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                uint radioID = 0;
                uint.TryParse(txtRadioID.Text, out radioID);
                SRadio radio = MainFrm.CurrRadio;
                radio.BasicSet.BattSaveStartupTime = (byte)this.nupdBattSaveStartTime.Value;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbMicGain1), out tmp);
                radio.BasicSet.SetGain(EmMicGain.MicGain1_Rate, tmp);
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbMicGain2), out tmp);
                radio.BasicSet.SetGain(EmMicGain.MicGain2_Rate, tmp);
                radio.BasicSet.SetGain(EmMicGain.MicGain1_Switch, chkMicGain1.Checked ? (byte)1 : (byte)0);
                radio.BasicSet.SetGain(EmMicGain.MicGain2_Switch, chkMicGain2.Checked ? (byte)1 : (byte)0);
                radio.BasicSet.SetRadioID(radioID);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.Backlight, this.chkBacklight.Checked ? (byte)1 : (byte)0);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.BattelySave, this.chkBattSave.Checked ? (byte)1 : (byte)0);
               radio.BasicSet.SetLangLockGPS(EmLangLockGPS.GPS, this.chkGPS.Checked ? (byte)1 : (byte)0);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.KeyLock, this.chkKeylock.Checked ? (byte)1 : (byte)0);
                // The name is always stored as 16 bytes. Shorter GB2312 output is zero-padded and
                // longer output is cut at 16 bytes, for example "AB" becomes 0x41 0x42 followed by
                // 14 zero bytes.
                byte[] bytes = new byte[16];
                byte[] arr = _enc.GetBytes(this.txtRadioName.Text);
                Array.Copy(arr, 0, bytes, 0, arr.Length < bytes.Length ? arr.Length : bytes.Length);
                radio.BasicSet.RadName = bytes;
                // An empty password box is stored as DEF_EMPTY_PWD, and the loader maps that value
                // back to an empty box. The ASCII bytes are passed to ConvertBytesArray with
                // length 6.
                radio.BasicSet.ReadPwd = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(string.IsNullOrEmpty(this.txtReadPWD.Text) ? DEF_EMPTY_PWD : txtReadPWD.Text), 6);
                radio.BasicSet.WritePwd = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(string.IsNullOrEmpty(this.txtWritePWD.Text) ? DEF_EMPTY_PWD : this.txtWritePWD.Text), 6);
                radio.BasicSet.ReadPwdOnOff = this.chkReadPwd.Checked ? (byte)1 : (byte)0;
                radio.BasicSet.WritePwdOnOff = this.chkWritePWD.Checked ? (byte)1 : (byte)0;
                radio.BasicSet.BattSaveStartupTime = (byte)this.nupdBattSaveStartTime.Value;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbLang), out tmp);
                radio.BasicSet.SetLangLockGPS(EmLangLockGPS.Lang, tmp);

                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbVox), out tmp);
                radio.BasicSetSpl.Vox = tmp;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbSQ), out tmp);
                radio.BasicSetSpl.SQ = tmp;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbTOTTime), out tmp);
                radio.BasicSetSpl.TotTime = tmp;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbBER), out tmp);
                radio.BasicSetSpl.BER = tmp;

                // These casts from decimal to byte fit because every box's designer maximum is 255
                // or less.
                radio.BasicSetSpl.ManDownAlertTime = (byte)this.nupdMaindownAlert.Value;
                radio.BasicSetSpl.ManDownAlarmDelay = (byte)this.nupdMaindownDelay.Value;
                radio.BasicSetSpl.WorloneAlertTime = (byte)this.nupdWorkloneAlertTime.Value;
                radio.BasicSetSpl.WorkloneTime = (byte)this.nupdWorkloneTime.Value;
                radio.BasicSetSpl.SetEnableflag(BassetSupEnable.Manloan, this.chkMandown.Checked);
                radio.BasicSetSpl.SetEnableflag(BassetSupEnable.Worklone, this.chkWorklone.Checked);
                radio.ToneSet.SetBatteryQuantityToneSwitch(this.chkBattQuant.Checked ? (byte)1 : (byte)0);
                radio.ToneSet.SetBattQuantyVolume((byte)nupdBatQuantVolume.Value);
                radio.ToneSet.SetKeyToneSwitch(this.chkBtnKeyTone.Checked ? (byte)1 : (byte)0);
                radio.ToneSet.SetKeyToneVolume((byte)nupdKeyVolume.Value);
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbCallKeepTime), out tmp);
                radio.DMR.CallKeepTime = tmp;
                radio.DMR.FrontSend = (byte)nupdFormeSendNum.Value; ;
                radio.DMR.JiHuoResendTime = (byte)nupdActivResendTimes.Value;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbActiveWaitTime), out tmp);
                radio.DMR.JiHuoWaitTime = tmp;
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbManDownSelfAckTime), out tmp);
                radio.DMR.ManDownSelfACKTime = tmp;
                radio.DMR.ManDownAlarmEnable = (byte)(chkManDownEnable.Checked ? 1 : 0);
                radio.DMR.SetRemoteDec(EmRemoteDecType.JZ, chkCheckDec.Checked);
                radio.DMR.SetRemoteDec(EmRemoteDecType.JH, chkActivateDec.Checked);
                radio.DMR.SetRemoteDec(EmRemoteDecType.ZEDMR, chkRmtKillDec.Checked);
                radio.DMR.SetRemoteDec(EmRemoteDecType.RX, chkRX.Checked);
                radio.DMR.SetRemoteDec(EmRemoteDecType.TX, chkTX.Checked);
                radio.WorkAloneAckTimer = (byte)nupdWorkaloneACK.Value;
                radio.WorkAloneAlertTimer = (byte)nupdWorkaloneAlert.Value;
                // The edited object is assigned back so that MainFrm's setter sees the update.
                MainFrm.CurrRadio = radio;
            }
        }
        /// <summary>
        /// 数字改变产生的事件.
        /// </summary>
        void NupdValueChanged(object sender, EventArgs e)
        {
            StoreViewValue();
        }

        /// <summary>
        /// Shared by many check boxes. Battery-save and mic-gain enabling are recomputed on every
        /// call whatever the sender, while each password box is touched only when its own check box
        /// fired. Shown also calls it with chkBattSave.
        /// </summary>
        private void ChkValueChanged(object sender, EventArgs e)
        {
            if (!this.chkBattSave.Checked)
            {
                nupdBattSaveStartTime.Enabled = false;
                // Unchecking battery save also resets its time to 10. This must lie within the
                // range set in the constructor, or the assignment throws.
                nupdBattSaveStartTime.Value = 10;
            }
            else
            {
                nupdBattSaveStartTime.Enabled = true;
            }

            if (sender == this.chkWritePWD)
            {
                txtWritePWD.Enabled = this.chkWritePWD.Checked;
                if (!this.chkWritePWD.Checked)
                {
                    // Clearing the text makes StoreViewValue store DEF_EMPTY_PWD for a password
                    // that is switched off.
                    txtWritePWD.Text = "";
                }
            }
            if (sender == this.chkReadPwd)
            {
                txtReadPWD.Enabled = this.chkReadPwd.Checked;
                if (!this.chkReadPwd.Checked)
                {
                    txtReadPWD.Text = "";
                }
            }
            this.cmbMicGain1.Enabled = chkMicGain1.Checked;
            this.cmbMicGain2.Enabled = chkMicGain2.Checked;
            StoreViewValue();
        }
        #endregion

        #region 显示帮助信息
        /// <summary>
        /// Chooses a help key for the clicked control across three separate if-chains, and at most
        /// one of them matches a given sender. A clicked control that none of the chains lists,
        /// such as cmbBER, chkActivateDec or chkManDownEnable, passes the initial empty key to
        /// ShowHelp.
        /// </summary>
        private void DocRequiedOccred(object sender, MouseEventArgs e)
        {
            string key = "";
            if (sender == txtRadioID)
            {
                key = "TELCODE";
            }
            else if (sender == txtRadioName)
            {
                key = "SELFNAME";
            }
            else if (sender == txtReadPWD)
            {
                key = "RREQPSWD1";
            }
            else if (sender == txtWritePWD)
            {
                key = "WREQPSWDval";
            }
            else if (sender == nupdBattSaveStartTime)
            {
                key = "DIANTIME";
            }
            else if (sender == chkBacklight)
            {
                key = "LAMP";
            }
            else if (sender == chkBattSave)
            {
                key = "DIANMODAL";
            }
            else if (sender == chkGPS)
            {
                key = "gps";
            }
            else if (sender == chkKeylock)
            {
                key = "Lock";
            }
            else if (sender == chkMicGain1)
            {
                key = "mic1";
            }
            else if (sender == chkMicGain2)
            {
                key = "mic3";
            }
            else if (sender == cmbMicGain1)
            {
                key = "mic2";
            }
            else if (sender == cmbMicGain2)
            {
                key = "mic4";
            }
            else if (sender == chkReadPwd)
            {
                key = "RREQPSWD";
            }
            else if (sender == chkWritePWD)
            {
                key = "WREQPSWD";
            }
            else if (sender == cmbLang)
            {
                key = "LANGUAGE";
            }
            else if (sender == cmbSQ)
            {
                key = "sq";
            }
            else if (sender == cmbVox)
            {
                key = "vox";
            }
            else if (sender == cmbTOTTime)
            {
                key = "ONECALLTIME";
            }
            if (sender == cmbActiveWaitTime)
            {
                key = "ACTIVATEWAITE";
            }
            else if (sender == cmbCallKeepTime)
            {
                key = "CALLKEEPTIME";
            }
            else if (sender == chkCheckDec)
            {
                key = "INTERPHONE";
            }
            else if (sender == chkRmtKillDec)
            {
                key = "YAODIEDMR";
            }
            else if (sender == nupdActivResendTimes)
            {
                key = "ACTIVATERESEND";
            }
            else if (sender == nupdFormeSendNum)
            {
                key = "PIONEER";
            }
            else if (sender == chkTX)
            {
                key = "DisableTX";
            }
            else if (sender == chkRX)
            {
                key = "DisableRX";
            }
            if (sender == nupdBatQuantVolume)
            {
                key = "DIANVOLVAL";
            }
            else if (sender == nupdKeyVolume)
            {
                key = "KEYVOLVAL";
            }
            else if (sender == chkBattQuant)
            {
                key = "ELETIP";
            }
            else if (sender == chkBtnKeyTone)
            {
                key = "KEYTIP";
            }
            Glob.ShowHelp(key);
        }
        #endregion

        #region 其它
        /// <summary>
        /// TxtInputChanged is detached while the text is rewritten and then called once explicitly,
        /// so the correction and save happen exactly once. Unchecking clears the box, and the
        /// explicit call then resets the empty text to "1" because val parses as 0. If Shown has
        /// not yet run, the += here attaches the handler for the first time.
        /// </summary>
        private void chkRadioID_CheckedChanged(object sender, EventArgs e)
        {
            txtRadioID.TextChanged -= new EventHandler(this.TxtInputChanged);
            txtRadioID.Enabled = chkRadioID.Checked;
            if (txtRadioID.Enabled)
            {
                txtRadioID.Text = string.IsNullOrEmpty(txtRadioID.Text) ? "1" : txtRadioID.Text;
            }
            else
            {
                txtRadioID.Text = "";
            }
            txtRadioID.TextChanged += new EventHandler(this.TxtInputChanged);
            TxtInputChanged(txtRadioID, EventArgs.Empty);
        }
        #endregion

        #region IViewHandler 成员

        /// <summary>
        /// Removing the handlers uses new delegates, which match the ones added because delegates
        /// compare by target and method. This stops ViewMng and the language manager from calling
        /// into a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(WfmTotalSet_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
