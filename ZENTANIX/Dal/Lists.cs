/*
 * Defines packed, sequential record layouts for the radio's lists: contacts, scan lists and their
 * settings, group call lists, alarm systems, PTT DTMF templates, DTMF codes and systems, one-touch
 * calls and preset messages. Strings are fixed-width UTF-16 fields whose last character is the
 * terminator, so a SizeConst of 17 holds 16 characters. Several fields are private behind Get/Set
 * pairs, and flag bytes go through Lanes. Constructors taking a dummy argument allocate the
 * fixed-length arrays that a default struct leaves null.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ZENTANIX.Dal
{
    /// <summary>
    /// 联系人
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SContact
    {
        public byte CttIndex; // 序号 1..64
        public byte CallType; // EmContactProp
        private uint m_ContactID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string ContactName;

        /// <summary>
        /// Uses the position as the contact ID and in the default name: (5, t) gives CttIndex 5, ID
        /// 5 and the name Contact5.
        /// </summary>
        public SContact(int cttIndex, byte callType) : this()
        {
            CttIndex = (byte)cttIndex;
            CallType = callType;
            m_ContactID = (uint)cttIndex;
            ContactName = "Contact" + cttIndex;
        }

        public uint GetContactID()
        {
            return m_ContactID;
        }

        public void SetContactID(uint id)
        {
            m_ContactID = id;
        }

        /// <summary>
        /// A zero in either byte counts as empty; SRadio uses this both to find free slots and to
        /// find the end of the compact list.
        /// </summary>
        public bool IsEmpty()
        {
            return CttIndex == 0 || CallType == 0;
        }
    }

    /// <summary>
    /// 扫描表
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SScan
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string ScanName; // 空 = 未用
        /// <summary>
        /// Has 16 member slots when marshaled; SScan(int) and SRadio's empty scan allocate them,
        /// default(SScan) does not.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public SScanData[] ScanMembers;

        public SScan(int index) : this()
        {
            ScanName = "Scan" + index;
            ScanMembers = new SScanData[16];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SScanData
    {
        public byte ZoneNumber;
        public byte ChannelNumber;
    }

    /// <summary>
    /// 扫描表的其他设置
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SScanDataUnit
    {
        public byte AsignZone;
        public byte AsignChan;
        public byte PriorZone1;
        public byte PriorChan1;
        public byte PriorMode1;
        public byte PriorZone2;
        public byte PriorChan2;
        public byte PriorMode2;
        public byte SendACKChan;
        public byte HangTime;
        public byte SendHangTime;
    }

    /// <summary>
    /// 数字组呼表
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SGroup
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = EmCode.GBK)]
        public byte[] GroupName; // UTF-8，全 0 = 未用
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public GroupMember[] Members;

        /// <summary>
        /// this(null) selects the string overload, which allocates both arrays; the UTF-8 name is
        /// then copied and cut at GroupName's length, and the remaining bytes stay zero.
        /// </summary>
        public SGroup(int index) : this(null)
        {
            byte[] b = Encoding.UTF8.GetBytes("GroupList" + index);
            Array.Copy(b, GroupName, Math.Min(b.Length, GroupName.Length));
        }

        /// <summary>
        /// The string argument is ignored; it only tells this constructor apart from the int one.
        /// </summary>
        public SGroup(string dummy) : this()
        {
            GroupName = new byte[EmCode.GBK];
            Members = new GroupMember[33];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GroupMember
    {
        public byte ContactIndex; // 联系人序号，0 = 空
        private uint m_CallID;

        public GroupMember(object dummy) : this()
        {
        }

        public uint GetCallID()
        {
            return m_CallID;
        }

        public void SetCallID(uint id)
        {
            m_CallID = id;
        }
    }

    /// <summary>
    /// 紧急系统
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SAlarmSys
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string SysName; // 空 = 未用
        private byte m_ID;
        private byte m_Type;
        public byte AlarmMode;
        public byte AckChannel;
        public byte RudeTXTimes;
        public byte UrgentMicTime;

        /// <summary>
        /// Name and ID both come from id, e.g. 3 gives Sys3 with ID 3; the type byte starts at 0.
        /// </summary>
        public SAlarmSys(int id) : this()
        {
            SysName = "Sys" + id;
            m_ID = (byte)id;
        }

        public SAlarmSys(string dummy) : this()
        {
        }

        /// <summary>
        /// Any selector other than ID returns the type byte.
        /// </summary>
        public byte GetAlarmAndID(EmAlarmAndID p)
        {
            return p == EmAlarmAndID.ID ? m_ID : m_Type;
        }

        public void SetAlarmAndID(EmAlarmAndID p, byte v)
        {
            if (p == EmAlarmAndID.ID)
            {
                m_ID = v;
            }
            else
            {
                m_Type = v;
            }
        }
    }

    /// <summary>
    /// PTT 发送 DTMF 模板
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SPttDTMFCode
    {
        public byte DualToneIndex; // 双音多频系统 1..4；0 或 0xFF = 未用
        public byte PttIDType;
        public byte PttIDMode;
        public byte ConnectID; // DTMF 码序号
        public byte DisconnectID;

        /// <summary>
        /// Starts with system 1 so the template counts as in use; a default entry has 0 and is
        /// treated as unused.
        /// </summary>
        public SPttDTMFCode(object dummy) : this()
        {
            DualToneIndex = 1;
        }
    }

    /// <summary>
    /// DTMF 码（最多 20 位）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SDtmfCodeDiagram
    {
        private byte m_Length;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        private byte[] m_Code;

        public SDtmfCodeDiagram(object dummy) : this()
        {
            m_Code = new byte[20];
        }

        public int Length
        {
            get { return m_Length; }
        }

        /// <summary>
        /// Only the first m_Length bytes are decoded, so leftover bytes past the length are
        /// ignored.
        /// </summary>
        public string GetDTMFCodeSTR()
        {
            return m_Length == 0 ? "" : Encoding.ASCII.GetString(m_Code, 0, m_Length);
        }

        /// <summary>
        /// Null is stored as empty, input beyond 20 bytes is cut, and the buffer is replaced so no
        /// old bytes remain: "12AB" gives length 4 followed by 16 zero bytes.
        /// </summary>
        public void SetDTMFCodeSTR(string code)
        {
            byte[] b = Encoding.ASCII.GetBytes(code ?? "");
            m_Length = (byte)Math.Min(b.Length, 20);
            m_Code = new byte[20];
            Array.Copy(b, m_Code, m_Length);
        }
    }

    /// <summary>
    /// 双音多频系统
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SDtmfSystem
    {
        public byte Pretime;
        public byte Duration;
        public byte Interval;
        public byte ResetDuration;
        private byte m_AlertTone;

        public bool GetAlertTone(EmDtmfSysAlertone t)
        {
            return Lanes.Bit(m_AlertTone, (int)t);
        }

        public void SetAlertTone(EmDtmfSysAlertone t, bool on)
        {
            m_AlertTone = (byte)Lanes.Bit(m_AlertTone, (int)t, on);
        }
    }

    /// <summary>
    /// 一键呼叫
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SOneTouchCall
    {
        public byte CallType;
        public byte CallMode;
        public byte Call;
        public byte CallMessage;

        public SOneTouchCall(object dummy) : this()
        {
        }
    }

    /// <summary>
    /// 预置短信，最多 40 个字符
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct SMessage
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string Msg;

        /// <summary>
        /// Sets Msg to empty so an unused message reads as "" rather than null.
        /// </summary>
        public SMessage(object dummy) : this()
        {
            Msg = "";
        }

        /// <summary>
        /// Falls back to empty for a default struct whose Msg is null.
        /// </summary>
        public string GetMsg()
        {
            return Msg ?? "";
        }

        public void SetMsg(string s)
        {
            Msg = s;
        }
    }
}
