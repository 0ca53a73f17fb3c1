namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    partial class ReadDiskPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label labelWaitMessage;
        private System.Windows.Forms.PictureBox pictureBoxLoadingImage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadDiskPanel));
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelWaitMessage = new System.Windows.Forms.Label();
            this.pictureBoxLoadingImage = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoadingImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.labelWaitMessage, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.pictureBoxLoadingImage, 0, 1);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // labelWaitMessage
            // 
            resources.ApplyResources(this.labelWaitMessage, "labelWaitMessage");
            this.labelWaitMessage.Name = "labelWaitMessage";
            // 
            // pictureBoxLoadingImage
            // 
            resources.ApplyResources(this.pictureBoxLoadingImage, "pictureBoxLoadingImage");
            this.pictureBoxLoadingImage.Image = global::SelvoTro.Calmedor.Properties.Resources.loading6;
            this.pictureBoxLoadingImage.Name = "pictureBoxLoadingImage";
            this.pictureBoxLoadingImage.TabStop = false;
            // 
            // ReadDiskPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "ReadDiskPanel";
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoadingImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
