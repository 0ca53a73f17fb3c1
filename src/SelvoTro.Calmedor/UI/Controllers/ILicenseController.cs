using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.Controllers
{
    internal interface ILicenseController : IWindowController
    {
        /// <summary>
        /// Shows the window modally; returns when it closes.
        /// </summary>
        void ShowDialogView();
    }
}
