/*
 * Defines the error raised when no default gate is available. Every constructor supplies the same
 * resource-backed message, and the serialization constructor lets instances be rebuilt from
 * serialized data.
 */
using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.UI
{
    [Serializable]
    class NoDefaultGateException : CalmedorException
    {
        public NoDefaultGateException()
            : base(DefaultMessage)
        {
        }

        public NoDefaultGateException(Exception innerException)
            : base(DefaultMessage, innerException)
        {
        }

        public NoDefaultGateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Static initializers run before any instance constructor, so the base calls above always
        /// receive this loaded message.
        /// </summary>
        private static readonly string DefaultMessage = Resources.Error_NoDefaultGate;
    }
}
