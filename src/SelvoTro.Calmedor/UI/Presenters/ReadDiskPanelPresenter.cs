/*
 * Drives the wizard page that scans the chosen root path and adds the result as a new disk. Each
 * display shows a waiting text and image and starts an asynchronous scan, and the work continues
 * in the completion handler subscribed in the constructor. A successful scan takes its name,
 * description and dates from the bag and is added to the parent catalog through the disks manager;
 * cancellation and errors only update the page text. ScanCompleted tells listeners the scan has
 * ended, while IsBusy and StopAnyAction expose the scanner's state and cancellation.
 */
using System;
using SelvoTro.Calmedor.CatalogCreatorWizard;
using SelvoTro.Calmedor.Catalogs;
using SelvoTro.Calmedor.Catalogs.Disks;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Responds when the read disk panel from CatalogCreatorWizard form is displayed, and when the user clicks next, back, 
    /// cancel or any of the buttons from the read disk panel.
    /// </summary>
    /// <seealso cref="CatalogCreatorForm"/>
    /// <seealso cref="IReadDiskPanelView"/>
    internal class ReadDiskPanelPresenter : PresenterBase<IReadDiskPanelView>, IReadDiskPageController
    {
        private readonly DiskCreator diskCreator;
        private readonly IMessagesService messagesService;
        private readonly IDisksManager disksManager;
        private readonly IStatusService statusService;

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

        #region ScanCompleted

        /// <summary>
        /// Raised from the completion handler once the page text shows the outcome, whether the
        /// scan was cancelled, failed or succeeded.
        /// </summary>
        public event EventHandler ScanCompleted;

        public void OnScanCompleted(EventArgs e)
        {
            EventHandler handler = ScanCompleted;
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #endregion

        public ReadDiskPanelPresenter(IMessagesService messagesService,
                                      IDisksManager disksManager,
                                      IStatusService statusService,
                                      DiskCreator diskCreator)
        {
            if (messagesService == null)
                throw new ArgumentNullException("messagesService");
            if (disksManager == null)
                throw new ArgumentNullException("disksManager");
            if (statusService == null)
                throw new ArgumentNullException("statusService");
            if (diskCreator == null)
                throw new ArgumentNullException("diskCreator");

            this.messagesService = messagesService;
            this.disksManager = disksManager;
            this.statusService = statusService;
            this.diskCreator = diskCreator;

            // Results of scans started in DisplayDataFromBag arrive through this handler.
            diskCreator.ScanDiskCompleted += HandleScanDiskCompleted;
        }

        public void DisplayDataFromBag()
        {
            View.PleaseWaitText = DiskCreatorResources.ReadDiskPanel_PleaseWaitText;
            View.LoadingImageVisible = true;

            // The scan result is not returned here; it is handled in HandleScanDiskCompleted.
            diskCreator.ScanDiskAsync(DataBag.RootPath);
        }

        /// <summary>
        /// Nothing is stored here, because the scanned disk goes to the disks manager in the
        /// completion handler rather than through the bag.
        /// </summary>
        public void SaveDataToBag()
        {
        }

        private void HandleScanDiskCompleted(object sender, ScanDiskCompletedEventArgs e)
        {
            try
            {
                View.LoadingImageVisible = false;

                // Cancellation is checked before Error, so a cancelled scan shows the canceled
                // text even if an error is also set.
                if (e.Cancelled)
                {
                    View.PleaseWaitText = DiskCreatorResources.ReadDiskPanel_CanceledText;
                }
                else if (e.Error != null)
                {
                    View.PleaseWaitText = DiskCreatorResources.ReadDiskPanel_ErrorText;
                    messagesService.DisplayError(e.Error);
                }
                else
                {
                    AzzDisk disk = e.Disk;

                    // The scanned disk takes the name and description stored in the bag.
                    disk.Name = DataBag.DiskName;
                    disk.Description = DataBag.DiskDescription;
                    disk.CreatedDate = DateTime.Now;
                    // Both dates get the same instant, so a new disk has a last-updated date equal
                    // to its creation date.
                    disk.LastUpdatedDate = disk.CreatedDate;

                    CatalogBox parentCatalog = DataBag.SelectedCatalog;

                    // A null parent catalog throws, and the catch below reports it, so the disk is
                    // never added without a catalog.
                    if (parentCatalog == null)
                        throw new CalmedorException(DiskCreatorResources.ReadDiskPanel_InternalError_ParentCatalogIsNull);

                    disksManager.AddDisk(disk, parentCatalog);

                    statusService.SetTemporaryStatusText(DiskCreatorResources.StatusText_NewDiskWasCreated);

                    View.PleaseWaitText = DiskCreatorResources.ReadDiskPanel_SuccessText;
                }

                OnScanCompleted(EventArgs.Empty);
            }
            catch (Exception exception)
            {
                // Any exception while handling the result, including one from AddDisk, is shown to
                // the user instead of escaping the event handler; ScanCompleted is not raised in
                // that case.
                messagesService.DisplayError(exception);
            }
        }

        public bool ValidateUserData()
        {
            // This page has no user input to check, so validation always passes.
            return true;
        }

        public bool IsBusy
        {
            // True while the scanner reports a scan in progress.
            get { return diskCreator.IsBusy; }
        }

        public void StopAnyAction()
        {
            diskCreator.CancelScan();
        }
    }
}
