/*
 * Moves the catalog settings, the default directory and whether catalogs start expanded, between
 * the configuration and the options panel view. The base class drives the calls: it fills the view
 * on load, writes the view's values back on save and blanks them on clear. The view's two change
 * callbacks raise DataChanged only once loading has finished, so filling the view does not count
 * as a user edit.
 */
using System;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Responds when the catalog options panel from OptionsForm is displayed.
    /// </summary>
    /// <seealso cref="OptionsForm"/>
    /// <seealso cref="ICatalogsOptionsPanelView"/>
    internal class CatalogsOptionsPanelPresenter : OptionsPanelPresenterBase<ICatalogsOptionsPanelView>, ICatalogsOptionsPanelController
    {
        private readonly IConfigurationManager configurationManager;

        public CatalogsOptionsPanelPresenter(IConfigurationManager configurationManager)
        {
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");

            this.configurationManager = configurationManager;
        }

        protected override void PopulateViewWithData()
        {
            View.CatalogsDefaultDirectory = configurationManager.CalmedorConfig.Catalogs.DefaultDirectory;
            View.InitiallyExpandsCatalogs = configurationManager.CalmedorConfig.Catalogs.InitiallyExpanded;
        }

        protected override void SaveModifiedData()
        {
            // Values are written into the configuration object the manager holds.
            configurationManager.CalmedorConfig.Catalogs.DefaultDirectory = View.CatalogsDefaultDirectory;
            configurationManager.CalmedorConfig.Catalogs.InitiallyExpanded = View.InitiallyExpandsCatalogs;
        }

        protected override void ClearDataFromView()
        {
            View.CatalogsDefaultDirectory = string.Empty;
            View.InitiallyExpandsCatalogs = false;
        }

        public void DefaultDirectoryWasChanged()
        {
            // Change reports caused by the load itself arrive while IsInitializing is true and are
            // ignored, so loading does not mark the panel as changed.
            if (IsInitializing)
                return;

            OnDataChanged(EventArgs.Empty);
        }

        public void InitiallyExpandedWasChanged()
        {
            if (IsInitializing)
                return;

            OnDataChanged(EventArgs.Empty);
        }
    }
}
