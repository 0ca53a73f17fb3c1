using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SelvoTro.Calmedor.Zaz.CatalogModel
{
    /// <summary>
    /// Provides the data structure and basic functionalities of a catalog.
    /// </summary>
    public class AzzCatalog : AzzItemBase, IEnumerable<AzzDisk>
    {
        /// <summary>
        /// These totals are filled only by CheckIntegrity, which the constructor, AddDisk,
        /// RemoveDisk and every change of a disk run.
        /// </summary>
        private int totalFiles;
        private int totalDirs;
        private long totalUsedSpace;

        private readonly DateTime? createdDate;

        /// <summary>
        /// The disks that are currently stored in this catalog.
        /// </summary>
        List<AzzDisk> disks = new List<AzzDisk>();


        /// <summary>
        /// Initializes a new instance of the AzzCatalog class with its disks.
        /// </summary>
        public AzzCatalog(string name, string description, DateTime? createdDate, AzzImage image, IEnumerable<AzzDisk> disks, bool isChanged)
        {
            this.name = name;
            this.description = string.IsNullOrEmpty(description) ? null : description;
            this.createdDate = createdDate;
            this.image = image;

            if (disks != null)
                foreach (AzzDisk disk in disks)
                    AttachDisk(disk);

            CheckIntegrity();

            if (isChanged)
                OnChanged();
        }

        /// <summary>
        /// When the catalog was created, or null if that is not known.
        /// </summary>
        public DateTime? CreatedDate
        {
            get { return createdDate; }
        }

        /// <summary>
        /// A catalog is the top item.
        /// </summary>
        public override AzzItemBase ParentCalmedorItem
        {
            get { return null; }
        }

        /// <summary>
        /// True if the catalog or one of its disks was changed after the last commit.
        /// </summary>
        public override bool IsChanged
        {
            get { return base.IsChanged || disks.Any(disk => disk.IsChanged); }
        }

        /// <summary>
        /// Marks the catalog and all its disks as saved.
        /// </summary>
        public override void CommitChanges()
        {
            foreach (AzzDisk disk in disks)
                disk.CommitChanges();

            base.CommitChanges();
        }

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
        public int TotalDirectories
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
        /// The number of disks contained by this catalog.
        /// </summary>
        public int DiskCount
        {
            get { return disks.Count; }
        }

        /// <summary>
        /// Returns the disks contained by this catalog as a copy.
        /// </summary>
        public AzzDisk[] GetDisks()
        {
            return disks.ToArray();
        }

        public IEnumerator<AzzDisk> GetEnumerator()
        {
            return disks.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Adds a disk to this catalog.
        /// </summary>
        /// <param name="disk">The disk to be added.</param>
        public void AddDisk(AzzDisk disk)
        {
            if (disk == null)
                throw new ArgumentNullException("disk");

            AttachDisk(disk);
            CheckIntegrity();
            OnChanged();
        }

        /// <summary>
        /// Removes a disk from this catalog.
        /// </summary>
        /// <param name="disk">The disk to be removed.</param>
        public void RemoveDisk(AzzDisk disk)
        {
            if (disk == null)
                throw new ArgumentNullException("disk");

            // The back-link is cleared even when the disk was not in this catalog.
            disk.ParentCatalog = null;
            disk.Changed -= HandleDiskChanged;
            disks.Remove(disk);
            CheckIntegrity();
            OnChanged();
        }

        private void AttachDisk(AzzDisk disk)
        {
            // Keeps the back-link that GetParentCatalog follows.
            disk.ParentCatalog = this;
            disk.Changed += HandleDiskChanged;
            disks.Add(disk);
        }

        private void HandleDiskChanged(object sender, EventArgs e)
        {
            CheckIntegrity();
            OnChanged();
        }

        #endregion

        /// <summary>
        /// Counts the totals number of a lot of things.
        /// </summary>
        private void CheckIntegrity()
        {
            // Sums each disk's counts and catalogued size into the catalog totals. Example: disks
            // with 3 and 5 files give TotalFiles 8.
            int newTotalFiles = 0;
            int newTotalDirs = 0;
            long newTotalSize = 0;

            foreach(AzzDisk disk in disks)
            {
                newTotalFiles += disk.TotalFiles;
                newTotalDirs += disk.TotalDirectories;
                newTotalSize += disk.Size;
            }

            totalFiles = newTotalFiles;
            totalDirs = newTotalDirs;
            totalUsedSpace = newTotalSize;
        }
    }
}
