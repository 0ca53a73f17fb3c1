/*
 * Marker type for the Export entry, which CommandPool.Get resolves by type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface IExportToGateCommand : ICommand
    {
    }
}
