/*
 * Hooks the About entry to AboutWindowBubble through the generic base class and adds only the
 * localized description text.
 */
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Opens the About window; only the description is added.
    /// </summary>
    internal class AboutCommand : WindowOpenerCommand<AboutWindowBubble>
    {
        public override string Description
        {
            get { return CommandResources.AboutCommand_Description; }
        }

        /// <summary>
        /// Both arguments pass unchanged to the base constructor, and no null check is made here.
        /// </summary>
        public AboutCommand(AboutWindowBubble windowBubble, IMessagesService messagesService)
            : base(windowBubble, messagesService)
        {
        }
    }
}
