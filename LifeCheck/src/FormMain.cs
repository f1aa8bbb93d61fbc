/*
 * Hosts the application's main window: a ribbon of tools above one fill panel, in which a single
 * work panel is shown at a time and each panel is built the first time it is asked for. On load it
 * migrates old user settings, runs the setup wizard, picks a race series, connects to the database
 * and upgrades it if needed, loads the product key and logs the user in. It then trims the ribbon
 * for hosting, licence and user rights before showing the last-used panel. Ribbon clicks reach
 * ultraToolbarsManager1_ToolClick, which either opens a modal form or calls DisplayPanel;
 * DisplayPanel caches each panel in its own field, hides the others and saves the panel name as
 * the next start screen. Shared state lives in GlobalSettings.Instance (logged-in user, product
 * key, database settings) and in the per-user Properties.Settings, and both Logout and closing run
 * CloseAll before Logout rebuilds the ribbon from its restore point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using CALDARIO.Common;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Main window class; dialogs and panels elsewhere reach this instance through
    /// GlobalSettings.Instance.GetMainForm, which FormMain_Load sets once the database connection
    /// is known.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// Opened by the "Visit our Web Site" tool through Process.Start, so it has to be something
        /// the shell can launch.
        /// </summary>
        public static String WebsiteUrl = "http://www.vendor.example";
        /// <summary>
        /// Passed to ApplicationUpdater.CheckForUpdates both at start-up, when auto_updatecheck is
        /// on, and from the "Check for Updates" tool.
        /// </summary>
        public static String UpdateUrl = "http://downloads.vendor.example/lifecheck/lifecheck_updates.xml";

        /// <summary>
        /// Ribbon tool currently drawn in slate grey on white. ToolClick resets this tool's
        /// instance appearance before it colours the newly clicked tool, so only one tool is
        /// highlighted at a time.
        /// </summary>
        private ToolBase _selectedTool;

        /// <summary>
        /// Copied from FormLogin.MultipleLogins after an interactive login and sent as the ml flag
        /// ("y" or "n") by LogUsage; it stays false after an auto-logon.
        /// </summary>
        private bool _multipleLogins;

        /// <summary>
        /// The single modeless add-session window, or null when none is open, which is how
        /// DisplayAddMilesForm decides whether to create a window or bring the existing one
        /// forward.
        /// </summary>
        private FormAddSession _addMilesForm = null;

        /// <summary>
        /// Work panels from here down are created on first use by DisplayPanel, added once to
        /// FormMain_Fill_Panel and reused after that; a null field means the panel has not been
        /// built yet or was dropped by Logout.
        /// </summary>
        private ComponentEntryControl _componentEntryControl = null;
        private RelocateControl _relocateControl = null;
        private ShowLifeControl _showLifeControl = null;
        private PartViewControl _partViewControl = null;
        private RaceCalendarControl _raceCalendarViewControl = null;
        private ChassisHistoryControl _chassisHistoryControl = null;
        private SessionHistoryControl _sessionHistoryControl = null;
        private InventoryControl _inventoryControl = null;
        private ChassisViewControl _chassisViewControl = null;
        private ForecastingControl _forecastingControl = null;
        private PurchasingControl _purchasingControl = null;
        private CalibrationView _calibrationControl = null;
        private ChassisBuilderControl _chassisBuilderControl = null;
        private SessionReportControl _sessionReportControl = null;
        private SessionComponentReportView _sessionComponentReportControl = null;
        private FaultsControl _faultsControl = null;
        private Forms.FaultTracking.FaultsDashboardPanel _faultsDashboardPanel = null;
        private WheelsHistoryControl _wheelsHistoryControl = null;
        private OverviewControl _overviewControl = null;
        /// <summary>
        /// The same AllocationsControl type is held twice: the false constructor argument gives the
        /// definition panel, and true gives the confirmation panel.
        /// </summary>
        private Forms.MainPanels.AllocationsControl _allocationsDefinitionControl = null;
        private Forms.MainPanels.AllocationsControl _allocationsConfirmControl = null;
        private Forms.MainPanels.UiilSubmissionControl _uiilSubmissionControl = null;
        
        /// <summary>
        /// Administration panels, also built on demand by DisplayPanel and kept until the form
        /// closes.
        /// </summary>
        private BarcodeSettingsPanel _barcodeSettingsPanel = null;
        private ColorCodingPanel _colorCodingPanel = null;
        private DepartmentSettingsPanel _departmentSettingsPanel = null;
        private DepartmentsPanel _departmentsPanel = null;
        private SessionDriverPanel _sessionDriverPanel = null;
        private RaceSeriesPanel _raceSeriesPanel = null;
        private GlobalSettingsPanel _globalSettingsPanel = null;
        private GlobalFoldersPanel _globalFoldersPanel = null;
        private RemoteDatabasePanel _remoteDatabasePanel = null;
        private PurchasingSettingsPanel _purchasingSettingsPanel = null;
        private ManufacturersAndSuppliersPanel _manufacturerssuppliersPanel = null;
        private ChassisNumbersPanel _chassisNumbersPanel = null;
        private CircuitsPanel _circuitsPanel = null;
        private DataSetupPanel _dataSetupPanel = null;
        private Forms.Admin.ChassisTemplatesPanel _chassisTemplatesPanel = null;
        private DepartmentLocationsPanel _departmentLocationsPanel = null;
        private FaultTrackSettingsPanel _faultTrackSettingsPanel = null;
        private Forms.Admin.AllocationTemplateControl _allocationTemplateControl = null;
        private Forms.Admin.DataImportPanel _dataimportPanel = null;

        private Forms.Admin.TeamsPanel _teamsPanel = null;
        private BomImportControlV4 _bomImportControl = null;

        /// <summary>
        /// The panel that is visible and docked Fill. DisplayPanel calls OnPanelHiding on it before
        /// switching and OnPanelOpening on its replacement, and RefreshPanel forwards to it.
        /// </summary>
        private LifeCheckMainPanel _panelBeingDisplayed = null;

        /// <summary>
        /// Race series chosen at start-up. It stays null in detached mode or when no series exist,
        /// and Login then leaves the series out of the status bar text.
        /// </summary>
        private RaceSeries _currentRaceSeries;

        /// <summary>
        /// Created only after a successful start-up login and disposed by CloseAll; the
        /// null-conditional call there covers a close that happens before it exists.
        /// </summary>
        private WebHookEventProcessor _webHookEventProcessor = null;

        /// <summary>
        /// Every panel DisplayPanel has created, in creation order; Logout clears it together with
        /// the panel fields.
        /// </summary>
        private readonly List<LifeCheckMainPanel> _listMainPanels = new List<LifeCheckMainPanel>();

        /// <summary>
        /// Lets panels and dialogs find out which main panel is on screen; returns null until the
        /// first DisplayPanel call.
        /// </summary>
        public LifeCheckMainPanel GetPanelBeingDisplayed()
        {
            return _panelBeingDisplayed;
        }


        #region Object Construction and Destruction

        /// <summary>
        /// Only builds the designer layout. All connection, licensing and login work waits for the
        /// Load event, so that dialogs can be shown with this form as their owner.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            // The compiled help file is looked up next to the executable, and the Help tool later
            // opens whatever path this holds.
            helpProvider1.HelpNamespace = Path.Combine(Application.StartupPath, "LifeCheck.chm");
        }

        #endregion Object Construction and Destruction


        #region Form Events

        /// <summary>
        /// Start-up sequence in which each step relies on the one before. Settings are migrated
        /// before the initialised flag is read, the connection exists before any LifeCheckSettings
        /// value is read, and the product key is loaded before the ribbon is trimmed for licensed
        /// options.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Outcome flag read at the end of the method: 0 carries on, 1 closes the form, and 2
            // restarts the application.
            int resetform = 0;

            CALDARIO.Common.Logger.Info("Application started.", LifeCheck.Properties.Resources.Product);
            
            // Title used until the first DisplayPanel call replaces it with its own format.
            Text = LifeCheck.Properties.Resources.Product + @" " + Application.ProductVersion;

            // These three allocation tools are hidden before CreateRestorePoint below, so every
            // later ultraToolbarsManager1.Restore keeps them hidden as well.
            RemoveTool("Allocations");
            RemoveTool("Allocations Confirmation");
            RemoveTool("Allocations Setup");

            // An empty export folder falls back to the user's desktop; the value is only held in
            // memory until the next Settings.Save.
            if (Properties.Settings.Default.ExportFolder == "")
            {
                Properties.Settings.Default.ExportFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            // Check for recent upgrade to .Net4
            if (!Properties.Settings.Default.LifeCheckInitialised)
            {
                // Saving first writes the current per-user config file, which is the target that
                // an older copy may overwrite below.
                Properties.Settings.Default.Save();

                // Path of the running version's user.config; an older user.config, if one is
                // found, is copied over it and Reload pulls its values into
                // Properties.Settings.Default.
                String appConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;

                // Look in LocalApplicationData for LifeCheck old settings
                String settingsLocation = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TelraNor,_L");
                // Two folder levels are walked with GetNewestFolder, each time taking the most
                // recently created sub-folder: first an application folder, then a version folder
                // inside it that is expected to hold user.config.
                if (Directory.Exists(settingsLocation))
                {
                    String versionFolder = GetNewestFolder(settingsLocation);
                    if (versionFolder != "")
                    {
                        versionFolder = GetNewestFolder(versionFolder);
                        if (versionFolder != "")
                        {
                            String prevAppConfig = Path.Combine(versionFolder, "user.config");

                            if (File.Exists(prevAppConfig))
                            {
                                // Overwriting is allowed because the target was saved just above;
                                // if the copied settings carry LifeCheckInitialised, the wizard
                                // below is skipped.
                                File.Copy(prevAppConfig, appConfig, true);
                                Properties.Settings.Default.Reload();
                            }
                        }
                    }
                }
            }

            // Are we NOT Initialised?
            if (!Properties.Settings.Default.LifeCheckInitialised)
            {
                // The flag is read a second time because the migrated settings may have set it.
                Logger.Info("Application NOT Initialised, invoking Startup Wizard.", LifeCheck.Properties.Resources.Product);

                // The wizard is modal, and its Connected property decides whether start-up
                // continues.
                FormSetupWizard wizard = new FormSetupWizard();
                wizard.ShowDialog(this);

                if (wizard.Connected)
                {
                    Properties.Settings.Default.LifeCheckInitialised = true;
                }
                else
                {
                    // When the wizard did not connect, resetform becomes 1, so the login block is
                    // skipped and the form is closed at the end of this method.
                    Application.Exit();
                    resetform = 1;
                }
            }

            // Series selection only happens against a live database; in detached mode
            // _currentRaceSeries stays null.
            if (!GlobalSettings.Instance.DetachedMode)
            {
                // Is the RaceSeries feature being used?
                // Select the Race Series
                if (RaceSeriesList.Exists())
                {
                    if (RaceSeriesList.GetAll().Count > 0)
                    {
                        // Cancelling the series dialog asks the application to exit; otherwise its
                        // SelectedSeries becomes the series for this session and is logged.
                        FormSelectSeries seriesSelect = new FormSelectSeries();
                        if (seriesSelect.ShowDialog() != DialogResult.OK)
                        {
                            Application.Exit();
                        }

                        _currentRaceSeries = seriesSelect.SelectedSeries;

                        Logger.Info($"Race Series {_currentRaceSeries} Selected.", LifeCheck.Properties.Resources.Product);
                    }
                }
            }

            // db is built from the saved user settings: server, database, Azure flag,
            // trusted-connection flag, credentials, Web API URL and hosting key.
            LifeCheckDataAccess db = new LifeCheckDataAccess();
            db.ResetConnection(
                LifeCheck.Properties.Settings.Default.DatabaseServer,
                LifeCheck.Properties.Settings.Default.DatabaseName,
                LifeCheck.Properties.Settings.Default.DatabaseAzure,
                LifeCheck.Properties.Settings.Default.DatabaseTrustedConnection,
                LifeCheck.Properties.Settings.Default.DatabaseUser,
                LifeCheck.Properties.Settings.Default.DatabasePassword,
                LifeCheck.Properties.Settings.Default.WebApiUrl,
                LifeCheck.Properties.Settings.Default.WebApiHostingKey);

            // LifeCheck resides on the same server as the database
            // so turn on PrefixIdWithTable to make sure integrity constraints work
            db.DatabaseConnection.PrefixIdWithTable = true;

            // Check that we can talk to the selected database
            LifeCheckDataAccess dbTest = new LifeCheckDataAccess();
            // A separate instance runs the test, and any non-zero result counts as a failed
            // connection.
            if (dbTest.ValidateDatabaseConnection() != 0)
            {
                // A hosted (Web API) connection cannot be corrected here, so the user is shown the
                // URL and hosting key and the application is asked to exit. A direct SQL
                // connection gets FormDatabaseConnectionError instead, and any result other than
                // OK from it exits.
                if (db.UseWebAPI)
                {
                    // Trace Response
                    Logger.Info("Cannot connect to the Hosted database, please contact LifeCheck Support.", LifeCheck.Properties.Resources.Product);

                    System.Windows.Forms.MessageBox.Show("Cannot connect to the LifeCheck Hosted database\n\nWeb API URL : " + Properties.Settings.Default.WebApiUrl + "\nHosting Key : " + Properties.Settings.Default.WebApiHostingKey + "\n\nPlease check your network connection and if you continue to have issues, contact LifeCheck Support.",LifeCheck.Properties.Resources.Product);

                    Application.Exit();
                }
                else
                {
                    // Trace Response
                    Logger.Info("Test Connect to the Database failed, invoking Connection Error Form.", LifeCheck.Properties.Resources.Product);

                    FormDatabaseConnectionError errForm = new FormDatabaseConnectionError();

                    if (errForm.ShowDialog() != DialogResult.OK)
                        Application.Exit();
                }
            }

            // From here on settings come from the database through GlobalSettings; Units defaults
            // to Kilometers when no value is stored.
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
            LifeCheck.Properties.Settings.Default.DistanceMeasurement = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.Units, "Kilometers");
            
            // Apply the Database Settings
            LifeCheck.Properties.Settings.Default.DatabaseServer = db.DatabaseConnection.ServerName;
            LifeCheck.Properties.Settings.Default.DatabaseAzure = db.DatabaseConnection.AzureMode;
            LifeCheck.Properties.Settings.Default.DatabaseTrustedConnection = db.DatabaseConnection.UseTrustedConnection;
            LifeCheck.Properties.Settings.Default.DatabaseUser = db.DatabaseConnection.ServerUserName;
            LifeCheck.Properties.Settings.Default.DatabasePassword = db.DatabaseConnection.ServerPassword;
            LifeCheck.Properties.Settings.Default.DatabaseName = db.DatabaseConnection.DatabaseName;
            LifeCheck.Properties.Settings.Default.Save();

            // Snapshot of the ribbon with only the three allocation tools hidden. ResetRibbon
            // restores this state before every re-trim, which is how Logout brings back tools that
            // were hidden for the previous user.
            ultraToolbarsManager1.CreateRestorePoint();

            // The life code type comes from the user settings, and GetMainForm is set here so
            // later code can reach this window through GlobalSettings.
            GlobalSettings.Instance.LifeCodeType = LifeCheck.Properties.Settings.Default.LifeCodeType;
            GlobalSettings.Instance.GetMainForm = this;

            // Check the Database Version
            if (!CheckDatabaseVersion())
                Environment.Exit(0);

            // Validate that all Chassis names are unique
            if (LocationList.GetChassis(null, null, false, null, 0, false).GroupBy(x => x.Name).Any(c => c.Count() > 1))
                MessageBox.Show("Duplicate Chassis Names have been detected - this may indicate a problem with a previous database upgrade.\n\nYou can continue using LifeCheck but please contact Vendor Systems support for assistance.", "Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            GlobalSettings.Instance.ResetSettings();

            // The key is published to GlobalSettings before any licence dialog runs, because
            // IdentifyUnlicensedOptions, DisplayAddMilesForm and ToolClick all read it from there.
            LifeCheckProductKey productKey = LoadProductKey();
            GlobalSettings.Instance.ProductKey = productKey;
            // A trial key opens RegistrationForm, whose ProductKey then replaces the local copy. A
            // full key with no stored customer PIN opens FormRegistrationPin and then reloads the
            // key into GlobalSettings.
            if (productKey.IsTrial)
            {
                RegistrationForm frm = new RegistrationForm(productKey);
                frm.ShowDialog();
                productKey = frm.ProductKey;
            }
            else
            {
                String registrationPin = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCustomerPin, "");

                if (registrationPin == "")
                {
                    FormRegistrationPin pForm = new FormRegistrationPin();
                    pForm.ShowDialog();

                    GlobalSettings.Instance.ProductKey = LoadProductKey();
                }
            }
            // Warns two weeks ahead. A full key that will expire with 10 days left gives 10 <= 14,
            // so FormLicenseExpiry is shown and the key is then reloaded from settings; with 15
            // days left nothing is shown.
            if (!productKey.IsTrial &&
                productKey.WillExpire() &&
                productKey.DaysRemaining() <= 14)
            {
                FormLicenseExpiry fm = new FormLicenseExpiry(productKey);
                fm.ShowDialog();

                GlobalSettings.Instance.ProductKey = LoadProductKey();
            }

            // Are there Custom Style Settings
            String styleSettings = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.StyleFile, "");
            // A stored style path is applied only if the file still exists; otherwise the default
            // look is kept.
            if (styleSettings != "" && File.Exists(styleSettings))
            {
                Infragistics.Win.AppStyling.StyleManager.Load(styleSettings);
            }


            // Everything below needs a completed setup; a resetform of 1 from the wizard skips
            // straight to closing.
            if (resetform == 0)
            {
                // Are We in Factory/Race Mode
                if (CheckFactoryDatabaseClosed())
                    Environment.Exit(0);

                // Container captions and hosted-mode trims are applied here for the first time,
                // and InitializeRibbon repeats both after it restores the ribbon.
                SetRibbonPrimaryContainerItems();

                SetHostedItems();

                // Validates the registered pin, and displays data
                if (Login())
                {
                    // Log Usage
                    LogUsage(productKey);

                    // Sets GlobalSettings.DepartmentsAreDetached from the department list once a
                    // user is logged in.
                    HandleDetachedDepartments();

                    GlobalSettings.Instance.LoadCustomPartIcons();

                    // Display Ribbon
                    InitializeRibbon();

                    // Set Default Display
                    DisplayPanel(LifeCheck.Properties.Settings.Default.InitialScreen);
                    // The saved start screen is also looked up on the ribbon so that its button
                    // can be highlighted; a name not found in any ribbon group leaves
                    // _selectedTool null and nothing highlighted.
                    _selectedTool = FindMenuItem(LifeCheck.Properties.Settings.Default.InitialScreen);
                    if (_selectedTool != null)
                    {
                        _selectedTool.InstanceProps.AppearancesSmall.Appearance.BackColor = Color.LightSlateGray;
                        _selectedTool.InstanceProps.AppearancesSmall.Appearance.ForeColor = Color.White;
                    }

                    // The automatic check passes false, so an up-to-date result stays silent at
                    // start-up.
                    if (LifeCheck.Properties.Settings.Default.auto_updatecheck)
                    {
                        this.CheckForUpdates(false);
                    }

                    // Do an Auto-Backup (If Enabled)
                    LifeCheckDataAccess dbCheck = new LifeCheckDataAccess();
                    // Auto-backup is never attempted over the Web API, and only when SqlAutoBackup
                    // is "Y"; PerformAutoBackup then applies its own further checks.
                    if (!dbCheck.UseWebAPI && settings.GetSetting(LifeCheckSettings.LifeCheckSetting.SqlAutoBackup, "N") == "Y")
                        PerformAutoBackup();

                    // Send the web hook events (when this computer is the one to, as the processor decides)
                    _webHookEventProcessor = new WebHookEventProcessor(WebHookEventProcessor.ProcessorRole.LifeCheck);
                    // Started only after a successful login; CloseAll disposes it.
                    _webHookEventProcessor.Start();
                }
                else
                {
                    // A cancelled login sends control to the close below.
                    resetform = 1;
                }
            }
            // Calling Close from inside Load ends the form, and the return skips the restart
            // check.
            if (resetform == 1)
            {
                Close();
                return;
            }
            if (resetform == 2)
            {
                // restart the ap due to external enforcement of a login
                Application.Restart();
            }
        }
        
        /// <summary>
        /// Returns the full path of the sub-folder with the latest creation time, or an empty
        /// string when there is none apart from the excluded one. Folders are compared by creation
        /// time, not by name.
        /// </summary>
        private string GetNewestFolder(String inFolder)
        {
            // Do not include THIS version
            String exclude = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;

            String[] folders = Directory.GetDirectories(inFolder);

            String folderDone = "";
            DateTime newestFolder = DateTime.MinValue;
            foreach (string folder in folders)
            {
                DateTime thisFolder = Directory.GetCreationTime(folder);
                // A folder is skipped when the current config path starts with it, so the folder
                // that holds the running version's own user.config is never returned, even if it
                // is the newest.
                if (thisFolder > newestFolder && !exclude.StartsWith(folder))
                {
                    newestFolder = thisFolder;

                    folderDone = folder;
                }
            }

            return folderDone;
        }

        /// <summary>
        /// Logs usage to help us keep a number of users in use
        /// </summary>
        private void LogUsage(LifeCheckProductKey productKey)
        {
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;

            // Is this a 'real' install
            bool development = Environment.MachineName == "DEV2";
            // Nothing is sent for trial keys or when DisableUsageLogging is "Y". The work runs on
            // a thread-pool task, so start-up does not wait for the statistics query or the
            // network call.
            if (!productKey.IsTrial && settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DisableUsageLogging, "N") != "Y")
            {
                Task.Run(() => {

                    // On the machine matched by the development check, the literal strings replace
                    // the registered company id and PIN.
                    String productID = development ? "DEV_PRODUCT_ID" : settings.GetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyId, "");
                    String pin = development ? "DEV_REGISTRATION_PIN" : settings.GetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCustomerPin, "");
                    String requestedUsers = productKey.LicensedUsers.ToString();
                    String installationID = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.InstanceId, "");
                    // The installation id is created once: a random number from 100000 to 999998
                    // (the upper bound of Next is exclusive), saved so that later runs reuse it.
                    if (String.IsNullOrEmpty(installationID))
                    {
                        // Generate a random installation number
                        installationID = new Random().Next(100000, 999999).ToString() ?? "";

                        settings.SetSetting(LifeCheckSettings.LifeCheckSetting.InstanceId, installationID, true);
                    }

                    LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
                    DataTable result = dataAccess.GetUsageStatistics();

                    // The statistics are expected as one row whose first three columns are the
                    // chassis, part and chassis-model counts. Any other row count, or a shorter
                    // row, leaves the matching value empty instead of failing.
                    String chassisCount = result.Rows.Count == 1 && result.Rows[0].ItemArray.Length >= 1 ? result.Rows[0][0].ToString() : "";
                    String partCount = result.Rows.Count == 1 && result.Rows[0].ItemArray.Length >= 2 ? result.Rows[0][1].ToString() : "";
                    String chassisModelCount = result.Rows.Count == 1 && result.Rows[0].ItemArray.Length >= 3 ? result.Rows[0][2].ToString() : "";

                    // All values go into the query string as they are, together with the licensed
                    // user count, the product version and the ml flag taken from _multipleLogins.
                    String logUri = "https://licence.vendor.example/logusage.aspx?p=LifeCheck&id=" + productID + "&pin=" + pin + "&iid=" + installationID + "&lc=" + requestedUsers + "&pc=" + partCount + "&cc=" + chassisCount + "&chc=" + chassisModelCount + "&v=" + Application.ProductVersion + "&ml=" + (_multipleLogins ? "y" : "n");
                    CommsManager cm = new CommsManager();
                    cm.SendCommandToServer(logUri);
                });
            }
        }

        /// <summary>
        /// Searches every group of every ribbon tab and returns that group's placement of the first
        /// tool with the key, so appearance changes on it affect only that placement; returns null
        /// when no group holds the key.
        /// </summary>
        private ToolBase FindMenuItem(String name)
        {
            foreach (RibbonTab tab in ultraToolbarsManager1.Ribbon.Tabs)
            {
                foreach (RibbonGroup group in tab.Groups)
                {
                    if (group.Tools.IndexOf(name) != -1)
                    {
                        return group.Tools[name];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false when start-up must stop: the user declines the upgrade, the SQL user
        /// cannot write, or the upgrade script reports an error. On true, the version string is
        /// stored in GlobalSettings.
        /// </summary>
        private bool CheckDatabaseVersion()
        {
            LifeCheckDataAccess db = new LifeCheckDataAccess();

            int majorVersion = 0, minorVersion = 0;
            db.ReadDatabaseVersion(ref majorVersion, ref minorVersion);

            // Compares the version as a (major, minor) pair. With a required 5.80, a database at
            // 4.99 or 5.74 is upgraded, while 5.80 or 6.00 is left alone.
            if (majorVersion < LifeCheckDataAccess.MajorVersion ||
                 majorVersion == LifeCheckDataAccess.MajorVersion && minorVersion < LifeCheckDataAccess.MinorVersion)
            {
                Forms.FormDatabaseUpgrade form = new Forms.FormDatabaseUpgrade(majorVersion, minorVersion);
                if (form.ShowDialog() != DialogResult.OK)
                {
                    // Setting DialogResult to Cancel marks this form as cancelled, and the caller
                    // exits the process on the false return.
                    this.DialogResult = DialogResult.Cancel;
                    return false;
                }

                // Ensure that we have access to upgrade the database
                if (!db.ConfirmWriteAccess())
                {
                    MessageBox.Show("The SQL Database User in use does not have sufficient permissions to upgrade the LifeCheck Database, Please consult your Systems Administrator for assistance", LifeCheck.Properties.Resources.InvalidVersion);
                    this.DialogResult = DialogResult.Cancel;
                    return false;
                }

                // Issue the upgrade script
                String response = db.DatabaseUpgrade();
                // DatabaseUpgrade returns an empty string on success; any other text is shown as
                // the error.
                if (!String.IsNullOrEmpty(response))
                {
                    MessageBox.Show(response, LifeCheck.Properties.Resources.InvalidVersion);
                    this.DialogResult = DialogResult.Cancel;
                    return false;
                }

                // Get the New Version
                db.ReadDatabaseVersion(ref majorVersion, ref minorVersion);

                // Minor is padded to two digits with no separator, so 5 and 7 display as v507,
                // while the GlobalSettings value set below reads v5.07.
                MessageBox.Show($"The LifeCheck Database has been successfully upgraded to v{majorVersion}{minorVersion:00}.", LifeCheck.Properties.Resources.DatabaseUpgraded);

            }
            
            // v5.74 databases need the Beta 2 life completion date fix applied
            if (majorVersion == 5 && minorVersion == 74)
            {
                db.Upgrade_574_Beta2();
            }

            // Default users are created only when FindAll(0) returns no users at all.
            if (Users.FindAll(0).Count == 0)
                UpgradeAddUsers();

            // Read the version afresh incase we updated it
            db.ReadDatabaseVersion(ref majorVersion, ref minorVersion);

            // Populate the Database Version in Global Settings
            GlobalSettings.Instance.DatabaseVersion = "v" + majorVersion + "." + minorVersion.ToString("00");
            
            return true;
        }

        /// <summary>
        /// Creates a new User for each Department Record
        /// </summary>
        private void UpgradeAddUsers()
        {
            // Each department that is not detached gets a user named after it, with the department
            // name passed as both name arguments.
            Departments departments = new LifeCheckDataAccess().EnumerateDepartments(0);

            int maxUsers = GlobalSettings.Instance.ProductKey.LicensedUsers;

            int userCount = 0;
            foreach (Department department in departments)
            {
                // The limit is checked before each department. With LicensedUsers of 2 the check
                // passes at counts 0, 1 and 2, so up to three users are added; detached
                // departments are skipped and do not count.
                if (userCount > maxUsers)
                    return;

                if (!department.IsDetached)
                {
                    User user = new User(department, department.Name, department.Name);
                    user.Add();
                    userCount++;
                }
            }
        }

        /// <summary>
        /// Returns true when start-up must stop, either because the user said No or because the
        /// connection settings were switched and a restart is needed; false means the current
        /// database is free to use.
        /// </summary>
        private bool CheckFactoryDatabaseClosed()
        {
            // RaceDatabaseActive "Y" means a race database has taken over from this factory
            // database, and FactoryDatabaseActive "Y" means the race database has been closed so
            // users must go back. Both default to "N".
            Boolean goingRacing = (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RaceDatabaseActive, "N") == "Y");
            Boolean raceFinished = (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.FactoryDatabaseActive, "N") == "Y");

            if (goingRacing)
            {
                if (MessageBox.Show("The FACTORY LifeCheck database has been temporarily closed as the RACE database is in use.\n\nWould you like to connect to the RACE database?\n\nIf you click 'No', LifeCheck will exit!", "Gone Racing", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return true;

                // The current factory connection is stored in the Factory* settings first, so the
                // race-finished branch can restore it later.
                LifeCheck.Properties.Settings.Default.FactoryDatabaseServer = LifeCheck.Properties.Settings.Default.DatabaseServer;
                LifeCheck.Properties.Settings.Default.FactoryDatabaseAzure = LifeCheck.Properties.Settings.Default.DatabaseAzure;
                LifeCheck.Properties.Settings.Default.FactoryDatabaseTrustedConnection = LifeCheck.Properties.Settings.Default.DatabaseTrustedConnection;
                LifeCheck.Properties.Settings.Default.FactoryDatabaseUser = LifeCheck.Properties.Settings.Default.DatabaseUser;
                LifeCheck.Properties.Settings.Default.FactoryDatabasePassword = LifeCheck.Properties.Settings.Default.DatabasePassword;
                LifeCheck.Properties.Settings.Default.FactoryDatabaseName = LifeCheck.Properties.Settings.Default.DatabaseName;

                String server = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RaceDatabaseServer, "");
                // Missing Azure and trusted-connection settings default to "Y", that is, true.
                Boolean azure = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RaceDatabaseAzure, "Y") == "Y";
                Boolean trusted = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RaceDatabaseTrustedConnection, "Y") == "Y";
                String username = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RaceDatabaseUsername, "");
                String password = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RaceDatabasePassword, "");
                String database = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RaceDatabaseName, "");

                LifeCheck.Properties.Settings.Default.DatabaseServer = server;
                LifeCheck.Properties.Settings.Default.DatabaseAzure = azure;
                LifeCheck.Properties.Settings.Default.DatabaseTrustedConnection = trusted;
                LifeCheck.Properties.Settings.Default.DatabaseUser = username;
                LifeCheck.Properties.Settings.Default.DatabasePassword = password;
                LifeCheck.Properties.Settings.Default.DatabaseName = database;
                // Saved before returning true; the caller then exits, and the new connection takes
                // effect on the next start.
                LifeCheck.Properties.Settings.Default.Save();

                MessageBox.Show("LifeCheck will now restart and connect to the RACE database server.", LifeCheck.Properties.Resources.Product, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return true;
            }
            if (raceFinished)
            {
                if (MessageBox.Show("The RACE LifeCheck database has been closed by another user.\nYou must re-connect to the FACTORY database to continue.  Would you like to do this now?\n\nIf you click 'No', LifeCheck will exit!", "Gone Racing", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    return true;

                // Copies back the connection that the race branch stored in the Factory* settings.
                LifeCheck.Properties.Settings.Default.DatabaseServer = LifeCheck.Properties.Settings.Default.FactoryDatabaseServer;
                LifeCheck.Properties.Settings.Default.DatabaseAzure = LifeCheck.Properties.Settings.Default.FactoryDatabaseAzure;
                LifeCheck.Properties.Settings.Default.DatabaseTrustedConnection = LifeCheck.Properties.Settings.Default.FactoryDatabaseTrustedConnection;
                LifeCheck.Properties.Settings.Default.DatabaseUser = LifeCheck.Properties.Settings.Default.FactoryDatabaseUser;
                LifeCheck.Properties.Settings.Default.DatabasePassword = LifeCheck.Properties.Settings.Default.FactoryDatabasePassword;
                LifeCheck.Properties.Settings.Default.Save();

                MessageBox.Show("LifeCheck will now restart and connect to the FACTORY database server.", LifeCheck.Properties.Resources.Product, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false only when the login dialog is cancelled; an auto-logon that fails
        /// validation falls through to the dialog instead of failing.
        /// </summary>
        private bool Login()
        {
            // Auto-logon looks the user up by the stored AutoLogonUser; when auto-logon is off or
            // no user is found, loginUser is null and the dialog is shown.
            User loginUser = LifeCheck.Properties.Settings.Default.AutoLogon ? User.GetDetails(LifeCheck.Properties.Settings.Default.AutoLogonUser) : null;

            // Check Auto-Logon Is Enabled and is user exists
            if (loginUser != null && ValidateAutoLogin(loginUser))
            {
                // On the auto-logon path this method marks the user logged in and fills LastUser,
                // LastUserId and the GlobalSettings department and user itself.
                loginUser.SetLoggedIn(true);

                LifeCheck.Properties.Settings.Default.LastUser = loginUser.Name;
                LifeCheck.Properties.Settings.Default.LastUserId = loginUser.Id;

                GlobalSettings.Instance.LoggedInDepartment = loginUser.Department;
                GlobalSettings.Instance.LoggedInUser = loginUser;
            }
            else
            {
                // Prompt For Login
                FormLogin frm = new FormLogin();
                if (frm.ShowDialog() != DialogResult.OK)
                    return false;

                // After the dialog the user is read back from GlobalSettings, which this code
                // takes as set by FormLogin.
                loginUser = GlobalSettings.Instance.LoggedInUser;
                _multipleLogins = frm.MultipleLogins;
            }

            // For user A in department D with series S the text is "A [D]  - Race Series: S";
            // without a series it ends after the bracket and a space.
            tsslLoggedOnUser.Text = loginUser.Name + @" [" + loginUser.Department.Name + @"] " + (_currentRaceSeries == null ? "" : @" - Race Series: " + _currentRaceSeries.Name);

            return true;
        }

        /// <summary>
        /// Handles Logging out of a data set
        /// </summary>
        public void Logout()
        {
            // Confirm
            if (MessageBox.Show("Are you sure that you want to logout of LifeCheck?", "Confirm Logout", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

            // Close All Panel
            for (int i = 0; i < FormMain_Fill_Panel.Controls.Count;)
            {
                // The index only advances past controls that are not main panels, because removing
                // a control moves the next one into position i.
                Control c = FormMain_Fill_Panel.Controls[i];

                LifeCheckMainPanel panel = c as LifeCheckMainPanel;

                if (panel != null)
                {
                    panel.OnPanelClosing();
                    FormMain_Fill_Panel.Controls.Remove(c);
                }
                else
                {
                    i++;
                }
            }
            // Clearing these references makes DisplayPanel build fresh panels for the next user
            // instead of pointing at panels removed above.
            _componentEntryControl = null;
            _relocateControl = null;
            _showLifeControl = null;
            _partViewControl = null;
            _raceCalendarViewControl = null;
            _chassisHistoryControl = null;
            _sessionHistoryControl = null;
           
            _inventoryControl = null;
            _chassisViewControl = null;
            _forecastingControl = null;
            _purchasingControl = null;
            _calibrationControl = null;
            _chassisBuilderControl = null;
            _sessionReportControl = null;
            _sessionComponentReportControl = null;
            _faultsControl = null;
            _faultsDashboardPanel = null;
            _wheelsHistoryControl = null;
            _overviewControl = null;
            

            _listMainPanels.Clear();

            // CloseAll repeats the panel pass, which finds no main panels left, logs the user and
            // department out, disposes the web hook processor and closes any add-session window.
            CloseAll();

            // LifeCheck Login
            if (Login())
            {
                // After a new login the ribbon is rebuilt from its restore point, so tools hidden
                // for the previous user return before the new user's rights are applied.
                HandleDetachedDepartments();

                // Display Ribbon
                InitializeRibbon();

                // Set Default Display
                DisplayPanel(LifeCheck.Properties.Settings.Default.InitialScreen);
            }
            else
            {
                // A cancelled login closes the main window.
                Close();
            }
        }

        /// <summary>
        /// Returns true only when the cached series matches, the stored password decrypts and
        /// passes CheckPassword, and it meets the password policy. Each failure shows a message and
        /// sends the caller on to the normal login dialog.
        /// </summary>
        private bool ValidateAutoLogin(User loginUser)
        {
            // Is this AutoLogin cached for this series
            String currSeries = LifeCheck.Properties.Settings.Default.CurrentSeries;
            String cachedSeries = LifeCheck.Properties.Settings.Default.AutoLogonSeries;

            // Auto-logon is tied to the series it was set up for, so a different current series
            // forces a normal login.
            if (cachedSeries != currSeries)
            {
                MessageBox.Show("Auto-logon has been enabled but not for this series.\n\nPlease login as normal", "Login Error");
                return false;
            }

            // Decrypt the password
            String pwd = LifeCheck.Properties.Settings.Default.AutoLogonPwd;
            String aValue = string.Empty;

            try
            {
                // An empty stored value is used as an empty password; otherwise it is decrypted
                // with SimpleAES, and an exception while decrypting leaves aValue empty so that
                // CheckPassword decides.
                if (pwd == "")
                    aValue = "";
                else
                {
                    SimpleAES simpleAes = new SimpleAES();
                    aValue = simpleAes.DecryptString(pwd);
                }
            }
            catch (Exception /*ex*/)
            {
                // Don't rethrow as we don't really care
            }

            if (!loginUser.CheckPassword(aValue, false))
            {
                MessageBox.Show("The cached password is incorrect - please reset your password and try again", "Login Error");

                return false;
            }

            // A non-empty result is the reason the password fails the policy. The user must set a
            // new one in FormSetPassword and then log in through the dialog.
            string error = loginUser.CheckPasswordPolicy(aValue, false);

            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(this, error, "Password Policy");
                new FormSetPassword(loginUser).ShowDialog();
                return false;
            }


            return true;
        }
        
        /// <summary>
        /// Builds the product key from the database settings. When that yields a trial key but the
        /// user settings still hold a ProductKey, it rebuilds the key from those values and copies
        /// them into the database settings. The result is stored in GlobalSettings.ProductKey and
        /// returned.
        /// </summary>
        private LifeCheckProductKey LoadProductKey()
        {
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;

            String productKeyString = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.RegistrationKey, "");
            String company = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyName, Properties.Settings.Default.CompanyName); 
            String code1 = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.RegistrationCode1, "");
           
            // A missing or non-numeric RegisteredCompanyId becomes 0.
            if (!Int32.TryParse(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyId, "0"), out int companyId))
                companyId = 0;

            // RegistrationCode1 is generated once with GenerateCode2 and saved at once, so every
            // later run builds the key with the same code.
            if (code1 == "")
            {
                code1 = LifeCheckProductKey.GenerateCode2();
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegistrationCode1, code1, true);
            }

            GlobalSettings.Instance.ProductKey = new LifeCheckProductKey(productKeyString, 1, company, companyId, code1);

            if (GlobalSettings.Instance.ProductKey.IsTrial && Properties.Settings.Default.ProductKey != "")
            {
                productKeyString = Properties.Settings.Default.ProductKey;
                // An empty CompanyID becomes 0 here; a non-numeric one makes Convert.ToInt32
                // throw.
                companyId = Properties.Settings.Default.CompanyID == "" ? 0 : Convert.ToInt32(Properties.Settings.Default.CompanyID);
                company = Properties.Settings.Default.CompanyName;
                code1 = Properties.Settings.Default.Code1;
                if (code1 == "")
                {
                    code1 = LifeCheckProductKey.GenerateCode2();
                }
                GlobalSettings.Instance.ProductKey = new LifeCheckProductKey(productKeyString, 1, company, companyId, code1);

                // The four values are set with false and then written together by UpdateSettings;
                // the code is stored under RegistrationCode2.
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegistrationKey, productKeyString, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegistrationCode2, code1, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyId, companyId, false);
                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyName, company, false);
                

                settings.UpdateSettings();
            }

            return GlobalSettings.Instance.ProductKey;
        }

        #endregion Form Events


        #region Initialization

        /// <summary>
        /// The order matters: restore the snapshot, mark unlicensed tools, hide Logoff under
        /// auto-logon, then remove what this user may not use. Any user step run before Restore
        /// would be undone by it.
        /// </summary>
        private void InitializeRibbon()
        {
            ResetRibbon();

            IdentifyUnlicensedOptions();

            if (LifeCheck.Properties.Settings.Default.AutoLogon)
            {
                RemoveTool("Logoff");
            }

            InitializeRibbonForUsers();
        }

        /// <summary>
        /// Any exception while restoring or re-captioning is swallowed, which leaves the ribbon in
        /// whatever state it had reached.
        /// </summary>
        private void ResetRibbon()
        {
            try
            {
                ultraToolbarsManager1.Restore();

                SetRibbonPrimaryContainerItems();

                SetHostedItems();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Captions are built from the configured primary container name: a name of "Car" gives
        /// "Car View", "Car Builder", "Car History", "Car Numbers" and "Import Car Passport". Only
        /// the captions change, while the keys that ToolClick matches stay the same.
        /// </summary>
        private void SetRibbonPrimaryContainerItems()
        {
            try
            {
                GlobalSettings.Instance.PrimaryContainerName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PrimaryContainerName, LifeCheckSettings.DEF_PRIMARYCONTAINERNAME);

                SetToolText("Container View", GlobalSettings.Instance.PrimaryContainerName + " View");
                SetToolText("Build Container", GlobalSettings.Instance.PrimaryContainerName + " Builder");
                SetToolText("Container History", GlobalSettings.Instance.PrimaryContainerName + " History");
                SetToolText("Container Numbers", GlobalSettings.Instance.PrimaryContainerName + " Numbers");
                SetToolText("Import Chassis Passport", "Import " + GlobalSettings.Instance.PrimaryContainerName + " Passport");
                SetToolText("Export Chassis Passport", "Ëxport " + GlobalSettings.Instance.PrimaryContainerName + " Passport");
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// With a hosted (Web API) database, tools that need direct server access are hidden; each
        /// group is checked with Exists before its visibility is set.
        /// </summary>
        private void SetHostedItems()
        {
            LifeCheckDataAccess db = new LifeCheckDataAccess();

            if (db.UseWebAPI)
            {

                RemoveTool("Race Series");
                RemoveTool("Database Maintenance");
                RemoveTool("Detach Department");
                RemoveTool("Integration Service Control");
                RemoveTool("Web API Configuration");
                RemoveTool("Web Configuration");
                RemoveTool("Teams");
                RemoveTool("Fault Tracking");
                RemoveTool("Fault Tracking Setup");
                RemoveTool("Fault Tracking Dashboard");

                if (ultraToolbarsManager1.Ribbon.Tabs["view"].Groups.Exists("faulttracking"))
                    ultraToolbarsManager1.Ribbon.Tabs["view"].Groups["faulttracking"].Visible = false;
                if (ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups.Exists("purchasing"))
                    ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups["purchasing"].Visible = false;
                if (ultraToolbarsManager1.Ribbon.Tabs["view"].Groups.Exists("purchasing"))
                    ultraToolbarsManager1.Ribbon.Tabs["view"].Groups["purchasing"].Visible = false;

                RemoveTool("purchasing");
                RemoveTool("BoM Import");
            }
        }
        /// <summary>
        /// For most unlicensed tools the button stays visible but carries a Tag, so ToolClick shows
        /// FormModuleUnlicensed instead of the feature. Passing true hides the tool as well, and
        /// purchasing is handled by hiding whole groups.
        /// </summary>
        private void IdentifyUnlicensedOptions()
        {
            LifeCheckProductKey productKey = GlobalSettings.Instance.ProductKey;

            // Is the Race Calendar Available
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_RACECALENDAR))
            {
                SetToolUnlicensed("Race Calendar", "Race Calendar");
            }
            // Is Purchasing In Use
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_PURCHASING))
            {
                if (ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups.Exists("purchasing"))
                    ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups["purchasing"].Visible = false;
                if (ultraToolbarsManager1.Ribbon.Tabs["view"].Groups.Exists("purchasing"))
                    ultraToolbarsManager1.Ribbon.Tabs["view"].Groups["purchasing"].Visible = false;
            }
            // Is Inventory Control In Use
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_INVENTORY))
            {
                SetToolUnlicensed("Inventory", "Inventory");
            }
            // Is BoM Import In Use
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_BOMIMPORT))
            {
                SetToolUnlicensed("BoM Import", "BoM Import");
            }

            // Is Calibration Module In Use
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_CALIBRATING))
            {
                SetToolUnlicensed("Calibrations", "Calibrations");
                // The option argument is the feature name shown to the user, so several tools can
                // share one option string.
                SetToolUnlicensed("Calibrations", "CalibrationsView");
            }

            // Are we using barcoding 
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_BARCODING))
            {
                SetToolUnlicensed("Barcodes", "PrintBarCodes");
                SetToolUnlicensed("Barcodes", "BarcodeMode");
            }

            // Is the Web Access enabled
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_WEBACCESS))
            {
                SetToolUnlicensed("Web API Configuration", "Web API Configuration");
            }
            // Check Integration Service
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_WEBACCESS))
            {
                SetToolUnlicensed("Integration Service Control", "Integration Service Control");
            }

            // Is the Update Part requests enabled
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_REQUESTS))
            {
                SetToolUnlicensed("Part Requests", "Part Requests");
            }

            // Sanctioning Body Reports
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_SANCTIONING_BODY_REPORTS))
            {
                // Passing true hides these report tools instead of only tagging them.
                SetToolUnlicensed("Sanctioning Body Reports", "Session Report", true);
            }

            // UIIL Report
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_GENERATE_UIIL_REPORT))
            {
                SetToolUnlicensed("UIIL Report", "UIIL Report", true);
            }

            // Race Series
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_RACE_SERIES) && !RaceSeriesList.Exists())
            {
                // Race Series stays usable without the option when series already exist in the
                // database.
                SetToolUnlicensed("Race Series", "Race Series");
            }
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_FAULT_TRACKING))
            {
                SetToolUnlicensed("Fault Tracking", "Fault Tracking");
                SetToolUnlicensed("Fault Tracking", "Fault Tracking Setup");
                SetToolUnlicensed("Fault Tracking", "Fault Tracking Dashboard");
            }

            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_WHEEL_LIFING))
            {
                SetToolUnlicensed("Wheel Lifing", "Record Wheel Sessions");
                SetToolUnlicensed("Wheel Lifing", "Wheels History");
            }

            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_GENERATE_UIIL_REPORT))
            {
                SetToolUnlicensed("UIIL Report", "UIIL Report", true);
            }
            else
            {
                // With the UIIL option, the TD017 Report tool is made visible.
                ToolBase tb = ultraToolbarsManager1.Tools["TD017 Report"];
                if (tb != null)
                    tb.SharedProps.Visible = true;
            }

            // Should we Offer Allocations
            if (!productKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_ALLOCATIONS))
            {
                SetToolUnlicensed("Allocations", "Allocations");
            }
        }

        /// <summary>
        /// Non-administrators lose the Settings and Import/Export groups and every Setup tool
        /// except Department Settings and My Locations; administrators lose only the tools their
        /// own rights deny. The checks after this branch apply to every user: sessions, purchasing,
        /// component rights, detached mode and read-only.
        /// </summary>
        private void InitializeRibbonForUsers()
        {
            User user = GlobalSettings.Instance.LoggedInUser;

            if (!user.IsAdministrator)
            {
                if (ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups.Exists("Settings"))
                    ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups["Settings"].Visible = false;
                if (ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups.Exists("importexport"))
                    ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups["importexport"].Visible = false;

                RibbonGroup setupGroup = ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups["Setup"];
                // Tools are removed from this group only, not hidden through SharedProps, so the
                // same tools stay wherever else they are placed; the index moves on only when a
                // tool is kept.
                for (int i = 0; i < setupGroup.Tools.Count; )
                {
                    ToolBase tool = setupGroup.Tools[i];
                    if (tool.Key == "Department Settings" || tool.Key == "My Locations")
                    {
                        i++;
                        continue;
                    }

                    setupGroup.Tools.Remove(tool); // implicit i++
                }
            }
            else
            {
                // Check Users Access
                if (!user.CanUsers)
                    RemoveTool("Departments");

                // Check Chassis Template Access
                if (!user.CanTemplate)
                    RemoveTool("Templates");

                // Check Carrier Numbers Access
                if (!user.CanAccessChassisNumbers)
                    RemoveTool("Container Numbers");

                // Check Detach/Remote Database Access
                if (!user.CanAccessRemoteDatabase)
                    RemoveTool("Detach Department");

                // Check Database Maintenance Access
                if (!user.CanAccessDatabaseMaintenance)
                    RemoveTool("Database Maintenance");

                // Check to see if user can generate UIIL documents
                if (!user.CanGenerateUiil)
                    RemoveTool("UIIL Report");
            }

            // Check Add Session Access
            if (!user.CanAddSessions)
                RemoveTool("Add Miles");

            // Check Purchasing Access
            if (!user.CanPurchase)
            {
                if (ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups.Exists("purchasing"))
                    ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups["purchasing"].Visible = false;

                if (ultraToolbarsManager1.Ribbon.Tabs["view"].Groups.Exists("purchasing"))
                    ultraToolbarsManager1.Ribbon.Tabs["view"].Groups["purchasing"].Visible = false;
            }

            // If in Detached Mode or User is not allowed to add components
            if (GlobalSettings.Instance.DetachedMode || !user.CanAddComponents)
            {
                // Users who may not add components, and every user in detached mode, lose the
                // import group and the parts and passport tools.
                if (ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups.Exists("importexport"))
                    ultraToolbarsManager1.Ribbon.Tabs["administration"].Groups["importexport"].Visible = false;

                RemoveTool("Import Parts");
                RemoveTool("Export Chassis Passport");
                RemoveTool("Import Chassis Passport");
            }

            if (GlobalSettings.Instance.DetachedMode)
                RemoveTool("Component Extensions");

            // Read-only users lose Relocate and the whole Actions group, which also holds Add
            // Miles and the barcode tools.
            if (GlobalSettings.Instance.LoggedInUser.IsReadOnly)
            {
                RemoveTool("Relocate");
                if (ultraToolbarsManager1.Ribbon.Tabs["view"].Groups.Exists("actions"))
                    ultraToolbarsManager1.Ribbon.Tabs["view"].Groups["actions"].Visible = false;
            }
        }

        /// <summary>
        /// Marks a tool as unlicensed by storing option in SharedProps.Tag, the marker ToolClick
        /// checks, and by replacing its tooltip; names not in the Tools collection are ignored.
        /// </summary>
        private void SetToolUnlicensed(String option, String name, Boolean remove = false)
        {
            if (ultraToolbarsManager1.Tools.Exists(name))
            {
                ToolBase tool = ultraToolbarsManager1.Tools[name];
                tool.SharedProps.ToolTipText = @"You are not licensed for this feature, please contact Vendor Systems, Ltd for an updated key";
                tool.SharedProps.Tag = option;

                if (remove)
                    tool.SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Hides a tool through its shared properties, so every placement of it on the ribbon and
        /// in the menu disappears; an unknown name does nothing, and Restore in ResetRibbon brings
        /// the tool back.
        /// </summary>
        private void RemoveTool(String name)
        {
            if (ultraToolbarsManager1.Tools.Exists(name))
            {
                ultraToolbarsManager1.Tools[name].SharedProps.Visible = false;
            }
        }

        /// <summary>
        /// Changes the shared caption of every placement of a tool and leaves the key unchanged.
        /// </summary>
        private void SetToolText(String name, String text)
        {
            if (ultraToolbarsManager1.Tools.Exists(name))
            {
                ultraToolbarsManager1.Tools[name].SharedProps.Caption = text;
            }
        }

        /// <summary>
        /// True when at least one department is detached; an empty list gives false.
        /// </summary>
        private void HandleDetachedDepartments()
        {
            Departments departments = Departments.GetDepartments(false);

            GlobalSettings.Instance.DepartmentsAreDetached = departments.Any(department => department.IsDetached);
        }

        #endregion Initialization


        #region Ribbon Methods

        /// <summary>
        /// Handles every ribbon and application-menu click. The checks run in order: an unlicensed
        /// Tag stops the click, then under OPTION_LIMITCONCURRENCY a login-token mismatch stops it,
        /// and only after that is the tool key matched.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Check for an 'Unlicensed' Tool
            if (e.Tool.SharedProps.Tag != null)
            {
                // Only a non-empty string Tag counts, and SetToolUnlicensed is what sets one.
                String toolOption = e.Tool.SharedProps.Tag as String;
                if (toolOption != null && toolOption != "")
                {
                    new FormModuleUnlicensed(toolOption).ShowDialog();
                    return;
                }
            }

            // Check Logged in User Matches DB
            if (GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.OPTION_LIMITCONCURRENCY))
            {
                // Logoff and Exit stay available even when the token no longer matches, so the
                // user can still leave.
                if (e.Tool.Key != "Logoff" && e.Tool.Key != "Exit")
                {
                    User inMemoryUser = GlobalSettings.Instance.LoggedInUser;
                    User dbUser = User.GetDetails(inMemoryUser.Id);
                    // The in-memory token is compared with one read fresh from the database, and
                    // any difference blocks the action.
                    if (dbUser.LoginToken != inMemoryUser.LoginToken)
                    {
                        MessageBox.Show(
                            "Another person has logged in as this user on a different PC.\n\nFurther operations are not permitted until you log in under a different user.",
                            "Licence Issue");
                        return;
                    }
                }
            }

            // Show A Panel For the selected ribbon bar option
            switch (e.Tool.Key)
            {
                case "Parts":
                case "Teams":
                case "My Locations":
                case "Color Coding":
                case "BoM Settings":
                case "Circuits":
                case "Relocate":
                case "Overview":
                case "Race Series":
                case "Departments":
                case "Data Import":
                case "Forecasting":
                case "Allocations":
                case "UIIL Report":
                case "Sessions  Drivers":
                case "Container Numbers":
                case "Container History":
                case "Detach Department":
                case "Allocations Setup":
                case "Global Settings":
                case "Component Entry":
                case "Build Container":
                case "Session History":
                case "Global Folders":
                case "Container View":
                case "Session Report":
                case "Fault Tracking":
                case "Wheels History":
                case "Purchasing Settings":
                case "Department Settings":
                case "Container Templates":
                case "Confirm Allocations":
                case "User Settings":
                case "Race Calendar":
                case "Show Life":
                case "Inventory":
                case "Parts View":
                case "BoM Import":
                case "Purchasing":
                case "Data Setup":
                case "ManufacturersSuppliers":
                case "CalibrationsView":
                case "Barcode Settings":
                case "Calibration Report":
                case "Component Use Report":
                case "Fault Tracking Setup":
                case "Fault Tracking Dashboard":
                    // Every panel key is passed to DisplayPanel as the panel name, so a key listed
                    // here needs a matching case there or it falls through to Component Entry.
                    DisplayPanel(e.Tool.Key);

                    // ResetInstanceProps clears the previous highlight before the clicked tool is
                    // coloured.
                    if (_selectedTool != null)
                        _selectedTool.ResetInstanceProps();

                    _selectedTool = e.Tool;

                    e.Tool.InstanceProps.AppearancesSmall.Appearance.BackColor = Color.LightSlateGray;
                    e.Tool.InstanceProps.AppearancesSmall.Appearance.ForeColor = Color.White;
                    break;

                case "Add Miles":
                    DisplayAddMilesForm();
                    break;

                case "Help":
                    // Opens the .chm path that the constructor set.
                    Help.ShowHelp(this, helpProvider1.HelpNamespace);
                    break;

                case "Visit our Web Site":
                    Process.Start(WebsiteUrl);
                    break;

                case "Check for Updates":
                    this.CheckForUpdates(true);
                    break;

                case "Style":
                    // Picking a style loads it from the styles folder next to the executable and
                    // stores the full path for the next start. An empty selection clears the
                    // setting and resets the look, and Cancel changes nothing.
                    FormLoadStyle fm = new FormLoadStyle();
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        if (fm.StyleSelected != "")
                        {
                            String loadFile = Path.Combine(Application.StartupPath, "styles\\" + fm.StyleSelected);
                            Infragistics.Win.AppStyling.StyleManager.Load(loadFile);
                            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.StyleFile, loadFile, true);

                        }
                        else
                        {
                            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.StyleFile, "", true);
                            Infragistics.Win.AppStyling.StyleManager.Reset();
                        }
                    }
                    break;

                case "Exit":
                    this.Close();
                    break;

                case "Logoff":
                    Logout();
                    break;

                case "About":
                    // LoadProductKey rereads the key from settings and updates
                    // GlobalSettings.ProductKey before About shows it.
                    AboutForm fmAbout = new AboutForm(LoadProductKey());
                    fmAbout.ShowDialog();
                    break;

                case "Database Maintenance":
                    FormDatabaseMaintenance fmtm = new FormDatabaseMaintenance();
                    fmtm.ShowDialog();
                    break;

                case "Import Parts":
                    FormImportParts fmImport = new FormImportParts();
                    fmImport.ShowDialog();
                    break;

                case "Export Chassis Passport":
                    FormExportChassis fmExportChassis = new FormExportChassis();
                    fmExportChassis.ShowDialog();
                    break;

                case "Import Chassis Passport":
                    FormImportChassis fmImportChassis = new FormImportChassis();
                    fmImportChassis.ShowDialog();
                    break;

                case "PrintBarCodes":
                    FormBarcodePrinter frmPrinter = new FormBarcodePrinter();
                    frmPrinter.ShowDialog();
                    break;

                case "BarCodeMode":
                    FormBarcodeMode frmBarcode = new FormBarcodeMode();
                    frmBarcode.ShowDialog();
                    break;

                case "Audit":
                    FormAudit frmAudit = new FormAudit();
                    frmAudit.ShowDialog();
                    break;

                case "Record Wheel Sessions":
                    FormRecordWheelSession frmWheelSession = new FormRecordWheelSession();
                    frmWheelSession.ShowDialog();
                    break;


                case "Web API Configuration":
                    
                    FormWebAccessConfiguration frmWebApi = new FormWebAccessConfiguration();
                    frmWebApi.ShowDialog();
                    break;

                case "Web Configuration":
                    
                    FormEmailSetup frmEmailSetup = new FormEmailSetup();
                    frmEmailSetup.ShowDialog();
                    break;
                case "Part Use Report":
                    Forms.FormPartReport frmPartUseLog = new Forms.FormPartReport();
                    frmPartUseLog.ShowDialog();
                    break;

                case "Integration Service Control":

                    // Service control needs an elevated process; without one the click ends here.
                    if (!Utility.IsAdministrator())
                    {
                        MessageBox.Show("LifeCheck must be running under an Administrator Account to control the Integrator Service", "Not Administrator");
                        return;
                    }

                    Forms.Admin.FormServiceControl frmService = new Forms.Admin.FormServiceControl();
                    frmService.ShowDialog();
                    break;
                case "Servicing Report":
                    Forms.Standard.FormServicingReport frmServicingReport = new Forms.Standard.FormServicingReport();
                    frmServicingReport.ShowDialog();
                    break;
                // Any key not listed above, such as "Life Codes", shows the Component Entry panel
                // without changing the highlighted tool.
                default:
                    DisplayPanel("Component Entry");
                    break;
            }
        }

        /// <summary>
        /// When ApplicationUpdater returns 1 it has set appToRun; that program is started and the
        /// form closes. A result of 0 is reported only when reportUpToDate is true, as it is from
        /// the menu tool, and any other result is silent.
        /// </summary>
        private void CheckForUpdates(bool reportUpToDate)
        {
            // Check For Upgrade
            string appToRun;

            int resp = ApplicationUpdater.CheckForUpdates(UpdateUrl, out appToRun);
            if (resp == 1)
            {
                MessageBox.Show("LifeCheck will now exit to install the upgrade", "Upgrading", MessageBoxButtons.OK, MessageBoxIcon.Information);

                Process.Start(appToRun);

                Close();
            }
            else if (resp == 0 && reportUpToDate)
            {
                MessageBox.Show("LifeCheck is up to date", "Up to Date", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Backup is skipped in detached mode, without a backup folder, or on Azure. Otherwise it
        /// runs when no last-backup date is stored, or when today is at least SqlAutoBackupDays
        /// (default 7) past that date: a backup ten days ago with 7 days set runs, one three days
        /// ago does not. A date that does not parse never triggers a backup.
        /// </summary>
        private void PerformAutoBackup()
        {
            if (GlobalSettings.Instance.DetachedMode)
                return;

            // Are we Auto-Backing Up?
            String backupLocation = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.SqlBackupFolder, "");
            if (String.IsNullOrEmpty(backupLocation))
                return;
            
            // Not supported in Azure
            if (Properties.Settings.Default.DatabaseAzure)
                return;

            // Database Backup
            Boolean performBackup = false;

            String lastBackupDate = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.SqlLastBackup, "");
            if (lastBackupDate == "")
                performBackup = true;
            else
            {
                DateTime dt;
                if (DateTime.TryParseExact(lastBackupDate, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out dt))
                {
                    // Calculate the Next Backup Date
                    performBackup = (DateTime.Today >= dt.AddDays(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.SqlAutoBackupDays, 7)));
                }
            }

            if (performBackup)
            {
                // The file name carries today's date in yyyyMMdd form inside the configured
                // folder, so a second backup on the same day would use the same name.
                String backupFile = Path.Combine(
                    backupLocation,
                    "lifecheckv4_" + DateTime.Today.ToString("yyyyMMdd") + ".bak");

                Cursor = Cursors.WaitCursor;

                // The last-backup date is saved only after CreateBackup returns, so a failed
                // backup runs again at the next start; the cursor is restored either way.
                try
                {
                    new LifeCheckDataAccess().CreateBackup(backupFile);

                    MessageBox.Show("Your LifeCheck Database was successfully backed-up", "Backup Successful");

                    // Update the db so we don't do it again too soon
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
        }
        #endregion Ribbon Methods


        #region Panel Display

        /// <summary>
        /// Returns the add-session window, or null when a full licence has expired (DaysRemaining
        /// of 0 or less); trial keys are not blocked here. Only one window exists at a time, and it
        /// is modeless and owned by this form.
        /// </summary>
        public FormAddSession DisplayAddMilesForm()
        {
            // Licencing
            LifeCheckProductKey productKey = GlobalSettings.Instance.ProductKey;
            if (!productKey.IsTrial && productKey.WillExpire() && productKey.DaysRemaining() <= 0)
            {
                MessageBox.Show(
                    "Your LifeCheck License expired on " + productKey.ExpirationDate().ToShortDateString() +
                    ". The ability to add distance to your Chassis's has now been disabled.\n\nPlease contact Vendor Systems, Ltd to obtain an extension key.",
                    "License Expired", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            if (_addMilesForm == null)
            {
                _addMilesForm = new FormAddSession();
                _addMilesForm.StartPosition = FormStartPosition.CenterParent;
                // The FormClosing handler sets _addMilesForm back to null, so once the user closes
                // the window the next call builds a new one.
                _addMilesForm.FormClosing += AddMilesForm_FormClosing;
                _addMilesForm.Show(this);
            }
            else
            {
                // An existing window is made visible again and focused rather than duplicated.
                _addMilesForm.Visible = true;
                _addMilesForm.Focus();
            }
            return _addMilesForm;
        }

        private void AddMilesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _addMilesForm = null;
        }

        /// <summary>
        /// Shows the named panel and returns it. The old panel is told it is hiding, the named
        /// panel is built once, every other panel gets OnPanelClosing and is hidden and undocked,
        /// the name is saved as the next start screen, the title bar is rebuilt, and last the new
        /// panel gets OnPanelOpening.
        /// </summary>
        public UserControl DisplayPanel(String panelName)
        {
            String title = "";

            // Hide the Existing Panel
            if (_panelBeingDisplayed != null)
                _panelBeingDisplayed.OnPanelHiding();

            // Each case follows one pattern: build on first use, add to FormMain_Fill_Panel and
            // _listMainPanels, then set the title and the current panel. A new panel needs a field
            // and all of these steps.
            switch (panelName)
            {
                case "Circuits":
                    if (_circuitsPanel == null)
                    {
                        _circuitsPanel = new CircuitsPanel();
                        FormMain_Fill_Panel.Controls.Add(_circuitsPanel);
                        _listMainPanels.Add(_circuitsPanel);
                    }
                    title = "Circuits";
                    _panelBeingDisplayed = _circuitsPanel;
                    break;
                case "Data Setup":
                    if (_dataSetupPanel == null)
                    {
                        _dataSetupPanel = new DataSetupPanel();
                        FormMain_Fill_Panel.Controls.Add(_dataSetupPanel);
                        _listMainPanels.Add(_dataSetupPanel);
                    }

                    title = "data Setup";
                    _panelBeingDisplayed = _dataSetupPanel;
                    break;
                case "Container Numbers":
                    if (_chassisNumbersPanel == null)
                    {
                        _chassisNumbersPanel = new ChassisNumbersPanel();
                        FormMain_Fill_Panel.Controls.Add(_chassisNumbersPanel);
                        _listMainPanels.Add(_chassisNumbersPanel);
                    }
                    title = "Chassis";
                    _panelBeingDisplayed = _chassisNumbersPanel;
                    break;
                case "Departments":
                    if (_departmentsPanel == null)
                    {
                        _departmentsPanel = new DepartmentsPanel();
                        FormMain_Fill_Panel.Controls.Add(_departmentsPanel);
                        _listMainPanels.Add(_departmentsPanel);
                    }
                    title = "Departments && Users";
                    _panelBeingDisplayed = _departmentsPanel;
                    break;
                case "Race Series":
                    if (_raceSeriesPanel == null)
                    {
                        _raceSeriesPanel = new RaceSeriesPanel();
                        FormMain_Fill_Panel.Controls.Add(_raceSeriesPanel);
                        _listMainPanels.Add(_raceSeriesPanel);
                    }
                    title = "Race Series";
                    _panelBeingDisplayed = _raceSeriesPanel;
                    break;
                case "Color Coding":
                    if (_colorCodingPanel == null)
                    {
                        _colorCodingPanel = new ColorCodingPanel();
                        FormMain_Fill_Panel.Controls.Add(_colorCodingPanel);
                        _listMainPanels.Add(_colorCodingPanel);
                    }
                    title = "Color Coding";
                    _panelBeingDisplayed = _colorCodingPanel;
                    break;
                case "Sessions  Drivers":
                    if (_sessionDriverPanel == null)
                    {
                        _sessionDriverPanel = new SessionDriverPanel();
                        FormMain_Fill_Panel.Controls.Add(_sessionDriverPanel);
                        _listMainPanels.Add(_sessionDriverPanel);
                    }
                    title = "Sessions and Drivers";
                    _panelBeingDisplayed = _sessionDriverPanel;
                    break;
                case "Global Settings":
                    if (_globalSettingsPanel == null)
                    {
                        _globalSettingsPanel = new GlobalSettingsPanel();
                        FormMain_Fill_Panel.Controls.Add(_globalSettingsPanel);
                        _listMainPanels.Add(_globalSettingsPanel);
                    }
                    title = "Global Settings";
                    _panelBeingDisplayed = _globalSettingsPanel;
                    break;
               
                case "Purchasing Settings":
                    if (_purchasingSettingsPanel == null)
                    {
                        _purchasingSettingsPanel = new PurchasingSettingsPanel();
                        FormMain_Fill_Panel.Controls.Add(_purchasingSettingsPanel);
                        _listMainPanels.Add(_purchasingSettingsPanel);
                    }
                    title = "Purchasing Settings";
                    _panelBeingDisplayed = _purchasingSettingsPanel;
                    break;
              
                case "Department Settings":
                    if (_departmentSettingsPanel == null)
                    {
                        _departmentSettingsPanel = new DepartmentSettingsPanel();
                        FormMain_Fill_Panel.Controls.Add(_departmentSettingsPanel);
                        _listMainPanels.Add(_departmentSettingsPanel);
                    }
                    title = "Department Settings";
                    _panelBeingDisplayed = _departmentSettingsPanel;
                    break;
                case "Detach Department":
                    if (_remoteDatabasePanel == null)
                    {
                        _remoteDatabasePanel = new RemoteDatabasePanel();
                        FormMain_Fill_Panel.Controls.Add(_remoteDatabasePanel);
                        _listMainPanels.Add(_remoteDatabasePanel);
                    }
                    title = "Remote Database";
                    _panelBeingDisplayed = _remoteDatabasePanel;
                    break;
                case "ManufacturersSuppliers":
                    if (_manufacturerssuppliersPanel == null)
                    {
                        _manufacturerssuppliersPanel = new ManufacturersAndSuppliersPanel();
                        FormMain_Fill_Panel.Controls.Add(_manufacturerssuppliersPanel);
                        _listMainPanels.Add(_manufacturerssuppliersPanel);
                    }
                    title = "Supplier Settings";
                    _panelBeingDisplayed = _manufacturerssuppliersPanel;
                    break;
                case "Component Entry":
                    if (_componentEntryControl == null)
                    {
                        _componentEntryControl = new ComponentEntryControl();
                        FormMain_Fill_Panel.Controls.Add(_componentEntryControl);
                        _listMainPanels.Add(_componentEntryControl);
                    }
                    title = "Component View";
                    _panelBeingDisplayed = _componentEntryControl;
                    break;
                case "Relocate":
                    if (_relocateControl == null)
                    {
                        _relocateControl = new RelocateControl();
                        FormMain_Fill_Panel.Controls.Add(_relocateControl);
                        _listMainPanels.Add(_relocateControl);
                    }
                    title = "Relocate Components";
                    _panelBeingDisplayed = _relocateControl;
                    break;
                case "Inventory":
                    if (_inventoryControl == null)
                    {
                        _inventoryControl = new InventoryControl();
                        FormMain_Fill_Panel.Controls.Add(_inventoryControl);
                        _listMainPanels.Add(_inventoryControl);
                    }
                    title = "Inventory View";
                    _panelBeingDisplayed = _inventoryControl;
                    break;
                case "CalibrationsView":
                    if (_calibrationControl == null)
                    {
                        _calibrationControl = new CalibrationView();
                        FormMain_Fill_Panel.Controls.Add(_calibrationControl);
                        _listMainPanels.Add(_calibrationControl);
                    }
                    title = "Calibrations View";
                    _panelBeingDisplayed = _calibrationControl;
                    break;
                case "Container History":
                    if (_chassisHistoryControl == null)
                    {
                        _chassisHistoryControl = new ChassisHistoryControl();
                        FormMain_Fill_Panel.Controls.Add(_chassisHistoryControl);
                        _listMainPanels.Add(_chassisHistoryControl);
                    }
                    // Container titles use the configured primary container name as it is when the
                    // panel is shown, so a changed name appears on the next switch.
                    title = GlobalSettings.Instance.PrimaryContainerName + " History";
                    _panelBeingDisplayed = _chassisHistoryControl;
                    break;
                case "Container View":
                    if (_chassisViewControl == null)
                    {
                        _chassisViewControl = new ChassisViewControl();
                        FormMain_Fill_Panel.Controls.Add(_chassisViewControl);
                        _listMainPanels.Add(_chassisViewControl);
                    }
                    title = GlobalSettings.Instance.PrimaryContainerName + " View";
                    _panelBeingDisplayed = _chassisViewControl;
                    break;
                case "Build Container":
                    if (_chassisBuilderControl == null)
                    {
                        _chassisBuilderControl = new ChassisBuilderControl();
                        FormMain_Fill_Panel.Controls.Add(_chassisBuilderControl);
                        _listMainPanels.Add(_chassisBuilderControl);
                    }
                    title = GlobalSettings.Instance.PrimaryContainerName + " Builder";
                    _panelBeingDisplayed = _chassisBuilderControl;
                    break;
                case "Session History":
                    if (_sessionHistoryControl == null)
                    {
                        _sessionHistoryControl = new SessionHistoryControl();
                        FormMain_Fill_Panel.Controls.Add(_sessionHistoryControl);
                        _listMainPanels.Add(_sessionHistoryControl);
                    }
                    title = "Session History";
                    _panelBeingDisplayed = _sessionHistoryControl;
                    break;
                case "Forecasting":
                    if (_forecastingControl == null)
                    {
                        _forecastingControl = new ForecastingControl();
                        FormMain_Fill_Panel.Controls.Add(_forecastingControl);
                        _listMainPanels.Add(_forecastingControl);
                    }
                    title = "Forecasting";
                    _panelBeingDisplayed = _forecastingControl;
                    break;
                case "Purchasing":
                    if (_purchasingControl == null)
                    {
                        _purchasingControl = new PurchasingControl();
                        FormMain_Fill_Panel.Controls.Add(_purchasingControl);
                        _listMainPanels.Add(_purchasingControl);
                    }
                    title = "Purchasing";
                    _panelBeingDisplayed = _purchasingControl;
                    break;
                case "Show Life":
                    if (_showLifeControl == null)
                    {
                        _showLifeControl = new ShowLifeControl();
                        FormMain_Fill_Panel.Controls.Add(_showLifeControl);
                        _listMainPanels.Add(_showLifeControl);
                    }
                    title = "Show Life";
                    _panelBeingDisplayed = _showLifeControl;
                    break;
                case "Session Report":
                    if (_sessionReportControl == null)
                    {
                        _sessionReportControl = new SessionReportControl();
                        FormMain_Fill_Panel.Controls.Add(_sessionReportControl);
                        _listMainPanels.Add(_sessionReportControl);
                    }
                    title = "Session Report";
                    _panelBeingDisplayed = _sessionReportControl;
                    break;
                case "Component Use Report":
                    if (_sessionComponentReportControl == null)
                    {
                        _sessionComponentReportControl = new SessionComponentReportView();
                        FormMain_Fill_Panel.Controls.Add(_sessionComponentReportControl);
                        _listMainPanels.Add(_sessionComponentReportControl);
                    }
                    title = "Session Components Report";
                    _panelBeingDisplayed = _sessionComponentReportControl;
                    break;
                case "Parts View":
                    if (_partViewControl == null)
                    {
                        _partViewControl = new PartViewControl();
                        FormMain_Fill_Panel.Controls.Add(_partViewControl);
                        _listMainPanels.Add(_partViewControl);
                    }
                    title = "Parts View";
                    _panelBeingDisplayed = _partViewControl;
                    break;
                case "Race Calendar":
                    if (_raceCalendarViewControl == null)
                    {
                        _raceCalendarViewControl = new RaceCalendarControl();
                        FormMain_Fill_Panel.Controls.Add(_raceCalendarViewControl);
                        _listMainPanels.Add(_raceCalendarViewControl);
                    }
                    title = "Race Calendar";
                    _panelBeingDisplayed = _raceCalendarViewControl;
                    break;
                case "Container Templates":
                    if (_chassisTemplatesPanel == null)
                    {
                        _chassisTemplatesPanel = new Forms.Admin.ChassisTemplatesPanel();
                        FormMain_Fill_Panel.Controls.Add(_chassisTemplatesPanel);
                        _listMainPanels.Add(_chassisTemplatesPanel);
                    }
                    title = "Chassis Template Definition";
                    _panelBeingDisplayed = _chassisTemplatesPanel;
                    break;
                case "Allocations Setup":
                    if (_allocationTemplateControl == null)
                    {
                        _allocationTemplateControl = new Forms.Admin.AllocationTemplateControl();
                        FormMain_Fill_Panel.Controls.Add(_allocationTemplateControl);
                        _listMainPanels.Add(_allocationTemplateControl);
                    }
                    title = "Allocation Template Definition";
                    _panelBeingDisplayed = _allocationTemplateControl;
                    break;
                case "Barcode Settings":
                    if (_barcodeSettingsPanel == null)
                    {
                        _barcodeSettingsPanel = new BarcodeSettingsPanel();
                        FormMain_Fill_Panel.Controls.Add(_barcodeSettingsPanel);
                        _listMainPanels.Add(_barcodeSettingsPanel);
                    }
                    title = "Barcode Settings";
                    _panelBeingDisplayed = _barcodeSettingsPanel;
                    break;
                case "Global Folders":
                    if (_globalFoldersPanel == null)
                    {
                        _globalFoldersPanel = new GlobalFoldersPanel();
                        FormMain_Fill_Panel.Controls.Add(_globalFoldersPanel);
                        _listMainPanels.Add(_globalFoldersPanel);
                    }
                    title = "Global Folders";
                    _panelBeingDisplayed = _globalFoldersPanel;
                    break;
                case "My Locations":
                    if (_departmentLocationsPanel == null)
                    {
                        _departmentLocationsPanel = new DepartmentLocationsPanel();
                        FormMain_Fill_Panel.Controls.Add(_departmentLocationsPanel);
                        _listMainPanels.Add(_departmentLocationsPanel);
                    }
                    title = "My Locations Folders";
                    _panelBeingDisplayed = _departmentLocationsPanel;
                    break;
                case "Fault Tracking":
                    if (_faultsControl == null)
                    {
                        _faultsControl = new FaultsControl();
                        FormMain_Fill_Panel.Controls.Add(_faultsControl);
                        _listMainPanels.Add(_faultsControl);
                    }
                    title = "Fault Tracking";
                    _panelBeingDisplayed = _faultsControl;
                    break;
                case "Fault Tracking Dashboard":
                    if (_faultsDashboardPanel == null)
                    {
                        _faultsDashboardPanel = new Forms.FaultTracking.FaultsDashboardPanel();
                        FormMain_Fill_Panel.Controls.Add(_faultsDashboardPanel);
                        _listMainPanels.Add(_faultsDashboardPanel);
                    }
                    title = "Fault Tracking Dashboard";
                    _panelBeingDisplayed = _faultsDashboardPanel;
                    break;
                case "Fault Tracking Setup":
                    if (_faultTrackSettingsPanel == null)
                    {
                        _faultTrackSettingsPanel = new FaultTrackSettingsPanel();
                        FormMain_Fill_Panel.Controls.Add(_faultTrackSettingsPanel);
                        _listMainPanels.Add(_faultTrackSettingsPanel);
                    }
                    title = "Fault Tracking Setup";
                    _panelBeingDisplayed = _faultTrackSettingsPanel;
                    break;
                case "Wheels History":
                    if (_wheelsHistoryControl == null)
                    {
                        _wheelsHistoryControl = new WheelsHistoryControl();
                        FormMain_Fill_Panel.Controls.Add(_wheelsHistoryControl);
                        _listMainPanels.Add(_wheelsHistoryControl);
                    }
                    title = "Wheels History";
                    _panelBeingDisplayed = _wheelsHistoryControl;
                    break;
                case "Overview":
                    if (_overviewControl == null)
                    {
                        _overviewControl = new OverviewControl();
                        FormMain_Fill_Panel.Controls.Add(_overviewControl);
                        _listMainPanels.Add(_overviewControl);
                    }
                    title = "Overview";
                    _panelBeingDisplayed = _overviewControl;
                    break;
                case "Allocations":
                    if (_allocationsDefinitionControl == null)
                    {
                        // false selects the definition mode of AllocationsControl; the
                        // confirmation case below passes true.
                        _allocationsDefinitionControl = new Forms.MainPanels.AllocationsControl(false);
                        FormMain_Fill_Panel.Controls.Add(_allocationsDefinitionControl);
                        _listMainPanels.Add(_allocationsDefinitionControl);
                    }
                    title = "Define Allocations";
                    _panelBeingDisplayed = _allocationsDefinitionControl;
                    break;
                case "Confirm Allocations":
                    if (_allocationsConfirmControl == null)
                    {
                        _allocationsConfirmControl = new Forms.MainPanels.AllocationsControl(true);
                        FormMain_Fill_Panel.Controls.Add(_allocationsConfirmControl);
                        _listMainPanels.Add(_allocationsConfirmControl);
                    }
                    title = "Confirm Allocations";
                    _panelBeingDisplayed = _allocationsConfirmControl;
                    break;
                case "Data Import":
                    if (_dataimportPanel == null)
                    {
                        _dataimportPanel = new Forms.Admin.DataImportPanel();
                        FormMain_Fill_Panel.Controls.Add(_dataimportPanel);
                        _listMainPanels.Add(_dataimportPanel);
                    }
                    title = "Data Import";
                    _panelBeingDisplayed = _dataimportPanel;
                    break;
                case "Teams":
                    {
                        if (_teamsPanel == null)
                        {
                            _teamsPanel = new Forms.Admin.TeamsPanel();
                            FormMain_Fill_Panel.Controls.Add(_teamsPanel);
                            _listMainPanels.Add(_teamsPanel);
                        }
                        title = "Teams";
                        _panelBeingDisplayed = _teamsPanel;
                    }
                    break;
                case "UIIL Report":
                    if (_uiilSubmissionControl == null)
                    {
                        _uiilSubmissionControl = new Forms.MainPanels.UiilSubmissionControl();
                        FormMain_Fill_Panel.Controls.Add(_uiilSubmissionControl);
                        _listMainPanels.Add(_uiilSubmissionControl);
                    }
                    title = "UIIL Submissions";
                    _panelBeingDisplayed = _uiilSubmissionControl;
                    break;
                case "BoM Import":
                    if (_bomImportControl == null)
                    {
                        _bomImportControl = new BomImportControlV4();
                        FormMain_Fill_Panel.Controls.Add(_bomImportControl);
                        _listMainPanels.Add(_bomImportControl);
                    }
                    title = "BoM Import";
                    _panelBeingDisplayed = _bomImportControl;
                    break;
                // Add Miles is a window, not a panel. Nothing is built and _panelBeingDisplayed
                // keeps the previous panel, which is then shown again and reopened below.
                case "Add Miles":
                    break;
                // An unknown name shows Component Entry, but the unknown name is still what gets
                // saved as InitialScreen.
                default:
                    if (_componentEntryControl == null)
                    {
                        _componentEntryControl = new ComponentEntryControl();
                        FormMain_Fill_Panel.Controls.Add(_componentEntryControl);
                        _listMainPanels.Add(_componentEntryControl);
                    }
                    title = "Component Entry";
                    _panelBeingDisplayed = _componentEntryControl;
                    break;
            }
            // Close All Other Panels
            foreach (Control c in FormMain_Fill_Panel.Controls)
            {
                // On each switch every other panel gets OnPanelClosing, including panels that are
                // already hidden; only the current panel stays visible and docked Fill.
                LifeCheckMainPanel panel = c as LifeCheckMainPanel;
                if (panel != null && c != _panelBeingDisplayed)
                {
                    panel.OnPanelClosing();
                }

                c.Visible = c == _panelBeingDisplayed;
                c.Dock = c == _panelBeingDisplayed ? DockStyle.Fill : DockStyle.None;
            }

            // Saving the name here is what makes the next start-up open the last panel shown.
            LifeCheck.Properties.Settings.Default.InitialScreen = panelName;
            LifeCheck.Properties.Settings.Default.Save();

            // The Inventory panel on a detached, hosted database gives "LifeCheck <version> -
            // Inventory View  [ DETACHED MODE ]   [HOSTED]"; an empty title adds no dash.
            String titleBar = "LifeCheck " + Application.ProductVersion;
            if (title != "")
                titleBar += " - " + title;

            // A non-zero DetachedDepartment setting marks detached mode in the title.
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0) != 0)
                titleBar += "  [ DETACHED MODE ] ";

            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RaceDatabaseCurrent, "N") == "Y")
                titleBar += "  [ RACE MODE ] ";

            LifeCheckDataAccess dbPanel = new LifeCheckDataAccess();
            if (dbPanel.UseWebAPI)
                titleBar += "  [HOSTED]";

            this.Text = titleBar;

            if (_panelBeingDisplayed != null)
                _panelBeingDisplayed.OnPanelOpening();

            return _panelBeingDisplayed;
        }

        /// <summary>
        /// Asks the current panel to reload; does nothing before the first panel has been shown.
        /// </summary>
        public void RefreshPanel()
        {
            if (_panelBeingDisplayed != null)
                _panelBeingDisplayed.RefreshPanel();
        }

        #endregion Panel Display


        #region Form Events

        /// <summary>
        /// Always runs CloseAll and logs, and never cancels the close.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseAll();

            Logger.Info("Application Closing.", "LifeCheck");
        }

        /// <summary>
        /// Performs all Application Close actions
        /// </summary>
        private void CloseAll()
        {
            // The release order is: stop web hook work, mark the department and user logged out,
            // remove the panels, close the add-session window, then save the settings.
            _webHookEventProcessor?.Dispose();

            if (GlobalSettings.Instance.LoggedInDepartment != null)
                GlobalSettings.Instance.LoggedInDepartment.SetLoggedIn(false);

            if (GlobalSettings.Instance.LoggedInUser != null)
                GlobalSettings.Instance.LoggedInUser.SetLoggedIn(false);

            // Close All Panel
            for (int i = 0; i < FormMain_Fill_Panel.Controls.Count;)
            {
                // Same removal loop as in Logout: the index advances only past controls that are
                // not main panels.
                Control c = FormMain_Fill_Panel.Controls[i];

                LifeCheckMainPanel panel = c as LifeCheckMainPanel;

                if (panel != null)
                {
                    panel.OnPanelClosing();
                    FormMain_Fill_Panel.Controls.Remove(c);
                }
                else
                {
                    i++;
                }
            }

            if (_addMilesForm != null)
            {
                // The handler is detached first, so closing the window does not run
                // AddMilesForm_FormClosing and _addMilesForm keeps its reference.
                _addMilesForm.FormClosing -= AddMilesForm_FormClosing;
                _addMilesForm.Close();
            }

            LifeCheck.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Shows or hides the orientation label and its split button together; both start hidden.
        /// </summary>
        public void ShowOrientation(Boolean show)
        {
            tsslOrientation.Visible = tssbOrientation.Visible = show;
        }
        /// <summary>
        /// Orientation choices apply only while the Relocate panel is displayed; otherwise the
        /// click is ignored.
        /// </summary>
        private void vToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_panelBeingDisplayed is RelocateControl)
                _relocateControl.SetOrientation(System.Windows.Forms.Orientation.Vertical);
        }

        private void hToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_panelBeingDisplayed is RelocateControl)
                _relocateControl.SetOrientation(System.Windows.Forms.Orientation.Horizontal);
        }


        /// <summary>
        /// Writes the text to the progress label in the status strip.
        /// </summary>
        public void StatusText(String text)
        {
                tsslProgressText.Text = text;
        }

        #endregion Form Events


        #region Windows Form Designer generated code

        /// <summary>
        /// Designer fields: the ribbon manager with its four dock areas, the help provider, and the
        /// status strip items that Login, ShowOrientation and StatusText write to.
        /// </summary>
        private IContainer components;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _FormMain_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FormMain_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FormMain_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _FormMain_Toolbars_Dock_Area_Bottom;
        private HelpProvider helpProvider1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsslLoggedOnUser;
        /// <summary>
        /// Host for every main panel; DisplayPanel adds to it, and Logout and CloseAll remove from
        /// it.
        /// </summary>
        private Panel FormMain_Fill_Panel;
        private ToolStripSplitButton tssbOrientation;
        private ToolStripMenuItem vToolStripMenuItem;
        private ToolStripMenuItem hToolStripMenuItem;
        private ToolStripStatusLabel tsslOrientation;
        private ToolStripStatusLabel tsslProgressText;

        /// <summary>
        /// Disposes the designer container, which owns the ribbon manager, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: two ribbon tabs (View and Administration) whose groups refer
        /// to tools by key, the application menu, the global Tools collection with captions and
        /// images, the status strip and the fill panel, and the ToolClick, Load and FormClosing
        /// wiring. ToolClick matches keys, not captions, so a caption such as "Record Session" on
        /// the Add Miles key can change without touching the switch; only the ItemEditing group
        /// starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool1 = new ButtonTool("Style");
            ButtonTool buttonTool2 = new ButtonTool("Check for Updates");
            ButtonTool buttonTool3 = new ButtonTool("Visit our Web Site");
            ButtonTool buttonTool4 = new ButtonTool("About");
            ButtonTool buttonTool5 = new ButtonTool("Help");
            ButtonTool buttonTool6 = new ButtonTool("Exit");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            RibbonTab ribbonTab1 = new RibbonTab("view");
            RibbonGroup ribbonGroup1 = new RibbonGroup("view");
            ButtonTool buttonTool7 = new ButtonTool("Overview");
            ButtonTool buttonTool8 = new ButtonTool("Parts View");
            ButtonTool buttonTool9 = new ButtonTool("Component Entry");
            ButtonTool buttonTool10 = new ButtonTool("Relocate");
            ButtonTool buttonTool11 = new ButtonTool("Container View");
            ButtonTool buttonTool12 = new ButtonTool("Build Container");
            ButtonTool buttonTool13 = new ButtonTool("Allocations");
            ButtonTool buttonTool14 = new ButtonTool("Allocations Confirmation");
            ButtonTool buttonTool15 = new ButtonTool("Logoff");
            RibbonGroup ribbonGroup2 = new RibbonGroup("history");
            ButtonTool buttonTool16 = new ButtonTool("Container History");
            ButtonTool buttonTool17 = new ButtonTool("Session History");
            ButtonTool buttonTool18 = new ButtonTool("Wheels History");
            RibbonGroup ribbonGroup3 = new RibbonGroup("actions");
            ButtonTool buttonTool19 = new ButtonTool("Add Miles");
            ButtonTool buttonTool20 = new ButtonTool("Race Calendar");
            ButtonTool buttonTool21 = new ButtonTool("Forecasting");
            ButtonTool buttonTool22 = new ButtonTool("BoM Import");
            ButtonTool buttonTool23 = new ButtonTool("PrintBarCodes");
            ButtonTool buttonTool24 = new ButtonTool("BarCodeMode");
            ButtonTool buttonTool25 = new ButtonTool("Audit");
            ButtonTool buttonTool26 = new ButtonTool("Inventory");
            ButtonTool buttonTool27 = new ButtonTool("Record Wheel Sessions");
            RibbonGroup ribbonGroup4 = new RibbonGroup("reporting");
            ButtonTool buttonTool28 = new ButtonTool("Show Life");
            ButtonTool buttonTool29 = new ButtonTool("Session Report");
            ButtonTool buttonTool30 = new ButtonTool("CalibrationsView");
            ButtonTool buttonTool31 = new ButtonTool("Component Use Report");
            ButtonTool buttonTool32 = new ButtonTool("Part Use Report");
            ButtonTool buttonTool33 = new ButtonTool("UIIL Report");
            ButtonTool buttonTool34 = new ButtonTool("Servicing Report");
            RibbonGroup ribbonGroup5 = new RibbonGroup("purchasing");
            ButtonTool buttonTool35 = new ButtonTool("Purchasing");
            RibbonGroup ribbonGroup6 = new RibbonGroup("faulttracking");
            ButtonTool buttonTool36 = new ButtonTool("Fault Tracking Dashboard");
            ButtonTool buttonTool37 = new ButtonTool("Fault Tracking");
            RibbonTab ribbonTab2 = new RibbonTab("administration");
            RibbonGroup ribbonGroup7 = new RibbonGroup("settings");
            ButtonTool buttonTool38 = new ButtonTool("Teams");
            ButtonTool buttonTool39 = new ButtonTool("Race Series");
            ButtonTool buttonTool40 = new ButtonTool("Sessions  Drivers");
            ButtonTool buttonTool41 = new ButtonTool("Container Numbers");
            ButtonTool buttonTool42 = new ButtonTool("Container Templates");
            ButtonTool buttonTool43 = new ButtonTool("Allocations Setup");
            ButtonTool buttonTool44 = new ButtonTool("Data Setup");
            RibbonGroup ribbonGroup8 = new RibbonGroup("setup");
            ButtonTool buttonTool45 = new ButtonTool("Departments");
            ButtonTool buttonTool46 = new ButtonTool("Department Settings");
            ButtonTool buttonTool47 = new ButtonTool("My Locations");
            ButtonTool buttonTool48 = new ButtonTool("Circuits");
            ButtonTool buttonTool49 = new ButtonTool("Color Coding");
            ButtonTool buttonTool50 = new ButtonTool("Global Settings");
            ButtonTool buttonTool51 = new ButtonTool("Global Folders");
            ButtonTool buttonTool52 = new ButtonTool("Detach Department");
            ButtonTool buttonTool53 = new ButtonTool("Database Maintenance");
            ButtonTool buttonTool54 = new ButtonTool("Barcode Settings");
            ButtonTool buttonTool55 = new ButtonTool("Fault Tracking Setup");
            ButtonTool buttonTool56 = new ButtonTool("ManufacturersSuppliers");
            ButtonTool buttonTool57 = new ButtonTool("Web API Configuration");
            ButtonTool buttonTool58 = new ButtonTool("Web Configuration");
            ButtonTool buttonTool59 = new ButtonTool("Integration Service Control");
            RibbonGroup ribbonGroup9 = new RibbonGroup("purchasing");
            ButtonTool buttonTool60 = new ButtonTool("Purchasing Settings");
            RibbonGroup ribbonGroup10 = new RibbonGroup("ItemEditing");
            ButtonTool buttonTool61 = new ButtonTool("New Item");
            ButtonTool buttonTool62 = new ButtonTool("Edit Item");
            ButtonTool buttonTool63 = new ButtonTool("Delete Item");
            RibbonGroup ribbonGroup11 = new RibbonGroup("importexport");
            ButtonTool buttonTool64 = new ButtonTool("Data Import");
            ButtonTool buttonTool65 = new ButtonTool("Export Chassis Passport");
            ButtonTool buttonTool66 = new ButtonTool("Import Chassis Passport");
            ButtonTool buttonTool67 = new ButtonTool("Import Parts");
            ButtonTool buttonTool68 = new ButtonTool("Circuits");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool69 = new ButtonTool("Data Setup");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool70 = new ButtonTool("Life Codes");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool71 = new ButtonTool("Checks");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool72 = new ButtonTool("Factors");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool73 = new ButtonTool("Departments");
            ButtonTool buttonTool74 = new ButtonTool("Color Coding");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool75 = new ButtonTool("Sessions  Drivers");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool76 = new ButtonTool("Component Entry");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool77 = new ButtonTool("Relocate");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool78 = new ButtonTool("Component History");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool79 = new ButtonTool("Container History");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool80 = new ButtonTool("Session History");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool81 = new ButtonTool("Add Miles");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool82 = new ButtonTool("Show Life");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool83 = new ButtonTool("About");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool84 = new ButtonTool("Help");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool85 = new ButtonTool("Visit our Web Site");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool86 = new ButtonTool("Exit");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool87 = new ButtonTool("Logoff");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool88 = new ButtonTool("Import V3 Data");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool89 = new ButtonTool("Parts View");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool90 = new ButtonTool("Race Calendar");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool91 = new ButtonTool("Suppliers");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool92 = new ButtonTool("ManufacturersSuppliers");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool93 = new ButtonTool("New");
            ButtonTool buttonTool94 = new ButtonTool("Delete");
            ButtonTool buttonTool95 = new ButtonTool("Edit");
            ButtonTool buttonTool96 = new ButtonTool("New Item");
            ButtonTool buttonTool97 = new ButtonTool("Edit Item");
            ButtonTool buttonTool98 = new ButtonTool("Delete Item");
            ButtonTool buttonTool99 = new ButtonTool("Sections");
            ButtonTool buttonTool100 = new ButtonTool("Container Numbers");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool101 = new ButtonTool("Detach Department");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool102 = new ButtonTool("Global Settings");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool103 = new ButtonTool("Department Settings");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool104 = new ButtonTool("Inventory");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool105 = new ButtonTool("Log Off");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool106 = new ButtonTool("BoM Import");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool107 = new ButtonTool("Container View");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool108 = new ButtonTool("Forecasting");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool109 = new ButtonTool("Purchasing");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool110 = new ButtonTool("Purchasing Settings");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool111 = new ButtonTool("Database Maintenance");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool112 = new ButtonTool("Check for Updates");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool113 = new ButtonTool("Style");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool114 = new ButtonTool("Import Parts");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool115 = new ButtonTool("DWRegister");
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool116 = new ButtonTool("DWBOMUpdates");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool117 = new ButtonTool("DWSynchronize");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool118 = new ButtonTool("DWSettings");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool119 = new ButtonTool("Calibrations");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool120 = new ButtonTool("Export Chassis Passport");
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool121 = new ButtonTool("CalibrationsView");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool122 = new ButtonTool("PrintBarCodes");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool123 = new ButtonTool("BarCodeMode");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool124 = new ButtonTool("Barcode Settings");
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool125 = new ButtonTool("BoM Settings");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool126 = new ButtonTool("Global Folders");
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool127 = new ButtonTool("Data Warehouse");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool128 = new ButtonTool("Part Classes");
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool129 = new ButtonTool("Import Chassis Passport");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool130 = new ButtonTool("Part Requests");
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool131 = new ButtonTool("Build Container");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool132 = new ButtonTool("Container Templates");
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool133 = new ButtonTool("Import from PartLife");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool134 = new ButtonTool("Session Report");
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool135 = new ButtonTool("Component Extensions");
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool136 = new ButtonTool("My Locations");
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool137 = new ButtonTool("Race Series");
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool138 = new ButtonTool("Component Use Report");
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool139 = new ButtonTool("Audit");
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool140 = new ButtonTool("Fault Tracking");
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool141 = new ButtonTool("Fault Tracking Setup");
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool142 = new ButtonTool("Fault Tracking Dashboard");
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool143 = new ButtonTool("Record Wheel Sessions");
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool144 = new ButtonTool("Wheels History");
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool145 = new ButtonTool("Web API Configuration");
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool146 = new ButtonTool("Overview");
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool147 = new ButtonTool("Web Configuration");
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool148 = new ButtonTool("TD017 Report");
            ButtonTool buttonTool149 = new ButtonTool("UIIL Report");
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool150 = new ButtonTool("Integration Service Control");
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool151 = new ButtonTool("Part Use Report");
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool152 = new ButtonTool("Servicing Report");
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool153 = new ButtonTool("Allocations");
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool154 = new ButtonTool("Allocations Confirmation");
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool155 = new ButtonTool("Allocations Setup");
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool156 = new ButtonTool("Data Import");
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool157 = new ButtonTool("Teams");
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this._FormMain_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
            this._FormMain_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._FormMain_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._FormMain_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslLoggedOnUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslOrientation = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssbOrientation = new System.Windows.Forms.ToolStripSplitButton();
            this.vToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsslProgressText = new System.Windows.Forms.ToolStripStatusLabel();
            this.FormMain_Fill_Panel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _FormMain_Toolbars_Dock_Area_Left
            // 
            this._FormMain_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMain_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FormMain_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._FormMain_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMain_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._FormMain_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 176);
            this._FormMain_Toolbars_Dock_Area_Left.Name = "_FormMain_Toolbars_Dock_Area_Left";
            this._FormMain_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 416);
            this._FormMain_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            appearance1.BackColor = System.Drawing.Color.Red;
            this.ultraToolbarsManager1.MenuSettings.PressedAppearance = appearance1;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.NonInheritedTools.AddRange(new ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
            appearance2.Image = Properties.Resources.life_16;
            this.ultraToolbarsManager1.Ribbon.ApplicationMenu.ToolAreaLeft.Settings.Appearance = appearance2;
            ribbonTab1.Caption = "View";
            ribbonGroup1.Caption = "View";
            ribbonGroup1.Tools.AddRange(new ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15});
            ribbonGroup2.Caption = "History";
            ribbonGroup2.Tools.AddRange(new ToolBase[] {
            buttonTool16,
            buttonTool17,
            buttonTool18});
            ribbonGroup3.Caption = "Actions";
            ribbonGroup3.Tools.AddRange(new ToolBase[] {
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27});
            ribbonGroup4.Caption = "Reporting";
            ribbonGroup4.Tools.AddRange(new ToolBase[] {
            buttonTool28,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33,
            buttonTool34});
            ribbonGroup5.Caption = "Purchasing";
            ribbonGroup5.Tools.AddRange(new ToolBase[] {
            buttonTool35});
            ribbonGroup6.Caption = "Fault Tracking";
            ribbonGroup6.Tools.AddRange(new ToolBase[] {
            buttonTool36,
            buttonTool37});
            ribbonTab1.Groups.AddRange(new RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2,
            ribbonGroup3,
            ribbonGroup4,
            ribbonGroup5,
            ribbonGroup6});
            ribbonTab2.Caption = "Administration";
            ribbonGroup7.Caption = "Settings";
            ribbonGroup7.Tools.AddRange(new ToolBase[] {
            buttonTool38,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44});
            ribbonGroup8.Caption = "Setup";
            buttonTool45.InstanceProps.IsFirstInGroup = true;
            ribbonGroup8.Tools.AddRange(new ToolBase[] {
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48,
            buttonTool49,
            buttonTool50,
            buttonTool51,
            buttonTool52,
            buttonTool53,
            buttonTool54,
            buttonTool55,
            buttonTool56,
            buttonTool57,
            buttonTool58,
            buttonTool59});
            ribbonGroup9.Caption = "Purchasing";
            ribbonGroup9.Tools.AddRange(new ToolBase[] {
            buttonTool60});
            ribbonGroup10.Caption = "Item Editing";
            ribbonGroup10.Tools.AddRange(new ToolBase[] {
            buttonTool61,
            buttonTool62,
            buttonTool63});
            ribbonGroup10.Visible = false;
            ribbonGroup11.Caption = "Import / Export";
            ribbonGroup11.Tools.AddRange(new ToolBase[] {
            buttonTool64,
            buttonTool65,
            buttonTool66,
            buttonTool67});
            ribbonTab2.Groups.AddRange(new RibbonGroup[] {
            ribbonGroup7,
            ribbonGroup8,
            ribbonGroup9,
            ribbonGroup10,
            ribbonGroup11});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new RibbonTab[] {
            ribbonTab1,
            ribbonTab2});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.Style = ToolbarStyle.Office2010;
            this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = DefaultableBoolean.True;
            appearance3.Image = Properties.Resources.circuit_32;
            buttonTool68.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            buttonTool68.SharedPropsInternal.Caption = "Circuits";
            appearance4.Image = Properties.Resources.datasetup;
            buttonTool69.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool69.SharedPropsInternal.Caption = "Data Setup";
            appearance5.Image = Properties.Resources.lifecode_161;
            buttonTool70.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonTool70.SharedPropsInternal.Caption = "Life Codes";
            appearance6.Image = Properties.Resources.checks_16;
            buttonTool71.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonTool71.SharedPropsInternal.Caption = "Checks";
            appearance7.Image = Properties.Resources.department_48;
            buttonTool72.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool72.SharedPropsInternal.Caption = "Factors";
            buttonTool73.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool73.SharedPropsInternal.Caption = "Departments && Users";
            appearance8.Image = Properties.Resources.colours_48;
            buttonTool74.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool74.SharedPropsInternal.Caption = "Colour Coding";
            appearance9.Image = Properties.Resources.driver_16;
            buttonTool75.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool75.SharedPropsInternal.Caption = "Sessions / Drivers";
            appearance10.Image = Properties.Resources.component_16;
            buttonTool76.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool76.SharedPropsInternal.Caption = "Component View";
            appearance11.Image = Properties.Resources.relocate_16;
            buttonTool77.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool77.SharedPropsInternal.Caption = "Relocate Components";
            appearance12.Image = Properties.Resources.component_history_16;
            buttonTool78.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool78.SharedPropsInternal.Caption = "Component History";
            appearance13.Image = Properties.Resources.chassis_history_16;
            buttonTool79.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool79.SharedPropsInternal.Caption = "Container History";
            appearance14.Image = Properties.Resources.session_history_16;
            buttonTool80.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool80.SharedPropsInternal.Caption = "Session History";
            appearance15.Image = Properties.Resources.add_miles_16;
            buttonTool81.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            buttonTool81.SharedPropsInternal.Caption = "Record Session";
            appearance16.Image = Properties.Resources.life_16;
            buttonTool82.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            buttonTool82.SharedPropsInternal.Caption = "Show Life";
            appearance17.Image = Properties.Resources.info32;
            buttonTool83.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            buttonTool83.SharedPropsInternal.Caption = "About";
            buttonTool83.SharedPropsInternal.DescriptionOnMenu = "Licencing and Versioning Information";
            buttonTool83.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            appearance18.Image = Properties.Resources.help32;
            buttonTool84.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool84.SharedPropsInternal.Caption = "Help";
            buttonTool84.SharedPropsInternal.DescriptionOnMenu = "View Help Topics";
            buttonTool84.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            appearance19.Image = Properties.Resources.visit_website32;
            buttonTool85.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool85.SharedPropsInternal.Caption = "Visit our Web Site";
            buttonTool85.SharedPropsInternal.DescriptionOnMenu = "http://www.vendor.example";
            buttonTool85.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            appearance20.Image = Properties.Resources.exit32;
            buttonTool86.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool86.SharedPropsInternal.Caption = "Exit";
            buttonTool86.SharedPropsInternal.DescriptionOnMenu = "Closes the Application";
            buttonTool86.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            appearance21.Image = Properties.Resources.logoff_16;
            buttonTool87.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool87.SharedPropsInternal.Caption = "Logoff";
            buttonTool87.SharedPropsInternal.DescriptionOnMenu = "Logoff the Current User";
            buttonTool87.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            appearance22.Image = Properties.Resources.importv3_32;
            buttonTool88.SharedPropsInternal.AppearancesLarge.Appearance = appearance22;
            appearance23.Image = Properties.Resources.importv3_32;
            buttonTool88.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonTool88.SharedPropsInternal.Caption = "Import V3 Data";
            buttonTool88.SharedPropsInternal.DescriptionOnMenu = "Import V3 Data";
            buttonTool88.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            buttonTool88.SharedPropsInternal.Visible = false;
            appearance24.Image = Properties.Resources.part_16;
            buttonTool89.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            buttonTool89.SharedPropsInternal.Caption = "Parts View";
            appearance25.Image = Properties.Resources.circuits_16;
            buttonTool90.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool90.SharedPropsInternal.Caption = "Race Calendar";
            appearance26.Image = Properties.Resources.supplier_16;
            buttonTool91.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            buttonTool91.SharedPropsInternal.Caption = "Suppliers";
            appearance27.Image = Properties.Resources.manufacturer_16;
            buttonTool92.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool92.SharedPropsInternal.Caption = "Manufacturers && Suppliers";
            buttonTool93.SharedPropsInternal.Caption = "New";
            buttonTool94.SharedPropsInternal.Caption = "Delete";
            buttonTool95.SharedPropsInternal.Caption = "Edit";
            buttonTool96.SharedPropsInternal.Caption = "New Item";
            buttonTool97.SharedPropsInternal.Caption = "Edit Item";
            buttonTool98.SharedPropsInternal.Caption = "Delete Item";
            buttonTool99.SharedPropsInternal.Caption = "Sections";
            appearance28.Image = Properties.Resources.chassis_16;
            buttonTool100.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            buttonTool100.SharedPropsInternal.Caption = "Container Numbers";
            appearance29.Image = Properties.Resources.link_16;
            buttonTool101.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool101.SharedPropsInternal.Caption = "Remote Database";
            appearance30.Image = Properties.Resources.global_settings_16;
            buttonTool102.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonTool102.SharedPropsInternal.Caption = "Global Settings";
            appearance31.Image = Properties.Resources.department_settings_16;
            buttonTool103.SharedPropsInternal.AppearancesSmall.Appearance = appearance31;
            buttonTool103.SharedPropsInternal.Caption = "Department Settings";
            appearance32.Image = Properties.Resources.inventory_16;
            buttonTool104.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            buttonTool104.SharedPropsInternal.Caption = "Inventory";
            appearance33.Image = Properties.Resources.log_off_32;
            buttonTool105.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            buttonTool105.SharedPropsInternal.Caption = "Log Out";
            buttonTool105.SharedPropsInternal.DescriptionOnMenu = "Logout of LifeCheck";
            buttonTool105.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            appearance34.Image = Properties.Resources.BOM_16;
            buttonTool106.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonTool106.SharedPropsInternal.Caption = "BoM Import";
            buttonTool106.SharedPropsInternal.Visible = false;
            appearance35.Image = Properties.Resources.chassis_16;
            buttonTool107.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
            buttonTool107.SharedPropsInternal.Caption = "Container View";
            appearance36.Image = Properties.Resources.forecasting_16;
            buttonTool108.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            buttonTool108.SharedPropsInternal.Caption = "Forecasting";
            appearance37.Image = Properties.Resources.po_16;
            buttonTool109.SharedPropsInternal.AppearancesSmall.Appearance = appearance37;
            buttonTool109.SharedPropsInternal.Caption = "Purchasing";
            appearance38.Image = Properties.Resources.po_16;
            buttonTool110.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            buttonTool110.SharedPropsInternal.Caption = "Purchasing Settings";
            appearance39.Image = Properties.Resources.database;
            buttonTool111.SharedPropsInternal.AppearancesSmall.Appearance = appearance39;
            buttonTool111.SharedPropsInternal.Caption = "Database Maintenance";
            appearance40.Image = Properties.Resources.updates_32;
            buttonTool112.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            buttonTool112.SharedPropsInternal.Caption = "Check for Updates";
            buttonTool112.SharedPropsInternal.DescriptionOnMenu = "Check for a later version of LifeCheck";
            appearance41.Image = Properties.Resources.style_32;
            buttonTool113.SharedPropsInternal.AppearancesSmall.Appearance = appearance41;
            buttonTool113.SharedPropsInternal.Caption = "Style";
            buttonTool113.SharedPropsInternal.DescriptionOnMenu = "Set a Display Style";
            buttonTool113.SharedPropsInternal.DisplayStyle = ToolDisplayStyle.ImageAndText;
            appearance42.Image = Properties.Resources.importv3_32;
            buttonTool114.SharedPropsInternal.AppearancesLarge.Appearance = appearance42;
            appearance43.Image = Properties.Resources.importv3_32;
            buttonTool114.SharedPropsInternal.AppearancesSmall.Appearance = appearance43;
            buttonTool114.SharedPropsInternal.Caption = "Import Parts (CSV)";
            buttonTool114.SharedPropsInternal.DescriptionOnMenu = "Import Parts from a CSV format file";
            appearance44.Image = Properties.Resources.dw_register_16;
            buttonTool115.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
            buttonTool115.SharedPropsInternal.Caption = "Register";
            appearance45.Image = Properties.Resources.dw_bom_16;
            buttonTool116.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
            buttonTool116.SharedPropsInternal.Caption = "Get BoM Updates";
            appearance46.Image = Properties.Resources.dw_sync_16;
            buttonTool117.SharedPropsInternal.AppearancesSmall.Appearance = appearance46;
            buttonTool117.SharedPropsInternal.Caption = "Synchronize";
            appearance47.Image = Properties.Resources.dw_settings_16;
            buttonTool118.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
            buttonTool118.SharedPropsInternal.Caption = "Synchronize";
            appearance48.Image = Properties.Resources.calibrate_32;
            buttonTool119.SharedPropsInternal.AppearancesLarge.Appearance = appearance48;
            appearance49.Image = Properties.Resources.calibrate_32;
            buttonTool119.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
            buttonTool119.SharedPropsInternal.Caption = "Calibrations";
            appearance50.Image = Properties.Resources.chassis_export_16;
            buttonTool120.SharedPropsInternal.AppearancesSmall.Appearance = appearance50;
            buttonTool120.SharedPropsInternal.Caption = "Export Chassis Passport";
            appearance51.Image = Properties.Resources.calibrationreport_32;
            buttonTool121.SharedPropsInternal.AppearancesLarge.Appearance = appearance51;
            appearance52.Image = Properties.Resources.calibrationreport_32;
            buttonTool121.SharedPropsInternal.AppearancesSmall.Appearance = appearance52;
            buttonTool121.SharedPropsInternal.Caption = "Calibrations Report";
            appearance53.Image = Properties.Resources.barcode_16;
            buttonTool122.SharedPropsInternal.AppearancesSmall.Appearance = appearance53;
            buttonTool122.SharedPropsInternal.Caption = "Print Bar Codes";
            appearance54.Image = Properties.Resources.barcode_mode_16;
            buttonTool123.SharedPropsInternal.AppearancesSmall.Appearance = appearance54;
            buttonTool123.SharedPropsInternal.Caption = "Bar Code Mode";
            appearance55.Image = Properties.Resources.barcode_mode_16;
            buttonTool124.SharedPropsInternal.AppearancesSmall.Appearance = appearance55;
            buttonTool124.SharedPropsInternal.Caption = "Barcode Settings";
            appearance56.Image = Properties.Resources.BOM_16;
            buttonTool125.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            buttonTool125.SharedPropsInternal.Caption = "BoM Settings";
            appearance57.Image = Properties.Resources.globak_folders_16;
            buttonTool126.SharedPropsInternal.AppearancesSmall.Appearance = appearance57;
            buttonTool126.SharedPropsInternal.Caption = "Global Folders";
            appearance58.Image = Properties.Resources.indycar_16;
            buttonTool127.SharedPropsInternal.AppearancesSmall.Appearance = appearance58;
            buttonTool127.SharedPropsInternal.Caption = "Data Warehouse";
            appearance59.Image = Properties.Resources.partclass_16;
            buttonTool128.SharedPropsInternal.AppearancesSmall.Appearance = appearance59;
            buttonTool128.SharedPropsInternal.Caption = "Part Classes";
            appearance60.Image = Properties.Resources.chassis_import_16;
            buttonTool129.SharedPropsInternal.AppearancesSmall.Appearance = appearance60;
            buttonTool129.SharedPropsInternal.Caption = "Import Chassis Passport";
            appearance61.Image = Properties.Resources.partrequest_16;
            buttonTool130.SharedPropsInternal.AppearancesSmall.Appearance = appearance61;
            buttonTool130.SharedPropsInternal.Caption = "Part Requests";
            appearance62.Image = Properties.Resources.chassis_template16;
            buttonTool131.SharedPropsInternal.AppearancesSmall.Appearance = appearance62;
            buttonTool131.SharedPropsInternal.Caption = "Container Builder";
            appearance63.Image = Properties.Resources.chassis_template16;
            buttonTool132.SharedPropsInternal.AppearancesSmall.Appearance = appearance63;
            buttonTool132.SharedPropsInternal.Caption = "Templates";
            appearance64.Image = Properties.Resources.importv3_32;
            buttonTool133.SharedPropsInternal.AppearancesSmall.Appearance = appearance64;
            buttonTool133.SharedPropsInternal.Caption = "Import from PartLife";
            appearance65.Image = Properties.Resources.session_history_16;
            buttonTool134.SharedPropsInternal.AppearancesSmall.Appearance = appearance65;
            buttonTool134.SharedPropsInternal.Caption = "Session Report";
            appearance66.Image = Properties.Resources.extension_32;
            buttonTool135.SharedPropsInternal.AppearancesSmall.Appearance = appearance66;
            buttonTool135.SharedPropsInternal.Caption = "Component Extensions";
            appearance67.Image = Properties.Resources.location_16;
            buttonTool136.SharedPropsInternal.AppearancesSmall.Appearance = appearance67;
            buttonTool136.SharedPropsInternal.Caption = "My Locations";
            appearance68.Image = Properties.Resources.series_16;
            buttonTool137.SharedPropsInternal.AppearancesSmall.Appearance = appearance68;
            buttonTool137.SharedPropsInternal.Caption = "Race Series";
            appearance69.Image = Properties.Resources.component_history_16;
            buttonTool138.SharedPropsInternal.AppearancesSmall.Appearance = appearance69;
            buttonTool138.SharedPropsInternal.Caption = "Component Use Report";
            appearance70.Image = Properties.Resources.RunReport_32;
            buttonTool139.SharedPropsInternal.AppearancesSmall.Appearance = appearance70;
            buttonTool139.SharedPropsInternal.Caption = "Audit";
            appearance71.Image = Properties.Resources.faulttracking_32;
            buttonTool140.SharedPropsInternal.AppearancesSmall.Appearance = appearance71;
            buttonTool140.SharedPropsInternal.Caption = "Faults View";
            appearance72.Image = Properties.Resources.faulttracking_32;
            buttonTool141.SharedPropsInternal.AppearancesSmall.Appearance = appearance72;
            buttonTool141.SharedPropsInternal.Caption = "Fault Tracking Setup";
            appearance73.Image = Properties.Resources.faulttracking_dash_32;
            buttonTool142.SharedPropsInternal.AppearancesSmall.Appearance = appearance73;
            buttonTool142.SharedPropsInternal.Caption = "Dashboard";
            appearance74.Image = Properties.Resources.wheelset;
            buttonTool143.SharedPropsInternal.AppearancesSmall.Appearance = appearance74;
            buttonTool143.SharedPropsInternal.Caption = "Record Wheel Sessions";
            appearance75.Image = Properties.Resources.wheelset;
            buttonTool144.SharedPropsInternal.AppearancesSmall.Appearance = appearance75;
            buttonTool144.SharedPropsInternal.Caption = "Wheels History";
            appearance76.Image = Properties.Resources.webapi_32;
            buttonTool145.SharedPropsInternal.AppearancesSmall.Appearance = appearance76;
            buttonTool145.SharedPropsInternal.Caption = "Web API Configuration";
            appearance77.Image = Properties.Resources.dashboard_32;
            buttonTool146.SharedPropsInternal.AppearancesSmall.Appearance = appearance77;
            buttonTool146.SharedPropsInternal.Caption = "Overview";
            appearance78.Image = Properties.Resources.emailButton;
            buttonTool147.SharedPropsInternal.AppearancesSmall.Appearance = appearance78;
            buttonTool147.SharedPropsInternal.Caption = "Email Configuration";
            appearance79.Image = Properties.Resources.fia;
            buttonTool149.SharedPropsInternal.AppearancesSmall.Appearance = appearance79;
            buttonTool149.SharedPropsInternal.Caption = "UIIL Report";
            appearance80.Image = Properties.Resources.integration_svc;
            buttonTool150.SharedPropsInternal.AppearancesSmall.Appearance = appearance80;
            buttonTool150.SharedPropsInternal.Caption = "Integration Service Control";
            appearance81.Image = Properties.Resources.component_history_16;
            buttonTool151.SharedPropsInternal.AppearancesSmall.Appearance = appearance81;
            buttonTool151.SharedPropsInternal.Caption = "Part Use Report";
            appearance82.Image = Properties.Resources.checks_48;
            buttonTool152.SharedPropsInternal.AppearancesSmall.Appearance = appearance82;
            buttonTool152.SharedPropsInternal.Caption = "Servicing Report";
            appearance83.Image = Properties.Resources.allocation32;
            buttonTool153.SharedPropsInternal.AppearancesSmall.Appearance = appearance83;
            buttonTool153.SharedPropsInternal.Caption = "Allocations";
            appearance84.Image = Properties.Resources.allocation_confirm32;
            buttonTool154.SharedPropsInternal.AppearancesSmall.Appearance = appearance84;
            buttonTool154.SharedPropsInternal.Caption = "Allocations Confirmation";
            appearance85.Image = Properties.Resources.allocation64;
            buttonTool155.SharedPropsInternal.AppearancesSmall.Appearance = appearance85;
            buttonTool155.SharedPropsInternal.Caption = "Allocations Setup";
            appearance86.Image = Properties.Resources.excel_import;
            buttonTool156.SharedPropsInternal.AppearancesSmall.Appearance = appearance86;
            buttonTool156.SharedPropsInternal.Caption = "Excel Data Import";
            appearance87.Image = Properties.Resources.team_32;
            buttonTool157.SharedPropsInternal.AppearancesSmall.Appearance = appearance87;
            buttonTool157.SharedPropsInternal.Caption = "Teams";
            this.ultraToolbarsManager1.Tools.AddRange(new ToolBase[] {
            buttonTool68,
            buttonTool69,
            buttonTool70,
            buttonTool71,
            buttonTool72,
            buttonTool73,
            buttonTool74,
            buttonTool75,
            buttonTool76,
            buttonTool77,
            buttonTool78,
            buttonTool79,
            buttonTool80,
            buttonTool81,
            buttonTool82,
            buttonTool83,
            buttonTool84,
            buttonTool85,
            buttonTool86,
            buttonTool87,
            buttonTool88,
            buttonTool89,
            buttonTool90,
            buttonTool91,
            buttonTool92,
            buttonTool93,
            buttonTool94,
            buttonTool95,
            buttonTool96,
            buttonTool97,
            buttonTool98,
            buttonTool99,
            buttonTool100,
            buttonTool101,
            buttonTool102,
            buttonTool103,
            buttonTool104,
            buttonTool105,
            buttonTool106,
            buttonTool107,
            buttonTool108,
            buttonTool109,
            buttonTool110,
            buttonTool111,
            buttonTool112,
            buttonTool113,
            buttonTool114,
            buttonTool115,
            buttonTool116,
            buttonTool117,
            buttonTool118,
            buttonTool119,
            buttonTool120,
            buttonTool121,
            buttonTool122,
            buttonTool123,
            buttonTool124,
            buttonTool125,
            buttonTool126,
            buttonTool127,
            buttonTool128,
            buttonTool129,
            buttonTool130,
            buttonTool131,
            buttonTool132,
            buttonTool133,
            buttonTool134,
            buttonTool135,
            buttonTool136,
            buttonTool137,
            buttonTool138,
            buttonTool139,
            buttonTool140,
            buttonTool141,
            buttonTool142,
            buttonTool143,
            buttonTool144,
            buttonTool145,
            buttonTool146,
            buttonTool147,
            buttonTool148,
            buttonTool149,
            buttonTool150,
            buttonTool151,
            buttonTool152,
            buttonTool153,
            buttonTool154,
            buttonTool155,
            buttonTool156,
            buttonTool157});
            this.ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _FormMain_Toolbars_Dock_Area_Right
            // 
            this._FormMain_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMain_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FormMain_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._FormMain_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMain_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._FormMain_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1152, 176);
            this._FormMain_Toolbars_Dock_Area_Right.Name = "_FormMain_Toolbars_Dock_Area_Right";
            this._FormMain_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 416);
            this._FormMain_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormMain_Toolbars_Dock_Area_Top
            // 
            this._FormMain_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMain_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FormMain_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._FormMain_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMain_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormMain_Toolbars_Dock_Area_Top.Name = "_FormMain_Toolbars_Dock_Area_Top";
            this._FormMain_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1160, 176);
            this._FormMain_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormMain_Toolbars_Dock_Area_Bottom
            // 
            this._FormMain_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMain_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._FormMain_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._FormMain_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMain_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 592);
            this._FormMain_Toolbars_Dock_Area_Bottom.Name = "_FormMain_Toolbars_Dock_Area_Bottom";
            this._FormMain_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1160, 0);
            this._FormMain_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslLoggedOnUser,
            this.tsslOrientation,
            this.tssbOrientation,
            this.tsslProgressText});
            this.statusStrip1.Location = new System.Drawing.Point(0, 592);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1160, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslLoggedOnUser
            // 
            this.tsslLoggedOnUser.AutoSize = false;
            this.tsslLoggedOnUser.Image = Properties.Resources.User;
            this.tsslLoggedOnUser.Name = "tsslLoggedOnUser";
            this.tsslLoggedOnUser.Size = new System.Drawing.Size(300, 17);
            this.tsslLoggedOnUser.Text = "You are logged on as ";
            // 
            // tsslOrientation
            // 
            this.tsslOrientation.Image = Properties.Resources.Orientation;
            this.tsslOrientation.Name = "tsslOrientation";
            this.tsslOrientation.Size = new System.Drawing.Size(83, 17);
            this.tsslOrientation.Text = "Orientation";
            this.tsslOrientation.Visible = false;
            // 
            // tssbOrientation
            // 
            this.tssbOrientation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tssbOrientation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vToolStripMenuItem,
            this.hToolStripMenuItem});
            this.tssbOrientation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssbOrientation.Name = "tssbOrientation";
            this.tssbOrientation.Size = new System.Drawing.Size(16, 20);
            this.tssbOrientation.Text = "toolStripSplitButton1";
            this.tssbOrientation.Visible = false;
            // 
            // vToolStripMenuItem
            // 
            this.vToolStripMenuItem.Name = "vToolStripMenuItem";
            this.vToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.vToolStripMenuItem.Text = "Vertical";
            this.vToolStripMenuItem.Click += new System.EventHandler(this.vToolStripMenuItem_Click);
            // 
            // hToolStripMenuItem
            // 
            this.hToolStripMenuItem.Name = "hToolStripMenuItem";
            this.hToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.hToolStripMenuItem.Text = "Horizontal";
            this.hToolStripMenuItem.Click += new System.EventHandler(this.hToolStripMenuItem_Click);
            // 
            // tsslProgressText
            // 
            this.tsslProgressText.Name = "tsslProgressText";
            this.tsslProgressText.Size = new System.Drawing.Size(0, 17);
            // 
            // FormMain_Fill_Panel
            // 
            this.FormMain_Fill_Panel.AutoScroll = true;
            this.FormMain_Fill_Panel.AutoScrollMinSize = new System.Drawing.Size(1100, 600);
            this.FormMain_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(228, 239, 253);
            this.FormMain_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormMain_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormMain_Fill_Panel.Location = new System.Drawing.Point(8, 176);
            this.FormMain_Fill_Panel.Name = "FormMain_Fill_Panel";
            this.FormMain_Fill_Panel.Size = new System.Drawing.Size(1144, 416);
            this.FormMain_Fill_Panel.TabIndex = 0;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1160, 614);
            this.Controls.Add(this.FormMain_Fill_Panel);
            this.Controls.Add(this._FormMain_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormMain_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormMain_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this._FormMain_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "...\"";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Windows Form Designer generated code
    }
}
