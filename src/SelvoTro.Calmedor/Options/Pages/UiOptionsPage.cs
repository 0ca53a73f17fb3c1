/*
 * Top-level options page at "/ui". With a single path segment it supplies its own root-level
 * entry, and a TocItem "ui" without a parent gives GetPath() "/ui", which matches TocPath. Its
 * title, description and entry text come from resources, and its panel controller is created once
 * through IGuiCreator.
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
    /// Options page for the look of the main window's lists.
    /// </summary>
    internal class UiOptionsPage : IOptionsPage
    {
        private readonly IUiOptionsPanelController controller;

        public string Title
        {
            get { return OptionsResources.UIOptions_Title; }
        }

        public string Description
        {
            get { return OptionsResources.UIOptions_Description; }
        }

        public string TocPath
        {
            get { return "/ui"; }
        }

        public IOptionsPageController Controller
        {
            get { return controller; }
        }

        public UiOptionsPage(IGuiCreator guiCreator)
        {
            if (guiCreator == null) throw new ArgumentNullException("guiCreator");

            // Controller returns this instance on every read; it is never rebuilt.
            controller = guiCreator.CreateGui<IUiOptionsPanelView, UiOptionsPanelPresenter, IUiOptionsPanelController>();
        }

        public TocItem CreateTocItem(string tocItemId)
        {
            switch (tocItemId)
            {
                case "ui":
                    return new TocItem("ui") { Text = OptionsResources.UIOptions_TocText, Icon = Resources.options };

                default:
                    // Returns null for every other id, including null.
                    return null;
            }
        }
    }
}
