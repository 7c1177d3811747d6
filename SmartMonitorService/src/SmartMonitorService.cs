/*
 * Runs as a Windows service: the constructor builds the service name from an instance number,
 * OnStart hands setup to a new thread, and the other handlers react to stop, shutdown and power
 * events. The two fields they share are _helper and isServiceRunning. _helper stays null until the
 * startup thread creates it, so each power notification first checks it. isServiceRunning becomes
 * true on that thread and false again in OnStop or OnShutdown.
 */
using System;
using System.ServiceProcess;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components;
using System.Reflection;
using Gurock.SmartInspect;

internal sealed partial class SmartMonitorService : ServiceBase
{
    /// <summary>
    /// _instance chooses how the service name is formed, and _time is kept in svcTime. The logging
    /// calls around the body bracket the constructor in the trace.
    /// </summary>
    public SmartMonitorService(uint _instance, DateTime _time)
    {
        SiAuto.Main.EnterMethod("HomeServerSMART2013ServiceMain.HomeServerSMART2013ServiceMain");

        SiAuto.Main.LogMessage("Initialize components...");
        SiAuto.Main.LogMessage("Initialize components... DONE!");

        isDisconnectedFromClient = false;

        SiAuto.Main.LogMessage("InitializeComponent...");
        InitializeComponent();
        string nam = string.Empty;
        // The instance number is stored in stInstance before the name is built, and the branch
        // below reads the parameter rather than the field.
        stInstance = _instance; // set instance

        // Instance 0 passes true as the third argument to Concatenate and instance 1 passes false.
        // Any other value, such as 2 or 7, makes the same call as instance 1 but puts the debug
        // prefix in front of the result. Every branch also fills SERVICE_IDENTIFIER through the
        // out argument.
        if (_instance == 0)
        {
            nam = LegacyOs.Concatenate(SettingsCatalog.InstanceIdentifier, ResourceStrings.InstanceCounter(), true, true, out SERVICE_IDENTIFIER);
        }
        else if (_instance == 1)
        {
            nam = LegacyOs.Concatenate(SettingsCatalog.InstanceIdentifier, ResourceStrings.InstanceCounter(), false, true, out SERVICE_IDENTIFIER);
        }
        else
        {
            nam = @"DEBUG_PROFILED_INSTANCE: " + LegacyOs.Concatenate(SettingsCatalog.InstanceIdentifier, ResourceStrings.InstanceCounter(), false, true, out SERVICE_IDENTIFIER);
        }
        // ServiceBase uses ServiceName to match this object to its entry in the service control
        // manager, so it is set here in the constructor, before the service is run.
        serviceName = nam;
        ServiceName = serviceName;
        svcTime = _time;

        SiAuto.Main.LeaveMethod("HomeServerSMART2013ServiceMain.HomeServerSMART2013ServiceMain");
    }

    /// <summary>
    /// The designer container is disposed only on an explicit dispose and only if it was created.
    /// The base class is called in every case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if ((disposing) && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    protected override void OnStart(string[] args)
    {
        SiAuto.Main.EnterMethod("HomeServerSMART2013ServiceMain.OnStart");

        SiAuto.Main.LogMessage(@"HomeServerSMART2013Service OnStart (v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + @") after delay!");

        SiAuto.Main.LogMessage("System shutdown/Server close down!");

        SiAuto.Main.LogMessage("Signal main service thread to begin.....");
        
        // OnStart returns right after the thread starts, so the service control manager sees the
        // start finish without waiting for the helper to be built. A new Thread is a foreground
        // thread unless IsBackground is set.
        System.Threading.Thread StartupThread = new System.Threading.Thread(StartBackgroundTasks);
        StartupThread.Name = "HomeServerSMART2013ServiceStartupThread";
        StartupThread.Start();
        SiAuto.Main.LogMessage(@"HomeServerSMART2013Service OnStart (v" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + @") ordered sub-thread creation");

        SiAuto.Main.LeaveMethod("HomeServerSMART2013ServiceMain.OnStart");
    }

    private void StartBackgroundTasks()
    {
        SiAuto.Main.EnterMethod("HomeServerSMART2013ServiceMain.StartBackgroundTasks");
        // The flag is set on the startup thread, so it can still be false for a short time after
        // OnStart has returned.
        isServiceRunning = true;
        SiAuto.Main.LogBool("isServiceRunning", isServiceRunning);
        // This is the only place _helper is assigned. Power events that arrive before this line
        // runs find it null and skip their notification.
        _helper = new HssServiceHelper();
        SiAuto.Main.LeaveMethod("HomeServerSMART2013ServiceMain.StartBackgroundTasks");
    }

    protected override void OnStop()
    {
        SiAuto.Main.EnterMethod("HomeServerSMART2013ServiceMain.OnStop");
        SiAuto.Main.LogMessage("HomeServerSMART2013Service OnStop");
        // Only the running flag and the trace change here; _helper is left as it is.
        isServiceRunning = false;
        SiAuto.Main.LogBool("isServiceRunning", isServiceRunning);
        SiAuto.Main.LogMessage("Service terminated!");
        SiAuto.Main.LeaveMethod("HomeServerSMART2013ServiceMain.OnStop");
    }

    protected override void OnShutdown()
    {
        SiAuto.Main.EnterMethod("HomeServerSMART2013ServiceMain.OnShutdown");
        SiAuto.Main.LogMessage("HomeServerSMART2013Service OnStop");
        // This does the same work as OnStop. ServiceBase calls it at system shutdown, and only
        // when CanShutdown is true.
        isServiceRunning = false;
        SiAuto.Main.LogBool("isServiceRunning", isServiceRunning);
        SiAuto.Main.LogMessage("Service terminated!");
        SiAuto.Main.LeaveMethod("HomeServerSMART2013ServiceMain.OnShutdown");
    }

    /// <summary>
    /// ServiceBase calls this only when CanHandlePowerEvent is true. BatteryLow, PowerStatusChange
    /// and ResumeCritical post a notification that includes the machine name and a different
    /// numeric last argument. All other statuses are only logged.
    /// </summary>
    protected override bool OnPowerEvent(System.ServiceProcess.PowerBroadcastStatus powerStatus)
    {
        SiAuto.Main.EnterMethod("HomeServerSMART2013ServiceMain.OnPowerEvent");
        SiAuto.Main.LogWarning("HomeServerSMART2013Service OnPowerEvent triggered!");
        switch (powerStatus)
        {
            case System.ServiceProcess.PowerBroadcastStatus.BatteryLow:
                SiAuto.Main.LogMessage("PowerBroadcastStatus.BatteryLow");
                if (_helper != null)
                {
                    // Any exception from posting is discarded, so the handler still reaches
                    // LeaveMethod and returns.
                    try { _helper.PostPowerNotificate("Battery low on server: " + System.Environment.MachineName + ". Server shut down imminent!", "HomeServerSMART 2013 - Battery Low Warning", true, "HomeServerSMARTHost.exe", 65530); }
                    catch { }
                }
                break;
            case System.ServiceProcess.PowerBroadcastStatus.OemEvent:
                SiAuto.Main.LogMessage("PowerBroadcastStatus.OemEvent");
                break;
            case System.ServiceProcess.PowerBroadcastStatus.PowerStatusChange:
                SiAuto.Main.LogMessage("PowerBroadcastStatus.PowerStatusChange");
                if (_helper != null)
                {
                    try { _helper.PostPowerNotificate("The power status for server: " + System.Environment.MachineName + " has changed.", "HomeServerSMART 2013 - Power Status Change", true, "HomeServerSMARTHost.exe", 65531); }
                    catch { }
                }
                break;
            case System.ServiceProcess.PowerBroadcastStatus.QuerySuspend:
                SiAuto.Main.LogMessage("PowerBroadcastStatus.QuerySuspend");
                break;
            case System.ServiceProcess.PowerBroadcastStatus.QuerySuspendFailed:
                SiAuto.Main.LogMessage("PowerBroadcastStatus.QuerySuspendFailed");
                break;
            case System.ServiceProcess.PowerBroadcastStatus.ResumeAutomatic:
                SiAuto.Main.LogMessage("PowerBroadcastStatus.ResumeAutomatic");
                break;
            case System.ServiceProcess.PowerBroadcastStatus.ResumeCritical:
                SiAuto.Main.LogMessage("PowerBroadcastStatus.ResumeCritical");
                if (_helper != null)
                {
                    try { _helper.PostPowerNotificate("Critical power warning on server: " + System.Environment.MachineName + ". Server may perform an Emergency Shut Down!", "HomeServerSMART 2013 - Critical Battery Warning", true, "HomeServerSMARTHost.exe", 65532); }
                    catch { }
                }
                break;
            case System.ServiceProcess.PowerBroadcastStatus.ResumeSuspend:
                SiAuto.Main.LogMessage("PowerBroadcastStatus.ResumeSuspend");
                break;
            case System.ServiceProcess.PowerBroadcastStatus.Suspend:
                SiAuto.Main.LogMessage("PowerBroadcastStatus.Suspend");
                break;
            default:
                SiAuto.Main.LogMessage("PowerBroadcastStatus UNKNOWN");
                break;
        }
        SiAuto.Main.LeaveMethod("HomeServerSMART2013ServiceMain.OnPowerEvent");
        // Returning true accepts every power event, so a QuerySuspend request is never refused by
        // this service.
        return true;
    }
}
