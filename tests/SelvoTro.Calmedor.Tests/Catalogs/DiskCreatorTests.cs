/*
 * Scans real folders in the temp directory with DiskCreator and checks the disk it builds and how
 * it reports cancellation. Scan starts the asynchronous scan with no synchronization context,
 * optionally cancels it, then blocks until ScanDiskCompleted hands over its arguments. Each test
 * deletes its folder in a finally block, whatever the outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using SelvoTro.Calmedor.Catalogs.Disks;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using Xunit;

namespace SelvoTro.Calmedor.Tests.Catalogs
{
    public class DiskCreatorTests
    {
        [Fact]
        public void ScanBuildsTheDiskOfTheFolder()
        {
            string root = CreateFolder();
            try
            {
                // Expected totals: 10 + 200 + 3000 = 3210 bytes on the disk and 200 + 3000 = 3200
                // under docs. Files: 3. Directories: docs, deep and empty, also 3, so the root is
                // not counted.
                WriteFile(Path.Combine(root, "a.txt"), 10);
                WriteFile(Path.Combine(root, "docs", "b.bin"), 200);
                WriteFile(Path.Combine(root, "docs", "deep", "c.bin"), 3000);
                // An empty folder still counts as a directory and is listed under the root.
                Directory.CreateDirectory(Path.Combine(root, "empty"));

                ScanDiskCompletedEventArgs e = Scan(root, false);

                Assert.False(e.Cancelled);
                Assert.Null(e.Error);
                AzzDisk disk = e.Disk;
                // The root directory takes only the last segment of the folder, while the disk
                // keeps the full path.
                Assert.Equal(Path.GetFileName(root), disk.RootDirectory.Name);
                Assert.Equal(root, disk.Path);
                Assert.Equal(3, disk.TotalFiles);
                Assert.Equal(3, disk.TotalDirectories);
                Assert.Equal(3210, disk.Size);
                Assert.Equal(new[] { "docs", "empty" }, disk.RootDirectory.GetDirectories().Select(d => d.Name).OrderBy(n => n));
                AzzDirectory docs = disk.RootDirectory.GetDirectories().Single(d => d.Name == "docs");
                Assert.Equal(3200, docs.Size);
                AzzFile deepFile = docs.GetDirectories().Single().GetFiles().Single();
                Assert.Equal("c.bin", deepFile.Name);
                Assert.Equal(3000, deepFile.Size);
                // File dates are compared with the local last-write time the file system reports.
                Assert.Equal(File.GetLastWriteTime(Path.Combine(root, "docs", "deep", "c.bin")), deepFile.LastModifiedDate);
                // Walking up from a nested file reaches the very disk instance the scan returned.
                Assert.Same(disk, deepFile.GetParentDisk());
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void CancelledScanReportsCancelled()
        {
            string root = CreateFolder();
            try
            {
                // Enough entries that the walk cannot be over before CancelScan, called right
                // after ScanDiskAsync, is reached.
                for (int i = 0; i < 50; i++)
                    for (int j = 0; j < 60; j++)
                        WriteFile(Path.Combine(root, "d" + i, "f" + j), 0);

                ScanDiskCompletedEventArgs e = Scan(root, true);

                Assert.True(e.Cancelled);
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        private static ScanDiskCompletedEventArgs Scan(string path, bool cancel)
        {
            DiskCreator creator = new DiskCreator();
            // The handler writes this on the completion thread; it is read only after WaitOne,
            // which orders the read after the handler's Set.
            ScanDiskCompletedEventArgs result = null;

            using (ManualResetEvent completed = new ManualResetEvent(false))
            {
                creator.ScanDiskCompleted += (sender, e) =>
                {
                    result = e;
                    completed.Set();
                };

                // Without a SynchronizationContext the completion is posted to the thread pool,
                // not to xunit's context, whose threads this test may be blocking.
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                creator.ScanDiskAsync(path);
                // The context is restored right after the start, so only ScanDiskAsync sees the
                // null context.
                SynchronizationContext.SetSynchronizationContext(context);

                if (cancel)
                    creator.CancelScan();

                // The 60-second bound turns a hung scan into a failed assertion instead of a
                // blocked test run.
                Assert.True(completed.WaitOne(TimeSpan.FromSeconds(60)));
            }

            // By the time the completion event has run, the creator no longer reports itself busy.
            Assert.False(creator.IsBusy);
            return result;
        }

        private static string CreateFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        private static void WriteFile(string path, int size)
        {
            // Parent folders are created first so nested paths such as docs/deep work; the content
            // is zero bytes of the given length.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, new byte[size]);
        }
    }
}
