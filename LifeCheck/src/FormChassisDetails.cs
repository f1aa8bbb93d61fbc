/*
 * Shows and edits one chassis, which is a Location together with its ChassisDetails record, in a
 * modal dialog. The constructor only stores the Location. The Load handler reads or creates the
 * details, binds each combo to a list with a placeholder entry at index 0, fills the editors, and
 * attaches the retire handler last. bnOK_Click checks that the name is unique, saves the Location
 * fields for an existing chassis, copies the editors into ChassisDetails and saves it, and only
 * then may reassign the team of the fitted components. The check-box and team handlers keep the
 * odometer group, the reading and the team restriction in step with the user's choices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Dialog for one chassis. It edits the Location record (name, retirement, session and report
    /// flags, team) and its ChassisDetails record. Documents and notes are loaded by the chassis
    /// Id.
    /// </summary>
    public class FormChassisDetails : ShadedForm
    {
        /// <summary>
        /// The Location being edited, passed in by the constructor. Its Id decides two things:
        /// whether Load starts from empty details, and whether bnOK_Click writes the Location's
        /// flags and team.
        /// </summary>
        private Location _chassis;
        /// <summary>
        /// Null until the Load handler assigns it. comboTeam_SelectedIndexChanged reads its TeamId,
        /// and binding the team combo fires that handler, so this field must be assigned before the
        /// combo is bound.
        /// </summary>
        private ChassisDetails _chassisDetails;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbAttribute1;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblName;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        private Infragistics.Win.Misc.UltraButton bnOK;
        private System.Windows.Forms.TextBox tbAttribute2;
        private System.Windows.Forms.TextBox tbAttribute3;
        private System.Windows.Forms.TextBox tbAttribute4;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteSupplyDate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRetired;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseOdometer;
        private System.Windows.Forms.NumericUpDown nupOdometerReading;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.Misc.UltraGroupBox gbUseOdometerReadings;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private DocumentsControl documentsControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private NotesControl notesControl1;
        private System.Windows.Forms.Label lblDuration2;
        private System.Windows.Forms.Label lblDuration1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown nupDuration2Mins;
        private System.Windows.Forms.NumericUpDown nupDuration2Hours;
        private System.Windows.Forms.NumericUpDown nupDuration1Mins;
        private System.Windows.Forms.NumericUpDown nupDuration1Hours;
        private System.Windows.Forms.Label lblAttribute1;
        private System.Windows.Forms.Label lblAttribute5;
        private System.Windows.Forms.Label lblAttribute3;
        private System.Windows.Forms.Label lblAttribute4;
        private System.Windows.Forms.Label lblAttribute2;
        private System.Windows.Forms.ComboBox comboTeam;
        private System.Windows.Forms.ComboBox comboChassisType;
        private System.Windows.Forms.Label lblAttribute6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRestrictToTeam;
        private System.Windows.Forms.ComboBox comboDrivers;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbNoSessions;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIncludeInUiil;
        private System.Windows.Forms.ComboBox comboDefaultTemplate;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// No controls are filled here. Everything that depends on the chassis waits for the Load
        /// handler, which runs after InitializeComponent.
        /// </summary>
        public FormChassisDetails(Location chassis)
        {
            _chassis = chassis;
            InitializeComponent();
        }

        /// <summary>
        /// Fills the controls from the settings and the chassis. Attribute labels come from
        /// settings, with defaults when a setting is unset.
        /// </summary>
        private void FormChassisDetails_Load(object sender, EventArgs e)
        {
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;

            // Id 0 marks a chassis not yet saved, so it starts with empty details.
            _chassisDetails = _chassis.Id == 0 ? new ChassisDetails() : _chassis.ChassisDetails;

            lblAttribute1.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute1, LifeCheckSettings.DefaultContainerAttribute1);
            lblAttribute2.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute2, LifeCheckSettings.DefaultContainerAttribute2);
            lblAttribute3.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute3, LifeCheckSettings.DefaultContainerAttribute3);
            lblAttribute4.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute4, LifeCheckSettings.DefaultContainerAttribute4);
            // Labels 5 and 6 are the headings above the team and chassis-type combos. There are no
            // text boxes for attributes 5 and 6, so these two settings only rename those headings.
            lblAttribute5.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute5, LifeCheckSettings.DefaultContainerAttribute5);
            lblAttribute6.Text = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute6, LifeCheckSettings.DefaultContainerAttribute6);

            tbName.Text = _chassisDetails.Name;
            tbAttribute1.Text = _chassisDetails.Attribute1;
            tbAttribute2.Text = _chassisDetails.Attribute2;
            tbAttribute3.Text = _chassisDetails.Attribute3;
            tbAttribute4.Text = _chassisDetails.Attribute4;

            Teams teams = Teams.GetAll();
            // Setting DataSource fires comboTeam_SelectedIndexChanged, which both reads
            // _chassisDetails and may clear cbRestrictToTeam. That is why the details are assigned
            // first.
            teams.Insert(0, new Team(Constants.None));
            comboTeam.DataSource = teams;
            comboTeam.DisplayMember = "Name";
            comboTeam.ValueMember = "Id";

            if (_chassisDetails.TeamId == 0)
            {
                comboTeam.SelectedIndex = 0;
            }
            else
            {
                Team team = _chassisDetails.GetTeam;
                // The team is matched by its display name. If no match is found, the selection
                // falls back to the None entry at index 0.
                int index = comboTeam.FindStringExact(team.Name);
                comboTeam.SelectedIndex = index == -1 ? 0 : index;
            }

            // This runs after the team is selected, so the stored flag replaces the false that the
            // handler sets for None. bnOK_Click still saves it as false while no team is set.
            cbRestrictToTeam.Checked = _chassisDetails.RestrictToTeamComponents;

            // NoSessions and IncludeInUiil are read from the Location rather than the details
            // record, the same place bnOK_Click writes them back.
            cbNoSessions.Checked = _chassis.NoSessions;

            cbIncludeInUiil.Checked = _chassis.IncludeInUiil;

            DriverList driverList = DriverList.GetAll(false);
            // The "<All>" entry at index 0 is saved as DriverId 0.
            driverList.Insert(0, new Driver("<All>"));
            comboDrivers.DisplayMember = "Name";
            comboDrivers.ValueMember = "Id";
            comboDrivers.DataSource = driverList;
            // A DriverId that matches no driver in the list selects <All>. A driver that is found
            // is then located in the combo by its name.
            Driver driver = driverList.Find(_chassisDetails.DriverId);
            if (driver == null)
            {
                comboDrivers.SelectedIndex = 0;
            }
            else
            {
                // FindStringExact returns the first match, so when two drivers share a name, the
                // one earlier in the list is selected.
                int index = comboDrivers.FindStringExact(driver.Name);
                comboDrivers.SelectedIndex = index == -1 ? 0 : index;
            }

            BuildTemplates templates = BuildTemplates.GetAll(BuildTemplate.TemplateType.Generic, false);
            // This placeholder at index 0 stands for "no template". A stored Id of 0, or one no
            // longer in the list, selects it. On save, its Id is what line 239 stores.
            templates.Insert(0, new BuildTemplate("", Constants.None, BuildTemplate.TemplateType.Generic));
            comboDefaultTemplate.DisplayMember = "Name";
            comboDefaultTemplate.ValueMember = "Id";
            comboDefaultTemplate.DataSource = templates;
            if (_chassisDetails.DefaultTemplateId == 0 || templates.Find(_chassisDetails.DefaultTemplateId) == null)
                comboDefaultTemplate.SelectedIndex = 0;
            else
            {
                // The template, unlike the team, driver and chassis type, is located by Id, so
                // duplicate template names cannot pick the wrong entry. The list is the
                // DataSource, so its index is also the combo index.
                int index = templates.FindIndex(t => t.Id == _chassisDetails.DefaultTemplateId);
                comboDefaultTemplate.SelectedIndex = (index < 0 ? 0 : index);
            }



            ChassisTypes chassisTypes = ChassisTypes.GetAll();
            chassisTypes.Insert(0, new ChassisType(Constants.None));
            comboChassisType.DataSource = chassisTypes;
            comboChassisType.DisplayMember = "Name";
            comboChassisType.ValueMember = "Id";

            if (_chassisDetails.ChassisTypeId == 0)
            {
                comboChassisType.SelectedIndex = 0;
            }
            else
            {
                ChassisType chassisType = _chassisDetails.GetChassisType;
                // As with the team, the chassis type is matched by name and the first duplicate
                // wins. A name that is not found selects None.
                int index = comboChassisType.FindStringExact(chassisType.Name);
                comboChassisType.SelectedIndex = index == -1 ? 0 : index;
            }

            // Only the date part is shown; any stored time of day is dropped.
            dteSupplyDate.DateTime = _chassisDetails.SupplyDate.Date;

            cbRetired.Checked = _chassis.IsRetired;
            // The handler is attached only after the initial Checked value is set. Otherwise,
            // opening a chassis that is already retired would fire the retire confirmation and
            // call Retire again.
            cbRetired.CheckedChanged += new EventHandler(this.cbRetired_CheckedChanged);

            // An odometer reading of 0 means odometer tracking is off. Setting Checked here fires
            // cbUseOdometer_CheckedChanged, which enables the group and sets the reading to 1. The
            // block below must run after it so the stored reading replaces that 1.
            cbUseOdometer.Checked = _chassisDetails.OdometerReading != 0;

            if (cbUseOdometer.Checked)
            {
                // The reading goes in through Text rather than Value. The duration labels are
                // renamed only on this path and otherwise keep their designer text.
                nupOdometerReading.Text = _chassisDetails.OdometerReading.ToString();
                lblDuration1.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time") + " TOTAL";
                lblDuration2.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2") + " TOTAL";
                // Durations are stored as total minutes and split for display. For example, 135
                // becomes 2 hours and 15 minutes. The minutes boxes allow at most 59, and % 60
                // always fits that range.
                nupDuration1Hours.Value = _chassisDetails.Duration1Run / 60;
                nupDuration1Mins.Value = _chassisDetails.Duration1Run % 60;
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
                // The stored totals must therefore be non-negative and at most 59999999 minutes,
                // which is 999999 hours and 59 minutes.
                nupDuration2Hours.Value = _chassisDetails.Duration2Run / 60;
                nupDuration2Mins.Value = _chassisDetails.Duration2Run % 60;
            }

            // Both texts are built from PrimaryContainerName and replace the designer captions.
            this.Text = GlobalSettings.Instance.PrimaryContainerName + " Details";
            lblName.Text = GlobalSettings.Instance.PrimaryContainerName + " Name :";
            // Documents and notes are keyed by the Location Id, so an unsaved chassis loads them
            // for owner Id 0.
            this.documentsControl1.LoadDocuments(Document.OWNER.CHASSIS, _chassis.Id, true);
            this.notesControl1.LoadNotes(Note.OWNER.CHASSIS, _chassis.Id, true);
        }

        /// <summary>
        /// Validates the name, then writes the Location and the ChassisDetails. If the team changed
        /// and the user agreed, it then propagates the team to the fitted components.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            // Uniqueness is only checked when the name has changed, so keeping the current name
            // never matches this chassis against itself.
            if (_chassis.Name != tbName.Text)
            {
                if (LocationList.GetChassis().FindByName(tbName.Text, 0) != null)
                {
                    MessageBox.Show("The name specified for this Chassis matches that of an existing Chassis.  Chassis names must be unique", "Invalid Chassis Name");
                    // No DialogResult is set on bnOK in the designer. Setting None here and
                    // returning keeps the dialog open, and nothing has been saved yet.
                    this.DialogResult = DialogResult.None;
                    return;
                }
                else
                {
                    // This only changes the Location in memory. Update below writes it only when
                    // the Id is not 0.
                    _chassis.Name = tbName.Text;
                }
            }

            if (_chassis.IsRetired != cbRetired.Checked) _chassis.Retire(_chassis.IsRetired);

            // Flags and team on the Location are written only for an existing chassis (Id other
            // than 0). A new chassis gets only its details saved here.
            if (_chassis.Id != 0)
            {
                _chassis.IncludeInUiil = cbIncludeInUiil.Checked;
                _chassis.NoSessions = cbNoSessions.Checked;
                // Index 0 is the None placeholder inserted at load, so it maps to team Id 0.
                _chassis.TeamId = comboTeam.SelectedIndex == 0 ? 0 : ((Team)comboTeam.SelectedItem).Id;
                _chassis.Update();
            }

            // The name is also copied into the details record, so both records carry the edited
            // name.
            _chassisDetails.Name = tbName.Text;
            _chassisDetails.Attribute1 = tbAttribute1.Text;
            _chassisDetails.Attribute2 = tbAttribute2.Text;
            _chassisDetails.Attribute3 = tbAttribute3.Text;
            _chassisDetails.Attribute4 = tbAttribute4.Text;

            // The component-team prompt appears only when the selected team differs from the
            // stored TeamId. Choosing the same team again asks nothing.
            bool setTeam = false;
            // A null team means the None entry is selected. That case can only trigger the
            // un-assign prompt.
            Team team = comboTeam.SelectedIndex == 0 ? null : (Team)comboTeam.SelectedItem;
            if (team == null && _chassisDetails.TeamId != 0)
            {
                _chassisDetails.TeamId = 0;
                setTeam = MessageBox.Show("Would you like to update ALL components on this chassis to also be un-assigned from any team?", "Un-Assign Components", MessageBoxButtons.YesNo) == DialogResult.Yes;
            }
            else if (team != null && team.Id != _chassisDetails.TeamId)
            {
                _chassisDetails.TeamId = team.Id;
                setTeam = MessageBox.Show("Would you like to update ALL components on this chassis to also be assigned to the team '" + team.Name + "'?", "Assign Components", MessageBoxButtons.YesNo) == DialogResult.Yes;
            }

            // Index 0 is the None placeholder and maps to type Id 0, the same value Load treats as
            // no type.
            _chassisDetails.ChassisTypeId = comboChassisType.SelectedIndex == 0 ? 0 : ((ChassisType)comboChassisType.SelectedItem).Id;

            _chassisDetails.SupplyDate = dteSupplyDate.DateTime;
            // A checked box with a reading of 0 also saves 0. On the next Load that reads as
            // odometer off, and the box opens unchecked.
            _chassisDetails.OdometerReading = cbUseOdometer.Checked ? (int)nupOdometerReading.Value : 0;
            // This reverses the split, so 2 hours and 15 minutes saves as 135. Both durations are
            // saved even when the odometer is unchecked. In that case they hold whatever the boxes
            // contain, which is 0 unless they were set at load.
            _chassisDetails.Duration1Run = (int)(nupDuration1Hours.Value * 60 + nupDuration1Mins.Value);
            _chassisDetails.Duration2Run = (int)(nupDuration2Hours.Value * 60 + nupDuration2Mins.Value);
            // Team restriction is only kept when a team is set. This matches
            // comboTeam_SelectedIndexChanged, which clears and disables the box for None.
            _chassisDetails.RestrictToTeamComponents = _chassisDetails.TeamId == 0 ? false : cbRestrictToTeam.Checked;
            _chassisDetails.DriverId = comboDrivers.SelectedIndex == 0 ? 0 : ((Driver)comboDrivers.SelectedItem).Id;
            _chassisDetails.DefaultTemplateId = (comboDefaultTemplate.SelectedItem as BuildTemplate).Id;

            // The details are saved after the Location update, and before SetTeam runs below.
            _chassisDetails.Update();

            // Components are reassigned only after the details, including the new TeamId, have
            // been saved.
            if (setTeam) _chassis.SetTeam(team);
            // Setting OK closes the modal dialog. It is reached only after every save has been
            // called.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// This handler is attached in the Load handler rather than the designer, so it reacts only
        /// to user changes. Checking the box asks for confirmation, but unchecking calls
        /// Retire(false) with no prompt.
        /// </summary>
        private void cbRetired_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRetired.Checked)
            {
                // If the user answers No, the box stays checked but Retire is not called.
                if (MessageBox.Show("Please confirm you want to retire this " + GlobalSettings.Instance.PrimaryContainerName + " and all components on it...", "Confirm Retire", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _chassis.Retire(true);
                }
            }
            else
            {
                _chassis.Retire(false);
            }
        }

        /// <summary>
        /// The designer wires this handler, so it also fires when Load sets Checked. Each toggle
        /// resets the reading, to 1 when checked or 0 when unchecked, so turning the box off and on
        /// again drops a reading the user has typed.
        /// </summary>
        private void cbUseOdometer_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUseOdometer.Checked)
            {
                gbUseOdometerReadings.Enabled = true;
                nupOdometerReading.Value = 1;
            }
            else
            {
                gbUseOdometerReadings.Enabled = false;
                nupOdometerReading.Value = 0;
            }
        }

        /// <summary>
        /// The designer wires this handler, so it fires when Load binds the data and selects the
        /// stored team, as well as on every user change.
        /// </summary>
        private void comboTeam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check uses <= 0 rather than == 0 because SelectedIndex can be -1 while the data
            // source is being bound.
            if (comboTeam.SelectedIndex <= 0)
            {
                cbRestrictToTeam.Checked = false;
                cbRestrictToTeam.Enabled = false;
            }
            else
            {
                // The warning compares against the stored TeamId. It shows only when restriction
                // is already on and the user moves to a different team.
                if (cbRestrictToTeam.Checked && ((Team)comboTeam.SelectedItem).Id != _chassisDetails.TeamId)
                {
                    MessageBox.Show("The current " + GlobalSettings.Instance.PrimaryContainerName + " build already may contain components from other teams!", "Team Change");
                }

                // Only Enabled changes here. The box keeps its current checked state when another
                // team is picked.
                cbRestrictToTeam.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on an explicit
            // Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the OK, odometer and team handlers. The odometer group and
        /// cbRestrictToTeam start disabled, and only their handlers enable them. The documents and
        /// notes controls are created with AllowEditing false.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChassisDetails));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.comboDrivers = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRestrictToTeam = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbUseOdometer = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.comboChassisType = new System.Windows.Forms.ComboBox();
            this.lblAttribute6 = new System.Windows.Forms.Label();
            this.comboTeam = new System.Windows.Forms.ComboBox();
            this.lblAttribute5 = new System.Windows.Forms.Label();
            this.lblAttribute3 = new System.Windows.Forms.Label();
            this.lblAttribute4 = new System.Windows.Forms.Label();
            this.lblAttribute2 = new System.Windows.Forms.Label();
            this.lblAttribute1 = new System.Windows.Forms.Label();
            this.tbAttribute1 = new System.Windows.Forms.TextBox();
            this.tbAttribute2 = new System.Windows.Forms.TextBox();
            this.tbAttribute4 = new System.Windows.Forms.TextBox();
            this.tbAttribute3 = new System.Windows.Forms.TextBox();
            this.gbUseOdometerReadings = new Infragistics.Win.Misc.UltraGroupBox();
            this.nupDuration2Mins = new System.Windows.Forms.NumericUpDown();
            this.nupDuration2Hours = new System.Windows.Forms.NumericUpDown();
            this.nupDuration1Mins = new System.Windows.Forms.NumericUpDown();
            this.nupDuration1Hours = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblDuration2 = new System.Windows.Forms.Label();
            this.lblDuration1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nupOdometerReading = new System.Windows.Forms.NumericUpDown();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.documentsControl1 = new DocumentsControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.notesControl1 = new NotesControl();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.dteSupplyDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cbRetired = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.cbNoSessions = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbIncludeInUiil = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.comboDefaultTemplate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRestrictToTeam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOdometer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUseOdometerReadings)).BeginInit();
            this.gbUseOdometerReadings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDuration2Mins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDuration2Hours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDuration1Mins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDuration1Hours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupOdometerReading)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteSupplyDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRetired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbNoSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIncludeInUiil)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.comboDrivers);
            this.ultraTabPageControl1.Controls.Add(this.label1);
            this.ultraTabPageControl1.Controls.Add(this.cbRestrictToTeam);
            this.ultraTabPageControl1.Controls.Add(this.cbUseOdometer);
            this.ultraTabPageControl1.Controls.Add(this.comboChassisType);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute6);
            this.ultraTabPageControl1.Controls.Add(this.comboTeam);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute5);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute3);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute4);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute2);
            this.ultraTabPageControl1.Controls.Add(this.lblAttribute1);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute1);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute2);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute4);
            this.ultraTabPageControl1.Controls.Add(this.tbAttribute3);
            this.ultraTabPageControl1.Controls.Add(this.gbUseOdometerReadings);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(574, 378);
            // 
            // comboDrivers
            // 
            this.comboDrivers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDrivers.FormattingEnabled = true;
            this.comboDrivers.Location = new System.Drawing.Point(20, 179);
            this.comboDrivers.Name = "comboDrivers";
            this.comboDrivers.Size = new System.Drawing.Size(209, 21);
            this.comboDrivers.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(17, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Default Driver";
            // 
            // cbRestrictToTeam
            // 
            this.cbRestrictToTeam.AutoSize = true;
            this.cbRestrictToTeam.BackColor = System.Drawing.Color.Transparent;
            this.cbRestrictToTeam.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbRestrictToTeam.Enabled = false;
            this.cbRestrictToTeam.Location = new System.Drawing.Point(20, 215);
            this.cbRestrictToTeam.Name = "cbRestrictToTeam";
            this.cbRestrictToTeam.Size = new System.Drawing.Size(449, 17);
            this.cbRestrictToTeam.TabIndex = 22;
            this.cbRestrictToTeam.Text = "Restrict Components to those owned by the Team or those not assigned to any Team";
            // 
            // cbUseOdometer
            // 
            this.cbUseOdometer.BackColor = System.Drawing.Color.Transparent;
            this.cbUseOdometer.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbUseOdometer.Location = new System.Drawing.Point(20, 238);
            this.cbUseOdometer.Name = "cbUseOdometer";
            this.cbUseOdometer.Size = new System.Drawing.Size(177, 20);
            this.cbUseOdometer.TabIndex = 12;
            this.cbUseOdometer.Text = "Use Odometer Readings";
            this.cbUseOdometer.CheckedChanged += new System.EventHandler(this.cbUseOdometer_CheckedChanged);
            // 
            // comboChassisType
            // 
            this.comboChassisType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChassisType.FormattingEnabled = true;
            this.comboChassisType.Location = new System.Drawing.Point(279, 127);
            this.comboChassisType.Name = "comboChassisType";
            this.comboChassisType.Size = new System.Drawing.Size(209, 21);
            this.comboChassisType.TabIndex = 21;
            // 
            // lblAttribute6
            // 
            this.lblAttribute6.AutoSize = true;
            this.lblAttribute6.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute6.Location = new System.Drawing.Point(276, 110);
            this.lblAttribute6.Name = "lblAttribute6";
            this.lblAttribute6.Size = new System.Drawing.Size(70, 13);
            this.lblAttribute6.TabIndex = 20;
            this.lblAttribute6.Text = "Chassis Type";
            // 
            // comboTeam
            // 
            this.comboTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTeam.FormattingEnabled = true;
            this.comboTeam.Location = new System.Drawing.Point(20, 127);
            this.comboTeam.Name = "comboTeam";
            this.comboTeam.Size = new System.Drawing.Size(209, 21);
            this.comboTeam.TabIndex = 19;
            this.comboTeam.SelectedIndexChanged += new System.EventHandler(this.comboTeam_SelectedIndexChanged);
            // 
            // lblAttribute5
            // 
            this.lblAttribute5.AutoSize = true;
            this.lblAttribute5.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute5.Location = new System.Drawing.Point(17, 110);
            this.lblAttribute5.Name = "lblAttribute5";
            this.lblAttribute5.Size = new System.Drawing.Size(34, 13);
            this.lblAttribute5.TabIndex = 18;
            this.lblAttribute5.Text = "Team";
            // 
            // lblAttribute3
            // 
            this.lblAttribute3.AutoSize = true;
            this.lblAttribute3.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute3.Location = new System.Drawing.Point(17, 62);
            this.lblAttribute3.Name = "lblAttribute3";
            this.lblAttribute3.Size = new System.Drawing.Size(55, 13);
            this.lblAttribute3.TabIndex = 16;
            this.lblAttribute3.Text = "Attribute 3";
            // 
            // lblAttribute4
            // 
            this.lblAttribute4.AutoSize = true;
            this.lblAttribute4.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute4.Location = new System.Drawing.Point(276, 62);
            this.lblAttribute4.Name = "lblAttribute4";
            this.lblAttribute4.Size = new System.Drawing.Size(55, 13);
            this.lblAttribute4.TabIndex = 17;
            this.lblAttribute4.Text = "Attribute 4";
            // 
            // lblAttribute2
            // 
            this.lblAttribute2.AutoSize = true;
            this.lblAttribute2.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute2.Location = new System.Drawing.Point(276, 18);
            this.lblAttribute2.Name = "lblAttribute2";
            this.lblAttribute2.Size = new System.Drawing.Size(55, 13);
            this.lblAttribute2.TabIndex = 15;
            this.lblAttribute2.Text = "Attribute 2";
            // 
            // lblAttribute1
            // 
            this.lblAttribute1.AutoSize = true;
            this.lblAttribute1.BackColor = System.Drawing.Color.Transparent;
            this.lblAttribute1.Location = new System.Drawing.Point(17, 18);
            this.lblAttribute1.Name = "lblAttribute1";
            this.lblAttribute1.Size = new System.Drawing.Size(55, 13);
            this.lblAttribute1.TabIndex = 14;
            this.lblAttribute1.Text = "Attribute 1";
            // 
            // tbAttribute1
            // 
            this.tbAttribute1.Location = new System.Drawing.Point(20, 34);
            this.tbAttribute1.Name = "tbAttribute1";
            this.tbAttribute1.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute1.TabIndex = 5;
            // 
            // tbAttribute2
            // 
            this.tbAttribute2.Location = new System.Drawing.Point(279, 34);
            this.tbAttribute2.Name = "tbAttribute2";
            this.tbAttribute2.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute2.TabIndex = 7;
            // 
            // tbAttribute4
            // 
            this.tbAttribute4.Location = new System.Drawing.Point(20, 78);
            this.tbAttribute4.Name = "tbAttribute4";
            this.tbAttribute4.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute4.TabIndex = 9;
            // 
            // tbAttribute3
            // 
            this.tbAttribute3.Location = new System.Drawing.Point(279, 78);
            this.tbAttribute3.Name = "tbAttribute3";
            this.tbAttribute3.Size = new System.Drawing.Size(209, 20);
            this.tbAttribute3.TabIndex = 11;
            // 
            // gbUseOdometerReadings
            // 
            this.gbUseOdometerReadings.Controls.Add(this.nupDuration2Mins);
            this.gbUseOdometerReadings.Controls.Add(this.nupDuration2Hours);
            this.gbUseOdometerReadings.Controls.Add(this.nupDuration1Mins);
            this.gbUseOdometerReadings.Controls.Add(this.nupDuration1Hours);
            this.gbUseOdometerReadings.Controls.Add(this.label24);
            this.gbUseOdometerReadings.Controls.Add(this.label25);
            this.gbUseOdometerReadings.Controls.Add(this.label21);
            this.gbUseOdometerReadings.Controls.Add(this.label20);
            this.gbUseOdometerReadings.Controls.Add(this.lblDuration2);
            this.gbUseOdometerReadings.Controls.Add(this.lblDuration1);
            this.gbUseOdometerReadings.Controls.Add(this.label6);
            this.gbUseOdometerReadings.Controls.Add(this.nupOdometerReading);
            this.gbUseOdometerReadings.Enabled = false;
            this.gbUseOdometerReadings.Location = new System.Drawing.Point(20, 264);
            this.gbUseOdometerReadings.Name = "gbUseOdometerReadings";
            this.gbUseOdometerReadings.Size = new System.Drawing.Size(468, 104);
            this.gbUseOdometerReadings.TabIndex = 13;
            // 
            // nupDuration2Mins
            // 
            this.nupDuration2Mins.Location = new System.Drawing.Point(354, 79);
            this.nupDuration2Mins.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nupDuration2Mins.Name = "nupDuration2Mins";
            this.nupDuration2Mins.Size = new System.Drawing.Size(35, 20);
            this.nupDuration2Mins.TabIndex = 43;
            // 
            // nupDuration2Hours
            // 
            this.nupDuration2Hours.Location = new System.Drawing.Point(248, 79);
            this.nupDuration2Hours.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nupDuration2Hours.Name = "nupDuration2Hours";
            this.nupDuration2Hours.Size = new System.Drawing.Size(55, 20);
            this.nupDuration2Hours.TabIndex = 42;
            // 
            // nupDuration1Mins
            // 
            this.nupDuration1Mins.Location = new System.Drawing.Point(130, 79);
            this.nupDuration1Mins.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.nupDuration1Mins.Name = "nupDuration1Mins";
            this.nupDuration1Mins.Size = new System.Drawing.Size(35, 20);
            this.nupDuration1Mins.TabIndex = 41;
            // 
            // nupDuration1Hours
            // 
            this.nupDuration1Hours.Location = new System.Drawing.Point(11, 79);
            this.nupDuration1Hours.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nupDuration1Hours.Name = "nupDuration1Hours";
            this.nupDuration1Hours.Size = new System.Drawing.Size(55, 20);
            this.nupDuration1Hours.TabIndex = 40;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(395, 81);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(29, 13);
            this.label24.TabIndex = 39;
            this.label24.Text = "Mins";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(309, 81);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(35, 13);
            this.label25.TabIndex = 37;
            this.label25.Text = "Hours";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Location = new System.Drawing.Point(171, 81);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 13);
            this.label21.TabIndex = 34;
            this.label21.Text = "Mins";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Location = new System.Drawing.Point(72, 81);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(35, 13);
            this.label20.TabIndex = 32;
            this.label20.Text = "Hours";
            // 
            // lblDuration2
            // 
            this.lblDuration2.AutoSize = true;
            this.lblDuration2.BackColor = System.Drawing.Color.Transparent;
            this.lblDuration2.Location = new System.Drawing.Point(245, 57);
            this.lblDuration2.Name = "lblDuration2";
            this.lblDuration2.Size = new System.Drawing.Size(62, 13);
            this.lblDuration2.TabIndex = 29;
            this.lblDuration2.Text = "Duration 2 :";
            // 
            // lblDuration1
            // 
            this.lblDuration1.AutoSize = true;
            this.lblDuration1.BackColor = System.Drawing.Color.Transparent;
            this.lblDuration1.Location = new System.Drawing.Point(8, 57);
            this.lblDuration1.Name = "lblDuration1";
            this.lblDuration1.Size = new System.Drawing.Size(62, 13);
            this.lblDuration1.TabIndex = 27;
            this.lblDuration1.Text = "Duration 1 :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(8, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Current Reading";
            // 
            // nupOdometerReading
            // 
            this.nupOdometerReading.Location = new System.Drawing.Point(11, 27);
            this.nupOdometerReading.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.nupOdometerReading.Name = "nupOdometerReading";
            this.nupOdometerReading.Size = new System.Drawing.Size(88, 20);
            this.nupOdometerReading.TabIndex = 1;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.documentsControl1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(511, 378);
            // 
            // documentsControl1
            // 
            this.documentsControl1.AllowEditing = false;
            this.documentsControl1.BackColor = System.Drawing.Color.Transparent;
            this.documentsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentsControl1.Location = new System.Drawing.Point(0, 0);
            this.documentsControl1.Name = "documentsControl1";
            this.documentsControl1.Size = new System.Drawing.Size(511, 378);
            this.documentsControl1.TabIndex = 0;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.notesControl1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(511, 378);
            // 
            // notesControl1
            // 
            this.notesControl1.AllowEditing = false;
            this.notesControl1.BackColor = System.Drawing.Color.Transparent;
            this.notesControl1.DefaultCategory = "";
            this.notesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.notesControl1.Location = new System.Drawing.Point(0, 0);
            this.notesControl1.Name = "notesControl1";
            this.notesControl1.Size = new System.Drawing.Size(511, 378);
            this.notesControl1.TabIndex = 0;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(17, 35);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(209, 20);
            this.tbName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(14, 19);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(74, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Chassis Name";
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(520, 539);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 17;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.bnOK.Appearance = appearance2;
            this.bnOK.Location = new System.Drawing.Point(424, 539);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 16;
            this.bnOK.Text = "&OK";
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(250, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Date of Supply";
            // 
            // dteSupplyDate
            // 
            this.dteSupplyDate.DateTime = new System.DateTime(2019, 10, 24, 0, 0, 0, 0);
            this.dteSupplyDate.Location = new System.Drawing.Point(253, 34);
            this.dteSupplyDate.MaskInput = "{date}";
            this.dteSupplyDate.Name = "dteSupplyDate";
            this.dteSupplyDate.Size = new System.Drawing.Size(88, 21);
            this.dteSupplyDate.TabIndex = 3;
            this.dteSupplyDate.Value = new System.DateTime(2019, 10, 24, 0, 0, 0, 0);
            // 
            // cbRetired
            // 
            this.cbRetired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbRetired.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbRetired.Location = new System.Drawing.Point(17, 546);
            this.cbRetired.Name = "cbRetired";
            this.cbRetired.Size = new System.Drawing.Size(150, 20);
            this.cbRetired.TabIndex = 15;
            this.cbRetired.Text = "Retire Chassis";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.ultraTabControl1.Appearance = appearance3;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Location = new System.Drawing.Point(12, 124);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(578, 404);
            this.ultraTabControl1.TabIndex = 18;
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.chassis_16;
            ultraTab1.Appearance = appearance4;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Document_16;
            ultraTab2.Appearance = appearance5;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Documents";
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.note_16;
            ultraTab3.Appearance = appearance6;
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Notes";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(574, 378);
            // 
            // cbNoSessions
            // 
            this.cbNoSessions.BackColor = System.Drawing.Color.Transparent;
            this.cbNoSessions.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbNoSessions.Location = new System.Drawing.Point(17, 75);
            this.cbNoSessions.Name = "cbNoSessions";
            this.cbNoSessions.Size = new System.Drawing.Size(239, 20);
            this.cbNoSessions.TabIndex = 19;
            this.cbNoSessions.Text = "Chassis CANNOT have Sessions Added";
            // 
            // cbIncludeInUiil
            // 
            this.cbIncludeInUiil.BackColor = System.Drawing.Color.Transparent;
            this.cbIncludeInUiil.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbIncludeInUiil.Location = new System.Drawing.Point(281, 75);
            this.cbIncludeInUiil.Name = "cbIncludeInUiil";
            this.cbIncludeInUiil.Size = new System.Drawing.Size(238, 20);
            this.cbIncludeInUiil.TabIndex = 20;
            this.cbIncludeInUiil.Text = "Include Chassis in the UIIL";
            // 
            // comboDefaultTemplate
            // 
            this.comboDefaultTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDefaultTemplate.FormattingEnabled = true;
            this.comboDefaultTemplate.Location = new System.Drawing.Point(387, 35);
            this.comboDefaultTemplate.Name = "comboDefaultTemplate";
            this.comboDefaultTemplate.Size = new System.Drawing.Size(209, 21);
            this.comboDefaultTemplate.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(384, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Default Template";
            // 
            // FormChassisDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 579);
            this.Controls.Add(this.comboDefaultTemplate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbIncludeInUiil);
            this.Controls.Add(this.cbNoSessions);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.cbRetired);
            this.Controls.Add(this.dteSupplyDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormChassisDetails";
            this.Text = "Properties";
            this.Load += new System.EventHandler(this.FormChassisDetails_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRestrictToTeam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOdometer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUseOdometerReadings)).EndInit();
            this.gbUseOdometerReadings.ResumeLayout(false);
            this.gbUseOdometerReadings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDuration2Mins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDuration2Hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDuration1Mins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupDuration1Hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupOdometerReading)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dteSupplyDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbRetired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbNoSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIncludeInUiil)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
