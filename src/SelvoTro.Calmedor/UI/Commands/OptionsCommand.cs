/*
 * Hooks the Options entry to OptionsWindowBubble through the generic base class and adds only the
 * localized description text.
 */
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Opens the Options window; only the description is added.
    /// </summary>
    internal class OptionsCommand : WindowOpenerCommand<OptionsWindowBubble>
    {
        public override string Description
        {
            get { return CommandResources.OptionsCommand_Description; }
        }

        /// <summary>
        /// Both arguments pass unchanged to the base constructor, and no null check is made here.
        /// </summary>
        public OptionsCommand(OptionsWindowBubble windowBubble, IMessagesService messagesService)
            : base(windowBubble, messagesService)
        {
        }
    }
}
