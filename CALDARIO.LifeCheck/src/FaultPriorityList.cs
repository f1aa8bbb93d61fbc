using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public class FaultPriorityList : List<FaultPriority>
	{

		/// <summary>
		/// Returns the first match, or null when none has that id.
		/// </summary>
		public FaultPriority Find(int id)
		{
			return this.FirstOrDefault(FaultPriority => FaultPriority.Id == id);
		}

		/// <summary>
		/// The name comparison is exact and case sensitive; the first match wins and null is
		/// returned when none matches.
		/// </summary>
		public FaultPriority Find(string name)
		{
			return this.FirstOrDefault(FaultPriority => FaultPriority.Name == name);
		}

		/// <summary>
		/// returns a list of all the faultpriority records in the database
		/// </summary>
		public static FaultPriorityList GetAll()
		{
			return new LifeCheckDataAccess().EnumerateFaultPriorities();
		}

		/// <summary>
		/// creates a FaultPriorityList from a data table
		/// </summary>
		public static FaultPriorityList FromTable(System.Data.DataTable table)
		{
			// An empty table gives an empty list; each row goes through the DataRow constructor,
			// which shows a message box on a schema error.
			FaultPriorityList faultpriorities = new FaultPriorityList();

			foreach (System.Data.DataRow row in table.Rows)
			{
				FaultPriority status = new FaultPriority(row);
				faultpriorities.Add(status);
			}
			return faultpriorities;
		}
	}
}
