/*
 * Reads and writes chassis session history in the ichassishistory table, together with the linked
 * wheel history, component history, fault and ievents rows. Most readers assemble SQL text, run it
 * through PopulateTable and wrap the result with ChassisHistoryList.FromTable,
 * WheelHistories.FromTable or the SessionHistory constructor. In several enumerators a chassisId
 * of 0 means any chassis and an empty event name means any event. Inserts log a detached add after
 * AddRecord returns the new id, while the update methods open their own connection, pass the
 * shared _transaction, send SqlException to HandleSqlError and close the connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess 
    {


        /// <summary>
        /// Returns history rows dated from sinceDate to beforeDate, both ends included, ordered by
        /// date then id so rows with the same timestamp keep id order. A chassisId of 0 takes rows
        /// from every location but skips rows that have none.
        /// </summary>
        public ChassisHistoryList ChassisHistoryEnumerate(int chassisId, DateTime sinceDate, DateTime beforeDate)
        {
            string query;
            // Both query forms end in a WHERE condition, so the date range can be appended with
            // AND in either case.
            if (chassisId == 0)
            {
                query = "SELECT * FROM ichassishistory CH WHERE CH.ilocation_id IS NOT NULL ";
            }
            else
            {
                query = "SELECT * FROM ichassishistory CH LEFT JOIN ilocation L ON L.ilocation_id = CH.ilocation_id " +
                                " WHERE L.ilocation_id = @chassisid";
            }

            query += " AND CH.ichassishistory_date >= @sincedate AND CH.ichassishistory_date <= @beforedate ORDER BY CH.ichassishistory_date, CH.ichassishistory_id";

            SqlParameter[] parameters =
            {
                new SqlParameter("@sincedate", SqlDbType.DateTime) { Value = sinceDate },
                new SqlParameter("@beforedate", SqlDbType.DateTime) { Value = beforeDate },
                new SqlParameter("@chassisid", SqlDbType.Int) { Value = chassisId }
            };
            return ChassisHistoryList.FromTable(PopulateTable(query, parameters, false, 30));
        }


        /// <summary>
        /// Returns only rows that have a session name, optionally limited to one chassis and one
        /// event, ordered by date then id.
        /// </summary>
        public ChassisHistoryList ChassisHistoryEnumerate(int chassisId, string eventname)
        {
            string query;
            List<SqlParameter> parameters = new List<SqlParameter>();

            if (chassisId == 0)
            {
                query = "SELECT * FROM ichassishistory CH WHERE CH.ilocation_id IS NOT NULL ";
            }
            else
            {
                query = "SELECT * FROM ichassishistory CH LEFT JOIN ilocation L ON L.ilocation_id = CH.ilocation_id " +
                                " WHERE L.ilocation_id = @chassisid";

                // The chassis parameter is added only here, since only this query text refers to
                // @chassisid.
                parameters.Add(new SqlParameter("@chassisid", SqlDbType.Int) { Value = chassisId });
            }

            query += " AND CH.ichassishistory_sessionname <> '' ";

            // An empty event name means no event filter; any other value must match exactly.
            if (eventname != "")
            {
                query += "AND CH.eventname = @eventname ";
                parameters.Add(new SqlParameter("@eventname", SqlDbType.VarChar) { Value = eventname });
            }

            query += " ORDER BY CH.ichassishistory_date, CH.ichassishistory_id";
            return ChassisHistoryList.FromTable(PopulateTable(query, parameters, false, 30));
        }


        /// <summary>
        /// Returns at most one row: the latest named session on the location, and only when that
        /// location is flagged as a chassis. Ties on date go to the higher id. The chassis id is
        /// written into the SQL text, so no parameters are passed.
        /// </summary>
        public ChassisHistoryList ChassisHistoryGetLastSession(int chassisId)
        {
            string query = "SELECT TOP(1) * FROM ichassishistory CH LEFT JOIN ilocation L on L.ilocation_id = CH.ilocation_id " +
            " WHERE CH.ichassishistory_sessionname <> '' AND L.ilocation_id = " + chassisId + " AND L.ilocation_ischassis = 1 " +
            " ORDER BY CH.ichassishistory_date DESC, CH.ichassishistory_id DESC;";
            return ChassisHistoryList.FromTable(PopulateTable(query, NoParams, false, 30));
        }


        /// <summary>
        /// Returns every session row that has an icomponenthistory entry for the component; a
        /// session appears once per matching entry, and no order is applied.
        /// </summary>
        public ChassisHistoryList ChassisHistoryGetForComponent(int componentId)
        {
            string query = "SELECT * FROM ichassishistory CHH JOIN icomponenthistory COH ON COH.ichassishistory_id = CHH.ichassishistory_id " +
            "AND COH.icomponent_id = @componentid ";

            SqlParameter[] parameters =
            {
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId }
            };
            return ChassisHistoryList.FromTable(PopulateTable(query, parameters, false, 30));
        }

        /// <summary>
        /// Inserts a session row and returns its new id. ichassishistory_created is written as the
        /// literal 1, and ChassisId and UserId go through DbIntOrNull before binding.
        /// </summary>
        public int ChassisHistoryAdd(ChassisHistory newItem)
        {
            string query = "INSERT INTO ichassishistory (ilocation_id, ichassishistory_date, ichassishistory_description, ichassishistory_distance " +
                " ,eventname, ichassishistory_sessionname, ichassishistory_subsession, ichassishistory_drivername " +
                " ,ichassishistory_starts, ichassishistory_position, ichassishistory_cycles, ichassishistory_duration, ichassishistory_duration2 " +
                " ,ichassishistory_comments,ichassishistory_created, odometer_reading, user_id) VALUES (@location_id, @date, @description, @distance, @eventname, @sessionname, @subsession, @drivername, @starts, @position, @cycles, @duration1, @duration2, @comments " +
                " ,1, @odometer, @user_id)";

            SqlParameter[] parameters =
            {
                new SqlParameter("@location_id", SqlDbType.Int) {Value = DbIntOrNull(newItem.ChassisId) },
                new SqlParameter("@date", SqlDbType.DateTime) {Value = newItem.Date} ,
                new SqlParameter("@description", SqlDbType.NVarChar) {Value = newItem.Description},
                new SqlParameter("@distance", SqlDbType.Real) {Value = newItem.Distance },
                new SqlParameter("@eventname", SqlDbType.VarChar) {Value = newItem.EventName},
            new SqlParameter("@sessionname", SqlDbType.NVarChar, 255) {Value = newItem.SessionName},
            new SqlParameter("@subsession", SqlDbType.Int) {Value = newItem.Subsession},
            new SqlParameter("@drivername", SqlDbType.NVarChar, 255) {Value = newItem.DriverName},
            new SqlParameter("@starts", SqlDbType.Int) {Value = newItem.Starts},
            new SqlParameter("@position", SqlDbType.Int) {Value = newItem.Position},
            new SqlParameter("@cycles", SqlDbType.Int) {Value = newItem.Cycles},
            new SqlParameter("@duration1", SqlDbType.Int) {Value = newItem.Duration1},
            new SqlParameter("@duration2", SqlDbType.Int) {Value = newItem.Duration2},
            new SqlParameter("@comments", SqlDbType.NVarChar) {Value = newItem.Comments},
            new SqlParameter("@odometer", SqlDbType.Int) {Value = newItem.OdometerReading},
            new SqlParameter("@user_id", SqlDbType.Int) {Value = DbIntOrNull(newItem.UserId)}
            };
            Int32 id = this.AddRecord(query, parameters);
            // Needs the id returned by AddRecord, so it has to come after the insert.
            RecordDetachedAction(DetachedUpdate.TABLE.chassishistory, id, DetachedUpdate.ACTION.add);
            return id;
        }

        /// <summary>
        /// Rewrites the descriptive fields of one row and sets ichassishistory_updated to 1;
        /// distance, cycles, durations and odometer are left alone and have their own methods.
        /// Returns 0 whatever the outcome, with SQL errors passed to HandleSqlError.
        /// </summary>
        public int ChassisHistoryUpdate(ChassisHistory item)
        {
            SqlConnection connection = CreateOpenConnection();
            try
            {
                // Passing _transaction makes the update run inside whatever transaction the class
                // currently holds on this connection.
                using (SqlCommand command = new SqlCommand(" UPDATE ichassishistory SET "
                    + " ichassishistory_description = @description, eventname = @eventname, ichassishistory_date = @date, ichassishistory_sessionname = @sessionname, ichassishistory_subsession = @subsession, ichassishistory_drivername = @drivername, ichassishistory_starts =  @starts, ichassishistory_position = @position, ichassishistory_comments = @comments, ichassishistory_updated = 1 "
                    + " WHERE ichassishistory_id = @id"
                    , connection, _transaction))
                {
                    // AddWithValue lets the provider infer each SQL type from the .NET value,
                    // unlike the insert, which fixes types and sizes.
                    command.Parameters.AddWithValue("@date", item.Date);
                    command.Parameters.AddWithValue("@description", item.Description);
                    command.Parameters.AddWithValue("@eventname", item.EventName);
                    command.Parameters.AddWithValue("@sessionname", item.SessionName);
                    command.Parameters.AddWithValue("@subsession", item.Subsession);
                    command.Parameters.AddWithValue("@drivername", item.DriverName);
                    command.Parameters.AddWithValue("@starts", item.Starts);
                    command.Parameters.AddWithValue("@position", item.Position);
                    command.Parameters.AddWithValue("@comments", item.Comments);
                    command.Parameters.AddWithValue("@id", item.Id);
                    command.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                base.HandleSqlError(ex);
            }
            finally
            {
                // Runs both after success and after a handled error, so this method does not leave
                // the connection from CreateOpenConnection open.
                CloseConnection(connection);
            }
            return 0;
        }



        public ChassisHistory ChassisHistoryFind(int id)
        {
            return (ChassisHistory)ReadRow("ichassishistory", id);
        }


        public void ChassisHistoryDelete(ChassisHistory item)
        {
            string query;
            // ievents rows that point at this history row are deleted before the row itself, so
            // none is left referring to a removed id.
            query = "DELETE FROM [ievents] WHERE [ichassishistory_id] = @id;";
            base.ExecuteNonQuery(query, new SqlParameter[] { new SqlParameter("@id", item.Id) });
            this.TableItemDelete("ichassishistory", item.Id);
        }

        /// <summary>
        /// Returns the highest sub-session number already used for a session name on one location
        /// and calendar day, or 0 when there is none. Example: rows with subsessions 1 and 2 for
        /// that name on that day give 2.
        /// </summary>
        public int GetSubSessionIndex(string sessionName, int chassisId, DateTime onDate)
        {
            // CONVERT(DATE, ...) drops the time of day from stored values and onDate.Date does the
            // same for the argument, so a row at any time on that day matches.
            string query = "SELECT MAX(ichassishistory_subsession) FROM ichassishistory "
                + "WHERE ichassishistory_sessionname = @sessionname AND CONVERT(DATE, ichassishistory_date) = @sessiondate AND ilocation_id = @locationid";

            SqlParameter[] parameters =
            {
                new SqlParameter("@sessionname", SqlDbType.VarChar) {Value = sessionName},
                    new SqlParameter("@sessiondate", SqlDbType.DateTime) {Value = onDate.Date},
                    new SqlParameter("@locationid", SqlDbType.Int) {Value = chassisId}
            };
            var result = this.ExecuteScalar(query, parameters);

            // MAX over no rows yields NULL, which arrives as DBNull.Value and is mapped to 0.
            if (result != DBNull.Value)
            {
                return Convert.ToInt32(result);
            }
            return 0;

        }

        /// <summary>
        /// Sets one row's distance through the usp_chassishistory_updatedistance stored procedure,
        /// inside the shared transaction.
        /// </summary>
        public void ChassisHistoryUpdateDistance(int chassisHistoryId, float newDistance)
        {
            SqlConnection c = this.CreateOpenConnection();

            try
            {
                SqlParameter[] parameters = new SqlParameter[2];
                parameters[0] = new SqlParameter("@chassisHistoryID", SqlDbType.Int) { Value = chassisHistoryId };
                parameters[1] = new SqlParameter("@newDistance", SqlDbType.Real) { Value = newDistance };

                // CommandTimeout is in seconds, so this procedure may run for four minutes before
                // the call fails; the durations call keeps the default timeout.
                SqlCommand command = new SqlCommand("usp_chassishistory_updatedistance", c, _transaction)
                {
                    CommandType = System.Data.CommandType.StoredProcedure,
                    CommandTimeout = 240
                };
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                this.CloseConnection(c);
            }
        }


        /// <summary>
        /// Sets both durations of one row through usp_chassishistory_updateduration; the parameter
        /// names must match those the procedure declares.
        /// </summary>
        public void ChassisHistoryUpdateDurations(int chassisHistoryId, int newDuration1, int newDuration2)
        {
            SqlConnection c = this.CreateOpenConnection();

            try
            {
                SqlParameter[] parameters = new SqlParameter[3];
                parameters[0] = new SqlParameter("@chassishistoryid", SqlDbType.Int) { Value = chassisHistoryId };
                parameters[1] = new SqlParameter("@newduration1", SqlDbType.Int) { Value = newDuration1 };
                parameters[2] = new SqlParameter("@newduration2", SqlDbType.Int) { Value = newDuration2 };
                SqlCommand command = new SqlCommand("usp_chassishistory_updateduration", c, _transaction)
                {
                    CommandType = System.Data.CommandType.StoredProcedure
                };
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(c);
            }
        }

        /// <summary>
        /// Returns every session row in which any component currently at the location has a
        /// component history entry, ordered by id. The id is written into the SQL text.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryToExport(int chassisId)
        {
            string query =
            "SELECT * FROM ichassishistory WHERE ichassishistory_id IN (SELECT DISTINCT(ichassishistory_id) " +
            "FROM icomponenthistory WHERE icomponent_id IN (SELECT icomponent_id FROM icomponent WHERE ilocation_id = " + chassisId + ")) ORDER BY ichassishistory_id";
            return ChassisHistoryList.FromTable(this.PopulateTable(query, NoParams, false, 30));

        }
        /// <summary>
        /// Returns distinct event names, newest first, each ranked by its latest row. Example:
        /// event A last seen on day 10 and B on day 12 give B then A. With sinceDate, only rows
        /// strictly after it count, so an event with no later row drops out.
        /// </summary>
        public List<string> EnumerateChassisHistoryEventNames(System.Nullable<DateTime> sinceDate)
        {

            List<SqlParameter> parameters = new List<SqlParameter>();

            // ROW_NUMBER counts each event's rows from the newest, with id breaking date ties, so
            // rn = 1 is that event's latest row. The CTE is left open so the optional date filter
            // can be added inside it.
            string query = @";WITH LatestEvents AS
							(
								SELECT
									eventname,
									ichassishistory_date,
									ichassishistory_id,
									ROW_NUMBER() OVER
									(
										PARTITION BY eventname
										ORDER BY ichassishistory_date DESC,
												 ichassishistory_id DESC
									) AS rn
								FROM ichassishistory
								WHERE eventname IS NOT NULL
								  AND eventname <> ''
							";

            if (sinceDate.HasValue)
            {
                query += " AND ichassishistory_date > @sincedate";
                parameters.Add(new SqlParameter("@sincedate", SqlDbType.DateTime) { Value = sinceDate.Value });
            }

            // Closes the CTE and keeps one row per event name.
            query += ") SELECT eventname FROM LatestEvents WHERE rn = 1 ORDER BY ichassishistory_date DESC, ichassishistory_id DESC;";

            DataTable table = PopulateTable(query, parameters, false, 30);

            var values = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                // The CTE already excludes NULL names, so this cast never meets DBNull.
                values.Add((string)row["eventname"]);
            }
            return values;
        }

        /// <summary>
        /// Returns all session rows with exactly that event name, oldest first.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryForEventName(string eventName)
        {

            string query = "SELECT * FROM ichassishistory WHERE eventname = @name ORDER BY ichassishistory_date, ichassishistory_id; ";

            SqlParameter[] parameters =
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 255) {Value = eventName}
            };
            return ChassisHistoryList.FromTable(this.PopulateTable(query, parameters, false, 30));

        }

        /// <summary>
        /// Returns session rows that have a fault; a session with several faults appears once per
        /// fault.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryWithFaults(string eventName, int chassisId)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();

            string query = "SELECT * FROM [ichassishistory] CH JOIN fault F ON F.ichassishistory_id = CH.ichassishistory_id ";
            if (eventName != "")
            {
                // The event and chassis conditions are appended to the JOIN's ON clause; with an
                // inner join this narrows the result just as a WHERE would.
                query += " AND CH.eventname = @name ";
                parameters.Add(new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = eventName });
            }

            if (chassisId != 0)
            {
                query += " AND CH.ilocation_id = @chassisId ";
                parameters.Add(new SqlParameter("@chassisId", SqlDbType.Int) { Value = chassisId });
            }
            query += "ORDER BY CH.ichassishistory_date, CH.ichassishistory_id; ";
            return ChassisHistoryList.FromTable(this.PopulateTable(query, parameters, false, 30));
        }

        /// <summary>
        /// Returns the single latest row on the location by date, whether or not it has a session
        /// name and without checking ilocation_ischassis, unlike ChassisHistoryGetLastSession.
        /// </summary>
        public ChassisHistoryList GetLastSessionRun(int chassisId)
        {
            string query = "SELECT TOP(1) CH.* FROM[dbo].[ichassishistory] CH  LEFT JOIN ilocation L ON L.ilocation_id = CH.ilocation_id " +
            "WHERE L.ilocation_id = " + chassisId + " ORDER BY CH.ichassishistory_date DESC";
            return ChassisHistoryList.FromTable(PopulateTable(query, NoParams, false, 30));
        }

        /// <summary>
        /// Returns components whose part number is in partNumbers together with their component
        /// history, limited to sessions in the date range that have a location, whose description
        /// does not contain 'Relife', and that match any given chassis, circuit, session or driver.
        /// A null filter is skipped, but an empty string still filters. A null or empty part list
        /// returns empty lists without querying.
        /// </summary>
        public SessionHistory SessionHistoryReport(List<string> partNumbers, int chassisId, string circuit, string session, string driver, DateTime startDate, DateTime endDate)
        {
            ComponentList componentList = new ComponentList();
            ComponentHistoryList componentHistoryList = new ComponentHistoryList();
            if (partNumbers == null || partNumbers.Count == 0)
            {
                return new SessionHistory(componentList, componentHistoryList);
            }

            List<SqlParameter> parameters = new List<SqlParameter>()
            {
                new SqlParameter("@startdate", SqlDbType.DateTime){ Value = startDate },
                new SqlParameter("@enddate", SqlDbType.DateTime){ Value = endDate }   
            };

            // One parameter per part number keeps the IN list parameterised. Example: three part
            // numbers produce "@partnumber0,@partnumber1,@partnumber2".
            string[] listParam = new string[partNumbers.Count];
            for (int i = 0; i < partNumbers.Count; i++)
            {
                string paramName = string.Format("@partnumber{0}", i);
                listParam[i] = paramName;
                parameters.Add(new SqlParameter(paramName, partNumbers[i]));
            }
            // The IN test on COH.ichassishistory_id drops components that have no history entry in
            // a matching session, so only components used in those sessions are returned.
            string query = baseComponentQuery + " LEFT JOIN icomponenthistory COH ON C.icomponent_id = COH.icomponent_id " +
            " WHERE P.ipart_number IN (" + string.Join(",", listParam) + ") " +
            " AND COH.ichassishistory_id IN ( SELECT DISTINCT(ichassishistory_id) FROM ichassishistory CHH WHERE CHH.ichassishistory_date BETWEEN @startdate AND @enddate AND CHARINDEX('Relife', CHH.ichassishistory_description) = 0 AND CHH.ilocation_id IS NOT NULL";

            if (chassisId != 0)
            {
                query += " AND CHH.ilocation_id = @chassisid";
                parameters.Add(new SqlParameter("@chassisid", SqlDbType.Int) { Value = chassisId });
            }

            if (circuit != null)
            {
                query += " AND CHH.ichassishistory_description = @circuit";
                parameters.Add(new SqlParameter("@circuit", circuit));
            }

            if (session != null)
            {
                query += " AND CHH.ichassishistory_sessionname = @session";
                parameters.Add(new SqlParameter("@session", session));
            }

            if (driver != null)
            {
                query += " AND CHH.ichassishistory_drivername = @driver";
                parameters.Add(new SqlParameter("@driver", driver));
            }
            // Closes the sub-select after all optional filters have been added inside it.
            query += ")";

            DataTable table = PopulateTable(query, parameters, false, 30);

            // Each row yields one Component and one ComponentHistory. A component with several
            // matching sessions is therefore added once per session (through List.Add, which
            // keeps the repeats that ComponentList.Add drops), so the two lists pair up by index.
            foreach (DataRow row in table.Rows)
            {
                ((List<Component>)componentList).Add(Component.FromData(row));
                componentHistoryList.Add(ComponentHistory.FromData(row));
            }

            return new SessionHistory(componentList, componentHistoryList);

        }

        /// <summary>
        /// Returns wheel history rows for sessions of one event, ordered by wheel history id. A
        /// non-empty chassisName adds an inner join on the location name, so only that chassis's
        /// sessions remain.
        /// </summary>
        public WheelHistories WheelHistoryEnumerateForEvent(string eventName, string chassisName = "")
        {
            string query = "SELECT WH.*, CH.* FROM wheelhistory WH LEFT JOIN ichassishistory CH ON CH.ichassishistory_id = WH.ichassishistory_id ";
            List<SqlParameter> parameters = new List<SqlParameter>()
            {
                new SqlParameter("@eventname", eventName)
            };

            if (!string.IsNullOrEmpty(chassisName))
            {
                query += "INNER JOIN ilocation L ON L.ilocation_id = CH.ilocation_id AND L.ilocation_name = @chassisname ";
                parameters.Add(new SqlParameter("@chassisname", chassisName));
            }
            // Filtering on CH.eventname drops wheel rows that have no matching session row, even
            // though the session join is a LEFT JOIN.
            query += "WHERE CH.eventname = @eventname ORDER BY WH.wheelhistory_id;";

            return WheelHistories.FromTable(PopulateTable(query, parameters, false, 30));
        }

        /// <summary>
        /// Returns a component's wheel history with its session columns, oldest session first.
        /// </summary>
        public WheelHistories WheelHistoryEnumerateForComponent(int componentId)
        {
            string query = "SELECT WH.*, CH.* FROM wheelhistory WH JOIN ichassishistory CH ON WH.ichassishistory_id = CH.ichassishistory_id "
                + "WHERE WH.icomponent_id = @componentid ORDER BY CH.ichassishistory_date;";
            SqlParameter[] parameters =
            {
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId }
            };

            return WheelHistories.FromTable(PopulateTable(query, parameters, false, 30));
        }
    }
}
