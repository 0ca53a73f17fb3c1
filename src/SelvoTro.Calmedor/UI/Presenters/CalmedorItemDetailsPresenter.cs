/*
 * Shows the description and image of the service's selected item and refreshes them when the
 * selection changes or when the item itself raises Changed. Only the displayed item stays
 * subscribed to Changed, because the handler detaches from the old item before attaching to the
 * new one. ViewLoaded must run first, since it hides the image panel and makes the subscription to
 * the service.
 */
using System;
using System.Drawing;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.Zaz.CatalogModel;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class CalmedorItemDetailsPresenter : PresenterBase<ICalmedorItemDetailsView>
    {
        private readonly ICurrentItemService currentItemService;
        private AzzItemBase currentItem;

        public CalmedorItemDetailsPresenter(ICurrentItemService currentItemService)
        {
            if (currentItemService == null)
                throw new ArgumentNullException("currentItemService");

            this.currentItemService = currentItemService;
        }

        public void ViewLoaded()
        {
            view.ImagePanelVisible = false;
            currentItemService.CurrentCalmedorItemChanged += HandleCurrentCalmedorItemChanged;
        }

        private void HandleCurrentCalmedorItemChanged(object sender, EventArgs e)
        {
            // Detaching first keeps a previously shown item from refreshing this view after the
            // selection has moved on.
            if (currentItem != null)
                currentItem.Changed -= HandleCurrentItemModified;

            currentItem = currentItemService.SelectedItem;

            if (currentItem != null)
                currentItem.Changed += HandleCurrentItemModified;

            RefreshDisplayedData();
        }

        private void HandleCurrentItemModified(object sender, EventArgs e)
        {
            RefreshDisplayedData();
        }

        private void RefreshDisplayedData()
        {
            RefreshDescription();
            RefreshImage();
        }

        private void RefreshDescription()
        {
            // With no selection the description is shown as an empty string.
            view.ItemDescription = currentItem == null ? string.Empty : currentItem.Description;
        }

        /// <summary>
        /// Order of preference: the thumbnail of an AzzFile, then the item's own Image, then the
        /// cleared and hidden panel.
        /// </summary>
        private void RefreshImage()
        {
            if (currentItem == null)
            {
                ClearAndHideTheImagePanel();
                return;
            }
            
            // Compares the exact type, so an item of a type derived from AzzFile skips the
            // thumbnail and falls through to the Image check.
            if (currentItem.GetType() == typeof (AzzFile))
            {
                var item = (AzzFile) currentItem;
                if (item.Info != null && item.Info.Thumbnail != null)
                {
                    DisplayImageInPanel(item.Info.Thumbnail);
                    return;
                }
            }
            
            // Reached by any non-file item and by a file that has no Info or no Thumbnail.
            if (currentItem.Image != null)
            {
                DisplayImageInPanel(currentItem.Image.ToImage());
                return;
            }

            ClearAndHideTheImagePanel();
        }

        private void DisplayImageInPanel(Image image)
        {
            view.ItemImage = image;
            view.BackgroundItemImage = null;
            view.ImagePanelVisible = true;
        }

        private void ClearAndHideTheImagePanel()
        {
            view.ItemImage = null;
            view.BackgroundItemImage = Resources.no_image;
            view.ImagePanelVisible = false;
        }
    }
}
