/*
 * Shows a dialog for sharing the distance of one event's sessions for a chosen chassis among wheel
 * sets. Picking an event fills the chassis list. Picking a chassis loads that chassis's sessions,
 * the wheel histories already stored and every wheel set component, then redraws the session rows
 * and the totals. Add and Remove write each change to storage first and then change the used wheel
 * sets tree. The totals and per-session figures are then recomputed from the tree's root nodes. A
 * radio button pair switches every figure between the configured distance unit and laps of the
 * selected circuit.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Dialog that shares an event's distance among wheel sets, one session at a time, and keeps
    /// running totals of what is allocated and what is left. Every total is recomputed from the
    /// nodes in the used wheel sets tree, so that tree is the single source of the allocated
    /// figures.
    /// </summary>
    public class FormRecordWheelSession : ShadedForm
    {
        #region Constructor

        /// <summary>
        /// Opens with no preset event or chassis, so both combos stay enabled for the user.
        /// </summary>
        public FormRecordWheelSession()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The history is kept only for Load, which preselects its event and chassis.
        /// PreloadWheelSets then locks both combos.
        /// </summary>
        public FormRecordWheelSession(ChassisHistory chassisHistory)
        {
            InitializeComponent();

            _initialChassisHistory = chassisHistory;
        }

        /// <summary>
        /// The order matters. Selecting the event rebuilds the chassis list through
        /// comboEventName_SelectionChanged, so the chassis lookup can only succeed after the event
        /// has been selected.
        /// </summary>
        private void FormRecordWheelSession_Load(object sender, System.EventArgs e)
        {
            // Read once at load and used for all session and total formatting.
            _decimalPlaces = CALDARIO.LifeCheck.Properties.Settings.Default.DistanceDecimalPlaces;

            lblPrimaryAssembly.Text = GlobalSettings.Instance.PrimaryContainerName;

            // Only events from the last year are offered.
            var events = ChassisHistoryList.EventNames(DateTime.Today.AddYears(-1));

            // The None entry at index 0 is the no-event state the selection handlers test for.
            events.Insert(0, Constants.None);

            // The list is bound before the index is set, so index 0 picks the None entry and
            // leaves the chassis list holding just its placeholder.
            comboEventName.DataSource = events;
            comboEventName.SelectedIndex = 0;

            lblRecordedDistance.Text = lblRemainingDistance.Text = lblTotalDistance.Text = CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;

            rdDistance.Text = CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;

            // The placeholder rows stay selected unless the form was opened for a particular
            // chassis history.
            if (_initialChassisHistory != null)
            {
                string eventName = _initialChassisHistory.EventName;

                // An event name that is not found gives -1. The selection handlers treat this like
                // the placeholder because they test for an index of 0 or less.
                int index1 = comboEventName.FindStringExact(eventName);

                comboEventName.SelectedIndex = index1;

                Location chassis = _initialChassisHistory.Chassis;

                // This searches the chassis list that was rebuilt for the event selected on the
                // lines above. Selecting the chassis then loads its sessions and wheel sets.
                int index2 = comboChassis.FindStringExact(chassis.Name);

                comboChassis.SelectedIndex = index2;
            }
        }

        /// <summary>
        /// Only the width and left edge of the two upper panes are set here. The label moves with
        /// the right-hand pane so it stays above it.
        /// </summary>
        private void FormRecordWheelSession_Resize(object sender, System.EventArgs e)
        {
            // The width left after the two outer margins and the gap is split in two. For example,
            // a client width of 1173 gives (1173 - 32 - 16) / 2 = 562 for each pane.
            int halfwidth = (ClientSize.Width - 2 * Padding - Padding) / 2;

            lvSessions.Left = Padding;
            lvSessions.Width = halfwidth;

            tvWheelSetsAvailable.Width = halfwidth;
            tvWheelSetsAvailable.Left = lvSessions.Right + Padding;
            lblAvailableWheelSets.Left = lvSessions.Right + Padding;
        }

        /// <summary>
        /// Clears the used tree and adds one root node for each top-level record. Each node's Tag
        /// is the WheelHistory that the totals and redisplay code later read back.
        /// </summary>
        private void PreloadWheelSets(WheelHistories wheelHistories)
        {
            tvWheelSetsUsed.Nodes.Clear();

            foreach (WheelHistory wheelHistory in wheelHistories)
            {
                // A ParentId of 0 marks a top-level record. Only those are loaded as root nodes,
                // which matches what DistanceRecordedForSession sums.
                if (wheelHistory.ParentId == 0)
                {
                    // A null parent makes the new node a root, and only root nodes count in
                    // DistanceRecordedForSession.
                    AddToUsedWheelSets(null, wheelHistory, wheelHistory.Component, wheelHistory.ChassisHistory, wheelHistory.DistanceRun);
                }
            }

            // When the form opens on a given chassis history, event and chassis stay fixed once
            // its wheel sets are loaded.
            if (_initialChassisHistory != null)
            {
                comboChassis.Enabled = comboEventName.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Rebuilds the chassis choices for the chosen event. Setting index 0 at the end sends the
        /// chassis handler down its no-selection path, which clears the sessions and the totals.
        /// </summary>
        private void comboEventName_SelectionChanged(object sender, System.EventArgs e)
        {
            LocationList locationList;

            // Index 0 is the None placeholder, so no event gives an empty chassis list holding
            // only the placeholder.
            if (comboEventName.SelectedIndex <= 0)
            {
                locationList = new LocationList();
            }
            else
            {
                string eventName = comboEventName.SelectedItem.DisplayText;

                // Kept in a field, and the chassis list is read from this set of histories.
                _chassisHistoryForEvent = ChassisHistoryList.GetAllForEventName(eventName);
                locationList = _chassisHistoryForEvent.GetChassis();
            }

            // The placeholder uses Id 0 at index 0, which the chassis handler treats as no
            // selection.
            locationList.Insert(0, new Location(0, "<Select>"));

            // The Name display member is what FindStringExact matches against in Load.
            comboChassis.DataSource = locationList;
            comboChassis.DisplayMember = "Name";
            comboChassis.SelectedIndex = 0;
        }

        /// <summary>
        /// Every change of chassis rebuilds the session rows, the used tree and the available tree.
        /// Any selection in them is lost.
        /// </summary>
        private void comboChassis_SelectionChanged(object sender, EventArgs e)
        {
            lvSessions.Items.Clear();

            // With no chassis chosen, totals drop to zero and the unit choice is disabled, so no
            // lap conversion is offered.
            if (comboChassis.SelectedIndex <= 0)
            {
                _totalEventDistance = 0;
                rdLaps.Enabled = rdDistance.Enabled = false;

                // An empty list means no session rows are shown and the event total sums to zero.
                _chassisHistorySessions = new ChassisHistoryList();
                // A null circuit makes every lap figure show "0".
                _selectedCircuit = null;
                tvWheelSetsUsed.Nodes.Clear();
            }
            else
            {
                string eventName = comboEventName.SelectedItem.DisplayText;
                // The selected item's list object is the Location from the bound list.
                Location chassis = (Location)comboChassis.SelectedItem.ListObject;

                _chassisHistorySessions = ChassisHistoryList.GetChassisHistory(chassis, eventName, true);

                if (_chassisHistorySessions.Count != 0)
                {
                    // The circuit, and so the lap distance, comes from the first session's
                    // Description. All sessions of the event are assumed to be at that circuit.
                    _selectedCircuit = Circuit.FindByName(_chassisHistorySessions[0].Description);
                }

                // The event total is the sum of the session distances. It is 0 when there are no
                // sessions, which also keeps Add disabled.
                _totalEventDistance = _chassisHistorySessions.Sum(c => c.Distance);

                rdLaps.Enabled = rdDistance.Enabled = true;

                // Stored wheel histories are looked up by the event name and the chassis name, not
                // by session Id.
                WheelHistories wheelHistories = WheelHistories.GetForEvent(eventName, chassis.Name);

                PreloadWheelSets(wheelHistories);

                DisplaySessionsInEvent();

                if (_chassisHistorySessions.Count != 0)
                {
                    // Shows the first session's circuit together with its date in short form.
                    lblCircuit.Text = _chassisHistorySessions[0].Description + " [" + _chassisHistorySessions[0].Date.ToShortDateString() + "]";
                }
            }

            // UpdateTotals also redraws the session rows and the used wheel set distances. This
            // keeps every view in the chosen unit.
            UpdateTotals();

            // Both layouts are parsed from settings strings and passed to the available tree's
            // setup.
            ColumnLayoutList wheelsetUsedColumnLayouts = ColumnLayoutList.FromString(CALDARIO.LifeCheck.Properties.Settings.Default.WheelLifingDefaultViewColumns);
            ColumnLayoutList wheelsetAvailableColumnLayouts = ColumnLayoutList.FromString(CALDARIO.LifeCheck.Properties.Settings.Default.WheelLifingAvailableViewColumns);

            // Fetched again on every chassis change, so the available tree always lists every
            // wheel set component, whether or not a chassis is chosen.
            _availableWheelsets = ComponentList.GetAll(Part.PARTTYPE.PARTTYPE_WHEELSET);

            tvWheelSetsAvailable.InitializeDisplay(BasicComponentTree.DISPLAYMODE.part, wheelsetUsedColumnLayouts, wheelsetAvailableColumnLayouts, false, false);
            tvWheelSetsAvailable.DisplayPartDetailColumns(true);
            tvWheelSetsAvailable.RefreshTree(_availableWheelsets, false, null);
        }

        /// <summary>
        /// Wired to rdLaps only. The two radio buttons toggle together, so this fires whichever one
        /// the user clicks.
        /// </summary>
        private void rdDistanceDisplay_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTotals();
        }

        /// <summary>
        /// Builds one row per session: the date as the main value, then session name, distance,
        /// allocated and remaining. Each item is tagged with its ChassisHistory, which bnAdd reads
        /// back.
        /// </summary>
        private void DisplaySessionsInEvent()
        {
            lvSessions.BeginUpdate();

            lvSessions.Items.Clear();

            foreach (ChassisHistory chassisHistory in _chassisHistorySessions)
            {
                // Four sub-items, in the order of the Session, Distance, Allocated and Remaining
                // columns.
                var listViewSubItems = new Infragistics.Win.UltraWinListView.UltraListViewSubItem[4];

                listViewSubItems[0] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = chassisHistory.SessionName };

                // Only root nodes whose history points at this session are summed.
                double distanceRecordedForSession = DistanceRecordedForSession(chassisHistory.Id);

                if (rdDistance.Checked)
                {
                    // Remaining is the session distance minus what is allocated to it. For
                    // example, 20 less 12.5 allocated shows 7.5.
                    listViewSubItems[1] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = Utility.FormatDouble((double)chassisHistory.Distance, _decimalPlaces) };
                    listViewSubItems[2] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = Utility.FormatDouble(distanceRecordedForSession, _decimalPlaces) };
                    listViewSubItems[3] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = Utility.FormatDouble(chassisHistory.Distance - distanceRecordedForSession, _decimalPlaces) };
                }
                else
                {
                    // Lap figures are distance divided by the circuit lap distance. For example,
                    // 10.5 recorded on a 3.5 lap gives 3 laps.
                    double distanceRecorded = _selectedCircuit == null ? 0 : distanceRecordedForSession / _selectedCircuit.LapDistance;

                    // For example, a 14 distance on a 3.5 lap shows 4 laps. With 10.5 allocated
                    // that is 3 laps, which leaves 4 - 3 = 1 lap remaining.
                    listViewSubItems[1] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = _selectedCircuit == null ? "0" : Utility.FormatDouble((double)(chassisHistory.Distance / _selectedCircuit.LapDistance), _decimalPlaces) };
                    listViewSubItems[2] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = _selectedCircuit == null ? "0" : Utility.FormatDouble(distanceRecorded, _decimalPlaces) };
                    listViewSubItems[3] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = _selectedCircuit == null ? "0" : Utility.FormatDouble(chassisHistory.Distance / _selectedCircuit.LapDistance - distanceRecorded, _decimalPlaces) };
                }

                // The item value is the session date plus the session Id as ticks. This keeps
                // sessions on the same date distinct and ordered within the descending Date
                // column. For example, Id 7 adds 7 ticks and leaves the shown date unchanged.
                var chassisHistoryItem = new Infragistics.Win.UltraWinListView.UltraListViewItem(chassisHistory.Date.AddTicks(chassisHistory.Id), listViewSubItems)
                {
                    Tag = chassisHistory
                };

                lvSessions.Items.Add(chassisHistoryItem);
            }

            lvSessions.EndUpdate();
        }

        /// <summary>
        /// Fills the three total boxes from the event total and the sum of all root nodes, in the
        /// chosen unit. For example, a total of 35 with 21 allocated on a 3.5 lap shows 10, 6 and 4
        /// laps.
        /// </summary>
        private void UpdateTotals()
        {
            double distanceRecorded = DistanceRecordedForSession(0);

            if (rdDistance.Checked)
            {
                // The unit labels take the configured distance name; lap mode replaces them with
                // "Laps".
                lblRecordedDistance.Text = lblRemainingDistance.Text = lblTotalDistance.Text = CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
                tbTotalDistance.Text = Utility.FormatDouble(_totalEventDistance, _decimalPlaces);
                tbRecordedDistance.Text = Utility.FormatDouble(distanceRecorded, _decimalPlaces);
                tbRemainingDistance.Text = Utility.FormatDouble(_totalEventDistance - distanceRecorded, _decimalPlaces);
            }
            else
            {
                lblRecordedDistance.Text = lblRemainingDistance.Text = lblTotalDistance.Text = "Laps";
                // Without a circuit there is no lap distance, so lap figures show "0" instead of
                // dividing.
                tbTotalDistance.Text = _selectedCircuit == null ? "0" : Utility.FormatDouble(_totalEventDistance / _selectedCircuit.LapDistance, _decimalPlaces);
                tbRecordedDistance.Text = _selectedCircuit == null ? "0" : Utility.FormatDouble(distanceRecorded / _selectedCircuit.LapDistance, _decimalPlaces);
                tbRemainingDistance.Text = _selectedCircuit == null ? "0" : Utility.FormatDouble((_totalEventDistance - distanceRecorded) / _selectedCircuit.LapDistance, _decimalPlaces);
            }

            DisplaySessionsInEvent();
            RedisplayUsedWheelSetDistances(null);
        }

        private void tvWheelSetsAvailable_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            UpdateAddButton();
        }

        /// <summary>
        /// Called from both selection handlers, so the button follows the latest session and wheel
        /// set selection. For example, a total of 35 with 35 allocated disables Add.
        /// </summary>
        private void UpdateAddButton()
        {
            var distanceRecorded = DistanceRecordedForSession(0);

            // Add needs exactly one session and one wheel set selected, a non-zero event distance,
            // and some distance still unallocated. The last test is an exact equality, so an
            // allocation a tiny fraction short keeps Add enabled.
            bnAdd.Enabled = lvSessions.SelectedItems.Count == 1 && tvWheelSetsAvailable.SelectedNodes.Count == 1 && _totalEventDistance != 0 && _totalEventDistance != distanceRecorded;
        }

        private void lvSessions_ItemSelectionChanged(object sender, Infragistics.Win.UltraWinListView.ItemSelectionChangedEventArgs e)
        {
            UpdateAddButton();
        }

        /// <summary>
        /// The used tree allows extended selection, so Remove is enabled for one or more selected
        /// nodes.
        /// </summary>
        private void tvWheelSetsUsed_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            bnRemove.Enabled = (tvWheelSetsUsed.SelectedNodes.Count != 0);
        }

        /// <summary>
        /// Add is only enabled with exactly one session and one wheel set selected, which the [0]
        /// indexing below relies on. The session's already allocated distance is passed to the
        /// dialog.
        /// </summary>
        private void bnAdd_Click(object sender, System.EventArgs e)
        {
            var session = (ChassisHistory)lvSessions.SelectedItems[0].Tag;
            var componentToAdd = (Component)tvWheelSetsAvailable.SelectedNodes[0].Tag;
            var distanceRecorded = DistanceRecordedForSession(session.Id);

            var form = new FormAddWheelLifingSession(session, componentToAdd, distanceRecorded);

            // Cancelling the allocation dialog leaves both the data and the tree unchanged.
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The full check name list is passed to storage with the new record.
            var checks = CheckNameList.GetAll();

            // The record is stored first, so the new node is tagged with the persisted history.
            // The totals are refreshed only after the node exists, because they are read from the
            // tree.
            var wheelHistory = AddSession(componentToAdd, session, form.DistanceAllocated, form.Cycles, checks);

            AddToUsedWheelSets(null, wheelHistory, componentToAdd, session, form.DistanceAllocated);

            DisplaySessionsInEvent();
            UpdateTotals();
        }

        /// <summary>
        /// The selection is copied with ToList first, because removing nodes inside the loop
        /// changes the tree's selected collection.
        /// </summary>
        private void bnRemove_Click(object sender, System.EventArgs e)
        {
            var checks = CheckNameList.GetAll();

            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode treeNode in tvWheelSetsUsed.SelectedNodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().ToList())
            {
                var wheelHistory = (WheelHistory)treeNode.Tag;

                // Each record is removed from storage before its node is removed. Totals are
                // refreshed after the loop, once every selected node is gone.
                RemoveSession(wheelHistory, checks);

                tvWheelSetsUsed.Nodes.Remove(treeNode);
            }

            DisplaySessionsInEvent();
            UpdateTotals();
        }

        /// <summary>
        /// Adds a root node, or a child when a parent is given, and fills its cells by the column
        /// keys defined in InitializeComponent. The node is returned to the caller.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTreeNode AddToUsedWheelSets(Infragistics.Win.UltraWinTree.UltraTreeNode parentNode, WheelHistory wheelHistory, Component component, ChassisHistory session, double distance)
        {
            var childNode = parentNode == null ? tvWheelSetsUsed.Nodes.Add() : parentNode.Nodes.Add();

            childNode.Tag = wheelHistory;
            childNode.Cells["Part Number"].Value = component.PartNumber;
            childNode.Cells["Description"].Value = component.Part.Description;
            childNode.Cells["Session"].Value = session.SessionName;
            childNode.Cells["Life Code"].Value = component.LifeCode;
            childNode.Cells["Part Number"].Appearance.Image = PartIcon.GetIconForComponent(component);
            // Shown to 2 places, unlike the session list, which uses the configured decimal
            // places.
            childNode.Cells["Distance"].Value = rdDistance.Checked ? Utility.FormatDouble(distance, 2) : _selectedCircuit == null ? "0" : Utility.FormatDouble(distance / _selectedCircuit.LapDistance, 2);
            // Shown under the column headed On/Off Count.
            childNode.Cells["Cycles"].Value = wheelHistory.Cycles;

            // Only wheel sets may show an expansion indicator. Other components never expand.
            childNode.Override.ShowExpansionIndicator = component.Part.IsWheelSet ? Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay : Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Never;

            return childNode;
        }

        /// <summary>
        /// A sessionId of 0 sums every session; any other value sums only that session. Only root
        /// nodes are read, so child nodes never add to the totals. The result is a float, so sums
        /// may differ slightly from the double event total.
        /// </summary>
        private float DistanceRecordedForSession(int sessionId)
        {
            // The sum is kept as a float, the same as DistanceRun.
            float distanceRecorded = 0;

            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode treeNode in tvWheelSetsUsed.Nodes)
            {
                var wheelHistory = (WheelHistory)treeNode.Tag;

                // Because 0 means every session, a session whose Id is 0 cannot be summed alone.
                if ((sessionId == 0) || (wheelHistory.ChassisHistoryId == sessionId))
                {
                    distanceRecorded += wheelHistory.DistanceRun;
                }
            }

            return distanceRecorded;
        }

        /// <summary>
        /// Walks the tree depth-first and rewrites each Distance cell in the current unit from the
        /// node's stored DistanceRun.
        /// </summary>
        private void RedisplayUsedWheelSetDistances(Infragistics.Win.UltraWinTree.UltraTreeNode parentNode)
        {
            // Without a circuit the node distances are left as they are.
            if (_selectedCircuit == null)
            {
                return;
            }

            // Called with null for the roots, then recursing into child nodes so every level is
            // reformatted.
            Infragistics.Win.UltraWinTree.TreeNodesCollection treeNodes = (parentNode == null) ?  tvWheelSetsUsed.Nodes : parentNode.Nodes;

            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in treeNodes)
            {
                var wheelHistory = (WheelHistory)node.Tag;

                // For example, a DistanceRun of 7 on a 3.5 lap shows 2 laps to two places.
                node.Cells["Distance"].Value = rdDistance.Checked ? Utility.FormatDouble(wheelHistory.DistanceRun, 2) : Utility.FormatDouble(wheelHistory.DistanceRun / _selectedCircuit.LapDistance, 2);

                if (node.HasNodes)
                {
                    RedisplayUsedWheelSetDistances(node);
                }
            }
        }

        /// <summary>
        /// Creates a top-level record, saves it with Add, and then passes it with the check names
        /// to WheelSetAddSession. The same object is returned for tagging the new node.
        /// </summary>
        private WheelHistory AddSession(Component wheelset, ChassisHistory chassishistory, float distance, int cycles, CheckNameList checks)
        {
            // New records are always top-level (ParentId 0), so they count towards the totals.
            var wheelHistory = new WheelHistory
            {
                ChassisHistoryId = chassishistory.Id,
                ParentId = 0,
                ComponentId = wheelset.Id,
                DistanceRun = distance,
                Cycles = cycles
            };

            wheelHistory.Add();

            var dataAccess = new LifeCheckDataAccess();

            dataAccess.WheelSetAddSession(wheelHistory, checks);

            return wheelHistory;
        }

        /// <summary>
        /// Changes storage only. The caller removes the tree node and refreshes the totals.
        /// </summary>
        private void RemoveSession(WheelHistory wheelHistory, CheckNameList checks)
        {
            var dataAccess = new LifeCheckDataAccess();

            dataAccess.WheelSetRemoveSession(wheelHistory, checks);
        }

        /// <summary>
        /// For example, a total of 35 with 34.995 allocated differs by 0.005 and gives no warning,
        /// while 34.9 allocated does.
        /// </summary>
        private void bnClose_Click(object sender, System.EventArgs e)
        {
            var distanceRecorded = DistanceRecordedForSession(0);

            // The 0.01 tolerance absorbs float rounding between the summed allocations and the
            // double event total. An exact comparison could warn even when everything has been
            // recorded.
            if (Math.Abs(_totalEventDistance - distanceRecorded) > 0.01)
            {
                // This only warns. The button's DialogResult still closes the dialog afterwards.
                MessageBox.Show("You have not recorded wheel use for the whole event - you can always come back and record further wheel use later?", "Not all Recorded");
            }
        }

        /// <summary>
        /// The components container is disposed only when it was created.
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
        /// Builds the layout and wires the handlers. Laps starts checked and both unit buttons
        /// start disabled until a chassis is chosen. The distance button's text is bound to the
        /// measurement setting and has no CheckedChanged handler of its own. Add and Remove also
        /// start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn6 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Session");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Distance");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Allocated");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Remaining");
            Infragistics.Win.UltraWinTree.Override _override2 = new Infragistics.Win.UltraWinTree.Override();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.comboChassis = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboEventName = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label5 = new System.Windows.Forms.Label();
            this.lblPrimaryAssembly = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotalDistance = new System.Windows.Forms.Label();
            this.tbTotalDistance = new System.Windows.Forms.TextBox();
            this.lblRemainingDistance = new System.Windows.Forms.Label();
            this.lblRecordedDistance = new System.Windows.Forms.Label();
            this.tbRemainingDistance = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbRecordedDistance = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rdLaps = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.lblAvailableWheelSets = new System.Windows.Forms.Label();
            this.bnAdd = new Infragistics.Win.Misc.UltraButton();
            this.bnRemove = new Infragistics.Win.Misc.UltraButton();
            this.rdDistance = new System.Windows.Forms.RadioButton();
            this.tvWheelSetsUsed = new Infragistics.Win.UltraWinTree.UltraTree();
            this.lvSessions = new Infragistics.Win.UltraWinListView.UltraListView();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblCircuit = new System.Windows.Forms.Label();
            this.tvWheelSetsAvailable = new ComponentTree();
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvWheelSetsUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvWheelSetsAvailable)).BeginInit();
            this.SuspendLayout();
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnClose.Appearance = appearance1;
            this.bnClose.CausesValidation = false;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnClose.Location = new System.Drawing.Point(1086, 670);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(75, 28);
            this.bnClose.TabIndex = 4;
            this.bnClose.Text = "&Close";
            this.bnClose.Click += new System.EventHandler(this.bnClose_Click);
            // 
            // comboChassis
            // 
            this.comboChassis.DisplayMember = "Name";
            this.comboChassis.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboChassis.Location = new System.Drawing.Point(325, 39);
            this.comboChassis.Name = "comboChassis";
            this.comboChassis.Size = new System.Drawing.Size(266, 21);
            this.comboChassis.TabIndex = 87;
            this.comboChassis.ValueMember = "ID";
            this.comboChassis.SelectionChanged += new System.EventHandler(this.comboChassis_SelectionChanged);
            // 
            // comboEventName
            // 
            this.comboEventName.DisplayMember = "Name";
            this.comboEventName.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEventName.Location = new System.Drawing.Point(16, 39);
            this.comboEventName.Name = "comboEventName";
            this.comboEventName.Size = new System.Drawing.Size(295, 21);
            this.comboEventName.TabIndex = 85;
            this.comboEventName.ValueMember = "ID";
            this.comboEventName.SelectionChanged += new System.EventHandler(this.comboEventName_SelectionChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(16, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 88;
            this.label5.Text = "Event Name";
            // 
            // lblPrimaryAssembly
            // 
            this.lblPrimaryAssembly.AutoSize = true;
            this.lblPrimaryAssembly.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimaryAssembly.Location = new System.Drawing.Point(322, 20);
            this.lblPrimaryAssembly.Name = "lblPrimaryAssembly";
            this.lblPrimaryAssembly.Size = new System.Drawing.Size(43, 13);
            this.lblPrimaryAssembly.TabIndex = 89;
            this.lblPrimaryAssembly.Text = "Chassis";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(16, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 91;
            this.label1.Text = "Total Event Distance";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(16, 448);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 99;
            this.label2.Text = "Wheel Sets Used";
            // 
            // lblTotalDistance
            // 
            this.lblTotalDistance.AutoSize = true;
            this.lblTotalDistance.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalDistance.Location = new System.Drawing.Point(93, 95);
            this.lblTotalDistance.Name = "lblTotalDistance";
            this.lblTotalDistance.Size = new System.Drawing.Size(30, 13);
            this.lblTotalDistance.TabIndex = 109;
            this.lblTotalDistance.Text = "Laps";
            // 
            // tbTotalDistance
            // 
            this.tbTotalDistance.BackColor = System.Drawing.Color.White;
            this.tbTotalDistance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbTotalDistance.Location = new System.Drawing.Point(19, 92);
            this.tbTotalDistance.Name = "tbTotalDistance";
            this.tbTotalDistance.ReadOnly = true;
            this.tbTotalDistance.Size = new System.Drawing.Size(60, 20);
            this.tbTotalDistance.TabIndex = 99;
            // 
            // lblRemainingDistance
            // 
            this.lblRemainingDistance.AutoSize = true;
            this.lblRemainingDistance.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingDistance.Location = new System.Drawing.Point(388, 91);
            this.lblRemainingDistance.Name = "lblRemainingDistance";
            this.lblRemainingDistance.Size = new System.Drawing.Size(30, 13);
            this.lblRemainingDistance.TabIndex = 114;
            this.lblRemainingDistance.Text = "Laps";
            // 
            // lblRecordedDistance
            // 
            this.lblRecordedDistance.AutoSize = true;
            this.lblRecordedDistance.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordedDistance.Location = new System.Drawing.Point(234, 95);
            this.lblRecordedDistance.Name = "lblRecordedDistance";
            this.lblRecordedDistance.Size = new System.Drawing.Size(30, 13);
            this.lblRecordedDistance.TabIndex = 113;
            this.lblRecordedDistance.Text = "Laps";
            // 
            // tbRemainingDistance
            // 
            this.tbRemainingDistance.BackColor = System.Drawing.Color.White;
            this.tbRemainingDistance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbRemainingDistance.Location = new System.Drawing.Point(315, 88);
            this.tbRemainingDistance.Name = "tbRemainingDistance";
            this.tbRemainingDistance.ReadOnly = true;
            this.tbRemainingDistance.Size = new System.Drawing.Size(60, 20);
            this.tbRemainingDistance.TabIndex = 110;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(312, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 105;
            this.label3.Text = "Distance To Allocate";
            // 
            // tbRecordedDistance
            // 
            this.tbRecordedDistance.BackColor = System.Drawing.Color.White;
            this.tbRecordedDistance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.tbRecordedDistance.Location = new System.Drawing.Point(168, 92);
            this.tbRecordedDistance.Name = "tbRecordedDistance";
            this.tbRecordedDistance.ReadOnly = true;
            this.tbRecordedDistance.Size = new System.Drawing.Size(60, 20);
            this.tbRecordedDistance.TabIndex = 102;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(165, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 91;
            this.label4.Text = "Distance Allocated";
            // 
            // rdLaps
            // 
            this.rdLaps.AutoSize = true;
            this.rdLaps.BackColor = System.Drawing.Color.Transparent;
            this.rdLaps.Checked = true;
            this.rdLaps.Enabled = false;
            this.rdLaps.Location = new System.Drawing.Point(979, 41);
            this.rdLaps.Name = "rdLaps";
            this.rdLaps.Size = new System.Drawing.Size(48, 17);
            this.rdLaps.TabIndex = 106;
            this.rdLaps.TabStop = true;
            this.rdLaps.Text = "Laps";
            this.rdLaps.UseVisualStyleBackColor = false;
            this.rdLaps.CheckedChanged += new System.EventHandler(this.rdDistanceDisplay_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(853, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(102, 13);
            this.label10.TabIndex = 108;
            this.label10.Text = "Show Distances As ";
            // 
            // lblAvailableWheelSets
            // 
            this.lblAvailableWheelSets.AutoSize = true;
            this.lblAvailableWheelSets.BackColor = System.Drawing.Color.Transparent;
            this.lblAvailableWheelSets.Location = new System.Drawing.Point(586, 137);
            this.lblAvailableWheelSets.Name = "lblAvailableWheelSets";
            this.lblAvailableWheelSets.Size = new System.Drawing.Size(108, 13);
            this.lblAvailableWheelSets.TabIndex = 109;
            this.lblAvailableWheelSets.Text = "Available Wheel Sets";
            // 
            // bnAdd
            // 
            this.bnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance2.Image = CALDARIO.LifeCheck.Properties.Resources.button_down;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnAdd.Appearance = appearance2;
            this.bnAdd.Enabled = false;
            this.bnAdd.ImageSize = new System.Drawing.Size(48, 48);
            this.bnAdd.Location = new System.Drawing.Point(540, 417);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(46, 44);
            this.bnAdd.TabIndex = 112;
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // bnRemove
            // 
            this.bnRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance3.Image = CALDARIO.LifeCheck.Properties.Resources.button_up;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            this.bnRemove.Appearance = appearance3;
            this.bnRemove.Enabled = false;
            this.bnRemove.ImageSize = new System.Drawing.Size(48, 48);
            this.bnRemove.Location = new System.Drawing.Point(592, 417);
            this.bnRemove.Name = "bnRemove";
            this.bnRemove.Size = new System.Drawing.Size(46, 44);
            this.bnRemove.TabIndex = 111;
            this.bnRemove.Click += new System.EventHandler(this.bnRemove_Click);
            // 
            // rdDistance
            // 
            this.rdDistance.AutoSize = true;
            this.rdDistance.BackColor = System.Drawing.Color.Transparent;
            this.rdDistance.DataBindings.Add(new System.Windows.Forms.Binding("Text", CALDARIO.LifeCheck.Properties.Settings.Default, "DistanceMeasurement", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.rdDistance.Enabled = false;
            this.rdDistance.Location = new System.Drawing.Point(1044, 41);
            this.rdDistance.Name = "rdDistance";
            this.rdDistance.Size = new System.Drawing.Size(49, 17);
            this.rdDistance.TabIndex = 107;
            this.rdDistance.Text = CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement;
            this.rdDistance.UseVisualStyleBackColor = false;
            // 
            // tvWheelSetsUsed
            // 
            this.tvWheelSetsUsed.AllowDrop = true;
            this.tvWheelSetsUsed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tvWheelSetsUsed.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            ultraTreeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn1.Key = "Part Number";
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(193, 16);
            ultraTreeNodeColumn1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(193, 0);
            ultraTreeNodeColumn1.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn1.Text = "Part Number";
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn2.Key = "Description";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(257, 16);
            ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(257, 0);
            ultraTreeNodeColumn2.Text = "Description";
            ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn3.Key = "Life Code";
            ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(149, 16);
            ultraTreeNodeColumn3.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(149, 0);
            ultraTreeNodeColumn3.Text = "Life Code";
            ultraTreeNodeColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn4.Key = "Session";
            ultraTreeNodeColumn4.LayoutInfo.PreferredCellSize = new System.Drawing.Size(217, 16);
            ultraTreeNodeColumn4.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(217, 0);
            ultraTreeNodeColumn4.Text = "Session";
            ultraTreeNodeColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn5.Key = "Distance";
            ultraTreeNodeColumn5.LayoutInfo.PreferredCellSize = new System.Drawing.Size(168, 16);
            ultraTreeNodeColumn5.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(168, 0);
            ultraTreeNodeColumn5.Text = "Distance";
            ultraTreeNodeColumn6.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn6.Key = "Cycles";
            ultraTreeNodeColumn6.Text = "On/Off Count";
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn6);
            ultraTreeColumnSet1.Key = "Components";
            this.tvWheelSetsUsed.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.tvWheelSetsUsed.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
            this.tvWheelSetsUsed.FullRowSelect = true;
            this.tvWheelSetsUsed.Location = new System.Drawing.Point(19, 467);
            this.tvWheelSetsUsed.Name = "tvWheelSetsUsed";
            _override1.ColumnSetIndex = 0;
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            _override1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.tvWheelSetsUsed.Override = _override1;
            this.tvWheelSetsUsed.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.SelectOnMouseDown;
            this.tvWheelSetsUsed.Size = new System.Drawing.Size(1142, 197);
            this.tvWheelSetsUsed.TabIndex = 115;
            this.tvWheelSetsUsed.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.tvWheelSetsUsed.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvWheelSetsUsed_AfterSelect);
            // 
            // lvSessions
            // 
            this.lvSessions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance4.Image = CALDARIO.LifeCheck.Properties.Resources.session_history_16;
            this.lvSessions.ItemSettings.Appearance = appearance4;
            this.lvSessions.ItemSettings.HideSelection = false;
            this.lvSessions.Location = new System.Drawing.Point(16, 153);
            this.lvSessions.MainColumn.DataType = typeof(System.DateTime);
            this.lvSessions.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Descending;
            this.lvSessions.MainColumn.Text = "Date";
            this.lvSessions.MainColumn.Width = 80;
            this.lvSessions.Name = "lvSessions";
            this.lvSessions.Size = new System.Drawing.Size(542, 258);
            ultraListViewSubItemColumn1.DataType = typeof(string);
            ultraListViewSubItemColumn1.Key = "Session";
            ultraListViewSubItemColumn1.Text = "Session";
            ultraListViewSubItemColumn2.DataType = typeof(string);
            ultraListViewSubItemColumn2.Key = "Distance";
            ultraListViewSubItemColumn2.Text = "Distance";
            ultraListViewSubItemColumn3.Key = "Allocated";
            ultraListViewSubItemColumn4.Key = "Remaining";
            this.lvSessions.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4});
            this.lvSessions.TabIndex = 116;
            this.lvSessions.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvSessions.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvSessions.ViewSettingsDetails.ColumnAutoSizeMode = ((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode)((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems)));
            this.lvSessions.ViewSettingsDetails.FullRowSelect = true;
            this.lvSessions.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.lvSessions_ItemSelectionChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(16, 137);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 117;
            this.label7.Text = "Sessions";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(612, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 13);
            this.label8.TabIndex = 118;
            this.label8.Text = "Circuit";
            // 
            // lblCircuit
            // 
            this.lblCircuit.AutoSize = true;
            this.lblCircuit.BackColor = System.Drawing.Color.Transparent;
            this.lblCircuit.Location = new System.Drawing.Point(612, 43);
            this.lblCircuit.Name = "lblCircuit";
            this.lblCircuit.Size = new System.Drawing.Size(49, 13);
            this.lblCircuit.TabIndex = 119;
            this.lblCircuit.Text = "<Select>";
            // 
            // tvWheelSetsAvailable
            // 
            this.tvWheelSetsAvailable.AllowComponentRetireOption = false;
            this.tvWheelSetsAvailable.AllowDrop = true;
            this.tvWheelSetsAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.tvWheelSetsAvailable.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.True;
            this.tvWheelSetsAvailable.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.tvWheelSetsAvailable.DataOnly = false;
            this.tvWheelSetsAvailable.DisplayMode = BasicComponentTree.DISPLAYMODE.part;
            this.tvWheelSetsAvailable.DisplayStyle = Infragistics.Win.UltraWinTree.UltraTreeDisplayStyle.WindowsVista;
            this.tvWheelSetsAvailable.FullRowSelect = true;
            this.tvWheelSetsAvailable.HideSelection = false;
            this.tvWheelSetsAvailable.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tvWheelSetsAvailable.Location = new System.Drawing.Point(589, 153);
            this.tvWheelSetsAvailable.Name = "tvWheelSetsAvailable";
            this.tvWheelSetsAvailable.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.tvWheelSetsAvailable.OfflineMode = false;
            _override2.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            this.tvWheelSetsAvailable.Override = _override2;
            this.tvWheelSetsAvailable.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.tvWheelSetsAvailable.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.SelectOnMouseDown;
            this.tvWheelSetsAvailable.ShowEmptyAssemblies = true;
            this.tvWheelSetsAvailable.SimulatedDistance = 0;
            this.tvWheelSetsAvailable.Size = new System.Drawing.Size(572, 258);
            this.tvWheelSetsAvailable.StatusBar = null;
            this.tvWheelSetsAvailable.TabIndex = 110;
            this.tvWheelSetsAvailable.TargetChassis = null;
            this.tvWheelSetsAvailable.Title = "";
            this.tvWheelSetsAvailable.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.tvWheelSetsAvailable.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvWheelSetsAvailable_AfterSelect);
            // 
            // FormRecordWheelSession
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1173, 710);
            this.ControlBox = false;
            this.Controls.Add(this.lblCircuit);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lvSessions);
            this.Controls.Add(this.tvWheelSetsUsed);
            this.Controls.Add(this.lblRemainingDistance);
            this.Controls.Add(this.bnAdd);
            this.Controls.Add(this.lblTotalDistance);
            this.Controls.Add(this.bnRemove);
            this.Controls.Add(this.lblRecordedDistance);
            this.Controls.Add(this.tvWheelSetsAvailable);
            this.Controls.Add(this.tbTotalDistance);
            this.Controls.Add(this.lblAvailableWheelSets);
            this.Controls.Add(this.tbRemainingDistance);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rdLaps);
            this.Controls.Add(this.tbRecordedDistance);
            this.Controls.Add(this.rdDistance);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblPrimaryAssembly);
            this.Controls.Add(this.comboChassis);
            this.Controls.Add(this.comboEventName);
            this.Controls.Add(this.bnClose);
            this.Name = "FormRecordWheelSession";
            this.Text = "Record Sessions for Wheels";
            this.Load += new System.EventHandler(this.FormRecordWheelSession_Load);
            this.Resize += new System.EventHandler(this.FormRecordWheelSession_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.comboChassis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEventName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvWheelSetsUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvWheelSetsAvailable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Private Constants

        /// <summary>
        /// Inside this class the name refers to this constant, not the inherited Control.Padding.
        /// It is used both as the outer margin and as the gap between panes.
        /// </summary>
        private const int Padding = 16;

        #endregion

        /// <summary>
        /// Set only by the constructor that takes a history; null when the form opens without one.
        /// </summary>
        private ChassisHistory _initialChassisHistory;
        /// <summary>
        /// The histories for the selected event; the chassis list is drawn from them.
        /// </summary>
        private ChassisHistoryList _chassisHistoryForEvent;
        /// <summary>
        /// Sessions for the selected event and chassis; empty when no chassis is chosen.
        /// </summary>
        private ChassisHistoryList _chassisHistorySessions;
        /// <summary>
        /// Supplies the lap distance for all lap figures; null gives "0" in lap mode.
        /// </summary>
        private Circuit _selectedCircuit;
        /// <summary>
        /// Read once in Load and passed to every FormatDouble call except the tree cells, which use
        /// 2.
        /// </summary>
        private decimal _decimalPlaces;
        /// <summary>
        /// Sum of session distances for the chosen chassis; compared against the float allocation
        /// sum.
        /// </summary>
        private double _totalEventDistance;
        /// <summary>
        /// The wheel set list last loaded into the available tree.
        /// </summary>
        private ComponentList _availableWheelsets;

        /// <summary>
        /// Stays null here, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboChassis;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEventName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblPrimaryAssembly;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbTotalDistance;
        private System.Windows.Forms.TextBox tbRecordedDistance;
        private System.Windows.Forms.Label lblTotalDistance;
        private System.Windows.Forms.Label lblRemainingDistance;
        private System.Windows.Forms.Label lblRecordedDistance;
        private System.Windows.Forms.TextBox tbRemainingDistance;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdLaps;
        private System.Windows.Forms.RadioButton rdDistance;
        private System.Windows.Forms.Label label10;
        private ComponentTree tvWheelSetsAvailable;
        private System.Windows.Forms.Label lblAvailableWheelSets;
        private Infragistics.Win.Misc.UltraButton bnAdd;
        private Infragistics.Win.Misc.UltraButton bnRemove;
        private Infragistics.Win.UltraWinTree.UltraTree tvWheelSetsUsed;
        private Infragistics.Win.UltraWinListView.UltraListView lvSessions;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblCircuit;
    }
}
