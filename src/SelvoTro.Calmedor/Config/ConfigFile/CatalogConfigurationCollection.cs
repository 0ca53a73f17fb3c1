/*
 * Holds the catalog entries of a configuration section as CatalogConfigurationElement items in an
 * add/remove/clear map, keyed by each element's Location followed by its Gate. Every public member
 * wraps a ConfigurationElementCollection base method. Lookups, removals and duplicate detection
 * all go through that combined key.
 */
using System;
using System.Configuration;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.Config.ConfigFile
{
    public class CatalogConfigurationCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            // AddRemoveClearMap lets configuration files use add, remove and clear directives for
            // this collection.
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        public CatalogConfigurationElement this[int index]
        {
            get { return (CatalogConfigurationElement) BaseGet(index); }
            set
            {
                // An occupied slot is emptied first, so the new element takes that position.
                if (BaseGet(index) != null)
                    BaseRemoveAt(index);
                BaseAdd(index, value);
            }
        }

        public void Add(CatalogConfigurationElement element)
        {
            BaseAdd(element);
        }

        public void Clear()
        {
            BaseClear();
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new CatalogConfigurationElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Only catalog elements can be keyed, because the key is built from their Location and
            // Gate properties.
            if (!(element is CatalogConfigurationElement))
                throw new ArgumentException(Resources.InternalError_Configuration_NotCatalogConfigurationElement,
                    "element");

            var catalogElement = (CatalogConfigurationElement) element;
            // The key is plain concatenation with no separator; for example, Location "north" and
            // Gate "g1" give "northg1".
            return catalogElement.Location + catalogElement.Gate;
        }

        public void Remove(CatalogConfigurationElement element)
        {
            // Removal goes by key, so any entry with the same Location and Gate is removed, not
            // only this instance.
            BaseRemove(GetElementKey(element));
        }

        public void RemoveAt(int index)
        {
            BaseRemoveAt(index);
        }

        public int IndexOf(CatalogConfigurationElement element)
        {
            return BaseIndexOf(element);
        }

        public void InsertAt(int index, CatalogConfigurationElement element)
        {
            BaseAdd(index, element);
        }
    }
}
