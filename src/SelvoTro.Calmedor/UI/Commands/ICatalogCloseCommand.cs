/*
 * Marker type for the catalog close command, which CommandPool.Get resolves by type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface ICatalogCloseCommand : ICommand
    {
    }
}
