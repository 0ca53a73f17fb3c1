/*
 * Tests for the catalog gates. Each test builds a catalog with CatalogFactory, saves or loads it
 * through an IGate picked by name, and checks the result against the values the factory produces.
 * Files go to temporary paths. Most tests delete the file before asserting, so a failing assertion
 * does not leave it on disk. The last test does not use a gate and checks how a disk's changes
 * reach its catalog.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;
using SelvoTro.Calmedor.Zaz.Gates.FileGates;
using SelvoTro.Calmedor.Zaz.Serialization;
using Xunit;

namespace SelvoTro.Calmedor.Tests.Zaz
{
    public class GatesTests
    {
        [Theory]
        [InlineData("Xml Gate")]
        [InlineData("Gzip Gate")]
        [InlineData("Deflate Gate")]
        public void SavedCatalogLoadsBackTheSame(string gateName)
        {
            // The same body runs for the Xml, Gzip and Deflate gates, so all three must give back
            // every checked value, including parent references that Assert.Same requires to be the
            // loaded objects themselves.
            IGate gate = CatalogFactory.Gate(gateName);
            string path = CatalogFactory.TempFile("cat");
            var box = new CatalogBox(CatalogFactory.Create());

            gate.SaveCatalog(box, new FileLocation(path));
            AzzCatalog loaded = gate.LoadCatalog(new FileLocation(path)).Catalog;
            File.Delete(path);

            Assert.Equal("Home", loaded.Name);
            Assert.Equal("my disks", loaded.Description);
            Assert.Equal(CatalogFactory.Date, loaded.CreatedDate);
            Assert.Equal(2, loaded.DiskCount);
            Assert.Equal(2, loaded.TotalDirectories);
            Assert.Equal(4, loaded.TotalFiles);
            // TotalUsedSpace is compared with a fixed number, so changing any file size in
            // CatalogFactory means updating this value too.
            Assert.Equal(7110, loaded.TotalUsedSpace);
            // A freshly loaded catalog must report no pending changes, even though loading filled
            // in all of its properties.
            Assert.False(loaded.IsChanged);

            AzzDisk photos = loaded.GetDisks()[0];
            Assert.Same(loaded, photos.ParentCatalog);
            // Two object arrays let eight disk properties be checked in one assertion. The L
            // suffixes make the expected values boxed longs, because a boxed int never equals a
            // boxed long of the same number.
            Assert.Equal(new object[] { "Photos", "holiday photos", "/media/photos", DriveType.Removable, "PHOTOS", 700000L, 5000L, 2110L },
                         new object[] { photos.Name, photos.Description, photos.Path, photos.MediaType, photos.MediaVolumeLabel, photos.MediaSize, photos.MediaFreeSpace, photos.Size });
            Assert.Equal(CatalogFactory.Date.AddHours(1), photos.LastUpdatedDate);
            Assert.Equal("cover.png", photos.Image.FileName);
            Assert.Equal("AQIDBA==", photos.Image.ToBase64String());
            Assert.Same(photos, photos.RootDirectory.ParentDisk);

            AzzDirectory docs = photos.RootDirectory.GetDirectories().Single();
            AzzFile letter = docs.GetFiles().Single();
            AzzFile deepFile = docs.GetDirectories().Single().GetFiles().Single();
            Assert.Equal("letter", letter.Description);
            Assert.Equal(100, letter.Size);
            Assert.Equal(CatalogFactory.Date.AddDays(1), letter.LastModifiedDate);
            Assert.True(letter.ArchiveFlag && letter.ReadOnlyFlag && !letter.HiddenFlag && !letter.SystemFlag);
            Assert.True(docs.HiddenFlag);
            Assert.Equal(2100, docs.Size);
            // The expected full name joins names with backslashes, so the string is the same on
            // every host system.
            Assert.Equal("photos\\docs\\deep\\b.bin", deepFile.GetFullName());
            Assert.Same(photos, deepFile.GetParentDisk());
            Assert.Same(loaded, deepFile.GetParentCatalog());
        }

        [Fact]
        public void TextGateWritesTheReportAndRefusesToLoad()
        {
            IGate gate = CatalogFactory.Gate("Text Gate");
            string path = CatalogFactory.TempFile("txt");

            var box = new CatalogBox(CatalogFactory.Create());
            gate.SaveCatalog(box, new FileLocation(path));
            string report = File.ReadAllText(path);

            // An export writes a copy: the catalog keeps its own gate and location.
            Assert.Null(box.Gate);
            Assert.Null(box.Location);

            Assert.False(gate.CanLoad);
            Assert.Contains("Catalog: Home", report);
            Assert.Contains("Disk: Photos", report);
            Assert.Contains("[docs]", report);
            Assert.Contains("song.mp3", report);
            Assert.Contains("Files written: 4", report);
            var error = Assert.Throws<CatalogOpenException>(() => gate.LoadCatalog(new FileLocation(path)));
            // The gate's refusal reaches the caller as a CatalogOpenException, with the
            // GateException kept as its InnerException.
            Assert.IsType<GateException>(error.InnerException);
            File.Delete(path);
        }

        [Fact]
        public void TextGateWritesDirectoriesNestedPastTheNameColumn()
        {
            IGate gate = CatalogFactory.Gate("Text Gate");
            string path = CatalogFactory.TempFile("txt");
            // Builds a chain of directories thirty deep, starting from the innermost: level30
            // holds bottom.txt.
            AzzDirectory directory = CatalogFactory.Directory("level30", new List<AzzFile> { CatalogFactory.File("bottom.txt", 5) }, null);
            // Each pass wraps the previous directory, so level=29 wraps level30 and the last pass,
            // level=1, gives the outermost directory.
            for (int level = 29; level >= 1; level--)
                directory = CatalogFactory.Directory("level" + level, null, new List<AzzDirectory> { directory });
            var disk = new AzzDisk("Deep", null, "/media/deep", DriveType.Fixed) { RootDirectory = AzzRootDirectory.FromDirectory(CatalogFactory.Directory("deep", null, new List<AzzDirectory> { directory })) };

            gate.SaveCatalog(new CatalogBox(new AzzCatalog("Nested", null, null, null, new[] { disk }, false)), new FileLocation(path));
            string report = File.ReadAllText(path);
            File.Delete(path);

            // The deepest directory and its file must both still appear followed by " ->", even
            // though their indentation runs past the name column.
            Assert.Contains("[level30] ->", report);
            Assert.Contains("bottom.txt ->", report);
        }

        /// <summary>
        /// The first case is truncated XML. Its expected text is empty, and every message contains
        /// the empty string, so only the inner exception type is checked. The second case has an
        /// unknown root element, and its name must appear in the message.
        /// </summary>
        [Theory]
        [InlineData("<catalog name=\"x\"><disk name=\"d\">", "")]
        [InlineData("<library name=\"x\" />", "<library>")]
        public void BadFileGivesSerializerError(string xml, string expectedInMessage)
        {
            IGate gate = CatalogFactory.Gate("Xml Gate");
            string path = CatalogFactory.TempFile("azz");
            File.WriteAllText(path, xml);

            var error = Assert.Throws<CatalogOpenException>(() => gate.LoadCatalog(new FileLocation(path)));
            File.Delete(path);

            // The outer message must contain the path of the file that failed to load.
            Assert.Contains(path, error.Message);
            var inner = Assert.IsType<AzzSerializerException>(error.InnerException);
            Assert.Contains(expectedInMessage, inner.Message);
        }

        [Fact]
        public void ChangingADiskMarksItsCatalogChangedUntilCommitted()
        {
            AzzCatalog catalog = CatalogFactory.Create();
            AzzDisk disk = catalog.GetDisks()[1];
            int changedEvents = 0;
            // Counting events shows that setting one disk property raises exactly one Changed
            // notification on the catalog.
            catalog.Changed += (sender, e) => changedEvents++;

            disk.Name = "Old music";

            Assert.True(disk.IsChanged);
            Assert.True(catalog.IsChanged);
            Assert.Equal(1, changedEvents);
            // Committing on the catalog also clears the disk's flag, so one call resets the whole
            // tree.
            catalog.CommitChanges();
            Assert.False(disk.IsChanged);
            Assert.False(catalog.IsChanged);
        }
    }
}
