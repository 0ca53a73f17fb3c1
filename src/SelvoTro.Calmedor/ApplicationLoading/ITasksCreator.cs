/*
 * Declares a factory that creates a loader task of the requested type.
 */
using SelvoTro.Calmedor.ApplicationLoading.Tasks;

namespace SelvoTro.Calmedor.ApplicationLoading
{
    public interface ITasksCreator
    {
        T Create<T>() where T : ILoaderTask;
    }
}
