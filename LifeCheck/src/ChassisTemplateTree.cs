/*
 * Shows a chassis's build template as a tree and pairs each template part with a component
 * actually fitted to the chassis, collecting fitted components that no template part claims as
 * 'extras'. DisplayChassisTemplate loads the lookup lists and the chassis's components, then
 * BuildTree, AddNodes and AddNode walk the template level by level. At each level every matched
 * component is removed from that level's candidate list, so whatever is left over is appended to
 * _extraComponents. As each node is added its build-state colour is pushed up toward the root.
 * Extras can then be drawn as red nodes under their parent component. The finished tree serves the
 * search helpers, the CountComponents statistics, RefreshNode rebuilds of one subtree and
 * ValidateAssembly checks before an assembly is fitted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;

namespace CALDARIO.LifeCheck
{
    public class ChassisTemplateTree : BasicComponentTree
    {
        /// <summary>
        /// Chassis and template being shown; all four of these are replaced on every
        /// DisplayChassisTemplate call and read by AddNode, RefreshNode and ValidateAssembly.
        /// </summary>
        private Location _chassis;
        private BuildTemplate _chassisTemplate;
        private BuildTemplateParts _chassisTemplateParts;

        /// <summary>
        /// Lookup lists loaded once per display so that template parts and components can have
        /// their Part and PartClass objects preloaded before the tree is built.
        /// </summary>
        private PartList _parts;
        private PartClassList _partClasses;
        private BuildTemplateComponents _chassisTemplateComponents;
        private ComponentStatusList _statuses;

        // temporary list that contains the 'additional components'
        private ComponentList _chassisComponents = new ComponentList();
        /// <summary>
        /// Filled by AddNodes with the components left unmatched at each level, cleared at the
        /// start of each DisplayChassisTemplate, and returned by it as well as exposed through
        /// ExtraComponents. RefreshNode does not clear it, so leftovers from a refreshed subtree
        /// are appended to the existing entries.
        /// </summary>
        private ComponentList _extraComponents = new ComponentList();

        private readonly Random _random = new Random(12345);

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Lifed components whose remaining life after SimulatedDistance lies in the band (0,
        /// threshold], with the threshold read from settings and defaulting to 800. Example:
        /// LifeLeft 1000 and SimulatedDistance 300 leave 700, which is at most 800 and above 0, so
        /// the component is listed. Non-lifed components never appear here.
        /// </summary>
        public List<Component> ComponentsLowLife
        {
            get
            {
                double lowLife = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800);
                // Reads _chassisComponents, which holds every component on the chassis including
                // extras, not only those that have nodes in the tree.
                return _chassisComponents.Where(c => c.Lifed && ((c.LifeLeft-this.SimulatedDistance) <= lowLife) && ((c.LifeLeft - this.SimulatedDistance) > 0f)).ToList();
            }
        }

        /// <summary>
        /// The band below ComponentsLowLife: remaining life of zero or less. Because the two bands
        /// do not overlap, a component appears in at most one of the two lists.
        /// </summary>
        public List<Component> ComponentsOutOfLife
        {
            get
            {
                return _chassisComponents.Where(c => c.Lifed && (c.LifeLeft - this.SimulatedDistance) <= 0f).ToList();
            }
        }

        public List<Component> ComponentsOfStatus(ComponentStatus status)
        {
            // Matches on the status Id held by each component, not on the status object.
            return _chassisComponents.Where(c => c.Status == status.Id).ToList();
        }

        public ComponentList ExtraComponents
        {
            get { return _extraComponents; }
        }

        public ChassisTemplateTree()
        {
            InitializeComponent();
            // Components cannot be dragged onto this tree; template rows are filled by selection
            // instead.
            base.AllowDrop = false;
        }

        /// <summary>
        /// On OK the chosen column set is stored in user settings as its string form, saved, and
        /// applied to the tree; Cancel leaves the current columns untouched.
        /// </summary>
        public void ChooseColumnsToDisplay()
        {
            ComponentColumnChooser ccc = new ComponentColumnChooser(this.DisplayColumns, this.DefaultColumns, true);
            if (ccc.ShowDialog() == DialogResult.OK)
            {
                this.DisplayColumns = ccc.ColumnsToDisplay;
                Properties.Settings.Default.ChassisBuildColumns = this.DisplayColumns.ToString();
                Properties.Settings.Default.Save();
                this.ResetColumnsToDisplay();
            }
        }

        /// <summary>
        /// Order matters: the parts and part classes are preloaded before BuildTree runs, because
        /// AddNode reads templatePart.Part, templatePart.PartClass and c.Part for every candidate.
        /// The returned list is the same instance that ExtraComponents exposes.
        /// </summary>
        public ComponentList DisplayChassisTemplate(Location chassis, BuildTemplate chassisTemplate, BuildTemplateParts chassisTemplateParts, BuildTemplateComponents chassisTemplateComponents)
        {
            _chassis = chassis;
            _chassisTemplate = chassisTemplate;
            _chassisTemplateComponents = chassisTemplateComponents;
            _chassisTemplateParts = chassisTemplateParts;

            _parts = PartList.GetAll();
            _partClasses = PartClassList.GetAll();
            _chassisTemplateParts.PreloadParts(_parts, _partClasses);

            _statuses = ComponentStatusList.GetAll();
            _chassisComponents = ComponentList.GetAll(null, -1, _chassis, 0, false, false, this.DisplayColumnNames);         // include non-lifed components for statistics purposes
            _chassisComponents.PreloadParts(_parts);
            // Cleared before building because AddNodes only ever appends leftovers.
            _extraComponents.Clear();

            try
            {
                // BeginUpdate suspends redraw while many nodes are added, and the finally block
                // ensures EndUpdate runs even when BuildTree throws.
                this.BeginUpdate();
                this.BuildTree();
            }
            catch (Exception)
            {
                // Ignore
            }
            finally
            {
                this.EndUpdate();
            }

            // Runs after the tree is complete, because an extra's parent node is located through
            // FindNodeForComponent on the finished tree.
            if (Properties.Settings.Default.HighlightExtras)
            {
                this.HighlightAdditionalComponents();
            }
            return _extraComponents;
        }

        /// <summary>
        /// Builds the whole tree from scratch: a single root for the chassis, then the top-level
        /// template parts matched against the components fitted directly to the chassis.
        /// </summary>
        private void BuildTree()
        {
            this.Nodes.Clear();
            this.ResetColumnSorting();

            UltraTreeNode rootNode = this.Nodes.Add();
            // Root key joins the template name and id. Child keys are built from it in AddNode, so
            // every key in the tree starts with this value.
            rootNode.Key = _chassisTemplate.Name + _chassisTemplate.Id.ToString();
            rootNode.Cells[Constants.PartNumberColumn].Value = _chassis.Name + " [" + _chassisTemplate.FullName + "]";
            rootNode.Cells[Constants.PartNumberColumn].Appearance.Image = Properties.Resources.chassis_template16;
            // The root's Tag is the chassis Location, not a BuildTemplatePart, so template-part
            // searches never match the root itself.
            rootNode.Tag = _chassis;

            // Parent id 0 selects top-level template parts and top-level components, i.e. those
            // fitted straight to the chassis.
            BuildTemplateParts levelParts = _chassisTemplateParts.GetAll(0);
            ComponentList levelComponents = _chassisComponents.GetChildren(0);

            this.AddNodes(rootNode, levelParts, levelComponents);

            rootNode.Expanded = true;

            SetSorting();
        }

        /// <summary>
        /// Each template part at this level gets one node and consumes at most one component from
        /// the list through AddNode. The list passed in is mutated, and whatever remains afterwards
        /// is recorded as extra. Example: 3 template parts and 4 candidate components, with 3
        /// matched, leave 1 extra.
        /// </summary>
        private void AddNodes(UltraTreeNode parentNode, BuildTemplateParts levelChassisTemplateParts, ComponentList components)
        {
            Stopwatch watch = Stopwatch.StartNew();
            foreach (BuildTemplatePart chassisTemplatePart in levelChassisTemplateParts)
            {
                this.AddNode(parentNode, chassisTemplatePart, components);
            }

            // Anything left over is an 'extra' in that it is not referenced in the template!
            _extraComponents.AddRange(components);

            watch.Stop();
            TimeSpan ts = watch.Elapsed;
            string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                ts.Hours, ts.Minutes, ts.Seconds,
                ts.Milliseconds / 10);
            // Diagnostic timing for this level, written to the console only.
            System.Console.WriteLine(String.Format(" AddNodes: took {0} - {1} nodes", elapsedTime, levelChassisTemplateParts.Count));
        }

        /// <summary>
        /// Creates the node for one template part, picks the component that fills it, fills the
        /// cells, colours it, and then recurses into the template part's children paired with the
        /// children of the chosen component.
        /// </summary>
        private UltraTreeNode AddNode(UltraTreeNode parentNode, BuildTemplatePart templatePart, ComponentList components)
        {
            UltraTreeNode newNode = parentNode.Nodes.Add();

            // First check if there is a BuildTemplateComponent entry for a corresponding Component on this chassis...
            Component locatedComponent = null;
            string partNumber;
            string partComment = "";
            // Explicit link from template part to component is tried first; it wins over any part
            // or class match.
            BuildTemplateComponent chassisTemplateComponent = _chassisTemplateComponents.FindChassisTemplatePart(templatePart.Id);
            if (chassisTemplateComponent != null)
            {
                locatedComponent = components.Find(chassisTemplateComponent.ComponentId);
                if (locatedComponent == null)
                {
                    // A component has been removed from the chassis directly (not via a fitchassiscomponent)
                    _chassisTemplateComponents.Remove(chassisTemplateComponent);
                    // Besides being dropped from the in-memory list, the stale link is deleted
                    // from storage, so it is gone for every later display.
                    chassisTemplateComponent.Delete();
                }
            }

            if (locatedComponent == null)
            {
                // Didn't find it by ID so let's try by PartId or PartClassId (depending on what the template defines)
                foreach (Component c in components)
                {
                    // Only match available components where BuildTemplateComponents may not have been setup
                    if (_chassisTemplateComponents.FindComponent(c.Id) == null)
                    {
                        // && binds tighter than ||, so there are two alternatives. A class-only
                        // template part (PartId 0) accepts any component of its part class;
                        // otherwise the part id must match exactly. Example: PartId 0 with
                        // PartClassId 7 accepts the first unlinked component of class 7, while
                        // PartId 42 accepts only PartId 42.
                        if (templatePart.PartId == 0 && templatePart.PartClassId == c.Part.PartClassID ||
                            templatePart.PartId != 0 && templatePart.PartId == c.PartId)
                        {
                            // Only the first qualifying candidate in list order is taken; later
                            // candidates stay available for sibling template parts.
                            locatedComponent = c;
                            break;
                        }
                    }
                }
            }

            try
            {
                newNode.Tag = templatePart;
                // Key is the parent key, the template part id and the parent's child count after
                // the Add. Repeated template parts under one parent therefore get distinct keys;
                // for example, the first child with part 12 under root key "X5" becomes "X5>12>1".
                newNode.Key = String.Format("{0}>{1}>{2}", parentNode.Key, templatePart.Id, parentNode.Nodes.Count);
                // Class-only slot: the part number shows the fitted component's number, or the
                // class name while empty. The description shows the class name between asterisks.
                if (templatePart.PartId == 0)
                {
                    partNumber = locatedComponent == null ? templatePart.PartClass.FullName : locatedComponent.PartNumber;
                    if (templatePart.Comment != "")
                    {
                        partComment = templatePart.Comment;
                    }
                    newNode.Cells[Constants.DescriptionColumn].Value = "*** " + templatePart.PartClass.FullName + " ***";
                    // Class-only slots start without an expansion indicator; the assembly-template
                    // block further down may switch it back on.
                    newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                }
                else
                {
                    partNumber = templatePart.Part.PartNumber;
                    if (templatePart.Comment != "")
                    {
                        partComment += templatePart.Comment;
                    }
                    // Multiplicity is shown as a suffix, e.g. Count 4 gives " x 4"; a count of 1
                    // adds nothing.
                    if (templatePart.Count > 1)
                    {
                        partComment += String.Format(" x {0}", templatePart.Count);
                    }
                    newNode.Cells[Constants.DescriptionColumn].Value = templatePart.Part.Description;
                    if (templatePart.Part.IsAssembly && locatedComponent != null)
                    {
                        // A sealed assembly can be expanded only by the department that sealed it;
                        // for everyone else the node shows no expander.
                        if (!locatedComponent.IsSealed || locatedComponent.SealDepartmentId == GlobalSettings.Instance.LoggedInDepartment.Id)
                            newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                        else
                            newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                    }
                    else
                    {
                        // Always expand nodes if nothing there...(also for perf reasons)
                        newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                    }
                }

                if (templatePart.Optional)
                {
                    partComment += "   (OPTIONAL)";
                }

                // Light yellow marks a commented template slot filled by part or class matching
                // rather than an explicit link, i.e. a position not fixed to that comment.
                if (templatePart.Comment != "" && chassisTemplateComponent == null && locatedComponent != null)
                {
                    newNode.Cells[Constants.PartNumberColumn].Appearance.BackColor = System.Drawing.Color.LightYellow;
                }

                if (locatedComponent != null)
                {
                    // Removing the match is what stops later siblings from reusing it and keeps it
                    // out of this level's extras.
                    components.Remove(locatedComponent);
                    this.UpdateNodeForComponent(newNode, templatePart, locatedComponent);
                    newNode.Cells[Constants.PartNumberColumn].Value = partNumber;
                    newNode.Cells[Constants.PartCommentColumn].Value = partComment;
                }
                else
                {
                    newNode.Cells[Constants.PartNumberColumn].Value = partNumber;
                    newNode.Cells[Constants.PartCommentColumn].Value = partComment;
                    // An empty slot offers "<Select>" only when its parent is the root or holds a
                    // fitted component, and "-" otherwise. A null Lifecode tag is how the rest of
                    // this class recognises a node with no component.
                    newNode.Cells[Constants.LifecodeColumn].Value = (parentNode == this.Nodes[0] || parentNode.Cells[Constants.LifecodeColumn].Tag != null) ? "<Select>" : "-";
                    newNode.Cells[Constants.LifecodeColumn].Tag = null;
                    newNode.Cells[Constants.LifecodeColumn].Appearance.BackColor = System.Drawing.Color.Maroon;
                    if (this.DisplayColumns.Contains(Constants.PartclassColumn))
                    {
                        if (templatePart.PartClassId == 0)
                        {
                            newNode.Cells[Constants.PartclassColumn].Value = "-";
                        }
                        else
                        {
                            newNode.Cells[Constants.PartclassColumn].Value = templatePart.PartClass.FullName;
                        }
                    }
                }
                // Runs after the cells are filled, because both the icon and the build-state
                // colour depend on the Lifecode cell's tag.
                this.SetNodeIcon(newNode, templatePart, locatedComponent);
                this.SetBuildStateColourCoding(newNode);

                // Class-only slot filled by an assembly that has its own build template: that
                // template's parts are grafted into _chassisTemplateParts so the recursion below
                // finds them as this node's children.
                if (templatePart.PartId == 0 && locatedComponent != null && locatedComponent.Part.IsAssembly && locatedComponent.Part.BuildTemplateId != 0)
                {
                    BuildTemplate assemblyTemplate = BuildTemplate.Get(locatedComponent.Part.BuildTemplateId);
                    if (assemblyTemplate != null)
                    {
                        // This is a dummy template part entry but its assembly has a BT defined - so use this
                        newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
                        BuildTemplateParts assemblyParts = assemblyTemplate.GetBuildTemplateParts();
                        foreach (BuildTemplatePart part in assemblyParts)
                        {
                            if (part.ParentId == 0)
                            {
                                // for each root node in this assembly template, indicate the parent is the current node
                                part.ParentId = templatePart.Id;
                            }
                        }
                        // Grafted only while nothing exists under this id yet, so rebuilding or
                        // refreshing the node does not add the same parts twice.
                        if (_chassisTemplateParts.GetAll(templatePart.Id).Count == 0)
                        {
                            _chassisTemplateParts.AddRange(assemblyParts);
                        }
                    }
                }

                BuildTemplateParts childRowParts = _chassisTemplateParts.GetAll(templatePart.Id);
                // With no component fitted, the children get an empty candidate list, so every
                // child slot is shown as empty.
                ComponentList childComponents = locatedComponent == null ? new ComponentList() : _chassisComponents.GetChildren(locatedComponent.Id);
                this.AddNodes(newNode, childRowParts, childComponents);
            }
            catch (Exception e)
            {
                // A failure is reported for this template part only; the partly filled node is
                // still returned and siblings continue to be added.
                MessageBox.Show("Exception caught in AddNode, Template Part is " + (templatePart.Part != null ? templatePart.Part.PartNumber : templatePart.Id.ToString()) + "  Exception is " + e.Message);
            }

            return newNode;
        }

        /// <summary>
        /// Adds a red node for each extra under the node of its parent component. Extras whose
        /// parent component has no node in the tree get no node.
        /// </summary>
        private void HighlightAdditionalComponents()
        {
            foreach (Component extraComponent in _extraComponents)
            {
                UltraTreeNode parentNode = extraComponent.ParentId == 0 ? this.Nodes[0] : FindNodeForComponent(extraComponent.ParentId);
						
                // create a node for this child component at the root (indicating that it is NOT part of the template as it is head level)
                if (parentNode != null)
                {
                    // Extras sitting directly on the chassis (parent is the root) are shown only
                    // when the HighlightRootExtras setting is on.
                    if (parentNode.Parent != null || Properties.Settings.Default.HighlightRootExtras)
                    {
                        UltraTreeNode newNode = parentNode.Nodes.Add();
                        newNode.Tag = extraComponent;
                        int seed = _random.Next(1000000);
                        // Keys use the component id, so an extra's key never collides with the
                        // template-derived keys, which start with the root key.
                        newNode.Key = String.Format("EXTRA_{0}", extraComponent.Id);
                        newNode.Cells[Constants.PartNumberColumn].Value = extraComponent.PartNumber + " *** EXTRA ***";
                        newNode.Cells[Constants.DescriptionColumn].Value = extraComponent.Part.Description;
                        newNode.Cells[Constants.PartNumberColumn].Appearance.Image = Properties.Resources.accident_48;
                        newNode.Cells[Constants.LifecodeColumn].Value = extraComponent.DisplayLifeCode;
                        // The component goes into the Lifecode tag so FindNodeForComponent and
                        // CountComponents treat this node as fitted. Its Tag is the Component, not
                        // a BuildTemplatePart, so template-part searches skip it.
                        newNode.Cells[Constants.LifecodeColumn].Tag = extraComponent;
                        newNode.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                        foreach (UltraTreeNodeCell cell in newNode.Cells)
                        {
                            cell.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A node with a component turns green; one without turns red. Ancestors up to, but not
        /// including, the root are then recoloured. Because this runs as each node is added, an
        /// ancestor's colour reflects the children added so far and is recomputed as later siblings
        /// arrive.
        /// </summary>
        private void SetBuildStateColourCoding(UltraTreeNode node)
        {
            if (node.Cells[Constants.LifecodeColumn].Tag is Component)
            {
                node.Cells[Constants.LifecodeColumn].Appearance.BackColor = System.Drawing.Color.LightGreen;
                UltraTreeNode parent = node.Parent;
                // Each ancestor checks only its direct children: it is green when all of them are
                // green and orange otherwise. Example: a fitted assembly with one orange
                // sub-assembly becomes orange itself.
                while (parent != this.Nodes[0])
                {
                    // if all child nodes are now OK, then update parent node (recursively till fully assembled chassis) 
                    bool isValid = true;
                    foreach (UltraTreeNode siblingNode in parent.Nodes)
                    {
                        if (siblingNode.Cells[Constants.LifecodeColumn].Appearance.BackColor != System.Drawing.Color.LightGreen)
                        {
                            isValid = false;
                            break;
                        }
                    }
                    parent.Cells[Constants.LifecodeColumn].Appearance.BackColor = isValid ? System.Drawing.Color.LightGreen : System.Drawing.Color.Orange;
                    parent = parent.Parent;
                }
            }
            else
            {
                node.Cells[Constants.LifecodeColumn].Appearance.BackColor = System.Drawing.Color.Red;
                UltraTreeNode parent = node.Parent;
                // Going up from an empty slot, ancestors become orange until one that is already
                // red is reached. That red ancestor is itself empty and has already marked its own
                // ancestors, so the walk stops there.
                while (parent != this.Nodes[0])
                {
                    // if parent not already set, then set to error
                    if (parent.Cells[Constants.LifecodeColumn].Appearance.BackColor == System.Drawing.Color.Red)
                    {
                        break;
                    }
                    parent.Cells[Constants.LifecodeColumn].Appearance.BackColor = System.Drawing.Color.Orange;
                    parent = parent.Parent;
                }
            }
        }

        private void UpdateNodeForComponent(UltraTreeNode node, BuildTemplatePart templatePart, Component component)
        {
            // For template parts that name a part class, a non-empty template comment is appended
            // in brackets to the fitted component's part number.
            if (templatePart.PartClassId != 0)
            {
                node.Cells[Constants.PartNumberColumn].Value = templatePart.Comment == "" ? component.PartNumber : component.PartNumber + " [" + templatePart.Comment + "]";
            }
            node.Cells[Constants.DescriptionColumn].Value = component.Part.Description;
            // The standard column values and the status colours come from the base tree's shared
            // routines.
            this.UpdateStandardNodeValues(node, component);
            this.ColorCodeComponentStatus(node, component);
        }

        /// <summary>
        /// Chooses the part-number icon. A fitted node uses the component's icon. An empty slot
        /// under a locked component shows a lock and "&lt;Locked&gt;", replacing the
        /// "&lt;Select&gt;" or "-" text. Any other empty slot shows a part-class or part icon.
        /// </summary>
        protected void SetNodeIcon(UltraTreeNode node, BuildTemplatePart templatePart, Component component)
        {
            if (component == null)
            {
                if (this.IsNodeLocked(node))
                {
                    node.Cells[Constants.PartNumberColumn].Appearance.Image = Properties.Resources.lock_48;
                    node.Cells[Constants.LifecodeColumn].Value = "<Locked>";
                }
                else
                {
                    if (templatePart.PartId == 0)
                    {
                        node.Cells[Constants.PartNumberColumn].Appearance.Image = Properties.Resources.partclass_16;
                    }
                    else
                    {
                        node.Cells[Constants.PartNumberColumn].Appearance.Image = PartIcon.GetIconForPart(templatePart.Part);
                    }
                }
            }
            else
            {
                node.Cells[Constants.PartNumberColumn].Appearance.Image = PartIcon.GetIconForComponent(component);
            }
        }

        /// <summary>
        /// Walks up from the node until a node with a component in its Lifecode tag is found; that
        /// component's IsLocked decides. Reaching the root without finding one gives false.
        /// Example: an empty slot under a fitted, locked assembly is locked.
        /// </summary>
        public bool IsNodeLocked(UltraTreeNode node)
        {
            Component comp = node.Cells[Constants.LifecodeColumn].Tag as Component;
            if (comp != null)
            {
                return comp.IsLocked;
            }

            if (node.Parent == null)
            {
                return false;
            }

            if (node.Cells[Constants.LifecodeColumn].Tag == null)
            {
                return this.IsNodeLocked(node.Parent);
            }
            else
            {
                if ((node.Cells[Constants.LifecodeColumn].Tag as Component).IsLocked)
                {
                    return true;
}
            }
            return false;
        }

        /// <summary>
        /// Rebuilds one template node against the given component. The component list is reloaded
        /// first, the old node is removed, and AddNode adds the new node at the end of the parent's
        /// children with its expanded and selected state restored.
        /// </summary>
        public void RefreshNode(UltraTreeNode nodeToRefresh, Component component)
        {
            _chassisComponents.Clear();
            _chassisComponents = ComponentList.GetAll(null, -1, _chassis, 0, false, false, this.DisplayColumnNames);
            bool expanded = nodeToRefresh.Expanded;
            bool selected = nodeToRefresh.Selected;
            UltraTreeNode parent = nodeToRefresh.Parent;
            parent.Nodes.Remove(nodeToRefresh);

            // The only candidate offered is the given component. With null, the list is empty, so
            // an explicit link for this template part is removed and deleted by AddNode.
            ComponentList def = new ComponentList();
            if (component != null)
            {
                def.Add(component);
            }
            BuildTemplatePart templatePart = nodeToRefresh.Tag as BuildTemplatePart;
            // A node whose Tag is not a BuildTemplatePart, such as an extra's node, is removed but
            // not re-added.
            if (templatePart != null)
            {
                nodeToRefresh = this.AddNode(parent, templatePart, def);
                nodeToRefresh.Expanded = expanded;
                nodeToRefresh.Selected = selected;
            }
        }

        /// <summary>
        /// Recursively adds this node's figures to the ref counters and then visits every child, so
        /// callers must zero the counters and start at the root.
        /// </summary>
        public void CountComponents(UltraTreeNode node, bool parentOptional, ref int componentsOnChassis, ref int componentsInTemplate, ref int optionComponentsInTemplate, ref int lifedComponents, ref int nonlifedComponents, ref int outoflifeComponents, ref int lowonlifeComponents, ref int accidentComponents, ref int retiredComponents, ref int failedComponents, ref int toserviceComponents, ref int outtoserviceComponents, ref int testonlyComponents)
        {
            // The root is not a template slot. Every other node counts once, either as an optional
            // slot or as an ordinary one.
            if (node != this.Nodes[0])
            {
                if (!parentOptional)
                    parentOptional = (node.Tag != null && node.Cells[Constants.LifecodeColumn].Tag == null && node.Tag is BuildTemplatePart && ((BuildTemplatePart)node.Tag).Optional);

                if (parentOptional)
                {
                    optionComponentsInTemplate++;
                }
                else
                {
                    componentsInTemplate++;
                }
            }

            if (node.Cells[Constants.LifecodeColumn].Tag is Component)
            {
                Component comp = node.Cells[Constants.LifecodeColumn].Tag as Component;
                componentsOnChassis++;
                if (comp.Lifed)
                {
                    lifedComponents++;
                    // The same life bands as ComponentsLowLife and ComponentsOutOfLife, applied
                    // here to fitted nodes in the tree: zero or less is out of life, and up to the
                    // threshold (default 800) is low.
                    if ((comp.LifeLeft - this.SimulatedDistance) <= 0f)
                        outoflifeComponents++;
                    else if ((comp.LifeLeft - this.SimulatedDistance) <= GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800))
                        lowonlifeComponents++;
                }
                else
					nonlifedComponents++;

                // Statuses are told apart by exact name text; any other name adds nothing. The
                // status Id must exist in _statuses.
                switch (_statuses.Find(comp.Status).Name)
                {
                    case "Accident Damaged":
                        accidentComponents++;
                        break;
                    case "Retired":
                        retiredComponents++;
                        break;
                    case "FAILED":
                        failedComponents++;
                        break;
                    case "To Service":
                        toserviceComponents++;
                        break;
                    case "Out to Service":
                        outtoserviceComponents++;
                        break;
                    case "Test ONLY":
                        testonlyComponents++;
                        break;
                    default:
                        break;
                }
            }

            // Iterate recursively over child nodes
            foreach (UltraTreeNode childNode in node.Nodes)
            {
                this.CountComponents(childNode, parentOptional, ref componentsOnChassis, ref componentsInTemplate, ref optionComponentsInTemplate, ref lifedComponents, ref nonlifedComponents, ref outoflifeComponents, ref lowonlifeComponents, ref accidentComponents, ref retiredComponents, ref failedComponents, ref toserviceComponents, ref outtoserviceComponents, ref testonlyComponents);
            }
        }

        /// <summary>
        /// Depth-first pre-order search from the root; the first node whose template part has the
        /// id is returned, or null if none does.
        /// </summary>
        public UltraTreeNode FindNodeForTemplatePart(int templatepartId)
        {
            UltraTreeNode parentnode = this.Nodes[0];
            return this.FindNodeForTemplatePart(parentnode, templatepartId);
        }

        private UltraTreeNode FindNodeForTemplatePart(UltraTreeNode parentnode, int templatepartId)
        {
            foreach (UltraTreeNode node in parentnode.Nodes)
            {
                if (node.Tag is BuildTemplatePart && ((BuildTemplatePart)node.Tag).Id == templatepartId)
                {
                    return node;
                }
                UltraTreeNode ret = this.FindNodeForTemplatePart(node, templatepartId);
                if (ret != null)
                {
                    return ret;
                }
            }
            return null;
        }

        /// <summary>
        /// Depth-first search for the node whose Lifecode tag holds the component with this id;
        /// extras' nodes can match too.
        /// </summary>
        public UltraTreeNode FindNodeForComponent(int componentId)
        {
            UltraTreeNode parentnode = this.Nodes[0];
            return this.FindNodeForComponent(parentnode, componentId);
        }

        /// <summary>
        /// Part numbers are tried in list order. The first one with any match wins, even if a later
        /// one would match a node higher in the tree.
        /// </summary>
        public UltraTreeNode FindNode(List<string> partNumbers, string comment)
        {
            // Iterate over part numbers to find a link to the correct one.
            foreach (string pn in partNumbers)
            {
                UltraTreeNode ret = this.FindNode(this.Nodes[0], pn, comment);
                if (ret != null)
                    return ret;
            }
            return null;
        }

        public UltraTreeNode FindNode(string partNumber, string comment)
        {
            UltraTreeNode parentnode = this.Nodes[0];
            return this.FindNode(parentnode, partNumber, comment);
        }

        /// <summary>
        /// Collects every template node, at any depth, that the component could fill: either the
        /// same part id or the same non-zero part class.
        /// </summary>
        public List<UltraTreeNode> FindMatchingTemplateNodes(Component component)
        {
            List<UltraTreeNode> retList = new List<UltraTreeNode>();

            retList.AddRange(this.FindMatchingTemplateNodes(this.Nodes[0], component));
            return retList;
        }

        private List<UltraTreeNode> FindMatchingTemplateNodes(UltraTreeNode parentNode, Component component)
        {
            List<UltraTreeNode> retList = new List<UltraTreeNode>();

            foreach (UltraTreeNode node in parentNode.Nodes)
            {
                BuildTemplatePart templatePart = node.Tag as BuildTemplatePart;
                if (templatePart != null && (templatePart.PartId == component.PartId || (templatePart.PartClassId != 0 && templatePart.PartClassId == component.Part.PartClassID)))
                {
                    retList.Add(node);
                }
                // Descends into every node with children, so matches nested below another match
                // are included as well.
                if (node.Nodes.Count > 0)
                {
                    retList.AddRange(this.FindMatchingTemplateNodes(node, component));
                }
            }
            return retList;
        }

        /// <summary>
        /// Compares the part-number cell's displayed text exactly, so an empty class-only slot is
        /// found by its class name and a filled slot by the component's number.
        /// </summary>
        private UltraTreeNode FindNode(UltraTreeNode parentnode, string partNumber, string comment)
        {
            foreach (UltraTreeNode node in parentnode.Nodes)
            {
                if (node.Cells[Constants.PartNumberColumn].Value.ToString() == partNumber)
                {
					// An empty comment accepts any node with the part number; otherwise the
					// trimmed comment cell must equal the comment exactly.
					if (comment == "" || node.Cells[Constants.PartCommentColumn].Value.ToString().Trim() == comment)
                    {
                        return node;
                    }
                }
                UltraTreeNode ret = this.FindNode(node, partNumber, comment);
                if (ret != null)
                    return ret;
            }
            return null;
        }

        private UltraTreeNode FindNodeForComponent(UltraTreeNode parentnode, int componentId)
        {
            foreach (UltraTreeNode node in parentnode.Nodes)
            {
                // The Lifecode tag holds a Component only for fitted template nodes and for
                // extras' nodes.
                if (node.Cells[Constants.LifecodeColumn].Tag != null && node.Cells[Constants.LifecodeColumn].Tag is Component &&
                    (node.Cells[Constants.LifecodeColumn].Tag as Component).Id == componentId)
                {
                    return node;
                }
                UltraTreeNode ret = this.FindNodeForComponent(node, componentId);
                if (ret != null)
                    return ret;
            }
            return null;
        }

        /// <summary>
        /// Function used to validate that the component assembly being built on the chassis 
        /// matches that of the chassis template.
        /// </summary>
        /// <param name="component">The Component Assembly</param>
        /// <param name="templatePart">The Generic Template details (i.e. assembly part config, etc)</param>
        /// <param name="parentTemplateParts">Specific build details for Assemblies of this assembly type</param>
        /// <param name="msg"></param>
        /// <returns>Integer in following range:
        ///               -1  cannot build chassis, continue does nothing
        ///                1  may build chassis, but select new template row if found
        ///                0  chassis valid as is</returns>
        public int ValidateAssembly(Component component, BuildTemplatePart templatePart, BuildTemplateParts parentTemplateParts, out string msg)
        {
            // Stays empty when the user declines a prompt, so callers can tell a refusal from a
            // blocking reason.
            msg = string.Empty;

            // Check Component Status Suitability...
            if (component.ComponentStatus.AllowedOnChassisAction == 1)        //"WARN"
            {
                // Status action 1 asks for confirmation and returns -1 on No; action 2 below
                // blocks the component outright and explains why in msg.
                if (MessageBox.Show("Component '" + component.FullName + "' has a status of '" + component.StatusText + "'" +
                    "\n\nAre you sure you want to swap in this component?"
                    , "Component Status", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return -1;
                }
            }
            else if (component.ComponentStatus.AllowedOnChassisAction == 2)   //"STOP"
            {
                msg = "Component '" + component.FullName + "' has a status of '" + component.StatusText +
                    " and cannot be put on the " + GlobalSettings.Instance.PrimaryContainerName + "."
                    ;
                return -1;
            }

            // Team restriction applies only when the chassis has a team and restricts to it, and
            // the component has a different non-zero team. Components with team 0 always pass.
            if (_chassis.ChassisDetails.TeamId != 0 && _chassis.ChassisDetails.RestrictToTeamComponents && component.TeamId != 0 && component.TeamId != _chassis.ChassisDetails.TeamId)
            {
                msg = Properties.Resources.NonTeamComponents;
                return -1;
            }

            BuildTemplateParts levelParts = new BuildTemplateParts();
            // For a part-class slot the expected children come from the component's own part build
            // template. parentTemplateParts is replaced by that template's parts, so nested checks
            // below look inside the sub-template.
            if (templatePart.PartClassId != 0)
            {
                // if using PartClass then need to actually look at the templateparts for a sub-assembly to see if there are any nested templates (feature added 23/10/2007)
                if (component.Part.BuildTemplateId == 0)
                {
                    // With no sub-template there is nothing to compare the children against, so
                    // the assembly is accepted as it is.
                    return 0;				// a part-class component selected but it doesn't have a build template?
                }

                BuildTemplate subTemplate = BuildTemplate.Get(component.Part.BuildTemplateId);
                if (subTemplate == null)
                {
                    return 0;
                }

                parentTemplateParts = new BuildTemplateParts();
                parentTemplateParts.AddRange(subTemplate.GetBuildTemplateParts());
                levelParts.AddRange(parentTemplateParts.GetAll(0));
            }
            else
            {
                // For a specific part, the expected children are the template parts listed under
                // this template part.
                levelParts.AddRange(parentTemplateParts.GetAll(templatePart.Id));
            }

            bool anyComments = false;
            // Each child component consumes at most one expected template part, which is removed
            // from levelParts. Example: two slots for PartId 5 and three children of PartId 5
            // leave the third unmatched, so the user is asked.
            foreach (Component childComponent in component.ChildComponents)
            {
                if (_chassis.ChassisDetails.TeamId != 0 && _chassis.ChassisDetails.RestrictToTeamComponents && childComponent.TeamId != 0 && childComponent.TeamId != _chassis.ChassisDetails.TeamId)
                {
                    msg = Properties.Resources.NonTeamComponents;
                    return -1;
                }

                bool foundChild = false;
                foreach (BuildTemplatePart childTemplatePart in levelParts)
                {
                    if (childTemplatePart.Comment != "")
                    {
                        anyComments = true;
                    }
                    if (childTemplatePart.PartClassId != 0 && childComponent.Part.PartClassID == childTemplatePart.PartClassId)
                    {
                        // Removing inside the foreach is followed at once by break, so the
                        // enumeration never continues over the changed list.
                        levelParts.Remove(childTemplatePart);
                        foundChild = true;
                        break;
                    }
                    else
                    {
                        if (childTemplatePart.PartId == childComponent.PartId)
                        {
                            if (childComponent.Part.IsAssembly)
                            {
                                // Nested assemblies are checked only when matched by part id; the
                                // first non-zero result is returned unchanged, along with its msg.
                                int result = this.ValidateAssembly(childComponent, childTemplatePart, parentTemplateParts, out msg);
                                if (result != 0)
                                {
                                    return result;
                                }
                            }
                            levelParts.Remove(childTemplatePart);
                            foundChild = true;
                            break;
                        }
                    }
                }
                if (!foundChild)
                {
                    // An unmatched child needs the user's consent; the default button is No, which
                    // returns -1.
                    if (MessageBox.Show("The Assembly '" + childComponent.PartNumber + " (" + childComponent.LifeCode + ")' does not match the template and may result in 'Additional Components'" +
                        "\n\nThis is not recommended but you can proceed by clicking 'Yes'." +
                        "  Are you sure you want to do this?" , "Inconsistent Assembly", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return -1;
                    }
                }
            }

            // Commented slots cannot be matched explicitly from an assembly, so the user must
            // confirm before continuing; No returns -1.
            if (anyComments && MessageBox.Show("The Template Node selected has one or more children with a Comment Specified." +
                 "\n\nIt is not possible to explicitely match components in the selected assembly to those commented template components and" +
                 " as such their position will not be fixed.  Template nodes will be flagged with '***' where this is the case" +
                 "\n\nAre you sure you want to continue?  To fix a component to a specific node, you may have to remove it and re-select."
                , "Template has Comments", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return -1;
            }

            // Expected slots left without a component are not checked; only surplus or mismatched
            // children cause prompts.
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base control is disposed.
            if (disposing && (this.components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Creates only the designer container; the tree's columns and layout are handled by the
        /// base tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
