namespace SelvoTro.Zaz.Gates.FileGates
{
    /// <summary>
    /// It is the location for a file on disk. It holds the file name.
    /// </summary>
    public class FileLocation : IStoreLocation
    {
        string fileName = string.Empty;

        public string LocationName
        {
            get { return "File on disk"; }
        }

        /// <summary>
        /// The value of the file on disk.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value;}
        }

        /// <summary>
        /// Initializes a new instance of the FileLocation class.
        /// </summary>
        /// <param name="fileName">The file name that will be stored as part of this location.</param>
        public FileLocation(string fileName)
        {
            this.fileName = fileName;
        }

        public override string ToString()
        {
            return fileName;
        }

        public override bool Equals(object obj)
        {
            // File names compare ignoring case, so "A.xml" and "a.xml" count as the same location.
            return (obj is FileLocation) && Equals((FileLocation)obj);
        }

        public bool Equals(FileLocation fileLocation)
        {
            // Expects a non-null argument whose file name is not null.
            return fileLocation.fileName.Equals(fileName, System.StringComparison.InvariantCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            // Hashes with the comparer of Equals, so equal locations hash alike; a null file name
            // hashes like an empty string.
            return fileName != null ? System.StringComparer.InvariantCultureIgnoreCase.GetHashCode(fileName) : string.Empty.GetHashCode();
        }
    }
}
