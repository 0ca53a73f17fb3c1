/*
 * Shows a catalog image in a picture box and lets the user replace it by right-clicking and
 * choosing a file, or clear it with a button. The AzzImage setter and both UI handlers go through
 * DisplayImage, which swaps the shown picture and turns the remove button on or off. While no
 * image is shown, the stored BackgroundImage serves as a placeholder. An optional enlarger is
 * given the inner picture box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.UserControls
{
    [DefaultBindingProperty("AzzImage")]
    internal class CalmedorImageBox : UserControl
    {
        private Image backgroundImage;
        private PictureEnlarger enlarger;

        private IContainer components;
        private PictureBox pictureBoxImage;
        private Button buttonRemoveImage;
        private OpenFileDialog openFileDialog1;

        public override Image BackgroundImage
        {
            get
            {
                return backgroundImage;
            }
            set
            {
                // The value is kept in the field so DisplayImage can restore it after an image is
                // cleared. While an image is shown, it is only stored and not displayed.
                backgroundImage = value;
                if (pictureBoxImage.Image == null)
                    pictureBoxImage.BackgroundImage = value;
            }
        }

        public PictureEnlarger Enlarger
        {
            get
            {
                return enlarger;
            }
            set
            {
                // The previous enlarger is detached from the inner picture box before the new one
                // is attached, so a replaced enlarger no longer points at this control's picture
                // box.
                if (enlarger != null)
                    enlarger.PictureBox = null;

                enlarger = value;

                if (enlarger != null)
                    enlarger.PictureBox = pictureBoxImage;
            }
        }

        private AzzImage azzImage;

        [Bindable(true, BindingDirection.TwoWay)]
        public AzzImage AzzImage
        {
            get
            {
                return azzImage;
            }
            set
            {
                // Setting null shows the placeholder and disables the remove button. Any other
                // value replaces the shown picture.
                azzImage = value;
                DisplayImage(value);
            }
        }

        public CalmedorImageBox()
        {
            InitializeComponent();
        }

        private void DisplayImage(AzzImage image)
        {
            // Built first, so data that is no image leaves the shown picture as it was.
            Image newImage = image == null ? null : image.ToImage();

            // The picture shown before is disposed before it is replaced or cleared.
            if (pictureBoxImage.Image != null)
                pictureBoxImage.Image.Dispose();
            
            if (image == null)
            {
                pictureBoxImage.Image = null;
                pictureBoxImage.BackgroundImage = backgroundImage;
                buttonRemoveImage.Enabled = false;
                return;
            }

            pictureBoxImage.Image = newImage;
            pictureBoxImage.BackgroundImage = null;
            buttonRemoveImage.Enabled = true;
        }

        private void pictureBoxImage_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a right click opens the file dialog. Other buttons do nothing.
                if (e.Button != System.Windows.Forms.MouseButtons.Right)
                    return;

                if (openFileDialog1.ShowDialog() != DialogResult.OK)
                    return;

                // The file is read fully into memory and its stream is closed. Then the AzzImage
                // is built from the byte array and the file name without its directory.
                using (MemoryStream temporaryStream = new MemoryStream())
                {
                    using (Stream stream = openFileDialog1.OpenFile())
                    {
                        CopyStream(stream, temporaryStream);
                    }

                    AzzImage image = new AzzImage(temporaryStream.ToArray(), Path.GetFileName(openFileDialog1.FileName));
                    // The image is displayed before the field is set. If ToImage throws, the
                    // exception reaches the catch and the bound value stays as it was.
                    DisplayImage(image);
                    azzImage = image;
                }
            }
            catch (Exception ex)
            {
                // Any failure, from opening the file to converting it, is shown in an error box
                // instead of being passed to the caller.
                MessageBox.Show(this, ex.Message, Properties.ServicesResources.MessagesService_Error_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CopyStream(System.IO.Stream source, System.IO.Stream destination)
        {
            byte[] buffer = new byte[1024];
            int bytesRead = 0;

            // Copies in 1024-byte chunks until Read returns 0. For example, a 2500-byte file is
            // copied as 1024, 1024 and 452 bytes.
            while ((bytesRead = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                destination.Write(buffer, 0, bytesRead);
            }
        }

        private void buttonRemoveImage_Click(object sender, EventArgs e)
        {
            // Clears the bound value and shows the placeholder, which also disables this button.
            azzImage = null;
            DisplayImage(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CalmedorImageBox));
            pictureBoxImage = new PictureBox();
            buttonRemoveImage = new Button();
            openFileDialog1 = new OpenFileDialog();
            ((ISupportInitialize)pictureBoxImage).BeginInit();
            SuspendLayout();

            resources.ApplyResources(pictureBoxImage, "pictureBoxImage");
            pictureBoxImage.BackColor = Color.White;
            pictureBoxImage.Name = "pictureBoxImage";
            pictureBoxImage.TabStop = false;
            pictureBoxImage.MouseClick += new MouseEventHandler(pictureBoxImage_MouseClick);

            resources.ApplyResources(buttonRemoveImage, "buttonRemoveImage");
            buttonRemoveImage.Name = "buttonRemoveImage";
            buttonRemoveImage.UseVisualStyleBackColor = true;
            buttonRemoveImage.Click += new EventHandler(buttonRemoveImage_Click);

            resources.ApplyResources(openFileDialog1, "openFileDialog1");

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pictureBoxImage);
            Controls.Add(buttonRemoveImage);
            Name = "CalmedorImageBox";
            ((ISupportInitialize)pictureBoxImage).EndInit();
            ResumeLayout(false);
        }
    }
}
