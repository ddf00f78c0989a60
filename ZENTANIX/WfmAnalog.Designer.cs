namespace ZENTANIX
{
    partial class WfmAnalog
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmAnalog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbAccessWay = new System.Windows.Forms.ComboBox();
            this.txtTxFreq = new System.Windows.Forms.TextBox();
            this.cmbPwr = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbScanList = new System.Windows.Forms.ComboBox();
            this.cmbUrgSys = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.chkUrgCall = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbChType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbBandWidth = new System.Windows.Forms.ComboBox();
            this.txtChanName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkAlarmConfirm = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkUrgAlarm = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtRxFreq = new System.Windows.Forms.TextBox();
            this.gboxDig = new System.Windows.Forms.GroupBox();
            this.cmbGroupCall = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.nupdCCode = new System.Windows.Forms.NumericUpDown();
            this.cmbZJSlot = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbPCallType = new System.Windows.Forms.ComboBox();
            this.cmbShortMsgType = new System.Windows.Forms.ComboBox();
            this.cmbContact = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.gboxAna = new System.Windows.Forms.GroupBox();
            this.cmbTxCdcss = new System.Windows.Forms.ComboBox();
            this.cmbTxCtcss = new System.Windows.Forms.ComboBox();
            this.cmbTxSqType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbRxCdcss = new System.Windows.Forms.ComboBox();
            this.cmbRxCtcss = new System.Windows.Forms.ComboBox();
            this.cmbRxSqType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbPtt = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.gboxDig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdCCode)).BeginInit();
            this.gboxAna.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbAccessWay);
            this.groupBox1.Controls.Add(this.txtTxFreq);
            this.groupBox1.Controls.Add(this.cmbPwr);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbScanList);
            this.groupBox1.Controls.Add(this.cmbUrgSys);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.chkUrgCall);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.cmbChType);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cmbBandWidth);
            this.groupBox1.Controls.Add(this.txtChanName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.chkAlarmConfirm);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chkUrgAlarm);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.txtRxFreq);
            this.groupBox1.Location = new System.Drawing.Point(37, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(828, 267);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "模拟/数字";
            // 
            // cmbAccessWay
            // 
            this.cmbAccessWay.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbAccessWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccessWay.FormattingEnabled = true;
            this.cmbAccessWay.Location = new System.Drawing.Point(579, 218);
            this.cmbAccessWay.Name = "cmbAccessWay";
            this.cmbAccessWay.Size = new System.Drawing.Size(126, 20);
            this.cmbAccessWay.TabIndex = 9;
            // 
            // txtTxFreq
            // 
            this.txtTxFreq.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTxFreq.Location = new System.Drawing.Point(579, 72);
            this.txtTxFreq.Name = "txtTxFreq";
            this.txtTxFreq.Size = new System.Drawing.Size(217, 21);
            this.txtTxFreq.TabIndex = 7;
            // 
            // cmbPwr
            // 
            this.cmbPwr.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbPwr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPwr.FormattingEnabled = true;
            this.cmbPwr.Location = new System.Drawing.Point(579, 181);
            this.cmbPwr.Name = "cmbPwr";
            this.cmbPwr.Size = new System.Drawing.Size(126, 20);
            this.cmbPwr.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(488, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "发射频率(MHz)";
            // 
            // cmbScanList
            // 
            this.cmbScanList.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbScanList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScanList.FormattingEnabled = true;
            this.cmbScanList.Location = new System.Drawing.Point(578, 109);
            this.cmbScanList.Name = "cmbScanList";
            this.cmbScanList.Size = new System.Drawing.Size(217, 20);
            this.cmbScanList.TabIndex = 9;
            // 
            // cmbUrgSys
            // 
            this.cmbUrgSys.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbUrgSys.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUrgSys.Enabled = false;
            this.cmbUrgSys.FormattingEnabled = true;
            this.cmbUrgSys.Location = new System.Drawing.Point(579, 144);
            this.cmbUrgSys.Name = "cmbUrgSys";
            this.cmbUrgSys.Size = new System.Drawing.Size(126, 20);
            this.cmbUrgSys.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(518, 223);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "接入策略";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(512, 113);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "扫描列表";
            // 
            // chkUrgCall
            // 
            this.chkUrgCall.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkUrgCall.AutoSize = true;
            this.chkUrgCall.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chkUrgCall.Location = new System.Drawing.Point(80, 222);
            this.chkUrgCall.Name = "chkUrgCall";
            this.chkUrgCall.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkUrgCall.Size = new System.Drawing.Size(96, 16);
            this.chkUrgCall.TabIndex = 15;
            this.chkUrgCall.Text = "紧急呼叫指示";
            this.chkUrgCall.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(518, 184);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 3;
            this.label16.Text = "功率级别";
            // 
            // cmbChType
            // 
            this.cmbChType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbChType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChType.FormattingEnabled = true;
            this.cmbChType.Location = new System.Drawing.Point(162, 35);
            this.cmbChType.Name = "cmbChType";
            this.cmbChType.Size = new System.Drawing.Size(217, 20);
            this.cmbChType.TabIndex = 10;
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(518, 147);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 5;
            this.label17.Text = "紧急系统";
            // 
            // cmbBandWidth
            // 
            this.cmbBandWidth.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbBandWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBandWidth.FormattingEnabled = true;
            this.cmbBandWidth.Location = new System.Drawing.Point(162, 109);
            this.cmbBandWidth.Name = "cmbBandWidth";
            this.cmbBandWidth.Size = new System.Drawing.Size(217, 20);
            this.cmbBandWidth.TabIndex = 10;
            // 
            // txtChanName
            // 
            this.txtChanName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtChanName.Location = new System.Drawing.Point(579, 34);
            this.txtChanName.MaxLength = 10;
            this.txtChanName.Name = "txtChanName";
            this.txtChanName.Size = new System.Drawing.Size(217, 21);
            this.txtChanName.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(105, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "信道模式";
            // 
            // chkAlarmConfirm
            // 
            this.chkAlarmConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkAlarmConfirm.AutoSize = true;
            this.chkAlarmConfirm.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chkAlarmConfirm.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkAlarmConfirm.Location = new System.Drawing.Point(80, 185);
            this.chkAlarmConfirm.Name = "chkAlarmConfirm";
            this.chkAlarmConfirm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkAlarmConfirm.Size = new System.Drawing.Size(96, 16);
            this.chkAlarmConfirm.TabIndex = 13;
            this.chkAlarmConfirm.Text = "紧急报警确认";
            this.chkAlarmConfirm.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(129, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "带宽";
            // 
            // chkUrgAlarm
            // 
            this.chkUrgAlarm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkUrgAlarm.AutoSize = true;
            this.chkUrgAlarm.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chkUrgAlarm.Location = new System.Drawing.Point(80, 148);
            this.chkUrgAlarm.Name = "chkUrgAlarm";
            this.chkUrgAlarm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkUrgAlarm.Size = new System.Drawing.Size(96, 16);
            this.chkUrgAlarm.TabIndex = 14;
            this.chkUrgAlarm.Text = "紧急报警指示";
            this.chkUrgAlarm.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chkUrgAlarm.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(518, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "信道名称";
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(75, 76);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 12);
            this.label20.TabIndex = 11;
            this.label20.Text = "接收频率(MHz)";
            // 
            // txtRxFreq
            // 
            this.txtRxFreq.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtRxFreq.Location = new System.Drawing.Point(162, 72);
            this.txtRxFreq.Name = "txtRxFreq";
            this.txtRxFreq.Size = new System.Drawing.Size(217, 21);
            this.txtRxFreq.TabIndex = 12;
            // 
            // gboxDig
            // 
            this.gboxDig.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gboxDig.Controls.Add(this.cmbGroupCall);
            this.gboxDig.Controls.Add(this.label13);
            this.gboxDig.Controls.Add(this.nupdCCode);
            this.gboxDig.Controls.Add(this.cmbZJSlot);
            this.gboxDig.Controls.Add(this.label9);
            this.gboxDig.Controls.Add(this.label11);
            this.gboxDig.Controls.Add(this.cmbPCallType);
            this.gboxDig.Controls.Add(this.cmbShortMsgType);
            this.gboxDig.Controls.Add(this.cmbContact);
            this.gboxDig.Controls.Add(this.label15);
            this.gboxDig.Controls.Add(this.label14);
            this.gboxDig.Controls.Add(this.label10);
            this.gboxDig.Location = new System.Drawing.Point(472, 321);
            this.gboxDig.Name = "gboxDig";
            this.gboxDig.Size = new System.Drawing.Size(390, 319);
            this.gboxDig.TabIndex = 5;
            this.gboxDig.TabStop = false;
            this.gboxDig.Text = "数字";
            // 
            // cmbGroupCall
            // 
            this.cmbGroupCall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupCall.FormattingEnabled = true;
            this.cmbGroupCall.Location = new System.Drawing.Point(144, 116);
            this.cmbGroupCall.Name = "cmbGroupCall";
            this.cmbGroupCall.Size = new System.Drawing.Size(126, 20);
            this.cmbGroupCall.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(79, 123);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 11;
            this.label13.Text = "组呼列表";
            // 
            // nupdCCode
            // 
            this.nupdCCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.nupdCCode.Location = new System.Drawing.Point(144, 39);
            this.nupdCCode.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nupdCCode.Name = "nupdCCode";
            this.nupdCCode.Size = new System.Drawing.Size(217, 21);
            this.nupdCCode.TabIndex = 10;
            this.nupdCCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cmbZJSlot
            // 
            this.cmbZJSlot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbZJSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZJSlot.FormattingEnabled = true;
            this.cmbZJSlot.Location = new System.Drawing.Point(144, 79);
            this.cmbZJSlot.Name = "cmbZJSlot";
            this.cmbZJSlot.Size = new System.Drawing.Size(217, 20);
            this.cmbZJSlot.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(79, 86);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "中继时隙";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(79, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "色码配置";
            // 
            // cmbPCallType
            // 
            this.cmbPCallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPCallType.FormattingEnabled = true;
            this.cmbPCallType.Location = new System.Drawing.Point(143, 227);
            this.cmbPCallType.Name = "cmbPCallType";
            this.cmbPCallType.Size = new System.Drawing.Size(126, 20);
            this.cmbPCallType.TabIndex = 2;
            // 
            // cmbShortMsgType
            // 
            this.cmbShortMsgType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShortMsgType.FormattingEnabled = true;
            this.cmbShortMsgType.Location = new System.Drawing.Point(143, 192);
            this.cmbShortMsgType.Name = "cmbShortMsgType";
            this.cmbShortMsgType.Size = new System.Drawing.Size(126, 20);
            this.cmbShortMsgType.TabIndex = 2;
            // 
            // cmbContact
            // 
            this.cmbContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContact.FormattingEnabled = true;
            this.cmbContact.Location = new System.Drawing.Point(144, 156);
            this.cmbContact.Name = "cmbContact";
            this.cmbContact.Size = new System.Drawing.Size(126, 20);
            this.cmbContact.TabIndex = 2;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(54, 231);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "个呼发送方式";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(78, 198);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "短信类型";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(91, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "联系人";
            // 
            // gboxAna
            // 
            this.gboxAna.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gboxAna.Controls.Add(this.label22);
            this.gboxAna.Controls.Add(this.cmbPtt);
            this.gboxAna.Controls.Add(this.cmbTxCdcss);
            this.gboxAna.Controls.Add(this.cmbTxCtcss);
            this.gboxAna.Controls.Add(this.cmbTxSqType);
            this.gboxAna.Controls.Add(this.label5);
            this.gboxAna.Controls.Add(this.label18);
            this.gboxAna.Controls.Add(this.label21);
            this.gboxAna.Controls.Add(this.cmbRxCdcss);
            this.gboxAna.Controls.Add(this.cmbRxCtcss);
            this.gboxAna.Controls.Add(this.cmbRxSqType);
            this.gboxAna.Controls.Add(this.label8);
            this.gboxAna.Controls.Add(this.label7);
            this.gboxAna.Controls.Add(this.label19);
            this.gboxAna.Location = new System.Drawing.Point(37, 321);
            this.gboxAna.Name = "gboxAna";
            this.gboxAna.Size = new System.Drawing.Size(390, 319);
            this.gboxAna.TabIndex = 4;
            this.gboxAna.TabStop = false;
            this.gboxAna.Text = "模拟";
            // 
            // cmbTxCdcss
            // 
            this.cmbTxCdcss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxCdcss.FormattingEnabled = true;
            this.cmbTxCdcss.Location = new System.Drawing.Point(162, 227);
            this.cmbTxCdcss.Name = "cmbTxCdcss";
            this.cmbTxCdcss.Size = new System.Drawing.Size(126, 20);
            this.cmbTxCdcss.TabIndex = 12;
            // 
            // cmbTxCtcss
            // 
            this.cmbTxCtcss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxCtcss.FormattingEnabled = true;
            this.cmbTxCtcss.Location = new System.Drawing.Point(162, 190);
            this.cmbTxCtcss.Name = "cmbTxCtcss";
            this.cmbTxCtcss.Size = new System.Drawing.Size(126, 20);
            this.cmbTxCtcss.TabIndex = 13;
            // 
            // cmbTxSqType
            // 
            this.cmbTxSqType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTxSqType.FormattingEnabled = true;
            this.cmbTxSqType.Location = new System.Drawing.Point(162, 153);
            this.cmbTxSqType.Name = "cmbTxSqType";
            this.cmbTxSqType.Size = new System.Drawing.Size(126, 20);
            this.cmbTxSqType.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(77, 232);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "发射亚音数码";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(77, 196);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(77, 12);
            this.label18.TabIndex = 9;
            this.label18.Text = "发射亚音频率";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(77, 156);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 12);
            this.label21.TabIndex = 11;
            this.label21.Text = "发射静噪类型";
            // 
            // cmbRxCdcss
            // 
            this.cmbRxCdcss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRxCdcss.FormattingEnabled = true;
            this.cmbRxCdcss.Location = new System.Drawing.Point(162, 115);
            this.cmbRxCdcss.Name = "cmbRxCdcss";
            this.cmbRxCdcss.Size = new System.Drawing.Size(126, 20);
            this.cmbRxCdcss.TabIndex = 6;
            // 
            // cmbRxCtcss
            // 
            this.cmbRxCtcss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRxCtcss.FormattingEnabled = true;
            this.cmbRxCtcss.Location = new System.Drawing.Point(162, 80);
            this.cmbRxCtcss.Name = "cmbRxCtcss";
            this.cmbRxCtcss.Size = new System.Drawing.Size(126, 20);
            this.cmbRxCtcss.TabIndex = 7;
            // 
            // cmbRxSqType
            // 
            this.cmbRxSqType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRxSqType.FormattingEnabled = true;
            this.cmbRxSqType.Location = new System.Drawing.Point(162, 41);
            this.cmbRxSqType.Name = "cmbRxSqType";
            this.cmbRxSqType.Size = new System.Drawing.Size(126, 20);
            this.cmbRxSqType.TabIndex = 8;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(77, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "接收亚音数码";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(77, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "接收亚音频率";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(77, 45);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 5;
            this.label19.Text = "接收静噪类型";
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(105, 272);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 12);
            this.label22.TabIndex = 23;
            this.label22.Text = "Ptt模板";
            // 
            // cmbPtt
            // 
            this.cmbPtt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbPtt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPtt.FormattingEnabled = true;
            this.cmbPtt.Location = new System.Drawing.Point(162, 269);
            this.cmbPtt.Name = "cmbPtt";
            this.cmbPtt.Size = new System.Drawing.Size(126, 20);
            this.cmbPtt.TabIndex = 22;
            // 
            // WfmChanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 654);
            this.Controls.Add(this.gboxDig);
            this.Controls.Add(this.gboxAna);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WfmChanel";
            this.Text = "WfmChanel";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gboxDig.ResumeLayout(false);
            this.gboxDig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdCCode)).EndInit();
            this.gboxAna.ResumeLayout(false);
            this.gboxAna.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbBandWidth;
        private System.Windows.Forms.TextBox txtChanName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkUrgCall;
        private System.Windows.Forms.CheckBox chkAlarmConfirm;
        private System.Windows.Forms.CheckBox chkUrgAlarm;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtRxFreq;
        private System.Windows.Forms.TextBox txtTxFreq;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbAccessWay;
        private System.Windows.Forms.ComboBox cmbPwr;
        private System.Windows.Forms.ComboBox cmbUrgSys;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbChType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gboxDig;
        private System.Windows.Forms.ComboBox cmbPCallType;
        private System.Windows.Forms.ComboBox cmbShortMsgType;
        private System.Windows.Forms.ComboBox cmbContact;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox gboxAna;
        private System.Windows.Forms.ComboBox cmbRxCdcss;
        private System.Windows.Forms.ComboBox cmbRxCtcss;
        private System.Windows.Forms.ComboBox cmbRxSqType;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbTxCdcss;
        private System.Windows.Forms.ComboBox cmbTxCtcss;
        private System.Windows.Forms.ComboBox cmbTxSqType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown nupdCCode;
        private System.Windows.Forms.ComboBox cmbZJSlot;
        private System.Windows.Forms.ComboBox cmbScanList;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbGroupCall;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbPtt;
    }
}
