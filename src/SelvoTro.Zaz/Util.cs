using System;

namespace SelvoTro.Zaz
{
    /// <summary>
    /// Provides miscellaneous actions to manipulate AzzCatalog objects.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Returns the catalos which contains the file given as parameter. If the specified does not exists, null is returned.
        /// </summary>
        /// <param name="file">The file for which to get the catalog.</param>
        /// <returns>The parent catalog or null if the parent catalog does not exists.</returns>
        public static AzzCatalog GetCatalogOf(AzzFile file)
        {
            // A null file is rejected up front; a file or directory that has no parent is handled
            // by the upward walk below.
            if (file == null)
                throw new ArgumentNullException("file");

            // Search my the parent directory tree, while you find something
            while (file.Parent != null)
                file = file.Parent;

            // Only a tree whose top node is a root directory can lead to a disk. A detached file
            // or directory whose chain ends anywhere else yields null.
            if (file is AzzRootDirectory)
            {
                AzzRootDirectory rootDir = (AzzRootDirectory)file;

                // Both links must be set. A root not yet attached to a disk, or a disk not yet
                // added to a catalog, gives null.
                if (rootDir.ParentDisk != null && rootDir.ParentDisk.ParentCatalog != null)
                    return rootDir.ParentDisk.ParentCatalog;

                return null;
            }

            return null;
        }

        /// <summary>
        /// Returns the disk which contains the file given as parameter. If the specified does not exists, null is returned.
        /// </summary>
        /// <param name="file">The file for which to get the disk.</param>
        /// <returns>The parent disk or null if the parent disk does not exists.</returns>
        public static AzzDisk GetDiskOf(AzzFile file)
        {
            // This is the same upward walk as GetCatalogOf, but it stops at the disk, so a disk
            // that belongs to no catalog is still returned.
            if (file == null)
                throw new ArgumentNullException("file");

            // Search my the parent directory tree, while you find something
            while (file.Parent != null)
                file = file.Parent;

            if (file is AzzRootDirectory)
            {
                AzzRootDirectory  rootDir = (AzzRootDirectory)file;

                if (rootDir.ParentDisk != null)
                    return rootDir.ParentDisk;

                return null;
            }

            return null;
        }
    }
}
