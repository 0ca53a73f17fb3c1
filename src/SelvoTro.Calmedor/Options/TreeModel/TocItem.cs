using System;
using System.Drawing;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.Options.TreeModel
{
    /// <summary>
    /// One entry of the options contents; its path is the ids from the top-level item down, e.g.
    /// "/catalogs", as the options pages give their TocPath.
    /// </summary>
    internal class TocItem
    {
        private readonly string id;

        public string Id
        {
            get { return id; }
        }

        public string Text { get; set; }

        public Image Icon { get; set; }

        /// <summary>
        /// Null for a top-level item.
        /// </summary>
        public TocItem Parent { get; set; }

        public TocItem(string id)
        {
            if (id == null) throw new ArgumentNullException("id");
            if (id.Length == 0) throw new ArgumentException(OptionsResources.TocItem_InternalError_IdIsEmptyString, "id");

            this.id = id;
        }

        public string GetPath()
        {
            return (Parent == null ? string.Empty : Parent.GetPath()) + "/" + id;
        }
    }
}
