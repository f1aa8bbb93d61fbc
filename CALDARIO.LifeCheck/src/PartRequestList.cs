using System.Collections.Generic;
using System.Data;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// List of part request objects
    /// </summary>
    public class PartRequestList : System.Collections.Generic.List<PartRequest>
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public  PartRequestList()
		{
		}

        /// <summary>
        /// Populate the part request list
        /// </summary>
        /// <param name="departmentId">Department to restrict list to (all if zero)</param>
        /// <param name="outstanding">order by status, oustanding first</param>
        public static PartRequestList Populate(int departmentId, bool outstanding)
        {
            // departmentId 0 means all departments. When outstanding is true, outstanding requests
            // come first.
            LifeCheckDataProvider provider = new LifeCheckDataProvider();

            return provider.EnumeratePartRequest(departmentId, outstanding);
        }

        /// <summary>
        /// Turn a data table into a list of part requests
        /// </summary>
        /// <param name="table">Table to turn</param>
        /// <returns>List of part requests</returns>
        public static PartRequestList FromTable(System.Data.DataTable table)
        {
            PartRequestList requestList = new PartRequestList();

            // One request per row, in table order. A row that fails to read still adds an object,
            // because the row constructor shows a message instead of throwing.
            foreach (DataRow row in table.Rows)
            {
                requestList.Add(new PartRequest(row));
            }

            return requestList;
        }
    }
}
