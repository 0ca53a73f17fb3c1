using System;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Options panel for which catalogs open at startup: none, those from the last session, or
    /// specific ones.
    /// </summary>
    internal class InitialCatalogsOptionsPanelPresenter : OptionsPanelPresenterBase<IInitialCatalogsOptionsPanelView>, IInitialCatalogsOptionsPanelController
    {
        private readonly IConfigurationManager configurationManager;

        public InitialCatalogsOptionsPanelPresenter(IConfigurationManager configurationManager)
        {
            if (configurationManager == null) throw new ArgumentNullException("configurationManager");
            this.configurationManager = configurationManager;
        }

        protected override void PopulateViewWithData()
        {
            InitialCatalogType type = configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type;
            switch (type)
            {
                case InitialCatalogType.None:
                    view.IsNoCatalogsChecked = true;
                    break;
                case InitialCatalogType.FromLastSession:
                    view.IsFromLastSessionChecked = true;
                    break;
                case InitialCatalogType.SpecificCatalogs:
                    view.IsSpecificCatalogsChecked = true;
                    break;
                // An unrecognised type leaves all three choices unchecked.
                default:
                    view.IsNoCatalogsChecked = false;
                    view.IsFromLastSessionChecked = false;
                    view.IsSpecificCatalogsChecked = false;
                    break;
            }
        }

        protected override void SaveModifiedData()
        {
            // The checks run in order, so the first checked option wins if more than one is set.
            if (view.IsNoCatalogsChecked)
            {
                configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type = InitialCatalogType.None;
                // Only the None choice empties the stored catalog list; the other branches keep
                // it.
                configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Catalogs.Clear();
            }
            else if (view.IsFromLastSessionChecked)
            {
                configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type = InitialCatalogType.FromLastSession;
            }
            else if (view.IsSpecificCatalogsChecked)
            {
                configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type = InitialCatalogType.SpecificCatalogs;
            }
        }

        protected override void ClearDataFromView()
        {
            view.IsNoCatalogsChecked = false;
            view.IsFromLastSessionChecked = false;
            view.IsSpecificCatalogsChecked = false;
        }

        public void NoCatalogsWasChecked()
        {
            // Radio changes during population are ignored so loading the page does not mark it
            // dirty.
            if (IsInitializing)
                return;

            OnDataChanged(EventArgs.Empty);
        }

        public void CatalogsFromLastSessionWasChecked()
        {
            if (IsInitializing)
                return;

            OnDataChanged(EventArgs.Empty);
        }

        public void SpecificCatalogsWasChecked()
        {
            if (IsInitializing)
                return;

            OnDataChanged(EventArgs.Empty);
        }
    }
}
