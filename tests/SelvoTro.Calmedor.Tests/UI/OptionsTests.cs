using Ninject;
using SelvoTro.Calmedor.Config;
using SelvoTro.Calmedor.Tests.App;
using SelvoTro.Calmedor.UI.IViews;
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Presenters;
using Xunit;

namespace SelvoTro.Calmedor.Tests.UI
{
    public class OptionsTests
    {
        [Fact]
        public void SpecificCatalogsChoiceIsKeptInTheConfigurationFile()
        {
            IKernel kernel = AppKernel.Create();
            kernel.Get<ICalmedorConfiguration>().Initialize();
            var configurationManager = kernel.Get<IConfigurationManager>();
            configurationManager.CalmedorConfig.Catalogs.InitialCatalogs.Type = InitialCatalogType.None;
            var view = new InitialCatalogsView();
            var presenter = kernel.Get<InitialCatalogsOptionsPanelPresenter>();
            presenter.View = view;

            presenter.ViewWasLoaded();
            Assert.True(view.IsNoCatalogsChecked);
            view.IsNoCatalogsChecked = false;
            view.IsSpecificCatalogsChecked = true;
            presenter.SaveChanges();
            configurationManager.Save();

            var reread = AppKernel.Create().Get<ICalmedorConfiguration>();
            reread.Initialize();
            Assert.Equal(InitialCatalogType.SpecificCatalogs, reread.CalmedorConfig.Catalogs.InitialCatalogs.Type);
        }

        private class InitialCatalogsView : IInitialCatalogsOptionsPanelView
        {
            public InitialCatalogsOptionsPanelPresenter Presenter { get; set; }

            IPresenter IView.Presenter { get; set; }

            public bool IsNoCatalogsChecked { get; set; }

            public bool IsFromLastSessionChecked { get; set; }

            public bool IsSpecificCatalogsChecked { get; set; }
        }
    }
}
