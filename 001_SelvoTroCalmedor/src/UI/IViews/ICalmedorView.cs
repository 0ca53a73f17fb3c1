using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.IViews
{
    /// <summary>
    /// The main window.
    /// </summary>
    public interface ICalmedorView : IWindowView
    {
    }
}
