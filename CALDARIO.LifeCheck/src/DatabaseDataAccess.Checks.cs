/*
 * Data-access methods for lifing checks: check names, the per-component check values that count
 * distance, duration and calendar use, resetting and recalculating those counters from chassis or
 * wheel history, circuits, and filtered component listings. Many methods put their SQL in the
 * shared _sql field and then call a base helper (PopulateTable, GetRow, ExecuteNonQuery,
 * ExecuteScalar) that runs whatever _sql holds, so nothing may reassign _sql between the two.
 * Other methods open their own connection with CreateOpenConnection and run parameterised commands
 * or stored procedures on it. SqlExceptions go to HandleSqlError, and adds and edits of check
 * names and circuits are reported through RecordDetachedAction with the table, row id and action.
 */
namespace CALDARIO.LifeCheck
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using CALDARIO.Common;
    using CALDARIO.DataAccess;
    using System.Windows.Forms;
    using System.Linq;

    #region Data Access

    /// <summary>
    /// Summary description for DatabaseDataAccess.
    /// </summary>
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        #region Chassis Type

        /// <summary>
        /// Get chassis type and all details 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ChassisType ChassisTypeGetDetails(int id)
        {
            // TableItemGetDetails yields the rows for this id in the chassistype table; an empty
            // table means the id was not found, and the caller gets null.
            DataTable dt = TableItemGetDetails("chassistype", id);
            if (dt.Rows.Count == 0)
                return null;

            // Only the first row is used, even if the lookup returned more.
            return new ChassisType(dt.Rows[0]);
        }

        #endregion

        #region Check Names

        /// <summary>
        /// Get a list of all the check names
        /// </summary>
        /// <returns></returns>
        public CheckNameList EnumerateCheckNames()
        {
            // Unlike EnumerateCircuits, no order column is passed, so the list comes back in
            // whatever order TableItemEnumerate produces.
            return CheckNameList.FromTable(TableItemEnumerate("ichecknames", ""));
        }

        /// <summary>
        /// Gets a list of the Checks that are actually in use against a specified PartId. 
        /// For example, if the Part's components have LifeNew = 100, then that check 
        /// should be in this list. 
        /// </summary>
        public CheckNameList EnumerateChecksForPart(int partId)
        {
            // Reads inside out: the part's components, then the distinct check type ids those
            // components have value rows for, then the matching check names sorted by name. A
            // check with no icheckvalues row on any component of the part is left out, even if it
            // exists in ichecknames.
            _sql = "SELECT ichecknames.* FROM ichecknames WHERE ichecknames_id IN " +
                " (SELECT distinct(ichecktype_id) FROM icheckvalues WHERE icomponent_id " +
                "IN (SELECT icomponent_id FROM icomponent WHERE ipart_id = " + partId.ToString() + ")) " +
                "ORDER BY ichecknames_name";

            // PopulateTable runs the query just placed in _sql.
            return CheckNameList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Adds a new check to the ichecknames table
        /// </summary>
        /// <param name="checkName"></param>
        /// <returns></returns>
        public int CheckNamesAdd(CheckName checkName)
        {
            // Stays 0 if the insert or the identity read raises a SqlException, and that 0 is what
            // gets recorded and returned.
            int newId = 0;
            try
            {
                // The insert and the SELECT @@IDENTITY must share one connection, because
                // @@IDENTITY reports the last identity generated in the current session.
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT INTO [ichecknames] " +
                             "([ichecknames_name], [ichecknames_subcheck1_id], [ichecknames_subcheck2_id], [ichecknames_subcheck3_id], [ichecknames_subcheck4_id], [ichecknames_subcheck5_id], [ichecknames_subcheck6_id]) " +
                             "VALUES " +
                             "(@name, @subcheck1_id, @subcheck2_id, @subcheck3_id, @subcheck4_id, @subcheck5_id, @subcheck6_id) ";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        // The name and all six sub-check ids are stored exactly as held on the
                        // CheckName object.
                        cmd.Parameters.AddWithValue("@name", checkName.Name);
                        cmd.Parameters.AddWithValue("@subcheck1_id", checkName.SubCheck1Id);
                        cmd.Parameters.AddWithValue("@subcheck2_id", checkName.SubCheck2Id);
                        cmd.Parameters.AddWithValue("@subcheck3_id", checkName.SubCheck3Id);
                        cmd.Parameters.AddWithValue("@subcheck4_id", checkName.SubCheck4Id);
                        cmd.Parameters.AddWithValue("@subcheck5_id", checkName.SubCheck5Id);
                        cmd.Parameters.AddWithValue("@subcheck6_id", checkName.SubCheck6Id);
                        cmd.ExecuteNonQuery();
                    }
                    // Runs only after ExecuteNonQuery has completed, so the identity it reads is
                    // the id of the row just inserted.
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                    { // Get new and unique id
                        newId = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException sqlException)
            {
                // Whether execution continues after this depends on HandleSqlError; if it returns,
                // the detached action below is still recorded.
                HandleSqlError(sqlException);
            }
            // Logs the new check name's id as an add in the detached update record.
            RecordDetachedAction(DetachedUpdate.TABLE.checkname, newId, DetachedUpdate.ACTION.add);
            return newId;
        }

        /// <summary>
        /// Updates a check in the ichecknames table
        /// </summary>
        /// <param name="checkName"></param>
        public void CheckNamesUpdate(CheckName checkName)
        {
            // The name goes through PrepareSqlString with a limit of 128, the same call GetCheck
            // uses for lookups; the six sub-check ids and the row id are formatted straight into
            // the statement.
            _sql = "UPDATE [ichecknames] SET " +
            "[ichecknames_name] = " + PrepareSqlString(checkName.Name, 128) + ", " +
            string.Format("[ichecknames_subcheck1_id] = {0}, ", checkName.SubCheck1Id) +
            string.Format("[ichecknames_subcheck2_id] = {0}, ", checkName.SubCheck2Id) +
            string.Format("[ichecknames_subcheck3_id] = {0}, ", checkName.SubCheck3Id) +
            string.Format("[ichecknames_subcheck4_id] = {0}, ", checkName.SubCheck4Id) +
            string.Format("[ichecknames_subcheck5_id] = {0}, ", checkName.SubCheck5Id) +
            string.Format("[ichecknames_subcheck6_id] = {0} ", checkName.SubCheck6Id) +
            string.Format("WHERE ichecknames_id = {0};", checkName.Id);


            // Runs the UPDATE held in _sql, then records the edit as a modify for this check id.
            ExecuteNonQuery();
            RecordDetachedAction(DetachedUpdate.TABLE.checkname, checkName.Id, DetachedUpdate.ACTION.modify);
        }

        /// <summary>
        /// Deletes a check from the ichecknames table
        /// </summary>
        /// <param name="item"></param>
        public void CheckNamesDelete(CheckName item)
        {
            // Every icheckvalues row for this check type is deleted first, on all components, so
            // no value row is left pointing at a check name that no longer exists.
            _sql = "DELETE FROM [icheckvalues] WHERE [ichecktype_id] = " + item.Id.ToString();
            ExecuteNonQuery();

            // Removes the ichecknames row itself by its id.
            TableItemDelete("ichecknames", item.Id);
        }

        /// <summary>
        /// Get a check name and all details 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CheckName CheckNamesGetDetails(int id)
        {
            // Left null when no row matches, which is what callers receive for an unknown id.
            CheckName item = null;
            DataTable dt = TableItemGetDetails("ichecknames", id);
            if (dt.Rows.Count != 0)
                item = CheckName.FromData(dt.Rows[0]);

            return item;
        }

        /// <summary>
        /// Gets a check from the ichecknames by its name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public CheckName GetCheck(string name)
        {
            // Exact match on the name column, with the name prepared through PrepareSqlString with
            // a limit of 128, as in CheckNamesUpdate.
            _sql = "SELECT * FROM [ichecknames] WHERE [ichecknames_name] = " + PrepareSqlString(name, 128);
            // The result is checked for null below, so a name with no row gives null rather than
            // an exception here.
            DataRow dr = GetRow();
            return (dr != null) ? CheckName.FromData(dr) : null;
        }

        #endregion

        #region Check Values
        /// <summary>
        /// Gets the check value for a specified check on the specified component
        /// </summary>
        /// <param name="id"></param>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public CheckValue CheckNamesGetValue(int id, int componentId)
        {
            // The first argument is the check type id (ichecktype_id), not an icheckvalues row id;
            // use CheckValuesDetails to look up by row id.
            _sql = string.Format("SELECT * FROM [icheckvalues] WHERE [ichecktype_id] = {0} AND [icomponent_id] = {1};", id, componentId);
            DataRow dr = GetRow();
            return (dr != null) ? CheckValue.FromData(dr) : null;
        }

        /// <summary>
        /// Reset 'Distance Run' value and Status
        /// </summary>
        /// <param name="checkValues"></param>
        public void CheckReset(CheckValue checkValues, DateTime dtReset)
        {
            // Only one counter is reset, picked in priority order: a non-zero LifeNew resets
            // distance run, otherwise a non-zero DurationRaceNew resets duration run, otherwise a
            // non-zero CalendarInterval sets the calendar last date. For example, LifeNew 100 with
            // DurationRaceNew 5 resets only the distance run.
            _sql = "UPDATE [icheckvalues] ";
            if (checkValues.LifeNew != 0)
			{
                _sql = _sql + "SET [icheckvalues_distance_run] = 0 ";
            }
            else if (checkValues.DurationRaceNew != 0)
			{
                _sql = _sql + "SET [icheckvalues_duration_run] = 0 ";
            }
            else if (checkValues.CalendarInterval != 0) 
            {
                // The reset date is written as yyyy-MM-dd, so its time of day is dropped.
                _sql = _sql + String.Format("SET [icheckvalues_calendar_last] = '{0:yyyy-MM-dd}' ", dtReset);
            }
            // The reset applies only to the value row for this check on this component.
            _sql = _sql + string.Format("WHERE [ichecktype_id] = {0} AND [icomponent_id] = {1};",
                        checkValues.CheckId, checkValues.ComponentId);
            ExecuteNonQuery();


            // Status changes only from 5 or 6 to 1, and only if a value row of the component has
            // both life_new and test_new above its distance run. Because of the join, a single
            // passing row is enough. For example, after the reset to 0, life_new 100 and test_new
            // 50 pass, but test_new 0 fails since 0 > 0 is false.
            _sql = "UPDATE C SET icomponent_status = 1  " +
                "FROM icomponent C  " +
                "INNER JOIN icheckvalues CV ON C.icomponent_id = CV.icomponent_id " +
                String.Format(" WHERE C.icomponent_id = {0} AND (icomponent_status = 5 OR icomponent_status = 6) ", checkValues.ComponentId) +
                " AND (CV.icheckvalues_life_new > CV.icheckvalues_distance_run) AND (CV.icheckvalues_test_new > CV.icheckvalues_distance_run)";

            ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes this check's value rows from every component of the part; the check name itself
        /// and the values held on other parts are kept.
        /// </summary>
        public void PartRemoveCheck(int partId, int checkId)
        {
            _sql = String.Format("DELETE FROM icheckvalues WHERE ichecktype_id = {0} " , checkId) +
                String.Format(" AND icheckvalues.icomponent_id IN (SELECT icomponent_id FROM icomponent WHERE ipart_id = {0});", partId);
                ExecuteNonQuery();
        }

        /// <summary>
        /// Calculates the check values for a Check on given Part.
        /// </summary>
        /// <param name="checkId">The Check, to stipulate the icheckvalues rows required</param>
        /// <param name="partId">The Part, to filter the list of components to those 
        /// in said Part</param>
        /// <returns></returns>
        public CheckValues CheckValuesEnumerateForPart(int checkId, int partId)
        {
            // The WHERE on icomponent.ipart_id drops value rows with no matching component, so in
            // effect only rows for components of this part come back.
            _sql = "SELECT icheckvalues.* FROM icheckvalues " +
                " LEFT JOIN icomponent ON icheckvalues.icomponent_id = icomponent.icomponent_id " +
                " WHERE ichecktype_id = " + checkId.ToString() +
                " AND icomponent.ipart_id = " + partId.ToString();
            // Sorted by component id, so the rows for one component sit next to each other.
            _sql += " ORDER BY icheckvalues.icomponent_id";

            return CheckValues.FromTable(PopulateTable());
        }

        /// <summary>
        /// The same query as CheckValuesEnumerateForPart, but it takes components from every part
        /// in the given part class.
        /// </summary>
        public CheckValues CheckValuesEnumerateForPartClass(int checkId, int partclassId)
        {
            _sql = "SELECT icheckvalues.* FROM icheckvalues " +
                " LEFT JOIN icomponent ON icheckvalues.icomponent_id = icomponent.icomponent_id " +
                " WHERE ichecktype_id = " + checkId.ToString() +
                " AND icomponent.ipart_id IN " +
                " (SELECT ipart_id FROM ipart WHERE ipartclass_id = " + partclassId.ToString() +
                ") ORDER BY icheckvalues.icomponent_id";

            return CheckValues.FromTable(PopulateTable());
        }

        /// <summary>
        /// Enumerates all checks for given component
        /// </summary>
        /// <param name="componentId"></param>
        /// <returns></returns>
        public CheckValues CheckValuesEnumerate(int componentId)
        {
            // Every check value row of one component, for all checks, in no stated order.
            _sql = "SELECT icheckvalues.* FROM icheckvalues WHERE icomponent_id = " + componentId.ToString();
            return CheckValues.FromTable(PopulateTable());
        }

        /// <summary>
        /// Inserts a full check value row on its own connection and returns the new identity, or 0
        /// if a SqlException was handled.
        /// </summary>
        public int CheckValuesAdd(CheckValue item)
        {
            int newId = 0;
            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT INTO icheckvalues " +
                    "(ichecktype_id, icomponent_id, " +
                    " icheckvalues_distance_run, icheckvalues_life_new, icheckvalues_test_new, " +
                    " icheckvalues_duration_race_new, icheckvalues_duration_test_new, icheckvalues_duration_run, " +
                    " icheckvalues_calendar_last, icheckvalues_calendar_interval, icheckvalues_calendar_units) " +
                    "VALUES " +
                    "( @checktypeid, @componentid, " +
                    " @distancerun, @life_new, @test_new, @duration_race, @duration_test, @duration_run, " +
                    " @calendar_last, @calendar_interval, @calendar_units);";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@checktypeid", item.CheckId);
                        cmd.Parameters.AddWithValue("@componentid", item.ComponentId);
                        cmd.Parameters.AddWithValue("@distancerun", item.DistanceRun);
                        cmd.Parameters.AddWithValue("@life_new", item.LifeNew);
                        cmd.Parameters.AddWithValue("@test_new", item.TestNew);
                        cmd.Parameters.AddWithValue("@duration_race", item.DurationRaceNew);
                        cmd.Parameters.AddWithValue("@duration_test", item.DurationTestNew);
                        cmd.Parameters.AddWithValue("@duration_run", item.DurationRun);
                        // The calendar last date goes through SetNullableParameter rather than
                        // AddWithValue, unlike the other fields.
                        SetNullableParameter(cmd, "@calendar_last", item.CalendarLastDate);
                        cmd.Parameters.AddWithValue("@calendar_interval", item.CalendarInterval);
                        // The calendar units enum is stored as its integer value.
                        cmd.Parameters.AddWithValue("@calendar_units", (int) item.CalendarUnits);
                        cmd.ExecuteNonQuery();
                    }
                    // The same connection as the insert, so @@IDENTITY refers to this row.
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                    { // Get new and unique id
                        newId = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException sqlException)
            {
                HandleSqlError(sqlException);
            }
            return newId;
        }

        public int CheckValuesUpdate(CheckValue item)
        {
            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "UPDATE icheckvalues SET " +
                    "ichecktype_id =  @checktypeid, " +
                    "icomponent_id =  @componentid, " +
                    "icheckvalues_distance_run =  @distancerun, " +
                    "icheckvalues_life_new =  @life_new, " +
                    "icheckvalues_test_new = @test_new, " +
                    "icheckvalues_duration_race_new = @duration1_new, " +
                    "icheckvalues_duration_test_new = @duration2_new, " +
                    "icheckvalues_duration_run = @duration_run, " +
                    "icheckvalues_calendar_last = @calendar_last, " +
                    "icheckvalues_calendar_interval = @calendar_interval, " +
                    "icheckvalues_calendar_units = @calendar_units " +
                    "WHERE icheckvalues_id = @id";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@checktypeid", item.CheckId);
                        cmd.Parameters.AddWithValue("@componentid", item.ComponentId);
                        cmd.Parameters.AddWithValue("@distancerun", item.DistanceRun);
                        cmd.Parameters.AddWithValue("@life_new", item.LifeNew);
                        cmd.Parameters.AddWithValue("@test_new", item.TestNew);
                        cmd.Parameters.AddWithValue("@duration1_new", item.DurationRaceNew);
                        cmd.Parameters.AddWithValue("@duration2_new", item.DurationTestNew);
                        cmd.Parameters.AddWithValue("@duration_run", item.DurationRun);
                        SetNullableParameter(cmd, "@calendar_last", item.CalendarLastDate);
                        cmd.Parameters.AddWithValue("@calendar_interval", item.CalendarInterval);
                        cmd.Parameters.AddWithValue("@calendar_units", (int)item.CalendarUnits);
                        cmd.Parameters.AddWithValue("@id", item.Id);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException sqlException)
            {
                HandleSqlError(sqlException);
            }
            return 0;
        }

        /// <summary>
        /// Looks up by the icheckvalues row id, and returns null when no row is found.
        /// </summary>
        public CheckValue CheckValuesDetails(int id)
        {
            CheckValue item = null;
            DataTable dt = TableItemGetDetails("icheckvalues", id);
            if (dt.Rows.Count != 0)
                item = CheckValue.FromData(dt.Rows[0]);

            return item;
        }
		
        public void CheckValuesDelete(CheckValue item)
        {
            // Deletes the single value row by its own id.
            TableItemDelete("icheckvalues", item.Id);
        }

        /// <summary>
        /// Runs on one connection in this order: set the new date on the chassis history entry and
        /// mark it updated, find the component's latest reset entry for this check, sum the session
        /// distances since that reset, then write the sum as the check's distance run. The date
        /// update comes first so the later queries already see the new date. The return value is
        /// always 0.
        /// </summary>
        public int CheckUpdateResetDate(int chassisHistoryId, int checkId, string checkname, DateTime newDate, int componentId)
        {
            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    //  Update the chassis history with the new date
                    _sql = "UPDATE ichassishistory SET ichassishistory_date = @date, ichassishistory_updated = 1 "
                           + " WHERE ichassishistory_id = @chassishistoryid";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@date", newDate);
                        cmd.Parameters.AddWithValue("@chassishistoryid", chassisHistoryId);
                        cmd.ExecuteNonQuery();
                    }

                    //  Get the last reset date
                    DateTime lastResetDate = new DateTime(2001, 01, 01);
                    // MAX returns a single DBNull when the component has no matching reset
                    // entries.
                    _sql = "SELECT MAX(ichassishistory.ichassishistory_date) "
                                + "FROM ichassishistory INNER JOIN icomponenthistory ON ichassishistory.ichassishistory_id = icomponenthistory.ichassishistory_id "
                                + "WHERE icomponenthistory.icomponent_id = @component_id AND ichassishistory.ichassishistory_description LIKE @resetpattern";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@component_id", componentId);
                        // A reset entry is one whose description starts with the check name
                        // followed by " Reset"; for a check named Gearbox the pattern is "Gearbox
                        // Reset%".
                        cmd.Parameters.AddWithValue("@resetpattern", checkname + " Reset%");

                        object ret = cmd.ExecuteScalar();
                        // With no reset on record, the fixed default date is used, so all of the
                        // component's history from that date onward is counted.
                        if (ret != System.DBNull.Value)
                            lastResetDate = Convert.ToDateTime(ret);
                        else
                            lastResetDate = new DateTime(2001, 01, 01);
                    }
                   
                    //  Recalculate distance run
                    float fTotalDistance = 0;
                    // Only history rows with a non-empty session name count. The >= comparison
                    // includes the reset entry's own timestamp and anything after it.
                    _sql = "SELECT SUM(ichassishistory.ichassishistory_distance) As NewDistance "
                                + "FROM ichassishistory INNER JOIN icomponenthistory ON ichassishistory.ichassishistory_id = icomponenthistory.ichassishistory_id "
                                + "WHERE icomponenthistory.icomponent_id = @component_id "
                                + " AND ichassishistory.ichassishistory_sessionname <> '' AND ichassishistory.ichassishistory_date >= @lastresetdate";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@component_id", componentId);
                        // The distance is summed from the last reset date looked up above.
                        cmd.Parameters.AddWithValue("@lastresetdate", lastResetDate);
                        object ret = cmd.ExecuteScalar();
                        // SUM over no rows gives DBNull, which becomes a distance of 0 rather than
                        // a conversion error.
                        fTotalDistance = (ret == System.DBNull.Value) ? 0 : Convert.ToSingle(ret);
                    }

                    //  Now update the icheckvalues table with the new distance

                    _sql = "UPDATE icheckvalues SET icheckvalues_distance_run = @distancerun "
                           + "WHERE icomponent_id = @component_id AND ichecktype_id = @checkTypeID";
                    // Writes the new distance to the value row for this component and check only.
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@component_id", componentId);
                        cmd.Parameters.AddWithValue("@distancerun", fTotalDistance);
                        cmd.Parameters.AddWithValue("@checkTypeID", checkId);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException sqlException)
            {
                HandleSqlError(sqlException);
            }
            return 0;
        }

        /// <summary>
        /// Hands the whole recalculation to the stored procedure usp_check_recalculate, which
        /// receives the check id, the check name and the component id.
        /// </summary>
        public void CheckRecalculate(int checkId, string checkname, int componentId)
        {
            //  use a sql connection (not wrapped in a transaction)
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // The check name is sent as NVarChar with a length of 255.
                    SqlParameter[] parms = new SqlParameter[3];
                    parms[0] = new SqlParameter("@checkTypeID", SqlDbType.Int) { Value = checkId };
                    parms[1] = new SqlParameter("@checkname", SqlDbType.NVarChar, 255) { Value = checkname };
                    parms[2] = new SqlParameter("@component_id", SqlDbType.Int) { Value = componentId };

                    SqlCommand cmd = new SqlCommand("usp_check_recalculate", conn) { CommandType = CommandType.StoredProcedure };
                    cmd.Parameters.AddRange ( parms);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException sqlException)
                {
                    HandleSqlError(sqlException);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// The wheel version of the recalculation. It reads wheelhistory and its own distance
        /// column instead of icomponenthistory and the chassis history distance, falls back to a
        /// different default date, and builds its SQL as text. Unlike the other methods here, it
        /// rethrows SqlExceptions.
        /// </summary>
        public void CheckRecalculateWheel(int checkId, string checkname, int componentId)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                //  Want this to happen in the one transaction
                SqlTransaction txn = conn.BeginTransaction();

                //  Find the last reset date for the check, then recalculate
                try
                {
                    //  Get the last reset date
                    _sql = "SELECT MAX(ichassishistory.ichassishistory_date) "
                                + "FROM ichassishistory INNER JOIN wheelhistory ON ichassishistory.ichassishistory_id = wheelhistory.ichassishistory_id "
                                + "WHERE wheelhistory.icomponent_id = @component_id AND ichassishistory.ichassishistory_description LIKE '" + (checkname ?? "").Replace("'", "''") + " Reset%'";

                    // ExecuteScalar runs the given text through the base class; both null and
                    // DBNull are treated as "no previous reset".
                    object ret = ExecuteScalar(_sql);
                    // The fallback date applies when no reset entry matches this check name.
                    DateTime lastResetDate = new DateTime(2010, 1, 1);
                    if (ret != null && ret != System.DBNull.Value)
                        lastResetDate = Convert.ToDateTime(ret);

                    //  Recalculate distance run
                    _sql = "SELECT SUM(distance) As NewDistance "
                                + "FROM wheelhistory INNER JOIN ichassishistory ON ichassishistory.ichassishistory_id = wheelhistory.ichassishistory_id "
                                 + string.Format("WHERE wheelhistory.icomponent_id = {0} AND ichassishistory.ichassishistory_sessionname <> '' AND ichassishistory.ichassishistory_date >= '{1:yyyy/MM/dd}';",
                                 componentId,lastResetDate);

                    // The reset date is written as yyyy/MM/dd without a time, so every session on
                    // the reset day counts, including ones logged before the reset itself.
                    ret = ExecuteScalar(_sql);
                    float fTotalDistance = 0;
                    // DBNull.Value.ToString() returns an empty string, so this test also turns a
                    // SUM over no rows into 0.
                    if (ret != null && ret.ToString() != "")
                        fTotalDistance = Convert.ToSingle(ret);

                    //  Now update the icheckvalues table with the new distance
                    _sql = string.Format("UPDATE icheckvalues SET icheckvalues_distance_run = {0} " +
                                         "WHERE icomponent_id = {1} AND ichecktype_id = {2};", fTotalDistance.ToString(System.Globalization.CultureInfo.InvariantCulture), componentId, checkId);
                    // The distance is formatted with the invariant culture, so 12.5 is written as
                    // 12.5 and never as 12,5, whatever the machine's locale.
                    ExecuteNonQuery();

                    // Reached only if all three statements succeeded.
                    txn.Commit();


                }
                catch (SqlException sqlException)
                {
                    // HandleSqlError is called only when the rollback itself throws; in every case
                    // the original exception is then rethrown to the caller.
                    try
                    {
                        txn.Rollback();
                    }
                    catch (Exception)
                    {
                        HandleSqlError(sqlException);
                    }
                    // A bare throw rethrows the original SqlException with its stack trace.
                    throw;
                }
            }
        }

        /// <summary>
        /// The stored procedure usp_check_delete_reset receives the chassis history id, the check
        /// id, the check name and the component id. For wheels it is then followed by
        /// CheckRecalculateWheel, which opens its own connection. A SqlException rethrown from
        /// there is caught below and passed to HandleSqlError. The return value is always 0.
        /// </summary>
        public int CheckDeleteReset(int chassisHistoryId, int checkId, string checkname, int componentId, bool wheel)
        {
            //  Use a connection, as we may have multiple
            //  operations to perform here (delete, recalc)
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {

                    SqlParameter[] parms = new SqlParameter[4];
                    parms[0] = new SqlParameter("@chassisHistoryID", SqlDbType.Int) { Value = chassisHistoryId };
                    parms[1] = new SqlParameter("@checkTypeID", SqlDbType.Int) { Value = checkId };
                    parms[2] = new SqlParameter("@checkname", SqlDbType.NVarChar, 255) { Value = checkname };
                    parms[3] = new SqlParameter("@component_id", SqlDbType.Int) { Value = componentId };

                    SqlCommand cmd = new SqlCommand("[usp_check_delete_reset]", conn) { CommandType = CommandType.StoredProcedure };
                    cmd.Parameters.AddRange(parms);
                    cmd.ExecuteNonQuery();

                    if (wheel)
                    {
                        CheckRecalculateWheel(checkId, checkname, componentId);
                    }
                }
                catch (SqlException sqlException)
                {
                    HandleSqlError(sqlException);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            return 0;
        }

        /// <summary>
        /// When no reset is found, the result holds a zero-tick date (DateTime.MinValue) and an
        /// empty description.
        /// </summary>
        public CheckValueLastReset CheckGetLastReset(string checkname, int componentId)
        {
            CheckValueLastReset ret = new CheckValueLastReset(new DateTime(0), "");
            // The component filter is in the join condition, and TOP(1) with descending date order
            // picks the newest history entry whose description starts with the check name plus "
            // Reset".
            _sql = "SELECT TOP(1) CHH.ichassishistory_date, CHH.ichassishistory_description FROM icomponenthistory COH " +
                  String.Format(" JOIN ichassishistory CHH ON  COH.ichassishistory_id = CHH.ichassishistory_id AND COH.icomponent_id = {0} ", componentId) +
                  " WHERE CHH.ichassishistory_description LIKE '" + (checkname ?? "").Replace("'", "''") + " Reset%' ORDER BY CHH.ichassishistory_date DESC";
            DataTable dt = PopulateTable();

			// Columns are read by position in select order: 0 is the date and 1 is the
			// description.
			if (dt.Rows.Count > 0)
				ret = new CheckValueLastReset((DateTime)dt.Rows[0][0], (string)dt.Rows[0][1]);

			return ret;
        }
		

        #endregion

        #region Circuits

        /// <summary>
        /// Returns a list of Circuits
        /// </summary>
        public CircuitList EnumerateCircuits()
        {
            // Circuits are returned sorted by their icircuit_order column.
            return CircuitList.FromTable(TableItemEnumerate("icircuit", "icircuit_order"));
        }
        /// <summary>
        /// Add a new Circuit in the DB
        /// </summary>
        public int CircuitAdd(Circuit item)
        {
            int newId = 0;
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // A new circuit goes to the end of the order: MAX + 1, or 0 for the first
                    // circuit because ISNULL replaces the NULL that MAX gives on an empty table.
                    // For example, existing orders 0, 1 and 2 give the new circuit order 3.
                    _sql = "INSERT INTO icircuit (icircuit_name, icircuit_lap_distance, icircuit_order) " +
                           " VALUES (@name, @distance, (SELECT ISNULL(MAX(icircuit_order) + 1, 0) FROM icircuit));";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@name", item.Name);
                        cmd.Parameters.AddWithValue("@distance", item.LapDistance);
                        cmd.ExecuteNonQuery();
                    }
                    // Read on the same connection as the insert, so @@IDENTITY is the new
                    // circuit's id.
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", conn))
                    { // Get new and unique id
                        newId = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
                catch (SqlException sqlException)
                {
                    HandleSqlError(sqlException);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }
            // Records the add with the new id, which is 0 if the insert failed and HandleSqlError
            // returned.
            RecordDetachedAction(DetachedUpdate.TABLE.circuit, newId, DetachedUpdate.ACTION.add);
            return newId;
        }

        /// <summary>
        /// Update a circuit in the DB
        /// </summary>
        public int CircuitUpdate(Circuit item)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // The order is written from item.Order, so any reordering has to be done by
                    // the caller setting Order before this call.
                    _sql = "UPDATE icircuit " +
                           "SET icircuit_name =  @name " +
                               ",icircuit_lap_distance = @distance " +
                               ",icircuit_order = @order " +
                           "WHERE icircuit_id = @id";
                    
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@name", item.Name);
                        cmd.Parameters.AddWithValue("@distance", item.LapDistance);
                        cmd.Parameters.AddWithValue("@order", item.Order);
                        cmd.Parameters.AddWithValue("@id", item.ID);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException sqlException)
                {
                    HandleSqlError(sqlException);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }
            RecordDetachedAction(DetachedUpdate.TABLE.circuit, item.ID, DetachedUpdate.ACTION.modify);
            return 0;
        }

        /// <summary>
        /// Delete a circuit
        /// </summary>
        public int CircuitDelete(Circuit item)
        {
            // An item with ID 0 skips the database call, but the delete action below is recorded
            // for every item.
            if (item.ID != 0)
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    try
                    {
                        SqlParameter[] parms = new SqlParameter[1];
                        parms[0] = new SqlParameter("@id", SqlDbType.Int) { Value = item.ID };

                        // The stored procedure usp_circuit_delete does the deletion, given only
                        // the circuit id.
                        SqlCommand cmd = new SqlCommand("usp_circuit_delete", conn) { CommandType = CommandType.StoredProcedure };
                        cmd.Parameters.AddRange(parms);
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException sqlException)
                    {
                        HandleSqlError(sqlException);
                    }
                    finally
                    {
                        conn.Dispose();
                        conn.Close();
                    }
                }
            }
            RecordDetachedAction(DetachedUpdate.TABLE.circuit, item.ID, DetachedUpdate.ACTION.delete);
            return 0;
        }

        /// <summary>
        /// Get a circuit by its ID
        /// </summary>
        public Circuit CircuitGetDetails(int id)
        {
            Circuit item = null;
            DataTable dt = TableItemGetDetails("icircuit", id);
            if (dt.Rows.Count != 0)
                item = new Circuit(dt.Rows[0]);

            return item;
        }

        /// <summary>
        /// Get a circuit by its name
        /// </summary>
        public Circuit CircuitGetDetails(string name)
        {
            Circuit item = null;
            // The name overload matches on the icircuit_name column instead of the id.
            DataTable dt = TableItemGetDetails("icircuit", "icircuit_name", name);
            if (dt.Rows.Count != 0)
                item = new Circuit(dt.Rows[0]);

            return item;
        }

        #endregion

        /// <summary>
        /// Returns the raw joined rows for one part's components that are not deleted, optionally
        /// limited to one team. Inner joins drop components whose part or location row is missing.
        /// Rows are sorted by parent and then by lifecode.
        /// </summary>
        public DataTable WebGetPartComponents(
            Part forPart,
            Team forTeam)
        {
            _sql = "SELECT C.* ,P.* ,L.* " +
                      "FROM icomponent C " +
                      "JOIN ipart P ON C.ipart_id = P.ipart_id " + string.Format("AND P.ipart_id = {0} ", forPart.ID) +
                      "JOIN ilocation L ON (C.ilocation_id = L.ilocation_id) " +
               " WHERE C.icomponent_deleted IS NULL ";
            if (forTeam != null)
            {
                _sql += String.Format(" AND C.team_id = {0} ", forTeam.Id);
            }

            _sql += " ORDER BY C.icomponent_parent_id, C.icomponent_lifecode;";
            return PopulateTable();
        }

        #region Components

        /// <summary>
        /// Get a list of components from the DB
        /// </summary>
        /// <param name="partId">(Optional) Specify a Part to filter by</param>
        /// <param name="parentComponentId">(Optional) Specify a Parent Component to filter by</param>
        /// <param name="locationId">(Optional) Specify a Location to filter by</param>
        /// <param name="issueNumber">(Optional) Specify a Issue number to filter by</param>
        /// <param name="batchNumber">(Optional) Specify a Batch number to filter by</param>
        /// <param name="teamId">(Optional) Specify a Team Id to filter by</param>
        /// <param name="excludeNonTeam">(Optional) Indicates that the results should not contain generic components (e.g. do not exclude)</param>
        /// <param name="excludeParentPath">(Optional) Indicates we should exclude the process to build the full path string</param>
        /// <returns>A no hierarchial list of components. Parents in this list will have ChildCount populated with the count of children.</returns>
        public ComponentList GetComponents(int partId, int parentComponentId, int locationId, string issueNumber,
                                           string batchNumber, int teamId, bool excludeNonTeam, bool excludeParentPath,
                                           int holdingAreaLocationId)
        {
            // Left joins keep components that have no matching part or location row; those columns
            // are then empty.
            _sql = "SELECT C.* ,P.* ,L.* FROM icomponent C  LEFT JOIN ipart P ON C.ipart_id = P.ipart_id  LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id WHERE ";
            // This clause is always present, so every later fragment can safely begin with AND.
            String whereClause = " icomponent_deleted IS NULL ";
            // A partId of 0 or less adds no part filter. For parents, 0 selects top-level
            // components (parent IS NULL), a positive id selects that parent's children, and a
            // negative value adds no filter.
            if (partId > 0)
                whereClause += String.Format(" AND C.ipart_id = {0}", partId);

                //For component we need the explicit =0 case, as 0 => unknown in the parent case
            if (parentComponentId == 0)
                whereClause += " AND C.icomponent_parent_id IS NULL ";
            else if (parentComponentId > 0)
                whereClause += String.Format(" AND C.icomponent_parent_id = {0} ", parentComponentId);

            // An explicit location takes precedence and the holding area is then ignored.
            // Otherwise -1 excludes that department, a positive holding area id lets through its
            // own location, its child locations and anything outside the level -1 department, and
            // 0 adds no location filter.
            if (locationId > 0)
            {
                whereClause += String.Format(" AND C.ilocation_id = {0} ", locationId);
            }
            else if (holdingAreaLocationId == -1)
            {
                //  If the holding area is -1, then don't show any components that are in department 12
                whereClause +=
                    " AND C.ilocation_id NOT IN (SELECT ilocation_id FROM ilocation WHERE idepartment_id = 12) ";
            }
            else if (holdingAreaLocationId != 0 && holdingAreaLocationId > 0)
            {
                //  If the holding area is set and not zero, then we need to include components where the location
                //  is the holding area itself, is a child location or is not in a holding area department
                whereClause +=
                    String.Format(
                        " AND (C.ilocation_id = {0} OR C.ilocation_id IN (SELECT ilocation_id FROM ilocation WHERE ilocation_parent_id = {0}) OR C.ilocation_id NOT IN (SELECT ilocation_id FROM ilocation WHERE idepartment_id = (SELECT TOP(1)idepartment_id FROM idepartment WHERE idepartment_level = -1))) ",
                        holdingAreaLocationId);
            }

            // A teamId of 0 means no team filter. With excludeNonTeam only that team's components
            // come back; without it, components with no team are included as well.
            if (teamId != 0)
            {
                if (excludeNonTeam)
                    whereClause += String.Format(" AND C.team_id = {0} ", teamId);
                else
                    whereClause += String.Format(" AND (C.team_id IS NULL OR C.team_id = {0}) ", teamId);
            }

            // whereClause is never empty at this point because it starts with the deleted test, so
            // an AND is always added; single quotes in the value are doubled.
            if (!string.IsNullOrEmpty(issueNumber))
            {
                if (whereClause != "") whereClause += " AND ";
                whereClause += " C.icomponent_issue_number = '" + issueNumber.Replace("'", "''") + "' ";
            }
            // The same quote doubling is applied to the batch number.
            if (!string.IsNullOrEmpty(batchNumber))
                whereClause += " AND C.icomponent_batch_number = '" + batchNumber.Replace("'", "''") + "' ";

            // The base clause and all the filters built above are appended after WHERE.
            _sql += whereClause;
            _sql += " ORDER BY C.icomponent_parent_id, C.icomponent_id";
            // Filled before any path work, so the list exists even when excludeParentPath is true.
            var ret = ComponentList.FromTable(PopulateTable());

            //  Get the parent path for each component in the table
            if (excludeParentPath == false)
            {
                //  Use a common table expression to recursively get all components in a hierarchy and then spit out a full string
                //  path with the component names separated by '>'
                _sql = "WITH RecursiveCTE AS (" +
                "  SELECT C.icomponent_id AS TOPC, C.icomponent_id, C.ipart_id, C.icomponent_parent_id, " +
                "  CAST('' AS VARCHAR(1024)) AS PartPath " +
                "  FROM icomponent C " +
                "  JOIN ipart P ON C.ipart_id = P.ipart_id ";

                // The anchor reuses the same filter, so paths are built only for the components
                // already selected; the filter's C aliases resolve to the anchor's icomponent C.
                _sql += " WHERE " + whereClause;

                // Each recursive step moves to the parent and prepends "part number [lifecode] >
                // ", while TOPC keeps the starting id. A row whose parent is NULL has reached the
                // root and holds the full path. For example, a component under P (part A1,
                // lifecode L2) under G gives "G... > A1 [L2] > ", root first and nearest parent
                // last.
                _sql += " UNION ALL " +
                "  SELECT CP.TOPC, PC.icomponent_id, PC.ipart_id, PC.icomponent_parent_id, " +
                "  CAST(P.ipart_number + ' [' + PC.icomponent_lifecode + '] > ' + cp.PartPath AS VARCHAR(1024)) AS PartPath " +
                "  FROM icomponent PC " +
                "  JOIN RecursiveCTE cp ON PC.icomponent_id = cp.icomponent_parent_id " +
                "  JOIN ipart P ON PC.ipart_id = P.ipart_id " +
                ") " +
                "SELECT TOPC, PartPath FROM RecursiveCTE WHERE icomponent_parent_id IS NULL ORDER BY TOPC;";

                // There is one row per selected component, holding its TOPC and its full path; a
                // top-level component has an empty path.
                DataTable dt = PopulateTable();

                foreach (DataRow dr in dt.Rows)
                {
                    // Defaults to 0 if TOPC is missing or null.
                    int compId = Utility.GetDataColumnValueAsInt(dr, "TOPC", 0);
                    string path = Utility.GetDataColumnValueAsString(dr, "PartPath");
                    // Only components present in the list built above receive a path.
                    Component comp = ret.Find(compId, false);
                    if (comp != null)
                    {
                        // Removes the trailing three characters " > " left by the nearest parent's
                        // entry; an empty path from a top-level component is stored as it is.
                        if (path.EndsWith(" > "))
                            comp.ParentPath = path.Substring(0, path.Length - 3);
                        else
                            comp.ParentPath = path;
                    }
                }
            }

            return ret;
        }

        #endregion
    }

    #endregion

}
