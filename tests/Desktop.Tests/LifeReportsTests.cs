using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.LifeCheck;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	public class LifeReportsTests
	{
		/// <summary>A gearbox with 20 of 500 left in a car and a brake disc with 4000 of 5000 left in the store.</summary>
		internal static void AddComponents()
		{
			var user = GlobalSettings.Instance.LoggedInUser;
			var car = new Location(user.DepartmentId, "Car 1", true);
			car.Add();
			var store = new Location(user.DepartmentId, "Store 1");
			store.Add();
			var gear = new Part(true) { PartNumber = "GEAR-1", Description = "Gearbox" };
			gear.Add();
			var disc = new Part(true) { PartNumber = "DISC-2", Description = "Brake disc" };
			disc.Add();
			new Component(true) { PartId = gear.ID, PartNumber = "GEAR-1", LifeCode = "L01", LocationId = car.Id, LifeLimit1New = 500, LifeCarriedForward = 480 }.Add(user);
			new Component(true) { PartId = disc.ID, PartNumber = "DISC-2", LifeCode = "L02", LocationId = store.Id, LifeLimit1New = 5000, LifeCarriedForward = 1000 }.Add(user);
		}

		/// <summary>The components of AddComponents and a new brake pad, never run, in a second store.</summary>
		static void AddComponentsAndANewPadInStore2()
		{
			AddComponents();
			var user = GlobalSettings.Instance.LoggedInUser;
			var store = new Location(user.DepartmentId, "Store 2");
			store.Add();
			var pad = new Part(true) { PartNumber = "PAD-3", Description = "Brake pad" };
			pad.Add();
			new Component(true) { PartId = pad.ID, PartNumber = "PAD-3", LifeCode = "L03", LocationId = store.Id, LifeLimit1New = 100 }.Add(user);
		}

		/// <summary>Load Report on the Show Life screen: the first saved report chosen, its locations accepted as they are.</summary>
		static void LoadFirstReport(DesktopSession session, Control panel)
		{
			session.Answer<FormReportLoad>(f =>
			{
				var list = Find<UltraListView>(f, "lvReports");
				list.SelectedItems.Add(list.Items[0]);
				Find<Button>(f, "bnOK").PerformClick();
			});
			session.Answer<FormSelectLocations>(f => f.DialogResult = DialogResult.OK);
			Find<Button>(panel, "bnLoadReport").PerformClick();
		}

		/// <summary>Save Report on the Show Life screen under a new name, and the message that it was saved.</summary>
		static void SaveNewReport(DesktopSession session, Control panel, string name)
		{
			session.Answer<FormReportSave>(f =>
			{
				f.Controls.OfType<TextBox>().First().Text = name;
				f.AcceptButton.PerformClick();
			});
			session.Answer("Report Saved", DialogResult.OK);
			Find<Button>(panel, "bnSaveReport").PerformClick();
		}

		[Fact]
		public void ShowLifeShowsLifeLeftInColourAndSavesAndLoadsAReport()
		{
			using (var session = new DesktopSession())
			{
				string reports = Path.Combine(Path.GetTempPath(), "lifereports-" + Guid.NewGuid().ToString("N"));
				var settings = GlobalSettings.Instance.LifeCheckSettings;
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ColorLowLife, "#FFC0C0", true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ColorOverHalfLife, "#C6FEC6", true);
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, reports, true);
				AddComponents();
				var panel = session.Start().DisplayPanel("Show Life");
				var tree = Find<ComponentTree>(panel, "tvComponents");
				string lifeLeft = GlobalSettings.Instance.Limit1LeftString;

				// the columns chosen through the tree's column chooser
				session.Answer<ComponentColumnChooser>(f =>
				{
					Find<UltraCheckEditor>(f, "cbLifeLeftRace").Checked = true;
					Find<Button>(f, "bnOk").PerformClick();
				});
				tree.ContextMenuStrip.Items[0].PerformClick();
				Find<Button>(panel, "bnSearch").PerformClick();
				Assert.True(WaitFor(() => tree.Visible && tree.Nodes.Count == 2));
				UltraTreeNode gear = tree.Nodes.Single(n => ((Component)n.Tag).LifeCode == "L01"), disc = tree.Nodes.Single(n => n != gear);
				Assert.Equal(20.0, Convert.ToDouble(gear.Cells[lifeLeft].Value));
				Assert.Equal(4000.0, Convert.ToDouble(disc.Cells[lifeLeft].Value));
				Assert.Equal("Gearbox", gear.Cells[Constants.DescriptionColumn].Value);
				Assert.Equal(ColorTranslator.FromHtml("#FFC0C0"), gear.Cells[lifeLeft].Appearance.BackColor);
				Assert.Equal(ColorTranslator.FromHtml("#C6FEC6"), disc.Cells[lifeLeft].Appearance.BackColor);

				// saved with a simulated distance, more than 100 left and a time of 2 h 30: an empty name is refused
				// first (clicked from the dialog's own loop, where the harness answers the message box it shows)
				Find<CheckBox>(panel, "cbSimulate").Checked = true;
				var moreThan = Find<RadioButton>(panel, "rbLifeBetterThan");
				moreThan.Checked = true;
				Find<NumericUpDown>(panel, "nupDistance").Value = 100;
				TextBox hours = Find<TextBox>(panel, "ntbTimeHours"), minutes = Find<TextBox>(panel, "ntbTimeMinutes");
				hours.Text = "2";
				minutes.Text = "30";
				Find<NumericUpDown>(panel, "nupSimulateDistance").Value = 10;
				session.Answer<FormReportSave>(f => f.BeginInvoke((Action)(() =>
				{
					f.AcceptButton.PerformClick();
					f.Controls.OfType<TextBox>().First().Text = "Low life";
					f.Controls.OfType<CheckBox>().Single().Checked = true;
					f.AcceptButton.PerformClick();
				})));
				session.Answer("Please enter a report name", DialogResult.OK);
				session.Answer("Report Saved", DialogResult.OK);
				Find<Button>(panel, "bnSaveReport").PerformClick();
				var saved = new LifeReport();
				saved.Load(Path.Combine(reports, "Low life.lcr"));
				Assert.True(saved.OfflineMode);
				Assert.Contains(lifeLeft, saved.DisplayColumns.Names);
				// run as the service runs it, the report keeps the disc with 4000 left and not the gearbox with 20
				Assert.Equal(new[] { "L02" }, saved.RunReport().Select(c => c.LifeCode));

				// loaded back through the list of reports
				Find<CheckBox>(panel, "cbSimulate").Checked = false;
				Find<RadioButton>(panel, "rbLifeAll").Checked = true;
				hours.Text = "0";
				minutes.Text = "5";
				LoadFirstReport(session, panel);
				Assert.True(Find<CheckBox>(panel, "cbSimulate").Checked);
				Assert.Equal(10, Find<NumericUpDown>(panel, "nupSimulateDistance").Value);
				Assert.True(moreThan.Checked);
				Assert.Equal(new[] { "2", "30" }, new[] { hours.Text, minutes.Text });
				Assert.Equal(2, session.Dialogs.Count);
			}
		}

		[Fact]
		public void ALoadedReportOfAnyTeamSelectsAnyAndAnUntickedHistoryIsSavedAsNone()
		{
			using (var session = new DesktopSession())
			{
				string reports = Path.Combine(Path.GetTempPath(), "lifereports-" + Guid.NewGuid().ToString("N"));
				GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, reports, true);
				new Team("Blue").Add();
				var panel = session.Start().DisplayPanel("Show Life");
				var team = Find<UltraComboEditor>(panel, "comboTeam");
				var history = Find<CheckBox>(panel, "cbHistoryCheck");

				// saved for any team with the components not used in the last 6 months
				history.Checked = true;
				Find<NumericUpDown>(panel, "nupHistoryMonths").Value = 6;
				SaveNewReport(session, panel, "Idle");

				// loaded while team Blue is chosen
				team.SelectedIndex = team.FindStringExact("Blue");
				LoadFirstReport(session, panel);
				Assert.Equal("<Any>", team.Text);
				Assert.True(history.Checked);

				// saved again with the history unticked
				history.Checked = false;
				session.Answer<FormReportSave>(f => f.AcceptButton.PerformClick());
				session.Answer("already exists", DialogResult.Yes);
				session.Answer("Report Saved", DialogResult.OK);
				Find<Button>(panel, "bnSaveReport").PerformClick();
				var saved = new LifeReport();
				saved.Load(Path.Combine(reports, "Idle.lcr"));
				Assert.Equal(0, saved.HistoryMonths);
				Assert.Equal(3, session.Dialogs.Count);
			}
		}

		[Fact]
		public void AShowLifeReportOfUsedComponentsOnlyIsReloadedAsSuchAndRunsWithoutTheNewOnes()
		{
			using (var session = new DesktopSession())
			{
				string reports = Path.Combine(Path.GetTempPath(), "lifereports-" + Guid.NewGuid().ToString("N"));
				GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, reports, true);
				AddComponentsAndANewPadInStore2();
				var panel = session.Start().DisplayPanel("Show Life");
				var usedOnly = Find<RadioButton>(panel, "rbUsedComponentsOnly");

				// saved with Used Only, then loaded back while All is chosen
				usedOnly.Checked = true;
				SaveNewReport(session, panel, "Used");
				Find<RadioButton>(panel, "rbLifeAll").Checked = true;
				LoadFirstReport(session, panel);
				Assert.True(usedOnly.Checked);

				// run as the service runs it, the report lists the gearbox and the disc that have run, not the new pad
				var saved = new LifeReport();
				saved.Load(Path.Combine(reports, "Used.lcr"));
				Assert.Equal(new[] { "L01", "L02" }, saved.RunReport().Select(c => c.LifeCode).OrderBy(c => c));
			}
		}

		[Fact]
		public void ShowLifeListsTheComponentsOfTwoLocationsChosenOfADepartment()
		{
			using (var session = new DesktopSession())
			{
				AddComponentsAndANewPadInStore2();
				var panel = session.Start().DisplayPanel("Show Life");
				var tree = Find<ComponentTree>(panel, "tvComponents");

				// everything unticked, then Store 1 and Store 2 of the department ticked (its Location 1 and 2 not)
				int roots = 0;
				session.Answer<FormSelectLocations>(f =>
				{
					var nodes = Find<UltraTree>(f, "tvDepartments").Nodes;
					roots = nodes.Count;
					var root = nodes[0];
					root.CheckedState = CheckState.Unchecked;
					var department = root.Nodes.Single(n => n.Tag is Department);
					department.Nodes.Single(n => n.Text == "Store 1").CheckedState = CheckState.Checked;
					department.Nodes.Single(n => n.Text == "Store 2").CheckedState = CheckState.Checked;
					f.AcceptButton.PerformClick();
				});
				Find<Button>(panel, "bnLocationSelect").PerformClick();
				Assert.Equal(1, roots);
				Assert.Equal(@"Admin\Store 1;Admin\Store 2", Find<TextBox>(panel, "tbSelectedLocations").Text);
				Find<Button>(panel, "bnSearch").PerformClick();
				Assert.True(WaitFor(() => tree.Visible));
				Assert.Equal(new[] { "L02", "L03" }, tree.Nodes.Select(n => ((Component)n.Tag).LifeCode).OrderBy(c => c));
			}
		}

		[Fact]
		public void ALifeReportRowCarriesItsPartsDescription()
		{
			using (new DesktopSession())
			{
				AddComponents();
				var rows = new LifeReport { ComponentStatus = 0 }.RunReport();
				Assert.Equal(new[] { "Brake disc", "Gearbox" }, rows.Select(c => c.Part.Description).OrderBy(d => d));
			}
		}

		[Fact]
		public void ShowLifeTellsOfASearchThatFailsAndShowsNoResults()
		{
			using (var session = new DesktopSession())
			{
				AddComponents();
				var panel = session.Start().DisplayPanel("Show Life");
				var tree = Find<ComponentTree>(panel, "tvComponents");

				// the Service check's "To Next" column chosen and the search narrowed to the Component part class: the
				// check values query then names the part class, which it does not join, so the database refuses it
				session.Answer<ComponentColumnChooser>(f =>
				{
					Find<UltraCheckEditor>(f, "cbCheck1RaceToNext").Checked = true;
					Find<Button>(f, "bnOk").PerformClick();
				});
				tree.ContextMenuStrip.Items[0].PerformClick();
				session.Answer<FormSelectPartClasses>(f =>
				{
					var classes = All(f).OfType<CheckedListBox>().Single();
					classes.SetItemChecked(classes.Items.IndexOf("Component"), true);
					f.AcceptButton.PerformClick();
				});
				All(panel).OfType<Button>().Single(b => b.Text == "Part Classes").PerformClick();
				Find<Button>(panel, "bnSelectPartClasses").PerformClick();
				Assert.Equal("Component", Find<TextBox>(panel, "tbSelectedPartClasses").Text);
				Find<Button>(panel, "bnSearch").PerformClick();
				Assert.True(WaitFor(() => session.Dialogs.Any(d => d.Contains("The search failed"))));
				Assert.Equal(0, tree.Nodes.Count);
			}
		}
	}
}
