/*
 * Declares a settable save-or-load directory and lookups for the application location and the
 * gates and catalogs directories.
 */
namespace SelvoTro.Calmedor.Services
{
    public interface ICalmedorDirectoriesService
    {
        string DirectoryForSaveOrLoad { get; set; }

        string GetApplicationLocation();

        string GetGatesDirectoryPath(bool createIfDoesNotExist = true);

        string GetCatalogsDirectoryPath(bool createIfDoesNotExist = true);
    }
}
