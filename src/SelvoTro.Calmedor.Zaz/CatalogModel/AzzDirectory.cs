using System;
using System.Collections.Generic;

namespace SelvoTro.Calmedor.Zaz.CatalogModel
{
    /// <summary>
    /// Provides the base features and data structure of a directory.
    /// </summary>
    public class AzzDirectory : AzzFile
    {
        // Integrity Members
        // ------------------------------
        private int totalFiles;
        /// <summary>
        /// These totals are refreshed only by CheckIntegrity, which the constructor runs. AddFile
        /// and AddDir leave them unchanged until it runs again.
        /// </summary>
        private int totalDirs;

        /// <summary>
        /// The total amount of files that are currently stored under this directory and it's sub-directories. Only the regular files are included.
        /// This amount does not include the directories.
        /// </summary>
        public int TotalFiles
        {
            get { return totalFiles; }
        }

        /// <summary>
        /// The total amount of sub-directories that are currently stored under this directory.
        /// </summary> 
        public int TotalDirectories
        {
            get { return totalDirs; }
        }
        // ------------------------------


        private List<AzzFile> files = new List<AzzFile>();
        private List<AzzDirectory> dirs = new List<AzzDirectory>();

        /// <summary>
        /// Initializes a new instance of the AzzDirectory class, with the specified children. Its
        /// size and totals are computed from them; either list can be null.
        /// </summary>
        /// <param name="name">The name of the folder.</param>
        public AzzDirectory(string name, string description, AzzImage image, bool isBroken,
                            DateTime created, DateTime modified, DateTime accessed,
                            bool archive, bool hidden, bool system, bool readOnly,
                            List<AzzFile> files, List<AzzDirectory> directories)
            : base(name, description, image, isBroken, created, modified, accessed, archive, hidden, system, readOnly)
        {
            if (directories != null)
                foreach (AzzDirectory directory in directories)
                    AddDir(directory);

            if (files != null)
                foreach (AzzFile file in files)
                    AddFile(file);

            CheckIntegrity();
        }

        /// <summary>
        /// The amount of files that are inside this directory.
        /// </summary>
        public int FileCount
        {
            get { return files.Count; }
        }

        /// <summary>
        /// Adds a file to this directory.
        /// </summary>
        /// <param name="file">The file to be added.</param>
        protected void AddFile(AzzFile file)
        {
            // The parent link lets GetParentDisk walk up to the root. A file added to two directories keeps
            // only the last one as parent.
            file.Parent = this;
            files.Add(file);
        }

        /// <summary>
        /// Returns an array of all the files that are inside this directory.
        /// </summary>
        /// <returns>An array of files.</returns>
        public AzzFile[] GetFiles()
        {
            // Returns a copy, so changing the array does not change this directory.
            return files.ToArray();
        }

        /// <summary>
        /// An enumerator of AzzFile that allows iteration over files located in this directory.
        /// </summary>
        /// <returns>The enumerator itself.</returns>
		public IEnumerator<AzzFile> GetFilesEnumerator()
		{
            // Unlike GetFiles, this enumerates the live list. Adding a file while enumerating
            // makes the enumerator throw InvalidOperationException.
            return files.GetEnumerator();
		}


        /// <summary>
        /// The amount of sub-directories that are inside this directory.
        /// </summary>
        public int DirectoryCount
        {
            get { return dirs.Count; }
        }

        /// <summary>
        /// Adds a directory as sub-directory.
        /// </summary>
        /// <param name="dir">The directory to be added.</param>
        protected void AddDir(AzzDirectory dir)
        {
            dir.parent = this;
            dirs.Add(dir);
        }

        /// <summary>
        /// Returns the collection of sub-directories of this directory.
        /// </summary>
        /// <returns>An array of sub-directories.</returns>
        public AzzDirectory[] GetDirectories()
        {
            return dirs.ToArray();
        }

        /// <summary>
        /// An enumerator of AzzDirectory that allows iteration over directories located in this directory.
        /// </summary>
        /// <returns>The enumerator itself.</returns>
		public IEnumerator<AzzDirectory> GetDirsEnumerator()
		{
            return dirs.GetEnumerator();
		}


        /// <summary>
        /// This method computes the totalFiles, totalDirs and size and assigns the parent for child objects.
        /// </summary>
        protected void CheckIntegrity()
        {
            // The walk is depth-first, so each child's totals are current before they are summed
            // here. Example: sub-directories holding 3 and 4 files, plus 2 files here, give
            // totalFiles 9.
            int cntTotalFiles = 0;
            int cntTotalDirs = 0;
            long cntTotalSize = 0;

            for (int i = 0; i < dirs.Count; i++)
            {
                dirs[i].parent = this;
                // This must run before the child's totals are read below, or values from its
                // previous check would be summed.
                dirs[i].CheckIntegrity();
                   
                cntTotalFiles += dirs[i].totalFiles;
                cntTotalDirs += dirs[i].totalDirs;
                cntTotalSize += dirs[i].size;
            }

            cntTotalFiles += files.Count;
            // Each direct sub-directory counts once, plus everything beneath it. Example: two
            // sub-directories that each hold one sub-directory give 1 + 1 + 2 = 4.
            cntTotalDirs += dirs.Count;
            
            for (int i = 0; i < files.Count; i++)
            {
                files[i].Parent = this;
                // File sizes are taken as stored; only directory sizes are recomputed.
                cntTotalSize += files[i].Size;
            }

            this.totalFiles = cntTotalFiles;
            this.totalDirs = cntTotalDirs;
            // Any size the directory was loaded with is overwritten by the sum of its files and
            // sub-trees.
            this.size = cntTotalSize;
        }
    }
}
