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
		/// Gets or sets the connection string. It always follows the server, database and credentials; other options
		/// set or appended to it (e.g. Pooling) are kept.
		/// </summary>
		public string ConnectionString
		{
			get
			{
				var builder = new SqlConnectionStringBuilder(_connectionString ?? "") { DataSource = ServerName ?? "" };
				if (!string.IsNullOrEmpty(DatabaseName)) builder.InitialCatalog = DatabaseName;
				else builder.Remove("Initial Catalog");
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
			set
			{
				var builder = new SqlConnectionStringBuilder(value ?? "");
				ServerName = builder.DataSource;
				DatabaseName = builder.InitialCatalog;
				UseTrustedConnection = builder.IntegratedSecurity;
				ServerUserName = builder.UserID;
				ServerPassword = builder.Password;
				_connectionString = builder.ConnectionString;
			}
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
