namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public static class SettingsCatalog
    {
        /// <summary>
        /// Base name of the service; other instances append their counter to it
        /// </summary>
        public const string InstanceIdentifier = "SmartMonitorService";
    }
}
