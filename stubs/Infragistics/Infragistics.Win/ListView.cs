// Stand-in for the control suite's Infragistics.Win.UltraWinListView namespace: a list of items with sub-item columns,
// shown through a ListView in details or list view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinListView
{
	public enum UltraListViewStyle { Details, List }
	public enum AutoFitColumns { Default, ResizeAllColumns, ResizeAllColumnsToFit }
	public enum CheckBoxStyle { Default, CheckBox }
	[Flags] public enum ColumnAutoSizeMode { Default = 0, Header = 2, AllItems = 8, AllItemsAndHeader = 10, AfterItemCollectionChange = 16, ResizeAllVisibleColumns = 32 }
	public enum SelectionType { Default, Single, Extended }
	public enum Sorting { Ascending, Descending }

	public abstract class UltraListViewColumnBase
	{
		private string _text;
		private int _width = 100;
		internal UltraListView Owner;
		public string Key { get; set; }
		public string Text { get => _text ?? Key; set { _text = value; Owner?.Rebuild(); } }
		public int Width { get => _width; set { _width = value; Owner?.Rebuild(); } }
		public Type DataType { get; set; } = typeof(string);
		public string Format { get; set; }
		public int VisiblePositionInDetailsView { get; set; }
		public Sorting Sorting { get; set; }
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Appearance ItemAppearance { get; set; } = new Appearance();
		public Appearance SubItemAppearance { get; set; } = new Appearance();
		internal string TextOf(object value)
		{
			if (value == null) return string.Empty;
			return !string.IsNullOrEmpty(Format) && value is IFormattable f ? f.ToString(Format, null) : value.ToString();
		}
	}

	public class UltraListViewMainColumn : UltraListViewColumnBase { }

	public class UltraListViewSubItemColumn : UltraListViewColumnBase
	{
		public UltraListViewSubItemColumn() { }
		public UltraListViewSubItemColumn(string key) { Key = key; }
		public bool Visible { get; set; } = true;
		public DefaultableBoolean VisibleInDetailsView { get; set; }
	}

	public class UltraListViewSubItemColumnsCollection : IEnumerable<UltraListViewSubItemColumn>
	{
		private readonly List<UltraListViewSubItemColumn> _columns = new List<UltraListViewSubItemColumn>();
		private readonly UltraListView _owner;
		internal UltraListViewSubItemColumnsCollection(UltraListView owner) { _owner = owner; }
		public int Count => _columns.Count;
		public UltraListViewSubItemColumn this[int index] => _columns[index];
		public UltraListViewSubItemColumn this[string key] => _columns.FirstOrDefault(c => c.Key == key);
		public int IndexOf(UltraListViewSubItemColumn column) { return _columns.IndexOf(column); }
		public void Add(UltraListViewSubItemColumn column) { column.Owner = _owner; _columns.Add(column); _owner.Rebuild(); }
		public void AddRange(UltraListViewSubItemColumn[] columns) { foreach (UltraListViewSubItemColumn column in columns) { column.Owner = _owner; _columns.Add(column); } _owner.Rebuild(); }
		public void Clear() { _columns.Clear(); _owner.Rebuild(); }
		public IEnumerator<UltraListViewSubItemColumn> GetEnumerator() { return _columns.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _columns.GetEnumerator(); }
	}

	public class UltraListViewSubItem : SubObjectBase
	{
		private object _value;
		internal UltraListViewItem Item;
		public UltraListViewSubItem() { }
		public UltraListViewSubItem(object value) { _value = value; }
		public object Value { get => _value; set { _value = value; Item?.Show(); } }
		public string Text => Convert.ToString(_value);
		public Appearance Appearance { get; set; } = new Appearance();
	}

	/// <summary>The sub-items of an item, by position or by column key.</summary>
	public class UltraListViewSubItemsCollection : IEnumerable<UltraListViewSubItem>
	{
		private readonly List<UltraListViewSubItem> _items = new List<UltraListViewSubItem>();
		private readonly UltraListViewItem _item;
		internal UltraListViewSubItemsCollection(UltraListViewItem item) { _item = item; }
		public int Count => _items.Count;
		public UltraListViewSubItem this[int index]
		{
			get
			{
				while (index >= _items.Count) _items.Add(new UltraListViewSubItem { Item = _item });
				return _items[index];
			}
		}
		public UltraListViewSubItem this[UltraListViewSubItemColumn column] => this[_item.Owner.SubItemColumns.IndexOf(column)];
		internal void Set(IEnumerable<UltraListViewSubItem> items) { _items.Clear(); foreach (UltraListViewSubItem s in items) { s.Item = _item; _items.Add(s); } }
		public IEnumerator<UltraListViewSubItem> GetEnumerator() { return _items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
	}

	/// <summary>An item: a value in the main column and sub-item values in the other columns.</summary>
	public class UltraListViewItem : SubObjectBase
	{
		private object _value;
		private CheckState _checkState;
		internal UltraListView Owner;
		internal readonly ListViewItem ViewItem = new ListViewItem();

		public UltraListViewItem()
		{
			SubItems = new UltraListViewSubItemsCollection(this);
			ViewItem.Tag = this;
			Appearance.Changed += (s, e) => Show();
		}
		public UltraListViewItem(object value) : this() { _value = value; }
		public UltraListViewItem(object value, object[] subItemValues, object tag) : this(value, subItemValues) { Tag = tag; }
		public UltraListViewItem(object value, object[] subItemValues) : this(value)
		{
			if (subItemValues is UltraListViewSubItem[] subItems) SubItems.Set(subItems.Select(s => s ?? new UltraListViewSubItem()));
			else if (subItemValues != null) SubItems.Set(subItemValues.Select(v => new UltraListViewSubItem(v)));
		}

		public string Key { get; set; }
		public object Value { get => _value; set { _value = value; Show(); } }
		public string Text => Owner?.MainColumn.TextOf(_value) ?? Convert.ToString(_value);
		public UltraListViewSubItemsCollection SubItems { get; }
		public Appearance Appearance { get; set; } = new Appearance();
		public int Index => Owner?.Items.IndexOf(this) ?? -1;
		public CheckState CheckState { get => _checkState; set { _checkState = value; ViewItem.Checked = value == CheckState.Checked; } }
		private UltraListViewGroup _group;
		public UltraListViewGroup Group { get => _group; set { _group = value; ViewItem.Group = value?.ViewGroup; } }
		public void BringIntoView() { if (ViewItem.ListView != null) ViewItem.EnsureVisible(); }

		internal void Show()
		{
			ViewItem.Text = Text;
			List<string> texts = new List<string>();
			if (Owner != null)
				for (int i = 0; i < Owner.SubItemColumns.Count; i++)
					if (Owner.SubItemColumns[i].Visible) texts.Add(Owner.SubItemColumns[i].TextOf(i < SubItems.Count ? SubItems[i].Value : null));
			while (ViewItem.SubItems.Count > 1) ViewItem.SubItems.RemoveAt(1);
			foreach (string text in texts) ViewItem.SubItems.Add(text);
			if (!Appearance.BackColor.IsEmpty) ViewItem.BackColor = Appearance.BackColor;
			if (!Appearance.ForeColor.IsEmpty) ViewItem.ForeColor = Appearance.ForeColor;
			Image image = Appearance.Image as Image ?? Owner?.ItemSettings.DefaultImage as Image;
			if (image != null && Owner != null) ViewItem.ImageKey = Owner.ImageKeyOf(image);
		}
	}

	public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
	{
		private readonly List<UltraListViewItem> _items = new List<UltraListViewItem>();
		private readonly UltraListView _owner;
		internal UltraListViewItemsCollection(UltraListView owner) { _owner = owner; }
		public int Count => _items.Count;
		public UltraListViewItem this[int index] => _items[index];
		public int IndexOf(UltraListViewItem item) { return _items.IndexOf(item); }
		public UltraListViewItem Add(string key) { return Add(key, null); }
		public UltraListViewItem Add(string key, object value) { UltraListViewItem item = new UltraListViewItem(value) { Key = key }; Add(item); return item; }
		public UltraListViewItem Add(UltraListViewItem item)
		{
			item.Owner = _owner;
			_items.Add(item);
			item.Show();
			_owner.ShowItem(item);
			return item;
		}
		public void Remove(UltraListViewItem item) { if (_items.Remove(item)) _owner.RemoveItem(item); }
		public void Clear() { _items.Clear(); _owner.ClearItems(); }
		public IEnumerator<UltraListViewItem> GetEnumerator() { return _items.ToList().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>
	{
		private readonly UltraListView _owner;
		internal UltraListViewSelectedItemsCollection(UltraListView owner) { _owner = owner; }
		private List<UltraListViewItem> List => _owner.Items.Where(i => i.ViewItem.Selected).ToList();
		public int Count => List.Count;
		public UltraListViewItem this[int index] => List[index];
		public object[] All => List.Cast<object>().ToArray();
		public void Add(UltraListViewItem item) { _owner.Select(() => item.ViewItem.Selected = true); }
		public void Clear() { _owner.Select(() => { foreach (UltraListViewItem item in _owner.Items) item.ViewItem.Selected = false; }); }
		public IEnumerator<UltraListViewItem> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class UltraListViewCheckedItemsCollection : IEnumerable<UltraListViewItem>
	{
		private readonly UltraListView _owner;
		internal UltraListViewCheckedItemsCollection(UltraListView owner) { _owner = owner; }
		private List<UltraListViewItem> List => _owner.Items.Where(i => i.CheckState == CheckState.Checked).ToList();
		public IEnumerator<UltraListViewItem> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>A titled group of items.</summary>
	public class UltraListViewGroup
	{
		internal UltraListView Owner;
		internal readonly ListViewGroup ViewGroup;
		internal UltraListViewGroup(string key) { Key = key; ViewGroup = new ListViewGroup(key, key); }
		public string Key { get; }
		public int Index => Owner?.Groups.IndexOf(this) ?? -1;
	}

	public class UltraListViewGroupsCollection : IEnumerable<UltraListViewGroup>
	{
		private readonly List<UltraListViewGroup> _groups = new List<UltraListViewGroup>();
		private readonly UltraListView _owner;
		internal UltraListViewGroupsCollection(UltraListView owner) { _owner = owner; }
		public int Count => _groups.Count;
		public int IndexOf(UltraListViewGroup group) { return _groups.IndexOf(group); }
		public UltraListViewGroup Add(string key)
		{
			UltraListViewGroup group = new UltraListViewGroup(key) { Owner = _owner };
			_groups.Add(group);
			_owner.ShowGroup(group);
			return group;
		}
		public void Clear() { _groups.Clear(); _owner.ClearGroups(); }
		public IEnumerator<UltraListViewGroup> GetEnumerator() { return _groups.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _groups.GetEnumerator(); }
	}


	public class UltraListViewItemSettings
	{
		/// <summary>
		/// The stub only stores this value and never sets the ListView's MultiSelect from it. In
		/// Infragistics, Single limits the selection to one item.
		/// </summary>
		public SelectionType SelectionType { get; set; }
		public object DefaultImage { get; set; }
		/// <summary>
		/// The stub only stores this setting: the constructor sets the ListView's HideSelection to
		/// false and nothing reads this one. In Infragistics, this setting decides whether the
		/// selection stays shown when the control loses focus.
		/// </summary>
		public bool HideSelection { get; set; } = true;
		public Appearance Appearance { get; set; } = new Appearance();
		public DefaultableBoolean AllowEdit { get; set; }
	}

	public class ItemSelectionChangedEventArgs : EventArgs
	{
		public ItemSelectionChangedEventArgs(UltraListViewSelectedItemsCollection selectedItems) { SelectedItems = selectedItems; }
		public UltraListViewSelectedItemsCollection SelectedItems { get; }
	}
	public class ItemDoubleClickEventArgs : EventArgs
	{
		public ItemDoubleClickEventArgs(UltraListViewItem item) { Item = item; }
		public UltraListViewItem Item { get; }
	}
	public delegate void ItemSelectionChangedEventHandler(object sender, ItemSelectionChangedEventArgs e);
	public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);

	/// <summary>Shows its items in a ListView: the main column and the visible sub-item columns.</summary>
	public class UltraListView : ListView, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private UltraListViewStyle _view;
		private int _updating;
		private bool _selecting;

		public UltraListView()
		{
			MainColumn = new UltraListViewMainColumn { Owner = this };
			Items = new UltraListViewItemsCollection(this);
			SubItemColumns = new UltraListViewSubItemColumnsCollection(this);
			SelectedItems = new UltraListViewSelectedItemsCollection(this);
			CheckedItems = new UltraListViewCheckedItemsCollection(this);
			ViewSettingsDetails = new ViewSettings.UltraListViewDetailsViewSettings(this);
			Groups = new UltraListViewGroupsCollection(this);
			base.View = System.Windows.Forms.View.Details;
			HideSelection = false;
		}

		public UltraListViewMainColumn MainColumn { get; }
		public new UltraListViewItemsCollection Items { get; }
		public UltraListViewSubItemColumnsCollection SubItemColumns { get; }
		public new UltraListViewSelectedItemsCollection SelectedItems { get; }
		public new UltraListViewCheckedItemsCollection CheckedItems { get; }
		public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();
		public ViewSettings.UltraListViewDetailsViewSettings ViewSettingsDetails { get; }
		public ViewSettings.UltraListViewListViewSettings ViewSettingsList { get; } = new ViewSettings.UltraListViewListViewSettings();
		/// <summary>
		/// This stub only stores the filter and never calls it, unlike Infragistics, where the
		/// control hands the UI elements it creates to the filter's BeforeCreateChildElements and
		/// AfterCreateChildElements.
		/// </summary>
		public IUIElementCreationFilter CreationFilter { get; set; }
		public new UltraListViewGroupsCollection Groups { get; }
		public Margins GroupHeaderMargins { get; } = new Margins();
		internal string ImageKeyOf(Image image)
		{
			ImageList list = SmallImageList;
			string key = ImageKeys.KeyOf(ref list, image);
			if (SmallImageList != list) SmallImageList = list;
			return key;
		}

		internal void ShowGroup(UltraListViewGroup group) { base.Groups.Add(group.ViewGroup); }
		internal void ClearGroups() { base.Groups.Clear(); }

		public new UltraListViewStyle View
		{
			get => _view;
			set { _view = value; base.View = value == UltraListViewStyle.List ? System.Windows.Forms.View.List : System.Windows.Forms.View.Details; }
		}

		public new event ItemSelectionChangedEventHandler ItemSelectionChanged;
		public event ItemDoubleClickEventHandler ItemDoubleClick;

		public new void BeginUpdate() { _updating++; base.BeginUpdate(); }
		public new void EndUpdate() { if (_updating > 0) _updating--; base.EndUpdate(); }

		public UltraListViewItem ItemFromPoint(Point point) { return GetItemAt(point.X, point.Y)?.Tag as UltraListViewItem; }
		public UltraListViewItem ItemFromPoint(int x, int y) { return GetItemAt(x, y)?.Tag as UltraListViewItem; }

		/// <summary>Builds the header columns again and refreshes every item's texts.</summary>
		internal void Rebuild()
		{
			base.Columns.Clear();
			base.Columns.Add(MainColumn.Text ?? string.Empty, MainColumn.Width);
			foreach (UltraListViewSubItemColumn column in SubItemColumns)
				if (column.Visible) base.Columns.Add(column.Text ?? string.Empty, column.Width);
			foreach (UltraListViewItem item in Items) item.Show();
		}

		internal void ShowItem(UltraListViewItem item)
		{
			if (base.Columns.Count == 0) Rebuild();
			base.Items.Add(item.ViewItem);
		}
		internal void RemoveItem(UltraListViewItem item) { base.Items.Remove(item.ViewItem); }
		internal void ClearItems() { base.Items.Clear(); }

		/// <summary>Changes the selection and raises ItemSelectionChanged once for the change.</summary>
		internal void Select(Action change)
		{
			_selecting = true;
			try { change(); }
			finally { _selecting = false; }
			OnSelectionChanged();
		}

		private void OnSelectionChanged()
		{
			if (_selecting) return;
			ItemSelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(SelectedItems));
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			OnSelectionChanged();
		}

		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			base.OnItemCheck(ice);
			// the item's CheckState sets the view item's Checked, which raises this again: set it once
			if (ice.Index >= 0 && base.Items[ice.Index].Tag is UltraListViewItem item && item.CheckState != ice.NewValue) item.CheckState = ice.NewValue;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			Point point = PointToClient(MousePosition);
			UltraListViewItem item = ItemFromPoint(point) ?? (base.SelectedItems.Count > 0 ? base.SelectedItems[0].Tag as UltraListViewItem : null);
			if (item != null) ItemDoubleClick?.Invoke(this, new ItemDoubleClickEventArgs(item));
		}
	}
}

namespace Infragistics.Win.UltraWinListView.ViewSettings
{
	public class UltraListViewDetailsViewSettings
	{
		private readonly UltraListView _owner;
		private CheckBoxStyle _checkBoxStyle;
		internal UltraListViewDetailsViewSettings(UltraListView owner) { _owner = owner; }
		public bool FullRowSelect { get => _owner.FullRowSelect; set => _owner.FullRowSelect = value; }
		/// <summary>
		/// The stub only stores AutoFitColumns and ColumnAutoSizeMode, so columns keep the width
		/// they were given. The Infragistics control resizes its columns according to these
		/// settings.
		/// </summary>
		public AutoFitColumns AutoFitColumns { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		/// <summary>
		/// The stub only stores this setting and never sorts on a header click, unlike
		/// Infragistics, where it lets a header click sort the items by that column.
		/// </summary>
		public bool AllowColumnSorting { get; set; }
		public bool AllowColumnMoving { get => _owner.AllowColumnReorder; set => _owner.AllowColumnReorder = value; }
		public bool AllowColumnSizing { get; set; } = true;
		public Size ImageSize { get; set; }
		public CheckBoxStyle CheckBoxStyle { get => _checkBoxStyle; set { _checkBoxStyle = value; _owner.CheckBoxes = value == CheckBoxStyle.CheckBox; } }
	}

	public class UltraListViewListViewSettings
	{
		public bool MultiColumn { get; set; }
	}
}
