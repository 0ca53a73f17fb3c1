/*
 * Derived presenters in these files override OnViewAssigned to fill their view or wire
 * sub-presenters. They call the base last, so ViewAssigned subscribers see a finished view.
 */
using System;

namespace SelvoTro.Calmedor.UI.Mvp
{
    /// <summary>
    /// Base presenter: assigning the view also makes this presenter the view's presenter, then
    /// OnViewAssigned runs.
    /// </summary>
    public abstract class PresenterBase<TView> : IPresenter<TView> where TView : class, IView
    {
        protected TView view;

        public event EventHandler ViewAssigned;

        public TView View
        {
            get { return view; }
            set
            {
                view = value;
                if (view != null)
                    view.Presenter = this;

                // Runs also when null is assigned; CommandedItemPresenter's override checks for
                // that before touching the view.
                OnViewAssigned(EventArgs.Empty);
            }
        }

        IView IPresenter.View
        {
            get { return View; }
            // The cast uses as, so a view of another type is stored as null rather than throwing.
            set { View = value as TView; }
        }

        protected virtual void OnViewAssigned(EventArgs e)
        {
            EventHandler handler = ViewAssigned;
            if (handler != null)
                handler(this, e);
        }
    }
}
