/*
 * A view whose text and enabled state can be set but not read.
 */
namespace SelvoTro.Calmedor.UI.Mvp.CommandedItem
{
    public interface ICommandedItemView : IView
    {
        string Text { set; }
        bool IsEnabled { set; }
    }
}
