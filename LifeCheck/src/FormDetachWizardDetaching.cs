/*
 * Runs the detach itself on a BackgroundWorker as soon as the page is shown. The worker flags the
 * logged-in department and the selected chassis as detached, optionally drops an existing target
 * database, and creates a new one. It then builds the schema from SQL scripts and bulk-copies
 * every source table; a failure after the flags are set runs BackoutDetach to reverse them.
 * Progress strings accumulate in a list box that can be saved to a text file. On success the
 * completion handler moves the current database settings into the Factory settings and points the
 * current settings at the new database.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using CALDARIO.DataAccess;
using System.Collections.Generic;
using System.IO;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    public class FormDetachWizardDetaching : InteriorWizardPage
    {
        private IContainer components;
        private System.ComponentModel.BackgroundWorker detachBackgroundWorker;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.ListBox lbProgress;
        private Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator ultraActivityIndicator1;
        private System.Windows.Forms.Button bnSaveLog;
        /// <summary>
        /// Starts as a server-level string with no InitialCatalog, used for DROP and CREATE
        /// DATABASE; CreateDetachedDatabase then replaces it with one naming the new database,
        /// which every later target connection uses.
        /// </summary>
        public string _detachedConnectionString = "";
        
        public FormDetachWizardDetaching()
        {
            InitializeComponent();
        }

        protected override bool OnSetActive()
        {
            if (!base.OnSetActive())
                return false;

            Cursor = Cursors.WaitCursor;
            // The wizard buttons stay disabled from here until RunWorkerCompleted enables Next,
            // whatever the outcome.
            detachBackgroundWorker.RunWorkerAsync();
            Wizard.SetWizardButtons(WizardButton.None);
            
            return true;
        }

        /// <summary>
        /// Runs on the worker thread. e.Result holds an empty string on success or an error message
        /// otherwise, and RunWorkerCompleted relies on that convention.
        /// </summary>
        private void detachBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            FormDetachWizard Form = ParentForm as FormDetachWizard;
            e.Result = "";

            Department LoggedInDept = GlobalSettings.Instance.LoggedInDepartment;
            // No InitialCatalog is set, so this string connects at server level, as needed for
            // dropping and creating the target database.
            System.Data.SqlClient.SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
            sb.DataSource = Form.DatabaseServer;

            if (Form.TrustedConnection)
                sb.IntegratedSecurity = true;
            else
            {
                sb.IntegratedSecurity = false;
                sb.UserID = Form.Username;
                sb.Password = Form.Password;
            }

            _detachedConnectionString = sb.ConnectionString;
            
            // Builder output has no trailing semicolon, so the leading ';' separates the appended
            // options, e.g. "Data Source=srv;Integrated Security=True" becomes
            // "...True;MultipleActiveResultSets=False;Encrypt=True;...".
            if (Form.AzureMode)
                _detachedConnectionString += ";MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";
            
            try
            {
                // The percentage argument is ignored by ProgressChanged; only the message text is
                // shown.
                detachBackgroundWorker.ReportProgress(10, "Flagging the logged in Department as Detached");
                //update the iDepartment tbale to set the logged in dept to detachec.
                if (!LoggedInDept.Detach(true))
                {
                    detachBackgroundWorker.ReportProgress(100, "Failed to detach the currently logged in department");
                    e.Result = "Failed to detach the currently logged in department";
                    return;
                }

                detachBackgroundWorker.ReportProgress(10, "Detaching all specified Chassis's");
                // If one Location.Detach throws, the catch runs BackoutDetach, which reattaches
                // every chassis in the list, including ones not yet reached.
                foreach (Location location in Form.ChassisToDetach)
                    location.Detach(LoggedInDept);

                detachBackgroundWorker.ReportProgress(10, "Creating the detached database and copying data. - Please wait - this may take some time...");

                // Cancellation is checked only here; by now the flags are set, so they are
                // reversed before returning.
                if (detachBackgroundWorker.CancellationPending)
                {
                    e.Result = "Operation aborted by the user";
                    BackoutDetach();
                    return;
                }

                // CREATE DATABASE fails if the name is taken, so an existing target is dropped
                // first while the connection string is still server-level.
                if (Form.DetachedDatabaseExists)
                    DropTargetDatabase();

                CreateDetachedDatabase();
            }
            catch (Exception ex)
            {
                // BackoutDetach reports its own generic failure line first; the detailed message
                // with ex.Message follows it.
                BackoutDetach();

                detachBackgroundWorker.ReportProgress(100, "An error occurred while detaching from the factory database" +
                    Environment.NewLine + Environment.NewLine +
                    "The error was " + ex.Message + Environment.NewLine +
                    Environment.NewLine + "the operation has been cancelled");
                e.Result = ex.Message;
                return;
            }

            // Reached only when every step succeeded, so e.Result is still the empty string.
            detachBackgroundWorker.ReportProgress(100, "Detached Database has been created");
        }

        /// <summary>
        /// Reverses the flags set in DoWork: clears the department's detached flag and calls
        /// Reattach on every location in ChassisToDetach, whether or not that location was actually
        /// detached.
        /// </summary>
        private void BackoutDetach()
        {
            FormDetachWizard Form = ParentForm as FormDetachWizard;
            detachBackgroundWorker.ReportProgress(100, "An error occurred while detaching from the factory database - the operation has been cancelled");
            GlobalSettings.Instance.LoggedInDepartment.Detach(false);

            detachBackgroundWorker.ReportProgress(10, "Re-Attaching all specified Chassis's");
            foreach (Location location in Form.ChassisToDetach)
                location.Reattach();
        }

        /// <summary>
        /// Raised on the thread that started the worker, the UI thread here, so the list box can be
        /// updated directly.
        /// </summary>
        private void detachBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lbProgress.Items.Add(e.UserState.ToString());
        }

        private void detachBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FormDetachWizard Form = ParentForm as FormDetachWizard;
            Cursor = Cursors.Default;

            // e.Error is set only when an exception escaped DoWork; otherwise the string
            // convention from DoWork decides success.
            string result = e.Error != null ? e.Error.Message : (string)e.Result;

            if (result == "")
            {
                GlobalSettings.Instance.LoggedInDepartment.IsDetached = true;

                // The old current connection is kept as the factory connection before the current
                // settings are overwritten with the wizard's target.
                Settings.Default.FactoryDatabaseServer = Settings.Default.DatabaseServer;
                Settings.Default.FactoryDatabaseName = Settings.Default.DatabaseName;
                Settings.Default.FactoryDatabaseAzure = Settings.Default.DatabaseAzure;
                Settings.Default.FactoryDatabaseTrustedConnection = Settings.Default.DatabaseTrustedConnection;
                Settings.Default.FactoryDatabaseUser = Settings.Default.DatabaseUser;
                Settings.Default.FactoryDatabasePassword = Settings.Default.DatabasePassword;
                
                Settings.Default.DatabaseServer = Form.DatabaseServer;
                Settings.Default.DatabaseName = Form.DatabaseName;
                Settings.Default.DatabaseAzure = Form.AzureMode;
                Settings.Default.DatabaseTrustedConnection = Form.TrustedConnection;

                // With a trusted connection the stored user name and password are left as they
                // were.
                if (Settings.Default.DatabaseTrustedConnection == false)
                {
                    Settings.Default.DatabaseUser = Form.Username;
                    Settings.Default.DatabasePassword = Form.Password;
                }

                MessageBox.Show("Detach Operation Completed - click 'Next' to continue", "Detached Successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Settings are persisted only after the message box is dismissed.
                Settings.Default.Save();
            }
            else
                MessageBox.Show(result, "Detach Error");
            
            ultraActivityIndicator1.Stop();
            Wizard.SetWizardButtons(WizardButton.Next);
        }

        /// <summary>
        /// Must run before CreateDetachedDatabase, which replaces the server-level connection
        /// string with one bound to the new database.
        /// </summary>
        private void DropTargetDatabase()
        {
            detachBackgroundWorker.ReportProgress(10, "Dropping existing database on the Detached Database Server");
            using (SqlConnection conn = DataAccessBase.CreateOpenConnectionFromString(_detachedConnectionString))
            { 
                DataAccessBase.DropDatabase(conn, ((FormDetachWizard)ParentForm).DatabaseName);
            }
        }

        protected void CreateDetachedDatabase()
        {
            detachBackgroundWorker.ReportProgress(50, "Creating the Detached Database...");

            FormDetachWizard Form = ParentForm as FormDetachWizard;

            //create the database
            DatabaseDataAccess dbDA = new DatabaseDataAccess();
            dbDA.DetachedUpdatesClear();
            
            using (SqlConnection conn = DataAccessBase.CreateOpenConnectionFromString(_detachedConnectionString))
            {
                // Closing brackets are doubled so the name stays one delimited identifier, e.g.
                // a]b becomes [a]]b]; a null name is treated as empty.
                using (SqlCommand command = new SqlCommand("CREATE DATABASE [" + (Form.DatabaseName ?? "").Replace("]", "]]") + "]", conn))
                {
                    command.ExecuteNonQuery();
                }
            }

            // Rebuilt with InitialCatalog so schema creation, data transfer and the settings
            // updates below run inside the new database.
            System.Data.SqlClient.SqlConnectionStringBuilder sb = new System.Data.SqlClient.SqlConnectionStringBuilder();
            sb.DataSource = Form.DatabaseServer;
            sb.InitialCatalog = Form.DatabaseName;

            if (Form.TrustedConnection)
                sb.IntegratedSecurity = true;
            else
            {
                sb.IntegratedSecurity = false;
                sb.UserID = Form.Username;
                sb.Password = Form.Password;
            }

            _detachedConnectionString = sb.ConnectionString;
            
            if (Form.AzureMode)
                _detachedConnectionString += ";MultipleActiveResultSets=False;Encrypt=True;TrustServerCertificate=False;Connection Timeout=30;";

            // The schema must exist before the bulk copy; CreateDatabaseObjects signals failure by
            // throwing, not by its return value.
            CreateDatabaseObjects();
            TransferData();

            detachBackgroundWorker.ReportProgress(100, "Detached Database Created");
            Department LoggedInDepartment = new Department(GlobalSettings.Instance.LoggedInDepartment);

            using (SqlConnection conn = DataAccessBase.CreateOpenConnectionFromString(_detachedConnectionString))
            {
                // Upserts row key 20 in ISETTINGS with the department Id, updating it if present
                // and inserting it otherwise. The Id is concatenated into the SQL text.
                using (SqlCommand command = new SqlCommand("IF EXISTS (SELECT * FROM ISETTINGS WHERE ISETTINGS_KEY=20" +
                        ") UPDATE ISETTINGS SET ISETTINGS_VALUE = " + LoggedInDepartment.Id.ToString() + " WHERE isettings_key = 20" +
                        " ELSE INSERT INTO ISETTINGS (ISETTINGS_KEY, ISETTINGS_VALUE) VALUES (20, " + LoggedInDepartment.Id.ToString() + ")", conn))
                {
                    command.ExecuteNonQuery();
                }
            }

            using (SqlConnection conn = DataAccessBase.CreateOpenConnectionFromString(_detachedConnectionString))
            {
                // Clears the logged-in flag on that department's copied row in the new database.
                using (SqlCommand command = new SqlCommand("UPDATE IDEPARTMENT SET IDEPARTMENT_ISLOGGEDIN = 0 WHERE iDEPARTMENT_ID = " + LoggedInDepartment.Id.ToString(), conn))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs the table, index and stored-procedure scripts from the Database Scripts folder
        /// beside the executable, each on a fresh connection, in that order. It always returns
        /// true; a failing script throws.
        /// </summary>
        private bool CreateDatabaseObjects()
        {
            //create the tables
            using (SqlConnection conn = DataAccessBase.CreateOpenConnectionFromString(_detachedConnectionString))
            {
                detachBackgroundWorker.ReportProgress(60, "Creating tables in the Detached Database...");
                
                DataAccessBase.ExecuteScript(Application.StartupPath + @"\Database Scripts\CreateTables.sql", conn);
            }

            //create the indicies
            using (SqlConnection conn = DataAccessBase.CreateOpenConnectionFromString(_detachedConnectionString))
            {
                detachBackgroundWorker.ReportProgress(65, "Creating Foreign Keys in the Detached Database...");

                DataAccessBase.ExecuteScript(Application.StartupPath + @"\Database Scripts\CreateIndexes.sql", conn);
            }

            //create the stored procedures
            using (SqlConnection conn = DataAccessBase.CreateOpenConnectionFromString(_detachedConnectionString))
            {
                detachBackgroundWorker.ReportProgress(70, "Creating Stored Procedures in the Detached Database...");
                
                DataAccessBase.ExecuteScript(Application.StartupPath + @"\Database Scripts\CreateStoredProcedures.sql", conn);
            }

            return true;
        }

        /// <summary>
        /// Table names come from the source database via LifeCheckDataAccess. One target connection
        /// is shared by all tables, which are copied one after another, and the first failure stops
        /// the rest.
        /// </summary>
        private void TransferData()
        {
            LifeCheckDataAccess da = new LifeCheckDataAccess();
            //copy the data
            using (SqlConnection conn = DataAccessBase.CreateOpenConnectionFromString(_detachedConnectionString))
            {
                List<string> tableNames = da.GetDatabaseTableNames();
                foreach (string strTableName in tableNames)
                {
                    TransferTableData(conn, strTableName);
                }
            }
        }

        private void TransferTableData(SqlConnection conn, string tableName)
        {
            LifeCheckDataAccess da = new LifeCheckDataAccess();
            detachBackgroundWorker.ReportProgress(75, "Copying data from table : " + tableName + " to the Detached Database...");
            // KeepIdentity writes source identity values as they are, so keys and references match
            // between the two databases.
            SqlBulkCopy bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.KeepIdentity, null);

            using (SqlConnection srcConn = da.CreateOpenConnection())
            {
                try
                {
                    // Columns are mapped by name, so every source column must exist with the same
                    // name in the target table.
                    List<string> columns = da.GetTableColumnNames(tableName);
                    SqlCommand cmd = new SqlCommand("SELECT * FROM [" + tableName + "];", srcConn);
                    cmd.CommandTimeout = 120;
                    SqlDataReader dr = cmd.ExecuteReader();

                    bulkCopy.DestinationTableName = "[" + tableName + "]";

                    foreach (string strColumnName in columns)
                    {
                        bulkCopy.ColumnMappings.Add(strColumnName, strColumnName);
                    }

                    // Zero means no time limit for the bulk copy; the source SELECT has its own
                    // 120-second command timeout.
                    bulkCopy.BulkCopyTimeout = 0;
                    bulkCopy.WriteToServer(dr);
                }
                catch (Exception ex)
                {
                    // Only the message is carried into the new exception, prefixed with the table
                    // name; the catch in DoWork shows it to the user.
                    throw new Exception("Failed to transfer data from table [" + tableName + "]\n\nThe error was " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes each progress line to the chosen file, one per line; StreamWriter replaces an
        /// existing file rather than appending.
        /// </summary>
        private void bnSaveLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveLog = new SaveFileDialog();
            saveLog.FileName = "lifecheck_detach.txt";

            if (saveLog.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(saveLog.FileName);

                foreach (object item in lbProgress.Items)
                {
                    sw.WriteLine(item);
                }

                sw.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDetachWizardDetaching));
            this.detachBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbProgress = new System.Windows.Forms.ListBox();
            this.ultraActivityIndicator1 = new Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator();
            this.bnSaveLog = new System.Windows.Forms.Button();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._headerPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // _titleLabel
            // 
            this._titleLabel.Text = "Detaching...";
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.Text = "LifeCheck is now detaching from the Factory Database.";
            // 
            // _headerPanel
            // 
            this._headerPanel.Size = new System.Drawing.Size(540, 58);
            // 
            // _headerPicture
            // 
            this._headerPicture.Image = global::CALDARIO.LifeCheck.Properties.Resources.detach_database_48;
            this._headerPicture.Location = new System.Drawing.Point(479, 2);
            // 
            // _headerSeparator
            // 
            this._headerSeparator.Size = new System.Drawing.Size(540, 2);
            // 
            // detachBackgroundWorker
            // 
            this.detachBackgroundWorker.WorkerReportsProgress = true;
            this.detachBackgroundWorker.WorkerSupportsCancellation = true;
            this.detachBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.detachBackgroundWorker_DoWork);
            this.detachBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.detachBackgroundWorker_ProgressChanged);
            this.detachBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.detachBackgroundWorker_RunWorkerCompleted);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(34, 71);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(479, 70);
            this.ultraLabel1.TabIndex = 6;
            this.ultraLabel1.Text = resources.GetString("ultraLabel1.Text");
            // 
            // lbProgress
            // 
            this.lbProgress.FormattingEnabled = true;
            this.lbProgress.HorizontalScrollbar = true;
            this.lbProgress.Location = new System.Drawing.Point(12, 147);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(516, 160);
            this.lbProgress.TabIndex = 7;
            // 
            // ultraActivityIndicator1
            // 
            this.ultraActivityIndicator1.AnimationEnabled = true;
            this.ultraActivityIndicator1.AnimationSpeed = 50;
            this.ultraActivityIndicator1.CausesValidation = true;
            this.ultraActivityIndicator1.Location = new System.Drawing.Point(12, 313);
            this.ultraActivityIndicator1.MarqueeAnimationStyle = Infragistics.Win.UltraActivityIndicator.MarqueeAnimationStyle.Solid;
            this.ultraActivityIndicator1.Name = "ultraActivityIndicator1";
            this.ultraActivityIndicator1.Size = new System.Drawing.Size(516, 23);
            this.ultraActivityIndicator1.TabIndex = 9;
            this.ultraActivityIndicator1.TabStop = true;
            this.ultraActivityIndicator1.ViewStyle = Infragistics.Win.UltraActivityIndicator.ActivityIndicatorViewStyle.Marquee;
            // 
            // bnSaveLog
            // 
            this.bnSaveLog.Location = new System.Drawing.Point(446, 342);
            this.bnSaveLog.Name = "bnSaveLog";
            this.bnSaveLog.Size = new System.Drawing.Size(82, 23);
            this.bnSaveLog.TabIndex = 10;
            this.bnSaveLog.Text = "Save Log";
            this.bnSaveLog.UseVisualStyleBackColor = true;
            this.bnSaveLog.Click += new System.EventHandler(this.bnSaveLog_Click);
            // 
            // FormDetachWizardDetaching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bnSaveLog);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.ultraActivityIndicator1);
            this.Name = "FormDetachWizardDetaching";
            this.Size = new System.Drawing.Size(540, 420);
            this.Controls.SetChildIndex(this.ultraActivityIndicator1, 0);
            this.Controls.SetChildIndex(this.lbProgress, 0);
            this.Controls.SetChildIndex(this.ultraLabel1, 0);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this._headerSeparator, 0);
            this.Controls.SetChildIndex(this._titleLabel, 0);
            this.Controls.SetChildIndex(this._subtitleLabel, 0);
            this.Controls.SetChildIndex(this.bnSaveLog, 0);
            this._headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._headerPicture)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
