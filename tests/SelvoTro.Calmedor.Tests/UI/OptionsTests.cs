/*
 * Tests the initial-catalogs options presenter against a plain in-memory view. One test checks
 * that the chosen mode survives saving the configuration and reading it again in a new kernel. The
 * other adds, repeats, cancels and removes list entries and checks what reaches the view, the
 * configuration and the DataChanged count. AnsweringFileLocationProvider answers each file request
 * from a queue.
 */
using System.Collections.Generic;
using System.Linq;
using Ninject;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Tests.App;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;
using SelvoTro.Calmedor.Zaz.Gates.FileGates;
using Xunit;

namespace SelvoTro.Calmedor.Tests.UI
{
    public class OptionsTests
    {
        [Fact]
        public void SpecificCatalogsChoiceIsKeptInTheConfigurationFile()
        {
            IKernel kernel = AppKernel.Create();
            kernel.Get<ICalmedorConfiguration>().Initialize();
            var configurationManager = kernel.Get<IConfigurationManager>();
            // Starting from None means the loaded view must show the None option checked.
            configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type = InitialCatalogType.None;
            var view = new InitialCatalogsView();
            var presenter = kernel.Get<InitialCatalogsOptionsPanelPresenter>();
            presenter.View = view;

            presenter.ViewWasLoaded();
            Assert.True(view.IsNoCatalogsChecked);
            view.IsNoCatalogsChecked = false;
            view.IsSpecificCatalogsChecked = true;
            // SaveChanges copies the view into the configuration, and Save writes it out so that
            // another kernel can read it back.
            presenter.SaveChanges();
            configurationManager.Save();

            // A second kernel has its own configuration object, so the value it sees must come
            // from what Save wrote.
            var reread = AppKernel.Create().Get<ICalmedorConfiguration>();
            reread.Initialize();
            Assert.Equal(InitialCatalogType.SpecificCatalogs, reread.CalmedorConfig.Catalogs.InitialCatalogs.Type);
        }

        [Fact]
        public void SpecificCatalogsAreStoredAsTheListShows()
        {
            IKernel kernel = AppKernel.Create();
            var files = new AnsweringFileLocationProvider();
            kernel.Bind<IFileLocationProvider>().ToConstant(files);
            kernel.Get<ICalmedorConfiguration>().Initialize();
            var loadedGates = kernel.Get<ILoadedGates>();
            // With Gzip as the default gate, an added file is stored with "Gzip Gate", as the
            // expected entry below shows.
            loadedGates.Add(CatalogFactory.Gate("Gzip Gate"));
            loadedGates.DefaultGate = loadedGates["Gzip Gate"];
            var configurationManager = kernel.Get<IConfigurationManager>();
            // Cleared first so the list holds only the one stored entry.
            configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Catalogs.Clear();
            var stored = new CatalogStorageInfo(new FileLocation("/catalogs/stored.azz"), "Xml Gate");
            configurationManager.AddInitialCatalog(stored);
            var view = new InitialCatalogsView();
            var presenter = kernel.Get<InitialCatalogsOptionsPanelPresenter>();
            presenter.View = view;
            int changes = 0;
            presenter.DataChanged += (sender, e) => changes++;

            presenter.ViewWasLoaded();
            Assert.Equal(new[] { stored }, view.Catalogs);
            // The same location is offered twice and then the request is cancelled: only the first
            // add takes effect, and removing the stored entry leaves just the added one. That
            // makes two data changes, one add and one remove.
            files.Answers.Enqueue(new FileLocation("/catalogs/added.gzz"));
            presenter.AddCatalogWasClicked();
            files.Answers.Enqueue(new FileLocation("/catalogs/added.gzz"));
            presenter.AddCatalogWasClicked();
            files.Answers.Enqueue(null);
            presenter.AddCatalogWasClicked();
            view.SelectedCatalogs = new[] { stored };
            presenter.RemoveCatalogWasClicked();
            view.IsSpecificCatalogsChecked = true;
            presenter.SaveChanges();

            // A separate instance, so the comparisons pass only if CatalogStorageInfo compares
            // equal by its contents.
            var added = new CatalogStorageInfo(new FileLocation("/catalogs/added.gzz"), "Gzip Gate");
            Assert.Equal(new[] { added }, view.Catalogs);
            // After SaveChanges the configuration holds the same entries in the same order as the
            // view.
            Assert.Equal(view.Catalogs, configurationManager.GetInitialCatalogs());
            Assert.Equal(2, changes);
        }

        /// <summary>
        /// Each load request takes the next queued answer, and a null answer reports a cancel.
        /// Dequeue throws on an empty queue, so every request needs an answer queued first.
        /// </summary>
        private class AnsweringFileLocationProvider : IFileLocationProvider
        {
            public readonly Queue<IStoreLocation> Answers = new Queue<IStoreLocation>();

            public IStoreLocation RequestFileLocationForLoad(IGate gate, IStoreLocation defaultLocation, out bool cancel)
            {
                IStoreLocation location = Answers.Dequeue();
                cancel = location == null;
                return location;
            }

            public IStoreLocation RequestFileLocationForSave(IGate gate, IStoreLocation defaultLocation, CatalogBox catalog, out bool cancel)
            {
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// A view made only of auto-properties, with no controls, so the presenter's reads and
        /// writes can be checked directly.
        /// </summary>
        private class InitialCatalogsView : IInitialCatalogsOptionsPanelView
        {
            public InitialCatalogsOptionsPanelPresenter Presenter { get; set; }

            /// <summary>
            /// The explicit IView.Presenter has its own backing value, separate from the typed
            /// Presenter property.
            /// </summary>
            IPresenter IView.Presenter { get; set; }

            public bool IsNoCatalogsChecked { get; set; }

            public bool IsFromLastSessionChecked { get; set; }

            public bool IsSpecificCatalogsChecked { get; set; }

            public IEnumerable<CatalogStorageInfo> Catalogs { get; set; }

            public IEnumerable<CatalogStorageInfo> SelectedCatalogs { get; set; }
        }
    }
}
