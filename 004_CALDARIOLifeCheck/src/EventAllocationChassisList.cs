using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public class EventAllocationChassisList : List<EventAllocationChassis>
    {
        public EventAllocationChassis Find(int Id)
        {
            return this.FirstOrDefault(EventAllocationChassis => EventAllocationChassis.Id == Id);
        }

        /// <summary>
        /// A match needs all three ids to agree; returns null when none does.
        /// </summary>
        public EventAllocationChassis Find(CalendarEvent calendarEvent, Location chassis, AllocationSession session)
        {
            return this.FirstOrDefault(e =>
                                   e.CalendarEventId == calendarEvent.Id &&
                                   e.ChassisId == chassis.Id &&
                                   e.AllocationSessionId == session.Id);
        }

        /// <summary>
        /// Searches only entries matching event, chassis and session, and returns the first
        /// component for the item's id, or null.
        /// </summary>
        public EventAllocationComponent FindAllocation(CalendarEvent calendarEvent, Location chassis, AllocationSession session, AllocationItem allocationItem)
        {
            foreach (EventAllocationChassis eac in this)
            {
                if (eac.CalendarEventId == calendarEvent.Id
                    && eac.ChassisId == chassis.Id
                    && eac.AllocationSessionId == session.Id)
                {
                    foreach (EventAllocationComponent eacomp in eac.AllocationComponents)
                    {
                        // TemplatePart is null when the item has no template part id, so this read
                        // then throws rather than skipping.
                        if (allocationItem.TemplatePart.PartId != 0
                            && eacomp.AllocationItemId == allocationItem.Id)
                        {
                            return eacomp;
                        }
                    }
                }
            }
            return null;
        }

        #region Static methods

        /// <summary>
        /// Two overloads load allocations filtered either by calendar event or by session.
        /// </summary>
        public static EventAllocationChassisList GetAll(CalendarEvent calendarEvent)
        {
            EventAllocationChassisList allocations = new EventAllocationChassisList();
            DataTable table = new LifeCheckDataAccess().EnumerateEventAllocationChassis(calendarEvent);
            foreach (DataRow row in table.Rows)
            {
                allocations.Add(EventAllocationChassis.FromData(row));
            }
            return allocations;
        }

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
