using System;
using System.Diagnostics;
using System.Reflection;

namespace WindowsApplication2
{
    /// <summary>
    /// The first-use helper: saves the default settings with ftu on, then starts the searcher again.
    /// </summary>
    public static class Program
    {
        public static string ExeAddress = typeof(Program).Assembly.Location;
        public static string ExeDir = ExeAddress.Substring(0, ExeAddress.LastIndexOfAny(new char[] { '\\', '/' }));

        static void Main(string[] args)
        {
            if (args.Length == 0 || args[0] != "StartFtu!")
                return;
            // The settings path is read from the searcher itself, so both use the same file.
            Type searcher = Assembly.LoadFrom(ExeDir + "\\WindowsApplication2.exe").GetType("WindowsApplication2.Program");
            SaveSettings((string)searcher.GetField("xmlSettingsPath").GetValue(null));
            Process.Start(ExeDir + "\\WindowsApplication2.exe");
        }

        public static void SaveSettings(string path)
        {
            ProgramSettings ps = ProgramSettings.GetDefaultSettings();
            ps.ftu = true;
            ps.Save(path);
        }
    }
}
