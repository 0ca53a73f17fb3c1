/*
 * Windows Forms panel that lists gates, shows the default gate's name, and forwards its load and
 * selection events to the presenter, which fills it through the setters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    internal partial class GatesOptionsPanel : GatesOptionsPanelBase, IGatesOptionsPanelView
    {
        public IEnumerable<IGate> Gates
        {
            // Items are shown by their Name; a new source can change the selection and so raise
            // SelectedIndexChanged back into the presenter.
            set { listBoxGates.DataSource = value; }
        }

        public IGate SelectedGate
        {
            get { return listBoxGates.SelectedItem as IGate; }
            set { listBoxGates.SelectedItem = value; }
        }

        public string DefaultGateName
        {
            set { labelDefaultGate.Text = value; }
        }

        public GatesOptionsPanel()
        {
            InitializeComponent();
        }

        private void GatesOptionsPanel_Load(object sender, EventArgs e)
        {
            Presenter.ViewWasLoaded();
        }

        private void listBoxGates_SelectedIndexChanged(object sender, EventArgs e)
        {
            Presenter.SelectedIndexWasChanged();
        }
    }
}
