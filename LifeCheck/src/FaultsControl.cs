/*
 * Shows a filterable list of faults: the filter editors sit in the explorer bar on the left and
 * the results go to the faults grid. FaultsControl_Load fills each filter combo from the data
 * layer and puts a "<All>" placeholder at index 0. UpdateDisplay treats that placeholder, or no
 * selection, as "no filter", passes every filter to Faults.GetAll and hands the result to the
 * grid. Choosing an event name rebuilds the chassis combo. InitialiseDisplay resets the filters
 * and applies a preset. Grid layout is restored when the panel opens and saved when it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Documents.Excel;
using CALDARIO.Common;
using GenCode128;
using Infragistics.Win.UltraWinEditors;

namespace CALDARIO.LifeCheck
{
	public partial class FaultsControl : LifeCheckMainPanel
	{
		/// <summary>
		/// Presets applied by InitialiseDisplay; open and any unlisted value leave the filters as
		/// ResetFilters sets them.
		/// </summary>
		public enum FaultDisplayType
		{
            open,
            createdweek,
            createdmonth,
            createdyear,
            closedweek,
            closedmonth,
            closedyear,
            priority,
            status
        }

		public FaultsControl()
		{
			InitializeComponent();

            // The grid's context menu items are added here because the grid exists only once
            // InitializeComponent has run.
            faultsGridUserControl1.ContextMenuStrip.Items.Add("New Fault...").Click += tsiNewFault_Click;
            faultsGridUserControl1.ContextMenuStrip.Items.Add("Refresh").Click += tsiRefresh_Click;
            faultsGridUserControl1.ContextMenuStrip.Items.Add("Properties").Click += tsiProperties_Click;
        }

        public override void OnPanelClosing()
        {
            // Saves the grid layout so that LoadLayout in OnPanelOpening can restore it the next
            // time the panel opens.
            faultsGridUserControl1.SaveLayout();
        }
		public override void OnPanelOpening()
		{
			//Statusbar (behind panel when first opened)
            ultraStatusBar1.SendToBack();

            faultsGridUserControl1.LoadLayout();
        
            // Only the toolbar button is disabled here, so tsiNewFault_Click checks the same
            // permission again.
            bnNewFault.Enabled = GlobalSettings.Instance.LoggedInUser.CanAddFaults;

            UpdateDisplay();
		}
		private void FaultsControl_Load(object sender, EventArgs e)
		{
            // Set labels etc
			string primaryContainerName = GlobalSettings.Instance.PrimaryContainerName;
			// Attribute captions come from LifeCheck settings, with defaults when unset, and are
			// used to rename the labels and the group below.
			string teamName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute5, LifeCheckSettings.DefaultContainerAttribute5);
			string primaryContainerItem = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute6, LifeCheckSettings.DefaultContainerAttribute6);

            lblPrimaryContainer.Text = primaryContainerName;
            // The group is looked up by its Key, which is set in the designer; changing its Text
            // leaves the Key, and so this lookup, unchanged.
            ultraExplorerBar1.Groups["Teams & People"].Text = teamName + " & People";
            lblTeam.Text = teamName;
			lblChassisType.Text = primaryContainerItem;
			
            EventNames eventNames = EventNames.GetAll();
            // The placeholder must stay at index 0, because UpdateDisplay treats any index up to 0
            // as no event filter.
            eventNames.Insert(0, new EventName("<All>"));
            comboEventName.DataSource = eventNames;
            comboEventName.DisplayMember = "Name";
            comboEventName.ValueMember = "Id";
            comboEventName.SelectedIndex = 0;

			// Distinct attribute values from existing faults are joined with the team names
			// without removing duplicates, so a name found in both lists appears twice; these are
			// plain strings, read back through DisplayText.
			List<string> chassisOthers = Faults.GetDistinctChassisAttribute5();
			Teams teams = Teams.GetAll();
			chassisOthers.AddRange(teams.Select(t => t.Name));
			chassisOthers.Insert(0, "<All>");

            comboTeam.DataSource = chassisOthers;
            comboTeam.SelectedIndex = 0;

			List<string> chassisTypes = Faults.GetDistinctChassisAttribute6();
			ChassisTypes _chassisTypes = ChassisTypes.GetAll();
			chassisTypes.AddRange(_chassisTypes.Select(p => p.Name));
			chassisTypes.Insert(0, "<All>");

			comboChassisType.DataSource = chassisTypes;
			comboChassisType.SelectedIndex = 0;

            Personnel people = Personnel.GetAll();
            people.Insert(0, new Person { Name = "<All>" });

            comboCreatedBy.DataSource = people;
            comboCreatedBy.DisplayMember = "Name";
            comboCreatedBy.ValueMember = "Id";
            comboCreatedBy.SelectedIndex = 0;

            // A separate list is built so "<Unassigned>" can go in at index 1, after "<All>",
            // without appearing in the Created By combo.
            Personnel assignedTo = new Personnel();
            assignedTo.AddRange(people);
            assignedTo.Insert(1, new Person { Name = "<Unassigned>" });

            comboAssignedTo.DataSource = assignedTo;
            comboAssignedTo.DisplayMember = "Name";
            comboAssignedTo.ValueMember = "Id";
            comboAssignedTo.SelectedIndex = 0;

            FaultPriorityList priorities = FaultPriorityList.GetAll();
            // The placeholder priority needs a colour value; it is never sent as a filter because
            // it sits at index 0.
            priorities.Insert(0, new FaultPriority("<All>", "#FFFFFF"));

            comboPriority.DataSource = priorities;
            comboPriority.DisplayMember = "Name";
            comboPriority.ValueMember = "Id";
            comboPriority.SelectedIndex = 0;

            FaultStatusList statuses = FaultStatusList.GetAll();
            statuses.Insert(0, new FaultStatus("<All>"));

            comboStatus.DataSource = statuses;
            comboStatus.DisplayMember = "Name";
            comboStatus.ValueMember = "Id";
            comboStatus.SelectedIndex = 0;

            // A null date means no bound, and the editors then show their NullText "All".
            dteLoggedAfter.Value = null;
            dteLoggedBefore.Value = null;
        }
        /// <summary>
        /// Resets every filter, applies one preset and then refreshes; changing a radio button
        /// raises its CheckedChanged handler, which also calls UpdateDisplay, so a preset can query
        /// more than once.
        /// </summary>
        public void InitialiseDisplay(FaultDisplayType displayType, string name = "")
        {
            ResetFilters();

            int index;
            DateTime today = DateTime.Today;
            switch (displayType)
            { 
                case FaultDisplayType.createdweek:
                    // Only the lower bound is set; ResetFilters has already set the upper bound to
                    // today.
                    dteLoggedAfter.DateTime = today.GetStartOfWeek();
                    break;
                case FaultDisplayType.createdmonth:
                    // For example, if today is the 17th of a month, the lower bound becomes the
                    // 1st of that month.
                    dteLoggedAfter.DateTime = new DateTime(today.Year, today.Month, 1);
                    break;
                case FaultDisplayType.createdyear:
                    dteLoggedAfter.DateTime = new DateTime(today.Year, 1, 1);
                    break;
                case FaultDisplayType.closedweek:
                    // The closed presets still filter on the logged date, as the created presets
                    // do; they differ only by selecting closed faults.
                    rbClosedFaults.Checked = true;
                    dteLoggedAfter.DateTime = today.GetStartOfWeek();
                    break;
                case FaultDisplayType.closedmonth:
                    rbClosedFaults.Checked = true;
                    dteLoggedAfter.DateTime = new DateTime(today.Year, today.Month, 1);
                    break;
                case FaultDisplayType.closedyear:
                    rbClosedFaults.Checked = true;
                    dteLoggedAfter.DateTime = new DateTime(today.Year, 1, 1);
                    break;
                case FaultDisplayType.priority:
                    // FindStringExact gives -1 when the name is not in the list, and that falls
                    // back to "<All>".
                    index = comboPriority.FindStringExact(name);
                    comboPriority.SelectedIndex = index == -1 ? 0 : index;
                    break;
                case FaultDisplayType.status:
                    index = comboStatus.FindStringExact(name);
                    comboStatus.SelectedIndex = index == -1 ? 0 : index;
                    break;
                case FaultDisplayType.open:
                default:
                    break;
            }


            UpdateDisplay();
        }


        /// <summary>
        /// Unlike FaultsControl_Load, this sets the upper date bound to today instead of null.
        /// </summary>
        private void ResetFilters()
        {
            comboEventName.SelectedIndex = 0;
            comboTeam.SelectedIndex = 0;
            comboChassisType.SelectedIndex = 0;
            comboCreatedBy.SelectedIndex = 0;
            comboAssignedTo.SelectedIndex = 0;
            comboPriority.SelectedIndex = 0;
            comboStatus.SelectedIndex = 0;
            
            dteLoggedAfter.Value = null;
            dteLoggedBefore.DateTime = DateTime.Today;

            rbOpenFaults.Checked = true;
        }

        #region Form Events
        private void rbOpenFaults_CheckedChanged(object sender, EventArgs e)
        {
            // The closed-children option only applies while open faults are shown. Both radio
            // buttons share this handler, so switching between them raises it once for each
            // button.
            cbShowClosedChildren.Enabled = rbOpenFaults.Checked;
            UpdateDisplay();
        }

        private void bnClearPart_Click(object sender, EventArgs e)
        {
            tbPartNumber.Text = "";
            UpdateDisplay();
        }

        private void bnSearch_Click(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        private void bnNewFault_Click(object sender, EventArgs e)
        {
            // The list is refreshed whatever the dialog returns.
            new FormAddFault().ShowDialog();
            UpdateDisplay();
        }
        #endregion

        #region Popup Events
        private void tsiProperties_Click(object sender, EventArgs e)
        {
			Fault fault = faultsGridUserControl1.SelectedFault;
            // With nothing selected in the grid, the menu item does nothing.
            if (fault == null) return;

            FormAddFault formAddFault = new FormAddFault(fault);
			if (formAddFault.ShowDialog() == DialogResult.OK)
		    {
                UpdateDisplay();
            } 
        }

        private void tsiRefresh_Click(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        private void tsiNewFault_Click(object sender, EventArgs e)
        {
            // The context menu item is always present, so permission is checked here.
            if (!GlobalSettings.Instance.LoggedInUser.CanAddFaults) return;
            bnNewFault_Click(sender, e);
		}

        #endregion

        private void UpdateDisplay()
        {
            // An index of 0 (the placeholder) or -1 (no selection) both give null, meaning the
            // filter is not applied.
            EventName eventName = comboEventName.SelectedIndex <= 0 ? null : (EventName)comboEventName.SelectedItem.ListObject;
            Location chassis = comboChassis.SelectedIndex <= 0 ? null : (Location)comboChassis.SelectedItem.ListObject;
            // For team and chassis type, null means no filter, while "<Unassigned>" is sent as an
            // empty string.
            string team = comboTeam.SelectedIndex <= 0 ? null : (comboTeam.SelectedItem.DisplayText == "<Unassigned>" ? "" : comboTeam.SelectedItem.DisplayText);
            string chassisType = comboChassisType.SelectedIndex <= 0 ? null : (comboChassisType.SelectedItem.DisplayText == "<Unassigned>" ? "" : comboChassisType.SelectedItem.DisplayText);
            FaultPriority priority = comboPriority.SelectedIndex <= 0 ? null : (FaultPriority)comboPriority.SelectedItem.ListObject;
            FaultStatus status = comboStatus.SelectedIndex <= 0 ? null : (FaultStatus)comboStatus.SelectedItem.ListObject;
            Person createdBy = comboCreatedBy.SelectedIndex <= 0 ? null : (Person)comboCreatedBy.SelectedItem.ListObject;
            Person assignedTo = comboAssignedTo.SelectedIndex <= 0 ? null : (Person)comboAssignedTo.SelectedItem.ListObject;

            // Each date editor's Value is null when cleared, which leaves that bound open.
            DateTime? dateAfter = (DateTime?)dteLoggedAfter.Value;
            DateTime? dateBefore = (DateTime?)dteLoggedBefore.Value;
            string partNumber = tbPartNumber.Text;

            bool showClosedChildren = cbShowClosedChildren.Checked;

            // The open flag and its negation are both passed, so one call asks for either open or
            // closed faults, never both.
            Faults faults = Faults.GetAll(eventName, chassis, team, chassisType, priority, status, createdBy, assignedTo, dateAfter, dateBefore,
                                          rbOpenFaults.Checked, !rbOpenFaults.Checked,showClosedChildren, partNumber);

            //Remove parents with ParentId for parent fault closed
            foreach (Fault childFault in faults)
            {
                // A child whose parent is not in the result set gets ParentId 0, so the grid shows
                // it at the top level. For example, a child with ParentId 12 is shown at the top
                // level when fault 12 is not among the results.
                if(childFault.ParentId != 0 && faults.Find(childFault.ParentId) == null)
                {
                    childFault.ParentId = 0;
                }
            }
            
            faultsGridUserControl1.LoadFaults(faults);
        }

        private void comboEventName_SelectionChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, so there is no ListObject to read.
            if (comboEventName.SelectedIndex == -1) return;

            EventName eventName = (EventName)comboEventName.SelectedItem.ListObject;
            LocationList chassis = new LocationList();
            
            // Do we just want all chassis
            if (eventName.Id == 0)
            {
                // The upper bound of the chassis date range is stored as a string in settings and
                // converted before the query.
                chassis = LocationList.GetChassis(Properties.Settings.Default.ChassisStartDate, Properties.Settings.Default.ChassisBeforeDate.StringToDate());
            }
            else
            {
                ChassisHistoryList chassisHistories = ChassisHistoryList.GetAllForEventName(eventName.Name);
                foreach (ChassisHistory chassisHistory in chassisHistories)
		        {
                    // An event can have several history entries for the same chassis; any chassis
                    // already in the list is skipped.
                    if (chassis.Contains(chassisHistory.Chassis)) continue;
                    chassis.Add(chassisHistory.Chassis);
                }
            }
            // A placeholder with id 0 goes at index 0, so UpdateDisplay treats it as "no chassis
            // filter".
            chassis.Insert(0, new Location(0, "<All>"));
            comboChassis.DataSource = chassis;
            comboChassis.DisplayMember = "Name";
            comboChassis.ValueMember = "ID";
            comboChassis.SelectedIndex = 0;
        }

        private void bnFindFault_Click(object sender, EventArgs e)
        {
            // The text search does not use any filter; its results stay in the grid until the next
            // UpdateDisplay replaces them.
            Faults faults = Faults.FindAll(tbSearchString.Text);
            faultsGridUserControl1.LoadFaults(faults);

        }

    }
}
