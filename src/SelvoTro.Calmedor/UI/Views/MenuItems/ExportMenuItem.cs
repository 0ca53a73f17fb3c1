using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.MenuItems
{
    /// <summary>
    /// Export menu entry whose children come from its presenter.
    /// </summary>
    internal class ExportMenuItem : ChildrenMenuItem<ExportMenuItemPresenter>
    {
    }
}
