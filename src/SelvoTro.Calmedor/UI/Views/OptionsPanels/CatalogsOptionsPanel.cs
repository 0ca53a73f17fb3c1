/*
 * Edits two catalog options: a default directory, and whether catalogs start expanded. The
 * presenter reads and writes both through the view properties. Each edit raises a change event
 * that calls the presenter, whether it comes from typing, from browsing or from a setter. Loading
 * the panel also notifies the presenter. Presenter is used without a null check, so it must be set
 * before the panel loads or any control changes.
 */
using System;
using System.Windows.Forms;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    internal partial class CatalogsOptionsPanel : CatalogsOptionsPanelBase, ICatalogsOptionsPanelView
    {
        public string CatalogsDefaultDirectory
        {
            get { return textBoxDefaultDirectory.Text; }
            // Setting the text raises TextChanged.
            set { textBoxDefaultDirectory.Text = value; }
        }

        public bool InitiallyExpandsCatalogs
        {
            get { return checkBoxInitiallyExpanded.Checked; }
            set { checkBoxInitiallyExpanded.Checked = value; }
        }

        public CatalogsOptionsPanel()
        {
            InitializeComponent();
        }

        private void CatalogsOptionsPanel_Load(object sender, EventArgs e)
        {
            Presenter.ViewWasLoaded();
        }

        private void textBoxDefaultDirectory_TextChanged(object sender, EventArgs e)
        {
            Presenter.DefaultDirectoryWasChanged();
        }

        private void checkBoxInitiallyExpanded_CheckedChanged(object sender, EventArgs e)
        {
            Presenter.InitiallyExpandedWasChanged();
        }

        /// <summary>
        /// The chosen folder goes into the text box, which reports the change.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = OptionsResources.CatalogOptions_SelectDefaultDirectory_Description;
            // Starts the dialog at the current text, so browsing begins from the directory already
            // entered.
            folderBrowserDialog.SelectedPath = textBoxDefaultDirectory.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                textBoxDefaultDirectory.Text = folderBrowserDialog.SelectedPath;
        }
    }
}
