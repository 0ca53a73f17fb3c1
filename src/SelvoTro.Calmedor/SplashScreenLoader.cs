/*
 * Runs the start-up loading behind a splash screen. It creates the configuration, command line,
 * gates and catalogs loader tasks and hands them to the application loader. It then shows the
 * splash screen with its presenter and blocks in a message loop until that screen closes. After
 * the loop ends, it reads the loader's success flag and returns it from Run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelvoTro.Calmedor.ApplicationLoading;
using SelvoTro.Calmedor.ApplicationLoading.Tasks;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.Views.Forms;

namespace SelvoTro.Calmedor
{
    internal class SplashScreenLoader
    {
        private readonly IMessagesService messagesService;
        private readonly IGuiCreator guiCreator;
        private readonly IUiDispatcher uiDispatcher;
        private readonly ITasksCreator tasksCreator;
        private readonly IApplicationLoader loader;
        private readonly IPresentersCreator presentersCreator;

        public SplashScreenLoader(IGuiCreator guiCreator, IPresentersCreator presentersCreator,
            IMessagesService messagesService, IUiDispatcher uiDispatcher, ITasksCreator tasksCreator, IApplicationLoader loader)
        {
            if (guiCreator == null)
            {
                throw new ArgumentNullException("guiCreator");
            }
            if (presentersCreator == null)
            {
                throw new ArgumentNullException("presentersCreator");
            }
            if (messagesService == null)
            {
                throw new ArgumentNullException("messagesService");
            }
            if (uiDispatcher == null)
            {
                throw new ArgumentNullException("uiDispatcher");
            }
            if (tasksCreator == null)
            {
                throw new ArgumentNullException("tasksCreator");
            }
            if (loader == null)
            {
                throw new ArgumentNullException("loader");
            }

            this.guiCreator = guiCreator;
            this.presentersCreator = presentersCreator;
            this.messagesService = messagesService;
            this.uiDispatcher = uiDispatcher;
            this.tasksCreator = tasksCreator;
            this.loader = loader;
        }

        /// <summary>
        /// Tasks are assigned before the splash screen starts so they are in place by the time
        /// loading begins; Application.Run blocks until the splash screen closes, after which
        /// IsSuccess reports the outcome.
        /// </summary>
        public bool Run(string[] args)
        {
            IList<ILoaderTask> loaderTasks = CreateLoaderTasks(args);
            loader.Tasks = loaderTasks;

            SplashScreen splashScreen = CreateSplashScreen();
            Application.Run(splashScreen);

            return loader.IsSuccess;
        }

        private IList<ILoaderTask> CreateLoaderTasks(string[] args)
        {
            // Tasks are listed in the order configuration, command line arguments, gates,
            // catalogs; each is built by the tasks creator, and only the command line task
            // receives extra data, the raw args passed to Run.
            var configurationTask = tasksCreator.Create<ConfigurationTask>();

            var commandLineArgumentsTask = tasksCreator.Create<CommandLineArgumentsTask>();
            commandLineArgumentsTask.Args = args;

            var gatesTask = tasksCreator.Create<GatesTask>();
            var catalogsTask = tasksCreator.Create<CatalogsTask>();
            
            return new List<ILoaderTask>
                {
                    configurationTask,
                    commandLineArgumentsTask,
                    gatesTask, 
                    catalogsTask
                };
        }

        private SplashScreen CreateSplashScreen()
        {
            var view = guiCreator.CreateView<SplashScreen>();

            // Binding the view to a new presenter is what connects the screen to the loader's
            // progress, status and completion events.
            var presenter = presentersCreator.CreatePresenter<SplashScreenPresenter>();
            presenter.View = view;

            return view;
        }
    }
}
