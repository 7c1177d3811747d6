using System.Windows.Forms;
using Microsoft.Win32;

namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public static class OperatingSystem
    {
        /// <summary>
        /// Tells whether this machine runs a Windows Server Solutions product
        /// </summary>
        /// <param name="owner">The form that asks</param>
        /// <returns>True where the registry holds HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows Server</returns>
        public static bool IsWindowsServerSolutionsProduct(Form owner)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows Server", false))
            {
                return key != null;
            }
        }
    }
}
