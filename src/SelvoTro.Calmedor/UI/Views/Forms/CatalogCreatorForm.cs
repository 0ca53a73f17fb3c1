/*
 * Collects a new catalog's details in a Windows Forms dialog for CatalogCreatorPresenter. The
 * three properties of ICatalogCreatorView read and write the controls directly, so the form keeps
 * no copy of its own. Button clicks go straight to the presenter, which decides whether to close.
 * InitializeComponent creates every control and applies captions and layout from the form's
 * resources, so the constructor calls it before anything else.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.UserControls;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// Dialog that asks for the name, description and image of a new catalog. OK and Cancel are
    /// passed to Presenter, which checks the name and closes the dialog.
    /// </summary>
    internal class CatalogCreatorForm : FormBase<CatalogCreatorPresenter>, ICatalogCreatorView
    {
        private FormHeader formHeader1;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelDescription;
        private TextBox textBoxDescription;
        private CalmedorImageBox calmedorImageBox1;
        private Label labelImage;
        private Button buttonOk;
        private Button buttonCancel;

        public CatalogCreatorForm()
        {
            InitializeComponent();

            // Set after InitializeComponent, because formHeader1 does not exist until that call
            // creates it.
            formHeader1.Image = Properties.Resources.catalog;
        }

        public string CatalogName
        {
            // Returned exactly as typed, without trimming, so an empty or blank name reaches the
            // presenter unchanged.
            get { return textBoxName.Text; }
            set { textBoxName.Text = value; }
        }

        public string CatalogDescription
        {
            get { return textBoxDescription.Text; }
            set { textBoxDescription.Text = value; }
        }

        public AzzImage CatalogImage
        {
            get { return calmedorImageBox1.AzzImage; }
            set { calmedorImageBox1.AzzImage = value; }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Presenter.OkButtonClicked();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Presenter.CancelButtonClicked();
        }

        /// <summary>
        /// The buttons keep DialogResult None, so the dialog closes only when the presenter closes
        /// it; Enter and Escape click them through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CatalogCreatorForm));
            formHeader1 = new FormHeader();
            labelName = new Label();
            textBoxName = new TextBox();
            labelDescription = new Label();
            textBoxDescription = new TextBox();
            calmedorImageBox1 = new CalmedorImageBox();
            labelImage = new Label();
            buttonOk = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            resources.ApplyResources(formHeader1, "formHeader1");
            formHeader1.Name = "formHeader1";

            resources.ApplyResources(labelName, "labelName");
            labelName.Name = "labelName";

            resources.ApplyResources(textBoxName, "textBoxName");
            textBoxName.Name = "textBoxName";

            resources.ApplyResources(labelDescription, "labelDescription");
            labelDescription.Name = "labelDescription";

            resources.ApplyResources(textBoxDescription, "textBoxDescription");
            textBoxDescription.Name = "textBoxDescription";

            resources.ApplyResources(calmedorImageBox1, "calmedorImageBox1");
            calmedorImageBox1.BackgroundImage = Properties.Resources.no_image;
            calmedorImageBox1.Name = "calmedorImageBox1";

            resources.ApplyResources(labelImage, "labelImage");
            labelImage.Name = "labelImage";

            resources.ApplyResources(buttonOk, "buttonOk");
            buttonOk.Name = "buttonOk";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;

            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;

            resources.ApplyResources(this, "$this");
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Controls.Add(formHeader1);
            Controls.Add(labelName);
            Controls.Add(textBoxName);
            Controls.Add(labelDescription);
            Controls.Add(textBoxDescription);
            Controls.Add(calmedorImageBox1);
            Controls.Add(labelImage);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CatalogCreatorForm";
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
