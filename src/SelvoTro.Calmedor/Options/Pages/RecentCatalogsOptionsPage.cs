/*
 * Options page placed at "/catalogs/recent", with its title, description and entry text taken from
 * resources. Its panel controller is created through IGuiCreator when the page is constructed.
 * TocPath splits the path into "catalogs" then "recent", and CreateTocItem answers only for the
 * second.
 */
using System;
using SelvoTro.Calmedor.Options.TreeModel;
using SelvoTro.Calmedor.Properties;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Controllers;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Presenters;

namespace SelvoTro.Calmedor.Options.Pages
{
    /// <summary>
    /// Options page for the length of the recent catalogs list; it sits under the catalogs page.
    /// </summary>
    internal class RecentCatalogsOptionsPage : IOptionsPage
    {
        private readonly IRecentCatalogsOptionsPanelController controller;

        public string Title
        {
            get { return OptionsResources.RecentCatalogsOptions_Title; }
        }

        public string Description
        {
            get { return OptionsResources.RecentCatalogsOptions_Description; }
        }

        public string TocPath
        {
            get { return "/catalogs/recent"; }
        }

        public IOptionsPageController Controller
        {
            get { return controller; }
        }

        public RecentCatalogsOptionsPage(IGuiCreator guiCreator)
        {
            // Without this check a null would fail on the next line with a NullReferenceException;
            // here it fails with an ArgumentNullException that names the parameter.
            if (guiCreator == null) throw new ArgumentNullException("guiCreator");

            controller = guiCreator.CreateGui<IRecentCatalogsOptionsPanelView, RecentCatalogsOptionsPanelPresenter, IRecentCatalogsOptionsPanelController>();
        }

        public TocItem CreateTocItem(string tocItemId)
        {
            switch (tocItemId)
            {
                case "recent":
                    // The id passed to TocItem matches the last TocPath segment. An empty id would
                    // make TocItem throw.
                    return new TocItem("recent") { Text = OptionsResources.RecentCatalogsOptions_TocText, Icon = Resources.open };

                default:
                    return null;
            }
        }
    }
}
