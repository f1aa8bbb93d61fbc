// Stand-in for the control suite's Infragistics.Win.UltraWinEditors namespace: text, combo, check, date, numeric and colour editors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public enum NumericType { Integer, Decimal }
	public enum DropDownListAlignment { Default, Left }

	internal static class Mask
	{
		/// <summary>The decimal places a numeric input mask such as "nnn,nnn.nn" allows.</summary>
		public static int DecimalPlaces(string mask)
		{
			int dot = mask?.IndexOf('.') ?? -1;
			return dot < 0 ? 0 : mask.Length - dot - 1;
		}
	}

	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public ScrollBars Scrollbars { get => ScrollBars; set => ScrollBars = value; }
		public bool AlwaysInEditMode { get; set; }
		public object SpellChecker { get; set; }
	}

	/// <summary>A drop-down list of value list items, filled by hand or from a data source.</summary>
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		private object _dataSource;
		private string _dataMember, _displayMember, _valueMember;
		private DropDownStyle _dropDownStyle;
		private bool _filling;

		public UltraComboEditor()
		{
			Items.Changed += (s, e) => Fill();
		}

		public new ValueListItemsCollection Items => ValueList.ValueListItems;
		/// <summary>The value list that holds the items (FindByDataValue looks them up).</summary>
		public ValueList ValueList { get; } = new ValueList();
		public Appearance Appearance { get; set; } = new Appearance();
		private ValueListSortStyle _sortStyle;
		public ValueListSortStyle SortStyle { get => _sortStyle; set { _sortStyle = value; Fill(); } }
		/// <summary>
		/// LimitToList, HasMRUList, AutoSuggestFilterMode and ReadOnly are only stored in this
		/// stub. Any text can be typed and the list stays editable, unlike the library, where
		/// ReadOnly blocks changes and LimitToList refuses text that matches no item.
		/// </summary>
		public bool LimitToList { get; set; }
		public int DropDownListWidth { get => DropDownWidth; set { if (value > 0) DropDownWidth = value; } }
		public AutoCompleteMode AutoCompleteMode { get; set; }
		public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
		public bool HasMRUList { get; set; }
		public bool ReadOnly { get; set; }
		public DropDownListAlignment DropDownListAlignment { get; set; }
		public bool HideSelection { get; set; } = true;
		public void BeginInit() { }
		public void EndInit() { }
		public event EventHandler SelectionChanged;
		public event EventHandler ValueChanged;

		public new DropDownStyle DropDownStyle
		{
			get => _dropDownStyle;
			set { _dropDownStyle = value; base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
		}

		public new object DataSource { get => _dataSource; set { _dataSource = value; Bind(); } }
		public string DataMember { get => _dataMember; set { _dataMember = value; Bind(); } }
		public new string DisplayMember { get => _displayMember; set { _displayMember = value; Bind(); } }
		public new string ValueMember { get => _valueMember; set { _valueMember = value; Bind(); } }

		public void DataBind() { Bind(); }

		private void Bind()
		{
			if (_dataSource == null) return;
			Items.SetAll(ValueListItemsCollection.FromList(_dataSource, _dataMember, _displayMember, _valueMember).ToList());
		}

		private void Fill()
		{
			Items.SortBy(SortStyle);
			_filling = true;
			object selected = base.SelectedItem;   // an item added or sorted keeps the choice, as the control does
			base.BeginUpdate();
			base.Items.Clear();
			foreach (ValueListItem item in Items) base.Items.Add(item);
			if (selected != null && base.Items.Contains(selected)) base.SelectedItem = selected;
			base.EndUpdate();
			_filling = false;
		}

		public new ValueListItem SelectedItem
		{
			get => base.SelectedItem as ValueListItem;
			set => base.SelectedItem = value;
		}

		/// <summary>An index past the end of the list (the callers set 0 on a list that may be empty) selects nothing.</summary>
		public new int SelectedIndex { get => base.SelectedIndex; set => base.SelectedIndex = value < base.Items.Count ? value : -1; }

		/// <summary>The data value of the chosen item, or the typed text when nothing in the list matches.</summary>
		public object Value
		{
			get
			{
				if (SelectedItem != null) return SelectedItem.DataValue;
				return string.IsNullOrEmpty(Text) ? null : Text;
			}
			set
			{
				ValueListItem item = Items.FirstOrDefault(i => Equals(i.DataValue, value));
				if (item != null) SelectedItem = item;
				else { SelectedIndex = -1; if (DropDownStyle != DropDownStyle.DropDownList) Text = Convert.ToString(value); }
			}
		}


		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (_filling) return;
			base.OnSelectedIndexChanged(e);
			SelectionChanged?.Invoke(this, e);
			ValueChanged?.Invoke(this, e);
		}
	}

	public class UltraToggleEditorBase : CheckBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private Appearance _appearance;
		public Appearance Appearance { get => _appearance ?? (_appearance = new Appearance().Bind(this, null)); set => _appearance = (value ?? new Appearance()).Bind(this, _appearance); }
		public Appearance CheckedAppearance { get; set; } = new Appearance();
		public Color BackColorInternal { get => BackColor; set => BackColor = value; }
		public bool UseMnemonics { get => UseMnemonic; set => UseMnemonic = value; }
	}

	public class UltraCheckEditor : UltraToggleEditorBase
	{
	}

	/// <summary>A toggle that clears the other radio buttons of its parent when checked.</summary>
	public class UltraRadioButton : UltraToggleEditorBase
	{
		protected override void OnCheckedChanged(EventArgs e)
		{
			if (Checked && Parent != null)
				foreach (Control c in Parent.Controls)
					if (c is UltraRadioButton other && other != this) other.Checked = false;
			base.OnCheckedChanged(e);
		}
	}

	/// <summary>A date picker whose Value may be null (shown unchecked).</summary>
	public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private bool _isNull;
		private string _format;
		public new object Value
		{
			get => _isNull ? null : (object)base.Value;
			set
			{
				if (value == null || value is DBNull) { SetNull(true); base.OnValueChanged(EventArgs.Empty); return; }
				SetNull(false);
				base.Value = Convert.ToDateTime(value);
			}
		}
		public DateTime DateTime { get => base.Value; set { SetNull(false); base.Value = value; } }
		public string MaskInput { get; set; }
		public string NullText { get; set; }
		public string FormatString { get => _format; set { _format = value; SetNull(_isNull); } }
		public bool ReadOnly { get => !Enabled; set => Enabled = !value; }

		/// <summary>A null value shows the null text (or nothing) instead of a date.</summary>
		private void SetNull(bool isNull)
		{
			_isNull = isNull;
			if (isNull) { Format = DateTimePickerFormat.Custom; CustomFormat = string.IsNullOrEmpty(NullText) ? " " : "'" + NullText.Replace("'", "''") + "'"; }
			else if (!string.IsNullOrEmpty(_format)) { Format = DateTimePickerFormat.Custom; CustomFormat = _format; }
			else Format = DateTimePickerFormat.Short;
		}

		protected override void OnValueChanged(EventArgs e) { if (_isNull) SetNull(false); base.OnValueChanged(e); }
		protected override void OnCloseUp(EventArgs eventargs) { if (_isNull) { SetNull(false); base.OnValueChanged(eventargs); } base.OnCloseUp(eventargs); }
	}

	public class UltraNumericEditor : NumericUpDown
	{
		public UltraNumericEditor() { Maximum = decimal.MaxValue; Minimum = decimal.MinValue; }
		/// <summary>
		/// Setting Integer here leaves any decimal places already set, so the getter can still
		/// answer Decimal. In the library, the Integer type accepts whole numbers only.
		/// </summary>
		public NumericType NumericType { get => DecimalPlaces > 0 ? NumericType.Decimal : NumericType.Integer; set { if (value != NumericType.Integer && DecimalPlaces == 0) DecimalPlaces = 2; } }
		public new object Value { get => base.Value; set => base.Value = value == null || value is DBNull ? 0 : Convert.ToDecimal(value); }
		public object MaxValue { get => Maximum; set => Maximum = Convert.ToDecimal(value); }
		public string MaskInput { get => _mask; set { _mask = value; DecimalPlaces = Mask.DecimalPlaces(value); } }
		private string _mask;
	}

	public class UltraCurrencyEditor : NumericUpDown
	{
		public UltraCurrencyEditor() { Maximum = decimal.MaxValue; Minimum = decimal.MinValue; DecimalPlaces = 2; }
		public new decimal Value { get => base.Value; set => base.Value = value; }
		public decimal MaxValue { get => Maximum; set => Maximum = value; }
		public decimal MinValue { get => Minimum; set => Minimum = value; }
		public string MaskInput { get => _mask; set { _mask = value; DecimalPlaces = Mask.DecimalPlaces(value); } }
		private string _mask;
		/// <summary>
		/// FormatString and PromptChar are ignored in this stub, which shows a plain number with
		/// two decimal places and no currency symbol. The library's currency editor shows the
		/// symbol.
		/// </summary>
		public string FormatString { get; set; }
		public char PromptChar { get; set; }
		public bool AlwaysInEditMode { get; set; }
	}

	/// <summary>Shows the chosen colour; a click opens the colour dialog.</summary>
	public class UltraColorPicker : Label, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private Color _color;
		public event EventHandler ColorChanged;
		/// <summary>
		/// This is a bordered label, not the library's drop-down editor. The colour shows as the
		/// back colour with its HTML text, and a click opens the standard colour dialog instead of
		/// the library's palette drop-down.
		/// </summary>
		public UltraColorPicker() { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
		public Color Color
		{
			get => _color;
			set { _color = value; BackColor = value.IsEmpty ? SystemColors.Window : value; Text = value.IsEmpty ? string.Empty : ColorTranslator.ToHtml(value); ColorChanged?.Invoke(this, EventArgs.Empty); }
		}
		public bool ReadOnly { get; set; }
		public string ColorHtml { get => _color.IsEmpty ? null : ColorTranslator.ToHtml(_color); set => Color = string.IsNullOrEmpty(value) ? Color.Empty : ColorTranslator.FromHtml(value); }
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (ReadOnly) return;
			using (ColorDialog dialog = new ColorDialog { Color = _color })
				if (dialog.ShowDialog(this) == DialogResult.OK) Color = dialog.Color;
		}
	}

	public class UltraPictureBox : PictureBox
	{
		public new object Image { get => base.Image; set => base.Image = Appearance.ImageOf(value); }
		public Appearance Appearance { get; set; } = new Appearance();
		public Color BorderShadowColor { get; set; }
		public int BorderShadowDepth { get; set; }
		public Color ImageTransparentColor { get; set; }
		public bool UseAppStyling { get; set; }
		public new UIElementBorderStyle BorderStyle { get; set; }
		public ScaleImage ScaleImage { get => SizeMode == PictureBoxSizeMode.Zoom ? ScaleImage.OnlyWhenNeeded : ScaleImage.Never; set { if (value != ScaleImage.Never) SizeMode = PictureBoxSizeMode.Zoom; } }
		public Color BackColorInternal { get => BackColor; set => BackColor = value; }
	}

	/// <summary>A set of radio buttons built from its items; Value is the checked item's data value.</summary>
	public class UltraOptionSet : Panel, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		private int _checkedIndex = -1;
		private bool _building;
		public UltraOptionSet()
		{
			Items.Changed += (s, e) => Build();
		}
		public ValueListItemsCollection Items { get; } = new ValueListItemsCollection();
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance ItemAppearance { get; set; } = new Appearance();
		public new UIElementBorderStyle BorderStyle { get; set; }
		public Color BackColorInternal { get => BackColor; set => BackColor = value; }
		/// <summary>
		/// Only ItemSpacingVertical affects Build here, and the items always stack in one column.
		/// ItemSpacingHorizontal, TextIndentation, the appearances and UseFlatMode are stored but
		/// never applied, whereas the library lays out and draws its items by them.
		/// </summary>
		public int ItemSpacingHorizontal { get; set; }
		public int ItemSpacingVertical { get; set; }
		public int TextIndentation { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public event EventHandler ValueChanged;

		public int CheckedIndex
		{
			get => _checkedIndex;
			set
			{
				if (value == _checkedIndex) return;
				_checkedIndex = value;
				_building = true;
				for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
				_building = false;
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		public ValueListItem CheckedItem { get => _checkedIndex >= 0 && _checkedIndex < Items.Count ? Items[_checkedIndex] : null; set => CheckedIndex = Items.IndexOf(value); }
		public object Value
		{
			get => CheckedItem?.DataValue;
			set { int index = -1; for (int i = 0; i < Items.Count; i++) if (Equals(Items[i].DataValue, value)) index = i; CheckedIndex = index; }
		}

		private void Build()
		{
			_building = true;
			Controls.Clear();
			int y = 0;
			for (int i = 0; i < Items.Count; i++)
			{
				int index = i;
				RadioButton button = new RadioButton { Text = Items[i].DisplayText, AutoSize = true, Location = new Point(0, y), Checked = i == _checkedIndex };
				button.CheckedChanged += (s, e) => { if (!_building && button.Checked) CheckedIndex = index; };
				Controls.Add(button);
				y += button.PreferredSize.Height + ItemSpacingVertical;
			}
			_building = false;
		}
	}

	/// <summary>Picks a time zone from those the machine knows; Text selects the zone of that display name.</summary>
	public class UltraTimeZoneEditor : ComboBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public UltraTimeZoneEditor()
		{
			foreach (System.TimeZoneInfo zone in System.TimeZoneInfo.GetSystemTimeZones()) base.Items.Add(new TimeZoneInfo(zone));
		}
		public object Value { get => SelectedItem as TimeZoneInfo; set => SelectedItem = value; }
		public event EventHandler SelectionChanged;
		protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); SelectionChanged?.Invoke(this, e); }
	}
}
