/*
 * Dispatches an action, either with no argument or with one object argument.
 */
using System;

namespace SelvoTro.Calmedor.Services
{
    public interface IUiDispatcher
    {
        void Dispatch(Action action);

        void Dispatch(Action<object> action, object param);
    }
}
