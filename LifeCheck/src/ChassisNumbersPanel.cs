/*
 * Lists chassis records (Location objects flagged IsChassis) in a list box, shows the selected one
 * read-only in the General, Documents and Notes tabs, and adds, edits or deletes them through the
 * FormChassisDetails dialog. Initialise reloads the list from LocationList.GetChassis using the
 * Show Retired checkbox and relabels the headline and attribute captions from GlobalSettings; it
 * runs when the panel opens and whenever that checkbox changes. lbChassis_SelectedIndexChanged
 * fills every field from the Location and its ChassisDetails and sets _selectedChassis and
 * _selectedChassisDetails, which the restrict-to-team handler later writes through.
 */
namespace CALDARIO.LifeCheck
{
    public partial class ChassisNumbersPanel : LifeCheckMainPanel
    {
        /// <summary>
        /// Binding source for lbChassis, so a list box index is also an index into this list; the
        /// selection handler relies on that when it reads _chassisList[SelectedIndex].
        /// </summary>
        private readonly System.ComponentModel.BindingList<Location> _chassisList = new System.ComponentModel.BindingList<Location>();

        private Location _selectedChassis = null;
        private ChassisDetails _selectedChassisDetails = null;

        private int _itemSelected = -1;

        public ChassisNumbersPanel()
        {
            InitializeComponent();
        }

        public override void OnPanelClosing()
        {
        }

        public override void OnPanelOpening()
        {
            Initialise();
        }

        private void Initialise()
        {
            // Emptied before refilling so that toggling Show Retired replaces the entries instead
            // of appending duplicates.
            _chassisList.Clear();

            foreach (Location chassis in LocationList.GetChassis(showRetired: cbShowRetired.Checked))
            {
                _chassisList.Add(chassis);
            }

            lbChassis.DataSource = _chassisList;

            // Selecting index 0 raises SelectedIndexChanged, so the tabs show the first chassis;
            // with an empty list nothing is selected.
            if (_chassisList.Count > 0)
            {
                lbChassis.SelectedIndex = 0;
            }

            // The headline is built from the configurable container name, e.g. "Chassis" gives
            // "Chassis Numbers", replacing the designer text.
            string container = GlobalSettings.Instance.PrimaryContainerName;

            lblChassisNumbersMain.Text = container + " Numbers";

            var cfg = GlobalSettings.Instance.LifeCheckSettings;
            // Each caption falls back to its default when no setting exists; captions 5 and 6
            // label the boxes that the selection handler fills with team and chassis type names.
            lblAttribute1.Text = cfg.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute1, LifeCheckSettings.DefaultContainerAttribute1);
            lblAttribute2.Text = cfg.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute2, LifeCheckSettings.DefaultContainerAttribute2);
            lblAttribute3.Text = cfg.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute3, LifeCheckSettings.DefaultContainerAttribute3);
            lblAttribute4.Text = cfg.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute4, LifeCheckSettings.DefaultContainerAttribute4);

            lblAttribute5.Text = cfg.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute5, LifeCheckSettings.DefaultContainerAttribute5);
            lblAttribute6.Text = cfg.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute6, LifeCheckSettings.DefaultContainerAttribute6);
        }

        private void bnAddChassis_Click(object sender, System.EventArgs e)
        {
            _itemSelected = -1;
            // The new chassis is preset to the logged-in department; the dialog edits this same
            // object, and only on OK is it added to the bound list and persisted with Add.
            var chassis = new Location
            {
                DepartmentId = GlobalSettings.Instance.LoggedInDepartment.Id,
                IsChassis = true
            };

            var frm = new FormChassisDetails(chassis);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _chassisList.Add(chassis);
                chassis.Add();

                int index = _chassisList.IndexOf(chassis);
                _chassisList.ResetItem(index);
            }
        }

        private void bnEditChassis_Click(object sender, System.EventArgs e)
        {
            _itemSelected = lbChassis.SelectedIndex;
            if (_itemSelected == -1)
            {
                return;
            }

            var chassis = (Location)lbChassis.SelectedItem;
            // Captured before the dialog because the dialog changes this object in place, and
            // ChassisDetails are found by name, so the old name is needed to locate them.
            string oldChassisName = chassis.Name;

            var frm = new FormChassisDetails(chassis);
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Update and the renaming of the matching details record run only when the name
                // differs.
                if (oldChassisName != chassis.Name)
                {
                    chassis.Update();

                    var chassisDetails = ChassisDetails.FindForChassis(oldChassisName);
                    if (chassisDetails != null)
                    {
                        chassisDetails.Name = chassis.Name;
                        chassisDetails.Update();
                    }

                    // Calls the selection handler directly so the General tab shows the new name.
                    lbChassis_SelectedIndexChanged(this, null);
                }

                int index = _chassisList.IndexOf(chassis);
                // A chassis retired in the dialog leaves the list while retired ones are hidden;
                // otherwise its row is refreshed.
                if (chassis.IsRetired && !cbShowRetired.Checked)
                {
                    _chassisList.RemoveAt(index);
                }
                else
                {
                    _chassisList.ResetItem(index);
                }
                _chassisList.ResetBindings();
            }
        }

        private void bnDeleteChassis_Click(object sender, System.EventArgs e)
        {
            if (lbChassis.SelectedIndex == -1)
            {
                return;
            }

            var chassis = (Location)lbChassis.SelectedItem;

            // Locations that are not chassis are left alone.
            if (!chassis.IsChassis)
            {
                return;
            }

            int componentCount = chassis.ComponentCount();
            // With components present the user must answer Yes (No is the default button); then
            // every component returned for this chassis is deleted one by one before the chassis
            // itself.
            if (componentCount > 0)
            {
                var result = System.Windows.Forms.MessageBox.Show("This chassis still has " + componentCount + " components on it and cannot be deleted without first deleting these components.  Click 'Yes' to delete ALL COMPONENTS ON THE CHASSIS and the Chassis itself or 'N' to abort.", "Chassis not Empty",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                var components = ComponentList.GetAll(null, -1, chassis);
                foreach (var component in components)
                {
                    component.Delete();
                }
            }
            else
            {
                // Only Yes continues; No, Cancel or closing the box aborts.
                var result = System.Windows.Forms.MessageBox.Show("Please confirm that you want to delete this item - ALL associated data such as History will be lost!\n\nAre you sure that you want to do this?",
                    Properties.Resources.ConfirmDelete, System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                    System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (result != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }

            // Removing from the bound list changes the selection and refreshes the tabs; the name
            // is still read from the object afterwards to delete its details record.
            _chassisList.Remove(chassis);
            chassis.Delete();

            ChassisDetails.DeleteForChassis(chassis.Name);
        }

        private void lbChassis_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            var selected = (lbChassis.SelectedIndex != -1);

            bnDeleteChassis.Enabled = bnEditChassis.Enabled = selected;
            if (selected)
            {
                utcChassisDetails.Enabled = true;
                _selectedChassis = _chassisList[lbChassis.SelectedIndex];
                _selectedChassisDetails = _selectedChassis.ChassisDetails;

                tbChassisName.Text = _selectedChassis.Name;
                tbAttribute1.Text = _selectedChassisDetails.Attribute1;
                tbAttribute2.Text = _selectedChassisDetails.Attribute2;
                tbAttribute3.Text = _selectedChassisDetails.Attribute3;
                tbAttribute4.Text = _selectedChassisDetails.Attribute4;
                // Zero ids leave team and type empty and show "-" for the driver; if a lookup
                // yields null, ?. passes null and the TextBox shows empty text.
                tbAttribute5.Text = (_selectedChassisDetails.TeamId == 0) ? "" : _selectedChassisDetails.GetTeam?.Name;
                tbAttribute6.Text = (_selectedChassisDetails.ChassisTypeId == 0) ? "" : _selectedChassisDetails.GetChassisType?.Name;

                dteSupplyDate.DateTime = _selectedChassisDetails.SupplyDate.Date;

                cbRetired.Checked = _selectedChassis.IsRetired;

                // The checkbox is enabled only when a team is assigned; setting Checked here
                // raises cbRestrictToTeam_CheckedChanged, whose comparison with the stored value
                // stops a needless write.
                cbRestrictToTeam.Enabled = (_selectedChassisDetails.TeamId != 0);
                cbRestrictToTeam.Checked = _selectedChassisDetails.RestrictToTeamComponents;

                cbIncludeInUiil.Checked = _selectedChassis.IncludeInUiil;
                cbNoSessions.Checked = _selectedChassis.NoSessions;
                tbDriver.Text = (_selectedChassisDetails.DriverId == 0) ? "-" : _selectedChassisDetails.GetDriver?.Name;

                documentsControl1.LoadDocuments(Document.OWNER.CHASSIS, _selectedChassis.Id, recordChanges: true);
                notesControl1.LoadNotes(Note.OWNER.CHASSIS, _selectedChassis.Id, true);
            }
            else
            {
                // Only attributes 1 to 4, the date and the retired flag are reset; the other boxes
                // keep their last text while the disabled tab control blocks them.
                utcChassisDetails.Enabled = false;

                tbAttribute3.Text = tbAttribute4.Text = tbAttribute2.Text = tbAttribute1.Text = "";
                dteSupplyDate.DateTime = System.DateTime.Now.Date;
                cbRetired.Checked = false;
            }
        }

        private void cbShowRetired_CheckedChanged(object sender, System.EventArgs e)
        {
            // The checkbox is data-bound to the ShowRetiredChassis setting with OnPropertyChanged,
            // so the setting follows the click and Initialise reloads the list under the new
            // filter.
            Initialise();
        }

        private void cbRestrictToTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            // Writes only on a real change, so the assignment made while loading a selection does
            // not call Update.
            if (_selectedChassisDetails.RestrictToTeamComponents != cbRestrictToTeam.Checked)
            {
                _selectedChassisDetails.RestrictToTeamComponents = cbRestrictToTeam.Checked;
                _selectedChassisDetails.Update();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, if one was created, before the base
            // control.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
