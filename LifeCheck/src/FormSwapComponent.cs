/*
 * A Windows Forms dialog that shows the component being swapped out, lets the user pick a
 * replacement of the same part or part class, and performs the swap through DoSwap. Load fills the
 * read-only swap-out details and the part, department and status drop-downs. Each change of the
 * swap-in part number rebuilds the candidate list in DisplayAvailableComponents. Picking exactly
 * one list item stores it in _swapInComponent and enables Swap. DoSwap is public and is not called
 * anywhere in this form, so it relies on _swapInComponent, ddlStatus, tbNoteText and the location
 * state still being set when it runs after the dialog closes.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinEditors;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Forms.UserControls;

namespace CALDARIO.LifeCheck {
    public class FormSwapComponent : FormSizedShaded {
        /// <summary>
        /// Chassis the swap is for; its TeamId limits candidates to the same team, and null widens
        /// the query to team 0.
        /// </summary>
        private Location _forChassis;
        private readonly Component _swapOutComponent;
        /// <summary>
        /// May be preset by the constructor (null allowed); it is replaced whenever exactly one
        /// list item is selected and again in bnOk_Click.
        /// </summary>
        private Component _swapInComponent;
        private Location _defaultSwapLocation;
        /// <summary>
        /// Destination location chosen in selectLocationControl, passed to SwapComponents only when
        /// cbUseSourceLocation is unticked.
        /// </summary>
        private Location _selectedLocation;

        private System.ComponentModel.IContainer components;
        private UltraButton bnCancel;
        private UltraButton bnOk;
        private UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.TextBox tbLifeCode;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbPartNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Panel panelSwapOutLocation;
        private System.Windows.Forms.Label label1;
        private UltraCheckEditor cbUseSourceLocation;
        private UltraListView lvComponents;
        private UltraComboEditor comboSwapDepartment;
        private UltraComboEditor ddlStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbNoteText;
        private System.Windows.Forms.Label lblItemName;
        private UltraToolTipManager ultraToolTipManager1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbSwapinPartDescription;
        private System.Windows.Forms.Label label8;
        private UltraComboEditor cbSwapInPartNumber;
        private System.Windows.Forms.TextBox tbSwapInLifeCode;
        private System.Windows.Forms.Label label9;
        private UltraButton bnFind;
        private UltraButton bnNewComponent;
        private SelectLocationControl selectLocationControl;

        /// <summary>
        /// Only stores state; all control population waits for the Load event, because the controls
        /// are bound there.
        /// </summary>
        public FormSwapComponent(Location forChassis, Component component, Component swapInComponent) {
            InitializeComponent();
            _forChassis = forChassis;
            _swapOutComponent = component;
            _swapInComponent = swapInComponent;
        }

        public Component SwapInComponent {
            get { return _swapInComponent; }
        }

        /// <summary>
        /// The swap-in part list holds every part sharing the swap-out part's class, or just that
        /// part itself when its PartClassID is 0.
        /// </summary>
        private void FormSwapComponent_Load(object sender, EventArgs e) {
            tbPartNumber.Text = _swapOutComponent.PartNumber;
            tbDescription.Text = _swapOutComponent.Part.Description;
            tbLifeCode.Text = _swapOutComponent.LifeCode;

            // load in the swap out components
            PartList list = new PartList();

            if (_swapOutComponent.Part.PartClassID != 0) {
                list = PartList.GetAll(false, 0, null, false, FindEventArgs.FINDBY.BYID, "", null,
                                       _swapOutComponent.Part.PartClassID, 0, false);
            } else {
                list.Add(_swapOutComponent.Part);
            }
            cbSwapInPartNumber.DataSource = list;
            cbSwapInPartNumber.DisplayMember = "PartNumber";
            cbSwapInPartNumber.ValueMember = "ID";

            // populate the department drop-down
            Departments listDep = Departments.GetDepartments(false);
            // Holding is always offered, and Shared only when shared locations exist, so the
            // default-location lookup below can find either name.
            listDep.Add(Department.HoldingDepartment);
            if (LocationList.SharedLocations.Count > 0) {
                listDep.Add(Department.SharedDepartment);
            }
            comboSwapDepartment.DataSource = listDep;
            comboSwapDepartment.DisplayMember = "Name";
            comboSwapDepartment.ValueMember = "ID";
            // This first item is only a provisional choice; each branch below overwrites it, and
            // FindStringExact returns -1 when the name is missing, which leaves no department
            // selected.
            comboSwapDepartment.SelectedIndex = 0;

            // if the default swap location is set, default the drop-down to that
            if (Properties.Settings.Default.SwapLocation != 0) {
                _defaultSwapLocation = CALDARIO.LifeCheck.Location.FindById(Properties.Settings.Default.SwapLocation);
                if (_defaultSwapLocation != null) {
                    // A location with DepartmentId 0 is treated as shared, so it is matched
                    // against the Shared department entry rather than its own Department.
                    int index = comboSwapDepartment.FindStringExact(
                        _defaultSwapLocation.DepartmentId == 0
                            ? Department.SharedDepartment.Name
                            : _defaultSwapLocation.Department.Name);
                    // Falls back to the logged-in user's department when the default location's
                    // department is not in the list.
                    if (index == -1) {
                        index = comboSwapDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
                    }
                    comboSwapDepartment.SelectedIndex = index;
                }
                else {
                    comboSwapDepartment.SelectedIndex =
                        comboSwapDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
                }
            }
            else {
                comboSwapDepartment.SelectedIndex =
                    comboSwapDepartment.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
            }

            // load in the status list - defaulting to the one for the component we are swaping out
            ddlStatus.DataSource = GlobalSettings.Instance.ComponentStatuses;
            ddlStatus.DisplayMember = "Name";
            ddlStatus.ValueMember = "Id";
            // Defaults the new status of the swap-out component to its current status.
            ComponentStatus status = GlobalSettings.Instance.ComponentStatuses.Find(_swapOutComponent.Status);
            ddlStatus.SelectedIndex = ddlStatus.FindStringExact(status.Name);

            // Without a preset swap-in component, the part number starts as the swap-out part, so
            // same-part candidates are offered first.
            cbSwapInPartNumber.Text = (_swapInComponent == null) ? _swapOutComponent.PartNumber : _swapInComponent.PartNumber;
            selectLocationControl.OnSelectedLocationChanged += LocationControl_OnSelectedLocationChanged;
            // Seeded here so DoSwap has a location even if the user never changes the selection.
            _selectedLocation = selectLocationControl.SelectedLocation;

            // If the swap-in component is a consumable, untick UseSourceLocation and 
            // disable that option
            if (_swapInComponent?.PartType == Part.PARTTYPE.Consumable) {
                cbUseSourceLocation.Checked = false;
                cbUseSourceLocation.Enabled = false;
            }
        }

        private void cbSwapInPartNumber_Leave(object sender, EventArgs e) {
            DisplayAvailableComponents();
        }

        /// <summary>
        /// Moves focus to the list after a pick so the user can go straight to choosing a
        /// component.
        /// </summary>
        private void cbSwapInPartNumber_SelectionChanged(object sender, EventArgs e) {
            DisplayAvailableComponents();
            lvComponents.Focus();
        }

        private void cbUseSourceLocation_CheckedChanged(object sender, EventArgs e) {
            // Ticked means both components trade locations, so the explicit destination panel is
            // only usable when unticked.
            panelSwapOutLocation.Enabled = !cbUseSourceLocation.Checked;
        }

        private void lvComponents_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e) {
            // Swap is enabled only for a single selection, which bnOk_Click relies on when it
            // reads SelectedItems[0].
            bnOk.Enabled = lvComponents.SelectedItems.Count == 1;
            if (lvComponents.SelectedItems.Count == 1) {
                _swapInComponent = lvComponents.SelectedItems[0].Tag as Component;
            }
        }

        private void comboSwapDepartment_SelectionChanged(object sender, EventArgs e) {
            // Re-scopes the location picker to the chosen department.
            Department department = comboSwapDepartment.SelectedItem.ListObject as Department;
            selectLocationControl.Department = department;
        }

        private void LocationControl_OnSelectedLocationChanged(Location newLocation) {
            _selectedLocation = newLocation;
        }

        /// <summary>
        /// display components that are available to be swapped
        /// </summary>
        private void DisplayAvailableComponents() {
            // Any nonzero setting value turns historic allocation on; the default is 0 (off).
            bool useHistoricAllocation = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UseHistoricAllocation, 0) != 0;
            CheckName serviceCheck = CheckNameList.GetAll().Find(CheckName.ServiceCheck);
            try {
                // BeginUpdate/EndUpdate pairs stay balanced through the finally block even when a
                // lookup throws.
                lvComponents.BeginUpdate();
                lvComponents.Items.Clear();
                lvComponents.SelectedItems.Clear();
                // Looks the part up by the typed text, so free text that matches no part simply
                // leaves the list empty.
                Part part = Part.FindByName(cbSwapInPartNumber.Text);
                if (part != null) {
                    tbSwapinPartDescription.Text = part.Description;
                    // find all components for the selected part - only for the same team
                    var components = ComponentList.GetAll(part, -1, null, _forChassis == null ? 0 : _forChassis.TeamId, false, false, null, -1);
                    CheckValues checkValues = CheckValues.PopulateForPart(serviceCheck, part);
                    // Only when the same part is chosen can the swap-out component itself appear
                    // in the results.
                    if (cbSwapInPartNumber.Text == tbPartNumber.Text) {
                        // remove self from the list
                        Component componentToRemove = components.Find(_swapOutComponent.Id, false);
                        if (componentToRemove != null) {
                            components.Remove(componentToRemove);
                        }
                    }
                    // The Direction column is shown only for directional parts.
                    lvComponents.SubItemColumns["Direction"].VisibleInDetailsView =
                        part.Directional ? DefaultableBoolean.True : DefaultableBoolean.False;
                    foreach (Component component in components) {
                        // Together with the next check, historic allocation lists only detached
                        // components, and otherwise only attached ones.
                        if (component.IsDetached() && !useHistoricAllocation) {
                            continue;
                        }
                        if (useHistoricAllocation && !component.IsDetached()) {
                            continue;
                        }
                        // Skips the swap-out component, anything already in its location under the
                        // same parent, and consumables with too few units: swapping out a count of
                        // 5 hides a candidate holding 3 but shows one holding 8.
                        if (component.Id == _swapOutComponent.Id || // same component -- re-use of same ID is tested in the SwapComponents() method
                            ((component.LocationId == _swapOutComponent.LocationId) && (component.ParentId == _swapOutComponent.ParentId)) || // already in same location as swap out
                            (_swapOutComponent.PartType == Part.PARTTYPE.Consumable && _swapOutComponent.Count > component.Count)) { 
                            // if we are swapping a consumable, it has to be less than the number of the swapped in item
                            continue;
                        }
                        // A locked candidate must face the same way as the swap-out component when
                        // the swap-out part is directional.
                        if (_swapOutComponent.Part.Directional && component.DirectionLocked &&
                            component.CurrentDirection != _swapOutComponent.CurrentDirection) {
                            // only allow swaps where the direction is the same if we are in a directional 
                            // component.
                            continue;
                        }
                        CheckValue value = checkValues.FindForComponent(component.Id);
                        Color forecolor, backcolor;
                        bool strikeout;
                        component.GetDisplayCharacteristics(out forecolor, out backcolor, out strikeout);
                        // The order here must match the SubItemColumns order set in
                        // InitializeComponent: distance, life left, to next service, location,
                        // status, direction; slot 5 is filled below.
                        UltraListViewSubItem[] subItems = new[]
                        {
                            new UltraListViewSubItem { Value = Utility.FormatDouble(component.DistanceRun, Properties.Settings.Default.DistanceDecimalPlaces) },
                            new UltraListViewSubItem { Value = component.Lifed ? Utility.FormatDouble(component.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces) : "-"},
                            new UltraListViewSubItem { Value = (value == null) ? "0" : Utility.FormatDouble(value.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces) },
                            new UltraListViewSubItem { Value = component.Location.FullNameIncludingDepartment },
                            new UltraListViewSubItem { Value = component.StatusText },
                            null
                        };
                        UltraListViewItem item;
                        // Locked directions are highlighted red and "Either" grey so they stand
                        // out in the list.
                        if (component.Part.Directional) {
                            var directionSubItem = new UltraListViewSubItem { Value = component.CurrentDirectionString };
                            if (component.DirectionLocked) {
                                directionSubItem.Appearance.BackColor = Color.Red;
                                directionSubItem.Appearance.ForeColor = Color.White;
                            }
                            else if (component.CurrentDirection == Component.Direction.Either) {
                                directionSubItem.Appearance.BackColor = Color.LightGray;
                            }
                            subItems[5] = directionSubItem;
                        }
                        else {
                            // Non-directional parts show "-" in the hidden Direction column.
                            subItems[5] = new UltraListViewSubItem { Value = component.Part.Directional ? component.CurrentDirectionString : "-" };
                        }
                        item = new UltraListViewItem(
                            component.LifeCode + ((component.PartType == Part.PARTTYPE.Consumable) ? $" ( x {component.Count} )" : ""), subItems);
                        item.Appearance.BackColor = backcolor;
                        item.Appearance.ForeColor = forecolor;
                        item.Appearance.FontData.Strikeout = strikeout ? DefaultableBoolean.True : DefaultableBoolean.False;
                        item.Tag = component;
                        // Chassis-mounted candidates override the colours from
                        // GetDisplayCharacteristics with a yellow row and a chassis icon.
                        if (component.Location.IsChassis) {
                            item.Appearance.BackColor = ColorTranslator.FromHtml("#FFFF80");
                            item.Appearance.ForeColor = Color.Black;
                            item.Appearance.Image = Properties.Resources.chassis_16;
                        }
                        lvComponents.Items.Add(item);
                        // Keeps the previous choice selected after a rebuild, for example after a
                        // new component is added.
                        if (_swapInComponent != null && _swapInComponent.Id == component.Id) {
                            lvComponents.SelectedItems.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Any failure is reported and the list keeps whatever items were added before it.
                MessageBox.Show(@"Unable to list the available components: " + ex.Message, @"Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                lvComponents.EndUpdate();
                // When no earlier choice survived the rebuild, the first item is selected so the
                // list is never left without a pick.
                if (lvComponents.Items.Count > 0 && lvComponents.SelectedItems.Count == 0) {
                    lvComponents.SelectedItems.Add(lvComponents.Items[0]);
                }
            }
        }

        /// <summary>
        /// move the selected item in the list box to the next one matching the life code field
        /// or to the starting position if none found there
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bnFind_Click(object sender, EventArgs e) {
            string lifeCodeToFind = tbSwapInLifeCode.Text;
            if (string.IsNullOrEmpty(lifeCodeToFind)) { return; }
            // Searching starts just after the current selection; with item 2 selected, the loop
            // begins at index 3.
            int startingIndex = lvComponents.SelectedItems.Count == 0 ? 0 : lvComponents.SelectedItems[0].Index + 1;
            bool found = false;
            for (int index = startingIndex; index < lvComponents.Items.Count; index++) {
                UltraListViewItem item = lvComponents.Items[index];
                // Matches any part of the life code, case-sensitively, because string.Contains
                // compares ordinally.
                if ((item.Tag as Component).LifeCode.Contains(lifeCodeToFind)) {
                    lvComponents.SelectedItems.Clear();
                    lvComponents.SelectedItems.Add(item);
                    item.BringIntoView();
                    found = true;
                    break;
                }
            }
            if (!found) {
                // Starting at 0 means the whole list was already searched, so there is nothing to
                // wrap round to.
                if (startingIndex == 0) {
                    MessageBox.Show("No Components Found with matching life code", @"No Matches");
                    return;
                }
                if (MessageBox.Show(@"No more matches found. Do you want to start from the top?", @"No Matches",
                                    MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    lvComponents.SelectedItems.Clear();
                    // Clearing the selection first makes the recursive call start at index 0, and
                    // a miss there returns at the check above, so the recursion goes only one
                    // level deep.
                    bnFind_Click(sender, e); // recursive - restarts the search from the top
                }
            }
        }

        private void bnNewComponent_Click(object sender, EventArgs e) {
            Part part = Part.FindByName(cbSwapInPartNumber.Text);
            if (part == null) {
                return;
            }
            Location location;
            // The new component's location is the first location of the logged-in department,
            // unless settings name a department and location that can be found.
            if (Properties.Settings.Default.UserCreateComponentPartsViewDefault) {
                location = GlobalSettings.Instance.LoggedInDepartment.Locations(0)[0];
            }
            else {
                location = CALDARIO.LifeCheck.Location.FindByName(Properties.Settings.Default.UserCreateComponentPartsViewDepartment,
                                               Properties.Settings.Default.UserCreateComponentPartsViewLocation);
                if (location == null) {
                    location = GlobalSettings.Instance.LoggedInDepartment.Locations(0)[0];
                }
            }
            // The new component gets the next life code for the part.
            FormAddComponent dlg = new FormAddComponent(null, part, null, location, LifeCode.GetNextLifeCode(part, false));
            if (dlg.ShowDialog() == DialogResult.OK) {
                // Rebuilds the list only on OK so the new component can be chosen.
                DisplayAvailableComponents();
            }
        }

        private void bnOk_Click(object sender, EventArgs e) {
            // get the ListViewItem that is selected, we already know that there is only 1 selected
            // this allows us to get the Tag property of the watch item which stores the Component
            // value when we populated the list with the serach results.
            string primaryContainerName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PrimaryContainerName,
                LifeCheckSettings.DEF_PRIMARYCONTAINERNAME);
            // Index 0 is valid because Swap is enabled only while exactly one item is selected.
            _swapInComponent = lvComponents.SelectedItems[0].Tag as Component;
            
            // The warning appears only when the user setting is on and the chosen component is
            // already on a chassis; No is the default button.
            if (Properties.Settings.Default.UserWarnSwapOffChassis && _swapInComponent.Location.IsChassis &&
                MessageBox.Show(@"The Component being Swapped-in is already on another " + primaryContainerName + ".  Are you sure you want to do this?", @"Confirm", 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                // Sets the form's result to Cancel so the caller does not proceed with the swap.
                DialogResult = DialogResult.Cancel;
                return;
            }
        }

        public void DoSwap() {
            // When the consumable being swapped in holds more units than the one swapped out, it
            // is split: with 3 out and 10 in, the swap-in count becomes 3 and is saved, and a new
            // component with the other 7 is created in the swap-in's location with an empty life
            // code.
            if (_swapInComponent.PartType == Part.PARTTYPE.Consumable && _swapOutComponent.Count < _swapInComponent.Count) {
                int originalSwapOutCount = _swapInComponent.Count;
                _swapInComponent.Count = _swapOutComponent.Count;
                _swapInComponent.Update();
                // we are swapping less than the lifecode is holding, so create a new lifecode with the remainder in the swapped in location
                Component newComponent = new Component(_swapInComponent.Part, _swapInComponent.Location, "") {
                    Count = originalSwapOutCount - _swapOutComponent.Count
                };
                newComponent.Add(null, true);
            }
            // Passes null as the location when "Swap Component Locations" is ticked, otherwise the
            // location chosen in the panel, together with the selected status and the note text.
            Component.SwapComponents(_swapOutComponent, _swapInComponent,
                                     Properties.Settings.Default.SwapToTeam,
                                     cbUseSourceLocation.Checked ? null : _selectedLocation,
                                     (ComponentStatus)ddlStatus.SelectedItem.ListObject, tbNoteText.Text);
            MessageBox.Show(@"Components have been swapped", Properties.Resources.Success);
        }

        protected override void Dispose(bool disposing) {
            // The designer container owns the tooltip manager, so disposing it releases that
            // manager.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: Swap starts disabled until a list item is
        /// selected, and the location panel starts disabled because the checkbox starts ticked.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSwapComponent));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            UltraToolTipInfo ultraToolTipInfo1 = new UltraToolTipInfo("Enter a note to highlight why this component is being swapped out", Infragistics.Win.ToolTipImage.Default, null, DefaultableBoolean.Default);
            UltraToolTipInfo ultraToolTipInfo2 = new UltraToolTipInfo("Update the status of the component being swapped out", Infragistics.Win.ToolTipImage.Default, null, DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new UltraListViewSubItemColumn("DistanceRun");
            UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new UltraListViewSubItemColumn("lifeleft");
            UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new UltraListViewSubItemColumn("To Next Service");
            UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new UltraListViewSubItemColumn("Current Location");
            UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new UltraListViewSubItemColumn("Status");
            UltraListViewSubItemColumn ultraListViewSubItemColumn6 = new UltraListViewSubItemColumn("Direction");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.bnCancel = new UltraButton();
            this.bnOk = new UltraButton();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.tbNoteText = new System.Windows.Forms.TextBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ddlStatus = new UltraComboEditor();
            this.tbLifeCode = new System.Windows.Forms.TextBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbPartNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraGroupBox2 = new UltraGroupBox();
            this.bnFind = new UltraButton();
            this.tbSwapInLifeCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbSwapInPartNumber = new UltraComboEditor();
            this.tbSwapinPartDescription = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelSwapOutLocation = new System.Windows.Forms.Panel();
            this.selectLocationControl = new SelectLocationControl();
            this.comboSwapDepartment = new UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.cbUseSourceLocation = new UltraCheckEditor();
            this.lvComponents = new UltraListView();
            this.ultraToolTipManager1 = new UltraToolTipManager(this.components);
            this.bnNewComponent = new UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSwapInPartNumber)).BeginInit();
            this.panelSwapOutLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSwapDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseSourceLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvComponents)).BeginInit();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance1.Image = Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance1;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(597, 666);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(75, 28);
            this.bnCancel.TabIndex = 0;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.bnOk.Appearance = appearance2;
            this.bnOk.DialogResult = DialogResult.OK;
            this.bnOk.Enabled = false;
            this.bnOk.Location = new Point(501, 666);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new Size(90, 28);
            this.bnOk.TabIndex = 4;
            this.bnOk.Text = "&Swap";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            appearance3.BackColor = Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance3;
            this.ultraGroupBox1.Controls.Add(this.tbNoteText);
            this.ultraGroupBox1.Controls.Add(this.lblItemName);
            this.ultraGroupBox1.Controls.Add(this.label7);
            this.ultraGroupBox1.Controls.Add(this.ddlStatus);
            this.ultraGroupBox1.Controls.Add(this.tbLifeCode);
            this.ultraGroupBox1.Controls.Add(this.tbDescription);
            this.ultraGroupBox1.Controls.Add(this.tbPartNumber);
            this.ultraGroupBox1.Controls.Add(this.label5);
            this.ultraGroupBox1.Controls.Add(this.label3);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Location = new Point(12, 12);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new Size(660, 153);
            this.ultraGroupBox1.TabIndex = 1;
            this.ultraGroupBox1.Text = "Component to Swap";
            // 
            // tbNoteText
            // 
            this.tbNoteText.Location = new Point(94, 105);
            this.tbNoteText.Multiline = true;
            this.tbNoteText.Name = "tbNoteText";
            this.tbNoteText.Size = new Size(556, 33);
            this.tbNoteText.TabIndex = 9;
            ultraToolTipInfo1.ToolTipText = "Enter a note to highlight why this component is being swapped out";
            this.ultraToolTipManager1.SetUltraToolTip(this.tbNoteText, ultraToolTipInfo1);
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.BackColor = Color.Transparent;
            this.lblItemName.Location = new Point(20, 108);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new Size(57, 13);
            this.lblItemName.TabIndex = 8;
            this.lblItemName.Text = "Note Text:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Location = new Point(20, 82);
            this.label7.Name = "label7";
            this.label7.Size = new Size(43, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Status :";
            // 
            // ddlStatus
            // 
            this.ddlStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.ddlStatus.Location = new Point(95, 78);
            this.ddlStatus.Name = "ddlStatus";
            this.ddlStatus.Size = new Size(169, 21);
            this.ddlStatus.TabIndex = 7;
            ultraToolTipInfo2.ToolTipText = "Update the status of the component being swapped out";
            this.ultraToolTipManager1.SetUltraToolTip(this.ddlStatus, ultraToolTipInfo2);
            // 
            // tbLifeCode
            // 
            this.tbLifeCode.Location = new Point(412, 26);
            this.tbLifeCode.Name = "tbLifeCode";
            this.tbLifeCode.ReadOnly = true;
            this.tbLifeCode.Size = new Size(238, 20);
            this.tbLifeCode.TabIndex = 3;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new Point(95, 52);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ReadOnly = true;
            this.tbDescription.Size = new Size(555, 20);
            this.tbDescription.TabIndex = 5;
            // 
            // tbPartNumber
            // 
            this.tbPartNumber.Location = new Point(95, 26);
            this.tbPartNumber.Name = "tbPartNumber";
            this.tbPartNumber.ReadOnly = true;
            this.tbPartNumber.Size = new Size(236, 20);
            this.tbPartNumber.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(348, 29);
            this.label5.Name = "label5";
            this.label5.Size = new Size(58, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Life Code :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(20, 55);
            this.label3.Name = "label3";
            this.label3.Size = new Size(69, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Description : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(20, 29);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Part Number : ";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ultraGroupBox2.Controls.Add(this.bnFind);
            this.ultraGroupBox2.Controls.Add(this.tbSwapInLifeCode);
            this.ultraGroupBox2.Controls.Add(this.label9);
            this.ultraGroupBox2.Controls.Add(this.cbSwapInPartNumber);
            this.ultraGroupBox2.Controls.Add(this.tbSwapinPartDescription);
            this.ultraGroupBox2.Controls.Add(this.label8);
            this.ultraGroupBox2.Controls.Add(this.label6);
            this.ultraGroupBox2.Controls.Add(this.panelSwapOutLocation);
            this.ultraGroupBox2.Controls.Add(this.cbUseSourceLocation);
            this.ultraGroupBox2.Controls.Add(this.lvComponents);
            this.ultraGroupBox2.Location = new Point(12, 171);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new Size(660, 489);
            this.ultraGroupBox2.TabIndex = 3;
            this.ultraGroupBox2.Text = "Select Component to Swap-In";
            // 
            // bnFind
            // 
            appearance4.Image = Properties.Resources.Search_16;
            this.bnFind.Appearance = appearance4;
            this.bnFind.Location = new Point(585, 27);
            this.bnFind.Name = "bnFind";
            this.bnFind.Size = new Size(65, 28);
            this.bnFind.TabIndex = 11;
            this.bnFind.Text = "&Find";
            this.bnFind.Click += new EventHandler(this.bnFind_Click);
            // 
            // tbSwapInLifeCode
            // 
            this.tbSwapInLifeCode.Location = new Point(412, 31);
            this.tbSwapInLifeCode.Name = "tbSwapInLifeCode";
            this.tbSwapInLifeCode.Size = new Size(158, 20);
            this.tbSwapInLifeCode.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.Location = new Point(348, 36);
            this.label9.Name = "label9";
            this.label9.Size = new Size(61, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Life Code : ";
            // 
            // cbSwapInPartNumber
            // 
            this.cbSwapInPartNumber.Location = new Point(101, 30);
            this.cbSwapInPartNumber.MaxDropDownItems = 40;
            this.cbSwapInPartNumber.Name = "cbSwapInPartNumber";
            this.cbSwapInPartNumber.Size = new Size(236, 21);
            this.cbSwapInPartNumber.TabIndex = 8;
            this.cbSwapInPartNumber.Text = "ultraComboEditor1";
            this.cbSwapInPartNumber.SelectionChanged += new EventHandler(this.cbSwapInPartNumber_SelectionChanged);
            this.cbSwapInPartNumber.Leave += new EventHandler(this.cbSwapInPartNumber_Leave);
            // 
            // tbSwapinPartDescription
            // 
            this.tbSwapinPartDescription.Location = new Point(101, 61);
            this.tbSwapinPartDescription.Name = "tbSwapinPartDescription";
            this.tbSwapinPartDescription.ReadOnly = true;
            this.tbSwapinPartDescription.Size = new Size(549, 20);
            this.tbSwapinPartDescription.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Location = new Point(8, 64);
            this.label8.Name = "label8";
            this.label8.Size = new Size(69, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Description : ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Location = new Point(8, 36);
            this.label6.Name = "label6";
            this.label6.Size = new Size(75, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Part Number : ";
            // 
            // panelSwapOutLocation
            // 
            this.panelSwapOutLocation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelSwapOutLocation.Controls.Add(this.selectLocationControl);
            this.panelSwapOutLocation.Controls.Add(this.comboSwapDepartment);
            this.panelSwapOutLocation.Controls.Add(this.label1);
            this.panelSwapOutLocation.Enabled = false;
            this.panelSwapOutLocation.Location = new Point(0, 413);
            this.panelSwapOutLocation.Name = "panelSwapOutLocation";
            this.panelSwapOutLocation.Size = new Size(654, 70);
            this.panelSwapOutLocation.TabIndex = 7;
            // 
            // selectLocationControl
            // 
            this.selectLocationControl.BackColor = Color.Transparent;
            this.selectLocationControl.Department = null;
            this.selectLocationControl.IncludeChassis = false;
            this.selectLocationControl.IncludePrefixes = false;
            this.selectLocationControl.IncludeSharedLocations = false;
            this.selectLocationControl.Location = new Point(22, 33);
            this.selectLocationControl.Name = "selectLocationControl";
            this.selectLocationControl.Size = new Size(580, 33);
            this.selectLocationControl.TabIndex = 2;
            // 
            // comboSwapDepartment
            // 
            this.comboSwapDepartment.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboSwapDepartment.Location = new Point(95, 6);
            this.comboSwapDepartment.Name = "comboSwapDepartment";
            this.comboSwapDepartment.Size = new Size(175, 21);
            this.comboSwapDepartment.TabIndex = 1;
            this.comboSwapDepartment.SelectionChanged += new EventHandler(this.comboSwapDepartment_SelectionChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(20, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Department :";
            // 
            // cbUseSourceLocation
            // 
            this.cbUseSourceLocation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cbUseSourceLocation.AutoSize = true;
            this.cbUseSourceLocation.Checked = true;
            this.cbUseSourceLocation.CheckState = CheckState.Checked;
            this.cbUseSourceLocation.Location = new Point(8, 388);
            this.cbUseSourceLocation.Name = "cbUseSourceLocation";
            this.cbUseSourceLocation.Size = new Size(163, 17);
            this.cbUseSourceLocation.TabIndex = 6;
            this.cbUseSourceLocation.Text = "Swap Component Locations";
            this.cbUseSourceLocation.CheckedChanged += new EventHandler(this.cbUseSourceLocation_CheckedChanged);
            // 
            // lvComponents
            // 
            this.lvComponents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvComponents.ItemSettings.DefaultImage = Properties.Resources.component_16;
            this.lvComponents.ItemSettings.HideSelection = false;
            this.lvComponents.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvComponents.Location = new Point(8, 96);
            this.lvComponents.MainColumn.Key = "lifecode";
            this.lvComponents.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.lvComponents.MainColumn.Text = "Life Code";
            this.lvComponents.MainColumn.VisiblePositionInDetailsView = 0;
            this.lvComponents.MainColumn.Width = 150;
            this.lvComponents.Name = "lvComponents";
            this.lvComponents.Size = new Size(646, 277);
            ultraListViewSubItemColumn1.Key = "DistanceRun";
            ultraListViewSubItemColumn1.Text = "Distance Run";
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn1.Width = 100;
            ultraListViewSubItemColumn2.DataType = typeof(double);
            ultraListViewSubItemColumn2.Key = "lifeleft";
            ultraListViewSubItemColumn2.Text = "Life Left";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumn2.Width = 100;
            ultraListViewSubItemColumn3.DataType = typeof(double);
            ultraListViewSubItemColumn3.Key = "To Next Service";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn3.Width = 100;
            ultraListViewSubItemColumn4.DataType = typeof(string);
            ultraListViewSubItemColumn4.Key = "Current Location";
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 5;
            ultraListViewSubItemColumn4.Width = 200;
            ultraListViewSubItemColumn5.Key = "Status";
            ultraListViewSubItemColumn5.Text = "Status";
            ultraListViewSubItemColumn5.VisiblePositionInDetailsView = 4;
            ultraListViewSubItemColumn6.Key = "Direction";
            this.lvComponents.SubItemColumns.AddRange(new UltraListViewSubItemColumn[] {
                ultraListViewSubItemColumn1,
                ultraListViewSubItemColumn2,
                ultraListViewSubItemColumn3,
                ultraListViewSubItemColumn4,
                ultraListViewSubItemColumn5,
                ultraListViewSubItemColumn6});
            this.lvComponents.TabIndex = 5;
            this.lvComponents.Text = "ultraListView1";
            this.lvComponents.View = UltraListViewStyle.Details;
            this.lvComponents.ViewSettingsDetails.FullRowSelect = true;
            this.lvComponents.ItemSelectionChanged += new ItemSelectionChangedEventHandler(this.lvComponents_ItemSelectionChanged);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            // 
            // bnNewComponent
            // 
            this.bnNewComponent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            appearance5.Image = Properties.Resources.add16;
            this.bnNewComponent.Appearance = appearance5;
            this.bnNewComponent.Location = new Point(16, 666);
            this.bnNewComponent.Name = "bnNewComponent";
            this.bnNewComponent.Size = new Size(124, 28);
            this.bnNewComponent.TabIndex = 5;
            this.bnNewComponent.Text = "&New Component";
            this.bnNewComponent.Click += new EventHandler(this.bnNewComponent_Click);
            // 
            // FormSwapComponent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 706);
            this.Controls.Add(this.bnNewComponent);
            this.Controls.Add(this.ultraGroupBox2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.MinimumSize = new Size(580, 600);
            this.Name = "FormSwapComponent";
            this.Text = "Swap Component on Chassis";
            this.Load += new EventHandler(this.FormSwapComponent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSwapInPartNumber)).EndInit();
            this.panelSwapOutLocation.ResumeLayout(false);
            this.panelSwapOutLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSwapDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseSourceLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvComponents)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
