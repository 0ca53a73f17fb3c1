/*
 * End-to-end tests of the application loader running with services from AppKernel. The first test
 * chains four loader tasks in order: configuration, the command-line arguments naming a temporary
 * catalog, then gates, then catalogs. It checks the loaded gates, the default gate, the opened
 * catalog and the final progress value. The second test runs the gates task alone with an unknown
 * default gate name. It checks that this ends in success with one warning instead of failing the
 * load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ninject;
using SelvoTro.Calmedor.ApplicationLoading;
using SelvoTro.Calmedor.ApplicationLoading.Tasks;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates.FileGates;
using Xunit;

namespace SelvoTro.Calmedor.Tests.App
{
    public class LoadingTests
    {
        [Fact]
        public void FourTasksLoadTheGatesAndOpenTheCatalogNamedOnTheCommandLine()
        {
            string path = CatalogFactory.TempFile("azz");
            CatalogFactory.Gate("Xml Gate").SaveCatalog(new CatalogBox(CatalogFactory.Create()), new FileLocation(path));
            IKernel kernel = AppKernel.Create();
            var tasksCreator = kernel.Get<ITasksCreator>();
            // The command-line task comes from the tasks creator and gets its arguments set by
            // hand, standing in for the path the user would pass.
            var commandLineTask = tasksCreator.Create<CommandLineArgumentsTask>();
            commandLineTask.Args = new[] { path };
            var loader = kernel.Get<IApplicationLoader>();
            // The configuration task runs first so the later tasks can read settings, and the
            // catalogs task runs last, once gates exist to open the file.
            loader.Tasks = new List<ILoaderTask> { tasksCreator.Create<ConfigurationTask>(), commandLineTask, tasksCreator.Create<GatesTask>(), tasksCreator.Create<CatalogsTask>() };
            var progress = new List<int>();
            loader.ProgressChanged += (sender, e) => progress.Add(e.Progress);

            loader.Run();
            File.Delete(path);

            // The loader's error is used as the assert message, so a failed run shows why it
            // failed.
            Assert.True(loader.IsSuccess, Convert.ToString(loader.Error));
            var loadedGates = kernel.Get<ILoadedGates>();
            Assert.Equal(new[] { "Deflate Gate", "Gzip Gate", "Text Gate", "Xml Gate" }, loadedGates.Select(gate => gate.Name).OrderBy(name => name));
            Assert.Equal("Xml Gate", loadedGates.DefaultGate.Name);
            Assert.Contains(kernel.Get<IOpenedCatalogs>().GetCatalogBoxes(), box => box.Location.Equals(new FileLocation(path)) && box.Catalog.Name == "Home");
            // The last reported progress must be 100, which shows that every task completed.
            Assert.Equal(100, progress.Last());
        }

        [Fact]
        public void UnknownDefaultGateIsAWarning()
        {
            IKernel kernel = AppKernel.Create();
            var configuration = kernel.Get<ICalmedorConfiguration>();
            configuration.Initialize();
            // The configuration is initialized and changed by hand here, since no configuration
            // task runs in this test.
            configuration.CalmedorConfig.Gates.DefaultGate = "No Such Gate";
            var loader = kernel.Get<IApplicationLoader>();
            loader.Tasks = new List<ILoaderTask> { kernel.Get<ITasksCreator>().Create<GatesTask>() };
            LoadFinishedEventArgs finished = null;
            loader.LoadFinished += (sender, e) => finished = e;

            loader.Run();

            Assert.True(loader.IsSuccess);
            Assert.IsType<GateNotLoadedException>(finished.Warnings.Single());
            // When the default gate name matches no gate, loading still succeeds, one
            // GateNotLoadedException is reported as a warning, and DefaultGate stays null.
            Assert.Null(kernel.Get<ILoadedGates>().DefaultGate);
        }
    }
}
