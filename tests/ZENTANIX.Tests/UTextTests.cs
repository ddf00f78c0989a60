/*
 * Checks Glob's string table after switching languages with Ui.ChangeLanguage. One test looks up a
 * known key in each language. The other collects every key the built sources ask for and requires
 * an English text that differs from the Chinese one. Both tests restore zh-CN in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace ZENTANIX.Tests
{
    // Glob's string table, switched the way MainFrm.ChangeLanguage does.
    public class UTextTests
    {
        static string GetString(string key)
        {
            return Glob.GetString(key);
        }

        public UTextTests()
        {
            Ui.Unhook(); // forms left open by other tests would re-apply their resources
        }

        [Fact]
        public void GetStringFollowsTheLanguage()
        {
            try
            {
                Ui.ChangeLanguage("en-US");
                Assert.Equal("Communication timeout", GetString("WM_CommunicateTimeout"));
                Ui.ChangeLanguage("zh-CN");
                Assert.Equal("通讯超时", GetString("WM_CommunicateTimeout"));
            }
            finally { Ui.ChangeLanguage("zh-CN"); }
        }

        [Fact]
        public void EveryKeyOfTheBuiltCodeIsInBothLanguages()
        {
            // Group 1 takes the literal argument of Glob.GetString or Glob.GetResString, and group
            // 2 takes any quoted GR_ identifier. For example, Glob.GetString("WM_X") yields WM_X
            // and "GR_Name" yields GR_Name.
            var keys = BuiltFiles()
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), @"Glob\.Get(?:Res)?String\(""([^""]+)""|""(GR_\w+)""").Cast<Match>())
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value)
                .Distinct().ToList();
            // Requiring more than 80 keys keeps a scan that finds nothing, such as one using a
            // wrong project path, from passing with an empty list.
            Assert.True(keys.Count > 80, "keys found: " + keys.Count);
            try
            {
                Ui.ChangeLanguage("zh-CN");
                // The Chinese texts are collected first because the English lookup falls back to
                // them.
                var zh = keys.ToDictionary(k => k, GetString);
                Ui.ChangeLanguage("en-US");
                // a key missing from the English table falls back to the Chinese text
                var bad = keys.Where(k => zh[k] == null || GetString(k) == zh[k]).ToList();
                Assert.True(bad.Count == 0, "missing: " + string.Join(", ", bad));
            }
            finally { Ui.ChangeLanguage("zh-CN"); }
        }

        // the Compile items of ZENTANIX.csproj
        static IEnumerable<string> BuiltFiles([CallerFilePath] string here = "")
        {
            // CallerFilePath is this source file's path at build time, and two levels above
            // tests/ZENTANIX.Tests is the folder holding ZENTANIX.csproj.
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", ".."));
            string proj = File.ReadAllText(Path.Combine(root, "ZENTANIX.csproj"));
            foreach (Match m in Regex.Matches(proj, @"<Compile Include=""([^""]+)"""))
            {
                foreach (string pat in m.Groups[1].Value.Split(';'))
                {
                    bool deep = pat.Contains("**");
                    string dir = Path.Combine(root, Path.GetDirectoryName(pat.Replace("/**", "")));
                    foreach (string f in Directory.GetFiles(dir, Path.GetFileName(pat), deep ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
                        yield return f;
                }
            }
        }
    }
}
