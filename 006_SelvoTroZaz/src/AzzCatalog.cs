using System.Collections.Generic;

namespace SelvoTro.Zaz
{
    /// <summary>
    /// Provides the data structure and basic functionalities of a catalog.
    /// </summary>
    public class AzzCatalog
    {
        /// <summary>
        /// The name of the catalog.
        /// </summary>
        protected string name = string.Empty;

        private string description;

        /// <summary>
        /// These totals are filled only by CheckIntegrity. AddDisk and RemoveDisk leave them
        /// unchanged until it runs again.
        /// </summary>
        private int totalFiles;
        private int totalDirs;
        private long totalUsedSpace;


        /// <summary>
        /// The name of the catalog.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The description of the catalog. It can be null if the catalog does not have a description.
        /// </summary>
        public string Description
        {
            get { return description; }
            set
            {
                // An empty text is stored as null, so Description is either null or non-empty.
                if (string.IsNullOrEmpty(value))
                    description = null;
                else
                    description = value;
            }
        }
        
        /// <summary>
        /// The disks that are currently stored in this catalog.
        /// </summary>
        List<AzzDisk> disks = new List<AzzDisk>();


        /// <summary>
        /// Initializes a new instance of the AzzCatalog class.
        /// </summary>
        public AzzCatalog()
        {}

        #region Integrity Members

        /// <summary>
        /// The total amount of files that are currently stored in this catalog (and all it's disks).
        /// </summary>
        public int TotalFiles
        {
            get { return totalFiles; }
        }

        /// <summary>
        /// The total amount of directories that are currently stored in this catalog (and all it's disks).
        /// </summary>
        public int TotalDirs
        {
            get { return totalDirs; }
        }

        /// <summary>
        /// The amount of space that this catalog actually uses (in bytes).
        /// </summary>
        public long TotalUsedSpace
        {
            get { return totalUsedSpace; }
        }

        #endregion

        #region Disk Related Members

        /// <summary>
        /// The disks contained by this catalog.
        /// </summary>
        public List<AzzDisk> Disks
        {
            get { return disks; }
            // Replacing the list does not set ParentCatalog on the new disks; CheckIntegrity does
            // that.
            set { disks = value; }
        }

        /// <summary>
        /// Adds a disk to this catalog.
        /// </summary>
        /// <param name="disk">The disk to be added.</param>
        public void AddDisk(AzzDisk disk)
        {
            // Keeps the back-link that Util.GetCatalogOf follows.
            disk.ParentCatalog = this;
            disks.Add(disk);
        }

        /// <summary>
        /// Removes a disk from this catalog.
        /// </summary>
        /// <param name="disk">The disk to be removed.</param>
        public void RemoveDisk(AzzDisk disk)
        {
            // The back-link is cleared even when the disk was not in this catalog.
            disk.ParentCatalog = null;
            disks.Remove(disk);
        }

        #endregion

        /// <summary>
        /// Counts the totals number of a lot of things and assigns the parent catalog for child objects.
        /// </summary>
        public void CheckIntegrity()
        {
            // Restores each disk's back-link and sums its counts and TotalSize into the catalog
            // totals. Example: disks with 3 and 5 files give TotalFiles 8.
            int newTotalFiles = 0;
            int newtTotalDirs = 0;
            long newTotalSize = 0;

            foreach(AzzDisk disk in disks)
            {
                disk.ParentCatalog = this;
                // This must run before the disk's totals are read, or values from its previous
                // check would be summed.
                disk.CheckIntegrity();

                newTotalFiles += disk.TotalFiles;
                newtTotalDirs += disk.TotalDirs;
                newTotalSize += disk.TotalSize;
            }

            totalFiles = newTotalFiles;
            totalDirs = newtTotalDirs;
            totalUsedSpace = newTotalSize;
        }
    }
}
