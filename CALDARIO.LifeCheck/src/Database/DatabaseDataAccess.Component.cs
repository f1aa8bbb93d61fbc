/*
 * Reads and writes component rows in the icomponent table, with helper tables for parts,
 * locations, history and links. The update methods come in different widths. ComponentUpdate and
 * ComponentUpdateFull each write a different broad set of columns from a Component object, while
 * the narrower methods touch one or two columns. Most writes also stamp icomponent_lastupdated
 * with GETDATE(), and many set icomponent_updated to 1. Methods that build their own SqlCommand
 * pass the class's _transaction, so they join an open transaction. ComponentDelete opens or joins
 * a transaction and then routes to either the single-row soft delete or the whole-table hard
 * delete, which share that connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : CALDARIO.DataAccess.DataAccessBase
    {
        // Component Setters

        /// <summary>
        /// Full update of a component
        /// </summary>
        /// <param name="component"></param>
        public void ComponentUpdate(Component component)
        {
            // The connection is opened before the try so that the finally block can always hand it
            // back to CloseConnection, whether the update succeeds or fails.
            SqlConnection? conn = CreateOpenConnection();

            try
            {
                // Writes the identity, ownership and descriptive columns, including part, team,
                // notes, specification and the department ids. It does not write location, life,
                // status or accident columns, which ComponentUpdateFull, ComponentUpdateLife and
                // the single-column setters cover. Unlike those, it leaves icomponent_updated
                // unchanged.
                using (var cmd = new SqlCommand("UPDATE icomponent SET " +
                                        "ipart_id = @partid, " +
                                        "icomponent_parent_id = @parentid, " +
                                        "team_id = @team_id, " +
                                        "ifactor_id = @factorid, " +
                                        "icomponent_batch_number = @batchnumber, " +
                                        "icomponent_issue_number = @issuenumber, " +
                                        "icomponent_onorder = @onorder, " +
                                        "ipurchaseorder_id = @purchaseorderid, " +
                                        "icomponent_count = @count, " +
                                        "icomponent_expires = @expirydate, " +
                                        "icomponent_weight = @weight, " +
                                        "icomponent_cost = @cost, " +
                                        "icomponent_barcode = @barcode, " +
                                        "icomponent_notes = @notes, " +
                                        "icomponent_uiilnotes = @uiilnotes, " +
                                        "owner_department_id = @owner_department_id, " +
                                        "lock_department_id = @lock_department_id, " +
                                        "hide_department_id = @hide_department_id, " +
                                        "icomponent_lastupdated = GETDATE(), " +
                                        "icomponent_specification = @specification, " +
                                        "icomponent_lastupissue = @lastupissue " +
                                    "WHERE icomponent_id	= @componentid", conn, _transaction))
                {
                    // Parameters are matched by name, so the order they are added in does not have
                    // to follow the SET list; @componentid, for example, is added in the middle.
                    cmd.Parameters.AddWithValue("@partid", component.PartId);
                    // Parent, team, factor, purchase order and expiry go through
                    // SetNullableParameter, while the other ids are passed as they stand.
                    SetNullableParameter(cmd, "@parentid", component.ParentId);
                    SetNullableParameter(cmd, "@team_id", component.TeamId);
                    SetNullableParameter(cmd, "@factorid", component.FactorId);

                    // Trim is called on BatchNumber, IssueNumber, Barcode, FreeNotes, UIIL_Notes
                    // and Specification, so none of these properties may be null, or a
                    // NullReferenceException is thrown before the command runs.
                    cmd.Parameters.AddWithValue("@batchnumber", PrepareSqlStringParameter(component.BatchNumber.Trim(), 128));
                    cmd.Parameters.AddWithValue("@issuenumber", PrepareSqlStringParameter(component.IssueNumber.Trim(), 128));
                    // The bool is stored as an int, 1 for true and 0 for false.
                    cmd.Parameters.AddWithValue("@onorder", (component.OnOrder) ? 1 : 0);
                    SetNullableParameter(cmd, "@purchaseorderid", component.PurchaseOrderId);
                    cmd.Parameters.AddWithValue("@count", component.Count);
                    cmd.Parameters.AddWithValue("@componentid", component.Id);
                    SetNullableParameter(cmd, "@expirydate", component.ExpiryDate);
                    cmd.Parameters.AddWithValue("@weight", component.Weight);
                    cmd.Parameters.AddWithValue("@cost", component.Cost);
                    // The barcode is trimmed before it is stored. ComponentFindByBarcode trims its
                    // input too, so a lookup for " ABC " matches a row saved from "ABC ".
                    cmd.Parameters.AddWithValue("@barcode", PrepareSqlStringParameter(component.Barcode.Trim(), 255));
                    cmd.Parameters.AddWithValue("@notes", PrepareSqlStringParameter(component.FreeNotes.Trim(), 512));
                    cmd.Parameters.AddWithValue("@uiilnotes", PrepareSqlStringParameter(component.UIIL_Notes.Trim(), 512));
                    cmd.Parameters.AddWithValue("@owner_department_id", component.OwnerDepartmentId);
                    cmd.Parameters.AddWithValue("@lock_department_id", component.LockDepartmentId);
                    // The hide_department_id column is filled from SealDepartmentId.
                    cmd.Parameters.AddWithValue("@hide_department_id", component.SealDepartmentId);
                    // Specification is trimmed but not passed through PrepareSqlStringParameter,
                    // unlike the other text columns.
                    cmd.Parameters.AddWithValue("@specification", component.Specification.Trim());
                    cmd.Parameters.AddWithValue("@lastupissue", component.UpissuedFrom);

                    cmd.ExecuteNonQuery();
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // Only SqlException is caught and passed to HandleSqlError; other exceptions leave
                // the method after the finally block runs.
                HandleSqlError(e);
            }
            finally
            {
                CloseConnection(conn);
            }
        }

        /// <summary>
        /// Moves a component in two steps. First it runs the usp_component_move stored procedure,
        /// then it runs its own UPDATE of ilocation_id and icomponent_parent_id through the
        /// ExecuteNonQuery helper.
        /// </summary>
        public void ComponentMove(Component component, int toLocationId, int toParentComponentId)
        {
            SqlConnection? conn = CreateOpenConnection();
            try
            {
                // The parent id is passed to the procedure as given, including 0. Only the
                // follow-up UPDATE turns 0 into NULL.
                var command = new SqlCommand("usp_component_move", conn, _transaction)
                {
                    CommandType = CommandType.StoredProcedure,
                    Parameters =
                    {
                        new SqlParameter("@component_id", component.Id),
                        new SqlParameter("@location_id", toLocationId),
                        new SqlParameter("@parent_id", toParentComponentId),
                    }
                };
                command.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                HandleSqlError(e);
            }
            finally
            {
                CloseConnection(conn);
            }

            // The second statement runs after the first connection has been closed, and it runs
            // whether or not the procedure call raised a SqlException that HandleSqlError handled
            // without throwing.
            string query;
            // A parent id of 0 means no parent. For toLocationId 5 and toParentComponentId 0, the
            // text becomes "SET ilocation_id = 5, icomponent_parent_id = NULL"; for a parent of
            // 17, it becomes "icomponent_parent_id = 17".
            if (toParentComponentId == 0)
            {
                // The ids are formatted straight into the SQL text as integers, so this statement
                // has no parameters and is run with NoParams.
                query = string.Format(
                    "UPDATE icomponent SET ilocation_id = {0}, icomponent_parent_id = NULL, icomponent_lastupdated = GETDATE()  WHERE icomponent_id = {1};",
                    toLocationId, component.Id);
            }
            else
            {
                query = string.Format(
                    "UPDATE icomponent SET ilocation_id = {0}, icomponent_parent_id = {1},icomponent_lastupdated = GETDATE() WHERE icomponent_id = {2};",
                    toLocationId, toParentComponentId, component.Id);
            }
            // Execute query
            ExecuteNonQuery(query, NoParams);
        }

        /// <summary>
        /// Recomputes icomponent_lastused from the chassis history. It takes the latest
        /// ichassishistory_date among history rows that are linked to this component through
        /// icomponenthistory and have a location, and clears the column when no such row exists.
        /// </summary>
        public void ComponentResetLastUsed(int componentId)
        {
            var param = new List<SqlParameter>()
            {
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId },
            };

            // The component filter sits in the JOIN condition rather than the WHERE clause. With
            // an inner join the effect is the same: only history rows linked to this component
            // count.
            string query = "SELECT MAX(CH.ichassishistory_date) FROM ichassishistory CH " +
                            " JOIN icomponenthistory COH ON COH.ichassishistory_id = CH.ichassishistory_id AND COH.icomponent_id = @componentid " +
                            "WHERE CH.ilocation_id IS NOT NULL";
            // MAX over no rows yields SQL NULL, which comes back as DBNull.Value, so both null and
            // DBNull are checked below.
            object? lastUsedDate = ExecuteScalar(query, param);
            // A new list is built for the update instead of reusing the first one, because an
            // ADO.NET SqlParameter that has been added to one command's collection cannot be added
            // to another.
            param = new List<SqlParameter>()
            {
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId },
            };


            if (lastUsedDate != null && (DBNull.Value != lastUsedDate))
            {
                // The cast is safe only because ichassishistory_date is returned as a date/time
                // value; any other column type would throw here.
                DateTime updatedDate = (DateTime)lastUsedDate;

                // The SET clause is built in two halves. This branch supplies the lastused part,
                // and the shared tail added below supplies lastupdated and the WHERE.
                query = "UPDATE icomponent SET icomponent_lastused = @lastused ";
                param.Add(new SqlParameter("@lastused", SqlDbType.DateTime) { Value = updatedDate });
            }
            else
            {
                query = "UPDATE icomponent SET icomponent_lastused = NULL ";
            }
            // The leading comma joins this onto either branch, for example "UPDATE icomponent SET
            // icomponent_lastused = NULL ,icomponent_lastupdated = GETDATE() WHERE ...".
            query += ",icomponent_lastupdated = GETDATE() WHERE icomponent_id = @componentid;";


            ExecuteNonQuery(query, param);
        }

        /// <summary>
        /// Regular update of a component is supplied with a complete object so we can
        /// update just all values at once.
        /// </summary>
        /// <param name="component"></param>
        public void ComponentUpdateFull(Component component)
        {
            SqlConnection? conn = CreateOpenConnection();

            try
            {
                // Writes the life, usage, location, status and stock columns together with a flag
                // raised in icomponent_updated. Compared with ComponentUpdate, it does not write
                // ipart_id, team_id, UIIL notes, specification or lastupissue, so which method a
                // caller picks decides which columns persist.
                using (var cmd = new SqlCommand("UPDATE icomponent SET " +
                                                "icomponent_parent_id		= @parentid, " +
                                                "icomponent_lifecode			= @lifecode, " +
                                                "ilocation_id				= @locationid, " +
                                                "icomponent_distance_run		= @distancerun, " +
                                                "icomponent_life_new			= @lifenew, " +
                                                "icomponent_life_weighted_limit = @lifeweightedlimit, " +
                                                "icomponent_life_weighted	= @lifeweightedrun, " +
                                                "icomponent_life_test_new	= @lifetestnew, " +
                                                "icomponent_duration_race_new = @duration1new, " +
                                                "icomponent_duration_test_new = @duration2new, " +
                                                "icomponent_duration_run		= @duration1run, " +
                                                "icomponent_duration2_run	= @duration2run, " +
                                                "icomponent_cycles_run		= @cycles, " +
                                                "icomponent_startcount		= @starts, " +
                                                "icomponent_accident			= @accident, " +
                                                " icomponent_batch_number		= @batchnumber, " +
                                                "icomponent_issue_number		= @issuenumber, " +
                                                "icomponent_onorder			= @onorder, " +
                                                "ipurchaseorder_id			= @purchaseorderid, " +
                                                "icomponent_count			= @count, " +
                                                "icomponent_status			= @status, " +
                                                "icomponent_updated			= 1, " +
                                                "icomponent_lifecode_temporary = @temporarylifecode, " +
                                                "icomponent_expires			= @expirydate, " +
                                                "ifactor_id					= @factorid, " +
                                                "icomponent_weight			= @weight, " +
                                                "icomponent_cost				= @cost, " +
                                                "icomponent_barcode			= @barcode, " +
                                                "icomponent_notes			= @notes, " +
                                                "owner_department_id			= @owner_department_id, " +
                                                "lock_department_id			= @lock_department_id, " +
                                                "hide_department_id			= @hide_department_id, " +
                                                "icomponent_lastupdated		= GETDATE() " +
                                                "WHERE icomponent_id = @componentid", conn, _transaction))
                {

                    // As in ComponentUpdate, Trim is called on LifeCode, BatchNumber, IssueNumber,
                    // Barcode and FreeNotes, so these must not be null.
                    SetNullableParameter(cmd, "@parentid", component.ParentId);
                    cmd.Parameters.AddWithValue("@lifecode", PrepareSqlStringParameter(component.LifeCode.Trim(), 64));
                    cmd.Parameters.AddWithValue("@locationid", component.LocationId);
                    // LifeLimit1New is written to icomponent_life_new and LifeLimit2New to
                    // icomponent_life_test_new; Duration1New and Duration2New map to the race and
                    // test duration columns.
                    cmd.Parameters.AddWithValue("@lifenew", component.LifeLimit1New);
                    cmd.Parameters.AddWithValue("@distancerun", component.DistanceRun);
                    cmd.Parameters.AddWithValue("@lifeweightedlimit", component.LifeWeightedLimit);
                    cmd.Parameters.AddWithValue("@lifeweightedrun", component.WeightedDistanceRun);
                    cmd.Parameters.AddWithValue("@lifetestnew", component.LifeLimit2New);
                    cmd.Parameters.AddWithValue("@duration1new", component.Duration1New);
                    cmd.Parameters.AddWithValue("@duration1run", component.Duration1Run);
                    cmd.Parameters.AddWithValue("@duration2new", component.Duration2New);
                    cmd.Parameters.AddWithValue("@duration2run", component.Duration2Run);
                    cmd.Parameters.AddWithValue("@cycles", component.Cycles);
                    cmd.Parameters.AddWithValue("@starts", component.StartCount);
                    // Accident, OnOrder and TemporaryLifeCode are stored as 1 or 0.
                    cmd.Parameters.AddWithValue("@accident", (component.Accident) ? 1 : 0);
                    cmd.Parameters.AddWithValue("@batchnumber", PrepareSqlStringParameter(component.BatchNumber.Trim(), 128));
                    cmd.Parameters.AddWithValue("@issuenumber", PrepareSqlStringParameter(component.IssueNumber.Trim(), 128));
                    cmd.Parameters.AddWithValue("@onorder", (component.OnOrder) ? 1 : 0);
                    SetNullableParameter(cmd, "@purchaseorderid", component.PurchaseOrderId);
                    cmd.Parameters.AddWithValue("@count", component.Count);
                    cmd.Parameters.AddWithValue("@status", component.Status);
                    cmd.Parameters.AddWithValue("@temporarylifecode", (component.TemporaryLifeCode) ? 1 : 0);
                    cmd.Parameters.AddWithValue("@componentid", component.Id);
                    SetNullableParameter(cmd, "@expirydate", component.ExpiryDate);
                    SetNullableParameter(cmd, "@factorid", component.FactorId);
                    cmd.Parameters.AddWithValue("@barcode", PrepareSqlStringParameter(component.Barcode.Trim(), 255));
                    cmd.Parameters.AddWithValue("@weight", component.Weight);
                    cmd.Parameters.AddWithValue("@cost", component.Cost);
                    cmd.Parameters.AddWithValue("@notes", PrepareSqlStringParameter(component.FreeNotes.Trim(), 512));
                    cmd.Parameters.AddWithValue("@owner_department_id", component.OwnerDepartmentId);
                    cmd.Parameters.AddWithValue("@lock_department_id", component.LockDepartmentId);
                    cmd.Parameters.AddWithValue("@hide_department_id", component.SealDepartmentId);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                HandleSqlError(e);
            }
            finally
            {
                CloseConnection(conn);
            }
        }

        /// <summary>
        /// Sets a new life code and clears the temporary flag in the same statement, so a code
        /// written here is always recorded as permanent. The update is also flagged in
        /// icomponent_updated.
        /// </summary>
        public void ComponentUpdateLifeCode(int componentId, string lifeCode)
        {
            string query = "UPDATE icomponent SET icomponent_lifecode = @lifecode, icomponent_lifecode_temporary = 0, icomponent_updated = 1, icomponent_lastupdated = GETDATE() WHERE icomponent_id = @componentid";
            // The parameter is typed NVarChar with size 64. The value is trimmed first, so a null
            // lifeCode throws before any SQL runs.
            SqlParameter[] parameters = {
                new SqlParameter("@lifecode", SqlDbType.NVarChar, 64) { Value = lifeCode.Trim() },
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId }
            };

            // Execute query
            ExecuteNonQuery(query, parameters);
        }


        /// <summary>
        /// Changes only the accident flag, stored as 1 or 0, and marks the row as updated.
        /// </summary>
        public void ComponentUpdateAccident(int componentId, bool accident)
        {

            string query = "UPDATE icomponent SET icomponent_accident = @accident, icomponent_updated = 1, icomponent_lastupdated = GETDATE() WHERE icomponent_id = @componentid";
            SqlParameter[] parameters = {
                new SqlParameter("@accident", SqlDbType.Int) { Value = accident ? 1 : 0 },
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId }
            };

            // Execute query
            ExecuteNonQuery(query, parameters);
        }

        /// <summary>
        /// Overwrites the start count with the given value rather than adding to it, and marks the
        /// row as updated.
        /// </summary>
        public void ComponentUpdateStarts(int componentId, int starts)
        {

            string query = "UPDATE icomponent SET icomponent_startcount = @startcount, icomponent_updated = 1, icomponent_lastupdated = GETDATE() WHERE icomponent_id = @componentid";
            SqlParameter[] parameters = {
                new SqlParameter("@startcount", SqlDbType.Int) { Value = starts },
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId }
            };

            // Execute query
            ExecuteNonQuery(query, parameters);
        }

        /// <summary>
        /// Changes a component's status through a stored procedure and records the change in the
        /// chassis history. An unknown status id makes the method return without writing anything.
        /// </summary>
        public void ComponentUpdateStatus(int componentId, int status, string note, bool allChildren)
        {
            var statusObj = ComponentStatus.Get(status);
            if (statusObj == null)
            {
                return;
            }

            // The history entry's description includes the status name, for example "Component
            // Status Changed to " followed by the name that ComponentStatus.Get returned.
            var history = new ChassisHistory
            {
                Description = "Component Status Changed to " + statusObj.Name
            };
            // The history row is added before the connection opens, outside the try, so its id and
            // user can be passed to the procedure. If the procedure later fails, this method does
            // not remove that row.
            var historyId = history.Add();

            SqlConnection? conn = CreateOpenConnection();
            try
            {
                // The allChildren flag is passed to the procedure as @all, 1 or 0; the shown code
                // does not itself walk any children.
                var command = new SqlCommand("usp_component_updatestatus_574", conn, _transaction)
                {
                    CommandType = CommandType.StoredProcedure,
                    Parameters =
                    {
                        new SqlParameter("@user_id", history.UserId),
                        new SqlParameter("@component_id", componentId),
                        new SqlParameter("@history_id", historyId),
                        new SqlParameter("@status", status),
                        new SqlParameter("@note", note ?? ""),
                        new SqlParameter("@all", allChildren ? 1 : 0),
                    }
                };
                command.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                HandleSqlError(e);
            }
            finally
            {
                CloseConnection(conn);
            }
        }

        /// <summary>
        /// Sets the team on one component, or with updateAll on that component and every component
        /// below it in the parent tree.
        /// </summary>
        public void ComponentSetTeam(int componentId, int teamId, bool updateAll)
        {
            string query;
            if (updateAll)
            {
                // The recursive CTE starts from the given component at Level 0 and repeatedly adds
                // rows whose parent is already in Nodes. For A parent of B, and B parent of C,
                // Nodes holds A(0), B(1) and C(2), and all three are updated. Level is computed
                // but not used by the UPDATE. SQL Server's default recursion limit of 100 applies
                // to the depth of the tree.
                query = "WITH Nodes(" +
                    "[icomponent_id], " +
                    "[icomponent_parent_id], " +
                    "[Level]" +
                ") AS( " +
                    "SELECT " +
                        "C.[icomponent_id], " +
                        "C.[icomponent_parent_id], " +
                        "0 AS[Level] " +
                    "FROM " +
                        "[dbo].[icomponent] C " +
                    "WHERE " +
                        " C.[icomponent_id] = @componentid " +
                    "UNION ALL " +
                    "SELECT " +
                        "C.[icomponent_id], " +
                        "C.[icomponent_parent_id], " +
                        "N.[Level] + 1 " +
                    "FROM " +
                        "[dbo].[icomponent] C " +
                    "INNER JOIN " +
                        "Nodes N ON N.[icomponent_id] = C.[icomponent_parent_id] " +
                ")" +
                "UPDATE icomponent SET team_id = @teamid,  icomponent_lastupdated = GETDATE() FROM icomponent C JOIN Nodes N on N.icomponent_id = C.icomponent_id";
            }
            else
            {
                // Without updateAll, only the one row changes and its children keep their team.
                query = "UPDATE icomponent SET team_id = @teamid, icomponent_lastupdated = GETDATE() WHERE icomponent_id = @componentid;";
            }
            // teamId goes through CreateNullableParameter while componentId is passed as a plain
            // Int; the same parameter array serves both query forms.
            SqlParameter[] parameters =
            {
                CALDARIO.DataAccess.DataAccessBase.CreateNullableParameter("@teamid", SqlDbType.Int, teamId),
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId },
            };

            // Execute query
            ExecuteNonQuery(query, parameters);
        }

        /// <summary>
        /// Sets the team on every component whose ilocation_id matches. The filter does not look at
        /// icomponent_deleted, so soft-deleted rows at that location are matched as well.
        /// </summary>
        public void ComponentSetTeam(int locationId, int teamId)
        {
            string query = "UPDATE icomponent SET " +
                            " team_id				= @teamid," +
                            " icomponent_lastupdated = GETDATE()" +
                            " WHERE ilocation_id		= @locationid;";
            SqlParameter[] parameters =
            {
                CALDARIO.DataAccess.DataAccessBase.CreateNullableParameter("@teamid", SqlDbType.Int, teamId),
                new SqlParameter("@locationid", SqlDbType.Int) { Value = locationId },
            };

            // Execute query
            ExecuteNonQuery(query, parameters);
        }

        /// <summary>
        /// Stores the current direction and, for any direction other than Return, also recomputes
        /// icomponent_direction_locked.
        /// </summary>
        public void ComponentSetDirection(int componentId, Component.Direction currentDirection)
        {
            string query = "UPDATE [icomponent] SET [icomponent_current_direction] = @direction, icomponent_lastupdated = GETDATE() ";
            if (currentDirection != Component.Direction.Return)
            {
                // The CASE reads the row's values from before this UPDATE, since SQL Server
                // evaluates all SET expressions against the old row. A row whose old direction was
                // 0, or which was already locked, becomes unlocked (0); any other row becomes
                // locked (1). So repeated non-Return calls on a row whose old direction is nonzero
                // alternate the lock: 0 to 1, then 1 to 0.
                query += ",[icomponent_direction_locked] =  " +
                    " (CASE " +
                        "WHEN [icomponent_current_direction] = 0  OR [icomponent_direction_locked] = 1  THEN 0 " +
                        "ELSE 1 " +
                    "END) ";
            }
            // There is no leading comma here, so the fragments rely on the preceding parts ending
            // in a space.
            query += "WHERE icomponent_id = @componentid;";
            SqlParameter[] parameters =
            {
                new SqlParameter("@direction", SqlDbType.Int) { Value = currentDirection },
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId },
            };

            // Execute query
            ExecuteNonQuery(query, parameters);
        }


        /// <summary>
        /// Fetch the details of a specific component based on the unique id
        /// </summary>
        /// <param name="componentId">Unique id</param>
        /// <returns>Component object of component with specified unique id or null of cannot find</returns>
        public Component? ComponentGetDetails(int componentId, bool includeDeleted)
        {
            // Selects the component together with all of its part and location columns. The LEFT
            // JOINs keep a component row even when it has no part or location.
            string query = "SELECT icomponent.* " +
                           ",ipart.* " +
                           ",ilocation.* " +
                           "FROM icomponent " +
                           " LEFT JOIN ipart ON icomponent.ipart_id = ipart.ipart_id " +
                           " LEFT JOIN ilocation ON icomponent.ilocation_id = ilocation.ilocation_id " +
                           " WHERE icomponent.icomponent_id = @componentid ";

            // Without the filter, a soft-deleted component, one with icomponent_deleted set, is
            // returned like any other.
            if (!includeDeleted)
            {
                query += "AND icomponent_deleted IS NULL;";
            }

            SqlParameter[] parameters = {
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId }
            };

            // Execute query
            var row = GetRow(query, parameters);

            // Analyse results
            if (row != null)
            {
                // FromData is called here with five explicit nulls, while the find methods below
                // use its single-argument form.
                return Component.FromData(row, null, null, null, null, null);
            }

            return null;
        }

        /// <summary>
        /// a lightweight version of Update for specific life updates
        /// </summary>
        /// <param name="component"></param>
        public void ComponentUpdateLife(Component component)
        {
            // Writes only the life and duration counters, the expiry date and the updated flag, so
            // it can be called after usage is recorded without touching the other columns.
            string query = "UPDATE icomponent SET " +
                                "icomponent_distance_run = @distancerun," +
                                "icomponent_life_new	= @lifenew," +
                                "icomponent_life_weighted = @lifeweightedrun," +
                                "icomponent_life_test_new = @lifetestnew," +
                                "icomponent_life_weighted_limit = @lifeweightedlimit," +
                                "icomponent_duration_race_new = @duration1new," +
                                "icomponent_duration_test_new = @duration2new," +
                                "icomponent_duration_run	= @duration1run," +
                                "icomponent_duration2_run = @duration2run, " +
                                "icomponent_updated = 1," +
                                "icomponent_expires = @expirydate," +
                                "icomponent_lastupdated = GETDATE() " +
                           "WHERE icomponent_id	= @componentid"; ;

            // The distances and limits are sent as SqlDbType.Real, a 32-bit float, so any
            // fractional precision beyond single precision is lost in the database. Durations are
            // sent as Int.
            SqlParameter[] parameters = {
                new SqlParameter("@distancerun", SqlDbType.Real) { Value = component.DistanceRun },
                new SqlParameter("@lifenew", SqlDbType.Real) { Value = component.LifeLimit1New },
                new SqlParameter("@lifeweightedrun", SqlDbType.Real) { Value = component.WeightedDistanceRun },
                new SqlParameter("@lifetestnew", SqlDbType.Real) { Value = component.LifeLimit2New },
                new SqlParameter("@duration1new", SqlDbType.Int) { Value = component.Duration1New },
                new SqlParameter("@duration1run", SqlDbType.Int) { Value = component.Duration1Run },
                new SqlParameter("@duration2new", SqlDbType.Int) { Value = component.Duration2New },
                new SqlParameter("@duration2run", SqlDbType.Int) { Value = component.Duration2Run },
                new SqlParameter("@lifeweightedlimit", SqlDbType.Real) { Value = component.LifeWeightedLimit },
                new SqlParameter("@componentid", SqlDbType.Int) { Value = component.Id },
                new SqlParameter("@expirydate", SqlDbType.DateTime) {
                    Value = (component.ExpiryDate == DateTime.MinValue) ? DBNull.Value : component.ExpiryDate,
                    IsNullable = true
                }
            };

            ExecuteNonQuery(query, parameters);
        }


        // Soft deletes the given component; a null component hard deletes all components
        public void ComponentDelete(Component? component)
        {
            // DatabaseBeginTransaction reports through isNewTransaction whether it started the
            // transaction. Commit and rollback happen here only in that case, leaving an outer
            // transaction to its owner.
            SqlConnection conn = DatabaseBeginTransaction(out bool isNewTransaction);
            try
            {
                // A null component selects the delete-everything path, so passing null by accident
                // empties the component tables.
                if (component == null)
                {
                    ComponentHardDeleteAll(conn);
                }
                else
                {
                    ComponentSoftDelete(conn, component);
                }

                if (isNewTransaction)
                {
                    DatabaseCommitTransaction();
                }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // A failure during rollback is swallowed so that HandleSqlError still receives the
                // original SqlException. Exceptions other than SqlException are not caught here.
                try
                {
                    if (isNewTransaction)
                    {
                        DatabaseRollbackTransaction();
                    }
                }
                catch (Exception)
                {
                }
                HandleSqlError(e);
            }
        }


        /// <summary>
        /// Empties every component-related table and then icomponent, all in one batch. Rows that
        /// refer to components are removed before the components themselves. Documents and notes
        /// are removed only for type 1; other types are kept. Event allocation rows are removed
        /// where a component is allocated, as ComponentSoftDelete does for one component.
        /// </summary>
        private void ComponentHardDeleteAll(SqlConnection conn)
        {
            // The statements are joined into one batch and run as one command under the
            // transaction that ComponentDelete set up.
            var sb = new System.Text.StringBuilder();
            sb.Append("DELETE FROM faultcomponent;");
            sb.Append("DELETE FROM ieventallocationcomponent WHERE icomponent_allocated_id IS NOT NULL; ");
            sb.Append("DELETE FROM icalibrationvalue; ");
            sb.Append("DELETE FROM icalibrationlimit; ");
            sb.Append("DELETE FROM icomponentextensionvalue; ");
            sb.Append("DELETE FROM ichassistemplatecomponent; ");
            sb.Append("DELETE FROM iservicesheetanswer; ");
            sb.Append("DELETE FROM iservicesheetcompleted; ");
            sb.Append("DELETE FROM icomponenthistory; ");
            sb.Append("DELETE FROM wheelhistory; ");
            // The type filter on idocument and inote keeps rows of other types when this batch
            // runs.
            sb.Append("DELETE FROM idocument WHERE idocument_type = 1; ");
            sb.Append("DELETE FROM inote WHERE inote_type = 1; ");
            sb.Append("DELETE FROM icheckvalues; ");
            // icomponent is cleared last, after the tables that hold component ids.
            sb.Append("DELETE FROM icomponent;");
            using (var cmd = new SqlCommand(sb.ToString(), conn, _transaction))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Removes the component's fault, chassis-template and event-allocation links, then marks
        /// the row deleted instead of removing it. Its location is cleared and the deletion time
        /// and user are stored.
        /// </summary>
        private void ComponentSoftDelete(SqlConnection conn, Component component)
        {
            var sb = new System.Text.StringBuilder();
            // The integer id is formatted straight into each statement, so only @parentid and
            // @deletedby are real parameters.
            sb.Append(string.Format("DELETE FROM faultcomponent WHERE icomponent_id = {0};", component.Id));
            sb.Append(string.Format("DELETE FROM ichassistemplatecomponent WHERE icomponent_id = {0};", component.Id));

            sb.Append(string.Format("DELETE FROM ieventallocationcomponent WHERE icomponent_allocated_id = {0};", component.Id));

            // The parent column is set again from component.ParentId, so the deleted row keeps the
            // parent held in the object at the moment of deletion, not necessarily the stored one.
            sb.Append("UPDATE icomponent SET " +
                        " ilocation_id = NULL, " +
                        " icomponent_parent_id = @parentid, " +
                        " icomponent_deleted = GETDATE(), " +
                        " icomponent_deletedby = @deletedby " +
                        " WHERE icomponent_id = " + component.Id.ToString());

            // All four statements run in one command on the shared transaction, so if the
            // transaction is rolled back the link deletions and the soft delete are undone
            // together.
            using (var cmd = new SqlCommand(sb.ToString(), conn, _transaction))
            {
                SetNullableParameter(cmd, "@parentid", component.ParentId);
                // When no user is logged in, the deletion is recorded as "Unknown".
                cmd.Parameters.AddWithValue("@deletedby", GlobalSettings.Instance.LoggedInUser?.Login ?? "Unknown");
                cmd.ExecuteNonQuery();
            }
            // After the SQL succeeds, the deletion is also passed to RecordDetachedAction with the
            // component id.
            if (component != null)
                RecordDetachedAction(DetachedUpdate.TABLE.component, component.Id, DetachedUpdate.ACTION.delete);
        }


        /// <summary>
        /// Fetch component based on the partnumber and lifecode
        /// </summary>
        /// <param name="partnumber"></param>
        /// <param name="lifeCode"></param>
        /// <returns></returns>
        public Component? ComponentFind(string partnumber, string lifeCode)
        {
            // Matches on the part's number and the component's life code, skipping soft-deleted
            // rows. Because the WHERE tests ipart columns, a component with no part row can never
            // match even though the join is LEFT.
            string query = "SELECT icomponent.* " +
                            ",ipart.* " +
                            ",ilocation.* " +
                            "FROM icomponent " +
                            " LEFT JOIN ipart ON (icomponent.ipart_id = ipart.ipart_id) " +
                            " LEFT JOIN ilocation ON (icomponent.ilocation_id = ilocation.ilocation_id) " +
                            " WHERE icomponent.icomponent_deleted IS NULL " +
                            " AND ipart.ipart_number = @partnumber " +
                            " AND icomponent.icomponent_lifecode = @lifecode;";

            // The values are not trimmed here, unlike the barcode lookup, so surrounding spaces
            // must match the stored text exactly.
            SqlParameter[] parameters = {
                new SqlParameter("@partnumber", SqlDbType.VarChar, 255) { Value = partnumber },
                new SqlParameter("@lifecode", SqlDbType.VarChar, 128) { Value = lifeCode }
            };

            // The query has no ORDER BY, so if several rows match, nothing in the SQL fixes which
            // row GetRow receives first.
            var row = GetRow(query, parameters);
            if (row != null)
            {
                return Component.FromData(row);
            }

            return null;
        }

        /// <summary>
        /// Finds a component of a given part at a given location, limited to parts with ipart_type
        /// 2 and to rows that are not soft-deleted.
        /// </summary>
        public Component? GetSundry(int partId, int locationId)
        {
            // Testing ilocation.ilocation_id in the WHERE means a component with no location row
            // is never returned, even though the join is LEFT.
            string query = "SELECT icomponent.* " +
                            ",ipart.* " +
                            ",ilocation.* " +
                            "FROM icomponent " +
                            " LEFT JOIN ipart ON (icomponent.ipart_id = ipart.ipart_id) " +
                            " LEFT JOIN ilocation ON (icomponent.ilocation_id = ilocation.ilocation_id) " +
                            " WHERE icomponent.icomponent_deleted IS NULL " +
                            " AND ipart.ipart_type = 2 AND ipart.ipart_id = @partId AND ilocation.ilocation_id = @locationId;";

            SqlParameter[] parameters = {
                new SqlParameter("@partId", SqlDbType.Int) { Value = partId },
                new SqlParameter("@locationId", SqlDbType.Int) { Value = locationId }
            };

            var row = GetRow(query, parameters);
            if (row != null)
            {
                return Component.FromData(row);
            }

            return null;
        }

        /// <summary>
        /// Fetch component based on the manufacturer's partnumber and lifecode
        /// </summary>
        /// <param name="partnumber"></param>
        /// <param name="lifeCode"></param>
        /// <returns></returns>
        public Component? ComponentFindByMfrPartNumber(string partnumber, string lifeCode)
        {
            // Same as ComponentFind, but it matches the part's manufacturer number instead of its
            // own part number.
            string query = "SELECT icomponent.* " +
                           ",ipart.* " +
                           ",ilocation.* " +
                           "FROM icomponent " +
                           "LEFT JOIN ipart ON (icomponent.ipart_id = ipart.ipart_id) " +
                           "LEFT JOIN ilocation ON (icomponent.ilocation_id = ilocation.ilocation_id) " +
                           "WHERE icomponent.icomponent_deleted IS NULL " +
                             " AND ipart.ipart_manufacturer_number = @partnumber " +
                             " AND icomponent_lifecode = @lifecode;";

            // The lookup values are typed VarChar 255 and 128 and are passed untrimmed.
            SqlParameter[] parameters = {
                new SqlParameter("@partnumber", SqlDbType.VarChar, 255) { Value = partnumber },
                new SqlParameter("@lifecode", SqlDbType.VarChar, 128) { Value = lifeCode }
            };

            var row = GetRow(query, parameters);
            if (row != null)
            {
                return Component.FromData(row);
            }

            return null;
        }

        /// <summary>
        /// Fetch component based on the barcode
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public Component? ComponentFindByBarcode(string barcode)
        {
            // Looks up a non-deleted component by barcode alone, with no part or location filter.
            string query = "SELECT icomponent.* " +
                            ",ipart.* " +
                            ",ilocation.* " +
                            "FROM icomponent " +
                            " LEFT JOIN ipart ON (icomponent.ipart_id = ipart.ipart_id) " +
                            " LEFT JOIN ilocation ON (icomponent.ilocation_id = ilocation.ilocation_id)" +
                            " WHERE icomponent.icomponent_deleted IS NULL " +
                            " AND icomponent_barcode = @barcode;";

            SqlParameter[] parameters =
            {
                new SqlParameter("@barcode", SqlDbType.VarChar, 255) { Value = barcode.Trim() },
            };

            // A null row means no live component has that barcode, and the method returns null.
            var row = GetRow(query, parameters);
            if (row != null)
            {
                return Component.FromData(row);
            }

            return null;
        }
    }
}
