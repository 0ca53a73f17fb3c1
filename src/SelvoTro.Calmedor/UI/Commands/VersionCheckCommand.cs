using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Opens the VersionChecker window; only the description is added.
    /// </summary>
    internal class VersionCheckCommand : WindowOpenerCommand<VersionCheckerWindowBubble>
    {
        public override string Description
        {
            get { return CommandResources.VersionCheckCommand_Description; }
        }

        /// <summary>
        /// Takes the bubble bound as IVersionCheckerWindowBubble, the one the check at start also
        /// uses, so the menu and the start share one window.
        /// </summary>
        public VersionCheckCommand(IVersionCheckerWindowBubble windowBubble, IMessagesService messagesService)
            : base((VersionCheckerWindowBubble)windowBubble, messagesService)
        {
        }
    }
}
