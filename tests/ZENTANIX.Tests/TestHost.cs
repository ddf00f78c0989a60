using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace ZENTANIX.Tests
{
    static class TestHost
    {
        // The program reads its data files (Comb_*.xml, def*.dat) from Application.StartupPath, which under
        // dotnet test is the test host's folder, not the output folder that holds them: copy them there first.
        [ModuleInitializer]
        internal static void CopyDataBesideHost()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            string to = Application.StartupPath;
            if (string.Equals(Path.GetFullPath(from), Path.GetFullPath(to))) return;
            foreach (string pattern in new[] { "Comb_*.xml", "*.dat" })
                foreach (string f in Directory.GetFiles(from, pattern))
                    File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
        }
    }
}
