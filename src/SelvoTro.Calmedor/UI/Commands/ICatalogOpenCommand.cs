/*
 * Marker type for the catalog open command, which CommandPool.Get resolves by type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface ICatalogOpenCommand : ICommand
    {
    }
}
