/*
 * Options page at the top-level path "/update", with its strings taken from resources. When the
 * page is built, its panel controller is created through IGuiCreator from the update view,
 * presenter and controller types. CreateTocItem yields the entry with id "update" and the update
 * icon.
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
    /// Options page for the check for a new version.
    /// </summary>
    internal class UpdateOptionsPage : IOptionsPage
    {
        private readonly IUpdateOptionsPanelController controller;

        public string Title
        {
            get { return OptionsResources.UpdateOptions_Title; }
        }

        public string Description
        {
            get { return OptionsResources.UpdateOptions_Description; }
        }

        public string TocPath
        {
            get { return "/update"; }
        }

        public IOptionsPageController Controller
        {
            get { return controller; }
        }

        public UpdateOptionsPage(IGuiCreator guiCreator)
        {
            if (guiCreator == null) throw new ArgumentNullException("guiCreator");

            // Only this call ties the page to its panel. The field holds the panel's own
            // controller interface, and Controller returns it widened to IOptionsPageController.
            controller = guiCreator.CreateGui<IUpdateOptionsPanelView, UpdateOptionsPanelPresenter, IUpdateOptionsPanelController>();
        }

        public TocItem CreateTocItem(string tocItemId)
        {
            switch (tocItemId)
            {
                case "update":
                    return new TocItem("update") { Text = OptionsResources.UpdateOptions_TocText, Icon = Resources.update };

                default:
                    // An unknown id gives null rather than an exception.
                    return null;
            }
        }
    }
}
