/*
 * Checks pieces behind the main window: when the export and import commands are active as catalogs
 * and gates change, how the list sorter orders sizes, and whether closing asks about changed
 * catalogs. Each test builds its own kernel from AppKernel, so no state is shared between tests.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Ninject;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Gates;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Tests.App;
using SelvoTro.Calmedor.UI.Commands;
using SelvoTro.Calmedor.UI.Helpers;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using Xunit;

namespace SelvoTro.Calmedor.Tests.UI
{
    public class MainWindowTests
    {
        [Fact]
        public void ExportIsActiveWhileACatalogIsCurrent()
        {
            IKernel kernel = AppKernel.Create();
            var command = kernel.Get<ExportToGateCommand>();
            int changes = 0;
            // Counts every IsActiveChanged raise so the test can check that only real transitions
            // are reported.
            command.IsActiveChanged += (sender, e) => changes++;
            Assert.False(command.IsActive);

            CatalogBox box = kernel.Get<IOpenedCatalogs>().AddCatalog(CatalogFactory.Create());
            kernel.Get<ICurrentItemService>().OpenedItem = box.Catalog.GetDisks()[0];
            // The opened and the selected item are both disks of the same newly added catalog.
            kernel.Get<ICurrentItemService>().SelectedItem = box.Catalog.GetDisks()[1];
            Assert.True(command.IsActive);

            kernel.Get<IOpenedCatalogs>().RemoveCatalog(box);
            Assert.False(command.IsActive);
            // Exactly two raises over the whole sequence, one for each change of IsActive: on when
            // a catalog becomes current, off when it is removed.
            Assert.Equal(2, changes);
        }

        [Fact]
        public void ImportIsActiveOnlyWhenAGateCanLoad()
        {
            IKernel exportOnly = AppKernel.Create();
            // The Text Gate alone leaves import inactive, while adding the Xml Gate turns it on.
            exportOnly.Get<ILoadedGates>().Add(CatalogFactory.Gate("Text Gate"));
            Assert.False(exportOnly.Get<ImportFromGateCommand>().IsActive);

            IKernel withXml = AppKernel.Create();
            withXml.Get<ILoadedGates>().Add(CatalogFactory.Gate("Text Gate"));
            withXml.Get<ILoadedGates>().Add(CatalogFactory.Gate("Xml Gate"));
            Assert.True(withXml.Get<ImportFromGateCommand>().IsActive);
        }

        [Fact]
        public void SizesSortByValueWithTheUpItemFirst()
        {
            var directory = CatalogFactory.Directory("d", new System.Collections.Generic.List<AzzFile>
                { CatalogFactory.File("big", 10240), CatalogFactory.File("small", 900) }, null);
            // CreateItems puts an ".." up item before the files, and the sorter keeps it first in
            // both directions.
            var items = new ArrayList(new ListViewItemCreator().CreateItems(directory));
            var sorter = new ListViewColumnSorter { SortColumnIndex = 1, Order = SortOrder.Ascending };

            // Column 1 holds the sizes, so ascending order puts small (900) before big (10240).
            items.Sort(sorter);
            Assert.Equal(new[] { "..", "small", "big" }, Texts(items));

            sorter.Order = SortOrder.Descending;
            items.Sort(sorter);
            Assert.Equal(new[] { "..", "big", "small" }, Texts(items));
        }

        private static string[] Texts(ArrayList items)
        {
            // ToArray with an element type yields a typed ListViewItem array, which can then be
            // cast and queried.
            return ((ListViewItem[])items.ToArray(typeof(ListViewItem))).Select(item => item.Text).ToArray();
        }

        [Fact]
        public void ClosingWaitsForEveryChangedCatalog()
        {
            IKernel kernel = AppKernel.Create();
            var messages = new AnsweringMessagesService();
            kernel.Bind<IMessagesService>().ToConstant(messages);
            kernel.Get<ICalmedorConfiguration>().Initialize();
            // Closing asks about this catalog, so it counts as changed.
            kernel.Get<IOpenedCatalogs>().AddCatalog(new AzzCatalog("New", null, null, null, null, true));
            var presenter = kernel.Get<CalmedorPresenter>();

            // A null answer keeps the window open after one question; an answer of false then lets
            // it close, and the shown messages become the failure text if it does not.
            messages.Answer = null;
            Assert.False(presenter.ViewClosing());
            Assert.Single(messages.Shown);

            messages.Answer = false;
            Assert.True(presenter.ViewClosing(), string.Join("; ", messages.Shown));
        }
    }
}
