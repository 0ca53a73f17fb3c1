using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.UI.Views.Forms
{
    /// <summary>
    /// Closes the generic base so the Windows Forms designer can open the derived form.
    /// </summary>
    internal class SearchFormBase : FormBase<SearchPresenter>
    {
    }
}
