namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    partial class UiOptionsPanel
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
        /// Captions come from UiOptionsPanel.resx; the layout is set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UiOptionsPanel));
            this.groupBoxFileLists = new System.Windows.Forms.GroupBox();
            this.checkBoxUseAlternateRows = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayGridLines = new System.Windows.Forms.CheckBox();
            this.groupBoxFileLists.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.groupBoxFileLists, "groupBoxFileLists");
            this.groupBoxFileLists.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxFileLists.Size = new System.Drawing.Size(400, 72);
            this.groupBoxFileLists.TabIndex = 0;
            this.groupBoxFileLists.Controls.Add(this.checkBoxUseAlternateRows);
            this.groupBoxFileLists.Controls.Add(this.checkBoxDisplayGridLines);
            resources.ApplyResources(this.checkBoxUseAlternateRows, "checkBoxUseAlternateRows");
            this.checkBoxUseAlternateRows.AutoSize = true;
            this.checkBoxUseAlternateRows.Location = new System.Drawing.Point(9, 20);
            this.checkBoxUseAlternateRows.TabIndex = 0;
            this.checkBoxUseAlternateRows.UseVisualStyleBackColor = true;
            this.checkBoxUseAlternateRows.CheckedChanged += new System.EventHandler(this.checkBoxUseAlternateRows_CheckedChanged);
            resources.ApplyResources(this.checkBoxDisplayGridLines, "checkBoxDisplayGridLines");
            this.checkBoxDisplayGridLines.AutoSize = true;
            this.checkBoxDisplayGridLines.Location = new System.Drawing.Point(9, 44);
            this.checkBoxDisplayGridLines.TabIndex = 1;
            this.checkBoxDisplayGridLines.UseVisualStyleBackColor = true;
            this.checkBoxDisplayGridLines.CheckedChanged += new System.EventHandler(this.checkBoxDisplayGridLines_CheckedChanged);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.groupBoxFileLists);
            this.Name = "UiOptionsPanel";
            this.Load += new System.EventHandler(this.UiOptionsPanel_Load);
            this.groupBoxFileLists.ResumeLayout(false);
            this.groupBoxFileLists.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBoxFileLists;
        private System.Windows.Forms.CheckBox checkBoxUseAlternateRows;
        private System.Windows.Forms.CheckBox checkBoxDisplayGridLines;
    }
}
