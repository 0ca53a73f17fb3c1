using System;

namespace SelvoTro.Zaz
{
    /// <summary>
    /// This class represents a disk existing in a catalog.
    /// </summary>
    public class AzzDisk
    {
        protected AzzCatalog parentCatalog;
        private string description;
        private System.IO.DriveType mediaType;
        private long totalSize;
        private long freeSpace;
        private DateTime lastUpdatedDate;
        /// <summary>
        /// Location is not written or read by AzzSerializer, so it is not kept across a save and
        /// load.
        /// </summary>
        private string location;
        private AzzRootDirectory rootDirectory;
        /// <summary>
        /// Name, path and volume label start empty rather than null, while description starts null.
        /// </summary>
        protected string name = string.Empty;
        private string path = string.Empty;
        private string volumeLabel = string.Empty;

        /// <summary>
        /// The Name of the current disk.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets or sets the descriptions of the current disk.
        /// </summary>
        public string Description
        {
            get { return description; }
            // Empty strings are stored as null, so Description is always either null or non-empty,
            // and the serializer then omits it.
            set { description = string.IsNullOrEmpty(value) ? null : value; }
        }

        /// <summary>
        /// Gets the reference to the current catalog that contains the current disk.
        /// </summary>
        public AzzCatalog ParentCatalog
        {
            // The disk never sets this itself; the code that places the disk in a catalog must
            // assign it.
            get { return parentCatalog; }
            set {parentCatalog = value;}
        }

        /// <summary>
        /// Gets or sets the scan path of the dir.
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        /// <summary>
        /// Gets or sets the media type of the current disk.
        /// </summary>
        public System.IO.DriveType MediaType
        {
            get { return mediaType; }
            set { mediaType = value; }
        }

        /// <summary>
        /// Gets or sets the volume that was detected while scanning the current disk.
        /// </summary>
        public string VolumeLabel
        {
            get { return volumeLabel; }
            set { volumeLabel = value; }
        }

        /// <summary>
        /// Gets or sets the total size of the current disk.
        /// </summary>
        public long TotalSize
        {
            get { return totalSize; }
            set { totalSize = value; }
        }

        /// <summary>
        /// Gets or sets the free space left on the current disk.
        /// </summary>
        public long FreeSpace
        {
            get { return freeSpace; }
            set { freeSpace = value; }
        }

        /// <summary>
        /// Gets or sets te date that tells when the current disk was last scanned.
        /// </summary>
        public DateTime LastUpdatedDate
        {
            get { return lastUpdatedDate; }
            set { lastUpdatedDate = value; }
        }

        /// <summary>
        /// Gets or sets the location of the disk inside the catalog.
        /// </summary>
        public string Location
        {
            get { return location; }
            set { location = value; }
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
                rootDirectory = value;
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
        public int TotalDirs
        {
            get
            {
                if (rootDirectory == null)
                {
                    return 0;
                }

                return rootDirectory.TotalDirs;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <b>AzzDisk</b> class.
        /// </summary>
        public AzzDisk()
        {
        }

        /// <summary>
        /// The RootDirectory setter does not set the back-link, so this sets ParentDisk and then
        /// lets the root check its own subtree. Call it after assigning a root, e.g. after
        /// deserialization.
        /// </summary>
        public void CheckIntegrity()
        {
            if (rootDirectory != null)
            {
                rootDirectory.ParentDisk = this;
                rootDirectory.CheckIntegrity();
            }
        }
    }
}
