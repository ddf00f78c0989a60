/*
 * Builds a blank 16x16 icon in memory the first time fm is read and keeps it in s_fm, so every
 * later read returns the same Icon instance.
 */
using System;
using System.Drawing;
using System.IO;

namespace ZENTANIX.Properties
{
    internal class Resources
    {
        private static Icon s_fm;

        /// <summary>
        /// 子窗口图标：16x16 空白占位图标
        /// </summary>
        internal static Icon fm
        {
            get
            {
                if (s_fm == null)
                {
                    // ICONDIR(6) + ICONDIRENTRY(16) + BITMAPINFOHEADER(40) + 32位像素 + AND掩码，像素全透明
                    byte[] ico = new byte[6 + 16 + 40 + 16 * 16 * 4 + 16 * 4];
                    ico[2] = 1; // 类型: 图标
                    ico[4] = 1; // 图标个数
                    ico[6] = ico[7] = 16;
                    ico[10] = 1;
                    ico[12] = 32;
                    // Offset 14 gets the byte count of the image data that follows the 22 header
                    // bytes: 6+16+40+1024+64 = 1150 bytes in total, minus 22, gives 1128.
                    BitConverter.GetBytes(ico.Length - 22).CopyTo(ico, 14);
                    ico[18] = 22;
                    ico[22] = 40;
                    ico[26] = 16;
                    ico[30] = 32; // 高度含掩码
                    ico[34] = 1;
                    ico[36] = 32;
                    s_fm = new Icon(new MemoryStream(ico));
                }
                return s_fm;
            }
        }
    }
}
