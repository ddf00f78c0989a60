/*
 * Binds the radio's device record (serial number, model, factory code, firmware version, frequency
 * range) to this form's controls. When the current radio is replaced, SetDevice fills the controls
 * from it; a user edit goes back through InputTextChanged, which rebuilds an SDevice in
 * GetCurrentDevice and stores it in MainFrm.CurrRadio. Choosing a frequency range also loads a
 * default data file into the radio and broadcasts it through ViewMng. Engineer mode unlocks the
 * panel and the read/write buttons, which move the device record to and from the radio through
 * CpsCore.CPS. The form subscribes to three global events in its constructor and detaches them in
 * Dispose.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Text;
using System.Windows.Forms;
using JCommon;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.CPSService;
using log4net;
using System.Reflection;

namespace ZENTANIX
{
    public partial class WfmBasInfo : WfmBase
    {
        static ILog Log =
            LogManager.GetLogger(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public WfmBasInfo()
        {
            // Set before InitializeComponent so that text filled in while the form is built does
            // not run InputTextChanged; it is cleared only at the end of
            // WfmBasInfo_ViewElementChanged.
            m_isAssign = true;
            InitializeComponent();
            // Both combo boxes must hold their items before the ViewElementChanged call below,
            // because SetDevice selects the frequency range by index.
            Glob.Comb.ConstructCombox(cmbFreqRange, "FreqRange", false);
            ComboBox[] mVCom ={ cmbModel };
            Glob.UpdateCombobox(mVCom, new string[] { "MachineModel" });

            // add event
            JCommon.ViewMng.GetInstance().ViewElementChanged +=
                new EventHandler<ViewElementChangedEventArgs>(WfmBasInfo_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged
                += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);

            Glob.StepEngneerMode.ViewElementChanged +=
                new EventHandler<ViewElementChangedEventArgs>(StepEngneerMode_ViewElementChanged);
            //更新组件状态
            WfmBasInfo_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            // The direct call fills the controls from the radio that is current when the form is
            // built, instead of waiting for the next broadcast.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(WfmBasInfo_Shown);
            SetCtrlEditable(Glob.ALLOW_WR_SERIAL);

            // Runs after SetCtrlEditable, so these three boxes stay read-only even when
            // ALLOW_WR_SERIAL is true. Only engineer mode can unlock them.
            this.txtModel.ReadOnly = this.txtFactoryID.ReadOnly = this.txtSoftVer.ReadOnly = true;
            // Matches the 15 bytes that GetCurrentDevice passes to ConvertBytesArray for the
            // model.
            this.txtModel.MaxLength = 15;// 整机型号长度为15

            //屏蔽读/写按钮
            this.btnRead.Visible = false;
            this.btnWrite.Visible = false;
        }

        void StepEngneerMode_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            bool access = false;
            // If the element's text is not "True" or "False", TryParse leaves access false, so the
            // panel stays disabled and the buttons hidden.
            bool.TryParse(e.Element.ToString(), out access);
            this.panelCtrl.Enabled = access;
            this.btnWrite.Visible = this.btnRead.Visible = access;
            SetCtrlEditable(access);
        }
        /// <summary>
        /// 设置可编辑状态
        /// </summary>
        /// <param name="isEditable">textboc.readonly</param>
        private void SetCtrlEditable(bool isEditable)
        {
            // The text boxes are read-only when not editable. The frequency combo has no read-only
            // mode, so it is disabled instead.
            this.txtSeriesNum.ReadOnly = this.txtModel.ReadOnly =
                this.txtFactoryID.ReadOnly = this.txtCPSVer.ReadOnly =
                this.txtSoftVer.ReadOnly = this.txtHardVer.ReadOnly = !isEditable;
            this.cmbFreqRange.Enabled = isEditable;
        }

        void WfmBasInfo_Shown(object sender, EventArgs e)
        {

            // For a new file, the default-loading handler is detached while index 0 is set, so no
            // default file is loaded here. InputTextChanged, wired in the designer, still runs on
            // this change.
            if (MainFrm.LoadNew)
            {
                this.cmbFreqRange.SelectedIndexChanged -= this.cmbFreqRange_SelectedIndexChanged;
                this.cmbFreqRange.SelectedIndex = 0;
                this.cmbFreqRange.SelectedIndexChanged += this.cmbFreqRange_SelectedIndexChanged;
                this.txtSeriesNum.Text = "";
            }
            SetCtrlEditable(Glob.ALLOW_WR_SERIAL);
            //使模型下拉框指向正确的位置
            Chang_cmbModel();
            panelCtrl.Focus();
        }
        private void Chang_cmbModel()
        {
            // FindString matches the first item that begins with the text, ignoring case. If
            // nothing matches it returns -1, which clears the selection.
            int index = this.cmbModel.FindString(txtModel.Text);
            this.cmbModel.SelectedIndex = index;
        }
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // Relabels this form for the culture or language name carried in the event.
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmBasInfo));
        }

        void WfmBasInfo_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // Every element raised by ViewMng is assumed to be an SRadio. Any other type makes
            // this cast throw.
            SRadio radio = (SRadio)(e.Element);
            SDevice raDev = radio.Device;
            SetDevice(raDev);
            // Removing before adding keeps exactly one subscription, because delegates for the
            // same target and method compare equal.
            cmbFreqRange.SelectedIndexChanged -= new EventHandler(cmbFreqRange_SelectedIndexChanged);
            cmbFreqRange.SelectedIndexChanged += new EventHandler(cmbFreqRange_SelectedIndexChanged);
            // From here on, control changes are written back to the current radio.
            m_isAssign = false;

            if (MainFrm.LoadNew)
            {
                this.cmbFreqRange.SelectedIndexChanged -= this.cmbFreqRange_SelectedIndexChanged;
                this.cmbFreqRange.SelectedIndexChanged += this.cmbFreqRange_SelectedIndexChanged;

            }
            // Only the model and frequency-range controls stay visible. The serial, factory,
            // software, hardware and CPS fields are hidden after every radio change.
            this.label1.Visible = txtSeriesNum.Visible = this.label7.Visible = this.txtFactoryID.Visible =
                this.label5.Visible = this.txtSoftVer.Visible =
                this.label6.Visible = this.txtHardVer.Visible = this.label8.Visible = txtCPSVer.Visible = false;
        }
        /// <summary>
        /// 文本框内容被改变事件
        /// </summary>
        /// <param name="sender">文本框</param>
        /// <param name="e">SEventArgs</param>
        private void InputTextChanged(object sender, EventArgs e)
        {
            // Skips the write-back while the form fills its own controls, or while ViewMng is
            // dispatching a change.
            if (m_isAssign || ViewMng.GetInstance().IsOnChanging) return;
            SRadio radio = MainFrm.CurrRadio;
            SDevice radioDev = GetCurrentDevice();
            radio.Device = radioDev;
            // The whole radio is assigned back, so MainFrm.CurrRadio receives the device rebuilt
            // from the controls.
            MainFrm.CurrRadio = radio;

            Log.Info("frequency range: " + radio.Device.FreqRange);
            // Because GetCurrentDevice always sets FreqRange to 2, this is always called with "2".
            Glob.SetFreqType(radio.Device.FreqRange.ToString());

            //== driven by improve that the model number and the display animate together
            Chang_cmbModel();

        }

        /// <summary>
        /// 获取当前设备参数
        /// </summary>
        /// <returns></returns>
        private SDevice GetCurrentDevice()
        {
            // Only the serial, model, machine code, frequency range and MCU version are filled in.
            // The other fields keep whatever the SDevice constructor gives them.
            SDevice devi = new SDevice(null);
            // 序列号
            devi.SeriesNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtSeriesNum.Text), 16);
            // The lengths 16, 15, 10 and 5 given to ConvertBytesArray set the byte size of each
            // field in the record.
            devi.ModelNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtModel.Text), 15);
            devi.MachineCode = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtFactoryID.Text), 10);
            //== freqrange changed to model selection, so range algorithm be changed.
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbFreqRange), out devi.FreqRange);
            //==改为只支持一种频段
            devi.FreqRange = 2;
            // The combo selection parsed just above is overwritten, so the written record carries
            // frequency range 2 whatever the user picked.
            devi.McuVer = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtSoftVer.Text), 5);
            return devi;
        }

        /// <summary>
        /// 显示帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocRequiredTrigged(object sender, MouseEventArgs e)
        {
            // Any sender not listed leaves the key empty, and ShowHelp is still called with "".
            string mMenuItem = "";
            if (sender == this.cmbFreqRange)
            {
                mMenuItem = "freqScope";
            }
            else if (sender == this.txtModel)
            {
                mMenuItem = "machineType";
            }
            else if (sender == this.txtSeriesNum)
            {
                mMenuItem = "seqNo";
            }
            else if (sender == this.txtSoftVer)
            {
                mMenuItem = "softVer";
            }
            else if (sender == this.txtHardVer)
            {
                mMenuItem = "Hardware";
            }
            else if (sender == this.txtFactoryID)
            {
                mMenuItem = "factoryID";
            }
            else if (sender == this.txtCPSVer)
            {
                mMenuItem = "CPSVersion";
            }
            Glob.ShowHelp(mMenuItem);
        }
        private void cmbFreqRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            //==当用户改变频率范围下拉选项时，
            Log.Info("user changed frequency range.");
            // The index is saved before InputTextChanged so that MainFrm holds the new range by
            // the time the default file is chosen below.
            MainFrm.Com_FreqIndex = this.cmbFreqRange.SelectedIndex;
            this.InputTextChanged(sender, e);
            SRadio mRadio = MainFrm.CurrRadio;

            //根据客户机型加载不同的缺省设置文件
            string mLoadDef = Application.StartupPath + ((MainFrm.m_CurrResType == "zh-CN") ? "\\TK999def.dat" : "\\TK999def2.dat");

            // The choice of default file goes in steps. The culture ("zh-CN" or any other) picks
            // the first or second file of a pair. Two specific model strings, or range indices 0,
            // 1 and 4, switch to the other pair. For example, index 2 with a different model keeps
            // the first pair.
            if (MainFrm.KEHU_MODEL == "TK-3207D:C" || MainFrm.KEHU_MODEL == "TK-3207GD:C")
            {
                mLoadDef = Application.StartupPath + ((MainFrm.m_CurrResType == "zh-CN") ? "\\TK3307def.dat" : "\\TK3307def2.dat");
            }
            if (MainFrm.Com_FreqIndex == 0)
            {
                mLoadDef = Application.StartupPath + ((MainFrm.m_CurrResType == "zh-CN") ? "\\TK3307def.dat" : "\\TK3307def2.dat");
            }
            else if (MainFrm.Com_FreqIndex == 1)
            {
                mLoadDef = Application.StartupPath + ((MainFrm.m_CurrResType == "zh-CN") ? "\\TK3307def.dat" : "\\TK3307def2.dat");
            }
            else if (MainFrm.Com_FreqIndex == 4)
            {
                mLoadDef = Application.StartupPath + ((MainFrm.m_CurrResType == "zh-CN") ? "\\TK3307def.dat" : "\\TK3307def2.dat");
            }
            // Both arguments are passed by ref, so the load can replace the radio and the path.
            ExecResult mDType = CPSService.Service.LoadRadioDataFromFile(ref mRadio, ref mLoadDef);

            //处理一下mRadio里的联系人
            mRadio.CheckNullContact();

            if (mDType.Result)
            {
                //派发CurrRadio更新
                ViewMng.GetInstance().DoChange(mRadio);
            }
            else
            {
                Glob.Print(mDType.Message);
            }

            // Stored even when the load fails, so CurrRadio becomes whatever state mRadio is left
            // in.
            MainFrm.CurrRadio = mRadio;
        }

        private void cmbFreqRange_MouseClick(object sender, MouseEventArgs e)
        {
            DocRequiredTrigged(sender, e);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ExecResult m_ExeR = new ExecResult();

            // The custom-ID read and the password read share m_ExeR, so the check below sees the
            // combined result of both calls.
            string str = CPSService.Service.ReadCustomID(m_ExeR);
            CpsCore.CPS.ReadPwds(m_ExeR);

            //读设备参数
            if (!m_ExeR.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            SDevice radioDev = CpsCore.CPS.ReadDeviceInfo(m_ExeR);

            // The controls are refreshed before the success check, so on a failed read they show
            // whatever ReadDeviceInfo returned.
            SetDevice(radioDev);
            if (m_ExeR.Result)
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
            // The record is built from the controls before any radio traffic, so edits made during
            // the exchange are not included.
            SDevice radioDev = GetCurrentDevice();

            ExecResult m_ExeR = new ExecResult();

            //写基参前先匹配次ID
            string str = CPSService.Service.ReadCustomID(m_ExeR);
            Log.Error(str);
            // If the radio's ID differs from the "ID" app setting, the write stops and reports a
            // communication timeout.
            if (str != ConfigurationSettings.AppSettings["ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            //读密码
            CpsCore.CPS.ReadPwds(m_ExeR);

            if (!m_ExeR.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            // The SDevice struct is turned into bytes in its in-memory layout and sent as one
            // block.
            ExecResult result = CpsCore.CPS.WriteDeviceInfo(Internal.BytesConverter.StructToBytes(radioDev));
            if (result.Result)
            {
                Glob.Print(Glob.GetString("WM_WriteSucc"),true);
            }
            else
            {
                Glob.Print(Glob.GetString("WM_WriteFail"), false);
            }
        }

        private void SetDevice(SDevice devic)
        {
            this.txtSeriesNum.Text = System.Text.Encoding.ASCII.GetString(devic.SeriesNum);
            this.txtModel.Text = System.Text.Encoding.ASCII.GetString(devic.ModelNum);
            this.txtFactoryID.Text = Glob.GetAsciiString(devic.MachineCode);
            this.txtSoftVer.Text = Glob.GetAsciiString(devic.McuVer);
            //发现下拉框没有时间显示，因为索引没有定下来
            //如果直接发现下拉框文本中的索引值，实际应用中会出现索引值不存在
            //的情况，因为，变频版的二级机型可能已经改变了索引值。
            Glob.Comb.SetSelectedItem(cmbFreqRange,
                    System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Index, devic.FreqRange.ToString());
            // An index stored in the radio that the list does not contain leaves the selection at
            // -1. In that case the first range is shown.
            if (-1 == cmbFreqRange.SelectedIndex)
            {
                cmbFreqRange.SelectedIndex = 0;
            }
        }




        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            //== 特殊处理！此为特殊处理，不可！机型模式的处理方式与以往处理方式
            //   不一样，以往写的功能在相应的event中，使用了this.txtModel.TextChanged
            //   进行通知《RadioChanged》全局模块。但是，此机型转换模式中，将文本框
            //   中的机型赋值改为了下拉框。
            //   于是，必须为下面的方法中，模拟文本框中的文本内容改变。
            this.txtModel.Text = this.cmbModel.Text;
            // A handler is added each time the model changes, so InputTextChanged then runs once
            // for each handler added.
            this.txtModel.TextChanged += new EventHandler(InputTextChanged);

            //==新增【全局】机型参数，由机型赋值
            MainFrm.KEHU_MODEL = this.txtModel.Text;


        }

        /// <summary>
        /// The publishers are global and outlive the form. Without these removals they would keep
        /// the form reachable and keep calling into it after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //同一处Add+Remove成对出现的
            JCommon.ViewMng.GetInstance().ViewElementChanged -=
               new EventHandler<ViewElementChangedEventArgs>(WfmBasInfo_ViewElementChanged);
            Glob.StepEngneerMode.ViewElementChanged -=
                new EventHandler<ViewElementChangedEventArgs>(StepEngneerMode_ViewElementChanged);

            Glob.m_LangMnt.ViewElementChanged
                -= new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);

            //释放资源时，清空MainFrm中记录当前模块的句柄信息
            MainFrm.ReleaseObj(this.Name);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
