/*
 * Builds the editing controls for one component's checks on the checks tab and handles edits made
 * in them. Three builders lay out a time check (hours and minutes), a check with two numeric
 * limits, or a calendar check inside a group box. Each editable control keeps its CheckValue in
 * Tag and is named from a prefix, the check name and a suffix. The Leave handlers read the Tag and
 * compare with the stored value, reject a zero limit, and ask RequestRelifeList which components
 * to change. They then update each CheckValue and find sibling controls with
 * utpcChecks.Controls.Find by rebuilding those same names, so builders and handlers must agree on
 * every name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.LifeCheck.Properties;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using CALDARIO.Common;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using System.Drawing.Printing;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Common;

namespace CALDARIO.LifeCheck
{
    public partial class FormComponentProperties : FormSizedShaded
    {
        /// <summary>
        /// Lays out three rows (time limit, to next, since last) in the group box. All durations
        /// are whole minutes shown as an hours and minutes pair. For example, 135 shows as 2 hours
        /// and 15 minutes.
        /// </summary>
        private void AddCheckTimeFields(CheckName checkName, CheckValue checkValues, UltraGroupBox groupbox)
        {
            // Column positions: x1=12, x2=82, x3=152, x4=222, x5=292, and x6=432 for the reset
            // button. Each spinner starts at an even x and its unit label 20 pixels past its right
            // edge.
            int x1 = 12;
            int uW = 50;
            int uW1 = 70;

            int x2 = x1 + uW1;
            int x3 = x2 + uW + 20; // hh    
            int x4 = x3 + uW1;
            int x5 = x4 + uW + 20;  // mins
            int x6 = x5 + uW1 + uW + 20;   // nml hours

            // Spinners and text boxes sit 2 pixels above their label's baseline (y2=23). The
            // 28-pixel-tall reset button starts 5 pixels higher (y3=20) so it lines up with the
            // first row.
            int y1 = 25;
            int y2 = y1 - 2;
            int y3 = y1 - 5;


            Label l = new Label();
            l.AutoSize = true;
            l.BackColor = Color.Transparent;
            l.Location = new Point(x1, y1);
            l.Text = "Time Limit :";

            NumericUpDown nLimitTimeHours = new NumericUpDown();
            nLimitTimeHours.Location = new Point(x2, y2);
            // CheckIntervalDuration_Leave finds this spinner by exactly this name, so the suffix
            // must not change.
            nLimitTimeHours.Name = "nup" + checkName.Name + "_HoursLimit";
            nLimitTimeHours.Size = new System.Drawing.Size(uW, 20);
            // The hour limit can go down to 0 in the spinner, while the minutes box covers 0 to
            // 59.
            nLimitTimeHours.Minimum = 0;
            // Setting Value outside Minimum..Maximum throws, so a stored limit of 600000 minutes
            // or more (10000 hours) would fail here.
            nLimitTimeHours.Maximum = 9999;
            // Integer division drops the minutes; the next spinner gets the remainder.
            nLimitTimeHours.Value = checkValues.DurationRaceNew / 60;
            // The Leave handler reads the CheckValue from Tag and later replaces it with the
            // reloaded object after saving.
            nLimitTimeHours.Tag = checkValues;
            // Both the hours and minutes spinners share this handler, which always reads both
            // spinners by name, whichever one lost focus.
            nLimitTimeHours.Leave += new EventHandler(CheckIntervalDuration_Leave);

            Label l1 = new Label();
            l1.AutoSize = true;
            l1.BackColor = Color.Transparent;
            l1.Location = new Point(x3, y1);
            l1.Text = "Hours";

            NumericUpDown nLimitTimeMins = new NumericUpDown();
            nLimitTimeMins.Location = new Point(x4, y2);
            nLimitTimeMins.Name = "nup" + checkName.Name + "_MinutesLimit";
            nLimitTimeMins.Size = new System.Drawing.Size(uW, 20);
            nLimitTimeMins.Minimum = 0;
            nLimitTimeMins.Maximum = 59;
            nLimitTimeMins.Value = checkValues.DurationRaceNew % 60;
            nLimitTimeMins.Tag = checkValues;
            nLimitTimeMins.Leave += new EventHandler(CheckIntervalDuration_Leave);

            Label l2 = new Label();
            l2.AutoSize = true;
            l2.BackColor = Color.Transparent;
            l2.Location = new Point(x5, y1);
            l2.Text = "Minutes";

            y1 += 25;
            y2 += 25;

            Label l10 = new Label();
            l10.AutoSize = true;
            l10.BackColor = Color.Transparent;
            l10.Location = new Point(x1, y1);
            l10.Text = "To Next :";

            // The to-next values are read-only text boxes rather than spinners, so they have no
            // range limit. A negative remainder such as -75 minutes shows as -1 and -15.
            TextBox tbmaxToNextHours = new TextBox();
            tbmaxToNextHours.Location = new Point(x2, y2);
            tbmaxToNextHours.Size = new System.Drawing.Size(uW, 20);
            tbmaxToNextHours.Text = (checkValues.DurationRaceLeft / 60).ToString();
            tbmaxToNextHours.Enabled = false;
            // CheckIntervalDuration_Leave rewrites this box and its minutes partner by name after
            // a limit change.
            tbmaxToNextHours.Name = "tb" + checkName.Name + "_ToNextHours";

            Label lbh = new Label();
            lbh.AutoSize = true;
            lbh.BackColor = Color.Transparent;
            lbh.Location = new Point(x3, y1);
            lbh.Text = "Hours";

            TextBox tbValToNextMins = new TextBox();
            tbValToNextMins.Location = new Point(x4, y2);
            tbValToNextMins.Size = new System.Drawing.Size(uW, 20);
            tbValToNextMins.Text = (checkValues.DurationRaceLeft % 60).ToString();
            tbValToNextMins.Enabled = false;
            tbValToNextMins.Name = "tb" + checkName.Name + "_ToNextMins";

            Label l12 = new Label();
            l12.AutoSize = true;
            l12.BackColor = Color.Transparent;
            l12.Location = new Point(x5, y1);
            l12.Text = "Minutes";

            y1 += 25;
            y2 += 25;

            Label l13 = new Label();
            l13.AutoSize = true;
            l13.BackColor = Color.Transparent;
            l13.Location = new Point(x1, y1);
            l13.Text = "Since Last :";

            NumericUpDown nSinceLastHours = new NumericUpDown();
            nSinceLastHours.Location = new Point(x2, y2);
            nSinceLastHours.Name = "nup" + checkName.Name + "_SinceLastHours";
            nSinceLastHours.Size = new System.Drawing.Size(uW, 20);
            nSinceLastHours.Minimum = 0;
            nSinceLastHours.Maximum = 9999;
            // Since last is taken from DurationRun, while the limit and to-next rows use
            // DurationRaceNew and DurationRaceLeft.
            nSinceLastHours.Value = checkValues.DurationRun / 60;
            nSinceLastHours.Tag = checkValues;
            nSinceLastHours.Leave += new EventHandler(CheckSinceLastTime_Leave);
            
            Label l14 = new Label();
            l14.AutoSize = true;
            l14.BackColor = Color.Transparent;
            l14.Location = new Point(x3, y1);
            l14.Text = "Hours";
            
            NumericUpDown nSinceLastMins = new NumericUpDown();
            nSinceLastMins.Location = new Point(x4, y2);
            nSinceLastMins.Name = "nup" + checkName.Name + "_SinceLastMins";
            nSinceLastMins.Size = new System.Drawing.Size(uW, 20);
            nSinceLastMins.Minimum = 0;
            nSinceLastMins.Maximum = 59;
            nSinceLastMins.Value = checkValues.DurationRun % 60;
            nSinceLastMins.Tag = checkValues;
            nSinceLastMins.Leave += new EventHandler(CheckSinceLastTime_Leave);
            
            Label l15 = new Label();
            l15.AutoSize = true;
            l15.BackColor = Color.Transparent;
            l15.Location = new Point(x5, y1);
            l15.Text = "Minutes";

            UltraButton resetButton = new UltraButton();
            // The limit handlers find this button by name to show or hide it, so every builder
            // uses the same "btn" + check name + "_Reset" pattern.
            resetButton.Name = "btn" + checkName.Name + "_Reset";
            resetButton.Appearance = new Infragistics.Win.Appearance
            {
                Image = Resources.reset_16
            };
            resetButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resetButton.Location = new System.Drawing.Point(x6, y3);
            resetButton.Size = new System.Drawing.Size(75, 28);
            resetButton.Text = "&Reset";
            // resetButton_Click gets the check to reset from this Tag.
            resetButton.Tag = checkValues;
            resetButton.Click += new EventHandler(resetButton_Click);

            // The colour is assigned to both to-next boxes even when it comes back Transparent,
            // unlike SetCheckColorCoding, which skips Transparent.
            Color color = BasicComponentTree.GetServiceCellColorCode(_component, checkValues.DurationRaceNew, checkValues.DurationRaceLeft, 0);
            tbmaxToNextHours.BackColor = tbValToNextMins.BackColor = color;
            groupbox.Controls.AddRange(new Control[] {
            l,
            nLimitTimeHours,
            l1,
            nLimitTimeMins,
            l2,
            l10,
            tbmaxToNextHours,
            lbh,
            tbValToNextMins,
            l12,
            l13,
            nSinceLastHours,
            l14,
            nSinceLastMins,
            l15,
            resetButton});
        }

        /// <summary>
        /// Lays out two rows, one per limit, each with interval, to next and since last. The row
        /// captions come from the _limit1Name and _limit2Name fields. The first row edits LifeNew
        /// and the second edits TestNew.
        /// </summary>
        private void AddCheckDistanceFields(CheckName checkName, CheckValue checkValues, UltraGroupBox groupbox)
        {
            // Wider columns than the time layout: x2=122, x3=222, x4=332, x5=432, x6=542. The
            // reset button uses x9=852. x7 and x8 are computed only to reach x9.
            int x1 = 12;
            int uW = 80;
            int uW1 = 110;

            int x2 = x1 + uW1;
            int x3 = x2 + uW + 20; // limit 2
            int x4 = x3 + uW1;
            int x5 = x4 + uW + 20;  // to next
            int x6 = x5 + uW1;
            int x7 = x6 + uW + 20;  // last
            int x8 = x7 + uW1;
            int x9 = x8 + uW + 20;  // reset x8

            int y1 = 25;
            int y2 = y1 - 2;
            int y3 = y1 - 5;

            Label l = new Label();
            l.AutoSize = true;
            l.BackColor = Color.Transparent;
            l.Location = new Point(x1, y1);
            l.Text =_limit1Name +  " Interval :";

            NumericTextBox limit1CheckInterval = new NumericTextBox();
            limit1CheckInterval.AllowSpace = false;
            limit1CheckInterval.Location = new Point(x2, y2);
            // ResetCheckValues and the handlers rely on the "_RaceInterval", "_RaceToNext",
            // "_TestInterval" and "_TestToNext" suffixes.
            limit1CheckInterval.Name = "ntb" + checkName.Name + "_RaceInterval";
            limit1CheckInterval.Size = new System.Drawing.Size(uW, 20);
            // Values are formatted with the DistanceDecimalPlaces setting, both here and wherever
            // a handler writes a field back.
            limit1CheckInterval.Text = Utility.FormatDouble(checkValues.LifeNew, Settings.Default.DistanceDecimalPlaces);
            limit1CheckInterval.Leave += new EventHandler(ntbLimit1CheckInterval_Leave);
            limit1CheckInterval.Tag = checkValues;

            Label l1 = new Label();
            l1.AutoSize = false;
            l1.BackColor = Color.Transparent;
            l1.Location = new Point(x3, y1);
            l1.Text = _limit1Name + " To Next : ";
            // ntbLimit1CheckInterval_Leave finds this label by name to hide it together with the
            // to-next field when LifeNew is 0.
            l1.Name = "lbl" + checkName.Name + "_RaceToNext";

            NumericTextBox ntbValToNext = new NumericTextBox();
            ntbValToNext.AllowSpace = false;
            ntbValToNext.Location = new Point(x4, y2);
            ntbValToNext.Size = new System.Drawing.Size(uW, 20);
            ntbValToNext.Text = Utility.FormatDouble(checkValues.LifeLeft, Settings.Default.DistanceDecimalPlaces);
            ntbValToNext.Name = "ntb" + checkName.Name + "_RaceToNext";
            ntbValToNext.Enabled = false;
            
            Label l2 = new Label();
            l2.AutoSize = false;
            l2.BackColor = Color.Transparent;
            l2.Location = new Point(x5, y1);
            l2.Name = "lbl" + checkName.Name + "_RaceSinceLast";
            l2.Text = _limit1Name + " Since Last : ";

            NumericTextBox ntbValSinceLast = new NumericTextBox();
            ntbValSinceLast.AllowSpace = false;
            ntbValSinceLast.Location = new Point(x6, y2);
            ntbValSinceLast.Name = "ntb" + checkName.Name + "_RaceSinceLast";
            ntbValSinceLast.Size = new System.Drawing.Size(uW, 20);
            // Since last is derived, not stored. For example, interval 500 with 120 left shows
            // 380.
            ntbValSinceLast.Text = Utility.FormatDouble(checkValues.LifeNew - checkValues.LifeLeft, Settings.Default.DistanceDecimalPlaces);
            // ntbLimit1SinceLast_Leave compares the typed value with DistanceRun and saves it
            // there.
            ntbValSinceLast.Leave += new EventHandler(ntbLimit1SinceLast_Leave);
            ntbValSinceLast.Tag = checkValues;

            y1 = y1 + 25;
            y2 = y2 + 25;

            Label l3 = new Label();
            l3.AutoSize = false;
            l3.BackColor = Color.Transparent;
            l3.Location = new Point(x1, y1);
            l3.Text = _limit2Name + " Interval :";

            NumericTextBox limit2CheckInterval = new NumericTextBox();
            limit2CheckInterval.AllowSpace = false;
            limit2CheckInterval.Location = new Point(x2, y2);
            limit2CheckInterval.Name = "ntb" + checkName.Name + "_TestInterval";
            limit2CheckInterval.Size = new System.Drawing.Size(uW, 20);
            limit2CheckInterval.Text = Utility.FormatDouble(checkValues.TestNew, Settings.Default.DistanceDecimalPlaces);
            limit2CheckInterval.Leave += new EventHandler(ntbLimit2CheckInterval_Leave);
            limit2CheckInterval.Tag = checkValues;

            Label l5 = new Label();
            l5.AutoSize = false;
            l5.BackColor = Color.Transparent;
            l5.Location = new Point(x3, y1);
            // Only the limit-2 to-next label gets a name, because ntbLimit2CheckInterval_Leave
            // toggles its visibility. l3 and l6 are never looked up.
            l5.Name = "lbl" + checkName.Name + "_TestToNext";
            l5.Text = _limit2Name + " To Next :";

            NumericTextBox limit2ToNextInterval = new NumericTextBox();
            limit2ToNextInterval.AllowSpace = false;
            limit2ToNextInterval.Location = new Point(x4, y2);
            limit2ToNextInterval.Name = "ntb" + checkName.Name + "_TestToNext";
            limit2ToNextInterval.Size = new System.Drawing.Size(uW, 20);
            limit2ToNextInterval.Text = Utility.FormatDouble(checkValues.TestLeft, Settings.Default.DistanceDecimalPlaces);
            limit2ToNextInterval.Enabled = false;

            Label l6 = new Label();
            l6.AutoSize = false;
            l6.BackColor = Color.Transparent;
            l6.Location = new Point(x5, y1);
            l6.Text = _limit2Name + " Since Last : ";

            NumericTextBox ntbTestSinceLast = new NumericTextBox();
            ntbTestSinceLast.AllowSpace = false;
            ntbTestSinceLast.Location = new Point(x6, y2);
            ntbTestSinceLast.Name = "ntb" + checkName.Name + "_TestSinceLast";
            ntbTestSinceLast.Size = new System.Drawing.Size(uW, 20);
            // Built the same way as the first row's since-last value, but from the TestNew and
            // TestLeft pair.
            ntbTestSinceLast.Text = Utility.FormatDouble(checkValues.TestNew - checkValues.TestLeft, Settings.Default.DistanceDecimalPlaces);
            ntbTestSinceLast.Leave += new EventHandler(ntbTestSinceLast_Leave);
            ntbTestSinceLast.Tag = checkValues;

            UltraButton resetButton = new UltraButton();
            resetButton.Name = "btn" + checkName.Name + "_Reset";
            resetButton.Appearance = new Infragistics.Win.Appearance
            {
                Image = Resources.reset_16
            };
            resetButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resetButton.Location = new System.Drawing.Point(x9, y3);
            resetButton.Size = new System.Drawing.Size(75, 28);
            resetButton.Text = "&Reset";
            resetButton.Tag = checkValues;
            resetButton.Click += new EventHandler(resetButton_Click);

            // Color the backgrounds of the "To Next" fields when apporpriate
            SetCheckColorCoding(checkValues, ntbValToNext, limit2ToNextInterval);

            groupbox.Controls.AddRange(new Control[] {
            l,
            limit1CheckInterval,
            l1,
            ntbValToNext,
            l2,
            ntbValSinceLast,
            l3,
            limit2CheckInterval,
            l5,
            limit2ToNextInterval,
            l6,
            ntbTestSinceLast,
            resetButton});
        }

        /// <summary>
        /// Lays out a calendar check: an interval spinner with its unit caption, the last-checked
        /// date, and the next due date. The reset button sits at the same x as in the time layout.
        /// </summary>
        private void AddCheckIntervalFields(CheckName checkName, CheckValue checkValues, UltraGroupBox groupbox)
        {
            int x1 = 12;
            int uW = 50;
            int uW1 = 70;

            int x2 = x1 + uW1;
            int x3 = x2 + uW + 20;
            // Adds up to 432, the same as x6 in the time layout, so reset buttons line up across
            // check kinds.
            int x4 = x3 + uW1 + uW + 20 + uW1 + uW + 20;
            
            int y1 = 25;
            int y2 = y1 - 2;
            int y3 = y1 - 5;

            Label l = new Label();
            l.AutoSize = true;
            l.BackColor = Color.Transparent;
            l.Location = new Point(x1, y1);
            l.Text = "Interval ";

            NumericUpDown nLimitInterval = new NumericUpDown();
            nLimitInterval.Location = new Point(x2, y2);
            nLimitInterval.Name = "nup" + checkName.Name + "_Interval";
            nLimitInterval.Size = new System.Drawing.Size(uW, 20);
            // The interval must be 1 to 365 in whatever unit CalendarUnitsString names. A stored
            // CalendarInterval outside that range makes this assignment throw.
            nLimitInterval.Minimum = 1;
            nLimitInterval.Maximum = 365;
            nLimitInterval.Value = checkValues.CalendarInterval;
            nLimitInterval.Tag = checkValues;
            // CheckInterval_Leave handles this spinner.
            nLimitInterval.Leave += new EventHandler(CheckInterval_Leave);

            Label l1 = new Label();
            l1.AutoSize = true;
            l1.BackColor = Color.Transparent;
            l1.Location = new Point(x3, y1);
            l1.Text = checkValues.CalendarUnitsString;

            y1 = y1 + 25;
            y2 = y2 + 25;
               
            Label ticLastIssue = new Label();
            ticLastIssue.AutoSize = true;
            ticLastIssue.BackColor = Color.Transparent;
            ticLastIssue.Location = new Point(x1, y1);
            ticLastIssue.Text = "Last Checked on : " + checkValues.CalendarLastDate.ToShortDateString();

            y1 = y1 + 25;
            y2 = y2 + 25;
            
            Label ticMaxIssue = new Label();
            // The next-due label is the only one here given a name.
            ticMaxIssue.Name = "lbl" + checkName.Name + "_NextDue";
            ticMaxIssue.AutoSize = true;
            ticMaxIssue.BackColor = Color.Transparent;
            ticMaxIssue.Location = new Point(x1, y1);
            // Due date is today plus CalendarDaysToNext. For example, 10 gives the date ten days
            // from today, and a negative count gives a past date.
            ticMaxIssue.Text = "Next Check Due On :  " + DateTime.Today.AddDays(checkValues.CalendarDaysToNext).ToShortDateString();

            UltraButton resetButton = new UltraButton();
            resetButton.Name = "btn" + checkName.Name + "_Reset";
            resetButton.Appearance = new Infragistics.Win.Appearance
            {
                Image = Resources.reset_16
            };
            resetButton.DialogResult = System.Windows.Forms.DialogResult.None;
            resetButton.Location = new System.Drawing.Point(x4, y3);
            resetButton.Size = new System.Drawing.Size(75, 28);
            resetButton.Text = "&Reset";
            resetButton.Tag = checkValues;
            resetButton.Click += new EventHandler(resetButton_Click);

            // Color the background of next due field when appropriate
            var colorCode = BasicComponentTree.GetServiceCellColorCode(_component, checkValues.CalendarIntervalDays, (int)checkValues.CalendarDaysToNext, 0);
            // Assigned even when the colour is Transparent, unlike SetCheckColorCoding.
            ticMaxIssue.BackColor = colorCode;

            groupbox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                       l,
                                       nLimitInterval,
                                       l1,
                                       ticLastIssue,
                                       ticMaxIssue,
                                       resetButton});
        }

        /// <summary>
        /// Colours each to-next field from its own limit pair: LifeNew with LifeLeft for the first,
        /// TestNew with TestLeft for the second. A Transparent result leaves that control's
        /// existing BackColor unchanged.
        /// </summary>
        private void SetCheckColorCoding(CheckValue checkvalues, NumericTextBox limit1ToNext, NumericTextBox limit2ToNext)
        {
            Color color = BasicComponentTree.GetServiceCellColorCode(_component, checkvalues.LifeNew,
                       checkvalues.LifeLeft, 0);

            if (color != Color.Transparent)
            {
                limit1ToNext.BackColor = color;
            }

            color = BasicComponentTree.GetServiceCellColorCode(_component, checkvalues.TestNew,
                        checkvalues.TestLeft, 0);

            if (color != Color.Transparent)
            {
                limit2ToNext.BackColor = color;
            }
        }

        /// <summary>
        /// Same two lookups as SetCheckColorCoding. The first field is coloured only when the
        /// result is not Transparent, while the second field is always assigned the result,
        /// Transparent included.
        /// </summary>
        private void SetCheckDurationColorCoding(CheckValue checkvalues, NumericTextBox limit1ToNext, NumericTextBox limit2ToNext)
        {
            Color color = BasicComponentTree.GetServiceCellColorCode(_component, checkvalues.LifeNew,
                       checkvalues.LifeLeft, 0);

            if (color != Color.Transparent)
            {
                limit1ToNext.BackColor = color;
            }

            color = BasicComponentTree.GetServiceCellColorCode(_component, checkvalues.TestNew,
                        checkvalues.TestLeft, 0);

            limit2ToNext.BackColor = color;
        }

        /// <summary>
        /// Shared by the reset buttons of every check kind. The check to reset comes from the
        /// button's Tag.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            UltraButton b = sender as UltraButton;
            CheckValue cv = b.Tag as CheckValue;

            // The reset dialog gets a list holding only this form's component.
            var resetCheck = new FormResetCheck(new ComponentList() { _component }, cv.CheckName);

            // On OK, the checks, history and notes tabs are initialized again so they show the
            // reset state. On any other result nothing on the form changes.
            if (resetCheck.ShowDialog() == DialogResult.OK)
            {
                InitializeChecksTab();
                InitializeHistoryTab();
                InitializeNotesTab();
            }
        }

        /// <summary>
        /// Writes the stored values back into the four limit fields of every check that has a value
        /// for this component. Find searches nested controls (searchAllChildren is true), so it
        /// reaches fields inside group boxes. A check whose controls use other names, such as a
        /// time or calendar check, finds nothing and is skipped.
        /// </summary>
        private void ResetCheckValues()
        {
            foreach (CheckName checkName in checks)
            {
                CheckValue checkValue = checkName.GetValue(this._component);
                // Checks with no value for this component get no fields, so they are skipped.
                if (checkValue != null)
                {
                    // limit 1 interval
                    string name = "ntb" + checkName.Name + "_RaceInterval";
                    Control[] b = utpcChecks.Controls.Find(name, true);
                    if (b.Length > 0)
                    {
                        NumericTextBox ntb = b[0] as NumericTextBox;
                        ntb.Text = Utility.FormatDouble(checkValue.LifeNew, Settings.Default.DistanceDecimalPlaces);
                    }

                    // limit 1 to next
                    name = "ntb" + checkName.Name + "_RaceToNext";
                    b = utpcChecks.Controls.Find(name, true);
                    if (b.Length > 0)
                    {
                        NumericTextBox ntb = b[0] as NumericTextBox;
                        ntb.Text = Utility.FormatDouble(checkValue.LifeLeft, Settings.Default.DistanceDecimalPlaces);
                    }

                    // limit 2 interval
                    name = "ntb" + checkName.Name + "_TestInterval";
                    b = utpcChecks.Controls.Find(name, true);
                    if (b.Length > 0)
                    {
                        NumericTextBox ntb = b[0] as NumericTextBox;
                        ntb.Text = Utility.FormatDouble(checkValue.TestNew, Settings.Default.DistanceDecimalPlaces);
                    }

                    // limit 2 to next
                    name = "ntb" + checkName.Name + "_TestToNext";
                    b = utpcChecks.Controls.Find(name, true);
                    if (b.Length > 0)
                    {
                        NumericTextBox ntb = b[0] as NumericTextBox;
                        ntb.Text = Utility.FormatDouble(checkValue.TestLeft, Settings.Default.DistanceDecimalPlaces);
                    }
                   
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the first limit's interval field. It saves the new interval to
        /// every component the user picks, then refreshes this component's to-next field, label and
        /// reset button.
        /// </summary>
        private void ntbLimit1CheckInterval_Leave(object sender, EventArgs e)
        {
            NumericTextBox limit1Interval = sender as NumericTextBox;
            CheckValue checkValue = limit1Interval.Tag as CheckValue;
            CheckName checkName = checkValue.CheckName;

            // if val not changed return
            if (checkValue.LifeNew == limit1Interval.FloatValue) return;

            // The typed value is truncated before the zero test, so 0.4 counts as 0 too. The field
            // is restored to the stored LifeNew.
            if ((int)limit1Interval.FloatValue == 0)
            {
                MessageBox.Show("The limit for this check cannot be 0.\n\nTo remove the check for this component, select Part Properties > Checks", "Invalid Entry");
                limit1Interval.Text = CALDARIO.Common.Utility.FormatDouble(checkValue.LifeNew, Settings.Default.DistanceDecimalPlaces);
                return;
            }

            var relifeList = RequestRelifeList();
            // A null list ends the handler without saving anything.
            if (relifeList == null) return;

            float val = limit1Interval.FloatValue;

            foreach (Component c in relifeList)
            {
                CheckValue cv = checkName.GetValue(c);
                // A check whose interval was 0 also has DistanceRun cleared, so it starts counting
                // from zero. An existing check keeps its distance run and only gets the new
                // interval.
                if (cv.LifeNew == 0)
                {
                    cv.LifeNew = val;
                    cv.DistanceRun = 0;
                }
                else
                {
                    cv.LifeNew = val;
                }
                cv.Update();
                
                // When this form's component is in the list, its reloaded CheckValue replaces the
                // Tag and the local variable. The next Leave then compares with the saved
                // interval, and the refresh below reads the new LifeLeft.
                if (this._component.Id == c.Id)
                {
                    limit1Interval.Tag = cv;
                    checkValue = cv;
                }
            }

            // For the service check, the new value also becomes the part's default first limit.
            if (checkName.Name == CheckName.ServiceCheck)
            {
                this._component.Part.DefaultServiceLimit1 = val;
                this._component.Part.Update();            
            }


            string limit1ToNextLabelName = "lbl" + checkValue.CheckName.Name + "_RaceToNext";
            string limit1ToNextFieldName = "ntb" + checkValue.CheckName.Name + "_RaceToNext";
            string resetButtonName = "btn" + checkValue.CheckName.Name + "_Reset";
            // Indexing [0] requires the label, field and button to exist under these names; an
            // empty Find result throws here.
            Label lbl1Text = (Label)utpcChecks.Controls.Find(limit1ToNextLabelName, true)[0];
            NumericTextBox limit1md = (NumericTextBox)utpcChecks.Controls.Find(limit1ToNextFieldName, true)[0];
            UltraButton label2Reset = (UltraButton)utpcChecks.Controls.Find(resetButtonName, true)[0];

            limit1md.Text = CALDARIO.Common.Utility.FormatDouble(checkValue.LifeLeft, 
                Settings.Default.DistanceDecimalPlaces);
            // The first limit's to-next label and field are hidden when the interval is 0.
            lbl1Text.Visible = limit1md.Visible = checkValue.LifeNew != 0;
            // The reset button shows only when both limits are non-zero.
            label2Reset.Visible = checkValue.LifeNew != 0 && !(checkValue.TestNew == 0);

            MessageBox.Show("The selected component(s) have been re-lifed");
        }

        /// <summary>
        /// Counterpart of the first-limit handler for TestNew. It runs the same zero check, relife
        /// prompt, per-component save, Tag swap and service-check default, and refreshes the second
        /// limit's to-next field.
        /// </summary>
        private void ntbLimit2CheckInterval_Leave(object sender, EventArgs e)
        {
            NumericTextBox limit2Interval = sender as NumericTextBox;
            CheckValue checkValue = limit2Interval.Tag as CheckValue;
            CheckName checkName = checkValue.CheckName;

            // if val not changed return
            if (checkValue.TestNew == limit2Interval.FloatValue) return;

            if ((int)limit2Interval.FloatValue == 0)
            {
                MessageBox.Show("The limit for this check cannot be 0.\n\nTo remove the check for this component, select Part Properties > Checks", "Invalid Entry");
                limit2Interval.Text = CALDARIO.Common.Utility.FormatDouble(checkValue.TestNew, Settings.Default.DistanceDecimalPlaces);
                return;
            }

            var relifeList = RequestRelifeList();
            if (relifeList == null) return;

            float val = limit2Interval.FloatValue;

            foreach (Component c in relifeList)
            {
                CheckValue cv = checkName.GetValue(c);
                // As in the first-limit handler, this branch tests LifeNew. When LifeNew is 0,
                // DistanceRun is cleared as well.
                if (cv.LifeNew == 0)
                {
                    cv.TestNew = limit2Interval.FloatValue;
                    cv.DistanceRun = 0;
                }
                else
                {
                    cv.TestNew = val;
                }
                cv.Update();
                if (this._component.Id == c.Id)
                {
                    limit2Interval.Tag = cv;
                    checkValue = cv;
                }
            }

            if (checkName.Name == CheckName.ServiceCheck)
            {
                // For the service check, the value becomes the part's default second limit.
                this._component.Part.DefaultServiceLimit2 = val;
                this._component.Part.Update();
            }

            string limit2ToNextLabelName = "lbl" + checkValue.CheckName.Name + "_TestToNext";
            string limit2ToNextFieldName = "ntb" + checkValue.CheckName.Name + "_TestToNext";
            string resetButtonName = "btn" + checkValue.CheckName.Name + "_Reset";
            Label lbl2Text = (Label)utpcChecks.Controls.Find(limit2ToNextLabelName, true)[0];
            NumericTextBox limit2md = (NumericTextBox)utpcChecks.Controls.Find(limit2ToNextFieldName, true)[0];
            UltraButton label2Reset = (UltraButton)utpcChecks.Controls.Find(resetButtonName, true)[0];

            limit2md.Text = CALDARIO.Common.Utility.FormatDouble(checkValue.TestLeft,
                Settings.Default.DistanceDecimalPlaces);
            // The second limit's to-next label and field visibility follow LifeNew here, not
            // TestNew.
            lbl2Text.Visible = limit2md.Visible = lbl2Text.Visible = checkValue.LifeNew != 0;
            label2Reset.Visible = checkValue.LifeNew != 0 && !(checkValue.TestNew == 0);

            MessageBox.Show("The selected component(s) have been re-lifed");
        }


        /// <summary>
        /// Saves a typed since-last value as DistanceRun for this component only, with no relife
        /// prompt. It records the change in chassis history, links that record to the component's
        /// history, and refreshes the first limit's to-next field.
        /// </summary>
        private void ntbLimit1SinceLast_Leave(object sender, EventArgs e)
        {
            NumericTextBox newVal = sender as NumericTextBox;
            CheckValue checkValue = newVal.Tag as CheckValue;
            CheckName checkName = checkValue.CheckName;

            // if val not changed return
            float oldDistanceRun = checkValue.DistanceRun;
            float newDistanceRun = newVal.FloatValue;
            // The typed value is compared with DistanceRun, and an exact float match returns
            // without saving or logging.
            if (oldDistanceRun == newDistanceRun) return;


            checkValue.DistanceRun = newDistanceRun;
            checkValue.Update();

            // Add returns the new chassis history id, which links the component history entry
            // below to this record.
            int chassisHistoryId = new ChassisHistory()
            {
                Description = String.Format("{0} Check Manual Update 'To Next' from {1} to {2}", 
                    checkName.Name, oldDistanceRun, 
                    newDistanceRun),
                Distance = newDistanceRun
            }.Add();

            // The component history entry is created from this form's component and saved only
            // after its ChassisHistoryID is set.
            ComponentHistory cmh = this._component.AddComponentHistory();
            cmh.ChassisHistoryID = chassisHistoryId;
            cmh.Add();

            string limit1ToNextFieldName = "ntb" + checkValue.CheckName.Name + "_RaceToNext";
            NumericTextBox limit1md = (NumericTextBox)utpcChecks.Controls.Find(limit1ToNextFieldName, true)[0];
            // LifeLeft is read back from the same CheckValue after Update.
            limit1md.Text = CALDARIO.Common.Utility.FormatDouble(checkValue.LifeLeft,
                Settings.Default.DistanceDecimalPlaces);

            MessageBox.Show("The selected component(s) have been re-lifed");
        }

        /// <summary>
        /// Second-row counterpart of ntbLimit1SinceLast_Leave. It saves DistanceRun and refreshes
        /// the second limit's to-next field, but writes no history records.
        /// </summary>
        private void ntbTestSinceLast_Leave(object sender, EventArgs e)
        {
            NumericTextBox ntb = sender as NumericTextBox;
            CheckValue checkValue = ntb.Tag as CheckValue;

            // if val not changed return
            if (checkValue.DistanceRun == ntb.FloatValue) return;

            checkValue.DistanceRun = ntb.FloatValue;
            checkValue.Update();

            string limit2ToNextFieldName = "ntb" + checkValue.CheckName.Name + "_TestToNext";
            NumericTextBox limit2md = (NumericTextBox)utpcChecks.Controls.Find(limit2ToNextFieldName, true)[0];
            limit2md.Text = CALDARIO.Common.Utility.FormatDouble(checkValue.TestLeft,
                Settings.Default.DistanceDecimalPlaces);

            MessageBox.Show("The selected component(s) have been re-lifed");
        }

        /// <summary>
        /// Saves a new time limit in minutes to every component the user picks, writing one history
        /// entry per component. It then refreshes the two to-next boxes.
        /// </summary>
        private void CheckIntervalDuration_Leave(object sender, EventArgs e)
        {
            NumericUpDown ntb = sender as NumericUpDown;
            CheckValue checkValue = ntb.Tag as CheckValue;
            CheckName checkName = checkValue.CheckName;

            string controlName = "nup" + checkName.Name + "_HoursLimit";
            // Both spinners are fetched by name because either one may have triggered Leave, and
            // the total needs both parts.
            NumericUpDown hrsLimit = (NumericUpDown)utpcChecks.Controls.Find(controlName, true)[0];
            controlName = "nup" + checkName.Name + "_MinutesLimit";
            NumericUpDown minsLimit = (NumericUpDown)utpcChecks.Controls.Find(controlName, true)[0];

            int currentVal = checkValue.DurationRaceNew;
            // Hours and minutes combine into minutes: 2 hours and 15 minutes gives 135.
            int newVal = (int)((hrsLimit.Value * 60) + minsLimit.Value);

            // if val not changed return
            if (currentVal == newVal) return;

            // A zero total is refused and both spinners are reset from the stored minutes. For
            // example, 135 restores 2 and 15.
            if (newVal == 0)
            {
                MessageBox.Show("The time limit for this check cannot be 0.\n\nTo remove the check for this component, select Part Properties > Checks",
                    "Invalid Entry");
                hrsLimit.Value = currentVal / 60;
                minsLimit.Value = currentVal % 60;
                return;
            }

            var relifeList = RequestRelifeList();
            if (relifeList == null) return;

            foreach (Component c in relifeList)
            {
                CheckValue cv = checkName.GetValue(c);
                // A check whose limit was 0 also has DurationRun cleared; an existing check keeps
                // its run time.
                if (cv.DurationRaceNew == 0)
                {
                    cv.DurationRaceNew = newVal;
                    cv.DurationRun = 0;
                }
                else
                {
                    cv.DurationRaceNew = newVal;
                }
                cv.Update();
                // The Tags and the local checkValue are swapped for the reloaded value of this
                // component.
                if (checkValue.ComponentId == c.Id)
                {
                    hrsLimit.Tag = cv;
                    minsLimit.Tag = cv;
                    checkValue = cv;
                }

                // Built inside the loop, so each component gets its own chassis history record.
                // The {2:00} and {4:00} formats pad minutes, so 65 reads "1:05".
                int chassisHistoryId = new ChassisHistory()
                {
                    Description = String.Format("{0} Check Manual Update 'Time Limit' from {1}:{2:00} to {3}:{4:00}",
                         checkName.Name, currentVal / 60,
                         currentVal % 60, newVal / 60,
                         newVal % 60)
                }.Add();

                // The entry is created from the loop's component c, not from this form's
                // component.
                ComponentHistory cmh = c.AddComponentHistory();
                cmh.ChassisHistoryID = chassisHistoryId;
                cmh.Add();
            }

            controlName = "tb" + checkName.Name + "_ToNextHours";
            TextBox toNextHrs = (TextBox)utpcChecks.Controls.Find(controlName, true)[0];
            controlName = "tb" + checkName.Name + "_ToNextMins";
            TextBox toNextMins = (TextBox)utpcChecks.Controls.Find(controlName, true)[0];


            // Read from checkValue, which is the reloaded object when this form's component was in
            // the relife list.
            toNextHrs.Text = (checkValue.DurationRaceLeft / 60).ToString();
            toNextMins.Text = (checkValue.DurationRaceLeft % 60).ToString();


            MessageBox.Show("The selected component(s) have been re-lifed");
        }
    }
}
