/*
 * Shows an enlarged copy of a picture. It animates itself from the picture's on-screen bounds
 * until it fills its parent's area inside the padding, then animates back and hides when clicked.
 * An attached PictureBox starts enlargement through its click and double-click handlers, and
 * Trigger picks which mouse button works on a single click. Callers may also pass any
 * IPictureEnlargerSubject to the public Enlarge. The enlarged subject is kept so Shrink can return
 * to its bounds. The control needs a Parent before it enlarges. Each animation blocks the UI
 * thread, pumping messages between steps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.UI.Helpers;

namespace SelvoTro.Calmedor.UI.UserControls
{
    internal class PictureEnlarger : PictureBox
    {
        private PictureBox pictureBox;
        /// <summary>
        /// Set on each enlargement and read by Shrink to animate back to the subject's bounds. The
        /// control stays hidden, and so cannot be clicked, until an enlargement sets this.
        /// </summary>
        private IPictureEnlargerSubject currentSubject;
        private IContainer components;

        public PictureEnlargerTrigger Trigger { get; set; }

        /// <summary>
        /// Unsubscribes from the previous box before switching, so only the current box can trigger
        /// enlargement. Assigning null just detaches.
        /// </summary>
        public PictureBox PictureBox
        {
            get { return pictureBox; }
            set
            {
                if (pictureBox != null)
                {
                    pictureBox.MouseClick -= pictureBox_MouseClick;
                    pictureBox.MouseDoubleClick -= pictureBox_MouseDoubleClick;
                }

                pictureBox = value;

                if (pictureBox != null)
                {
                    pictureBox.MouseClick += pictureBox_MouseClick;
                    pictureBox.MouseDoubleClick += pictureBox_MouseDoubleClick;
                }
            }
        }

        public PictureEnlarger()
        {
            InitializeComponent();
        }

        private void PictureEnlarger_Click(object sender, EventArgs e)
        {
            Shrink();
        }

        private void Enlarge()
        {
            // A click on a box that has no image is ignored.
            if (pictureBox == null || pictureBox.Image == null)
                return;

            PictureEnlargerSubject pictureBoxSubject = new PictureEnlargerSubject(pictureBox);
            EnlargeInternal(pictureBoxSubject);
        }

        public void Enlarge(IPictureEnlargerSubject subject)
        {
            if (subject == null)
                throw new ArgumentNullException("subject");

            EnlargeInternal(subject);
        }

        private void EnlargeInternal(IPictureEnlargerSubject subject)
        {
            // Starts at the subject's own screen position, converted to the parent's client
            // coordinates, so the picture appears to grow out of it.
            currentSubject = subject;
            Image = currentSubject.Image;
            Location = Parent.PointToClient(currentSubject.SubjectLocationOnScreen);
            Size = currentSubject.SubjectSize;

            Visible = true;

            // The target fills the parent inside its padding. For example, a 400x300 parent with
            // 10 padding on every side gives location (10,10) and size 380x280.
            Point targetLocation = new Point(Parent.Padding.Left, Parent.Padding.Top);
            Size targetSize = new Size(Parent.Width - Parent.Padding.Left - Parent.Padding.Right, Parent.Height - Parent.Padding.Top - Parent.Padding.Bottom);

            Animate(this, targetLocation, targetSize, 50, 250);
        }

        private void Shrink()
        {
            Point targetLocation = Parent.PointToClient(currentSubject.SubjectLocationOnScreen);
            Size targetSize = currentSubject.SubjectSize;

            // Hides only after shrinking, because Animate returns after its last step.
            Animate(this, targetLocation, targetSize, 20, 250);

            Visible = false;
        }

        /// <summary>
        /// Moves and resizes the control linearly and blocks until done. Steps 1 to stepCount-1 are
        /// computed from the starting bounds, and the exact target is set last, so rounding never
        /// leaves the control off target. It throws on a null control or a stepCount that is zero
        /// or negative.
        /// </summary>
        private void Animate(Control control, Point targetLocation, Size targetSize, int stepCount, long timeInterval)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            if (stepCount <= 0)
                throw new ArgumentException(Resources.InternalError_PictureEnlarger_NoOfStepsLessThenZero, "stepCount");

            Point initialLocation = control.Location;
            Size initialSize = control.Size;

            float xOffset = targetLocation.X - control.Left;
            float yOffset = targetLocation.Y - control.Top;

            float widthOffset = targetSize.Width - control.Width;
            float heightOffset = targetSize.Height - control.Height;

            float stepXOffset = xOffset / stepCount;
            float stepYOffset = yOffset / stepCount;

            float stepWidthOffset = widthOffset / stepCount;
            float stepHeightOffset = heightOffset / stepCount;

            // This is integer division: 250 ms over 20 steps gives 12 ms per step, so 19 sleeps
            // total 228 ms.
            int singleWaitTime = (int) (timeInterval / stepCount);

            for (int i = 1; i < stepCount; i++)
            {
                // Each step multiplies the offset from the initial bounds instead of adding to the
                // last step, so float error does not build up. The casts truncate toward zero.
                control.Size = new Size((int) (initialSize.Width + (i * stepWidthOffset)), (int) (initialSize.Height + (i * stepHeightOffset)));
                control.Location = new Point((int) (initialLocation.X + (i * stepXOffset)), (int) (initialLocation.Y + (i * stepYOffset)));

                // Processes pending paint and input messages so each step is drawn while the loop
                // holds the UI thread. Other handlers can also run mid-animation.
                Application.DoEvents();
                Thread.Sleep(singleWaitTime);
            }

            control.Size = targetSize;
            control.Location = targetLocation;
        }

        private void pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the button that matches Trigger reaches Enlarge. DoubleClick and unknown values
            // return here, and double clicks go through pictureBox_MouseDoubleClick.
            switch (Trigger)
            {
                case PictureEnlargerTrigger.LeftClick:
                    if (e.Button != MouseButtons.Left)
                        return;
                    break;
                case PictureEnlargerTrigger.MiddleClick:
                    if (e.Button != MouseButtons.Middle)
                        return;
                    break;
                case PictureEnlargerTrigger.RightClick:
                    if (e.Button != MouseButtons.Right)
                        return;
                    break;
                case PictureEnlargerTrigger.DoubleClick:
                    return;
                default:
                    return;
            }

            Enlarge();
        }

        private void pictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Enlarges on any double click, whatever Trigger is set to.
            Enlarge();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Anchors to every side so the control stretches with its parent, zooms the image while
        /// keeping its aspect ratio, starts hidden, and shrinks on click.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();

            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Size = new Size(100, 100);
            SizeMode = PictureBoxSizeMode.Zoom;
            Visible = false;
            Click += PictureEnlarger_Click;

            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
