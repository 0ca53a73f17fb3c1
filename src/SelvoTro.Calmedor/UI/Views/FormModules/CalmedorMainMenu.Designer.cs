namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    partial class CalmedorMainMenu
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalmedorMainMenu));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.openToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.closeToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.saveAsToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.saveAllToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.ImportMenuItem();
            this.exportToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.ExportMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.recentCatalogsToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.RecentCatalogsMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.readNewDiskToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.checkForNewVersionToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.licenseToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new SelvoTro.Calmedor.UI.Views.MenuItems.CommandedMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.toolsToolStripMenuItem,
                this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.newToolStripMenuItem,
                this.openToolStripMenuItem,
                this.closeToolStripMenuItem,
                this.toolStripSeparator1,
                this.saveToolStripMenuItem,
                this.saveAsToolStripMenuItem,
                this.saveAllToolStripMenuItem,
                this.toolStripSeparator2,
                this.importToolStripMenuItem,
                this.exportToolStripMenuItem,
                this.toolStripSeparator3,
                this.recentCatalogsToolStripMenuItem,
                this.toolStripSeparator4,
                this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // newToolStripMenuItem
            // 
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.catalog;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Presenter = null;
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.open;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Presenter = null;
            // 
            // closeToolStripMenuItem
            // 
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.close;
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Presenter = null;
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.save;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Presenter = null;
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Presenter = null;
            // 
            // saveAllToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAllToolStripMenuItem, "saveAllToolStripMenuItem");
            this.saveAllToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.saveall;
            this.saveAllToolStripMenuItem.Name = "saveAllToolStripMenuItem";
            this.saveAllToolStripMenuItem.Presenter = null;
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // importToolStripMenuItem
            // 
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.gate_opened;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Presenter = null;
            // 
            // exportToolStripMenuItem
            // 
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.gate;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Presenter = null;
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // recentCatalogsToolStripMenuItem
            // 
            resources.ApplyResources(this.recentCatalogsToolStripMenuItem, "recentCatalogsToolStripMenuItem");
            this.recentCatalogsToolStripMenuItem.Name = "recentCatalogsToolStripMenuItem";
            this.recentCatalogsToolStripMenuItem.Presenter = null;
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Presenter = null;
            // 
            // toolsToolStripMenuItem
            // 
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.searchToolStripMenuItem,
                this.readNewDiskToolStripMenuItem,
                this.toolStripSeparator5,
                this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            // 
            // searchToolStripMenuItem
            // 
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            this.searchToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.find1;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Presenter = null;
            // 
            // readNewDiskToolStripMenuItem
            // 
            resources.ApplyResources(this.readNewDiskToolStripMenuItem, "readNewDiskToolStripMenuItem");
            this.readNewDiskToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.cd2_16x16;
            this.readNewDiskToolStripMenuItem.Name = "readNewDiskToolStripMenuItem";
            this.readNewDiskToolStripMenuItem.Presenter = null;
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // optionsToolStripMenuItem
            // 
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.options;
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Presenter = null;
            // 
            // helpToolStripMenuItem
            // 
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.helpToolStripMenuItem1,
                this.checkForNewVersionToolStripMenuItem,
                this.licenseToolStripMenuItem,
                this.toolStripSeparator6,
                this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            // 
            // helpToolStripMenuItem1
            // 
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Presenter = null;
            // 
            // checkForNewVersionToolStripMenuItem
            // 
            resources.ApplyResources(this.checkForNewVersionToolStripMenuItem, "checkForNewVersionToolStripMenuItem");
            this.checkForNewVersionToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.update;
            this.checkForNewVersionToolStripMenuItem.Name = "checkForNewVersionToolStripMenuItem";
            this.checkForNewVersionToolStripMenuItem.Presenter = null;
            // 
            // licenseToolStripMenuItem
            // 
            resources.ApplyResources(this.licenseToolStripMenuItem, "licenseToolStripMenuItem");
            this.licenseToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.file2;
            this.licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            this.licenseToolStripMenuItem.Presenter = null;
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Image = global::SelvoTro.Calmedor.Properties.Resources.information;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Presenter = null;
            // 
            // CalmedorMainMenu
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Name = "CalmedorMainMenu";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private MenuItems.CommandedMenuItem newToolStripMenuItem;
        private MenuItems.CommandedMenuItem openToolStripMenuItem;
        private MenuItems.CommandedMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private MenuItems.CommandedMenuItem saveToolStripMenuItem;
        private MenuItems.CommandedMenuItem saveAsToolStripMenuItem;
        private MenuItems.CommandedMenuItem saveAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private MenuItems.ImportMenuItem importToolStripMenuItem;
        private MenuItems.ExportMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private MenuItems.RecentCatalogsMenuItem recentCatalogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private MenuItems.CommandedMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private MenuItems.CommandedMenuItem searchToolStripMenuItem;
        private MenuItems.CommandedMenuItem readNewDiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private MenuItems.CommandedMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private MenuItems.CommandedMenuItem helpToolStripMenuItem1;
        private MenuItems.CommandedMenuItem checkForNewVersionToolStripMenuItem;
        private MenuItems.CommandedMenuItem licenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private MenuItems.CommandedMenuItem aboutToolStripMenuItem;
    }
}
