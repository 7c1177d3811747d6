using System;
using System.Diagnostics;

namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public static class ApplicationHelpers
    {
        /// <summary>
        /// Process name of the external panel
        /// </summary>
        private const string MetroExtPanelProcessName = "ExternalMetroPanel";

        /// <summary>
        /// Gets the running external panel that shows a main window
        /// </summary>
        /// <returns>The process, or null when none runs or its window is hidden</returns>
        public static Process GetMetroExtPanelProcess()
        {
            foreach (Process process in Process.GetProcessesByName(MetroExtPanelProcessName))
            {
                if (process.MainWindowHandle != IntPtr.Zero)
                {
                    return process;
                }
            }
            return null;
        }
    }
}
