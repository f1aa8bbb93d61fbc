/*
 * Provides the LifeCheck application's SQL Server data access on top of the shared
 * Database.DatabaseDataAccess base. It checks connectivity, and it sends generic read, add, update
 * and delete requests to typed entity methods chosen by table name. It builds a new database from
 * script files while raising progress events, and it steps a database through upgrade folders. It
 * also offers simple list, add, update, delete and get methods for event sessions, allocation
 * items, allocation sessions, statuses and event allocation chassis. Most methods share inherited
 * state: _dbConnection, whose DatabaseName some methods briefly switch to master; the _sql field,
 * which holds the statement that PopulateTable, ExecuteNonQuery and ExecuteScalar then run; and
 * _lastError.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {
        /// <summary>
        /// Handlers receive one ProgressDetails per update. They return a bool, but TryShowProgress
        /// discards it, so a handler cannot cancel or steer the operation.
        /// </summary>
        public delegate bool TrackProgress(ProgressDetails progressDetails);
        /// <summary>
        /// Raised only through TryShowProgress, by CreateDatabase and InstallStoredProcedures. It
        /// stays null when nobody subscribes, and then progress updates are simply skipped.
        /// </summary>
        public event TrackProgress ShowProgress;

        /// <summary>
        /// Validate if system can connect to databsse and performs basic test
        /// </summary>
        /// <returns>Return '0' if successful or '1'/'-1' if error.
        /// This will return the Sql error message in _lastError
        /// so it can be displayed.</returns>
        public int ValidateDatabaseConnection()
        {
            // The method points the connection at master for the first test. It must restore the
            // saved name on every exit path, so that later calls reach the LifeCheck database
            // again.
            string savedDbName = _dbConnection.DatabaseName;

            // Some tests to check sql connectivity...
            // 1) Try master db on sql
            _dbConnection.DatabaseName = "master";
            // Pooling=false makes each Open below create a new physical connection instead of
            // reusing a pooled one, so each test really reaches the server.
            _dbConnection.ConnectionString += ";Pooling=false;";

            // Testing master first separates the two failures. -1 means the server itself could
            // not be opened, and its message is kept in _lastError. 1 means the server was reached
            // but the named database could not be opened. 0 means both opens worked.
            SqlConnection dbConn = new SqlConnection(_dbConnection.ConnectionString);
            try
            {
                dbConn.Open();
            }
            catch (Exception e)
            {
                _lastError = e.Message;
                _dbConnection.DatabaseName = savedDbName;
                return -1;
            }
            finally
            {
                // This finally block also runs when Open threw. Closing a SqlConnection that never
                // opened does nothing, so the close cannot hide the original error.
                dbConn.Close();
            }

            // 2) Specified LifeCheckDb database?
            _dbConnection.DatabaseName = savedDbName;
            // This second test reuses the same connection string, with only the restored database
            // name changed.
            dbConn = new SqlConnection(_dbConnection.ConnectionString);
            try
            {
                dbConn.Open();
            }
            catch (Exception)
            {
                _dbConnection.DatabaseName = savedDbName;
                // This path does not write _lastError, so a caller that reads it after a 1 sees
                // whatever an earlier failure left there.
                return 1;
            }
            finally
            {
                dbConn.Close();
            }

            return 0;
        }

        /// <summary>
        /// Creates a connection based on the current connection strings and sets the Database name to 'master'
        /// </summary>
        /// <returns>The database connection</returns>
        private SqlConnection CreateMasterConnection()
        {
            // The connection string is built from scratch, from the server name and credentials
            // only. InitialCatalog is therefore master whatever _dbConnection.DatabaseName holds
            // at the time, and no other options from the stored connection string carry over.
            var connection = new SqlConnectionStringBuilder
            {
                DataSource = _dbConnection.ServerName,
                InitialCatalog = "master"
            };

            // A trusted connection uses integrated Windows authentication. Otherwise the stored
            // server user name and password are sent as a SQL login.
            if (_dbConnection.UseTrustedConnection)
            {
                connection.IntegratedSecurity = true;
            }
            else
            {
                connection.IntegratedSecurity = false;
                connection.UserID = _dbConnection.ServerUserName;
                connection.Password = _dbConnection.ServerPassword;
            }

            string connectString = connection.ConnectionString;
            // These Azure options are appended as raw text after the builder has produced its
            // string, so the builder never sees or checks them.
            if (_dbConnection.AzureMode)
            {
                // Add tags required for azure (but can't set these on sqlConnectionStringBuilder without errors)
                connectString += ";MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";
            }

            // CreateDatabase passes this connection to InstallStoredProcedures for the
            // master-database scripts.
            return CreateOpenConnectionFromString(connectString);
        }

        /// <summary>
        /// A ui Helper method to handle progress updates
        /// </summary>
        /// <param name="progressDetails"></param>
        void TryShowProgress(ProgressDetails progressDetails)
        {
            // The null-conditional call turns a missing subscriber into a no-op instead of a
            // NullReferenceException.
            ShowProgress?.Invoke(progressDetails);
        }

        /// <summary>
        /// Return the first row in the table
        /// </summary>
        /// <returns></returns>
        private DataRow GetRow()
        {
            // PopulateTable takes no query argument. It runs whatever statement is in _sql, as the
            // Enumerate methods below show, so a caller must set _sql before calling GetRow.
            DataTable table = PopulateTable();
            // An empty result gives null rather than an exception, so callers must check for null
            // before using the row.
            if (table.Rows.Count == 0)
                return null;
            return table.Rows[0];
        }

        // --- Attachments ------------------------------------------------------------

        /// <summary>
        /// Checks if any attachments for the selected record
        /// </summary>
        /// <returns></returns>
        public bool HasAttachments(int type, int parentId)
        {
            // Starts as false, so both a SqlException and a procedure that returns no rows report
            // "no attachments".
            bool result = false;
            using (SqlConnection sqlConnection = CreateOpenConnection())
            {
                try
                {
                    SqlParameter[] parameters =
                    {
                        new SqlParameter("@type", SqlDbType.Int){Value = type},
                        new SqlParameter("@parentID", SqlDbType.Int){Value = parentId}
                    };
                    
                    // usp_attachment_count is read as one row with two integer columns, documents
                    // first and images second. For example, 0 documents and 2 images give a sum of
                    // 2, so the result is true. Only 0 and 0 give false.
                    var cmd = new SqlCommand("[usp_attachment_count]", sqlConnection) { CommandType = CommandType.StoredProcedure };
                    cmd.Parameters.AddRange(parameters);
                    
                    SqlDataReader rdr = cmd.ExecuteReader();
                    if (rdr.Read())
                    {
                        int docCount = rdr.GetInt32(0);
                        int imageCount = rdr.GetInt32(1);
                        result = (docCount + imageCount) != 0;
                    }

                    rdr.Close();
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                finally
                {
                    sqlConnection.Dispose();
                    sqlConnection.Close();
                }

                return result;
            }
        }

        #region Generic Access Methods

        /// <summary>
        /// Return a list of information about the specified row.
        /// This will cast the SQL DataTable response to the appropriate class type.
        /// </summary>
        /// <param name="table">Table to retrieve row information from</param>
        /// <param name="id">Row ID</param>
        /// <returns>Return a list of information about the record</returns>
        public object ReadRow(string table, int id)
        {
            // The adapter fills this table with the matching rows. Only its first row is turned
            // into an object.
            DataTable rowInfo = new DataTable();
            object result = null;

            using (SqlConnection sqlConnection = CreateOpenConnection())
            {
                try
                {
                    // The key column follows table + "_id" (for example ipart gives ipart_id),
                    // except for two tables: ievents uses ievent_id and audit uses id.
                    string row;
                    if (table == "ievents")
                        row = "ievent_id";
                    else if (table == "audit")
                        row = "id";
                    else
                        row = table + "_id";

                    // The statement is also kept in the shared _sql field, so it stays visible
                    // after the call.
                    _sql = "SELECT * FROM " + table + " WHERE " + row + @" = " + id.ToString();

                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(new SqlCommand(_sql, sqlConnection));
                    sqlDataAdapter.Fill(rowInfo);
                    // When no row matches the id, result stays null and no exception is raised.
                    if (rowInfo.Rows.Count != 0)
                    {
                        DataRow dataRow = rowInfo.Rows[0];
                        // Each table name maps to one entity type. Some types are built with a
                        // static FromData, others with a DataRow constructor. The match is
                        // case-sensitive, so the table name must be passed in the exact lower-case
                        // form listed.
                        switch (table)
                        {
                            case @"icomponent":
                                result = Component.FromData(dataRow);
                                break;
                            case @"ipart":
                                result = Part.FromData(dataRow);
                                break;
                            case @"ichassishistory":
                                result = ChassisHistory.FromData(dataRow);
                                break;
                            case @"ichecknames":
                                result = CheckName.FromData(dataRow);
                                break;
                            case @"icircuit":
                                result = new Circuit(dataRow);
                                break;
                            case @"icomponenthistory":
                                result = ComponentHistory.FromData(dataRow);
                                break;
                            case @"idocument":
                                result = new Document(dataRow);
                                break;
                            case @"idriver":
                                result = Driver.FromData(dataRow);
                                break;
                            case @"ievents":
                                result = CalendarEvent.FromData(dataRow);
                                break;
                            case @"ifactornames":
                                result = FactorName.FromData(dataRow);
                                break;
                            case @"ifactorvalues":
                                result = FactorValue.FromData(dataRow);
                                break;
                            case @"ilocation":
                                result = Location.FromData(dataRow);
                                break;
                            case @"imanufacturer":
                                result = new Manufacturer(dataRow);
                                break;
                            case @"inote":
                                result = new Note(dataRow);
                                break;
                            case @"ipoline":
                                result = new PurchaseOrderLine(dataRow);
                                break;
                            case @"ipurchaseorder":
                                result = new PurchaseOrder(dataRow);
                                break;
                            case @"isection":
                                result = new Section(dataRow);
                                break;
                            case @"isession":
                                result = new Session(dataRow);
                                break;
                            case @"ispecificationnames":
                                result = new SpecificationNames(dataRow);
                                break;
                            case @"ispecificationvalues":
                                result = new SpecificationValues(dataRow);
                                break;
                            case @"isubsection":
                                result = new SubSection(dataRow);
                                break;
                            case @"isupplier":
                                result = new Supplier(dataRow);
                                break;
                            case @"icostcentre":
                                result = new CostCentre(dataRow);
                                break;
                            case @"icalibration":
                                result = new Calibration(dataRow);
                                break;
                            case @"ichassisdetails":
                                result = ChassisDetails.FromData(dataRow);
                                break;
                            case @"icountry":
                                result = new Country(dataRow);
                                break;
                            case "ichassistemplate":
                                result = BuildTemplate.FromData(dataRow);
                                break;
                            case "ichassistemplatecomponent":
                                result = new BuildTemplateComponent(dataRow);
                                break;
                            case "ichassistemplatepart":
                                result = BuildTemplatePart.FromData(dataRow);
                                break;
                            case "audit":
                                result = new Audit(dataRow);
                                break;
                            default:
                                // This is a plain Exception, not a SqlException, so the catch
                                // below does not take it. It leaves the method after the finally
                                // block has run.
                                throw new Exception("Table " + table + " Not Handled in LifeCheckDatabaseAccess::ReadRow");
                        }
                    }
                }
                catch (SqlException ex)
                {
                    HandleSqlError(ex);
                }
                finally
                {
                    sqlConnection.Dispose();
                    sqlConnection.Close();
                }
            }

            // A null here can mean either no matching row or a SqlException that HandleSqlError
            // has already handled.
            return result;
        }

        /// <summary>
        /// Update the changes to the specified item
        /// </summary>
        /// <param name="tableName">Table to update, must be the specifed table name</param>
        /// <param name="row">Object row to update</param>
        public void UpdateRow(string tableName, object row)
        {
            // Not updated tables : ichassishistory, icomponenthistory
            if (row == null)
                return;

            // Each cast throws InvalidCastException when the object's type does not fit the table
            // name. Tables that ReadRow knows, such as icostcentre, ichassisdetails and audit,
            // have no case here and reach the default throw.
            switch (tableName)
            {
                case @"icomponent":
                    ComponentUpdate((Component)row);
                    break;
                case @"ipart":
                    PartUpdate((Part)row);
                    break;
                case @"ichecknames":
                    CheckNamesUpdate((CheckName)row);
                    break;
                case @"icircuit":
                    CircuitUpdate((Circuit)row);
                    break;
                case @"idocument":
                    DocumentUpdate((Document)row);
                    break;
                case @"idriver":
                    DriverUpdate((Driver)row);
                    break;
                case @"ievents":
                    CalendarEventUpdate((CalendarEvent)row);
                    break;
                case @"ifactornames":
                    FactorNamesUpdate((FactorName)row);
                    break;
                case @"ifactorvalues":
                    FactorValuesUpdate((FactorValue)row);
                    break;
                case @"ilocation":
                    LocationUpdate((Location)row);
                    break;
                case @"imanufacturer":
                    ManufacturerUpdate((Manufacturer)row);
                    break;
                case @"inote":
                    NoteUpdate((Note)row);
                    break;
                case @"ipoline":
                    PurchaseOrderLineUpdate((PurchaseOrderLine)row);
                    break;
                case @"ipurchaseorder":
                    PurchaseOrderUpdate((PurchaseOrder)row);
                    break;
                case @"isection":
                    SectionUpdate((Section)row);
                    break;
                case @"isession":
                    SessionUpdate((Session)row);
                    break;
                case @"ispecificationnames":
                    SpecificationNamesUpdate((SpecificationNames)row);
                    break;
                case @"ispecificationvalues":
                    SpecificationValuesUpdate((SpecificationValues)row);
                    break;
                case @"isubsection":
                    SubSectionUpdate((SubSection)row);
                    break;
                case @"isupplier":
                    SupplierUpdate((Supplier)row);
                    break;
                case @"icalibration":
                    CalibrationUpdate((Calibration)row);
                    break;
                // String switch cases match with case sensitivity, so this branch is taken only
                // for the exact text iCountry, not for the lower-case icountry that ReadRow
                // accepts.
                case @"iCountry":
                    CountryUpdate((Country)row);
                    break;
                case "ichassistemplate":
                    BuildTemplateUpdate((BuildTemplate)row);
                    break;
                case "ichassistemplatecomponent":
                    TemplateComponentUpdate((BuildTemplateComponent)row);
                    break;
                case "ichassistemplatepart":
                    TemplatePartUpdate((BuildTemplatePart)row);
                    break;
                // The two history tables are accepted but nothing is written, so an update request
                // for them returns quietly.
                case "ichassishistory":
                case "icomponenthistory":
                    break;
                default:
                    throw new Exception("Table " + tableName + " Not Handled in LifeCheckDatabaseAccess::UpdateRow");
            }
        }

        /// <summary>
        /// Delete a row from the specified table
        /// </summary>
        /// <param name="tableName">Name of the table that the row is to be deleted in</param>
        /// <param name="rowId">ID of the row to delete</param>
        public void DeleteRow(string tableName, int rowId)
        {
            // The key column is always tableName + "_id". This method has none of the special key
            // names that ReadRow uses for ievents and audit.
            _sql = "DELETE FROM " + tableName + " WHERE " + tableName + "_id = " + rowId.ToString();
            ExecuteNonQuery();
        }

        /// <summary>
        /// Add a row to the specified table
        /// </summary>
        /// <param name="tableName">Table name to add the row to.  Must be a valid name.</param>
        /// <param name="row">The object row to insert to the table</param>
        /// <returns>Return the autonumber key for the row or -1 if failed</returns>
        public int AddRow(string tableName, object row)
        {
            // Each branch returns the new key from that table's own add method. An unknown table
            // name throws instead of returning a value.
            int rowId;
            switch (tableName)
            {
                case @"icomponent":
                    Component addComponent = (Component)row;
                    // The component branch changes the caller's object in place. Its Id is cleared
                    // before Add and read back afterwards as the new key, and UpdateFull then runs
                    // on the same object.
                    addComponent.Id = 0;
                    addComponent.Add(null, true);
                    addComponent.UpdateFull();
                    rowId = addComponent.Id;
                    break;
                case @"ipart":
                    rowId = PartAdd((Part)row);
                    break;
                case @"ichassishistory":
                    rowId = ChassisHistoryAdd((ChassisHistory)row);
                    break;
                case @"ichecknames":
                    rowId = CheckNamesAdd((CheckName)row);
                    break;
                case @"icircuit":
                    rowId = CircuitAdd((Circuit)row);
                    break;
                case @"icomponenthistory":
                    rowId = ComponentHistoryAdd((ComponentHistory)row);
                    break;
                case @"idocument":
                    rowId = DocumentAdd((Document)row);
                    break;
                case @"idriver":
                    rowId = DriverAdd((Driver)row);
                    break;
                case @"ievents":
                    rowId = CalendarEventAdd((CalendarEvent)row);
                    break;
                case @"ifactornames":
                    rowId = FactorNamesAdd((FactorName)row);
                    break;
                case @"ifactorvalues":
                    rowId = FactorValuesAdd((FactorValue)row);
                    break;
                case @"ilocation":
                    rowId = LocationAdd((Location)row);
                    break;
                case @"imanufacturer":
                    rowId = ManufacturerAdd((Manufacturer)row);
                    break;
                case @"inote":
                    rowId = NoteAdd((Note)row, true, false);
                    break;
                case @"ipoline":
                    rowId = PurchaseOrderLineAdd((PurchaseOrderLine)row);
                    break;
                case @"ipurchaseorder":
                    rowId = PurchaseOrderAdd((PurchaseOrder)row);
                    break;
                case @"isection":
                    rowId = SectionAdd((Section)row);
                    break;
                case @"isession":
                    rowId = SessionAdd((Session)row);
                    break;
                case @"ispecificationnames":
                    rowId = SpecificationNamesAdd((SpecificationNames)row);
                    break;
                case @"ispecificationvalues":
                    rowId = SpecificationValuesAdd((SpecificationValues)row);
                    break;
                case @"isubsection":
                    rowId = SubSectionAdd((SubSection)row);
                    break;
                case @"isupplier":
                    rowId = SupplierAdd((Supplier)row);
                    break;
                case @"icalibration":
                    rowId = CalibrationAdd((Calibration)row);
                    break;
                case @"iCountry":
                    rowId = CountryAdd((Country)row);
                    break;
                case "ichassistemplate":
                    rowId = BuildTemplateAdd((BuildTemplate)row);
                    break;
                case "ichassistemplatecomponent":
                    rowId = TemplateComponentAdd((BuildTemplateComponent)row);
                    break;
                case "ichassistemplatepart":
                    rowId = TemplatePartAdd((BuildTemplatePart)row);
                    break;
                case "audit":
                    rowId = AuditAdd((Audit)row);
                    break;
                default:
                    throw new Exception("Table " + tableName + " Not Handled in LifeCheckDatabaseAccess::AddRow");
            }

            return rowId;
        }

        /// <summary>
        /// Format a date string for a SQL query
        /// </summary>
        /// <param name="datestr"></param>
        /// <returns></returns>
        public string AddDateParameter(string datestr)
        {
            // Style 120 in SQL Server's CONVERT reads text in the yyyy-mm-dd hh:mi:ss form. The
            // given text is placed between quotes exactly as passed, so it must already be in that
            // form.
            return $"CONVERT(datetime, '{datestr}', 120)";
        }

        /// <summary>
        /// Add a date to a SQL query (we need to help it convert it!)
        /// </summary>
        /// <param name="date"></param>
        /// <param name="includeTime"></param>
        /// <returns></returns>
        public string AddDateParameter(DateTime date, bool includeTime = false)
        {
            // Without includeTime, the time part is dropped, so the converted datetime falls at
            // midnight. HH gives a 24-hour clock, matching style 120.
            string format = includeTime ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd";
            return AddDateParameter(date.ToString(format));
        }

        #endregion

        #region Database creation / Upgrade / Version / Backup / etc

        /// <summary>
        /// Create a new database and setup the stored procedures.
        /// </summary>
        /// <returns>Return 0 if successful or -1 if not (with the error message returned in _lastError)</returns>
        /// <summary>
        /// Create a new database and setup the stored procedures in the SQL Server.
        /// This will drop the existing database if one exists.
        /// </summary>
        public int CreateDatabase()
        {
            // Save the database name (we need to connect to database 'master' and create the selected db name)
            // All calls are to the master database
            string databaseName = _dbConnection.DatabaseName;
            // Steps 1 to 5 all run against master, because the target database may not exist yet.
            // The saved name is put back after step 5, or in the catch block if any step fails.
            _dbConnection.DatabaseName = "master";
            
            try
            {
                TryShowProgress(new ProgressDetails(9));                                    // next 9

                // -- START --
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started , "Connecting to the 'master' database"));
                // This connection opens under the master name set just above. Steps 3 to 5 run
                // their procedures through it.
                using (SqlConnection dbConnection = CreateOpenConnection())
                {
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success));              // tick

                    // 1) Drop (any) existing LifeCheck Stored Procedures
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "Drop any existing LifeCheck Stored Procedures from the 'master' database"));
                    // Drop errors are swallowed one by one inside DropStoredProcedures, so on a
                    // server where the procedures were never installed this step still reports
                    // success.
                    DropStoredProcedures("master", _masterStoredProcedures);
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success));  
                    
                    // 2) Install new LifeCheck Stored Procedures into the master db.
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "Install LifeCheck Stored Procedures into the 'master' database"));
                    // Installation uses its own connection from CreateMasterConnection, not
                    // dbConnection. Any non-zero result is turned into an exception, so the catch
                    // block reports the failure and returns -1.
                    if (InstallStoredProcedures(CreateMasterConnection(), _masterStoredProcedures) != 0)
                    {
                        // This exception carries the default message, so the Failed progress text
                        // gives no step-specific reason. The preceding Started message shows which
                        // step failed.
                        throw new Exception();
                    }
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success));

                    // 3) Drop (any) existing LifeCheck Database
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "Drop (any) existing LifeCheck Database"));
                    DbStoredProcedure dbStoredProcedure = new DbStoredProcedure(dbConnection);
                    // The drop procedure gets the target database name, so an existing database
                    // with that name is removed before it is created again.
                    if (dbStoredProcedure.ExecSProc("usp_lifecheck_dropdatabase", databaseName) != 0)
                    {
                        throw new Exception();
                    }
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success));

                    // 4) Recover the SQL server database path
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "Recover the database path"));
                    DbStoredProcedure dbStoredProcedure2 = new DbStoredProcedure(dbConnection);
                    // dbStoredProcedure2 is kept in its own variable, because the next step reads
                    // the path from its @strPath output parameter after the call.
                    if (dbStoredProcedure2.ExecSProc("usp_lifecheck_databasepath") != 0)
                    {
                        throw new Exception();
                    }
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success));

                    // 5) Now create the actual new LifeCheck database
                    string databasePath = (string)dbStoredProcedure2.Param("@strPath");
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "Creating a new LifeCheck Database"));
                    // The create procedure takes the server path from step 4 and the target name.
                    // A non-zero result aborts the remaining steps.
                    if (new DbStoredProcedure(dbConnection).ExecSProc("usp_lifecheck_createdatabase", databasePath, databaseName) != 0)
                    {
                        throw new Exception();
                    }
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success, "Success"));

                    // Waits two seconds after creation, before the connection to the new database
                    // is opened below.
                    Thread.Sleep(2000);

                    dbConnection.Close();
                }

                // Reset the database name back to the one specified
                // All calls are now to the LifeCheck database
                _dbConnection.DatabaseName = databaseName;

                // From this point CreateOpenConnection targets the new database, because
                // DatabaseName has just been restored.
                using (SqlConnection dbConnection = CreateOpenConnection())
                {
                    // 6) Install LifeCheck Stored Procedures
                    string listPath = Path.Combine(_applicationFolder, "Database Scripts");
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "Installing LifeCheck Stored Procedures"));
                    ExecuteScript(Path.Combine(listPath, "CreateStoredProcedures.sql"), dbConnection);
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success, "...completed"));

                    // 7) Create LifeCheck Database Schema
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "Creating Database Tables"));
                    ExecuteScript(Path.Combine(listPath, "CreateTables.sql"), dbConnection);
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success, "...completed"));

                    // 8) Create LifeCheck Database Indexes
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "Creating Database Indexes"));
                    ExecuteScript(Path.Combine(listPath, "CreateIndexes.sql"), dbConnection);
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success, "...completed"));

                    // 9) Insert the initial data for the database
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "Adding Initial Data to the Database"));
                    ExecuteScript(Path.Combine(listPath, "AddInitialData.sql"), dbConnection);
                    TryShowProgress(new ProgressDetails(ProgressDetails.eState.Success, "...completed"));

                    // 10) Encrypt the department password
                    SimpleAES encryption = new SimpleAES();
                    string sEncryptedPassword2 = encryption.EncryptToString("");
                    // There is no WHERE clause, so every idepartment row that AddInitialData
                    // inserted receives the same encrypted value. The value is placed inside the
                    // SQL text.
                    _sql = "UPDATE idepartment SET idepartment_password = '" + sEncryptedPassword2 + "'";
                    ExecuteNonQuery();
                }

            }
            catch(Exception e)
            {
                // Failures in steps 6 to 10 also land here. The newly created database is then
                // left in place, and the method still returns -1.
                _dbConnection.DatabaseName = databaseName;
                string message = string.Format("Failed to create the LifeCheck Database.  Reason: {0}", e.Message);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.Failed, message));
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Drop Stored Procedures if exists
        /// </summary>
        /// <param name="strFromDatabase"></param>
        /// <param name="listProcedures"></param>
        void DropStoredProcedures(string strFromDatabase, string[] listProcedures)
        {
            // Each procedure is dropped on its own connection and inside its own try. A failed
            // drop, for example of a procedure that does not exist, skips only that name.
            foreach (string procedure in listProcedures)
             {
                try
                {
                    // The "use" line switches database inside the batch, so the drop runs in
                    // strFromDatabase whatever database the connection string names.
                    string sqlCmd = "use " + strFromDatabase + Environment.NewLine + "drop procedure " + procedure;
                    using (SqlConnection connection = new SqlConnection(_dbConnection.ConnectionString))
                    {
                        connection.Open();
                        SqlCommand command = new SqlCommand(sqlCmd, connection);
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                    // Ignore
                }
            }
        }

        /// <summary>
        /// Install Stored Procedures
        /// </summary>
        /// <param name="dbConnection">database connection to use</param>
        /// <param name="listProcedures"></param>
        /// <returns></returns>
        int InstallStoredProcedures(SqlConnection dbConnection, string[] listProcedures)
        {
            // Each name in listProcedures is turned into a file path of the form Database
            // Scripts\<name>.sql under the application folder.
            string listPath = Path.Combine(_applicationFolder, "Database Scripts");
            int errorCount = 0;
            try
            {
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.Started, "InstallStoredProcedures"));
                // Scripts run in array order on the one connection passed in. The first exception
                // ends the loop, so later scripts are not run.
                foreach (string procedure in listProcedures)
                {
                    ExecuteScript(Path.Combine(listPath, procedure + ".sql"), dbConnection);
                }
            }
            catch (Exception e)
            {
                // A failure is shown to the user in a message box at this point rather than passed
                // to the caller.
                MessageBox.Show(e.Message);
            }
            return errorCount;
        }

        /// <summary>
        /// Confirms the user has write access to the LifeCheck database
        /// Used by the backup code to confirm it can perform the task
        /// </summary>
        /// <returns></returns>
        public bool ConfirmWriteAccess()
        {
            // The batch removes any TMPUPGRADE table left from an earlier run, then creates and
            // drops the table again. SELECT 0 is reached only if every step worked; any error
            // inside TRY jumps to CATCH, which selects -1.
            _sql = "BEGIN TRY " +
                      "IF object_id('TMPUPGRADE', 'U') is not null " +
                      "BEGIN " +
                          "PRINT 'Temp table exists, dropping' " +
                          "DROP TABLE[dbo].[TMPUPGRADE] " +
                      "END " +
                      "PRINT 'Creating Temp table' " +
                      "CREATE TABLE[dbo].[TMPUPGRADE](TEST int ) " +
                      "DROP TABLE[dbo].[TMPUPGRADE] " +
                      "SELECT 0 " +
                    "END TRY " +
                    "BEGIN CATCH " +
                        "SELECT -1 " +
                    "END CATCH;";

            // Both branches return an integer literal, so the scalar can be unboxed straight to
            // int.
            int response = (int)ExecuteScalar(_sql);

            return (response == 0);
        }

        /// <summary>
        /// Upgrade the database to a higher version
        /// </summary>
        /// <param name="toVersionNumber">This is the YYYYMM of the version (e.g. 201810 = 2018.10)</param>
        /// <param name="upgradeScriptsFolder">Root path to the Upgrade folder</param>
        /// <returns></returns>
        public string DatabaseUpgrade(string upgradeScriptsFolder, int toVersionNumber)
        {
            // The folder list is searched and then reduced as upgrades are applied. It holds only
            // the direct child folders of the upgrade root.
            List<string> folders = Directory.EnumerateDirectories(upgradeScriptsFolder).ToList<string>();

            int appVersionMajor = 0;
            int appVersionMinor = 0;

            // A separate DatabaseDataAccess instance reads the version, not this one, so whatever
            // state this instance holds is not involved in the read.
            new DatabaseDataAccess().ReadDatabaseVersion(ref appVersionMajor, ref appVersionMinor);

            // The version number is the major part followed by the minor part padded to two
            // digits. For example, major 2018 and minor 5 give "201805", which parses to 201805
            // and compares correctly with toVersionNumber.
            string fromVersion = $"{appVersionMajor}{appVersionMinor:00}";   // Don't cast to an int, as we have leading zeros (e.g. '5' becomes '05')!
            int fromVersionNumber = int.Parse(fromVersion);
            
            // Each pass applies one upgrade step and then reads the version again. So the loop
            // ends when the database reaches or passes the target, or when no folder matches the
            // current version.
            while (toVersionNumber > fromVersionNumber)
            {
                // Looks for a folder whose name starts with "update" followed by the current
                // version. The first match in list order wins.
                string folderToUpdate = FindUpgradeFolder(folders, fromVersion, true);
                if (folderToUpdate != "")
                {
                    // Add some checks to confirm consistency of the Upgrade & Folders
                    string error = new DatabaseDataAccess().PerformUpgrade(upgradeScriptsFolder, fromVersionNumber.ToString(), folderToUpdate.Substring(folderToUpdate.Length - (3)));
                    if (error != "")
                    {
                        // A non-empty string from PerformUpgrade stops the whole chain. Upgrades
                        // already applied stay in place.
                        return error;
                    }
                }
                else
                {
                    return $"No upgrade folder found to upgrade from LifeCheck v{fromVersionNumber} to v{toVersionNumber}!";
                }

                // The used folder is removed, so it can never be matched again. Even if the
                // version does not advance, the list keeps shrinking, and the search finally
                // returns "", which ends the loop with the message above.
                folders.Remove(folderToUpdate);

                new DatabaseDataAccess().ReadDatabaseVersion(ref appVersionMajor, ref appVersionMinor);

                fromVersion = $"{appVersionMajor}{appVersionMinor:00}";   // Don't cast to an int, as we have leading zeros (e.g. '5' becomes '05')!
                fromVersionNumber = int.Parse(fromVersion);
            }
            // An empty string means the target was reached with no error. Any other return value
            // is error text meant for display.
            return String.Empty;
        }

        /// <summary>
        /// Return the host folder name that contains the upgrade scripts
        /// This uses the from/to version to find the required folder
        /// </summary>
        /// <param name="folders">A list of folders to search for</param>
        /// <param name="version">Version number to search for</param>
        /// <param name="from">If looking for the 'from' folder</param>
        /// <returns></returns>
        protected string FindUpgradeFolder(List<string> folders, string version, bool from)
        {
            string result = "";

            foreach (var folder in folders)
            {
                // Path.GetFileNameWithoutExtension drops anything after the last dot in the folder
                // name, so that part is never compared.
                var name = Path.GetFileNameWithoutExtension(folder);
                
                // && binds more tightly than ||, so this reads as (from and a prefix match) or
                // (not from and a suffix match).
                if (from && name.StartsWith("update" + version) ||
                   (!from && name.EndsWith(version)))
                {
                    result = folder;
                    break;
                }
            }

            // Returns "" when no folder matches. Callers test for "" rather than null.
            return result;
        }

        #endregion

        #region EventSessions

        /// <summary>
        /// A null forEvent leaves out the WHERE clause and lists every event session. The rows are
        /// ordered by their id.
        /// </summary>
        public DataTable EnumerateEventSessions(EventName forEvent)
        {
            _sql = "SELECT * FROM [dbo].[ieventsession]";
            if(forEvent != null)
                _sql += " WHERE [ieventname_id] = " + forEvent.Id;
            _sql += " ORDER BY [ieventsession_id];";
            return PopulateTable();
        }

        /// <summary>
        /// Returns 0 when a SqlException is handled, so a 0 result means no row was added.
        /// </summary>
        public int EventSessionAdd(EventSession item)
        {
            int id = 0;

            try
            {
                using (SqlConnection sqlConnection = CreateOpenConnection())
                {
                    _sql = @"INSERT INTO [ieventsession] ([ieventname_id], [isession_id]) VALUES (@eventname_id, @session_id);";

                    using (SqlCommand sqlCommand = new SqlCommand(_sql, sqlConnection))
                    {
                        sqlCommand.Parameters.AddWithValue("@eventname_id", item.EventNameId);
                        sqlCommand.Parameters.AddWithValue("@session_id", item.SessionId);
                        sqlCommand.ExecuteNonQuery();
                    }

                    // Fetch the new ieventsession_id
                    using (SqlCommand sqlCommand = new SqlCommand("SELECT @@IDENTITY", sqlConnection))
                        id = Convert.ToInt32(sqlCommand.ExecuteScalar());
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }
            return id;
        }

        public void EventSessionUpdate(EventSession item)
        {
            // The integer ids are written straight into the statement text. The row is matched by
            // item.Id.
            _sql = $"UPDATE ieventsession SET [ieventname_id] = {item.EventNameId}, [isession_id] = {item.SessionId} WHERE [ieventsession_id] = " + item.Id;
            ExecuteNonQuery();
        }

        public void EventSessionDelete(EventSession item)
        {
            TableItemDelete("ieventsession", item.Id);
        }

        public EventSession EventSessionGet(int id)
        {
            var details = TableItemGetDetails("ieventsession", id);
            // Returns null when no row has that id.
            if(details.Rows.Count > 0)
                return EventSession.FromData(details.Rows[0]);
            return null;
        }
        #endregion

        #region AllocationItems

        public DataTable EnumerateAllocationItems()
        {
            // Items come back in their sequence order, not in id order.
            _sql = "SELECT * FROM [dbo].[iallocationitem] ORDER BY [iallocationitem_sequence];";
            return PopulateTable();
        }

        public int AllocationItemAdd(AllocationItem item)
        {
            int id = 0;

            try
            {
                using (SqlConnection sqlConnection = CreateOpenConnection())
                {
                    // Calculate the next value to ensure that we add the new one with the highest value
                    _sql = @"INSERT INTO [dbo].[iallocationitem] ([ichassistemplatepart_id], [iallocationitem_heading], [iallocationitem_sequence]) VALUES (@ichassistemplatepart_id, @iallocationitem_heading,  (SELECT ISNULL(MAX([iallocationitem_sequence]) + 100, 0) FROM [iallocationitem]));";

                    using (SqlCommand sqlCommand = new SqlCommand(_sql, sqlConnection))
                    {
                        SetNullableParameter(sqlCommand, "@ichassistemplatepart_id", item.BuildTemplatePartId);
                        SetNullableParameter(sqlCommand, "@iallocationitem_heading", item.Heading);
                        sqlCommand.ExecuteNonQuery();
                    }

                    // Fetch the new iallocationitem_id
                    using (SqlCommand sqlCommand = new SqlCommand("SELECT @@IDENTITY", sqlConnection))
                        id = Convert.ToInt32(sqlCommand.ExecuteScalar());

                    // Get the actual sequence bumber we used
                    using (SqlCommand sqlCommand = new SqlCommand($"SELECT [iallocationitem_sequence] FROM [iallocationitem] WHERE [iallocationitem_id] = {id};", sqlConnection))
                        item.Sequence = Convert.ToInt32(sqlCommand.ExecuteScalar());
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }
            return id;
        }

        public void AllocationItemUpdate(AllocationItem item)
        {
            try
            {
                using (SqlConnection sqlConnection = CreateOpenConnection())
                {
                    _sql = "UPDATE [dbo].[iallocationitem] SET [ichassistemplatepart_id] = @ichassistemplatepart_id, " +
                           "[iallocationitem_heading] = @iallocationitem_heading, [iallocationitem_sequence] = @iallocationitem_sequence " +
                           "WHERE [iallocationitem_id] = @item_id;";

                    using (SqlCommand sqlCommand = new SqlCommand(_sql, sqlConnection))
                    {
                        sqlCommand.Parameters.AddWithValue("@item_id", item.Id);
                        SetNullableParameter(sqlCommand, "@ichassistemplatepart_id", item.BuildTemplatePartId);
                        SetNullableParameter(sqlCommand, "@iallocationitem_heading", item.Heading);
                        // The sequence is written exactly as the caller set it. Reordering is
                        // therefore done by changing item.Sequence before this call.
                        sqlCommand.Parameters.AddWithValue("@iallocationitem_sequence", item.Sequence);
                        sqlCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }
        }

        public void AllocationItemDelete(AllocationItem item)
        {
            // Firstly delete any associated details
            _sql = $"DELETE FROM ieventallocationcomponent WHERE iallocationitem_id = {item.Id};";
            ExecuteNonQuery();

            // Then delete the actual item
            TableItemDelete("iallocationitem", item.Id);
        }

        public AllocationItem AllocationItemGet(int id)
        {
            var details = TableItemGetDetails("iallocationitem", id);
            if(details.Rows.Count > 0)
                return AllocationItem.FromData(details.Rows[0]);
            return null;
        }

        #endregion

        #region Session

        public DataTable EnumerateAllocationSessions()
        {
            // Sessions come back in their sequence order.
            _sql = "SELECT * FROM [dbo].[iallocationsession] ORDER BY [iallocationsession_sequence];";
            return PopulateTable();
        }

        public int AllocationSessionAdd(AllocationSession item)
        { 
            int id = 0;

            try
            {
                using (SqlConnection sqlConnection = CreateOpenConnection())
                {
                    // Calculate the next value to ensure that we add the new one with the highest value
                    _sql = @"INSERT INTO [iallocationsession] ([iallocationsession_name], [iallocationsession_sequence]) VALUES (@name, (SELECT ISNULL(MAX(iallocationsession_sequence) + 1, 0) FROM iallocationsession));";

                    using (SqlCommand sqlCommand = new SqlCommand(_sql, sqlConnection))
                    {
                        sqlCommand.Parameters.AddWithValue("@sequence", item.Sequence);
                        sqlCommand.Parameters.AddWithValue("@name", item.Name);
                        sqlCommand.ExecuteNonQuery();
                    }

                    // Fetch the new allocationsession_id
                    using (SqlCommand sqlCommand = new SqlCommand("SELECT @@IDENTITY", sqlConnection))
                        id = Convert.ToInt32(sqlCommand.ExecuteScalar());
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }
            return id;
        }

        public void AllocationSessionUpdate(AllocationSession item)
        {
            // The name goes through PrepareSqlString with 255 before it is placed in the
            // statement. The sequence and id are written as plain numbers.
            _sql = "UPDATE [iallocationsession] SET [iallocationsession_name] = " + PrepareSqlString(item.Name, 255) +
                   ", [iallocationsession_sequence] = " + item.Sequence + " " +
                   " WHERE [iallocationsession_id] = " + item.Id + ";";
            ExecuteNonQuery();
        }

        public void AllocationSessionDelete(AllocationSession item)
        {
            TableItemDelete("iallocationsession", item.Id);
        }

        public AllocationSession AllocationSessionGet(int id)
        {
            var details = TableItemGetDetails("iallocationsession", id);
            if (details.Rows.Count > 0)
                return AllocationSession.FromData(details.Rows[0]);
            return null;
        }
        #endregion

        #region Statuses

        public DataTable AllocationStatusEnumerate()
        {
            // Lists every status, ordered by iallocationstatus_id.
            return TableItemEnumerate("iallocationstatus", "iallocationstatus_id");
        }

        public int AllocationStatusAdd(AllocationStatus item)
        { 
            int id = 0;

            try
            {
                using (SqlConnection sqlConnection = CreateOpenConnection())
                {
                    // The new row's id is read afterwards with @@IDENTITY on the same connection.
                    // Returns 0 if a SqlException was handled.
                    _sql = @"INSERT INTO iallocationstatus (iallocationstatus_name, iallocationstatus_color) VALUES (@name, @color)";

                    using (SqlCommand sqlCommand = new SqlCommand(_sql, sqlConnection))
                    {
                        sqlCommand.Parameters.AddWithValue("@name", item.Name);
                        sqlCommand.Parameters.AddWithValue("@color", item.DisplayColor);
                        sqlCommand.ExecuteNonQuery();
                    }

                    // Fetch the new iallocationstatus_id
                    using (SqlCommand sqlCommand = new SqlCommand("SELECT @@IDENTITY", sqlConnection))
                        id = Convert.ToInt32(sqlCommand.ExecuteScalar());
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }
            return id;
        }

        public void AllocationStatusUpdate(AllocationStatus item)
        {
            try
            {
                using (SqlConnection sqlConnection = CreateOpenConnection())
                {
                    // The name goes into the statement text through PrepareSqlString with 512. The
                    // color and id are passed as command parameters.
                    _sql = $"UPDATE iallocationstatus SET iallocationstatus_name = {PrepareSqlString(item.Name, 512)}, iallocationstatus_color = @color WHERE iallocationstatus_id = @id;";

                    using (SqlCommand sqlCommand = new SqlCommand(_sql, sqlConnection))
                    {
                        sqlCommand.Parameters.AddWithValue("@color", item.DisplayColor);
                        sqlCommand.Parameters.AddWithValue("@id", item.Id);
                        sqlCommand.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }
        }

        public void AllocationStatusDelete(AllocationStatus item)
        {
            // Components that use this status keep their rows, with the status set to NULL, before
            // the status itself is deleted. This order stops any component from keeping a
            // reference to a removed status.
            _sql = $"UPDATE ieventallocationcomponent SET iallocation_status = NULL WHERE iallocation_status = {item.Id};";
            ExecuteNonQuery();

            TableItemDelete("iallocationstatus", item.Id);
        }

        public AllocationStatus AllocationStatusFind(int id)
        {
            var details = TableItemGetDetails("iallocationstatus", id);
            if (details.Rows.Count > 0)
                return AllocationStatus.FromData(details.Rows[0]);
            return null;
        }

        public AllocationStatus AllocationStatusFind(string name)
        {
            // When several statuses share a name, only the first row returned is used.
            var details = TableItemGetDetails("iallocationstatus", "iallocationstatus_name", name);
            if (details.Rows.Count > 0)
                return AllocationStatus.FromData(details.Rows[0]);
            return null;
        }
        #endregion

        public DataTable EnumerateEventAllocationChassis(CalendarEvent forEvent)
        {
            // forEvent is dereferenced for its Id, so it must not be null. Unlike the session
            // overload below, this one has no "all rows" form.
            _sql = $"SELECT * FROM [dbo].[ieventallocationchassis] WHERE [ievent_id] = {forEvent.Id}";
            _sql += " ORDER BY [ieventallocationchassis_id]; ";
            return PopulateTable();
        }

        public DataTable EnumerateEventAllocationChassis(AllocationSession forSession)
        {
            _sql = "SELECT * FROM [dbo].[ieventallocationchassis]";
            // A null session leaves out the WHERE clause and lists every allocation chassis row,
            // ordered by id.
            if (forSession != null)
                _sql += $" WHERE [iallocationsession_id] = {forSession.Id} ";
            _sql += " ORDER BY [ieventallocationchassis_id];";
            return PopulateTable();
        }
    }
}
