/*
 * Gets version information for the application with the given name.
 */
namespace SelvoTro.Calmedor.Versioning
{
    public interface IVersionInformationProvider
    {
        VersionInformation GetVersionInformation(string applicationName);
    }
}
