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

        public VersionCheckCommand(VersionCheckerWindowBubble windowBubble, IMessagesService messagesService)
            : base(windowBubble, messagesService)
        {
        }
    }
}
