/*
 * Holds one public integer constant, NULL, whose value is zero.
 */
namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components
{
    public static class RegKeyValues
    {
        public const int NULL = 0;
    }
}
