namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    partial class InitialCatalogsOptionsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InitialCatalogsOptionsPanel));
            this.groupBoxInitialCatalogs = new System.Windows.Forms.GroupBox();
            this.radioButtonSpecificCatalogs = new System.Windows.Forms.RadioButton();
            this.radioButtonFromLastSession = new System.Windows.Forms.RadioButton();
            this.radioButtonNoCatalogs = new System.Windows.Forms.RadioButton();
            this.buttonRemoveCatalog = new System.Windows.Forms.Button();
            this.buttonAddCatalog = new System.Windows.Forms.Button();
            this.listBoxCatalogs = new System.Windows.Forms.ListBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxInitialCatalogs.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.groupBoxInitialCatalogs, "groupBoxInitialCatalogs");
            this.groupBoxInitialCatalogs.Controls.Add(this.radioButtonSpecificCatalogs);
            this.groupBoxInitialCatalogs.Controls.Add(this.radioButtonFromLastSession);
            this.groupBoxInitialCatalogs.Controls.Add(this.radioButtonNoCatalogs);
            this.groupBoxInitialCatalogs.Name = "groupBoxInitialCatalogs";
            this.groupBoxInitialCatalogs.TabStop = false;
            resources.ApplyResources(this.radioButtonSpecificCatalogs, "radioButtonSpecificCatalogs");
            this.radioButtonSpecificCatalogs.Name = "radioButtonSpecificCatalogs";
            this.radioButtonSpecificCatalogs.TabStop = true;
            this.radioButtonSpecificCatalogs.UseVisualStyleBackColor = true;
            this.radioButtonSpecificCatalogs.CheckedChanged += new System.EventHandler(this.radioButtonSpecificCatalogs_CheckedChanged);
            resources.ApplyResources(this.radioButtonFromLastSession, "radioButtonFromLastSession");
            this.radioButtonFromLastSession.Name = "radioButtonFromLastSession";
            this.radioButtonFromLastSession.TabStop = true;
            this.radioButtonFromLastSession.UseVisualStyleBackColor = true;
            this.radioButtonFromLastSession.CheckedChanged += new System.EventHandler(this.radioButtonFromLastSession_CheckedChanged);
            resources.ApplyResources(this.radioButtonNoCatalogs, "radioButtonNoCatalogs");
            this.radioButtonNoCatalogs.Name = "radioButtonNoCatalogs";
            this.radioButtonNoCatalogs.TabStop = true;
            this.radioButtonNoCatalogs.UseVisualStyleBackColor = true;
            this.radioButtonNoCatalogs.CheckedChanged += new System.EventHandler(this.radioButtonNoCatalogs_CheckedChanged);
            resources.ApplyResources(this.buttonRemoveCatalog, "buttonRemoveCatalog");
            this.buttonRemoveCatalog.Name = "buttonRemoveCatalog";
            this.buttonRemoveCatalog.UseVisualStyleBackColor = true;
            this.buttonRemoveCatalog.Click += new System.EventHandler(this.buttonRemoveCatalog_Click);
            resources.ApplyResources(this.buttonAddCatalog, "buttonAddCatalog");
            this.buttonAddCatalog.Name = "buttonAddCatalog";
            this.buttonAddCatalog.UseVisualStyleBackColor = true;
            this.buttonAddCatalog.Click += new System.EventHandler(this.buttonAddCatalog_Click);
            resources.ApplyResources(this.listBoxCatalogs, "listBoxCatalogs");
            this.listBoxCatalogs.DisplayMember = "Location";
            this.listBoxCatalogs.FormattingEnabled = true;
            this.listBoxCatalogs.Name = "listBoxCatalogs";
            this.listBoxCatalogs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonRemoveCatalog);
            this.Controls.Add(this.groupBoxInitialCatalogs);
            this.Controls.Add(this.buttonAddCatalog);
            this.Controls.Add(this.listBoxCatalogs);
            this.Name = "InitialCatalogsOptionsPanel";
            this.Load += new System.EventHandler(this.InitialCatalogsOptionsPanel_Load);
            this.groupBoxInitialCatalogs.ResumeLayout(false);
            this.groupBoxInitialCatalogs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxInitialCatalogs;
        private System.Windows.Forms.RadioButton radioButtonSpecificCatalogs;
        private System.Windows.Forms.RadioButton radioButtonFromLastSession;
        private System.Windows.Forms.RadioButton radioButtonNoCatalogs;
        private System.Windows.Forms.ListBox listBoxCatalogs;
        private System.Windows.Forms.Button buttonAddCatalog;
        private System.Windows.Forms.Button buttonRemoveCatalog;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
