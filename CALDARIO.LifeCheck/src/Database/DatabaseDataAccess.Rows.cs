// 
// File Name:		DatabaseDataAccess.cs
//
// Description:		Data Access Layer Methods for LifeCheck
//

using System;
using System.IO;
using System.Data;
using System.Collections;
using System.IO.Ports;
using System.ServiceProcess;
using System.Data.SqlClient;
using System.Threading;
using System.Collections.Generic;
using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;


namespace CALDARIO.LifeCheck.Database
{
	public partial class DatabaseDataAccess :
        //
        // Base Access for database
        //
        DataAccessBase,
        
        // Per Entity Provider Access
        IPartDataProvider,
        IComponentDataProvider,
        IWebHookDataProvider,
        IWebHookProcessorDataProvider,
        IWebHookEventDataProvider,
        ILifeCheckDataProvider,
        IAllocationsDataProvider,
        IAuditDataProvider,
        IBuildTemplateDataProvider,
        ICalibrationDataProvider,
        ICheckDataProvider,
        ICircuitDataProvider,
        IHistoryDataProvider,
        IChassisDetailsDataProvider,
        IDepartmentDataProvider,
        IDriverDataProvider,
        IDocumentDataProvider,
        IEventDataProvider,
        IEventAllocationChassisDataProvider,
        IEventAllocationComponentDataProvider,
        IEventNameDataProvider,
        IFactorDataProvider,
        IFaultsDataProvider,
        INoteDataProvider,
        INotificationDataProvider,
        IPurchasingDataProvider,
        IRaceFormulaDataProvider,
        ISectionDataProvider,
        ISecurityDataProvider,
        IServiceSheetDataProvider,
        ISessionDataProvider,
        ISettingDataProvider,
        ISpecificationDataProvider,
        ITeamDataProvider,
        IUiilDataProvider,
        IUpissueDataProvider,
        IUserAndPersonnelDataProvider
    {
        /// <summary>
        /// Counts the webhook events with one status. It returns 0 when the query yields no table
        /// or no rows; otherwise the first column of the first row is converted to an int.
        /// </summary>
        public int WebHookEventCount(WebHookEventStatus status)
        {
            // The enum is passed as its underlying int, so the status column must hold the same
            // numeric values as WebHookEventStatus.
            SqlParameter[] parameters =
            {
                new SqlParameter("@status", SqlDbType.Int) { Value = (int)status }
            };

            const string sql = "SELECT COUNT(*) FROM dbo.iwebhookevent WHERE status = @status;";
            DataTable response = PopulateTable(sql, parameters, true);

            if (response == null || response.Rows.Count == 0)
            {
                return 0;
            }

            return Convert.ToInt32(response.Rows[0][0]);
        }
        /// <summary>
        /// Deletes finished webhook events (Completed or TimedOut) whose completion date is more
        /// than the given number of days in the past, and returns how many rows were removed.
        /// Pending or other statuses are never touched.
        /// </summary>
        public int WebHookEventPurge(int olderThanDays)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@olderThanDays", SqlDbType.Int)
                {
                    // Negative ages are clamped to 0, so -5 behaves like 0 and purges every
                    // finished event completed before the current server time.
                    Value = Math.Max(0, olderThanDays)
                },
                new SqlParameter("@completed", SqlDbType.Int)
                {
                    Value = (int)WebHookEventStatus.Completed
                },
                new SqlParameter("@timedOut", SqlDbType.Int)
                {
                    Value = (int)WebHookEventStatus.TimedOut
                }
            };

            // DATEADD with a negated day count gives the cut-off: with olderThanDays = 30, rows
            // completed before now minus 30 days go. A NULL date_completed never satisfies the
            // comparison, so such rows are kept. The trailing SELECT turns @@ROWCOUNT from the
            // DELETE into a result row, so PopulateTable can return the count.
            const string sql = @"DELETE FROM dbo.iwebhookevent
                WHERE status IN (@completed, @timedOut)
                  AND date_completed < DATEADD(DAY, -@olderThanDays, GETDATE());
                SELECT @@ROWCOUNT AS deleted;";
            DataTable response = PopulateTable(sql, parameters, true);

            // No table or no rows is reported as nothing deleted.
            if (response == null || response.Rows.Count == 0)
            {
                return 0;
            }

            return Convert.ToInt32(response.Rows[0][0]);
        }

        private static SqlParameter ProcessorParameter(string processorName)
        {
            string processor = processorName ?? string.Empty;
            if (processor.Length > 255)
            {
                processor = processor.Substring(0, 255);
            }

            return new SqlParameter("@processor", SqlDbType.NVarChar, 255)
            {
                Value = processor
            };
        }

        /// <summary>
        /// Maps the first row of a query result to a WebHookEvent. A null table or an empty one
        /// gives null instead of an exception, so callers must check for null.
        /// </summary>
        private static WebHookEvent SingleWebHookEvent(DataTable table)
        {
            return table != null && table.Rows.Count != 0
                ? WebHookEvent.FromData(table.Rows[0])
                : null;
        }

        /// <summary>
        /// Validates a webhook event and builds the full parameter set used to write it. A null
        /// item or a WebHookId of 0 is rejected before any parameter is built.
        /// </summary>
        private static SqlParameter[] GetWebHookEventParameters(WebHookEvent item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            if (item.WebHookId == 0) throw new ArgumentException("The web hook must be specified.", nameof(item));

            // The URL is trimmed before its length is checked, so surrounding spaces do not count
            // toward the 2048 limit. Unlike createdBy below, an over-long URL is rejected rather
            // than truncated.
            string triggerUrl = (item.TriggerUrl ?? string.Empty).Trim();
            if (triggerUrl.Length > 2048)
            {
                throw new ArgumentException("The webhook URL cannot exceed 2048 characters.", nameof(item));
            }
            // CreatedBy is silently truncated to 255 characters, matching the NVarChar(255)
            // parameter.
            string createdBy = item.CreatedBy ?? string.Empty;
            if (createdBy.Length > 255)
            {
                createdBy = createdBy.Substring(0, 255);
            }

            // A size of -1 on the payload and lastError parameters declares NVarChar(max), so
            // those texts are not length-limited. Null strings are stored as empty strings, while
            // null dates become DBNull.
            return new[]
            {
                new SqlParameter("@webHookId", SqlDbType.Int)
                {
                    Value = item.WebHookId
                },
                new SqlParameter("@action", SqlDbType.Int)
                {
                    Value = (int)item.Action
                },
                new SqlParameter("@componentId", SqlDbType.Int)
                {
                    Value = item.ComponentId
                },
                new SqlParameter("@triggerUrl", SqlDbType.NVarChar, 2048)
                {
                    Value = triggerUrl
                },
                new SqlParameter("@payload", SqlDbType.NVarChar, -1)
                {
                    Value = item.Payload ?? string.Empty
                },
                new SqlParameter("@status", SqlDbType.Int)
                {
                    Value = (int)item.Status
                },
                new SqlParameter("@createdBy", SqlDbType.NVarChar, 255)
                {
                    Value = createdBy
                },
                new SqlParameter("@retryCount", SqlDbType.Int)
                {
                    Value = item.RetryCount
                },
                new SqlParameter("@lastRetryDate", SqlDbType.DateTime)
                {
                    Value = item.LastRetryDate ?? (object)DBNull.Value
                },
                new SqlParameter("@dateCompleted", SqlDbType.DateTime)
                {
                    Value = item.DateCompleted ?? (object)DBNull.Value
                },
                new SqlParameter("@lastError", SqlDbType.NVarChar, -1)
                {
                    Value = item.LastError ?? string.Empty
                }
            };
        }

        //
        //
        // Events
        //
        //
        public event TrackProgress ShowProgress;
        //
        //
        // Database Connection Attempt
        //
        //
        public int ValidateDatabaseConnection()
        {
            // Tests the connection in two steps and returns a code: -1 if the server cannot be
            // reached through 'master' (with the message kept in _lastError), 1 if 'master' opens
            // but the configured database does not, and 0 if both open. The configured database
            // name is saved here and put back on every return path.
            string databaseName = _dbConnection.DatabaseName;
            _dbConnection.DatabaseName = "master";
            // Pooling is switched off for these test connections through the connection string.
            _dbConnection.ConnectionString += ";Pooling=false;";
            SqlConnection connection = new SqlConnection(_dbConnection.ConnectionString);
            try
            {
                // Reaching 'master' first separates server or credential failures from a missing
                // target database.
                connection.Open();
            }
            catch (Exception exception)
            {
                _lastError = exception.Message;
                _dbConnection.DatabaseName = databaseName;
                return -1;
            }
            finally
            {
                // The connection is closed in finally whether Open succeeded or threw.
                CloseConnection(connection);
            }
            _dbConnection.DatabaseName = databaseName;
            //
            // Try the intended database
            //
            connection = new SqlConnection(_dbConnection.ConnectionString);
            // The second attempt uses the restored database name, so a failure here points at the
            // target database rather than the server.
            try
            {
                connection.Open();
            }
            catch (Exception)
            {
                //
                // Chances are that we are trying to connect to a non-existent
                // database, so return a 'positive' as not a -1.
                //
                _dbConnection.DatabaseName = databaseName;
                return 1;
            }
            finally
            {
                CloseConnection(connection);
            }
            // Both connections opened, so the target database exists and is reachable.
            return 0;
        }

        /// <summary>
        /// Sets up a master connection
        /// </summary>
        private SqlConnection CreateMasterConnection()
        {
            // Builds a 'master' connection string from the server settings alone, independent of
            // the stored connection string. It uses Windows authentication or the stored user name
            // and password, depending on UseTrustedConnection.
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = _dbConnection.ServerName,
                InitialCatalog = "master"
            };
            if (_dbConnection.UseTrustedConnection)
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.IntegratedSecurity = false;
                builder.UserID = _dbConnection.ServerUserName;
                builder.Password = _dbConnection.ServerPassword;
            }
            string connectionString = builder.ConnectionString;
            // In Azure mode, encryption with certificate validation and a 30-second connect
            // timeout are appended, and MARS is turned off.
            if (_dbConnection.AzureMode)
            {
                connectionString = connectionString +
                    ";MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";
            }
            return CreateOpenConnectionFromString(connectionString);
        }

        /// <summary>
        /// Raises ShowProgress only when a handler is attached, so progress reporting is optional
        /// for callers.
        /// </summary>
        private void TryShowProgress(ProgressDetails progressDetails)
        {
              ShowProgress?.Invoke(progressDetails);
        }

        /// <summary>
        /// Returns the first row of a query or NULL if no records are found
        /// </summary>
        private DataRow GetRow(string sql, IEnumerable<SqlParameter> parameters = null)
        {
            // Runs the query and returns its first row, or null when no rows come back. Later rows
            // are ignored.
            DataTable table = PopulateTable(sql, parameters);
            return table.Rows.Count == 0 ? null : table.Rows[0];
        }

        /// <summary>
        /// Wraps a table or column name in brackets so it is treated as a single identifier
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            // Doubles any closing bracket so the name cannot end the bracketed identifier early:
            // "a]b" becomes "[a]]b]", and null becomes "[]".
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns TRUE if an attached to device or item
        /// </summary>
        /// <param name="type"> Attachment type => 1 = Component(s), 2 = Part(s), 3=Bill of Materials</param>
        /// <param name="parentId">ID of Attachment (dependant upon the type of attachment)</param>
        public bool HasAttachments(int type, int parentId)
        {
            // The result stays false unless the procedure returns a row whose two counts are not
            // both zero. It also stays false if a SqlException is passed to HandleSqlError and
            // that method returns.
            bool result = false;
            SqlConnection connection = CreateOpenConnection();
            try
            {
                SqlParameter[] Parameters =
				{
					new SqlParameter("@type",SqlDbType.Int),
					new SqlParameter("@parentID",SqlDbType.Int)
				};
                Parameters[0].Value = type;
                Parameters[1].Value = parentId;

                // The command joins the current _transaction, so the count sees uncommitted
                // changes made inside it.
                SqlCommand Command = new SqlCommand("[usp_attachment_count]", connection, _transaction);
                Command.CommandType = CommandType.StoredProcedure;
                Command.Parameters.AddRange(Parameters);
                using (var reader = Command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        // The procedure's first row carries two integer counts, and any nonzero
                        // total counts as having attachments: 0 and 2 give true, 0 and 0 give
                        // false.
                        result = (reader.GetInt32(0) + reader.GetInt32(1)) != 0;
                    }
                }
            }
            catch (SqlException exception)
            {
                HandleSqlError(exception);
            }
            finally
            {
                // The connection is closed whether the read succeeded or failed.
                CloseConnection(connection);
            }
            return result;
        }
        /// <summary>
        /// Reads the values from the table into a class instance
        /// </summary>
        /// <param name="table">The Table Name to Read The Entity From</param>
        /// <param name="id">The ID of Entity</param>
        public Object ReadRow(string table, int id)
        {
            // Loads one row by primary key and turns it into the entity class matching the table
            // name. It returns null when no row matches.
            DataTable results = new DataTable();
            Object ReturnVal = null;
            SqlConnection connection = CreateOpenConnection();
            try
            {
                // The key column follows the table name plus "_id", with two exceptions: ievents
                // uses ievent_id and audit uses id. For example, ("ipart", 5) runs SELECT * FROM
                // [ipart] WHERE [ipart_id] = 5.
                string idField = table == "ievents" ? "ievent_id" :
                    table == "audit" ? "id" :
                    table + "_id";
                // Both table and key column names are bracket-quoted. The id is an int, so it can
                // only add digits to the text.
                SqlCommand selectCommand = new SqlCommand( $"SELECT * FROM {QuoteIdentifier(table)} WHERE {QuoteIdentifier(idField)} = {id}", connection, _transaction);
                var dataAdapter = new SqlDataAdapter(selectCommand);
                dataAdapter.Fill(results);
                // An unknown table name raises an error only when a row was found; with no
                // matching row the method returns null for any table name.
                if (results.Rows.Count > 0)
                {
                    DataRow row = results.Rows[0];
                    // Each supported table maps to one entity type, built either through a
                    // FromData factory or a DataRow constructor. Adding a table means adding a
                    // case here and matching cases in UpdateRow and AddRow.
                    switch (table)
                    {
                        case "icomponent":
                            ReturnVal = Component.FromData(row);
                            break;
                        case "ipart":
                            ReturnVal = Part.FromData(row);
                            break;
                        case "ichassishistory":
                            ReturnVal = ChassisHistory.FromData(row);
                            break;
                        case "ichecknames":
                            ReturnVal = CheckName.FromData(row);
                            break;
                        case "icircuit":
                            ReturnVal = new Circuit(row);
                            break;
                        case "icomponenthistory":
                            ReturnVal = ComponentHistory.FromData(row);
                            break;
                        case "idocument":
                            ReturnVal = new Document(row);
                            break;
                        case "idriver":
                            ReturnVal = Driver.FromData(row);
                            break;
                        case "ievents":
                            ReturnVal = CalendarEvent.FromData(row);
                            break;
                        case "ifactornames":
                            ReturnVal = FactorName.FromData(row);
                            break;
                        case "ifactorvalues":
                            ReturnVal = FactorValue.FromData(row);
                            break;
                        case "ilocation":
                            ReturnVal = Location.FromData(row);
                            break;
                        case "imanufacturer":
                            ReturnVal = new Manufacturer(row);
                            break;
                        case "inote":
                            ReturnVal = new Note(row);
                            break;
                        case "ipoline":
                            ReturnVal = new PurchaseOrderLine(row);
                            break;
                        case "ipurchaseorder":
                            ReturnVal = new PurchaseOrder(row);
                            break;
                        case "isection":
                            ReturnVal = new Section(row);
                            break;
                        case "isession":
                            ReturnVal = new Session(row);
                            break;
                        case "ispecificationnames":
                            ReturnVal = new SpecificationNames(row);
                            break;
                        case "ispecificationvalues":
                            ReturnVal = new SpecificationValues(row);
                            break;
                        case "isubsection":
                            ReturnVal = new SubSection(row);
                            break;
                        case "isupplier":
                            ReturnVal = new Supplier(row);
                            break;
                        case "icostcentre":
                            ReturnVal = new CostCentre(row);
                            break;
                        case "icalibration":
                            ReturnVal = new Calibration(row);
                            break;
                        case "ichassisdetails":
                            ReturnVal = ChassisDetails.FromData(row);
                            break;
                        case "icountry":
                            ReturnVal = new Country(row);
                            break;
                        case "ichassistemplate":
                            ReturnVal = BuildTemplate.FromData(row);
                            break;
                        case "ichassistemplatecomponent":
                            ReturnVal = new BuildTemplateComponent(row);
                            break;
                        case "ichassistemplatepart":
                            ReturnVal = BuildTemplatePart.FromData(row);
                            break;
                        case "audit":
                            ReturnVal = new Audit(row);
                            break;

                        default:
                            // This plain Exception is not a SqlException, so it bypasses the catch
                            // below and reaches the caller after finally closes the connection.
                            throw (new Exception("Table " + table + " Not Handled in LifeCheckDatabaseAccess::ReadRow"));
                    }
                }
            }
            catch (SqlException exception)
            {
                HandleSqlError(exception);
            }
            finally
            {
                CloseConnection(connection);
            }
            return ReturnVal;
        }
        /// <summary>
        /// Writes the values in the class instance back to the Database
        /// </summary>
        /// <param name="row">Actual instance of an entity, as the 'ReadRow' above would have been returned</param>
        public void UpdateRow(string tableName, object row)
        {
            // A null entity is ignored without error.
            if (row == null) return;
            //
            //Manipulates the row as required dependent upon the type
            //
            switch (tableName)
            {
                case "icomponent":
                    ComponentUpdate((Component)row);
                    break;

                case "ipart":
                    PartUpdate((Part)row);
                    break;

                case "ichecknames":
                    CheckNamesUpdate((CheckName)row);
                    break;

                case "icircuit":
                    CircuitUpdate((Circuit)row);
                    break;

                case "idocument":
                    DocumentUpdate((Document)row);
                    break;

                case "idriver":
                    DriverUpdate((Driver)row);
                    break;

                case "ievents":
                    CalendarEventUpdate((CalendarEvent)row);
                    break;

                case "ifactornames":
                    FactorNamesUpdate((FactorName)row);
                    break;

                case "ifactorvalues":
                    FactorValuesUpdate((FactorValue)row);
                    break;

                case "ilocation":
                    LocationUpdate((Location)row);
                    break;

                case "imanufacturer":
                    ManufacturerUpdate((Manufacturer)row);
                    break;

                case "inote":
                    NoteUpdate((Note)row);
                    break;

                case "ipoline":
                    PurchaseOrderLineUpdate((PurchaseOrderLine)row);
                    break;

                case "ipurchaseorder":
                    PurchaseOrderUpdate((PurchaseOrder)row);
                    break;

                case "isection":
                    SectionUpdate((Section)row);
                    break;

                case "isession":
                    SessionUpdate((Session)row);
                    break;

                case "ispecificationnames":
                    SpecificationNamesUpdate((SpecificationNames)row);
                    break;

                case "ispecificationvalues":
                    SpecificationValuesUpdate((SpecificationValues)row);
                    break;

                case "isubsection":
                    SubSectionUpdate((SubSection)row);
                    break;

                case "isupplier":
                    SupplierUpdate((Supplier)row);
                    break;

                case "icalibration":
                    CalibrationUpdate((Calibration)row);
                    break;

                // Both spellings of the country table name are accepted.
                case "icountry":
                case "iCountry":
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

                // History rows are accepted but left unchanged, so calling UpdateRow on them is a
                // no-op. The audit table has no case and falls to the default exception.
                case "ichassishistory":
                case "icomponenthistory":
                    break;

                default:
                    throw (new Exception("Table " + tableName + " Not Handled in LifeCheckDatabaseAccess::UpdateRow"));
            }
        }
        /// <summary>
        /// Deletes the row from the database
        /// </summary>
        public void DeleteRow(string tableName, int rowId)
        {
            // The key column is the table name followed by "_id", except ievents (ievent_id);
            // for example, "ipart" deletes by ipart_id and "audit" by audit_id.
            string idField = tableName == "ievents" ? "ievent_id" :
                tableName + "_id";
            // The row id is an int, so one call deletes at most the rows whose key equals that
            // value.
            string sql = $"DELETE FROM {QuoteIdentifier(tableName)} WHERE {QuoteIdentifier(idField)} = {rowId}";
            ExecuteNonQuery(sql);
        }
        /// <summary>
        /// Writes the values in the class instance back to the Database
        /// </summary>
        /// <param name="row">Actual instance of an entity, as the 'ReadRow' above would have been returned</param>
        public int AddRow(string tableName, object row)
        {
            // Inserts the entity through the table-specific add method and returns the new row id.
            // The id stays 0 only if the add method returns 0; unknown table names throw.
            int id = 0;

            //
            //Manipulates the row as required dependent upon the type
            //
            switch (tableName)
            {
                case "icomponent":
                    var item = (Component)row;
                    // The component path resets Id to 0 before Add, so an entity read by ReadRow
                    // is inserted as a new row. UpdateFull then runs, and the id is read back from
                    // the item afterwards instead of from a return value.
                    item.Id = 0;
                    item.Add(null);
                    item.UpdateFull();
                    id = item.Id;
                    break;

                case "ipart":
                    id = PartAdd((Part)row);
                    break;

                case "ichassishistory":
                    id = ChassisHistoryAdd((ChassisHistory)row);
                    break;

                case "ichecknames":
                    id = CheckNamesAdd((CheckName)row);
                    break;

                case "icircuit":
                    id = CircuitAdd((Circuit)row);
                    break;

                case "icomponenthistory":
                    id = ComponentHistoryAdd((ComponentHistory)row);
                    break;

                case "idocument":
                    id = DocumentAdd((Document)row);
                    break;

                case "idriver":
                    id = DriverAdd((Driver)row);
                    break;

                case "ievents":
                    id = CalendarEventAdd((CalendarEvent)row);
                    break;

                case "ifactornames":
                    id = FactorNamesAdd((FactorName)row);
                    break;

                case "ifactorvalues":
                    id = FactorValuesAdd((FactorValue)row);
                    break;

                case "ilocation":
                    id = LocationAdd((Location)row);
                    break;

                case "imanufacturer":
                    id = ManufacturerAdd((Manufacturer)row);
                    break;

                case "inote":
                    // Notes are the only case here that passes extra flags to their add method.
                    id = NoteAdd((Note)row, true, false);
                    break;

                case "ipoline":
                    id = PurchaseOrderLineAdd((PurchaseOrderLine)row);
                    break;

                case "ipurchaseorder":
                    id = PurchaseOrderAdd((PurchaseOrder)row);
                    break;

                case "isection":
                    id = SectionAdd((Section)row);
                    break;

                case "isession":
                    id = SessionAdd((Session)row);
                    break;

                case "ispecificationnames":
                    id = SpecificationNamesAdd((SpecificationNames)row);
                    break;

                case "ispecificationvalues":
                    id = SpecificationValuesAdd((SpecificationValues)row);
                    break;

                case "isubsection":
                    id = SubSectionAdd((SubSection)row);
                    break;

                case "isupplier":
                    id = SupplierAdd((Supplier)row);
                    break;

                case "icalibration":
                    id = CalibrationAdd((Calibration)row);
                    break;

                case "icountry":
                case "iCountry":
                    id = CountryAdd((Country)row);
                    break;

                case "ichassistemplate":
                    id = BuildTemplateAdd((BuildTemplate)row);
                    break;

                case "ichassistemplatecomponent":
                    id = TemplateComponentAdd((BuildTemplateComponent)row);
                    break;

                case "ichassistemplatepart":
                    id = TemplatePartAdd((BuildTemplatePart)row);
                    break;

                case "audit":
                    id = AuditAdd((Audit)row);
                    break;

                default:
                    throw (new Exception("Table " + tableName + " Not Handled in LifeCheckDatabaseAccess::AddRow"));
            }
            return id;
        }
        /// <summary>
        /// Executes a query as passed in the string param  and return it as a datatable
        /// </summary>
        public DataTable ExecuteQuery(string query)
        {
            // The query text is run as given, with no parameters.
            DataTable dt = PopulateTable(query);
            return dt;
        }
        /// <summary>
        /// DateTime.MinValue stands for an unset date and is written as NULL. Any other date is
        /// boxed and sent as-is.
        /// </summary>
        private static object DbDateOrNull(DateTime dt)
            => dt == DateTime.MinValue ? DBNull.Value : (object)dt;

        /// <summary>
        /// Treats 0 as no value: 0 becomes DBNull.Value, while 42 is stored as 42.
        /// </summary>
        private static object DbIntOrNull(int value)
            => value == 0 ? DBNull.Value : (object)value;

        /// <summary>
        /// Null and 0 both become DBNull.Value, so the nullable overload gives the same result for
        /// 0 as the int overload.
        /// </summary>
        private static object DbIntOrNull(int? value)
            => value.HasValue && value.Value != 0 ? (object)value.Value : DBNull.Value;

        /// <summary>
        /// Null, empty and whitespace-only strings such as "  " are all stored as NULL. Other text
        /// is stored unchanged, including any leading or trailing spaces.
        /// </summary>
        private static object DbStringOrNull(string value)
            => string.IsNullOrWhiteSpace(value) ? (object)DBNull.Value : value;
        //
        // Database Creation
        //
        public int CreateDatabaseV590()
        {
            // Builds a new database in a fixed order: reset the helper procedures in 'master',
            // drop the old database, look up the data path, create the database, then run the four
            // setup scripts. Any failure restores the saved name, reports the error through
            // ShowProgress and returns -1.
            string databaseName = _dbConnection.DatabaseName;
            _dbConnection.DatabaseName = "master";
            try
            {
                // The first progress message passes a number to ProgressDetails before any stage
                // messages are sent.
                TryShowProgress(new ProgressDetails(9));
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, "Connecting to the 'master' database"));
                SqlConnection connection = CreateOpenConnection();
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, ""));
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted,
                                                    "Drop any existing LifeCheck Stored Procedures from the 'master' database"));

                // Helper procedures in 'master' are dropped and reinstalled. The steps below call
                // them by name, so they must exist before the drop, path and create calls.
                DropStoredProcedures("master", _masterStoredProcedures);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, ""));
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted,
                                                    "Install LifeCheck Stored Procedures into the 'master' database"));

                // A nonzero return from any step is turned into an exception so the single catch
                // block handles it. These exceptions carry no message of their own.
                if (InstallStoredProcedures(CreateMasterConnection(), _masterStoredProcedures) != 0)
                {
                    throw new Exception();
                }
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, ""));
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted,
                                                    "Drop (any) existing LifeCheck Database"));

                var command = new DbStoredProcedure(connection, _transaction);
                // Drops any existing database with the configured name, running against the open
                // 'master' connection.
                if (command.ExecSProc("usp_lifecheck_dropdatabase", databaseName) != 0)
                {
                    throw new Exception();
                }
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, ""));
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted,
                                                    "Recover the database path"));

                command = new DbStoredProcedure(connection, _transaction);
                if (command.ExecSProc("usp_lifecheck_databasepath") != 0)
                {
                    throw new Exception();
                }
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, ""));
                // The data path comes back through the @strPath output parameter of the previous
                // call, and is used as the location for the new database.
                string databasePath = (string)command.Param("@strPath");
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted,
                                                    "Creating a new LifeCheck Database"));

                command = new DbStoredProcedure(connection, _transaction);
                if (command.ExecSProc("usp_lifecheck_createdatabase", databasePath, databaseName) != 0)
                {
                    throw new Exception();
                }
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "Success"));
                // Waits two seconds before closing the master connection and reconnecting with the
                // restored database name.
                Thread.Sleep(2000);
                CloseConnection(connection);
                // From here on the configured database name is back in place, so the success path
                // does not depend on the catch to restore it.
                _dbConnection.DatabaseName = databaseName;
                connection = CreateOpenConnection();
                // The scripts are read from a "Database Scripts" folder under the application
                // folder. They run in order: procedures, tables, indexes, then initial data.
                string stringScritPath = System.IO.Path.Combine(_applicationFolder, "Database Scripts");

                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted,
                                                    "Installing LifeCheck Stored Procedures"));

                ExecuteScript(System.IO.Path.Combine(stringScritPath, "CreateStoredProcedures.sql"), connection);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "...completed"));
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted,
                                                    "Creating Database Tables"));

                ExecuteScript(System.IO.Path.Combine(stringScritPath, "CreateTables.sql"), connection);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "...completed"));
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted,
                                                    "Creating Database Indexes"));

                ExecuteScript(System.IO.Path.Combine(stringScritPath, "CreateIndexes.sql"), connection);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "...completed"));
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted,
                                                    "Adding Initial Data to the Database"));

                ExecuteScript(System.IO.Path.Combine(stringScritPath, "AddInitialData.sql"), connection);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "...completed"));
                //
                // Some additional require non-empty default values
                //
                SimpleAES aes = new SimpleAES();
                // Every department row gets the same value: the output of encrypting an empty
                // string. This is written after the initial data script has inserted the
                // departments.
                string strPassword = aes.EncryptToString("");
                string sql = "UPDATE idepartment SET idepartment_password = @password;";
                ExecuteNonQuery(sql,
                    new SqlParameter[] { new SqlParameter("@password", strPassword) });
            }
            catch (Exception excption)
            {
                // The saved database name is restored before the error is reported.
                _dbConnection.DatabaseName = databaseName;
                string message = string.Format("Failed to create the LifeCheck Database.  Reason: {0}",
                                               excption.Message);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.errorOccured, message));
                return -1;
            }
            return 0;
        }

        public int CreateDatabase()
        {
            // Newer creation routine with validation and cleanup. It tracks the current stage name
            // for error messages and remembers whether the database was created, so a partly built
            // database can be dropped if a later step fails.
            string databaseName = _dbConnection.DatabaseName;
            SqlConnection masterConnection = null;
            SqlConnection databaseConnection = null;
            bool databaseCreated = false;
            // The stage text is updated before each step, so a failure message names the step that
            // was running.
            string databaseCreationStage = "Initialising database creation";

            try
            {
                // The name is validated before anything is dropped or created.
                ValidateDatabaseName(databaseName);
                TryShowProgress(new ProgressDetails(7));

                databaseCreationStage = "Connecting to the 'master' database";
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, databaseCreationStage));
                _dbConnection.DatabaseName = "master";
                masterConnection = CreateOpenConnection();
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, ""));

                databaseCreationStage = "Dropping any existing '" + databaseName + "' database";
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, databaseCreationStage));
                // Drops any existing database of the same name through the master connection.
                DropDatabase(masterConnection, databaseName);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, ""));

                databaseCreationStage = "Recovering the database path";
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, databaseCreationStage));
                string databasePath = GetMasterDatabasePath(masterConnection);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, ""));

                databaseCreationStage = "Creating the '" + databaseName + "' database";
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, databaseCreationStage));
                CreateDatabase(masterConnection, databasePath, databaseName);
                // From this point, any failure triggers removal of the new database in the catch
                // block.
                databaseCreated = true;

                databaseCreationStage = "Waiting for the new '" + databaseName + "' database to become available";
                // After a two-second pause, WaitForDatabaseOnline checks through the master
                // connection before any connection to the new database is attempted.
                Thread.Sleep(2000);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, databaseCreationStage));
                WaitForDatabaseOnline(masterConnection, databaseName);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "Success"));
                // The master connection is closed and set to null, which tells the cleanup code it
                // must open a new one.
                CloseConnection(masterConnection);
                masterConnection = null;

                //
                // Connect to the newly created database
                //
                databaseCreationStage = "Connecting to the new '" + databaseName + "' database";
                // The name now points at the new database, so CreateOpenConnection connects there.
                // The finally block restores the original name either way.
                _dbConnection.DatabaseName = databaseName;
                databaseConnection = CreateOpenConnection();

                string stringScritPath = Path.Combine(_applicationFolder, "Database Scripts");

                databaseCreationStage = "Installing LifeCheck Stored Procedures";
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, databaseCreationStage));
                // Scripts run in dependency order: procedures, tables, indexes, then initial data.
                ExecuteRequiredScript(Path.Combine(stringScritPath, "CreateStoredProcedures.sql"), databaseConnection);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "...completed"));

                databaseCreationStage = "Creating Database Tables";
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, databaseCreationStage));
                ExecuteRequiredScript(Path.Combine(stringScritPath, "CreateTables.sql"), databaseConnection);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "...completed"));

                databaseCreationStage = "Creating Database Indexes";
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, databaseCreationStage));
                ExecuteRequiredScript(Path.Combine(stringScritPath, "CreateIndexes.sql"), databaseConnection);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "...completed"));

                databaseCreationStage = "Adding Initial Data to the Database";
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.stageStarted, databaseCreationStage));
                ExecuteRequiredScript(Path.Combine(stringScritPath, "AddInitialData.sql"), databaseConnection);
                // Department passwords are set only after AddInitialData has inserted the
                // department rows.
                SetBlankDepartmentPasswords(databaseConnection);
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.itemCompleted, "...completed"));
                return 0;
            }
            catch (Exception exception)
            {
                string originalError = GetDatabaseCreationError(exception);
                // For example, a failure in the tables script reports "Failed while Creating
                // Database Tables." followed by the underlying error on the next line.
                string message = "Failed while " + databaseCreationStage + ".\r\n" + originalError;
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.errorOccured, message));

                // Only a database created by this call is dropped; if the failure came earlier, an
                // existing database is left alone.
                if (databaseCreated)
                {
                    try
                    {
                        // The connection to the new database is closed first, before the drop
                        // through 'master'.
                        if (databaseConnection != null)
                        {
                            CloseConnection(databaseConnection);
                            databaseConnection = null;
                        }
                        // If master was already closed after the wait step, a new master
                        // connection is opened for the drop.
                        if (masterConnection == null)
                        {
                            _dbConnection.DatabaseName = "master";
                            masterConnection = CreateOpenConnection();
                        }
                        DropDatabase(masterConnection, databaseName);
                    }
                    catch (Exception cleanupException)
                    {
                        // A failed cleanup is reported as a second error. The method still returns
                        // -1.
                        string cleanupError = message + "\r\n The incomplete database could not be removed. " + "\r\n" + GetDatabaseCreationError(cleanupException);
                        TryShowProgress(new ProgressDetails(ProgressDetails.eState.errorOccured, cleanupError));
                    }
                }

                return -1;
            }
            finally
            {
                // Closes whichever connections are still open, both after success and after
                // failure.
                if (databaseConnection != null)
                {
                    CloseConnection(databaseConnection);
                }
                if (masterConnection != null)
                {
                    CloseConnection(masterConnection);
                }

                // Restores the original database name on every exit, including after cleanup
                // switched it to 'master'.
                _dbConnection.DatabaseName = databaseName;
            }
        }
    }
}
