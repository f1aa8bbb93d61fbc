/*
 * Runs the program's allocation screens inside a DesktopSession and checks what they store. Each
 * test first writes its data through the program's own data classes, then opens a panel and drives
 * it by reflection, so no real mouse or keyboard is needed. Message boxes the test expects are
 * registered with session.Answer before the click that raises them. Scalar then reads the
 * program's database directly to confirm what the forms saved. The last test calls
 * AllocationItemMatcher without opening any window.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Forms.Admin;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	public class AllocationsTests
	{
		/// <summary>The first value sql selects from the program's database, or from database.</summary>
		internal static object Scalar(string sql, string database = null)
		{
			// The program's own connection string is reused so the checks read the same database
			// the forms wrote to; a non-null database replaces only the initial catalog.
			var builder = new SqlConnectionStringBuilder(CALDARIODataConnection.Instance.ConnectionString);
			builder.InitialCatalog = database ?? builder.InitialCatalog;
			using (var connection = new SqlConnection(builder.ConnectionString))
			using (var command = new SqlCommand(sql, connection))
			{
				connection.Open();
				// ExecuteScalar returns the first column of the first row; callers convert it, as
				// with the SQL COUNT compared to 2L after Convert.ToInt64.
				return command.ExecuteScalar();
			}
		}

		/// <summary>Right-clicks the grid's cell in row 0 of column key, then clicks the item of the panel's menu whose text starts with item.</summary>
		static void ChooseFromCellMenu(Control panel, UltraGrid grid, string key, string menu, string item)
		{
			// Only row 0 is ever targeted; the click lands 2 pixels inside this cell's rectangle
			// so the grid finds the intended cell under the point.
			var cell = grid.GetCellDisplayRectangle(grid.Columns[key].Index, 0, false);
			// OnMouseUp is protected on Control, so it is reached by reflection; raising a
			// right-button MouseUp directly stands in for a real pointer.
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
			// menu names the panel's private field that holds the context menu, for example
			// cmsAllocatedOptions.
			var strip = (ContextMenuStrip)panel.GetType().GetField(menu, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
			// Searches top-level items and one level of drop-down items and clicks the first whose
			// text starts with item; First throws when nothing matches, which fails the test.
			strip.Items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(i.DropDownItems.OfType<ToolStripMenuItem>())).First(i => i.Text.StartsWith(item)).PerformClick();
			strip.Close();
			// DoEvents lets messages queued by the click run before the caller's next assertion
			// reads the grid.
			Application.DoEvents();
		}

		[Fact]
		public void ComponentsAllocatedToAnEventAndChassisAreConfirmed()
		{
			using (var session = new DesktopSession())
			{
				var user = GlobalSettings.Instance.LoggedInUser;
				var store = new Location(user.DepartmentId, "Stores");
				store.Add();
				var wheel = new Part(true) { PartNumber = "WHL-100", Description = "Front wheel" };
				wheel.Add();
				foreach (var lifeCode in new[] { "W1", "W2" })
					new Component(true) { PartId = wheel.ID, PartNumber = "WHL-100", LifeCode = lifeCode, LocationId = store.Id }.Add(user);
				var template = new BuildTemplate("", "Race car");
				template.SetIsAllocationTemplate(true);
				template.Add();
				// Both locations are chassis (third constructor argument true) and current.
				Location[] cars = { new Location(user.DepartmentId, "Car 1", true) { IsCurrent = true }, new Location(user.DepartmentId, "Car 2", true) { IsCurrent = true } };
				foreach (var car in cars)
				{
					// Each chassis record names the allocation template as its default, so the
					// Allocations grid gives both cars a column.
					new ChassisDetails { Name = car.Name, DefaultTemplateId = template.Id }.Add();
					car.Add();
				}
				var templatePart = new BuildTemplatePart { BuildTemplateId = template.Id, PartId = wheel.ID, Count = 1 };
				templatePart.Add();
				new AllocationItem(template.Id) { BuildTemplatePartId = templatePart.Id }.Add();
				var race = new AllocationSession("Race");
				race.Add();
				var grandPrix = new CalendarEvent("Grand Prix") { StartDateTime = DateTime.Today, EndDateTime = DateTime.Today, AllocationEvent = true };
				grandPrix.Add();

				var main = session.Start();
				// W1 to car 1 and W2 to car 2; W1 to car 2 as well is refused
				var panel = main.DisplayPanel("Allocations");
				var grid = Find<UltraGrid>(panel, "gridResults");
				// Grid column keys join event, chassis location and session ids, for example event
				// 5, car 12 and session 3 give "5:12:3".
				string[] keys = cars.Select(c => grandPrix.Id + ":" + c.Id + ":" + race.Id).ToArray();
				// "---" is what an unallocated cell shows.
				Assert.Equal("---", grid.Rows[0].Cells[keys[0]].Text);
				ChooseFromCellMenu(panel, grid, keys[0], "cmsAllocatedOptions", "W1");
				ChooseFromCellMenu(panel, grid, keys[1], "cmsAllocatedOptions", "W2");
				// Registered before the next click: W1 already sits on Car 1, so offering it to
				// Car 2 raises this message and Car 2 keeps W2.
				session.Answer("already been allocated to 'Car 1'", DialogResult.OK);
				ChooseFromCellMenu(panel, grid, keys[1], "cmsAllocatedOptions", "W1");
				Assert.Equal(new[] { "W1", "W2" }, keys.Select(k => grid.Rows[0].Cells[k].Text));
				// the chassis filter shows car 2 alone, then both again
				var filter = Find<UltraComboEditor>(panel, "comboChassis");
				// Index 2 selects Car 2 and index 0 shows every chassis again. Skip(1) drops the
				// row's first cell, so only Car 2's column is compared.
				filter.SelectedIndex = 2;
				Assert.Equal(new[] { "W2" }, grid.Rows[0].Cells.Skip(1).Select(c => c.Text));
				filter.SelectedIndex = 0;
				Assert.Equal(new[] { "W1", "W2" }, keys.Select(k => grid.Rows[0].Cells[k].Text));
				// Confirms the stored allocation for Car 2 holds W2, not the refused W1.
				Assert.Equal("W2", Scalar("SELECT c.icomponent_lifecode FROM ieventallocationcomponent a JOIN ieventallocationchassis e ON e.ieventallocationchassis_id = a.ieventallocationchassis_id JOIN icomponent c ON c.icomponent_id = a.icomponent_allocated_id WHERE e.ilocation_id = " + cars[1].Id));

				// both confirmed as fitted
				panel = main.DisplayPanel("Confirm Allocations");
				grid = Find<UltraGrid>(panel, "gridResults");
				foreach (var key in keys)
					ChooseFromCellMenu(panel, grid, key + ":fitted", "cmsFittedOptions", "Confirm");
				// Counts rows where the fitted component equals the allocated one; 2 means both
				// cars were confirmed.
				Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ieventallocationcomponent WHERE icomponent_fitted_id = icomponent_allocated_id")));
				Assert.Equal(Color.LightGreen, grid.Rows[0].Cells[keys[1] + ":fitted"].Appearance.BackColor);
				// The only dialog shown was the refusal for W1.
				Assert.Single(session.Dialogs);
			}
		}

		/// <summary>Answers the next FormAllocationStatus with name and OK; the form is closed if it stays open.</summary>
		static void AnswerStatus(DesktopSession session, string name)
		{
			// The colour is set to Orange so the stored colour can be asserted later. The click is
			// posted with BeginInvoke to run once the dialog's loop is going, and a DialogResult
			// still None after OK means the form refused. It is then closed, so the modal call
			// returns instead of hanging the test.
			session.Answer<FormAllocationStatus>(f =>
			{
				Find<TextBox>(f, "tbName").Text = name;
				Find<UltraColorPicker>(f, "ucpStatusColour").Color = Color.Orange;
				f.BeginInvoke(new Action(() => { Find<Button>(f, "bnOK").PerformClick(); if (f.DialogResult == DialogResult.None) f.Close(); }));
			});
		}

		[Fact]
		public void AllocationsSetupAddsAnAllocationStatusOnce()
		{
			using (var session = new DesktopSession())
			{
				var panel = session.Start().DisplayPanel("Allocations Setup");
				AnswerStatus(session, "Reserved");
				Find<Button>(panel, "bnAddStatus").PerformClick();
				// a second Reserved is refused and the form stays open for another name
				bool open = false;
				// Registered before the second add: typing Reserved again raises this message.
				session.Answer("This name duplicates an existing status", DialogResult.OK);
				// Later defers the typing until the form is up; the inner Later reads Visible only
				// after the refusal has been answered.
				session.Answer<FormAllocationStatus>(f => Later(() =>
				{
					Find<TextBox>(f, "tbName").Text = "Reserved";
					Find<Button>(f, "bnOK").PerformClick();
					Later(() =>
					{
						open = f.Visible;
						Find<TextBox>(f, "tbName").Text = "Held";
						Find<Button>(f, "bnOK").PerformClick();
						// Closed if still open so ShowDialog returns and the test can go on.
						if (f.Visible) f.Close();
					});
				}));
				Find<Button>(panel, "bnAddStatus").PerformClick();

				Assert.True(open);
				// Two adds leave exactly Reserved then Held; the refused duplicate added nothing.
				Assert.Equal(new[] { "Reserved", "Held" }, Find<ListBox>(panel, "lbStatuses").Items.Cast<AllocationStatus>().Select(s => s.Name));
				Assert.Equal("Orange", Scalar("SELECT iallocationstatus_color FROM iallocationstatus WHERE iallocationstatus_name = 'Reserved'"));
				// The single dialog is the duplicate-name message.
				Assert.Single(session.Dialogs);
			}
		}

		[Fact]
		public void AnItemUnderAHeadingThatDiffersOnlyInCaseIsMatchedOnce()
		{
			// a template cloned for allocations, its copy's heading since retyped in lower case
			var source = new[] { new AllocationItem { Id = 1, Heading = "Engine" }, new AllocationItem { Id = 2, ParentId = 1, BuildTemplatePartId = 10, PartId = 5 } };
			// Heading "engine" differs from "Engine" only in case, and both child items carry
			// PartId 5.
			var target = new[] { new AllocationItem { Id = 11, Heading = "engine" }, new AllocationItem { Id = 12, ParentId = 11, BuildTemplatePartId = 20, PartId = 5 } };
			// Items are keyed by PartId, so only item 12 may match, and only once.
			var result = AllocationItemMatcher.GetMatches(source, target, x => x.PartId.ToString());
			Assert.Equal(new[] { 12 }, result.Matches.Select(m => m.Target.Id));
		}
	}
}
