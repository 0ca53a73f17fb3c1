/*
 * Builds the Ninject kernel that wires the application together, then drives startup through it.
 * Run first registers the interface-to-implementation bindings, then captures the UI thread's
 * synchronization context into a dispatcher bound as a constant, then resolves the splash screen
 * loader and, only if it reports success, the main application loader. Most services and commands
 * are singletons per kernel, while view and panel bindings yield a new instance on every
 * resolution. Disposing the bootstrapper disposes the kernel.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Ninject;

using SelvoTro.Calmedor.ApplicationLoading;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.CommandArguments;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;
using SelvoTro.Calmedor.UI.Commands;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Views.DiskCreatorWizard;
using SelvoTro.Calmedor.UI.Views.Forms;
using SelvoTro.Calmedor.UI.Views.OptionsPanels;
using SelvoTro.Calmedor.Versioning;
using SelvoTro.Calmedor.Zaz.Search;

// Analysis disable once CheckNamespace
namespace SelvoTro.Calmedor
{
    /// <summary>
    /// Owns the container for the application's lifetime; callers should dispose it after Run
    /// returns.
    /// </summary>
    internal class Bootstrapper : IDisposable
    {
        /// <summary>
        /// Created once in the constructor; every binding and every resolution goes through this
        /// same container.
        /// </summary>
        private readonly IKernel kernel;
        /// <summary>
        /// Set once disposal has run, so repeated Dispose calls and the finalizer do nothing
        /// further.
        /// </summary>
        private bool disposed;

        public Bootstrapper()
        {
            kernel = new StandardKernel();
        }

        /// <summary>
        /// The order is fixed: bindings must exist before anything is resolved, and the dispatcher
        /// must be bound before the loaders are resolved, since they or their dependencies may ask
        /// for IUiDispatcher.
        /// </summary>
        public void Run(string[] args)
        {
            ConfigureNinjectKernel();
            CreateUiDispatcher();
                
            var splashScreenLoader = kernel.Get<SplashScreenLoader>();
            bool result = splashScreenLoader.Run(args);
            // A false result ends startup here, and the application loader is never resolved.
            if (!result)
                return;

            var applicationLoader = kernel.Get<CalmedorApplicationLoader>();
            applicationLoader.Run();
        }

        private void CreateUiDispatcher()
        {
            // Creating a WinForms control installs a WindowsFormsSynchronizationContext on the
            // current thread by default, so SynchronizationContext.Current is not null while this
            // block runs; the form is never shown and is disposed when the block ends.
            using (var emptyForm = new EmptyForm())
            {
                // UiDispatcher has no explicit binding; Ninject creates the concrete class through
                // an implicit self-binding, giving a fresh instance that is then configured here.
                var uiDispatcher = kernel.Get<UiDispatcher>();
                uiDispatcher.SynchronizationContext = SynchronizationContext.Current;

                // Binding the already configured instance as a constant makes every later
                // IUiDispatcher request return this object with its captured context, instead of
                // creating an unconfigured one.
                kernel
                    .Bind<IUiDispatcher>()
                    .ToConstant(uiDispatcher)
                    .InSingletonScope();
            }
        }

        /// <summary>
        /// Bindings marked InSingletonScope give one shared instance per kernel; bindings without a
        /// scope create a new object on each resolution.
        /// </summary>
        private void ConfigureNinjectKernel()
        {
            kernel.Bind<IStatusService>().To<StatusService>().InSingletonScope();
            kernel.Bind<ICurrentItemService>().To<CurrentItemService>().InSingletonScope();

            kernel.Bind<IOpenedCatalogs>().To<OpenedCatalogs>().InSingletonScope();
            kernel.Bind<ICatalogSaver>().To<CatalogSaver>().InSingletonScope();
            kernel.Bind<ICatalogOpener>().To<CatalogOpener>().InSingletonScope();
            kernel.Bind<ICatalogCloser>().To<CatalogCloser>().InSingletonScope();

            kernel.Bind<IDisksManager>().To<DisksManager>().InSingletonScope();

            kernel.Bind<ICalmedorConfiguration>().To<CalmedorConfiguration>().InSingletonScope();
            kernel.Bind<IConfigurationManager>().To<ConfigurationManager>().InSingletonScope();
            kernel.Bind<ILoadedGates>().To<LoadedGates>().InSingletonScope();

            // Bound to itself as a singleton, so every consumer receives the same Arguments
            // instance and sees the same values.
            kernel.Bind<Arguments>().ToSelf().InSingletonScope();

            kernel.Bind<ICatalogSearcher>().To<CatalogSearcher>().InSingletonScope();

            kernel.Bind<ICalmedorVersionChecker>().To<CalmedorVersionChecker>().InSingletonScope();

            kernel.Bind<IApplicationService>().To<ApplicationService>().InSingletonScope();
            kernel.Bind<IFileDiskHelper>().To<FileDiskHelper>().InSingletonScope();
            kernel.Bind<ICalmedorDirectoriesService>().To<CalmedorDirectoriesService>().InSingletonScope();
            kernel.Bind<IMainWindowService>().To<MainWindowService>().InSingletonScope();
            // No scope here, so each request for IVersionCheckerStarter builds a new starter.
            kernel.Bind<IVersionCheckerStarter>().To<VersionCheckerStarter>();
            kernel.Bind<IApplicationLoader>().To<ApplicationLoader>().InSingletonScope();
            kernel.Bind<IFileLocationProvider>().To<FileLocationProvider>().InSingletonScope();
            kernel.Bind<IMessagesService>().To<MessagesService>().InSingletonScope();

            kernel.Bind<IVersionCheckerWindowBubble>().To<VersionCheckerWindowBubble>().InSingletonScope();

            kernel.Bind<ITasksCreator>().To<TasksCreator>().InSingletonScope();

            kernel.Bind<IPresentersCreator>().To<PresentersCreator>().InSingletonScope();
            kernel.Bind<IGuiCreator>().To<GuiCreator>().InSingletonScope();

            kernel.Bind<UI.Commands.ICommandPool>().To<CommandPool>().InSingletonScope();

            kernel.Bind<IListViewItemCreator>().To<ListViewItemCreator>().InSingletonScope();

            // Views are transient: each resolution creates a fresh form rather than reusing one
            // that may already have been closed.
            kernel.Bind<ICalmedorView>().To<CalmedorForm>();
            kernel.Bind<ICatalogCreatorView>().To<CatalogCreatorForm>();
            kernel.Bind<ICatalogPropertiesView>().To<CatalogPropertiesForm>();
            kernel.Bind<IDiskCreatorView>().To<DiskCreatorForm>();
            kernel.Bind<IDiskPropertiesView>().To<DiskPropertiesForm>();
            kernel.Bind<IOptionsView>().To<OptionsForm>();
            kernel.Bind<ISearchView>().To<SearchForm>();
            kernel.Bind<IVersionCheckerView>().To<VersionCheckerForm>();
            kernel.Bind<ILicenseView>().To<LicenseForm>();
            kernel.Bind<IAboutView>().To<AboutForm>();

            // Option panels are also transient, so every resolution gets new panel controls.
            kernel.Bind<ICatalogsOptionsPanelView>().To<CatalogsOptionsPanel>();
            kernel.Bind<IGatesOptionsPanelView>().To<GatesOptionsPanel>();
            kernel.Bind<IInitialCatalogsOptionsPanelView>().To<InitialCatalogsOptionsPanel>();
            kernel.Bind<IRecentCatalogsOptionsPanelView>().To<RecentCatalogsOptionsPanel>();
            kernel.Bind<IUiOptionsPanelView>().To<UiOptionsPanel>();
            kernel.Bind<IUpdateOptionsPanelView>().To<UpdateOptionsPanel>();

            kernel.Bind<IDiskContentPanelView>().To<DiskContentPanel>();
            kernel.Bind<IParentCatalogPanelView>().To<ParentCatalogPanel>();
            kernel.Bind<IDiskNamePanelView>().To<DiskNamePanel>();
            kernel.Bind<IReadDiskPanelView>().To<ReadDiskPanel>();

            // The generic IWindowOpenerCommand is closed over a different bubble type for each
            // window, so each closed type is a separate binding that resolves to its own command.
            kernel.Bind<IWindowOpenerCommand<CatalogCreatorWindowBubble>>().To<CatalogCreateCommand>().InSingletonScope();
            kernel.Bind<ICatalogOpenCommand>().To<CatalogOpenCommand>().InSingletonScope();
            kernel.Bind<ICatalogCloseCommand>().To<CatalogCloseCommand>().InSingletonScope();
            kernel.Bind<ICatalogSaveCommand>().To<CatalogSaveCommand>().InSingletonScope();
            kernel.Bind<ICatalogSaveAsCommand>().To<CatalogSaveAsCommand>().InSingletonScope();
            kernel.Bind<ICatalogSaveAllCommand>().To<CatalogSaveAllCommand>().InSingletonScope();
            kernel.Bind<IImportFromGateCommand>().To<ImportFromGateCommand>().InSingletonScope();
            kernel.Bind<IExportToGateCommand>().To<ExportToGateCommand>().InSingletonScope();
            kernel.Bind<IRecentCatalogsCommand>().To<RecentCatalogsCommand>().InSingletonScope();
            kernel.Bind<IExitCommand>().To<ExitCommand>().InSingletonScope();

            kernel.Bind<IWindowOpenerCommand<SearchWindowBubble>>().To<SearchCommand>().InSingletonScope();
            kernel.Bind<IWindowOpenerCommand<DiskCreatorWindowBubble>>().To<DiskCreateCommand>().InSingletonScope();
            kernel.Bind<IWindowOpenerCommand<OptionsWindowBubble>>().To<OptionsCommand>().InSingletonScope();
            kernel.Bind<IWindowOpenerCommand<HelpWindowBubble>>().To<HelpCommand>().InSingletonScope();
            kernel.Bind<IWindowOpenerCommand<VersionCheckerWindowBubble>>().To<VersionCheckCommand>().InSingletonScope();
            kernel.Bind<IWindowOpenerCommand<LicenseWindowBubble>>().To<LicenseCommand>().InSingletonScope();
            kernel.Bind<IWindowOpenerCommand<AboutWindowBubble>>().To<AboutCommand>().InSingletonScope();
        }

        #region IDisposable Members

        /// <summary>
        /// Standard dispose pattern: explicit disposal releases the kernel and removes the need for
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposed)
                return;

            // Only an explicit Dispose touches the kernel; during finalization the managed kernel
            // may already have been finalized, so it is left alone.
            if (disposing)
            {
                kernel.Dispose();
            }

            disposed = true;
        }

        /// <summary>
        /// Fallback for a bootstrapper that was never disposed; it only marks the object as
        /// disposed.
        /// </summary>
        ~Bootstrapper()
        {
            Dispose(false);
        }

        #endregion
    }
}
