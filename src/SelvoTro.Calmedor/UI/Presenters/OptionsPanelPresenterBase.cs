/*
 * Base for options panel presenters. It fills the view from a subclass's data source, records
 * whether that load succeeded and raises DataChanged for edits. Subclasses supply the populate,
 * save and clear steps. SaveChanges has no effect until ViewWasLoaded has completed.
 */
using System;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.Mvp;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal abstract class OptionsPanelPresenterBase<TView> : PresenterBase<TView>, IOptionsPageController<TView> where TView : class, IView
    {
        /// <summary>
        /// True only while ViewWasLoaded is populating the view; subclasses check it to ignore
        /// change notifications caused by the load.
        /// </summary>
        protected bool IsInitializing;
        private bool dataLoaded;

        IView IOptionsPageController.View
        {
            get { return View; }
        }

        #region DataChanged

        public event EventHandler DataChanged;

        protected virtual void OnDataChanged(EventArgs e)
        {
            EventHandler handler = DataChanged;
            if (handler != null)
                handler(this, e);
        }

        #endregion

        protected abstract void PopulateViewWithData();

        public void ViewWasLoaded()
        {
            try
            {
                IsInitializing = true;

                PopulateViewWithData();

                dataLoaded = true;
            }
            finally
            {
                // Reset in finally so that a failing populate does not leave change notifications
                // suppressed; in that case dataLoaded stays false.
                IsInitializing = false;
            }
        }

        public void Clear()
        {
            ClearDataFromView();
        }

        public void SaveChanges()
        {
            // A panel whose view was never loaded writes nothing, so its unfilled view values
            // cannot overwrite the stored settings.
            if (!dataLoaded)
                return;

            SaveModifiedData();
        }

        public void DiscardChanges()
        {
            // Reloads the view from the stored data, overwriting any edits shown in it.
            PopulateViewWithData();
        }

        protected abstract void SaveModifiedData();

        protected abstract void ClearDataFromView();
    }
}
