/*
 * Shows which database server the application is using (factory, detached or race) and offers the
 * actions that switch between them. The first time the panel opens, Initialise reads the product
 * key, the RaceDatabaseCurrent and DetachedDepartment settings, and the Settings.Default
 * connection values. From these it fills the three read-only server boxes, sets the status text
 * and enables only the buttons that fit that state. Whichever server is current is always shown
 * from the Database* settings, and the Factory* settings fill the factory box when away from it.
 * The button handlers either open wizard dialogs or, for the return to factory, copy the database
 * back, point the Database* settings at the factory values, save them and restart the application.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
	public partial class RemoteDatabasePanel : LifeCheckMainPanel
	{
        /// <summary>
        /// Cleared after the first OnPanelOpening, so Initialise runs once per panel instance and
        /// later openings keep the state shown at first opening.
        /// </summary>
        private bool _initialising = true;


		public RemoteDatabasePanel()
		{
			InitializeComponent();
		}

        public override void OnPanelClosing()
        {
         
        }

        public override void OnPanelOpening()
        {
            // The flag is cleared only after Initialise returns, so an exception inside it leaves
            // the flag set and the next opening tries again.
            if (_initialising)
            {
                Initialise();
                _initialising = false;
            }
        }


        #region Initialisation
        private void Initialise()
        {
            // Without the REMOTE_DATABASE option, the four switching buttons are disabled and the
            // current connection is shown as the factory server. bnDatabaseChange is not touched
            // here and keeps its designer state.
            if (!GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.REMOTE_DATABASE))
            {
                bnGoRacing.Enabled = bnDetach.Enabled = bnFactoryServer.Enabled = bnReattach.Enabled = false;
                this.tbFactoryDatabaseServer.Text = Settings.Default.DatabaseServer + " [" + Settings.Default.DatabaseName + "]";
                if (Settings.Default.FactoryDatabaseAzure) this.tbFactoryDatabaseServer.Text += " (Microsoft Azure)";
                tbRaceDatabaseServer.Text = this.tbDetachedDatabaseServer.Text = "Not Defined";
            }
            else
            {
                // This is checked before DetachedDepartment, so a "Y" here shows the race state even when
                // a detach mode is also set.
                if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RaceDatabaseCurrent, "N")=="Y")
                {
                    // Connected to RACE database
                    tbFactoryDatabaseServer.Text = Settings.Default.FactoryDatabaseServer + " [" + Settings.Default.FactoryDatabaseName + "]";
                    // In the race state the current connection is the race server, while the
                    // factory box is filled from the saved Factory* values.
                    tbRaceDatabaseServer.Text = Settings.Default.DatabaseServer + " [" + Settings.Default.DatabaseName + "]";
                    if (Settings.Default.FactoryDatabaseAzure) this.tbFactoryDatabaseServer.Text += " (Microsoft Azure)";
                    if (Settings.Default.RaceDatabaseAzure) this.tbRaceDatabaseServer.Text += " (Microsoft Azure)";
                    this.tbDetachedDatabaseServer.Text = "Not Defined";

                    this.lblDatabaseStatus.Text = "You are currently connected to the RACE database server";

                    // From the race state the only action left enabled is returning to the factory
                    // server.
                    bnDetach.Enabled = false;
                    bnReattach.Enabled = false;
                    bnDatabaseChange.Enabled = false;
                    bnGoRacing.Enabled = false;
                    bnFactoryServer.Enabled = true;	
                }
                else
                {
                    // A non-zero department id means detached. A missing setting defaults to 0 and
                    // falls through to the factory state.
                    if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0) != 0)
                    {
                        // DETACHED
                        tbFactoryDatabaseServer.Text = Settings.Default.FactoryDatabaseServer + " [" + Settings.Default.FactoryDatabaseName + "]";
                        tbRaceDatabaseServer.Text = "Not Defined";
                        tbDetachedDatabaseServer.Text = Settings.Default.DatabaseServer + " [" + Settings.Default.DatabaseName + "]";
                        if (Settings.Default.FactoryDatabaseAzure) this.tbFactoryDatabaseServer.Text += " (Microsoft Azure)";
                        if (Settings.Default.DetachedDatabaseAzure) this.tbDetachedDatabaseServer.Text += " (Microsoft Azure)";	
                        this.lblDatabaseStatus.Text = "You are currently connected to the DETACHED database server";

                        // From the detached state only Reattach is enabled.
                        bnDetach.Enabled = false;
                        bnReattach.Enabled = true;
                        bnDatabaseChange.Enabled = false;	
                        bnGoRacing.Enabled = false;
                        bnFactoryServer.Enabled = false;		
                    }
                    else
                    {
                        // Connected to FACTORY database
                        this.tbFactoryDatabaseServer.Text = Settings.Default.DatabaseServer + " [" + Settings.Default.DatabaseName + "]";   //Always factory
                        // The factory box uses the FactoryDatabaseAzure flag even though its text
                        // comes from the current Database* values.
                        if (Settings.Default.FactoryDatabaseAzure) this.tbFactoryDatabaseServer.Text += " (Microsoft Azure)";
                        this.tbRaceDatabaseServer.Text = this.tbDetachedDatabaseServer.Text = "Not Defined";
                       
                        this.lblDatabaseStatus.Text = "You are currently connected to the FACTORY database server";

                        // From the factory state the user may detach, change database or go
                        // racing, but not return to the factory.
                        bnDetach.Enabled = true;
                        bnReattach.Enabled = false;
                        bnDatabaseChange.Enabled = true;	
                        bnGoRacing.Enabled = true;	
                        bnFactoryServer.Enabled = false;			
                    }
                }
            }
        }
        #endregion

        private void bnDatabaseChange_Click(object sender, EventArgs e)
		{
			FormChangeDBWizard f = new FormChangeDBWizard();

			f.ShowDialog();
		}

        private void bnGoRacing_Click(object sender, EventArgs e)
        {
            FormGoRacingWizard f = new FormGoRacingWizard();

            f.ShowDialog();
        }

        private void bnFactoryServer_Click(object sender, EventArgs e)
		{
			// The default button is No (Button2), so pressing Enter cancels and nothing is copied.
			if (MessageBox.Show("Re-connecting to the FACTORY database will copy the LifeCheck database from the RACE Server and over-write the FACTORY LifeCheck Database.\n\n" +
				"It is highly recommended that you ensure you have a recent backup of the Factory database in case any errors occur.  Please confirm that you have a recent backup and would like to proceed...", "Confirm return to Factory", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

			// Copy database from the RACE Server back to the factory database
			LifeCheckDatabase factoryDB = new LifeCheckDatabase(Settings.Default.FactoryDatabaseServer, Settings.Default.FactoryDatabaseTrustedConnection, 
							Settings.Default.FactoryDatabaseUser,Settings.Default.FactoryDatabasePassword, "");

			// The wait cursor is reset on every exit path: the failure branch, the catch, and the
			// finally block.
			this.Cursor=Cursors.WaitCursor;
			try
			{
				DatabaseDataAccess dataAccess = new DatabaseDataAccess();
				// The copy targets FactoryDatabaseName on the factory server. A false result is
				// handled the same way as an exception: a message is shown and the method returns
				// before any connection setting is changed.
				if (!dataAccess.CopyDatabase(factoryDB, Settings.Default.FactoryDatabaseName, false ))
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("An error has occurred whilst updating the FACTORY database. You are still connected to the RACE database.", "LifeCheck", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				// Reached only after a successful copy, so the race flag and FactoryDatabaseActive
				// are never set for a failed copy.
				dataAccess.MarkRaceActive(factoryDB, false );
				// Runs after MarkRaceActive(false) on the factory database, so both flags are
				// written only once the copy has succeeded.
				dataAccess.SetSetting(LifeCheckSettings.LifeCheckSetting.FactoryDatabaseActive, "Y" );
			}
			catch (Exception)
			{
                this.Cursor = Cursors.Default;
                MessageBox.Show("An error has occurred whilst updating the FACTORY database. You are still connected to the RACE database.", "LifeCheck",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
			finally
			{
                this.Cursor = Cursors.Default;
			}

			// This is reached only when the copy and both flag updates succeeded. The active
			// connection is overwritten with the factory values and saved, so the restarted
			// process connects to the factory server.
			Settings.Default.DatabaseServer = Settings.Default.FactoryDatabaseServer;
			Settings.Default.DatabaseTrustedConnection = Settings.Default.FactoryDatabaseTrustedConnection;
			Settings.Default.DatabaseUser = Settings.Default.FactoryDatabaseUser;
			Settings.Default.DatabasePassword = Settings.Default.FactoryDatabasePassword;
			Settings.Default.DatabaseName = Settings.Default.FactoryDatabaseName;
			Settings.Default.Save();

			// Restart Application now connected to factory

			MessageBox.Show("LifeCheck will now restart and connect to the FACTORY database server.", "LifeCheck", 
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			// A new instance is started before this one exits, so the saved settings must already
			// be on disk, which the Save call above ensures.
			System.Diagnostics.Process.Start(Application.ExecutablePath);
			Application.Exit();
		}

		private void bnDetach_Click(object sender, EventArgs e)
		{
			LifeCheckDataAccess ldb = new LifeCheckDataAccess();
			// Blocks the detach if any other user in the logged-in department is marked as logged
			// in. The current user is excluded by Id. For example, with users A (current, logged
			// in) and B (logged in), B is found and the warning is shown; with only A logged in,
			// the wizard opens.
			if (ldb.EnumerateUsers(GlobalSettings.Instance.LoggedInDepartment.Id).FirstOrDefault(u => u.Id != GlobalSettings.Instance.LoggedInUser.Id && u.LoggedIn) != null)
			{
				MessageBox.Show("You cannot detach the database as there are other users in your department currently connected to the database.  Please ask them to log out and try again.", 
					"LifeCheck", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}   

			FormDetachWizard w = new FormDetachWizard();
			// The application restarts only when the wizard returns OK. Cancelling leaves the
			// application running with its current connection.
			if (w.ShowDialog(this) == DialogResult.OK) Application.Restart();
		}

		private void bnReattach_Click(object sender, EventArgs e)
		{
			// As with the return to factory, No is the default button, so only an explicit Yes
			// opens the reattach form.
			if (MessageBox.Show("Before Re-attaching to the Factory Database it is highly recommended that you ensure you have a recent backup of the Factory database in case any error occur.  Please confirm that you have a recent backup and would like to proceed...", "Confirm re-attach", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
			FormReattach w = new FormReattach();
			// The restart happens only on an OK result. Any other result keeps the detached
			// connection in place.
			if (w.ShowDialog() == DialogResult.OK) Application.Restart();
		}
	}
}
