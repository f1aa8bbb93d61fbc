/*
 * Stores and reads build template parts, template components, calibration definitions and
 * calibration readings, as one slice of the shared database data-access class. Methods either open
 * their own connection with CreateOpenConnection or hand SQL to base helpers such as AddRecord,
 * ExecuteNonQuery, PopulateTable, TableItemGetDetails and TableItemDelete. Every command passes
 * the shared _transaction, so calls join whatever transaction the caller has open. Self-managed
 * connections send SqlException to HandleSqlError and release the connection in finally. Inserts
 * and updates of template components, calibrations and calibration values then call
 * RecordDetachedAction with the table, row id and action kind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
	public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
	{
		#region Build Template

		//--------------------------------------------
		public void TemplatePartRemove(BuildTemplatePart partToRemove)
		{
			// Removes one template part through a stored procedure. The audit step after the try
			// block sits outside the error handling, so it runs whenever HandleSqlError returns
			// rather than throws. A null Part gives an empty part number in the audit text, and a
			// null ChassisTemplate gives "-".
			SqlConnection conn = CreateOpenConnection();

			try
			{
				// Only the template part's own Id goes to the procedure; the Part and
				// ChassisTemplate navigation values are used only for the audit text.
				var sqlparams = new SqlParameter[]
				{
					new SqlParameter("@templatepartID", SqlDbType.Int) { Value = partToRemove.Id }
				};

				SqlCommand cmd = new SqlCommand("[usp_chassistemplatepart_remove]", conn, _transaction);

				cmd.CommandType = CommandType.StoredProcedure;

				cmd.Parameters.AddRange(sqlparams);

				cmd.ExecuteNonQuery();
			}
			catch (SqlException err)
			{
				HandleSqlError(err);
			}
			finally
			{
				// Runs on success and failure alike, so the connection opened above is always
				// handed back.
				CloseConnection(conn);
			}

			//Write to the audit file
			if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationAuditEnabled, true))
				Audit.AddAuditableEvent(
					Audit.AuditAction.partdeleted,
					"",
					"",
					"BUILD TEMPLATE- Template Part Removed '" + partToRemove.Part?.PartNumber + "' from Template '" + (partToRemove.ChassisTemplate?.Name ?? "-") + "'");
		}

		//--------------------------------------------
		public void TemplatePartUpdate(BuildTemplatePart item)
		{
			// Overwrites every editable column of one template part row, matched by item.Id.
			// Unlike TemplatePartRemove, it writes no audit entry.
			SqlConnection conn = CreateOpenConnection();

			try
			{
				using (SqlCommand cmd = new SqlCommand(@"UPDATE ichassistemplatepart "
														+ " SET ichassistemplatepart_parent_id = @parentid, "
														+ "ipart_id = @partid, "
														+ "ipartclass_id = @partclassid, "
														+ "ichassistemplatepart_count = @count, "
														+ "ichassistemplatepart_buildsheet_field = @buildsheetfield, "
														+ "ichassistemplatepart_comment = @comment, "
														+ "ichassistemplatepart_optional = @optional "
														+ " WHERE ichassistemplatepart_id = @templatepartID", conn, _transaction))
				{
					// Parent, part and part-class ids go through SetNullableParameter, while the
					// remaining values use AddWithValue, which infers the SQL type from the .NET
					// value.
					SetNullableParameter(cmd, "@parentid", item.ParentId);
					SetNullableParameter(cmd, "@partid", item.PartId);
					SetNullableParameter(cmd, "@partclassid", item.PartClassId);
					cmd.Parameters.AddWithValue("@count", item.Count);
					cmd.Parameters.AddWithValue("@templatepartID", item.Id);
					cmd.Parameters.AddWithValue("@comment", item.Comment);
					cmd.Parameters.AddWithValue("@buildsheetfield", item.BuildSheetField);
					// The bool is sent as 1 or 0 for the optional column. TemplatePartSetOptional
					// instead binds the bool directly to a Bit parameter.
					cmd.Parameters.AddWithValue("@optional", item.Optional ? 1 : 0);

					cmd.ExecuteNonQuery();
				}
			}
			catch (SqlException err)
			{
				HandleSqlError(err);
			}
			finally
			{
				CloseConnection(conn);
			}
		}

		//--------------------------------------------
		public BuildTemplatePart GetTemplatePart(int id)
		{
			BuildTemplatePart item = null;

			// Reads the row by primary key. When no row exists the method returns null, so callers
			// must check before using the result.
			DataTable table = TableItemGetDetails("ichassistemplatepart", id);

			if (table.Rows.Count != 0)
			{
				item = BuildTemplatePart.FromData(table.Rows[0]);
			}

			return item;
		}

		//--------------------------------------------
		public BuildTemplateParts TemplatePartEnumerateForPart(int partId)
		{
			// Gets every template part row whose ipart_id matches. An empty table yields an empty
			// list, not null.
			DataTable table = TableItemSelectiveEnumerate("ichassistemplatepart", "ipart_id", partId, "ichassistemplatepart_id");

			BuildTemplateParts list = new BuildTemplateParts();

			// Each row becomes a BuildTemplatePart through the same FromData factory that
			// GetTemplatePart uses.
			list.AddRange(table.Rows.Cast<DataRow>().Select(row => BuildTemplatePart.FromData(row)));
			return list;
		}

		//--------------------------------------------
		public BuildTemplateParts TemplatePartEnumerateForPartClass(int partclassId)
		{
			// Same as the part lookup but keyed on ipartclass_id, for template slots defined by
			// part class rather than by a specific part.
			DataTable table = TableItemSelectiveEnumerate("ichassistemplatepart", "ipartclass_id", partclassId, "ichassistemplatepart_id");

			BuildTemplateParts list = new BuildTemplateParts();

			list.AddRange(table.Rows.Cast<DataRow>().Select(row => BuildTemplatePart.FromData(row)));
			return list;
		}

		//--------------------------------------------
		public void TemplatePartSetComment(int templatepartId, string comment)
		{
			string sql = "UPDATE ichassistemplatepart SET ichassistemplatepart_comment = @comment WHERE ichassistemplatepart_id = @templatepartid;";

			// The comment is declared as NVarChar with size 510. Only that one column changes, and
			// the other template part fields stay as they are.
			SqlParameter[] myParams = new SqlParameter[] {
				new SqlParameter("@comment", SqlDbType.NVarChar, 510) { Value = comment },
				new SqlParameter("@templatepartid", SqlDbType.Int) { Value = templatepartId }};

			ExecuteNonQuery(sql, myParams);
		}

		//--------------------------------------------
		public void TemplatePartSetOptional(int templatepartId, bool set)
		{
			string sql = "UPDATE ichassistemplatepart SET ichassistemplatepart_optional = @optional WHERE ichassistemplatepart_id = @templatepartid;";

			// Bit parameter bound straight from the bool; only the optional flag of the given row
			// is updated.
			SqlParameter[] myParams = new SqlParameter[] {
				new SqlParameter("@optional", SqlDbType.Bit) { Value = set },
				new SqlParameter("@templatepartid", SqlDbType.Int) { Value = templatepartId }};

			ExecuteNonQuery(sql, myParams);
		}
		//--------------------------------------------
		public bool TemplatePartIsAllocated(int id)
		{
			// Tells whether any allocation item still points at this template part.
			var parms = new[]
			{
				new SqlParameter("@id", SqlDbType.Int) { Value = id }
			};

			// Return 1 if any allocation row references this template part, else 0
			string sql = @"SELECT CASE WHEN EXISTS (
									SELECT 1
									FROM iallocationitem
									WHERE ichassistemplatepart_id = @id
								) THEN CAST(1 AS bit) ELSE CAST(0 AS bit) END;";

			// EXISTS stops at the first matching iallocationitem row, and the CASE always returns
			// one bit value, so ExecuteScalar yields a single true/false.
			object result = ExecuteScalar(sql, parms);

			// If something unexpected (DBNull) happens, treat as not allocated
			return result != null && result != DBNull.Value && Convert.ToBoolean(result);
		}

		//--------------------------------------------
		public BuildTemplateComponents EnumerateTemplateComponents(int templateId, string chassisName)
		{
			// Template components are keyed by both template and chassis name: the same template
			// id with another chassis name returns a different set. The name parameter is VarChar
			// 255, the same as in TemplateComponentAdd.
			var parms = new[]
			{
				new SqlParameter("@chassistemplateid", SqlDbType.Int) { Value = templateId },
				new SqlParameter("@name", SqlDbType.VarChar, 255) { Value = chassisName }
			};
			string sql = "SELECT * FROM ichassistemplatecomponent WHERE ichassistemplate_id = @chassistemplateid AND ichassistemplatecomponent_chassisname = @name";

			// PopulateTable fills a DataTable from the parameterised query, and
			// BuildTemplateComponents.FromTable turns it into the typed collection.
			return BuildTemplateComponents.FromTable(PopulateTable(sql, parms));
		}

		//--------------------------------------------
		public int TemplateComponentAdd(BuildTemplateComponent item)
		{
			// Links one component to a template part for a named chassis under a template.
			string sql = "INSERT INTO ichassistemplatecomponent (ichassistemplatecomponent_chassisname, ichassistemplate_id, ichassistemplatepart_id, icomponent_id) " +
						 " VALUES (@chassisname, @templateid, @templatepartid, @componentid)";

			SqlParameter[] myParams = new SqlParameter[] {
				new SqlParameter("@chassisname", SqlDbType.VarChar, 255) { Value = item.ChassisName },
				new SqlParameter("@templateid", SqlDbType.Int) { Value = item.ChassisTemplateId },
				new SqlParameter("@templatepartid", SqlDbType.Int) { Value = item.ChassisTemplatePartId },
				new SqlParameter("@componentid", SqlDbType.Int) { Value = item.ComponentId }};

			// The id returned by AddRecord is used both for the detached add record and as the
			// method's result. If the order changes, the detached entry could refer to the wrong
			// row.
			int comptemplateId = AddRecord(sql, myParams);
			RecordDetachedAction(DetachedUpdate.TABLE.chassistemplatecomponent, comptemplateId, DetachedUpdate.ACTION.add);
			return comptemplateId;
		}

		//--------------------------------------------
		public void TemplateComponentUpdate(BuildTemplateComponent item)
		{
			// Only the component reference changes. Despite its name, @templateid holds the
			// template component row's own Id, not the template id.
			string sql = "UPDATE ichassistemplatecomponent SET icomponent_id = @componentid WHERE ichassistemplatecomponent_id = @templateid;";
			SqlParameter[] myParams = new SqlParameter[] {
				new SqlParameter("@componentid", SqlDbType.Int) { Value = item.ComponentId },
				new SqlParameter("@templateid", SqlDbType.Int) { Value = item.Id } };
			ExecuteNonQuery(sql, myParams);
			RecordDetachedAction(DetachedUpdate.TABLE.chassistemplatecomponent, item.Id, DetachedUpdate.ACTION.modify);
		}

		//--------------------------------------------
		public void TemplateComponentDelete(BuildTemplateComponent item)
		{
			// Deletes the row by id first, then records a detached delete using the same id.
			TableItemDelete("ichassistemplatecomponent", item.Id);
			RecordDetachedAction(DetachedUpdate.TABLE.chassistemplatecomponent, item.Id, DetachedUpdate.ACTION.delete);
		}

		//--------------------------------------------
		public BuildTemplateComponent GetTemplateComponent(int id)
		{
			BuildTemplateComponent item = null;
			DataTable table = TableItemGetDetails("ichassistemplatecomponent", id);
			// Returns null when no row has that id; otherwise the first row is wrapped in
			// BuildTemplateComponent.
			if (table.Rows.Count != 0) item = new BuildTemplateComponent(table.Rows[0]);
			return item;
		}

		//--------------------------------------------
		public BuildTemplateComponent GetTemplateComponentForComponent(int componentId)
		{
			//there should only be one row::: but just in case
			BuildTemplateComponent item = null;
			// Looks up by icomponent_id rather than the primary key. If several rows match, only
			// the first returned row is used.
			DataTable table = TableItemGetDetailsByColumn("ichassistemplatecomponent", "icomponent_id", componentId);
			if (table.Rows.Count != 0) item = new BuildTemplateComponent(table.Rows[0]);
			return item;
		}

		//--------------------------------------------
		public void TemplateComponentRemoveForComponent(int componentId)
		{
			SqlConnection conn = CreateOpenConnection();
			try
			{
				 // Deletion is left to the stored procedure. No detached action is recorded here,
				 // unlike TemplateComponentDelete.
				 SqlCommand cmd = new SqlCommand("usp_templatecomponent_deleteforcomponent", conn, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				// The parameter is built from an int without an explicit SqlDbType, so its type is
				// inferred from the value.
				cmd.Parameters.Add(new SqlParameter("@component_id", componentId));

				cmd.ExecuteNonQuery();
			}
			catch (SqlException err)
			{
				HandleSqlError(err);
			}
			finally
			{
				CloseConnection(conn);
			}
		}

		#endregion region

		#region Calibration

		#region Calibration

		//--------------------------------------------------------------------------------------------------
		public CalibrationList EnumerateCalibrations(int partId)
		{
			// partId 0 means every calibration. Otherwise only calibrations linked to the part
			// through partcalibration are returned; for example, partId 7 gives "... WHERE
			// ipart_id = 7)". DISTINCT removes repeated links.
			string sql = partId == 0 ? "SELECT * FROM icalibration" : String.Format("SELECT * FROM icalibration WHERE icalibration_id IN (SELECT DISTINCT (icalibration_id) FROM partcalibration WHERE ipart_id = {0})", partId);
			// Appended after either branch, so both forms come back sorted by calibration name.
			sql += " ORDER BY icalibration_name";
			return CalibrationList.FromTable(PopulateTable(sql));
		}

		//--------------------------------------------------------------------------------------------------
		public int CalibrationAdd(Calibration item)
		{
			// Creates a calibration definition with name, display units and type.
			string sql = "INSERT INTO icalibration (icalibration_name, icalibration_units, icalibration_type) "
						+ " VALUES (@name ,@units ,@type)";

			// CalibrationType is stored as its integer enum value, so reordering that enum would
			// change what existing rows mean.
			SqlParameter[] myParams = new SqlParameter[] {
				new SqlParameter("@name", SqlDbType.NVarChar) { Value = item.Name },
				new SqlParameter("@units", SqlDbType.NVarChar) { Value = item.DisplayUnits },
				new SqlParameter("@type", SqlDbType.Int) { Value = (int)item.CalibrationType } };

			int calId = AddRecord(sql, myParams);
			RecordDetachedAction(DetachedUpdate.TABLE.calibration, calId, DetachedUpdate.ACTION.add);
			return calId;
		}

		//--------------------------------------------------------------------------------------------------
		public int CalibrationUpdate(Calibration calibration)
		{
			// Only name and units change; the stored calibration type cannot be altered through
			// this method.
			string sql = "UPDATE icalibration SET icalibration_name = @name, icalibration_units = @units WHERE icalibration_id = @id";

			SqlParameter[] myParams = new SqlParameter[] {
				new SqlParameter("@name", SqlDbType.NVarChar) { Value = calibration.Name },
				new SqlParameter("@units", SqlDbType.NVarChar) { Value = calibration.DisplayUnits },
				new SqlParameter("@id", SqlDbType.Int) { Value = calibration.Id }};

			ExecuteNonQuery(sql, myParams);
			RecordDetachedAction(DetachedUpdate.TABLE.calibration, calibration.Id, DetachedUpdate.ACTION.modify);
			// Always returns 0, whatever the number of rows affected.
			return 0;
		}

		//--------------------------------------------------------------------------------------------------
		public void CalibrationDelete(Calibration calibration)
		{
			// Both child tables are cleared in one batch for this calibration before the
			// icalibration row itself is deleted, so no value or part link is left pointing at a
			// missing calibration.
			string sql = "DELETE FROM icalibrationvalue WHERE icalibration_id = @id;DELETE FROM partcalibration WHERE icalibration_id = @id;";

			SqlParameter[] myParams = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int) { Value = calibration.Id } };
			ExecuteNonQuery(sql, myParams);

			TableItemDelete("icalibration", calibration.Id);
		}

		//--------------------------------------------------------------------------------------------------
		public void CalibrationDeleteForPart(Calibration calibration, int partId)
		{
			// Removes only this part's use of the calibration: readings on components of the given
			// part, and the part link. The calibration definition and readings on other parts
			// stay.
			string sql = "DELETE FROM icalibrationvalue WHERE icalibration_id = @calibrationid AND icomponent_id IN (SELECT icomponent_id FROM icomponent WHERE ipart_id = @partid);" +
							"DELETE FROM partcalibration WHERE ipart_id = @partid AND icalibration_id = @calibrationid;";

			SqlParameter[] myParams = new SqlParameter[] {
				new SqlParameter("@calibrationid", SqlDbType.Int) { Value = calibration.Id },
				new SqlParameter("@partid", SqlDbType.Int) { Value = partId } };
			ExecuteNonQuery(sql, myParams);
		}

		//--------------------------------------------------------------------------------------------------
		public Calibration CalibrationGetDetails(int id)
		{
			// Returns null when no calibration has this id.
			DataTable table = TableItemGetDetails("icalibration", id);

			if (table.Rows.Count != 0)
			{
				return new Calibration(table.Rows[0]);
			}

			return null;
		}


		#endregion Calibration

		#region Calibration Value
		//--------------------------------------------------------------------------------------------------
		public void CalibrationValuesAddMiles(int locationId, DateTime date, float distance, int factorId, float factorValue)
		{
			// Records session mileage for a chassis through a stored procedure; locationId is sent
			// as @chassisid.
			SqlConnection conn = CreateOpenConnection();
			try
			{
				var sqlparams = new SqlParameter[] {
					new SqlParameter("@chassisid", SqlDbType.Int) { Value = locationId },
					new SqlParameter("@distance", SqlDbType.Real) { Value = distance },
					new SqlParameter("@weightingfactorid", SqlDbType.Int), 
					new SqlParameter("@weightingfactorvalue", SqlDbType.Real) { Value = factorValue },
					new SqlParameter("@sessionDate", SqlDbType.DateTime) { Value = date }};
				// Index 2 is @weightingfactorid, so reordering the parameter array would put the
				// factor id on the wrong parameter.
				SetNullableParameter(sqlparams[2], factorId);

				SqlCommand cmd = new SqlCommand("usp_calibrationvalue_add_session", conn, _transaction);
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Parameters.AddRange(sqlparams);

				cmd.ExecuteNonQuery();
			}
			catch (SqlException err)
			{
				HandleSqlError(err);
			}
			finally
			{
				CloseConnection(conn);
			}
		}

 
		//--------------------------------------------------------------------------------------------------
		public CalibrationValueList EnumerateCalibrationValues(int calibrationId, int componentId, bool lastonly)
		{
			// If the query fails and HandleSqlError returns, this table stays empty and an empty
			// list is returned.
			var table = new DataTable();

			var conn = CreateOpenConnection();
			using (var cmd = new SqlCommand())
			{
				cmd.Connection = conn;
				cmd.Transaction = _transaction;

				try
				{
					var sql = new StringBuilder();

					// CTE: compute rn + total per (component, calibration)
					sql.AppendLine(";WITH cv AS (");
					// Each value row gets its newest-first rank and the sum of all values in its
					// component and calibration group.
					sql.AppendLine("  SELECT");
					sql.AppendLine("      CV.*,");
					// This is just each row's own value. It is the group's latest value only on
					// rows where rn is 1, which is why lastonly filters on rn.
					sql.AppendLine("      CV.icalibrationvalue_value AS last_value_candidate,");
					sql.AppendLine("      ROW_NUMBER() OVER (");
					sql.AppendLine("          PARTITION BY CV.icomponent_id, CV.icalibration_id");
					// Newest date ranks 1, and ties on the same date go to the higher id. Example:
					// readings id 10 (day 1), id 11 and id 12 (both day 2) rank 12 as 1, 11 as 2
					// and 10 as 3.
					sql.AppendLine("          ORDER BY CV.icalibrationvalue_date DESC, CV.icalibrationvalue_id DESC");
					sql.AppendLine("      ) AS rn,");
					// NULL values count as zero. Values 1.5, NULL and 2.0 in one group give a
					// total of 3.5 on every row of that group.
					sql.AppendLine("      SUM(COALESCE(CV.icalibrationvalue_value,0)) OVER (");
					sql.AppendLine("          PARTITION BY CV.icomponent_id, CV.icalibration_id");
					sql.AppendLine("      ) AS total_value_for_component");
					sql.AppendLine("  FROM dbo.icalibrationvalue AS CV");

					// Filters inside the CTE
					var where = new System.Collections.Generic.List<string>();

					// A value of 0 means no calibration filter. The filter columns are the
					// partition columns, so filtering inside the CTE leaves each group's rank and
					// total unchanged and only reduces the rows scanned.
					if (calibrationId != 0)
					{
						where.Add("CV.icalibration_id = @CalibrationId");
						cmd.Parameters.Add("@CalibrationId", SqlDbType.Int).Value = calibrationId;
					}

					if (componentId != 0)
					{
						where.Add("CV.icomponent_id = @componentid");
						cmd.Parameters.Add("@componentid", SqlDbType.Int).Value = componentId;
					}

					// With both ids 0 no WHERE clause is added, and readings for all components
					// and calibrations are ranked.
					if (where.Count > 0)
					{
						sql.AppendLine("  WHERE " + string.Join(" AND ", where));
					}

					sql.AppendLine(")"); // close the CTE

					// Final SELECT
					sql.AppendLine("SELECT");
					sql.AppendLine("    C.icomponent_id,");
					sql.AppendLine("    CV.*,");
					sql.AppendLine("    CV.last_value_candidate      AS last_value,");
					sql.AppendLine("    CV.total_value_for_component AS total_value,");
					sql.AppendLine("    C.*,");
					sql.AppendLine("    L.*,");
					sql.AppendLine("    D.*");
					sql.AppendLine("FROM cv AS CV");
					// The inner join drops readings whose component row no longer exists. The left
					// joins keep components that have no location or department.
					sql.AppendLine("JOIN dbo.icomponent AS C ON C.icomponent_id = CV.icomponent_id");
					sql.AppendLine("LEFT JOIN dbo.ilocation   AS L ON L.ilocation_id   = C.ilocation_id");
					sql.AppendLine("LEFT JOIN dbo.idepartment AS D ON D.idepartment_id = L.idepartment_id");
					sql.AppendLine("WHERE 1=1");

					// Without a specific component, skip deleted components and hidden departments
					if (componentId == 0)
					{
						sql.AppendLine("  AND C.icomponent_deleted IS NULL");
						// The IS NULL branch keeps components with no department from the left
						// joins; without it, those rows would fail the <> test and disappear.
						sql.AppendLine("  AND (D.idepartment_level <> -1 OR D.idepartment_level IS NULL)");
					}

					if (lastonly)
					{
						// Leaves exactly one row per component and calibration pair: the
						// top-ranked reading.
						sql.AppendLine("  AND CV.rn = 1");
					}

					// Results are in ascending date order, while rn ranks in descending date
					// order.
					sql.AppendLine("ORDER BY CV.icalibrationvalue_date;");

					cmd.CommandText = sql.ToString();

					// The connection is already open, so Fill runs on it and leaves it open; the
					// finally block closes it.
					var adapter = new SqlDataAdapter(cmd);
					adapter.Fill(table);
				}
				catch (SqlException err)
				{
					HandleSqlError(err);
				}
				finally
				{
					CloseConnection(conn);
				}
			}

			return CalibrationValueList.FromTable(table);
		}

		//--------------------------------------------------------------------------------------------------
		public CalibrationValueList EnumerateCalibrationValuesOnChassis(int chassisId)
		{
			// Always returns only the latest reading per component and calibration, for components
			// located at the given chassis. Rank and total are computed over the whole value table
			// before the join narrows rows to that chassis. Components with no location are
			// excluded by the inner join on ilocation.
			string sql = @";WITH LatestValues AS
                    (
                        SELECT CV.*,
                               ROW_NUMBER() OVER
                               (
                                   PARTITION BY CV.icomponent_id, CV.icalibration_id
                                   ORDER BY CV.icalibrationvalue_date DESC,
                                            CV.icalibrationvalue_id DESC
                               ) AS rn,
                               SUM(COALESCE(CV.icalibrationvalue_value, 0)) OVER
                               (
                                   PARTITION BY CV.icomponent_id, CV.icalibration_id
                               ) AS total_value
                        FROM icalibrationvalue CV
                    )
                    SELECT CV.*,
                           CV.icalibrationvalue_value AS last_value,
                           C.*,
                           L.*
                    FROM LatestValues CV
                    JOIN icomponent C ON C.icomponent_id = CV.icomponent_id
                    JOIN ilocation L ON L.ilocation_id = C.ilocation_id
                                    AND L.ilocation_id = @chassisId
                    WHERE CV.rn = 1
                    ORDER BY CV.icalibrationvalue_date";

			var parms = new[]
			{
				new SqlParameter("@chassisId", SqlDbType.Int) { Value = chassisId }
			};

			// Same ranking as EnumerateCalibrationValues, but fixed to rn = 1 and with no
			// deleted-component or department filters.
			return CalibrationValueList.FromTable(PopulateTable(sql, parms));
		}

		//--------------------------------------------------------------------------------------------------
		public CalibrationValueList EnumerateCalibrationValuesOld(int calibrationId, int componentId, bool lastonly)
		{
			// Builds its query by string concatenation. The component filter and the deleted and
			// hidden-department conditions sit in join clauses rather than WHERE.
			var table = new DataTable();
			SqlConnection conn = CreateOpenConnection();

			try
			{
				string sql = "SELECT * FROM icalibrationvalue CV JOIN icomponent C ON C.icomponent_id = CV.icomponent_id ";
				if (componentId != 0)
				{
					// With a specific component, the location and department joins are left out
					// entirely, so no department rows are included.
					sql += String.Format(" AND C.icomponent_id = {0} ", componentId);
				}
				else
				{
					sql += "AND C.icomponent_deleted IS NULL JOIN ilocation L ON L.ilocation_id = C.ilocation_id JOIN idepartment D ON D.idepartment_id = L.idepartment_id " +
						" AND (D.idepartment_level IS NULL OR D.idepartment_level <> -1) ";
				}
				string whereClause = String.Empty;
				if (calibrationId != 0)
				{
					// A calibration filter starts the WHERE clause; without it whereClause stays
					// empty.
					whereClause = String.Format(" WHERE CV.icalibration_id = {0}", calibrationId);
				}

				if (lastonly)
				{
					// Adds WHERE when nothing came before and AND otherwise. For example,
					// calibrationId 3 with lastonly gives " WHERE CV.icalibration_id = 3 AND
					// CV.icalibrationvalue_id IN (...)".
					whereClause += whereClause == "" ? " WHERE " : " AND ";
					// For lastonly, each component's latest reading is the row with the highest id
					// across the whole value table, grouped only by component and not by
					// calibration or date.
					whereClause += "CV.icalibrationvalue_id IN (SELECT MAX(icalibrationvalue_id) FROM icalibrationvalue GROUP BY icomponent_id)";
				}
				sql = sql + whereClause + " ORDER BY CV.icalibrationvalue_date";
				new SqlDataAdapter(new SqlCommand(sql, conn, _transaction)).Fill(table);
			}
			catch (SqlException err)
			{
				HandleSqlError(err);
			}
			finally
			{
				CloseConnection(conn);
			}

			return CalibrationValueList.FromTable(table);
		}

		//--------------------------------------------------------------------------------------------------
		public int CalibrationValueAdd(CalibrationValue calibrationValue)
		{
			// Inserts one reading with its department, component, date, value, distance, factored
			// distance and note.
			string sql = "INSERT INTO icalibrationvalue (icalibration_id ,idepartment_id ,icomponent_id ,icalibrationvalue_date ,icalibrationvalue_value ,icalibrationvalue_distance ,icalibrationvalue_factored_distance ,icalibrationvalue_note) "
						+ " VALUES  (@calibration_id ,@department_id ,@component_id ,@date ,@value ,@distance ,@factored_distance ,@notes)";

			SqlParameter[] myParams = new SqlParameter[] {
				new SqlParameter("@calibration_id", SqlDbType.Int) { Value = calibrationValue.CalibrationId },
				new SqlParameter("@department_id", SqlDbType.Int) { Value = calibrationValue.DepartmentId },
				new SqlParameter("@component_id", SqlDbType.Int) { Value = calibrationValue.ComponentId },
				new SqlParameter("@date", SqlDbType.DateTime) { Value = calibrationValue.Date },
				new SqlParameter("@value", SqlDbType.Real) { Value = calibrationValue.Value },
				new SqlParameter("@distance", SqlDbType.Real) { Value = calibrationValue.Distance },
				new SqlParameter("@factored_distance", SqlDbType.Real) { Value = calibrationValue.FactoredDistance },
				new SqlParameter("@notes", SqlDbType.NVarChar) { Value = calibrationValue.Notes } };

			// The new row id is recorded as a detached add before being returned.
			int id =  AddRecord(sql, myParams);
			RecordDetachedAction(DetachedUpdate.TABLE.calibrationvalue, id, DetachedUpdate.ACTION.add);
			return id;
		}

		//--------------------------------------------------------------------------------------------------
		public int CalibrationValueUpdate(CalibrationValue calibrationValue)
		{
			// Overwrites every column of the reading identified by calibrationValue.Id, including
			// which calibration and component it belongs to.
			SqlConnection conn = CreateOpenConnection();

			try
			{
				using (SqlCommand cmd = new SqlCommand(@"UPDATE icalibrationvalue SET "
														+ " icalibration_id		= @calibration_id, "
														+ " idepartment_id		= @department_id, "
														+ " icomponent_id		= @component_id, "
														+ " icalibrationvalue_date = @date, "
														+ " icalibrationvalue_value = @value, "
														+ " icalibrationvalue_distance = @distance, "
														+ " icalibrationvalue_factored_distance = @factored_distance, "
														+ " icalibrationvalue_note = @notes "
														+ " WHERE icalibrationvalue_id = @id", conn, _transaction))
				{
					// Types are inferred by AddWithValue here, whereas CalibrationValueAdd
					// declares them explicitly, for example Real for value and distances.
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
			catch (SqlException err)
			{
				HandleSqlError(err);
			}
			finally
			{
				CloseConnection(conn);
			}
			// Runs after the finally block, so the modify entry is recorded whenever
			// HandleSqlError returns rather than throws. The method always returns 0.
			RecordDetachedAction(DetachedUpdate.TABLE.calibrationvalue, calibrationValue.Id, DetachedUpdate.ACTION.modify);
			return 0;
		}

		//--------------------------------------------------------------------------------------------------
		public void CalibrationValueDelete(CalibrationValue calibrationValue)
		{
			// Deletes the reading by primary key through the base helper; nothing is recorded
			// through RecordDetachedAction here.
			TableItemDelete("icalibrationvalue", calibrationValue.Id);
		}

		//--------------------------------------------------------------------------------------------------
		public CalibrationValue CalibrationValueGetDetails(int id)
		{
			CalibrationValue item = null;

			// Returns null when no reading has this id; otherwise the first row is wrapped in
			// CalibrationValue.
			DataTable table = TableItemGetDetails("icalibrationvalue", id);

			if (table.Rows.Count != 0)
			{
				item = new CalibrationValue(table.Rows[0]);
			}

			return item;
		}
		#endregion Calibration Value
		//==========================================================================================================================
		#endregion Calibration
	}
}
