using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Zaz.Properties;

namespace SelvoTro.Calmedor.Zaz.Gates
{
    /// <summary>
    /// Holds information about an exception defined in the security gates models.
    /// </summary>
    [Serializable]
    public class GateException : ZazException
    {
        /// <summary>
        /// Read once from the gates resources when the type is first used, and distinct from
        /// ZazException's own default. The parameterless and inner-exception constructors pass this
        /// text to the base explicitly. A GateException built that way therefore carries the gates
        /// message, not the base class's unknown-error text.
        /// </summary>
        private static readonly string DefaultMessage = GatesResources.InternalError_DefaultMessage;

        /// <summary>
        /// Constructs a GateException object that will hold the default error message.
        /// </summary>
        public GateException()
            : base(DefaultMessage)
        {
        }

        /// <summary>
        /// Constructs a GateException object that will hold the specified error message.
        /// </summary>
        /// <param name="message">Error message about the exception.</param>
        public GateException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructs a GateException object that will hold the default error message and the specified inner exception.
        /// </summary>
        /// <param name="innerException">The exception that originally occured, that was wrapped by this GateException object.</param>
        public GateException(Exception innerException)
            : base(DefaultMessage, innerException)
        {
        }

        /// <summary>
        /// Constructs a GateException object that will hold the specified error message and inner exception.
        /// </summary>
        /// <param name="message">Error message about the exception.</param>
        /// <param name="innerException">The exception that originally occured, that was wrapped by this GateException object.</param>
        public GateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Constructs a GateException object from serialized data.
        /// </summary>
        /// <param name="info">The information object used for serialization.</param>
        /// <param name="context">The context object used for serialization.</param>
        public GateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
