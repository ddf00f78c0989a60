/*
 * Holds a radio's whole configuration as one packed sequential struct, with fixed-length arrays
 * for zones, per-channel scan settings, contacts, scan lists, groups, alarm systems, PTT
 * templates, DTMF data and encryption codes. Lists are kept compact: additions take the first
 * empty slot, deletions shift later entries forward and put an empty value at the end, and counts
 * stop at the first unused entry. Zones hold 52-byte channel slots whose bytes are read as
 * SAnalogChannel or SDigitalChannel by the type byte. Most methods walk the arrays without null
 * checks, so build a radio with SRadio(string) before use.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ZENTANIX.Dal
{
    /// <summary>
    /// 整机数据。各方法改的是共享数组的元素，所以在副本上调用也会生效。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SRadio
    {
        /// <summary>
        /// Used both as SizeConst and as the lengths the constructor allocates, so the managed
        /// arrays match the marshaled layout.
        /// </summary>
        public const int MAX_CONTACTS = 64;
        public const int MAX_SCANLISTS = 16;
        public const int MAX_GROUPLISTS = 4;
        public const int MAX_ALARMSYS = 8;
        public const int MAX_PTTTEMPS = 32;

        public SDevice Device;
        public SBasicSet BasicSet;
        public SBasicSetSpl BasicSetSpl;
        public STone ToneSet;
        public SButtonKey ButtonKey;
        public SPublicSet PublicSet;
        public SDigitalSet DigitalSet;
        public SAnalogSet AnalogSet;
        public SDmrSet DMR;
        public SRMCheck RMCheck;
        public byte RemoteActivate; // 联系人序号
        public byte RemoteClose;
        public byte WorkAloneAckTimer;
        public byte WorkAloneAlertTimer;
        public SZoneList ZoneList;
        /// <summary>
        /// One flat entry per zone and channel: 2 zones of 16 channels give 32 entries, reached
        /// through SupplyIndex.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = SZoneList.MAX_ZONES * SZone.MAX_CHANNELS)]
        private SChannelSupplyObj[] m_ChannelSupply; // [区-1][信道-1]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_CONTACTS)]
        public SContact[] ContactList; // 紧凑存放，CallType 或 CttIndex 为 0 即表尾
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SCANLISTS)]
        public SScan[] ScanList;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_SCANLISTS)]
        public SScanDataUnit[] ScanData; // 与 ScanList 一一对应
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_GROUPLISTS)]
        public SGroup[] Groups;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ALARMSYS)]
        public SAlarmSys[] AlarmSys;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_PTTTEMPS)]
        public SPttDTMFCode[] PttDTMF;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public SDtmfCodeDiagram[] DTMFCodeDiagram;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public SDtmfSystem[] DtmfSys;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public SOneTouchCall[] OneTouchCall;
        public SEncryptChannel EncryptChannel;
        public SChEncryptCode ChEncryptCode;

        /// <summary>
        /// 空电台，所有数组按满长度建好
        /// </summary>
        public SRadio(string dummy) : this()
        {
            // The dummy argument is ignored; this() zeroes every field first, so anything not set
            // here starts at 0.
            Device = new SDevice(null);
            BasicSet.RadName = new byte[16];
            BasicSet.ReadPwd = new byte[6];
            BasicSet.WritePwd = new byte[6];
            BasicSetSpl.FactoryID = new byte[16];
            // Every message slot gets a copy of the same SMessage, whose Msg is empty.
            DMR.Messages = NewArray(16, new SMessage(null));
            ZoneList.Zones = new SZone[SZoneList.MAX_ZONES];
            for (int i = 0; i < ZoneList.Zones.Length; i++)
            {
                // Each zone starts with ZoneNo 0, meaning unused, and 16 zeroed channel slots.
                ZoneList.Zones[i] = new SZone(null);
            }
            m_ChannelSupply = new SChannelSupplyObj[SZoneList.MAX_ZONES * SZone.MAX_CHANNELS];
            ContactList = new SContact[MAX_CONTACTS];
            ScanList = new SScan[MAX_SCANLISTS];
            for (int i = 0; i < ScanList.Length; i++)
            {
                // EmptyScan leaves the name null, so GetValidScanListCount counts zero lists.
                ScanList[i] = EmptyScan();
            }
            ScanData = new SScanDataUnit[MAX_SCANLISTS];
            Groups = new SGroup[MAX_GROUPLISTS];
            for (int i = 0; i < Groups.Length; i++)
            {
                // Group names start as all-zero bytes, which GetValidGroupListCount treats as
                // unused.
                Groups[i] = new SGroup(null);
            }
            AlarmSys = new SAlarmSys[MAX_ALARMSYS];
            // Left default, so DualToneIndex is 0 and GetValidPttTempCount returns 0 until
            // templates are filled.
            PttDTMF = new SPttDTMFCode[MAX_PTTTEMPS];
            DTMFCodeDiagram = new SDtmfCodeDiagram[32];
            for (int i = 0; i < DTMFCodeDiagram.Length; i++)
            {
                DTMFCodeDiagram[i] = new SDtmfCodeDiagram(null);
            }
            DtmfSys = new SDtmfSystem[4];
            OneTouchCall = new SOneTouchCall[6];
            // Sixteen encryption codes, each with an eight-byte key buffer.
            EncryptChannel.EncryptCodes = new SEncryptCode[16];
            for (int i = 0; i < EncryptChannel.EncryptCodes.Length; i++)
            {
                EncryptChannel.EncryptCodes[i].Code = new byte[8];
            }
            ChEncryptCode.ZoneCodes = new SZoneEncryptCode[SZoneList.MAX_ZONES];
            for (int i = 0; i < ChEncryptCode.ZoneCodes.Length; i++)
            {
                ChEncryptCode.ZoneCodes[i].ChannelCode = NewArray(SZone.MAX_CHANNELS, (byte)255); // 255 = 无密钥
            }
        }

        #region 区
        public void StoreZone(SZone zn)
        {
            // Replaces the zone with the same nonzero ZoneNo; a zone whose number is not already
            // present is not stored.
            ZoneList.SaveZone(zn);
        }

        /// <summary>
        /// Resets the first zone with the given number to an unused zone; nothing shifts, so the
        /// other zones keep their positions, and that zone's entries in m_ChannelSupply are left as
        /// they were.
        /// </summary>
        public void DelZone(int zoneNo)
        {
            for (int i = 0; i < ZoneList.Zones.Length; i++)
            {
                if (ZoneList.Zones[i].ZoneNo == zoneNo)
                {
                    ZoneList.Zones[i] = new SZone(null);
                    break;
                }
            }
        }

        /// <summary>
        /// 信道的扫描设置（按区号、信道号，均从 1 起）
        /// </summary>
        public SChannelSupplyObj GetChannelSupply(int zoneNo, int chNo)
        {
            int i = SupplyIndex(zoneNo, chNo);
            // Out-of-range numbers or a missing array give an all-zero entry.
            return i < 0 ? default(SChannelSupplyObj) : m_ChannelSupply[i];
        }

        public void StoreChannelSupply(int zoneNo, int chNo, SChannelSupplyObj obj)
        {
            int i = SupplyIndex(zoneNo, chNo);
            // Out-of-range numbers are ignored.
            if (i >= 0)
            {
                m_ChannelSupply[i] = obj;
            }
        }

        private int SupplyIndex(int zoneNo, int chNo)
        {
            if (m_ChannelSupply == null || zoneNo < 1 || zoneNo > SZoneList.MAX_ZONES || chNo < 1 || chNo > SZone.MAX_CHANNELS)
            {
                return -1;
            }
            // Zone-major order: zone 2, channel 3 gives (2-1)*16+3-1 = 18; valid results run from
            // 0 to 31.
            return (zoneNo - 1) * SZone.MAX_CHANNELS + chNo - 1;
        }
        #endregion

        #region 联系人
        /// <summary>
        /// 放到第一个空位
        /// </summary>
        public void AddContact(SContact c)
        {
            // The first slot that IsEmpty reports takes the contact; with all 64 in use nothing is
            // added.
            for (int i = 0; i < ContactList.Length; i++)
            {
                if (ContactList[i].IsEmpty())
                {
                    ContactList[i] = c;
                    break;
                }
            }
        }

        /// <summary>
        /// 删除后其余前移；序号 CttIndex 不变（信道、组表都按序号引用）
        /// </summary>
        public void DelContact(int cttIndex)
        {
            for (int i = 0; i < ContactList.Length; i++)
            {
                // Only the first live match is removed; RemoveAt then moves the rest up one slot
                // and puts an empty contact last.
                if (ContactList[i].CttIndex == cttIndex && !ContactList[i].IsEmpty())
                {
                    RemoveAt(ContactList, i, default(SContact));
                    break;
                }
            }
        }

        public SContact GetContact(int cttIndex)
        {
            for (int i = 0; i < ContactList.Length; i++)
            {
                if (ContactList[i].CttIndex == cttIndex && !ContactList[i].IsEmpty())
                {
                    return ContactList[i];
                }
            }
            // Not found gives a default contact with CttIndex 0 and a null name, which
            // GetContactName turns into "".
            return default(SContact);
        }

        public string GetContactName(int cttIndex)
        {
            return GetContact(cttIndex).ContactName ?? "";
        }

        /// <summary>
        /// 使用中的最大序号，新联系人取其加 1
        /// </summary>
        public int GetMaxContactCttIndex()
        {
            int max = 0;
            // The loop stops at the first empty slot, which relies on the list being compact:
            // indexes 1, 2, 5 followed by an empty slot give 5, so a new contact gets 6.
            for (int i = 0; i < ContactList.Length && !ContactList[i].IsEmpty(); i++)
            {
                max = Math.Max(max, ContactList[i].CttIndex);
            }
            return max;
        }

        /// <summary>
        /// 从第一个空（或无效）联系人起全部清空，保证表尾之后都是空联系人
        /// </summary>
        public void CheckNullContact()
        {
            if (ContactList == null)
            {
                return;
            }
            bool end = false;
            for (int i = 0; i < ContactList.Length; i++)
            {
                SContact c = ContactList[i];
                // end latches: once one slot is empty or has a CallType above FullDuplexCall or an
                // index above 64, that slot and every later one are zeroed. For valid, valid,
                // CallType 0, valid, the last two are cleared.
                end = end || c.IsEmpty() || c.CallType > (byte)EmContactProp.FullDuplexCall || c.CttIndex > MAX_CONTACTS;
                if (end)
                {
                    ContactList[i] = default(SContact);
                }
            }
        }
        #endregion

        #region 紧急系统
        public void AddAlarmSys(SAlarmSys a)
        {
            for (int i = 0; i < AlarmSys.Length; i++)
            {
                // A slot is free when its SysName is null or empty; with all eight in use nothing
                // is added.
                if (string.IsNullOrEmpty(AlarmSys[i].SysName))
                {
                    AlarmSys[i] = a;
                    break;
                }
            }
        }

        /// <summary>
        /// 按 ID 删除，其余前移，ID 不变
        /// </summary>
        public SRadio DelUrgAlarm(int id)
        {
            for (int i = 0; i < AlarmSys.Length; i++)
            {
                if (!string.IsNullOrEmpty(AlarmSys[i].SysName) && AlarmSys[i].GetAlarmAndID(EmAlarmAndID.ID) == id)
                {
                    // Shifts the later systems up without renumbering them, so IDs can have gaps.
                    RemoveAt(AlarmSys, i, default(SAlarmSys));
                    break;
                }
            }
            // Returns a copy of this struct; its arrays are the same ones, so both the copy and
            // this one show the removal.
            return this;
        }

        /// <summary>
        /// 使用中的最大 ID：ID 删除后不重排，新系统取其加 1 才不会重号
        /// </summary>
        public int GetValidUrgAlarmCount()
        {
            int max = 0;
            // Returns the largest ID among the leading named slots: IDs 1, 3, 4 give 4.
            for (int i = 0; i < AlarmSys.Length && !string.IsNullOrEmpty(AlarmSys[i].SysName); i++)
            {
                max = Math.Max(max, AlarmSys[i].GetAlarmAndID(EmAlarmAndID.ID));
            }
            return max;
        }

        public string GetUrgAlarmSysName(int id)
        {
            for (int i = 0; i < AlarmSys.Length; i++)
            {
                if (!string.IsNullOrEmpty(AlarmSys[i].SysName) && AlarmSys[i].GetAlarmAndID(EmAlarmAndID.ID) == id)
                {
                    return AlarmSys[i].SysName;
                }
            }
            // An unknown or unused ID gives an empty string.
            return "";
        }
        #endregion

        #region 扫描表、组表、PTT 模板（按位置编号，从 1 起）
        public void DelScanList(int index)
        {
            // Positions are 1-based; anything outside 1..16 is ignored.
            if (index >= 1 && index <= ScanList.Length)
            {
                // ScanList and ScanData are shifted at the same position so their entries stay
                // paired.
                RemoveAt(ScanList, index - 1, EmptyScan());
                RemoveAt(ScanData, index - 1, default(SScanDataUnit));
            }
        }

        public int GetValidScanListCount()
        {
            int n = 0;
            // Counts the leading named lists; a named list after an unnamed one is not counted.
            while (n < ScanList.Length && !string.IsNullOrEmpty(ScanList[n].ScanName))
            {
                n++;
            }
            return n;
        }

        public void DelGroupList(int index)
        {
            if (index >= 1 && index <= Groups.Length)
            {
                // The freed end slot is SGroup(null), not default, so its GroupName is an array
                // that GetValidGroupListCount can decode.
                RemoveAt(Groups, index - 1, new SGroup(null));
            }
        }

        public int GetValidGroupListCount()
        {
            int n = 0;
            // A name is unused when its UTF-8 text is only NUL characters, which is what all-zero
            // bytes decode to.
            while (n < Groups.Length && Encoding.UTF8.GetString(Groups[n].GroupName).Replace("\0", "") != "")
            {
                n++;
            }
            return n;
        }

        public int GetValidPttTempCount()
        {
            int n = 0;
            // Counts leading templates whose DualToneIndex is 1 to 4; 0, 0xFF or any other value
            // ends the count.
            while (n < PttDTMF.Length && PttDTMF[n].DualToneIndex >= 1 && PttDTMF[n].DualToneIndex <= 4)
            {
                n++;
            }
            return n;
        }
        #endregion

        /// <summary>
        /// Unlike SScan(int), leaves ScanName null so the slot counts as unused, but still
        /// allocates the 16 member slots.
        /// </summary>
        private static SScan EmptyScan()
        {
            SScan s = new SScan();
            s.ScanMembers = new SScanData[16];
            return s;
        }

        /// <summary>
        /// Fills every element with value; for a struct element, each slot gets its own copy.
        /// </summary>
        private static T[] NewArray<T>(int len, T value)
        {
            T[] a = new T[len];
            for (int i = 0; i < len; i++)
            {
                a[i] = value;
            }
            return a;
        }

        /// <summary>
        /// Array.Copy handles the overlapping ranges: removing i = 1 from four entries copies
        /// entries 2 and 3 into 1 and 2, then puts empty in entry 3. For the last index the copy
        /// length is 0.
        /// </summary>
        private static void RemoveAt<T>(T[] arr, int i, T empty)
        {
            Array.Copy(arr, i + 1, arr, i, arr.Length - i - 1);
            arr[arr.Length - 1] = empty;
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SZoneList
    {
        /// <summary>
        /// SRadio sizes its zone, channel-supply and encryption arrays from this.
        /// </summary>
        public const int MAX_ZONES = 2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ZONES)]
        public SZone[] Zones;

        public SZone GetZone(int zoneNo)
        {
            return GetZoneByNo(zoneNo);
        }

        /// <summary>
        /// 按区号找区，找不到时返回 ZoneNo 为 0 的区
        /// </summary>
        public SZone GetZoneByNo(int zoneNo)
        {
            for (int i = 0; i < Zones.Length; i++)
            {
                // The zoneNo != 0 test keeps a lookup of 0 from returning an unused zone.
                if (Zones[i].ZoneNo == zoneNo && zoneNo != 0)
                {
                    return Zones[i];
                }
            }
            // The not-found zone's Channels array is null.
            return default(SZone);
        }

        public void SaveZone(SZone zn)
        {
            for (int i = 0; i < Zones.Length; i++)
            {
                // Matches by number, not position; ZoneNo 0 never matches, so an unused zone
                // cannot be saved.
                if (Zones[i].ZoneNo == zn.ZoneNo && zn.ZoneNo != 0)
                {
                    Zones[i] = zn;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 区：16 个信道位，紧凑存放（信道号为 0 的位即表尾）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SZone
    {
        public const int MAX_CHANNELS = 16;

        public byte ZoneNo; // 0 = 未用；区位置为 ZoneNo-1
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string ZoneName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_CHANNELS)]
        public Channel[] Channels;

        /// <summary>
        /// The argument is ignored; every channel slot gets a zeroed 52-byte buffer, so a byte 0 of
        /// 0 marks it empty.
        /// </summary>
        public SZone(object dummy) : this()
        {
            Channels = new Channel[MAX_CHANNELS];
            for (int i = 0; i < Channels.Length; i++)
            {
                Channels[i] = new Channel(null);
            }
        }

        /// <summary>
        /// 替换信道号相同的信道（数模转换时用）
        /// </summary>
        public void StoreChannel(byte[] chanDatas)
        {
            for (int i = 0; i < Channels.Length; i++)
            {
                // Matching is by the channel number in byte 0. The slot takes the passed array
                // itself, so later changes to that array show in the zone; if chanDatas[0] is 0,
                // the first empty slot is filled.
                if (Channels[i].ChanDatas[0] == chanDatas[0])
                {
                    Channels[i].ChanDatas = chanDatas;
                    break;
                }
            }
        }

        /// <summary>
        /// 放到第一个空位
        /// </summary>
        public void AddChannel(byte[] chanDatas)
        {
            for (int i = 0; i < Channels.Length; i++)
            {
                // As in StoreChannel, the array is stored by reference; with all 16 slots used
                // nothing is added.
                if (Channels[i].ChanDatas[0] == 0)
                {
                    Channels[i].ChanDatas = chanDatas;
                    break;
                }
            }
        }

        /// <summary>
        /// 最小的未用信道号，满了返回 0
        /// </summary>
        public int GetNextValidChannelNo()
        {
            // Tries each number from 1 to 16 against every slot's byte 0: with channels 1, 2 and 4
            // in use it returns 3.
            for (int no = 1; no <= MAX_CHANNELS; no++)
            {
                bool used = false;
                for (int i = 0; i < Channels.Length && !used; i++)
                {
                    used = Channels[i].ChanDatas[0] == no;
                }
                if (!used)
                {
                    return no;
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// 信道位：存 SAnalogChannel 或 SDigitalChannel 的字节，第 0 字节为信道号，第 1 字节为类型
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Channel
    {
        /// <summary>
        /// Both channel structs declare Size = DATA_LEN so either can fill a slot.
        /// </summary>
        public const int DATA_LEN = 52;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = DATA_LEN)]
        public byte[] ChanDatas;

        public Channel(object dummy) : this()
        {
            ChanDatas = new byte[DATA_LEN];
        }

        public ChannelType GetChannelType()
        {
            // A null buffer or any type byte other than Digital reads as Analog.
            return ChanDatas != null && ChanDatas[1] == (byte)ChannelType.Digital ? ChannelType.Digital : ChannelType.Analog;
        }

        /// <summary>
        /// 频率字节（double，MHz）转为数值
        /// </summary>
        public static double ConvertFreq(byte[] freq)
        {
            // Reads eight bytes from offset 0 in the machine's byte order, as BitConverter does.
            return BitConverter.ToDouble(freq, 0);
        }
    }

    /// <summary>
    /// 模拟信道；与 SDigitalChannel 同长，信道号、类型字节在同一位置
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode, Size = Channel.DATA_LEN)]
    public struct SAnalogChannel
    {
        public byte ChannelNo; // 1..16
        /// <summary>
        /// Set only by the constructor; it sits at byte 1, which Channel.GetChannelType reads.
        /// </summary>
        private byte m_Type;
        /// <summary>
        /// Eleven UTF-16 characters take 22 bytes, the last being the terminator; the fields sum to
        /// 1+1+22+8+8+1+1+1+1+4+4 = 52 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string ChannelAlias;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] RxFreq;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] TxFreq;
        public byte RxPLDpl; // CTCSS/DCS 序号
        public byte TxPLDpl;
        public byte Contact; // PTT 模板序号
        public byte UrgencySys; // 紧急系统 ID，255 无
        private uint m_OtherProp;
        private uint m_SQLAlarm;

        /// <summary>
        /// The alias is CH plus the number, e.g. CH3; frequency buffers start zeroed and UrgencySys
        /// at 255.
        /// </summary>
        public SAnalogChannel(byte channelNo) : this()
        {
            ChannelNo = channelNo;
            m_Type = (byte)ChannelType.Analog;
            ChannelAlias = "CH" + channelNo;
            RxFreq = new byte[8];
            TxFreq = new byte[8];
            UrgencySys = 255;
        }

        public byte GetAnalogOtherProp(EmAnalogOtherProp p)
        {
            return Lanes.Get(m_OtherProp, (int)p);
        }

        public void SetAnalogOtherProp(EmAnalogOtherProp p, byte v)
        {
            m_OtherProp = (uint)Lanes.Set(m_OtherProp, (int)p, v);
        }

        public byte GetSQLAlarm(EmAnalogSQLAndAlarm p)
        {
            return Lanes.Get(m_SQLAlarm, (int)p);
        }

        public void SetSQLAlarm(EmAnalogSQLAndAlarm p, byte v)
        {
            m_SQLAlarm = (uint)Lanes.Set(m_SQLAlarm, (int)p, v);
        }
    }

    /// <summary>
    /// 数字信道
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode, Size = Channel.DATA_LEN)]
    public struct SDigitalChannel
    {
        public byte ChannelNo;
        private byte m_Type;
        /// <summary>
        /// The digital layout also sums to 52: 1+1+22+8+8+1+1+4+4+2.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string ChannelAlias;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] RxFreq;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] TxFreq;
        public byte DefContact; // 联系人序号，0 无
        public byte UrgencySys;
        private uint m_OtherProp;
        private uint m_GCallAlarm;
        private ushort m_ScanCCode;

        /// <summary>
        /// Same defaults as the analog constructor, with the type byte set to Digital.
        /// </summary>
        public SDigitalChannel(byte channelNo) : this()
        {
            ChannelNo = channelNo;
            m_Type = (byte)ChannelType.Digital;
            ChannelAlias = "CH" + channelNo;
            RxFreq = new byte[8];
            TxFreq = new byte[8];
            UrgencySys = 255;
        }

        public byte GetAnalogOtherProp(EmDigOtherProp p)
        {
            return Lanes.Get(m_OtherProp, (int)p);
        }

        public void SetAnalogOtherProp(EmDigOtherProp p, byte v)
        {
            m_OtherProp = (uint)Lanes.Set(m_OtherProp, (int)p, v);
        }

        public byte GetSQLAlarm(EmDigGCallAndAlarm p)
        {
            return Lanes.Get(m_GCallAlarm, (int)p);
        }

        public void SetGCallAlarm(EmDigGCallAndAlarm p, byte v)
        {
            m_GCallAlarm = (uint)Lanes.Set(m_GCallAlarm, (int)p, v);
        }

        public byte GetScanCCode(EmScanCCode p)
        {
            return Lanes.Get(m_ScanCCode, (int)p);
        }

        public void SetScanCCode(EmScanCCode p, byte v)
        {
            m_ScanCCode = (ushort)Lanes.Set(m_ScanCCode, (int)p, v);
        }
    }

    /// <summary>
    /// 信道的扫描设置，存在信道结构之外
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SChannelSupplyObj
    {
        public byte ScanListCh; // 扫描表序号，0 无
        private byte m_AuScanFlag;

        public bool GetAuScanFlag(AuScanFlagType f)
        {
            return Lanes.Bit(m_AuScanFlag, (int)f);
        }

        public void SetAuScanFlag(AuScanFlagType f, bool on)
        {
            m_AuScanFlag = (byte)Lanes.Bit(m_AuScanFlag, (int)f, on);
        }
    }
}
