using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Zaz.Properties;

namespace SelvoTro.Calmedor.Zaz.Serialization
{
    /// <summary>
    /// Is the base exception for errors that can occur when using the AzzSerializer.
    /// </summary>
    [Serializable]
    public class AzzSerializerException : ZazException
    {
        /// <summary>
        /// Default message for the constructors that take no message. The type is marked
        /// Serializable and has the serialization constructor, so its message and inner exception
        /// survive serialization.
        /// </summary>
        private static readonly string DefaultMessage = XmlSerializerResources.InternalError_UnknownError;

        /// <summary>
        /// Initializes a new instance of the AzzSerializerException class.
        /// </summary>
        public AzzSerializerException()
            : base (DefaultMessage)
        {}

        /// <summary>
        /// Initializes a new instance of the AzzSerializerException class, with the specifed message.
        /// </summary>
        /// <param name="message">The message.</param>
        public AzzSerializerException(string message)
            : base (message)
        {}

        /// <summary>
        /// Initializes a new instance of the AzzSerializerException class, with the specifed innerException.
        /// </summary>
        /// <param name="innerException">The exception that caused this error.</param>
        public AzzSerializerException(Exception innerException)
            : base (DefaultMessage, innerException)
        {}

        /// <summary>
        /// Initializes a new instance of the AzzSerializerException class, with the specified message and inner exception.
        /// The exception was thrown by the other exception. 
        /// </summary>
        public AzzSerializerException(string message, Exception innerException)
            : base(message, innerException)
        { }


        /// <summary>
        /// Initializes a new instance of the AzzSerializerException class, with serialized data.
        /// </summary>
        public AzzSerializerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
