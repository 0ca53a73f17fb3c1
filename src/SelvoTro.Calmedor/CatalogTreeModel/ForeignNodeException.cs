using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.CatalogTreeModel
{
    /// <summary>
    /// A node, or a path's last node, does not belong to the tree model it was given to.
    /// </summary>
    [Serializable]
    public class ForeignNodeException : CalmedorException
    {
        private static readonly string DefaultMessage = CatalogTreeModelResources.Error_ForeignNode;

        public ForeignNodeException()
            : base(DefaultMessage)
        {
        }

        public ForeignNodeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// The catalog has no node in the tree model.
    /// </summary>
    [Serializable]
    public class ForeignCatalogException : CalmedorException
    {
        private static readonly string DefaultMessage = CatalogTreeModelResources.Error_ForeignCatalog;

        public ForeignCatalogException(string catalogName)
            : base(string.Format(DefaultMessage, catalogName))
        {
        }

        public ForeignCatalogException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// The disk has no node in the tree model.
    /// </summary>
    [Serializable]
    public class ForeignDiskException : CalmedorException
    {
        private static readonly string DefaultMessage = CatalogTreeModelResources.Error_ForeignDisk;

        public ForeignDiskException(string diskName)
            : base(string.Format(DefaultMessage, diskName))
        {
        }

        public ForeignDiskException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
