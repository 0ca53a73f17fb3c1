using System;

namespace SelvoTro.Calmedor.Zaz.CatalogModel
{
    /// <summary>
    /// The common base of catalogs, disks, directories and files: name, description, image and
    /// change tracking.
    /// </summary>
    public abstract class AzzItemBase
    {
        protected string name = string.Empty;
        protected string description;
        protected AzzImage image;
        private bool isChanged;

        /// <summary>
        /// Raised after a property of this item was changed.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Gets or sets the name of the item.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the description of the item. It can be null if the item does not have a
        /// description.
        /// </summary>
        public string Description
        {
            get { return description; }
            set
            {
                // Empty strings are stored as null, so Description is always either null or
                // non-empty, and the serializer then omits it.
                description = string.IsNullOrEmpty(value) ? null : value;
                OnChanged();
            }
        }

        /// <summary>
        /// Gets or sets the image attached to the item, or null.
        /// </summary>
        public AzzImage Image
        {
            get { return image; }
            set
            {
                image = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The item one level up: the directory of a file, the disk of a root directory, the
        /// catalog of a disk; null for a catalog.
        /// </summary>
        public abstract AzzItemBase ParentCalmedorItem { get; }

        /// <summary>
        /// True if the item was changed after it was created, loaded or last committed.
        /// </summary>
        public virtual bool IsChanged
        {
            get { return isChanged; }
        }

        /// <summary>
        /// Marks the current state as saved.
        /// </summary>
        public virtual void CommitChanges()
        {
            isChanged = false;
        }

        protected void OnChanged()
        {
            isChanged = true;

            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
