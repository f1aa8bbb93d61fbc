/*
 * Edits the fault-tracking settings: groups, the people in each group, fault priorities and fault
 * statuses with their order, how closed faults are shown, and the prefix for fault numbers outside
 * events. The constructor only builds and wires the controls. OnPanelOpening calls Initialise,
 * which loads each list from storage into a BindingList bound to a list box and reads the
 * single-value settings from GlobalSettings. Each handler opens a dialog, saves through the
 * entity's Add, Update or Delete, and then makes the same change in the bound list so the screen
 * matches storage. Changing the group selection reloads the personnel view, and each single-value
 * setting is written as soon as it changes.
 */
#region Using directives

using Infragistics.Win.UltraWinStatusBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Printing=System.Drawing.Printing;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Forms;

#endregion

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// User Control used for configuring all fault tracker settings.
    /// </summary>
    public class FaultTrackSettingsPanel : LifeCheckMainPanel
    {
        #region Declarations

        /// <summary>
        /// Index 0 of _groups is always the "&lt;Any&gt;" placeholder inserted in Initialise.
        /// </summary>
        private BindingList<Group> _groups;
        /// <summary>
        /// Filled again by UpdatePersonnel on every group selection change, so any earlier contents
        /// are thrown away.
        /// </summary>
        private BindingList<Person> _personnel;
        /// <summary>
        /// Its order is the display order. The up and down handlers keep this order in step with
        /// the swapped Sequence values.
        /// </summary>
        private BindingList<FaultPriority> _faultPriorities;
        /// <summary>
        /// Kept in display order the same way as the priorities.
        /// </summary>
        private BindingList<FaultStatus> _faultStatuses;
        /// <summary>
        /// Dispose disposes this container only when it is non-null.
        /// </summary>
        private IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton bnEditGroup;
        private Infragistics.Win.Misc.UltraButton bnDeleteGroup;
        private Infragistics.Win.Misc.UltraButton bnAddGroup;
        /// <summary>
        /// Bound to _groups in Initialise, so index 0 is always the "&lt;Any&gt;" placeholder.
        /// </summary>
        private ListBox lbGroups;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Rebuilt item by item in UpdatePersonnel rather than data-bound. The designer sorts its
        /// Name column ascending.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView lvPersonnel;
        private Infragistics.Win.Misc.UltraButton bnPersonnelEdit;
        private Infragistics.Win.Misc.UltraButton bnPersonnelDelete;
        private Infragistics.Win.Misc.UltraButton bnPersonnelAdd;
        private Label label3;
        private Infragistics.Win.Misc.UltraButton bnEditFaultPriority;
        private Infragistics.Win.Misc.UltraButton bnDeleteFaultPriority;
        private Infragistics.Win.Misc.UltraButton bnAddFaultPriority;
        private ListBox lbFaultPriorities;
        private Infragistics.Win.Misc.UltraButton bnEditFaultStatus;
        private Infragistics.Win.Misc.UltraButton bnDeleteFaultStatus;
        private Infragistics.Win.Misc.UltraButton bnAddFaultStatus;
        private ListBox lbFaultStatus;
        private Label label4;
        private Infragistics.Win.Misc.UltraButton bnFaultPriorityDown;
        private Infragistics.Win.Misc.UltraButton bnFaultPriorityUp;
        private Infragistics.Win.Misc.UltraButton bnNotificationSetup;
        private Label label5;
        private Infragistics.Win.Misc.UltraButton bnFaultStatusDown;
        private Infragistics.Win.Misc.UltraButton bnFaultStatusUp;
        /// <summary>
        /// The state is stored as "y" or "n".
        /// </summary>
        private CheckBox cbClosedFaultStrikeout;
        /// <summary>
        /// Stores the closed-fault colour as an HTML colour string.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker ucpClosedFaults;
        private Infragistics.Win.Misc.UltraLabel ultraLabel79;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Label lblPrimaryAssembly;
        /// <summary>
        /// Saved only on Leave, which also refreshes the sample number.
        /// </summary>
        private TextBox tbNonEventFaultPrefix;
        private Label label6;
        /// <summary>
        /// Shows only the text built by the prefix Leave handler. It has no handler, so text typed
        /// into it is not stored.
        /// </summary>
        private TextBox tbSampleFaultNumber;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="FaultTrackSettingsPanel"/> class.
        /// </summary>
        public FaultTrackSettingsPanel()
        {
            // No data is loaded here. The lists and settings stay empty until OnPanelOpening calls
            // Initialise.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Each setting is written as soon as it changes, so nothing is pending when the panel
        /// closes.
        /// </summary>
        public override void OnPanelClosing()
        {
            // nothing to do here
        }

        /// <summary>
        /// All lists and settings are reloaded from storage each time the panel opens, which
        /// replaces any earlier bound lists.
        /// </summary>
        public override void OnPanelOpening()
        {
            Initialise();
        }

        #region Private Methods
        /// <summary>
        /// Initialises all the dialog controls.
        /// </summary>
        private void Initialise()
        {
            Groups groups = Groups.GetAll();
            // A placeholder "<Any>" entry with Id 0 always sits at index 0. Everything below
            // treats index 0 as "not a real group": it cannot be edited or deleted, and it does
            // not count when checking whether any groups exist.
            groups.Insert(0, new Group(0, "<Any>", 0));
            // The BindingList wraps the loaded collection, so the list box sees items added or
            // removed through _groups.
            _groups = new BindingList<Group>(groups);
            lbGroups.DataSource = _groups;
            lbGroups.DisplayMember = "Name";
            // Handlers read SelectedItem, not SelectedValue, so the Id value member is not used in
            // this class.
            lbGroups.ValueMember = "Id";
            // With "<Any>" always present the count is never zero here, so index 0 is selected.
            lbGroups.SelectedIndex = (_groups.Count == 0 ? -1 : 0);

            FaultPriorityList faultPriorities = FaultPriorityList.GetAll();
            _faultPriorities = new BindingList<FaultPriority>(faultPriorities);
            lbFaultPriorities.DataSource = _faultPriorities;
            lbFaultPriorities.DisplayMember = "Name";
            lbFaultPriorities.ValueMember = "Id";
            // An empty list leaves -1. The edit, delete and move handlers all return early on -1.
            lbFaultPriorities.SelectedIndex = (_faultPriorities.Count == 0 ? -1 : 0);

            FaultStatusList faultStatuses = FaultStatusList.GetAll();
            _faultStatuses = new BindingList<FaultStatus>(faultStatuses);
            lbFaultStatus.DataSource = _faultStatuses;
            lbFaultStatus.DisplayMember = "Name";
            lbFaultStatus.ValueMember = "Id";
            lbFaultStatus.SelectedIndex = (_faultStatuses.Count == 0 ? -1 : 0);

            // The stored HTML colour replaces the designer's LightGreen. "#C0FFC0" is used only
            // when nothing is stored.
            ucpClosedFaults.ColorHtml = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorClosedFaults, "#C0FFC0");
            // The setting is stored as "y" or "n". Any other stored value reads as unchecked.
            cbClosedFaultStrikeout.Checked = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.StrikoutClosedFaults, "n") == "y";

            // The default "F" applies only when no prefix is stored.
            tbNonEventFaultPrefix.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.NonEventFaultPrefix, "F");
            // This calls the Leave handler to fill the sample number. The handler also writes the
            // prefix back, so opening the panel stores the loaded value, or "F" if none was
            // stored.
            tbNonEventFaultPrefix_Leave(null, null);
        }
        #endregion

        #region Events

        #region Groups

        /// <summary>
        /// Button states are worked out again only when the selection changes. For example, with
        /// "&lt;Any&gt;", A and B loaded, selecting A enables both Edit and Delete. After B is
        /// deleted the count is 2, so the next selection change disables Delete.
        /// </summary>
        private void lbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            bnEditGroup.Enabled = lbGroups.SelectedIndex > 0;
            // Index 0 is "<Any>", so a count of 2 means only one real group is left. Delete stays
            // disabled then, so the last real group can never be removed from here.
            if (lbGroups.SelectedIndex == 0 || lbGroups.Items.Count == 2)
                bnDeleteGroup.Enabled = false;
            else
                bnDeleteGroup.Enabled = true;

            // The personnel view is reloaded on every selection change, including a change to
            // "<Any>".
            UpdatePersonnel();
        }

        /// <summary>
        /// Loads the people for the selected group from storage into a new _personnel list and
        /// rebuilds every row of the list view. BeginUpdate and EndUpdate bracket the rebuild so
        /// the view redraws once. The finally block calls EndUpdate even when the catch swallows an
        /// exception partway through, which can leave the view holding only the rows added before
        /// the error. Add, edit and delete for personnel all end by calling this method.
        /// </summary>
        private void UpdatePersonnel()
        {
            // The selected item may be the "<Any>" group, whose Id is 0.
            Personnel personnel = Personnel.GetAll((Group)lbGroups.SelectedItem);
            _personnel = new BindingList<Person>(personnel);
            lvPersonnel.BeginUpdate();
            try
            {
                // The old rows are cleared first, or each reload would add a second copy of every
                // person.
                lvPersonnel.Items.Clear();
                foreach ( Person person in _personnel )
                {
                    // The main column shows the person's groups and the sub-item shows the name.
                    // Tag keeps the Person so that edit and delete can get it back from the
                    // selected row.
                    Infragistics.Win.UltraWinListView.UltraListViewItem item
                        = new Infragistics.Win.UltraWinListView.UltraListViewItem(person.MemberOfGroups, new Infragistics.Win.UltraWinListView.UltraListViewSubItem[]{new Infragistics.Win.UltraWinListView.UltraListViewSubItem() {Value=person.Name}});
                    // The edit and delete handlers cast Tag back to Person, so each row must carry
                    // its Person here.
                    item.Tag = person;
                    lvPersonnel.Items.Add(item);
                }
            }
            catch (Exception)
            { }
            finally
            {
                lvPersonnel.EndUpdate();
            }
        }

        /// <summary>
        /// A double-click on an item opens Edit. A double-click on empty space opens Add.
        /// </summary>
        private void lbGroups_DoubleClick(object sender, EventArgs e)
        {
            {
                //Converting from Screen to Client
                Point p = lbGroups.PointToClient(Control.MousePosition);
                // MousePosition is in screen coordinates, so it is converted to list-box
                // coordinates before the hit test.
                int index = lbGroups.IndexFromPoint(p);
                // IndexFromPoint returns -1 when the double-click lands below the last item. That
                // opens Add; a click on an item opens Edit.
                if (index ==

                -1) //No item selected at this point.
                    this.bnAddGroup_Click(sender, e);
                else
                    this.bnEditGroup_Click(sender, e); //item selected
            }
        }

        /// <summary>
        /// Builds a group from the entered name alone and saves it. The current selection and the
        /// personnel view are left as they were.
        /// </summary>
        private void bnAddGroup_Click(object sender, EventArgs e)
        {           
            // The names currently in the list, including "<Any>", are passed to the input form.
            FormSingleInput form = new FormSingleInput("New Group", "Group Name : ", "", _groups.Select(Group => Group.Name).ToList());
            if (form.ShowDialog() != DialogResult.OK)
                return;

            // Only Name is set here; the Id the group carries after Add comes from storage.
            Group group = new Group { Name = form.InputValue };
            // The group is saved first and then appended, so a new group appears at the end of the
            // list.
            group.Add();
            _groups.Add(group);
        }

        /// <summary>
        /// Renames the selected group in place on the same instance held by _groups, which lets
        /// IndexOf find it for ResetItem.
        /// </summary>
        private void bnEditGroup_Click(object sender, EventArgs e)
        {
            // This returns for no selection (-1) and for "<Any>" (0).
            if (lbGroups.SelectedIndex <= 0)
                return;

            Group group = (Group)lbGroups.SelectedItem;

            // The current name fills the input box, and the existing names go in as the last
            // argument, as in Add.
            FormSingleInput form = new FormSingleInput("Edit Group", "Group Name : ", group.Name, _groups.Select(Group => Group.Name).ToList());
            if (form.ShowDialog() != DialogResult.OK)
                return;

            group.Name = form.InputValue;
            // Storage is updated before the display is refreshed.
            group.Update();
            // ResetItem makes the list box redraw the renamed entry. Changing Name alone does not
            // refresh the display.
            _groups.ResetItem(_groups.IndexOf(group));
        }

        private void bnDeleteGroup_Click(object sender, EventArgs e)
        {
            // This repeats the button-state rule in case the handler runs while the button state
            // is stale: nothing happens for "<Any>" or for the last real group.
            if (lbGroups.SelectedIndex <= 0 || lbGroups.Items.Count <= 2)
                return;

            Group group = (Group)lbGroups.SelectedItem;
            // The group is deleted from storage first and then removed from the bound list.
            group.Delete();
            _groups.Remove(group);
        }
        #endregion

        #region Personnel
        /// <summary>
        /// EventArgs is passed as null; the edit handler does not read it.
        /// </summary>
        private void lvPersonnel_ItemDoubleClick(object sender, Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs e)
        {
            // A double-click on a row behaves like the Edit button, including its
            // exactly-one-selected check.
            bnPersonnelEdit_Click(sender, null);
        }

        private void lvPersonnel_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            // Edit and Delete work on exactly one person, so both are off for zero or several
            // selected.
            bnPersonnelEdit.Enabled = bnPersonnelDelete.Enabled = lvPersonnel.SelectedItems.Count == 1;
        }

        /// <summary>
        /// Personnel can be added only after at least one real group exists.
        /// </summary>
        private void bnPersonnelAdd_Click(object sender, EventArgs e)
        {
            // A count of 1 means only "<Any>" is present, so no real group exists yet.
            if (_groups.Count <= 1)
            {
                MessageBox.Show("You must create a group before adding people.", "No Groups");
                return;
            }

            // null is passed where the edit handler passes the selected Person.
            FormPersonDetails form = new FormPersonDetails(null);
            // The person is added to the bound list, but the view is rebuilt from storage right
            // after, whatever the dialog result.
            if ( form.ShowDialog() == DialogResult.OK )
                _personnel.Add( form.GetPerson );
            // This runs on OK and on Cancel, so the view is rebuilt either way.
            UpdatePersonnel();
        }

        /// <summary>
        /// Opens the details form on the selected person. The view is reloaded only on OK, so
        /// Cancel leaves the rows as they were.
        /// </summary>
        private void bnPersonnelEdit_Click(object sender, EventArgs e)
        {
            if (lvPersonnel.SelectedItems.Count != 1)
                return;

            // The Tag was set when UpdatePersonnel built the row.
            Person person = (Person)lvPersonnel.SelectedItems[0].Tag;
            FormPersonDetails form = new FormPersonDetails(person);
            if ( form.ShowDialog() == DialogResult.OK )
                UpdatePersonnel();
        }

        /// <summary>
        /// Asks for confirmation, deletes the selected person, and reloads the view from storage.
        /// </summary>
        private void bnPersonnelDelete_Click(object sender, EventArgs e)
        {
            if (lvPersonnel.SelectedItems.Count != 1)
                return;

            Person person = (Person)lvPersonnel.SelectedItems[0].Tag;

            // Button2 (No) is the default, so pressing Enter does not delete.
            if ( MessageBox.Show("Are you sure that you want to delete this person?  If they are associated with any Faults or Purchase Orders they will be retained but marked as deleted, if not they will be physically deleted" ,"Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.No )
                return;

            person.Delete();
            // The list is reloaded right after, so the view reflects whatever Delete left in
            // storage, whether the person was marked deleted or removed.
            _personnel.Remove(person);

            // Reloading rebuilds the rows for the group still selected.
            UpdatePersonnel();
        }
        #endregion

        #region Fault Priorities
        private void lbFaultPriorities_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "no selection" (-1) disables these buttons. Every entry, including the first,
            // can be edited or deleted.
            bnEditFaultPriority.Enabled = bnDeleteFaultPriority.Enabled = lbFaultPriorities.SelectedIndex != -1;
        }

        /// <summary>
        /// Same hit test as for groups. Any item here opens Edit, because priorities have no
        /// placeholder entry.
        /// </summary>
        private void lbFaultPriorities_DoubleClick(object sender, EventArgs e)
        {
            {
                //Converting from Screen to Client
                Point p = lbFaultPriorities.PointToClient(Control.MousePosition);
                int index = lbFaultPriorities.IndexFromPoint(p);
                if (index == -1) //No item selected at this point.
                    this.bnAddFaultPriority_Click(sender, e);
                else
                    this.bnEditFaultPriority_Click(sender, e); //item selected
            }
        }

        /// <summary>
        /// Unlike the status Add, this handler makes no Add call of its own. It takes the Id from
        /// the form's result and reloads the priority by that Id.
        /// </summary>
        private void bnAddFaultPriority_Click(object sender, EventArgs e)
        {
            FormAddFaultPriority form = new FormAddFaultPriority(null);
            if ( form.ShowDialog() != DialogResult.OK )
                return;

            FaultPriority priority = form.FaultPriority;
            // The new priority is reloaded by Id, so the list holds the stored copy and not the
            // one built by the form.
            priority = FaultPriority.GetDetails(priority.Id);
            // The priority is appended at the end of the list, whatever its Sequence value.
            _faultPriorities.Add(priority);
        }

        /// <summary>
        /// The form gets the selected instance. ResetItem then refreshes the row for whatever
        /// instance the form returns.
        /// </summary>
        private void bnEditFaultPriority_Click(object sender, EventArgs e)
        {
            if (lbFaultPriorities.SelectedIndex < 0)
                return;

            FaultPriority priority = (FaultPriority)lbFaultPriorities.SelectedItem;
            FormAddFaultPriority form = new FormAddFaultPriority(priority);

            if (form.ShowDialog() != DialogResult.OK)
                return;

            priority = form.FaultPriority;
            // ResetItem needs the index of the instance held in the list.
            _faultPriorities.ResetItem(_faultPriorities.IndexOf(priority));
        }

        /// <summary>
        /// The reference check runs before Delete, so a priority in use stays in both storage and
        /// the list.
        /// </summary>
        private void bnDeleteFaultPriority_Click(object sender, EventArgs e)
        {
            if (lbFaultPriorities.SelectedIndex < 0)
                return;

            FaultPriority priority = (FaultPriority)lbFaultPriorities.SelectedItem;

            // A priority used by any fault cannot be deleted.
            if (FaultPriority.IsReferenced(priority.Id))
            {
                MessageBox.Show("You cannot delete this Fault Priority as it is referenced by 1 or more faults", "Error");
                return;
            }

            // Storage is changed first and the bound list second, the same order the other delete
            // handlers use.
            priority.Delete();
            _faultPriorities.Remove(priority);
        }

        /// <summary>
        /// The naming is inverted here: "current" is the item above the selection and "previous" is
        /// the selected item. Their Sequence values are swapped and both are saved. Then the
        /// selected item is moved one place up and stays selected. For example, selected at index 3
        /// with Sequence 40, and above it Sequence 30: the selected item gets 30 and moves to index
        /// 2.
        /// </summary>
        private void bnFaultPriorityUp_Click(object sender, EventArgs e)
        {
            // This returns for no selection and for the top item, which has nothing above it to
            // swap with.
            if (lbFaultPriorities.SelectedIndex <= 0)
                return;

            FaultPriority current = (FaultPriority)lbFaultPriorities.Items[lbFaultPriorities.SelectedIndex - 1];
            FaultPriority previous = (FaultPriority)lbFaultPriorities.Items[lbFaultPriorities.SelectedIndex];

            // Only the two Sequence values are swapped. No other item's Sequence changes.
            int tmp = current.Sequence;
            current.Sequence = previous.Sequence;
            previous.Sequence = tmp;
            // Both items are saved before the list is reordered.
            current.Update();
            previous.Update();
            // It is removed first so that IndexOf(current) gives the slot to insert into.
            // Inserting at that index puts the moved item directly above "current".
            _faultPriorities.Remove(previous);
            int index = _faultPriorities.IndexOf(current);
            _faultPriorities.Insert(index, previous);
            // Removing the selected item moved the selection, so it is set again on the moved
            // item's new index.
            lbFaultPriorities.SelectedIndex = _faultPriorities.IndexOf(previous);
        }

        /// <summary>
        /// The selected item trades Sequence with the one below it, and both are saved. The lower
        /// item is then reinserted just above the selected one, so the two swap places in the list.
        /// </summary>
        private void bnFaultPriorityDown_Click(object sender, EventArgs e)
        {
            // Nothing happens with no selection or when the last item is selected, because there
            // is no item below to swap with.
            if (lbFaultPriorities.SelectedIndex == -1 || lbFaultPriorities.SelectedIndex == lbFaultPriorities.Items.Count - 1)
                return;

            // Here "current" is the selected item and "next" is the one below it.
            FaultPriority current = (FaultPriority)lbFaultPriorities.Items[lbFaultPriorities.SelectedIndex];
            FaultPriority next = (FaultPriority)lbFaultPriorities.Items[lbFaultPriorities.SelectedIndex + 1];

            // This is the same two-value swap as Up. For example, selected Sequence 20 and next
            // Sequence 30 become 30 and 20.
            int tmp = current.Sequence;
            current.Sequence = next.Sequence;
            next.Sequence = tmp;
            current.Update();
            next.Update();
            // Trace: selected index 1, next index 2. Removing next leaves current at 1, and
            // inserting next at 1 pushes current to 2.
            _faultPriorities.Remove(next);
            _faultPriorities.Insert(_faultPriorities.IndexOf(current), next);
        }
        #endregion

        #region Fault Statuses
        /// <summary>
        /// As for priorities, only "no selection" disables Edit and Delete.
        /// </summary>
        private void lbFaultStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            bnEditFaultStatus.Enabled = bnDeleteFaultStatus.Enabled = lbFaultStatus.SelectedIndex != -1;
        }

        /// <summary>
        /// Same hit test: empty space opens Add and an item opens Edit.
        /// </summary>
        private void lbFaultStatus_DoubleClick(object sender, EventArgs e)
        {
            {
                //Converting from Screen to Client
                Point p = lbFaultStatus.PointToClient(Control.MousePosition);
                int index = lbFaultStatus.IndexFromPoint(p);
                if (index == -1) //No item selected at this point.
                    this.bnAddFaultStatus_Click(sender, e);
                else
                    this.bnEditFaultStatus_Click(sender, e); //item selected
            }
        }

        /// <summary>
        /// The existing status names are passed to the input form, as for groups.
        /// </summary>
        private void bnAddFaultStatus_Click(object sender, EventArgs e)
        {
            FormSingleInput form = new FormSingleInput("New Fault Status", "Name : ", "", _faultStatuses.Select(fault => fault.Name).ToList());
            if (form.ShowDialog() != DialogResult.OK)
                return;

            FaultStatus status = new FaultStatus(form.InputValue);
            // The status is saved first, and the Id it carries afterwards is used to reload it.
            status.Add();
            // The status is reloaded by Id after saving, so the list holds the stored copy.
            status = FaultStatus.GetDetails(status.Id);
            // It is appended at the end of the list.
            _faultStatuses.Add(status);
        }

        /// <summary>
        /// Renames the selected status in place and saves it. The instance stays in the list, so
        /// IndexOf finds it for ResetItem.
        /// </summary>
        private void bnEditFaultStatus_Click(object sender, EventArgs e)
        {
            if (lbFaultStatus.SelectedIndex < 0)
                return;

            FaultStatus status = (FaultStatus)lbFaultStatus.SelectedItem;
            FormSingleInput form = new FormSingleInput("Edit Fault Status", "Name : ", status.Name, _faultStatuses.Select(faultStatus => faultStatus.Name).ToList());
            if (form.ShowDialog() != DialogResult.OK)
                return;

            status.Name = form.InputValue;
            status.Update();
            _faultStatuses.ResetItem(_faultStatuses.IndexOf(status));
        }

        /// <summary>
        /// A status still referenced by any fault is kept in storage and in the list.
        /// </summary>
        private void bnDeleteFaultStatus_Click(object sender, EventArgs e)
        {
            if (lbFaultStatus.SelectedIndex < 0)
                return;

            FaultStatus status = (FaultStatus)lbFaultStatus.SelectedItem;
            // The reference check runs before Delete.
            if (FaultStatus.IsReferenced(status.Id))
            {
                MessageBox.Show("You cannot delete this Fault Status as it is referenced by 1 or more faults", "Error");
                return;
            }
            status.Delete();
            _faultStatuses.Remove(status);
        }

        /// <summary>
        /// This is the same swap-and-move as for priorities: "previous" is the selected status and
        /// it moves one place up.
        /// </summary>
        private void bnFaultStatusUp_Click(object sender, EventArgs e)
        {
            // This returns for no selection and for the first status.
            if (lbFaultStatus.SelectedIndex <= 0)
                return;

            FaultStatus current = (FaultStatus)lbFaultStatus.Items[lbFaultStatus.SelectedIndex - 1];
            FaultStatus previous = (FaultStatus)lbFaultStatus.Items[lbFaultStatus.SelectedIndex];

            // Only the two adjacent Sequence values are exchanged and saved.
            int tmp = current.Sequence;
            current.Sequence = previous.Sequence;
            previous.Sequence = tmp;
            current.Update();
            previous.Update();
            // The item is removed before IndexOf, so the index found is the slot directly above
            // "current".
            _faultStatuses.Remove(previous);
            int index = _faultStatuses.IndexOf(current);
            _faultStatuses.Insert(index, previous);
            // The moved status is selected again at its new position.
            lbFaultStatus.SelectedIndex = _faultStatuses.IndexOf(previous);
        }

        /// <summary>
        /// This is the same swap-and-move as for priority Down: the status below is reinserted
        /// above the selected one.
        /// </summary>
        private void bnFaultStatusDown_Click(object sender, EventArgs e)
        {
            // This returns for no selection and for the last status.
            if (lbFaultStatus.SelectedIndex == -1 || lbFaultStatus.SelectedIndex == lbFaultStatus.Items.Count - 1)
                return;

            FaultStatus current = (FaultStatus)lbFaultStatus.Items[lbFaultStatus.SelectedIndex];
            FaultStatus next = (FaultStatus)lbFaultStatus.Items[lbFaultStatus.SelectedIndex + 1];

            int tmp = current.Sequence;
            current.Sequence = next.Sequence;
            next.Sequence = tmp;
            current.Update();
            next.Update();
            // After next is removed, IndexOf(current) is current's own slot, so inserting there
            // moves current down by one.
            _faultStatuses.Remove(next);
            _faultStatuses.Insert(_faultStatuses.IndexOf(current), next);
        }
        #endregion

        #region Notifications
        /// <summary>
        /// Opens the notification settings modally. Nothing is read back from the form afterwards.
        /// </summary>
        private void bnNotificationSetup_Click(object sender, EventArgs e)
        {
            FormNotifications form = new FormNotifications();
            form.ShowDialog();
        }
        #endregion

        #region Other
        /// <summary>
        /// This fires for any colour change on the picker.
        /// </summary>
        private void ucpClosedFaults_ColorChanged(object sender, EventArgs e)
        {
            // The colour is stored as an HTML colour string every time it changes.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.ColorClosedFaults, ucpClosedFaults.ColorHtml, true);
        }

        /// <summary>
        /// "y" and "n" match the values Initialise compares against when loading. When Initialise
        /// changes Checked, this handler runs and writes the loaded value back.
        /// </summary>
        private void cbClosedFaultStrikeout_CheckedChanged(object sender, EventArgs e)
        {
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.StrikoutClosedFaults, cbClosedFaultStrikeout.Checked ? "y" : "n", true);
        }

        /// <summary>
        /// Also called from Initialise with null arguments. It reads neither sender nor e.
        /// </summary>
        private void tbNonEventFaultPrefix_Leave(object sender, EventArgs e)
        {
            // The prefix is saved when focus leaves the box, not on each keystroke. An empty box
            // is saved as an empty prefix.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.NonEventFaultPrefix, tbNonEventFaultPrefix.Text, true);

            // This counter value is used only to build the sample number shown to the user.
            int startIndex = 1;

            // The sample uses prefix, underscore, today's date as yyyyMMdd, underscore, then a
            // counter padded to three digits. Prefix "F" gives "F_" + date + "_001". D3 only pads,
            // so 1234 would print as "1234".
            tbSampleFaultNumber.Text = tbNonEventFaultPrefix.Text + "_" + DateTime.Today.ToString( "yyyyMMdd" ) + "_" + startIndex.ToString( "D3" );
        }
        #endregion
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose, not from a finaliser.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base control's cleanup runs in every case.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its position, appearance and tab order, and attaches the
        /// handlers this class defines. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket
        /// the setup so layout runs once at the end. The personnel Name column is set to sort
        /// ascending, so rows show in name order whatever order UpdatePersonnel adds them in.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Name");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bnEditGroup = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteGroup = new Infragistics.Win.Misc.UltraButton();
            this.bnAddGroup = new Infragistics.Win.Misc.UltraButton();
            this.lbGroups = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lvPersonnel = new Infragistics.Win.UltraWinListView.UltraListView();
            this.bnPersonnelEdit = new Infragistics.Win.Misc.UltraButton();
            this.bnPersonnelDelete = new Infragistics.Win.Misc.UltraButton();
            this.bnPersonnelAdd = new Infragistics.Win.Misc.UltraButton();
            this.label3 = new System.Windows.Forms.Label();
            this.bnEditFaultPriority = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteFaultPriority = new Infragistics.Win.Misc.UltraButton();
            this.bnAddFaultPriority = new Infragistics.Win.Misc.UltraButton();
            this.lbFaultPriorities = new System.Windows.Forms.ListBox();
            this.bnEditFaultStatus = new Infragistics.Win.Misc.UltraButton();
            this.bnDeleteFaultStatus = new Infragistics.Win.Misc.UltraButton();
            this.bnAddFaultStatus = new Infragistics.Win.Misc.UltraButton();
            this.lbFaultStatus = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bnFaultPriorityDown = new Infragistics.Win.Misc.UltraButton();
            this.bnFaultPriorityUp = new Infragistics.Win.Misc.UltraButton();
            this.bnNotificationSetup = new Infragistics.Win.Misc.UltraButton();
            this.label5 = new System.Windows.Forms.Label();
            this.bnFaultStatusDown = new Infragistics.Win.Misc.UltraButton();
            this.bnFaultStatusUp = new Infragistics.Win.Misc.UltraButton();
            this.cbClosedFaultStrikeout = new System.Windows.Forms.CheckBox();
            this.ucpClosedFaults = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraLabel79 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblPrimaryAssembly = new System.Windows.Forms.Label();
            this.tbNonEventFaultPrefix = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbSampleFaultNumber = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPersonnel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpClosedFaults)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(1000, 56);
            this.ultraGroupBox1.TabIndex = 0;
            this.ultraGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraLabel1
            // 
            appearance79.BackColor = System.Drawing.Color.Transparent;
            appearance79.Image = global::CALDARIO.LifeCheck.Properties.Resources.faulttracking_64;
            appearance79.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance79.TextHAlignAsString = "Center";
            appearance79.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance79;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.ImageSize = new System.Drawing.Size(48, 48);
            this.ultraLabel1.Location = new System.Drawing.Point(6, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraLabel1.Size = new System.Drawing.Size(209, 48);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Fault Tracking";
            // 
            // bnEditGroup
            // 
            appearance1.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditGroup.Appearance = appearance1;
            this.bnEditGroup.Location = new System.Drawing.Point(224, 141);
            this.bnEditGroup.Name = "bnEditGroup";
            this.bnEditGroup.Size = new System.Drawing.Size(75, 30);
            this.bnEditGroup.TabIndex = 4;
            this.bnEditGroup.Text = "&Edit";
            this.bnEditGroup.Click += new System.EventHandler(this.bnEditGroup_Click);
            // 
            // bnDeleteGroup
            // 
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteGroup.Appearance = appearance3;
            this.bnDeleteGroup.Location = new System.Drawing.Point(224, 177);
            this.bnDeleteGroup.Name = "bnDeleteGroup";
            this.bnDeleteGroup.Size = new System.Drawing.Size(75, 30);
            this.bnDeleteGroup.TabIndex = 5;
            this.bnDeleteGroup.Text = "&Delete";
            this.bnDeleteGroup.Click += new System.EventHandler(this.bnDeleteGroup_Click);
            // 
            // bnAddGroup
            // 
            appearance8.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddGroup.Appearance = appearance8;
            this.bnAddGroup.Location = new System.Drawing.Point(224, 105);
            this.bnAddGroup.Name = "bnAddGroup";
            this.bnAddGroup.Size = new System.Drawing.Size(75, 30);
            this.bnAddGroup.TabIndex = 3;
            this.bnAddGroup.Text = "&Add";
            this.bnAddGroup.Click += new System.EventHandler(this.bnAddGroup_Click);
            // 
            // lbGroups
            // 
            this.lbGroups.Location = new System.Drawing.Point(18, 105);
            this.lbGroups.Name = "lbGroups";
            this.lbGroups.Size = new System.Drawing.Size(200, 108);
            this.lbGroups.TabIndex = 2;
            this.lbGroups.SelectedIndexChanged += new System.EventHandler(this.lbGroups_SelectedIndexChanged);
            this.lbGroups.DoubleClick += new System.EventHandler(this.lbGroups_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(56, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Groups Defined";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(439, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 17);
            this.label2.TabIndex = 20;
            this.label2.Text = "Personnel";
            // 
            // lvPersonnel
            // 
            this.lvPersonnel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lvPersonnel.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.Document_16;
            this.lvPersonnel.Location = new System.Drawing.Point(356, 105);
            this.lvPersonnel.MainColumn.DataType = typeof(string);
            this.lvPersonnel.MainColumn.Key = "Group";
            this.lvPersonnel.MainColumn.Text = "Groups";
            this.lvPersonnel.MainColumn.VisiblePositionInDetailsView = 1;
            this.lvPersonnel.MainColumn.Width = 100;
            this.lvPersonnel.Name = "lvPersonnel";
            this.lvPersonnel.Size = new System.Drawing.Size(327, 483);
            ultraListViewSubItemColumn2.Key = "Name";
            ultraListViewSubItemColumn2.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            ultraListViewSubItemColumn2.Text = "Name";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 0;
            ultraListViewSubItemColumn2.Width = 150;
            this.lvPersonnel.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn2});
            this.lvPersonnel.TabIndex = 21;
            this.lvPersonnel.Text = "ultraListView1";
            this.lvPersonnel.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvPersonnel.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvPersonnel.ViewSettingsDetails.FullRowSelect = true;
            this.lvPersonnel.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.lvPersonnel_ItemDoubleClick);
            this.lvPersonnel.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvPersonnel_ItemSelectionChanged);
            // 
            // bnPersonnelEdit
            // 
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnPersonnelEdit.Appearance = appearance4;
            this.bnPersonnelEdit.Location = new System.Drawing.Point(689, 141);
            this.bnPersonnelEdit.Name = "bnPersonnelEdit";
            this.bnPersonnelEdit.Size = new System.Drawing.Size(75, 30);
            this.bnPersonnelEdit.TabIndex = 23;
            this.bnPersonnelEdit.Text = "&Edit";
            this.bnPersonnelEdit.Click += new System.EventHandler(this.bnPersonnelEdit_Click);
            // 
            // bnPersonnelDelete
            // 
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnPersonnelDelete.Appearance = appearance5;
            this.bnPersonnelDelete.Location = new System.Drawing.Point(689, 177);
            this.bnPersonnelDelete.Name = "bnPersonnelDelete";
            this.bnPersonnelDelete.Size = new System.Drawing.Size(75, 30);
            this.bnPersonnelDelete.TabIndex = 24;
            this.bnPersonnelDelete.Text = "&Delete";
            this.bnPersonnelDelete.Click += new System.EventHandler(this.bnPersonnelDelete_Click);
            // 
            // bnPersonnelAdd
            // 
            appearance6.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnPersonnelAdd.Appearance = appearance6;
            this.bnPersonnelAdd.Location = new System.Drawing.Point(689, 105);
            this.bnPersonnelAdd.Name = "bnPersonnelAdd";
            this.bnPersonnelAdd.Size = new System.Drawing.Size(75, 30);
            this.bnPersonnelAdd.TabIndex = 22;
            this.bnPersonnelAdd.Text = "&Add";
            this.bnPersonnelAdd.Click += new System.EventHandler(this.bnPersonnelAdd_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(53, 466);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 17);
            this.label3.TabIndex = 11;
            this.label3.Text = "Fault Priorities";
            // 
            // bnEditFaultPriority
            // 
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditFaultPriority.Appearance = appearance2;
            this.bnEditFaultPriority.Location = new System.Drawing.Point(224, 529);
            this.bnEditFaultPriority.Name = "bnEditFaultPriority";
            this.bnEditFaultPriority.Size = new System.Drawing.Size(75, 30);
            this.bnEditFaultPriority.TabIndex = 14;
            this.bnEditFaultPriority.Text = "&Edit";
            this.bnEditFaultPriority.Click += new System.EventHandler(this.bnEditFaultPriority_Click);
            // 
            // bnDeleteFaultPriority
            // 
            appearance13.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteFaultPriority.Appearance = appearance13;
            this.bnDeleteFaultPriority.Location = new System.Drawing.Point(224, 565);
            this.bnDeleteFaultPriority.Name = "bnDeleteFaultPriority";
            this.bnDeleteFaultPriority.Size = new System.Drawing.Size(75, 30);
            this.bnDeleteFaultPriority.TabIndex = 15;
            this.bnDeleteFaultPriority.Text = "&Delete";
            this.bnDeleteFaultPriority.Click += new System.EventHandler(this.bnDeleteFaultPriority_Click);
            // 
            // bnAddFaultPriority
            // 
            appearance14.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddFaultPriority.Appearance = appearance14;
            this.bnAddFaultPriority.Location = new System.Drawing.Point(224, 493);
            this.bnAddFaultPriority.Name = "bnAddFaultPriority";
            this.bnAddFaultPriority.Size = new System.Drawing.Size(75, 30);
            this.bnAddFaultPriority.TabIndex = 13;
            this.bnAddFaultPriority.Text = "&Add";
            this.bnAddFaultPriority.Click += new System.EventHandler(this.bnAddFaultPriority_Click);
            // 
            // lbFaultPriorities
            // 
            this.lbFaultPriorities.Location = new System.Drawing.Point(18, 493);
            this.lbFaultPriorities.Name = "lbFaultPriorities";
            this.lbFaultPriorities.Size = new System.Drawing.Size(200, 186);
            this.lbFaultPriorities.TabIndex = 12;
            this.lbFaultPriorities.SelectedIndexChanged += new System.EventHandler(this.lbFaultPriorities_SelectedIndexChanged);
            this.lbFaultPriorities.DoubleClick += new System.EventHandler(this.lbFaultPriorities_DoubleClick);
            // 
            // bnEditFaultStatus
            // 
            appearance9.Image = global::CALDARIO.LifeCheck.Properties.Resources.Edit_16;
            this.bnEditFaultStatus.Appearance = appearance9;
            this.bnEditFaultStatus.Location = new System.Drawing.Point(224, 296);
            this.bnEditFaultStatus.Name = "bnEditFaultStatus";
            this.bnEditFaultStatus.Size = new System.Drawing.Size(75, 30);
            this.bnEditFaultStatus.TabIndex = 9;
            this.bnEditFaultStatus.Text = "&Edit";
            this.bnEditFaultStatus.Click += new System.EventHandler(this.bnEditFaultStatus_Click);
            // 
            // bnDeleteFaultStatus
            // 
            appearance10.Image = global::CALDARIO.LifeCheck.Properties.Resources.delete16;
            this.bnDeleteFaultStatus.Appearance = appearance10;
            this.bnDeleteFaultStatus.Location = new System.Drawing.Point(224, 332);
            this.bnDeleteFaultStatus.Name = "bnDeleteFaultStatus";
            this.bnDeleteFaultStatus.Size = new System.Drawing.Size(75, 30);
            this.bnDeleteFaultStatus.TabIndex = 10;
            this.bnDeleteFaultStatus.Text = "&Delete";
            this.bnDeleteFaultStatus.Click += new System.EventHandler(this.bnDeleteFaultStatus_Click);
            // 
            // bnAddFaultStatus
            // 
            appearance11.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnAddFaultStatus.Appearance = appearance11;
            this.bnAddFaultStatus.Location = new System.Drawing.Point(224, 260);
            this.bnAddFaultStatus.Name = "bnAddFaultStatus";
            this.bnAddFaultStatus.Size = new System.Drawing.Size(75, 30);
            this.bnAddFaultStatus.TabIndex = 8;
            this.bnAddFaultStatus.Text = "&Add";
            this.bnAddFaultStatus.Click += new System.EventHandler(this.bnAddFaultStatus_Click);
            // 
            // lbFaultStatus
            // 
            this.lbFaultStatus.Location = new System.Drawing.Point(18, 260);
            this.lbFaultStatus.Name = "lbFaultStatus";
            this.lbFaultStatus.Size = new System.Drawing.Size(200, 186);
            this.lbFaultStatus.TabIndex = 7;
            this.lbFaultStatus.SelectedIndexChanged += new System.EventHandler(this.lbFaultStatus_SelectedIndexChanged);
            this.lbFaultStatus.DoubleClick += new System.EventHandler(this.lbFaultStatus_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(56, 231);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "Fault Statuses";
            // 
            // bnFaultPriorityDown
            // 
            appearance12.Image = global::CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Down;
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnFaultPriorityDown.Appearance = appearance12;
            this.bnFaultPriorityDown.Location = new System.Drawing.Point(246, 639);
            this.bnFaultPriorityDown.Name = "bnFaultPriorityDown";
            this.bnFaultPriorityDown.Size = new System.Drawing.Size(32, 32);
            this.bnFaultPriorityDown.TabIndex = 17;
            this.bnFaultPriorityDown.Click += new System.EventHandler(this.bnFaultPriorityDown_Click);
            // 
            // bnFaultPriorityUp
            // 
            appearance15.Image = global::CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Up;
            appearance15.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnFaultPriorityUp.Appearance = appearance15;
            this.bnFaultPriorityUp.Location = new System.Drawing.Point(246, 601);
            this.bnFaultPriorityUp.Name = "bnFaultPriorityUp";
            this.bnFaultPriorityUp.Size = new System.Drawing.Size(32, 32);
            this.bnFaultPriorityUp.TabIndex = 16;
            this.bnFaultPriorityUp.Click += new System.EventHandler(this.bnFaultPriorityUp_Click);
            // 
            // bnNotificationSetup
            // 
            appearance16.Image = global::CALDARIO.LifeCheck.Properties.Resources.notification_32;
            this.bnNotificationSetup.Appearance = appearance16;
            this.bnNotificationSetup.Location = new System.Drawing.Point(818, 360);
            this.bnNotificationSetup.Name = "bnNotificationSetup";
            this.bnNotificationSetup.Size = new System.Drawing.Size(145, 30);
            this.bnNotificationSetup.TabIndex = 19;
            this.bnNotificationSetup.Text = "&Notifications Settings";
            this.bnNotificationSetup.Click += new System.EventHandler(this.bnNotificationSetup_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(849, 332);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 17);
            this.label5.TabIndex = 18;
            this.label5.Text = "Notifications";
            // 
            // bnFaultStatusDown
            // 
            appearance17.Image = global::CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Down;
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnFaultStatusDown.Appearance = appearance17;
            this.bnFaultStatusDown.Location = new System.Drawing.Point(246, 406);
            this.bnFaultStatusDown.Name = "bnFaultStatusDown";
            this.bnFaultStatusDown.Size = new System.Drawing.Size(32, 32);
            this.bnFaultStatusDown.TabIndex = 26;
            this.bnFaultStatusDown.Click += new System.EventHandler(this.bnFaultStatusDown_Click);
            // 
            // bnFaultStatusUp
            // 
            appearance18.Image = global::CALDARIO.LifeCheck.Properties.Resources.Navigation_Blue_Up;
            appearance18.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnFaultStatusUp.Appearance = appearance18;
            this.bnFaultStatusUp.Location = new System.Drawing.Point(246, 368);
            this.bnFaultStatusUp.Name = "bnFaultStatusUp";
            this.bnFaultStatusUp.Size = new System.Drawing.Size(32, 32);
            this.bnFaultStatusUp.TabIndex = 25;
            this.bnFaultStatusUp.Click += new System.EventHandler(this.bnFaultStatusUp_Click);
            // 
            // cbClosedFaultStrikeout
            // 
            this.cbClosedFaultStrikeout.AutoSize = true;
            this.cbClosedFaultStrikeout.Location = new System.Drawing.Point(839, 283);
            this.cbClosedFaultStrikeout.Name = "cbClosedFaultStrikeout";
            this.cbClosedFaultStrikeout.Size = new System.Drawing.Size(95, 17);
            this.cbClosedFaultStrikeout.TabIndex = 48;
            this.cbClosedFaultStrikeout.Text = "Strike-out Text";
            this.cbClosedFaultStrikeout.UseVisualStyleBackColor = true;
            this.cbClosedFaultStrikeout.CheckedChanged += new System.EventHandler(this.cbClosedFaultStrikeout_CheckedChanged);
            // 
            // ucpClosedFaults
            // 
            this.ucpClosedFaults.Color = System.Drawing.Color.LightGreen;
            this.ucpClosedFaults.Location = new System.Drawing.Point(818, 247);
            this.ucpClosedFaults.Name = "ucpClosedFaults";
            this.ucpClosedFaults.Size = new System.Drawing.Size(144, 21);
            this.ucpClosedFaults.TabIndex = 47;
            this.ucpClosedFaults.Text = "LightGreen";
            this.ucpClosedFaults.ColorChanged += new System.EventHandler(this.ucpClosedFaults_ColorChanged);
            // 
            // ultraLabel79
            // 
            appearance19.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel79.Appearance = appearance19;
            this.ultraLabel79.AutoSize = true;
            this.ultraLabel79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline);
            this.ultraLabel79.Location = new System.Drawing.Point(839, 220);
            this.ultraLabel79.Name = "ultraLabel79";
            this.ultraLabel79.Size = new System.Drawing.Size(87, 17);
            this.ultraLabel79.TabIndex = 46;
            this.ultraLabel79.Text = "Closed Faults";
            // 
            // ultraLabel2
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance20;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline);
            this.ultraLabel2.Location = new System.Drawing.Point(814, 75);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(136, 17);
            this.ultraLabel2.TabIndex = 49;
            this.ultraLabel2.Text = "Faults Outside Events";
            // 
            // lblPrimaryAssembly
            // 
            this.lblPrimaryAssembly.AutoSize = true;
            this.lblPrimaryAssembly.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryAssembly.Location = new System.Drawing.Point(793, 113);
            this.lblPrimaryAssembly.Name = "lblPrimaryAssembly";
            this.lblPrimaryAssembly.Size = new System.Drawing.Size(36, 13);
            this.lblPrimaryAssembly.TabIndex = 64;
            this.lblPrimaryAssembly.Text = "Prefix:";
            // 
            // tbNonEventFaultPrefix
            // 
            this.tbNonEventFaultPrefix.Location = new System.Drawing.Point(839, 110);
            this.tbNonEventFaultPrefix.Name = "tbNonEventFaultPrefix";
            this.tbNonEventFaultPrefix.Size = new System.Drawing.Size(91, 20);
            this.tbNonEventFaultPrefix.TabIndex = 65;
            this.tbNonEventFaultPrefix.Leave += new System.EventHandler(this.tbNonEventFaultPrefix_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(836, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 13);
            this.label6.TabIndex = 66;
            this.label6.Text = "Sample Fault Number";
            // 
            // tbSampleFaultNumber
            // 
            this.tbSampleFaultNumber.Location = new System.Drawing.Point(805, 170);
            this.tbSampleFaultNumber.Name = "tbSampleFaultNumber";
            this.tbSampleFaultNumber.Size = new System.Drawing.Size(178, 20);
            this.tbSampleFaultNumber.TabIndex = 67;
            // 
            // FaultTrackSettingsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSampleFaultNumber);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbNonEventFaultPrefix);
            this.Controls.Add(this.lblPrimaryAssembly);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.cbClosedFaultStrikeout);
            this.Controls.Add(this.ucpClosedFaults);
            this.Controls.Add(this.ultraLabel79);
            this.Controls.Add(this.bnFaultStatusDown);
            this.Controls.Add(this.bnFaultStatusUp);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bnNotificationSetup);
            this.Controls.Add(this.bnFaultPriorityDown);
            this.Controls.Add(this.bnFaultPriorityUp);
            this.Controls.Add(this.bnEditFaultStatus);
            this.Controls.Add(this.bnDeleteFaultStatus);
            this.Controls.Add(this.bnAddFaultStatus);
            this.Controls.Add(this.lbFaultStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bnEditFaultPriority);
            this.Controls.Add(this.bnDeleteFaultPriority);
            this.Controls.Add(this.bnAddFaultPriority);
            this.Controls.Add(this.lbFaultPriorities);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bnPersonnelEdit);
            this.Controls.Add(this.bnPersonnelDelete);
            this.Controls.Add(this.bnPersonnelAdd);
            this.Controls.Add(this.lvPersonnel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.bnEditGroup);
            this.Controls.Add(this.bnDeleteGroup);
            this.Controls.Add(this.bnAddGroup);
            this.Controls.Add(this.lbGroups);
            this.Controls.Add(this.label1);
            this.Name = "FaultTrackSettingsPanel";
            this.Size = new System.Drawing.Size(1000, 700);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvPersonnel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucpClosedFaults)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
