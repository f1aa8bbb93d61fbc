using System.Configuration;
using CALDARIO.LifeCheck.DataAccess;

namespace CALDARIO.LifeCheck.Web {
    public class WebDataAccess {
        #region public static methods
        /// <summary>
		/// Resets the database connection STATIC ACCESS. Specify dtatabase by App.Config key:DatabaseName
		/// </summary>
		public static void ResetConnection() {
            // Only the exact value "1" selects a trusted login; a missing key or any other value
            // means user login.
            var trusted = (ConfigurationManager.AppSettings["DatabaseTrustedConnection"] == "1");
            // For a trusted login the stored user and password are not read; empty strings are
            // passed instead.
            ResetConnection(ConfigurationManager.AppSettings["DatabaseServer"],
                            ConfigurationManager.AppSettings["DatabaseName"],
                            trusted,
                            trusted ? "" : ConfigurationManager.AppSettings["DatabaseUser"],
                            trusted ? "" : ConfigurationManager.AppSettings["DatabasePassword"]
                            );
        }

        /// <summary>
		/// Resets connection STATIC VERSION
		/// </summary>
		/// <param name="server"></param>
		/// <param name="db"></param>
		/// <param name="trusted"></param>
		/// <param name="user"></param>
		/// <param name="password"></param>
		public static void ResetConnection(string server, string db, bool trusted, string user, string password) {
            var lCDP = new LifeCheckDataProvider();

            lCDP.DatabaseConnection.WinFormsMode = false;
            lCDP.ResetConnection(server, db, false, trusted, user, password, "", "");
            // Ids get table-name prefixes, as with WebApiConnection.
            lCDP.DatabaseConnection.PrefixIdWithTable = true;
        }
        #endregion public static methods
    }
}
