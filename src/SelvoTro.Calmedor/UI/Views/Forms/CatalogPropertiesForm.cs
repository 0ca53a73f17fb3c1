/*
 * Edits a catalog in a Windows Forms window for CatalogPropertiesPresenter. The name, description
 * and image properties read and write their controls live, so whatever the presenter reads on OK
 * is what the user entered. The four statistics properties are write-only and only fill value
 * labels, so the presenter must pass text it has already formatted. Clicks are forwarded
 * unchanged. InitializeComponent builds every control from the form's resources before the
 * constructor sets the header image.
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
    /// Window that edits a catalog's name, description and image and shows its disk count, size,
    /// gate and location. OK and Cancel are passed to Presenter, which writes the edits and closes
    /// it.
    /// </summary>
    internal class CatalogPropertiesForm : FormBase<CatalogPropertiesPresenter>, ICatalogPropertiesView
    {
        private FormHeader formHeader1;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelDescription;
        private TextBox textBoxDescription;
        private CalmedorImageBox calmedorImageBox1;
        private Label labelImage;
        private Label labelDiskCount;
        private Label labelDiskCountValue;
        private Label labelTotalSize;
        private Label labelTotalSizeValue;
        private Label labelGate;
        private Label labelGateValue;
        private Label labelLocation;
        private Label labelLocationValue;
        private Button buttonOk;
        private Button buttonCancel;

        public CatalogPropertiesForm()
        {
            InitializeComponent();

            // Only possible after InitializeComponent, which is where formHeader1 is created.
            formHeader1.Image = Properties.Resources.catalog;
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

        /// <summary>
        /// Write-only, so the form cannot report these values back and the presenter stays their
        /// only source. The text is shown as given, and AutoEllipsis on each value label ends text
        /// that does not fit with an ellipsis.
        /// </summary>
        public string DiskCount
        {
            set { labelDiskCountValue.Text = value; }
        }

        public string TotalSize
        {
            set { labelTotalSizeValue.Text = value; }
        }

        public string GateName
        {
            set { labelGateValue.Text = value; }
        }

        public string LocationName
        {
            set { labelLocationValue.Text = value; }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The form only forwards the click; writing the edits and closing happen in the
            // presenter.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CatalogPropertiesForm));
            formHeader1 = new FormHeader();
            labelName = new Label();
            textBoxName = new TextBox();
            labelDescription = new Label();
            textBoxDescription = new TextBox();
            calmedorImageBox1 = new CalmedorImageBox();
            labelImage = new Label();
            labelDiskCount = new Label();
            labelDiskCountValue = new Label();
            labelTotalSize = new Label();
            labelTotalSizeValue = new Label();
            labelGate = new Label();
            labelGateValue = new Label();
            labelLocation = new Label();
            labelLocationValue = new Label();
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

            resources.ApplyResources(labelDiskCount, "labelDiskCount");
            labelDiskCount.Name = "labelDiskCount";

            resources.ApplyResources(labelDiskCountValue, "labelDiskCountValue");
            labelDiskCountValue.AutoEllipsis = true;
            labelDiskCountValue.Name = "labelDiskCountValue";

            resources.ApplyResources(labelTotalSize, "labelTotalSize");
            labelTotalSize.Name = "labelTotalSize";

            resources.ApplyResources(labelTotalSizeValue, "labelTotalSizeValue");
            labelTotalSizeValue.AutoEllipsis = true;
            labelTotalSizeValue.Name = "labelTotalSizeValue";

            resources.ApplyResources(labelGate, "labelGate");
            labelGate.Name = "labelGate";

            resources.ApplyResources(labelGateValue, "labelGateValue");
            labelGateValue.AutoEllipsis = true;
            labelGateValue.Name = "labelGateValue";

            resources.ApplyResources(labelLocation, "labelLocation");
            labelLocation.Name = "labelLocation";

            resources.ApplyResources(labelLocationValue, "labelLocationValue");
            labelLocationValue.AutoEllipsis = true;
            labelLocationValue.Name = "labelLocationValue";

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
            Controls.Add(labelDiskCount);
            Controls.Add(labelDiskCountValue);
            Controls.Add(labelTotalSize);
            Controls.Add(labelTotalSizeValue);
            Controls.Add(labelGate);
            Controls.Add(labelGateValue);
            Controls.Add(labelLocation);
            Controls.Add(labelLocationValue);
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CatalogPropertiesForm";
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
