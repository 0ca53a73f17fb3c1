/*
 * Holds the main window's view so that services such as MessagesService can give their dialogs an
 * owner.
 */
using SelvoTro.Calmedor.UI.IViews;

namespace SelvoTro.Calmedor.Services
{
    internal class MainWindowService : IMainWindowService
    {
        public ICalmedorView MainView
        {
            get;
            set;
        }
    }
}
