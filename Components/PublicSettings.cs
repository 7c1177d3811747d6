namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public static class PublicSettings
    {
        /// <summary>
        /// Identifier of the product, the same as the service's
        /// </summary>
        public const string HSS_GUID = Global.ServiceIdentifier;
    }
}
