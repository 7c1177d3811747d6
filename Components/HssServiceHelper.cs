using System;
using System.Diagnostics;

namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public class HssServiceHelper
    {
        /// <summary>
        /// Writes a power notification to the Application event log.
        /// </summary>
        /// <param name="message">The notification</param>
        /// <param name="title">Its title</param>
        /// <param name="isWarning">True for a warning, false for information</param>
        /// <param name="source">Event source</param>
        /// <param name="id">Event id</param>
        public void PostPowerNotificate(string message, string title, bool isWarning, string source, int id)
        {
            EventLog.WriteEntry(source, title + Environment.NewLine + message,
                                isWarning ? EventLogEntryType.Warning : EventLogEntryType.Information, id);
        }
    }
}
