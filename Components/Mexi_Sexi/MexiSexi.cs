/*
 * Declares a public class that has no members.
 */
namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components.Mexi_Sexi
{
    public class MexiSexi
    {
    }
}
