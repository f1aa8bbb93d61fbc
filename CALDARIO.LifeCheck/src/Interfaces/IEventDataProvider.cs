using System;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// CalendarEventGetLast and CalendarEventGetNext take no date argument; both filter by an
    /// allocationOnly flag and a race formula id. EnumerateCalendarEvents accepts a null end date,
    /// but the start date is always required.
    /// </summary>
    public interface IEventDataProvider
    {
        /// <summary>
        /// Create a new event.
        /// </summary>
        int CalendarEventAdd(CalendarEvent item);

        /// <summary>
        /// Update an event.
        /// </summary>
        void CalendarEventUpdate(CalendarEvent item);

        /// <summary>
        /// Get details of a given event.
        /// </summary>
        CalendarEvent CalendarEventFind(int id);

        /// <summary>
        /// Delete an event if it is not referenced elsewhere.
        /// </summary>
        void CalendarEventDelete(CalendarEvent item);

        /// <summary>
        /// Find the calendar event preceeding the current date.
        /// </summary>
        CalendarEvent CalendarEventGetLast(bool allocationOnly, int raceFormulaId);

        /// <summary>
        /// Find the calendar event following the current date.
        /// </summary>
        CalendarEvent CalendarEventGetNext(bool allocationOnly, int raceFormulaId);

        /// <summary>
        /// Enumerate all calendar events between 2 dates.
        /// </summary>
        CalendarEventList EnumerateCalendarEvents(DateTime startDate, DateTime? endDate, bool raceSessionsOnly, bool allocationEventsOnly, int raceFormulaId);
    }
}
