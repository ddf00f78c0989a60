using System;
using System.IO;
using System.Windows.Forms;

namespace ZENTANIX.Tests
{
    static class TestHost
    {
        static bool s_Copied;

        // The program reads its data files (Comb_*.xml, def*.dat) from Application.StartupPath, which under
        // dotnet test is the test host's folder, not the output folder that holds them: copy them there first.
        internal static void CopyDataBesideHost()
        {
            if (s_Copied) return;
            s_Copied = true;
            string from = AppDomain.CurrentDomain.BaseDirectory;
            string to = Application.StartupPath;
            if (string.Equals(Path.GetFullPath(from).TrimEnd('/'), Path.GetFullPath(to).TrimEnd('/'))) return;
            foreach (string pattern in new[] { "Comb_*.xml", "*.dat" })
                foreach (string f in Directory.GetFiles(from, pattern))
                    File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
        }
    }
}
