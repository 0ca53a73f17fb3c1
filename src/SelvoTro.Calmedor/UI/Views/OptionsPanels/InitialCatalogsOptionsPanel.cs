/*
 * Windows Forms panel for choosing which catalogs open at start: none, those from the last
 * session, or an editable list. Each radio button, both buttons and the load event just call the
 * matching presenter method, which reads and sets state through these properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    internal partial class InitialCatalogsOptionsPanel : InitialCatalogsOptionsPanelBase, IInitialCatalogsOptionsPanelView
    {
        public bool IsNoCatalogsChecked
        {
            get { return radioButtonNoCatalogs.Checked; }
            // Setting Checked to true unchecks the other two buttons in the group box and raises
            // CheckedChanged, calling back into the presenter.
            set { radioButtonNoCatalogs.Checked = value; }
        }

        public bool IsFromLastSessionChecked
        {
            get { return radioButtonFromLastSession.Checked; }
            set { radioButtonFromLastSession.Checked = value; }
        }

        public bool IsSpecificCatalogsChecked
        {
            get { return radioButtonSpecificCatalogs.Checked; }
            set { radioButtonSpecificCatalogs.Checked = value; }
        }

        public IEnumerable<CatalogStorageInfo> Catalogs
        {
            // Each catalog is shown by its location (the list's DisplayMember).
            set { listBoxCatalogs.DataSource = value; }
        }

        public IEnumerable<CatalogStorageInfo> SelectedCatalogs
        {
            // The list allows extended multi-selection; Cast is deferred, so the selection is read
            // when enumerated, and is empty if nothing is selected.
            get { return listBoxCatalogs.SelectedItems.Cast<CatalogStorageInfo>(); }
        }

        public InitialCatalogsOptionsPanel()
        {
            InitializeComponent();
        }

        private void InitialCatalogsOptionsPanel_Load(object sender, EventArgs e)
        {
            Presenter.ViewWasLoaded();
        }

        /// <summary>
        /// CheckedChanged fires for the button losing its check and the one gaining it, so one
        /// switch calls two presenter methods.
        /// </summary>
        private void radioButtonNoCatalogs_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.NoCatalogsWasChecked();
        }

        private void radioButtonFromLastSession_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.CatalogsFromLastSessionWasChecked();
        }

        private void radioButtonSpecificCatalogs_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.SpecificCatalogsWasChecked();
        }

        private void buttonAddCatalog_Click(object sender, EventArgs e)
        {
            Presenter.AddCatalogWasClicked();
        }

        private void buttonRemoveCatalog_Click(object sender, EventArgs e)
        {
            Presenter.RemoveCatalogWasClicked();
        }
    }
}
