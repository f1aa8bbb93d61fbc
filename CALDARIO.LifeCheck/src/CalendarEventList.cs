/*
 * Keeps calendar events in a list that holds at most one entry per Id, and answers date and
 * distance questions about them. Events come in through Add, which the copy constructor and
 * FromTable also use, so an event whose Id is already present is dropped. GetAll loads events from
 * LifeCheckDataProvider and filters them in place. FindLastRace and FindSessionAfterDistance walk
 * the list in stored order, so their results depend on the order the events were added.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class CalendarEventList : List<CalendarEvent>
    {

        public CalendarEventList()
        {

        }

        /// <summary>
        /// The copy goes through this class's Add, so events in other that repeat an Id are added
        /// only once.
        /// </summary>
        public CalendarEventList(CalendarEventList other)
        {
            foreach (var calendarEvent in other)
            {
                Add(calendarEvent);
            }
        }
        
        /// <summary>
        /// Comma-joined Ids in list order: events 4, 9 and 12 give "4,9,12", and an empty list
        /// gives "".
        /// </summary>
        public string IdList
        {
            get
            {

                return string.Join(",", this.Select(o => o.Id));
            }
        }

        /// <summary>
        /// DateTime.Today is midnight at the start of the current day, so an event earlier today is
        /// not returned here but by GetNext. Both methods sort rather than rely on list order, and
        /// both return null when no event qualifies.
        /// </summary>
        public CalendarEvent GetLast()
        {
            // Get the last event that occurred in the past
            return this
                .Where(e => e.StartDateTime < DateTime.Today)
                .OrderByDescending(e => e.StartDateTime)
                .FirstOrDefault();
        }

        public CalendarEvent GetNext()
        {
            // Get the next event that occurs today or in the future
            return this
                .Where(e => e.StartDateTime >= DateTime.Today)
                .OrderBy(e => e.StartDateTime)
                .FirstOrDefault();
        }


        /// <summary>
        /// Hides List&lt;CalendarEvent&gt;.Add, so calls made through this type skip an event whose
        /// Id is already present, found by a linear Find. Calls made through a base-type reference
        /// reach List.Add and keep duplicates. The result is 0 in both cases.
        /// </summary>
        public int Add(CalendarEvent calendarEvent)
        {
            if (Find(calendarEvent.Id)==null)
            {
                base.Add(calendarEvent);
            }
            return 0;
        }

        public CalendarEvent Find(int id)
        {
            return this.FirstOrDefault(e => e.Id == id);
        }

        public CalendarEvent Find(string subject)
        {
            // String == is an exact, case-sensitive match; the first hit or null is returned.
            return this.FirstOrDefault(e => e.Subject == subject);
        }

        /// <summary>
        /// Stops at the first event dated after today, which assumes ascending start times. It
        /// returns the first Practice, Qualifying or Race event met between today minus days and
        /// today, not the latest one. Example: today is day 10 and days is 7, so dateLimit is day
        /// 3. A race on day 1 is skipped, and a practice on day 5 is returned even though a race
        /// follows on day 8.
        /// </summary>
        public CalendarEvent FindLastRace(int days)
        {
            CalendarEvent last = null;
            DateTime lastDate = DateTime.Now.Date;
            DateTime dateLimit = lastDate.AddDays(-days);

            foreach (var calendarEvent in this)
            {
                if (calendarEvent.StartDateTime.Date > lastDate)
                {
                    // We are past today's date ...
                    break;
                }

                if (calendarEvent.Category == CalendarEvent.EVENTTYPE.Practice ||
                    calendarEvent.Category == CalendarEvent.EVENTTYPE.Qualifying ||
                    calendarEvent.Category == CalendarEvent.EVENTTYPE.Race)
                {
                    if (calendarEvent.StartDateTime.Date >= dateLimit)
                    {
                        last = calendarEvent;
                        break;
                    }
                }
            }
            return last;
        }

        /// <summary>
        /// Adds up the Distance of each session event and returns the event at which the running
        /// total first reaches distance. Example: sessions of 100, 150 and 200 with distance 200
        /// give totals of 100, then 250, so the second session is returned. Returns null when all
        /// sessions together stay below distance.
        /// </summary>
        public CalendarEvent FindSessionAfterDistance(float distance)
        {
            float distanceSoFar = 0;
            foreach (var calendarEvent in this)
            {
                if (calendarEvent.Category == CalendarEvent.EVENTTYPE.Practice ||
                    calendarEvent.Category == CalendarEvent.EVENTTYPE.Qualifying ||
                    calendarEvent.Category == CalendarEvent.EVENTTYPE.Race)
                {
                    distanceSoFar += calendarEvent.Distance;
                    if (distanceSoFar >= distance)
                    {
                        return calendarEvent;
                    }
                }
            }
            return null;
        }

        public static CalendarEventList GetAll(
            int raceformula_id, DateTime startDate, DateTime? endDate, bool raceSessionsOnly, bool allocationEventsOnly)
        {
            var items = new LifeCheckDataProvider().EnumerateCalendarEvents(startDate, endDate, raceSessionsOnly, allocationEventsOnly, 0);

            // The raceformula_id test sits inside this branch, so with both flags false no events
            // are filtered by formula.
            if (raceSessionsOnly || allocationEventsOnly)
            {
                int i = 0;
                // i advances only when an item is kept, because RemoveAt moves the next item into
                // slot i.
                while (i < items.Count)
                {
                    var evt = items[i];
                    // && binds tighter than ||, so an event is dropped if any one test holds.
                    // Events with formula 0 pass the formula test for any raceformula_id.
                    if ((raceSessionsOnly && (evt.CircuitId == 0 || evt.SessionID == 0 || evt.Category == CalendarEvent.EVENTTYPE.Meeting || evt.Category==CalendarEvent.EVENTTYPE.Lifed)) ||
                        (raceformula_id != 0) && (evt.RaceFormulaId != 0 && evt.RaceFormulaId != raceformula_id) ||
                        (allocationEventsOnly && !evt.AllocationEvent))
                    {
                        items.RemoveAt(i);
                    }
                    else
                    {
                        i++;
                    }
                }
            }

            return items;
        }

        public static void DeleteAll()
        {
            new LifeCheckDataProvider().TableClean("ievents");
        }

        public static CalendarEventList FromTable(DataTable table)
        {
            var list = new CalendarEventList();

            foreach (DataRow row in table.Rows)
            {
                // Goes through Add, so rows that repeat an Id keep only the first.
                list.Add(CalendarEvent.FromData(row));
            }

            return list;
        }
    }
}
