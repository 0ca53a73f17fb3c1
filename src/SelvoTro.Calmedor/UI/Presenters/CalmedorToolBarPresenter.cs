/*
 * Connects each toolbar button view to its command. When the view is assigned, eight command and
 * button-view pairs are taken from the command pool and from the view's getters. For each pair, a
 * new commanded-item presenter is created through the presenters creator and given both the
 * command and the view. The presenter holds no other state besides its two injected services, and
 * the constructor rejects either one being null.
 */
using System;
using SelvoTro.Calmedor.Services;
using SelvoTro.Calmedor.UI.Bubbles;
using SelvoTro.Calmedor.UI.Commands;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Mvp.CommandedItem;

namespace SelvoTro.Calmedor.UI.Presenters
{
    internal class CalmedorToolBarPresenter : PresenterBase<ICalmedorToolBarView>
    {
        private readonly IPresentersCreator presentersCreator;
        private readonly ICommandPool commandPool;

        public CalmedorToolBarPresenter(IPresentersCreator presentersCreator, ICommandPool commandPool)
        {
            if (presentersCreator == null) throw new ArgumentNullException("presentersCreator");
            if (commandPool == null) throw new ArgumentNullException("commandPool");

            this.presentersCreator = presentersCreator;
            this.commandPool = commandPool;
        }

        /// <summary>
        /// Runs only once a view exists, because every button view is fetched from it. The base
        /// call comes last, after every button already has its presenter.
        /// </summary>
        protected override void OnViewAssigned(EventArgs e)
        {
            CreateAndConfigurePresenter(commandPool.Get<IWindowOpenerCommand<CatalogCreatorWindowBubble>>(), view.GetCatalogCreatorView());
            CreateAndConfigurePresenter(commandPool.Get<ICatalogOpenCommand>(), view.GetCatalogOpenerView());
            CreateAndConfigurePresenter(commandPool.Get<ICatalogSaveCommand>(), view.GetCatalogSaverView());
            CreateAndConfigurePresenter(commandPool.Get<ICatalogSaveAllCommand>(), view.GetCatalogSaverAllView());
            CreateAndConfigurePresenter(commandPool.Get<IWindowOpenerCommand<SearchWindowBubble>>(), view.GetSearchOpenerView());
            CreateAndConfigurePresenter(commandPool.Get<IWindowOpenerCommand<DiskCreatorWindowBubble>>(), view.GetDiskCreatorOpenerView());
            CreateAndConfigurePresenter(commandPool.Get<IWindowOpenerCommand<OptionsWindowBubble>>(), view.GetOptionsOpenerView());
            CreateAndConfigurePresenter(commandPool.Get<IWindowOpenerCommand<AboutWindowBubble>>(), view.GetAboutOpenerView());

            base.OnViewAssigned(e);
        }

        /// <summary>
        /// The created presenter is not stored in a field here; each call makes a separate
        /// presenter for one button.
        /// </summary>
        private void CreateAndConfigurePresenter(ICommand command, ICommandedItemView toolButtonView)
        {
            ICommandedItemPresenter presenter = presentersCreator.CreatePresenter<CommandedItemPresenter<ICommandedItemView>>();

            // Command is assigned before View, so the presenter already has its command when the
            // button view is attached to it.
            presenter.Command = command;
            presenter.View = toolButtonView;
        }
    }
}
