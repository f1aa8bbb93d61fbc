/*
 * Each test gets its own database: the constructor starts a Server in a fresh temp folder, points
 * the shared CALDARIODataConnection.Instance at it and runs the two database scripts. Dispose
 * stops the server and removes the folder. xUnit builds a new instance for every test, so no rows
 * carry over between tests. The tests seed rows with plain SQL through Insert or AddComponent,
 * call the program's data classes, and check the rows or values those classes return.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck;
using SqlServerStandIn;
using Xunit;

namespace LifeCheck.Tests
{
	/// <summary>
	/// Runs the program's own data classes against the SQL Server stand-in, on a database made
	/// from the program's CreateTables.sql.
	/// </summary>
	public class ComponentLifeTests : IDisposable
	{
		readonly Server _server;
		readonly string _folder;

		public ComponentLifeTests()
		{
			_folder = Path.Combine(Path.GetTempPath(), "lifecheck-" + Guid.NewGuid().ToString("N"));
			_server = new Server(_folder);
			// The port passed is 0; the connection string below reads the port actually in use
			// from _server.Port.
			_server.Start(0);
			CALDARIODataConnection.Instance.WinFormsMode = false;
			CALDARIODataConnection.Instance.ResetConnection("tcp:127.0.0.1," + _server.Port, "LifeCheckTest", false, false, "sa", "x");
			// Pooling is switched off so that disposing a connection really closes it, and no
			// pooled connection outlives the server stopped in Dispose.
			CALDARIODataConnection.Instance.ConnectionString = CALDARIODataConnection.Instance.ConnectionString + ";Pooling=false";
			using (var conn = DataAccessBase.CreateOpenConnectionFromString(CALDARIODataConnection.Instance.ConnectionString))
			{
				// Tables are created first, then the stored procedures that run against them.
				DataAccessBase.ExecuteScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database Scripts", "CreateTables.sql"), conn);
				DataAccessBase.ExecuteScript(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database Scripts", "CreateStoredProcedures.sql"), conn);
			}
		}

		public void Dispose()
		{
			_server.Stop();
			// An IOException here is swallowed so a file still held open cannot fail a test whose
			// assertions already passed.
			try { Directory.Delete(_folder, true); } catch (IOException) { }
		}

		/// <summary>
		/// Appending SCOPE_IDENTITY returns the id of the row just inserted in the same round trip.
		/// It is cast to int in SQL because SCOPE_IDENTITY yields a numeric, which would not unbox
		/// to int. Callers inserting link rows simply ignore the result.
		/// </summary>
		int Insert(string sql)
		{
			using (var conn = DataAccessBase.CreateOpenConnectionFromString(CALDARIODataConnection.Instance.ConnectionString))
			using (var cmd = new SqlCommand(sql + "; SELECT CAST(SCOPE_IDENTITY() AS int)", conn))
				return (int)cmd.ExecuteScalar();
		}

		/// <summary>
		/// A part of a new gearbox class and one of its components with 1000 to run (2000 in
		/// test), nothing run yet.
		/// </summary>
		int AddComponent(int factorId)
		{
			int partClassId = Insert("INSERT INTO ipartclass (ipartclass_name, ipartclass_category, ipartclass_iscomponent) VALUES (N'Gearbox', N'Drive', 1)");
			// The part carries the factorId it is given, which lets the circuit test attach a
			// weighting factor to it.
			int partId = Insert($"INSERT INTO ipart (ipart_number, ipart_type, ipartclass_id, ipart_islifed, ifactor_id, ipart_deleted) VALUES (N'GB-100', 0, {partClassId}, 1, {factorId}, NULL)");
			// Life new is 1000 and test life new is 2000, with every run counter at 0, so LifeLeft
			// starts at exactly 1000.
			return Insert($"INSERT INTO icomponent (ipart_id, icomponent_lifecode, icomponent_life_new, icomponent_life_test_new, icomponent_distance_run, " +
				$"icomponent_life_weighted, icomponent_duration_run, icomponent_duration2_run, icomponent_status, ilocation_id, icomponent_deleted) VALUES ({partId}, N'001', 1000, 2000, 0, 0, 0, 0, 0, 0, NULL)");
		}

		[Fact]
		public void AddingASessionTakesItsDistanceOffTheLifeLeftOnce()
		{
			int componentId = AddComponent(0);
			Component component = Component.Find(componentId);
			Assert.Equal(1000f, component.LifeLeft);

			var session = new ChassisHistory("Practice 1", 120f, 45);
			session.Add();
			// Expected result: 1000 minus the session's 120 gives 880 life left, and 2000 minus
			// 120 gives 1880 test life left.
			component.AddSession(session);

			Component after = Component.Find(componentId);
			Assert.Equal(880f, after.LifeLeft);
			Assert.Equal(1880f, after.LifeTestLeft);

			// The same session added again is recognised from the component's history.
			after.AddSession(session);
			// A second AddSession with the same session must leave 880, not drop to 760.
			Assert.Equal(880f, Component.Find(componentId).LifeLeft);
		}

		[Fact]
		public void ASessionAtACircuitWeighsItsDistanceByThePartsFactor()
		{
			int factorId = Insert("INSERT INTO ifactornames (ifactornames_name) VALUES (N'Kerbs')");
			int circuitId = Insert("INSERT INTO icircuit (icircuit_name, icircuit_lap_distance, icircuit_order) VALUES (N'Monza', 5.8, 1)");
			// The Kerbs factor is 1.5 at Monza, and the component's part is created with that
			// factor.
			Insert($"INSERT INTO ifactorvalues (icircuit_id, ifactor_id, ifactorvalues_value) VALUES ({circuitId}, {factorId}, 1.5)");
			int componentId = AddComponent(factorId);

			// The session's circuit text "Monza" matches the circuit row inserted above.
			var session = new ChassisHistory("Monza", 120f, 45) { SessionName = "Race" };
			session.Add();
			Component.Find(componentId).AddSession(session);

			Component after = Component.Find(componentId);
			// Life left still drops by the plain 120 to 880, while the weighted distance is 120 ×
			// 1.5 = 180. The component history's factored total must agree at 180.
			Assert.Equal(880f, after.LifeLeft);
			Assert.Equal(180f, after.WeightedDistanceRun);
			Assert.Equal(180f, ComponentHistoryList.GetForComponent(componentId).FactoredDistanceRecorded());
		}

		[Fact]
		public void ANewFaultsFirstUpdateRecordsOnlyWhatWasChangedAfterItWasCreated()
		{
			GlobalSettings.Instance.LoggedInDepartment = new Department("Race"); // whose name each fault's history carries
			GlobalSettings.Instance.LoggedInDepartment.Add();
			var fault = new Fault("F-1", new Person(), DateTime.Now, null) { Title = "Leak", Description = "Oil under the car" };
			fault.Add();

			fault.Title = "Oil leak";
			fault.Update();

			// The descriptions are sorted, so the order of history rows does not matter. Exactly
			// two entries are expected, and the update names only the Title change.
			Assert.Equal(new[] { "Fault Created - Leak", "Fault Updated, Change(s) - 'Title' Changed to 'Oil leak'" },
				FaultHistoryList.GetAll(fault).Select(h => h.Description).OrderBy(d => d));
		}

		[Fact]
		public void AFaultsAreaChangedAfterItWasReadShowsAndRecordsTheNewArea()
		{
			var areas = new[] { "Engine", "Gearbox", "Brakes" }.Select(name => new FaultArea(name)).ToArray();
			foreach (var area in areas)
				area.Add();
			var fault = new Fault("F-1", new Person(), DateTime.Now, null) { FaultAreaId = areas[0].Id };
			// The fault is never added to the database; its area is resolved from FaultAreaId
			// alone.
			Assert.Equal("Engine", fault.FaultArea.Name);

			fault.FaultAreaId = areas[1].Id;
			fault.FaultAreaId = areas[2].Id;

			Assert.Equal("Brakes", fault.FaultArea.Name);
			// Each change is recorded against the area that was current just before it, giving a
			// chain Engine→Gearbox→Brakes rather than one entry from Engine.
			Assert.Equal(new[] { "'Area' Changed from 'Engine' to 'Gearbox'", "'Area' Changed from 'Gearbox' to 'Brakes'" }, fault.Changes);
		}

		[Fact]
		public void AComponentHistoryWhoseSessionIsGoneHasNoDateOrDescription()
		{
			int componentId = AddComponent(0);
			// 999 is a session id that matches no session row.
			Component.Find(componentId).AddComponentHistory(999);

			ComponentHistory history = ComponentHistoryList.GetForComponent(componentId).Single();
			Assert.Equal(DateTime.MinValue, history.Date);
			Assert.Equal("", history.Description);
		}

		[Fact]
		public void ANewComponentOfAPartWhoseComponentsWereDeletedGetsThePartsServiceCheck()
		{
			int serviceId = Insert("INSERT INTO ichecknames (ichecknames_name) VALUES (N'Service')");
			int deletedId = AddComponent(0);
			// The component about to be deleted has its own Service values of 300 and 600, which
			// the new component must not inherit.
			Insert($"INSERT INTO icheckvalues (ichecktype_id, icomponent_id, icheckvalues_life_new, icheckvalues_test_new) VALUES ({serviceId}, {deletedId}, 300, 600)");
			Component.Find(deletedId).Delete();
			Part part = Part.FindByName("GB-100");
			part.DefaultServiceLimit1 = 400;
			part.DefaultServiceLimit2 = 800;
			part.Update();

			var component = new Component(true) { PartId = part.ID, PartNumber = part.PartNumber, LifeCode = "002" };
			component.Add();

			CheckValue service = Component.Find(component.Id).GetCheckValue("Service");
			// The new component takes the part's defaults, 400 and 800, not the deleted
			// component's 300 and 600.
			Assert.Equal(400f, service.LifeNew);
			Assert.Equal(800f, service.TestNew);
		}

		[Fact]
		public void ATeamIsReferencedOnceAChassisNamesIt()
		{
			var team = new Team("Blue");
			team.Add();
			Assert.False(new LifeCheckDataAccess().TeamIsReferenced(team));

			// A chassis row carrying the team's id is enough to make the team count as referenced.
			Insert($"INSERT INTO ichassisdetails (ichassisdetails_name, team_id) VALUES (N'Car 1', {team.Id})");
			Assert.True(new LifeCheckDataAccess().TeamIsReferenced(team));
		}

		[Fact]
		public void TheFirstSubSectionIsZeroWhenThereAreNoSubSections()
		{
			// This database has no subsections.
			Assert.Equal(0, new LifeCheckDataProvider().GetFirstSubSection());
			// Both the provider and the data-access class must return 0 rather than throw on the
			// empty table.
			Assert.Equal(0, new LifeCheckDataAccess().GetFirstSubSection());
		}

		[Fact]
		public void AStoredProcedureThatFailsHandsItsErrorToTheCaller()
		{
			using (var conn = DataAccessBase.CreateOpenConnectionFromString(CALDARIODataConnection.Instance.ConnectionString))
				Assert.ThrowsAny<Exception>(() => new DbStoredProcedure(conn).ExecSProc("usp_lifecheck_missing"));
		}

		[Fact]
		public void RemovingACalibrationFromAPartKeepsThePartsOtherCalibrations()
		{
			int partId = Insert("INSERT INTO ipart (ipart_number, ipart_type, ipart_deleted) VALUES (N'BR-100', 0, NULL)");
			int torque = Insert("INSERT INTO icalibration (icalibration_name) VALUES (N'Torque')");
			int wear = Insert("INSERT INTO icalibration (icalibration_name) VALUES (N'Wear')");
			Insert($"INSERT INTO partcalibration (ipart_id, icalibration_id) VALUES ({partId}, {torque})");
			Insert($"INSERT INTO partcalibration (ipart_id, icalibration_id) VALUES ({partId}, {wear})");

			// The Calibration passed carries only the Id, which is all the delete needs here.
			new DatabaseDataAccess().CalibrationDeleteForPart(new Calibration { Id = torque }, partId);

			using (var conn = DataAccessBase.CreateOpenConnectionFromString(CALDARIODataConnection.Instance.ConnectionString))
			using (var cmd = new SqlCommand($"SELECT icalibration_id FROM partcalibration WHERE ipart_id = {partId}", conn))
			using (var reader = cmd.ExecuteReader())
			{
				// Exactly one link row must remain for the part, and it must be Wear.
				Assert.True(reader.Read());
				Assert.Equal(wear, reader.GetInt32(0));
				Assert.False(reader.Read());
			}
		}

		[Fact]
		public void AnEventsSessionsAreListed()
		{
			int eventId = Insert("INSERT INTO ieventname (ieventname_name) VALUES (N'Monza')");
			int otherId = Insert("INSERT INTO ieventname (ieventname_name) VALUES (N'Spa')");
			Insert($"INSERT INTO ieventsession (ieventname_id, isession_id) VALUES ({eventId}, 3)");
			Insert($"INSERT INTO ieventsession (ieventname_id, isession_id) VALUES ({otherId}, 4)");
			Insert($"INSERT INTO ieventsession (ieventname_id, isession_id) VALUES ({eventId}, 5)");

			// Sessions 3 and 5 come back in insertion order, and Spa's session 4 is excluded.
			// Assert.Equal on sequences is order-sensitive.
			Assert.Equal(new[] { 3, 5 }, EventSessions.GetAll(new EventName { Id = eventId }).Select(s => s.SessionId));
		}
	}
}
