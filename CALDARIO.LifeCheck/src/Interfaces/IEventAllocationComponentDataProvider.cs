using System;
using System.Data;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// A component allocation is identified by build template, calendar event, allocation session
    /// and component together.
    /// </summary>
    public interface IEventAllocationComponentDataProvider
    {
        /// <summary>
        /// includeOptions is nullable, so a caller can pass true, false or no value.
        /// </summary>
        DataTable EnumerateEventAllocationComponents(BuildTemplate buildTemplate,
            EventAllocationChassis forAllocationChassis, bool? includeOptions);

        DataTable GetAllocationStatusReportData(BuildTemplate buildTemplate, LocationList forChassis,
            CalendarEventList forEvents, AllocationStatuses forStatuses);

        /// <summary>
        /// Overloaded with the GetFutureAllocations below, which returns EventAllocationComponents.
        /// This one adds a DateTime and more ints and returns a DataTable, so the argument list
        /// decides which one runs.
        /// </summary>
        DataTable GetFutureAllocations(int buildTemplateid, int partClassId, int partId, DateTime toDate, int sequence, int selectedCheckId);
        int EventAllocationComponentAdd(EventAllocationComponent item);
        void EventAllocationComponentUpdate(EventAllocationComponent item);
        /// <summary>
        /// Deletes by record here, or by id through the overload below.
        /// </summary>
        void EventAllocationComponentDelete(EventAllocationComponent item);

        void EventAllocationComponentDelete(int id);

        /// <summary>
        ///     Get details of Event, SessionType and Component allocation.
        /// </summary>
        EventAllocationComponent EventAllocationComponentGet(int id);

        /// <summary>
        /// Looks up one allocation by all four ids at once.
        /// </summary>
        EventAllocationComponent EventAllocationComponentGet(int buildTemplateId, int calendarEventId,
            int allocationSessionId, int componentId);

        /// <summary>
        ///     For a given component, find the total distance of all allocations after the
        ///     given date that are 'planned', on a 'hold' or 'confirmed'.
        /// </summary>
        float EventAllocationForecastDistance(int buildTemplateId, Component forComponent,
            DateTime beforeDate);

        /// <summary>
        /// Get details of all allocations for a given event.
        /// </summary>
        EventAllocationComponents GetAllocationsForEvent(BuildTemplate buildTemplate,
            CalendarEvent calendarEvent);

        /// <summary>
        /// Get next component allocations forward from the given date.
        /// This is either at the given chassis or for all chassis. The maximum number of allocations of
        /// each type at each event is returned.
        /// </summary>
        EventAllocationComponents GetFutureAllocations(int buildTemplateId, int chassisId,
            int componentId, int eventId, int sessionId);

        (EventAllocationComponents, EventAllocationChassisList) GetAllAllocationsToClone(int buildTemplateId,
            int raceFormulaId);
    }
}
