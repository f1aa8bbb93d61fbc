/*
 * Reads and writes chassis session history rows in ichassishistory. Both ChassisHistoryEnumerate
 * overloads share one filter shape: chassisId 0 takes every row that has a location, and any other
 * id takes that location. They then narrow by date range or by session and event name, always
 * ordering by date and then row id. ChassisHistoryGetLastSession uses the same ordering reversed
 * to take the newest session. ChassisHistoryAdd and ChassisHistoryUpdate bind their values as
 * parameters on their own connection and hand any SqlException to HandleSqlError; only the add
 * records a detached action.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        /// <summary>
        /// sinceDate and beforeDate are inclusive bounds. A chassisId of 0 returns the rows that
        /// have a chassis for every chassis.
        /// </summary>
        public ChassisHistoryList ChassisHistoryEnumerate(int chassisId, DateTime sinceDate, DateTime beforeDate)
        {
            // The table is created outside the try, so a failed query still yields an empty list
            // instead of an exception.
            DataTable dt = new DataTable();
            try
            {
                using (SqlConnection sqlConnect = CreateOpenConnection())
                {
                    if (chassisId == 0)
                    {
                        // The IS NOT NULL condition lets the shared AND clause appended below
                        // follow a valid WHERE.
                        _sql = "SELECT * FROM ichassishistory CH WHERE CH.ilocation_id IS NOT NULL ";
                    }
                    else
                    {
                        // With a chassis, the WHERE on L.ilocation_id discards unmatched rows, so
                        // this LEFT JOIN behaves as an inner join. SELECT * also brings back the
                        // ilocation columns, which the chassisId 0 branch does not. For chassisId
                        // 4 the text ends " WHERE L.ilocation_id = 4" before the date clause is
                        // added.
                        _sql = "SELECT * FROM ichassishistory CH LEFT JOIN ilocation L ON L.ilocation_id = CH.ilocation_id " +
                         " WHERE L.ilocation_id = " + chassisId;
                    }
                    // The row id breaks ties between rows that share a date, so the order stays
                    // stable.
                    _sql += " AND CH.ichassishistory_date >= @sincedate AND CH.ichassishistory_date <= @beforedate ORDER BY CH.ichassishistory_date, CH.ichassishistory_id";
                    using (SqlCommand cmd = new SqlCommand(_sql, sqlConnect))
                    {
                        // The bounds are compared as full date-times, so a beforeDate at midnight
                        // excludes rows later that same day.
                        cmd.Parameters.AddWithValue("@sincedate", sinceDate);
                        cmd.Parameters.AddWithValue("@beforedate", beforeDate);
                        SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                        adapter.Fill(dt);
                    }
                }
            }
            catch (SqlException ex) { HandleSqlError(ex); }
            return ChassisHistoryList.FromTable(dt);
        }

        public ChassisHistoryList ChassisHistoryEnumerate(int chassisId, string eventname)
        {
            if (chassisId == 0)
            {
                // This uses the same chassis filter as the date-range overload; without the IS NOT
                // NULL test, the session-name AND appended below would follow no WHERE.
                _sql = "SELECT * FROM ichassishistory CH WHERE CH.ilocation_id IS NOT NULL ";
            }
            else
            {
                _sql = "SELECT * FROM ichassishistory CH LEFT JOIN ilocation L ON L.ilocation_id = CH.ilocation_id " +
                " WHERE L.ilocation_id = " + chassisId;
            }
            // Only rows that carry a session name are returned. A null eventname is still
            // filtered, and it matches an empty name.
            _sql += " AND CH.ichassishistory_sessionname <> '' ";
            // An empty eventname skips the event filter, so every named session for the chassis is
            // returned.
            if (eventname != "")
            {
                // The event name is written into the text with its quotes doubled, so an event
                // named Driver's Cup becomes 'Driver''s Cup'.
                _sql += "AND CH.eventname = '" + (eventname ?? "").Replace("'", "''") + "' ";
            }
            _sql += " ORDER BY CH.ichassishistory_date, CH.ichassishistory_id";
            // PopulateTable runs the finished _sql text, so the ORDER BY must be appended before
            // this call.
            return ChassisHistoryList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Returns at most one row, the newest session for a location that is flagged as a chassis.
        /// The list is empty if there is none.
        /// </summary>
        public ChassisHistoryList ChassisHistoryGetLastSession(int chassisId)
        {
            // The chassis id is appended as an integer. Ordering by date and then id, both
            // descending, makes the row with the highest id win when two sessions share the newest
            // date.
            _sql = "SELECT TOP(1) * FROM ichassishistory CH LEFT JOIN ilocation L on L.ilocation_id = CH.ilocation_id " +
            " WHERE CH.ichassishistory_sessionname <> '' AND L.ilocation_id = " + chassisId + " AND L.ilocation_ischassis = 1 " +
            " ORDER BY CH.ichassishistory_date DESC, CH.ichassishistory_id DESC;";
            return ChassisHistoryList.FromTable(PopulateTable());
        }

        public int ChassisHistoryAdd(ChassisHistory newItem)
        {
            int result = 0;
            try
            {
                using (SqlConnection sqlConnect = CreateOpenConnection())
                {
                    // The created flag is set to 1 on every insert.
                    _sql = @"INSERT INTO ichassishistory 
                        (ilocation_id
                        , ichassishistory_date
                        , ichassishistory_description
                        , ichassishistory_distance 
                        ,eventname
                        , ichassishistory_sessionname
                        , ichassishistory_subsession
                        , ichassishistory_drivername
                        ,ichassishistory_starts
                        , ichassishistory_position
                        , ichassishistory_cycles
                        , ichassishistory_duration
                        , ichassishistory_duration2
                        ,ichassishistory_comments
                        ,ichassishistory_created
                        , odometer_reading
                        , user_id) 
                        VALUES 
                        ( @location_id
                        , @date
                        , @description
                        , @distance
                        , @eventname
                        , @sessionname
                        , @subsession
                        , @drivername
                        , @starts
                        , @position
                        , @cycles
                        , @duration1
                        , @duration2
                        , @comments 
                        ,1
                        , @odometer
                        , @user_id)";

                    using (SqlCommand cmd = new SqlCommand(_sql, sqlConnect))
                    {
                        // The chassis may be absent, in which case the row is stored with a NULL
                        // location.
                        SetNullableParameter(cmd, "@location_id", newItem.ChassisId);
                        cmd.Parameters.AddWithValue("@date", newItem.Date);
                        cmd.Parameters.AddWithValue("@description", newItem.Description);
                        cmd.Parameters.AddWithValue("@distance", newItem.Distance);
                        cmd.Parameters.AddWithValue("@eventname", newItem.EventName);
                        cmd.Parameters.AddWithValue("@sessionname", newItem.SessionName);
                        cmd.Parameters.AddWithValue("@subsession", newItem.Subsession);
                        cmd.Parameters.AddWithValue("@drivername", newItem.DriverName);
                        cmd.Parameters.AddWithValue("@starts", newItem.Starts);
                        cmd.Parameters.AddWithValue("@position", newItem.Position);
                        cmd.Parameters.AddWithValue("@cycles", newItem.Cycles);
                        cmd.Parameters.AddWithValue("@duration1", newItem.Duration1);
                        cmd.Parameters.AddWithValue("@duration2", newItem.Duration2);
                        cmd.Parameters.AddWithValue("@comments", newItem.Comments);
                        cmd.Parameters.AddWithValue("@odometer", newItem.OdometerReading);
                        // The user id is optional as well and goes through SetNullableParameter,
                        // like the chassis id.
                        SetNullableParameter(cmd, "@user_id", newItem.UserId);
                        cmd.ExecuteNonQuery();
                    }
                    // The identity must be read on this same connection, since @@IDENTITY is
                    // scoped to the session that did the insert.
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", sqlConnect))
                    {
                        result = Convert.ToInt32(cmd.ExecuteScalar());//Get the ID of the newly inserted section.
                    }
                }
            }
            catch (SqlException ex) { HandleSqlError(ex); }

            // The add is recorded even when the insert failed, in which case the id is 0.
            RecordDetachedAction(DetachedUpdate.TABLE.chassishistory, result, DetachedUpdate.ACTION.add);
            return result;
        }

        /// <summary>
        /// The distance, odometer, cycles, durations, location and user are not changed by an
        /// update. The updated flag is set to 1.
        /// </summary>
        public int ChassisHistoryUpdate(ChassisHistory item)
        {
            // An SqlException is passed to HandleSqlError, no detached action is recorded for the
            // change, and the result is always 0.
            try
            {
                using (SqlConnection sqlConnect = CreateOpenConnection())
                {
                    _sql = @" UPDATE ichassishistory SET 
                        ichassishistory_description = @description,
                        eventname = @eventname,
                        ichassishistory_date = @date,
                        ichassishistory_sessionname = @sessionname,
                        ichassishistory_subsession = @subsession,
                        ichassishistory_drivername = @drivername,
                        ichassishistory_starts =  @starts,
                        ichassishistory_position = @position,
                        ichassishistory_comments = @comments,
                        ichassishistory_updated = 1
                        WHERE ichassishistory_id = @id";

                    using (SqlCommand cmd = new SqlCommand(_sql, sqlConnect))
                    {
                        // Parameters are bound by name, so their order here need not follow the
                        // order of the SET clauses.
                        cmd.Parameters.AddWithValue("@date", item.Date);
                        cmd.Parameters.AddWithValue("@description", item.Description);
                        cmd.Parameters.AddWithValue("@eventname", item.EventName);
                        cmd.Parameters.AddWithValue("@sessionname", item.SessionName);
                        cmd.Parameters.AddWithValue("@subsession", item.Subsession);
                        cmd.Parameters.AddWithValue("@drivername", item.DriverName);
                        cmd.Parameters.AddWithValue("@starts", item.Starts);
                        cmd.Parameters.AddWithValue("@position", item.Position);
                        cmd.Parameters.AddWithValue("@comments", item.Comments);
                        cmd.Parameters.AddWithValue("@id", item.Id);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex) { HandleSqlError(ex); }

            return 0;
        }

        /// <summary>
        /// Fetches one row by id through the inherited ReadRow and casts the returned object to
        /// ChassisHistory.
        /// </summary>
        public ChassisHistory ChassisHistoryFind(int id)
        {
            return (ChassisHistory)ReadRow("ichassishistory", id);
        }
    }
}
