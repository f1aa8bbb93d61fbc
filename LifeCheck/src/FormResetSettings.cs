using System.Windows.Forms;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Resets this user's saved settings (column layouts, window sizes, filters) to their
    /// defaults; the database connection is kept.
    /// </summary>
    public class FormResetSettings : EditDialog
    {
        public FormResetSettings()
        {
            Text = "Reset Settings";
            AddField(null, new Label { Text = "Reset all of your LifeCheck settings (column layouts, window sizes and filters) to their defaults? " +
                "The database connection is kept. LifeCheck must be restarted afterwards." }, 60);
        }

        protected override bool Save()
        {
            string server = Settings.Default.DatabaseServer, name = Settings.Default.DatabaseName, user = Settings.Default.DatabaseUser,
                password = Settings.Default.DatabasePassword, webApiUrl = Settings.Default.WebApiUrl, hostingKey = Settings.Default.WebApiHostingKey;
            bool azure = Settings.Default.DatabaseAzure, trusted = Settings.Default.DatabaseTrustedConnection;
            Settings.Default.Reset();
            Settings.Default.DatabaseServer = server;
            Settings.Default.DatabaseName = name;
            Settings.Default.DatabaseAzure = azure;
            Settings.Default.DatabaseTrustedConnection = trusted;
            Settings.Default.DatabaseUser = user;
            Settings.Default.DatabasePassword = password;
            Settings.Default.WebApiUrl = webApiUrl;
            Settings.Default.WebApiHostingKey = hostingKey;
            Settings.Default.LifeCheckInitialised = true;
            Settings.Default.UpdateRequired = false;
            Settings.Default.Save();
            return true;
        }
    }
}
