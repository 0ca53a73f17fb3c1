/*
 * Supplies the catalogs options page. Its constructor builds a view, presenter and controller
 * through the supplied GUI creator and keeps only the controller. Title, description and
 * table-of-contents text come from resource strings. The page sits at TOC path "/catalogs" and
 * yields one table-of-contents entry whose ID matches that path's final segment.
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
    internal class CatalogsOptionsPage : IOptionsPage
    {
        private readonly ICatalogsOptionsPanelController controller;

        public string Title
        {
            get { return OptionsResources.CatalogOptions_Title; }
        }

        public string Description
        {
            get { return OptionsResources.CatalogOptions_Description; }
        }

        public string TocPath
        {
            get { return "/catalogs"; }
        }

        public IOptionsPageController Controller
        {
            get { return controller; }
        }

        public CatalogsOptionsPage(IGuiCreator guiCreator)
        {
            // A null creator fails here with a named argument rather than when the controller is
            // built on the next line.
            if (guiCreator == null) throw new ArgumentNullException("guiCreator");

            controller = guiCreator.CreateGui<ICatalogsOptionsPanelView, CatalogsOptionsPanelPresenter, ICatalogsOptionsPanelController>();
        }

        public TocItem CreateTocItem(string tocItemId)
        {
            // Only the exact, case-sensitive ID "catalogs" yields an item. Any other ID, including
            // null, falls to the default branch and returns null, so this page contributes a
            // single entry.
            switch (tocItemId)
            {
                case "catalogs":
                    return new TocItem("catalogs")
                           {
                               Text = OptionsResources.CatalogOptions_TocText,
                               Icon = Resources.catalog
                           };

                default:
                    return null;
            }
        }
    }
}
