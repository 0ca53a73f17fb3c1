namespace SelvoTro.Zaz.Gates
{
    /// <summary>
    /// The interface that should be implemented by any location used by an Azul Gate.
    /// </summary>
    public interface IStoreLocation
    {
        /// <summary>
        /// The name of the location type. It will be used from UI parts.
        /// </summary>
        string LocationName { get; }
    }
}
