using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace CALDARIO.DataAccess
{
	/// <summary>
	/// The statement-text form of the data access: a subclass builds its SQL in _sql and runs it
	/// with the parameterless calls below.
	/// </summary>
	public abstract partial class DataAccessBase
	{
		protected string _sql;

		protected DataTable PopulateTable()
		{
			return PopulateTable(_sql, null);
		}

		protected bool ExecuteNonQuery()
		{
			return ExecuteNonQuery(_sql, null);
		}

		protected object ExecuteScalar()
		{
			return ExecuteScalar(_sql, null);
		}

		/// <summary>
		/// The first row that _sql reads, or null when it reads none.
		/// </summary>
		protected DataRow GetRow()
		{
			DataTable table = PopulateTable();
			return table.Rows.Count == 0 ? null : table.Rows[0];
		}

		/// <summary>
		/// Gives a string as a T-SQL literal for statement text: clamped to maxLength, quotes
		/// doubled, enclosed in quotes; null gives NULL.
		/// </summary>
		protected string PrepareSqlString(string value, int maxLength)
		{
			if (value == null)
				return "NULL";
			return "'" + PrepareSqlStringParameter(value, maxLength).Replace("'", "''") + "'";
		}

		/// <summary>
		/// Copies of the parameters, so that one list can be handed to several commands (a
		/// SqlParameter belongs to one command only).
		/// </summary>
		protected static List<SqlParameter> CloneSqlParameters(IEnumerable<SqlParameter> parameters)
		{
			return parameters == null ? new List<SqlParameter>() : parameters.Select(p => (SqlParameter)((System.ICloneable)p).Clone()).ToList();
		}
	}
}
