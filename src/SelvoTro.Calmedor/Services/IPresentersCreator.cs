/*
 * Creates a presenter of any requested IPresenter type.
 */
using SelvoTro.Calmedor.UI.Mvp;

namespace SelvoTro.Calmedor.Services
{
    public interface IPresentersCreator
    {
        T CreatePresenter<T>() where T : IPresenter;
    }
}
