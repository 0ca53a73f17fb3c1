namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    partial class RecentCatalogsOptionsPanel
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
        /// Captions come from RecentCatalogsOptionsPanel.resx; the layout is set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecentCatalogsOptionsPanel));
            this.labelCount = new System.Windows.Forms.Label();
            this.numericUpDownCount = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCount)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.labelCount, "labelCount");
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(0, 6);
            this.labelCount.TabIndex = 0;
            this.numericUpDownCount.Location = new System.Drawing.Point(3, 28);
            this.numericUpDownCount.Maximum = 99;
            this.numericUpDownCount.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownCount.TabIndex = 1;
            this.numericUpDownCount.ValueChanged += new System.EventHandler(this.numericUpDownCount_ValueChanged);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Size = new System.Drawing.Size(400, 300);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.numericUpDownCount);
            this.Name = "RecentCatalogsOptionsPanel";
            this.Load += new System.EventHandler(this.RecentCatalogsOptionsPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.NumericUpDown numericUpDownCount;
    }
}
