/*
 * Shows, in a dialog, how the components on a chassis differ, in one of two modes: between
 * recorded sessions, or between the last session run and the current build held in a template
 * tree. The constructor used decides the mode, and the load handler branches on whether a template
 * tree was given. Session mode pairs component histories by part number and life code and lists
 * only what differs, one group per adjacent pair of sessions when interim sessions are shown.
 * Build mode walks the template tree recursively, trying a match by component id, then part id,
 * then part class, and removes matched nodes as it goes. Every row is built by AddToView, whose
 * sub-item tags carry the components that the double-click and context-menu handlers open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class FormSessionChassisChanges : ShadedForm
    {
        /// <summary>
        /// Sessions in the order given; only the session-list constructor sets it, and the
        /// build-mode constructor leaves it null.
        /// </summary>
        List<ChassisHistory> _sessions;
        /// <summary>
        /// In session mode this is the first session; in build mode it is the last session run.
        /// AddToView reads its Date in both modes.
        /// </summary>
        ChassisHistory _firstChassisHistory;
        /// <summary>
        /// Stays null in build mode, so anything that reads it has to allow for that.
        /// </summary>
        ChassisHistory _lastChassisHistory;

        /// <summary>
        /// Load reads this field to choose the mode: null compares sessions, and any other value
        /// compares against the build.
        /// </summary>
        ChassisTemplateTree _chassisTemplateTree;       // set when comparing last session to latest build


        Infragistics.Win.UltraWinGrid.UltraGrid _exportGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();

        private System.ComponentModel.IContainer components;
        private UltraButton bnOK;
        private UltraListView lvCompareSessions;
        private UltraButton bnReport;
        private System.Windows.Forms.Label lblContainer;
        private UltraGroupBox gbSession1;
        private System.Windows.Forms.TextBox tbSession1;
        private System.Windows.Forms.TextBox tbCircuit1;
        private System.Windows.Forms.TextBox tbDate1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private UltraGroupBox gbSession2;
        private System.Windows.Forms.TextBox tbSession2;
        private System.Windows.Forms.TextBox tbCircuit2;
        private System.Windows.Forms.TextBox tbDate2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox cbShowInterimSessions;
        private System.Windows.Forms.CheckBox cbOnlyShowTopLevel;


        private UltraButton bnRefresh;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmiS1Properties;
        private ToolStripMenuItem tsmiS2properties;


        /// <summary>
        /// Needs at least one session, because an empty list throws on the index below. With one
        /// session, the first and last histories are the same object.
        /// </summary>
        public FormSessionChassisChanges(List<ChassisHistory> sessions)
        {
            InitializeComponent();

            _sessions = sessions;
            _firstChassisHistory = _sessions[0];
            _lastChassisHistory = _sessions[_sessions.Count - 1];

            _chassisTemplateTree = null;
        }

        /// <summary>
        /// Build-mode constructor: the given history fills the first-session slot and the tree
        /// stands for the current build.
        /// </summary>
        public FormSessionChassisChanges(ChassisHistory lastChassisHistory, ChassisTemplateTree chassisTemplateTree)
        {
            InitializeComponent();

            _sessions = null;
            _firstChassisHistory = lastChassisHistory;
            _lastChassisHistory = null;
            _chassisTemplateTree = chassisTemplateTree;
        }

        private void FormChassisChanges_Load(object sender, EventArgs e)
        {

            if (_chassisTemplateTree == null)
            {
                LoadCompareSessions();
                return;
            }

            LoadCompareLatestBuild();
        }

        void LoadCompareSessions()
        {
            Text = GlobalSettings.Instance.PrimaryContainerName + " " + _firstChassisHistory.Chassis.Name + " - Changes";

            tbDate1.Text = _firstChassisHistory.Date.ToShortDateString();
            tbDate2.Text = _lastChassisHistory.Date.ToShortDateString();

            tbCircuit1.Text = _firstChassisHistory.Description;
            tbCircuit2.Text = _lastChassisHistory.Description;

            tbSession1.Text = _firstChassisHistory.FullSessionName(true);
            tbSession2.Text = _lastChassisHistory.FullSessionName(true);

            // With exactly two sessions there is no interim session to show. The checkbox is bound
            // to a user setting with OnPropertyChanged, so setting Checked here also writes that
            // setting.
            if (_sessions.Count == 2)
            {
                // make sure show interim sessions is off
                cbShowInterimSessions.Visible = false;
                cbShowInterimSessions.Checked = false;
            }
            else
            {
                cbShowInterimSessions.Visible = true;
                cbShowInterimSessions.Checked = true;

                // Handler is attached only when there are interim sessions. The list is rebuilt
                // through the Refresh button, not on this event.
                cbShowInterimSessions.CheckedChanged += new EventHandler(cbShowInterimSessions_CheckedChanged);
            }

            DisplaySessionChanges();
        }

        void LoadCompareLatestBuild()
        {
            Text = GlobalSettings.Instance.PrimaryContainerName + " " + _firstChassisHistory.Chassis.Name + " - Changes Since Last Session";

            // Session 1 details appear on left (Session 2 is current build)
            gbSession1.Text = "Last Session Run";
            gbSession2.Visible = false;

            tbDate1.Text = _firstChassisHistory.Date.ToShortDateString();
            tbCircuit1.Text = _firstChassisHistory.Description;
            tbSession1.Text = _firstChassisHistory.FullSessionName(true);

            // These controls apply only to session comparisons.
            cbOnlyShowTopLevel.Visible = cbShowInterimSessions.Visible = bnRefresh.Visible = false;

            // Columns are looked up by the keys given in InitializeComponent, so renaming a key
            // there breaks these lines.
            lvCompareSessions.SubItemColumns["Session1"].Text = "On in Last Session";
            lvCompareSessions.SubItemColumns["Session1Status"].Text = "Status in Last Session";

            lvCompareSessions.SubItemColumns["Session2"].Text = "Current Build";
            lvCompareSessions.SubItemColumns["Session2Status"].Text = "Status in Current Build";

            var componentHistory = _firstChassisHistory.ComponentHistory;
            // Recursion starts at parent id 0, matched against the children of the tree's first
            // root node.
            GetChangesAtBranch(componentHistory, 0, _chassisTemplateTree.Nodes[0]);
        }

        void DisplaySessionChanges()
        {
            // BeginUpdate and EndUpdate bracket the bulk adds so the list view redraws once at the
            // end.
            lvCompareSessions.BeginUpdate();

            if (cbShowInterimSessions.Checked)
            {
                UpdateDisplayGrouped();
            }
            else
            {
                UpdateDisplayFlat(_firstChassisHistory.ComponentHistory, _lastChassisHistory.ComponentHistory, null);
                // The flat pass removes matched entries from the second history's list, so both
                // histories are reset after it.
                _firstChassisHistory.ResetComponentHistory();
                _lastChassisHistory.ResetComponentHistory();
            }

            lvCompareSessions.EndUpdate();
        }

        /// <summary>
        /// Lists differences between two component histories, giving each row the group when one is
        /// passed. Matching removes entries from session2History, so the caller must reset that
        /// history afterwards.
        /// </summary>
        void UpdateDisplayFlat(ComponentHistoryList session1History, ComponentHistoryList session2History, UltraListViewGroup group)
        {
            // Search session1 list
            foreach (ComponentHistory histComp in session1History)
            {
                Component s1Component = histComp.Component;

                if (s1Component == null)
                    continue;

                Component s2Component = null;

                // see if s2 has component with same life code
                ComponentHistory s2ComponentHistory = session2History.FindForComponent(s1Component.PartNumber, s1Component.LifeCode);

                // If not, then search session2 component list now without life code
                if (s2ComponentHistory != null)
                {
                    session2History.Remove(s2ComponentHistory);
                }
                else
                {
                    // Fallback lookup by part number with an empty life code. A hit here still
                    // produces a row, showing both components side by side.
                    s2ComponentHistory = session2History.FindForComponent(s1Component.PartNumber, "");

                    if (s2ComponentHistory != null)
                    {
                        session2History.Remove(s2ComponentHistory);
                        s2Component = s2ComponentHistory.Component;
                    }
 
                    bool doNotShow = false;

                    // Rows are hidden when the top-level option is on and the component has a
                    // nonzero ParentId.
                    if (cbOnlyShowTopLevel.Checked)
                    {
                        if (s1Component.ParentId != 0)
                            doNotShow = true;
                        else if (session1History.FindComponent(s1Component.ParentId) != null)
                            doNotShow = true;
                    }

                    if (!doNotShow)
                    {
                        // If the fallback found nothing, s2Component is still null, so the row
                        // shows REMOVED on the session 2 side.
                        var item = AddToView(s1Component, s2Component);

                        if (group != null)
                            item.Group = group;
                    }
                }
            }
 
            // Search session2 list for remaining items not in session1
            foreach (ComponentHistory histComp in session2History)
            {
                Component s2Component = histComp.Component;

                if (s2Component == null)
                    continue;

                // Entries whose part number and life code also appear in session 1 are skipped.
                // The rest become rows with dashes on the session 1 side.
                if (session1History.FindForComponent(s2Component.PartNumber, s2Component.LifeCode) == null)
                {
                    bool doNotShow = false;

                    if (cbOnlyShowTopLevel.Checked)
                    {
                        if (s2Component.ParentId != 0)
                            doNotShow = true;
                        else if (session2History.FindComponent(s2Component.ParentId) != null)
                            doNotShow = true;
                    }

                    if (!doNotShow)
                    {
                        var item = AddToView(null, s2Component);

                        if (group != null)
                            item.Group = group;
                    }
                }
            }
        }

        /// <summary>
        /// Compares each session with the next one. For sessions A, B, C the groups are A/B and
        /// B/C, so n sessions give n-1 groups.
        /// </summary>
        void UpdateDisplayGrouped()
        {
            for (int i = 0; i < _sessions.Count - 1; i++)
            {
                var h1 = _sessions[i];
                var h2 = _sessions[i + 1];

                var group = lvCompareSessions.Groups.Add(
                    $"{h1.Description} {h1.FullSessionName(true)}  /  {h2.Description} {h2.FullSessionName(true)}");

                UpdateDisplayFlat(h1.ComponentHistory, h2.ComponentHistory, group);

                // Resetting before the next iteration matters, because h2 here becomes h1 there,
                // after this pass has removed entries from its list.
                h1.ResetComponentHistory();
                h2.ResetComponentHistory();
            }

            lvCompareSessions.ShowGroups = true;
        }

        private void cbShowInterimSessions_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void bnRefresh_Click(object sender, EventArgs e)
        {
            // Items and groups are cleared first, otherwise rebuilding would add duplicate rows
            // and groups.
            lvCompareSessions.Items.Clear();
            lvCompareSessions.Groups.Clear();

            DisplaySessionChanges();
        }

        /// <summary>
        /// Recursive build-mode comparison for one level. It takes the history components with the
        /// given parent id and matches them against the child nodes of builderParentNode, or the
        /// tree's root nodes when that is null. Matched nodes are removed from the tree itself, so
        /// any nodes left afterwards exist only in the current build.
        /// </summary>
        void GetChangesAtBranch(ComponentHistoryList componentHistory, int chParentComponentId, UltraTreeNode builderParentNode)
        {
            // get all of the children for this Chassis under this ParentID,
            // foreach one find a match in the CircuitBuilders in our ChassisTemplate

            List<ComponentHistory> children = new List<ComponentHistory>();
            children.AddRange(componentHistory.Where(ch => ch.ParentID == chParentComponentId));

            TreeNodesCollection searchParentNodes = (builderParentNode == null) ? _chassisTemplateTree.Nodes : builderParentNode.Nodes;


            foreach (var chC in children)
            {
                Component chComponent = chC.Component;

                bool foundChComponent = false;

                // find our component. Match by component Id
                foreach (UltraTreeNode uTreeNode in searchParentNodes)
                {
                    // The Lifecode column cell's Tag holds the tree node's component and may be
                    // null, hence the null-conditional comparison.
                    var treeComponent = (Component)uTreeNode.Cells[Constants.LifecodeColumn].Tag;

                    if (treeComponent?.Id == chComponent.Id)
                    {
                        foundChComponent = true;

                        // An id match only shows no row itself; nested components are still
                        // compared one level down.
                        if(uTreeNode.HasNodes)
                            GetChangesAtBranch(componentHistory, chComponent.Id, uTreeNode);

                        // handled, remove and continue
                        searchParentNodes.Remove(uTreeNode);
                        // Break straight after removing, so the foreach does not continue over the
                        // collection it has just changed.
                        break;
                    }
                }

                if (!foundChComponent)
                {
                    // try to find a part number that may have been reqlaced - PartId
                    foundChComponent = false;
                    foreach (UltraTreeNode uTreeNode in searchParentNodes)
                    {
                        // Same PartId but a different component: the history component and the
                        // tree's component appear in one row.
                        if (((uTreeNode.Tag as BuildTemplatePart)).PartId == chComponent.PartId)
                        {
                            
                            var treeComponent = (Component)uTreeNode.Cells[Constants.LifecodeColumn].Tag;
                            if (treeComponent != null)
                            {
                                AddToView(chComponent, treeComponent);
                                searchParentNodes.Remove(uTreeNode);
                                foundChComponent = true;
                                break;
                            }
                        }

                    }

                    // try to find a part in same PartClass
                    if (!foundChComponent && chComponent.Part.PartClassID != 0)
                    {
                        foreach (UltraTreeNode uTreeNode in searchParentNodes)
                        {
                            var btPart = (uTreeNode.Tag as BuildTemplatePart);
                            if (btPart.PartClassId != 0 && btPart.PartClassId == chComponent.Part.PartClassID)
                            {
                                var treeComponent = (Component)uTreeNode.Cells[Constants.LifecodeColumn].Tag;
                                if (treeComponent != null)
                                {
                                    AddToView(chComponent, treeComponent);
                                    searchParentNodes.Remove(uTreeNode);
                                    foundChComponent = true;
                                    break;
                                }
                            }
                        }
                    }

                    // found no matches by either PartId or PartClassId so the part is no longer in the template
                    if (!foundChComponent)
                    {
                        // No node matched, so this row shows REMOVED on the current-build side.
                        AddToView(chComponent, null);
                    }
                    
                }

              }


            // Leftover nodes are parts added since the last session. Nodes with no component in
            // their Lifecode cell produce no row.
            foreach (UltraTreeNode uTreeNode in searchParentNodes)
            {
                Component treeComponent = (Component)uTreeNode.Cells[Constants.LifecodeColumn].Tag;
                if (treeComponent != null)
                {
                    AddToView(null, treeComponent);
                }

            }
        }


        /// <summary>
        /// Builds one row whose eight sub-items follow the column order set in InitializeComponent.
        /// Index 0 is tagged with the history component and index 4 with the current one, and the
        /// properties handlers read those tags. Either argument may be null, but not both, because
        /// the item text needs one of them.
        /// </summary>
        UltraListViewItem AddToView(Component historyComponent, Component currentComponent)
        {
            UltraListViewSubItem[] subItems = new UltraListViewSubItem[8];

            if (historyComponent == null)
            {

                // With no history component, the description comes from the current component and
                // the session 1 columns show dashes.
                subItems[0] = new UltraListViewSubItem { Value = currentComponent.Part.Description };
                subItems[0].Tag = null;
                subItems[1] = new UltraListViewSubItem { Value = "-" };
                subItems[2] = new UltraListViewSubItem { Value = "-" };
                subItems[3] = new UltraListViewSubItem { Value = "-" };

            }
            else
            {

                subItems[0] = new UltraListViewSubItem { Value = historyComponent.Part.Description };
                subItems[0].Tag = historyComponent;
                subItems[1] = new UltraListViewSubItem { Value = historyComponent.LifeCode };
                subItems[2] = new UltraListViewSubItem { Value = historyComponent.StatusText };
                subItems[3] = new UltraListViewSubItem { Value = historyComponent.CurrentLocationName };
            }

            if (currentComponent == null)
            {

                subItems[4] = new UltraListViewSubItem { Value = "REMOVED" };
                subItems[4].Tag = null;
                subItems[5] = new UltraListViewSubItem { Value = "" };
                subItems[6] = new UltraListViewSubItem { Value = "" };
                subItems[7] = new UltraListViewSubItem { Value = "" };

            }
            else
            {
                subItems[4] = new UltraListViewSubItem { Value = currentComponent.LifeCode };
                subItems[4].Tag = currentComponent;
                subItems[5] = new UltraListViewSubItem { Value = currentComponent.StatusText };
                // The previous location is taken as of the first history's date.
                subItems[6] = new UltraListViewSubItem { Value = currentComponent.PreviousLocationName(_firstChassisHistory?.Date) };
                subItems[7] = new UltraListViewSubItem { Value = currentComponent.Cost == 0m ? 0m : currentComponent.Cost };
            }

            // The part number and icon come from the current component when there is one,
            // otherwise from the history component.
            var item = currentComponent != null ?
                new UltraListViewItem(currentComponent.PartNumber, subItems) {
                    Appearance = {Image = PartIcon.GetIconForPart(currentComponent.Part)} 
                } :
                new UltraListViewItem(historyComponent.PartNumber, subItems) {
                    Appearance = {Image = PartIcon.GetIconForPart(historyComponent.Part)}
                };
 
            lvCompareSessions.Items.Add(item);
            return item;
        }

        private void bnReport_Click(object sender, EventArgs e)
        {
            // In build mode the last history passed here is null.
            FormSessionChangesReport report = new FormSessionChangesReport(lvCompareSessions, _firstChassisHistory, _lastChassisHistory);
            report.ShowDialog();
        }

        private void lvCompareSessions_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            UltraListViewItem item = e.Item;

            // Double-click opens the session 2 or current-build component, which is read from the
            // tag on sub-item 4.
            if (item.SubItems[4].Tag != null)
            {
                new FormComponentProperties(item.SubItems[4].Tag as Component).ShowDialog();
            }
        }


        private void lvCompareSessions_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click first selects the item under the cursor, so that the context menu
            // items, which need exactly one selection, act on it.
            if (e.Button == MouseButtons.Right)
            {
                var myitem = lvCompareSessions.ItemFromPoint(e.X, e.Y);
                if (myitem != null)
                {
                    lvCompareSessions.SelectedItems.Clear();
                    lvCompareSessions.SelectedItems.Add(myitem);
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void tsmiS1Properties_Click(object sender, EventArgs e)
        {
            if (lvCompareSessions.SelectedItems.Count == 1)
            {
                UltraListViewItem item = lvCompareSessions.SelectedItems[0];

                // Sub-item 0's tag is the history component, and it is null on rows that exist
                // only on the session 2 side.
                if (item.SubItems[0].Tag != null)
                {
                    new FormComponentProperties(item.SubItems[0].Tag as Component).ShowDialog();
                }

            }
        }

        private void tsmiS2properties_Click(object sender, EventArgs e)
        {
            if (lvCompareSessions.SelectedItems.Count == 1)
            {
                UltraListViewItem item = lvCompareSessions.SelectedItems[0];

                // Sub-item 4's tag is null on rows marked REMOVED.
                if (item.SubItems[4].Tag != null)
                {
                    new FormComponentProperties(item.SubItems[4].Tag as Component).ShowDialog();
                }

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The two checkboxes are data-bound to user settings, and the sub-item
        /// column keys defined here are the ones LoadCompareLatestBuild looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSessionChassisChanges));
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Session1");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Session1Status");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Session1Location");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Session2");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn6 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Session2Status");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn7 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Session2PreviousLocation");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn8 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Cost");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.bnOK = new Infragistics.Win.Misc.UltraButton();
            this.lvCompareSessions = new Infragistics.Win.UltraWinListView.UltraListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiS1Properties = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiS2properties = new System.Windows.Forms.ToolStripMenuItem();
            this.bnReport = new Infragistics.Win.Misc.UltraButton();
            this.lblContainer = new System.Windows.Forms.Label();
            this.gbSession1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbSession1 = new System.Windows.Forms.TextBox();
            this.tbCircuit1 = new System.Windows.Forms.TextBox();
            this.tbDate1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gbSession2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbSession2 = new System.Windows.Forms.TextBox();
            this.tbCircuit2 = new System.Windows.Forms.TextBox();
            this.tbDate2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.cbShowInterimSessions = new System.Windows.Forms.CheckBox();
            this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.cbOnlyShowTopLevel = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.lvCompareSessions)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSession1)).BeginInit();
            this.gbSession1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSession2)).BeginInit();
            this.gbSession2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnOK
            // 
            this.bnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.bnOK.Appearance = appearance1;
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(936, 559);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(90, 28);
            this.bnOK.TabIndex = 7;
            this.bnOK.Text = "&Close";
            // 
            // lvCompareSessions
            // 
            this.lvCompareSessions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCompareSessions.ContextMenuStrip = this.contextMenuStrip1;
            this.lvCompareSessions.GroupHeaderMargins.Top = 20;
            this.lvCompareSessions.ItemSettings.DefaultImage = global::CALDARIO.LifeCheck.Properties.Resources.part_16;
            this.lvCompareSessions.ItemSettings.HideSelection = false;
            this.lvCompareSessions.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvCompareSessions.Location = new System.Drawing.Point(12, 139);
            this.lvCompareSessions.MainColumn.DataType = typeof(string);
            this.lvCompareSessions.MainColumn.Key = "Part Number";
            this.lvCompareSessions.MainColumn.Text = "Part Number";
            this.lvCompareSessions.MainColumn.VisiblePositionInDetailsView = 0;
            this.lvCompareSessions.MainColumn.Width = 150;
            this.lvCompareSessions.Name = "lvCompareSessions";
            this.lvCompareSessions.Size = new System.Drawing.Size(1014, 414);
            ultraListViewSubItemColumn1.Key = "Description";
            ultraListViewSubItemColumn1.Text = "Description";
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 1;
            ultraListViewSubItemColumn1.Width = 200;
            ultraListViewSubItemColumn2.DataType = typeof(string);
            ultraListViewSubItemColumn2.Key = "Session1";
            ultraListViewSubItemColumn2.Text = "On in Session 1";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumn2.Width = 120;
            ultraListViewSubItemColumn3.Key = "Session1Status";
            ultraListViewSubItemColumn3.Text = "Status of S1 Component";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn3.Width = 150;
            ultraListViewSubItemColumn4.Key = "Session1Location";
            ultraListViewSubItemColumn4.Text = "Moved To";
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 4;
            ultraListViewSubItemColumn5.Key = "Session2";
            ultraListViewSubItemColumn5.Text = "On in Session 2";
            ultraListViewSubItemColumn5.VisiblePositionInDetailsView = 5;
            ultraListViewSubItemColumn5.Width = 120;
            ultraListViewSubItemColumn6.Key = "Session2Status";
            ultraListViewSubItemColumn6.Text = "Status of S2 Component";
            ultraListViewSubItemColumn6.VisiblePositionInDetailsView = 6;
            ultraListViewSubItemColumn6.Width = 150;
            ultraListViewSubItemColumn7.Key = "Session2PreviousLocation";
            ultraListViewSubItemColumn7.Text = "Moved From";
            ultraListViewSubItemColumn7.VisiblePositionInDetailsView = 7;
            ultraListViewSubItemColumn8.Format = "C";
            ultraListViewSubItemColumn8.Key = "Cost";
            ultraListViewSubItemColumn8.Text = "Cost";
            ultraListViewSubItemColumn8.VisiblePositionInDetailsView = 8;
            ultraListViewSubItemColumn8.Width = 100;
            this.lvCompareSessions.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4,
            ultraListViewSubItemColumn5,
            ultraListViewSubItemColumn6,
            ultraListViewSubItemColumn7,
            ultraListViewSubItemColumn8});
            this.lvCompareSessions.TabIndex = 10;
            this.lvCompareSessions.Text = "ultraListView1";
            this.lvCompareSessions.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvCompareSessions.ViewSettingsDetails.FullRowSelect = true;
            this.lvCompareSessions.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.lvCompareSessions_ItemDoubleClick);
            this.lvCompareSessions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvCompareSessions_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiS1Properties,
            this.tsmiS2properties});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(218, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmiS1Properties
            // 
            this.tsmiS1Properties.Image = global::CALDARIO.LifeCheck.Properties.Resources.properties_32;
            this.tsmiS1Properties.Name = "tsmiS1Properties";
            this.tsmiS1Properties.Size = new System.Drawing.Size(217, 22);
            this.tsmiS1Properties.Text = "Properties (S1 Component)";
            this.tsmiS1Properties.Click += new System.EventHandler(this.tsmiS1Properties_Click);
            // 
            // tsmiS2properties
            // 
            this.tsmiS2properties.Image = global::CALDARIO.LifeCheck.Properties.Resources.properties_32;
            this.tsmiS2properties.Name = "tsmiS2properties";
            this.tsmiS2properties.Size = new System.Drawing.Size(217, 22);
            this.tsmiS2properties.Text = "Properties (S2 Component)";
            this.tsmiS2properties.Click += new System.EventHandler(this.tsmiS2properties_Click);
            // 
            // bnReport
            // 
            this.bnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.export_16;
            this.bnReport.Appearance = appearance2;
            this.bnReport.Location = new System.Drawing.Point(12, 559);
            this.bnReport.Name = "bnReport";
            this.bnReport.Size = new System.Drawing.Size(90, 28);
            this.bnReport.TabIndex = 26;
            this.bnReport.Text = "&Report...";
            this.bnReport.Click += new System.EventHandler(this.bnReport_Click);
            // 
            // lblContainer
            // 
            this.lblContainer.AutoSize = true;
            this.lblContainer.BackColor = System.Drawing.Color.Transparent;
            this.lblContainer.Location = new System.Drawing.Point(24, 26);
            this.lblContainer.Name = "lblContainer";
            this.lblContainer.Size = new System.Drawing.Size(36, 13);
            this.lblContainer.TabIndex = 27;
            this.lblContainer.Text = "Date :";
            // 
            // gbSession1
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.gbSession1.Appearance = appearance3;
            this.gbSession1.Controls.Add(this.tbSession1);
            this.gbSession1.Controls.Add(this.tbCircuit1);
            this.gbSession1.Controls.Add(this.tbDate1);
            this.gbSession1.Controls.Add(this.label3);
            this.gbSession1.Controls.Add(this.label2);
            this.gbSession1.Controls.Add(this.lblContainer);
            this.gbSession1.Location = new System.Drawing.Point(13, 13);
            this.gbSession1.Name = "gbSession1";
            this.gbSession1.Size = new System.Drawing.Size(258, 105);
            this.gbSession1.TabIndex = 30;
            this.gbSession1.Text = "First Session";
            // 
            // tbSession1
            // 
            this.tbSession1.Enabled = false;
            this.tbSession1.Location = new System.Drawing.Point(82, 75);
            this.tbSession1.Name = "tbSession1";
            this.tbSession1.Size = new System.Drawing.Size(145, 20);
            this.tbSession1.TabIndex = 32;
            this.tbSession1.Text = "12345678901234567890";
            // 
            // tbCircuit1
            // 
            this.tbCircuit1.Enabled = false;
            this.tbCircuit1.Location = new System.Drawing.Point(82, 49);
            this.tbCircuit1.Name = "tbCircuit1";
            this.tbCircuit1.Size = new System.Drawing.Size(145, 20);
            this.tbCircuit1.TabIndex = 31;
            this.tbCircuit1.Text = "12345678901234567890";
            // 
            // tbDate1
            // 
            this.tbDate1.Enabled = false;
            this.tbDate1.Location = new System.Drawing.Point(82, 23);
            this.tbDate1.Name = "tbDate1";
            this.tbDate1.Size = new System.Drawing.Size(145, 20);
            this.tbDate1.TabIndex = 30;
            this.tbDate1.Text = "12345678901234567890";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(24, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 29;
            this.label3.Text = "Circuit :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(24, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Session :";
            // 
            // gbSession2
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.gbSession2.Appearance = appearance4;
            this.gbSession2.Controls.Add(this.tbSession2);
            this.gbSession2.Controls.Add(this.tbCircuit2);
            this.gbSession2.Controls.Add(this.tbDate2);
            this.gbSession2.Controls.Add(this.label4);
            this.gbSession2.Controls.Add(this.label5);
            this.gbSession2.Controls.Add(this.label6);
            this.gbSession2.Location = new System.Drawing.Point(298, 13);
            this.gbSession2.Name = "gbSession2";
            this.gbSession2.Size = new System.Drawing.Size(258, 105);
            this.gbSession2.TabIndex = 31;
            this.gbSession2.Text = "Last Session";
            // 
            // tbSession2
            // 
            this.tbSession2.Enabled = false;
            this.tbSession2.Location = new System.Drawing.Point(82, 75);
            this.tbSession2.Name = "tbSession2";
            this.tbSession2.Size = new System.Drawing.Size(145, 20);
            this.tbSession2.TabIndex = 32;
            this.tbSession2.Text = "12345678901234567890";
            // 
            // tbCircuit2
            // 
            this.tbCircuit2.Enabled = false;
            this.tbCircuit2.Location = new System.Drawing.Point(82, 49);
            this.tbCircuit2.Name = "tbCircuit2";
            this.tbCircuit2.Size = new System.Drawing.Size(145, 20);
            this.tbCircuit2.TabIndex = 31;
            this.tbCircuit2.Text = "12345678901234567890";
            // 
            // tbDate2
            // 
            this.tbDate2.Enabled = false;
            this.tbDate2.Location = new System.Drawing.Point(82, 23);
            this.tbDate2.Name = "tbDate2";
            this.tbDate2.Size = new System.Drawing.Size(145, 20);
            this.tbDate2.TabIndex = 30;
            this.tbDate2.Text = "12345678901234567890";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(24, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Circuit :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(24, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 28;
            this.label5.Text = "Session :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(24, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "Date :";
            // 
            // cbShowInterimSessions
            // 
            this.cbShowInterimSessions.AutoSize = true;
            this.cbShowInterimSessions.BackColor = System.Drawing.Color.Transparent;
            this.cbShowInterimSessions.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.SessionChangesReport_ShowInterim;
            this.cbShowInterimSessions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowInterimSessions.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "SessionChangesReport_ShowInterim", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbShowInterimSessions.Location = new System.Drawing.Point(602, 58);
            this.cbShowInterimSessions.Name = "cbShowInterimSessions";
            this.cbShowInterimSessions.Size = new System.Drawing.Size(187, 17);
            this.cbShowInterimSessions.TabIndex = 32;
            this.cbShowInterimSessions.Text = "Show changes in Interim Sessions";
            this.cbShowInterimSessions.UseVisualStyleBackColor = false;
            // 
            // bnRefresh
            // 
            appearance5.Image = global::CALDARIO.LifeCheck.Properties.Resources.Refresh;
            this.bnRefresh.Appearance = appearance5;
            this.bnRefresh.Location = new System.Drawing.Point(936, 39);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(90, 28);
            this.bnRefresh.TabIndex = 34;
            this.bnRefresh.Text = "&Refresh...";
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // cbOnlyShowTopLevel
            // 
            this.cbOnlyShowTopLevel.AutoSize = true;
            this.cbOnlyShowTopLevel.BackColor = System.Drawing.Color.Transparent;
            this.cbOnlyShowTopLevel.Checked = global::CALDARIO.LifeCheck.Properties.Settings.Default.SessionChangesReport_ShowTopLevelOnly;
            this.cbOnlyShowTopLevel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOnlyShowTopLevel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::CALDARIO.LifeCheck.Properties.Settings.Default, "SessionChangesReport_ShowTopLevelOnly", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbOnlyShowTopLevel.Location = new System.Drawing.Point(602, 35);
            this.cbOnlyShowTopLevel.Name = "cbOnlyShowTopLevel";
            this.cbOnlyShowTopLevel.Size = new System.Drawing.Size(172, 17);
            this.cbOnlyShowTopLevel.TabIndex = 33;
            this.cbOnlyShowTopLevel.Text = "Only show top level assemblies";
            this.cbOnlyShowTopLevel.UseVisualStyleBackColor = false;
            // 
            // FormSessionChassisChanges
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1038, 599);
            this.Controls.Add(this.bnRefresh);
            this.Controls.Add(this.cbOnlyShowTopLevel);
            this.Controls.Add(this.cbShowInterimSessions);
            this.Controls.Add(this.gbSession2);
            this.Controls.Add(this.gbSession1);
            this.Controls.Add(this.bnReport);
            this.Controls.Add(this.lvCompareSessions);
            this.Controls.Add(this.bnOK);
            this.Name = "FormSessionChassisChanges";
            this.Text = "Container Changes...";
            this.Load += new System.EventHandler(this.FormChassisChanges_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvCompareSessions)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSession1)).EndInit();
            this.gbSession1.ResumeLayout(false);
            this.gbSession1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSession2)).EndInit();
            this.gbSession2.ResumeLayout(false);
            this.gbSession2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
