namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public static class UIHandlers
    {
        /// <summary>
        /// Size of the external panel's window
        /// </summary>
        public const int MetroPanelWidth = 300;
        public const int MetroPanelHeight = 601;
    }
}
