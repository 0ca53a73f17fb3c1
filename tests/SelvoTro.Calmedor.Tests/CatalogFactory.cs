/*
 * Builds a small two-disk catalog and a few helpers for the tests. File and Directory call the
 * model constructors with fixed dates and flags, and Create assembles a tree from them bottom-up,
 * then commits it. Gate finds a plug-in gate by its Name through reflection, and TempFile gives a
 * fresh path in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates;
using SelvoTro.Calmedor.Zaz.Gates.FileGates;

namespace SelvoTro.Calmedor.Tests
{
    /// <summary>
    /// Builds a small catalog through the model's constructors, as the deserializer does.
    /// </summary>
    internal static class CatalogFactory
    {
        /// <summary>
        /// Every timestamp in the factory catalog is derived from this UTC value, so tests can
        /// compare dates exactly.
        /// </summary>
        public static readonly DateTime Date = new DateTime(2020, 5, 17, 10, 30, 0, DateTimeKind.Utc);

        public static AzzFile File(string name, long size, string description = null)
        {
            // Each file gets three distinct dates (Date, one day later and two days later), so a
            // test can tell which date field it is reading; the positional flags are the same for
            // every file.
            return new AzzFile(name, description, null, false, size, Date, Date.AddDays(1), Date.AddDays(2), true, false, false, true);
        }

        public static AzzDirectory Directory(string name, List<AzzFile> files, List<AzzDirectory> directories)
        {
            return new AzzDirectory(name, null, null, false, Date, Date, Date, false, true, false, false, files, directories);
        }

        /// <summary>
        /// Two disks: "Photos" holds docs/a.txt, docs/deep/b.bin and readme.md; "Music" holds song.mp3.
        /// </summary>
        public static AzzCatalog Create()
        {
            // The tree is built from the leaves up because each directory takes its children at
            // construction; null stands where a directory has no subdirectories.
            var deep = Directory("deep", new List<AzzFile> { File("b.bin", 2000) }, null);
            var docs = Directory("docs", new List<AzzFile> { File("a.txt", 100, "letter") }, new List<AzzDirectory> { deep });
            var photos = new AzzDisk("Photos", "holiday photos", "/media/photos", DriveType.Removable)
            {
                Image = new AzzImage(new byte[] { 1, 2, 3, 4 }, "cover.png"),
                MediaVolumeLabel = "PHOTOS",
                MediaSize = 700000,
                MediaFreeSpace = 5000,
                CreatedDate = Date,
                LastUpdatedDate = Date.AddHours(1),
                RootDirectory = AzzRootDirectory.FromDirectory(Directory("photos", new List<AzzFile> { File("readme.md", 10) }, new List<AzzDirectory> { docs }))
            };
            // Music has no description, image or media sizes, so tests see unset values next to
            // the set ones on Photos.
            var music = new AzzDisk("Music", null, "/media/music", DriveType.CDRom)
            {
                MediaVolumeLabel = "MUSIC",
                CreatedDate = Date,
                LastUpdatedDate = Date,
                RootDirectory = AzzRootDirectory.FromDirectory(Directory("music", new List<AzzFile> { File("song.mp3", 5000) }, null))
            };
            // Committed before returning, so tests that check IsChanged see only the effect of
            // their own edits.
            var catalog = new AzzCatalog("Home", "my disks", Date, null, new[] { photos, music }, false);
            catalog.CommitChanges();
            return catalog;
        }

        /// <summary>
        /// The gates of the plug-in, created as the program creates them: every IGate class of the dll.
        /// </summary>
        public static IGate Gate(string name)
        {
            // Interfaces count as abstract and are skipped, so only concrete gates are created,
            // each through its parameterless constructor. Single throws when no gate, or more than
            // one gate, has the requested name.
            return typeof(XmlGate).Assembly.GetTypes()
                .Where(type => typeof(IGate).IsAssignableFrom(type) && !type.IsAbstract)
                .Select(type => (IGate)Activator.CreateInstance(type))
                .Single(gate => gate.Name == name);
        }

        public static string TempFile(string extension)
        {
            // The 32-digit "N" GUID makes clashes between runs unlikely; only the path is
            // returned, and no file is created.
            return Path.Combine(Path.GetTempPath(), "calmedor-" + Guid.NewGuid().ToString("N") + "." + extension);
        }
    }
}
