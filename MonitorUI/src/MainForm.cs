using System;
using System.Windows.Forms;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components.UI.UserControls;
using System.Runtime.InteropServices;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components.Mexi_Sexi;
using Gurock.SmartInspect;

public sealed partial class MainForm : Form
{
    #region Component Designer

    private System.ComponentModel.IContainer components = null;
    private MenuStrip mnsMainMenu;
    private ToolStripMenuItem tsbtnFile;
    private ToolStripMenuItem tsbtnFileExit;
    private ToolStripMenuItem tsbtnHelp;
    private ToolStripMenuItem tsbtnHelpAbout;
    private ToolStripMenuItem tsbtnSettings;
    private ToolStripMenuItem tsbtnSettingsFrontPanel;
    private ToolStripMenuItem tsbtnSettingsLanguage;
    private ToolStripMenuItem tsbtnSettingsGetSettingsFromWSM;
    private ToolStripMenuItem tsbtnSettingsRssFeeds;
    private ToolStripMenuItem tsbtnSettingsShowRemoteAccess;
    private ToolStripMenuItem tsmiHelpReport;
    /// <summary>
    /// The constructor always overwrites this through the out argument of LegacyOs.Concatenate, for
    /// every instance number.
    /// </summary>
    private System.Guid instanceGuid = new System.Guid(PublicSettings.HSS_GUID);

    #endregion

    #region Private

    /// <summary>
    /// Boolean that indicates if this is the first instance of
    /// the Homeserver SMART applications. 
    /// </summary>
    bool FirstInstance = true;

    // HomeServer SMART UI CODE START
    // Date and Time(Date) of the instantiation of the UI(objHomeServerSmartApp).
    private DateTime startDateTime;

    // Number of this running instance.
    private uint instanceNumber;

    // Reference to the System Tray instance for Home Server SMART.
    private MainUiControl hssSystemTray;

    // Name used for communication between the running instances.
    private string interProcessName;

    private MexiSexi mexiSexi;

    #endregion

    #region Constructor / Destructor

    /// <summary>
    /// Instances 0 and 1 differ only in the first flag passed to LegacyOs.Concatenate; any higher
    /// number gets instance 1's name prefixed with "Instance".
    /// </summary>
    public MainForm(uint instanceNumber, DateTime startDateTime)
    {
        // Format "0" writes plain digits, e.g. "Starting Instance 1 of HomeServerSMART."
        SiAuto.Main.LogMessage("Starting Instance " + instanceNumber.ToString("0") + " of HomeServerSMART.");

        InitializeComponent();

        // Every branch below assigns it, so the empty value is never kept.
        string interProcessName = string.Empty;

        this.instanceNumber = instanceNumber;

        if (instanceNumber == 0)
        {
            // First instance doesn't need an instance number appended.
            interProcessName = LegacyOs.Concatenate(WindowNative.baseText, ResourceAccessor.GetSessionStamp(),
                                                    true, true, out this.instanceGuid);
        }
        else if (instanceNumber == 1)
        {
            interProcessName = LegacyOs.Concatenate(WindowNative.baseText, ResourceAccessor.GetSessionStamp(),
                                                    false, true, out this.instanceGuid);
        }
        else
        {
            // It shouldn't get here. But just in case.
            interProcessName = "Instance" + LegacyOs.Concatenate(WindowNative.baseText, ResourceAccessor.GetSessionStamp(),
                                                                 false, true, out this.instanceGuid);
        }

        // The local shadows the field of the same name, so "this." is needed here to store it.
        this.interProcessName = interProcessName;

        this.startDateTime = startDateTime;
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion        

    private void tsbtnFileExit_Click(object sender, EventArgs e)
    {
        Close();
    }
}
