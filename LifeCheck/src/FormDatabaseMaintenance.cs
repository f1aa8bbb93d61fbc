/*
 * Shows which database and server the app is connected to, and offers the tools for maintaining
 * that database. Load fills in the connection labels and sets which buttons are enabled. Each
 * button handler then either opens a modal dialog or calls LifeCheckDataAccess directly. Load and
 * the maintenance toggle share one stored setting, MaintenanceMode, held as "Y" or "N". Backup is
 * switched off when the shared connection is in Azure mode.
 */
using System;
using System.Windows.Forms;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Forms.Admin;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    public partial class FormDatabaseMaintenance : CALDARIO.Common.ShadedForm
    {
        public FormDatabaseMaintenance()
        {
            InitializeComponent();
        }

        private void FormDatabaseMaintenance_Load(object sender, EventArgs e)
        {
            // With no settings instance or no logged-in department, the toggle stays disabled. Its
            // text reflects the stored value: only "Y" shows the exit caption, and a missing value
            // defaults to "N".
            if (GlobalSettings.Instance != null && GlobalSettings.Instance.LoggedInDepartment != null)
            {
                bnMaintenance.Enabled = GlobalSettings.Instance.LoggedInUser.IsAdministrator;
                bnMaintenance.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.MaintenanceMode, "N") == "Y" ? "Exit Maintenance Mode" : "Maintenance Mode";
            }
            else
            {
                bnMaintenance.Enabled = false;
            }

            string server, database;
            // Server and database names come back through out parameters and are used only for the
            // two labels.
            new LifeCheckDataAccess().GetDatabaseDetails(out server, out database);
            labelDatabaseConfiguration.Text = "You are currently connected to : " + database;
            labelDatabaseDataSource.Text = "Data Source : " + server;
            
            if (CALDARIODataConnection.Instance.AzureMode)
            {
                labelDatabaseDataSource.Text += " (Microsoft Azure)";
            }

            // In Azure mode the backup button is disabled, in addition to the " (Microsoft Azure)"
            // suffix shown on the data source label.
            bnDatabaseBackup.Enabled = !CALDARIODataConnection.Instance.AzureMode;
        }

        private void bnMaintenance_Click(object sender, EventArgs e)
        {
            // This is the new state, the inverse of the stored one: a stored "Y" gives false, so
            // "N" is written and the button reads "Maintenance Mode".
            bool maintenanceMode = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.MaintenanceMode, "N") != "Y";
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.MaintenanceMode, maintenanceMode ? "Y" : "N", true);
            bnMaintenance.Text = maintenanceMode ? "Exit Maintenance Mode" : "Maintenance Mode";
        }

        private void bnDatabaseBackup_Click(object sender, EventArgs e)
        {
            string folder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.SqlBackupFolder, "");
            // An empty or unset folder (the default is "") returns before the wait cursor is set.
            if (string.IsNullOrEmpty(folder))
            {
                MessageBox.Show("A backup folder has not been specified under Administration>Global Settings.  Please specify a backup folder now and retry this operation", "No Backup Folder");
                return;
            }
            // The date has eight digits, so two backups taken on the same day get the same name.
            // The label above says this path lives on the SQL Server, not on this PC.
            string filename = System.IO.Path.Combine(folder, "lifecheck_" + DateTime.Today.ToString("yyyyMMdd") + ".bak");

            Cursor = Cursors.WaitCursor;
            try
            {
                new LifeCheckDataAccess().CreateBackup(filename);
                // The cursor is reset before the success box. The finally block repeats the reset
                // so that a failed backup also restores it.
                Cursor = Cursors.Default;
                MessageBox.Show("Your LifeCheck Database was successfully backed-up", "Backup Successful");
                // SqlLastBackup is written only after CreateBackup returns without throwing, so a
                // failed backup never updates it.
                GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.SqlLastBackup, DateTime.Today.ToString("yyyyMMdd"), true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured while backing up your LifeCheck Database.  The error was " + ex.Message, "Backup Failed");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void bnDatabaseSQL_Click(object sender, EventArgs e)
        {
            FormDatabaseSql frmDatabaseMaintenance = new FormDatabaseSql();
            frmDatabaseMaintenance.ShowDialog();
        }

        private void bnDatabaseDiagnostics_Click(object sender, EventArgs e)
        {
            FormDatabaseDiagnostics frmDatabaseDiagnostics = new FormDatabaseDiagnostics();
            frmDatabaseDiagnostics.ShowDialog();

            // The restart prompt appears every time diagnostics closes, whether or not anything
            // was changed.
            if (MessageBox.Show("If any changes were made in Database Diagnostics it is STRONGLY recommended that you exit LifeCheck and Restart.  Would you like to do this now?", "Restart", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Application.Restart();
            }
        }

        private void bnKeyFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = "lifecheckkey.xml";
            dialog.Filter = "Xml File|*.xml";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // The key file is built from the current database connection. Cancelling the save
                // dialog writes nothing.
                KeyFile file = new KeyFile(new LifeCheckDataAccess().DatabaseConnection);
                file.Save(dialog.FileName);
                MessageBox.Show("Keyfile created as " + dialog.FileName + " and can be sent to other users");
            }
        }

        private void bnReset_Click(object sender, EventArgs e)
        {
            // Any result other than OK, including a cancel, is reported as an incorrect password.
            if (new FormMasterPassword().ShowDialog() == DialogResult.OK)
            {
                new FormDatabaseReset().ShowDialog();
            }
            else
            {
                MessageBox.Show("Incorrect password, operation aborted", "Incorrect Password");
            }
        }

        /// <summary>
        /// The form still closes on this button, because the designer sets its DialogResult to OK.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {

        }
    }
}
