// Stand-in for the control suite's Infragistics.Win namespace: appearances, value lists and the shared enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum DropDownStyle { Default, DropDown, DropDownList }
	public enum UIElementBorderStyle { Default, None, Solid, Dotted, Raised, RaisedSoft, Rounded1, Rounded4 }
	public enum GradientStyle { Default, Vertical, Horizontal, ForwardDiagonal, Elliptical, VerticalBump, HorizontalBottomTop }
	public enum GradientAlignment { Default, Element }
	public enum HAlign { Default, Left, Center, Right }
	public enum VAlign { Default, Top, Middle, Bottom }
	public enum TextTrimming { Default, Word, EllipsisCharacter }
	public enum ToolTipImage { Default }
	public enum HeaderStyle { Default, WindowsXPCommand, WindowsXPCommandButton, XPThemed }
	public enum UIElementButtonStyle { Default, Button3D, Flat, FlatBorderless, Borderless, Popup, PopupSoftBorderless, HeaderButtonUIElement, Office2007RibbonButton, VistaButton }
	public enum Alpha { Default, Transparent, UseAlphaLevel }
	public enum AutoCompleteMode { Default, None, Append, Suggest, SuggestAppend }
	public enum AutoSuggestFilterMode { Default, Contains }
	public enum EmbeddableElementDisplayStyle { Default, Office2013 }
	public enum ScaleImage { Default, Never, OnlyWhenNeeded }
	public enum ValueListSortStyle { None, Ascending, Descending }

	/// <summary>Puts images into a control's 16x16 image list once per distinct picture and names them.</summary>
	internal static class ImageKeys
	{
		public static string KeyOf(ref ImageList list, Image image)
		{
			if (list == null) list = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
			using (Bitmap small = new Bitmap(image, 16, 16))
			{
				// Resources hand out a new bitmap on each read, so pictures are told apart by their pixels.
				int hash = 17;
				for (int y = 0; y < 16; y++)
					for (int x = 0; x < 16; x++) hash = hash * 31 + small.GetPixel(x, y).ToArgb();
				string key = hash.ToString("x8");
				if (!list.Images.ContainsKey(key)) list.Images.Add(key, (Image)small.Clone());
				return key;
			}
		}
	}

	public class Margins { public int Left { get; set; } public int Top { get; set; } public int Right { get; set; } public int Bottom { get; set; } }

	/// <summary>Font settings kept by an appearance.</summary>
	public class FontData
	{
		public DefaultableBoolean Bold { get; set; }
		public DefaultableBoolean Italic { get; set; }
		public DefaultableBoolean Underline { get; set; }
		public DefaultableBoolean Strikeout { get; set; }
		public string BoldAsString { get => Bold.ToString(); set => Bold = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); }
		public string ItalicAsString { get => Italic.ToString(); set => Italic = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); }
		public string UnderlineAsString { get => Underline.ToString(); set => Underline = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); }
		public string StrikeoutAsString { get => Strikeout.ToString(); set => Strikeout = (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value); }
		public float SizeInPoints { get; set; }
		public string Name { get; set; }

		internal Font Apply(Font font)
		{
			if (font == null) return null;
			FontStyle style = font.Style;
			// Only True changes the style. False leaves a bold, italic, underlined or struck-out
			// base font as it is, whereas an Infragistics appearance takes False to turn that
			// style off.
			if (Bold == DefaultableBoolean.True) style |= FontStyle.Bold;
			if (Italic == DefaultableBoolean.True) style |= FontStyle.Italic;
			if (Underline == DefaultableBoolean.True) style |= FontStyle.Underline;
			if (Strikeout == DefaultableBoolean.True) style |= FontStyle.Strikeout;
			float size = SizeInPoints > 0 ? SizeInPoints : font.SizeInPoints;
			if (style == font.Style && size == font.SizeInPoints && string.IsNullOrEmpty(Name)) return font;
			return new Font(string.IsNullOrEmpty(Name) ? font.FontFamily.Name : Name, size, style);
		}
	}

	/// <summary>Colours, font and image of an element; controls apply what they can show.</summary>
	public class Appearance
	{
		public Appearance() { }
		public Appearance(string key) { Key = key; }
		public string Key { get; set; }
		private Color _backColor, _foreColor;
		private object _image;
		private HAlign _textHAlign;
		private VAlign _textVAlign;
		/// <summary>Raised when a shown setting changes after the appearance was given to a control.</summary>
		internal event EventHandler Changed;
		private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		public Color BackColor { get => _backColor; set { _backColor = value; OnChanged(); } }
		/// <summary>
		/// BackColor2 and the border, alpha and gradient settings below raise no change here and
		/// reach no control. Infragistics controls paint gradients, borders and transparency from
		/// them.
		/// </summary>
		public Color BackColor2 { get; set; }
		public Color ForeColor { get => _foreColor; set { _foreColor = value; OnChanged(); } }
		public Color BorderColor { get; set; }
		public Color BorderColor2 { get; set; }
		public short AlphaLevel { get; set; }
		public Alpha BorderAlpha { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public object Image { get => _image; set { _image = value; OnChanged(); } }
		public HAlign ImageHAlign { get; set; }
		public VAlign ImageVAlign { get; set; }
		public HAlign TextHAlign { get => _textHAlign; set { _textHAlign = value; OnChanged(); } }
		public VAlign TextVAlign { get => _textVAlign; set { _textVAlign = value; OnChanged(); } }
		public string TextHAlignAsString { get => TextHAlign.ToString(); set => TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value); }
		public string TextVAlignAsString { get => TextVAlign.ToString(); set => TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value); }
		public TextTrimming TextTrimming { get; set; }
		/// <summary>
		/// FontData has no change event here, so font changes made after Bind are not pushed to the
		/// control until something else raises Changed. An Infragistics appearance reports them at
		/// once.
		/// </summary>
		public FontData FontData { get; } = new FontData();

		/// <summary>Puts the colours and font that are set onto a WinForms control.</summary>
		internal void ApplyTo(Control control)
		{
			if (control == null) return;
			if (!BackColor.IsEmpty) control.BackColor = BackColor;
			if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
			Font font = FontData.Apply(control.Font);
			if (font != control.Font) control.Font = font;
			ContentAlignment? align = Alignment(TextHAlign, TextVAlign);
			if (control is Label label)
			{
				if (align != null) label.TextAlign = align.Value;
				if (Image is Image image) { label.Image = image; label.ImageAlign = Alignment(ImageHAlign, ImageVAlign) ?? ContentAlignment.MiddleLeft; }
			}
			else if (control is ButtonBase button)
			{
				if (align != null) button.TextAlign = align.Value;
				if (Image is Image image) { button.Image = image; button.ImageAlign = Alignment(ImageHAlign, ImageVAlign) ?? ContentAlignment.MiddleLeft; }
			}
		}

		/// <summary>Keeps a control showing this appearance as its settings change; hands back the appearance.</summary>
		internal Appearance Bind(Control control, Appearance old)
		{
			if (old != null) old.Changed -= old.Handler(control);
			Changed += Handler(control);
			ApplyTo(control);
			return this;
		}
		private readonly Dictionary<Control, EventHandler> _handlers = new Dictionary<Control, EventHandler>();
		private EventHandler Handler(Control control)
		{
			if (!_handlers.TryGetValue(control, out EventHandler handler)) _handlers[control] = handler = (s, e) => ApplyTo(control);
			return handler;
		}

		private static ContentAlignment? Alignment(HAlign h, VAlign v)
		{
			if (h == HAlign.Default && v == VAlign.Default) return null;
			int row = v == VAlign.Top ? 0 : v == VAlign.Bottom ? 2 : 1;
			int column = h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : 0;
			return (ContentAlignment)(1 << (row * 4 + column));
		}

		internal void ApplyTo(DataGridViewCellStyle style, Font baseFont)
		{
			if (!BackColor.IsEmpty) style.BackColor = BackColor;
			if (!ForeColor.IsEmpty) style.ForeColor = ForeColor;
			Font font = FontData.Apply(baseFont);
			if (font != baseFont) style.Font = font;
			if (TextHAlign != HAlign.Default || TextVAlign != VAlign.Default)
			{
				int row = TextVAlign == VAlign.Top ? 0 : TextVAlign == VAlign.Bottom ? 2 : 1;
				int column = TextHAlign == HAlign.Center ? 1 : TextHAlign == HAlign.Right ? 2 : 0;
				style.Alignment = (DataGridViewContentAlignment)(1 << (row * 4 + column));
			}
		}

		/// <summary>Colours of a selected row or cell.</summary>
		internal void ApplySelectionTo(DataGridViewCellStyle style)
		{
			if (!BackColor.IsEmpty) style.SelectionBackColor = BackColor;
			if (!ForeColor.IsEmpty) style.SelectionForeColor = ForeColor;
		}

		internal static Image ImageOf(object image)
		{
			// Only an Image instance comes back. An image index or key, which an Infragistics
			// appearance looks up in the control's image list, gives null here.
			return image as Image;
		}
	}

	/// <summary>One entry of a value list: the value kept and the text shown.</summary>
	public class ValueListItem
	{
		public ValueListItem() { }
		public ValueListItem(object dataValue) { DataValue = dataValue; }
		public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
		public object DataValue { get; set; }
		private string _displayText;
		public string DisplayText { get => _displayText ?? DataValue?.ToString() ?? string.Empty; set => _displayText = value; }
		public object ListObject { get; set; }
		public CheckState CheckState { get; set; }
		internal ValueListItemsCollection Owner;
		public int ListIndex => Owner?.IndexOf(this) ?? -1;
		public Appearance Appearance { get; set; } = new Appearance();
		public override string ToString() { return DisplayText; }
	}

	/// <summary>The items of a value list or combo editor; tells its owner when it changes.</summary>
	public class ValueListItemsCollection : IEnumerable<ValueListItem>
	{
		private readonly List<ValueListItem> _items = new List<ValueListItem>();
		internal event EventHandler Changed;
		private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		public int Count => _items.Count;
		public ValueListItem this[int index] => _items[index];
		public int Add(ValueListItem item) { item.Owner = this; _items.Add(item); OnChanged(); return _items.Count - 1; }
		public ValueListItem Add(object dataValue) { ValueListItem item = new ValueListItem(dataValue); Add(item); return item; }
		public ValueListItem Add(object dataValue, string displayText) { ValueListItem item = new ValueListItem(dataValue, displayText); Add(item); return item; }
		public void AddRange(ValueListItem[] items) { foreach (ValueListItem item in items) item.Owner = this; _items.AddRange(items); OnChanged(); }
		public void Clear() { _items.Clear(); OnChanged(); }
		public int IndexOf(ValueListItem item) { return _items.IndexOf(item); }
		internal void SetAll(IEnumerable<ValueListItem> items) { _items.Clear(); foreach (ValueListItem item in items) { item.Owner = this; _items.Add(item); } OnChanged(); }
		internal void SortBy(ValueListSortStyle style)
		{
			if (style == ValueListSortStyle.None) return;
			_items.Sort((a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCultureIgnoreCase) * (style == ValueListSortStyle.Descending ? -1 : 1));
		}
		public IEnumerator<ValueListItem> GetEnumerator() { return _items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }

		internal static IEnumerable<ValueListItem> FromList(object dataSource, string dataMember, string displayMember, string valueMember)
		{
			if (dataSource == null) yield break;
			IList list = ListBindingHelper.GetList(dataSource, dataMember) as IList;
			if (list == null) yield break;
			PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
			PropertyDescriptor display = string.IsNullOrEmpty(displayMember) ? null : props.Find(displayMember, true);
			PropertyDescriptor value = string.IsNullOrEmpty(valueMember) ? null : props.Find(valueMember, true);
			foreach (object row in list)
			{
				object dataValue = value != null ? value.GetValue(row) : row;
				string text = display != null ? Convert.ToString(display.GetValue(row)) : Convert.ToString(row);
				yield return new ValueListItem(dataValue, text) { ListObject = row is System.Data.DataRowView view ? view : row };
			}
		}
	}

	/// <summary>A time zone as the time zone editor offers it.</summary>
	public class TimeZoneInfo
	{
		internal TimeZoneInfo(System.TimeZoneInfo zone) { Zone = zone; }
		internal System.TimeZoneInfo Zone { get; }
		public string StandardName => Zone.StandardName;
		public string DisplayName => Zone.DisplayName;
		public override string ToString() { return Zone.DisplayName; }
	}

	/// <summary>A list of values with their display texts (used by grid columns and combo editors).</summary>
	public class ValueList
	{
		public ValueList() { }
		public ValueList(int contextID) { Id = contextID; }
		internal int Id;
		public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
		public string Key { get; set; }
		public int ItemCount => ValueListItems.Count;
		public int SelectedItemIndex { get; set; } = -1;
		public ValueListItem SelectedItem => SelectedItemIndex >= 0 && SelectedItemIndex < ValueListItems.Count ? ValueListItems[SelectedItemIndex] : null;
		public ValueListItem FindByDataValue(object dataValue)
		{
			foreach (ValueListItem item in ValueListItems)
				if (Equals(item.DataValue, dataValue)) return item;
			return null;
		}
		public string GetText(int index) { return index >= 0 && index < ValueListItems.Count ? ValueListItems[index].DisplayText : null; }
	}
}
