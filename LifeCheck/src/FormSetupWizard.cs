/*
 * Walks a first-time user through licence registration, connecting to a database and, optionally,
 * importing sample data, all in one multi-step wizard. Registration fetches a product key from a
 * licence server and sets Hosted. Hosted decides whether leaving Registration jumps to SampleData
 * or goes on through the key file, server and database creation steps. Each connection route fills
 * the shared CALDARIODataConnection.Instance, and SaveConnectionSettings copies it into
 * application settings and resets the data access connection. The _databaseExists flag is set by a
 * loaded key file or by TestConnection; it steers navigation past database creation and stops
 * FinishClicked writing licence settings. Sample data is imported on a BackgroundWorker that steps
 * a progress bar once per processed line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

using CALDARIO.Common;

using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{

    /// <summary>
    /// First-run wizard. It registers the licence, then connects through a hosted service, a key
    /// file or a new or existing SQL Server database, and can import sample data.
    /// </summary>
    public class FormSetupWizard : Form
    {
        /// <summary>
        /// True once a key file or TestConnection has linked to a database that already exists. It
        /// makes navigation skip database creation and stops FinishClicked writing the licence
        /// settings.
        /// </summary>
        private bool _databaseExists = false;

        /// <summary>
        /// Set true by FinishClicked and false by CancelClicked, and stays at its default of false
        /// if neither runs.
        /// </summary>
        public bool Connected { get; private set; }

        /// <summary>
        /// Read when leaving Welcome to decide whether Next starts enabled on Registration. Within
        /// this class it keeps its default value of false.
        /// </summary>
        public bool Registered { get; private set; }

        /// <summary>
        /// Set by bnRegister_Click from whether the licence server returned a non-empty
        /// licence_endpoint attribute. True shows the hosting-key controls, which must be validated
        /// before Next is enabled, and makes leaving Registration jump to SampleData.
        /// </summary>
        public bool Hosted { get; private set; }

        /// <summary>
        /// Holds the path picked in openFileDialog1. bnLoadKeyFile_Click loads from this field
        /// rather than from tbKeyFile's text.
        /// </summary>
        private string _keyFileName = "";
        /// <summary>
        /// Created on the worker thread in backgroundWorker1_DoWork on each import run. Its line
        /// events feed the progress reporting.
        /// </summary>
        private PartImporter _partImporter;
        /// <summary>
        /// Full path of SampleData.csv. bnImport_Click sets it on the UI thread before starting the
        /// worker, and DoWork reads it.
        /// </summary>
        private string _sampleFile;

        /// <summary>
        /// Holds the components created with it, such as imageList1, so that Dispose can release
        /// them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WizardBase.WizardControl wizardControl1;
        private WizardBase.IntermediateStep SelectServer;
        private System.Windows.Forms.Label lbDatabaseName;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblLogin;
        /// <summary>
        /// Handlers compare this control's text with the literal "Windows Authentication", so any
        /// change to the item text in InitializeComponent must be matched in those comparisons.
        /// </summary>
        private System.Windows.Forms.ComboBox ddlAuthType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDatabaseName;
        private WizardBase.FinishStep Finish;
        private System.Windows.Forms.TextBox tbServerName;
        private System.Windows.Forms.Label lbServerExample;
        private System.Windows.Forms.Button bnChooseDatabases;
        private WizardBase.StartStep Welcome;
        private System.Windows.Forms.Label lbChangeDB;
        private System.Windows.Forms.CheckBox cbAzureDatabase;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.Button bnTestConnect;
        private WizardBase.IntermediateStep CreateDatabase;
        private Infragistics.Win.Misc.UltraLabel lblFinishText;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Hosts database creation on the CreateDatabase step. It receives the server and database
        /// names when the user leaves SelectServer, and reports the result through OnCompleted.
        /// </summary>
        private CreateDatabaseControl createDatabaseControl1;
        private CreateDatabaseControl createDatabaseControl2;
        private WizardBase.IntermediateStep SelectKeyFile;
        private System.Windows.Forms.Button bnBrowseKeyFile;
        private System.Windows.Forms.TextBox tbKeyFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraButton bnLoadKeyFile;
        private System.Windows.Forms.Label lblKeyFile;
        private Infragistics.Win.Misc.UltraButton bnKeyFile;
        private WizardBase.IntermediateStep Registration;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbCompanyID;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbCompanyName;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeCompanyPin;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private Infragistics.Win.Misc.UltraButton bnRegister;
        private System.Windows.Forms.Label lblApiKey;
        private System.Windows.Forms.TextBox tbApiKey;
        private Infragistics.Win.Misc.UltraButton bnValidate;
        private WizardBase.IntermediateStep SampleData;
        private System.Windows.Forms.Button bnImport;
        private System.Windows.Forms.Label lblSampleData;
        /// <summary>
        /// Runs the sample import. InitializeComponent sets WorkerReportsProgress to true, which
        /// ReportProgress needs in order to work.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Progress bar whose Maximum is set to the sample file's line count before each import.
        /// </summary>
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbImport;

        /// <summary>
        /// The saved database name replaces the designer default. The creation control's completion
        /// event drives Next on the CreateDatabase step.
        /// </summary>
        public FormSetupWizard()
        {
            // Must run first, because the lines after it use controls that it creates.
            InitializeComponent();

            // Selecting this item raises SelectedIndexChanged, which disables the login and
            // password fields to match Windows authentication.
            ddlAuthType.SelectedItem = "Windows Authentication";
            tbDatabaseName.Text = Properties.Settings.Default.DatabaseName;

            createDatabaseControl1.OnCompleted += CreateDatabase_OnCompleted;
        }

        /// <summary>
        /// Runs when leaving a step, so CurrentStepIndex is the step being left. Indices follow the
        /// WizardSteps order: 0 Welcome, 1 Registration, 2 SelectKeyFile, 3 SelectServer, 4
        /// CreateDatabase, 5 SampleData, 6 Finish. Reordering the steps there breaks every case
        /// below.
        /// </summary>
        private void wizardControl_NextButtonClick(WizardBase.WizardControl sender,
            WizardBase.WizardNextButtonClickEventArgs args)
        {
            // The wait cursor lasts until the block ends, so it covers any database calls made
            // while leaving a step, such as the hosted part count.
            using (new WaitCursor())
            {
                switch (wizardControl1.CurrentStepIndex)
                {
                    case 0:
                        // Next on Registration starts enabled only when Registered is already
                        // true. Otherwise bnRegister_Click or bnValidate_Click enables it.
                        wizardControl1.NextButtonEnabled = Registered;
                        break;
                    case 1:
                        if (Hosted)
                        {
                            // Save connection settings - needed for later (hosted) stages
                            CALDARIODataConnection.Instance.DatabaseName = Properties.Settings.Default.DatabaseName;
                            // Writes the instance's server fields, together with the web API URL
                            // and hosting key saved during registration, into settings. It then
                            // resets the data access connection before the department and part
                            // queries below run.
                            SaveConnectionSettings();

                            // Hosted installs jump from Registration straight to SampleData. This
                            // skips the key file, server and database creation steps and uses the
                            // connection just reset with the web API settings.
                            args.NextStepIndex = 5;
                            // Hides the key file controls on Finish for the hosted path.
                            lblKeyFile.Visible = bnKeyFile.Visible = false;

                            // Disable the back button on the sample data screen - hosted users will go straight to new
                            // database connection...
                            wizardControl1.BackButtonEnabled = false;

                            // Check for existing data import permission...

                            Departments.GetDepartments(false);

                            // A database that already has parts must not receive sample data, so
                            // import is disabled and the user just continues.
                            if (PartList.GetParts().Count > 0)
                            {
                                lblSampleData.Text =
                                    "The selected database already contains some Parts, you cannot import sample data into a populated database.\n\nPlease click 'Next' to continue...";
                                bnImport.Enabled = false;
                            }
                        }
                        break;
                    case 2:
                        if (_databaseExists)
                        {
                            // A loaded key file already reached an existing database, so go
                            // straight to Finish and hide the key file controls there for this
                            // path.
                            args.NextStepIndex = 6;
                            lblKeyFile.Visible = bnKeyFile.Visible = false;
                        }
                        else
                            wizardControl1.NextButtonEnabled = false;
                        break;
                    case 3:
                        // Saves whatever bnTestConnect_Click last put on the shared connection
                        // instance.
                        SaveConnectionSettings();
                        // Show the key file controls again, since the hosted and key file paths
                        // may have hidden them before the user came back here.
                        lblKeyFile.Visible = bnKeyFile.Visible = true;

                        // TestConnection sets the flag when the user agrees to reuse a database
                        // that already exists.
                        if (_databaseExists)
                            args.NextStepIndex = 6; // Skip create database
                        else
                        {
                            // Next on CreateDatabase stays off until CreateDatabase_OnCompleted
                            // reports success.
                            wizardControl1.NextButtonEnabled = false;
                            // Passes the current server and database text box values to the
                            // creation control before its step appears.
                            createDatabaseControl1.DatabaseServer = tbServerName.Text;
                            createDatabaseControl1.DatabaseName = tbDatabaseName.Text;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Cancelling at any step exits the whole application, not just this form.
        /// </summary>
        private void CancelClicked(object sender, EventArgs e)
        {
            Connected = false;

            MessageBox.Show("LifeCheck will now close", "Setup Aborted");

            Application.Exit();
        }

        private void FinishClicked(object sender, EventArgs e)
        {
            Connected = true;

            // Licence and company settings are written into the database only when it was not
            // reused. A reused database is left untouched.
            if (!_databaseExists)
            {
                // Gets the settings object through GlobalSettings. The values below are written
                // into it and then stored by UpdateSettings.
                var lcs = GlobalSettings.Instance.LifeCheckSettings;

                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.RegistrationKey, Properties.Settings.Default.ProductKey);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.RegistrationCode1, LifeCheckProductKey.GenerateCode2());

                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyName, Properties.Settings.Default.CompanyName);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyId, Properties.Settings.Default.CompanyID);
                lcs.SetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCustomerPin, Properties.Settings.Default.CompanyPIN);

                lcs.UpdateSettings();
            }

            // Closes the wizard with Connected already set to true.
            Close();
        }

        private void RegistrationDetails_TextChanged(object sender, EventArgs e)
        {
            // Register needs a company ID, a company name and a PIN value.
            bnRegister.Enabled = tbCompanyID.Text != "" && tbCompanyName.Text != "" && umeCompanyPin.Value != null;
        }

        private void umeCompanyPin_ValueChanged(object sender, EventArgs e)
        {
            // Reuses the text box check, because the PIN editor raises ValueChanged rather than
            // TextChanged.
            RegistrationDetails_TextChanged(sender, e);
        }

        private async void bnRegister_Click(object sender, EventArgs e)
        {
            // A new CommsManager is created on each click, and its ReturnXml is read only after
            // the send reports success.
            var client = new CommsManager();

            using (new WaitCursor())
            {
                // The licence number and the PIN editor's Value are placed into the query string
                // as they are.
                var url =
                    $"https://licence-server.example/getkey/?licenceno={tbCompanyID.Text}&licencepin={umeCompanyPin.Value}";

                // A false result means the request itself failed. The handler then returns without
                // changing any settings.
                var result = await client.SendCommandToServer(url);

                if (!result)
                {
                    MessageBox.Show("An error occured communicating with the license server. Please try again later",
                        "License server Error");
                    return;
                }

                var responseString = client.ReturnXml;

                // A null or empty response body is treated the same as a failed request.
                if (String.IsNullOrEmpty(responseString))
                {
                    MessageBox.Show("An error occured communicating with the license server. Please try again later",
                        "License server Error");
                    return;
                }

                // Any parse or attribute failure below is reported as an invalid server response.
                try
                {
                    // Parse throws on malformed XML, and the catch below turns that into the
                    // invalid-response message.
                    var xResult = System.Xml.Linq.XDocument.Parse(responseString);
                    // The product key is read from an attribute on the root element. A missing or
                    // empty attribute leads to the No License Key Found message.
                    var productKey = CALDARIO.Common.CaldarioXml.GetAttributeString(xResult.Root, "licencekey");

                    if (String.IsNullOrEmpty(productKey))
                    {
                        MessageBox.Show("No product registration key found, please check the Company ID and PIN and try again",
                            "No License Key Found");
                        return;
                    }

                    // Check for hosted version (api endpoint)
                    var apiUrl = CaldarioXml.GetAttributeString(xResult.Root, "licence_endpoint");
                    var apiDb = CaldarioXml.GetAttributeString(xResult.Root, "licence_db");

                    // A non-empty licence_endpoint marks a hosted licence, and its licence_db then
                    // replaces the database name setting.
                    if (!String.IsNullOrEmpty(apiUrl))
                    {
                        Hosted = true;

                        Properties.Settings.Default.WebApiUrl = apiUrl;
                        Properties.Settings.Default.DatabaseName = apiDb;
                    }
                    else
                    {
                        Hosted = false;

                        // An empty URL means SaveConnectionSettings passes no web API address to
                        // ResetConnection on a local install.
                        Properties.Settings.Default.WebApiUrl = "";
                    }

                    // Stored so that FinishClicked can copy these four values into the database's
                    // licence settings when the database is new.
                    Properties.Settings.Default.ProductKey = productKey;
                    Properties.Settings.Default.CompanyName = tbCompanyName.Text;
                    Properties.Settings.Default.CompanyID = tbCompanyID.Text;
                    Properties.Settings.Default.CompanyPIN = umeCompanyPin.Text;

                    // Hosted licences must also pass bnValidate_Click before Next is enabled,
                    // while local ones can continue at once.
                    if (Hosted)
                    {
                        lblApiKey.Visible = tbApiKey.Visible = bnValidate.Visible = true;

                        MessageBox.Show("Your LifeCheck Product Registration Details were successfully downloaded.\n\n" +
                                        "Next enter the your LifeCheck Hosting Key", "Product Registered (HOSTED)",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        lblApiKey.Visible = tbApiKey.Visible = bnValidate.Visible = false;

                        MessageBox.Show(
                            "Your LifeCheck Product Registration Details were successfully downloaded.\n\nClick <Next> to continue...",
                            "Product Registered", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        wizardControl1.NextButtonEnabled = true;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("An error occured communicating with the license server, an invalid response was received.  Please try again later",
                        "License server Error");
                }
            }
        }

        private void tbApiKey_TextChanged(object sender, EventArgs e)
        {
            // Validate is enabled only while the box holds text. The designer also starts it
            // disabled.
            bnValidate.Enabled = tbApiKey.Text != "";
        }

        private void bnValidate_Click(object sender, EventArgs e)
        {
            // The key counts as valid when it decrypts to a non-empty string. The entered text,
            // not the decrypted value, is what gets stored.
            var hostingKey = SuperLightEncrypt.Decrypt(tbApiKey.Text);

            if (String.IsNullOrEmpty(hostingKey))
            {
                wizardControl1.NextButtonEnabled = false;

                MessageBox.Show("The Hosting key is invalid, please check and try again", "API Key Invalid");
            }
            else
            {
                // Saved for SaveConnectionSettings, which passes it to ResetConnection when the
                // hosted path leaves Registration.
                Properties.Settings.Default.WebApiHostingKey = tbApiKey.Text;

                wizardControl1.NextButtonEnabled = true;

                MessageBox.Show("The Hosting key is valid and has been accepted\n\n" +
                                "Please click 'OK' and then 'Next' to continue", "Success");
            }
        }

        private void bnBrowseKeyFile_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves both _keyFileName and the text box unchanged.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _keyFileName = openFileDialog1.FileName;

                // Setting the text raises tbKeyFile_TextChanged, which enables Load.
                tbKeyFile.Text = _keyFileName;
            }
        }

        private void tbKeyFile_TextChanged(object sender, EventArgs e)
        {
            bnLoadKeyFile.Enabled = tbKeyFile.Text.Length > 0;
        }

        private void bnLoadKeyFile_Click(object sender, EventArgs e)
        {
            var keyFile = KeyFile.Load(_keyFileName);

            // A null result from KeyFile.Load ends the click with no message and nothing changed.
            if (keyFile is null)
            {
                return;
            }

            // Copies the key file's details into the shared connection instance before that
            // connection is validated.
            keyFile.InitialiseConnection(CALDARIODataConnection.Instance);

            // A fresh data access object is used only for the validation call and to read
            // LastError.
            var da = new LifeCheckDataAccess();

            using (new WaitCursor())
            {
                var result = da.ValidateDatabaseConnection();

                // Here the codes read differently from TestConnection: 0 is success because a key
                // file must point at an existing database, and 1 means that database is missing.
                if (result == 0)
                {
                    MessageBox.Show("Key file processed successfully and LifeCheck connection established.  Click Next to continue.",
                        "Success");

                    wizardControl1.NextButtonEnabled = true;
                    // Marks the database as existing so leaving this step jumps straight to
                    // Finish.
                    _databaseExists = true;

                    // Save details within (hidden) form to settings for later retrieval...

                    SaveConnectionSettings();
                }
                else if (result == 1)
                {
                    MessageBox.Show(
                        "The Connection to the server was successful but the database referenced in the key file does not exist, please consult your system administrator",
                        "No database");
                }
                else
                {
                    // Any other code, including -1, is reported as a failure to reach the server,
                    // with LastError appended to the message.
                    MessageBox.Show(
                        "A connection to the server was unsuccessful, please consult your system administrator.\n\nThe error returned was " +
                        da.LastError, "Invalid Connection");
                }
            }
        }

        #region Database Setup Code

        private void ddlAuthType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares the display text of the selection. The designer's item list holds exactly
            // the two literal strings.
            if (ddlAuthType.Text == "Windows Authentication")
            {
                tbUsername.Enabled = false;
                tbPassword.Enabled = false;
                lblLogin.Enabled = false;
                lblPassword.Enabled = false;
            }
            else
            {
                tbUsername.Enabled = true;
                tbPassword.Enabled = true;
                lblLogin.Enabled = true;
                lblPassword.Enabled = true;
                // Moves focus to the login box and selects its text, so typing replaces any
                // earlier value.
                tbUsername.Focus();
                tbUsername.SelectAll();
            }
        }

        private void bnTestConnect_Click(object sender, EventArgs e)
        {
            // Disabled while testing so a second click cannot start another attempt, then
            // re-enabled afterwards.
            bnTestConnect.Enabled = false;

            // Values go onto the shared instance, which SaveConnectionSettings later copies into
            // settings.
            var dc = CALDARIODataConnection.Instance;

            // Credentials are set only for SQL Server authentication. With Windows authentication
            // only the trusted flag is set and earlier credentials stay on the instance.
            if (ddlAuthType.Text == "Windows Authentication")
                dc.UseTrustedConnection = true;
            else
            {
                dc.UseTrustedConnection = false;
                dc.ServerUserName = tbUsername.Text;
                dc.ServerPassword = tbPassword.Text;
            }

            // The server and database names always come from the text boxes, whatever the
            // authentication type.
            dc.ServerName = tbServerName.Text;
            dc.DatabaseName = tbDatabaseName.Text;
            dc.AzureMode = cbAzureDatabase.Checked;

            using (new WaitCursor())
            {
                // The return value is not used. TestConnection itself enables Next and sets
                // _databaseExists.
                TestConnection();
            }

            bnTestConnect.Enabled = true;
        }

        /// <summary>
        /// Maps ValidateDatabaseConnection's result. 1 means the server answered but the named
        /// database is missing, so it will be created. 0 means it exists and is reused only if the
        /// user agrees. -1 means the connection failed, and any other value is reported as unknown.
        /// Returns 0 when Next was enabled and -1 otherwise.
        /// </summary>
        private int TestConnection()
        {
            var da = new LifeCheckDataAccess();

            var result = da.ValidateDatabaseConnection();

            // Next is cleared first so that every outcome except the two successful ones leaves it
            // off.
            wizardControl1.NextButtonEnabled = false;

            if (result == 1)
            {
                MessageBox.Show("Connected to the SQL Server Successfully!  Click 'Next' to create a new LifeCheck database",
                    "Connection Successful");

                wizardControl1.NextButtonEnabled = true;
                _databaseExists = false;

                return 0;
            }

            if (result == -1)
            {
                MessageBox.Show(
                    "Failed to connect to Microsoft SQL Server - please check the server name and logon credentials used.\n\nThe error returned was " +
                    da.LastError,
                    "Connection Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return -1;
            }

            if (result == 0)
            {
                // Choosing No returns -1, with Next off and _databaseExists unchanged. The user
                // can then change the server or name and test again.
                if (MessageBox.Show(
                        "A LifeCheck Database of this name already exists on the selected Server.\n" +
                        "Would you like to connect to this database?\n\nClick 'No' to select a different database server and try again.",
                        "Use Existing Database", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    wizardControl1.NextButtonEnabled = true;
                    _databaseExists = true;

                    return 0;
                }

                return -1;
            }

            MessageBox.Show("An unknown status of " + result + " was returned while testing the database connection.  " +
                            "Please check the logon credentials used");
            return -1;
        }

        private void bnChooseDatabases_Click(object sender, EventArgs e)
        {
            // The wait cursor is set on the form and reset only after the modal
            // FormSelectDatabaseName dialog closes.
            Cursor = Cursors.WaitCursor;

            var f = new FormSelectDatabaseName();

            if (f.ShowDialog() == DialogResult.OK)
            {
                tbServerName.Text = f.SelectedDatabaseName;
            }

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Copies the shared connection's details into the application settings, then resets the
        /// data access connection from those settings, including the web API URL and hosting key.
        /// </summary>
        private void SaveConnectionSettings()
        {
            var dc = CALDARIODataConnection.Instance;

            Properties.Settings.Default.DatabaseServer = dc.ServerName;
            Properties.Settings.Default.DatabaseName = dc.DatabaseName;
            Properties.Settings.Default.DatabaseTrustedConnection = dc.UseTrustedConnection;
            Properties.Settings.Default.DatabaseAzure = dc.AzureMode;

            // User and password are written only for SQL Server authentication. With a trusted
            // connection the previously saved values are kept and still passed to ResetConnection.
            if (!Properties.Settings.Default.DatabaseTrustedConnection)
            {
                Properties.Settings.Default.DatabaseUser = dc.ServerUserName;
                Properties.Settings.Default.DatabasePassword = dc.ServerPassword;
            }

            var da = new LifeCheckDataAccess();

            // ResetConnection takes its values back from settings rather than from dc. This way
            // the web API URL and hosting key stored during registration travel with the database
            // fields.
            da.ResetConnection(Properties.Settings.Default.DatabaseServer, Properties.Settings.Default.DatabaseName,
                Properties.Settings.Default.DatabaseAzure,
                Properties.Settings.Default.DatabaseTrustedConnection, Properties.Settings.Default.DatabaseUser,
                Properties.Settings.Default.DatabasePassword,
                Properties.Settings.Default.WebApiUrl,
                Properties.Settings.Default.WebApiHostingKey);

            da.DatabaseConnection.PrefixIdWithTable = true;
        }

        private void CreateDatabase_OnCompleted(bool status)
        {
            // Only success enables Next. After a failure Next stays off, as it was when the user
            // left SelectServer, so the user cannot move forward from CreateDatabase.
            if (status)
                wizardControl1.NextButtonEnabled = true;
            else
            {
                MessageBox.Show("An error occurred while creating the database.  Please check the log for details");
            }
        }

        /// <summary>
        /// Saves the current connection as a key file that other users can load on the
        /// SelectKeyFile step.
        /// </summary>
        private void bnKeyFile_Click(object sender, EventArgs e)
        {
            var fd = new SaveFileDialog();

            // Uses the same default name as openFileDialog1 on SelectKeyFile, so the open dialog
            // suggests a file saved here.
            fd.FileName = "lifecheckkey.xml";
            fd.Filter = "Xml File|*.xml";

            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                var da = new LifeCheckDataAccess();
                // Takes the DatabaseConnection of a new data access object through the
                // DataAccessBase cast and passes it to KeyFile, which writes it to the chosen
                // path.
                var dc = ((DataAccessBase) da).DatabaseConnection;

                var keyFile = new KeyFile(dc);

                keyFile.Save(fd.FileName);

                MessageBox.Show($"Keyfile created as {fd.FileName} and can be sent to other users");
            }
        }
        #endregion

        /// <summary>
        /// Imports SampleData.csv from the executable's folder on a background worker. Navigation
        /// is off until the worker completes, and Back stays disabled afterwards.
        /// </summary>
        private void bnImport_Click(object sender, EventArgs e)
        {
            // SampleData.csv must sit in the folder of the executing assembly. A missing file
            // returns before any control is disabled.
            var exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // For example, an assembly folder of C:\App gives C:\App\SampleData.csv.
            _sampleFile = System.IO.Path.Combine(exePath, "SampleData.csv");
            
            if (!System.IO.File.Exists(_sampleFile))
            {
                MessageBox.Show("The sample import file could not be found.", "No Sample Data");
                return;
            }

            // Back is not re-enabled after the worker completes, so once an import starts the user
            // can only go forward.
            wizardControl1.NextButtonEnabled = wizardControl1.BackButtonEnabled = false;
            // No code in this class re-enables the import button, so it cannot start a second run
            // while the busy worker would reject one.
            bnImport.Enabled = false;

            // The line count, heading included, becomes the progress bar maximum, and each
            // processed line steps the bar by one. If fewer lines are reported than counted, the
            // bar stops short, which is why completion forces it to Maximum.
            var lineCount = 0;

            // Count lines...
            using (var reader = new System.IO.StreamReader(_sampleFile))
                while (reader.ReadLine() != null) lineCount++;

            // For example, a heading plus 50 data lines gives Maximum 51. If 50 processed events
            // arrive, the bar stops at 50 until completion sets it to 51.
            upbImport.Maximum = lineCount;
            upbImport.Minimum = 0;
            upbImport.Value = 0;

            var sb = new StringBuilder();

            // [Completed] and [Remaining] are tokens the UltraProgressBar replaces with its
            // current counts when drawing the text.
            sb.Append("Lines processed: ");
            sb.Append("[Completed]");
            sb.Append(", remaining: ");
            sb.Append("[Remaining]");

            upbImport.Text = sb.ToString();
            upbImport.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            upbImport.TextVisible = true;

            // Reset to Default in backgroundWorker1_RunWorkerCompleted.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Returns at once. DoWork runs on a pool thread, while ProgressChanged and
            // RunWorkerCompleted are raised back on the UI thread that started the worker.
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread, and progress reaches the UI through ReportProgress.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The list view is created on the worker thread only as PartImporter's output target,
            // and this code never adds it to a form.
            var lv = new Infragistics.Win.UltraWinListView.UltraListView();

            lv.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;

            _partImporter = new PartImporter(_sampleFile, lv);

            _partImporter.ValidateImportFileHeadings();

            // Handlers are attached before DoImport so that every processed line raises
            // ReportProgress.
            _partImporter.OnImportLineProcessed += partImporter_OnImportLineProcessed;
            _partImporter.OnImportLineMessage += partImporter_OnImportLineMessage;

            // Imported parts go to the first standard location of the Admin department. A missing
            // department or location throws here, before any import.
            var dept = Department.GetDetails("Admin");

            var loc = dept.Locations()[0];

            // The build template is added before the import, and DoImport receives it together
            // with the location and the distance measurement setting.
            var bt = new BuildTemplate("", "CALDARIO-DEMO", BuildTemplate.TemplateType.Build);
            bt.Add();

            // Import failures are swallowed so the demo chassis location below is still added.
            try
            {
                _partImporter.DoImport(bt, true, true, loc, Properties.Settings.Default.DistanceMeasurement);
            }
            catch (Exception)
            {
            }

            // Add a chassis position...

            var chassis = new Location
            {
                DepartmentId = dept.Id,
                Name = "CALDARIO_DEMO_001",
                IsChassis = true
            };

            chassis.Add();
        }

        private void partImporter_OnImportLineMessage(string msg)
        {
        }

        private void partImporter_OnImportLineProcessed()
        {
            // The argument is only a non-zero marker, not a percentage. ProgressChanged ignores 0
            // and steps the bar by one per processed line.
            backgroundWorker1.ReportProgress(1);
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 0) return;

            upbImport.IncrementValue(1);
        }

        private void
            backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Fills the bar even when fewer lines were reported than counted, such as the heading
            // line.
            upbImport.Value = upbImport.Maximum;
            wizardControl1.NextButtonEnabled = true;

            // Restores the cursor that bnImport_Click set before starting the worker.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            MessageBox.Show("Sample data import complete - click 'Next'");
        }

        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never created it. Designer parts such as
            // imageList1 are released through it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds every control and adds the seven steps to wizardControl1 in the order that the
        /// index switch in wizardControl_NextButtonClick depends on. It also wires the wizard's
        /// Next, Cancel and Finish events and the worker's events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetupWizard));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.wizardControl1 = new WizardBase.WizardControl();
            this.Welcome = new WizardBase.StartStep();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.Registration = new WizardBase.IntermediateStep();
            this.bnValidate = new Infragistics.Win.Misc.UltraButton();
            this.lblApiKey = new System.Windows.Forms.Label();
            this.tbApiKey = new System.Windows.Forms.TextBox();
            this.bnRegister = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.label6 = new System.Windows.Forms.Label();
            this.tbCompanyID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbCompanyName = new System.Windows.Forms.TextBox();
            this.umeCompanyPin = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.SelectKeyFile = new WizardBase.IntermediateStep();
            this.bnLoadKeyFile = new Infragistics.Win.Misc.UltraButton();
            this.bnBrowseKeyFile = new System.Windows.Forms.Button();
            this.tbKeyFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SelectServer = new WizardBase.IntermediateStep();
            this.bnTestConnect = new System.Windows.Forms.Button();
            this.cbAzureDatabase = new System.Windows.Forms.CheckBox();
            this.bnChooseDatabases = new System.Windows.Forms.Button();
            this.lbServerExample = new System.Windows.Forms.Label();
            this.tbServerName = new System.Windows.Forms.TextBox();
            this.tbDatabaseName = new System.Windows.Forms.TextBox();
            this.lbDatabaseName = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblLogin = new System.Windows.Forms.Label();
            this.ddlAuthType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbChangeDB = new System.Windows.Forms.Label();
            this.CreateDatabase = new WizardBase.IntermediateStep();
            this.createDatabaseControl1 = new CreateDatabaseControl();
            this.SampleData = new WizardBase.IntermediateStep();
            this.upbImport = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.bnImport = new System.Windows.Forms.Button();
            this.lblSampleData = new System.Windows.Forms.Label();
            this.Finish = new WizardBase.FinishStep();
            this.lblKeyFile = new System.Windows.Forms.Label();
            this.bnKeyFile = new Infragistics.Win.Misc.UltraButton();
            this.lblFinishText = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.createDatabaseControl2 = new CreateDatabaseControl();
            this.Welcome.SuspendLayout();
            this.Registration.SuspendLayout();
            this.SelectKeyFile.SuspendLayout();
            this.SelectServer.SuspendLayout();
            this.CreateDatabase.SuspendLayout();
            this.SampleData.SuspendLayout();
            this.Finish.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.BackButtonEnabled = true;
            this.wizardControl1.BackButtonVisible = true;
            this.wizardControl1.CancelButtonEnabled = true;
            this.wizardControl1.CancelButtonVisible = true;
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.HelpButtonEnabled = true;
            this.wizardControl1.HelpButtonVisible = false;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.NextButtonEnabled = true;
            this.wizardControl1.NextButtonVisible = true;
            this.wizardControl1.Size = new System.Drawing.Size(736, 438);
            this.wizardControl1.WizardSteps.Add(this.Welcome);
            this.wizardControl1.WizardSteps.Add(this.Registration);
            this.wizardControl1.WizardSteps.Add(this.SelectKeyFile);
            this.wizardControl1.WizardSteps.Add(this.SelectServer);
            this.wizardControl1.WizardSteps.Add(this.CreateDatabase);
            this.wizardControl1.WizardSteps.Add(this.SampleData);
            this.wizardControl1.WizardSteps.Add(this.Finish);
            this.wizardControl1.CancelButtonClick += new System.EventHandler(this.CancelClicked);
            this.wizardControl1.FinishButtonClick += new System.EventHandler(this.FinishClicked);
            this.wizardControl1.NextButtonClick += new WizardBase.WizardNextButtonClickEventHandler(this.wizardControl_NextButtonClick);
            // 
            // Welcome
            // 
            this.Welcome.BindingImage = Properties.Resources.wizard_side;
            this.Welcome.Controls.Add(this.ultraLabel2);
            this.Welcome.Icon = Properties.Resources.transparent;
            this.Welcome.Name = "Welcome";
            this.Welcome.Subtitle = "";
            this.Welcome.SubtitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Welcome.Title = "Welcome to LifeCheck V5";
            this.Welcome.TitleFont = new System.Drawing.Font("Verdana", 14F, System.Drawing.FontStyle.Bold);
            // 
            // ultraLabel2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.Location = new System.Drawing.Point(176, 68);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(548, 149);
            this.ultraLabel2.TabIndex = 7;
            this.ultraLabel2.Text = resources.GetString("ultraLabel2.Text");
            // 
            // Registration
            // 
            this.Registration.BindingImage = Properties.Resources.topbanner;
            this.Registration.Controls.Add(this.bnValidate);
            this.Registration.Controls.Add(this.lblApiKey);
            this.Registration.Controls.Add(this.tbApiKey);
            this.Registration.Controls.Add(this.bnRegister);
            this.Registration.Controls.Add(this.bnOK);
            this.Registration.Controls.Add(this.label6);
            this.Registration.Controls.Add(this.tbCompanyID);
            this.Registration.Controls.Add(this.label7);
            this.Registration.Controls.Add(this.tbCompanyName);
            this.Registration.Controls.Add(this.umeCompanyPin);
            this.Registration.Controls.Add(this.label8);
            this.Registration.Controls.Add(this.label5);
            this.Registration.ForeColor = System.Drawing.Color.White;
            this.Registration.Name = "Registration";
            this.Registration.SubtitleFont = new System.Drawing.Font("Verdana", 8.25F);
            this.Registration.Title = "Enter Registration Details";
            this.Registration.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            // 
            // bnValidate
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.bnValidate.Appearance = appearance2;
            this.bnValidate.Enabled = false;
            this.bnValidate.Location = new System.Drawing.Point(328, 349);
            this.bnValidate.Name = "bnValidate";
            this.bnValidate.Size = new System.Drawing.Size(99, 34);
            this.bnValidate.TabIndex = 10;
            this.bnValidate.Text = "Validate";
            this.bnValidate.Visible = false;
            this.bnValidate.Click += new System.EventHandler(this.bnValidate_Click);
            // 
            // lblApiKey
            // 
            this.lblApiKey.ForeColor = System.Drawing.Color.Black;
            this.lblApiKey.Location = new System.Drawing.Point(125, 300);
            this.lblApiKey.Name = "lblApiKey";
            this.lblApiKey.Size = new System.Drawing.Size(556, 19);
            this.lblApiKey.TabIndex = 8;
            this.lblApiKey.Text = "Now enter the 'Hosting Key' sent in the above Product Registration Email and click 'Validate'";
            this.lblApiKey.Visible = false;
            // 
            // tbApiKey
            // 
            this.tbApiKey.Location = new System.Drawing.Point(107, 322);
            this.tbApiKey.Name = "tbApiKey";
            this.tbApiKey.Size = new System.Drawing.Size(564, 20);
            this.tbApiKey.TabIndex = 9;
            this.tbApiKey.Visible = false;
            this.tbApiKey.TextChanged += new System.EventHandler(this.tbApiKey_TextChanged);
            // 
            // bnRegister
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.bnRegister.Appearance = appearance3;
            this.bnRegister.Location = new System.Drawing.Point(328, 231);
            this.bnRegister.Name = "bnRegister";
            this.bnRegister.Size = new System.Drawing.Size(99, 40);
            this.bnRegister.TabIndex = 7;
            this.bnRegister.Text = "Register...";
            this.bnRegister.Click += new System.EventHandler(this.bnRegister_Click);
            // 
            // bnOK
            // 
            this.bnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            appearance4.Image = Properties.Resources.lock_48;
            this.bnOK.Appearance = appearance4;
            this.bnOK.Location = new System.Drawing.Point(10631, 5802);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(100, 36);
            this.bnOK.TabIndex = 58;
            this.bnOK.Text = "Register";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(225, 168);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 14);
            this.label6.TabIndex = 3;
            this.label6.Text = "Licence ID:";
            // 
            // tbCompanyID
            // 
            this.tbCompanyID.Location = new System.Drawing.Point(327, 165);
            this.tbCompanyID.Name = "tbCompanyID";
            this.tbCompanyID.Size = new System.Drawing.Size(100, 20);
            this.tbCompanyID.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(225, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "Company Name:";
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Location = new System.Drawing.Point(327, 139);
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(204, 20);
            this.tbCompanyName.TabIndex = 2;
            this.tbCompanyName.TextChanged += new System.EventHandler(this.RegistrationDetails_TextChanged);
            // 
            // umeCompanyPin
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.FontData.SizeInPoints = 16F;
            appearance5.TextHAlignAsString = "Center";
            this.umeCompanyPin.Appearance = appearance5;
            this.umeCompanyPin.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludePromptChars;
            this.umeCompanyPin.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.umeCompanyPin.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeCompanyPin.InputMask = "nnnnnn";
            this.umeCompanyPin.Location = new System.Drawing.Point(327, 191);
            this.umeCompanyPin.Name = "umeCompanyPin";
            this.umeCompanyPin.NonAutoSizeHeight = 20;
            this.umeCompanyPin.Size = new System.Drawing.Size(100, 32);
            this.umeCompanyPin.TabIndex = 6;
            this.umeCompanyPin.ValueChanged += new System.EventHandler(this.umeCompanyPin_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(225, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(69, 14);
            this.label8.TabIndex = 5;
            this.label8.Text = "Licence PIN :";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(8, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(725, 63);
            this.label5.TabIndex = 0;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // SelectKeyFile
            // 
            this.SelectKeyFile.BindingImage = Properties.Resources.topbanner;
            this.SelectKeyFile.Controls.Add(this.bnLoadKeyFile);
            this.SelectKeyFile.Controls.Add(this.bnBrowseKeyFile);
            this.SelectKeyFile.Controls.Add(this.tbKeyFile);
            this.SelectKeyFile.Controls.Add(this.label1);
            this.SelectKeyFile.Controls.Add(this.label4);
            this.SelectKeyFile.ForeColor = System.Drawing.Color.White;
            this.SelectKeyFile.Name = "SelectKeyFile";
            this.SelectKeyFile.SubtitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectKeyFile.Title = "Configuration Key File";
            this.SelectKeyFile.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // bnLoadKeyFile
            // 
            appearance6.ForeColor = System.Drawing.Color.Black;
            appearance6.Image = Properties.Resources.database;
            this.bnLoadKeyFile.Appearance = appearance6;
            this.bnLoadKeyFile.Location = new System.Drawing.Point(318, 178);
            this.bnLoadKeyFile.Name = "bnLoadKeyFile";
            this.bnLoadKeyFile.Size = new System.Drawing.Size(99, 37);
            this.bnLoadKeyFile.TabIndex = 34;
            this.bnLoadKeyFile.Text = "Load...";
            this.bnLoadKeyFile.Click += new System.EventHandler(this.bnLoadKeyFile_Click);
            // 
            // bnBrowseKeyFile
            // 
            this.bnBrowseKeyFile.ForeColor = System.Drawing.Color.Black;
            this.bnBrowseKeyFile.Location = new System.Drawing.Point(423, 151);
            this.bnBrowseKeyFile.Name = "bnBrowseKeyFile";
            this.bnBrowseKeyFile.Size = new System.Drawing.Size(29, 23);
            this.bnBrowseKeyFile.TabIndex = 32;
            this.bnBrowseKeyFile.Text = "...";
            this.bnBrowseKeyFile.UseVisualStyleBackColor = true;
            this.bnBrowseKeyFile.Click += new System.EventHandler(this.bnBrowseKeyFile_Click);
            // 
            // tbKeyFile
            // 
            this.tbKeyFile.ForeColor = System.Drawing.Color.Black;
            this.tbKeyFile.Location = new System.Drawing.Point(130, 151);
            this.tbKeyFile.Name = "tbKeyFile";
            this.tbKeyFile.Size = new System.Drawing.Size(287, 20);
            this.tbKeyFile.TabIndex = 31;
            this.tbKeyFile.TextChanged += new System.EventHandler(this.tbKeyFile_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(45, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Key File :";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(12, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(721, 63);
            this.label4.TabIndex = 29;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // SelectServer
            // 
            this.SelectServer.BindingImage = Properties.Resources.topbanner;
            this.SelectServer.Controls.Add(this.bnTestConnect);
            this.SelectServer.Controls.Add(this.cbAzureDatabase);
            this.SelectServer.Controls.Add(this.bnChooseDatabases);
            this.SelectServer.Controls.Add(this.lbServerExample);
            this.SelectServer.Controls.Add(this.tbServerName);
            this.SelectServer.Controls.Add(this.tbDatabaseName);
            this.SelectServer.Controls.Add(this.lbDatabaseName);
            this.SelectServer.Controls.Add(this.tbPassword);
            this.SelectServer.Controls.Add(this.tbUsername);
            this.SelectServer.Controls.Add(this.lblPassword);
            this.SelectServer.Controls.Add(this.lblLogin);
            this.SelectServer.Controls.Add(this.ddlAuthType);
            this.SelectServer.Controls.Add(this.label3);
            this.SelectServer.Controls.Add(this.label2);
            this.SelectServer.Controls.Add(this.lbChangeDB);
            this.SelectServer.ForeColor = System.Drawing.Color.White;
            this.SelectServer.Name = "SelectServer";
            this.SelectServer.Subtitle = "Here you will select the instance of Microsoft SQL Server which will hold the LifeCheck database \r\nand define how LifeCheck will connect to that server.";
            this.SelectServer.SubtitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectServer.Title = "Select Database Server";
            this.SelectServer.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // bnTestConnect
            // 
            this.bnTestConnect.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnTestConnect.Location = new System.Drawing.Point(424, 301);
            this.bnTestConnect.Name = "bnTestConnect";
            this.bnTestConnect.Size = new System.Drawing.Size(119, 35);
            this.bnTestConnect.TabIndex = 32;
            this.bnTestConnect.Text = "Test Connect";
            this.bnTestConnect.UseVisualStyleBackColor = true;
            this.bnTestConnect.Click += new System.EventHandler(this.bnTestConnect_Click);
            // 
            // cbAzureDatabase
            // 
            this.cbAzureDatabase.AutoSize = true;
            this.cbAzureDatabase.ForeColor = System.Drawing.Color.Black;
            this.cbAzureDatabase.Location = new System.Drawing.Point(424, 131);
            this.cbAzureDatabase.Name = "cbAzureDatabase";
            this.cbAzureDatabase.Size = new System.Drawing.Size(172, 17);
            this.cbAzureDatabase.TabIndex = 31;
            this.cbAzureDatabase.Text = "Microsoft Azure Database";
            this.cbAzureDatabase.UseVisualStyleBackColor = true;
            // 
            // bnChooseDatabases
            // 
            this.bnChooseDatabases.ForeColor = System.Drawing.Color.Black;
            this.bnChooseDatabases.Location = new System.Drawing.Point(356, 128);
            this.bnChooseDatabases.Name = "bnChooseDatabases";
            this.bnChooseDatabases.Size = new System.Drawing.Size(29, 23);
            this.bnChooseDatabases.TabIndex = 28;
            this.bnChooseDatabases.Text = "...";
            this.bnChooseDatabases.UseVisualStyleBackColor = true;
            this.bnChooseDatabases.Click += new System.EventHandler(this.bnChooseDatabases_Click);
            // 
            // lbServerExample
            // 
            this.lbServerExample.AutoSize = true;
            this.lbServerExample.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic);
            this.lbServerExample.ForeColor = System.Drawing.Color.Black;
            this.lbServerExample.Location = new System.Drawing.Point(138, 154);
            this.lbServerExample.Name = "lbServerExample";
            this.lbServerExample.Size = new System.Drawing.Size(173, 13);
            this.lbServerExample.TabIndex = 27;
            this.lbServerExample.Text = "eg COMPUTER\\SQLINSTANCE";
            // 
            // tbServerName
            // 
            this.tbServerName.ForeColor = System.Drawing.Color.Black;
            this.tbServerName.Location = new System.Drawing.Point(138, 129);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Size = new System.Drawing.Size(212, 21);
            this.tbServerName.TabIndex = 26;
            // 
            // tbDatabaseName
            // 
            this.tbDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.tbDatabaseName.Location = new System.Drawing.Point(141, 309);
            this.tbDatabaseName.Name = "tbDatabaseName";
            this.tbDatabaseName.Size = new System.Drawing.Size(247, 21);
            this.tbDatabaseName.TabIndex = 25;
            this.tbDatabaseName.Text = "lifecheck";
            // 
            // lbDatabaseName
            // 
            this.lbDatabaseName.AutoSize = true;
            this.lbDatabaseName.ForeColor = System.Drawing.Color.Black;
            this.lbDatabaseName.Location = new System.Drawing.Point(14, 312);
            this.lbDatabaseName.Name = "lbDatabaseName";
            this.lbDatabaseName.Size = new System.Drawing.Size(66, 13);
            this.lbDatabaseName.TabIndex = 22;
            this.lbDatabaseName.Text = "Database:";
            // 
            // tbPassword
            // 
            this.tbPassword.Enabled = false;
            this.tbPassword.ForeColor = System.Drawing.Color.Black;
            this.tbPassword.Location = new System.Drawing.Point(242, 261);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(146, 21);
            this.tbPassword.TabIndex = 21;
            // 
            // tbUsername
            // 
            this.tbUsername.Enabled = false;
            this.tbUsername.ForeColor = System.Drawing.Color.Black;
            this.tbUsername.Location = new System.Drawing.Point(242, 235);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(146, 21);
            this.tbUsername.TabIndex = 20;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Enabled = false;
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Location = new System.Drawing.Point(138, 264);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(66, 13);
            this.lblPassword.TabIndex = 19;
            this.lblPassword.Text = "Password:";
            // 
            // lblLogin
            // 
            this.lblLogin.AutoSize = true;
            this.lblLogin.Enabled = false;
            this.lblLogin.ForeColor = System.Drawing.Color.Black;
            this.lblLogin.Location = new System.Drawing.Point(138, 238);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(42, 13);
            this.lblLogin.TabIndex = 18;
            this.lblLogin.Text = "Login:";
            // 
            // ddlAuthType
            // 
            this.ddlAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlAuthType.ForeColor = System.Drawing.Color.Black;
            this.ddlAuthType.FormattingEnabled = true;
            this.ddlAuthType.Items.AddRange(new object[] {
            "Windows Authentication",
            "SQL Server Authentication"});
            this.ddlAuthType.Location = new System.Drawing.Point(141, 198);
            this.ddlAuthType.Name = "ddlAuthType";
            this.ddlAuthType.Size = new System.Drawing.Size(247, 21);
            this.ddlAuthType.TabIndex = 15;
            this.ddlAuthType.SelectedIndexChanged += new System.EventHandler(this.ddlAuthType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(13, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Authentication:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(10, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Server Name:";
            // 
            // lbChangeDB
            // 
            this.lbChangeDB.ForeColor = System.Drawing.Color.Black;
            this.lbChangeDB.Location = new System.Drawing.Point(12, 76);
            this.lbChangeDB.Name = "lbChangeDB";
            this.lbChangeDB.Size = new System.Drawing.Size(721, 49);
            this.lbChangeDB.TabIndex = 0;
            this.lbChangeDB.Text = "Please specify the instance of Microsoft SQL Server which is to hold the LifeCheck Database.  You may also click the browse button to search for available SQL Servers.";
            // 
            // CreateDatabase
            // 
            this.CreateDatabase.BindingImage = Properties.Resources.wizard_side;
            this.CreateDatabase.Controls.Add(this.createDatabaseControl1);
            this.CreateDatabase.ForeColor = System.Drawing.Color.White;
            this.CreateDatabase.Name = "CreateDatabase";
            this.CreateDatabase.Subtitle = "Here we will create a new, blank LifeCheck Database.";
            this.CreateDatabase.SubtitleFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CreateDatabase.Title = "Database Creation";
            this.CreateDatabase.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // createDatabaseControl1
            // 
            this.createDatabaseControl1.Location = new System.Drawing.Point(0, 68);
            this.createDatabaseControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.createDatabaseControl1.Name = "createDatabaseControl1";
            this.createDatabaseControl1.Size = new System.Drawing.Size(859, 321);
            this.createDatabaseControl1.TabIndex = 0;
            // 
            // SampleData
            // 
            this.SampleData.BindingImage = Properties.Resources.wizard_side;
            this.SampleData.Controls.Add(this.upbImport);
            this.SampleData.Controls.Add(this.bnImport);
            this.SampleData.Controls.Add(this.lblSampleData);
            this.SampleData.ForeColor = System.Drawing.Color.White;
            this.SampleData.Name = "SampleData";
            this.SampleData.Subtitle = "Here we can add some sample data to your LifeCheck Database";
            this.SampleData.SubtitleFont = new System.Drawing.Font("Verdana", 8.25F);
            this.SampleData.Title = "Add Sample Data";
            this.SampleData.TitleFont = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // upbImport
            // 
            this.upbImport.Location = new System.Drawing.Point(15, 360);
            this.upbImport.Name = "upbImport";
            this.upbImport.Size = new System.Drawing.Size(709, 23);
            this.upbImport.TabIndex = 35;
            this.upbImport.Text = "[Formatted]";
            // 
            // bnImport
            // 
            this.bnImport.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.bnImport.Location = new System.Drawing.Point(285, 153);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(119, 47);
            this.bnImport.TabIndex = 34;
            this.bnImport.Text = "Import Sample Data";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // lblSampleData
            // 
            this.lblSampleData.ForeColor = System.Drawing.Color.Black;
            this.lblSampleData.Location = new System.Drawing.Point(12, 83);
            this.lblSampleData.Name = "lblSampleData";
            this.lblSampleData.Size = new System.Drawing.Size(712, 49);
            this.lblSampleData.TabIndex = 33;
            this.lblSampleData.Text = "Would you like LifeCheck to import some sample data to help you get started?\r\n\r\nThis can be easily deleted at a later date if necessary.";
            // 
            // Finish
            // 
            this.Finish.BackgroundImage = Properties.Resources.wizard_bg;
            this.Finish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Finish.Controls.Add(this.lblKeyFile);
            this.Finish.Controls.Add(this.bnKeyFile);
            this.Finish.Controls.Add(this.lblFinishText);
            this.Finish.Controls.Add(this.ultraLabel4);
            this.Finish.Name = "Finish";
            // 
            // lblKeyFile
            // 
            this.lblKeyFile.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyFile.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeyFile.ForeColor = System.Drawing.Color.Black;
            this.lblKeyFile.Location = new System.Drawing.Point(12, 296);
            this.lblKeyFile.Name = "lblKeyFile";
            this.lblKeyFile.Size = new System.Drawing.Size(712, 49);
            this.lblKeyFile.TabIndex = 41;
            this.lblKeyFile.Text = resources.GetString("lblKeyFile.Text");
            // 
            // bnKeyFile
            // 
            appearance7.Image = Properties.Resources.database;
            this.bnKeyFile.Appearance = appearance7;
            this.bnKeyFile.Location = new System.Drawing.Point(581, 348);
            this.bnKeyFile.Name = "bnKeyFile";
            this.bnKeyFile.Size = new System.Drawing.Size(143, 30);
            this.bnKeyFile.TabIndex = 40;
            this.bnKeyFile.Text = "Create Key File...";
            this.bnKeyFile.Click += new System.EventHandler(this.bnKeyFile_Click);
            // 
            // lblFinishText
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblFinishText.Appearance = appearance8;
            this.lblFinishText.AutoSize = true;
            this.lblFinishText.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.lblFinishText.Location = new System.Drawing.Point(112, 70);
            this.lblFinishText.Name = "lblFinishText";
            this.lblFinishText.Size = new System.Drawing.Size(542, 18);
            this.lblFinishText.TabIndex = 8;
            this.lblFinishText.Text = "You may now click 'Finish' to exit from this Wizard and start using LifeCheck V5";
            // 
            // ultraLabel4
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance9;
            this.ultraLabel4.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel4.Location = new System.Drawing.Point(294, 30);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(111, 23);
            this.ultraLabel4.TabIndex = 7;
            this.ultraLabel4.Text = "Success!";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "cross-small.BMP");
            this.imageList1.Images.SetKeyName(1, "tick-small.BMP");
            this.imageList1.Images.SetKeyName(2, "clock-small.bmp");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "lifecheckkey.xml";
            this.openFileDialog1.Filter = "XML files|*.xml";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // createDatabaseControl2
            // 
            this.createDatabaseControl2.Location = new System.Drawing.Point(623, 0);
            this.createDatabaseControl2.Name = "createDatabaseControl2";
            this.createDatabaseControl2.Size = new System.Drawing.Size(8, 8);
            this.createDatabaseControl2.TabIndex = 0;
            // 
            // FormSetupWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(736, 438);
            this.Controls.Add(this.createDatabaseControl2);
            this.Controls.Add(this.wizardControl1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetupWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LifeCheck V5 Setup Wizard";
            this.Welcome.ResumeLayout(false);
            this.Registration.ResumeLayout(false);
            this.Registration.PerformLayout();
            this.SelectKeyFile.ResumeLayout(false);
            this.SelectKeyFile.PerformLayout();
            this.SelectServer.ResumeLayout(false);
            this.SelectServer.PerformLayout();
            this.CreateDatabase.ResumeLayout(false);
            this.SampleData.ResumeLayout(false);
            this.Finish.ResumeLayout(false);
            this.Finish.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
