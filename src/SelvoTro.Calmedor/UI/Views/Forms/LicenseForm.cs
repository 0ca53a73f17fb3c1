using System.ComponentModel;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// Dialog that shows the licence text read-only; Presenter sets the text before it is shown.
    /// </summary>
    internal class LicenseForm : FormBase<LicensePresenter>, ILicenseView
    {
        private TextBox textBoxLicense;
        private Button buttonClose;

        public LicenseForm()
        {
            InitializeComponent();
        }

        public string LicenseText
        {
            set { textBoxLicense.Text = value; }
        }

        /// <summary>
        /// The Close button comes first in the tab order, so the text is not selected on opening;
        /// its DialogResult ends the dialog, and Escape clicks it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseForm));
            textBoxLicense = new TextBox();
            buttonClose = new Button();
            SuspendLayout();

            resources.ApplyResources(textBoxLicense, "textBoxLicense");
            textBoxLicense.Name = "textBoxLicense";
            textBoxLicense.ReadOnly = true;

            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Name = "buttonClose";
            buttonClose.UseVisualStyleBackColor = true;

            resources.ApplyResources(this, "$this");
            CancelButton = buttonClose;
            Controls.Add(textBoxLicense);
            Controls.Add(buttonClose);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LicenseForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
