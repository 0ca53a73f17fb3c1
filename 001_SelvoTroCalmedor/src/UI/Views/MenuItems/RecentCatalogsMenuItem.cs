using System.Windows.Forms;
using SelvoTro.Calmedor.UI.MenuItems;
using SelvoTro.Calmedor.UI.Presenters;
using ApplicationSettings = SelvoTro.Calmedor.Models.Settings.ApplicationSettings;

namespace SelvoTro.Calmedor.UI.Views.MenuItems
{
    /// <summary>
    /// This class only binds the generic base to its presenter type.
    /// </summary>
    internal class RecentCatalogsMenuItem : ChildrenMenuItem<RecentCatalogsMenuItemPresenter>
    {
        public RecentCatalogsMenuItem()
        {
        }
    }
}
