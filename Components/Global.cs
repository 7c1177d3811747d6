namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public static class Global
    {
        /// <summary>
        /// Identifier of the service
        /// </summary>
        public const string ServiceIdentifier = "6f1c2a3e-8d4b-4e57-9a61-2c0b7d95e4f8";
    }
}
