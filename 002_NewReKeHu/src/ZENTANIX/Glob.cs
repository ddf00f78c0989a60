/*
 * Static helpers for the radio programming UI, covering frequency range selection and snapping,
 * lookups and edits on the current radio's zones, channels, contacts and alarm systems, combobox
 * filling, localized strings and message routing. Most helpers read MainFrm.CurrRadio, while the
 * editing helpers take an SRadio, change it and return it so callers can keep the result. The
 * range in s_FreqType drives FreqFormatter.AdjustFreqValue through HandleFrequency; SetFreqType
 * changes it, re-snaps every channel's RX and TX frequency, then notifies m_FreqRangeMnt. Text
 * comes from the UText resources in the culture held by s_Cultrue, which follows m_LangMnt, and
 * combobox items come from a ComboxUtil loaded from a Comb_<culture>.xml file in the startup
 * folder. Print, PrintMsg and ShowHelp do nothing until a handler is hooked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using ZENTANIX.Dal;
using JCommon;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Collections;
using System.Windows.Forms.Components;
using ZENTANIX.UI.Dialog;
using System.IO;
using System.Text.RegularExpressions;
using System.Core.Commons;
namespace ZENTANIX {
    internal static class Glob {
        /// <summary>
        /// Step sizes in Hz used by AdjustFreqValue, which snaps a frequency to a multiple of 5000
        /// or of 6250, whichever lies nearer the input.
        /// </summary>
        private const int FREQ_TIME1 = 5000;
        private const int FREQ_TIME2 = 6250;
        /// <summary>
        /// Bounds used only by FrequencyLegal; they are fixed and do not follow the range chosen in
        /// s_FreqType.
        /// </summary>
        public const float FREQ_MAX = 470f;
        public const float FREQ_MIN = 400f;

        #region Public Field
        /// <summary>
        /// Callbacks stored by the Hook methods; while a callback is null, the matching Print,
        /// PrintMsg or ShowHelp call is silently dropped.
        /// </summary>
        private static TaskParamHander s_MsgHandler;
        private static DelMsgHandle s_MsgHandler2;
        private static DelUrlVisitHandle s_UrlHandler;
        public static readonly string ADMIN_PWD = "61235";
        public static bool ALLOW_WR_SERIAL;//允许串口读写
        public static bool ALLOW_CH_FREQ;//允许修改信道频率
        /// <summary>
        /// GB2312 codec exposed through the Encoding property; GetGroupName uses it to turn group
        /// name bytes into text.
        /// </summary>
        private static System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("GB2312");
        private static ComboxUtil s_Cmb;
        private static MainFrm startForm;
        /// <summary>
        /// Current frequency range, read by the one-argument AdjustFreqValue and changed only by
        /// SetFreqType.
        /// </summary>
        static FreqRangeType s_FreqType = FreqRangeType.F400T470;
        /// <summary>
        /// Created lazily on the first GetString call and reused after that.
        /// </summary>
        static ResourceManager s_ResMgr = null;
        /// <summary>
        /// Culture used by GetString; it starts from MainFrm.UICulture and is replaced whenever
        /// m_LangMnt reports a change.
        /// </summary>
        private static CultureInfo s_Cultrue;

        public static MainFrm StartForm {
            get { return Glob.startForm; }
            set { Glob.startForm = value; }
        } 
        /// <summary>
        /// Returns null if the static constructor failed to load the XML, so the combobox helpers
        /// that use it throw in that case.
        /// </summary>
        public static ComboxUtil Comb
        {
            get
            {
                return s_Cmb;
            }
        }

        public static System.Text.Encoding Encoding {
            get { return Glob.encoding; }
        }
        #endregion

        #region ViewMng Register
        /// <summary>
        /// Shared change channels, one per kind of view data. In this class only m_LangMnt is
        /// subscribed (in the static constructor) and only m_FreqRangeMnt is raised (in
        /// SetFreqType).
        /// </summary>
        public static ViewMng m_AnaCallMnt = new ViewMng(MngNodeType.AnaCall);//模拟通话组
        public static ViewMng m_DigCallMnt = new ViewMng(MngNodeType.DigCall);//数字通话组
        public static ViewMng m_AlamSysMnt = new ViewMng(MngNodeType.AlarmSys);//报警系统
        public static ViewMng m_AnalChaMnt = new ViewMng(MngNodeType.AnaCh);//模拟信道
        public static ViewMng m_DiglChaMnt = new ViewMng(MngNodeType.DigCh);//数字信道
        public static ViewMng m_DTMFCodeMnt = new ViewMng(MngNodeType.DtmfCode);//DTMF解码表
        public static ViewMng m_GrpListMnt = new ViewMng(MngNodeType.GroupList);//联系人群组
        public static ViewMng m_ScanMnt = new ViewMng(MngNodeType.ScanList);//扫描列表
        public static ViewMng m_PttTempMnt = new ViewMng(MngNodeType.PttTempMnt);//PTT数字对讲模板(发送编码)
        public static ViewMng m_ZoneMnt = new ViewMng(MngNodeType.ZoneMnt);//区域
        public static ViewMng m_MsgMnt = new ViewMng(MngNodeType.MsgMnt);//短信管理
        public static ViewMng m_LangMnt = new ViewMng(MngNodeType.LangMnt);//语言管理
        public static ViewMng m_ChEncrypt = new ViewMng(MngNodeType.ChannelEncrypt);//信道加密
        public static ViewMng m_FreqRangeMnt = new ViewMng(MngNodeType.FreqRangeChanged);//频率范围改变
        public static ViewMng StepEngneerMode = new ViewMng(MngNodeType.EngineerMode);//彩屏工程模式
        public static ViewMng TXFrequencyEnableMnt = new ViewMng(MngNodeType.TXFrequencyChanged);//发射频率修改
        public static ViewMng FrmClosed = new ViewMng(MngNodeType.FrmClosed);//关闭窗体
        #endregion

        #region Comobox 加载资源
        /// <summary>
        /// C# runs the static field initializers, including the ViewMng instances, before this
        /// body, so m_LangMnt already exists when it is subscribed below.
        /// </summary>
        static Glob() {
            try {
                string path = Application.StartupPath + "\\Comb_zh-CN.xml";
                // If loading throws, the exception is swallowed and s_Cmb stays null.
                s_Cmb = new ComboxUtil(path);
            }
            catch (Exception) {
            }
            s_Cultrue = new CultureInfo(MainFrm.UICulture);
            // The event element's text is taken as a culture name; later GetString calls pick up
            // the new culture without reloading the resource manager.
            m_LangMnt.ViewElementChanged += (o, e) => {
                s_Cultrue = new CultureInfo(e.Element.ToString());
            };
        }
       

        /// <summary>
        /// Builds the file name from the culture tag, for example "en-US" gives
        /// StartupPath\Comb_en-US.xml. If construction throws, the assignment never happens and the
        /// previously loaded ComboxUtil stays in use.
        /// </summary>
        public static void ReloadResource(string resType) {
            try {
                string path = Application.StartupPath + "\\Comb_" + resType + ".xml";
                s_Cmb = new ComboxUtil(path);
            }
            catch (Exception) {
            }
        }
        #endregion

        #region 其它数据处理
        /// <summary>
        /// Returns a new array of exactly formatLen bytes, padding with zeros or truncating. For
        /// example [1,2,3] with formatLen 5 gives [1,2,3,0,0], and with formatLen 2 gives [1,2].
        /// </summary>
        public static byte[] ConvertBytesArray(byte[] inputArray, int formatLen) {
            byte[] dst = new byte[formatLen];

            if (inputArray.Length <= dst.Length) {
                Array.Copy(inputArray, dst, inputArray.Length);
            }
            else {
                Array.Copy(inputArray, dst, formatLen);
            }

            return dst;
        }

        public static void AssignNumericValue(NumericUpDown nupd, decimal value) {
            // Out-of-range values are not clamped to the nearer bound; they fall back to Minimum.
            // With a range of 0..100, the value 150 becomes 0.
            nupd.Value = (value >= nupd.Minimum && value <= nupd.Maximum) ? value : nupd.Minimum;
        }
        #endregion

        #region Assembly ResourceManager 加载资源
        /// <summary>
        /// Sets both thread cultures to MainFrm.UICulture and builds a new ResourceManager on every
        /// call. GetString instead uses the cached manager and s_Cultrue.
        /// </summary>
        public static string GetResString(string key) {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(MainFrm.UICulture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(MainFrm.UICulture);
            ResourceManager manager = new ResourceManager("ZENTANIX.UText", typeof(UText).Assembly);
            return manager.GetString(key);
        }

        #endregion

        #region 频率处理
        /// <summary>
        /// Accepts an enum member name or its numeric text. Invalid input makes Enum.Parse throw,
        /// which is swallowed, so the range and channel data stay unchanged.
        /// </summary>
        public static void SetFreqType(string type) {
            try {
                int ft=0;
                // A member name such as "F400T480" does not parse as an int, which leaves ft at 0.
                // Such a name passes the check below unless the current type is F136T174 (value
                // 0). Numeric text equal to the current value skips the update.
                int.TryParse(type, out ft);
                if (ft != (int)s_FreqType) {
                    // s_FreqType must be updated before UpdateChannelFrequency runs, because
                    // HandleFrequency snaps to whatever range s_FreqType holds at that moment.
                    s_FreqType = (FreqRangeType)Enum.Parse(s_FreqType.GetType(), type);
                    UpdateChannelFrequency();
                    m_FreqRangeMnt.DoChange(type);
                }
            }
            catch (Exception) {
            }
        }
        /// <summary>
        /// Range bounds in MHz, filled by FreqFormatter.Initialize from the enum member names.
        /// </summary>
        public class ChannelFreqRange {
            public float Min {
                get;
                set;
            }
            public float Max {
                get;
                set;
            }
        }

        /// <summary>
        /// Each name encodes its range, F&lt;min&gt;T&lt;max&gt; in MHz, which Initialize parses. A
        /// new member must follow that pattern and sit between F136T174 and F350T390 by numeric
        /// value, or the Initialize loop skips it.
        /// </summary>
        public enum FreqRangeType {
            F136T174, F220T260,
            F400T470, F400T480,
            F350T390,
        }

        /// <summary>
        /// A single shared dictionary from range type to its MHz bounds, built once by Create.
        /// </summary>
        public sealed class FreqFormatter : Dictionary<FreqRangeType, ChannelFreqRange> {
            static FreqFormatter s_fmt;

            FreqFormatter() {
                Initialize();
            }
            /// <summary>
            /// Builds the instance on the first call and returns that same instance every time
            /// after.
            /// </summary>
            public static FreqFormatter Create() {
                if (s_fmt == null) {
                    s_fmt = new FreqFormatter();
                }
                return s_fmt;
            }
            void Initialize() {
                Regex regex = new Regex(@"F\d{3}T\d{3}", RegexOptions.IgnoreCase);
                // Walks every member from the first to the last value. For each name that matches
                // the pattern, it strips the leading F and splits on T, so "F136T174" gives Min
                // 136 and Max 174.
                for (FreqRangeType type = FreqRangeType.F136T174; type <= FreqRangeType.F350T390; type++) {
                    if (!regex.IsMatch(type.ToString()))
                        continue;
                    string[] range = type.ToString().Remove(0, 1).ToUpper().Split('T');
                    this.Add(type, new ChannelFreqRange {
                        Min = float.Parse(range[0]),
                        Max = float.Parse(range[1])
                    });
                }
            }

            /// <summary>
            /// Snaps freq (MHz) using the range currently held in s_FreqType.
            /// </summary>
            public double AdjustFreqValue(double freq) {
                return AdjustFreqValue(s_FreqType, freq);
            }

            public double AdjustFreqValue(FreqRangeType freqType, double freq) {
                // A range type with no entry returns the input unchanged, with no clamping or
                // snapping.
                if (!ContainsKey(freqType)) return freq;

                ChannelFreqRange fr = this[freqType];
                double ret = 0.0f;
                // Works in Hz so the modulo tests below act on whole-Hz step multiples.
                freq *= 1000000;
                double fmax = fr.Max * 1000000;
                double fmin = fr.Min * 1000000;
                // Starting result, returned only if the try block throws; in double arithmetic it
                // equals fmin + 5000.
                ret = fmin / FREQ_TIME1 * FREQ_TIME1 + FREQ_TIME1;
                try {
                    // Out-of-range input is clamped one 5000 Hz step inside the band. For 400..470
                    // MHz, 399 becomes (1 + 80000) * 5000 Hz = 400.005 MHz, and 475 becomes
                    // 470000000 - 5000 Hz = 469.995 MHz.
                    if (freq < fmin) {
                        freq = (1 + (int)(fmin / FREQ_TIME1)) * FREQ_TIME1;
                    }
                    else if (freq >= fmax) {
                        freq = fmax - FREQ_TIME1;
                    }
                    // m1 and m2 are the distances below the nearest lower multiple of each step. A
                    // frequency already on either grid is returned as is; otherwise the grid with
                    // the smaller remainder wins.
                    double m1 = freq % FREQ_TIME1;
                    double m2 = freq % FREQ_TIME2;
                    if (0 == m1) {
                        ret = freq;
                    }
                    else if (0 == m2) {
                        ret = freq;
                    }
                    else if (m1 <= m2) {
                        if (m1 < FREQ_TIME1 / 2.0) {
                            ret = (int)(freq / FREQ_TIME1) * FREQ_TIME1;
                        }
                        else {
                            ret = (1 + (int)(freq / FREQ_TIME1)) * FREQ_TIME1;
                        }
                    }
                    else {
                        if (m2 < (FREQ_TIME2 / 2.0)) {
                            ret = (int)(freq / FREQ_TIME2) * FREQ_TIME2;
                        }
                        else {
                            ret = (1 + (int)freq / FREQ_TIME2) * FREQ_TIME2;
                        }
                    }
                }
                catch (Exception) {
                }
                // Converts the result back to MHz for the caller.
                return ret / 1000000;
            }
        }

        /// <summary>
        /// Re-snaps the RX and TX frequency of every used channel in every numbered zone to the
        /// current range. It then writes the zones and the radio back, so the result reaches
        /// MainFrm.CurrRadio even when SRadio or SZone are value types.
        /// </summary>
        private static void UpdateChannelFrequency() {
            SRadio radio = MainFrm.CurrRadio;
            double dRxFreq = 0.0;
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++) {
                SZone zone = radio.ZoneList.Zones[i];
                // Zones numbered 0 are skipped and left untouched.
                if (zone.ZoneNo == 0) continue;
                for (int j = 0; j < zone.Channels.Length; j++) {
                    var chType = zone.Channels[j].GetChannelType();

                    if (chType == ChannelType.Analog) {
                        SAnalogChannel ch = (SAnalogChannel)Pol.Internal.BytesConverter.BytesToStuct(zone.Channels[j].ChanDatas, typeof(SAnalogChannel));
                        // A channel number of 0 or above 16 marks the end of the zone's used
                        // channels, so the rest of that zone is not processed.
                        if (ch.ChannelNo == 0 || ch.ChannelNo > 16) break;
                        // Formatting with "f5" and parsing back rounds the snapped MHz value to
                        // five decimals before it is stored as the 8 bytes of a double.
                        string value = HandleFrequency(Channel.ConvertFreq(ch.RxFreq)).ToString("f5");
                        double.TryParse(value, out dRxFreq);
                        ch.RxFreq = BitConverter.GetBytes(dRxFreq);
                        value = HandleFrequency(Channel.ConvertFreq(ch.TxFreq)).ToString("f5");
                        double.TryParse(value, out dRxFreq);
                        ch.TxFreq = BitConverter.GetBytes(dRxFreq);
                        zone.Channels[j].ChanDatas = Pol.Internal.BytesConverter.StructToBytes(ch);
                    }
                    else {
                        SDigitalChannel ch = (SDigitalChannel)Pol.Internal.BytesConverter.BytesToStuct(zone.Channels[j].ChanDatas, typeof(SDigitalChannel));
                        if (ch.ChannelNo == 0 || ch.ChannelNo > 16) break;
                        string value = HandleFrequency(Channel.ConvertFreq(ch.RxFreq)).ToString("f5");
                        double.TryParse(value, out dRxFreq);
                        ch.RxFreq = BitConverter.GetBytes(dRxFreq);
                        value = HandleFrequency(Channel.ConvertFreq(ch.TxFreq)).ToString("f5");
                        double.TryParse(value, out dRxFreq);
                        ch.TxFreq = BitConverter.GetBytes(dRxFreq);
                        zone.Channels[j].ChanDatas = Pol.Internal.BytesConverter.StructToBytes(ch);
                    }
                }
                radio.ZoneList.Zones[i] = zone;
            }
            MainFrm.CurrRadio = radio;
        }
        #endregion

        #region 授权码
        /// <summary>
        /// Decodes the buffer as ASCII text, one character per byte.
        /// </summary>
        public static string EncryptCodeBytesToHexString(byte[] buffer) {
            return System.Text.Encoding.ASCII.GetString(buffer);
        }

        public static byte[] EncrypCodeStringToBytes(string code) {
            ulong ul = 0UL;
            Convert.ToUInt64(code, 16);
            byte[] bytes = BitConverter.GetBytes(ul);
            return bytes;
        }
        #endregion

        #region Print Handler
        /// <summary>
        /// Each Hook method replaces any earlier handler; passing null turns the matching output
        /// off again.
        /// </summary>
        public static void HookMsgHandler(TaskParamHander msgHandler) {
            s_MsgHandler = msgHandler;
        }
       
        public static void HookMsgHandler2(DelMsgHandle handler) {
            s_MsgHandler2 = handler;
        }

        public static void HookUrlHandler(DelUrlVisitHandle handler) {
            s_UrlHandler = handler;
        }

        /// <summary>
        /// Forwards obj.ToString() to the hooked handler. A null obj throws before the handler
        /// check when a handler is set.
        /// </summary>
        public static void Print(Object obj) {
            if (s_MsgHandler != null) {
                s_MsgHandler(obj.ToString());
            }
        }

        /// <summary>
        /// Shows an InfoDailog directly, whether or not any handler is hooked; result is passed to
        /// SetMsgColor.
        /// </summary>
        public static void Print(Object obj, bool result) {
            InfoDailog dlg = new InfoDailog();
            dlg.SetMsg(obj.ToString() as string);
            dlg.SetMsgColor(result);
            InfoDailog.Show(dlg);
        }
        /// <summary>
        /// 获取以二进制流存放的dat文件中，配置的语言种类
        /// </summary>
        /// <returns></returns>
        internal static string GetSetupLangs() {
            // Two ASCII markers that are searched for inside the .dat files.
            byte[] zh = Convert.FromBase64String("Y2hpbmVzZQ==");
            byte[] en = Convert.FromBase64String("ZW5nbGlzaA==");

            int index = 0;
            // Scans the .dat files in the process's current directory, not the startup folder, and
            // the first file that contains either marker decides the result.
            string[] fPathes = Directory.GetFiles(Environment.CurrentDirectory, "*.dat", SearchOption.TopDirectoryOnly);
            foreach (var fpath in fPathes) {
                using (Stream sr = File.Open(fpath, FileMode.Open, FileAccess.Read)) {
                    byte[] buffer = new byte[sr.Length];
                    sr.Read(buffer, 0, buffer.Length);
                    // The first marker is searched in an ASCII decoding of the file and means
                    // "en-US"; it is checked before the second marker in the same file.
                    index = Encoding.ASCII.GetString(buffer).IndexOf(Encoding.ASCII.GetString(en));
                    if (-1 != index)
                        return "en-US";

                    // The second marker is searched in a GB2312 decoding of the same bytes and
                    // means "zh-CN".
                    index = Encoding.GetEncoding("GB2312").GetString(buffer).IndexOf(Encoding.ASCII.GetString(zh));
                    if (index != -1)
                        return "zh-CN";
                }
            }
            // No files, or no file with either marker, defaults to "en-US".
            return "en-US";
        }

        /// <summary>
        /// Routes a message plus a success flag to the second hooked handler, if one is set.
        /// </summary>
        public static void PrintMsg(string msg, bool result) {
            if (s_MsgHandler2 != null) {
                s_MsgHandler2(msg, result);
            }
        }

        /// <summary>
        /// Passes title to the hooked URL handler; with no handler the request is ignored.
        /// </summary>
        public static void ShowHelp(string title) {
            if (s_UrlHandler != null) {
                s_UrlHandler(title);
            }
        }
        #endregion
        #region 编码辅助
        /// <summary>
        /// 调整频率
        /// </summary>
        /// <param name="freq">freq is MHZ</param>
        /// <returns></returns>
        public static double HandleFrequency(double freq) {
            // Uses the shared FreqFormatter and the current range, so the result changes after
            // SetFreqType.
            return FreqFormatter.Create().AdjustFreqValue(freq);
        }

        /// <summary>
        /// Both bounds are exclusive, so exactly 400 and exactly 470 are rejected.
        /// </summary>
        public static bool FrequencyLegal(double freq) {
            return freq > FREQ_MIN && freq < FREQ_MAX;
        }

        /// <summary>
        /// Interprets the raw channel bytes as the analog layout; these two helpers do not check
        /// the channel type first.
        /// </summary>
        public static SAnalogChannel ConvertToAnaChannel(byte[] buffer) {
            SAnalogChannel aChan = (SAnalogChannel)Pol.Internal.BytesConverter.BytesToStuct(buffer, typeof(SAnalogChannel));
            return aChan;
        }

        public static SDigitalChannel ConvertToDigChannel(byte[] buffer) {
            SDigitalChannel dChan = (SDigitalChannel)Pol.Internal.BytesConverter.BytesToStuct(buffer, typeof(SDigitalChannel));
            return dChan;
        }

        /// <summary>
        /// 获取分组名称
        /// </summary>
        /// <param name="groupIndex"></param>
        /// <returns></returns>
        public static string GetGroupName(int groupIndex) {
            // Indexes the current radio's groups; an index outside 0..Count-1 yields an empty
            // string.
            SRadio radio = MainFrm.CurrRadio;
            List<SGroup> grps = radio.Groups.ToList();
            if (groupIndex < 0 || groupIndex >= grps.Count) {
                return string.Empty;
            }
            // Decodes with GB2312 and removes the NUL padding from the fixed-size name field.
            return Encoding.GetString(grps[groupIndex].GroupName).Replace("\0","");
        }

        /// <summary>
        /// Finds the zone whose ZoneNo equals zoneNum, then returns the first channel whose decoded
        /// ChannelNo equals chanNum. Each slot is decoded with the layout its own channel type
        /// reports.
        /// </summary>
        public static Channel GetChannel(SZoneList zoneList, int zoneNum, int chanNum) {
            for (int i = 0; i < zoneList.Zones.Length; i++) {
                if (zoneList.Zones[i].ZoneNo == zoneNum) {
                    // A matching zone with no channel array ends the whole search, so later zones
                    // with the same number are not checked.
                    if (zoneList.Zones[i].Channels == null) break;
                    Channel[] chans = zoneList.Zones[i].Channels;
                    for (int j = 0; j < chans.Length; j++) {
                        if (chans[j].GetChannelType() == ChannelType.Analog) {
                            SAnalogChannel anaCh = (SAnalogChannel)Pol.Internal.BytesConverter.BytesToStuct(chans[j].ChanDatas, typeof(SAnalogChannel));
                            if (anaCh.ChannelNo == chanNum) return chans[j];
                        }
                        else {
                            SDigitalChannel digCh = (SDigitalChannel)Pol.Internal.BytesConverter.BytesToStuct(chans[j].ChanDatas, typeof(SDigitalChannel));
                            if (digCh.ChannelNo == chanNum) return chans[j];
                        }
                    }
                }
            }
            // When nothing matches, the result is a new Channel instead of null.
            return new Channel();
        }

        /// <summary>
        /// Same search as GetChannel, but it returns the channel's alias, or "" when no zone or
        /// channel matches.
        /// </summary>
        public static string GetChannelName(SZoneList zoneList, int zoneNum, int chanNum) {
            for (int i = 0; i < zoneList.Zones.Length; i++) {
                if (zoneList.Zones[i].ZoneNo == zoneNum) {
                    if (zoneList.Zones[i].Channels == null) break;
                    Channel[] chans = zoneList.Zones[i].Channels;
                    for (int j = 0; j < chans.Length; j++) {
                        if (chans[j].GetChannelType() == ChannelType.Analog) {
                            SAnalogChannel anaCh = (SAnalogChannel)Pol.Internal.BytesConverter.BytesToStuct(chans[j].ChanDatas, typeof(SAnalogChannel));
                            if (anaCh.ChannelNo == chanNum) return anaCh.ChannelAlias;
                        }
                        else {
                            SDigitalChannel digCh = (SDigitalChannel)Pol.Internal.BytesConverter.BytesToStuct(chans[j].ChanDatas, typeof(SDigitalChannel));
                            if (digCh.ChannelNo == chanNum) return digCh.ChannelAlias;
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Counts the leading used channels only: it stops at the first number outside 1..16.
        /// Channel numbers 1, 2, 0, 3 give a count of 2.
        /// </summary>
        public static int GetChannelCount(SZone zone) {
            int total = 0;
            for (int j = 0; j < zone.Channels.Length; j++) {
                if (zone.Channels[j].GetChannelType() == ChannelType.Analog) {
                    SAnalogChannel anaCh = (SAnalogChannel)Pol.Internal.BytesConverter.BytesToStuct(zone.Channels[j].ChanDatas, typeof(SAnalogChannel));
                    if (anaCh.ChannelNo <= 0 || anaCh.ChannelNo > 16) break;
                    total++;
                }
                else {
                    SDigitalChannel digCh = (SDigitalChannel)Pol.Internal.BytesConverter.BytesToStuct(zone.Channels[j].ChanDatas, typeof(SDigitalChannel));
                    if (digCh.ChannelNo <= 0 || digCh.ChannelNo > 16) break;
                    total++;
                }
            }
            return total;
        }

        #endregion

        #region 子窗体修改数据后刷新到MAINFRM
        #region Contact
        /// <summary>
        /// Replaces the first contact with the same CttIndex. With no match the radio comes back
        /// unchanged.
        /// </summary>
        public static SRadio StoreContact(SRadio radio, SContact contact) {
            for (int i = 0; i < radio.ContactList.Length; i++) {
                if (contact.CttIndex == radio.ContactList[i].CttIndex) {
                    radio.ContactList[i] = contact;
                    break;
                }
            }
            return radio;
        }
        #endregion

        #region Channel
        /// <summary>
        /// Finds each numbered zone matching zn.ZoneNo and overwrites the first slot whose number
        /// equals channel.ChannelNo. The serialized bytes go into both the radio and the caller's
        /// zn, so the two stay in step.
        /// </summary>
        public static SRadio StoreChannel(SRadio radio, ref SZone zn, SAnalogChannel channel) {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++) {
                // Zones numbered 0 are skipped, so zn with ZoneNo 0 never matches here.
                if (radio.ZoneList.Zones[i].ZoneNo == 0) continue;
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo) {
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++) {
                        // Every slot is decoded with the analog layout, whatever its channel type,
                        // just to read ChannelNo.
                        SAnalogChannel ch = (SAnalogChannel)Pol.Internal.BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SAnalogChannel));
                        if (ch.ChannelNo == channel.ChannelNo) {
                            // The break only leaves the channel loop, so any later zone with the
                            // same ZoneNo is also updated.
                            zn.Channels[j].ChanDatas = radio.ZoneList.Zones[i].Channels[j].ChanDatas = Pol.Internal.BytesConverter.StructToBytes(channel);
                            break;
                        }
                    }
                }
            }
            return radio;
        }

        /// <summary>
        /// Digital counterpart of the analog StoreChannel. It does not skip zone 0, and it decodes
        /// every slot with the digital layout to compare numbers.
        /// </summary>
        public static SRadio StoreChannel(SRadio radio, ref SZone zn, SDigitalChannel channel) {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++) {
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo) {
                    // A zone with no channel array gets 16 default slots before the search.
                    if (radio.ZoneList.Zones[i].Channels == null) {
                        radio.ZoneList.Zones[i].Channels = new Channel[16];
                    }
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++) {
                        SDigitalChannel ch = (SDigitalChannel)Pol.Internal.BytesConverter.BytesToStuct(radio.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SDigitalChannel));
                        if (ch.ChannelNo == channel.ChannelNo) {
                            zn.Channels[j].ChanDatas = radio.ZoneList.Zones[i].Channels[j].ChanDatas = Pol.Internal.BytesConverter.StructToBytes(channel);
                            break;
                        }
                    }
                }
            }
            return radio;
        }

        /// <summary>
        /// Removes the first slot whose data starts with the byte chIndex, shifts the later slots
        /// up one place, and appends an empty Channel. The array length stays the same.
        /// </summary>
        public static SRadio DelChannel(SRadio radio, ref SZone zn, int chIndex) {
            for (int i = 0; i < radio.ZoneList.Zones.Length; i++) {
                if (zn.ZoneNo == radio.ZoneList.Zones[i].ZoneNo) {
                    if (radio.ZoneList.Zones[i].Channels == null) {
                        radio.ZoneList.Zones[i].Channels = new Channel[16];
                    }
                    for (int j = 0; j < radio.ZoneList.Zones[i].Channels.Length; j++) {
                        // Only the first byte of each slot's data is compared with chIndex.
                        if (radio.ZoneList.Zones[i].Channels[j].ChanDatas[0] == chIndex) {
                            List<Channel> chs = new List<Channel>();
                            chs.AddRange(radio.ZoneList.Zones[i].Channels);
                            chs.RemoveAt(j);
                            // Keeps the length fixed. With 16 slots, deleting slot 3 moves slots
                            // 4..15 down to 3..14, and slot 15 becomes new Channel(null).
                            chs.Add(new Channel(null));
                            radio.ZoneList.Zones[i].Channels = chs.ToArray();
                            // zn receives its own array, separate from the one stored in the
                            // radio.
                            zn.Channels = chs.ToArray();
                            break;
                        }
                    }
                }
            }
            return radio;
        }
        #endregion

        #region 紧急系统
        /// <summary>
        /// Matches alarm systems by the UrgentOrOpenForGpis value and replaces the first match;
        /// with no match the radio is returned unchanged.
        /// </summary>
        public static SRadio StoreUrgAlarm(SRadio radio, SAlarmSys alarmSys) {
            for (int i = 0; i < radio.AlarmSys.Length; i++) {
                if (alarmSys.GetAlarmAndID(EmAlarmAndID.UrgentOrOpenForGpis) == radio.AlarmSys[i].GetAlarmAndID(EmAlarmAndID.UrgentOrOpenForGpis)) {
                    radio.AlarmSys[i] = alarmSys;
                    break;
                }
            }
            return radio;
        }
        #endregion
        #endregion

        #region 子窗体初始化
        /// <summary>
        /// Rebuilds each combobox from its resource key in the currently loaded ComboxUtil. Null
        /// arrays or arrays of different lengths leave every box as it is.
        /// </summary>
        public static void UpdateCombobox(ComboBox[] comboxes, string[] resKey) {
            if (comboxes == null || resKey == null) return;
            if (comboxes.Length != resKey.Length) return;
            string val = "";
            for (int i = 0; i < comboxes.Length; i++) {
                // The selected ID is read before rebuilding and restored afterwards, so a language
                // reload keeps each user choice.
                val = Comb.GetSelectedValue((ComboBox)comboxes[i]);
                Comb.ConstructCombox((ComboBox)comboxes[i], resKey[i], false);
                Comb.SetSelectedItem((ComboBox)comboxes[i], ComboxUtil.ComboFieldType.ID, val);
            }
        }

        /// <summary>
        /// Maps each code to a label: 1 and 4 give the group call text, 2 and 5 the private call
        /// text, 3 and 6 the all call text, and 11 the duplex text. Codes 7 to 10 give fixed
        /// English text, and any other code gives "".
        /// </summary>
        public static string ConvertContactType(byte contactType) {
            string val = "";
            switch (contactType) {
                case 1:
                    val = GetString("UI_GCall");
                    break;
                case 2:
                    val = GetString("UI_PCall");
                    break;
                case 3:
                    val = GetString("UI_ACall");
                    break;
                case 4:
                    val = GetString("UI_GCall");
                    break;
                case 5:
                    val = GetString("UI_PCall");
                    break;
                case 6:
                    val = GetString("UI_ACall");
                    break;
                case 7:
                    val = "Call without address";
                    break;
                case 8:
                    val = "RawData";
                    break;
                case 9:
                    val = "Define Data";
                    break;
                case 10:
                    val = "SPDATA";
                    break;
                case 11:
                    val = GetString("UI_DoublePlex");
                    break;
            }
            return val;
        }
        /// <summary>
        /// 从列表中检索
        /// </summary>
        /// <param name="cmb"></param>
        internal static void ConstructPttIDList(ComboBox cmb) {
            // Keeps the current selection across the rebuild; if that ID no longer exists, it
            // selects the first item, "None".
            string val = Comb.GetSelectedValue(cmb);
            try {
                SRadio radio = MainFrm.CurrRadio;
                List<DictionaryEntry> chs = new List<DictionaryEntry>();
                // The "None" entry uses the string key "0", while the other entries use int keys.
                chs.Add(new DictionaryEntry("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int j = 0; j < radio.PttDTMF.Length; j++) {
                    // A DualToneIndex of 0 or 255 ends the list. Entry j gets key j+1 and a label
                    // of the resource text plus j+1, for example "...1" for the first code.
                    if (radio.PttDTMF[j].DualToneIndex == 0 || 255 == radio.PttDTMF[j].DualToneIndex) break;
                    chs.Add(new DictionaryEntry(j + 1, Glob.GetString("UI_AddPTTCode") + (j + 1)));
                }
                cmb.DataSource = chs;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
                Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.ID, val);
                if (cmb.SelectedIndex == -1) {
                    cmb.SelectedIndex = 0;
                }
            }
            catch (Exception ex) {
                PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Builds "None" plus one entry per named scan list, keeps the prior selection, and falls
        /// back to the first item when that selection is gone.
        /// </summary>
        internal static void ConstructScanList(ComboBox cmb) {
            string val = Comb.GetSelectedValue(cmb);
            try {
                cmb.BeginUpdate();
                SRadio radio = MainFrm.CurrRadio;
                List<DictionaryEntry> chs = new List<DictionaryEntry>();
                chs.Add(new DictionaryEntry("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int j = 0; j < radio.ScanList.Length; j++) {
                    // Unnamed lists are skipped, not treated as the end of the list, so keys keep
                    // their positions. Names at indexes 0 and 2 give keys 1 and 3.
                    if (string.IsNullOrEmpty(radio.ScanList[j].ScanName)) continue;
                    chs.Add(new DictionaryEntry(j + 1, radio.ScanList[j].ScanName));
                }
                cmb.DataSource = chs;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
                Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.ID, val);
                if (cmb.SelectedIndex == -1) {
                    cmb.SelectedIndex = 0;
                }
                cmb.Refresh();
            }
            catch (Exception ex) {
                PrintMsg(ex.Message, false);
            }
            finally {
                cmb.EndUpdate();
            }
        }
        /// <summary>
        /// 根据区域列表加载信道列表
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="zoneIndex"></param>
        /// <param name="lang"></param>
        internal static void ConstructChannels(ComboBox cmb, int zoneIndex, string lang = "en-US", List<SScanData> excludes = null) {
            // Lists "None" plus the numbered channels of the zone at the 0-based zoneIndex, keyed
            // by channel number and shown by alias. When excludes is given, only channels that
            // appear in it are kept.
            List<DictionaryEntry> chs = new List<DictionaryEntry>();
            chs.Add(new DictionaryEntry("0", lang == "en-US" ? "None" : "无"));
            try {
                SRadio radio = MainFrm.CurrRadio;
                for (int i = 0; i < radio.ZoneList.Zones[zoneIndex].Channels.Length; i++) {
                    if (radio.ZoneList.Zones[zoneIndex].Channels[i].GetChannelType() == ChannelType.Digital) {
                        var digCh = (SDigitalChannel)Pol.Internal.BytesConverter.BytesToStuct(radio.ZoneList.Zones[zoneIndex].Channels[i].ChanDatas, typeof(SDigitalChannel));
                        if (excludes != null) {
                            // SScanData zone numbers are 1-based, so ZoneNumber - 1 is compared
                            // with the 0-based zoneIndex.
                            var exist = excludes.Any(c => c.ZoneNumber - 1 == zoneIndex && c.ChannelNumber == digCh.ChannelNo);
                            if (!exist) continue;
                        }
                        if (digCh.ChannelNo == 0) continue;
                        chs.Add(new DictionaryEntry(digCh.ChannelNo, digCh.ChannelAlias));
                    }
                    else {
                        var anaCh = (SAnalogChannel)Pol.Internal.BytesConverter.BytesToStuct(radio.ZoneList.Zones[zoneIndex].Channels[i].ChanDatas, typeof(SAnalogChannel));
                        if (excludes != null) {
                            var exist = excludes.Any(c => c.ZoneNumber - 1 == zoneIndex && c.ChannelNumber == anaCh.ChannelNo);
                            if (!exist) continue;
                        }
                        if (anaCh.ChannelNo == 0) continue;
                        chs.Add(new DictionaryEntry(anaCh.ChannelNo, anaCh.ChannelAlias));
                    }
                }
            }
            catch (Exception) { //do nothing
            }
            // Any exception in the loop, such as a zoneIndex out of range, is swallowed, and the
            // box still gets the entries built so far, at least "None".
            cmb.DataSource = chs;
            cmb.DisplayMember = "value";
            cmb.ValueMember = "key";
        }

        /// <summary>
        /// 区域列表
        /// </summary>
        /// <param name="cmb"></param>
        internal static void ConstructZones(ComboBox cmb, string lang = "en-US", bool showDefaultNull = true) {
            // Lists zones by name with 1-based keys (i + 1). With showDefaultNull false, no "None"
            // entry is added.
            List<DictionaryEntry> chs = new List<DictionaryEntry>();
            if (showDefaultNull) {
                chs.Add(new DictionaryEntry("0", lang == "en-US" ? "None" : "无"));
            }
            try {
                cmb.BeginUpdate();
                // Clears the selection and the old binding before the list is rebuilt.
                cmb.SelectedIndex = -1;
                cmb.DataSource = null;
                SRadio radio = MainFrm.CurrRadio;
                for (int i = 0; i < radio.ZoneList.Zones.Length; i++) {
                    // The first zone with no channels or no name ends the list.
                    if (radio.ZoneList.Zones[i].Channels == null || String.IsNullOrEmpty(radio.ZoneList.Zones[i].ZoneName)) {
                        break;
                    }
                    chs.Add(new DictionaryEntry(i + 1, radio.ZoneList.Zones[i].ZoneName));
                }
            }
            catch (Exception ex) {
                Console.WriteLine(ex.ToString());
            }
            finally {
                cmb.EndUpdate();
            }
            cmb.DataSource = chs;
            cmb.DisplayMember = "value";
            cmb.ValueMember = "key";
        }

        /// <summary>
        /// Lists alarm systems keyed by their UrgentOrOpenForGpis ID and keeps the prior selection
        /// when it still exists.
        /// </summary>
        internal static void ConstructUrgSys(ComboBox cmb) {
            string val = Comb.GetSelectedValue(cmb);
            try {
                SRadio radio = MainFrm.CurrRadio;
                List<DictionaryEntry> chs = new List<DictionaryEntry>();
                // Here "None" is keyed "255" rather than "0".
                chs.Add(new DictionaryEntry("255", MainFrm.UICulture == "en-US" ? "None" : "无"));
                for (int j = 0; j < radio.AlarmSys.Length; j++) {
                    if (string.IsNullOrEmpty(radio.AlarmSys[j].SysName)) continue;
                    chs.Add(new DictionaryEntry(radio.AlarmSys[j].GetAlarmAndID(EmAlarmAndID.UrgentOrOpenForGpis), radio.AlarmSys[j].SysName));
                }
                cmb.DataSource = chs;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
                Comb.SetSelectedItem(cmb, ComboxUtil.ComboFieldType.ID, val);
                if (cmb.SelectedIndex == -1) {
                    cmb.SelectedIndex = 0;
                }
            }
            catch (Exception ex) {
                PrintMsg(ex.Message, false);
            }
        }

        internal static void ConstructTOTTime(ComboBox cmb) {
            try {
                List<DictionaryEntry> chs = new List<DictionaryEntry>();
                chs.Add(new DictionaryEntry("0", MainFrm.UICulture == "en-US" ? "None" : "无"));
                // Keys "3".."50" are shown as ten times their value, so 3 displays 30 and 50
                // displays 500, after a "None" entry keyed "0".
                for (int j = 3; j <= 50; j++) {
                    chs.Add(new DictionaryEntry(j.ToString(), (j * 10).ToString()));
                }
                cmb.DataSource = chs;
                cmb.ValueMember = "key";
                cmb.DisplayMember = "value";
            }
            catch (Exception ex) {
                PrintMsg(ex.Message, false);
            }
        }
        /// <summary>
        /// Keys 0..14 are shown multiplied by 500, so 0..7000 in steps of 500.
        /// </summary>
        internal static void ConstructPGcallKeepTime(ComboBox cmb) {
            try {
                List<DictionaryEntry> chs = new List<DictionaryEntry>();
                for (int j = 0; j <= 14; j++) {
                    chs.Add(new DictionaryEntry(j.ToString(), (j * 500).ToString()));
                }
                cmb.DataSource = chs;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex) {
                PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Keys 24..120 are shown multiplied by 5, so 120..600 in steps of 5.
        /// </summary>
        internal static void ConstructDMRActivateWaitTime(ComboBox cmb) {
            try {
                List<DictionaryEntry> chs = new List<DictionaryEntry>();
                for (int j = 24; j <= 120; j++) {
                    chs.Add(new DictionaryEntry(j.ToString(), (j * 5).ToString()));
                }
                cmb.DataSource = chs;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex) {
                PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Same key and display values as ConstructDMRActivateWaitTime: keys 24..120 shown as
        /// 120..600.
        /// </summary>
        internal static void ConstructOACSUWaitTime(ComboBox cmb) {
            try {
                List<DictionaryEntry> chs = new List<DictionaryEntry>();
                for (int j = 24; j <= 120; j++) {
                    chs.Add(new DictionaryEntry(j.ToString(), (j * 5).ToString()));
                }
                cmb.DataSource = chs;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex) {
                PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Keys 0..20 are shown multiplied by 30, so 0..600 in steps of 30.
        /// </summary>
        internal static void ConstructCallKeepTime(ComboBox cmb) {
            try {
                SRadio radio = MainFrm.CurrRadio;
                List<DictionaryEntry> chs = new List<DictionaryEntry>();
                for (int j = 0; j <= 20; j++) {
                    chs.Add(new DictionaryEntry(j.ToString(), (j * 30).ToString()));
                }
                cmb.DataSource = chs;
                cmb.DisplayMember = "value";
                cmb.ValueMember = "key";
            }
            catch (Exception ex) {
                PrintMsg(ex.Message, false);
            }
        }

        /// <summary>
        /// Selects the first item when nothing is selected, so later reads of the selected value
        /// have something to return.
        /// </summary>
        public static void CheckComboxNullSelection(ComboBox cmb) {
            if (cmb.SelectedIndex == -1) {
                cmb.SelectedIndex = 0;
            }
        }

        public static void CheckComboxexNullSelection(ComboBox[] cmbArray) {
            for (int i = 0; i < cmbArray.Length; i++) {
                if (cmbArray[i].SelectedIndex == -1) {
                    cmbArray[i].SelectedIndex = 0;
                }
            }
        }
        #endregion

        #region Get string
        /// <summary>
        /// 获取当前culture的资源
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string GetString(string title) {
            // Looks the key up in the culture held by s_Cultrue; any culture set by GetResString
            // is replaced here when the two differ.
            if (s_ResMgr == null) {
                s_ResMgr = new ResourceManager("ZENTANIX.UText", typeof(UText).Assembly);
            }
            // CultureInfo is compared by reference. Once the thread holds the s_Cultrue instance,
            // the check skips the assignment until m_LangMnt replaces that instance.
            if (Thread.CurrentThread.CurrentUICulture != s_Cultrue) {
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = s_Cultrue;
            }
            return s_ResMgr.GetString(title, s_Cultrue);
        }

        /// <summary>
        /// offset 0 with length 0 means the whole buffer, so a zero-length read from the start
        /// cannot be requested and returns all bytes instead.
        /// </summary>
        public static string GetAsciiString(byte[] buffer, int offset = 0, int length = 0) {
            if (offset == 0 && length==0) {
                return Encoding.ASCII.GetString(buffer);
            }
            else {
               return Encoding.ASCII.GetString(buffer, offset, length);
            }
        }

        /// <summary>
        /// A second GB2312 instance. GetGB2312String follows the same rule as GetAsciiString:
        /// offset 0 with length 0 decodes the whole buffer.
        /// </summary>
        private static System.Text.Encoding _gb2312 = System.Text.Encoding.GetEncoding("GB2312");
        public static string GetGB2312String(byte[] buffer, int offset = 0, int length = 0) {
            if (offset == 0 && length == 0) {
                return _gb2312.GetString(buffer);
            }
            else {
                return _gb2312.GetString(buffer, offset, length);
            }
        }

        /// <summary>
        /// Returns the localized WM_ON or WM_OFF text in the current s_Cultrue culture.
        /// </summary>
        public static string GetBool2String(bool blValue) {
            return blValue ? GetString("WM_ON") : GetString("WM_OFF");
        }

        #endregion
    }
}
