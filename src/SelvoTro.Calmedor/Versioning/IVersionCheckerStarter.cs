/*
 * Declares one call that starts a version check.
 */
namespace SelvoTro.Calmedor.Versioning
{
    public interface IVersionCheckerStarter
    {
        void StartCheckVersion();
    }
}
