/*
 * Displays the running version and the version check's status text, which the presenter pushes in
 * through write-only properties. The Shown and FormClosed events are passed on to the presenter.
 * The Close button and the Escape key both go through Close, so they also reach the FormClosed
 * report.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// Window that shows the running version and what the version check found. It tells Presenter
    /// when it is shown and when it has closed; the single-window bubble waits for the latter.
    /// </summary>
    internal class VersionCheckerForm : FormBase<VersionCheckerPresenter>, IVersionCheckerView
    {
        private Label labelCurrentVersionCaption;
        private Label labelCurrentVersion;
        private Label labelStatus;
        private Button buttonClose;

        public VersionCheckerForm()
        {
            InitializeComponent();
        }

        public string CurrentVersion
        {
            set { labelCurrentVersion.Text = value; }
        }

        public string StatusText
        {
            set { labelStatus.Text = value; }
        }

        private void VersionCheckerForm_Shown(object sender, EventArgs e)
        {
            Presenter.ViewShown();
        }

        /// <summary>
        /// Raised for every way the form closes, not only for the Close button, so the presenter
        /// learns of each one.
        /// </summary>
        private void VersionCheckerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Presenter.ViewWasClosed();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape clicks the Close button through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VersionCheckerForm));
            labelCurrentVersionCaption = new Label();
            labelCurrentVersion = new Label();
            labelStatus = new Label();
            buttonClose = new Button();
            SuspendLayout();

            resources.ApplyResources(labelCurrentVersionCaption, "labelCurrentVersionCaption");
            labelCurrentVersionCaption.Name = "labelCurrentVersionCaption";

            resources.ApplyResources(labelCurrentVersion, "labelCurrentVersion");
            labelCurrentVersion.Name = "labelCurrentVersion";

            resources.ApplyResources(labelStatus, "labelStatus");
            labelStatus.Name = "labelStatus";

            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.Name = "buttonClose";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += buttonClose_Click;

            resources.ApplyResources(this, "$this");
            CancelButton = buttonClose;
            Controls.Add(labelCurrentVersionCaption);
            Controls.Add(labelCurrentVersion);
            Controls.Add(labelStatus);
            Controls.Add(buttonClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VersionCheckerForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Shown += VersionCheckerForm_Shown;
            FormClosed += VersionCheckerForm_FormClosed;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
