/*
 * SessionHistory pairs a component list with its component history list. WebDataAccess sets up the
 * database connection used by LifeCheckDataAccess outside WinForms mode, either from the
 * application settings or from explicit server, database and credential arguments.
 */
using CALDARIO.Common;

namespace CALDARIO.LifeCheck {
	public class SessionHistory {
		public ComponentList Components { get; set; }
		public ComponentHistoryList History { get; set; }

		public SessionHistory(ComponentList components, ComponentHistoryList history) {
			this.Components = components;
			this.History = history;
		}
	}

    public class WebDataAccess
    {
        public static void ResetConnection()
        {
            // A trusted connection is chosen only when the setting is exactly "1". In that case
            // the user and password settings are not read, and empty strings are passed instead.
            bool useTrusted = System.Configuration.ConfigurationManager.AppSettings["DatabaseTrustedConnection"] == "1";
            ResetConnection(
               System.Configuration.ConfigurationManager.AppSettings["DatabaseServer"],
               System.Configuration.ConfigurationManager.AppSettings["DatabaseName"],
               useTrusted,
               (useTrusted ? "" : System.Configuration.ConfigurationManager.AppSettings["DatabaseUser"]),
               (useTrusted ? "" : System.Configuration.ConfigurationManager.AppSettings["DatabasePassword"]));
        }

        public static void ResetConnection(string server, string db, bool trusted, string user, string password)
        {
            // WinFormsMode is cleared before ResetConnection, and PrefixIdWithTable is switched on
            // only after the connection has been reset.
            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            dataAccess.DatabaseConnection.WinFormsMode = false;
            dataAccess.ResetConnection(
                server, db, false, trusted, user, password, "", "");
			dataAccess.DatabaseConnection.PrefixIdWithTable = true;
        }
    }
}
