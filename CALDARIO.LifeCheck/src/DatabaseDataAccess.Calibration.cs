/*
 * Stores calibrations, links them to parts and records calibration values against components in
 * SQL Server. Simple reads and deletes put their SQL text in the shared _sql field and then call
 * the inherited helpers PopulateTable, ExecuteNonQuery, TableItemDelete and TableItemGetDetails.
 * Each assignment to _sql must therefore stay directly before the helper that reads it. Inserts
 * and updates open their own connection through CreateOpenConnection, bind values as parameters
 * and pass any SqlException to HandleSqlError. CalibrationAdd, CalibrationUpdate,
 * CalibrationValueAdd and CalibrationValueUpdate end by calling RecordDetachedAction with the
 * affected table, id and kind of change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        /// <summary>
        /// A partId of 0 lists every calibration. Otherwise only the calibrations linked to that
        /// part through partcalibration are listed.
        /// </summary>
        public CalibrationList EnumerateCalibrations(int partId)
        {
            // The part id is formatted into the text as a plain integer, so partId 7 gives the
            // subquery "SELECT DISTINCT (icalibration_id) FROM partcalibration WHERE ipart_id =
            // 7". Each calibration linked to part 7 is listed once, however many link rows it has.
            _sql = partId == 0 ? "SELECT * FROM icalibration"
                               : string.Format("SELECT * FROM icalibration WHERE icalibration_id IN (SELECT DISTINCT (icalibration_id) FROM partcalibration WHERE ipart_id = {0})", partId);
            // The ORDER BY is appended after either branch, so both the full list and the filtered
            // list come back sorted by calibration name.
            _sql += " ORDER BY icalibration_name";
            // PopulateTable runs whatever is in _sql, so it must be called only after the text
            // above is complete. The resulting table is handed to CalibrationList.FromTable.
            return CalibrationList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Returns the new calibration id, or 0 when the insert throws an SqlException and
        /// HandleSqlError returns normally.
        /// </summary>
        public int CalibrationAdd(Calibration item)
        {
            int result = 0;
            try
            {
                using (SqlConnection connection = CreateOpenConnection())
                {
                    _sql = "INSERT INTO icalibration (icalibration_name, icalibration_units, icalibration_type) " +
                           " VALUES (@name ,@units ,@type)";
                    using (SqlCommand cmd = new SqlCommand(_sql, connection))
                    {
                        cmd.Parameters.AddWithValue("@name", item.Name);
                        cmd.Parameters.AddWithValue("@units", item.DisplayUnits);
                        // The calibration type enum is stored as its underlying integer.
                        cmd.Parameters.AddWithValue("@type", (int)item.CalibrationType);
                        cmd.ExecuteNonQuery();
                    }
                    // @@IDENTITY reports the last identity created in the current session, so it
                    // has to be read on the same open connection as the insert; a new connection
                    // would not return this row's id.
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", connection))
                    {
                        // ExecuteScalar returns the identity as a numeric object, which
                        // Convert.ToInt32 turns into the int id.
                        result = Convert.ToInt32(cmd.ExecuteScalar());//Get the ID of the newly inserted section.
                    }
                }
            }
            catch (SqlException ex) { HandleSqlError(ex); }

            // The add is recorded whether or not the insert succeeded, so a failed insert logs id
            // 0.
            RecordDetachedAction(DetachedUpdate.TABLE.calibration, result, DetachedUpdate.ACTION.add);
            return result;
        }

        /// <summary>
        /// Only the name and units are changed; the calibration type stays fixed after creation.
        /// Quotes are doubled, and a null is written as an empty string. The method always returns
        /// 0.
        /// </summary>
        public int CalibrationUpdate(Calibration calibration)
        {
            // The statement is built as text rather than with parameters: each quote is doubled
            // and the value is wrapped in quotes, so a name O'Ring is written as 'O''Ring'. The
            // integer id is appended unquoted.
            _sql = "UPDATE icalibration SET " +
                "icalibration_name = '" + (calibration.Name ?? "").Replace("'", "''") +
                "', icalibration_units = '" + (calibration.DisplayUnits ?? "").Replace("'", "''") +
                "' WHERE icalibration_id = " + calibration.Id;
            // The parameterless ExecuteNonQuery runs the statement just placed in _sql.
            ExecuteNonQuery();

            // The modify action is recorded with the calibration's own id once the update call
            // returns.
            RecordDetachedAction(DetachedUpdate.TABLE.calibration, calibration.Id, DetachedUpdate.ACTION.modify);
            return 0;
        }

        /// <summary>
        /// The values and the part links are deleted before the calibration row, so nothing is left
        /// referring to it.
        /// </summary>
        public void CalibrationDelete(Calibration calibration)
        {
            // The id is formatted as an integer, so calibration 12 deletes every icalibrationvalue
            // row with icalibration_id = 12, across all components.
            _sql = string.Format( "DELETE FROM icalibrationvalue WHERE icalibration_id = {0};", calibration.Id);
            ExecuteNonQuery();
            // Every part link to the calibration is then removed, for all parts and not just one.
            _sql = string.Format( "DELETE FROM partcalibration WHERE icalibration_id = {0};", calibration.Id);
            ExecuteNonQuery();
            // The calibration row itself goes last, through the shared TableItemDelete helper; no
            // detached action is recorded here.
            TableItemDelete("icalibration", calibration.Id);
        }

        // Remove the Calibration from the Part and any Components for that Part.
        public void CalibrationDeleteForPart(Calibration calibration, int partId)
        {
            // Values are removed only for the components of this part, and values held by other
            // parts' components are kept.
            _sql = string.Format( "DELETE FROM icalibrationvalue WHERE icalibration_id = {0} " +
                                              "AND icomponent_id IN (SELECT icomponent_id FROM icomponent WHERE ipart_id = {1});",
                                              calibration.Id, partId);
            // ExecuteNonQuery runs the value delete held in _sql before _sql is reused for the
            // link delete below.
            ExecuteNonQuery();
            // Only the partcalibration row linking this calibration to the part is deleted here.
            _sql = string.Format( "DELETE FROM partcalibration WHERE ipart_id = {0} AND icalibration_id = @calibrationid;", partId);
            // The part id is formatted into the text, while the calibration id is bound as an Int
            // parameter through the ExecuteNonQuery overload that accepts parameters.
            ExecuteNonQuery(_sql, new[] { new SqlParameter("@calibrationid", SqlDbType.Int) { Value = calibration.Id } });
        }

        /// <summary>
        /// Looks up one calibration by id through TableItemGetDetails and builds a Calibration from
        /// the first row.
        /// </summary>
        public Calibration CalibrationGetDetails(int id)
        {
            DataTable dt = TableItemGetDetails("icalibration", id);
            if (dt.Rows.Count == 0)
            {
                // No row for the id gives null rather than an exception, so callers must check the
                // result.
                return null;
            }
            return new Calibration(dt.Rows[0]);
        }

        //OLD_********************************************

        public DataTable OLD_EnumerateCalibrations(int partId)
        {
            // Unlike EnumerateCalibrations, a non-zero partId here selects calibrations that have
            // an icalibrationlimit row on any component of the part, not a partcalibration link.
            // The raw DataTable is returned unsorted.
            _sql = partId == 0 ? "SELECT * FROM icalibration" :
                                "SELECT* FROM icalibration WHERE icalibration_id IN (SELECT DISTINCT(icalibration_id) FROM icalibrationlimit WHERE icalibrationlimit.icomponent_id IN (SELECT DISTINCT (icomponent_id) FROM icomponent WHERE icomponent.ipart_id = " + partId + "));";
            return PopulateTable();
        }


        /// <summary>
        /// Creates one icalibrationlimit row for each component of the part in a single INSERT ...
        /// SELECT, all with the same limits. A part with no components inserts nothing, and the
        /// result is always 0.
        /// </summary>
        public int OLD_CalibrationAddToPart(Calibration calibration, int partId, float? maximum, float? minimum)
        {
            using (SqlConnection sqlConnect = CreateOpenConnection())
            {
                try
                {
                    _sql = @"INSERT INTO icalibrationlimit (icalibration_id, icomponent_id, icalibrationlimit_max, icalibrationlimit_min) (SELECT @calibrationid, icomponent_id, @maximum, @minimum FROM icomponent WHERE ipart_id = @partid)";
                    using (SqlCommand cmd = new SqlCommand(_sql, sqlConnect))
                    {
                        cmd.Parameters.AddWithValue("@calibrationid", calibration.Id);

                        // A null maximum or minimum is handed to SetNullableParameter, which
                        // decides how the missing limit is bound.
                        SetNullableParameter(cmd, "@maximum", maximum);
                        SetNullableParameter(cmd, "@minimum", minimum);
                        cmd.Parameters.AddWithValue("@partid", partId);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException ex) { HandleSqlError(ex); }
                finally { sqlConnect.Dispose(); sqlConnect.Close(); }
            }
            return 0;
        }

        /// <summary>
        /// Removal is left to the usp_calibration_removefrompart stored procedure, which is given
        /// the calibration and part ids. The method returns 0 whether or not the procedure
        /// succeeds.
        /// </summary>
        public int OLD_CalibrationRemoveFromPart(Calibration calibration, int partId)
        {
            using (SqlConnection sqlConnect = CreateOpenConnection())
            {
                try
                {
                    SqlParameter[] sqlParams = new SqlParameter[2]
                    {
                            new SqlParameter("@calibrationID", System.Data.SqlDbType.Int),
                            new SqlParameter("@partID", System.Data.SqlDbType.Int)
                    };
                    sqlParams[0].Value = calibration.Id;
                    sqlParams[1].Value = partId;
                    SqlCommand cmd = new SqlCommand("usp_calibration_removefrompart", sqlConnect);
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(sqlParams);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex) { HandleSqlError(ex); }
                finally { sqlConnect.Dispose(); sqlConnect.Close(); }
            }
            return 0;
        }

        // New calibration setup ****************************** 

        public void CalibrationValuesAddMiles(int locationId, DateTime date, float distance, int factorId, float factorValue)
        {
            // locationId is sent to usp_calibrationvalue_add_session as @chassisid, together with
            // the distance, weighting factor and session date. The procedure does all the
            // inserting, nothing is returned and no detached action is recorded.
            using (SqlConnection sqlConnect = CreateOpenConnection())
            {
                try
                {
                    SqlParameter[] sqlParams = new SqlParameter[5]
                    {
                            new SqlParameter("@chassisid", SqlDbType.Int),
                            new SqlParameter("@distance", SqlDbType.Real),
                            new SqlParameter("@weightingfactorid", SqlDbType.Int),
                            new SqlParameter("@weightingfactorvalue", SqlDbType.Real),
                            new SqlParameter("@sessionDate", SqlDbType.DateTime)
                    };
                    sqlParams[0].Value = locationId;
                    // Distance and factor value are bound as SQL real, matching the float
                    // arguments.
                    sqlParams[1].Value = distance;
                    // The weighting factor id may be stored as NULL, depending on
                    // SetNullableParameter.
                    SetNullableParameter(sqlParams[2], factorId);
                    sqlParams[3].Value = factorValue;
                    sqlParams[4].Value = date;
                    SqlCommand cmd = new SqlCommand("usp_calibrationvalue_add_session", sqlConnect);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddRange(sqlParams);
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException ex) { HandleSqlError(ex); }
                finally { sqlConnect.Dispose(); sqlConnect.Close(); }
            }
        }

        /// <summary>
        /// A calibrationId or componentId of 0 means that filter is not applied. The results are
        /// ordered by value date.
        /// </summary>
        public CalibrationValueList EnumerateCalibrationValues(int calibrationId, int componentId, bool lastonly)
        {
            DataTable dt = new DataTable();
            using (SqlConnection sqlConnect = CreateOpenConnection())
            {
                try
                {
                    string sql = "";
                    // Example: calibrationId 3, componentId 9 and lastonly true build " WHERE
                    // icalibration_id = 3 AND  icomponent_id = 9 AND icalibrationvalue_id IN
                    // (SELECT MAX(icalibrationvalue_id) FROM icalibrationvalue WHERE
                    // icalibration_id = @calibrationid GROUP BY icomponent_id)". With both ids 0
                    // and lastonly false, the filter stays empty and every value is listed.
                    if (calibrationId != 0)
                    {
                        sql = string.Format(" WHERE icalibration_id = {0}", calibrationId);
                    }
                    if (componentId != 0)
                    {
                        // Each added clause joins with WHERE when it is the first clause and with
                        // AND after that.
                        sql += (sql == "" ? " WHERE " : " AND ");
                        sql += string.Format(" icomponent_id = {0}", componentId);
                    }
                    if (lastonly)
                    {
                        sql += (sql == "" ? " WHERE " : " AND ");
                        // The newest value per component is taken as the highest value id, not the
                        // latest date. The MAX is worked out within the calibration filter, before
                        // the component filter is applied.
                        sql += "icalibrationvalue_id IN (SELECT MAX(icalibrationvalue_id) FROM icalibrationvalue" +
                               (calibrationId != 0 ? " WHERE icalibration_id = @calibrationid" : "") +
                               " GROUP BY icomponent_id)";
                    }
                    _sql = "SELECT * FROM icalibrationvalue " + sql + " ORDER BY icalibrationvalue_date";
                    SqlCommand command = new SqlCommand(_sql, sqlConnect);
                    // The parameter is added under the same condition that put @calibrationid into
                    // the subquery text, so the two must be changed together.
                    if (lastonly && calibrationId != 0)
                        command.Parameters.Add(new SqlParameter("@calibrationid", SqlDbType.Int) { Value = calibrationId });
                    SqlDataAdapter adapter = new SqlDataAdapter(command);
                    // Fill runs the query on the connection opened above and loads the rows into
                    // dt.
                    adapter.Fill(dt);
                }
                catch (SqlException ex) { HandleSqlError(ex); }
                finally { sqlConnect.Dispose(); sqlConnect.Close(); }
            }
            // If the query fails, the list built from the empty table is returned.
            return CalibrationValueList.FromTable(dt);
        }

        public int CalibrationValueAdd(CalibrationValue calibrationValue)
        {
            int result = 0;

            using (SqlConnection sqlConnect = CreateOpenConnection())
            {
                try
                {
                    _sql = @"INSERT INTO icalibrationvalue 
								(icalibration_id
								,idepartment_id
								,icomponent_id
								,icalibrationvalue_date
								,icalibrationvalue_value
								,icalibrationvalue_distance
                                ,icalibrationvalue_factored_distance
								,icalibrationvalue_note) 
								VALUES (
								 @calibration_id
								,@department_id
								,@component_id
								,@date
								,@value
								,@distance
                                ,@factored_distance
								,@notes)";

                    using (SqlCommand cmd = new SqlCommand(_sql, sqlConnect))
                    {
                        cmd.Parameters.AddWithValue("@calibration_id", calibrationValue.CalibrationId);
                        cmd.Parameters.AddWithValue("@department_id", calibrationValue.DepartmentId);
                        cmd.Parameters.AddWithValue("@component_id", calibrationValue.ComponentId);
                        cmd.Parameters.AddWithValue("@date", calibrationValue.Date);
                        cmd.Parameters.AddWithValue("@value", calibrationValue.Value);
                        cmd.Parameters.AddWithValue("@distance", calibrationValue.Distance);
                        cmd.Parameters.AddWithValue("@factored_distance", calibrationValue.FactoredDistance);
                        cmd.Parameters.AddWithValue("@notes", calibrationValue.Notes);
                        cmd.ExecuteNonQuery();
                    }
                    // @@IDENTITY is read on the same connection as the insert, giving the id of
                    // that insert.
                    using (SqlCommand cmd = new SqlCommand("SELECT @@IDENTITY", sqlConnect))
                    {
                        result = Convert.ToInt32(cmd.ExecuteScalar());//Get the ID of the newly inserted section.
                    }
                }
                catch (SqlException ex) { HandleSqlError(ex); }
                finally { sqlConnect.Dispose(); sqlConnect.Close(); }
            }
            // The add is recorded after the connection is closed, and it uses id 0 if the insert
            // failed.
            RecordDetachedAction(DetachedUpdate.TABLE.calibrationvalue, result, DetachedUpdate.ACTION.add);
            return result;
        }

        public int CalibrationValueUpdate(CalibrationValue calibrationValue)
        {
            using (SqlConnection sqlConnect = CreateOpenConnection())
            {
                try
                {
                    _sql = @"UPDATE icalibrationvalue SET 
								icalibration_id		= @calibration_id,
								idepartment_id		= @department_id,
								icomponent_id		= @component_id,
								icalibrationvalue_date = @date,
								icalibrationvalue_value = @value,
								icalibrationvalue_distance = @distance,
                                icalibrationvalue_factored_distance = @factored_distance,
								icalibrationvalue_note = @notes
								WHERE icalibrationvalue_id = @id";
                    using (SqlCommand cmd = new SqlCommand(_sql, sqlConnect))
                    {
                        cmd.Parameters.AddWithValue("@calibration_id", calibrationValue.CalibrationId);
                        cmd.Parameters.AddWithValue("@department_id", calibrationValue.DepartmentId);
                        cmd.Parameters.AddWithValue("@component_id", calibrationValue.ComponentId);
                        cmd.Parameters.AddWithValue("@date", calibrationValue.Date);
                        cmd.Parameters.AddWithValue("@value", calibrationValue.Value);
                        cmd.Parameters.AddWithValue("@distance", calibrationValue.Distance);
                        cmd.Parameters.AddWithValue("@factored_distance", calibrationValue.FactoredDistance);
                        cmd.Parameters.AddWithValue("@notes", calibrationValue.Notes);
                        cmd.Parameters.AddWithValue("@id", calibrationValue.Id);
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException ex) { HandleSqlError(ex); }
                finally { sqlConnect.Dispose(); sqlConnect.Close(); }
            }
            // The modify is recorded whether or not the update succeeded. The method always
            // returns 0.
            RecordDetachedAction(DetachedUpdate.TABLE.calibrationvalue, calibrationValue.Id, DetachedUpdate.ACTION.modify);
            return 0;
        }

        /// <summary>
        /// Deletes the single value row through TableItemDelete; unlike add and update, no detached
        /// action is recorded.
        /// </summary>
        public void CalibrationValueDelete(CalibrationValue calibrationValue)
        {
            TableItemDelete("icalibrationvalue", calibrationValue.Id);
        }

        /// <summary>
        /// Returns null when TableItemGetDetails finds no row for the id; otherwise returns a
        /// CalibrationValue built from the first row.
        /// </summary>
        public CalibrationValue CalibrationValueGetDetails(int id)
        {
            CalibrationValue result = null;

            DataTable dt = TableItemGetDetails("icalibrationvalue", id);
            if (dt.Rows.Count > 0)
            {
                result = new CalibrationValue(dt.Rows[0]);
            }
            return result;
        }
    }
}
