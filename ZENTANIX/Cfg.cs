/*
 * Keeps the interface language as one string in Lang.cfg under the user's application-data folder;
 * it is read once on construction and written by Save.
 */
using System;
using System.IO;

namespace ZENTANIX
{
    /// <summary>
    /// 用户设置（界面语言），保存在用户的应用数据目录
    /// </summary>
    public class Cfg
    {
        private static readonly string s_File = Path.Combine(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZENTANIX"), "Lang.cfg");

        public Cfg()
        {
            // A missing file yields an empty language.
            Lang = File.Exists(s_File) ? File.ReadAllText(s_File).Trim() : "";
        }

        public string Lang { get; set; }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(s_File));
            File.WriteAllText(s_File, Lang);
        }
    }
}
