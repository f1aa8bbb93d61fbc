/*
 * Panel control that fills a multi-column Infragistics tree with wheel and wheel-set usage
 * history, grouped under session rows, in one of three modes. Loading the control selects the
 * first mode in ddlDisplayType, which refills ddlEventOrSet with event names or components and
 * selects the first entry. That selection, or the refresh button, calls UpdateDisplay, which
 * clears the tree and dispatches on the mode index to DisplayByEvent, DisplayByWheelSet or
 * DisplayByWheel. Those builders share AddSessionNode, AddComponentNode and FindParentWheelNode,
 * and they look up nodes already placed in the tree to find parents, so parents must be added
 * before their children. Node tags tell component rows from session rows for the context menu,
 * double-click and Add Fault, and the tree can be exported to Excel, PDF or XPS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using CALDARIO.LifeCheck.Properties;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Panel showing wheel and wheel-set history in one tree. Rows tagged with a Component open
    /// properties and take faults; session rows are tagged with their name string.
    /// </summary>
    public class WheelsHistoryControl : LifeCheckMainPanel
    {
        #region Designer Code
        /// <summary>
        /// Grid handed to the exporter together with tvResults on every export. It is created here
        /// rather than in InitializeComponent and is not added to the control's Controls.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid _exportGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
        /// <summary>
        /// Designer container that owns the context menu, so Dispose releases the menu through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel lblEventOrSet;
        /// <summary>
        /// Has three items. Its SelectedIndex decides both what ddlEventOrSet is filled with and
        /// which builder UpdateDisplay calls.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ddlDisplayType;
        private Infragistics.Win.Misc.UltraButton bnRefresh;
        private Infragistics.Win.Misc.UltraLabel lblSelectContainer;
        /// <summary>
        /// Holds plain event-name strings in mode 0 and Component data values in modes 1 and 2. Its
        /// SelectionChanged rebuilds the tree.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ddlEventOrSet;
        /// <summary>
        /// Uses one column set, "Components". Builders address cells by column key strings such as
        /// "Part Number" and "ServiceToNext", which must match the keys set in InitializeComponent.
        /// </summary>
        private Infragistics.Win.UltraWinTree.UltraTree tvResults;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem excelToolStripMenuItem;
        private ToolStripMenuItem portableDocumentFormatPDFToolStripMenuItem;
        private ToolStripMenuItem xMLPaperSpecificationXPSToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem expandToolStripMenuItem;
        private ToolStripMenuItem contractToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiAddFault;
        /// <summary>
        /// Labelled Component History, but wired to cmsiProperties_Click, which opens the
        /// properties form on its History tab.
        /// </summary>
        private ToolStripMenuItem tsmiComponentHistory;
        private ToolStripSeparator toolStripSeparator2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        #endregion Designer Code

        public WheelsHistoryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so the first data fetch happens when the control
        /// first loads, not when it is constructed.
        /// </summary>
        private void WheelsHistoryControl_Load(object sender, EventArgs e)
        {
            // By Default this control will load up displaying the history sorted by event
            // So call the selection change event handler which refreshes the contents of the combo box where you select
            // the event, wheel or wheel set and the tree view
            this.ddlDisplayType.SelectedIndex = 0;
        }
        /// <summary>
        /// Neither panel hook does any work. Data is refreshed only through the two combo boxes and
        /// the refresh button.
        /// </summary>
        public override void OnPanelClosing()
        {
        }

        public override void OnPanelOpening()
        {
        }


        private void ddlDisplayType_SelectionChanged(object sender, EventArgs e)
        {
            // The label beside the second combo takes the chosen mode's text, for example "Wheel
            // Set".
            this.lblEventOrSet.Text = this.ddlDisplayType.SelectedItem.DisplayText;
            // The old entries are cleared before any branch adds new ones, so items never carry
            // over between modes.
            this.ddlEventOrSet.BeginUpdate();
            this.ddlEventOrSet.Items.Clear();
            // The branches follow the order of ddlDisplayType's items (0 Event, 1 Wheel Set, 2
            // Wheel), and UpdateDisplay switches on the same indexes. Reordering the items means
            // changing both places.
            if (this.ddlDisplayType.SelectedIndex == 0)
            {
                // Only events from the last twelve months before today are offered.
                var fromDate = DateTime.Today.AddYears(-1);
                foreach (var item in ChassisHistoryList.EventNames(fromDate))
                {
                    this.ddlEventOrSet.Items.Add(item);
                }
                // Selecting the first entry raises ddlEventOrSet_SelectionChanged, which rebuilds
                // the tree for the new mode.
                this.ddlEventOrSet.SelectedIndex = 0;
            }
            else if (this.ddlDisplayType.SelectedIndex == 1)
            {
                // Wheel Set mode lists parts of type COMPONENT, and Wheel mode below uses WHEEL.
                // DisplayByWheelSet fetches this same list again when "<All>" is chosen.
                List<Component> componentList = ComponentList.GetAll(Part.PARTTYPE.COMPONENT);
                // The placeholder's Id is left at its default, and Id 0 is how the "<All>" entry
                // is recognised here and in DisplayByWheelSet and DisplayByWheel. A real component
                // with Id 0 would be taken for "<All>".
                componentList.Insert(0, new Component() { LifeCode = "<All>" });
                foreach (Component component in componentList)
                {
                    // Each item's data value is the Component itself, which DisplayByWheelSet and
                    // DisplayByWheel cast back. The text comes from the component's ToString,
                    // except for the placeholder.
                    this.ddlEventOrSet.Items.Add(component, component.Id == 0 ? "<All>" : component.ToString());
                }
                this.ddlEventOrSet.SelectedIndex = 0;
            }
            else
            {
                // Same as the wheel-set branch but with the WHEEL part type. Any index other than
                // 0 or 1 lands here.
                List<Component> componentList = ComponentList.GetAll(Part.PARTTYPE.WHEEL);
                componentList.Insert(0, new Component() { LifeCode = "<All>" });
                foreach (Component component in componentList)
                {
                    this.ddlEventOrSet.Items.Add(component, component.Id == 0 ? "<All>" : component.ToString());
                }
                this.ddlEventOrSet.SelectedIndex = 0;
            }
            this.ddlEventOrSet.EndUpdate();
        }

        private void ddlEventOrSet_SelectionChanged(object sender, EventArgs e)
        {
            // Runs on every change of the second combo, including the one made by code in
            // ddlDisplayType_SelectionChanged, so each such change rebuilds the tree.
            this.UpdateDisplay();
        }

        /// <summary>
        /// Shared by the second combo and the refresh button. An index outside 0 to 2, such as -1
        /// when nothing is selected, matches no case and leaves the tree empty.
        /// </summary>
        private void UpdateDisplay()
        {
            // The Display methods clear the tree again, so a refresh always starts from an empty
            // tree.
            this.tvResults.Nodes.Clear();
            // Suspends painting while many nodes are added. The matching EndUpdate sits in the
            // finally block, so painting always resumes.
            this.tvResults.BeginUpdate();
            try
            {
                switch (ddlDisplayType.SelectedIndex)
                {
                    case 0:  // Event Selected
                        {
                            this.DisplayByEvent();
                            break;
                        }
                    case 1:     // Wheel Set Selected
                        {
                            this.DisplayByWheelSet();
                            break;
                        }
                    case 2:     // Wheel Selected
                        {
                            this.DisplayByWheel();
                            break;
                        }

                }
            }
            catch (Exception)
            {   // just catch the exceptions and ignore, simple lazy way of handling the JSON problem
                // where the web service returns a <null> object where we are expecting a list of
                // objects
            }
            finally
            {
                // EndUpdate runs even after a swallowed exception, so the tree repaints with
                // whatever was added before the failure.
                this.tvResults.EndUpdate();
            }
        }

        /// <summary>
        /// Builds session, then root history, then nested wheels for the selected event. Each
        /// history placed is removed from the working list. Because of that, the index stays put
        /// after a removal and only moves on when the item at it is skipped.
        /// </summary>
        private void DisplayByEvent()
        {
            this.tvResults.Nodes.Clear();
            // Histories are looked up by the selected event's display text, with an empty string
            // as the second argument. This list is changed below, because each placed history is
            // removed from it.
            var allHistories = WheelHistories.GetForEvent(this.ddlEventOrSet.SelectedItem.DisplayText, "");

            // Session names in order of first appearance, each becoming a top-level row. A session
            // whose histories all have a non-zero ParentId still gets a row, but with nothing
            // under it.
            List<string> allSessionNames = allHistories.Select(wh => wh.SessionName).Distinct().ToList();
            foreach (string sessionName in allSessionNames)
            {
                var sessionNode = AddSessionNode(null, sessionName);
                // i restarts at 0 for every session because histories of other sessions, and any
                // that were skipped, stay in the list.
                int i = 0;
                while (i < allHistories.Count)
                {
                    WheelHistory wheelHistory = allHistories[i];
                    // A root is a history with ParentId 0. Its descendants are searched for only
                    // from its own position onwards in the list.
                    if (wheelHistory.ParentId == 0 && wheelHistory.SessionName == sessionName)
                    {
                        // The root's component. Direct children are matched against its Id before
                        // falling back to a search of the session subtree.
                        Component chassis = wheelHistory.Component;
                        var chassisNode = AddComponentNode(sessionNode, wheelHistory);
                        allHistories.Remove(wheelHistory);
                        // j starts at i because removing the root moved the next item into
                        // position i. Example: [R1, C1 child of R1, R2 root] places R1 and leaves
                        // [C1, R2]. j=0 places C1 and leaves [R2]. j=0 skips R2 as a root and
                        // moves to j=1, which ends the loop. The outer loop, still at i=0, then
                        // places R2.
                        int j = i;
                        // A child is placed only if its parent is the current root or a wheel node
                        // already under this session. Otherwise it is stepped over and stays in
                        // the list. Histories that never find a parent are not shown.
                        while (j < allHistories.Count)
                        {
                            UltraTreeNode parentNode = null;
                            var childWheelHistory = allHistories[j];
                            if (childWheelHistory.ParentId != 0 && childWheelHistory.SessionName == sessionName)
                            {
                                // FindParentWheelNode searches the whole session subtree, so a
                                // child can attach under a wheel belonging to an earlier root of
                                // the same session.
                                parentNode = (childWheelHistory.ParentComponentId == chassis.Id) ? chassisNode : FindParentWheelNode(sessionNode.Nodes, childWheelHistory.ParentComponentId);
                            }
                            if (parentNode != null)
                            {
                                AddComponentNode(parentNode, childWheelHistory);
                                allHistories.Remove(childWheelHistory);
                            }
                            else
                            {
                                j++;
                            }
                        }
                    }
                    else
                    {
                        i++;
                    }
                }
            }
        }

        private void DisplayByWheelSet()
        {
            this.tvResults.Nodes.Clear();
            // DataValue holds a Component only in Wheel Set and Wheel modes. In Event mode the
            // items are plain event names.
            Component comp = (Component)this.ddlEventOrSet.SelectedItem.DataValue;
            // "<All>" fetches every COMPONENT part again and adds one top-level row per set, each
            // with its own session history beneath.
            if (comp.Id == 0) // do it for all
            {
                List<Component> components = ComponentList.GetAll(Part.PARTTYPE.COMPONENT);
                foreach (Component component in components)
                {
                    this.AddWheelSet(component);
                }
            }
            else
            {
                this.AddWheelSet(comp);
            }
        }

        /// <summary>
        /// Top-level set and wheel rows get a readable key built from part number and life code,
        /// while nested rows get Guid keys from AddSessionNode and AddComponentNode.
        /// </summary>
        private void AddWheelSet(Component component)
        {
            var node = this.tvResults.Nodes.Add();
            // The key joins part number and life code with a semicolon, for example "P1;A7".
            node.Key = component.PartNumber + ";" + component.LifeCode;
            node.Tag = component;
            node.Cells["Part Number"].Value = component.PartNumber;
            node.Cells["Description"].Value = component.Part.Description;
            node.Cells["Life Code"].Value = component.LifeCode;
            node.Cells["Part Number"].Appearance.Image = PartIcon.GetIconForComponent(component);
            // Forced to Always so the row shows an expander even if it turns out to have no
            // history beneath it.
            node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
            this.AddWheelHistories(node, component);
        }

        private void DisplayByWheel()
        {
            this.tvResults.Nodes.Clear();
            Component comp = (Component)this.ddlEventOrSet.SelectedItem.DataValue;
            // With "<All>", every WHEEL part gets its own top-level row built by AddWheel.
            if (comp.Id == 0) // do it for all
            {
                List<Component> components = ComponentList.GetAll(Part.PARTTYPE.WHEEL);
                foreach (Component component in components)
                {
                    this.AddWheel(component);
                }
            }
            else
            {
                this.AddWheel(comp);
            }
        }

        /// <summary>
        /// Like AddWheelSet, but a wheel row also carries total distance, remaining life, service
        /// distance and colour coding.
        /// </summary>
        private void AddWheel(Component component)
        {
            //  Create Node
            var node = this.tvResults.Nodes.Add();
            node.Key = component.PartNumber + ";" + component.LifeCode;
            node.Tag = component;
            node.Cells["Part Number"].Value = component.PartNumber;
            node.Cells["Description"].Value = component.Part.Description;
            node.Cells["Life Code"].Value = component.LifeCode;
            node.Cells["Part Number"].Appearance.Image = PartIcon.GetIconForComponent(component);
            // Whole-life totals, formatted to the configured number of decimal places. Unlike
            // AddComponentNode, AddWheel fills these whether or not the component is lifed.
            node.Cells["TotalDistance"].Value = Utility.FormatDouble(component.DistanceRun, Settings.Default.DistanceDecimalPlaces);
            node.Cells["Remaining"].Value = Utility.FormatDouble(component.LifeLeft, Settings.Default.DistanceDecimalPlaces);
            // The service check may be missing. The cell is then left blank, and null goes on to
            // SetColorCoding, which then colours only the Remaining cell.
            var serviceCheck = CheckValue.GetDetails(component, CheckName.ServiceCheck);
            if (serviceCheck != null)
            {
                node.Cells["ServiceToNext"].Value = Utility.FormatDouble(serviceCheck.LifeLeft, Settings.Default.DistanceDecimalPlaces);
            }
            node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
            // Colour is applied after all values are set. SetColorCoding does nothing for unlifed
            // components or a zero new life limit.
            this.SetColorCoding(node, component, serviceCheck);
            this.AddWheelHistories(node, component);
        }

        /// <summary>
        /// Adds one node per distinct session under parentNode. Distance, chassis and driver on the
        /// session row come from the first history found for that session only.
        /// </summary>
        private void AddWheelHistories(UltraTreeNode parentNode, Component component)
        {
            // All histories for this component, looked up by its Id. With none, no session rows
            // are added and the node keeps its forced expander.
            WheelHistories histories = WheelHistories.GetForComponent(component.Id);
            // first build an array of the sessions which these histories come from
            var sessions = histories.Select(wh => wh.SessionName).Distinct().ToList();
            foreach (var sessionname in sessions)
            {
                var sessionnode = AddSessionNode(parentNode, sessionname);
                // First cannot come up empty here because every session name was taken from this
                // same list.
                var wh = histories.First(wh1 => wh1.SessionName == sessionname);
                sessionnode.Cells["DistanceRun"].Value = Utility.FormatDouble(wh.DistanceRun, Settings.Default.DistanceDecimalPlaces);
                // Chassis and driver are read through the history's chassis record.
                sessionnode.Cells["Chassis"].Value = wh.ChassisHistory.Chassis.Name;
                sessionnode.Cells["Driver"].Value = wh.ChassisHistory.DriverName;

                // For a wheel set, its wheels are listed under the session. Wheels whose parent is
                // another wheel nest under that wheel's node. A wheel whose parent node is not yet
                // in the tree is dropped, so GetWheelsInSet must yield parents before their
                // children.
                if (component.PartType == Part.PARTTYPE.COMPONENT)
                {
                    // The set's wheels are taken from the first history of the session. Direct
                    // children go under the session row, and deeper ones are found by
                    // ParentComponentId.
                    foreach (var child in wh.GetWheelsInSet())
                    {
                        if (child.ParentComponentId == component.Id)
                        {
                            AddComponentNode(sessionnode, child);
                        }
                        else
                        {
                            // The search covers only this session row's nodes, so a wheel placed
                            // under another session of the same set never becomes the parent.
                            var node = FindParentWheelNode(sessionnode.Nodes, child.ParentComponentId);
                            if (node != null) AddComponentNode(node, child);
                        }
                    }
                }
                else
                {
                    // A single wheel that ran inside a set is shown with the whole set and its
                    // sibling wheels. A wheel with ParentId 0 gets only the session row.
                    if (wh.ParentId != 0)
                    {
                        // The history of the set this wheel ran in. When it is null, only the
                        // session row is shown.
                        var parentwh = wh.ParentWheelHistory;
                        if (parentwh != null)
                        {
                            var parentcomponent = parentwh.Component;
                            // The set row goes under the session row, then every wheel
                            // GetWheelsInSet returns is nested under it, in the same way as in
                            // wheel-set mode.
                            var parentwhnode = AddComponentNode(sessionnode, parentwh);
                            foreach (var child in parentwh.GetWheelsInSet())
                            {
                                if (child.ParentComponentId == parentcomponent.Id)
                                {
                                    AddComponentNode(parentwhnode, child);
                                }
                                else
                                {
                                    // The search starts at the session row's nodes, which now
                                    // include the set row just added.
                                    var node = FindParentWheelNode(sessionnode.Nodes, child.ParentComponentId);
                                    if (node != null) AddComponentNode(node, child);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first node tagged with a Component of that Id, or
        /// null. Session rows fail the type test but their children are still searched.
        /// </summary>
        private UltraTreeNode FindParentWheelNode(TreeNodesCollection nodes, int parentId)
        {
            // Pre-order search: a node is tested before its children, and an earlier sibling's
            // whole subtree before a later sibling. Example: with A (Id 5) holding child C (Id 7),
            // followed by B (Id 7), searching for 7 returns C.
            foreach (UltraTreeNode node in nodes)
            {
                if (node.Tag is Component && ((Component)node.Tag).Id == parentId)
                {
                    return node;
                }
                if (node.HasNodes)
                {
                    var result = FindParentWheelNode(node.Nodes, parentId);
                    if (result != null) return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Colours only lifed components with a non-zero new life limit. A white result leaves the
        /// cells as they are, and black text is left at the default.
        /// </summary>
        private void SetColorCoding(UltraTreeNode node, Component component, CheckValue service)
        {
            if (component.Lifed && component.LifeLimit1New != 0)
            {
                // The helper returns a pair: Item1 is the background colour and Item2 the text
                // colour.
                var codeColor = BasicComponentTree.GetCellColorCode(component.PartType, component.LifeLimit1New, component.LifeLeft, 0);
                Color cellColor = codeColor.Item1;
                Color foreColor = codeColor.Item2;
                if (cellColor != ColorTranslator.FromHtml("#FFFFFF"))
                {
                    node.Cells["Remaining"].Appearance.BackColor = cellColor;
                    if (foreColor != Color.Black)
                    {
                        node.Cells["Remaining"].Appearance.ForeColor = foreColor;
                    }
                    // The service cell is coloured only inside this branch, so it stays plain
                    // whenever the remaining-life cell got no colour.
                    if (service != null)
                    {
                        // The service colour is worked out from the service check's own new and
                        // remaining life, not the component's. It reuses cellColor, which is not
                        // read again afterwards.
                        cellColor = BasicComponentTree.GetServiceCellColorCode(component, service.LifeNew, service.LifeLeft, 0);
                        node.Cells["ServiceToNext"].Appearance.BackColor = cellColor;
                    }
                }
            }
        }
        private void cmsiProperties_Click(object sender, EventArgs e)
        {
            // The tree's Override sets SelectionType to Single, so SelectedNodes[0] is the one
            // selected row.
            if (this.tvResults.SelectedNodes.Count != 0)
            {
                this.ShowNodeProperties(this.tvResults.SelectedNodes[0]);
            }
        }

        /// <summary>
        /// Shared by the Component History menu item and by double-click.
        /// </summary>
        protected void ShowNodeProperties(UltraTreeNode node)
        {
            if (node.Tag is Component)
            {
                // Opens modally on the History tab. Rows not tagged with a Component do nothing.
                new FormComponentProperties((Component)node.Tag) { InitialTab = FormComponentProperties.Tabs.History }.ShowDialog();
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }

        private void tvResults_MouseUp(object sender, MouseEventArgs e)
        {
            //retrieve node (in case up on node selection area) from current MouseUp location.
            //if clicked on node selection area, select that node first.
            if (e.Button == MouseButtons.Right)
            {
                // Walks up from the element under the cursor to the node's selectable area. A
                // right-click on blank space or a column header finds none.
                UltraTree tree = sender as UltraTree;
                // If sender is not an UltraTree, the null-conditional chain yields null. The walk
                // is then skipped and the row-only items are disabled.
                Infragistics.Win.UIElement element = tree?.UIElement?.ElementFromPoint(e.Location);
                NodeSelectableAreaUIElement nodeArea = null;
                while (element != null)
                {
                    nodeArea = element as NodeSelectableAreaUIElement;
                    if (nodeArea != null) break;
                    element = element.Parent;
                }
                if (nodeArea != null)
                {
                    // Enabled states are set again on every right-click because the same menu
                    // instance is reused each time.
                    this.expandToolStripMenuItem.Enabled = true;
                    this.contractToolStripMenuItem.Enabled = true;
                    this.tsmiComponentHistory.Enabled = true;
                    var node = nodeArea.Node;
                    // A right-click on an unselected row selects it alone, so the menu acts on the
                    // row that was clicked.
                    if (node.Selected == false)
                    {
                        this.tvResults.SelectedNodes.Clear();
                        node.Selected = true;
                    }
                }
                else
                {
                    // Expand, contract and history are disabled off a row. Add Fault stays enabled
                    // and returns early when nothing is selected.
                    this.expandToolStripMenuItem.Enabled = false;
                    this.contractToolStripMenuItem.Enabled = false;
                    this.tsmiComponentHistory.Enabled = false;
                }
                // The mouse position is converted to this control's client coordinates because the
                // menu is shown relative to this control.
                this.contextMenuStrip1.Show(this, this.PointToClient(Control.MousePosition));
            }
        }

        private void expandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expands every node at every level, including session rows with no children.
            this.tvResults.ExpandAll();
        }

        private void contractToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tvResults.CollapseAll();
        }


        /// <summary>
        /// The three export handlers differ only in export type, file extension and template
        /// arguments. Files go to the configured export folder.
        /// </summary>
        private void exportXPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Run Export
            if (this._exportGrid == null)
            {
                MessageBox.Show("Export Grid not initialized", "Export Failed");
                return;
            }

            // The title ends in a space, so the file name becomes "WheelHistory - <selection> _"
            // followed by six date digits (day, month, year) and the extension.
            string reportTitle = "WheelHistory - " + ddlEventOrSet.Text + " ";
            // A new exporter is made for each export. Only a true result produces a message here.
            UltraWinTreeExporter exporter = new UltraWinTreeExporter();
            bool dataexported = exporter.ExportTree(
                "LifeCheck",
                this.tvResults,
                this._exportGrid,
                UltraWinTreeExporter.EXPORTTYE.xps,
                Settings.Default.ExportFolder,
                Utility.MakeValidFileName(reportTitle) + "_" + DateTime.Now.ToString("ddMMyy") + ".xps",
                reportTitle, "",
                0, -1, false, false, false);
            if (dataexported)
            {
                MessageBox.Show("Data successfully exported", "Success");
            }
        }

        /// <summary>
        /// Same as the XPS export but with the pdf type and a .pdf extension.
        /// </summary>
        private void exportPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Run Export
            if (this._exportGrid == null)
            {
                MessageBox.Show("Export Grid not initialized", "Export Failed");
                return;
            }

            string reportTitle = "WheelHistory - " + ddlEventOrSet.Text + " ";
            UltraWinTreeExporter exporter = new UltraWinTreeExporter();
            bool dataexported = exporter.ExportTree("LifeCheck",
                this.tvResults,
                this._exportGrid,
                UltraWinTreeExporter.EXPORTTYE.pdf,
                Settings.Default.ExportFolder,
                Utility.MakeValidFileName(reportTitle) + "_" + DateTime.Now.ToString("ddMMyy") + ".pdf",
                reportTitle, "",
                0, -1, false, false, false);
            if (dataexported)
            {
                MessageBox.Show("Data successfully exported", "Success");
            }
        }

        /// <summary>
        /// Same as the other exports but with the xls type and an .xlsx file name.
        /// </summary>
        private void exportXLSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Run Export
            if (this._exportGrid == null)
            {
                MessageBox.Show("Export Grid not initialized", "Export Failed");
                return;
            }

            string reportTitle = "WheelHistory - " + ddlEventOrSet.Text + " ";
            UltraWinTreeExporter exporter = new UltraWinTreeExporter();
            // Only the Excel export passes the template and start row from settings. PDF and XPS
            // pass an empty template and row 0.
            bool dataexported = exporter.ExportTree(
                "LifeCheck",
                this.tvResults,
                this._exportGrid,
                UltraWinTreeExporter.EXPORTTYE.xls,
                Settings.Default.ExportFolder,
                Utility.MakeValidFileName(reportTitle) + "_" + DateTime.Now.ToString("ddMMyy") + ".xlsx",
                reportTitle,
                Settings.Default.exportexceltemplate,
                Settings.Default.exportexceltemplaterow,
                -1, false, true, false);
            if (dataexported)
            {
                MessageBox.Show("Data successfully exported", "Success");
            }
        }

        private void tsmiAddFault_Click(object sender, EventArgs e)
        {
            if (this.tvResults.SelectedNodes.Count < 1)
            {
                return;
            }
            // Session rows are skipped. If only a session row is selected, the form receives an
            // empty list.
            ComponentList selectedComponents = new ComponentList();
            // With Single selection this loop sees at most one node, but it collects every
            // selected row tagged with a Component.
            foreach (UltraTreeNode node in this.tvResults.SelectedNodes)
            {
                if (node.Tag is Component)
                {
                    selectedComponents.Add((Component)node.Tag);
                }
            }
            FormAddFault form = new FormAddFault(selectedComponents);
            // The form is shown modally, and the tree is not refreshed after it closes.
            form.ShowDialog();
        }

        private void tvResults_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var tree = sender as UltraTree;
            // The current cursor position is used rather than e.Location. The result is the same
            // point, taken in tree client coordinates.
            Point ms = Control.MousePosition;
            Point client = tree.PointToClient(ms);

            // A double-click on blank space gives a null node and does nothing.
            var node = tree.GetNodeFromPoint(client);
            if (node != null)
            {
                // Selecting the row first makes the highlighted row match the one whose properties
                // open.
                node.Selected = true;
                this.ShowNodeProperties(node);
            }

        }

        /// <summary>
        /// A null parent makes a top-level row, as DisplayByEvent uses. Otherwise the session row
        /// goes under a set or wheel row.
        /// </summary>
        private UltraTreeNode AddSessionNode(UltraTreeNode parentNode, string name)
        {
            var sessionNode = parentNode == null ? this.tvResults.Nodes.Add() : parentNode.Nodes.Add();
            // A fresh Guid gives each node a distinct key. The same session or component can
            // appear many times in one tree.
            sessionNode.Key = Guid.NewGuid().ToString();
            // The string tag keeps session rows out of ShowNodeProperties, Add Fault and
            // FindParentWheelNode matches.
            sessionNode.Tag = name;
            // The session name is shown in the Part Number column, and the other text cells are
            // blanked.
            sessionNode.Cells["Part Number"].Value = name;
            sessionNode.Cells["Description"].Value = "";
            sessionNode.Cells["Life Code"].Value = "";
            sessionNode.Cells["Part Number"].Appearance.Image = Resources.session_history_16;
            sessionNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Always;
            return sessionNode;
        }

        protected UltraTreeNode AddComponentNode(UltraTreeNode parentNode, WheelHistory wheelHistory)
        {
            // Two sources feed the row: DistanceRun comes from this history, while TotalDistance
            // and Remaining come from the component's current totals.
            Component component = wheelHistory.Component;
            var node = parentNode == null ? this.tvResults.Nodes.Add() : parentNode.Nodes.Add();
            node.Key = Guid.NewGuid().ToString();
            node.Tag = component;
            node.Cells["Part Number"].Value = component.PartNumber;
            node.Cells["Description"].Value = component.Part.Description;
            node.Cells["Life Code"].Value = component.LifeCode;
            CheckValue serviceCheck = null;
            // Distances and service values are filled only for lifed components. For others these
            // cells stay blank and serviceCheck stays null.
            if (component.Lifed)
            {
                node.Cells["DistanceRun"].Value = Utility.FormatDouble(wheelHistory.DistanceRun, Settings.Default.DistanceDecimalPlaces);
                node.Cells["TotalDistance"].Value = Utility.FormatDouble(component.DistanceRun, Settings.Default.DistanceDecimalPlaces);
                node.Cells["Remaining"].Value = Utility.FormatDouble(component.LifeLeft, Settings.Default.DistanceDecimalPlaces);
                serviceCheck = CheckValue.GetDetails(component, CheckName.ServiceCheck);
                if (serviceCheck != null)
                {
                    node.Cells["ServiceToNext"].Value = Utility.FormatDouble(serviceCheck.LifeLeft, Settings.Default.DistanceDecimalPlaces);
                }
            }
            // Chassis and driver are filled for lifed and unlifed components alike.
            node.Cells["Chassis"].Value = wheelHistory.ChassisHistory.Chassis.Name;
            node.Cells["Driver"].Value = wheelHistory.ChassisHistory.DriverName;
            node.Cells["Part Number"].Appearance.Image = PartIcon.GetIconForComponent(component);
            // Only assemblies can show an expander; it appears once the node has children.
            node.Override.ShowExpansionIndicator = component.Part.IsAssembly == true ? ShowExpansionIndicator.CheckOnDisplay : ShowExpansionIndicator.Never;
            // For an unlifed component serviceCheck is still null, and SetColorCoding also returns
            // early because it checks Lifed.
            this.SetColorCoding(node, component, serviceCheck);
            return node;
        }

        private void bnRefresh_Click(object sender, EventArgs e)
        {
            // Rebuilds from the current selections in both combos, fetching the data again.
            this.UpdateDisplay();
        }

        /// <summary>
        /// Releases the designer container and the context menu it owns. The base call handles the
        /// rest of the control.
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
        /// Designer-generated layout. The column keys set here are the strings the builders use to
        /// address cells, and the order of the three ddlDisplayType items fixes mode indexes 0, 1
        /// and 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn6 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn7 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn8 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn9 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn10 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.Override ultraTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portableDocumentFormatPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xMLPaperSpecificationXPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.expandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAddFault = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiComponentHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tvResults = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ddlEventOrSet = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEventOrSet = new Infragistics.Win.Misc.UltraLabel();
            this.ddlDisplayType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.bnRefresh = new Infragistics.Win.Misc.UltraButton();
            this.lblSelectContainer = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlEventOrSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDisplayType)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.toolStripSeparator1,
            this.expandToolStripMenuItem,
            this.contractToolStripMenuItem,
            this.toolStripSeparator3,
            this.tsmiAddFault,
            this.tsmiComponentHistory,
            this.toolStripSeparator2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 132);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelToolStripMenuItem,
            this.portableDocumentFormatPDFToolStripMenuItem,
            this.xMLPaperSpecificationXPSToolStripMenuItem});
            this.exportToolStripMenuItem.Image = Resources.export_16;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.exportToolStripMenuItem.Text = "&Export Data to...";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Image = Resources.excel_16;
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.excelToolStripMenuItem.Text = "&Excel";
            this.excelToolStripMenuItem.Click += new System.EventHandler(this.exportXLSToolStripMenuItem_Click);
            // 
            // portableDocumentFormatPDFToolStripMenuItem
            // 
            this.portableDocumentFormatPDFToolStripMenuItem.Image = Resources.pdf;
            this.portableDocumentFormatPDFToolStripMenuItem.Name = "portableDocumentFormatPDFToolStripMenuItem";
            this.portableDocumentFormatPDFToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.portableDocumentFormatPDFToolStripMenuItem.Text = "Portable Document Format (PDF)";
            this.portableDocumentFormatPDFToolStripMenuItem.Click += new System.EventHandler(this.exportPDFToolStripMenuItem_Click);
            // 
            // xMLPaperSpecificationXPSToolStripMenuItem
            // 
            this.xMLPaperSpecificationXPSToolStripMenuItem.Image = Resources.xps_16;
            this.xMLPaperSpecificationXPSToolStripMenuItem.Name = "xMLPaperSpecificationXPSToolStripMenuItem";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.xMLPaperSpecificationXPSToolStripMenuItem.Text = "XML Paper Specification (XPS)";
            this.xMLPaperSpecificationXPSToolStripMenuItem.Click += new System.EventHandler(this.exportXPSToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // expandToolStripMenuItem
            // 
            this.expandToolStripMenuItem.Image = Resources.expandall_16;
            this.expandToolStripMenuItem.Name = "expandToolStripMenuItem";
            this.expandToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.expandToolStripMenuItem.Text = "E&xpand All";
            this.expandToolStripMenuItem.Click += new System.EventHandler(this.expandToolStripMenuItem_Click);
            // 
            // contractToolStripMenuItem
            // 
            this.contractToolStripMenuItem.Image = Resources.contractall_16;
            this.contractToolStripMenuItem.Name = "contractToolStripMenuItem";
            this.contractToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.contractToolStripMenuItem.Text = "&Contract All ";
            this.contractToolStripMenuItem.Click += new System.EventHandler(this.contractToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // tsmiAddFault
            // 
            this.tsmiAddFault.Image = Resources.faulttracking_32;
            this.tsmiAddFault.Name = "tsmiAddFault";
            this.tsmiAddFault.Size = new System.Drawing.Size(179, 22);
            this.tsmiAddFault.Text = "Add Fault...";
            this.tsmiAddFault.Click += new System.EventHandler(this.tsmiAddFault_Click);
            // 
            // tsmiComponentHistory
            // 
            this.tsmiComponentHistory.Image = Resources.component_history_16;
            this.tsmiComponentHistory.Name = "tsmiComponentHistory";
            this.tsmiComponentHistory.Size = new System.Drawing.Size(179, 22);
            this.tsmiComponentHistory.Text = "Component &History";
            this.tsmiComponentHistory.Click += new System.EventHandler(this.cmsiProperties_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
            // 
            // tvResults
            // 
            this.tvResults.AllowDrop = true;
            ultraTreeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodes;
            ultraTreeNodeColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn1.DataType = typeof(string);
            ultraTreeNodeColumn1.Key = "Part Number";
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(177, 19);
            ultraTreeNodeColumn1.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(177, 23);
            ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn1.SortType = Infragistics.Win.UltraWinTree.SortType.Ascending;
            ultraTreeNodeColumn1.Text = "Part Number";
            ultraTreeNodeColumn2.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn2.DataType = typeof(string);
            ultraTreeNodeColumn2.Key = "Description";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(129, 19);
            ultraTreeNodeColumn2.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(129, 23);
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn2.Text = "Description";
            ultraTreeNodeColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn3.Key = "Component";
            ultraTreeNodeColumn3.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn3.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn3.Visible = false;
            ultraTreeNodeColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn4.DataType = typeof(string);
            ultraTreeNodeColumn4.Key = "Life Code";
            ultraTreeNodeColumn4.LayoutInfo.PreferredCellSize = new System.Drawing.Size(91, 19);
            ultraTreeNodeColumn4.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(91, 23);
            ultraTreeNodeColumn4.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn4.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn4.Text = "Life Code";
            ultraTreeNodeColumn5.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn5.Key = "DistanceRun";
            ultraTreeNodeColumn5.LayoutInfo.PreferredCellSize = new System.Drawing.Size(156, 16);
            ultraTreeNodeColumn5.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(156, 0);
            ultraTreeNodeColumn5.Text = "Session Distance";
            ultraTreeNodeColumn6.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn6.Key = "TotalDistance";
            ultraTreeNodeColumn6.LayoutInfo.PreferredCellSize = new System.Drawing.Size(114, 16);
            ultraTreeNodeColumn6.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(114, 0);
            ultraTreeNodeColumn6.Text = "Total Distance";
            ultraTreeNodeColumn7.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn7.Key = "Remaining";
            ultraTreeNodeColumn7.Text = "Remaining";
            ultraTreeNodeColumn8.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn8.Key = "ServiceToNext";
            ultraTreeNodeColumn8.LayoutInfo.PreferredCellSize = new System.Drawing.Size(101, 16);
            ultraTreeNodeColumn8.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(101, 0);
            ultraTreeNodeColumn8.Text = "To Next Service";
            ultraTreeNodeColumn9.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn9.Key = "Chassis";
            ultraTreeNodeColumn9.LayoutInfo.PreferredCellSize = new System.Drawing.Size(158, 16);
            ultraTreeNodeColumn9.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(158, 0);
            ultraTreeNodeColumn9.Text = "Chassis";
            ultraTreeNodeColumn10.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Always;
            ultraTreeNodeColumn10.Key = "Driver";
            ultraTreeNodeColumn10.LayoutInfo.PreferredCellSize = new System.Drawing.Size(125, 16);
            ultraTreeNodeColumn10.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(125, 0);
            ultraTreeNodeColumn10.Text = "Driver";
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn6);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn7);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn8);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn9);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn10);
            ultraTreeColumnSet1.Key = "Components";
            this.tvResults.ColumnSettings.ColumnSets.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeColumnSet[] {
            ultraTreeColumnSet1});
            this.tvResults.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
            this.tvResults.ContextMenuStrip = this.contextMenuStrip1;
            this.tvResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvResults.FullRowSelect = true;
            this.tvResults.Location = new System.Drawing.Point(0, 47);
            this.tvResults.Name = "tvResults";
            ultraTreeOverride1.ColumnSetIndex = 0;
            ultraTreeOverride1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            ultraTreeOverride1.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnDisplay;
            this.tvResults.Override = ultraTreeOverride1;
            this.tvResults.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.ExplorerBarInternal;
            this.tvResults.Size = new System.Drawing.Size(1000, 546);
            this.tvResults.TabIndex = 8;
            this.tvResults.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.tvResults.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvResults_MouseDoubleClick);
            this.tvResults.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvResults_MouseUp);
            // 
            // ddlEventOrSet
            // 
            this.ddlEventOrSet.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ddlEventOrSet.Location = new System.Drawing.Point(374, 13);
            this.ddlEventOrSet.Name = "ddlEventOrSet";
            this.ddlEventOrSet.Size = new System.Drawing.Size(239, 21);
            this.ddlEventOrSet.TabIndex = 28;
            this.ddlEventOrSet.SelectionChanged += new System.EventHandler(this.ddlEventOrSet_SelectionChanged);
            // 
            // lblEventOrSet
            // 
            appearance6.ForeColor = System.Drawing.Color.White;
            appearance6.TextHAlignAsString = "Left";
            this.lblEventOrSet.Appearance = appearance6;
            this.lblEventOrSet.AutoSize = true;
            this.lblEventOrSet.Location = new System.Drawing.Point(284, 17);
            this.lblEventOrSet.Name = "lblEventOrSet";
            this.lblEventOrSet.Size = new System.Drawing.Size(72, 14);
            this.lblEventOrSet.TabIndex = 27;
            this.lblEventOrSet.Text = "Event or Set :";
            // 
            // ddlDisplayType
            // 
            this.ddlDisplayType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem4.DataValue = "Event";
            valueListItem4.DisplayText = "Event";
            valueListItem5.DataValue = "Wheel Set";
            valueListItem5.DisplayText = "Wheel Set";
            valueListItem6.DataValue = "wheel";
            valueListItem6.DisplayText = "Wheel";
            this.ddlDisplayType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.ddlDisplayType.Location = new System.Drawing.Point(96, 13);
            this.ddlDisplayType.Name = "ddlDisplayType";
            this.ddlDisplayType.Size = new System.Drawing.Size(142, 21);
            this.ddlDisplayType.TabIndex = 26;
            this.ddlDisplayType.SelectionChanged += new System.EventHandler(this.ddlDisplayType_SelectionChanged);
            // 
            // bnRefresh
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BackColor2 = System.Drawing.Color.Transparent;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor2 = System.Drawing.Color.Transparent;
            appearance2.Image = Resources.Refresh;
            this.bnRefresh.Appearance = appearance2;
            this.bnRefresh.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.bnRefresh.Location = new System.Drawing.Point(629, 11);
            this.bnRefresh.Name = "bnRefresh";
            this.bnRefresh.Size = new System.Drawing.Size(26, 28);
            this.bnRefresh.TabIndex = 17;
            this.bnRefresh.Click += new System.EventHandler(this.bnRefresh_Click);
            // 
            // lblSelectContainer
            // 
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Left";
            this.lblSelectContainer.Appearance = appearance3;
            this.lblSelectContainer.AutoSize = true;
            this.lblSelectContainer.Location = new System.Drawing.Point(14, 17);
            this.lblSelectContainer.Name = "lblSelectContainer";
            this.lblSelectContainer.Size = new System.Drawing.Size(64, 14);
            this.lblSelectContainer.TabIndex = 7;
            this.lblSelectContainer.Text = "Display By :";
            // 
            // ultraPanel2
            // 
            appearance5.BackColor = System.Drawing.Color.LightSlateGray;
            this.ultraPanel2.Appearance = appearance5;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ddlEventOrSet);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblEventOrSet);
            this.ultraPanel2.ClientArea.Controls.Add(this.bnRefresh);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblSelectContainer);
            this.ultraPanel2.ClientArea.Controls.Add(this.ddlDisplayType);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(1000, 47);
            this.ultraPanel2.TabIndex = 10;
            // 
            // WheelsHistoryControl
            // 
            this.Controls.Add(this.tvResults);
            this.Controls.Add(this.ultraPanel2);
            this.Name = "WheelsHistoryControl";
            this.Size = new System.Drawing.Size(1000, 593);
            this.Load += new System.EventHandler(this.WheelsHistoryControl_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlEventOrSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDisplayType)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
