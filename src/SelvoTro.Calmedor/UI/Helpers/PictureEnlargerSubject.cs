/*
 * Exposes a WinForms PictureBox's image, size and screen position to a picture enlarger, reading
 * each value from the box on every access.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvoTro.Calmedor.UI.Helpers
{
    internal class PictureEnlargerSubject : IPictureEnlargerSubject
    {
        private readonly PictureBox pictureBox;

        public Image Image
        {
            get { return pictureBox.Image; }
        }

        public Point SubjectLocationOnScreen
        {
            get
            {
                // Location is relative to the parent, so the parent converts it to screen
                // coordinates; a box without a parent reports Point.Empty.
                return pictureBox.Parent != null
                           ? pictureBox.Parent.PointToScreen(pictureBox.Location)
                           : Point.Empty;
            }
        }

        public Size SubjectSize
        {
            get { return pictureBox.Size; }
        }

        public PictureEnlargerSubject(PictureBox pictureBox)
        {
            if (pictureBox == null) throw new ArgumentNullException("pictureBox");
            this.pictureBox = pictureBox;
        }
    }
}
