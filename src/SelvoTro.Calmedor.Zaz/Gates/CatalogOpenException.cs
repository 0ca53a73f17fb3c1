/*
 * Gate exception whose message is built by inserting a location into a format text from the gate
 * resources.
 */
using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Zaz.Properties;

namespace SelvoTro.Calmedor.Zaz.Gates
{
    [Serializable]
    public class CatalogOpenException : GateException
    {
        /// <summary>
        /// Format text read once per type and filled with the location by the first two
        /// constructors.
        /// </summary>
        private static readonly string DefaultMessage = GatesResources.Error_CatalogOpen;

        #region Constructors

        public CatalogOpenException(string location)
            : base(string.Format(DefaultMessage, location))
        {
        }

        public CatalogOpenException(string location, Exception innerException)
            : base(string.Format(DefaultMessage, location), innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor; the message comes from the stored data, not the format
        /// text.
        /// </summary>
        public CatalogOpenException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
