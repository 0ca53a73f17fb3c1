using System;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Base command: IsActiveChanged is raised only when IsActive really changes, and an error
    /// thrown while executing is shown to the user.
    /// </summary>
    public abstract class CommandBase : ICommand
    {
        private bool isActive = true;

        public event EventHandler IsActiveChanged;

        protected CommandBase(IMessagesService messagesService)
        {
            if (messagesService == null)
                throw new ArgumentNullException("messagesService");

            MessagesService = messagesService;
        }

        protected IMessagesService MessagesService { get; private set; }

        public bool IsActive
        {
            get { return isActive; }
            set
            {
                if (isActive == value)
                    return;

                isActive = value;

                EventHandler handler = IsActiveChanged;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        public virtual string Description
        {
            get { return string.Empty; }
        }

        public void Execute()
        {
            try
            {
                ExecuteInternal();
            }
            catch (Exception ex)
            {
                MessagesService.DisplayError(ex);
            }
        }

        /// <summary>
        /// Sets the first state without raising IsActiveChanged.
        /// </summary>
        protected void InitializeIsActive(bool active)
        {
            isActive = active;
        }

        protected abstract void ExecuteInternal();
    }
}
