/*
 * Declares path helpers: a rooted-path test and path joining, plus two directory-ensuring calls,
 * one of which returns a bool.
 */
namespace SelvoTro.Calmedor.Services
{
    public interface IFileDiskHelper
    {
        bool IsPathRooted(string path);
        string CombinePaths(string calmedorDirectory, string directory);
        bool EnsureDirectorySilent(string directoryPath);
        void EnsureDirectory(string directoryPath);
    }
}
