/*
 * Keeps IsActive in step with the recent-catalog list from the configuration manager. The
 * constructor sets the starting state without raising an event, then reads the list again each
 * time RecentCatalogAdded fires. ExecuteInternal does nothing.
 */
using System;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// The Recent catalogs entry: active once the recent list holds a catalog. Its child items
    /// reopen them.
    /// </summary>
    internal class RecentCatalogsCommand : CommandBase, IRecentCatalogsCommand
    {
        private readonly IConfigurationManager configurationManager;

        public override string Description
        {
            get { return CommandResources.RecentCatalogsCommand_Description; }
        }

        public RecentCatalogsCommand(IMessagesService messagesService, IConfigurationManager configurationManager)
            : base(messagesService)
        {
            if (configurationManager == null)
                throw new ArgumentNullException("configurationManager");

            this.configurationManager = configurationManager;

            // InitializeIsActive does not raise IsActiveChanged, so the first state is set without
            // notifying anyone.
            InitializeIsActive(configurationManager.GetRecentCatalogs().Length > 0);
            // Only additions are subscribed to, so the state is recomputed only when a catalog is
            // added.
            configurationManager.RecentCatalogAdded += HandleRecentCatalogAdded;
        }

        private void HandleRecentCatalogAdded(object sender, EventArgs e)
        {
            // For example, if the list goes from 0 entries to 1, IsActive becomes true and
            // IsActiveChanged fires once; later additions keep it true and raise nothing.
            IsActive = configurationManager.GetRecentCatalogs().Length > 0;
        }

        protected override void ExecuteInternal()
        {
        }
    }
}
