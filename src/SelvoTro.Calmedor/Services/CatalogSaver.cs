namespace SelvoTro.Calmedor.Services
{
    using System;
    using System.Collections.Generic;

    using SelvoTro.Calmedor.Catalogs;
    using SelvoTro.Calmedor.Config;
    using SelvoTro.Calmedor.Gates;
    using SelvoTro.Calmedor.Properties;
    using SelvoTro.Calmedor.Zaz.CatalogModel;
    using SelvoTro.Calmedor.Zaz.Gates;

    /// <summary>
    /// The catalog saver is responsible with saving of the catalogs.
    /// </summary>
    /// <remarks>
    /// Contains the behaviour which should be presented when a catalog is saved, by storing the list 
    /// of recent catalogs into the configuration, displaying informations into the status line, etc.
    /// </remarks>
    public class CatalogSaver : ICatalogSaver
    {
        private readonly IMessagesService messagesService;
        private readonly ILoadedGates loadedGates;
        private readonly IFileLocationProvider fileLocationProvider;
        private readonly IConfigurationManager configurationManager;
        private readonly IStatusService statusService;

        /// <summary>
        /// Occurs when a catalog was successfully saved.
        /// </summary>
        public event EventHandler<CatalogSavedEventArgs> CatalogSaved;

        /// <summary>        
        /// Raises the <see cref="E:CatalogSaved" /> event.
        /// </summary>
        /// <param name="e">The <see cref="CatalogSavedEventArgs" /> instance containing the event data.</param>
        protected virtual void OnCatalogSaved(CatalogSavedEventArgs e)
        {
            // Handlers run synchronously on the caller's thread, after the save has already been
            // written and committed.
            if (CatalogSaved != null)
                CatalogSaved(this, e);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogSaver"/> class.
        /// </summary>
        /// <param name="messagesService">The <see cref="IMessagesService"/> instance.</param>
        /// <param name="loadedGates">The <see cref="ILoadedGates"/> instance.</param>
        /// <param name="fileLocationProvider">The <see cref="IFileLocationProvider"/> instance.</param>
        /// <param name="configurationManager">The <see cref="IConfigurationManager"/> instance.</param>
        /// <param name="statusService">The <see cref="IStatusService"/> instance.</param>
        public CatalogSaver(IMessagesService messagesService, ILoadedGates loadedGates, IFileLocationProvider fileLocationProvider, IConfigurationManager configurationManager, IStatusService statusService)
        {
            if (messagesService == null)
                throw new ArgumentNullException("messagesService");
            if (loadedGates == null)
                throw new ArgumentNullException("loadedGates");
            if (fileLocationProvider == null)
                throw new ArgumentNullException("fileLocationProvider");
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");
            if (statusService == null)
                throw new ArgumentNullException("statusService");

            this.messagesService = messagesService;
            this.loadedGates = loadedGates;
            this.fileLocationProvider = fileLocationProvider;
            this.configurationManager = configurationManager;
            this.statusService = statusService;
        }

        /// <summary>
        /// Saves the specified catalog if it is modifyed, after asking the user if he really wants to save it.
        /// </summary>
        /// <param name="catalogBox">The catalog box.</param>
        /// <returns>Returns false if the user has cancelled the action, otherwise true is returned meaning
        /// that the catalog is not modifyed or the catalog has been saved successfully.
        /// </returns>
        public bool SaveSafe(CatalogBox catalogBox)
        {
            if (catalogBox == null)
                throw new ArgumentNullException("catalogBox");

            // An unchanged catalog counts as handled, so no question is asked and true is
            // returned.
            if (catalogBox.Catalog.IsChanged == false)
                return true;

            string question = string.Format(CatalogsResources.CatalogSaver_Question_SaveBeforeClosing, catalogBox.Catalog.Name);
            // null means Cancel, true means Yes and false means No.
            bool? answer = messagesService.YesNoCancelQuestion(question);

            if (answer == null)
                return false;

            // Answering No still returns true, so the caller goes on and the changes are dropped.
            // Exceptions from SaveCatalog propagate to the caller.
            if (answer.Value)
                SaveCatalog(catalogBox);

            return true;
        }

        /// <summary>
        /// Saves the given catalog.
        /// </summary>
        /// <param name="catalogBox">The catalog box.</param>
        public void SaveCatalog(CatalogBox catalogBox)
        {
            if (catalogBox == null)
                throw new ArgumentNullException("catalogBox");

            // A catalog without a gate goes through the default gate. If DefaultGate is null,
            // SaveCatalogAs throws ArgumentNullException.
            if (catalogBox.Gate == null)
            {
                SaveCatalogAs(catalogBox, loadedGates.DefaultGate);
                return;
            }

            // A known gate with no location means the catalog was never stored, so the user is
            // asked for a location.
            if (catalogBox.Location == null)
            {
                SaveCatalogAs(catalogBox, catalogBox.Gate);
                return;
            }

            // This overwrites the existing location. The recent and initial lists are not touched
            // in this path.
            catalogBox.Gate.SaveCatalog(catalogBox);
            // Changes are committed only after the gate returns, so a save that throws leaves
            // IsChanged set.
            catalogBox.Catalog.CommitChanges();

            string information = string.Format(CatalogsResources.CatalogSaver_StatusText_CatalogWasSaved, catalogBox.Catalog.Name);
            statusService.SetTemporaryStatusText(information);

            OnCatalogSaved(new CatalogSavedEventArgs(catalogBox));
        }

        /// <summary>
        /// Saves the given catalog 'as...', meaning that it will ask the user to specify the location into 
        /// which to save the catalog.
        /// </summary>
        /// <param name="catalogBox">The catalog box.</param>
        /// <param name="gate">The gate.</param>
        public void SaveCatalogAs(CatalogBox catalogBox, IGate gate)
        {
            if (catalogBox == null)
                throw new ArgumentNullException("catalogBox");
            if (gate == null)
                throw new ArgumentNullException("gate");

            bool cancel;
            // On cancel the box's gate, location and change state stay as they were, and no event
            // is raised.
            IStoreLocation location = fileLocationProvider.RequestFileLocationForSave(gate, null, catalogBox, out cancel);

            if (cancel)
                return;

            gate.SaveCatalog(catalogBox, location);
            catalogBox.Catalog.CommitChanges();
            // The box takes the new gate and location only after the write succeeds. From then on
            // SaveCatalog writes there directly, without a dialog.
            catalogBox.Gate = gate;
            catalogBox.Location = location;

            // Configuration failures do not fail the save. They travel to CatalogSaved handlers as
            // warnings.
            List<Exception> warnings = new List<Exception>();
            AddRecentCatalogToConfiguration(gate, location, warnings);

            string information = string.Format(CatalogsResources.CatalogSaver_StatusText_CatalogWasSaved, catalogBox.Catalog.Name);
            statusService.SetTemporaryStatusText(information);

            OnCatalogSaved(new CatalogSavedEventArgs(catalogBox, warnings.ToArray()));
        }

        /// <summary>
        /// This behaves the same as the opener's version: recent list always, initial list only for
        /// type FromLastSession, and exceptions kept as warnings.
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
            catch (Exception ex)
            {
                warnings.Add(ex);
            }
        }

        /// <summary>
        /// Exports the specified catalog using the specified gate.
        /// </summary>
        /// <param name="catalogBox">The catalog to be exported.</param>
        /// <param name="gate">The intended gate through which the catalog should be exported.</param>
        public void Export(CatalogBox catalogBox, IGate gate)
        {
            if (catalogBox == null)
                throw new ArgumentNullException("catalogBox");
            if (gate == null)
                throw new ArgumentNullException("gate");

            // Export writes a copy only. It does not commit changes or change the box's gate or
            // location, so the catalog stays marked as changed and tied to its own storage.
            try
            {
                bool cancel;
                IStoreLocation location = fileLocationProvider.RequestFileLocationForSave(gate, null, catalogBox, out cancel);
                if (cancel)
                    return;
                // A provider that neither cancels nor returns a location is treated as an internal
                // error. It ends up in the catch below like any other failure.
                if (location == null)
                    throw new CalmedorException(CatalogsResources.CatalogSaver_InternalError_NoLocationFromProvider);

                gate.SaveCatalog(catalogBox, location);

                string information = string.Format(CatalogsResources.CatalogSaver_StatusText_CatalogWasSaved, catalogBox.Catalog.Name);
                statusService.SetTemporaryStatusText(information);

                // CatalogSaved is raised for exports too, always without warnings, because the
                // configuration is not updated.
                OnCatalogSaved(new CatalogSavedEventArgs(catalogBox));
            }
            catch
            {
                // This also covers exceptions thrown by handlers of CatalogSaved, which then get
                // the error status even though the file was written.
                statusService.SetTemporaryStatusText(CatalogsResources.CatalogSaver_StatusText_UnknownErrorSavingCatalog);
                throw;
            }
        }
    }
}
