/*
 * Starts the main window: it asks the GUI creator for the form, records it as the main view in the
 * main window service, creates its presenter, hands the view to that presenter and then runs the
 * Windows Forms message loop on that form.
 */
using System;
using System.Windows.Forms;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.Views.Forms;

namespace SelvoTro.Calmedor
{
    internal class CalmedorApplicationLoader
    {
        private readonly IGuiCreator guiCreator;
        private readonly IPresentersCreator presentersCreator;
        private readonly IMainWindowService mainWindowService;

        /// <summary>
        /// All three collaborators are required, so a null one fails here at construction rather
        /// than later when the window is built.
        /// </summary>
        public CalmedorApplicationLoader(IGuiCreator guiCreator, IPresentersCreator presentersCreator, IMainWindowService mainWindowService)
        {
            if (guiCreator == null)
            {
                throw new ArgumentNullException("guiCreator");
            }
            if (presentersCreator == null)
            {
                throw new ArgumentNullException("presentersCreator");
            }
            if (mainWindowService == null)
            {
                throw new ArgumentNullException("mainWindowService");
            }

            this.guiCreator = guiCreator;
            this.presentersCreator = presentersCreator;
            this.mainWindowService = mainWindowService;
        }

        public void Run()
        {
            CalmedorForm mainWindow = CreateMainWindow();
            // Application.Run blocks until the form closes, so Run returns only after the main
            // window has been closed.
            Application.Run(mainWindow);
        }

        private CalmedorForm CreateMainWindow()
        {
            var view = guiCreator.CreateView<CalmedorForm>();
            mainWindowService.MainView = view;

            var presenter = presentersCreator.CreatePresenter<CalmedorPresenter>();
            presenter.View = view;

            return view;
        }
    }
}
