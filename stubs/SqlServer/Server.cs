// Stand-in for SQL Server: the listener, started as `SqlServerStandIn --port 14330 --data <folder or file>`;
// each database is one SQLite file in the data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
	public sealed class Server
	{
		readonly string _folder;
		readonly string _file;     // a single database file named on the command line, if any
		readonly Dictionary<string, ProcedureStatementBody> _procedures = new Dictionary<string, ProcedureStatementBody>();
		TcpListener _listener;

		public Server(string data)
		{
			if (File.Exists(data) || Path.HasExtension(data) && !Directory.Exists(data))
			{
				_file = Path.GetFullPath(data);
				_folder = Path.GetDirectoryName(_file);
			}
			else _folder = Path.GetFullPath(data);
			Directory.CreateDirectory(_folder);
		}

		public static int Main(string[] args)
		{
			int port = 14330;
			string data = "data";
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--port") port = int.Parse(args[++i], CultureInfo.InvariantCulture);
				else if (args[i] == "--data") data = args[++i];
			}
			var server = new Server(data);
			server.Start(port);
			Console.WriteLine("SqlServerStandIn listening on 127.0.0.1:" + server.Port + ", data in " + server._folder);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		public string DataFolder { get { return _folder; } }

		public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

		/// <summary>Starts listening on 127.0.0.1 (port 0 picks a free one) and serves each client on its own thread.</summary>
		public void Start(int port)
		{
			_listener = new TcpListener(IPAddress.Loopback, port);
			_listener.Start();
			var accept = new Thread(() =>
			{
				while (true)
				{
					TcpClient client;
					try { client = _listener.AcceptTcpClient(); }
					catch (Exception) { return; }
					client.NoDelay = true;
					new Thread(() => new TdsSession(client, this).Run()) { IsBackground = true }.Start();
				}
			}) { IsBackground = true };
			accept.Start();
		}

		public void Stop()
		{
			_listener.Stop();
		}

		// ---- database files ----

		public string PathFor(string name)
		{
			if (_file != null && string.Equals(Path.GetFileNameWithoutExtension(_file), name, StringComparison.OrdinalIgnoreCase)) return _file;
			// Characters not allowed in file names become underscores, so two database names that
			// differ only there share one file here, while SQL Server keeps them apart.
			foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
			return Path.Combine(_folder, name + ".sqlite");
		}

		public string NameFor(string path, string requested)
		{
			return path == _file ? Path.GetFileNameWithoutExtension(_file) : requested;
		}

		List<string> DatabaseNames()
		{
			var names = Directory.GetFiles(_folder, "*.sqlite").Select(Path.GetFileNameWithoutExtension).ToList();
			if (_file != null && File.Exists(_file)) names.Add(Path.GetFileNameWithoutExtension(_file));
			if (!names.Contains("master", StringComparer.OrdinalIgnoreCase)) names.Insert(0, "master");
			return names.OrderBy(n => n.Equals("master", StringComparison.OrdinalIgnoreCase) ? "" : n, StringComparer.OrdinalIgnoreCase).ToList();
		}

		public object DatabaseId(string name)
		{
			if (name.Equals("master", StringComparison.OrdinalIgnoreCase)) return 1L;
			if (!File.Exists(PathFor(name))) return null;
			// The id is the position in the sorted list of database files, so ids shift when a
			// database is created or dropped, where SQL Server keeps each database's id.
			int i = DatabaseNames().FindIndex(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
			return i < 0 ? null : (object)(long)(i + 1);
		}

		readonly Dictionary<string, int> _generations = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Counts the drops of a database file, so that sessions still on a dropped file open the new one.</summary>
		public int Generation(string path)
		{
			lock (_generations)
			{
				int g;
				return _generations.TryGetValue(path, out g) ? g : 0;
			}
		}

		public void Drop(string name)
		{
			// Files are deleted even while other sessions use them, and those sessions reopen the
			// new file, where SQL Server refuses to drop a database that is in use.
			SqliteConnection.ClearAllPools();
			string path = PathFor(name);
			lock (_generations) _generations[path] = Generation(path) + 1;
			foreach (var p in new[] { path, path + "-wal", path + "-shm" })
				if (File.Exists(p)) File.Delete(p);
		}

		/// <summary>Opens (creating when missing) a database file, with the stand-in's functions and catalog table.</summary>
		public SqliteConnection Open(string path, Session session)
		{
			var conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 60 }.ToString());
			conn.Open();
			// "name" is always a name, as in SQL Server: SQLite would take an unknown one for a string
			int unused;
			SQLitePCL.raw.sqlite3_db_config(conn.Handle, SQLitePCL.raw.SQLITE_DBCONFIG_DQS_DML, 0, out unused);
			SQLitePCL.raw.sqlite3_db_config(conn.Handle, SQLitePCL.raw.SQLITE_DBCONFIG_DQS_DDL, 0, out unused);
			using (var cmd = conn.CreateCommand())
			{
				cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL; PRAGMA busy_timeout=30000;" +
					"CREATE TABLE IF NOT EXISTS __objects (object_id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL COLLATE NOCASE, type TEXT NOT NULL, definition TEXT, create_date TEXT);" +
					"CREATE INDEX IF NOT EXISTS __objects_name ON __objects (name);";
				cmd.ExecuteNonQuery();
			}
			if (session != null) Functions.Register(conn, session);
			return conn;
		}

		public ProcedureStatementBody ParsedProcedure(string text, Session session)
		{
			lock (_procedures)
			{
				ProcedureStatementBody body;
				if (!_procedures.TryGetValue(text, out body))
				{
					var st = session.Parse(text).Batches[0].Statements[0];
					body = (ProcedureStatementBody)st;
					_procedures[text] = body;
				}
				return body;
			}
		}

		// ---- sys.* and INFORMATION_SCHEMA.* as temporary views or tables of the session's connection ----

		static readonly Dictionary<string, string> Views = new Dictionary<string, string>
		{
			{ "sys_objects", "SELECT name, object_id, NULL AS principal_id, 1 AS schema_id, 0 AS parent_object_id, type, CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'P' THEN 'SQL_STORED_PROCEDURE' ELSE 'OTHER' END AS type_desc, create_date, create_date AS modify_date, 0 AS is_ms_shipped FROM main.__objects" },
			{ "sys_tables", "SELECT name, object_id, 1 AS schema_id, type, 'USER_TABLE' AS type_desc, create_date, create_date AS modify_date, 0 AS is_ms_shipped FROM main.__objects WHERE type = 'U'" },
			{ "sys_indexes", "SELECT o.object_id, substr(m.name, length(m.tbl_name) + 2) AS name, 2 AS type, 'NONCLUSTERED' AS type_desc, CASE WHEN m.sql LIKE 'CREATE UNIQUE%' THEN 1 ELSE 0 END AS is_unique, 0 AS is_primary_key FROM main.sqlite_master m JOIN main.__objects o ON o.name = m.tbl_name AND o.type = 'U' WHERE m.type = 'index' AND m.name LIKE m.tbl_name || '.%'" },
			// foreign keys are not kept (the stand-in checks none), so none is listed
			{ "sys_foreign_keys", "SELECT name, object_id, 0 AS parent_object_id, 0 AS referenced_object_id, 'F' AS type FROM main.__objects WHERE 0" },
			{ "spt_values", "WITH RECURSIVE n(number) AS (SELECT 0 UNION ALL SELECT number + 1 FROM n WHERE number < 2047) SELECT NULL AS name, number, 'P' AS type, NULL AS low, NULL AS high, 0 AS status FROM n" },
			{ "information_schema_tables", "SELECT t_dbname() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE FROM main.__objects WHERE type = 'U'" },
			{ "information_schema_columns", "SELECT t_dbname() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, o.name AS TABLE_NAME, c.name AS COLUMN_NAME, c.cid + 1 AS ORDINAL_POSITION, c.dflt_value AS COLUMN_DEFAULT, CASE WHEN c.\"notnull\" = 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, t_typename(c.type) AS DATA_TYPE, t_typelength(c.type) AS CHARACTER_MAXIMUM_LENGTH FROM main.__objects o, pragma_table_info(o.name) c WHERE o.type = 'U'" },
		};

		public void RefreshSystemView(Session session, string view)
		{
			string sql;
			if (Views.TryGetValue(view, out sql))
			{
				if (session.Scalar("SELECT 1 FROM temp.sqlite_master WHERE name = '" + view + "'", null) == null)
					session.Exec("CREATE TEMP VIEW " + Translator.Quote(view) + " AS " + sql, null);
				return;
			}
			if (view == "sys_databases" || view == "sys_master_files")
			{
				session.Exec("DROP TABLE IF EXISTS temp." + Translator.Quote(view), null);
				var names = DatabaseNames();
				if (view == "sys_master_files")
				{
					session.Exec("CREATE TEMP TABLE " + Translator.Quote(view) + " (database_id int, file_id int, name nvarchar_128, physical_name nvarchar_260, type int, type_desc nvarchar_60, state_desc nvarchar_60)", null);
					for (int i = 0; i < names.Count; i++)
					{
						// The .mdf and .ldf paths name no real files because the data lives in the
						// .sqlite file, unlike SQL Server, whose physical_name points to the
						// database's files.
						session.Exec("INSERT INTO temp." + Translator.Quote(view) + " VALUES (" + (i + 1) + ", 1, " + Translator.Literal(names[i]) + ", " + Translator.Literal(Path.Combine(_folder, names[i] + ".mdf")) + ", 0, 'ROWS', 'ONLINE')", null);
						session.Exec("INSERT INTO temp." + Translator.Quote(view) + " VALUES (" + (i + 1) + ", 2, " + Translator.Literal(names[i] + "_log") + ", " + Translator.Literal(Path.Combine(_folder, names[i] + "_log.ldf")) + ", 1, 'LOG', 'ONLINE')", null);
					}
				}
				else
				{
					session.Exec("CREATE TEMP TABLE " + Translator.Quote(view) + " (name nvarchar_128, database_id int, dbid int, state int, state_desc nvarchar_60, filename nvarchar_260, compatibility_level int, collation_name nvarchar_128)", null);
					for (int i = 0; i < names.Count; i++)
						session.Exec("INSERT INTO temp." + Translator.Quote(view) + " VALUES (" + Translator.Literal(names[i]) + ", " + (i + 1) + ", " + (i + 1) + ", 0, 'ONLINE', " + Translator.Literal(PathFor(names[i])) + ", 130, 'SQL_Latin1_General_CP1_CI_AS')", null);
				}
				return;
			}
			throw new TsqlException(208, "Invalid object name '" + view.Replace('_', '.') + "' (not kept by the stand-in).");
		}
	}
}
