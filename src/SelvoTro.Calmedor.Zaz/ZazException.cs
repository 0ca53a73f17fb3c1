/*
 * Base exception of the library, built on ApplicationException. Constructors given no message fall
 * back to a default read from resources, and the serialization constructor rebuilds instances from
 * serialized data.
 */
using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Zaz.Properties;

namespace SelvoTro.Calmedor.Zaz
{
    [Serializable]
    public class ZazException : ApplicationException
    {
        /// <summary>
        /// Read once from resources when the type initializes.
        /// </summary>
        private static readonly string DefaultMessage = Resources.InternalError_UnknownError;

        public ZazException()
            : base(DefaultMessage)
        {
        }

        public ZazException(string message)
            : base(message)
        {
        }

        public ZazException(Exception innerException)
            : base(DefaultMessage, innerException)
        {
        }

        public ZazException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ZazException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
