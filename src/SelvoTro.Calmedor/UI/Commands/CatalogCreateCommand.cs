/*
 * Command that opens the catalog creator window. The base class stores the bubble and calls its
 * parameterless DisplayWindow when executed; this subclass only supplies the description text from
 * the command resources.
 */
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    internal class CatalogCreateCommand : WindowOpenerCommand<CatalogCreatorWindowBubble>
    {
        public override string Description
        {
            get { return CommandResources.CatalogCreateCommand_Description; }
        }

        public CatalogCreateCommand(CatalogCreatorWindowBubble windowBubble, IMessagesService messagesService)
            : base(windowBubble, messagesService)
        {
        }
    }
}
