using System;
using System.IO;
using System.Linq;
using CALDARIO.DataAccess;

namespace LifeCheck.TestSupport
{
	/// <summary>
	/// A SQL Server stand-in started in the test process on the given port (0: a free one), holding a new LifeCheck database
	/// made by the program's own database scripts.
	/// </summary>
	public sealed class TestDatabase
	{
		public const string Server = "127.0.0.1";
		public const string Name = "LifeCheck";
		public const string User = "sa";
		public const string Password = "LifeCheck1!";

		public TestDatabase(int port)
		{
			DataFolder = Path.Combine(Path.GetTempPath(), "lifecheck-tests-" + port + "-" + Guid.NewGuid().ToString("N"));
			var server = new SqlServerStandIn.Server(DataFolder);
			server.Start(port);
			Port = server.Port;
			// The stand-in makes the database on the first connection to it.

			string scripts = Path.Combine(RepositoryFolder, "LifeCheck", "Database Scripts");
			using (var connection = DataAccessBase.CreateOpenConnectionFromString(ConnectionString(Name)))
			{
				foreach (var script in new[] { "CreateStoredProcedures.sql", "CreateTables.sql", "CreateIndexes.sql", "AddInitialData.sql" })
					DataAccessBase.ExecuteScript(Path.Combine(scripts, script), connection);
			}
		}

		public int Port { get; }
		public string DataFolder { get; }
		public string ServerName => Server + "," + Port;

		public string ConnectionString(string database)
		{
			return string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}", ServerName, database, User, Password);
		}

		public static string RepositoryFolder
		{
			get
			{
				var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
				while (folder != null && !folder.GetFiles("LifeCheck.slnx").Any())
					folder = folder.Parent;
				return folder?.FullName;
			}
		}
	}
}
