/*
 * Write-only view that the presenter drives: it sets the description, the picture and a background
 * picture, and hides or shows the right-hand image panel. Load tells the presenter the view is
 * ready.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    /// <summary>
    /// Details of the selected item: its description, and its picture when it has one.
    /// </summary>
    internal class CalmedorItemDetails : CalmedorItemDetailsBase, ICalmedorItemDetailsView
    {
        private TextBox textBoxDescription;
        private Panel panelImage;
        private PictureBox pictureBoxImage;

        public CalmedorItemDetails()
        {
            InitializeComponent();
        }

        public bool ImagePanelVisible
        {
            set { panelImage.Visible = value; }
        }

        public string ItemDescription
        {
            set { textBoxDescription.Text = value; }
        }

        public Image ItemImage
        {
            set { pictureBoxImage.Image = value; }
        }

        public Image BackgroundItemImage
        {
            set { pictureBoxImage.BackgroundImage = value; }
        }

        private void CalmedorItemDetails_Load(object sender, EventArgs e)
        {
            Presenter.ViewLoaded();
        }

        /// <summary>
        /// The description box is added before the right-docked panel, so it fills only the width
        /// the panel leaves. Zoom keeps the picture's aspect ratio.
        /// </summary>
        private void InitializeComponent()
        {
            textBoxDescription = new TextBox();
            panelImage = new Panel();
            pictureBoxImage = new PictureBox();
            SuspendLayout();

            textBoxDescription.Dock = DockStyle.Fill;
            textBoxDescription.Multiline = true;
            textBoxDescription.ReadOnly = true;
            textBoxDescription.ScrollBars = ScrollBars.Vertical;

            pictureBoxImage.Dock = DockStyle.Fill;
            pictureBoxImage.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxImage.BackgroundImageLayout = ImageLayout.Center;
            panelImage.Controls.Add(pictureBoxImage);
            panelImage.Dock = DockStyle.Right;
            panelImage.Width = 160;

            Controls.Add(textBoxDescription);
            Controls.Add(panelImage);
            Load += CalmedorItemDetails_Load;
            ResumeLayout(false);
        }
    }
}
