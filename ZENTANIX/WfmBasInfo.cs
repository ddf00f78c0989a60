/*
 * Shows and edits the device identity of the current radio, namely serial number, model, factory
 * ID, software version and frequency range. The constructor fills the frequency combo, subscribes
 * to three view events and loads the current radio's device into the controls through SetDevice;
 * while m_isAssign is true, InputTextChanged ignores the change events these assignments raise.
 * After that, each user edit goes through InputTextChanged and GetCurrentDevice into
 * MainFrm.CurrRadio. The Read button pulls device info over the CPS link, and the Write button
 * checks the radio's custom ID before it writes. Dispose removes the handlers that the constructor
 * added.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using ZENTANIX.Dal;


namespace ZENTANIX
{
    public partial class WfmBasInfo : WfmBase
    {
        private static log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
         
        public WfmBasInfo()
             
        {
            // Set before InitializeComponent and the first SetDevice so their TextChanged and
            // SelectedIndexChanged events do not write a half-filled device back to CurrRadio;
            // WfmBasInfo_ViewElementChanged clears it.
            m_isAssign = true;
            InitializeComponent();
           
            
            // The combo must hold its items before SetDevice runs below, or SetSelectedItem finds
            // no match and the index falls back to 0.
            Glob.Comb.ConstructCombox(cmbFreqRange, "FreqRange",false);

            JCommon.ViewMng.GetInstance().ViewElementChanged += 
                                   new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmBasInfo_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            Glob.StepEngneerMode.ViewElementChanged += 
                                        new EventHandler<JCommon.ViewElementChangedEventArgs>(StepEngneerMode_ViewElementChanged);
            // Calls the handler directly so the form shows the current radio's device at once
            // instead of waiting for the next view change.
            WfmBasInfo_ViewElementChanged(this, new JCommon.ViewElementChangedEventArgs(MainFrm.CurrRadio));
            
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(WfmBasInfo_Shown);
            // Model, factory ID and software version are then forced read-only whatever
            // ALLOW_WR_SERIAL says, and the buttons stay hidden until engineer mode turns them on.
            SetCtrlEditable(Glob.ALLOW_WR_SERIAL);
            txtModel.ReadOnly = txtFactoryID.ReadOnly = txtSoftVer.ReadOnly = true;
            // Matches the 15-byte model field built in GetCurrentDevice.
            txtModel.MaxLength = 15;
            btnRead.Visible = btnWrite.Visible = false;
        }

        /// <summary>
        /// If e.Element does not parse as a bool, flag stays false, so the panel is disabled, the
        /// buttons are hidden and every field becomes read-only.
        /// </summary>
        void StepEngneerMode_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            bool flag = false;
            bool.TryParse(e.Element.ToString(), out flag);
                panelCtrl.Enabled = flag;
                btnWrite.Visible = btnRead.Visible = flag;
                SetCtrlEditable(flag);
        }

        /// <summary>
        /// The combo uses Enabled rather than ReadOnly because, as a DropDownList, it has no
        /// read-only mode.
        /// </summary>
        private void SetCtrlEditable(bool isEditable)
        {
            
            txtSeriesNum.ReadOnly = txtModel.ReadOnly = txtFactoryID.ReadOnly = txtCPSVer.ReadOnly = txtSoftVer.ReadOnly = txtHardVer.ReadOnly = (!isEditable);
            cmbFreqRange.Enabled = isEditable;
        }

        /// <summary>
        /// Clearing the serial raises TextChanged, so once m_isAssign is false an empty serial is
        /// stored into CurrRadio. The last two lines reapply ALLOW_WR_SERIAL on top of any state
        /// set earlier.
        /// </summary>
        void WfmBasInfo_Shown(object sender, EventArgs e)
        {
            if (MainFrm.LoadNew)
            {
                txtSeriesNum.Text = "";
            }
            panelCtrl.Enabled = Glob.ALLOW_WR_SERIAL;
            SetCtrlEditable(Glob.ALLOW_WR_SERIAL);        
        }

        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmBasInfo));
        }
        
      

        /// <summary>
        /// The cast throws if e.Element is not an SRadio. The last line leaves only the model and
        /// frequency range controls visible.
        /// </summary>
        void WfmBasInfo_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            SRadio curServ = (SRadio)e.Element;
            SDevice device = curServ.Device;
            
            SetDevice(device);
            cmbFreqRange.SelectedIndexChanged +=new EventHandler(cmbFreqRange_SelectedIndexChanged);
            m_isAssign = false;
            label1.Visible = txtSeriesNum.Visible = label7.Visible = txtFactoryID.Visible = label5.Visible = txtSoftVer.Visible = label6.Visible = txtHardVer.Visible = label8.Visible = txtCPSVer.Visible =false;
        }
        
        
        

        private void InputTextChanged(object sender, EventArgs e)
        {

            // Skips updates during programmatic filling and while ViewMng is switching views, so
            // the previous radio is not overwritten with the new one's fields.
            if (m_isAssign == false && JCommon.ViewMng.GetInstance().IsOnChanging == false)
            {
                SRadio preServ = MainFrm.CurrRadio;
                preServ.Device = GetCurrentDevice();
                MainFrm.CurrRadio = preServ;
                Log.Info("frequency range: " + preServ.Device.FreqRange);
                Glob.SetFreqType(preServ.Device.FreqRange.ToString());
            }
        }

        /// <summary>
        /// Builds a fresh SDevice from the controls with fixed field widths of 16, 15, 10 and 5
        /// bytes. Hardware and CPS version are not copied back.
        /// </summary>
        private SDevice GetCurrentDevice()
        {
            SDevice device = new SDevice(null);
            device.SeriesNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtSeriesNum.Text), 16);
            device.ModelNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtModel.Text), 15);
            device.MachineCode = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtFactoryID.Text), 10);
            // If the selected value is not a byte, for example "abc", TryParse leaves FreqRange at
            // 0. A value such as "2" gives 2.
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbFreqRange), out device.FreqRange);
            device.McuVer = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtSoftVer.Text), 5);
            
            return device;
        }

        /// <summary>
        /// Maps the clicked control to a help topic. A sender outside this list passes an empty
        /// topic name to ShowHelp.
        /// </summary>
        private void DocRequiredTrigged(object sender, MouseEventArgs e)
        {

            string docName = "";
            if (sender == cmbFreqRange)
            {
                docName = "freqScope";
            }
            else if (sender == txtModel)
            {
                docName = "machineType";
            }
            else if (sender == txtSeriesNum)
            {
                docName = "seqNo";
            }
            else if (sender == txtSoftVer)
            {
                docName = "softVer";
            }
            else if (sender == txtHardVer)
            {
                docName = "Hardware";
            }
            else if (sender == txtFactoryID)
            {
                docName = "factoryID";
            }
            else if (sender == txtCPSVer)
            {
                docName = "CPSVersion";
            }
            
            Glob.ShowHelp(docName);
        }

        private void cmbFreqRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            Log.Info("user changed frequency range.");
            InputTextChanged(sender, e);
        }

        

        private void cmbFreqRange_MouseClick(object sender, MouseEventArgs e)
        {
            DocRequiredTrigged(sender, e);
        }

        /// <summary>
        /// The two calls share one result object, and only its state after ReadPwds decides whether
        /// the read goes on.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            ZENTANIX.Pol.ExecResult result = new ZENTANIX.Pol.ExecResult();
             ZENTANIX.Pol.CPSService.Service.ReadCustomID( result);
             ZENTANIX.Pol.CpsCore.CPS.ReadPwds(result, default(ZENTANIX.Pol.CpsCore.CPS_TYPE));
            if (result.Result == false)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            SDevice dev = ZENTANIX.Pol.CpsCore.CPS.ReadDeviceInfo(result);
            // Runs before ReadDeviceInfo's outcome is checked, so the controls take dev even when
            // the read failed. With m_isAssign false, these assignments also update CurrRadio.
            SetDevice(dev);
            if (result.Result == true)
            {
                Glob.Print(Glob.GetString("UI_ReadSucc"),true);
            }
            else
            {
                Glob.Print(Glob.GetString("UI_ReadFail"), false);
            }

        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // The device is taken from the form before any communication, so edits made during the
            // exchange are not written.
            SDevice dev = GetCurrentDevice();
            ZENTANIX.Pol.ExecResult result = new ZENTANIX.Pol.ExecResult();
            string id = ZENTANIX.Pol.CPSService.Service.ReadCustomID(result);
            Log.Error(id);
            // An ID that differs from the "ID" app setting aborts the write with the timeout
            // message rather than a separate error.
            if (id != ConfigurationSettings.AppSettings["ID"])
            {
                
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            ZENTANIX.Pol.CpsCore.CPS.ReadPwds(result, default(ZENTANIX.Pol.CpsCore.CPS_TYPE));
            if (result.Result == false)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            // Serializes the SDevice struct to bytes and writes them. Only this call's own result
            // decides the success message.
            ZENTANIX.Pol.ExecResult re = ZENTANIX.Pol.CpsCore.CPS.WriteDeviceInfo(ZENTANIX.Pol.Internal.BytesConverter.StructToBytes(dev));
            if (re.Result == true)
                Glob.Print(Glob.GetString("WM_WriteSucc"), true);
            else
                Glob.Print(Glob.GetString("WM_WriteFail"), false);
        }

        /// <summary>
        /// Serial and model decode their whole byte arrays, while factory ID and software version
        /// go through GetAsciiString.
        /// </summary>
        private void SetDevice(SDevice devic)
        {
            txtSeriesNum.Text = Encoding.ASCII.GetString(devic.SeriesNum);
            txtModel.Text = Encoding.ASCII.GetString(devic.ModelNum);
            txtFactoryID.Text = Glob.GetAsciiString(devic.MachineCode, 0, 0);
            txtSoftVer.Text = Glob.GetAsciiString(devic.McuVer, 0, 0);
            
            Glob.Comb.SetSelectedItem(cmbFreqRange, default(ComboxUtil.ComboFieldType), devic.FreqRange.ToString());
            // A FreqRange value with no matching combo item selects the first item. That raises
            // SelectedIndexChanged, which can update CurrRadio.
            if (-1 == cmbFreqRange.SelectedIndex)
            {
                cmbFreqRange.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Removing with new delegate instances works because delegates compare equal when they
            // share the same target and method. This keeps the singleton events from holding this
            // disposed form.
            JCommon.ViewMng.GetInstance().ViewElementChanged -=
                                    new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmBasInfo_ViewElementChanged);
            Glob.StepEngneerMode.ViewElementChanged -=
                                         new EventHandler<JCommon.ViewElementChangedEventArgs>(StepEngneerMode_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
