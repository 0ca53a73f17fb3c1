/*
 * Exposes the name and description text boxes as DiskName and DiskDescription, reading and writing
 * their text directly.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    /// <summary>
    /// Wizard page with the new disk's name and its multi-line description.
    /// </summary>
    internal class DiskNamePanel : DiskNamePanelBase, IDiskNamePanelView
    {
        private TableLayoutPanel tableLayoutPanel;
        private Label labelInfo;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelDescription;
        private TextBox textBoxDescription;

        public DiskNamePanel()
        {
            InitializeComponent();
        }

        public string DiskName
        {
            get { return textBoxName.Text; }
            set { textBoxName.Text = value; }
        }

        public string DiskDescription
        {
            get { return textBoxDescription.Text; }
            set { textBoxDescription.Text = value; }
        }

        /// <summary>
        /// The info label spans both columns, and only the third row takes spare height, so the
        /// description box grows with the page while the name stays one line. AcceptsReturn lets
        /// Enter start a new line there.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiskNamePanel));
            tableLayoutPanel = new TableLayoutPanel();
            labelInfo = new Label();
            labelName = new Label();
            textBoxName = new TextBox();
            labelDescription = new Label();
            textBoxDescription = new TextBox();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(labelInfo, "labelInfo");
            labelInfo.AutoSize = true;
            labelInfo.Margin = new Padding(3, 0, 3, 10);
            resources.ApplyResources(labelName, "labelName");
            labelName.Anchor = AnchorStyles.Left;
            labelName.AutoSize = true;
            textBoxName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            resources.ApplyResources(labelDescription, "labelDescription");
            labelDescription.AutoSize = true;
            labelDescription.Margin = new Padding(3, 6, 3, 0);
            textBoxDescription.AcceptsReturn = true;
            textBoxDescription.Dock = DockStyle.Fill;
            textBoxDescription.Multiline = true;
            textBoxDescription.ScrollBars = ScrollBars.Vertical;

            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowCount = 3;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.Controls.Add(labelInfo, 0, 0);
            tableLayoutPanel.SetColumnSpan(labelInfo, 2);
            tableLayoutPanel.Controls.Add(labelName, 0, 1);
            tableLayoutPanel.Controls.Add(textBoxName, 1, 1);
            tableLayoutPanel.Controls.Add(labelDescription, 0, 2);
            tableLayoutPanel.Controls.Add(textBoxDescription, 1, 2);
            tableLayoutPanel.Dock = DockStyle.Fill;

            Controls.Add(tableLayoutPanel);
            Size = new System.Drawing.Size(450, 250);
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
