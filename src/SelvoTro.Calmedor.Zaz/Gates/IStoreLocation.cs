/*
 * Describes a catalog's storage place by name, with equality comparison.
 */
namespace SelvoTro.Calmedor.Zaz.Gates
{
    public interface IStoreLocation
    {
        string LocationName { get; }
        bool Equals(object obj);
    }
}
