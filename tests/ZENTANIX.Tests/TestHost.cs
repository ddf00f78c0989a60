using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ZENTANIX.Tests
{
    static class TestHost
    {
        // The program reads its data files (Comb_*.xml, def*.dat) from Application.StartupPath, which under
        // dotnet test is the test host's folder, not the output folder that holds them: copy them there when the
        // test assembly loads, before any test (in whatever order the classes run) touches Glob.
        [ModuleInitializer]
        internal static void CopyDataBesideHost()
        {
            string from = AppDomain.CurrentDomain.BaseDirectory;
            string to = Application.StartupPath;
            // Nothing is copied when both are the same folder, since copying a file onto itself
            // throws. Only '/' is trimmed as a separator.
            if (string.Equals(Path.GetFullPath(from).TrimEnd('/'), Path.GetFullPath(to).TrimEnd('/'))) return;
            foreach (string pattern in new[] { "Comb_*.xml", "*.dat" })
                foreach (string f in Directory.GetFiles(from, pattern))
                    File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    // .NET Framework 4.8 lacks the attribute; the compiler takes it by name.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute { }
}
