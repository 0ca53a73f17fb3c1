/*
 * Edits a disk in a Windows Forms window for DiskPropertiesPresenter. The three editable
 * properties read and write their controls directly, so the presenter sees the current input
 * whenever it reads them. Size, dates and catalog name are write-only text that the presenter
 * formats before setting. Clicks are forwarded unchanged. The constructor calls
 * InitializeComponent first, so the controls exist before any property is touched.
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
    /// Window that edits a disk's name, description and image and shows its size, dates and
    /// catalog. OK and Cancel are passed to Presenter, which writes the edits and closes it.
    /// </summary>
    internal class DiskPropertiesForm : FormBase<DiskPropertiesPresenter>, IDiskPropertiesView
    {
        private FormHeader formHeader1;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelDescription;
        private TextBox textBoxDescription;
        private CalmedorImageBox calmedorImageBox1;
        private Label labelImage;
        private Label labelSize;
        private Label labelSizeValue;
        private Label labelCreated;
        private Label labelCreatedValue;
        private Label labelLastUpdated;
        private Label labelLastUpdatedValue;
        private Label labelCatalog;
        private Label labelCatalogValue;
        private Button buttonOk;
        private Button buttonCancel;

        public DiskPropertiesForm()
        {
            InitializeComponent();

            // Uses the disk resource rather than the catalog one. It can only be set once
            // InitializeComponent has created formHeader1.
            formHeader1.Image = Properties.Resources.disk;
        }

        public string ItemName
        {
            get { return textBoxName.Text; }
            set { textBoxName.Text = value; }
        }

        public string ItemDescription
        {
            get { return textBoxDescription.Text; }
            set { textBoxDescription.Text = value; }
        }

        public AzzImage ItemImage
        {
            get { return calmedorImageBox1.AzzImage; }
            set { calmedorImageBox1.AzzImage = value; }
        }

        public string DiskSize
        {
            set { labelSizeValue.Text = value; }
        }

        /// <summary>
        /// Takes a finished string, not a date, so the caller chooses the format. AutoEllipsis cuts
        /// text too long for the label.
        /// </summary>
        public string CreatedDate
        {
            set { labelCreatedValue.Text = value; }
        }

        public string LastUpdatedDate
        {
            set { labelLastUpdatedValue.Text = value; }
        }

        /// <summary>
        /// Shows only the catalog's name, in a label the user cannot edit.
        /// </summary>
        public string CatalogName
        {
            set { labelCatalogValue.Text = value; }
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
        /// The buttons keep DialogResult None, so the window closes only when the presenter closes
        /// it; Enter and Escape click them through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiskPropertiesForm));
            formHeader1 = new FormHeader();
            labelName = new Label();
            textBoxName = new TextBox();
            labelDescription = new Label();
            textBoxDescription = new TextBox();
            calmedorImageBox1 = new CalmedorImageBox();
            labelImage = new Label();
            labelSize = new Label();
            labelSizeValue = new Label();
            labelCreated = new Label();
            labelCreatedValue = new Label();
            labelLastUpdated = new Label();
            labelLastUpdatedValue = new Label();
            labelCatalog = new Label();
            labelCatalogValue = new Label();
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

            resources.ApplyResources(labelSize, "labelSize");
            labelSize.Name = "labelSize";

            resources.ApplyResources(labelSizeValue, "labelSizeValue");
            labelSizeValue.AutoEllipsis = true;
            labelSizeValue.Name = "labelSizeValue";

            resources.ApplyResources(labelCreated, "labelCreated");
            labelCreated.Name = "labelCreated";

            resources.ApplyResources(labelCreatedValue, "labelCreatedValue");
            labelCreatedValue.AutoEllipsis = true;
            labelCreatedValue.Name = "labelCreatedValue";

            resources.ApplyResources(labelLastUpdated, "labelLastUpdated");
            labelLastUpdated.Name = "labelLastUpdated";

            resources.ApplyResources(labelLastUpdatedValue, "labelLastUpdatedValue");
            labelLastUpdatedValue.AutoEllipsis = true;
            labelLastUpdatedValue.Name = "labelLastUpdatedValue";

            resources.ApplyResources(labelCatalog, "labelCatalog");
            labelCatalog.Name = "labelCatalog";

            resources.ApplyResources(labelCatalogValue, "labelCatalogValue");
            labelCatalogValue.AutoEllipsis = true;
            labelCatalogValue.Name = "labelCatalogValue";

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
            Controls.Add(labelSize);
            Controls.Add(labelSizeValue);
            Controls.Add(labelCreated);
            Controls.Add(labelCreatedValue);
            Controls.Add(labelLastUpdated);
            Controls.Add(labelLastUpdatedValue);
            Controls.Add(labelCatalog);
            Controls.Add(labelCatalogValue);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DiskPropertiesForm";
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
