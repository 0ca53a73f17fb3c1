/*
 * Adapts a WinForms Form to the window view interface. The show, focus, hide and close calls each
 * map onto one Form method. The Ok and Cancel variants set DialogResult before closing, so a modal
 * caller sees the outcome.
 */
using System.Windows.Forms;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.Views
{
    /// <summary>
    /// Base form that gives a window a strongly typed presenter. Each form tells its presenter
    /// itself when it has closed.
    /// </summary>
    internal class FormBase<TPresenter> : Form, IWindowView<TPresenter>
        where TPresenter : class, IPresenter
    {
        public TPresenter Presenter { get; set; }

        IPresenter IView.Presenter
        {
            get { return Presenter; }
            // The explicit setter uses as, so a presenter of another type leaves Presenter null
            // instead of throwing.
            set { Presenter = value as TPresenter; }
        }

        public void SetParent(IWindowView parent)
        {
            // A parent that is not a Form clears Owner, and ShowDialogView then passes no owner to
            // ShowDialog.
            Owner = parent as Form;
        }

        public void ShowView()
        {
            Show();
        }

        public void ShowDialogView()
        {
            ShowDialog(Owner);
        }

        public void FocusView()
        {
            Activate();
        }

        public void CloseView()
        {
            Close();
        }

        public void HideView()
        {
            Hide();
        }

        public void CloseViewOk()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public void CloseViewCancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
