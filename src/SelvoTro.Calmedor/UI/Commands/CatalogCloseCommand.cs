/*
 * Saves the current catalog, then closes it, and reports the outcome in the status bar. The active
 * state is true only while the current-item service has a current catalog; it is set once in the
 * constructor and recomputed on each CurrentCalmedorItemChanged. ExecuteInternal closes only after
 * a successful save, and on any exception it writes an error status naming the catalog before
 * rethrowing, so the caller still receives the failure.
 */
using System;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Active only while a catalog is current; the state is recomputed whenever the current item
    /// changes.
    /// </summary>
    internal class CatalogCloseCommand : CommandBase, ICatalogCloseCommand
    {
        private readonly ICurrentItemService currentItemService;
        private readonly ICatalogSaver catalogSaver;
        private readonly ICatalogCloser catalogCloser;
        private readonly IStatusService statusService;

        public override string Description
        {
            get { return CommandResources.CatalogCloseCommand_Description; }
        }

        public CatalogCloseCommand(IMessagesService messagesService, ICurrentItemService currentItemService,
            ICatalogSaver catalogSaver, ICatalogCloser catalogCloser, IStatusService statusService)
                : base(messagesService)
        {
            if (currentItemService == null)
                throw new ArgumentNullException("currentItemService");

            if (catalogSaver == null)
                throw new ArgumentNullException("catalogSaver");

            if (catalogCloser == null)
                throw new ArgumentNullException("catalogCloser");

            if (statusService == null)
                throw new ArgumentNullException("statusService");

            this.currentItemService = currentItemService;
            this.catalogSaver = catalogSaver;
            this.catalogCloser = catalogCloser;
            this.statusService = statusService;

            // Sets the initial state here because the change event only covers later changes.
            InitializeIsActive(CalculateActiveState());

            currentItemService.CurrentCalmedorItemChanged += HandleCurrentCalmedorItemChanged;
        }

        private void HandleCurrentCalmedorItemChanged(object sender, EventArgs e)
        {
            IsActive = CalculateActiveState();
        }

        protected override void ExecuteInternal()
        {
            // Read once, so the save, the close and both status texts all use the same catalog
            // even if the current item changes meanwhile.
            var currentCatalog = currentItemService.CurrentCatalog;
            try
            {

                // With no current catalog a message is shown and nothing is saved, closed or
                // written to the status bar.
                if (currentCatalog == null)
                {
                    MessagesService.DisplayMessage(CommandResources.Error_NoCatalogSelected);
                    return;
                }

                // If SaveSafe returns false, the catalog stays open and nothing is reported.
                var saved = catalogSaver.SaveSafe(currentCatalog);
                if (!saved)
                    return;

                // Reached only after SaveSafe returned true, so a catalog is never closed without
                // being saved first.
                catalogCloser.CloseCatalog(currentCatalog);

                // The catalog name is read after CloseCatalog, so the closed box must still expose
                // its Catalog.
                string message = String.Format(CommandResources.StatusText_CatalogClosed, currentCatalog.Catalog.Name);
                statusService.SetTemporaryStatusText(message);
            }
            catch(Exception)
            {
                // Uses the name of the same catalog in the error status, then "throw;" rethrows
                // the original exception with its stack trace intact.
                statusService.SetTemporaryStatusText(String.Format(CommandResources.StatusText_ErrorClosingCatalog, currentCatalog.Catalog.Name));
                throw;                
            }
        }

        private bool CalculateActiveState()
        {
            // True exactly when a catalog is current; for example, selecting a catalog makes the
            // command active, and clearing the selection makes it inactive.
            return currentItemService.CurrentCatalog != null;
        }
    }
}
