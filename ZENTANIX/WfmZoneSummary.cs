/*
 * Shows the channels of one zone of the current radio as a read-only grid, one row per channel,
 * and opens the analog or digital channel editor for a chosen row. SetZone is the single path that
 * stores the zone and refills the grid. The zone, frequency-range and language notifications, the
 * zone combo box and outside callers all reach the grid through it. InitializeGrid must run before
 * SetZone because SetZone fills whichever grid m_Grid holds at that moment, and a language change
 * replaces that grid. The double-click handler and the edit button share one path that maps a grid
 * row back to m_zn.Channels by its index.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Windows.GridCtrl;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.Internal;
using JCommon;
using log4net;

namespace ZENTANIX
{
    public partial class WfmZoneSummary : Form
    {
        /// <summary>
        /// Grid built by InitializeGrid and replaced on every language change, so code must always
        /// go through this field rather than keep an earlier grid.
        /// </summary>
        private GridParam m_Grid;
        /// <summary>
        /// Zone last passed to SetZone. Every handler reads channels from it, and the
        /// frequency-range and language handlers redisplay it.
        /// </summary>
        private SZone m_zn;

        /// <summary>
        /// 当前选择的通道索引
        /// </summary>
        private int currSel;

        /// <summary>
        /// Logger named after WfmZoneSummary, taken from the declaring type of the method that runs
        /// this initializer.
        /// </summary>
        private ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public WfmZoneSummary()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the grid is hosted in pl1, which
            // InitializeComponent creates.
            InitializeGrid();

            // The zone, language and frequency-range notifications all end in SetZone; the ViewMng
            // handler does nothing.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmZoneSummary_ViewElementChanged);
            Glob.m_ZoneMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_ZoneMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            this.cmbZones.SelectedIndexChanged += new EventHandler(cmbZones_SelectedIndexChanged);
            Glob.m_FreqRangeMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_FreqRangeMnt_ViewElementChanged);

            // The zone picker starts hidden, while the zone name label and text box stay shown by
            // default.
            this.lblSelectZone.Visible = this.cmbZones.Visible = false;
        }

        void m_FreqRangeMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // A ZoneNo of 0 is taken to mean no zone has been loaded yet, so nothing is refreshed.
            if (m_zn.ZoneNo == 0)
                return;

            // Looks the zone up again by ZoneNo in the current radio's zone list to pick up the
            // changed data. If no zone matches, m_zn stays as it was and is redisplayed unchanged.
            SRadio rad = MainFrm.CurrRadio;
            for (int i = 0; i < rad.ZoneList.Zones.Length; i++)
            {
                if (rad.ZoneList.Zones[i].ZoneNo == m_zn.ZoneNo)
                {
                    m_zn = rad.ZoneList.Zones[i];
                    break;
                }
            }

            this.SetZone(m_zn);
        }

        void cmbZones_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id = 0;
            // The combo value is a 1-based zone number held as text: a value of "3" gives id 2 and
            // shows Zones[2]. A value that fails to parse leaves id at 0, which becomes -1 and is
            // logged.
            int.TryParse(Glob.Comb.GetSelectedValue(this.cmbZones), out id);
            id -= 1;
            // The index is bounded by the combo's item count before it is used on the radio's zone
            // array.
            if (id >= 0 && id < this.cmbZones.Items.Count)
            {
                SZone zn = MainFrm.CurrRadio.ZoneList.Zones[id];
                this.SetZone(zn);
            }
            else
            {
                Log.Error("There is not such zone which number is selected index.");
            }
        }

        private bool tkStyle = false;
        /// <summary>
        /// Switches between the zone name text box and the zone combo box. Only a real change of
        /// value runs the branch, so setting the same value twice leaves the controls alone.
        /// </summary>
        public bool TKStyle
        {
            get
            {
                return this.tkStyle;
            }
            set
            {
                if (value != this.tkStyle)
                {
                    this.tkStyle = value;

                    if (this.tkStyle)
                    {
                        this.label1.Visible = this.txtZoneName.Visible = false;
                        // The combo is filled only when switching to true, so its items reflect
                        // the radio's zones at that moment.
                        ConstructZones();
                    }
                    else
                    {
                        this.lblSelectZone.Visible = this.cmbZones.Visible = false;
                    }
                }
            }
        }

        private void ConstructZones()
        {
            // Fills cmbZones for the current UI culture.
            Glob.ConstructZones(this.cmbZones, MainFrm.UICulture, false);
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // The order matters. SetLang reapplies the resources to this form, InitializeGrid
            // rebuilds the headers from the new strings, and SetZone refills the new, empty grid.
            // Running SetZone before InitializeGrid would put the rows into the grid that is about
            // to be discarded.
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmZoneSummary));
            InitializeGrid();
            SetZone(this.m_zn);
        }

        void m_ZoneMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            // Element is cast to SZone, so an element of any other type makes the cast throw.
            SZone zn = (SZone)e.Element;
            this.SetZone(zn);
        }

        private void InitializeGrid()
        {
            Control ctl = this.pl1;
            // Empties pl1 so that, after a rebuild, the grid built below is the only control in
            // it.
            ctl.Controls.Clear();
            
            // There are 21 columns, and SetZone adds rows of exactly 21 Params in this same order.
            // Adding, removing or moving a column here needs the same change in both row builders.
            // Headers come from Glob.GetString, which is why a language change rebuilds the grid.
            m_Grid = new GridParam(ctl, 
                new DataShownGridColumn("ID", Glob.GetString("GR_CHName")),
                new DataShownGridColumn() { Name = "Type", Text = Glob.GetString("GR_CHType"), Editable = false },
                new DataShownGridColumn() { Name = "Bandwidth", Text = Glob.GetString("GR_BandWidth"), Editable = false },
                new DataShownGridColumn() { Name = "CCode", Text = Glob.GetString("GR_CCode"), Editable = false },
                new DataShownGridColumn() { Name = "RXFreq", Text = Glob.GetString("GR_RXFreq"), Editable = false },
                new DataShownGridColumn() { Name = "RXSQL", Text = Glob.GetString("GR_SQL"), Editable = false },
                new DataShownGridColumn() { Name = "GroupList", Text = Glob.GetString("GR_GroupList"), Editable = false },
                new DataShownGridColumn() { Name = "IsAlarm", Text = Glob.GetString("GR_IsAlarm"), Editable = false },
                new DataShownGridColumn() { Name = "AlarmAck", Text = Glob.GetString("GR_AlarmACK"), Editable = false },
                new DataShownGridColumn() { Name = "UrgCall", Text = Glob.GetString("GR_UrgCall"), Editable = false },
                new DataShownGridColumn() { Name = "TXFreq", Text = Glob.GetString("GR_TxFreq"), Editable = false },
                new DataShownGridColumn() { Name = "TXSQL", Text = Glob.GetString("GR_TxSQL"), Editable = false },
                new DataShownGridColumn() { Name = "CallContact", Text = Glob.GetString("GR_Contact"), Editable = false },
                new DataShownGridColumn() { Name = "UrgSys", Text = Glob.GetString("GR_UrgSys"), Editable = false },
                new DataShownGridColumn() { Name = "power", Text = Glob.GetString("GR_Power"), Editable = false },
                new DataShownGridColumn() { Name = "AccessWay", Text = Glob.GetString("GR_AccessWay"), Editable = false },
                new DataShownGridColumn() { Name = "PCallType", Text = Glob.GetString("GR_PCallType"), Editable = false },
                new DataShownGridColumn() { Name = "RXCTCSS", Text = Glob.GetString("GR_RXCTCSS"), Editable = false },
                new DataShownGridColumn() { Name = "RXCDCSS", Text = Glob.GetString("GR_RXCDCSS"), Editable = false },
                new DataShownGridColumn() { Name = "RXCTCSS", Text = Glob.GetString("GR_TXCTCSS"), Editable = false },
                new DataShownGridColumn() { Name = "RXCDCSS", Text = Glob.GetString("GR_TXCDCSS"), Editable = false }
                );

            m_Grid.SelectMode = DataGridViewSelectionMode.FullRowSelect;
            m_Grid.ConstructGrid();
            m_Grid.AllowMultiSelect = false;

            // A limit of 16 rows matches the ChannelNo range of 1 to 16 that SetZone accepts.
            m_Grid.MaxRowsCount = 16;
            m_Grid.ColumnPerCharWidth = 8;

            // The handler is attached to each newly built grid.
            m_Grid.CellDoubleClicked += new EventHandler<GridParamCellEventArgs>(m_Grid_CellDoubleClicked);
        }

        void m_Grid_CellDoubleClicked(object sender, GridParamCellEventArgs e)
        {
            Log.Debug("cell clicked:" + e.GridCell.RowIndex + ", " + e.GridCell.ColumnIndex);

            // An empty ZoneName is treated as no zone loaded, and the click is ignored.
            if (!string.IsNullOrEmpty(this.m_zn.ZoneName))
            {
                // Rejects a row that has no matching entry in the channel array, such as row 5
                // when the zone holds 5 channels.
                if (m_zn.Channels == null || m_zn.Channels.Length <= e.GridCell.RowIndex)
                {
                    Log.Error("channel is null or channel count less than current grid.");
                    return;
                }

                // Channel nodes are numbered from 1, so row 0 selects channel 1 of this zone.
                Glob.StartForm.SetSelectChannelNode(this.m_zn.ZoneNo, (byte)(e.GridCell.RowIndex + 1));
                // Remembered so that SetZone reselects this row after a refill.
                this.currSel = e.GridCell.RowIndex;

                // The channel type picks the editor. ANALOG opens WfmAnalog with the bytes
                // converted to an analog channel; every other type opens WfmDigit with a digital
                // channel.
                ChannelType tp = m_zn.Channels[e.GridCell.RowIndex].GetChannelType();
                if (tp == ChannelType.ANALOG)
                {
                    SAnalogChannel ch = Glob.ConvertToAnaChannel(m_zn.Channels[e.GridCell.RowIndex].ChanDatas);
                    Glob.StartForm.OpenWfm(typeof(WfmAnalog), ch);
                }
                else
                {
                    SDigitalChannel ch = Glob.ConvertToDigChannel(m_zn.Channels[e.GridCell.RowIndex].ChanDatas);
                    Glob.StartForm.OpenWfm(typeof(WfmDigit), ch);
                }
            }
        }

        /// <summary>
        /// Stores zn, empties the grid and shows the zone name. It then adds one row per channel
        /// until it meets the first channel with an out-of-range number.
        /// </summary>
        public void SetZone(SZone zn)
        {
            this.m_zn = zn;
            this.m_Grid.Clear();

            // Any exception while filling is caught and ignored below. The rows added so far stay,
            // and the row selection is not restored.
            try
            {
                this.txtZoneName.Text = m_zn.ZoneName;

                // With no channel array, the name is shown, the grid stays empty and currSel is
                // not applied.
                if (this.m_zn.Channels == null)
                    return;

                for (int i = 0; i < m_zn.Channels.Length; i++)
                {
                    ChannelType tp = m_zn.Channels[i].GetChannelType();
                    if (tp == ChannelType.ANALOG)
                    {
                        // Reads the channel's raw bytes as an analog struct; the digital branch
                        // does the same with SDigitalChannel.
                        SAnalogChannel ch = (SAnalogChannel)BytesConverter.BytesToStuct(m_zn.Channels[i].ChanDatas, typeof(SAnalogChannel));
                        // A ChannelNo of 0 or above 16 ends the whole loop, not just this row, so
                        // no channel after the first such entry is shown.
                        if (ch.ChannelNo == 0 || ch.ChannelNo > 16)
                            break;

                        // n and m are the RX and TX squelch modes. A value of 1 fills the CTCSS
                        // column, a value above 1 fills the CDCSS column, and 0 shows "-" in both.
                        // For example, n = 2 gives "-" followed by the CDCSS text for RxPLDpl.
                        byte n = ch.GetSQLAlarm(EmAnalogSQLAndAlarm.SQLMode);
                        byte m = ch.GetAnalogOtherProp(EmAnalogOtherProp.TXSLLMode);

                        // Coded values are turned into display text by
                        // Glob.Comb.GetComboxItemText, from a list name and the raw value as text.
                        // Frequencies print with five decimals. The three columns after GroupList
                        // show IsSlient1750Hz, IsSlient2100Hz and IsSlient1050Hz in that order.
                        this.m_Grid.AddRow(new Param[]{
                            new Param(){ParamName="ID", ParamValue= ch.ChannelAlias, EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="Msg", ParamValue= Glob.GetString("GR_AnalogCH"), EditType = CtrlStyle.TextBox, ReadOnly = true, MaxLength=20},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("BandWidth", ch.GetAnalogOtherProp(EmAnalogOtherProp.BandWidth).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= "-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Channel.ConvertFreq(ch.RxFreq).ToString("f5"), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("RXSqlMode", ch.GetSQLAlarm(EmAnalogSQLAndAlarm.SQLMode).ToString() ), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= "-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmAnalogSQLAndAlarm.IsSlient1750Hz).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmAnalogSQLAndAlarm.IsSlient2100Hz).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmAnalogSQLAndAlarm.IsSlient1050Hz).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Channel.ConvertFreq(ch.TxFreq).ToString("f5"), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("RXSqlMode", ch.GetAnalogOtherProp(EmAnalogOtherProp.TXSLLMode).ToString() ), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= "-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= "-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("TPower", ch.GetAnalogOtherProp(EmAnalogOtherProp.Power).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("AnaAccessWay", ch.GetAnalogOtherProp(EmAnalogOtherProp.AccessWay).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= "-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= n == 1 ? Glob.Comb.GetComboxItemText("CTCSSCode", ch.RxPLDpl.ToString()) : "-", EditType = CtrlStyle.TextBox, ReadOnly = true },
                            new Param(){ParamName="ID", ParamValue= n > 1 ? Glob.Comb.GetComboxItemText("CDCSSCode", ch.RxPLDpl.ToString()) : "-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= m == 1 ? Glob.Comb.GetComboxItemText("CTCSSCode", ch.TxPLDpl.ToString()) : "-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= m > 1 ? Glob.Comb.GetComboxItemText("CDCSSCode", ch.TxPLDpl.ToString()) : "-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                        });
                    }
                    else
                    {
                        SDigitalChannel ch = (SDigitalChannel)BytesConverter.BytesToStuct(m_zn.Channels[i].ChanDatas, typeof(SDigitalChannel));
                        if (ch.ChannelNo == 0 || ch.ChannelNo > 16)
                            break;

                        // Placeholder shown for a missing contact, alarm system or group: "None"
                        // under en-US and the Chinese text under every other culture.
                        string noneStr = MainFrm.UICulture == "en-US" ? "None" : "无";

                        // Contact and alarm-system names are looked up on the current radio by
                        // number. The group number read below is 1-based, so it is reduced by one
                        // before GetGroupName. An empty result becomes noneStr.
                        string contact = MainFrm.CurrRadio.GetContactName(ch.DefContact);
                        string alarmSys = MainFrm.CurrRadio.GetUrgAlarmSysName(ch.UrgencySys);

                        // 数字群呼和数字群侦结构相同
                        string grp = Glob.GetGroupName(ch.GetSQLAlarm(EmDigGCallAndAlarm.GroupCallAndTalkRxGrpNo) - 1);

                        if (string.IsNullOrEmpty(contact))
                            contact = noneStr;

                        if (string.IsNullOrEmpty(alarmSys))
                            alarmSys = noneStr;

                        if (string.IsNullOrEmpty(grp))
                            grp = noneStr;

                        // Digital rows put "-" in the analog-only columns: bandwidth, RX and TX
                        // squelch, and all four tone columns.
                        m_Grid.AddRow(new Param[]{
                            new Param(){ParamName="ID", ParamValue=ch.ChannelAlias, EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="Msg", ParamValue= Glob.GetString("GR_DigitCH"), EditType = CtrlStyle.TextBox, ReadOnly = true, MaxLength=20},
                            new Param(){ParamName="ID", ParamValue="-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= ch.GetScanCCode(EmScanCCode.TalkRxColorCode).ToString(), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Channel.ConvertFreq(ch.RxFreq).ToString("f5"), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue="-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue=grp, EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmDigGCallAndAlarm.IsSlient1750Hz).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmDigGCallAndAlarm.IsSlient2100Hz).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmDigGCallAndAlarm.IsSlient1050Hz).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Channel.ConvertFreq(ch.TxFreq).ToString("f5"), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue="-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= contact, EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= alarmSys, EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("TPower", ch.GetAnalogOtherProp(EmDigOtherProp.Power).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("AccessWay", ch.GetAnalogOtherProp(EmDigOtherProp.AccessWay).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue= Glob.Comb.GetComboxItemText("PCallWay", ch.GetAnalogOtherProp(EmDigOtherProp.PrivCallMod).ToString()), EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue="-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue="-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue="-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                            new Param(){ParamName="ID", ParamValue="-", EditType = CtrlStyle.TextBox, ReadOnly = true},
                        });
                    }
                }

                // Restores the row last double-clicked, even when it was chosen in a different
                // zone.
                this.m_Grid.CurrentRowIndex = currSel;
            }
            catch (System.Exception)
            {
            }
        }

        private void WfmZoneSummary_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Reuses the double-click path for the grid's current cell, where only the cell's RowIndex
        /// is used.
        /// </summary>
        private void btnEditChannel_Click(object sender, EventArgs e)
        {
            m_Grid_CellDoubleClicked(this, new GridParamCellEventArgs() 
            { 
                GridCell = this.m_Grid.CurrentCell, 
                ParaData = this.m_Grid.GetCellData(this.m_Grid.CurrentRowIndex, this.m_Grid.CurrentCellIndex) 
            });
        }
    }
}
