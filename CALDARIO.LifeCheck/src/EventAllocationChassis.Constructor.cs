using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Links a chassis to a calendar event and session; its per-part allocations are loaded lazily.
    /// </summary>
    public partial class EventAllocationChassis
    {

        /// <summary>
        /// All three arguments must be non-null; Id stays 0 until Add stores the record. The record
        /// takes the chassis's template, which Add requires.
        /// </summary>
        public EventAllocationChassis(CalendarEvent calendarEvent, Location chassis, AllocationSession session)
        {
            Id = 0;
            BuildTemplateId = chassis.ChassisTemplateId;
            CalendarEventId = calendarEvent.Id;
            ChassisId = chassis.Id;
            AllocationSessionId = session.Id;
        }

    }
}
