using System.Windows.Forms;
using System.Drawing;

namespace ZENTANIX
{
partial class WfmDMRSet
{
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmDMRSet));
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.chkActivateDec = new System.Windows.Forms.CheckBox();
        this.chkCheckDec = new System.Windows.Forms.CheckBox();
        this.chkRmtKillDec = new System.Windows.Forms.CheckBox();
        this.chkRmtMonitorDec = new System.Windows.Forms.CheckBox();
        this.chkAlertDec = new System.Windows.Forms.CheckBox();
        this.nupdOASCURsendTimes = new System.Windows.Forms.NumericUpDown();
        this.nupdActivResendTimes = new System.Windows.Forms.NumericUpDown();
        this.nupdFormeSendNum = new System.Windows.Forms.NumericUpDown();
        this.cmbPGcallKeepTime = new System.Windows.Forms.ComboBox();
        this.cmbRMMonitorTime = new System.Windows.Forms.ComboBox();
        this.cmbActiveWaitTime = new System.Windows.Forms.ComboBox();
        this.cmbOASCUWaitTime = new System.Windows.Forms.ComboBox();
        this.cmbCallKeepTime = new System.Windows.Forms.ComboBox();
        this.cmbTOTTime = new System.Windows.Forms.ComboBox();
        this.label9 = new System.Windows.Forms.Label();
        this.chkRX = new System.Windows.Forms.CheckBox();
        this.chkTX = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.nupdOASCURsendTimes)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nupdActivResendTimes)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nupdFormeSendNum)).BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        // 
        // label2
        // 
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        this.label2.Click += new System.EventHandler(this.label2_Click);
        // 
        // label3
        // 
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        this.label3.Click += new System.EventHandler(this.label3_Click);
        // 
        // label4
        // 
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        // 
        // label5
        // 
        resources.ApplyResources(this.label5, "label5");
        this.label5.Name = "label5";
        // 
        // label6
        // 
        resources.ApplyResources(this.label6, "label6");
        this.label6.Name = "label6";
        // 
        // label7
        // 
        resources.ApplyResources(this.label7, "label7");
        this.label7.Name = "label7";
        // 
        // label8
        // 
        resources.ApplyResources(this.label8, "label8");
        this.label8.Name = "label8";
        // 
        // chkActivateDec
        // 
        resources.ApplyResources(this.chkActivateDec, "chkActivateDec");
        this.chkActivateDec.Name = "chkActivateDec";
        this.chkActivateDec.UseVisualStyleBackColor = true;
        this.chkActivateDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
        this.chkActivateDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // chkCheckDec
        // 
        resources.ApplyResources(this.chkCheckDec, "chkCheckDec");
        this.chkCheckDec.Name = "chkCheckDec";
        this.chkCheckDec.UseVisualStyleBackColor = true;
        this.chkCheckDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
        this.chkCheckDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // chkRmtKillDec
        // 
        resources.ApplyResources(this.chkRmtKillDec, "chkRmtKillDec");
        this.chkRmtKillDec.Name = "chkRmtKillDec";
        this.chkRmtKillDec.UseVisualStyleBackColor = true;
        this.chkRmtKillDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
        this.chkRmtKillDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // chkRmtMonitorDec
        // 
        resources.ApplyResources(this.chkRmtMonitorDec, "chkRmtMonitorDec");
        this.chkRmtMonitorDec.Name = "chkRmtMonitorDec";
        this.chkRmtMonitorDec.UseVisualStyleBackColor = true;
        this.chkRmtMonitorDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
        this.chkRmtMonitorDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // chkAlertDec
        // 
        resources.ApplyResources(this.chkAlertDec, "chkAlertDec");
        this.chkAlertDec.Name = "chkAlertDec";
        this.chkAlertDec.UseVisualStyleBackColor = true;
        this.chkAlertDec.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
        this.chkAlertDec.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // nupdOASCURsendTimes
        // 
        resources.ApplyResources(this.nupdOASCURsendTimes, "nupdOASCURsendTimes");
        this.nupdOASCURsendTimes.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.nupdOASCURsendTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.nupdOASCURsendTimes.Name = "nupdOASCURsendTimes";
        this.nupdOASCURsendTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.nupdOASCURsendTimes.ValueChanged += new System.EventHandler(this.NupdCtrlValueChanged);
        this.nupdOASCURsendTimes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // nupdActivResendTimes
        // 
        resources.ApplyResources(this.nupdActivResendTimes, "nupdActivResendTimes");
        this.nupdActivResendTimes.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
        this.nupdActivResendTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.nupdActivResendTimes.Name = "nupdActivResendTimes";
        this.nupdActivResendTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.nupdActivResendTimes.ValueChanged += new System.EventHandler(this.NupdCtrlValueChanged);
        this.nupdActivResendTimes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // nupdFormeSendNum
        // 
        resources.ApplyResources(this.nupdFormeSendNum, "nupdFormeSendNum");
        this.nupdFormeSendNum.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
        this.nupdFormeSendNum.Name = "nupdFormeSendNum";
        this.nupdFormeSendNum.ValueChanged += new System.EventHandler(this.NupdCtrlValueChanged);
        this.nupdFormeSendNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // cmbPGcallKeepTime
        // 
        resources.ApplyResources(this.cmbPGcallKeepTime, "cmbPGcallKeepTime");
        this.cmbPGcallKeepTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbPGcallKeepTime.FormattingEnabled = true;
        this.cmbPGcallKeepTime.Name = "cmbPGcallKeepTime";
        this.cmbPGcallKeepTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
        this.cmbPGcallKeepTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // cmbRMMonitorTime
        // 
        resources.ApplyResources(this.cmbRMMonitorTime, "cmbRMMonitorTime");
        this.cmbRMMonitorTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbRMMonitorTime.FormattingEnabled = true;
        this.cmbRMMonitorTime.Name = "cmbRMMonitorTime";
        this.cmbRMMonitorTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
        this.cmbRMMonitorTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // cmbActiveWaitTime
        // 
        resources.ApplyResources(this.cmbActiveWaitTime, "cmbActiveWaitTime");
        this.cmbActiveWaitTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbActiveWaitTime.FormattingEnabled = true;
        this.cmbActiveWaitTime.Name = "cmbActiveWaitTime";
        this.cmbActiveWaitTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
        this.cmbActiveWaitTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // cmbOASCUWaitTime
        // 
        resources.ApplyResources(this.cmbOASCUWaitTime, "cmbOASCUWaitTime");
        this.cmbOASCUWaitTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbOASCUWaitTime.FormattingEnabled = true;
        this.cmbOASCUWaitTime.Name = "cmbOASCUWaitTime";
        this.cmbOASCUWaitTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
        this.cmbOASCUWaitTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // cmbCallKeepTime
        // 
        resources.ApplyResources(this.cmbCallKeepTime, "cmbCallKeepTime");
        this.cmbCallKeepTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbCallKeepTime.FormattingEnabled = true;
        this.cmbCallKeepTime.Name = "cmbCallKeepTime";
        this.cmbCallKeepTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
        this.cmbCallKeepTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // cmbTOTTime
        // 
        resources.ApplyResources(this.cmbTOTTime, "cmbTOTTime");
        this.cmbTOTTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbTOTTime.FormattingEnabled = true;
        this.cmbTOTTime.Name = "cmbTOTTime";
        this.cmbTOTTime.SelectedIndexChanged += new System.EventHandler(this.NupdCtrlValueChanged);
        this.cmbTOTTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // label9
        // 
        resources.ApplyResources(this.label9, "label9");
        this.label9.Name = "label9";
        // 
        // chkRX
        // 
        resources.ApplyResources(this.chkRX, "chkRX");
        this.chkRX.Name = "chkRX";
        this.chkRX.UseVisualStyleBackColor = true;
        this.chkRX.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
        this.chkRX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // chkTX
        // 
        resources.ApplyResources(this.chkTX, "chkTX");
        this.chkTX.Name = "chkTX";
        this.chkTX.UseVisualStyleBackColor = true;
        this.chkTX.CheckedChanged += new System.EventHandler(this.ChkCtrlCheckedChanged);
        this.chkTX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
        // 
        // WfmDMRSet
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.cmbActiveWaitTime);
        this.Controls.Add(this.cmbCallKeepTime);
        this.Controls.Add(this.cmbOASCUWaitTime);
        this.Controls.Add(this.cmbRMMonitorTime);
        this.Controls.Add(this.cmbTOTTime);
        this.Controls.Add(this.cmbPGcallKeepTime);
        this.Controls.Add(this.nupdFormeSendNum);
        this.Controls.Add(this.nupdActivResendTimes);
        this.Controls.Add(this.nupdOASCURsendTimes);
        this.Controls.Add(this.chkAlertDec);
        this.Controls.Add(this.chkActivateDec);
        this.Controls.Add(this.chkCheckDec);
        this.Controls.Add(this.chkTX);
        this.Controls.Add(this.chkRX);
        this.Controls.Add(this.chkRmtKillDec);
        this.Controls.Add(this.chkRmtMonitorDec);
        this.Controls.Add(this.label9);
        this.Controls.Add(this.label8);
        this.Controls.Add(this.label7);
        this.Controls.Add(this.label6);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.label1);
        this.Name = "WfmDMRSet";
        this.ShowIcon = false;
        this.Load += new System.EventHandler(this.WfmDMRSet_Load);
        ((System.ComponentModel.ISupportInitialize)(this.nupdOASCURsendTimes)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nupdActivResendTimes)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nupdFormeSendNum)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Label label8;
    private CheckBox chkActivateDec;
    private CheckBox chkCheckDec;
    private CheckBox chkRmtKillDec;
    private CheckBox chkRmtMonitorDec;
    private CheckBox chkAlertDec;
    private NumericUpDown nupdOASCURsendTimes;
    private NumericUpDown nupdActivResendTimes;
    private NumericUpDown nupdFormeSendNum;
    private ComboBox cmbPGcallKeepTime;
    private ComboBox cmbRMMonitorTime;
    private ComboBox cmbActiveWaitTime;
    private ComboBox cmbOASCUWaitTime;
    private ComboBox cmbCallKeepTime;
    private ComboBox cmbTOTTime;
    private Label label9;
    private CheckBox chkRX;
    private CheckBox chkTX;
}
}
