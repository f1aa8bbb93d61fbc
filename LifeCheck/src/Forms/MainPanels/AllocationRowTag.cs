/*
 * Holds an allocation item together with its own event allocation components object, both settable
 * after construction.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace CALDARIO.LifeCheck.Forms.MainPanels
{
    public class AllocationRowTag
    {
        public AllocationItem RowAllocationItem { get; set; }
        public EventAllocationComponents RowAllocationComponents { get; set; }

        public AllocationRowTag(AllocationItem allocationItem)
        {
            RowAllocationItem = allocationItem;
            // Each tag gets a new components object, so this property starts non-null even though
            // the item passed in may be null.
            RowAllocationComponents = new EventAllocationComponents();
        }
    }
}
