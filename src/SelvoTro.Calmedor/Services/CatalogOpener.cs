namespace SelvoTro.Calmedor.Services
{
    using System;
    using System.Collections.Generic;

    using SelvoTro.Calmedor.Catalogs;
    using SelvoTro.Calmedor.Config;
    using SelvoTro.Calmedor.Properties;
    using SelvoTro.Calmedor.Zaz.Gates;

    /// <summary>
    /// The catalog opener is responsible with openning of the catalogs.
    /// </summary>
    /// <remarks>
    /// Contains the behaviour which should be presented when a catalog is opened, by storing the list 
    /// of recent catalogs into the configuration, displaying informations into the status line, etc.
    /// </remarks>
    public class CatalogOpener : ICatalogOpener
    {
        private readonly IOpenedCatalogs openedCatalogs;
        private readonly IStatusService statusService;
        private readonly IFileLocationProvider fileLocationProvider;
        private readonly IConfigurationManager configurationManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogOpener"/> class.
        /// </summary>
        /// <param name="openedCatalogs">The <see cref="IOpenedCatalogs"/> instance.</param>
        /// <param name="statusService">The <see cref="IStatusService"/> instance.</param>
        /// <param name="fileLocationProvider">The <see cref="IFileLocationProvider"/> instance.</param>
        /// <param name="configurationManager">The <see cref="IConfigurationManager"/> instance.</param>
        public CatalogOpener(IOpenedCatalogs openedCatalogs, IStatusService statusService, IFileLocationProvider fileLocationProvider, IConfigurationManager configurationManager)
        {
            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");
            if (statusService == null)
                throw new ArgumentNullException("statusService");
            if (fileLocationProvider == null)
                throw new ArgumentNullException("fileLocationProvider");
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");

            this.openedCatalogs = openedCatalogs;
            this.statusService = statusService;
            this.fileLocationProvider = fileLocationProvider;
            this.configurationManager = configurationManager;
        }

        /// <summary>
        /// Opens a catalog.
        /// </summary>
        /// <param name="gate">The gate.</param>
        /// <param name="location">The location.</param>
        public void OpenCatalog(IGate gate, IStoreLocation location)
        {
            if (gate == null)
                throw new ArgumentNullException("gate");
            if (location == null)
                throw new ArgumentNullException("location");

            // Every failure except CatalogAlreadyOpenedException puts the generic error text on
            // the status line. All exceptions are rethrown with "throw;" to keep the original
            // stack.
            try
            {
                OpenCatalogInternal(gate, location);
            }
            catch (CatalogAlreadyOpenedException)
            {
                // This exception propagates without changing the status line.
                throw;
            }
            catch
            {
                statusService.SetTemporaryStatusText(CatalogsResources.CatalogOpener_StatusText_UnknownErrorOpeningCatalog);
                throw;
            }
        }

        /// <summary>
        /// Opens a catalog.
        /// </summary>
        /// <param name="gate">The gate.</param>
        public void OpenCatalog(IGate gate)
        {
            if (gate == null)
                throw new ArgumentNullException("gate");

            try
            {
                bool cancel;
                // A null second argument is passed to the location provider. A returned location
                // is used without a null check.
                IStoreLocation location = fileLocationProvider.RequestFileLocationForLoad(gate, null, out cancel);
                // Cancelling the dialog is not an error: nothing is loaded and no status text is
                // shown.
                if (cancel)
                    return;

                OpenCatalogInternal(gate, location);
            }
            catch (CatalogAlreadyOpenedException)
            {
                throw;
            }
            catch
            {
                statusService.SetTemporaryStatusText(CatalogsResources.CatalogOpener_StatusText_UnknownErrorOpeningCatalog);
                throw;
            }
        }

        private void OpenCatalogInternal(IGate gate, IStoreLocation location)
        {
            // A null result from the gate counts as a failed open.
            Zaz.CatalogModel.CatalogBox catalogBox = gate.LoadCatalog(location);
            if (catalogBox == null)
                throw new CatalogNotOpenedException(location.ToString());

            // The duplicate check uses the location reported by the loaded box, not the requested
            // one. It runs after loading, so the catalog has already been read when it is
            // rejected.
            if (openedCatalogs.ContainsCatalogFromLocation(catalogBox.Location))
                throw new CatalogAlreadyOpenedException(catalogBox.Catalog.Name, catalogBox.Location.ToString());
            
            // The catalog is registered before the configuration is updated, so a configuration
            // failure cannot undo the open.
            openedCatalogs.AddCatalog(catalogBox);
            // The warnings list is discarded, so configuration errors during an open are
            // swallowed.
            AddRecentCatalogToConfiguration(gate, location, new List<Exception>());

            string information = string.Format(CatalogsResources.CatalogOpener_StatusText_CatalogOpened, catalogBox.Catalog.Name);
            statusService.SetTemporaryStatusText(information);
        }

        /// <summary>
        /// The location is always added to the recent list, and to the initial list only when
        /// InitialCatalogs.Type is FromLastSession. Exceptions are collected in warnings instead of being
        /// thrown.
        /// </summary>
        private void AddRecentCatalogToConfiguration(IGate gate, IStoreLocation location, ICollection<Exception> warnings)
        {
            try
            {
                CatalogStorageInfo catalogStorageInfo = new CatalogStorageInfo(location, gate.Name);
                if (configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type == InitialCatalogType.FromLastSession)
                    configurationManager.AddInitialCatalog(catalogStorageInfo);

                configurationManager.AddRecentCatalog(catalogStorageInfo);
                configurationManager.Save();
            }
            catch
                (
                Exception ex)
            {
                warnings.Add(ex);
            }
        }
    }
}
