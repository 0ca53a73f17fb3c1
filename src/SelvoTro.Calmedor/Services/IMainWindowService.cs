using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.Services
{
    /// <summary>
    /// The main window, owner of the message boxes and of the other windows.
    /// </summary>
    internal interface IMainWindowService
    {
        ICalmedorView MainView { get; set; }
    }
}
