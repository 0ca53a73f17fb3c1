/*
 * Writes the summary block at the top of the text export. It writes a banner with the catalog
 * name, the counts of disks, directories and files, the total used space, and a line saying how
 * deep the tree will be written. The catalog description follows when present. WriteCatalogInfo is
 * the only entry point and fixes the order of these sections. Every helper writes straight to the
 * StreamWriter passed in, which this class never flushes or closes. Each count is worded from
 * separate resource strings for zero, one and many, and only MaxDepth is read from the options.
 */
using System;
using System.IO;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.Gates.FileGates.Properties;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    internal class CatalogSerializer
    {
        private readonly StreamWriter writer;
        private readonly SerializationOptions serializationOptions;

        /// <summary>
        /// Both arguments are required. The writer is shared with the other serializers of the same
        /// run, so its output continues where they left off.
        /// </summary>
        public CatalogSerializer(StreamWriter writer, SerializationOptions serializationOptions)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");
            if (serializationOptions == null)
                throw new ArgumentNullException("serializationOptions");

            this.serializationOptions = serializationOptions;
            this.writer = writer;
        }

        /// <summary>
        /// The sections are written in this order: header, content counts, size, depth,
        /// description. The description is placed last, after the blank line that ends the depth
        /// section.
        /// </summary>
        public void WriteCatalogInfo(AzzCatalog catalog)
        {
            WriteHeader(catalog);
            WriteContentInfo(catalog);
            WriteCatalogBytesSize(catalog);
            WriteMaxDepthInfo();
            WriteCatalogDescription(catalog);
        }

        private void WriteHeader(AzzCatalog catalog)
        {
            writer.WriteLine("================================================================================");
            writer.WriteLine(SerializationResources.Catalog_Header, catalog.Name);
            writer.WriteLine("================================================================================");

            writer.WriteLine();
        }

        private void WriteContentInfo(AzzCatalog catalog)
        {
            string diskCountInfo = GetCatalogDisksCountInfo(catalog);
            string directoryCountInfo = GetCatalogDirectoriesCountInfo(catalog);
            string filesCountInfo = GetCatalogFilesCountInfo(catalog);

            writer.WriteLine(SerializationResources.Catalog_ContentInfo_Template, diskCountInfo, directoryCountInfo, filesCountInfo);
        }

        /// <summary>
        /// Chooses the wording by count. For example, 0 gives NoDisks, 1 gives OneDisk, and 3 fills
        /// the Disks template with 3. Any other value, including a negative one, takes the default
        /// branch.
        /// </summary>
        private string GetCatalogDisksCountInfo(AzzCatalog catalog)
        {
            switch (catalog.DiskCount)
            {
                case 0:
                    return SerializationResources.Catalog_ContentInfo_NoDisks;

                case 1:
                    return SerializationResources.Catalog_ContentInfo_OneDisk;

                default:
                    return string.Format(SerializationResources.Catalog_ContentInfo_Disks, catalog.DiskCount);
            }
        }

        /// <summary>
        /// Uses the same zero, one and many choice as for disks, applied to TotalDirectories.
        /// </summary>
        private string GetCatalogDirectoriesCountInfo(AzzCatalog catalog)
        {
            switch (catalog.TotalDirectories)
            {
                case 0:
                    return SerializationResources.Catalog_ContentInfo_NoDirectories;

                case 1:
                    return SerializationResources.Catalog_ContentInfo_OneDirectory;

                default:
                    return string.Format(SerializationResources.Catalog_ContentInfo_Directories, catalog.TotalDirectories);
            }
        }

        /// <summary>
        /// Uses the same zero, one and many choice, applied to TotalFiles.
        /// </summary>
        private string GetCatalogFilesCountInfo(AzzCatalog catalog)
        {
            switch (catalog.TotalFiles)
            {
                case 0:
                    return SerializationResources.Catalog_ContentInfo_NoFiles;

                case 1:
                    return SerializationResources.Catalog_ContentInfo_OneFile;

                default:
                    return string.Format(SerializationResources.Catalog_ContentInfo_Files, catalog.TotalFiles);
            }
        }

        /// <summary>
        /// TotalUsedSpace is the only format argument, so how it appears depends on the resource
        /// template.
        /// </summary>
        private void WriteCatalogBytesSize(AzzCatalog catalog)
        {
            writer.WriteLine(SerializationResources.Catalog_SizeInfo_Template, catalog.TotalUsedSpace);
        }

        /// <summary>
        /// Describes the depth that FileTreeSerializer will apply. A negative value means no rows,
        /// 0 means the whole tree, 1 means only the disk level, and 3 fills the Directories
        /// template with 3. The branches cover every int, so exactly one line is written, followed
        /// by a blank line.
        /// </summary>
        private void WriteMaxDepthInfo()
        {
            if (serializationOptions.MaxDepth < 0)
            {
                writer.WriteLine(SerializationResources.Catalog_DepthInfo_Nothing);
            }
            else if (serializationOptions.MaxDepth == 0)
            {
                writer.WriteLine(SerializationResources.Catalog_DepthInfo_All);
            }
            else if (serializationOptions.MaxDepth == 1)
            {
                writer.WriteLine(SerializationResources.Catalog_DepthInfo_OneDirectory);
            }
            else if (serializationOptions.MaxDepth > 1)
            {
                writer.WriteLine(SerializationResources.Catalog_DepthInfo_Directories, serializationOptions.MaxDepth);
            }

            writer.WriteLine();
        }

        /// <summary>
        /// Nothing is written for a null or empty description. Otherwise, blank lines before and
        /// after set it apart from the depth line and from the first disk section.
        /// </summary>
        private void WriteCatalogDescription(AzzCatalog catalog)
        {
            if (string.IsNullOrEmpty(catalog.Description))
                return;

            writer.WriteLine();
            writer.WriteLine(SerializationResources.Catalog_Description_Title);
            writer.WriteLine(catalog.Description);
            writer.WriteLine();
        }
    }
}
