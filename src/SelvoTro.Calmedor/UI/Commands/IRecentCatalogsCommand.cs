/*
 * Marker type for the Recent catalogs entry, which CommandPool.Get resolves by type.
 */
namespace SelvoTro.Calmedor.UI.Commands
{
    public interface IRecentCatalogsCommand : ICommand
    {
    }
}
