/*
 * Builds a session-history report for chosen parts and lets the user filter it by chassis,
 * circuit, session, driver and date range. The Load handler fills each filter combo with an
 * "<All>" entry at index 0, and every later step reads index 0 as "no filter", so the combos must
 * be filled before a search, save or load. Clicking Update Display starts the background worker,
 * which passes the filters and _selectedParts to LifeCheckDataAccess and refills udsResults, the
 * grid's data source; the completion handler then swaps the progress panel for the grid. Filter
 * sets round-trip through SessionReport files in a reports folder, and the grid's rows can be
 * exported to Excel, PDF or XPS from its context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Reports.Report;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public partial class SessionReportControl : LifeCheckMainPanel
    {
        /// <summary>
        /// Text shown in tbSelectedParts when no parts are picked; the save handler compares the
        /// box against this value to decide whether there are parts to parse.
        /// </summary>
        private static string ALL = "[ALL]";
        /// <summary>
        /// Joins part names for display in tbSelectedParts; the save handler splits the box text
        /// again on its first character only.
        /// </summary>
        private static string delimiter = ";";

        /// <summary>
        /// Null until a report is first loaded or saved; later saves reuse this object, so its name
        /// and other fields carry over from the last load or save.
        /// </summary>
        private SessionReport _loadedReport;
        /// <summary>
        /// Current part selection, seeded into FormSelectParts and passed to the query; empty means
        /// nothing has been picked.
        /// </summary>
        private List<string> _selectedParts = new List<string>();

        public SessionReportControl()
        {
            InitializeComponent();
        }

        public override void OnPanelClosing()
        {
        }

        public override void OnPanelOpening()
        {
            // Centres the progress panel over panelResults; with the designer sizes, (913 - 566) /
            // 2 + 0 = 173 across and (545 - 100) / 2 = 222 down.
            panelProgress.Left = (panelResults.Width - panelProgress.Width) / 2 + panelResults.Location.X;
            panelProgress.Top = (panelResults.Height - panelProgress.Height) / 2;
        }

        private void SessionReportControl_Load(object sender, EventArgs e)
        {
            lblPrimaryContainer.Text = GlobalSettings.Instance.PrimaryContainerName + " :";

            // The "<All>" placeholder must go in at index 0, because search, save and load all
            // test SelectedIndex == 0 to mean no filter.
            LocationList chassis = LocationList.GetChassis(Properties.Settings.Default.ChassisStartDate, Properties.Settings.Default.ChassisBeforeDate.StringToDate(), false, null, 0, false);
            chassis.Insert(0, new Location(0, "<All>", true));
            comboChassis.DataSource = chassis;
            comboChassis.SelectedIndex = 0;

            CircuitList circuits = CircuitList.GetAll();
            circuits.Insert(0, new Circuit("<All>", 0));
            comboCircuits.DataSource = circuits;
            comboCircuits.SelectedIndex = 0;

            SessionList sessions = SessionList.GetAll();
            sessions.Insert(0, new Session("<All>", 0, 0));
            comboSessions.DataSource = sessions;
            comboSessions.SelectedIndex = 0;

            DriverList drivers = DriverList.GetAll(false);
            drivers.Insert(0, new Driver("<All>"));
            comboDrivers.DataSource = drivers;
            comboDrivers.SelectedIndex = 0;

            // Default range runs from 1 Jan 2000 to today; the search and save paths cast both
            // values to DateTime, so they must hold a date.
            uccStartDate.Value = new DateTime(2000, 1, 1);
            uccEndDate.Value = DateTime.Today;
        }

        private void bnSelectParts_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current selection; on any result other than OK both the
            // list and the text box stay as they were.
            FormSelectParts dlg = new FormSelectParts(_selectedParts);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                _selectedParts = dlg.PartsSelected;
                // An empty selection puts the "[ALL]" marker back, which blocks searching until
                // parts are chosen again.
                tbSelectedParts.Text = _selectedParts.Count == 0 ? ALL : _selectedParts.ListToString(delimiter);
            }
        }

        private void bnSearch_Click(object sender, EventArgs e)
        {
            // Clicks during a running search are ignored, as RunWorkerAsync would throw while the
            // worker is busy.
            if (backgroundWorker1.IsBusy)
            {
                return;
            }

            // The check reads the displayed text, not _selectedParts, so the two must be kept in
            // step by the select and load handlers.
            if (tbSelectedParts.Text == "[ALL]") {
                MessageBox.Show("This report requires that you select one or more specific parts", "No Parts Selected");
                return;
            }

            lblProgress.Text = "Please Wait as LifeCheck Generates your Report...";
            panelProgress.Visible = true;
            gridResults.Visible = false;
            // The marquee animates only while this speed is non-zero; the completion handler sets
            // it back to 0.
            progressBar.MarqueeAnimationSpeed = 30;
            Cursor = Cursors.WaitCursor;
            backgroundWorker1.RunWorkerAsync();
        }

        private void bnLoadReport_Click(object sender, EventArgs e)
        {
            //Check that our reports folder exists and if not create it
            string folder = Path.Combine(Application.StartupPath, "Reports");
            // A configured reports folder replaces the default "Reports" folder under the startup
            // path.
            folder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, folder);
            if (Directory.Exists(folder) == false) {
                try {
                    Directory.CreateDirectory(folder);
                }
                catch (Exception ex) {
                    MessageBox.Show(string.Format("Failed to create the output reports folder {0}, the error was {1}", folder, ex.Message), "Error"
                                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            FormReportLoad dlg = new FormReportLoad(SessionReport.SessionReportExtension);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                string filename = dlg.SelectedReportName;
                // An empty name is treated as no choice and leaves the filters untouched.
                if (filename != "") {
                    try {
                        _loadedReport = new SessionReport();
                        _loadedReport.Load(filename);
                    }
                    catch (ReportException) {
                        return;
                    }

                    // Saved names are matched exactly against each combo's display text; an empty
                    // name or one no longer in the list falls back to index 0, "<All>".
                    if (string.IsNullOrEmpty(_loadedReport.Chassis)) {
                        comboChassis.SelectedIndex = 0;
                    }
                    else {
                        int index = comboChassis.FindStringExact(_loadedReport.Chassis);
                        comboChassis.SelectedIndex = (index == -1 ? 0 : index);
                    }

                    if (string.IsNullOrEmpty(_loadedReport.Circuit)) {
                        comboCircuits.SelectedIndex = 0;
                    }
                    else {
                        int index = comboCircuits.FindStringExact(_loadedReport.Circuit);
                        comboCircuits.SelectedIndex = (index == -1 ? 0 : index);
                    }

                    if (string.IsNullOrEmpty(_loadedReport.Session)) {
                        comboSessions.SelectedIndex = 0;
                    }
                    else {
                        int index = comboSessions.FindStringExact(_loadedReport.Session);
                        comboSessions.SelectedIndex = (index == -1 ? 0 : index);
                    }

                    if (string.IsNullOrEmpty(_loadedReport.Driver)) {
                        comboDrivers.SelectedIndex = 0;
                    }
                    else {
                        int index = comboDrivers.FindStringExact(_loadedReport.Driver);
                        comboDrivers.SelectedIndex = (index == -1 ? 0 : index);
                    }

                    uccStartDate.Value = _loadedReport.StartDate;
                    uccEndDate.Value = _loadedReport.EndDate;

                    // An empty saved part list restores the "[ALL]" marker, which the search
                    // handler then refuses until parts are picked.
                    if (_loadedReport.Parts.Count == 0) {
                        tbSelectedParts.Text = ALL;
                        _selectedParts.Clear();
                    }
                    else {
                        tbSelectedParts.Text = _loadedReport.Parts.ListToString(delimiter);
                        _selectedParts = _loadedReport.Parts;
                    }
                }
            }
        }

        private void bnSaveReport_Click(object sender, EventArgs e)
        {
            //Check that our reports folder exists and if not create it
            string folder = Path.Combine(Application.StartupPath, "Reports");
            folder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, folder);
            if (Directory.Exists(folder) == false) {
                try {
                    Directory.CreateDirectory(folder);
                }
                catch (Exception ex) {
                    MessageBox.Show(string.Format("Failed to create the output reports folder {0}, the error was {1}", folder, ex.Message), "Error"
                                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Saving before any load starts from a fresh report, which FormReportSave receives to
            // edit.
            if (_loadedReport == null) {
                _loadedReport = new SessionReport();
            }

            FormReportSave dlg = new FormReportSave(_loadedReport);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // An "<All>" selection is written as an empty string, which the load handler maps
                // back to index 0.
                Location chassis = (comboChassis.SelectedIndex == 0 ? null : comboChassis.SelectedItem.ListObject as Location);
                Circuit circuit = (comboCircuits.SelectedIndex == 0 ? null : comboCircuits.SelectedItem.ListObject as Circuit);
                Session session = (comboSessions.SelectedIndex == 0 ? null : comboSessions.SelectedItem.ListObject as Session);
                Driver driver = (comboDrivers.SelectedIndex == 0 ? null : comboDrivers.SelectedItem.ListObject as Driver);

                _loadedReport.Chassis = chassis == null ? "" : chassis.Name;
                _loadedReport.Circuit = circuit == null ? "" : circuit.Name;
                _loadedReport.Session = session == null ? "" : session.Name;
                _loadedReport.Driver = driver == null ? "" : driver.Name;
                _loadedReport.StartDate = (DateTime)uccStartDate.Value;
                _loadedReport.EndDate = (DateTime)uccEndDate.Value;
                // Parts are re-read from the text box, split on the first delimiter character; the
                // "[ALL]" marker stores an empty list instead.
                if (tbSelectedParts.Text != ALL) {
                    _loadedReport.Parts = tbSelectedParts.Text.ListFromString(delimiter[0], true);
                }
                else {
                    _loadedReport.Parts.Clear();
                }

                // The file goes into the reports folder, named after the report plus the
                // session-report extension.
                string filename = Path.Combine(folder, _loadedReport.Name + SessionReport.SessionReportExtension);
                try {
                    _loadedReport.Save(filename);
                }
                catch (Exception ex) {
                    MessageBox.Show(string.Format("Failed to save the report to folder {0}, the error was {1}", folder, ex.Message), "Error"
                                , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show("Report Saved", "Report Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void gridResults_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Adds a footer with the average of Distance Run shown to two places, e.g. runs of 10
            // and 12.5 give "11.25".
            UltraGridColumn column = e.Layout.Bands[0].Columns["Distance Run"];
            e.Layout.Bands[0].Summaries.Add("Distance Run", SummaryType.Average, column).DisplayFormat = "{0:N2}";
            e.Layout.Override.SummaryFooterAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        }

        private void gridResults_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The "<All>" placeholder maps to 0 for chassis and null (no filter) for the others. Chassis is
            // passed by Id, while circuit, session and driver are passed by Name.
            int chassisID = (comboChassis.SelectedIndex == 0 ? 0 : (comboChassis.SelectedItem.ListObject as Location).Id);
            string circuit = comboCircuits.SelectedIndex == 0 ? null : (comboCircuits.SelectedItem.ListObject as Circuit).Name;
            string session = comboSessions.SelectedIndex == 0 ? null : (comboSessions.SelectedItem.ListObject as Session).Name;
            string driver = (comboDrivers.SelectedIndex == 0 ? null : (comboDrivers.SelectedItem.ListObject as Driver).Name);

            LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();
            SessionHistory sessionHistory = dataAccess.SessionHistoryReport(_selectedParts, chassisID, circuit, session, driver, (DateTime)uccStartDate.Value, (DateTime)uccEndDate.Value);

            // Grid painting stays suspended while the data source is emptied and refilled.
            // EndUpdate is reached also when filling a row fails.
            gridResults.BeginUpdate();
            try {
                // Old rows are removed first, so each run replaces the previous results rather
                // than adding to them.
                udsResults.Rows.Clear();
                // Components and History are parallel lists: row i joins component i with history
                // entry i, and the loop length comes from Components alone.
                for (int i = 0; i < sessionHistory.Components.Count; ++i) {
                    Component component = sessionHistory.Components[i];
                    ComponentHistory componentHistory = sessionHistory.History[i];

                    Infragistics.Win.UltraWinDataSource.UltraDataRow row = udsResults.Rows.Add();
                    // The row keeps its Component object in Tag next to the displayed values.
                    row.Tag = component;

                    row["Chassis Name"] = componentHistory.ChassisHistory.Chassis.Name;
                    row["Date"] = componentHistory.ChassisHistory.Date;
                    row["Part Number"] = component.Part.PartNumber;
                    row["Description"] = component.Part.Description;
                    row["Life Code"] = component.LifeCode;
                    row["Circuit"] = componentHistory.ChassisHistory.Description;
                    row["Session"] = componentHistory.ChassisHistory.SessionName;
                    row["Driver"] = componentHistory.ChassisHistory.DriverName;
                    row["Distance Run"] = componentHistory.ChassisHistory.Distance;

                }
            } finally {
                gridResults.EndUpdate();
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs after DoWork returns or throws; an exception from DoWork arrives in e.Error, and
        /// the grid is shown in either case.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            panelProgress.Visible = false;
            gridResults.Visible = true;
            Cursor = Cursors.Default;
            progressBar.MarqueeAnimationSpeed = 0;
            if (e.Error != null) {
                MessageBox.Show("The report failed, the error was " + e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToXLS();
        }

        private void portableDocumentFormatPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToPDF();
        }

        private void xMLPaperSpecificationXPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportToXPS();
        }

        private void ExportToXLS()
        {
            // The check counts rows in the data source, not the rows left visible after grid
            // filtering.
            if (udsResults.Rows.Count == 0) {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "SessionReport.xlsx";
            dlg.Filter = Properties.Resources.MicrosoftExcelSpecification;
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                UltraGridExcelExporter exporter = new UltraGridExcelExporter();
                // The Excel export takes its content from the grid, not directly from udsResults.
                exporter.Export(gridResults, dlg.FileName);

                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
        }

        private void ExportToPDF()
        {
            if (udsResults.Rows.Count == 0) {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // Columns are resized to fit the page only for the PDF export, and the previous style
            // is put back after the dialog whether or not a file was written.
            AutoFitStyle styleSave = gridResults.DisplayLayout.AutoFitStyle;
            gridResults.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "SessionReport.pdf";
            dlg.Filter = Properties.Resources.AdobePdfSpecification;
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                UltraGridExporter.Export(dlg.FileName, gridResults.Text, Properties.Resources.GeneratedBy, "", gridResults, FileFormat.PDF);

                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }

            gridResults.DisplayLayout.AutoFitStyle = styleSave;
        }

        private void ExportToXPS()
        {
            if (udsResults.Rows.Count == 0) {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "SessionReport.xps";
            dlg.Filter = Properties.Resources.XmlSpecification;
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                // Same helper as the PDF export with the XPS format, but without the temporary
                // column resize.
                UltraGridExporter.Export(dlg.FileName, gridResults.Text, Properties.Resources.GeneratedBy, "", gridResults, FileFormat.XPS);

                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
        }
    }

}
