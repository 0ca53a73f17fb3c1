/*
 * Marker type for the save-all command, which CommandPool.Get resolves by type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface ICatalogSaveAllCommand : ICommand
    {
    }
}
