using System;
using System.Collections.Generic;

namespace SelvoTro.Calmedor.Zaz.CatalogModel
{
    /// <summary>
    /// Provides the base features and data structure of a root directory.
    /// Useful to store extra data about any root directory.
    /// </summary>
    public class AzzRootDirectory : AzzDirectory
    {
        /// <summary>
        /// The disk the root directory belongs to
        /// </summary>
        /// <remarks>If the property is null, then the catalog the root directory belongs to does not exist.</remarks>
        protected AzzDisk parentDisk = null;

        /// <summary>
        /// The disk to which this directory is a root directory.
        /// </summary>
        public AzzDisk ParentDisk
        {
            get { return parentDisk; }
            // GetParentDisk and GetParentCatalog rely on this link. A root left without a disk
            // makes both return null. AzzDisk.RootDirectory sets it.
            internal set { parentDisk = value; }
        }

        /// <summary>
        /// The disk to which this directory is a root directory.
        /// </summary>
        public override AzzItemBase ParentCalmedorItem
        {
            get { return parentDisk; }
        }


        /// <summary>
        /// Initializes a new instance of the AzzRootDirectory class, with the specified name.
        /// </summary>
        /// <param name="name">The name of the folder.</param>
        public AzzRootDirectory(string name)
            : base(name, null, null, false, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, false, false, false, false, null, null)
        {}

        /// <summary>
        /// Creates a root directory from a simple directory
        /// </summary>
        /// <param name="azzDirectory">The directory to copy.</param>
        /// <returns>The new root directory.</returns>
        public static AzzRootDirectory FromDirectory(AzzDirectory azzDirectory)
        {
            // The new root takes over the children rather than cloning them. AddDir and AddFile
            // point each child's parent at the new root, while the source directory still lists
            // them.
            AzzRootDirectory rootDir = new AzzRootDirectory(azzDirectory.Name);
            
            rootDir.name        = azzDirectory.Name;
            rootDir.description = azzDirectory.Description;
            rootDir.image       = azzDirectory.Image;
            rootDir.isBroken    = azzDirectory.IsBroken;
            rootDir.createdDate = azzDirectory.CreatedDate;
            rootDir.lastModifiedDate = azzDirectory.LastModifiedDate;
            rootDir.lastAccessedDate = azzDirectory.LastAccessedDate;
            rootDir.archiveFlag = azzDirectory.ArchiveFlag;
            rootDir.hiddenFlag = azzDirectory.HiddenFlag;
            rootDir.systemFlag = azzDirectory.SystemFlag;
            rootDir.readOnlyFlag = azzDirectory.ReadOnlyFlag;

            IEnumerator<AzzDirectory> directories = azzDirectory.GetDirsEnumerator();
            while(directories.MoveNext())
                rootDir.AddDir(directories.Current);

            IEnumerator<AzzFile> files = azzDirectory.GetFilesEnumerator();
            while(files.MoveNext())
                rootDir.AddFile(files.Current);

            // Size, TotalFiles and TotalDirectories are computed again from the children.
            rootDir.CheckIntegrity();

            return rootDir;
        }
    }
}
