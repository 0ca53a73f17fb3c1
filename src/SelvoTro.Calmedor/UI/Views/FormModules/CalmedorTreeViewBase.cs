using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.FormModules
{
    /// <summary>
    /// Closes the generic base with CalmedorTreePresenter, so the designer can open derived controls.
    /// </summary>
    internal class CalmedorTreeViewBase : UserControlBase<CalmedorTreePresenter>
    {
    }
}
