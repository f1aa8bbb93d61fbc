// Stand-in for Syncfusion.XlsIO (spreadsheet engine): the workbook, sheet and range interfaces that the
// run-sheet export and its form are written against. Nothing in the program opens or creates an XlsIO
// workbook, so no engine stands behind them.
using System.Collections.Generic;
using System.Drawing;

namespace Syncfusion.XlsIO
{
	public enum ExcelBordersIndex { EdgeLeft, EdgeRight, EdgeTop, EdgeBottom }
	public enum ExcelLineStyle { None, Thin }
	public enum ExcelGroupBy { ByRows, ByColumns }
	public enum ExcelKnownColors { Black, White }
	public enum ExcelHAlign { HAlignGeneral, HAlignLeft, HAlignCenter, HAlignRight }
	public enum ExcelPageOrientation { Portrait, Landscape }
	public enum ExcelPaperSize { PaperLetter, PaperA4 }

	public interface IWorkbook
	{
		string FullFileName { get; }
		IWorksheets Worksheets { get; }
	}

	public interface IWorksheets : IEnumerable<IWorksheet>
	{
		IWorksheet this[string name] { get; }
	}

	public interface IWorksheet
	{
		string Name { get; }
		IRange Range { get; }
		IRange[] Columns { get; }
		IPageSetup PageSetup { get; }
	}

	public interface IRange
	{
		IRange this[string address] { get; }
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
}
