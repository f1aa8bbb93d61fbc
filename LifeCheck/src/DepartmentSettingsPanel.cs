/*
 * Holds the per-user department and display settings in a panel whose designer-built controls are
 * mostly bound straight to Properties.Settings.Default, so edits to them change the settings
 * object at once. The remove, swap, parts-view and single-use location combos, the before-date
 * editor and the reports folder are filled and read back in code. The constructor binds the
 * single-use list, and the first OnPanelOpening runs Initialise. Initialise selects departments
 * before locations, because each department SelectionChanged handler rebinds its location combo.
 * Several change handlers set _settingsAreDirty, and OnPanelClosing copies the code-managed values
 * and calls Save only when that flag is set. The reset button clears all user settings except the
 * database connection and restarts the application.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace CALDARIO.LifeCheck {
  /// <summary>
  /// Overrides the LifeCheckMainPanel hooks OnPanelOpening and OnPanelClosing; the fields
  /// _initialising and _settingsAreDirty carry state from those hooks to the event handlers.
  /// </summary>
  public class DepartmentSettingsPanel : LifeCheckMainPanel {
    /// <summary>
    /// InitializeComponent must run first, because every control used below is created there.
    /// </summary>
    public DepartmentSettingsPanel() {
      InitializeComponent();

      // The single-use location list comes from the holding department alone, and its department
      // combo is fixed and disabled in the designer.
      LocationList locations = LocationList.GetLocations(Department.HoldingDepartment, 0, false);

      comboSingleuseLocation.DataSource = locations;
      comboSingleuseLocation.DisplayMember = "Name";
      comboSingleuseLocation.ValueMember = "ID";
      comboSingleuseLocation.DataBind();
      comboSingleuseLocation.SelectedIndex = 0;
      // The designer gives this disabled combo exactly one item, so index 0 shows that item.
      comboSingleuseDepartment.SelectedIndex = 0;

      // This replaces the designer's label text. Initialise later reads the container name through
      // LifeCheckSettings.GetSetting instead.
      lblChassisStartDate.Text = "Only show " + GlobalSettings.Instance.PrimaryContainerName + " Created AFTER";
    }

    /// <summary>
    /// Set by the remove, swap and single-use location ValueChanged handlers, both team check boxes
    /// and a confirmed reports-folder browse. Changing only the parts-view combos, the default box
    /// or the before-date does not set it.
    /// </summary>
    private bool _settingsAreDirty = false;
    /// <summary>
    /// Only the unbound controls are copied into Settings here: the location combos, the team
    /// flags, the parts-view choice, the single-use location, the before-date and the reports
    /// folder. Save is reached only after one of the handlers below has set _settingsAreDirty.
    /// </summary>
    public override void OnPanelClosing() {
      if (_settingsAreDirty) {
        // ListObject is the Location item from the bound LocationList, so its Id is stored;
        // Initialise turns it back into a Location with Location.FindById.
        Location location = (Location)(comboRemoveLocation.SelectedItem.ListObject);
        Properties.Settings.Default.RemoveLocation = location.Id;

        location = (Location)(comboSwapLocation.SelectedItem.ListObject);
        Properties.Settings.Default.SwapLocation = location.Id;

        // Both team flags are written even when the matching combos are disabled.
        Properties.Settings.Default.SwapToTeam = cbSwapToTeam.Checked;
        Properties.Settings.Default.RemoveToTeam = cbRemoveToTeam.Checked;

        Properties.Settings.Default.UserCreateComponentPartsViewDefault = cbCreateComponentsPartsViewDefault.Checked;
        // The parts-view department and location are stored by Name, not Id. When the default box
        // is checked, the previously stored names are left as they were.
        if (!cbCreateComponentsPartsViewDefault.Checked) {
          Properties.Settings.Default.UserCreateComponentPartsViewDepartment = ((Department)(comboPartsViewCreateDepartment.SelectedItem.ListObject)).Name;
          Properties.Settings.Default.UserCreateComponentPartsViewLocation = ((Location)(comboPartsViewCreateLocation.SelectedItem.ListObject)).Name;
        }

        // Only Holding-department locations are listed in this combo, so the stored Id always
        // belongs to that department.
        Properties.Settings.Default.SingleUseScrapLocation = ((Location)(comboSingleuseLocation.SelectedItem.ListObject)).Id;

        // An empty string stands for "no upper date". Initialise turns it back into a null editor
        // value. A set date is stored as yyyy-MM-dd, for example 2010-01-01, and is read back with
        // DateTime.Parse.
        if (dteChassisBeforeDate.Value == null) {
          Properties.Settings.Default.ChassisBeforeDate = "";
        }
        else {
          Properties.Settings.Default.ChassisBeforeDate = dteChassisBeforeDate.DateTime.ToString("yyyy-MM-dd");
        }

        // tbUserReports is also bound to ReportsFolder, so this writes the value the binding has
        // normally already pushed.
        Properties.Settings.Default.ReportsFolder = tbUserReports.Text;

        // Save persists every property of Settings.Default, including values that bound controls
        // changed, so bound edits reach disk only when this call or the reset path runs.
        Properties.Settings.Default.Save();
      }
    }

    /// <summary>
    /// Stays true until the first OnPanelOpening finishes Initialise.
    /// </summary>
    private bool _initialising = true;
    /// <summary>
    /// Initialise runs on the first opening only. Later openings keep whatever the controls already
    /// hold.
    /// </summary>
    public override void OnPanelOpening() {
      if (_initialising) {
        Initialise();
        // This is cleared only after Initialise returns, so an exception inside Initialise leaves
        // the flag set and the next opening tries again.
        _initialising = false;
      }
    }

    /// <summary>
    /// Restores the saved choices into the controls the designer does not bind, in a fixed order:
    /// the remove and swap department and location pairs, the team flags, the single-use location,
    /// the parts-view pair, the wording, auto-login, the before-date and the reports folder.
    /// </summary>
    private void Initialise() {
      // HoldingDepartment and SharedDepartment are appended after the loaded departments, so
      // SharedDepartment is always the last item. The DepartmentId == 0 branches below select
      // Items.Count - 1 and rely on that order. One list object feeds all three department combos.
      Departments departments = Departments.GetDepartments(false);
      departments.Add(Department.HoldingDepartment);
      departments.Add(Department.SharedDepartment);

      comboRemoveDepartment.DataSource = departments;
      comboRemoveDepartment.DisplayMember = "Name";
      comboRemoveDepartment.ValueMember = "ID";

      comboSwapDepartment.DataSource = departments;
      comboSwapDepartment.DisplayMember = "Name";
      comboSwapDepartment.ValueMember = "ID";

      comboPartsViewCreateDepartment.DataSource = departments;
      comboPartsViewCreateDepartment.DisplayMember = "Name";
      comboPartsViewCreateDepartment.ValueMember = "ID";

      // Reused by every section below as the result of the latest FindStringExact, where -1 means
      // no exact match.
      int index;
      // A stored location of 0 means none was saved, and the logged-in department is selected
      // instead.
      if (Properties.Settings.Default.RemoveLocation != 0) {
        Location location = CALDARIO.LifeCheck.Location.FindById(Properties.Settings.Default.RemoveLocation);
        // If the saved Id no longer resolves, the first location of the logged-in department is
        // used in its place.
        if (location == null) { // check it's a valid Location, otherwise default to the logged-in Department's first Location
          location = GlobalSettings.Instance.LoggedInDepartment.Locations()[0];
        }

        if (location != null) {
          if (location.DepartmentId == 0) {
            // Worked example: two loaded departments plus Holding and Shared give Items.Count 4,
            // so index 3 selects the shared department.
            comboRemoveDepartment.SelectedIndex = comboRemoveDepartment.Items.Count - 1;
          }
          else {
            // FindStringExact matches the display text, which is Name, so two departments with the
            // same name resolve to the first of them.
            index = comboRemoveDepartment.FindStringExact(location.Department.Name);
            if (index == -1) {
              // If the logged-in department's name is also missing, index stays -1 and the
              // assignment below clears the selection.
              index = comboRemoveDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
            }
            // Setting SelectedIndex raises comboRemoveDepartment_SelectionChanged, which rebinds
            // comboRemoveLocation, so the location search below must come after this line or it
            // searches the previous department's list.
            comboRemoveDepartment.SelectedIndex = index;
          }

          // If the name is not found, the location chosen by the SelectionChanged handler is kept.
          index = comboRemoveLocation.FindStringExact(location.Name);
          if (index != -1) {
            comboRemoveLocation.SelectedIndex = index;
          }
        }
        else {
          comboRemoveDepartment.SelectedIndex = comboRemoveDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
        }
      }
      else {
        // No saved location exists. The SelectionChanged handler then binds the logged-in
        // department's locations and selects their first entry.
        comboRemoveDepartment.SelectedIndex = comboRemoveDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
      }

      // Setting Checked raises cbRemoveToTeam_CheckedChanged when the value differs from the
      // designer's unchecked state. That disables the remove combos and sets _settingsAreDirty.
      cbRemoveToTeam.Checked = Properties.Settings.Default.RemoveToTeam;

      // The same steps as for the remove location, except that an unresolved Id falls back to the
      // logged-in department rather than to its first location.
      if (Properties.Settings.Default.SwapLocation != 0) {
        Location location = CALDARIO.LifeCheck.Location.FindById(Properties.Settings.Default.SwapLocation);
        if (location != null) {
          if (location.DepartmentId == 0) {
            comboSwapDepartment.SelectedIndex = comboSwapDepartment.Items.Count - 1;
          }
          else {
            index = comboSwapDepartment.FindStringExact(location.Department.Name);
            if (index == -1) {
              index = comboSwapDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
            }
            comboSwapDepartment.SelectedIndex = index;
          }

          index = comboSwapLocation.FindStringExact(location.Name);
          if (index != -1) {
            comboSwapLocation.SelectedIndex = index;
          }
        }
        else {
          comboSwapDepartment.SelectedIndex = comboSwapDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
        }
      }
      else {
        comboSwapDepartment.SelectedIndex = comboSwapDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
      }

      // As with the remove flag, a true value raises the handler, which disables the swap combos
      // and marks the panel dirty.
      cbSwapToTeam.Checked = Properties.Settings.Default.SwapToTeam;

      // Only Holding-department locations are listed. If the saved location is not among them, the
      // index 0 set in the constructor stays.
      if (Properties.Settings.Default.SingleUseScrapLocation != 0) {
        // A saved location that FindById cannot resolve, or whose name is not in the holding list,
        // leaves the constructor's selection in place.
        Location location = CALDARIO.LifeCheck.Location.FindById(Properties.Settings.Default.SingleUseScrapLocation);

        if (location != null) {
          index = comboSingleuseLocation.FindStringExact(location.Name);
          if (index != -1) {
            comboSingleuseLocation.SelectedIndex = index;
          }
        }
      }

      // A false value differs from the designer's checked state, so its CheckedChanged handler
      // runs now and enables the two parts-view combos.
      cbCreateComponentsPartsViewDefault.Checked = Properties.Settings.Default.UserCreateComponentPartsViewDefault;
      if (!cbCreateComponentsPartsViewDefault.Checked) {
        // The department is found by its stored Name. If it is missing, neither parts-view combo
        // is changed here.
        index = comboPartsViewCreateDepartment.FindStringExact(Properties.Settings.Default.UserCreateComponentPartsViewDepartment);
        if (index != -1) {
          // The department is selected first so its SelectionChanged handler binds that
          // department's locations before the saved location name is looked up in them.
          comboPartsViewCreateDepartment.SelectedIndex = index;
          index = comboPartsViewCreateLocation.FindStringExact(Properties.Settings.Default.UserCreateComponentPartsViewLocation);
          if (index != -1) {
            comboPartsViewCreateLocation.SelectedIndex = index;
          }
        }
      }

      // customise the forms towards the Component or Part terminology
      String containerType = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PrimaryContainerName, LifeCheckSettings.DEF_PRIMARYCONTAINERNAME);

      // This only works once, because after the first pass the text no longer contains "Chassis".
      // Initialise runs only once, so the replacement is applied a single time.
      cbUserWarnMoveOffChassis.Text = cbUserWarnMoveOffChassis.Text.Replace("Chassis", containerType);

      // Same one-time replacement as the line above, applied to the highlight-extras caption.
      cbHighlightExtras.Text = cbHighlightExtras.Text.Replace("Chassis", containerType);

      // The designer sets this box to Checked, so when the saved value is also true no
      // CheckedChanged is raised. Calling the handler directly keeps the combos' Enabled state in
      // step with the loaded value.
      cbCreateComponentsPartsViewDefault_CheckedChanged(this, null);


      // Checked comes from the AutoLogon binding. This caption shows both Login and Name, while
      // cbAutoLogin_CheckedChanged writes a caption with Name only.
      if (cbAutoLogin.Checked) {
        // existing auto-logon is already turned on...
        cbAutoLogin.Text = "Auto Login as '" + GlobalSettings.Instance.LoggedInUser.Login + " ('" + GlobalSettings.Instance.LoggedInUser.Name + "')";
      }

      // The designer value of 1 January 2010 is always replaced here, either by null, which the
      // editor shows as its NullText "<All>", or by the parsed date.
      if (Properties.Settings.Default.ChassisBeforeDate == "") {
        dteChassisBeforeDate.Value = null;
      }
      else {
        // A stored string that DateTime.Parse cannot read throws FormatException out of
        // Initialise.
        dteChassisBeforeDate.Value = DateTime.Parse(Properties.Settings.Default.ChassisBeforeDate);
      }

      // The designer already set this from the same setting, and this line sets it again to the
      // current value.
      tbUserReports.Text = Properties.Settings.Default.ReportsFolder;

      // cbHighlightRootLevelExtras starts disabled in the designer, so its Enabled state is synced
      // here for the same reason.
      cbHighlightExtras_CheckedChanged(null, null);
    }

    /// <summary>
    /// The location list is rebuilt on every department change. The saved RemoveLocation is
    /// reselected only when it belongs to the chosen non-shared department. A saved shared location
    /// (DepartmentId 0) gets index 0 here and is picked by name later in Initialise.
    /// </summary>
    private void comboRemoveDepartment_SelectionChanged(object sender, EventArgs e) {
      Location location = CALDARIO.LifeCheck.Location.FindById(Properties.Settings.Default.RemoveLocation);

      Department department = ((Department)(comboRemoveDepartment.SelectedItem.ListObject));
      // Id 0 marks the shared department, whose locations come from LocationList.SharedLocations;
      // every other department, Holding included, is loaded with GetLocations.
      LocationList locations = department.Id == 0 ? LocationList.SharedLocations : LocationList.GetLocations(department, 0, false);

      comboRemoveLocation.DataSource = locations;
      comboRemoveLocation.DisplayMember = "Name";
      comboRemoveLocation.ValueMember = "ID";
      comboRemoveLocation.DataBind();

      // 0 is the fallback both when the saved location belongs to another department and when its
      // name is absent from the rebound list.
      int index = 0;
      if (location != null && location.DepartmentId != 0 && department.Id == location.DepartmentId) {
        index = comboRemoveLocation.FindStringExact(location.Name);
        if (index == -1) {
          index = 0;
        }
      }
      comboRemoveLocation.SelectedIndex = index;
    }

    /// <summary>
    /// Any change of value marks the panel dirty, including a change caused by rebinding the list.
    /// </summary>
    private void comboRemoveLocation_ValueChanged(object sender, EventArgs e) {
      _settingsAreDirty = true;
    }

    /// <summary>
    /// Unlike the remove handler, a saved shared location matches when the shared department (Id 0)
    /// is chosen, because both Ids are 0.
    /// </summary>
    private void comboSwapDepartment_SelectionChanged(object sender, EventArgs e) {
      Location location = CALDARIO.LifeCheck.Location.FindById(Properties.Settings.Default.SwapLocation);

      Department department = ((Department)(comboSwapDepartment.SelectedItem.ListObject));
      LocationList locations = department.Id == 0 ? LocationList.SharedLocations : LocationList.GetLocations(department, 0, false);

      comboSwapLocation.DataSource = locations;
      comboSwapLocation.DisplayMember = "Name";
      comboSwapLocation.ValueMember = "ID";
      comboSwapLocation.DataBind();

      int index = 0;
      // Worked example: a saved swap location with DepartmentId 0 and the shared department (Id 0)
      // selected compare equal, so the location is searched by name in the shared list.
      if (location != null && department.Id == location.DepartmentId) {
        index = comboSwapLocation.FindStringExact(location.Name);
        if (index == -1) {
          index = 0;
        }
      }
      comboSwapLocation.SelectedIndex = index;
    }

    /// <summary>
    /// The department and location combos are usable only when the default box is unchecked. An
    /// empty department selection is filled with the logged-in department's name.
    /// </summary>
    private void cbCreateComponentsPartsViewDefault_CheckedChanged(object sender, EventArgs e) {
      // One chained assignment keeps both combos' Enabled state identical.
      comboPartsViewCreateDepartment.Enabled = comboPartsViewCreateLocation.Enabled = !(cbCreateComponentsPartsViewDefault.Checked);
      if (!cbCreateComponentsPartsViewDefault.Checked && comboPartsViewCreateDepartment.SelectedIndex == -1) {
        // This runs only while the combos are enabled and nothing is selected, such as the first
        // uncheck before any department was chosen.
        comboPartsViewCreateDepartment.Text = GlobalSettings.Instance.LoggedInDepartment.Name;
      }
    }

    /// <summary>
    /// Always selects the first location. Initialise then restores the saved one by name.
    /// </summary>
    private void comboPartsViewCreateDepartment_SelectionChanged(object sender, EventArgs e) {
      Department department = ((Department)(comboPartsViewCreateDepartment.SelectedItem.ListObject));
      LocationList locations = department.Id == 0 ? LocationList.SharedLocations : LocationList.GetLocations(department, 0, false);

      comboPartsViewCreateLocation.DataSource = locations;
      comboPartsViewCreateLocation.DisplayMember = "Name";
      comboPartsViewCreateLocation.ValueMember = "ID";
      comboPartsViewCreateLocation.DataBind();
      // Unlike the remove and swap handlers, this one does not consult the saved location.
      comboPartsViewCreateLocation.SelectedIndex = 0;
    }

    /// <summary>
    /// Same rule as comboRemoveLocation_ValueChanged.
    /// </summary>
    private void comboSwapLocation_ValueChanged(object sender, EventArgs e) {
      _settingsAreDirty = true;
    }

    /// <summary>
    /// Only checking the box writes AutoLogonUser. Unchecking it leaves the stored user name in
    /// place.
    /// </summary>
    private void cbAutoLogin_CheckedChanged(object sender, EventArgs e) {
      if (cbAutoLogin.Checked) {
        // The stored value is the user's Name, not Login. It reaches disk only when a later Save
        // runs.
        Properties.Settings.Default.AutoLogonUser = GlobalSettings.Instance.LoggedInUser.Name;
        cbAutoLogin.Text = "Auto Login as " + GlobalSettings.Instance.LoggedInUser.Name;
      }
    }

    /// <summary>
    /// The dialog opens at the current folder. The bound text box carries the chosen path into
    /// ExportFolder.
    /// </summary>
    private void bnExportLocation_Click(object sender, EventArgs e) {
      // Starting the dialog at the bound text means a cancelled dialog leaves both the text and
      // ExportFolder unchanged.
      folderBrowserDialog1.SelectedPath = tbExportsFolder.Text;
      if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
        // No dirty flag is set here, so the new folder is written to disk only when another change
        // makes OnPanelClosing call Save, or on reset.
        tbExportsFolder.Text = folderBrowserDialog1.SelectedPath;
      }
    }

    /// <summary>
    /// The filter text comes from the MicrosoftExcelSpecification resource.
    /// </summary>
    private void bnBrowseExportTemplate_Click(object sender, EventArgs e) {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.DefaultExt = "xlsx";
      // The preset file name and the xlsx default extension apply only to what the dialog first
      // shows. The chosen full path goes into the box bound to exportexceltemplate.
      openFileDialog.FileName = "exporttemplate.xlsx";
      openFileDialog.Filter = CALDARIO.LifeCheck.Properties.Resources.MicrosoftExcelSpecification;
      openFileDialog.Title = "Select Export Template file";

      if (openFileDialog.ShowDialog() == DialogResult.OK) {
        tbExportTemplate.Text = openFileDialog.FileName;
      }
    }

    private void cbHighlightExtras_CheckedChanged(object sender, EventArgs e) {
      // While disabled, the root-level box keeps its bound HighlightRootExtras value.
      cbHighlightRootLevelExtras.Enabled = cbHighlightExtras.Checked;
    }

    private void bnSetPassword_Click(object sender, EventArgs e) {
      // The dialog is modal for the logged-in user, and its result is not examined.
      FormSetPassword frm = new FormSetPassword(GlobalSettings.Instance.LoggedInUser);
      frm.ShowDialog();
    }

    /// <summary>
    /// Same rule as the other location ValueChanged handlers.
    /// </summary>
    private void comboSingleuseLocation_ValueChanged(object sender, EventArgs e) {
      _settingsAreDirty = true;
    }

    /// <summary>
    /// Team mode disables the swap combos, but their selection is still written on close.
    /// </summary>
    private void cbSwapToTeam_CheckedChanged(object sender, EventArgs e) {
      _settingsAreDirty = true;

      // Same chained Enabled pattern as the parts-view combos.
      comboSwapDepartment.Enabled = comboSwapLocation.Enabled = !cbSwapToTeam.Checked;
    }

    /// <summary>
    /// Team mode disables the remove combos, but their selection is still written on close.
    /// </summary>
    private void cbRemoveToTeam_CheckedChanged(object sender, EventArgs e) {
      _settingsAreDirty = true;

      // The checked state disables both remove combos together.
      comboRemoveDepartment.Enabled = comboRemoveLocation.Enabled = !cbRemoveToTeam.Checked;
    }

    /// <summary>
    /// The dirty flag is set so that OnPanelClosing saves the chosen folder. On cancel the text is
    /// left unchanged.
    /// </summary>
    private void bnUserReportsBrowse_Click(object sender, EventArgs e) {
      folderBrowserDialog1.SelectedPath = tbUserReports.Text;
      if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
        tbUserReports.Text = folderBrowserDialog1.SelectedPath;
        _settingsAreDirty = true;
      }
    }

    /// <summary>
    /// The default button is No, so pressing Enter does not reset.
    /// </summary>
    private void bnReset_Click(object sender, EventArgs e) {
      // Returning on No leaves every setting untouched.
      if (MessageBox.Show("Are you certain you want to reset your user settings?", "Confirm Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

      // preserve the user's database connection settings
      string databaseServer = Properties.Settings.Default.DatabaseServer;
      string databaseDatabaseName = Properties.Settings.Default.DatabaseName;
      bool databaseDatabaseAzure = Properties.Settings.Default.DatabaseAzure;

      // The trusted-connection flag is kept even though the credentials below depend on it.
      bool databaseTrusted = Properties.Settings.Default.DatabaseTrustedConnection;
      string databaseUser = Properties.Settings.Default.DatabaseUser;
      string databasePassword = Properties.Settings.Default.DatabasePassword;

      // Reset returns every user setting to its default, so the connection values have to be read
      // before this call and written back after it.
      Properties.Settings.Default.Reset();
      
      Properties.Settings.Default.DatabaseServer = databaseServer;
      Properties.Settings.Default.DatabaseName = databaseDatabaseName;
      Properties.Settings.Default.DatabaseAzure = databaseDatabaseAzure;

      // The restored flag, not the reset default, decides whether credentials are written back.
      Properties.Settings.Default.DatabaseTrustedConnection = databaseTrusted;
      // For a trusted connection, the user name and password stay at their defaults.
      if (!Properties.Settings.Default.DatabaseTrustedConnection) {
        // store the entered username and password
        Properties.Settings.Default.DatabaseUser = databaseUser;
        Properties.Settings.Default.DatabasePassword = databasePassword;
      }

      // The restored values are saved before the restart, so the new process starts with them.
      Properties.Settings.Default.Save();

      MessageBox.Show("LifeCheck must restart now to pickup the new Settings.  Please click 'OK' top continue.", "Restart");
      // Application.Restart shuts this instance down and starts a new one, so no code in this
      // panel runs after it.
      Application.Restart();

    }

    /// <summary>
    /// The designer container is disposed only when it is non-null, and base.Dispose then releases
    /// the child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Most controls here are bound to Settings.Default with OnPropertyChanged, so edits reach the
    /// settings object at once. The location combos and dteChassisBeforeDate are unbound and are
    /// handled in code.
    /// </summary>
    private void InitializeComponent() {
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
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
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      this.ultraGroupBox14 = new Infragistics.Win.Misc.UltraGroupBox();
      this.cbSwapToTeam = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbRemoveToTeam = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.comboSingleuseDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.comboSingleuseLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.cbCreateComponentsPartsViewDefault = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.comboPartsViewCreateDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
      this.comboPartsViewCreateLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel74 = new Infragistics.Win.Misc.UltraLabel();
      this.comboSwapDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel91 = new Infragistics.Win.Misc.UltraLabel();
      this.comboSwapLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel92 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel93 = new Infragistics.Win.Misc.UltraLabel();
      this.comboRemoveDepartment = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel69 = new Infragistics.Win.Misc.UltraLabel();
      this.comboRemoveLocation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.ultraLabel90 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel72 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraGroupBox36 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.nupTemplateStartRow = new System.Windows.Forms.NumericUpDown();
      this.tbExportTemplate = new System.Windows.Forms.TextBox();
      this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
      this.bnBrowseExportTemplate = new Infragistics.Win.Misc.UltraButton();
      this.tbExportsFolder = new System.Windows.Forms.TextBox();
      this.ultraLabel77 = new Infragistics.Win.Misc.UltraLabel();
      this.bnExportLocation = new Infragistics.Win.Misc.UltraButton();
      this.label17 = new System.Windows.Forms.Label();
      this.comboBox2 = new System.Windows.Forms.ComboBox();
      this.label18 = new System.Windows.Forms.Label();
      this.ultraLabel45 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
      this.dteChassisBeforeDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.dteChassisSinceDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.lblChassisStartDate = new Infragistics.Win.Misc.UltraLabel();
      this.dteBaseDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.tbPdfViewer = new System.Windows.Forms.TextBox();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
      this.nupDistancePlaces = new System.Windows.Forms.NumericUpDown();
      this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
      this.cbWarnChassisExtras = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbHighlightRootLevelExtras = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbHighlightExtras = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbUserWarnMoveOffChassis = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbUserWarnAddMiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbConfirmPartMoving = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbUserWarnOutOfLife = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.cbUserWarnAccidentDamaged = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this.bnSetPassword = new Infragistics.Win.Misc.UltraButton();
      this.bnReset = new Infragistics.Win.Misc.UltraButton();
      this.cbAutoLogin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.tbUserReports = new System.Windows.Forms.TextBox();
      this.bnUserReportsBrowse = new Infragistics.Win.Misc.UltraButton();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.ultraCheckEditor4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox14)).BeginInit();
      this.ultraGroupBox14.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbSwapToTeam)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRemoveToTeam)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSingleuseDepartment)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSingleuseLocation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbCreateComponentsPartsViewDefault)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPartsViewCreateDepartment)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPartsViewCreateLocation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSwapDepartment)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSwapLocation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboRemoveDepartment)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboRemoveLocation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox36)).BeginInit();
      this.ultraGroupBox36.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupTemplateStartRow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
      this.ultraGroupBox8.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dteChassisBeforeDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteChassisSinceDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteBaseDate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDistancePlaces)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
      this.ultraGroupBox7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbWarnChassisExtras)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbHighlightRootLevelExtras)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbHighlightExtras)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUserWarnMoveOffChassis)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUserWarnAddMiles)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbConfirmPartMoving)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUserWarnOutOfLife)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUserWarnAccidentDamaged)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAutoLogin)).BeginInit();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).BeginInit();
      this.SuspendLayout();
      // 
      // ultraGroupBox14
      // 
      appearance1.BackColor = System.Drawing.Color.Transparent;
      this.ultraGroupBox14.Appearance = appearance1;
      appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
      this.ultraGroupBox14.ContentAreaAppearance = appearance2;
      this.ultraGroupBox14.Controls.Add(this.cbSwapToTeam);
      this.ultraGroupBox14.Controls.Add(this.cbRemoveToTeam);
      this.ultraGroupBox14.Controls.Add(this.comboSingleuseDepartment);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel2);
      this.ultraGroupBox14.Controls.Add(this.comboSingleuseLocation);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel3);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel5);
      this.ultraGroupBox14.Controls.Add(this.cbCreateComponentsPartsViewDefault);
      this.ultraGroupBox14.Controls.Add(this.comboPartsViewCreateDepartment);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel47);
      this.ultraGroupBox14.Controls.Add(this.comboPartsViewCreateLocation);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel48);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel74);
      this.ultraGroupBox14.Controls.Add(this.comboSwapDepartment);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel91);
      this.ultraGroupBox14.Controls.Add(this.comboSwapLocation);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel92);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel93);
      this.ultraGroupBox14.Controls.Add(this.comboRemoveDepartment);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel69);
      this.ultraGroupBox14.Controls.Add(this.comboRemoveLocation);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel90);
      this.ultraGroupBox14.Controls.Add(this.ultraLabel72);
      this.ultraGroupBox14.Location = new System.Drawing.Point(10, 323);
      this.ultraGroupBox14.Name = "ultraGroupBox14";
      this.ultraGroupBox14.Size = new System.Drawing.Size(977, 230);
      this.ultraGroupBox14.TabIndex = 14;
      this.ultraGroupBox14.Text = "Component Move Options";
      // 
      // cbSwapToTeam
      // 
      this.cbSwapToTeam.Location = new System.Drawing.Point(482, 95);
      this.cbSwapToTeam.Name = "cbSwapToTeam";
      this.cbSwapToTeam.Size = new System.Drawing.Size(345, 20);
      this.cbSwapToTeam.TabIndex = 22;
      this.cbSwapToTeam.Text = "Swap to the Team Main Location";
      this.cbSwapToTeam.CheckedChanged += new System.EventHandler(this.cbSwapToTeam_CheckedChanged);
      // 
      // cbRemoveToTeam
      // 
      this.cbRemoveToTeam.Location = new System.Drawing.Point(22, 99);
      this.cbRemoveToTeam.Name = "cbRemoveToTeam";
      this.cbRemoveToTeam.Size = new System.Drawing.Size(345, 20);
      this.cbRemoveToTeam.TabIndex = 21;
      this.cbRemoveToTeam.Text = "Remove to the Team Main Location";
      this.cbRemoveToTeam.CheckedChanged += new System.EventHandler(this.cbRemoveToTeam_CheckedChanged);
      // 
      // comboSingleuseDepartment
      // 
      this.comboSingleuseDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboSingleuseDepartment.Enabled = false;
      valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
      valueListItem1.DataValue = "Holding Area";
      this.comboSingleuseDepartment.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1});
      this.comboSingleuseDepartment.Location = new System.Drawing.Point(482, 201);
      this.comboSingleuseDepartment.Name = "comboSingleuseDepartment";
      this.comboSingleuseDepartment.Size = new System.Drawing.Size(187, 21);
      this.comboSingleuseDepartment.TabIndex = 18;
      // 
      // ultraLabel2
      // 
      appearance3.TextHAlignAsString = "Left";
      this.ultraLabel2.Appearance = appearance3;
      this.ultraLabel2.AutoSize = true;
      this.ultraLabel2.Location = new System.Drawing.Point(482, 181);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(63, 14);
      this.ultraLabel2.TabIndex = 17;
      this.ultraLabel2.Text = "Department";
      // 
      // comboSingleuseLocation
      // 
      this.comboSingleuseLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboSingleuseLocation.Location = new System.Drawing.Point(699, 201);
      this.comboSingleuseLocation.Name = "comboSingleuseLocation";
      this.comboSingleuseLocation.Size = new System.Drawing.Size(187, 21);
      this.comboSingleuseLocation.TabIndex = 20;
      this.comboSingleuseLocation.ValueChanged += new System.EventHandler(this.comboSingleuseLocation_ValueChanged);
      // 
      // ultraLabel3
      // 
      appearance4.TextHAlignAsString = "Left";
      this.ultraLabel3.Appearance = appearance4;
      this.ultraLabel3.AutoSize = true;
      this.ultraLabel3.Location = new System.Drawing.Point(699, 181);
      this.ultraLabel3.Name = "ultraLabel3";
      this.ultraLabel3.Size = new System.Drawing.Size(47, 14);
      this.ultraLabel3.TabIndex = 19;
      this.ultraLabel3.Text = "Location";
      // 
      // ultraLabel5
      // 
      appearance5.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel5.Appearance = appearance5;
      this.ultraLabel5.Location = new System.Drawing.Point(482, 141);
      this.ultraLabel5.Name = "ultraLabel5";
      this.ultraLabel5.Size = new System.Drawing.Size(446, 27);
      this.ultraLabel5.TabIndex = 16;
      this.ultraLabel5.Text = "When serviced, single-use components will be moved to this 'Holding Area' Location";
      // 
      // cbCreateComponentsPartsViewDefault
      // 
      this.cbCreateComponentsPartsViewDefault.Checked = true;
      this.cbCreateComponentsPartsViewDefault.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbCreateComponentsPartsViewDefault.Location = new System.Drawing.Point(22, 148);
      this.cbCreateComponentsPartsViewDefault.Name = "cbCreateComponentsPartsViewDefault";
      this.cbCreateComponentsPartsViewDefault.Size = new System.Drawing.Size(345, 20);
      this.cbCreateComponentsPartsViewDefault.TabIndex = 11;
      this.cbCreateComponentsPartsViewDefault.Text = "Create New Components in the Department First Location";
      this.cbCreateComponentsPartsViewDefault.CheckedChanged += new System.EventHandler(this.cbCreateComponentsPartsViewDefault_CheckedChanged);
      // 
      // comboPartsViewCreateDepartment
      // 
      this.comboPartsViewCreateDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboPartsViewCreateDepartment.Location = new System.Drawing.Point(22, 201);
      this.comboPartsViewCreateDepartment.Name = "comboPartsViewCreateDepartment";
      this.comboPartsViewCreateDepartment.Size = new System.Drawing.Size(187, 21);
      this.comboPartsViewCreateDepartment.TabIndex = 13;
      this.comboPartsViewCreateDepartment.SelectionChanged += new System.EventHandler(this.comboPartsViewCreateDepartment_SelectionChanged);
      // 
      // ultraLabel47
      // 
      appearance6.TextHAlignAsString = "Left";
      this.ultraLabel47.Appearance = appearance6;
      this.ultraLabel47.AutoSize = true;
      this.ultraLabel47.Location = new System.Drawing.Point(22, 181);
      this.ultraLabel47.Name = "ultraLabel47";
      this.ultraLabel47.Size = new System.Drawing.Size(63, 14);
      this.ultraLabel47.TabIndex = 12;
      this.ultraLabel47.Text = "Department";
      // 
      // comboPartsViewCreateLocation
      // 
      this.comboPartsViewCreateLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboPartsViewCreateLocation.Location = new System.Drawing.Point(229, 201);
      this.comboPartsViewCreateLocation.Name = "comboPartsViewCreateLocation";
      this.comboPartsViewCreateLocation.Size = new System.Drawing.Size(187, 21);
      this.comboPartsViewCreateLocation.TabIndex = 15;
      // 
      // ultraLabel48
      // 
      appearance7.TextHAlignAsString = "Left";
      this.ultraLabel48.Appearance = appearance7;
      this.ultraLabel48.AutoSize = true;
      this.ultraLabel48.Location = new System.Drawing.Point(229, 181);
      this.ultraLabel48.Name = "ultraLabel48";
      this.ultraLabel48.Size = new System.Drawing.Size(47, 14);
      this.ultraLabel48.TabIndex = 14;
      this.ultraLabel48.Text = "Location";
      // 
      // ultraLabel74
      // 
      appearance8.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel74.Appearance = appearance8;
      this.ultraLabel74.AutoSize = true;
      this.ultraLabel74.Location = new System.Drawing.Point(22, 128);
      this.ultraLabel74.Name = "ultraLabel74";
      this.ultraLabel74.Size = new System.Drawing.Size(424, 14);
      this.ultraLabel74.TabIndex = 10;
      this.ultraLabel74.Text = "When creating new Components in the 'Parts View' place them in the location below";
      // 
      // comboSwapDepartment
      // 
      this.comboSwapDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboSwapDepartment.Location = new System.Drawing.Point(482, 68);
      this.comboSwapDepartment.Name = "comboSwapDepartment";
      this.comboSwapDepartment.Size = new System.Drawing.Size(187, 21);
      this.comboSwapDepartment.TabIndex = 7;
      this.comboSwapDepartment.SelectionChanged += new System.EventHandler(this.comboSwapDepartment_SelectionChanged);
      // 
      // ultraLabel91
      // 
      appearance9.TextHAlignAsString = "Left";
      this.ultraLabel91.Appearance = appearance9;
      this.ultraLabel91.AutoSize = true;
      this.ultraLabel91.Location = new System.Drawing.Point(482, 49);
      this.ultraLabel91.Name = "ultraLabel91";
      this.ultraLabel91.Size = new System.Drawing.Size(63, 14);
      this.ultraLabel91.TabIndex = 6;
      this.ultraLabel91.Text = "Department";
      // 
      // comboSwapLocation
      // 
      this.comboSwapLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboSwapLocation.Location = new System.Drawing.Point(699, 69);
      this.comboSwapLocation.Name = "comboSwapLocation";
      this.comboSwapLocation.Size = new System.Drawing.Size(187, 21);
      this.comboSwapLocation.TabIndex = 9;
      this.comboSwapLocation.ValueChanged += new System.EventHandler(this.comboSwapLocation_ValueChanged);
      // 
      // ultraLabel92
      // 
      appearance10.TextHAlignAsString = "Left";
      this.ultraLabel92.Appearance = appearance10;
      this.ultraLabel92.AutoSize = true;
      this.ultraLabel92.Location = new System.Drawing.Point(699, 49);
      this.ultraLabel92.Name = "ultraLabel92";
      this.ultraLabel92.Size = new System.Drawing.Size(47, 14);
      this.ultraLabel92.TabIndex = 8;
      this.ultraLabel92.Text = "Location";
      // 
      // ultraLabel93
      // 
      appearance11.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel93.Appearance = appearance11;
      this.ultraLabel93.Location = new System.Drawing.Point(482, 28);
      this.ultraLabel93.Name = "ultraLabel93";
      this.ultraLabel93.Size = new System.Drawing.Size(465, 27);
      this.ultraLabel93.TabIndex = 5;
      this.ultraLabel93.Text = "Default Location for 'Swap Component' Function";
      // 
      // comboRemoveDepartment
      // 
      this.comboRemoveDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboRemoveDepartment.Location = new System.Drawing.Point(22, 69);
      this.comboRemoveDepartment.Name = "comboRemoveDepartment";
      this.comboRemoveDepartment.Size = new System.Drawing.Size(187, 21);
      this.comboRemoveDepartment.TabIndex = 2;
      this.comboRemoveDepartment.SelectionChanged += new System.EventHandler(this.comboRemoveDepartment_SelectionChanged);
      // 
      // ultraLabel69
      // 
      appearance12.TextHAlignAsString = "Left";
      this.ultraLabel69.Appearance = appearance12;
      this.ultraLabel69.AutoSize = true;
      this.ultraLabel69.Location = new System.Drawing.Point(22, 49);
      this.ultraLabel69.Name = "ultraLabel69";
      this.ultraLabel69.Size = new System.Drawing.Size(63, 14);
      this.ultraLabel69.TabIndex = 1;
      this.ultraLabel69.Text = "Department";
      // 
      // comboRemoveLocation
      // 
      this.comboRemoveLocation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.comboRemoveLocation.Location = new System.Drawing.Point(229, 69);
      this.comboRemoveLocation.Name = "comboRemoveLocation";
      this.comboRemoveLocation.Size = new System.Drawing.Size(187, 21);
      this.comboRemoveLocation.TabIndex = 4;
      this.comboRemoveLocation.ValueChanged += new System.EventHandler(this.comboRemoveLocation_ValueChanged);
      // 
      // ultraLabel90
      // 
      appearance13.TextHAlignAsString = "Left";
      this.ultraLabel90.Appearance = appearance13;
      this.ultraLabel90.AutoSize = true;
      this.ultraLabel90.Location = new System.Drawing.Point(229, 50);
      this.ultraLabel90.Name = "ultraLabel90";
      this.ultraLabel90.Size = new System.Drawing.Size(47, 14);
      this.ultraLabel90.TabIndex = 3;
      this.ultraLabel90.Text = "Location";
      // 
      // ultraLabel72
      // 
      appearance14.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel72.Appearance = appearance14;
      this.ultraLabel72.Location = new System.Drawing.Point(22, 28);
      this.ultraLabel72.Name = "ultraLabel72";
      this.ultraLabel72.Size = new System.Drawing.Size(409, 27);
      this.ultraLabel72.TabIndex = 0;
      this.ultraLabel72.Text = "Default Location for 'Remove Component' Function";
      // 
      // ultraGroupBox36
      // 
      appearance15.BackColor = System.Drawing.Color.Transparent;
      this.ultraGroupBox36.Appearance = appearance15;
      appearance16.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
      this.ultraGroupBox36.ContentAreaAppearance = appearance16;
      this.ultraGroupBox36.Controls.Add(this.ultraLabel4);
      this.ultraGroupBox36.Controls.Add(this.nupTemplateStartRow);
      this.ultraGroupBox36.Controls.Add(this.tbExportTemplate);
      this.ultraGroupBox36.Controls.Add(this.ultraLabel25);
      this.ultraGroupBox36.Controls.Add(this.bnBrowseExportTemplate);
      this.ultraGroupBox36.Controls.Add(this.tbExportsFolder);
      this.ultraGroupBox36.Controls.Add(this.ultraLabel77);
      this.ultraGroupBox36.Controls.Add(this.bnExportLocation);
      this.ultraGroupBox36.Controls.Add(this.label17);
      this.ultraGroupBox36.Controls.Add(this.comboBox2);
      this.ultraGroupBox36.Controls.Add(this.label18);
      this.ultraGroupBox36.Location = new System.Drawing.Point(10, 165);
      this.ultraGroupBox36.Name = "ultraGroupBox36";
      this.ultraGroupBox36.Size = new System.Drawing.Size(503, 142);
      this.ultraGroupBox36.TabIndex = 10;
      this.ultraGroupBox36.Text = "Exported Files";
      // 
      // ultraLabel4
      // 
      appearance17.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel4.Appearance = appearance17;
      this.ultraLabel4.AutoSize = true;
      this.ultraLabel4.Location = new System.Drawing.Point(397, 75);
      this.ultraLabel4.Name = "ultraLabel4";
      this.ultraLabel4.Size = new System.Drawing.Size(87, 14);
      this.ultraLabel4.TabIndex = 21;
      this.ultraLabel4.Text = "Start at Row No.";
      // 
      // nupTemplateStartRow
      // 
      this.nupTemplateStartRow.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::CALDARIO.LifeCheck.Properties.Settings.Default, "exportexceltemplaterow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.nupTemplateStartRow.Location = new System.Drawing.Point(397, 96);
      this.nupTemplateStartRow.Name = "nupTemplateStartRow";
      this.nupTemplateStartRow.Size = new System.Drawing.Size(61, 20);
      this.nupTemplateStartRow.TabIndex = 20;
      this.nupTemplateStartRow.Value = global::CALDARIO.LifeCheck.Properties.Settings.Default.exportexceltemplaterow;
      // 
      // tbExportTemplate
      // 
      this.tbExportTemplate.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "exportexceltemplate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.tbExportTemplate.Location = new System.Drawing.Point(22, 96);
      this.tbExportTemplate.Name = "tbExportTemplate";
      this.tbExportTemplate.Size = new System.Drawing.Size(305, 20);
      this.tbExportTemplate.TabIndex = 5;
      this.tbExportTemplate.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.exportexceltemplate;
      // 
      // ultraLabel25
      // 
      appearance18.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel25.Appearance = appearance18;
      this.ultraLabel25.AutoSize = true;
      this.ultraLabel25.Location = new System.Drawing.Point(22, 76);
      this.ultraLabel25.Name = "ultraLabel25";
      this.ultraLabel25.Size = new System.Drawing.Size(51, 14);
      this.ultraLabel25.TabIndex = 4;
      this.ultraLabel25.Text = "Template";
      // 
      // bnBrowseExportTemplate
      // 
      this.bnBrowseExportTemplate.Location = new System.Drawing.Point(333, 96);
      this.bnBrowseExportTemplate.Name = "bnBrowseExportTemplate";
      this.bnBrowseExportTemplate.Size = new System.Drawing.Size(25, 20);
      this.bnBrowseExportTemplate.TabIndex = 6;
      this.bnBrowseExportTemplate.Text = "...";
      this.bnBrowseExportTemplate.Click += new System.EventHandler(this.bnBrowseExportTemplate_Click);
      // 
      // tbExportsFolder
      // 
      this.tbExportsFolder.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "ExportFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.tbExportsFolder.Location = new System.Drawing.Point(22, 47);
      this.tbExportsFolder.Name = "tbExportsFolder";
      this.tbExportsFolder.Size = new System.Drawing.Size(305, 20);
      this.tbExportsFolder.TabIndex = 2;
      this.tbExportsFolder.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.ExportFolder;
      // 
      // ultraLabel77
      // 
      appearance19.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel77.Appearance = appearance19;
      this.ultraLabel77.AutoSize = true;
      this.ultraLabel77.Location = new System.Drawing.Point(22, 27);
      this.ultraLabel77.Name = "ultraLabel77";
      this.ultraLabel77.Size = new System.Drawing.Size(43, 14);
      this.ultraLabel77.TabIndex = 0;
      this.ultraLabel77.Text = "Folder :";
      // 
      // bnExportLocation
      // 
      this.bnExportLocation.Location = new System.Drawing.Point(333, 47);
      this.bnExportLocation.Name = "bnExportLocation";
      this.bnExportLocation.Size = new System.Drawing.Size(25, 20);
      this.bnExportLocation.TabIndex = 3;
      this.bnExportLocation.Text = "...";
      this.bnExportLocation.Click += new System.EventHandler(this.bnExportLocation_Click);
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(396, 343);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(62, 13);
      this.label17.TabIndex = 8;
      this.label17.Text = "BoM Units :";
      // 
      // comboBox2
      // 
      this.comboBox2.FormattingEnabled = true;
      this.comboBox2.Items.AddRange(new object[] {
            "Kilometers",
            "Miles"});
      this.comboBox2.Location = new System.Drawing.Point(469, 340);
      this.comboBox2.Name = "comboBox2";
      this.comboBox2.Size = new System.Drawing.Size(100, 21);
      this.comboBox2.TabIndex = 0;
      this.comboBox2.Text = "Kilometers";
      // 
      // label18
      // 
      this.label18.Location = new System.Drawing.Point(339, 289);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(366, 48);
      this.label18.TabIndex = 7;
      this.label18.Text = "Define the units of measurement used within the BoM.  If these units do not match those used within LifeCheck, all distances will be converted as the BoM is reconciled with the LifeCheck database.";
      // 
      // ultraLabel45
      // 
      appearance20.BackColor = System.Drawing.Color.Transparent;
      appearance20.Image = global::CALDARIO.LifeCheck.Properties.Resources.department_48;
      appearance20.ImageVAlign = Infragistics.Win.VAlign.Middle;
      appearance20.TextHAlignAsString = "Center";
      appearance20.TextVAlignAsString = "Middle";
      this.ultraLabel45.Appearance = appearance20;
      this.ultraLabel45.AutoSize = true;
      this.ultraLabel45.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ultraLabel45.ImageSize = new System.Drawing.Size(48, 48);
      this.ultraLabel45.Location = new System.Drawing.Point(10, 6);
      this.ultraLabel45.Name = "ultraLabel45";
      this.ultraLabel45.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.ultraLabel45.Size = new System.Drawing.Size(282, 48);
      this.ultraLabel45.TabIndex = 0;
      this.ultraLabel45.Text = "Department Settings";
      // 
      // ultraGroupBox8
      // 
      appearance21.BackColor = System.Drawing.Color.Transparent;
      this.ultraGroupBox8.Appearance = appearance21;
      appearance22.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
      this.ultraGroupBox8.ContentAreaAppearance = appearance22;
      this.ultraGroupBox8.Controls.Add(this.dteChassisBeforeDate);
      this.ultraGroupBox8.Controls.Add(this.ultraLabel6);
      this.ultraGroupBox8.Controls.Add(this.dteChassisSinceDate);
      this.ultraGroupBox8.Controls.Add(this.lblChassisStartDate);
      this.ultraGroupBox8.Controls.Add(this.dteBaseDate);
      this.ultraGroupBox8.Controls.Add(this.tbPdfViewer);
      this.ultraGroupBox8.Controls.Add(this.ultraLabel1);
      this.ultraGroupBox8.Controls.Add(this.ultraLabel27);
      this.ultraGroupBox8.Controls.Add(this.ultraLabel26);
      this.ultraGroupBox8.Controls.Add(this.nupDistancePlaces);
      this.ultraGroupBox8.Location = new System.Drawing.Point(523, 165);
      this.ultraGroupBox8.Name = "ultraGroupBox8";
      this.ultraGroupBox8.Size = new System.Drawing.Size(464, 142);
      this.ultraGroupBox8.TabIndex = 11;
      this.ultraGroupBox8.Text = "Displays";
      // 
      // dteChassisBeforeDate
      // 
      this.dteChassisBeforeDate.DateTime = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      this.dteChassisBeforeDate.Location = new System.Drawing.Point(220, 109);
      this.dteChassisBeforeDate.Name = "dteChassisBeforeDate";
      this.dteChassisBeforeDate.NullText = "<All>";
      this.dteChassisBeforeDate.Size = new System.Drawing.Size(94, 21);
      this.dteChassisBeforeDate.TabIndex = 21;
      this.dteChassisBeforeDate.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      // 
      // ultraLabel6
      // 
      appearance23.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel6.Appearance = appearance23;
      this.ultraLabel6.AutoSize = true;
      this.ultraLabel6.Location = new System.Drawing.Point(217, 89);
      this.ultraLabel6.Name = "ultraLabel6";
      this.ultraLabel6.Size = new System.Drawing.Size(73, 14);
      this.ultraLabel6.TabIndex = 20;
      this.ultraLabel6.Text = "and BEFORE";
      // 
      // dteChassisSinceDate
      // 
      this.dteChassisSinceDate.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "ChassisStartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.dteChassisSinceDate.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.ChassisStartDate;
      this.dteChassisSinceDate.Location = new System.Drawing.Point(18, 109);
      this.dteChassisSinceDate.Name = "dteChassisSinceDate";
      this.dteChassisSinceDate.Size = new System.Drawing.Size(94, 21);
      this.dteChassisSinceDate.TabIndex = 19;
      this.dteChassisSinceDate.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      // 
      // lblChassisStartDate
      // 
      appearance24.BackColor = System.Drawing.Color.Transparent;
      this.lblChassisStartDate.Appearance = appearance24;
      this.lblChassisStartDate.AutoSize = true;
      this.lblChassisStartDate.Location = new System.Drawing.Point(18, 89);
      this.lblChassisStartDate.Name = "lblChassisStartDate";
      this.lblChassisStartDate.Size = new System.Drawing.Size(190, 14);
      this.lblChassisStartDate.TabIndex = 18;
      this.lblChassisStartDate.Text = "Only Show Chassis Supplied AFTER ";
      // 
      // dteBaseDate
      // 
      this.dteBaseDate.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DisplayStartDate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.dteBaseDate.DateTime = global::CALDARIO.LifeCheck.Properties.Settings.Default.DisplayStartDate;
      this.dteBaseDate.Location = new System.Drawing.Point(124, 48);
      this.dteBaseDate.Name = "dteBaseDate";
      this.dteBaseDate.Size = new System.Drawing.Size(94, 21);
      this.dteBaseDate.TabIndex = 3;
      this.dteBaseDate.Value = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      // 
      // tbPdfViewer
      // 
      this.tbPdfViewer.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "PdfViewer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.tbPdfViewer.Location = new System.Drawing.Point(246, 48);
      this.tbPdfViewer.Name = "tbPdfViewer";
      this.tbPdfViewer.Size = new System.Drawing.Size(197, 20);
      this.tbPdfViewer.TabIndex = 17;
      this.tbPdfViewer.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.PdfViewer;
      // 
      // ultraLabel1
      // 
      appearance25.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel1.Appearance = appearance25;
      this.ultraLabel1.AutoSize = true;
      this.ultraLabel1.Location = new System.Drawing.Point(246, 27);
      this.ultraLabel1.Name = "ultraLabel1";
      this.ultraLabel1.Size = new System.Drawing.Size(65, 14);
      this.ultraLabel1.TabIndex = 16;
      this.ultraLabel1.Text = "PDF Viewer";
      // 
      // ultraLabel27
      // 
      appearance26.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel27.Appearance = appearance26;
      this.ultraLabel27.AutoSize = true;
      this.ultraLabel27.Location = new System.Drawing.Point(124, 27);
      this.ultraLabel27.Name = "ultraLabel27";
      this.ultraLabel27.Size = new System.Drawing.Size(61, 14);
      this.ultraLabel27.TabIndex = 1;
      this.ultraLabel27.Text = "Start Date :";
      // 
      // ultraLabel26
      // 
      appearance27.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel26.Appearance = appearance27;
      this.ultraLabel26.AutoSize = true;
      this.ultraLabel26.Location = new System.Drawing.Point(18, 27);
      this.ultraLabel26.Name = "ultraLabel26";
      this.ultraLabel26.Size = new System.Drawing.Size(82, 14);
      this.ultraLabel26.TabIndex = 0;
      this.ultraLabel26.Text = "Decimal Places";
      // 
      // nupDistancePlaces
      // 
      this.nupDistancePlaces.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceDecimalPlaces", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.nupDistancePlaces.Location = new System.Drawing.Point(18, 47);
      this.nupDistancePlaces.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
      this.nupDistancePlaces.Name = "nupDistancePlaces";
      this.nupDistancePlaces.Size = new System.Drawing.Size(41, 20);
      this.nupDistancePlaces.TabIndex = 2;
      this.nupDistancePlaces.Value = global::CALDARIO.LifeCheck.Properties.Settings.Default.DistanceDecimalPlaces;
      // 
      // ultraGroupBox7
      // 
      appearance28.BackColor = System.Drawing.Color.Transparent;
      this.ultraGroupBox7.Appearance = appearance28;
      appearance29.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(198)))), ((int)(((byte)(214)))));
      this.ultraGroupBox7.ContentAreaAppearance = appearance29;
      this.ultraGroupBox7.Controls.Add(this.cbWarnChassisExtras);
      this.ultraGroupBox7.Controls.Add(this.cbHighlightRootLevelExtras);
      this.ultraGroupBox7.Controls.Add(this.cbHighlightExtras);
      this.ultraGroupBox7.Controls.Add(this.cbUserWarnMoveOffChassis);
      this.ultraGroupBox7.Controls.Add(this.cbUserWarnAddMiles);
      this.ultraGroupBox7.Controls.Add(this.cbConfirmPartMoving);
      this.ultraGroupBox7.Controls.Add(this.cbUserWarnOutOfLife);
      this.ultraGroupBox7.Controls.Add(this.cbUserWarnAccidentDamaged);
      this.ultraGroupBox7.Location = new System.Drawing.Point(10, 71);
      this.ultraGroupBox7.Name = "ultraGroupBox7";
      this.ultraGroupBox7.Size = new System.Drawing.Size(977, 88);
      this.ultraGroupBox7.TabIndex = 9;
      this.ultraGroupBox7.Text = "Warnings";
      // 
      // cbWarnChassisExtras
      // 
      this.cbWarnChassisExtras.AutoSize = true;
      this.cbWarnChassisExtras.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.WarnExtrasOnChassis;
      this.cbWarnChassisExtras.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbWarnChassisExtras.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "WarnExtrasOnChassis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbWarnChassisExtras.Location = new System.Drawing.Point(543, 52);
      this.cbWarnChassisExtras.Name = "cbWarnChassisExtras";
      this.cbWarnChassisExtras.Size = new System.Drawing.Size(151, 17);
      this.cbWarnChassisExtras.TabIndex = 7;
      this.cbWarnChassisExtras.Text = "Warn if Extras on Chassis";
      // 
      // cbHighlightRootLevelExtras
      // 
      this.cbHighlightRootLevelExtras.AutoSize = true;
      this.cbHighlightRootLevelExtras.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.HighlightRootExtras;
      this.cbHighlightRootLevelExtras.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "HighlightRootExtras", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbHighlightRootLevelExtras.Enabled = false;
      this.cbHighlightRootLevelExtras.Location = new System.Drawing.Point(771, 29);
      this.cbHighlightRootLevelExtras.Name = "cbHighlightRootLevelExtras";
      this.cbHighlightRootLevelExtras.Size = new System.Drawing.Size(185, 17);
      this.cbHighlightRootLevelExtras.TabIndex = 6;
      this.cbHighlightRootLevelExtras.Text = "Highlight 'Extras' at the root level";
      // 
      // cbHighlightExtras
      // 
      this.cbHighlightExtras.AutoSize = true;
      this.cbHighlightExtras.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.HighlightExtras;
      this.cbHighlightExtras.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "HighlightExtras", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbHighlightExtras.Location = new System.Drawing.Point(543, 29);
      this.cbHighlightExtras.Name = "cbHighlightExtras";
      this.cbHighlightExtras.Size = new System.Drawing.Size(199, 17);
      this.cbHighlightExtras.TabIndex = 5;
      this.cbHighlightExtras.Text = "Highlight 'Extras' in Chassis Builder";
      this.cbHighlightExtras.CheckedChanged += new System.EventHandler(this.cbHighlightExtras_CheckedChanged);
      // 
      // cbUserWarnMoveOffChassis
      // 
      this.cbUserWarnMoveOffChassis.AutoSize = true;
      this.cbUserWarnMoveOffChassis.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.UserWarnSwapOffChassis;
      this.cbUserWarnMoveOffChassis.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "UserWarnSwapOffChassis", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbUserWarnMoveOffChassis.Location = new System.Drawing.Point(241, 52);
      this.cbUserWarnMoveOffChassis.Name = "cbUserWarnMoveOffChassis";
      this.cbUserWarnMoveOffChassis.Size = new System.Drawing.Size(162, 17);
      this.cbUserWarnMoveOffChassis.TabIndex = 3;
      this.cbUserWarnMoveOffChassis.Text = "Warn on Moving off Chassis";
      // 
      // cbUserWarnAddMiles
      // 
      this.cbUserWarnAddMiles.AutoSize = true;
      this.cbUserWarnAddMiles.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.UserWarnAddMiles;
      this.cbUserWarnAddMiles.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbUserWarnAddMiles.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "UserWarnAddMiles", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbUserWarnAddMiles.Location = new System.Drawing.Point(18, 52);
      this.cbUserWarnAddMiles.Name = "cbUserWarnAddMiles";
      this.cbUserWarnAddMiles.Size = new System.Drawing.Size(117, 17);
      this.cbUserWarnAddMiles.TabIndex = 1;
      this.cbUserWarnAddMiles.Text = "Warn on Add Miles";
      // 
      // cbConfirmPartMoving
      // 
      this.cbConfirmPartMoving.AutoSize = true;
      this.cbConfirmPartMoving.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.ConfirmRelocate;
      this.cbConfirmPartMoving.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbConfirmPartMoving.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "ConfirmRelocate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbConfirmPartMoving.Location = new System.Drawing.Point(18, 29);
      this.cbConfirmPartMoving.Name = "cbConfirmPartMoving";
      this.cbConfirmPartMoving.Size = new System.Drawing.Size(159, 17);
      this.cbConfirmPartMoving.TabIndex = 0;
      this.cbConfirmPartMoving.Text = "Confirm Component Moves";
      // 
      // cbUserWarnOutOfLife
      // 
      this.cbUserWarnOutOfLife.AutoSize = true;
      this.cbUserWarnOutOfLife.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.UserWarnOutOfLifePart;
      this.cbUserWarnOutOfLife.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbUserWarnOutOfLife.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "UserWarnOutOfLifePart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbUserWarnOutOfLife.Location = new System.Drawing.Point(430, 29);
      this.cbUserWarnOutOfLife.Name = "cbUserWarnOutOfLife";
      this.cbUserWarnOutOfLife.Size = new System.Drawing.Size(73, 17);
      this.cbUserWarnOutOfLife.TabIndex = 4;
      this.cbUserWarnOutOfLife.Text = "Out of Life";
      // 
      // cbUserWarnAccidentDamaged
      // 
      this.cbUserWarnAccidentDamaged.AutoSize = true;
      this.cbUserWarnAccidentDamaged.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.UserWarnAccidentDamagedPart;
      this.cbUserWarnAccidentDamaged.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbUserWarnAccidentDamaged.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "UserWarnAccidentDamagedPart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbUserWarnAccidentDamaged.Location = new System.Drawing.Point(241, 29);
      this.cbUserWarnAccidentDamaged.Name = "cbUserWarnAccidentDamaged";
      this.cbUserWarnAccidentDamaged.Size = new System.Drawing.Size(117, 17);
      this.cbUserWarnAccidentDamaged.TabIndex = 2;
      this.cbUserWarnAccidentDamaged.Text = "Accident Damaged";
      // 
      // bnSetPassword
      // 
      this.bnSetPassword.Location = new System.Drawing.Point(801, 18);
      this.bnSetPassword.Name = "bnSetPassword";
      this.bnSetPassword.Size = new System.Drawing.Size(90, 28);
      this.bnSetPassword.TabIndex = 15;
      this.bnSetPassword.Text = "Set &Password";
      this.bnSetPassword.Click += new System.EventHandler(this.bnSetPassword_Click);
      // 
      // bnReset
      // 
      this.bnReset.Location = new System.Drawing.Point(897, 18);
      this.bnReset.Name = "bnReset";
      this.bnReset.Size = new System.Drawing.Size(90, 28);
      this.bnReset.TabIndex = 18;
      this.bnReset.Text = "Reset";
      this.bnReset.Click += new System.EventHandler(this.bnReset_Click);
      // 
      // cbAutoLogin
      // 
      this.cbAutoLogin.AutoSize = true;
      this.cbAutoLogin.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.AutoLogon;
      this.cbAutoLogin.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "AutoLogon", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.cbAutoLogin.Location = new System.Drawing.Point(658, 24);
      this.cbAutoLogin.Name = "cbAutoLogin";
      this.cbAutoLogin.Size = new System.Drawing.Size(117, 17);
      this.cbAutoLogin.TabIndex = 12;
      this.cbAutoLogin.Text = "Auto Login as User";
      this.cbAutoLogin.CheckedChanged += new System.EventHandler(this.cbAutoLogin_CheckedChanged);
      // 
      // tbUserReports
      // 
      this.tbUserReports.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::CALDARIO.LifeCheck.Properties.Settings.Default, "ReportsFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.tbUserReports.Location = new System.Drawing.Point(482, 47);
      this.tbUserReports.Name = "tbUserReports";
      this.tbUserReports.Size = new System.Drawing.Size(373, 20);
      this.tbUserReports.TabIndex = 89;
      this.tbUserReports.Text = global::CALDARIO.LifeCheck.Properties.Settings.Default.ReportsFolder;
      // 
      // bnUserReportsBrowse
      // 
      this.bnUserReportsBrowse.Location = new System.Drawing.Point(861, 47);
      this.bnUserReportsBrowse.Name = "bnUserReportsBrowse";
      this.bnUserReportsBrowse.Size = new System.Drawing.Size(25, 20);
      this.bnUserReportsBrowse.TabIndex = 90;
      this.bnUserReportsBrowse.Text = "...";
      this.bnUserReportsBrowse.Click += new System.EventHandler(this.bnUserReportsBrowse_Click);
      // 
      // ultraLabel7
      // 
      appearance30.BackColor = System.Drawing.Color.Transparent;
      this.ultraLabel7.Appearance = appearance30;
      this.ultraLabel7.AutoSize = true;
      this.ultraLabel7.Location = new System.Drawing.Point(482, 27);
      this.ultraLabel7.Name = "ultraLabel7";
      this.ultraLabel7.Size = new System.Drawing.Size(106, 14);
      this.ultraLabel7.TabIndex = 88;
      this.ultraLabel7.Text = "User Reports Folder";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.ultraCheckEditor1);
      this.groupBox1.Controls.Add(this.bnUserReportsBrowse);
      this.groupBox1.Controls.Add(this.tbUserReports);
      this.groupBox1.Controls.Add(this.ultraCheckEditor2);
      this.groupBox1.Controls.Add(this.ultraCheckEditor3);
      this.groupBox1.Controls.Add(this.ultraLabel7);
      this.groupBox1.Controls.Add(this.ultraCheckEditor4);
      this.groupBox1.Location = new System.Drawing.Point(10, 575);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(977, 142);
      this.groupBox1.TabIndex = 91;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "User Interface";
      // 
      // ultraCheckEditor1
      // 
      this.ultraCheckEditor1.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.OwnershipColourCoding;
      this.ultraCheckEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "OwnershipColourCoding", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.ultraCheckEditor1.Location = new System.Drawing.Point(22, 53);
      this.ultraCheckEditor1.Name = "ultraCheckEditor1";
      this.ultraCheckEditor1.Size = new System.Drawing.Size(349, 20);
      this.ultraCheckEditor1.TabIndex = 11;
      this.ultraCheckEditor1.Text = "Add Colour Coding to Parts/Components to show Ownership";
      // 
      // ultraCheckEditor2
      // 
      this.ultraCheckEditor2.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.auto_updatecheck;
      this.ultraCheckEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "auto_updatecheck", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.ultraCheckEditor2.Location = new System.Drawing.Point(22, 27);
      this.ultraCheckEditor2.Name = "ultraCheckEditor2";
      this.ultraCheckEditor2.Size = new System.Drawing.Size(264, 20);
      this.ultraCheckEditor2.TabIndex = 6;
      this.ultraCheckEditor2.Text = "Check for Updates to LifeCheck at Startup";
      // 
      // ultraCheckEditor3
      // 
      this.ultraCheckEditor3.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.UpperCasePartNumbers;
      this.ultraCheckEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "UpperCasePartNumbers", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.ultraCheckEditor3.Location = new System.Drawing.Point(22, 105);
      this.ultraCheckEditor3.Name = "ultraCheckEditor3";
      this.ultraCheckEditor3.Size = new System.Drawing.Size(225, 20);
      this.ultraCheckEditor3.TabIndex = 7;
      this.ultraCheckEditor3.Text = "Force Upper Case Part Numbers";
      // 
      // ultraCheckEditor4
      // 
      this.ultraCheckEditor4.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.DisplayNonLifedComponentDistance;
      this.ultraCheckEditor4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "DisplayNonLifedComponentDistance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.ultraCheckEditor4.Location = new System.Drawing.Point(22, 79);
      this.ultraCheckEditor4.Name = "ultraCheckEditor4";
      this.ultraCheckEditor4.Size = new System.Drawing.Size(271, 20);
      this.ultraCheckEditor4.TabIndex = 8;
      this.ultraCheckEditor4.Text = "Display Distance Run for Non-Lifed Components";
      // 
      // DepartmentSettingsPanel
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.bnReset);
      this.Controls.Add(this.bnSetPassword);
      this.Controls.Add(this.ultraLabel45);
      this.Controls.Add(this.ultraGroupBox14);
      this.Controls.Add(this.ultraGroupBox36);
      this.Controls.Add(this.cbAutoLogin);
      this.Controls.Add(this.ultraGroupBox8);
      this.Controls.Add(this.ultraGroupBox7);
      this.MinimumSize = new System.Drawing.Size(1000, 700);
      this.Name = "DepartmentSettingsPanel";
      this.Size = new System.Drawing.Size(1000, 740);
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox14)).EndInit();
      this.ultraGroupBox14.ResumeLayout(false);
      this.ultraGroupBox14.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbSwapToTeam)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbRemoveToTeam)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSingleuseDepartment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSingleuseLocation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbCreateComponentsPartsViewDefault)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPartsViewCreateDepartment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboPartsViewCreateLocation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSwapDepartment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboSwapLocation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboRemoveDepartment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboRemoveLocation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox36)).EndInit();
      this.ultraGroupBox36.ResumeLayout(false);
      this.ultraGroupBox36.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nupTemplateStartRow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).EndInit();
      this.ultraGroupBox8.ResumeLayout(false);
      this.ultraGroupBox8.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dteChassisBeforeDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteChassisSinceDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dteBaseDate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nupDistancePlaces)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).EndInit();
      this.ultraGroupBox7.ResumeLayout(false);
      this.ultraGroupBox7.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbWarnChassisExtras)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbHighlightRootLevelExtras)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbHighlightExtras)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUserWarnMoveOffChassis)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUserWarnAddMiles)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbConfirmPartMoving)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUserWarnOutOfLife)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbUserWarnAccidentDamaged)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAutoLogin)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Designer component container that Dispose releases when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox14;
    /// <summary>
    /// Checked in the designer, so the parts-view combos start disabled until a false saved value
    /// or the user unchecks it.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbCreateComponentsPartsViewDefault;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPartsViewCreateDepartment;
    private Infragistics.Win.Misc.UltraLabel ultraLabel47;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboPartsViewCreateLocation;
    private Infragistics.Win.Misc.UltraLabel ultraLabel48;
    private Infragistics.Win.Misc.UltraLabel ultraLabel74;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSwapDepartment;
    private Infragistics.Win.Misc.UltraLabel ultraLabel91;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSwapLocation;
    private Infragistics.Win.Misc.UltraLabel ultraLabel92;
    private Infragistics.Win.Misc.UltraLabel ultraLabel93;
    /// <summary>
    /// Shares one Departments list with the swap and parts-view department combos.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboRemoveDepartment;
    private Infragistics.Win.Misc.UltraLabel ultraLabel69;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboRemoveLocation;
    private Infragistics.Win.Misc.UltraLabel ultraLabel90;
    private Infragistics.Win.Misc.UltraLabel ultraLabel72;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox36;
    private System.Windows.Forms.TextBox tbExportTemplate;
    private Infragistics.Win.Misc.UltraLabel ultraLabel25;
    private Infragistics.Win.Misc.UltraButton bnBrowseExportTemplate;
    private System.Windows.Forms.TextBox tbExportsFolder;
    private Infragistics.Win.Misc.UltraLabel ultraLabel77;
    private Infragistics.Win.Misc.UltraButton bnExportLocation;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.ComboBox comboBox2;
    private System.Windows.Forms.Label label18;
    /// <summary>
    /// Bound to AutoLogon; its caption is rewritten by Initialise and by its CheckedChanged
    /// handler.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAutoLogin;
    private Infragistics.Win.Misc.UltraLabel ultraLabel45;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox8;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteBaseDate;
    private Infragistics.Win.Misc.UltraLabel ultraLabel27;
    private Infragistics.Win.Misc.UltraLabel ultraLabel26;
    private System.Windows.Forms.NumericUpDown nupDistancePlaces;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUserWarnMoveOffChassis;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUserWarnAddMiles;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbConfirmPartMoving;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUserWarnOutOfLife;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUserWarnAccidentDamaged;
    /// <summary>
    /// Shared by both folder browse buttons, and each one sets SelectedPath from its own text box
    /// before showing it.
    /// </summary>
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbHighlightExtras;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbHighlightRootLevelExtras;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbWarnChassisExtras;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private System.Windows.Forms.NumericUpDown nupTemplateStartRow;
    private Infragistics.Win.Misc.UltraButton bnSetPassword;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private System.Windows.Forms.TextBox tbPdfViewer;
    /// <summary>
    /// Disabled in the designer and holding a single fixed item; no code reads its value.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSingleuseDepartment;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor comboSingleuseLocation;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSwapToTeam;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRemoveToTeam;
    private Infragistics.Win.Misc.UltraButton bnReset;
    /// <summary>
    /// Bound to ChassisStartDate, unlike the before-date editor, which is stored as a string in
    /// code.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteChassisSinceDate;
    private Infragistics.Win.Misc.UltraLabel lblChassisStartDate;
    /// <summary>
    /// Unbound. Null means no upper date limit, stored as an empty ChassisBeforeDate string.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteChassisBeforeDate;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    /// <summary>
    /// Bound to ReportsFolder and also written in code by Initialise, the browse button and
    /// OnPanelClosing.
    /// </summary>
    private System.Windows.Forms.TextBox tbUserReports;
    private Infragistics.Win.Misc.UltraButton bnUserReportsBrowse;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private System.Windows.Forms.GroupBox groupBox1;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor3;
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor4;
  }
}
