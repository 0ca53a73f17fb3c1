/*
 * Edits the automatic update check option with one check box. It reports the panel's loading and
 * each change to the presenter, including changes made by the setter.
 */
using System;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    internal partial class UpdateOptionsPanel : UpdateOptionsPanelBase, IUpdateOptionsPanelView
    {
        public bool IsAutoCheckForUpdatesChecked
        {
            get { return checkBoxAutoCheckForUpdates.Checked; }
            // Assigning the value the box already has raises no CheckedChanged, so the presenter
            // is called only on a real change.
            set { checkBoxAutoCheckForUpdates.Checked = value; }
        }

        public UpdateOptionsPanel()
        {
            InitializeComponent();
        }

        private void UpdateOptionsPanel_Load(object sender, EventArgs e)
        {
            Presenter.ViewWasLoaded();
        }

        private void checkBoxAutoCheckForUpdates_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.AutoCheckForUpdatesWasChecked();
        }
    }
}
