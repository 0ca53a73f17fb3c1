using System;
using System.Runtime.Serialization;

namespace SelvoTro.Zaz.Gates
{
    /// <summary>
    /// It is the base exception of errors that may occurde in any Calmedor gate.
    /// </summary>
    public class GateException : ZazException
    {
        /// <summary>
        /// Default message used by the parameterless constructor. FileGate.LoadCatalog wraps any
        /// load failure in this type and keeps the cause as the inner exception. Exceptions from
        /// FileGate.SaveCatalog reach the caller as thrown.
        /// </summary>
        private const string MESSAGE = "Internal error in an Calmedor Gate.";

        /// <summary>
        /// Initializes a new instance of the GateException class.
        /// </summary>
        public GateException()
            : base(MESSAGE)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GateException class, with the specified message.
        /// </summary>
        public GateException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GateException class, with the specified message and inner exception.
        /// The error occurred in the inner exception.
        /// </summary>
        public GateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the GateException class, with serialized data.
        /// </summary>
        public GateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
