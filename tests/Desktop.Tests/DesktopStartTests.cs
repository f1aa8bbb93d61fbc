using System.Linq;
using System.Windows.Forms;
using CALDARIO.LifeCheck;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	public class DesktopStartTests
	{
		[Fact]
		public void FormMainLoadsAgainstTheStandInAndShowsThePartsOfTheDatabase()
		{
			using (var session = new DesktopSession())
			{
				// a part in the database, and a chassis with a hub on it, for the chassis panels
				var hub = new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" };
				hub.Add();
				var car = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Car 1", true);
				car.Add();
				new Component(true) { PartId = hub.ID, PartNumber = "HUB-100", LifeCode = "H1", LocationId = car.Id }.Add(GlobalSettings.Instance.LoggedInUser);

				var main = session.Start();
				var panel = main.GetPanelBeingDisplayed();
				Assert.IsType<PartViewControl>(panel);
				var tree = Find<TreeView>(panel, "tvParts");
				WaitFor(() => All(tree.Nodes).Any(n => n.Name == "HUB-100"));
				// the chassis panels: the view lists the hub on the car; the history shows its (empty) grid
				var components = Find<TreeView>(main.DisplayPanel("Container View"), "tvComponents");
				Assert.True(WaitFor(() => All(components.Nodes).Any(n => n.Text.Contains("HUB-100"))));
				main.DisplayPanel("Container History");
				// the administration panels of teams and department settings; leaving the settings saves the department's first location
				main.DisplayPanel("Teams");
				main.DisplayPanel("Department Settings");
				Assert.IsType<PartViewControl>(main.DisplayPanel("Parts View"));
				Assert.Equal(Location.FindByName("Admin", "Location 1").Id, session.Settings["RemoveLocation"]);

				Assert.Empty(session.Dialogs);
				Assert.True(main.Visible);
				Assert.True(WaitFor(() => All(tree.Nodes).Any(n => n.Name == "HUB-100")));
				Assert.Contains(All(main).OfType<StatusStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()), i => i.Text == "Administrator [Admin] ");
			}
		}
	}
}
