/*
 * Walks the disk-creator wizard through its presenter with real panels bound in the kernel. It
 * checks that Next keeps the content page while the folder does not exist, shows the invalid-path
 * message, and moves on once the folder exists. A disk of the factory catalog is made the opened
 * item before the window is created.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ninject;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Tests.App;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.Views.DiskCreatorWizard;
using SelvoTro.Calmedor.UI.Views.Forms;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using Xunit;

namespace SelvoTro.Calmedor.Tests.UI
{
    public class DiskCreatorWizardTests
    {
        [Fact]
        public void NextStaysOnTheFolderPageUntilTheFolderExists()
        {
            IKernel kernel = AppKernel.Create();
            var messages = new AnsweringMessagesService();
            kernel.Bind<IMessagesService>().ToConstant(messages);
            // Each view interface is bound to its concrete form or panel, so CreateWindow builds
            // real controls that the test can inspect.
            kernel.Bind<IDiskCreatorView>().To<DiskCreatorForm>();
            kernel.Bind<IParentCatalogPanelView>().To<ParentCatalogPanel>();
            kernel.Bind<IDiskContentPanelView>().To<DiskContentPanel>();
            kernel.Bind<IDiskNamePanelView>().To<DiskNamePanel>();
            kernel.Bind<IReadDiskPanelView>().To<ReadDiskPanel>();
            CatalogBox box = kernel.Get<IOpenedCatalogs>().AddCatalog(CatalogFactory.Create());
            kernel.Get<ICurrentItemService>().OpenedItem = box.Catalog.GetDisks()[0];

            var presenter = (DiskCreatorPresenter)kernel.Get<IGuiCreator>()
                .CreateWindow<IDiskCreatorView, DiskCreatorPresenter, IWindowController>();
            var form = (DiskCreatorForm)presenter.View;

            // The first Next leaves the opening page for the content page.
            presenter.NextButtonClicked();
            var contentPage = Assert.IsType<DiskContentPanel>(Page(form));
            // A path under temp that does not exist: Next stays on the same page and shows exactly
            // one message, the invalid-root-path text.
            contentPage.RootPath = Path.Combine(Path.GetTempPath(), "no such folder here");
            presenter.NextButtonClicked();
            Assert.Same(contentPage, Page(form));
            Assert.Equal(new[] { DiskCreatorResources.Error_InvalidRootPath }, messages.Shown);

            // The temp folder itself exists, so Next now reaches the name page.
            contentPage.RootPath = Path.GetTempPath();
            presenter.NextButtonClicked();
            Assert.IsType<DiskNamePanel>(Page(form));
        }

        private static Control Page(Form form)
        {
            // Looks one level into each control of the form and expects exactly one UserControl
            // among those children, the current page; Single throws if none or several are hosted.
            return form.Controls.Cast<Control>().SelectMany(host => host.Controls.Cast<Control>()).OfType<UserControl>().Single();
        }
    }
}
