/*
 * Loads chassis allocation rows into a typed list. Each call creates its own data access object,
 * converts every row with EventAllocationChassis.FromData in table order, and returns a new list,
 * so calls share no state.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public partial class EventAllocationChassisList : List<EventAllocationChassis>
    {

        #region Static methods

        /// <summary>
        /// Two overloads load allocations filtered either by calendar event or by session.
        /// </summary>
        public static EventAllocationChassisList GetAll(CalendarEvent calendarEvent)
        {
            EventAllocationChassisList allocations = new EventAllocationChassisList();
            DataTable table = new LifeCheckDataAccess().EnumerateEventAllocationChassis(calendarEvent);
            // An empty result table gives an empty list, never null.
            foreach (DataRow row in table.Rows)
            {
                allocations.Add(EventAllocationChassis.FromData(row));
            }
            return allocations;
        }

        /// <summary>
        /// Follows the same loading path as the event overload; only the filter passed to the data
        /// layer differs.
        /// </summary>
        public static EventAllocationChassisList GetAll(AllocationSession forSession)
        {
            EventAllocationChassisList allocations = new EventAllocationChassisList();
            DataTable table = new LifeCheckDataAccess().EnumerateEventAllocationChassis(forSession);
            foreach (DataRow row in table.Rows)
            {
                allocations.Add(EventAllocationChassis.FromData(row));
            }
            return allocations;
        }
        #endregion
    }
}
