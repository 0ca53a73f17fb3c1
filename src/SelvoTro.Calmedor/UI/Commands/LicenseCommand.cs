/*
 * Hooks the License entry to LicenseWindowBubble through the generic base class and adds only the
 * localized description text.
 */
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Opens the License window; only the description is added.
    /// </summary>
    internal class LicenseCommand : WindowOpenerCommand<LicenseWindowBubble>
    {
        public override string Description
        {
            get { return CommandResources.LicenseCommand_Description; }
        }

        /// <summary>
        /// Both arguments pass unchanged to the base constructor, and no null check is made here.
        /// </summary>
        public LicenseCommand(LicenseWindowBubble windowBubble, IMessagesService messagesService)
            : base(windowBubble, messagesService)
        {
        }
    }
}
