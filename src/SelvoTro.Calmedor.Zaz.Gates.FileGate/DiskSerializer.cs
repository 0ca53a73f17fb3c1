/*
 * Writes one disk section: a dashed banner, the media type, the real path, the directory and file
 * counts, and the optional description. It then hands the disk to a new FileTreeSerializer, which
 * writes the table of its tree. The same SerializationStatistics instance is passed through, so
 * the tree writer's directory and file counts and this class's disk count add up across every disk
 * of one run. TextSerializer calls WriteDisk once per disk.
 */
using System;
using System.IO;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates.FileGates.Properties;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    internal class DiskSerializer
    {
        private readonly StreamWriter writer;
        private readonly SerializationOptions serializationOptions;
        private readonly SerializationStatistics serializationStatistics;

        public DiskSerializer(StreamWriter writer, SerializationOptions serializationOptions, SerializationStatistics serializationStatistics)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");
            if (serializationOptions == null)
                throw new ArgumentNullException("serializationOptions");
            if (serializationStatistics == null)
                throw new ArgumentNullException("serializationStatistics");

            this.writer = writer;
            this.serializationOptions = serializationOptions;
            this.serializationStatistics = serializationStatistics;
        }

        /// <summary>
        /// The leading blank line separates this section from the one before it. DiskCount is
        /// raised only after the tree is written, so an exception while writing the tree leaves
        /// that disk uncounted.
        /// </summary>
        public void WriteDisk(AzzDisk disk)
        {
            writer.WriteLine();

            WriteHeader(disk);
            WriteDiskType(disk);
            WriteDiskPath(disk);
            WriteContentInfo(disk);
            WriteDiskDescription(disk);

            WriteContent(disk);

            serializationStatistics.DiskCount++;
        }

        private void WriteHeader(AzzDisk disk)
        {
            writer.WriteLine("--------------------------------------------------------------------------------");
            writer.WriteLine(SerializationResources.Disk_Header, disk.Name);
            writer.WriteLine("--------------------------------------------------------------------------------");

            writer.WriteLine();
        }

        private void WriteDiskType(AzzDisk disk)
        {
            writer.WriteLine(SerializationResources.Disk_DiskType_Template, disk.MediaType);
        }

        private void WriteDiskPath(AzzDisk disk)
        {
            writer.WriteLine(SerializationResources.Disk_RealPath_Template, disk.Path);
        }

        /// <summary>
        /// Uses the disk's total counts, worded with the same Catalog_ContentInfo resources as the
        /// catalog summary.
        /// </summary>
        private void WriteContentInfo(AzzDisk disk)
        {
            string diskDirectoriesCountInfo = GetDiskDirectoriesCountInfo(disk);
            string diskFilesCountInfo = GetDiskFilesCountInfo(disk);

            writer.WriteLine(SerializationResources.Disk_ContentInfo_Template, diskDirectoriesCountInfo, diskFilesCountInfo);
        }

        /// <summary>
        /// Uses the zero, one and many choice. For example, 2 fills the Directories template with
        /// 2.
        /// </summary>
        private string GetDiskDirectoriesCountInfo(AzzDisk disk)
        {
            switch (disk.TotalDirectories)
            {
                case 0:
                    return SerializationResources.Catalog_ContentInfo_NoDirectories;

                case 1:
                    return SerializationResources.Catalog_ContentInfo_OneDirectory;

                default:
                    return string.Format(SerializationResources.Catalog_ContentInfo_Directories, disk.TotalDirectories);
            }
        }

        private string GetDiskFilesCountInfo(AzzDisk disk)
        {
            switch (disk.TotalFiles)
            {
                case 0:
                    return SerializationResources.Catalog_ContentInfo_NoFiles;

                case 1:
                    return SerializationResources.Catalog_ContentInfo_OneFile;

                default:
                    return string.Format(SerializationResources.Catalog_ContentInfo_Files, disk.TotalFiles);
            }
        }

        /// <summary>
        /// Unlike the catalog version, no trailing blank line is written, because the table header
        /// that follows starts with its own blank line.
        /// </summary>
        private void WriteDiskDescription(AzzDisk disk)
        {
            if (string.IsNullOrEmpty(disk.Description))
                return;

            writer.WriteLine();
            writer.WriteLine(SerializationResources.Catalog_Description_Title);
            writer.WriteLine(disk.Description);
        }

        /// <summary>
        /// A fresh FileTreeSerializer is created per disk, so its indent level starts clean. It
        /// shares the writer, options and statistics with this class.
        /// </summary>
        private void WriteContent(AzzDisk disk)
        {
            var serializer = new FileTreeSerializer(writer, serializationOptions, serializationStatistics);
            serializer.WriteContentAsTable(disk);
        }
    }
}
