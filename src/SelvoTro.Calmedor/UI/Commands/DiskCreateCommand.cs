/*
 * Hooks the disk creation entry to DiskCreatorWindowBubble through the generic base class and adds
 * only the localized description text.
 */
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Opens the DiskCreator window; only the description is added.
    /// </summary>
    internal class DiskCreateCommand : WindowOpenerCommand<DiskCreatorWindowBubble>
    {
        public override string Description
        {
            get { return CommandResources.DiskCreateCommand_Description; }
        }

        /// <summary>
        /// Both arguments pass unchanged to the base constructor, and no null check is made here.
        /// </summary>
        public DiskCreateCommand(DiskCreatorWindowBubble windowBubble, IMessagesService messagesService)
            : base(windowBubble, messagesService)
        {
        }
    }
}
