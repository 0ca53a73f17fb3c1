using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.UI
{
    /// <summary>
    /// Thrown when a presenter is asked to act on a window that is not shown.
    /// </summary>
    [Serializable]
    class ViewNotShownException : CalmedorException
    {
        public ViewNotShownException()
            : base(DefaultMessage)
        {
        }

        public ViewNotShownException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static readonly string DefaultMessage = Resources.Error_ViewNotShown;
    }
}
