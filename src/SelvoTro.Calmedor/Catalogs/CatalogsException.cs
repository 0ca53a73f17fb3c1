/*
 * Defines two catalog exceptions on top of CalmedorException; each builds its message by filling
 * its own resource format string with the catalog name and location, or with the location alone.
 */
using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Properties;

namespace SelvoTro.Calmedor.Catalogs
{
	[Serializable]
	public class CatalogAlreadyOpenedException : CalmedorException
	{
	    private static readonly string DefaultMessage = CatalogsResources.Error_CatalogAlreadyOpened;

	    /// <summary>
	    /// string.Format fills the resource text with catalogName as argument 0 and location as
	    /// argument 1; a null argument is written as an empty string.
	    /// </summary>
	    public CatalogAlreadyOpenedException(string catalogName, string location)
			: base(string.Format(DefaultMessage, catalogName, location))
		{
		}

		public CatalogAlreadyOpenedException(string catalogName, string location, Exception innerException)
			: base(string.Format(DefaultMessage, catalogName, location), innerException)
		{
		}

		/// <summary>
		/// Rebuilds a deserialized exception from stored data, keeping the saved message instead of
		/// formatting DefaultMessage again.
		/// </summary>
		public CatalogAlreadyOpenedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	[Serializable]
	public class CatalogNotOpenedException : CalmedorException
	{
	    private static readonly string DefaultMessage = CatalogsResources.Error_CatalogNotOpened;

	    /// <summary>
	    /// Here location is the only format argument, so it is argument 0.
	    /// </summary>
	    public CatalogNotOpenedException(string location)
			: base(string.Format(DefaultMessage, location))
		{
		}

		public CatalogNotOpenedException(string location, Exception innerException)
			: base(string.Format(DefaultMessage, location), innerException)
		{
		}

		public CatalogNotOpenedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
