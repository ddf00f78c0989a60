/*
 * Talks to the radio over one shared connection held in static fields and guarded by s_Lock.
 * PushPort and PullOutPort only choose or clear the target and drop any open link; the next
 * transfer opens the link lazily. Read and Write go through Transfer, which cuts the buffer into
 * 256-byte blocks and sends each one as a request/reply frame via Exchange. Any exception closes
 * the link, so the following call reconnects. ReadPwds, ReadDeviceInfo and WriteDeviceInfo derive
 * their memory addresses from field offsets inside SRadio and report the outcome through
 * ExecResult.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using log4net;
using ZENTANIX.Dal;
using ZENTANIX.Pol.Internal;

namespace ZENTANIX.Pol.CpsCore
{
    /// <summary>
    /// ReadPwds 读哪个密码
    /// </summary>
    public enum CPS_TYPE
    {
        R,          // 读密码
        W,          // 写密码
        DMR_MODE,   // 调功率前（回写密码）
    }

    /// <summary>
    /// 当前端口上与电台的通讯。
    /// 端口名：串口设备名（COM3, /dev/ttyUSB0）用 SerialPort 115200 8N1；"主机:端口" 用 TCP（电台替身）。
    /// 帧（小端）：请求 AA cmd addr(4) len(2) [data] sum，cmd 'R' 读 len 字节、'W' 写 data；
    /// 应答 AA cmd addr len [读到的 data] sum，cmd 为 15h 表示拒绝；sum = cmd 到 data 末尾各字节之和的低字节。
    /// 电台内存：0000h 客户 ID（16 字节 ASCII），0100h 功率表（高功率 7 个 ushort，低功率 7 个），
    /// 0140h 实时调功率（频点、高/低、退出、功率 ushort），1000h 整机数据 SRadio。
    /// </summary>
    public static class CPS
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(CPS));

        internal const int ADDR_ID = 0x0000;
        internal const int ID_LEN = 16;
        internal const int ADDR_TUNE = 0x0100;
        internal const int ADDR_TUNE_ADJUST = 0x0140;
        internal const int ADDR_CFG = 0x1000;
        /// <summary>
        /// Largest payload per frame. A 600-byte buffer goes out as 256, 256 and 88 bytes, at addr,
        /// addr + 256 and addr + 512.
        /// </summary>
        private const int BLOCK = 256;
        private const byte SYNC = 0xAA;
        private const byte CMD_READ = 0x52;
        private const byte CMD_WRITE = 0x57;
        private const byte NAK = 0x15;
        /// <summary>
        /// ReadPwds returns this when the matching password flag is off.
        /// </summary>
        internal const string NO_PWD = "655350";

        /// <summary>
        /// 每帧等待应答的时间（毫秒）
        /// </summary>
        internal static int Timeout = 1000;

        /// <summary>
        /// Monitor locks are reentrant, so Close can take this lock again from inside Transfer or
        /// PushPort.
        /// </summary>
        private static readonly object s_Lock = new object();
        private static string s_PortName;
        private static SerialPort s_Serial;
        private static TcpClient s_Tcp;
        /// <summary>
        /// Null means no open link; Open checks this before connecting.
        /// </summary>
        private static Stream s_Stream;

        public static string PortName
        {
            get { return s_PortName; }
        }

        public static void PushPort(string portName)
        {
            lock (s_Lock)
            {
                // Closing here means the new port is only opened by the next Read or Write.
                Close();
                s_PortName = portName;
            }
        }

        public static void PullOutPort()
        {
            lock (s_Lock)
            {
                Close();
                // After this, any transfer fails inside Open; Transfer catches that failure and
                // returns false.
                s_PortName = null;
            }
        }

        public static string ReadPwds(ExecResult r)
        {
            return ReadPwds(r, CPS_TYPE.R);
        }

        /// <summary>
        /// 读电台里的读或写密码（整机数据的基本设置），未开启时为 "655350"
        /// </summary>
        public static string ReadPwds(ExecResult r, CPS_TYPE t)
        {
            byte[] data = new byte[Marshal.SizeOf(typeof(SBasicSet))];
            // The address is ADDR_CFG plus the offset of BasicSet within SRadio; if that offset
            // were 50, the read would start at 1032h.
            if (!Done(r, Read(ADDR_CFG + (int)Marshal.OffsetOf(typeof(SRadio), "BasicSet"), data, null)))
            {
                // On failure the result is an empty string rather than NO_PWD, so callers must
                // check r.Result.
                return "";
            }
            SBasicSet bs = (SBasicSet)BytesConverter.BytesToStuct(data, typeof(SBasicSet));
            if (t == CPS_TYPE.R)
            {
                // Only the flag value 1 counts as enabled. Trailing NULs are trimmed, so a stored
                // 1234 followed by two NUL bytes yields "1234".
                return bs.ReadPwdOnOff == 1 ? Encoding.ASCII.GetString(bs.ReadPwd).TrimEnd('\0') : NO_PWD;
            }
            return bs.WritePwdOnOff == 1 ? Encoding.ASCII.GetString(bs.WritePwd).TrimEnd('\0') : NO_PWD;
        }

        public static SDevice ReadDeviceInfo(ExecResult r)
        {
            byte[] data = new byte[Marshal.SizeOf(typeof(SDevice))];
            if (!Done(r, Read(DeviceAddr, data, null)))
            {
                // A failed read gives a zero-filled SDevice with allocated arrays, not one with
                // null arrays.
                return new SDevice(null);
            }
            return (SDevice)BytesConverter.BytesToStuct(data, typeof(SDevice));
        }

        public static ExecResult WriteDeviceInfo(byte[] deviceBytes)
        {
            ExecResult r = new ExecResult();
            // The length check short-circuits, so a wrong-sized buffer is never sent and is
            // reported the same way as a failed transfer.
            Done(r, deviceBytes.Length == Marshal.SizeOf(typeof(SDevice)) && Write(DeviceAddr, deviceBytes, null));
            return r;
        }

        internal static int DeviceAddr
        {
            get { return ADDR_CFG + (int)Marshal.OffsetOf(typeof(SRadio), "Device"); }
        }

        /// <summary>
        /// Returns ok as received, so a call can sit inside an if while still filling r.
        /// </summary>
        internal static bool Done(ExecResult r, bool ok)
        {
            r.Result = ok;
            r.Message = ok ? "" : Glob.GetString("WM_CommunicateTimeout");
            return ok;
        }

        /// <summary>
        /// 按块读电台内存，progress(已读字节数)
        /// </summary>
        internal static bool Read(int addr, byte[] buf, Action<int> progress)
        {
            return Transfer(CMD_READ, addr, buf, progress);
        }

        internal static bool Write(int addr, byte[] data, Action<int> progress)
        {
            return Transfer(CMD_WRITE, addr, data, progress);
        }

        private static bool Transfer(byte cmd, int addr, byte[] buf, Action<int> progress)
        {
            lock (s_Lock)
            {
                try
                {
                    // An empty buffer skips the loop and returns true without opening the port.
                    for (int off = 0; off < buf.Length; off += BLOCK)
                    {
                        int n = Math.Min(BLOCK, buf.Length - off);
                        // A refusal stops the remaining blocks. Blocks already written stay
                        // written, and the link stays open.
                        if (!Exchange(cmd, addr + off, buf, off, n))
                        {
                            return false;
                        }
                        if (progress != null)
                        {
                            // Reports the cumulative byte count, for example 256 and then 512.
                            progress(off + n);
                        }
                    }
                    return true;
                }
                catch (Exception e)
                {
                    Log.Warn("communication with " + s_PortName + " failed: " + e.Message);
                    // Dropping the link after a timeout or bad frame discards any half-read reply,
                    // so the next call starts on a fresh connection.
                    Close();
                    return false;
                }
            }
        }

        /// <summary>
        /// 一帧请求和应答；读到的数据放进 buf[off..]；电台拒绝返回 false，超时或坏帧抛异常
        /// </summary>
        private static bool Exchange(byte cmd, int addr, byte[] buf, int off, int len)
        {
            Open();
            int n = cmd == CMD_WRITE ? len : 0;
            // Nine fixed bytes: SYNC, cmd, four address bytes, two length bytes and the sum. Only
            // a write adds its n data bytes.
            byte[] req = new byte[9 + n];
            req[0] = SYNC;
            req[1] = cmd;
            // BitConverter uses the machine's byte order, which is little-endian on x86 and x64
            // and so matches the frame.
            BitConverter.GetBytes(addr).CopyTo(req, 2);
            BitConverter.GetBytes((ushort)len).CopyTo(req, 6);
            Array.Copy(buf, off, req, 8, n);
            // The sum covers req[1] through the last data byte and skips SYNC; a read of 16 bytes
            // at address 0 sums 52h + 10h = 62h.
            req[8 + n] = Sum(req, 1, 7 + n);
            s_Stream.Write(req, 0, req.Length);

            // The header must echo cmd (or NAK), addr and len. Anything else means the stream is
            // out of step, and the method throws.
            byte[] head = ReadExact(8);
            if (head[0] != SYNC || (head[1] != cmd && head[1] != NAK)
                || BitConverter.ToInt32(head, 2) != addr || BitConverter.ToUInt16(head, 6) != len)
            {
                throw new IOException("bad frame");
            }
            // Only a successful read carries data; a write reply or a NAK consists of just the
            // header and the sum byte.
            int m = head[1] == CMD_READ ? len : 0;
            byte[] rest = ReadExact(m + 1);
            // Adding two byte sums and casting back to byte equals the low byte of the full sum
            // over cmd through data.
            if ((byte)(Sum(head, 1, 7) + Sum(rest, 0, m)) != rest[m])
            {
                throw new IOException("checksum error");
            }
            // A NAK is honoured only after its checksum passes; a corrupted NAK raises an
            // exception instead.
            if (head[1] == NAK)
            {
                return false;
            }
            Array.Copy(rest, 0, buf, off, m);
            return true;
        }

        /// <summary>
        /// Sums as int and keeps the low byte, so FFh + 02h = 101h gives 01h.
        /// </summary>
        private static byte Sum(byte[] data, int start, int count)
        {
            int s = 0;
            for (int i = start; i < start + count; i++)
            {
                s += data[i];
            }
            return (byte)s;
        }

        private static byte[] ReadExact(int count)
        {
            byte[] data = new byte[count];
            int got = 0;
            while (got < count)
            {
                // A stream read may return fewer bytes than requested, hence the loop; a stalled
                // port throws through ReadTimeout.
                int n = s_Stream.Read(data, got, count - got);
                if (n <= 0)
                {
                    throw new IOException("port closed");
                }
                got += n;
            }
            return data;
        }

        private static void Open()
        {
            // A socket that polls readable with nothing available has been closed by the peer.
            if (s_Tcp != null && s_Tcp.Client.Poll(0, SelectMode.SelectRead) && s_Tcp.Client.Available == 0)
            {
                Close(); // 对端已关闭（替身重启），重新连接
            }
            if (s_Stream != null)
            {
                return;
            }
            if (string.IsNullOrEmpty(s_PortName))
            {
                throw new IOException("no port");
            }
            // A numeric tail after the last colon selects TCP, as in host:5000, while COM3 or
            // /dev/ttyUSB0 opens a serial port. The i > 0 test requires a non-empty host.
            int i = s_PortName.LastIndexOf(':');
            int port;
            if (i > 0 && int.TryParse(s_PortName.Substring(i + 1), out port))
            {
                TcpClient tcp = new TcpClient();
                // Stored before connecting, so that after a connect timeout Transfer's call to
                // Close still disposes the client.
                s_Tcp = tcp;
                IAsyncResult ar = tcp.BeginConnect(s_PortName.Substring(0, i), port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(Timeout))
                {
                    throw new TimeoutException("connect " + s_PortName);
                }
                tcp.EndConnect(ar);
                tcp.NoDelay = true;
                s_Stream = tcp.GetStream();
                s_Stream.ReadTimeout = s_Stream.WriteTimeout = Timeout;
            }
            else
            {
                SerialPort sp = new SerialPort(s_PortName, 115200, Parity.None, 8, StopBits.One);
                sp.ReadTimeout = sp.WriteTimeout = Timeout;
                // Stored before Open for the same reason: a port that fails to open is still
                // released by Close.
                s_Serial = sp;
                sp.Open();
                s_Stream = sp.BaseStream;
            }
        }

        /// <summary>
        /// Errors while closing are only logged, and the fields are cleared in every case, so the
        /// next Open always rebuilds the link.
        /// </summary>
        internal static void Close()
        {
            lock (s_Lock)
            {
                try
                {
                    if (s_Tcp != null)
                    {
                        s_Tcp.Close();
                    }
                    if (s_Serial != null)
                    {
                        s_Serial.Close();
                    }
                }
                catch (Exception e)
                {
                    Log.Warn("close port: " + e.Message);
                }
                s_Tcp = null;
                s_Serial = null;
                s_Stream = null;
            }
        }
    }
}
