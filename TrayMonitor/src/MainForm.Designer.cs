using System.ComponentModel;
using System.Windows.Forms;
using GalreFen.DorvaVo;

public sealed partial class MainForm
{
	private void InitializeComponent()
	{
		this.components = new Container();
		this.trayIcon = new NotifyIcon(this.components);
		this.trayMenu = new ContextMenuStrip(this.components);
		this.openMenuItem = new ToolStripMenuItem();
		this.aboutMenuItem = new ToolStripMenuItem();
		this.exitMenuItem = new ToolStripMenuItem();
		this.trayMenu.SuspendLayout();
		base.SuspendLayout();
		this.trayIcon.ContextMenuStrip = this.trayMenu;
		this.trayIcon.Icon = CommonSettings.HomeServerIcon16x16;
		this.trayMenu.Items.AddRange(new ToolStripItem[]
		{
			this.openMenuItem,
			this.aboutMenuItem,
			this.exitMenuItem
		});
		this.trayMenu.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
