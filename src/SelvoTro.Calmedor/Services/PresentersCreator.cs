/*
 * Resolves presenters from the Ninject kernel, so each one gets its constructor dependencies from
 * the kernel's bindings.
 */
using SelvoTro.Calmedor.UI.Mvp;
using Ninject;

namespace SelvoTro.Calmedor.Services
{
    internal class PresentersCreator : IPresentersCreator
    {
        private readonly IKernel kernel;

        public PresentersCreator(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public T CreatePresenter<T>() where T : IPresenter
        {
            return kernel.Get<T>();
        }
    }
}
