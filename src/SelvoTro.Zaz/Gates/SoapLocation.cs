namespace SelvoTro.Zaz.Gates
{
    /// <summary>
    /// It is the location used to work with web services. 
    /// </summary>
    internal class SoapLocation : IStoreLocation
    {
        /// <summary>
        /// A fixed label for UI use; this location carries no other data.
        /// </summary>
        public string LocationName
        {
            get { return "SOAP"; }
        }
    }
}
