/*
 * Lets an administrator install, start, stop and remove the integrator service and edit the
 * configuration that the service reads. On load the form creates the service controller and
 * configuration, loads the configuration, fills the import settings and the list of offline
 * reports, sets the logon fields, and then calls SetDisplayStates. SetDisplayStates reads the
 * service status and enables the buttons and the credentials panel to match. SaveChanges checks
 * the input and writes every setting, plus the current database connection, back to the
 * configuration. Both OK and Start call it, so starting the service always saves the settings
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using CALDARIO.Common;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms.Admin
{
    public partial class FormServiceControl : Form
    {
        /// <summary>
        /// Both fields are created in FormServiceControl_Load, not in the constructor, so every
        /// handler assumes Load has already run.
        /// </summary>
        LifeCheckIntegratorServiceController _serviceController;
        LifeCheckServiceConfiguration _serviceConfiguration;
        /// <summary>
        /// Set by LoadReports, and used by bnEditReport_Click as the folder that edited reports are
        /// saved back into.
        /// </summary>
        string _reportsFolder;

        public FormServiceControl()
        {
            InitializeComponent();
        }

        private void FormServiceControl_Load(object sender, EventArgs e)
        {
            _serviceController = new LifeCheckIntegratorServiceController();
            _serviceConfiguration = new LifeCheckServiceConfiguration();
            _serviceConfiguration.Load();

            InitialiseImport();
            LoadReports();
            // Setting Checked raises cbLocalSystem_CheckedChanged_1, which is wired in
            // InitializeComponent, so panelRunSystemAs is enabled or disabled to match the stored
            // account choice.
            cbLocalSystem.Checked = _serviceConfiguration.UseSystemAccount;
            if (!cbLocalSystem.Checked)
            {
                tbUsername.Text = _serviceConfiguration.Username;
                // The password is stored encrypted. An empty stored value is shown as empty
                // without decrypting; any other value is decrypted with SimpleAES, the same helper
                // SaveChanges uses to encrypt it.
                string displayPassWord = _serviceConfiguration.Password == "" ? "" : new SimpleAES().DecryptString(_serviceConfiguration.Password);
                // Both boxes get the same text, so SaveChanges' match check passes unless the user
                // edits only one of them.
                tbPassword.Text = tbConfirmPassword.Text = displayPassWord;
            }
            SetDisplayStates();
        }

        /// <summary>
        /// Maps the service status to the status image and the enabled Start, Stop and Remove
        /// buttons. Running enables only Stop; Stopped enables Start and Remove; not installed
        /// enables only Start. The credentials panel is editable only when the service is stopped
        /// or not installed.
        /// </summary>
        private void SetDisplayStates()
        {
            panelLogonCredentials.Enabled = false;   // Enable if we're stopped
            // The service's status as its controller reads it from the service host
            var status = _serviceController.CheckStatus();
            if (status != LifeCheckIntegratorServiceController.ServiceStatus.NotPresent)
            {
                switch (status)
                {
                    case LifeCheckIntegratorServiceController.ServiceStatus.Running:
                        pbServiceStatus.Image = Resources.svc_active;
                        bnStart.Enabled = bnRemove.Enabled = false;
                        bnStop.Enabled = true;
                        break;
                    case LifeCheckIntegratorServiceController.ServiceStatus.Stopped:
                        pbServiceStatus.Image = Resources.svc_stopped;
                        bnStop.Enabled = false;
                        bnStart.Enabled = bnRemove.Enabled = true;
                        panelLogonCredentials.Enabled = true;
                        break;
                    // Reached for any status other than NotPresent, Running or Stopped. Start and
                    // Remove are enabled, but the credentials panel stays disabled.
                    default:        // Unavailable
                        bnStart.Enabled = bnRemove.Enabled = true;
                        bnStop.Enabled = false;
                        pbServiceStatus.Image = Resources.svc_unavailable;
                        break;
                }
            }
            else
            {
                // Nothing is installed, so there is nothing to stop or remove; Start installs the
                // service first (see bnStart_Click).
                bnStop.Enabled = bnRemove.Enabled = false;
                bnStart.Enabled = true;
                pbServiceStatus.Image = Resources.svc_notinstalled;
                panelLogonCredentials.Enabled = true;
            }
        }

        private void bnStart_Click(object sender, EventArgs e)
        {
            // Status is read before SaveChanges, so the install decision reflects the state when
            // the button was pressed.
            var sStatus = _serviceController.CheckStatus();

            // Settings are saved before install and start, so the service begins with the current
            // configuration. If validation fails, the service is not touched.
            if (SaveChanges())
            {
                using (new WaitCursor())
                {
                    try
                    {
                        // Installs only when the service is missing; an already installed service
                        // is just started.
                        if (sStatus == LifeCheckIntegratorServiceController.ServiceStatus.NotPresent)
                            _serviceController.Install();
                    }
                    catch (Exception ax)
                    {
                        // Returning here skips Start and SetDisplayStates, so the buttons keep
                        // their previous state until Check Status is pressed.
                        MessageBox.Show("Failed to install the LifeCheck Integration Service, the error was " + ax.Message, "Service Control Error");
                        return;
                    }

                    try
                    {
                        _serviceController.Start();
                    }
                    catch (Exception ax)
                    {
                        MessageBox.Show("Failed to start the LifeCheck Integration Service, the error was " + ax.Message, "Service Control Error");
                        return;
                    }
                    SetDisplayStates();
                }
            }
        }

        private void bnStop_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                try
                {
                    _serviceController.Stop();
                }
                catch(Exception ax)
                {
                    // The early return also skips the two-second pause and the status refresh
                    // below.
                    MessageBox.Show("Failed to stop the LifeCheck Integrator Service, the error is: \n" + ax.Message, "Service Control Error");
                    return;
                }
                Thread.Sleep(2000);	// Wait 2 seconds otherwise our attempts to remove the service will fail (because it's still stopping)
            }
            SetDisplayStates();
        }

        private void bnRemove_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                try
                {
                    _serviceController.Remove();
                }
                catch(Exception ex)
                {
                    MessageBox.Show("Failed to Remove the LifeCheck Integrator Service, the error is: \n" + ex.Message, "Service Control Error");
                    return;
                }
                // Same two-second pause as in bnStop_Click before the status is read again.
                Thread.Sleep(2000);
            }
            SetDisplayStates();
        }

        private void bnViewLog_Click(object sender, EventArgs e)
        {
            // The log file is expected beside the application executable, under the name given by
            // the controller's constant.
            string svcLog = Path.Combine(Application.StartupPath, LifeCheckIntegratorServiceController.LCI_ServiceLog);
            if (File.Exists(svcLog))
                FileHelpers.OpenFile(svcLog);
            else
                MessageBox.Show("The LifeCheck Integrator Service Log File [" + svcLog + "] could not be found, please ensure that the service started successfully", "No Such File");
        }

        /// <summary>
        /// Wired to cbLocalSystem in InitializeComponent: username and password can be edited only
        /// when the service will not run as local system.
        /// </summary>
        private void cbLocalSystem_CheckedChanged_1(object sender, EventArgs e)
        {
            panelRunSystemAs.Enabled = !cbLocalSystem.Checked;
        }

        private void cbLocalSystem_CheckedChanged(object sender, EventArgs e)
        {
            panelRunSystemAs.Enabled = !cbLocalSystem.Checked;
        }

        /// <summary>
        /// Copies the import settings from the configuration into the controls and binds the
        /// department list. It then selects the department and location from the saved location id
        /// and summarises the Errors subfolder of the import root.
        /// </summary>
        private void InitialiseImport()
        {
            int locationId = _serviceConfiguration.ImportLocationId;
            // An id of 0 means no location is saved; a null location makes the code below select
            // the first department and the first location.
            Location location = locationId == 0 ? null : CALDARIO.LifeCheck.Location.FindById(locationId);
            tbImportRootFolder.Text = _serviceConfiguration.ImportFolder;
            nupImportInterval.Value = _serviceConfiguration.ImportFrequencyMinutes;
            cbCreateNewParts.Checked = _serviceConfiguration.CreateNewParts;
            cbUpdateExistingParts.Checked = _serviceConfiguration.UpdateExistingParts;

            //Add the Shared Parts 'Department'
            Departments departments = Departments.GetDepartments(false);
            // The shared department is appended after the departments returned by GetDepartments,
            // so it appears last in the list. comboImportDepartment_ValueChanged loads shared
            // locations when a department's Id is 0.
            departments.Add(Department.SharedDepartment);
            comboImportDepartment.DataSource = departments;
            comboImportDepartment.DisplayMember = "Name";
            comboImportDepartment.ValueMember = "ID";

            // The checkbox is ticked whenever a non-empty address is stored. Setting Checked
            // raises cbEmailImportLogs_CheckedChanged, which enables the address box.
            cbEmailImportLogs.Checked = _serviceConfiguration.EmailLogs != string.Empty;
            tbImportLogEmail.Text = _serviceConfiguration.EmailLogs;

            if (location == null)
            {
                // Setting the department index raises comboImportDepartment_ValueChanged, which
                // rebinds the location combo; the location index is set only after that rebinding
                // has happened.
                comboImportDepartment.SelectedIndex = 0;
                comboImportLocation.SelectedIndex = 0;
            }
            else
            {
                // The department is selected first so the location list is loaded for it; the
                // location is then looked up by its display name within that list.
                var index = comboImportDepartment.FindStringExact(location.Department.Name);
                comboImportDepartment.SelectedIndex = index;
                index = comboImportLocation.FindStringExact(location.Name);
                comboImportLocation.SelectedIndex = index;
            }

            // When the import root has no Errors subfolder, the count shows 0, the date is cleared
            // and the method ends here.
            string eFolder = Path.Combine(tbImportRootFolder.Text, "Errors");
            if (!Directory.Exists(eFolder))
            {
                lblImportErrorCount.Text = "0";
                lblImportErrorDate.Text = "";     
                return;
            }

            var di = new DirectoryInfo(eFolder);
            var files = di.GetFiles();
            FileInfo fileWithLatestModifiedDate = null;
            // Picks the newest error file by last write time; the label below shows that file's
            // creation time.
            if (files.Length > 0)
                fileWithLatestModifiedDate = di.GetFiles().OrderByDescending(f => f.LastWriteTime).First();

            if (fileWithLatestModifiedDate != null)
            {
                lblImportErrorCount.Text = di.EnumerateFiles().Count().ToString();
                lblImportErrorDate.Text = $"Last Error File Created - {fileWithLatestModifiedDate.CreationTime}";
            }
            else
            {
                // Reached only when the folder holds no files, so the count is 0 and the date
                // shows a dash.
                lblImportErrorCount.Text = di.EnumerateFiles().Count().ToString();
                lblImportErrorDate.Text = "-";
            }
        }


        private void bnBrowseDataImportFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises tbImportRootFolder_TextChanged, which enables the Logs and
                // View Errors buttons.
                tbImportRootFolder.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void comboImportDepartment_ValueChanged(object sender, EventArgs e)
        {
            // SelectedItem can be null, for example while the list is being rebound, so nothing is
            // loaded then.
            if (comboImportDepartment.SelectedItem == null)
                return;
            var department = (Department)comboImportDepartment.SelectedItem.ListObject;
            // A department with Id 0 gets the shared location list; any other department gets its
            // own locations.
            LocationList locations = department.Id == 0 ? LocationList.SharedLocations : LocationList.GetLocations(department, 0, false);
            comboImportLocation.DataSource = locations;
            comboImportLocation.DisplayMember = "Name";
            comboImportLocation.ValueMember = "ID";
            comboImportLocation.DataBind();
            // The first location is selected each time the department changes, so a saved location
            // stays selected only if it is set after this runs, as InitialiseImport does.
            comboImportLocation.SelectedIndex = 0;
        }

        private void cbEmailImportLogs_CheckedChanged(object sender, EventArgs e)
        {
            tbImportLogEmail.Enabled = cbEmailImportLogs.Checked;
        }

        private void tbImportRootFolder_TextChanged(object sender, EventArgs e)
        {
            // Both buttons follow only whether the text is empty; whether the folder exists is
            // checked on click by OpenExplorerFolder.
            bnImportLogs.Enabled = bnImportErrors.Enabled = tbImportRootFolder.Text != "";
        }

        private void bnImportLogs_Click(object sender, EventArgs e)
        {
            OpenExplorerFolder("Logs");
        }

        private void bnImportErrors_Click(object sender, EventArgs e)
        {
            OpenExplorerFolder("Errors");
        }

        private void OpenExplorerFolder(string subfolder)
        {
            var path = Path.Combine(tbImportRootFolder.Text, subfolder);
            if (!Directory.Exists(path))
            {
                MessageBox.Show("The folder '" + path + "' does not exist yet.  Ensure the service is running.", "No Folder");
                return;
            }
            // Passing a folder path to Process.Start asks the shell to open that folder.
            Process.Start(path);
        }

        /// <summary>
        /// Clears the list and reads every .lcr file in the reports folder: the stored setting, or
        /// "Reports" under the startup path by default. Only reports with OfflineMode set are
        /// listed; a file that throws while loading is skipped. Each item's Tag holds its loaded
        /// LifeReport for bnEditReport_Click.
        /// </summary>
        private void LoadReports()
        {
            lvReports.Items.Clear();
            var defaultReportFolder = Path.Combine(Application.StartupPath, "Reports");
            _reportsFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, defaultReportFolder);
            var di = new DirectoryInfo(_reportsFolder);
            if (!di.Exists)
                return;
            foreach (FileInfo fi in di.GetFiles("*.lcr"))
            {
                var report = new LifeReport();
                try
                {
                    report.Load(fi.FullName);
                    if(report.OfflineMode)
                    {
                        UltraListViewItem item = new UltraListViewItem(report.Name, new UltraListViewSubItem[] { new UltraListViewSubItem { Value = report.Description } });
                        item.Tag = report;
                        lvReports.Items.Add(item);
                    }
                }
                catch (Exception) { }
            }
        }

        private void lvReports_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // The list allows single selection only, so Edit is enabled exactly when one report is
            // selected.
            bnEditReport.Enabled = lvReports.SelectedItems.Count > 0;
        }

        private void bnEditReport_Click(object sender, EventArgs e)
        {
            // Relies on the Edit button being enabled only while an item is selected, so
            // SelectedItems[0] exists.
            var report = (LifeReport)(((UltraListViewItem)(lvReports.SelectedItems[0])).Tag);
            FormReportSave frs = new FormReportSave(report);
            if (frs.ShowDialog() == DialogResult.OK)
            {
                //Save the report
                var path = Path.Combine(_reportsFolder, report.Name + LifeReport.LifeReportExtension);
                try
                {
                    if (File.Exists(path))
                        File.Delete(path);
                    report.Save(path, false);
                }
                catch (Exception err)
                {
                    MessageBox.Show("Failed to save the report to folder " + _reportsFolder + ", the error was " + err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Reloads the list so it shows the saved file, including dropping the report if it
                // is no longer offline.
                LoadReports();
            }
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            if (!SaveChanges())
            {
                // None keeps the dialog open after a failed save so the user can correct the
                // input.
                DialogResult = DialogResult.None;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks that the import folder exists and, unless running as local system, that username
        /// and password are given and match. Any failed check shows a message and returns false
        /// before the configuration is changed. Otherwise it copies every setting and saves.
        /// </summary>
        private bool SaveChanges()
        {
            if (!Directory.Exists(tbImportRootFolder.Text))
            {
                MessageBox.Show("The folder specified as the import Root does not exist", "No such Folder");
                return false;
            }

            if (!cbLocalSystem.Checked)
            {
                if (tbUsername.Text == "" || tbPassword.Text == "")
                {
                    MessageBox.Show("Please specify both the user and password under which the service will run", "Invalid Credentials");
                    return false;
                }
                if (tbPassword.Text != tbConfirmPassword.Text)
                {
                    MessageBox.Show("Passwords do not match", "Password no match");
                    return false;
                }
            }

            // With no selected location, the previously stored ImportLocationId is kept.
            Location location = (Location)comboImportLocation.SelectedItem?.ListObject;
            if (location != null)
                _serviceConfiguration.ImportLocationId = location.Id;
            _serviceConfiguration.ImportFolder = tbImportRootFolder.Text;
            _serviceConfiguration.ImportFrequencyMinutes = (int)nupImportInterval.Value;
            _serviceConfiguration.CreateNewParts = cbCreateNewParts.Checked;
            _serviceConfiguration.UpdateExistingParts = cbUpdateExistingParts.Checked;
            // Distance units come from the application settings, not from a control on this form.
            _serviceConfiguration.DistanceUnits = Settings.Default.DistanceMeasurement;
            _serviceConfiguration.EmailLogs = cbEmailImportLogs.Checked ? tbImportLogEmail.Text : "";

            // Store the Reports Default location from the GlobalSettings. 
            var defaultReportFolder = Path.Combine(Application.StartupPath, "Reports");
            // Same lookup and default as LoadReports, so the service is given the folder this form
            // lists reports from.
            var reportsFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, defaultReportFolder);
            _serviceConfiguration.ReportsFolder = reportsFolder;

            if (cbLocalSystem.Checked)
            {
                _serviceConfiguration.UseSystemAccount = true;
                // Only the username is cleared for the system account; the stored password is left
                // as it was.
                _serviceConfiguration.Username = "";
            }
            else
            {
                _serviceConfiguration.UseSystemAccount = false;
                _serviceConfiguration.Username = tbUsername.Text;
                string encPassWord = new SimpleAES().EncryptToString(tbPassword.Text);
                _serviceConfiguration.Password = encPassWord;
            }

            // The service gets the same server and database as the current connection. For a
            // trusted connection the SQL username and password are blanked; otherwise the password
            // is encrypted with SimpleAES.
            CALDARIODataConnection connection = CALDARIODataConnection.Instance;
            _serviceConfiguration.ServerName = connection.ServerName;
            _serviceConfiguration.ServerDatabase = connection.DatabaseName;
            _serviceConfiguration.ServerTrustedConnection = connection.UseTrustedConnection;
            _serviceConfiguration.ServerUsername = connection.UseTrustedConnection ? "" : connection.ServerUserName;
            _serviceConfiguration.ServerPassword = connection.UseTrustedConnection ? "" : new SimpleAES().EncryptToString(connection.ServerPassword);

            // Saved only after every field is set, so a failed check earlier leaves the stored
            // configuration unchanged.
            _serviceConfiguration.Save();

            return true;
        }

        private void bnCheckStatus_Click(object sender, EventArgs e)
        {
            // Otherwise the status is re-read only on load and after Start, Stop or Remove.
            SetDisplayStates();
        }
    }
}
