// Stand-in for the control suite's Infragistics.Win.UltraWinDataSource namespace: an in-memory, bindable table of rows
// with typed columns and child bands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinDataSource
{
	public class UltraDataColumn
	{
		public UltraDataColumn(string key) { Key = key; }
		public string Key { get; set; }
		public Type DataType { get; set; } = typeof(string);
		public object DefaultValue { get; set; }
		public DefaultableBoolean ReadOnly { get; set; }
		public DefaultableBoolean AllowDBNull { get; set; }
		public object Tag { get; set; }
		public UltraDataBand Band { get; internal set; }
		public int Index => Band == null ? -1 : Band.Columns.IndexOf(this);
	}

	public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
	{
		private readonly List<UltraDataColumn> _columns = new List<UltraDataColumn>();
		private readonly UltraDataBand _band;
		internal UltraDataColumnsCollection(UltraDataBand band) { _band = band; }
		public int Count => _columns.Count;
		public UltraDataColumn this[int index] => _columns[index];
		public UltraDataColumn this[string key] => _columns.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) ?? throw new ArgumentException("Key not found: " + key);
		public bool Exists(string key) { return _columns.Any(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
		public int IndexOf(UltraDataColumn column) { return _columns.IndexOf(column); }
		public int IndexOf(string key) { return _columns.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
		public UltraDataColumn Add(string key) { return Add(key, typeof(string)); }
		public UltraDataColumn Add(string key, Type dataType) { UltraDataColumn column = new UltraDataColumn(key) { DataType = dataType }; Add(column); return column; }
		public void Add(UltraDataColumn column) { column.Band = _band; _columns.Add(column); }
		public void AddRange(object[] columns) { foreach (UltraDataColumn column in columns.OfType<UltraDataColumn>()) Add(column); }
		public IEnumerator<UltraDataColumn> GetEnumerator() { return _columns.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _columns.GetEnumerator(); }
	}

	public class UltraDataBand
	{
		public UltraDataBand(string key) { Key = key; Columns = new UltraDataColumnsCollection(this); ChildBands = new UltraDataBandsCollection(this); }
		public string Key { get; set; }
		public UltraDataColumnsCollection Columns { get; }
		public UltraDataBandsCollection ChildBands { get; }
		public UltraDataBand ParentBand { get; internal set; }
	}

	public class UltraDataBandsCollection : IEnumerable<UltraDataBand>
	{
		private readonly List<UltraDataBand> _bands = new List<UltraDataBand>();
		private readonly UltraDataBand _parent;
		internal UltraDataBandsCollection(UltraDataBand parent) { _parent = parent; }
		public int Count => _bands.Count;
		public UltraDataBand this[int index] => _bands[index];
		public UltraDataBand Add(string key) { UltraDataBand band = new UltraDataBand(key); Add(band); return band; }
		public void Add(UltraDataBand band) { band.ParentBand = _parent; _bands.Add(band); }
		public void AddRange(object[] bands) { foreach (UltraDataBand band in bands.OfType<UltraDataBand>()) Add(band); }
		public IEnumerator<UltraDataBand> GetEnumerator() { return _bands.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _bands.GetEnumerator(); }
	}

	/// <summary>A row of values, one per column of its band, with rows of each child band.</summary>
	public class UltraDataRow
	{
		private readonly Dictionary<UltraDataColumn, object> _values = new Dictionary<UltraDataColumn, object>();
		private readonly Dictionary<UltraDataBand, UltraDataRowsCollection> _children = new Dictionary<UltraDataBand, UltraDataRowsCollection>();
		internal UltraDataRowsCollection Owner;
		internal UltraDataRow(UltraDataRowsCollection owner) { Owner = owner; }
		public UltraDataBand Band => Owner.Band;
		public UltraDataRow ParentRow => Owner.ParentRow;
		public object Tag { get; set; }

		public object GetCellValue(UltraDataColumn column)
		{
			return _values.TryGetValue(column, out object value) ? value : column.DefaultValue;
		}

		public void SetCellValue(UltraDataColumn column, object value)
		{
			// The value is stored as given, with only DBNull turned into null, and is never
			// converted to the column's DataType. The Infragistics data source converts it to that
			// type.
			_values[column] = value is DBNull ? null : value;
			Owner.OnRowChanged(this);
		}

		public object this[UltraDataColumn column] { get => GetCellValue(column); set => SetCellValue(column, value); }
		public object this[string key] { get => GetCellValue(Band.Columns[key]); set => SetCellValue(Band.Columns[key], value); }
		public object this[int index] { get => GetCellValue(Band.Columns[index]); set => SetCellValue(Band.Columns[index], value); }

		public UltraDataRowsCollection GetChildRows(UltraDataBand band)
		{
			if (!_children.TryGetValue(band, out UltraDataRowsCollection rows)) _children[band] = rows = new UltraDataRowsCollection(band, this);
			return rows;
		}
		public UltraDataRowsCollection GetChildRows(int bandIndex) { return GetChildRows(Band.ChildBands[bandIndex]); }
	}

	/// <summary>The rows of one band; a bindable list whose item properties are the band's columns.</summary>
	public class UltraDataRowsCollection : IBindingList, ITypedList, IEnumerable<UltraDataRow>
	{
		private readonly List<UltraDataRow> _rows = new List<UltraDataRow>();
		internal UltraDataRowsCollection(UltraDataBand band, UltraDataRow parentRow) { Band = band; ParentRow = parentRow; }
		public UltraDataBand Band { get; }
		public UltraDataRow ParentRow { get; }
		public int Count => _rows.Count;
		public UltraDataRow this[int index] => _rows[index];
		public event ListChangedEventHandler ListChanged;

		public UltraDataRow Add()
		{
			UltraDataRow row = new UltraDataRow(this);
			_rows.Add(row);
			ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, _rows.Count - 1));
			return row;
		}
		public UltraDataRow Add(object[] values)
		{
			UltraDataRow row = new UltraDataRow(this);
			_rows.Add(row);
			for (int i = 0; i < values.Length && i < Band.Columns.Count; i++) row[Band.Columns[i]] = values[i];
			ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemAdded, _rows.Count - 1));
			return row;
		}
		public void Remove(UltraDataRow row) { int index = _rows.IndexOf(row); if (index >= 0) RemoveAt(index); }
		public void RemoveAt(int index) { _rows.RemoveAt(index); ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index)); }
		public void Clear() { _rows.Clear(); ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1)); }
		internal void OnRowChanged(UltraDataRow row)
		{
			int index = _rows.IndexOf(row);
			if (index >= 0) ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}
		public IEnumerator<UltraDataRow> GetEnumerator() { return _rows.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _rows.GetEnumerator(); }

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			// Only the band's columns become item properties. listAccessors is ignored and child
			// bands are not offered as child lists, so a bound grid sees one flat band, unlike the
			// Infragistics data source, whose child bands show as nested rows.
			return new PropertyDescriptorCollection(Band.Columns.Select(c => (PropertyDescriptor)new ColumnDescriptor(c)).ToArray());
		}
		public string GetListName(PropertyDescriptor[] listAccessors) { return Band.Key; }

		private class ColumnDescriptor : PropertyDescriptor
		{
			private readonly UltraDataColumn _column;
			public ColumnDescriptor(UltraDataColumn column) : base(column.Key, null) { _column = column; }
			public override Type ComponentType => typeof(UltraDataRow);
			public override bool IsReadOnly => _column.ReadOnly == DefaultableBoolean.True;
			public override Type PropertyType => _column.DataType ?? typeof(string);
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { return ((UltraDataRow)component)[_column]; }
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { ((UltraDataRow)component)[_column] = value; }
			public override bool ShouldSerializeValue(object component) { return false; }
		}

		object IList.this[int index] { get => _rows[index]; set => throw new NotSupportedException(); }
		bool IList.IsReadOnly => false;
		bool IList.IsFixedSize => false;
		object ICollection.SyncRoot => this;
		bool ICollection.IsSynchronized => false;
		int IList.Add(object value) { throw new NotSupportedException(); }
		bool IList.Contains(object value) { return _rows.Contains(value as UltraDataRow); }
		int IList.IndexOf(object value) { return _rows.IndexOf(value as UltraDataRow); }
		void IList.Insert(int index, object value) { throw new NotSupportedException(); }
		void IList.Remove(object value) { Remove(value as UltraDataRow); }
		void ICollection.CopyTo(Array array, int index) { ((ICollection)_rows).CopyTo(array, index); }
		/// <summary>
		/// AllowNew and AllowRemove are always true, and UltraDataSource.AllowAdd and AllowDelete
		/// are never read. On the Infragistics data source those two decide whether bound controls
		/// may add or delete rows.
		/// </summary>
		bool IBindingList.AllowNew => true;
		bool IBindingList.AllowEdit => true;
		bool IBindingList.AllowRemove => true;
		bool IBindingList.SupportsChangeNotification => true;
		bool IBindingList.SupportsSearching => false;
		bool IBindingList.SupportsSorting => false;
		bool IBindingList.IsSorted => false;
		PropertyDescriptor IBindingList.SortProperty => null;
		ListSortDirection IBindingList.SortDirection => ListSortDirection.Ascending;
		object IBindingList.AddNew() { return Add(); }
		void IBindingList.AddIndex(PropertyDescriptor property) { }
		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
		int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }
		void IBindingList.RemoveIndex(PropertyDescriptor property) { }
		void IBindingList.RemoveSort() { }
	}

	/// <summary>An in-memory data source for grids: one root band of columns and its rows.</summary>
	public class UltraDataSource : Component, IListSource, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public UltraDataSource() { Band = new UltraDataBand("Band 0"); Rows = new UltraDataRowsCollection(Band, null); }
		public UltraDataSource(IContainer container) : this() { container?.Add(this); }
		public UltraDataBand Band { get; }
		public UltraDataRowsCollection Rows { get; }
		public bool AllowAdd { get; set; } = true;
		public bool AllowDelete { get; set; } = true;
		bool IListSource.ContainsListCollection => false;
		IList IListSource.GetList() { return Rows; }
	}
}
