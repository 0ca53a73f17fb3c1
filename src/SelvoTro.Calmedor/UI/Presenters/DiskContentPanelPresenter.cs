/*
 * Drives the wizard page where the user picks a drive and a root path to read. The drive list is
 * built once, on the first display, from a WMI query of logical disks, with each disk paired with
 * a System.IO.DriveInfo for the same name. Later displays only restore the root path from the
 * shared wizard data bag. On leaving the page the root path and selected drive go back into the
 * bag, and validation requires the root path to be an existing directory.
 */
using System.IO;
using SelvoTro.Calmedor.CatalogCreatorWizard;
using SelvoTro.Calmedor.PhysicalDrives;
using SelvoTro.Calmedor.PhysicalDrives.WMI;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Responds when the read from drive panel from CatalogCreatorWizard form is displayed, and when the user clicks next, 
    /// back, cancel or any of the buttons from the read from drive panel.
    /// </summary>
    /// <seealso cref="CatalogCreatorForm"/>
    /// <seealso cref="IDiskContentPanelView"/>
    internal class DiskContentPanelPresenter : PresenterBase<IDiskContentPanelView>, IWizardPageController<WizardDataBag>
    {
        /// <summary>
        /// Set after the drive list is first loaded, so repeat visits to the page skip the WMI
        /// query.
        /// </summary>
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
            // The as cast leaves DataBag null when given anything other than a WizardDataBag.
            set { DataBag = value as WizardDataBag; }
        }

        public WizardDataBag DataBag { get; set; }

        #endregion

        #endregion

        public void DisplayDataFromBag()
        {
            // Populate runs first, so the root path is applied after the view has its drive list.
            Populate();

            View.RootPath = DataBag.RootPath;
        }

        private void Populate()
        {
            if (populated)
                return;

            LogicalDiskInfo[] logicalDiskInfoList = WmiTools.GetLogicalDiskInfo(LogicalDiskInfoProperty.VolumeName, LogicalDiskInfoProperty.DeviceID, LogicalDiskInfoProperty.Size, LogicalDiskInfoProperty.FreeSpace, LogicalDiskInfoProperty.DriveType, LogicalDiskInfoProperty.Name);

            var drives = new DriveInformation[logicalDiskInfoList.Length];

            for (int i = 0; i < logicalDiskInfoList.Length; i++)
            {
                // The WMI Name value is used as the drive name for DriveInfo, so each entry
                // carries both the WMI details and the .NET drive view.
                System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(logicalDiskInfoList[i].Name);
                drives[i] = new DriveInformation
                {
                    DriveInfo = driveInfo,
                    LogicalDiskInfo = logicalDiskInfoList[i]
                };
            }

            View.SetDrives(drives);
            populated = true;
        }

        public void SaveDataToBag()
        {
            DataBag.RootPath = View.RootPath;
            DataBag.SelectedDrive = View.SelectedDrive;
        }

        public bool ValidateUserData()
        {
            // An invalid path raises a CalmedorException instead of returning false, so this
            // method only ever returns true.
            if (!Directory.Exists(View.RootPath))
                throw new CalmedorException(DiskCreatorResources.Error_InvalidRootPath);

            return true;
        }
    }
}
