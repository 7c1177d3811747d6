// Stand-in for the Gurock.SmartInspect logging library, which no package registry serves:
// only the members the parts call, each writing one line to standard output.
namespace Gurock.SmartInspect
{
    /// <summary>
    /// Holds the session that the parts log through.
    /// </summary>
    public static class SiAuto
    {
        public static readonly Session Main = new Session();
    }
}
