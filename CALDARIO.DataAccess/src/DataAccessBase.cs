using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.DataAccess
{
	/// <summary>
	/// Abstract class that provides core functionality for data access.
	/// </summary>
	public abstract partial class DataAccessBase
	{
		protected CALDARIODataConnection _dbConnection = CALDARIODataConnection.Instance;
		protected string _lastError = "";
		protected string _lastCommandExecuted;
		protected string _applicationFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

		// New v4.5.1
		protected static readonly SqlParameter[] NoParams = Array.Empty<SqlParameter>();

		/// <summary>
		/// Gets or sets a value indicating whether this object is running in Win Forms Mode.
		/// </summary>
		/// <value><c>true</c> if win forms mode; otherwise, <c>false</c>.</value>
		public bool WinFormsMode
		{
			get { return _dbConnection.WinFormsMode; }
			set { _dbConnection.WinFormsMode = value; }
		}

		/// <summary>
		/// Gets a reference to the underlying CALDARIO data connection.
		/// </summary>
		/// <value>The database connection.</value>
		public CALDARIODataConnection DatabaseConnection
		{
			get { return _dbConnection; }
		}

		/// <summary>
		/// Gets or sets the connection string used to connect to the current database.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString
		{
			get { return _dbConnection.ConnectionString; }
			set { _dbConnection.ConnectionString = value; }
		}

		/// <summary>
		/// Gets or the last error details reported by the data access layer.
		/// </summary>
		/// <value>The last error.</value>
		public string LastError
		{
			get { return _lastError; }
			set { _lastError = value; }
		}

		// New v4.5.1
		/// <summary>
		/// Determines whether the specified SQL query is safe.
		/// </summary>
		/// <remarks>SELECT queries can never be marked as safe, so a true result indicates that the query is an empty string.</remarks>
		/// <param name="sql">SQL Query string.</param>
		/// <returns><c>true</c> if valid query; otherwise, <c>false</c>.</returns>
		public static bool IsSafeQuery(string sql)
		{
			if (string.IsNullOrWhiteSpace(sql))
			{
				MessageBox.Show("Query is empty.",
					"Validation Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
				return false;
			}

			string lowered = sql.ToLowerInvariant();

			bool startsValid =
				lowered.StartsWith("select") ||
				lowered.StartsWith("with") ||
				lowered.StartsWith("(");

			List<string> detectedDanger = new List<string>();

			// token-safe dangerous keyword detection
			foreach (string cmd in dangerousCommands)
			{
				string pattern = @"\b" + Regex.Escape(cmd) + @"\b";

				if (Regex.IsMatch(lowered, pattern))
					detectedDanger.Add(cmd);
			}

			// semicolon chaining detection (multiple statements)
			if (Regex.IsMatch(lowered, @";\s*\b"))
				detectedDanger.Add("multiple statements (semicolon)");

			if (!startsValid)
				detectedDanger.Insert(0, "invalid starting keyword (expected SELECT, WITH, or subquery)");

			// sensitive field detection
			bool sensitive = sensitiveFieldPatterns.Any(p => lowered.Contains(p));

			if (sensitive)
				detectedDanger.Add("sensitive field access)");

			// FINAL BLOCK
			if (detectedDanger.Count > 0)
			{
				string formatted = string.Join("\n• ", detectedDanger.Distinct());

				MessageBox.Show(
					"The following disallowed SQL terms or patterns were detected:\n\n• " + formatted,
					"Blocked SQL Command",
					MessageBoxButtons.OK,
					MessageBoxIcon.Stop
				);

				return false;
			}

			return true;
		}


		// New v4.5.1
		/// <summary>
		/// Removes any columns holding sensitive data.
		/// </summary>
		/// <param name="table">The table.</param>
		public static void RemoveQuerySensitiveColumns(DataTable table)
		{
			if (table == null) return;

			for (int i = table.Columns.Count - 1; i >= 0; i--)
			{
				string colName = table.Columns[i].ColumnName.ToLowerInvariant();

				if (sensitiveFieldPatterns.Any(s => colName.Contains(s)))
				{
					table.Columns.RemoveAt(i);
				}
			}
		}

		// New v5.8.2
		/// <summary>
		/// Gets the database table names.
		/// </summary>
		/// <returns>List&lt;System.String&gt;.</returns>
		public List<string> GetDatabaseTableNames()
		{
			string sql = "SELECT * FROM information_schema.tables WHERE TABLE_TYPE = 'BASE TABLE'";

			var tableNames = from DataRow row in PopulateTable(sql, NoParams).Rows select (string)row["TABLE_NAME"];
			return tableNames.ToList();
		}

		// New v5.8.2
		/// <summary>
		/// Gets the table column names.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <returns>List&lt;System.String&gt;.</returns>
		public List<string> GetTableColumnNames(string tableName)
		{
			string sql = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@tableName";

			var tableNames = from DataRow row in PopulateTable(sql, new List<SqlParameter>() {
				new SqlParameter("@tableName", tableName ?? string.Empty)
			}).Rows select (string)row["COLUMN_NAME"];
			return tableNames.ToList();
		}

		/// <summary>
		/// Creates an open database connection from the provided connection string.
		/// This throws an exception on error.
		/// </summary>
		/// <param name="targetConnectionString">A connection string to a the target database.</param>
		/// <returns>An Open SqlConnection.</returns>
		/// <exception cref="System.Exception">There was an error opening the connection to the database.</exception>
		public static SqlConnection CreateOpenConnectionFromString(string targetConnectionString)
		{
			SqlConnection connectionTemp;
			try
			{
				connectionTemp = new SqlConnection(targetConnectionString);
				connectionTemp.Open();
			}
			catch (Exception e)
			{
				throw new Exception($"There was an error opening the connection to the database.{Environment.NewLine}{Environment.NewLine}The error was {e.Message}");
			}
			return connectionTemp;
		}

		/// <summary>
		/// Executes a SQL script on the supplied open connection.
		/// </summary>
		/// <param name="filename">The file holding the SQL Script.</param>
		/// <param name="conn">The SqlConnection to use.</param>
		/// <example>          
		/// SqlConnection connection = CreateOpenConnectionFromString(SystemConstants.MasterDatabaseConnectionString);
		/// ExecuteScript( filename,connection );
		/// </example>
		public static void ExecuteScript(string filename, SqlConnection conn)
		{
			var file = new FileInfo(filename);

			// read the whole script file
			var script = file.OpenText().ReadToEnd();

			// split into batch commands delimited by GO
			var commands = script.Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);

			foreach (string command in commands)
			{
				// execute each command
				using (var cmd = new SqlCommand(command, conn))
				{
					cmd.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Drops the database named in databaseName.
		/// </summary>
		/// <param name="conn">An open SqlConnection to the MASTER database.</param>
		/// <param name="databaseName">The name of the database to be dropped.</param>
		/// <exception cref="System.ArgumentNullException">conn</exception>
		/// <exception cref="System.ArgumentException">A database name must be supplied.;databaseName</exception>
		public static void DropDatabase(SqlConnection conn, string databaseName)
		{
			if (conn == null)
			{
				throw new ArgumentNullException(nameof(conn));
			}

			if (string.IsNullOrWhiteSpace(databaseName))
			{
				throw new ArgumentException("A database name must be supplied.", nameof(databaseName));
			}

			using (var command = new SqlCommand(
				$"DECLARE @quotedDatabaseName nvarchar(258);\r\n" +
				$"\t\t\t\t\t\t\t\t\tDECLARE @statement nvarchar(max);\r\n\r\n" +
				$"\t\t\t\t\t\t\t\t\tSET @quotedDatabaseName = QUOTENAME(@databaseName);\r\n\r\n" +
				$"\t\t\t\t\t\t\t\t\tIF @quotedDatabaseName IS NULL\r\n" +
				$"\t\t\t\t\t\t\t\t\t\tRAISERROR('The database name is invalid.', 16, 1);\r\n\r\n" +
				$"\t\t\t\t\t\t\t\t\tIF DB_ID(@databaseName) IS NOT NULL\r\n" +
				$"\t\t\t\t\t\t\t\t\tBEGIN\r\n" +
				$"\t\t\t\t\t\t\t\t\t\tSET @statement =\r\n" +
				$"\t\t\t\t\t\t\t\t\t\t\tN'ALTER DATABASE ' + @quotedDatabaseName +\r\n" +
				$"\t\t\t\t\t\t\t\t\t\t\tN' SET SINGLE_USER WITH ROLLBACK IMMEDIATE;' +\r\n" +
				$"\t\t\t\t\t\t\t\t\t\t\tN'DROP DATABASE ' + @quotedDatabaseName + N';';\r\n\r\n" + $"\t\t\t\t\t\t\t\t\t\tEXEC sys.sp_executesql @statement;\r\n" +
				$"\t\t\t\t\t\t\t\t\tEND;",
				conn
			))
			{
				command.CommandTimeout = 120;
				command.Parameters.Add("@databaseName", SqlDbType.NVarChar, 128).Value = databaseName;
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Performs the upgrade for different versions of the Database schema.
		/// </summary>
		/// <param name="fromVersion">From version string.</param>
		/// <param name="toVersion">To version string.</param>
		protected int PerformUpgrade(string fromVersion, string toVersion)
		{
			var filepath = Path.Combine(Path.Combine(_applicationFolder, "Database Scripts"), "update" + fromVersion + "to" + toVersion + "\\");

			var filename = filepath + "update" + fromVersion + "to" + toVersion + ".sql";
			var conn = CreateOpenConnection();

			try
			{
				ExecuteScript(filename, conn);

				var directory = new DirectoryInfo(filepath);

				var files = directory.GetFiles("usp*.sql");

				foreach (FileInfo fileInfo in files)
				{
					ExecuteScript(filepath + fileInfo.Name, conn);
				}
			}
			catch (SqlException exception)
			{
				HandleSqlError(exception);
			}
			finally
			{
				CloseConnection(conn);
			}

			// Everything went OK as se would have thrown an error
			return 0;
		}

		// v4.9.4.1 manual Transaction Logic as TransactionScope seems to cause some issues with deadlocks on Azure DB.

		/// <summary>
		/// Gets a value indicating whether this instance has active Transaction.
		/// </summary>
		/// <value><c>true</c> if this instance has active transaction; otherwise, <c>false</c>.</value>
		public static bool HasActiveTransaction
		{
			get
			{
				return _transaction != null
					&& _transaction.Connection != null
					&& _transactionConnection != null
					&& _transactionConnection.State == System.Data.ConnectionState.Open;
			}
		}

		/// <summary>
		/// Creates a new database transaction and returns the connection to the database used for it. There can only be a single transaction at any one time.
		/// </summary>
		/// <returns>A new SqlConnection with transaction.</returns>
		public SqlConnection DatabaseBeginTransaction(out bool isNewTransaction)
		{
			lock (_txLock)
			{
				if (HasActiveTransaction)
				{
					isNewTransaction = false;
					return _transactionConnection;
				}

				if (_transactionConnection == null)
					_transactionConnection = CreateOpenConnection();

				_transaction = _transactionConnection.BeginTransaction();

				Console.WriteLine($"{DateTime.Now} Transaction STARTED on connection: {_transactionConnection.DataSource}, Database: {_transactionConnection.Database}");

				AttachStateChangeHandlerOnce(_transactionConnection);

				isNewTransaction = true;
				return _transactionConnection;
			}
		}

		// Logs connection state changes to help diagnose a lost connection to the database.
		private static void AttachStateChangeHandlerOnce(SqlConnection conn)
		{
			if (_stateHandlerAttached)
				return;

			_stateHandlerAttached = true;

			conn.StateChange += (sender, e) =>
			{
				Console.WriteLine($"{DateTime.Now} STATE CHANGE: {e.OriginalState} -> {e.CurrentState}");

				if (e.CurrentState == System.Data.ConnectionState.Closed ||
					e.CurrentState == System.Data.ConnectionState.Broken)
				{
					Console.WriteLine("Connection was closed or broken. Call stack:");
					Console.WriteLine(Environment.StackTrace);
				}
			};
		}

		/// <summary>
		/// Commit the current transaction.
		/// </summary>
		public void DatabaseCommitTransaction()
		{
			lock (_txLock)
			{
				var tx = _transaction;
				var conn = _transactionConnection;

				// Clear first so nothing else can try to use a stale transaction
				_transaction = null;
				_transactionConnection = null;

				try
				{
					if (tx != null && tx.Connection != null)
					{
						Console.WriteLine($"{DateTime.Now} Transaction COMMITTED on connection: {tx.Connection.DataSource}, Database: {tx.Connection.Database}");
						tx.Commit();
					}
					else
					{
						Console.WriteLine($"{DateTime.Now} Commit skipped: transaction already completed.");
					}
				}
				catch (Exception ex)
				{
					// Important: commit may already have succeeded server-side even if the client has no open transaction.
					Console.WriteLine($"{DateTime.Now} Commit failed/ignored: {ex.GetType().Name}: {ex.Message}");
				}
				finally
				{
					try { tx?.Dispose(); } catch { /* ignore */ }
					try
					{
						if (conn != null)
						{
							Console.WriteLine($"{DateTime.Now} Transaction connection closed: {conn.DataSource}, Database: {conn.Database}");
							conn.Close();
							conn.Dispose();
						}
					}
					catch { /* ignore */ }
				}
			}
		}

		/// <summary>
		/// Rollback the current transaction.
		/// </summary>
		public void DatabaseRollbackTransaction()
		{
			lock (_txLock)
			{
				var tx = _transaction;
				var conn = _transactionConnection;

				_transaction = null;
				_transactionConnection = null;

				try
				{
					if (tx != null && tx.Connection != null && tx.Connection.State == System.Data.ConnectionState.Open)
					{
						Console.WriteLine($"{DateTime.Now} Transaction ROLLED BACK: {tx.Connection.DataSource}, Database: {tx.Connection.Database}");
						tx.Rollback();
					}
					else
					{
						Console.WriteLine($"{DateTime.Now} Rollback skipped: transaction already completed or connection closed.");
					}
				}
				catch (Exception ex)
				{
					Console.WriteLine($"{DateTime.Now} Rollback failed/ignored: {ex.GetType().Name}: {ex.Message}");
				}
				finally
				{
					try { tx?.Dispose(); } catch { /* ignore */ }
					try
					{
						if (conn != null)
						{
							Console.WriteLine($"{DateTime.Now} Transaction connection closed: {conn.DataSource}, Database: {conn.Database}");
							conn.Close();
							conn.Dispose();
						}
					}
					catch { /* ignore */ }
				}
			}
		}

		/// <summary>
		/// Creates an open database connection. Using a new SqlConnection each time.
		/// Returns an open SqlConnection, or null.
		/// </summary>
		public SqlConnection CreateOpenConnection()
		{
			// NEW: If transaction is open, return the transaction connection (do NOT create a new one)
			if (_transactionConnection != null)
			{
				// Guard: if it’s not open, your transaction got closed elsewhere — that would explain differing Connection.Names
				if (_transactionConnection.State != ConnectionState.Open)
				{
					throw new InvalidOperationException(
						$"Transaction connection is not open (State={_transactionConnection.State}). " +
						$"Something closed it while a transaction was active.");
				}

				Console.WriteLine($"{DateTime.Now} Using existing transaction connection: {_transactionConnection.DataSource}, Database: {_transactionConnection.Database}");
				return _transactionConnection;
			}

			SqlConnection connection;

			// Loop until we get an open connection
			do
			{
				try
				{
					connection = new SqlConnection(_dbConnection.ConnectionString);
					connection.Open();
				}
				catch (Exception exception)
				{
					_lastError = "Failed to open the Database, the error was : " + exception.Message;
					connection = null;
					throw exception;
				}
			} while (connection == null);

			return connection;
		}

		/// <summary>
		/// Closes the specified connection, if it is not part of an open Transaction.
		/// </summary>
		/// <param name="connection">The connection.</param>
		public void CloseConnection(SqlConnection connection)
		{
			// Transaction's connection must be left open until end
			if (_transactionConnection == null)
			{
				connection.Close();   // Added back in as we still need to close properly at the end of transactions.
				connection.Dispose();
			}
			else
			{
				Console.WriteLine("CloseConnection: Ignored as in a Transaction");
			}
		}

		/// <summary>
		/// Resets the underlying database connection to allow a different database to be used.
		/// </summary>
		/// <param name="server">Name of the server to be connected to.</param>
		/// <param name="name">Name of the database to be connected to.</param>
		/// <param name="azure">If set to <c>true</c> to use an Azure database.</param>
		/// <param name="trusted">If set to <c>true</c> then trusted sql credentials will be used.</param>
		/// <param name="user">Name of a user to be used when <para>trusted</para> credentials are not required.</param>
		/// <param name="password">Password of the user when <para>trusted</para> credentials are not required.</param>
		/// <param name="webApiUrl">The web API URL.</param>
		/// <param name="webApiHostingKey">The web API hosting key.</param>
		public void ResetConnection(string server, string database, bool azure, bool trusted, string user, string password, string webApiUrl = "", string webApiHostingKey = "")
		{
			_dbConnection.ResetConnection(server, database, azure, trusted, user, password, webApiUrl, webApiHostingKey);
		}

		/// <summary>
		/// Handles the errors coming back from the database.
		/// </summary>
		/// <param name="exception">The exception.</param>
		/// <exception cref="System.Exception"> An error has occurred while accessing the  database.</exception>
		protected void HandleSqlError(SqlException exception, string sql = null)
		{
			if (_transaction!= null)
			{
				Console.WriteLine("Transaction error: " + exception.Message);
				throw exception;
			}

			_lastError = exception.Message;

			// v4.9.4.1 if a sql script is passed in, we need to use it..
			var command = sql != null ? sql : _lastCommandExecuted;

			throw new Exception("An error has occurred while accessing the  database in [" +
				MethodBase.GetCurrentMethod().Name + "].  The error was \n\n" + _lastError +
				"\n\nThis may be caused by a loss of the connection to the database so check your network connectivity\n\nLast command was '" + command + "'");
		}

		/// <summary>
		/// Helper-method to allow nullable values to be stored in the database if they are valid integers, doubles, date times or a string.
		/// Handles Integers (SQL: INT)
		/// Handles Floats (SQL: REAL)
		/// Handles Double Precision Floating Point Numbers (SQL: DOUBLE)
		/// Handles Strings (SQL: VARCHAR)
		/// Handles DateTime (SQL: DATETIME)
		/// </summary>
		/// <param name="command">The SQL Command.</param>
		protected static SqlParameter CreateNullableParameter(string name, SqlDbType type, object value)
		{
			object paramValue = value;

			if (paramValue == null)
			{
				paramValue = DBNull.Value;
			}
			else
			{
				switch (type)
				{
					case SqlDbType.Int:
					case SqlDbType.SmallInt:
					case SqlDbType.TinyInt:
					case SqlDbType.BigInt:
						{
							if (Convert.ToInt64(paramValue) == 0)
							{
								paramValue = DBNull.Value;
							}
							break;
						}
					case SqlDbType.DateTime:
					case SqlDbType.SmallDateTime:
					case SqlDbType.Date:
						// added for SQL 2008 
					case SqlDbType.DateTime2:
						{
							// if a null date passed in, convert accordingly
							if (paramValue is DateTime && ((DateTime)paramValue).Ticks == 0)
							{
								paramValue = DBNull.Value;
							}
							break;
						}
				}
			}

			var paramNew = new SqlParameter(name, type) { Value = paramValue };
			return paramNew;
		}

		/// <summary>
		/// Helper-method to allow nullable values to be stored in the database if they are valid integers, doubles, date times or a string.
		/// </summary>
		protected void SetNullableParameter(SqlCommand command, string parameterName, int value)
		{
			if (value == 0)
			{
				command.Parameters.AddWithValue(parameterName, DBNull.Value);
			} 
			else
			{
				command.Parameters.AddWithValue(parameterName, value);
			}

		}

		/// <summary>
		/// Helper-method to allow nullable values to be stored in the database if they are valid integers, doubles, date times or a string.
		/// </summary>
		protected void SetNullableParameter(SqlCommand command, string parameterName, float? value)
		{
			if (value == null)
			{
				command.Parameters.AddWithValue(parameterName, DBNull.Value);
			}
			else
			{
				command.Parameters.AddWithValue(parameterName, value);
			}
		}

		/// <summary>
		/// Helper-method to allow nullable values to be stored in the database if they are valid integers, doubles, date times or a string.
		/// </summary>
		protected void SetNullableParameter(SqlCommand command, string parameterName, double? value)
		{
			if (value == null)
			{
				command.Parameters.AddWithValue(parameterName, DBNull.Value);
			}
			else
			{
				command.Parameters.AddWithValue(parameterName, value);
			}
		}

		/// <summary>
		/// Helper-method to allow nullable values to be stored in the database if they are valid integers, doubles, date times or a string.
		/// </summary>
		protected void SetNullableParameter(SqlCommand command, string parameterName, string value)
		{
			if (value == null || value == "")
			{
				command.Parameters.AddWithValue(parameterName, DBNull.Value);
			}
			else
			{
				command.Parameters.AddWithValue(parameterName, value);
			}
		}

		/// <summary>
		/// Helper-method to allow nullable values to be stored in the database if they are valid integers, doubles, date times or a string.
		/// </summary>
		protected void SetNullableParameter(SqlCommand command, string parameterName, DateTime value)
		{
			if (value.Ticks == 0)
			{
				command.Parameters.AddWithValue(parameterName, DBNull.Value);
			}
			else
			{
				command.Parameters.AddWithValue(parameterName, value);
			}
		}

		/// <summary>
		/// Helper-method to allow nullable values to be stored in the database if they are valid integers, doubles, date times or a string.
		/// </summary>
		protected void SetNullableParameter(SqlParameter parameter, int value)
		{
			parameter.IsNullable = true;

			if (value == 0)
			{
				parameter.Value = null;
			}
			else
			{
				parameter.Value = value;
			}
		}

		/// <summary>
		/// Helper-method to allow nullable values to be stored in the database if they are valid integers, doubles, date times or a string.
		/// </summary>
		protected void SetNullableParameter(SqlParameter parameter, float value)
		{
			parameter.IsNullable = true;

			if (value == 0)
			{
				parameter.Value = null;
			}
			else
			{
				parameter.Value = value;
			}
		}

		/// <summary>
		/// Helper-method to allow nullable values to be stored in the database if they are valid integers, doubles, date times or a string.
		/// </summary>
		protected void SetNullableParameter(SqlParameter parameter, int? value)
		{
			parameter.IsNullable = true;
			parameter.Value = value;
		}

		/// <summary>
		/// Cleans the current database, by dropping all references to data including tables, procedures and functions.
		/// </summary>
		/// <returns>0 indicates success, a non zero value indicates failure.</returns>
		public int CleanDatabase()
		{
			var conn = CreateOpenConnection();

			try
			{
				// cleaning the database is actually done by calling a stored procedure.
				var cmd = new SqlCommand("usp_clean_database", conn);
				cmd.ExecuteNonQuery();
			}
			catch (SqlException exception)
			{
				HandleSqlError(exception);
			}
			finally
			{
				CloseConnection(conn);
			}
			return 0;
		}

		/// <summary>
		/// Gets the details (data source and database name) of the current database.
		/// </summary>
		/// <param name="dataSource">Use this string to return a description of the data source (server / database).</param>
		/// <param name="name">Use this string to return the name of the currently selected database.</param>
		/// <returns>0 indicates success, a non zero value indicates failure.</returns>
		public int GetDatabaseDetails(out string dataSource, out string name)
		{
			var conn = CreateOpenConnection();
			dataSource = conn.DataSource + ", Database is " + conn.Database;
			name = "Microsoft SQL Server " + conn.ServerVersion;
			return 0;
		}

		/// <summary>
		/// Executes a scalar SQL command.
		/// </summary>
		/// <param name="sql">The SQL command to be executed.</param>
		/// <param name="parameters">An optional list of parameters to support parameterised queries.</param>
		/// <returns>The object return contains the results of the command.</returns>
		public object ExecuteScalar(string sql, IEnumerable<SqlParameter> parameters = null)
		{
			var conn = CreateOpenConnection();

			try
			{
				using (var cmd = new SqlCommand(sql, conn, _transaction))
				{

				cmd.CommandType = CommandType.Text;

				// Add any parameters
				if (parameters != null)
					foreach (SqlParameter param in parameters)
						cmd.Parameters.Add(param);

				return cmd.ExecuteScalar();
				}
			}
			catch (SqlException exception)
			{
				HandleSqlError(exception, sql);
				return null;
			}
			finally
			{
				CloseConnection(conn);
			}
		}

		/// <summary>
		/// Executes an Non-Query SQL command.
		/// </summary>
		/// <param name="sql">The SQL command to be executed.</param>
		/// <param name="parameters">An optional list of parameters to support parameterised queries.</param>
		/// <example>The example illustrates how to perform a parameterised insert.
		/// <code>
		///    string strSQL = "INSERT INTO table ( notes ) VALUES ( @notes )";
		///
		///    List&lt;SqlParameter> myParams = new List&lt;SqlParameter>
		///    {
		///        new SqlParameter("@notes", notes)
		///    };
		///
		///    var results = ExecuteNonQuery( strSQL, myParams );
		/// </code>
		/// <para> To avoid SQL injection attacks, always use parameters, such as in the example.</para>
		/// </example>
		/// <returns><c>true</c> if no error occurred, <c>false</c> otherwise</returns>
		public bool ExecuteNonQuery(string sql, IEnumerable<SqlParameter> parameters = null)
		{
			var success = false;
			var conn = CreateOpenConnection();

			_lastCommandExecuted = sql;

			try
			{
				var cmd = new SqlCommand(_lastCommandExecuted, conn, _transaction);

				// Add any parameters
				if (parameters != null)
					foreach (SqlParameter param in parameters)
					{
						if (param.Value == null)
							param.Value = DBNull.Value; // keep injection-safe while allowing NULL

						cmd.Parameters.Add(param);
					}

				cmd.ExecuteNonQuery();
				success = true;
			}
			catch (SqlException exception)
			{
				HandleSqlError(exception, sql);
			}
			finally
			{
				CloseConnection(conn);
			}
			return success;
		}

		/// <summary>
		/// Backup the current database.
		/// </summary>
		/// <param name="fileSpec">File specification of the destination file.</param>
		public void CreateBackup(string fileSpec)
		{
			_lastCommandExecuted = "BACKUP DATABASE " + QuoteIdentifier(_dbConnection.DatabaseName) + " TO DISK=@fileSpec";

			SqlConnection conn = CreateOpenConnection();

			var cmd = new SqlCommand(_lastCommandExecuted, conn, _transaction);
			cmd.Parameters.AddWithValue("@fileSpec", (object)fileSpec ?? string.Empty);

			cmd.ExecuteNonQuery();
		}

		/// <summary>
		/// Helper method to clamp input strings to the correct length.
		/// </summary>
		/// <param name="value">The string value to trim.</param>
		/// <param name="maxLength">The maximum permitted length for the resultant string.</param>
		/// <returns>The trimmed string.</returns>
		protected string PrepareSqlStringParameter(string value, int maxLength)
		{
			if (value == null)
				return null;
			if (value.Length > maxLength)
				return (value.Substring(0, maxLength));
			return value;
		}

		/// <summary>
		/// Asserts a read lock on the table, and reads back the database version from the version table / row.
		/// </summary>
		/// <param name="majorVersion">Returns the major version number.</param>
		/// <param name="minorVersion">Returns the minor version number.</param>
		public virtual void ReadDatabaseVersion(ref int majorVersion, ref int minorVersion)
		{
			var conn = CreateOpenConnection();
			var selectVersion = "SELECT major, minor FROM version";

			try
			{
				using (var cmd = new SqlCommand(selectVersion, conn))
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.SingleRow))
					{
						if (reader.Read())
						{
							majorVersion = reader.GetInt32(0);
							minorVersion = reader.GetInt32(1);
						}
					}
			}
			catch (SqlException exception)
			{
				HandleSqlError(exception);
			}
			finally
			{
				CloseConnection(conn);
			}
		}

		/// <summary>
		/// Performs the upgrade for different versions of the Database schema.
		/// </summary>
		/// <param name="baseFolder">The base folder where the database update structure is going to be used from.</param>
		/// <param name="fromVersion">From version string.</param>
		/// <param name="toVersion">To version string.</param>
		public string PerformUpgrade(string baseFolder, string fromVersion, string toVersion)
		{
			var filepath = Path.Combine(baseFolder, "update" + fromVersion + "to" + toVersion + "\\");

			var filename = filepath + "update" + fromVersion + "to" + toVersion + ".sql";
			var conn = CreateOpenConnection();

			try
			{
				ExecuteScript(filename, conn);

				var directory = new DirectoryInfo(filepath);

				var files = directory.GetFiles("usp*.sql");

				foreach (FileInfo fileInfo in files)
				{
					ExecuteScript(filepath + fileInfo.Name, conn);
				}
			}
			catch (SqlException exception)
			{
				return "An error occurred performing an upgrade from v" + fromVersion + " to " + toVersion + ".  The error was: " + exception.Message;
			}
			finally
			{
				CloseConnection(conn);
			}

			return string.Empty;
		}

		/// <summary>
		/// Sets up the table for enmumration of data.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <returns>The table details.</returns>
		protected DataTable TableItemEnumerate(string tableName, string ordering = "")
		{
			var results = new DataTable();
			var conn = CreateOpenConnection();

			try
			{
				_lastCommandExecuted = "SELECT * " + $"FROM [dbo].{QuoteIdentifier(tableName)}";

				if (!string.IsNullOrEmpty(ordering))
				{
					_lastCommandExecuted += " ORDER BY " + ordering;
				}

				var cmd = new SqlCommand(_lastCommandExecuted, conn, _transaction);
				var da = new SqlDataAdapter(cmd);

				da.Fill(results);
			}
			catch (SqlException exception)
			{
				HandleSqlError(exception);
			}
			finally
			{
				CloseConnection(conn);
			}

			return results;
		}

		/// <summary>
		/// Clears all the the data within the specified table.
		/// </summary>
		/// <param name="table">Name of the table to be cleaned.</param>
		public void TableClean(string table)
		{
			_lastCommandExecuted =
				"DECLARE @objectId int = OBJECT_ID(@tableName);\r\n" +
				"DECLARE @statement nvarchar(max);\r\n" +
				"IF @objectId IS NULL\r\n" +
				"\tRAISERROR('The table name is invalid.', 16, 1);\r\n" +
				"ELSE\r\n" +
				"BEGIN\r\n" +
				"\tSET @statement = N'DELETE FROM ' + QUOTENAME(OBJECT_SCHEMA_NAME(@objectId)) + N'.' + QUOTENAME(OBJECT_NAME(@objectId)) + N';';\r\n" +
				"\tEXEC sys.sp_executesql @statement;\r\n" +
				"END;";
			ExecuteNonQuery(_lastCommandExecuted, new List<SqlParameter>() {
				new SqlParameter("@tableName", SqlDbType.NVarChar, 776) { Value = table ?? string.Empty }
			});
		}

		/// <summary>
		/// Encloses a table or column name in square brackets, doubling any closing bracket it contains.
		/// </summary>
		/// <param name="name">The name to enclose.</param>
		/// <returns>The bracketed name.</returns>
		private static string QuoteIdentifier(string name)
		{
			return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
		}


		/// <summary>
		/// Sets up the table for enmumration of data that meets the selection criteria.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <param name="selectColumn">Identifies the column that holds the data to be compared with the value.</param>
		/// <param name="selectValue">The selection value.</param>
		/// <returns>The matching table data as requested.</returns>
		protected DataTable TableItemSelectiveEnumerate(string tableName, string selectColumnName, int selectColumnId, string ordering)
		{
			var results = new DataTable();
			var conn = CreateOpenConnection();

			try
			{
				_lastCommandExecuted = "SELECT * " +
				                      $"FROM [dbo].{QuoteIdentifier(tableName)} " +
				                      $"WHERE {QuoteIdentifier(selectColumnName)} = {selectColumnId}";

				if (!string.IsNullOrEmpty(ordering))
				{
					_lastCommandExecuted += " ORDER BY " + ordering;
				}

				var cmd = new SqlCommand(_lastCommandExecuted, conn, _transaction);
				var da = new SqlDataAdapter(cmd);

				da.Fill(results);
			}
			catch (SqlException exception)
			{
				HandleSqlError(exception);
			}
			finally
			{
				CloseConnection(conn);
			}

			return results;
		}

		/// <summary>
		/// Deletes a single item from a table based in its unique id.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <param name="itemId">The unique id of the item to be deleted.</param>
		protected void TableItemDelete(string tableName, int itemId)
		{
			if (itemId != 0)
			{
				string cmd = string.Format("DELETE FROM [dbo].{0} WHERE {1} = {2}", QuoteIdentifier(tableName),
							QuoteIdentifier(_dbConnection.PrefixIdWithTable ? tableName + "_id" : "id"), itemId);
				ExecuteNonQuery(cmd,NoParams);
			}
		}


		/// <summary>
		/// Gets the details for a single item based on its unique id.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <param name="itemId">The unique id of the item to have its details returned.</param>
		/// <returns>DataTable.</returns>
		protected DataTable TableItemGetDetails(string tableName, int itemId)
		{
			string cmd = $"SELECT * " +
						 $"FROM  {QuoteIdentifier(tableName)} " +
						 $"WHERE {QuoteIdentifier(tableName + "_id")} = {itemId}";
			return PopulateTable(cmd, NoParams);

		}

		/// <summary>
		/// Gets the details for a single item based on its unique id.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <param name="itemId">The unique id of the item to have its details returned.</param>
		/// <returns><see cref="DataTable"/>.</returns>
		protected DataTable TableItemGetDetailsNew(string tableName, int itemId)
		{
			string cmd = "SELECT * " +
						 "FROM  [dbo]." + QuoteIdentifier(tableName) + " " +
						 "WHERE id = @itemId";
			return PopulateTable(cmd, new List<SqlParameter>() {
				new SqlParameter("@itemId", itemId)
			});

		}

		/// <summary>
		/// Gets details of all matching items.
		/// </summary>
		/// <param name="tablename">The table to searched.</param>
		/// <param name="columnname">The column to be matched.</param>
		/// <param name="value">The value to be matched.</param>
		/// <returns><see cref="DataTable"/>.</returns>
		public DataTable TableItemGetDetails(string tablename, string columnname, string value)
		{
			string cmd = "SELECT * " +
						 "FROM [dbo]." + QuoteIdentifier(tablename) + " " +
						 "WHERE " + QuoteIdentifier(columnname) + " = @value";
			return PopulateTable(cmd, new List<SqlParameter>() {
				new SqlParameter("@value", value)
			});
		}

		/// <summary>
		/// Gets the details for a single item based on the value of a specific column.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <param name="columnName">The column to be selected on.</param>
		/// <param name="value">The value to be matched.</param>
		/// <returns>DataTable.</returns>
		protected DataTable TableItemGetDetailsByColumn(string tableName, string columnName, string matchvalue)
		{
			string cmd = "SELECT * " +
						 "FROM  [dbo]." + QuoteIdentifier(tableName) + " " +
						 $"WHERE {QuoteIdentifier(columnName)} = @matchvalue";
			return PopulateTable(cmd, new List<SqlParameter>() {
				new SqlParameter("@matchvalue", matchvalue)
			});
		}

		/// <summary>
		/// Gets the details for a single item based on the value of a specific column.
		/// </summary>
		/// <param name="tableName">Name of the table.</param>
		/// <param name="columnName">The column to be selected on.</param>
		/// <param name="value">The value to be matched.</param>
		/// <returns>DataTable.</returns>
		protected DataTable TableItemGetDetailsByColumn(string tableName, string columnName, int matchvalue)
		{
			string cmd = "SELECT * " +
						 "FROM  [dbo]." + QuoteIdentifier(tableName) + " " +
						 $"WHERE {QuoteIdentifier(columnName)} = @matchvalue";
			return PopulateTable(cmd, new List<SqlParameter>() {
				new SqlParameter("@matchvalue", matchvalue)
			});
		}

		/// <summary>
		/// Helper function to convert the results of an SQL command to a standard dataset.
		/// </summary>
		/// <param name="sql"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		protected DataTable PopulateTable(string sql, IEnumerable<SqlParameter> parameters = null, bool throwErrors = false, int commandTimeoutSeconds = 30)
		{
			var results = new DataTable();
			var conn = CreateOpenConnection();

			try
			{
				using (SqlCommand cmd = new SqlCommand(sql, conn, _transaction))
				{
					cmd.CommandType = CommandType.Text;
					cmd.CommandTimeout = commandTimeoutSeconds;

					// Add any parameters if supplied
					if (parameters != null)
					{
						foreach (SqlParameter param in parameters)
						{
							cmd.Parameters.Add(param);
						}
					}

					using (SqlDataAdapter da = new SqlDataAdapter(cmd))
						da.Fill(results);
				}
			}
			catch (SqlException exception)
			{
				// 5.9
				if (throwErrors)
					throw;

				HandleSqlError(exception, sql);
			}
			finally
			{
				CloseConnection(conn);
			}

			return results;
		}


		/// <summary>
		/// Reads the specified table.
		/// </summary>
		/// <param name="tableName">The name of the table.</param>
		public DataTable ReadTable(string tableName)
		{
			string sql = "DECLARE @objectId int = OBJECT_ID(@tableName);\r\n" +
						 "DECLARE @statement nvarchar(max);\r\n" +
						 "IF @objectId IS NULL\r\n" +
						 "\tRAISERROR('The table name is invalid.', 16, 1);\r\n" +
						 "ELSE\r\n" +
						 "BEGIN\r\n" +
						 "\tSET @statement = N'SELECT * FROM ' + QUOTENAME(OBJECT_SCHEMA_NAME(@objectId)) + N'.' + QUOTENAME(OBJECT_NAME(@objectId));\r\n" +
						 "\tEXEC sys.sp_executesql @statement;\r\n" +
						 "END;";

			return PopulateTable(sql, new List<SqlParameter>() {
				new SqlParameter("@tableName", SqlDbType.NVarChar, 776) { Value = tableName ?? string.Empty }
			});
		}

		/// <summary>
		/// Gets the unique number associated with the last record inserted.
		/// </summary>
		/// <param name="connection">The current SQL Connection.</param>
		/// <returns>The last inserted unique id.</returns>
		/// <remarks>Object browser in EM-Studio identifies the column as an INT
		/// but might just be a float of some sort, we need an int.</remarks>
		public int LastInsertedId(SqlConnection connection)
		{
			using (var cmd = new SqlCommand("SELECT @@IDENTITY", connection, _transaction))
			{
				var result = cmd.ExecuteScalar();
				return Convert.ToInt32(result);
			}
		}

		private static readonly string[] dangerousCommands =
		{
			"insert", "update", "delete", "drop", "alter", "create",
			"truncate", "exec", "merge", "call", "grant", "revoke", "commit", "rollback"
		};

		private static readonly string[] sensitiveFieldPatterns =
		{
			"_password", "_salt", "_encrupted"
		};

		// Public static transaction variables
		protected static SqlTransaction _transaction = null;                    // Set when DatabaseBeginTransaction is called and cleared when DatabaseCommitTransaction is called.
		protected static SqlConnection _transactionConnection = null;           // v4.9.4.1

		// Added in version 4.9.4.2
		// State
		private static readonly object _txLock = new object();
		private static bool _stateHandlerAttached = false;

	}
}
