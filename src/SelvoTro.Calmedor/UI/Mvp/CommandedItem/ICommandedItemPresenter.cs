/*
 * A presenter for an item bound to a command, which receives click notifications and mouse enter
 * and leave notifications.
 */
using SelvoTro.Calmedor.UI.Commands;
using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.Mvp.CommandedItem
{
    public interface ICommandedItemPresenter : IPresenter
    {
        ICommand Command { get; set; }
        void Clicked();
        void MouseEntered();
        void MouseLeft();
    }
}
