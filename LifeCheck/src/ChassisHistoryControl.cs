/*
 * Shows the history of one chassis (a Location) in a grid. PopulatePrimaryContainers fills the
 * chassis combo. Choosing a chassis, changing the start date, toggling sub-session combining or
 * pressing refresh all run UpdateDisplay, which queries ChassisHistoryList, rebuilds the rows of
 * dsChassisHistory and recomputes the session, distance and time boxes. Each row keeps its
 * ChassisHistory object in the hidden "ChassisHistory" column. The double-click, context-menu and
 * button handlers read that object back to open the session view, delete a session, compare
 * changes, list components, record faults or record wheel sessions. The last chosen chassis name
 * is saved in settings and reselected on Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Win.UltraWinGrid;

namespace CALDARIO.LifeCheck
{
    public partial class ChassisHistoryControl : LifeCheckMainPanel
    {
        /// <summary>
        /// List bound to comboChassis. It is replaced whenever PopulatePrimaryContainers runs and
        /// is also reassigned in OnPanelOpening.
        /// </summary>
        private LocationList _allChassis;
        /// <summary>
        /// Result of the most recent history query. The indicator updates at the end of
        /// UpdateDisplay read it after the grid has been filled.
        /// </summary>
        private ChassisHistoryList _listChassisHistory;
        /// <summary>
        /// Loaded once in Load. UpdateDisplay looks up a circuit by the record's Description to get
        /// its lap distance.
        /// </summary>
        private CircuitList _circuits;
        private Users _users;

        /// <summary>
        /// Only builds the designer layout; all data loading waits for the Load event.
        /// </summary>
        public ChassisHistoryControl()
        {
            InitializeComponent();
        }

        private void ChassisHistoryControl_Load(object sender, EventArgs e)
        {
            // Stops the settings and database calls below from running while the control is hosted
            // in the designer.
            if (this.DesignMode)
                return;

            // Re-label
            lblSelectContainer.Text = "Select " + GlobalSettings.Instance.PrimaryContainerName + " :";
            // The designer texts say "Chassis"; they are rewritten here with the configured
            // container name, so the labels follow that setting.
            lblNoHistory.Text = "There are no History Records for this " + GlobalSettings.Instance.PrimaryContainerName;
            labelSelectChassis.Text = "Please select a " + GlobalSettings.Instance.PrimaryContainerName;
            this.cbRetired.Text = "Include Retired " + GlobalSettings.Instance.PrimaryContainerName;

            // Must run before the last-selection restore below, because FindStringExact searches
            // the items this call loads.
            PopulatePrimaryContainers();

            // Get all circuits
            _circuits = CircuitList.GetAll();

            // Users
            _users = Users.GetLoginUsers();

            // Clicking any cell selects the whole row. This matters because the changes and
            // components handlers work from Selected.Rows.
            gridChassisHistory.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

            // Only display remove Session when they are allowed to AddSessions
            removeSessionToolStripMenuItem.Visible = GlobalSettings.Instance.LoggedInUser.CanAddSessions;

            // Display times
            string time1Legend = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1");
            // Both captions fall back to "Time 1" or "Time 2" when the setting is absent. They
            // rename the grid headers only; the Total labels are set in OnPanelOpening.
            string time2Legend = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");
            gridChassisHistory.DisplayLayout.Bands[0].Columns["Duration 1"].Header.Caption = time1Legend;
            gridChassisHistory.DisplayLayout.Bands[0].Columns["Duration 2"].Header.Caption = time2Legend;

            // If the saved name is not in the loaded list, for example a retired chassis while
            // retired ones are excluded, ofs is -1 and the hidden grid stays behind the "Please
            // select" label.
            string lastChassis = Properties.Settings.Default.LastSelectedChassis;
            int ofs = comboChassis.FindStringExact(lastChassis);
            if (ofs != -1)
                comboChassis.SelectedIndex = ofs;
        }


        /// <summary>
        /// The panel holds nothing that needs releasing on close.
        /// </summary>
        public override void OnPanelClosing()
        {
        }

        /// <summary>
        /// Populate the primary containers.
        /// </summary>
        private void PopulatePrimaryContainers()
        {
            // The combo is detached before the list is reloaded, so assigning the new list rebinds
            // it. cbRetired.Checked decides whether retired chassis are included, and
            // ChassisBeforeDate is stored as a string and converted here.
            comboChassis.DataSource = null;
            _allChassis = LocationList.GetChassis(Properties.Settings.Default.ChassisStartDate, Properties.Settings.Default.ChassisBeforeDate.StringToDate(), cbRetired.Checked, null, 0, false);
            comboChassis.DataSource = _allChassis;
            comboChassis.DisplayMember = "Name";
            comboChassis.ValueMember = "ID";
        }

        /// <summary>
        /// Select the specified chassis.
        /// </summary>
        /// <param name="chassis"></param>
        public void SelectChassis(Location chassis)
        {
            // Matches by display name, not ID. If the chassis is not in the current list, nothing
            // changes.
            int ofs = comboChassis.FindStringExact(chassis.Name);
            if (ofs != -1)
                comboChassis.SelectedIndex = ofs;
        }

        public override void OnPanelOpening()
        {
            // Reloads the list with retired chassis excluded and prefixes the configured duration
            // names with "Total " for the summary labels.
            _allChassis = LocationList.GetChassis(Properties.Settings.Default.ChassisStartDate, Properties.Settings.Default.ChassisBeforeDate.StringToDate(), false, null, 0, false);
            lblTime1.Text = "Total " + GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1");
            lblTime2.Text = "Total " + GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");
        }

        private void comboChassis_SelectionChanged(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        private void dteDateFilter_ValueChanged(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        /// <summary>
        /// Double click a row to show it in its session.
        /// </summary>
        private void ultraGrid1_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The hidden column holds the ChassisHistory instance itself, so a cast is all that is
            // needed to recover it.
            ChassisHistory history = (ChassisHistory)e.Row.Cells["ChassisHistory"].Value;

            DisplaySession(history);
        }

        /// <summary>
        /// Update the chassis history display.
        /// </summary>
        private void UpdateDisplay()
        {
            // EndUpdate sits in the finally block, so the grid redraws once even when the method
            // returns early or the query throws.
            gridChassisHistory.BeginUpdate();

            try
            {
                // Rows are cleared first, so deselecting the chassis leaves an empty grid. That
                // early return happens before the indicator code, so the summary boxes keep their
                // previous values.
                dsChassisHistory.Rows.Clear();

                // Get chassis
                if (comboChassis.SelectedIndex == -1)
                    return;
                Location chassis = comboChassis.SelectedItem.ListObject as Location;

                // Save to settings
                Properties.Settings.Default.LastSelectedChassis = chassis.Name;

                // Query database
                _listChassisHistory = ChassisHistoryList.GetChassisHistory(chassis, dteDateFilter.DateTime, DateTime.Now, cbCombineSubSessions.Checked);

                // Toggle OdometerReading column depending on whether a reading is needed
                gridChassisHistory.DisplayLayout.Bands[0].Columns["Odometer Reading"].Hidden = chassis.ChassisDetails.OdometerReading == 0;

                // Populate
                foreach (ChassisHistory history in _listChassisHistory)
                {
                    // With combining on, only the session name is shown. Otherwise a named session
                    // gets its subsession appended: SessionName "Race" with Subsession 2 becomes
                    // "Race (2)". Records without a session name stay blank.
                    string sessionName = "";
                    if (cbCombineSubSessions.Checked)
                    {
                        sessionName = history.SessionName;
                    }
                    else
                    {
                        // Add subsession if there is a true session name
                        if (history.SessionName != "")
                            sessionName = history.SessionName + " (" + history.Subsession + ")";
                    }

                    // Derive the number of laps from the total distance completed (languages which use , or . plays havoc)
                    int numberOfLaps = 0;
                    // Laps are computed only for records tied to a session and only when a circuit
                    // matches the Description. Distance 52.5 with lap distance 5.25 gives 10.
                    // Math.Round rounds halves to even, so 2.5 laps shows as 2; records with no
                    // match show 0.
                    if (!string.IsNullOrEmpty(history.SessionName))
                    {
                        Circuit circuit = _circuits.Find(history.Description);
                        if (circuit != null)
                            numberOfLaps = (int)Math.Round((double)(history.Distance / circuit.LapDistance));
                    }

                    // The values must follow the column order of dsChassisHistory, with the
                    // ChassisHistory object in the fourteenth slot for the handlers. Adding Id
                    // ticks to the date gives records with equal timestamps distinct values that
                    // order by Id without changing the "G" display. Durations are minutes shown as
                    // hh:mm, so 90 becomes "01:30". "Recorded By" shows "-" when there is no user.
                    dsChassisHistory.Rows.Add(new object[]
                                                  {
                                                      history.Date.AddTicks(history.Id), history.Description, history.EventName, sessionName, history.OdometerReading,
                                                      Utility.FormatDouble((double)history.Distance, Properties.Settings.Default.DistanceDecimalPlaces),
                                                      numberOfLaps,
                                                      TimeSpan.FromMinutes(history.Duration1).ToString(@"hh\:mm"),
                                                      TimeSpan.FromMinutes(history.Duration2).ToString(@"hh\:mm"), history.DriverName,
                                                      history.Starts, history.Position, history.Comments, history,history.UserId == 0 || history.User == null ? "-" : history.User.Name
                                                  });
                }
            }
            catch (Exception)
            {
                // ignored
            }
            finally
            {
                // Runs on every path out of the try block, balancing the BeginUpdate above.
                gridChassisHistory.EndUpdate();
            }

            // Update indicators
            tbSessionCount.Text = _listChassisHistory.SessionCount.ToString();
            // Total distance uses the same decimal-places setting as the per-row Distance column.
            tbTotalDistance.Text = Utility.FormatDouble((double)_listChassisHistory.TotalDistance, Properties.Settings.Default.DistanceDecimalPlaces);

            // Update time
            int total1, total2;
            // TotalTimes returns two minute totals, one for each duration column.
            _listChassisHistory.TotalTimes(out total1, out total2);

            // Minutes become hours and remaining minutes without wrapping at a day: 135 gives
            // 2:15, and 1500 gives 25:00.
            int total1h = total1 / 60;
            int total1m = total1 % 60;

            int total2h = total2 / 60;
            int total2m = total2 % 60;

            tbTime1.Text = string.Format("{0}:{1:00}", total1h, total1m);
            tbTime2.Text = string.Format("{0}:{1:00}", total2h, total2m);

            // After a query, the prompt label is gone for good. Exactly one of "no records" and
            // the grid is shown, depending on whether the list is empty.
            labelSelectChassis.Visible = false;
            lblNoHistory.Visible = _listChassisHistory.Count == 0;
            gridChassisHistory.Visible = !lblNoHistory.Visible;
        }

        private void DisplaySession(ChassisHistory historyRecord)
        {
            // A record with an empty session name cannot be opened. Otherwise the main form
            // switches to the "Session History" panel and selects the current chassis and this
            // record there.
            if (historyRecord.SessionName == "")
            {
                MessageBox.Show("This Chassis History record does not equate to a Session and cannot be expanded", "No Session");
                return;
            }

            // Select chassis in session view and session
            ((SessionHistoryControl)((FormMain)GlobalSettings.Instance.GetMainForm).DisplayPanel("Session History")).SelectSession((Location)comboChassis.SelectedItem.ListObject, historyRecord);
        }

        private void sessionHistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the active row, not the selection, so with several rows selected only the
            // focused one is opened.
            UltraGridRow row = gridChassisHistory.ActiveRow;
            if (row == null)
                return;
            var history = (ChassisHistory)row.Cells["ChassisHistory"].Value;

            DisplaySession(history);
        }

        private void ExportXlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExportToXls();
        }

        private void ExportPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExportToPDF();
        }

        private void ExportXPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExportToXPS();
        }

        private void removeSessionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UltraGridRow row = gridChassisHistory.ActiveRow;
            if (row == null)
                return;

            // The default button is No, so pressing Enter cancels the delete.
            if (MessageBox.Show("Are you certain that you want to remove this session?\n" +
                                "\nThis operation is irreversible and will remove the selected session from ALL components which were on the chassis when the session was originally added?",
                "Confirm Remove Session", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            var history = (ChassisHistory)row.Cells["ChassisHistory"].Value;

            // The wait cursor covers only the delete. UpdateDisplay then re-queries, so the
            // removed session disappears and the totals are recomputed.
            using (new WaitCursor())
                history.DeleteSession();

            UpdateDisplay();
        }

        private void changesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The compare needs exactly two selected rows. The same condition enables
            // bnSessionChanges in AfterSelectChange.
            if (gridChassisHistory.Selected.Rows.Count != 2)
            {
                MessageBox.Show("Please select 2 sessions to compare", "Select Sessions");
                return;
            }

            // Get row indexes of the 2 selected sessions
            int row1 = gridChassisHistory.Selected.Rows[0].Index;
            // Takes the first and last entries of the selection and swaps them so that row1 holds
            // the higher index.
            int row2 = gridChassisHistory.Selected.Rows[gridChassisHistory.Selected.Rows.Count - 1].Index;

            // Swap if need be
            if (row1 < row2)
            {
                int swap = row1;
                row1 = row2;
                row2 = swap;
            }

            List<ChassisHistory> list = new List<ChassisHistory>();

            // Go through all the rows from row2 to row1 (descending order so earliest date is first), add the sessions to the list
            for (int rowIndex = row1; rowIndex >= row2; rowIndex--)
            {
                var row = gridChassisHistory.Rows[rowIndex];
                list.Add((ChassisHistory)row.Cells["ChassisHistory"].Value);
            }

            // Show the changes
            new FormSessionChassisChanges(list).ShowDialog();
        }

        private void componentsUsedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gathers every selected row in selection order. With nothing selected, the form
            // receives an empty list.
            ChassisHistoryList list = new ChassisHistoryList();

            foreach (UltraGridRow row in gridChassisHistory.Selected.Rows)
            {
                list.Add((ChassisHistory)row.Cells["ChassisHistory"].Value);
            }

            FormComponentUsage form = new FormComponentUsage(list);
            form.ShowDialog();
        }

        private void addFaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UltraGridRow row = gridChassisHistory.ActiveRow;
            if (row == null)
                return;

            var history = (ChassisHistory)row.Cells["ChassisHistory"].Value;

            // Opens the fault form for this history record, with the component list passed as
            // null.
            FormAddFault frm = new FormAddFault(history, (ComponentList)null);
            frm.ShowDialog();
        }

        private void showFaultsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UltraGridRow row = gridChassisHistory.ActiveRow;
            if (row == null)
                return;

            ChassisHistory history = (ChassisHistory)row.Cells["ChassisHistory"].Value;

            // Switches the main form to the "Fault Tracking" panel.
            FaultsControl panel = (FaultsControl)((FormMain)GlobalSettings.Instance.GetMainForm).DisplayPanel("Fault Tracking");
        }

        private void tsmiWheelsHistory_Click(object sender, EventArgs e)
        {
            UltraGridRow row = gridChassisHistory.ActiveRow;
            if (row == null)
                return;

            ChassisHistory history = (ChassisHistory)row.Cells["ChassisHistory"].Value;

            // Wheel sessions are keyed to an event, so records without an event name are refused
            // before the form opens.
            if (history.EventName == "")
            {
                MessageBox.Show("Wheel Sessions require an Event Name", "No Event Name");
                return;
            }

            FormRecordWheelSession form = new FormRecordWheelSession(history);
            form.ShowDialog();
        }

        #region Exports

        /// <summary>
        /// Rows exist only after a chassis has been chosen, so the row-count check also ensures
        /// SelectedItem is set when the file name is built.
        /// </summary>
        private void ExportToXls()
        {
            // Check number of rows
            if (dsChassisHistory.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            Location chassis = comboChassis.SelectedItem.ListObject as Location;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "history_" + chassis.Name + ".xlsx";
            dlg.Filter = Properties.Resources.MicrosoftExcelSpecification;
            
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Export through the Infragistics exporter and not via the CALDARIO.Common library
                var ge = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
                // Writes the grid as it is displayed, including hidden columns, sort order and
                // grouping as the exporter handles them.
                ge.Export(this.gridChassisHistory, dlg.FileName);

                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
        }

        public void ExportToPDF()
        {
            // Check number of rows
            if (dsChassisHistory.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            // Ensure that all columns are visible
            Infragistics.Win.UltraWinGrid.AutoFitStyle oldFitStyle = gridChassisHistory.DisplayLayout.AutoFitStyle;
            gridChassisHistory.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            Location chassis = comboChassis.SelectedItem.ListObject as Location;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "history_" + chassis.Name + ".pdf";
            dlg.Filter = Properties.Resources.AdobePdfSpecification;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Pdf, not streamed
                UltraGridExporter.Export(dlg.FileName, gridChassisHistory.Text, Properties.Resources.GeneratedBy, "", gridChassisHistory, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }

            gridChassisHistory.DisplayLayout.AutoFitStyle = oldFitStyle;
        }

        public void ExportToXPS()
        {
            // Check number of rows
            if (dsChassisHistory.Rows.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            Location chassis = comboChassis.SelectedItem.ListObject as Location;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.FileName = "history_" + chassis.Name + ".xps";
            dlg.Filter = Properties.Resources.XmlSpecification;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // XPS
                UltraGridExporter.Export(dlg.FileName, gridChassisHistory.Text, Properties.Resources.GeneratedBy, "", gridChassisHistory, Infragistics.Documents.Reports.Report.FileFormat.XPS);
                MessageBox.Show(Properties.Resources.DataExported, Properties.Resources.Success);
            }
        }

        #endregion

        private void bnRefresh_Click(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        private void cbCombineSubSessions_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDisplay();
        }

        private void bnSessionChanges_Click(object sender, EventArgs e)
        {
            // The button reuses the menu handler, so both paths share the two-row check and the
            // range collection.
            changesToolStripMenuItem_Click(sender, e);
        }

        private void gridChassisHistory_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Keeps the button's enabled state in step with the exactly-two-rows rule that the
            // changes handler enforces.
            bnSessionChanges.Enabled = gridChassisHistory.Selected.Rows.Count == 2;
        }

        private void cbRetired_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads the combo list with or without retired chassis. The rebinding may clear the
            // current selection.
            PopulatePrimaryContainers();
        }
    }
}
