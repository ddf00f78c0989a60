/*
 * Builds a plain-text report of the current radio's configuration and sends it to a printer or a
 * print preview. GetPrintContent reads MainFrm.CurrRadio into the radio field and calls one
 * section builder for each ticked checkbox, in a fixed order. Each builder appends aligned lines
 * through SetText or GetResoure, takes its labels from the resources of the matching editing form,
 * and catches and logs its own exceptions, so a failure cuts short only that section. The finished
 * text goes into stringToPrint, which the PrintPage handler uses up page by page and rebuilds
 * after the last page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Text;
using ZENTANIX.Dal;
using JCommon;
using ZENTANIX.Pol.Internal;
using System.Windows.GridCtrl;
using log4net;
using System.Reflection;

namespace ZENTANIX
{
    public partial class PrintRadio : Form
    {

        #region Fields (6) 

        /// <summary>
        /// Width that each label is right-padded to, so that values line up in a column. Longer
        /// labels are not cut, so they push their value further right.
        /// </summary>
        private const int FORMAT_LEN = 30;

        /// <summary>
        /// Line template: label, four spaces, value, line break. For example, a label padded to 30
        /// characters puts every value at column 34.
        /// </summary>
        private const String FORMAT_TEXT = "{0}    {1}{2}";

        /// <summary>
        /// Logger named after the declaring type, resolved by reflection once when the class is
        /// first used.
        /// </summary>
        private static ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// Text still waiting to be printed. GetPrintContent fills it with null characters removed.
        /// The PrintPage handler then cuts it down page by page, and the button handlers test it
        /// for emptiness.
        /// </summary>
        private string stringToPrint;

        /// <summary>
        /// Radio data captured at the start of every GetPrintContent call. Every section builder
        /// and list helper reads it, so none of them should run before GetPrintContent has set it.
        /// </summary>
        private ZENTANIX.Dal.SRadio radio;

        #endregion Fields 
        #region Constructors (1) 

        public PrintRadio()
        {
            // Shows the form's icon and subscribes to language changes so that the form's own
            // captions can be re-applied while it is open.
            InitializeComponent();
            this.Icon = ZENTANIX.Properties.Resources.fm;
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }
        #endregion Constructors 

        #region Methods (33) 

        /// <summary>
        /// Re-applies localized texts to this form's controls when the global language element
        /// changes, using this form type to look up its resources.
        /// </summary>
        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(PrintRadio));
        }

        /// <summary>
        /// Creates the whole report in a fixed section order, whatever order the boxes were ticked
        /// in. With no box ticked the result is empty, and the print buttons show a prompt instead
        /// of printing.
        /// </summary>
        private string GetPrintContent()
        {
            // Takes a fresh reference on every call, so each print or preview reflects the radio
            // data as it is at that moment.
            this.radio = MainFrm.CurrRadio;

            StringBuilder sbPrintInfo = new StringBuilder();

            if (chkProduct.Checked)
            {
                GetPrintBaseInfo(sbPrintInfo);
            }

            if (chkGeneralSet.Checked)
            {
                GetGeneralSet(sbPrintInfo);
            }

            if (chkBtnSet.Checked)
            {
                GetButtonKey(sbPrintInfo);
            }

            if (chkChannel.Checked)
            {
                GetZone(sbPrintInfo);
            }

            if (chkScanlist.Checked)
            {
                GetScanList(sbPrintInfo);
            }

            if (chkEnhancedEncrypt.Checked)
            {
                GetEnhanceEncrption(sbPrintInfo);
            }

            if (chkDmrMsg.Checked)
            {
                GetDmrMsg(sbPrintInfo);
            }

            if (chkRemoteCtrl.Checked)
            {
                GetRemoteCtrl(sbPrintInfo);
            }

            if (chkDTMF.Checked)
            {
                GetDTMF(sbPrintInfo);
            }

            Log.Debug("Print content generated, length: " + sbPrintInfo.Length);
            // Null characters from fixed-length device fields are removed here. This cleaned text
            // is what gets printed and tested for emptiness.
            this.stringToPrint = sbPrintInfo.ToString().Replace("\0", "");
            return sbPrintInfo.ToString();
        }

        /// <summary>
        /// Product section: serial, model, factory ID, frequency range and MCU version. The labels
        /// come from the resource set of the basic-info form, so they match that form's localized
        /// captions.
        /// </summary>
        private void GetPrintBaseInfo(StringBuilder sb)
        {
            ResourceManager res = new ResourceManager(typeof(WfmBasInfo));

            try
            {
                // Writes the section title as a line of its own with no value.
                this.SetText(sb, res.GetString("$this.Text"));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label1.Text").PadRight(FORMAT_LEN, ' '), Glob.GetAsciiString(radio.Device.SeriesNum), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label3.Text").PadRight(FORMAT_LEN, ' '), Glob.GetAsciiString(radio.Device.ModelNum), Environment.NewLine));
                // The factory ID is converted over its full byte length, with an explicit start of
                // 0.
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label7.Text").PadRight(FORMAT_LEN, ' '), Glob.GetAsciiString(radio.BasicSetSpl.FactoryID, 0, radio.BasicSetSpl.FactoryID.Length), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label4.Text").PadRight(FORMAT_LEN, ' '), radio.Device.FreqRange, Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label5.Text").PadRight(FORMAT_LEN, ' '), Glob.GetAsciiString(radio.Device.McuVer), Environment.NewLine));
                // A 40-dash rule ends every section that finishes without an exception. If an
                // exception happens, the rule and the rest of the section are skipped.
                this.SetText(sb, "----------------------------------------");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

        }

        /// <summary>
        /// General settings section: battery save, tones, man-down alarm, remote decode switches,
        /// radio name and ID, VOX, squelch, timers and SCVP. Enumerated values are turned into
        /// display text through Glob.Comb lookups keyed by a table name and the raw value.
        /// </summary>
        private void GetGeneralSet(StringBuilder sb)
        {
            ResourceManager res = new ResourceManager(typeof(WfmTotalSet));

            try
            {
                // This title is appended directly rather than through SetText, so it has no
                // four-space padding before the line break.
                sb.Append(res.GetString("$this.Text") + Environment.NewLine);

                SBasicSet basicSet = radio.BasicSet;

                //Battery save
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("chkBattSave.Text").PadRight(FORMAT_LEN, ' '), Glob.GetBool2String(basicSet.GetLangLockGPSBL(EmLangLockGPS.BattSave)), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label4.Text").PadRight(FORMAT_LEN, ' '), radio.BasicSet.BattSaveStartupTime, Environment.NewLine));

                //Key tone
                STone tone = radio.ToneSet;
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("chkBtnKeyTone.Text").PadRight(FORMAT_LEN, ' '), Glob.GetBool2String(tone.GetKeyToneSwitch()), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label17.Text").PadRight(FORMAT_LEN, ' '), tone.GetKeyToneVolume(), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("chkBattQuant.Text").PadRight(FORMAT_LEN, ' '), Glob.GetBool2String(tone.GetBatteryQuantityToneSwitch()), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label4.Text").PadRight(FORMAT_LEN, ' '), tone.GetBattQuantyVolume(), Environment.NewLine));

                //ManDown
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("chkManDownEnable.Text").PadRight(FORMAT_LEN, ' '), Glob.GetBool2String(radio.DMR.ManDownAlarmEnable == 1), Environment.NewLine));
                // The self-ack time is shown by its combo table text, not by its raw number.
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label16.Text").PadRight(FORMAT_LEN, ' '), Glob.Comb.GetComboxItemText("ManDownAlarmSelfAckTime", radio.DMR.ManDownSelfACKTime.ToString()), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("chkRmtKillDec.Text").PadRight(FORMAT_LEN, ' '), Glob.GetBool2String(radio.DMR.GetRemoteDec(EmRemoteDecType.RemoteKill)), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("chkCheckDec.Text").PadRight(FORMAT_LEN, ' '), Glob.GetBool2String(radio.DMR.GetRemoteDec(EmRemoteDecType.RemoteCheck)), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("chkActivateDec.Text").PadRight(FORMAT_LEN, ' '), Glob.GetBool2String(radio.DMR.GetRemoteDec(EmRemoteDecType.RemoteActivate)), Environment.NewLine));

                // The radio name is decoded with a GB2312 conversion, unlike the ASCII fields in
                // the product section.
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label1.Text").PadRight(FORMAT_LEN, ' '), Glob.GetGB2312String(basicSet.RadName), Environment.NewLine));
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label22.Text").PadRight(FORMAT_LEN, ' '), basicSet.GetRadioID(), Environment.NewLine));

                // VOX
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label9.Text").PadRight(FORMAT_LEN, ' '), Glob.Comb.GetComboxItemText("VOXSesitivity", radio.BasicSetSpl.Vox.ToString()), Environment.NewLine));
                // SQ
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label10.Text").PadRight(FORMAT_LEN, ' '), Glob.Comb.GetComboxItemText("SquelchLevel", radio.BasicSetSpl.SQ.ToString()), Environment.NewLine));
                // TOT
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label11.Text").PadRight(FORMAT_LEN, ' '), radio.BasicSetSpl.TotTime * 10, Environment.NewLine));
                // Lang
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label3.Text").PadRight(FORMAT_LEN, ' '), Glob.Comb.GetComboxItemText("Lang", basicSet.GetLangLockGPS(EmLangLockGPS.Lang).ToString()), Environment.NewLine));

                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label12.Text").PadRight(FORMAT_LEN, ' '), Glob.Comb.GetComboxItemText("BerMode", radio.BasicSetSpl.BER.ToString()), Environment.NewLine));

                // Signal Keep
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label21.Text").PadRight(FORMAT_LEN, ' '), radio.DMR.CallKeepTime * 30, Environment.NewLine));

                // Wait Rx Time - DMR
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label20.Text").PadRight(FORMAT_LEN, ' '), radio.DMR.JiHuoWaitTime * 5, Environment.NewLine));

                // Resend Time - DMR
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label19.Text").PadRight(FORMAT_LEN, ' '), radio.DMR.JiHuoResendTime, Environment.NewLine));

                // TX Delay
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("label18.Text").PadRight(FORMAT_LEN, ' '), radio.DMR.FrontSend, Environment.NewLine));

                // SCVP
                sb.Append(String.Format(FORMAT_TEXT, res.GetString("chkRX.Text").PadRight(FORMAT_LEN, ' '), Glob.GetBool2String(radio.DMR.GetRemoteDec(EmRemoteDecType.Scvp_RX)), Environment.NewLine));
                // The last SCVP line goes through GetResoure, which gives the same layout as the
                // String.Format lines above and also handles a missing label.
                GetResoure(sb, res, "chkTX.Text", Glob.GetBool2String(radio.DMR.GetRemoteDec(EmRemoteDecType.Scvp_TX)));
                this.SetText(sb, "----------------------------------------");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// One-touch call section. It builds local lookup lists for contacts, DTMF codes and text
        /// messages, each starting with a key "0" entry for none. It then prints one row per
        /// one-touch slot with mode, ID, call type and message.
        /// </summary>
        private void GetButtonKey(StringBuilder sb)
        {
            try
            {
                ResourceManager res = new ResourceManager(typeof(WfmBtnSet));
                this.SetText(sb, res.GetString("$this.Text"));

                // The raw long-press value is scaled by 0.5. For example, a stored 3 prints as
                // 1.5.
                GetResoure(sb, res, "label5.Text", radio.ButtonKey.BtnLongTime * 0.5f);
                GetResoure(sb, res, "label19.Text", "Long Press:" + radio.ButtonKey.BtnYellowLongTime + "  Short Press:" + radio.ButtonKey.BtnYellowShortTime);
                // Writes the group caption as a label with an empty value, as a sub-heading.
                GetResoure(sb, res, "groupBox3.Text", "");

                // Column header row, separated by fixed runs of spaces rather than padded widths,
                // so columns line up only roughly.
                this.SetText(sb, Glob.GetString("GR_ID") + "            " + Glob.GetString("GR_Mode") + "            " + Glob.GetString("GR_Call") + "           " + Glob.GetString("GR_CallType") + "           " + Glob.GetString("GR_CallMsg") + "            ");

                string sID, sType, sCallMsg;
                // Contact keys are the contacts' own index values, not array positions. The list
                // stops at the first contact with call type 0 or index 0, so later entries are
                // never listed.
                List<ComboxItem> lstContact = new List<ComboxItem>();
                lstContact.Add(new ComboxItem("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int i = 0; i < this.radio.ContactList.Length; ++i)
                {
                    if (radio.ContactList[i].CallType == 0 || radio.ContactList[i].CttIndex == 0)
                    {
                        break;
                    }
                    lstContact.Add(new ComboxItem(radio.ContactList[i].CttIndex.ToString(), radio.ContactList[i].ContactName));
                }

                List<ComboxItem> lstDTMFCode = new List<ComboxItem>();
                lstDTMFCode.Add(new ComboxItem("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                // DTMF code keys are 1-based array positions. The list stops at the first code
                // with zero length.
                for (int i = 0; i < this.radio.DTMFCodeDiagram.Length; ++i)
                {
                    if (radio.DTMFCodeDiagram[i].Length == 0)
                    {
                        break;
                    }
                    lstDTMFCode.Add(new ComboxItem((i + 1).ToString(), Glob.GetString("WM_Code") + (i + 1)));
                }

                List<ComboxItem> lstMsg = new List<ComboxItem>();
                lstMsg.Add(new ComboxItem("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int i = 0; i < this.radio.DMR.Messages.Length; ++i)
                {
                    // A message counts as empty after null characters are removed. The list stops
                    // there, although the text added for each kept message still contains its raw
                    // characters.
                    if (String.IsNullOrEmpty(radio.DMR.Messages[i].GetMsg().Replace("\0", "")))
                    {
                        break;
                    }
                    lstMsg.Add(new ComboxItem((i + 1).ToString(), radio.DMR.Messages[i].GetMsg()));
                }

                for (int i = 0; i < radio.OneTouchCall.Length; ++i)
                {
                    // Only the first five one-touch slots are printed, however long the array is.
                    if (i == 5)
                    {
                        break;
                    }
                    ZENTANIX.Dal.SOneTouchCall otCall = radio.OneTouchCall[i];

                    // Modes 0 and 1 both get the ID from the contact list, the type from the
                    // OneTouCallType table and the message from the message list. Any other mode
                    // prints a blank type and looks its message value up among the DTMF codes. A
                    // value with no match prints as empty.
                    if (otCall.CallMode == 0)
                    {
                        sID = GetComboxItemText(lstContact, otCall.Call.ToString());
                        sType = Glob.Comb.GetComboxItemText("OneTouCallType", otCall.CallType.ToString());
                        sCallMsg = GetComboxItemText(lstMsg, otCall.CallMessage.ToString());
                    }
                    else if (1 == otCall.CallMode)
                    {
                        int otcType = otCall.CallType;

                        if (otcType == (int)EmPrivatePhoCallType.ModeAHalfDuplex)
                        {
                            sID = GetComboxItemText(lstContact, otCall.Call.ToString());
                            sType = Glob.Comb.GetComboxItemText("OneTouCallType", otCall.CallType.ToString());
                            sCallMsg = GetComboxItemText(lstMsg, otCall.CallMessage.ToString());
                        }
                        else
                        {
                            sID = GetComboxItemText(lstContact, otCall.Call.ToString());
                            sType = Glob.Comb.GetComboxItemText("OneTouCallType", otCall.CallType.ToString());
                            sCallMsg = GetComboxItemText(lstMsg, otCall.CallMessage.ToString());
                        }
                    }
                    else
                    {
                        sID = GetComboxItemText(lstContact, otCall.Call.ToString());
                        sType = "";
                        sCallMsg = GetComboxItemText(lstDTMFCode, otCall.CallMessage.ToString());
                    }
                    // The row number is the 1-based slot position.
                    this.SetText(sb, (1 + i) + "            " + Glob.Comb.GetComboxItemText("OneTouCallMode", otCall.CallMode.ToString()) + "            " + sID + "           " + sType + "           " + sCallMsg + "            ");
                }
                this.SetText(sb, "----------------------------------------");

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Channel section. Every zone's channels are walked, each channel's raw bytes are decoded
        /// into either the analog or the digital channel struct, and a block of labelled lines is
        /// printed per channel. Labels come from the shared UText string table by GR_ keys.
        /// </summary>
        private void GetZone(StringBuilder sb)
        {
            try
            {
                // Loads the shared resource table by base name from the assembly that holds UText.
                // It is not tied to one form type.
                ResourceManager res = new ResourceManager("ZENTANIX.UText", Assembly.GetAssembly(typeof(UText)));
                for (int zIndex = 0; zIndex < radio.ZoneList.Zones.Length; ++zIndex)
                {
                    SZone zone = radio.ZoneList.Zones[zIndex];
                    for (int chIndex = 0; chIndex < zone.Channels.Length; ++chIndex)
                    {
                        SAnalogChannel analogCH;
                        SDigitalChannel digitalCH;
                        int nRxChkCode;
                        int nTxChkCode;

                        // The channel type stored in the raw record decides which struct layout
                        // the bytes are decoded with. Decoding with the wrong layout would give
                        // meaningless fields.
                        ChannelType channelType = zone.Channels[chIndex].GetChannelType();
                        if (channelType == ChannelType.AnalogCh)
                        {
                            analogCH = (SAnalogChannel)BytesConverter.BytesToStuct(zone.Channels[chIndex].ChanDatas, typeof(SAnalogChannel));
                            // A channel number of 0 or above 16 ends this zone's channel loop
                            // only. The outer loop goes on to the next zone.
                            if (analogCH.ChannelNo == 0 || analogCH.ChannelNo > 16)
                            {
                                break;
                            }
                            // Both check-code modes are read once here because the four
                            // CTCSS/CDCSS lines below depend on them.
                            nRxChkCode = analogCH.GetSQLAlarm(EmAnalogSQLAndAlarm.RxChkMode);
                            nTxChkCode = analogCH.GetAnalogOtherProp(EmAnalogOtherProp.TxChkCodeType);

                            SetText(sb, "--------------------");
                            SetText(sb, analogCH.ChannelAlias);
                            SetText(sb, Glob.GetString("GR_AnalogCH"));

                            GetResoure(sb, res, "GR_BandWidth", Glob.Comb.GetComboxItemText("BandWidth", analogCH.GetAnalogOtherProp(EmAnalogOtherProp.Bandwidth).ToString()));
                            // Raw frequencies go through Channel.ConvertFreq and print with five
                            // decimal places.
                            GetResoure(sb, res, "GR_RXFreq", ZENTANIX.Dal.Channel.ConvertFreq(analogCH.RxFreq).ToString("f5"));
                            GetResoure(sb, res, "GR_SQL", Glob.Comb.GetComboxItemText("RXSqlMode", analogCH.GetSQLAlarm(EmAnalogSQLAndAlarm.RxChkMode).ToString()));
                            GetResoure(sb, res, "GR_IsAlarm", Glob.Comb.GetComboxItemText("EmergencySlientMode", analogCH.GetSQLAlarm(EmAnalogSQLAndAlarm.AlramType).ToString()));
                            GetResoure(sb, res, "GR_AlarmACK", Glob.Comb.GetComboxItemText("EmergencySlientMode", analogCH.GetSQLAlarm(EmAnalogSQLAndAlarm.AlarmAckType).ToString()));
                            GetResoure(sb, res, "GR_UrgCall", Glob.Comb.GetComboxItemText("EmergencySlientMode", analogCH.GetSQLAlarm(EmAnalogSQLAndAlarm.AlarmCallType).ToString()));

                            GetResoure(sb, res, "GR_TxFreq", ZENTANIX.Dal.Channel.ConvertFreq(analogCH.TxFreq).ToString("f5"));
                            GetResoure(sb, res, "GR_TxSQL", Glob.Comb.GetComboxItemText("RXSqlMode", analogCH.GetAnalogOtherProp(EmAnalogOtherProp.TxChkCodeType).ToString()));
                            GetResoure(sb, res, "GR_Power", Glob.Comb.GetComboxItemText("TPower", analogCH.GetAnalogOtherProp(EmAnalogOtherProp.Power).ToString()));
                            GetResoure(sb, res, "GR_AccessWay", Glob.Comb.GetComboxItemText("AnaAccessWay", analogCH.GetAnalogOtherProp(EmAnalogOtherProp.AnaChType).ToString()));

                            // Mode 1 shows the code from the CTCSS table, any mode above 1 shows
                            // it from the CDCSS table, and mode 0 prints "-". The same stored
                            // RxPLDpl value is read in both cases.
                            GetResoure(sb, res, "GR_RXCTCSS", nRxChkCode == 1 ? Glob.Comb.GetComboxItemText("CTCSSCode", analogCH.RxPLDpl.ToString()) : "-");
                            GetResoure(sb, res, "GR_RXCDCSS", nRxChkCode > 1 ? Glob.Comb.GetComboxItemText("CDCSSCode", analogCH.RxPLDpl.ToString()) : "-");
                            GetResoure(sb, res, "GR_TXCTCSS", nTxChkCode == 1 ? Glob.Comb.GetComboxItemText("CTCSSCode", analogCH.TxPLDpl.ToString()) : "-");
                            GetResoure(sb, res, "GR_TXCDCSS", nTxChkCode > 1 ? Glob.Comb.GetComboxItemText("CDCSSCode", analogCH.TxPLDpl.ToString()) : "-");
                        }
                        else
                        {
                            digitalCH = (SDigitalChannel)BytesConverter.BytesToStuct(zone.Channels[chIndex].ChanDatas, typeof(SDigitalChannel));

                            // The same stop rule as for analog channels: channel number 0 or above
                            // 16 ends this zone.
                            if (digitalCH.ChannelNo == 0 || digitalCH.ChannelNo > 16)
                            {
                                break;
                            }

                            SetText(sb, "--------------------");
                            SetText(sb, digitalCH.ChannelAlias);
                            SetText(sb, Glob.GetString("GR_DigitCH"));

                            GetResoure(sb, res, "GR_CCode", digitalCH.GetScanCCode(EmScanCCode.CertificationCode).ToString());
                            GetResoure(sb, res, "GR_ZJSlot", Glob.Comb.GetComboxItemText("DigZJSlot", digitalCH.GetScanCCode(EmScanCCode.ZJTimeSlot).ToString()));
                            GetResoure(sb, res, "GR_RXFreq", ZENTANIX.Dal.Channel.ConvertFreq(digitalCH.RxFreq).ToString("f5"));
                            // The stored talk group is 1-based, and subtracting 1 turns it into
                            // the index that Glob.GetGroupName receives. For example, a stored 3
                            // asks for group index 2.
                            GetResoure(sb, res, "GR_GroupList", Glob.GetGroupName(digitalCH.GetSQLAlarm(EmDigGCallAndAlarm.TalkCallGroup) - 1));

                            GetResoure(sb, res, "GR_IsAlarm", Glob.Comb.GetComboxItemText("EmergencySlientMode", digitalCH.GetSQLAlarm(EmDigGCallAndAlarm.AlramType).ToString()));
                            GetResoure(sb, res, "GR_AlarmACK", Glob.Comb.GetComboxItemText("EmergencySlientMode", digitalCH.GetSQLAlarm(EmDigGCallAndAlarm.AlarmAckType).ToString()));
                            GetResoure(sb, res, "GR_UrgCall", Glob.Comb.GetComboxItemText("EmergencySlientMode", digitalCH.GetSQLAlarm(EmDigGCallAndAlarm.AlarmCallType).ToString()));
                            GetResoure(sb, res, "GR_TxFreq", ZENTANIX.Dal.Channel.ConvertFreq(digitalCH.TxFreq).ToString("f5"));

                            // Contact and emergency-system names are resolved through the radio
                            // held by MainFrm rather than through the radio field.
                            GetResoure(sb, res, "GR_Contact", MainFrm.CurrRadio.GetContactName(digitalCH.DefContact));
                            GetResoure(sb, res, "GR_UrgSys", MainFrm.CurrRadio.GetUrgAlarmSysName(digitalCH.UrgencySys));

                            GetResoure(sb, res, "GR_Power", Glob.Comb.GetComboxItemText("TPower", digitalCH.GetAnalogOtherProp(EmDigOtherProp.Power).ToString()));
                            GetResoure(sb, res, "GR_AccessWay", Glob.Comb.GetComboxItemText("AccessWay", digitalCH.GetAnalogOtherProp(EmDigOtherProp.SAccessType).ToString()));
                            GetResoure(sb, res, "GR_PCallType", Glob.Comb.GetComboxItemText("PCallWay", digitalCH.GetAnalogOtherProp(EmDigOtherProp.PCallType).ToString()));
                        }
                    }
                }
                this.SetText(sb, "----------------------------------------");

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

        }

        /// <summary>
        /// Scan list section. For each named scan list it prints the name, the member channels as
        /// zone name plus channel name, and the scan parameters from the ScanData entry at the same
        /// index.
        /// </summary>
        private void GetScanList(StringBuilder sb)
        {
            ResourceManager res = new ResourceManager(typeof(WfmScanList));

            try
            {
                SetText(sb, " ");
                SetText(sb, res.GetString("$this.Text"));

                {
                    SScan curScan;
                    for (int scanIndex = 0; scanIndex < radio.ScanList.Length; ++scanIndex)
                    {
                        curScan = radio.ScanList[scanIndex];
                        // The first scan list with an empty name ends the section, so later lists
                        // are not printed.
                        if (String.IsNullOrEmpty(curScan.ScanName))
                        {
                            break;
                        }

                        GetResoure(sb, res, "label1.Text", curScan.ScanName);
                        this.SetText(sb, res.GetString("label3.Text"));
                        SetText(sb, "--------------------");

                        for (int memberIndex = 0; memberIndex < curScan.ScanMembers.Length; ++memberIndex)
                        {
                            byte zoneNo = curScan.ScanMembers[memberIndex].ZoneNumber;
                            byte channel = curScan.ScanMembers[memberIndex].ChannelNumber;
                            // A member with both zone and channel set to 0 marks the end of that
                            // list's members.
                            if (zoneNo == 0 && channel == 0)
                            {
                                break;
                            }

                            SZone zone = this.radio.ZoneList.GetZone(zoneNo);
                            // Members whose zone lookup returns zone number 0 are skipped
                            // silently. Members whose channel name comes back empty are skipped
                            // too.
                            if (zone.ZoneNo != 0)
                            {
                                string chName = Glob.GetChannelName(radio.ZoneList, zoneNo, channel);
                                if (!string.IsNullOrEmpty(chName))
                                {
                                    SetText(sb, zone.ZoneName + chName);
                                }
                            }
                        }
                        SetText(sb, "--------------------");

                        // The zone lookup list is rebuilt for every scan list. Keys are 1-based
                        // zone positions, so a stored zone value of 0 matches the leading none
                        // entry. Building stops at the first zone with null channels or an empty
                        // name.
                        List<ComboxItem> lstZone = new List<ComboxItem>();
                        lstZone.Add(new ComboxItem("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                        for (int i = 0; i < radio.ZoneList.Zones.Length; ++i)
                        {
                            if (radio.ZoneList.Zones[i].Channels == null || String.IsNullOrEmpty(radio.ZoneList.Zones[i].ZoneName))
                            {
                                break;
                            }

                            lstZone.Add(new ComboxItem((i + 1).ToString(), radio.ZoneList.Zones[i].ZoneName));
                        }

                        // ScanData is indexed in step with ScanList, so entry scanIndex holds the
                        // settings for the list just printed.
                        SScanDataUnit scanData = MainFrm.CurrRadio.ScanData[scanIndex];
                        // Designated zone
                        GetResoure(sb, res, "label11.Text", GetComboxItemText(lstZone, scanData.AsignZone.ToString()));

                        // Designated channel
                        List<ComboxItem> lstChannel = GetChannelComboxItemList(scanData.AsignZone - 1);
                        // Channels are matched by their channel number, not by their position in
                        // the zone.
                        GetResoure(sb, res, "label12.Text", GetComboxItemText(lstChannel, scanData.AsignChan.ToString()));

                        // Priority channel 1 - Special Channel
                        GetResoure(sb, res, "label6.Text", GetComboxItemText(lstZone, scanData.PriorZone1.ToString()));

                        // Priority channel 1 - Special Channel List
                        lstChannel = GetChannelComboxItemList(scanData.PriorZone1 - 1);
                        GetResoure(sb, res, "label8.Text", GetComboxItemText(lstChannel, scanData.PriorChan1.ToString()));

                        // Priority channel 2 - Special Channel
                        GetResoure(sb, res, "label7.Text", GetComboxItemText(lstZone, scanData.PriorZone2.ToString()));

                        // Priority channel 2 - Special Channel List
                        lstChannel = GetChannelComboxItemList(scanData.PriorZone2 - 1);
                        GetResoure(sb, res, "label9.Text", GetComboxItemText(lstChannel, scanData.PriorChan2.ToString()));

                        // Priority Sample 1
                        GetResoure(sb, res, "label4.Text", Glob.Comb.GetComboxItemText("PriorMode", scanData.PriorMode1.ToString()));

                        // Priority Sample 2
                        GetResoure(sb, res, "label5.Text", Glob.Comb.GetComboxItemText("PriorMode", scanData.PriorMode2.ToString()));

                        // Respond to ACK channel
                        GetResoure(sb, res, "label10.Text", Glob.Comb.GetComboxItemText("SendACKChannel", scanData.SendACKChan.ToString()));

                        // Hangtime
                        GetResoure(sb, res, "label13.Text", (scanData.HangTime * 0.1).ToString("f1"));

                        // Sendhangtime
                        GetResoure(sb, res, "label14.Text", (scanData.SendHangTime * 0.1).ToString("f1"));
                    }
                }
                this.SetText(sb, "----------------------------------------");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Encryption section: the enabled state, then one line per encryption code shown in hex.
        /// </summary>
        private void GetEnhanceEncrption(StringBuilder sb)
        {
            try
            {
                ResourceManager res = new ResourceManager(typeof(WfmChannelEncrypt));
                this.SetText(sb, res.GetString("$this.Text"));

                GetResoure(sb, res, "label1.Text", Glob.Comb.GetComboxItemText("EncryptType", this.radio.EncryptChannel.Enabled.ToString()));

                string content = "";

                for (int i = 0; i < this.radio.EncryptChannel.EncryptCodes.Length; ++i)
                {
                    content = Glob.EncryptCodeBytesToHexString(this.radio.EncryptChannel.EncryptCodes[i].Code).Replace("\0", "");
                    // A code that comes out empty or "0" is printed as "FFFFFFFF". A longer code
                    // is cut to its first eight characters, so a 12-character string keeps only
                    // characters 0 to 7.
                    if (content.Trim() == "0" || string.IsNullOrEmpty(content))
                    {
                        content = "FFFFFFFF";
                    }
                    else if (content.Length > 8)
                    {
                        content = content.Substring(0, 8);
                    }

                    this.SetText(sb, content);
                }
                this.SetText(sb, "----------------------------------------");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// DMR text message section: one row per non-empty message, numbered by its array position
        /// plus one, so gaps keep their original numbers. Unlike the other sections it adds no
        /// closing rule.
        /// </summary>
        private void GetDmrMsg(StringBuilder sb)
        {
            try
            {
                ResourceManager res = new ResourceManager(typeof(WfmDmrMsg));
                SetText(sb, " ");
                SetText(sb, res.GetString("$this.Text"));

                SetText(sb, Glob.GetResString("UM_ID") + string.Format("                     {0}", Glob.GetResString("UM_TextMsg")));
                for (int i = 0; i < this.radio.DMR.Messages.Length; ++i)
                {
                    // This check skips empty messages but keeps looping, unlike the message list
                    // in the one-touch section, which stops at the first empty one.
                    if (!String.IsNullOrEmpty(this.radio.DMR.Messages[i].GetMsg()))
                    {
                        SetText(sb, (1 + i).ToString() + string.Format("                       {0}", this.radio.DMR.Messages[i].GetMsg()));
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Remote control section. Each stored contact value is resolved against a list that holds
        /// only DTMF contacts plus the none entry. A value with no match prints as empty text.
        /// </summary>
        private void GetRemoteCtrl(StringBuilder sb)
        {
            ResourceManager res = new ResourceManager(typeof(WfmRemoteCtrl));

            try
            {
                SetText(sb, " ");
                SetText(sb, res.GetString("$this.Text"));

                List<ComboxItem> lstContact = GetContactListComboxItems();
                GetResoure(sb, res, "label8.Text", GetComboxItemText(lstContact, this.radio.RemoteClose.ToString()));
                GetResoure(sb, res, "label1.Text", GetComboxItemText(lstContact, this.radio.RemoteActivate.ToString()));
                GetResoure(sb, res, "label2.Text", GetComboxItemText(lstContact, this.radio.RMCheck.Call.ToString()));
                GetResoure(sb, res, "label3.Text", GetComboxItemText(lstContact, this.radio.RMCheck.StunTX.ToString()));
                GetResoure(sb, res, "label4.Text", GetComboxItemText(lstContact, this.radio.RMCheck.StunRX.ToString()));
                this.SetText(sb, "----------------------------------------");

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// The DTMF section is three independent parts, each with its own try block, so a failure
        /// in one does not stop the next.
        /// </summary>
        private void GetDTMF(StringBuilder sb)
        {
            GetDTMFSys(sb);

            GetDTMFCodeSeq(sb);

            GetPttTemp(sb);
        }

        /// <summary>
        /// Prints four fixed DTMF system pages. Raw timing values are multiplied by fixed factors;
        /// for example, a stored Pretime of 5 prints as 50, and a ResetDuration of 15 prints as 3.
        /// </summary>
        private void GetDTMFSys(StringBuilder sb)
        {
            ResourceManager res = new ResourceManager(typeof(WfmDtmfSys));

            try
            {
                int divisorPre = 10;
                int divisorDuration = 10;
                int divisorInterval = 10;
                float divisorReset = 0.2f;

                // Exactly four entries are read. With fewer, the index exception is logged and the
                // section stops at that point.
                SDtmfSystem[] dtmfSystems = radio.DtmfSys;

                SetText(sb, " ");
                SetText(sb, res.GetString("$this.Text"));

                //DTMF 1
                SetText(sb, res.GetString("tpage1.Text"));
                // All four pages reuse the same tone checkbox label, but each page has its own
                // timing labels, except that pages 3 and 4 share theirs.
                GetResoure(sb, res, "chkSlideTone_1.Text", Glob.GetBool2String(dtmfSystems[0].GetAlertTone(EmDtmfSysAlertone.Tone)));
                GetResoure(sb, res, "label8.Text", dtmfSystems[0].Pretime * divisorPre);
                GetResoure(sb, res, "label1.Text", dtmfSystems[0].Duration * divisorDuration);
                GetResoure(sb, res, "label2.Text", dtmfSystems[0].Interval * divisorInterval);
                GetResoure(sb, res, "label3.Text", dtmfSystems[0].ResetDuration * divisorReset);

                //DTMF 2
                SetText(sb, res.GetString("tpage2.Text"));
                GetResoure(sb, res, "chkSlideTone_1.Text", Glob.GetBool2String(dtmfSystems[1].GetAlertTone(EmDtmfSysAlertone.Tone)));
                GetResoure(sb, res, "label7.Text", dtmfSystems[1].Pretime * divisorPre);
                GetResoure(sb, res, "label6.Text", dtmfSystems[1].Duration * divisorDuration);
                GetResoure(sb, res, "label5.Text", dtmfSystems[1].Interval * divisorInterval);
                GetResoure(sb, res, "label4.Text", dtmfSystems[1].ResetDuration * divisorReset);

                //DTMF 3
                SetText(sb, res.GetString("tpage3.Text"));
                GetResoure(sb, res, "chkSlideTone_1.Text", Glob.GetBool2String(dtmfSystems[2].GetAlertTone(EmDtmfSysAlertone.Tone)));
                GetResoure(sb, res, "label12.Text", dtmfSystems[2].Pretime * divisorPre);
                GetResoure(sb, res, "label11.Text", dtmfSystems[2].Duration * divisorDuration);
                GetResoure(sb, res, "label10.Text", dtmfSystems[2].Interval * divisorInterval);
                GetResoure(sb, res, "label9.Text", dtmfSystems[2].ResetDuration * divisorReset);

                //DTMF 4
                SetText(sb, res.GetString("tpage4.Text"));
                GetResoure(sb, res, "chkSlideTone_1.Text", Glob.GetBool2String(dtmfSystems[3].GetAlertTone(EmDtmfSysAlertone.Tone)));
                GetResoure(sb, res, "label12.Text", dtmfSystems[3].Pretime * divisorPre);
                GetResoure(sb, res, "label11.Text", dtmfSystems[3].Duration * divisorDuration);
                GetResoure(sb, res, "label10.Text", dtmfSystems[3].Interval * divisorInterval);
                GetResoure(sb, res, "label9.Text", dtmfSystems[3].ResetDuration * divisorReset);


            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            // The closing rule is outside the try block, so it is written even when the section
            // fails part-way through.
            SetText(sb, "----------------------------------------");
        }

        /// <summary>
        /// Lists each DTMF code string with its 1-based number, stopping at the first code of zero
        /// length.
        /// </summary>
        private void GetDTMFCodeSeq(StringBuilder sb)
        {
            ResourceManager res = new ResourceManager(typeof(WfmDTMFCodeSeq));

            try
            {
                SetText(sb, " ");
                SetText(sb, res.GetString("$this.Text"));

                SetText(sb, Glob.GetResString("UM_ID") + "                  DTMF Code");
                for (int i = 0; i < this.radio.DTMFCodeDiagram.Length; ++i)
                {
                    if (this.radio.DTMFCodeDiagram[i].Length == 0)
                    {
                        break;
                    }

                    SetText(sb, (1 + i).ToString() + "                  " + this.radio.DTMFCodeDiagram[i].GetDTMFCodeSTR());
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            SetText(sb, "----------------------------------------");
        }

        /// <summary>
        /// PTT DTMF section: one block per PTT code, with tone index, ID type, ID mode, and connect
        /// and disconnect codes resolved against the DTMF code list.
        /// </summary>
        private void GetPttTemp(StringBuilder sb)
        {
            ResourceManager res = new ResourceManager(typeof(WfmDtmfPttTemp));

            try
            {
                SetText(sb, " ");
                SetText(sb, res.GetString("$this.Text"));

                SPttDTMFCode[] lstPttCodes = radio.PttDTMF;
                // With no PTT data the method returns after writing the title, without a closing
                // rule.
                if (lstPttCodes == null)
                {
                    return;
                }

                List<ComboxItem> lstDTMFCode = GetDTMFCodeComboxItems();
                for (int i = 0; i < lstPttCodes.Length; ++i)
                {
                    SPttDTMFCode temp = lstPttCodes[i];
                    // A dual-tone index outside 1 to 4 marks the end of the used entries and stops
                    // the loop.
                    if (lstPttCodes[i].DualToneIndex < 1 || lstPttCodes[i].DualToneIndex > 4)
                    {
                        break;
                    }

                    this.SetText(sb, "------------------");
                    this.SetText(sb, Glob.GetString("UI_PTTCode") + (i + 1));
                    GetResoure(sb, res, "label19.Text", Glob.Comb.GetComboxItemText("DTMFToneIndex", temp.DualToneIndex.ToString()));
                    GetResoure(sb, res, "label1.Text", Glob.Comb.GetComboxItemText("PttIDType", temp.PttIDType.ToString()));
                    GetResoure(sb, res, "label2.Text", Glob.Comb.GetComboxItemText("PttIDMode", temp.PttIDMode.ToString()));
                    GetResoure(sb, res, "label3.Text", GetComboxItemText(lstDTMFCode, temp.ConnectID.ToString()));
                    GetResoure(sb, res, "label4.Text", GetComboxItemText(lstDTMFCode, temp.DisconnectID.ToString()));

                }
                this.SetText(sb, "----------------------------------------");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

        }

        /// <summary>
        /// The keys are 1-based code positions, matching the stored connect and disconnect values,
        /// so 0 maps to the none entry. The list stops at the first code with zero length.
        /// </summary>
        private List<ComboxItem> GetDTMFCodeComboxItems()
        {
            List<ComboxItem> lstCode = new List<ComboxItem>();
            lstCode.Add(new ComboxItem("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
            for (int i = 0; i < radio.DTMFCodeDiagram.Length; ++i)
            {
                if (radio.DTMFCodeDiagram[i].Length == 0)
                {
                    break;
                }

                lstCode.Add(new ComboxItem((i + 1).ToString(), Glob.GetString("UI_DTMFCode") + (i + 1)));
            }

            return lstCode;
        }

        /// <summary>
        /// Only contacts with call type 5 are kept. The walk still stops at the first contact with
        /// call type 0 or index 0, even if DTMF contacts follow it.
        /// </summary>
        private List<ComboxItem> GetContactListComboxItems()
        {
            List<ComboxItem> lstContact = new List<ComboxItem>();
            lstContact.Add(new ComboxItem("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
            for (int i = 0; i < radio.ContactList.Length; ++i)
            {
                if (radio.ContactList[i].CallType == 0 || radio.ContactList[i].CttIndex == 0)
                {
                    break;
                }

                // CallType - 5 is DTMF, other--All CAll, private call, group call.
                if (radio.ContactList[i].CallType == 5)
                {
                    lstContact.Add(new ComboxItem(radio.ContactList[i].CttIndex.ToString(), radio.ContactList[i].ContactName));
                }
            }

            return lstContact;
        }

        /// <summary>
        /// Lists the channels of one zone, keyed by channel number, with the alias as display text.
        /// A negative index returns an empty list, and an index past the end of the zones throws,
        /// which the caller's catch block logs.
        /// </summary>
        private List<ComboxItem> GetChannelComboxItemList(int zoneIndex)
        {
            List<ComboxItem> lstChannel = new List<ComboxItem>();
            if (zoneIndex < 0)
            {
                return lstChannel;
            }
            for (int i = 0; i < radio.ZoneList.Zones[zoneIndex].Channels.Length; ++i)
            {
                // Each channel's bytes are decoded with the layout its stored type names, so that
                // the number and alias come from the right fields.
                if (radio.ZoneList.Zones[zoneIndex].Channels[i].GetChannelType() == ChannelType.DigitalCh)
                {
                    SDigitalChannel curChannel = (SDigitalChannel)BytesConverter.BytesToStuct(radio.ZoneList.Zones[zoneIndex].Channels[i].ChanDatas, typeof(SDigitalChannel));
                    lstChannel.Add(new ComboxItem(curChannel.ChannelNo.ToString(), curChannel.ChannelAlias));
                }
                else
                {
                    SAnalogChannel curAChannel = (SAnalogChannel)BytesConverter.BytesToStuct(radio.ZoneList.Zones[zoneIndex].Channels[i].ChanDatas, typeof(SAnalogChannel));
                    lstChannel.Add(new ComboxItem(curAChannel.ChannelNo.ToString(), curAChannel.ChannelAlias));
                }
            }
            return lstChannel;
        }

        /// <summary>
        /// Linear search with exact, case-sensitive key comparison. It returns the first match's
        /// value, or an empty string when no key matches.
        /// </summary>
        private string GetComboxItemText(List<ComboxItem> list, string val)
        {
            foreach (ComboxItem item in list)
            {
                if (item.Key == val)
                {
                    return item.Value;
                }
            }
            return "";
        }

        /// <summary>
        /// Writes one label/value line. When the resource name is missing or empty, the line starts
        /// with just the four-space gap and the value is not aligned.
        /// </summary>
        private void GetResoure(StringBuilder sb, ResourceManager resources, string name, object value)
        {
            string tag = resources.GetString(name);
            sb.Append(String.Format(FORMAT_TEXT, String.IsNullOrEmpty(tag) ? "" : tag.PadRight(FORMAT_LEN, ' '), value, Environment.NewLine));
        }

        /// <summary>
        /// Writes text as a line of its own: the text, four trailing spaces, then a line break.
        /// </summary>
        private void SetText(StringBuilder sb, string text)
        {
            sb.Append(String.Format(FORMAT_TEXT, text, "", Environment.NewLine));
        }

        /// <summary>
        /// Loads the print text from test.txt in the application's startup folder and names the
        /// print document after that path. FileMode.Open throws if the file does not exist.
        /// </summary>
        private void ReadFile()
        {
            string path = System.Windows.Forms.Application.StartupPath + "\\test.txt";
            printDoc.DocumentName = path;
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {

                using (StreamReader sr = new StreamReader(fs))
                {
                    stringToPrint = sr.ReadToEnd();
                }
            }
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Filled in by MeasureString: how many characters of the remaining text fit within the
            // page margins.
            int charactersOnPage = 0;
            int linesPerPage = 0;

            // Sets the value of charactersOnPage to the number of characters 
            // of stringToPrint that will fit within the bounds of the page.
            e.Graphics.MeasureString(stringToPrint, this.Font,
                e.MarginBounds.Size, StringFormat.GenericTypographic,
                out charactersOnPage, out linesPerPage);

            // Draws the string within the bounds of the page
            e.Graphics.DrawString(stringToPrint, this.Font, Brushes.Black,
                e.MarginBounds, StringFormat.GenericTypographic);

            // Remove the portion of the string that has been printed.
            stringToPrint =
                stringToPrint.Substring(charactersOnPage);

            // Check to see if more pages are to be printed.
            e.HasMorePages = (stringToPrint.Length > 0);
            // After the last page the text has been used up completely. Rebuilding it lets the
            // same document be rendered again, for example when printing from the preview window
            // after it has drawn its pages.
            if (!e.HasMorePages)
            {
                this.GetPrintContent();
            }
        }

        /// <summary>
        /// Rebuilds the report from the current checkbox states and prints it to the default
        /// printer. With nothing selected, it shows a prompt instead.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.GetPrintContent();
            if (String.IsNullOrEmpty(this.stringToPrint))
            {
                Glob.Print(Glob.GetString("WM_SelectPrintContent"), false);
                return;
            }

            printDoc.Print();
        }

        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            this.GetPrintContent();
            if (String.IsNullOrEmpty(this.stringToPrint))
            {
                Glob.Print(Glob.GetString("WM_SelectPrintContent"), false);
                return;
            }

            // Marks this preview so that closing the preview window also closes this form.
            this.DirectPreview = true;
            previewDialog.Document = printDoc;
            // A handler is attached on each click, so the handler runs once for each time preview
            // was opened.
            previewDialog.FormClosed += new FormClosedEventHandler(previewDialog_FormClosed);
            previewDialog.ShowDialog();
        }

        /// <summary>
        /// When true, closing the preview dialog closes this form as well. It is set by every
        /// preview request.
        /// </summary>
        public bool DirectPreview
        {
            get;
            set;
        }

        private void previewDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DirectPreview)
            {
                this.Close();
            }

        }

        /// <summary>
        /// Entry point for showing a full preview without user interaction: ticks every section and
        /// runs the preview path, after which closing the preview also closes this form.
        /// </summary>
        public void Preview()
        {
            this.SetAllSelect(true);
            this.btnPrintPreview_Click(null, null);
        }

        /// <summary>
        /// Only regenerates the report text and logs its length. Nothing is printed or shown.
        /// </summary>
        private void btnPrintTest_Click(object sender, EventArgs e)
        {
            this.GetPrintContent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            this.SetAllSelect(true);
        }

        /// <summary>
        /// Sets every section checkbox on the form to the same value. It is shared by the
        /// select-all and unselect-all buttons and by Preview.
        /// </summary>
        private void SetAllSelect(bool val)
        {
            this.chkBtnSet.Checked = val;
            this.chkChannel.Checked = val;
            this.chkDmrMsg.Checked = val;
            this.chkDTMF.Checked = val;
            this.chkEnhancedEncrypt.Checked = val;
            this.chkGeneralSet.Checked = val;
            this.chkProduct.Checked = val;
            this.chkRemoteCtrl.Checked = val;
            this.chkScanlist.Checked = val;
            this.chkUrgAlarm.Checked = val;
        }

        private void btnUnSelectAll_Click(object sender, EventArgs e)
        {
            this.SetAllSelect(false);
        }


        #endregion Methods 
    }
}
