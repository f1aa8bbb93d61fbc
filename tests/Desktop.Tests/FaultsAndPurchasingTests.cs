/*
 * Runs the desktop program's fault-tracking and purchasing screens end to end through
 * DesktopSession. Each test fills the database directly with domain objects, starts the main form,
 * switches panels by their names and clicks controls that it finds by their designer names.
 * Answers for message boxes and nested forms are registered with session.Answer before the click
 * that brings them up. Work that must run while a modal form is open is posted to that form with
 * Shared.Later, which also closes the form so that ShowDialog returns. Results are then read back
 * from the database and from session.Dialogs.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Forms;
using CALDARIO.LifeCheck.UserControls;
using Infragistics.Documents.Excel;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	/// <summary>What the fault and purchasing tests share: the user's rights, the people and the running of a nested dialog.</summary>
	static class Shared
	{
		/// <summary>
		/// Both test classes call this first. It returns the logged-in user so that a caller can
		/// take a right away again and save it, as the read-only fault test does.
		/// </summary>
		public static User Setup()
		{
			User user = GlobalSettings.Instance.LoggedInUser;
			// Without these three rights the fault and purchase forms open without the buttons the
			// tests press. Update writes the rights to the database before the program is started.
			user.CanAddFaults = user.CanDeleteFaults = user.CanPurchase = true;
			user.Update();
			// Two people give the Created By, Assigned To and purchase-order combos something to
			// pick beyond index 0. Their fault-assigned flag is what lets the reassignment test
			// mail the new assignee.
			foreach (string name in new[] { "Alice", "Bob" })
				new Person { Name = name, Email = name.ToLower() + "@example.com", MyNotificationFlags = (int)Person.NotificationsFlags.FaultAssignedMe }.Add();
			return user;
		}

		/// <summary>Runs action once the dialog's answer has returned, so a dialog it opens is answered too; then the dialog is closed if it is still open.</summary>
		public static void Later(Form form, Action action)
		{
			// BeginInvoke queues the delegate on the form's UI thread, so it runs after the
			// current handler returns, once the modal loop is pumping. Closing in finally makes
			// ShowDialog return even if action throws or leaves the form open; otherwise the click
			// that opened the form would never return and the test would hang.
			form.BeginInvoke(new Action(() => { try { action(); } finally { if (form.Visible) form.Close(); } }));
		}
	}

	/// <summary>
	/// Every test builds its own DesktopSession and disposes it, so the database and settings
	/// written by one test are not seen by another.
	/// </summary>
	public class FaultsTests
	{
		/// <summary>A chassis with two hubs that ran in yesterday's session of event Round 1.</summary>
		static void Session(User user)
		{
			// The part, location, chassis details, session run and event name are all needed: the
			// fault form offers events from the event list, and the component picker and Session
			// History show components through their history on the run.
			var hub = new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" };
			hub.Add();
			var car = new Location(user.DepartmentId, "Car 1", true);
			car.Add();
			new ChassisDetails { Name = "Car 1" }.Add();
			// The run is dated yesterday so that the tests can add a second run dated today for
			// another event.
			var run = new ChassisHistory("Test day") { ChassisId = car.Id, EventName = "Round 1", SessionName = "FP1", Subsession = 1, Date = DateTime.Today.AddDays(-1) };
			run.Add();
			new EventName("Round 1").Add();
			// Each hub gets a component history on the run, which ties both H1 and H2 to event
			// Round 1. Node order in the picker and the tree then follows this loop, so node 1 is
			// H2.
			foreach (string code in new[] { "H1", "H2" })
			{
				var hubComponent = new Component(true) { PartId = hub.ID, PartNumber = "HUB-100", LifeCode = code, LocationId = car.Id };
				hubComponent.Add(user);
				hubComponent.AddComponentHistory(run.Id, "");
			}
		}

		[Fact]
		public void LeavingFaultTrackingKeepsPanelSwitching()
		{
			using (var session = new DesktopSession())
			{
				var main = session.Start();
				// The panel is entered and left twice to show that leaving Fault Tracking does not
				// stop the next switch. The final panel must still be the parts view.
				foreach (string panel in new[] { "Fault Tracking", "Parts View", "Fault Tracking", "Parts View" })
					main.DisplayPanel(panel);
				Assert.IsType<PartViewControl>(main.GetPanelBeingDisplayed());
				// Leaving the fault panel stores the grid's layout under the GridSizes setting,
				// keyed by the grid's name.
				Assert.Contains("\"gridFaults\"", (string)session.Settings["GridSizes"]);
			}
		}

		[Fact]
		public void AFaultIsRaisedOnTheComponentsTickedInThePicker()
		{
			using (var session = new DesktopSession())
			{
				Session(Shared.Setup());
				var panel = session.Start().DisplayPanel("Fault Tracking");
				// This run is added after the program has started and its event, Round 2, is never
				// added to the event list. Picking it in the fault form therefore raises the
				// add-to-database prompt, and the event has no session.
				new ChassisHistory("Shakedown") { ChassisId = CALDARIO.LifeCheck.Location.FindByName("Admin", "Car 1").Id, EventName = "Round 2", SessionName = "FP1", Subsession = 1, Date = DateTime.Today }.Add();
				Size size = Size.Empty;
				bool openAfterRefusal = false;
				session.Answer<FormAddFault>(f =>
				{
					// The size is taken as soon as the form opens, to check its minimum size
					// further down.
					size = f.Size;
					Find<TextBox>(f, "tbTitle").Text = "Cracked hub";
					foreach (string combo in new[] { "comboCreatedBy", "comboFaultPriority", "comboFaultStatus" })
						Find<UltraComboEditor>(f, combo).SelectedIndex = 1;
					// Round 2, not added to the event list, has no session: Create Fault & Exit is refused and the form stays open
					var eventName = Find<UltraComboEditor>(f, "comboEventName");
					// Answers are registered in the order the program will ask. No leaves Round 2
					// out of the event list, so Create Fault & Exit must then refuse.
					session.Answer("Would you like to add it to the database now?", DialogResult.No);
					eventName.SelectedIndex = eventName.FindStringExact("Round 2");
					session.Answer("Please specify an Event Name and Session", DialogResult.OK);
					Find<UltraButton>(f, "bnCreateAndClose").PerformClick();
					// The second round of work is posted to the form so that it runs after the
					// refused click has returned and its message has been answered. At that point
					// the form is still open only if the refusal kept it open.
					Later(() => Shared.Later(f, () =>
					{
						openAfterRefusal = f.Visible;
						eventName.SelectedIndex = eventName.FindStringExact("Round 1");
						// The picker lists both hubs of Round 1. Ticking node 1 chooses H2, so the
						// saved fault must hold H2 and not H1.
						session.Answer<FormSelectChassisComponents>(p =>
						{
							// the user ticks the second hub's check box
							All(p).OfType<UltraTree>().Single().Nodes[1].Checked = true;
							Find<UltraButton>(p, "bnOk").PerformClick();
						});
						Find<UltraButton>(f, "bnAddComponent").PerformClick();
						Find<UltraButton>(f, "bnCreateAndClose").PerformClick();
					}));
				});
				Find<UltraButton>(panel, "bnNewFault").PerformClick();

				// The form opens at no less than 845 by 651. The size is put into the message so
				// that a failure shows the actual numbers.
				Assert.True(size.Width >= 845 && size.Height >= 651, size.ToString());
				Assert.True(openAfterRefusal);
				Fault fault = Faults.FindAll("").Single();
				Assert.Equal("Cracked hub", fault.Title);
				Assert.Equal("H2", Component.Find(fault.FaultComponents.Single().ComponentId).LifeCode);
				// Two messages are expected: the add-to-database prompt and the refusal. The
				// picker and the fault form are forms and are not counted here.
				Assert.Equal(2, session.Dialogs.Count);
			}
		}

		[Fact]
		public void ChangingTheEventOfANewFaultDropsTheComponentsItWasOpenedWith()
		{
			using (var session = new DesktopSession())
			{
				Session(Shared.Setup());
				new ChassisHistory("Shakedown") { ChassisId = CALDARIO.LifeCheck.Location.FindByName("Admin", "Car 1").Id, EventName = "Round 2", SessionName = "FP1", Subsession = 1, Date = DateTime.Today }.Add();
				new EventName("Round 2").Add();
				// -1 is kept only if the action never runs, so the assertion below also fails if
				// the form never opens.
				int shown = -1;
				CrackedHub(session, f =>
				{
					// the event changed to Round 2
					var eventName = Find<UltraComboEditor>(f, "comboEventName");
					// Round 2 is in the event list this time, so no prompt is shown. The change
					// alone clears the components that the form was opened with from H1's context
					// menu.
					eventName.SelectedIndex = eventName.FindStringExact("Round 2");
					shown = Find<ComponentTree>(f, "tvAssociatedComponents").Nodes.Count;
				});

				// The tree is empty after the change, and the saved fault carries the new event
				// and no components. This shows the tree and the save agree.
				Assert.Equal(0, shown);
				Fault fault = Faults.FindAll("").Single();
				Assert.Equal("Round 2", fault.GetEventName);
				Assert.Empty(fault.FaultComponents);
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void AComponentDeletedFromANewFaultBeforeItIsCreatedIsNotSavedWithIt()
		{
			using (var session = new DesktopSession())
			{
				Session(Shared.Setup());
				int left = -1;
				CrackedHub(session, f =>
				{
					// the hub selected in Associated Components and deleted
					var associated = Find<ComponentTree>(f, "tvAssociatedComponents");
					// The tree holds exactly the H1 node that CrackedHub opened the form with.
					// Single would throw if the form had added more.
					associated.SelectedNode = associated.Nodes.Single();
					Find<UltraButton>(f, "bnDeleteComponent").PerformClick();
					left = associated.Nodes.Count;
				});

				Assert.Empty(session.Dialogs);
				Assert.Equal(0, left);
				Fault fault = Faults.FindAll("").Single();
				Assert.Equal("Cracked hub", fault.Title);
				Assert.Empty(fault.FaultComponents);
			}
		}

		[Fact]
		public void TheFirstNotificationIsMadeInTheNotificationsForm()
		{
			using (var session = new DesktopSession())
			{
				// No Shared.Setup here: a notification definition needs no fault rights or people.
				var setup = session.Start().DisplayPanel("Fault Tracking Setup");
				string[] offeredNext = null;
				session.Answer<FormNotifications>(f => Shared.Later(f, () =>
				{
					Find<UltraButton>(f, "bnAdd").PerformClick();
					// Update with no type chosen is refused with this message, which is the first
					// of the two dialogs counted below.
					session.Answer("Must specify a Notification Type", DialogResult.OK);
					Find<UltraButton>(f, "bnUpdate").PerformClick();
					var type = Find<ComboBox>(f, "comboNotificationType");
					type.SelectedIndex = type.FindStringExact("Fault Assigned");
					Find<TextBox>(f, "tbSubjectLine").Text = "Fault {FAULT_NO} assigned to you";
					// The template body is the form's only formatted text editor, so it is found
					// by type and not by name.
					All(f).OfType<UltraFormattedTextEditor>().Single().Value = "{FAULT_TITLE} is now with {FAULT_ASSIGNEE}";
					session.Answer("Notification Updated", DialogResult.OK);
					Find<UltraButton>(f, "bnUpdate").PerformClick();
					// Add pressed again for the next definition
					Find<UltraButton>(f, "bnAdd").PerformClick();
					// Once a definition of a type exists, pressing Add offers only the types still
					// free. With Fault Assigned used, the list keeps the placeholder and the other
					// three types.
					offeredNext = type.Items.Cast<string>().ToArray();
					Find<UltraButton>(f, "bnOK").PerformClick();
				}));
				Find<UltraButton>(setup, "bnNotificationSetup").PerformClick();

				Notification notification = Notifications.GetAll().Cast<Notification>().Single();
				// The type shown as Fault Assigned is saved as the Reassigned type.
				Assert.Equal(Notification.NotificationType.Reassigned, notification.Type);
				Assert.Equal("Fault {FAULT_NO} assigned to you", notification.SubjectLine);
				Assert.Equal(2, session.Dialogs.Count);
				// The offered list is the placeholder followed by the unused types, in this order.
				Assert.Equal(new[] { "<Select>", "Fault Created", "Fault Updated", "Fault Closed" }, offeredNext);
			}
		}

		[Fact]
		public void AfterADeleteTheNotificationStillShownIsTheOneUpdated()
		{
			using (var session = new DesktopSession())
			{
				new Notification { Type = Notification.NotificationType.NewFault, SubjectLine = "Fault {FAULT_NO} raised", Template = "{FAULT_TITLE}" }.Add();
				new Notification { Type = Notification.NotificationType.Reassigned, SubjectLine = "Fault {FAULT_NO} assigned", Template = "{FAULT_TITLE}" }.Add();
				var setup = session.Start().DisplayPanel("Fault Tracking Setup");
				string shown = null;
				string[] offeredNext = null;
				session.Answer<FormNotifications>(f => Shared.Later(f, () =>
				{
					// Fault Created deleted; Fault Assigned, then shown, is given a new subject
					var list = Find<ListBox>(f, "lbNotifications");
					list.SelectedIndex = list.FindStringExact("Fault Created");
					// Yes confirms the delete. This confirmation is the first of the two dialogs
					// counted below.
					session.Answer("Please confirm you want to delete this notification definition", DialogResult.Yes);
					Find<UltraButton>(f, "bnDelete").PerformClick();
					// After the delete, the form must show the remaining definition, so the
					// subject typed next goes to Fault Assigned and not to the deleted one.
					shown = Find<TextBox>(f, "tbNotificationType").Text;
					Find<TextBox>(f, "tbSubjectLine").Text = "Fault {FAULT_NO} is yours";
					session.Answer("Notification Updated", DialogResult.OK);
					Find<UltraButton>(f, "bnUpdate").PerformClick();
					// Add pressed for a new definition
					Find<UltraButton>(f, "bnAdd").PerformClick();
					offeredNext = Find<ComboBox>(f, "comboNotificationType").Items.Cast<string>().ToArray();
					Find<UltraButton>(f, "bnOK").PerformClick();
				}));
				Find<UltraButton>(setup, "bnNotificationSetup").PerformClick();

				Assert.Equal("Fault Assigned", shown);
				// Fault Created is offered again because its definition was deleted. Fault
				// Assigned is not offered because it still exists.
				Assert.Equal(new[] { "<Select>", "Fault Created", "Fault Updated", "Fault Closed" }, offeredNext);
				Notification left = Notifications.GetAll().Cast<Notification>().Single();
				Assert.Equal(Notification.NotificationType.Reassigned, left.Type);
				Assert.Equal("Fault {FAULT_NO} is yours", left.SubjectLine);
				Assert.Equal(2, session.Dialogs.Count);
				// Dialogs keeps the order in which messages were shown: the delete confirmation
				// comes first and the update message second.
				Assert.Contains("Notification Updated", session.Dialogs[1]);
			}
		}

		[Fact]
		public void AReassignedFaultIsMailedToItsAssigneeThroughAServerWithoutSsl()
		{
			// The port and the mailbox folder are chosen per run, so repeated or parallel runs do
			// not share a server or a mailbox.
			int port = FreePort();
			string mailbox = Path.Combine(Path.GetTempPath(), "faults-mail-" + Guid.NewGuid().ToString("N"));
			// aiosmtpd's Mailbox handler stores each received message as a file in a maildir,
			// where new messages land in the folder's new subfolder. The test reads the mail from
			// there. No authentication or TLS is set up, which matches the Email Configuration
			// chosen below.
			var mail = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m aiosmtpd -n -l 127.0.0.1:{port} -c aiosmtpd.handlers.Mailbox \"{mailbox}\"") { UseShellExecute = false });
			try
			{
				using (var session = new DesktopSession())
				{
					Session(Shared.Setup());
					new Notification { Type = Notification.NotificationType.Reassigned, SubjectLine = "Fault {FAULT_NO} assigned to you", Template = "{FAULT_TITLE}" }.Add();
					Person alice = Personnel.GetAll().Cast<Person>().Single(p => p.Name == "Alice");
					var fault = new Fault("F1", alice, DateTime.Today, null) { Title = "Loose nut", FaultPriorityId = FaultPriorityList.GetAll()[1].Id, FaultStatusId = FaultStatusList.GetAll()[1].Id };
					fault.SetCreatedBy(alice);
					fault.SetAssignedTo(alice);
					fault.Add();
					fault.AddComponent(Component.Find("HUB-100", "H1"));
					// The fault is written straight to the database before the program starts, so
					// it is already in the open list when the Fault Tracking panel loads.
					var main = session.Start();

					// the mail server is set through the program's Email Configuration
					session.Answer<FormEmailSetup>(f =>
					{
						// Both authentication and SSL are turned off so that the program talks
						// plain SMTP to the local server. The EmailSSL setting checked at the end
						// shows that this choice was saved.
						Find<CheckBox>(f, "authCheckBox").Checked = false;
						Find<CheckBox>(f, "cbEnableSSL").Checked = false;
						Find<TextBox>(f, "tbSenderName").Text = "LifeCheck";
						Find<TextBox>(f, "tbSenderAddress").Text = "lifecheck@example.com";
						Find<TextBox>(f, "tbSmtpHost").Text = "127.0.0.1";
						Find<TextBox>(f, "tbSmtpPort").Text = port.ToString();
						Find<UltraButton>(f, "bnOk").PerformClick();
					});
					// Email Configuration is searched among the items one level below the main
					// menu's top entries. Single makes the test fail if the text appears in none
					// of them or in more than one.
					All(main).OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
						.Single(i => i.Text == "Email Configuration").PerformClick();

					// reassigned to Bob, then closed
					var panel = main.DisplayPanel("Fault Tracking");
					var grid = All(panel).OfType<FaultsGridUserControl>().Single();
					var rows = All(grid).OfType<UltraGrid>().Single();
					var properties = grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Properties");
					// Properties acts on the grid's active row, and row 0 is the only open fault,
					// F1.
					rows.ActiveRow = rows.Rows[0];
					session.Answer<FormAddFault>(f => Shared.Later(f, () =>
					{
						var assign = Find<UltraComboEditor>(f, "comboAssignedTo");
						assign.SelectedIndex = assign.FindStringExact("Bob");
						Find<UltraButton>(f, "bnCreate").PerformClick();
						// Closing asks for a root cause in a single-input form. This answer is
						// registered before Close Fault is pressed, while the reassignment has
						// already been saved with Update.
						session.Answer<FormSingleInput>(r => { All(r).OfType<TextBox>().Single().Text = "Not torqued"; r.AcceptButton.PerformClick(); });
						Find<UltraButton>(f, "bnCloseFault").PerformClick();
					}));
					properties.PerformClick();
					// The mail is checked by polling: WaitFor keeps trying until a file appears in
					// the maildir's new folder.
					Assert.True(WaitFor(() => Directory.Exists(Path.Combine(mailbox, "new")) && Directory.GetFiles(Path.Combine(mailbox, "new")).Length > 0));
					// F1 is now closed, so the refreshed open list is empty and row 0 is gone.
					Assert.Equal(0, rows.Rows.Count); // closed with OK: the open list is refreshed
					fault = Fault.GetDetails(fault.Id);
					Assert.Equal("Bob", fault.AssignedToName);
					Assert.True(fault.IsClosed);
					Assert.Equal("Not torqued", fault.RootCause);

					// the dashboard counts a part's closed faults only once Include Completed Faults is ticked, also with no fault open
					var dashboard = main.DisplayPanel("Fault Tracking Dashboard");
					var byPart = Find<UltraGrid>(dashboard, "gridFaultsByPart");
					// Each dashboard row is joined as part number, description and fault count.
					// For example, HUB-100 with one fault reads "HUB-100 Wheel hub 1", and rows
					// are separated by semicolons.
					Func<string> listed = () => string.Join(";", ((DataTable)byPart.DataSource).Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
					var completed = Find<CheckBox>(dashboard, "cbIncludeCompletedFaults");
					var refresh = Find<UltraButton>(dashboard, "bnRefresh");
					completed.Checked = true;
					refresh.PerformClick();
					// With completed faults included, the closed F1 is counted, so the count is 1
					// even though no fault is open.
					Assert.Equal("HUB-100 Wheel hub 1", listed());
					var other = new Fault("F2", alice, DateTime.Today, null) { Title = "Worn bearing", FaultPriorityId = fault.FaultPriorityId, FaultStatusId = fault.FaultStatusId };
					other.Add();
					other.AddComponent(Component.Find("HUB-100", "H2"));
					// F2 is open on H2. Unticked, only F2 is counted, so the count stays 1; ticked
					// again, closed F1 and open F2 give 2.
					completed.Checked = false;
					refresh.PerformClick();
					Assert.Equal("HUB-100 Wheel hub 1", listed());
					completed.Checked = true;
					refresh.PerformClick();
					Assert.Equal("HUB-100 Wheel hub 2", listed());
					main.DisplayPanel("Fault Tracking");

					// re-opened from the closed list, the window stays open
					Find<UltraRadioButton>(panel, "rbClosedFaults").Checked = true;
					rows.ActiveRow = rows.Rows[0];
					// overlaidAfterReopen starts true, so the assertion that it is false fails if
					// the posted check never runs.
					bool openAfterReopen = false, reopened = false, overlaidWhenClosed = false, overlaidAfterReopen = true;
					session.Answer<FormAddFault>(f =>
					{
						var overlay = Find<TransparentLabel>(f, "transparentLabel1");
						overlaidWhenClosed = overlay.Visible;
						Find<UltraButton>(f, "bnCloseFault").PerformClick();
						// Close Fault on a closed fault reopens it. The check is posted so that it
						// runs after that click has returned, and it shows the window has stayed
						// open, the fault is open in the database and the overlay is hidden.
						Later(() => Shared.Later(f, () => { openAfterReopen = f.Visible; reopened = !Fault.GetDetails(fault.Id).IsClosed; overlaidAfterReopen = overlay.Visible; }));
					});
					properties.PerformClick();
					Assert.True(openAfterReopen);
					Assert.True(reopened);
					Assert.True(overlaidWhenClosed); // the read-only overlay covers the General page of a closed fault
					Assert.False(overlaidAfterReopen);

					// The default "y" would be returned if the setting were missing, so "n" proves
					// the form saved SSL as off.
					Assert.Equal("n", GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSSL, "y"));
					string sent = File.ReadAllText(Directory.GetFiles(Path.Combine(mailbox, "new")).Single());
					Assert.Contains("To: bob@example.com", sent);
					Assert.Contains("Subject: Fault F1 assigned to you", sent);
				}
			}
			finally
			{
				// The server is killed, and the mailbox is deleted in finally, so both are cleaned
				// up even when an assertion above fails.
				mail.Kill();
				if (Directory.Exists(mailbox))
					Directory.Delete(mailbox, true);
			}
		}

		/// <summary>
		/// Alice's open fault "Loose nut", added, then opened from the Fault Tracking panel's Properties with the program
		/// started; action has the fault form, which is closed after it if it is still open.
		/// </summary>
		/// <summary>Add Fault... on hub H1 of Round 1 in Session History: "Cracked hub" filled in, the action run, Create Fault &amp; Exit pressed.</summary>
		static void CrackedHub(DesktopSession session, Action<FormAddFault> action)
		{
			var panel = session.Start().DisplayPanel("Session History");
			var tree = Find<UltraTree>(panel, "tvComponents");
			// Nodes carry their Component in Tag. The H1 node is selected because Add Fault...
			// raises the fault on the selected component.
			tree.SelectedNode = tree.Nodes.Single(n => ((Component)n.Tag).LifeCode == "H1");
			session.Answer<FormAddFault>(f => Shared.Later(f, () =>
			{
				Find<TextBox>(f, "tbTitle").Text = "Cracked hub";
				// Index 1 is used because index 0 of these combos is taken to be the empty or
				// placeholder entry, so 1 is the first real choice.
				foreach (string combo in new[] { "comboCreatedBy", "comboFaultPriority", "comboFaultStatus" })
					Find<UltraComboEditor>(f, combo).SelectedIndex = 1;
				action(f);
				Find<UltraButton>(f, "bnCreateAndClose").PerformClick();
			}));
			// The context menu is clicked after the answer is registered, because the click shows
			// the form modally and returns only once Shared.Later has closed it.
			tree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Add Fault...").PerformClick();
		}

		/// <summary>
		/// Creates F1 directly in the database, created by and assigned to the same person, then
		/// starts the program and opens the fault's form from the first row of the Fault Tracking
		/// grid. Nothing is saved unless action saves it, and the returned fault lets the caller
		/// reload it by Id.
		/// </summary>
		static Fault OpenLooseNut(DesktopSession session, Action<FormAddFault> action)
		{
			Person alice = Personnel.GetAll().Cast<Person>().Single(p => p.Name == "Alice");
			var fault = new Fault("F1", alice, DateTime.Today, null) { Title = "Loose nut", FaultPriorityId = FaultPriorityList.GetAll()[1].Id, FaultStatusId = FaultStatusList.GetAll()[1].Id };
			fault.SetCreatedBy(alice);
			fault.SetAssignedTo(alice);
			fault.Add();
			var grid = All(session.Start().DisplayPanel("Fault Tracking")).OfType<FaultsGridUserControl>().Single();
			var rows = All(grid).OfType<UltraGrid>().Single();
			rows.ActiveRow = rows.Rows[0];
			// Only action is run and nothing is saved afterwards, so each test must press the
			// buttons whose effect it checks.
			session.Answer<FormAddFault>(f => Shared.Later(f, () => action(f)));
			grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Properties").PerformClick();
			return fault;
		}

		[Fact]
		public void ANoteAddedAfterTwoUpdatesIsWrittenOnceToTheFaultHistory()
		{
			using (var session = new DesktopSession())
			{
				Shared.Setup();
				Fault fault = OpenLooseNut(session, f =>
				{
					// Two updates are made before the note is added, so a history entry for each
					// update could also match the note's text. The test checks that the note entry
					// is written only once.
					Find<UltraButton>(f, "bnCreate").PerformClick();
					Find<UltraButton>(f, "bnCreate").PerformClick();
					var tabs = Find<UltraTabControl>(f, "ultraTabControl1");
					tabs.SelectedTab = tabs.Tabs.Single(t => t.Text == "Notes");
					session.Answer<FormAddNote>(note =>
					{
						Find<RichTextBox>(note, "rtbNote").Text = "Nut re-torqued";
						Find<Button>(note, "bnOK").PerformClick();
					});
					Find<UltraButton>(f, "bnAddNote").PerformClick();
				});

				Assert.Equal("Nut re-torqued", NoteList.GetNotes(Note.OWNER.Faults, fault.Id).Single().Text);
				// Assert.Single with a predicate demands exactly one matching entry: zero or two
				// both fail.
				Assert.Single(FaultHistoryList.GetAll(fault), h => h.Description == "Fault Updated, a new note was added");
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void AUserWhoMayNotAddFaultsCannotCloseAFaultHeOpens()
		{
			using (var session = new DesktopSession())
			{
				User user = Shared.Setup();
				// The right is taken away after Shared.Setup gave it and before the program
				// starts, so the form opens without it.
				user.CanAddFaults = false;
				user.Update();
				bool readOnly = false, closeEnabled = true;
				Fault fault = OpenLooseNut(session, f =>
				{
					readOnly = Find<Label>(f, "lblReadOnly").Visible;
					closeEnabled = Find<UltraButton>(f, "bnCloseFault").Enabled;
				});

				Assert.True(readOnly);
				Assert.False(closeEnabled);
				Assert.False(Fault.GetDetails(fault.Id).IsClosed);
			}
		}
	}

	/// <summary>
	/// xUnit makes a new instance for each test, so every test gets its own folder path and Dispose
	/// removes only that test's folder.
	/// </summary>
	public class PurchasingTests : IDisposable
	{
		/// <summary>
		/// The templates, layouts and print-outs are kept in this folder, which is named with a new
		/// Guid for each instance.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "purchasing-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			// The folder is deleted recursively, together with the printed order, the GRN and the
			// export written into it. Setup is what creates it.
			Directory.Delete(folder, true);
		}

		/// <summary>A supplier, a cost centre, two lifed parts, the Stores location and the print-out templates, set in Purchasing Settings.</summary>
		FormMain Setup(DesktopSession session)
		{
			User user = Shared.Setup();
			new Supplier("Brakes Ltd").Add();
			new CostCentre("Race").Add();
			new Part(true) { PartNumber = "BRK-200", Description = "Brake disc", Lifed = true }.Add();
			new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub", Lifed = true }.Add();
			new Location(user.DepartmentId, "Stores").Add();
			Directory.CreateDirectory(folder);
			// The order and GRN templates are blank workbooks with one sheet each. The print-outs
			// the tests read are filled in from these templates.
			foreach (string print in new[] { "po", "grn" })
			{
				var book = new Workbook(WorkbookFormat.Excel2007);
				book.Worksheets.Add(print);
				book.Save(Path.Combine(folder, print + ".xlsx"));
				// Both layouts place the order number in B2 and the GRN number in B3, with items
				// in rows 10 to 30, quantity in column A and part number in column B. So the first
				// line's part number lands in B10, as the print test checks.
				File.WriteAllText(Path.Combine(folder, print + ".ini"), "[PO]\nNumber=B2\nGRN Number=B3\n[Items]\nFirst Row=A10\nLast Row=A30\nQuantity=A\nPart Number=B\n");
			}
			FormMain main = session.Start();
			var settings = main.DisplayPanel("Purchasing Settings");
			Find<TextBox>(settings, "tbPOOutputFolder").Text = folder;
			Find<TextBox>(settings, "tbPOTemplate").Text = Path.Combine(folder, "po.xlsx");
			Find<TextBox>(settings, "tbPOPrintLayout").Text = Path.Combine(folder, "po.ini");
			Find<TextBox>(settings, "tbGRNTemplate").Text = Path.Combine(folder, "grn.xlsx");
			Find<TextBox>(settings, "tbGRNPrintLayout").Text = Path.Combine(folder, "grn.ini");
			var location = Find<UltraComboEditor>(settings, "comboReceiveLocation");
			location.SelectedIndex = location.FindStringExact("Stores");
			return main;
		}

		/// <summary>PO-1 from Brakes Ltd: two brake discs and a hub.</summary>
		static PurchaseOrder Order()
		{
			// The supplier is the first one in the list, which after Setup is the only one. Each
			// test that uses the order makes PO-1 with two lines: BRK-200 times 2 and HUB-100
			// times 1.
			var order = new PurchaseOrder { Number = "PO-1", SupplierID = SupplierList.GetAll(0)[0].Id, CostCentre = "Race", RequestedBy = "Alice", RequiredBy = "Alice", AuthorisedBy = "Bob" };
			order.Add();
			// Lines are added in this order, so Lines[0] is the brake disc, which the price test
			// relies on.
			foreach (var part in new[] { Tuple.Create("BRK-200", 2), Tuple.Create("HUB-100", 1) })
			{
				PurchaseOrderLine line = order.AddLine();
				line.PartID = Part.FindByName(part.Item1).ID;
				line.OrderedCount = part.Item2;
				line.Add();
			}
			return order;
		}

		/// <summary>Opens the order from the Purchasing list (View P.O.) and hands its dialog to action.</summary>
		static void OpenOrder(DesktopSession session, FormMain main, Action<FormPurchaseOrder> action)
		{
			var panel = main.DisplayPanel("Purchasing");
			// The list is empty until Search is pressed, so row 0 exists only after this click.
			Find<UltraButton>(panel, "bnSearch").PerformClick();
			var grid = Find<UltraGrid>(panel, "gridPurchaseOrders");
			grid.ActiveRow = grid.Rows[0];
			session.Answer<FormPurchaseOrder>(f => Shared.Later(f, () => action(f)));
			Find<UltraButton>(panel, "bnViewPurchaseOrder").PerformClick();
		}

		[Fact]
		public void ThePurchasingListShowsAnOrderAndItsLines()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				Order();
				var panel = main.DisplayPanel("Purchasing");
				Find<UltraButton>(panel, "bnSearch").PerformClick();
				var grid = Find<UltraGrid>(panel, "gridPurchaseOrders");
				// Expanding the order's row shows its lines below it, so the first cells read down
				// the grid give the order number and then each line's part number.
				grid.Rows[0].Expanded = true;

				var shown = ((DataGridView)grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToList();
				Assert.Equal(new object[] { "PO-1", "BRK-200", "HUB-100" }, shown);
				Assert.Equal("Brakes Ltd", grid.Rows[0].Cells["Supplier"].Value);
			}
		}

		[Fact]
		public void APurchaseOrderKeepsOnlyTheLinesEntered()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				var panel = main.DisplayPanel("Purchasing");
				bool open = false;
				session.Answer<FormPurchaseOrder>(f => Shared.Later(f, () =>
				{
					var supplier = Find<UltraComboEditor>(f, "comboSupplier");
					supplier.SelectedIndex = supplier.FindStringExact("Brakes Ltd");
					foreach (string combo in new[] { "comboAuthorizedBy", "comboRequestedBy", "comboRequiredBy" })
						Find<UltraComboEditor>(f, combo).SelectedIndex = 0;
					foreach (string partNumber in new[] { "BRK-200", "HUB-100" })
					{
						session.Answer<FormPurchaseOrderLine>(l => Later(() =>
						{
							// Only the first line tries OK with no part number. That refusal is
							// one of the two dialogs counted below.
							if (partNumber == "BRK-200")
							{
								// OK with no part number is refused and the line stays open
								session.Answer("You must specify the Part Number", DialogResult.OK);
								Find<UltraButton>(l, "bnOK").PerformClick();
							}
							// The posted step runs after the refused OK has returned. For the
							// first line it records that the form stayed open, then enters the
							// part and a quantity of 2 and presses OK.
							Later(() =>
							{
								if (partNumber == "BRK-200")
									open = l.Visible;
								Find<TextBox>(l, "tbPartNumber").Text = partNumber;
								Find<NumericUpDown>(l, "nupQuantity").Value = 2;
								Find<UltraButton>(l, "bnOK").PerformClick();
								// The line form is closed only if OK left it open, so that its
								// ShowDialog returns and the next Add Line can run.
								if (l.Visible) l.Close();
							});
						}));
						Find<UltraButton>(f, "bnAddLine").PerformClick();
					}
					session.Answer("Purchase Order Created", DialogResult.OK);
					Find<UltraButton>(f, "bnOK").PerformClick();
				}));
				Find<UltraButton>(panel, "bnNewPurchaseOrder").PerformClick();

				PurchaseOrder order = PurchaseOrder.GetPurchaseOrder(PurchaseOrderList.Populate()[0].Number);
				Assert.True(open);
				// Both lines have quantity 2 because each was set to 2 in the form. The line that
				// was refused is not saved as an extra line.
				Assert.Equal(new[] { "BRK-200 x2", "HUB-100 x2" }, order.Lines.Select(l => l.Part.PartNumber + " x" + l.OrderedCount));
				// The two dialogs are the missing-part refusal and the order-created message.
				Assert.Equal(2, session.Dialogs.Count);
			}
		}

		[Fact]
		public void AnUnknownPartNumberNotDefinedLeavesTheLineOpenToCorrect()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				Order();
				// Add Line: XYZ-999 answered No, then answered Yes and its definition cancelled; then HUB-100
				const string unknown = "Part Number [XYZ-999] does not exist.  Would you like to create a new part definition?";
				bool open = false, openAfterDefine = false;
				OpenOrder(session, main, f =>
				{
					session.Answer<FormPurchaseOrderLine>(l => Later(() =>
					{
						var number = Find<TextBox>(l, "tbPartNumber");
						number.Text = "XYZ-999";
						// No refuses to define the part. The form stays open with the line
						// unsaved.
						session.Answer(unknown, DialogResult.No);
						Find<UltraButton>(l, "bnOK").PerformClick();
						Later(() =>
						{
							open = l.Visible;
							session.Answer(unknown, DialogResult.Yes);
							// Yes opens the part definition form, which is closed at once without
							// saving. The line must then stay open and XYZ-999 must not be
							// created.
							session.Answer<FormDefinePart>(d => d.Close());
							Find<UltraButton>(l, "bnOK").PerformClick();
							Later(() =>
							{
								openAfterDefine = l.Visible;
								number.Text = "HUB-100";
								Find<UltraButton>(l, "bnOK").PerformClick();
								if (l.Visible) l.Close();
							});
						});
					}));
					Find<UltraButton>(f, "bnAddLine").PerformClick();
				});

				Assert.True(open);
				Assert.True(openAfterDefine);
				// The first two parts come from Order; the third is the line added here once the
				// number was corrected to HUB-100.
				Assert.Equal(new[] { "BRK-200", "HUB-100", "HUB-100" }, PurchaseOrder.GetPurchaseOrder("PO-1").Lines.Select(l => l.Part.PartNumber));
				Assert.Null(Part.FindByName("XYZ-999"));
			}
		}

		[Fact]
		public void ANewLineForAPartBoughtTodayShowsThePriceLastPaid()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				Part disc = Part.FindByName("BRK-200");
				// The part's own cost is 30, while today's order paid 42.50. A shown price of
				// 42.50 therefore proves the price came from the last order and not from the part.
				disc.Cost = 30m;
				disc.Update();
				// PO-1, made today, paid 42.50 for the discs
				PurchaseOrderLine bought = Order().Lines[0];
				bought.UnitCost = 42.50m;
				bought.Update();
				decimal shown = 0m;
				OpenOrder(session, main, f =>
				{
					session.Answer<FormPurchaseOrderLine>(l => Later(() =>
					{
						// BRK-200 typed and the box left
						var number = Find<TextBox>(l, "tbPartNumber");
						// Focus is moved into the box and then to the quantity, so the part-number
						// box loses focus. The price is read after that move.
						number.Focus();
						number.Text = "BRK-200";
						Find<NumericUpDown>(l, "nupQuantity").Focus();
						shown = Find<UltraCurrencyEditor>(l, "uceUnitPrice").Value;
						Find<UltraButton>(l, "bnOK").PerformClick();
						if (l.Visible) l.Close();
					}));
					Find<UltraButton>(f, "bnAddLine").PerformClick();
				});

				// The same price is kept on the saved line, so the line added here is the last one
				// of PO-1.
				Assert.Equal(42.50m, shown);
				Assert.Equal(42.50m, PurchaseOrder.GetPurchaseOrder("PO-1").Lines.Last().UnitCost);
			}
		}

		[Fact]
		public void ANewOrderFromASupplierWithACountryIsSavedWithVat()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				// The country is made with the number 20 and given to the new supplier, and an
				// order from that supplier must be saved as VAT-payable.
				var country = new Country("France", 20);
				country.Add();
				new Supplier("Freins SA") { CountryId = country.Id }.Add();
				var panel = main.DisplayPanel("Purchasing");
				session.Answer<FormPurchaseOrder>(f => Shared.Later(f, () =>
				{
					var supplier = Find<UltraComboEditor>(f, "comboSupplier");
					supplier.SelectedIndex = supplier.FindStringExact("Freins SA");
					foreach (string combo in new[] { "comboAuthorizedBy", "comboRequestedBy", "comboRequiredBy" })
						Find<UltraComboEditor>(f, combo).SelectedIndex = 0;
					session.Answer("Purchase Order Created", DialogResult.OK);
					Find<UltraButton>(f, "bnOK").PerformClick();
				}));
				Find<UltraButton>(panel, "bnNewPurchaseOrder").PerformClick();

				// The new order is the only one in the list, so entry 0 is the order just saved.
				Assert.True(PurchaseOrder.GetPurchaseOrder(PurchaseOrderList.Populate()[0].Number).VATPayable);
			}
		}

		[Fact]
		public void ThePurchasingListIsExportedToTheFileChosen()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				Order();
				var panel = main.DisplayPanel("Purchasing");
				Find<UltraButton>(panel, "bnSearch").PerformClick();
				// Export Data to... > Excel: no file is refused and the options stay open; then orders.xlsx
				string file = Path.Combine(folder, "orders.xlsx");
				bool open = false;
				// Both messages are registered ahead: the refusal for the empty file name and,
				// below, the confirmation of the export. They are the two dialogs counted at the
				// end.
				session.Answer("Please choose the file to export to", DialogResult.OK);
				session.Answer<FormExportOptions>(f => Later(() =>
				{
					var name = All(f).OfType<TextBox>().First();
					name.Text = "";
					f.AcceptButton.PerformClick();
					Later(() =>
					{
						open = f.Visible;
						name.Text = file;
						f.AcceptButton.PerformClick();
						if (f.Visible) f.Close();
					});
				}));
				session.Answer("The data has been exported", DialogResult.OK);
				// The panel's context menu is read from its private field with reflection, and the
				// Excel item under Export is clicked directly.
				var menu = (ContextMenuStrip)panel.GetType().GetField("cmsPurchaseOrders", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(panel);
				((ToolStripMenuItem)menu.Items["exportToolStripMenuItem"]).DropDownItems["tsmiExportExcel"].PerformClick();

				Assert.True(open);
				using (var book = new ClosedXML.Excel.XLWorkbook(file))
					Assert.Contains(book.Worksheet(1).CellsUsed(), c => c.GetString() == "PO-1");
				// The two dialogs are the empty-name refusal and the export confirmation.
				Assert.Equal(2, session.Dialogs.Count);
			}
		}

		[Fact]
		public void APurchaseOrderIsDeletedOnceTheDeleteIsConfirmed()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				Order();
				var panel = main.DisplayPanel("Purchasing");
				Find<UltraButton>(panel, "bnSearch").PerformClick();
				var grid = Find<UltraGrid>(panel, "gridPurchaseOrders");
				grid.ActiveRow = grid.Rows[0];
				// Delete P.O. answered No keeps the order open; answered Yes deletes it
				bool open = false;
				// The two answers for the same question are registered in order: the first Delete
				// P.O. gets No and the second gets Yes.
				session.Answer("Are you sure that you want to delete this Purchase Order?", DialogResult.No);
				session.Answer("Are you sure that you want to delete this Purchase Order?", DialogResult.Yes);
				session.Answer<FormPurchaseOrder>(f => Later(() =>
				{
					Find<UltraButton>(f, "bnDeletePO").PerformClick();
					Later(() =>
					{
						// After No, the form must still be open and PO-1 must still exist in the
						// database.
						open = f.Visible && PurchaseOrder.GetPurchaseOrder("PO-1") != null;
						Find<UltraButton>(f, "bnDeletePO").PerformClick();
						if (f.Visible) f.Close();
					});
				}));
				Find<UltraButton>(panel, "bnViewPurchaseOrder").PerformClick();

				Assert.True(open);
				Assert.Null(PurchaseOrder.GetPurchaseOrder("PO-1"));
				Assert.Equal(2, session.Dialogs.Count);
			}
		}

		[Fact]
		public void APrintedOrderIsWrittenAndMarkedPrinted()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				PurchaseOrder order = Order();
				// Print fills the order template from the layout and saves it as the order number
				// plus .xlsx in the output folder. It also marks the order as printed.
				OpenOrder(session, main, f => Find<UltraButton>(f, "bnPrint").PerformClick());

				Assert.True(PurchaseOrder.GetPurchaseOrder("PO-1").Printed);
				using (var sheet = new ClosedXML.Excel.XLWorkbook(Path.Combine(folder, "PO-1.xlsx")))
					Assert.Equal("BRK-200", sheet.Worksheet(1).Cell("B10").GetString());
			}
		}

		[Fact]
		public void ReceivingMakesComponentsInTheReceiveLocationAndTheGRN()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				PurchaseOrder order = Order();
				OpenOrder(session, main, f =>
				{
					// The receive form is answered with its Receive button, found by its text
					// among the form's plain buttons.
					session.Answer<FormReceiveComponents>(r => All(r).OfType<Button>().Single(b => b.Text == "Receive").PerformClick());
					Find<UltraButton>(f, "bnReceiveComponents").PerformClick();
					Find<UltraButton>(f, "bnViewGRN").PerformClick();
				});

				var stores = CALDARIO.LifeCheck.Location.FindByName(GlobalSettings.Instance.LoggedInUser.Department.Name, "Stores");
				// One component is made for each unit ordered: two brake discs and one hub, all in
				// the Stores location chosen in Purchasing Settings. They are sorted before
				// comparing because the order they come back in is not fixed.
				Assert.Equal(new[] { "BRK-200", "BRK-200", "HUB-100" }, ComponentList.GetAll(location: stores).Cast<Component>().Select(c => c.PartNumber).OrderBy(p => p));
				// The first receipt of an order is numbered GRN#1, and every received component
				// carries that number.
				Assert.All(ReceivedComponentList.Populate(order), r => Assert.Equal("GRN#1", r.GRN));
				// The GRN print-out is named after the GRN number, which the layout writes into
				// B3.
				using (var sheet = new ClosedXML.Excel.XLWorkbook(Path.Combine(folder, "GRN#1.xlsx")))
					Assert.Equal("GRN#1", sheet.Worksheet(1).Cell("B3").GetString());
				// View GRN found the print-out: no "No print-outs found"
				Assert.DoesNotContain(session.Dialogs, d => d.Contains("No print-outs found"));
			}
		}

		[Fact]
		public void ARequestForAnUnknownPartDefinesThePartAndRequestsIt()
		{
			using (var session = new DesktopSession())
			{
				FormMain main = Setup(session);
				// an unknown number and its description; Add and New, the definition confirmed
				session.Answer("does not exist.  Would you like to create the part definition now?", DialogResult.Yes);
				session.Answer("The Part Request has been created", DialogResult.OK);
				session.Answer<FormPartRequest>(f => Shared.Later(f, () =>
				{
					Find<TextBox>(f, "tbPartNumber").Text = "CAL-300";
					Find<TextBox>(f, "tbDescription").Text = "Brake caliper";
					Find<UltraButton>(f, "btnAddAndNew").PerformClick();
				}));
				// The request form is built directly and shown modally over the main form.
				// Shared.Later fills it and closes it, and the two registered answers handle the
				// messages raised in between.
				new FormPartRequest(null, 0).ShowDialog(main);

				Part part = Part.FindByName("CAL-300");
				Assert.NotNull(part);
				Assert.Equal("Brake caliper", part.Description);
				// Exactly one request is listed, and its part is the part that was just defined.
				Assert.Equal(part.ID, Assert.Single(PartRequestList.Populate(0, false)).PartID);
				Assert.Equal(2, session.Dialogs.Count);
			}
		}
	}
}
