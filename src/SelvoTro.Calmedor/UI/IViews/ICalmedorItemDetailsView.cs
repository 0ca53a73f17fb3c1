/*
 * Write-only contract through which CalmedorItemDetailsPresenter sets an item's description, image
 * and background image, and whether the image panel is visible.
 */
using System.Drawing;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface ICalmedorItemDetailsView : IView<CalmedorItemDetailsPresenter>
    {
        bool ImagePanelVisible { set; }

        string ItemDescription { set; }

        Image ItemImage { set; }

        Image BackgroundItemImage { set; }
    }
}
