/*
 * Reads and writes chassis history, chassis details, build templates with their parts and
 * components, and chassis types in a SQL Server database through ADO.NET. Most methods take one of
 * two paths. The first builds a statement in the shared _sql field and calls a parameterless
 * inherited helper (ExecuteNonQuery, PopulateTable or GetRow), which runs that statement. The
 * second opens its own connection with CreateOpenConnection, runs a parameterized command or
 * stored procedure, and passes any SqlException to HandleSqlError. Inserts read the new key back
 * with SELECT @@IDENTITY on the same connection straight after the INSERT, and changes to chassis
 * details and template components are also passed to RecordDetachedAction. Because _sql is
 * instance state that is set and then read, two calls interleaved on one instance would overwrite
 * each other's statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        //--------- chassishistory table---------------------------------------------
        public void ChassisHistoryDelete(ChassisHistory item)
        {
            // The ievents rows that point at this history id are deleted first, and only then does
            // TableItemDelete remove the history row itself. This order means no event row is left
            // referring to a history id that no longer exists.
            _sql = string.Format("DELETE FROM [ievents] WHERE [ichassishistory_id] = {0};", item.Id);
            // Runs the DELETE just placed in _sql; the next call, TableItemDelete, is left to
            // build its own statement.
            ExecuteNonQuery();
            TableItemDelete("ichassishistory", item.Id);
        }

        /// <summary>
        /// Returns the highest subsession number stored for a session name on the calendar day of
        /// onDate. The chassisId argument is bound to the ilocation_id filter. When no row matches,
        /// the result is 0, so callers can add 1 to get the next index. Example: rows with
        /// subsessions 1, 2 and 3 give 3; no rows give 0.
        /// </summary>
        public int GetSubSessionIndex(string sessionName, int chassisId, DateTime onDate)
        {
            // Stays 0 when nothing matches, and also when an SqlException is caught and
            // HandleSqlError returns.
            int result = 0;

            using (SqlConnection conn = CreateOpenConnection())
            {
                // The shared _sql is cleared before the real statement is set, so a failure inside
                // the try never leaves an older statement there.
                _sql = "";
                try
                {
                    // CONVERT(DATE, ...) drops the time part of the stored value, so a row stamped
                    // at any time of the day matches. Paired with onDate.Date, a call made at
                    // 14:30 still compares against that day only.
                    _sql = "SELECT MAX(ichassishistory_subsession) FROM ichassishistory WHERE ichassishistory_sessionname = @sessionname AND CONVERT(DATE, ichassishistory_date) = @sessiondate AND ilocation_id = @locationid";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@sessionname", sessionName);
                        cmd.Parameters.AddWithValue("@sessiondate", onDate.Date);
                        cmd.Parameters.AddWithValue("@locationid", chassisId);

                        // A MAX with no GROUP BY always yields exactly one row. With no matching
                        // rows, that row holds NULL rather than being absent, which is why the
                        // null check below is needed.
                        SqlDataReader reader = cmd.ExecuteReader();

                        if (reader.Read() == true)
                        {
                            // The IsDBNull guard turns the NULL from an empty match into the
                            // default 0 instead of letting GetInt32 throw.
                            if (!reader.IsDBNull(0))
                                result = reader.GetInt32(0);
                        }
                        reader.Close();
                    }
                }
                catch (SqlException sqle)
                {
                    HandleSqlError(sqle);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // The same value comes back whether the lookup found nothing or a handled error
            // occurred; callers cannot tell the two apart from the result.
            return result;
        }

        // attributes of the chassishistory
        public int ChassisHistoryUpdateDistance(int chassisHistoryId, float newDistance)
        {
            // Sends the new distance to the usp_chassishistory_updatedistance stored procedure.
            // The id is passed as an Int and the distance as a Real, matching the C# float.
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    SqlParameter[] paramArray =
                    {
                        new SqlParameter("@chassisHistoryID", SqlDbType.Int) { Value = chassisHistoryId },
                        new SqlParameter("@newDistance", SqlDbType.Real) { Value = newDistance },
                    };

                    // CommandTimeout is raised to 240 seconds from the ADO.NET default of 30. The
                    // other commands in this class keep the default.
                    SqlCommand cmd = new SqlCommand("usp_chassishistory_updatedistance", conn)
                    {
                        CommandType = CommandType.StoredProcedure,
                        CommandTimeout = 240
                    };

                    cmd.Parameters.AddRange(paramArray);

                    cmd.ExecuteNonQuery();
                }
                catch (SqlException sqle)
                {
                    HandleSqlError(sqle);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // The return value is always 0, whether or not the procedure ran, so it carries no
            // status.
            return 0;
        }

        /// <summary>
        /// Passes both durations to usp_chassishistory_updateduration in parameters typed Real,
        /// although they arrive as ints. This command keeps the default timeout, unlike the
        /// distance update above.
        /// </summary>
        public void ChassisHistoryUpdateDurations(int chassisHistoryId, int newDuration1, int newDuration2)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    SqlParameter[] paramArray =
                    {
                        new SqlParameter("@chassishistoryid", SqlDbType.Int) { Value = chassisHistoryId },
                        new SqlParameter("@newduration1", SqlDbType.Real) { Value = newDuration1 },
                        new SqlParameter("@newduration2", SqlDbType.Real) { Value = newDuration2 },
                    };

                    SqlCommand cmd = new SqlCommand("usp_chassishistory_updateduration", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };

                    cmd.Parameters.AddRange(paramArray);

                    cmd.ExecuteNonQuery();
                }
                catch (SqlException sqle)
                {
                    HandleSqlError(sqle);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Selects every history row that has at least one component-history row for a component
        /// whose ilocation_id is chassisId. The nested subqueries walk from chassis to components
        /// to history ids, and DISTINCT collapses repeats. Rows come back in ascending id order for
        /// export.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryToExport(int chassisId)
        {
            _sql = "SELECT * FROM ichassishistory WHERE ichassishistory_id IN (SELECT DISTINCT(ichassishistory_id) FROM icomponenthistory WHERE icomponent_id IN (SELECT icomponent_id FROM icomponent WHERE ilocation_id = " + chassisId.ToString() + ")) ORDER BY ichassishistory_id";

            return ChassisHistoryList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Clears both the created and the updated flag on every row that has either flag set,
        /// marking all pending history as synchronized in one statement. Rows with neither flag are
        /// not touched, and the method always returns 0.
        /// </summary>
        public int MarkChassisHistorySynchronized()
        {
            _sql = "UPDATE ichassishistory SET ichassishistory_created = 0 ,ichassishistory_updated = 0 WHERE ichassishistory_created = 1 OR ichassishistory_updated = 1";
            ExecuteNonQuery();

            return 0;
        }

        /// <summary>
        /// Collects distinct, non-empty event names, newest first. Rows are sorted by date and then
        /// id, both descending, and a name is kept only on its first sight, so each name sits where
        /// its most recent use falls. Example: rows (A, day 3), (B, day 2), (A, day 1) give [A, B].
        /// </summary>
        public List<string> EnumerateChassisHistoryEventNames(DateTime? sinceDate)
        {
            List<string> result = new List<string>();
            _sql = "SELECT eventname FROM ichassishistory WHERE eventname IS NOT NULL AND eventname <> ''";
            if (sinceDate != null)
            {
                // The comparison is strictly greater than, so a row stamped exactly at sinceDate
                // is left out. With a null sinceDate no date filter is added and every named row
                // is read.
                _sql += " AND ichassishistory_date > " + AddDateParameter(sinceDate.Value, false) + " ";
            }
            _sql += " ORDER BY ichassishistory_date DESC, ichassishistory_id DESC;";

            foreach (DataRow row in PopulateTable().Rows)
            {
                // The direct cast to string relies on the IS NOT NULL filter in the query above.
                string s = (string)row[0];
                if (!result.Contains(s))
                    result.Add(s);
            }

            return result;
        }
        /// <summary>
        /// Returns the history rows whose event name equals eventName, oldest first, with ties
        /// broken by id. The name goes through PrepareSqlString with a limit of 255 before being
        /// placed in the statement.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryForEventName(string eventName)
        {
            _sql = "SELECT * FROM ichassishistory WHERE eventname = " + PrepareSqlString(eventName, 255) + " ORDER BY ichassishistory_date, ichassishistory_id; ";

            return ChassisHistoryList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Inner-joins history with fault, so each history row appears once per fault that
        /// references it. A row with two faults yields two entries, and a row with none is absent.
        /// An empty eventName or a chassisId of 0 drops that filter.
        /// </summary>
        public ChassisHistoryList EnumerateChassisHistoryWithFaults(string eventName, int chassisId)
        {
            //Find all event names/duration sessions for chassis
            _sql = "SELECT * FROM [lifecheckv4].[dbo].[ichassishistory] CH JOIN fault F ON F.ichassishistory_id = CH.ichassishistory_id ";

            if (eventName != "")
            {
                // These conditions are appended with AND to the JOIN's ON clause, since the
                // statement has no WHERE. With an inner join, this filters the result the same way
                // a WHERE would.
                _sql += " AND CH.eventname = " + PrepareSqlString(eventName, 255) + " ";
            }

            if (chassisId != 0)
            {
                _sql += String.Format(" AND CH.ilocation_id = {0} ", chassisId);
            }

            _sql += "ORDER BY CH.ichassishistory_date, CH.ichassishistory_id; ";        // this gives the event that generated the fault

            return ChassisHistoryList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Returns a list holding at most one history row: the one with the latest date for the
        /// chassis. An empty list means the chassis has no recorded history.
        /// </summary>
        public ChassisHistoryList GetLastSessionRun(int chassisId)
        {
            //Find all event names/duration sessions for chassis
            _sql = "SELECT TOP(1) CH.* FROM[dbo].[ichassishistory] CH " +
            " LEFT JOIN ilocation L ON L.ilocation_id = CH.ilocation_id " +
            " WHERE L.ilocation_id = " + chassisId.ToString() +
            " ORDER BY CH.ichassishistory_date DESC";


            return ChassisHistoryList.FromTable(PopulateTable());
        }
        #region ChassisDetails

        // -----------Chassis Details----------------------------------------------------

        public int ChassisDetailsAdd(ChassisDetails item)
        {
            // Inserts one chassis details row and returns its new identity. Attribute1 to
            // Attribute4 map to the make, model, serial and supplier columns, and the three
            // optional ids go through SetNullableParameter. If the insert fails and HandleSqlError
            // returns, result stays 0.
            int result = 0;

            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // The OdometerReading value is written to ichassisdetails_distance. The insert
                    // sets no driver column, whereas ChassisDetailsUpdate does write idriver_id.
                    _sql =
                    "INSERT INTO ichassisdetails (ichassisdetails_name, ichassisdetails_make, ichassisdetails_model, ichassisdetails_serial " +
                         ",ichassisdetails_supplier ,ichassisdetails_supply_date, ichassisdetails_distance, ichassisdetails_duration1, ichassisdetails_duration2, team_id, chassistype_id, ichassistemplate_id, ichassisdetails_teamcomponents) " +
                    " VALUES " +
                    " (@name, @make ,@model ,@serial ,@supplier ,@supply_date, @odometer, @duration1, @duration2, @teamid, @chassistypeid, @templateid, @teamcomponents)";

                    using (SqlCommand cmdInsert = new SqlCommand(_sql, conn))
                    {
                        cmdInsert.Parameters.AddWithValue("@name", item.Name);
                        cmdInsert.Parameters.AddWithValue("@make", item.Attribute1);
                        cmdInsert.Parameters.AddWithValue("@model", item.Attribute2);
                        cmdInsert.Parameters.AddWithValue("@serial", item.Attribute3);
                        cmdInsert.Parameters.AddWithValue("@supplier", item.Attribute4);
                        cmdInsert.Parameters.AddWithValue("@supply_date", item.SupplyDate);
                        cmdInsert.Parameters.AddWithValue("@odometer", item.OdometerReading);
                        cmdInsert.Parameters.AddWithValue("@duration1", item.Duration1Run);
                        cmdInsert.Parameters.AddWithValue("@duration2", item.Duration2Run);
                        SetNullableParameter(cmdInsert, "@teamid", item.TeamId);
                        SetNullableParameter(cmdInsert, "@chassistypeid", item.ChassisTypeId);
                        SetNullableParameter(cmdInsert, "@templateid", item.DefaultTemplateId);
                        cmdInsert.Parameters.AddWithValue("@teamcomponents", item.RestrictToTeamComponents);

                        //Execute the insert command
                        cmdInsert.ExecuteNonQuery();
                    }

                    // ----------------------
                    // we now need to retrieve the autoincmremented id from the database to pass it back
                    using (SqlCommand cmdInsert = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        // get the new record (id) - convert it to an int
                        result = Convert.ToInt32(cmdInsert.ExecuteScalar());
                    }
                }
                catch (SqlException sqle)
                {
                    HandleSqlError(sqle);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Runs after the connection block has closed, so the detached add is recorded even
            // when result is still 0 from a handled error.
            RecordDetachedAction(DetachedUpdate.TABLE.chassisdetails, result, DetachedUpdate.ACTION.add);

            return result;
        }

        /// <summary>
        /// Rewrites every column of the row keyed by item.Id, including the driver id that the
        /// insert leaves unset. After the connection closes, it records a detached modify for the
        /// same id.
        /// </summary>
        public void ChassisDetailsUpdate(ChassisDetails item)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    _sql = "UPDATE ichassisdetails SET ichassisdetails_name = @name, ichassisdetails_make = @make, ichassisdetails_model = @model, ichassisdetails_serial = @serial" +
                    ", ichassisdetails_supplier = @supplier, ichassisdetails_supply_date =  @date, ichassisdetails_distance = @odometer, ichassisdetails_duration1 = @duration1, ichassisdetails_duration2 = @duration2, team_id = @teamid, idriver_id = @driverid, chassistype_id = @chassistypeid, ichassistemplate_id = @templateid, ichassisdetails_teamcomponents = @teamcomponents " +
                    " WHERE ichassisdetails_id = @id;";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@name", item.Name);
                        cmd.Parameters.AddWithValue("@make", item.Attribute1);
                        cmd.Parameters.AddWithValue("@model", item.Attribute2);
                        cmd.Parameters.AddWithValue("@serial", item.Attribute3);
                        cmd.Parameters.AddWithValue("@supplier", item.Attribute4);
                        cmd.Parameters.AddWithValue("@date", item.SupplyDate);
                        cmd.Parameters.AddWithValue("@odometer", item.OdometerReading);
                        cmd.Parameters.AddWithValue("@duration1", item.Duration1Run);
                        cmd.Parameters.AddWithValue("@duration2", item.Duration2Run);
                        // Parameter order does not matter here because SqlClient matches each one
                        // to the statement by name, not by position.
                        cmd.Parameters.AddWithValue("@id", item.Id);
                        SetNullableParameter(cmd, "@teamid", item.TeamId);
                        SetNullableParameter(cmd, "@driverid", item.DriverId);
                        SetNullableParameter(cmd, "@chassistypeid", item.ChassisTypeId);
                        SetNullableParameter(cmd, "@templateid", item.DefaultTemplateId);
                        cmd.Parameters.AddWithValue("@teamcomponents", item.RestrictToTeamComponents);

                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException sqle)
                {
                    HandleSqlError(sqle);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            RecordDetachedAction(DetachedUpdate.TABLE.chassisdetails, item.Id, DetachedUpdate.ACTION.modify);

        }

        /// <summary>
        /// The row is deleted first, and only afterwards is the detached delete recorded. No rows
        /// in other tables are cleared by this method.
        /// </summary>
        public void ChassisDetailsDelete(ChassisDetails details)
        {
            TableItemDelete("ichassisdetails", details.Id);
            RecordDetachedAction(DetachedUpdate.TABLE.chassisdetails, details.Id, DetachedUpdate.ACTION.delete);
        }

        /// <summary>
        /// Looks up a chassis by exact name, with the name passed through PrepareSqlString with a
        /// limit of 128. It returns null when GetRow finds no row.
        /// </summary>
        public ChassisDetails ChassisDetailsFind(string name)
        {
            _sql = "SELECT * FROM ichassisdetails WHERE ichassisdetails_name = " + PrepareSqlString(name, 128);
            DataRow row = GetRow();
            if (row != null)
                return ChassisDetails.FromData(row);
            else
                return null;
        }

        /// <summary>
        /// Fetches the row by id through TableItemGetDetails and maps only the first row. It
        /// returns null when the table is empty.
        /// </summary>
        public ChassisDetails ChassisDetailsGetDetails(int id)
        {
            ChassisDetails chassis = null;
            DataTable table = TableItemGetDetails("ichassisdetails", id);
            if (table.Rows.Count != 0)
            {
                chassis = ChassisDetails.FromData(table.Rows[0]);
            }

            return chassis;
        }

        #endregion

        #region BuildTemplates

        /// <summary>
        /// Reports whether any template-part rows exist for the template id, by counting them. The
        /// method returns false when the count is 0, and also when an SqlException is handled.
        /// </summary>
        public bool BuildTemplateInUse(int id)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    _sql = "SELECT count(*) FROM ichassistemplatepart WHERE ichassistemplate_id = " + id.ToString();
                    SqlCommand cmd = new SqlCommand(_sql, conn);
                    SqlDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        // COUNT(*) returns exactly one int row, so the cast is direct. Returning
                        // from inside the try still runs the finally block before the value leaves
                        // the method.
                        return ((int)reader[0]) != 0;
                    }
                }
                catch (SqlException sqle)
                {
                    HandleSqlError(sqle);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }
            return false;
        }

        /// <summary>
        /// Selects templates of a single type, cast to its integer value. retiredOnly set to true
        /// gives only retired templates, and false gives only active ones, never both. Rows are
        /// sorted by name.
        /// </summary>
        public BuildTemplates EnumerateBuildTemplates(BuildTemplate.TemplateType ofType, bool retiredOnly)
        {
            _sql = string.Format("SELECT * FROM ichassistemplate WHERE ichassistemplate_type = {0} AND ichassistemplate_retired = {1} ORDER BY ichassistemplate_name", (int)ofType, (retiredOnly ? 1 : 0));
            return BuildTemplates.FromTable(PopulateTable());
        }

        /// <summary>
        /// Lists each template that uses partId in any of its part rows, once per template because
        /// of the DISTINCT subquery, sorted by name.
        /// </summary>
        public BuildTemplates EnumerateBuildTemplateForPart(int partId)
        {
            _sql = "SELECT * FROM ichassistemplate WHERE ichassistemplate_id IN (" +
                string.Format("SELECT DISTINCT(ichassistemplate_id) FROM ichassistemplatepart WHERE ipart_id = {0}", partId) +
                ") ORDER BY ichassistemplate_name";
            return BuildTemplates.FromTable(PopulateTable());
        }

        /// <summary>
        /// Inserts a template with its name, integer type and category, and returns its identity.
        /// Retired status is not set here; BuildTemplateRetire handles it. The using statement
        /// disposes the connection, and a handled error leaves the result at 0.
        /// </summary>
        public int BuildTemplateAdd(BuildTemplate chassisTemplate)
        {
            int result = 0;

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT INTO[dbo].[ichassistemplate] " +
                           "([ichassistemplate_name], [ichassistemplate_type], [ichassistemplate_category]) " +
                           " VALUES " +
                           "(@ichassistemplate_name, @ichassistemplate_type, @ichassistemplate_category)";

                    using (SqlCommand cmdInsert = new SqlCommand(_sql, conn))
                    {
                        //Add parameters with necessary conversions
                        cmdInsert.Parameters.AddWithValue("@ichassistemplate_name", chassisTemplate.Name);
                        cmdInsert.Parameters.AddWithValue("@ichassistemplate_type", (int)chassisTemplate.Type);
                        cmdInsert.Parameters.AddWithValue("@ichassistemplate_category", chassisTemplate.Category);

                        //Execute the insert command
                        cmdInsert.ExecuteNonQuery();
                    }

                    // ----------------------
                    // we now need to retrieve the autoincmremented id from the database to pass it back
                    using (SqlCommand cmdInsert = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        // get the new record (id) - convert it to an int
                        result = Convert.ToInt32(cmdInsert.ExecuteScalar());
                    }
                }
            }
            catch (SqlException sqle)
            {
                HandleSqlError(sqle);
            }

            return result;
        }

        /// <summary>
        /// Changes only the name and category of the template keyed by chassistemplate.Id. Type and
        /// retired status stay as they are. The method always returns 0.
        /// </summary>
        public int BuildTemplateUpdate(BuildTemplate chassistemplate)
        {
            _sql = "UPDATE ichassistemplate SET ichassistemplate_name = " + PrepareSqlString(chassistemplate.Name, 500 + 10) +
                ", ichassistemplate_category = " + PrepareSqlString(chassistemplate.Category, 500 + 10) + " " +
                string.Format("WHERE ichassistemplate_id = {0};", chassistemplate.Id);
            ExecuteNonQuery();

            return 0;
        }

        /// <summary>
        /// The four steps run in a fixed order: chassis rows are detached, then components and
        /// parts are deleted, and the template row goes last. This ensures nothing in those tables
        /// still refers to the template when it is removed. The method always returns 0.
        /// </summary>
        public int BuildTemplateDelete(BuildTemplate item)
        {
            // disconnect chassis from the template
            _sql = "UPDATE ilocation SET ichassistemplate_id = NULL WHERE ichassistemplate_id = " + item.Id.ToString();
            ExecuteNonQuery();

            // remove components from the template
            _sql = "DELETE FROM ichassistemplatecomponent WHERE ichassistemplate_id = " + item.Id.ToString();
            ExecuteNonQuery();

            // remove parts from the template
            _sql = "DELETE FROM ichassistemplatepart WHERE ichassistemplate_id = " + item.Id.ToString();
            ExecuteNonQuery();

            TableItemDelete("ichassistemplate", item.Id);

            return 0;
        }

        /// <summary>
        /// Writes item.Retired as 1 or 0, so the same call can also bring a retired template back
        /// into use.
        /// </summary>
        public void BuildTemplateRetire(BuildTemplate item)
        {
            _sql = string.Format("UPDATE ichassistemplate SET ichassistemplate_retired = {0} WHERE ichassistemplate_id = {1};", (item.Retired ? "1" : "0"), item.Id);
            ExecuteNonQuery();
        }

        /// <summary>
        /// Looks the template up by id through TableItemGetDetails. It returns null when no row
        /// comes back.
        /// </summary>
        public BuildTemplate GetBuildTemplate(int id)
        {
            BuildTemplate chassisTemplate = null;
            DataTable table = TableItemGetDetails("ichassistemplate", id);
            if (table.Rows.Count != 0)
            {
                chassisTemplate = BuildTemplate.FromData(table.Rows[0]);
            }

            return chassisTemplate;
        }

        /// <summary>
        /// Matches the template name exactly, after PrepareSqlString with a limit of 500. It
        /// returns null when there is no match.
        /// </summary>
        public BuildTemplate GetBuildTemplate(string name)
        {
            _sql = "SELECT * FROM ichassistemplate " +
                " WHERE ichassistemplate_name = " + PrepareSqlString(name, 500);
            DataRow row = GetRow();
            if (row != null)
                return BuildTemplate.FromData(row);
            else
                return null;
        }

        /// <summary>
        /// Finds the template attached to the ilocation row with the given name. The WHERE on
        /// ilocation_name keeps only templates joined to that row, and TOP(1) keeps the first. It
        /// returns null when that chassis has no template.
        /// </summary>
        public BuildTemplate GetBuildTemplateForChassis(string name)
        {
            _sql = "SELECT TOP(1)ichassistemplate.* FROM ichassistemplate" +
                " LEFT JOIN ilocation ON ichassistemplate.ichassistemplate_id = ilocation.ichassistemplate_id" +
                " WHERE ilocation_name = " + PrepareSqlString(name, 255);
            DataRow row = GetRow();
            if (row != null)
                return BuildTemplate.FromData(row);
            else
                return null;
        }

        /// <summary>
        /// Reads a template's part rows together with their part and part-class data. The LEFT
        /// JOINs let either side be missing. parentPartId selects the level: 0 gives top-level
        /// parts whose parent is null, -1 gives every part of the template, and any other value
        /// gives the direct children of that template part.
        /// </summary>
        public BuildTemplateParts EnumerateTemplateParts(int templateChassisId, int parentPartId)
        {
            _sql = "SELECT CTP.*, P.*, PC.* FROM [ichassistemplatepart] CTP " +
            " LEFT JOIN [ipart] P ON CTP.[ipart_id] = P.[ipart_id]" +
            " LEFT JOIN [ipartclass] PC ON CTP.[ipartclass_id] = PC.[ipartclass_id] " +
            " WHERE CTP.[ichassistemplate_id] = " + templateChassisId.ToString();
            // Example: EnumerateTemplateParts(7, 0) returns the top-level parts of template 7, and
            // EnumerateTemplateParts(7, 42) returns the parts whose parent id is 42. No ORDER BY
            // is added in any of these cases.
            if (parentPartId == 0)
            {
                _sql += " AND CTP.[ichassistemplatepart_parent_id] is null";
            }
            else if (parentPartId != -1)
            {
                _sql += " AND CTP.[ichassistemplatepart_parent_id] = " + parentPartId.ToString();
            }

            return BuildTemplateParts.FromTable(PopulateTable());
        }

        /// <summary>
        /// Returns the rows of one template that reference partId, ordered by template-part id. The
        /// list is built row by row through BuildTemplatePart.FromData. If the part appears more
        /// than once in the template, each occurrence is a separate entry.
        /// </summary>
        public BuildTemplateParts EnumerateChassisTemplatePartsForPart(int chassistemplateId, int partId)
        {
            _sql = string.Format("SELECT CTP.*, P.* FROM ichassistemplatepart CTP LEFT JOIN ipart P ON CTP.ipart_id = P.ipart_id WHERE CTP.ichassistemplate_id = {0} AND CTP.ipart_id = {1} ORDER BY ichassistemplatepart_id", chassistemplateId, partId);
            DataTable table = PopulateTable();
            BuildTemplateParts parts = new BuildTemplateParts();
            foreach (DataRow row in table.Rows)
            {
                BuildTemplatePart item = BuildTemplatePart.FromData(row);
                parts.Add(item);
            }

            return parts;
        }

        /// <summary>
        /// Inserts a template part and returns its identity, or 0 when an SqlException is handled.
        /// Parent, part and part class may each be null through SetNullableParameter. Unlike
        /// component inserts, no detached action is recorded.
        /// </summary>
        public int TemplatePartAdd(BuildTemplatePart item)
        {
            int result = 0;

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT INTO ichassistemplatepart " +
                        " (ichassistemplate_id, ichassistemplatepart_parent_id, ipart_id " +
                        " ,ipartclass_id, ichassistemplatepart_count, ichassistemplatepart_buildsheet_field, ichassistemplatepart_comment, ichassistemplatepart_optional) " +
                        " VALUES (@templateID, @parentID, @partID, @partClassID ,@count, @BuildSheetField, @comment, @optional)";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@templateID", item.BuildTemplateId);
                        SetNullableParameter(cmd, "@parentID", item.ParentId);
                        SetNullableParameter(cmd, "@partID", item.PartId);
                        SetNullableParameter(cmd, "@partClassID", item.PartClassId);
                        cmd.Parameters.AddWithValue("@count", item.Count);
                        cmd.Parameters.AddWithValue("@BuildSheetField", item.BuildSheetField);
                        cmd.Parameters.AddWithValue("@comment", item.Comment);
                        // The bool is sent as 1 or 0, the same encoding TemplatePartSetOptional
                        // writes.
                        cmd.Parameters.AddWithValue("@optional", (item.Optional ? 1 : 0));

                        cmd.ExecuteNonQuery();
                    }

                    // we now need to retrieve the autoincmremented id from the database to pass it back

                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        // get the new record (id) - convert it to an int
                        result = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException sqle)
            {
                HandleSqlError(sqle);
            }

            return result;
        }

        /// <summary>
        /// Removal goes through the [usp_chassistemplatepart_remove] stored procedure with only the
        /// template-part id. Any further rows it touches are decided by the procedure, not by this
        /// method.
        /// </summary>
        public void TemplatePartRemove(BuildTemplatePart partToRemove)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    SqlParameter[] paramArray =
                    {
                        new SqlParameter("@templatepartID", SqlDbType.Int) { Value = partToRemove.Id },
                    };

                    SqlCommand cmd = new SqlCommand("[usp_chassistemplatepart_remove]", conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };

                    cmd.Parameters.AddRange(paramArray);

                    cmd.ExecuteNonQuery();
                }
                catch (SqlException sqle)
                {
                    HandleSqlError(sqle);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites parent, part, part class, count, build-sheet field, comment and optional flag
        /// for the row keyed by item.Id. The template id is not changed. Errors go to
        /// HandleSqlError after the using statement has disposed the connection.
        /// </summary>
        public void TemplatePartUpdate(BuildTemplatePart item)
        {
            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "UPDATE ichassistemplatepart "
                         + " SET ichassistemplatepart_parent_id = @parentid, ipart_id = @partid, ipartclass_id = @partclassid"
                         + " , ichassistemplatepart_count = @count, ichassistemplatepart_buildsheet_field = @buildsheetfield"
                         + " , ichassistemplatepart_comment = @comment, ichassistemplatepart_optional = @optional "
                         + " WHERE ichassistemplatepart_id = @templatepartID";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        SetNullableParameter(cmd, "@parentid", item.ParentId);
                        SetNullableParameter(cmd, "@partid", item.PartId);
                        SetNullableParameter(cmd, "@partclassid", item.PartClassId);
                        cmd.Parameters.AddWithValue("@count", item.Count);
                        cmd.Parameters.AddWithValue("@templatepartID", item.Id);
                        cmd.Parameters.AddWithValue("@comment", item.Comment);
                        cmd.Parameters.AddWithValue("@buildsheetfield", item.BuildSheetField);
                        cmd.Parameters.AddWithValue("@optional", (item.Optional ? 1 : 0));
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException sqle)
            {
                HandleSqlError(sqle);
            }
        }

        /// <summary>
        /// Loads one template part by id through TableItemGetDetails. It returns null when no row
        /// comes back.
        /// </summary>
        public BuildTemplatePart GetTemplatePart(int id)
        {
            BuildTemplatePart chassisTemplatePart = null;
            DataTable table = TableItemGetDetails("ichassistemplatepart", id);
            if (table.Rows.Count != 0)
            {
                chassisTemplatePart = BuildTemplatePart.FromData(table.Rows[0]);
            }

            return chassisTemplatePart;
        }

        /// <summary>
        /// Gathers template parts for a part through TableItemSelectiveEnumerate on the ipart_id
        /// column, with ichassistemplatepart_id as the ordering column. No template id narrows the
        /// result, unlike EnumerateChassisTemplatePartsForPart.
        /// </summary>
        public BuildTemplateParts TemplatePartEnumerateForPart(int partId)
        {
            DataTable table = TableItemSelectiveEnumerate("ichassistemplatepart", "ipart_id", partId, "ichassistemplatepart_id");
            BuildTemplateParts templateParts = new BuildTemplateParts();
            templateParts.AddRange(table.Rows.Cast<DataRow>().Select(row => { return BuildTemplatePart.FromData(row); }));

            return templateParts;
        }

        /// <summary>
        /// Same approach as TemplatePartEnumerateForPart, keyed on the ipartclass_id column
        /// instead.
        /// </summary>
        public BuildTemplateParts TemplatePartEnumerateForPartClass(int partclassId)
        {
            DataTable table = TableItemSelectiveEnumerate("ichassistemplatepart", "ipartclass_id", partclassId, "ichassistemplatepart_id");
            BuildTemplateParts templateParts = new BuildTemplateParts();
            templateParts.AddRange(table.Rows.Cast<DataRow>().Select(row => { return BuildTemplatePart.FromData(row); }));

            return templateParts;
        }

        /// <summary>
        /// Updates only the comment column, with the text passed through PrepareSqlString. The
        /// other part fields stay as they are.
        /// </summary>
        public void TemplatePartSetComment(int templatepartId, string comment)
        {
            _sql = string.Format("UPDATE ichassistemplatepart SET ichassistemplatepart_comment = {0} WHERE ichassistemplatepart_id = {1};", PrepareSqlString(comment, 500 + 10), templatepartId);
            ExecuteNonQuery();
        }

        /// <summary>
        /// Updates only the optional flag, stored as 1 or 0.
        /// </summary>
        public void TemplatePartSetOptional(int templatepartId, bool set)
        {
            _sql = string.Format("UPDATE ichassistemplatepart SET ichassistemplatepart_optional = {0} WHERE ichassistemplatepart_id = {1};", (set ? "1" : "0"), templatepartId);
            ExecuteNonQuery();
        }

        /// <summary>
        /// Reads the components recorded for one template under one chassis name. A null name is
        /// treated as an empty string, and single quotes are doubled so the name stays inside its
        /// literal. Example: Car's becomes 'Car''s'.
        /// </summary>
        public BuildTemplateComponents EnumerateTemplateComponents(int templateId, string chassisName)
        {
            _sql = string.Format("SELECT * FROM ichassistemplatecomponent WHERE ichassistemplate_id = {0} AND ichassistemplatecomponent_chassisname = '{1}'", templateId, (chassisName ?? string.Empty).Replace("'", "''"));
            return BuildTemplateComponents.FromTable(PopulateTable());
        }

        /// <summary>
        /// Links a template part to a component for a named chassis and returns the new identity. A
        /// detached add is then recorded even if the result is 0 after a handled error.
        /// </summary>
        public int TemplateComponentAdd(BuildTemplateComponent item)
        {
            int result = 0;

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT INTO ichassistemplatecomponent " +
                        " (ichassistemplatecomponent_chassisname, ichassistemplate_id, ichassistemplatepart_id, icomponent_id) " +
                        " VALUES (@chassisname, @templateid, @templatepartid, @componentid)";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@chassisname", item.ChassisName);
                        cmd.Parameters.AddWithValue("@templateid", item.ChassisTemplateId);
                        cmd.Parameters.AddWithValue("@templatepartid", item.ChassisTemplatePartId);
                        cmd.Parameters.AddWithValue("@componentid", item.ComponentId);

                        cmd.ExecuteNonQuery();
                    }

                    // we now need to retrieve the autoincmremented id from the database to pass it back
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        // get the new record (id) - convert it to an int
                        result = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException sqle)
            {
                HandleSqlError(sqle);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.chassistemplatecomponent, result, DetachedUpdate.ACTION.add);
            return result;
        }


        /// <summary>
        /// Changes only which component the row points to, then records a detached modify for
        /// item.Id. The method always returns 0.
        /// </summary>
        public int TemplateComponentUpdate(BuildTemplateComponent item)
        {
            _sql = string.Format("UPDATE ichassistemplatecomponent SET icomponent_id = {0} WHERE ichassistemplatecomponent_id = {1}", item.ComponentId, item.Id);
            ExecuteNonQuery();

            RecordDetachedAction(DetachedUpdate.TABLE.chassistemplatecomponent, item.Id, DetachedUpdate.ACTION.modify);
            return 0;
        }

        /// <summary>
        /// Deletes the row through TableItemDelete and then records the detached delete. The method
        /// always returns 0.
        /// </summary>
        public int TemplateComponentDelete(BuildTemplateComponent item)
        {
            TableItemDelete("ichassistemplatecomponent", item.Id);

            RecordDetachedAction(DetachedUpdate.TABLE.chassistemplatecomponent, item.Id, DetachedUpdate.ACTION.delete);
            return 0;
        }

        /// <summary>
        /// Builds the result with the BuildTemplateComponent row constructor, not a FromData
        /// method. It returns null when no row is found.
        /// </summary>
        public BuildTemplateComponent GetTemplateComponent(int id)
        {
            BuildTemplateComponent chassisTemplateComponent = null;
            DataTable table = TableItemGetDetails("ichassistemplatecomponent", id);
            if (table.Rows.Count != 0)
            {
                chassisTemplateComponent = new BuildTemplateComponent(table.Rows[0]);
            }

            return chassisTemplateComponent;
        }

        /// <summary>
        /// Uses the first row that TableItemGetDetailsByColumn returns for icomponent_id. It
        /// returns null when the component has no template link.
        /// </summary>
        public BuildTemplateComponent GetTemplateComponentForComponent(int componentId)
        {
            BuildTemplateComponent chassisTemplateComponent = null;
            DataTable table = TableItemGetDetailsByColumn("ichassistemplatecomponent", "icomponent_id", componentId);
            if (table.Rows.Count != 0)
            {
                chassisTemplateComponent = new BuildTemplateComponent(table.Rows[0]);
            }

            return chassisTemplateComponent;
        }

        /// <summary>
        /// Hands removal of a component's template links to
        /// usp_templatecomponent_deleteforcomponent. The parameter is built from name and value, so
        /// its SQL type is inferred from the int.
        /// </summary>
        public void TemplateComponentRemoveForComponent(int componentId)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand("usp_templatecomponent_deleteforcomponent", conn)
                    {
                        CommandType = CommandType.StoredProcedure,
                        Parameters = {
                            new SqlParameter("@component_id", componentId)
                        }
                    };

                    cmd.ExecuteNonQuery();
                }
                catch (SqlException sqle)
                {
                    HandleSqlError(sqle);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }
        }

        #endregion

        #region ChassisTypes

        /// <summary>
        /// Lists the three named columns of every chassis type. The query sets no order, and no
        /// customer filter is applied.
        /// </summary>
        public ChassisTypes EnumerateChassisTypes()
        {
            _sql = "SELECT [chassistype_id], [customer_id], [chassistype_name] FROM [dbo].[chassistype];";

            return ChassisTypes.FromTable(PopulateTable());
        }

        /// <summary>
        /// Inserts a chassis type with customer_id fixed at 0 and the name passed through
        /// PrepareSqlString. It returns the new identity, or 0 when an SqlException is handled.
        /// </summary>
        public int ChassisTypeAdd(ChassisType item)
        {
            int result = 0;

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT INTO [dbo].[chassistype] ([customer_id], [chassistype_name]) VALUES (0, " + PrepareSqlString(item.Name, 255) + ");";

                    using (SqlCommand cmdInsert = new SqlCommand(_sql, conn))
                    {

                        cmdInsert.ExecuteNonQuery();
                    }

                    // ----------------------
                    // we now need to retrieve the autoincmremented id from the database to pass it back
                    using (SqlCommand cmdInsert = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        // get the new record (id) - convert it to an int
                        result = Convert.ToInt32(cmdInsert.ExecuteScalar());
                    }
                }
            }
            catch (SqlException sqle)
            {
                HandleSqlError(sqle);
            }

            return result;
        }

        /// <summary>
        /// Renames the chassis type keyed by item.Id; no other column changes.
        /// </summary>
        public void ChassisTypeUpdate(ChassisType item)
        {
            _sql = string.Format("UPDATE [chassistype] SET [chassistype_name] = {0}",
                PrepareSqlString(item.Name, 255)) +
                string.Format("  WHERE chassistype_id = {0};", item.Id);
            ExecuteNonQuery();

        }

        /// <summary>
        /// Sets chassistype_id to NULL on every chassis details row that uses this type before
        /// deleting the type, so no chassis is left pointing at a removed type.
        /// </summary>
        public void ChassisTypeDelete(ChassisType item)
        {
            _sql = string.Format("UPDATE ichassisdetails SET chassistype_id = NULL WHERE chassistype_id = {0};", item.Id);
            ExecuteNonQuery();
            TableItemDelete("chassistype", item.Id);
        }
        #endregion
    };
}
