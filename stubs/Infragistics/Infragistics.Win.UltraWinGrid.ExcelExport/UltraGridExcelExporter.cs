// Stand-in for the control suite's UltraGridExcelExporter: writes a grid's visible columns (in their shown
// order, captions as a bold heading row) and its visible rows into a worksheet, or into a new .xlsx file.
using System;
using System.ComponentModel;
using System.Linq;
using Infragistics.Documents.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	public class ExportStartedEventArgs : EventArgs
	{
		internal ExportStartedEventArgs(Worksheet worksheet, int rowIndex, int columnIndex)
		{
			CurrentWorksheet = worksheet;
			CurrentRowIndex = rowIndex;
			CurrentColumnIndex = columnIndex;
		}

		public Worksheet CurrentWorksheet { get; }
		// Where the grid will be written; a handler that writes above the grid moves these on.
		public int CurrentRowIndex { get; set; }
		public int CurrentColumnIndex { get; set; }
	}

	public class UltraGridExcelExporter : Component
	{
		public UltraGridExcelExporter() { }
		public UltraGridExcelExporter(IContainer container) { container?.Add(this); }

		public event EventHandler<ExportStartedEventArgs> ExportStarted;

		public Workbook Export(UltraGrid grid, string fileName)
		{
			var workbook = new Workbook(WorkbookFormat.Excel2007);
			Export(grid, workbook.Worksheets.Add("Sheet1"), 0, 0);
			workbook.Save(fileName);
			return workbook;
		}

		public Workbook Export(UltraGrid grid, Worksheet worksheet, int startRow, int startColumn)
		{
			var started = new ExportStartedEventArgs(worksheet, startRow, startColumn);
			ExportStarted?.Invoke(this, started);
			int rowIndex = started.CurrentRowIndex, firstColumn = started.CurrentColumnIndex;

			var columns = grid.DisplayLayout.Bands[0].Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();
			for (int i = 0; i < columns.Count; i++)
			{
				WorksheetCell cell = worksheet.Rows[rowIndex].Cells[firstColumn + i];
				cell.Value = columns[i].Header.Caption;
				cell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
			}
			rowIndex++;

			foreach (UltraGridRow row in grid.Rows.Where(r => !r.Hidden))
			{
				for (int i = 0; i < columns.Count; i++)
				{
					UltraGridCell gridCell = row.Cells[columns[i]];
					// A column with a value list shows (and so exports) the item's text, not its data value.
					worksheet.Rows[rowIndex].Cells[firstColumn + i].Value = columns[i].ValueList != null ? gridCell.Text : gridCell.Value;
				}
				rowIndex++;
			}
			return worksheet.Workbook;
		}
	}
}
