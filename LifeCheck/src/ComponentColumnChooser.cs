/*
 * Shows a dialog of check boxes for picking which component columns to display, and ticks them
 * from a given list of column layouts. On Load it fills captions from constants and global
 * settings, names each check group box after a defined check or hides it, and adds one box per
 * component extension when the product key allows. Only then does SetColumnsToDisplay tick boxes,
 * sending each column name by its form: "CE>name" goes to the extension group, "check>control" to
 * a check group, and any other name to the standard panel. The check lookups read _definedChecks,
 * which Load fills first, so this order must be kept.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using static CALDARIO.LifeCheck.LifeCheckSettings;

namespace CALDARIO.LifeCheck
{
    public partial class ComponentColumnChooser : Form
    {
        private readonly ColumnLayoutList _listDefaultColumns;
        /// <summary>
        /// Holds the same list object passed to the constructor, and ColumnsToDisplay returns that
        /// reference, so callers see this list itself rather than a copy.
        /// </summary>
        private ColumnLayoutList _listDisplayColumns;
        private bool _allowComment;

        /// <summary>
        /// Filled in Load from CheckNameList.GetAll(). Its order decides which numbered group box
        /// each check uses, because position i maps to the group named "ugpCheck" plus (i + 1).
        /// </summary>
        private CheckNameList _definedChecks;
        /// <summary>
        /// Stays null when the product key lacks the extensions option, because
        /// InitialiseComponentExtensionsTab returns before it assigns this field.
        /// </summary>
        private ComponentExtensionList _listExtensionFields;

        private IContainer components;
        private UltraButton bnCancel;
        private UltraButton bnOk;
        private UltraButton bnReset;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Standard columns are matched only among this panel's controls, so a plain column name
        /// whose box sits elsewhere is never ticked.
        /// </summary>
        private Panel panelControls;
        private UltraCheckEditor cbExpiryDate;
        private UltraCheckEditor cbMfrPartNumber;
        private UltraCheckEditor cbPartClass;
        private UltraCheckEditor cbAccident;
        private UltraCheckEditor cbStatus;
        private UltraCheckEditor cbWeightedDistanceLimit;
        private UltraCheckEditor cbLastNote;
        private UltraCheckEditor cbCurrentLocation;
        private UltraCheckEditor cbBatchNumber;
        private UltraCheckEditor cbIssueNumber;
        private UltraCheckEditor cbStarts;
        private UltraCheckEditor cbWeightedDistanceRun;
        private UltraCheckEditor cbDistanceRun;
        private UltraCheckEditor cbLifeLeftTest;
        private UltraCheckEditor cbLifeNewTest;
        private UltraCheckEditor cbLifeLeftRace;
        private UltraCheckEditor cbLifeNewRace;
        private UltraCheckEditor cbLifeCode;
        private UltraCheckEditor cbDescription;
        private UltraCheckEditor cbPartNumber;
        /// <summary>
        /// FindCheckGroupBox(int) searches only the direct children of this page, so a check group
        /// box nested deeper is not found and keeps the visibility it was given in
        /// InitializeComponent.
        /// </summary>
        private UltraTabPageControl utpcChecks;
        private UltraGroupBox ugpCheck8;
        private UltraCheckEditor cbCheck8TestSinceLast;
        private UltraCheckEditor cbCheck8RaceSinceLast;
        private UltraCheckEditor cbCheck8TestToNext;
        private UltraCheckEditor cbCheck8TestInterval;
        private UltraCheckEditor cbCheck8RaceToNext;
        private UltraCheckEditor cbCheck8RaceInterval;
        private UltraGroupBox ugpCheck6;
        private UltraCheckEditor cbCheck7TestSinceLast;
        private UltraCheckEditor cbCheck7RaceSinceLast;
        private UltraCheckEditor cbCheck7TestToNext;
        private UltraCheckEditor cbCheck7TestInterval;
        private UltraCheckEditor cbCheck7RaceToNext;
        private UltraCheckEditor cbCheck7RaceInterval;
        private UltraGroupBox ugpCheck4;
        private UltraCheckEditor cbCheck6TestSinceLast;
        private UltraCheckEditor cbCheck6RaceSinceLast;
        private UltraCheckEditor cbCheck6TestToNext;
        private UltraCheckEditor cbCheck6TestInterval;
        private UltraCheckEditor cbCheck6RaceToNext;
        private UltraCheckEditor cbCheck6RaceInterval;
        private UltraGroupBox ugpCheck2;
        private UltraCheckEditor cbCheck5TestSinceLast;
        private UltraCheckEditor cbCheck5RaceSinceLast;
        private UltraCheckEditor cbCheck5TestToNext;
        private UltraCheckEditor cbCheck5TestInterval;
        private UltraCheckEditor cbCheck5RaceToNext;
        private UltraCheckEditor cbCheck5RaceInterval;
        private UltraGroupBox ugpCheck7;
        private UltraCheckEditor cbCheck4TestSinceLast;
        private UltraCheckEditor cbCheck4RaceSinceLast;
        private UltraCheckEditor cbCheck4TestToNext;
        private UltraCheckEditor cbCheck4TestInterval;
        private UltraCheckEditor cbCheck4RaceToNext;
        private UltraCheckEditor cbCheck4RaceInterval;
        private UltraGroupBox ugpCheck5;
        private UltraCheckEditor cbCheck3TestSinceLast;
        private UltraCheckEditor cbCheck3RaceSinceLast;
        private UltraCheckEditor cbCheck3TestToNext;
        private UltraCheckEditor cbCheck3TestInterval;
        private UltraCheckEditor cbCheck3RaceToNext;
        private UltraCheckEditor cbCheck3RaceInterval;
        private UltraGroupBox ugpCheck3;
        private UltraCheckEditor cbCheck2TestSinceLast;
        private UltraCheckEditor cbCheck2RaceSinceLast;
        private UltraCheckEditor cbCheck2TestToNext;
        private UltraCheckEditor cbCheck2TestInterval;
        private UltraCheckEditor cbCheck2RaceToNext;
        private UltraCheckEditor cbCheck2RaceInterval;
        private UltraGroupBox ugpCheck1;
        private UltraCheckEditor cbCheck1TestSinceLast;
        private UltraCheckEditor cbCheck1RaceSinceLast;
        private UltraCheckEditor cbCheck1TestToNext;
        private UltraCheckEditor cbCheck1TestInterval;
        private UltraCheckEditor cbCheck1RaceToNext;
        private UltraCheckEditor cbCheck1RaceInterval;
        private UltraCheckEditor cbTime1Run;
        private UltraCheckEditor cbTime2Limit;
        private UltraCheckEditor cbTime1Limit;
        private UltraCheckEditor cbWeight;
        private UltraCheckEditor cbCost;
        private UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// Receives the extension check boxes created at run time. Extension columns are searched
        /// only here.
        /// </summary>
        private UltraGroupBox ugbExtensionFields;
        private UltraCheckEditor cbDateAdded;
        private UltraCheckEditor cbAdditionalInformation;
        private UltraCheckEditor cbCheck8TimeSinceLast;
        private UltraCheckEditor cbCheck8TimeToNext;
        private UltraCheckEditor cbCheck8TimeInterval;
        private UltraCheckEditor cbCheck7TimeSinceLast;
        private UltraCheckEditor cbCheck7TimeToNext;
        private UltraCheckEditor cbCheck7TimeInterval;
        private UltraCheckEditor cbCheck6TimeSinceLast;
        private UltraCheckEditor cbCheck6TimeToNext;
        private UltraCheckEditor cbCheck6TimeInterval;
        private UltraCheckEditor cbCheck5TimeSinceLast;
        private UltraCheckEditor cbCheck5TimeToNext;
        private UltraCheckEditor cbCheck5TimeInterval;
        private UltraCheckEditor cbCheck4TimeSinceLast;
        private UltraCheckEditor cbCheck4TimeToNext;
        private UltraCheckEditor cbCheck4TimeInterval;
        private UltraCheckEditor cbCheck3TimeSinceLast;
        private UltraCheckEditor cbCheck3TimeToNext;
        private UltraCheckEditor cbCheck3TimeInterval;
        private UltraCheckEditor cbCheck2TimeSinceLast;
        private UltraCheckEditor cbCheck2TimeToNext;
        private UltraCheckEditor cbCheck2TimeInterval;
        private UltraCheckEditor cbCheck1TimeSinceLast;
        private UltraCheckEditor cbCheck1TimeToNext;
        private UltraCheckEditor cbCheck1TimeInterval;
        private UltraCheckEditor cbTime1Left;
        private UltraCheckEditor cbTime2Run;
        private UltraCheckEditor cbTime2Left;
        private UltraCheckEditor cbLastUsed;
        private UltraCheckEditor cbParentAssembly;
        private UltraCheckEditor cbFirstUsed;
        private UltraCheckEditor cbFirstUsedOn;
        private UltraCheckEditor cbTeam;
        private UltraCheckEditor cbSubSection;
        private UltraCheckEditor cbSection;
        private UltraCheckEditor cbPartType;
        private UltraCheckEditor cbCheck8LastDone;
        private UltraCheckEditor cbCheck8NextDue;
        private UltraCheckEditor cbCheck8Interval;
        private UltraCheckEditor cbCheck7LastDone;
        private UltraCheckEditor cbCheck7NextDue;
        private UltraCheckEditor cbCheck7Interval;
        private UltraCheckEditor cbCheck6LastDone;
        private UltraCheckEditor cbCheck6NextDue;
        private UltraCheckEditor cbCheck6Interval;
        private UltraCheckEditor cbCheck5LastDone;
        private UltraCheckEditor cbCheck5NextDue;
        private UltraCheckEditor cbCheck5Interval;
        private UltraCheckEditor cbCheck4LastDone;
        private UltraCheckEditor cbCheck4NextDue;
        private UltraCheckEditor cbCheck4Interval;
        private UltraCheckEditor cbCheck3LastDone;
        private UltraCheckEditor cbCheck3NextDue;
        private UltraCheckEditor cbCheck3Interval;
        private UltraCheckEditor cbCheck2LastDone;
        private UltraCheckEditor cbCheck2NextDue;
        private UltraCheckEditor cbCheck2Interval;
        private UltraCheckEditor cbCheck1LastDone;
        private UltraCheckEditor cbCheck1NextDue;
        private UltraCheckEditor cbCheck1Interval;
        private UltraCheckEditor cbDirection;
        private UltraCheckEditor cbComponentId;
        private UltraCheckEditor cbLastUpdated;
        private UltraCheckEditor cbLifePercentLeftTest;
        private UltraCheckEditor cbLifePercentLeftRace;
        private UltraGridBagLayoutManager ultraGridBagLayoutManager1;
        private UltraGroupBox ugpCheck10;
        private UltraCheckEditor ultraCheckEditor13;
        private UltraCheckEditor ultraCheckEditor14;
        private UltraCheckEditor ultraCheckEditor15;
        private UltraCheckEditor ultraCheckEditor16;
        private UltraCheckEditor ultraCheckEditor17;
        private UltraCheckEditor ultraCheckEditor18;
        private UltraCheckEditor ultraCheckEditor19;
        private UltraCheckEditor ultraCheckEditor20;
        private UltraCheckEditor ultraCheckEditor21;
        private UltraCheckEditor ultraCheckEditor22;
        private UltraCheckEditor ultraCheckEditor23;
        private UltraCheckEditor ultraCheckEditor24;
        private UltraGroupBox ugpCheck9;
        private UltraCheckEditor ultraCheckEditor1;
        private UltraCheckEditor ultraCheckEditor2;
        private UltraCheckEditor ultraCheckEditor3;
        private UltraCheckEditor ultraCheckEditor4;
        private UltraCheckEditor ultraCheckEditor5;
        private UltraCheckEditor ultraCheckEditor6;
        private UltraCheckEditor ultraCheckEditor7;
        private UltraCheckEditor ultraCheckEditor8;
        private UltraCheckEditor ultraCheckEditor9;
        private UltraCheckEditor ultraCheckEditor10;
        private UltraCheckEditor ultraCheckEditor11;
        private UltraCheckEditor ultraCheckEditor12;
        private UltraGroupBox ugpCheck12;
        private UltraCheckEditor ultraCheckEditor25;
        private UltraCheckEditor ultraCheckEditor26;
        private UltraCheckEditor ultraCheckEditor27;
        private UltraCheckEditor ultraCheckEditor28;
        private UltraCheckEditor ultraCheckEditor29;
        private UltraCheckEditor ultraCheckEditor30;
        private UltraCheckEditor ultraCheckEditor31;
        private UltraCheckEditor ultraCheckEditor32;
        private UltraCheckEditor ultraCheckEditor33;
        private UltraCheckEditor ultraCheckEditor34;
        private UltraCheckEditor ultraCheckEditor35;
        private UltraCheckEditor ultraCheckEditor36;
        private UltraGroupBox ugpCheck11;
        private UltraCheckEditor ultraCheckEditor37;
        private UltraCheckEditor ultraCheckEditor38;
        private UltraCheckEditor ultraCheckEditor39;
        private UltraCheckEditor ultraCheckEditor40;
        private UltraCheckEditor ultraCheckEditor41;
        private UltraCheckEditor ultraCheckEditor42;
        private UltraCheckEditor ultraCheckEditor43;
        private UltraCheckEditor ultraCheckEditor44;
        private UltraCheckEditor ultraCheckEditor45;
        private UltraCheckEditor ultraCheckEditor46;
        private UltraCheckEditor ultraCheckEditor47;
        private UltraCheckEditor ultraCheckEditor48;
        /// <summary>
        /// Its checked state comes from _allowComment after all layout entries are applied, so any
        /// column entry that ticked it is overridden.
        /// </summary>
        private UltraCheckEditor cbComment;
        private UltraCheckEditor cbCycles;
        private UltraCheckEditor cbWeightedDistanceLeft;
        private UltraCheckEditor cbWeightedPercentLeft;
        private UltraCheckEditor cbParentPath;

        public ColumnLayoutList ColumnsToDisplay => _listDisplayColumns;

        /// <summary>
        /// allowComment defaults to false, so callers that omit it get the comment box unticked.
        /// </summary>
        public ComponentColumnChooser(ColumnLayoutList columnsToDisplay, ColumnLayoutList defaultColumnsToDisplay, 
            bool allowComment = false)
        {
            // Controls must exist before Load runs, because Load and the Set*Checked helpers read
            // their Text, Name and Controls.
            InitializeComponent();

            _allowComment = allowComment;
            _listDisplayColumns = columnsToDisplay;
            _listDefaultColumns = defaultColumnsToDisplay;
        }

        /// <summary>
        /// The caption steps run before SetColumnsToDisplay, so that check group boxes already
        /// carry their check as Tag and name when columns are matched to them.
        /// </summary>
        private void ComponentColumnChooser_Load(object sender, EventArgs e)
        {
            cbAccident.Text = Constants.AccidentColumn;
            cbBatchNumber.Text = Constants.BatchnumberColumn;
            cbCost.Text = Constants.CostColumn;
            cbCurrentLocation.Text= Constants.LocationColumn;
            cbDescription.Text= Constants.DescriptionColumn;
            cbDistanceRun.Text= Constants.DistancerunColumn;
            cbExpiryDate.Text= Constants.ExpirationdateColumn;
            cbIssueNumber.Text= Constants.IssuenumberColumn;
            cbLastNote.Text= Constants.LastNoteColumn;
            cbLifeCode.Text = Constants.LifecodeColumn;
            cbMfrPartNumber.Text= Constants.MfrpartnumberColumn;
            cbPartClass.Text= Constants.PartclassColumn;
            cbPartNumber.Text= Constants.PartNumberColumn;
            cbStarts.Text= Constants.StartsColumn;
            cbCycles.Text = Constants.OnOffCyclesColumn;
            cbWeight.Text = Constants.WeightColumn;
            cbWeightedDistanceLimit.Text= Constants.WeightdistancenewColumn;
            cbWeightedDistanceRun.Text = Constants.WeightdistancerunColumn;
            cbWeightedDistanceLeft.Text = Constants.WeightdistanceleftColumn;

            cbDateAdded.Text = Constants.DateaddedColumn;
            cbFirstUsed.Text = Constants.FirstUsedColumn;
            cbFirstUsedOn.Text= Constants.FirstUsedOnColumn;
            cbLastUsed.Text= Constants.LastUsedColumn;
            cbParentAssembly.Text= Constants.ParentAssemblyColumn;
            cbParentPath.Text = Constants.ParentPathColumn;
            cbTeam.Text= Constants.TeamColumn;
            cbPartType.Text= Constants.PartTypeColumn;
            cbDirection.Text = Constants.DirectionColumn;
            
            // Limit captions come from global settings rather than constants, so the labels follow
            // the configured limit names.
            cbLifeNewRace.Text = GlobalSettings.Instance.Limit1NewString;
            cbLifeLeftRace.Text = GlobalSettings.Instance.Limit1LeftString;
            cbLifePercentLeftRace.Text = GlobalSettings.Instance.Limit1PercentLeftString;

            cbLifeNewTest.Text = GlobalSettings.Instance.Limit2NewString;
            cbLifeLeftTest.Text = GlobalSettings.Instance.Limit2LeftString;
            cbLifePercentLeftTest.Text = GlobalSettings.Instance.Limit2PercentLeftString;

            // The second argument is passed as the fallback, so with no DurationLabel1 setting the
            // captions read "Time 1 Left", "Time 1 Run" and "Time 1 Limit".
            string time1Str = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.DurationLabel1, "Time 1");
            string time2Str = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.DurationLabel2, "Time 2");
            // Each caption joins the setting's label and a fixed suffix; with a label of "Hours"
            // this gives "Hours Left", "Hours Run" and "Hours Limit".
            cbTime1Left.Text = time1Str + " Left";
            cbTime1Run.Text = time1Str + " Run";
            cbTime1Limit.Text = time1Str + " Limit";
            cbTime2Left.Text = time2Str + " Left";
            cbTime2Run.Text = time2Str + " Run";
            cbTime2Limit.Text = time2Str + " Limit";

            //Replace the label names in the checks
            string name1Str = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            // Both names are read once, before the loop, and are reused for the captions in every
            // visible group.
            string name2Str = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);

            _definedChecks = CheckNameList.GetAll();
            // Visits every slot up to MAX_CHECKS, not just the defined checks, so that spare group
            // boxes are hidden. With 3 defined checks, slots 0 to 2 become ugpCheck1 to ugpCheck3
            // and are shown, and every later slot whose group box is found is hidden.
            for (int i = 0; i < MAX_CHECKS; i++)
            {
                UltraGroupBox group = FindCheckGroupBox(i);
                // A slot with no matching group box on utpcChecks is skipped without error.
                if (group != null)
                {
                    //Hide checks we haven't defined and display those that we have
                    if (i < _definedChecks.Count)
                    {
                        group.Text = _definedChecks[i].Name;
                        // Holding the check in Tag ties the group to its CheckNameList entry. Text
                        // is set to the check name, the same name that FindCheckGroupBox(string)
                        // compares against.
                        group.Tag = _definedChecks[i];
                        group.Visible = true;
                        foreach (Control ctrl in group.Controls)
                        {
                            if (ctrl is UltraCheckEditor checkEditor)
                            {
                                // Replace runs Limit1 first and then Limit2 on the result. For
                                // example, a caption "Limit1 To Next" with a LimitLabel1 of "Laps"
                                // becomes "Laps To Next". If the Limit1 label itself contained
                                // "Limit2", the second Replace would rewrite that text as well.
                                checkEditor.Text = checkEditor.Text.Replace("Limit1", name1Str).Replace("Limit2", name2Str);
                            }
                        }
                    }
                    else
                    {
                        group.Visible = false;
                        // Clearing Tag means a hidden group is no longer linked to any check
                        // object.
                        group.Tag = null;
                    }
                }
            }

            // Overwrites the caption set from Constants.LifecodeColumn earlier in this handler, so
            // the LifeCodeLabel setting wins, with "Life Code" as its fallback.
            cbLifeCode.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.LifeCodeLabel, "Life Code");

            // Extension boxes must exist before SetColumnsToDisplay runs, or "CE>" entries would
            // find nothing to tick.
            InitialiseComponentExtensionsTab();

            SetColumnsToDisplay();
        }

        private void InitialiseComponentExtensionsTab()
        {
            //If the user doesn't have the right to display component extensions then just hide the tab
            if (!GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.LIFECHECKOPTIONS_COMPNENTEXTENSIONS))
            {
                // Hides the tab found by the key "Component Extensions". Returning here leaves
                // _listExtensionFields null and adds no boxes to ugbExtensionFields.
                ultraTabControl1.Tabs["Component Extensions"].Visible = false;
                return;
            }

            const int xStart = 12;
            const int iStartSpacing = 35;
            const int iVerticalSpacing = 25;
            // Boxes are stacked down one column at x = 12. The first sits at y = 35 and each next
            // one 25 lower, so the first three extensions go at y = 35, 60 and 85. The code sets
            // no scrolling or wrapping for a long list.
            int iPos = iStartSpacing;

            _listExtensionFields = ComponentExtensionList.GetAll();
            foreach (ComponentExtension ce in _listExtensionFields)
            {
                // Name gets the "cb" prefix, Text is the plain extension name, and Tag holds the
                // extension object, so later code can recover which extension a box stands for.
                UltraCheckEditor cb = new UltraCheckEditor { Location = new System.Drawing.Point(xStart, iPos), Name = "cb" + ce.Name, Text = ce.Name, Tag = ce };
                ugbExtensionFields.Controls.Add(cb);
                iPos += iVerticalSpacing;
            }
        }

        /// <summary>
        /// Maps a check name to its group box through the check's position in _definedChecks. It
        /// only works after Load has filled that list. If names repeat, the first match wins, and
        /// an unknown name returns null.
        /// </summary>
        private UltraGroupBox FindCheckGroupBox(string checkName)
        {
            for (int i = 0; i < _definedChecks.Count; i++)
            {
                if (checkName == _definedChecks[i].Name)
                {
                    return FindCheckGroupBox(i);
                }
            }

            return null;
        }

        private UltraGroupBox FindCheckGroupBox(int index)
        {
            // Group names are 1-based while check indexes are 0-based: index 0 looks for
            // "ugpCheck1" and index 7 for "ugpCheck8". The match is on Control.Name, not on the
            // field name.
            string groupName = "ugpCheck" + (index + 1).ToString();
            foreach (Control c in utpcChecks.Controls)
            {
                if (c.Name == groupName)
                {
                    // The cast assumes any control with a ugpCheck name on this page is an
                    // UltraGroupBox. Any other control type with that name would throw
                    // InvalidCastException.
                    return (UltraGroupBox)c;
                }
            }

            return null;
        }

        /// <summary>
        /// Only ticks boxes and never unticks them. Any entry that matches no control is ignored.
        /// </summary>
        private void SetColumnsToDisplay()
        {
            foreach (ColumnLayout cl in _listDisplayColumns)
            {
                // The "CE>" test must come before the general ">" test, because extension names
                // also contain ">" and would otherwise be treated as check columns.
                if (cl.ColumnName.StartsWith("CE>"))
                {
                    SetComponentExtensionChecked(cl);
                }
                else if (cl.ColumnName.Contains(">"))
                {
                    SetCheckChecked(cl);
                }
                else
                {
                    SetStandardChecked(cl);
                }
            }
            cbComment.Checked = _allowComment;
        }

        /// <summary>
        /// Splits at the first '&gt;', so "Oil Change&gt;cbInterval" gives the group name "Oil
        /// Change" and the control name "cbInterval". A name such as "A&gt;B&gt;C" gives group "A"
        /// and control "B&gt;C".
        /// </summary>
        private void SetCheckChecked(ColumnLayout checkedColumn)
        {
            //Checks are given in the form "GroupName>ControlName"
            int sepPos = checkedColumn.ColumnName.IndexOf('>');
            string groupName = checkedColumn.ColumnName.Substring(0, sepPos);
            string controlName = checkedColumn.ColumnName.Substring(sepPos + 1);
            // The group part is looked up as a check name, not as a control name. Columns for
            // checks that are no longer defined therefore return null and are dropped here.
            UltraGroupBox checkGroup = FindCheckGroupBox(groupName);
            if (checkGroup == null)
            {
                return;
            }

            // The control is searched for only within the matched group, so the same control name
            // can appear in every check group without clashing.
            UltraCheckEditor checkControl = SearchControls(checkGroup, controlName);
            if (checkControl != null)
            {
                checkControl.Checked = true;
            }
        }

        /// <summary>
        /// Takes everything after the first '&gt;', so "CE&gt;Colour" searches for "Colour". When
        /// the extensions tab was hidden, ugbExtensionFields holds no generated boxes for these
        /// entries to match.
        /// </summary>
        private void SetComponentExtensionChecked(ColumnLayout checkedColumn)
        {
            //Component Extensions given in the form "CE>ExtensionName"
            int sepPos = checkedColumn.ColumnName.IndexOf('>');
            string controlName = checkedColumn.ColumnName.Substring(sepPos + 1);
            UltraCheckEditor checkControl = SearchControls(ugbExtensionFields, controlName);
            if (checkControl != null)
            {
                checkControl.Checked = true;
            }
        }

        /// <summary>
        /// The whole column name is used as the search key, with no prefix removed.
        /// </summary>
        private void SetStandardChecked(ColumnLayout checkedColumn)
        {
            //Standard column names are just the name
            UltraCheckEditor checkControl = SearchControls(panelControls, checkedColumn.ColumnName);
            if (checkControl != null)
            {
                checkControl.Checked = true;
            }
        }
    }
}
