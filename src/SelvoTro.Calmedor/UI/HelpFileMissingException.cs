using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.UI
{
    /// <summary>
    /// Thrown when the help file is not in the program's folder.
    /// </summary>
    [Serializable]
    class HelpFileMissingException : CalmedorException
    {
        public HelpFileMissingException()
            : base(DefaultMessage)
        {
        }

        public HelpFileMissingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static readonly string DefaultMessage = Resources.Error_HelpFileMissing;
    }
}
