using System;

namespace SelvoTro.Zaz
{
    /// <summary>
    /// Represents a file object inside a catalog.
    /// </summary>
    public class AzzFile
    {
        /// <summary>
        /// Fields are protected so the directory subclass can read them directly, as FullName does.
        /// </summary>
        protected string name;
        protected string description;
        protected AzzDirectory parent;
        protected long size;
        protected DateTime createdDate;
        protected DateTime lastModifiedDate;
        protected DateTime lastAccessedDate;
        protected bool archiveFlag;
        protected bool hiddenFlag;
        protected bool systemFlag;
        protected bool readOnlyFlag;

        /// <summary>
        /// Gets the name of the current file.
        /// </summary>
        public string Name
        {
            // Read-only and never null, because the constructor rejects null.
            get { return name; }
        }

        /// <summary>
        /// Gets or sets the description of the current file.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Gets or sets the parent directory of the current file.
        /// </summary>
        public AzzDirectory Parent
        {
            get { return parent; }
            set { parent = value; }
        }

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
        public string FullName
        {
            get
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
        }

        /// <summary>
        /// Initializes a new instance of the <b>AzzFile</b> class.
        /// </summary>
        /// <param name="name">The name of the file. Can't be null.</param>
        public AzzFile(string name)
        {
            // An empty name is accepted; only null is rejected.
            if (name == null)
            {
                throw new ArgumentNullException(@"name");
            }

            this.name = name;
        }
    }
}
