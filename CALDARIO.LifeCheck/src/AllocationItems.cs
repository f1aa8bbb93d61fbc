/*
 * Loads every allocation item row from LifeCheckDataAccess and turns each into an AllocationItem,
 * keeping row order; an empty table gives an empty list.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public partial class AllocationItems : List<AllocationItem>
    {

        #region Static methods

        public static AllocationItems GetAll()
        {
            AllocationItems items = new AllocationItems();
            DataTable table = new LifeCheckDataAccess().EnumerateAllocationItems();
            foreach (DataRow row in table.Rows)
            {
                items.Add(AllocationItem.FromData(row));
            }
            return items;
        }

        #endregion
    }
}
