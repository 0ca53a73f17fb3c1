using System;
using SelvoTro.Calmedor.Zaz.Peeking;

namespace SelvoTro.Calmedor.Zaz.CatalogModel
{
    /// <summary>
    /// Represents a file object inside a catalog.
    /// </summary>
    public class AzzFile : AzzItemBase
    {
        /// <summary>
        /// Fields are protected so the directory subclass can read them directly, as GetFullName
        /// does.
        /// </summary>
        protected AzzDirectory parent;
        protected bool isBroken;
        protected long size;
        protected DateTime createdDate;
        protected DateTime lastModifiedDate;
        protected DateTime lastAccessedDate;
        protected bool archiveFlag;
        protected bool hiddenFlag;
        protected bool systemFlag;
        protected bool readOnlyFlag;

        /// <summary>
        /// Gets or sets the parent directory of the current file.
        /// </summary>
        public AzzDirectory Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// The directory one level up.
        /// </summary>
        public override AzzItemBase ParentCalmedorItem
        {
            get { return parent; }
        }

        /// <summary>
        /// True if the file could not be read completely when the disk was scanned.
        /// </summary>
        public bool IsBroken
        {
            get { return isBroken; }
        }

        /// <summary>
        /// What a peeker found in the file's contents, or null.
        /// </summary>
        public PreviewInfo Info { get; set; }

        /// <summary>
        /// Gets or sets the size of the current file.
        /// </summary>
        public long Size
        {
            get { return size; }
            set { size = value; }
        }

        /// <summary>
        /// Gets or sets the creation date of the current file.
        /// </summary>
        public DateTime CreatedDate
        {
            get { return createdDate; }
            set { createdDate = value; }
        }

        /// <summary>
        /// Gets or sets the last modified date of the current file.
        /// </summary>
        public DateTime LastModifiedDate
        {
            get { return lastModifiedDate; }
            set { lastModifiedDate = value; }
        }

        /// <summary>
        /// Gets or sets the last accessed date of the current file.
        /// </summary>
        public DateTime LastAccessedDate
        {
            get { return lastAccessedDate; }
            set { lastAccessedDate = value; }
        }

        /// <summary>
        /// Gets or sets the archive flag of the current file.
        /// </summary>
        public bool ArchiveFlag
        {
            get { return archiveFlag; }
            set { archiveFlag = value; }
        }

        /// <summary>
        /// Gets or sets the hidden flag of the current file.
        /// </summary>
        public bool HiddenFlag
        {
            get { return hiddenFlag; }
            set { hiddenFlag = value; }
        }
        
        /// <summary>
        /// Gets or sets the system flag of the current file.
        /// </summary>
        public bool SystemFlag
        {
            get { return systemFlag; }
            set { systemFlag = value; }
        }
        
        /// <summary>
        /// Gets or sets the read only flag of the current file.
        /// </summary>
        public bool ReadOnlyFlag
        {
            get { return readOnlyFlag; }
            set { readOnlyFlag = value; }
        }

        /// <summary>
        /// Gets the full path to the file, including the parent directories.
        /// </summary>
        public string GetFullName()
        {
            string result = name;

            // Reading dir.parent and dir.name here compiles only because AzzDirectory derives
            // from AzzFile. Example: file "a.txt" in "docs" under the root "root" gives
            // "root\docs\a.txt". A file with no parent yields just its name, and a cycle in
            // the parent chain would loop forever.
            for(AzzDirectory dir = parent; dir != null; dir = dir.parent)
            {
                result = dir.name + @"\" + result;
            }

            return result;
        }

        /// <summary>
        /// Returns the catalog which contains this file, or null if the file is not (yet) in a
        /// catalog.
        /// </summary>
        public AzzCatalog GetParentCatalog()
        {
            // Only a tree whose top node is a root directory can lead to a disk. Both links must be
            // set: a root not yet attached to a disk, or a disk not yet added to a catalog, gives
            // null.
            AzzDisk disk = GetParentDisk();
            return disk != null ? disk.ParentCatalog : null;
        }

        /// <summary>
        /// Returns the disk which contains this file, or null if the disk does not exist.
        /// </summary>
        public AzzDisk GetParentDisk()
        {
            AzzFile file = this;

            // Search my the parent directory tree, while you find something
            while (file.Parent != null)
                file = file.Parent;

            // A detached file or directory whose chain ends anywhere but at a root yields null.
            AzzRootDirectory rootDir = file as AzzRootDirectory;
            return rootDir != null ? rootDir.ParentDisk : null;
        }

        /// <summary>
        /// Initializes a new instance of the <b>AzzFile</b> class.
        /// </summary>
        /// <param name="name">The name of the file. Can't be null.</param>
        public AzzFile(string name, string description, AzzImage image, bool isBroken, long size,
                       DateTime created, DateTime modified, DateTime accessed,
                       bool archive, bool hidden, bool system, bool readOnly)
            : this(name, description, image, isBroken, created, modified, accessed, archive, hidden, system, readOnly)
        {
            this.size = size;
        }

        /// <summary>
        /// Sets everything but the size, which a directory takes from its children.
        /// </summary>
        protected AzzFile(string name, string description, AzzImage image, bool isBroken,
                          DateTime created, DateTime modified, DateTime accessed,
                          bool archive, bool hidden, bool system, bool readOnly)
        {
            // An empty name is accepted; only null is rejected.
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            this.name = name;
            this.description = string.IsNullOrEmpty(description) ? null : description;
            this.image = image;
            this.isBroken = isBroken;
            this.createdDate = created;
            this.lastModifiedDate = modified;
            this.lastAccessedDate = accessed;
            this.archiveFlag = archive;
            this.hiddenFlag = hidden;
            this.systemFlag = system;
            this.readOnlyFlag = readOnly;
        }
    }
}
