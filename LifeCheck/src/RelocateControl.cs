/*
 * Gives two component trees, one in each half of a split container, each showing the parts of one
 * location picked through a department combo and a location selector; the trees are linked as
 * sister trees in relocate mode. Load fills both combos, initialises the trees and wires the
 * location-change handlers, but those handlers only refresh a tree once OnPanelOpening has cleared
 * the loading flag and replayed the stored locations. Both trees share one saved column layout, so
 * a column change in either is saved and pushed to the other. Lock, unlock, filter and find
 * buttons act on the tree of their own half.
 */
using System;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Summary description for RelocateControl.
	/// </summary>
	public partial class RelocateControl : LifeCheckMainPanel
	{
        #region Member Variables
        /// <summary>
        /// Component waiting to be shown in the top tree; it is held only until passed to the tree,
        /// and a top refresh shows it once if it is still set and then clears it.
        /// </summary>
        private Component _displayComponent = null;
        /// <summary>
        /// Last location reported by the top selector; while null the top tree is neither refreshed
        /// nor retitled.
        /// </summary>
        private Location _selectedLocation1 = null;
        /// <summary>
        /// Last location reported by the bottom selector; while null the bottom tree is neither
        /// refreshed nor retitled.
        /// </summary>
        private Location _selectedLocation2 = null;
        /// <summary>
        /// True from construction until the first OnPanelOpening. While true, location changes are
        /// only stored, not loaded into the trees. Only OnPanelOpening assigns it, and only to
        /// false.
        /// </summary>
        private bool _panelLoading = true;
        #endregion

        #region Constructor
        public RelocateControl()
		{
			// Required for Designer support 
			InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Shows the orientation choice on the main form, then loads both trees from the stored
        /// locations. The lock and unlock buttons also call it to redraw both halves after a lock
        /// change.
        /// </summary>
        public override void OnPanelOpening()
        {
            FormMain frmMain = (FormMain)CALDARIO.LifeCheck.GlobalSettings.Instance.GetMainForm;
            frmMain.ShowOrientation(true);
            _panelLoading = false;  // We are completely open now
            // The flag must be cleared first, or both handlers would store the location and return
            // without loading the trees.
            selectLocationControl1_OnSelectedLocationChanged(this._selectedLocation1);
            selectLocationControl2_OnSelectedLocationChanged(this._selectedLocation2);
        }

        /// <summary>
        /// Closes each tree's find form, then saves the top tree's layout into RelocateFormColumns,
        /// the single setting both trees read, and hides the orientation choice.
        /// </summary>
        public override void OnPanelClosing()
        {
            tvComponents2.CloseFindForm();
            tvComponents1.CloseFindForm();
            ColumnLayoutList columns = tvComponents1.GetLayout();
            Properties.Settings.Default.RelocateFormColumns = columns.ToString();

            FormMain frmMain = (FormMain)CALDARIO.LifeCheck.GlobalSettings.Instance.GetMainForm;
            frmMain.ShowOrientation(false);
        }

        /// <summary>
        /// On hiding, closes the move-part-here forms instead of the find forms, and hides the
        /// orientation choice.
        /// </summary>
        public override void OnPanelHiding()
        {
            tvComponents2.CloseMovePartHereForm();
            tvComponents1.CloseMovePartHereForm();
            FormMain frmMain = (FormMain)CALDARIO.LifeCheck.GlobalSettings.Instance.GetMainForm;
            frmMain.ShowOrientation(false);
        }

        private void RelocateControl_Load(object sender, EventArgs e)
		{
            // The same two settings feed both trees, each parsed separately so each tree gets the
            // result of its own parse. The saved layout is passed next to the defaults.
            ColumnLayoutList defaults = ColumnLayoutList.FromString(Properties.Settings.Default.DefaultRelocateFormColumns);
            ColumnLayoutList columns = ColumnLayoutList.FromString(Properties.Settings.Default.RelocateFormColumns);
            this.tvComponents1.InitializeDisplay(BasicComponentTree.DISPLAYMODE.relocate, defaults, columns, false, false);

            defaults = ColumnLayoutList.FromString(Properties.Settings.Default.DefaultRelocateFormColumns);
            columns = ColumnLayoutList.FromString(Properties.Settings.Default.RelocateFormColumns);
            this.tvComponents2.InitializeDisplay(BasicComponentTree.DISPLAYMODE.relocate, defaults, columns, false, false);

            // A column change in either tree is handled by saving it and applying it to the other
            // tree, keeping both layouts equal.
            this.tvComponents1.OnTreeColumnsChanged += new ComponentTree.TreeColumnsChanged(tvComponents1_OnTreeColumnsChanged);
            this.tvComponents2.OnTreeColumnsChanged += new ComponentTree.TreeColumnsChanged(tvComponents2_OnTreeColumnsChanged);

            this.tvComponents1.HideSelection = false;
            this.tvComponents2.HideSelection = false;

            Departments departments = Departments.GetDepartments(false);
            Department holdingDepartment = Department.HoldingDepartment;
            Department sharedDepartment = Department.SharedDepartment;
            Department chassisDepartment = Department.ChassisDepartment;

            // Any stored value other than "Horizontal", including an empty one, gives a vertical
            // split.
            splitContainer1.Orientation = Properties.Settings.Default.RelocateViewOrientation == "Horizontal" ? Orientation.Horizontal : Orientation.Vertical;

            this.comboDepartment1.BeginUpdate();
            this.comboDepartment2.BeginUpdate();

            // Each department is added to both combos; the entry whose Id matches the logged-in
            // department is selected in both, and if none matches, no entry is selected.
            foreach (Department department in departments)
            {
                int iTemp = this.comboDepartment1.Items.Add(new Infragistics.Win.ValueListItem(department, department.Name));
                if (department.Id == CALDARIO.LifeCheck.GlobalSettings.Instance.LoggedInDepartment.Id)
                {
                    this.comboDepartment1.SelectedIndex = iTemp;
                }
                iTemp = this.comboDepartment2.Items.Add(new Infragistics.Win.ValueListItem(department, department.Name));
                if (department.Id == CALDARIO.LifeCheck.GlobalSettings.Instance.LoggedInDepartment.Id)
                {
                    this.comboDepartment2.SelectedIndex = iTemp;
                }
            }
            // The holding department goes after the loop, so it always sits after the regular
            // departments and is never preselected.
            this.comboDepartment1.Items.Add(holdingDepartment);
            this.comboDepartment2.Items.Add(holdingDepartment);

            // only add to list if more than none exist
            if (LocationList.SharedLocations.Count != 0)
            {
                // The shared entry appears only when at least one shared location exists.
                this.comboDepartment1.Items.Add(sharedDepartment);
                this.comboDepartment2.Items.Add(sharedDepartment);
            }
            // Only Users with this permission can assign parts to chassis
            if (CALDARIO.LifeCheck.GlobalSettings.Instance.LoggedInUser.CanBuildChassis)
            {
                // The chassis entry needs both the CanBuildChassis permission and the
                // AllowChassisBuildNav setting equal to "N"; an unset setting counts as "N".
                if (CALDARIO.LifeCheck.GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllowChassisBuildNav, "N") == "N")
                {
                    this.comboDepartment1.Items.Add(chassisDepartment);
                    this.comboDepartment2.Items.Add(chassisDepartment);
                }
            }
            this.comboDepartment1.EndUpdate();
            this.comboDepartment2.EndUpdate();

            // Each tree is given the other as its sister, in both directions.
            this.tvComponents1.SetSisterTree(this.tvComponents2);
            this.tvComponents2.SetSisterTree(this.tvComponents1);

            // Register for the event when the location changes
            this.selectLocationControl1.OnSelectedLocationChanged += new Forms.UserControls.SelectLocationControl.SelectedLocationChanged(selectLocationControl1_OnSelectedLocationChanged);
            // The current selection is only recorded here; with the panel still loading, the trees
            // stay empty until OnPanelOpening replays these values.
            this._selectedLocation1 = this.selectLocationControl1.SelectedLocation;
            this.selectLocationControl2.OnSelectedLocationChanged += new Forms.UserControls.SelectLocationControl.SelectedLocationChanged(selectLocationControl2_OnSelectedLocationChanged);
            this._selectedLocation2 = this.selectLocationControl2.SelectedLocation;
        }

        /// <summary>
        /// Stores the orientation as the same string that Load reads back, then applies it at once.
        /// </summary>
        public void SetOrientation(Orientation orientation)
        {
            Properties.Settings.Default.RelocateViewOrientation = orientation == Orientation.Horizontal ? "Horizontal" : "Vertical";
            splitContainer1.Orientation = orientation;
        }

        /// <summary>
        /// Shows a component in the top half. The combo entry is chosen from the component's
        /// location, with chassis checked first: a chassis location picks the chassis entry even if
        /// its DepartmentId is 0, a non-chassis location with DepartmentId 0 picks the shared
        /// entry, and any other location picks its own department. The selector is then moved to
        /// the location and the tree jumps to the component.
        /// </summary>
        public void DisplayComponent(Component component)
        {
            this._displayComponent = component;
            if (component.Location.IsChassis)
            {
                this.comboDepartment1.SelectedIndex = comboDepartment1.FindStringExact(Department.ChassisDepartment.Name);
            }
            else if (component.Location.DepartmentId == 0)
            {
                this.comboDepartment1.SelectedIndex = comboDepartment1.FindStringExact(Department.SharedDepartmentName);
            }
            else
            {
                this.comboDepartment1.SelectedIndex = comboDepartment1.FindStringExact(component.Location.Department.Name);
            }
            selectLocationControl1.SelectLocation(component.Location);
            this.tvComponents1.DisplayComponent(this._displayComponent);

            // Cleared once the tree has it, so a later top refresh does not jump back to this
            // component.
            _displayComponent = null; // once set & passed to the tree we wont need the rest of the tree to this again

        }

        /// <summary>
        /// Returns early when the top combo has no selection; otherwise hands the chosen department
        /// to the top location selector.
        /// </summary>
        private void comboDepartment1_SelectionChanged(object sender, System.EventArgs e)
        {
            if (this.comboDepartment1.SelectedItem == null)
            {
                return;
            }
            Department department = (Department)this.comboDepartment1.SelectedItem.DataValue;
            this.selectLocationControl1.Department = department;
        }

        /// <summary>
        /// Hands the department chosen in the bottom combo to the bottom location selector.
        /// </summary>
        private void comboDepartment2_SelectionChanged(object sender, System.EventArgs e)
        {
            Department department = (Department)this.comboDepartment2.SelectedItem.DataValue;
            this.selectLocationControl2.Department = department;
        }

        /// <summary>
        /// Always stores the new location, but only after the panel has opened and for a non-null
        /// location does it reload the tree and set the title. Only users with CanLockLocation get
        /// a lock button, and for them exactly one of Lock and Unlock is visible; the locked
        /// picture follows IsLocked for every user. Example: a locked location hides Lock and shows
        /// Unlock and the picture.
        /// </summary>
        void selectLocationControl1_OnSelectedLocationChanged(Location newLocation)
        {
            this._selectedLocation1 = newLocation;
            if (!this._panelLoading && this._selectedLocation1 != null)
            {
                this.tvComponents1.RefreshTree(this._selectedLocation1, null);
                this.tvComponents1.Title = "Relocate [" + _selectedLocation1.Name + "]";
                if (GlobalSettings.Instance.LoggedInUser.CanLockLocation)
                {
                    this.bnLockTop.Visible = !this._selectedLocation1.IsLocked;
                    this.bnUnlockTop.Visible = !this.bnLockTop.Visible;
                }
                this.pbTopLocked.Visible = this._selectedLocation1.IsLocked;
            }
        }

        /// <summary>
        /// Same as the top handler, applied to the bottom tree and its lock buttons and picture.
        /// </summary>
        void selectLocationControl2_OnSelectedLocationChanged(Location newLocation)
        {
            this._selectedLocation2 = newLocation;
            if (!this._panelLoading && _selectedLocation2 != null)
            {
                this.tvComponents2.RefreshTree(_selectedLocation2, null);
                this.tvComponents2.Title = "Relocate [" + _selectedLocation2.Name + "]";
                if (GlobalSettings.Instance.LoggedInUser.CanLockLocation)
                {
                    this.bnLockBottom.Visible = !this._selectedLocation2.IsLocked;
                    this.bnUnlockBottom.Visible = !this.bnLockBottom.Visible;
                }
                this.pbBottomLocked.Visible = this._selectedLocation2.IsLocked;
            }
        }

        /// <summary>
        /// Reloads the top tree for its location and, if a component is still pending, jumps to it
        /// once. Does nothing while no location is chosen.
        /// </summary>
        private void bnRefresh1_Click(object sender, System.EventArgs e)
        {
            if (_selectedLocation1 != null)
            {
                this.tvComponents1.RefreshTree(this._selectedLocation1, null);
                if (this._displayComponent != null)
                {
                    this.tvComponents1.DisplayComponent(this._displayComponent);
                }
                _displayComponent = null; // to make sure we don't jump each time we refresh.
            }
        }

        /// <summary>
        /// Reloads the bottom tree for its location; the bottom half has no pending component to
        /// jump to.
        /// </summary>
        private void bnRefresh2_Click(object sender, System.EventArgs e)
        {
            if (this._selectedLocation2 != null)
            {
                this.tvComponents2.RefreshTree(_selectedLocation2, null);
            }
        }

        /// <summary>
        /// Column change in the bottom tree: saves the layout at once, reloads the bottom tree,
        /// then copies the columns to the top tree. Always reports true.
        /// </summary>
        protected bool tvComponents2_OnTreeColumnsChanged(ColumnLayoutList columns)
        {
            Properties.Settings.Default.RelocateFormColumns = columns.ToString();
            Properties.Settings.Default.Save();
            this.bnRefresh2_Click(this, null);
            this.tvComponents1.UpdateColumns(columns);
            return true;
        }

        /// <summary>
        /// Mirror of the bottom handler: saves, reloads the top tree and copies the columns to the
        /// bottom tree.
        /// </summary>
        protected bool tvComponents1_OnTreeColumnsChanged(ColumnLayoutList columns)
        {
            Properties.Settings.Default.RelocateFormColumns = columns.ToString();
            Properties.Settings.Default.Save();
            this.bnRefresh1_Click(this, null);
            this.tvComponents2.UpdateColumns(columns);
            return true;
        }

        /// <summary>
        /// Opens the find form over the parts already loaded in the top tree.
        /// </summary>
        private void bnFindInTop_Click(object sender, EventArgs e)
        {
            tvComponents1.CreateFindForm();
        }

        /// <summary>
        /// Searches the database in a modal dialog; only when the user picked a component does the
        /// top half jump to it, whichever half is in use.
        /// </summary>
        private void bnDatabaseFind_Click(object sender, EventArgs e)
        {
            FormFindComponents findForm = new FormFindComponents();
            findForm.ShowDialog();
            if (findForm.JumpToComponent != null)
            {
                DisplayComponent(findForm.JumpToComponent);
            }
        }

        private void bnFindInBottom_Click(object sender, EventArgs e)
        {
            tvComponents2.CreateFindForm();
        }

        /// <summary>
        /// Locks the top location and sets the buttons from IsLocked after the call. OnPanelOpening
        /// then reloads both trees, and its handler sets the picture from IsLocked again, replacing
        /// the false set here.
        /// </summary>
        private void bnLockTop_Click(object sender, EventArgs e)
        {
            if (this._selectedLocation1 != null)
            {
                this._selectedLocation1.Lock(true);
                this.bnLockTop.Visible = !this._selectedLocation1.IsLocked;
                this.bnUnlockTop.Visible = !this.bnLockTop.Visible;
                this.pbTopLocked.Visible = false;
                OnPanelOpening();
            }
        }

        /// <summary>
        /// Unlocks the top location, resets the buttons from IsLocked, and reloads both halves
        /// through OnPanelOpening.
        /// </summary>
        private void bnUnlockTop_Click(object sender, EventArgs e)
        {
            if (this._selectedLocation1 != null)
            {
                this._selectedLocation1.Lock(false);
                this.bnLockTop.Visible = !this._selectedLocation1.IsLocked;
                this.bnUnlockTop.Visible = !this.bnLockTop.Visible;
                this.pbTopLocked.Visible = false;
                OnPanelOpening();
            }
        }

        /// <summary>
        /// Locks the bottom location; like the top case, OnPanelOpening reloads both trees and
        /// resets the picture.
        /// </summary>
        private void bnLockBottom_Click(object sender, EventArgs e)
        {
            if (this._selectedLocation2 != null)
            {
                this._selectedLocation2.Lock(true);
                this.bnLockBottom.Visible = !this._selectedLocation2.IsLocked;
                this.bnUnlockBottom.Visible = !this.bnLockBottom.Visible;
                this.pbBottomLocked.Visible = false;
                OnPanelOpening();
            }
        }

        /// <summary>
        /// Unlocks the bottom location and reloads both halves through OnPanelOpening.
        /// </summary>
        private void bnUnlockBottom_Click(object sender, EventArgs e)
        {
            if (this._selectedLocation2 != null)
            {
                this._selectedLocation2.Lock(false);
                this.bnLockBottom.Visible = !this._selectedLocation2.IsLocked;
                this.bnUnlockBottom.Visible = !this.bnLockBottom.Visible;
                this.pbBottomLocked.Visible = false;
                OnPanelOpening();
            }
        }

        /// <summary>
        /// Works as a toggle. When a filter is set, a click clears it, restores the filter icon and
        /// reloads the tree. Otherwise it asks for a filter string, which may be blank, and only on
        /// OK applies it, shows the clear icon and reloads.
        /// </summary>
        private void bnFilterTop_Click(object sender, EventArgs e)
        {
            if (tvComponents1.FilterText != "")
            {
                tvComponents1.FilterText = "";
                bnFilterTop.Appearance.Image = CALDARIO.LifeCheck.Properties.Resources.filter;
                bnRefresh1_Click(sender, e);
            }
            else
            {
                FormSingleInput filterForm = new FormSingleInput("Filter Parts", "Filter String:", tvComponents1.FilterText, null);
                filterForm.AllowBlank = true;
                if (filterForm.ShowDialog() == DialogResult.OK)
                {
                    tvComponents1.FilterText = filterForm.InputValue;
                    bnFilterTop.Appearance.Image = CALDARIO.LifeCheck.Properties.Resources.filter_clear;
                    bnRefresh1_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Same toggle as the top filter button, applied to the bottom tree and reloaded through
        /// the bottom refresh.
        /// </summary>
        private void bnFilterBottom_Click(object sender, EventArgs e)
        {
            if (tvComponents2.FilterText != "")
            {
                tvComponents2.FilterText = "";
                bnFilterBottom.Appearance.Image = CALDARIO.LifeCheck.Properties.Resources.filter;
                bnRefresh2_Click(sender, e);
            }
            else
            {
                FormSingleInput filterForm = new FormSingleInput("Filter Parts", "Filter String:", tvComponents2.FilterText, null);
                filterForm.AllowBlank = true;
                if (filterForm.ShowDialog() == DialogResult.OK)
                {
                    tvComponents2.FilterText = filterForm.InputValue;
                    bnFilterBottom.Appearance.Image = CALDARIO.LifeCheck.Properties.Resources.filter_clear;
                    bnRefresh2_Click(sender, e);
                }
            }
        }
    }
}
