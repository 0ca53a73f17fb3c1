/*
 * Edits two file-list display options, alternate rows and grid lines, as check boxes that the
 * presenter reads and sets through the view properties. The panel's loading and each check change
 * are reported to the presenter, whether the change comes from the user or from a setter. The
 * presenter must therefore be set before either of these happens.
 */
using System;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    internal partial class UiOptionsPanel : UiOptionsPanelBase, IUiOptionsPanelView
    {
        public bool IsUseAlternateRowsChecked
        {
            get { return checkBoxUseAlternateRows.Checked; }
            set { checkBoxUseAlternateRows.Checked = value; }
        }

        public bool IsDisplayGridLinesChecked
        {
            get { return checkBoxDisplayGridLines.Checked; }
            set { checkBoxDisplayGridLines.Checked = value; }
        }

        public UiOptionsPanel()
        {
            InitializeComponent();
        }

        private void UiOptionsPanel_Load(object sender, EventArgs e)
        {
            Presenter.ViewWasLoaded();
        }

        private void checkBoxUseAlternateRows_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.UseAlternateRowsWasChecked();
        }

        private void checkBoxDisplayGridLines_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.DisplayGridLinesWasChecked();
        }
    }
}
