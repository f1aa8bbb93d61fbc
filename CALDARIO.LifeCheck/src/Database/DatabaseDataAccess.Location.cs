/*
 * Reads and writes location and chassis rows, and records the use that components build up
 * (distance, starts, durations, cycles) when chassis sessions and wheel sets are logged or
 * removed. It also holds a few maintenance helpers. Single-statement methods go through shared
 * helpers such as GetRow, PopulateTable, ExecuteScalar and ExecuteNonQuery. The multi-statement
 * updates start with DatabaseBeginTransaction and commit or roll back only when ownsTransaction
 * says they began the transaction, so a caller that already opened one keeps control of it. The
 * session methods write rows that refer to an existing chassis history or wheel history id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck.Database
{
	/// <summary>
	/// Data Access methods for Location and Chassis related functionality.
	/// </summary>
	public partial class DatabaseDataAccess
	{
		#region Location methods

		/// <summary>
		/// Retrieves details of the specified locationId.
		/// </summary>
		/// <param name="locationId">Unique locaiton identifier.</param>
		/// <returns>Returns Location details object.</returns>
		public Location LocationGetDetails(int locationId)
		{
			string sql = "SELECT ilocation.* FROM ilocation WHERE ilocation_id = @locationId;";
			var parms = new List<SqlParameter>
			{
				new SqlParameter("@locationId", SqlDbType.Int) { Value = locationId }
			};
			
			// A null row from GetRow is returned to the caller as a null Location.
			DataRow row = GetRow(sql, parms);
			if (row != null)
				return Location.FromData(row);

			return null;
		}

		public Location LocationGetDetails(string departmentName, string locationName)
		{
			// The inner JOIN needs a matching department row, so a location with a null department
			// id is never found by this overload, unlike the shared-department branch of
			// FindLocation.
			string sql = "SELECT ilocation.* FROM ilocation "
				+ "JOIN idepartment ON idepartment.idepartment_id = ilocation.idepartment_id "
				+ "WHERE ilocation_name = @locationName AND idepartment_name = @departmentName;";
			
			var parms = new List<SqlParameter>
			{
				new SqlParameter("@locationName", SqlDbType.VarChar, 255) { Value = locationName },
				new SqlParameter("@departmentName", SqlDbType.VarChar, 255) { Value = departmentName }
			};
			
			DataRow row = GetRow(sql, parms);
			if (row != null)
				return Location.FromData(row);

			return null;
		}

		/// <summary>
		/// Determines whether a location exists.
		/// </summary>
		/// <param name="name">Name of the location.</param>
		/// <param name="isChassis">if set to <c>true</c> if chassis.</param>
		/// <returns></returns>
		public bool LocationExists(string name, bool isChassis)
		{
			// Any non-zero count gives true, so duplicate names still report that the location
			// exists. A null name is sent as an empty string and matches only rows whose name is
			// empty.
			string sql = "SELECT COUNT(*) FROM ilocation WHERE ilocation_name = @name AND ilocation_ischassis = @isChassis;";
			var parms = new List<SqlParameter>
			{
				new SqlParameter("@name", SqlDbType.NVarChar, -1) { Value = name ?? string.Empty },
				new SqlParameter("@isChassis", SqlDbType.Bit) { Value = isChassis }
			};
			int count = (int)ExecuteScalar(sql, parms);
			return count != 0;
		}

		/// <summary>
		/// Finds the location object based on department and location names.
		/// </summary>
		/// <param name="departmentName">Name of the department.</param>
		/// <param name="locationName">Name of the location.</param>
		/// <returns>Location instance, or null if not found.</returns>
		public Location FindLocation(string departmentName, string locationName)
		{
			string sql;
			// Locations of the shared department are stored with a null department id. For that
			// name the query ignores the department table and matches on the null instead.
			if (departmentName == Department.SharedDepartment.Name)
			{ // Shared department
				sql = "SELECT * FROM ilocation WHERE ilocation_name = @locationName AND idepartment_id IS NULL;";
			}
			else
			{
				// Because the WHERE clause tests the department name, this LEFT JOIN keeps only
				// rows that have a department, so unassigned locations never match in this branch.
				sql = "SELECT * FROM ilocation L LEFT JOIN idepartment D ON L.idepartment_id = D.idepartment_id "
				+ "WHERE L.ilocation_name = @locationName AND D.idepartment_name = @departmentName;";
			}
			
			// @departmentName is supplied even to the shared-department query, which does not
			// reference it. Null names become empty strings.
			var parms = new List<SqlParameter>
			{
				new SqlParameter("@locationName", SqlDbType.NVarChar, 255) { Value = locationName ?? string.Empty },
				new SqlParameter("@departmentName", SqlDbType.NVarChar, 255) { Value = departmentName ?? string.Empty }
			};
			
			DataTable dtLocationData = PopulateTable(sql, parms, false);
			// When several rows match, only the first is returned. In the join branch, SELECT *
			// also places the department columns in the row given to Location.FromData.
			if (dtLocationData.Rows.Count != 0)
			{
				return Location.FromData(dtLocationData.Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// Shares the specified location id.
		/// </summary>
		/// <param name="locationId">The location id.</param>
		public void LocationShare(int locationId)
		{
			// Setting the department id to null is what the IS NULL test in FindLocation treats as
			// a shared location.
			string sql = string.Format("UPDATE ilocation SET idepartment_id = null WHERE ilocation_id = {0};", locationId);
			ExecuteNonQuery(sql, NoParams);
		}

		/// <summary>
		/// Enumerates all chassis.
		/// </summary>
		/// <returns></returns>
		public LocationList EnumerateChassis(Department department, bool includeRetired = false)
		{
			// Starts with every chassis row and narrows it. A null department, or one whose Id is
			// 0, adds no department filter, so chassis from all departments are listed.
			string sql = "SELECT ilocation.* FROM ilocation WHERE ilocation_ischassis = 1";
			
			// Add department filter if a specific department is provided
			if (department != null && department.Id != 0)
			{
				sql += " AND idepartment_id = " + department.Id;
			}
			
			// Add retirement filter if not including retired chassis
			if (!includeRetired)
			{
				sql += " AND ilocation_retired = 0";
			}
			
			sql += " ORDER BY ilocation_name";
			
			// Each row becomes one Location, in name order. No matches give an empty list rather
			// than null.
			DataTable dt = PopulateTable(sql, NoParams, false);
			LocationList list = new LocationList();
			foreach (DataRow row in dt.Rows)
			{
				Location l = Location.FromData(row);
				list.Add(l);
			}
			return list;
		}

		/// <summary>
		/// Adds the specified chassis to the database.
		/// </summary>
		/// <param name="chassis">Chassis to add.</param>
		/// <returns>Returns new chassis id.</returns>
		public int ChassisAdd(Location chassis)
		{
			// A location whose IsChassis flag is false is handed to LocationAdd, so only chassis
			// go through the stored procedure below.
			if (!chassis.IsChassis)
				return LocationAdd(chassis);
			
			int chassisId = 0;
			SqlConnection conn = CreateOpenConnection();
			
			try
			{
				// The name is trimmed before it is stored. The third entry is the output parameter
				// that receives the new id.
				SqlParameter[] parms =
				{
					new SqlParameter("@cName", SqlDbType.VarChar, 255) { Value = chassis.Name.Trim() },
					new SqlParameter("@department_id", SqlDbType.Int) { Value = chassis.DepartmentId },
					new SqlParameter("@nReturnId", SqlDbType.Int) { Direction = ParameterDirection.Output }
				};
				
				// The command is given _transaction, so the insert runs inside whatever
				// transaction that field holds.
				SqlCommand comm = new SqlCommand("[usp_chassis_add]", conn, _transaction)
				{
					CommandType = CommandType.StoredProcedure
				};
				
				comm.Parameters.AddRange(parms);
				comm.ExecuteNonQuery();
				
				// Index 2 must stay in step with the position of @nReturnId in the array above.
				chassisId = (int)parms[2].Value;
				
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex);
			}
			finally
			{
				CloseConnection(conn);
			}
			
			// The new id is recorded as a location add only after the connection has been closed.
			RecordDetachedAction(DetachedUpdate.TABLE.location, chassisId, DetachedUpdate.ACTION.add);
			return chassisId;
		}

		#endregion



		/// <summary>
		/// Record chassis session to the database.
		/// </summary>
		/// <param name="chassisHistory"></param>
		/// <param name="checks">Session check list</param>
		/// <param name="factors">Session component factors</param>
		public void RecordSession(ChassisHistory chassisHistory, CheckNameList checks, Dictionary<int, float> factors)
		{
			// Every component, history and check update for the session runs inside this one
			// transaction. It is committed here only when this call started it.
			SqlConnection sqlConnection = DatabaseBeginTransaction(out bool ownsTransaction);
			try
			{
				// Each entry maps a factor id to its weighting. Key 0 stands for components that
				// have no factor and is matched with IS NULL in both statements below.
				foreach (var pair in factors)
				{
					int factorId = pair.Key;
					float factor = pair.Value;
					// For a distance of 10 and a factor of 1.5, weighted life grows by 15 while
					// distance run grows by 10.
					float weightedDistance = chassisHistory.Distance * factor;
					
					// Adds the session totals to every component of the chassis in this factor
					// group and marks them updated. Last-used takes the session date, and
					// last-updated takes the server clock.
					string stmt2 = "UPDATE icomponent "
					+ "SET icomponent_distance_run = (icomponent_distance_run + @distance),"
					+ "icomponent_startcount = (icomponent_startcount + @starts),"
					+ "icomponent_duration_run = (icomponent_duration_run + @duration1),"
					+ "icomponent_duration2_run = (icomponent_duration2_run + @duration2),"
					+ "icomponent_life_weighted = (icomponent_life_weighted + @weighted_distance),"
					+ "icomponent_lastused = @date,"
					+ "icomponent_lastupdated = GETDATE(),"
					+ "icomponent_updated = 1 "
					+ "WHERE " + string.Format(" icomponent.ilocation_id = {0} ", chassisHistory.ChassisId)
					+ " AND icomponent.ifactor_id "
					+ ((factorId == 0) ? " is null" : " = " + factorId);
					using (SqlCommand cmd = new SqlCommand(stmt2, sqlConnection, _transaction))
					{
						cmd.Parameters.AddWithValue("@distance", chassisHistory.Distance);
						cmd.Parameters.AddWithValue("@starts", chassisHistory.Starts);
						cmd.Parameters.AddWithValue("@duration1", chassisHistory.Duration1);
						cmd.Parameters.AddWithValue("@duration2", chassisHistory.Duration2);
						cmd.Parameters.AddWithValue("@weighted_distance", weightedDistance);
						cmd.Parameters.AddWithValue("@date", chassisHistory.Date);
						cmd.ExecuteNonQuery();
					}
 
					// Inserts one component history row per component in the factor group, linked
					// to the session and carrying the factor value. GROUP BY folds the template
					// joins, which can return several rows for one component, into a single row.
					var stmt3 =
					"INSERT INTO icomponenthistory (icomponent_id, icomponenthistory_parentcomponent_id, ichassishistory_id, ifactor_id, icomponenthistory_factor_value, icomponenthistory_created, icomponenthistory_comment) " +
						"SELECT " +
							"C.icomponent_id, " +
							"C.icomponent_parent_id, " +
							"@chassishistoryid, " +
							"@factorid, " +
							"@factorvalue, " +
							"1, " +
							"CASE " +
								"WHEN MAX(NULLIF(LTRIM(RTRIM(CTP.ichassistemplatepart_comment)), '')) IS NULL " +
									"THEN COALESCE(@comment, '') " +
								"ELSE COALESCE(@comment, '') + " +
									// Add a separator line break when there's an existing comment and the comming comment is not empty
									"CASE WHEN NULLIF(LTRIM(RTRIM(@comment)), '') IS NOT NULL " +
										"THEN CHAR(13) + CHAR(10) ELSE '' END + " +
									"MAX(NULLIF(LTRIM(RTRIM(CTP.ichassistemplatepart_comment)), '')) " +
							"END " +
					"FROM icomponent C " +
						"INNER JOIN ipart P ON P.ipart_id = C.ipart_id " +
						"LEFT JOIN ichassistemplatecomponent CTC ON C.icomponent_id = CTC.icomponent_id " +
						"LEFT JOIN ichassistemplatepart CTP ON CTP.ichassistemplatepart_id = CTC.ichassistemplatepart_id " +
					"WHERE " + string.Format("C.ilocation_id = {0} AND C.ifactor_id {1} ", chassisHistory.ChassisId, (factorId == 0) ? " IS NULL" : " = @factorid") +
						"GROUP BY C.icomponent_id, C.icomponent_parent_id;";
					
					// Here @factorid serves both as the value stored in the row and, for non-zero
					// factors, as the WHERE filter.
					using (SqlCommand cmd = new SqlCommand(stmt3, sqlConnection, _transaction))
					{
						cmd.Parameters.AddWithValue("@chassishistoryid", chassisHistory.Id);
						// The session comment is copied only when CopyCommentToComponents is set.
						// Otherwise an empty string feeds the CASE above.
						cmd.Parameters.AddWithValue("@comment",
							chassisHistory.CopyCommentToComponents ? chassisHistory.Comments : "");
						cmd.Parameters.AddWithValue("@factorvalue", factor);
						SetNullableParameter(cmd, "@factorid", factorId);
						cmd.ExecuteNonQuery();
					}
				}

				// Adds the session distance to each check's value on every chassis component. It
				// skips components that already have a later session whose description equals the
				// check name and whose icheckvalues_life_new is positive, so a back-dated session
				// does not add distance past that check.
				foreach (CheckName check in checks)
				{
					string stmt4 = "UPDATE icheckvalues "
						 + " SET icheckvalues_distance_run = (icheckvalues_distance_run + @distance)"
						 + " WHERE ichecktype_id = @checkid"
						 + " AND icheckvalues.icomponent_id IN "
						 + "   (SELECT icomponent.icomponent_id FROM icomponent "
						 + string.Format("    WHERE icomponent.ilocation_id = {0} ", chassisHistory.ChassisId)
						 + "    AND icomponent.icomponent_id NOT IN "
						 + "       (SELECT icomponent.icomponent_id "
						 + "        FROM icomponent "
						 + "       INNER JOIN icomponenthistory ON icomponent.icomponent_id = icomponenthistory.icomponent_id"
						 + "       INNER JOIN ichassishistory ON icomponenthistory.ichassishistory_id = ichassishistory.ichassishistory_id"
						 + "       INNER JOIN icheckvalues ON icomponent.icomponent_id = icheckvalues.icomponent_id"
						 + "       WHERE icheckvalues_life_new > 0 AND icheckvalues.ichecktype_id = @checkid "
						 + "        AND ichassishistory.ichassishistory_description = @checkname "
						 + "        AND ichassishistory.ichassishistory_date > @date "
						 + string.Format("       AND icomponent.ilocation_id = {0} ", chassisHistory.ChassisId)
						 + "      ) "
						 + "   ) ";
					using (SqlCommand cmd = new SqlCommand(stmt4, sqlConnection, _transaction))
					{
						cmd.Parameters.AddWithValue("@distance", chassisHistory.Distance);
						cmd.Parameters.AddWithValue("@checkid", check.Id);
						cmd.Parameters.AddWithValue("@checkname", check.Name);
						cmd.Parameters.AddWithValue("@date", chassisHistory.Date);
						cmd.ExecuteNonQuery();
					}
				}

				// A second pass does the same for duration. It adds Duration1 and tests
				// icheckvalues_duration_race_new instead of the life column. Duration2 only
				// reaches the component rows above.
				foreach (CheckName check in checks)
				{
					string stmt5 = "UPDATE icheckvalues "
						+ " SET icheckvalues_duration_run = (icheckvalues_duration_run + @duration)" 
						+ " WHERE ichecktype_id = @checkid"
						+ " AND icheckvalues.icomponent_id IN "
						+ "   (SELECT icomponent.icomponent_id FROM icomponent "
						+ string.Format("    WHERE icomponent.ilocation_id = {0} ", chassisHistory.ChassisId)
						+ "    AND icomponent.icomponent_id NOT IN "
						+ "       (SELECT icomponent.icomponent_id "
						+ "        FROM icomponent "
						+ "       INNER JOIN icomponenthistory ON icomponent.icomponent_id = icomponenthistory.icomponent_id"
						+ "       INNER JOIN ichassishistory ON icomponenthistory.ichassishistory_id = ichassishistory.ichassishistory_id"
						+ "       INNER JOIN icheckvalues ON icomponent.icomponent_id = icheckvalues.icomponent_id"
						+ "       WHERE icheckvalues_duration_race_new > 0 AND icheckvalues.ichecktype_id = @checkid "
						+ "        AND ichassishistory.ichassishistory_description = @checkname "
						+ "        AND ichassishistory.ichassishistory_date > @date "
						+ string.Format("       AND icomponent.ilocation_id = {0} ", chassisHistory.ChassisId)
						+ "      ) "
						+ "   ) ";
					using (SqlCommand cmd = new SqlCommand(stmt5, sqlConnection, _transaction))
					{
						cmd.Parameters.AddWithValue("@duration", chassisHistory.Duration1);
						cmd.Parameters.AddWithValue("@checkid", check.Id);
						cmd.Parameters.AddWithValue("@checkname", check.Name);
						cmd.Parameters.AddWithValue("@date", chassisHistory.Date);
						cmd.ExecuteNonQuery();
					}
				}
				
				if (ownsTransaction)
				{
					DatabaseCommitTransaction();
				}
			}
			catch (SqlException ex)
			{
				// Rolls back only a transaction this call started. If the rollback throws,
				// HandleSqlError receives the original SQL error, and then the original exception
				// is rethrown.
				try
				{
					if (ownsTransaction)
					{
						DatabaseRollbackTransaction();
					}
				}
				catch (Exception)
				{
					HandleSqlError(ex);
				}
				throw;
			}
		}
		
		/// <summary>
		/// Removes a wheel set from the specified session, and updates the associated status information.
		/// </summary>
		/// <param name="wheelHistory"></param>
		/// <param name="checks">Session checks</param>
		public void WheelSetRemoveSession(
			WheelHistory wheelHistory,
			CheckNameList checks)
		{
			// The wheel component and the entries of its ChildComponents form the set whose
			// history and running totals are reverted.
			var components = new ComponentList();
			Component component = wheelHistory.Component;
			components.Add(component);
			components.AddRange(component.ChildComponents);

			DatabaseBeginTransaction(out bool ownsTransaction);
			try
			{
				// Remove the wheel history data
				foreach (Component c in components)
				{
					// Deletes this component's wheel history row for the session, then subtracts
					// the same DistanceRun and Cycles from its totals.
					string sql = "DELETE FROM wheelhistory WHERE ichassishistory_id = @chassishistoryid AND icomponent_id = @componentid;";
					var parms = new List<SqlParameter>
					{
						new SqlParameter("@chassishistoryid", SqlDbType.Int) { Value = wheelHistory.ChassisHistoryId },
						new SqlParameter("@componentid", SqlDbType.Int) { Value = c.Id }
					};
					ExecuteNonQuery(sql, parms);

					// Weighted life is reduced by the raw distance, mirroring WheelSetAddSession,
					// which adds the raw distance to it with no factor.
					sql = "UPDATE icomponent SET"
						+ "\r\n\t\t\t\t\t\t\ticomponent_distance_run = icomponent_distance_run - @distance,"
						+ "\r\n\t\t\t\t\t\t\ticomponent_cycles_run = icomponent_cycles_run - @cycles,"
						+ "\r\n\t\t\t\t\t\t\ticomponent_life_weighted = icomponent_life_weighted - @distance,"
						+ "\r\n\t\t\t\t\t\t\ticomponent_lastupdated = GETDATE()"
						+ "\r\n\t\t\t\t\t\t\tWHERE icomponent_id = @componentid;";
					parms = new List<SqlParameter>
					{
						new SqlParameter("@distance", SqlDbType.Float) { Value = wheelHistory.DistanceRun },
						new SqlParameter("@cycles", SqlDbType.Int) { Value = wheelHistory.Cycles },
						new SqlParameter("@componentid", SqlDbType.Int) { Value = c.Id }
					};
					ExecuteNonQuery(sql, parms);
				}

				// Update the icheckvalues table to set the distance run since the last 'reset' or null
				foreach (CheckName check in checks)
				{
					// Check values are recomputed from the remaining history rather than reduced,
					// so the deletions above must run first.
					foreach (Component c in components)
					{
						// Get the 'reset' date
						string sql = "SELECT MAX(CH.ichassishistory_date) "
							+ "\r\n\t\t\t\t\t\t\t\t\t\tFROM ichassishistory CH "
							+ "\r\n\t\t\t\t\t\t\t\t\t\tINNER JOIN wheelhistory WH "
							+ "\r\n\t\t\t\t\t\t\t\t\t\tON CH.ichassishistory_id = WH.ichassishistory_id "
							+ "\r\n\t\t\t\t\t\t\t\t\t\tWHERE WH.icomponent_id = @componentid "
							+ "\r\n\t\t\t\t\t\t\t\t\t\tAND CH.ichassishistory_description LIKE @resetPattern;";
						var parms2 = new List<SqlParameter>
						{
							new SqlParameter("@componentid", SqlDbType.Int) { Value = c.Id },
							new SqlParameter("@resetPattern", SqlDbType.NVarChar) { Value = check.Name + " Reset%" }
						};
						var val = ExecuteScalar(sql, parms2);
						// With no reset found, a fixed early date is used, so the sum below covers
						// the component's whole history.
						DateTime resetDate = (val != null && val != DBNull.Value) ? 
							Convert.ToDateTime(val) : new DateTime(2010, 1, 1);

						// Sum the distance since the reset date
						sql = "SELECT SUM(WH.distance) "
							+ "\r\n\t\t\t\t\t\t\t\tFROM wheelhistory WH "
							+ "\r\n\t\t\t\t\t\t\t\tINNER JOIN ichassishistory CH "
							+ "\r\n\t\t\t\t\t\t\t\tON CH.ichassishistory_id = WH.ichassishistory_id "
							+ "\r\n\t\t\t\t\t\t\t\tWHERE WH.icomponent_id = @componentid "
							+ "\r\n\t\t\t\t\t\t\t\tAND CH.ichassishistory_sessionname <> '' "
							+ "\r\n\t\t\t\t\t\t\t\tAND CH.ichassishistory_date >= @lastResetDate;";
						parms2 = new List<SqlParameter>
						{
							new SqlParameter("@componentid", SqlDbType.Int) { Value = c.Id },
							new SqlParameter("@lastResetDate", SqlDbType.DateTime) { Value = resetDate }
						};
						val = ExecuteScalar(sql, parms2);
						float newDistance = (val != null && val != DBNull.Value) ? 
							Convert.ToSingle(val) : 0.0f;

						// Update with the new distance
						sql = "UPDATE icheckvalues "
							+ "\r\n\t\t\t\t\t\t\t\tSET icheckvalues_distance_run = @distance "
							+ "\r\n\t\t\t\t\t\t\t\tWHERE icomponent_id = @componentid "
							+ "\r\n\t\t\t\t\t\t\t\tAND ichecktype_id = @checkid;";
						parms2 = new List<SqlParameter>
						{
							new SqlParameter("@distance", SqlDbType.Float) { Value = newDistance },
							new SqlParameter("@componentid", SqlDbType.Int) { Value = c.Id },
							new SqlParameter("@checkid", SqlDbType.Int) { Value = check.Id }
						};
						ExecuteNonQuery(sql, parms2);
					}
				}
				if (ownsTransaction)
				{
					DatabaseCommitTransaction();
				}
			}
			catch (Exception)
			{
				// On any exception, not only SQL ones, a transaction this call began is rolled
				// back. A failing rollback is ignored so that the original error is the one
				// rethrown.
				if (ownsTransaction)
				{
					try
					{
						DatabaseRollbackTransaction();
					}
					catch (Exception)
					{
					}
				}
				throw;
			}
		}
		
		/// <summary>
		/// Adds a wheel set to the specified session, and updates the associated status information.
		/// </summary>
		/// <param name="wheelHistory"></param>
		/// <param name="checks">Session checks</param>
		public void WheelSetAddSession(
			WheelHistory wheelHistory,
			CheckNameList checks)
		{
			// The ids are ints, so joining them gives a plain comma-separated list that is placed
			// straight into the IN clauses below. Sorting fixes the order of the list.
			List<int> componentIds = ComponentGetAllChildren(wheelHistory.Component.Id).Select(c => c.Id).ToList();
			componentIds.Sort();
			string scrubbedComponentIdList = string.Join(",", componentIds);

			SqlConnection sqlConnection = DatabaseBeginTransaction(out bool ownsTransaction);
			try
			{
				// Update the component distance and life data
				string stmt1 = "UPDATE icomponent SET icomponent_distance_run = (icomponent_distance_run + @distance),"
					+ "icomponent_life_weighted = (icomponent_life_weighted + @distance),"
					+ "icomponent_cycles_run = COALESCE(icomponent_cycles_run, 0) + @cycles,"
					+ "icomponent_lastused = @date, icomponent_updated = 1, icomponent_lastupdated = GETDATE() WHERE icomponent_id IN (" + scrubbedComponentIdList + ");";

				using (SqlCommand cmd = new SqlCommand(stmt1, sqlConnection, _transaction))
				{
					cmd.Parameters.AddWithValue("@distance", wheelHistory.DistanceRun);
					cmd.Parameters.AddWithValue("@cycles", wheelHistory.Cycles);
					cmd.Parameters.AddWithValue("@date", wheelHistory.Date);
					cmd.ExecuteNonQuery();
				}
				
				// Update the icheckvalues table
				foreach (CheckName check in checks)
				{
					// Adds the wheel set's distance to each session check's value on every listed
					// component. Unlike RecordSession, there is no exclusion for later sessions.
					string stmt2 = "UPDATE icheckvalues "
						+ " SET icheckvalues_distance_run = (icheckvalues_distance_run + @distance)"
						+ " WHERE ichecktype_id = @check_id"
						+ " AND icheckvalues.icomponent_id IN (" + scrubbedComponentIdList + "); ";
					using (SqlCommand cmd = new SqlCommand(stmt2, sqlConnection, _transaction))
					{
						cmd.Parameters.AddWithValue("@distance", wheelHistory.DistanceRun);
						cmd.Parameters.AddWithValue("@check_id", check.Id);
						cmd.ExecuteNonQuery();
					}
				}

				// Add a null history entry
				scrubbedComponentIdList = string.Join(",", componentIds.Where(id => id != wheelHistory.ComponentId));
				// When the wheel has no other components, the insert is skipped.
				if (!string.IsNullOrEmpty(scrubbedComponentIdList))
				{
					string stmt3 = "INSERT INTO wheelhistory (ichassishistory_id, "
					  + "wheelhistory_parent_id, parent_component_id, icomponent_id, distance, cycles) "
					  + "(SELECT @chassishistory_id, @wheelhistory_id, icomponent_parent_id, icomponent_id, @distance, @cycles "
					  + " FROM icomponent WHERE icomponent_id IN (" + scrubbedComponentIdList + "));";
					using (SqlCommand cmd = new SqlCommand(stmt3, sqlConnection, _transaction))
					{
						cmd.Parameters.AddWithValue("@chassishistory_id", wheelHistory.ChassisHistoryId);
						cmd.Parameters.AddWithValue("@wheelhistory_id", wheelHistory.Id);
						cmd.Parameters.AddWithValue("@distance", wheelHistory.DistanceRun);
						cmd.Parameters.AddWithValue("@cycles", wheelHistory.Cycles);
						cmd.ExecuteNonQuery();
					}
				}
				
				if (ownsTransaction)
				{
					DatabaseCommitTransaction();
				}
			}
			catch (SqlException ex)
			{
				try
				{
					if (ownsTransaction)
					{
						DatabaseRollbackTransaction();
					}
				}
				catch (Exception)
				{
					HandleSqlError(ex);
				}
				throw;
			}
		}

		/// <summary>
		/// Updates the chassis accident.
		/// </summary>
		/// <param name="chassis">The chassis to update.</param>
		/// <param name="subsectionIds">The subsection ids.</param>
		public void ChassisSetAccident(Location chassis, string subsectionIds)
		{
			string sql;
			// An empty string flags every component on the chassis. A null string takes the else
			// branch instead.
			if (subsectionIds == "")
			{
				sql = string.Format("UPDATE icomponent SET icomponent.icomponent_accident = 1 "
				 + ",icomponent.icomponent_updated = 1, icomponent_lastupdated = GETDATE() "
				 + "WHERE ilocation_id = {0};", chassis.Id);
			}
			else
			{
				// Entries that do not parse as integers are dropped, so ' 3, x,5' becomes '3,5'.
				string scrubbedSubsectionIds = string.Join(",", (subsectionIds ?? string.Empty)
					.Split(',')
					.Select(s => s.Trim())
					.Where(s => int.TryParse(s, out int _)));
				// Only components whose part belongs to one of the listed subsections are flagged
				// as in an accident.
				sql = "UPDATE icomponent SET icomponent.icomponent_accident = 1 "
					+ ",icomponent.icomponent_updated = 1, icomponent_lastupdated = GETDATE() "
					+ "WHERE icomponent.icomponent_id IN "
					+ "  (SELECT icomponent.icomponent_id FROM icomponent "
					+ "   INNER JOIN ipart ON icomponent.ipart_id = ipart.ipart_id "
					+ string.Format("  WHERE icomponent.ilocation_id = {0} AND ipart.isubsection_id IN ({1})", chassis.Id, scrubbedSubsectionIds)
					+ "   )";
			}

			ExecuteNonQuery(sql, NoParams);
		}

		/// <summary>
		/// Adds distance to the specified component branch and updates related check data.
		/// </summary>
		/// <param name="componentId">Unique component identifier to add to.</param>
		/// <param name="distance">Distance to add.</param>
		/// <param name="cycles">Cycles to add.</param>
		/// <param name="starts">Starts to add.</param>
		/// <param name="factorValue">Weighting factor value.</param>
		/// <param name="duration_minutes">duration in minutes to be added.</param>
		public void ComponentAddMiles(int componentId, float distance, int cycles, int starts, float factorValue, int duration_minutes)
		{
			// Uses its own connection and passes _transaction to the command. It never commits.
			SqlConnection sqlConnection = CreateOpenConnection();
			try
			{
				// A distance of 12.5 with factorValue 2 adds 25 to weighted life but 12.5 to
				// distance run.
				float weightedDistance = distance * factorValue;
				// Only the row with the given id changes; no child rows or check values are
				// touched. Starts and cycles treat null as 0 before adding, while distance,
				// weighted life and duration do not.
				string stmt = "UPDATE icomponent "
					  + "SET icomponent_distance_run = icomponent_distance_run + @distance "
					  + ",icomponent_startcount = COALESCE(icomponent_startcount, 0) + @starts "
					  + ",icomponent_cycles_run = COALESCE(icomponent_cycles_run, 0) + @cycles "
					  + ",icomponent_life_weighted = (icomponent_life_weighted + @weighteddistance) "
					  + ",icomponent_duration_run = icomponent_duration_run + @duration_minutes "
					  + ",icomponent_updated = 1, icomponent_lastupdated = GETDATE() "
					  + " WHERE "
					  + " icomponent_id = @componentid";
				
				using (SqlCommand cmd = new SqlCommand(stmt, sqlConnection, _transaction))
				{
					cmd.Parameters.AddWithValue("@distance", distance);
					cmd.Parameters.AddWithValue("@starts", starts);
					cmd.Parameters.AddWithValue("@cycles", cycles);
					cmd.Parameters.AddWithValue("@weighteddistance", weightedDistance);
					cmd.Parameters.AddWithValue("@componentid", componentId);
					cmd.Parameters.AddWithValue("@duration_minutes", duration_minutes);
					cmd.ExecuteNonQuery();
				}
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex);
			}
			finally
			{
				CloseConnection(sqlConnection);
			}
		}
		
		/// <summary>
		/// Gets the last direction change for the specified chassis.
		/// </summary>
		/// <param name="componentId">Chassis to get history for.</param>
		/// <returns>Returns chassis history information.</returns>
		public ChassisHistory ComponentGetLastDirectionChange(int componentId)
		{
			DataTable dataTable = new DataTable();
			SqlConnection sqlConnection = CreateOpenConnection();
			try
			{
				// The value in the first column of the first returned row is used as a chassis
				// history id.
				SqlCommand sqlCommand = new SqlCommand("usp_component_getlastdirectionchange", sqlConnection, _transaction)
				{
					CommandType = CommandType.StoredProcedure
				};
				sqlCommand.Parameters.AddWithValue("@component_id", componentId);
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
				sqlDataAdapter.Fill(dataTable);
			}
			catch (SqlException ex)
			{
				HandleSqlError(ex);
			}
			finally
			{
				CloseConnection(sqlConnection);
			}
			
			// An empty table, including after a SQL error that HandleSqlError did not rethrow,
			// gives null.
			if (dataTable.Rows.Count != 0)
			{
				ChassisHistory chassisHistory = ChassisHistory.GetDetails((int)dataTable.Rows[0][0]);
				// The history is returned only when its description does not contain the first
				// entry of Component.Directions. Otherwise the result is null.
				if (!chassisHistory.Description.Contains(Component.Directions[0]))
				{
					return chassisHistory;
				}
			}
			return null;
		}

		#region INTERNAL USE ONLY
		/// <summary>
		/// This is usefull internal tool for executing scripts on Database.
		/// </summary>
		/// <param name="aCmdText">String with T-SQL script to execute.</param>
		/// <returns>String with status of script executing.</returns>
		public string RunMaintenanceScript(string aCmdText)
		{
			string retVal = "Command(s) completed successfully.";
			SqlConnection sqlConnection = DatabaseBeginTransaction(out bool ownsTransaction);
			try
			{
				// Splits on every semicolon, including any inside literals or comments. Each piece
				// runs as its own command within one transaction.
				string[] queries = aCmdText.Split(new string[]{";"}, StringSplitOptions.RemoveEmptyEntries);
				foreach (var query in queries)
				{
					using (SqlCommand cmd = new SqlCommand(query, sqlConnection, _transaction))
					{
						cmd.ExecuteNonQuery();
					}
				}
				if (ownsTransaction)
				{
					DatabaseCommitTransaction();
				}
			}
			catch (SqlException ex)
			{
				try
				{
					if (ownsTransaction)
					{
						DatabaseRollbackTransaction();
					}
				}
				catch (SqlException exRollback)
				{
					// A failed rollback goes to HandleSqlError. Either way, the original message
					// becomes the return value.
					HandleSqlError(exRollback);
				}
				// SQL failures are reported as the returned message text rather than as an
				// exception.
				retVal = ex.Message;
			}
			return retVal;
		}
		
		/// <summary>
		/// Executes the generic query.
		/// </summary>
		/// <param name="sql">The SQL query.</param>.
		/// <param name="throwErrors">throw errors if true; false to handle errors as exception</param>.
		/// <returns>DataTable object with results of query.</returns>
		public DataTable ExecuteGenericQuery(string sql, bool throwErrors = false)
		{
			DataTable dt = new DataTable();
			SqlConnection sqlConnection = CreateOpenConnection();
			try
			{
				SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(sql, sqlConnection, _transaction));
				adapter.Fill(dt);
			}
			catch (SqlException ex)
			{
				// With throwErrors set, the SqlException propagates after finally closes the
				// connection. Otherwise HandleSqlError deals with it and the table, possibly
				// empty, is returned.
				if (throwErrors)
				{
					throw;
				}
				HandleSqlError(ex);
			}
			finally
			{
				CloseConnection(sqlConnection);
			}
			return dt;
		}

		/// <summary>
		/// Copy current LifeCheck DB to specific target database
		/// </summary>
		/// <param name="targetDatabase">Memeber LifeCheckDatabase instance for source DB and to instantiate target DB.</param>
		/// <param name="targetDatabaseName">database name</param>
		/// <param name="confirmDropTarget">Indicates whether to ask user for confirmation before proceeding to drop target</param>
		/// <returns>true if the copy completed; otherwise false</returns>
		///<remarks>LCC-512</remarks>
		public bool CopyDatabase(LifeCheckDatabase targetDatabase, string targetDatabaseName, bool confirmDropTarget)
		{
			// The steps run in order: drop any existing target, create it, switch targetDatabase
			// to the new name, create its objects, copy the data. The first step that reports
			// false stops the copy.
			if (!DropExistingTargetDatabase(targetDatabase, targetDatabaseName, confirmDropTarget))
				return false;

			if (!CreateTargetDatabase(targetDatabase, targetDatabaseName))
				return false;

			// The name is changed only after the database has been created, so the two later steps
			// work against the new database.
			targetDatabase.DatabaseName = targetDatabaseName;
			if (!CreateTargetDatabaseObjects(targetDatabase))
				return false;

			if (!CopySourceDatabaseToTarget(targetDatabase))
				return false;

			return true;
		}

		#endregion
	}


}
