namespace ZENTANIX
{
    partial class WfmBaseSet
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRadioName;
        private System.Windows.Forms.TextBox txtRadioID;
        private System.Windows.Forms.GroupBox gbox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbLang;
        private System.Windows.Forms.CheckBox chkBacklight;
        private System.Windows.Forms.CheckBox chkKeylock;
        private System.Windows.Forms.NumericUpDown nupdBattSaveStartTime;
        private System.Windows.Forms.CheckBox chkBattSave;
        private System.Windows.Forms.CheckBox chkGPS;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkWritePWD;
        private System.Windows.Forms.TextBox txtWritePWD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkReadPwd;
        private System.Windows.Forms.TextBox txtReadPWD;
        private System.Windows.Forms.Label label6;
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
        private System.Windows.Forms.NumericUpDown nupdMaindownAlert;
        private System.Windows.Forms.NumericUpDown nupdMaindownDelay;
        private System.Windows.Forms.CheckBox chkMandown;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmBaseSet));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chkRadioID = new System.Windows.Forms.CheckBox();
            this.txtRadioID = new System.Windows.Forms.TextBox();
            this.txtRadioName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gbox1 = new System.Windows.Forms.GroupBox();
            this.cmbBER = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbTOTTime = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.nupdMaindownAlert = new System.Windows.Forms.NumericUpDown();
            this.nupdWorkloneAlertTime = new System.Windows.Forms.NumericUpDown();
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
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneAlertTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdBattSaveStartTime)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.chkRadioID);
            this.groupBox1.Controls.Add(this.txtRadioID);
            this.groupBox1.Controls.Add(this.txtRadioName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            // gbox1
            // 
            resources.ApplyResources(this.gbox1, "gbox1");
            this.gbox1.Controls.Add(this.cmbBER);
            this.gbox1.Controls.Add(this.label12);
            this.gbox1.Controls.Add(this.cmbTOTTime);
            this.gbox1.Controls.Add(this.label11);
            this.gbox1.Controls.Add(this.nupdMaindownAlert);
            this.gbox1.Controls.Add(this.nupdWorkloneAlertTime);
            this.gbox1.Controls.Add(this.nupdMaindownDelay);
            this.gbox1.Controls.Add(this.nupdWorkloneTime);
            this.gbox1.Controls.Add(this.chkMandown);
            this.gbox1.Controls.Add(this.nupdBattSaveStartTime);
            this.gbox1.Controls.Add(this.chkWorklone);
            this.gbox1.Controls.Add(this.chkBattSave);
            this.gbox1.Controls.Add(this.chkGPS);
            this.gbox1.Controls.Add(this.chkKeylock);
            this.gbox1.Controls.Add(this.chkBacklight);
            this.gbox1.Controls.Add(this.cmbSQ);
            this.gbox1.Controls.Add(this.cmbVox);
            this.gbox1.Controls.Add(this.label16);
            this.gbox1.Controls.Add(this.label10);
            this.gbox1.Controls.Add(this.label14);
            this.gbox1.Controls.Add(this.label15);
            this.gbox1.Controls.Add(this.cmbLang);
            this.gbox1.Controls.Add(this.label13);
            this.gbox1.Controls.Add(this.label9);
            this.gbox1.Controls.Add(this.label4);
            this.gbox1.Controls.Add(this.label3);
            this.gbox1.Name = "gbox1";
            this.gbox1.TabStop = false;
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
            resources.ApplyResources(this.cmbSQ, "cmbSQ");
            this.cmbSQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSQ.FormattingEnabled = true;
            this.cmbSQ.Name = "cmbSQ";
            this.cmbSQ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // cmbVox
            // 
            resources.ApplyResources(this.cmbVox, "cmbVox");
            this.cmbVox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVox.FormattingEnabled = true;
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
            resources.ApplyResources(this.cmbLang, "cmbLang");
            this.cmbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLang.FormattingEnabled = true;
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
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.chkReadPwd);
            this.groupBox3.Controls.Add(this.txtReadPWD);
            this.groupBox3.Controls.Add(this.chkWritePWD);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtWritePWD);
            this.groupBox3.Controls.Add(this.label5);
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
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // cmbMicGain2
            // 
            resources.ApplyResources(this.cmbMicGain2, "cmbMicGain2");
            this.cmbMicGain2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMicGain2.FormattingEnabled = true;
            this.cmbMicGain2.Name = "cmbMicGain2";
            this.cmbMicGain2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiedOccred);
            // 
            // cmbMicGain1
            // 
            resources.ApplyResources(this.cmbMicGain1, "cmbMicGain1");
            this.cmbMicGain1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMicGain1.FormattingEnabled = true;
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
            // WfmBaseSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Name = "WfmBaseSet";
            this.ShowIcon = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbox1.ResumeLayout(false);
            this.gbox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneAlertTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdMaindownDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdWorkloneTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdBattSaveStartTime)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
