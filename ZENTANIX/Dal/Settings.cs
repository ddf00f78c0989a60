/*
 * Defines fixed-layout structs that mirror blocks of radio memory, so BytesConverter can turn each
 * one into the exact byte sequence that CPS sends or receives, and back again. Pack = 1 removes
 * padding between fields. Each struct's size is therefore the plain sum of its fields and arrays,
 * and the declared field order is the byte order in memory. Flag and multi-value options sit in
 * private packed fields and are reached only through Get/Set pairs. Each pair passes an enum value
 * to Lanes as the position, so callers never touch the raw bytes.
 */
using System.Runtime.InteropServices;

namespace ZENTANIX.Dal
{
    /// <summary>
    /// 设备信息块（也单独读写）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SDevice
    {
        /// <summary>
        /// Field order and each SizeConst fix the block layout: 16 + 15 + 10 + 5 + 1 + 2 + 1 gives
        /// a Marshal.SizeOf of 50 bytes, which is the length WriteDeviceInfo insists on.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] SeriesNum; // ASCII
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public byte[] ModelNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] MachineCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] McuVer;
        public byte FreqRange; // Glob.FreqRangeType
        public ushort Checksum;
        public byte ZJMode;

        /// <summary>
        /// Allocates every array at its declared length, whereas default(SDevice) leaves them null.
        /// ReadDeviceInfo returns this zero-filled value when the read fails. The argument is
        /// ignored; the constructor needs a parameter to exist on a struct. Replace these arrays
        /// only with arrays of the same length so the marshalled layout stays as declared.
        /// </summary>
        public SDevice(object dummy) : this()
        {
            SeriesNum = new byte[16];
            ModelNum = new byte[15];
            MachineCode = new byte[10];
            McuVer = new byte[5];
        }
    }

    /// <summary>
    /// 基本设置
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SBasicSet
    {
        /// <summary>
        /// Sums to 47 bytes: 16 + 6 + 6, three flag bytes, then 4 + 4 + 8. ReadPwds reads exactly
        /// this many bytes at the BasicSet offset inside SRadio.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] RadName; // GB2312
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ReadPwd; // ASCII，"655350" = 无密码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] WritePwd;
        /// <summary>
        /// CPS.ReadPwds treats only the value 1 as enabled; any other value makes it report NO_PWD
        /// instead of the stored text.
        /// </summary>
        public byte ReadPwdOnOff;
        public byte WritePwdOnOff;
        public byte BattSaveStartupTime;
        private uint m_RadioID;
        /// <summary>
        /// Several gain values share this uint; each EmMicGain value selects its position through
        /// Lanes.
        /// </summary>
        private uint m_Gain;
        /// <summary>
        /// Holds every EmLangLockGPS value in one ulong; reach it only through the accessors below.
        /// </summary>
        private ulong m_LangLockGPS;

        public uint GetRadioID()
        {
            return m_RadioID;
        }

        public void SetRadioID(uint id)
        {
            m_RadioID = id;
        }

        public byte GetGain(EmMicGain g)
        {
            return Lanes.Get(m_Gain, (int)g);
        }

        public void SetGain(EmMicGain g, byte v)
        {
            // The result is cast back to uint, so whatever Lanes.Set returns is narrowed to the
            // field's 32 bits before it is stored.
            m_Gain = (uint)Lanes.Set(m_Gain, (int)g, v);
        }

        public byte GetLangLockGPS(EmLangLockGPS p)
        {
            return Lanes.Get(m_LangLockGPS, (int)p);
        }

        public bool GetLangLockGPSBL(EmLangLockGPS p)
        {
            // Any nonzero value counts as on; for example, a stored 2 returns true.
            return GetLangLockGPS(p) != 0;
        }

        public void SetLangLockGPS(EmLangLockGPS p, byte v)
        {
            m_LangLockGPS = Lanes.Set(m_LangLockGPS, (int)p, v);
        }
    }

    /// <summary>
    /// 基本设置（扩展）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SBasicSetSpl
    {
        /// <summary>
        /// 25 bytes in all: 16 for FactoryID, eight single-byte settings, then the flag byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] FactoryID; // ASCII
        public byte TotTime;
        public byte SQ;
        public byte Vox;
        public byte BER;
        public byte ManDownAlarmDelay;
        public byte ManDownAlertTime;
        public byte WorkloneTime;
        public byte WorloneAlertTime;
        /// <summary>
        /// One byte of on/off flags; the BassetSupEnable value is the bit position passed to
        /// Lanes.Bit.
        /// </summary>
        private byte m_Enableflag;

        public bool GetEnableflag(BassetSupEnable f)
        {
            return Lanes.Bit(m_Enableflag, (int)f);
        }

        public void SetEnableflag(BassetSupEnable f, bool on)
        {
            // The (byte) cast keeps only the low 8 bits, so only flag positions 0 to 7 can be
            // stored in this field.
            m_Enableflag = (byte)Lanes.Bit(m_Enableflag, (int)f, on);
        }
    }

    /// <summary>
    /// 提示音
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct STone
    {
        public byte CallTone;
        public byte GroupTone;
        public byte MsgTone;
        public byte SceneMode;
        /// <summary>
        /// These four bytes are stored exactly as the setters receive them; only the switch getters
        /// reduce them to bool.
        /// </summary>
        private byte m_KeyToneSwitch;
        private byte m_KeyToneVolume;
        private byte m_BattToneSwitch;
        private byte m_BattToneVolume;

        public bool GetKeyToneSwitch()
        {
            return m_KeyToneSwitch != 0;
        }

        /// <summary>
        /// The byte is kept as given: SetKeyToneSwitch(2) stores 2 for the radio, while
        /// GetKeyToneSwitch reports true.
        /// </summary>
        public void SetKeyToneSwitch(byte on)
        {
            m_KeyToneSwitch = on;
        }

        public byte GetKeyToneVolume()
        {
            return m_KeyToneVolume;
        }

        public void SetKeyToneVolume(byte v)
        {
            m_KeyToneVolume = v;
        }

        public bool GetBatteryQuantityToneSwitch()
        {
            return m_BattToneSwitch != 0;
        }

        public void SetBatteryQuantityToneSwitch(byte on)
        {
            m_BattToneSwitch = on;
        }

        public byte GetBattQuantyVolume()
        {
            return m_BattToneVolume;
        }

        public void SetBattQuantyVolume(byte v)
        {
            m_BattToneVolume = v;
        }
    }

    /// <summary>
    /// DMR 设置
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SDmrSet
    {
        public byte CallKeepTime;
        public byte FrontSend;
        public byte JiHuoWaitTime;
        public byte JiHuoResendTime;
        public byte OACWaitTime;
        public byte OACResendTime;
        public byte ToTTime;
        public byte RemoteListen;
        public byte ManDownAlarmEnable;
        public byte ManDownSelfACKTime;
        /// <summary>
        /// With Pack = 1 these two keys follow the ten single bytes directly, at offsets 10 and 12,
        /// and Messages starts at offset 14.
        /// </summary>
        public ushort EncryptKey;
        public ushort DecryptKey;
        /// <summary>
        /// Sixteen SMessage entries lie inline, so the struct's size depends on SMessage's size;
        /// changing SMessage shifts the offsets of m_Encrypt and m_RemoteDec.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public SMessage[] Messages;
        /// <summary>
        /// Several encryption settings are packed into one ushort and addressed by EmEncrypEnable
        /// through Lanes.Get and Lanes.Set.
        /// </summary>
        private ushort m_Encrypt;
        /// <summary>
        /// Bit flags: EmRemoteDecType gives the bit position, and the (byte) cast in the setter
        /// limits storage to bits 0 to 7.
        /// </summary>
        private byte m_RemoteDec;

        public byte GetEncrypt(EmEncrypEnable p)
        {
            return Lanes.Get(m_Encrypt, (int)p);
        }

        public void SetEncrypt(EmEncrypEnable p, byte v)
        {
            m_Encrypt = (ushort)Lanes.Set(m_Encrypt, (int)p, v);
        }

        public bool GetRemoteDec(EmRemoteDecType t)
        {
            return Lanes.Bit(m_RemoteDec, (int)t);
        }

        public void SetRemoteDec(EmRemoteDecType t, bool on)
        {
            m_RemoteDec = (byte)Lanes.Bit(m_RemoteDec, (int)t, on);
        }
    }

    /// <summary>
    /// 按键时间
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SButtonKey
    {
        public byte BtnLongTime;
        public byte BtnYellowShortTime;
        public byte BtnYellowLongTime;
        public byte BtnBlueShortTime;
        public byte BtnBlueLongTime;
        public byte BtnBlackShortTime;
        public byte BtnBlackLongTime;
        public byte BtnP1ShortTime;
        public byte BtnP1LongTime;
        public byte BtnP2ShortTime;
        public byte BtnP2LongTime;
    }

    /// <summary>
    /// 公共菜单开关
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SPublicSet
    {
        /// <summary>
        /// Two plain bytes followed by five flag bytes, 7 bytes in all. Each flag byte is read and
        /// written one bit at a time, with its own enum giving the bit position.
        /// </summary>
        public byte RestoreFactory;
        public byte ZoneSet;
        private byte m_BasicSet;
        private byte m_LocProp;
        private byte m_ParaSet;
        private byte m_TimeSet;
        private byte m_ToneSet;

        public bool GetBasicSet(EmMenuBasSet k)
        {
            return Lanes.Bit(m_BasicSet, (int)k);
        }

        public void SetBasicSet(EmMenuBasSet k, bool on)
        {
            m_BasicSet = (byte)Lanes.Bit(m_BasicSet, (int)k, on);
        }

        public bool GetLocProp(EmMenuLocalProp k)
        {
            return Lanes.Bit(m_LocProp, (int)k);
        }

        public void SetLocProp(EmMenuLocalProp k, bool on)
        {
            m_LocProp = (byte)Lanes.Bit(m_LocProp, (int)k, on);
        }

        public bool GetParaSet(EmMenuParaSet k)
        {
            return Lanes.Bit(m_ParaSet, (int)k);
        }

        public void SetParaSet(EmMenuParaSet k, bool on)
        {
            m_ParaSet = (byte)Lanes.Bit(m_ParaSet, (int)k, on);
        }

        public bool GetTimeSet(EmMenuTimeSet k)
        {
            return Lanes.Bit(m_TimeSet, (int)k);
        }

        public void SetTimeSet(EmMenuTimeSet k, bool on)
        {
            m_TimeSet = (byte)Lanes.Bit(m_TimeSet, (int)k, on);
        }

        public bool GetToneSet(EmMenuToneSet k)
        {
            return Lanes.Bit(m_ToneSet, (int)k);
        }

        public void SetToneSet(EmMenuToneSet k, bool on)
        {
            m_ToneSet = (byte)Lanes.Bit(m_ToneSet, (int)k, on);
        }
    }

    /// <summary>
    /// 数字菜单开关
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SDigitalSet
    {
        /// <summary>
        /// Six flag bytes, one per menu group, 6 bytes in all. Each group's enum picks a bit inside
        /// that group's byte only.
        /// </summary>
        private byte m_ContactSet;
        private byte m_CallRecSet;
        private byte m_MsgSet;
        private byte m_EnhanBisinessSet;
        private byte m_GPSSet;
        private byte m_StatusSet;

        public bool GetContactSet(EmMenuDigContact k)
        {
            return Lanes.Bit(m_ContactSet, (int)k);
        }

        public void SetContactSet(EmMenuDigContact k, bool on)
        {
            m_ContactSet = (byte)Lanes.Bit(m_ContactSet, (int)k, on);
        }

        public bool GetCallRecSet(EmMenuDigCallRec k)
        {
            return Lanes.Bit(m_CallRecSet, (int)k);
        }

        public void SetCallRecSet(EmMenuDigCallRec k, bool on)
        {
            m_CallRecSet = (byte)Lanes.Bit(m_CallRecSet, (int)k, on);
        }

        public bool GetMsgSet(EmMenuDigMsgSet k)
        {
            return Lanes.Bit(m_MsgSet, (int)k);
        }

        public void SetMsgSet(EmMenuDigMsgSet k, bool on)
        {
            m_MsgSet = (byte)Lanes.Bit(m_MsgSet, (int)k, on);
        }

        public bool GetEnhanBisinessSet(EmMenuDigEnhaBusines k)
        {
            return Lanes.Bit(m_EnhanBisinessSet, (int)k);
        }

        public void SetEnhanBisinessSet(EmMenuDigEnhaBusines k, bool on)
        {
            m_EnhanBisinessSet = (byte)Lanes.Bit(m_EnhanBisinessSet, (int)k, on);
        }

        /// <summary>
        /// Reads the bit that SetGPSSet writes.
        /// </summary>
        public bool GetGPSRecSet(EmMenuDigGPS k)
        {
            return Lanes.Bit(m_GPSSet, (int)k);
        }

        public void SetGPSSet(EmMenuDigGPS k, bool on)
        {
            m_GPSSet = (byte)Lanes.Bit(m_GPSSet, (int)k, on);
        }

        public bool GetStatusSet(EmMenuDigStatus k)
        {
            return Lanes.Bit(m_StatusSet, (int)k);
        }

        public void SetStatusSet(EmMenuDigStatus k, bool on)
        {
            m_StatusSet = (byte)Lanes.Bit(m_StatusSet, (int)k, on);
        }
    }

    /// <summary>
    /// 模拟菜单开关
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SAnalogSet
    {
        /// <summary>
        /// A single flag byte; its accessors take EmMenuDigContact, the same enum SDigitalSet uses
        /// for its contact byte.
        /// </summary>
        private byte m_ContactSet;

        public bool GetContactSet(EmMenuDigContact k)
        {
            return Lanes.Bit(m_ContactSet, (int)k);
        }

        public void SetContactSet(EmMenuDigContact k, bool on)
        {
            m_ContactSet = (byte)Lanes.Bit(m_ContactSet, (int)k, on);
        }
    }

    /// <summary>
    /// 遥测联系人（联系人序号）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SRMCheck
    {
        public byte Call;
        public byte StunRX;
        public byte StunTX;
    }

    /// <summary>
    /// 信道加密密钥表
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SEncryptChannel
    {
        /// <summary>
        /// 129 bytes: the Enabled byte followed by 16 keys of 8 bytes each.
        /// </summary>
        public byte Enabled;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public SEncryptCode[] EncryptCodes;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SEncryptCode
    {
        /// <summary>
        /// Exactly 8 bytes per key; SEncryptChannel embeds 16 of these back to back.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Code; // 十六进制字符 ASCII
    }

    /// <summary>
    /// 各信道所用密钥序号
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SChEncryptCode
    {
        /// <summary>
        /// Each SZoneEncryptCode consists only of its ChannelCode array. The table is therefore
        /// MAX_ZONES × MAX_CHANNELS bytes, one byte for every channel of every zone, and resizing
        /// either constant changes the block size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = SZoneList.MAX_ZONES)]
        public SZoneEncryptCode[] ZoneCodes; // [区号-1]
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SZoneEncryptCode
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = SZone.MAX_CHANNELS)]
        public byte[] ChannelCode; // [信道号-1]，255 = 无
    }

    /// <summary>
    /// 功率调试表（单独读写）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct STune
    {
        /// <summary>
        /// 30 bytes: two point bytes, then seven high and seven low ushort values of 14 bytes each.
        /// </summary>
        public byte HiFreqPoint; // 当前频点 1..7
        public byte LoFreqPoint;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public ushort[] HiPowers;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public ushort[] LoPowers;
    }
}
