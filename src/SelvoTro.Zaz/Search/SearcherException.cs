using System;
using System.Runtime.Serialization;

namespace SelvoTro.Zaz.Search
{
    /// <summary>
    /// Represents exception throw by the Searcher component.
    /// </summary>
    public class SearcherException : ZazException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SearcherException"/> class.
        /// </summary>
        public SearcherException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearcherException"/> class with
        /// a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public SearcherException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearcherException"/> class with
        /// a specified error message and a reference to the inner exception that
        /// is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public SearcherException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SearcherException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The **SerializationInfo** that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The **StreamingContext** that contains contextual information about the source or destination.</param>
        public SearcherException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
