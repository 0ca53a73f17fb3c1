namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    partial class CatalogsOptionsPanel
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

        /// <summary>
        /// Captions come from CatalogsOptionsPanel.resx; the layout is set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CatalogsOptionsPanel));
            this.groupBoxDefaultDirectory = new System.Windows.Forms.GroupBox();
            this.labelDefaultDirectory = new System.Windows.Forms.Label();
            this.textBoxDefaultDirectory = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.checkBoxInitiallyExpanded = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxDefaultDirectory.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.groupBoxDefaultDirectory, "groupBoxDefaultDirectory");
            this.groupBoxDefaultDirectory.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxDefaultDirectory.Size = new System.Drawing.Size(400, 76);
            this.groupBoxDefaultDirectory.TabIndex = 0;
            this.groupBoxDefaultDirectory.Controls.Add(this.labelDefaultDirectory);
            this.groupBoxDefaultDirectory.Controls.Add(this.textBoxDefaultDirectory);
            this.groupBoxDefaultDirectory.Controls.Add(this.buttonBrowse);
            resources.ApplyResources(this.labelDefaultDirectory, "labelDefaultDirectory");
            this.labelDefaultDirectory.AutoSize = true;
            this.labelDefaultDirectory.Location = new System.Drawing.Point(9, 20);
            this.labelDefaultDirectory.TabIndex = 0;
            this.textBoxDefaultDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxDefaultDirectory.Location = new System.Drawing.Point(9, 42);
            this.textBoxDefaultDirectory.Size = new System.Drawing.Size(301, 20);
            this.textBoxDefaultDirectory.TabIndex = 1;
            this.textBoxDefaultDirectory.TextChanged += new System.EventHandler(this.textBoxDefaultDirectory_TextChanged);
            resources.ApplyResources(this.buttonBrowse, "buttonBrowse");
            this.buttonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonBrowse.Location = new System.Drawing.Point(316, 40);
            this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            this.labelSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSeparator.Height = 8;
            resources.ApplyResources(this.checkBoxInitiallyExpanded, "checkBoxInitiallyExpanded");
            this.checkBoxInitiallyExpanded.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxInitiallyExpanded.Height = 24;
            this.checkBoxInitiallyExpanded.TabIndex = 1;
            this.checkBoxInitiallyExpanded.UseVisualStyleBackColor = true;
            this.checkBoxInitiallyExpanded.CheckedChanged += new System.EventHandler(this.checkBoxInitiallyExpanded_CheckedChanged);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.checkBoxInitiallyExpanded);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.groupBoxDefaultDirectory);
            this.Name = "CatalogsOptionsPanel";
            this.Load += new System.EventHandler(this.CatalogsOptionsPanel_Load);
            this.groupBoxDefaultDirectory.ResumeLayout(false);
            this.groupBoxDefaultDirectory.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxDefaultDirectory;
        private System.Windows.Forms.Label labelDefaultDirectory;
        private System.Windows.Forms.TextBox textBoxDefaultDirectory;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label labelSeparator;
        private System.Windows.Forms.CheckBox checkBoxInitiallyExpanded;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
