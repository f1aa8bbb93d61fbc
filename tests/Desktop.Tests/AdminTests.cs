/*
 * Drives the desktop program's administration screens as a user would, with one xUnit test for
 * each behaviour. Each test opens a DesktopSession and seeds the data it needs through the domain
 * classes. It then registers with session.Answer how each form or message box that will open is to
 * be handled, and only after that presses the button or menu item that opens it. Steps that must
 * act after their form is up, or after a refusal has been answered, are deferred with Later.
 * Results are checked against session.Dialogs, the message boxes recorded in order as
 * "MessageBoxForm: caption: text", and against data read back through fresh settings objects or
 * the domain classes' lookups.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	/// <summary>The login, users, departments, colour coding, barcode, BoM import, sections, checks, service sheets and Web API Configuration screens.</summary>
	public class AdminTests
	{
		/// <summary>
		/// Button.PerformClick raises Click only when the button can be selected, so pressing a
		/// disabled or hidden button through this helper runs no handler; the Teams tests press
		/// disabled buttons this way.
		/// </summary>
		static void Click(Control parent, string name) => Find<Button>(parent, name).PerformClick();

		/// <summary>The items of one of FormMain's ribbon menus, as the user opens it.</summary>
		static ToolStripMenuItem[] Menu(FormMain main, string tab)
		{
			// Single throws unless there is exactly one MenuStrip and exactly one top item with
			// that text. Showing and hiding the drop-down raises the events a user's opening of it
			// would, so the items are read as they stand once any handler run on opening has
			// finished.
			var menu = All(main).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>().Single(i => i.Text == tab);
			menu.ShowDropDown();
			menu.HideDropDown();
			return menu.DropDownItems.OfType<ToolStripMenuItem>().ToArray();
		}

		[Fact]
		public void AWrongPasswordLeavesTheLoginOpenForTheRightOne()
		{
			using (var session = new DesktopSession())
			{
				// AutoLogon is turned off so that Start shows FormLogin; the wrong-password
				// message's answer is registered first so it is ready when the first click raises
				// it.
				session.Settings["AutoLogon"] = false;
				bool openAfterWrong = false;
				session.Answer("Incorrect Password", DialogResult.OK);
				session.Answer<FormLogin>(login => Later(() =>
				{
					Find<TextBox>(login, "tbOperatorPassword").Text = "wrong";
					Click(login, "bnLogin");
					// The second attempt is nested in its own Later so that it runs only after the
					// refusal's message box has been answered and the first click has returned;
					// openAfterWrong then records whether the refusal left the login form up.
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
				// Logging in as admin with LifeCheck1 must leave exactly the one refusal recorded
				// and admin marked as logged in.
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
					// Each entry is a name and then a logon. A third element marks Al Brown, whose
					// first logon, jsmith, collides with Jo Smith's, so the duplicate-logon
					// message is answered and the nested step retries with abrown.
					if (user.Length == 3)
						session.Answer("A user with this logon has already been specified.", DialogResult.OK);
					session.Answer<FormUserProperties>(form => Later(() =>
					{
						Find<TextBox>(form, "tbName").Text = user[0];
						Find<TextBox>(form, "tbLogon").Text = user[1];
						// Set Password is pressed before the user has been saved. The recorded
						// dialogs at the end hold only the two refusals, so this press shows no
						// message and opens no password form.
						Click(form, "bnSetPassword");
						Click(form, "bnOK");
						if (user.Length == 3)
							Later(() => { Find<TextBox>(form, "tbLogon").Text = user[2]; Click(form, "bnOK"); });
					}));
					Click(panel, "bnAddUser");
				}
				// Jo Smith edited: a password and the rights that Add Miles and purchasing need
				var grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(panel, "gvUsers");
				// Activating jsmith's row makes it the user that Edit User opens.
				grid.Rows.Single(r => (string)r.Cells["Logon"].Value == "jsmith").Activate();
				session.Answer<FormUserProperties>(form => Later(() =>
				{
					// The password form opens only from within the properties form, so its answer
					// is registered there. Every text box gets Secret99, which fills both the
					// password and its confirmation, before the accept button is pressed.
					session.Answer<FormSetPassword>(password =>
					{
						foreach (var box in All(password).OfType<TextBox>())
							box.Text = "Secret99";
						password.AcceptButton.PerformClick();
					});
					Click(form, "bnSetPassword");
					// The Add Miles box is saved as CanAddSessions, as the assertion on jo below
					// shows.
					Find<CheckBox>(form, "cbCanAddMiles").Checked = Find<CheckBox>(form, "cbCanPurchase").Checked = true;
					Click(form, "bnOK");
				}));
				Click(panel, "bnEditUser");

				Assert.Equal(new[] { "MessageBoxForm: Duplicate Name: There is already a Department with this name.  Please enter a different name for the new Department",
					"MessageBoxForm: Licence Error: A user with this logon has already been specified." }, session.Dialogs);
				// Both users are saved into Admin, not the newly added Race Team, as the check of
				// jo's department shows; Al Brown is found under his corrected logon.
				Assert.NotNull(Departments.GetDepartments(false).Find("Race Team"));
				var jo = User.GetDetails("jsmith");
				Assert.True(jo.CheckPassword("Secret99") && jo.CanAddSessions && jo.CanPurchase && jo.Department.Name == "Admin");
				Assert.Equal("Al Brown", User.GetDetails("abrown").Name);
			}
		}

		[Fact]
		public void ANewDepartmentIsSavedWithTheAccessLevelChosen()
		{
			using (var session = new DesktopSession())
			{
				var panel = session.Start().DisplayPanel("Departments");
				session.Answer<FormDepartmentProperties>(form => Later(() =>
				{
					Find<TextBox>(form, "tbDepartmentName").Text = "Viewers";
					// The access level is chosen by its position in the combo, so a change in the
					// combo's item order would change which level index 2 picks.
					Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(form, "comboAccessLevel").SelectedIndex = 2;   // READ-ONLY
					Click(form, "bnOK");
				}));
				Click(panel, "bnAddDepartment");

				// The department is reloaded through Departments.GetDepartments, so this reads
				// what was saved rather than the form's state.
				Assert.Equal(Department.AccessLevels.ReadOnly, Departments.GetDepartments(false).Find("Viewers").AccessLevel);
			}
		}

		[Fact]
		public void ColourCodingSavesTheStatusColoursAndOtherPanelsStillOpen()
		{
			using (var session = new DesktopSession())
			{
				var main = session.Start();
				var panel = main.DisplayPanel("Color Coding");
				// Orange, 255,165,0, is stored in hex as #FFA500: FF for 255, A5 for 165 and 00
				// for 0.
				Find<Infragistics.Win.UltraWinEditors.UltraColorPicker>(panel, "ucpStatusToService").Color = System.Drawing.Color.FromArgb(255, 165, 0);
				// Moving to another panel is what saves the colour; opening Departments after that
				// checks that further panels still open with no message.
				main.DisplayPanel("Parts View");
				main.DisplayPanel("Departments");
				Assert.Empty(session.Dialogs);
				// RefreshStatuses reloads the statuses, so the colour checked is the stored one
				// rather than the one held since start.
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
				// The delimiter is typed but is not saved until the panel is left for Parts View.
				Find<TextBox>(main.DisplayPanel("Barcode Settings"), "tbBarcodeDelimiter").Text = ";";
				main.DisplayPanel("Parts View");
				// A fresh LifeCheckSettings reads the stored value; the default "," would come
				// back if nothing had been saved.
				Assert.Equal(";", new LifeCheckSettings().GetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeDelimiter, ","));
			}
		}

		[Fact]
		public void BarcodeSettingsOfferEachPlaceholderThatIsNotChosen()
		{
			using (var session = new DesktopSession())
			{
				var settings = new LifeCheckSettings();
				// The chosen fields are stored with UpdateSettings before Start, so the panel
				// reads them when it opens.
				settings.SetSetting(LifeCheckSettings.LifeCheckSetting.BarcodeFields, "Part Number,Field2");
				settings.UpdateSettings();
				var main = session.Start();
				var available = Find<ListBox>(main.DisplayPanel("Barcode Settings"), "lbBarcodeDataFields").Items.Cast<string>().ToArray();
				// Only names starting with Field are compared, so other placeholders on offer do
				// not affect the result: with Field2 chosen, Field1, Field3, Field4 and Field5
				// remain, in that order.
				Assert.Equal(new[] { "Field1", "Field3", "Field4", "Field5" }, available.Where(f => f.StartsWith("Field")));
			}
		}

		[Fact]
		public void BomImportShowsItsOwnPanel()
		{
			using (var session = new DesktopSession())
			{
				var main = session.Start();
				Assert.IsType<BomImportControlV4>(main.DisplayPanel("BoM Import"));
				// The window title gains the panel's name after " - ".
				Assert.EndsWith(" - BoM Import", main.Text);
			}
		}

		[Fact]
		public void BomImportTakesTheLeafPartsOfTheLastBranchAsStandardPartsLikeThoseOfTheFirst()
		{
			using (var session = new DesktopSession())
			{
				// a BoM of two branches: A over A1, then B over B1 (the sheet ends in B's branch)
				string[][] rows = { new[] { "Level 1", "Level 2", "Part Number" }, new[] { "A", "", "A" }, new[] { "", "A1", "A1" }, new[] { "B", "", "B" }, new[] { "", "B1", "B1" } };
				// WriteWorkbook writes the rows to a sheet named BoM, with the first row as
				// headers; the file is deleted once the import has run, before the log is read.
				string file = WriteWorkbook("BoM", rows);

				var panel = session.Start().DisplayPanel("BoM Import");
				Find<TextBox>(panel, "tbBomFilename").Text = file;
				Click(panel, "bnReadBom");
				Find<Infragistics.Win.UltraWinEditors.UltraOptionSet>(panel, "optTemplate").CheckedIndex = 0;   // Just Define Parts
				Click(panel, "bnImport");
				File.Delete(file);

				// A1 and B1 are the two leaves, and the log must name both in sheet order, so the
				// leaf in the branch that ends the sheet is taken just like the one in the earlier
				// branch.
				var log = Find<ListBox>(panel, "lbImported").Items.Cast<string>().ToArray();
				Assert.Contains("2 Potential Standard Parts Identified and will now be processed...", log);
				Assert.Equal(new[] { "Part A1 Identified as a Standard Part and has been Updated", "Part B1 Identified as a Standard Part and has been Updated" },
					log.Where(l => l.Contains("Standard Part and")));
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void ASectionAndASubSectionAreAddedAndChosenForAPart()
		{
			using (var session = new DesktopSession())
			{
				var wing = new Part(true) { PartNumber = "WING-1", Description = "Front wing" };
				// The part is saved before Start so that Parts View lists it.
				wing.Add();
				var main = session.Start();
				var panel = main.DisplayPanel("Data Setup");
				// a section named like the first is refused, then Aero is added, then its sub-section Wings
				string refused = null;
				// Section 1 is refused on the input form itself. The refusal is read from the
				// form's last label rather than from a message box, which is why the single dialog
				// asserted at the end is the description message. The same form then takes Aero.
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
				// Aero is selected so that Add Sub-Section adds Wings under it.
				sections.SelectedIndex = sections.FindStringExact("Aero");
				session.Answer<FormSingleInput>(input => Later(() =>
				{
					All(input).OfType<TextBox>().Single().Text = "Wings";
					input.AcceptButton.PerformClick();
				}));
				Click(panel, "bnAddSubSection");
				// the part's properties, from Parts View: an empty description is refused and the form stays open; then Aero > Wings
				var tree = Find<TreeView>(main.DisplayPanel("Parts View"), "tvParts");
				// Parts View fills its tree in the background, so the test waits until WING-1 is
				// listed; the selection is then cleared so that WING-1 is the only node selected
				// when Properties is clicked.
				WaitFor(() => tree.Visible && All(tree.Nodes).Any(n => n.Name == "WING-1"));
				((Infragistics.Win.UltraWinTree.UltraTree)tree).SelectedNodes.Clear();
				((Infragistics.Win.UltraWinTree.UltraTreeNode)All(tree.Nodes).First(n => n.Name == "WING-1")).Selected = true;
				bool openAfterRefusal = false;
				// Clearing the description raises this message. The nested step then records
				// whether the form stayed open, fills the description, and picks Aero and its
				// sub-section Wings, each by exact text.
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
				// Items.Find with true also searches sub-items; Single throws unless exactly one
				// item is named tsmiProperties.
				tree.ContextMenuStrip.Items.Find("tsmiProperties", true).Single().PerformClick();

				Assert.Equal("The name specified for this Section matches that of an existing Section.  Section names must be unique", refused);
				Assert.True(openAfterRefusal);
				Assert.Contains("'Description' must be specified", Assert.Single(session.Dialogs));
				// The part is read back by its ID, and its sub-section and that sub-section's
				// parent show that both choices were saved.
				var part = Part.Find(wing.ID);
				Assert.Equal("Front wing assembly", part.Description);
				Assert.Equal("Wings", part.SubSection.Name);
				Assert.Equal("Aero", part.SubSection.ParentSection.Name);
			}
		}

		[Fact]
		public void AChassisNamedLikeAnotherIsRefusedAndAddedUnderItsCorrectedName()
		{
			using (var session = new DesktopSession())
			{
				// Car 1 is added before Start with the very name the form will try first.
				new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Car 1", true).Add();
				var panel = session.Start().DisplayPanel("Container Numbers");
				bool openAfterRefusal = false;
				session.Answer("Chassis names must be unique", DialogResult.OK);
				session.Answer<FormChassisDetails>(form => Later(() =>
				{
					Find<TextBox>(form, "tbName").Text = "Car 1";
					Click(form, "bnOK");
					// Car 2 is saved only after the refusal has been answered and the form has
					// been found still open.
					Later(() => { openAfterRefusal = form.Visible; Find<TextBox>(form, "tbName").Text = "Car 2"; Click(form, "bnOK"); });
				}));
				Click(panel, "bnAddChassis");

				Assert.True(openAfterRefusal);
				Assert.Contains("Chassis names must be unique", Assert.Single(session.Dialogs));
				Assert.NotNull(LocationList.GetChassis().FindByName("Car 2", 0));
			}
		}

		[Fact]
		public void ACheckNamedLikeAnotherIsRefusedAndTheCorrectedOneAdded()
		{
			using (var session = new DesktopSession())
			{
				var panel = session.Start().DisplayPanel("Data Setup");
				bool openAfterRefusal = false;
				// Service is a check name that already exists, so the first OK is refused with
				// this message.
				session.Answer("Check names must be unique", DialogResult.OK);
				session.Answer<CALDARIO.LifeCheck.Forms.Admin.FormCheckName>(form => Later(() =>
				{
					Find<TextBox>(form, "tbName").Text = "Service";
					Click(form, "bnOK");
					Later(() => { openAfterRefusal = form.Visible; Find<TextBox>(form, "tbName").Text = "Crack Test"; Click(form, "bnOK"); });
				}));
				Click(panel, "bnAddCheck");

				Assert.True(openAfterRefusal);
				Assert.Single(session.Dialogs);
				Assert.NotNull(CheckName.Find("Crack Test"));
				// The new check must be both stored and shown in the panel's check list.
				Assert.Contains("Crack Test", Find<ListBox>(panel, "lbCheckNames").Items.Cast<CheckName>().Select(c => c.Name));
			}
		}

		[Fact]
		public void AUsersSealRightTickedInTheirPropertiesIsSaved()
		{
			using (var session = new DesktopSession())
			{
				// Jo is a Standard user of the Admin department, without the seal right until the
				// form ticks it.
				new User(Department.GetDetails(Department.AdminDepartmentName), "Jo Smith", "jsmith") { AccessLevel = Department.AccessLevels.Standard }.Add();
				var panel = session.Start().DisplayPanel("Departments");
				var grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(panel, "gvUsers");
				grid.Rows.Single(r => (string)r.Cells["Logon"].Value == "jsmith").Activate();
				session.Answer<FormUserProperties>(form => Later(() =>
				{
					Find<CheckBox>(form, "cbCanSeal").Checked = true;
					Click(form, "bnOK");
				}));
				Click(panel, "bnEditUser");

				Assert.Empty(session.Dialogs);
				Assert.True(User.GetDetails("jsmith").CanSeal);
			}
		}

		[Fact]
		public void AServiceSheetRenamedLikeAnotherIsRefusedAndTheCorrectedNameSaved()
		{
			using (var session = new DesktopSession())
			{
				// Two sheets exist. Gearbox is selected so that Edit opens it, and renaming it
				// Brakes collides with the other sheet.
				new ServiceSheet("Brakes").Add();
				new ServiceSheet("Gearbox").Add();
				var panel = session.Start().DisplayPanel("Data Setup");
				var sheets = Find<ListBox>(panel, "lbServiceSheets");
				sheets.SelectedIndex = sheets.FindStringExact("Gearbox");
				bool openAfterRefusal = false;
				session.Answer("Service sheet name matches an existing sheet", DialogResult.OK);
				session.Answer<FormServiceSheet>(form => Later(() =>
				{
					Find<TextBox>(form, "tbName").Text = "Brakes";
					Click(form, "bnOK");
					Later(() => { openAfterRefusal = form.Visible; Find<TextBox>(form, "tbName").Text = "Gearbox rebuild"; Click(form, "bnOK"); });
				}));
				Click(panel, "bnEditServiceSheet");

				Assert.True(openAfterRefusal);
				Assert.Single(session.Dialogs);
				// The sorted names show that Gearbox was renamed rather than a third sheet added,
				// and that Brakes is unchanged.
				Assert.Equal(new[] { "Brakes", "Gearbox rebuild" }, ServiceSheetList.GetAll().Select(s => s.Name).OrderBy(n => n));
			}
		}

		[Fact]
		public void AUserWithRightsLogsInAndSeesTheirPanelsButNotTheAdministratorsSettings()
		{
			using (var session = new DesktopSession())
			{
				// Jo has a password and the Add Miles and purchasing rights, but Standard access
				// rather than administrator access.
				var jo = new User(Department.GetDetails(Department.AdminDepartmentName), "Jo Smith", "jsmith") { AccessLevel = Department.AccessLevels.Standard, CanAddSessions = true, CanPurchase = true };
				jo.Add();
				jo.SetPassword("Secret99");
				session.Settings["AutoLogon"] = false;
				// With AutoLogon off and LastUser set to jsmith, only the password is typed, and
				// the assertion below expects jsmith to be the one logged in.
				session.Settings["LastUser"] = "jsmith";
				session.Answer<FormLogin>(login => Later(() =>
				{
					Find<TextBox>(login, "tbOperatorPassword").Text = "Secret99";
					Click(login, "bnLogin");
				}));
				var main = session.Start();
				Assert.Empty(session.Dialogs);
				Assert.Equal("jsmith", GlobalSettings.Instance.LoggedInUser.Login);
				// the Setup group holds only the user's own two; the Settings group is hidden; Add Miles shows
				var admin = Menu(main, "Administration");
				Assert.Equal(new[] { "Department Settings", "My Locations" }, admin.Select(i => i.Text));
				Assert.Contains("Record Session", Menu(main, "View").Select(i => i.Text));
				// admin[1] is My Locations, which must show the department locations panel.
				admin[1].PerformClick();
				Assert.IsType<DepartmentLocationsPanel>(main.GetPanelBeingDisplayed());
			}
		}

		[Fact]
		public void WebApiConfigurationSavesTwoTickedItemsAndShowsThemOnReopening()
		{
			using (var session = new DesktopSession())
			{
				var main = session.Start(); // the trial does not license it in FormMain's ribbon
				var ticked = new string[0];
				// The same form is shown twice. The first round ticks Cost and ServiceNext and
				// presses OK. The second round, on a new form, only reads what is ticked and
				// cancels, so the ticks it sees were loaded from what the first round saved.
				foreach (bool tick in new[] { true, false })
				{
					// A new answer is registered for each round because each ShowDialog opens its
					// own form; tick is captured separately for each round.
					session.Answer<FormWebAccessConfiguration>(form => Later(() =>
					{
						var items = Find<Infragistics.Win.UltraWinListView.UltraListView>(form, "lvItems");
						var checks = Find<Infragistics.Win.UltraWinListView.UltraListView>(form, "lvChecks");
						if (tick)
						{
							// as a click on each box
							((ListView)items).Items.Cast<ListViewItem>().Single(i => i.Text == "Cost").Checked = true;
							((ListView)checks).Items.Cast<ListViewItem>().Single(i => i.Text == "ServiceNext").Checked = true;
							Click(form, "bnOk");
						}
						else
						{
							// The CheckedItems of both lists are joined, so ticked holds both Cost
							// and ServiceNext when both were restored.
							ticked = items.CheckedItems.Concat(checks.CheckedItems).Select(i => i.Text).ToArray();
							Click(form, "bnCancel");
						}
					}));
					new FormWebAccessConfiguration().ShowDialog(main);
				}
				Assert.Empty(session.Dialogs);
				Assert.Contains("Cost", ticked);
				Assert.Contains("ServiceNext", ticked);
				// ServiceNext is stored under the checks setting as Check|ServiceNext; Cost, which
				// comes from the items list rather than the checks, is not part of this value.
				Assert.Equal("Check|ServiceNext", new LifeCheckSettings().GetSetting(LifeCheckSettings.LifeCheckSetting.WebapiChecksAttributes, ""));
			}
		}

		[Fact]
		public void ATestEmailSentBeforeThePasswordIsConfirmedStoresThePasswordTyped()
		{
			using (var session = new DesktopSession())
			{
				var main = session.Start();
				// the password typed, the confirm box left blank; no server listens on the port, so the send fails
				session.Answer<FormEmailSetup>(form => Later(() =>
				{
					Find<TextBox>(form, "tbSenderName").Text = "LifeCheck";
					Find<TextBox>(form, "tbSenderAddress").Text = "lifecheck@example.com";
					Find<TextBox>(form, "tbSmtpHost").Text = "127.0.0.1";
					Find<TextBox>(form, "tbSmtpPort").Text = FreePort().ToString();
					Find<CheckBox>(form, "cbEnableSSL").Checked = false;
					Find<CheckBox>(form, "authCheckBox").Checked = true;
					Find<TextBox>(form, "tbSmtpUsername").Text = "lifecheck";
					Find<TextBox>(form, "tbSmtpPassword").Text = "Secret99";
					// The recipient is asked for by a single-input form, answered before the test
					// button is pressed; the send then fails and raises the message answered next.
					session.Answer<FormSingleInput>(input => { All(input).OfType<TextBox>().Single().Text = "alice@example.com"; input.AcceptButton.PerformClick(); });
					session.Answer("The test email send failed", DialogResult.OK);
					Click(form, "bnTestEmail");
					// Cancel is pressed after the failed send, so a stored password can only come
					// from the test send itself.
					Click(form, "bnCancel");
				}));
				// Email Configuration is looked up among every drop-down item of every top menu;
				// Single throws unless exactly one item has that text.
				All(main).OfType<MenuStrip>().SelectMany(m => m.Items.OfType<ToolStripMenuItem>()).SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
					.Single(i => i.Text == "Email Configuration").PerformClick();

				Assert.Contains("The test email send failed", Assert.Single(session.Dialogs));
				Assert.Equal("Secret99", new LifeCheckSettings().GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPassword, ""));
			}
		}

		[Fact]
		public void WithNoTeamsAddTeamAdminAndSendInvitationAreOffAndPressingThemDoesNothing()
		{
			using (var session = new DesktopSession())
			{
				var panel = session.Start().DisplayPanel("Teams");
				var addTeamAdmin = Find<Button>(panel, "bnAddTeamAdmin");
				// Each button's Enabled state is read before it is pressed, and no message may
				// follow either press.
				bool enabled = addTeamAdmin.Enabled;
				addTeamAdmin.PerformClick();
				var sendInvite = Find<Button>(panel, "bnSendInvite");
				bool inviteEnabled = sendInvite.Enabled;
				sendInvite.PerformClick();

				Assert.Equal(0, Find<Infragistics.Win.UltraWinGrid.UltraGrid>(panel, "gridTeams").Rows.Count);
				Assert.False(enabled);
				Assert.False(inviteEnabled);
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void SendInvitationAndPromoteGoOffWhenTheAdministratorRowIsUnselectedOrItsTeamIsGone()
		{
			using (var session = new DesktopSession())
			{
				var blue = new Team("Blue");
				blue.Add();
				// Ann Lee is added to team Blue. In the grid, row 0 is the team and row 1 is Ann's
				// row, the one the test treats as the administrator row.
				new TeamUser(blue.Id, true, "Ann Lee", "ann", "ann@example.com", "", TeamUser.TFA_Email).Add();
				var main = session.Start();
				var panel = main.DisplayPanel("Teams");
				DataGridView grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(panel, "gridTeams");
				var sendInvite = Find<Button>(panel, "bnSendInvite");
				var promote = Find<Button>(panel, "bnPromote");
				// pressBoth records whether either button was on before pressing both, and the
				// no-dialogs check at the end catches any press that did run.
				Func<bool> pressBoth = () =>
				{
					bool on = sendInvite.Enabled || promote.Enabled;
					sendInvite.PerformClick();
					promote.PerformClick();
					return on;
				};

				// Ann's row (under team Blue) chosen, then unselected, as a Ctrl+click does
				grid.ClearSelection();
				// Selecting row 1 must turn both buttons on; deselecting it, as a Ctrl+click
				// would, must turn both off.
				grid.Rows[1].Selected = true;
				bool onForAnn = sendInvite.Enabled && promote.Enabled;
				grid.Rows[1].Selected = false;
				bool onUnselected = pressBoth();

				// Ann's row chosen again, and team Blue deleted on another workstation while Parts View is shown
				grid.Rows[1].Selected = true;
				// Team Blue is deleted while another panel is shown. Reopening Teams must reload
				// an empty grid and leave both buttons off.
				main.DisplayPanel("Parts View");
				blue.Delete();
				main.DisplayPanel("Teams");
				bool onWithNoTeams = pressBoth();

				Assert.True(onForAnn);
				Assert.False(onUnselected);
				Assert.Equal(0, grid.Rows.Count);
				Assert.False(onWithNoTeams);
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void TheTeamsScreenShownOnTheHostedDatabaseKeepsTheWebPortalSettings()
		{
			var hosted = new LifeCheckHostedStandIn.Server();
			try
			{
				using (var session = new DesktopSession())
				{
					var settings = GlobalSettings.Instance.LifeCheckSettings;
					// The portal URL and system name are set before Start, and leaving Teams must
					// not overwrite them.
					settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSiteUrl, "https://portal.example.com", true);
					settings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSystemName, "Race Portal", true);
					// the program started on the hosted database (the stand-in over this database), on Teams, the screen last shown
					hosted.Start(0);
					session.Settings["WebApiUrl"] = "http://127.0.0.1:" + hosted.Port + "/";
					session.Settings["WebApiHostingKey"] = "local-hosting-key";
					session.Settings["InitialScreen"] = "Teams";
					var main = session.Start();
					Assert.IsType<CALDARIO.LifeCheck.Forms.Admin.TeamsPanel>(main.GetPanelBeingDisplayed());
					Assert.Contains("[HOSTED]", main.Text);
					main.DisplayPanel("Parts View");

					// A new LifeCheckSettings reads the stored values after the Teams panel has
					// been left.
					var stored = new LifeCheckSettings();
					Assert.Equal("https://portal.example.com", stored.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSiteUrl, ""));
					Assert.Equal("Race Portal", stored.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSystemName, ""));
				}
			}
			finally
			{
				hosted.Stop();
			}
		}

		[Fact]
		public void GlobalSettingsAreSavedOnLeavingWhenTheStoredTemplateIsGone()
		{
			using (var session = new DesktopSession())
			{
				// the allocation template stored names no template (one since deleted)
				GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.AllocationChassisTemplateId, 999, true);
				var main = session.Start();
				Find<TextBox>(main.DisplayPanel("Global Settings"), "tbGlobalHeading").Text = "Team LifeCheck";
				main.DisplayPanel("Parts View");

				var stored = new LifeCheckSettings();
				// Leaving Global Settings must save the heading and, because the stored template
				// is gone, write 0 for its ID; the default of -1 makes a missing setting fail.
				Assert.Equal("Team LifeCheck", stored.GetSetting(LifeCheckSettings.LifeCheckSetting.Heading, ""));
				Assert.Equal(0, stored.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationChassisTemplateId, -1));
			}
		}
	}
}
