/*
 * Reads or writes the whole SRadio block at ADDR_CFG in one CPS transfer, converting it with
 * BytesConverter. The progress callback receives the bytes done along with the total. Each call
 * returns a new RWRsp, which stays Fail unless the transfer succeeds.
 */
using System;
using System.Runtime.InteropServices;
using log4net;
using ZENTANIX.Dal;
using ZENTANIX.Pol.CpsCore;
using ZENTANIX.Pol.Internal;

namespace ZENTANIX.Pol.RW
{
    /// <summary>
    /// 读写电台的结果
    /// </summary>
    public enum ReadMemResultType
    {
        ReadSucc,   // 成功（读和写）
        Fail,       // 通讯失败
    }

    public class RWRsp
    {
        public ReadMemResultType Result = ReadMemResultType.Fail;
    }

    /// <summary>
    /// 按块读写整机数据，progress(已传字节数, 总字节数)
    /// </summary>
    internal static class RadioRW
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(RadioRW));

        internal static RWRsp Read(ref SRadio radio, Action<int, int> progress)
        {
            RWRsp rsp = new RWRsp();
            try
            {
                byte[] buf = new byte[Marshal.SizeOf(typeof(SRadio))];
                // The lambda calls progress unconditionally, so callers must pass a non-null
                // callback.
                if (CPS.Read(CPS.ADDR_CFG, buf, n => progress(n, buf.Length)))
                {
                    // radio is replaced only on success; on failure the caller's value is left as
                    // it was.
                    radio = (SRadio)BytesConverter.BytesToStuct(buf, typeof(SRadio));
                    rsp.Result = ReadMemResultType.ReadSucc;
                }
            }
            catch (Exception e)
            {
                // Catches what CPS.Transfer does not, such as marshalling errors, and leaves
                // Result at Fail.
                Log.Warn("read radio: " + e.Message);
            }
            return rsp;
        }

        internal static RWRsp Write(SRadio radio, Action<int, int> progress)
        {
            RWRsp rsp = new RWRsp();
            try
            {
                byte[] buf = BytesConverter.StructToBytes(radio);
                if (CPS.Write(CPS.ADDR_CFG, buf, n => progress(n, buf.Length)))
                {
                    rsp.Result = ReadMemResultType.ReadSucc;
                }
            }
            catch (Exception e)
            {
                Log.Warn("write radio: " + e.Message);
            }
            return rsp;
        }
    }
}
