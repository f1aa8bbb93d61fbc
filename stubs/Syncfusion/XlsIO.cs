// Stand-in for Syncfusion.XlsIO (spreadsheet engine): the workbook, sheet and range interfaces that the
// run-sheet export and its forms are written against, over real .xlsx files read and written through ClosedXML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO
{
	public enum ExcelBordersIndex { EdgeLeft, EdgeRight, EdgeTop, EdgeBottom }
	public enum ExcelLineStyle { None, Thin }
	public enum ExcelGroupBy { ByRows, ByColumns }
	public enum ExcelKnownColors { Black, White }
	public enum ExcelHAlign { HAlignGeneral, HAlignLeft, HAlignCenter, HAlignRight }
	public enum ExcelPageOrientation { Portrait, Landscape }
	public enum ExcelPaperSize { PaperLetter, PaperA4 }

	/// <summary>The engine that opens and creates workbooks (its Excel application).</summary>
	public class ExcelEngine : IDisposable
	{
		public IApplication Excel { get; } = new Application();
		/// <summary>
		/// Dispose does nothing in this stub, whereas Syncfusion's engine releases its workbooks
		/// here; a workbook's resources are freed only by its own Close.
		/// </summary>
		public void Dispose() { }
	}

	public interface IApplication
	{
		IWorkbooks Workbooks { get; }
	}

	public interface IWorkbooks
	{
		IWorkbook Create(int sheetsQuantity);
		IWorkbook Open(string fileName);
	}

	public interface IWorkbook
	{
		string FullFileName { get; }
		IWorksheets Worksheets { get; }
		void SaveAs(string fileName);
		void Close();
	}

	public interface IWorksheets : IEnumerable<IWorksheet>
	{
		IWorksheet this[string name] { get; }
		IWorksheet this[int index] { get; }
	}

	public interface IWorksheet
	{
		string Name { get; }
		IRange Range { get; }
		IRange UsedRange { get; }
		IRange[] Columns { get; }
		IPageSetup PageSetup { get; }
	}

	public interface IRange
	{
		IRange this[string address] { get; }
		int LastRow { get; }
		string Value { get; set; }
		string Text { get; set; }
		string DisplayText { get; }
		string NumberFormat { get; set; }
		ExcelHAlign HorizontalAlignment { get; set; }
		IRange[] Cells { get; }
		IBorders Borders { get; }
		IStyle CellStyle { get; }
		void AutofitColumns();
		IRange Group(ExcelGroupBy groupBy);
	}

	public interface IBorders
	{
		IBorder this[ExcelBordersIndex index] { get; }
	}

	public interface IBorder
	{
		ExcelLineStyle LineStyle { get; set; }
	}

	public interface IStyle
	{
		Color Color { get; set; }
		IFont Font { get; }
	}

	public interface IFont
	{
		double Size { get; set; }
		ExcelKnownColors Color { get; set; }
		bool Bold { get; set; }
	}

	public interface IPageSetup
	{
		ExcelPageOrientation Orientation { get; set; }
		ExcelPaperSize PaperSize { get; set; }
		string RightFooter { get; set; }
	}

	class Application : IApplication
	{
		public IWorkbooks Workbooks { get; } = new WorkbookCollection();
	}

	class WorkbookCollection : IWorkbooks
	{
		public IWorkbook Create(int sheetsQuantity)
		{
			var book = new XLWorkbook();
			for (int i = 1; i <= sheetsQuantity; i++)
				book.Worksheets.Add("Sheet" + i);
			return new Workbook(book, "");
		}

		// The package is read from a copy, so the file may be saved over while the workbook is open.
		public IWorkbook Open(string fileName)
		{
			var copy = new MemoryStream(File.ReadAllBytes(fileName));
			return new Workbook(new XLWorkbook(copy), Path.GetFullPath(fileName));
		}
	}

	class Workbook : IWorkbook, IWorksheets
	{
		readonly XLWorkbook _book;
		internal Workbook(XLWorkbook book, string fileName) { _book = book; FullFileName = fileName; }
		public string FullFileName { get; private set; }
		public IWorksheets Worksheets => this;
		public IWorksheet this[string name] => _book.TryGetWorksheet(name, out IXLWorksheet sheet) ? new Worksheet(sheet) : null;
		public IWorksheet this[int index] => new Worksheet(_book.Worksheet(index + 1));
		public IEnumerator<IWorksheet> GetEnumerator() { return _book.Worksheets.Select(s => (IWorksheet)new Worksheet(s)).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public void SaveAs(string fileName) { _book.SaveAs(fileName); FullFileName = Path.GetFullPath(fileName); }
		public void Close() { _book.Dispose(); }
	}

	class Worksheet : IWorksheet, IPageSetup
	{
		readonly IXLWorksheet _sheet;
		internal Worksheet(IXLWorksheet sheet) { _sheet = sheet; }
		public string Name => _sheet.Name;
		public IRange Range => new Range(_sheet.Range("A1"));
		public IRange UsedRange => new Range(_sheet.RangeUsed() ?? _sheet.Range("A1"));
		// The columns up to the last one holding anything.
		public IRange[] Columns => Enumerable.Range(1, _sheet.LastColumnUsed()?.ColumnNumber() ?? 0).Select(i => (IRange)new Range(_sheet.Column(i))).ToArray();
		public IPageSetup PageSetup => this;
		public ExcelPageOrientation Orientation
		{
			get => _sheet.PageSetup.PageOrientation == XLPageOrientation.Landscape ? ExcelPageOrientation.Landscape : ExcelPageOrientation.Portrait;
			set => _sheet.PageSetup.PageOrientation = value == ExcelPageOrientation.Landscape ? XLPageOrientation.Landscape : XLPageOrientation.Portrait;
		}
		public ExcelPaperSize PaperSize
		{
			get => _sheet.PageSetup.PaperSize == XLPaperSize.A4Paper ? ExcelPaperSize.PaperA4 : ExcelPaperSize.PaperLetter;
			set => _sheet.PageSetup.PaperSize = value == ExcelPaperSize.PaperA4 ? XLPaperSize.A4Paper : XLPaperSize.LetterPaper;
		}
		public string RightFooter
		{
			get => _sheet.PageSetup.Footer.Right.GetText(XLHFOccurrence.AllPages);
			set { _sheet.PageSetup.Footer.Right.Clear(); _sheet.PageSetup.Footer.Right.AddText(value); }
		}
	}

	/// <summary>A range of cells; a value read is the first cell's, a value or style set goes to every cell.</summary>
	class Range : IRange, IBorders, IStyle, IFont
	{
		readonly IXLRangeBase _range;   // a whole column is styled as a column, not cell by cell
		internal Range(IXLRangeBase range) { _range = range; }
		IXLRangeAddress Address => _range.RangeAddress;
		IXLCell First => _range.FirstCell();
		public IRange this[string address] => new Range(_range.Worksheet.Range(address));
		public int LastRow => Address.LastAddress.RowNumber;
		// Value takes numbers and dates as such; Text keeps the text as it is (leading zeros)
		public string Value { get => First.IsEmpty() ? null : First.GetString(); set => _range.Value = value; }
		public string Text { get => First.GetFormattedString(); set { foreach (IXLCell c in _range.Cells()) c.SetValue(value); } }
		public string DisplayText => First.GetFormattedString();
		public string NumberFormat { get => First.Style.NumberFormat.Format; set => _range.Style.NumberFormat.Format = value; }
		public ExcelHAlign HorizontalAlignment
		{
			get => (ExcelHAlign)Array.IndexOf(Alignments, First.Style.Alignment.Horizontal);
			set => _range.Style.Alignment.Horizontal = Alignments[(int)value];
		}
		static readonly XLAlignmentHorizontalValues[] Alignments = { XLAlignmentHorizontalValues.General, XLAlignmentHorizontalValues.Left, XLAlignmentHorizontalValues.Center, XLAlignmentHorizontalValues.Right };
		public IRange[] Cells => _range.Cells(false).Select(c => (IRange)new Range(c.AsRange())).ToArray();
		public IBorders Borders => this;
		public IBorder this[ExcelBordersIndex index] => new Border(_range.Style.Border, index);
		public IStyle CellStyle => this;
		public Color Color { get => First.Style.Fill.BackgroundColor.Color; set => _range.Style.Fill.BackgroundColor = XLColor.FromColor(value); }
		public IFont Font => this;
		public double Size { get => First.Style.Font.FontSize; set => _range.Style.Font.FontSize = value; }
		ExcelKnownColors IFont.Color
		{
			// Only exact white reads back as White; every other font colour reads as Black, since
			// this stub knows just those two.
			get => First.Style.Font.FontColor.Color.ToArgb() == System.Drawing.Color.White.ToArgb() ? ExcelKnownColors.White : ExcelKnownColors.Black;
			set => _range.Style.Font.FontColor = value == ExcelKnownColors.White ? XLColor.White : XLColor.Black;
		}
		public bool Bold { get => First.Style.Font.Bold; set => _range.Style.Font.Bold = value; }
		public void AutofitColumns() { _range.Worksheet.Columns(Address.FirstAddress.ColumnNumber, Address.LastAddress.ColumnNumber).AdjustToContents(); }
		public IRange Group(ExcelGroupBy groupBy)
		{
			if (groupBy == ExcelGroupBy.ByRows) _range.Worksheet.Rows(Address.FirstAddress.RowNumber, Address.LastAddress.RowNumber).Group();
			else _range.Worksheet.Columns(Address.FirstAddress.ColumnNumber, Address.LastAddress.ColumnNumber).Group();
			return this;
		}
	}

	class Border : IBorder
	{
		readonly IXLBorder _border;
		readonly ExcelBordersIndex _index;
		internal Border(IXLBorder border, ExcelBordersIndex index) { _border = border; _index = index; }
		public ExcelLineStyle LineStyle
		{
			// Any border style other than none reads back as Thin, because the stub maps only None
			// and Thin.
			get => Style == XLBorderStyleValues.None ? ExcelLineStyle.None : ExcelLineStyle.Thin;
			set => Style = value == ExcelLineStyle.Thin ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
		}
		XLBorderStyleValues Style
		{
			get => _index == ExcelBordersIndex.EdgeLeft ? _border.LeftBorder : _index == ExcelBordersIndex.EdgeRight ? _border.RightBorder : _index == ExcelBordersIndex.EdgeTop ? _border.TopBorder : _border.BottomBorder;
			set { if (_index == ExcelBordersIndex.EdgeLeft) _border.LeftBorder = value; else if (_index == ExcelBordersIndex.EdgeRight) _border.RightBorder = value; else if (_index == ExcelBordersIndex.EdgeTop) _border.TopBorder = value; else _border.BottomBorder = value; }
		}
	}
}
