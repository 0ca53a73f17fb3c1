namespace SelvoTro.Calmedor.UI.Mvp.Window
{
    /// <summary>
    /// The presenter of a window, typed by its view.
    /// </summary>
    public interface IWindowPresenter<TView> : IPresenter<TView> where TView : class, IWindowView
    {
    }
}
