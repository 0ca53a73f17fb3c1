/*
 * Non-generic control base fixing the presenter type to DiskContentPanelPresenter.
 */
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.DiskCreatorWizard
{
    internal class DiskContentPanelBase : UserControlBase<DiskContentPanelPresenter>
    {
    }
}
