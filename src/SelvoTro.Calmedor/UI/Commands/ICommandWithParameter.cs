/*
 * Adds an Execute overload with a contravariant typed parameter to ICommand.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    interface ICommandWithParameter<in T> : ICommand
    {
        void Execute(T parameter);
    }
}
