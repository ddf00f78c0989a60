/*
 * A dialog for tuning per-channel power values. The user picks one of seven channel radio buttons,
 * which enables only that channel's high and low numeric boxes. Each edit immediately sends the
 * whole 7×2 table through ARCP_Adjust, and Save sends it through ARCP_SaveTune. ReadTune fills the
 * boxes from the device, but only after the custom ID check and ReadPwds both succeed. m_IsRead
 * stops those programmatic assignments from being sent back out as adjustments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZENTANIX
{
    public partial class TunePwr : Form
    {
        private uint[] m_FreqPoints = new uint[] { 403025000u, 420025000u, 435025000u, 454025000u,
            469975000u };

        Color COLOR_ON = Color.Lime;
        Color COLOR_OFF = Color.Silver;

        /// <summary>
        /// Set true only while ReadTune writes the numeric boxes, so that PwrValueChanged ignores
        /// the ValueChanged events those writes raise.
        /// </summary>
        volatile bool m_IsRead = false;

        /// <summary>
        /// Current channel number, 1 to 7, taken from the last character of the selected radio
        /// button's name; it stays 0 until a channel is first selected.
        /// </summary>
        int m_FreqPoint = 0;
        /// <summary>
        /// Becomes 1 once the form starts closing and is passed as the last argument of every
        /// ARCP_Adjust call made afterwards.
        /// </summary>
        int m_IsExit = 0;
        ZENTANIX.Dal.STune m_TuneData = new ZENTANIX.Dal.STune();

        public TunePwr()
        {
            InitializeComponent();

            this.Shown += new EventHandler(TunePwr_Shown);
            this.FormClosing += delegate(object s, FormClosingEventArgs e)
            {
                m_IsExit = 1;
            };
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the state actually changes, so the
        /// direct call ensures channel 1's boxes are enabled even if CH1 was already checked. The
        /// device is then read once on first display.
        /// </summary>
        void TunePwr_Shown(object sender, EventArgs e)
        {
            rdbtnCH1.Checked = true;
            ChannelSwithCheckedChanged(this.rdbtnCH1, EventArgs.Empty);

            ReadTune();
        }

        /// <summary>
        /// The channel is read from the button name rather than from Tag. For example, rdbtnCH3
        /// gives "3", so only nupdPwr3Hig and nupdPwr3Low stay enabled. If the last character is
        /// not a digit, TryParse leaves index at 0, no box name contains "0", and every box is
        /// disabled.
        /// </summary>
        private void ChannelSwithCheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdb = sender as RadioButton;
            if (rdb != null && rdb.Tag != null)
            {
                int index = 1;
                if (!string.IsNullOrEmpty(rdb.Name))
                {
                    int.TryParse(rdb.Name.Substring(rdb.Name.Length - 1, 1), out index);

                }
                m_FreqPoint = index;
            }
            else
            {
                System.Core.Commons.Log.Warn("Radio button tag sets error.");
            }

            // This loop also runs when the tag check fails, in which case it re-applies the
            // previously stored m_FreqPoint.
            for (int i = 0; i < paneChs.Controls.Count; i++)
            {
                NumericUpDown nux = paneChs.Controls[i] as NumericUpDown;
                if(nux != null)
                {
                    if (nux.Name.Contains(m_FreqPoint.ToString()))
                    {
                        nux.Enabled = true;
                    }
                    else
                    {
                        nux.Enabled = false;
                    }
                }
            }
        }

        private void PwrValueChanged(object sender, EventArgs e)
        {
            // Skips events caused by ReadTune filling the boxes, so reading from the device does
            // not trigger adjust commands.
            if (m_IsRead)
                return;

            NumericUpDown nux = sender as NumericUpDown;
            if (nux != null)
            {
                try
                {
                    string name = nux.Name;
                    int index = 1;

                    // The second argument to ARCP_Adjust is 0 for any box whose name ends in "Low"
                    // and 1 for the "Hig" boxes.
                    if (name.ToLower().EndsWith("low"))
                        index = 0;

                    ushort val = (ushort)nux.Value;
                    // Both frequency-point fields carry the channel currently selected, not the
                    // channel of the box that raised the event.
                    m_TuneData.HiFreqPoint = (byte)m_FreqPoint;
                    m_TuneData.LoFreqPoint = (byte)m_FreqPoint;

                    // The whole table is sent on each change, in channel order 1 to 7; the
                    // designer caps every box at 65535, so each ushort cast fits.
                    List<ushort> tmpVals = new List<ushort>();
                    tmpVals.Add((ushort)this.nupdPwr1Hig.Value);
                    tmpVals.Add((ushort)this.nupdPwr2Hig.Value);
                    tmpVals.Add((ushort)this.nupdPwr3Hig.Value);
                    tmpVals.Add((ushort)this.nupdPwr4Hig.Value);
                    tmpVals.Add((ushort)this.nupdPwr5Hig.Value);
                    tmpVals.Add((ushort)this.nupdPwr6Hig.Value);
                    tmpVals.Add((ushort)this.nupdPwr7Hig.Value);
                    m_TuneData.HiPowers = tmpVals.ToArray();
                    tmpVals.Clear();
                    tmpVals.Add((ushort)this.nupdPwr1Low.Value);
                    tmpVals.Add((ushort)this.nupdPwr2Low.Value);
                    tmpVals.Add((ushort)this.nupdPwr3Low.Value);
                    tmpVals.Add((ushort)this.nupdPwr4Low.Value);
                    tmpVals.Add((ushort)this.nupdPwr5Low.Value);
                    tmpVals.Add((ushort)this.nupdPwr6Low.Value);
                    tmpVals.Add((ushort)this.nupdPwr7Low.Value);
                    m_TuneData.LoPowers = tmpVals.ToArray();


                    ZENTANIX.Pol.ExecResult res =
                        ZENTANIX.Pol.CPSService.Service.ARCP_Adjust(m_TuneData, index, m_IsExit);
                    if (!res.Result)
                    {
                        Glob.PrintMsg("Tune power failed.");
                    }
                }
                catch (Exception ex)
                {
                    System.Core.Commons.Log.Warn("TestTune.PWR.EX:", ex);
                    Glob.PrintMsg(ex.Message);
                }
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadTune();
        }

        void ReadTune()
        {
            ZENTANIX.Pol.ExecResult res = new ZENTANIX.Pol.ExecResult();
            string customId = ZENTANIX.Pol.CPSService.Service.ReadCustomID(res);
            // A custom ID that differs from the configured "ID" setting is reported with the same
            // communication-timeout text as a failed ReadPwds.
            if (customId != System.Configuration.ConfigurationSettings.AppSettings["ID"])
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"));
                return;
            }

            ZENTANIX.Pol.CpsCore.CPS.ReadPwds(res, ZENTANIX.Pol.CpsCore.CPS_TYPE.CPS_ENVI);
            if (!res.Result)
            {
                Glob.Print(Glob.GetString("WM_CommunicateTimeout"));
                return;
            }

            ZENTANIX.Dal.STune tune = ZENTANIX.Pol.CPSService.Service.ARCP_TuneRead(res);
            // The device result must hold at least seven entries in both HiPowers and LoPowers,
            // because indexes 0 to 6 are read without checking.
            if (res.Result)
            {
                m_IsRead = true;

                Glob.AssignNumericValue(this.nupdPwr1Hig, tune.HiPowers[0]);
                Glob.AssignNumericValue(this.nupdPwr1Low, tune.LoPowers[0]);
                Glob.AssignNumericValue(this.nupdPwr2Hig, tune.HiPowers[1]);
                Glob.AssignNumericValue(this.nupdPwr2Low, tune.LoPowers[1]);
                Glob.AssignNumericValue(this.nupdPwr3Hig, tune.HiPowers[2]);
                Glob.AssignNumericValue(this.nupdPwr3Low, tune.LoPowers[2]);
                Glob.AssignNumericValue(this.nupdPwr4Hig, tune.HiPowers[3]);
                Glob.AssignNumericValue(this.nupdPwr4Low, tune.LoPowers[3]);
                Glob.AssignNumericValue(this.nupdPwr5Hig, tune.HiPowers[4]);
                Glob.AssignNumericValue(this.nupdPwr5Low, tune.LoPowers[4]);
                Glob.AssignNumericValue(this.nupdPwr6Hig, tune.HiPowers[5]);
                Glob.AssignNumericValue(this.nupdPwr6Low, tune.LoPowers[5]);
                Glob.AssignNumericValue(this.nupdPwr7Hig, tune.HiPowers[6]);
                Glob.AssignNumericValue(this.nupdPwr7Low, tune.LoPowers[6]);

                m_IsRead = false;
            }
            else
                Glob.PrintMsg(res.Message);
        }

        /// <summary>
        /// Builds the same table as PwrValueChanged, with the currently selected channel as the
        /// frequency point, but stores it with ARCP_SaveTune instead of applying it with
        /// ARCP_Adjust.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            m_TuneData.HiFreqPoint = (byte)m_FreqPoint;
            m_TuneData.LoFreqPoint = (byte)m_FreqPoint;

            List<ushort> tmpVals = new List<ushort>();
            tmpVals.Add((ushort)this.nupdPwr1Hig.Value);
            tmpVals.Add((ushort)this.nupdPwr2Hig.Value);
            tmpVals.Add((ushort)this.nupdPwr3Hig.Value);
            tmpVals.Add((ushort)this.nupdPwr4Hig.Value);
            tmpVals.Add((ushort)this.nupdPwr5Hig.Value);
            tmpVals.Add((ushort)this.nupdPwr6Hig.Value);
            tmpVals.Add((ushort)this.nupdPwr7Hig.Value);
            m_TuneData.HiPowers = tmpVals.ToArray();
            tmpVals.Clear();
            tmpVals.Add((ushort)this.nupdPwr1Low.Value);
            tmpVals.Add((ushort)this.nupdPwr2Low.Value);
            tmpVals.Add((ushort)this.nupdPwr3Low.Value);
            tmpVals.Add((ushort)this.nupdPwr4Low.Value);
            tmpVals.Add((ushort)this.nupdPwr5Low.Value);
            tmpVals.Add((ushort)this.nupdPwr6Low.Value);
            tmpVals.Add((ushort)this.nupdPwr7Low.Value);
            m_TuneData.LoPowers = tmpVals.ToArray();

            ZENTANIX.Pol.ExecResult res =
            ZENTANIX.Pol.CPSService.Service.ARCP_SaveTune(m_TuneData);
            if (res.Result)
                Glob.PrintMsg(Glob.GetString("WM_SaveTuneSucc"), true);
            else
                Glob.PrintMsg("Tune power failed.");
        }
    }
}
