/*
 * Marker type for the Import entry, which CommandPool.Get resolves by type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface IImportFromGateCommand : ICommand
    {
    }
}
