/*
 * Shows the components of one chassis session as a grid-style tree, with optional checkboxes, and
 * lets the user pick components, open their history, record a fault or export the tree. Callers
 * pass a ChassisHistory to DisplaySessionComponents, which loads the component list, repairs
 * parent links in the history records, copies those links onto the components and then builds the
 * tree recursively from the root components. Each tree node keeps its Component in Tag, and the
 * context menu, double-click, SelectedComponents and fault handlers all read it back from there.
 * Menu and export handlers also read the stored ChassisHistory, so a session must be displayed
 * before they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GenCode128;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck
{
    public partial class SessionComponentsControl : UserControl
    {

        #region Private Member Variables

        /// <summary>
        /// Set only by DisplaySessionComponents and read by the context menu, fault and export
        /// handlers for the event name, chassis name and session name.
        /// </summary>
        private ChassisHistory _chassisHistory; //The Chassis Session History this control is using
        /// <summary>
        /// History records of the displayed session; their ParentID values decide where each
        /// component sits in the tree, and their Comment is shown after the life code.
        /// </summary>
        private ComponentHistoryList _componentHistory;

        /// <summary>
        /// Starts empty, so ComponentCount is 0 until a session is displayed;
        /// DisplaySessionComponents replaces it with the components loaded for that chassis
        /// history.
        /// </summary>
        ComponentList _listComponents = new ComponentList();

        /// <summary>
        /// Replaced by the caller's list on each display and may become null, in which case no node
        /// is pre-checked.
        /// </summary>
        List<int> _selectedComponentIds = new List<int>();

        /// <summary>
        /// Hidden grid that is handed to the tree exporter along with the tree; it joins the
        /// control's Controls collection at Load.
        /// </summary>
        UltraGrid _exportGrid = new UltraGrid();

        #endregion
        #region Public Properties

        /// <summary>
        /// Read only in the Load handler, so it must be set before the control loads to have any
        /// effect.
        /// </summary>
        [Category("General"), Description("Display Checkboxes")]
        public bool DisplayCheckboxes { get; set; }

        public int ComponentCount { get { return _listComponents.Count; } }
        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent runs first, then checkboxes default to off.
        /// </summary>
        public SessionComponentsControl()
        {
            InitializeComponent();
            DisplayCheckboxes = false;
        }

        #endregion

        #region Event Handlers

        private void SessionComponentsControl_Load(object sender, EventArgs e)
        {

            // Column 0 is the "Checked" column from the designer's column set; it is hidden unless
            // checkboxes are wanted.
            if (!DisplayCheckboxes)
            {
                tvComponents.Override.ColumnSet.Columns[0].Visible = false;
            } else {
                // With checkboxes shown, clicking a cell enters edit mode, which lets the user
                // toggle the "Checked" box directly.
                tvComponents.Override.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.EditCell;
            }

            _exportGrid.Visible = false;
            _exportGrid.DisplayLayout.AutoFitStyle =  AutoFitStyle.ResizeAllColumns;
            Controls.Add(_exportGrid);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Order matters: parents are repaired, then copied onto the components, then the tree is
        /// built. Any exception ends the load with a message and keeps whatever nodes were already added;
        /// EndUpdate still runs in the finally block.
        /// </summary>
        public virtual void DisplaySessionComponents(ChassisHistory chassisHistory, List<int> selectedComponentIds = null)
        {

            // These assignments sit outside the try, so a null chassisHistory throws to the caller
            // rather than showing the "Load Failed" message.
            _chassisHistory = chassisHistory;
            _componentHistory = _chassisHistory.ComponentHistory;
            _selectedComponentIds = selectedComponentIds;
            try
            {

                // Paired with EndUpdate in the finally block so the tree repaints once after all
                // nodes are added.
                tvComponents.BeginUpdate();

                //Clear the session
                tvComponents.Nodes.Clear();

                // Replaced before the tree is built, so ComponentCount reflects the new list even
                // if a later step throws.
                _listComponents = ComponentList.PopulateForChassisHistory(chassisHistory);
                
                FixParentageErrors(_componentHistory);

                ReparentComponentsForSession(_componentHistory, _listComponents);

                PopulateTree(null);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Load Failed");
                return;
            }
            finally
            {
                tvComponents.EndUpdate();
            }
        }

        /// <summary>
        /// Resets a record's ParentID to 0 when no record in the same history list has that
        /// ComponentID, turning the record into a root. For records {5 parent 0, 7 parent 5, 9
        /// parent 12}, only 9 changes, because there is no record 12. The records are changed in
        /// place, and every record is checked against the whole list.
        /// </summary>
        private void FixParentageErrors(ComponentHistoryList componentHistory)
        {
            foreach (ComponentHistory historyRecord in componentHistory)
            {
                int parent = historyRecord.ParentID;
                if (parent != 0)
                {

                    bool found = false;
                    foreach (ComponentHistory historyParent in componentHistory)
                    {
                        if (historyParent.ComponentID == parent)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        historyRecord.ParentID = 0;
                    }

                }
            }
        }   

        /// <summary>
        /// Copies each history record's ParentID onto the component with the same id. Components
        /// without a history record keep their own ParentId, and a record whose lookup throws is
        /// skipped so the remaining records are still applied.
        /// </summary>
        private void ReparentComponentsForSession(ComponentHistoryList componentHistory, ComponentList listComponents)
        {
            foreach (ComponentHistory historyRecord in componentHistory)
            {
                try
                {
                    Component comp = listComponents.Find(historyRecord.ComponentID, false);
                    if (comp != null)
                    {
                        comp.ParentId =
                            (comp == null) ? 0 : historyRecord.ParentID;
                    }
                }
                catch (Exception)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Recursive builder: a null parentNode adds every component with ParentId 0 as a root;
        /// otherwise it adds each component whose ParentId equals the parent's Id, then descends
        /// into each new node. Every call scans the whole list. A component whose parent chain
        /// never reaches 0 through listed components gets no node.
        /// </summary>
        protected void PopulateTree(UltraTreeNode parentNode)
        {
            //  It's ok for the parent component to be null (Zero parent Id)
            Component parentComponent = (parentNode == null) ? null : parentNode.Tag as Component;

            for (int componentId = 0; componentId < _listComponents.Count; componentId++)
            {
                Component childComponent = _listComponents[componentId];

				// Is this component the child of the given parentComponent (which can be null)?
                bool match = (parentComponent == null)
                    ? childComponent.ParentId == 0
                    : childComponent.ParentId == parentComponent.Id;

                // Node creation, checking and expansion all happen before the recursive call, so
                // ExpandNode only walks ancestors that already exist.
                if (match)
                {
                    UltraTreeNode newNode = AddComponentNode(parentNode, childComponent);
                    if(_selectedComponentIds != null) 
                    {
                        
                        if(_selectedComponentIds.Contains(childComponent.Id)) {

                            // Pre-checks a node whose id was passed in and opens its ancestors so
                            // that it is visible; the node itself stays collapsed.
                            newNode.Cells["Checked"].Value = true;
                            ExpandNode(newNode);
                        }
                    }

                    // Tunnel down through this component for child components
                    PopulateTree(newNode);
                }
            }
        }


        /// <summary>
        /// Walks up from the node to the root and expands each ancestor in turn.
        /// </summary>
        private void ExpandNode(UltraTreeNode node)
        {
            if (node.Parent != null)
            {
                node.Parent.Expanded = true;
                ExpandNode(node.Parent);
            }
        }

        /// <summary>
        /// Adds a single component to the Components treeview
        /// </summary>
        /// <param name="parentNode">Parent node under which the child will be added</param>
        /// <param name="childComponent">Child component to add (may not be returned in Family)</param>
        protected UltraTreeNode AddComponentNode(UltraTreeNode parentNode, Component childComponent)
        {
            // Determine the node we are about to add.
            
            UltraTreeNode childNode;

            // Add the chassis or sub-assembly node
            if (parentNode == null)
            {

                // Root keys are "PartNumber;LifeCode", and each child key adds
                // "|PartNumber;LifeCode" to its parent's key; for example, root "A100;L1" with
                // child B200/L3 gives "A100;L1|B200;L3". Two siblings with the same part number
                // and life code therefore get the same key.
                childNode = tvComponents.Nodes.Add();
                childNode.Key = childComponent.PartNumber + ";" + childComponent.LifeCode;
            }
            else
            {
                childNode = parentNode.Nodes.Add();

                //Create the key of the child node
                childNode.Key = parentNode.Key + "|" + childComponent.PartNumber + ";" + childComponent.LifeCode;

            }

            // Before we use the life code, let's see if it is stored in the current ChassisHistory child history list.
            ComponentHistory childHist = _componentHistory.FindByComponentId(childComponent.Id);

            // A non-empty history comment is shown in brackets after the life code, for example
            // "L1" with comment "worn" becomes "L1 (worn)".
            string lifeCode = childComponent.LifeCode;
            if(childHist != null && childHist.Comment != "") {
               lifeCode += " (" + childHist.Comment + ")";
            }


            // The component is kept in Tag, which the properties, fault and SelectedComponents
            // code later casts back.
            childNode.Tag = childComponent;
            // Every node starts with a bool false here, so the (bool) cast in FindChecked is valid
            // for every node this control adds.
            childNode.Cells["Checked"].Value = false;
            childNode.Cells["Part Number"].Value = childComponent.PartNumber;
            childNode.Cells["Description"].Value = childComponent.Part.Description;
            childNode.Cells["Life Code"].Value = lifeCode;


            childNode.Cells["Part Number"].Appearance.Image = PartIcon.GetIconForComponent(childComponent);


            childNode.Override.ShowExpansionIndicator = childComponent.Part.IsAssembly
                                                 ? Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand
                                                 : Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;

            return childNode;
        }

        /// <summary>
        /// The designer sets single selection, so only the first selected node is used.
        /// </summary>
        private void cmsiProperties_Click(object sender, EventArgs e)
        {
            if (tvComponents.SelectedNodes.Count == 0)
                return;
            
            // Show properties screen for the activated item
            ShowNodeProperties(tvComponents.SelectedNodes[0] );
        }

        /// <summary>
        /// Nodes whose Tag is not a Component are ignored; otherwise the properties dialog opens
        /// modally on its History tab.
        /// </summary>
        protected void ShowNodeProperties(UltraTreeNode node)
        {
            if (node.Tag is Component)
            {
                FormComponentProperties frmCompProps = new FormComponentProperties((Component)node.Tag);
                frmCompProps.InitialTab = FormComponentProperties.Tabs.History;
                frmCompProps.ShowDialog();
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Faults can only be added when the session has a non-empty event name.
            tsmiAddFault.Enabled = _chassisHistory.EventName != "";
        }

        /// <summary>
        /// Acts only on right-clicks: it hit-tests the click point, selects the node under the
        /// cursor and sets which menu items are enabled before showing the menu.
        /// </summary>
        private void ComponentTree_MouseUp(object sender, MouseEventArgs e)
        {
            // We want to use the singleClickAction of Selected Node to display the context menu, not the active node. 
            // So we will trap MouseUp events instead

            if (e.Button != MouseButtons.Right)
                return;

            UltraTree tree = sender as UltraTree; // source tree of mouse event
            UIElement element = tree != null ? tree.UIElement : null; // UIElement control of tree
            UIElement elementAtPoint = element != null ? element.ElementFromPoint(e.Location) : null; // get the UIElement of treeNode under point

            // The element under the cursor may be text, an image or a cell inside the node, so the
            // loop climbs parent elements until it finds the node's selectable area or runs out.
            NodeSelectableAreaUIElement nodeElement = null;

            // starting at the UIElement of the treeNode under the point, climb the UI heirarchy to verify its a NodeSelectableArea
            for (UIElement parentElem = elementAtPoint; parentElem != null; parentElem = parentElem.Parent)
            {
                nodeElement = parentElem as NodeSelectableAreaUIElement;
                if (nodeElement != null)
                    break;
            }
            
            // Show menu item as is node was selected.
            if (nodeElement != null)
            {
                // retrieve treeNode from UIElement and select it
                expandToolStripMenuItem.Enabled = true;
                contractToolStripMenuItem.Enabled = true;
                tsmiComponentHistory.Enabled = true;
                
                // The clicked node replaces the current selection, so the history and fault items
                // act on the node that was right-clicked.
                UltraTreeNode node = nodeElement.Node;
                if (!node.Selected)
                {
                    tvComponents.SelectedNodes.Clear();
                    node.Selected = true;
                }
            }
            else
            {
                // A click on empty space disables the node-specific items, but the menu still
                // opens so that the export items stay available.
                expandToolStripMenuItem.Enabled = false;
                contractToolStripMenuItem.Enabled = false;
                tsmiComponentHistory.Enabled = false;
            }
            // show ContextMenu
            contextMenuStrip1.Show(this, PointToClient(Control.MousePosition));
        }

        private void expandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tvComponents.ExpandAll();
        }

        private void contractToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tvComponents.CollapseAll();
        }

        private void exportXPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_exportGrid == null)
            {
                MessageBox.Show("Export Grid not initialized", "Export Failed");
                return;
            }

            // The header reads "Chassis : <name>  Session : (<session>)", and the same format is
            // used by all three exports.
            String header = "Chassis : " + _chassisHistory.Chassis.Name + "  Session : (" + _chassisHistory.FullSessionName(true) + ")";
            UltraWinTreeExporter utwe = new UltraWinTreeExporter();


            // The file name is "sessionhistory_" plus day, month and two-digit year, so exports of
            // the same type made on the same day share a name; a success message appears only when
            // ExportTree returns true.
            if (utwe.ExportTree("LifeCheck", tvComponents, _exportGrid, UltraWinTreeExporter.EXPORTTYE.xps, (string)Settings.Default["ExportFolder"], "sessionhistory_" + DateTime.Now.ToString("ddMMyy") + ".xps", header, "", 0, -1, false, false, false))
            {
                MessageBox.Show("Data successfully exported", "Success");
            }
        }

        private void exportPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_exportGrid == null)
            {
                MessageBox.Show("Export Grid not initialized", "Export Failed");
                return;
            }


            String header = "Chassis : " + _chassisHistory.Chassis.Name + "  Session : (" + _chassisHistory.FullSessionName(true) + ")";

            UltraWinTreeExporter utwe = new UltraWinTreeExporter();


            if (utwe.ExportTree("LifeCheck", tvComponents, _exportGrid, UltraWinTreeExporter.EXPORTTYE.pdf, (string)Settings.Default["ExportFolder"], "sessionhistory_" + DateTime.Now.ToString("ddMMyy") + ".pdf", header, "", 0, -1, false,false,false))
            {
                MessageBox.Show("Data successfully exported", "Success");
            }
        }

        private void exportXLSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_exportGrid == null)
            {
                MessageBox.Show("Export Grid not initialized", "Export Failed");
                return;
            }
            String header = "Chassis : " + _chassisHistory.Chassis.Name + "  Session : (" + _chassisHistory.FullSessionName(true) + ")";

            UltraWinTreeExporter utwe = new UltraWinTreeExporter();

            // Unlike PDF and XPS, the Excel export passes a template path and start row taken from
            // the settings and writes a .xlsx name.
            if (utwe.ExportTree("LifeCheck", tvComponents, _exportGrid, UltraWinTreeExporter.EXPORTTYE.xls, (string)Settings.Default["ExportFolder"], "sessionhistory_" + DateTime.Now.ToString("ddMMyy") + ".xlsx", header, (string)Settings.Default["exportexceltemplate"], (int)Settings.Default.exportexceltemplaterow, -1, false, true,false))
            {
                MessageBox.Show("Data successfully exported", "Success");
            }
        }

        #endregion

        /// <summary>
        /// Returns the list of currently selected components.
        /// </summary>
        public ComponentList SelectedComponents()
        {
            // FindChecked fills this list, starting from the root nodes.
            ComponentList selectedComponents = new ComponentList();

            FindChecked(selectedComponents, tvComponents.Nodes);
            return selectedComponents;
        }

        /// <summary>
        /// A checked node adds its component and its children are not searched, while an unchecked
        /// node is searched recursively. For example, a checked assembly A with a checked child B
        /// returns only A.
        /// </summary>
        private void FindChecked(ComponentList returnList, TreeNodesCollection nodes)
        {
            foreach (UltraTreeNode node in nodes)
            {



                if ((bool)node.Cells["Checked"].Value == true)
                {
                    returnList.Add((Component)node.Tag);
                }
                else
                {
                   
                    FindChecked(returnList, node.Nodes);
                }
            }
        }

        /// <summary>
        /// Collects the Component of each selected node and opens the fault form modally for this
        /// session; nothing happens when no node is selected.
        /// </summary>
        private void tsmiAddFault_Click(object sender, EventArgs e)
        {
            if (tvComponents.SelectedNodes.Count < 1)
                return;

            ComponentList selectedComponents = new ComponentList();
            foreach (UltraTreeNode node in tvComponents.SelectedNodes)
            {
                if (node.Tag is Component)
                    selectedComponents.Add((Component)node.Tag);
            }

            FormAddFault faultForm = new FormAddFault(_chassisHistory, selectedComponents);
            faultForm.ShowDialog();

        }

        private void tvComponents_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Uses the tree's active node rather than a hit test, so the dialog opens for whichever
        /// node was last made active.
        /// </summary>
        private void tvComponents_DoubleClick(object sender, EventArgs e) 
        {
            if (tvComponents.ActiveNode != null)
            {
                UltraTreeNode node = tvComponents.ActiveNode;
                if (node != null)
                    ShowNodeProperties(node);
            }

        }
    }
}
