/*
 * Drives the splash screen from application loader events. Once a view is assigned it subscribes
 * to progress, status text and load finished, and pushes progress and text to the view through the
 * UI dispatcher. On completion it reports any error or warnings and closes the view. ViewWasShown
 * starts the load with RunAsync, so the view must be assigned before it is called, or no events
 * reach the screen.
 */
using System;
using SelvoTro.Calmedor.ApplicationLoading;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class SplashScreenPresenter : WindowPresenterBase<ISplashScreenView>
    {
        private readonly IApplicationLoader applicationLoader;
        private readonly IUiDispatcher uiDispatcher;

        public bool Success
        {
            get { return applicationLoader.IsSuccess; }
        }

        public SplashScreenPresenter(IApplicationLoader applicationLoader, IMessagesService messagesService,
            IUiDispatcher uiDispatcher)
            : base(messagesService)
        {
            if (applicationLoader == null)
            {
                throw new ArgumentNullException("applicationLoader");
            }
            if (uiDispatcher == null)
            {
                throw new ArgumentNullException("uiDispatcher");
            }

            this.applicationLoader = applicationLoader;
            this.uiDispatcher = uiDispatcher;
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            applicationLoader.ProgressChanged += HandleApplicationLoaderProgressChanged;
            applicationLoader.StatusTextChanged += HandleApplicationLoaderStatusTextChanged;
            applicationLoader.LoadFinished += HandleApplicationLoaderLoadFinished;

            base.OnViewAssigned(e);
        }

        private void HandleApplicationLoaderStatusTextChanged(object sender, StatusTextChangedEventArgs e)
        {
            try
            {
                // View properties are set only inside Dispatch; an exception from the dispatch
                // call is shown as an error rather than propagated back into the loader.
                uiDispatcher.Dispatch(() => { view.StatusText = e.NewStatusText; });
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        private void HandleApplicationLoaderProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                uiDispatcher.Dispatch(() => { view.ProgressPercent = e.Progress; });
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        private void HandleApplicationLoaderLoadFinished(object sender, LoadFinishedEventArgs e)
        {
            try
            {
                // An error takes precedence: when Error is set, warnings are not shown, and null
                // or empty Warnings shows nothing.
                if (e.Error != null)
                {
                    messagesService.DisplayError(e.Error);
                }
                else if (e.Warnings != null && e.Warnings.Length > 0)
                {
                    messagesService.DisplayWarnings(e.Warnings);
                }

                // The view is closed whether loading failed or succeeded, after any messages have
                // been displayed.
                uiDispatcher.Dispatch(() => view.CloseView());
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void ViewWasShown()
        {
            try
            {
                // A failure to start loading is shown as an error rather than thrown to the
                // caller.
                applicationLoader.RunAsync();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }
    }
}
