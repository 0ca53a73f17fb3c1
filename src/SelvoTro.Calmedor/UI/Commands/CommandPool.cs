using Ninject;

namespace SelvoTro.Calmedor.UI.Commands
{
    /// <summary>
    /// Commands are resolved from the Ninject kernel, where each is bound once, so every caller
    /// gets the same instance of a command type.
    /// </summary>
    internal class CommandPool : ICommandPool
    {
        private readonly IKernel kernel;

        public CommandPool(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public T Get<T>() where T : ICommand
        {
            return kernel.Get<T>();
        }
    }
}
