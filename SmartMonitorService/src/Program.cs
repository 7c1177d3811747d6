using System;
using System.ServiceProcess;

internal static class Program
{
    /// <summary>
    /// Runs the service; the first argument is the instance number, 0 without one.
    /// </summary>
    private static void Main(string[] args)
    {
        uint instance = (args.Length > 0) ? uint.Parse(args[0]) : 0;
        ServiceBase.Run(new SmartMonitorService(instance, DateTime.Now));
    }
}
