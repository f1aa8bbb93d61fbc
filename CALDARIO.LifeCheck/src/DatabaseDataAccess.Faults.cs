/*
 * Reads and writes faults and the tables hung off them (factor values, fault components, fault
 * history, priorities and statuses) in SQL Server, and turns the result rows into model objects
 * through their FromTable or FromData helpers. Each call opens its own connection through
 * CreateOpenConnection and passes any SqlException to HandleSqlError. Most methods build their SQL
 * text into the shared _sql field before running it, either directly or through the parameterless
 * PopulateTable and ExecuteNonQuery calls, so every call overwrites whatever query the previous
 * one left there. Faults are soft-deleted by a flag, and the list queries filter on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        /// <summary>
        /// Runs the usp_factorvalues_update stored procedure with the value's id, circuit, factor
        /// and value, then records a detached modify action for the same id; the return value is 0
        /// on every path that returns.
        /// </summary>
        public int FactorValuesUpdate(FactorValue factorValue)
        {
            using (SqlConnection objConn = CreateOpenConnection())
            {
                try
                {
                    // The four parameters are typed explicitly rather than inferred, so the value
                    // is sent as a SQL real (single precision) and the three ids as int.
                    SqlParameter[] paramArray = new SqlParameter[4];
                    paramArray[0] = new SqlParameter("@id", SqlDbType.Int);
                    paramArray[0].Value = factorValue.ID;
                    paramArray[1] = new SqlParameter("@circuit_Id", SqlDbType.Int);
                    paramArray[1].Value = factorValue.CircuitID;
                    paramArray[2] = new SqlParameter("@factor_Id", SqlDbType.Int);
                    paramArray[2].Value = factorValue.FactorID;
                    paramArray[3] = new SqlParameter("@value", SqlDbType.Real);
                    paramArray[3].Value = factorValue.Value;

                    SqlCommand cmd = new SqlCommand("usp_factorvalues_update", objConn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(paramArray);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                finally
                {
                    objConn.Dispose();
                    objConn.Close();
                }
            }

            // This runs after the connection block, so the detached record is written only once
            // control leaves the try/catch/finally.
            RecordDetachedAction(DetachedUpdate.TABLE.factorvalue, factorValue.ID, DetachedUpdate.ACTION.modify);
            return 0;
        }

        /// <summary>
        /// Removes the row from ifactorvalues by id and records a detached delete for the same id;
        /// it always returns 0.
        /// </summary>
        public int FactorValuesDelete(FactorValue item)
        {
            this.TableItemDelete("ifactorvalues", item.ID);
            RecordDetachedAction(DetachedUpdate.TABLE.factorvalue, item.ID, DetachedUpdate.ACTION.delete);

            return 0;
        }

        /// <summary>
        /// Looks up a single ifactorvalues row by id and returns null when no row matches.
        /// </summary>
        public FactorValue FactorValuesGetDetails(int id)
        {
            FactorValue result = null;
            DataTable dataTable = this.TableItemGetDetails("ifactorvalues", id);

            if (dataTable.Rows.Count > 0)
            {
                result = FactorValue.FromData(dataTable.Rows[0]);
            }

            return result;
        }

        /// <summary>
        /// Free-text search over fault number and title; the base select is extended with inner
        /// joins to priority and status, so a fault whose priority or status row is missing is left
        /// out, while creator and owner are optional.
        /// </summary>
        public Faults FindFaults(string searchString)
        {
            StringBuilder sql = new StringBuilder(FaultBaseSelect);
            sql.Append(" JOIN [faultpriority] FPR ON [FPR].[faultpriority_id] = [F].[faultpriority_id]");
            sql.Append(" JOIN [faultstatus] FS ON [FS].[faultstatus_id] = [F].[faultstatus_id] ");
            sql.Append(" LEFT JOIN ipersonnel P1 ON [P1].ipersonnel_id = [F].fault_creator_id");
            sql.Append(" LEFT JOIN ipersonnel P2 ON [P2].ipersonnel_id = [F].fault_owner_id");
            // Both columns share one @search parameter, and results come back in creation order;
            // this query has no fault_deleted filter.
            sql.Append(" WHERE [F].[fault_number] LIKE @search OR [F].[fault_title] LIKE @search ORDER BY [F].[fault_created];");

            // The finished text is kept in _sql even though the command below is built from it
            // directly.
            _sql = sql.ToString();

            DataTable table = new DataTable();
            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        // The term is wrapped as a contains pattern, so "ABC" becomes "%ABC%" and
                        // matches "X-ABC-1"; an empty term gives "%%", which matches every
                        // non-null number or title.
                        cmd.Parameters.AddWithValue("@search", "%" + searchString + "%");

                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(table);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            // If the query failed and HandleSqlError returned, the table is still empty and an
            // empty collection is returned.
            return Faults.FromTable(table);
        }

        /// <summary>
        /// Builds one filtered fault query from many optional criteria, each appended as a join
        /// condition or a WHERE clause only when its argument is set, and maps the rows to Faults.
        /// The sentinels differ per argument: null or empty strings skip a filter, ids of 0 or less
        /// skip priority, status and creator, and -1 skips the owner filter.
        /// </summary>
        public Faults EnumerateFaults(string eventname, string chassisname, string team, string chassisType, int priorityId, int statusId, int createdByPersonId, int assignedToPersonId, DateTime? afterDate, DateTime? beforeDate, bool showOpen, bool showClosed, bool showClosedChildren, string partNumber)
        {
            DataTable dt = new DataTable();
            StringBuilder sql = new StringBuilder();
            // DISTINCT is needed because the location join below can match through two ids and the
            // part joins can match several components, each of which would otherwise repeat the
            // same fault.
            sql.Append(FaultBaseSelect.Replace("SELECT", "SELECT DISTINCT"));
            // Event name takes precedence: when both event name and chassis name are given, only
            // the event filter is applied.
            if (!string.IsNullOrEmpty(eventname))
            {
                sql.Append(" JOIN ichassishistory CH ON CH.ichassishistory_id = F.ichassishistory_id ");
                sql.Append(" AND CH.eventname = " + PrepareSqlString(eventname, 255) + " ");
            }
            else if (!string.IsNullOrEmpty(chassisname))
            {
                // The chassis history join is an inner join, so in this branch faults with no
                // history row are dropped before the location test.
                sql.Append(" JOIN ichassishistory CH ON CH.ichassishistory_id = F.ichassishistory_id ");
                // This is an inner join with the name test inside its ON clause, so only faults
                // whose history or fault location carries the given chassis name are kept.
                sql.Append(" JOIN ilocation L ON (L.ilocation_id = CH.ilocation_id OR L.ilocation_id = F.ilocation_id)");
                sql.Append(" AND L.ilocation_name = @chassisname ");
            }
            // The priority join stays inner; a positive priorityId narrows it inside the ON
            // clause, which for an inner join works as a filter.
            sql.Append(" JOIN [faultpriority] FPR ON [FPR].[faultpriority_id] = [F].[faultpriority_id]");
            if (priorityId > 0)
            {
                sql.Append(string.Format(" AND [F].[faultpriority_id] = {0} ", priorityId));
            }
            // Status is handled the same way as priority: an inner join, narrowed only when
            // statusId is positive.
            sql.Append(" JOIN [faultstatus] FS ON [FS].[faultstatus_id] = [F].[faultstatus_id] ");
            if (statusId > 0)
            {
                sql.Append(string.Format(" AND [F].[faultstatus_id] = {0} ", statusId));
            }
            // Creator and owner are left joins so faults with no creator or no owner are still
            // returned.
            sql.Append(" LEFT JOIN ipersonnel P1 ON [P1].ipersonnel_id = [F].fault_creator_id");
            sql.Append(" LEFT JOIN ipersonnel P2 ON [P2].ipersonnel_id = [F].fault_owner_id");
            // With a part number, a fault is kept only if one of its components belongs to a part
            // whose number starts with the given text, so "12" matches "123" and "12-A".
            if (!string.IsNullOrEmpty(partNumber))
            {
                sql.Append(" JOIN faultcomponent FC ON FC.fault_id = F.fault_id ");
                sql.Append(" JOIN icomponent C ON C.icomponent_id = FC.icomponent_id ");
                sql.Append(" JOIN ipart P ON P.ipart_id = C.ipart_id AND ipart_number LIKE @partnumber + '%' ");
            }

            // Soft-deleted faults are always excluded here, and every later criterion is added
            // with AND.
            sql.Append(" WHERE [F].[fault_deleted] = 0 ");
            // No open/closed clause is added when both flags are set or when both are clear, so
            // both cases return open and closed faults alike.
            if (!(showOpen && showClosed))
            {
                if (showOpen)
                {
                    if (showClosedChildren)
                    {
                        // With showClosedChildren, a closed fault still appears when it has a
                        // parent; top-level faults must be open.
                        sql.Append(" AND ([F].[fault_parent_id] IS NOT NULL OR [F].[fault_closed] = 0) ");
                    }
                    else
                    {
                        sql.Append(" AND [F].[fault_closed] = 0 ");
                    }
                }
                else if (showClosed)
                {
                    sql.Append(" AND [F].[fault_closed] = 1 ");
                }

            }
            // Team has three cases: null means no filter, an empty string selects faults whose
            // attr5 is NULL, and any other text must match exactly.
            if (team != null)
            {
                if (team == "")
                {
                    sql.Append(" AND [F].[fault_chassis_attr5] IS NULL ");
                }
                else
                {
                    sql.Append(" AND [F].[fault_chassis_attr5] = @team ");
                }
            }
            // Chassis type follows the same null / empty / value rule against attr6.
            if (chassisType != null)
            {
                if (chassisType == "")
                {
                    sql.Append(" AND [F].[fault_chassis_attr6] IS NULL ");
                }
                else
                {
                    sql.Append(" AND [F].[fault_chassis_attr6] = @chassistype ");
                }
            }
            if (createdByPersonId > 0)
            {
                sql.Append(string.Format(" AND [F].[fault_creator_id] = {0} ", createdByPersonId));
            }
            // Owner has three cases: -1 or lower means no filter, 0 selects unassigned faults, and
            // a positive id must match fault_owner_id.
            if (assignedToPersonId > -1)
            {
                if (assignedToPersonId == 0)
                {
                    sql.Append(" AND [F].[fault_owner_id] IS NULL ");
                }
                else
                {
                    sql.Append(string.Format(" AND [F].[fault_owner_id] = {0} ", assignedToPersonId));
                }
            }
            // Casting the created time to a date makes both bounds whole-day and inclusive, so a
            // fault created late on the before day still matches.
            if (afterDate.HasValue && beforeDate.HasValue)
            {
                sql.Append(" AND CAST([F].[fault_created] AS Date) BETWEEN @startdate AND @enddate ");
            }
            else if (afterDate.HasValue)
            {
                sql.Append(" AND CAST([F].[fault_created] AS Date) >= @startdate ");
            }
            else if (beforeDate.HasValue)
            {
                sql.Append(" AND CAST([F].[fault_created] AS Date) <= @enddate ");
            }
            // Parent id sorts first; in SQL Server NULLs sort lowest, so faults with no parent
            // come before child faults, which follow grouped by parent.
            sql.Append(" ORDER BY fault_parent_id, fault_id; ");

            _sql = sql.ToString();

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        // Both date parameters are always supplied; a bound the query text does
                        // not use defaults to today at midnight and has no effect.
                        cmd.Parameters.AddWithValue("@startdate", afterDate ?? new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day));
                        cmd.Parameters.AddWithValue("@enddate", beforeDate ?? new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day));
                        // Each remaining parameter is added under the same condition that put its
                        // placeholder into the text, so every placeholder in use has a value.
                        if (!string.IsNullOrEmpty(chassisname))
                        {
                            cmd.Parameters.AddWithValue("@chassisname", chassisname);
                        }
                        if (!string.IsNullOrEmpty(partNumber))
                        {
                            cmd.Parameters.AddWithValue("@partnumber", partNumber);
                        }
                        if (!string.IsNullOrEmpty(team))
                        {
                            cmd.Parameters.AddWithValue("@team", team);
                        }
                        if (!string.IsNullOrEmpty(chassisType))
                        {
                            cmd.Parameters.AddWithValue("@chassistype", chassisType);
                        }

                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            return Faults.FromTable(dt);
        }
        

        /// <summary>
        /// Lists the faults that have at least one component of the given part; priority, status
        /// and people are left joins, so missing lookups do not drop a fault.
        /// </summary>
        public Faults EnumerateFaultsForPart(int partId)
        {
            StringBuilder sql = new StringBuilder();
            // DISTINCT covers a fault linked to two components of the same part, which would
            // otherwise come back twice.
            sql.Append(FaultBaseSelect.Replace("SELECT", "SELECT DISTINCT"));
            sql.Append(" JOIN [faultcomponent] FC ON [FC].[fault_id] = [F].[fault_id]");
            // The part id is an int and is written into the text directly; the test sits in the ON
            // clause, so only components of that part are joined.
            sql.Append($" JOIN [icomponent] C ON [C].[icomponent_id] = [FC].[icomponent_id] AND [C].ipart_id = {partId} ");
            sql.Append(" LEFT JOIN [faultpriority] FPR ON [FPR].[faultpriority_id] = [F].[faultpriority_id]");
            sql.Append(" LEFT JOIN [faultstatus] FS ON [FS].[faultstatus_id] = [F].[faultstatus_id] ");
            sql.Append(" LEFT JOIN ipersonnel P1 ON [P1].ipersonnel_id = [F].fault_creator_id");
            sql.Append(" LEFT JOIN ipersonnel P2 ON [P2].ipersonnel_id = [F].fault_owner_id");

            _sql = sql.ToString();

            DataTable table = PopulateTable();
            return Faults.FromTable(table);
        }

        /// <summary>
        /// Lists non-deleted faults linked to one component; no DISTINCT is used here, so each
        /// faultcomponent link yields one row.
        /// </summary>
        public Faults EnumerateFaultsForComponent(int componentId)
        {
            StringBuilder sql = new StringBuilder(FaultBaseSelect);
            sql.Append($" JOIN [faultcomponent] FC ON [FC].[fault_id] = [F].[fault_id] AND [FC].[icomponent_id] = {componentId} ");
            sql.Append(" LEFT JOIN [faultpriority] FPR ON [FPR].[faultpriority_id] = [F].[faultpriority_id]");
            sql.Append(" LEFT JOIN [faultstatus] FS ON [FS].[faultstatus_id] = [F].[faultstatus_id] ");
            sql.Append(" LEFT JOIN ipersonnel P1 ON [P1].ipersonnel_id = [F].fault_creator_id");
            sql.Append(" LEFT JOIN ipersonnel P2 ON [P2].ipersonnel_id = [F].fault_owner_id");
            sql.Append(" WHERE fault_deleted = 0;");

            _sql = sql.ToString();

            DataTable table = PopulateTable();
            return Faults.FromTable(table);
        }

        /// <summary>
        /// Returns the non-deleted direct children of a fault, one level only, built row by row
        /// with Fault.FromData rather than Faults.FromTable.
        /// </summary>
        public Faults FaultGetChildren(int parentFaultId)
        {
            StringBuilder sql = new StringBuilder(FaultBaseSelect);
            sql.Append(" LEFT JOIN [faultpriority] FPR ON [FPR].[faultpriority_id] = [F].[faultpriority_id]");
            sql.Append(" LEFT JOIN [faultstatus] FS ON [FS].[faultstatus_id] = [F].[faultstatus_id] ");
            sql.Append(" LEFT JOIN ipersonnel P1 ON [P1].ipersonnel_id = [F].fault_creator_id");
            sql.Append(" LEFT JOIN ipersonnel P2 ON [P2].ipersonnel_id = [F].fault_owner_id");
            sql.Append($" WHERE fault_parent_id = {parentFaultId} AND fault_deleted = 0; ");

            _sql = sql.ToString();

            DataTable table = PopulateTable();
            // An id with no children, or an unknown id, gives an empty list rather than null.
            Faults list = new Faults();
            foreach (DataRow row in table.Rows)
            {
                list.Add(Fault.FromData(row));
            }

            return list;
        }

        /// <summary>
        /// Inserts a fault with parameters, then reads back the new identity on the same connection
        /// and returns it; 0 is returned if the insert failed and HandleSqlError returned.
        /// </summary>
        public int FaultAdd(Fault item)
        {
            int result = 0;

            // Each column here pairs with a placeholder in the same position; customer, parent,
            // chassis history, location and owner go through SetNullableParameter, and the other
            // values are passed as they are.
            _sql = "INSERT INTO [dbo].[fault] ([customer_id], [fault_parent_id], [ichassishistory_id], [ilocation_id], [fault_number], [fault_title], " +
                "[fault_description], [faultstatus_id], [faultpriority_id], [fault_creator_id], [fault_owner_id], [fault_created], " +
            "\t\t\t\t\t\t   fault_chassis_attr1, fault_chassis_attr2, fault_chassis_attr3, fault_chassis_attr4, fault_chassis_attr5, fault_chassis_attr6 ) " +
                " VALUES (@customer_id, @fault_parent_id, @chassishistory_id, @ilocation_id, @fault_number, @fault_title, @fault_description, @faultstatus_id, @faultpriority_id, " +
                "@fault_creator_id, @fault_owner_id, @fault_created_date,  @fault_chassis_attr1, @fault_chassis_attr2, " +
            "@fault_chassis_attr3, @fault_chassis_attr4, @fault_chassis_attr5, @fault_chassis_attr6 ) ";

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        SetNullableParameter(cmd, "@customer_id", item.CustomerId);
                        SetNullableParameter(cmd, "@fault_parent_id", item.ParentId);
                        SetNullableParameter(cmd, "@chassishistory_id", item.ChassisHistoryId);
                        SetNullableParameter(cmd, "@ilocation_id", item.ChassisId);
                        cmd.Parameters.AddWithValue("@fault_number", item.FaultNumber);
                        cmd.Parameters.AddWithValue("@fault_title", item.Title);
                        cmd.Parameters.AddWithValue("@fault_description", item.Description);
                        cmd.Parameters.AddWithValue("@faultstatus_id", item.FaultStatusId);
                        cmd.Parameters.AddWithValue("@faultpriority_id", item.FaultPriorityId);
                        cmd.Parameters.AddWithValue("@fault_creator_id", item.CreatorId);
                        SetNullableParameter(cmd, "@fault_owner_id", item.AssignedToId);
                        cmd.Parameters.AddWithValue("@fault_created_date", item.CreatedOn);
                        cmd.Parameters.AddWithValue("@fault_chassis_attr1", item.ChassisAttribute1);
                        cmd.Parameters.AddWithValue("@fault_chassis_attr2", item.ChassisAttribute2);
                        cmd.Parameters.AddWithValue("@fault_chassis_attr3", item.ChassisAttribute3);
                        cmd.Parameters.AddWithValue("@fault_chassis_attr4", item.ChassisAttribute4);
                        cmd.Parameters.AddWithValue("@fault_chassis_attr5", item.ChassisAttribute5);
                        cmd.Parameters.AddWithValue("@fault_chassis_attr6", item.ChassisAttribute6);
                        cmd.ExecuteNonQuery();
                    }
                    // @@IDENTITY is scoped to the session, so it has to run on this same open
                    // connection, after the insert and before the connection is disposed.
                    using (SqlCommand id = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        result = Convert.ToInt32(id.ExecuteScalar());
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return result;
        }

        /// <summary>
        /// Updates only title, description, parent, status, priority, owner and created date; fault
        /// number, creator, location and the chassis attributes keep their stored values.
        /// </summary>
        public void FaultUpdate(Fault item)
        {
            _sql = "UPDATE [dbo].[fault] SET [fault_title] = @fault_title, [fault_description] = @fault_description, [fault_parent_id] = @fault_parent_id, " +
                    "[faultstatus_id] = @faultstatus_id, [faultpriority_id] = @faultpriority_id, [fault_owner_id] = @fault_owner_id, [fault_created] = @fault_created_date " +
                    " WHERE [fault_id] = @item_id;";

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        SetNullableParameter(cmd, "@fault_parent_id", item.ParentId);
                        // Title and description are sent as DBNull when null, because AddWithValue
                        // cannot take a bare null.
                        cmd.Parameters.AddWithValue("@fault_title", (object)PrepareSqlStringParameter(item.Title, 255) ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@fault_description", (object)item.Description ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@faultstatus_id", item.FaultStatusId);
                        cmd.Parameters.AddWithValue("@faultpriority_id", item.FaultPriorityId);
                        SetNullableParameter(cmd, "@fault_owner_id", item.AssignedToId);
                        cmd.Parameters.AddWithValue("@fault_created_date", item.CreatedOn);
                        cmd.Parameters.AddWithValue("@item_id", item.Id);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
        }

        /// <summary>
        /// Soft delete: the row stays in the table with fault_deleted set, which the list queries
        /// filter out.
        /// </summary>
        public void FaultDelete(Fault item)
        {
            _sql = $"UPDATE fault SET fault_deleted = 1 WHERE fault_id = {item.Id};";

            ExecuteNonQuery();
        }

        /// <summary>
        /// Fetches one fault by id with its lookups and returns null when no row matches; it does
        /// not test fault_deleted, so a soft-deleted fault is still returned.
        /// </summary>
        public Fault FaultGetDetails(int Id)
        {
            StringBuilder sql = new StringBuilder(FaultBaseSelect);
            sql.Append(" LEFT JOIN [faultpriority] FPR ON [FPR].[faultpriority_id] = [F].[faultpriority_id]");
            sql.Append(" LEFT JOIN [faultstatus] FS ON [FS].[faultstatus_id] = [F].[faultstatus_id] ");
            sql.Append(" LEFT JOIN ipersonnel P1 ON [P1].ipersonnel_id = [F].fault_creator_id");
            sql.Append(" LEFT JOIN ipersonnel P2 ON [P2].ipersonnel_id = [F].fault_owner_id");
            sql.Append($" WHERE fault_id = {Id};");

            _sql = sql.ToString();

            DataTable table = PopulateTable();
            if (table.Rows.Count != 0)
            {
                return Fault.FromData(table.Rows[0]);
            }

            return null;
        }

        /// <summary>
        /// Closing stamps the server's current time and stores the root cause; reopening clears
        /// both the closed date and the root cause so no stale closure data remains.
        /// </summary>
        public void FaultClose(int id, bool close, string closeRootcause)
        {
            if (close)
            {
                _sql = $"UPDATE fault SET fault_closed = 1, fault_closedon = GETDATE(), fault_rootcause = {PrepareSqlString(closeRootcause, 65535)} WHERE fault_id = {id};";
            }
            else
            {
                _sql = $"UPDATE fault SET fault_closed = 0, fault_closedon = NULL, fault_rootcause = NULL WHERE fault_id = {id};";
            }

            ExecuteNonQuery();
        }

        /// <summary>
        /// Runs the usp_fault_statistics procedure with no parameters and returns its rows as they
        /// come; if the call failed and HandleSqlError returned, the table is empty.
        /// </summary>
        public DataTable FaultStatistics()
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand("usp_fault_statistics", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            return dt;
        }

        /// <summary>
        /// Same pattern as FaultStatistics, using the usp_fault_stats_priority procedure.
        /// </summary>
        public DataTable FaultStatisticsByPriority()
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand("usp_fault_stats_priority", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return dt;
        }

        /// <summary>
        /// Same pattern, using the usp_fault_stats_status procedure.
        /// </summary>
        public DataTable FaultStatisticsByStatus()
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand("usp_fault_stats_status", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return dt;
        }

        /// <summary>
        /// Same pattern, using the usp_fault_stats_person procedure.
        /// </summary>
        public DataTable FaultStatisticsByAssignee()
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand("usp_fault_stats_person", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return dt;
        }

        /// <summary>
        /// Same pattern, using the usp_fault_stats_chassis_attribute5 procedure.
        /// </summary>
        public DataTable FaultStatisticsByContainerAttribute5()
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand("usp_fault_stats_chassis_attribute5", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return dt;
        }
        /// <summary>
        /// Same pattern, using the usp_fault_stats_chassis_attribute6 procedure.
        /// </summary>
        public DataTable FaultStatisticsByContainerAttribute6()
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand("usp_fault_stats_chassis_attribute6", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return dt;
        }


        /// <summary>
        /// Same pattern, using the usp_fault_stats_bypart procedure.
        /// </summary>
        public DataTable FaultStatisticsByPart()
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand("usp_fault_stats_bypart", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return dt;
        }

        /// <summary>
        /// Calls usp_fault_bypart with one flag; the column layout of the result comes from the
        /// procedure.
        /// </summary>
        public DataTable FaultsByPart(bool includeClosed)
        {
            DataTable dt = new DataTable();

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    using (SqlCommand cmd = new SqlCommand("usp_fault_bypart", conn))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        // The bool is inferred as a SQL bit, so true is sent as 1 and false as 0.
                        cmd.Parameters.AddWithValue("@includeclosed", includeClosed);
                        SqlDataAdapter da = new SqlDataAdapter(cmd);
                        da.Fill(dt);
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return dt;
        }

        /// <summary>
        /// Lists each distinct attr5 value in alphabetical order, with NULL shown as the text
        /// &lt;Unassigned&gt;.
        /// </summary>
        public List<string> GetDistinctChassisAttribute5()
        {
            List<string> result = new List<string>();
            _sql = "SELECT DISTINCT(ISNULL(fault_chassis_attr5, '<Unassigned>')) AS team_name FROM fault ORDER BY team_name;";

            DataTable dt = PopulateTable();

            foreach (DataRow row in dt.Rows)
            {
                // ISNULL means no DBNull reaches this cast, so every row converts to a string.
                result.Add((string)row[0]);
            }

            return result;
        }

        /// <summary>
        /// Same as the attr5 list, but for attr6.
        /// </summary>
        public List<string> GetDistinctChassisAttribute6()
        {
            List<string> result = new List<string>();
            _sql = "SELECT DISTINCT(ISNULL(fault_chassis_attr6, '<Unassigned>')) AS chassistype_name FROM fault ORDER BY chassistype_name";

            DataTable dt = PopulateTable();

            foreach (DataRow row in dt.Rows)
            {
                result.Add((string)row[0]);
            }

            return result;
        }

        /// <summary>
        /// Lists the component links of one fault; an id with no links gives an empty collection.
        /// </summary>
        public FaultComponents EnumerateFaultComponents(int forFaultId)
        {
            _sql = "SELECT\t[faultcomponent_id], [customer_id], [fault_id], [icomponent_id] FROM [dbo].[faultcomponent]"
                + $" WHERE fault_id = {forFaultId} ORDER BY [fault_id];";

            return FaultComponents.FromTable(PopulateTable());
        }

        /// <summary>
        /// Inserts a fault-to-component link with customer_id fixed at 0 and returns the new
        /// identity read on the same connection, or 0 if HandleSqlError returned.
        /// </summary>
        public int FaultComponentAdd(FaultComponent item)
        {
            int result = 0;

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    // _sql is assigned inside the using block, after the connection has opened.
                    _sql = $"INSERT INTO faultcomponent ([customer_id], [fault_id], [icomponent_id]) VALUES (0,  {item.FaultId}, {item.ComponentId});";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    using (SqlCommand id = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        result = Convert.ToInt32(id.ExecuteScalar());
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return result;
        }

        /// <summary>
        /// Removes one link by its own row id.
        /// </summary>
        public void FaultComponentDelete(FaultComponent item)
        {
            TableItemDelete("faultcomponent", item.Id);
        }

        /// <summary>
        /// Removes the link by its pair of ids instead; if duplicate pairs exist, every one of them
        /// is deleted.
        /// </summary>
        public void FaultComponentDelete(int faultId, int componentId)
        {
            _sql = $"DELETE FROM faultcomponent WHERE fault_id = {faultId} AND icomponent_id = {componentId};";
            ExecuteNonQuery();
        }

        /// <summary>
        /// Returns null when the id matches no faultcomponent row.
        /// </summary>
        public FaultComponent FaultComponentGetDetails(int id)
        {
            DataTable table = TableItemGetDetails("faultcomponent", id);
            if (table.Rows.Count != 0)
            {
                return new FaultComponent(table.Rows[0]);
            }

            return null;
        }

        /// <summary>
        /// Lists history entries newest first; with lastOnly only the newest is returned, and a
        /// forFaultId of 0 or less spans all faults.
        /// </summary>
        public FaultHistoryList EnumerateFaultHistories(int forFaultId, bool lastOnly = false)
        {
            // TOP(1) works together with the descending date order added below; without that order
            // the single row would not be the newest.
            _sql = lastOnly ? "SELECT TOP(1) " : "SELECT ";
            _sql += "[faulthistory_id], [customer_id], [idepartment_id], [user_id], [fault_id], [faulthistory_action], [faulthistory_date], [faulthistory_description] FROM [dbo].[faulthistory] ";

            if (forFaultId > 0)
            {
                _sql += $" WHERE [fault_id] = {forFaultId}";
            }

            _sql += " ORDER BY [faulthistory_date] DESC;";

            return FaultHistoryList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Inserts a history entry with parameters and returns its identity, read on the same
        /// connection, or 0 if HandleSqlError returned.
        /// </summary>
        public int FaultHistoryAdd(FaultHistory item)
        {
            int result = 0;

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT [dbo].[faulthistory] ([customer_id], [idepartment_id], [user_id], [fault_id], [faulthistory_action], [faulthistory_date], [faulthistory_description]) " +
                        " VALUES (@customerid, @departmentid, @user_id, @faultid, @action, @actiondate, @description)";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        SetNullableParameter(cmd, "@customerid", item.CustomerId);
                        cmd.Parameters.AddWithValue("@departmentid", item.DepartmentId);
                        cmd.Parameters.AddWithValue("@user_id", item.UserId);
                        cmd.Parameters.AddWithValue("@faultid", item.FaultId);
                        // The action is stored as its integer value, so changing the enum's
                        // numbers changes what existing rows mean.
                        cmd.Parameters.AddWithValue("@action", (int)item.Action);
                        cmd.Parameters.AddWithValue("@actiondate", item.ActionDate);
                        cmd.Parameters.AddWithValue("@description", item.Description);
                        cmd.ExecuteNonQuery();
                    }
                    using (SqlCommand id = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        result = Convert.ToInt32(id.ExecuteScalar());
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return result;
        }
        
        /// <summary>
        /// Hard delete by id, unlike faults, which are only flagged.
        /// </summary>
        public void FaultHistoryDelete(FaultHistory item)
        {
            TableItemDelete("faulthistory", item.Id);
        }

        /// <summary>
        /// Returns null when no faulthistory row has this id.
        /// </summary>
        public FaultHistory FaultHistoryGetDetails(int id)
        {
            DataTable table = TableItemGetDetails("faulthistory", id);
            if (table.Rows.Count != 0)
            {
                return FaultHistory.FromData(table.Rows[0]);
            }

            return null;
        }

        /// <summary>
        /// Returns every priority row; this query sets no order, so callers that need sequence
        /// order must sort.
        /// </summary>
        public FaultPriorityList EnumerateFaultPriorities()
        {
            _sql = "SELECT\t[faultpriority_id], [customer_id], [faultpriority_name], [faultpriority_color], [faultpriority_sequence] FROM [dbo].[faultpriority];";

            return FaultPriorityList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Inserts a priority at the end of the sequence and returns its identity; the sequence is
        /// computed inside the same statement as the current maximum plus one, or 0 for an empty
        /// table, so a maximum of 3 gives 4.
        /// </summary>
        public int FaultPriorityAdd(FaultPriority item)
        {
            int result = 0;

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT INTO faultpriority ([faultpriority_name], [customer_id], [faultpriority_sequence], [faultpriority_color]) "
                        + " VALUES (" + PrepareSqlString(item.Name, 255) + ", 0,  (SELECT ISNULL(MAX(faultpriority_sequence) + 1, 0) FROM faultpriority), "
                        + PrepareSqlString(item.DisplayColor, 16) + ");";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    using (SqlCommand id = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        result = Convert.ToInt32(id.ExecuteScalar());
                    }
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            return result;
        }

        /// <summary>
        /// Rewrites name, sequence and colour of one priority; the sequence is written as given,
        /// and no other rows are renumbered.
        /// </summary>
        public void FaultPriorityUpdate(FaultPriority item)
        {
            _sql = "UPDATE [faultpriority] SET [faultpriority_name] = " + PrepareSqlString(item.Name, 255) + ", "
                + $"[faultpriority_sequence] = {item.Sequence}, " + "[faultpriority_color] = "
                + PrepareSqlString(item.DisplayColor, 16) + " " + $"WHERE faultpriority_id = {item.Id};";

            ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes the priority row; FaultPriorityIsReferenced reports whether any fault still
        /// points to it.
        /// </summary>
        public void FaultPriorityDelete(FaultPriority item)
        {
            TableItemDelete("faultpriority", item.Id);
        }

        public FaultPriority FaultPriorityGetDetails(int id)
        {
            DataTable table = TableItemGetDetails("faultpriority", id);
            if (table.Rows.Count != 0)
            {
                return new FaultPriority(table.Rows[0]);
            }

            return null;
        }

        /// <summary>
        /// Existence test: TOP(1) stops at the first fault using this priority, and true means at
        /// least one was found.
        /// </summary>
        public bool FaultPriorityIsReferenced(int id)
        {
            _sql = $"SELECT TOP(1) fault_id FROM fault WHERE faultpriority_id = {id};";

            return PopulateTable().Rows.Count != 0;
        }

        /// <summary>
        /// Returns all statuses in sequence order.
        /// </summary>
        public FaultStatusList EnumerateFaultStatuses()
        {
            _sql = "SELECT [faultstatus_id], [customer_id], [faultstatus_name], [faultstatus_sequence] FROM [dbo].[faultstatus] ORDER BY [faultstatus_sequence];";

            return FaultStatusList.FromTable(PopulateTable());
        }
    }
}
