/*
 * Keeps a list of allocation statuses loaded by GetAll from LifeCheckDataAccess and searches it in
 * memory by id or by name.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class AllocationStatuses : List<AllocationStatus>
    {
        public AllocationStatuses()
        {
        }

        /// <summary>
        /// Both Find overloads return the first match in list order, or null when nothing matches.
        /// The name match is exact and case-sensitive.
        /// </summary>
        public AllocationStatus Find(int id)
        {
            return this.FirstOrDefault(thisAllocationStatus => thisAllocationStatus.Id == id);
        }

        public AllocationStatus Find(string name)
        {
            return this.FirstOrDefault(thisAllocationStatus => thisAllocationStatus.Name == name);
        }

        #region Static methods

        public static AllocationStatuses GetAll()
        {
            AllocationStatuses allocationStatuses = new AllocationStatuses();
            DataTable table = new LifeCheckDataAccess().AllocationStatusEnumerate();
            allocationStatuses.AddRange(table.Rows.Cast<DataRow>().Select(row => AllocationStatus.FromData(row)));
            return allocationStatuses;
        }

        #endregion
    }
}
