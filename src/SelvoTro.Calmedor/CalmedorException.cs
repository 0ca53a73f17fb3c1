using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor
{
    /// <summary>
    /// CalmedorException is the general exception that the applications which use this library 
    /// should catch.
    /// </summary>
    [Serializable]
    public class CalmedorException : ApplicationException
    {
        /// <summary>
        /// Read from the resources only once, when this type is first used, in whatever culture the
        /// resource lookup resolves at that moment. Every instance built with the default message
        /// shares that text, even if the UI culture changes later. If the lookup throws, the
        /// runtime raises a TypeInitializationException and every later use of CalmedorException fails
        /// as well. The catalog exceptions keep their own private DefaultMessage fields, so they do
        /// not use this text.
        /// </summary>
        private static readonly string DefaultMessage = Resources.InternalError_UnknownError;

        /// <summary>
        /// Initializes a new instance of the CalmedorException class with default message.
        /// </summary>
        public CalmedorException() : base(DefaultMessage)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CalmedorException class with a specified error message.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error. 
        /// </param>
        public CalmedorException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CalmedorException class with a default message, and a reference 
        /// to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception. If the innerException parameter 
        /// is not a null reference, the current exception is raised in a catch block that handles 
        /// the inner exception.
        /// </param> 
        public CalmedorException(Exception innerException) : base(DefaultMessage, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CalmedorException class with a specified error message 
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        /// The error message that explains the reason for the exception. 
        /// </param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception. If the innerException parameter 
        /// is not a null reference, the current exception is raised in a catch block that handles 
        /// the inner exception.
        /// </param>
        public CalmedorException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CalmedorException class with serialized data.
        /// </summary>
        /// <param name="info">
        /// The object that holds the serialized object data. 
        /// </param>
        /// <param name="context">
        /// The contextual information about the source or destination. 
        /// </param>
        public CalmedorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
