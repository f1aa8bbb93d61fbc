// Stand-in for the control suite's Infragistics.Win.UltraWinTree namespace: a tree of keyed nodes with optional
// columns of cells, shown through a TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	/// <summary>
	/// Keeps a tree of keyed nodes as WinForms TreeNodes inside a TreeView. In the library,
	/// UltraTree and UltraTreeNode do not derive from TreeView and TreeNode, so the inherited
	/// members here are not the library's. Columns are not drawn as a grid. A node's visible cells
	/// are joined into its text, and its column set is found by walking up from the parent's
	/// override to the tree's override and then to the root column set. Cells are created on first
	/// use, keyed by column key. The selection is kept in a separate list and painted with
	/// highlight colours.
	/// </summary>
	public enum AllowCellEdit { Default, Full, CheckBox }
	public enum AutoFitColumns { Default, None, ResizeAllColumns }
	public enum ButtonDisplayStyle { Default, Always, Never }
	public enum CellClickAction { Default, EditCell, EditAndSelectText }
	public enum ColumnAutoSizeMode { Default, AllNodes, Fill }
	public enum NodeStyle { Default, CheckBox }
	public enum Nullable { Automatic }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag }
	public enum SelectionBehavior { Default, Select, SelectOnMouseDown, OnFirstClick, OnMouseUpWithCtrlShift, ExplorerStyle, ExplorerBarInternal, FullRowSelect, Multiple, Row, RowSelect, SingleCell }
	public enum ShowExpansionIndicator { Default, Always, Never, CheckOnDisplay, CheckOnExpand }
	public enum SortType { Default, None, Ascending, Descending }
	public enum UltraTreeDisplayStyle { Default, Standard, WindowsVista }
	public enum ViewStyle { Default, Standard, OutlookExpress, Grid, Enhanced }
	public enum NodePosition { First, Next, Previous }
	public enum ExpandAllType { Always }

	public class Override
	{
		public SelectType SelectionType { get; set; }
		public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
		public NodeStyle NodeStyle { get; set; }
		public SortType Sort { get; set; }
		public Appearance NodeAppearance { get; set; } = new Appearance();
		public Appearance SelectedNodeAppearance { get; set; } = new Appearance();
		public CellClickAction CellClickAction { get; set; }
		public DefaultableBoolean HotTracking { get; set; }
		private UltraTreeColumnSet _columnSet;
		internal UltraTree Tree;
		/// <summary>The column set given, or else the one of the tree's column sets that ColumnSetIndex names.</summary>
		public UltraTreeColumnSet ColumnSet
		{
			get => _columnSet ?? (Tree != null && ColumnSetIndex >= 0 && ColumnSetIndex < Tree.ColumnSettings.ColumnSets.Count ? Tree.ColumnSettings.ColumnSets[ColumnSetIndex] : null);
			set => _columnSet = value;
		}
		public int ColumnSetIndex { get; set; } = -1;
		public int NodeSpacingBefore { get; set; }
	}

	public class ColumnLayoutInfo
	{
		public Size PreferredCellSize { get; set; }
		public Size PreferredLabelSize { get; set; }
		public int SpanX { get; set; }
		public int SpanY { get; set; }
		internal UltraTreeNodeColumn Column;
		public int OriginXResolved => Column?.ColumnSet == null ? 0 : Column.ColumnSet.Columns.Where(c => c.Visible).TakeWhile(c => c != Column).Sum(c => Math.Max(c.LayoutInfo.SpanX, 1));
	}

	public class UltraTreeNodeColumn
	{
		public UltraTreeNodeColumn() { LayoutInfo = new ColumnLayoutInfo { Column = this }; }
		public string Key { get; set; }
		public string Text { get; set; }
		public Type DataType { get; set; } = typeof(string);
		public bool Visible { get; set; } = true;
		public AllowCellEdit AllowCellEdit { get; set; }
		public ButtonDisplayStyle ButtonDisplayStyle { get; set; }
		/// <summary>
		/// The value is only stored, and the nodes are never ordered by it. The library's tree
		/// sorts the nodes by the column when its column set allows sorting.
		/// </summary>
		public SortType SortType { get; set; }
		public Appearance CellAppearance { get; set; } = new Appearance();
		public ColumnLayoutInfo LayoutInfo { get; }
		public object Tag { get; set; }
		public string Format { get; set; }
		public string NullText { get; set; }
		public Nullable Nullable { get; set; }
		public UltraTreeColumnSet ColumnSet { get; internal set; }
		public int Index => ColumnSet == null ? -1 : ColumnSet.Columns.IndexOf(this);
	}

	public class ColumnsCollection : IEnumerable<UltraTreeNodeColumn>
	{
		private readonly List<UltraTreeNodeColumn> _columns = new List<UltraTreeNodeColumn>();
		private readonly UltraTreeColumnSet _set;
		internal ColumnsCollection(UltraTreeColumnSet set) { _set = set; }
		public int Count => _columns.Count;
		public UltraTreeNodeColumn this[int index] => _columns[index];
		// keys match whatever their case, as the designer's "PartClass" is read as "partclass"
		public UltraTreeNodeColumn this[string key] => _columns.FirstOrDefault(c => Is(c, key)) ?? throw new ArgumentException("Key not found: " + key);
		public bool Exists(string key) { return _columns.Any(c => Is(c, key)); }
		public bool Contains(UltraTreeNodeColumn column) { return _columns.Contains(column); }
		public int IndexOf(UltraTreeNodeColumn column) { return _columns.IndexOf(column); }
		public int IndexOf(string key) { return _columns.FindIndex(c => Is(c, key)); }
		private static bool Is(UltraTreeNodeColumn column, string key) { return string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase); }
		public void Add(UltraTreeNodeColumn column) { column.ColumnSet = _set; _columns.Add(column); }
		public void RemoveAt(int index) { _columns.RemoveAt(index); }
		public void Clear() { _columns.Clear(); }
		public IEnumerator<UltraTreeNodeColumn> GetEnumerator() { return _columns.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _columns.GetEnumerator(); }
	}

	public class UltraTreeColumnSet
	{
		public UltraTreeColumnSet() { Columns = new ColumnsCollection(this); }
		public string Key { get; set; }
		public ColumnsCollection Columns { get; }
		/// <summary>
		/// Stored only, so columns are never sized by it. The library's tree sizes its columns by
		/// this mode.
		/// </summary>
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public DefaultableBoolean AllowSorting { get; set; }
		public SortedColumnsCollection SortedColumns { get; } = new SortedColumnsCollection();
	}

	public class SortedColumnsCollection : List<UltraTreeNodeColumn>
	{
		public void Add(UltraTreeNodeColumn column, bool ascending)
		{
			column.SortType = ascending ? SortType.Ascending : SortType.Descending;
			Add(column);
		}
	}

	public class ColumnSettings
	{
		public UltraTreeColumnSet RootColumnSet { get; set; }
		public AutoFitColumns AutoFitColumns { get; set; }
		public List<UltraTreeColumnSet> ColumnSets { get; } = new List<UltraTreeColumnSet>();
		public DefaultableBoolean AllowSorting { get; set; }
		public DefaultableBoolean ShowSortIndicators { get; set; }
	}

	public class UltraTreeNodeCell
	{
		private object _value;
		internal UltraTreeNodeCell(UltraTreeNode node, string key) { Node = node; Key = key; Appearance.Changed += (s, e) => { Node.ShowImage(); Node.ShowBackColor(); }; }
		public UltraTreeNode Node { get; }
		public string Key { get; }
		public UltraTreeNodeColumn Column => Node.Columns().FirstOrDefault(c => c.Key == Key);
		public object Value { get => _value; set { _value = value; Node.Tree()?.ShowCheck(this); Node.ShowText(); Node.Tree()?.OnCellValueChanged(this); } }
		public string Text
		{
			get
			{
				UltraTreeNodeColumn column = Column;
				if (_value == null || _value is DBNull) return column?.NullText ?? string.Empty;
				return !string.IsNullOrEmpty(column?.Format) && _value is IFormattable f ? f.ToString(column.Format, null) : Convert.ToString(_value);
			}
		}
		public Appearance Appearance { get; set; } = new Appearance();
		public object Tag { get; set; }
	}

	public class CellsCollection : IEnumerable<UltraTreeNodeCell>
	{
		private readonly UltraTreeNode _node;
		private readonly Dictionary<string, UltraTreeNodeCell> _cells = new Dictionary<string, UltraTreeNodeCell>();
		internal CellsCollection(UltraTreeNode node) { _node = node; }
		public UltraTreeNodeCell this[string key]
		{
			get
			{
				if (!_cells.TryGetValue(key, out UltraTreeNodeCell cell)) _cells[key] = cell = new UltraTreeNodeCell(_node, key);
				return cell;
			}
		}
		public UltraTreeNodeCell this[int index] => this[_node.Columns()[index].Key];
		public int Count => _node.Columns().Count;
		internal IEnumerable<UltraTreeNodeCell> Set => _cells.Values;
		public IEnumerator<UltraTreeNodeCell> GetEnumerator() { return _node.Columns().Select(c => this[c.Key]).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>A tree node with a key, cells by column key and a tri-state check.</summary>
	public class UltraTreeNode : TreeNode
	{
		private string _text;
		public UltraTreeNode()
		{
			Nodes = new TreeNodesCollection(base.Nodes, this);
			Cells = new CellsCollection(this);
			Override.NodeAppearance.Changed += (s, e) => { ShowImage(); ShowBackColor(); };
		}
		public UltraTreeNode(string key) : this() { Key = key; }

		public string Key { get => Name; set => Name = value; }
		// a node given no text shows its key, and reads it as its text
		public new string Text { get => _text ?? Key ?? string.Empty; set { _text = value; ShowText(); } }
		public new TreeNodesCollection Nodes { get; }
		public new UltraTreeNode Parent => base.Parent as UltraTreeNode;
		public CellsCollection Cells { get; }
		public Override Override { get; } = new Override();
		public bool HasNodes => base.Nodes.Count > 0;
		public bool Visible { get; set; } = true;

		internal bool Indeterminate;
		/// <summary>The state a change of CheckedState goes to while the tree raises its check events.</summary>
		internal CheckState? NewState;
		/// <summary>Checked, unchecked or indeterminate (shown unchecked); a change raises BeforeCheck and AfterCheck.</summary>
		public CheckState CheckedState
		{
			get => Indeterminate ? CheckState.Indeterminate : Checked ? CheckState.Checked : CheckState.Unchecked;
			set
			{
				if (value == CheckedState) return;
				UltraTree tree = Tree();
				if (tree == null) { Indeterminate = value == CheckState.Indeterminate; Checked = value == CheckState.Checked; return; }
				NewState = value;
				if (Checked != (value == CheckState.Checked)) Checked = !Checked; else tree.RaiseCheck(this);
				NewState = null;
			}
		}

		public bool Expanded { get => IsExpanded; set { if (value) Expand(); else Collapse(); } }
		// a node taken out of its tree is no longer selected, as when its collection removes it
		public new void Remove() { UltraTree tree = Tree(); if (tree == null) base.Remove(); else tree.Remove(() => base.Remove()); }

		public bool Selected
		{
			get => Tree()?.SelectedNodes.Contains(this) ?? false;
			set { UltraTree tree = Tree(); if (tree == null) return; if (value) tree.SelectedNodes.Add(this); else tree.SelectedNodes.Remove(this); }
		}

		public void BringIntoView() { EnsureVisible(); }
		public new UltraTreeNode NextVisibleNode => base.NextVisibleNode as UltraTreeNode;
		public void CollapseAll() { Collapse(false); }
		public void ExpandAll(ExpandAllType type) { ExpandAll(); }

		public UltraTreeNode GetSibling(NodePosition position)
		{
			switch (position)
			{
				case NodePosition.Next: return NextNode as UltraTreeNode;
				case NodePosition.Previous: return PrevNode as UltraTreeNode;
				case NodePosition.First: return (base.Parent != null ? base.Parent.FirstNode : TreeView?.Nodes.Cast<TreeNode>().FirstOrDefault()) as UltraTreeNode;
				default: return (base.Parent != null ? base.Parent.LastNode : TreeView?.Nodes.Cast<TreeNode>().LastOrDefault()) as UltraTreeNode;
			}
		}

		internal UltraTree Tree() { return TreeView as UltraTree; }
		internal ColumnsCollection Columns()
		{
			return ((Parent == null ? Tree()?.Nodes.ColumnSetResolved : Parent.Nodes.ColumnSetResolved) ?? Override.ColumnSet ?? Empty).Columns;
		}
		private static readonly UltraTreeColumnSet Empty = new UltraTreeColumnSet();

		/// <summary>Shows the node's text, or in a tree with columns the texts of its visible cells.</summary>
		internal void ShowText()
		{
			string shown = _text;
			if (string.IsNullOrEmpty(shown))
				shown = string.Join("  |  ", Columns().Where(c => c.Visible).Select(c => Cells[c.Key].Text).Where(t => t.Length > 0));
			if (string.IsNullOrEmpty(shown)) shown = Key;
			if (base.Text != shown) base.Text = shown;
		}

		/// <summary>The back colour of its first visible cell that has one, or else the node's own.</summary>
		internal Color BackColorShown()
		{
			Color cell = Columns().Where(c => c.Visible).Select(c => Cells[c.Key].Appearance.BackColor).FirstOrDefault(c => !c.IsEmpty);
			return cell.IsEmpty ? Override.NodeAppearance.BackColor : cell;
		}

		internal void ShowBackColor() { if (!Selected) BackColor = BackColorShown(); }

		/// <summary>Shows the node's image, or else the image of its first cell that has one.</summary>
		internal void ShowImage()
		{
			UltraTree tree = Tree();
			Image image = Override.NodeAppearance.Image as Image ?? Cells.Set.Select(c => c.Appearance.Image).OfType<Image>().FirstOrDefault();
			if (tree == null || image == null) return;
			ImageKey = SelectedImageKey = tree.ImageKeyOf(image);
		}
	}

	/// <summary>The child nodes of a tree or node, by index or key.</summary>
	public class TreeNodesCollection : IEnumerable<UltraTreeNode>
	{
		private readonly TreeNodeCollection _nodes;
		internal TreeNodesCollection(TreeNodeCollection nodes, UltraTreeNode parent) { _nodes = nodes; ParentNode = parent; }
		public UltraTreeNode ParentNode { get; }
		/// <summary>The column set the nodes of this collection show.</summary>
		public UltraTreeColumnSet ColumnSetResolved
		{
			get
			{
				UltraTree tree = _tree ?? ParentNode?.Tree();
				if (tree == null) return null;
				for (UltraTreeNode node = ParentNode; node != null; node = node.Parent)
				{
					UltraTreeColumnSet set = tree.ColumnSetOf(node.Override);
					if (set != null) return set;
				}
				return tree.ColumnSetOf(tree.Override) ?? tree.ColumnSettings.RootColumnSet;
			}
		}
		internal UltraTree _tree;
		public int Count => _nodes.Count;
		public UltraTreeNode this[int index] => (UltraTreeNode)_nodes[index];
		public UltraTreeNode Add() { return Add(new UltraTreeNode()); }
		public UltraTreeNode Add(string key) { return Add(new UltraTreeNode(key)); }
		public UltraTreeNode Add(UltraTreeNode node)
		{
			_nodes.Add(node);
			node.ShowText();
			node.ShowImage();
			node.Tree()?.ApplyOverride();
			return node;
		}
		public void Insert(int index, UltraTreeNode node) { _nodes.Insert(index, node); node.ShowText(); }
		// a node taken out of the tree is no longer selected, nor is the node TreeView selects in its place
		public void Remove(UltraTreeNode node) { UltraTree tree = _tree ?? ParentNode?.Tree(); if (tree == null) _nodes.Remove(node); else tree.Remove(() => _nodes.Remove(node)); }
		public void Clear() { UltraTree tree = _tree ?? ParentNode?.Tree(); _nodes.Clear(); tree?.DropRemovedSelection(); }
		public IEnumerator<UltraTreeNode> GetEnumerator() { return _nodes.Cast<UltraTreeNode>().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SelectedNodesCollection : IEnumerable<UltraTreeNode>
	{
		private readonly List<UltraTreeNode> _nodes = new List<UltraTreeNode>();
		private readonly UltraTree _tree;
		internal SelectedNodesCollection(UltraTree tree) { _tree = tree; }
		public int Count => _nodes.Count;
		public UltraTreeNode this[int index] => _nodes[index];
		public bool Contains(UltraTreeNode node) { return _nodes.Contains(node); }
		public void Add(UltraTreeNode node) { if (!_nodes.Contains(node)) { _nodes.Add(node); _tree.ShowSelection(); } }
		public void AddRange(UltraTreeNode[] nodes) { foreach (UltraTreeNode node in nodes) Add(node); }
		public void AddRange(UltraTreeNode[] nodes, bool clearExisting) { if (clearExisting) _nodes.Clear(); AddRange(nodes); }
		public void Remove(UltraTreeNode node) { if (_nodes.Remove(node)) _tree.ShowSelection(); }
		public void Clear() { if (_nodes.Count == 0) return; _nodes.Clear(); _tree.ShowSelection(); }
		internal void Set(IEnumerable<UltraTreeNode> nodes) { _nodes.Clear(); _nodes.AddRange(nodes); }
		public IEnumerator<UltraTreeNode> GetEnumerator() { return _nodes.ToList().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SelectEventArgs : EventArgs
	{
		public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
		public SelectedNodesCollection NewSelections { get; }
	}
	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
		public UltraTreeNode TreeNode { get; }
	}
	public class BeforeCheckEventArgs : CancelEventArgs
	{
		public BeforeCheckEventArgs(UltraTreeNode node, CheckState newValue) { TreeNode = node; NewValue = newValue; }
		public UltraTreeNode TreeNode { get; }
		public CheckState NewValue { get; }
	}
	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(UltraTreeNodeCell cell, object currentValue) { Cell = cell; CurrentValue = currentValue; }
		public UltraTreeNodeCell Cell { get; }
		public object CurrentValue { get; }
	}

	/// <summary>The part of a node's row that selects the node when clicked.</summary>
	public class NodeSelectableAreaUIElement : UIElement
	{
		internal NodeSelectableAreaUIElement(UltraTreeNode node, UIElement parent) : base(node, parent) { Node = node; }
		public UltraTreeNode Node { get; }
	}

	/// <summary>The whole tree; finds the node under a point and remembers the last element the mouse entered.</summary>
	internal class TreeUIElement : UIElement
	{
		private readonly UltraTree _tree;
		public TreeUIElement(UltraTree tree) : base(tree) { _tree = tree; }
		public override UIElement ElementFromPoint(Point point)
		{
			UltraTreeNode node = _tree.GetNodeFromPoint(point);
			return node == null ? (UIElement)this : new NodeSelectableAreaUIElement(node, this);
		}
	}
	public class AfterSortChangeEventArgs : EventArgs
	{
		public AfterSortChangeEventArgs(UltraTreeNodeColumn column) { Column = column; }
		public UltraTreeNodeColumn Column { get; }
	}
	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
	public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
	public delegate void AfterSortChangeEventHandler(object sender, AfterSortChangeEventArgs e);

	/// <summary>A tree of UltraTreeNodes with multi-selection.</summary>
	public class UltraTree : TreeView, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private bool _selecting;
		public UltraTree()
		{
			Nodes = new TreeNodesCollection(base.Nodes, null) { _tree = this };
			SelectedNodes = new SelectedNodesCollection(this);
			HideSelection = false;
		}

		public new TreeNodesCollection Nodes { get; }
		public SelectedNodesCollection SelectedNodes { get; }
		public void ExpandAll(ExpandAllType type) { ExpandAll(); }
		internal string ImageKeyOf(Image image)
		{
			ImageList list = ImageList;
			string key = ImageKeys.KeyOf(ref list, image);
			if (ImageList != list) ImageList = list;
			return key;
		}

		private Override _override = new Override();
		public Override Override { get => _override; set { _override = value ?? new Override(); _override.Tree = this; ApplyOverride(); } }

		/// <summary>Shows the tree-wide node style and sort order the override asks for.</summary>
		internal void ApplyOverride()
		{
			if (!CheckBoxes && _override.NodeStyle == NodeStyle.CheckBox) CheckBoxes = true;
			bool descending = _override.Sort == SortType.Descending;
			if ((_override.Sort == SortType.Ascending || descending) && !(TreeViewNodeSorter is TextSorter sorter && sorter.Descending == descending))
				TreeViewNodeSorter = new TextSorter { Descending = descending };
		}

		private class TextSorter : IComparer
		{
			public bool Descending;
			public int Compare(object x, object y)
			{
				int result = string.Compare(((TreeNode)x).Text, ((TreeNode)y).Text, StringComparison.CurrentCultureIgnoreCase);
				return Descending ? -result : result;
			}
		}
		public ColumnSettings ColumnSettings { get; } = new ColumnSettings();
		/// <summary>
		/// ViewStyle, DisplayStyle and ScrollBounds are only stored and change nothing the TreeView
		/// shows. In the library's tree they set how nodes are laid out, drawn and scrolled;
		/// ViewStyle.Grid, for example, shows the columns as a grid.
		/// </summary>
		public ViewStyle ViewStyle { get; set; }
		public UltraTreeDisplayStyle DisplayStyle { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public Color NodeConnectorColor { get => LineColor; set => LineColor = value; }
		/// <summary>
		/// Stored only; node images keep every colour. In the library's tree, this colour is drawn
		/// transparent in images.
		/// </summary>
		public Color ImageTransparentColor { get; set; }
		public UltraTreeNode ActiveNode { get => SelectedNode as UltraTreeNode; set => SelectedNode = value; }

		public new event AfterNodeSelectEventHandler AfterSelect;
		public new event AfterNodeChangedEventHandler AfterCheck;
		public new event BeforeCheckEventHandler BeforeCheck;
		public event CellValueChangedEventHandler CellValueChanged;
		/// <summary>
		/// Never raised here, since nothing sorts by column. The library's tree raises it after the
		/// user changes a column's sort.
		/// </summary>
		public event AfterSortChangeEventHandler AfterSortChange;
		/// <summary>Raised when the user starts dragging the selected nodes (a node dragged unselected is selected first).</summary>
		public event EventHandler SelectionDragStart;

		public UltraTreeNode GetNodeByKey(string key)
		{
			return base.Nodes.Find(key, true).OfType<UltraTreeNode>().FirstOrDefault();
		}

		internal void OnCellValueChanged(UltraTreeNodeCell cell) { CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(cell, cell.Value)); }

		/// <summary>Where a click edits cells, a node's first visible bool cell is its check box, so the user can tick it.</summary>
		private UltraTreeNodeColumn CheckColumn(UltraTreeNode node) { return Override.CellClickAction != CellClickAction.EditCell ? null : node.Columns().FirstOrDefault(c => c.Visible && c.DataType == typeof(bool)); }
		internal void ShowCheck(UltraTreeNodeCell cell)
		{
			if (!(cell.Value is bool value) || CheckColumn(cell.Node)?.Key != cell.Key) return;
			CheckBoxes = true;
			if (cell.Node.Checked != value) cell.Node.Checked = value;
		}

		public SelectionBehavior SelectionBehavior { get; set; }
		public DefaultableBoolean AutoScrollHorizontal { get; set; }
		public bool UseAppStyling { get; set; }
		public IUIElementDrawFilter DrawFilter { get; set; }

		/// <summary>The column set an override names, by itself or by its index in the column sets.</summary>
		internal UltraTreeColumnSet ColumnSetOf(Override settings)
		{
			if (settings.ColumnSet != null) return settings.ColumnSet;
			int index = settings.ColumnSetIndex;
			return index >= 0 && index < ColumnSettings.ColumnSets.Count ? ColumnSettings.ColumnSets[index] : null;
		}

		public UltraTreeNode GetNodeFromPoint(Point point) { return GetNodeAt(point) as UltraTreeNode; }

		private TreeUIElement _element;
		public UIElement UIElement => _element ?? (_element = new TreeUIElement(this));

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			UIElement main = UIElement;
			main.LastElementEntered = main.ElementFromPoint(e.Location);
		}

		/// <summary>Takes nodes out: TreeView selects the node after a removed selected one, the library's tree selects none.</summary>
		internal void Remove(Action remove)
		{
			TreeNode active = SelectedNode;
			_selecting = true;
			remove();
			if (SelectedNode != active) SelectedNode = null;
			_selecting = false;
			DropRemovedSelection();
		}

		internal void DropRemovedSelection()
		{
			if (SelectedNodes.Any(n => n.TreeView != this)) { SelectedNodes.Set(SelectedNodes.Where(n => n.TreeView == this).ToList()); ShowSelection(); }
		}

		/// <summary>Marks the selected nodes and raises AfterSelect.</summary>
		internal void ShowSelection()
		{
			if (_selecting) return;
			_selecting = true;
			foreach (UltraTreeNode node in AllNodes(base.Nodes))
			{
				bool selected = SelectedNodes.Contains(node);
				node.BackColor = selected ? (node != SelectedNode ? SystemColors.Highlight : Color.Empty) : node.BackColorShown();
				node.ForeColor = selected && node != SelectedNode ? SystemColors.HighlightText : Color.Empty;
			}
			if (SelectedNodes.Count > 0 && !SelectedNodes.Contains(SelectedNode as UltraTreeNode)) SelectedNode = SelectedNodes[SelectedNodes.Count - 1];
			_selecting = false;
			AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
		}

		private static IEnumerable<UltraTreeNode> AllNodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				if (node is UltraTreeNode ultra) yield return ultra;
				foreach (UltraTreeNode child in AllNodes(node.Nodes)) yield return child;
			}
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (_selecting) return;
			UltraTreeNode node = e.Node as UltraTreeNode;
			bool extend = (ModifierKeys & Keys.Control) != 0 && (Override.SelectionType == SelectType.Extended || Override.SelectionType == SelectType.ExtendedAutoDrag);
			if (!extend) SelectedNodes.Set(Enumerable.Empty<UltraTreeNode>());
			if (node != null && !SelectedNodes.Contains(node)) SelectedNodes.Set(SelectedNodes.Concat(new[] { node }).ToList());
			ShowSelection();
		}

		protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
		{
			base.OnBeforeCheck(e);
			if (BeforeCheck == null || !(e.Node is UltraTreeNode node)) return;
			BeforeCheckEventArgs args = new BeforeCheckEventArgs(node, node.NewState ?? (node.Checked ? CheckState.Unchecked : CheckState.Checked));
			BeforeCheck(this, args);
			e.Cancel = args.Cancel;
		}

		/// <summary>Raises the check events of a change between unchecked and indeterminate, which TreeNode.Checked does not see.</summary>
		internal void RaiseCheck(UltraTreeNode node)
		{
			TreeViewCancelEventArgs e = new TreeViewCancelEventArgs(node, false, TreeViewAction.Unknown);
			OnBeforeCheck(e);
			if (!e.Cancel) OnAfterCheck(new TreeViewEventArgs(node, TreeViewAction.Unknown));
		}

		protected override void OnItemDrag(ItemDragEventArgs e)
		{
			base.OnItemDrag(e);
			if (e.Item is UltraTreeNode node && !SelectedNodes.Contains(node)) SelectedNode = node;
			SelectionDragStart?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck(e);
			if (!(e.Node is UltraTreeNode node)) return;
			node.Indeterminate = node.NewState == CheckState.Indeterminate;
			UltraTreeNodeColumn column = CheckColumn(node);
			if (column != null && !Equals(node.Cells[column.Key].Value, node.Checked)) node.Cells[column.Key].Value = node.Checked;
			AfterCheck?.Invoke(this, new NodeEventArgs(node));
		}
	}
}
