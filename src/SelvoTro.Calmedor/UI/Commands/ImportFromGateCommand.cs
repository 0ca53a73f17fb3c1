using System;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// The Import entry: active when a loaded gate can load catalogs. Its child items, one per
    /// such gate, do the work.
    /// </summary>
    internal class ImportFromGateCommand : CommandBase, IImportFromGateCommand
    {
        public override string Description
        {
            get { return CommandResources.ImportFromGateCommand_Description; }
        }

        public ImportFromGateCommand(IMessagesService messagesService, ILoadedGates loadedGates)
            : base(messagesService)
        {
            if (loadedGates == null)
                throw new ArgumentNullException("loadedGates");

            InitializeIsActive(loadedGates.GetImportGates().Length > 0);
        }

        protected override void ExecuteInternal()
        {
        }
    }
}
