partial class MainForm
{
    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.mnsMainMenu = new System.Windows.Forms.MenuStrip();
        this.tsbtnFile = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnFileExit = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnSettings = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnSettingsFrontPanel = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnSettingsLanguage = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnSettingsGetSettingsFromWSM = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnSettingsRssFeeds = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnSettingsShowRemoteAccess = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnHelp = new System.Windows.Forms.ToolStripMenuItem();
        this.tsbtnHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiHelpReport = new System.Windows.Forms.ToolStripMenuItem();
        this.mnsMainMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // mnsMainMenu
        // 
        this.mnsMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFile,
            this.tsbtnSettings,
            this.tsbtnHelp});
        this.mnsMainMenu.Name = "mnsMainMenu";
        // 
        // tsbtnFile
        // 
        this.tsbtnFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFileExit});
        this.tsbtnFile.Name = "tsbtnFile";
        this.tsbtnFile.Text = "&File";
        // 
        // tsbtnFileExit
        // 
        this.tsbtnFileExit.Name = "tsbtnFileExit";
        this.tsbtnFileExit.Text = "E&xit";
        this.tsbtnFileExit.Click += new System.EventHandler(this.tsbtnFileExit_Click);
        // 
        // tsbtnSettings
        // 
        this.tsbtnSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSettingsFrontPanel,
            this.tsbtnSettingsLanguage,
            this.tsbtnSettingsGetSettingsFromWSM,
            this.tsbtnSettingsRssFeeds,
            this.tsbtnSettingsShowRemoteAccess});
        this.tsbtnSettings.Name = "tsbtnSettings";
        this.tsbtnSettings.Text = "&Settings";
        // 
        // tsbtnSettingsFrontPanel
        // 
        this.tsbtnSettingsFrontPanel.Name = "tsbtnSettingsFrontPanel";
        this.tsbtnSettingsFrontPanel.Text = "Front Panel";
        // 
        // tsbtnSettingsLanguage
        // 
        this.tsbtnSettingsLanguage.Name = "tsbtnSettingsLanguage";
        this.tsbtnSettingsLanguage.Text = "Language";
        // 
        // tsbtnSettingsGetSettingsFromWSM
        // 
        this.tsbtnSettingsGetSettingsFromWSM.Name = "tsbtnSettingsGetSettingsFromWSM";
        this.tsbtnSettingsGetSettingsFromWSM.Text = "Get Settings From WSM";
        // 
        // tsbtnSettingsRssFeeds
        // 
        this.tsbtnSettingsRssFeeds.Name = "tsbtnSettingsRssFeeds";
        this.tsbtnSettingsRssFeeds.Text = "RSS Feeds";
        // 
        // tsbtnSettingsShowRemoteAccess
        // 
        this.tsbtnSettingsShowRemoteAccess.Name = "tsbtnSettingsShowRemoteAccess";
        this.tsbtnSettingsShowRemoteAccess.Text = "Show Remote Access";
        // 
        // tsbtnHelp
        // 
        this.tsbtnHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnHelpAbout,
            this.tsmiHelpReport});
        this.tsbtnHelp.Name = "tsbtnHelp";
        this.tsbtnHelp.Text = "&Help";
        // 
        // tsbtnHelpAbout
        // 
        this.tsbtnHelpAbout.Name = "tsbtnHelpAbout";
        this.tsbtnHelpAbout.Text = "About";
        // 
        // tsmiHelpReport
        // 
        this.tsmiHelpReport.Name = "tsmiHelpReport";
        this.tsmiHelpReport.Text = "Report";
        // 
        // MainForm
        // 
        this.ClientSize = new System.Drawing.Size(640, 480);
        this.Controls.Add(this.mnsMainMenu);
        this.MainMenuStrip = this.mnsMainMenu;
        this.Name = "MainForm";
        this.Text = "Disk Monitor";
        this.mnsMainMenu.ResumeLayout(false);
        this.mnsMainMenu.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
