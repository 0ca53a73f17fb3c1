/*
 * Header strip for a form: a title, a description line, a small image and a label with a fixed 3D
 * border used as a horizontal line, on a white, double-buffered background. The three public
 * properties read and write the inner labels and picture box directly, so their values live only
 * in those controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelvoTro.Calmedor.UI.UserControls
{
    class FormHeader : UserControl
    {
        private IContainer components;
        private Label labelTitle;
        private Label labelDescription;
        private PictureBox pictureBox1;
        private Label labelHorizontalLine;

        [Description("The text displayed bolded as title.")]
        [Localizable(true)]
        [Category("Appearance")]
        public string Title
        {
            get
            {
                return labelTitle.Text;
            }
            set
            {
                labelTitle.Text = value;
            }
        }

        [Description("The text displayed as subtitle. It can be a short description.")]
        [Localizable(true)]
        [Category("Appearance")]
        public string Description
        {
            get
            {
                return labelDescription.Text;
            }
            set
            {
                labelDescription.Text = value;
            }
        }

        [Category("Appearance")]
        [Description("The small image displayed in the right side of the control.")]
        public Image Image
        {
            get
            {
                return pictureBox1.Image;
            }
            set
            {
                pictureBox1.Image = value;
            }
        }

        public FormHeader()
        {
            InitializeComponent();

            // Set after InitializeComponent so the header docks to the top regardless of what the
            // applied resources set.
            Dock = DockStyle.Top;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while resources set sizes and positions. It is resumed and
        /// performed once at the end, after all four children are added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormHeader));
            labelTitle = new Label();
            labelDescription = new Label();
            pictureBox1 = new PictureBox();
            labelHorizontalLine = new Label();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();

            resources.ApplyResources(labelTitle, "labelTitle");
            labelTitle.Name = "labelTitle";

            resources.ApplyResources(labelDescription, "labelDescription");
            labelDescription.Name = "labelDescription";

            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;

            resources.ApplyResources(labelHorizontalLine, "labelHorizontalLine");
            labelHorizontalLine.BackColor = SystemColors.Control;
            labelHorizontalLine.BorderStyle = BorderStyle.Fixed3D;
            labelHorizontalLine.Name = "labelHorizontalLine";

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(labelTitle);
            Controls.Add(labelDescription);
            Controls.Add(pictureBox1);
            Controls.Add(labelHorizontalLine);
            DoubleBuffered = true;
            Name = "FormHeader";
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
