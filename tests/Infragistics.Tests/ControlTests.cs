/*
 * Checks the Infragistics grid, tree, combo editor and toolbars manager the way the forms use
 * them: bound to data, built in code, raising their events. Each control is also viewed as the
 * standard WinForms control it converts to (DataGridView, TreeView, MenuStrip) to check what it
 * shows. The tests share nothing except Parts, which builds a fresh two-row table for each use.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Infragistics.Tests
{
	public class ControlTests
	{
		/// <summary>
		/// Returns a new table on every call, so one test's edits never reach another: Id 1 is
		/// P-100 with life 12.5, Id 2 is P-200 with life 3.0.
		/// </summary>
		private static DataTable Parts()
		{
			var table = new DataTable("Parts");
			table.Columns.Add("Id", typeof(int));
			table.Columns.Add("PartNumber", typeof(string));
			table.Columns.Add("Life", typeof(double));
			table.Rows.Add(1, "P-100", 12.5);
			table.Rows.Add(2, "P-200", 3.0);
			return table;
		}

		[Fact]
		public void Grid_FromDataTable_ShowsRowsAndColumnsAndHidesTheColumnTheLayoutHides()
		{
			var grid = new UltraGrid();
			var initialized = new List<object>();
			// As the forms do: hide the key column when the layout is set up, colour rows as they come in.
			grid.InitializeLayout += (s, e) => e.Layout.Bands[0].Columns["Id"].Hidden = true;
			grid.InitializeRow += (s, e) => initialized.Add(e.Row.Cells["PartNumber"].Value);
			DataTable table = Parts();

			grid.DataSource = table;

			Assert.Equal(2, grid.Rows.Count);
			Assert.Equal("P-200", grid.Rows[1].Cells["PartNumber"].Value);
			Assert.Equal(new object[] { "P-100", "P-200" }, initialized);
			// UltraGrid converts to DataGridView, so the same grid is checked as a standard grid
			// too, including which columns are visible.
			DataGridView view = grid;
			Assert.Equal(2, view.Rows.Count);
			Assert.False(view.Columns["Id"].Visible);
			Assert.True(view.Columns["PartNumber"].Visible);
			Assert.Equal("P-200", view.Rows[1].Cells["PartNumber"].Value);

			// A row added to the bound table after binding must appear in both views without
			// rebinding.
			table.Rows.Add(3, "P-300", 1.0);
			Assert.Equal(3, grid.Rows.Count);
			Assert.Equal("P-300", view.Rows[2].Cells["PartNumber"].Value);
		}

		[Fact]
		public void Grid_DesignerBandOverDataSource_KeepsCaptionsOrderAndWritesEditsBack()
		{
			var source = new UltraDataSource();
			source.Band.Columns.AddRange(new object[] { new UltraDataColumn("Date"), new UltraDataColumn("Circuit") });
			UltraDataRow row = source.Rows.Add(new object[] { "2024-03-01", "Silverstone" });
			// The band is built as the designer would build it and added through BandsSerializer
			// before binding. Its captions and column order then apply to the data source's
			// columns.
			var band = new UltraGridBand("Band 0", -1);
			var date = new UltraGridColumn("Date");
			var circuit = new UltraGridColumn("Circuit");
			// Circuit is placed before Date and captioned "Track", so the headers must read Track,
			// Date.
			date.Header.VisiblePosition = 1;
			circuit.Header.VisiblePosition = 0;
			circuit.Header.Caption = "Track";
			band.Columns.AddRange(new object[] { date, circuit });
			var grid = new UltraGrid();
			grid.DisplayLayout.BandsSerializer.Add(band);

			grid.DataSource = source;
			grid.Rows[0].Cells["Circuit"].Value = "Monza";

			DataGridView view = grid;
			Assert.Equal(new[] { "Track", "Date" }, view.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
			// The edit made through the grid cell is written back to the UltraDataRow itself.
			Assert.Equal("Monza", row["Circuit"]);
			// Each grid row's ListObject is the bound data row, not a copy.
			Assert.Same(row, grid.Rows[0].ListObject);
		}

		[Fact]
		public void Tree_ShowsItsNodesAndRaisesAfterSelectWithTheSelection()
		{
			var tree = new UltraTree();
			// As the forms build trees: a node added then given its text, and nodes made with only a key.
			UltraTreeNode chassis = tree.Nodes.Add();
			chassis.Text = "Chassis 1";
			chassis.Nodes.Add(new UltraTreeNode("g1") { Text = "Gearbox" });
			chassis.Nodes.Add(new UltraTreeNode("Engine"));
			var selected = new List<string>();
			// AfterSelect reports the keys of the newly selected nodes.
			tree.AfterSelect += (s, e) => selected.AddRange(e.NewSelections.Select(n => n.Key));

			tree.GetNodeByKey("Engine").Selected = true;

			TreeView view = tree;
			Assert.Equal("Chassis 1", view.Nodes[0].Text);
			// A node created with only a key shows that key as its text, which is why "Engine"
			// appears.
			Assert.Equal(new[] { "Gearbox", "Engine" }, view.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Same(chassis, tree.GetNodeByKey("g1").Parent);
			Assert.Equal(new[] { "Engine" }, selected);
		}

		[Fact]
		public void ComboEditor_FromDataSource_SelectsByValueAndRaisesSelectionChanged()
		{
			var combo = new UltraComboEditor { DropDownStyle = DropDownStyle.DropDownList };
			combo.DataSource = Parts();
			combo.DisplayMember = "PartNumber";
			combo.ValueMember = "Id";
			int changes = 0;
			combo.SelectionChanged += (s, e) => changes++;

			// Setting Value selects the item whose ValueMember, Id, equals 2, which is P-200.
			combo.Value = 2;

			Assert.Equal(2, combo.Items.Count);
			Assert.Equal("P-200", combo.SelectedItem.DisplayText);
			Assert.Equal("P-200", ((DataRowView)combo.SelectedItem.ListObject)["PartNumber"]);
			// Selecting by value must raise SelectionChanged exactly once.
			Assert.Equal(1, changes);
		}

		[Fact]
		public void ToolbarsManager_RibbonMenuClick_RaisesToolClickWithTheRootToolsCaption()
		{
			using (var form = new Form())
			{
				var manager = new UltraToolbarsManager(null);
				// The tools, tab and group are added between BeginInit and EndInit, so the ribbon
				// is built only once everything is in place.
				manager.BeginInit();
				manager.DockWithinContainer = form;
				var root = new ButtonTool("Circuits");
				root.SharedPropsInternal.Caption = "Circuit List";
				manager.Tools.AddRange(new ToolBase[] { root });
				var tab = new RibbonTab("view") { Caption = "View" };
				var group = new RibbonGroup("setup");
				group.Tools.AddRange(new ToolBase[] { new ButtonTool("Circuits") });
				tab.Groups.AddRange(new[] { group });
				manager.Ribbon.NonInheritedRibbonTabs.AddRange(new[] { tab });
				manager.Ribbon.Visible = true;
				manager.EndInit();
				ToolClickEventArgs clicked = null;
				manager.ToolClick += (s, e) => clicked = e;

				// The ribbon appears on the form as a MenuStrip. Each tab is a top-level item, and
				// its group's tools are drop-down items captioned from the root tool of the same
				// key.
				var menu = form.Controls.OfType<MenuStrip>().Single();
				var view = (ToolStripMenuItem)menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "View");
				ToolStripItem item = view.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Circuit List");
				item.PerformClick();

				// The click is reported with the root tool's key and caption, even though the
				// group holds its own ButtonTool instance with that key.
				Assert.Equal("Circuits", clicked.Tool.Key);
				Assert.Equal("Circuit List", clicked.Tool.SharedProps.Caption);
			}
		}

		[Fact]
		public void ToolbarsManager_Restore_BringsBackWhatTheLastUserHid()
		{
			using (var form = new Form())
			{
				var manager = new UltraToolbarsManager(null) { DockWithinContainer = form };
				var root = new ButtonTool("Settings");
				manager.Tools.AddRange(new ToolBase[] { root });
				var tab = new RibbonTab("administration");
				var group = new RibbonGroup("Settings");
				tab.Groups.AddRange(new[] { group });
				manager.Ribbon.NonInheritedRibbonTabs.AddRange(new[] { tab });
				// The restore point is taken before anything is hidden, so Restore has a visible
				// group and tool to return to.
				manager.CreateRestorePoint();
				// What FormMain does for a user who is not an administrator.
				manager.Ribbon.Tabs["administration"].Groups["Settings"].Visible = false;
				manager.Tools["Settings"].SharedProps.Visible = false;

				manager.Restore();

				Assert.True(group.Visible);
				Assert.True(root.SharedProps.Visible);
			}
		}

		[Fact]
		public void Grid_ExpandingARow_LetsTheCodeFillItsChildRowsAndShowsThemUnderIt()
		{
			// As the purchase order forms do: order lines are added when an order row is expanded.
			var source = new UltraDataSource();
			source.Band.Columns.AddRange(new object[] { new UltraDataColumn("Order") });
			var lines = new UltraDataBand("Lines");
			lines.Columns.AddRange(new object[] { new UltraDataColumn("Part Number") });
			source.Band.ChildBands.AddRange(new object[] { lines });
			source.Rows.Add(new object[] { "PO-1" });
			source.Rows.Add(new object[] { "PO-2" });
			var grid = new UltraGrid();
			// Child rows are filled when a child rows collection initializes. The top-level
			// collection has no parent row and is skipped.
			grid.InitializeRowsCollection += (s, e) =>
			{
				if (e.Rows.ParentRow == null) return;
				var order = (UltraDataRow)e.Rows.ParentRow.ListObject;
				// Adds one line named after its order, so PO-1 gets "PO-1/A".
				order.GetChildRows(0).Add()["Part Number"] = order["Order"] + "/A";
			};
			grid.DataSource = source;

			// Only the first order is expanded, so only it gains a line.
			grid.Rows[0].Expanded = true;

			DataGridView view = grid;
			Assert.Equal(new object[] { "PO-1", "PO-1/A", "PO-2" }, view.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
			// Each DataGridView row's Tag holds its UltraGridRow, and the line's parent is the
			// first order's row.
			Assert.Same(grid.Rows[0], ((UltraGridRow)view.Rows[1].Tag).ParentRow);
		}
	}
}
