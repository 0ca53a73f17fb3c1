/*
 * Runs the properties dialog of an open catalog. The Catalog setter copies the catalog's values,
 * plus its box's gate and location, into the view. OK checks the edited name against other open
 * catalogs, then writes back only the fields that changed. The setter must run after the view is
 * assigned and before OK, since it writes to the view and OK reads the stored box.
 */
using System;
using SelvoTro.Calmedor.Catalogs;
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
    /// Shows a catalog's name, description and image for editing, with its disk count, size,
    /// gate and location. OK writes the edits to the catalog.
    /// </summary>
    internal class CatalogPropertiesPresenter : WindowPresenterBase<ICatalogPropertiesView>, ICatalogPropertiesController
    {
        private readonly IOpenedCatalogs openedCatalogs;
        /// <summary>
        /// Set by Catalog; OK reads the catalog through it and compares it with the box found by
        /// name.
        /// </summary>
        private CatalogBox catalogBox;

        public CatalogPropertiesPresenter(IMessagesService messagesService, IOpenedCatalogs openedCatalogs)
            : base(messagesService)
        {
            if (openedCatalogs == null)
                throw new ArgumentNullException("openedCatalogs");

            this.openedCatalogs = openedCatalogs;
        }

        public CatalogBox Catalog
        {
            set
            {
                catalogBox = value;

                AzzCatalog catalog = value.Catalog;
                view.ItemName = catalog.Name;
                view.ItemDescription = catalog.Description;
                view.ItemImage = catalog.Image;
                view.DiskCount = catalog.DiskCount.ToString();
                view.TotalSize = DataSize.AutoConvert(new DataSize(catalog.TotalUsedSpace)).ToString();
                // Gate and location may be null, as for a catalog made by the creator dialog,
                // which has neither; the view then gets an empty string.
                view.GateName = value.Gate == null ? string.Empty : value.Gate.Name;
                view.LocationName = value.Location == null ? string.Empty : value.Location.LocationName;
            }
        }

        public void OkButtonClicked()
        {
            try
            {
                AzzCatalog catalog = catalogBox.Catalog;
                string name = view.ItemName.Trim();
                if (name.Length == 0)
                {
                    messagesService.DisplayErrorMessage(Resources.PropertiesWindow_Error_NameEmpty);
                    return;
                }

                CatalogBox sameName = openedCatalogs.GetCatalogBox(name);
                // Finding this catalog's own box is allowed, so OK with an unchanged name reports
                // no clash.
                if (sameName != null && sameName != catalogBox)
                {
                    messagesService.DisplayErrorMessage(string.Format(Resources.CatalogCreatorWindow_Error_NameExists, name));
                    return;
                }

                // Each field is assigned only when it differs, so OK on an untouched dialog writes
                // nothing to the catalog.
                if (catalog.Name != name)
                    catalog.Name = name;
                // The item keeps an empty description as null, the view as an empty string.
                if ((catalog.Description ?? string.Empty) != view.ItemDescription)
                    catalog.Description = view.ItemDescription;
                if (catalog.Image != view.ItemImage)
                    catalog.Image = view.ItemImage;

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
