using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Commands;

namespace SelvoTro.Calmedor.UI.Mvp.CommandedItem
{
    /// <summary>
    /// Runs its command when the item is clicked, enables the item while the command is active and
    /// shows the command's description while the mouse is over the item. The caption comes from
    /// the view.
    /// </summary>
    public class CommandedItemPresenter<TView> : PresenterBase<TView>, ICommandedItemPresenter
        where TView : class, ICommandedItemView
    {
        private readonly IStatusService statusService;
        private ICommand command;

        public CommandedItemPresenter(IMessagesService messagesService, IStatusService statusService)
        {
            if (messagesService == null)
                throw new ArgumentNullException("messagesService");
            if (statusService == null)
                throw new ArgumentNullException("statusService");

            MessagesService = messagesService;
            this.statusService = statusService;
        }

        protected IMessagesService MessagesService { get; private set; }

        public ICommand Command
        {
            get { return command; }
            set
            {
                if (command != null)
                    command.IsActiveChanged -= HandleCommandIsActiveChanged;

                command = value;

                if (command != null)
                    command.IsActiveChanged += HandleCommandIsActiveChanged;

                RefreshIsEnabled();
            }
        }

        public void Clicked()
        {
            if (command != null)
                command.Execute();
        }

        public void MouseEntered()
        {
            if (command != null)
                statusService.SetTemporaryStatusText(command.Description);
        }

        /// <summary>
        /// Takes down only the description: a message that the command has shown meanwhile (the
        /// menu closes after the click) stays.
        /// </summary>
        public void MouseLeft()
        {
            if (command != null && statusService.StatusText == command.Description)
                statusService.ResetStatusText();
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            RefreshIsEnabled();
            base.OnViewAssigned(e);
        }

        private void HandleCommandIsActiveChanged(object sender, EventArgs e)
        {
            RefreshIsEnabled();
        }

        private void RefreshIsEnabled()
        {
            if (view != null && command != null)
                view.IsEnabled = command.IsActive;
        }
    }
}
