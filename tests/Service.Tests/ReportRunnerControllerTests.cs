/*
 * Runs the integrator's ReportRunnerController end to end. A saved offline report is due to run,
 * is written to a spreadsheet, is e-mailed through an SMTP server on loopback, and gets its
 * last-run time saved back to the report file. The first test builds a gearbox with a shaft fitted
 * inside it, starts the aiosmtpd process, saves the report, and polls the report file until
 * OfflineLastRun is set. The second test shows that a missing reports folder still leaves the
 * controller's private timer enabled for the next run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.LifeCheckIntegrator;
using ClosedXML.Excel;
using LifeCheck.TestSupport;
using Xunit;

namespace Service.Tests
{
	public class ReportRunnerControllerTests
	{
		[Fact]
		public void RunsADueOfflineReportToASpreadsheetEmailsItAndSavesItsLastRun()
		{
			var database = new TestDatabase(0);
			var dataAccess = new LifeCheckDataAccess();
			dataAccess.DatabaseConnection.WinFormsMode = false;
			dataAccess.ResetConnection(database.ServerName, TestDatabase.Name, false, false, TestDatabase.User, TestDatabase.Password, "", "");
			dataAccess.DatabaseConnection.PrefixIdWithTable = true;
			var admin = User.GetDetails("admin");
			// Components below are added as this user.
			GlobalSettings.Instance.LoggedInUser = admin;

			// a gearbox on a car, and a shaft fitted into it as the desktop program fits one
			var car = new Location(admin.DepartmentId, "Car 1", true);
			car.Add();
			var gearboxPart = new Part(true) { PartNumber = "GB-ASSY", PartType = Part.PARTTYPE.assembly, PartClassID = PartClass.Get("Assembly").Id };
			gearboxPart.Add();
			var shaftPart = new Part(true) { PartNumber = "SHAFT-1", PartClassID = PartClass.Get("Component").Id };
			shaftPart.Add();
			var gearbox = new Component(true) { PartId = gearboxPart.ID, PartNumber = "GB-ASSY", LifeCode = "G1", LocationId = car.Id };
			gearbox.Add(admin);
			var shaft = new Component(true) { PartId = shaftPart.ID, PartNumber = "SHAFT-1", LifeCode = "S1", LocationId = car.Id };
			shaft.Add(admin);
			// Move with a null first argument and the gearbox as target fits the shaft into the
			// gearbox. The assertion shows that the move succeeded.
			Assert.True(Component.Find(shaft.Id).Move(null, Component.Find(gearbox.Id)));

			// the e-mail settings pointing at a mail server on this machine (Debian's python3-aiosmtpd, keeping each mail in a Maildir)
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			string mailbox = Path.Combine(database.DataFolder, "Mail");
			// aiosmtpd listens at the -l address and, with the Mailbox handler, writes each
			// message into a Maildir at mailbox.
			var mail = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m aiosmtpd -n -l 127.0.0.1:{port} -c aiosmtpd.handlers.Mailbox \"{mailbox}\"") { UseShellExecute = false });
			var settings = GlobalSettings.Instance.LifeCheckSettings;
			settings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpHost, "127.0.0.1");
			settings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPort, port);
			settings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSSL, "n");
			settings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpAuthentication, "n");
			settings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, "lifecheck@example.com");

			// saved as the Show Life panel saves a report with its filters at <Any>, set to run offline daily
			string reports = Path.Combine(database.DataFolder, "Reports"), output = Path.Combine(database.DataFolder, "Output");
			Directory.CreateDirectory(reports);
			Directory.CreateDirectory(output);
			string file = Path.Combine(reports, "Fitted" + LifeReport.LifeReportExtension);
			// OfflineLastRun is left at its default, so the daily report counts as due on the
			// controller's first run.
			new LifeReport { Name = "Fitted", ComponentStatus = 0, DisplayColumns = ColumnLayoutList.FromString("Part Number,Description"), OfflineMode = true, OfflineDays = 1, OfflineFolder = output, OfflineEmail = "planner@example.com" }.Save(file, false);

			var service = new LifeCheckIntegratorService();
			typeof(LifeCheckIntegratorService).GetProperty("ServiceConfiguration").SetValue(service, new LifeCheckServiceConfiguration { ReportsFolder = reports, ReportFrequencyMinutes = 60 });
			// The loop tries up to 100 times, 100 ms apart, until the mail server accepts a
			// connection, so the report's e-mail is not sent before aiosmtpd is listening.
			for (int attempt = 0; attempt < 100; attempt++)
				try { using (new TcpClient("127.0.0.1", port)) break; } catch (SocketException) { Thread.Sleep(100); }
			var controller = new ReportRunnerController(service, new EventLog { Source = "Service.Tests" });
			controller.Start();
			var saved = new LifeReport();
			var deadline = DateTime.Now.AddSeconds(60);
			// The report file is reloaded until the runner has written a last-run time into it.
			while (!LastRunSaved(saved, file) && DateTime.Now < deadline)
				Thread.Sleep(200);
			controller.Stop();
			// The mail server is killed once the run is done, whether or not the wait timed out.
			mail.Kill();

			Assert.Equal(DateTime.Today, saved.OfflineLastRun.Date);
			// A Maildir keeps delivered messages in its new folder. Single requires exactly one
			// e-mail.
			string sent = File.ReadAllText(Directory.GetFiles(Path.Combine(mailbox, "new")).Single());
			Assert.Contains("To: planner@example.com", sent);
			// The spreadsheet's file name, report name plus today's yyyyMMdd, appears in the sent
			// message.
			Assert.Contains(string.Format("Fitted_{0:yyyyMMdd}.xlsx", DateTime.Today), sent);
			string sheet = Path.Combine(output, string.Format("Fitted_{0:yyyyMMdd}.xlsx", DateTime.Today));
			using (var workbook = new XLWorkbook(sheet))
				Assert.Contains(workbook.Worksheet(1).RowsUsed(), row => row.Cell(1).GetString() == "SHAFT-1");
		}

		[Fact]
		public void AMissingReportsFolderLeavesTheRunnerTimedForItsNextRun()
		{
			var service = new LifeCheckIntegratorService();
			string missing = Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));
			typeof(LifeCheckIntegratorService).GetProperty("ServiceConfiguration").SetValue(service, new LifeCheckServiceConfiguration { ReportsFolder = missing, ReportFrequencyMinutes = 60 });
			var controller = new ReportRunnerController(service, new EventLog { Source = "Service.Tests" });
			// _timer is a private instance field, so it is reached through reflection.
			var timer = typeof(ReportRunnerController).GetField("_timer", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			controller.Start();
			var deadline = DateTime.Now.AddSeconds(30);
			// The wait lasts until the timer exists and is enabled, or for up to 30 seconds.
			while (!((timer.GetValue(controller) as System.Timers.Timer)?.Enabled ?? false) && DateTime.Now < deadline)
				Thread.Sleep(200);
			controller.Stop();

			Assert.True(((System.Timers.Timer)timer.GetValue(controller)).Enabled);
		}

		static bool LastRunSaved(LifeReport report, string file)
		{
			// Load can throw while the runner is still writing the file, so a failed load counts
			// as not yet saved.
			try { report.Load(file); } catch (Exception) { return false; }
			return report.OfflineLastRun != DateTime.MinValue;
		}
	}
}
