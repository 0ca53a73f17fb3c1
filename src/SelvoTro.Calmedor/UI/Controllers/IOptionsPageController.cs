using System;
using SelvoTro.Calmedor.UI.Mvp;

namespace SelvoTro.Calmedor.UI.Controllers
{
    /// <summary>
    /// One page of the options dialog: its view, its changes and their saving.
    /// </summary>
    public interface IOptionsPageController
    {
        IView View { get; }

        /// <summary>
        /// Raised when the user changes a value on the page.
        /// </summary>
        event EventHandler DataChanged;

        void SaveChanges();
    }

    public interface IOptionsPageController<TView> : IOptionsPageController where TView : class, IView
    {
    }
}
