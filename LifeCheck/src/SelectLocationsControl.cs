/*
 * Shows a checkbox tree of locations and converts between its check states and a saved selection
 * string. The tree has an "All Departments" root, optional chassis rows, one node per department,
 * and each department's sites with one level of child sites. Populate builds the tree when the
 * control loads. When the user checks a node, the new state is copied down to its descendants, and
 * each ancestor is recomputed from its children. RestoreSelections and GetSelectedItems both read
 * and write semicolon-separated "Department\Exchange\Site" paths, and both read the root as
 * Nodes[0], so they need Populate to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    public partial class SelectLocationsControl : UserControl
    {
        /// <summary>
        /// Set by Populate. AddDepartmentNode does nothing while this is still null.
        /// </summary>
        UltraTreeNode _rootNode = null;

        /// <summary>
        /// True once Populate has added the root. Populate does not clear nodes that are already in
        /// the tree.
        /// </summary>
        public bool IsPopulated => tvDepartments.Nodes.Count > 0;

        /// <summary>
        /// Populate reads both flags, so they must be set before the control's Load event fires or
        /// before Populate is called directly.
        /// </summary>
        public bool IncludeChassis { get; set; } = true;
        public bool ShowHoldingAreaLocations { get; set; } = false;

        public SelectLocationsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Populate the treeview with all departments and exchanges for the multiselect
        /// </summary>
        private void SelectLocationsControl_Load(object sender, EventArgs e)
        {
            // In the designer, no data is loaded; only the empty tree is shown.
            if (!DesignMode)
            {
                Populate();
            }
        }

        public void Populate()
        {
            // The whole build runs between BeginUpdate and the EndUpdate at the end of this
            // method.
            tvDepartments.BeginUpdate();
            _rootNode = new UltraTreeNode("All Departments")
            {
                CheckedState = CheckState.Unchecked
            };
            tvDepartments.Nodes.Add(_rootNode);

            // first add the chassis position because it goes above the departments
            if (IncludeChassis)
            {
                // Each chassis location becomes a direct child of the root, tagged with its
                // Location. GetSelectedItems relies on that tag to add a chassis row's id.
                List<Location> chassisLocations = LocationList.GetChassis(Properties.Settings.Default.ChassisStartDate, Properties.Settings.Default.ChassisBeforeDate.StringToDate());
                foreach (Location position in chassisLocations)
                {
                    UltraTreeNode chassisNode = new UltraTreeNode(position.Name)
                    {
                        Tag = position
                    };
                    chassisNode.Override.NodeAppearance.Image = Properties.Resources.component_16;
                    chassisNode.CheckedState = CheckState.Unchecked;
                    try
                    {
                        _rootNode.Nodes.Add(chassisNode);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // then add departments
            Departments departments = Departments.GetDepartments(false);

            //** add the shared department if there are shared locations because the department enumerator won't find them                    
            if (LocationList.SharedLocations.Count > 0)
            {
                departments.Add(Department.SharedDepartment);
            }

            // The holding department is appended after the shared one, so it appears last in the
            // tree.
            if (ShowHoldingAreaLocations)
            {
                departments.Add(Department.HoldingDepartment);
            }

            foreach (Department department in departments)
            {
                AddDepartmentNode(department);
            }

            _rootNode.Expanded = true;
            tvDepartments.EndUpdate();
        }

        /// <summary>
        /// Builds a department node tagged with its Department, with its sites under it and each
        /// site's ChildLocations under that. Returns the new node, or null if Populate has not
        /// created the root.
        /// </summary>
        private UltraTreeNode AddDepartmentNode(Department department)
        {
            if (_rootNode == null)
            {
                return null;
            }

            UltraTreeNode departmentNode = new UltraTreeNode(department.Name)
            {
                Tag = department
            };
            UltraTreeNode departmentNode2 = departmentNode;
            departmentNode2.Override.NodeAppearance.Image = Properties.Resources.users_16;
            departmentNode2.CheckedState = CheckState.Unchecked;
            _rootNode.Nodes.Add(departmentNode2);

            // BuildTree returns the top-level locations. Deeper ones are reached through
            // ChildLocations, and only the first nested level is added below. This matches the
            // paths of at most three parts that RestoreSelections and GetSelectedItems handle.
            List<Location> allSites = department.Locations(-1).BuildTree();

            foreach (Location siteOrExchange in allSites)
            {
                UltraTreeNode exchangeOrSiteNode = departmentNode2.Nodes.Add();
                exchangeOrSiteNode.Override.NodeAppearance.Image = Properties.Resources.location_16;
                exchangeOrSiteNode.Text = siteOrExchange.Name;
                exchangeOrSiteNode.Tag = siteOrExchange;

                // if there are child sites under the exchange we need to show them as children of the exchanges
                foreach (Location chdLocation in siteOrExchange.ChildLocations)
                {
                    UltraTreeNode childLocationnNode = exchangeOrSiteNode.Nodes.Add();
                    childLocationnNode.Override.NodeAppearance.Image = Properties.Resources.location_16;
                    childLocationnNode.Text = chdLocation.Name;
                    childLocationnNode.Tag = chdLocation;
                }
            }

            return departmentNode2;
        }


        /// <summary>
        /// Re-applies a string such as "Sales;Ops\Exchange1;Ops\Exchange2\SiteA". An empty string
        /// or "[ALL]" checks the root. Otherwise each entry checks a department, an exchange, or a
        /// sub-site.
        /// </summary>
        public void RestoreSelections(string selectedItems)
        {
            tvDepartments.BeginUpdate();
            bool selectedAll = (selectedItems == "" || selectedItems == "[ALL]");
            tvDepartments.Nodes[0].CheckedState = selectedAll ? CheckState.Checked : CheckState.Unchecked;

            // Entries are split on ';'. Each entry is then split on backslashes into department,
            // exchange and optional sub-site.
            List<string> items = Common.Utility.ListFromString(selectedItems, ';', true);
            foreach (string item in items)
            {
                string[] parts = item.Split('\\');
                string department1Name = parts[0];

                // Names are matched against node text. An entry whose department is not in the
                // tree is skipped without any error.
                UltraTreeNode department1Node = FindNode(tvDepartments.Nodes[0].Nodes, department1Name);
                if (department1Node != null)
                {
                    if (parts.Length == 1)
                    {
                        if (department1Node != null)
                            department1Node.CheckedState = CheckState.Checked;
                    }
                    else
                    {
                        // see if it has a sub-sub
                        string exchangeName = parts[1];
                        if (department1Node != null)
                        {
                            // The AfterCheck handler is detached here. If it ran, UpdateStates
                            // would copy Indeterminate onto every exchange and site under the
                            // department.
                            tvDepartments.AfterCheck -= tvDepartments_AfterCheck;
                            department1Node.CheckedState = CheckState.Indeterminate;
                            tvDepartments.AfterCheck += tvDepartments_AfterCheck;

                            UltraTreeNode exchangeNode = FindNode(department1Node.Nodes, exchangeName);
                            if (exchangeNode != null)
                            {
                                // see if there's a sub-sub-sub
                                if (parts.Length == 3)
                                {
                                    tvDepartments.AfterCheck -= tvDepartments_AfterCheck;
                                    exchangeNode.CheckedState = CheckState.Indeterminate;
                                    tvDepartments.AfterCheck += tvDepartments_AfterCheck;
                                    string subSiteName = parts[2];
                                    UltraTreeNode subSiteNode = FindNode(exchangeNode.Nodes, subSiteName);
                                    if (subSiteNode != null)
                                    {
                                        // Unlike the Indeterminate sets above, this set leaves the
                                        // AfterCheck handler attached.
                                        subSiteNode.CheckedState = CheckState.Checked;
                                    }
                                }
                                else
                                {
                                    exchangeNode.CheckedState = CheckState.Checked;
                                }
                            }
                        }
                    }
                }
            }

            tvDepartments.EndUpdate();
        }

        /// <summary>
        /// Linear search of one level only, by exact text. Returns the first match, so duplicate
        /// names resolve to the earlier node. Returns null when nothing matches.
        /// </summary>
        private UltraTreeNode FindNode(TreeNodesCollection nodes, string name)
        {
            foreach (UltraTreeNode node in nodes)
            {
                if (node.Text == name)
                    return node;
            }
            return null;
        }

        /// <summary>
        /// Users multi-selection choices into a list of locations
        /// </summary>
        public (string, List<int>) GetSelectedItems()
        {
            // Walks the tree and returns a string in the format RestoreSelections reads, together
            // with the location ids it covers.
            List<int> selectedLocations = new List<int>();

            string selectedItems = "";
            // get the selected departments and their locations for the database query
            UltraTreeNode topNode = tvDepartments.Nodes[0];
            // A checked root returns "[ALL]" with an empty id list. No ids are gathered in that
            // case.
            if (topNode.CheckedState == CheckState.Checked)
            {
                return ("[ALL]", selectedLocations);
            }

            foreach (UltraTreeNode departmentNode in topNode.Nodes)
            {
                switch (departmentNode.CheckedState)
                {
                    // A checked department is recorded by name alone. Its ids come either from
                    // LocationList.GetLocations or, for a chassis row tagged with a Location, from
                    // that single location.
                    case CheckState.Checked:
                        //** we need all department names but here just use the checked ones
                        if (selectedItems != "")
                            selectedItems += ";";
                        selectedItems += departmentNode.Text;

                        //add all the locations for the department to the array                        
                        if (departmentNode.Tag is Department)
                        {
                            LocationList locationList = LocationList.GetLocations((Department)departmentNode.Tag, -1);
                            selectedLocations.AddRange(locationList.Select(l => l.Id));
                        }
                        else if (departmentNode.Tag is Location _)
                        {
                            selectedLocations.Add(((Location)departmentNode.Tag).Id);
                        }
                        break;

                    // A partly checked department is broken down. A checked exchange adds
                    // "Dept\Exchange" plus the ids of the exchange and all its children. A partly
                    // checked exchange adds only its checked sites, each as a three-part path.
                    case CheckState.Indeterminate:
                        // we need this department name plus sub-names
                        foreach (UltraTreeNode exchangeNode in departmentNode.Nodes)
                        {
                            if (exchangeNode.CheckedState == CheckState.Checked)
                            {
                                // the whole exchange
                                if (selectedItems != "")
                                    selectedItems += ";";
                                selectedItems += departmentNode.Text + "\\" + exchangeNode.Text;

                                Location exchangeLocation = (Location)exchangeNode.Tag;
                                selectedLocations.Add(exchangeLocation.Id);

                                foreach (UltraTreeNode child in exchangeNode.Nodes)
                                {
                                    Location childLocation = (Location)child.Tag;
                                    selectedLocations.Add(childLocation.Id);
                                }
                            }
                            else if (exchangeNode.CheckedState == CheckState.Indeterminate)
                            {
                                foreach (UltraTreeNode siteNode in exchangeNode.Nodes)
                                {
                                    if (siteNode.CheckedState == CheckState.Checked)
                                    {
                                        if (selectedItems != "")
                                            selectedItems += ";";
                                        selectedItems += departmentNode.Text + "\\" + exchangeNode.Text + "\\" + siteNode.Text + ";";
                                        Location location = (Location)siteNode.Tag;
                                        selectedLocations.Add(location.Id);
                                    }
                                }
                            }
                        }
                        break;

                    case CheckState.Unchecked:
                        break;
                }
            }

            return (selectedItems, selectedLocations);
        }

        /// <summary>
        /// Only inspects changes to Indeterminate, and sets Cancel to false for them, so no check
        /// change is blocked here.
        /// </summary>
        private void tvDepartments_BeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            if (e.NewValue == CheckState.Indeterminate)
            {
                e.Cancel = false;
            }
        }

        private void tvDepartments_AfterCheck(object sender, NodeEventArgs e)
        {
            // The handler detaches itself while it runs. The state changes made by UpdateStates
            // and VerifyParentNodeCheckState therefore do not re-enter it. Without this, a parent
            // changed by the upward pass would push its new state back down onto the siblings.
            tvDepartments.AfterCheck -= tvDepartments_AfterCheck;

            // The descendants are set first, so that when ancestors are recomputed they see this
            // node's final state.
            UpdateStates(e.TreeNode);
            VerifyParentNodeCheckState(e.TreeNode);

            tvDepartments.AfterCheck += tvDepartments_AfterCheck;
        }

        /// <summary>
        /// This method needs to set all the child nodes to whatever state fromNode is.  We do it recursively
        /// </summary>
        private void UpdateStates(UltraTreeNode forNode)
        {
            // Copies the state recursively to every descendant. Checking a department checks all
            // of its sites and child sites, and unchecking clears them.
            foreach (UltraTreeNode childNode in forNode.Nodes)
            {
                childNode.CheckedState = forNode.CheckedState;
                UpdateStates(childNode);
            }
        }

        /// <summary>
        /// This method needs to be called when a child node is checked.  It will convert the parent node state to either
        /// Intermediate or Checked concording with all the children's states.
        /// </summary>
        /// <param name="childNode"></param>
        private void VerifyParentNodeCheckState(UltraTreeNode childNode)
        {
            UltraTreeNode parentNode = childNode.Parent;
            if (parentNode == null)
            {
                return;
            }

            // chassis parent is all departments which doesn't have a Department object like the most-selected node.  Check for this
            bool isChassisChild = false;
            // When the child is tagged with a Location whose ParentId is non-zero, the parent
            // becomes Indeterminate without checking the siblings. This happens even if every
            // sibling shares the child's state.
            if (childNode.Tag is Location _)
            {
                isChassisChild = ((Location)(childNode.Tag)).ParentId != 0;
            }

            CheckState currentState = parentNode.CheckedState;
            CheckState applyState = isChassisChild ? CheckState.Indeterminate : GetOverallChildState(parentNode);

            // The walk stops as soon as an ancestor's state is unchanged. The root is still
            // updated, but recursion ends there because its Parent is null.
            if (applyState != currentState)
            {
                parentNode.CheckedState = applyState;
                if (parentNode.Parent != null)
                    VerifyParentNodeCheckState(parentNode);
            }
        }

        /// <summary>
        /// This method will return the consensus checked state for this parent node.  It returns Checked if all the children
        /// are checked, indeterminate if some are, and unchecked if none are.  The caller applies the state to the parent node when
        /// different from the CheckedState.
        /// </summary>
        private CheckState GetOverallChildState(UltraTreeNode parentNode)
        {
            // Returns the children's common state, or Indeterminate if they differ. For example,
            // [Checked, Checked, Unchecked] starts as Checked, differs at index 2, and becomes
            // Indeterminate. A node with no children also gives Indeterminate.
            CheckState result;
            int n = parentNode.Nodes.Count;

            if (n == 0)
            {
                // if we don't have any children
                result = CheckState.Indeterminate;
            }
            else if (n == 1)
            {
                // if only one child, parent should assume the child state
                result = parentNode.Nodes[0].CheckedState;
            }
            else
            {
                // assume result equals the first child state
                result = parentNode.Nodes[0].CheckedState;
                for (int i = 1; i < parentNode.Nodes.Count; i++)
                {
                    if (result != parentNode.Nodes[i].CheckedState)
                    {
                        result = CheckState.Indeterminate;
                        break;
                    }
                }
            }

            return result;
        }
    }
}
