/*
 * Holds SQL Server connection settings and turns them into a connection string with
 * SqlConnectionStringBuilder. The properties can be changed after construction, and
 * ConnectionString reads them fresh on every call.
 */
using System.Data.SqlClient;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	///		Comman database setup variables
	/// </summary>
	public class LifeCheckDatabase
	{
		public string DatabaseServer { get; set; }
		public bool TrustedConnection { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }

		public string DatabaseName { get; set; }

		public LifeCheckDatabase(string server, bool trustedconnection, string username, string password, string databasename)
		{
			DatabaseServer = server; 
			TrustedConnection = trustedconnection;
			Username = username;
			Password = password;
			DatabaseName = databasename;
		}

		public string ConnectionString()
		{
			var builder = new SqlConnectionStringBuilder {DataSource = DatabaseServer};
			// A null or empty name leaves Initial Catalog out of the string.
			if (!string.IsNullOrEmpty(DatabaseName)) builder.InitialCatalog = DatabaseName;
			// Trusted mode uses integrated security and ignores Username and Password.
			if (TrustedConnection)
			{
				builder.IntegratedSecurity = true;
			}
			else
			{
				builder.IntegratedSecurity = false;
				builder.UserID = Username;
				builder.Password = Password;
			}
			var connString = builder.ConnectionString;
			// The Azure flag is read from the shared data connection instance on each call. Its
			// extra settings are appended as raw text after the builder's output.
			if (CALDARIODataConnection.Instance.AzureMode) connString += ";MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";
			return connString;
		}
	}
}
