using System;
using System.Runtime.Serialization;

namespace SelvoTro.Zaz
{
    /// <summary>
    /// Represents the exceptions thrown by Zaz engine.
    /// </summary>
    public class ZazException : ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZazException"/> class.
        /// </summary>
        public ZazException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZazException"/> class with
        /// a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ZazException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZazException"/> class with
        /// a specified error message and a reference to the inner exception that
        /// is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public ZazException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZazException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The **SerializationInfo** that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The **StreamingContext** that contains contextual information about the source or destination.</param>
        public ZazException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
