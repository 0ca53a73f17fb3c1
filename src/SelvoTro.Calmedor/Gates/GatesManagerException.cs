/*
 * Defines gate-manager exceptions: GatesManagerException derives from CalmedorException, and
 * GateNotLoadedException and GateAlreadyExistsException derive from it. Each type takes its
 * default message from GatesResources. The subclasses' overloads that take a gate name fill the
 * name into that resource text with string.Format. The overloads without a name pass the text
 * through unformatted. Serialization constructors pair with [Serializable] so instances can be
 * rebuilt from serialized data.
 */
using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.Gates
{
    [Serializable]
    public class GatesManagerException : CalmedorException
    {
        /// <summary>
        /// Read once from resources when the type is first initialized, and shared by every
        /// instance.
        /// </summary>
        private static readonly string DefaultMessage = GatesResources.InternalError_LoadedGates_UnknownError;

        public GatesManagerException() : base(DefaultMessage)
        {
        }

        public GatesManagerException(string message) : base(message)
        {
        }

        public GatesManagerException(Exception innerException) : base(DefaultMessage, innerException)
        {
        }

        public GatesManagerException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Passes serialized data straight to the base type to rebuild the exception.
        /// </summary>
        public GatesManagerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }

    [Serializable]
    public class GateNotLoadedException : GatesManagerException
    {
        // ReSharper disable ReplaceWithSingleCallToFormat
        private static readonly string DefaultMessage = GatesResources.InternalError_LoadedGates_GateNotLoaded;

        /// <summary>
        /// The default text goes out unformatted, so any gate-name placeholder in the resource
        /// stays unfilled.
        /// </summary>
        public GateNotLoadedException() : base(DefaultMessage)
        {
        }

        /// <summary>
        /// Unlike the base class, a single string here is a gate name rather than the whole
        /// message; string.Format writes a null name as empty text.
        /// </summary>
        public GateNotLoadedException(string gateName) : base(string.Format(DefaultMessage, gateName))
        {
        }

        /// <summary>
        /// Only the inner exception is given, so the default text also goes out unformatted here.
        /// </summary>
        public GateNotLoadedException(Exception innerException) : base(DefaultMessage, innerException)
        {
        }

        public GateNotLoadedException(string gateName, Exception innerException)
            : base(string.Format(DefaultMessage, gateName), innerException)
        {
        }

        public GateNotLoadedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        // ReSharper restore ReplaceWithSingleCallToFormat
    }

    [Serializable]
    public class GateAlreadyExistsException : GatesManagerException
    {
        // ReSharper disable ReplaceWithSingleCallToFormat
        private static readonly string DefaultMessage = GatesResources
                                                            .InternalError_LoadedGates_ManagerContainsGateWithSameName;

        public GateAlreadyExistsException() : base(DefaultMessage)
        {
        }

        /// <summary>
        /// As in GateNotLoadedException, the string is the duplicate gate's name, which is
        /// formatted into the resource message.
        /// </summary>
        public GateAlreadyExistsException(string gateName) : base(string.Format(DefaultMessage, gateName))
        {
        }

        public GateAlreadyExistsException(Exception innerException) : base(DefaultMessage, innerException)
        {
        }

        public GateAlreadyExistsException(string gateName, Exception innerException)
            : base(string.Format(DefaultMessage, gateName), innerException)
        {
        }

        public GateAlreadyExistsException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        // ReSharper restore ReplaceWithSingleCallToFormat
    }
}
