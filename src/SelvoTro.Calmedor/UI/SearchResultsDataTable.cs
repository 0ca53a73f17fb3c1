/*
 * Builds a DataTable of search results with seven fixed columns, and adds one row per catalog,
 * disk, directory or file. The constructor converts the four resource images to PNG bytes once,
 * and each Add method writes the matching array into the Icon cell. Each row repeats the names of
 * its parent catalog and disk so they can be shown beside the item. Each row also stores the
 * described object itself in the Item column, so a caller holding a row can get back to the model
 * item.
 */
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Zaz.CatalogModel;
using SelvoTro.Calmedor.Zaz.BinaryData;

namespace SelvoTro.Calmedor.UI
{
    internal class SearchResultsDataTable : DataTable
    {
        /// <summary>
        /// PNG encodings of the resource icons, made once per table in the constructor and reused
        /// for every row of the matching kind.
        /// </summary>
        private readonly byte[] catalogIconBytes;
        private readonly byte[] diskIconBytes;
        private readonly byte[] directoryIconBytes;
        private readonly byte[] fileIconBytes;

        /// <summary>
        /// Public column names let callers address cells by name; the constructor adds the columns
        /// in this same order, Icon first and Item last.
        /// </summary>
        public const string ICON_COLUMN_NAME = "Icon";
        public const string NAME_COLUMN_NAME = "Name";
        public const string SIZE_COLUMN_NAME = "Size";
        public const string CATALOG_NAME_COLUMN_NAME = "CatalogName";
        public const string DISK_NAME_COLUMN_NAME = "DiskName";
        public const string FULL_NAME_COLUMN_NAME = "FullName";
        public const string ITEM_COLUMN_NAME = "Item";

        public SearchResultsDataTable()
        {
            // Each image is saved to its own stream and copied out with ToArray before the stream
            // is disposed.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                Resources.catalog.Save(memoryStream, ImageFormat.Png);
                catalogIconBytes = memoryStream.ToArray();
            }

            using (MemoryStream memoryStream = new MemoryStream())
            {
                Resources.disk.Save(memoryStream, ImageFormat.Png);
                diskIconBytes = memoryStream.ToArray();
            }

            using (MemoryStream memoryStream = new MemoryStream())
            {
                Resources.directory.Save(memoryStream, ImageFormat.Png);
                directoryIconBytes = memoryStream.ToArray();
            }

            using (MemoryStream memoryStream = new MemoryStream())
            {
                Resources.file.Save(memoryStream, ImageFormat.Png);
                fileIconBytes = memoryStream.ToArray();
            }

            DataColumn iconColumn = new DataColumn(ICON_COLUMN_NAME);
            iconColumn.DataType = typeof (byte[]);
            Columns.Add(iconColumn);

            DataColumn nameColumn = new DataColumn(NAME_COLUMN_NAME);
            nameColumn.DataType = typeof(string);
            Columns.Add(nameColumn);

            DataColumn sizeColumn = new DataColumn(SIZE_COLUMN_NAME);
            // Size cells hold DataSize objects as returned by DataSize.AutoConvert in the Add
            // methods.
            sizeColumn.DataType = typeof(DataSize);
            Columns.Add(sizeColumn);

            DataColumn catalogNameColumn = new DataColumn(CATALOG_NAME_COLUMN_NAME);
            catalogNameColumn.DataType = typeof(string);
            Columns.Add(catalogNameColumn);

            DataColumn diskNameColumn = new DataColumn(DISK_NAME_COLUMN_NAME);
            diskNameColumn.DataType = typeof(string);
            Columns.Add(diskNameColumn);

            DataColumn fullNameColumn = new DataColumn(FULL_NAME_COLUMN_NAME);
            fullNameColumn.DataType = typeof(string);
            Columns.Add(fullNameColumn);

            DataColumn itemColumn = new DataColumn(ITEM_COLUMN_NAME);
            // Typed object so one column can hold the catalog, disk, directory or file a row
            // describes.
            itemColumn.DataType = typeof(object);
            Columns.Add(itemColumn);
        }

        /// <summary>
        /// Catalog rows leave FullName and DiskName empty, repeat the catalog's own name as
        /// CatalogName, and take their size from TotalUsedSpace.
        /// </summary>
        public void AddCatalog(AzzCatalog catalog)
        {
            DataRow dataRow = NewRow();
            dataRow[NAME_COLUMN_NAME] = catalog.Name;
            dataRow[SIZE_COLUMN_NAME] = DataSize.AutoConvert(new DataSize(catalog.TotalUsedSpace));
            dataRow[FULL_NAME_COLUMN_NAME] = string.Empty;
            dataRow[DISK_NAME_COLUMN_NAME] = string.Empty;
            dataRow[CATALOG_NAME_COLUMN_NAME] = catalog.Name;
            dataRow[ICON_COLUMN_NAME] = catalogIconBytes;
            dataRow[ITEM_COLUMN_NAME] = catalog;
            // The row from NewRow becomes part of the table only here; the cells must all be set
            // before this call.
            Rows.Add(dataRow);
        }

        /// <summary>
        /// A disk row uses its own name as DiskName and takes CatalogName from ParentCatalog,
        /// writing an empty string when the disk has no parent catalog.
        /// </summary>
        public void AddDisk(AzzDisk disk)
        {
            DataRow dataRow = NewRow();
            dataRow[NAME_COLUMN_NAME] = disk.Name;
            dataRow[SIZE_COLUMN_NAME] = DataSize.AutoConvert(new DataSize(disk.Size));
            dataRow[FULL_NAME_COLUMN_NAME] = string.Empty;
            dataRow[DISK_NAME_COLUMN_NAME] = disk.Name;
            dataRow[CATALOG_NAME_COLUMN_NAME] = disk.ParentCatalog != null ? disk.ParentCatalog.Name : string.Empty;
            dataRow[ICON_COLUMN_NAME] = diskIconBytes;
            dataRow[ITEM_COLUMN_NAME] = disk;
            Rows.Add(dataRow);
        }

        /// <summary>
        /// The parent disk and catalog are looked up first; either may be null, and then the
        /// matching name cell gets an empty string rather than null. FullName comes from
        /// GetFullName.
        /// </summary>
        public void AddDirectory(AzzDirectory directory)
        {
            DataRow dataRow = NewRow();
            AzzDisk disk = directory.GetParentDisk();
            AzzCatalog catalog = directory.GetParentCatalog();

            dataRow[NAME_COLUMN_NAME] = directory.Name;
            dataRow[SIZE_COLUMN_NAME] = DataSize.AutoConvert(new DataSize(directory.Size));
            dataRow[FULL_NAME_COLUMN_NAME] = directory.GetFullName();
            dataRow[DISK_NAME_COLUMN_NAME] = disk == null ? string.Empty : disk.Name;
            dataRow[CATALOG_NAME_COLUMN_NAME] = catalog == null ? string.Empty : catalog.Name;
            dataRow[ICON_COLUMN_NAME] = directoryIconBytes;
            dataRow[ITEM_COLUMN_NAME] = directory;
            Rows.Add(dataRow);
        }

        /// <summary>
        /// Same layout as AddDirectory, but with the file icon and the file's Size.
        /// </summary>
        public void AddFile(AzzFile file)
        {
            DataRow dataRow = NewRow();
            AzzDisk disk = file.GetParentDisk();
            AzzCatalog catalog = file.GetParentCatalog();

            dataRow[NAME_COLUMN_NAME] = file.Name;
            dataRow[SIZE_COLUMN_NAME] = DataSize.AutoConvert(new DataSize(file.Size));
            dataRow[FULL_NAME_COLUMN_NAME] = file.GetFullName();
            dataRow[DISK_NAME_COLUMN_NAME] = disk == null ? string.Empty : disk.Name;
            dataRow[CATALOG_NAME_COLUMN_NAME] = catalog == null ? string.Empty : catalog.Name;
            dataRow[ICON_COLUMN_NAME] = fileIconBytes;
            dataRow[ITEM_COLUMN_NAME] = file;
            Rows.Add(dataRow);
        }
    }
}
