/*
 * Shows and edits the identity of the current radio: serial number, model, factory ID, software
 * version, checksum, frequency range and ZJ mode. SetDevice copies an SDevice into the controls,
 * GetCurrentDevice builds one back from them, and InputTextChanged pushes each edit into
 * MainFrm.CurrRadio once m_isAssign has been cleared after the first fill. Reading calls the
 * custom ID, password and device-info steps in that order. Writing first compares the custom ID
 * with the ID app setting, then sends the serialized device.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using JCommon;
using ZENTANIX.Pol;
using CpsCore = ZENTANIX.Pol.CpsCore;
using System.Reflection;
using log4net;
using System.Configuration;

namespace ZENTANIX
{
    public class WfmRadioInfo : WfmBase
    {
        /// <summary>
        /// Logger named after this class, found by reflection on the current method.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public WfmRadioInfo()
        {
            // Set before InitializeComponent so the change events raised while the designer code
            // and combo lists are built do not write into the current radio.
            m_isAssign = true;
            InitializeComponent();

            Glob.Comb.ConstructCombox(cmbFreqRange,"FreqRange",false);
            Glob.Comb.ConstructCombox(cmbZJMode, "ZJMode",false);

            ViewMng.GetInstance().ViewElementChanged += WfmRadioInfo_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            Glob.StepEngneerMode.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(StepEngneerMode_ViewElementChanged);
            // Calling the handler directly fills the controls from the current radio and clears
            // m_isAssign, so only changes after this point are written back.
            WfmRadioInfo_ViewElementChanged(this, 
                new ViewElementChangedEventArgs(MainFrm.CurrRadio));

            StartPosition = FormStartPosition.CenterParent;
            Shown += new EventHandler(WfmRadioInfo_Shown);

            SetCtrlEditable(Glob.ALLOW_WR_SERIAL);

            // Runs after SetCtrlEditable, so in the constructor these three stay read-only
            // whatever ALLOW_WR_SERIAL is; the later SetCtrlEditable calls in Shown and engineer
            // mode can unlock them again.
            this.txtModel.ReadOnly = this.txtFactoryID.ReadOnly = this.txtSoftVer.ReadOnly = true;
            this.label10.Visible = this.cmbZJMode.Visible = false;
            // Matches the 15-byte ModelNum field built in GetCurrentDevice.
            txtModel.MaxLength = 15;
        }

        /// <summary>
        /// A value that does not parse as a boolean leaves bVal false, which disables the panel,
        /// hides both buttons and locks the fields.
        /// </summary>
        void StepEngneerMode_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {

            bool bVal = false;
            bool.TryParse(e.Element.ToString(), out bVal);
            panelCtrl.Enabled = bVal;

            this.btnWrite.Visible = this.btnRead.Visible = bVal;
            this.SetCtrlEditable(bVal);
        }

        private void SetCtrlEditable(bool isEditable)
        {
            txtSeriesNum.ReadOnly = txtModel.ReadOnly = txtFactoryID.ReadOnly = txtCPSVer.ReadOnly = txtSoftVer.ReadOnly = txtHardVer.ReadOnly = !isEditable;
            cmbFreqRange.Enabled = isEditable;


        }
        /// <summary>
        /// Runs on every show: for a new load it blanks serial and model, applies the write
        /// permission, then triggers a read from the radio.
        /// </summary>
        void WfmRadioInfo_Shown(object sender, EventArgs e)
        {
            if (MainFrm.LoadNew){
                this.txtSeriesNum.Text = "";
                this.txtModel.Text = "";               
                              
            }

            panelCtrl.Enabled = Glob.ALLOW_WR_SERIAL;

            this.btnWrite.Visible = this.btnRead.Visible = Glob.ALLOW_WR_SERIAL;
            SetCtrlEditable(Glob.ALLOW_WR_SERIAL);

            this.btnRead_Click(btnRead, EventArgs.Empty);
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmRadioInfo));
        }

        void WfmRadioInfo_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            Dal.SRadio radio = (Dal.SRadio)e.Element;

            Dal.SDevice device = radio.Device;
            SetDevice(device);
            cmbFreqRange.SelectedIndexChanged += new EventHandler(cmbFreqRange_SelectedIndexChanged);
            m_isAssign = false;
        }

        /// <summary>
        /// Handles the change events of the fields. After construction m_isAssign stays false, so
        /// text set by SetDevice after a read also reaches this path unless ViewMng reports
        /// IsOnChanging. The whole device is rebuilt from the controls and stored back through
        /// MainFrm.CurrRadio, then the frequency type is updated from its FreqRange.
        /// </summary>
        private void InputTextChanged(object sender, EventArgs e)
        {
            if (!m_isAssign && !JCommon.ViewMng.GetInstance().IsOnChanging)
            {
                Dal.SRadio radio = MainFrm.CurrRadio;
                
                radio.Device = GetCurrentDevice();
                
                MainFrm.CurrRadio = radio;
                Log.Info("frequency range: " + radio.Device.FreqRange);
                Glob.SetFreqType(radio.Device.FreqRange.ToString());
            }
        }


        private Dal.SDevice GetCurrentDevice()
        {
            Dal.SDevice device = new Dal.SDevice(null);

            // Text becomes ASCII bytes, so a non-ASCII character turns into '?', then
            // Glob.ConvertBytesArray sizes it for the field: 16 serial, 15 model, 10 factory ID, 5
            // software version.
            device.SeriesNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtSeriesNum.Text), 16);
            device.ModelNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtModel.Text), 15);
            device.MachineCode = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtFactoryID.Text), 10);
            // TryParse sets the out field to 0 when the combo gives no parsable value.
            Byte.TryParse(Glob.Comb.GetSelectedValue(cmbFreqRange), out device.FreqRange);
            device.McuVer = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtSoftVer.Text), 5);
            // Parsed as hex to match the X format used in SetDevice: the text 1A2B becomes 0x1A2B
            // (6699), and invalid text gives 0.
            UInt16.TryParse(txtChecksum.Text, System.Globalization.NumberStyles.HexNumber, null, out device.Checksum);

            Byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbZJMode), out device.ZJMode);
            return device;


        }



        /// <summary>
        /// Maps the clicked control to a help topic key; a sender with no branch here, such as
        /// txtChecksum or cmbZJMode, reaches Glob.ShowHelp with href still empty.
        /// </summary>
        private void DocRequiredTrigged(object sender, MouseEventArgs e)
        {
            string href = "";
            if (sender == this.cmbFreqRange)
            {
                href = "freqScope";
            }
            else if (sender == this.txtModel)
            {
                href = "machineType";
            }
            else if (sender == txtSeriesNum)
            {
                href = "seqNo";
            }
            else if (sender == txtSoftVer)
            {
                href = "softVer";
            }
            else if (sender == txtHardVer)
            {
                href = "Hardware";
            }
            else if (sender == txtFactoryID)
            {
                href = "factoryID";
            }
            else if (sender == txtCPSVer)
            {
                href = "CPSVersion";
            }

            Glob.ShowHelp(href);

        }
        void cmbFreqRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            Log.Info("user changed frequency range.");
            InputTextChanged(sender, e);
        }

        void cmbFreqRange_MouseClick(object sender, MouseEventArgs e)
        {
            DocRequiredTrigged(sender, e);
        }

        /// <summary>
        /// The three steps share one ExecResult; a failure in the custom ID or password step prints
        /// the timeout message and stops before device info is read.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            ExecResult result = new ExecResult();
            CPSService.Service.ReadCustomID(result);
            if (!result.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            CpsCore.CPS.ReadPwds(result);
            if (!result.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            Dal.SDevice device = CpsCore.CPS.ReadDeviceInfo(result);
            SetDevice(device);            
            if (result.Result)
            {
                Glob.Print(Glob.GetString("UI_ReadSucc"), true);
            }
            else
            {
                Glob.Print(Glob.GetString("UI_ReadFail"), false);
            }
        }

         /// <summary>
         /// button write click
         /// </summary>
         /// <param name="sender"></param>
         /// <param name="e"></param>
        private void btnWrite_Click(object sender, EventArgs e)
        {


            // Captured from the controls before any radio traffic, so the bytes written are the
            // values on screen when the button was pressed.
            Dal.SDevice newDevice = GetCurrentDevice();
            
            ExecResult result = new ExecResult();
            string strID = CPSService.Service.ReadCustomID(result);
            Log.Error(strID);
            // A custom ID that differs from the ID app setting aborts the write with the same
            // timeout message used for communication failures.
            if (strID != ConfigurationSettings.AppSettings["ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            CpsCore.CPS.ReadPwds(result);
            if (!result.Result){
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            // The device struct is converted to raw bytes and sent in one WriteDeviceInfo call.
            ExecResult ret = CpsCore.CPS.WriteDeviceInfo(Pol.Internal.BytesConverter.StructToBytes(newDevice));
            
            if (ret.Result)
            {
                Glob.Print(Glob.GetString("WM_WriteSucc"), true);
            }
            else
            {
                Glob.Print(Glob.GetString("WM_WriteFail"), false);
            }
        }


        /// <summary>
        /// Fills the controls from a device; each text and selection change raises the events wired
        /// to InputTextChanged.
        /// </summary>
        void SetDevice(Dal.SDevice devic)
        {
            txtSeriesNum.Text = Encoding.ASCII.GetString(devic.SeriesNum);
            txtModel.Text = Encoding.ASCII.GetString(devic.ModelNum);
            txtFactoryID.Text = Glob.GetAsciiString(devic.MachineCode);
            txtSoftVer.Text = Glob.GetAsciiString(devic.McuVer);
            txtChecksum.Text = devic.Checksum.ToString("X");

            Glob.Comb.SetSelectedItem(cmbFreqRange, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, devic.FreqRange.ToString());
            Glob.Comb.SetSelectedItem(cmbZJMode, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, devic.ZJMode.ToString());
             
            // FreqRange可能是0，导致 cmbFreqRange.SelectedIndex==-1，导致显示空，暂时这样。改此处需要测试大部分项目的行为
            if (-1 == cmbFreqRange.SelectedIndex)
            {
                // Selecting index 0 raises SelectedIndexChanged, so once m_isAssign is false the
                // first list entry is also written into the current radio unless ViewMng reports
                // IsOnChanging.
                cmbFreqRange.SelectedIndex = 0;
            }
        }

        #region dispose
        protected override void Dispose(bool disposing)
        {
            // Detaching from the three shared events stops them from calling into this form after
            // disposal; the new delegate on the next line still matches because delegates compare
            // by target and method.
            ViewMng.GetInstance().ViewElementChanged -= WfmRadioInfo_ViewElementChanged;
            Glob.StepEngneerMode.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(StepEngneerMode_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;


            MainFrm.ReleaseObj(Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region component designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmRadioInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSeriesNum = new System.Windows.Forms.TextBox();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.txtCPSVer = new System.Windows.Forms.TextBox();
            this.txtSoftVer = new System.Windows.Forms.TextBox();
            this.txtHardVer = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFactoryID = new System.Windows.Forms.TextBox();
            this.cmbFreqRange = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.panelCtrl = new System.Windows.Forms.Panel();
            this.cmbZJMode = new System.Windows.Forms.ComboBox();
            this.txtChecksum = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panelCtrl.SuspendLayout();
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
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // txtSeriesNum
            // 
            resources.ApplyResources(this.txtSeriesNum, "txtSeriesNum");
            this.txtSeriesNum.Name = "txtSeriesNum";
            this.txtSeriesNum.ReadOnly = true;
            this.txtSeriesNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtSeriesNum.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtModel
            // 
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtModel.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtCPSVer
            // 
            resources.ApplyResources(this.txtCPSVer, "txtCPSVer");
            this.txtCPSVer.Name = "txtCPSVer";
            this.txtCPSVer.ReadOnly = true;
            this.txtCPSVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtCPSVer.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtSoftVer
            // 
            resources.ApplyResources(this.txtSoftVer, "txtSoftVer");
            this.txtSoftVer.Name = "txtSoftVer";
            this.txtSoftVer.ReadOnly = true;
            this.txtSoftVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtSoftVer.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtHardVer
            // 
            resources.ApplyResources(this.txtHardVer, "txtHardVer");
            this.txtHardVer.Name = "txtHardVer";
            this.txtHardVer.ReadOnly = true;
            this.txtHardVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtHardVer.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtFactoryID
            // 
            resources.ApplyResources(this.txtFactoryID, "txtFactoryID");
            this.txtFactoryID.Name = "txtFactoryID";
            this.txtFactoryID.ReadOnly = true;
            this.txtFactoryID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtFactoryID.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // cmbFreqRange
            // 
            resources.ApplyResources(this.cmbFreqRange, "cmbFreqRange");
            this.cmbFreqRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreqRange.FormattingEnabled = true;
            this.cmbFreqRange.Name = "cmbFreqRange";
            this.cmbFreqRange.SelectedIndexChanged += new System.EventHandler(this.InputTextChanged);
            this.cmbFreqRange.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbFreqRange_MouseClick);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // panelCtrl
            // 
            this.panelCtrl.Controls.Add(this.label1);
            this.panelCtrl.Controls.Add(this.label3);
            this.panelCtrl.Controls.Add(this.cmbZJMode);
            this.panelCtrl.Controls.Add(this.cmbFreqRange);
            this.panelCtrl.Controls.Add(this.txtChecksum);
            this.panelCtrl.Controls.Add(this.txtHardVer);
            this.panelCtrl.Controls.Add(this.txtSoftVer);
            this.panelCtrl.Controls.Add(this.label4);
            this.panelCtrl.Controls.Add(this.label10);
            this.panelCtrl.Controls.Add(this.label9);
            this.panelCtrl.Controls.Add(this.label6);
            this.panelCtrl.Controls.Add(this.txtModel);
            this.panelCtrl.Controls.Add(this.txtSeriesNum);
            resources.ApplyResources(this.panelCtrl, "panelCtrl");
            this.panelCtrl.Name = "panelCtrl";
            // 
            // cmbZJMode
            // 
            resources.ApplyResources(this.cmbZJMode, "cmbZJMode");
            this.cmbZJMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZJMode.FormattingEnabled = true;
            this.cmbZJMode.Name = "cmbZJMode";
            this.cmbZJMode.SelectedIndexChanged += new System.EventHandler(this.InputTextChanged);
            this.cmbZJMode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbFreqRange_MouseClick);
            // 
            // txtChecksum
            // 
            resources.ApplyResources(this.txtChecksum, "txtChecksum");
            this.txtChecksum.Name = "txtChecksum";
            this.txtChecksum.ReadOnly = true;
            this.txtChecksum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtChecksum.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // WfmRadioInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtFactoryID);
            this.Controls.Add(this.panelCtrl);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtCPSVer);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Name = "WfmRadioInfo";
            this.ShowIcon = false;
            this.panelCtrl.ResumeLayout(false);
            this.panelCtrl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region private
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSeriesNum;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.TextBox txtCPSVer;
        private System.Windows.Forms.TextBox txtSoftVer;
        private System.Windows.Forms.TextBox txtHardVer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFactoryID;
        private System.Windows.Forms.ComboBox cmbFreqRange;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelCtrl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtChecksum;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbZJMode;
        #endregion

    }



}
