using System;
using System.IO;
using System.Windows.Forms;

namespace RalleRo.Tests.Part004
{
    /// <summary>
    /// 004 reads its files from Application.StartupPath, the folder of the running exe. Under the
    /// xunit console that is the runner's folder, so the shipped files are copied there once.
    /// </summary>
    internal static class Part004Env
    {
        private static bool ready;

        public static string Base { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        public static void Ready()
        {
            if (ready) return;
            ready = true;
            string start = Application.StartupPath;
            if (Path.GetFullPath(start).TrimEnd('/') == Path.GetFullPath(Base).TrimEnd('/')) return;
            foreach (string dir in new[] { "config", GlobalVars.AppFolder })
                foreach (string file in Directory.GetFiles(Path.Combine(Base, dir), "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(start, file.Substring(Base.Length).TrimStart('/'));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                }
        }
    }
}
