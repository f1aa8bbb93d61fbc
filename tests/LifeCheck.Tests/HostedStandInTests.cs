/*
 * Each test starts a fresh SqlServerStandIn on a free port in its own temp folder, builds the
 * schema from the program's scripts, then starts LifeCheckHostedStandIn in process and points the
 * shared CALDARIODataConnection singleton at both with a Web API URL and key. The data provider
 * and business objects then go over HTTP, and the tests read the results back the same way or,
 * once, with plain SQL. One test instead launches the hosted service as its own process under
 * mono. xUnit builds a new instance per test, so Dispose must undo the singleton settings each
 * test leaves behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.IO;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck;
using Xunit;

namespace LifeCheck.Tests
{
	/// <summary>
	/// The data layer in Web API mode (WebApiUrl set) against the stand-in of the hosted service, which keeps the data
	/// in the SQL Server stand-in.
	/// </summary>
	public class HostedStandInTests : IDisposable
	{
		readonly SqlServerStandIn.Server _sql;
		readonly LifeCheckHostedStandIn.Server _hosted = new LifeCheckHostedStandIn.Server();
		readonly string _folder = Path.Combine(Path.GetTempPath(), "lifecheck-hosted-" + Guid.NewGuid().ToString("N"));

		public HostedStandInTests()
		{
			_sql = new SqlServerStandIn.Server(_folder);
			_sql.Start(0);
			CALDARIODataConnection.Instance.WinFormsMode = false;
			// The first reset has no Web API URL, so the scripts below run straight against the
			// database before the hosted service is started and the URL and key are added.
			CALDARIODataConnection.Instance.ResetConnection("tcp:127.0.0.1," + _sql.Port, "LifeCheckTest", false, false, "sa", "x");
			using (var conn = DataAccessBase.CreateOpenConnectionFromString(CALDARIODataConnection.Instance.ConnectionString))
			{
				DataAccessBase.ExecuteScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database Scripts", "CreateTables.sql"), conn);
				DataAccessBase.ExecuteScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database Scripts", "CreateStoredProcedures.sql"), conn);
			}
			_hosted.Start(0);
			CALDARIODataConnection.Instance.ResetConnection("tcp:127.0.0.1," + _sql.Port, "LifeCheckTest", false, false, "sa", "x",
				"http://127.0.0.1:" + _hosted.Port + "/", "local-hosting-key");
		}

		public void Dispose()
		{
			// The connection and department are process-wide singletons, so they are emptied here,
			// before the servers stop, and the next test starts from a clean state.
			CALDARIODataConnection.Instance.ResetConnection("", "", false, false, "", "");
			GlobalSettings.Instance.LoggedInDepartment = null;
			_hosted.Stop();
			_sql.Stop();
			// A folder that cannot be removed is left behind rather than failing the test.
			try { Directory.Delete(_folder, true); } catch (IOException) { }
		}

		[Fact]
		public void APartAddedInWebApiModeIsReadBackFromTheDatabase()
		{
			var provider = new LifeCheckDataProvider();
			Assert.True(provider.UseWebAPI);
			int id = provider.PartAdd(new Part { PartNumber = "WEB-100", Description = "Added over the Web API" });

			Part read = provider.PartGetDetails("WEB-100");
			Assert.Equal(id, read.ID);
			Assert.Equal("Added over the Web API", read.Description);
			// A plain SqlConnection bypasses the Web API, proving the row really reached the ipart
			// table and did not just come back from the service.
			using (var conn = new SqlConnection(CALDARIODataConnection.Instance.ConnectionString))
			{
				conn.Open();
				Assert.Equal("WEB-100", new SqlCommand("SELECT ipart_number FROM ipart WHERE ipart_id = " + id, conn).ExecuteScalar());
			}
		}

		[Fact]
		public void AChassisTypeAddedInWebApiModeIsListed()
		{
			var provider = new LifeCheckDataProvider();
			int id = provider.ChassisTypeAdd(new ChassisType("GT3"));

			Assert.Contains(provider.EnumerateChassisTypes(), t => t.Id == id && t.Name == "GT3");
		}

		[Fact]
		public void FaultsAreListedInWebApiModeWithNoTeamOrChassisTypeFilter()
		{
			GlobalSettings.Instance.LoggedInDepartment = new Department("Race"); // whose name each fault's history carries
			GlobalSettings.Instance.LoggedInDepartment.Add();
			var priority = new FaultPriority("Low", "#008000");
			priority.Add();
			var status = new FaultStatus("Open");
			status.Add();
			foreach (string title in new[] { "Leak", "Vibration" })
				new Fault("F-" + title, new Person(), DateTime.Now, null) { Title = title, FaultPriorityId = priority.Id, FaultStatusId = status.Id }.Add();

			Faults faults = Faults.GetAll(null, null, null, null, null, null, null, null, null, null, true, true, true, "");

			// Sorting the titles makes the check independent of the order in which the service
			// returns faults.
			Assert.Equal(new[] { "Leak", "Vibration" }, faults.Select(f => f.Title).OrderBy(t => t));
		}

		[Fact]
		public void FaultsAddedInWebApiModeKeepTheirNumbersAndIds()
		{
			var provider = new LifeCheckDataProvider();
			var ids = new List<int>();
			foreach (string title in new[] { "Leak", "Vibration" })
			{
				// numbered as New Fault numbers a fault of no event: the day's faults found, plus one
				string number = "F20261214_" + (Faults.FindAll("F20261214").Count + 1).ToString("D3");
				ids.Add(provider.FaultAdd(new Fault(number, new Person(), DateTime.Now, null) { Title = title }));
			}

			Faults faults = Faults.FindAll("F20261214");
			Assert.Equal(new[] { "F20261214_001", "F20261214_002" }, faults.Select(f => f.FaultNumber));
			// FindAll must return the faults in the order they were added, since the ids are
			// compared position by position.
			Assert.Equal(ids, faults.Select(f => f.Id));
			// a component linked to a fault is read back by the fault's id
			provider.FaultComponentAdd(new FaultComponent(ids[0], 7));
			Assert.Equal(7, Assert.Single(faults[0].FaultComponents).ComponentId);

			// a fault read back starts with no pending changes, so a title-only edit writes only the title's line
			GlobalSettings.Instance.LoggedInDepartment = new Department("Race"); // whose name each fault's history carries
			GlobalSettings.Instance.LoggedInDepartment.Add();
			faults[0].Title = "Loose bolt";
			faults[0].Update();
			// Assert.Single also proves that no line was written for the fields that were not
			// changed.
			Assert.Equal("Fault Updated, Change(s) - 'Title' Changed to 'Loose bolt'", Assert.Single(FaultHistoryList.GetAll(faults[0])).Description);
		}

		[Fact]
		public void AnAdministratorDepartmentIsDeletedInWebApiModeWhileAnotherRemains()
		{
			// Race is added first and is never deleted, so after Test goes exactly one department
			// is left to list.
			new Department("Race") { AccessLevel = Department.AccessLevels.Administrator }.Add();
			var test = new Department("Test") { AccessLevel = Department.AccessLevels.Administrator };
			test.Add();
			// the hosted service as deployed: a process of its own over the database, which this program reaches only through it
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LifeCheckHostedStandIn.exe");
			// Standard output is redirected so that its first line can serve as the ready signal;
			// ReadLine blocks until the process prints it.
			using (var hosted = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {port} --server 127.0.0.1,{_sql.Port} --database LifeCheckTest --user sa --password x") { UseShellExecute = false, RedirectStandardOutput = true }))
			{
				try
				{
					Assert.StartsWith("LifeCheckHostedStandIn listening", hosted.StandardOutput.ReadLine());
					// Server, database and credentials are empty and only the URL and key are
					// given, so this data access can reach the database only through the child
					// process.
					CALDARIODataConnection.Instance.ResetConnection("", "", false, false, "", "", "http://127.0.0.1:" + port + "/", "local-hosting-key");
					var data = new LifeCheckDataAccess();

					Assert.True(data.DepartmentDelete(test));
					Assert.Equal(new[] { "Race" }, data.EnumerateDepartments().Cast<Department>().Select(d => d.Name));
				}
				finally
				{
					// Killing the process in finally keeps it from outliving the test when an
					// assertion fails.
					hosted.Kill();
				}
			}
		}

		[Fact]
		public void APartsAndAChassissComponentsAreListedInWebApiMode()
		{
			var provider = new LifeCheckDataProvider();
			var chassis = new Location(0, "Car 1", true);
			chassis.Add();
			int partId = provider.PartAdd(new Part { PartNumber = "WEB-200" });
			var component = new Component { PartId = partId, PartNumber = "WEB-200", LifeCode = "C1", LocationId = chassis.Id };
			component.Add(null, false);

			// Single fails unless exactly one component is found, both on the chassis and under
			// the part.
			Assert.Equal(component.Id, provider.EnumerateComponentsOnChassis(chassis, new List<SubSection>()).Single().Id);
			Assert.Equal(component.Id, provider.GetPartComponents(partId, 0, false, new List<int>()).Single().Id);
		}
	}
}
