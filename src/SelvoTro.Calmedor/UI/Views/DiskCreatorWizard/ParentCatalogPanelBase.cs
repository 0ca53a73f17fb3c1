/*
 * Non-generic control base fixing the presenter type to ParentCatalogPanelPresenter.
 */
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    internal class ParentCatalogPanelBase : UserControlBase<ParentCatalogPanelPresenter>
    {
    }
}
