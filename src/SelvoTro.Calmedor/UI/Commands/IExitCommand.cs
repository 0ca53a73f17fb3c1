/*
 * Marker type for the exit command, which CommandPool.Get resolves by type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface IExitCommand : ICommand
    {
    }
}
