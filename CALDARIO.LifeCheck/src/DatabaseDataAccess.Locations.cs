/*
 * Reads and writes fault statuses, groups and their personnel links, locations and chassis,
 * manufacturers and notes in SQL Server for the LifeCheck data layer. Text statements are written
 * into the shared _sql field and then run at once by the parameterless inherited helpers
 * ExecuteNonQuery, PopulateTable or GetRow. Other methods open their own connection through
 * CreateOpenConnection for parameterised commands or stored procedures. Inserts then read the new
 * key with SELECT @@IDENTITY on that same connection. A SqlException goes to HandleSqlError, and
 * most location, manufacturer and note changes are then passed to RecordDetachedAction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CALDARIO.DataAccess;
using CALDARIO.Common;
using System.ServiceProcess;
using System.Drawing;
using CALDARIO.LifeCheck;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        /// <summary>
        /// Inserts a fault status and returns its new identity, or 0 when a SqlException is
        /// handled. The customer id is always written as 0. The sequence is worked out inside the
        /// INSERT as one more than the current maximum, or 0 on an empty table, because ISNULL
        /// turns the NULL MAX of no rows into 0. For example, with sequences 0 to 4 present the new
        /// row gets 5.
        /// </summary>
        public int FaultStatusAdd (FaultStatus item)
        {
			int newId = 0;
			try
			{
				using (SqlConnection db = CreateOpenConnection())
				{
					// create the new entry
					_sql = "INSERT INTO [dbo].[faultstatus] (" +
						"[customer_id], " +
						"[faultstatus_name], " +
						"[faultstatus_sequence]) " +
						" VALUES (" +
						"0, " + // customer id
						PrepareSqlString(item.Name, 255) + ", " +
						"(SELECT ISNULL(MAX(faultstatus_sequence) + 1, 0) FROM faultstatus)" +
						");";

                    // The insert must run before the identity query, and both must use this one
                    // open connection, because @@IDENTITY gives the last identity created in the
                    // current session.
                    using (SqlCommand command = new SqlCommand(_sql, db))
						command.ExecuteNonQuery();

                    // get the new ID
                    using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", db))
						newId = Convert.ToInt32(command.ExecuteScalar());

				} // using, so the connection is auto-closed
			}
			catch (SqlException e)
			{
				// After a handled error the method goes on to return newId, which is still 0
				// unless the identity read had already finished.
				HandleSqlError(e);
			}

			return newId;
        }

        public void FaultStatusUpdate (FaultStatus item)
        {
            // Overwrites both name and sequence of the row with the item's id. Sequence and Id are
            // formatted straight in as numbers, and only the name passes through PrepareSqlString
            // with a length of 255.
            _sql = string.Format("UPDATE [faultstatus] SET [faultstatus_name] = {0}, [faultstatus_sequence] = {1} WHERE faultstatus_id = {2};",
                PrepareSqlString(item.Name, 255), item.Sequence, item.Id);

            ExecuteNonQuery();
        }

        public void FaultStatusDelete (FaultStatus item)
        {
            // Removes the row by its key through the shared TableItemDelete helper, which takes
            // the table name and id.
            TableItemDelete("faultstatus", item.Id);
        }

        /// <summary>
        /// Returns a FaultStatus built from the first row returned, or null when no row has this
        /// id.
        /// </summary>
        public FaultStatus FaultStatusGetDetails (int id)
        {
			DataTable table = TableItemGetDetails("faultstatus", id);
			if (table.Rows.Count > 0)
            {
				return new FaultStatus(table.Rows[0]);
			}
			return null;
		}

        /// <summary>
        /// TOP(1) stops the query after the first match, so at most one fault row is read. The
        /// result is true when at least one fault still uses this status.
        /// </summary>
        public bool FaultStatusIsReferenced (int id)
        {
            _sql = string.Format("SELECT TOP(1) fault_id FROM fault WHERE faultstatus_id = {0};", id);

            DataTable table = PopulateTable();
            return table.Rows.Count != 0;
        }

        public DataTable ForecastingPartDistances(int selectedPartId)
        {
            // The table is created before the try block, so a handled SqlException still returns a
            // DataTable object rather than null.
            DataTable dt = new DataTable();
            using (SqlConnection db = CreateOpenConnection())
            {
                try
                {
                    // The stored procedure takes a single integer @partID, and its result set is
                    // copied into dt by the adapter.
                    SqlParameter[] parameters = new SqlParameter[1];
                    parameters[0] = new SqlParameter("@partID", SqlDbType.Int);
                    parameters[0].Value = selectedPartId;

                    SqlCommand command = new SqlCommand("usp_forecasting_partdistances", db);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddRange(parameters);

                    SqlDataAdapter da = new SqlDataAdapter(command);
                    da.Fill(dt);
                }
                catch (SqlException e)
                {
                    HandleSqlError(e);
                }
                finally
                {
                    db.Dispose();
                    db.Close();
                }
            }
            return dt;
        }

        public Groups GroupEnumerate()
        {
            // Groups come back sorted by name, not by their group_sequence column, and
            // Groups.FromTable builds the collection from every returned row.
            _sql = "SELECT " +
                            "[group_id], " +
                            "[group_name], " +
                            "[group_sequence] " +
                            "FROM [group] " +
                            "ORDER BY [group_name];";

            DataTable table = PopulateTable();
            return Groups.FromTable(table);
        }

        public int GroupAdd (Group item)
        {
			int newId = 0;
			try
			{
				using (SqlConnection db = CreateOpenConnection())
				{
					// create the new group entry
					_sql = string.Format("INSERT INTO [dbo].[group] ([group_name], [group_sequence]) VALUES ({0}, {1});", PrepareSqlString (item.Name, 255), item.Sequence);

                    using (SqlCommand command = new SqlCommand(_sql, db))
						command.ExecuteNonQuery();

                    // get the new ID
                    using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", db))
						newId = Convert.ToInt32(command.ExecuteScalar());

				} // using, so the connection is auto-closed
			}
			catch (SqlException e)
			{
				HandleSqlError(e);
			}

			return newId;
        }

        public void GroupUpdate (Group item)
        {
            // Name goes through PrepareSqlString with a limit of 255; Sequence and Id are
            // formatted in as numbers.
            _sql = string.Format("UPDATE [dbo].[group] SET [group_name] = {0}, [group_sequence] = {1} WHERE [group_id] = {2};", PrepareSqlString (item.Name, 255), item.Sequence, item.Id);
            ExecuteNonQuery();
        }
        
        public void GroupDelete (Group item)
        {
            // Personnel rows in this group are first set to no group. After that the group row is
            // deleted, so no ipersonnel row is left pointing at a removed group id.
            _sql = string.Format("UPDATE [dbo].[ipersonnel] SET [group_id] = NULL WHERE [group_id] = {0};", item.Id);
            ExecuteNonQuery();
            TableItemDelete("group", item.Id);
        }

        public Group GroupGetDetails (int id)
        {
			DataTable table = TableItemGetDetails("group", id);
			if (table.Rows.Count > 0)
            {
				return Group.FromData(table.Rows[0]);
			}
			return null;
		}

        /// <summary>
        /// Links one person to one group and returns the new link key. No check is made for an
        /// existing pair; GroupPersonnelFind returns such a link if one is already present.
        /// </summary>
        public int GroupPersonnelAdd (GroupPersonnel item)
        {
			int newId = 0;
			try
			{
				using (SqlConnection db = CreateOpenConnection())
				{
					// create the new entry
					_sql = string.Format("INSERT INTO [dbo].[grouppersonnel] ([group_id], [ipersonnel_id]) VALUES ({0}, {1});", item.GroupId, item.PersonnelId);

                    using (SqlCommand command = new SqlCommand(_sql, db))
						command.ExecuteNonQuery();

                    // get the new ID
                    using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", db))
						newId = Convert.ToInt32(command.ExecuteScalar());

				} // using, so the connection is auto-closed
			}
			catch (SqlException e)
			{
				HandleSqlError(e);
			}
			return newId;
        }
        
        public void GroupPersonnelDelete (GroupPersonnel item)
        {
            // Deletes by the link row's own key, GroupPersonnelId, not by the group or personnel
            // id.
            TableItemDelete("grouppersonnel", item.GroupPersonnelId);
        }

        public GroupPersonnel GroupPersonnelFind (int groupId, int personnel_id)
        {
            // Matches on both keys together, and only the first matching row is turned into a
            // GroupPersonnel; with no match the method returns null.
            _sql = string.Format("SELECT * FROM grouppersonnel WHERE group_id = {0} AND ipersonnel_id = {1};", groupId, personnel_id);

            var table = PopulateTable();
            if (table.Rows.Count != 0)
                return GroupPersonnel.FromData(table.Rows[0]);

            return null;
        }

        public LocationList EnumerateLocations(bool chassisonly, bool sharedonly)
        {
            // Rows flagged as deleted are always left out.
            _sql = "SELECT * " +
                    "FROM [dbo].[ilocation] WHERE ilocation_deleted = 0 ";
            // chassisonly wins over sharedonly through the else-if, so with both true only the
            // chassis filter is applied. Shared locations are those with no department.
            if (chassisonly)
                _sql += " AND ilocation_ischassis = 1 ";
            else if (sharedonly)
                _sql += "  AND [idepartment_id] is null ";
            // Sorted by name first, then by parent id, so locations with the same name are grouped
            // by their parent.
            _sql += "ORDER BY ilocation_name, ilocation_parent_id";

            DataTable table = PopulateTable();
            return LocationList.FromTable(table);
        }

        /// <summary>
        /// Inserts a location with named parameters and returns its identity key. Optional ids go
        /// through SetNullableParameter, and IsChassis is written as 1 or 0. RecordDetachedAction
        /// runs after the connection block in every case, with newId, which is still 0 after a
        /// handled SqlException.
        /// </summary>
        public int LocationAdd(Location location)
        {
			int newId = 0;
			try
			{
				using (SqlConnection db = CreateOpenConnection())
				{
					// create the new entry
                    _sql = "INSERT INTO ilocation " +
                            " ([idepartment_id], " +
                            "[ilocation_name], " +
                            "[ilocation_parent_id], " +
                            "[team_id], " +
                            "[ilocation_ischassis], " +
                            "[iservicesheet_in_id], " +
                            "[iservicesheet_out_id], " +
                            "[icomponentstatus_in_id], " +
                            "[icomponentstatus_out_id], " +
                            "[ilocation_options]) " +
                            " VALUES  " +
                            "(@departmentid " +
                            ",@name " +
                            ",@parent_id, " +
                            "@team_id, " +
                            "@ischassis, " +
                            "@servicesheet_in_id, " + 
                            "@servicesheet_out_id, " +
                            "@componentstatus_in_id, " +
                            "@componentstatus_out_id, " +
                            "@options)";

                    // Each parameter name set below must match a placeholder in the statement
                    // above, or the command will not run.
                    using (SqlCommand command = new SqlCommand(_sql, db))
					{
                        SetNullableParameter(command, "@departmentid", location.DepartmentId);
						command.Parameters.AddWithValue("@name", location.Name);
                        SetNullableParameter(command, "@parent_id", location.ParentId);
                        SetNullableParameter (command, "@team_id", location.TeamId);
						command.Parameters.AddWithValue("@ischassis", location.IsChassis ? 1 : 0);

                        SetNullableParameter (command, "@servicesheet_in_id", location.ServiceSheetInId);
                        SetNullableParameter (command, "@servicesheet_out_id", location.ServiceSheetOutId);

                        SetNullableParameter(command, "@componentstatus_in_id", location.ComponentStatusInId);
                        SetNullableParameter(command, "@componentstatus_out_id", location.ComponentStatusOutId);

                        command.Parameters.AddWithValue ("@options", location.Options);
						command.ExecuteNonQuery();
					}

                    // get the new locationID
                    using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", db))
						newId = Convert.ToInt32(command.ExecuteScalar());

				} // using, so the connection is auto-closed
			}
			catch (SqlException e)
			{
				HandleSqlError(e);
			}
            RecordDetachedAction(DetachedUpdate.TABLE.location, newId, DetachedUpdate.ACTION.add);

            return newId;
        }

        /// <summary>
        /// Updates name, retired flag, team, service sheets, component statuses and options for the
        /// location's id. Department, parent and chassis flag are not changed here. The modify
        /// action is recorded after the connection block, and the method always returns 0.
        /// </summary>
        public int LocationUpdate(Location location)
        {
			using (SqlConnection db = CreateOpenConnection())
			{
				try
				{
                    _sql = "UPDATE [ilocation] SET [ilocation_name] = @name," +
                        "[ilocation_retired] = @retired, " +
                        "[team_id] = @team_id, " +
                        "[iservicesheet_in_id] = @servicesheet_in_id, " +
                        "[iservicesheet_out_id] = @servicesheet_out_id, " +
                        "[icomponentstatus_in_id] = @componentstatus_in_id, " +
                        "[icomponentstatus_out_id] = @icomponentstatus_out_id, " +
                        "[ilocation_options] = @options " +
                        "WHERE [ilocation_id] = @location_id";

                    // The out-status parameter here is called @icomponentstatus_out_id, matching
                    // this statement's placeholder, while LocationAdd uses
                    // @componentstatus_out_id; each name is tied only to its own SQL.
                    using (SqlCommand command = new SqlCommand(_sql, db))
					{
						command.Parameters.AddWithValue("@name", location.Name);
						command.Parameters.AddWithValue("@retired", location.IsRetired);
						command.Parameters.AddWithValue("@location_id", location.Id);
                        SetNullableParameter(command, "@team_id", location.TeamId);

                        SetNullableParameter (command, "@servicesheet_in_id", location.ServiceSheetInId);
                        SetNullableParameter (command, "@servicesheet_out_id", location.ServiceSheetOutId);


                        SetNullableParameter(command, "@componentstatus_in_id", location.ComponentStatusInId);
                        SetNullableParameter(command, "@icomponentstatus_out_id", location.ComponentStatusOutId);

                        command.Parameters.AddWithValue ("@options", location.Options);
						command.ExecuteNonQuery();
					}
				}
				catch (SqlException e)
				{
					HandleSqlError(e);
				}
				finally
				{
					db.Dispose();
					db.Close();
				}
			}
            RecordDetachedAction(DetachedUpdate.TABLE.location, location.Id, DetachedUpdate.ACTION.modify);

        	return 0;
        }

        /// <summary>
        /// Removes a location that nothing points at, but only flags a referenced one as deleted so
        /// chassis history and child locations keep a valid target. Always returns 0.
        /// </summary>
        public int LocationDelete(Location location)
        {
            // IsLocationReferenced writes its own query into _sql, which is why each branch below
            // sets _sql only after that call has returned.
            if (IsLocationReferenced(location))
            {
                // There are references, so just flag the row as deleted.
                _sql = string.Format("UPDATE ilocation SET ilocation_deleted = 1 WHERE ilocation_id = {0};", location.Id);
            }
            else
            {
                _sql = string.Format("DELETE FROM ilocation WHERE ilocation_id = {0};", location.Id);
            }
            ExecuteNonQuery();

            return 0;
        }

        /// <summary>
        /// Changes the team of every component at the location, not the location row itself. A
        /// teamId of 0 clears the team to NULL instead of storing 0.
        /// </summary>
        public void LocationSetTeam(int locationId, int teamId)
        {
            if (teamId == 0)
                _sql = string.Format("UPDATE icomponent SET team_id = null WHERE ilocation_id = {0};", locationId);
            else
                _sql = string.Format("UPDATE icomponent SET team_id = {0} WHERE ilocation_id = {1};", teamId, locationId);
            ExecuteNonQuery();
        }

        public void LocationRetire(int locationId, bool set)
        {
            // The flag is written as the text 1 or 0 to match the bit column.
            _sql = string.Format("UPDATE ilocation SET ilocation_retired = {0} WHERE ilocation_id = {1};", set ? "1" : "0", locationId);
            ExecuteNonQuery();
        }

        public void LocationLock(int locationId, bool set)
        {
            // Same pattern as LocationRetire, applied to the locked flag.
            _sql = string.Format("UPDATE ilocation SET ilocation_locked = {0} WHERE ilocation_id = {1};", set ? "1" : "0", locationId);
            ExecuteNonQuery();
        }

        /// <summary>
        /// Records, or clears, the department a chassis is detached to, on both the chassis row and
        /// every component at it. Locations that are not chassis are left untouched.
        /// </summary>
        public void ChassisDetach (Location location, int detachDepartmentID)
        {
            if (!location.IsChassis)
                return;

            // An id of 0 means clear the detachment. The location column is then set to NULL, but
            // the component column is set to 0, so the two tables mark this state in different
            // ways.
            if (detachDepartmentID == 0)
            {
                _sql = string.Format("UPDATE ilocation SET ilocation_detached_department_id = NULL WHERE ilocation_ischassis = 1 AND ilocation_id = {0};", location.Id);
                ExecuteNonQuery();
                _sql = string.Format("UPDATE icomponent SET icomponent_detached_department_id = 0 WHERE icomponent.ilocation_id = {0};", location.Id);
                ExecuteNonQuery();
                return;
            }

            // The chassis condition in the WHERE clause repeats the IsChassis check on the
            // database side.
            _sql = string.Format("UPDATE ilocation SET ilocation_detached_department_id = {0} WHERE ilocation_ischassis = 1 AND ilocation_id = {1};", detachDepartmentID, location.Id);
            ExecuteNonQuery();
            _sql = string.Format("UPDATE icomponent SET icomponent_detached_department_id = {0} WHERE icomponent.ilocation_id = {1};", detachDepartmentID, location.Id);
            ExecuteNonQuery();
        }

        public bool IsLocationReferenced(Location location)
        {
            // Yields 1 when the location has any chassis history row or is the parent of another
            // location, otherwise 0. Only this one location's row is evaluated, because the query
            // filters on its id.
            _sql = "SELECT CASE WHEN "
                + "EXISTS(SELECT 1 FROM ichassishistory t1 WHERE t1.ilocation_id = l.ilocation_id) "
                + "OR EXISTS(SELECT 1 FROM ilocation t3 WHERE t3.ilocation_parent_id = l.ilocation_id) "
                + "THEN 1 ELSE 0 END AS reference_flag "
                + "FROM ilocation l WHERE l.ilocation_id = " + location.Id.ToString();
            // The scalar comes back as an int and is compared with 1 to give the result.
            return (int)ExecuteScalar(_sql) == 1;
        }

        /// <summary>
        /// Retiring moves the chassis to the first department found with level -1; un-retiring
        /// moves it to one with level 0. If no department has that level, the subquery gives NULL
        /// and the chassis ends up with no department.
        /// </summary>
        public void ChassisRetire(int locationId, bool set)
        {
            if (set)
            {
                _sql = "UPDATE ilocation SET ilocation_retired = 1, idepartment_id = "
                    + "(SELECT TOP(1)idepartment_id FROM idepartment WHERE idepartment_level = -1) "
                    + string.Format(" WHERE ilocation_id = {0};", locationId);
            }
            else
            {
                _sql = "UPDATE ilocation SET ilocation_retired = 0, idepartment_id = "
                    + "(SELECT TOP(1)idepartment_id FROM idepartment WHERE idepartment_level = 0) "
                    + string.Format(" WHERE ilocation_id = {0};", locationId);
            }
            ExecuteNonQuery();
        }

        public int LocationComponentCount(int locationId)
        {
            // Counts every component whose location is this one.
            _sql = string.Format("SELECT COUNT(icomponent_id) FROM icomponent WHERE icomponent.ilocation_id = {0};", locationId);

            return (int)ExecuteScalar(_sql);
        }

        public Location LocationGetDetails(int locationId)
        {
            // Reads all columns of the single location row with this id; GetRow gives null when
            // none exists, and then the method returns null.
            _sql = "SELECT ilocation.* FROM ilocation WHERE ilocation_id = " + locationId.ToString();

            DataRow row = GetRow();
            if (row != null)
                return Location.FromData(row);

            return null;
        }

        public Location LocationGetDetails(string departmentName, string locationName)
        {
            // This is an inner join, so a location with no department, a shared one, can never
            // match here. FindLocation covers that case.
            _sql = "SELECT ilocation.* "
                + "FROM ilocation "
                + "JOIN idepartment ON idepartment.idepartment_id = ilocation.idepartment_id "
                + "WHERE ilocation_name = " + PrepareSqlString(locationName, 255)
                + " AND idepartment_name = " + PrepareSqlString(departmentName, 255) + ";";

            DataRow row = GetRow();
            if (row != null)
                return Location.FromData(row);

            return null;
        }

        /// <summary>
        /// Returns true when at least one location has this exact name and chassis flag. Deleted
        /// rows are not filtered out. A null name is sent as an empty string, because AddWithValue
        /// cannot take a plain null.
        /// </summary>
        public bool LocationExists(string name, bool isChassis)
        {
            int recordCount = 0;

            // connect to the database
            using (SqlConnection db = CreateOpenConnection())
            {
                try
                {
                    // create the SQL string
                    _sql = "SELECT COUNT(*) FROM ilocation WHERE ilocation_name = @name AND ilocation_ischassis = " + (isChassis ? "1" : "0");

                    // set up the SQL command
                    SqlCommand command = new SqlCommand(_sql, db);
                    // The chassis flag is built into the SQL text as 1 or 0, while the name is
                    // passed as a parameter.
                    command.Parameters.AddWithValue("@name", (object)name ?? string.Empty);
                    SqlDataReader reader = command.ExecuteReader();

                    // read the count
                    if (reader.Read())
                        recordCount = reader.GetInt32(0);
                }
                catch (SqlException e)
                {
                    HandleSqlError(e);
                }
                finally
                {
                    db.Dispose();
                    db.Close();
                }
            }

            return (recordCount != 0);
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal. For example,
        /// Bay's becomes Bay''s, and null becomes an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        public Location FindLocation(string departmentName, string locationName)
        {
            // Finds a location by name within the named department. Only the first matching row is
            // turned into a Location, and null is returned when nothing matches.
            _sql = "SELECT * FROM ilocation L LEFT JOIN idepartment D ON L.idepartment_id = D.idepartment_id WHERE L.ilocation_name = '" + EscapeSqlText(locationName) + "' AND D.idepartment_name = '" + EscapeSqlText(departmentName) + "';";

            // The shared department has no row to join to, so for its name the query is replaced
            // by one that matches locations with no department.
            if (departmentName == Department.SharedDepartment.Name)
                _sql = "SELECT * FROM ilocation WHERE ilocation_name = '" + EscapeSqlText(locationName) + "' AND idepartment_id IS NULL;";

            DataTable table = PopulateTable();
            if (table.Rows.Count != 0)
                return Location.FromData(table.Rows[0]);

            return null;
        }

        public void LocationShare (int locationId)
        {
            // Clearing the department makes the location shared, which is the condition that
            // EnumerateLocations uses for sharedonly.
            _sql = string.Format("UPDATE ilocation SET idepartment_id = null WHERE ilocation_id = {0};", locationId);
            ExecuteNonQuery();
        }

        /// <summary>
        /// A null department, or one with id 0, means chassis from every department. Retired
        /// chassis are left out unless includeRetired is true. Each row is turned into a Location
        /// one by one and added to a new list.
        /// </summary>
        public LocationList EnumerateChassis(Department department, bool includeRetired = false)
        {
            _sql = "SELECT ilocation.* " +
                    "FROM ilocation " +
                    "WHERE ilocation_ischassis = 1";

            if (department != null && department.Id != 0)
            {
                _sql += " AND idepartment_id = " + department.Id.ToString();
            }
            if (!includeRetired)
                _sql += " AND ilocation_retired = 0";

            _sql += " ORDER BY ilocation_name";

            DataTable table = PopulateTable();
            LocationList List = new LocationList();
            foreach (DataRow row in table.Rows)
            {
                Location item = Location.FromData(row);
                List.Add(item);
            }
            return List;
        }

        public LocationList EnumerateChassisInstances(string chassisname)
        {
            // Lists the non-retired chassis that share this exact name, each one a separate
            // instance.
            _sql = "SELECT ilocation.* " +
                   "FROM ilocation " +
                   "WHERE ilocation_ischassis = 1 AND ilocation_retired = 0 AND ilocation_name = " 
                   + PrepareSqlString(chassisname, 255) 
                   + " ORDER BY ilocation_name";
            return LocationList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Anything that is not a chassis is handed to LocationAdd, which records its own detached
        /// action. A chassis is created by the usp_chassis_add procedure from its name and
        /// department only, and the new id comes back through an output parameter.
        /// </summary>
        public int ChassisAdd(Location chassis)
        {
            if (!chassis.IsChassis)
                return LocationAdd(chassis);

            int newId = 0;

			// connect to the database
			using (SqlConnection db = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[3];
					parameters[0] = new SqlParameter("@cName", SqlDbType.VarChar, 255);
					parameters[0].Value = chassis.Name;
					parameters[1] = new SqlParameter("@department_id", SqlDbType.Int);
					parameters[1].Value = chassis.DepartmentId;
					parameters[2] = new SqlParameter("@nReturnId", SqlDbType.Int);
					parameters[2].Direction = ParameterDirection.Output;

					SqlCommand command = new SqlCommand("[usp_chassis_add]", db);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.AddRange(parameters);

                    // create the chassis in the database
					command.ExecuteNonQuery();
					// The output parameter is only filled once the procedure has run, so it is
					// read after ExecuteNonQuery.
					newId = (int)parameters[2].Value;
				}
				catch (SqlException e)
				{
					HandleSqlError(e);
				}
				finally
				{
					db.Dispose();
					db.Close();
				}
			}
            // Records the add with newId, which is still 0 if the procedure call failed and was
            // handled.
            RecordDetachedAction(DetachedUpdate.TABLE.location, newId, DetachedUpdate.ACTION.add);
			return newId;
        }

        #region Manufacturer

        /// <summary>
        /// Get all the manufacturers
        /// </summary>
        /// <returns>A list of manufacturers</returns>
        public Manufacturers EnumerateManufacturers()
        {
            // Reads the imanufacturer table through the shared enumerate helper, which also takes
            // the manufacturer name column, and Manufacturers.FromTable builds the list.
            DataTable table = TableItemEnumerate("imanufacturer", "imanufacturer_name");

            return Manufacturers.FromTable(table);
        }

        /// <summary>
        /// Add a new manufacturer to the database
        /// </summary>
        /// <param name="theManufacturer">the new manufacturer</param>
        /// <returns>The new ID</returns>
        public int ManufacturerAdd(Manufacturer theManufacturer )
        {
			// The new id comes from the procedure's RETURN value, because @nReturnID is set as
			// ReturnValue, unlike the output parameter that ChassisAdd uses.
			int newId = 0;

			// connect to the database
			using (SqlConnection db = CreateOpenConnection())
			{
				try
				{
					// set up the SP parameters
					SqlParameter[] parameters = new SqlParameter[12];
					// Parameter sizes follow the procedure's declarations: 255 for most text, 64
					// for postcode and telephone, and 1020 for notes.
					parameters[0] = new SqlParameter("@cName", SqlDbType.VarChar, 255);
					parameters[0].Value = theManufacturer.Name;
					
                    parameters[1] = new SqlParameter("@cAddress", SqlDbType.VarChar, 255);
					parameters[1].Value = theManufacturer.Address;
					
                    parameters[2] = new SqlParameter("@cCity", SqlDbType.VarChar, 255);
					parameters[2].Value = theManufacturer.City;
					
                    parameters[3] = new SqlParameter("@cRegion", SqlDbType.VarChar, 255);
					parameters[3].Value = theManufacturer.Region;
					
                    parameters[4] = new SqlParameter("@cPostcode", SqlDbType.VarChar, 64);
					parameters[4].Value = theManufacturer.Postcode;
					
                    parameters[5] = new SqlParameter("@cContactTelephone", SqlDbType.VarChar, 64);
					parameters[5].Value = theManufacturer.Telephone;
					
                    parameters[6] = new SqlParameter("@cContactName", SqlDbType.VarChar, 255);
					parameters[6].Value = theManufacturer.Contact;
					
                    parameters[7] = new SqlParameter("@cContactEmail", SqlDbType.VarChar, 255);
					parameters[7].Value = theManufacturer.Email;
					
                    parameters[8] = new SqlParameter("@cWWW", SqlDbType.VarChar, 255);
					parameters[8].Value = theManufacturer.WWW;
					
                    parameters[9] = new SqlParameter("@cTerms", SqlDbType.VarChar, 255);
					parameters[9].Value = theManufacturer.PaymentTerms;
					
                    parameters[10] = new SqlParameter("@cNotes", SqlDbType.VarChar, 1020);
					parameters[10].Value = theManufacturer.Notes;
					
                    parameters[11] = new SqlParameter("@nReturnID", SqlDbType.Int);
					parameters[11].Direction = ParameterDirection.ReturnValue;

					SqlCommand command = new SqlCommand("usp_manufacturer_add", db);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.AddRange(parameters);

					// create the manufacturer
					command.ExecuteNonQuery();
					newId = (int)parameters[11].Value;
				}
				catch (SqlException e)
				{
					HandleSqlError(e);
				}
				finally
				{
					db.Dispose();
					db.Close();
				}
			}
            RecordDetachedAction(DetachedUpdate.TABLE.manufacturer, newId, DetachedUpdate.ACTION.add);
			return newId;
        }

        /// <summary>
        /// Update the details for a manufacturer
        /// </summary>
        /// <param name="theManufacturer">the manufacturer</param>
        public int ManufacturerUpdate(Manufacturer theManufacturer )
        {
			// connect to the database
			using (SqlConnection db = CreateOpenConnection())
			{
				try
				{
					// set up the SP parameters
					SqlParameter[] parameters = new SqlParameter[12];

					// The id goes first so the procedure knows which row to change. No return
					// parameter is added, and the method always returns 0.
					parameters[0] = new SqlParameter("@nManufacturerID", SqlDbType.Int);
					parameters[0].Value = theManufacturer.Id;

					parameters[1] = new SqlParameter("@cName", SqlDbType.VarChar, 255);
					parameters[1].Value = theManufacturer.Name;

					parameters[2] = new SqlParameter("@cAddress", SqlDbType.VarChar, 255);
					parameters[2].Value = theManufacturer.Address;

					parameters[3] = new SqlParameter("@cCity", SqlDbType.VarChar, 255);
					parameters[3].Value = theManufacturer.City;

					parameters[4] = new SqlParameter("@cregion", SqlDbType.VarChar, 255);
					parameters[4].Value = theManufacturer.Region;

					parameters[5] = new SqlParameter("@cPostcode", SqlDbType.VarChar, 64);
					parameters[5].Value = theManufacturer.Postcode;

					parameters[6] = new SqlParameter("@cContactTelephone", SqlDbType.VarChar, 64);
					parameters[6].Value = theManufacturer.Telephone;

					parameters[7] = new SqlParameter("@cContactName", SqlDbType.VarChar, 255);
					parameters[7].Value = theManufacturer.Contact;

					parameters[8] = new SqlParameter("@cContactEmail", SqlDbType.VarChar, 255);
					parameters[8].Value = theManufacturer.Email;

					parameters[9] = new SqlParameter("@cWWW", SqlDbType.VarChar, 255);
					parameters[9].Value = theManufacturer.WWW;

					parameters[10] = new SqlParameter("@cTerms", SqlDbType.VarChar, 255);
					parameters[10].Value = theManufacturer.PaymentTerms;

					parameters[11] = new SqlParameter("@cNotes", SqlDbType.VarChar, 1020);
					parameters[11].Value = theManufacturer.Notes;

					SqlCommand command = new SqlCommand("usp_manufacturer_update", db);
					command.CommandType = CommandType.StoredProcedure;
					command.Parameters.AddRange(parameters);

					// update the manufacturer
					command.ExecuteNonQuery();
				}
				catch (SqlException e)
				{
					HandleSqlError(e);
				}
				finally
				{
					db.Dispose();
					db.Close();
				}
			}
            RecordDetachedAction(DetachedUpdate.TABLE.manufacturer, theManufacturer.Id, DetachedUpdate.ACTION.modify);
			return 0;
        }

        /// <summary>
        /// Delete a manufacturer
        /// </summary>
        /// <param name="manufacturer">the manufacturer</param>
        public int ManufacturerDelete(Manufacturer manufacturer)
        {
            // Parts that point at the manufacturer are unlinked first, then its row is deleted,
            // and then the delete is recorded. Always returns 0.
            _sql = string.Format("UPDATE ipart SET imanufacturer_id = NULL WHERE imanufacturer_id = {0};", manufacturer.Id);
            ExecuteNonQuery();
            TableItemDelete("imanufacturer", manufacturer.Id);
            RecordDetachedAction(DetachedUpdate.TABLE.manufacturer, manufacturer.Id, DetachedUpdate.ACTION.delete);
            return 0;
        }

        /// <summary>
        /// Get the manufacturer whose id is in the parameter
        /// </summary>
        /// <param name="id">the manufacturer id</param>
        public Manufacturer ManufacturerGetDetails(int id)
        {
            // Stays null unless a row with this id is found.
            Manufacturer man = null;

            DataTable table = TableItemGetDetails("imanufacturer", id);
            if (table.Rows.Count != 0)
                man = new Manufacturer(table.Rows[0]);

            return man;
        }

        public Manufacturer ManufacturerGet(string name)
        {
            Manufacturer man = null;

            // Looks the manufacturer up by its name column instead of its id; only the first
            // matching row is used.
            DataTable table = TableItemGetDetailsByColumn("imanufacturer", "imanufacturer_name", name);
            if (table.Rows.Count != 0)
                man = new Manufacturer(table.Rows[0]);

            return man;
        }

        /// <summary>
        /// Get the number of parts belonging to a manufacturer
        /// </summary>
        /// <param name="manufacturerId">the manufacturer</param>
        /// <returns>the count</returns>
        public int ManufacturerPartsCount(int manufacturerId)
        {
            int recordCount = 0;

            // connect to the database
            using (SqlConnection db = CreateOpenConnection())
            {
                try
                {
                    // create the SQL string
                    _sql = "SELECT COUNT(ipart_id) FROM ipart WHERE imanufacturer_id = " + manufacturerId.ToString();

                    // set up the SQL command
                    SqlCommand command = new SqlCommand(_sql, db);
                    SqlDataReader reader = command.ExecuteReader();

                    // read the count
                    if (reader.Read())
                        recordCount = (int)reader[0];
                }
                catch (SqlException e)
                {
                    HandleSqlError(e);
                }
                finally
                {
                    db.Dispose();
                    db.Close();
                }
            }
            return recordCount;
        }

        #endregion

        public NoteList NoteEnumerate(Note.OWNER owner, int ownerId, int categoryId)
        {
            // Notes are picked by owner type, stored as the enum's int value, and the owner's id.
            // Department columns come through a left join, so notes with no department are still
            // returned.
            _sql = "SELECT inote.*, idepartment.* " +
                   "FROM inote " +
                   "LEFT JOIN idepartment ON (inote.idepartment_id = idepartment.idepartment_id)\t" +
                   string.Format("WHERE inote_type = {0} AND inote_parent_id = {1}", (int)owner, ownerId);
            // A categoryId of 0 means every category; any other value limits the notes to that
            // category. The result is ordered by date.
            if (categoryId != 0)
                _sql += string.Format(" AND notecategory_id = {0}", categoryId);
            _sql += " ORDER BY inote_date;";

            return NoteList.FromTable(PopulateTable());
        }

        /// <summary>
        /// Stores the note and returns the id of that first note only. With acknowledge set, a
        /// component note also flags its component for acknowledgement. With addToChildren set, a
        /// copy goes to each child of an assembly component, and each copy passes the same flags on
        /// down. A chassis note is copied to every component found at that location.
        /// </summary>
        public int NoteAdd(Note note, bool acknowledge, bool addToChildren)
        {
            int noteId = NoteAddNoAcknowledge(note);

            if ((note.Type == Note.OWNER.component) && acknowledge)
                ComponentSetNoteToAcknowledge(note.ParentId, true);

            if (addToChildren)
            {
                if (note.Type == Note.OWNER.component)
                {
                    Component component = Component.Find(note.ParentId);
                    if ((component != null) && (component.Part.IsAssembly))
                    {
                        foreach (Component childComponent in component.ChildComponents)
                        {
                            // Each copy starts from the original note, with its id reset to 0 and
                            // its owner switched to the child. For example, a note on assembly A
                            // with children B and C, where B is itself an assembly with child D,
                            // ends up on A, B, D and C.
                            Note newNote = new Note(note);
                            newNote.Id = 0;
                            newNote.ParentId = childComponent.Id;

                            NoteAdd(newNote, acknowledge, addToChildren);
                        }
                    }
                }
                else if  (note.Type == Note.OWNER.chassis)
                {
                    //Go down to each component of the chassis
                    Location location = Location.FindById(note.ParentId);
                    ComponentList components = ComponentList.GetAll(null, 0, location, 0, false, false, null, -1);
                    foreach (Component component in components)
                    {
                        Note newNote = new Note(note);
                        newNote.Id = 0;
                        newNote.ParentId = component.Id;

                        // addToChildren is passed as false here, so a chassis note reaches the
                        // chassis's components and goes no further down.
                        NoteAdd(newNote, acknowledge, false);
                    }
                }
            }
            return noteId;
        }

        /// <summary>
        /// Inserts one note with named parameters and returns its identity key. User and category
        /// may be null, while the department id is sent as it is. The add action is recorded after
        /// the connection block, with newId, which is 0 after a handled SqlException.
        /// </summary>
        public int NoteAddNoAcknowledge(Note note)
        {
            int newId = 0;
            try
            {
                using (SqlConnection db = CreateOpenConnection())
                {
                    // create the new entry
                    _sql = "INSERT INTO inote (inote_text, inote_date, idepartment_id, user_id, inote_type, inote_parent_id, notecategory_id) VALUES (@text, @date, @department_id, @user_id, @type, @parent_id, @categoryid)";

                    using (SqlCommand command = new SqlCommand(_sql, db))
                    {
                        command.Parameters.AddWithValue("@text", note.Text);
                        command.Parameters.AddWithValue("@department_id", note.DepartmentId);
                        SetNullableParameter(command, "@user_id", note.UserId);
                        command.Parameters.AddWithValue("@type", (int)note.Type);
                        command.Parameters.AddWithValue("@parent_id", note.ParentId);
                        command.Parameters.AddWithValue("@date", note.Date);
                        SetNullableParameter(command, "@categoryid", note.CategoryId);
                        command.ExecuteNonQuery();
                    }

                    // get the new ID
                    using (SqlCommand command = new SqlCommand("SELECT @@IDENTITY", db))
                        newId = Convert.ToInt32(command.ExecuteScalar());

                } // using, so the connection is auto-closed
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.note, newId, DetachedUpdate.ACTION.add);

            return newId;
        }
    }
}
