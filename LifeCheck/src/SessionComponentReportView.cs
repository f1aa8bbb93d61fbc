/*
 * Builds a session-by-session grid showing where the components of one part, or of every part in a
 * part class, were fitted. The Update button checks the part or class filter and then calls
 * RefreshDisplay. RefreshDisplay picks one of two layouts from the option set: one column per
 * chassis with life codes in the cells, or one column per component with chassis names in the
 * cells. Both layouts load chassis history, either for the date range or for the chosen event, and
 * both rebuild the shared _dataSource. FindRow then merges history entries that share a date and
 * session description into a single row. The export menu items and the grid's layout and
 * double-click handlers all read the grid that this rebuild produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Displays, per session, which components of a part or part class were fitted to each chassis
    /// </summary>
    public partial class SessionComponentReportView : LifeCheckMainPanel
    {
        /// <summary>
        /// Rebuilt from scratch on every refresh and then bound to the grid. FindRow searches its
        /// rows, and the export methods treat null or zero rows as nothing to export.
        /// </summary>
        private UltraDataSource _dataSource;
        /// <summary>
        /// Set only through DisplayPart. The part-mode refreshes, the Update check and the
        /// double-click lookup all read it.
        /// </summary>
        private Part _selectedPart;
        /// <summary>
        /// Supplies the part-number lookup and the next/previous navigation for the part filter.
        /// </summary>
        private readonly PartListCache _cachePartsList = new PartListCache();
        /// <summary>
        /// Loaded once on Load. The category combo filters it to fill the part class combo.
        /// </summary>
        private PartClassList _partClasses;

        /// <summary>
        /// Constructor
        /// </summary>
        public SessionComponentReportView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Part that is displayed
        /// </summary>
        public Part SelectPart
        {
            set
            {
                // The setter switches to part mode and selects option DataValue 1, the life code
                // layout, so RefreshDisplay takes the per-component branch. Unlike bnUpdate_Click,
                // it refreshes without checking that a part is set.
                _selectedPart = value;
                cbDisplayByPart.Checked = true;
                optsetDisplayStyle.Value = 1;
                DisplayPart(value);
                RefreshDisplay();
            }
        }

        public override void OnPanelClosing()
        {
        }

        public override void OnPanelOpening()
        {
            // Runs each time the panel is shown, so the part cache is reset before the part-number
            // box and the next/previous buttons use it again.
            _cachePartsList.Reset();
            tbPartNumber_TextChanged(this, null);
        }

        private void SessionReportView_Load(object sender, EventArgs e)
        {
            // A stored start date whose year is at or below this threshold is replaced with a
            // one-year window ending today. Both pickers are bound to settings, so the new values
            // are written back to the settings.
            if (dteDateFilter.DateTime.Year <= 2020)
            {
                dteDateFilter.DateTime = DateTime.Today.AddYears(-1);
                dteDateFilterTo.DateTime = DateTime.Today;
            }

            // The control starts in the chassis layout with the grid hidden behind the "Click
            // Update" prompt, so no query runs until Update is pressed.
            optsetDisplayStyle.CheckedIndex = 0;
            lblUpdate.Visible = true;
            gridSessionReport.Visible = false;

            // Only the first option's label changes, to the configured container name. Its
            // DataValue stays 0.
            optsetDisplayStyle.Items[0].DisplayText = "Display by " + GlobalSettings.Instance.PrimaryContainerName;

            // Index 0 is a "<Select>" placeholder that means "use the date range".
            // comboEvent_SelectionChanged and both refresh methods test SelectedIndex == 0 for
            // this case.
            List<string> names = ChassisHistoryList.EventNames(Settings.Default.DisplayStartDate);
            names.Insert(0, "<Select>");
            comboEvent.DataSource = names;
            comboEvent.SelectedIndex = 0;

            _partClasses = PartClassList.GetAll();
            List<string> categories = new List<string>();
            // Empty category names are dropped, and index 0 "<All>" stands for every part class in
            // comboPartClassCategory_SelectionChanged.
            categories.AddRange(_partClasses.Categories.Where(c => c.Length != 0));
            categories.Insert(0, "<All>");

            comboPartClassCategory.DataSource = categories;
            comboPartClassCategory.SelectedIndex = 0;
        }

        /// <summary>
        /// Guards the two check box handlers against each other: each one sets the other box's
        /// Checked property, which would otherwise fire the other handler in turn.
        /// </summary>
        private bool _updating;

        private void RefreshDisplay()
        {
            // Index 0 is the chassis layout, with chassis columns and life code cells. Any other
            // index is the component layout, with life code columns and chassis name cells.
            if (optsetDisplayStyle.CheckedIndex == 0)
            {
                RefreshDisplayByChassis();
            }
            else
            {
                RefreshDisplayByComponent();
            }
        }

        private void cbDisplayByPartClass_CheckedChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }

            // Keeps the two boxes opposite. For example, checking Part Class unchecks Part, and
            // the nested handler returns early because _updating is true.
            _updating = true;
            cbDisplayByPart.Checked = !cbDisplayByPartClass.Checked;
            DisplayTypeChanged();
            _updating = false;
        }

        private void cbDisplayByPart_CheckedChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }

            // Same mirroring as the part class handler. Unchecking Part checks Part Class, and
            // DisplayTypeChanged then enables the class combos.
            _updating = true;
            cbDisplayByPartClass.Checked = !cbDisplayByPart.Checked;
            DisplayTypeChanged();
            _updating = false;
        }

        private void DisplayTypeChanged()
        {
            // Control states follow cbDisplayByPart alone. The Checked writes here run while
            // _updating is still true, so they do not re-enter the handlers.
            if (cbDisplayByPart.Checked)
            {
                cbDisplayByPartClass.Checked = false;
                comboPartClass.Enabled = comboPartClassCategory.Enabled = false;
                tbPartNumber.Enabled = tbDescription.Enabled = true;
                bnNextPart.Enabled = bnPreviousPart.Enabled = true;
            }
            else
            {
                cbDisplayByPartClass.Checked = true;
                comboPartClass.Enabled = comboPartClassCategory.Enabled = true;
                tbPartNumber.Enabled = tbDescription.Enabled = false;
                bnNextPart.Enabled = bnPreviousPart.Enabled = false;
            }
            _updating = false;
        }

        private void comboPartClassCategory_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the data source first makes the combo rebind even when the new list holds
            // the same classes.
            comboPartClass.DataSource = null;
            if (comboPartClassCategory.SelectedIndex == 0)
            {
                comboPartClass.DataSource = _partClasses;
                comboPartClass.DataBind();
            }
            else
            {
                // Categories after index 0 are real category names, so the selected string is
                // passed straight to OfCategory.
                string category = (string)comboPartClassCategory.SelectedItem.ListObject;
                List<PartClass> classes = _partClasses.OfCategory(category);
                comboPartClass.DataSource = classes;
            }

            // Selects the first class when there is one. When a category has no classes,
            // SelectedIndex stays -1, which bnUpdate_Click rejects.
            if (comboPartClass.Items.Count > 0)
            {
                comboPartClass.SelectedIndex = 0;
            }
        }

        private void RefreshDisplayByChassis()
        {
            ChassisHistoryList history;
            // Placeholder selected means query by date range. The upper bound passed is the day
            // after the To date.
            if (comboEvent.SelectedIndex == 0)
            {
                DateTime end = dteDateFilterTo.DateTime;
                history = ChassisHistoryList.GetChassisHistory(null, dteDateFilter.DateTime, end.AddDays(1), false);
            }
            else
            {
                // An event is selected, so the date pickers are ignored and history is fetched by
                // the event's display text.
                history = ChassisHistoryList.GetChassisHistory(null, comboEvent.SelectedItem.DisplayText, false);
            }

            ComponentHistoryList allHistory;
            // Part class mode concatenates the component histories of every part in the class into
            // one list.
            if (cbDisplayByPart.Checked)
            {
                allHistory = ComponentHistoryList.GetForPart(_selectedPart);
            }
            else
            {
                PartList parts = ((PartClass)comboPartClass.SelectedItem.ListObject).Parts();
                allHistory = new ComponentHistoryList();
                foreach (Part part in parts)
                {
                    allHistory.AddRange(ComponentHistoryList.GetForPart(part));
                }
            }

            // Unbinding and BeginUpdate keep the grid from redrawing while the new source is
            // built. Rebinding at the end fires InitializeLayout.
            gridSessionReport.DataSource = null;
            gridSessionReport.BeginUpdate();

            _dataSource = new UltraDataSource();
            List<int> chassisIds = new List<int>();

            // Collects each chassis id once, in order of first appearance in the history.
            foreach (ChassisHistory historyItem in history)
            {
                if (!chassisIds.Contains(historyItem.ChassisId))
                {
                    chassisIds.Add(historyItem.ChassisId);
                }
            }

            _dataSource.Band.Columns.Add("Session");
            LocationList allChassis = new LocationList();
            foreach (int chassisId in chassisIds)
            {
                // Ids with no matching location are skipped, so their history entries get no
                // column.
                Location chassis = GlobalSettings.Instance.Locations.FindById(chassisId, false);
                if (chassis != null)
                {
                    allChassis.Add(chassis);
                }
            }

            allChassis.Sort((c1, c2) => c1.Name.CompareTo(c2.Name));

            foreach (Location chassis in allChassis)
            {
                // Column 0 is "Session". Each chassis name gets at most one column, and its Tag
                // holds the Location that the cell loop reads back.
                if (!_dataSource.Band.Columns.Exists(chassis.Name))
                {
                    _dataSource.Band.Columns.Add(chassis.Name);
                    _dataSource.Band.Columns[_dataSource.Band.Columns.Count - 1].Tag = chassis;
                }
            }

            foreach (ChassisHistory chassisHistory in history)
            {
                // Entries whose date and description-with-event match map to the same row key.
                // FindRow reuses that row, so several chassis in one session fill one row.
                string key = chassisHistory.Date.ToShortDateString() + "   " + chassisHistory.FullSessionDescriptionWithEvent;
                UltraDataRow row = FindRow(key);
                bool foundComponent = false;
                for (int i = 1; i < _dataSource.Band.Columns.Count; i++)
                {
                    Location chassis = (Location)_dataSource.Band.Columns[i].Tag;

                    // Scans the whole chassis history and component history for every cell,
                    // matching on chassis id, date and the session description without the event.
                    ComponentHistoryList chassisToShow = FindComponentHistory(history, allHistory, chassis, chassisHistory);
                    if (chassisToShow.Count != 0)
                    {
                        List<string> identifiers;
                        if (cbDisplayByPart.Checked)
                        {
                            // Part mode lists life codes only. Class mode prefixes the part
                            // number, so two fitted components give, for example, "P1 [A1], P2
                            // [A2]".
                            identifiers = chassisToShow.Cast<ComponentHistory>().Select(componenthistory => componenthistory.Component.LifeCode).ToList();
                        }
                        else
                        {
                            identifiers = chassisToShow.Cast<ComponentHistory>().Select(componenthistory => componenthistory.Component.PartNumber + " [" + componenthistory.Component.LifeCode + "]").ToList();
                        }
                        var text = string.Join(", ", identifiers);
                        row[i] = text;
                        foundComponent = true;
                    }
                }

                // A row is dropped only when this history entry filled no cell and the hide option
                // is on.
                if (!foundComponent && cbHideEmptyColumns.Checked)
                {
                    _dataSource.Rows.Remove(row);
                }
            }

            gridSessionReport.DataSource = _dataSource;
            gridSessionReport.EndUpdate();

            // The header strip above the grid names the column axis.
            lblXAxis.Text = GlobalSettings.Instance.PrimaryContainerName.ToUpper();
            lblUpdate.Visible = false;
            gridSessionReport.Visible = true;
        }

        /// <summary>
        /// Linear search on column 0. If no row has the key, a new row is appended with the key in
        /// column 0, so the caller always receives a row.
        /// </summary>
        private UltraDataRow FindRow(string key)
        {
            foreach (UltraDataRow row in _dataSource.Rows)
            {
                if ((string)row[0] == key)
                {
                    return row;
                }
            }

            UltraDataRow newRow = _dataSource.Rows.Add();
            newRow[0] = key;
            return newRow;
        }

        /// <summary>
        /// Returns an empty list, never null, when the chassis had no matching session or no
        /// component history points at a matching entry.
        /// </summary>
        private ComponentHistoryList FindComponentHistory(ChassisHistoryList allChassisHistory, ComponentHistoryList allHistory, Location chassis, ChassisHistory chassisHistory)
        {
            ComponentHistoryList sessionComponents = new ComponentHistoryList();
            foreach (ChassisHistory item in allChassisHistory)
            {
                // Matches on Date and FullSessionDescription, which does not include the event.
                // The row key and FindChassisHistory use the description with the event.
                if (item.ChassisId == chassis.Id && item.Date == chassisHistory.Date && item.FullSessionDescription == chassisHistory.FullSessionDescription)
                {
                    foreach (ComponentHistory history in allHistory)
                    {
                        if (history.ChassisHistoryID == item.Id)
                        {
                            sessionComponents.Add(history);
                        }
                    }
                }
            }

            return sessionComponents;
        }

        private void RefreshDisplayByComponent()
        {
            ChassisHistoryList chassisHistoryList;

            if (comboEvent.SelectedIndex == 0)
            {
                // Same filter as the chassis layout: the event overrides the dates, and the upper
                // bound is the day after the To date.
                chassisHistoryList = ChassisHistoryList.GetChassisHistory(null, dteDateFilter.DateTime, dteDateFilterTo.DateTime.AddDays(1), false);
            }
            else
            {
                chassisHistoryList = ChassisHistoryList.GetChassisHistory(null, comboEvent.SelectedItem.DisplayText, false);
            }

            ComponentList components = new ComponentList();
            ComponentHistoryList allComponentHistory = new ComponentHistoryList();

            if (cbDisplayByPart.Checked)
            {
                // Part mode takes the part's own component list. Class mode merges the components
                // and histories of every part in the class.
                components = _selectedPart.Components;
                allComponentHistory = ComponentHistoryList.GetForPart(_selectedPart);
            }
            else
            {
                PartList parts = ((PartClass)comboPartClass.SelectedItem.ListObject).Parts();
                components = new ComponentList();
                foreach (Part part in parts)
                {
                    components.AddRange(part.Components);
                    allComponentHistory.AddRange(ComponentHistoryList.GetForPart(part));
                }
            }

            // Columns appear in life code order, whichever part each component belongs to.
            components.Sort((c1, c2) => c1.LifeCode.CompareTo(c2.LifeCode));

            gridSessionReport.DataSource = null;
            gridSessionReport.BeginUpdate();

            _dataSource = new UltraDataSource();
            _dataSource.Band.Columns.Add("Session");
            foreach (Component component in components)
            {
                if (cbDisplayByPart.Checked)
                {
                    // No duplicate check is made here, unlike the chassis layout. Each column's
                    // Tag holds its Component for the cell loop.
                    _dataSource.Band.Columns.Add(component.LifeCode);    
                }
                else
                {
                    _dataSource.Band.Columns.Add(component.PartNumber + " [" + component.LifeCode + "]");    
                }

                _dataSource.Band.Columns[_dataSource.Band.Columns.Count - 1].Tag = component;
            }

            foreach (ChassisHistory chassisHistory in chassisHistoryList)
            {
                // In this layout the key uses the description with the event. Entries whose
                // date and description match share one row.
                string key = chassisHistory.Date.ToShortDateString() + "   " + chassisHistory.FullSessionDescriptionWithEvent;
                UltraDataRow row = FindRow(key);
                bool foundComponent = false;
                for (int i = 1; i < _dataSource.Band.Columns.Count; i++)
                {
                    Component component = (Component)_dataSource.Band.Columns[i].Tag;
                    // Returns the chassis history entry for this component in this session. A null
                    // result leaves the cell empty.
                    ChassisHistory chassis = FindChassisHistory(chassisHistoryList, allComponentHistory, component, chassisHistory);
                    if (chassis != null)
                    {
                        // The cell shows the name of the chassis the component was on.
                        row[i] = chassis.Chassis.Name;
                        foundComponent = true;
                    }
                }

                if (!foundComponent && cbHideEmptyColumns.Checked)
                {
                    _dataSource.Rows.Remove(row);
                }
            }

            gridSessionReport.DataSource = _dataSource;
            gridSessionReport.EndUpdate();
            lblXAxis.Text = "LIFE CODE";

            lblUpdate.Visible = false;
            gridSessionReport.Visible = true;
        }

        private ChassisHistory FindChassisHistory(ChassisHistoryList allChassisHistory, ComponentHistoryList allHistory, Component component, ChassisHistory chassisHistory)
        {
            // Walks every component history and keeps those of this component. It returns the
            // first whose chassis history entry has the same date and description-with-event as
            // the row's entry.
            foreach (ComponentHistory history in allHistory)
            {
                if (history.ComponentID == component.Id)
                {
                    ChassisHistory chassis = allChassisHistory.Find(history.ChassisHistoryID);
                    if ((chassis != null) && (chassis.Date == chassisHistory.Date) && (chassis.FullSessionDescriptionWithEvent == chassisHistory.FullSessionDescriptionWithEvent))
                    {
                        return chassis;
                    }
                }
            }

            // Null tells the caller the component was not fitted in that session.
            return null;
        }

        private void ExportXlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToXls();
        }

        private void ExportPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToPdf();
        }

        private void ExportXPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToXps();
        }

        private void tsmiChooseColumns_Click(object sender, EventArgs e)
        {
            // The chooser is non-modal and owned by the parent form. It lists only band 0 of the
            // report grid, the single band this view builds.
            Infragistics.Win.UltraWinGrid.ColumnChooserDialog columnChooser = new Infragistics.Win.UltraWinGrid.ColumnChooserDialog();
            columnChooser.Owner = ParentForm;
            Infragistics.Win.UltraWinGrid.UltraGridColumnChooser columnChooserControl = columnChooser.ColumnChooserControl;
            columnChooserControl.SourceGrid = gridSessionReport;
            columnChooserControl.CurrentBand = gridSessionReport.DisplayLayout.Bands[0];
            columnChooserControl.Style = Infragistics.Win.UltraWinGrid.ColumnChooserStyle.ChooserDialog;
            columnChooserControl.MultipleBandSupport = Infragistics.Win.UltraWinGrid.MultipleBandSupport.ShowOnlyCurrentBand;
            columnChooser.Text = "Field Chooser";
            columnChooser.Show();
        }

        /// <summary>
        /// Export the report grid to Excel
        /// </summary>
        public void ExportToXls()
        {
            // A null source means Update was never pressed; zero rows means the filters or the
            // hide option left nothing to export.
            if (_dataSource == null || _dataSource.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // Writes the grid as displayed, so hidden columns and the current sort carry into the
            // file.
            SaveFileDialog dlgSave = new SaveFileDialog { FileName = "sessionreport.xlsx", Filter = Resources.MicrosoftExcelSpecification };
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExcelExporter excelExporter = new UltraGridExcelExporter();
                excelExporter.Export(gridSessionReport, dlgSave.FileName);

                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }

        /// <summary>
        /// Export the report grid to PDF
        /// </summary>
        public void ExportToPdf()
        {
            if (_dataSource == null || _dataSource.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // Auto-fit is switched off for the PDF export and restored afterwards. The restore
            // runs whether the dialog is accepted or cancelled.
            Infragistics.Win.UltraWinGrid.AutoFitStyle autoFitStyle = gridSessionReport.DisplayLayout.AutoFitStyle;
            gridSessionReport.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
            SaveFileDialog dlgSave = new SaveFileDialog { FileName = "sessionreport.pdf", Filter = Resources.AdobePdfSpecification };
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExporter.Export(dlgSave.FileName, gridSessionReport.Text, Resources.GeneratedBy, "", gridSessionReport, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
            gridSessionReport.DisplayLayout.AutoFitStyle = autoFitStyle;
        }

        /// <summary>
        /// Export the report grid to XPS
        /// </summary>
        public void ExportToXps()
        {
            if (_dataSource == null || _dataSource.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            SaveFileDialog dlgSave = new SaveFileDialog { FileName = "sessionreport.xps", Filter = Resources.XmlSpecification };
            if (dlgSave.ShowDialog(this) == DialogResult.OK)
            {
                UltraGridExporter.Export(dlgSave.FileName, gridSessionReport.Text, Resources.GeneratedBy, "", gridSessionReport, Infragistics.Documents.Reports.Report.FileFormat.XPS);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }

        private void tbPartNumber_Leave(object sender, EventArgs e)
        {
            // Looks up the typed part number when the box loses focus. With no match, DisplayPart
            // clears the selected part and description but keeps the typed text, so Update will
            // ask for a part.
            Part part = _cachePartsList.FindMatchingPart(tbPartNumber.Text);
            DisplayPart(part);
        }

        private void tbPartNumber_TextChanged(object sender, EventArgs e)
        {
        }

        private void bnNextPart_Click(object sender, EventArgs e)
        {
            // Navigation goes through the cache. When it returns null, a message is shown and the
            // current part is kept.
            Part part = _cachePartsList.NextPart();
            if (part == null)
            {
                MessageBox.Show("No more parts on file");
                return;
            }
            DisplayPart(part);
        }

        private void bnPreviousPart_Click(object sender, EventArgs e)
        {
            Part part = _cachePartsList.PreviousPart();
            if (part == null)
            {
                MessageBox.Show("No previous parts on file");
                return;
            }
            DisplayPart(part);
        }

        private void DisplayPart(Part part)
        {
            // Stores the part and fills the text boxes but does not refresh the grid. The grid
            // changes only through Update or SelectPart.
            _selectedPart = part;
            if (_selectedPart != null)
            {
                tbPartNumber.Text = _selectedPart.PartNumber;
                tbDescription.Text = _selectedPart.Description;
            }
            else
            {
                tbDescription.Text = "";
            }
        }

        private void gridSessionReport_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The session column is widened, left without a caption and pinned so it stays visible
            // while the chassis or life code columns scroll.
            e.Layout.Bands[0].Columns[0].Width = 300;
            e.Layout.Bands[0].Columns[0].Header.Caption = "";
            e.Layout.UseFixedHeaders = true;
            e.Layout.Bands[0].Columns[0].Header.Fixed = true;

            if (cbHideEmptyColumns.Checked)
            {
                // When the hide option is on, a column is hidden if every row's cell text is
                // empty. With zero rows every column, including the session column, ends up
                // hidden.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    bool foundValues = false;
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in gridSessionReport.Rows)
                    {
                        if (row.Cells[column.Index].Text != "")
                        {
                            foundValues = true;
                            break;
                        }
                    }

                    column.Hidden = !foundValues;
                }
            }
        }

        private void gridSessionReport_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            // The session column holds only the row key, so double-clicks on it do nothing.
            if (e.Cell.Column.Index == 0)
            {
                return;
            }

            if (optsetDisplayStyle.CheckedIndex == 0)
            {
                if (_selectedPart == null)
                {
                    return;
                }

                Component component = null;
                // In the chassis layout, a cell with several ", "-separated life codes asks the
                // user to pick one. Cancelling ends the handler.
                if (e.Cell.Text.Contains(", "))
                {
                    var cellValues = e.Cell.Text.Split(new string[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
                    FormSelectComponentLifecode formSelect = new FormSelectComponentLifecode(null, cellValues);
                    if (formSelect.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    component = _selectedPart.Components.FindByLifeCode(formSelect.SelectedLifeCode);
                }
                else
                {
                    // Life codes are resolved only against the selected part's components. Nothing
                    // opens when there is no selected part or no match.
                    component = _selectedPart.Components.FindByLifeCode(e.Cell.Text);
                }

                if (component != null)
                {
                    FormComponentProperties frmEdit = new FormComponentProperties(component);
                    frmEdit.ShowDialog();
                }
            }
            else
            {
                // In the life code layout the cell holds a chassis name, which is looked up among
                // chassis-only locations. A match opens the container history panel with that
                // chassis selected.
                Location chassis = GlobalSettings.Instance.Locations.FindByName(e.Cell.Text, chassisOnly: true);
                if (chassis != null)
                {
                    ((ChassisHistoryControl)((FormMain)GlobalSettings.Instance.GetMainForm).DisplayPanel("Container History")).SelectChassis(chassis);
                }
            }
        }

        private void comboEvent_SelectionChanged(object sender, EventArgs e)
        {
            // The date pickers are usable only while the "<Select>" placeholder is chosen, because
            // a chosen event replaces the date range in both refreshes.
            dteDateFilter.Enabled = dteDateFilterTo.Enabled = comboEvent.SelectedIndex == 0;
        }

        private void bnUpdate_Click(object sender, EventArgs e)
        {
            // Both refresh methods dereference the selected part or the selected part class
            // without checking, so these checks stop an Update that would have nothing to read.
            if (cbDisplayByPart.Checked && _selectedPart == null)
            {
                MessageBox.Show("Please select a Part before updating", "Part Required");
                return;
            }

            if (cbDisplayByPartClass.Checked && comboPartClass.SelectedIndex == -1)
            {
                MessageBox.Show("Please select a Part Class before updating", "Part Class Required");
                return;
            }

            RefreshDisplay();
        }
    }
}
