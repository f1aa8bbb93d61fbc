using System;
using System.Data;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// Data access calls for chassis allocations.
    /// </summary>
    public interface IEventAllocationChassisDataProvider
    {
        /// <summary>
        /// Enumerate chassis allocations for the given template made
        /// for events in the given date range. Optionally only include
        /// a given chassis and whether spares are included.
        /// </summary>
        DataTable EnumerateEventAllocationChassis(BuildTemplate buildTemplate, DateTime startDate,
            DateTime endDate, Location chassis, bool includeSpares);

        /// <summary>
        /// Enumerate chassis allocations for the given template and the given calendar
        /// event. Optionally only include
        /// a given chassis and whether spares are included.
        /// </summary>
        DataTable EnumerateEventAllocationChassis(BuildTemplate buildTemplate, CalendarEvent forEvent,
            Location chassis, bool includeSpares);

        /// <summary>
        /// Add a new chassis allocation.
        /// </summary>
        int EventAllocationChassisAdd(EventAllocationChassis item);

        /// <summary>
        /// Update a chassis allocation.
        /// </summary>
        void EventAllocationChassisUpdate(EventAllocationChassis item);

        /// <summary>
        /// Remove a chassis allocation.
        /// </summary>
        void EventAllocationChassisDelete( EventAllocationChassis item);

        /// <summary>
        /// Get details of a chassis allocation.
        /// </summary>
        EventAllocationChassis EventAllocationChassisGet(int id);

        /// <summary>
        /// Get details of chassis allocation.
        /// </summary>
        EventAllocationChassis EventAllocationChassisGet(int buildTemplateId, int eventId, 
            int chassisId, int sessionId);
    }
}
