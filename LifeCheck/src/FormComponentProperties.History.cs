/*
 * Partial form logic for a component's checks, custom extension fields, notes, documents and
 * history. Leave handlers on the check controls save an edited value through CheckValue.Update.
 * Each save is then logged as a ChassisHistory linked to a ComponentHistory. The history grid is
 * filled from wheel and component history into dsHistory, and each row's Tag holds its source
 * history object; the menu, edit and delete handlers read that Tag to get back the ChassisHistory.
 * Controls are found by names built as prefix, check or extension name, and suffix, so these names
 * must match those used when the controls are created. After sessions change, _component is
 * reloaded and the general tab, the history tab and the check values are rebuilt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using CALDARIO.Common;
using CALDARIO.LifeCheck.Properties;

namespace CALDARIO.LifeCheck {
    public partial class FormComponentProperties : FormSizedShaded
    {
        /// <summary>
        /// The sender's Tag holds the CheckValue being edited, so either the hours or the minutes
        /// control can fire this handler. Both controls are then found by name, and Find(...)[0]
        /// throws if no control has that name.
        /// </summary>
        private void CheckSinceLastTime_Leave(object sender, System.EventArgs e) {
            CheckValue cv = (CheckValue)((NumericUpDown)sender).Tag;
            CheckName cn = cv.CheckName;
            string name = "nup" + cn.Name + "_SinceLastHours";
            NumericUpDown nupHours = (NumericUpDown)utpcChecks.Controls.Find(name, true)[0];
            name = "nup" + cn.Name + "_SinceLastMins";
            NumericUpDown nupMins = (NumericUpDown)utpcChecks.Controls.Find(name, true)[0];
            int current = cv.DurationRun;
            // The two controls are folded into total minutes, for example 2 hours and 30 minutes
            // give 2*60+30 = 150.
            int durr = (int)(nupHours.Value * 60 + nupMins.Value);
            // An unchanged value returns before anything is saved, so leaving the control without
            // editing adds no history entry.
            if (current == durr) return;
            cv.DurationRun = durr;
            cv.Update();
            // and log it...
            ChassisHistory hist = new ChassisHistory();
            // Stored minutes are split back into hours and zero-padded minutes for the log text,
            // for example a change from 150 to 75 reads "from 2:30 to 1:15".
            hist.Description = string.Format("{0} Check Manual Update 'Since Last Time ' from {1}:{2:00} to {3}:{4:00}", cn.Name, current / 60, current % 60, durr / 60, durr % 60);
            hist.Duration1 = durr;
            // Add returns the new ChassisHistory id, which the ComponentHistory needs as its link,
            // so the chassis record must be written first.
            int chassisHistoryId = hist.Add();
            // Only the form's own component gets this log entry, unlike the interval handler,
            // which logs against every selected component.
            ComponentHistory compHist = _component.AddComponentHistory();
            compHist.ChassisHistoryID = chassisHistoryId;
            compHist.Add();

            // ...and update Diplay
            name = "tb" + cn.Name + "_ToNextHours";
            TextBox tbTimeHours = (TextBox)utpcChecks.Controls.Find(name, true)[0];
            name = "tb" + cn.Name + "_ToNextMins";
            TextBox tbTimeMins = (TextBox)utpcChecks.Controls.Find(name, true)[0];
            // The to-next display is read back from cv after Update and split the same way, for
            // example 125 minutes shows as 2 and 5.
            tbTimeHours.Text = (cv.DurationRaceLeft / 60).ToString();
            tbTimeMins.Text = (cv.DurationRaceLeft % 60).ToString();
            MessageBox.Show("The selected component(s) have been re-lifed");
        }

        /// <summary>
        /// The interval is a single value in calendar units, and zero is refused and the control is
        /// put back to the stored value. Any other change is applied to every component returned by
        /// RequestRelifeList. Each component gets its own CheckValue from cn.GetValue, is saved,
        /// and is logged separately. A null list stops before any component is changed.
        /// </summary>
        private void CheckInterval_Leave(object sender, System.EventArgs e) {
            CheckValue cv = (CheckValue)((NumericUpDown)sender).Tag;
            CheckName cn = cv.CheckName;
            string name = "nup" + cn.Name + "_Interval";
            NumericUpDown nupHours = (NumericUpDown)utpcChecks.Controls.Find(name, true)[0];
            
            int current = cv.CalendarInterval; 
            int newInterval = (int)nupHours.Value;
            if (current == newInterval) return;
            if (newInterval == 0) {
                MessageBox.Show("The interval for this check cannot be 0.\n\nTo remove the check for this component, select Part Properties > Checks", "Invalid Entry");
                // Writing the old value back keeps the control in step with the stored interval,
                // so a later leave compares equal and does nothing.
                nupHours.Value = current;
                return;
            }
            // update all selected components with this check...
            ComponentList list = RequestRelifeList();
            if (list == null) return;
            foreach (Component component in list) {
                CheckValue checkvalue = cn.GetValue(component);
                checkvalue.CalendarInterval = newInterval;
                checkvalue.Update();
                // The Tag is swapped for the freshly saved CheckValue of the form's own component,
                // matched by ComponentId. Later leave events and the next-due label then read the
                // new interval rather than the old object.
                if (component.Id == cv.ComponentId) nupHours.Tag = checkvalue;
                // ...and log it...
                ChassisHistory hist = new ChassisHistory();
                // Both the old and the new figure use the units string of the original tagged
                // value cv, not of each listed component's value.
                hist.Description = string.Format("{0} Check Manual Update 'Interval' from {1} {2} to {3} {4}",
                    cn.Name, current, cv.CalendarUnitsString, newInterval, cv.CalendarUnitsString);
                int chassisHistoryId = hist.Add();
                // Each component in the list gets its own ChassisHistory and ComponentHistory
                // pair, so one edit over three components writes three log entries.
                ComponentHistory compHist = component.AddComponentHistory();
                compHist.ChassisHistoryID = chassisHistoryId;
                compHist.Add();
            }

            // ...and update Diplay
            name = "lbl" + cn.Name + "_NextDue";
            // The label is named with the same "lbl" + check name + suffix pattern as the other
            // check controls.
            Label lblNext = (Label)utpcChecks.Controls.Find(name, true)[0];
           
            string x = "Next Check Due ";
            DateTime t =  DateTime.Today;
            
            // The next due date counts forward from today by CalendarDaysToNext, read from the
            // CheckValue now held in the Tag, which is the updated checkvalue when it was edited.
            t = t.AddDays(((CheckValue)nupHours.Tag).CalendarDaysToNext);
            lblNext.Text = x + t.ToShortDateString() ;
             MessageBox.Show("The selected component(s) have been re-lifed");

        }

        #region Component Extensions

        /// <summary>
        /// Rebuilds the extension fields from _listExtensions each time it runs, clearing the group
        /// box first so fields are not added twice. Labels sit at x=12 and editors at x=122, and
        /// each row is 25 pixels lower. Editors start 2 pixels higher than their labels, so the
        /// third field has its label at y=85 and its editor at y=83.
        /// </summary>
        private void InitializeComponentExtensionsTab() {
            // Instantiate common location variables
            int left = 12;
            int width = 200;
            int left2 = left + 110;
            int top = 35;
            int top2 = top - 2;

            // Remove all controls
            while (ugbExtensionFields.Controls.Count > 0) {
                Control control = ugbExtensionFields.Controls[0];
                ugbExtensionFields.Controls.Remove(control);
            }

            // Check for an empty collection
            lblComponentExtensions.Visible = _listExtensions.Count == 0;
            ugbExtensionFields.Visible = !lblComponentExtensions.Visible;

            // Add component extensions
            foreach (ComponentExtension ex in _listExtensions) {
                // When the component has no stored value yet, a new ComponentExtensionValue with
                // an empty Value is made. Every editor then has an object in its Tag for the Leave
                // handler to write to and Update.
                ComponentExtensionValue val = ex.GetValue(_component) ?? new ComponentExtensionValue(ex.Id, _component.Id, "");

                // Label
                Label label = new Label() {
                    AutoSize = true,
                    BackColor = Color.Transparent,
                    Location = new Point(left, top),
                    Name = "lbl" + ex.Name,
                    Text = ex.Name + " : "
                };
                ugbExtensionFields.Controls.Add(label);

                // Only Text and Numeric data types get an editor; any other type gets just its
                // label, and the row position still advances.
                switch (ex.DataType) {
                    case ComponentExtension.DATATYPE.Text:
                        TextBox textbox = new TextBox() {
                            Location = new Point(left2, top2),
                            Name = "tb" + ex.Name,
                            Size = new Size(width, 20),
                            Text = val.Value,
                            Tag = val
                        };
                        textbox.Leave += tbValue_Leave;
                        ugbExtensionFields.Controls.Add(textbox);
                        break;

                    case ComponentExtension.DATATYPE.Numeric:
                        // Numeric fields use the NumericTextBox with AllowSpace off, and the
                        // ntbValue_Leave handler saves their text.
                        CALDARIO.Common.NumericTextBox nTextbox = new CALDARIO.Common.NumericTextBox() {
                            AllowSpace = false,
                            Location = new Point(left2, top2),
                            Name = "ntb" + ex.Name,
                            Size = new Size(width, 20),
                            Text = val.Value,
                            Tag = val
                        };
                        nTextbox.Leave += ntbValue_Leave;
                        ugbExtensionFields.Controls.Add(nTextbox);
                        break;
                }

                top += 25; top2 += 25;
            }
        }

        /// <summary>
        /// The ComponentExtensionValue placed in the Tag by InitializeComponentExtensionsTab is
        /// compared with the box text. Update is called only when the text differs, so tabbing
        /// through fields writes nothing.
        /// </summary>
        private void tbValue_Leave(object sender, System.EventArgs e) {
            TextBox tbs = sender as TextBox;
            ComponentExtensionValue val = tbs.Tag as ComponentExtensionValue;
            if (val.Value == tbs.Text) return;
            val.Value = tbs.Text;
            val.Update();
        }

        /// <summary>
        /// Same save-on-change rule as tbValue_Leave, with a separate handler because the sender is
        /// cast to NumericTextBox.
        /// </summary>
        private void ntbValue_Leave(object sender, System.EventArgs e) {
            CALDARIO.Common.NumericTextBox ntbs = sender as CALDARIO.Common.NumericTextBox;
            ComponentExtensionValue val = ntbs.Tag as ComponentExtensionValue;
            if (val.Value == ntbs.Text) return;
            val.Value = ntbs.Text;
            val.Update();
        }

        #endregion

        #region Notes/Documents

        private void InitializeDocumentsTab() {
            // Documents are loaded for owner type Component and this component's id.
            documentsControl1.LoadDocuments(Document.OWNER.Component, _component.Id, true);
        }

        private void InitializeNotesTab() {
            // Notes are loaded for owner type Component and this component's id.
            notesControl1.LoadNotes(Note.OWNER.Component, _component.Id, true);
        }

        #endregion

        #region History

        /// <summary>
        /// Clears the grid's data source, then adds wheel history rows followed by component
        /// history rows. Both loaders write tbDistanceShown, so the component-history total,
        /// written second, is the one left on screen. The add and remove session menu items follow
        /// the logged-in user's CanAddSessions. Saved column widths are restored after the rows
        /// exist.
        /// </summary>
        private void InitializeHistoryTab() {
            dsHistory.Rows.Clear();
            InitializeWheelHistory();
            InitializeComponentHistory();
            addSessionToolStripMenuItem.Visible = (GlobalSettings.Instance.LoggedInUser.CanAddSessions);
            removeSessionToolStripMenuItem.Visible = GlobalSettings.Instance.LoggedInUser.CanAddSessions;
            WindowSizes.RestoreGridColumnSizes(gridHistory);
        }

        /// <summary>
        /// Each ComponentHistory becomes one grid row tagged with that object. Entries without a
        /// ChassisHistory, or dated before dteHistoryBaseDate, are skipped. Two totals are kept as
        /// rows are added in list order: plain distance, and distance times the row's FactorValue.
        /// </summary>
        private void InitializeComponentHistory() {
            double totalDist = 0;
            double totalFactDist = 0;
            _componentHistory = ComponentHistoryList.GetForComponent(_component.Id);

            foreach (ComponentHistory compHistory in _componentHistory) {
                ChassisHistory chassisHistory = compHistory.ChassisHistory;
                if (chassisHistory == null) continue;
                if (chassisHistory.Date < dteHistoryBaseDate.DateTime) continue;
                UltraDataRow row = dsHistory.Rows.Add();
                row.Tag = compHistory;
                // Adding the record id as ticks gives records on the same date different values
                // ordered by id, for example id 42 adds 42 ticks, 4.2 microseconds.
                row["Date"] = chassisHistory.Date.AddTicks(chassisHistory.Id);
                row["Circuit"] = chassisHistory.Description;
                // A zero UserId or an unresolved user shows "-".
                row["User"] = (chassisHistory.UserId == 0 || chassisHistory.User == null ? "-" : chassisHistory.User.Name);
                // Rows with a session name fill the session columns and feed both running totals.
                // For example, a distance of 100 with FactorValue 1.5 shows a factored distance of
                // 150 and adds 150 to Running Total 2.
                if (chassisHistory.SessionName != "") {
                    row["Session"] = chassisHistory.FullSessionName(true);
                    row["Chassis"] = (chassisHistory.Chassis == null ? "???" : chassisHistory.Chassis.Name);
                    row["Distance"] = Utility.FormatDouble(chassisHistory.Distance, Settings.Default.DistanceDecimalPlaces);
                    row["Driver"] = chassisHistory.DriverName;
                    row["Position"] = chassisHistory.Position.ToString();
                    row["Starts"] = chassisHistory.Starts.ToString();
                    row["Duration"] = chassisHistory.Duration1;
                    row["Factored Distance"] = Utility.FormatDouble(chassisHistory.Distance * compHistory.FactorValue, Settings.Default.DistanceDecimalPlaces);
                    row["Comment"] = compHistory.Comment;
                    if (compHistory.ParentID != 0) {
                        // The parent is looked up by ParentID, and a parent that cannot be found
                        // leaves the column empty.
                        Component parentComp = Component.Find(compHistory.ParentID);
                        if (parentComp != null) {
                            row["Parent Component"] = parentComp.PartNumber + " [" + parentComp.LifeCode + "]";
                        }
                    }
                    totalDist += chassisHistory.Distance;
                    row["Running Total"] = Utility.FormatDouble(totalDist, Settings.Default.DistanceDecimalPlaces);
                    totalFactDist += chassisHistory.Distance * compHistory.FactorValue;
                    row["Running Total 2"] = Utility.FormatDouble(totalFactDist, Settings.Default.DistanceDecimalPlaces);
                }
                // Descriptions starting with "Relife" only show their distance. Those starting
                // with "Manual" also add it to the plain running total, but not the factored one,
                // and show Duration1.
                if (chassisHistory.Description.StartsWith("Relife")) {
                    row["Distance"] = Utility.FormatDouble(chassisHistory.Distance, Settings.Default.DistanceDecimalPlaces);
                } else if (chassisHistory.Description.StartsWith("Manual")) {
                    row["Distance"] = Utility.FormatDouble(chassisHistory.Distance, Settings.Default.DistanceDecimalPlaces);
                    totalDist += chassisHistory.Distance;
                    row["Running Total"] = Utility.FormatDouble(totalDist, Settings.Default.DistanceDecimalPlaces);
                    row["Duration"] = chassisHistory.Duration1;
                }
            }
            // The textbox shows the plain total, not the factored one.
            tbDistanceShown.Text = Utility.FormatDouble(totalDist, Settings.Default.DistanceDecimalPlaces);
        }

        /// <summary>
        /// Builds rows from the wheel history of this component with the same base-date filter and
        /// date-plus-id sort key as the component loader. Session rows use the wheel's own
        /// DistanceRun rather than the chassis distance, and only a plain running total is kept,
        /// with no factored distance, duration or comment.
        /// </summary>
        private void InitializeWheelHistory() {
            ChassisHistoryList chassisHistories = new ChassisHistoryList();
            WheelHistories wheelHistories = WheelHistories.GetForComponent(_component.Id);
            double totalDist = 0;
            foreach (WheelHistory wheelHistory in wheelHistories) {
                ChassisHistory chassisHistory = wheelHistory.ChassisHistory;
                if (chassisHistory == null) continue;
                if (chassisHistory.Date < dteHistoryBaseDate.DateTime) continue;
                UltraDataRow row = dsHistory.Rows.Add();
                chassisHistories.Add(chassisHistory);
                row.Tag = wheelHistory;
                row["Date"] = chassisHistory.Date.AddTicks(chassisHistory.Id);
                row["Circuit"] = chassisHistory.Description;
                if (chassisHistory.SessionName != "") {
                    row["Session"] = chassisHistory.FullSessionName(true);
                    row["Chassis"] = (chassisHistory.Chassis == null ? "???" : chassisHistory.Chassis.Name);
                    row["Distance"] = Utility.FormatDouble(wheelHistory.DistanceRun, Settings.Default.DistanceDecimalPlaces);
                    row["Driver"] = chassisHistory.DriverName;
                    row["Position"] = chassisHistory.Position.ToString();
                    row["Starts"] = chassisHistory.Starts.ToString();
                    row["User"] = (chassisHistory.UserId == 0 || chassisHistory.User == null ? "-" : chassisHistory.User.Name);
                    if (wheelHistory.ParentId != 0) {
                        // For wheels the parent is another WheelHistory, and the part number and
                        // life code come from that record's Component.
                        WheelHistory parentComp = WheelHistory.Find(wheelHistory.ParentId);
                        if (parentComp != null && parentComp.Component != null) {
                            row["Parent Component"] = parentComp.Component.PartNumber + " [" + parentComp.Component.LifeCode + "]";
                        }
                    }
                    totalDist += wheelHistory.DistanceRun;
                    row["Running Total"] = Utility.FormatDouble(totalDist, Settings.Default.DistanceDecimalPlaces);
                }
                // Relife and Manual rows show the chassis distance and, unlike in the component
                // loader, add nothing to the total.
                if (chassisHistory.Description.StartsWith("Relife") || chassisHistory.Description.StartsWith("Manual")) {
                    row["Distance"] = Utility.FormatDouble(chassisHistory.Distance, Settings.Default.DistanceDecimalPlaces);
                }
            }
            // InitializeHistoryTab calls InitializeComponentHistory after this, which replaces
            // this text.
            tbDistanceShown.Text = Utility.FormatDouble(totalDist, Settings.Default.DistanceDecimalPlaces);
        }

        /// <summary>
        /// Service Sheet and Delete are enabled only when the row's chassis description contains
        /// "Reset"; with no active row, both are disabled.
        /// </summary>
        private void cmsHistory_Opening(object sender, CancelEventArgs e) {
            if (gridHistory.ActiveRow == null) { tsmiServiceSheet.Enabled = tsmiDelete.Enabled = false; return; }
            UltraDataRow row = (UltraDataRow)gridHistory.ActiveRow.ListObject;
            // The Tag is either a ComponentHistory or a WheelHistory, and both expose the linked
            // ChassisHistory; any other Tag gives null.
            ChassisHistory chassisHistory = (row.Tag is ComponentHistory ? ((ComponentHistory)row.Tag).ChassisHistory : row.Tag is WheelHistory ? ((WheelHistory)row.Tag).ChassisHistory : null);
            int pos = chassisHistory.Description.IndexOf("Reset", 0);
            tsmiServiceSheet.Enabled = tsmiDelete.Enabled = !(pos == -1);
        }

        /// <summary>
        /// After the user picks sessions and confirms (the default button is No), each session goes
        /// through AddSession, which walks the component tree. The component is then reloaded by
        /// id, and the tabs and check values are rebuilt from the stored data.
        /// </summary>
        private void tsmiAddSession_Click(object sender, System.EventArgs e) {
            FormSelectSession f = new FormSelectSession(_component, true);
            if (f.ShowDialog() == DialogResult.OK) {
                ChassisHistoryList selectedSessions = f.SelectedSessions;
                if (MessageBox.Show("You are about to add " + selectedSessions.Count.ToString() + " session(s) to this component/assembly.\n" +
                        "In the case of an assembly, the session will also be added to all components within the assembly!\n\n" +
                        "Are you sure certain that you want to continue?", Resources.PleaseConfirm,
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    foreach (ChassisHistory history in selectedSessions) {
                        AddSession(_component, history);
                    }
                    MessageBox.Show(selectedSessions.Count.ToString() + " session(s) added.", "Sessions Added");
                    _component = Component.Find(_component.Id);
                    InitializeGeneralTab();
                    InitializeHistoryTab();
                    ResetCheckValues();
                }
            }
        }

        /// <summary>
        /// Adds the session to this component, then repeats for each direct child, so a whole
        /// assembly receives it. A directional part with no direction set, on itself or on any
        /// lifed descendant at any depth, shows a warning and stops at this level. Because a parent
        /// adds the session before recursing, a child that fails this test returns after its parent
        /// already has the session.
        /// </summary>
        private void AddSession(Component component, ChassisHistory chassisHistory) {
            if (component.Part.Directional) {
                ComponentList subComponents = new LifeCheckDataAccess().ComponentGetAllChildren(component, null, true); // all levels
                // Sub-components whose part is not lifed do not block the add, even if they have
                // no direction.
                if (component.CurrentDirection == Component.Direction.None || subComponents.Any((c) => c.Part.Lifed && c.CurrentDirection == Component.Direction.None)) {
                    MessageBox.Show("This component, or a sub-component, is directional but does not have a direction set.\n\n" +
                        "You cannot add a session to this component without first setting its direction.", "No Direction Set", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return; // exit out to break the recursion
                }
            }

            component.AddSession(chassisHistory);

            // Recursion follows ChildComponents level by level, so each level repeats the
            // direction test for its own directional parts.
            foreach (Component subComponent in component.ChildComponents) {
                AddSession(subComponent, chassisHistory);
            }
        }

        /// <summary>
        /// Each confirmed session is removed through RemoveSessionAll on the form's component. Then
        /// the same reload and refresh as after adding runs.
        /// </summary>
        private void tsmiRemoveSession_Click(object sender, System.EventArgs e) {
            FormSelectSession f = new FormSelectSession(_component, false);
            if (f.ShowDialog() == DialogResult.OK) {
                ChassisHistoryList selectedSessions = f.SelectedSessions;
                if (MessageBox.Show("You are about to remove " + selectedSessions.Count.ToString() + " session(s) from this component/assembly.\n" +
                        "In the case of an assembly, the session will also be removed from all child components.\n\n" +
                        "Are you sure certain that you want to continue?", Resources.PleaseConfirm,
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    foreach (ChassisHistory history in selectedSessions) {
                        _component.RemoveSessionAll(history);
                    }
                    MessageBox.Show(selectedSessions.Count.ToString() + " session(s) removed.", "Sessions Removed");
                    _component = Component.Find(_component.Id);
                    InitializeGeneralTab();
                    InitializeHistoryTab();
                    ResetCheckValues();
                }
            }

        }

        /// <summary>
        /// Records without a session name cannot be opened. Otherwise the main form's "Session
        /// History" panel is shown with the chassis as location, the session is selected there, and
        /// this form closes.
        /// </summary>
        private void tsmiGotoSessionHistory_Click(object sender, System.EventArgs e) {
            Location location;
            ChassisHistory chassisHistory;
            UltraDataRow row = (UltraDataRow)gridHistory.ActiveRow.ListObject;
            chassisHistory = (row.Tag is ComponentHistory ? ((ComponentHistory)row.Tag).ChassisHistory : row.Tag is WheelHistory ? ((WheelHistory)row.Tag).ChassisHistory : null);

            if (chassisHistory.SessionName == "") {
                System.Windows.Forms.MessageBox.Show("This Chassis History record does not equate to a Session and cannot be expanded", "No Session");
                return;
            }
            location = chassisHistory.Chassis;
            SessionHistoryControl p = (SessionHistoryControl)((FormMain)GlobalSettings.Instance.GetMainForm).DisplayPanel("Session History");
            p.SelectSession(location, chassisHistory);
            Close();
        }

        /// <summary>
        /// Only component history rows can have a service sheet. The check name is the description
        /// text up to the space before "Reset": for "Brake Reset", pos is 6 and Substring(0, 5)
        /// gives "Brake". If no completed sheet is stored for this history record, a message is
        /// shown instead of the sheet form.
        /// </summary>
        private void tsmiServiceSheet_Click(object sender, System.EventArgs e) {
            UltraDataRow row = gridHistory.ActiveRow.ListObject as UltraDataRow;
            if (row.Tag is ComponentHistory) {
                ComponentHistory compHist = (ComponentHistory)row.Tag;
                ChassisHistory chassisHist = compHist.ChassisHistory;
                int pos = chassisHist.Description.IndexOf("Reset", 0);
                string name = chassisHist.Description.Substring(0, pos - 1);
                CheckName cn = checks.Find(name);

                ServiceSheetCompleted completed = ServiceSheetCompleted.Find(compHist);

                if (completed == null) {
                    MessageBox.Show("A Service Sheet was not completed for this history record", "No Service Sheet");
                    return;
                }
                FormServiceSheetComplete f = new FormServiceSheetComplete(completed);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Copy goes through the grid's own action and only runs when rows are selected.
        /// </summary>
        private void csmiCopy_Click(object sender, EventArgs e) {
            if (gridHistory.Selected.Rows.Count == 0) return;
            gridHistory.PerformAction(UltraGridAction.Copy);
        }

        private void tsmiExportXPS_Click(object sender, System.EventArgs e) {
            ExportHistoryToXps();
        }

        private void tsmiExportPDF_Click(object sender, System.EventArgs e) {
            ExportHistoryToPdf();
        }

        private void tsmiExportXLS_Click(object sender, System.EventArgs e) {
            ExportHistoryToXls();
        }

        /// <summary>
        /// The grid itself is exported, so the file holds its visible columns and layout.
        /// Cancelling the dialog writes nothing.
        /// </summary>
        private void ExportHistoryToXls() {
            if (dsHistory.Rows.Count == 0) {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog() {
                FileName = "component_history.xlsx",
                Filter = Resources.MicrosoftExcelSpecification,
            };
            if (sfd.ShowDialog(this) == DialogResult.OK) {
                UltraGridExcelExporter exporter = new UltraGridExcelExporter();
                exporter.Export(gridHistory, sfd.FileName);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }

        /// <summary>
        /// Columns are set to ResizeAllColumns for the export so they fit the page. The previous
        /// setting is restored afterward, whether or not the dialog was accepted. The grid's Text
        /// is used as the report title.
        /// </summary>
        private void ExportHistoryToPdf() {
            if (dsHistory.Rows.Count == 0) {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }
            AutoFitStyle autoFit = gridHistory.DisplayLayout.AutoFitStyle;
            gridHistory.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            SaveFileDialog sfd = new SaveFileDialog() {
                FileName = "component_history.pdf",
                Filter = Resources.AdobePdfSpecification
            };
            if (sfd.ShowDialog(this) == DialogResult.OK) {
                UltraGridExporter.Export(sfd.FileName, gridHistory.Text, Resources.GeneratedBy, "", gridHistory, Infragistics.Documents.Reports.Report.FileFormat.PDF);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
            gridHistory.DisplayLayout.AutoFitStyle = autoFit;
        }

        /// <summary>
        /// Same as the PDF export with the XPS format, and the column fit is left unchanged.
        /// </summary>
        private void ExportHistoryToXps() {
            if (dsHistory.Rows.Count == 0) {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }
            SaveFileDialog sfd = new SaveFileDialog() {
                FileName = "component_history.xps",
                Filter = Resources.XmlSpecification
            };
            if (sfd.ShowDialog(this) == DialogResult.OK) {
                UltraGridExporter.Export(sfd.FileName, gridHistory.Text, Resources.GeneratedBy, "", gridHistory, Infragistics.Documents.Reports.Report.FileFormat.XPS);
                MessageBox.Show(Resources.DataExported, Resources.Success);
            }
        }

        /// <summary>
        /// Changing the base date reloads the whole history tab with the new cutoff.
        /// </summary>
        private void dteHistoryBaseDate_ValueChanged(object sender, System.EventArgs e) {
            InitializeHistoryTab();
        }

        /// <summary>
        /// Handles two kinds of row. A row with a session name removes that session from the
        /// component tree, except for wheels and wheel sets. Any other row is treated as a check
        /// reset: the check name is parsed from the description, the reset is deleted for this
        /// component, and for an assembly the user may also delete matching resets on its direct
        /// children.
        /// </summary>
        private void tsmiDelete_Click(object sender, System.EventArgs e) {
            // Currently selected row in the history grid
            if (gridHistory.ActiveRow == null) return;
            UltraDataRow currentSelectedRow = gridHistory.ActiveRow.ListObject as UltraDataRow;
            ChassisHistory chassisHistory = ((ComponentHistory)currentSelectedRow.Tag).ChassisHistory;
            int pos;

            if (chassisHistory != null && chassisHistory.SessionName != "") {
                #region delete session
                if (_component.Part.IsWheelOrSet) {
                    MessageBox.Show("Use the Wheels View to change sessions run for wheels and wheel sets", "Wheels");
                    return;
                }
                if (MessageBox.Show("You are about to remove the selected session from this component/assembly.\n" +
                        "In the case of an assembly, the session will also be removed from all child components.\n\n" +
                        "Are you sure certain that you want to continue?", Resources.PleaseConfirm,
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    // The same removal path as the Remove Session menu item, followed by the same
                    // reload and refresh.
                    _component.RemoveSessionAll(chassisHistory);
                    MessageBox.Show("The session was removed.", "Session Removed");
                    _component = Component.Find(_component.Id);
                    InitializeGeneralTab();
                    InitializeHistoryTab();
                    ResetCheckValues();
                }
                #endregion
            } else {
                #region delete service
                // Only descriptions containing "Reset" are deletable; the name is parsed as in
                // tsmiServiceSheet_Click.
                pos = chassisHistory.Description.IndexOf("Reset", 0);
                if (pos == -1) return;
                string name = chassisHistory.Description.Substring(0, pos - 1);
                CheckName cn = checks.Find(name);
                // A name that matches no CheckName in checks ends quietly without deleting.
                if (cn == null) return;
                if (MessageBox.Show("You are about to delete the service reset for this item.\n\n" +
                    "Are you sure certain that you want to continue?", Resources.PleaseConfirm,
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                    cn.DeleteReset(chassisHistory.Id, _component);
                    // The tab is rebuilt right after the parent's reset is deleted, so it is
                    // current even if the user declines the child question.
                    InitializeHistoryTab();
                    ResetCheckValues();
                    int cnt = 0;
                    if (_component.Part.IsAssembly && _component.ChildComponents.Count > 0) {
                        if (MessageBox.Show("The component is an assembly and has child components.\n\n" +
                            "Do you want to delete this service for ALL current child components within this assembly",
                                Resources.PleaseConfirm,
                                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                                System.Windows.Forms.MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                            // find the history where a reset could have been logged and attempt a delete
                            foreach (Component child in _component.ChildComponents) {
                                ComponentHistoryList compHistory = ComponentHistoryList.GetForComponent(child.Id);
                                foreach (ComponentHistory history in compHistory) {
                                    ChassisHistory hist = history.ChassisHistory;
                                    // A child's reset is matched by exactly the same Date and the
                                    // same parsed check name, not by record id.
                                    if (hist == null || hist.Date != chassisHistory.Date) continue;
                                    pos = hist.Description.IndexOf("Reset", 0);
                                    if (pos == -1) continue;
                                    if (hist.Description.Substring(0, pos - 1) != name) continue;
                                    cn.DeleteReset(hist.Id, child);
                                    cnt++;
                                    // At most one reset is deleted per child, so cnt counts
                                    // children, for example 3 for three matching children.
                                    break;
                                }
                            }
                        }
                    }
                    // A count of zero means either the question was declined or no child had a
                    // match, and both give the parent-only message.
                    if (cnt == 0) {
                        MessageBox.Show("The reset for check '" + name + "' has been deleted", "Success");
                    } else {
                        MessageBox.Show("The reset for check '" + name + "' has been deleted for the parent assembly and " +
                            cnt + " child component(s)", "Success");
                    }
                }
                #endregion
            }
        }
        #endregion

        #region Grid Code for Sessions etc
        /// <summary>
        /// Runs as each row is created. The flag cell shows whether the linked ChassisHistory has
        /// attachments. Session rows have their Date cell set to ActivateOnly, so their date cannot
        /// be edited.
        /// </summary>
        private void gridHistory_InitializeRow(object sender, InitializeRowEventArgs e) {
            UltraDataRow r = (UltraDataRow)e.Row.ListObject;
            ChassisHistory ch = (r.Tag is ComponentHistory ? ((ComponentHistory)r.Tag).ChassisHistory : r.Tag is WheelHistory ? ((WheelHistory)r.Tag).ChassisHistory : null); ;
            if (ch != null && ch.HasAttachments()) {
                e.Row.Cells["flag"].Appearance.Image = Resources.Document_16;
            } else {
                e.Row.Cells["flag"].Appearance.Image = Resources.NoDocument_16;
            }
            if (e.Row.Cells["Session"].Text != "") {
                e.Row.Cells["Date"].Activation = Activation.ActivateOnly;
            }
        }

        /// <summary>
        /// A click on the Date cell of a non-session row goes straight into edit mode. The
        /// hit-tested element gives the cell, and a cell whose row has no UltraDataRow is skipped.
        /// </summary>
        private void gridHistory_MouseDown(object sender, MouseEventArgs e) {
            UltraGrid grid = (UltraGrid)sender;
            UIElement element = grid.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
            UltraGridCell aCell = element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
            if (aCell != null && aCell.Column.Key == "Date") {
                UltraDataRow row = aCell.Row.ListObject as UltraDataRow;
                if (row == null) return; // header
                ChassisHistory hist = (row.Tag is ComponentHistory ? ((ComponentHistory)row.Tag).ChassisHistory : row.Tag is WheelHistory ? ((WheelHistory)row.Tag).ChassisHistory : null);
                if (hist != null && hist.SessionName == "") {
                    gridHistory.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        /// <summary>
        /// Every edit is cancelled except on the Date cell of a row without a session name, so that
        /// date is the only value users can edit in this grid.
        /// </summary>
        private void gridHistory_BeforeEnterEditMode(object sender, CancelEventArgs e) {
            // Check the cell and row to determine if it's a session or not. Sessions cannot be edited here
            UltraGridCell hc = gridHistory.ActiveCell;
            if (hc != null && hc.Column.Key == "Date") {
                UltraDataRow row = hc.Row.ListObject as UltraDataRow;
                ChassisHistory hist = (row.Tag is ComponentHistory ? ((ComponentHistory)row.Tag).ChassisHistory : row.Tag is WheelHistory ? ((WheelHistory)row.Tag).ChassisHistory : null);
                if (hist != null && hist.SessionName == "") {
                    return;
                }
            }
            e.Cancel = true;
        }
        #endregion
    }
}
