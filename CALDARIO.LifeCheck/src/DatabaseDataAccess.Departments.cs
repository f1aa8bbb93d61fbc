/*
 * Reads and writes department, password, detached-update, document, driver, calendar event, event
 * name and factor rows in SQL Server. Most methods do one of three things: build a parameterized
 * SqlCommand on a connection from CreateOpenConnection, call a stored procedure with explicit
 * SqlParameters, or assign the shared _sql field and then at once call a parameterless helper such
 * as ExecuteNonQuery, PopulateTable or GetRow. New keys come either from SELECT @@IDENTITY on the
 * same connection or from an @nReturnId output parameter. Many add, modify and delete methods then
 * call RecordDetachedAction, which writes an idetachedupdate row only in detached mode.
 * SqlExceptions go to HandleSqlError, and returned ids stay 0 when no value was read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using Infragistics.Documents.Excel;
using CALDARIO.Common;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
	public partial class DatabaseDataAccess : Database.DatabaseDataAccess
	{
		#region Public Methods

		// department

		public int DepartmentAdd(Department department)
		{
			// Stays 0 unless both the insert and the identity read succeed; if a SqlException
			// reaches HandleSqlError and it returns, 0 is what the caller gets.
			int nReturnId = 0;

			SimpleAES aes = new SimpleAES();
			aes.EncryptToString("");

			try
			{
				using (var cn = CreateOpenConnection())
				{
					// A new department always starts with the detached and logged-in flags at 0;
					// DepartmentUpdate and SetLoggedIn change them later.
					_sql =
						"INSERT INTO idepartment " +
							" (idepartment_name, idepartment_level, idepartment_isdetached, idepartment_isloggedin, ownercolor) " +
								" VALUES " +
							" (@name, @level, 0, 0, @ownercolor) ";

					using (var cmd = new SqlCommand(_sql, cn))
					{
						cmd.Parameters.AddWithValue("@name", department.Name);
						cmd.Parameters.AddWithValue("@level", (int)department.AccessLevel);
						// ColorTranslator.ToHtml stores the colour as text: a named colour such as
						// Color.Red becomes its name, and other colours become #RRGGBB with the
						// alpha channel dropped.
						string ownerColor = ColorTranslator.ToHtml( department.OwnerColor );
						cmd.Parameters.AddWithValue("@ownercolor", ownerColor);

						cmd.ExecuteNonQuery();
					}

					// @@IDENTITY gives the last identity value made on this connection, so it must
					// run on cn after the insert; a new connection would not see the row just
					// added. It also counts identities made by triggers, not only by this insert.
					using (var cmdIdentity = new SqlCommand("SELECT @@IDENTITY", cn))
					{
						nReturnId = Convert.ToInt32(cmdIdentity.ExecuteScalar());
					}

					// Each new department gets two locations, Location 1 and Location 2, linked by
					// the id just read, so they can only be created after the identity query.
					new Location { Name = "Location 1", DepartmentId = nReturnId }.Add();
					new Location { Name = "Location 2", DepartmentId = nReturnId }.Add();
				}
			}
			catch (SqlException e)
			{
				HandleSqlError(e);
			}

			RecordDetachedAction(DetachedUpdate.TABLE.location, 
								 nReturnId,
								 DetachedUpdate.ACTION.add);

			return nReturnId;
		}

		/// <summary>
		/// Writes only the logged-in flag, as 1 or 0, for the row whose id matches department.Id;
		/// other columns are left as they are.
		/// </summary>
		public void SetLoggedIn(Department department)
		{
			// Update the record in the database...
			_sql = "UPDATE [idepartment] " +
						" SET [idepartment_isloggedin] = " + (department.IsLoggedIn ? "1" : "0") +
						" WHERE [idepartment_id] = " + department.Id + ";";
			ExecuteNonQuery();

			return;
		}

		// Passwords...
		public void ResetAllPasswords()
		{
			// NOTE! - Using Empty String as Password!

			SimpleAES aes = new SimpleAES();
			string emptyString = aes.EncryptToString( "" );

			// The statement has no WHERE clause, so every user row receives this same encrypted
			// value and an empty salt.
			_sql = "UPDATE [user] " +
				   "SET [user_password] = '" + emptyString + "', [user_salt]='';";
			ExecuteNonQuery();
			return;
		}

		/// <summary>
		/// Reads every department password, encrypts it with one SimpleAES instance and writes each
		/// result back with its own UPDATE, one row at a time. Whatever is stored gets encrypted,
		/// so a second run encrypts the already encrypted text again.
		/// </summary>
		public void EncryptPasswordsV520()
		{
			// Enumerate the passwords and encrypt them... BABY!

			_sql = "SELECT idepartment_id, idepartment_password FROM idepartment;";
			var dt = PopulateTable();

			SimpleAES aes = new SimpleAES();
			foreach (DataRow dr in dt.Rows)
			{
				int nDep = Utility.GetDataColumnValueAsInt( dr, "idepartment_id", 0 );
				string passWord = Utility.GetDataColumnValueAsString( dr, "idepartment_password" );
				string encrypted = aes.EncryptToString( passWord );

				// Update the record in the idepartment table with the encrypted password...
				_sql = string.Format( "UPDATE idepartment SET idepartment_password = '{0}' WHERE idepartment_id = {1};", encrypted, nDep );
				ExecuteNonQuery();
			}

			return;
		}

		/// <summary>
		/// An id of -1 is not looked up by key: it returns the holding department, the row whose
		/// level is -1. Any other id returns the first matching row, or null when none exists.
		/// </summary>
		public Department DepartmentGetDetails(int id)
		{
			Department department = null;

			if (id == -1)
			{
				department = GetHoldingDepartment();
			}
			else
			{
				var dt = TableItemGetDetails("idepartment", id);

				if (dt.Rows.Count > 0)
					department = Department.FromData(dt.Rows[0]);
			}
			return department;
		}

		/// <summary>
		/// Overwrites name, level, detached flag, logged-in flag and owner colour from the object
		/// for the row with department.Id. The bools go in through AddWithValue and so reach the
		/// columns as bit values.
		/// </summary>
		public void DepartmentUpdate(Department department)
		{
			using (var cn = CreateOpenConnection())
			{
				try
				{
					_sql =
					"UPDATE idepartment " +
							" SET idepartment_name = @name, " +
								" idepartment_level = @level, " +
								" idepartment_isdetached = @detached, " +
								" idepartment_isloggedin = @loggedin, " +
								" ownercolor = @ownercolor " +
							" WHERE idepartment_id = @id";

					using (var cmd = new SqlCommand(_sql, cn))
					{
						cmd.Parameters.AddWithValue("@name", department.Name);
						cmd.Parameters.AddWithValue("@level", (int)department.AccessLevel);
						cmd.Parameters.AddWithValue("@detached", department.IsDetached);
						cmd.Parameters.AddWithValue("@loggedin", department.IsLoggedIn);
						cmd.Parameters.AddWithValue("@id", department.Id);
						string ownerColor = ColorTranslator.ToHtml( department.OwnerColor );
						cmd.Parameters.AddWithValue("@ownercolor", ownerColor);

						cmd.ExecuteNonQuery();
					}
				}
				catch (SqlException sqlex)
				{
					HandleSqlError(sqlex);
				}
				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}
		}

		/// <summary>
		/// The department's location rows are removed first, then the department row itself through
		/// TableItemDelete.
		/// </summary>
		public void DepartmentDelete(int departmentId)
		{
			_sql = "DELETE FROM ilocation WHERE idepartment_id = " + departmentId + ";";
			ExecuteNonQuery();

			TableItemDelete("idepartment", departmentId);
		}

		/// <summary>
		/// Counts the departments with the Administrator access level among those returned by
		/// EnumerateDepartments(0); returns 0 when there are none.
		/// </summary>
		public int DepartmentAdministratorCount()
		{
			Departments items = EnumerateDepartments(0);
			int count = 0;

			foreach (Department department in items)
				if (department.AccessLevel == Department.AccessLevels.Administrator)
					count++;

			return count;
		}

		/// <summary>
		/// Picks a department whose level column is -1. TOP(1) has no ORDER BY, so if several such
		/// rows exist the server decides which one comes back. Returns null when there is none.
		/// </summary>
		public Department GetHoldingDepartment()
		{
			Department holdingDepartment = null;

			_sql = "SELECT TOP(1) * FROM idepartment WHERE idepartment_level = -1";

			DataRow dr = GetRow();
			if (dr != null)
				holdingDepartment = Department.FromData(dr);

			return holdingDepartment;
		}

		#endregion

		#region Detach Methods

		/// <summary>
		/// Runs usp_department_detach with the department id and the flag as a bit (true becomes
		/// 1). Returns false only when a SqlException was caught and HandleSqlError returned;
		/// otherwise returns true.
		/// </summary>
		public bool DepartmentDetach(Department department, bool detach)
		{
			bool success = true;

			using (var cn = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[2];

					parameters[0] = new SqlParameter("@ID", SqlDbType.Int);
					parameters[0].Value = department.Id;

					parameters[1] = new SqlParameter("@detach", SqlDbType.Bit);
					parameters[1].Value = detach ? 1 : 0;

					SqlCommand cmd = new SqlCommand( "usp_department_detach", cn );
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddRange( parameters );

					cmd.ExecuteNonQuery();
				}

				catch (SqlException e)
				{
					success = false;
					HandleSqlError( e );
				}

				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}

			return success;
		}

		/// <summary>
		/// True when at least one component sits in a location of the department. The WHERE on
		/// D.idepartment_id drops rows where the left joins found no match, so components without a
		/// matching location never count.
		/// </summary>
		public bool DepartmentHasComponents(int departmentId)
		{
			_sql = "SELECT TOP(1) C.icomponent_id FROM icomponent C " +
					" LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id " +
					" LEFT JOIN idepartment D ON D.idepartment_id = L.idepartment_id " +
					" WHERE D.idepartment_id = " + departmentId.ToString();

			return GetRow() == null ? false : true;
		}

		/// <summary>
		/// Returns all pending detached updates, ordered by id and then by action.
		/// </summary>
		public DataTable EnumerateDetachedUpdates()
		{
			_sql = "SELECT * from idetachedupdate " +
				   "ORDER BY idetachedupdate_id, idetachedupdate_action";

			return PopulateTable();
		}

		public int DetachedUpdateAdd(DetachedUpdate detachedUpdate)
		{
			int nReturnId = 0;

			using (var cn = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[4];

					parameters[0] = new SqlParameter("@table", SqlDbType.Int);
					parameters[0].Value = detachedUpdate.Table;

					parameters[1] = new SqlParameter("@rowid", SqlDbType.Int);
					parameters[1].Value = detachedUpdate.RowID;

					parameters[2] = new SqlParameter("@action", SqlDbType.Int);
					parameters[2].Value = (int)detachedUpdate.Action;

					parameters[3] = new SqlParameter("@nReturnId", SqlDbType.Int);
					parameters[3].Direction = ParameterDirection.Output;
					
					SqlCommand cmd = new SqlCommand( "[usp_detachedupdate_add]", cn );
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddRange( parameters );

					cmd.ExecuteNonQuery();

					nReturnId = (int)parameters[3].Value;
				}
				catch (SqlException e)
				{
					HandleSqlError( e );
				}

				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}

			return nReturnId;
		}

		/// <summary>
		/// Deletes every row in idetachedupdate with no filter, so EnumerateDetachedUpdates returns
		/// nothing afterwards.
		/// </summary>
		public void DetachedUpdatesClear()
		{
			_sql = "DELETE FROM idetachedupdate";
			ExecuteNonQuery();
		}

		// Called to record add/modify/delete events for Detached Mode (server detached)
		public void RecordDetachedAction(DetachedUpdate.TABLE table, 
										 int rowId, 
										 DetachedUpdate.ACTION action)
		{
			// Nothing is written unless the application is in detached mode. The argument order
			// differs between the two calls: this method takes table, rowId, action, while the
			// DetachedUpdate constructor takes table, action, rowId.
			if (GlobalSettings.Instance.DetachedMode)
			{
				var update = new DetachedUpdate(table, action, rowId);
				DetachedUpdateAdd(update);
			}
		}

		#endregion

		#region Document

		/// <summary>
		/// Lists the documents of one owner: the owner enum's int value must match idocument_type
		/// and ownerId must match idocument_parent_id. The LEFT JOIN keeps documents whose
		/// department id finds no department, and for those the idepartment columns come back null.
		/// </summary>
		public DocumentList DocumentEnumerate(Document.OWNER owner, int ownerId)
		{
			// Build the SQL Statement
			_sql = "SELECT idocument.* " +
												",idepartment.* " +
					" FROM idocument " +
					" LEFT JOIN idepartment ON(idocument.idepartment_id = idepartment.idepartment_id)" +
					  			  $" WHERE idocument_type = {(int)owner} AND idocument_parent_id = {ownerId}";

			// Query the Database
			return DocumentList.FromTable(PopulateTable());
		}

		public int DocumentAdd(Document item)
		{
			int nReturnId = 0;

			try
			{
				using (var cn = CreateOpenConnection())
				{
					_sql =
						"INSERT INTO [dbo].[idocument] " +
						"([idocument_date], [idocument_description], [idocument_filename], " +
							"[idepartment_id], [user_id], [idocument_type], [idocument_parent_id]) " +
							" VALUES " +
							"(@document_date, @document_description, @document_filename, @department_id, " +
							"@user_id, @document_type, @document_parent_id)";

					using (var cmd = new SqlCommand(_sql, cn))
					{
						cmd.Parameters.AddWithValue("@document_date", item.Date);
						cmd.Parameters.AddWithValue("@document_description", PrepareSqlStringParameter(item.Description, 512));
						cmd.Parameters.AddWithValue("@document_filename", PrepareSqlStringParameter(item.FileName, 255));
						cmd.Parameters.AddWithValue("@department_id", item.DepartmentId);
						SetNullableParameter( cmd, "@user_id", item.UserId );
						cmd.Parameters.AddWithValue("@document_type", (int)item.Type);
						cmd.Parameters.AddWithValue("@document_parent_id", item.ParentId);

						cmd.ExecuteNonQuery();
					}

					using (var cmdIdentity = new SqlCommand("SELECT @@IDENTITY", cn))
					{
						nReturnId = Convert.ToInt32(cmdIdentity.ExecuteScalar());
					}
				}
			}
			catch (SqlException e)
			{
				HandleSqlError( e );
			}

			RecordDetachedAction(DetachedUpdate.TABLE.document, 
								 nReturnId,
								 DetachedUpdate.ACTION.add);

			return nReturnId;
		}

		/// <summary>
		/// Changes only the description, through usp_document_update; every other column keeps its
		/// stored value. Always returns 0.
		/// </summary>
		public int DocumentUpdate(Document newItem)
		{
			using (var cn = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[2];

					parameters[0] = new SqlParameter("@id", SqlDbType.Int);
					parameters[0].Value = newItem.Id;

					// The parameter has a size of 510, so SqlClient sends at most 510 characters
					// of the description.
					parameters[1] = new SqlParameter("@Description", SqlDbType.NVarChar, 510);
					parameters[1].Value = newItem.Description;

					SqlCommand cmd = new SqlCommand( "[usp_document_update]", cn );
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddRange( parameters );

					cmd.ExecuteNonQuery();
				}
				catch (SqlException e)
				{
					HandleSqlError( e );
				}

				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}

			RecordDetachedAction(DetachedUpdate.TABLE.document, 
								 newItem.Id,
								 DetachedUpdate.ACTION.modify);

			return 0;
		}

		/// <summary>
		/// Returns the first row for the id as a Document, or null when no row exists.
		/// </summary>
		public Document DocumentFind(int id)
		{
			Document item = null;

			var dt = TableItemGetDetails("idocument", id);

			if (dt.Rows.Count > 0)
				item = new Document(dt.Rows[0]);

			return item;
		}

		/// <summary>
		/// Removes the row through TableItemDelete; always returns 0.
		/// </summary>
		public int DocumentDelete(Document item)
		{
			TableItemDelete("idocument", item.Id);
			return 0;
		}

		#endregion

		#region Driver

		/// <summary>
		/// With includeRetired false, only rows with idriver_retired = 0 come back; with true,
		/// every driver does. Either way the list is sorted by name, for example SELECT * FROM
		/// idriver WHERE idriver_retired = 0 ORDER BY idriver_name.
		/// </summary>
		public DriverList EnumerateDrivers(bool includeRetired)
		{
			// Build the SQL Statement
			_sql = "SELECT * FROM idriver";

			if ( includeRetired == false)
				_sql += " WHERE idriver_retired = 0 ";

			_sql += " ORDER BY idriver_name";

			// Query the Database
			return DriverList.FromTable(PopulateTable());
		}

		public int DriverAdd(Driver driver)
		{
			int nReturnId = 0;

			using (var cn = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[2];

					parameters[0] = new SqlParameter("@name", SqlDbType.VarChar, 255);
					parameters[0].Value = driver.Name;


					parameters[1] = new SqlParameter("@nReturnId", SqlDbType.Int);
					parameters[1].Direction = ParameterDirection.Output;
					
					SqlCommand cmd = new SqlCommand( "[usp_Driver_add]", cn );
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddRange( parameters );

					cmd.ExecuteNonQuery();

					nReturnId = (int)parameters[1].Value;
				}
				catch (SqlException e)
				{
					HandleSqlError( e );
				}

				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}

			RecordDetachedAction(DetachedUpdate.TABLE.driver, 
								 nReturnId,
								 DetachedUpdate.ACTION.add);

			return nReturnId;
		}

		/// <summary>
		/// Sends id, name and the retired flag (true as 1) to usp_driver_update; always returns 0.
		/// </summary>
		public int DriverUpdate(Driver driver)
		{
			using (var cn = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[3];

					parameters[0] = new SqlParameter("@id", SqlDbType.Int);
					parameters[0].Value = driver.Id;

					parameters[1] = new SqlParameter("@name", SqlDbType.VarChar, 255);
					parameters[1].Value = driver.Name;

					parameters[2] = new SqlParameter("@retired", SqlDbType.Bit);
					parameters[2].Value = driver.Retired ? 1 : 0;

					SqlCommand cmd = new SqlCommand( "usp_driver_update", cn );
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddRange( parameters );

					cmd.ExecuteNonQuery();
				}
				catch (SqlException e)
				{
					HandleSqlError( e );
				}

				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}

			RecordDetachedAction(DetachedUpdate.TABLE.driver, 
								 driver.Id,
								 DetachedUpdate.ACTION.modify);

			return 0;
		}

		public int DriverDelete(Driver item)
		{
			TableItemDelete("idriver", item.Id);
			return 0;
		}

		/// <summary>
		/// Returns null when no driver row has the id.
		/// </summary>
		public Driver DriverGetDetails(int id)
		{
			Driver driver = null;

			var dt = TableItemGetDetails("idriver", id);
			if (dt.Rows.Count > 0)
				driver = Driver.FromData(dt.Rows[0]);

			return driver;
		}

		#endregion

		#region Calendar
		/// <summary>
		/// Returns every ievents row as a raw DataTable; the overload below filters by date and
		/// builds typed objects.
		/// </summary>
		public DataTable EnumerateCalendarEvents()
		{
			return TableItemEnumerate("ievents", null);
		}

		public CalendarEventList EnumerateCalendarEvents(DateTime startDate, DateTime? endDate)
		{
			_sql = "SELECT * FROM [dbo].[ievents] ";

			// Filters on the calendar date of the start time, so the time of day in startDate and
			// endDate is ignored. A null endDate gives every event on or after the start day. If
			// both fall on the same day, for example at 10:00 and 18:00, the equality branch
			// returns that day only. Otherwise BETWEEN includes both end days.
			if (endDate == null)
				_sql += " WHERE CAST(ievent_start_datetime AS DATE) >= " + AddDateParameter( startDate, false ) + " ";
			else if (startDate.Date == endDate.Value.Date)
				_sql += " WHERE CAST(ievent_start_datetime AS DATE) = " + AddDateParameter( startDate, false ) + " ";
			else
				_sql += " WHERE CAST(ievent_start_datetime AS DATE) BETWEEN "
						+ " " + AddDateParameter( startDate, false ) + " AND " + AddDateParameter( endDate.Value, false );

			// Events with the same start time are ordered by event id, so the order stays fixed.
			_sql += " ORDER BY ievent_start_datetime, ievent_id;";

			return CalendarEventList.FromTable( PopulateTable() );
		}

		public int CalendarEventAdd(CalendarEvent item)
		{
			int nReturnId = 0;

			try
			{
				using (var cn = CreateOpenConnection())
				{
					_sql =
					"\tINSERT INTO ievents " +
						"(ievent_start_datetime, ievent_end_datetime, ievent_start_timezone ,ievent_end_timezone ,ievent_category, ichassishistory_id, " +
											"icircuit_id, isession_id, ievent_distance, ievent_subject, ievent_description, ievent_allday, ievent_allocation) " +
								"VALUES " +
						"(@start_datetime, @end_datetime, @start_timezonename ,@end_timezonename,@category, @chassishistory_id, " +
											"@circuit_id, @session_id, @distance, @subject, @Description, @allday, @allocation)";

					using (var cmd = new SqlCommand(_sql, cn))
					{
						cmd.Parameters.AddWithValue("@start_datetime", item.StartDateTime);
						cmd.Parameters.AddWithValue("@end_datetime", item.EndDateTime);
						cmd.Parameters.AddWithValue("@start_timezonename", item.StartTimeZoneName);
						cmd.Parameters.AddWithValue("@end_timezonename", item.EndTimeZoneName);
						cmd.Parameters.AddWithValue("@category", item.Category);
						SetNullableParameter( cmd, "@chassishistory_id", item.ChassisHistoryId );
						SetNullableParameter( cmd, "@circuit_id", item.CircuitId );
						SetNullableParameter( cmd, "@session_id", item.SessionID );
						cmd.Parameters.AddWithValue("@distance", item.Distance);
						cmd.Parameters.AddWithValue("@subject", item.Subject);
						cmd.Parameters.AddWithValue("@Description", item.Description);
						cmd.Parameters.AddWithValue("@allday", item.AllDayEvent);
						cmd.Parameters.AddWithValue("@allocation", item.AllocationEvent);

						cmd.ExecuteNonQuery();
					}

					using (var cmdIdentity = new SqlCommand("SELECT @@IDENTITY", cn))
					{
						nReturnId = Convert.ToInt32(cmdIdentity.ExecuteScalar());
					}
				}
			}
			catch (SqlException e)
			{
				HandleSqlError( e );
			}

			RecordDetachedAction(DetachedUpdate.TABLE.events,
				nReturnId,
				DetachedUpdate.ACTION.add);

			return nReturnId;
		}

		/// <summary>
		/// Overwrites every editable column of the event with item.Id, then records a modify;
		/// always returns 0.
		/// </summary>
		public int CalendarEventUpdate(CalendarEvent item)
		{
			try
			{
				using (var cn = CreateOpenConnection())
				{
					_sql =
						"UPDATE ievents " +
							"SET " +
							"ievent_start_datetime =  @start_datetime, " +
							"ievent_end_datetime =  @end_datetime, " +
							"ievent_start_timezone = @start_timezonename, " +
							"ievent_end_timezone = @end_timezonename, " +
							"ievent_category =  @category, " +
							"ichassishistory_id =  @chassishistory_id, " +
							"icircuit_id =  @circuit_id, " +
							"isession_id =  @session_id, " +
							"ievent_subject =  @subject, " +
							"ievent_description = @description, " +
							"ievent_allday =  @allday, " +
							"ievent_allocation = @allocation, " +
							"ievent_distance = @distance " +
							"WHERE ievent_id = @event_id";

					using (var cmd = new SqlCommand(_sql, cn))
					{
						cmd.Parameters.AddWithValue("@start_datetime", item.StartDateTime);
						cmd.Parameters.AddWithValue("@end_datetime", item.EndDateTime);
						cmd.Parameters.AddWithValue("@start_timezonename", item.StartTimeZoneName);
						cmd.Parameters.AddWithValue("@end_timezonename", item.EndTimeZoneName);
						cmd.Parameters.AddWithValue("@category", item.Category);
						SetNullableParameter( cmd, "@chassishistory_id", item.ChassisHistoryId );
						SetNullableParameter( cmd, "@circuit_id", item.CircuitId );
						SetNullableParameter( cmd, "@session_id", item.SessionID );
						cmd.Parameters.AddWithValue("@subject", item.Subject);
						cmd.Parameters.AddWithValue("@description", item.Description);
						cmd.Parameters.AddWithValue("@allday", item.AllDayEvent);
						cmd.Parameters.AddWithValue("@distance", item.Distance);
						cmd.Parameters.AddWithValue("@allocation", item.AllocationEvent);
						cmd.Parameters.AddWithValue("@event_id", item.Id);

						cmd.ExecuteNonQuery();
					}
				}
			}
			catch (SqlException e)
			{
				HandleSqlError( e );
			}

			RecordDetachedAction(DetachedUpdate.TABLE.events,
								 item.Id,
								 DetachedUpdate.ACTION.modify);

			return 0;
		}

		/// <summary>
		/// Returns null when no event has the id.
		/// </summary>
		public CalendarEvent CalendarEventFind(int id)
		{
			_sql = String.Format("SELECT ievents.* FROM ievents WHERE ievent_id = {0}", id );

			DataRow dr = GetRow();

			return ( dr ) == null ? null : CalendarEvent.FromData(dr);
		}

		/// <summary>
		/// Deletes each chassis allocation tied to the event through its own Delete, then the event
		/// row itself, then records the delete for detached mode. Always returns 0.
		/// </summary>
		public int CalendarEventDelete(CalendarEvent item)
		{
			// Remove the chassis allocations of the event
			foreach (EventAllocationChassis eventAllocationChassis in EventAllocationChassisList.GetAll( null, item, null, false ))
			{
				eventAllocationChassis.Delete();
			}
			_sql = "DELETE FROM ievents WHERE ievent_id = " + item.Id;
			ExecuteNonQuery();

			RecordDetachedAction(DetachedUpdate.TABLE.events,
								item.Id,
								DetachedUpdate.ACTION.delete);

			return 0;
		}

		#endregion

		#region Event Name

		/// <summary>
		/// Lists all event names sorted by name.
		/// </summary>
		public EventNames EnumerateEventNames()
		{
			_sql = "SELECT [ieventname_id], [ieventname_name], [icustomer_id] FROM [dbo].[ieventname] ORDER BY [ieventname_name];";

			return EventNames.FromTable(PopulateTable());
		}

		public int EventNameAdd(EventName item)
		{
			int nReturnId = 0;

			try
			{
				using (var cn = CreateOpenConnection())
				{
					_sql = "INSERT INTO ieventname (ieventname_name, icustomer_id) "+
						$"VALUES ({PrepareSqlString(item.Name, 255)}, 0);";

					using (var cmd = new SqlCommand(_sql, cn))
					{
						cmd.ExecuteNonQuery();
					}

					using (var cmdIdentity = new SqlCommand("SELECT @@IDENTITY", cn))
					{
						nReturnId = Convert.ToInt32(cmdIdentity.ExecuteScalar());
					}
				}
			}
			catch (SqlException e)
			{
				HandleSqlError( e );
			}

			return nReturnId;
		}

		/// <summary>
		/// Renames the event name with item.Id; here too PrepareSqlString supplies the whole value
		/// written into the statement.
		/// </summary>
		public void EventNameUpdate(EventName item)
		{
			_sql = $"UPDATE ieventname SET ieventname_name = {PrepareSqlString(item.Name, 255)} " +
					$"WHERE ieventname_id = {item.Id}";
			ExecuteNonQuery();
		}

		public void EventNameDelete(EventName item)
		{
			TableItemDelete("ieventname", item.Id);
		}

		/// <summary>
		/// Returns the first row for the id, or null when there is none.
		/// </summary>
		public EventName EventNameGetDetails(int id)
		{
			var dt = TableItemGetDetails("ieventname", id);
			if (dt.Rows.Count > 0)
				return new EventName(dt.Rows[0]);

			return null;
		}

		/// <summary>
		/// Looks the row up by its name column instead of its id; returns the first match, or null.
		/// </summary>
		public EventName EventNameGetDetails(string name)
		{
			var dt = TableItemGetDetailsByColumn("ieventname", "ieventname_name", name);
			if (dt.Rows.Count > 0)
				return new EventName(dt.Rows[0]);

			return null;
		}

		/// <summary>
		/// This both checks and changes data. If the scalar read from ieventallocationchassis is
		/// non-zero, it returns the text Event Allocations and changes nothing. Otherwise it
		/// deletes every session of the event name and returns an empty string, so a caller that
		/// gets an empty result finds the sessions already gone.
		/// </summary>
		public string EventNameReferenced(EventName eventName)
		{
			_sql = "SELECT [ieventallocationchassis_id] FROM [ieventallocationchassis] WHERE ievent_id = " + eventName.Id.ToString() + ";";
			if ((int)ExecuteScalar(_sql) != 0 )
			{
				return "Event Allocations";
			}
			//Delete all the sessions and their related records.
			foreach (EventSession session in EventSessions.GetAll(eventName))
			{
				session.Delete();
			}
			return string.Empty;
		}
		#endregion

		#region Factor Name
		/// <summary>
		/// Reads every row of ifactornames into a FactorNames list.
		/// </summary>
		public FactorNames EnumerateFactorNames()
		{
			return FactorNames.FromTable(TableItemEnumerate("ifactornames", null));
		}

		/// <summary>
		/// Inserts through usp_factornames_add and reads the new id from the output parameter; the
		/// id stays 0 if none was read.
		/// </summary>
		public int FactorNamesAdd(FactorName factorName)
		{
			int nReturnId = 0;

			using (var cn = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[2];

					parameters[0] = new SqlParameter("@name", SqlDbType.VarChar, 255);
					parameters[0].Value = factorName.Name;


					parameters[1] = new SqlParameter("@nReturnId", SqlDbType.Int);
					parameters[1].Direction = ParameterDirection.Output;

					SqlCommand cmd = new SqlCommand("[usp_factornames_add]", cn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddRange(parameters);

					cmd.ExecuteNonQuery();

					nReturnId = (int)parameters[1].Value;
				}
				catch (SqlException e)
				{
					HandleSqlError(e);
				}

				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}

			RecordDetachedAction(DetachedUpdate.TABLE.factorname,
								 nReturnId,
								 DetachedUpdate.ACTION.add);

			return nReturnId;
		}

		/// <summary>
		/// Renames the factor with the given ID through usp_factornames_update; always returns 0.
		/// </summary>
		public int FactorNamesUpdate(FactorName factorName)
		{
			using (var cn = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[2];

					parameters[0] = new SqlParameter("@id", SqlDbType.Int);
					parameters[0].Value = factorName.ID;

					parameters[1] = new SqlParameter("@name", SqlDbType.VarChar, 255);
					parameters[1].Value = factorName.Name;

					SqlCommand cmd = new SqlCommand("usp_factornames_update", cn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddRange(parameters);

					cmd.ExecuteNonQuery();
				}
				catch (SqlException e)
				{
					HandleSqlError(e);
				}

				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}

			RecordDetachedAction(DetachedUpdate.TABLE.factorname,
								 factorName.ID,
								 DetachedUpdate.ACTION.modify);

			return 0;
		}

		/// <summary>
		/// An ID of 0 skips the stored procedure, but the detached delete is still recorded for id
		/// 0 when detached mode is on. Always returns 0.
		/// </summary>
		public int FactorNamesDelete(FactorName factorName)
		{
			if (factorName.ID != 0)
			{
				using (var cn = CreateOpenConnection())
				{
					try
					{
						SqlParameter[] parameters = new SqlParameter[1];

						parameters[0] = new SqlParameter("@id", SqlDbType.Int);
						parameters[0].Value = factorName.ID;

						SqlCommand cmd = new SqlCommand("usp_factornames_delete", cn);
						cmd.CommandType = CommandType.StoredProcedure;
						cmd.Parameters.AddRange(parameters);

						cmd.ExecuteNonQuery();
					}
					catch (SqlException e)
					{
						HandleSqlError(e);
					}

					finally
					{
						cn.Dispose();
						cn.Close();
					}
				}
			}

			RecordDetachedAction(DetachedUpdate.TABLE.factorname,
								 factorName.ID,
								 DetachedUpdate.ACTION.delete);

			return 0;
		}

		/// <summary>
		/// Returns null when no factor name row has the id.
		/// </summary>
		public FactorName FactorNamesGetDetails(int id)
		{
			FactorName item = null;

			var dt = TableItemGetDetails("ifactornames", id);
			if (dt.Rows.Count > 0)
				item = FactorName.FromData(dt.Rows[0]);

			return item;
		}

		/// <summary>
		/// Fills a DataTable from usp_factorvalues_enumerate for one circuit. If a SqlException is
		/// caught and HandleSqlError returns, the table stays empty and an empty list is built from
		/// it.
		/// </summary>
		public FactorValueList EnumerateFactorValues(int circuit_id)
		{
			DataTable dt = new DataTable();

			using (var cn = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[1];

					parameters[0] = new SqlParameter("@circuitID", SqlDbType.Int);
					parameters[0].Value = circuit_id;


					SqlCommand cmd = new SqlCommand("usp_factorvalues_enumerate", cn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddRange(parameters);

					
					// SqlDataAdapter.Fill leaves an already open connection open, so this
					// connection is still closed by the using block and the finally.
					new SqlDataAdapter(cmd).Fill(dt);

				}
				catch (SqlException e)
				{
					HandleSqlError(e);
				}

				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}

			return FactorValueList.FromTable(dt);
		}


		public int FactorValuesAdd(FactorValue factorValue)
		{
			int nReturnId = 0;

			using (var cn = CreateOpenConnection())
			{
				try
				{
					SqlParameter[] parameters = new SqlParameter[4];

					parameters[0] = new SqlParameter("@circuit_Id", SqlDbType.Int);
					parameters[0].Value = factorValue.CircuitID;

					parameters[1] = new SqlParameter("@factor_Id", SqlDbType.Int);
					parameters[1].Value = factorValue.FactorID;

					parameters[2] = new SqlParameter("@value", SqlDbType.Real);
					parameters[2].Value = factorValue.Value;

					parameters[3] = new SqlParameter("@nReturnId", SqlDbType.Int);
					parameters[3].Direction = ParameterDirection.Output;

					SqlCommand cmd = new SqlCommand("[usp_factorvalues_add]", cn);
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Parameters.AddRange(parameters);

					cmd.ExecuteNonQuery();

					nReturnId = (int)parameters[3].Value;
				}
				catch (SqlException e)
				{
					HandleSqlError(e);
				}

				finally
				{
					cn.Dispose();
					cn.Close();
				}
			}

			RecordDetachedAction(DetachedUpdate.TABLE.factorvalue,
								 nReturnId,
								 DetachedUpdate.ACTION.add);

			return nReturnId;
		}

		#endregion
	}
}
