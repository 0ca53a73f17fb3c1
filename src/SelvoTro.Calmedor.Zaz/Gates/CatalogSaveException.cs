using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Zaz.Properties;

namespace SelvoTro.Calmedor.Zaz.Gates
{
    /// <summary>
    /// Holds information about an exception that occured when trying to save the catalog of objects to file system.
    /// </summary>
    [Serializable]
    public class CatalogSaveException : GateException
    {
        /// <summary>
        /// Used as a composite format with the location as argument 0, and a null location formats
        /// as empty. If the resource text has no placeholder, the location is left out. A
        /// placeholder above {0} makes string.Format throw FormatException while the exception is
        /// being constructed.
        /// </summary>
        private static readonly string DefaultMessage = GatesResources.Error_CatalogSave;

        /// <summary>
        /// Creates a CatalogSaveException object that will hold the default error message.
        /// </summary>
        /// <param name="location">The location for which the save failed.</param>
        public CatalogSaveException(string location)
            : base(string.Format(DefaultMessage, location))
        {
        }

        /// <summary>
        /// Creates a CatalogSaveException object that will hold the default error message and the specified inner exception.
        /// </summary>
        /// <param name="location">The location for which the save failed.</param>
        /// <param name="innerException">The exception that originally occured, that was wrapped by this CatalogSaveException object.</param>
        public CatalogSaveException(string location, Exception innerException)
            : base(string.Format(DefaultMessage, location), innerException)
        {
        }

        /// <summary>
        /// Constructs a CatalogSaveException object from serialized data.
        /// </summary>
        /// <param name="info">The information object used for serialization.</param>
        /// <param name="context">The context object used for serialization.</param>
        public CatalogSaveException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
