/*
 * Loads the component allocations for one chassis allocation through LifeCheckDataAccess, one
 * EventAllocationComponent per row in table order, and looks them up by Id in memory.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class EventAllocationComponents : List<EventAllocationComponent>
    {
        /// <summary>
        /// Returns the first component with that Id, or null when none is in the list.
        /// </summary>
        public EventAllocationComponent Find(int Id)
        {
            return this.FirstOrDefault(EventAllocationComponent => EventAllocationComponent.Id == Id);
        }

        #region Static methods

        public static EventAllocationComponents GetAll(EventAllocationChassis forAllocationChassis)
        {
            EventAllocationComponents components = new EventAllocationComponents();
            DataTable table = new LifeCheckDataAccess().EnumerateEventAllocationComponents(forAllocationChassis);
            foreach (DataRow row in table.Rows)
            {
                components.Add(EventAllocationComponent.FromData(row));
            }
            return components;
        }

        #endregion
    }
}
