using System;

namespace SelvoTro.Calmedor.Zaz.CatalogModel
{
    /// <summary>
    /// This class represents a disk existing in a catalog.
    /// </summary>
    public class AzzDisk : AzzItemBase
    {
        protected AzzCatalog parentCatalog;
        private System.IO.DriveType mediaType;
        private long totalSize;
        private long freeSpace;
        private DateTime createdDate;
        private DateTime lastUpdatedDate;
        private AzzRootDirectory rootDirectory;
        /// <summary>
        /// Path and volume label start empty rather than null.
        /// </summary>
        private string path = string.Empty;
        private string volumeLabel = string.Empty;

        /// <summary>
        /// Gets the reference to the current catalog that contains the current disk.
        /// </summary>
        public AzzCatalog ParentCatalog
        {
            // The disk never sets this itself; the catalog that takes the disk assigns it.
            get { return parentCatalog; }
            internal set {parentCatalog = value;}
        }

        /// <summary>
        /// The catalog that contains the disk.
        /// </summary>
        public override AzzItemBase ParentCalmedorItem
        {
            get { return parentCatalog; }
        }

        /// <summary>
        /// Gets or sets the scan path of the dir.
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; OnChanged(); }
        }

        /// <summary>
        /// Gets or sets the media type of the current disk.
        /// </summary>
        public System.IO.DriveType MediaType
        {
            get { return mediaType; }
            set { mediaType = value; OnChanged(); }
        }

        /// <summary>
        /// Gets or sets the volume that was detected while scanning the current disk.
        /// </summary>
        public string MediaVolumeLabel
        {
            get { return volumeLabel; }
            set { volumeLabel = value; OnChanged(); }
        }

        /// <summary>
        /// Gets or sets the total size of the current disk.
        /// </summary>
        public long MediaSize
        {
            get { return totalSize; }
            set { totalSize = value; OnChanged(); }
        }

        /// <summary>
        /// Gets or sets the free space left on the current disk.
        /// </summary>
        public long MediaFreeSpace
        {
            get { return freeSpace; }
            set { freeSpace = value; OnChanged(); }
        }

        /// <summary>
        /// Gets the number of bytes catalogued on the current disk.
        /// </summary>
        public long Size
        {
            get { return rootDirectory == null ? 0 : rootDirectory.Size; }
        }

        /// <summary>
        /// Gets or sets the date that tells when the current disk was first scanned.
        /// </summary>
        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; OnChanged(); }
        }

        /// <summary>
        /// Gets or sets te date that tells when the current disk was last scanned.
        /// </summary>
        public DateTime LastUpdatedDate
        {
            get { return lastUpdatedDate; }
            set { lastUpdatedDate = value; OnChanged(); }
        }

        /// <summary>
        /// Gets or sets the root folder of the current disk.
        /// </summary>
        public AzzRootDirectory RootDirectory
        {
            get
            {
                return rootDirectory;
            }
            set
            {
                // Sets the back-link that GetParentDisk follows.
                rootDirectory = value;
                if (rootDirectory != null)
                    rootDirectory.ParentDisk = this;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets the total number of files found in the whole disk.
        /// </summary>
        public int TotalFiles
        {
            get 
            {
                // A disk with no scanned root counts as zero files, and zero directories below.
                if (rootDirectory == null)
                {
                    return 0;
                }

                return rootDirectory.TotalFiles;
            }
        }

        /// <summary>
        /// Gets the total number of directories found in the whole disk.
        /// </summary>
        public int TotalDirectories
        {
            get
            {
                if (rootDirectory == null)
                {
                    return 0;
                }

                return rootDirectory.TotalDirectories;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <b>AzzDisk</b> class.
        /// </summary>
        public AzzDisk(string name, string description, string path, System.IO.DriveType mediaType)
        {
            this.name = name;
            this.description = string.IsNullOrEmpty(description) ? null : description;
            this.path = path;
            this.mediaType = mediaType;
        }
    }
}
