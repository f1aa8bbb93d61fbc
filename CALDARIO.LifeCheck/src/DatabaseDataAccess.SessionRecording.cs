/*
 * Reads and writes the SQL Server records behind suppliers, supplier types, specification names
 * and values, component usage, wheel sets, accidents and teams. Single-row lookups, enumerations
 * and deletes go through the inherited TableItem helpers. Writes either call stored procedures
 * with typed SqlParameters or build SQL text into the shared _sql field, which is set right before
 * each parameterless ExecuteNonQuery, PopulateTable or ExecuteScalar call that follows it. Many
 * adds, updates and deletes call RecordDetachedAction after the write, with a table, an id and an
 * action. The session and wheel-set methods run several statements in one transaction: a
 * SqlException rolls it back and is rethrown, and anything else is committed at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Drawing;

using CALDARIO.DataAccess;
using CALDARIO.Common;
using CALDARIO.Common.Logging;


namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        #region SUPPLIER related stuff

        /// <summary>
        /// Delete the supplier item from DB
        /// </summary>
        /// <param name="supplier"></param>
        public void SupplierDelete(Supplier supplier)
        {
            // Removes the row by primary key through the shared helper.
            TableItemDelete("isupplier", supplier.Id);
            // Runs only after TableItemDelete has returned. It logs a supplier delete under the
            // same id the row was deleted by.
            RecordDetachedAction(DetachedUpdate.TABLE.supplier, supplier.Id, DetachedUpdate.ACTION.delete);
        }


        /// <summary>
        /// get the details of a given suppier name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Supplier SupplierGet(String name)
        {
            // A null result means no row matched, so callers must check for null before using it.
            Supplier supplier = null;

            // Matches on the name column. If more than one row has this name, only the first row
            // the query returns is used.
            DataTable dt = TableItemGetDetailsByColumn("isupplier", "isupplier_name", name);
            if (dt.Rows.Count != 0)
            {
                supplier = new Supplier(dt.Rows[0]);
            }

            return supplier;
        }

        /// <summary>
        /// get the details of Supplier using id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Supplier SupplierGet(int id)
        {
            Supplier supplier = null;

            // Looks up by primary key, so at most one row is expected. An unknown id leaves
            // supplier null.
            DataTable dt = TableItemGetDetails("isupplier", id);
            if (dt.Rows.Count != 0)
            {
                supplier = new Supplier(dt.Rows[0]);
            }

            return supplier;
        }


        /// <summary>
        /// no of parts for a supplier
        /// </summary>
        /// <param name="supplierId"></param>
        /// <returns></returns>
        public int SupplierPartsCount(int supplierId)
        {
            // The int id is formatted straight into the text. COUNT with no GROUP BY always
            // returns one row, and that row is 0 when nothing matches, so the cast to int has a
            // value to unbox.
            _sql = String.Format("SELECT COUNT(ipart_id) FROM ipart WHERE isupplier_id = {0};", supplierId);
            return (int)ExecuteScalar(_sql);
        }

        /// <summary>
        /// Same pattern as SupplierPartsCount, run against purchase orders. The result is 0 for a
        /// supplier that has none.
        /// </summary>
        public int SupplierPurchaseOrderCount(int supplierId)
        {
            _sql = String.Format("SELECT COUNT(ipurchaseorder_id) FROM ipurchaseorder WHERE isupplier_id = {0}", supplierId);
            return (int)ExecuteScalar(_sql);
        }

        #endregion

        #region SPECIFICATION NAMES

        /// <summary>
        /// Hands the table name and its name column to TableItemEnumerate and converts the
        /// resulting DataTable with SpecificationNamesList.FromTable.
        /// </summary>
        public SpecificationNamesList EnumerateSpecificationNames()
        {
            return SpecificationNamesList.FromTable(TableItemEnumerate("ispecificationnames", "ispecificationnames_name"));
        }

        /// <summary>
        /// Add a new specification name to the database skema and return the id of
        /// the new specifocation name
        /// </summary>
        /// <param name="specificationName"></param>
        /// <returns></returns>
        public int SpecificationNamesAdd(SpecificationNames specificationName)
        {
            // Stays 0 if a SqlException is handed to HandleSqlError and not rethrown. That 0 is
            // then both recorded and returned.
            int nReturnID = 0;
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // @name is an input capped at 255 characters. @nReturnId is an output
                    // parameter that the procedure fills with the new row's id.
                    SqlParameter[] sqlParams = new SqlParameter[2];
                    sqlParams[0] = new SqlParameter("@name", SqlDbType.VarChar, 255);
                    sqlParams[0].Value = specificationName.Name;
                    sqlParams[1] = new SqlParameter("@nReturnId", SqlDbType.Int);
                    sqlParams[1].Direction = ParameterDirection.Output;
                    SqlCommand cmd = new SqlCommand("[usp_SpecificationNames_add]", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(sqlParams);
                    cmd.ExecuteNonQuery();
                    // Read only after ExecuteNonQuery has finished. If the procedure leaves the
                    // output as DBNull, this unboxing cast throws InvalidCastException, which the
                    // SqlException catch does not handle.
                    nReturnID = (int)sqlParams[1].Value;
                }
                catch (SqlException se)
                {
                    HandleSqlError(se);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Runs outside the connection block. The detached add is logged with whatever id came
            // back, 0 included.
            RecordDetachedAction(DetachedUpdate.TABLE.specificationame, nReturnID, DetachedUpdate.ACTION.add);

            return nReturnID;
        }

        /// <summary>
        /// update a specification name
        /// </summary>
        /// <param name="specificationName"></param>
        /// <returns></returns>
        public int SpecificationNamesUpdate(SpecificationNames specificationName)
        {
            // Sends the ID and the new name to the update procedure. The method always returns 0,
            // whatever the outcome.
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    SqlParameter[] sqlParams = new SqlParameter[2];
                    sqlParams[0] = new SqlParameter("@id", SqlDbType.Int);
                    sqlParams[0].Value = specificationName.ID;
                    sqlParams[1] = new SqlParameter("@name", SqlDbType.VarChar, 255);
                    sqlParams[1].Value = specificationName.Name;
                    // Stored procedure mode makes the two SqlParameters bind by name to the
                    // procedure's arguments.
                    SqlCommand cmd = new SqlCommand("usp_SpecificationNames_update", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(sqlParams);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException se)
                {
                    HandleSqlError(se);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Logs a modify for the same ID that was passed to the procedure, after the connection
            // has been released.
            RecordDetachedAction(DetachedUpdate.TABLE.specificationame, specificationName.ID, DetachedUpdate.ACTION.modify);

            return 0;
        }

        /// <summary>
        /// delete a specification name
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int SpecificationNamesDelete(SpecificationNames item)
        {
            // Deletes by primary key only. Unlike SpecificationNamesAdd and
            // SpecificationNamesUpdate, no detached action is recorded here.
            TableItemDelete("ispecificationnames", item.ID);
            return 0;
        }

        /// <summary>
        /// clears all the values of spec values associated to this spec names
        /// </summary>
        /// <param name="specificationId"></param>
        /// <returns></returns>
        public int SpecificationClearAllValues(int specificationId)
        {
            // An id of 0 skips the database entirely, and the method still returns 0.
            if (specificationId != 0)
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    try
                    {
                        SqlParameter[] sqlParams = new SqlParameter[1];
                        sqlParams[0] = new SqlParameter("@specification_id", SqlDbType.Int);
                        sqlParams[0].Value = specificationId;
                        // The procedure gets only the specification id. Which value rows it clears
                        // is decided inside the procedure.
                        SqlCommand cmd = new SqlCommand("usp_specification_clearallvalues", conn);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddRange(sqlParams);
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException se)
                    {
                        HandleSqlError(se);
                    }
                    finally
                    {
                        conn.Dispose();
                        conn.Close();
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// get the details of a specification names id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SpecificationNames SpecificationNamesGetDetails(int id)
        {
            SpecificationNames specificationNames = null;

            // Returns null when the id has no row; otherwise the first row is wrapped in
            // SpecificationNames.
            DataTable dt = TableItemGetDetails("ispecificationnames", id);
            if (dt.Rows.Count != 0)
            {
                specificationNames = new SpecificationNames(dt.Rows[0]);
            }
            return specificationNames;
        }




        #endregion



        #region SPECIFICATION values

        /// <summary>
        /// get the table for all the part values
        /// </summary>
        /// <param name="specification_id"></param>
        /// <returns></returns>

        public SpecificationValuesList EnumerateSpecificationValues(int specification_id)
        {
            // Starts as an empty table. If the procedure fails and HandleSqlError returns,
            // FromTable still gets a valid, empty table.
            DataTable dv = new DataTable();
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    SqlParameter[] sqlParams = new SqlParameter[1];
                    sqlParams[0] = new SqlParameter("@specification_id", SqlDbType.Int);
                    sqlParams[0].Value = specification_id;
                    SqlCommand cmd = new SqlCommand("usp_SpecificationValues_enumerate", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(sqlParams);
                    // The connection is already open, so Fill uses it as it is.
                    SqlDataAdapter sda = new SqlDataAdapter(cmd); /* Create the command and data adapter */
                    sda.Fill(dv);
                }
                catch (SqlException se)
                {
                    HandleSqlError(se);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // The specification id is passed through with the rows, so the list knows which
            // specification it belongs to.
            return SpecificationValuesList.FromTable(dv, specification_id);
        }

        /// <summary>
        /// add a new specification value
        /// </summary>
        /// <param name="SpecificationValue"></param>
        /// <returns></returns>

        public int SpecificationValuesAdd(SpecificationValues SpecificationValue)
        {
            // Same flow as SpecificationNamesAdd: 0 unless the procedure succeeds and sets the
            // output id.
            int nReturnID = 0;
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    // Three inputs and one output. Quantity is sent as SqlDbType.Real, which is
                    // single precision, matching the float-style value.
                    SqlParameter[] sqlParams = new SqlParameter[4];
                    sqlParams[0] = new SqlParameter("@specificationname_id", SqlDbType.Int);
                    sqlParams[0].Value = SpecificationValue.SpecificationNameID;
                    sqlParams[1] = new SqlParameter("@part_id", SqlDbType.Int);
                    sqlParams[1].Value = SpecificationValue.PartID;
                    sqlParams[2] = new SqlParameter("@quantity", SqlDbType.Real);
                    sqlParams[2].Value = SpecificationValue.Quantity;
                    sqlParams[3] = new SqlParameter("@nReturnId", SqlDbType.Int);
                    sqlParams[3].Direction = ParameterDirection.Output;
                    SqlCommand cmd = new SqlCommand("[usp_SpecificationValues_add]", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(sqlParams);
                    cmd.ExecuteNonQuery();
                    // The fourth parameter is the output. It holds the new id only after the
                    // procedure has run.
                    nReturnID = (int)sqlParams[3].Value;
                }
                catch (SqlException se)
                {
                    HandleSqlError(se);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Logged as a specification value add, keyed by the returned id.
            RecordDetachedAction(DetachedUpdate.TABLE.specificationvalue, nReturnID, DetachedUpdate.ACTION.add);

            return nReturnID;
        }

        /// <summary>
        /// Rewrites the name id, part id and quantity of the row with the given ID through a stored
        /// procedure, then logs a modify. It always returns 0.
        /// </summary>
        public int SpecificationValuesUpdate(SpecificationValues SpecificationValue)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    SqlParameter[] sqlParams = new SqlParameter[4];
                    sqlParams[0] = new SqlParameter("@id", SqlDbType.Int);
                    sqlParams[0].Value = SpecificationValue.ID;
                    sqlParams[1] = new SqlParameter("@specificationname_Id", SqlDbType.Int);
                    sqlParams[1].Value = SpecificationValue.SpecificationNameID;
                    sqlParams[2] = new SqlParameter("@part_id", SqlDbType.Int);
                    sqlParams[2].Value = SpecificationValue.PartID;
                    sqlParams[3] = new SqlParameter("@quantity", SqlDbType.Real);
                    sqlParams[3].Value = SpecificationValue.Quantity;
                    SqlCommand cmd = new SqlCommand("usp_SpecificationValues_update", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(sqlParams);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException se)
                {
                    HandleSqlError(se);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            // Uses the caller's ID rather than anything the procedure returns, because the update
            // procedure has no output parameter.
            RecordDetachedAction(DetachedUpdate.TABLE.specificationvalue, SpecificationValue.ID, DetachedUpdate.ACTION.modify);

            return 0;
        }

        /// <summary>
        /// delete which an item
        /// </summary>

        public int SpecificationValuesDelete(SpecificationValues item)
        {
            // Deletes by primary key with no detached action, which mirrors
            // SpecificationNamesDelete.
            TableItemDelete("ispecificationvalues", item.ID);
            return 0;
        }
        /// <summary>
        /// get a row for the specified id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SpecificationValues SpecificationValuesGetDetails(int id)
        {
            SpecificationValues specificationValues = null;

            // Lookup by primary key. The result stays null when the id has no row.
            DataTable dt = TableItemGetDetails("ispecificationvalues", id);
            if (dt.Rows.Count != 0)
            {
                specificationValues = new SpecificationValues(dt.Rows[0]);
            }
            return specificationValues;
        }
        
        #endregion



        #region SESSION related stuff

        /// <summary>
        /// add the usage of a session to the components of the chassis and their checks
        /// </summary>
        /// <param name="chassisHistory"></param>
        /// <param name="checks"></param>
        /// <param name="factors"></param>
        public void RecordSession(ChassisHistory chassisHistory, CheckNameList checks, Dictionary<int, float> factors)
        {
            // Applies one chassis session to every component at the chassis location and writes a
            // history row for each one. It then raises the check counters of the given checks.
            // Everything happens on one connection and one transaction.
            using (SqlConnection conn = CreateOpenConnection())
            {
                // Every command below is given this transaction. Nothing is visible to other
                // sessions until the Commit at the end.
                SqlTransaction trans = conn.BeginTransaction();

                try
                {
                    // One pass per factor entry. Key 0 selects components whose ifactor_id is
                    // NULL. Components whose factor is not a key in the dictionary are left
                    // untouched.
                    foreach (KeyValuePair<int, float> pair in factors)
                    {
                        int factorId = pair.Key;
                        float factorValue = pair.Value;
                        // Only life_weighted gets the factored value. For example, Distance 100
                        // with factor 1.5 adds 150 to icomponent_life_weighted and 100 to
                        // icomponent_distance_run.
                        float weightedDistance = chassisHistory.Distance * factorValue;

                        // Update components of ChassisHistory location ------
                        _sql =
                            "UPDATE icomponent " +
                            "SET icomponent_distance_run = (icomponent_distance_run + @distance)," +
                            "icomponent_startcount = (icomponent_startcount + @starts)," +
                            "icomponent_duration_run = (icomponent_duration_run + @duration)," +
                            "icomponent_life_weighted = (icomponent_life_weighted + @weighted_distance)," +
                            "icomponent_lastused = @date," +
                            "icomponent_lastupdated = GETDATE()," +
                            "icomponent_updated = 1 " +
                            "WHERE " +
                             string.Format(" icomponent.ilocation_id = {0} ", chassisHistory.ChassisId) +
                            (factorId == 0 ?
                            " AND icomponent.ifactor_id is null" :
                            " AND icomponent.ifactor_id = " + factorId.ToString());

                        // Adds the raw distance, starts and duration, plus the weighted distance,
                        // to each component matching this location and factor. It also stamps
                        // lastused with the session date and sets the updated flag.
                        using (SqlCommand cmd = new SqlCommand(_sql, conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@distance", chassisHistory.Distance);
                            cmd.Parameters.AddWithValue("@starts", chassisHistory.Starts);
                            cmd.Parameters.AddWithValue("@duration", chassisHistory.Duration1);
                            cmd.Parameters.AddWithValue("@weighted_distance", weightedDistance);
                            cmd.Parameters.AddWithValue("@date", chassisHistory.Date);

                            cmd.ExecuteNonQuery();
                        }

                        // ---------------------------------------------------
                        // Add history entries for each affected component ---

                        _sql =
                            "INSERT INTO icomponenthistory " +
                                "(icomponent_id, icomponenthistory_parentcomponent_id, ichassishistory_id, " +
                                "ifactor_id, icomponenthistory_factor_value, icomponenthistory_created, " +
                                "icomponenthistory_comment) " +
                            "SELECT C.icomponent_id, C.icomponent_parent_id, @chassishistoryid, @factorid, " +
                                "@factorvalue, 1, MAX(CTP.ichassistemplatepart_comment) " +
                            "FROM icomponent C INNER JOIN ipart P ON P.ipart_id = C.ipart_id LEFT JOIN " +
                                "ichassistemplatecomponent CTC ON C.icomponent_id = CTC.icomponent_id LEFT JOIN " +
                                "ichassistemplatepart CTP ON CTP.ichassistemplatepart_id = CTC.ichassistemplatepart_id " +

                             string.Format("WHERE C.ilocation_id = {0} AND C.ifactor_id {1} ", chassisHistory.ChassisId,
                                           factorId == 0 ? " IS NULL" : " = @factorid") +

                            "GROUP BY C.icomponent_id, C.icomponent_parent_id;";

                        // Adds one icomponenthistory row per matching component, linked to this
                        // chassis history. The GROUP BY collapses a component that joins to
                        // several template parts into one row, and MAX chooses the comment. A
                        // component with no template part gets a NULL comment.
                        using (SqlCommand cmd = new SqlCommand(_sql, conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@chassishistoryid", chassisHistory.Id);
                            cmd.Parameters.AddWithValue("@factorvalue", factorValue);

                            // For key 0 the WHERE uses IS NULL and ignores @factorid. This
                            // parameter then only sets the inserted ifactor_id, and the helper
                            // decides how 0 is bound.
                            SetNullableParameter(cmd, "@factorid", factorId);

                            cmd.ExecuteNonQuery();
                        }
                    }

                    // ---------------------------------------------------
                    // Update the check usage data for each component of the checks passed

                    foreach (CheckName check in checks)
                    {
                        // For each check, adds the session distance to that check type's value
                        // rows for the location's components. It skips components that have a
                        // history entry from a chassis history named after the check and dated
                        // after this session, where icheckvalues_life_new is above 0.
                        using (SqlCommand cmd = new SqlCommand(
                              "UPDATE icheckvalues " +
                                " SET icheckvalues_distance_run = (icheckvalues_distance_run + @distance) " +

                                "WHERE ichecktype_id = @checkid " +
                                "AND icheckvalues.icomponent_id IN " +
                                "   (SELECT icomponent.icomponent_id FROM icomponent " +

                                string.Format("    WHERE icomponent.ilocation_id = {0} ", chassisHistory.ChassisId) +

                                "    AND icomponent.icomponent_id NOT IN " +
                                "      (SELECT icomponent.icomponent_id " +
                                "       FROM icomponent " +
                                "        INNER JOIN icomponenthistory ON icomponent.icomponent_id = icomponenthistory.icomponent_id " +
                                "       INNER JOIN ichassishistory ON icomponenthistory.ichassishistory_id = ichassishistory.ichassishistory_id " +
                                "       INNER JOIN icheckvalues ON icomponent.icomponent_id = icheckvalues.icomponent_id " +
                                "       WHERE icheckvalues_life_new > 0 AND icheckvalues.ichecktype_id = @checkid " +
                                "        AND ichassishistory.ichassishistory_description = @checkname " +
                                "        AND ichassishistory.ichassishistory_date > @date " +
                                     
                                string.Format("       AND icomponent.ilocation_id = {0} ", chassisHistory.ChassisId) +
                                      
                                "      ) " +
                                "   )"
                            , conn, trans))
                        {
                            // @date is the session date. It is the cut-off for the later chassis
                            // history entries that exclude a component.
                            cmd.Parameters.AddWithValue("@distance", chassisHistory.Distance);
                            cmd.Parameters.AddWithValue("@checkid", check.Id);
                            cmd.Parameters.AddWithValue("@checkname", check.Name);
                            cmd.Parameters.AddWithValue("@date", chassisHistory.Date);
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Second pass over the same checks, built the same way. It adds Duration1 to
                    // icheckvalues_duration_run, and the exclusion tests
                    // icheckvalues_duration_race_new instead of icheckvalues_life_new.
                    foreach (CheckName check in checks)
                    {
                        using (SqlCommand cmd = new SqlCommand(
                                  "UPDATE icheckvalues " +
                                    " SET icheckvalues_duration_run = (icheckvalues_duration_run + @duration_minutes) " +

		                            "WHERE ichecktype_id = @checkid " +
                                    "AND icheckvalues.icomponent_id IN " +
		                            "   (SELECT icomponent.icomponent_id FROM icomponent " +
                                    
                                     string.Format("    WHERE icomponent.ilocation_id = {0} ", chassisHistory.ChassisId) +
                                    
                                    "    AND icomponent.icomponent_id NOT IN " +
		                            "      (SELECT icomponent.icomponent_id " +
		                            "       FROM icomponent " +
                                    "        INNER JOIN icomponenthistory ON icomponent.icomponent_id = icomponenthistory.icomponent_id " +
                                    "       INNER JOIN ichassishistory ON icomponenthistory.ichassishistory_id = ichassishistory.ichassishistory_id " +
                                    "       INNER JOIN icheckvalues ON icomponent.icomponent_id = icheckvalues.icomponent_id " +
                                    "       WHERE icheckvalues_duration_race_new > 0 AND icheckvalues.ichecktype_id = @checkid " +
                                    "        AND ichassishistory.ichassishistory_description = @checkname " +
                                    "        AND ichassishistory.ichassishistory_date > @date " +
                                      
                                     string.Format("       AND icomponent.ilocation_id = {0} ", chassisHistory.ChassisId) +
                                      
                                    "      ) " +
                                    "   )"
                            , conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@duration_minutes", chassisHistory.Duration1);
                            cmd.Parameters.AddWithValue("@checkid", check.Id);
                            cmd.Parameters.AddWithValue("@checkname", check.Name);
                            cmd.Parameters.AddWithValue("@date", chassisHistory.Date);
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Reached only after every factor pass and both check loops have succeeded, so
                    // the whole session is applied together or not at all.
                    trans.Commit();
                }
                catch (SqlException se)
                {
                    // If the rollback itself fails, the original SqlException goes to
                    // HandleSqlError. In every case the bare throw then rethrows the original
                    // exception with its stack trace.
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception re)
                    {
                        HandleSqlError(se);
                    }
                    throw;
                }
            }
        }

        

        /// <summary>
        /// Undoes a wheel-set session. For each component in the set it deletes that session's
        /// wheelhistory rows and subtracts the session's distance and cycles. The given checks are
        /// then recalculated for each component before the commit.
        /// </summary>
        public void WheelSetRemoveSession(WheelHistory wheelHistory, CheckNameList checks)
        {
            // The set is the wheel component plus all its descendants, the same components whose
            // totals were raised when the session was added.
            ComponentList components = new ComponentList();
            // The wheel component itself comes first in the list, followed by every descendant.
            CALDARIO.LifeCheck.Component component = wheelHistory.Component;
            components.Add(component);
            foreach (var child in ComponentGetAllChildren(component.Id))
                components.Add(child);

            using (SqlConnection conn = CreateOpenConnection())
            {
                SqlTransaction trans = conn.BeginTransaction();

                try
                {
                    // Each component gets its own delete and update. Rows that were never written
                    // for a component, such as the wheel component's own wheelhistory row, just
                    // delete nothing.
                    foreach (CALDARIO.LifeCheck.Component comp in components)
                    {
                        _sql = string.Format(
                            "DELETE FROM wheelhistory WHERE ichassishistory_id = {0} AND icomponent_id = {1};",
                            wheelHistory.ChassisHistoryId, comp.Id);

                        // This delete runs on conn and trans, so a rollback undoes it.
                        using (SqlCommand delCmd = new SqlCommand(_sql, conn, trans))
                        {
                            delCmd.ExecuteNonQuery();
                        }

                        // Subtracts DistanceRun from life_weighted as well, matching
                        // WheelSetAddSession, which adds the unweighted distance to it.
                        _sql = "UPDATE icomponent SET icomponent_distance_run = (icomponent_distance_run - @distance), icomponent_cycles_run = (icomponent_cycles_run - @cycles), icomponent_life_weighted = (icomponent_life_weighted - @distance), icomponent_lastupdated = GETDATE() WHERE icomponent_id = @component_id;";
                        using (SqlCommand cmd = new SqlCommand(_sql, conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@distance", wheelHistory.DistanceRun);
                            cmd.Parameters.AddWithValue("@cycles", wheelHistory.Cycles);
                            cmd.Parameters.AddWithValue("@component_id", comp.Id);
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Runs every check against every component. For example, 2 checks and 5
                    // components make 10 Recalculate calls, all before the commit.
                    foreach (CheckName check in checks)
                    {
                        foreach (CALDARIO.LifeCheck.Component comp in components)
                        {
                            check.Recalculate(comp);
                        }
                    }

                    // Commits the deletes and subtractions together. On a SqlException, the catch
                    // rolls everything back.
                    trans.Commit();
                }
                catch (SqlException se)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception re)
                    {
                        HandleSqlError(se);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// Adds a wheel-set session to the wheel component and all its descendants in one
        /// transaction. It raises their totals, raises the check distances, and writes wheelhistory
        /// rows for the descendants.
        /// </summary>
        public void WheelSetAddSession(WheelHistory wheelHistory, CheckNameList checks)
        {
            // Collects the ids of every component below the wheel component. The wheel's own id is
            // appended on the next line.
            List<int> compIds = ComponentGetAllChildren(wheelHistory.Component.Id)
                .Select(c => c.Id)
                .ToList();
            compIds.Add(wheelHistory.Component.Id);   // the children listed are those below it

            compIds.Sort(); // ensure parent component is first in the list
            // Builds the comma list that is inlined into each IN clause. For example, ids 17, 12
            // and 15 become "12,15,17" after sorting. The values are ints, so the list holds only
            // digits and commas.
            string compId = string.Join<int>(",", compIds);

            using (SqlConnection conn = CreateOpenConnection())
            {
                SqlTransaction trans = conn.BeginTransaction();

                try
                {
                    // One statement updates the whole set. Distance goes into both distance_run
                    // and life_weighted with no factor, and COALESCE makes a NULL cycles_run start
                    // from 0.
                    _sql = "UPDATE icomponent " +
                            "SET icomponent_distance_run = (icomponent_distance_run + @distance)," +
                            "icomponent_life_weighted = (icomponent_life_weighted + @distance)," +
                            "icomponent_cycles_run = COALESCE(icomponent_cycles_run, 0) + @cycles," +
                            "icomponent_lastused = @date, icomponent_updated = 1, icomponent_lastupdated = GETDATE() " +
                            "WHERE icomponent_id IN (" + compId + ");";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn, trans))
                    {
                        cmd.Parameters.AddWithValue("@distance", wheelHistory.DistanceRun);
                        cmd.Parameters.AddWithValue("@cycles", wheelHistory.Cycles);
                        cmd.Parameters.AddWithValue("@date", wheelHistory.Date);
                        cmd.ExecuteNonQuery();
                    }

                    // One update per check, covering every component in the list for that check
                    // type.
                    foreach (CheckName check in checks)
                    {
                        _sql = "UPDATE icheckvalues " +
                               " SET icheckvalues_distance_run = (icheckvalues_distance_run + @distance) " +
                               "WHERE ichecktype_id = @check_id AND icheckvalues.icomponent_id IN (" + compId + "); ";
                        using (SqlCommand cmd = new SqlCommand(_sql, conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@distance", wheelHistory.DistanceRun);
                            cmd.Parameters.AddWithValue("@check_id", check.Id);
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Drops the wheel's ComponentId from the list so only descendants get
                    // wheelhistory rows. For example, "12,15,17" with ComponentId 12 becomes
                    // ",12,15,17", then ",15,17" after the Replace, then "15,17" after TrimStart.
                    compId = ("," + compId).Replace(string.Format(",{0},", wheelHistory.ComponentId), ",").TrimStart(',');
                    // When no ids are left, the insert is skipped.
                    if (!string.IsNullOrEmpty(compId))
                    {
                        // One wheelhistory row per listed component. Each row holds its parent id
                        // from icomponent, the chassis history id, this wheel history's id, and
                        // the session's distance and cycles.
                        _sql = "INSERT INTO wheelhistory (ichassishistory_id, wheelhistory_parent_id, parent_component_id, icomponent_id, distance, cycles) (SELECT @chassishistory_id, @wheelhistory_id, icomponent_parent_id, icomponent_id, @distance, @cycles  FROM icomponent WHERE icomponent_id IN (" + compId + "));";
                        using (SqlCommand cmd = new SqlCommand(_sql, conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@chassishistory_id", wheelHistory.ChassisHistoryId);
                            cmd.Parameters.AddWithValue("@wheelhistory_id", wheelHistory.Id);
                            cmd.Parameters.AddWithValue("@distance", wheelHistory.DistanceRun);
                            cmd.Parameters.AddWithValue("@cycles", wheelHistory.Cycles);
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Makes the totals, check distances and history rows visible together.
                    trans.Commit();
                }
                catch (SqlException se)
                {
                    // Rollback failures go to HandleSqlError. The original SqlException is always
                    // rethrown.
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception re)
                    {
                        HandleSqlError(se);
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// mark the components of the chassis as involved in an accident
        /// </summary>
        /// <param name="chassis"></param>
        /// <param name="subsectionIds"></param>
        public void ChassisSetAccident(Location chassis, string subsectionIds)
        {
            // Only the exact empty string takes this branch. It flags every component at the
            // chassis location as in an accident.
            if (subsectionIds == "")
            {
                // update all components without checking if they have checks associated
                _sql = String.Format("UPDATE icomponent SET icomponent.icomponent_accident = 1 ,icomponent.icomponent_updated = 1, icomponent_lastupdated = GETDATE() WHERE ilocation_id = {0};", 
                                     chassis.Id);

            }
            else
            {
                // Keeps only the comma-separated entries that parse as an int, after trimming. For
                // example, " 3, x,5 " becomes "3,5". A null argument is treated as empty.
                string safeSubsectionIds = string.Join(",", (subsectionIds ?? "").Split(',')
                    .Select(s => s.Trim())
                    .Where(s => { int n; return int.TryParse(s, out n); }));

                // Flags components at this location whose part belongs to one of the listed
                // subsections. It also sets the updated flag and the timestamp.
                _sql = "UPDATE icomponent SET icomponent.icomponent_accident = 1 ,icomponent.icomponent_updated = 1, icomponent_lastupdated = GETDATE() WHERE icomponent.icomponent_id IN " +
                       "  (SELECT icomponent.icomponent_id FROM icomponent " +
                       "   INNER JOIN ipart ON icomponent.ipart_id = ipart.ipart_id " +
                        string.Format("  WHERE icomponent.ilocation_id = {0} AND ipart.isubsection_id IN ({1})", chassis.Id, safeSubsectionIds) +
                       "   )";
                        
            }
            // Runs whichever statement the branch above put into _sql.
            ExecuteNonQuery();
        }

        #endregion




        #region Component methods  was Mileage methods
        /// <summary>
        /// Adds one usage record to a single component, outside any transaction. Errors go to
        /// HandleSqlError and are not rethrown here.
        /// </summary>
        public void ComponentAddMiles(int componentId, float distance, int cycles, int starts, float factorValue, int duration_minutes)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    //calculate how much it costs by factor applied
                    float weigtedDistance = distance * factorValue;

                    // Weighted distance goes to life_weighted and raw distance to distance_run.
                    // For example, distance 200 with factor 0.5 adds 100 to life_weighted and 200
                    // to distance_run. startcount and cycles_run treat NULL as 0.
                    _sql = "UPDATE icomponent " +
                            "SET icomponent_distance_run = icomponent_distance_run + @distance " +
                            ",icomponent_startcount = COALESCE(icomponent_startcount, 0) + @starts " +
                            ",icomponent_cycles_run = COALESCE(icomponent_cycles_run, 0) + @cycles " +
                            ",icomponent_life_weighted = (icomponent_life_weighted + @weighteddistance) " +
                            ",icomponent_duration_run = icomponent_duration_run + @duration_minutes " +
                            ",icomponent_updated = 1, icomponent_lastupdated = GETDATE() " +
                        "WHERE " +
                            " icomponent_id = @componentid";

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@distance", distance);
                        cmd.Parameters.AddWithValue("@starts", starts);
                        cmd.Parameters.AddWithValue("@cycles", cycles);
                        cmd.Parameters.AddWithValue("@weighteddistance", weigtedDistance);
                        cmd.Parameters.AddWithValue("@componentid", componentId);
                        cmd.Parameters.AddWithValue("@duration_minutes", duration_minutes);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException se)
                {
                    HandleSqlError(se);
                }
            }
        }


        /// <summary>
        /// Returns the chassis history named by the first cell of the procedure's first row. It
        /// returns null when there is no row, or when that history's description contains
        /// Component.Directions[0].
        /// </summary>
        public ChassisHistory ComponentGetLastDirectionChange(int componentId)
        {
            DataTable dt = new DataTable();

            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    SqlCommand cmd = new SqlCommand("usp_component_getlastdirectionchange", conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@component_id", componentId);
                    SqlDataAdapter sda = new SqlDataAdapter(cmd);
                    sda.Fill(dt);
                }
                catch (SqlException se)
                {
                    HandleSqlError(se);
                }
                finally
                {
                    conn.Dispose();
                    conn.Close();
                }
            }

            if (dt.Rows.Count != 0)
            {
                // The first column is cast to int and used as a chassis history id. The full
                // record is loaded through ChassisHistory.GetDetails.
                ChassisHistory history = ChassisHistory.GetDetails((int)dt.Rows[0][0]);
                // A description containing the first direction entry is not accepted, and the
                // method falls through to return null.
                if (!history.Description.Contains(Component.Directions[0]))
                {
                    return history;
                }
            }

            return null;
        }

        #endregion


        #region SUPPLIER TYPE related methods

        /// <summary>
        /// True when at least one supplier uses this type. False when none do, when the reader has
        /// no row, or when a SqlException is passed to HandleSqlError and not rethrown.
        /// </summary>
        public bool SupplierTypeInUse(int id)
        {
            using (SqlConnection conn = CreateOpenConnection())
            {
                try
                {
                    _sql = "SELECT count(*) FROM isupplier WHERE isuppliertype_id = " + id.ToString();

                    SqlCommand cmd = new SqlCommand(_sql, conn);
                    SqlDataReader dataRead = cmd.ExecuteReader();
                    if (dataRead.Read())
                    {
                        // The return inside try still runs the finally block before the method
                        // exits.
                        return ((int)dataRead[0] != 0);
                    }
                }
                catch (SqlException se)
                {
                    HandleSqlError(se);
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
        /// Enumerates supplier types through TableItemEnumerate with the name column and converts
        /// the result with SupplierTypeList.FromTable.
        /// </summary>
        public SupplierTypeList EnumerateSupplierType()
        {
            return SupplierTypeList.FromTable(TableItemEnumerate("isuppliertype", "isuppliertype_name"));
        }

        public int SupplierTypeAdd(SupplierType supplierType)
        {
            int nReturnID = 0;
            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    _sql = "INSERT INTO isuppliertype (isuppliertype_name) VALUES (@name)";
                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@name", supplierType.Name);
                        cmd.ExecuteNonQuery();
                    }

                    using (SqlCommand getidcmd = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        // @@IDENTITY gives the last identity value generated in this session,
                        // including any generated by a trigger. Convert.ToInt32 turns the decimal
                        // it returns into an int.
                        nReturnID = Convert.ToInt32(getidcmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException se)
            {
                HandleSqlError(se);
            }

            // Stays 0 if the insert or the id lookup failed and HandleSqlError returned.
            return nReturnID;
        }

        /// <summary>
        /// Renames the type with the given Id. A null name is stored as DBNull. The method always
        /// returns 0.
        /// </summary>
        public int SupplierTypeUpdate(SupplierType supplierType)
        {
            _sql = "UPDATE isuppliertype SET isuppliertype_name = @name" +
                " WHERE isuppliertype_id = " + supplierType.Id.ToString();
            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                using (SqlCommand cmd = new SqlCommand(_sql, conn))
                {
                    cmd.Parameters.AddWithValue("@name", (object)supplierType.Name ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException se)
            {
                HandleSqlError(se);
            }

            return 0;
        }

        /// <summary>
        /// Clears the type from every supplier first, so that no supplier still points at the type
        /// row when it is deleted next.
        /// </summary>
        public int SupplierTypeDelete(SupplierType item)
        {
            _sql = "UPDATE isupplier SET isuppliertype_id = NULL WHERE isuppliertype_id = " + item.Id.ToString();
            ExecuteNonQuery();

            TableItemDelete("isuppliertype", item.Id);
            return 0;
        }

        /// <summary>
        /// Returns null when the id has no row in isuppliertype.
        /// </summary>
        public SupplierType GetSupplierType(int id)
        {
            SupplierType supplierType = null;
            DataTable dt = TableItemGetDetails("isuppliertype", id);
            if (dt.Rows.Count != 0)
            {
                supplierType = new SupplierType(dt.Rows[0]);
            }

            return supplierType;
        }
        #endregion


        #region TEAM methods
        /// <summary>
        /// Loads every team ordered by team_name and converts the table with Teams.FromTable.
        /// </summary>
        public Teams EnumerateTeams()
        {
            _sql = @"SELECT * FROM [dbo].[team] ORDER BY team_name;";
            return Teams.FromTable(PopulateTable());
        }

        public int TeamAdd(Team team)
        {
            int returnId = 0;

            try
            {
                using (SqlConnection conn = CreateOpenConnection())
                {
                    // Color.White is stored as 0, and any other colour as its ARGB int; for
                    // example, Color.Red becomes -65536. Color equality also compares the
                    // known-colour identity, so a FromArgb white is not equal to Color.White and
                    // is stored as -1.
                    int customerId = team.OwnerColor == Color.White ? 0 : team.OwnerColor.ToArgb();

                    // The name is inlined exactly as PrepareSqlString returns it, with a length
                    // limit of 510. The web flag becomes 1 or 0.
                    _sql = string.Format("INSERT INTO [team] ([customer_id], [team_name], [enable_web]) VALUES ({0}, {1}, {2});",
                                         customerId,
                                         PrepareSqlString(team.Name, 510),
                                         team.WebEnabled ? 1 : 0);

                    using (SqlCommand cmd = new SqlCommand(_sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    using (SqlCommand getidcmd = new SqlCommand("SELECT @@IDENTITY", conn))
                    {
                        returnId = Convert.ToInt32(getidcmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException se)
            {
                HandleSqlError(se);
            }

            return returnId;
        }

        /// <summary>
        /// Rewrites the colour value, name and web flag of the team with this Id, using the same
        /// colour mapping as TeamAdd.
        /// </summary>
        public void TeamUpdate(Team team)
        {
            int customerId = team.OwnerColor == Color.White ? 0 : team.OwnerColor.ToArgb();

            _sql = string.Format("UPDATE [team] SET [customer_id] = {0}, [team_name] = {1}, [enable_web] = {2} WHERE team_id = {3};",
                                 customerId,
                                 PrepareSqlString(team.Name, 510),
                                 team.WebEnabled ? 1 : 0,
                                 team.Id);

            ExecuteNonQuery();
        }

        /// <summary>
        /// Removes the team's id from chassis details and components and deletes its teamuser rows,
        /// all in one batch. Only then is the team row itself deleted.
        /// </summary>
        public void TeamDelete(Team item)
        {
            _sql = string.Format("UPDATE ichassisdetails SET team_id = NULL WHERE team_id = {0}; ", item.Id);

            _sql += string.Format("UPDATE icomponent SET team_id = NULL WHERE team_id = {0};", item.Id);

            _sql += string.Format("UPDATE icomponent SET team_id = NULL WHERE team_id = {0};", item.Id);
            _sql += string.Format("DELETE FROM teamuser WHERE team_id = {0};", item.Id);
            
            // Runs the accumulated batch before TableItemDelete, so that no remaining row refers
            // to the team when its row is deleted.
            ExecuteNonQuery();
            TableItemDelete("team", item.Id);
        }

        public Team TeamGetDetails(int id)
        {
            // Looks the team up by primary key and builds it with Team.FromData. It returns null
            // when there is no row.
            DataTable dt = TableItemGetDetails("team", id);
            if (dt.Rows.Count != 0)
            {
                return (Team.FromData(dt.Rows[0]));
            }

            return null;
        }

        public Team TeamGetDetails(string name)
        {
            // Matches on team_name. When names repeat, only the first returned row is used.
            DataTable dt = TableItemGetDetailsByColumn("team", "team_name", name);
            if (dt.Rows.Count != 0)
            {
                return (Team.FromData(dt.Rows[0]));
            }

            return null;
        }

        /// <summary>
        /// Checks only chassis details and components for the team id. Unlike TeamDelete, it does
        /// not look at teamuser rows.
        /// </summary>
        public bool TeamIsReferenced(int teamId)
        {
            // UNION merges the two probes; any returned row means the team id is still used.
            _sql = string.Format(
                      "SELECT TOP(1) ichassisdetails_id FROM ichassisdetails WHERE team_id = {0} ", teamId) +

                   string.Format(
                      "UNION SELECT TOP(1) icomponent_id FROM icomponent WHERE team_id = {0};", teamId);

            DataTable dt = PopulateTable();
            // Each probe is limited to one row, so the result has at most two rows and only
            // whether it is empty matters.
            return (dt.Rows.Count != 0);
        }

        #endregion
    }
}
