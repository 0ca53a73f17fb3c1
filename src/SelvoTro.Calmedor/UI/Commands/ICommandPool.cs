/*
 * Returns a command instance of the requested ICommand type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface ICommandPool
    {
        T Get<T>() where T : ICommand;
    }
}
