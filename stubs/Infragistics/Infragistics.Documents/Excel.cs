// Stand-in for Infragistics.Documents.Excel (the control suite's spreadsheet model): every workbook is a
// real .xlsx file read and written through ClosedXML; rows, cells and formats are views on its sheets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Infragistics.Documents.Excel
{
	public enum WorkbookFormat { Excel97To2003, Excel2007, Excel2007MacroEnabled }
	public enum ExcelDefaultableBoolean { Default, False, True }
	public enum CellBorderLineStyle { Default, None, Thin, Medium, Thick }
	public enum ShapePositioningMode { MoveAndSizeWithCells, MoveWithCells, DontMoveOrSizeWithCells }

	public class Workbook
	{
		internal readonly XLWorkbook Book;
		readonly Dictionary<IXLWorksheet, Worksheet> _sheets = new Dictionary<IXLWorksheet, Worksheet>();

		public Workbook(WorkbookFormat format) : this(new XLWorkbook(), format) { }
		Workbook(XLWorkbook book, WorkbookFormat format)
		{
			Book = book;
			CurrentFormat = format;
			Worksheets = new WorksheetCollection(this);
			WindowOptions = new WindowOptions(this);
		}

		public WorkbookFormat CurrentFormat { get; private set; }
		public WorksheetCollection Worksheets { get; }
		public WindowOptions WindowOptions { get; }

		public void SetCurrentFormat(WorkbookFormat format) { CurrentFormat = format; }

		// The package is read from a copy, which the workbook keeps for saving: the caller may close its stream.
		public static Workbook Load(Stream stream)
		{
			var copy = new MemoryStream();
			stream.CopyTo(copy);
			copy.Position = 0;
			// Every loaded workbook reports Excel2007, and ClosedXML reads only .xlsx packages, so
			// an .xls file cannot be loaded in this stub, unlike the suite, which also loads the
			// older binary format.
			return new Workbook(new XLWorkbook(copy), WorkbookFormat.Excel2007);
		}

		public static Workbook Load(string fileName)
		{
			using (var file = File.OpenRead(fileName))
				return Load(file);
		}

		// Always written as .xlsx content, whatever the file is named (the older binary format cannot be written here).
		public void Save(string fileName)
		{
			using (var file = File.Create(fileName))
				Book.SaveAs(file);
		}

		/// <summary>
		/// saveOptions is ignored in this stub, whereas the suite applies the options it is given.
		/// </summary>
		public void Save(string fileName, object saveOptions) { Save(fileName); }

		internal Worksheet Wrap(IXLWorksheet sheet)
		{
			Worksheet ws;
			if (!_sheets.TryGetValue(sheet, out ws))
				_sheets[sheet] = ws = new Worksheet(this, sheet);
			return ws;
		}
	}

	public class WindowOptions
	{
		readonly Workbook _book;
		internal WindowOptions(Workbook book) { _book = book; }

		public Worksheet SelectedWorksheet
		{
			get { var s = _book.Book.Worksheets.FirstOrDefault(w => w.TabActive); return s == null ? null : _book.Wrap(s); }
			set
			{
				foreach (var s in _book.Book.Worksheets) { s.TabActive = false; s.TabSelected = false; }
				value.Sheet.SetTabActive().SetTabSelected();
			}
		}
	}

	public class WorksheetCollection : IEnumerable<Worksheet>
	{
		readonly Workbook _book;
		internal WorksheetCollection(Workbook book) { _book = book; }

		public int Count => _book.Book.Worksheets.Count;
		public Worksheet this[int index] => _book.Wrap(_book.Book.Worksheet(index + 1));
		// A name that no sheet has gives null.
		public Worksheet this[string name] { get { IXLWorksheet sheet; return _book.Book.TryGetWorksheet(name, out sheet) ? _book.Wrap(sheet) : null; } }

		public Worksheet Add(string name) { return _book.Wrap(_book.Book.Worksheets.Add(name)); }
		public void Remove(Worksheet worksheet) { worksheet.Sheet.Delete(); }

		public IEnumerator<Worksheet> GetEnumerator() { return _book.Book.Worksheets.Select(_book.Wrap).ToList().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class Worksheet
	{
		internal readonly IXLWorksheet Sheet;

		internal Worksheet(Workbook book, IXLWorksheet sheet)
		{
			Workbook = book;
			Sheet = sheet;
			Rows = new WorksheetRowCollection(this);
			Columns = new WorksheetColumnCollection(this);
			MergedCellsRegions = new WorksheetMergedCellsRegionCollection(this);
			Shapes = new WorksheetShapeCollection(this);
		}

		public Workbook Workbook { get; }
		public string Name { get { return Sheet.Name; } set { Sheet.Name = value; } }
		public WorksheetRowCollection Rows { get; }
		public WorksheetColumnCollection Columns { get; }
		public WorksheetMergedCellsRegionCollection MergedCellsRegions { get; }
		public WorksheetShapeCollection Shapes { get; }

		public void MoveToIndex(int index) { Sheet.Position = index + 1; }
		/// <summary>
		/// allowEditObjects is ignored, so the sheet is protected the same way whatever is passed,
		/// unlike the suite, which honours the flag.
		/// </summary>
		public void Protect(bool allowEditObjects) { Sheet.Protect(); }
	}

	public class WorksheetRowCollection : IEnumerable<WorksheetRow>
	{
		readonly Worksheet _sheet;
		internal WorksheetRowCollection(Worksheet sheet) { _sheet = sheet; }

		public WorksheetRow this[int index] => new WorksheetRow(_sheet, index);

		// Every row from the first to the last one holding anything or sized.
		public IEnumerator<WorksheetRow> GetEnumerator()
		{
			var last = _sheet.Sheet.LastRowUsed(XLCellsUsedOptions.All);
			int count = Math.Max(last == null ? 0 : last.RowNumber(), _sheet.Sheet.Rows().Select(r => r.RowNumber()).DefaultIfEmpty().Max());
			for (int i = 0; i < count; i++)
				yield return this[i];
		}
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class WorksheetRow
	{
		internal WorksheetRow(Worksheet sheet, int index)
		{
			Worksheet = sheet;
			Index = index;
			Cells = new WorksheetCellCollection(this);
		}

		internal IXLRow Row => Worksheet.Sheet.Row(Index + 1);

		public Worksheet Worksheet { get; }
		public int Index { get; }
		public WorksheetCellCollection Cells { get; }

		// In twips (1/20 point), as the suite keeps it.
		public int Height { get { return (int)(Row.Height * 20); } set { Row.Height = value / 20.0; } }
		public bool Hidden { get { return Row.IsHidden; } set { if (value) Row.Hide(); else Row.Unhide(); } }

		public string GetCellText(int columnIndex) { return Cells[columnIndex].GetText(); }
	}

	public class WorksheetCellCollection : IEnumerable<WorksheetCell>
	{
		readonly WorksheetRow _row;
		internal WorksheetCellCollection(WorksheetRow row) { _row = row; }

		public WorksheetCell this[int index] => new WorksheetCell(_row.Worksheet, _row.Index, index);

		// Every cell from the first to the last one holding anything.
		public IEnumerator<WorksheetCell> GetEnumerator()
		{
			var last = _row.Row.LastCellUsed(XLCellsUsedOptions.All);
			int count = last == null ? 0 : last.Address.ColumnNumber;
			for (int i = 0; i < count; i++)
				yield return this[i];
		}
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class WorksheetCell
	{
		internal WorksheetCell(Worksheet sheet, int rowIndex, int columnIndex)
		{
			Worksheet = sheet;
			RowIndex = rowIndex;
			ColumnIndex = columnIndex;
		}

		internal IXLCell Cell => Worksheet.Sheet.Cell(RowIndex + 1, ColumnIndex + 1);

		public Worksheet Worksheet { get; }
		public int RowIndex { get; }
		public int ColumnIndex { get; }

		public object Value
		{
			get { return ReadValue(Cell); }
			set { WriteValue(Cell, value); }
		}

		public WorksheetCellFormat CellFormat => new WorksheetCellFormat(() => Cell.Style, s => Cell.Style = s);

		public WorksheetMergedCellsRegion AssociatedMergedCellsRegion =>
			Cell.IsMerged() ? new WorksheetMergedCellsRegion(Worksheet, Cell.MergedRange()) : null;

		public string GetText() { return Cell.IsEmpty() ? "" : Cell.GetFormattedString(); }

		internal static object ReadValue(IXLCell cell)
		{
			if (cell.IsEmpty())
				return null;
			switch (cell.DataType)
			{
				case XLDataType.Number: return cell.GetDouble();
				case XLDataType.Boolean: return cell.GetBoolean();
				case XLDataType.DateTime: return cell.GetDateTime();
				case XLDataType.TimeSpan: return cell.GetTimeSpan();
				default: return cell.GetString();
			}
		}

		internal static void WriteValue(IXLCell cell, object value)
		{
			if (value == null || value is DBNull)
				cell.Clear(XLClearOptions.Contents);
			else if (value is DateTime)
				cell.SetValue((DateTime)value);
			else if (value is TimeSpan)
				cell.SetValue((TimeSpan)value);
			else if (value is bool)
				cell.SetValue((bool)value);
			else if (value is string || value is char || value is Enum || !(value is IConvertible))
				cell.SetValue(value.ToString());
			else
				cell.SetValue(Convert.ToDouble(value));
		}
	}

	public class WorksheetColumnCollection : IEnumerable<WorksheetColumn>
	{
		readonly Worksheet _sheet;
		internal WorksheetColumnCollection(Worksheet sheet) { _sheet = sheet; }

		public WorksheetColumn this[int index] => new WorksheetColumn(_sheet, index);

		// Every column from the first to the last one holding anything or sized.
		public IEnumerator<WorksheetColumn> GetEnumerator()
		{
			var last = _sheet.Sheet.LastColumnUsed(XLCellsUsedOptions.All);
			int count = Math.Max(last == null ? 0 : last.ColumnNumber(), _sheet.Sheet.Columns().Select(c => c.ColumnNumber()).DefaultIfEmpty().Max());
			for (int i = 0; i < count; i++)
				yield return this[i];
		}
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class WorksheetColumn
	{
		readonly Worksheet _sheet;
		internal WorksheetColumn(Worksheet sheet, int index) { _sheet = sheet; Index = index; }

		IXLColumn Column => _sheet.Sheet.Column(Index + 1);

		public int Index { get; }
		// In 256ths of the width of a character, as the suite keeps it.
		public int Width { get { return (int)(Column.Width * 256); } set { Column.Width = value / 256.0; } }
		public bool Hidden { get { return Column.IsHidden; } set { if (value) Column.Hide(); else Column.Unhide(); } }
		public WorksheetCellFormat CellFormat => new WorksheetCellFormat(() => Column.Style, s => Column.Style = s);
	}

	public class WorksheetMergedCellsRegionCollection : IEnumerable<WorksheetMergedCellsRegion>
	{
		readonly Worksheet _sheet;
		internal WorksheetMergedCellsRegionCollection(Worksheet sheet) { _sheet = sheet; }

		public WorksheetMergedCellsRegion Add(int firstRow, int firstColumn, int lastRow, int lastColumn)
		{
			var range = _sheet.Sheet.Range(firstRow + 1, firstColumn + 1, lastRow + 1, lastColumn + 1);
			range.Merge();
			return new WorksheetMergedCellsRegion(_sheet, range);
		}

		public void Remove(WorksheetMergedCellsRegion region) { region.Range.Unmerge(); }

		public IEnumerator<WorksheetMergedCellsRegion> GetEnumerator()
		{
			return _sheet.Sheet.MergedRanges.Select(r => new WorksheetMergedCellsRegion(_sheet, r)).ToList().GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class WorksheetMergedCellsRegion
	{
		internal readonly IXLRange Range;
		readonly Worksheet _sheet;

		internal WorksheetMergedCellsRegion(Worksheet sheet, IXLRange range) { _sheet = sheet; Range = range; }

		public int FirstRow => Range.RangeAddress.FirstAddress.RowNumber - 1;
		public int FirstColumn => Range.RangeAddress.FirstAddress.ColumnNumber - 1;
		public int LastRow => Range.RangeAddress.LastAddress.RowNumber - 1;
		public int LastColumn => Range.RangeAddress.LastAddress.ColumnNumber - 1;

		// The region's value lives in its top-left cell.
		public object Value
		{
			get { return WorksheetCell.ReadValue(Range.FirstCell()); }
			set { WorksheetCell.WriteValue(Range.FirstCell(), value); }
		}

		public WorksheetCellFormat CellFormat => new WorksheetCellFormat(() => Range.Style, s => Range.Style = s);
	}

	public class WorksheetCellFormat
	{
		readonly Func<IXLStyle> _style;
		readonly Action<IXLStyle> _setStyle;

		internal WorksheetCellFormat(Func<IXLStyle> style, Action<IXLStyle> setStyle)
		{
			_style = style;
			_setStyle = setStyle;
		}

		public WorkbookFont Font => new WorkbookFont(_style);

		public string FormatString
		{
			get { return _style().NumberFormat.Format; }
			set { _style().NumberFormat.Format = value; }
		}

		public CellFill Fill
		{
			get { return CellFill.CreateSolidFill(_style().Fill.BackgroundColor.Color); }
			set { _style().Fill.BackgroundColor = XLColor.FromColor(value.Color); }
		}

		/// <summary>
		/// Default is never read back here, and writing Default removes the border just as None
		/// does; in the suite, Default means that no border value is set on this format.
		/// </summary>
		public CellBorderLineStyle LeftBorderStyle { get { return Border(_style().Border.LeftBorder); } set { _style().Border.LeftBorder = Border(value); } }
		public CellBorderLineStyle RightBorderStyle { get { return Border(_style().Border.RightBorder); } set { _style().Border.RightBorder = Border(value); } }
		public CellBorderLineStyle TopBorderStyle { get { return Border(_style().Border.TopBorder); } set { _style().Border.TopBorder = Border(value); } }
		public CellBorderLineStyle BottomBorderStyle { get { return Border(_style().Border.BottomBorder); } set { _style().Border.BottomBorder = Border(value); } }

		public void SetFormatting(WorksheetCellFormat source) { _setStyle(source._style()); }

		static XLBorderStyleValues Border(CellBorderLineStyle style)
		{
			switch (style)
			{
				case CellBorderLineStyle.Thin: return XLBorderStyleValues.Thin;
				case CellBorderLineStyle.Medium: return XLBorderStyleValues.Medium;
				case CellBorderLineStyle.Thick: return XLBorderStyleValues.Thick;
				default: return XLBorderStyleValues.None;
			}
		}

		static CellBorderLineStyle Border(XLBorderStyleValues style)
		{
			switch (style)
			{
				case XLBorderStyleValues.Thin: return CellBorderLineStyle.Thin;
				case XLBorderStyleValues.Medium: return CellBorderLineStyle.Medium;
				case XLBorderStyleValues.Thick: return CellBorderLineStyle.Thick;
				default: return CellBorderLineStyle.None;
			}
		}
	}

	public class WorkbookFont
	{
		readonly Func<IXLStyle> _style;
		internal WorkbookFont(Func<IXLStyle> style) { _style = style; }

		/// <summary>
		/// Only True or False is ever read back, never Default, and setting Default clears bold; in
		/// the suite, Default stands for a font value that is left unset.
		/// </summary>
		public ExcelDefaultableBoolean Bold
		{
			get { return _style().Font.Bold ? ExcelDefaultableBoolean.True : ExcelDefaultableBoolean.False; }
			set { _style().Font.Bold = value == ExcelDefaultableBoolean.True; }
		}

		public string Name { get { return _style().Font.FontName; } set { _style().Font.FontName = value; } }

		// In twips (1/20 point).
		public int Height { get { return (int)(_style().Font.FontSize * 20); } set { _style().Font.FontSize = value / 20.0; } }

		public WorkbookColorInfo ColorInfo
		{
			get { return new WorkbookColorInfo(_style().Font.FontColor.Color); }
			set { _style().Font.FontColor = XLColor.FromColor(value.Color); }
		}
	}

	public class WorkbookColorInfo
	{
		public WorkbookColorInfo(Color color) { Color = color; }
		public Color Color { get; }
	}

	public class CellFill
	{
		CellFill(Color color) { Color = color; }
		public Color Color { get; }
		public static CellFill CreateSolidFill(Color color) { return new CellFill(color); }
	}

	public class WorksheetShape { }

	public class WorksheetImage : WorksheetShape
	{
		public WorksheetImage(Image image) { Image = image; }

		public Image Image { get; }
		public object Outline { get; set; }
		public WorksheetCell TopLeftCornerCell { get; set; }
		public PointF TopLeftCornerPosition { get; set; }
		public WorksheetCell BottomRightCornerCell { get; set; }
		public PointF BottomRightCornerPosition { get; set; }
		public ShapePositioningMode PositioningMode { get; set; }
	}

	// The sheet's pictures, each placed by its corner cells.
	public class WorksheetShapeCollection : IEnumerable<WorksheetShape>
	{
		readonly Worksheet _sheet;
		internal WorksheetShapeCollection(Worksheet sheet) { _sheet = sheet; }

		public void Add(WorksheetShape shape)
		{
			// Only a WorksheetImage can be added, and any other shape makes this cast throw,
			// unlike the suite, which accepts its other shape types as well.
			var image = (WorksheetImage)shape;
			var stream = new MemoryStream();
			image.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
			stream.Position = 0;
			var picture = _sheet.Sheet.AddPicture(stream);
			// TopLeftCornerPosition, BottomRightCornerPosition, PositioningMode and Outline are
			// not applied, so the picture is anchored only to the corner cells, whereas the suite
			// also honours the offsets within those cells.
			if (image.TopLeftCornerCell != null && image.BottomRightCornerCell != null)
				picture.MoveTo(image.TopLeftCornerCell.Cell, image.BottomRightCornerCell.Cell);
			else if (image.TopLeftCornerCell != null)
				picture.MoveTo(image.TopLeftCornerCell.Cell);
		}

		/// <summary>
		/// Each enumeration builds new WorksheetImage objects from the stored pictures, so they are
		/// never the instances that were passed to Add, unlike the suite, which returns the shapes
		/// it holds.
		/// </summary>
		public IEnumerator<WorksheetShape> GetEnumerator()
		{
			var list = new List<WorksheetShape>();
			foreach (var picture in _sheet.Sheet.Pictures)
			{
				var image = new WorksheetImage(Image.FromStream(new MemoryStream(picture.ImageStream.ToArray())));
				image.TopLeftCornerCell = new WorksheetCell(_sheet, picture.TopLeftCell.Address.RowNumber - 1, picture.TopLeftCell.Address.ColumnNumber - 1);
				if (picture.BottomRightCell != null)
					image.BottomRightCornerCell = new WorksheetCell(_sheet, picture.BottomRightCell.Address.RowNumber - 1, picture.BottomRightCell.Address.ColumnNumber - 1);
				list.Add(image);
			}
			return list.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
