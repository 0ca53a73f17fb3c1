/*
 * Saves the currently selected catalog, as a command that is active only while a catalog is
 * selected. The constructor computes the active state and recomputes it whenever the current item
 * service reports a change, so it follows the selection. On execution the catalog goes to the
 * saver; if saving fails, a temporary status message naming the catalog is set and the exception
 * propagates.
 */
using System;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Commands
{
    internal class CatalogSaveCommand : CommandBase, ICatalogSaveCommand
    {
        private readonly IStatusService statusService;
        private readonly ICatalogSaver catalogSaver;
        private readonly ICurrentItemService currentItemService;

        public override string Description
        {
            get { return CommandResources.CatalogSaveCommand_Description; }
        }

        public CatalogSaveCommand(IMessagesService messagesService, IStatusService statusService, ICatalogSaver catalogSaver, ICurrentItemService currentItemService)
            : base(messagesService)
        {
            if (statusService == null)
                throw new ArgumentNullException("statusService");
            if (catalogSaver == null)
                throw new ArgumentNullException("catalogSaver");
            if (currentItemService == null)
                throw new ArgumentNullException("currentItemService");

            this.statusService = statusService;
            this.catalogSaver = catalogSaver;
            this.currentItemService = currentItemService;

            // The active state is set once here, then kept in step by the CurrentCalmedorItemChanged
            // handler.
            InitializeIsActive(CalculateActiveState());

            currentItemService.CurrentCalmedorItemChanged += HandleCurrentCalmedorItemChanged;
        }

        private void HandleCurrentCalmedorItemChanged(object sender, EventArgs e)
        {
            IsActive = CalculateActiveState();
        }

        protected override void ExecuteInternal()
        {
            CatalogBox catalog = currentItemService.CurrentCatalog;
            // With no current catalog the user gets a message and the saver is never called.
            if (catalog == null)
            {
                MessagesService.DisplayMessage(CommandResources.Error_NoCatalogSelected);
                return;
            }

            try
            {
                catalogSaver.SaveCatalog(catalog);
            }
            catch (Exception)
            {
                // The status text is set before rethrowing. The bare throw keeps the original
                // exception and its stack trace for whatever handles it further up.
                string message = string.Format(CommandResources.StatusText_ErrorSavingCatalog, catalog.Catalog.Name);
                statusService.SetTemporaryStatusText(message);
                throw;
            }
        }

        private bool CalculateActiveState()
        {
            // The command is active exactly when a current catalog exists.
            return currentItemService.CurrentCatalog != null;
        }
    }
}
