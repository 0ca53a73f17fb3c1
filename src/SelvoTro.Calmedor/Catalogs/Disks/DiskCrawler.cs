using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Catalogs.Disks
{
    /// <summary>
    /// Walks a directory tree with System.IO and builds the disk of it. An entry that cannot be
    /// read is marked broken and keeps its name and whatever was read before the error; symbolic
    /// links to directories are listed but not followed, so link loops cannot make the walk
    /// endless.
    /// </summary>
    internal class DiskCrawler : IDiskCrawler
    {
        private volatile bool isCrawlCanceled;

        public bool IsCrawlCanceled
        {
            get { return isCrawlCanceled; }
        }

        /// <summary>
        /// Crawls the given directory and returns its contents as an AzzDisk without name and
        /// description, or null when the crawl was canceled.
        /// </summary>
        public AzzDisk Crawl(string path)
        {
            if (path == null)
                throw new ArgumentNullException("path");

            DirectoryInfo root = new DirectoryInfo(path);
            if (!root.Exists)
                throw new DirectoryNotFoundException(path);

            AzzDirectory rootDirectory = ReadDirectory(root);
            if (isCrawlCanceled)
                return null;

            DriveInfo drive = FindDrive(root.FullName);
            AzzDisk disk = new AzzDisk(null, null, root.FullName, drive != null ? drive.DriveType : DriveType.Unknown);
            disk.RootDirectory = AzzRootDirectory.FromDirectory(rootDirectory);

            try
            {
                if (drive != null && drive.IsReady)
                {
                    disk.MediaVolumeLabel = drive.VolumeLabel;
                    disk.MediaSize = drive.TotalSize;
                    disk.MediaFreeSpace = drive.TotalFreeSpace;
                }
            }
            catch (Exception exception) when (IsReadError(exception))
            {
                // The media details are left as they are; the content is what matters.
            }

            return disk;
        }

        public void CancelCrawl()
        {
            isCrawlCanceled = true;
        }

        private AzzDirectory ReadDirectory(DirectoryInfo info)
        {
            List<AzzFile> files = new List<AzzFile>();
            List<AzzDirectory> directories = new List<AzzDirectory>();

            try
            {
                if ((info.Attributes & FileAttributes.ReparsePoint) == 0)
                {
                    foreach (FileInfo file in info.GetFiles())
                    {
                        if (isCrawlCanceled)
                            break;
                        files.Add(ReadFile(file));
                    }

                    foreach (DirectoryInfo directory in info.GetDirectories())
                    {
                        if (isCrawlCanceled)
                            break;
                        directories.Add(ReadDirectory(directory));
                    }
                }

                return new AzzDirectory(info.Name, null, null, false,
                                        info.CreationTime, info.LastWriteTime, info.LastAccessTime,
                                        Has(info, FileAttributes.Archive), Has(info, FileAttributes.Hidden),
                                        Has(info, FileAttributes.System), Has(info, FileAttributes.ReadOnly),
                                        files, directories);
            }
            catch (Exception exception) when (IsReadError(exception))
            {
                return new AzzDirectory(info.Name, null, null, true,
                                        DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
                                        false, false, false, false, files, directories);
            }
        }

        private static AzzFile ReadFile(FileInfo info)
        {
            try
            {
                return new AzzFile(info.Name, null, null, false, info.Length,
                                   info.CreationTime, info.LastWriteTime, info.LastAccessTime,
                                   Has(info, FileAttributes.Archive), Has(info, FileAttributes.Hidden),
                                   Has(info, FileAttributes.System), Has(info, FileAttributes.ReadOnly));
            }
            catch (Exception exception) when (IsReadError(exception))
            {
                return new AzzFile(info.Name, null, null, true, 0,
                                   DateTime.MinValue, DateTime.MinValue, DateTime.MinValue,
                                   false, false, false, false);
            }
        }

        /// <summary>
        /// Returns the drive whose root is the longest prefix of the path ("C:\" on Windows, the
        /// deepest mount point on Linux), or null if none can be found.
        /// </summary>
        private static DriveInfo FindDrive(string fullPath)
        {
            char separator = Path.DirectorySeparatorChar;
            StringComparison comparison = separator == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            // Both sides end with a separator, so "/home" is not taken for a prefix of "/homes".
            string path = fullPath.TrimEnd(separator) + separator;
            DriveInfo found = null;
            int foundLength = 0;

            try
            {
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    string root = drive.RootDirectory.FullName.TrimEnd(separator) + separator;
                    if (root.Length > foundLength && path.StartsWith(root, comparison))
                    {
                        found = drive;
                        foundLength = root.Length;
                    }
                }
            }
            catch (Exception exception) when (IsReadError(exception))
            {
                return null;
            }

            return found;
        }

        private static bool Has(FileSystemInfo info, FileAttributes attribute)
        {
            return (info.Attributes & attribute) != 0;
        }

        private static bool IsReadError(Exception exception)
        {
            return exception is IOException || exception is UnauthorizedAccessException || exception is SecurityException;
        }
    }
}
