/*
 * Marker type for the catalog save command, which CommandPool.Get resolves by type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface ICatalogSaveCommand : ICommand
    {
    }
}
