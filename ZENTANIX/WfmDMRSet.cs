/*
 * Shows and edits the DMR settings of the current radio (MainFrm.CurrRadio) on a Windows Forms
 * page, plus the basic TOT time. Data comes in through WfmDMRSet_ViewElementChanged, which fills
 * every control from an SRadio. It goes out through StoreViews, which reads every control back
 * into the radio and assigns it to MainFrm.CurrRadio again. The m_isAssign flag blocks those
 * writes until the Shown handler has loaded the radio once. Mouse clicks on most controls look up
 * a help key, and language changes reapply the localized text.
 */
namespace ZENTANIX
{
    using ZENTANIX.Dal;
    using JCommon;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Components;

    public class WfmDMRSet : WfmBase
    {
        private CheckBox chkActivateDec;
        private CheckBox chkAlertDec;
        private CheckBox chkCheckDec;
        private CheckBox chkManDownEnable;
        private CheckBox chkRmtKillDec;
        private CheckBox chkRmtMonitorDec;
        private CheckBox chkRX;
        private CheckBox chkTX;
        private ComboBox cmbActiveWaitTime;
        private ComboBox cmbCallKeepTime;
        private ComboBox cmbManDownSelfAckTime;
        private ComboBox cmbOASCUWaitTime;
        private ComboBox cmbPGcallKeepTime;
        private ComboBox cmbRMMonitorTime;
        private ComboBox cmbTOTTime;
        private IContainer components;
        private Label label1;
        private Label label10;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private NumericUpDown nupdActivResendTimes;
        private NumericUpDown nupdFormeSendNum;
        private NumericUpDown nupdOASCURsendTimes;

        /// <summary>
        /// m_isAssign is set before InitializeComponent and before the combo lists are built, so
        /// change events raised while controls are created and filled cannot reach StoreViews and
        /// overwrite the radio.
        /// </summary>
        public WfmDMRSet()
        {
            this.m_isAssign = true;
            this.InitializeComponent();
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.WfmDMRSet_ViewElementChanged);
            base.Shown += new EventHandler(this.WfmDMRSet_Shown);
            // The combo lists must exist before Shown, because loading selects their items by ID
            // and saving reads the selected value from them.
            Glob.ConstructPGcallKeepTime(this.cmbPGcallKeepTime);
            Glob.ConstructDMRActivateWaitTime(this.cmbActiveWaitTime);
            // Both wait-time combos get their items from the same builder, so they offer the same
            // choices.
            Glob.ConstructDMRActivateWaitTime(this.cmbOASCUWaitTime);
            Glob.ConstructCallKeepTime(this.cmbCallKeepTime);
            Glob.ConstructTOTTime(this.cmbTOTTime);
            Glob.Comb.ConstructCombox(this.cmbRMMonitorTime, "RemoteMntTime", false);
            Glob.Comb.ConstructCombox(this.cmbManDownSelfAckTime, "ManDownAlarmSelfAckTime", false);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.m_LangMnt_ViewElementChanged);
            // Hidden controls are still loaded and saved. Their values pass through unchanged as
            // the values read from the radio.
            this.label2.Visible = this.label3.Visible = this.cmbOASCUWaitTime.Visible = this.nupdOASCURsendTimes.Visible = false;
            this.label7.Visible = this.label8.Visible = this.cmbRMMonitorTime.Visible = this.chkRmtMonitorDec.Visible = this.cmbPGcallKeepTime.Visible = false;
            this.chkAlertDec.Visible = false;
        }

        private void ChkCtrlCheckedChanged(object sender, EventArgs e)
        {
            this.StoreViews();
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing with a new delegate works because delegates compare equal by target
            // and method. Leaving these subscriptions on the long-lived managers would keep
            // calling into a disposed form.
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.WfmDMRSet_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(base.Name);
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maps the clicked control to a help key for Glob.ShowHelp. chkManDownEnable, cmbTOTTime
        /// and cmbManDownSelfAckTime have no branch, so item stays the empty string for them.
        /// </summary>
        private void DocRequireOccured(object sender, MouseEventArgs e)
        {
            string item = "";
            if (sender == this.cmbActiveWaitTime)
            {
                item = "ACTIVATEWAITE";
            }
            else if (sender == this.cmbCallKeepTime)
            {
                item = "CALLKEEPTIME";
            }
            else if (sender == this.cmbOASCUWaitTime)
            {
                item = "OACSUWAITTIME";
            }
            else if (sender == this.cmbRMMonitorTime)
            {
                item = "REMOTELISTEN";
            }
            else if (sender == this.cmbPGcallKeepTime)
            {
                item = "PGCALLKeepTime";
            }
            else if (sender == this.chkActivateDec)
            {
                item = "INTERPHONEACTIVATE";
            }
            else if (sender == this.chkAlertDec)
            {
                item = "INTERPHONEACTIVATE2";
            }
            else if (sender == this.chkCheckDec)
            {
                item = "INTERPHONE";
            }
            else if (sender == this.chkRmtKillDec)
            {
                item = "YAODIEDMR";
            }
            else if (sender == this.chkRmtMonitorDec)
            {
                item = "REMOTELISTENCODE";
            }
            else if (sender == this.nupdActivResendTimes)
            {
                item = "ACTIVATERESEND";
            }
            else if (sender == this.nupdFormeSendNum)
            {
                item = "PIONEER";
            }
            else if (sender == this.nupdOASCURsendTimes)
            {
                item = "OACSURESEND";
            }
            else if (sender == this.chkTX)
            {
                item = "DisableTX";
            }
            else if (sender == this.chkRX)
            {
                item = "DisableRX";
            }
            Glob.ShowHelp(item);
        }

        /// <summary>
        /// Every checkbox reports changes to ChkCtrlCheckedChanged, and every NumericUpDown and
        /// combo reports to NupdCtrlValueChanged. Both handlers end in StoreViews. The resend
        /// counts are limited to 1–10. nupdFormeSendNum runs from the default minimum 0 up to 0x3f,
        /// which is 63. All of these fit the byte casts in StoreViews.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(WfmDMRSet));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.chkActivateDec = new CheckBox();
            this.chkCheckDec = new CheckBox();
            this.chkRmtKillDec = new CheckBox();
            this.chkRmtMonitorDec = new CheckBox();
            this.chkAlertDec = new CheckBox();
            this.nupdOASCURsendTimes = new NumericUpDown();
            this.nupdActivResendTimes = new NumericUpDown();
            this.nupdFormeSendNum = new NumericUpDown();
            this.cmbPGcallKeepTime = new ComboBox();
            this.cmbRMMonitorTime = new ComboBox();
            this.cmbActiveWaitTime = new ComboBox();
            this.cmbOASCUWaitTime = new ComboBox();
            this.cmbCallKeepTime = new ComboBox();
            this.cmbTOTTime = new ComboBox();
            this.label9 = new Label();
            this.chkRX = new CheckBox();
            this.chkTX = new CheckBox();
            this.chkManDownEnable = new CheckBox();
            this.label10 = new Label();
            this.cmbManDownSelfAckTime = new ComboBox();
            this.nupdOASCURsendTimes.BeginInit();
            this.nupdActivResendTimes.BeginInit();
            this.nupdFormeSendNum.BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            manager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            manager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            manager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            manager.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            manager.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            manager.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            manager.ApplyResources(this.chkActivateDec, "chkActivateDec");
            this.chkActivateDec.Name = "chkActivateDec";
            this.chkActivateDec.UseVisualStyleBackColor = true;
            this.chkActivateDec.CheckedChanged += new EventHandler(this.ChkCtrlCheckedChanged);
            this.chkActivateDec.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.chkCheckDec, "chkCheckDec");
            this.chkCheckDec.Name = "chkCheckDec";
            this.chkCheckDec.UseVisualStyleBackColor = true;
            this.chkCheckDec.CheckedChanged += new EventHandler(this.ChkCtrlCheckedChanged);
            this.chkCheckDec.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.chkRmtKillDec, "chkRmtKillDec");
            this.chkRmtKillDec.Name = "chkRmtKillDec";
            this.chkRmtKillDec.UseVisualStyleBackColor = true;
            this.chkRmtKillDec.CheckedChanged += new EventHandler(this.ChkCtrlCheckedChanged);
            this.chkRmtKillDec.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.chkRmtMonitorDec, "chkRmtMonitorDec");
            this.chkRmtMonitorDec.Name = "chkRmtMonitorDec";
            this.chkRmtMonitorDec.UseVisualStyleBackColor = true;
            this.chkRmtMonitorDec.CheckedChanged += new EventHandler(this.ChkCtrlCheckedChanged);
            this.chkRmtMonitorDec.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.chkAlertDec, "chkAlertDec");
            this.chkAlertDec.Name = "chkAlertDec";
            this.chkAlertDec.UseVisualStyleBackColor = true;
            this.chkAlertDec.CheckedChanged += new EventHandler(this.ChkCtrlCheckedChanged);
            this.chkAlertDec.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.nupdOASCURsendTimes, "nupdOASCURsendTimes");
            this.nupdOASCURsendTimes.Maximum = new decimal(new[] { 10, 0, 0, 0 });
            this.nupdOASCURsendTimes.Minimum = new decimal(new[] { 1, 0, 0, 0 });
            this.nupdOASCURsendTimes.Name = "nupdOASCURsendTimes";
            this.nupdOASCURsendTimes.Value = new decimal(new[] { 1, 0, 0, 0 });
            this.nupdOASCURsendTimes.ValueChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.nupdOASCURsendTimes.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.nupdActivResendTimes, "nupdActivResendTimes");
            this.nupdActivResendTimes.Maximum = new decimal(new[] { 10, 0, 0, 0 });
            this.nupdActivResendTimes.Minimum = new decimal(new[] { 1, 0, 0, 0 });
            this.nupdActivResendTimes.Name = "nupdActivResendTimes";
            this.nupdActivResendTimes.Value = new decimal(new[] { 1, 0, 0, 0 });
            this.nupdActivResendTimes.ValueChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.nupdActivResendTimes.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.nupdFormeSendNum, "nupdFormeSendNum");
            this.nupdFormeSendNum.Maximum = new decimal(new[] { 0x3f, 0, 0, 0 });
            this.nupdFormeSendNum.Name = "nupdFormeSendNum";
            this.nupdFormeSendNum.ValueChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.nupdFormeSendNum.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.cmbPGcallKeepTime, "cmbPGcallKeepTime");
            this.cmbPGcallKeepTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPGcallKeepTime.FormattingEnabled = true;
            this.cmbPGcallKeepTime.Name = "cmbPGcallKeepTime";
            this.cmbPGcallKeepTime.SelectedIndexChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.cmbPGcallKeepTime.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.cmbRMMonitorTime, "cmbRMMonitorTime");
            this.cmbRMMonitorTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRMMonitorTime.FormattingEnabled = true;
            this.cmbRMMonitorTime.Name = "cmbRMMonitorTime";
            this.cmbRMMonitorTime.SelectedIndexChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.cmbRMMonitorTime.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.cmbActiveWaitTime, "cmbActiveWaitTime");
            this.cmbActiveWaitTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbActiveWaitTime.FormattingEnabled = true;
            this.cmbActiveWaitTime.Name = "cmbActiveWaitTime";
            this.cmbActiveWaitTime.SelectedIndexChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.cmbActiveWaitTime.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.cmbOASCUWaitTime, "cmbOASCUWaitTime");
            this.cmbOASCUWaitTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOASCUWaitTime.FormattingEnabled = true;
            this.cmbOASCUWaitTime.Name = "cmbOASCUWaitTime";
            this.cmbOASCUWaitTime.SelectedIndexChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.cmbOASCUWaitTime.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.cmbCallKeepTime, "cmbCallKeepTime");
            this.cmbCallKeepTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCallKeepTime.FormattingEnabled = true;
            this.cmbCallKeepTime.Name = "cmbCallKeepTime";
            this.cmbCallKeepTime.SelectedIndexChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.cmbCallKeepTime.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.cmbTOTTime, "cmbTOTTime");
            this.cmbTOTTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTOTTime.FormattingEnabled = true;
            this.cmbTOTTime.Name = "cmbTOTTime";
            this.cmbTOTTime.SelectedIndexChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.cmbTOTTime.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            manager.ApplyResources(this.chkRX, "chkRX");
            this.chkRX.Name = "chkRX";
            this.chkRX.UseVisualStyleBackColor = true;
            this.chkRX.CheckedChanged += new EventHandler(this.ChkCtrlCheckedChanged);
            this.chkRX.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.chkTX, "chkTX");
            this.chkTX.Name = "chkTX";
            this.chkTX.UseVisualStyleBackColor = true;
            this.chkTX.CheckedChanged += new EventHandler(this.ChkCtrlCheckedChanged);
            this.chkTX.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.chkManDownEnable, "chkManDownEnable");
            this.chkManDownEnable.Name = "chkManDownEnable";
            this.chkManDownEnable.UseVisualStyleBackColor = true;
            this.chkManDownEnable.CheckedChanged += new EventHandler(this.ChkCtrlCheckedChanged);
            this.chkManDownEnable.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            manager.ApplyResources(this.cmbManDownSelfAckTime, "cmbManDownSelfAckTime");
            this.cmbManDownSelfAckTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbManDownSelfAckTime.FormattingEnabled = true;
            this.cmbManDownSelfAckTime.Name = "cmbManDownSelfAckTime";
            this.cmbManDownSelfAckTime.SelectedIndexChanged += new EventHandler(this.NupdCtrlValueChanged);
            this.cmbManDownSelfAckTime.MouseClick += new MouseEventHandler(this.DocRequireOccured);
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.cmbActiveWaitTime);
            base.Controls.Add(this.cmbCallKeepTime);
            base.Controls.Add(this.cmbOASCUWaitTime);
            base.Controls.Add(this.cmbManDownSelfAckTime);
            base.Controls.Add(this.cmbRMMonitorTime);
            base.Controls.Add(this.cmbTOTTime);
            base.Controls.Add(this.cmbPGcallKeepTime);
            base.Controls.Add(this.nupdFormeSendNum);
            base.Controls.Add(this.nupdActivResendTimes);
            base.Controls.Add(this.nupdOASCURsendTimes);
            base.Controls.Add(this.chkAlertDec);
            base.Controls.Add(this.chkActivateDec);
            base.Controls.Add(this.chkCheckDec);
            base.Controls.Add(this.chkManDownEnable);
            base.Controls.Add(this.chkTX);
            base.Controls.Add(this.chkRX);
            base.Controls.Add(this.chkRmtKillDec);
            base.Controls.Add(this.chkRmtMonitorDec);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Name = "WfmDMRSet";
            base.ShowIcon = false;
            this.nupdOASCURsendTimes.EndInit();
            this.nupdActivResendTimes.EndInit();
            this.nupdFormeSendNum.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Reapplies localized text to the whole form, then rebuilds the items of cmbRMMonitorTime
        /// from its RemoteMntTime list.
        /// </summary>
        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDMRSet));
            ComboBox[] cbbs = new ComboBox[] { this.cmbRMMonitorTime };
            Glob.UpdateCombobox(cbbs, new string[] { "RemoteMntTime" });
        }

        private void NupdCtrlValueChanged(object sender, EventArgs e)
        {
            this.StoreViews();
        }

        /// <summary>
        /// Writes all controls into the radio in one pass, whichever control changed. num is reused
        /// for every parsed combo value. A failed byte.TryParse sets it to 0, so a value like "300"
        /// or an empty selection is stored as 0.
        /// </summary>
        private void StoreViews()
        {
            byte num = 0;
            // Skips the write while the form is being filled or while ViewMng reports a change in
            // progress.
            if (!this.m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                // Works on a local reference and assigns it back at the end, so the edits reach
                // MainFrm.CurrRadio whether the getter returns a shared object or a copy.
                SRadio currRadio = MainFrm.CurrRadio;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbCallKeepTime), out num);
                currRadio.DMR.CallKeepTime = num;
                // The decimal to byte casts cannot overflow inside the ranges set in
                // InitializeComponent.
                currRadio.DMR.FrontSend = (byte)this.nupdFormeSendNum.Value;
                currRadio.DMR.JiHuoResendTime = (byte)this.nupdActivResendTimes.Value;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbActiveWaitTime), out num);
                currRadio.DMR.JiHuoWaitTime = num;
                currRadio.DMR.OACResendTime = (byte)this.nupdOASCURsendTimes.Value;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbOASCUWaitTime), out num);
                currRadio.DMR.OACWaitTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbRMMonitorTime), out num);
                currRadio.DMR.RemoteListen = num;
                // The cmbPGcallKeepTime selection is stored in DMR.ToTTime. The cmbTOTTime
                // selection below goes to BasicSetSpl.TotTime.
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbPGcallKeepTime), out num);
                currRadio.DMR.ToTTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbTOTTime), out num);
                currRadio.BasicSetSpl.TotTime = num;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbManDownSelfAckTime), out num);
                currRadio.DMR.ManDownSelfACKTime = num;
                // A checked box is stored as 1 and an unchecked box as 0. Loading treats only
                // exactly 1 as enabled.
                currRadio.DMR.ManDownAlarmEnable = (byte)(this.chkManDownEnable.Checked ? 1 : 0);
                currRadio.DMR.SetRemoteDec(EmRemoteDecType.EmDMREmergencyAlarm, this.chkAlertDec.Checked);
                currRadio.DMR.SetRemoteDec(EmRemoteDecType.EmDMRCheckDec, this.chkCheckDec.Checked);
                currRadio.DMR.SetRemoteDec(EmRemoteDecType.EmDMRActivateDec, this.chkActivateDec.Checked);
                currRadio.DMR.SetRemoteDec(EmRemoteDecType.EmDMRRemoteKillDec, this.chkRmtKillDec.Checked);
                currRadio.DMR.SetRemoteDec(EmRemoteDecType.EmDMRRemoteMonitorDec, this.chkRmtMonitorDec.Checked);
                currRadio.DMR.SetRemoteDec(EmRemoteDecType.EmDecRX, this.chkRX.Checked);
                currRadio.DMR.SetRemoteDec(EmRemoteDecType.EmDecTX, this.chkTX.Checked);
                MainFrm.CurrRadio = currRadio;
            }
        }

        /// <summary>
        /// The order matters. Loading while m_isAssign is still true lets each control assignment
        /// run without StoreViews writing half-loaded values back. Clearing the flag afterwards
        /// turns on saving for user edits.
        /// </summary>
        private void WfmDMRSet_Shown(object sender, EventArgs e)
        {
            this.WfmDMRSet_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            this.m_isAssign = false;
        }

        /// <summary>
        /// The cast runs outside the try block, so an element that is not an SRadio throws to the
        /// caller instead of being logged.
        /// </summary>
        private void WfmDMRSet_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio element = (SRadio)e.Element;
            try
            {
                // The NumericUpDown setter throws if the stored byte lies outside the control's
                // range, such as 0 or above 10 for the resend counts. The catch then skips every
                // control assignment after that point.
                this.nupdActivResendTimes.Value = element.DMR.JiHuoResendTime;
                this.nupdFormeSendNum.Value = element.DMR.FrontSend;
                this.nupdOASCURsendTimes.Value = element.DMR.OACResendTime;
                Glob.Comb.SetSelectedItem(this.cmbCallKeepTime, ComboxUtil.ComboFieldType.ID, element.DMR.CallKeepTime.ToString());
                Glob.Comb.SetSelectedItem(this.cmbOASCUWaitTime, ComboxUtil.ComboFieldType.ID, element.DMR.OACWaitTime.ToString());
                Glob.Comb.SetSelectedItem(this.cmbRMMonitorTime, ComboxUtil.ComboFieldType.ID, element.DMR.RemoteListen.ToString());
                Glob.Comb.SetSelectedItem(this.cmbPGcallKeepTime, ComboxUtil.ComboFieldType.ID, element.DMR.ToTTime.ToString());
                // Searched by hand with DictionaryEntry keys rather than through
                // Glob.Comb.SetSelectedItem. If no key matches, the previous selection stays.
                for (int i = 0; i < this.cmbActiveWaitTime.Items.Count; i++)
                {
                    if (((System.Collections.DictionaryEntry)this.cmbActiveWaitTime.Items[i]).Key.ToString() == element.DMR.JiHuoWaitTime.ToString())
                    {
                        this.cmbActiveWaitTime.SelectedIndex = i;
                        break;
                    }
                }
                Glob.Comb.SetSelectedItem(this.cmbTOTTime, ComboxUtil.ComboFieldType.ID, element.BasicSetSpl.TotTime.ToString());
                Glob.Comb.SetSelectedItem(this.cmbManDownSelfAckTime, ComboxUtil.ComboFieldType.ID, element.DMR.ManDownSelfACKTime.ToString());
                // An unmatched self-ACK ID falls back to the first item, so the combo never stays
                // empty.
                if (this.cmbManDownSelfAckTime.SelectedIndex == -1)
                {
                    this.cmbManDownSelfAckTime.SelectedIndex = 0;
                }
                this.chkManDownEnable.Checked = element.DMR.ManDownAlarmEnable == 1;
                this.chkActivateDec.Checked = element.DMR.GetRemoteDec(EmRemoteDecType.EmDMRActivateDec);
                this.chkAlertDec.Checked = element.DMR.GetRemoteDec(EmRemoteDecType.EmDMREmergencyAlarm);
                this.chkCheckDec.Checked = element.DMR.GetRemoteDec(EmRemoteDecType.EmDMRCheckDec);
                this.chkRmtKillDec.Checked = element.DMR.GetRemoteDec(EmRemoteDecType.EmDMRRemoteKillDec);
                this.chkRmtMonitorDec.Checked = element.DMR.GetRemoteDec(EmRemoteDecType.EmDMRRemoteMonitorDec);
                this.chkTX.Checked = element.DMR.GetRemoteDec(EmRemoteDecType.EmDecTX);
                this.chkRX.Checked = element.DMR.GetRemoteDec(EmRemoteDecType.EmDecRX);
            }
            catch (Exception exception)
            {
                // Errors are only printed, so the form keeps whatever values were set before the
                // failure.
                Glob.Print( exception.Message);
            }
        }
    }
}
