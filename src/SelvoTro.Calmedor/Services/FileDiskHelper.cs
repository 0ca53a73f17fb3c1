/*
 * A thin wrapper over System.IO path and directory calls.
 */
using System;
using System.IO;

namespace SelvoTro.Calmedor.Services
{
    internal class FileDiskHelper : IFileDiskHelper
    {
        public bool IsPathRooted(string path)
        {
            return Path.IsPathRooted(path);
        }

        public string CombinePaths(string calmedorDirectory, string directory)
        {
            // A rooted directory replaces the base; any other directory is appended to
            // calmedorDirectory.
            return IsPathRooted(directory) ? directory : Path.Combine(calmedorDirectory, directory);
        }

        public bool EnsureDirectorySilent(string directoryPath)
        {
            try
            {
                EnsureDirectory(directoryPath);
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as denied access or a bad path, becomes false instead of
                // propagating.
                return false;
            }
        }

        public void EnsureDirectory(string directoryPath)
        {
            // Does nothing when the folder already exists.
            Directory.CreateDirectory(directoryPath);
        }
    }
}
