/*
 * Runs the options dialog for OptionsPresenter. The presenter supplies the contents model, then
 * reads and sets the selected node. As the selection changes, it swaps the page, the header text
 * and the Apply state. Tree selection changes, the Shown event and the OK, Cancel and Apply clicks
 * are all forwarded, with OK calling SaveButtonClicked. The form keeps the model so it can turn a
 * TocNode back into a tree path.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SelvoTro.Calmedor.Options.TreeModel;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.UserControls;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// The options dialog: the contents tree on the left, and the selected page under its header
    /// on the right. The presenter shows it modally.
    /// </summary>
    internal class OptionsForm : FormBase<OptionsPresenter>, IOptionsView
    {
        private TocTreeView tocTreeView;
        private Panel panelRight;
        private FormHeader formHeader;
        private Panel panelPage;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonOk;
        private Button buttonCancel;
        private Button buttonApply;

        private TocTreeModel tocTreeModel;

        public OptionsForm()
        {
            InitializeComponent();
        }

        public TocTreeModel TocTreeModel
        {
            set
            {
                tocTreeModel = value;
                tocTreeView.Model = value;
            }
        }

        public TocNode SelectedTocNode
        {
            // Reads as null both when nothing is selected and when the selected tree node's Tag is
            // not a TocNode.
            get { return tocTreeView.SelectedNode == null ? null : tocTreeView.SelectedNode.Tag as TocNode; }
            // Setting null clears the selection without using tocTreeModel. A node is located
            // through its path from the model, so TocTreeModel must be set before a node is
            // selected.
            set { tocTreeView.SelectedNode = value == null ? null : tocTreeView.FindNode(tocTreeModel.GetPath(value)); }
        }

        public bool ButtonApplyEnabled
        {
            set { buttonApply.Enabled = value; }
        }

        public string PageTitle
        {
            set { formHeader.Title = value; }
        }

        public string PageDescription
        {
            set { formHeader.Description = value; }
        }

        public IView PageView
        {
            set
            {
                // The previous page is only taken out, not disposed: its page keeps it for the
                // next time it is selected.
                panelPage.Controls.Clear();

                // A view that is not a Control, including null, leaves the page area empty after
                // the Clear above.
                Control control = value as Control;
                if (control != null)
                {
                    control.Dock = DockStyle.Fill;
                    panelPage.Controls.Add(control);
                }
            }
        }

        /// <summary>
        /// ViewShown runs when the form is first displayed, not in the constructor, so the
        /// presenter's first page setup happens once the dialog is on screen.
        /// </summary>
        private void OptionsForm_Shown(object sender, EventArgs e)
        {
            Presenter.ViewShown();
        }

        private void tocTreeView_SelectionChanged(object sender, EventArgs e)
        {
            Presenter.TocItemSelected();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Presenter.SaveButtonClicked();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Presenter.CancelButtonClicked();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            Presenter.ApplyButtonClicked();
        }

        /// <summary>
        /// Captions come from OptionsForm.resx; the layout is set here. Docked controls are laid
        /// out from the last added to the first, so the button row spans the whole width.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OptionsForm));
            tocTreeView = new TocTreeView();
            panelRight = new Panel();
            formHeader = new FormHeader();
            panelPage = new Panel();
            flowLayoutPanelButtons = new FlowLayoutPanel();
            buttonOk = new Button();
            buttonCancel = new Button();
            buttonApply = new Button();
            panelRight.SuspendLayout();
            flowLayoutPanelButtons.SuspendLayout();
            SuspendLayout();

            tocTreeView.Dock = DockStyle.Left;
            tocTreeView.Width = 180;
            tocTreeView.TabIndex = 0;
            tocTreeView.SelectionChanged += tocTreeView_SelectionChanged;

            panelPage.Dock = DockStyle.Fill;
            panelPage.Padding = new Padding(12, 8, 12, 0);
            panelRight.Dock = DockStyle.Fill;
            panelRight.TabIndex = 1;
            panelRight.Controls.Add(panelPage);
            panelRight.Controls.Add(formHeader);

            resources.ApplyResources(buttonApply, "buttonApply");
            buttonApply.TabIndex = 2;
            buttonApply.Click += buttonApply_Click;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.TabIndex = 1;
            buttonCancel.Click += buttonCancel_Click;
            resources.ApplyResources(buttonOk, "buttonOk");
            buttonOk.TabIndex = 0;
            buttonOk.Click += buttonOk_Click;

            flowLayoutPanelButtons.Dock = DockStyle.Bottom;
            flowLayoutPanelButtons.Height = 36;
            flowLayoutPanelButtons.Padding = new Padding(0, 4, 6, 0);
            flowLayoutPanelButtons.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanelButtons.TabIndex = 2;
            flowLayoutPanelButtons.Controls.Add(buttonApply);
            flowLayoutPanelButtons.Controls.Add(buttonCancel);
            flowLayoutPanelButtons.Controls.Add(buttonOk);

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(690, 420);
            Controls.Add(panelRight);
            Controls.Add(tocTreeView);
            Controls.Add(flowLayoutPanelButtons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "OptionsForm";
            Shown += OptionsForm_Shown;
            panelRight.ResumeLayout(false);
            flowLayoutPanelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
