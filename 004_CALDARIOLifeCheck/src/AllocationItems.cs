using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class AllocationItems : List<AllocationItem>
    {
        public AllocationItem Find(int Id)
        {
            return this.FirstOrDefault(item => item.Id == Id);
        }

        /// <summary>
        /// Returns an empty list when nothing matches; ctpToFind must not be null.
        /// </summary>
        public List<AllocationItem> Find(BuildTemplatePart ctpToFind)
        {
            return this.Where(item => item.ChassisTemplatePartId == ctpToFind.Id).ToList();
        }

        #region Static methods

        /// <summary>
        /// Builds the list in the row order returned by the data layer, one item per row.
        /// </summary>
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
