/*
 * Fixes the generic user control base to the initial catalogs options presenter.
 */
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.OptionsPanels
{
    internal class InitialCatalogsOptionsPanelBase : UserControlBase<InitialCatalogsOptionsPanelPresenter>
    {
    }
}
