using System;
using SelvoTro.Calmedor.Zaz.Gates;

namespace SelvoTro.Calmedor.Catalogs
{
    /// <summary>
    /// Where a catalog is stored and the gate that reads it; two infos are equal when their
    /// locations and gate names are.
    /// </summary>
    public class CatalogStorageInfo
    {
        private readonly IStoreLocation location;
        private readonly string gateName;

        public CatalogStorageInfo(IStoreLocation location, string gateName)
        {
            if (location == null)
                throw new ArgumentNullException("location");

            this.location = location;
            this.gateName = gateName;
        }

        public IStoreLocation Location
        {
            get { return location; }
        }

        public string GateName
        {
            get { return gateName; }
        }

        public override bool Equals(object obj)
        {
            var other = obj as CatalogStorageInfo;
            return other != null && location.Equals(other.location) && gateName == other.gateName;
        }

        public override int GetHashCode()
        {
            return location.GetHashCode() ^ (gateName ?? string.Empty).GetHashCode();
        }
    }
}
