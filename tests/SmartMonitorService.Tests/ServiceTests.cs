/*
 * Tests the monitoring service. One test hosts the built assembly under mono-service, sends
 * SIGTERM once background start has finished, and checks the order of the traced start, run and
 * stop lines. Other tests compare per-instance names and private identifiers, and check how power
 * events write event log entries before and after OnStart. The event log test points Mono's log at
 * a temporary folder. The last test checks how the flags of LegacyOs.Concatenate choose the result
 * string and the Guid.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components;
using Xunit;

public class ServiceTests
{
    /// <summary>
    /// Field and PowerEvent both use these flags to reach the service's protected and private
    /// members.
    /// </summary>
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    private static object Field(SmartMonitorService service, string name)
    {
        return typeof(SmartMonitorService).GetField(name, Private).GetValue(service);
    }

    private static bool PowerEvent(SmartMonitorService service, PowerBroadcastStatus status)
    {
        return (bool)typeof(SmartMonitorService).GetMethod("OnPowerEvent", Private).Invoke(service, new object[] { status });
    }

    [Fact]
    public void RunsUnderMonoServiceUntilSigterm()
    {
        string exe = typeof(SmartMonitorService).Assembly.Location;
        // Each run uses a fresh lock file path, so no lock from another run can affect this host.
        string lockFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lock");
        ProcessStartInfo info = new ProcessStartInfo("mono-service", "--debug -l:" + lockFile + " \"" + exe + "\"");
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        // The timer kills the host after 60 seconds, which closes its output so the read loop
        // below cannot wait forever.
        using (Process host = Process.Start(info))
        using (new Timer(delegate { host.Kill(); }, null, 60000, Timeout.Infinite))
        {
            string output = string.Empty;
            string line;
            while ((line = host.StandardOutput.ReadLine()) != null)
            {
                output += line + "\n";
                // This sends TERM through kill, not Process.Kill, because the test expects the
                // host to go on to OnStop after it.
                if (line.Contains("Leave HomeServerSMART2013ServiceMain.StartBackgroundTasks"))
                {
                    Process.Start("sh", "-c \"kill -TERM " + host.Id + "\"").WaitForExit();
                }
            }
            Assert.True(host.WaitForExit(30000));
            // For example, indexes of 100, 300 and 500 pass; any of them missing (-1) or out of
            // order fails, and the whole output is shown.
            int start = output.IndexOf("Enter HomeServerSMART2013ServiceMain.OnStart");
            int background = output.IndexOf("isServiceRunning = True");
            int stop = output.IndexOf("Enter HomeServerSMART2013ServiceMain.OnStop");
            Assert.True(start >= 0 && background > start && stop > background, output);
            // The service must report that it is no longer running only after OnStop has been
            // entered.
            Assert.Contains("isServiceRunning = False", output.Substring(stop));
        }
    }

    [Fact]
    public void NamesAndIdentifiersPerInstance()
    {
        SmartMonitorService first = new SmartMonitorService(0, DateTime.Now);
        SmartMonitorService second = new SmartMonitorService(1, DateTime.Now);
        SmartMonitorService profiled = new SmartMonitorService(2, DateTime.Now);

        // Instance 0 keeps the plain identifier, instance 1 adds the counter, and instance 2 puts
        // a profiling prefix before the name of instance 1.
        Assert.Equal(SettingsCatalog.InstanceIdentifier, first.ServiceName);
        Assert.Equal(SettingsCatalog.InstanceIdentifier + ResourceStrings.InstanceCounter(), second.ServiceName);
        Assert.Equal("DEBUG_PROFILED_INSTANCE: " + second.ServiceName, profiled.ServiceName);
        Assert.Equal(Field(first, "SERVICE_IDENTIFIER"), Field(new SmartMonitorService(0, DateTime.Now), "SERVICE_IDENTIFIER"));
        Assert.NotEqual(Field(first, "SERVICE_IDENTIFIER"), Field(second, "SERVICE_IDENTIFIER"));
        Assert.True(first.CanHandlePowerEvent && first.CanShutdown);
    }

    [Fact]
    public void PowerEventsWriteTheirEntries()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        // A local event log type makes Mono keep its logs as files under this new folder, so no
        // entries from earlier runs change the count of three.
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
        try
        {
            SmartMonitorService service = new SmartMonitorService(0, DateTime.Now);
            Assert.True(PowerEvent(service, PowerBroadcastStatus.BatteryLow));
            // Before OnStart, a power event still returns true but creates no Application log.
            Assert.False(Directory.Exists(Path.Combine(dir, "Application")));

            typeof(SmartMonitorService).GetMethod("OnStart", Private).Invoke(service, new object[] { new string[0] });
            // _helper is set without waiting for OnStart to return, so the test polls for it up to
            // 100 times, 50 ms each, about 5 seconds.
            for (int i = 0; i < 100 && Field(service, "_helper") == null; i++)
            {
                Thread.Sleep(50);
            }
            foreach (PowerBroadcastStatus status in Enum.GetValues(typeof(PowerBroadcastStatus)))
            {
                Assert.True(PowerEvent(service, status));
            }

            EventLogEntryCollection entries = new EventLog("Application").Entries;
            // Of all the power statuses, exactly three leave a warning entry.
            Assert.Equal(3, entries.Count);
            long[] ids = new long[3];
            for (int i = 0; i < 3; i++)
            {
                ids[i] = entries[i].InstanceId;
                Assert.Equal("HomeServerSMARTHost.exe", entries[i].Source);
                Assert.Equal(EventLogEntryType.Warning, entries[i].EntryType);
                Assert.Contains(Environment.MachineName, entries[i].Message);
            }
            // The ids are sorted because the test does not rely on the order in which the entries
            // are read.
            Array.Sort(ids);
            Assert.Equal(new long[] { 65530, 65531, 65532 }, ids);
        }
        finally
        {
            // Clearing the variable returns other tests to the default event log.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
        }
    }

    [Fact]
    public void ConcatenateFollowsItsFlags()
    {
        Guid a, b, c, d;
        // When the first flag is true, the result is the base alone; when it is false, the suffix
        // is appended.
        Assert.Equal("Base", LegacyOs.Concatenate("Base", "2", true, true, out a));
        Assert.Equal("Base2", LegacyOs.Concatenate("Base", "2", false, true, out b));
        LegacyOs.Concatenate("Base", "2", true, true, out c);
        Assert.Equal(a, c);
        Assert.NotEqual(a, b);
        // With both flags false, each call returns a new Guid, and it differs from the Guid of the
        // (false, true) call.
        Assert.Equal("Base2", LegacyOs.Concatenate("Base", "2", false, false, out c));
        LegacyOs.Concatenate("Base", "2", false, false, out d);
        Assert.NotEqual(c, d);
        Assert.NotEqual(b, c);
    }
}
