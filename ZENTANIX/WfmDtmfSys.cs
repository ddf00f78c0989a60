/*
 * Edits the DTMF settings of four systems, one tab each, with a tone checkbox and four numeric
 * fields per tab. On load and on each view element change, the radio's stored bytes are multiplied
 * by FACTORS into display units. Any control change runs StoreViews, which divides by the factor,
 * rounds, and writes all four systems back to MainFrm.CurrRadio. m_isAssign stays true while the
 * controls are being filled, so the change events they raise do not write half-loaded values back.
 */
using System;
using System.ComponentModel;
using System.Core.Commons;
using System.Drawing;
using System.Windows.Forms;
using JCommon;
using ZENTANIX.Dal;

namespace ZENTANIX
{
    /// <summary>
    /// DTMF系统设置(4个系统)：侧音、预载时间、码持续时间、码间隔时间、复位时间
    /// </summary>
    public class WfmDtmfSys : WfmBase
    {
        private const int SYS_COUNT = 4;
        // 每页标签的名称(预载、持续、间隔、复位)，与打印读取的资源名一致
        private static readonly string[,] LABELS = {
            { "label8", "label1", "label2", "label3" },
            { "label7", "label6", "label5", "label4" },
            { "label12", "label11", "label10", "label9" },
            { "label16", "label15", "label14", "label13" } };
        // 显示值 = 存储值 × 系数 (ms, ms, ms, s)
        private static readonly decimal[] FACTORS = { 10, 10, 10, 0.2m };

        private TabControl tabCtrl;
        private CheckBox[] m_chkTone = new CheckBox[SYS_COUNT];
        /// <summary>
        /// Indexed [system, item], with items in the same order as FACTORS and LABELS: pretime,
        /// duration, interval, reset.
        /// </summary>
        private NumericUpDown[,] m_nupd = new NumericUpDown[SYS_COUNT, 4];

        public WfmDtmfSys()
        {
            // Set before InitializeComponent because the controls it creates already have their
            // change handlers attached.
            m_isAssign = true;
            InitializeComponent();
            ViewMng.GetInstance().ViewElementChanged += WfmDtmfSys_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;
            // Fills the controls from the current radio once, since the event only fires on later
            // changes.
            WfmDtmfSys_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }

        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDtmfSys));
        }

        private void WfmDtmfSys_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio radio = (SRadio)e.Element;
            m_isAssign = true;
            try
            {
                for (int i = 0; i < SYS_COUNT; i++)
                {
                    SDtmfSystem sys = radio.DtmfSys[i];
                    m_chkTone[i].Checked = sys.GetAlertTone(EmDtmfSysAlertone.Tone);
                    byte[] vals = { sys.Pretime, sys.Duration, sys.Interval, sys.ResetDuration };
                    for (int j = 0; j < vals.Length; j++)
                    {
                        // Example: a stored Pretime of 25 shows 250 ms, and a ResetDuration of 15
                        // shows 15 × 0.2 = 3.0 s.
                        Glob.AssignNumericValue(m_nupd[i, j], vals[j] * FACTORS[j]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn("DtmfSys:", ex);
            }
            // Placed after the catch, so the form accepts edits again even if loading failed
            // partway.
            m_isAssign = false;
        }

        private void StoreViews()
        {
            // Skips writes while this form is loading values or while the view manager is
            // switching elements.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                for (int i = 0; i < SYS_COUNT; i++)
                {
                    radio.DtmfSys[i].Pretime = ToByte(i, 0);
                    radio.DtmfSys[i].Duration = ToByte(i, 1);
                    radio.DtmfSys[i].Interval = ToByte(i, 2);
                    radio.DtmfSys[i].ResetDuration = ToByte(i, 3);
                    radio.DtmfSys[i].SetAlertTone(EmDtmfSysAlertone.Tone, m_chkTone[i].Checked);
                }
                MainFrm.CurrRadio = radio;
            }
        }

        private byte ToByte(int sys, int item)
        {
            // Example: 3.0 s / 0.2 = 15, and a typed 254 ms gives 25.4, which rounds to 25. Each
            // field's Maximum of 255 × factor keeps the quotient within a byte.
            return (byte)Math.Round(m_nupd[sys, item].Value / FACTORS[item]);
        }

        private void CtrlValueChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// Builds one page per system. Each page has the tone checkbox and four label/field rows
        /// spaced 34 pixels apart. Each field steps by its factor, shows one decimal only for the
        /// 0.2 s factor, and tops out at 2550 ms or 51.0 s.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WfmDtmfSys));
            this.tabCtrl = new TabControl();
            this.SuspendLayout();
            this.tabCtrl.SuspendLayout();
            this.tabCtrl.Location = new Point(12, 12);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.Size = new Size(400, 230);
            for (int i = 0; i < SYS_COUNT; i++)
            {
                TabPage page = new TabPage();
                page.Name = "tpage" + (i + 1);
                resources.ApplyResources(page, page.Name);
                page.UseVisualStyleBackColor = true;

                m_chkTone[i] = new CheckBox();
                m_chkTone[i].Name = "chkSlideTone_" + (i + 1);
                resources.ApplyResources(m_chkTone[i], m_chkTone[i].Name);
                m_chkTone[i].AutoSize = true;
                m_chkTone[i].Location = new Point(20, 20);
                m_chkTone[i].TabIndex = 0;
                m_chkTone[i].CheckedChanged += new EventHandler(CtrlValueChanged);
                page.Controls.Add(m_chkTone[i]);

                for (int j = 0; j < 4; j++)
                {
                    Label lbl = new Label();
                    lbl.Name = LABELS[i, j];
                    resources.ApplyResources(lbl, lbl.Name);
                    lbl.AutoSize = true;
                    lbl.Location = new Point(20, 58 + 34 * j);
                    page.Controls.Add(lbl);

                    NumericUpDown nupd = new NumericUpDown();
                    nupd.Name = "nupd" + (i + 1) + "_" + j;
                    nupd.Increment = FACTORS[j];
                    nupd.DecimalPlaces = FACTORS[j] < 1 ? 1 : 0;
                    nupd.Maximum = 255 * FACTORS[j];
                    nupd.Location = new Point(200, 55 + 34 * j);
                    nupd.Size = new Size(120, 21);
                    nupd.TabIndex = j + 1;
                    nupd.ValueChanged += new EventHandler(CtrlValueChanged);
                    page.Controls.Add(nupd);
                    m_nupd[i, j] = nupd;
                }
                this.tabCtrl.Controls.Add(page);
            }
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 254);
            this.Controls.Add(this.tabCtrl);
            this.Name = "WfmDtmfSys";
            this.ShowIcon = false;
            this.tabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from both shared event sources so they stop calling into a disposed
            // form.
            ViewMng.GetInstance().ViewElementChanged -= WfmDtmfSys_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;
            MainFrm.ReleaseObj(this.Name);
            base.Dispose(disposing);
        }
    }
}
