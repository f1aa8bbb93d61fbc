/*
 * Shows and edits the life data of one component on its properties form: distance run, two session
 * durations held as whole minutes, an expiry date, and the limits and remaining life for each.
 * DisplayLifeValues fills the fields from _component and then calls SetLifeColourCoding to tint
 * the "left" fields. Edits to the run fields are saved only while the form is unlocked, because
 * bnUnlock_Click attaches and detaches their Leave handlers. A change to a limit opens a dialog
 * through RequestRelifeList to choose which components to re-life. It applies the new limit to
 * each chosen component, stores it as the part default, and refreshes the history tab.
 * InitializeChecksTab rebuilds one group box per check that has any limit set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.Collections.Generic;
using Infragistics.Win;
using System.Linq;
using CALDARIO.Common;
using GenCode128;
using static CALDARIO.Common.Utility;

namespace CALDARIO.LifeCheck
{
    public partial class FormComponentProperties : FormSizedShaded
    {
        /// <summary>
        /// Displays the life fields for the component
        /// </summary>
        private void DisplayLifeValues ()
        {
            // Durations are whole minutes split into hours and minutes; for example, 135 minutes
            // shows as 2 hours and 15 minutes.
            ntbRun.Text          = Utility.FormatDouble(_component.DistanceRun     , Properties.Settings.Default.DistanceDecimalPlaces);
            ntbTime1Hours.Text   = (_component.Duration1Run /60).ToString();        // '/' is integer division i.e rounds down
            ntbTime1Minutes.Text = (_component.Duration1Run %60).ToString();        // '%' is modulo i.e. remainder
            ntbTime2Hours.Text   = (_component.Duration2Run /60).ToString();        // '/' is integer division i.e rounds down
            ntbTime2Minutes.Text = (_component.Duration2Run %60).ToString();        // '%' is modulo i.e. remainder

            // If the part expires display this date
            if (_component.Part.PartExpires)
            {
                dtpExpiryDate.Visible = true;            // show the control
                lblExpiryDate.Visible = true;
                // Zero ticks is DateTime's default value, so an unset expiry date leaves the
                // picker empty instead of showing that default.
                if (_component.ExpiryDate.Ticks == 0)
                    dtpExpiryDate.Value = DBNull.Value;  // strip out the datetime default of year 1
                else
                    dtpExpiryDate.Value = _component.ExpiryDate;
            }
            else
            {
                dtpExpiryDate.Visible = false;          // hide the control
                lblExpiryDate.Visible = false;
            }

            // The carried-forward value is shown as it is, without the decimal-place formatting
            // used for the other distances.
            lblCarriedForward.Text = "Distance Carried Forward = " + _component.LifeCarriedForward;

            // If the part is not lifed yet disable life value panel
            if (_component.Part.Lifed == false)
            {
                // For an unlifed part the time limit and left boxes are disabled one by one as
                // well as through the panel.
                panelLifeValues.Enabled = false;
                ntbTime1LimitHours.Enabled = ntbTime1LimitMinutes.Enabled = ntbTime1LeftMinutes.Enabled = ntbTime1LeftHours.Enabled = false;
                ntbTime2LimitHours.Enabled = ntbTime2LimitMinutes.Enabled = ntbTime2LeftMinutes.Enabled = ntbTime2LeftHours.Enabled = false;
            }
            else
            {
                panelLifeValues.Enabled = true;

                ntbLimit1Limit.Text             = Utility.FormatDouble(_component.LifeLimit1New      , Properties.Settings.Default.DistanceDecimalPlaces);
                ntbLimit1Left.Text              = Utility.FormatDouble(_component.LifeLeft           , Properties.Settings.Default.DistanceDecimalPlaces);
                ntbLimit2Limit.Text             = Utility.FormatDouble(_component.LifeLimit2New      , Properties.Settings.Default.DistanceDecimalPlaces);
                ntbLimit2Left.Text              = Utility.FormatDouble(_component.LifeTestLeft       , Properties.Settings.Default.DistanceDecimalPlaces);
                ntbFactoredRaceLimit.Text       = Utility.FormatDouble(_component.LifeWeightedLimit  , Properties.Settings.Default.DistanceDecimalPlaces);
                // Factored race left is only written when a weighted limit exists; otherwise the
                // box keeps whatever text it already had.
                if (_component.LifeWeightedLimit != 0)
                    ntbFactoredRaceLeft.Text    = Utility.FormatDouble(_component.LifeWeightedLimit - _component.WeightedDistanceRun, Properties.Settings.Default.DistanceDecimalPlaces);

                ntbTime1LimitHours.Text         = (_component.Duration1New/ 60).ToString();             // '/' is integer division i.e rounds down
                ntbTime1LimitMinutes.Text       = (_component.Duration1New% 60).ToString();             // '%' is modulo i.e. remainder
                ntbTime2LimitHours.Text         = (_component.Duration2New/ 60).ToString();             // '/' is integer division i.e rounds down
                ntbTime2LimitMinutes.Text       = (_component.Duration2New% 60).ToString();             // '%' is modulo i.e. remainder

                // A zero duration limit means time 1 is not limited, so the left fields are
                // disabled and not filled.
                if (_component.Duration1New == 0)   // if no time 1 limit then nothing left
                    ntbTime1LeftHours.Enabled = ntbTime1LeftMinutes.Enabled = false;
                else
                {
                    // C# integer division and remainder truncate toward zero; for example, limit
                    // 600 and run 135 leave 465, shown as 7 and 45, while a run of 630 leaves -30,
                    // shown as 0 and -30.
                    ntbTime1LeftHours.Text = ((_component.Duration1New-_component.Duration1Run) /60).ToString();
                    ntbTime1LeftMinutes.Text = ((_component.Duration1New-_component.Duration1Run) %60).ToString();
                    ntbTime1LeftHours.Enabled = ntbTime1LeftMinutes.Enabled = true;
                }
                if (_component.Duration2New == 0)   // if no time 2 limit then nothing left
                    ntbTime2LeftHours.Enabled = ntbTime2LeftMinutes.Enabled = false;
                else
                {
                    ntbTime2LeftHours.Text = ((_component.Duration2New-_component.Duration2Run) /60).ToString();
                    ntbTime2LeftMinutes.Text = ((_component.Duration2New-_component.Duration2Run) %60).ToString();
                    ntbTime2LeftHours.Enabled = ntbTime2LeftMinutes.Enabled = true;
                }
            }
            // The tints are applied after the values are in place, so each call ends with colours
            // matching the figures just shown.
            SetLifeColourCoding();
        }
        /// <summary>
        /// Tints each remaining-life field with the colour that BasicComponentTree.GetCellColorCode
        /// returns for its limit and remaining value. A #FFFFFF or Transparent result leaves the
        /// field as it is. A fore colour is set only when it is not black.
        /// </summary>
        public void SetLifeColourCoding() 
        {
            Color color;
            Color fColor;

            // The three distance checks run only for a lifed component; the expiry and time checks
            // below do not depend on it.
            if( _component.Lifed )
            {
                (color, fColor) = BasicComponentTree.GetCellColorCode( _component.PartType, _component.LifeLimit1New, _component.LifeLeft, 0 );
                // #FFFFFF and Transparent are treated as "no highlight", so the field keeps its
                // current colour instead of being set to them.
                if( color != System.Drawing.ColorTranslator.FromHtml( "#FFFFFF")  && color.Name != "Transparent")
                {
                    ntbLimit1Left.BackColor = color;
                    if( fColor != Color.Black )
                        ntbLimit1Left.ForeColor = fColor;
                }

                (color, fColor) = BasicComponentTree.GetCellColorCode( _component.PartType, _component.LifeLimit2New, _component.LifeTestLeft, 0 );
                if( color != System.Drawing.ColorTranslator.FromHtml( "#FFFFFF")  && color.Name != "Transparent")
                {
                     ntbLimit2Left.BackColor = color;
                    if( fColor != Color.Black )
                        ntbLimit2Left.ForeColor = fColor;
                }

                // The weighted remaining life is recomputed here as limit minus weighted distance
                // run, the same way DisplayLifeValues does it; a zero limit skips it.
                if( _component.LifeWeightedLimit != 0 )
                {
                    (color, fColor) = BasicComponentTree.GetCellColorCode( _component.PartType, _component.LifeWeightedLimit, _component.LifeWeightedLimit - _component.WeightedDistanceRun, 0 );
                    if( color != System.Drawing.ColorTranslator.FromHtml( "#FFFFFF")  && color.Name != "Transparent")
                    {
                        ntbFactoredRaceLeft.BackColor = color;
                        if( fColor != Color.Black )
                            ntbFactoredRaceLeft.ForeColor = fColor;
                    }
                }
            }

            // A default DateTime means no expiry date was recorded, so no date colour is chosen.
            if( _component.ExpiryDate != default )
            {
                LifeCheckSettings settings  = GlobalSettings.Instance.LifeCheckSettings;
                // Whole days from today to the expiry date; for example, an expiry next week gives
                // 7, so the warning colour is used, and today or earlier gives 0 or less, so the
                // overdue colour is used.
                double numDays              = (_component.ExpiryDate.Date - DateTime.Today).TotalDays;
                if( numDays <= 0 )
                    color = System.Drawing.ColorTranslator.FromHtml( settings.GetSetting( LifeCheckSettings.LifeCheckSetting.LC_WarningColorOverdue, "#FF0000" ));
                else if( numDays <= 30)
                    color = System.Drawing.ColorTranslator.FromHtml( settings.GetSetting( LifeCheckSettings.LifeCheckSetting.LC_WarningColor, "#FFFFFF" ));
                else
                    color = System.Drawing.ColorTranslator.FromHtml( "#FFFFFF");
                if ( color != System.Drawing.ColorTranslator.FromHtml( "#FFFFFF")  && color.Name != "Transparent")
                    dtpExpiryDate.Appearance.BackColor = color;
            }

             // Time limits are coloured from minutes left, computed as limit minus run; one colour
             // goes on both the hours and minutes boxes, and the fore colour is not used.
             if( _component.Duration1New != 0 )
            {
                (color, fColor) = BasicComponentTree.GetCellColorCode( _component.PartType, _component.Duration1New, _component.Duration1New - _component.Duration1Run, 0 );
                if( color != System.Drawing.ColorTranslator.FromHtml( "#FFFFFF")  && color.Name != "Transparent")
                {
                    ntbTime1LeftHours.BackColor = ntbTime1LeftMinutes.BackColor = color;
                }
            }

            if( _component.Duration2New != 0 )
            {
               (color, fColor) = BasicComponentTree.GetCellColorCode( _component.PartType, _component.Duration2New, _component.Duration2New - _component.Duration2Run, 0 );
                if( color != System.Drawing.ColorTranslator.FromHtml( "#FFFFFF")  && color.Name != "Transparent")
                {
                    ntbTime2LeftHours.BackColor = ntbTime2LeftMinutes.BackColor = color;
                }
            }
        }
        /// <summary>
        /// Runs when focus leaves the life code box. Each rejected or cancelled change puts the
        /// current display code back, so the box never keeps an unsaved code.
        /// </summary>
        private void tbLifeCode_Leave(object sender, EventArgs e)
        {
            // Leaving the box without editing it does nothing, so no prompt appears on a plain
            // tab-through.
            if (_component.DisplayLifeCode == tbLifeCode.Text)
                return;

            if (tbLifeCode.Text == "")
            {
                MessageBox.Show("You must enter a new life code", "Invalid Life Code");
                tbLifeCode.Text = _component.DisplayLifeCode;
                return;
            }

            string     newCode = tbLifeCode.Text;

            // Uniqueness is checked within the same part number: any existing component found with
            // this code blocks the change.
            if (Component.Find(_component.PartNumber, newCode) != null)        // if already exists......
            {
                MessageBox.Show("A component with this life code already exists - please specify a new unique life code", "Duplicate Life Code");
                tbLifeCode.Text = _component.DisplayLifeCode;
                return;
            }

            // The change is made only on an explicit Yes; No restores the old code.
            if (MessageBox.Show("Please confirm the change of Life Code from " + _component.LifeCode + " to " + newCode, "Confirm", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                _component.UpdateLifeCode(tbLifeCode.Text);
                MessageBox.Show("The Life Code has been updated for this component", "Life Code Updated");
                // The window title carries the code, so it is rebuilt from the updated display
                // code.
                Text = "Properties of : " + _component.Part.PartNumber + " [ " + _component.DisplayLifeCode + " ]";
            }
            else
                tbLifeCode.Text = _component.DisplayLifeCode;
        }
        /// <summary>
        /// Toggles the run fields between locked and editable. The button text is the state:
        /// "&amp;Change" means locked. While unlocked, the Leave handlers are attached, so each
        /// field is saved when focus leaves it.
        /// </summary>
        private void bnUnlock_Click(object sender, EventArgs e)
        {
            if (bnUnlock.Text == "&Change")         // un-locking
            {
                // The default button is No, so pressing Enter by accident keeps the form locked
                // and changes nothing.
                if (MessageBox.Show("The 'Life Run' fields have been unlocked and can now be modified.\n\nChanges are saved as you move off the field.\n\nPlease note that changes made to these fields WILL NOT affect any Checks defined.  To correct errors made when adding Sessions to a component, consider using the 'Edit Session' functionality as this will update ALL life values for this component including Check limits!\n\nAre you sure that you want to continue?", "Unlocked", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

                bnUnlock.Text = "&Lock";
                // Attaching here means run values are saved only while unlocked; while locked,
                // leaving these fields writes nothing.
                ntbRun.Leave += new EventHandler(ntbRun_Leave);
                ntbFactored.Leave += new EventHandler(ntbFactored_Leave);
                nupStarts.Leave += new EventHandler(nupStarts_Leave);
                ntbTime1Hours.Leave += new EventHandler(ntbTime1_Leave);
                ntbTime1Minutes.Leave += new EventHandler(ntbTime1_Leave);
                ntbTime2Hours.Leave += new EventHandler(ntbTime2_Leave);
                ntbTime2Minutes.Leave += new EventHandler(ntbTime2_Leave);
                nupCycles.Leave += new EventHandler(nupCycles_Leave);
            }
            else                                        // re-locking
            {
                bnUnlock.Text = "&Change";
                // A new delegate for the same method on the same form removes the handler attached
                // above, because delegates with the same target and method are equal.
                ntbRun.Leave -= new System.EventHandler(ntbRun_Leave);
                ntbFactored.Leave -= new System.EventHandler(ntbFactored_Leave);
                nupStarts.Leave -= new System.EventHandler(nupStarts_Leave);
                ntbTime1Hours.Leave -= new System.EventHandler(ntbTime1_Leave);
                ntbTime1Minutes.Leave -= new System.EventHandler(ntbTime1_Leave);
                ntbTime2Hours.Leave -= new System.EventHandler(ntbTime2_Leave);
                ntbTime2Minutes.Leave -= new System.EventHandler(ntbTime2_Leave);
                nupCycles.Leave -= new System.EventHandler(nupCycles_Leave);
            }

            // Each flag is flipped, not set, so the fields must start locked for the flags to
            // match the button text; this runs for both branches.
            nupStarts.ReadOnly              = !nupStarts.ReadOnly;          // toggle the set
            nupStarts.Enabled               = !nupStarts.Enabled;
            ntbRun.ReadOnly                 = !ntbRun.ReadOnly;
            ntbFactored.ReadOnly            = !ntbFactored.ReadOnly;
            ntbLimit1Limit.ReadOnly          = !ntbLimit1Limit.ReadOnly;
            ntbLimit2Limit.ReadOnly          = !ntbLimit2Limit.ReadOnly;
            ntbFactoredRaceLimit.ReadOnly   = !ntbFactoredRaceLimit.ReadOnly;
            ntbTime1Hours.ReadOnly          = !ntbTime1Hours.ReadOnly;
            ntbTime1Minutes.ReadOnly        = !ntbTime1Minutes.ReadOnly;
            ntbTime2Hours.ReadOnly          = !ntbTime2Hours.ReadOnly;
            ntbTime2Minutes.ReadOnly        = !ntbTime2Minutes.ReadOnly;
            nupCycles.ReadOnly              = !nupCycles.ReadOnly;
        }
        private void bnPartsCatalogue_Click(object sender, EventArgs e)
        {
            _component.Part.ViewPartsCatalog(Properties.Settings.Default.PdfViewer);
            return;
        }
        /// <summary>
        /// Saves a typed value for limit 1 life left. The component validates it and reports any
        /// problem through the message.
        /// </summary>
        private void ntbLimit1Left_Leave(object sender, EventArgs e)
        {
            float   difference = ( _component.Part.Lifed ? _component.LifeLimit1New - _component.LifeLeft : - _component.LifeLeft );
            // Returns without saving when the entered life left equals the stored life left.
            if (_component.LifeLeft == ntbLimit1Left.FloatValue)        // no change
                return;

            string  message = ""; ;

            // On rejection the box is reset to the stored value before the message is shown, so
            // the bad entry is not left on screen.
            if( !_component.UpdateLimit1LifeLeft(ntbLimit1Left.FloatValue, ref message) )
            {
                ntbLimit1Left.Text = Utility.FormatDouble(_component.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces);
                MessageBox.Show(message, "Invalid Value");
                return;
            }

            // The component is saved and the whole display refreshed, so the colours and the other
            // derived fields follow the new value.
            _component.Update();
            DisplayLifeValues();
        }
        /// <summary>
        /// Same flow as limit 1: validate through the component, restore and report on failure,
        /// otherwise save and redisplay. It has no unchanged-value check, so every leave goes
        /// through validation and a save.
        /// </summary>
        private void ntbTestLeft_Leave(object sender, EventArgs e)
        {
            string message = "";

            if( !_component.UpdateLimit2LifeLeft(ntbLimit2Left.FloatValue, ref message))
            {
                ntbLimit2Left.Text = Utility.FormatDouble(_component.LifeTestLeft, Properties.Settings.Default.DistanceDecimalPlaces);
                MessageBox.Show(message, "Invalid Value");
                return;
            }

            _component.Update();
            DisplayLifeValues();
        }
        /// <summary>
        /// A new weighted limit is applied to the components the user picks and becomes the part's
        /// default weighted limit.
        /// </summary>
        private void ntbFactoredRaceLimit_Leave(object sender, EventArgs e)
        {
            if (_component.LifeWeightedLimit == ntbFactoredRaceLimit.FloatValue)       // no change
                return;

            // A null list means the dialog was cancelled, so nothing is changed.
            ComponentList  list = RequestRelifeList();
            if (list == null)
                return;

            foreach (Component comp in list)
                comp.RelifeWeightedRun(ntbFactoredRaceLimit.FloatValue);

            // The part default is updated after the chosen components, so later components of this
            // part start with the new limit.
            _component.Part.DefaultWeightedLimit = ntbFactoredRaceLimit.FloatValue;
            _component.Part.Update();

            // Re-lifing adds history, so the history tab is rebuilt before the confirmation.
            InitializeHistoryTab();
            MessageBox.Show("The selected component(s) have been re-lifed");
        }
        /// <summary>
        /// Attached only while unlocked. It stores the distance run, does a full update and then
        /// redisplays, because the left values and colours depend on the run.
        /// </summary>
        private void ntbRun_Leave(object sender, EventArgs e)
        {
            _component.UpdateDistanceRun(ntbRun.FloatValue);
            _component.UpdateFull();
            DisplayLifeValues();
        }
        /// <summary>
        /// Attached only while unlocked. It stores the start count and does a full update, but does
        /// not redisplay.
        /// </summary>
        private void nupStarts_Leave(object sender, EventArgs e)
        {
            _component.UpdateStartCount((int)nupStarts.Value);
            _component.UpdateFull();
        }
        /// <summary>
        /// Cycle and factored run values are passed to their update methods only; no redisplay or
        /// full update follows.
        /// </summary>
        private void nupCycles_Leave(object sender, EventArgs e)
        {
            _component.UpdateCycleCount((int)nupCycles.Value);
        }
        private void ntbFactored_Leave(object sender, EventArgs e)
        {
            _component.UpdateLifeWeightedRun(ntbFactored.FloatValue);
        }
        /// <summary>
        /// Combines hours and minutes into minutes, the unit the durations are kept in; for
        /// example, 2 hours and 15 minutes gives 135.
        /// </summary>
        private void ntbTime1_Leave(object sender, EventArgs e)
        {
            int     duration = ntbTime1Hours.IntValue * 60 + ntbTime1Minutes.IntValue;

            _component.UpdateSessionTime(duration);
        }
        private void ntbTime2_Leave(object sender, EventArgs e)
        {
            int duration = ntbTime2Hours.IntValue * 60 + ntbTime2Minutes.IntValue;

            _component.UpdateSessionTime2(duration);
        }
        /// <summary>
        /// Asks the user how widely to re-life and returns the matching components. Cancel, or a
        /// relife type this switch does not handle, gives null, which every caller treats as "make
        /// no change".
        /// </summary>
        private ComponentList RequestRelifeList()
        {
            FormComponentRelife form            = new FormComponentRelife(_component);

            if( form.ShowDialog() == DialogResult.OK )  // user has requested a re-life
            {
                switch( form.RelifeType )    // create a list based on user selection
                {
                    case FormComponentRelife.RELIFE.single:
                    {
                        return RelifeSingleComponent();
                    }
                    case FormComponentRelife.RELIFE.byLife:
                    {
                        // Value1 and Value2 are the start and end life codes of the range.
                        return RelifeByLifeCode(form.Value1, form.Value2);
                    }
                    case FormComponentRelife.RELIFE.byBatch:
                    {
                        return RelifeByBatchNumber(form.Value1);
                    }
                    case FormComponentRelife.RELIFE.byIssue:
                    {
                        return RelifeByIssueNumber(form.Value1);
                    }
                    case FormComponentRelife.RELIFE.all:
                    {
                        return RelifeAllInstances(false);
                    }
                    case FormComponentRelife.RELIFE.allandpartclass:
                    {
                        return RelifeAllInstances(true);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// A new limit 1 is applied to the chosen components and saved as the part's default limit
        /// 1. Only the life left box is refreshed afterwards, not the whole display.
        /// </summary>
        private void ntbLimit1Limit_Leave(object sender, EventArgs e)
        {
            float   limit = ntbLimit1Limit.FloatValue;
            if (_component.LifeLimit1New == limit)      // no change
                return;

            ComponentList list = RequestRelifeList();
            if (list == null)
                return;

            foreach (Component comp in list)
                comp.RelifeLimit1(limit, "");

            // The form's own component is set directly as well, so the unchanged-value check above
            // matches the next time focus leaves.
            _component.LifeLimit1New           = limit;
            _component.Part.DefaultLifeLimit1  = limit;
            _component.Part.Update();

            ntbLimit1Left.Text = Utility.FormatDouble(_component.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces);
            InitializeHistoryTab();
            MessageBox.Show("The selected component(s) have been re-lifed");
        }
        private void ntbLimit2Limit_Leave(object sender, EventArgs e)
        {
            float   limit = ntbLimit2Limit.FloatValue;
            if (_component.LifeLimit2New == limit)      // no change
                return;

            ComponentList list = RequestRelifeList();
            if (list == null)
                return;

            foreach (Component comp in list)
                comp.RelifeLimit2(limit, "");

            // Unlike limit 1, this also redisplays all values after updating the part, so the
            // colours are recomputed too.
            _component.LifeLimit2New = limit;
            _component.Part.DefaultLifeTest     = limit;
            _component.Part.Update();

            ntbLimit2Left.Text = Utility.FormatDouble(_component.LifeTestLeft, Properties.Settings.Default.DistanceDecimalPlaces);
            InitializeHistoryTab();
            DisplayLifeValues();
            MessageBox.Show("The selected component(s) have been re-lifed");
        }
        /// <summary>
        /// Duration limit edits are compared in minutes, so entering the same total as different
        /// hours and minutes, such as 0 h 90 min against 1 h 30 min, counts as no change.
        /// </summary>
        private void ntbTime1Limit_Leave(object sender, EventArgs e)
        {
            int     duration = ntbTime1LimitHours.IntValue * 60 + ntbTime1LimitMinutes.IntValue;

            if (_component.Duration1New == duration)      // no change
                return;

            ComponentList list = RequestRelifeList();
            if (list == null)
               return;

            foreach (Component comp in list)
                comp.RelifeDuration1Limit(duration);

            _component.Duration1New   = duration;
            _component.Part.DefaultDuration1  = duration;

            _component.Part.Update();
            // The component is reloaded by its Id after the re-life and part update, so the
            // display uses the component returned by Find and not the form's earlier copy.
            _component = Component.Find(_component.Id);

            DisplayLifeValues();
            InitializeHistoryTab();
            MessageBox.Show("The selected component(s) have been re-lifed");
        }
        private void ntbTime2Limit_Leave(object sender, EventArgs e)
        {
            int     duration = ntbTime2LimitHours.IntValue * 60 + ntbTime2LimitMinutes.IntValue;

            if (_component.Duration2New == duration)      // no change
                return;

            ComponentList list = RequestRelifeList();
            if (list == null)
                return;

            foreach (Component comp in list)
                comp.RelifeDuration2Limit(duration);

            _component.Duration2New    = duration;
            // This sets the part's DefaultDuration2, the time 2 counterpart of the time 1 default.
            _component.Part.DefaultDuration2   = duration;

            _component.Part.Update();
            // As for time 1, the component is reloaded before redisplay so that the form shows the
            // stored limits.
            _component = Component.Find(_component.Id);

            DisplayLifeValues();
            InitializeHistoryTab();

            MessageBox.Show("The selected component(s) have been re-lifed");
        }
        /// <summary>
        /// Wraps only the form's own component in a new list.
        /// </summary>
        private ComponentList RelifeSingleComponent()
        {
            ComponentList  list = new ComponentList();
            list.Add(_component);       // add the original only
            return list;
        }
        /// <summary>
        /// Includes a component when its code compares at or after the start and at or before the
        /// end, so both ends of the range are included.
        /// </summary>
        private ComponentList RelifeByLifeCode(string startLifeCode, string endLifeCode)
        {
            ComponentList    list = new ComponentList();

            foreach (Component     comp in _component.Part.Components)
                if (Component.CompareLifeCodes(startLifeCode, comp.LifeCode) <= 0 && 
                    Component.CompareLifeCodes(endLifeCode  , comp.LifeCode) >= 0)
                    list.Add(comp);

            return list;
        }
        /// <summary>
        /// Matches batch numbers exactly through string equality; an empty batch number matches
        /// only components whose batch number is also empty.
        /// </summary>
        private ComponentList RelifeByBatchNumber(string batchNumber)
        {
            ComponentList    list = new ComponentList();
            
            foreach (Component     comp in _component.Part.Components)
                if (comp.BatchNumber == batchNumber)
                    list.Add(comp);

            return list;
        }
        private ComponentList RelifeByIssueNumber(string issueNumber)
        {
            ComponentList    list = new ComponentList();

            foreach (Component     comp in _component.Part.Components)
                if (comp.IssueNumber == issueNumber)
                    list.Add(comp);

            return list;
        }
        /// <summary>
        /// Uses every component of the part class only when asked for and when the part has a
        /// class; a zero class id falls back to this part's components.
        /// </summary>
        private ComponentList RelifeAllInstances(bool includePartClass)
        {
            if( includePartClass && _component.Part.PartClassID != 0 )
            {
                ComponentList  list = ComponentList.GetAll(_component.Part.PartClass, 0, false);
                return list;
            }
            else
                return _component.Part.Components;
        }
        private void bnPart_Click(object sender, EventArgs e)
        {
            FormPartProperties form = new FormPartProperties(_component.Part);
            form.ShowDialog();
        }
        /// <summary>
        /// Opens the part's technical drawing from the configured folder and extension. A result of
        /// 1 means no drawing was found, -1 means it could not be viewed, and any other result
        /// shows nothing.
        /// </summary>
        private void bnTechnicalDrawing_Click(object sender, EventArgs e)
        {
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
            int result = _component.Part.ViewTechnicalDrawing(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsFolder, ""),
                                                              settings.GetSetting(LifeCheckSettings.LifeCheckSetting.DrawingsExtension, "pdf"));

            if (result == 1)
            {
                MessageBox.Show("No Technical Drawing was found for the selected part", "No Drawing Found");
                return;
            }
            if (result == -1)
                MessageBox.Show("Failed to view the specified Technical Drawings file, please check the application mappings");
        }
        /// <summary>
        /// Rebuilds the checks tab with one group box for each check that has a distance, race
        /// duration or calendar limit for this component. Boxes are stacked top to bottom at a
        /// fixed left margin.
        /// </summary>
        private void InitializeChecksTab()
        {
            int         left = 12;
            int         height = 20;
            // Boxes span the page width minus the left margin on each side, 12 pixels each.
            int         width = utpcChecks.Width - left * 2;
            int         checkheight = 80;

            // The index only advances when nothing is removed, because removing a control moves
            // the next one into the same index.
            for( int n = 0; n < utpcChecks.Controls.Count; )     // remove anything that might have been added previously 
            {
                Control     c = utpcChecks.Controls[ n ];
                if( c is UltraGroupBox )
                    utpcChecks.Controls.Remove( c );
                else
                    n ++;
            }
            foreach ( CheckName      checkname in checks ) 
            {
                CheckValue    value = checkname.GetValue( _component );
                // A check with no value or with all three limits at zero gets no box.
                if( value != null && ( value.LifeNew != 0 || value.DurationRaceNew != 0 || value.CalendarInterval != 0 ))      // ie. only display if some limits have been set
                {
                    UltraGroupBox   ultraGroupBox = new UltraGroupBox();
                    Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                    appearance.BackColor = System.Drawing.Color.Transparent;

                    ultraGroupBox.Name = "gb" + checkname.Name;
                    ultraGroupBox.Text = checkname.Name;
                    ultraGroupBox.Location = new System.Drawing.Point(left, height);
                    ultraGroupBox.Width = width;
                    // Boxes without a distance limit are 30 pixels taller, so they are 110 pixels
                    // high instead of 80.
                    ultraGroupBox.Height = value.LifeNew == 0 ? checkheight + 30 : checkheight; // hack 4/3/2020 to make the group bar for dates a little taller
                    ultraGroupBox.Appearance = appearance;
                    utpcChecks.Controls.Add( ultraGroupBox );

                    // Only one kind of field is added per box, in order of priority: distance
                    // first, then race time, then calendar interval.
                    if( value.LifeNew != 0 )
                        AddCheckDistanceFields( checkname, value, ultraGroupBox );
                    else if ( value.DurationRaceNew != 0 )
                        AddCheckTimeFields( checkname, value, ultraGroupBox );
                    else if ( value.CalendarInterval != 0 )
                        AddCheckIntervalFields( checkname, value, ultraGroupBox );
                    // The next box starts 10 pixels below this one; for example, an 80-pixel box
                    // at 20 puts the next box at 110.
                    height += ultraGroupBox.Height + 10;
                }
            }
            // The no-checks label is shown only when the page holds exactly one control after the
            // rebuild.
            lblNoChecks.Visible = ( utpcChecks.Controls.Count == 1 );
         }
   }
}
