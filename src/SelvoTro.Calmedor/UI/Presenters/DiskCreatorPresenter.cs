/*
 * Drives a four-page wizard held in an array, with every page sharing one WizardDataBag; the
 * presenter tracks the current index and puts each page's view into the window. Next validates the
 * current page and saves it to the bag before moving on. Back saves without validating, and every
 * page reloads from the bag when shown, so entries survive going back and forth. The last page is
 * the scan page. There Back is off, Next closes the window and is enabled only after
 * ScanCompleted, and closing the window stops a busy scan.
 */
using System;
using SelvoTro.Calmedor.CatalogCreatorWizard;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// The disk creator wizard: parent catalog, folder or drive, name and description, then the
    /// scan, which adds the disk. The pages share one data bag.
    /// </summary>
    internal class DiskCreatorPresenter : WindowPresenterBase<IDiskCreatorView>
    {
        private readonly IGuiCreator guiCreator;
        private IWizardPageController[] pages;
        /// <summary>
        /// Kept apart from the array so the scan page can be recognised by reference and its event
        /// and busy state reached.
        /// </summary>
        private IReadDiskPageController readDiskPage;
        /// <summary>
        /// Back and Next do not check bounds themselves; the buttons' enabled state keeps the index
        /// inside the array.
        /// </summary>
        private int pageIndex;
        /// <summary>
        /// Set by ScanCompleted and never cleared, so Next stays enabled on the scan page
        /// afterwards.
        /// </summary>
        private bool scanCompleted;

        public DiskCreatorPresenter(IMessagesService messagesService, IGuiCreator guiCreator)
            : base(messagesService)
        {
            if (guiCreator == null)
                throw new ArgumentNullException("guiCreator");

            this.guiCreator = guiCreator;
        }

        protected override void OnViewAssigned(EventArgs e)
        {
            readDiskPage = guiCreator.CreateGui<IReadDiskPanelView, ReadDiskPanelPresenter, IReadDiskPageController>();
            readDiskPage.ScanCompleted += HandleScanCompleted;

            pages = new IWizardPageController[]
                    {
                        guiCreator.CreateGui<IParentCatalogPanelView, ParentCatalogPanelPresenter, IWizardPageController<WizardDataBag>>(),
                        guiCreator.CreateGui<IDiskContentPanelView, DiskContentPanelPresenter, IWizardPageController<WizardDataBag>>(),
                        guiCreator.CreateGui<IDiskNamePanelView, DiskNamePanelPresenter, IWizardPageController<WizardDataBag>>(),
                        readDiskPage
                    };

            // The one shared bag is how each page sees what earlier pages saved.
            var dataBag = new WizardDataBag();
            foreach (IWizardPageController page in pages)
                page.DataBag = dataBag;

            ShowPage(0);

            base.OnViewAssigned(e);
        }

        private void ShowPage(int index)
        {
            pageIndex = index;
            // The page's view goes into the window and the buttons are set before
            // DisplayDataFromBag fills the page.
            view.PageView = pages[index].View;
            RefreshButtons();
            pages[index].DisplayDataFromBag();
        }

        private void RefreshButtons()
        {
            bool onScanPage = pages[pageIndex] == readDiskPage;
            // Example: Back is off on page 0, on for pages 1 and 2, and off again on page 3, the
            // scan page, where Next stays off until the scan completes.
            view.BackEnabled = pageIndex > 0 && !onScanPage;
            view.IsLastPage = onScanPage;
            view.NextEnabled = !onScanPage || scanCompleted;
        }

        public void NextButtonClicked()
        {
            try
            {
                // On the scan page Next acts as finish and only closes; nothing is validated or
                // saved there.
                if (pages[pageIndex] == readDiskPage)
                {
                    view.CloseView();
                    return;
                }

                IWizardPageController page = pages[pageIndex];
                try
                {
                    if (!page.ValidateUserData())
                        return;
                }
                catch (CalmedorException exception)
                {
                    // A CalmedorException is shown as a plain message to the user; any other
                    // exception falls to the outer catch and is shown as an error.
                    messagesService.DisplayErrorMessage(exception.Message);
                    return;
                }

                page.SaveDataToBag();
                ShowPage(pageIndex + 1);
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void BackButtonClicked()
        {
            try
            {
                pages[pageIndex].SaveDataToBag();
                ShowPage(pageIndex - 1);
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void CancelButtonClicked()
        {
            view.CloseView();
        }

        /// <summary>
        /// A running scan is stopped before the window closes.
        /// </summary>
        public void ViewClosing()
        {
            try
            {
                // Only a busy scan is stopped; an error here is shown, and since the method
                // returns nothing it cannot keep the window open.
                if (readDiskPage.IsBusy)
                    readDiskPage.StopAnyAction();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        private void HandleScanCompleted(object sender, EventArgs e)
        {
            scanCompleted = true;
            RefreshButtons();
        }
    }
}
