/*
 * Builds the program's own database on a SqlServerStandIn server once per test class, using
 * DatabaseDataAccess.CreateDatabase. It then exercises real data paths against it: settings,
 * purchase order payment, service sheet answers, and adding, changing, soft-deleting and merging
 * parts, components and chassis. The ProgramDatabase fixture owns the server and its folder. Each
 * test instance reconnects the shared connection and logs in as admin, so a test that leaves the
 * connection elsewhere does not affect the next one.
 */
using System;
using System.IO;
using System.Linq;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck;
using SqlServerStandIn;
using Xunit;

namespace SqlServer.Tests
{
	// The SQL Server stand-in on a free loopback port, with the program's database built on it by the setup wizard's
	// own DatabaseDataAccess.CreateDatabase from the 'Database Scripts' beside the test assembly.
	public sealed class ProgramDatabase : IDisposable
	{
		public const string Name = "LifeCheckTest";
		readonly Server _server;
		readonly string _folder;
		/// <summary>
		/// This holds CreateDatabase's return value. The first test expects 0.
		/// </summary>
		public readonly int Created;

		public ProgramDatabase()
		{
			_folder = Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"));
			_server = new Server(_folder);
			_server.Start(0);
			CALDARIODataConnection.Instance.WinFormsMode = false;
			// The shared connection must point at the new server before CreateDatabase runs, since
			// CreateDatabase is called with no connection argument.
			Connect();
			Created = new DatabaseDataAccess().CreateDatabase();
		}

		// as the setup wizard points the program at its server: a SQL login, ids named <table>_id
		public void Connect()
		{
			var da = new LifeCheckDataAccess();
			// The connection uses the lifecheck SQL login. The server is given as "host,port" with
			// no tcp: prefix.
			da.ResetConnection("127.0.0.1," + _server.Port, Name, false, false, "lifecheck", "LifeCheck1");
			da.DatabaseConnection.PrefixIdWithTable = true;
		}

		public void Dispose()
		{
			_server.Stop();
			try { Directory.Delete(_folder, true); } catch (IOException) { }
		}
	}

	/// <summary>
	/// IClassFixture gives every test in this class the same ProgramDatabase, so rows added by one
	/// test stay visible to later ones.
	/// </summary>
	public class ProgramDatabaseTests : IClassFixture<ProgramDatabase>
	{
		readonly ProgramDatabase _db;

		public ProgramDatabaseTests(ProgramDatabase db)
		{
			_db = db;
			// Reconnecting here undoes a test that left the shared connection on master.
			_db.Connect();
			var admin = User.GetDetails("admin");
			// The admin row created by the scripts must accept this password. Admin then becomes
			// the logged-in user whom deletions record.
			Assert.True(admin.CheckPassword("LifeCheck1"));
			GlobalSettings.Instance.LoggedInUser = admin;
		}

		[Fact]
		public void CreateDatabaseBuildsTheDatabaseFromTheScriptsAndTheConnectionValidates()
		{
			Assert.Equal(0, _db.Created);
			Assert.Equal(0, new DatabaseDataAccess().ValidateDatabaseConnection());
			_db.Connect();   // the validation leaves the shared connection string on 'master'
			int major = 0, minor = 0;
			new LifeCheckDataAccess().ReadDatabaseVersion(ref major, ref minor);
			// 5.74 is the version that the creation scripts leave in the database.
			Assert.Equal(5, major);
			Assert.Equal(74, minor);
		}

		[Fact]
		public void SettingIsAddedOnceAndThenOverwritten()
		{
			var data = new LifeCheckDataProvider();
			string value;
			// GetSetting returns -1 for a key that has no row yet and 0 once the key exists.
			Assert.Equal(-1, data.GetSetting(900, out value));
			data.SetSetting(900, "first");
			data.SetSetting(900, "second");
			Assert.Equal(0, data.GetSetting(900, out value));
			Assert.Equal("second", value);
			// Only one row for key 900 remains, so the second SetSetting overwrote the first and
			// did not add another.
			Assert.Equal(1, new LifeCheckDataAccess().EnumerateSettings().Select("isettings_key = 900").Length);
		}

		[Fact]
		public void PayingAnOrderRecordsEachLinesOwnValueAsItsAmountPaid()
		{
			var order = new PurchaseOrder { Number = "PO-PAY", CostCentre = "Race", RequestedBy = "admin", RequiredBy = "admin", AuthorisedBy = "admin" };
			order.Add();
			// Each tuple holds part number, ordered count and unit cost: 2 × 10 = 20 and 1 × 5 =
			// 5, which total the 25 paid below.
			foreach (var item in new[] { Tuple.Create("DISC-300", 2, 10m), Tuple.Create("NUT-400", 1, 5m) })
			{
				PurchaseOrderLine line = order.AddLine();
				line.PartID = AddPart(item.Item1).ID;
				line.OrderedCount = item.Item2;
				line.UnitCost = item.Item3;
				line.Add();
			}

			order.PayInvoice(true, 25m);

			var paid = PurchaseOrder.GetPurchaseOrder("PO-PAY");
			Assert.Equal(25m, paid.AmountPaid);
			// Sorted, the lines' amounts paid are 5 and 20, each equal to its own count times unit
			// cost.
			Assert.Equal(new[] { 5m, 20m }, paid.Lines.Cast<PurchaseOrderLine>().Select(l => l.AmountPaid).OrderBy(a => a));
		}

		[Fact]
		public void AChangedServiceSheetAnswerIsSavedOnItsOwnRow()
		{
			var sheet = new ServiceSheet("Gearbox service");
			sheet.Add();
			// All three questions belong to the Gearbox section of one sheet.
			var questions = new[] { "Oil drained?", "Seals checked?", "Torque set?" }.Select(text => new ServiceSheetQuestion(sheet, "Gearbox", "", text)).ToArray();
			foreach (var question in questions)
				question.Add();
			var part = AddPart("GBX-500");
			var store = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Service bay", false);
			store.Add();
			var component = new Component(true) { PartId = part.ID, PartNumber = part.PartNumber, LifeCode = "G1", LocationId = store.Id };
			component.Add(GlobalSettings.Instance.LoggedInUser);
			var completed = new ServiceSheetCompleted(sheet, component, 0, DateTime.Today, "Service", "");
			completed.Add();
			// the first question is left unanswered
			new ServiceSheetAnswer(completed, questions[1], "yes", "").Add();
			new ServiceSheetAnswer(completed, questions[2], "no", "").Add();

			// The answer is looked up by question id, since the first question has no answer row.
			var seals = completed.Answers.Single(a => a.ServiceSheetQuestionId == questions[1].Id);
			seals.Answer = "replaced";
			seals.Update();

			var answers = completed.Answers;
			Assert.Equal("replaced", answers.Single(a => a.ServiceSheetQuestionId == questions[1].Id).Answer);
			// Torque stays "no", so the update changed only the seals answer's row.
			Assert.Equal("no", answers.Single(a => a.ServiceSheetQuestionId == questions[2].Id).Answer);
		}

		static Part AddPart(string number)
		{
			var part = new Part(true) { PartNumber = number, Description = "Wheel hub" };
			part.Add();
			// A zero ID would mean the add did not write a row.
			Assert.NotEqual(0, part.ID);
			return part;
		}

		[Fact]
		public void PartIsAddedReadBackChangedAndDeleted()
		{
			int id = AddPart("HUB-100").ID;
			// Constructing a Part from an id reads it back from the database.
			var read = new Part(id);
			Assert.Equal("HUB-100", read.PartNumber);
			Assert.Equal("Wheel hub", read.Description);

			read.Description = "Front wheel hub";
			read.Update();
			Assert.Equal("Front wheel hub", new Part(id).Description);

			// Part.Delete first lists the part's components, through a query that SQL Server rejects (alias IF, reported)
			new LifeCheckDataProvider().PartDelete(read);
			Assert.Null(Part.FindByName("HUB-100"));
			// The deleted part can still be read by id and carries who deleted it and when.
			// FindByName no longer returns it.
			var deleted = new Part(id);
			Assert.Equal("admin", deleted.DeletedBy);
			Assert.NotEqual(DateTime.MinValue, deleted.DeletedDate);
		}

		[Fact]
		public void ADeletedPartIsNotListedForSynchronisation()
		{
			var part = AddPart("PIN-500");
			part.Description = "Locking pin";
			part.Update();
			new LifeCheckDataProvider().PartDelete(part);

			// The part was updated before deletion, yet the deletion keeps it out of the parts to
			// synchronise.
			Assert.DoesNotContain(new DatabaseDataAccess().EnumeratePartsToSynchronize(), p => p.ID == part.ID);
		}

		[Fact]
		public void MergingChassisKeepsTheOldestChassisNotALocationOfTheSameName()
		{
			int department = GlobalSettings.Instance.LoggedInUser.DepartmentId;
			// A non-chassis location named Car 7 is added first, so it has the oldest id. The
			// merge must still skip it and choose the first chassis.
			var store = new Location(department, "Car 7", false);
			store.Add();
			var first = new Location(department, "Car 7", true);
			first.Add();
			var second = new Location(department, "Car 7", true);
			second.Add();
			var part = AddPart("NUT-400");
			var component = new Component(true) { PartId = part.ID, PartNumber = part.PartNumber, LifeCode = "N1", LocationId = second.Id };
			component.Add(GlobalSettings.Instance.LoggedInUser);

			// The component starts on the second Car 7 chassis and must end up on the first, not
			// on the store of the same name.
			new CALDARIO.LifeCheck.Database.DatabaseDataAccess().Diagnostic_Fix_MergeChassis();

			Assert.Equal(first.Id, Component.Find(component.Id).LocationId);
		}

		[Fact]
		public void ComponentIsAddedReadBackChangedAndDeleted()
		{
			var part = AddPart("AXLE-200");
			var store = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Store", false);
			store.Add();
			// not part.AddComponent: it lists the part's components first (the rejected query again)
			var component = new Component(true) { PartId = part.ID, PartNumber = part.PartNumber, LifeCode = "A1", LocationId = store.Id, BatchNumber = "B-1" };
			component.Add(GlobalSettings.Instance.LoggedInUser);
			Assert.NotEqual(0, component.Id);

			// the Parts View's list of a part's components; the part has no class, as the New Part form leaves it
			Assert.False(Assert.Single(ComponentList.GetAll(part)).Part.IsRetired);

			var read = Component.Find(component.Id);
			Assert.Equal(part.ID, read.PartId);
			Assert.Equal("A1", read.LifeCode);
			Assert.Equal(store.Id, read.LocationId);
			Assert.Equal("B-1", read.BatchNumber);

			read.BatchNumber = "B-2";
			read.Update();
			Assert.Equal("B-2", Component.Find(component.Id).BatchNumber);

			// Component.Delete first lists the children, through the same rejected query as Part.Delete
			new LifeCheckDataProvider().ComponentDelete(read);
			// Find hides a deleted component, while passing true as the second argument returns it
			// with IsDeleted set.
			Assert.Null(Component.Find(component.Id));
			Assert.True(Component.Find(component.Id, true).IsDeleted);
		}
	}
}
