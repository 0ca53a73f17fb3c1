/*
 * Drives dialog presenters against real forms that are never shown, using an AppKernel in which
 * the messages service records what it shows and answers it. The tests cover catalog name checks,
 * renaming a disk to a name already in use, and the disk form's image property.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Ninject;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.Tests.App;
using SelvoTro.Calmedor.UI.Presenters;
using SelvoTro.Calmedor.UI.Views.Forms;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using Xunit;

namespace SelvoTro.Calmedor.Tests.UI
{
    public class DialogsTests
    {
        [Fact]
        public void CatalogCreatorRefusesAnEmptyOrOpenNameAndOpensTheNewCatalog()
        {
            IKernel kernel = AppKernel.Create();
            var messages = new AnsweringMessagesService();
            // Rebinding replaces the kernel's messages service, so every message a presenter shows
            // lands in Shown instead of on screen.
            kernel.Bind<IMessagesService>().ToConstant(messages);
            IOpenedCatalogs openedCatalogs = kernel.Get<IOpenedCatalogs>();
            // The factory catalog is called "Home", so entering "Home" again collides with an open
            // catalog.
            openedCatalogs.AddCatalog(CatalogFactory.Create());
            var presenter = kernel.Get<CatalogCreatorPresenter>();

            using (var form = new CatalogCreatorForm())
            {
                presenter.View = form;
                form.CatalogName = " ";
                // A blank name and then a name already open each raise one message and create
                // nothing: two messages, still one catalog.
                presenter.OkButtonClicked();
                form.CatalogName = "Home";
                presenter.OkButtonClicked();
                Assert.Equal(2, messages.Shown.Count);
                Assert.Single(openedCatalogs.GetCatalogBoxes());

                // The surrounding spaces are trimmed, since the catalog is found as "Films", and
                // no further message appears.
                form.CatalogName = " Films ";
                form.CatalogDescription = "movie discs";
                presenter.OkButtonClicked();

                Assert.Equal(2, messages.Shown.Count);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                CatalogBox created = openedCatalogs.GetCatalogBox("Films");
                Assert.Equal("movie discs", created.Catalog.Description);
                Assert.True(created.Catalog.IsChanged);
                // A newly created catalog is marked changed and has no gate attached.
                Assert.Null(created.Gate);
            }
        }

        [Fact]
        public void DiskPropertiesAskBeforeTakingTheNameOfAnotherDiskAndWriteOnlyEdits()
        {
            IKernel kernel = AppKernel.Create();
            // Answering false declines the question, so a rename onto another disk's name is
            // refused.
            var messages = new AnsweringMessagesService { Answer = false };
            kernel.Bind<IMessagesService>().ToConstant(messages);
            AzzCatalog catalog = CatalogFactory.Create();
            // Index 1 is Music, in the order Create passes the disks.
            AzzDisk music = catalog.GetDisks()[1];
            var presenter = kernel.Get<DiskPropertiesPresenter>();

            using (var form = new DiskPropertiesForm())
            {
                presenter.View = form;
                presenter.Disk = music;
                form.ItemName = "Photos";
                presenter.OkButtonClicked();

                Assert.Single(messages.Shown);
                Assert.Equal("Music", music.Name);

                // Music has no description; the form gives it back as an empty text.
                form.ItemName = "Music";
                // The same name and an empty description leave the disk as it was, so the catalog
                // stays unchanged and the dialog closes with OK without another message.
                presenter.OkButtonClicked();

                Assert.Single(messages.Shown);
                Assert.False(catalog.IsChanged);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void DiskPropertiesKeepTheShownPictureWhenGivenDataThatIsNoImage()
        {
            using (var form = new DiskPropertiesForm())
            using (var picture = new Bitmap(8, 8))
            using (var stream = new MemoryStream())
            {
                picture.Save(stream, ImageFormat.Png);
                // A real 8 × 8 PNG is set first, so the picture box holds a known image.
                form.ItemImage = new AzzImage(stream.ToArray(), "cover.png");

                // Bytes that are not an image make the setter throw an ArgumentException or a
                // subclass, and the box still shows the earlier 8-pixel picture.
                Assert.ThrowsAny<ArgumentException>(() => form.ItemImage = new AzzImage(new byte[] { 1, 2, 3 }, "notes.png"));
                Assert.Equal(8, ((PictureBox)form.Controls.Find("pictureBoxImage", true)[0]).Image.Width);
            }
        }
    }
}
