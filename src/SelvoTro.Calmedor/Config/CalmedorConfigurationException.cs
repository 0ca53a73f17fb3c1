/*
 * An exception type for configuration errors that forwards each constructor to CalmedorException,
 * supplying a resource-defined default message whenever the caller gives none.
 */
using System;
using System.Runtime.Serialization;

namespace SelvoTro.Calmedor.Config
{
    [Serializable]
    public class CalmedorConfigurationException : CalmedorException
    {
        /// <summary>
        /// Read once when the type is initialized, then shared by the parameterless and
        /// inner-exception-only constructors.
        /// </summary>
        private static readonly string DefaultMessage = Properties.Resources.InternalError_ConfigurationManager_UnknownError;

        public CalmedorConfigurationException()
            : base(DefaultMessage)
        {
        }

        public CalmedorConfigurationException(string message)
            : base(message)
        {
        }

        public CalmedorConfigurationException(Exception innerException)
            : base(DefaultMessage, innerException)
        {
        }

        public CalmedorConfigurationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor that lets this [Serializable] exception be rebuilt from
        /// serialized data.
        /// </summary>
        public CalmedorConfigurationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
