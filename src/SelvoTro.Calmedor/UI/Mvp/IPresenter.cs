/*
 * Links a presenter to its view. The generic form hides View with a property of the typed view.
 */
namespace SelvoTro.Calmedor.UI.Mvp
{
    public interface IPresenter
    {
        IView View { get; set; }
    }

    public interface IPresenter<TView> : IPresenter where TView : class, IView
    {
        new TView View { get; set; }
    }
}
