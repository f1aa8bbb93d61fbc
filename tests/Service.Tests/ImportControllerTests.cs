/*
 * Each test builds a new TestDatabase on a free port, adds a Stores location, writes CSV files
 * into an Import folder under the database's data folder and starts an ImportController whose
 * configuration names that folder and Stores. The tests then poll the folder until the controller
 * has handled the files, stop it, and check the parts, the files moved to Processed or Errors, and
 * the logs under Logs. StartImport must finish its setup, with Stores and any prepared records in
 * place, before Start runs, because the controller reads both the configuration and the files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.LifeCheckIntegrator;
using LifeCheck.TestSupport;
using Xunit;

namespace Service.Tests
{
	public class ImportControllerTests
	{
		/// <summary>
		/// A new database with the location Stores, an import folder holding files (name, text), and the service's
		/// ImportController started on that folder, bringing the files into Stores.
		/// </summary>
		/// <summary>
		/// Waits (up to a minute) until no file is left in the import folder, then stops the controller.
		/// </summary>
		static void StopWhenHandled(ImportController controller, string folder)
		{
			// If the deadline passes first, the controller is still stopped and the later asserts
			// report what went wrong.
			var deadline = DateTime.Now.AddSeconds(60);
			// GetFiles searches only the top folder by default, so files moved into Processed or
			// Errors no longer count.
			while (Directory.GetFiles(folder, "*.csv").Length > 0 && DateTime.Now < deadline)
				Thread.Sleep(200);
			controller.Stop();
		}

		static ImportController StartImport(out string folder, params (string Name, string Text)[] files)
		{
			return StartImport(out folder, null, files);
		}

		/// <summary>
		/// As above, running prepare on the new database before the files are written and the import starts.
		/// </summary>
		static ImportController StartImport(out string folder, Action prepare, params (string Name, string Text)[] files)
		{
			var database = new TestDatabase(0);
			var dataAccess = new LifeCheckDataAccess();
			// The URL and key passed below are empty, so this data access talks straight to the
			// new database.
			dataAccess.DatabaseConnection.WinFormsMode = false;
			dataAccess.ResetConnection(database.ServerName, TestDatabase.Name, false, false, TestDatabase.User, TestDatabase.Password, "", "");
			dataAccess.DatabaseConnection.PrefixIdWithTable = true;

			// Stores must be stored before the configuration is built, because ImportLocationId
			// takes its Id.
			var stores = new Location(User.GetDetails("admin").DepartmentId, "Stores");
			stores.Add();
			// prepare runs after Stores exists and before any file is written, so the records it
			// makes are there when the import begins.
			prepare?.Invoke();

			folder = Path.Combine(database.DataFolder, "Import");
			Directory.CreateDirectory(folder);
			foreach (var file in files)
				File.WriteAllText(Path.Combine(folder, file.Name), file.Text);

			var service = new LifeCheckIntegratorService();
			// With a 60-minute interval, the one-minute waits can be met only by a pass made soon
			// after Start, not by a later timed one.
			typeof(LifeCheckIntegratorService).GetProperty("ServiceConfiguration").SetValue(service, new LifeCheckServiceConfiguration
			{
				ImportFolder = folder,
				ImportLocationId = stores.Id,
				ImportFrequencyMinutes = 60
			});
			var controller = new ImportController(service, new EventLog { Source = "Service.Tests" });
			controller.Start();
			return controller;
		}

		[Fact]
		public void ImportsEachCsvOfTheFolderWithoutAskingAboutUnrecognisedColumnsAndRefusesOneWithAWrongHeading()
		{
			// wrong.csv has no PART NUMBER heading, and extra.csv adds a SECTION column that the
			// other files lack.
			var controller = StartImport(out string folder,
				("parts.csv", "PART NUMBER,DESCRIPTION,TYPE\r\nSVC-1,Service test part one,A\r\nSVC-2,Service test part two,A\r\n"),
				("extra.csv", "PART NUMBER,DESCRIPTION,TYPE,SECTION\r\nSVC-4,Service test part four,A,Engine\r\n"),
				("wrong.csv", "NUMBER,DESCRIPTION\r\nSVC-3,Not imported\r\n"));
			// Both files leave the folder once handled: to Processed, or to Errors when refused.
			StopWhenHandled(controller, folder);

			Assert.Single(Directory.GetFiles(Path.Combine(folder, "Processed"), "parts_*.csv"));
			Assert.Single(Directory.GetFiles(Path.Combine(folder, "Processed"), "extra_*.csv"));
			Assert.Single(Directory.GetFiles(Path.Combine(folder, "Errors"), "wrong_*.csv"));
			Assert.NotNull(Part.FindByName("SVC-1"));
			Assert.NotNull(Part.FindByName("SVC-2"));
			Assert.NotNull(Part.FindByName("SVC-4"));
			string refusal = File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "Logs"), "wrong_*.log").Single());
			Assert.Contains("Failed Validation", refusal);
			Assert.Contains("PART NUMBER", refusal);
		}

		[Fact]
		public void APartUpdatedByALineWithBlankLimitsKeepsTheLimitsItHad()
		{
			var controller = StartImport(out string folder,
				("parts.csv", "PART NUMBER,DESCRIPTION,TYPE,LIFE NEW RACE,SERVICE NEW RACE\r\nSVC-8,Service test part eight,P,1200,300\r\nSVC-8,Part eight renamed,P,,\r\n"));
			StopWhenHandled(controller, folder);

			Part part = Part.FindByName("SVC-8");
			Assert.Equal("Part eight renamed", part.Description);
			Assert.Equal(1200f, part.DefaultLifeLimit1);
			Assert.Equal(300f, part.DefaultServiceLimit1);
		}

		[Fact]
		public void AFileWhoseHeadingRowEndsInABlankHeadingImportsItsParts()
		{
			var controller = StartImport(out string folder,
				("parts.csv", "PART NUMBER,DESCRIPTION,TYPE,\r\nSVC-10,Service test part ten,A,\r\n"));
			StopWhenHandled(controller, folder);

			Assert.DoesNotContain("Failed Validation", string.Concat(Directory.GetFiles(Path.Combine(folder, "Logs"), "parts_*.log").Select(File.ReadAllText)));
			Assert.Equal("Service test part ten", Part.FindByName("SVC-10")?.Description);
		}

		[Fact]
		public void APartUpdatedByALineNamingAnotherManufacturerOrSupplierIsSavedWithIt()
		{
			// Both are assigned inside prepare, which runs before the import, so their Ids are
			// known when the part is checked.
			Manufacturer bolt = null;
			Supplier spares = null;
			// Line 2 changes only the manufacturer, line 3 only the supplier; a blank cell keeps the stored value.
			var controller = StartImport(out string folder, () =>
				{
					new Manufacturer("Acme").Add();
					bolt = new Manufacturer("Bolt");
					bolt.Add();
					new Supplier("Parts Co").Add();
					spares = new Supplier("Spares Ltd");
					spares.Add();
				},
				("parts.csv", "PART NUMBER,DESCRIPTION,MANUFACTURER,SUPPLIER\r\n" +
					"SVC-11,Service test part eleven,Acme,Parts Co\r\nSVC-11,Service test part eleven,Bolt,\r\nSVC-11,Service test part eleven,,Spares Ltd\r\n"));
			StopWhenHandled(controller, folder);

			Part part = Part.FindByName("SVC-11");
			Assert.Equal(bolt.Id, part.ManufacturerID);
			Assert.Equal(spares.Id, part.SupplierID);
		}

		[Fact]
		public void AFileThatFailsToImportIsLoggedAndLeftAndTheOtherFilesStillImport()
		{
			var controller = StartImport(out string folder,
				("levels.csv", "PART NUMBER,DESCRIPTION,TYPE,LIFE CODE,BOM LEVEL\r\nSVC-6,Service test part six,A,L6,one\r\n"),
				("parts.csv", "PART NUMBER,DESCRIPTION,TYPE\r\nSVC-7,Service test part seven,A\r\n"));
			string logs = Path.Combine(folder, "Logs");
			// Logs may not exist yet when polling starts, so it counts as an empty log.
			string Log() => Directory.Exists(logs) ? string.Concat(Directory.GetFiles(logs, "levels_*.log").Select(File.ReadAllText)) : "";
			var deadline = DateTime.Now.AddSeconds(60);
			// StopWhenHandled cannot be used here, because levels.csv stays in the folder and the
			// loop would run out the full minute; instead this waits for parts.csv to go and for
			// the levels log to report the failure.
			while ((File.Exists(Path.Combine(folder, "parts.csv")) || !Log().Contains("failed")) && DateTime.Now < deadline)
				Thread.Sleep(200);
			controller.Stop();

			Assert.NotNull(Part.FindByName("SVC-7"));
			Assert.True(File.Exists(Path.Combine(folder, "levels.csv")));
			Assert.Contains("Import of '" + Path.Combine(folder, "levels.csv") + "' failed", Log());
		}
	}
}
