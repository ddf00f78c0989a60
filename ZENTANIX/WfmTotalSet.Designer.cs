namespace ZENTANIX
{
    partial class WfmTotalSet
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmTotalSet));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.nupdWorkaloneAlert = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.nupdWorkaloneACK = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.nupdMaindownAlert = new System.Windows.Forms.NumericUpDown();
            this.cmbActiveWaitTime = new System.Windows.Forms.ComboBox();
            this.cmbCallKeepTime = new System.Windows.Forms.ComboBox();
            this.nupdFormeSendNum = new System.Windows.Forms.NumericUpDown();
            this.nupdActivResendTimes = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.gboxDecode = new System.Windows.Forms.GroupBox();
            this.chkRmtKillDec = new System.Windows.Forms.CheckBox();
            this.chkActivateDec = new System.Windows.Forms.CheckBox();
            this.chkTX = new System.Windows.Forms.CheckBox();
            this.chkCheckDec = new System.Windows.Forms.CheckBox();
            this.chkRX = new System.Windows.Forms.CheckBox();
            this.gboxFalldown = new System.Windows.Forms.GroupBox();
            this.cmbManDownSelfAckTime = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chkManDownEnable = new System.Windows.Forms.CheckBox();
            this.chkRadioID = new System.Windows.Forms.CheckBox();
            this.cmbBER = new System.Windows.Forms.ComboBox();
            this.gboxTone = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.nupdBatQuantVolume = new System.Windows.Forms.NumericUpDown();
            this.chkBtnKeyTone = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nupdKeyVolume = new System.Windows.Forms.NumericUpDown();
            this.chkBattQuant = new System.Windows.Forms.CheckBox();
            this.txtRadioID = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtRadioName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gboxBatterySave = new System.Windows.Forms.GroupBox();
            this.nupdBattSaveStartTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.chkBattSave = new System.Windows.Forms.CheckBox();
            this.cmbTOTTime = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkReadPwd = new System.Windows.Forms.CheckBox();
            this.txtReadPWD = new System.Windows.Forms.TextBox();
            this.chkWritePWD = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtWritePWD = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbMicGain2 = new System.Windows.Forms.ComboBox();
            this.cmbMicGain1 = new System.Windows.Forms.ComboBox();
            this.chkMicGain2 = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkMicGain1 = new System.Windows.Forms.CheckBox();
            this.gboxOther = new System.Windows.Forms.GroupBox();
            this.chkBacklight = new System.Windows.Forms.CheckBox();
            this.chkKeylock = new System.Windows.Forms.CheckBox();
            this.chkGPS = new System.Windows.Forms.CheckBox();
            this.nupdWorkloneAlertTime = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gboxMandown = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chkMandown = new System.Windows.Forms.CheckBox();
            this.nupdMaindownDelay = new System.Windows.Forms.NumericUpDown();
            this.gboxWorklone = new System.Windows.Forms.GroupBox();
            this.nupdWorkloneTime = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.chkWorklone = new System.Windows.Forms.CheckBox();
            this.cmbVox = new System.Windows.Forms.ComboBox();
            this.cmbSQ = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbLang = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkaloneAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkaloneACK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdFormeSendNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdActivResendTimes)).BeginInit();
            this.gboxDecode.SuspendLayout();
            this.gboxFalldown.SuspendLayout();
            this.gboxTone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdBatQuantVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdKeyVolume)).BeginInit();
            this.gboxBatterySave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdBattSaveStartTime)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gboxOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneAlertTime)).BeginInit();
            this.gboxMandown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownDelay)).BeginInit();
            this.gboxWorklone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nupdWorkaloneAlert);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.nupdWorkaloneACK);
            this.groupBox1.Controls.Add(this.label24);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // nupdWorkaloneAlert
            // 
            resources.ApplyResources(this.nupdWorkaloneAlert, "nupdWorkaloneAlert");
            this.nupdWorkaloneAlert.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nupdWorkaloneAlert.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdWorkaloneAlert.Name = "nupdWorkaloneAlert";
            this.nupdWorkaloneAlert.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdWorkaloneAlert.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // nupdWorkaloneACK
            // 
            resources.ApplyResources(this.nupdWorkaloneACK, "nupdWorkaloneACK");
            this.nupdWorkaloneACK.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nupdWorkaloneACK.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdWorkaloneACK.Name = "nupdWorkaloneACK";
            this.nupdWorkaloneACK.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdWorkaloneACK.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // nupdMaindownAlert
            // 
            resources.ApplyResources(this.nupdMaindownAlert, "nupdMaindownAlert");
            this.nupdMaindownAlert.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nupdMaindownAlert.Name = "nupdMaindownAlert";
            this.nupdMaindownAlert.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // cmbActiveWaitTime
            // 
            this.cmbActiveWaitTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActiveWaitTime.FormattingEnabled = true;
            resources.ApplyResources(this.cmbActiveWaitTime, "cmbActiveWaitTime");
            this.cmbActiveWaitTime.Name = "cmbActiveWaitTime";
            this.cmbActiveWaitTime.SelectedIndexChanged += new System.EventHandler(this.NupdValueChanged);
            this.cmbActiveWaitTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // cmbCallKeepTime
            // 
            this.cmbCallKeepTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCallKeepTime.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCallKeepTime, "cmbCallKeepTime");
            this.cmbCallKeepTime.Name = "cmbCallKeepTime";
            this.cmbCallKeepTime.SelectedIndexChanged += new System.EventHandler(this.NupdValueChanged);
            this.cmbCallKeepTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // nupdFormeSendNum
            // 
            resources.ApplyResources(this.nupdFormeSendNum, "nupdFormeSendNum");
            this.nupdFormeSendNum.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.nupdFormeSendNum.Name = "nupdFormeSendNum";
            this.nupdFormeSendNum.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdFormeSendNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // nupdActivResendTimes
            // 
            resources.ApplyResources(this.nupdActivResendTimes, "nupdActivResendTimes");
            this.nupdActivResendTimes.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdActivResendTimes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdActivResendTimes.Name = "nupdActivResendTimes";
            this.nupdActivResendTimes.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdActivResendTimes.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdActivResendTimes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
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
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // gboxDecode
            // 
            this.gboxDecode.Controls.Add(this.chkRmtKillDec);
            this.gboxDecode.Controls.Add(this.chkActivateDec);
            this.gboxDecode.Controls.Add(this.chkTX);
            this.gboxDecode.Controls.Add(this.chkCheckDec);
            this.gboxDecode.Controls.Add(this.chkRX);
            resources.ApplyResources(this.gboxDecode, "gboxDecode");
            this.gboxDecode.Name = "gboxDecode";
            this.gboxDecode.TabStop = false;
            // 
            // chkRmtKillDec
            // 
            resources.ApplyResources(this.chkRmtKillDec, "chkRmtKillDec");
            this.chkRmtKillDec.Name = "chkRmtKillDec";
            this.chkRmtKillDec.UseVisualStyleBackColor = true;
            this.chkRmtKillDec.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkRmtKillDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkActivateDec
            // 
            resources.ApplyResources(this.chkActivateDec, "chkActivateDec");
            this.chkActivateDec.Name = "chkActivateDec";
            this.chkActivateDec.UseVisualStyleBackColor = true;
            this.chkActivateDec.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkActivateDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkTX
            // 
            resources.ApplyResources(this.chkTX, "chkTX");
            this.chkTX.Name = "chkTX";
            this.chkTX.UseVisualStyleBackColor = true;
            this.chkTX.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkTX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkCheckDec
            // 
            resources.ApplyResources(this.chkCheckDec, "chkCheckDec");
            this.chkCheckDec.Name = "chkCheckDec";
            this.chkCheckDec.UseVisualStyleBackColor = true;
            this.chkCheckDec.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkCheckDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkRX
            // 
            resources.ApplyResources(this.chkRX, "chkRX");
            this.chkRX.Name = "chkRX";
            this.chkRX.UseVisualStyleBackColor = true;
            this.chkRX.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkRX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // gboxFalldown
            // 
            this.gboxFalldown.Controls.Add(this.cmbManDownSelfAckTime);
            this.gboxFalldown.Controls.Add(this.label16);
            this.gboxFalldown.Controls.Add(this.chkManDownEnable);
            resources.ApplyResources(this.gboxFalldown, "gboxFalldown");
            this.gboxFalldown.Name = "gboxFalldown";
            this.gboxFalldown.TabStop = false;
            // 
            // cmbManDownSelfAckTime
            // 
            resources.ApplyResources(this.cmbManDownSelfAckTime, "cmbManDownSelfAckTime");
            this.cmbManDownSelfAckTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManDownSelfAckTime.FormattingEnabled = true;
            this.cmbManDownSelfAckTime.Name = "cmbManDownSelfAckTime";
            this.cmbManDownSelfAckTime.SelectedIndexChanged += new System.EventHandler(this.NupdValueChanged);
            this.cmbManDownSelfAckTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // chkManDownEnable
            // 
            resources.ApplyResources(this.chkManDownEnable, "chkManDownEnable");
            this.chkManDownEnable.Name = "chkManDownEnable";
            this.chkManDownEnable.UseVisualStyleBackColor = true;
            this.chkManDownEnable.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkManDownEnable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkRadioID
            // 
            resources.ApplyResources(this.chkRadioID, "chkRadioID");
            this.chkRadioID.Name = "chkRadioID";
            this.chkRadioID.UseVisualStyleBackColor = true;
            this.chkRadioID.CheckedChanged += new System.EventHandler(this.chkRadioID_CheckedChanged);
            // 
            // cmbBER
            // 
            this.cmbBER.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBER.FormattingEnabled = true;
            resources.ApplyResources(this.cmbBER, "cmbBER");
            this.cmbBER.Name = "cmbBER";
            this.cmbBER.SelectedIndexChanged += new System.EventHandler(this.TxtInputChanged);
            this.cmbBER.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // gboxTone
            // 
            this.gboxTone.Controls.Add(this.label17);
            this.gboxTone.Controls.Add(this.nupdBatQuantVolume);
            this.gboxTone.Controls.Add(this.chkBtnKeyTone);
            this.gboxTone.Controls.Add(this.label2);
            this.gboxTone.Controls.Add(this.nupdKeyVolume);
            this.gboxTone.Controls.Add(this.chkBattQuant);
            resources.ApplyResources(this.gboxTone, "gboxTone");
            this.gboxTone.Name = "gboxTone";
            this.gboxTone.TabStop = false;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // nupdBatQuantVolume
            // 
            resources.ApplyResources(this.nupdBatQuantVolume, "nupdBatQuantVolume");
            this.nupdBatQuantVolume.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.nupdBatQuantVolume.Name = "nupdBatQuantVolume";
            this.nupdBatQuantVolume.ValueChanged += new System.EventHandler(this.nupdBatQuantVolume_ValueChanged);
            this.nupdBatQuantVolume.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkBtnKeyTone
            // 
            resources.ApplyResources(this.chkBtnKeyTone, "chkBtnKeyTone");
            this.chkBtnKeyTone.Name = "chkBtnKeyTone";
            this.chkBtnKeyTone.UseVisualStyleBackColor = true;
            this.chkBtnKeyTone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nupdKeyVolume
            // 
            resources.ApplyResources(this.nupdKeyVolume, "nupdKeyVolume");
            this.nupdKeyVolume.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.nupdKeyVolume.Name = "nupdKeyVolume";
            this.nupdKeyVolume.ValueChanged += new System.EventHandler(this.nupdBatQuantVolume_ValueChanged);
            this.nupdKeyVolume.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkBattQuant
            // 
            resources.ApplyResources(this.chkBattQuant, "chkBattQuant");
            this.chkBattQuant.Name = "chkBattQuant";
            this.chkBattQuant.UseVisualStyleBackColor = true;
            this.chkBattQuant.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // txtRadioID
            // 
            resources.ApplyResources(this.txtRadioID, "txtRadioID");
            this.txtRadioID.Name = "txtRadioID";
            this.txtRadioID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtRadioName
            // 
            resources.ApplyResources(this.txtRadioName, "txtRadioName");
            this.txtRadioName.Name = "txtRadioName";
            this.txtRadioName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // gboxBatterySave
            // 
            this.gboxBatterySave.Controls.Add(this.nupdBattSaveStartTime);
            this.gboxBatterySave.Controls.Add(this.label4);
            this.gboxBatterySave.Controls.Add(this.chkBattSave);
            resources.ApplyResources(this.gboxBatterySave, "gboxBatterySave");
            this.gboxBatterySave.Name = "gboxBatterySave";
            this.gboxBatterySave.TabStop = false;
            // 
            // nupdBattSaveStartTime
            // 
            resources.ApplyResources(this.nupdBattSaveStartTime, "nupdBattSaveStartTime");
            this.nupdBattSaveStartTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nupdBattSaveStartTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdBattSaveStartTime.Name = "nupdBattSaveStartTime";
            this.nupdBattSaveStartTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdBattSaveStartTime.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdBattSaveStartTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chkBattSave
            // 
            resources.ApplyResources(this.chkBattSave, "chkBattSave");
            this.chkBattSave.Name = "chkBattSave";
            this.chkBattSave.UseVisualStyleBackColor = true;
            this.chkBattSave.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkBattSave.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // cmbTOTTime
            // 
            this.cmbTOTTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTOTTime.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTOTTime, "cmbTOTTime");
            this.cmbTOTTime.Name = "cmbTOTTime";
            this.cmbTOTTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.chkReadPwd);
            this.groupBox3.Controls.Add(this.txtReadPWD);
            this.groupBox3.Controls.Add(this.chkWritePWD);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtWritePWD);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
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
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.cmbMicGain2);
            this.groupBox4.Controls.Add(this.cmbMicGain1);
            this.groupBox4.Controls.Add(this.chkMicGain2);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.chkMicGain1);
            this.groupBox4.Controls.Add(this.gboxOther);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.gboxMandown);
            this.groupBox4.Controls.Add(this.gboxWorklone);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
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
            // gboxOther
            // 
            this.gboxOther.Controls.Add(this.chkBacklight);
            this.gboxOther.Controls.Add(this.chkKeylock);
            this.gboxOther.Controls.Add(this.chkGPS);
            this.gboxOther.Controls.Add(this.nupdWorkloneAlertTime);
            this.gboxOther.Controls.Add(this.label14);
            resources.ApplyResources(this.gboxOther, "gboxOther");
            this.gboxOther.Name = "gboxOther";
            this.gboxOther.TabStop = false;
            // 
            // chkBacklight
            // 
            resources.ApplyResources(this.chkBacklight, "chkBacklight");
            this.chkBacklight.Name = "chkBacklight";
            this.chkBacklight.UseVisualStyleBackColor = true;
            this.chkBacklight.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkBacklight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkKeylock
            // 
            resources.ApplyResources(this.chkKeylock, "chkKeylock");
            this.chkKeylock.Name = "chkKeylock";
            this.chkKeylock.UseVisualStyleBackColor = true;
            this.chkKeylock.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkKeylock.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // chkGPS
            // 
            resources.ApplyResources(this.chkGPS, "chkGPS");
            this.chkGPS.Name = "chkGPS";
            this.chkGPS.UseVisualStyleBackColor = true;
            this.chkGPS.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkGPS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // nupdWorkloneAlertTime
            // 
            resources.ApplyResources(this.nupdWorkloneAlertTime, "nupdWorkloneAlertTime");
            this.nupdWorkloneAlertTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nupdWorkloneAlertTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdWorkloneAlertTime.Name = "nupdWorkloneAlertTime";
            this.nupdWorkloneAlertTime.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.nupdWorkloneAlertTime.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdWorkloneAlertTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // gboxMandown
            // 
            this.gboxMandown.Controls.Add(this.label15);
            this.gboxMandown.Controls.Add(this.chkMandown);
            this.gboxMandown.Controls.Add(this.nupdMaindownDelay);
            resources.ApplyResources(this.gboxMandown, "gboxMandown");
            this.gboxMandown.Name = "gboxMandown";
            this.gboxMandown.TabStop = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // chkMandown
            // 
            resources.ApplyResources(this.chkMandown, "chkMandown");
            this.chkMandown.Name = "chkMandown";
            this.chkMandown.UseVisualStyleBackColor = true;
            this.chkMandown.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkMandown.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // nupdMaindownDelay
            // 
            resources.ApplyResources(this.nupdMaindownDelay, "nupdMaindownDelay");
            this.nupdMaindownDelay.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nupdMaindownDelay.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdMaindownDelay.Name = "nupdMaindownDelay";
            this.nupdMaindownDelay.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.nupdMaindownDelay.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdMaindownDelay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // gboxWorklone
            // 
            this.gboxWorklone.Controls.Add(this.nupdWorkloneTime);
            this.gboxWorklone.Controls.Add(this.label13);
            this.gboxWorklone.Controls.Add(this.chkWorklone);
            resources.ApplyResources(this.gboxWorklone, "gboxWorklone");
            this.gboxWorklone.Name = "gboxWorklone";
            this.gboxWorklone.TabStop = false;
            // 
            // nupdWorkloneTime
            // 
            resources.ApplyResources(this.nupdWorkloneTime, "nupdWorkloneTime");
            this.nupdWorkloneTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nupdWorkloneTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nupdWorkloneTime.Name = "nupdWorkloneTime";
            this.nupdWorkloneTime.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.nupdWorkloneTime.ValueChanged += new System.EventHandler(this.NupdValueChanged);
            this.nupdWorkloneTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // chkWorklone
            // 
            resources.ApplyResources(this.chkWorklone, "chkWorklone");
            this.chkWorklone.Name = "chkWorklone";
            this.chkWorklone.UseVisualStyleBackColor = true;
            this.chkWorklone.CheckedChanged += new System.EventHandler(this.ChkValueChanged);
            this.chkWorklone.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // cmbVox
            // 
            this.cmbVox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVox.FormattingEnabled = true;
            resources.ApplyResources(this.cmbVox, "cmbVox");
            this.cmbVox.Name = "cmbVox";
            this.cmbVox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // cmbSQ
            // 
            this.cmbSQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQ.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSQ, "cmbSQ");
            this.cmbSQ.Name = "cmbSQ";
            this.cmbSQ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbLang
            // 
            this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLang.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLang, "cmbLang");
            this.cmbLang.Name = "cmbLang";
            this.cmbLang.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // WfmTotalSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.nupdMaindownAlert);
            this.Controls.Add(this.cmbActiveWaitTime);
            this.Controls.Add(this.cmbCallKeepTime);
            this.Controls.Add(this.nupdFormeSendNum);
            this.Controls.Add(this.nupdActivResendTimes);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.gboxDecode);
            this.Controls.Add(this.gboxFalldown);
            this.Controls.Add(this.chkRadioID);
            this.Controls.Add(this.cmbBER);
            this.Controls.Add(this.gboxTone);
            this.Controls.Add(this.txtRadioID);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtRadioName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gboxBatterySave);
            this.Controls.Add(this.cmbTOTTime);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmbVox);
            this.Controls.Add(this.cmbSQ);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbLang);
            this.Controls.Add(this.label10);
            this.Name = "WfmTotalSet";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkaloneAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkaloneACK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdFormeSendNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdActivResendTimes)).EndInit();
            this.gboxDecode.ResumeLayout(false);
            this.gboxDecode.PerformLayout();
            this.gboxFalldown.ResumeLayout(false);
            this.gboxFalldown.PerformLayout();
            this.gboxTone.ResumeLayout(false);
            this.gboxTone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdBatQuantVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdKeyVolume)).EndInit();
            this.gboxBatterySave.ResumeLayout(false);
            this.gboxBatterySave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdBattSaveStartTime)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gboxOther.ResumeLayout(false);
            this.gboxOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneAlertTime)).EndInit();
            this.gboxMandown.ResumeLayout(false);
            this.gboxMandown.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownDelay)).EndInit();
            this.gboxWorklone.ResumeLayout(false);
            this.gboxWorklone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRadioName;
        private System.Windows.Forms.TextBox txtRadioID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbLang;
        private System.Windows.Forms.CheckBox chkBacklight;
        private System.Windows.Forms.CheckBox chkKeylock;
        private System.Windows.Forms.NumericUpDown nupdBattSaveStartTime;
        private System.Windows.Forms.CheckBox chkBattSave;
        private System.Windows.Forms.CheckBox chkGPS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox4;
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
        private System.Windows.Forms.CheckBox chkRadioID;
        private System.Windows.Forms.ComboBox cmbBER;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nupdWorkloneAlertTime;
        private System.Windows.Forms.NumericUpDown nupdWorkloneTime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkWorklone;
        private System.Windows.Forms.NumericUpDown nupdMaindownDelay;
        private System.Windows.Forms.CheckBox chkMandown;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtWritePWD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkWritePWD;
        private System.Windows.Forms.TextBox txtReadPWD;
        private System.Windows.Forms.CheckBox chkReadPwd;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox gboxBatterySave;
        private System.Windows.Forms.GroupBox gboxMandown;
        private System.Windows.Forms.GroupBox gboxWorklone;
        private System.Windows.Forms.GroupBox gboxOther;
        private System.Windows.Forms.NumericUpDown nupdBatQuantVolume;
        private System.Windows.Forms.NumericUpDown nupdKeyVolume;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkBattQuant;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chkBtnKeyTone;
        private System.Windows.Forms.GroupBox gboxTone;
        private System.Windows.Forms.ComboBox cmbManDownSelfAckTime;
        private System.Windows.Forms.CheckBox chkManDownEnable;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox gboxFalldown;
        private System.Windows.Forms.CheckBox chkActivateDec;
        private System.Windows.Forms.CheckBox chkCheckDec;
        private System.Windows.Forms.CheckBox chkRmtKillDec;
        private System.Windows.Forms.GroupBox gboxDecode;
        private System.Windows.Forms.ComboBox cmbActiveWaitTime;
        private System.Windows.Forms.ComboBox cmbCallKeepTime;
        private System.Windows.Forms.NumericUpDown nupdFormeSendNum;
        private System.Windows.Forms.NumericUpDown nupdActivResendTimes;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox chkTX;
        private System.Windows.Forms.CheckBox chkRX;
        private System.Windows.Forms.NumericUpDown nupdMaindownAlert;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown nupdWorkaloneACK;
        private System.Windows.Forms.NumericUpDown nupdWorkaloneAlert;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
