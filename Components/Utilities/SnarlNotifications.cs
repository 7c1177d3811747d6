/*
 * Declares a public class that has no members of its own.
 */
namespace LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components.Utilities
{
    public class SnarlNotifications
    {
    }
}
