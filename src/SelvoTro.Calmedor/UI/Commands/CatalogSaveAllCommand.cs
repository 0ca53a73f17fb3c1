/*
 * Saves every opened catalog in one action. The command is active while CatalogsCount is above
 * zero, recomputed after each add or remove event. ExecuteInternal saves each catalog box in its
 * own try so failures are shown one by one, then reports success. Unlike the other catalog
 * commands, its outer catch shows the error and does not rethrow.
 */
using System;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Active while at least one catalog is open; the added and removed events keep the state
    /// current.
    /// </summary>
    internal class CatalogSaveAllCommand : CommandBase, ICatalogSaveAllCommand
    {
        private readonly IStatusService statusService;
        private readonly ICatalogSaver catalogSaver;
        private readonly IOpenedCatalogs openedCatalogs;

        public override string Description
        {
            get { return CommandResources.CatalogSaveAllCommand_Description; }
        }

        public CatalogSaveAllCommand(IMessagesService messagesService, IStatusService statusService,
            ICatalogSaver catalogSaver, IOpenedCatalogs openedCatalogs)
                : base(messagesService)
        {
            if (statusService == null)
                throw new ArgumentNullException("statusService");

            if (catalogSaver == null)
                throw new ArgumentNullException("catalogSaver");

            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");

            this.statusService = statusService;
            this.catalogSaver = catalogSaver;
            this.openedCatalogs = openedCatalogs;

            InitializeIsActive(CalculateActiveState());

            // Both events re-evaluate the count, since either can move it across zero.
            openedCatalogs.CatalogsAdded += HandleCatalogsAdded;
            openedCatalogs.CatalogRemoved += HandleCatalogRemoved;
        }

        private void HandleCatalogsAdded(object sender, CatalogsAddedEventArgs e)
        {
            IsActive = CalculateActiveState();
        }

        private void HandleCatalogRemoved(object sender, CatalogRemovedEventArgs e)
        {
            IsActive = CalculateActiveState();
        }

        protected override void ExecuteInternal()
        {
            try
            {
                // An exception while getting or walking the catalog boxes escapes the inner try
                // and goes to the outer catch.
                foreach (var catalogBox in openedCatalogs.GetCatalogBoxes())
                {
                    // Each catalog is saved on its own, so one failure shows an error and the loop
                    // goes on.
                    try
                    {
                        catalogSaver.SaveCatalog(catalogBox);
                    }
                    catch (Exception ex)
                    {
                        MessagesService.DisplayError(ex);
                    }
                }

                // This text is shown even when some catalogs failed inside the loop.
                statusService.SetTemporaryStatusText(CommandResources.StatusText_AllCatalogsSaved);
            }
            catch (Exception ex)
            {
                // This ends the whole save-all; the error is displayed here and not rethrown.
                statusService.SetTemporaryStatusText(CommandResources.StatusText_ErrorSavingAllCatalogs);
                MessagesService.DisplayError(ex);
            }
        }

        private bool CalculateActiveState()
        {
            // For example, with one catalog open the command is active; after that catalog is
            // removed the count is 0 and it becomes inactive.
            return openedCatalogs.CatalogsCount > 0;
        }
    }
}
