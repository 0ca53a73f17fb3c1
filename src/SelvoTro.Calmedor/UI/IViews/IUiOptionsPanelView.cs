/*
 * Options page view with two list display choices, alternate rows and grid lines, both of which
 * can be read and set.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IUiOptionsPanelView : IView<UiOptionsPanelPresenter>
    {
        bool IsUseAlternateRowsChecked { get; set; }

        bool IsDisplayGridLinesChecked { get; set; }
    }
}
