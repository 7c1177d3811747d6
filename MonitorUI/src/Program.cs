using System;
using System.Windows.Forms;

namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.UI
{
    internal static class Program
    {
        /// <summary>
        /// Windows shells the UI tells apart
        /// </summary>
        internal enum ShellVersion
        {
            Windows7,
            Windows8
        }

        /// <summary>
        /// The shell of this machine: Windows7 on Windows 6.1, the later shell elsewhere
        /// </summary>
        internal static ShellVersion CurrentShellVersion
        {
            get
            {
                System.OperatingSystem os = Environment.OSVersion;
                if (os.Platform == PlatformID.Win32NT && os.Version.Major == 6 && os.Version.Minor == 1)
                {
                    return ShellVersion.Windows7;
                }
                return ShellVersion.Windows8;
            }
        }

        /// <summary>
        /// Opens the main window; the first argument is the instance number, 0 without one.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            uint instance = (args.Length > 0) ? uint.Parse(args[0]) : 0;
            Application.Run(new MainForm(instance, DateTime.Now));
        }
    }
}
