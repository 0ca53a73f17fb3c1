/*
 * Options panel for the catalogs opened at startup: none, those from the last session, or a
 * specific list. The configured choice and catalog list are loaded into a private working list and
 * shown in the view. Add and Remove edit only that list and the view. Save writes the checked
 * choice and, for a specific list, the working list back through the configuration manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class InitialCatalogsOptionsPanelPresenter : OptionsPanelPresenterBase<IInitialCatalogsOptionsPanelView>, IInitialCatalogsOptionsPanelController
    {
        private readonly IConfigurationManager configurationManager;
        private readonly ILoadedGates loadedGates;
        private readonly IFileLocationProvider fileLocationProvider;
        /// <summary>
        /// Working copy of the catalog list, refilled from configuration on each populate; it
        /// reaches the configuration only through SaveModifiedData with the specific-catalogs
        /// choice.
        /// </summary>
        private readonly List<CatalogStorageInfo> catalogs = new List<CatalogStorageInfo>();

        public InitialCatalogsOptionsPanelPresenter(IConfigurationManager configurationManager, ILoadedGates loadedGates, IFileLocationProvider fileLocationProvider)
        {
            if (configurationManager == null) throw new ArgumentNullException("configurationManager");
            if (loadedGates == null) throw new ArgumentNullException("loadedGates");
            if (fileLocationProvider == null) throw new ArgumentNullException("fileLocationProvider");

            this.configurationManager = configurationManager;
            this.loadedGates = loadedGates;
            this.fileLocationProvider = fileLocationProvider;
        }

        protected override void PopulateViewWithData()
        {
            catalogs.Clear();
            catalogs.AddRange(configurationManager.GetInitialCatalogs());
            view.Catalogs = catalogs.ToArray();

            InitialCatalogType type = configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type;
            // Only the option matching the stored type is set true; a type outside the three known
            // values leaves all three unchecked.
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
                default:
                    view.IsNoCatalogsChecked = false;
                    view.IsFromLastSessionChecked = false;
                    view.IsSpecificCatalogsChecked = false;
                    break;
            }
        }

        protected override void SaveModifiedData()
        {
            // The checks run in order and the first checked option wins; with none checked,
            // nothing in the configuration changes.
            if (view.IsNoCatalogsChecked)
            {
                configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type = InitialCatalogType.None;
                // The None choice empties the stored catalog list and From last session keeps it.
                configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Catalogs.Clear();
            }
            else if (view.IsFromLastSessionChecked)
            {
                configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type = InitialCatalogType.FromLastSession;
            }
            else if (view.IsSpecificCatalogsChecked)
            {
                configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type = InitialCatalogType.SpecificCatalogs;
                // The list as shown, with the gate each catalog was added with, replaces the
                // stored one.
                configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Catalogs.Clear();
                foreach (CatalogStorageInfo catalog in catalogs)
                    configurationManager.AddInitialCatalog(catalog);
            }
        }

        protected override void ClearDataFromView()
        {
            view.IsNoCatalogsChecked = false;
            view.IsFromLastSessionChecked = false;
            view.IsSpecificCatalogsChecked = false;
            // The view gets an empty array, but the working list keeps its entries until the next
            // populate.
            view.Catalogs = new CatalogStorageInfo[0];
        }

        /// <summary>
        /// Each radio handler only signals a change; which option is checked is read from the view
        /// in SaveModifiedData.
        /// </summary>
        public void NoCatalogsWasChecked()
        {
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

        /// <summary>
        /// Asks for a catalog file as File > Open does, with the default gate; a file already in
        /// the list is not added again.
        /// </summary>
        public void AddCatalogWasClicked()
        {
            bool canceled;
            IStoreLocation location = fileLocationProvider.RequestFileLocationForLoad(loadedGates.DefaultGate, null, out canceled);
            if (canceled)
                return;

            // Duplicates are judged by Location.Equals alone, regardless of the gate name stored
            // with the existing entry.
            if (catalogs.Any(catalog => catalog.Location.Equals(location)))
                return;

            // The entry keeps the name of the gate that is default when it is added; a catalog
            // added while gate X is default keeps X's name even if the default later changes.
            catalogs.Add(new CatalogStorageInfo(location, loadedGates.DefaultGate.Name));
            view.Catalogs = catalogs.ToArray();
            OnDataChanged(EventArgs.Empty);
        }

        public void RemoveCatalogWasClicked()
        {
            // The selection is copied to an array so an empty selection can be detected and the
            // copy can serve as the set tested by RemoveAll, which matches entries by
            // CatalogStorageInfo equality.
            CatalogStorageInfo[] selected = view.SelectedCatalogs.ToArray();
            if (selected.Length == 0)
                return;

            catalogs.RemoveAll(selected.Contains);
            view.Catalogs = catalogs.ToArray();
            OnDataChanged(EventArgs.Empty);
        }
    }
}
