/*
 * Turns the catalog model into ListView rows for the catalog panels. A catalog becomes one row per
 * disk. A disk or directory becomes an up row, then rows for its child directories, then rows for
 * its files. Every disk, directory and file row goes through the same sub-item builder, so they
 * share one column layout (name, size, attributes, description), and each row's Tag holds the
 * model object it shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.Helpers;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.Services
{
    /// <summary>
    /// Creates ListView item objects used in catalog panels.
    /// </summary>
    internal class ListViewItemCreator : IListViewItemCreator
    {
        public ListViewItem[] CreateItems(AzzCatalog catalog)
        {
            // A null catalog gives an empty array, so the list gets no rows instead of an
            // exception.
            if (catalog == null)
                return new ListViewItem[0];

            // The catalog enumerates AzzDisk objects, and each becomes one row in enumeration
            // order; no up row is added at catalog level.
            return catalog.Select(CreateDiskItem).ToArray();
        }

        public ListViewItem[] CreateItems(AzzDisk disk)
        {
            // A disk is shown as the contents of its root directory, so the result starts with the
            // up row.
            return CreateItems(disk.RootDirectory);
        }

        public ListViewItem[] CreateItems(AzzDirectory parentDirectory)
        {
            if (parentDirectory == null)
                return new ListViewItem[0];

            // The up row always comes first, then directories, then files, each in the order their
            // enumerators return them; an empty directory still gives the single up row.
            var items = new List<ListViewItem>
                            {
                                CreateUpItem()
                            };

            CreateItemsForChildDirectories(items, parentDirectory);
            CreateItemsForChildFiles(items, parentDirectory);

            return items.ToArray();
        }

        private static void CreateItemsForChildDirectories(ICollection<ListViewItem> items, AzzDirectory parentDirectory)
        {
            IEnumerator<AzzDirectory> dirsEnumerator = parentDirectory.GetDirsEnumerator();
            while (dirsEnumerator.MoveNext())
            {
                AzzDirectory azzDirectory = dirsEnumerator.Current;
                ListViewItem item = CreateDirectoryItem(azzDirectory);
                items.Add(item);
            }
        }

        private static void CreateItemsForChildFiles(ICollection<ListViewItem> items, AzzDirectory parentDirectory)
        {
            IEnumerator<AzzFile> filesEnumerator = parentDirectory.GetFilesEnumerator();
            while (filesEnumerator.MoveNext())
            {
                AzzFile azzFile = filesEnumerator.Current;
                ListViewItem item = CreateFileItem(azzFile);
                items.Add(item);
            }
        }

        private static ListViewUpItem CreateUpItem()
        {
            // The second constructor argument, here and in the other row builders, is the image
            // index into the ListView's image list; each kind of row uses its own index.
            return new ListViewUpItem("..", 4);
        }

        private static ListViewItem CreateDiskItem(AzzDisk disk)
        {
            var item = new ListViewItem(disk.Name, 1)
                           {
                               Tag = disk
                           };

            // The raw size is wrapped and passed through AutoConvert; the converted value is what
            // the size column shows and what its Tag keeps.
            var diskSize = new Zaz.BinaryData.DataSize(disk.Size);
            var dataSize = Zaz.BinaryData.DataSize.AutoConvert(diskSize);
            // Disks have no attribute flags, so the column gets four dashes, the same width as the
            // file and directory attribute strings.
            string attributes = "----";
            string description = disk.Description;

            CreateSubItems(item, dataSize, attributes, description);

            return item;
        }

        private static ListViewItem CreateDirectoryItem(AzzDirectory directory)
        {
            var item = new ListViewItem(directory.Name, 2)
                           {
                               Tag = directory
                           };

            var directorySize = new Zaz.BinaryData.DataSize(directory.Size);
            var dataSize = Zaz.BinaryData.DataSize.AutoConvert(directorySize);
            string attr = FormatAttributes(directory);
            string description = directory.Description;

            CreateSubItems(item, dataSize, attr, description);

            return item;
        }

        private static ListViewItem CreateFileItem(AzzFile file)
        {
            var item = new ListViewItem(file.Name, 3)
                           {
                               Tag = file
                           };

            var fileSize = new Zaz.BinaryData.DataSize(file.Size);
            var dataSize = Zaz.BinaryData.DataSize.AutoConvert(fileSize);
            string attr = FormatAttributes(file);
            string description = file.Description;

            CreateSubItems(item, dataSize, attr, description);

            return item;
        }

        private static void CreateSubItems(ListViewItem item, Zaz.BinaryData.DataSize size, string attr, string description)
        {
            var sizeSubItem = new ListViewItem.ListViewSubItem(item, size.ToString("0.##"));
            var attributesSubItem = new ListViewItem.ListViewSubItem(item, attr);
            var descriptionSubItem = new ListViewItem.ListViewSubItem(item, description);

            // Used for sorting by size.
            sizeSubItem.Tag = size; 

            // Sub-items are appended after the name column in a fixed order: size, attributes,
            // description. Code that reads columns by index depends on this order.
            item.SubItems.AddRange(new[] { sizeSubItem, attributesSubItem, descriptionSubItem });
        }

        private static string FormatAttributes(AzzFile file)
        {
            // Gives one character per flag in the fixed order archive, hidden, system, read-only,
            // with a dash where a flag is clear; for example, an archived read-only file gives
            // "a--r".
            return (file.ArchiveFlag ? "a" : "-") +
                   (file.HiddenFlag ? "h" : "-") +
                   (file.SystemFlag ? "s" : "-") +
                   (file.ReadOnlyFlag ? "r" : "-");
        }
    }
}
