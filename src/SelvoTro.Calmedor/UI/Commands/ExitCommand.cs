/*
 * Implements IExitCommand on CommandBase. Executing asks the main window service for its MainView
 * and calls CloseView, so exit follows the same path as closing that view. An exception thrown
 * there is caught by CommandBase.Execute and shown as an error.
 */
using System;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Closes the main window, whose closing asks about unsaved catalogs.
    /// </summary>
    internal class ExitCommand : CommandBase, IExitCommand
    {
        private readonly IMainWindowService mainWindowService;

        public override string Description
        {
            get { return CommandResources.ExitCommand_Description; }
        }

        public ExitCommand(IMessagesService messagesService, IMainWindowService mainWindowService)
            : base(messagesService)
        {
            // A missing service fails here, when the command is built, and not later on the first
            // click of Exit.
            if (mainWindowService == null)
                throw new ArgumentNullException("mainWindowService");

            this.mainWindowService = mainWindowService;
        }

        protected override void ExecuteInternal()
        {
            mainWindowService.MainView.CloseView();
        }
    }
}
