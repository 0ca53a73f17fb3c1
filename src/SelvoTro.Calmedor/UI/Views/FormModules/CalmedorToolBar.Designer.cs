using System.Windows.Forms;
using SelvoTro.Calmedor.UI.Views.MenuItems;

namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    partial class CalmedorToolBar
    {
        private System.ComponentModel.IContainer components = null;

        private ToolStrip toolStrip1;

        private CommandedToolButton toolStripButtonNewCatalog;
        private CommandedToolButton toolStripButtonOpenCatalog;
        private CommandedToolButton toolStripButtonSaveCatalog;
        private CommandedToolButton toolStripButtonSaveAllCatalogs;
        private ToolStripSeparator toolStripSeparator3;
        private CommandedToolButton toolStripButtonSearch;
        private CommandedToolButton toolStripButtonCreateNewDisk;
        private CommandedToolButton toolStripButtonOptions;
        private ToolStripSeparator toolStripSeparator4;
        private CommandedToolButton toolStripButtonAbout;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalmedorToolBar));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewCatalog = new CommandedToolButton();
            this.toolStripButtonOpenCatalog = new CommandedToolButton();
            this.toolStripButtonSaveCatalog = new CommandedToolButton();
            this.toolStripButtonSaveAllCatalogs = new CommandedToolButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSearch = new CommandedToolButton();
            this.toolStripButtonCreateNewDisk = new CommandedToolButton();
            this.toolStripButtonOptions = new CommandedToolButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAbout = new CommandedToolButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewCatalog,
            this.toolStripButtonOpenCatalog,
            this.toolStripButtonSaveCatalog,
            this.toolStripButtonSaveAllCatalogs,
            this.toolStripSeparator3,
            this.toolStripButtonSearch,
            this.toolStripButtonCreateNewDisk,
            this.toolStripButtonOptions,
            this.toolStripSeparator4,
            this.toolStripButtonAbout});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButtonNewCatalog
            // 
            this.toolStripButtonNewCatalog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonNewCatalog, "toolStripButtonNewCatalog");
            this.toolStripButtonNewCatalog.Name = "toolStripButtonNewCatalog";
            this.toolStripButtonNewCatalog.Presenter = null;
            // 
            // toolStripButtonOpenCatalog
            // 
            this.toolStripButtonOpenCatalog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpenCatalog.Image = global::SelvoTro.Calmedor.Properties.Resources.open;
            resources.ApplyResources(this.toolStripButtonOpenCatalog, "toolStripButtonOpenCatalog");
            this.toolStripButtonOpenCatalog.Name = "toolStripButtonOpenCatalog";
            this.toolStripButtonOpenCatalog.Presenter = null;
            // 
            // toolStripButtonSaveCatalog
            // 
            this.toolStripButtonSaveCatalog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSaveCatalog, "toolStripButtonSaveCatalog");
            this.toolStripButtonSaveCatalog.Image = global::SelvoTro.Calmedor.Properties.Resources.save;
            this.toolStripButtonSaveCatalog.Name = "toolStripButtonSaveCatalog";
            this.toolStripButtonSaveCatalog.Presenter = null;
            // 
            // toolStripButtonSaveAllCatalogs
            // 
            this.toolStripButtonSaveAllCatalogs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveAllCatalogs.Image = global::SelvoTro.Calmedor.Properties.Resources.saveall;
            resources.ApplyResources(this.toolStripButtonSaveAllCatalogs, "toolStripButtonSaveAllCatalogs");
            this.toolStripButtonSaveAllCatalogs.Name = "toolStripButtonSaveAllCatalogs";
            this.toolStripButtonSaveAllCatalogs.Presenter = null;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSearch.Image = global::SelvoTro.Calmedor.Properties.Resources.find1;
            resources.ApplyResources(this.toolStripButtonSearch, "toolStripButtonSearch");
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Presenter = null;
            // 
            // toolStripButtonCreateNewDisk
            // 
            this.toolStripButtonCreateNewDisk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonCreateNewDisk, "toolStripButtonCreateNewDisk");
            this.toolStripButtonCreateNewDisk.Image = global::SelvoTro.Calmedor.Properties.Resources.cd2_16x16;
            this.toolStripButtonCreateNewDisk.Name = "toolStripButtonCreateNewDisk";
            this.toolStripButtonCreateNewDisk.Presenter = null;
            // 
            // toolStripButtonOptions
            // 
            this.toolStripButtonOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOptions.Image = global::SelvoTro.Calmedor.Properties.Resources.options;
            resources.ApplyResources(this.toolStripButtonOptions, "toolStripButtonOptions");
            this.toolStripButtonOptions.Name = "toolStripButtonOptions";
            this.toolStripButtonOptions.Presenter = null;
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButtonAbout
            // 
            this.toolStripButtonAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAbout.Image = global::SelvoTro.Calmedor.Properties.Resources.information;
            resources.ApplyResources(this.toolStripButtonAbout, "toolStripButtonAbout");
            this.toolStripButtonAbout.Name = "toolStripButtonAbout";
            this.toolStripButtonAbout.Presenter = null;
            // 
            // CalmedorToolBar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Name = "CalmedorToolBar";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
