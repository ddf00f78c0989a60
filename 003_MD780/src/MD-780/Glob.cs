/*
 * Static helpers shared by the radio-programming UI. They cover culture-aware string lookup, combo
 * boxes filled from MainFrm.CurrRadio, finding and replacing channels, contacts and alarm systems
 * inside an SRadio, and snapping frequencies onto 5000- or 6250-unit steps. The static constructor
 * loads the ComboxUtil behind Comb, fixes the culture that GetString uses, and subscribes to
 * m_LangMnt so a language change swaps that culture for later lookups. SetFreqType records the
 * active FreqRangeType, which the one-argument AdjustFreqValue and HandleFrequency read through
 * the single FreqFormatter instance. Channels are held as raw bytes, so each lookup decodes an
 * entry into SAnalogChannel or SDigitalChannel before comparing ChannelNo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using JCommon;
using System.IO;

using ZENTANIX.Dal;
using ZENTANIX.Pol;
using ZENTANIX.Pol.Internal;
using System.Windows.Forms.Components;
using System.Core.Commons;
using System.Text.RegularExpressions;

namespace ZENTANIX
{
    internal static class Glob
    {
        /// <summary>
        /// Step sizes in the scaled units that frequency rounding works in; FreqFormatter declares
        /// its own constants with the same values, and its rounding reads those.
        /// </summary>
        private const int FREQ_TIME1 = 5000;
        private const int FREQ_TIME2 = 6250;

        /// <summary>
        /// These bounds match the default F400T470 range held in s_FreqType.
        /// </summary>
        public const float FREQ_MAX = 470;
        public const float FREQ_MIN = 400;

        /// <summary>
        /// Set by HookMsgHandler and called by Print(object); while it is null, Print drops the
        /// text.
        /// </summary>
        private static TaskParamHander s_MsgHandler = null;
        /// <summary>
        /// Set by HookMsgHandler2 and read by PrintMsg, which also receives the exception text
        /// caught by the combo builders.
        /// </summary>
        private static DelMsgHandle s_MsgHandler2 = null;

        /// <summary>
        /// Target of ShowHelp; only the last handler passed to HookUrlHandler is held.
        /// </summary>
        private static DelUrlVisitHandle s_UrlHandler = null;

        public static readonly string ADMIN_PWD = "ADMIN_PASSWORD";     /* 管理员密码*/

        /// <summary>
        /// Stays null if the first XML load fails, because the exception is swallowed; Comb then
        /// returns null, and UpdateCombobox and the builders that read the old selection outside
        /// their try throw.
        /// </summary>
        private static ComboxUtil s_Cmb = null;

        /// <summary>
        /// Active range for the one-argument AdjustFreqValue and HandleFrequency; changed only
        /// through SetFreqType.
        /// </summary>
        private static FreqRangeType s_FreqType = FreqRangeType.F400T470;

        /// <summary>
        /// Named change channels shared between views; m_LangMnt is subscribed in the static
        /// constructor and m_FreqRangeMnt is passed the new range name by SetFreqType.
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

        /// <summary>
        /// Returns whichever ComboxUtil the static constructor or ReloadResource loaded last, or
        /// null if loading failed.
        /// </summary>
        public static ComboxUtil Comb
        {
            get { return s_Cmb; }
        }

        /// <summary>
        /// Runs once before Glob is first used. Static field initializers, including s_Cultrue =
        /// null further down, run before this body, so the culture set here is kept.
        /// </summary>
        static Glob()
        {
            try
            {
                // Loads the zh-CN item list by default; ReloadResource can swap it later, and any
                // failure here is ignored.
                s_Cmb = new ComboxUtil(Application.StartupPath + "\\Comb_zh-CN.xml");
            }
            catch (Exception)
            {
                
            }           

            // MainFrm.UICulture must hold a valid culture name at this point, or CultureInfo
            // throws and the type initializer fails.
            s_Cultrue = new CultureInfo(MainFrm.UICulture);
            // Each language change rebuilds s_Cultrue from the element's text, so the next
            // GetString switches the thread culture and looks up strings in that language.
            m_LangMnt.ViewElementChanged += delegate(object o, ViewElementChangedEventArgs e)
            {
                s_Cultrue = new CultureInfo(e.Element.ToString());
            };
        }

        // Reload internal combobox using user's configuration
        public static void ReloadResource(string resType)
        {
            try
            {
                // resType is spliced into the file name, so "en-US" loads Comb_en-US.xml; if
                // loading throws, the assignment never happens and the previous s_Cmb stays in
                // place.
                s_Cmb = new ComboxUtil(Application.StartupPath + "\\Comb_" + resType + ".xml");
            }
            catch (Exception)
            { 

            }
        }

        #region " Utils"
        /// <summary>
        /// Returns a new array of exactly formatLen bytes: shorter input is zero-padded at the end
        /// and longer input is cut. For example, three bytes with formatLen 5 give those three
        /// bytes then two zeros, and eight bytes with formatLen 4 give the first four.
        /// </summary>
        public static byte[] ConvertBytesArray(byte[] inputArray, int formatLen)
        {
            byte[] retbuff = new byte[formatLen];
            if (inputArray.Length <= retbuff.Length)
            {
                Array.Copy(inputArray, 0, retbuff, 0, inputArray.Length);
            }
            else
            {
                Array.Copy(inputArray, 0, retbuff, 0, formatLen);
            }

            return retbuff;
        }

        /// <summary>
        /// Values outside Minimum..Maximum fall back to Minimum rather than the nearest bound, so
        /// on a 0..100 control the value 150 becomes 0.
        /// </summary>
        public static void AssignNumericValue(NumericUpDown nupd, decimal value)
        {
            if (value >= nupd.Minimum && value <= nupd.Maximum)
            {
                nupd.Value = value;
            }
            else
            {
                nupd.Value = nupd.Minimum;
            }
        }

        /// <summary>
        /// Unlike GetString, this sets both thread cultures from MainFrm.UICulture on every call
        /// and builds a new ResourceManager each time, then looks the key up in the current UI
        /// culture; s_Cultrue plays no part.
        /// </summary>
        public static string GetResString(string key)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(MainFrm.UICulture);
            System.Threading.Thread.CurrentThread.CurrentUICulture =
                                                    new CultureInfo(MainFrm.UICulture);

            System.Resources.ResourceManager rm =
                               new System.Resources.ResourceManager(@"ZENTANIX.UText", typeof(UText).Assembly);
            return rm.GetString(key);
        }

        /// <summary>
        /// type must be the exact, case-sensitive name of a FreqRangeType member; an unknown name
        /// throws inside the try, leaving s_FreqType unchanged and m_FreqRangeMnt uninformed.
        /// </summary>
        public static void SetFreqType(string type)
        {
            try
            {
                s_FreqType = (FreqRangeType)Enum.Parse(s_FreqType.GetType(), type);
                // Reached only after the parse succeeded, so observers get the name that
                // s_FreqType now holds.
                m_FreqRangeMnt.DoChange(type);
            }
            catch (Exception)
            {

            }
        }

        #endregion

        /// <summary>
        /// Reads the first eight bytes as one Int64 in the platform's byte order, so the buffer
        /// needs at least eight bytes. Hex is written without leading zeros, and a set top bit
        /// yields all sixteen digits of the negative value; EncrypCodeStringToBytes reverses the
        /// conversion.
        /// </summary>
        public static String EncryptCodeBytesToHexString(byte[] buffer)
        {
            long retValue = BitConverter.ToInt64(buffer, 0);
            return retValue.ToString("X");
        }

        /// <summary>
        /// Parses up to sixteen hex digits as an unsigned 64-bit value and returns its eight bytes
        /// in platform order; non-hex text or a value beyond 64 bits throws. On a little-endian
        /// machine "1F" yields 0x1F followed by seven zero bytes.
        /// </summary>
        public static byte[] EncrypCodeStringToBytes(String code)
        {
            ulong nValue = 0;
            nValue = Convert.ToUInt64(code, 16);

            byte[] buffer = BitConverter.GetBytes(nValue);
            return buffer;      // Just return the bytes Array
        }

        /// <summary>
        /// Replaces any earlier handler; only one is held at a time.
        /// </summary>
        public static void HookMsgHandler(TaskParamHander msgHandler)
        {
            s_MsgHandler = msgHandler;
        }

        /* 
         * 
         * Use DelMsgHandle hander to print message to main status bar.
         * Sometimes we should let messange be shown ontop of as a pop-showed dailog.
         * Let Developer have a option to hookup their own message printor.
         * 
         */
        public static void HookMsgHandler2(DelMsgHandle handler)
        {
            s_MsgHandler2 = handler;
        }

        public static void HookUrlHandler(DelUrlVisitHandle handler)
        {
            s_UrlHandler = handler;
        }

        /// <summary>
        /// Forwards obj.ToString() to the HookMsgHandler target; a null obj throws only when a
        /// handler is hooked, since ToString is reached only then.
        /// </summary>
        public static void Print(object obj)
        {
            if (null != s_MsgHandler)
                s_MsgHandler(obj.ToString());
        }

        /// <summary>
        /// Ignores the hooked handlers and always shows an InfoDailog, passing result to
        /// SetMsgColor.
        /// </summary>
        public static void Print(object obj, bool result)
        {
            InfoDailog infoDlg = new InfoDailog();
            infoDlg.SetMsg(obj.ToString());
            infoDlg.SetMsgColor(result);
            InfoDailog.Show(infoDlg);
        }

        /// <summary>
        /// Picks the setup language from the *.dat files in the working directory. Each file is
        /// read whole and searched first as ASCII for the engBytes marker, then as GB2312 text for
        /// the chiBytes marker. The first file holding either marker decides, the engBytes check
        /// wins within one file, and with no files or no marker the result is en-US.
        /// </summary>
        internal static string GetSetupLangs()
        {
            byte[] chiBytes = Convert.FromBase64String("Y2hpbmVzZQ==");
            byte[] engBytes = Convert.FromBase64String("ZW5nbGlzaA==");

            string[] fileArrary = Directory.GetFiles(Environment.CurrentDirectory,
                                                     "*.dat", SearchOption.TopDirectoryOnly);
            foreach (string dat in fileArrary)
            {
                using (Stream datStream = File.Open(dat, FileMode.Open))
                {
                    byte[] obj = new byte[datStream.Length];
                    datStream.Read(obj, 0, obj.Length);

                    if (-1 != System.Text.Encoding.ASCII.GetString(obj).IndexOf(Encoding.ASCII.GetString(engBytes)))
                        return "en-US";
                    if (-1 != System.Text.Encoding.GetEncoding("GB2312").GetString(obj).IndexOf(Encoding.ASCII.GetString(chiBytes)))
                        return "zh-CN";
                }
            }

            return "en-US";
        }

        /// <summary>
        /// Sends the text and a success flag to the HookMsgHandler2 target; nothing happens when
        /// none is hooked.
        /// </summary>
        public static void PrintMsg(string msg, bool result)
        {
            if (null != s_MsgHandler2)
            {
                s_MsgHandler2(msg, result);
            }
        }

        /// <summary>
        /// Hands the topic title to the hooked URL handler; without one the request is dropped.
        /// </summary>
        public static void ShowHelp(string title)
        {
            if (null != s_UrlHandler)
            {
                s_UrlHandler(title);
            }
        }

        /// <summary>
        /// Bounds that FreqFormatter.Initialize fills from the enum names, in the same unit as
        /// those names, for example 400 and 470.
        /// </summary>
        public class ChannelFreqRange
        {
            public float Min { get; set; }
            public float Max { get; set; }
        }

        /// <summary>
        /// Each name encodes its bounds as F, three digits, T, three digits, which
        /// FreqFormatter.Initialize parses. Its loop walks from F400T470 to F136T174 by underlying
        /// value, so a new member is picked up only if it falls inside that span and matches the
        /// pattern.
        /// </summary>
        public enum FreqRangeType
        { 
            F400T470,
            F400T480,
            F220T260,
            F136T174
        }

        /// <summary>
        /// 自动频率调校
        /// </summary>
        /// <returns></returns>
        [Obsolete("This method is obsolete, please use FreqFormatter static method instead of.")]
        public static double HandleFrequency(double freq)
        {
            // Uses the shared formatter and the range last set by SetFreqType.
            return FreqFormatter.Create().AdjustFreqValue(freq);
        }

        #region "Channel & Zone converting methos"
        /// <summary>
        /// Decodes raw bytes into the analog layout without checking the entry's channel type.
        /// </summary>
        public static SAnalogChannel ConvertToAnaChannel(byte[] buffer)
        {
            SAnalogChannel channel = (SAnalogChannel)BytesConverter.BytesToStuct(buffer, typeof(SAnalogChannel));
            return channel;
        }

        /// <summary>
        /// Decodes raw bytes into the digital layout without checking the entry's channel type.
        /// </summary>
        public static SDigitalChannel ConvertToDigChannel(byte[] buffer)
        {
            SDigitalChannel channel = (SDigitalChannel)BytesConverter.BytesToStuct(buffer, typeof(SDigitalChannel));
            return channel;
        }

        /// <summary>
        /// Finds a zone whose ZoneNo equals zoneNum, decodes each channel by its own type, and
        /// returns the first whose ChannelNo equals chanNum. When nothing matches, a fresh default
        /// Channel is returned instead of null.
        /// </summary>
        public static Channel GetChannel(SZoneList zoneList, int zoneNum, int chanNum)
        {
            Channel channel = new Channel();

            for (int i = 0; i < zoneList.Zones.Length; i++)
            {
                if (zoneList.Zones[i].ZoneNo == zoneNum)
                {
                    // The break leaves the zone loop as well, so a matching zone without channels
                    // ends the whole search.
                    if (zoneList.Zones[i].Channels == null)
                    {
                        break;
                    }

                    Channel[] chns = zoneList.Zones[i].Channels;
                    for (int j = 0; j < chns.Length; j++)
                    {
                        if (chns[j].GetChannelType() == ChannelType.ANALOG)
                        {
                            SAnalogChannel chnn = (SAnalogChannel)BytesConverter.BytesToStuct(chns[j].ChanDatas, typeof(SAnalogChannel));
                            if (chnn.ChannelNo == chanNum)
                            {
                                return chns[j];
                            }
                        }
                        else
                        {
                            SDigitalChannel chnn = (SDigitalChannel)BytesConverter.BytesToStuct(chns[j].ChanDatas, typeof(SDigitalChannel));
                            if (chnn.ChannelNo == chanNum)
                            {
                                return chns[j];
                            }
                        }
                    }
                }
            }

            return channel;
        }

        /// <summary>
        /// Same search as GetChannel but returns the alias; an empty string comes back when the
        /// zone, its channels or the number are not found.
        /// </summary>
        public static String GetChannelName(SZoneList zoneList, int zoneNum, int chanNum)
        {
            String chnlName = "";
            for (int i = 0; i < zoneList.Zones.Length; i++)
            {
                if (zoneList.Zones[i].ZoneNo == zoneNum)
                {
                    if (zoneList.Zones[i].Channels == null)
                    {
                        break;
                    }

                    Channel[] chns = zoneList.Zones[i].Channels;
                    for (int j = 0; j < chns.Length; j++)
                    {
                        if (chns[j].GetChannelType() == ChannelType.ANALOG)
                        {
                            SAnalogChannel chnn = (SAnalogChannel)BytesConverter.BytesToStuct(chns[j].ChanDatas, typeof(SAnalogChannel));
                            if (chnn.ChannelNo == chanNum)
                            {
                                return chnn.ChannelAlias;
                            }
                        }
                        else
                        {
                            SDigitalChannel chnn = (SDigitalChannel)BytesConverter.BytesToStuct(chns[j].ChanDatas, typeof(SDigitalChannel));
                            if (chnn.ChannelNo == chanNum)
                            {
                                return chnn.ChannelAlias;
                            }
                        }
                    }
                }
            }

            return chnlName;
        }

        /// <summary>
        /// Counts leading channels whose ChannelNo lies in 1..16 and stops at the first outside
        /// that range, so numbers 1, 2, 0, 3 count as 2. The zone must have a channel array.
        /// </summary>
        public static int GetChannelCount(SZone zone)
        {
            int count = 0;
            for (int i = 0; i < zone.Channels.Length; i++)
            {
                if (zone.Channels[i].GetChannelType() == ChannelType.ANALOG)
                {
                    SAnalogChannel chnn = (SAnalogChannel)BytesConverter.BytesToStuct(zone.Channels[i].ChanDatas, typeof(SAnalogChannel));
                    if (chnn.ChannelNo <= 0 || chnn.ChannelNo > 16)
                        break;
                    count++;
                }
                else
                {
                    SDigitalChannel chnn = (SDigitalChannel)BytesConverter.BytesToStuct(zone.Channels[i].ChanDatas, typeof(SDigitalChannel));
                    if (chnn.ChannelNo <= 0 || chnn.ChannelNo > 16)
                        break;
                    count++;
                }
            }

            return count;
        }

        #endregion

        #region "StoreXXXXX"
        /// <summary>
        /// Overwrites the first entry with the same CttIndex; if none matches, the contact is not
        /// added and radio comes back unchanged.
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
        /// Finds the zone with zn's number, skipping zones numbered 0, decodes every channel in it
        /// as analog, and replaces the first whose ChannelNo matches with the serialized channel.
        /// The break ends only the channel loop, so later zones are still checked.
        /// </summary>
        public static SRadio StoreChannel(SRadio radio, ref SZone zn, SAnalogChannel channel)
        {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (radio.ZoneList.Zones[i].ZoneNo != 0)
                {
                    if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                    {
                        /*
                         * Don't use this way to assignment, in fact the zn variable must be same with
                         * radio.ZoneList.Zones[i] element.
                         */
                        for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                        {
                            SAnalogChannel chn =
                                (SAnalogChannel)BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SAnalogChannel));

                            if (chn.ChannelNo == channel.ChannelNo)
                            {
                                // The chained assignment puts the same serialized array at index j
                                // in both zn and the radio's zone.
                                zn.Channels[j].ChanDatas = radio.ZoneList.Zones[i].Channels[j].ChanDatas =
                                                                        BytesConverter.StructToBytes(channel);
                                break;
                            }
                        }
                    }
                }
            }
            return radio;
        }

        /// <summary>
        /// Unlike the analog overload, zone number 0 is not skipped, and a zone without channels
        /// first gets a 16-slot array. Slots with null data are skipped, and each other slot is
        /// decoded as digital before ChannelNo is compared.
        /// </summary>
        public static SRadio StoreChannel(SRadio radio, ref SZone zn, SDigitalChannel channel)
        {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                {
                    if (radio.ZoneList.Zones[i].Channels == null)
                        radio.ZoneList.Zones[i].Channels = new Channel[16];

                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        if (radio.ZoneList.Zones[i].Channels[j].ChanDatas == null)
                            continue;

                        SDigitalChannel chn =
                            (SDigitalChannel)BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SDigitalChannel));

                        if (chn.ChannelNo == channel.ChannelNo)
                        {
                            zn.Channels[j].ChanDatas = radio.ZoneList.Zones[i].Channels[j].ChanDatas =
                                                                    BytesConverter.StructToBytes(channel);
                            break;
                        }
                    }
                }
            }
            return radio;
        }

        /// <summary>
        /// Matches on the first raw byte of each channel's data rather than a decoded field. The
        /// match is removed, later entries move up one slot, and an empty Channel(null) is
        /// appended, so the length stays the same: deleting the second of 16 puts the old third in
        /// slot two and leaves slot sixteen empty.
        /// </summary>
        public static SRadio DelChannel(SRadio radio, ref SZone zn, int chIndex)
        {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
            {
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo)
                {
                    if (radio.ZoneList.Zones[i].Channels == null)
                    {
                        radio.ZoneList.Zones[i].Channels = new Channel[16];
                    }

                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        if (radio.ZoneList.Zones[i].Channels[j].ChanDatas == null)
                            continue;

                        if (radio.ZoneList.Zones[i].Channels[j].ChanDatas[0] == chIndex)
                        {
                            List<Channel> chlist = new List<Channel>();
                            chlist.AddRange(radio.ZoneList.Zones[i].Channels);
                            chlist.RemoveAt(j);
                            chlist.Add(new Channel(null));

                            radio.ZoneList.Zones[i].Channels = chlist.ToArray();
                            // A second ToArray gives zn its own array with the same entries,
                            // separate from the radio's array.
                            zn.Channels = chlist.ToArray();
                            break;
                        }
                    }
                }
            }

            return radio;
        }

        /// <summary>
        /// Replaces the first alarm system whose UrgMsg id equals the new one's; ConstructUrgSys
        /// uses that same id as its combo key.
        /// </summary>
        public static SRadio StoreUrgAlarm(SRadio radio, SAlarmSys alarmSys)
        {
            for (int i = 0; i < radio.AlarmSys.Length; i++)
            {
                if (alarmSys.GetAlarmAndID(EmAlarmAndID.UrgMsg) ==
                        radio.AlarmSys[i].GetAlarmAndID(EmAlarmAndID.UrgMsg))
                {
                    radio.AlarmSys[i] = alarmSys;
                    break;
                }
            }

            return radio;
        }
        #endregion

        /// <summary>
        /// Rebuilds each combo from the resource key at the same position and restores the key that
        /// was selected before. Null arrays, or arrays of different length, are ignored.
        /// </summary>
        public static void UpdateCombobox(ComboBox[] comboxes, string[] resKey)
        {
            if (null == comboxes || null == resKey)
                return;
            if (comboxes.Length != resKey.Length)
                return;
            string selvalue = "";
            for (int i = 0; i < comboxes.Length; i++)
            {
                // Read before ConstructCombox, which replaces the items and with them the
                // selection.
                selvalue = Comb.GetSelectedValue(comboxes[i]);

                Comb.ConstructCombox(
                        comboxes[i],
                        resKey[i],
                        false);

                Comb.SetSelectedItem(
                    comboxes[i],
                    ComboxUtil.ComboFieldType.KeyField,
                    selvalue);
            }
        }

        /// <summary>
        /// Codes 1 and 4, 2 and 5, and 3 and 6 share one localized label per pair; 7 to 0x0A return
        /// fixed English text, 0x0B is localized, and any other code gives an empty string.
        /// </summary>
        public static String ConvertContactType(byte contactType)
        {
            string ret = "";
            switch (contactType)
            {
                case 0x01:
                case 0x04:
                    ret = Glob.GetString("UI_GCall");
                    break;
                case 0x02:
                case 0x05:
                    ret = Glob.GetString("UI_PCall");
                    break;
                case 0x03:
                case 0x06:
                    ret = Glob.GetString("UI_ACall");
                    break;
                case 0x07:
                    ret = "Call without address";
                    break;
                case 0x08:
                    ret = "RawData";
                    break;
                case 0x09:
                    ret = "Define Data";
                    break;
                case 0x0A:
                    ret = "SPDATA";
                    break;
                case 0x0B:
                    ret = GetString("UI_DoublePlex");
                    break;
            }

            return ret;
        }

        #region "Construct combox & request for selected direction!"
          
        /// <summary>
        /// Lists None under key "0", then one template per PttDTMF entry with key i+1, stopping at
        /// the first entry whose DualToneIndex is 0 or 0xFF, so entries after such a gap are never
        /// offered. The previous selection is restored by key, and errors go to PrintMsg.
        /// </summary>
        internal static void ConstructPttIDList(ComboBox cmb)
        {
            // Runs outside the try, so a failure reading the selection reaches the caller instead
            // of PrintMsg.
            string selvalue = Comb.GetSelectedValue(cmb);
            try
            {
                SRadio radio = MainFrm.CurrRadio;

                List<DictionaryEntry> list = new List<DictionaryEntry>();
                list.Add(new DictionaryEntry("0", "None"));
                for (int i = 0; i < radio.PttDTMF.Length; i++)
                {
                    if (0 == radio.PttDTMF[i].DualToneIndex || 0xFF == radio.PttDTMF[i].DualToneIndex)
                        break;
                    list.Add(new DictionaryEntry(i + 1, "PttID Template" + (i + 1)));
                }

                cmb.DataSource = list;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";

                Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.KeyField, selvalue);
            }
            catch (Exception ex)
            {
                PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Named scan lists are listed with their 1-based position as key, and unnamed ones are
        /// skipped without renumbering: names in slots 0 and 2 give keys 1 and 3.
        /// </summary>
        internal static void ConstructScanList(ComboBox cmb)
        {
            string selvalue = Comb.GetSelectedValue(cmb);
            try
            {
                SRadio radio = MainFrm.CurrRadio;

                List<DictionaryEntry> list = new List<DictionaryEntry>();
                list.Add(new DictionaryEntry("0", "None"));
                for (int i = 0; i < radio.ScanList.Length; i++)
                {
                    if (!string.IsNullOrEmpty(radio.ScanList[i].ScanName))
                        list.Add(new DictionaryEntry(i + 1, radio.ScanList[i].ScanName));
                }

                cmb.DataSource = list;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";

                Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.KeyField, selvalue);
            }
            catch (Exception ex)
            {
                PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// zoneIndex is an array index into Zones, not a ZoneNo. Keys are each channel's own
        /// ChannelNo, and entries numbered 0 are left out. Any exception quietly stops the loop,
        /// the entries collected so far (at least None) are still bound, and no earlier selection
        /// is restored.
        /// </summary>
        internal static void ConstructChannels(ComboBox cmb, int zoneIndex)
        {
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("0", "None"));

            try
            {
                SRadio radio = MainFrm.CurrRadio;
                for (int i = 0; i < radio.ZoneList.Zones[zoneIndex].Channels.Length; i++)
                {
                    if (radio.ZoneList.Zones[zoneIndex].Channels[i].GetChannelType() == ChannelType.DIGITAL)
                    {
                        SDigitalChannel channel = (SDigitalChannel)BytesConverter.BytesToStuct(
                                                        radio.ZoneList.Zones[zoneIndex].Channels[i].ChanDatas, 
                                                        typeof(SDigitalChannel));
                        if (channel.ChannelNo != 0)
                        {
                            list.Add(new DictionaryEntry(channel.ChannelNo, channel.ChannelAlias));
                        }
                    }
                    else
                    {
                        SAnalogChannel channel = (SAnalogChannel)BytesConverter.BytesToStuct(
                                                        radio.ZoneList.Zones[zoneIndex].Channels[i].ChanDatas,
                                                        typeof(SAnalogChannel));
                        if (channel.ChannelNo != 0)
                        {
                            list.Add(new DictionaryEntry(channel.ChannelNo, channel.ChannelAlias));
                        }
                    }
                }
            }
            catch (Exception)
            {
                /*  
                 * No message printed! 
                 */
            }
            
            cmb.DataSource = list;
            cmb.DisplayMember = "value";
            cmb.ValueMember = "key";
        }

        /// <summary>
        /// Lists zones in order with 1-based keys and stops at the first zone with no channel array
        /// or no name, so zones after such a gap are not offered.
        /// </summary>
        internal static void ConstructZones(ComboBox cmb)
        {
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("0", "None"));

            try
            {
                SRadio radio = MainFrm.CurrRadio;
                for (int i = 0; i < radio.ZoneList.Zones.Length; i++)
                {
                    if (radio.ZoneList.Zones[i].Channels == null ||string.IsNullOrEmpty(radio.ZoneList.Zones[i].ZoneName))
                    {
                        break;
                    }

                    list.Add(new DictionaryEntry(i + 1, radio.ZoneList.Zones[i].ZoneName));
                }
            }
            catch (Exception)
            {
                /*  
                * No message printed! 
                */
            }

            cmb.DataSource = list;
            cmb.DisplayMember = "value";
            cmb.ValueMember = "key";
        }

        /// <summary>
        /// Keys are each named alarm system's UrgMsg id rather than its position, the same value
        /// StoreUrgAlarm matches on.
        /// </summary>
        internal static void ConstructUrgSys(ComboBox cmb)
        {
            string selvalue = Comb.GetSelectedValue(cmb);
            try
            {
                SRadio radio = MainFrm.CurrRadio;

                List<DictionaryEntry> list = new List<DictionaryEntry>();
                list.Add(new DictionaryEntry("0", "None"));
                for (int i = 0; i < radio.AlarmSys.Length; i++)
                {
                    if (!string.IsNullOrEmpty(radio.AlarmSys[i].SysName))
                        list.Add(new DictionaryEntry(radio.AlarmSys[i].GetAlarmAndID(EmAlarmAndID.UrgMsg), radio.AlarmSys[i].SysName));
                }

                cmb.DataSource = list;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";

                Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.KeyField, selvalue);
            }
            catch (Exception ex)
            {
                PrintMsg(ex.Message, false);
            }
        }

        /*
         * TOT time, (n-1)*10 Sec
         */
        internal static void ConstructTOTTime(ComboBox cmb)
        {
            try
            {
                // Key n shows n*10: key 3 shows 30 and key 50 shows 500; keys 1 and 2 are absent,
                // and "0" is None.
                List<DictionaryEntry> list = new List<DictionaryEntry>();
                list.Add(new DictionaryEntry("0", "None"));
                for (int i = 3; i <= 50; i++)
                {
                    list.Add(new DictionaryEntry(i.ToString(), (i * 10).ToString()));
                }

                cmb.DataSource = list;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex)
            {
                PrintMsg(ex.Message, false);
            }
        }

        /*
         * PAGING \ GROUP CALL Keep Time, unit 0.5 (n-1)*500ms SEC
         */
        internal static void ConstructPGcallKeepTime(ComboBox cmb)
        {
            try
            {
                // Keys 0 to 14 show 0 to 7000 in steps of 500; there is no separate None entry, so
                // key 0 shows 0.
                List<DictionaryEntry> list = new List<DictionaryEntry>();
                
                for (int i = 0; i <= 14; i++)
                {
                    list.Add(new DictionaryEntry(i.ToString(), (i * 500).ToString()));
                }

                cmb.DataSource = list;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex)
            {
                PrintMsg(ex.Message, false);
            }
        }

        /*
         * DMR Activate WaitTime, unit 5s, (n-1)*5  SEC
         */
        internal static void ConstructDMRActivateWaitTime(ComboBox cmb)
        {
            try
            {
                // Keys 24 to 120 show 120 to 600 in steps of 5.
                List<DictionaryEntry> list = new List<DictionaryEntry>();

                for (int i = 24; i <= 120; i++)
                {
                    list.Add(new DictionaryEntry(i.ToString(), (i * 5).ToString()));
                }

                cmb.DataSource = list;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex)
            {
                PrintMsg(ex.Message, false);
            }
        }

        /*
         *  OACSU Wait time, unit(5s (n-1)*5)
         */
        internal static void ConstructOACSUWaitTime(ComboBox cmb)
        {
            try
            {
                // Same 24..120 key range and 5-step display as ConstructDMRActivateWaitTime.
                List<DictionaryEntry> list = new List<DictionaryEntry>();

                for (int i = 24; i <= 120; i++)
                {
                    list.Add(new DictionaryEntry(i.ToString(), (i * 5).ToString()));
                }

                cmb.DataSource = list;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex)
            {
                PrintMsg(ex.Message, false);
            }
        }

        /*
         * Call keep time unit 30 Second, (n-1)*30
         */
        internal static void ConstructCallKeepTime(ComboBox cmb)
        {
            try
            {
                SRadio radio = MainFrm.CurrRadio;

                List<DictionaryEntry> list = new List<DictionaryEntry>();
                // Keys 0 to 20 show 0 to 600 in steps of 30.
                for (int i = 0; i <= 20; i++)
                {
                    list.Add(new DictionaryEntry(i.ToString(), (i * 30).ToString()));
                }

                cmb.DataSource = list;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex)
            {
                PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Selects the first item when nothing is selected; on an empty combo, setting index 0
        /// throws.
        /// </summary>
        public static void CheckComboxNullSelection(ComboBox cmb)
        {
            if (cmb.SelectedIndex == -1)
            {
                cmb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Applies the same rule to each combo in order.
        /// </summary>
        public static void CheckComboxexNullSelection(ComboBox[] cmbArray)
        {
            for (int i = 0; i < cmbArray.Length; i++)
            {
                if (cmbArray[i].SelectedIndex == -1)
                {
                    cmbArray[i].SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region "関する Culture メソッド"

        /// <summary>
        /// Culture that GetString looks strings up in; set by the static constructor and replaced
        /// on each language change.
        /// </summary>
        static CultureInfo s_Cultrue = null;

        /// <summary>
        /// Created on the first GetString call and reused afterwards.
        /// </summary>
        private static System.Resources.ResourceManager s_ResMgr = null;

        /// <summary>
        /// Passes s_Cultrue to the lookup explicitly, so the result follows the last language
        /// change whatever the thread culture is. The check compares CultureInfo references, so an
        /// equal culture held as another instance also triggers the reassignment of both thread
        /// cultures.
        /// </summary>
        public static string GetString(string title)
        {
            if (null == s_ResMgr)
            {
                s_ResMgr = new System.Resources.ResourceManager(@"ZENTANIX.UText", typeof(UText).Assembly);
            }

            if (Thread.CurrentThread.CurrentUICulture != s_Cultrue)
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = 
                    System.Threading.Thread.CurrentThread.CurrentUICulture = s_Cultrue;
            }

            return s_ResMgr.GetString(title, s_Cultrue);
        }
        #endregion

        /// <summary>
        /// Maps each FreqRangeType to its parsed bounds and snaps frequencies onto multiples of
        /// 5000 or 6250 after scaling them by one million. One instance is shared through Create.
        /// </summary>
        public sealed class FreqFormatter : Dictionary<FreqRangeType, ChannelFreqRange>
        {
            private const int FREQ_TIME1 = 5000;
            private const int FREQ_TIME2 = 6250;

            /// <summary>
            /// FreqFormatter 为局部(片断)单件类
            /// </summary>
            private FreqFormatter()
            {
                Initialize();
            }

            /// <summary>
            /// Builds the instance on the first call; later calls return the same one.
            /// </summary>
            public static FreqFormatter Create()
            {
                if (null == s_fmt)
                    s_fmt = new FreqFormatter();
                return s_fmt;
            }

            private void Initialize()
            {
                Regex r = new Regex(@"F\d{3}T\d{3}", RegexOptions.IgnoreCase);
                for (FreqRangeType type = FreqRangeType.F400T470; type <= FreqRangeType.F136T174; type++)
                {
                    if (r.IsMatch(type.ToString()))
                    {
                        // A name such as F136T174 loses its leading F and splits on T into "136"
                        // and "174", stored as Min 136 and Max 174.
                        string[] retArray = type.ToString().Remove(0, 1).ToUpper().Split('T');
                        this.Add(type, new ChannelFreqRange()
                        {
                            Min = float.Parse(retArray[0]),
                            Max = float.Parse(retArray[1])
                        });
                    }
                }
            }

            /// <summary>
            /// 自动频率调校
            /// 
            /// 根据频率间隔是6.25的倍数还是5的倍数，判断选择6.25还是5进行整除，
            /// 然后根据余数是小于 定点+1/2间隔 还是大于 定点+1/2间隔，判定是用整除
            /// 的定点还是加上一个间隔作为调整后的定点。
            ///     经过这一通调整，所有频率均能够调整到5或6.25的倍数上去。
            /// </summary>
            /// <returns></returns>
            public double AdjustFreqValue(double freq)
            {
                // Uses s_FreqType, the range last set by SetFreqType.
                return AdjustFreqValue(s_FreqType, freq);
            }

            public double AdjustFreqValue(FreqRangeType freqType, double freq)
            {
                // A range missing from the map returns the input unchanged and unscaled.
                if (ContainsKey(freqType) == false)
                    return freq;

                ChannelFreqRange rang = this[freqType];
                // Scaling by one million lets the 5000 and 6250 steps be applied to whole-number
                // values; the result is scaled back at the end.
                freq *= 1000000;
                double max = rang.Max * 1000000;
                double min = rang.Min * 1000000;

                // Starts at min plus one 5000 step; this value is returned only if the try block
                // throws.
                double retVal = (min / FREQ_TIME1) * FREQ_TIME1 + FREQ_TIME1;
                try
                {
                    if (freq < min)        /* 当所设定的频率小于允许的最小频率时 */
                    {
                        // Values below range snap to the first 5000 step above min: with F400T470,
                        // anything under 400 becomes 400.005.
                        freq = (1 + (int)(min / FREQ_TIME1)) * FREQ_TIME1;
                    }
                    else if (freq >= max)  /* 当所设定的频率不小于允许的最大频率时 */
                    {
                        // Values at or above max become one 5000 step below max: 469.995 for
                        // F400T470.
                        freq = max - FREQ_TIME1;
                    }

                    // A value already on either grid is kept. Otherwise the smaller remainder
                    // picks the grid and the half step picks the direction: 400.0071 leaves about
                    // 2100 and 850, so the 6250 grid wins and 850 < 3125 rounds down to 400.00625.
                    double remind1 = freq % FREQ_TIME1;
                    double remind2 = freq % FREQ_TIME2;
                    if (0 == remind1)
                    {
                        retVal = freq;
                    }
                    else if (0 == remind2)
                    {
                        retVal = freq;
                    }
                    else if (remind1 <= remind2)
                    {
                        if (remind1 < FREQ_TIME1 / 2)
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
                        if (remind2 < FREQ_TIME2 / 2)
                        {
                            retVal = ((int)(freq / FREQ_TIME2)) * FREQ_TIME2;
                        }
                        else
                        {
                            // (int)freq / FREQ_TIME2 is integer division, giving the same whole
                            // step count as the round-down branch, and one step is then added to
                            // round up.
                            retVal = (1 + (int)freq / FREQ_TIME2) * FREQ_TIME2;
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Scales back to the unit the caller passed in.
                return retVal / 1000000;
            }

            /// <summary>
            /// Shared instance returned by Create.
            /// </summary>
            private static FreqFormatter s_fmt = null;
        } 
    }
}
