/*
 * Acts as the shared state and helper hub for a radio configuration editor. It holds the active
 * frequency band and the culture and combo-box helpers used by the localisation lookups, and it
 * keeps the delegates other screens hook in to receive messages and help requests. The nested
 * FreqFormatter snaps frequencies onto a 5000 or 6250 step grid inside the active band.
 * SetFreqType changes that band, re-snaps every channel frequency in MainFrm.CurrRadio, and then
 * signals listeners. Most other methods read or update MainFrm.CurrRadio by decoding each
 * channel's byte buffer as an analog or digital struct, or fill ComboBoxes with key/value
 * DictionaryEntry items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.Internal;
using JCommon;
using System.Core.Commons;
using System.Text.RegularExpressions;
using System.Text;
using System.Windows.Forms.Components;
using System.Collections;

namespace ZENTANIX
{
    internal static class Glob
    {
        private const int FREQ_TIME1 = 5000;
        private const int FREQ_TIME2 = 6250;
        /// <summary>
        /// The bounds 400 and 470 match the F400T470 band, which is also the initial value of
        /// s_FreqType.
        /// </summary>
        public const float FREQ_MAX = 470;
        public const float FREQ_MIN = 400;
        public static MainFrm StartForm { get; set; }
        /// <summary>
        /// Each of these handlers holds a single delegate; hooking a new one replaces the old one,
        /// and the Print, PrintMsg and ShowHelp calls do nothing while their handler is null.
        /// </summary>
        static TaskParamHander s_MsgHandler;
        private static DelMsgHandle s_MsgHandler2;
        static DelUrlVisitHandle s_UrlHandler;
        public readonly static string ADMIN_PWD = "61235";
        public static bool ALLOW_WR_SERIAL = false;
        private static ComboxUtil s_Cmb;
        /// <summary>
        /// The band that AdjustFreqValue(double) and HandleFrequency snap against; it changes only
        /// through SetFreqType.
        /// </summary>
        private static FreqRangeType s_FreqType = FreqRangeType.F400T470;

        /// <summary>
        /// Created on the first GetString call and reused after that.
        /// </summary>
        private static ResourceManager s_ResMgr = null;
        /// <summary>
        /// The culture GetString applies to the thread and passes to the resource lookup; it starts
        /// from MainFrm.UICulture and is replaced whenever m_LangMnt raises a change.
        /// </summary>
        private static CultureInfo s_Cultrue;
        /// <summary>
        /// The encoding is fetched once when the type is initialised and reused by GetGB2312String.
        /// </summary>
        private static Encoding _gb2312 = Encoding.GetEncoding("GB2312");
        #region  Mng declare

        /// <summary>
        /// Named change notifiers shared across screens. m_LangMnt is observed by the static
        /// constructor to switch cultures, and m_FreqRangeMnt is raised by SetFreqType after
        /// channel frequencies have been re-snapped.
        /// </summary>
        public static ViewMng m_AnaCallMnt = new ViewMng("AnaCall");
        public static ViewMng m_DigCallMnt = new ViewMng("DigCall");
        public static ViewMng m_AlamSysMnt = new ViewMng("AlarmSys");
        public static ViewMng m_AnalChaMnt = new ViewMng("AnaCh");
        public static ViewMng m_DiglChaMnt = new ViewMng("DigCh");
        public static ViewMng m_DTMFCodeMnt = new ViewMng("DtmfCode");
        public static ViewMng m_GrpListMnt = new ViewMng("GroupList");
        public static ViewMng m_ScanMnt = new ViewMng("ScanList");
        public static ViewMng m_PttTempMnt = new ViewMng("PttTempMnt");
        public static ViewMng m_ZoneMnt = new ViewMng("ZoneMnt");
        public static ViewMng m_MsgMnt = new ViewMng("MsgMnt");
        public static ViewMng m_LangMnt = new ViewMng("LangMnt");
        public static ViewMng m_ChEncrypt = new ViewMng("ChannelEncrypt");
        public static ViewMng m_FreqRangeMnt = new ViewMng("FreqRangeChanged");
        public static ViewMng StepEngneerMode = new ViewMng("EngineerMode");

        public static ComboxUtil Comb { get { return s_Cmb; } }
        #endregion /*Mng declare*/

        /// <summary>
        /// Runs once before Glob is first used. A missing or unreadable combo XML is swallowed,
        /// which leaves Comb null until ReloadResource succeeds.
        /// </summary>
        static Glob()
        {
            try
            {
                s_Cmb = new ComboxUtil(Application.StartupPath + @"\Comb_zh-CN.xml");
            }
            catch (Exception) { }

            s_Cultrue = new CultureInfo(MainFrm.UICulture);
            // Every later language change replaces s_Cultrue, so later GetString calls pick up the
            // new language without further setup.
            m_LangMnt.ViewElementChanged += (o, e) =>
            {
                s_Cultrue = new CultureInfo(e.Element.ToString());
            };
        }

        #region ComboxUtil Manage

        /// <summary>
        /// Band limits as parsed from a FreqRangeType name, in the same units as the name digits.
        /// </summary>
        public class ChannelFreqRange
        {
            public float Min { get; set; }
            public float Max { get; set; }
        }

        /// <summary>
        /// Initialize parses each name as F&lt;min&gt;T&lt;max&gt;, so a new member must follow
        /// that pattern to get a range entry.
        /// </summary>
        public enum FreqRangeType
        {
            F136T174,
            F220T260,
            F400T470,
            F400T480
        }

        /// <summary>
        /// A lazily created single instance mapping each band to its limits. The lookup tables are
        /// filled once by Initialize during construction.
        /// </summary>
        public sealed class FreqFormatter : Dictionary<FreqRangeType, ChannelFreqRange>
        {
            /// <summary>
            /// The two channel grid steps, applied after the input has been scaled by 1000000.
            /// </summary>
            private const int FREQ_TIME1 = 5000;
            private const int FREQ_TIME2 = 6250;
            private static FreqFormatter s_fmt;
            private FreqFormatter()
            {
                Initialize();
            }

            /// <summary>
            /// The instance is built on the first call and returned on every call after that.
            /// </summary>
            public static FreqFormatter Create()
            {
                if (s_fmt == null)
                {
                    s_fmt = new FreqFormatter();
                }

                return s_fmt;
            }

            private void Initialize()
            {
                // A name matching the pattern is turned into limits. For example, F136T174 loses
                // its leading F to become 136T174, and splitting on T gives Min 136 and Max 174.
                // Every current member matches, so each gets an entry.
                Regex reg = new Regex(@"F\d{3}T\d{3}", RegexOptions.IgnoreCase);
                for (FreqRangeType type = FreqRangeType.F136T174; type <= FreqRangeType.F400T480; type++)
                {
                    if (reg.IsMatch(type.ToString()))
                    {
                        var tmp = type.ToString().Remove(0, 1).ToUpper().Split('T');
                        Add(type, new ChannelFreqRange
                        {
                            Min = float.Parse(tmp[0]),
                            Max = float.Parse(tmp[1])
                        });
                    }
                }
            }

            /// <summary>
            /// Snaps against the band currently stored in Glob.s_FreqType.
            /// </summary>
            public double AdjustFreqValue(double freq)
            {
                return AdjustFreqValue(s_FreqType, freq);
            }

            /// <summary>
            /// Scales freq by 1000000, clamps it into the band, and then snaps it to whichever of
            /// the 5000 or 6250 grids it sits closer to, measured by remainder. A band with no
            /// entry returns freq unchanged.
            /// </summary>
            public double AdjustFreqValue(FreqRangeType freqType, double freq)
            {
                if (!ContainsKey(freqType))
                {
                    return freq;
                }

                var range = this[freqType];

                freq *= 1000000;
                double max = range.Max * 1000000f;
                double min = range.Min * 1000000f;

                // Because min is a double, this evaluates to min + 5000, for example 400005000 for
                // F400T470. It is returned only if the snapping below throws.
                double retVal = (double)(min / FREQ_TIME1) * FREQ_TIME1 + FREQ_TIME1;
                try
                {
                    // Values below the band go to the first 5000 step above min; values at or
                    // above max go to max - 5000. For F400T470, an input of 390 gives 400.005, and
                    // an input of 480 gives 469.995.
                    if (freq < min)
                    {
                        freq = (1 + (int)(min / FREQ_TIME1)) * FREQ_TIME1;
                    }
                    else if (freq >= max)
                    {
                        freq = (max - FREQ_TIME1);
                    }

                    //mod 5000
                    double fMod500 = freq % FREQ_TIME1;

                    //mod 6250
                    double fMod625 = freq % FREQ_TIME2;

                    // A value already on either grid is kept as it is.
                    if (0 == fMod500)
                    {
                        retVal = freq;
                    }
                    else if (0 == fMod625)
                    {
                        retVal = (double)freq;
                    }
                    else if (fMod500 <= fMod625)
                    {
                        if (fMod500 < FREQ_TIME1 / 2)
                        {
                            retVal = ((int)(freq / FREQ_TIME1)) * FREQ_TIME1;
                        }
                        else
                        {
                            retVal = (1 + (int)(freq / FREQ_TIME1)) * FREQ_TIME1;
                        }
                    }
                    else
                    {
                        // Otherwise it rounds to the nearest 6250 step. For example, 433.0126
                        // becomes 433012600, which has remainders 2600 and 100, so it snaps to
                        // 433012500 and returns 433.0125.
                        if (fMod625 < (FREQ_TIME2 / 2))
                        {
                            retVal = ((int)(freq / FREQ_TIME2)) * FREQ_TIME2;
                        }
                        else
                        {
                            retVal = (1 + ((int)freq / FREQ_TIME2)) * FREQ_TIME2;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Converts back to the input scale.
                return retVal / 1000000;
            }
        }

        #endregion /*ComboxUtil Manage*/

        #region--- Method ---

        /// <summary>
        /// reload resources
        /// </summary>
        /// <param name="resType"></param>
        public static void ReloadResource(string resType)
        {
            try
            {
                s_Cmb = new ComboxUtil(Application.StartupPath + @"\Comb_" + resType + ".xml");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies inputArray into a new array of exactly formatLen bytes, zero-padding or
        /// truncating as needed. Three bytes into five gives two trailing zeros, and six bytes into
        /// four keeps the first four.
        /// </summary>
        public static byte[] ConvertBytesArray(byte[] inputArray, int formatLen)
        {
            byte[] outputArray = new byte[formatLen];

            if (inputArray.Length <= outputArray.Length)
            {
                Array.Copy(inputArray, 0, outputArray, 0, inputArray.Length);
            }
            else
            {
                Array.Copy(inputArray, 0, outputArray, 0, formatLen);
            }

            return outputArray;
        }

        /// <summary>
        /// A value outside the control's range falls back to its Minimum instead of letting the
        /// Value setter throw.
        /// </summary>
        public static void AssignNumericValue(NumericUpDown nupd, decimal value)
        {
            nupd.Value = (value >= nupd.Minimum && value <= nupd.Maximum) ? value : nupd.Minimum;
        }

        /// <summary>
        /// Unlike GetString, this resets both thread cultures from MainFrm.UICulture and builds a
        /// new ResourceManager on every call.
        /// </summary>
        public static string GetResString(string key)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(MainFrm.UICulture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(MainFrm.UICulture);
            ResourceManager resManager = new ResourceManager("ZENTANIX.UText", typeof(UText).Assembly);
            return resManager.GetString(key);
        }

        /// <summary>
        /// Accepts a numeric string. For example, with the band at F400T470 (value 2), the input
        /// "3" parses to 3, differs from 2, and switches to F400T480. The input "2" changes
        /// nothing. A non-numeric string parses to 0 and is then passed to Enum.Parse, and any
        /// exception from that is swallowed so the band stays as it was.
        /// </summary>
        public static void SetFreqType(string type)
        {
            try
            {
                int freqType = 0;
                int.TryParse(type, out freqType);
                if (freqType != (int)s_FreqType)
                {
                    //set new value
                    s_FreqType = (FreqRangeType)Enum.Parse(s_FreqType.GetType(), type);
                    UpdateChannelFrequency();
                    // Listeners are notified only after the channel data has been rewritten, so
                    // they see the new frequencies.
                    m_FreqRangeMnt.DoChange(type);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Re-snaps the receive and transmit frequency of every stored channel to the current band.
        /// Zones numbered 0 are skipped, and within a zone the scan stops at the first channel
        /// whose number is 0 or above MAX_CHANNELS, so channels are treated as packed at the front.
        /// </summary>
        private static void UpdateChannelFrequency()
        {
            SRadio radioCfg = MainFrm.CurrRadio;
            double val = 0;

            for (int i = 0; i < radioCfg.ZoneList.Zones.Length; i++)
            {
                SZone zn = radioCfg.ZoneList.Zones[i];
                if (zn.ZoneNo == 0)
                {
                    continue;
                }

                // The channel type picks which struct layout the byte buffer is decoded with. Both
                // branches then apply the same frequency round trip.
                for (int j = 0; j < zn.Channels.Length; j++)
                {
                    if (zn.Channels[j].GetChannelType() == ChannelType.Analog)
                    {
                        SAnalogChannel ch = (SAnalogChannel)BytesConverter.BytesToStuct(zn.Channels[j].ChanDatas, typeof(SAnalogChannel));
                        if (ch.ChannelNo == 0 || ch.ChannelNo > SZone.MAX_CHANNELS)
                        {
                            break;
                        }

                        // Each frequency is decoded, snapped, formatted to five decimals and
                        // parsed back. This rounds the stored double to five decimals before it is
                        // written as eight BitConverter bytes.
                        string s = HandleFrequency(Channel.ConvertFreq(ch.RxFreq)).ToString("f5");
                        double.TryParse(s, out val);
                        ch.RxFreq = BitConverter.GetBytes(val);

                        s = HandleFrequency(Channel.ConvertFreq(ch.TxFreq)).ToString("f5");
                        double.TryParse(s, out val);

                        ch.TxFreq = BitConverter.GetBytes(val);
                        // The edited struct is serialised back into the channel's byte buffer,
                        // because only that buffer is kept in the zone.
                        zn.Channels[j].ChanDatas = BytesConverter.StructToBytes(ch);
                    }
                    else
                    {
                        SDigitalChannel dch = (SDigitalChannel)BytesConverter.BytesToStuct(zn.Channels[j].ChanDatas, typeof(SDigitalChannel));
                        if (dch.ChannelNo == 0 || dch.ChannelNo > SZone.MAX_CHANNELS)
                        {
                            break;
                        }

                        string s = HandleFrequency(Channel.ConvertFreq(dch.RxFreq)).ToString("f5");
                        double.TryParse(s, out val);
                        dch.RxFreq = BitConverter.GetBytes(val);

                        s = HandleFrequency(Channel.ConvertFreq(dch.TxFreq)).ToString("f5");
                        double.TryParse(s, out val);
                        dch.TxFreq = BitConverter.GetBytes(val);

                        zn.Channels[j].ChanDatas = BytesConverter.StructToBytes(dch);
                    }
                }
                // The zone is written back into the array, and the configuration is reassigned to
                // MainFrm.CurrRadio, so the property holds the updated data afterwards.
                radioCfg.ZoneList.Zones[i] = zn;
            }
            MainFrm.CurrRadio = radioCfg;
        }

        #region EncryptCode:Hex--ulong
        /// <summary>
        /// Decodes the buffer as ASCII text and does no hex conversion.
        /// </summary>
        public static string EncryptCodeBytesToHexString(byte[] buffer)
        {
            return Encoding.ASCII.GetString(buffer);
        }

        /// <summary>
        /// Parses a hex string of up to 16 digits into a ulong and returns its eight BitConverter
        /// bytes in machine byte order. For example, "1A" gives 26 in the first byte on a
        /// little-endian machine. Invalid hex or more than 16 digits throws.
        /// </summary>
        public static byte[] EncrypCodeStringToBytes(string code)
        {
            ulong code64 = 0;
            code64 = Convert.ToUInt64(code, 16);
            byte[] buffer = BitConverter.GetBytes(code64);
            return buffer;
        }

        #endregion

        public static void HookMsgHandler(TaskParamHander msgHandler)
        {
            s_MsgHandler = msgHandler;
        }

        public static void HookMsgHandler2(DelMsgHandle handler)
        {
            s_MsgHandler2 = handler;
        }

        public static void HookUrlHandler(DelUrlVisitHandle handler)
        {
            s_UrlHandler = handler;
        }

        /// <summary>
        /// Forwards the object's text to the hooked handler; obj must be non-null.
        /// </summary>
        public static void Print(object obj)
        {
            if (s_MsgHandler != null)
            {
                s_MsgHandler(obj.ToString());
            }
        }

        /// <summary>
        /// Shows a separate dialog with the message, using result to pick the message colour,
        /// rather than going through a hooked handler.
        /// </summary>
        public static void Print(object obj, bool result)
        {
            InfoDailog info = new InfoDailog();
            info.SetMsg(obj.ToString());
            info.SetMsgColor(result);
            InfoDailog.Show(info);
        }

        /// <summary>
        /// Reads every *.dat file in the top level of the working directory and returns a culture
        /// from the first file containing one of two marker strings. The first marker is checked
        /// with ASCII decoding and gives en-US; the second is checked with GB2312 decoding and
        /// gives zh-CN. When no file matches, the result is en-US.
        /// </summary>
        internal static string GetSetupLangs()
        {
            byte[] wcsBytes = Convert.FromBase64String("Y2hpbmVzZQ==");
            byte[] wusBytes = Convert.FromBase64String("ZW5nbGlzaA==");

            string[] files = Directory.GetFiles(Environment.CurrentDirectory, "*.dat", SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                //read content
                using (Stream stream = File.Open(file, FileMode.Open, FileAccess.Read))
                {
                    byte[] content = new byte[stream.Length];
                    stream.Read(content, 0, content.Length);

                    if (-1 != Encoding.ASCII.GetString(content).IndexOf(Encoding.ASCII.GetString(wusBytes)))
                    {
                        return "en-US";
                    }
                    else if (-1 != Encoding.GetEncoding("GB2312").GetString(content).IndexOf(Encoding.ASCII.GetString(wcsBytes)))
                    {
                        return "zh-CN";
                    }
                }
            }
            return "en-US";
        }

        /// <summary>
        /// print msg in radio setting mainframe
        /// </summary>
        /// <param name="msg"></param>
        public static void PrintMsg(string msg, bool result)
        {
            if (s_MsgHandler2 != null)
            {
                s_MsgHandler2.Invoke(msg, result);
            }
        }

        public static void ShowHelp(string title)
        {
            if (s_UrlHandler != null)
            {
                s_UrlHandler.Invoke(title);
            }
        }

        /// <summary>
        /// Snaps freq against the band currently stored in s_FreqType, using the shared
        /// FreqFormatter instance.
        /// </summary>
        public static double HandleFrequency(double freq)
        {
            return FreqFormatter.Create().AdjustFreqValue(freq);
        }

        #region convert struct of Digital and Analog channel

        public static SAnalogChannel ConvertToAnaChannel(byte[] buffer)
        {
            SAnalogChannel ch = (SAnalogChannel)BytesConverter.BytesToStuct(buffer, typeof(SAnalogChannel));
            return ch;
        }

        public static SDigitalChannel ConvertToDigChannel(byte[] buffer)
        {
            SDigitalChannel ch = (SDigitalChannel)BytesConverter.BytesToStuct(buffer, typeof(SDigitalChannel));
            return ch;
        }
        #endregion

        /// <summary>
        /// An index outside the group list gives an empty string. The name bytes are decoded as
        /// UTF-8 with NUL padding removed, so "Grp1" followed by three zero bytes yields "Grp1".
        /// </summary>
        public static string GetGroupName(int groupIndex)
        {
            SRadio radioCfg = MainFrm.CurrRadio;
            List<SGroup> groups = radioCfg.Groups.ToList();
            if (groupIndex < 0 || groupIndex >= groups.Count)
            {
                return string.Empty;
            }

            return Encoding.UTF8.GetString(groups[groupIndex].GroupName).Replace("\0", "");
        }

        /// <summary>
        /// Finds the zone by ZoneNo, then decodes each channel with the layout for its type to
        /// compare ChannelNo. If the first matching zone has no channel array, the search ends
        /// there. When nothing matches, the result is default(Channel).
        /// </summary>
        public static Channel GetChannel(SZoneList zoneList, int zoneNum, int chanNum)
        {
            for (int i = 0; i < zoneList.Zones.Length; i++)
            {
                if (zoneList.Zones[i].ZoneNo == zoneNum)
                {
                    if (zoneList.Zones[i].Channels == null)
                    {
                        break;
                    }
                    foreach (Channel ch in zoneList.Zones[i].Channels)
                    {
                        SAnalogChannel anaCh;
                        SDigitalChannel digCh;
                        if (ch.GetChannelType() == ChannelType.Analog)
                        {
                            anaCh = (SAnalogChannel)BytesConverter.BytesToStuct(ch.ChanDatas, typeof(SAnalogChannel));
                            if (anaCh.ChannelNo == chanNum)
                            {
                                return ch;
                            }
                        }
                        else
                        {
                            digCh = (SDigitalChannel)BytesConverter.BytesToStuct(ch.ChanDatas, typeof(SDigitalChannel));
                            if (digCh.ChannelNo == chanNum)
                            {
                                return ch;
                            }
                        }
                    }
                }
            }
            return default(Channel);
        }

        /// <summary>
        /// Uses the same search as GetChannel but returns the decoded alias, or an empty string
        /// when nothing matches.
        /// </summary>
        public static string GetChannelName(SZoneList zoneList, int zoneNum, int chanNum)
        {
            for (int i = 0; i < zoneList.Zones.Length; i++)
            {
                if (zoneList.Zones[i].ZoneNo == zoneNum)
                {
                    if (zoneList.Zones[i].Channels == null)
                    {
                        break;
                    }
                    foreach (Channel ch in zoneList.Zones[i].Channels)
                    {
                        SAnalogChannel anaCh;
                        SDigitalChannel digCh;
                        if (ch.GetChannelType() == ChannelType.Analog)
                        {
                            anaCh = (SAnalogChannel)BytesConverter.BytesToStuct(ch.ChanDatas, typeof(SAnalogChannel));
                            if (anaCh.ChannelNo == chanNum)
                            {
                                return anaCh.ChannelAlias;
                            }
                        }
                        else
                        {
                            digCh = (SDigitalChannel)BytesConverter.BytesToStuct(ch.ChanDatas, typeof(SDigitalChannel));
                            if (digCh.ChannelNo == chanNum)
                            {
                                return digCh.ChannelAlias;
                            }
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Counts the leading valid channels and stops at the first whose number is 0 or above
        /// MAX_CHANNELS. Channel numbers 1, 2, 0, 5 give a count of 2.
        /// </summary>
        public static int GetChannelCount(SZone zone)
        {
            int index = 0;
            for (int i = 0; i < zone.Channels.Length; i++)
            {
                if (zone.Channels[i].GetChannelType() == ChannelType.Analog)
                {
                    SAnalogChannel ch = (SAnalogChannel)BytesConverter.BytesToStuct(zone.Channels[i].ChanDatas, typeof(SAnalogChannel));
                    if (ch.ChannelNo > 0 && ch.ChannelNo <= SZone.MAX_CHANNELS)
                    {
                        index++;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    SDigitalChannel ch = (SDigitalChannel)BytesConverter.BytesToStuct(zone.Channels[i].ChanDatas, typeof(SDigitalChannel));
                    if (ch.ChannelNo > 0 && ch.ChannelNo <= SZone.MAX_CHANNELS)
                    {
                        index++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Replaces the first contact whose CttIndex matches. With no match the list is left
        /// unchanged. Either way the radio passed in is returned.
        /// </summary>
        public static SRadio StoreContact(SRadio radio, SContact contact)
        {
            for (int i = 0; i < radio.ContactList.Length; i++)
            {
                if (contact.CttIndex == radio.ContactList[i].CttIndex)
                {
                    radio.ContactList[i] = contact;
                    break;
                }
            }
            return radio;
        }

        /// <summary>
        /// Zones numbered 0 are skipped. Every channel in the matching zone is decoded with the
        /// analog layout to compare ChannelNo. On a match, the same serialised buffer is assigned
        /// to both the radio's zone and the caller's zn, so both stay in step.
        /// </summary>
        public static SRadio StoreChannel(SRadio radio, ref SZone zn, SAnalogChannel channel)
        {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (radio.ZoneList.Zones[i].ZoneNo != 0)
                {
                    if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                    {
                        for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                        {
                            SAnalogChannel ch = (SAnalogChannel)BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SAnalogChannel));
                            if (ch.ChannelNo == channel.ChannelNo)
                            {
                                zn.Channels[j].ChanDatas = radio.ZoneList.Zones[i].Channels[j].ChanDatas = BytesConverter.StructToBytes(channel);
                                break;
                            }
                        }
                    }
                }
            }
            return radio;
        }

        /// <summary>
        /// Unlike the analog overload, a zone with no channel array first gets an empty
        /// MAX_CHANNELS array. Every channel is then decoded with the digital layout, and the first
        /// ChannelNo match is overwritten in both the radio and zn.
        /// </summary>
        public static SRadio StoreChannel(SRadio radio, ref SZone zn, SDigitalChannel channel)
        {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                {
                    if (radio.ZoneList.Zones[i].Channels == null)
                    {
                        radio.ZoneList.Zones[i].Channels = new Channel[SZone.MAX_CHANNELS];
                    }
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        SDigitalChannel ch = (SDigitalChannel)BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SDigitalChannel));
                        if (ch.ChannelNo == channel.ChannelNo)
                        {
                            zn.Channels[j].ChanDatas = radio.ZoneList.Zones[i].Channels[j].ChanDatas = BytesConverter.StructToBytes(channel);
                            break;
                        }
                    }
                }
            }
            return radio;
        }

        /// <summary>
        /// Matches on the first byte of each channel buffer rather than on a decoded channel
        /// number. The matched channel is removed, later channels shift up by one, and a
        /// Channel(null) is appended so the array keeps its length. For example, [A,B,C,D] with B
        /// matching becomes [A,C,D,new]. The radio and zn receive separate arrays built from the
        /// same list.
        /// </summary>
        public static SRadio DelChannel(SRadio radio, ref SZone zn, int chIndex)
        {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                {
                    if (radio.ZoneList.Zones[i].Channels == null)
                    {
                        radio.ZoneList.Zones[i].Channels = new Channel[SZone.MAX_CHANNELS];
                    }
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        if (radio.ZoneList.Zones[i].Channels[j].ChanDatas[0] == chIndex)
                        {
                            List<Channel> list = new List<Channel>();
                            list.AddRange(radio.ZoneList.Zones[i].Channels);
                            list.RemoveAt(j);
                            list.Add(new Channel(null));
                            radio.ZoneList.Zones[i].Channels = list.ToArray();
                            zn.Channels = list.ToArray();
                            break;
                        }
                    }
                }
            }
            return radio;
        }

        /// <summary>
        /// Entries are matched by their UOpMode value, and only the first match is replaced.
        /// </summary>
        public static SRadio StoreUrgAlarm(SRadio radio, SAlarmSys alarmSys)
        {
            for (int i = 0; i < radio.AlarmSys.Length; i++)
            {
                if (alarmSys.GetAlarmAndID(EmAlarmAndID.UOpMode) == radio.AlarmSys[i].GetAlarmAndID(EmAlarmAndID.UOpMode))
                {
                    radio.AlarmSys[i] = alarmSys;
                    break;
                }
            }
            return radio;
        }

        /// <summary>
        /// Both arrays must be non-null and equal in length, otherwise nothing happens. Each box
        /// remembers its selected value, is rebuilt from its resource key, and then has that value
        /// selected again. This relies on Comb having loaded.
        /// </summary>
        public static void UpdateCombobox(ComboBox[] comboxes, params string[] resKey)
        {
            if (comboxes == null || resKey == null)
            {
                return;
            }

            if (comboxes.Length != resKey.Length)
            {
                return;
            }

            string cSelection = "";
            for (int i = 0; i < comboxes.Length; i++)
            {
                cSelection = Comb.GetSelectedValue(comboxes[i]);

                //重构数据源
                Comb.ConstructCombox(comboxes[i], resKey[i], false);

                Comb.SetSelectedItem(
                    comboxes[i], ComboxUtil.ComboFieldType.VALUE, cSelection);
            }
        }

        /// <summary>
        /// Codes 1 and 4, 2 and 5, and 3 and 6 map to the same localised strings. Codes 7 to 10
        /// return fixed English text, code 11 is localised, and any other code gives an empty
        /// string.
        /// </summary>
        public static string ConvertContactType(byte contactType)
        {
            string calltype = "";
            switch (contactType)
            {
                case 1:
                    calltype = Glob.GetString("UI_GCall");
                    break;
                case 2:
                    calltype = Glob.GetString("UI_PCall");
                    break;
                case 3:
                    calltype = Glob.GetString("UI_ACall");
                    break;
                case 4:
                    calltype = Glob.GetString("UI_GCall");
                    break;
                case 5:
                    calltype = Glob.GetString("UI_PCall");
                    break;
                case 6:
                    calltype = Glob.GetString("UI_ACall");
                    break;
                case 7:
                    calltype = "Call without address";
                    break;
                case 8:
                    calltype = "RawData";
                    break;
                case 9:
                    calltype = "Define Data";
                    break;
                case 10:
                    calltype = "SPDATA";
                    break;
                case 11:
                    calltype = Glob.GetString("UI_DoublePlex");
                    break;
                default:
                    break;
            }
            return calltype;
        }

        /// <summary>
        /// The list starts with a "0" None entry, followed by one entry per PTT code, stopping at
        /// the first slot whose DualToneIndex is 0 or 0xFF. With three filled slots it shows None
        /// plus three labels numbered 1 to 3. The previous selection is restored, otherwise the
        /// first item is selected.
        /// </summary>
        internal static void ConstructPttIDList(ComboBox cmb)
        {
            string cSelection = Comb.GetSelectedValue(cmb);

            try
            {
                SRadio radioCfg = MainFrm.CurrRadio;

                List<DictionaryEntry> dte = new List<DictionaryEntry>();
                dte.Add(new DictionaryEntry("0",
                    MainFrm.UICulture == "en-US" ? "None" : "无"));

                // The None label is English only for en-US and Chinese otherwise.
                for (int i = 0; i < radioCfg.PttDTMF.Length; i++)
                {
                    if (radioCfg.PttDTMF[i].DualToneIndex == 0 ||
                        0xff == radioCfg.PttDTMF[i].DualToneIndex)
                    {
                        break;
                    }
                    dte.Add(new DictionaryEntry(i + 1, Glob.GetString("UI_AddPTTCode") + (i + 1)));
                }
                cmb.DataSource = dte;

                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";

                Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.VALUE, cSelection);

                if (cmb.SelectedIndex == -1)
                {
                    cmb.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Empty scan names are skipped, but each entry's key stays its list position plus one.
        /// Names at positions 0 and 2 get keys 1 and 3.
        /// </summary>
        internal static void ConstructScanList(ComboBox cmb)
        {
            string cSelection = Comb.GetSelectedValue(cmb);
            try
            {
                SRadio radioCfg = MainFrm.CurrRadio;

                List<DictionaryEntry> dte = new List<DictionaryEntry>();
                dte.Add(new DictionaryEntry("0",
                    MainFrm.UICulture == "en-US" ? "None" : "无"));

                for (int i = 0; i < radioCfg.ScanList.Length; i++)
                {
                    if (!string.IsNullOrEmpty(radioCfg.ScanList[i].ScanName))
                    {
                        dte.Add(new DictionaryEntry(i + 1, radioCfg.ScanList[i].ScanName));
                    }
                }
                cmb.DataSource = dte;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";

                Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.VALUE, cSelection);
                if (cmb.SelectedIndex == -1)
                {
                    cmb.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Lists channel numbers and aliases for one zone after a "0" None entry. When a list is
        /// passed, a channel is offered only if that list has an entry with the same 1-based zone
        /// number and channel number. Channels numbered 0 are skipped without stopping the scan.
        /// Any exception, such as a bad zoneIndex, is swallowed, and the box still gets the None
        /// entry.
        /// </summary>
        internal static void ConstructChannels(ComboBox cmb, int zoneIndex,
            string lang = "en-US", List<SScanData> excludes = null)
        {
            List<DictionaryEntry> dte = new List<DictionaryEntry>();
            dte.Add(new DictionaryEntry("0",
                    lang == "en-US" ? "None" : "无"));

            try
            {
                SRadio radioCfg = MainFrm.CurrRadio;

                for (int i = 0; i < radioCfg.ZoneList.Zones[zoneIndex].Channels.Length; i++)
                {
                    if (radioCfg.ZoneList.Zones[zoneIndex].Channels[i].GetChannelType() == ChannelType.Digital)
                    {
                        SDigitalChannel digCh = (SDigitalChannel)BytesConverter.BytesToStuct
                            (radioCfg.ZoneList.Zones[zoneIndex].Channels[i].ChanDatas, typeof(SDigitalChannel));
                        if (excludes != null)
                        {
                            bool bDupl = excludes.Any(c => c.ZoneNumber - 1 == zoneIndex &&
                                                           c.ChannelNumber == digCh.ChannelNo);
                            if (!bDupl)
                            {
                                continue;
                            }
                        }
                        if (digCh.ChannelNo != 0)
                        {
                            dte.Add(new DictionaryEntry(digCh.ChannelNo, digCh.ChannelAlias));
                        }
                    }
                    else
                    {
                        SAnalogChannel anaCh = (SAnalogChannel)BytesConverter.BytesToStuct
                            (radioCfg.ZoneList.Zones[zoneIndex].Channels[i].ChanDatas, typeof(SAnalogChannel));
                        if (excludes != null)
                        {
                            bool bDupl = excludes.Any(c => c.ZoneNumber - 1 == zoneIndex &&
                                                           c.ChannelNumber == anaCh.ChannelNo);
                            if (!bDupl)
                            {
                                continue;
                            }
                        }
                        if (anaCh.ChannelNo != 0)
                        {
                            dte.Add(new DictionaryEntry(anaCh.ChannelNo, anaCh.ChannelAlias));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            cmb.DataSource = dte;
            cmb.DisplayMember = "value";
            cmb.ValueMember = "key";
        }

        /// <summary>
        /// The data source is cleared first so the rebuilt list rebinds. The list stops at the
        /// first zone with no channel array or an empty name, and keys are zone positions plus one.
        /// </summary>
        internal static void ConstructZones(ComboBox cmb, string lang = "en-US", bool showDefaultNull = true)
        {
            cmb.DataSource = null;

            List<DictionaryEntry> dte = new List<DictionaryEntry>();

            if (showDefaultNull)
            {
                dte.Add(new DictionaryEntry("0",
                    lang == "en-US" ? "None" : "无"));
            }

            try
            {
                SRadio radioCfg = MainFrm.CurrRadio;

                for (int i = 0; i < radioCfg.ZoneList.Zones.Length; i++)
                {
                    if (radioCfg.ZoneList.Zones[i].Channels == null)
                    {
                        break;
                    }
                    if (string.IsNullOrEmpty(radioCfg.ZoneList.Zones[i].ZoneName))
                    {
                        break;
                    }
                    dte.Add(new DictionaryEntry(i + 1, radioCfg.ZoneList.Zones[i].ZoneName));
                }
            }
            catch (Exception)
            {
            }
            cmb.DataSource = dte;
            cmb.DisplayMember = "value";
            cmb.ValueMember = "key";
        }

        /// <summary>
        /// Here the None entry uses key "255", and the other keys are each alarm system's UOpMode
        /// value rather than its position.
        /// </summary>
        internal static void ConstructUrgSys(ComboBox cmb)
        {
            string cSelection = Comb.GetSelectedValue(cmb);
            try
            {
                SRadio radioCfg = MainFrm.CurrRadio;

                List<DictionaryEntry> dte = new List<DictionaryEntry>();
                dte.Add(new DictionaryEntry("255",
                    MainFrm.UICulture == "en-US" ? "None" : "无"));

                for (int i = 0; i < radioCfg.AlarmSys.Length; i++)
                {
                    if (!string.IsNullOrEmpty(radioCfg.AlarmSys[i].SysName))
                    {
                        dte.Add(new DictionaryEntry(
                            radioCfg.AlarmSys[i].GetAlarmAndID(EmAlarmAndID.UOpMode), radioCfg.AlarmSys[i].SysName));
                    }
                }
                cmb.DataSource = dte;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";

                Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.VALUE, cSelection);
                if (cmb.SelectedIndex == -1)
                {
                    cmb.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Stored keys "3" to "50" are shown as ten times their value, so key "12" displays "120".
        /// A "0" None entry comes first.
        /// </summary>
        internal static void ConstructTOTTime(ComboBox cmb)
        {
            try
            {
                List<DictionaryEntry> dte = new List<DictionaryEntry>();
                dte.Add(new DictionaryEntry("0",
                    MainFrm.UICulture == "en-US" ? "None" : "无"));

                for (int i = 3; i <= 50; i++)
                {
                    dte.Add(new DictionaryEntry(i.ToString(), (i * 10).ToString()));
                }
                cmb.DataSource = dte;
                cmb.ValueMember = "key";
                cmb.DisplayMember = "value";
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Keys 0 to 14 are displayed in steps of 500, from 0 to 7000.
        /// </summary>
        internal static void ConstructPGcallKeepTime(ComboBox cmb)
        {
            try
            {
                List<DictionaryEntry> dte = new List<DictionaryEntry>();
                for (int i = 0; i <= 14; i++)
                {
                    dte.Add(new DictionaryEntry(i.ToString(), (i * 500).ToString()));
                }
                cmb.DataSource = dte;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Keys 24 to 120 are displayed as five times their value, from 120 to 600.
        /// </summary>
        internal static void ConstructDMRActivateWaitTime(ComboBox cmb)
        {
            try
            {
                List<DictionaryEntry> dte = new List<DictionaryEntry>();
                for (int i = 24; i <= 120; i++)
                {
                    dte.Add(new DictionaryEntry(i.ToString(), (i * 5).ToString()));
                }
                cmb.DataSource = dte;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Uses the same key and display mapping as ConstructDMRActivateWaitTime.
        /// </summary>
        internal static void ConstructOACSUWaitTime(ComboBox cmb)
        {
            try
            {
                List<DictionaryEntry> dte = new List<DictionaryEntry>();
                for (int i = 24; i <= 120; i++)
                {
                    dte.Add(new DictionaryEntry(i.ToString(), (i * 5).ToString()));
                }
                cmb.DataSource = dte;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Keys 0 to 20 are displayed in steps of 30, from 0 to 600.
        /// </summary>
        internal static void ConstructCallKeepTime(ComboBox cmb)
        {
            try
            {
                SRadio radioCfg = MainFrm.CurrRadio;

                List<DictionaryEntry> dte = new List<DictionaryEntry>();
                for (int i = 0; i <= 20; i++)
                {
                    dte.Add(new DictionaryEntry(i.ToString(), (i * 30).ToString()));
                }
                cmb.DataSource = dte;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex)
            {
                Glob.PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Selects the first item when nothing is selected. On an empty box, setting index 0 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void CheckComboxNullSelection(ComboBox cmb)
        {
            if (cmb.SelectedIndex == -1)
            {
                cmb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Applies the same fallback to each box in turn.
        /// </summary>
        public static void CheckComboxexNullSelection(params ComboBox[] cmbArray)
        {
            for (int i = 0; i < cmbArray.Length; i++)
            {
                if (cmbArray[i].SelectedIndex == -1)
                {
                    cmbArray[i].SelectedIndex = 0;
                }
            }
        }

        #endregion /*Method*/

        /// <summary>
        /// 获取匹配自己本地化的字符
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string GetString(string title)
        {
            // The ResourceManager is built once and cached. The thread cultures are reset only
            // when they are not the exact s_Cultrue instance. The lookup also passes s_Cultrue
            // explicitly, and a missing key gives null.
            if (s_ResMgr == null)
            {
                s_ResMgr = new ResourceManager("ZENTANIX.UText", typeof(UText).Assembly);
            }
            if (Thread.CurrentThread.CurrentUICulture != s_Cultrue)
            {
                Thread.CurrentThread.CurrentCulture =
                Thread.CurrentThread.CurrentUICulture = s_Cultrue;
            }

            return s_ResMgr.GetString(title, s_Cultrue);
        }

        /// <summary>
        /// An offset and length of both zero mean the whole buffer, so this call cannot return an
        /// empty slice starting at 0.
        /// </summary>
        public static string GetAsciiString(byte[] buffer, int offset = 0, int length = 0)
        {
            if (offset == 0 && length == 0)
            {
                return Encoding.ASCII.GetString(buffer);
            }
            else
            {
                return Encoding.ASCII.GetString(buffer, offset, length);
            }
        }
        /// <summary>
        /// Uses the same whole-buffer rule as GetAsciiString, but decodes with the cached GB2312
        /// encoding.
        /// </summary>
        public static string GetGB2312String(byte[] buffer, int offset = 0, int length = 0)
        {
            if (offset == 0 && length == 0)
            {
                return _gb2312.GetString(buffer);
            }
            else
            {
                return _gb2312.GetString(buffer, offset, length);
            }
        }

        /// <summary>
        /// Returns the localised on or off text for the flag.
        /// </summary>
        public static string GetBool2String(bool blValue)
        {
            if (!blValue)
            {
                return Glob.GetString("WM_OFF");
            }
            return Glob.GetString("WM_ON");
        }
    }
}
