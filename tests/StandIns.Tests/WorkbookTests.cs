/*
 * Builds an Excel 2007 workbook in memory, saves it to a temporary file, and loads it back from a
 * stream. It then checks that text, numbers, a date, bold formatting and a merged region survive
 * the round trip. The file is deleted right after loading, so the assertions read only the loaded
 * copy.
 */
using System;
using System.IO;
using System.Linq;
using Infragistics.Documents.Excel;
using Xunit;

namespace StandIns.Tests
{
	public class WorkbookTests
	{
		[Fact]
		public void Workbook_SavedAndLoaded_KeepsCellValuesAndMergedRegions()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
			var book = new Workbook(WorkbookFormat.Excel2007);
			Worksheet sheet = book.Worksheets.Add("LifeCheck");
			sheet.Rows[0].Cells[0].Value = "Part Number";
			sheet.Rows[0].Cells[1].Value = "Life Code";
			sheet.Rows[2].Cells[0].Value = "00123";
			sheet.Rows[2].Cells[1].Value = 42;
			sheet.Rows[2].Cells[2].Value = new DateTime(2024, 3, 1);
			sheet.Rows[2].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
			sheet.MergedCellsRegions.Add(3, 0, 3, 2).Value = "Notes";
			book.Save(file);

			Workbook loaded;
			using (var fs = File.OpenRead(file))
				loaded = Workbook.Load(fs);
			File.Delete(file);
			Worksheet read = loaded.Worksheets["LifeCheck"];
			Assert.Equal(4, read.Rows.Count());
			Assert.Equal("Part Number", read.Rows[0].GetCellText(0));
			Assert.Null(read.Rows[1].Cells[0].Value);
			// The value is stored as a string, so its leading zeros must come back unchanged.
			Assert.Equal("00123", read.Rows[2].Cells[0].Value);
			// Numbers come back as double, so the int 42 written earlier is compared as 42.0.
			Assert.Equal(42.0, read.Rows[2].Cells[1].Value);
			Assert.Equal(new DateTime(2024, 3, 1), read.Rows[2].Cells[2].Value);
			Assert.Equal(ExcelDefaultableBoolean.True, read.Rows[2].Cells[0].CellFormat.Font.Bold);
			// The middle cell of the merged span reports its region, and LastColumn 2 shows the
			// region still covers columns 0 to 2.
			WorksheetMergedCellsRegion region = read.Rows[3].Cells[1].AssociatedMergedCellsRegion;
			Assert.Equal("Notes", region.Value);
			Assert.Equal(2, region.LastColumn);
		}
	}
}
