/*
 * Provides database setup, upgrade, detached-update and location data access for the application's
 * SQL Server database. Setup helpers check a requested name, find the folder that holds master's
 * files, create the database through dynamic SQL, poll until it is ONLINE, run script files, and
 * reset department passwords; failures are turned into readable text by walking the exception
 * chain for a SqlException. DatabaseUpgrade turns the stored major and minor version into one
 * number, picks the folder whose name starts with "update" plus that number, runs PerformUpgrade,
 * then re-reads the version and repeats until the target is reached. The location methods build
 * SQL and run it through the base class helpers, and the add and update paths log the change
 * through RecordDetachedAction, which writes only while detached mode is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    /// <summary>
    /// Database Access for LifeCheck application
    /// </summary>
    public partial class DatabaseDataAccess : DataAccessBase,
                                      IAllocationsDataProvider,
                                      IAuditDataProvider,
                                      IBuildTemplateDataProvider,
                                      ICalibrationDataProvider,
                                      ICheckDataProvider,
                                      ICircuitDataProvider,
                                      IHistoryDataProvider,
                                      IChassisDetailsDataProvider,
                                      IComponentDataProvider,
                                      IDepartmentDataProvider,
                                      IDriverDataProvider,
                                      IDocumentDataProvider,
                                      IEventDataProvider,
                                      IEventAllocationChassisDataProvider,
                                      IEventAllocationComponentDataProvider,
                                      IEventNameDataProvider,
                                      IFactorDataProvider,
                                      IFaultsDataProvider,
                                      ILifeCheckDataProvider,
                                      INoteDataProvider,
                                      INotificationDataProvider,
                                      IPartDataProvider,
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
                                      IUserAndPersonnelDataProvider,
                                      IWebHookDataProvider,
                                      IWebHookProcessorDataProvider,
                                      IWebHookEventDataProvider
    {
        /// <summary>
        /// Ensures that a supplied database name is non blank, no longer than
        /// 128 characters and contains no invalid Windows file name characters.
        /// </summary>
        /// <param name="databaseName">
        /// The database name entered by the user.
        /// </param>
        private static void ValidateDatabaseName(string databaseName)
        {
            // Whitespace-only names are rejected along with null and empty ones, so a name such as
            // " " fails here instead of reaching SQL Server.
            if (String.IsNullOrWhiteSpace(databaseName))
                throw new ArgumentException(
                    "No database name was supplied.");

            // 128 is the length of SQL Server's sysname type and also the size given to the
            // @databaseName parameter in CreateDatabase and WaitForDatabaseOnline.
            if (databaseName.Length > 128)
                throw new ArgumentException(
                    "The database name cannot exceed 128 characters.");

            // The name becomes the base of the .mdf and .ldf file names in CreateDatabase, so
            // characters such as a backslash or colon would give an unusable file path.
            if (databaseName.IndexOfAny(
                Path.GetInvalidFileNameChars()) >= 0)
                throw new ArgumentException(
                    "The database name contains characters that cannot be used " +
                    "in a file name.");
        }

        /// <summary>
        /// Returns the folder containing the SQL Server master database.
        /// This normally provides a reliable default location for the data
        /// and log files belonging to newly created databases.
        /// </summary>
        /// <param name="connection">
        /// An open connection positioned on the master database.
        /// </param>
        /// <returns>
        /// The folder containing the master database files.
        /// </returns>
        private static string GetMasterDatabasePath(
            SqlConnection connection)
        {
            // In sys.master_files, file_id 1 of a database is its primary data file; only the
            // folder part of its path is kept.
            using (SqlCommand command = new SqlCommand(
                @"SELECT physical_name
                  FROM sys.master_files
                  WHERE database_id = DB_ID(N'master')
                  AND file_id = 1;",
                connection))
            {
                command.CommandTimeout = 30;

                // ExecuteScalar gives null when no row matches, for example when the login cannot
                // see master's file row, and DBNull when the column is NULL; both end in the
                // exception below.
                object returned = command.ExecuteScalar();

                if (returned == null ||
                    returned == DBNull.Value)
                    throw new InvalidOperationException(
                        "SQL Server did not return the path of the master " +
                        "database file.");

                string masterFilePath = Convert.ToString(returned);
                // For example "D:\SQLData\master.mdf" gives "D:\SQLData". GetDirectoryName returns
                // null or empty for a root path, which the check below reports.
                string folderPath = Path.GetDirectoryName(masterFilePath);

                if (String.IsNullOrWhiteSpace(folderPath))
                    throw new InvalidOperationException(
                        "A database folder could not be determined from '" +
                        masterFilePath + "'.");

                return folderPath;
            }
        }

        /// <summary>
        /// Creates a new SQL Server database with 50MB data and log files
        /// that grow by 10%.
        /// </summary>
        /// <param name="connection">
        /// An open connection positioned on the master database.
        /// </param>
        /// <param name="databasePath">
        /// The folder that will contain the data and log files.
        /// </param>
        /// <param name="databaseName">
        /// The name of the database to create.
        /// </param>
        private static void CreateDatabase(
            SqlConnection connection,
            string databasePath,
            string databaseName)
        {
            // With databasePath "D:\SQLData" and name "Parts" this gives "D:\SQLData\Parts.mdf"
            // here and "D:\SQLData\Parts.ldf" below.
            string dataFilePath = Path.Combine(
                databasePath,
                databaseName + ".mdf");

            string logFilePath = Path.Combine(
                databasePath,
                databaseName + ".ldf");

            // CREATE DATABASE cannot take parameters for its name or file paths, so the batch
            // wraps each value with QUOTENAME and runs the assembled text with sp_executesql.
            // QUOTENAME returns NULL for input over 128 characters, which the NULL check catches;
            // because "Data" and "Log" are appended first, a database name over 124 characters, or
            // a file path over 128, raises the "values are invalid" error. Severity 16 errors
            // surface as a SqlException from ExecuteNonQuery.
            using (SqlCommand command = new SqlCommand(
                @"DECLARE @quotedDatabaseName nvarchar(258);
								DECLARE @quotedDataLogicalName nvarchar(258);
								DECLARE @quotedLogLogicalName nvarchar(258);
								DECLARE @quotedDataFile nvarchar(2050);
								DECLARE @quotedLogFile nvarchar(2050);
								DECLARE @statement nvarchar(max);

								IF DB_ID(@databaseName) IS NOT NULL
									RAISERROR('The requested database already exists.', 16, 1);

								SET @quotedDatabaseName = QUOTENAME(@databaseName);
								SET @quotedDataLogicalName = QUOTENAME(@databaseName + N'Data');
								SET @quotedLogLogicalName = QUOTENAME(@databaseName + N'Log');
								SET @quotedDataFile = QUOTENAME(@dataFile, '''');
								SET @quotedLogFile = QUOTENAME(@logFile, '''');

								IF @quotedDatabaseName IS NULL
									OR @quotedDataLogicalName IS NULL
									OR @quotedLogLogicalName IS NULL
									OR @quotedDataFile IS NULL
									OR @quotedLogFile IS NULL
								BEGIN
									RAISERROR('One or more database creation values are invalid.', 16, 1);
								END;

								SET @statement =
									N'CREATE DATABASE ' + @quotedDatabaseName +
									N' ON PRIMARY (' +
									N'NAME = ' + @quotedDataLogicalName + N',' +
									N'FILENAME = ' + @quotedDataFile + N',' +
									N'SIZE = 50MB,' +
									N'FILEGROWTH = 10%)' +
									N' LOG ON (' +
									N'NAME = ' + @quotedLogLogicalName + N',' +
									N'FILENAME = ' + @quotedLogFile + N',' +
									N'SIZE = 50MB,' +
									N'FILEGROWTH = 10%);';

								EXEC sys.sp_executesql @statement;

								IF DB_ID(@databaseName) IS NULL
									RAISERROR('SQL Server did not create the requested database.', 16, 1);",
                connection))
            {
                // Database creation can legitimately take longer than an
                // ordinary catalogue query on slower systems or busy servers.
                command.CommandTimeout = 180;

                // The 128 size matches the limit enforced by ValidateDatabaseName.
                command.Parameters.Add(
                    "@databaseName",
                    SqlDbType.NVarChar,
                    128).Value = databaseName;

                command.Parameters.Add(
                    "@dataFile",
                    SqlDbType.NVarChar,
                    1024).Value = dataFilePath;

                command.Parameters.Add(
                    "@logFile",
                    SqlDbType.NVarChar,
                    1024).Value = logFilePath;

                // The closing DB_ID check in the batch makes this call fail if the dynamic
                // statement ran but no database exists afterwards.
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Confirms that a newly created database has reached its online
        /// state before the installation process continues.
        /// </summary>
        /// <param name="masterConnection">
        /// An open connection positioned on the master database.
        /// </param>
        /// <param name="databaseName">
        /// The database to check.
        /// </param>
        private void WaitForDatabaseOnline(
            SqlConnection masterConnection,
            string databaseName)
        {
            // Ten attempts with a 500 ms pause after each failed one allow about five seconds of
            // waiting, plus query time.
            const int attempts = 10;

            for (int attempt = 1; attempt <= attempts; attempt++)
            {
                using (SqlCommand command = new SqlCommand(
                    @"SELECT state_desc
                      FROM sys.databases
                      WHERE name = @databaseName;",
                    masterConnection))
                {
                    command.Parameters.Add(
                        "@databaseName",
                        SqlDbType.NVarChar,
                        128).Value = databaseName;

                    // Convert.ToString turns a null result (no row yet) or DBNull into an empty
                    // string, so a database not yet listed keeps the loop polling instead of
                    // failing at once.
                    string state = Convert.ToString(
                        command.ExecuteScalar());

                    // Comparison ignores case; any other state, such as RECOVERING, leads to
                    // another attempt.
                    if (String.Equals(
                        state,
                        "ONLINE",
                        StringComparison.OrdinalIgnoreCase))
                        return;
                }

                Thread.Sleep(500);
            }

            // Reached only when every attempt saw a state other than ONLINE.
            throw new InvalidOperationException(
                "The database '" + databaseName + "' did not reach the ONLINE state.");
        }

        /// <summary>
        /// Executes a required installation script and provides a message that
        /// identifies the file that failed if an error occurs.
        /// </summary>
        /// <param name="filePath">
        /// Path to the script file.
        /// </param>
        /// <param name="connection">
        /// The database connection to use.
        /// </param>
        private void ExecuteRequiredScript(
            string filePath,
            SqlConnection connection)
        {
            // Checking first gives a FileNotFoundException that carries the path, instead of a
            // wrapped failure from ExecuteScript.
            if (!File.Exists(filePath))
                throw new FileNotFoundException(
                    "The required database script was not found.",
                    filePath);

            try
            {
                ExecuteScript(filePath, connection);
            }
            catch (Exception exception)
            {
                // The original exception stays as InnerException, so GetDatabaseCreationError can
                // still reach a SqlException beneath this wrapper through FindSqlException.
                throw new InvalidOperationException(
                    "Execution of database script '" +
                    Path.GetFileName(filePath) + "' failed.",
                    exception);
            }
        }

        /// <summary>
        /// Sets the password of every department to the encrypted form of an
        /// empty string.
        /// </summary>
        /// <param name="connection">
        /// An open connection to the newly created database.
        /// </param>
        private void SetBlankDepartmentPasswords(SqlConnection connection)
        {
            // The value is produced by SimpleAES from an empty string; the same value is then
            // written to every department row.
            SimpleAES simpleAES = new SimpleAES();
            string blankPassword = simpleAES.EncryptToString(String.Empty);

            // The UPDATE has no WHERE clause, so every row in idepartment is changed.
            using (SqlCommand command = new SqlCommand(
                "UPDATE idepartment SET idepartment_password = @password;",
                connection))
            {
                command.CommandTimeout = 30;

                // A size of -1 maps the parameter to nvarchar(max).
                command.Parameters.Add(
                    "@password",
                    SqlDbType.NVarChar,
                    -1).Value = blankPassword;

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds a readable description of the most recent exception and
        /// includes SQL Server error details when a SqlException is present.
        /// </summary>
        /// <param name="exception">
        /// The exception thrown while installing the database.
        /// </param>
        /// <returns>
        /// A descriptive error message suitable for display to the user.
        /// </returns>
        private static string GetDatabaseCreationError(Exception exception)
        {
            SqlException sqlException = FindSqlException(exception);

            // Without a SqlException, GetBaseException gives the innermost exception, so a wrapper
            // such as the one from ExecuteRequiredScript is skipped in favour of the underlying
            // cause.
            if (sqlException == null)
                return exception.GetBaseException().Message;

            StringBuilder builder = new StringBuilder();

            // Each SqlError becomes its own line in the form "SQL Server error <number>, line
            // <line>: <message>", with line breaks only between entries.
            foreach (SqlError error in sqlException.Errors)
            {
                if (builder.Length > 0)
                    builder.AppendLine();

                builder.AppendFormat(
                    "SQL Server error {0}, line {1}: {2}",
                    error.Number,
                    error.LineNumber,
                    error.Message);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Locates the first SqlException in an exception chain.
        /// </summary>
        /// <param name="exception">
        /// The starting exception.
        /// </param>
        /// <returns>
        /// A SqlException if one is present; otherwise null.
        /// </returns>
        private static SqlException FindSqlException(Exception exception)
        {
            // Follows InnerException only, from the outermost exception inward, and returns the
            // first SqlException met.
            while (exception != null)
            {
                if (exception is SqlException sqlException)
                    return sqlException;

                exception = exception.InnerException;
            }

            return null;
        }

        // Opens a new connection for each procedure from the shared connection string and prefixes
        // a "use" line so the drop runs in the named database. Each drop sits in its own try
        // block, so a failure for one procedure does not stop the loop from moving on to the next.
        private void DropStoredProcedures(string strFromDatabase, string[] listProcedures)
        {
            foreach (string procedureName in listProcedures)
            {
                try
                {
                    string strSqlExecute = @"use " + strFromDatabase + @"" + Environment.NewLine + "drop procedure " + procedureName;
                    using (SqlConnection conn = new SqlConnection(_dbConnection.ConnectionString))
                    {
                        conn.Open();
                        (new SqlCommand(strSqlExecute, conn, _transaction)).ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        // Runs "<name>.sql" for each procedure name, in array order, on the supplied connection.
        // An exception stops the remaining scripts and is shown in a message box instead of being
        // passed to the caller.
        private int InstallStoredProcedures(SqlConnection conn, string[] listProcedures)
        {
            string strDir = Path.Combine(_applicationFolder, "Database Scripts");
            string strSQLFile = "";
            int nLines = 0;

            try
            {
                // Reports progress before the loop starts.
                TryShowProgress(new ProgressDetails(ProgressDetails.eState.eInProgress, "InstallStoredProcedures"));

                //	Now install the new procs.
                foreach (string procedureName in listProcedures)
                {
                    strSQLFile = Path.Combine(strDir, procedureName + ".sql");
                    ExecuteScript(strSQLFile, conn);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return nLines;
        }

        #region IDatabaseAccess Implementation

        /// <summary>
        /// Confirms the current SQL Server login has permission to create and
        /// drop a temporary table in the connected database.
        /// </summary>
        /// <returns>
        /// Boolean indicating success or failure
        /// </returns>
        public bool ConfirmWriteAccess()
        {
            // A TMPUPGRADE table left in place is dropped first so the CREATE cannot fail because
            // the table exists. Any error inside TRY, such as a refused CREATE TABLE, jumps to
            // CATCH, so the batch returns 0 or -1 instead of throwing.
            string temp = ""
                + $"BEGIN TRY "
                + $"IF object_id('TMPUPGRADE', 'U') is not null "
                + $"        BEGIN "
                + $"        PRINT 'Temp table exists, dropping' "
                + $"        DROP TABLE[dbo].[TMPUPGRADE] "
                + $"        END "
                + $"    PRINT 'Creating Temp table' "
                + $"    CREATE TABLE[dbo].[TMPUPGRADE]"
                + $"    (TEST int ) "
                + $"DROP TABLE[dbo].[TMPUPGRADE] "
                + "SELECT 0 " /* return 0 for No issue */
                + "END TRY "
                + "BEGIN CATCH "
                + "SELECT -1 " /* return -1 for issue */
                + "END CATCH;";

            // Both SELECT literals are int, so the unboxing cast to int holds for either outcome.
            int ticket = (int)ExecuteScalar(temp, DataAccessBase.NoParams);
            return ticket == 0;
        }

        /// <summary>
        /// Upgrade the database - work out the current version and then proceed as appropriate
        /// </summary>
        /// <param name="upgradeScriptsFolder">folder containing a list of update folders</param>
        /// <param name="toVersionNumber">final version we require</param>
        /// <returns>empty string if successful</returns>
        public string DatabaseUpgrade(string upgradeScriptsFolder, int toVersionNumber)
        {
            // Only the direct subfolders of the scripts folder are listed; each is a candidate
            // upgrade step.
            List<string> dirList = Directory.EnumerateDirectories(upgradeScriptsFolder).ToList();
            int currentMajorVersion = 0;
            int currentMinorVersion = 0;
            // Version reads and each upgrade step go through this separate instance rather than
            // the current one.
            DatabaseDataAccess dal = new DatabaseDataAccess();

            dal.ReadDatabaseVersion(ref currentMajorVersion, ref currentMinorVersion);

            // Start path consists of the current major version followed by the two digit minor version
            string startPath = $"{currentMajorVersion}{currentMinorVersion:00}";
            // Major 3 and minor 7 give "307" and 307; major 12 and minor 5 give "1205". The target
            // passed in must use the same encoding, for example 310 for 3.10.
            int fromVersionNumber = int.Parse(startPath);

            while (toVersionNumber > fromVersionNumber)
            {
                // With from set to true this returns the first folder whose name begins with
                // "update" plus the current version, for example "update307310" for 307.
                string scriptFolder = FindUpgradeFolder(dirList, startPath, true);

                if (scriptFolder != "")
                {
                    // need to get the TO version from the last 3 characters of the folder name
                    string errors = dal.PerformUpgrade(upgradeScriptsFolder, fromVersionNumber.ToString(), scriptFolder.Substring(scriptFolder.Length - 3));

                    if (errors != "")
                    {
                        return errors;
                    }
                }
                else
                {
                    // Unable to find the folder we expected - to leave now with error message.
                    return $"No upgrade folder found to upgrade from LifeCheck v{fromVersionNumber} to v{toVersionNumber}!";
                }

                // completed this steps -> remove folder from the list
                dirList.Remove(scriptFolder);
                // Read the new current version in order to see continue or exit loop
                dal.ReadDatabaseVersion(ref currentMajorVersion, ref currentMinorVersion);
                startPath = $"{currentMajorVersion}{currentMinorVersion:00}";
                // The loop ends once the re-read version is at or above the target.
                fromVersionNumber = int.Parse(startPath);
            }

            return string.Empty;
        }

        public bool DatabaseValidateUpgradePermissions()
        {
            // Each check is cast to bit in SQL so the column converts to bool below.
            DataRow permissionsRow = GetRow(@"SELECT
								CAST(HAS_PERMS_BY_NAME(DB_NAME(), 'DATABASE', 'CREATE PROCEDURE') AS bit) AS CanCreateProcedure,
								CAST(HAS_PERMS_BY_NAME('dbo', 'SCHEMA', 'ALTER') AS bit) AS CanAlterSchema,
								CAST(IS_MEMBER('db_ddladmin') AS bit) AS IsDdlAdmin,
								CAST(IS_MEMBER('db_owner') AS bit) AS IsDbOwner;");

            bool canCreateProcedure = (bool)permissionsRow["CanCreateProcedure"];
            bool canAlterSchema = (bool)permissionsRow["CanAlterSchema"];
            bool isDdlAdmin = (bool)permissionsRow["IsDdlAdmin"];
            bool isDbOwner = (bool)permissionsRow["IsDbOwner"];

            // Upgrade is allowed with both CREATE PROCEDURE on the database and ALTER on the dbo
            // schema, or with membership in db_ddladmin or db_owner.
            return (canCreateProcedure && canAlterSchema)
                    || isDdlAdmin
                    || isDbOwner;
        }

        // Folders need to be 3 characters - e.g. 001, 010, so that the search will match on the LEAST amount of time
        protected string FindUpgradeFolder(List<string> folders, string version, bool from)
        {
            // Returns the first match in list order, or an empty string when nothing matches. With
            // from true the name must start with "update" plus the version; with from false it
            // must end with the version, so "update300307" matches "307" that way.
            string foundFolder = "";

            foreach (string folder in folders)
            {
                // GetFileNameWithoutExtension keeps the last path segment and drops anything from
                // its last dot, so folder names should contain no dots.
                string trimmedFolder = Path.GetFileNameWithoutExtension(folder);

                if ((from && trimmedFolder.StartsWith("update" + version))
                || (!from && trimmedFolder.EndsWith(version)))
                {
                    foundFolder = folder;
                    break;
                }
            }

            return foundFolder;
        }

        /// <summary>
        /// return all detached updates, oldest first (add, delete and finally modify)
        /// </summary>
        /// <returns></returns>
        public DataTable EnumerateDetachedUpdates()
        {
            // Rows come back in idetachedupdate_id order, with idetachedupdate_action only
            // ordering rows that share an id.
            string sqlCommandText = "SELECT * from idetachedupdate ORDER BY idetachedupdate_id, idetachedupdate_action";

            return PopulateTable(sqlCommandText, DataAccessBase.NoParams);
        }

        public int DetachedUpdateAdd(DetachedUpdate detachedUpdate)
        {
            // Stays 0 when a SqlException is handled below and the call does not rethrow.
            int nRe = 0;

            SqlConnection conn = CreateOpenConnection();

            try
            {
                // Create an SqlParameterCollection and fill it out
                SqlParameter[] paramArray = new SqlParameter[4];
                paramArray[0] = new SqlParameter("@table", SqlDbType.Int);
                paramArray[0].Value = detachedUpdate.Table;
                paramArray[1] = new SqlParameter("@rowid", SqlDbType.Int);
                paramArray[1].Value = detachedUpdate.RowID;
                paramArray[2] = new SqlParameter("@action", SqlDbType.Int);
                // The action enum is stored as its integer value.
                paramArray[2].Value = (int)detachedUpdate.Action;
                paramArray[3] = new SqlParameter("@nReturnId", SqlDbType.Int);
                paramArray[3].Direction = ParameterDirection.Output;

                // The command joins the shared _transaction, so the log entry commits or rolls
                // back with the rest of that work.
                SqlCommand cmd = new SqlCommand("[usp_detachedupdate_add]", conn, _transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(paramArray);
                cmd.ExecuteNonQuery();

                // The output parameter is filled only after ExecuteNonQuery completes; it holds
                // the id the procedure returns.
                nRe = (int)paramArray[3].Value;
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                // Runs on success and failure, so the connection opened above is always handed
                // back to CloseConnection.
                CloseConnection(conn);
            }

            return nRe;
        }

        public void DetachedUpdatesClear()
        {
            string sql = "DELETE FROM idetachedupdate";
            // Removes every detached update row in one statement.
            ExecuteNonQuery(sql, DataAccessBase.NoParams);
        }

        public void RecordDetachedAction(DetachedUpdate.TABLE table, int rowId, DetachedUpdate.ACTION action)
        {
            // Writes only while detached mode is on, so callers can call this whatever the mode.
            if (GlobalSettings.Instance.DetachedMode)
            {
                // The constructor takes table, action, then row id, an order different from this
                // method's parameters.
                DetachedUpdate detachedUpdate = new DetachedUpdate(table, action, rowId);
                DetachedUpdateAdd(detachedUpdate);
            }
        }

        /// <summary>
        /// return table of forecast distances for a specified part
        /// </summary>
        /// <param name="selectedPartId">part to process</param>
        /// <returns>data table</returns>
        public DataTable ForecastingPartDistances(int selectedPartId)
        {
            // If a SqlException is handled, the table returned may be empty or only partly filled.
            DataTable dt = new DataTable();

            SqlConnection conn = CreateOpenConnection();

            try
            {
                // Create an SqlParameterCollection and fill it out
                SqlParameter[] paramArray = new SqlParameter[1];
                paramArray[0] = new SqlParameter("@partID", SqlDbType.Int);
                paramArray[0].Value = selectedPartId;

                // The stored procedure runs inside the shared _transaction on the connection
                // opened above.
                SqlCommand sqlCommand = new SqlCommand("usp_forecasting_partdistances", conn, _transaction);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                sqlCommand.Parameters.AddRange(paramArray);

                SqlDataAdapter sqlDA = new SqlDataAdapter(sqlCommand);
                sqlDA.Fill(dt);
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            return dt;
        }

        #endregion

        #region ILocationDataProvider Implementation

        public LocationList EnumerateLocations(bool chassisonly, bool sharedonly, bool excludeholding = false)
        {
            // Rows flagged ilocation_deleted are always left out, which hides locations
            // soft-deleted by LocationDelete.
            string query = @"SELECT l.* FROM [dbo].[ilocation] l WHERE l.ilocation_deleted = 0 ";

            // chassisonly wins over sharedonly: when both are true only the chassis filter is
            // added, and shared locations are those with no department.
            if (chassisonly)
            {
                query += " AND ilocation_ischassis = 1 ";
            }
            else if (sharedonly)
            {
                query += "  AND [idepartment_id] is null ";
            }

            if (excludeholding)
            {
                // Keeps locations with no department, or whose department's idepartment_level is
                // not -1 or is NULL; -1 is the level ChassisRetire assigns when retiring a
                // chassis. The fragment relies on the trailing space left by the earlier parts.
                query += @"AND (
                  l.idepartment_id IS NULL 
                  OR EXISTS 
                  (
                   SELECT 1 
                   FROM dbo.idepartment d 
                   WHERE d.idepartment_id = l.idepartment_id 
                   AND (d.idepartment_level<> - 1 OR d.idepartment_level IS NULL) 
                  )
                )";
            }

            query += " ORDER BY l.ilocation_name, l.ilocation_parent_id";

            // Rows are sorted by name then parent id before LocationList builds the result.
            return LocationList.FromTable(PopulateTable(query, DataAccessBase.NoParams));
        }

        public int LocationAdd(Location item)
        {
            string strSQL = @"INSERT INTO ilocation " +
                               @" ([idepartment_id], [ilocation_name], [ilocation_parent_id], [team_id], [ilocation_ischassis], [iservicesheet_in_id], [iservicesheet_out_id], [icomponentstatus_in_id], [icomponentstatus_out_id], " +
                               @" [ilocation_options], " +
                               @" [distributionlist_id], [user_id], [emailtemplate_id]) " +
                               @" VALUES " +
                               @" (@departmentid " +
                               @" ,@name " +
                               @" ,@parent_id, @team_id, @ischassis, @servicesheet_in_id, @servicesheet_out_id, @componentstatus_in_id, @componentstatus_out_id,  " +
                               @"   @options, @distributionlist_id, @user_id, @emailtemplate_id);";

            // Every nullable foreign key goes through DbIntOrNull, and the trimmed name is limited
            // to the 255 size of its column parameter.
            SqlParameter[] paramArray =
                 new SqlParameter[]
                 {
                    new SqlParameter("@departmentid", SqlDbType.Int) { Value = DbIntOrNull(item.DepartmentId), IsNullable = true },
                    new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = PrepareSqlStringParameter(item.Name.Trim(), 255) },
                    new SqlParameter("@parent_id", SqlDbType.Int) { Value = DbIntOrNull(item.ParentId), IsNullable = true },
                    new SqlParameter("@team_id", SqlDbType.Int) { Value = DbIntOrNull(item.TeamId), IsNullable = true },
                    new SqlParameter("@ischassis", SqlDbType.Bit) { Value = item.IsChassis },
                    new SqlParameter("@servicesheet_in_id", SqlDbType.Int) { Value = DbIntOrNull(item.ServiceSheetInId), IsNullable = true },
                    new SqlParameter("@servicesheet_out_id", SqlDbType.Int) { Value = DbIntOrNull(item.ServiceSheetOutId), IsNullable = true },
                    new SqlParameter("@componentstatus_in_id", SqlDbType.Int) { Value = DbIntOrNull(item.ComponentStatusInId), IsNullable = true },
                    new SqlParameter("@componentstatus_out_id", SqlDbType.Int) { Value = DbIntOrNull(item.ComponentStatusOutId), IsNullable = true },
                    new SqlParameter("@options", SqlDbType.Int) { Value = item.Options },
                    new SqlParameter("@distributionlist_id", SqlDbType.Int) { Value = DbIntOrNull(item.AlertDistributionListId), IsNullable = true },
                    new SqlParameter("@user_id", SqlDbType.Int) { Value = DbIntOrNull(item.AlertUserId), IsNullable = true },
                    new SqlParameter("@emailtemplate_id", SqlDbType.Int) { Value = DbIntOrNull(item.AlertEmailTemplateId), IsNullable = true }
                 };

            // The value returned by AddRecord is used as the row id in the detached log entry
            // below.
            int retVal = AddRecord(strSQL, paramArray);

            // Record add to the detached update list.
            RecordDetachedAction(DetachedUpdate.TABLE.location, retVal, DetachedUpdate.ACTION.add);

            return retVal;
        }

        public int LocationUpdate(Location item)
        {
            // Department, parent and chassis flag are not in this statement, so this method cannot
            // change them.
            string sql = "UPDATE [ilocation] SET [ilocation_name] = @name," +
                             "[ilocation_retired] = @retired, [team_id] = @team_id, [iservicesheet_in_id] = @servicesheet_in_id, [iservicesheet_out_id] = @servicesheet_out_id," +
                             "[icomponentstatus_in_id] = @componentstatus_in_id, [icomponentstatus_out_id] = @icomponentstatus_out_id, [ilocation_options] = @options," +
                             "distributionlist_id = @distributionlist_id, user_id = @user_id, emailtemplate_id = @emailtemplate_id " +
                             "WHERE [ilocation_id] = @location_id";

            SqlConnection conn = CreateOpenConnection();

            try
            {
                // The command runs inside the shared _transaction on the connection opened above.
                using (SqlCommand sqlCommand = new SqlCommand(sql, conn, _transaction))
                {
                    // AddWithValue infers the SQL type from the .NET value of each argument.
                    sqlCommand.Parameters.AddWithValue("@name", item.Name.Trim());
                    sqlCommand.Parameters.AddWithValue("@retired", item.IsRetired);
                    sqlCommand.Parameters.AddWithValue("@location_id", item.Id);

                    SetNullableParameter(sqlCommand, "@team_id", item.TeamId);
                    SetNullableParameter(sqlCommand, "@servicesheet_in_id", item.ServiceSheetInId);
                    SetNullableParameter(sqlCommand, "@servicesheet_out_id", item.ServiceSheetOutId);
                    SetNullableParameter(sqlCommand, "@componentstatus_in_id", item.ComponentStatusInId);
                    SetNullableParameter(sqlCommand, "@icomponentstatus_out_id", item.ComponentStatusOutId);
                    sqlCommand.Parameters.AddWithValue("@options", item.Options);
                    SetNullableParameter(sqlCommand, "@distributionlist_id", item.AlertDistributionListId);
                    SetNullableParameter(sqlCommand, "@user_id", item.AlertUserId);
                    SetNullableParameter(sqlCommand, "@emailtemplate_id", item.AlertEmailTemplateId);

                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            // Record action to the detached update list.
            RecordDetachedAction(DetachedUpdate.TABLE.location, item.Id, DetachedUpdate.ACTION.modify);

            // Returns 0 in every case, whatever the outcome of the update.
            return 0;
        }

        public int LocationDelete(Location location)
        {
            string sql = "";

            // A location referenced by chassis history, components, child locations, chassis event
            // allocations or faults is only flagged as deleted; otherwise its row is removed.
            if (IsLocationReferenced(location))
            {
                // Mark it as deleted.
                sql = $"UPDATE ilocation SET ilocation_deleted = 1 WHERE ilocation_id = {location.Id};";
            }
            else
            {
                sql = $"DELETE FROM ilocation WHERE ilocation_id = {location.Id};";
            }

            ExecuteNonQuery(sql, DataAccessBase.NoParams);

            return 0;
        }

        public void LocationSetTeam(int locationId, int teamId)
        {
            string sql = "";

            // A teamId of 0 clears the team on every component at the location; the location row
            // itself is not changed.
            if (teamId == 0)
            {
                sql = $"UPDATE icomponent SET team_id = null WHERE ilocation_id = {locationId};";
            }
            else
            {
                sql = $"UPDATE icomponent SET team_id = {teamId} WHERE ilocation_id = {locationId};";
            }

            ExecuteNonQuery(sql, DataAccessBase.NoParams);
        }

        public void LocationRetire(int locationId, bool set)
        {
            // The bool becomes the literal 1 or 0 in the SQL text.
            string sql = $"UPDATE ilocation SET ilocation_retired = {(set == true ? "1" : "0")} WHERE ilocation_id = {locationId};";
            ExecuteNonQuery(sql, DataAccessBase.NoParams);
        }

        public void LocationLock(int locationId, bool set)
        {
            string sql = $"UPDATE ilocation SET ilocation_locked = {(set == true ? "1" : "0")} WHERE ilocation_id = {locationId};";
            ExecuteNonQuery(sql, DataAccessBase.NoParams);
        }

        public void ChassisDetach(Location location, int detachDepartmentID)
        {
            // Non-chassis locations are ignored, with no error.
            if (!location.IsChassis)
            {
                return;
            }

            string sql;

            // A department id of 0 clears the detachment: the chassis column is set to NULL, while
            // each component's column is set to 0.
            if (detachDepartmentID == 0)
            {
                sql = $"UPDATE ilocation SET ilocation_detached_department_id = NULL WHERE ilocation_ischassis = 1 AND ilocation_id = {location.Id};";
                ExecuteNonQuery(sql, DataAccessBase.NoParams);

                sql = $"UPDATE icomponent SET icomponent_detached_department_id = 0 WHERE icomponent.ilocation_id = {location.Id};";
                ExecuteNonQuery(sql, DataAccessBase.NoParams);
            }
            else
            {
                // The location update also requires ilocation_ischassis = 1 in the database, while
                // the component update below applies to every component at that location.
                sql = $"UPDATE ilocation SET ilocation_detached_department_id = {detachDepartmentID} WHERE ilocation_ischassis = 1 AND ilocation_id = {location.Id};";
                ExecuteNonQuery(sql, DataAccessBase.NoParams);

                sql = $"UPDATE icomponent SET icomponent_detached_department_id = {detachDepartmentID} WHERE icomponent.ilocation_id = {location.Id};";
                ExecuteNonQuery(sql, DataAccessBase.NoParams);
            }
        }

        public bool IsLocationReferenced(Location location)
        {
            // Returns one row with 1 if any of the five tables refers to the location and 0
            // otherwise.
            string query = @"SELECT
                    CASE
                        WHEN EXISTS (SELECT 1 FROM ichassishistory t1 WHERE t1.ilocation_id = l.ilocation_id)
                          OR EXISTS (SELECT 1 FROM icomponent      t2 WHERE t2.ilocation_id = l.ilocation_id)
                          OR EXISTS (SELECT 1 FROM ilocation       t3 WHERE t3.ilocation_parent_id = l.ilocation_id)
                          OR EXISTS (SELECT 1 FROM ieventallocationchassis t4 WHERE t4.ilocation_id = l.ilocation_id)
                          OR EXISTS (SELECT 1 FROM [fault] t5 WHERE t5.ilocation_id = l.ilocation_id)
                        THEN 1 ELSE 0
                    END AS reference_flag
                FROM ilocation l
                WHERE l.ilocation_id = @locationid;
                ";

            SqlParameter[] paramArray =
               new SqlParameter[]
               {
                    new SqlParameter("@locationid", SqlDbType.Int) { Value = location.Id },
               };

            // scalar returns 1 if referenced, 0 if not
            return (int)ExecuteScalar(query, paramArray) == 1;
        }

        public void ChassisRetire(int locationId, bool set)
        {
            string sql = "";

            // Retiring moves the chassis to a department with idepartment_level -1, and
            // un-retiring moves it to one with level 0. TOP(1) has no ORDER BY, so the choice
            // among several matching departments is not fixed, and with no match the subquery
            // yields NULL, which is stored as the department.
            if (set)
            {
                sql = "UPDATE ilocation SET ilocation_retired = 1, idepartment_id = " +
                    "(SELECT TOP(1)idepartment_id FROM idepartment WHERE idepartment_level = -1) " +
                    $" WHERE ilocation_id = {locationId};";
            }
            else
            {
                sql = "UPDATE ilocation SET ilocation_retired = 0, idepartment_id = " +
                    "(SELECT TOP(1)idepartment_id FROM idepartment WHERE idepartment_level = 0) " +
                    $" WHERE ilocation_id = {locationId};";
            }

            ExecuteNonQuery(sql, DataAccessBase.NoParams);
        }

        public int LocationComponentCount(int locationId)
        {
            // COUNT returns an int, so the cast below holds, and gives 0 when the location has no
            // components.
            string sql = $"SELECT COUNT(icomponent_id) FROM icomponent WHERE icomponent.ilocation_id = {locationId};";

            return (int)ExecuteScalar(sql, DataAccessBase.NoParams);
        }

        #endregion
    }
}
