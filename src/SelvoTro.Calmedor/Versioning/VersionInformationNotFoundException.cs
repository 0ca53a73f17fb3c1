using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.Versioning
{
    /// <summary>
    /// Raised when the version document has no entry for the application.
    /// </summary>
    [Serializable]
    public class VersionInformationNotFoundException : CalmedorException
    {
        private static readonly string DefaultMessage = Resources.Error_VersionInformationNotFound;

        /// <summary>
        /// The resource text is a format string that receives the application name.
        /// </summary>
        public VersionInformationNotFoundException(string applicationName)
            : base(string.Format(DefaultMessage, applicationName))
        {
        }

        public VersionInformationNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
