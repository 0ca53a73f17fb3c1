/*
 * Specializes ChildrenMenuItem with RecentCatalogsMenuItemPresenter and adds no behaviour of its
 * own.
 */
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.MenuItems
{
    internal class RecentCatalogsMenuItem : ChildrenMenuItem<RecentCatalogsMenuItemPresenter>
    {
        public RecentCatalogsMenuItem()
        {
        }
    }
}
