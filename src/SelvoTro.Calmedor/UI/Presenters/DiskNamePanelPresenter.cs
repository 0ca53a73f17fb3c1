/*
 * Drives the wizard page where the user names the new disk and gives it a description. When the
 * bag has no name yet, a default is derived from the root path and the drive chosen earlier; once
 * a name is stored it is shown unchanged. Validation rejects an empty name. It asks for
 * confirmation when the selected catalog already holds a disk with the same name.
 */
using System;
using System.IO;
using System.Linq;
using SelvoTro.Calmedor.CatalogCreatorWizard;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Responds when the read disk name panel from CatalogCreatorWizard form is displayed, and when the user clicks 
    /// next, back, cancel or any of the buttons from the disk name panel.
    /// </summary>
    /// <seealso cref="CatalogCreatorForm"/>
    /// <seealso cref="IDiskNamePanelView"/>
    internal class DiskNamePanelPresenter : PresenterBase<IDiskNamePanelView>, IWizardPageController<WizardDataBag>
    {
        private readonly IMessagesService messagesService;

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

        public DiskNamePanelPresenter(IMessagesService messagesService)
        {
            if (messagesService == null)
                throw new ArgumentNullException("messagesService");

            this.messagesService = messagesService;
        }

        public void DisplayDataFromBag()
        {
            string rootPath = DataBag.RootPath;

            string diskName = string.Empty;

            // Null means no name has been saved yet; an empty string saved on an earlier visit is
            // kept and not replaced by a default.
            if (DataBag.DiskName == null)
            {
                // True only when the root path is a drive root. For example, "D:\" equals
                // Path.GetPathRoot("D:\"), whereas "D:\Photos" has the root "D:\".
                if (rootPath == Path.GetPathRoot(rootPath))
                {
                    PhysicalDrives.DriveInformation selectedDrive = DataBag.SelectedDrive;

                    // VolumeLabel is read only for a ready drive, because DriveInfo throws when
                    // the label is read from a drive that is not ready.
                    if (selectedDrive != null && selectedDrive.DriveInfo != null && selectedDrive.DriveInfo.IsReady)
                        diskName = selectedDrive.DriveInfo.VolumeLabel;
                    
                    // With no usable label the root path itself becomes the name, for example
                    // "D:\".
                    if (string.IsNullOrWhiteSpace(diskName))
                        diskName = rootPath;
                }
                else
                {
                    // For a subfolder the last path segment is used, so "D:\Photos\Trips" gives
                    // "Trips".
                    diskName = Path.GetFileName(rootPath);
                }
            }
            else
            {
                diskName = DataBag.DiskName;
            }

            View.DiskName = diskName;
            View.DiskDescription = DataBag.DiskDescription ?? string.Empty;
        }

        public void SaveDataToBag()
        {
            DataBag.DiskName = View.DiskName;
            DataBag.DiskDescription = View.DiskDescription;
        }

        public bool ValidateUserData()
        {
            string diskName = View.DiskName;
            if (diskName.Length == 0)
                throw new CalmedorException(DiskCreatorResources.Error_DiskNameNotSpecified);

            // Relies on SelectedCatalog already being set in the bag.
            CatalogBox catalog = DataBag.SelectedCatalog;
            AzzDisk[] disks = catalog.Catalog.GetDisks();
            // Names are compared with ==, an exact, case-sensitive match; a duplicate is allowed
            // if the user agrees.
            if (disks.Any(disk => diskName == disk.Name))
            {
                string message = string.Format(DiskCreatorResources.Question_AnotherDiskAlreadyExists, diskName, catalog.Catalog.Name);

                // Answering No makes validation fail by returning false instead of throwing.
                if (!messagesService.YesNoWarning(message))
                    return false;
            }

            return true;
        }
    }
}
