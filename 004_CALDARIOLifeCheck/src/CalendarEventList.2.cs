using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// All the details about a list of events.
    /// </summary>
    public class CalendarEventList : List<CalendarEvent>
    {
        /// <summary>
        /// Initialized an empty CalendarEventList.
        /// </summary>
        public CalendarEventList() 
        {
        }

        /// <summary>
        /// Initialize this object as a copy of another CalendarEventList.
        /// </summary>
        /// <param name="other"></param>
        public CalendarEventList(CalendarEventList other)
        {
            // The copy goes through Add, so entries with a repeated id are dropped. The events
            // themselves are shared with the source list, not cloned.
            foreach (CalendarEvent ce in other)
                this.Add(ce);
        }
        /// <summary>
        /// Add a new record to the collection.
        /// </summary>
        /// <param name="calendarEvent">The new event to add.</param>
        /// <returns>Always zero.</returns>
        public new int Add(CalendarEvent calendarEvent)
        {
            // Ids are kept unique within the list. A second event with the same id, including
            // several unsaved events with id zero, is silently ignored.
            if (Find(calendarEvent.Id) == null)
                base.Add(calendarEvent);
            return 0;
        }

        /// <summary>
        /// Locate an item in the collection.
        /// </summary>
        /// <param name="thisID">Id to look for.</param>
        /// <returns>A CalendarEvent object if found or null if not found.</returns>
        public CalendarEvent Find(int thisID)
        {
            foreach (CalendarEvent calendarEvent in this)
                if (calendarEvent.Id == thisID)
                    return calendarEvent;
            return null;
        }

        /// <summary>
        /// Find the last race in the calendar dates specified.
        /// </summary>
        /// <param name="days"></param>
        /// <returns></returns>
        public CalendarEvent FindLastRace(int days)
        {
            // This assumes the list is in ascending start order. The first practice, qualifying or
            // race event that falls within the last days up to today is returned, which is the
            // earliest such event in the window, not the latest.
            CalendarEvent retval = null;
            DateTime endDate = DateTime.Now.Date;
            DateTime startDate = endDate.AddDays(-days);
            foreach (CalendarEvent ce in this)
            {
                // An event after today ends the scan, relying on the sort order.
                if (ce.StartDateTime.Date > endDate)
                    break;

                if (ce.Category == CalendarEvent.EVENTTYPE.Practice ||
                    ce.Category == CalendarEvent.EVENTTYPE.Qualifying ||
                    ce.Category == CalendarEvent.EVENTTYPE.Race)
                {
                    if (ce.StartDateTime.Date >= startDate)
                    {
                        retval = ce;
                        break;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Find an event after a specific distance is reached.
        /// </summary>
        /// <param name="distance"></param>
        /// <returns></returns>
        public CalendarEvent FindSessionAfterDistance(float distance)
        {
            // Only practice, qualifying and race distances are summed. For example, with a target
            // of 300 and distances 120, 100 and 90, the third event is returned because the total
            // reaches 310.
            float totalDistance = 0;
            foreach (CalendarEvent ce in this)
            {

                if (ce.Category == CalendarEvent.EVENTTYPE.Practice ||
                    ce.Category == CalendarEvent.EVENTTYPE.Qualifying ||
                    ce.Category == CalendarEvent.EVENTTYPE.Race)
                {
                    totalDistance += ce.Distance;
                    if (totalDistance >= distance)
                        return ce;
                }
            }
            // Null means the total never reached the target.
            return null;
        }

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

        /// <summary>
        /// Delete all calendar event records in the database.
        /// </summary>
        public static void DeleteAll()
        {
            new LifeCheckDataAccess().TableClean("ievents");
        }

        /// <summary>
        /// Load the entire list of calendar events in a single refresh of the database.
        /// </summary>
        /// <param name="table">A table containing the events.</param>
        /// <returns></returns>
        public static CalendarEventList FromTable(DataTable table)
        {
            CalendarEventList list = new CalendarEventList();
            // Rows with a repeated event id keep only the first row, because Add ignores
            // duplicates.
            foreach (DataRow row in table.Rows)
                list.Add(CalendarEvent.FromData(row));
            return list;
        }
    }
}
