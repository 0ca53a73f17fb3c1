/*
 * Saves the current catalog to a new location chosen through a gate. As in the close command, the
 * command is active only while a catalog is current, recomputed on each
 * CurrentCalmedorItemChanged. ExecuteInternal returns with a message when there is no catalog,
 * otherwise picks a gate and calls SaveCatalogAs. Any failure writes an error status naming the
 * catalog and is rethrown.
 */
using System;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Active only while a catalog is current.
    /// </summary>
    internal class CatalogSaveAsCommand : CommandBase, ICatalogSaveAsCommand
    {
        private readonly IStatusService statusService;
        private readonly ICatalogSaver catalogSaver;
        private readonly ICurrentItemService currentItemService;
        private readonly ILoadedGates loadedGates;

        public override string Description
        {
            get { return CommandResources.CatalogSaveAsCommand_Description; }
        }

        public CatalogSaveAsCommand(IMessagesService messagesService, IStatusService statusService,
            ICatalogSaver catalogSaver, ICurrentItemService currentItemService, ILoadedGates loadedGates)
                : base(messagesService)
        {
            if (statusService == null)
                throw new ArgumentNullException("statusService");

            if (catalogSaver == null)
                throw new ArgumentNullException("catalogSaver");

            if (currentItemService == null)
                throw new ArgumentNullException("currentItemService");

            if (loadedGates == null)
                throw new ArgumentNullException("loadedGates");

            this.statusService = statusService;
            this.catalogSaver = catalogSaver;
            this.currentItemService = currentItemService;
            this.loadedGates = loadedGates;

            InitializeIsActive(CalculateActiveState());

            currentItemService.CurrentCalmedorItemChanged += HandleCurrentCalmedorItemChanged;
        }

        private void HandleCurrentCalmedorItemChanged(object sender, EventArgs e)
        {
            IsActive = CalculateActiveState();
        }

        protected override void ExecuteInternal()
        {
            // Read once, so the null check, the save and the error text all refer to the same
            // catalog.
            var currentCatalog = currentItemService.CurrentCatalog;

            // Checked outside the try so a missing catalog gives a message instead of the error
            // status text.
            if (currentCatalog == null)
            {
                MessagesService.DisplayMessage(CommandResources.Error_NoCatalogSelected);
                return;
            }

            try
            {
                // Uses the catalog's own gate first and falls back to the default gate only when
                // it has none.
                IGate gate = currentCatalog.Gate ?? loadedGates.DefaultGate;
                // When both the catalog's gate and the default gate are null, the exception thrown
                // here is caught below, gets the error status, and is rethrown.
                if (gate == null)
                    throw new NoDefaultGateException();

                catalogSaver.SaveCatalogAs(currentCatalog, gate);
            }
            catch (Exception)
            {
                // The catalog is known to be non-null here, because the null case already returned
                // before the try.
                string message = String.Format(CommandResources.StatusText_ErrorSavingCatalog, currentCatalog.Catalog.Name);
                statusService.SetTemporaryStatusText(message);

                throw;
            }
        }

        private bool CalculateActiveState()
        {
            // Kept identical to the close command's check, so both commands turn active and
            // inactive together.
            return currentItemService.CurrentCatalog != null;
        }
    }
}
