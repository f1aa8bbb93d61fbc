using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Forms;
using CALDARIO.LifeCheck.UserControls;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	/// <summary>What the fault and purchasing tests share: the user's rights, the people and the running of a nested dialog.</summary>
	static class Shared
	{
		public static User Setup()
		{
			User user = GlobalSettings.Instance.LoggedInUser;
			user.CanAddFaults = user.CanDeleteFaults = user.CanPurchase = true;
			user.Update();
			foreach (string name in new[] { "Alice", "Bob" })
				new Person { Name = name, Email = name.ToLower() + "@example.com", MyNotificationFlags = (int)Person.NotificationsFlags.FaultAssignedMe }.Add();
			return user;
		}

		/// <summary>Runs action once the dialog's answer has returned, so a dialog it opens is answered too; then the dialog is closed if it is still open.</summary>
		public static void Later(Form form, Action action)
		{
			form.BeginInvoke(new Action(() => { try { action(); } finally { if (form.Visible) form.Close(); } }));
		}
	}

	public class FaultsTests
	{
		/// <summary>A chassis with two hubs that ran in yesterday's session of event Round 1.</summary>
		static void Session(User user)
		{
			var hub = new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" };
			hub.Add();
			var car = new Location(user.DepartmentId, "Car 1", true);
			car.Add();
			new ChassisDetails { Name = "Car 1" }.Add();
			var run = new ChassisHistory("Test day") { ChassisId = car.Id, EventName = "Round 1", SessionName = "FP1", Subsession = 1, Date = DateTime.Today.AddDays(-1) };
			run.Add();
			new EventName("Round 1").Add();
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
				foreach (string panel in new[] { "Fault Tracking", "Parts View", "Fault Tracking", "Parts View" })
					main.DisplayPanel(panel);
				Assert.IsType<PartViewControl>(main.GetPanelBeingDisplayed());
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
				Size size = Size.Empty;
				session.Answer<FormAddFault>(f => Shared.Later(f, () =>
				{
					size = f.Size;
					var eventName = Find<UltraComboEditor>(f, "comboEventName");
					eventName.SelectedIndex = eventName.FindStringExact("Round 1");
					session.Answer<FormSelectChassisComponents>(p =>
					{
						// the user ticks the second hub's check box
						All(p).OfType<UltraTree>().Single().Nodes[1].Checked = true;
						Find<UltraButton>(p, "bnOk").PerformClick();
					});
					Find<UltraButton>(f, "bnAddComponent").PerformClick();
					Find<TextBox>(f, "tbTitle").Text = "Cracked hub";
					foreach (string combo in new[] { "comboCreatedBy", "comboFaultPriority", "comboFaultStatus" })
						Find<UltraComboEditor>(f, combo).SelectedIndex = 1;
					Find<UltraButton>(f, "bnCreateAndClose").PerformClick();
				}));
				Find<UltraButton>(panel, "bnNewFault").PerformClick();

				Assert.True(size.Width >= 845 && size.Height >= 651, size.ToString());
				Fault fault = Faults.FindAll("").Single();
				Assert.Equal("Cracked hub", fault.Title);
				Assert.Equal("H2", Component.Find(fault.FaultComponents.Single().ComponentId).LifeCode);
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void TheFirstNotificationIsMadeInTheNotificationsForm()
		{
			using (var session = new DesktopSession())
			{
				var setup = session.Start().DisplayPanel("Fault Tracking Setup");
				session.Answer<FormNotifications>(f => Shared.Later(f, () =>
				{
					Find<UltraButton>(f, "bnAdd").PerformClick();
					session.Answer("Must specify a Notification Type", DialogResult.OK);
					Find<UltraButton>(f, "bnUpdate").PerformClick();
					var type = Find<ComboBox>(f, "comboNotificationType");
					type.SelectedIndex = type.FindStringExact("Fault Assigned");
					Find<TextBox>(f, "tbSubjectLine").Text = "Fault {FAULT_NO} assigned to you";
					All(f).OfType<UltraFormattedTextEditor>().Single().Value = "{FAULT_TITLE} is now with {FAULT_ASSIGNEE}";
					session.Answer("Notification Updated", DialogResult.OK);
					Find<UltraButton>(f, "bnUpdate").PerformClick();
					Find<UltraButton>(f, "bnOK").PerformClick();
				}));
				Find<UltraButton>(setup, "bnNotificationSetup").PerformClick();

				Notification notification = Notifications.GetAll().Cast<Notification>().Single();
				Assert.Equal(Notification.NotificationType.Reassigned, notification.Type);
				Assert.Equal("Fault {FAULT_NO} assigned to you", notification.SubjectLine);
				Assert.Equal(2, session.Dialogs.Count);
			}
		}

		[Fact]
		public void AReassignedFaultIsMailedToItsAssigneeThroughAServerWithoutSsl()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			string mailbox = Path.Combine(Path.GetTempPath(), "faults-mail-" + Guid.NewGuid().ToString("N"));
			var mail = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m aiosmtpd -n -l 127.0.0.1:{port} -c aiosmtpd.handlers.Mailbox \"{mailbox}\"") { UseShellExecute = false });
			try
			{
				using (var session = new DesktopSession())
				{
					Shared.Setup();
					new Notification { Type = Notification.NotificationType.Reassigned, SubjectLine = "Fault {FAULT_NO} assigned to you", Template = "{FAULT_TITLE}" }.Add();
					Person alice = Personnel.GetAll().Cast<Person>().Single(p => p.Name == "Alice");
					var fault = new Fault("F1", alice, DateTime.Today, null) { Title = "Loose nut", FaultPriorityId = FaultPriorityList.GetAll()[1].Id, FaultStatusId = FaultStatusList.GetAll()[1].Id };
					fault.SetCreatedBy(alice);
					fault.SetAssignedTo(alice);
					fault.Add();
					var main = session.Start();

					// the mail server is set through the program's Email Configuration
					session.Answer<FormEmailSetup>(f =>
					{
						Find<CheckBox>(f, "authCheckBox").Checked = false;
						Find<CheckBox>(f, "cbEnableSSL").Checked = false;
						Find<TextBox>(f, "tbSenderName").Text = "LifeCheck";
						Find<TextBox>(f, "tbSenderAddress").Text = "lifecheck@example.com";
						Find<TextBox>(f, "tbSmtpHost").Text = "127.0.0.1";
						Find<TextBox>(f, "tbSmtpPort").Text = port.ToString();
						Find<UltraButton>(f, "bnOk").PerformClick();
					});
					All(main).OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
						.Single(i => i.Text == "Email Configuration").PerformClick();

					// reassigned to Bob, then closed
					var grid = All(main.DisplayPanel("Fault Tracking")).OfType<FaultsGridUserControl>().Single();
					var rows = All(grid).OfType<UltraGrid>().Single();
					rows.ActiveRow = rows.Rows[0];
					session.Answer<FormAddFault>(f => Shared.Later(f, () =>
					{
						var assign = Find<UltraComboEditor>(f, "comboAssignedTo");
						assign.SelectedIndex = assign.FindStringExact("Bob");
						Find<UltraButton>(f, "bnCreate").PerformClick();
						session.Answer<FormSingleInput>(r => { All(r).OfType<TextBox>().Single().Text = "Not torqued"; r.AcceptButton.PerformClick(); });
						Find<UltraButton>(f, "bnCloseFault").PerformClick();
					}));
					grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Properties").PerformClick();
					Assert.True(WaitFor(() => Directory.Exists(Path.Combine(mailbox, "new")) && Directory.GetFiles(Path.Combine(mailbox, "new")).Length > 0));

					Assert.Equal("n", GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSSL, "y"));
					string sent = File.ReadAllText(Directory.GetFiles(Path.Combine(mailbox, "new")).Single());
					Assert.Contains("To: bob@example.com", sent);
					Assert.Contains("Subject: Fault F1 assigned to you", sent);
					fault = Fault.GetDetails(fault.Id);
					Assert.Equal("Bob", fault.AssignedToName);
					Assert.True(fault.IsClosed);
					Assert.Equal("Not torqued", fault.RootCause);
				}
			}
			finally
			{
				mail.Kill();
			}
		}
	}
}
