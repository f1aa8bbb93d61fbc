/*
 * Exercises the desktop program's part and component screens by driving their controls as a user
 * would: Parts View, Relocate, Build Container, Container Templates, Data Import and the component
 * properties. Each test seeds data through the domain classes, mostly through Brakes. It then
 * starts a DesktopSession and registers answers for each form and message box before the click
 * that opens it. Controls are reached by name through Find, or through Field by private field when
 * a panel gives them no name, and events that a window manager would raise are called directly
 * through Raise. Each test then checks the recorded message boxes and what the database holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALDARIO.Common;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Forms.UserControls;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	/// <summary>Components found, noted, edited, moved, built and imported, and their checks added and reset, through the desktop program's own forms.</summary>
	public class ComponentsTests
	{
		/// <summary>Part BRK-200 with components B1 and B2 in the location Stores of the user's department.</summary>
		static Component[] Brakes(out Location store)
		{
			// store is an out parameter, which a lambda may not use, so the location is also kept
			// in a local for the Select below. Tests call this before session.Start, so the
			// logged-in user's department is already known at that point.
			var location = store = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Stores");
			store.Add();
			var part = new Part(true) { PartNumber = "BRK-200", Description = "Brake caliper" };
			part.Add();
			// ToArray runs the Select at once, so B1 is added before B2 and both are saved when
			// the method returns.
			return new[] { "B1", "B2" }.Select(code =>
			{
				var c = new Component(true) { PartId = part.ID, PartNumber = part.PartNumber, LifeCode = code, LocationId = location.Id };
				c.Add(GlobalSettings.Instance.LoggedInUser);
				return c;
			}).ToArray();
		}

		/// <summary>
		/// Shows a component's properties; fill runs once the form is up (posted, so that the dialogs it opens are
		/// answered), the form is closed after it if it is still open, and what fill threw is thrown here.
		/// </summary>
		static void Properties(DesktopSession session, Component component, Action<FormComponentProperties, UltraTabControl> fill)
		{
			Exception failure = null;
			// BeginInvoke posts fill to the form's message loop, so fill runs after ShowDialog has
			// started and the dialogs it opens can be answered. Anything fill throws is caught and
			// kept, then rethrown wrapped once ShowDialog returns. The finally closes the form so
			// that ShowDialog returns whether or not fill closed it.
			session.Answer<FormComponentProperties>(form => form.BeginInvoke((Action)(() =>
			{
				try { fill(form, Find<UltraTabControl>(form, "ultraTabControl1")); }
				catch (Exception e) { failure = e; }
				finally { if (form.Visible) form.Close(); }
			})));
			new FormComponentProperties(component).ShowDialog();
			if (failure != null)
				throw new Exception("In the component's properties", failure);
		}

		/// <summary>A control of a panel written in code (they give their controls no names), by its field.</summary>
		static T Field<T>(object owner, string name)
		{
			// GetField with these flags finds fields declared on the owner's own runtime type plus
			// non-private inherited ones, so a private field of a base class is not found and
			// GetValue is then called on null.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		/// <summary>Raises a control's event as the window system does (Xvfb has no window manager to activate a form).</summary>
		static void Raise<T>(Control control, string method, T args)
		{
			// The method is looked up as a non-public instance method taking one T, so protected
			// handlers inherited from Control, such as OnKeyUp or OnDragDrop, are found; Invoke
			// wraps anything the handler throws in TargetInvocationException.
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(T) }, null).Invoke(control, new object[] { args });
		}

		static IEnumerable<UltraTreeNode> Nodes(UltraTree tree)
		{
			// The tree is viewed as a TreeView so that All can walk every level of its nodes; only
			// UltraTreeNode entries are kept.
			return All(((TreeView)tree).Nodes).OfType<UltraTreeNode>();
		}

		/// <summary>Selects node, opens its tree's menu and clicks the item with text.</summary>
		static void Menu(UltraTree tree, UltraTreeNode node, string text)
		{
			// Clearing the selection first leaves node as the only one selected. Showing the
			// context menu at the tree's corner raises its opening events, so any handler that
			// prepares items on opening has run. The item is matched with '&' removed, since that
			// character marks a mnemonic, and Single throws unless exactly one item matches.
			tree.SelectedNodes.Clear();
			node.Selected = true;
			tree.ContextMenuStrip.Show(tree, Point.Empty);
			tree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text.Replace("&", "") == text).PerformClick();
			tree.ContextMenuStrip.Close();
		}

		[Fact]
		public void DatabaseFindByPartNumberListsThePartsComponents()
		{
			using (var session = new DesktopSession())
			{
				Brakes(out _);
				var relocate = session.Start().DisplayPanel("Relocate");
				ComponentTree found = null;
				// The find form is filled, searched and closed within its own answer, and its tree
				// is kept so that the nodes can be read after the form has closed.
				session.Answer<FormFindComponents>(find =>
				{
					Find<TextBox>(find, "tbSearchString").Text = "BRK-200";
					Find<RadioButton>(find, "rdFindByName").Checked = true;
					Find<Button>(find, "bnFind").PerformClick();
					found = Find<ComponentTree>(find, "tvComponents");
					find.Close();
				});
				Find<Button>(relocate, "bnDatabaseFind").PerformClick();

				// Each node's Tag holds the Component; sorting the life codes makes the check
				// independent of list order.
				Assert.Equal(new[] { "B1", "B2" }, found.Nodes.Select(n => ((Component)n.Tag).LifeCode).OrderBy(c => c));
			}
		}

		[Fact]
		public void DatabaseFindGoesToAComponentInAChassisForAUserWhoCannotBuildChassis()
		{
			using (var session = new DesktopSession())
			{
				var car = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Car 1", true);
				car.Add();
				var part = new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" };
				part.Add();
				new Component(true) { PartId = part.ID, PartNumber = part.PartNumber, LifeCode = "H1", LocationId = car.Id }.Add(GlobalSettings.Instance.LoggedInUser);
				// The right is removed and saved before Start, so the session's logged-in user
				// cannot build chassis.
				GlobalSettings.Instance.LoggedInUser.CanBuildChassis = false;
				GlobalSettings.Instance.LoggedInUser.Update();
				var relocate = session.Start().DisplayPanel("Relocate");
				session.Answer<FormFindComponents>(find =>
				{
					Find<TextBox>(find, "tbSearchString").Text = "HUB-100";
					Find<RadioButton>(find, "rdFindByName").Checked = true;
					Find<Button>(find, "bnFind").PerformClick();
					Find<ComponentTree>(find, "tvComponents").Nodes[0].Selected = true;
					Find<Button>(find, "bnGoto").PerformClick();
				});
				Find<Button>(relocate, "bnDatabaseFind").PerformClick();

				// After Go To on H1, which sits in the chassis Car 1, the first department combo
				// must have no selection (index -1) and no message may have been shown.
				Assert.Equal(-1, Find<Infragistics.Win.UltraWinEditors.UltraComboEditor>(relocate, "comboDepartment1").SelectedIndex);
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void ComponentPropertiesAddANoteAndADocument()
		{
			using (var session = new DesktopSession())
			{
				var brake = Brakes(out _)[0];
				session.Start();
				Properties(session, brake, (form, tabs) =>
				{
					// The Notes tab is made current before its button is pressed, and the note
					// form's answer is registered just before that press.
					tabs.SelectedTab = tabs.Tabs["Notes"];
					session.Answer<FormAddNote>(note =>
					{
						Find<RichTextBox>(note, "rtbNote").Text = "Pads changed";
						Find<Button>(note, "bnOK").PerformClick();
					});
					Find<Button>(form, "bnAddNote").PerformClick();
					tabs.SelectedTab = tabs.Tabs["Documents"];
					session.Answer<FormSingleInput>(link =>
					{
						All(link).OfType<TextBox>().Single().Text = "http://127.0.0.1/brake.pdf";
						((Button)link.AcceptButton).PerformClick();
					});
					// The link button is found by its text; Single throws unless exactly one
					// button reads Add Link....
					All(form).OfType<Button>().Single(b => b.Text == "Add Link...").PerformClick();
					// DocumentsControl builds its list in code, so its lvDocuments field is read;
					// one item shows the link was taken while the form was still open.
					Assert.Equal(1, Field<ListView>(All(form).OfType<DocumentsControl>().Single(), "lvDocuments").Items.Count);
				});

				// The note and the document are read back by the component's ID after the form has
				// closed, which shows that both were saved.
				Assert.Equal("Pads changed", NoteList.GetNotes(Note.OWNER.Component, brake.Id).Single().Text);
				Assert.Equal("http://127.0.0.1/brake.pdf", DocumentList.GetDocuments(Document.OWNER.Component, brake.Id).Single().FileName);
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void AResetDeclinedLeavesTheResetCheckOpenAndTheConfirmedResetIsRecorded()
		{
			using (var session = new DesktopSession())
			{
				var brake = Brakes(out _)[0];
				// B1 gets a value for Service, a check name that already exists, so the Checks tab
				// has a reset for it.
				new CheckValue(CheckName.Find("Service").Id, brake.Id) { LifeNew = 1000 }.Add();
				session.Start();
				bool openAfterNo = false;
				Properties(session, brake, (form, tabs) =>
				{
					tabs.SelectedTab = tabs.Tabs["Checks"];
					// Two answers for the same message are registered, No first and then Yes. The
					// test expects them to be used in that order, so the first OK is declined and
					// the second is confirmed.
					session.Answer("Please confirm the reset", DialogResult.No);
					session.Answer("Please confirm the reset", DialogResult.Yes);
					session.Answer<FormResetCheck>(reset =>
					{
						Find<Button>(reset, "bnOk").PerformClick();
						// After the declined confirmation the reset form must still be open; the
						// second OK then gets the confirmation.
						Later(() => { openAfterNo = reset.Visible; Find<Button>(reset, "bnOk").PerformClick(); });
					});
					Find<Button>(form, "btnService_Reset").PerformClick();
				});

				Assert.True(openAfterNo);
				Assert.Equal(2, session.Dialogs.Count);
				// Exactly one history entry starting with Service Reset at 0 shows that only the
				// confirmed reset was recorded.
				Assert.Single(ComponentHistoryList.GetForComponent(brake.Id), h => h.Description.StartsWith("Service Reset at 0"));
			}
		}

		[Fact]
		public void AddCheckFromPartsViewRefusesNoTickedCheckThenAddsTheTickedOne()
		{
			using (var session = new DesktopSession())
			{
				var brakes = Brakes(out _);
				new CheckName("Crack Test").Add();
				// RefreshChecks reloads the check names so that Add Check offers the new Crack
				// Test.
				GlobalSettings.Instance.RefreshChecks();
				var tree = Find<UltraTree>(session.Start().DisplayPanel("Parts View"), "tvParts");
				WaitFor(() => tree.Visible && Nodes(tree).Any(n => n.Name == "BRK-200"));
				bool openAfterRefusal = false;
				session.Answer("You have not selected any checks to Add!", DialogResult.OK);
				session.Answer("Are you sure that you want to add the selected check", DialogResult.Yes);
				// Adding one check to BRK-200 reaches both of its components, B1 and B2, which
				// gives 1 Check added to 2 Components.
				session.Answer("1 Check was added to 2 Components", DialogResult.OK);
				session.Answer<FormAddCheck>(form =>
				{
					// OK with nothing ticked raises the first message; the deferred step then
					// records that the form stayed open and ticks Crack Test.
					Find<Button>(form, "bnOK").PerformClick();
					Later(() =>
					{
						openAfterRefusal = form.Visible;
						var checks = Find<CheckedListBox>(form, "clbChecks");
						checks.SetItemChecked(checks.FindString("Crack Test"), true);
						Find<Button>(form, "bnOK").PerformClick();
					});
				});
				Menu(tree, Nodes(tree).Single(n => n.Name == "BRK-200"), "Add Check");

				Assert.True(openAfterRefusal);
				Assert.Equal(3, session.Dialogs.Count);
				// Each component's Crack Test value must exist with LifeNew 1000.
				Assert.All(brakes, b => Assert.Equal(1000, CheckName.Find("Crack Test").GetValue(b).LifeNew));
			}
		}

		[Fact]
		public void ComponentPropertiesSaveBatchBarcodeAndNotes()
		{
			using (var session = new DesktopSession())
			{
				var brakes = Brakes(out _);
				var brake = brakes[1];
				// B1 takes BC-0000 first, so giving B2 the same barcode collides.
				brakes[0].Barcode = "BC-0000";
				brakes[0].Update();
				session.Start();
				// the component as Database Find lists it; B1's barcode is refused and the form stays open
				var found = ComponentList.GetAllMatches("BRK-200", "B2", ComponentList.MatchOn.PartNumber, false).Single();
				session.Answer("Barcodes must be unique", DialogResult.OK);
				Properties(session, found, (form, tabs) =>
				{
					bool closed = false;
					// FormClosed sets closed, so the check after the first OK shows the refusal
					// kept the form open; the message is answered within that click.
					form.FormClosed += (s, e) => closed = true;
					Find<TextBox>(form, "tbBarcode").Text = "BC-0000";
					Find<Button>(form, "bnOk").PerformClick();
					Assert.False(closed);
					Find<TextBox>(form, "tbBatchNumber").Text = "BATCH-7";
					Find<TextBox>(form, "tbBarcode").Text = "BC-0001";
					Find<TextBox>(form, "tbAdditionalInformation").Text = "Checked ok";
					Find<Button>(form, "bnOk").PerformClick();
				});

				var saved = Component.Find(brake.Id);
				Assert.Equal(new[] { "BATCH-7", "BC-0001", "Checked ok" }, new[] { saved.BatchNumber, saved.Barcode, saved.FreeNotes });
				Assert.Contains("Barcodes must be unique", Assert.Single(session.Dialogs));
			}
		}

		[Fact]
		public void ComponentPropertiesSaveAChangedUnitPriceAlone()
		{
			using (var session = new DesktopSession())
			{
				// a part that expires, so that the form's expiry date (none) matches the stored one
				var store = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Stores");
				store.Add();
				var part = new Part(true) { PartNumber = "SEAL-300", Description = "Seal kit", PartExpires = true };
				part.Add();
				var seal = new Component(true) { PartId = part.ID, PartNumber = part.PartNumber, LifeCode = "S1", LocationId = store.Id };
				seal.Add(GlobalSettings.Instance.LoggedInUser);
				session.Start();
				Properties(session, seal, (form, tabs) =>
				{
					// Only the unit price changes, and its value is saved as the component's Cost.
					Find<Infragistics.Win.UltraWinEditors.UltraCurrencyEditor>(form, "uceUnitPrice").Value = 125.5m;
					Find<Button>(form, "bnOk").PerformClick();
				});

				Assert.Equal(125.5m, Component.Find(seal.Id).Cost);
			}
		}

		[Fact]
		public void ShiftPOnAPartClassInPartsViewOpensNoProperties()
		{
			using (var session = new DesktopSession())
			{
				Brakes(out _);
				var panel = Assert.IsType<PartViewControl>(session.Start().GetPanelBeingDisplayed());   // the initial screen
				var tree = Find<UltraTree>(panel, "tvParts");
				Assert.True(WaitFor(() => tree.Visible));   // its first fill done
				// Switching to part classes refills the tree in the background, so the test waits
				// until a node tagged PartClass appears.
				Find<RadioButton>(panel, "rdDisplayPartClasses").Checked = true;
				Assert.True(WaitFor(() => tree.Visible && Nodes(tree).Any(n => n.Tag is PartClass)));
				tree.SelectedNodes.Clear();
				Nodes(tree).First(n => n.Tag is PartClass).Selected = true;

				// Shift+P is raised straight on the tree's OnKeyUp, as a key release would be; on
				// a part class it must open no form or message, which the empty dialog list
				// checks.
				Raise(tree, "OnKeyUp", new KeyEventArgs(Keys.Shift | Keys.P));
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void NewPartAndNewComponentFromPartsViewEachStayOpenAfterARefusedEntry()
		{
			using (var session = new DesktopSession())
			{
				// HUB-100 exists before Start, so typing it in New Part is refused.
				new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" }.Add();
				var tree = Find<UltraTree>(session.Start().DisplayPanel("Parts View"), "tvParts");
				// open records, for each refusal, whether the form was still showing when the
				// retry began.
				var open = new List<bool>();
				// New Part: a number that exists is refused, then HUB-200 is added and selected
				session.Answer("already Exists", DialogResult.OK);
				session.Answer<FormAddPart>(form => Later(() =>
				{
					Find<TextBox>(form, "tbPartNumber").Text = "HUB-100";
					Find<TextBox>(form, "tbDescription").Text = "Rear hub";
					Find<Button>(form, "bnOK").PerformClick();
					Later(() => { open.Add(form.Visible); Find<TextBox>(form, "tbPartNumber").Text = "HUB-200"; Find<Button>(form, "bnOK").PerformClick(); });
				}));
				// New Part is clicked through the tree's context menu without showing the menu;
				// Find with true also searches sub-items.
				tree.ContextMenuStrip.Items.Find("tsmiNewPart", true).Single().PerformClick();
				// the tree refills in the background and selects the new part when done
				Assert.True(WaitFor(() => tree.Visible && tree.SelectedNodes.Select(n => n.Name).SequenceEqual(new[] { "HUB-200" })));
				// New Component on it: a race limit of 0 is refused, then 6000 is taken
				session.Answer("'Race Limit' must be greater than 0", DialogResult.OK);
				// A race limit of 0 is refused; 6000 then raises the offer to update the part's
				// default life values, which is declined with No.
				session.Answer("Would you like to update the default life values", DialogResult.No);
				session.Answer<FormAddComponent>(form => Later(() =>
				{
					Find<NumericTextBox>(form, "ntbRaceLimit").Text = "0";
					Find<Button>(form, "bnOk").PerformClick();
					Later(() => { open.Add(form.Visible); Find<NumericTextBox>(form, "ntbRaceLimit").Text = "6000"; Find<Button>(form, "bnOk").PerformClick(); });
				}));
				tree.ContextMenuStrip.Items.Find("tsmiNewComponent", true).Single().PerformClick();

				Assert.Equal(new[] { true, true }, open);
				// Three messages: the duplicate part number, the zero race limit and the default
				// life values offer.
				Assert.Equal(3, session.Dialogs.Count);
				var hub = Part.FindByName("HUB-200");
				Assert.Equal("Rear hub", hub.Description);
				// HUB-200 must have exactly one component, with the race limit saved as
				// LifeLimit1New.
				Assert.Equal(6000, Assert.Single(hub.Components).LifeLimit1New);
			}
		}

		[Fact]
		public void FindInPartsViewFromTheTopTestsTheFirstNodeToo()
		{
			using (var session = new DesktopSession())
			{
				// a part in each part class, so that the class shown first holds one
				foreach (var partClass in PartClassList.GetAll().ToList())
					new Part(true) { PartNumber = "P-" + partClass.Name, Description = partClass.Name + " part", PartClassID = partClass.Id }.Add();
				var panel = session.Start().DisplayPanel("Parts View");
				var tree = Find<UltraTree>(panel, "tvParts");
				Assert.True(WaitFor(() => tree.Visible));   // its first fill done
				string Selected() => string.Join(",", tree.SelectedNodes.Select(n => n.Name));
				// Show switches the view, waits for the background refill until the first node is
				// of the expected kind, and clears the selection so that each search starts with
				// nothing selected.
				void Show(string view, Func<UltraTreeNode, bool> filled)
				{
					Find<RadioButton>(panel, view).Checked = true;
					Assert.True(WaitFor(() => tree.Visible && tree.Nodes.Count > 0 && filled(tree.Nodes[0])));
					tree.SelectedNodes.Clear();
				}

				// Part Classes, nothing selected: the parts of the first class are searched
				Show("rdDisplayPartClasses", n => n.Tag is PartClass);
				// first is the first part of the first class; finding it with nothing selected
				// shows that the search tests the very first node rather than starting after it.
				string first = tree.Nodes[0].Nodes[0].Name;
				Raise(tree, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.F));
				// Ctrl+F opens the find form without blocking, so it is found in
				// Application.OpenForms and reused for every search below.
				var find = Application.OpenForms.OfType<FormFindPart>().Single();
				Find<TextBox>(find, "tbSearchString").Text = first;
				Find<Button>(find, "bnFind").PerformClick();
				Assert.Equal(first, Selected());
				// Parts, nothing selected: the search starts with the first part
				Show("rdDisplayParts", n => n.Tag is Part);
				first = tree.Nodes[0].Name;
				Find<TextBox>(find, "tbSearchString").Text = first;
				Find<Button>(find, "bnFind").PerformClick();
				Assert.Equal(first, Selected());
				// from the last part, Yes to searching from the top finds the first part with no further message
				tree.SelectedNodes.Clear();
				// With the last part selected the search reaches the end and asks whether to go
				// back to the top; Yes must find the first part with no further message, which
				// leaves one dialog in all.
				tree.Nodes[tree.Nodes.Count - 1].Selected = true;
				session.Answer("would you like to search from the top of the list?", DialogResult.Yes);
				Find<Button>(find, "bnFind").PerformClick();
				Assert.Equal(first, Selected());
				Assert.Contains("search from the top", Assert.Single(session.Dialogs));
				find.Close();
			}
		}

		[Fact]
		public void SetPartIconShowsTheChosenCustomIconOnThePartsNode()
		{
			using (var session = new DesktopSession())
			{
				// a custom icon in the folder the program loads them from
				string folder = Path.Combine(Path.GetTempPath(), "icons-" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(folder);
				using (var wheel = new Bitmap(16, 16))
					wheel.Save(Path.Combine(folder, "wheel.png"), System.Drawing.Imaging.ImageFormat.Png);
				GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.CustomIconsFolder, folder, true);
				new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" }.Add();
				var tree = Find<UltraTree>(session.Start().DisplayPanel("Parts View"), "tvParts");
				Assert.True(WaitFor(() => tree.Visible && Nodes(tree).Any(n => n.Name == "HUB-100")));
				session.Answer<FormSelectPartIcon>(form =>
				{
					var icons = All(form).OfType<ListView>().Single();
					// The first icon is unselected so that wheel.png is the only one selected when
					// the dialog is accepted.
					icons.Items[0].Selected = false;
					icons.Items.Cast<ListViewItem>().Single(i => i.Text == "wheel.png").Selected = true;
					((Button)form.AcceptButton).PerformClick();
				});
				tree.SelectedNodes.Clear();
				Nodes(tree).Single(n => n.Name == "HUB-100").Selected = true;
				tree.ContextMenuStrip.Items.Find("tsmiSetPartIcon", true).Single().PerformClick();

				Assert.Equal("wheel.png", Part.FindByName("HUB-100").Icon);
				var icon = GlobalSettings.Instance.CustomPartIcons["wheel.png"];
				// The tree refills in the background, so the test waits until HUB-100's first cell
				// shows the very Image object the program loaded for wheel.png; == compares
				// references here.
				Assert.True(WaitFor(() => tree.Visible && Nodes(tree).Single(n => n.Name == "HUB-100").Cells[0].Appearance.Image == icon));
				Assert.Empty(session.Dialogs);
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void RelocateMovesComponentsByMovePartsHereAndByDragAndDrop()
		{
			using (var session = new DesktopSession())
			{
				var brakes = Brakes(out var store);
				var workshop = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Workshop");
				workshop.Add();
				var relocate = session.Start().DisplayPanel("Relocate");
				// Stores is shown in the top tree and Workshop in the bottom tree.
				Find<SelectLocationControl>(relocate, "selectLocationControl1").SelectLocation(store);
				Find<SelectLocationControl>(relocate, "selectLocationControl2").SelectLocation(workshop);
				var top = Find<ComponentTree>(relocate, "tvComponents1");
				var bottom = Find<ComponentTree>(relocate, "tvComponents2");

				// B2 (listed above B1) by Move Parts Here on the workshop
				Menu(bottom, bottom.Nodes[0], "Move Parts Here...");
				var move = Application.OpenForms.OfType<FormMovePartHere>().Single();
				// The form's activation and the part number box losing focus are raised by hand,
				// because setting the text moves no focus; after OnLeave the form's tree lists the
				// components to choose from.
				Raise(move, "OnActivated", EventArgs.Empty);
				var number = Find<TextBox>(move, "tbPartNumber");
				number.Text = "BRK-200";
				Raise(number, "OnLeave", EventArgs.Empty);
				Nodes(Find<ComponentTree>(move, "tvComponents")).Single(n => ((Component)n.Tag).LifeCode == "B2").Selected = true;
				Find<Button>(move, "bnOk").PerformClick();
				Assert.Equal(store.Id, Component.Find(brakes[0].Id).LocationId);   // B1, not chosen, stays
				// B1 dragged from the stores onto the workshop
				top.SelectedNodes.Clear();
				Nodes(top).Single(n => (n.Tag as Component)?.LifeCode == "B1").Selected = true;
				// The drag carries a ComponentList holding B1, the top tree's selection.
				var data = new DataObject(new ComponentList { (Component)top.SelectedNodes[0].Tag });
				// DragEventArgs takes screen coordinates, so a point 5 pixels inside the
				// workshop's node is converted from the bottom tree's client coordinates.
				var at = bottom.PointToScreen(new Point(bottom.Nodes[0].Bounds.X + 5, bottom.Nodes[0].Bounds.Y + 5));
				// The key state is 0, Move is allowed and Effect starts at None; OnDragOver must
				// set Effect to Move before the drop is raised.
				var drop = new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.None);
				Raise(bottom, "OnDragOver", drop);
				Assert.Equal(DragDropEffects.Move, drop.Effect);
				Raise(bottom, "OnDragDrop", drop);

				Assert.All(brakes, b => Assert.Equal(workshop.Id, Component.Find(b.Id).LocationId));
				// Nodes without a component tag are dropped, so only component life codes are
				// compared, sorted.
				Assert.Equal(new[] { "B1", "B2" }, Nodes(bottom).Select(n => (n.Tag as Component)?.LifeCode).Where(c => c != null).OrderBy(c => c));
				Assert.Empty(Nodes(top).Where(n => n.Tag is Component));
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void ImportPartsImportsATwoPartFileIntoTheDepartmentsFirstLocation()
		{
			using (var session = new DesktopSession())
			{
				// A CSV with a header row and two parts, each with one life code, is written under
				// a unique name.
				string file = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".csv");
				File.WriteAllText(file, "PART NUMBER,DESCRIPTION,LIFE CODE\r\nIMP-1,Import one,I1\r\nIMP-2,Import two,I2\r\n");
				session.Start();
				session.Answer("do you want to import this data now?", DialogResult.Yes);
				session.Answer("Import Completed", DialogResult.No);
				// The import's steps run through Shared.Later, and the step waits until two
				// messages, the confirmation and Import Completed, are recorded before returning.
				session.Answer<FormImportParts>(form => Shared.Later(form, () =>
				{
					Find<TextBox>(form, "tbImportFile").Text = file;
					Find<Button>(form, "bnReadFile").PerformClick();
					Find<Button>(form, "bnImport").PerformClick();
					WaitFor(() => session.Dialogs.Count == 2);
				}));
				new FormImportParts().ShowDialog();
				File.Delete(file);

				Assert.Contains("2 Parts were Created, 2 Components were created", session.Dialogs.Last());
				// Both components land in Location 1 of the Admin department, the department's
				// first location.
				var location = Location.FindByName("Admin", "Location 1");
				Assert.Equal(location.Id, Component.Find("IMP-1", "I1").LocationId);
				Assert.Equal(location.Id, Component.Find("IMP-2", "I2").LocationId);
			}
		}

		/// <summary>
		/// Writes rows to the sheet Parts of a new workbook (its path in file), starts the program and reads and validates
		/// the workbook in the Data Import panel, which is returned.
		/// </summary>
		static Control ReadAndValidateSheet(DesktopSession session, string[][] rows, out string file)
		{
			// The answers for the read message and the validation message are each registered just
			// before the click that raises them.
			file = WriteWorkbook("Parts", rows);
			var panel = session.Start().DisplayPanel("Data Import");
			Find<TextBox>(panel, "tbImportFile").Text = file;
			session.Answer("was successfully read", DialogResult.OK);
			Find<Button>(panel, "bnReadFile").PerformClick();
			session.Answer("successfully validated", DialogResult.OK);
			Find<Button>(panel, "bnValidateSheet").PerformClick();
			return panel;
		}

		[Fact]
		public void DataImportImportsASheetAfterATemplateNameThatExistsIsRefused()
		{
			using (var session = new DesktopSession())
			{
				// Race car exists as a build template before the sheet is read, so the options
				// refuse that name.
				new BuildTemplate("", "Race car").Add();
				var panel = ReadAndValidateSheet(session, new[] { new[] { "PART NUMBER", "DESCRIPTION", "LIFE CODE" }, new[] { "IMP-1", "Import one", "I1" }, new[] { "IMP-2", "Import two", "I2" } }, out string file);

				// the import's options: a build template name that exists is refused and they stay open; then a new one
				bool open = false;
				session.Answer("The specified build template already exists", DialogResult.OK);
				session.Answer<CALDARIO.LifeCheck.Forms.Admin.FormDataImportOptions>(f => Later(() =>
				{
					Find<CheckBox>(f, "cbCreateTemplate").Checked = true;
					Find<TextBox>(f, "tbTemplateName").Text = "Race car";
					Find<Button>(f, "bnOK").PerformClick();
					Later(() =>
					{
						open = f.Visible;
						Find<TextBox>(f, "tbTemplateName").Text = "Imported car";
						Find<Button>(f, "bnOK").PerformClick();
						if (f.Visible) f.Close();
					});
				}));
				session.Answer("Import Completed", DialogResult.No);
				Find<Button>(panel, "bnImport").PerformClick();
				// Four messages are expected: read, validated, template exists and Import
				// Completed; the wait lets the last one come after the click returns.
				Assert.True(WaitFor(() => session.Dialogs.Count == 4));
				File.Delete(file);

				Assert.True(open);
				Assert.Contains("2 Parts were Created", session.Dialogs.Last());
				Assert.Equal(Location.FindByName("Admin", "Location 1").Id, Component.Find("IMP-2", "I2").LocationId);
			}
		}

		[Fact]
		public void DataImportUpdatingAPartWithLifeMinusOneSetsItsLimitToZero()
		{
			using (var session = new DesktopSession())
			{
				// IMP-1 starts with a default life limit of 500, so the update must change it.
				new Part(true) { PartNumber = "IMP-1", Description = "Import one", DefaultLifeLimit1 = 500 }.Add();
				var panel = ReadAndValidateSheet(session, new[] { new[] { "PART NUMBER", "DESCRIPTION", "LIFE NEW RACE" }, new[] { "IMP-1", "Import one", "-1" } }, out string file);
				session.Answer<CALDARIO.LifeCheck.Forms.Admin.FormDataImportOptions>(f => Later(() =>
				{
					Find<CheckBox>(f, "cbUpdateExistingParts").Checked = true;
					Find<Button>(f, "bnOK").PerformClick();
					if (f.Visible) f.Close();
				}));
				session.Answer("Import Completed", DialogResult.No);
				Find<Button>(panel, "bnImport").PerformClick();
				// Three messages are expected: read, validated and Import Completed.
				Assert.True(WaitFor(() => session.Dialogs.Count == 3));
				File.Delete(file);

				// -1 means "set to 0", as it does when the part is created
				Assert.Equal(0f, Part.FindByName("IMP-1").DefaultLifeLimit1);
			}
		}

		[Fact]
		public void ContainerTemplatesAddParts()
		{
			using (var session = new DesktopSession())
			{
				Brakes(out _);
				new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" }.Add();
				var template = new BuildTemplate("", "Race build", BuildTemplate.TemplateType.Chassis);
				template.Add();
				var panel = session.Start().DisplayPanel("Container Templates");
				session.Answer<FormSelectParts>(select =>
				{
					// NOPE-1 is no part on file, so only the other two should be added; its
					// message is answered by matching its part number.
					foreach (var partNumber in new[] { "BRK-200", "HUB-100", "NOPE-1" })
					{
						Find<TextBox>(select, "tbPartNumber").Text = partNumber;
						Find<Button>(select, "bnAddPart").PerformClick();
					}
					Find<Button>(select, "bnOk").PerformClick();
				});
				session.Answer("NOPE-1", DialogResult.OK);
				Field<Button>(panel, "bnAddParts").PerformClick();

				// The panel's list and the stored template both hold the two parts found, in the
				// order entered.
				Assert.Equal(new[] { "BRK-200", "HUB-100" }, Field<ListView>(panel, "lvParts").Items.Cast<ListViewItem>().Select(i => i.Text));
				Assert.Equal(new[] { "BRK-200", "HUB-100" }, template.GetBuildTemplateParts().Select(p => p.PartName));
				Assert.Contains("not on file", session.Dialogs.Single());
			}
		}

		[Fact]
		public void BuildContainerFitsAndRemovesComponents()
		{
			using (var session = new DesktopSession())
			{
				var brakes = Brakes(out _);
				var hub = new Part(true) { PartNumber = "HUB-100", Description = "Wheel hub" };
				hub.Add();
				var car = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Car 7", true);
				car.Add();
				// H1 is put in Car 7 directly, with no fit recorded against the template.
				var h1 = new Component(true) { PartId = hub.ID, PartNumber = "HUB-100", LifeCode = "H1", LocationId = car.Id };
				h1.Add(GlobalSettings.Instance.LoggedInUser);
				var template = new BuildTemplate("", "Race build", BuildTemplate.TemplateType.Chassis);
				template.Add();
				// The template gets one slot for BRK-200 and one for HUB-100.
				foreach (var part in new[] { brakes[0].Part, hub })
					new BuildTemplatePart { BuildTemplateId = template.Id, PartId = part.ID }.Add();

				var main = session.Start();
				var panel = main.DisplayPanel("Build Container");
				Field<ComboBox>(panel, "comboChassis").SelectedIndex = Field<ComboBox>(panel, "comboChassis").FindStringExact("Car 7");
				// Car 7 is chosen by its exact name, and index 0 picks the template, the only one
				// added.
				Field<ComboBox>(panel, "comboTemplate").SelectedIndex = 0;
				var tree = Field<ChassisTemplateTree>(panel, "tvBuild");
				// Slot finds the tree node whose tag is the template part for a part number;
				// Single throws unless exactly one node matches.
				UltraTreeNode Slot(string partNumber) => Nodes(tree).Single(n => (n.Tag as BuildTemplatePart)?.PartName == partNumber);
				session.Answer<FormSelectComponent>(select =>
				{
					var list = Find<UltraListView>(select, "lvComponents");
					list.SelectedItems.Add(list.Items.Cast<UltraListViewItem>().Single(i => ((Component)i.Tag).LifeCode == "B1"));
					Find<Button>(select, "bnOk").PerformClick();
				});
				// B1 is fitted into the BRK-200 slot, which moves it into Car 7. Remove Component
				// on the HUB-100 slot then moves H1 out, even though its fit was never recorded
				// through that slot.
				Menu(tree, Slot("BRK-200"), "Select Component...");
				Menu(tree, Slot("HUB-100"), "Remove Component");

				Assert.Equal(car.Id, Component.Find(brakes[0].Id).LocationId);
				Assert.Equal(Location.FindByName("Admin", "Location 1").Id, Component.Find(h1.Id).LocationId); // the department's first location
				Assert.Equal("B1", (Slot("BRK-200").Cells[Constants.LifecodeColumn].Tag as Component)?.LifeCode);
				// An empty slot shows <Select> in its life code column.
				Assert.Equal("<Select>", Slot("HUB-100").Cells[Constants.LifecodeColumn].Value);
				var view = Find<TreeView>(main.DisplayPanel("Container View"), "tvComponents");
				// Container View fills in the background, and B1 must be the only component listed
				// in it.
				Assert.True(WaitFor(() => All(view.Nodes).Any(n => n.Tag is Component)));
				Assert.Equal(new[] { "B1" }, All(view.Nodes).Select(n => (n.Tag as Component)?.LifeCode).Where(c => c != null));
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void BuildContainerColumnsResetDoesNotTickAColumnChosenAfterAnEarlierReset()
		{
			using (var session = new DesktopSession())
			{
				var panel = session.Start().DisplayPanel("Build Container");
				// Saved parses the column layout the session's settings hold under
				// ChassisBuildColumns into its column names.
				string[] Saved() => ColumnLayoutList.FromString((string)session.Settings["ChassisBuildColumns"]).Names.ToArray();
				Infragistics.Win.UltraWinEditors.UltraCheckEditor Batch(Form f) => Find<Infragistics.Win.UltraWinEditors.UltraCheckEditor>(f, "cbBatchNumber");

				// reset, then Batch Number ticked
				session.Answer<ComponentColumnChooser>(f =>
				{
					// The columns are reset first and Batch Number is then ticked, so the saved
					// columns must include it.
					Find<Button>(f, "bnReset").PerformClick();
					Batch(f).Checked = true;
					Find<Button>(f, "bnOk").PerformClick();
				});
				Field<Button>(panel, "bnColumns").PerformClick();
				Assert.Contains("Batch Number", Saved());

				// Batch Number unticked and the columns reset: it is no default, so it stays unticked
				bool batchAfterReset = true;
				session.Answer<ComponentColumnChooser>(f =>
				{
					Batch(f).Checked = false;
					Find<Button>(f, "bnReset").PerformClick();
					batchAfterReset = Batch(f).Checked;
					Find<Button>(f, "bnOk").PerformClick();
				});
				Field<Button>(panel, "bnColumns").PerformClick();
				Assert.False(batchAfterReset);
				Assert.DoesNotContain("Batch Number", Saved());
				Assert.Empty(session.Dialogs);
			}
		}

		[Fact]
		public void BuildContainerReadsASlotFittedAgainAfterItsComponentWasRemoved()
		{
			// The session is opened but Start is never called; the test works on the data alone.
			using (new DesktopSession())
			{
				var brakes = Brakes(out _);
				var car = new Location(GlobalSettings.Instance.LoggedInUser.DepartmentId, "Car 7", true);
				car.Add();
				var template = new BuildTemplate("", "Race build", BuildTemplate.TemplateType.Chassis);
				template.Add();
				var slot = new BuildTemplatePart { BuildTemplateId = template.Id, PartId = brakes[0].PartId };
				slot.Add();
				// Select Component keeps a row per fit, and Remove Component leaves it
				new BuildTemplateComponent("Car 7", template, slot, brakes[0]).Add();
				// B2's fit is recorded after B1's, in the same slot.
				new BuildTemplateComponent("Car 7", template, slot, brakes[1]).Add();

				// The lookup for the slot must return B2's fit, the one recorded second, not B1's
				// earlier row.
				Assert.Equal(brakes[1].Id, BuildTemplateComponents.GetAll(template, car).FindChassisTemplatePart(slot.Id).ComponentId);
			}
		}
	}
}
