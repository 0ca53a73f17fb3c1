namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    partial class GatesOptionsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatesOptionsPanel));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.listBoxGates = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelDefaultGate = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelSeparator1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSeparator2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.listBoxGates.DisplayMember = "Name";
            resources.ApplyResources(this.listBoxGates, "listBoxGates");
            this.listBoxGates.FormattingEnabled = true;
            this.listBoxGates.Name = "listBoxGates";
            this.listBoxGates.SelectedIndexChanged += new System.EventHandler(this.listBoxGates_SelectedIndexChanged);
            this.groupBox1.Controls.Add(this.listBoxGates);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.labelDefaultGate, "labelDefaultGate");
            this.labelDefaultGate.Name = "labelDefaultGate";
            this.groupBox2.Controls.Add(this.labelDefaultGate);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.labelSeparator1, "labelSeparator1");
            this.labelSeparator1.Name = "labelSeparator1";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.labelSeparator2, "labelSeparator2");
            this.labelSeparator2.Name = "labelSeparator2";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelSeparator2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelSeparator1);
            this.Controls.Add(this.groupBox1);
            this.Name = "GatesOptionsPanel";
            this.Load += new System.EventHandler(this.GatesOptionsPanel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ListBox listBoxGates;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelDefaultGate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelSeparator1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSeparator2;
    }
}
