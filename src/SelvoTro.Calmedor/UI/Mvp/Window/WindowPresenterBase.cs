using System;
using SelvoTro.Calmedor.Services;

namespace SelvoTro.Calmedor.UI.Mvp.Window
{
    /// <summary>
    /// Base presenter of a window: shows, focuses and reports the closing of its view.
    /// </summary>
    public abstract class WindowPresenterBase<TView> : PresenterBase<TView>, IWindowPresenter<TView>, IWindowController
        where TView : class, IWindowView
    {
        protected readonly IMessagesService messagesService;

        public event EventHandler ViewClosed;

        protected WindowPresenterBase(IMessagesService messagesService)
        {
            if (messagesService == null)
                throw new ArgumentNullException("messagesService");

            this.messagesService = messagesService;
        }

        public virtual void ShowView()
        {
            view.ShowView();
        }

        public virtual void ShowDialogView()
        {
            view.ShowDialogView();
        }

        public void Focus()
        {
            view.FocusView();
        }

        /// <summary>
        /// Called by the view once it has closed.
        /// </summary>
        public virtual void ViewWasClosed()
        {
            OnViewClosed(EventArgs.Empty);
        }

        protected virtual void OnViewClosed(EventArgs e)
        {
            EventHandler handler = ViewClosed;
            if (handler != null)
                handler(this, e);
        }
    }
}
