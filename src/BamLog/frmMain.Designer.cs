namespace BamLog
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.operatingModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qSLCardReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sentButNotReceivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sentAndReceivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notSentAndNotReceivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notSentButReceivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.distanceReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wASReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stationConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bamCallServerStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportLogBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getNewVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabelClock = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrCLock = new System.Windows.Forms.Timer(this.components);
            this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.menuMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.operatingModeToolStripMenuItem,
            this.stationConfigurationToolStripMenuItem,
            this.utilitiesToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.exitReportToolStripMenuItem,
            this.getNewVersionToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(862, 24);
            this.menuMain.TabIndex = 6;
            this.menuMain.Text = "menuStrip1";
            this.menuMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuMain_ItemClicked);
            // 
            // operatingModeToolStripMenuItem
            // 
            this.operatingModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loggingToolStripMenuItem,
            this.reviewToolStripMenuItem,
            this.reportingToolStripMenuItem});
            this.operatingModeToolStripMenuItem.Name = "operatingModeToolStripMenuItem";
            this.operatingModeToolStripMenuItem.Size = new System.Drawing.Size(96, 20);
            this.operatingModeToolStripMenuItem.Text = "Operating Mode";
            // 
            // loggingToolStripMenuItem
            // 
            this.loggingToolStripMenuItem.Name = "loggingToolStripMenuItem";
            this.loggingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D1)));
            this.loggingToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.loggingToolStripMenuItem.Text = "Logging";
            this.loggingToolStripMenuItem.Click += new System.EventHandler(this.loggingToolStripMenuItem_Click);
            // 
            // reviewToolStripMenuItem
            // 
            this.reviewToolStripMenuItem.Name = "reviewToolStripMenuItem";
            this.reviewToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D2)));
            this.reviewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.reviewToolStripMenuItem.Text = "Review";
            this.reviewToolStripMenuItem.Click += new System.EventHandler(this.reviewToolStripMenuItem_Click);
            // 
            // reportingToolStripMenuItem
            // 
            this.reportingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.qSLCardReportToolStripMenuItem,
            this.distanceReportToolStripMenuItem,
            this.wASReportToolStripMenuItem});
            this.reportingToolStripMenuItem.Name = "reportingToolStripMenuItem";
            this.reportingToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.reportingToolStripMenuItem.Text = "Reporting";
            // 
            // qSLCardReportToolStripMenuItem
            // 
            this.qSLCardReportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sentButNotReceivedToolStripMenuItem,
            this.sentAndReceivedToolStripMenuItem,
            this.notSentAndNotReceivedToolStripMenuItem,
            this.notSentButReceivedToolStripMenuItem});
            this.qSLCardReportToolStripMenuItem.Name = "qSLCardReportToolStripMenuItem";
            this.qSLCardReportToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.qSLCardReportToolStripMenuItem.Text = "QSL Card Reports";
            // 
            // sentButNotReceivedToolStripMenuItem
            // 
            this.sentButNotReceivedToolStripMenuItem.Name = "sentButNotReceivedToolStripMenuItem";
            this.sentButNotReceivedToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.sentButNotReceivedToolStripMenuItem.Text = "Sent But Not Received";
            this.sentButNotReceivedToolStripMenuItem.Click += new System.EventHandler(this.sentButNotReceivedToolStripMenuItem_Click);
            // 
            // sentAndReceivedToolStripMenuItem
            // 
            this.sentAndReceivedToolStripMenuItem.Name = "sentAndReceivedToolStripMenuItem";
            this.sentAndReceivedToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.sentAndReceivedToolStripMenuItem.Text = "Sent And Received";
            this.sentAndReceivedToolStripMenuItem.Click += new System.EventHandler(this.sentAndReceivedToolStripMenuItem_Click);
            // 
            // notSentAndNotReceivedToolStripMenuItem
            // 
            this.notSentAndNotReceivedToolStripMenuItem.Name = "notSentAndNotReceivedToolStripMenuItem";
            this.notSentAndNotReceivedToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.notSentAndNotReceivedToolStripMenuItem.Text = "Not Sent And Not Received";
            this.notSentAndNotReceivedToolStripMenuItem.Click += new System.EventHandler(this.notSentAndNotReceivedToolStripMenuItem_Click);
            // 
            // notSentButReceivedToolStripMenuItem
            // 
            this.notSentButReceivedToolStripMenuItem.Name = "notSentButReceivedToolStripMenuItem";
            this.notSentButReceivedToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.notSentButReceivedToolStripMenuItem.Text = "Not Sent But Received";
            this.notSentButReceivedToolStripMenuItem.Click += new System.EventHandler(this.notSentButReceivedToolStripMenuItem_Click);
            // 
            // distanceReportToolStripMenuItem
            // 
            this.distanceReportToolStripMenuItem.Name = "distanceReportToolStripMenuItem";
            this.distanceReportToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.distanceReportToolStripMenuItem.Text = "Distance Report";
            this.distanceReportToolStripMenuItem.Click += new System.EventHandler(this.distanceReportToolStripMenuItem_Click);
            // 
            // wASReportToolStripMenuItem
            // 
            this.wASReportToolStripMenuItem.Name = "wASReportToolStripMenuItem";
            this.wASReportToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.wASReportToolStripMenuItem.Text = "WAS Report";
            this.wASReportToolStripMenuItem.Visible = false;
            this.wASReportToolStripMenuItem.Click += new System.EventHandler(this.wASReportToolStripMenuItem_Click);
            // 
            // stationConfigurationToolStripMenuItem
            // 
            this.stationConfigurationToolStripMenuItem.Name = "stationConfigurationToolStripMenuItem";
            this.stationConfigurationToolStripMenuItem.Size = new System.Drawing.Size(121, 20);
            this.stationConfigurationToolStripMenuItem.Text = "Station Configuration";
            this.stationConfigurationToolStripMenuItem.Click += new System.EventHandler(this.stationConfigurationToolStripMenuItem_Click);
            // 
            // utilitiesToolStripMenuItem
            // 
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bamCallServerStatusToolStripMenuItem,
            this.exportLogBookToolStripMenuItem});
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            // 
            // bamCallServerStatusToolStripMenuItem
            // 
            this.bamCallServerStatusToolStripMenuItem.Name = "bamCallServerStatusToolStripMenuItem";
            this.bamCallServerStatusToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.bamCallServerStatusToolStripMenuItem.Text = "BamCall Server Status";
            this.bamCallServerStatusToolStripMenuItem.Click += new System.EventHandler(this.bamCallServerStatusToolStripMenuItem_Click);
            // 
            // exportLogBookToolStripMenuItem
            // 
            this.exportLogBookToolStripMenuItem.Name = "exportLogBookToolStripMenuItem";
            this.exportLogBookToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exportLogBookToolStripMenuItem.Text = "Export Log Book";
            this.exportLogBookToolStripMenuItem.Click += new System.EventHandler(this.exportLogBookToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X)));
            this.exitToolStripMenuItem.ShowShortcutKeys = false;
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // exitReportToolStripMenuItem
            // 
            this.exitReportToolStripMenuItem.Name = "exitReportToolStripMenuItem";
            this.exitReportToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.exitReportToolStripMenuItem.Text = "Close Report";
            this.exitReportToolStripMenuItem.Visible = false;
            this.exitReportToolStripMenuItem.Click += new System.EventHandler(this.exitReportToolStripMenuItem_Click);
            // 
            // getNewVersionToolStripMenuItem
            // 
            this.getNewVersionToolStripMenuItem.Name = "getNewVersionToolStripMenuItem";
            this.getNewVersionToolStripMenuItem.Size = new System.Drawing.Size(128, 20);
            this.getNewVersionToolStripMenuItem.Text = "New Version Available!";
            this.getNewVersionToolStripMenuItem.Visible = false;
            this.getNewVersionToolStripMenuItem.Click += new System.EventHandler(this.getNewVersionToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelClock});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(862, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusLabelClock
            // 
            this.statusLabelClock.Name = "statusLabelClock";
            this.statusLabelClock.Size = new System.Drawing.Size(109, 17);
            this.statusLabelClock.Text = "toolStripStatusLabel1";
            // 
            // tmrCLock
            // 
            this.tmrCLock.Enabled = true;
            this.tmrCLock.Interval = 1000;
            this.tmrCLock.Tick += new System.EventHandler(this.tmrCLock_Tick);
            // 
            // crystalReportViewer1
            // 
            this.crystalReportViewer1.ActiveViewIndex = -1;
            this.crystalReportViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer1.Location = new System.Drawing.Point(0, 24);
            this.crystalReportViewer1.Name = "crystalReportViewer1";
            this.crystalReportViewer1.SelectionFormula = "";
            this.crystalReportViewer1.Size = new System.Drawing.Size(862, 654);
            this.crystalReportViewer1.TabIndex = 10;
            this.crystalReportViewer1.ViewTimeSelectionFormula = "";
            this.crystalReportViewer1.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 700);
            this.Controls.Add(this.crystalReportViewer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BamLog";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem operatingModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loggingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stationConfigurationToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelClock;
        private System.Windows.Forms.Timer tmrCLock;
        private System.Windows.Forms.ToolStripMenuItem qSLCardReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer1;
        private System.Windows.Forms.ToolStripMenuItem sentButNotReceivedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sentAndReceivedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notSentAndNotReceivedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notSentButReceivedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem distanceReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wASReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getNewVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem utilitiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportLogBookToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bamCallServerStatusToolStripMenuItem;
    }
}
