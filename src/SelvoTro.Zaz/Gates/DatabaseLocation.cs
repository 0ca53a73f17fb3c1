/*
 * Describes a database store by its connection string. LocationName always returns the fixed text
 * Database, and ToString returns the connection string, which is empty until set.
 */
namespace SelvoTro.Zaz.Gates
{
    internal class DatabaseLocation : IStoreLocation
    {
        private string connectionString = string.Empty;

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public string LocationName
        {
            get { return @"Database"; }
        }

        public override string ToString()
        {
            return connectionString;
        }
    }
}
