/*
 * Mirrors IPresenter: a view holds its presenter, and the generic form uses new to replace
 * Presenter with a property of the typed presenter.
 */
namespace SelvoTro.Calmedor.UI.Mvp
{
    public interface IView
    {
        IPresenter Presenter { get; set; }
    }

    public interface IView<TPresenter> : IView where TPresenter : class, IPresenter
    {
        new TPresenter Presenter { get; set; }
    }
}
