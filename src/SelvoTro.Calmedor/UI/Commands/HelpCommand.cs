/*
 * Pairs the help window's bubble with a text for the status bar; the inherited window-opener base
 * does the rest when the command runs.
 */
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Opens the help file; only the description is added.
    /// </summary>
    internal class HelpCommand : WindowOpenerCommand<HelpWindowBubble>
    {
        /// <summary>
        /// Shown in the status bar while the mouse is over a commanded item, and compared with the
        /// status text on leaving to decide whether to clear it.
        /// </summary>
        public override string Description
        {
            get { return CommandResources.HelpCommand_Description; }
        }

        public HelpCommand(HelpWindowBubble windowBubble, IMessagesService messagesService)
            : base(windowBubble, messagesService)
        {
        }
    }
}
