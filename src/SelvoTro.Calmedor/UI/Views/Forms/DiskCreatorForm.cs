/*
 * Hosts a wizard for DiskCreatorPresenter. The presenter pushes each page's view through PageView
 * and sets Back, Next and the last-page caption through write-only properties. Every button click
 * and both closing events go back to it. The only state the form keeps is the two Next captions,
 * read from resources when it is built. FormClosing comes before FormClosed, so the presenter
 * hears ViewClosing first and then ViewWasClosed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// Modeless window of the disk creator wizard: the current page above the Back, Next (Finish
    /// on the last page) and Cancel buttons. The presenter chooses the page and the buttons' state.
    /// </summary>
    internal class DiskCreatorForm : FormBase<DiskCreatorPresenter>, IDiskCreatorView
    {
        private Panel panelPage;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonBack;
        private Button buttonNext;
        private Button buttonCancel;
        /// <summary>
        /// Both are read in InitializeComponent: nextText is the caption the button loaded from
        /// resources, so setting IsLastPage to false restores it.
        /// </summary>
        private string nextText;
        private string finishText;

        public DiskCreatorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The page's control replaces the previous one and fills the page area.
        /// </summary>
        public IView PageView
        {
            set
            {
                // The value must be a non-null Control. The cast throws for any other view, and
                // null throws at the next line. Clear removes the previous page without disposing
                // it.
                Control page = (Control)value;
                page.Dock = DockStyle.Fill;

                panelPage.SuspendLayout();
                panelPage.Controls.Clear();
                panelPage.Controls.Add(page);
                panelPage.ResumeLayout();
            }
        }

        public bool BackEnabled
        {
            set { buttonBack.Enabled = value; }
        }

        public bool NextEnabled
        {
            set { buttonNext.Enabled = value; }
        }

        public bool IsLastPage
        {
            set { buttonNext.Text = value ? finishText : nextText; }
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            Presenter.BackButtonClicked();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            Presenter.NextButtonClicked();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Presenter.CancelButtonClicked();
        }

        private void DiskCreatorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Presenter.ViewClosing();
        }

        private void DiskCreatorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The bubble forgets this window only when it hears that it has closed.
            Presenter.ViewWasClosed();
        }

        /// <summary>
        /// The button row is added after panelPage, so it is docked first and the page fills only
        /// the space above it. Enter clicks Next, and Escape clicks Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiskCreatorForm));
            panelPage = new Panel();
            flowLayoutPanelButtons = new FlowLayoutPanel();
            buttonBack = new Button();
            buttonNext = new Button();
            buttonCancel = new Button();
            flowLayoutPanelButtons.SuspendLayout();
            SuspendLayout();

            panelPage.Dock = DockStyle.Fill;
            panelPage.Padding = new Padding(10);

            resources.ApplyResources(buttonBack, "buttonBack");
            buttonBack.Click += buttonBack_Click;
            resources.ApplyResources(buttonNext, "buttonNext");
            buttonNext.Click += buttonNext_Click;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Click += buttonCancel_Click;
            nextText = buttonNext.Text;
            finishText = resources.GetString("FinishText");

            // Right to left, so Cancel sits in the corner and Back ends up leftmost.
            flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanelButtons.Dock = DockStyle.Bottom;
            flowLayoutPanelButtons.Height = 38;
            flowLayoutPanelButtons.Padding = new Padding(6);
            flowLayoutPanelButtons.Controls.Add(buttonCancel);
            flowLayoutPanelButtons.Controls.Add(buttonNext);
            flowLayoutPanelButtons.Controls.Add(buttonBack);

            resources.ApplyResources(this, "$this");
            Controls.Add(panelPage);
            Controls.Add(flowLayoutPanelButtons);
            AcceptButton = buttonNext;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(480, 310);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            FormClosing += DiskCreatorForm_FormClosing;
            FormClosed += DiskCreatorForm_FormClosed;
            flowLayoutPanelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
