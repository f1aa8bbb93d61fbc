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

				// detached as the Detach wizard leaves it: the department and its car flagged in the factory database, which is
				// copied whole to the detached one (the wizard's own copy reads its scripts beside the test host, not the program)
				var department = GlobalSettings.Instance.LoggedInDepartment;
				department.Detach(true);
				car.Detach(department);
				new DatabaseDataAccess().DetachedUpdatesClear();
				foreach (var suffix in new[] { "", "-wal" })
					if (File.Exists(session.Server.PathFor("LifeCheck") + suffix))
						File.Copy(session.Server.PathFor("LifeCheck") + suffix, session.Server.PathFor("Detached") + suffix);
				session.Settings["FactoryDatabaseServer"] = session.Settings["DatabaseServer"];
				session.Settings["FactoryDatabaseName"] = "LifeCheck";
				session.Settings["FactoryDatabaseUser"] = "sa";
				session.Settings["DatabaseName"] = "Detached";

				// the program restarted on the detached database, where a session is recorded
				new LifeCheckDataAccess().ResetConnection("" + session.Settings["DatabaseServer"], "" + session.Settings["DatabaseName"], false, false, "sa", "", "", "");
				new DatabaseDataAccess().SetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, "" + department.Id);
				GlobalSettings.Instance.ResetSettings();
				Assert.True(GlobalSettings.Instance.LifeCheckSettings != null && GlobalSettings.Instance.DetachedMode);
				GlobalSettings.Instance.RefreshCachedTables();
				ChassisHistory.AddForComponents(components, "FP1", 120);

				// re-attached to the factory database
				var reattach = new FormReattach();
				reattach.Show(main);
				session.Answer("Successfully connected", DialogResult.OK);
				Click(reattach, "&Connect to Database");
				session.Answer<ProgressWindow>(p => { });
				session.Answer("successfully re-attached", DialogResult.OK);
				Click(reattach, "&Re-Attach");
				Assert.True(WaitFor(() => session.Dialogs.Any(d => d.Contains("re-attach"))));
				Assert.Contains(session.Dialogs, d => d.Contains("successfully re-attached"));
				Assert.Equal(2L, Convert.ToInt64(AllocationsTests.Scalar("SELECT COUNT(*) FROM icomponenthistory h JOIN ichassishistory s ON s.ichassishistory_id = h.ichassishistory_id WHERE s.ichassishistory_description = 'FP1'", "LifeCheck")));
			}
		}
	}
}
