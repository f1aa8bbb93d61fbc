using System;

namespace CALDARIO.LifeCheck.DataAccess.Exceptions {
	/// <summary>
	/// A database exception for unique key violation.  Raise this when inserts/updates fail because duplicate keys
	/// will be generated.
	/// </summary>
	public class DuplicateRecordException : Exception {
		/// <summary>
		/// Keeps the database error as the inner exception so its details are not lost.
		/// </summary>
		public DuplicateRecordException(string message, Exception innerException) : base(message, innerException) { }
	}
}
