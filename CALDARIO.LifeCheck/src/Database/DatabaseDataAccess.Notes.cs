/*
 * Reads and writes calendar events, event names, factor names and values, notes, note categories
 * and notifications in SQL Server, as one part of a partial data-access class. Some methods open
 * their own connection, run a command inside try, pass any SqlException to HandleSqlError and
 * close the connection in finally. Others hand a query and parameters to shared helpers such as
 * PopulateTable, GetRow, AddRecord, ExecuteNonQuery and the TableItem methods. Every hand-built
 * command is created with the shared _transaction field, so it joins whatever transaction the
 * class currently holds. Writes to events, factor names, factor values and notes are then reported
 * through RecordDetachedAction with a table, an id and an action, while event-name, note-category
 * and notification writes are not.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;

using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : DataAccessBase,
        CALDARIO.LifeCheck.Interfaces.IPartDataProvider,
        CALDARIO.LifeCheck.Interfaces.IComponentDataProvider,
        CALDARIO.LifeCheck.Interfaces.IWebHookDataProvider,
        CALDARIO.LifeCheck.Interfaces.IWebHookProcessorDataProvider,
        CALDARIO.LifeCheck.Interfaces.IWebHookEventDataProvider,
        CALDARIO.LifeCheck.Interfaces.ILifeCheckDataProvider,
        CALDARIO.LifeCheck.Interfaces.IAllocationsDataProvider,
        CALDARIO.LifeCheck.Interfaces.IAuditDataProvider,
        CALDARIO.LifeCheck.Interfaces.IBuildTemplateDataProvider,
        CALDARIO.LifeCheck.Interfaces.ICalibrationDataProvider,
        CALDARIO.LifeCheck.Interfaces.ICheckDataProvider,
        CALDARIO.LifeCheck.Interfaces.ICircuitDataProvider,
        CALDARIO.LifeCheck.Interfaces.IHistoryDataProvider,
        CALDARIO.LifeCheck.Interfaces.IChassisDetailsDataProvider,
        CALDARIO.LifeCheck.Interfaces.IDepartmentDataProvider,
        CALDARIO.LifeCheck.Interfaces.IDriverDataProvider,
        CALDARIO.LifeCheck.Interfaces.IDocumentDataProvider,
        CALDARIO.LifeCheck.Interfaces.IEventDataProvider,
        CALDARIO.LifeCheck.Interfaces.IEventAllocationChassisDataProvider,
        CALDARIO.LifeCheck.Interfaces.IEventAllocationComponentDataProvider,
        CALDARIO.LifeCheck.Interfaces.IEventNameDataProvider,
        CALDARIO.LifeCheck.Interfaces.IFactorDataProvider,
        CALDARIO.LifeCheck.Interfaces.IFaultsDataProvider,
        CALDARIO.LifeCheck.Interfaces.INoteDataProvider,
        CALDARIO.LifeCheck.Interfaces.INotificationDataProvider,
        CALDARIO.LifeCheck.Interfaces.IPurchasingDataProvider,
        CALDARIO.LifeCheck.Interfaces.IRaceFormulaDataProvider,
        CALDARIO.LifeCheck.Interfaces.ISectionDataProvider,
        CALDARIO.LifeCheck.Interfaces.ISecurityDataProvider,
        CALDARIO.LifeCheck.Interfaces.IServiceSheetDataProvider,
        CALDARIO.LifeCheck.Interfaces.ISessionDataProvider,
        CALDARIO.LifeCheck.Interfaces.ISettingDataProvider,
        CALDARIO.LifeCheck.Interfaces.ISpecificationDataProvider,
        CALDARIO.LifeCheck.Interfaces.ITeamDataProvider,
        CALDARIO.LifeCheck.Interfaces.IUiilDataProvider,
        CALDARIO.LifeCheck.Interfaces.IUpissueDataProvider,
        CALDARIO.LifeCheck.Interfaces.IUserAndPersonnelDataProvider
    {

        #region CalendarEvent

        // Update
        public void CalendarEventUpdate(CalendarEvent item)
        {

            // Open Connection
            SqlConnection myConnection = CreateOpenConnection();

            // Update value
            try
            {
                // Rewrites every editable column of one event row, matched by ievent_id. Columns
                // that are not listed here keep their stored values.
                using (SqlCommand myCommand = new SqlCommand("UPDATE " +
                    "ievents " +
                    "SET ievent_start_datetime = @start_datetime, ievent_end_datetime = @end_datetime, " +
                    "ievent_start_timezone = @start_timezonename, ievent_end_timezone = @end_timezonename, " +
                    "ievent_category = @category, ichassishistory_id = @chassishistory_id, " +
                    "icircuit_id = @circuit_id, isession_id = @session_id, ievent_subject = @subject, " +
                    "ievent_description = @description, ievent_allday = @allday, ievent_allocation = @allocation, " +
                    "ievent_distance = @distance, iraceformula_id = @raceformula_id " +
                    "WHERE ievent_id = @event_id", 
                    myConnection, 
                    _transaction))
                {

                    // AddWithValue takes the SQL type of each parameter from the runtime type of
                    // the property value.
                    myCommand.Parameters.AddWithValue("@start_datetime", item.StartDateTime);
                    myCommand.Parameters.AddWithValue("@end_datetime", item.EndDateTime);
                    myCommand.Parameters.AddWithValue("@start_timezonename", item.StartTimeZoneName);
                    myCommand.Parameters.AddWithValue("@end_timezonename", item.EndTimeZoneName);
                    myCommand.Parameters.AddWithValue("@category", item.Category);
                    // The chassis-history, circuit, session and race-formula foreign keys go
                    // through SetNullableParameter instead of AddWithValue, because each of them
                    // may be unset.
                    SetNullableParameter(myCommand, "@chassishistory_id", item.ChassisHistoryId);
                    SetNullableParameter(myCommand, "@circuit_id", item.CircuitId);
                    SetNullableParameter(myCommand, "@session_id", item.SessionID);
                    myCommand.Parameters.AddWithValue("@subject", item.Subject);
                    myCommand.Parameters.AddWithValue("@description", item.Description);
                    myCommand.Parameters.AddWithValue("@allday", item.AllDayEvent);
                    myCommand.Parameters.AddWithValue("@distance", item.Distance);
                    myCommand.Parameters.AddWithValue("@allocation", item.AllocationEvent);
                    myCommand.Parameters.AddWithValue("@event_id", item.Id);
                    SetNullableParameter(myCommand, "@raceformula_id", item.RaceFormulaId);

                    // Execute command
                    myCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                // If HandleSqlError returns without throwing, execution goes on past the finally
                // block, and the modify action below is still recorded.
                HandleSqlError(e);
            }

            // Close Connection
            finally
            {
                // Runs on success and on failure, so the connection from CreateOpenConnection is
                // always handed back.
                CloseConnection(myConnection);
            }

            // Recorded only after the connection has been closed. It uses the item's own Id,
            // because an update does not return one.
            RecordDetachedAction(DetachedUpdate.TABLE.events, item.Id, DetachedUpdate.ACTION.modify);
        }

        // Find 
        public CalendarEvent CalendarEventFind(int id)
        {
            // Returns every column of the single row whose ievent_id matches, so that
            // CalendarEvent.FromData has the full row to read.
            string query = "SELECT ievents.* " +
                "FROM ievents " +
                "WHERE ievent_id = @id;";

            SqlParameter[] parameters = new SqlParameter[1]
            {
                new SqlParameter("@id", SqlDbType.Int) { Value = id }
            };

            DataRow row = GetRow(query, parameters);

            // A missing id gives null rather than an exception, so callers must check for null.
            if (row == null)
            {
                return null;
            }

            var item = CalendarEvent.FromData(row);

            return item;
        }

        // Delete
        public void CalendarEventDelete(CalendarEvent item)
        {

            // The chassis allocations gathered for this event are deleted one by one before the
            // event row is removed. Each one's own Delete runs its own handling first, so the
            // event row is not deleted while allocations still point at it.
            var allocationItems = EventAllocationChassisList.GetAll(null, item, null, true);

            foreach (EventAllocationChassis eventalloc in allocationItems)
            {
                eventalloc.Delete();
            }

            // The id is an int, so it is written straight into the SQL text, and NoParams is
            // passed to ExecuteNonQuery.
            string sqlQuery = $"DELETE FROM ievents WHERE ievent_id = {item.Id}";

            ExecuteNonQuery(sqlQuery, NoParams);

            // The delete action is recorded after the row and its allocations are gone.
            RecordDetachedAction(DetachedUpdate.TABLE.events, item.Id, DetachedUpdate.ACTION.delete);
        }

        // Finds the most recent event that started strictly before the database server's current
        // time (GETDATE). TOP 1 combined with a descending sort on the start time picks the latest
        // one.
        public CalendarEvent CalendarEventGetLast(bool allocationOnly, int raceFormulaId)
        {
            string query = "SELECT TOP 1 * FROM [ievents] WHERE [ievent_start_datetime] < GETDATE() ";

            if (allocationOnly)
            {
                query += " AND [ievent_allocation] = 1 ";
            }

            // A raceFormulaId of 0 leaves the formula filter off. Any other value keeps events of
            // that formula and also events with no formula. For example, 3 matches rows with
            // iraceformula_id 3 or NULL, but not rows with 5.
            if (raceFormulaId != 0)
            {
                query += $" AND (iraceformula_id = {raceFormulaId} OR iraceformula_id IS NULL) ";
            }

            // The descending order must come last, because TOP 1 takes the first row after
            // sorting.
            query += " ORDER BY [ievent_start_datetime] DESC;";

            DataTable items = PopulateTable(query);

            if (items.Rows.Count == 0)
            {
                return null;
            }

            return CalendarEvent.FromData(items.Rows[0]);
        }

        // This is the mirror of CalendarEventGetLast. It uses >= and an ascending sort, so an
        // event starting exactly at GETDATE counts as the next event and not as the last one.
        public CalendarEvent CalendarEventGetNext(bool allocationOnly, int raceFormulaId)
        {
            // The allocation and race-formula filters below follow the same rules as in
            // CalendarEventGetLast.
            string query = "SELECT TOP 1 * FROM [ievents] WHERE [ievent_start_datetime] >= GETDATE() ";

            if (allocationOnly)
            {
                query += " AND [ievent_allocation] = 1 ";
            }

            if (raceFormulaId != 0)
            {
                query += $" AND (iraceformula_id = {raceFormulaId} OR iraceformula_id IS NULL) ";
            }

            query += " ORDER BY [ievent_start_datetime] ASC;";

            DataTable items = PopulateTable(query);

            if (items.Rows.Count == 0)
            {
                return null;
            }

            return CalendarEvent.FromData(items.Rows[0]);
        }

        #endregion

        #region Event Names

        // Loads every event name, sorted alphabetically, into an EventNames collection.
        public CALDARIO.LifeCheck.EventNames EnumerateEventNames()
        {
            string query = "SELECT [ieventname_id], [ieventname_name], [icustomer_id] " +
                "FROM [dbo].[ieventname] " +
                "ORDER BY [ieventname_name];";

            DataTable table = PopulateTable(query, NoParams);

            return EventNames.FromTable(table);
        }

        public int EventNameAdd(EventName item)
        {
            // The customer id is fixed at 0 in the SQL text. Only the name comes from the item.
            string query = "INSERT INTO ieventname (ieventname_name, icustomer_id) VALUES (@name, 0);";

            List<SqlParameter> pars = new List<SqlParameter>()
            {
                new SqlParameter("@name", PrepareSqlStringParameter(item.Name, 255))
            };

            // AddRecord runs the insert and returns its int result to the caller as the new
            // record's id.
            return AddRecord(query, pars);
        }

        public void EventNameUpdate(EventName item)
        {
            string query = "UPDATE ieventname SET ieventname_name = @name WHERE ieventname_id = @id";

            List<SqlParameter> pars = new List<SqlParameter>()
            {
                new SqlParameter("@name", PrepareSqlStringParameter(item.Name, 255)),
                new SqlParameter("@id", item.Id)
            };

            ExecuteNonQuery(query, pars);
        }

        public void EventNameDelete(EventName item)
        {
            // Only the ieventname row is removed. No other table is touched here.
            TableItemDelete("ieventname", item.Id);
        }

        public EventName EventNameGetDetails(int id)
        {
            // Looks the row up by id through the generic table helper. An empty table gives null.
            DataTable Table = TableItemGetDetails("ieventname", id);

            if (Table.Rows.Count == 0)
            {
                return null;
            }

            return new EventName(Table.Rows[0]);
        }

        public EventName EventNameGetDetails(string name)
        {
            // Looks up by exact name through the column helper. If several rows share the name,
            // only the first row returned is used.
            DataTable Table = TableItemGetDetailsByColumn("ieventname", "ieventname_name", name);

            if (Table.Rows.Count == 0)
            {
                return null;
            }

            return new EventName(Table.Rows[0]);
        }

        #endregion

        #region Factor Names

        public CALDARIO.LifeCheck.FactorNames EnumerateFactorNames()
        {
            // A null filter is passed to the base helper, and the whole table is turned into
            // FactorNames.
            DataTable dataTable = base.TableItemEnumerate("ifactornames", null);

            return FactorNames.FromTable(dataTable);
        }

        public int FactorNamesAdd(FactorName factorName)
        {
            // Add value to database
            int id = 0;

            // Open Connection
            SqlConnection myConnection = CreateOpenConnection();
            // The usp_factornames_add procedure returns the new id through the @nReturnId output
            // parameter, which is the second entry of the array. It is read after ExecuteNonQuery
            // and cast to int.
            try
            {
                // Create Stored procedure parameters
                SqlParameter[] spParameters = new SqlParameter[]
                {
                    new SqlParameter("@name", SqlDbType.VarChar, 255) {Value = factorName.Name.Trim() },
                    new SqlParameter("@nReturnId", SqlDbType.Int) {Direction = ParameterDirection.Output }
                };

                // Create SqlCommand
                SqlCommand myCommand = new SqlCommand("[usp_factornames_add]", myConnection, _transaction)
                {
                    CommandType = CommandType.StoredProcedure
                };

                // Add Parameters to command
                myCommand.Parameters.AddRange(spParameters);

                // Execute command
                myCommand.ExecuteNonQuery();

                // Set Id of added record
                id = (int)spParameters[1].Value;
            }
            catch (SqlException ex)
            {
                // If HandleSqlError returns, id is still 0. The add action below is then recorded
                // against id 0, and 0 is returned.
                HandleSqlError(ex);
            }

            // Close Connection
            finally
            {
                CloseConnection(myConnection);
            }

            // The id of the new factor name is reported only after the connection is closed.
            RecordDetachedAction(DetachedUpdate.TABLE.factorname, id, DetachedUpdate.ACTION.add);

            return id;
        }

        // Updates the name by id through usp_factornames_update, with the name trimmed. It always
        // returns 0, whatever the result.
        public int FactorNamesUpdate(FactorName factorName)
        {
            // Update value in database

            // Open Connection
            SqlConnection myConnection = CreateOpenConnection();
            // Name.Trim() runs inside the try, so a null Name throws a NullReferenceException,
            // which this catch of SqlException does not handle.
            try
            {
                // Create Stored procedure parameters
                SqlParameter[] spParameters = new SqlParameter[]
                {
                    new SqlParameter("@id", SqlDbType.Int) { Value = factorName.ID },
                    new SqlParameter("@name", SqlDbType.VarChar, 255) {Value = factorName.Name.Trim() },
                };

                // Create SqlCommand
                SqlCommand myCommand = new SqlCommand("usp_factornames_update", myConnection, _transaction)
                {
                    CommandType = CommandType.StoredProcedure
                };

                // Add Parameters to command
                myCommand.Parameters.AddRange(spParameters);

                // Execute command
                myCommand.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            // Close Connection
            finally
            {
                CloseConnection(myConnection);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.factorname, factorName.ID, DetachedUpdate.ACTION.modify);

            return 0;
        }

        // The stored procedure runs only when ID is non-zero. The delete action after the if is
        // recorded on every call, including calls with ID 0.
        public int FactorNamesDelete(FactorName factorName)
        {
            // Delete value from database

            if (factorName.ID != 0)
            {

                // Open Connection
                SqlConnection myConnection = CreateOpenConnection();
                // Deletion goes through usp_factornames_delete, and the id is its only parameter.
                try
                {
                    // Create Stored procedure parameters
                    SqlParameter[] spParameters = new SqlParameter[]
                    {
                        new SqlParameter("@id", SqlDbType.Int) { Value = factorName.ID }
                    };

                    // Create SqlCommand
                    SqlCommand myCommand = new SqlCommand("usp_factornames_delete", myConnection, _transaction)
                    {
                        CommandType = CommandType.StoredProcedure
                    };

                    // Add Parameters to command
                    myCommand.Parameters.AddRange(spParameters);

                    // Execute command
                    myCommand.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }

                // Close Connection
                finally
                {
                    CloseConnection(myConnection);
                }
            }

            RecordDetachedAction(DetachedUpdate.TABLE.factorname, factorName.ID, DetachedUpdate.ACTION.delete);

            return 0;
        }

        // Returns null when no ifactornames row has the id. Otherwise the first row is mapped
        // through FactorName.FromData.
        public CALDARIO.LifeCheck.FactorName FactorNamesGetDetails(int id)
        {
            // Select one from database
            FactorName factorName = null;

            // Read row
            DataTable dataTable = base.TableItemGetDetails("ifactornames", id);

            // Create object
            if (dataTable.Rows.Count != 0)
            {
                factorName = FactorName.FromData(dataTable.Rows[0]);
            }

            return factorName;
        }

        #endregion

        #region Factor Values

        // Fills a DataTable with the output of usp_factorvalues_enumerate for one circuit id and
        // maps it to a FactorValueList.
        public CALDARIO.LifeCheck.FactorValueList EnumerateFactorValues(int circuitId)
        {
            // Enumerate from database

            DataTable dataTable = new DataTable();

            // Open connection
            SqlConnection connection = CreateOpenConnection();

            try
            {
                // Create Stored procedure parameters
                SqlParameter[] spParameters = new SqlParameter[] 
                {
                    new SqlParameter("@circuitID", SqlDbType.Int) {Value = circuitId }
                };

                // Create SqlCommand
                SqlCommand command = new SqlCommand("usp_factorvalues_enumerate", connection, _transaction)
                {
                    CommandType = CommandType.StoredProcedure
                };

                // Add parameters to command
                command.Parameters.AddRange(spParameters);

                // Fill runs the stored procedure and loads all of its rows into dataTable. If
                // HandleSqlError returns after a failure, the table stays empty and an empty list
                // is returned.
                SqlDataAdapter adapter = new SqlDataAdapter(command);
                adapter.Fill(dataTable);
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(connection);
            }

            // Return results
            return FactorValueList.FromTable(dataTable);
        }

        // Adds a factor value through usp_factorvalues_add. The value is sent as SqlDbType.Real.
        public int FactorValuesAdd(FactorValue factorValue)
        {
            // Add value to database
            int id = 0;

            // Open Connection
            SqlConnection myConnection = CreateOpenConnection();
            // The output parameter @nReturnId is the fourth entry of the array, so the new id is
            // read from index 3 after execution. Reordering the array would mean changing that
            // index as well.
            try
            {
                // Create Stored procedure parameters
                SqlParameter[] spParameters = new SqlParameter[]
                {
                    new SqlParameter("@circuit_Id", SqlDbType.Int) { Value = factorValue.CircuitID },
                    new SqlParameter("@factor_Id", SqlDbType.Int) {Value = factorValue.FactorID },
                    new SqlParameter("@value", SqlDbType.Real) { Value = factorValue.Value },
                    new SqlParameter("@nReturnId", SqlDbType.Int) {Direction = ParameterDirection.Output }
                };

                // Create SqlCommand
                SqlCommand myCommand = new SqlCommand("[usp_factorvalues_add]", myConnection, _transaction)
                {
                    CommandType = CommandType.StoredProcedure
                };

                // Add Parameters to command
                myCommand.Parameters.AddRange(spParameters);

                // Execute command
                myCommand.ExecuteNonQuery();

                // Set Id of added record
                id = (int)spParameters[3].Value;
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            // Close Connection
            finally
            {
                CloseConnection(myConnection);
            }

            // The add is recorded with whatever id was read. That id is 0 if a handled
            // SqlException stopped execution before the read.
            RecordDetachedAction(DetachedUpdate.TABLE.factorvalue, id, DetachedUpdate.ACTION.add);

            return id;
        }

        // Sends the id, circuit, factor and value to usp_factorvalues_update. It always returns 0.
        public int FactorValuesUpdate(FactorValue factorValue)
        {
            // Update value in database

            // Open Connection
            SqlConnection myConnection = CreateOpenConnection();
            try
            {
                // Create Stored procedure parameters
                SqlParameter[] spParameters = new SqlParameter[]
                {
                    new SqlParameter("@id", SqlDbType.Int) { Value = factorValue.ID },
                    new SqlParameter("@circuit_Id", SqlDbType.Int) { Value = factorValue.CircuitID },
                    new SqlParameter("@factor_Id", SqlDbType.Int) {Value = factorValue.FactorID },
                    new SqlParameter("@value", SqlDbType.Real) { Value = factorValue.Value }
                };

                // Create SqlCommand
                SqlCommand myCommand = new SqlCommand("usp_factorvalues_update", myConnection, _transaction)
                {
                    CommandType = CommandType.StoredProcedure
                };

                // Add Parameters to command
                myCommand.Parameters.AddRange(spParameters);

                // Execute command
                myCommand.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }

            // Close Connection
            finally
            {
                CloseConnection(myConnection);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.factorvalue, factorValue.ID, DetachedUpdate.ACTION.modify);

            return 0;
        }

        // Unlike the add and update methods, this one deletes through the generic TableItemDelete
        // on ifactorvalues instead of a stored procedure.
        public int FactorValuesDelete(FactorValue factorValue)
        {
            // Delete value from database
            TableItemDelete("ifactorvalues", factorValue.ID);

            // The delete action is recorded whatever TableItemDelete did. The method returns 0.
            RecordDetachedAction(DetachedUpdate.TABLE.factorvalue, factorValue.ID, DetachedUpdate.ACTION.delete);

            return 0;
        }

        // Returns null for an unknown id. Otherwise the first ifactorvalues row is mapped through
        // FactorValue.FromData.
        public CALDARIO.LifeCheck.FactorValue FactorValuesGetDetails(int id)
        {
            // Select one from database
            FactorValue factorValue = null;

            // Read row
            DataTable dataTable = TableItemGetDetails("ifactorvalues", id);

            // Create object
            if (dataTable.Rows.Count != 0)
            {
                factorValue = FactorValue.FromData(dataTable.Rows[0]);
            }

            return factorValue;
        }

        #endregion

        #region Notes

        // Lists the notes of one owner, selected by owner type and owner id. The owner enum's int
        // value and the ids are written straight into the SQL text.
        public CALDARIO.LifeCheck.NoteList NoteEnumerate(Note.OWNER owner, int ownerId, int categoryId)
        {
            // The LEFT JOIN keeps notes that have no department or an unmatched idepartment_id. In
            // those rows the idepartment columns are NULL.
            string query = "SELECT inote.*, idepartment.* " +
                "FROM inote LEFT JOIN idepartment ON (inote.idepartment_id = idepartment.idepartment_id) " +
                $"WHERE inote_type = {(int)owner} AND inote_parent_id = {ownerId}";

            // A categoryId of 0 means every category. Any other value limits the list to notes of
            // that category.
            if (categoryId != 0)
            {
                query += $" AND notecategory_id = {categoryId}";
            }

            // The sort is on inote_date ascending, so the oldest note comes first.
            query += " ORDER BY inote_date;";

            DataTable Table = PopulateTable(query, NoParams);

            return NoteList.FromTable(Table);
        }

        // Inserts the note and returns the new id of that first note only. With addToChildren set,
        // it also inserts copies for the child components.
        public int NoteAdd(Note note, bool acknowledge, bool addToChildren)
        {

            // Add note
            var id = NoteAddNoAcknowledge(note);

            // Update acknowledgement status if specified
            if ((note.Type == Note.OWNER.component) && acknowledge)
            {
                // The acknowledge flag only matters for component notes. It is applied to the
                // owning component after the note row has been inserted.
                ComponentSetNoteToAcknowledge(note.ParentId, true);
            }

            // If need to add to children recursively
            if (addToChildren)
            {

                // A component note spreads only when the component is found and its part is an
                // assembly. Each copy is added with addToChildren still set, so nested assemblies
                // pass it further down the tree.
                if (note.Type == CALDARIO.LifeCheck.Note.OWNER.component)
                {

                    // Get component
                    Component component = Component.Find(note.ParentId, false);

                    // If this is an assembly
                    if (component != null &&
                        component.Part.IsAssembly)
                    {

                        // Add to each child
                        foreach (Component child in component.ChildComponents)
                        {
                            // Each copy gets Id 0 and the child's id as ParentId, so that it is
                            // inserted as a new row owned by the child. The acknowledge flag is
                            // passed on with it.
                            Note childNote = new Note(note);
                            childNote.Id = 0;
                            childNote.ParentId = child.Id;

                            // Add note to child
                            NoteAdd(childNote, acknowledge, addToChildren);
                        }

                    }
                }
                else if (note.Type == Note.OWNER.chassis)
                {

                    // Get chassis
                    Location location = Location.FindById(note.ParentId);

                    // Add to each component
                    foreach (Component child in ComponentList.GetAll(null, -1, location, 0, false, false, null, -1))
                    {
                        // Component notes are created for the components returned by
                        // ComponentList.GetAll for this location.
                        Note childNote = new Note(note);
                        childNote.Id = 0;
                        childNote.ParentId = child.Id;
                        // The copy's owner type changes from chassis to component. Because it is
                        // added with addToChildren false, the recursion stops after one level.
                        // Since the type is now component, acknowledge is applied to each
                        // component.
                        childNote.Type = Note.OWNER.component;

                        // Add note to child
                        NoteAdd(childNote, acknowledge, false);
                    }
                }
            }
            // The id of the original note is returned. The ids of the child copies are discarded.
            return id;
        }

        // Finds a note by owner id, owner type and user, with a date that may differ by up to 60
        // seconds either way. BETWEEN includes both ends, so for 10:00:00 any note stamped
        // 09:59:00 to 10:01:00 matches.
        public Note NoteGet(int componentId, Note.OWNER owner, DateTime date, int userId)
        {
            // GetRow is given this query. If more than one note falls inside the window, which row
            // comes back is not fixed here.
            string query = "SELECT * " +
                "FROM inote " +
                "WHERE inote_parent_id = @component_id AND inote_type = @type AND " +
                "inote_date BETWEEN DATEADD(SECOND, -60, @date) AND DATEADD(SECOND, 60, @date) AND user_id = @user_id;";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@component_id", SqlDbType.Int) { Value = componentId },
                new SqlParameter("@type", SqlDbType.Int) { Value = (int)owner},
                new SqlParameter("@date", SqlDbType.DateTime) { Value = date},
                new SqlParameter("@user_id", SqlDbType.Int) { Value = userId}
            };

            DataRow row = GetRow(query, parameters);

            if (row == null)
            {
                return null;
            }

            return new Note(row);
        }

        // Inserts the inote row itself without touching acknowledgement, and records the add.
        // NoteAdd calls this for the note and for each copy.
        protected int NoteAddNoAcknowledge(Note note)
        {
            string query = "INSERT INTO inote (inote_text, inote_date, idepartment_id, user_id, inote_type, inote_parent_id, notecategory_id) " +
                "VALUES (@text, @date, @department_id, @user_id, @type, @parent_id, @categoryid)";

            // The RTF text is limited to 2000 NVarChar characters. The user id and the category id
            // go through DbIntOrNull, so those columns may be stored as NULL.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@text", SqlDbType.NVarChar, 2000) { Value = note.RtfText },
                new SqlParameter("@department_id", SqlDbType.Int) { Value = note.DepartmentId },
                new SqlParameter("@user_id", SqlDbType.Int) { Value = DbIntOrNull(note.UserId), IsNullable = true },
                new SqlParameter("@type", SqlDbType.Int) { Value = (int)note.Type },
                new SqlParameter("@parent_id", SqlDbType.Int) { Value = note.ParentId },
                new SqlParameter("@date", SqlDbType.DateTime) { Value = note.Date },
                new SqlParameter("@categoryid", SqlDbType.Int) { Value = DbIntOrNull(note.CategoryId), IsNullable = true }
            };

            // AddRecord returns the new note id, and that same id is passed to
            // RecordDetachedAction.
            int id = AddRecord(query, parameters);

            RecordDetachedAction(DetachedUpdate.TABLE.note, id, DetachedUpdate.ACTION.add);

            return id;
        }

        // Updates only the text and the category of a note. The date, owner, user and department
        // stay as they were. It always returns 0.
        public int NoteUpdate(Note note)
        {
            // Open Connection
            SqlConnection myConnection = CreateOpenConnection();

            // Update value
            try
            {
                // The note is matched by inote_id alone. The category may be cleared through
                // SetNullableParameter.
                using (SqlCommand myCommand = new SqlCommand("UPDATE inote SET inote_text = @text, notecategory_id = @categoryid WHERE inote_id = @id", myConnection, _transaction))
                {
                    myCommand.Parameters.AddWithValue("@text", note.RtfText);
                    myCommand.Parameters.AddWithValue("@id", note.Id);
                    SetNullableParameter(myCommand, "@categoryid", note.CategoryId);

                    // Execute command
                    myCommand.ExecuteNonQuery();
                }

                // Update acknowledgement status if necessary
                if (note.Type == Note.OWNER.component)
                {
                    // For component notes, the owner is marked for acknowledgement after each
                    // update, inside the same try block, so a SqlException from either step goes
                    // to the same handler.
                    ComponentSetNoteToAcknowledge(note.ParentId, true);
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }

            // Close Connection
            finally
            {
                CloseConnection(myConnection);
            }

            // The modify action is recorded after the connection has been closed.
            RecordDetachedAction(DetachedUpdate.TABLE.note, note.Id, DetachedUpdate.ACTION.modify);

            return 0;
        }

        // Loads one note by id together with its department columns, through the same LEFT JOIN as
        // NoteEnumerate. An unknown id gives null.
        public Note NoteFind(int id)
        {
            string query = "SELECT inote.*, idepartment.* " +
                "FROM inote LEFT JOIN idepartment ON (inote.idepartment_id = idepartment.idepartment_id) " +
                "WHERE inote_id = @id;";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@id", SqlDbType.Int) { Value = id }
            };

            DataRow row = GetRow(query, parameters);

            if (row == null)
            {
                return null;
            }

            return new Note(row);
        }

        // Removes the inote row through the generic delete helper and records the delete. It
        // always returns 0.
        public int NoteDelete(Note note)
        {
            base.TableItemDelete("inote", note.Id);

            RecordDetachedAction(DetachedUpdate.TABLE.note, note.Id, DetachedUpdate.ACTION.delete);

            return 0;
        }

        // Loads every note category with no filter and no ordering.
        public CALDARIO.LifeCheck.NoteCategorys EnumerateNoteCategorys()
        {
            string query = "SELECT [notecategory_id], [customer_id], [notecategory_name] FROM [dbo].[notecategory];";

            DataTable Table = PopulateTable(query, NoParams);

            return NoteCategorys.FromTable(Table);
        }

        // Name.Trim() throws on a null name. An unset customer id is stored as NULL through
        // DbIntOrNull.
        public int NoteCategoryAdd(NoteCategory item)
        {
            string query = "INSERT INTO [dbo].[notecategory] ([customer_id], [notecategory_name]) " +
                "VALUES (@customerid, @name);";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@customerid", SqlDbType.Int) { Value = DbIntOrNull(item.CustomerId), IsNullable = true },
                new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = item.Name.Trim() }
            };

            // Returns the id that AddRecord returns.
            return AddRecord(query, parameters);
        }

        // Only the trimmed name changes. The customer id is left as it was.
        public void NoteCategoryUpdate(NoteCategory item)
        {
            string query = "UPDATE [notecategory] SET [notecategory_name] = @name WHERE notecategory_id = @id;";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@name", SqlDbType.VarChar, 512) { Value = item.Name.Trim() },
                new SqlParameter("@id", item.Id)
            };

            ExecuteNonQuery(query, parameters);
        }

        // Clears the category from the notes that use it before deleting the category itself, so
        // that no inote row keeps an id that no longer exists.
        public void NoteCategoryDelete(NoteCategory item)
        {
            // Every note in this category becomes uncategorised, and such notes appear in
            // NoteEnumerate only when categoryId is 0.
            string query = "UPDATE inote SET notecategory_id = NULL WHERE notecategory_id = @id;";
            ExecuteNonQuery(query, new SqlParameter[] { new SqlParameter("@id", item.Id) });

            // The category row is deleted only after the references to it have been cleared.
            TableItemDelete("notecategory", item.Id);
        }

        // Looks up by id. An empty result gives null.
        public NoteCategory NoteCategoryGetDetails(int id)
        {
            DataTable Table = TableItemGetDetails("notecategory", id);

            if (Table.Rows.Count == 0)
            {
                return null;
            }

            return new NoteCategory(Table.Rows[0]);
        }

        // Looks up by exact name. Only the first row returned is used.
        public NoteCategory NoteCategoryGetDetails(string name)
        {
            DataTable Table = TableItemGetDetailsByColumn("notecategory", "notecategory_name", name);

            if (Table.Rows.Count == 0)
            {
                return null;
            }

            return new NoteCategory(Table.Rows[0]);
        }

        // Returns true if at least one note uses the category. TOP(1) stops the search after the
        // first match.
        public bool NoteCategoryIsReferenced(int id)
        {
            // The int id is written straight into the query text, so NoParams is used.
            string query = $"SELECT TOP(1) inote_id FROM inote WHERE notecategory_id = {id};";
            DataTable table = PopulateTable(query, NoParams);
            return (table.Rows.Count > 0);
        }


        #endregion

        #region Notifications

        // Loads every notification template with no filter and no ordering.
        public CALDARIO.LifeCheck.Notifications EnumerateNotifications()
        {
            string query = "SELECT [notification_id], [customer_id], [notification_type], [notification_action], [notification_subjectline], [notification_template], [notification_ishtml] " +
                "FROM [dbo].[notification];";

            DataTable Table = PopulateTable(query, NoParams);

            return Notifications.FromTable(Table);
        }

        // Inserts a notification and returns its new id from AddRecord. The type and action enums
        // are stored as their int values.
        public int NotificationAdd(Notification item)
        {
            string query = "INSERT INTO [dbo].[notification] ([customer_id], [notification_type], [notification_action], [notification_subjectline], [notification_template], [notification_ishtml]) " +
                "VALUES (@customer_id, @notification_type, @notification_action, @notification_subjectline, @notification_template, @notification_ishtml);";

            // The customer id may be NULL. The template parameter is declared VarChar with size
            // 32768, and IsHtml is sent as a Bit.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@customer_id", SqlDbType.Int) { Value = DbIntOrNull(item.CustomerId), IsNullable = true},
                new SqlParameter("@notification_type", SqlDbType.Int) { Value = (int)item.Type},
                new SqlParameter("@notification_action", SqlDbType.Int) { Value = (int)item.Action},
                new SqlParameter("@notification_subjectline", SqlDbType.VarChar, 512) { Value = item.SubjectLine},
                new SqlParameter("@notification_template", SqlDbType.VarChar, 32768) { Value = item.Template},
                new SqlParameter("@notification_ishtml", SqlDbType.Bit) { Value = item.IsHtml},
            };

            return AddRecord(query, parameters);
        }

        // Updates every field except the customer id. The type, the action and IsHtml are written
        // into the SQL text as ints, with IsHtml as 1 or 0, while the subject line and the
        // template are parameters.
        public void NotificationUpdate(Notification item)
        {
            // For example, Type 2, Action 1 and IsHtml true produce SET [notification_type] = 2,
            // [notification_action] = 1 ... [notification_ishtml] = 1.
            string query = "UPDATE [notification] " +
                $"SET [notification_type] = {(int)item.Type}, " +
                $"[notification_action] = {(int)item.Action}, " +
                "[notification_subjectline] = @subjectline, [notification_template] = @template, " +
                $"[notification_ishtml] = {(item.IsHtml ? 1 : 0)} WHERE notification_id = @id;";

            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@subjectline", SqlDbType.VarChar, 512) { Value = item.SubjectLine},
                new SqlParameter("@template", SqlDbType.VarChar, 32768) { Value = item.Template},
                new SqlParameter("@id", item.Id)
            };

            ExecuteNonQuery(query, parameters);
        }

        // Deletes the notification row through the generic helper.
        public void NotificationDelete(Notification item)
        {
            TableItemDelete("notification", item.Id);
        }

        // Looks up by id. An empty result gives null.
        public Notification NotificationGetDetails(int id)
        {
            DataTable Table = TableItemGetDetails("notification", id);

            if (Table.Rows.Count == 0)
            {
                return null;
            }

            return new Notification(Table.Rows[0]);
        }

        // Returns a notification whose stored type matches, or null when there is none.
        public Notification NotificationGetOfType(Notification.NotificationType type)
        {
            // The enum is compared as its int value. If several notifications share that type,
            // only the first row returned is used.
            DataTable Table = TableItemGetDetailsByColumn("notification", "notification_type", (int)type);

            if (Table.Rows.Count == 0)
            {
                return null;
            }

            return new Notification(Table.Rows[0]);
        }


        #endregion
    }
}
