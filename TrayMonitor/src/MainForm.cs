/*
 * Runs the tray application's main form. The constructor builds the tray icon and menu through
 * InitializeComponent and checks whether the host is a Windows Server Solutions product. It then
 * opens the settings registry keys read-only, picks the product title from the instance number and
 * resets the alert and retry state. Last, it works out the config file path beside the executable
 * and builds an empty disk table. Each step is logged through SiAuto.Main between a matching
 * EnterMethod and LeaveMethod.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components.Mexi_Sexi;
using LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components.Utilities;
using Gurock.SmartInspect;
using Microsoft.Win32;
using GalreFen.DorvaVo;
using OperatingSystem = LanriTo.WindowsServerSolutions.HomeServerSMART2013.Components.OperatingSystem;

public sealed partial class MainForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Disposing the components container also disposes the tray icon and its context menu, because
	/// InitializeComponent creates both inside that container, so they go away with the form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private System.Timers.Timer refreshTimer;

	private DataTable diskTable;

	private bool delayStartup;

	private SnarlNotifications snarl;

	private bool isInitialized;

	private bool isClosing;

	private bool isServerSolutions;

	private RegistryKey localMachineKey = Registry.LocalMachine;

	private RegistryKey softwareKey;

	private RegistryKey settingsKey;

	private string applicationFolder;

	private string configFileName;

	private string configFilePath;

	private MainForm.BalloonTipDelegate balloonTipCallback;

	private MainForm.ShowMessageDelegate messageCallback;

	private int retryCount;

	private bool alertShown;

	private string lastTitle;

	private string lastMessage;

	private string lastDetail;

	private bool updatePending;

	private bool errorReported;

	private int failureCount;

	private Thread workerThread;

	private string serverName;

	private Guid productGuid = new Guid(RuntimeGuard.bb(-331503468));

	private DateTime startTime;

	private uint instanceNumber;

	private string productTitle;

	private MexiSexi mexiSexi;

	private IContainer components;

	private NotifyIcon trayIcon;

	private ContextMenuStrip trayMenu;

	private ToolStripMenuItem openMenuItem;

	private ToolStripMenuItem aboutMenuItem;

	private ToolStripMenuItem exitMenuItem;

	public MainForm(uint instanceNumber, DateTime startTime)
	{
		SiAuto.Main.EnterMethod(RuntimeGuard.bb(-331503543));
		// InitializeComponent must run first: it creates trayIcon, whose Text the Server Solutions
		// check below may set.
		this.InitializeComponent();
		SiAuto.Main.LogMessage(RuntimeGuard.bb(-331503564));
		this.isServerSolutions = OperatingSystem.IsWindowsServerSolutionsProduct(this);
		SiAuto.Main.LogBool(RuntimeGuard.bb(-331503589), this.isServerSolutions);
		// Only on a Windows Server Solutions product does the tray icon get tooltip text here;
		// otherwise Text stays unset.
		if (this.isServerSolutions)
		{
			this.trayIcon.Text = RuntimeGuard.bb(-331503110);
		}
		SiAuto.Main.LogMessage(RuntimeGuard.bb(-331503137));
		try
		{
			// Both keys open read-only. RegistryKey.OpenSubKey returns null for a missing key, so
			// a missing first key makes the second call throw. Any exception is logged and shown
			// in a message box, and construction goes on; in every failing case settingsKey ends
			// up null.
			this.softwareKey = this.localMachineKey.OpenSubKey(Resources2.ap(), false);
			this.settingsKey = this.softwareKey.OpenSubKey(Resources2.ao(), false);
		}
		catch (Exception ex)
		{
			SiAuto.Main.LogError(ex.Message);
			SiAuto.Main.LogException(ex);
			QMessageBox.Show(RuntimeGuard.bb(-331503169) + ex.Message, RuntimeGuard.bb(-331503240), MessageBoxButtons.OK, Resources2.ej());
		}
		this.cq();
		SiAuto.Main.LogMessage(RuntimeGuard.bb(-331503283));
		string text = string.Empty;
		this.instanceNumber = instanceNumber;
		// The instance number picks the title: 0 passes true as the third Concatenate argument, 1
		// passes false, and any higher number passes false and gets one more string in front.
		// Every branch overwrites productGuid through the out parameter, replacing its field
		// initializer.
		if (instanceNumber == 0U)
		{
			text = LegacyOs.Concatenate(StringConstants.AppTitle, Resources2.ak(), true, false, out this.productGuid);
		}
		else if (instanceNumber == 1U)
		{
			text = LegacyOs.Concatenate(StringConstants.AppTitle, Resources2.ak(), false, false, out this.productGuid);
		}
		else
		{
			text = RuntimeGuard.bb(-331503314) + LegacyOs.Concatenate(StringConstants.AppTitle, Resources2.ak(), false, false, out this.productGuid);
		}
		this.productTitle = text;
		this.startTime = startTime;
		this.retryCount = 0;
		this.alertShown = false;
		this.lastTitle = string.Empty;
		this.lastMessage = string.Empty;
		this.lastDetail = string.Empty;
		this.serverName = string.Empty;
		this.updatePending = false;
		this.errorReported = false;
		this.failureCount = 0;
		SiAuto.Main.LogMessage(RuntimeGuard.bb(-331503327));
		this.balloonTipCallback = new MainForm.BalloonTipDelegate(this.ShowBalloonTip);
		this.messageCallback = new MainForm.ShowMessageDelegate(this.ShowMessage);
		SiAuto.Main.LogMessage(RuntimeGuard.bb(-331503332));
		// configFilePath joins the folder of the running assembly, a separator string and the file
		// name as plain strings.
		this.applicationFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		SiAuto.Main.LogString(RuntimeGuard.bb(-331503881), this.applicationFolder);
		this.configFileName = Resources2.eb();
		SiAuto.Main.LogString(RuntimeGuard.bb(-331503954), this.configFileName);
		this.configFilePath = this.applicationFolder + RuntimeGuard.bb(-331503947) + this.configFileName;
		SiAuto.Main.LogString(RuntimeGuard.bb(-331503987), this.configFilePath);
		SiAuto.Main.LogMessage(RuntimeGuard.bb(-331503976));
		// The disk table gets ten columns: a Guid column first, then six string columns, then
		// three bool columns. AcceptChanges leaves it with no rows and nothing pending.
		this.diskTable = new DataTable(RuntimeGuard.bb(-331504053));
		SiAuto.Main.LogMessage(RuntimeGuard.bb(-331504041));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331504123), typeof(Guid));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331504097), typeof(string));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331503639), typeof(string));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331503623), typeof(string));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331503672), typeof(string));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331503654), typeof(string));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331503706), typeof(string));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331503694), typeof(bool));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331503741), typeof(bool));
		this.diskTable.Columns.Add(RuntimeGuard.bb(-331503726), typeof(bool));
		SiAuto.Main.LogMessage(RuntimeGuard.bb(-331503749));
		this.diskTable.AcceptChanges();
		SiAuto.Main.LogMessage(RuntimeGuard.bb(-331503792));
		// When delayStartup is set, the constructor blocks for 30000 ms (30 seconds) before cr
		// runs. The form does not exist until the wait ends, so Application.Run cannot start
		// before then.
		if (this.delayStartup)
		{
			Thread.Sleep(30000);
		}
		this.cr();
		SiAuto.Main.LeaveMethod(RuntimeGuard.bb(-331503543));
	}

	private void cq()
	{
	}

	private void cr()
	{
	}

	/// <summary>
	/// Forwards to the tray icon; timeout is in milliseconds, as NotifyIcon.ShowBalloonTip takes
	/// it.
	/// </summary>
	private void ShowBalloonTip(int timeout, string tipTitle, string tipText, ToolTipIcon tipIcon)
	{
		this.trayIcon.ShowBalloonTip(timeout, tipTitle, tipText, tipIcon);
	}

	/// <summary>
	/// Uses QMessageBox, as the registry error in the constructor does, rather than the standard
	/// MessageBox.
	/// </summary>
	private void ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
	{
		QMessageBox.Show(text, caption, buttons, icon);
	}

	public static string DefaultText = RuntimeGuard.bb(-331501848);

	private static int firstInterval = 17;

	private static int secondInterval = 22;

	private delegate void ShowMessageDelegate(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

	private delegate void BalloonTipDelegate(int timeout, string tipTitle, string tipText, ToolTipIcon tipIcon);
}
