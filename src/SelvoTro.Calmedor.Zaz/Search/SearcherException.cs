/*
 * Base exception for searcher failures, deriving from ZazException; constructors that receive no
 * message fall back to a resource text describing an unknown error.
 */
#region using ...

using System;
using System.Runtime.Serialization;
using SelvoTro.Calmedor.Zaz.Properties;

#endregion

namespace SelvoTro.Calmedor.Zaz.Search
{
	[Serializable]
	public class SearcherException : ZazException
	{
		private static readonly string DefaultMessage = SearcherResources.InternalError_UnknownError;

		public SearcherException()
			: base(DefaultMessage)
		{
		}

		public SearcherException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Wraps a cause while keeping the generic unknown-error message.
		/// </summary>
		public SearcherException(Exception innerException)
			: base(DefaultMessage, innerException)
		{
		}

		public SearcherException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Deserialization constructor; passes serialized state to the base unchanged.
		/// </summary>
		public SearcherException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
