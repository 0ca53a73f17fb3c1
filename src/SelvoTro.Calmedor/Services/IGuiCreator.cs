/*
 * Builds MVP pieces: a view and presenter pair typed by a controller interface, a window pair with
 * an optional parent view, or a lone view or presenter.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.Services
{
    public interface IGuiCreator
    {
        /// <summary>
        /// TPresenter must implement TController, which is the type handed back to the caller.
        /// </summary>
        TController CreateGui<TView, TPresenter, TController>()
            where TView : class, IView<TPresenter>
            where TPresenter : class, IPresenter<TView>, TController;

        /// <summary>
        /// parentView defaults to null, so callers may leave it out.
        /// </summary>
        TController CreateWindow<TView, TPresenter, TController>(IWindowView parentView = null)
            where TView : class, IWindowView<TPresenter>
            where TPresenter : class, IWindowPresenter<TView>, TController;

        T CreateView<T>() where T : IView;
        T CreatePresenter<T>() where T : IPresenter;
    }
}
