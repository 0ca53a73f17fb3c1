using Ninject;
using SelvoTro.Calmedor.ApplicationLoading.Tasks;

namespace SelvoTro.Calmedor.ApplicationLoading
{
    /// <summary>
    /// Tasks are resolved from the Ninject kernel, so their constructor dependencies come from its
    /// bindings.
    /// </summary>
    internal class TasksCreator : ITasksCreator
    {
        private readonly IKernel kernel;

        public TasksCreator(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public T Create<T>() where T : ILoaderTask
        {
            return kernel.Get<T>();
        }
    }
}
