/*
 * Builds a Ninject kernel for the tests, binding each application service interface to its
 * implementation, nearly all in singleton scope, so every Get of a service within one kernel
 * returns the same shared instance. Each call to Create returns a fresh kernel with no instances
 * yet, so tests that create their own kernel do not share service state through it. Concrete
 * classes with no binding are still resolved, as new instances each time, through their widest
 * public constructor.
 */
using Ninject;
using SelvoTro.Calmedor.ApplicationLoading;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.CommandArguments;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;
using SelvoTro.Calmedor.UI.Commands;
using SelvoTro.Calmedor.Versioning;

namespace SelvoTro.Calmedor.Tests.App
{
    /// <summary>
    /// A kernel with the service bindings of Bootstrapper.ConfigureNinjectKernel, and a dispatcher
    /// without a UI thread.
    /// </summary>
    internal static class AppKernel
    {
        public static IKernel Create()
        {
            IKernel kernel = new StandardKernel();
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
            kernel.Bind<Arguments>().ToSelf().InSingletonScope();
            kernel.Bind<IApplicationService>().To<ApplicationService>().InSingletonScope();
            kernel.Bind<IFileDiskHelper>().To<FileDiskHelper>().InSingletonScope();
            kernel.Bind<ICalmedorDirectoriesService>().To<CalmedorDirectoriesService>().InSingletonScope();
            kernel.Bind<IMainWindowService>().To<MainWindowService>().InSingletonScope();
            kernel.Bind<IApplicationLoader>().To<ApplicationLoader>().InSingletonScope();
            kernel.Bind<IFileLocationProvider>().To<FileLocationProvider>().InSingletonScope();
            kernel.Bind<IMessagesService>().To<MessagesService>().InSingletonScope();
            kernel.Bind<ITasksCreator>().To<TasksCreator>().InSingletonScope();
            kernel.Bind<ICalmedorVersionChecker>().To<CalmedorVersionChecker>().InSingletonScope();
            // This binding has no singleton scope, so every Get and every constructor that needs
            // it receives a new VersionCheckerStarter.
            kernel.Bind<IVersionCheckerStarter>().To<VersionCheckerStarter>();
            kernel.Bind<IVersionCheckerWindowBubble>().To<VersionCheckerWindowBubble>().InSingletonScope();
            kernel.Bind<IPresentersCreator>().To<PresentersCreator>().InSingletonScope();
            kernel.Bind<IGuiCreator>().To<GuiCreator>().InSingletonScope();
            kernel.Bind<ICommandPool>().To<CommandPool>().InSingletonScope();
            kernel.Bind<IListViewItemCreator>().To<ListViewItemCreator>().InSingletonScope();
            // The dispatcher is created here, before any service, and that single instance is
            // returned for every request; it is marked singleton, so disposing the kernel disposes
            // it if it is IDisposable.
            kernel.Bind<IUiDispatcher>().ToConstant(new UiDispatcher()).InSingletonScope();
            return kernel;
        }
    }
}
