/*
 * Builds MVP view and presenter pairs from a Ninject kernel. Each view is resolved inside a
 * delegate passed to the UI dispatcher, while each presenter is resolved directly on the calling
 * thread. The presenter is then given its view and returned as the controller interface it
 * implements. CreateWindow does the same for windows and, when a parent view is passed, dispatches
 * a call that sets it as the window's parent.
 */
using SelvoTro.Calmedor.UI.Mvp;
using SelvoTro.Calmedor.UI.Mvp.Window;
using Ninject;

namespace SelvoTro.Calmedor.Services
{
    internal class GuiCreator : IGuiCreator
    {
        private readonly IKernel kernel;
        private readonly IUiDispatcher uiDispatcher;

        public GuiCreator(IKernel kernel, IUiDispatcher uiDispatcher)
        {
            this.kernel = kernel;
            this.uiDispatcher = uiDispatcher;
        }

        public TController CreateGui<TView, TPresenter, TController>()
            where TView : class, IView<TPresenter>
            where TPresenter : class, IPresenter<TView>, TController
        {
            TView view = CreateView<TView>();
            TPresenter presenter = CreatePresenter<TPresenter>();

            presenter.View = view;

            return presenter;
        }

        public TController CreateWindow<TView, TPresenter, TController>(IWindowView parentView = null)
            where TView : class, IWindowView<TPresenter>
            where TPresenter : class, IWindowPresenter<TView>, TController
        {
            TView view = CreateView<TView>();
            TPresenter presenter = CreatePresenter<TPresenter>();

            presenter.View = view;

            // The parent owns the new window, so it stays above the parent.
            if (parentView != null)
                uiDispatcher.Dispatch(() => view.SetParent(parentView));

            return presenter;
        }

        public T CreateView<T>() where T : IView
        {
            T view = default(T);

            // The local is assigned inside the dispatched delegate, so the returned value is
            // whatever it holds when Dispatch returns.
            uiDispatcher.Dispatch(() => { view = kernel.Get<T>(); });

            return view;
        }

        public T CreatePresenter<T>() where T : IPresenter
        {
            return kernel.Get<T>();
        }
    }
}
