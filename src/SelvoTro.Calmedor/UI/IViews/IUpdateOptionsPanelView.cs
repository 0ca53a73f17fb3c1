/*
 * Lets the options panel's presenter read and set whether automatic update checks are ticked.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.IViews
{
    internal interface IUpdateOptionsPanelView : IView<UpdateOptionsPanelPresenter>
    {
        bool IsAutoCheckForUpdatesChecked { get; set; }
    }
}
