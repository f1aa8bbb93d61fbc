using System;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	/// <summary>The login, users, departments, colour coding, barcode, BoM import and sections screens.</summary>
	public class AdminTests
	{
		/// <summary>Runs action from a timer of its own, after the dialog's message loop has run on.</summary>
		static void Later(Action action)
		{
			var timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) => { timer.Dispose(); action(); };
			timer.Start();
		}

		static void Click(Control parent, string name) => Find<Button>(parent, name).PerformClick();

		[Fact]
		public void AWrongPasswordLeavesTheLoginOpenForTheRightOne()
		{
			using (var session = new DesktopSession())
			{
				session.Settings["AutoLogon"] = false;
				bool openAfterWrong = false;
				session.Answer("Incorrect Password", DialogResult.OK);
				session.Answer<FormLogin>(login => Later(() =>
				{
					Find<TextBox>(login, "tbOperatorPassword").Text = "wrong";
					Click(login, "bnLogin");
					Later(() =>
					{
						openAfterWrong = login.Visible;
						Find<TextBox>(login, "tbOperatorPassword").Text = "LifeCheck1";
						Click(login, "bnLogin");
					});
				}));
				var main = session.Start();
				Assert.True(openAfterWrong);
				Assert.Equal("MessageBoxForm: Incorrect Password: Incorrect Password, Try Again...", Assert.Single(session.Dialogs));
				Assert.True(main.Visible);
				Assert.True(User.GetDetails("admin").LoggedIn);
			}
		}

		[Fact]
		public void DepartmentsAndUsersAreAddedAndAUserIsGivenAPasswordAndRights()
		{
			using (var session = new DesktopSession())
			{
				var panel = session.Start().DisplayPanel("Departments");
				// a department whose name is taken is refused and corrected
				session.Answer("already a Department with this name", DialogResult.OK);
				session.Answer<FormDepartmentProperties>(form => Later(() =>
				{
					Find<TextBox>(form, "tbDepartmentName").Text = "Admin";
					Click(form, "bnOK");
					Later(() => { Find<TextBox>(form, "tbDepartmentName").Text = "Race Team"; Click(form, "bnOK"); });
				}));
				Click(panel, "bnAddDepartment");
				// two users; the second's logon is taken at first; Set Password waits for a user to be saved
				foreach (var user in new[] { new[] { "Jo Smith", "jsmith" }, new[] { "Al Brown", "jsmith", "abrown" } })
				{
					if (user.Length == 3)
						session.Answer("A user with this logon has already been specified.", DialogResult.OK);
					session.Answer<FormUserProperties>(form => Later(() =>
					{
						Find<TextBox>(form, "tbName").Text = user[0];
						Find<TextBox>(form, "tbLogon").Text = user[1];
						Click(form, "bnSetPassword");
						Click(form, "bnOK");
						if (user.Length == 3)
							Later(() => { Find<TextBox>(form, "tbLogon").Text = user[2]; Click(form, "bnOK"); });
					}));
					Click(panel, "bnAddUser");
				}
				// Jo Smith edited: a password and the rights that Add Miles and purchasing need
				var grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(panel, "gvUsers");
				grid.Rows.Single(r => (string)r.Cells["Logon"].Value == "jsmith").Activate();
				session.Answer<FormUserProperties>(form => Later(() =>
				{
					session.Answer<FormSetPassword>(password =>
					{
						foreach (var box in All(password).OfType<TextBox>())
							box.Text = "Secret99";
						password.AcceptButton.PerformClick();
					});
					Click(form, "bnSetPassword");
					Find<CheckBox>(form, "cbCanAddMiles").Checked = Find<CheckBox>(form, "cbCanPurchase").Checked = true;
					Click(form, "bnOK");
				}));
				Click(panel, "bnEditUser");

				Assert.Equal(new[] { "MessageBoxForm: Duplicate Name: There is already a Department with this name.  Please enter a different name for the new Department",
					"MessageBoxForm: Licence Error: A user with this logon has already been specified." }, session.Dialogs);
				Assert.NotNull(Departments.GetDepartments(false).Find("Race Team"));
				var jo = User.GetDetails("jsmith");
				Assert.True(jo.CheckPassword("Secret99") && jo.CanAddSessions && jo.CanPurchase && jo.Department.Name == "Admin");
				Assert.Equal("Al Brown", User.GetDetails("abrown").Name);
			}
		}

		[Fact]
		public void ColourCodingSavesTheStatusColoursAndOtherPanelsStillOpen()
		{
			using (var session = new DesktopSession())
			{
				var main = session.Start();
				var panel = main.DisplayPanel("Color Coding");
				Find<Infragistics.Win.UltraWinEditors.UltraColorPicker>(panel, "ucpStatusToService").Color = System.Drawing.Color.FromArgb(255, 165, 0);
				main.DisplayPanel("Parts View");
				main.DisplayPanel("Departments");
				Assert.Empty(session.Dialogs);
				GlobalSettings.Instance.RefreshStatuses();
				Assert.Equal("#FFA500", GlobalSettings.Instance.Statuses.Find("To Service").DisplayColor);
			}
		}
			[Fact]
		public void ABarcodeDelimiterIsSavedWhenThePanelCloses()
		{
			using (var session = new DesktopSession())
			{
				var main = session.Start();
				Find<TextBox>(main.DisplayPanel("Barcode Settings"), "tbBarcodeDelimiter").Text = ";";
				main.DisplayPanel("Parts View");
				Assert.Equal(";", new LifeCheckSettings().GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeDelimiter, ","));
			}
		}

		[Fact]
		public void BomImportShowsItsOwnPanel()
		{
			using (var session = new DesktopSession())
			{
				var main = session.Start();
				Assert.IsType<BomImportControlV4>(main.DisplayPanel("BoM Import"));
				Assert.EndsWith(" - BoM Import", main.Text);
			}
		}

		[Fact]
		public void ASectionAndASubSectionAreAddedAndChosenForAPart()
		{
			using (var session = new DesktopSession())
			{
				var wing = new Part(true) { PartNumber = "WING-1", Description = "Front wing" };
				wing.Add();
				var main = session.Start();
				var panel = main.DisplayPanel("Data Setup");
				// a section named like the first is refused, then Aero is added, then its sub-section Wings
				string refused = null;
				session.Answer<FormSingleInput>(input => Later(() =>
				{
					All(input).OfType<TextBox>().Single().Text = "Section 1";
					input.AcceptButton.PerformClick();
					refused = All(input).OfType<Label>().Last().Text;
					All(input).OfType<TextBox>().Single().Text = "Aero";
					input.AcceptButton.PerformClick();
				}));
				Click(panel, "bnAddSection");
				var sections = Find<ListBox>(panel, "lbSections");
				sections.SelectedIndex = sections.FindStringExact("Aero");
				session.Answer<FormSingleInput>(input => Later(() =>
				{
					All(input).OfType<TextBox>().Single().Text = "Wings";
					input.AcceptButton.PerformClick();
				}));
				Click(panel, "bnAddSubSection");
				// the part's properties, from Parts View: an empty description is refused and the form stays open; then Aero > Wings
				var tree = Find<TreeView>(main.DisplayPanel("Parts View"), "tvParts");
				WaitFor(() => All(tree.Nodes).Any(n => n.Name == "WING-1"));
				((Infragistics.Win.UltraWinTree.UltraTreeNode)All(tree.Nodes).First(n => n.Name == "WING-1")).Selected = true;
				bool openAfterRefusal = false;
				session.Answer("'Description' must be specified", DialogResult.OK);
				session.Answer<FormPartProperties>(form => Later(() =>
				{
					Find<TextBox>(form, "tbDescription").Text = "";
					Click(form, "bnOk");
					Later(() =>
					{
						openAfterRefusal = form.Visible;
						Find<TextBox>(form, "tbDescription").Text = "Front wing assembly";
						var section = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "comboSections");
						section.SelectedIndex = section.FindStringExact("Aero");
						var sub = Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "comboSubSections");
						sub.SelectedIndex = sub.FindStringExact("Wings");
						Click(form, "bnOk");
					});
				}));
				tree.ContextMenuStrip.Items.Find("tsmiProperties", true).Single().PerformClick();

				Assert.Equal("The name specified for this Section matches that of an existing Section.  Section names must be unique", refused);
				Assert.True(openAfterRefusal);
				Assert.Contains("'Description' must be specified", Assert.Single(session.Dialogs));
				var part = Part.Find(wing.ID);
				Assert.Equal("Front wing assembly", part.Description);
				Assert.Equal("Wings", part.SubSection.Name);
				Assert.Equal("Aero", part.SubSection.ParentSection.Name);
			}
		}
	}
}
