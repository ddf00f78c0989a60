/*
 * Dialog for tuning a connected device's transmit power on seven channels, each with a high and a
 * low value. When the form is shown it selects channel 1. It then reads the current values from
 * the device through CPSService and fills the fourteen numeric boxes, with m_IsRead set so their
 * change handler does nothing. After that, each edit of any box sends all fourteen values to
 * ARCP_Adjust, together with the selected channel index and a high/low flag. The Save button asks
 * for a six-digit code, compares it with SAVE_PWD and then sends the same data to ARCP_SaveTune.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Core.Commons;
using System.Drawing;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.CpsCore;

namespace ZENTANIX
{
    public class TunePwr : Form
    {
        #region 成员变量

        /// <summary>
        /// The entry in the save dialog must equal this value, compared as a string, before
        /// btnSave_Click writes anything.
        /// </summary>
        private const string SAVE_PWD = "654312";

        private uint[] m_FreqPoints = new uint[] { 403025000, 420025000, 435025000, 454025000, 469975000, };
        private Color COLOR_ON = Color.Lime;
        private Color COLOR_OFF = Color.Silver;

        /// <summary>
        /// 指示是否正在读参数
        /// </summary>
        private volatile bool m_IsRead = false;

        /// <summary>
        /// Channel index taken from the last character of the radio button's name (rdbtnCH3 gives
        /// 3). It is cast to byte for both HiFreqPoint and LoFreqPoint.
        /// </summary>
        private int m_FreqPoint;

        /// <summary>
        /// Starts at 0 and is set to 1 by FormClosing. It is passed as the last argument of each
        /// ARCP_Adjust call.
        /// </summary>
        private int m_IsExit;

        /// <summary>
        /// 当前发送给仪表或从仪表获得的硬件参数
        /// </summary>
        private STune m_TuneData = new STune();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gboxOper;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel paneChs;
        private System.Windows.Forms.RadioButton rdbtnCH5;
        private System.Windows.Forms.RadioButton rdbtnCH4;
        private System.Windows.Forms.RadioButton rdbtnCH3;
        private System.Windows.Forms.RadioButton rdbtnCH2;
        private System.Windows.Forms.RadioButton rdbtnCH1;
        private System.Windows.Forms.NumericUpDown nupdPwr5Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr4Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr3Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr2Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr1Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr5Low;
        private System.Windows.Forms.NumericUpDown nupdPwr4Low;
        private System.Windows.Forms.NumericUpDown nupdPwr3Low;
        private System.Windows.Forms.NumericUpDown nupdPwr2Low;
        private System.Windows.Forms.NumericUpDown nupdPwr1Low;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.RadioButton rdbtnCH7;
        private System.Windows.Forms.RadioButton rdbtnCH6;
        private System.Windows.Forms.NumericUpDown nupdPwr7Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr6Hig;
        private System.Windows.Forms.NumericUpDown nupdPwr7Low;
        private System.Windows.Forms.NumericUpDown nupdPwr6Low;

        #endregion

        #region 构造函数

        public TunePwr()
        {
            InitializeComponent();
            // The first channel selection and device read wait for Shown, so they run once the
            // form is visible rather than inside the constructor.
            this.Shown += TunePwr_Shown;
            FormClosing += (s, e) =>
            {
                m_IsExit = 1;
            };

            StartPosition = FormStartPosition.CenterParent;
        }

        #endregion

        #region 事件处理器

        /// <summary>
        /// 当窗体显示之后触发
        /// </summary>
        private void TunePwr_Shown(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged only if rdbtnCH1 was not already checked. The
            // handler is therefore also called directly, so the channel index and enabled boxes
            // are set before the read.
            rdbtnCH1.Checked = true;
            ChannelSwithCheckedChanged(rdbtnCH1, EventArgs.Empty);
            ReadTune();
        }

        /// <summary>
        /// 工作频道改变
        /// </summary>
        private void ChannelSwithCheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being unchecked as well as the one being
            // checked, and this handler does not look at Checked, so the call that runs last
            // decides m_FreqPoint. A null sender or a button with no Tag keeps the previous index
            // and only logs a warning.
            RadioButton rdbChSwith = sender as RadioButton;
            if (rdbChSwith != null && rdbChSwith.Tag != null)
            {
                // int.TryParse writes 0 when it fails, so a name not ending in a digit gives index
                // 0, and no box name matches in the loop below.
                int fpIndex = 1;
                if (rdbChSwith.Name.Length > 0)
                {
                    int.TryParse(rdbChSwith.Name.Substring(rdbChSwith.Name.Length - 1, 1), out fpIndex);
                }

                m_FreqPoint = fpIndex;
            }
            else
            {
                Log.Warn("Radio button tag sets error.");
            }
            // Enables only the numeric boxes whose names contain the index digit. With index 4,
            // nupdPwr4Hig and nupdPwr4Low stay editable and the other twelve are disabled. Radio
            // buttons in the panel fail the cast and are left unchanged.
            for (int i = 0; i < paneChs.Controls.Count; i++)
            {
                NumericUpDown ch = paneChs.Controls[i] as NumericUpDown;
                if (ch != null)
                {

                    if (ch.Name.Contains(m_FreqPoint.ToString()))
                    {
                        ch.Enabled = true;
                    }
                    else
                    {
                        ch.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 任意一个功率数字框的值改变的时候触发
        /// </summary>
        private void PwrValueChanged(object sender, EventArgs e)
        {
            // ReadTune sets this flag around its assignments, so values loaded from the device are
            // not sent straight back to it.
            if (m_IsRead)           // 如果正在读数据，则本次数据改变不理睬
            {
                return;
            }

            NumericUpDown numPower = sender as NumericUpDown;
            if (numPower != null)
            {
                try
                {
                    string name = numPower.Name;
                    int isHigPower = 1;                 // 1 means high power 
                    // The flag follows the sender's name: a name ending in "low", in any case,
                    // gives 0, and any other name gives 1.
                    if (name.ToLower().EndsWith("low"))
                    {
                        isHigPower = 0;
                    }

                    ushort power = (ushort)numPower.Value;  // 现在以十进制来输入

                    // Every change sends all fourteen values, not just the edited one, as separate
                    // high and low arrays ordered channel 1 to 7. The ushort casts hold because
                    // each box's Maximum is 65535 and its Minimum keeps the default of 0.
                    m_TuneData.HiFreqPoint = (byte)m_FreqPoint; // 返回的参数需要带上频率点信息
                    m_TuneData.LoFreqPoint = (byte)m_FreqPoint;
                    List<ushort> pwrs = new List<ushort>();
                    pwrs.Add((ushort)nupdPwr1Hig.Value);
                    pwrs.Add((ushort)nupdPwr2Hig.Value);
                    pwrs.Add((ushort)nupdPwr3Hig.Value);
                    pwrs.Add((ushort)nupdPwr4Hig.Value);
                    pwrs.Add((ushort)nupdPwr5Hig.Value);
                    pwrs.Add((ushort)nupdPwr6Hig.Value);
                    pwrs.Add((ushort)nupdPwr7Hig.Value);
                    m_TuneData.HiPowers = pwrs.ToArray();
                    pwrs.Clear();
                    pwrs.Add((ushort)nupdPwr1Low.Value);
                    pwrs.Add((ushort)nupdPwr2Low.Value);
                    pwrs.Add((ushort)nupdPwr3Low.Value);
                    pwrs.Add((ushort)nupdPwr4Low.Value);
                    pwrs.Add((ushort)nupdPwr5Low.Value);
                    pwrs.Add((ushort)nupdPwr6Low.Value);
                    pwrs.Add((ushort)nupdPwr7Low.Value);
                    m_TuneData.LoPowers = pwrs.ToArray();
                    // The result only decides whether a failure message is shown; the box keeps
                    // its new value either way.
                    ExecResult res = CPSService.Service.ARCP_Adjust(m_TuneData, isHigPower, m_IsExit);
                    if (!res.Result)
                    {
                        Glob.PrintMsg("Tune power failed.", false);
                    }
                }
                catch (Exception exp)
                {
                    Log.Warn("TestTune.PWR.EX:", exp);
                    Glob.PrintMsg(exp.Message, false);
                }
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadTune();
        }

        /// <summary>
        /// Three steps must succeed in order. The device's custom ID must equal the "ID" app
        /// setting, ReadPwds must report success, and ARCP_TuneRead must report success in the same
        /// ExecResult. The first two failures show the communication-timeout text; a failed tune
        /// read shows the message held in readRet.
        /// </summary>
        private void ReadTune()
        {
            ExecResult readRet = new ExecResult();

            string ret = CPSService.Service.ReadCustomID(readRet);
            if (ret != ConfigurationSettings.AppSettings["ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }

            CPS.ReadPwds(readRet, CPS_TYPE.DMR_MODE);
            if (!readRet.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"), false);
                return;
            }
            STune tune = CPSService.Service.ARCP_TuneRead(readRet);
            if (readRet.Result)
            {
                // Raised so that the ValueChanged events caused by the assignments below return
                // early in PwrValueChanged, instead of each one sending an adjust command.
                m_IsRead = true;

                // Array index i fills the boxes of channel i+1 (index 0 goes to nupdPwr1Hig and
                // nupdPwr1Low), so each array must hold at least seven entries.
                Glob.AssignNumericValue(nupdPwr1Hig, tune.HiPowers[0]);
                Glob.AssignNumericValue(nupdPwr1Low, tune.LoPowers[0]);

                Glob.AssignNumericValue(nupdPwr2Hig, tune.HiPowers[1]);
                Glob.AssignNumericValue(nupdPwr2Low, tune.LoPowers[1]);

                Glob.AssignNumericValue(nupdPwr3Hig, tune.HiPowers[2]);
                Glob.AssignNumericValue(nupdPwr3Low, tune.LoPowers[2]);

                Glob.AssignNumericValue(nupdPwr4Hig, tune.HiPowers[3]);
                Glob.AssignNumericValue(nupdPwr4Low, tune.LoPowers[3]);

                Glob.AssignNumericValue(nupdPwr5Hig, tune.HiPowers[4]);
                Glob.AssignNumericValue(nupdPwr5Low, tune.LoPowers[4]);

                Glob.AssignNumericValue(nupdPwr6Hig, tune.HiPowers[5]);
                Glob.AssignNumericValue(nupdPwr6Low, tune.LoPowers[5]);

                Glob.AssignNumericValue(nupdPwr7Hig, tune.HiPowers[6]);
                Glob.AssignNumericValue(nupdPwr7Low, tune.LoPowers[6]);

                m_IsRead = false;
                return;
            }
            Glob.PrintMsg(readRet.Message, false);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Input is limited to six digits before it is compared with SAVE_PWD. Cancelling the
            // dialog skips the save with no message.
            WfmPwdInput input = new WfmPwdInput();
            input.PasswdLength = 6;
            input.OnlyDigit = true;
            if (input.ShowDialog() == DialogResult.OK)
            {
                if (input.PwdResut != SAVE_PWD)
                {
                    Glob.Print(Glob.GetString("WM_PwdError"));
                    return;
                }
                // The data is rebuilt from the current boxes and selected channel, so Save writes
                // what is on screen even if no box has changed since the last read.
                m_TuneData.HiFreqPoint = (byte)m_FreqPoint;
                m_TuneData.LoFreqPoint = (byte)m_FreqPoint;

                List<ushort> pwrs = new List<ushort>();
                pwrs.Add((ushort)nupdPwr1Hig.Value);
                pwrs.Add((ushort)nupdPwr2Hig.Value);
                pwrs.Add((ushort)nupdPwr3Hig.Value);
                pwrs.Add((ushort)nupdPwr4Hig.Value);
                pwrs.Add((ushort)nupdPwr5Hig.Value);
                pwrs.Add((ushort)nupdPwr6Hig.Value);
                pwrs.Add((ushort)nupdPwr7Hig.Value);
                m_TuneData.HiPowers = pwrs.ToArray();

                pwrs.Clear();
                pwrs.Add((ushort)nupdPwr1Low.Value);
                pwrs.Add((ushort)nupdPwr2Low.Value);
                pwrs.Add((ushort)nupdPwr3Low.Value);
                pwrs.Add((ushort)nupdPwr4Low.Value);
                pwrs.Add((ushort)nupdPwr5Low.Value);
                pwrs.Add((ushort)nupdPwr6Low.Value);
                pwrs.Add((ushort)nupdPwr7Low.Value);
                m_TuneData.LoPowers = pwrs.ToArray();

                // Only success or failure is reported, each through its own resource string; the
                // values on screen are left as they are.
                ExecResult res = CPSService.Service.ARCP_SaveTune(m_TuneData);
                if (res.Result)
                {
                    Glob.Print(Glob.GetString("WM_SaveTuneSucc"));
                }
                else
                {
                    Glob.Print(Glob.GetString("WM_SaveTuneFail"));
                }
            }
        }

        #endregion

        #region 窗体设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives each numeric box a Maximum of 65535 and PwrValueChanged as its ValueChanged
        /// handler. Gives each radio button ChannelSwithCheckedChanged as its handler and sets its
        /// Tag, which that handler requires to be non-null.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TunePwr));
            this.gboxOper = new System.Windows.Forms.GroupBox();
            this.paneChs = new System.Windows.Forms.Panel();
            this.nupdPwr7Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr6Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr5Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr4Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr3Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr7Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr2Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr6Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr1Hig = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr5Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr4Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr3Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr2Low = new System.Windows.Forms.NumericUpDown();
            this.nupdPwr1Low = new System.Windows.Forms.NumericUpDown();
            this.rdbtnCH7 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH6 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH5 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH4 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH3 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH2 = new System.Windows.Forms.RadioButton();
            this.rdbtnCH1 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.gboxOper.SuspendLayout();
            this.paneChs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr7Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr6Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr5Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr4Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr3Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr7Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr2Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr6Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr1Hig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr5Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr4Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr3Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr2Low)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr1Low)).BeginInit();
            this.SuspendLayout();
            // 
            // gboxOper
            // 
            resources.ApplyResources(this.gboxOper, "gboxOper");
            this.gboxOper.Controls.Add(this.paneChs);
            this.gboxOper.Controls.Add(this.label3);
            this.gboxOper.Controls.Add(this.label2);
            this.gboxOper.Controls.Add(this.label1);
            this.gboxOper.Controls.Add(this.btnRead);
            this.gboxOper.Controls.Add(this.btnSave);
            this.gboxOper.Name = "gboxOper";
            this.gboxOper.TabStop = false;
            // 
            // paneChs
            // 
            this.paneChs.Controls.Add(this.nupdPwr7Hig);
            this.paneChs.Controls.Add(this.nupdPwr6Hig);
            this.paneChs.Controls.Add(this.nupdPwr5Hig);
            this.paneChs.Controls.Add(this.nupdPwr4Hig);
            this.paneChs.Controls.Add(this.nupdPwr3Hig);
            this.paneChs.Controls.Add(this.nupdPwr7Low);
            this.paneChs.Controls.Add(this.nupdPwr2Hig);
            this.paneChs.Controls.Add(this.nupdPwr6Low);
            this.paneChs.Controls.Add(this.nupdPwr1Hig);
            this.paneChs.Controls.Add(this.nupdPwr5Low);
            this.paneChs.Controls.Add(this.nupdPwr4Low);
            this.paneChs.Controls.Add(this.nupdPwr3Low);
            this.paneChs.Controls.Add(this.nupdPwr2Low);
            this.paneChs.Controls.Add(this.nupdPwr1Low);
            this.paneChs.Controls.Add(this.rdbtnCH7);
            this.paneChs.Controls.Add(this.rdbtnCH6);
            this.paneChs.Controls.Add(this.rdbtnCH5);
            this.paneChs.Controls.Add(this.rdbtnCH4);
            this.paneChs.Controls.Add(this.rdbtnCH3);
            this.paneChs.Controls.Add(this.rdbtnCH2);
            this.paneChs.Controls.Add(this.rdbtnCH1);
            resources.ApplyResources(this.paneChs, "paneChs");
            this.paneChs.Name = "paneChs";
            // 
            // nupdPwr7Hig
            // 
            resources.ApplyResources(this.nupdPwr7Hig, "nupdPwr7Hig");
            this.nupdPwr7Hig.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr7Hig.Name = "nupdPwr7Hig";
            this.nupdPwr7Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr6Hig
            // 
            resources.ApplyResources(this.nupdPwr6Hig, "nupdPwr6Hig");
            this.nupdPwr6Hig.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr6Hig.Name = "nupdPwr6Hig";
            this.nupdPwr6Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr5Hig
            // 
            resources.ApplyResources(this.nupdPwr5Hig, "nupdPwr5Hig");
            this.nupdPwr5Hig.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr5Hig.Name = "nupdPwr5Hig";
            this.nupdPwr5Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr4Hig
            // 
            resources.ApplyResources(this.nupdPwr4Hig, "nupdPwr4Hig");
            this.nupdPwr4Hig.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr4Hig.Name = "nupdPwr4Hig";
            this.nupdPwr4Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr3Hig
            // 
            resources.ApplyResources(this.nupdPwr3Hig, "nupdPwr3Hig");
            this.nupdPwr3Hig.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr3Hig.Name = "nupdPwr3Hig";
            this.nupdPwr3Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr7Low
            // 
            resources.ApplyResources(this.nupdPwr7Low, "nupdPwr7Low");
            this.nupdPwr7Low.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr7Low.Name = "nupdPwr7Low";
            this.nupdPwr7Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr2Hig
            // 
            resources.ApplyResources(this.nupdPwr2Hig, "nupdPwr2Hig");
            this.nupdPwr2Hig.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr2Hig.Name = "nupdPwr2Hig";
            this.nupdPwr2Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr6Low
            // 
            resources.ApplyResources(this.nupdPwr6Low, "nupdPwr6Low");
            this.nupdPwr6Low.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr6Low.Name = "nupdPwr6Low";
            this.nupdPwr6Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr1Hig
            // 
            resources.ApplyResources(this.nupdPwr1Hig, "nupdPwr1Hig");
            this.nupdPwr1Hig.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr1Hig.Name = "nupdPwr1Hig";
            this.nupdPwr1Hig.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr5Low
            // 
            resources.ApplyResources(this.nupdPwr5Low, "nupdPwr5Low");
            this.nupdPwr5Low.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr5Low.Name = "nupdPwr5Low";
            this.nupdPwr5Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr4Low
            // 
            resources.ApplyResources(this.nupdPwr4Low, "nupdPwr4Low");
            this.nupdPwr4Low.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr4Low.Name = "nupdPwr4Low";
            this.nupdPwr4Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr3Low
            // 
            resources.ApplyResources(this.nupdPwr3Low, "nupdPwr3Low");
            this.nupdPwr3Low.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr3Low.Name = "nupdPwr3Low";
            this.nupdPwr3Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr2Low
            // 
            resources.ApplyResources(this.nupdPwr2Low, "nupdPwr2Low");
            this.nupdPwr2Low.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr2Low.Name = "nupdPwr2Low";
            this.nupdPwr2Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // nupdPwr1Low
            // 
            resources.ApplyResources(this.nupdPwr1Low, "nupdPwr1Low");
            this.nupdPwr1Low.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nupdPwr1Low.Name = "nupdPwr1Low";
            this.nupdPwr1Low.ValueChanged += new System.EventHandler(this.PwrValueChanged);
            // 
            // rdbtnCH7
            // 
            resources.ApplyResources(this.rdbtnCH7, "rdbtnCH7");
            this.rdbtnCH7.Name = "rdbtnCH7";
            this.rdbtnCH7.TabStop = true;
            this.rdbtnCH7.Tag = "469975000";
            this.rdbtnCH7.UseVisualStyleBackColor = true;
            this.rdbtnCH7.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH6
            // 
            resources.ApplyResources(this.rdbtnCH6, "rdbtnCH6");
            this.rdbtnCH6.Name = "rdbtnCH6";
            this.rdbtnCH6.TabStop = true;
            this.rdbtnCH6.Tag = "469975000";
            this.rdbtnCH6.UseVisualStyleBackColor = true;
            this.rdbtnCH6.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH5
            // 
            resources.ApplyResources(this.rdbtnCH5, "rdbtnCH5");
            this.rdbtnCH5.Name = "rdbtnCH5";
            this.rdbtnCH5.TabStop = true;
            this.rdbtnCH5.Tag = "469975000";
            this.rdbtnCH5.UseVisualStyleBackColor = true;
            this.rdbtnCH5.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH4
            // 
            resources.ApplyResources(this.rdbtnCH4, "rdbtnCH4");
            this.rdbtnCH4.Name = "rdbtnCH4";
            this.rdbtnCH4.TabStop = true;
            this.rdbtnCH4.Tag = "454025000";
            this.rdbtnCH4.UseVisualStyleBackColor = true;
            this.rdbtnCH4.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH3
            // 
            resources.ApplyResources(this.rdbtnCH3, "rdbtnCH3");
            this.rdbtnCH3.Name = "rdbtnCH3";
            this.rdbtnCH3.TabStop = true;
            this.rdbtnCH3.Tag = "435025000";
            this.rdbtnCH3.UseVisualStyleBackColor = true;
            this.rdbtnCH3.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH2
            // 
            resources.ApplyResources(this.rdbtnCH2, "rdbtnCH2");
            this.rdbtnCH2.Name = "rdbtnCH2";
            this.rdbtnCH2.TabStop = true;
            this.rdbtnCH2.Tag = "420025000";
            this.rdbtnCH2.UseVisualStyleBackColor = true;
            this.rdbtnCH2.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
            // 
            // rdbtnCH1
            // 
            resources.ApplyResources(this.rdbtnCH1, "rdbtnCH1");
            this.rdbtnCH1.Name = "rdbtnCH1";
            this.rdbtnCH1.TabStop = true;
            this.rdbtnCH1.Tag = "403025000";
            this.rdbtnCH1.UseVisualStyleBackColor = true;
            this.rdbtnCH1.CheckedChanged += new System.EventHandler(this.ChannelSwithCheckedChanged);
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
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // TunePwr
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gboxOper);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TunePwr";
            this.gboxOper.ResumeLayout(false);
            this.gboxOper.PerformLayout();
            this.paneChs.ResumeLayout(false);
            this.paneChs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr7Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr6Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr5Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr4Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr3Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr7Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr2Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr6Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr1Hig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr5Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr4Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr3Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr2Low)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdPwr1Low)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
