using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Go Racing: copies the factory database to a RACE server and marks the copy as the race
    /// database, then LifeCheck restarts connected to it. The factory connection is kept to return
    /// to.
    /// </summary>
    public class FormGoRacingWizard : DatabaseConnectionDialog
    {
        public FormGoRacingWizard()
        {
            Text = "Go Racing - RACE Database Server";
            tbDatabase.Text = Settings.Default.DatabaseName;
        }

        protected override bool Save()
        {
            if (!FieldsComplete())
                return false;
            if (MessageBox.Show(this, "The LifeCheck database will be copied to " + tbDatabase.Text + " on " + tbServer.Text + ", replacing any database of that name. Continue?",
                    Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return false;

            LifeCheckDatabase raceDB = new LifeCheckDatabase(tbServer.Text.Trim(), cbTrusted.Checked, tbUser.Text, tbPassword.Text, "");
            DatabaseDataAccess dataAccess = new DatabaseDataAccess();
            using (new WaitCursor())
            {
                if (!dataAccess.CopyDatabase(raceDB, tbDatabase.Text.Trim(), false) || !dataAccess.MarkRaceActive(raceDB, true))
                    return Fail("The database could not be copied to the RACE server. You are still connected to the FACTORY database.");
            }

            Settings.Default.FactoryDatabaseServer = Settings.Default.DatabaseServer;
            Settings.Default.FactoryDatabaseName = Settings.Default.DatabaseName;
            Settings.Default.FactoryDatabaseAzure = Settings.Default.DatabaseAzure;
            Settings.Default.FactoryDatabaseTrustedConnection = Settings.Default.DatabaseTrustedConnection;
            Settings.Default.FactoryDatabaseUser = Settings.Default.DatabaseUser;
            Settings.Default.FactoryDatabasePassword = Settings.Default.DatabasePassword;
            Settings.Default.DatabaseServer = tbServer.Text.Trim();
            Settings.Default.DatabaseName = tbDatabase.Text.Trim();
            Settings.Default.DatabaseAzure = Settings.Default.RaceDatabaseAzure = cbAzure.Checked;
            Settings.Default.DatabaseTrustedConnection = cbTrusted.Checked;
            Settings.Default.DatabaseUser = tbUser.Text;
            Settings.Default.DatabasePassword = tbPassword.Text;
            Settings.Default.Save();

            MessageBox.Show(this, "LifeCheck will now restart and connect to the RACE database server.", Text);
            Application.Restart();
            return true;
        }
    }
}
