/*
 * Edits the recently opened count through an up-down control, and reports the panel's loading and
 * every value change to the presenter.
 */
using System;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    internal partial class RecentCatalogsOptionsPanel : RecentCatalogsOptionsPanelBase, IRecentCatalogsOptionsPanelView
    {
        public int RecentlyOpenedCount
        {
            get { return (int)numericUpDownCount.Value; }
            // A value outside the control's range (0 to 99) throws.
            set { numericUpDownCount.Value = value; }
        }

        public RecentCatalogsOptionsPanel()
        {
            InitializeComponent();
        }

        private void RecentCatalogsOptionsPanel_Load(object sender, EventArgs e)
        {
            Presenter.ViewWasLoaded();
        }

        /// <summary>
        /// Also raised when the setter changes the value, so the presenter's own writes come back
        /// here.
        /// </summary>
        private void numericUpDownCount_ValueChanged(object sender, EventArgs e)
        {
            Presenter.CountWasChanged();
        }
    }
}
