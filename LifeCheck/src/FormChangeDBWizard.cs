/*
 * Moves the application to another database: the dialog is filled from the saved connection
 * settings, and Save points the shared CALDARIODataConnection at the typed details and tests it. A
 * failed test puts the previous details back; a working one is saved to settings and the
 * application restarts on it.
 */
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Points LifeCheck at another database. The new connection is tested first; once it works it
    /// is saved and LifeCheck restarts on it.
    /// </summary>
    public class FormChangeDBWizard : DatabaseConnectionDialog
    {
        public FormChangeDBWizard()
        {
            Text = "Change Database";
            tbServer.Text = Settings.Default.DatabaseServer;
            tbDatabase.Text = Settings.Default.DatabaseName;
            cbAzure.Checked = Settings.Default.DatabaseAzure;
            cbTrusted.Checked = Settings.Default.DatabaseTrustedConnection;
            tbUser.Text = Settings.Default.DatabaseUser;
            tbPassword.Text = Settings.Default.DatabasePassword;
        }

        protected override bool Save()
        {
            // When FieldsComplete fails, Save returns false before the connection is touched.
            if (!FieldsComplete())
                return false;
            CALDARIODataConnection connection = CALDARIODataConnection.Instance;
            // The live connection's details are kept so a failed test can put them back, leaving
            // the running session on its old database.
            string server = connection.ServerName, database = connection.DatabaseName, user = connection.ServerUserName, password = connection.ServerPassword;
            bool azure = connection.AzureMode, trusted = connection.UseTrustedConnection;

            connection.ResetConnection(tbServer.Text.Trim(), tbDatabase.Text.Trim(), cbAzure.Checked, cbTrusted.Checked, tbUser.Text, tbPassword.Text);
            int result;
            using (new WaitCursor())
                result = new LifeCheckDataAccess().ValidateDatabaseConnection();
            if (result != 0)
            {
                connection.ResetConnection(server, database, azure, trusted, user, password);
                return Fail("Unable to connect to the database " + tbDatabase.Text + " on " + tbServer.Text + ".");
            }

            // Server and database names are saved trimmed, as they were tested; user and password
            // are saved as typed.
            Settings.Default.DatabaseServer = tbServer.Text.Trim();
            Settings.Default.DatabaseName = tbDatabase.Text.Trim();
            Settings.Default.DatabaseAzure = cbAzure.Checked;
            Settings.Default.DatabaseTrustedConnection = cbTrusted.Checked;
            Settings.Default.DatabaseUser = tbUser.Text;
            Settings.Default.DatabasePassword = tbPassword.Text;
            Settings.Default.Save();
            MessageBox.Show(this, "LifeCheck will now restart and connect to the new database.", Text);
            // Application.Restart closes this instance and starts a new one, which reads the
            // settings just saved.
            Application.Restart();
            return true;
        }
    }
}
