using System;
using System.Threading;

namespace SelvoTro.Calmedor.Services
{
    /// <summary>
    /// Runs actions synchronously on the thread of SynchronizationContext, or at once when there is
    /// no context or the caller is already on that thread.
    /// </summary>
    internal class UiDispatcher : IUiDispatcher
    {
        public SynchronizationContext SynchronizationContext { get; set; }

        public void Dispatch(Action action)
        {
            if (action == null)
                throw new ArgumentNullException("action");

            Dispatch(state => action(), null);
        }

        public void Dispatch(Action<object> action, object param)
        {
            if (action == null)
                throw new ArgumentNullException("action");

            SynchronizationContext context = SynchronizationContext;
            if (context == null || context == SynchronizationContext.Current)
                action(param);
            else
                context.Send(state => action(state), param);
        }
    }
}
