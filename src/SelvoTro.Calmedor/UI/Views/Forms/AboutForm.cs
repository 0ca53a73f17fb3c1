/*
 * Modal about box. Presenter sets the name and version labels through write-only properties, and
 * the rest of the labels, button and form comes from the form's resources.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// Dialog that shows the program's name and version; Presenter fills both before it is shown.
    /// </summary>
    internal class AboutForm : FormBase<AboutPresenter>, IAboutView
    {
        private Label labelApplicationName;
        private Label labelVersion;
        private Button buttonClose;

        public AboutForm()
        {
            InitializeComponent();
        }

        public string ApplicationName
        {
            // Setting these texts after construction replaces whatever text the resources gave the
            // labels.
            set { labelApplicationName.Text = value; }
        }

        public string VersionText
        {
            set { labelVersion.Text = value; }
        }

        /// <summary>
        /// The Close button's DialogResult ends the dialog; Enter and Escape click it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
            labelApplicationName = new Label();
            labelVersion = new Label();
            buttonClose = new Button();
            SuspendLayout();

            resources.ApplyResources(labelApplicationName, "labelApplicationName");
            labelApplicationName.Name = "labelApplicationName";

            resources.ApplyResources(labelVersion, "labelVersion");
            labelVersion.Name = "labelVersion";

            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Name = "buttonClose";
            buttonClose.UseVisualStyleBackColor = true;

            resources.ApplyResources(this, "$this");
            AcceptButton = buttonClose;
            CancelButton = buttonClose;
            Controls.Add(labelApplicationName);
            Controls.Add(labelVersion);
            Controls.Add(buttonClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
