using System;
using System.Linq;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp.Window;
using SelvoTro.Calmedor.Zaz.BinaryData;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    /// <summary>
    /// Shows a disk's name, description and image for editing, with its size, dates and catalog.
    /// OK writes the edits to the disk; a name that another disk of the catalog has is asked
    /// about first, as renaming in the tree does.
    /// </summary>
    internal class DiskPropertiesPresenter : WindowPresenterBase<IDiskPropertiesView>, IDiskPropertiesController
    {
        private AzzDisk disk;

        public DiskPropertiesPresenter(IMessagesService messagesService)
            : base(messagesService)
        {
        }

        public AzzDisk Disk
        {
            set
            {
                disk = value;

                view.ItemName = value.Name;
                view.ItemDescription = value.Description;
                view.ItemImage = value.Image;
                view.DiskSize = DataSize.AutoConvert(new DataSize(value.Size)).ToString();
                view.CreatedDate = value.CreatedDate.ToString();
                view.LastUpdatedDate = value.LastUpdatedDate.ToString();
                view.CatalogName = value.ParentCatalog == null ? string.Empty : value.ParentCatalog.Name;
            }
        }

        public void OkButtonClicked()
        {
            try
            {
                string name = view.ItemName.Trim();
                if (name.Length == 0)
                {
                    messagesService.DisplayErrorMessage(Resources.PropertiesWindow_Error_NameEmpty);
                    return;
                }

                AzzCatalog catalog = disk.ParentCatalog;
                if (name != disk.Name && catalog != null && catalog.Any(d => d != disk && d.Name == name))
                {
                    string message = string.Format(CalmedorTreeResources.DiskRename_SameName_Confirmation, name, catalog.Name);
                    if (!messagesService.YesNoWarning(message))
                        return;
                }

                if (disk.Name != name)
                    disk.Name = name;
                // The item keeps an empty description as null, the view as an empty string.
                if ((disk.Description ?? string.Empty) != view.ItemDescription)
                    disk.Description = view.ItemDescription;
                if (disk.Image != view.ItemImage)
                    disk.Image = view.ItemImage;

                view.CloseViewOk();
            }
            catch (Exception exception)
            {
                messagesService.DisplayError(exception);
            }
        }

        public void CancelButtonClicked()
        {
            view.CloseViewCancel();
        }
    }
}
