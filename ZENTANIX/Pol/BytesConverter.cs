/*
 * Turns a fixed-layout struct into bytes and back through a temporary unmanaged buffer of
 * Marshal.SizeOf bytes. The buffer is freed in finally whether marshalling succeeds or throws.
 */
using System;
using System.Runtime.InteropServices;

namespace ZENTANIX.Pol.Internal
{
    /// <summary>
    /// 结构与字节互转（按结构的固定布局）
    /// </summary>
    public static class BytesConverter
    {
        public static byte[] StructToBytes(object structure)
        {
            int size = Marshal.SizeOf(structure);
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                // 先清零：定长字符串结尾之后的字节不一定被写
                Marshal.Copy(bytes, 0, ptr, size);
                // false: the buffer was just allocated, so there is no earlier structure in it to
                // release.
                Marshal.StructureToPtr(structure, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return bytes;
        }

        /// <summary>
        /// 字节不足结构长度时其余按 0
        /// </summary>
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            byte[] buf = new byte[size];
            // Input beyond the struct size is ignored. A 30-byte input for the 50-byte SDevice
            // leaves its last 20 bytes zero.
            Array.Copy(bytes, buf, Math.Min(size, bytes.Length));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(buf, 0, ptr, size);
                // Returns a boxed new struct, which callers cast to the type they asked for.
                return Marshal.PtrToStructure(ptr, type);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
    }
}
