/*
 * Builds a per-component reset report for one part and one check over a date range, with an
 * optional team filter. On load the part, check and team combos are bound, the date range is set,
 * and the last part and check are reselected from saved settings. Update validates the inputs and
 * queries the base check and up to six sub-checks through LifeCheckDataAccess. It then rebuilds
 * the list view with one count and last-reset column pair per check found, and one row per
 * component of the part. Columns and each row's cell array follow the same conditions in the same
 * order, so cell positions line up with columns. Double-clicking a row opens that component's
 * editor, and Export writes the current list to a file through a hidden grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck.Forms.Standard
{
    /// <summary>
    /// ServicingReport.
    /// </summary>
    public class FormServicingReport : ShadedForm
    {
        /// <summary>
        /// Designer container, disposed in Dispose; InitializeComponent never assigns it, so it
        /// stays null unless set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel5;
        /// <summary>
        /// Bound to the CheckName list on load, with Name shown and Id as value; Update reads the
        /// selected CheckName through ListObject.
        /// </summary>
        private UltraComboEditor comboMajorCheck;
        private UltraLabel ultraLabel2;
        /// <summary>
        /// Next and Prev step the part selection one index at a time and enable or disable each
        /// other at the ends of the list.
        /// </summary>
        private UltraButton bnNextPart;
        private UltraButton bnPreviousPart;
        private UltraLabel ultraLabel7;
        private TextBox tbDescription;
        private UltraLabel ultraLabel4;
        private UltraDateTimeEditor dteTo;
        private UltraLabel ultraLabel1;
        private UltraDateTimeEditor dteFrom;
        private UltraLabel ultraLabel8;
        /// <summary>
        /// Results list; its main column holds the life code, and its sub-item columns are cleared
        /// and rebuilt on each Update.
        /// </summary>
        private UltraListView lvResults;
        private UltraLabel ultraLabel9;
        private UltraButton bnClose;
        private UltraButton bnUpdate;
        /// <summary>
        /// A standard ComboBox, not an Infragistics editor, so SelectedItem is the bound Part
        /// itself rather than a wrapper with ListObject.
        /// </summary>
        private ComboBox comboParts;
        private UltraButton bnExport;
        /// <summary>
        /// A 1×1 grid that the form never shows data in; Export passes it to the tree exporter
        /// along with the list view.
        /// </summary>
        private UltraGrid exportGrid;
        private UltraLabel ultraLabel25;
        /// <summary>
        /// Its Text is data-bound to the OverviewChassisTotalsTeam setting in InitializeComponent,
        /// and its items are replaced with the team list on load.
        /// </summary>
        private UltraComboEditor comboTeam;

        public FormServicingReport()
        {
            // Only creates the controls and wires their events; the combos are filled later by the
            // Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Event to process newly loadded form.
        /// </summary>
        /// <param name="sender">Form triggering event.</param>
        /// <param name="e">Additional argument data for event.</param>
        private void FormServicingReport_Load(object sender, EventArgs e)
        {
            // populate parts combo
            PartList list = PartList.GetParts();
            // Binding the part list makes each item a Part, which the selection handlers cast back
            // to read its description.
            comboParts.DataSource = list;
            comboParts.DisplayMember = "PartNumber";
            // Setting the index raises SelectedIndexChanged, so the description box is filled here
            // before any saved selection is applied.
            comboParts.SelectedIndex = 0;

            // populate check combo
            CheckNameList checks = CheckNameList.GetAll();
            comboMajorCheck.DataSource = checks;
            comboMajorCheck.DisplayMember = "Name";
            // Id is the value member, while the saved selection below is matched by the displayed
            // Name.
            comboMajorCheck.ValueMember = "Id";
            comboMajorCheck.SelectedIndex = 0;

            // The default range is the whole current calendar year, for example 1 January to 31
            // December.
            dteFrom.DateTime = new DateTime(DateTime.Today.Year, 1, 1);
            dteTo.DateTime = new DateTime(DateTime.Today.Year, 12, 31);

            // The placeholder team is inserted at index 0, so the code relies on index 0 meaning
            // "all teams" when filtering and when deciding whether to add the Team column.
            Teams t = Teams.GetAll();
            t.Insert(0, new Team("<All>"));
            // The list with the "<All>" entry is bound before selection, so index 0 is the
            // placeholder team.
            this.comboTeam.DataSource = t;
            this.comboTeam.SelectedIndex = 0;


            // select part based on last selection
            if (!String.IsNullOrEmpty(Settings.Default.ServicingReportLastPart))
            {
                // Matches the saved part number against the displayed PartNumber text; a part that
                // no longer exists returns -1 and the first part stays selected.
                int index = this.comboParts.FindStringExact(Settings.Default.ServicingReportLastPart);
                if (index != -1)
                {
                    this.comboParts.SelectedIndex = index;
                }
            }

            // select check based on last selection
            if (!String.IsNullOrEmpty(Settings.Default.ServicingReportLastCheck))
            {
                // Matches against the displayed check Name, which is what Update saves; no match
                // leaves the first check selected.
                int index = this.comboMajorCheck.FindStringExact(Settings.Default.ServicingReportLastCheck);
                if (index != -1)
                {
                    this.comboMajorCheck.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Select previous part number.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Source of event.</param>
        private void bnPreviousPart_Click(object sender, EventArgs e)
        {
            // The Prev button is disabled only after a click finds the first part already
            // selected, and it is re-enabled by moving forward.
            if (comboParts.SelectedIndex > 0)
            {
                // Changing the index raises SelectedIndexChanged, which refreshes the description
                // box.
                comboParts.SelectedIndex = comboParts.SelectedIndex - 1;
                this.bnNextPart.Enabled = true;
            }
            else
            {
                // Reached only when the first part is already selected, for example index 0 in a
                // list of five.
                this.bnPreviousPart.Enabled = false;
            }
        }

        /// <summary>
        /// Select next part number.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Source of event.</param>
        private void bnNextPart_Click(object sender, EventArgs e)
        {
            // The Next button is disabled only after a click finds the last part already selected,
            // and it is re-enabled by moving back.
            if (comboParts.SelectedIndex < comboParts.Items.Count - 1)
            {
                // As with Prev, the index change updates the description through the selection
                // handler.
                comboParts.SelectedIndex = comboParts.SelectedIndex + 1;
                this.bnPreviousPart.Enabled = true;
            }
            else
            {
                // Reached only when the last part is selected, for example index 4 in a list of
                // five.
                this.bnNextPart.Enabled = false;
            }
        }

        /// <summary>
        /// Selected part changed event handler.
        /// </summary>
        /// <param name="sender">Form triggering event.</param>
        /// <param name="e">Additional argument data for event.</param>
        private void comboParts_SelectionChanged(object sender, EventArgs e)
        {
            // The combo is bound to a PartList, so the selected item is cast straight to Part and
            // its description is shown read-only.
            Part p = (Part)comboParts.SelectedItem;
            tbDescription.Text = p.Description;
        }

        /// <summary>
        /// Leave event handler.
        /// </summary>
        /// <param name="sender">Form triggering event.</param>
        /// <param name="e">Additional argument data for event.</param>
        private void comboParts_Leave(object sender, EventArgs e)
        {
            // Skips the refresh when nothing is selected, since the cast and the description
            // lookup need a part.
            if (comboParts.SelectedIndex == -1)
            {
                return;
            }

            // Re-reads the description when focus leaves, in case the typed or suggested text
            // changed the selection.
            Part p = (Part)comboParts.SelectedItem;
            tbDescription.Text = p.Description;
        }

        /// <summary>
        /// Update part list with check.
        /// </summary>
        /// <param name="sender">Form triggering event.</param>
        /// <param name="e">Additional argument data for event.</param>
        private void bnUpdate_Click(object sender, EventArgs e)
        {
            // validate dates
            if (dteFrom.DateTime >= dteTo.DateTime)
            {
                // Equal dates also fail this test, so a range whose From and To are the same day
                // is rejected.
                MessageBox.Show("'From' date must be prior to the 'To' date", "Date Range");
                return;
            }

            // get report
            if (this.comboMajorCheck.SelectedItem == null)
            {
                // A check must be chosen; the part is read from the DropDownList combo without a
                // matching test.
                MessageBox.Show("Please select a check from the list", "Check");
                return;
            }

            // ListObject is the CheckName bound on load; the as-cast gives null for any other
            // object.
            CheckName check = this.comboMajorCheck.SelectedItem.ListObject as CheckName;
            Part p = (Part)comboParts.SelectedItem;
            // Index 0 is the "<All>" entry added on load, so it and no selection both mean no team
            // filter.
            Team filterTeam = comboTeam.SelectedIndex <= 0 ? null : (Team)comboTeam.SelectedItem.ListObject;

            LifeCheckDataAccess da = new LifeCheckDataAccess();
            // The returned table is read later through its "lifecode", "count" and "lastserviced"
            // columns.
            DataTable results = da.ServicingReport(check, p, dteFrom.DateTime, dteTo.DateTime, filterTeam);

            // check for subchecks
            DataTable subcheck1 = null;
            // One result table per possible sub-check; a table left null means no cells for that
            // sub-check.
            DataTable subcheck2 = null;
            DataTable subcheck3 = null;
            DataTable subcheck4 = null;
            DataTable subcheck5 = null;
            DataTable subcheck6 = null;
            // The matching check names decide whether the column pair is added, so each cN must be
            // non-null exactly when its table is queried.
            CheckName c1 = null;
            CheckName c2 = null;
            CheckName c3 = null;
            CheckName c4 = null;
            CheckName c5 = null;
            CheckName c6 = null;

            // Each sub-check is queried only when its id is non-zero and the id resolves to a
            // check. A null result table and a null check name both mean that sub-check gets
            // neither columns nor cells, which keeps the two blocks below in step.
            if (check.SubCheck1Id != 0)
            {
                // An id that no longer resolves gives null here, and that sub-check is skipped
                // without an error.
                c1 = CheckName.Find(check.SubCheck1Id);
                if (c1 != null)
                {
                    subcheck1 = da.ServicingReport(c1, p, dteFrom.DateTime, dteTo.DateTime, filterTeam);
                }
            }
            if (check.SubCheck2Id != 0)
            {
                c2 = CheckName.Find(check.SubCheck2Id);
                if (c2 != null)
                {
                    subcheck2 = da.ServicingReport(c2, p, dteFrom.DateTime, dteTo.DateTime, filterTeam);
                }
            }
            if (check.SubCheck3Id != 0)
            {
                c3 = CheckName.Find(check.SubCheck3Id);
                if (c3 != null)
                {
                    subcheck3 = da.ServicingReport(c3, p, dteFrom.DateTime, dteTo.DateTime, filterTeam);
                }
            }
            if (check.SubCheck4Id != 0)
            {
                c4 = CheckName.Find(check.SubCheck4Id);
                if (c4 != null)
                {
                    subcheck4 = da.ServicingReport(c4, p, dteFrom.DateTime, dteTo.DateTime, filterTeam);
                }
            }
            if (check.SubCheck5Id != 0)
            {
                c5 = CheckName.Find(check.SubCheck5Id);
                if (c5 != null)
                {
                    subcheck5 = da.ServicingReport(c5, p, dteFrom.DateTime, dteTo.DateTime, filterTeam);
                }
            }
            if (check.SubCheck6Id != 0)
            {
                c6 = CheckName.Find(check.SubCheck6Id);
                if (c6 != null)
                {
                    subcheck6 = da.ServicingReport(c6, p, dteFrom.DateTime, dteTo.DateTime, filterTeam);
                }
            }

            // BeginUpdate holds redraws while the columns and items are rebuilt; the finally block
            // always ends it, even if filling the list throws.
            lvResults.BeginUpdate();
            // Both items and columns are cleared, because the column set depends on the chosen
            // check and its sub-checks.
            this.lvResults.Items.Clear();
            this.lvResults.SubItemColumns.Clear();

            // create columns for each check type
            try
            {
                // A Team column is added only when the team combo has at least one real team
                // besides the "<All>" entry inserted on load. The cell loop below tests the same
                // condition, so both must change together.
                if (this.comboTeam.Items.Count > 1)
                {
                    // The Team column has a key but no header text set here.
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = "Team" });
                }

                // Column keys are built from check names, so a sub-check with the same name as the
                // base check or another sub-check gives duplicate keys in the list view.
                this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn {Key = check.Name + "_count", Text = check.Name + " Reset Count"});
                // Format "d" shows the last-reset value in the current culture's short date
                // pattern.
                this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = check.Name + "_last", Text = check.Name + " Last Reset", Format = "d"});
                // Sub-check pairs follow the base pair in order c1 to c6; the cell loop must fill
                // them in the same order.
                if (c1 != null)
                {
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c1.Name + "_count", Text = c1.Name + " Reset Count" });
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c1.Name + "_last", Text = c1.Name + " Last Reset", Format = "d" });
                }
                if (c2 != null)
                {
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c2.Name + "_count", Text = c2.Name + " Reset Count" });
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c2.Name + "_last", Text = c2.Name + " Last Reset", Format = "d" });
                }
                if (c3 != null)
                {
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c3.Name + "_count", Text = c3.Name + " Reset Count" });
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c3.Name + "_last", Text = c3.Name + " Last Reset", Format = "d" });
                }
                if (c4 != null)
                {
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c4.Name + "_count", Text = c4.Name + " Reset Count" });
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c4.Name + "_last", Text = c4.Name + " Last Reset", Format = "d" });
                }
                if (c5 != null)
                {
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c5.Name + "_count", Text = c5.Name + " Reset Count" });
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c5.Name + "_last", Text = c5.Name + " Last Reset", Format = "d" });
                }
                if (c6 != null)
                {
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c6.Name + "_count", Text = c6.Name + " Reset Count" });
                    this.lvResults.SubItemColumns.Add(new UltraListViewSubItemColumn { Key = c6.Name + "_last", Text = c6.Name + " Last Reset", Format = "d" });
                }

                // add components to list for each service type
                foreach (Component component in p.Components)
                {
                    // The database query is already filtered by team, but the part's component
                    // list is not, so components of other teams are skipped here as well.
                    if (filterTeam != null && filterTeam.Id != component.TeamId)
                    {
                        continue;
                    }

                    // Looks up the base check's result row for this component by life code. A null
                    // row means no resets in the range, so the count shows 0 and the last-reset
                    // cell stays empty.
                    DataRow row = this.FindComponentRow(results, component.LifeCode);

                    // create cells
                    UltraListViewSubItem[] cells = new UltraListViewSubItem[this.lvResults.SubItemColumns.Count];
                    // Running cell index, advanced once per cell in column order.
                    int i = 0;

                    // Team
                    if (this.comboTeam.Items.Count > 1)
                    {
                        // A team id of zero means the component has no team and is shown as "-"
                        // without a lookup.
                        var team = component.TeamId == 0 ? null : Team.GetDetails(component.TeamId);
                        // A team id that does not resolve also shows "-".
                        cells[i++] = new UltraListViewSubItem {Value = team == null ? "-" : team.Name};
                    }

                    // base check type
                    int count = row == null ? 0 : Utility.GetDataColumnValueAsInt(row, "count", 0);
                    // The third argument passes 0 as the fallback count for the row value.
                    cells[i++] = new UltraListViewSubItem {Value = count};
                    cells[i++] = new UltraListViewSubItem {Value = row == null ? null : row["lastserviced"]};

                    // subs
                    if (subcheck1 != null)
                    {
                        // Each sub-check table is searched by the same life code as the base
                        // table, so a component can have resets in one check and none in another.
                        DataRow s = this.FindComponentRow(subcheck1, component.LifeCode);
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? 0 : Utility.GetDataColumnValueAsInt(s, "count", 0) };
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? null : s["lastserviced"] };
                    }

                    if (subcheck2 != null)
                    {
                        DataRow s = this.FindComponentRow(subcheck2, component.LifeCode);
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? 0 : Utility.GetDataColumnValueAsInt(s, "count", 0) };
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? null : s["lastserviced"] };
                    }

                    if (subcheck3 != null)
                    {
                        DataRow s = this.FindComponentRow(subcheck3, component.LifeCode);
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? 0 : Utility.GetDataColumnValueAsInt(s, "count", 0) };
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? null : s["lastserviced"] };
                    }

                    if (subcheck4 != null)
                    {
                        DataRow s = this.FindComponentRow(subcheck4, component.LifeCode);
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? 0 : Utility.GetDataColumnValueAsInt(s, "count", 0) };
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? null : s["lastserviced"] };
                    }

                    if (subcheck5 != null)
                    {
                        DataRow s = this.FindComponentRow(subcheck5, component.LifeCode);
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? 0 : Utility.GetDataColumnValueAsInt(s, "count", 0) };
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? null : s["lastserviced"] };
                    }

                    if (subcheck6 != null)
                    {
                        DataRow s = this.FindComponentRow(subcheck6, component.LifeCode);
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? 0 : Utility.GetDataColumnValueAsInt(s, "count", 0) };
                        cells[i++] = new UltraListViewSubItem { Value = s == null ? null : s["lastserviced"] };
                    }

                    // Each row keeps its Component in Tag so a double-click can open the
                    // component's details.
                    UltraListViewItem lvi = new UltraListViewItem(component.LifeCode, cells) { Tag = component };

                    // assign icon
                    if (p.Icon != String.Empty && GlobalSettings.Instance.CustomPartIcons.ContainsKey(p.Icon))
                    {
                        // A custom icon keyed by the part's Icon takes precedence, and the
                        // built-in part icon is used otherwise; every row of one report gets the
                        // same image.
                        lvi.Appearance.Image = GlobalSettings.Instance.CustomPartIcons[p.Icon];
                    }
                    else
                    {
                        lvi.Appearance.Image = PartIcon.GetIconForPart(p);
                    }

                    // Rows are added in the order of the part's component list, not the order of
                    // the result rows.
                    this.lvResults.Items.Add(lvi);
                }
            }
            catch (Exception ex)
            {
                // The message is shown and the method returns before the last check and part are
                // saved; the list keeps whatever columns and rows were added before the failure.
                MessageBox.Show(ex.Message, "Servicing Report");
                return;
            }
            finally
            {
                // Runs on both success and failure, so the list always resumes drawing.
                this.lvResults.EndUpdate();
            }

            // The last check and part are remembered only after a report has run, so the next load
            // can reselect them by display text.
            Settings.Default.ServicingReportLastCheck = check.Name;
            // Saved by part number, which is the combo's display text that Load searches with
            // FindStringExact.
            Settings.Default.ServicingReportLastPart = p.PartNumber;
        }

        /// <summary>
        /// Linear scan of the result rows for the first whose "lifecode" matches exactly. Returns
        /// null when no row matches, which callers treat as zero resets. Each component scans every
        /// table once, so the cost grows with components times rows.
        /// </summary>
        private DataRow FindComponentRow(DataTable table, string lifecode)
        {
            // Searches the rows in table order, so if two rows share a life code the first one
            // wins.
            foreach (DataRow row in table.Rows)
            {
                // The comparison is exact and case-sensitive, so "AB12" does not match "ab12"; a
                // DBNull life code fails the string cast and throws, which Update's catch reports.
                if ((string)row["lifecode"] == lifecode)
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens the component's properties dialog for the double-clicked row. Nothing happens if
        /// no row is selected.
        /// </summary>
        private void lvResults_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            // Selection type is single, so at most one item is selected when this passes.
            if (this.lvResults.SelectedItems.Count == 0)
            {
                return;
            }

            // Tag holds the Component set when the row was built in Update.
            Component component = (Component)e.Item.Tag;
            FormComponentProperties editor = new FormComponentProperties(component);
            // Shown modally; the list is not rebuilt here after the dialog closes.
            editor.ShowDialog();
        }

        /// <summary>
        /// Export list.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event args</param>
        private void bnExport_Click(object sender, EventArgs e)
        {
            // create save filename dialog
            SaveFileDialog dlg = new SaveFileDialog { FileName = "ServicingReport.xlsx", Filter = Resources.MicrosoftExcelSpecification };
            // The list view is exported through the hidden 1×1 exportGrid to the chosen file, and
            // nothing is written if the dialog is cancelled.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // save using the ultra win tree exporter
                UltraWinTreeExporter exporter = new UltraWinTreeExporter();
                // Exports the list as it currently stands, so Update must run first for the export
                // to hold report rows.
                exporter.ExportListView(this.lvResults, this.exportGrid, UltraWinTreeExporter.EXPORTTYE.xls, dlg.FileName);
            }
        }

        /// <summary>
        /// Disposes the designer container only during explicit disposal, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires the handlers above: Load, the Prev, Next, Update and
        /// Export clicks, the part combo's SelectedIndexChanged and Leave, and the list's
        /// ItemDoubleClick. bnClose has no Click handler; its DialogResult of OK closes the form
        /// when it is shown with ShowDialog. The design-time dates in both editors are replaced by
        /// the current year on load, and the team combo's Text is bound to a settings property.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.ultraLabel6 = new UltraLabel();
            this.ultraLabel5 = new UltraLabel();
            this.comboMajorCheck = new UltraComboEditor();
            this.ultraLabel2 = new UltraLabel();
            this.bnNextPart = new UltraButton();
            this.bnPreviousPart = new UltraButton();
            this.ultraLabel7 = new UltraLabel();
            this.tbDescription = new TextBox();
            this.ultraLabel4 = new UltraLabel();
            this.dteTo = new UltraDateTimeEditor();
            this.ultraLabel1 = new UltraLabel();
            this.dteFrom = new UltraDateTimeEditor();
            this.ultraLabel8 = new UltraLabel();
            this.lvResults = new UltraListView();
            this.ultraLabel9 = new UltraLabel();
            this.bnClose = new UltraButton();
            this.bnUpdate = new UltraButton();
            this.comboParts = new ComboBox();
            this.bnExport = new UltraButton();
            this.exportGrid = new UltraGrid();
            this.ultraLabel25 = new UltraLabel();
            this.comboTeam = new UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.comboMajorCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel6
            // 
            appearance1.ForeColor = Color.White;
            appearance1.TextHAlignAsString = "Left";
            this.ultraLabel6.Appearance = appearance1;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new Point(112, 68);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new Size(14, 14);
            this.ultraLabel6.TabIndex = 26;
            this.ultraLabel6.Text = "to";
            // 
            // ultraLabel5
            // 
            appearance2.BackColor = Color.Transparent;
            appearance2.TextHAlignAsString = "Left";
            this.ultraLabel5.Appearance = appearance2;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new Point(12, 68);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new Size(27, 14);
            this.ultraLabel5.TabIndex = 25;
            this.ultraLabel5.Text = "from";
            // 
            // comboMajorCheck
            // 
            this.comboMajorCheck.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboMajorCheck.Location = new Point(12, 41);
            this.comboMajorCheck.Name = "comboMajorCheck";
            this.comboMajorCheck.Size = new Size(232, 21);
            this.comboMajorCheck.TabIndex = 22;
            // 
            // ultraLabel2
            // 
            appearance3.BackColor = Color.Transparent;
            appearance3.BorderColor = Color.Transparent;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new Point(12, 21);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new Size(36, 14);
            this.ultraLabel2.TabIndex = 21;
            this.ultraLabel2.Text = "Check";
            // 
            // bnNextPart
            // 
            appearance4.Image = Resources.Right_24;
            appearance4.ImageHAlign = HAlign.Right;
            this.bnNextPart.Appearance = appearance4;
            this.bnNextPart.Location = new Point(337, 82);
            this.bnNextPart.Name = "bnNextPart";
            this.bnNextPart.Size = new Size(75, 28);
            this.bnNextPart.TabIndex = 33;
            this.bnNextPart.Text = "Next";
            this.bnNextPart.Click += new EventHandler(this.bnNextPart_Click);
            // 
            // bnPreviousPart
            // 
            appearance5.Image = Resources.Left_24;
            this.bnPreviousPart.Appearance = appearance5;
            this.bnPreviousPart.ButtonStyle = UIElementButtonStyle.Flat;
            this.bnPreviousPart.Location = new Point(256, 82);
            this.bnPreviousPart.Name = "bnPreviousPart";
            this.bnPreviousPart.Size = new Size(75, 28);
            this.bnPreviousPart.TabIndex = 32;
            this.bnPreviousPart.Text = "Prev";
            this.bnPreviousPart.Click += new EventHandler(this.bnPreviousPart_Click);
            // 
            // ultraLabel7
            // 
            appearance6.BackColor = Color.Transparent;
            this.ultraLabel7.Appearance = appearance6;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new Point(439, 69);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new Size(61, 14);
            this.ultraLabel7.TabIndex = 31;
            this.ultraLabel7.Text = "Description";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new Point(439, 86);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ReadOnly = true;
            this.tbDescription.Size = new Size(400, 20);
            this.tbDescription.TabIndex = 30;
            // 
            // ultraLabel4
            // 
            appearance7.BackColor = Color.Transparent;
            this.ultraLabel4.Appearance = appearance7;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new Point(12, 69);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new Size(25, 14);
            this.ultraLabel4.TabIndex = 29;
            this.ultraLabel4.Text = "Part";
            // 
            // dteTo
            // 
            this.dteTo.DateTime = new DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteTo.Location = new Point(616, 41);
            this.dteTo.Name = "dteTo";
            this.dteTo.Size = new Size(94, 21);
            this.dteTo.TabIndex = 38;
            this.dteTo.Value = new DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // ultraLabel1
            // 
            appearance8.BackColor = Color.Transparent;
            appearance8.TextHAlignAsString = "Left";
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new Point(616, 21);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(14, 14);
            this.ultraLabel1.TabIndex = 37;
            this.ultraLabel1.Text = "to";
            // 
            // dteFrom
            // 
            this.dteFrom.DateTime = new DateTime(2010, 1, 1, 0, 0, 0, 0);
            this.dteFrom.Location = new Point(516, 41);
            this.dteFrom.Name = "dteFrom";
            this.dteFrom.Size = new Size(94, 21);
            this.dteFrom.TabIndex = 36;
            this.dteFrom.Value = new DateTime(2010, 1, 1, 0, 0, 0, 0);
            // 
            // ultraLabel8
            // 
            appearance9.BackColor = Color.Transparent;
            appearance9.TextHAlignAsString = "Left";
            this.ultraLabel8.Appearance = appearance9;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new Point(516, 21);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new Size(27, 14);
            this.ultraLabel8.TabIndex = 35;
            this.ultraLabel8.Text = "from";
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvResults.ItemSettings.SelectionType = SelectionType.Single;
            this.lvResults.Location = new Point(10, 145);
            this.lvResults.MainColumn.Key = "LifeCode";
            this.lvResults.MainColumn.Text = "Life Code";
            this.lvResults.MainColumn.Width = 100;
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new Size(863, 425);
            this.lvResults.TabIndex = 39;
            this.lvResults.Text = "lvResults";
            this.lvResults.View = UltraListViewStyle.Details;
            this.lvResults.ViewSettingsDetails.FullRowSelect = true;
            this.lvResults.ItemDoubleClick += new ItemDoubleClickEventHandler(this.lvResults_ItemDoubleClick);
            // 
            // ultraLabel9
            // 
            appearance10.BackColor = Color.Transparent;
            appearance10.TextHAlignAsString = "Left";
            this.ultraLabel9.Appearance = appearance10;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new Point(13, 125);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new Size(88, 14);
            this.ultraLabel9.TabIndex = 40;
            this.ultraLabel9.Text = "Service Count(s)";
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            appearance11.Image = Resources.Cancel;
            this.bnClose.Appearance = appearance11;
            this.bnClose.CausesValidation = false;
            this.bnClose.DialogResult = DialogResult.OK;
            this.bnClose.Location = new Point(801, 579);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new Size(75, 28);
            this.bnClose.TabIndex = 41;
            this.bnClose.Text = "Close";
            // 
            // bnUpdate
            // 
            this.bnUpdate.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appearance12.FontData.SizeInPoints = 12F;
            appearance12.Image = Resources.RunReport_32;
            this.bnUpdate.Appearance = appearance12;
            this.bnUpdate.ImageSize = new Size(0, 0);
            this.bnUpdate.Location = new Point(753, 30);
            this.bnUpdate.Name = "bnUpdate";
            this.bnUpdate.Size = new Size(120, 41);
            this.bnUpdate.TabIndex = 42;
            this.bnUpdate.Text = "Update";
            this.bnUpdate.Click += new EventHandler(this.bnUpdate_Click);
            // 
            // comboParts
            // 
            this.comboParts.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboParts.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboParts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboParts.FormattingEnabled = true;
            this.comboParts.Location = new Point(13, 89);
            this.comboParts.Name = "comboParts";
            this.comboParts.Size = new Size(231, 21);
            this.comboParts.TabIndex = 43;
            this.comboParts.SelectedIndexChanged += new EventHandler(this.comboParts_SelectionChanged);
            this.comboParts.Leave += new EventHandler(this.comboParts_Leave);
            // 
            // bnExport
            // 
            this.bnExport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            appearance13.Image = Resources.export_16;
            this.bnExport.Appearance = appearance13;
            this.bnExport.Location = new Point(10, 579);
            this.bnExport.Name = "bnExport";
            this.bnExport.Size = new Size(90, 28);
            this.bnExport.TabIndex = 44;
            this.bnExport.Text = "&Export...";
            this.bnExport.Click += new EventHandler(this.bnExport_Click);
            // 
            // exportGrid
            // 
            this.exportGrid.Location = new Point(112, 300);
            this.exportGrid.Name = "exportGrid";
            this.exportGrid.Size = new Size(1, 1);
            this.exportGrid.TabIndex = 45;
            this.exportGrid.Text = "ultraGrid1";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            appearance14.BackColor = Color.Transparent;
            appearance14.TextHAlignAsString = "Left";
            this.ultraLabel25.Appearance = appearance14;
            this.ultraLabel25.AutoSize = true;
            this.ultraLabel25.Location = new Point(256, 21);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new Size(33, 14);
            this.ultraLabel25.TabIndex = 46;
            this.ultraLabel25.Text = "Team";
            // 
            // comboTeam
            // 
            this.comboTeam.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.comboTeam.DataBindings.Add(new Binding("Text", Settings.Default, "OverviewChassisTotalsTeam", true, DataSourceUpdateMode.OnPropertyChanged));
            this.comboTeam.DisplayMember = "Name";
            this.comboTeam.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboTeam.Location = new Point(256, 41);
            this.comboTeam.Name = "comboTeam";
            this.comboTeam.Size = new Size(246, 21);
            this.comboTeam.TabIndex = 47;
            this.comboTeam.Text = Settings.Default.OverviewChassisTotalsTeam;
            this.comboTeam.ValueMember = "ID";
            // 
            // FormServicingReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(888, 619);
            this.Controls.Add(this.ultraLabel25);
            this.Controls.Add(this.comboTeam);
            this.Controls.Add(this.exportGrid);
            this.Controls.Add(this.bnExport);
            this.Controls.Add(this.comboParts);
            this.Controls.Add(this.bnUpdate);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.ultraLabel9);
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.dteTo);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.dteFrom);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.bnNextPart);
            this.Controls.Add(this.bnPreviousPart);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.comboMajorCheck);
            this.Controls.Add(this.ultraLabel2);
            this.Name = "FormServicingReport";
            this.Text = "Servicing Report";
            this.Load += new EventHandler(this.FormServicingReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboMajorCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboTeam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
