using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	public class ReattachTests
	{
		static void Click(Control form, string text)
		{
			All(form).OfType<Button>().Single(b => b.Text == text && b.Visible).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Detached as the Detach wizard leaves it: the department and its car flagged in the factory database, which is
		/// copied whole to the detached one (the wizard's own copy reads its scripts beside the test host, not the program).
		/// inTheFactory runs on the factory database after the copy; then the program goes on, as restarted, on the
		/// detached database.
		/// </summary>
		static void Detach(DesktopSession session, Location car, Action inTheFactory)
		{
			var department = GlobalSettings.Instance.LoggedInDepartment;
			department.Detach(true);
			car.Detach(department);
			new DatabaseDataAccess().DetachedUpdatesClear();
			foreach (var suffix in new[] { "", "-wal" })
				if (File.Exists(session.Server.PathFor("LifeCheck") + suffix))
					File.Copy(session.Server.PathFor("LifeCheck") + suffix, session.Server.PathFor("Detached") + suffix);
			inTheFactory();
			session.Settings["FactoryDatabaseServer"] = session.Settings["DatabaseServer"];
			session.Settings["FactoryDatabaseName"] = "LifeCheck";
			session.Settings["FactoryDatabaseUser"] = "sa";
			session.Settings["DatabaseName"] = "Detached";

			new LifeCheckDataAccess().ResetConnection("" + session.Settings["DatabaseServer"], "" + session.Settings["DatabaseName"], false, false, "sa", "", "", "");
			new DatabaseDataAccess().SetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, "" + department.Id);
			GlobalSettings.Instance.ResetSettings();
			Assert.True(GlobalSettings.Instance.LifeCheckSettings != null && GlobalSettings.Instance.DetachedMode);
			GlobalSettings.Instance.RefreshCachedTables();
		}

		/// <summary>Re-attached to the factory database through FormReattach, which reports success.</summary>
		static void Reattach(DesktopSession session, FormMain main)
		{
			var reattach = new FormReattach();
			reattach.Show(main);
			session.Answer("Successfully connected", DialogResult.OK);
			Click(reattach, "&Connect to Database");
			session.Answer<ProgressWindow>(p => { });
			session.Answer("successfully re-attached", DialogResult.OK);
			Click(reattach, "&Re-Attach");
			Assert.True(WaitFor(() => session.Dialogs.Any(d => d.Contains("re-attach"))));
			Assert.Contains(session.Dialogs, d => d.Contains("successfully re-attached"));
		}

		[Fact]
		public void ASessionRecordedInADetachedDepartmentReachesTheFactoryDatabase()
		{
			using (var session = new DesktopSession())
			{
				var user = GlobalSettings.Instance.LoggedInUser;
				var car = new Location(user.DepartmentId, "Car 1", true);
				car.Add();
				var part = new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" };
				part.Add();
				// the department's two locations: H1 goes on the car (detached with it), H2 in a store
				var stores = new[] { new Location(user.DepartmentId, "Store A"), new Location(user.DepartmentId, "Store B") };
				foreach (var store in stores)
					store.Add();
				var components = new List<Component> { new Component(true) { LifeCode = "H1", LocationId = car.Id }, new Component(true) { LifeCode = "H2", LocationId = stores[0].Id } };
				foreach (var component in components)
				{
					component.PartId = part.ID;
					component.PartNumber = part.PartNumber;
					component.Add(user);
				}
				var main = session.Start();
				Detach(session, car, () => { });

				// on the detached database a session is recorded
				ChassisHistory.AddForComponents(components, "FP1", 120);

				Reattach(session, main);
				Assert.Equal(2L, Convert.ToInt64(AllocationsTests.Scalar("SELECT COUNT(*) FROM icomponenthistory h JOIN ichassishistory s ON s.ichassishistory_id = h.ichassishistory_id WHERE s.ichassishistory_description = 'FP1'", "LifeCheck")));
			}
		}

		[Fact]
		public void AChildFittedIntoAnAssemblyAddedAfterItWhileDetachedGetsTheAssemblysFactoryId()
		{
			using (var session = new DesktopSession())
			{
				var user = GlobalSettings.Instance.LoggedInUser;
				var car = new Location(user.DepartmentId, "Car 1", true);
				car.Add();
				var store = new Location(user.DepartmentId, "Store A");
				store.Add();
				var hub = new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" };
				hub.Add();
				var upright = new Part(true) { PartNumber = "UPR-200", Description = "Upright" };
				upright.Add();
				var main = session.Start();
				// the factory goes on adding a component meanwhile, so the two databases hand out different new ids
				Detach(session, car, () => new Component(true) { PartId = hub.ID, PartNumber = hub.PartNumber, LifeCode = "F1", LocationId = store.Id }.Add(user));

				// while detached a hub is added, then an upright, and the hub is fitted into the upright
				var child = new Component(true) { PartId = hub.ID, PartNumber = hub.PartNumber, LifeCode = "H1", LocationId = store.Id };
				child.Add(user);
				var assembly = new Component(true) { PartId = upright.ID, PartNumber = upright.PartNumber, LifeCode = "U1", LocationId = store.Id };
				assembly.Add(user);
				Assert.True(child.Move(null, assembly));

				Reattach(session, main);
				Assert.Equal("U1", AllocationsTests.Scalar("SELECT p.icomponent_lifecode FROM icomponent c JOIN icomponent p ON p.icomponent_id = c.icomponent_parent_id WHERE c.icomponent_lifecode = 'H1'", "LifeCheck"));
			}
		}
	}
}
