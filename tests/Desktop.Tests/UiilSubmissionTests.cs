using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	public class UiilSubmissionTests
	{
		[Fact]
		public void AUiilRevisionIsMadeListedAndSubmittedToTheFtpSite()
		{
			string folder = Path.Combine(Path.GetTempPath(), "uiil-" + Guid.NewGuid().ToString("N")), site = Path.Combine(folder, "site");
			Directory.CreateDirectory(Path.Combine(site, "in"));
			var book = new Workbook(WorkbookFormat.Excel2007);
			var sheet = book.Worksheets.Add("UIIL");
			// a line already in the UIIL (items from row 4), and a note under it in the id column
			sheet.Rows[3].Cells[0].Value = 1;
			sheet.Rows[3].Cells[1].Value = "OLD-1";
			sheet.Rows[3].Cells[2].Value = "O1";
			sheet.Rows[4].Cells[0].Value = "End of list";
			book.Save(Path.Combine(folder, "UIIL.xlsx"));
			File.WriteAllText(Path.Combine(folder, "UIIL.ini"), "[General]\nDate=A1\nUIIL_Revision=A2\n[Items]\nLastColumn=D\nFirstRow=4\nId=A\nPartNumber=B\nLifecode=C\nStatus=D\n");
			// the UIIL site: Debian's pyftpdlib on 127.0.0.1, passive data ports beside it
			var ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 15521 -r 15522-15529 -w -u uiil -P secret -d " + site) { UseShellExecute = false });
			try
			{
				using (var session = new DesktopSession())
				{
					// admin given the UIIL settings right of the user properties
					GlobalSettings.Instance.LoggedInUser.CanAccessUiilSettings = true;
					GlobalSettings.Instance.LoggedInUser.Update();
					new EventName("Grand Prix").Add();
					new Session("Race", 300, 1).Add();
					var car = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Car 1", true) { IncludeInUiil = true };
					car.Add();
					var part = new Part(true) { PartNumber = "UIIL-1", Uiil = true };
					part.Add();
					new Component(true) { PartId = part.ID, PartNumber = part.PartNumber, LifeCode = "U1", LocationId = car.Id }.Add(GlobalSettings.Instance.LoggedInUser);
					var main = session.Start();

					// UIIL settings: a site given with its scheme is refused and the form stays open, then saved without it
					bool open = false;
					session.Answer<FormUiilSetup>(f => f.BeginInvoke(new Action(() =>
					{
						Find<TextBox>(f, "tbSourceFile").Text = Path.Combine(folder, "UIIL.xlsx");
						Find<TextBox>(f, "tbTemplateLayout").Text = Path.Combine(folder, "UIIL.ini");
						Find<ComboBox>(f, "cbFTPType").SelectedIndex = 0;
						Find<NumericUpDown>(f, "tbFtpPort").Value = 15521;
						Find<TextBox>(f, "tbFtpFolder").Text = "in";
						Find<TextBox>(f, "tbFtpUser").Text = "uiil";
						Find<TextBox>(f, "tbFtpPassword").Text = "secret";
						Find<TextBox>(f, "tbFtpSiteName").Text = "ftp://127.0.0.1";
						Find<Button>(f, "bnOK").PerformClick();
						Later(() =>
						{
							open = f.Visible;
							Find<TextBox>(f, "tbFtpSiteName").Text = "127.0.0.1";
							Find<Button>(f, "bnOK").PerformClick();
						});
					})));
					session.Answer("You must specify a valid (S)FTP site address", DialogResult.OK);
					Find<Button>(main.DisplayPanel("Global Settings"), "bnUIIL").PerformClick();
					Assert.True(open);

					// a revision made from the UIIL Report panel is listed
					var panel = main.DisplayPanel("UIIL Report");
					session.Answer<FormUiilReport>(f =>
					{
						Find<UltraComboEditor>(f, "comboReportType").SelectedIndex = 1;
						Find<TextBox>(f, "tbRevision").Text = "1";
						Find<TextBox>(f, "tbSheetName").Text = "Rev 1";
						Find<UltraComboEditor>(f, "comboEventName").SelectedIndex = 0;
						Find<UltraComboEditor>(f, "comboSessions").SelectedIndex = 1;
						Find<CheckBox>(f, "cbIncludeWheels").Checked = false;
						f.BeginInvoke(new Action(Find<Button>(f, "bnReport").PerformClick));
					});
					session.Answer("UIIL Report File Created", DialogResult.OK);
					Find<Button>(panel, "bnNew").PerformClick();
					var grid = Find<UltraGrid>(panel, "gridUiilSubmissions");
					Assert.True(WaitFor(() => grid.Rows.Count == 1));
					Assert.Equal("Revision", grid.Rows[0].Cells["Type"].Text);
					// the part's line is numbered on from the last id, under the note
					var added = Workbook.Load(Path.Combine(folder, "UIIL.xlsx")).Worksheets["Rev 1"].Rows[5];
					Assert.Equal(new[] { "2", "UIIL-1", "U1" }, new[] { 0, 1, 2 }.Select(c => added.Cells[c].Value?.ToString()));

					// submitted from the row's menu: the file arrives on the site and the row shows who submitted it
					grid.Rows[0].Selected = true;
					session.Answer("The UIIL was submitted successfully", DialogResult.OK);
					var menu = (ContextMenuStrip)panel.GetType().GetField("contextMenuStrip1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
					menu.Show(grid, 10, 10);
					menu.Items["tsmiSubmit"].PerformClick();
					menu.Close();
					Assert.True(File.Exists(Path.Combine(site, "in", "UIIL.xlsx")));
					Assert.True(WaitFor(() => grid.Rows[0].Cells["Submitted By"].Text == "Administrator"));
					Assert.Equal(Color.LightGreen, grid.Rows[0].Appearance.BackColor);
				}
			}
			finally
			{
				ftp.Kill();
				Directory.Delete(folder, true);
			}
		}
	}
}
