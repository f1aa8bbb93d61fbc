using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using Xunit;

namespace Desktop.Tests
{
	public class DesktopStartTests
	{
		static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control d in All(c))
					yield return d;
			}
		}

		static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
		{
			foreach (TreeNode n in nodes)
			{
				yield return n;
				foreach (TreeNode m in All(n.Nodes))
					yield return m;
			}
		}

		[Fact]
		public void FormMainLoadsAgainstTheStandInAndShowsThePartsOfTheDatabase()
		{
			string folder = Path.Combine(Path.GetTempPath(), "desktop-tests-" + Guid.NewGuid().ToString("N"));
			var server = new SqlServerStandIn.Server(folder);
			server.Start(0);
			try
			{
				// the settings the program starts from: its database on the stand-in, and the program's own auto-logon as admin
				var settings = (ApplicationSettingsBase)typeof(FormMain).Assembly.GetType("CALDARIO.LifeCheck.Properties.Settings").GetProperty("Default").GetValue(null);
				settings["LifeCheckInitialised"] = true;
				settings["DatabaseServer"] = "127.0.0.1," + server.Port;
				settings["DatabaseName"] = "LifeCheck";
				settings["DatabaseTrustedConnection"] = false;
				settings["DatabaseUser"] = "sa";
				settings["DatabasePassword"] = "";
				settings["InitialScreen"] = "Parts View";
				settings["AutoLogon"] = true;
				settings["AutoLogonUser"] = "admin";
				settings["AutoLogonPwd"] = new SimpleAES().EncryptToString("LifeCheck1");

				// the database made by the setup wizard's own step, and a part in it
				var da = new LifeCheckDataAccess();
				da.ResetConnection("127.0.0.1," + server.Port, "LifeCheck", false, false, "sa", "", "", "");
				Assert.Equal(0, new DatabaseDataAccess().CreateDatabase());
				da.ResetConnection("127.0.0.1," + server.Port, "LifeCheck", false, false, "sa", "", "", "");
				da.DatabaseConnection.PrefixIdWithTable = true;
				GlobalSettings.Instance.LoggedInUser = User.GetDetails("admin");
				var hub = new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" };
				hub.Add();
				// and a chassis with a hub on it, for the chassis panels
				var car = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Car 1", true);
				car.Add();
				new Component(true) { PartId = hub.ID, PartNumber = "HUB-100", LifeCode = "H1", LocationId = car.Id }.Add(GlobalSettings.Instance.LoggedInUser);

				// the trial's registration dialog is answered as a user would (Enter: Continue Trial); any other dialog is closed and fails the test
				var dialogs = new List<string>();
				using (var timer = new Timer { Interval = 250 })
				{
					timer.Tick += (s, e) =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
						{
							dialogs.Add(form.GetType().Name + ": " + form.Text);
							if (form is RegistrationForm)
								form.AcceptButton.PerformClick();
							else
								form.Close();
						}
					};
					timer.Start();

					using (var main = new FormMain())
					{
						main.Show();
						var panel = main.GetPanelBeingDisplayed();
						Assert.IsType<PartViewControl>(panel);
						var tree = All(panel).OfType<TreeView>().Single(t => t.Name == "tvParts");
						var clock = Stopwatch.StartNew();
						while (!All(tree.Nodes).Any(n => n.Name == "HUB-100") && clock.Elapsed < TimeSpan.FromSeconds(30))
							Application.DoEvents();
						// the chassis panels: the view lists the hub on the car; the history shows its (empty) grid
						var chassisView = main.DisplayPanel("Container View");
						var components = All(chassisView).OfType<TreeView>().Single(t => t.Name == "tvComponents");
						clock.Restart();
						while (!All(components.Nodes).Any(n => n.Text.Contains("HUB-100")) && clock.Elapsed < TimeSpan.FromSeconds(30))
							Application.DoEvents();
						Assert.Contains(All(components.Nodes), n => n.Text.Contains("HUB-100"));
						main.DisplayPanel("Container History");
						// the administration panels of teams and department settings
						main.DisplayPanel("Teams");
						main.DisplayPanel("Department Settings");
						timer.Stop();

						Assert.Equal(new[] { "RegistrationForm: LifeCheck Registration" }, dialogs.Distinct());
						Assert.True(main.Visible);
						Assert.Contains(All(tree.Nodes), n => n.Name == "HUB-100");
						Assert.Contains(All(main).OfType<StatusStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()), i => i.Text == "Administrator [Administration] ");
					}
				}
			}
			finally
			{
				server.Stop();
				try { Directory.Delete(folder, true); } catch (IOException) { }
			}
		}
	}
}
