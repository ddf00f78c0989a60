/*
 * Shows a read-only summary of one zone: its name in a text box and a grid row for each channel.
 * Each row comes from raw channel bytes decoded as an analog or a digital structure, with each
 * setting turned into display text. InitializeGrid builds the grid with localized headers, and
 * SetZone fills it; SetZone is called by outside code or by the zone manager's change event. A
 * language change rebuilds the grid and refills it from the zone kept in m_zn, so that field is
 * the state the two paths share. Dispose removes the three global event subscriptions that the
 * constructor made.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol.Internal;

namespace ZENTANIX
{
    /// <summary>
    /// The controls come from InitializeComponent and the grid content is rebuilt on demand.
    /// Nothing in this class writes back to the zone it shows.
    /// </summary>
    public class WfmZoneSummary : Form
    {
        /// <summary>
        /// Each InitializeGrid call replaces this field, so any reference to an earlier grid object
        /// goes stale after a language change. SetZone reads this field on each use and so works on
        /// the current grid.
        /// </summary>
        private System.Windows.GridCtrl.GridParam m_Grid;
        /// <summary>
        /// Holds whatever SetZone last received, including an unset value before the first call.
        /// The language handler reuses it to refill the rebuilt grid.
        /// </summary>
        private SZone m_zn;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtZoneName;

        /// <summary>
        /// The constructor wires up controls, grid and event handlers, in an order that matters.
        /// </summary>
        public WfmZoneSummary()
        {
            // This call must come first because it creates pl1, which InitializeGrid clears and
            // then hands to the grid.
            InitializeComponent();
            // The grid exists before any handler is attached, so an event that arrives right after
            // subscribing finds m_Grid ready for SetZone.
            InitializeGrid();
            
            // These managers are reached through a singleton and static fields, so they keep a
            // reference to this form until Dispose removes these handlers.
            JCommon.ViewMng.GetInstance().ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmZoneSummary_ViewElementChanged);
            Glob.m_ZoneMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_ZoneMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);


        }

        /// <summary>
        /// Handles a language switch in three steps: pass the new language to ChangLanguage.SetLang
        /// for this form, rebuild the grid, then refill it.
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmZoneSummary));
            // Headers are looked up only when the grid is built, so without this rebuild they
            // would stay in the old language. The rebuild also drops every row.
            InitializeGrid();
            // This call must follow InitializeGrid, because it loads the rows into the new grid
            // and reads the localized channel type texts again. If no zone was ever set, SetZone
            // ends inside its try block and the grid stays empty.
            SetZone(m_zn);

        }
        /// <summary>
        /// Shows whichever zone the zone manager reports in its change event.
        /// </summary>
        void m_ZoneMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // e.Element must be an SZone. The cast sits outside SetZone's try block, so an element
            // of any other type throws from this handler.
            SZone zn = (SZone)e.Element;
            SetZone(zn);

        }

        /// <summary>
        /// Builds a new grid inside pl1 with 23 columns and takes the headers from Glob.GetString
        /// in the current language. It runs at construction and on each language change. No rows
        /// carry over, so the caller must refill the grid through SetZone afterwards.
        /// </summary>
        private void InitializeGrid()
        {
            // Empties the panel before a new GridParam is bound to it, so each rebuild starts from
            // a blank panel.
            pl1.Controls.Clear();

            // This column order is the contract for both AddRow calls in SetZone, since each row
            // passes one value per column in the same order. Adding, removing or moving a column
            // needs the same change at the same position in the analog row and in the digital row.
            // The first column uses the two-argument constructor, so its Editable flag keeps
            // whatever that constructor sets. Every cell the rows add is marked ReadOnly anyway.
            m_Grid = new System.Windows.GridCtrl.GridParam(pl1, new System.Windows.GridCtrl.DataShownGridColumn[]{
                new System.Windows.GridCtrl.DataShownGridColumn("ID", Glob.GetString("GR_CHName")),
                new System.Windows.GridCtrl.DataShownGridColumn() {Name="Type", Text=Glob.GetString("GR_CHType"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "Bandwidth", Text=Glob.GetString("GR_BandWidth"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "CCode", Text=Glob.GetString("GR_CCode"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "ZJSlot", Text=Glob.GetString("GR_ZJSlot"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "RXFreq", Text=Glob.GetString("GR_RXFreq"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "RXSQL", Text=Glob.GetString("GR_SQL"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "GroupList", Text=Glob.GetString("GR_GroupList"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "IsAlarm", Text=Glob.GetString("GR_IsAlarm"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "AlarmAck", Text=Glob.GetString("GR_AlarmACK"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "UrgCall", Text=Glob.GetString("GR_UrgCall"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "TXFreq", Text=Glob.GetString("GR_TxFreq"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "TXSQL", Text=Glob.GetString("GR_TxSQL"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "CallContact", Text=Glob.GetString("GR_Contact"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "UrgSys", Text=Glob.GetString("GR_UrgSys"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "power", Text=Glob.GetString("GR_Power"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "AccessWay", Text=Glob.GetString("GR_AccessWay"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "ShortMsg", Text=Glob.GetString("GR_TxtMsg"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "PCallType", Text=Glob.GetString("GR_PCallType"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "RXCTCSS", Text=Glob.GetString("GR_RXCTCSS"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "RXCDCSS", Text=Glob.GetString("GR_RXCDCSS"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "RXCTCSS", Text=Glob.GetString("GR_TXCTCSS"), Editable=false},
                new System.Windows.GridCtrl.DataShownGridColumn() {Name = "RXCDCSS", Text=Glob.GetString("GR_TXCDCSS"), Editable=false}
               });

            m_Grid.ConstructGrid();
            m_Grid.AllowMultiSelect = false;
            // Sixteen rows match the channel-number range SetZone accepts, 1 to 16, so a full zone
            // fits without extra rows.
            m_Grid.MaxRowsCount = 16;
            // Selection is one row at a time through the row header, which suits a grid that is
            // only viewed.
            m_Grid.SelectMode = DataGridViewSelectionMode.RowHeaderSelect;
            m_Grid.ColumnPerCharWidth = 30;
        }

        /// <summary>
        /// Shows zn. It stores the zone, clears the grid, writes the zone name, then adds rows in
        /// channel-array order until a channel fails the number check. Analog and digital channels
        /// fill the same 23 columns differently, and "-" marks a column that does not apply to that
        /// kind of channel.
        /// </summary>
        public void SetZone(ZENTANIX.Dal.SZone zn)
        {
            // The zone is stored before anything can fail, so a later language change refills from
            // it even if showing it now throws.
            this.m_zn = zn;
            // Clearing happens outside the try, so the previous zone's rows are gone even when the
            // new zone cannot be shown.
            this.m_Grid.Clear();

            // Any exception from here on ends the fill without a message, for example a missing
            // zone or bytes that fail to decode. The name and any rows written before it stay on
            // screen.
            try
            {
                // The name is written before the channel check, so it shows even for a zone with
                // no channels.
                this.txtZoneName.Text = this.m_zn.ZoneName;
                // A zone without a channel array shows only its name and an empty grid.
                if (this.m_zn.Channels == null)
                    return;

                for (int i = 0; i < this.m_zn.Channels.Length; i++)
                {

                    // Only ANALOG takes the analog path; any other channel type is decoded as
                    // digital.
                    ChannelType type = this.m_zn.Channels[i].GetChannelType();
                    if (type == ChannelType.ANALOG)
                    {
                        // ChanDatas is read with the analog structure's byte layout, and every
                        // value in this row comes from the result.
                        SAnalogChannel ch = (SAnalogChannel)BytesConverter.BytesToStuct(this.m_zn.Channels[i].ChanDatas, typeof(SAnalogChannel));
                        // A channel number outside 1 to 16 ends the whole loop, not only this
                        // channel. Example: channels numbered 1, 2, 0, 5 give two rows, and the
                        // fourth channel is never shown because the loop stopped at the third.
                        if (ch.ChannelNo == 0 || ch.ChannelNo > 16)
                            break;
                        // These two modes are read once because they decide which tone columns get
                        // a value. A mode of 1 fills the CTCSS column from RxPLDpl or TxPLDpl, a
                        // mode above 1 fills the CDCSS column, and 0 leaves both as "-". Example:
                        // RxSQLMode 2 puts the CDCSS text for RxPLDpl in the RX CDCSS column and
                        // "-" in the RX CTCSS column.
                        byte SQLMode = ch.GetSQLAlarm(EmAnalogSQLAndAlarm.RxSQLMode);
                        byte TxSignalMode = ch.GetAnalogOtherProp(EmAnalogOtherProp.TxSignalMode);
                        // The analog row holds these values in column order. It starts with the
                        // alias, the localized analog type text and the bandwidth, then "-" for
                        // CCode and slot. Next come the receive frequency, the receive squelch
                        // mode, "-" for group list, the three alarm flags, the transmit frequency
                        // and the transmit signal mode. Then "-" for contact and emergency system,
                        // power and access way, "-" for message and call type, and finally the
                        // four tone columns. Frequencies are printed with ToString("f5"), so a
                        // converted value of 438.5 shows as 438.50000. Coded settings become text
                        // by passing the raw value, as a string, to Glob.Comb.GetComboxItemText
                        // along with the name of the list it belongs to.
                        this.m_Grid.AddRow(
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = ch.ChannelAlias,
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "Msg",
                                ParamValue = Glob.GetString("GR_AnalogCH"),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                                MaxLength = 20
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Glob.Comb.GetComboxItemText("BandWidth", ch.GetAnalogOtherProp(EmAnalogOtherProp.BandWidth).ToString()),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = "-",
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = "-",
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Channel.ConvertFreq(ch.RxFreq).ToString("f5"),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Glob.Comb.GetComboxItemText("RXSqlMode", ch.GetSQLAlarm(EmAnalogSQLAndAlarm.RxSQLMode).ToString()),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = "-",
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmAnalogSQLAndAlarm.OnOrOffHook).ToString()),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmAnalogSQLAndAlarm.UrgencyOnAlarm).ToString()),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmAnalogSQLAndAlarm.UrgencyOffAlarm).ToString()),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Channel.ConvertFreq(ch.TxFreq).ToString("f5"),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Glob.Comb.GetComboxItemText("RXSqlMode", ch.GetAnalogOtherProp(EmAnalogOtherProp.TxSignalMode).ToString()),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = "-",
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = "-",
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = Glob.Comb.GetComboxItemText("TPower", ch.GetAnalogOtherProp(EmAnalogOtherProp.TPower).ToString()),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = Glob.Comb.GetComboxItemText("AccessWay", ch.GetAnalogOtherProp(EmAnalogOtherProp.AccessWay).ToString()),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = SQLMode == 1 ? Glob.Comb.GetComboxItemText("CTCSSCode", ch.RxPLDpl.ToString()) : "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = SQLMode > 1 ? Glob.Comb.GetComboxItemText("CDCSSCode", ch.RxPLDpl.ToString()) : "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = TxSignalMode == 1 ? Glob.Comb.GetComboxItemText("CTCSSCode", ch.TxPLDpl.ToString()) : "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                            new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = TxSignalMode > 1 ? Glob.Comb.GetComboxItemText("CDCSSCode", ch.TxPLDpl.ToString()) : "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                            }
                            );
                    }
                    else
                    {
                        // Every non-analog channel is read with the digital structure's byte
                        // layout.
                        SDigitalChannel ch = (SDigitalChannel)BytesConverter.BytesToStuct(this.m_zn.Channels[i].ChanDatas, typeof(SDigitalChannel));
                        // The same 1 to 16 rule applies as on the analog path, and a failing
                        // channel likewise ends the loop for all channels after it.
                        if (ch.ChannelNo == 0 || ch.ChannelNo > 16)
                            break;
                        // The digital row holds these values in column order. It starts with the
                        // alias, the localized digital type text, "-" for bandwidth, the CWID
                        // field as CCode, the scan mode as slot text and the receive frequency.
                        // Then "-" for squelch, the RxSQLMode field printed as a number, the three
                        // alarm flags, the transmit frequency and "-" for transmit squelch. Next
                        // come the contact and emergency system names, then power, access way,
                        // message mode and call type, and "-" in all four tone columns. The
                        // contact and emergency system names are looked up by index on
                        // MainFrm.CurrRadio, so they depend on the radio loaded there when this
                        // call runs.
                        m_Grid.AddRow(
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = ch.ChannelAlias,
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "Msg",
                                ParamValue = Glob.GetString("GR_DigitCH"),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                                MaxLength = 20
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = "-",
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = ch.GetScanCCode(EmScanCCode.CWID).ToString(),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Glob.Comb.GetComboxItemText("DigZJSlot", ch.GetScanCCode(EmScanCCode.ScanMode).ToString()),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Channel.ConvertFreq(ch.RxFreq).ToString("f5"),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = "-",
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = ch.GetSQLAlarm(EmDigGCallAndAlarm.RxSQLMode).ToString(),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                            {
                                ParamName = "ID",
                                ParamValue = Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmDigGCallAndAlarm.OnOrOffHook).ToString()),
                                EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                ReadOnly = true,
                            },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmDigGCallAndAlarm.UrgencyOnAlarm).ToString()),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = Glob.Comb.GetComboxItemText("EmergencySlientMode", ch.GetSQLAlarm(EmDigGCallAndAlarm.UrgencyOffAlarm).ToString()),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = Channel.ConvertFreq(ch.TxFreq).ToString("f5"),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = MainFrm.CurrRadio.GetContactName((int)ch.DefContact),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = MainFrm.CurrRadio.GetUrgAlarmSysName((int)ch.UrgencySys),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = Glob.Comb.GetComboxItemText("TPower", ch.GetAnalogOtherProp(EmDigOtherProp.TPower).ToString()),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = Glob.Comb.GetComboxItemText("AccessWay", ch.GetAnalogOtherProp(EmDigOtherProp.AccessWay).ToString()),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = Glob.Comb.GetComboxItemText("ShortMsgType",ch.GetAnalogOtherProp(EmDigOtherProp.MsgMode).ToString()),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                             new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = Glob.Comb.GetComboxItemText("PCallWay", ch.GetAnalogOtherProp(EmDigOtherProp.PCallType).ToString()),
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                             },
                            new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue =  "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                            },
                            new System.Windows.GridCtrl.Param
                             {
                                 ParamName = "ID",
                                 ParamValue = "-",
                                 EditType = System.Windows.GridCtrl.CtrlStyle.Input,
                                 ReadOnly = true,
                            }
                        );
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        void WfmZoneSummary_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {

        }

        /// <summary>
        /// Handlers are removed only on the disposing path. Removing them with new delegate
        /// instances works because delegates compare equal when their target and method match.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Without these removals the global managers would keep this form alive and keep
                // calling SetZone and InitializeGrid on it after disposal.
                JCommon.ViewMng.GetInstance().ViewElementChanged -= new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmZoneSummary_ViewElementChanged);
                Glob.m_ZoneMnt.ViewElementChanged -= new EventHandler<JCommon.ViewElementChangedEventArgs>(m_ZoneMnt_ViewElementChanged);
                Glob.m_LangMnt.ViewElementChanged -= new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            }
            // The component container is disposed only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal also releases the form's child controls, which include pl1 and
            // whatever the grid placed in it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three controls and applies their layout and text from this form's resources
        /// through ComponentResourceManager. This runs between SuspendLayout and ResumeLayout, so
        /// layout is calculated once at the end. txtZoneName is set read-only because the form only
        /// displays the zone.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmZoneSummary));
            this.pl1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtZoneName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // pl1
            // 
            resources.ApplyResources(this.pl1, "pl1");
            this.pl1.Name = "pl1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtZoneName
            // 
            resources.ApplyResources(this.txtZoneName, "txtZoneName");
            this.txtZoneName.Name = "txtZoneName";
            this.txtZoneName.ReadOnly = true;
            // 
            // WfmZoneSummary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtZoneName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pl1);
            this.Name = "WfmZoneSummary";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
