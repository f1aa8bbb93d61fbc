using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// The component tree of the main panels: fills a BasicComponentTree with the components of a
    /// location (below a node of the location), of a part or of a given list, each with its
    /// children below it, and tells its owner when the selection, the columns or a component
    /// change. A tree that allows dropping takes components moved onto a location or an assembly
    /// of it, dragged there or chosen in FormMovePartHere ("Move Parts Here...").
    /// </summary>
    public class ComponentTree : BasicComponentTree
    {
        public delegate bool TimedRefresh();
        public delegate bool TreeColumnsChanged(ColumnLayoutList columns);
        public delegate bool BeforeComponentAdded(Component component);

        public event TimedRefresh OnTimedRefresh;
        public event TreeColumnsChanged OnTreeColumnsChanged;
        public event BeforeComponentAdded OnBeforeComponentAdded;
        public event EventHandler<EventArgs> RaiseSelectionChangedEvent;
        public event EventHandler<EventArgs> RaiseComponentChangedEvent;
        public event EventHandler<DeleteComponentEventArgs> RaiseComponentDeletedEvent;

        public bool ShowEmptyAssemblies { get; set; }
        public UltraStatusBar StatusBar { get; set; }
        public string SettingsKey { get; set; }
        public Location TargetChassis { get; set; }

        /// <summary>
        /// Only components whose part number, description or life code contain this text are shown.
        /// </summary>
        public string FilterText { get; set; } = "";

        private ComponentTree _sisterTree;
        private FormMovePartHere _movePartHereForm;
        private Action _refill;
        private readonly Timer _refreshTimer = new Timer { Interval = 5 * 60 * 1000 };

        public ComponentTree()
        {
            AfterSelect += (s, e) => RaiseSelectionChangedEvent?.Invoke(this, EventArgs.Empty);
            _refreshTimer.Tick += (s, e) =>
            {
                if (Visible && OnTimedRefresh != null)
                    OnTimedRefresh();
            };
            _refreshTimer.Start();
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add("Choose Columns...", null, (s, e) => ChooseColumnsToDisplay());
            InitializeMoves();
        }

        /// <summary>
        /// Shows the components at a location (a chassis shows the sub-sections given, or all) below
        /// a node of the location; Refresh shows them again.
        /// </summary>
        public void RefreshTree(Location location, List<SubSection> subSections)
        {
            ComponentList components = location == null ? new ComponentList()
                : location.IsChassis ? ComponentList.PopulateForChassis(location, subSections ?? new List<SubSection>())
                : ComponentList.GetAll(null, -1, location, 0, false, false, DisplayColumnNames);
            BuildTree(components, null, true, location);
            _refill = () => RefreshTree(location, subSections);
        }

        /// <summary>
        /// Reads the location shown here and in the sister tree again (as moves made here or in
        /// FormMovePartHere need) and redraws.
        /// </summary>
        public new void Refresh()
        {
            _refill?.Invoke();
            _sisterTree?._refill?.Invoke();
            base.Refresh();
        }

        /// <summary>
        /// Shows every component of a part, optionally limited to a location, a team and a holding
        /// area.
        /// </summary>
        public void RefreshTree(Part part, Location location, int teamId, bool excludeNonTeam, int holdingAreaLocationId = -1)
        {
            ComponentList components = part == null ? new ComponentList()
                : ComponentList.GetAll(part, -1, location, teamId, excludeNonTeam, false, DisplayColumnNames, holdingAreaLocationId);
            BuildTree(components, null, false);
        }

        /// <summary>
        /// Shows every component of the parts of a part class, optionally limited to a location and a team.
        /// </summary>
        public void RefreshTree(PartClass partClass, Location location, int teamId, bool excludeNonTeam)
        {
            ComponentList components = new ComponentList();
            if (partClass != null)
                foreach (Part part in PartList.GetAll(partClassId: partClass.Id))
                    components.AddRange(ComponentList.GetAll(part, -1, location, teamId, excludeNonTeam, false, DisplayColumnNames));
            BuildTree(components, null, false);
        }

        /// <summary>
        /// Shows the components given; with includeChildren each shows its fitted children below
        /// it.
        /// </summary>
        public void RefreshTree(ComponentList components, bool includeChildren, UltraProgressBar progress = null)
        {
            BuildTree(components ?? new ComponentList(), progress, includeChildren);
        }

        private void BuildTree(ComponentList components, UltraProgressBar progress, bool includeChildren, Location location = null)
        {
            SaveExpandedNodes();
            BeginUpdate();
            try
            {
                Nodes.Clear();
                ResetColumnSorting();
                if (progress != null)
                {
                    progress.Minimum = 0;
                    progress.Maximum = Math.Max(components.Count, 1);
                    progress.Value = 0;
                }

                TreeNodesCollection nodes = Nodes;
                if (location != null)
                {
                    UltraTreeNode locationNode = Nodes.Add("L" + location.Id);
                    locationNode.Tag = location;
                    locationNode.Cells[Constants.PartNumberColumn].Value = location.Name;
                    locationNode.Cells[Constants.PartNumberColumn].Appearance.Image = location.IsChassis ? Properties.Resources.chassis_16 : Properties.Resources.location_16;
                    locationNode.Expanded = true;
                    nodes = locationNode.Nodes;
                }

                HashSet<int> ids = new HashSet<int>(components.Select(c => c.Id));
                foreach (Component component in components)
                {
                    // A component whose parent is also in the list is added below that parent.
                    if (!includeChildren || component.ParentId == 0 || !ids.Contains(component.ParentId))
                        AddComponentNode(nodes, component, components, includeChildren);
                    if (progress != null)
                        progress.Value = Math.Min(progress.Value + 1, progress.Maximum);
                }
                SetSorting();
            }
            finally
            {
                EndUpdate();
            }
            RestoreExpandedNodes();
            if (StatusBar != null && StatusBar.Panels.Count > 0)
                StatusBar.Panels[0].Text = components.Count + " components";
        }

        private UltraTreeNode AddComponentNode(TreeNodesCollection nodes, Component component, ComponentList all, bool includeChildren)
        {
            if (!PassesFilter(component))
                return null;
            if (OnBeforeComponentAdded != null && !OnBeforeComponentAdded(component))
                return null;

            ComponentList children = includeChildren ? all.GetChildren(component.Id) : new ComponentList();
            if (component.Part.IsAssembly && children.Count == 0 && !ShowEmptyAssemblies && includeChildren && DisplayMode == DISPLAYMODE.showlife)
                return null;

            UltraTreeNode node = nodes.Add(component.Id.ToString() + ">" + nodes.Count);
            node.Tag = component;
            UpdateComponentNode(node, component);
            foreach (Component child in children)
                AddComponentNode(node.Nodes, child, all, includeChildren);
            return node;
        }

        private void UpdateComponentNode(UltraTreeNode node, Component component)
        {
            SetNodeValue(node, Constants.PartNumberColumn, component.PartNumber, component);
            SetNodeValue(node, Constants.DescriptionColumn, component.Part.Description, null);
            UpdateStandardNodeValues(node, component);
            SetIcon(node, component);
        }

        private bool PassesFilter(Component component)
        {
            if (string.IsNullOrEmpty(FilterText))
                return true;
            string filter = FilterText.ToUpperInvariant();
            return (component.PartNumber ?? "").ToUpperInvariant().Contains(filter)
                || (component.Part.Description ?? "").ToUpperInvariant().Contains(filter)
                || (component.LifeCode ?? "").ToUpperInvariant().Contains(filter);
        }

        /// <summary>
        /// Re-reads the component of a node (or the one given) and redraws the node and its
        /// children.
        /// </summary>
        public void RefreshComponentNode(UltraTreeNode node, Component component)
        {
            Component current = Component.Find((component ?? (Component)node.Tag).Id);
            if (current == null)
            {
                node.Remove();
                RaiseComponentDeletedEvent?.Invoke(this, new DeleteComponentEventArgs(component ?? (Component)node.Tag));
                return;
            }
            node.Tag = current;
            UpdateComponentNode(node, current);
            node.Nodes.Clear();
            ComponentList children = ComponentList.GetAllChildren(current, null, null);
            foreach (Component child in children.Where(c => c.ParentId == current.Id))
                AddComponentNode(node.Nodes, child, children, true);
            RaiseComponentChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the columns given (a list changed in place is looked up afresh).
        /// </summary>
        public void UpdateColumns(ColumnLayoutList columns)
        {
            columns.ResetHashMap();
            DisplayColumns = columns;
            ResetColumnsToDisplay();
        }

        /// <summary>
        /// Lets the user choose the columns and tells the owner, which keeps the layout and shows
        /// the components again.
        /// </summary>
        public void ChooseColumnsToDisplay()
        {
            ComponentColumnChooser chooser = new ComponentColumnChooser(DisplayColumns, DefaultColumns.Clone());
            if (chooser.ShowDialog() != DialogResult.OK)
                return;
            UpdateColumns(chooser.ColumnsToDisplay);
            OnTreeColumnsChanged?.Invoke(DisplayColumns);
        }

        public void AddComponentsToNode(UltraTreeNode parentNode, ComponentList components, UltraProgressBar progress)
        {
            foreach (Component component in components)
                AddComponentNode(parentNode.Nodes, component, components, false);
            parentNode.Expanded = true;
            RaiseComponentChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        public void AddComponents(Location location, ComponentList components, UltraProgressBar progress)
        {
            UltraTreeNode locationNode = Nodes.FirstOrDefault(n => (n.Tag as Location)?.Id == location?.Id);
            foreach (Component component in components)
                AddComponentNode(locationNode?.Nodes ?? Nodes, component, components, false);
            RaiseComponentChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The other tree of a two-tree panel; moves made in one refresh the other.
        /// </summary>
        public void SetSisterTree(ComponentTree sisterTree)
        {
            _sisterTree = sisterTree;
        }

        public void CloseMovePartHereForm()
        {
            if (_movePartHereForm != null)
            {
                _movePartHereForm.Close();
                _movePartHereForm = null;
            }
        }

        #region Moves

        private void InitializeMoves()
        {
            if (ContextMenuStrip == null)
                ContextMenuStrip = new ContextMenuStrip();
            ToolStripItem moveHere = ContextMenuStrip.Items.Add("Move Parts Here...", null, (s, e) => ShowMovePartHereForm());
            ContextMenuStrip.Opening += (s, e) => moveHere.Enabled = AllowDrop && DisplayMode != DISPLAYMODE.part && SelectedNodes.Count == 1 && MoveTarget(SelectedNodes[0]) != null;
            SelectionDragStart += (s, e) =>
            {
                ComponentList dragged = new ComponentList();
                dragged.AddRange(SelectedNodes.Select(n => n.Tag).OfType<Component>());
                if (dragged.Count > 0)
                    DoDragDrop(dragged, DragDropEffects.Move);
            };
            DragOver += (s, e) => e.Effect = e.Data.GetDataPresent(typeof(ComponentList)) && DropTarget(e) != null ? DragDropEffects.Move : DragDropEffects.None;
            DragDrop += (s, e) =>
            {
                UltraTreeNode target = DropTarget(e);
                if (target != null && e.Data.GetData(typeof(ComponentList)) is ComponentList dragged)
                    MoveComponents(dragged, target);
            };
        }

        /// <summary>
        /// A node that components can be moved to: a location, or an assembly (they are fitted
        /// into it, at its location).
        /// </summary>
        private static UltraTreeNode MoveTarget(UltraTreeNode node)
        {
            return node?.Tag is Location || (node?.Tag as Component)?.Part.IsAssembly == true ? node : null;
        }

        private UltraTreeNode DropTarget(DragEventArgs e)
        {
            return AllowDrop ? MoveTarget(GetNodeFromPoint(PointToClient(new Point(e.X, e.Y)))) : null;
        }

        /// <summary>
        /// Opens FormMovePartHere, which moves the instances chosen in it to the location or
        /// assembly selected here.
        /// </summary>
        private void ShowMovePartHereForm()
        {
            if (_movePartHereForm == null)
            {
                _movePartHereForm = new FormMovePartHere(this);
                _movePartHereForm.FormClosed += (s, e) => _movePartHereForm = null;
                _movePartHereForm.Show(FindForm());
            }
            _movePartHereForm.Activate();
        }

        /// <summary>
        /// Moves the components dropped onto a node, as FormMovePartHere moves them: one on a
        /// chassis only for a user who may build chassis while chassis editing is on, one already
        /// at the target's location not at all. Then this tree and its sister tree show the moves.
        /// </summary>
        private void MoveComponents(ComponentList components, UltraTreeNode target)
        {
            Location targetLocation = target.Tag as Location ?? ((Component)target.Tag).Location;
            foreach (Component component in components)
            {
                if (component.LocationId == targetLocation.Id || FormMovePartHere.RefuseChassisMove(component))
                    continue;
                component.Move(target.Tag as Location, target.Tag as Component);
            }
            Refresh();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _refreshTimer.Dispose();
                CloseMovePartHereForm();
            }
            base.Dispose(disposing);
        }
    }
}
