/*
 * Defines a searcher exception whose message is formed by inserting a property name into a
 * resource format string, signalling that a property was set while the searcher was running.
 */
#region using ...

using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Zaz.Properties;

#endregion

namespace SelvoTro.Calmedor.Zaz.Search
{
	[Serializable]
	public class PropertySetWhileRunningException : SearcherException
	{
		/// <summary>
		/// Loaded once per type; the property name is the single format argument each constructor
		/// supplies.
		/// </summary>
		private static readonly string DefaultMessage = SearcherResources.InternalError_PropertyCannotBeSetBecauseSearcherIsRunning;

		public PropertySetWhileRunningException(string propertyName)
			: base(string.Format(DefaultMessage, propertyName))
		{
		}

		public PropertySetWhileRunningException(string propertyName, Exception innerException)
			: base(string.Format(DefaultMessage, propertyName), innerException)
		{
		}

		/// <summary>
		/// Deserialization constructor: the base restores the stored message instead of formatting
		/// it again.
		/// </summary>
		public PropertySetWhileRunningException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
