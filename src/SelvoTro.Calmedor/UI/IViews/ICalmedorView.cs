using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    /// <summary>
    /// The main window and its six parts, which get their own presenters.
    /// </summary>
    internal interface ICalmedorView : IWindowView<CalmedorPresenter>
    {
        string Title { set; }

        ICalmedorMainMenuView MainMenuView { get; }

        ICalmedorToolBarView ToolBarView { get; }

        ICalmedorTreeView TreeView { get; }

        ICalmedorItemChildrenView ItemChildrenView { get; }

        ICalmedorItemDetailsView ItemDetailsView { get; }

        ICalmedorStatusBarView StatusBarView { get; }
    }
}
