/*
 * Marker type for the save-as command, which CommandPool.Get resolves by type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface ICatalogSaveAsCommand : ICommand
    {
    }
}
