using System.Data.SqlClient;

namespace CALDARIO.DataAccess
{
	/// <summary>
	/// The one database (or Web API) connection shared by every data access object of the process.
	/// </summary>
	public class CALDARIODataConnection
	{
		private static CALDARIODataConnection _instance;
		private string _connectionString;

		/// <summary>
		/// Gets the connection shared by the whole process.
		/// </summary>
		public static CALDARIODataConnection Instance
		{
			get { return _instance ?? (_instance = new CALDARIODataConnection()); }
		}

		public bool WinFormsMode { get; set; }
		public bool PrefixIdWithTable { get; set; }
		public string ServerName { get; set; }
		public string DatabaseName { get; set; }
		public bool AzureMode { get; set; }
		public bool UseTrustedConnection { get; set; }
		public string ServerUserName { get; set; }
		public string ServerPassword { get; set; }
		public string WebApiUrl { get; set; }
		public string WebApiCredentials { get; set; }

		/// <summary>
		/// Gets whether data goes through the Web API rather than straight to SQL Server.
		/// </summary>
		public bool IsUsingWebAPI
		{
			get { return !string.IsNullOrEmpty(WebApiUrl); }
		}

		/// <summary>
		/// Gets or sets the connection string; unless one is set, it is built from the server, database and credentials.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				// a set string keeps what was added to it (Pooling=false), and the database named since still applies
				if (!string.IsNullOrEmpty(_connectionString))
					return string.IsNullOrEmpty(DatabaseName) ? _connectionString : new SqlConnectionStringBuilder(_connectionString) { InitialCatalog = DatabaseName }.ConnectionString;
				var builder = new SqlConnectionStringBuilder { DataSource = ServerName ?? "" };
				if (!string.IsNullOrEmpty(DatabaseName)) builder.InitialCatalog = DatabaseName;
				builder.IntegratedSecurity = UseTrustedConnection;
				if (!UseTrustedConnection)
				{
					builder.UserID = ServerUserName ?? "";
					builder.Password = ServerPassword ?? "";
				}
				if (AzureMode)
				{
					builder.MultipleActiveResultSets = false;
					builder.Encrypt = true;
					builder.TrustServerCertificate = false;
					builder.ConnectTimeout = 30;
				}
				return builder.ConnectionString;
			}
			set { _connectionString = value; }
		}

		/// <summary>
		/// Points the connection at another server and database; the connection string is built anew from them.
		/// </summary>
		public void ResetConnection(string server, string database, bool azure, bool trusted, string user, string password, string webApiUrl = "", string webApiHostingKey = "")
		{
			ServerName = server;
			DatabaseName = database;
			AzureMode = azure;
			UseTrustedConnection = trusted;
			ServerUserName = user;
			ServerPassword = password;
			WebApiUrl = webApiUrl;
			WebApiCredentials = webApiHostingKey;
			_connectionString = null;
		}
	}
}
