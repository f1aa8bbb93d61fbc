// Stand-in for the control suite's Infragistics.Win.UltraWinGrid namespace: a data grid with a band/column/row model,
// shown through a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
	public enum AllowAddNew { Default, No, Yes }
	public enum AllowColMoving { Default, NotAllowed, WithinBand }
	public enum AllowColSizing { Default, None, Free }
	public enum AllowColSwapping { Default, NotAllowed }
	public enum AllowGroupMoving { Default, NotAllowed }
	public enum AllowMultiCellOperation { Default, Copy }
	public enum AllowRowSummaries { Default, False, True, BasedOnDataType }
	public enum AutoFitStyle { None, ResizeAllColumns, ExtendLastColumn }
	public enum CellClickAction { Default, Edit, RowSelect, EditAndSelectText }
	public enum ColumnChooserStyle { Default, ChooserDialog, AllColumnsAndChildBandsWithCheckBoxes }
	public enum ColumnStyle { Default, DropDownList, Image }
	public enum FilterOperandStyle { Default, None }
	public enum FilterOperatorLocation { Default, WithOperand }
	public enum FixedHeaderIndicator { Default, None }
	public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle }
	public enum HeaderPlacement { Default, FixedOnTop }
	public enum LoadStyle { LoadOnDemand }
	public enum MultipleBandSupport { Default, ShowOnlyCurrentBand, DisplayColumnsFromAllBands }
	public enum PerformAutoSizeType { None, VisibleRows }
	public enum AutoResizeColumnWidthOptions { All, IncludeHeader }
	public enum UltraGridAction { EnterEditMode, ExitEditMode, Copy }
	public enum SiblingRow { First, Last, Next }
	public enum SummaryType { Average }
	public enum RowConnectorStyle { Default, None, Dashed }
	public enum RowLayoutSizing { Default, None }
	public enum RowLayoutStyle { GroupLayout }
	public enum RowSelectorHeaderStyle { Default, ColumnChooserButton }
	public enum RowSizing { Default, Free, AutoFixed, AutoFree }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ScrollStyle { Immediate }
	public enum SelectType { Default, None, Single, Extended, ExtendedAutoDrag }
	public enum ShowExpansionIndicator { Default, Never }
	public enum SortIndicator { Ascending, Descending }
	[Flags] public enum SummaryDisplayAreas { Default = 0, None = 1 }
	public enum ViewStyle { SingleBand }
	public enum ViewStyleBand { OutlookGroupBy }

	public class GroupByBox
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance PromptAppearance { get; set; } = new Appearance();
		public Appearance BandLabelAppearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle { get; set; }
		public bool Hidden { get; set; }
	}

	/// <summary>Settings that apply to every band unless a band overrides them.</summary>
	public class UltraGridOverride
	{
		public AllowAddNew AllowAddNew { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowUpdate { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public AllowColSizing AllowColSizing { get; set; }
		public AllowColSwapping AllowColSwapping { get; set; }
		public AllowGroupMoving AllowGroupMoving { get; set; }
		public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public GridBagLayoutAllowMoving AllowRowLayoutColMoving { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public int CellPadding { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public HeaderPlacement HeaderPlacement { get; set; }
		public DefaultableBoolean RowSelectors { get; set; }
		public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
		public RowSizing RowSizing { get; set; }
		public SelectType SelectTypeCell { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public SelectType SelectTypeRow { get; set; }
		public ShowExpansionIndicator ExpansionIndicator { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
		public Appearance ActiveCellAppearance { get; set; } = new Appearance();
		public Appearance ActiveRowAppearance { get; set; } = new Appearance();
		public Appearance CardAreaAppearance { get; set; } = new Appearance();
		public Appearance CellAppearance { get; set; } = new Appearance();
		public Appearance GroupByRowAppearance { get; set; } = new Appearance();
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Appearance RowAppearance { get; set; } = new Appearance();
		public Appearance SelectedRowAppearance { get; set; } = new Appearance();
		public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
		public Appearance FixedCellAppearance { get; set; } = new Appearance();
		public Appearance FixedHeaderAppearance { get; set; } = new Appearance();
		public Appearance SummaryFooterAppearance { get; set; } = new Appearance();
		public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
		public DefaultableBoolean AllowGroupCollapsing { get; set; }
		public string GroupByRowDescriptionMask { get; set; }
		public int GroupByRowSpacingBefore { get; set; }
		public DefaultableBoolean WrapHeaderText { get; set; }
		public RowLayoutSizing AllowRowLayoutCellSizing { get; set; }
		public RowLayoutSizing AllowRowLayoutLabelSizing { get; set; }
	}

	public class ColumnHeader
	{
		internal UltraGridColumn Column;
		private string _caption;
		private int _visiblePosition;
		public string Caption { get => _caption ?? Column?.Key; set { _caption = value; Column?.Changed(); } }
		public int VisiblePosition { get => _visiblePosition; set { _visiblePosition = value; Column?.Changed(); } }
		public Appearance Appearance { get; set; } = new Appearance();
		public string ToolTipText { get; set; }
		public bool Fixed { get; set; }
		public object Editor { get; set; }
	}

	public class HeaderBase { public Appearance Appearance { get; set; } = new Appearance(); }

	public class RowLayoutColumnInfo { public UltraGridGroup ParentGroup { get; set; } }

	/// <summary>A group of columns under a shared caption in a band's row layout; groups nest through their layout info.</summary>
	public class UltraGridGroup
	{
		internal UltraGridGroup(string key, string caption) { Key = key; Header.Caption = caption; }
		public string Key { get; }
		public ColumnHeader Header { get; } = new ColumnHeader();
		public object Tag { get; set; }
		public RowLayoutColumnInfo RowLayoutGroupInfo { get; } = new RowLayoutColumnInfo();
		public List<UltraGridColumn> Columns { get; } = new List<UltraGridColumn>();
	}

	public class GroupsCollection : List<UltraGridGroup>
	{
		public UltraGridGroup Add(string key, string caption) { UltraGridGroup group = new UltraGridGroup(key, caption); Add(group); return group; }
	}

	/// <summary>Columns the rows are sorted by, first to last.</summary>
	public class SortedColumnsCollection : List<KeyValuePair<string, bool>>
	{
		private readonly UltraGridBand _band;
		internal SortedColumnsCollection(UltraGridBand band) { _band = band; }
		public void Add(string key, bool descending) { Add(new KeyValuePair<string, bool>(key, descending)); _band.Layout?.Grid?.RefreshView(); }
	}

	public class SummarySettings
	{
		internal SummarySettings(string key, SummaryType type, UltraGridColumn column) { Key = key; SummaryType = type; SourceColumn = column; }
		public string Key { get; }
		public SummaryType SummaryType { get; }
		public UltraGridColumn SourceColumn { get; }
		public string DisplayFormat { get; set; }
	}

	public class SummariesCollection : List<SummarySettings>
	{
		public SummarySettings Add(string key, SummaryType type, UltraGridColumn column) { SummarySettings summary = new SummarySettings(key, type, column); Add(summary); return summary; }
	}

	public class CardSettings { public bool AutoFit { get; set; } public int LabelWidth { get; set; } }

	/// <summary>One column of a band: bound to a field of the data source by its key, or unbound.</summary>
	public class UltraGridColumn
	{
		private bool _hidden;
		private int _width;
		internal PropertyDescriptor Property;
		internal DataGridViewColumn ViewColumn;
		internal int ValueListId;

		public UltraGridColumn(string key) { Key = key; Header = new ColumnHeader { Column = this }; }
		public UltraGridColumn(string key, int index) : this(key) { }
		public UltraGridColumn(string key, int index, int valueListId) : this(key) { ValueListId = valueListId; }
		public UltraGridColumn(string key, int index, object valueList, int sortIndex, SortIndicator sortIndicator, bool hidden) : this(key)
		{
			SortIndicator = sortIndicator;
			_hidden = hidden;
		}

		public string Key { get; set; }
		public UltraGridBand Band { get; internal set; }
		public int Index => Band == null ? -1 : Band.Columns.IndexOf(this);
		public ColumnHeader Header { get; }
		public bool Hidden { get => _hidden; set { _hidden = value; Changed(); } }
		public int Width { get => _width; set { _width = value; Changed(); } }
		public string Format { get; set; }
		public object Tag { get; set; }
		public Type DataType { get => _dataType ?? Property?.PropertyType ?? typeof(string); set => _dataType = value; }
		private Type _dataType;
		public SortIndicator SortIndicator { get; set; }
		public Activation CellActivation { get; set; }
		public CellClickAction CellClickAction { get; set; }
		public ColumnStyle Style { get; set; }
		public object ValueList { get; set; }
		public Appearance CellAppearance { get; set; } = new Appearance();
		public DefaultableBoolean AllowGroupBy { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public AllowRowSummaries AllowRowSummaries { get; set; }
		public AutoCompleteMode AutoCompleteMode { get; set; }
		public FilterOperandStyle FilterOperandStyle { get; set; }
		public FilterOperatorLocation FilterOperatorLocation { get; set; }
		public string ColumnChooserCaption { get; set; }
		public bool LockedWidth { get; set; }
		public string MaskInput { get; set; }
		public string NullText { get; set; }
		public RowLayoutColumnInfo RowLayoutColumnInfo { get; } = new RowLayoutColumnInfo();

		/// <summary>Shows a changed caption, width, position or visibility: on the shown column when there is one.</summary>
		internal void Changed()
		{
			UltraGrid grid = Band?.Layout?.Grid;
			if (grid == null) return;
			if (ViewColumn == null || ViewColumn.DataGridView != grid) { grid.RefreshView(); return; }
			ViewColumn.HeaderText = Header.Caption;
			ViewColumn.Visible = !_hidden;
			if (_width > 0 && ViewColumn.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) ViewColumn.Width = _width;
			grid.ShowColumnOrder();
		}

		/// <summary>The text a cell of this column shows for a value.</summary>
		internal string TextOf(object value)
		{
			if (value == null || value is DBNull) return NullText ?? string.Empty;
			if (ValueList is ValueList list)
			{
				ValueListItem item = list.FindByDataValue(value);
				if (item != null) return item.DisplayText;
			}
			if (!string.IsNullOrEmpty(Format) && value is IFormattable formattable) return formattable.ToString(Format, null);
			return value.ToString();
		}
	}

	public class ColumnsCollection : IEnumerable<UltraGridColumn>
	{
		private readonly List<UltraGridColumn> _columns = new List<UltraGridColumn>();
		private readonly UltraGridBand _band;
		internal ColumnsCollection(UltraGridBand band) { _band = band; }
		public int Count => _columns.Count;
		public UltraGridColumn this[int index] => _columns[index];
		public UltraGridColumn this[string key] => _columns.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("Key not found: " + key);
		public bool Exists(string key) { return _columns.Any(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
		public int IndexOf(UltraGridColumn column) { return _columns.IndexOf(column); }
		public void AddRange(object[] columns) { foreach (UltraGridColumn column in columns.OfType<UltraGridColumn>()) Insert(column); }
		internal void Insert(UltraGridColumn column) { column.Band = _band; _columns.Add(column); }
		public IEnumerator<UltraGridColumn> GetEnumerator() { return _columns.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _columns.GetEnumerator(); }
	}

	public class UltraGridBand
	{
		public UltraGridBand(string key, int parentIndex) { Key = key; Columns = new ColumnsCollection(this); SortedColumns = new SortedColumnsCollection(this); }
		public SortedColumnsCollection SortedColumns { get; }
		public GroupsCollection Groups { get; } = new GroupsCollection();
		public SummariesCollection Summaries { get; } = new SummariesCollection();
		public HeaderBase Header { get; } = new HeaderBase();
		public CardSettings CardSettings { get; } = new CardSettings();
		public RowLayoutStyle RowLayoutStyle { get; set; }
		public string Key { get; set; }
		public UltraGridLayout Layout { get; internal set; }
		public int Index => Layout == null ? 0 : Layout.Bands.IndexOf(this);
		public ColumnsCollection Columns { get; }
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public bool ColHeadersVisible { get; set; } = true;
	}

	public class BandsCollection : IEnumerable<UltraGridBand>
	{
		private readonly List<UltraGridBand> _bands = new List<UltraGridBand>();
		private readonly UltraGridLayout _layout;
		internal BandsCollection(UltraGridLayout layout) { _layout = layout; }
		public int Count => _bands.Count;
		public UltraGridBand this[int index]
		{
			get
			{
				while (index >= _bands.Count) Add(new UltraGridBand("Band " + _bands.Count, _bands.Count - 1));
				return _bands[index];
			}
		}
		public void Add(UltraGridBand band)
		{
			band.Layout = _layout;
			// A designer adds its band after setting the data source, which has bound a default band of that key: it takes that band's place.
			int index = _bands.FindIndex(b => b.Key == band.Key);
			if (index < 0) { _bands.Add(band); return; }
			_bands[index] = band;
			if (_layout.Grid?.DataSource != null) _layout.Grid.DataBind();
		}
		public int IndexOf(UltraGridBand band) { return _bands.IndexOf(band); }
		public IEnumerator<UltraGridBand> GetEnumerator() { return _bands.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _bands.GetEnumerator(); }
	}

	public class UltraGridLayout
	{
		internal UltraGridLayout(UltraGrid grid) { Grid = grid; Bands = new BandsCollection(this); }
		public UltraGrid Grid { get; }
		public BandsCollection Bands { get; }
		public BandsCollection BandsSerializer => Bands;
		public UltraGridOverride Override { get; } = new UltraGridOverride();
		public GroupByBox GroupByBox { get; } = new GroupByBox();
		public Appearance Appearance { get; set; } = new Appearance();
		public AutoFitStyle AutoFitStyle { get => _autoFit; set { _autoFit = value; Grid?.RefreshView(); } }
		private AutoFitStyle _autoFit;
		public DefaultableBoolean CaptionVisible { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public ViewStyle ViewStyle { get; set; }
		public ViewStyleBand ViewStyleBand { get; set; }
		public RowConnectorStyle RowConnectorStyle { get; set; }
		public LoadStyle LoadStyle { get; set; }
		public bool UseFixedHeaders { get; set; }
		public DefaultableBoolean ColumnChooserEnabled { get; set; }
		public List<ValueList> ValueLists { get; } = new List<ValueList>();
		public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType type) { PerformAutoResizeColumns(sizeHiddenColumns, type, AutoResizeColumnWidthOptions.All); }
		public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType type, AutoResizeColumnWidthOptions options)
		{
			Grid?.AutoResizeColumns(options == AutoResizeColumnWidthOptions.IncludeHeader ? DataGridViewAutoSizeColumnsMode.ColumnHeader
				: type == PerformAutoSizeType.VisibleRows ? DataGridViewAutoSizeColumnsMode.DisplayedCells : DataGridViewAutoSizeColumnsMode.AllCells);
		}

		/// <summary>The grid's drawn surface, for finding the row, cell or column under a point.</summary>
		public UIElement UIElement => Grid == null ? null : new GridUIElement(Grid);

		/// <summary>Writes the columns' order, width and visibility of every band.</summary>
		public void Save(Stream stream) { ToXml().Save(stream); }
		public void SaveAsXml(string fileName) { ToXml().Save(fileName); }
		public void Load(Stream stream) { FromXml(XDocument.Load(stream)); }
		public void LoadFromXml(string fileName) { FromXml(XDocument.Load(fileName)); }

		private XDocument ToXml()
		{
			return new XDocument(new XElement("Layout", Bands.Select(b => new XElement("Band", new XAttribute("Key", b.Key ?? string.Empty),
				b.Columns.Select(c => new XElement("Column", new XAttribute("Key", c.Key), new XAttribute("Hidden", c.Hidden),
					new XAttribute("Position", c.Header.VisiblePosition), new XAttribute("Width", c.Width)))))));
		}

		private void FromXml(XDocument document)
		{
			Grid?.BeginUpdate();
			int index = 0;
			foreach (XElement band in document.Root.Elements("Band"))
			{
				UltraGridBand target = Bands[index++];
				foreach (XElement column in band.Elements("Column"))
				{
					string key = (string)column.Attribute("Key");
					if (!target.Columns.Exists(key)) continue;
					UltraGridColumn c = target.Columns[key];
					c.Hidden = (bool)column.Attribute("Hidden");
					c.Header.VisiblePosition = (int)column.Attribute("Position");
					c.Width = (int)column.Attribute("Width");
				}
			}
			Grid?.EndUpdate();
		}
	}

	/// <summary>The whole grid; finds the cell, header or row element under a point.</summary>
	internal class GridUIElement : UIElement
	{
		private readonly UltraGrid _grid;
		public GridUIElement(UltraGrid grid) : base(grid) { _grid = grid; }
		public override UIElement ElementFromPoint(System.Drawing.Point point)
		{
			DataGridView.HitTestInfo hit = _grid.HitTest(point.X, point.Y);
			return _grid.ElementOf(hit.RowIndex, hit.ColumnIndex, this) ?? this;
		}
	}

	public class CellUIElement : UIElement
	{
		internal CellUIElement(UIElement parent, UltraGridCell cell) : base(cell.Column, parent) { SelectableItem = cell; }
	}

	public class HeaderUIElement : UIElement
	{
		internal HeaderUIElement(UIElement parent, UltraGridColumn column) : base(column, parent) { }
	}

	public class RowUIElement : UIElement
	{
		internal RowUIElement(UIElement parent, UltraGridRow row) : base(row, parent) { SelectableItem = row; }
	}

	public class RowScrollRegion
	{
		private readonly UltraGrid _grid;
		internal RowScrollRegion(UltraGrid grid) { _grid = grid; }
		public void ScrollRowIntoView(UltraGridRow row)
		{
			if (row?.ViewRow?.DataGridView == _grid && row.ViewRow.Visible) _grid.FirstDisplayedScrollingRowIndex = row.ViewRow.Index;
		}
	}

	public class UltraGridCell
	{
		internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
		private object _value;
		public UltraGridRow Row { get; }
		public UltraGridColumn Column { get; }
		public Appearance Appearance { get; set; } = new Appearance();
		public Activation Activation { get; set; }
		public bool IgnoreRowColActivation { get; set; }
		public string ToolTipText { get => Row.ViewRow?.Cells[Column.ViewColumn?.Index ?? 0].ToolTipText; set { if (Row.ViewRow != null && Column.ViewColumn != null) Row.ViewRow.Cells[Column.ViewColumn.Index].ToolTipText = value; } }
		public ValueList ValueList { get; set; }
		public object ValueListResolved => ValueList ?? Column.ValueList;
		public string Text => Column.TextOf(Value);
		public object Value
		{
			get => Column.Property != null && Row.ListObject != null ? Column.Property.GetValue(Row.ListObject) : _value;
			set
			{
				if (Column.Property != null && Row.ListObject != null) Column.Property.SetValue(Row.ListObject, value ?? DBNull.Value);
				else _value = value;
				Row.Grid?.ShowCell(this);
			}
		}
	}

	public class CellsCollection : IEnumerable<UltraGridCell>
	{
		private readonly UltraGridRow _row;
		private readonly Dictionary<UltraGridColumn, UltraGridCell> _cells = new Dictionary<UltraGridColumn, UltraGridCell>();
		internal CellsCollection(UltraGridRow row) { _row = row; }
		public int Count => _row.Band.Columns.Count;
		public UltraGridCell this[UltraGridColumn column]
		{
			get
			{
				if (!_cells.TryGetValue(column, out UltraGridCell cell)) _cells[column] = cell = new UltraGridCell(_row, column);
				return cell;
			}
		}
		public UltraGridCell this[int index] => this[_row.Band.Columns[index]];
		public UltraGridCell this[string key] => this[_row.Band.Columns[key]];
		public IEnumerator<UltraGridCell> GetEnumerator() { return _row.Band.Columns.Select(c => this[c]).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class UltraGridRow
	{
		private bool _hidden;
		internal DataGridViewRow ViewRow;
		internal UltraGridRow(UltraGrid grid, UltraGridBand band, object listObject, int index)
		{
			Grid = grid; Band = band; ListObject = listObject; Index = index;
			Cells = new CellsCollection(this);
		}
		internal UltraGrid Grid { get; }
		public UltraGridBand Band { get; }
		public object ListObject { get; }
		public UltraGridRow ParentRow { get; internal set; }
		internal RowsCollection ChildRows;
		private bool _expanded;

		/// <summary>Expanding a row loads its child rows (the first child band) and shows them under it.</summary>
		public bool Expanded
		{
			get => _expanded;
			set
			{
				if (value == _expanded || (value && Grid.ChildList(this) == null)) return;
				_expanded = value;
				if (value) Grid.LoadChildren(this);
				Grid.RefreshView();
			}
		}
		public int Index { get; internal set; }
		public CellsCollection Cells { get; }
		public Appearance Appearance { get; set; } = new Appearance();
		public bool IsDataRow => true;
		public bool Hidden { get => _hidden; set { _hidden = value; if (ViewRow != null && ViewRow.DataGridView != null) { if (!value || !ViewRow.Selected) ViewRow.Visible = !value; } } }
		public bool Selected
		{
			get => ViewRow != null && ViewRow.Selected;
			set { if (ViewRow != null && ViewRow.DataGridView != null) ViewRow.Selected = value; }
		}
		public bool IsFilteredOut => false;
		public UltraGridRow GetSibling(SiblingRow sibling)
		{
			List<UltraGridRow> rows = Grid.Rows.Where(r => !r.Hidden).OrderBy(r => r.ViewRow?.Index ?? r.Index).ToList();
			int index = rows.IndexOf(this);
			switch (sibling)
			{
				case SiblingRow.First: return rows.FirstOrDefault();
				case SiblingRow.Last: return rows.LastOrDefault();
				case SiblingRow.Next: return index >= 0 && index + 1 < rows.Count ? rows[index + 1] : null;
				default: return index > 0 ? rows[index - 1] : null;
			}
		}
		public void Activate() { Grid.ActiveRow = this; }
	}

	public class RowsCollection : IEnumerable<UltraGridRow>
	{
		internal readonly List<UltraGridRow> Items = new List<UltraGridRow>();
		public UltraGridRow ParentRow { get; internal set; }
		public void ExpandAll(bool recursive)
		{
			foreach (UltraGridRow row in Items)
			{
				row.Expanded = true;
				if (recursive && row.ChildRows != null) row.ChildRows.ExpandAll(true);
			}
		}
		public int Count => Items.Count;
		public UltraGridRow this[int index] => Items[index];
		public IEnumerator<UltraGridRow> GetEnumerator() { return Items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
	}

	public class SelectedRowsCollection : IEnumerable<UltraGridRow>
	{
		private readonly UltraGrid _grid;
		internal SelectedRowsCollection(UltraGrid grid) { _grid = grid; }
		private List<UltraGridRow> List => _grid.ShownRows().Where(r => r.Selected).ToList();
		public int Count => List.Count;
		public UltraGridRow this[int index] => List[index];
		public void Clear() { _grid.ClearSelection(); }
		public IEnumerator<UltraGridRow> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SelectedCellsCollection : IEnumerable<UltraGridCell>
	{
		private readonly UltraGrid _grid;
		internal SelectedCellsCollection(UltraGrid grid) { _grid = grid; }
		private List<UltraGridCell> List => _grid.SelectedCells.Cast<DataGridViewCell>().Select(c => _grid.CellOf(c.RowIndex, c.ColumnIndex)).Where(c => c != null).ToList();
		public void Clear() { foreach (DataGridViewCell cell in _grid.SelectedCells) cell.Selected = false; }
		public IEnumerator<UltraGridCell> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class Selected
	{
		internal Selected(UltraGrid grid) { Rows = new SelectedRowsCollection(grid); Cells = new SelectedCellsCollection(grid); }
		public SelectedRowsCollection Rows { get; }
		public SelectedCellsCollection Cells { get; }
	}

	/// <summary>A row that groups other rows by a value (the grid here does not group, so none is made).</summary>
	public class UltraGridGroupByRow : UltraGridRow
	{
		private UltraGridGroupByRow(UltraGrid grid, UltraGridBand band) : base(grid, band, null, -1) { }
	}

	public class InitializeLayoutEventArgs : EventArgs
	{
		public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
		public UltraGridLayout Layout { get; }
	}
	public class InitializeRowEventArgs : EventArgs
	{
		public InitializeRowEventArgs(UltraGridRow row, bool reInitialize) { Row = row; ReInitialize = reInitialize; }
		public UltraGridRow Row { get; }
		public bool ReInitialize { get; }
	}
	public class InitializeRowsCollectionEventArgs : EventArgs
	{
		public InitializeRowsCollectionEventArgs(RowsCollection rows) { Rows = rows; }
		public RowsCollection Rows { get; }
	}
	public class AfterSelectChangeEventArgs : EventArgs
	{
		public AfterSelectChangeEventArgs(Type type) { Type = type; }
		public Type Type { get; }
	}
	public class DoubleClickRowEventArgs : EventArgs
	{
		public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
		public UltraGridRow Row { get; }
	}
	public class CellEventArgs : EventArgs
	{
		public CellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; }
	}
	public class DoubleClickCellEventArgs : CellEventArgs
	{
		public DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { }
	}
	public class CancelableCellEventArgs : CancelEventArgs
	{
		public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }
		public UltraGridCell Cell { get; }
	}
	public class AfterRowFilterChangedEventArgs : EventArgs
	{
		public AfterRowFilterChangedEventArgs(UltraGridColumn column) { Column = column; }
		public UltraGridColumn Column { get; }
	}

	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
	public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
	public delegate void InitializeRowsCollectionEventHandler(object sender, InitializeRowsCollectionEventArgs e);
	public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
	public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
	public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
	public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);

	/// <summary>
	/// Shows the rows of its data source (a DataTable, a DataSet with a data member, a list or an
	/// UltraDataSource) in the columns of band 0, keeping the columns set up beforehand by key.
	/// </summary>
	public class UltraGrid : DataGridView, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		// a designer sets a data source's columns after pointing the grid at it: bound again once they are all set
		void ISupportInitialize.EndInit() { if (_dataSource != null) DataBind(); }
		private object _dataSource;
		private string _dataMember;
		private IList _list;
		private int _updating;
		private bool _showing;

		public UltraGrid()
		{
			DisplayLayout = new UltraGridLayout(this);
			Rows = new RowsCollection();
			Selected = new Selected(this);
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			RowHeadersVisible = false;
			BackgroundColor = SystemColors.Window;
		}

		public UltraGridLayout DisplayLayout { get; }
		public new RowsCollection Rows { get; }
		public Selected Selected { get; }

		public event InitializeLayoutEventHandler InitializeLayout;
		public event InitializeRowEventHandler InitializeRow;
		public event InitializeRowsCollectionEventHandler InitializeRowsCollection;
		public event AfterSelectChangeEventHandler AfterSelectChange;
		public event DoubleClickRowEventHandler DoubleClickRow;
		public event DoubleClickCellEventHandler DoubleClickCell;
		public event CellEventHandler CellChange;
		public event CancelableCellEventHandler BeforeCellActivate;
		public event CancelEventHandler BeforeCellDeactivate;
		public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;
		public event EventHandler AfterRowActivate;
		public event CancelEventHandler BeforeEnterEditMode;
		public event EventHandler AfterExitEditMode;
		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;
		public UltraWinCalcManager.UltraCalcManager CalcManager { get; set; }
		public RowScrollRegion ActiveRowScrollRegion => new RowScrollRegion(this);

		internal UltraGridCell CellOf(int rowIndex, int columnIndex)
		{
			UltraGridRow row = RowOf(rowIndex);
			return row == null || columnIndex < 0 ? null : row.Cells[(UltraGridColumn)base.Columns[columnIndex].Tag];
		}

		internal UIElement ElementOf(int rowIndex, int columnIndex, UIElement grid)
		{
			UltraGridRow row = RowOf(rowIndex);
			if (row == null) return rowIndex == -1 && columnIndex >= 0 ? new HeaderUIElement(grid, (UltraGridColumn)base.Columns[columnIndex].Tag) : null;
			RowUIElement rowElement = new RowUIElement(grid, row);
			return columnIndex < 0 ? (UIElement)rowElement : new CellUIElement(rowElement, CellOf(rowIndex, columnIndex));
		}

		protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
		{
			base.OnCellMouseEnter(e);
			UIElement element = ElementOf(e.RowIndex, e.ColumnIndex, new GridUIElement(this));
			if (element != null) MouseEnterElement?.Invoke(this, new UIElementEventArgs(element));
		}

		protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
		{
			base.OnCellMouseLeave(e);
			UIElement element = ElementOf(e.RowIndex, e.ColumnIndex, new GridUIElement(this));
			if (element != null) MouseLeaveElement?.Invoke(this, new UIElementEventArgs(element));
		}

		protected override void OnCurrentCellChanged(EventArgs e)
		{
			base.OnCurrentCellChanged(e);
			if (!_showing && CurrentRow != null) AfterRowActivate?.Invoke(this, e);
		}

		protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
		{
			base.OnCellEndEdit(e);
			AfterExitEditMode?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Does what a key or menu would: start or end editing the active cell, or copy the selection.</summary>
		public bool PerformAction(UltraGridAction action) { return PerformAction(action, false, false); }
		public bool PerformAction(UltraGridAction action, bool shift, bool control)
		{
			switch (action)
			{
				case UltraGridAction.EnterEditMode: return BeginEdit(true);
				case UltraGridAction.ExitEditMode: return EndEdit();
				default:
					DataObject content = GetClipboardContent();
					if (content == null) return false;
					Clipboard.SetDataObject(content);
					return true;
			}
		}

		/// <summary>A document printing the visible columns and rows as a table.</summary>
		private PrintDocument PrintDocument(PrintDocument settings = null)
		{
			PrintDocument document = new PrintDocument();
			if (settings != null)
			{
				document.PrinterSettings = settings.PrinterSettings;
				document.DefaultPageSettings = settings.DefaultPageSettings;
			}
			int next = 0;
			document.BeginPrint += (s, e) => next = 0;
			document.PrintPage += (s, e) =>
			{
				List<DataGridViewColumn> columns = base.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
				float x = e.MarginBounds.Left, y = e.MarginBounds.Top, width = columns.Count == 0 ? 0 : (float)e.MarginBounds.Width / columns.Count, height = Font.GetHeight(e.Graphics) + 4;
				for (int i = 0; i < columns.Count; i++) e.Graphics.DrawString(columns[i].HeaderText, new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold), System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x + i * width, y, width, height));
				y += height;
				List<DataGridViewRow> rows = base.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).ToList();
				for (; next < rows.Count && y + height <= e.MarginBounds.Bottom; next++, y += height)
					for (int i = 0; i < columns.Count; i++)
						e.Graphics.DrawString(Convert.ToString(rows[next].Cells[columns[i].Index].FormattedValue), Font, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(x + i * width, y, width, height));
				e.HasMorePages = next < rows.Count;
			};
			return document;
		}
		public void Print() { using (PrintDocument document = PrintDocument()) document.Print(); }
		public void PrintPreview() { using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = PrintDocument() }) dialog.ShowDialog(this); }
		/// <summary>Prints with the printer and page settings of the given document.</summary>
		public void Print(UltraGridLayout layout, PrintDocument settings) { using (PrintDocument document = PrintDocument(settings)) document.Print(); }
		public void PrintPreview(UltraGridLayout layout, PrintDocument settings) { using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = PrintDocument(settings) }) dialog.ShowDialog(this); }

		public new object DataSource { get => _dataSource; set { _dataSource = value; DataBind(); } }
		public new string DataMember { get => _dataMember; set { _dataMember = value; if (_dataSource != null) DataBind(); } }

		public void BeginUpdate() { _updating++; }
		public void EndUpdate() { if (_updating > 0 && --_updating == 0) RefreshView(); }

		/// <summary>Reads the data source again: columns, rows, then the view.</summary>
		public void DataBind()
		{
			if (_list is IBindingList old) old.ListChanged -= OnListChanged;
			// A data set without a data member shows its first table.
			object source = _dataSource is DataSet set && string.IsNullOrEmpty(_dataMember) && set.Tables.Count > 0 ? set.Tables[0] : _dataSource;
			// A data member naming an UltraDataSource's root band ("Band 0") shows its rows.
			string member = _dataSource is UltraWinDataSource.UltraDataSource data && _dataMember == data.Band.Key ? null : _dataMember;
			_list = source == null ? null : ListBindingHelper.GetList(source, source == _dataSource ? member : null) as IList;
			if (_list is IBindingList bindingList) bindingList.ListChanged += OnListChanged;
			UltraGridBand band = DisplayLayout.Bands[0];
			foreach (UltraGridColumn column in band.Columns) column.Property = null;
			if (_list != null)
			{
				List<PropertyDescriptor> properties = ListBindingHelper.GetListItemProperties(_list).Cast<PropertyDescriptor>().ToList();
				Func<PropertyDescriptor, bool> isList = p => typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(byte[]);
				BindColumns(band, properties.Where(p => !isList(p)));
				// the first relation's columns make band 1, before any row has children
				PropertyDescriptor relation = properties.FirstOrDefault(isList);
				if (relation != null && _list is ITypedList typed) BindColumns(DisplayLayout.Bands[1], typed.GetItemProperties(new[] { relation }).Cast<PropertyDescriptor>());
			}
			foreach (UltraGridColumn column in band.Columns)
				if (column.ValueList == null && column.ValueListId != 0)
					column.ValueList = DisplayLayout.ValueLists.FirstOrDefault(v => v.Id == column.ValueListId);
			_updating++;
			InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
			_updating--;
			LoadRows();
		}

		private void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < Rows.Count)
			{
				UltraGridRow row = Rows[e.NewIndex];
				InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, true));
				ShowRow(row);
			}
			else if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex == Rows.Count && _list != null && e.NewIndex < _list.Count)
			{
				// A row added at the end is shown on its own, so filling a list row by row stays cheap.
				UltraGridRow row = new UltraGridRow(this, DisplayLayout.Bands[0], _list[e.NewIndex], e.NewIndex);
				Rows.Items.Add(row);
				InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, false));
				if (_updating > 0 || _showing || base.Columns.Count == 0) { RefreshView(); return; }
				row.ViewRow = base.Rows[base.Rows.Add()];
				row.ViewRow.Tag = row;
				ShowRow(row);
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted && e.NewIndex >= 0 && e.NewIndex < Rows.Count)
			{
				UltraGridRow row = Rows[e.NewIndex];
				Rows.Items.RemoveAt(e.NewIndex);
				for (int i = e.NewIndex; i < Rows.Count; i++) Rows[i].Index = i;
				if (row.ViewRow?.DataGridView == this) base.Rows.Remove(row.ViewRow);
			}
			else if (e.ListChangedType != ListChangedType.ItemChanged) LoadRows();
		}

		private void LoadRows()
		{
			Rows.Items.Clear();
			UltraGridBand band = DisplayLayout.Bands[0];
			if (_list != null)
				for (int i = 0; i < _list.Count; i++) Rows.Items.Add(new UltraGridRow(this, band, _list[i], i));
			_updating++;
			InitializeRowsCollection?.Invoke(this, new InitializeRowsCollectionEventArgs(Rows));
			foreach (UltraGridRow row in Rows) InitializeRow?.Invoke(this, new InitializeRowEventArgs(row, false));
			_updating--;
			RefreshView();
		}

		/// <summary>Rebuilds the DataGridView's columns and rows from the model.</summary>
		internal void RefreshView()
		{
			if (_updating > 0 || _showing) return;
			_showing = true;
			try
			{
				UltraGridRow active = ActiveRow;
				List<UltraGridRow> selected = Rows.Where(r => r.Selected).ToList();
				base.Rows.Clear();
				base.Columns.Clear();
				UltraGridBand band = DisplayLayout.Bands[0];
				UltraGridOverride settings = DisplayLayout.Override;
				bool readOnly = settings.AllowUpdate == DefaultableBoolean.False || band.Override.AllowUpdate == DefaultableBoolean.False;
				MultiSelect = settings.SelectTypeRow == SelectType.Extended || settings.SelectTypeRow == SelectType.ExtendedAutoDrag;
				AutoSizeColumnsMode = DisplayLayout.AutoFitStyle == AutoFitStyle.ResizeAllColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
				DisplayLayout.Appearance.ApplyTo(DefaultCellStyle, Font);
				if (!DisplayLayout.Appearance.BackColor.IsEmpty) BackgroundColor = DisplayLayout.Appearance.BackColor;
				settings.CellAppearance.ApplyTo(DefaultCellStyle, Font);
				settings.RowAppearance.ApplyTo(RowsDefaultCellStyle, Font);
				settings.ActiveRowAppearance.ApplySelectionTo(DefaultCellStyle);
				settings.HeaderAppearance.ApplyTo(ColumnHeadersDefaultCellStyle, Font);
				List<UltraGridColumn> columns = band.Columns.OrderBy(c => c.Header.VisiblePosition).ToList();
				foreach (UltraGridColumn column in columns)
				{
					DataGridViewColumn view = column.DataType == typeof(bool) ? new DataGridViewCheckBoxColumn()
						: column.Style == ColumnStyle.Image || typeof(Image).IsAssignableFrom(column.DataType) ? new DataGridViewImageColumn()
						: (DataGridViewColumn)new DataGridViewTextBoxColumn();
					view.Name = column.Key;
					view.HeaderText = column.Header.Caption;
					view.Visible = !column.Hidden;
					view.ReadOnly = readOnly || column.CellActivation == Activation.NoEdit || column.CellActivation == Activation.Disabled || (column.Property?.IsReadOnly ?? false);
					view.SortMode = settings.HeaderClickAction == HeaderClickAction.Select || view is DataGridViewImageColumn ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
					if (column.Width > 0 && AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.None) view.Width = column.Width;
					view.Tag = column;
					view.DefaultCellStyle.Format = column.Format;
					view.DefaultCellStyle.NullValue = view is DataGridViewImageColumn ? null : (object)(column.NullText ?? string.Empty);
					column.CellAppearance.ApplyTo(view.DefaultCellStyle, Font);
					column.Header.Appearance.ApplyTo(view.HeaderCell.Style, Font);
					column.ViewColumn = view;
					base.Columns.Add(view);
				}
				if (DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn && base.Columns.Count > 0)
				{
					DataGridViewColumn last = base.Columns.Cast<DataGridViewColumn>().LastOrDefault(c => c.Visible);
					if (last != null) last.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				}
				bool children = Rows.Any(r => ChildList(r) != null);
				RowHeadersVisible = children || settings.RowSelectors == DefaultableBoolean.True;
				foreach (UltraGridRow row in Rows)
				{
					int index = base.Rows.Add();
					row.ViewRow = base.Rows[index];
					row.ViewRow.Tag = row;
					ShowRow(row);
					if (!children) continue;
					row.ViewRow.HeaderCell.Value = ChildList(row) == null ? null : row.Expanded ? "-" : "+";
					if (row.Expanded && row.ChildRows != null)
						foreach (UltraGridRow child in row.ChildRows)
						{
							child.ViewRow = base.Rows[base.Rows.Add()];
							child.ViewRow.Tag = child;
							ShowChildRow(child);
						}
				}
				if (children) foreach (DataGridViewColumn column in base.Columns) column.SortMode = DataGridViewColumnSortMode.NotSortable;
				KeyValuePair<string, bool> sort = band.SortedColumns.FirstOrDefault();
				if (sort.Key != null && band.Columns.Exists(sort.Key) && band.Columns[sort.Key].ViewColumn != null)
					base.Sort(band.Columns[sort.Key].ViewColumn, sort.Value ? ListSortDirection.Descending : ListSortDirection.Ascending);
				ClearSelection();
				foreach (UltraGridRow row in selected) row.Selected = true;
				if (active != null && active.ViewRow?.DataGridView == this) ActiveRow = active;
				else if (IsHandleCreated) CurrentCell = null;
			}
			finally { _showing = false; }
		}

		internal void ShowColumnOrder()
		{
			if (_updating > 0) return;
			List<UltraGridColumn> ordered = DisplayLayout.Bands[0].Columns.Where(c => c.ViewColumn?.DataGridView == this).OrderBy(c => c.Header.VisiblePosition).ToList();
			for (int i = 0; i < ordered.Count; i++) ordered[i].ViewColumn.DisplayIndex = i;
		}

		internal IEnumerable<UltraGridRow> ShownRows() { return base.Rows.Cast<DataGridViewRow>().Select(r => r.Tag as UltraGridRow).Where(r => r != null); }

		/// <summary>The list of a row's children: the rows of the first child band or relation, if the data has one.</summary>
		internal IList ChildList(UltraGridRow row)
		{
			if (row.ParentRow != null) return null;
			if (row.ListObject is UltraWinDataSource.UltraDataRow dataRow && dataRow.Band.ChildBands.Count > 0) return dataRow.GetChildRows(0);
			if (row.ListObject is DataRowView view && view.Row.Table.ChildRelations.Count > 0) return view.CreateChildView(view.Row.Table.ChildRelations[0]);
			return null;
		}

		/// <summary>Lets the code fill a row's child collection (InitializeRowsCollection), then reads its rows into band 1.</summary>
		internal void LoadChildren(UltraGridRow parent)
		{
			if (parent.ChildRows != null) return;
			parent.ChildRows = new RowsCollection { ParentRow = parent };
			InitializeRowsCollection?.Invoke(this, new InitializeRowsCollectionEventArgs(parent.ChildRows));
			IList list = ChildList(parent);
			UltraGridBand band = DisplayLayout.Bands[1];
			BindColumns(band, ListBindingHelper.GetListItemProperties(list).Cast<PropertyDescriptor>());
			for (int i = 0; i < list.Count; i++)
			{
				UltraGridRow child = new UltraGridRow(this, band, list[i], i) { ParentRow = parent };
				parent.ChildRows.Items.Add(child);
				InitializeRow?.Invoke(this, new InitializeRowEventArgs(child, false));
			}
		}

		private static void BindColumns(UltraGridBand band, IEnumerable<PropertyDescriptor> properties)
		{
			foreach (PropertyDescriptor property in properties)
			{
				if (!band.Columns.Exists(property.Name))
				{
					UltraGridColumn column = new UltraGridColumn(property.Name);
					column.Header.VisiblePosition = band.Columns.Count;
					band.Columns.Insert(column);
				}
				band.Columns[property.Name].Property = property;
			}
		}

		/// <summary>Shows a child row's visible cells, in order, under the parent's text columns, indented and read-only.</summary>
		private void ShowChildRow(UltraGridRow row)
		{
			List<DataGridViewColumn> views = base.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c is DataGridViewTextBoxColumn).OrderBy(c => c.DisplayIndex).ToList();
			List<UltraGridColumn> columns = row.Band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
			for (int i = 0; i < views.Count && i < columns.Count; i++) row.ViewRow.Cells[views[i].Index].Value = columns[i].TextOf(row.Cells[columns[i]].Value);
			row.ViewRow.ReadOnly = true;
			row.ViewRow.DefaultCellStyle.Padding = new Padding(16, 0, 0, 0);
			row.ViewRow.DefaultCellStyle.BackColor = SystemColors.Info;
			row.Appearance.ApplyTo(row.ViewRow.DefaultCellStyle, Font);
		}

		protected override void OnRowHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnRowHeaderMouseClick(e);
			UltraGridRow row = RowOf(e.RowIndex);
			if (row != null && row.ParentRow == null) row.Expanded = !row.Expanded;
		}

		internal void ShowRow(UltraGridRow row)
		{
			if (row.ViewRow == null || row.ViewRow.DataGridView != this) return;
			foreach (UltraGridColumn column in row.Band.Columns) ShowCell(row.Cells[column]);
			row.Appearance.ApplyTo(row.ViewRow.DefaultCellStyle, Font);
			if (row.Hidden && !row.ViewRow.Selected) row.ViewRow.Visible = false;
		}

		internal void ShowCell(UltraGridCell cell)
		{
			DataGridViewRow row = cell.Row.ViewRow;
			DataGridViewColumn column = cell.Column.ViewColumn;
			if (row == null || column == null || row.DataGridView != this || column.DataGridView != this) return;
			bool old = _showing;
			_showing = true;
			object value = cell.Value;
			// Values are shown as they are, so the view sorts numbers and dates by value; value lists show their texts.
			row.Cells[column.Index].Value = column is DataGridViewCheckBoxColumn ? (value is bool b ? (object)b : false)
				: column is DataGridViewImageColumn ? value as Image
				: cell.Column.ValueList is ValueList ? cell.Text : value is DBNull ? null : value;
			cell.Appearance.ApplyTo(row.Cells[column.Index].Style, Font);
			_showing = old;
		}

		private UltraGridRow RowOf(int index) { return index >= 0 && index < base.Rows.Count ? base.Rows[index].Tag as UltraGridRow : null; }

		/// <summary>Like the grid it stands in for, nothing is selected or active until the user or the code picks a row.</summary>
		protected override void OnHandleCreated(EventArgs e) { KeepSelection(() => base.OnHandleCreated(e)); }
		protected override void OnEnter(EventArgs e) { KeepSelection(() => base.OnEnter(e)); }
		protected override void OnVisibleChanged(EventArgs e) { KeepSelection(() => base.OnVisibleChanged(e)); }
		protected override void OnBindingContextChanged(EventArgs e) { KeepSelection(() => base.OnBindingContextChanged(e)); }

		private void KeepSelection(Action action)
		{
			bool old = _showing;
			_showing = true;
			List<UltraGridRow> selected = Rows.Where(r => r.Selected).ToList();
			UltraGridRow active = CurrentRow?.Tag as UltraGridRow;
			action();
			if ((CurrentRow?.Tag as UltraGridRow) != active && IsHandleCreated) CurrentCell = null;
			ClearSelection();
			foreach (UltraGridRow row in selected) row.Selected = true;
			_showing = old;
		}

		public UltraGridRow ActiveRow
		{
			get => CurrentRow?.Tag as UltraGridRow;
			set
			{
				if (value?.ViewRow == null || value.ViewRow.DataGridView != this) { if (value == null) CurrentCell = null; return; }
				DataGridViewCell first = value.ViewRow.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
				if (first != null) CurrentCell = first;
			}
		}

		public UltraGridCell ActiveCell
		{
			get => CurrentCell == null ? null : RowOf(CurrentCell.RowIndex)?.Cells[(UltraGridColumn)base.Columns[CurrentCell.ColumnIndex].Tag];
			set
			{
				DataGridViewRow row = value?.Row.ViewRow;
				DataGridViewColumn column = value?.Column.ViewColumn;
				if (row?.DataGridView == this && column?.DataGridView == this && column.Visible) CurrentCell = row.Cells[column.Index];
			}
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			base.OnSelectionChanged(e);
			if (!_showing) AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			UltraGridRow row = RowOf(e.RowIndex);
			if (row == null) return;
			DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(row));
			if (e.ColumnIndex >= 0) DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(row.Cells[(UltraGridColumn)base.Columns[e.ColumnIndex].Tag]));
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			base.OnCellBeginEdit(e);
			if (BeforeEnterEditMode != null)
			{
				CancelEventArgs enter = new CancelEventArgs();
				BeforeEnterEditMode(this, enter);
				if (enter.Cancel) { e.Cancel = true; return; }
			}
			UltraGridRow row = RowOf(e.RowIndex);
			if (row == null || BeforeCellActivate == null) return;
			CancelableCellEventArgs args = new CancelableCellEventArgs(row.Cells[(UltraGridColumn)base.Columns[e.ColumnIndex].Tag]);
			BeforeCellActivate(this, args);
			e.Cancel = args.Cancel;
		}

		protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
		{
			base.OnCellValidating(e);
			if (BeforeCellDeactivate == null || !IsCurrentCellInEditMode) return;
			CancelEventArgs args = new CancelEventArgs();
			BeforeCellDeactivate(this, args);
			e.Cancel = args.Cancel;
		}

		/// <summary>A typed-in value that does not parse is refused quietly: the cell keeps its old value.</summary>
		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			e.Cancel = true;
			base.OnDataError(false, e);
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (_showing) return;
			UltraGridRow row = RowOf(e.RowIndex);
			if (row == null || e.ColumnIndex < 0) return;
			UltraGridCell cell = row.Cells[(UltraGridColumn)base.Columns[e.ColumnIndex].Tag];
			object value = base.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			try
			{
				Type type = Nullable.GetUnderlyingType(cell.Column.DataType) ?? cell.Column.DataType;
				_showing = true;
				cell.Value = value == null || (value is string s && s.Length == 0 && type != typeof(string)) ? null : Convert.ChangeType(value, type);
			}
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { }
			finally { _showing = false; }
			CellChange?.Invoke(this, new CellEventArgs(cell));
		}
	}

	/// <summary>A grid listing the columns of another grid's band, each with a box that shows or hides it.</summary>
	public class UltraGridColumnChooser : UltraGrid
	{
		private UltraGrid _sourceGrid;
		private UltraGridBand _currentBand;
		public UltraGrid SourceGrid { get => _sourceGrid; set { _sourceGrid = value; ShowColumns(); } }
		public UltraGridBand CurrentBand { get => _currentBand; set { _currentBand = value; ShowColumns(); } }
		public ColumnChooserStyle Style { get; set; }
		public MultipleBandSupport MultipleBandSupport { get; set; }
		public string SerializedCurrentBandKey { get; set; }
		public string StyleLibraryName { get; set; }
		public string StyleSetName { get; set; }

		private void ShowColumns()
		{
			UltraGridBand band = _currentBand ?? _sourceGrid?.DisplayLayout.Bands[0];
			DataSource = band == null ? null : new BindingList<ColumnEntry>(band.Columns.Select(c => new ColumnEntry(c)).ToList());
		}

		private class ColumnEntry
		{
			private readonly UltraGridColumn _column;
			public ColumnEntry(UltraGridColumn column) { _column = column; }
			public bool Visible { get => !_column.Hidden; set => _column.Hidden = !value; }
			public string Column => _column.ColumnChooserCaption ?? _column.Header.Caption;
		}
	}

	public class ColumnChooserDialog : Form
	{
		public ColumnChooserDialog(float scale = 1f)
		{
			ColumnChooserControl = new UltraGridColumnChooser { Dock = DockStyle.Fill };
			Controls.Add(ColumnChooserControl);
			Size = new System.Drawing.Size((int)(260 * scale), (int)(360 * scale));
		}
		public UltraGridColumnChooser ColumnChooserControl { get; }
	}
}
