namespace SelvoTro.Calmedor.Services
{
    using System;

    using SelvoTro.Calmedor.Catalogs;
    using SelvoTro.Calmedor.Config;
    using SelvoTro.Calmedor.Properties;

    /// <summary>
    /// The catalog closer is responsible with closing of the catalogs.
    /// </summary>
    /// <remarks>
    /// Contains the behaviour which should be presented when a catalog is closed, by storing the list 
    /// of recent catalogs into the configuration, displaying informations into the status line, etc.
    /// </remarks>
    public class CatalogCloser : ICatalogCloser
    {
        private readonly IConfigurationManager configurationManager;
        private readonly IOpenedCatalogs openedCatalogs;
        private readonly IStatusService statusService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogCloser"/> class.
        /// </summary>
        /// <param name="configurationManager">The <see cref="IConfigurationManager"/> instance.</param>
        /// <param name="openedCatalogs">The <see cref="IOpenedCatalogs"/> instance.</param>
        /// <param name="statusService">The <see cref="IStatusService"/> instance.</param>
        public CatalogCloser(IConfigurationManager configurationManager, IOpenedCatalogs openedCatalogs, IStatusService statusService)
        {
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");
            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");
            if (statusService == null)
                throw new ArgumentNullException("statusService");

            this.configurationManager = configurationManager;
            this.openedCatalogs = openedCatalogs;
            this.statusService = statusService;
        }

        /// <summary>
        /// Closes a catalog.
        /// </summary>
        /// <param name="catalogBox">The catalog box.</param>
        public void CloseCatalog(Zaz.CatalogModel.CatalogBox catalogBox)
        {
            if (catalogBox == null)
                throw new ArgumentNullException("catalogBox");

            // The catalog leaves the opened list first. If the configuration update below throws,
            // it stays closed, the exception propagates and no status text is shown.
            openedCatalogs.RemoveCatalog(catalogBox);
            RemoveFromInitialCatalogsListIfNecessary(catalogBox);

            string information = string.Format(CatalogsResources.CatalogCloser_StatusText_CatalogClosed, catalogBox.Catalog.Name);
            statusService.SetTemporaryStatusText(information);
        }

        private void RemoveFromInitialCatalogsListIfNecessary(Zaz.CatalogModel.CatalogBox catalogBox)
        {
            // A catalog without a location or a gate cannot be described by a CatalogStorageInfo,
            // so there is no initial-list entry to remove.
            if (catalogBox.Location == null)
                return;

            if (catalogBox.Gate == null)
                return;

            // If the InitialCatalogs.Type is not FromLastSession then removing of the closed catalog
            // from the InitialCatalogs is skipped.
            if (configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type != InitialCatalogType.FromLastSession)
                return;

            // The entry is identified by both the location and the gate name.
            CatalogStorageInfo catalogStorageInfo = new CatalogStorageInfo(catalogBox.Location, catalogBox.Gate.Name);
            configurationManager.RemoveInitialCatalog(catalogStorageInfo);
            // The configuration is saved at once, so the shortened initial list is persisted even
            // if nothing else saves the configuration later.
            configurationManager.Save();
        }
    }
}
