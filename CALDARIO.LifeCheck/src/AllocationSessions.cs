/*
 * Reads all allocation session rows through LifeCheckDataAccess and builds one AllocationSession
 * per row in table order; no rows give an empty list.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public partial class AllocationSessions : List<AllocationSession>
    {

        #region Static methods

        public static AllocationSessions GetAll()
        {
            AllocationSessions items = new AllocationSessions();
            DataTable table = new LifeCheckDataAccess().EnumerateAllocationSessions();
            foreach (DataRow row in table.Rows)
            {
                items.Add(AllocationSession.FromData(row));
            }
            return items;
        }

        #endregion
    }
}
