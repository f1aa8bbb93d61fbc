/*
 * Manages departments, users, shared locations and the user password policy on one panel. The
 * first OnPanelOpening fills the department grid, the user grid, the password controls and the
 * location tree. Each grid row keeps its Department or User in Tag, and the handlers read it back
 * through ListObject before opening a properties dialog or deleting. After a department or
 * location change, the affected display is rebuilt and GlobalSettings' cached tables are
 * refreshed. The password controls only set a dirty flag, and OnPanelClosing writes the policy
 * back to LifeCheckSettings.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The two LifeCheckMainPanel overrides frame the panel's use: OnPanelOpening loads the data
    /// and OnPanelClosing saves the password policy.
    /// </summary>
    public class DepartmentsPanel : LifeCheckMainPanel
    {
        /// <summary>
        /// Starts true and is cleared after the first Initialise, so the load runs only once per
        /// panel instance.
        /// </summary>
        private bool _initialising = true;
        /// <summary>
        /// Set by every password control's change handler, including changes made while
        /// UpdatePasswordPolicy loads the stored values. Nothing in this class sets it back to
        /// false, so once set, every later close writes the policy again.
        /// </summary>
        private bool _settingsAreDirty;
        private BindingList<Location> _sharedLocationList = new BindingList<Location>();
        /// <summary>
        /// Holds the full licensed list from the last UpdateDepartmentDisplay, including email-only
        /// departments. This is the list the department dialog receives.
        /// </summary>
        private Departments _departments;
        /// <summary>
        /// Holds the result of Users.FindAll from the last UpdateUserDisplay. It feeds the licence
        /// counts, the last-administrator check and the user dialog, so it can be stale until the
        /// next refresh.
        /// </summary>
        private Users _users;

        /// <summary>
        /// The designer adds both UltraDataSource components to this container, and Dispose
        /// releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox10;
        private Infragistics.Win.Misc.UltraButton bnEditSharedLocation;
        private Infragistics.Win.Misc.UltraButton bnDeleteSharedLocation;
        private Infragistics.Win.Misc.UltraButton bnAddSharedLocation;
        private Infragistics.Win.Misc.UltraButton bnEditDepartment;
        private Infragistics.Win.Misc.UltraButton bnDeleteDepartment;
        private Infragistics.Win.Misc.UltraButton bnAddDepartment;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridDepartments;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsDepartments;
        private Infragistics.Win.Misc.UltraButton bnEditUser;
        private Infragistics.Win.Misc.UltraButton bnDeleteUser;
        private Infragistics.Win.Misc.UltraButton bnAddUser;
        private Infragistics.Win.UltraWinGrid.UltraGrid gvUsers;
        private System.Windows.Forms.Label lblDepartments;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource udsUsers;
        private System.Windows.Forms.Label lblUsers;
        private Infragistics.Win.Misc.UltraButton bnAddSharedLocationChild;
        private Infragistics.Win.UltraWinTree.UltraTree tvSharedLocations;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPasswordRequired;
        private System.Windows.Forms.Label lblPasswordsExpireAfterDays;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPasswordsExpire;
        private Infragistics.Win.Misc.UltraGroupBox gbPasswordPolicy;
        private Infragistics.Win.Misc.UltraPanel panelPasswordPolicy;
        private System.Windows.Forms.NumericUpDown nupPasswordsExpireAfterDays;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPasswordNonAlphanumeric;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPasswordAlphanumeric;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPasswordMixedCase;
        private System.Windows.Forms.NumericUpDown nupPasswordMinLength;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraButton bnExport;

        public DepartmentsPanel()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Writes the policy only if a policy control changed. When passwords are not required,
        /// only PasswordMandatory is written and the stored length, expiry and character rules are
        /// left as they were.
        /// </summary>
        public override void OnPanelClosing()
        {
            // Save the Password Policy if needs be
            if (_settingsAreDirty)
            {
                LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;

                settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMandatory, cbPasswordRequired.Checked ? "Y" : "N", false);

                if (cbPasswordRequired.Checked)
                {
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMinLength, nupPasswordMinLength.Value, false);

                    // This must read the stored PasswordExpire before it is overwritten below.
                    // Expirations are reset only when expiry goes from off to on, not each time
                    // the panel closes with expiry on.
                    if (cbPasswordsExpire.Checked && settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpire, "N") == "N")
                    {
                        // We have started Passwords Expiring so reset Expiration dates on all passwords.
                        User.ResetAllPasswordExpirations();
                    }
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpire, cbPasswordsExpire.Checked ? "Y" : "N", false);
                    // The days value is written even when expiry is off. If expiry was off at
                    // load, the control still holds the designer's 60, so 60 replaces the stored
                    // days.
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpiryDays, nupPasswordsExpireAfterDays.Value, false);

                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMixedCase, cbPasswordMixedCase.Checked ? "Y": "N", false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PasswordAlphaNumeric, cbPasswordAlphanumeric.Checked ? "Y" : "N", false);
                    settings.SetSetting(LifeCheckSettings.LifeCheckSetting.PasswordNonAlphaNumeric, cbPasswordNonAlphanumeric.Checked ? "Y" : "N", true);
                }
                
                // The SetSetting calls above are followed by this single UpdateSettings, so it
                // runs even when only PasswordMandatory changed.
                settings.UpdateSettings();
            }
        }

        /// <summary>
        /// The panel loads only on the first open. Later opens show the data as it was left, and
        /// changes made elsewhere do not appear.
        /// </summary>
        public override void OnPanelOpening()
        {
            if (_initialising)
            {
                Initialise();

                _initialising = false;
            }
        }

        /// <summary>
        /// UpdatePasswordPolicy runs after both grids are filled. Setting the password controls
        /// there raises their change handlers, which enable the dependent controls.
        /// </summary>
        private void Initialise()
        {
            UpdateDepartmentDisplay();
            UpdateUserDisplay();
            UpdatePasswordPolicy();
            InitialiseSharedLocations();
        }

        #region Department and User definitions

        /// <summary>
        /// Both the grid rows and _departments are replaced on each call, so row Tags always point
        /// into the current _departments.
        /// </summary>
        private void UpdateDepartmentDisplay()
        {
            // _departments keeps the email-only departments that the grid omits, and it is this
            // full list that the properties dialog receives.
            _departments = Departments.GetAllLicensedDepartments(null);

            // Clearing first keeps a rebuild from duplicating rows.
            udsDepartments.Rows.Clear();

            foreach (Department dept in _departments)
            {
                if (dept.AccessLevel != Department.AccessLevels.EmailGroupOnly)
                {    // don't display department that are email only (details selected in Settings->Email).
                    UltraDataRow row = udsDepartments.Rows.Add();
                    // The Department object rides on the row so edit and delete can get it back
                    // without a lookup by name.
                    row.Tag = dept;
                    row["Name"] = dept.Name;
                    row["Level"] = dept.AccessLevelAsString;
                }
            }

            ultraGridDepartments.DataSource = udsDepartments;
        }

        private void ultraGridDepartments_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // The designer starts Edit and Delete disabled, and they follow the selection from
            // then on.
            bnEditDepartment.Enabled = bnDeleteDepartment.Enabled = (ultraGridDepartments.Selected.Rows.Count > 0) ;
        }

        private void bnAddDepartment_Click(object sender, EventArgs e)
        {
            // The placeholder name is only the dialog's starting value, and the grid is refreshed
            // only if the dialog returns OK.
            FormDepartmentProperties fdp = new FormDepartmentProperties(new Department() { Name = "<New Department>" }, _departments);

            if (fdp.ShowDialog() == DialogResult.OK)
            {
                // The user grid shows department names, so it is rebuilt after any department
                // change.
                UpdateDepartmentDisplay();
                UpdateUserDisplay();
                GlobalSettings.Instance.RefreshCachedTables();
            }
        }

        private void bnEditDepartment_Click(object sender, EventArgs e)
        {
            // Edit works on the active row, while Delete requires exactly one selected row.
            UltraGridRow row = ultraGridDepartments.ActiveRow;

            if (row == null)
                return;

            Department dept = (Department)((UltraDataRow)row.ListObject).Tag;

            EditDepartment(dept);
        }

        private void bnDeleteDepartment_Click(object sender, EventArgs e)
        {
            // With single-row selection set in the designer, this mainly guards the case where
            // nothing is selected.
            if (ultraGridDepartments.Selected.Rows.Count != 1 || ultraGridDepartments.Selected.Rows[0] == null)
                return;

            var row = ultraGridDepartments.Selected.Rows[0];
            Department dept = (Department)((UltraDataRow)row.ListObject).Tag;

            // Components are checked before users. A department with both reports only the
            // component message.
            if (dept.HasComponents())
            {
                MessageBox.Show("There are components within the locations of this department.  Please move these components before attempting to delete the Department.", "Cannot Delete");
                return;
            }

            // This asks for login users again instead of using _users, so users added since the
            // last refresh are also counted.
            if (Users.GetLoginUsers().Any(U => U.DepartmentId == dept.Id))
            {
                MessageBox.Show("There are Users defined for this department.  Please change the department for these users before attempting to delete the Department.", "Cannot Delete");
                return;
            }

            // The department is deleted without a confirmation prompt. This differs from the user
            // and shared-location deletes.
            dept.Delete();

            // The user grid is not rebuilt here, because the checks above ensure that no login
            // user belonged to the deleted department.
            UpdateDepartmentDisplay();

            GlobalSettings.Instance.RefreshCachedTables();
        }

        private void ultraGridDepartments_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            UltraGridRow row = ultraGridDepartments.ActiveRow;

            if (row == null)
                return;

            // Double-clicking a row does the same as the Edit button.
            Department dept = (Department)((UltraDataRow)row.ListObject).Tag;

            EditDepartment(dept);
        }

        private void EditDepartment(Department department)
        {
            if (department != null)
            {
                // The dialog gets the live Department object, not a copy, along with the full
                // list.
                FormDepartmentProperties fdp = new FormDepartmentProperties(department, _departments);

                fdp.ShowDialog();

                // This refreshes even if the dialog was cancelled, because the department object
                // passed in may have been changed.
                UpdateDepartmentDisplay();
                UpdateUserDisplay();
                GlobalSettings.Instance.RefreshCachedTables();
            }
        }

        #endregion

        #region Shared Locations

        private void tvSharedLocations_AfterSelect(object sender, SelectEventArgs e)
        {
            // The tree uses single selection, so only SelectedNodes[0] is ever read.
            bool somethingIsSelected = tvSharedLocations.SelectedNodes.Count > 0;

            // At top level of tree no sub-locations can be added or deleted
            if (somethingIsSelected)
            {
                // A ParentId of 0 marks a top-level location. Only these can take children, and
                // only if they have none can they be deleted, so the tree stays one level deep.
                if (((Location)tvSharedLocations.SelectedNodes[0].Tag).ParentId == 0)
                {
                    bnAddSharedLocation.Enabled = bnAddSharedLocationChild.Enabled = true;
                    bnDeleteSharedLocation.Enabled = !tvSharedLocations.SelectedNodes[0].HasNodes;
                }
                else
                {
                    bnAddSharedLocation.Enabled = true;
                    bnAddSharedLocationChild.Enabled = false;
                    bnDeleteSharedLocation.Enabled = true;
                }

                // This branch runs only when a node is selected, so Edit is always enabled here.
                // The branch with no selection leaves Edit as it was.
                bnEditSharedLocation.Enabled = somethingIsSelected;
            }
            else
            {
                bnAddSharedLocation.Enabled = true;
                bnAddSharedLocationChild.Enabled = false;
                bnDeleteSharedLocation.Enabled = false;
            }
        }

        private void InitialiseSharedLocations()
        {
            // The selection is kept by Id, because the rebuild creates new Location objects and
            // new nodes. If the old location is gone, the first top-level node is selected
            // instead.
            Location selectedLocation = tvSharedLocations.SelectedNodes.Count == 0 ? null : (Location)tvSharedLocations.SelectedNodes[0].Tag;

            // The Settings.Default.ShowRetiredChassis flag is passed through to the location
            // query, so what the tree shows follows that user setting.
            LocationList dataSource = LocationList.GetLocations(new Department("Shared"), -1, Settings.Default.ShowRetiredChassis).BuildTree(null, null);

            // Clearing the nodes also drops the selection, which is why the selected Location was
            // saved beforehand.
            tvSharedLocations.Nodes.Clear();

            foreach (var l in dataSource)
            {
                UltraTreeNode topNode = tvSharedLocations.Nodes.Add();
                topNode.Text = l.Name;
                topNode.Tag = l;

                if (selectedLocation != null && selectedLocation.Id == l.Id)
                    topNode.Selected = true;

                // Only one level of children is added. Anything deeper that BuildTree returns
                // would not appear.
                foreach (var subLocation in l.ChildLocations)
                {
                    UltraTreeNode subNode = topNode.Nodes.Add();
                    subNode.Text = subLocation.Name;
                    subNode.Tag = subLocation;

                    if (selectedLocation != null && selectedLocation.Id == subLocation.Id)
                        subNode.Selected = true;
                }
            }

            // If the tree is empty, nothing is selected and AfterSelect leaves only Add enabled.
            if (tvSharedLocations.Nodes.Count > 0 && tvSharedLocations.SelectedNodes.Count == 0)
            {
                tvSharedLocations.Nodes[0].Selected = true;
            }
        }
        
        private void bnAddSharedLocation_Click(object sender, EventArgs e)
        {
            // Top-level names are passed to the dialog so a new shared location cannot repeat one.
            List<string> existingNames = GlobalSettings.Instance.Locations.GetAll(0).Select(l => l.Name).ToList();

            // The name list lets the dialog reject a name already used by another location on the
            // same level.
            FormSingleInput fsi = new FormSingleInput("New Shared Location", "Name : ", "", existingNames);

            if (fsi.ShowDialog() != DialogResult.OK)
                return;

            // Cached tables are refreshed after Add and before the tree reloads.
            Location shared = new Location(0, fsi.InputValue);

            shared.Add();

            GlobalSettings.Instance.RefreshCachedTables();

            InitialiseSharedLocations();
        }

        private void bnAddSharedLocationChild_Click(object sender, EventArgs e)
        {
            // A child can only be added under a selected node.
            if (tvSharedLocations.SelectedNodes.Count == 0) return;

            UltraTreeNode node = tvSharedLocations.SelectedNodes[0];

            Location selectedLocation = (Location)node.Tag;
            
            // When a sub-location is selected, the new child goes under its parent, so no third
            // level is created.
            if (selectedLocation.ParentId != 0)
                selectedLocation = GlobalSettings.Instance.Locations.FindById(selectedLocation.ParentId);

            List<string> existingNames = GlobalSettings.Instance.Locations.GetAll(selectedLocation.Id).Where(l => l.Id != selectedLocation.Id).Select(l => l.Name).ToList();

            var fsi = new FormSingleInput("New Sub-Location", "Name : ", "");

            if (fsi.ShowDialog() != DialogResult.OK)
                return;

            // Sub-locations are created with DepartmentId 0, alongside the ParentId of the
            // top-level location.
            var shared = new Location() { ParentId = selectedLocation.Id, Name = fsi.InputValue, DepartmentId = 0 };

            shared.Add();

            GlobalSettings.Instance.RefreshCachedTables();

            // This reloads only the locations tree.
            InitialiseSharedLocations();
        }

        private void bnEditSharedLocation_Click(object sender, EventArgs e)
        {
            if (tvSharedLocations.SelectedNodes.Count == 0) return;
            
            UltraTreeNode node = tvSharedLocations.SelectedNodes[0];

            // We are only going to allow edit of one level deep.
            Location shared = (Location)node.Tag;

            // The location's own name is left out of its siblings' names, so saving it unchanged
            // is not rejected as a duplicate.
            List<string> existingNames = GlobalSettings.Instance.Locations.GetAll(shared.ParentId).Where(l => l.Id != shared.Id).Select(l => l.Name).ToList();

            // The dialog opens showing the current name, so OK without typing keeps it.
            FormSingleInput fsi = new FormSingleInput("Edit Shared Location", "Name : ", "", existingNames) { InputValue = shared.Name };

            if (fsi.ShowDialog() != DialogResult.OK)
                return;

            // The node's Tag is modified directly. If Update fails, the in-memory Location keeps
            // the new name until the tree reloads.
            shared.Name = fsi.InputValue;

            shared.Update();

            GlobalSettings.Instance.RefreshCachedTables();

            InitialiseSharedLocations();
        }

        private void bnDeleteSharedLocation_Click(object sender, EventArgs e)
        {
            if (tvSharedLocations.SelectedNodes.Count == 0)
                return;

            Location location = (Location)tvSharedLocations.SelectedNodes[0].Tag;

            // The user confirms before the component count is checked, so a location holding
            // components is refused only after the confirmation.
            if (MessageBox.Show("Are you sure that you want to delete this Shared Location?", Resources.ConfirmDelete, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The delete is refused when any component is present. A top-level location with
            // children cannot reach this point, because AfterSelect disables Delete for it.
            if (location.ComponentCount() > 0)
                MessageBox.Show("This location cannot be deleted as it contains components", "Delete Fail");
            else
            {
                location.Delete();

                GlobalSettings.Instance.RefreshCachedTables();

                InitialiseSharedLocations();
            }
        }
        #endregion

        #region Users
        /// <summary>
        /// Rebuilds every user row from a fresh query, and then recomputes the licence label and
        /// whether Add is enabled.
        /// </summary>
        private void UpdateUserDisplay()
        {
            _users = Users.FindAll();

            udsUsers.Rows.Clear();

            foreach (User u in _users)
            {
                UltraDataRow row = udsUsers.Rows.Add();

                row.Tag = u;
                // A user with no department gets an empty Department cell instead of an exception.
                row["Department"] = u.Department?.Name;
                row["Name"] = u.Name;
                row["Logon"] = u.Login;
                row["Login Count"] = u.LoginCount;

                // An unset LastLogin is stored as null, and the grid column shows it as "-".
                if (u.LastLogin == DateTime.MinValue)
                    row["Last Login"] = null;
                else
                    row["Last Login"] = u.LastLogin;

                // The Read Only column is a bool derived from the access level, matching the
                // column's bool type.
                row["ReadOnly"] = u.AccessLevel == Department.AccessLevels.ReadOnly;
                row["LoggedIn"] = u.LoggedIn;
            }

            gvUsers.DataSource = udsUsers;

            // Read-only users are those at the ReadOnly access level, and every other level counts
            // as a standard user.
            int users = _users.Count(U => U.AccessLevel != Department.AccessLevels.ReadOnly);
            int readOnlyUsers = _users.Count(U => U.AccessLevel == Department.AccessLevels.ReadOnly);

            // With no read-only licences, every user counts against LicensedUsers. For example,
            // with 5 licensed, 3 standard users and 2 read-only users make 5, so Add is disabled.
            if (GlobalSettings.Instance.ProductKey.LicensedReadOnlyUsers == 0)
            {
                lblUsers.Text = $"Users [{users} of {GlobalSettings.Instance.ProductKey.LicensedUsers} Defined)";
                // Here the total user count is compared with LicensedUsers, so read-only users use
                // up standard licences.
                bnAddUser.Enabled = _users.Count < GlobalSettings.Instance.ProductKey.LicensedUsers;
            }
            else
            {
                lblUsers.Text = $"Standard Users - {users} of {GlobalSettings.Instance.ProductKey.LicensedUsers} / Read Only {readOnlyUsers} of {GlobalSettings.Instance.ProductKey.LicensedReadOnlyUsers} Defined)";
                // With read-only licences, Add stays enabled while either pool has room. For
                // example, with 5 standard and 2 read-only licences, 5 standard users and 1
                // read-only user still allow an add.
                bnAddUser.Enabled =  users < GlobalSettings.Instance.ProductKey.LicensedUsers || readOnlyUsers < GlobalSettings.Instance.ProductKey.LicensedReadOnlyUsers;
            }
        }

        private void gvUsers_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // As with departments, Edit and Delete start disabled and follow the selection.
            bnEditUser.Enabled = bnDeleteUser.Enabled = gvUsers.Selected.Rows.Count > 0;
        }

        private void gvUsers_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            EditUser();
        }

        /// <summary>
        /// Shared by the Edit button and double-click, and it acts on the active row.
        /// </summary>
        private void EditUser()
        {
            UltraGridRow row = gvUsers.ActiveRow;

            if (row == null)
                return;

            User user = (User)((UltraDataRow)row.ListObject).Tag;

            // The grid is refreshed whatever the dialog returns, because the dialog may have saved
            // before it was cancelled.
            FormUserProperties fup = new FormUserProperties(user, _users);

            fup.ShowDialog();

            UpdateUserDisplay();
        }

        private void bnAddUser_Click(object sender, EventArgs e)
        {
            // Passing a null user asks the dialog to create a new one, and the grid is refreshed
            // only on OK.
            FormUserProperties fup = new FormUserProperties(null, _users);

            if (fup.ShowDialog() == DialogResult.OK)
            {
                UpdateUserDisplay();
            }
        }

        private void bnEditUser_Click(object sender, EventArgs e)
        {
            EditUser();
        }

        private void bnDeleteUser_Click(object sender, EventArgs e)
        {
            // Deletion needs exactly one selected row.
            if (gvUsers.Selected.Rows.Count != 1 || gvUsers.Selected.Rows[0] == null)
                return;

            var row = gvUsers.Selected.Rows[0];
            User user = (User)((UltraDataRow)row.ListObject).Tag;

            // This counts administrators in _users as of the last refresh, so the last remaining
            // administrator can never be removed from here.
            if (user.IsAdministrator && _users.Count(U => U.IsAdministrator) == 1)
            {
                MessageBox.Show("The last Administrator cannot be deleted.", "Cannot Delete");
                return;
            }

            // This check runs after the administrator check, so a sole administrator who is logged
            // in sees the administrator message.
            if (user.Id == GlobalSettings.Instance.LoggedInUser.Id)
            {
                MessageBox.Show("You cannot delete the current logged in user.", "Cannot Delete");
                return;
            }

            // No is the default button, so pressing Enter does not delete.
            if (MessageBox.Show("Please confirm that you want to delete this User", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                user.Delete();
                UpdateUserDisplay();
            }
        }

        private void bnExport_Click(object sender, EventArgs e)
        {
            // The suggested file is on the desktop, and the user may choose another path.
            string initFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "lifecheck_userlist.xlsx");

            SaveFileDialog saveFileDialog = new SaveFileDialog {
                FileName = initFilename,
                Filter = Resources.MicrosoftExcelSpecification
            };

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The export reads the gvUsers grid control, not _users.
                UltraGridExcelExporter gridExporter = new UltraGridExcelExporter();

                gridExporter.Export(gvUsers,  saveFileDialog.FileName);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }

        #endregion

        #region Password Policy
        /// <summary>
        /// Setting Value on a NumericUpDown raises ValueChanged when the value differs. If the
        /// stored length differs from the designer's 8, or the stored days from 60, loading marks
        /// the settings dirty, and they are written back on close.
        /// </summary>
        private void UpdatePasswordPolicy()
        {
            // Each GetSetting passes its own default, so a missing setting reads as "N" or the
            // given number.
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;

            string s = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMandatory, "N");
            // When the stored value is "Y", this change raises cbPasswordRequired_CheckedChanged.
            // That handler is the only thing that enables panelPasswordPolicy, and it also marks
            // the settings dirty.
            cbPasswordRequired.Checked = (s == "Y");

            // When passwords are not required, the policy controls keep their designer values
            // (length 8, 60 days) and the panel stays disabled.
            if (cbPasswordRequired.Checked)
            {
                // If no length is stored, 6 is used, not the designer's 8.
                nupPasswordMinLength.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMinLength, 6);

                // Checking this box raises cbPasswordsExpire_CheckedChanged, which enables the
                // days controls before the days are loaded.
                cbPasswordsExpire.Checked = (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpire, "N") == "Y");

                // The days value is loaded only when expiry is on. Otherwise the control shows the
                // designer's 60.
                if (cbPasswordsExpire.Checked)
                    nupPasswordsExpireAfterDays.Value = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpiryDays, 60);

                cbPasswordMixedCase.Checked = (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMixedCase, "N") == "Y");
                cbPasswordAlphanumeric.Checked = (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordAlphaNumeric, "N") == "Y");
                cbPasswordNonAlphanumeric.Checked = (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordNonAlphaNumeric, "N") == "Y");
            }
        }

        private void cbPasswordRequired_CheckedChanged(object sender, EventArgs e)
        {
            // The panel's child controls keep their values while disabled, but OnPanelClosing
            // ignores them when passwords are not required.
            panelPasswordPolicy.Enabled = cbPasswordRequired.Checked;

            _settingsAreDirty = true;   // need to process
        }

        private void cbPasswordsExpire_CheckedChanged(object sender, EventArgs e)
        {
            // The label and the days box are enabled and disabled together with the expiry box.
            lblPasswordsExpireAfterDays.Enabled = nupPasswordsExpireAfterDays.Enabled = cbPasswordsExpire.Checked;

            _settingsAreDirty = true;   // need to process
        }

        /// <summary>
        /// The designer wires this handler to the three character-rule check boxes and to both
        /// NumericUpDown controls.
        /// </summary>
        private void PasswordSettingsChanged(object sender, EventArgs e)
        {
            _settingsAreDirty = true;
        }


        #endregion
        
        /// <summary>
        /// Ctrl+Alt+S shows or hides the Login Count and Last Login columns, which the designer
        /// hides.
        /// </summary>
        private void gvUsers_KeyUp(object sender, KeyEventArgs e)
        {
            // The shortcut is handled on KeyUp from gvUsers, so it works only while the user grid
            // has focus.
            if (e.Control && e.Alt && e.KeyCode == Keys.S)
            {
                gvUsers.DisplayLayout.Bands[0].Columns["Login Count"].Hidden = !gvUsers.DisplayLayout.Bands[0].Columns["Login Count"].Hidden;
                gvUsers.DisplayLayout.Bands[0].Columns["Last Login"].Hidden = !gvUsers.DisplayLayout.Bands[0].Columns["Last Login"].Hidden;
            }
        }

        /// <summary>
        /// Disposing components releases the two data sources, and the base class disposes the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Both grids allow single-row selection only and no in-grid editing,
        /// adding or deleting. The user grid sorts ascending on the ReadOnly column and hides Login
        /// Count and Last Login, and Last Login shows "-" for null. The policy panel and the days
        /// controls start disabled. The minimum length starts at 8 with a maximum of 15, and the
        /// days start at 60. The user data source types ReadOnly and LoggedIn as bool, Login Count
        /// as int and Last Login as DateTime.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Level");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(11249532);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Level");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Department");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Logon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReadOnly", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Login Count");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Last Login");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LoggedIn");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(11249532);
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Department");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Logon");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ReadOnly");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Login Count");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Last Login");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LoggedIn");
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            this.ultraGroupBox10 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tvSharedLocations = new Infragistics.Win.UltraWinTree.UltraTree();
            this.bnAddSharedLocationChild = new Infragistics.Win.Misc.UltraButton();
            this.bnEditSharedLocation = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteSharedLocation = new Infragistics.Win.Misc.UltraButton();
            this.bnAddSharedLocation = new Infragistics.Win.Misc.UltraButton();
            this.bnEditDepartment = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteDepartment = new Infragistics.Win.Misc.UltraButton();
            this.bnAddDepartment = new Infragistics.Win.Misc.UltraButton();
            this.ultraGridDepartments = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsDepartments = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.bnEditUser = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteUser = new Infragistics.Win.Misc.UltraButton();
            this.bnAddUser = new Infragistics.Win.Misc.UltraButton();
            this.gvUsers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.udsUsers = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.lblDepartments = new System.Windows.Forms.Label();
            this.lblUsers = new System.Windows.Forms.Label();
            this.gbPasswordPolicy = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelPasswordPolicy = new Infragistics.Win.Misc.UltraPanel();
            this.cbPasswordNonAlphanumeric = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPasswordAlphanumeric = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPasswordMixedCase = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.nupPasswordMinLength = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nupPasswordsExpireAfterDays = new System.Windows.Forms.NumericUpDown();
            this.lblPasswordsExpireAfterDays = new System.Windows.Forms.Label();
            this.cbPasswordsExpire = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbPasswordRequired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bnExport = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).BeginInit();
            this.ultraGroupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvSharedLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPasswordPolicy)).BeginInit();
            this.gbPasswordPolicy.SuspendLayout();
            this.panelPasswordPolicy.ClientArea.SuspendLayout();
            this.panelPasswordPolicy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordNonAlphanumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordAlphanumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordMixedCase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPasswordMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPasswordsExpireAfterDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordsExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordRequired)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox10
            // 
            this.ultraGroupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox10.Appearance = appearance1;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(180, 198, 214);
            this.ultraGroupBox10.ContentAreaAppearance = appearance2;
            this.ultraGroupBox10.Controls.Add(this.tvSharedLocations);
            this.ultraGroupBox10.Controls.Add(this.bnAddSharedLocationChild);
            this.ultraGroupBox10.Controls.Add(this.bnEditSharedLocation);
            this.ultraGroupBox10.Controls.Add(this.bnDeleteSharedLocation);
            this.ultraGroupBox10.Controls.Add(this.bnAddSharedLocation);
            this.ultraGroupBox10.Location = new System.Drawing.Point(17, 407);
            this.ultraGroupBox10.Name = "ultraGroupBox10";
            this.ultraGroupBox10.Size = new System.Drawing.Size(430, 217);
            this.ultraGroupBox10.TabIndex = 27;
            this.ultraGroupBox10.Text = "Shared Locations";
            // 
            // tvSharedLocations
            // 
            this.tvSharedLocations.AllowDrop = true;
            this.tvSharedLocations.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tvSharedLocations.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.tvSharedLocations.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.tvSharedLocations.HideSelection = false;
            this.tvSharedLocations.Location = new System.Drawing.Point(20, 23);
            this.tvSharedLocations.Name = "tvSharedLocations";
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.location_16;
            _override1.NodeAppearance = appearance3;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            _override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.tvSharedLocations.Override = _override1;
            this.tvSharedLocations.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvSharedLocations.Size = new System.Drawing.Size(305, 172);
            this.tvSharedLocations.TabIndex = 21;
            this.tvSharedLocations.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvSharedLocations_AfterSelect);
            // 
            // bnAddSharedLocationChild
            // 
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddSharedLocationChild.Appearance = appearance4;
            this.bnAddSharedLocationChild.Location = new System.Drawing.Point(331, 59);
            this.bnAddSharedLocationChild.Name = "bnAddSharedLocationChild";
            this.bnAddSharedLocationChild.Size = new System.Drawing.Size(95, 30);
            this.bnAddSharedLocationChild.TabIndex = 20;
            this.bnAddSharedLocationChild.Text = "Add Child...";
            this.bnAddSharedLocationChild.Click += new System.EventHandler(this.bnAddSharedLocationChild_Click);
            // 
            // bnEditSharedLocation
            // 
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditSharedLocation.Appearance = appearance5;
            this.bnEditSharedLocation.Location = new System.Drawing.Point(331, 95);
            this.bnEditSharedLocation.Name = "bnEditSharedLocation";
            this.bnEditSharedLocation.Size = new System.Drawing.Size(95, 30);
            this.bnEditSharedLocation.TabIndex = 2;
            this.bnEditSharedLocation.Text = "&Edit";
            this.bnEditSharedLocation.Click += new System.EventHandler(this.bnEditSharedLocation_Click);
            // 
            // bnDeleteSharedLocation
            // 
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteSharedLocation.Appearance = appearance6;
            this.bnDeleteSharedLocation.Location = new System.Drawing.Point(331, 131);
            this.bnDeleteSharedLocation.Name = "bnDeleteSharedLocation";
            this.bnDeleteSharedLocation.Size = new System.Drawing.Size(95, 30);
            this.bnDeleteSharedLocation.TabIndex = 3;
            this.bnDeleteSharedLocation.Text = "&Delete";
            this.bnDeleteSharedLocation.Click += new System.EventHandler(this.bnDeleteSharedLocation_Click);
            // 
            // bnAddSharedLocation
            // 
            appearance7.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddSharedLocation.Appearance = appearance7;
            this.bnAddSharedLocation.Location = new System.Drawing.Point(331, 23);
            this.bnAddSharedLocation.Name = "bnAddSharedLocation";
            this.bnAddSharedLocation.Size = new System.Drawing.Size(95, 30);
            this.bnAddSharedLocation.TabIndex = 1;
            this.bnAddSharedLocation.Text = "&Add";
            this.bnAddSharedLocation.Click += new System.EventHandler(this.bnAddSharedLocation_Click);
            // 
            // bnEditDepartment
            // 
            appearance8.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnEditDepartment.Appearance = appearance8;
            this.bnEditDepartment.Enabled = false;
            this.bnEditDepartment.Location = new System.Drawing.Point(348, 134);
            this.bnEditDepartment.Name = "bnEditDepartment";
            this.bnEditDepartment.Size = new System.Drawing.Size(30, 30);
            this.bnEditDepartment.TabIndex = 25;
            this.bnEditDepartment.Click += new System.EventHandler(this.bnEditDepartment_Click);
            // 
            // bnDeleteDepartment
            // 
            appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            appearance9.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnDeleteDepartment.Appearance = appearance9;
            this.bnDeleteDepartment.Enabled = false;
            this.bnDeleteDepartment.Location = new System.Drawing.Point(348, 170);
            this.bnDeleteDepartment.Name = "bnDeleteDepartment";
            this.bnDeleteDepartment.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteDepartment.TabIndex = 26;
            this.bnDeleteDepartment.Click += new System.EventHandler(this.bnDeleteDepartment_Click);
            // 
            // bnAddDepartment
            // 
            appearance10.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnAddDepartment.Appearance = appearance10;
            this.bnAddDepartment.Location = new System.Drawing.Point(348, 98);
            this.bnAddDepartment.Name = "bnAddDepartment";
            this.bnAddDepartment.Size = new System.Drawing.Size(30, 30);
            this.bnAddDepartment.TabIndex = 24;
            this.bnAddDepartment.Click += new System.EventHandler(this.bnAddDepartment_Click);
            // 
            // ultraGridDepartments
            // 
            this.ultraGridDepartments.DataSource = this.udsDepartments;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridDepartments.DisplayLayout.Appearance = appearance11;
            this.ultraGridDepartments.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 134;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.ultraGridDepartments.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridDepartments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridDepartments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance12.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridDepartments.DisplayLayout.GroupByBox.Appearance = appearance12;
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridDepartments.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
            this.ultraGridDepartments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridDepartments.DisplayLayout.GroupByBox.Hidden = true;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance14.BackColor2 = System.Drawing.SystemColors.Control;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridDepartments.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
            this.ultraGridDepartments.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridDepartments.DisplayLayout.MaxRowScrollRegions = 1;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridDepartments.DisplayLayout.Override.ActiveCellAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Highlight;
            appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridDepartments.DisplayLayout.Override.ActiveRowAppearance = appearance16;
            this.ultraGridDepartments.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridDepartments.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridDepartments.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGridDepartments.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDepartments.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDepartments.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridDepartments.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridDepartments.DisplayLayout.Override.CardAreaAppearance = appearance17;
            appearance18.BorderColor = System.Drawing.Color.Silver;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridDepartments.DisplayLayout.Override.CellAppearance = appearance18;
            this.ultraGridDepartments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridDepartments.DisplayLayout.Override.CellPadding = 0;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridDepartments.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance20.TextHAlignAsString = "Left";
            this.ultraGridDepartments.DisplayLayout.Override.HeaderAppearance = appearance20;
            this.ultraGridDepartments.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridDepartments.DisplayLayout.Override.RowAppearance = appearance21;
            this.ultraGridDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridDepartments.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridDepartments.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridDepartments.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.ultraGridDepartments.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridDepartments.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "Administrator";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "User";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraGridDepartments.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.ultraGridDepartments.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridDepartments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridDepartments.Location = new System.Drawing.Point(17, 98);
            this.ultraGridDepartments.Name = "ultraGridDepartments";
            this.ultraGridDepartments.Size = new System.Drawing.Size(325, 291);
            this.ultraGridDepartments.TabIndex = 23;
            this.ultraGridDepartments.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridDepartments_AfterSelectChange);
            this.ultraGridDepartments.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridDepartments_DoubleClickRow);
            // 
            // udsDepartments
            // 
            this.udsDepartments.AllowAdd = false;
            this.udsDepartments.AllowDelete = false;
            this.udsDepartments.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            // 
            // ultraLabel2
            // 
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.Image = global::CALDARIO.LifeCheck.Properties.Resources.department_48;
            appearance23.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance23.TextHAlignAsString = "Center";
            appearance23.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance23;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.ImageSize = new System.Drawing.Size(48, 48);
            this.ultraLabel2.Location = new System.Drawing.Point(17, 5);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel2.Size = new System.Drawing.Size(313, 48);
            this.ultraLabel2.TabIndex = 5;
            this.ultraLabel2.Text = "Departments and Users";
            // 
            // bnEditUser
            // 
            appearance24.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            appearance24.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnEditUser.Appearance = appearance24;
            this.bnEditUser.Enabled = false;
            this.bnEditUser.Location = new System.Drawing.Point(978, 134);
            this.bnEditUser.Name = "bnEditUser";
            this.bnEditUser.Size = new System.Drawing.Size(30, 30);
            this.bnEditUser.TabIndex = 30;
            this.bnEditUser.Click += new System.EventHandler(this.bnEditUser_Click);
            // 
            // bnDeleteUser
            // 
            appearance25.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            appearance25.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnDeleteUser.Appearance = appearance25;
            this.bnDeleteUser.Enabled = false;
            this.bnDeleteUser.Location = new System.Drawing.Point(978, 170);
            this.bnDeleteUser.Name = "bnDeleteUser";
            this.bnDeleteUser.Size = new System.Drawing.Size(30, 30);
            this.bnDeleteUser.TabIndex = 31;
            this.bnDeleteUser.Click += new System.EventHandler(this.bnDeleteUser_Click);
            // 
            // bnAddUser
            // 
            appearance26.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            appearance26.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnAddUser.Appearance = appearance26;
            this.bnAddUser.Location = new System.Drawing.Point(978, 98);
            this.bnAddUser.Name = "bnAddUser";
            this.bnAddUser.Size = new System.Drawing.Size(32, 32);
            this.bnAddUser.TabIndex = 29;
            this.bnAddUser.Click += new System.EventHandler(this.bnAddUser_Click);
            // 
            // gvUsers
            // 
            this.gvUsers.DataSource = this.udsUsers;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gvUsers.DisplayLayout.Appearance = appearance27;
            this.gvUsers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Width = 135;
            ultraGridColumn4.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn4.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.None;
            ultraGridColumn4.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Width = 122;
            ultraGridColumn5.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn5.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            ultraGridColumn5.Header.VisiblePosition = 2;
            ultraGridColumn6.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn6.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            ultraGridColumn6.Header.Caption = "Read Only?";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn7.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn7.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.Width = 90;
            ultraGridColumn8.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn8.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            ultraGridColumn8.Header.VisiblePosition = 6;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.NullText = "-";
            ultraGridColumn9.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            ultraGridColumn9.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            ultraGridColumn9.Header.Caption = "Logged In?";
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Width = 75;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.gvUsers.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gvUsers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gvUsers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance28.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance28.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance28.BorderColor = System.Drawing.SystemColors.Window;
            this.gvUsers.DisplayLayout.GroupByBox.Appearance = appearance28;
            appearance29.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gvUsers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance29;
            this.gvUsers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gvUsers.DisplayLayout.GroupByBox.Hidden = true;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance30.BackColor2 = System.Drawing.SystemColors.Control;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance30.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gvUsers.DisplayLayout.GroupByBox.PromptAppearance = appearance30;
            this.gvUsers.DisplayLayout.MaxColScrollRegions = 1;
            this.gvUsers.DisplayLayout.MaxRowScrollRegions = 1;
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gvUsers.DisplayLayout.Override.ActiveCellAppearance = appearance31;
            appearance32.BackColor = System.Drawing.SystemColors.Highlight;
            appearance32.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gvUsers.DisplayLayout.Override.ActiveRowAppearance = appearance32;
            this.gvUsers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gvUsers.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gvUsers.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gvUsers.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gvUsers.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gvUsers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gvUsers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gvUsers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.gvUsers.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gvUsers.DisplayLayout.Override.CellAppearance = appearance34;
            this.gvUsers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gvUsers.DisplayLayout.Override.CellPadding = 0;
            appearance35.BackColor = System.Drawing.SystemColors.Control;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.gvUsers.DisplayLayout.Override.GroupByRowAppearance = appearance35;
            appearance36.TextHAlignAsString = "Left";
            this.gvUsers.DisplayLayout.Override.HeaderAppearance = appearance36;
            this.gvUsers.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.Color.Silver;
            this.gvUsers.DisplayLayout.Override.RowAppearance = appearance37;
            this.gvUsers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gvUsers.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.gvUsers.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance38.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gvUsers.DisplayLayout.Override.TemplateAddRowAppearance = appearance38;
            this.gvUsers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gvUsers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueListItem3.DataValue = 0;
            valueListItem3.DisplayText = "Administrator";
            valueListItem4.DataValue = 1;
            valueListItem4.DisplayText = "User";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.gvUsers.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList2});
            this.gvUsers.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gvUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvUsers.Location = new System.Drawing.Point(391, 98);
            this.gvUsers.Name = "gvUsers";
            this.gvUsers.Size = new System.Drawing.Size(581, 291);
            this.gvUsers.TabIndex = 28;
            this.gvUsers.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gvUsers_AfterSelectChange);
            this.gvUsers.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gvUsers_DoubleClickRow);
            this.gvUsers.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gvUsers_KeyUp);
            // 
            // udsUsers
            // 
            this.udsUsers.AllowAdd = false;
            this.udsUsers.AllowDelete = false;
            ultraDataColumn6.DataType = typeof(bool);
            ultraDataColumn7.DataType = typeof(int);
            ultraDataColumn8.DataType = typeof(System.DateTime);
            ultraDataColumn9.DataType = typeof(bool);
            this.udsUsers.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            // 
            // lblDepartments
            // 
            this.lblDepartments.AutoSize = true;
            this.lblDepartments.Location = new System.Drawing.Point(14, 75);
            this.lblDepartments.Name = "lblDepartments";
            this.lblDepartments.Size = new System.Drawing.Size(67, 13);
            this.lblDepartments.TabIndex = 32;
            this.lblDepartments.Text = "Departments";
            // 
            // lblUsers
            // 
            this.lblUsers.AutoSize = true;
            this.lblUsers.Location = new System.Drawing.Point(388, 75);
            this.lblUsers.Name = "lblUsers";
            this.lblUsers.Size = new System.Drawing.Size(34, 13);
            this.lblUsers.TabIndex = 33;
            this.lblUsers.Text = "Users";
            // 
            // gbPasswordPolicy
            // 
            this.gbPasswordPolicy.Controls.Add(this.panelPasswordPolicy);
            this.gbPasswordPolicy.Controls.Add(this.cbPasswordRequired);
            this.gbPasswordPolicy.Location = new System.Drawing.Point(479, 407);
            this.gbPasswordPolicy.Name = "gbPasswordPolicy";
            this.gbPasswordPolicy.Size = new System.Drawing.Size(430, 217);
            this.gbPasswordPolicy.TabIndex = 34;
            this.gbPasswordPolicy.Text = "User Password Policy";
            // 
            // panelPasswordPolicy
            // 
            this.panelPasswordPolicy.ClientArea.Controls.Add(this.cbPasswordNonAlphanumeric);
            this.panelPasswordPolicy.ClientArea.Controls.Add(this.cbPasswordAlphanumeric);
            this.panelPasswordPolicy.ClientArea.Controls.Add(this.cbPasswordMixedCase);
            this.panelPasswordPolicy.ClientArea.Controls.Add(this.nupPasswordMinLength);
            this.panelPasswordPolicy.ClientArea.Controls.Add(this.label1);
            this.panelPasswordPolicy.ClientArea.Controls.Add(this.nupPasswordsExpireAfterDays);
            this.panelPasswordPolicy.ClientArea.Controls.Add(this.lblPasswordsExpireAfterDays);
            this.panelPasswordPolicy.ClientArea.Controls.Add(this.cbPasswordsExpire);
            this.panelPasswordPolicy.Enabled = false;
            this.panelPasswordPolicy.Location = new System.Drawing.Point(19, 59);
            this.panelPasswordPolicy.Name = "panelPasswordPolicy";
            this.panelPasswordPolicy.Size = new System.Drawing.Size(405, 152);
            this.panelPasswordPolicy.TabIndex = 2;
            // 
            // cbPasswordNonAlphanumeric
            // 
            this.cbPasswordNonAlphanumeric.Location = new System.Drawing.Point(21, 116);
            this.cbPasswordNonAlphanumeric.Name = "cbPasswordNonAlphanumeric";
            this.cbPasswordNonAlphanumeric.Size = new System.Drawing.Size(381, 20);
            this.cbPasswordNonAlphanumeric.TabIndex = 41;
            this.cbPasswordNonAlphanumeric.Text = "Must contain a Non-Alphanumeric Character";
            this.cbPasswordNonAlphanumeric.CheckedChanged += new System.EventHandler(this.PasswordSettingsChanged);
            // 
            // cbPasswordAlphanumeric
            // 
            this.cbPasswordAlphanumeric.Location = new System.Drawing.Point(21, 90);
            this.cbPasswordAlphanumeric.Name = "cbPasswordAlphanumeric";
            this.cbPasswordAlphanumeric.Size = new System.Drawing.Size(381, 20);
            this.cbPasswordAlphanumeric.TabIndex = 40;
            this.cbPasswordAlphanumeric.Text = "Must contain a Digit";
            this.cbPasswordAlphanumeric.CheckedChanged += new System.EventHandler(this.PasswordSettingsChanged);
            // 
            // cbPasswordMixedCase
            // 
            this.cbPasswordMixedCase.Location = new System.Drawing.Point(21, 64);
            this.cbPasswordMixedCase.Name = "cbPasswordMixedCase";
            this.cbPasswordMixedCase.Size = new System.Drawing.Size(381, 20);
            this.cbPasswordMixedCase.TabIndex = 39;
            this.cbPasswordMixedCase.Text = "Must contain Upper and Lower Case Letters";
            this.cbPasswordMixedCase.CheckedChanged += new System.EventHandler(this.PasswordSettingsChanged);
            // 
            // nupPasswordMinLength
            // 
            this.nupPasswordMinLength.Location = new System.Drawing.Point(123, 34);
            this.nupPasswordMinLength.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nupPasswordMinLength.Name = "nupPasswordMinLength";
            this.nupPasswordMinLength.Size = new System.Drawing.Size(36, 20);
            this.nupPasswordMinLength.TabIndex = 38;
            this.nupPasswordMinLength.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nupPasswordMinLength.ValueChanged += new System.EventHandler(this.PasswordSettingsChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Minimum Length:";
            // 
            // nupPasswordsExpireAfterDays
            // 
            this.nupPasswordsExpireAfterDays.Enabled = false;
            this.nupPasswordsExpireAfterDays.Location = new System.Drawing.Point(175, 1);
            this.nupPasswordsExpireAfterDays.Name = "nupPasswordsExpireAfterDays";
            this.nupPasswordsExpireAfterDays.Size = new System.Drawing.Size(55, 20);
            this.nupPasswordsExpireAfterDays.TabIndex = 36;
            this.nupPasswordsExpireAfterDays.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nupPasswordsExpireAfterDays.ValueChanged += new System.EventHandler(this.PasswordSettingsChanged);
            // 
            // lblPasswordsExpireAfterDays
            // 
            this.lblPasswordsExpireAfterDays.AutoSize = true;
            this.lblPasswordsExpireAfterDays.Enabled = false;
            this.lblPasswordsExpireAfterDays.Location = new System.Drawing.Point(236, 3);
            this.lblPasswordsExpireAfterDays.Name = "lblPasswordsExpireAfterDays";
            this.lblPasswordsExpireAfterDays.Size = new System.Drawing.Size(31, 13);
            this.lblPasswordsExpireAfterDays.TabIndex = 35;
            this.lblPasswordsExpireAfterDays.Text = "Days";
            // 
            // cbPasswordsExpire
            // 
            this.cbPasswordsExpire.Location = new System.Drawing.Point(19, 0);
            this.cbPasswordsExpire.Name = "cbPasswordsExpire";
            this.cbPasswordsExpire.Size = new System.Drawing.Size(159, 20);
            this.cbPasswordsExpire.TabIndex = 2;
            this.cbPasswordsExpire.Text = "Passwords Expire After";
            this.cbPasswordsExpire.CheckedChanged += new System.EventHandler(this.cbPasswordsExpire_CheckedChanged);
            // 
            // cbPasswordRequired
            // 
            this.cbPasswordRequired.Location = new System.Drawing.Point(19, 28);
            this.cbPasswordRequired.Name = "cbPasswordRequired";
            this.cbPasswordRequired.Size = new System.Drawing.Size(159, 20);
            this.cbPasswordRequired.TabIndex = 1;
            this.cbPasswordRequired.Text = "Passwords are Required";
            this.cbPasswordRequired.CheckedChanged += new System.EventHandler(this.cbPasswordRequired_CheckedChanged);
            // 
            // bnExport
            // 
            appearance39.Image = global::CALDARIO.LifeCheck.Properties.Resources.excel_16;
            appearance39.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnExport.Appearance = appearance39;
            this.bnExport.Location = new System.Drawing.Point(978, 222);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new System.Drawing.Size(32, 32);
            this.bnExport.TabIndex = 35;
            this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
            // 
            // DepartmentsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.gbPasswordPolicy);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.lblUsers);
            this.Controls.Add(this.lblDepartments);
            this.Controls.Add(this.bnEditUser);
            this.Controls.Add(this.bnDeleteUser);
            this.Controls.Add(this.bnAddUser);
            this.Controls.Add(this.gvUsers);
            this.Controls.Add(this.ultraGroupBox10);
            this.Controls.Add(this.bnEditDepartment);
            this.Controls.Add(this.bnDeleteDepartment);
            this.Controls.Add(this.bnAddDepartment);
            this.Controls.Add(this.ultraGridDepartments);
            this.Name = "DepartmentsPanel";
            this.Size = new System.Drawing.Size(1024, 640);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).EndInit();
            this.ultraGroupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvSharedLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridDepartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsDepartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udsUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPasswordPolicy)).EndInit();
            this.gbPasswordPolicy.ResumeLayout(false);
            this.panelPasswordPolicy.ClientArea.ResumeLayout(false);
            this.panelPasswordPolicy.ClientArea.PerformLayout();
            this.panelPasswordPolicy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordNonAlphanumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordAlphanumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordMixedCase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPasswordMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupPasswordsExpireAfterDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordsExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPasswordRequired)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
