namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    partial class UpdateOptionsPanel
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
        /// Captions come from UpdateOptionsPanel.resx; the layout is set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateOptionsPanel));
            this.checkBoxAutoCheckForUpdates = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            resources.ApplyResources(this.checkBoxAutoCheckForUpdates, "checkBoxAutoCheckForUpdates");
            this.checkBoxAutoCheckForUpdates.AutoSize = true;
            this.checkBoxAutoCheckForUpdates.Location = new System.Drawing.Point(3, 6);
            this.checkBoxAutoCheckForUpdates.TabIndex = 0;
            this.checkBoxAutoCheckForUpdates.UseVisualStyleBackColor = true;
            this.checkBoxAutoCheckForUpdates.CheckedChanged += new System.EventHandler(this.checkBoxAutoCheckForUpdates_CheckedChanged);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.checkBoxAutoCheckForUpdates);
            this.Name = "UpdateOptionsPanel";
            this.Load += new System.EventHandler(this.UpdateOptionsPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBoxAutoCheckForUpdates;
    }
}
