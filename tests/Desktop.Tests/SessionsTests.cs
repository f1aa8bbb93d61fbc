/*
 * Drives the desktop program's sessions features through its forms and panels: adding miles,
 * session history, the race calendar, session reports, wheel sessions, run sheets, build import
 * and driver names. Each test creates a Sessions fixture in a using block, which adds the same
 * circuits, sessions, drivers, cars and components and then starts the desktop session. The tests
 * then work the controls and read back database rows or panel contents. Message boxes and modal
 * forms are answered by registering answers with the session before the click that raises them.
 * Later defers a step until a shown form's own loop runs. Field reaches controls that only exist
 * as private fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.LifeCheck;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	/// <summary>Sessions: two chassis with a hub each (one part with a factor), two circuits, sessions and drivers.</summary>
	public class SessionsTests
	{
		/// <summary>
		/// Each test gets a fresh copy of this data, and disposal ends the desktop session. The
		/// arrays are indexed by car: Cars[i] holds Hubs[i], with life code H plus i, and
		/// Uprights[i], with U plus i.
		/// </summary>
		sealed class Sessions : IDisposable
		{
			public readonly DesktopSession Session = new DesktopSession();
			public readonly Location[] Cars = new Location[2];
			public readonly Component[] Hubs = new Component[2];
			public readonly Component[] Uprights = new Component[2];

			public Sessions()
			{
				var factor = new FactorName("Gear");
				factor.Add();
				var tyre = new FactorName("Tyre");
				tyre.Add();
				foreach (string name in new[] { "Silverstone", "Monza" })
				{
					// The 5.0 given to each circuit matches the laps of 5 km that the wheel
					// session test turns into distances of 60 and 40.
					var circuit = new Circuit(name, 5.0f);
					circuit.Add();
					// Silverstone stores 1.5 for Gear, the upright's factor, so 100 run there
					// weights the upright to 150. Monza stores 1.5 only for Tyre, so an upright
					// run there is weighted by 1.
					new FactorValue(circuit.ID, name == "Monza" ? tyre.ID : factor.ID) { Value = 1.5f }.Add();   // Monza stores no Gear
				}
				new Session("FP1", 0, 1).Add();
				new Session("FP2", 0, 2).Add();
				new Driver("Ann Driver").Add();
				new Driver("Bob Driver").Add();
				var hub = new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" };
				hub.Add();
				// Only the upright part and its components carry the Gear factor; the hubs are
				// given none.
				var upright = new Part(true) { PartNumber = "UPR-200", Description = "Upright", FactorID = factor.ID };
				upright.Add();
				for (int i = 0; i < 2; i++)
				{
					Cars[i] = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Car " + (i + 1), true);
					Cars[i].Add();
					Hubs[i] = new Component(true) { PartId = hub.ID, PartNumber = "HUB-100", LifeCode = "H" + i, LocationId = Cars[i].Id };
					Hubs[i].Add(GlobalSettings.Instance.LoggedInUser);
					if (i == 0)   // the part's later components get its checks
						new CheckValue(CheckName.Find("Service").Id, Hubs[i].Id) { LifeNew = 1000 }.Add();
					Uprights[i] = new Component(true) { PartId = upright.ID, PartNumber = "UPR-200", LifeCode = "U" + i, LocationId = Cars[i].Id, FactorId = factor.ID };
					Uprights[i].Add(GlobalSettings.Instance.LoggedInUser);
				}
				// Start is called after every row above is added, and the tests then reach the
				// main window through Session.Main.
				Session.Start();
			}

			/// <summary>Add Miles as the user runs it: the chassis, circuit, session and driver chosen, the distance typed, Add pressed.</summary>
			public void AddMiles(string car, string circuit, string session, string driver, string distance)
			{
				// The controls are reached through Field because they have no Name. The chassis is
				// picked from its list, while event, circuit, session and driver are typed as
				// text. Round 1 is the event name the history and wheel tests look up later.
				FormAddSession form = Session.Main.DisplayAddMilesForm();
				Field<ComboBox>(form, "comboChassis").SelectedIndex = Field<ComboBox>(form, "comboChassis").FindStringExact(car);
				Field<ComboBox>(form, "comboEvent").Text = "Round 1";
				Field<ComboBox>(form, "comboCircuit").Text = circuit;
				Field<ComboBox>(form, "comboSession").Text = session;
				Field<ComboBox>(form, "comboDriver").Text = driver;
				Field<TextBox>(form, "tbDistance").Text = distance;
				Field<NumericUpDown>(form, "nupStarts").Value = 1;
				// Both answers are registered before Add is pressed, because the confirmation and
				// the recorded message appear while the click runs. If a distance is refused, the
				// caller must register its own answer for the refusal.
				Session.Answer("Add " + distance, DialogResult.Yes);
				Session.Answer("recorded for " + car, DialogResult.OK);
				Field<Button>(form, "bnAdd").PerformClick();
			}

			/// <summary>The Session Report screen with HUB-100 chosen and the dates up to tomorrow.</summary>
			public Control SessionReportOfHubs()
			{
				// The part chooser is answered before Select Parts is clicked. The end date is set
				// to tomorrow so that sessions recorded today fall inside the range.
				var panel = Session.Main.DisplayPanel("Session Report");
				Session.Answer<FormSelectParts>(f =>
				{
					Find<Control>(f, "tbPartNumber").Text = "HUB-100";
					Find<Button>(f, "bnAddPart").PerformClick();
					Find<Button>(f, "bnOk").PerformClick();
				});
				Find<Button>(panel, "bnSelectParts").PerformClick();
				Find<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(panel, "uccEndDate").Value = DateTime.Today.AddDays(1);
				return panel;
			}

			/// <summary>Car 1 built from the template Chassis T1, whose one slot holds its hub H0.</summary>
			public void BuildCar1FromATemplate()
			{
				// The slot takes the hub's part, and the BuildTemplateComponent ties chassis Car 1
				// to that slot with hub H0. The run sheet and import tests expect the H0 row this
				// creates.
				var template = new BuildTemplate("Cars", "Chassis T1");
				template.Add();
				var slot = new BuildTemplatePart { BuildTemplateId = template.Id, PartId = Hubs[0].PartId };
				slot.Add();
				new BuildTemplateComponent("Car 1", template, slot, Hubs[0]).Add();
			}

			/// <summary>The Build Container screen showing Car 1's build from the template.</summary>
			public static void ChooseCar1Build(Control panel)
			{
				// The first template in the list is taken; in these tests Chassis T1 is the only
				// one added.
				Field<ComboBox>(panel, "comboTemplate").SelectedIndex = 0;
				Field<ComboBox>(panel, "comboChassis").SelectedIndex = Field<ComboBox>(panel, "comboChassis").FindStringExact("Car 1");
			}

			public void Dispose() { Session.Dispose(); }
		}

		/// <summary>A form's control by its field name (for forms whose controls have no Name).</summary>
		static T Field<T>(object form, string name)
		{
			// Looks up a non-public instance field by name on the form's runtime type. If the name
			// matches no field, GetField returns null and the GetValue call throws
			// NullReferenceException. A field of another type fails the cast.
			return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(form);
		}

		/// <summary>
		/// Car 1 runs 100 at Silverstone and Car 2 runs 40 at Monza. The third call types many,
		/// which the form refuses, so Car 2 keeps one history entry and 40 run.
		/// </summary>
		[Fact]
		public void AddMilesAddsTheDistanceAndAStartToEveryComponentOfTheChassisAndToItsChecks()
		{
			using (var s = new Sessions())
			{
				s.AddMiles("Car 1", "Silverstone", "FP1", "Ann Driver", "100");
				s.AddMiles("Car 2", "Monza", "FP2", "Bob Driver", "40");
				// The refusal answer is registered ahead of the call, since AddMiles registers
				// only the confirmation and the recorded message.
				s.Session.Answer("Please enter the distance run", DialogResult.OK);
				s.AddMiles("Car 2", "Monza", "FP2", "Bob Driver", "many");

				Assert.Contains(s.Session.Dialogs, d => d.EndsWith("The session has been recorded for Car 2."));
				Assert.Contains(s.Session.Dialogs, d => d.EndsWith("Please enter the distance run."));
				for (int i = 0; i < 2; i++)
				{
					// Every component of the chassis gets the full distance and one start. The
					// upright's weighted distance works out as 100 × 1.5 = 150 on Car 1 and 40 × 1
					// = 40 on Car 2.
					float distance = i == 0 ? 100 : 40;
					Component hub = Component.Find(s.Hubs[i].Id), upright = Component.Find(s.Uprights[i].Id);
					Assert.Equal(new[] { distance, 1, distance, 1 }, new[] { hub.DistanceRun, hub.StartCount, upright.DistanceRun, upright.StartCount });
					Assert.Equal(distance * (i == 0 ? 1.5f : 1), upright.WeightedDistanceRun);   // the circuit's factor of the upright's part, 1 where none is stored
					// Single shows each hub has exactly one check value, the Service check, and
					// that it ran the same distance as the hub.
					Assert.Equal(distance, CheckValues.Populate(hub.Id).Single().DistanceRun);
					// Single also shows the refused entry left Car 2 with no second history.
					// ComponentHistory counts the hub and the upright.
					ChassisHistory history = ChassisHistoryList.GetChassisHistory(s.Cars[i], "Round 1", false).Single();
					Assert.Equal(distance, history.Distance);
					Assert.Equal(2, history.ComponentHistory.Count);
				}
			}
		}

		[Fact]
		public void SessionHistoryListsTheSessionsOfAChassisWithTheirComponents()
		{
			using (var s = new Sessions())
			{
				s.AddMiles("Car 1", "Silverstone", "FP1", "Ann Driver", "100");
				s.AddMiles("Car 2", "Monza", "FP2", "Bob Driver", "40");

				GlobalSettings.Instance.LoggedInUser.CanEditSession = true;
				var panel = s.Session.Main.DisplayPanel("Session History");
				var chassis = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(panel, "comboChassis");
				var sessions = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(panel, "comboSessions");
				var tree = Find<TreeView>(panel, "tvComponents");
				foreach (string car in new[] { "Car 1", "Car 2" })
				{
					chassis.SelectedIndex = chassis.FindStringExact(car);
					// Each car lists only its own session. The run distance is compared only up to
					// any decimal point, so 100 and 100.0 both match.
					Assert.Equal(1, sessions.Items.Count);
					Assert.Contains(car == "Car 1" ? "Round 1 - Silverstone - FP1" : "Round 1 - Monza - FP2", sessions.Text);
					Assert.Equal(car == "Car 1" ? "100" : "40", Find<Control>(panel, "ntbRun").Text.Split('.')[0]);
					// All walks every tree node, and the first word of each node's text is the
					// part number, so the chassis shows its hub and its upright.
					Assert.Equal(new[] { "HUB-100", "UPR-200" }, All(tree.Nodes).Select(n => n.Text.Split(' ')[0]).OrderBy(t => t));
				}
				// a chassis with no sessions: Edit has no session to open
				new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Car 3", true).Add();
				// The panel is displayed again after Car 3 is added and before Car 3 is looked up
				// in the chassis list.
				panel = s.Session.Main.DisplayPanel("Session History");
				chassis.SelectedIndex = chassis.FindStringExact("Car 3");
				Assert.Equal(0, sessions.Items.Count);
				Find<Button>(panel, "bnUnlock").PerformClick();
				// Every dialog recorded so far contains "Car ", as the AddMiles messages do. Any
				// message raised by pressing Unlock with no session would fail this check.
				Assert.DoesNotContain(s.Session.Dialogs, d => !d.Contains("Car "));
			}
		}

		[Fact]
		public void RaceCalendarAddsEditsAndListsEvents()
		{
			using (var s = new Sessions())
			{
				var panel = s.Session.Main.DisplayPanel("Race Calendar");
				var calendar = Field<Infragistics.Win.UltraWinSchedule.UltraCalendarInfo>(panel, "_calendarInfo");
				foreach (string subject in new[] { "Test day", "Round 2" })
				{
					s.Session.Answer<FormAddAppointment>(f =>
					{
						Find<Control>(f, "txtSubject").Text = subject;
						// Circuit index 1 is Silverstone, as the final check on each event's
						// CircuitId shows.
						Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "comboCircuits").SelectedIndex = 1;
						f.Save();
					});
					Field<Button>(panel, "bnNewEvent").PerformClick();
				}
				// Test day is selected before Edit, so the edit form renames that appointment to
				// Shakedown instead of adding a third event.
				calendar.SelectedAppointments.Add(calendar.Appointments.Single(a => a.Subject == "Test day"));
				s.Session.Answer<FormAddAppointment>(f =>
				{
					Find<Control>(f, "txtSubject").Text = "Shakedown";
					f.Save();
				});
				Field<Button>(panel, "bnEditEvent").PerformClick();

				Assert.Equal(new[] { "Round 2", "Shakedown" }, calendar.Appointments.Select(a => a.Subject).OrderBy(t => t));
				// Read back from the database from a year ago onward, the saved events match the
				// calendar's appointments.
				var events = CalendarEventList.GetAll(0, DateTime.Today.AddYears(-1), null, false, false);
				Assert.Equal(new[] { "Round 2", "Shakedown" }, events.Select(e => e.Subject).OrderBy(t => t));
				Assert.All(events, e => Assert.Equal(CircuitList.GetAll().Find("Silverstone").ID, e.CircuitId));
				Assert.Empty(s.Session.Dialogs);
			}
		}

		[Fact]
		public void SessionReportListsTheSessionsOfTheChosenPartsForAllAndForOneCircuit()
		{
			using (var s = new Sessions())
			{
				s.AddMiles("Car 1", "Silverstone", "FP1", "Ann Driver", "100");
				s.AddMiles("Car 2", "Monza", "FP2", "Bob Driver", "40");
				// Car 1 runs twice and each car has one hub, so the report for HUB-100 has three
				// rows.
				s.AddMiles("Car 1", "Monza", "FP2", "Ann Driver", "30");

				var panel = s.Session.Main.DisplayPanel("Session Report");
				var grid = Find<DataGridView>(panel, "gridResults");
				// Button casts the found control to the Infragistics button. Search presses
				// search, waits for the grid, and turns each row into its formatted cells joined
				// by "|", leaving out column 1. The rows are sorted so the grid's own order does
				// not matter.
				Infragistics.Win.Misc.UltraButton Button(Control parent, string name) => (Infragistics.Win.Misc.UltraButton)Find<Control>(parent, name);
				string[] Search()
				{
					Button(panel, "bnSearch").PerformClick();
					Assert.True(WaitFor(() => grid.Visible));
					return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Where(c => c.ColumnIndex != 1).Select(c => c.FormattedValue))).OrderBy(t => t).ToArray();
				}
				// A search before any part is chosen is refused with a message, which is answered
				// before the press.
				s.Session.Answer("requires that you select one or more specific parts", DialogResult.OK);
				Button(panel, "bnSearch").PerformClick();
				s.Session.Answer<FormSelectParts>(f =>
				{
					Find<Control>(f, "tbPartNumber").Text = "HUB-100";
					Button(f, "bnAddPart").PerformClick();
					Button(f, "bnOk").PerformClick();
				});
				Button(panel, "bnSelectParts").PerformClick();
				Find<Infragistics.Win.UltraWinSchedule.UltraCalendarCombo>(panel, "uccEndDate").Value = DateTime.Today.AddDays(1);
				var all = Search();
				// Circuit index 2 is Monza, so the search keeps only the Monza rows.
				Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(panel, "comboCircuits").SelectedIndex = 2;
				var monza = Search();

				// In sorted text, Car 1's Monza row comes before its Silverstone row because M
				// sorts before S. That makes all[0] and all[2] the two Monza rows.
				Assert.Equal(new[]
				{
					"Car 1|HUB-100|Wheel hub|H0|Monza|FP2|Ann Driver|30",
					"Car 1|HUB-100|Wheel hub|H0|Silverstone|FP1|Ann Driver|100",
					"Car 2|HUB-100|Wheel hub|H1|Monza|FP2|Bob Driver|40"
				}, all);
				Assert.Equal(new[] { all[0], all[2] }, monza);
				Assert.Contains(s.Session.Dialogs, d => d.Contains("requires that you select one or more specific parts"));
			}
		}

		[Fact]
		public void SessionReportTellsOfAReportThatFailsAndShowsTheNextSearch()
		{
			using (var s = new Sessions())
			{
				s.AddMiles("Car 1", "Silverstone", "FP1", "Ann Driver", "100");
				s.AddMiles("Car 2", "Monza", "FP2", "Bob Driver", "40");
				// Car 1 deleted with its components; its session stays in the hub's history
				var chassisPanel = s.Session.Main.DisplayPanel("Container Numbers");
				var chassisList = Find<ListBox>(chassisPanel, "lbChassis");
				chassisList.SelectedIndex = chassisList.FindStringExact("Car 1");
				// Deleting a chassis that still holds components asks first. Yes deletes Car 1
				// with its hub and upright, while its session stays in the hub's history.
				s.Session.Answer("still has 2 components", DialogResult.Yes);
				Find<Button>(chassisPanel, "bnDeleteChassis").PerformClick();

				var panel = s.SessionReportOfHubs();
				var grid = Find<DataGridView>(panel, "gridResults");
				// With the chassis of a history row gone, the search over all chassis shows "The
				// report failed". The grid is still made visible.
				s.Session.Answer("The report failed", DialogResult.OK);
				Find<Button>(panel, "bnSearch").PerformClick();
				Assert.True(WaitFor(() => grid.Visible));
				Assert.Contains(s.Session.Dialogs, d => d.Contains("The report failed"));

				// then narrowed to Car 2, whose session is shown
				var chassis = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(panel, "comboChassis");
				// Narrowed to Car 2, the report runs again and returns only that car's row.
				chassis.SelectedIndex = chassis.FindStringExact("Car 2");
				Find<Button>(panel, "bnSearch").PerformClick();
				Assert.True(WaitFor(() => grid.Visible));
				Assert.Equal(new[] { "Car 2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].FormattedValue));
			}
		}

		[Fact]
		public void SessionReportSearchPressedTwiceRunsOneSearch()
		{
			using (var s = new Sessions())
			{
				s.AddMiles("Car 1", "Silverstone", "FP1", "Ann Driver", "100");
				s.AddMiles("Car 2", "Monza", "FP2", "Bob Driver", "40");
				var panel = s.SessionReportOfHubs();
				var grid = Find<DataGridView>(panel, "gridResults");

				// the second press comes while the first search still runs
				var search = Find<Button>(panel, "bnSearch");
				search.PerformClick();
				search.PerformClick();
				Assert.True(WaitFor(() => grid.Visible));
				// The grid has exactly one row per car, and no message appears besides the
				// AddMiles ones.
				Assert.Equal(new[] { "Car 1", "Car 2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].FormattedValue).OrderBy(c => c));
				Assert.DoesNotContain(s.Session.Dialogs, d => !d.Contains("Car "));
			}
		}

		[Fact]
		public void RecordWheelSessionsAddsTheDistanceToTwoWheelSetsAndWheelsHistoryListsThem()
		{
			using (var s = new Sessions())
			{
				var wheelSet = new Part(true) { PartNumber = "WS-300", Description = "Wheel set", PartType = Part.PARTTYPE.wheelset };
				wheelSet.Add();
				var wheel = new Part(true) { PartNumber = "WH-400", Description = "Wheel", PartType = Part.PARTTYPE.wheel };
				wheel.Add();
				var store = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Wheel Store");
				store.Add();
				var sets = new Component[2];
				for (int i = 0; i < 2; i++)
				{
					sets[i] = new Component(true) { PartId = wheelSet.ID, PartNumber = "WS-300", LifeCode = "S" + i, LocationId = store.Id };
					sets[i].Add(GlobalSettings.Instance.LoggedInUser);
				}
				var wheel0 = new Component(true) { PartId = wheel.ID, PartNumber = "WH-400", LifeCode = "W0", LocationId = store.Id, ParentId = sets[0].Id };   // the second set has no wheel of its own
				wheel0.Add(GlobalSettings.Instance.LoggedInUser);
				// Car 1's FP1 run of 100 at Silverstone under Round 1 is the session the wheel
				// form lists.
				s.AddMiles("Car 1", "Silverstone", "FP1", "Ann Driver", "100");

				var form = new FormRecordWheelSession();
				form.Show();
				var events = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "comboEventName");
				events.SelectedIndex = events.FindStringExact("Round 1");
				var chassis = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "comboChassis");
				chassis.SelectedIndex = chassis.FindStringExact("Car 1");
				var sessions = Find<Infragistics.Win.UltraWinListView.UltraListView>(form, "lvSessions");
				var available = Find<Infragistics.Win.UltraWinTree.UltraTree>(form, "tvWheelSetsAvailable");
				// Each pass selects the session, clears the tree's selection, and picks set S0 and
				// then S1, so each set gets its own entry.
				for (int i = 0; i < 2; i++)
				{
					sessions.SelectedItems.Add(sessions.Items[0]);
					available.SelectedNodes.Clear();
					All(((TreeView)available).Nodes).Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Single(n => (n.Tag as Component)?.LifeCode == "S" + i).Selected = true;
					// The add form is answered before Add is clicked. Pass 0 enters 12 laps and
					// pass 1 enters 8, which at 5 per lap become 60 and 40.
					s.Session.Answer<FormAddWheelLifingSession>(f =>
					{
						Find<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(f, "uneDistance").Value = 12m - 4 * i;   // laps of 5 km
						((Infragistics.Win.Misc.UltraButton)Find<Control>(f, "bnOk")).PerformClick();
					});
					((Infragistics.Win.Misc.UltraButton)Find<Control>(form, "bnAdd")).PerformClick();
				}
				form.Close();

				// W0 sits in S0, so it gets S0's 60. S1 has no wheel and gets only its own 40.
				Assert.Equal(new[] { 60f, 60f, 40f }, new[] { sets[0], wheel0, sets[1] }.Select(c => Component.Find(c.Id).DistanceRun));
				var panel = s.Session.Main.DisplayPanel("Wheels History");
				var tree = Find<TreeView>(panel, "tvResults");
				// Root nodes are compared whole. Child rows are split on "  |  ", and only fields
				// 0, 2 and 3 are kept: part number, life code and distance.
				Assert.Equal(new[] { "Round 1 - FP1 (0)", "WS-300|S0|60", "WH-400|W0|60", "WS-300|S1|40" },
					All(tree.Nodes).Select(n => n.Level == 0 ? n.Text : string.Join("|", n.Text.Split(new[] { "  |  " }, StringSplitOptions.None).Where((t, k) => k == 0 || k == 2 || k == 3))));
				Assert.DoesNotContain(s.Session.Dialogs, d => !d.Contains("Car 1"));
			}
		}

		[Fact]
		public void RunSheetIsWrittenForAChassisBuiltFromATemplate()
		{
			using (var s = new Sessions())
			{
				s.BuildCar1FromATemplate();
				string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "runsheets-" + Guid.NewGuid().ToString("N"));
				System.IO.Directory.CreateDirectory(folder);
				// Global Settings > Run Sheet Settings: no session ticked is refused and the form stays open; then FP1 and FP2, into folder
				bool open = false;
				s.Session.Answer("You must select at least one session", DialogResult.OK);
				// Later defers these steps until the options form is shown. The first OK, with no
				// session ticked, is refused, and the nested Later runs after that refusal.
				s.Session.Answer<CALDARIO.LifeCheck.Forms.FormRunSheetOptions>(f => Later(() =>
				{
					Find<TextBox>(f, "tbRunsheetDefaultFolder").Text = folder;
					Find<Button>(f, "bnOk").PerformClick();
					Later(() =>
					{
						open = f.Visible;
						var sessions = Find<CheckedListBox>(f, "clbSessions");
						sessions.SetItemChecked(sessions.Items.IndexOf("FP1"), true);
						sessions.SetItemChecked(sessions.Items.IndexOf("FP2"), true);
						Find<Button>(f, "bnOk").PerformClick();
						if (f.Visible) f.Close();
					});
				}));
				Find<Button>(s.Session.Main.DisplayPanel("Global Settings"), "bnRunSheetSettings").PerformClick();
				Assert.True(open);
				// The stored sessions have a ";" after each name.
				Assert.Equal("FP1;FP2;", new RunSheetOptions().Sessions);
				// The column setting is swapped in only while the Build Container panel is
				// displayed, then restored at once. The columns still show in row 10 of the sheet,
				// so the panel reads the setting when it is displayed.
				object columns = s.Session.Settings["ChassisBuildColumns"];
				s.Session.Settings["ChassisBuildColumns"] = "Part Number,Comment,Description,Life Code";   // as Columns... keeps them
				var panel = s.Session.Main.DisplayPanel("Build Container");
				s.Session.Settings["ChassisBuildColumns"] = columns;
				Sessions.ChooseCar1Build(panel);
				s.Session.Answer<CALDARIO.LifeCheck.Forms.FormRunSheetCreate>(f =>
				{
					var circuits = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "comboCircuits");
					circuits.SelectedIndex = circuits.FindStringExact("Monza");
					((Infragistics.Win.Misc.UltraButton)Find<Control>(f, "bnOk")).PerformClick();
				});
				s.Session.Answer("The run sheet has been saved to", DialogResult.OK);
				Field<Button>(panel, "bnRunSheet").PerformClick();

				// The file name joins the chassis, the circuit and "runsheet".
				string file = System.IO.Path.Combine(folder, "Car 1_Monza_runsheet.xlsx");
				Assert.Contains(s.Session.Dialogs, d => d.Contains("The run sheet has been saved to " + file));
				var sheet = Infragistics.Documents.Excel.Workbook.Load(file).Worksheets[0];
				// Row returns the text of the first eight cells of a zero-based sheet row.
				string[] Row(int row) => Enumerable.Range(0, 8).Select(c => sheet.Rows[row].Cells[c].GetText()).ToArray();
				Assert.Equal("Monza", Row(1)[1]);
				Assert.Equal("Car 1", Row(2)[1]);
				Assert.Equal(new[] { "FP1", "FP2" }, new[] { Row(7)[0], Row(8)[0] });
				// Row 10 holds the chosen columns in order, then one column per session, then an
				// empty cell.
				Assert.Equal(new[] { "Part Number", "Comment", "Description", "Life Code", "FP1", "FP2", "" }, Row(10).Take(7));
				// The hub row holds its part number, an empty comment, its description and life
				// code H0, and nothing under FP1.
				Assert.Equal(new[] { "HUB-100", "", "Wheel hub", "H0", "" }, Row(11).Take(5));
				System.IO.Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void AnImportedBuildAnsweredYesSwapsTheNewLifeCodeIntoTheChassis()
		{
			using (var s = new Sessions())
			{
				// Car 1 built from a template whose hub slot holds H0; the hub H9 is in the stores
				s.BuildCar1FromATemplate();
				var store = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Stores");
				store.Add();
				new Component(true) { PartId = s.Hubs[0].PartId, PartNumber = "HUB-100", LifeCode = "H9", LocationId = store.Id }.Add(GlobalSettings.Instance.LoggedInUser);
				// the build as a sheet: a row for the chassis, then the hub's life code and the one to take its place
				string[][] rows = { new[] { "Part Number", "Life Code", "New Life Code" }, new[] { "Car 1", "", "" }, new[] { "HUB-100", "H0", "H9" } };
				string file = WriteWorkbook("Build", rows);

				var panel = s.Session.Main.DisplayPanel("Build Container");
				Sessions.ChooseCar1Build(panel);
				s.Session.Answer<CALDARIO.LifeCheck.Forms.FormImportChassisBuild>(f =>
				{
					Find<TextBox>(f, "tbImportFile").Text = file;
					Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(f, "comboNewLifecodeColumn").SelectedIndex = 1;   // New Life Code
					// Both answers are registered inside the handler, before Import is pressed.
					// The confirmation of one identified change is answered Yes, then the update
					// message is answered OK.
					s.Session.Answer("1 changes to the Build were identified", DialogResult.Yes);
					s.Session.Answer("Build has been updated, 1 were updated", DialogResult.OK);
					Find<Button>(f, "bnImport").PerformClick();
					Later(() => { if (f.Visible) f.Close(); });
				});
				Field<Button>(panel, "bnImport").PerformClick();
				System.IO.File.Delete(file);

				// The swap moves H9 onto Car 1 and sends H0 to Stores, where H9 was.
				Assert.Equal(s.Cars[0].Id, Component.Find("HUB-100", "H9").LocationId);
				Assert.Equal(store.Id, Component.Find("HUB-100", "H0").LocationId);
				// The build tree's one slot node is tagged with the BuildTemplatePart, and its
				// Life Code cell now carries H9.
				var hubNode = All(((TreeView)Field<Control>(panel, "tvBuild")).Nodes).Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>().Single(n => n.Tag is BuildTemplatePart);
				Assert.Equal("H9", ((Component)hubNode.Cells["Life Code"].Tag).LifeCode);
				// Only the two import messages were shown.
				Assert.Equal(2, s.Session.Dialogs.Count);
			}
		}

		[Fact]
		public void ADriverRenamedLikeAnotherIsRefusedAndTheCorrectedNameSaved()
		{
			using (var s = new Sessions())
			{
				var panel = s.Session.Main.DisplayPanel("Sessions  Drivers");
				var drivers = Find<ListBox>(panel, "lbDrivers");
				// FindString matches by prefix, selecting Ann Driver's entry.
				drivers.SelectedIndex = drivers.FindString("Ann Driver");
				bool openAfterRefusal = false;
				// The uniqueness refusal is answered before Edit Driver is pressed.
				s.Session.Answer("Driver names must be unique", DialogResult.OK);
				s.Session.Answer<FormDriverDetails>(form =>
				{
					Find<TextBox>(form, "tbName").Text = "Bob Driver";
					Find<Button>(form, "bnOK").PerformClick();
					// Deferred past the refusal, this step checks that the details form is still
					// open, then saves a name no other driver has.
					Later(() =>
					{
						openAfterRefusal = form.Visible;
						Find<TextBox>(form, "tbName").Text = "Ann Smith";
						Find<Button>(form, "bnOK").PerformClick();
					});
				});
				Find<Button>(panel, "bnEditDriver").PerformClick();

				Assert.True(openAfterRefusal);
				// The refusal is the only message shown.
				Assert.Single(s.Session.Dialogs);
				// GetAll(true) lists each driver once: Ann renamed to Ann Smith and Bob unchanged.
				Assert.Equal(new[] { "Ann Smith", "Bob Driver" }, DriverList.GetAll(true).Select(d => d.Name).OrderBy(n => n));
			}
		}
	}
}
