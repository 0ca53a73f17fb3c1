/*
 * Drives the wizard page where the user chooses which opened catalog receives the new disk. The
 * first display fills the view with the opened catalogs and remembers the catalog that is current
 * at that moment as the default selection. On every display, a selection already stored in the
 * shared bag takes precedence over that default. The view's choice is written back to the bag, and
 * a choice is required.
 */
using System;
using SelvoTro.Calmedor.CatalogCreatorWizard;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Responds when the parent catalog panel from CatalogCreatorWizard form is displayed, and when the user clicks next, 
    /// back, cancel or any of the buttons from the parent catalog panel.
    /// </summary>
    /// <seealso cref="CatalogCreatorForm"/>
    /// <seealso cref="IParentCatalogPanelView"/>
    internal class ParentCatalogPanelPresenter : PresenterBase<IParentCatalogPanelView>, IWizardPageController<WizardDataBag>
    {
        private readonly IOpenedCatalogs openedCatalogs;
        private readonly ICurrentItemService currentItemService;
        /// <summary>
        /// Holds the current catalog captured during the first population; later changes of the
        /// current item do not update it.
        /// </summary>
        private CatalogBox initiallySelectedCatalog;
        private bool populated;

        #region Interface: IWizardPageController
        
        #region View

        IView IWizardPageController.View
        {
            get { return View; }
        }

        #endregion

        #region DataBag

        object IWizardPageController.DataBag
        {
            get { return DataBag; }
            set { DataBag = value as WizardDataBag; }
        }

        public WizardDataBag DataBag { get; set; }

        #endregion

        #endregion

        public ParentCatalogPanelPresenter(IOpenedCatalogs openedCatalogs,
                                           ICurrentItemService currentItemService)
        {
            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");
            if (currentItemService == null)
                throw new ArgumentNullException("currentItemService");

            this.openedCatalogs = openedCatalogs;
            this.currentItemService = currentItemService;
        }

        public void DisplayDataFromBag()
        {
            Populate();

            // On a return visit the bag holds the user's earlier pick, so it is restored instead
            // of the default; if both are null, the view shows no selection.
            View.SelectedCatalog = DataBag.SelectedCatalog ?? initiallySelectedCatalog;
        }

        private void Populate()
        {
            if (populated)
                return;

            // The catalog list is read only once per presenter, so catalogs opened later are not
            // added to it.
            View.SetCatalogs(openedCatalogs.GetCatalogBoxes());

            CatalogBox currentCatalogBox = currentItemService.CurrentCatalog;
            initiallySelectedCatalog = currentCatalogBox;
            View.SelectedCatalog = currentCatalogBox;

            populated = true;
        }

        public void SaveDataToBag()
        {
            DataBag.SelectedCatalog = View.SelectedCatalog;
        }

        public bool ValidateUserData()
        {
            CatalogBox catalogBox = View.SelectedCatalog;
            // Having no selection raises a CalmedorException instead of returning false.
            if (catalogBox == null)
                throw new CalmedorException(DiskCreatorResources.Error_ParentCatalogNotSelected);

            return true;
        }
    }
}
