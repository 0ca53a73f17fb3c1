/*
 * Integration tests that run catalog services resolved from AppKernel against real files. The
 * first test saves a sample catalog to a temporary file through the Xml Gate. It then opens,
 * renames, saves and closes that catalog, checking after each step what the opened-catalogs list
 * and the recent and initial catalog lists in the configuration hold. The second test removes a
 * disk from an in-memory catalog and adds it back through the disks manager, checking the events
 * and the catalog's counters.
 */
using System;
using System.IO;
using System.Linq;
using Ninject;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;
using SelvoTro.Calmedor.Zaz.Gates.FileGates;
using Xunit;

namespace SelvoTro.Calmedor.Tests.App
{
    public class CatalogsTests
    {
        [Fact]
        public void OpenSaveAndCloseKeepTheListsInTheConfigurationFile()
        {
            string path = CatalogFactory.TempFile("azz");
            IGate gate = CatalogFactory.Gate("Xml Gate");
            gate.SaveCatalog(new CatalogBox(CatalogFactory.Create()), new FileLocation(path));
            IKernel kernel = AppKernel.Create();
            var configurationManager = kernel.Get<IConfigurationManager>();
            kernel.Get<ICalmedorConfiguration>().Initialize();
            // With initial catalogs taken from the last session, opening a catalog must add it to
            // the initial list, and closing it must drop it again.
            configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type = InitialCatalogType.FromLastSession;
            // The assertions read the configuration file of the running test domain itself, so
            // this test writes to that real file.
            string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            var storageInfo = new CatalogStorageInfo(new FileLocation(path), "Xml Gate");

            kernel.Get<ICatalogOpener>().OpenCatalog(gate, new FileLocation(path));
            CatalogBox box = kernel.Get<IOpenedCatalogs>().GetCatalogBoxes().Single(b => b.Location.Equals(new FileLocation(path)));
            Assert.Equal(storageInfo, configurationManager.GetRecentCatalogs().First());
            Assert.Contains(storageInfo, configurationManager.GetInitialCatalogs());
            Assert.Contains(path, File.ReadAllText(configFile));

            // Renaming a disk marks the catalog as changed; the save below must clear that flag
            // and write the new name, which a fresh load through the gate then confirms.
            box.Catalog.GetDisks()[0].Name = "Renamed";
            kernel.Get<ICatalogSaver>().SaveCatalog(box);
            Assert.False(box.Catalog.IsChanged);
            Assert.Equal("Renamed", gate.LoadCatalog(new FileLocation(path)).Catalog.GetDisks()[0].Name);

            kernel.Get<ICatalogCloser>().CloseCatalog(box);
            // The catalog file is deleted before the asserts, so a failing assert leaves no
            // temporary file behind.
            File.Delete(path);
            Assert.False(kernel.Get<IOpenedCatalogs>().Contains(box));
            Assert.DoesNotContain(storageInfo, configurationManager.GetInitialCatalogs());
            // After closing, the catalog has left the initial list but is still first in the
            // recent list.
            Assert.Equal(storageInfo, configurationManager.GetRecentCatalogs().First());
        }

        [Fact]
        public void DisksManagerAddsAndRemovesADisk()
        {
            var disksManager = AppKernel.Create().Get<IDisksManager>();
            var box = new CatalogBox(CatalogFactory.Create());
            // The sample catalog has two disks, so after one is removed the count is 1; removing
            // it also clears its parent link.
            AzzDisk disk = box.Catalog.GetDisks()[1];
            DiskDeletedEventArgs deleted = null;
            DiskAddedEventArgs added = null;
            disksManager.DiskDeleted += (sender, e) => deleted = e;
            disksManager.DiskAdded += (sender, e) => added = e;

            disksManager.RemoveDisk(disk);
            Assert.Same(disk, deleted.Disk);
            Assert.Equal(1, box.Catalog.DiskCount);
            Assert.Null(disk.ParentCatalog);

            disksManager.AddDisk(disk, box);
            Assert.Same(box, added.ParentCatalog);
            Assert.Same(box.Catalog, disk.ParentCatalog);
            // The total file count of 4 is the sample catalog's own count, restored once the disk
            // is back.
            Assert.Equal(4, box.Catalog.TotalFiles);
            Assert.True(box.Catalog.IsChanged);
        }
    }
}
