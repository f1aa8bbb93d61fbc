using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// All the details about a list of events.
    /// </summary>
    public partial class CalendarEventList : List<CalendarEvent>
    {

        /// <summary>
        /// Retrieve all calendar events in a date range.
        /// </summary>
        /// <param name="startDate">Retrieve events after this date.</param>
        /// <param name="endDate">Retrieve events before this date.</param>
        /// <param name="raceSessionsOnly">Retrieve only events that are session or race events.  Leave this field
        /// set to false to receive all event types (e.g., includes meetings, practice sessions, etc.).
        /// </param>
        /// <param name="allocationEventsOnly">Not applied to the results.
        /// 
        /// NOTE: Be sure to use AllocationEvent on a CalendarEvent to determine if a CalendarEvent object represents
        /// a beginning, end or an allocation.
        /// </param>
        /// <returns>A list of events.</returns>
        public static CalendarEventList GetAll(DateTime startDate, DateTime? endDate, bool raceSessionsOnly = false, bool allocationEventsOnly = false)
        {
            CalendarEventList list = new LifeCheckDataAccess().EnumerateCalendarEvents(startDate, endDate);
            if (raceSessionsOnly)
            {
                // Items are removed in place. The index only moves on when the current item is
                // kept, so no item is skipped after a RemoveAt.
                int offset = 0;
                while (offset < list.Count)
                {
                    CalendarEvent ce = list[offset];
                    // A race session needs both a circuit and a session. Meeting and Lifed events
                    // are always excluded.
                    if (ce.CircuitId == 0 || ce.SessionID == 0 || ce.Category == CalendarEvent.EVENTTYPE.Meeting || ce.Category ==CalendarEvent.EVENTTYPE.Lifed)
                        list.RemoveAt(offset);
                    else
                        offset++;
                }
            }
            return list;
        }
    }
}
