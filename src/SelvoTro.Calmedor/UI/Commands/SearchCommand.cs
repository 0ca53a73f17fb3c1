/*
 * Hooks the Search entry to SearchWindowBubble through the generic base class and adds only the
 * localized description text.
 */
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Opens the Search window; only the description is added.
    /// </summary>
    internal class SearchCommand : WindowOpenerCommand<SearchWindowBubble>
    {
        public override string Description
        {
            get { return CommandResources.SearchCommand_Description; }
        }

        /// <summary>
        /// Both arguments pass unchanged to the base constructor, and no null check is made here.
        /// </summary>
        public SearchCommand(SearchWindowBubble windowBubble, IMessagesService messagesService)
            : base(windowBubble, messagesService)
        {
        }
    }
}
