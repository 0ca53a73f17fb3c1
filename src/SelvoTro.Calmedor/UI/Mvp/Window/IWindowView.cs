/*
 * A window view that also implements ISynchronizeInvoke, so calls can be marshalled onto its
 * thread. It offers show, dialog, focus, hide and close operations, with separate OK and cancel
 * closes.
 */
using System.ComponentModel;

namespace SelvoTro.Calmedor.UI.Mvp.Window
{
    public interface IWindowView : IView, ISynchronizeInvoke
    {
        /// <summary>
        /// Links this window to another window view as its parent.
        /// </summary>
        void SetParent(IWindowView parent);
        void ShowView();
        void ShowDialogView();
        void FocusView();
        void CloseView();
        void HideView();
        void CloseViewOk();
        void CloseViewCancel();
    }

    /// <summary>
    /// A window typed by its presenter.
    /// </summary>
    public interface IWindowView<TPresenter> : IWindowView, IView<TPresenter> where TPresenter : class, IPresenter
    {
    }
}
