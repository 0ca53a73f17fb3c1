using System;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// The Export entry: active while there is a current catalog to export. Its child items, one
    /// per gate that can save, do the work.
    /// </summary>
    internal class ExportToGateCommand : CommandBase, IExportToGateCommand
    {
        private readonly ICurrentItemService currentItemService;

        public override string Description
        {
            get { return CommandResources.ExportToGateCommand_Description; }
        }

        public ExportToGateCommand(IMessagesService messagesService, ICurrentItemService currentItemService)
            : base(messagesService)
        {
            if (currentItemService == null)
                throw new ArgumentNullException("currentItemService");

            this.currentItemService = currentItemService;

            InitializeIsActive(currentItemService.CurrentCatalog != null);
            currentItemService.CurrentCalmedorItemChanged += HandleCurrentCalmedorItemChanged;
        }

        private void HandleCurrentCalmedorItemChanged(object sender, EventArgs e)
        {
            IsActive = currentItemService.CurrentCatalog != null;
        }

        protected override void ExecuteInternal()
        {
        }
    }
}
