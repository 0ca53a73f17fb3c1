/*
 * Identifies a store location by a file name, and treats two locations as the same when their
 * names match ignoring case under the invariant culture, with the hash kept consistent with that
 * equality.
 */
using System;

namespace SelvoTro.Calmedor.Zaz.Gates.FileGates
{
    public class FileLocation : IStoreLocation
    {
        private string fileName = string.Empty;

        public string LocationName
        {
            get { return "File on disk"; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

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
            return (obj is FileLocation) && Equals((FileLocation)obj);
        }

        public bool Equals(FileLocation fileLocation)
        {
            return fileLocation != null && string.Equals(fileLocation.fileName, fileName, StringComparison.InvariantCultureIgnoreCase);
        }

        public override int GetHashCode()
        {
            // A null name hashes like the empty string, so it shares a bucket with an empty name,
            // which Equals still tells apart.
            return fileName != null ? StringComparer.InvariantCultureIgnoreCase.GetHashCode(fileName) : string.Empty.GetHashCode();
        }
    }
}
