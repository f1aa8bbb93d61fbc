/*
 * Binds an Infragistics UltraGrid to a DataTable, exports it to a temporary xlsx file, then loads
 * the file back and checks the layout. An ExportStarted handler writes a heading cell and advances
 * CurrentRowIndex, so the exporter starts the column headers on row 1 and the data rows after
 * them. The hidden column is left out of the sheet, and the changed caption replaces the column
 * name in the header row.
 */
using System;
using System.Data;
using System.IO;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Xunit;

namespace StandIns.Tests
{
	public class GridExcelExportTests
	{
		[Fact]
		public void Export_WritesVisibleColumnsAndRowsBelowStartedHeading()
		{
			var table = new DataTable();
			table.Columns.Add("PartNumber", typeof(string));
			table.Columns.Add("Hours", typeof(double));
			table.Columns.Add("Internal", typeof(int));
			table.Rows.Add("A-100", 1.5, 7);
			table.Rows.Add("B-200", 3.0, 8);
			var grid = new UltraGrid();
			grid.DataSource = table;
			grid.DisplayLayout.Bands[0].Columns["Internal"].Hidden = true;
			grid.DisplayLayout.Bands[0].Columns["Hours"].Header.Caption = "Hours Run";
			var exporter = new UltraGridExcelExporter();
			exporter.ExportStarted += (sender, e) => e.CurrentWorksheet.Rows[e.CurrentRowIndex++].Cells[0].Value = "Heading";
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");

			exporter.Export(grid, file);

			Worksheet sheet = Workbook.Load(file).Worksheets[0];
			File.Delete(file);
			Assert.Equal("Heading", sheet.Rows[0].GetCellText(0));
			Assert.Equal("PartNumber", sheet.Rows[1].GetCellText(0));
			Assert.Equal("Hours Run", sheet.Rows[1].GetCellText(1));
			Assert.Null(sheet.Rows[1].Cells[2].Value);
			// Row 3 holds the second data row: the heading is on row 0, the headers on row 1 and
			// A-100 on row 2.
			Assert.Equal("B-200", sheet.Rows[3].Cells[0].Value);
			Assert.Equal(3.0, sheet.Rows[3].Cells[1].Value);
		}
	}
}
