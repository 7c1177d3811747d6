using System;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components;


partial class SmartMonitorService
{
    private System.ComponentModel.IContainer components = null;
    private System.Timers.Timer svcTimer;
    private System.Timers.Timer svcTimer2;

    private bool isServiceRunning;

    private HssServiceHelper _helper;
    private DateTime svcTime;
    private UInt32 stInstance;
    readonly Guid SERVICE_IDENTIFIER = new Guid(Global.ServiceIdentifier);
    private string serviceName;
    private bool isDisconnectedFromClient;

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        this.CanHandlePowerEvent = true;
        this.CanShutdown = true;
    }
}
