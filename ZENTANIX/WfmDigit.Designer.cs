namespace ZENTANIX
{
    partial class WfmDigit
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmDigit));
            this.nupdCCode = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtTxFreq = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbEncrypt = new System.Windows.Forms.ComboBox();
            this.cmbPCallType = new System.Windows.Forms.ComboBox();
            this.cmbAccessWay = new System.Windows.Forms.ComboBox();
            this.cmbPwr = new System.Windows.Forms.ComboBox();
            this.cmbUrgSys = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbContact = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbShortMsgType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkVOX = new System.Windows.Forms.CheckBox();
            this.chkUrgCall = new System.Windows.Forms.CheckBox();
            this.chkAutoScan = new System.Windows.Forms.CheckBox();
            this.chkAlarmConfirm = new System.Windows.Forms.CheckBox();
            this.chkReceiveOnly = new System.Windows.Forms.CheckBox();
            this.chkTalkAround = new System.Windows.Forms.CheckBox();
            this.chkUrgAlarm = new System.Windows.Forms.CheckBox();
            this.cmbGroupCall = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRxFreq = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbZJSlot = new System.Windows.Forms.ComboBox();
            this.cmbScanList = new System.Windows.Forms.ComboBox();
            this.cmbBandWidth = new System.Windows.Forms.ComboBox();
            this.txtChanName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbChType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nupdCCode)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nupdCCode
            // 
            resources.ApplyResources(this.nupdCCode, "nupdCCode");
            this.nupdCCode.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nupdCCode.Name = "nupdCCode";
            this.nupdCCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdCCode.ValueChanged += new System.EventHandler(this.TxtCtrlChanged);
            this.nupdCCode.Click += new System.EventHandler(this.DocRequired);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.txtTxFreq);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.cmbEncrypt);
            this.groupBox2.Controls.Add(this.cmbPCallType);
            this.groupBox2.Controls.Add(this.cmbAccessWay);
            this.groupBox2.Controls.Add(this.cmbPwr);
            this.groupBox2.Controls.Add(this.cmbUrgSys);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.cmbContact);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtTxFreq
            // 
            resources.ApplyResources(this.txtTxFreq, "txtTxFreq");
            this.txtTxFreq.Name = "txtTxFreq";
            this.txtTxFreq.Click += new System.EventHandler(this.DocRequired);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbEncrypt
            // 
            resources.ApplyResources(this.cmbEncrypt, "cmbEncrypt");
            this.cmbEncrypt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncrypt.FormattingEnabled = true;
            this.cmbEncrypt.Name = "cmbEncrypt";
            this.cmbEncrypt.SelectedIndexChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
            this.cmbEncrypt.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbPCallType
            // 
            resources.ApplyResources(this.cmbPCallType, "cmbPCallType");
            this.cmbPCallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPCallType.FormattingEnabled = true;
            this.cmbPCallType.Name = "cmbPCallType";
            this.cmbPCallType.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbAccessWay
            // 
            resources.ApplyResources(this.cmbAccessWay, "cmbAccessWay");
            this.cmbAccessWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccessWay.FormattingEnabled = true;
            this.cmbAccessWay.Name = "cmbAccessWay";
            this.cmbAccessWay.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbPwr
            // 
            resources.ApplyResources(this.cmbPwr, "cmbPwr");
            this.cmbPwr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPwr.FormattingEnabled = true;
            this.cmbPwr.Name = "cmbPwr";
            this.cmbPwr.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbUrgSys
            // 
            resources.ApplyResources(this.cmbUrgSys, "cmbUrgSys");
            this.cmbUrgSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUrgSys.FormattingEnabled = true;
            this.cmbUrgSys.Name = "cmbUrgSys";
            this.cmbUrgSys.Click += new System.EventHandler(this.DocRequired);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // cmbContact
            // 
            resources.ApplyResources(this.cmbContact, "cmbContact");
            this.cmbContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContact.FormattingEnabled = true;
            this.cmbContact.Name = "cmbContact";
            this.cmbContact.Click += new System.EventHandler(this.DocRequired);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbShortMsgType
            // 
            resources.ApplyResources(this.cmbShortMsgType, "cmbShortMsgType");
            this.cmbShortMsgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShortMsgType.FormattingEnabled = true;
            this.cmbShortMsgType.Name = "cmbShortMsgType";
            this.cmbShortMsgType.Click += new System.EventHandler(this.DocRequired);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkVOX);
            this.groupBox1.Controls.Add(this.chkUrgCall);
            this.groupBox1.Controls.Add(this.chkAutoScan);
            this.groupBox1.Controls.Add(this.chkAlarmConfirm);
            this.groupBox1.Controls.Add(this.chkReceiveOnly);
            this.groupBox1.Controls.Add(this.chkTalkAround);
            this.groupBox1.Controls.Add(this.chkUrgAlarm);
            this.groupBox1.Controls.Add(this.cmbGroupCall);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtRxFreq);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkVOX
            // 
            resources.ApplyResources(this.chkVOX, "chkVOX");
            this.chkVOX.Name = "chkVOX";
            this.chkVOX.UseVisualStyleBackColor = true;
            // 
            // chkUrgCall
            // 
            resources.ApplyResources(this.chkUrgCall, "chkUrgCall");
            this.chkUrgCall.Name = "chkUrgCall";
            this.chkUrgCall.UseVisualStyleBackColor = true;
            this.chkUrgCall.Click += new System.EventHandler(this.DocRequired);
            // 
            // chkAutoScan
            // 
            resources.ApplyResources(this.chkAutoScan, "chkAutoScan");
            this.chkAutoScan.Name = "chkAutoScan";
            this.chkAutoScan.UseVisualStyleBackColor = true;
            // 
            // chkAlarmConfirm
            // 
            resources.ApplyResources(this.chkAlarmConfirm, "chkAlarmConfirm");
            this.chkAlarmConfirm.Name = "chkAlarmConfirm";
            this.chkAlarmConfirm.UseVisualStyleBackColor = true;
            this.chkAlarmConfirm.Click += new System.EventHandler(this.DocRequired);
            // 
            // chkReceiveOnly
            // 
            resources.ApplyResources(this.chkReceiveOnly, "chkReceiveOnly");
            this.chkReceiveOnly.Name = "chkReceiveOnly";
            this.chkReceiveOnly.UseVisualStyleBackColor = true;
            // 
            // chkTalkAround
            // 
            resources.ApplyResources(this.chkTalkAround, "chkTalkAround");
            this.chkTalkAround.Name = "chkTalkAround";
            this.chkTalkAround.UseVisualStyleBackColor = true;
            // 
            // chkUrgAlarm
            // 
            resources.ApplyResources(this.chkUrgAlarm, "chkUrgAlarm");
            this.chkUrgAlarm.Name = "chkUrgAlarm";
            this.chkUrgAlarm.UseVisualStyleBackColor = true;
            this.chkUrgAlarm.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbGroupCall
            // 
            resources.ApplyResources(this.cmbGroupCall, "cmbGroupCall");
            this.cmbGroupCall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupCall.FormattingEnabled = true;
            this.cmbGroupCall.Name = "cmbGroupCall";
            this.cmbGroupCall.Click += new System.EventHandler(this.DocRequired);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtRxFreq
            // 
            resources.ApplyResources(this.txtRxFreq, "txtRxFreq");
            this.txtRxFreq.Name = "txtRxFreq";
            this.txtRxFreq.Click += new System.EventHandler(this.DocRequired);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmbZJSlot
            // 
            resources.ApplyResources(this.cmbZJSlot, "cmbZJSlot");
            this.cmbZJSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZJSlot.FormattingEnabled = true;
            this.cmbZJSlot.Name = "cmbZJSlot";
            this.cmbZJSlot.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbScanList
            // 
            resources.ApplyResources(this.cmbScanList, "cmbScanList");
            this.cmbScanList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScanList.FormattingEnabled = true;
            this.cmbScanList.Name = "cmbScanList";
            this.cmbScanList.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbScanList.Click += new System.EventHandler(this.DocRequired);
            // 
            // cmbBandWidth
            // 
            resources.ApplyResources(this.cmbBandWidth, "cmbBandWidth");
            this.cmbBandWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBandWidth.FormattingEnabled = true;
            this.cmbBandWidth.Name = "cmbBandWidth";
            this.cmbBandWidth.Click += new System.EventHandler(this.DocRequired);
            // 
            // txtChanName
            // 
            resources.ApplyResources(this.txtChanName, "txtChanName");
            this.txtChanName.Name = "txtChanName";
            this.txtChanName.Click += new System.EventHandler(this.DocRequired);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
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
            // cmbChType
            // 
            resources.ApplyResources(this.cmbChType, "cmbChType");
            this.cmbChType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChType.FormattingEnabled = true;
            this.cmbChType.Name = "cmbChType";
            this.cmbChType.Click += new System.EventHandler(this.DocRequired);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // WfmDigit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbChType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nupdCCode);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmbShortMsgType);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbZJSlot);
            this.Controls.Add(this.cmbScanList);
            this.Controls.Add(this.cmbBandWidth);
            this.Controls.Add(this.txtChanName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "WfmDigit";
            this.ShowIcon = false;
            this.Shown += new System.EventHandler(this.WfmDigit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nupdCCode)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtChanName;
        private System.Windows.Forms.ComboBox cmbBandWidth;
        private System.Windows.Forms.ComboBox cmbScanList;
        private System.Windows.Forms.ComboBox cmbZJSlot;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbGroupCall;
        private System.Windows.Forms.CheckBox chkUrgCall;
        private System.Windows.Forms.CheckBox chkAlarmConfirm;
        private System.Windows.Forms.CheckBox chkUrgAlarm;
        private System.Windows.Forms.TextBox txtRxFreq;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTxFreq;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbContact;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbPCallType;
        private System.Windows.Forms.ComboBox cmbShortMsgType;
        private System.Windows.Forms.ComboBox cmbAccessWay;
        private System.Windows.Forms.ComboBox cmbPwr;
        private System.Windows.Forms.ComboBox cmbUrgSys;
        private System.Windows.Forms.NumericUpDown nupdCCode;
        private System.Windows.Forms.ComboBox cmbChType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkVOX;
        private System.Windows.Forms.CheckBox chkAutoScan;
        private System.Windows.Forms.CheckBox chkReceiveOnly;
        private System.Windows.Forms.CheckBox chkTalkAround;
        private System.Windows.Forms.ComboBox cmbEncrypt;
        private System.Windows.Forms.Label label16;
    }
}
