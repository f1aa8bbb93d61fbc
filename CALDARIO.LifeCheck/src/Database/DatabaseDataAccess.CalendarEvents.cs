/*
 * Lists calendar events and inserts new ones. Listing returns either every row or a day-based
 * search whose filters are built up as SQL text. The search picks one of three date conditions,
 * appends each requested filter with AND, and always sorts by start time and then id. Adding an
 * event stores the row and then records a detached add action for the new id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Text;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {

        // Calendar events Functions
        public DataTable EnumerateCalendarEvents()
        {
            return TableItemEnumerate("ievents");
        }

        public CalendarEventList EnumerateCalendarEvents(DateTime startDate, DateTime? endDate, bool raceSessionsOnly, bool allocationEventsOnly, int raceFormulaId)
        {
            var startSearchDate = startDate.Date;
            // With no end date the range collapses onto startDate's day. The extra day makes the
            // end bound exclusive, so a search ending on day 5 includes everything up to midnight
            // after day 5.
            var endSearchDate = (endDate ?? startDate).Date.AddDays(1);
            var paramArray = new List<SqlParameter>();

            var cmdText = new StringBuilder();

            cmdText.Append("SELECT * FROM [dbo].[ievents] ");
            // No end date means an open-ended search: every event starting on or after startDate's
            // day.
            if (endDate == null)
            {
                cmdText.Append(" WHERE CAST(ievent_start_datetime AS DATE) >= @startDate ");
                paramArray.Add(new SqlParameter("@startDate", SqlDbType.Date) { Value = startSearchDate });
            }
            else if (startDate.Date == endDate.Value.Date)
            {
                // When searching for an exact date - then just use date portion when comparing
                cmdText.Append(" WHERE CAST(ievent_start_datetime AS DATE) = @startDate ");
                paramArray.Add(new SqlParameter("@startDate", SqlDbType.Date) { Value = startSearchDate });
            }
            else
            {
                // Both bounds are dates, so times in the arguments are dropped. A search from
                // 10:30 on day 3 to day 5 covers starts from midnight of day 3 up to, but not
                // including, midnight after day 5.
                cmdText.Append(" WHERE ievent_start_datetime >= @startDate AND ievent_start_datetime < @endDate ");
                paramArray.Add(new SqlParameter("@startDate", SqlDbType.Date) { Value = startSearchDate });
                paramArray.Add(new SqlParameter("@endDate", SqlDbType.Date) { Value = endSearchDate });
            }

            if (allocationEventsOnly)
            {
                cmdText.Append(" AND ievent_allocation = 1 ");
            }

            if (raceSessionsOnly)
            {
                // The Meeting category's integer value is written into the SQL text. Only
                // categories numbered below it, with a nonzero circuit and session, count as race
                // sessions.
                cmdText.Append($" AND [icircuit_id] <> 0 AND [isession_id] <> 0 AND [ievent_category] < {(int)(CalendarEvent.EVENTTYPE.Meeting)} ");
            }

            // Optional: Filter by race formula if specified
            if (raceFormulaId != 0)
            {
                // A formula id of 0 means no formula filter; with one, events that carry no
                // formula still match.
                cmdText.Append(" AND (iraceformula_id IS NULL OR iraceformula_id = @raceformulaid) ");
                paramArray.Add(new SqlParameter("@raceformulaid", SqlDbType.Int) { Value = raceFormulaId });
            }

            cmdText.Append(" ORDER BY ievent_start_datetime, ievent_id;");

            var eventsTable = PopulateTable(cmdText.ToString(), paramArray);

            return CalendarEventList.FromTable(eventsTable);
        }

        public int CalendarEventAdd(CalendarEvent item)
        {
            string cmdText = "INSERT INTO ievents " +
                "(ievent_start_datetime, ievent_end_datetime, ievent_start_timezone, ievent_end_timezone, ievent_category, ichassishistory_id, icircuit_id, isession_id, ievent_distance, ievent_subject, ievent_description, ievent_allday, ievent_allocation, iraceformula_id)" +
                " VALUES (@start_datetime, @end_datetime, @start_timezonename, @end_timezonename, @category, @chassishistory_id, @circuit_id, @session_id, " +
                "@distance, @subject, @description, @allday, @allocation, @raceformula_id)";

            // Parameters built from a value alone get their SQL type from the .NET value. Subject
            // and description go through PrepareSqlStringParameter with their column sizes, and
            // the three related ids are sent as nullable.
            SqlParameter[] paramArray =  
			{
				new SqlParameter("@start_datetime", item.StartDateTime),
				new SqlParameter("@end_datetime", item.EndDateTime),
				new SqlParameter("@start_timezonename", item.StartTimeZoneName),
				new SqlParameter("@end_timezonename", item.EndTimeZoneName),
				new SqlParameter("@category", (int)item.Category),
				new SqlParameter("@chassishistory_id", SqlDbType.Int) { Value = DbIntOrNull(item.ChassisHistoryId), IsNullable = true },
				new SqlParameter("@circuit_id", SqlDbType.Int) { Value = DbIntOrNull(item.CircuitId), IsNullable = true },
				new SqlParameter("@session_id", SqlDbType.Int) { Value = DbIntOrNull(item.SessionID), IsNullable = true },
				new SqlParameter("@distance", item.Distance),
				new SqlParameter("@subject", PrepareSqlStringParameter(item.Subject, 510)),
				new SqlParameter("@description", PrepareSqlStringParameter(item.Description, 5000)),
				new SqlParameter("@allday", item.AllDayEvent),
				new SqlParameter("@allocation", item.AllocationEvent),
				new SqlParameter("@raceformula_id", SqlDbType.Int) { Value = DbIntOrNull(item.RaceFormulaId), IsNullable = true }
			};

            int eventId = AddRecord(cmdText, paramArray);
            RecordDetachedAction(DetachedUpdate.TABLE.events, eventId, DetachedUpdate.ACTION.add);

            return eventId;
        }
        
    }
}
