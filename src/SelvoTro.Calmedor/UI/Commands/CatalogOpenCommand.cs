/*
 * Asks the user for a catalog location through the default gate and opens the catalog found there.
 * The active state is true only while the loaded gates expose a default gate; it is set in the
 * constructor and refreshed on DefaultGateChanged. ExecuteInternal reads the gate again, requests
 * a location, opens it unless the user canceled, and on any failure writes a status text naming
 * the path before rethrowing.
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
    /// Active only while a default gate is loaded; the state follows DefaultGateChanged.
    /// </summary>
    internal class CatalogOpenCommand : CommandBase, ICatalogOpenCommand
    {
        private readonly ILoadedGates loadedGates;
        private readonly IFileLocationProvider fileLocationProvider;
        private readonly ICatalogOpener catalogOpener;
        private readonly IStatusService statusService;

        public override string Description
        {
            get { return CommandResources.CatalogOpenCommand_Description; }
        }

        public CatalogOpenCommand(IMessagesService messagesService, ILoadedGates loadedGates,
            IFileLocationProvider fileLocationProvider, ICatalogOpener catalogOpener, IStatusService statusService)
                : base(messagesService)
        {
            if (loadedGates == null)
                throw new ArgumentNullException("loadedGates");

            if (fileLocationProvider == null)
                throw new ArgumentNullException("fileLocationProvider");

            if (catalogOpener == null)
                throw new ArgumentNullException("catalogOpener");

            if (statusService == null)
                throw new ArgumentNullException("statusService");

            this.loadedGates = loadedGates;
            this.fileLocationProvider = fileLocationProvider;
            this.catalogOpener = catalogOpener;
            this.statusService = statusService;

            InitializeIsActive(CalculateActiveState());

            // Event registrations
            loadedGates.DefaultGateChanged += HandleDefaultGateChanged;
        }

        private void HandleDefaultGateChanged(object sender, EventArgs e)
        {
            IsActive = CalculateActiveState();
        }

        protected override void ExecuteInternal()
        {
            // Declared outside the try so the catch can name it; if the failure comes before a
            // location is returned it is still null, and String.Format renders a null argument as
            // an empty string.
            IStoreLocation path = null;
            try
            {
                IGate gate = loadedGates.DefaultGate;
                // Checked again at run time because the gate can go away after the active state
                // was computed.
                if (gate == null)
                    throw new NoDefaultGateException();

                bool canceled;
                // No previous location is passed, and if the user cancels the command ends without
                // a status message.
                path = fileLocationProvider.RequestFileLocationForLoad(gate, null, out canceled);
                if (canceled)
                    return;

                // Opens through the same gate that supplied the location.
                catalogOpener.OpenCatalog(gate, path);
            }
            catch
            {
                // The untyped catch covers every exception, including NoDefaultGateException
                // thrown above; "throw;" then passes the original on unchanged.
                statusService.SetTemporaryStatusText(String.Format(CommandResources.StatusText_ErrorOpeningCatalog, path));
                throw;
            }
        }

        private bool CalculateActiveState()
        {
            return loadedGates.DefaultGate != null;
        }
    }
}
