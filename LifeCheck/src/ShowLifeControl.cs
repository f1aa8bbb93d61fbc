/*
 * Lets the user set component filters, runs a search in the background, and shows the components
 * that remain either in the tree or in an exported Excel workbook. A search starts in
 * bnSearch_Click and continues in backgroundWorker1_DoWork. That method loads candidates from the
 * data layer using the database-side criteria, drops items with FilterResultsByLife and
 * FilterResultsByParts, then detaches parents that are missing from the result.
 * backgroundWorker1_RunWorkerCompleted then calls DisplayResults or DisplayResultsExcel. Filter
 * state lives partly in the controls and partly in the _selected* fields; SaveReportFilters and
 * ShowReport copy it to and from a LifeReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using CALDARIO.LifeCheckDal;
using LifeCheckSetting = CALDARIO.LifeCheck.LifeCheckSettings.LifeCheckSetting;
using Resources = CALDARIO.LifeCheck.Properties.Resources;
using Settings = CALDARIO.LifeCheck.Properties.Settings;
using Utility = CALDARIO.Common.Utility;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// GUI Control to retrieve and report on a list of components, filtered by various pieces of criteria.
    /// </summary>
    public partial class ShowLifeControl : LifeCheckMainPanel
    {
        #region Properties & Fields

        private readonly PartListCache _cachePartsList = new PartListCache();
        private LifeReport _loadedReport;
        /// <summary>
        /// Item index, and DataValue, of the "Any Limit" scope entry. ShowLifeControl_Load sets it
        /// to one past the last check name, so it depends on how many checks are loaded.
        /// </summary>
        private int _anyScopeIndex;
        /// <summary>
        /// Results of the last search. The background worker replaces this list, then
        /// DisplayResults and DisplayResultsExcel read it.
        /// </summary>
        private ComponentList _selectedComponents = new ComponentList();
        private CheckName _serviceCheck = new CheckName();
        /// <summary>
        /// Part numbers chosen in the parts dialog; an empty list means no part filter.
        /// FilterResultsByParts matches against it, and backgroundWorker1_DoWork turns it into part
        /// IDs for the query.
        /// </summary>
        private List<string> _selectedParts = new List<string>();
        private List<string> _selectedPartClasses = new List<string>();
        /// <summary>
        /// Scope index of the "Service" entry. Indices 0 to 3 below it are the fixed race, test and
        /// two duration limits; indices above it, up to _anyScopeIndex, are check names.
        /// </summary>
        private int _serviceScopeindex = 4;

        /// <summary>
        /// Size of the left panel, saved when it collapses so that expanding can grow back to it.
        /// </summary>
        private int _panelLeftExpandedWidth;
        private int _panelLeftExpandedHeight;
        private bool _expanding;
        /// <summary>
        /// Drives the collapse and expand animation; each 5 ms tick moves the panel edge by 10
        /// pixels.
        /// </summary>
        private Timer _expandTimer = new Timer { Interval = 5 };

        // IDs that were selected from the Location button may contain more than just user selected IDs
        List<int> _selectedLocationIds = null;
        #endregion

        #region Initialisation

        public ShowLifeControl()
        {
            InitializeComponent();
            // Selects "Screen" (DataValue 0) so results go to the tree unless the user picks
            // Excel.
            comboOutputType.SelectedIndex = 0;
        }

        public override void OnPanelClosing()
        {
            tvComponents.CloseFindForm();

            // save the column layout
            ColumnLayoutList layoutList = tvComponents.GetLayout();
            // Assigns the layout string without calling Settings.Default.Save, unlike
            // tvComponents_OnTreeColumnsChanged, which saves straight away.
            Settings.Default.ShowLifeFormColumns = layoutList.ToString();
        }

        public override void OnPanelOpening()
        {
            // panel not required as not showing message in this control
            ultraStatusBar1.SendToBack();
        }

        private void ShowLifeControl_Load(object sender, EventArgs e)
        {
            // set up the column layout
            ColumnLayoutList defaultCols = ColumnLayoutList.FromString(Settings.Default.DefaultShowLifeFormColumns);
            ColumnLayoutList customCols = ColumnLayoutList.FromString(Settings.Default.ShowLifeFormColumns);
            // Both layouts are parsed from settings strings. The custom one is the string written
            // back by OnPanelClosing and tvComponents_OnTreeColumnsChanged.
            tvComponents.InitializeDisplay(BasicComponentTree.DISPLAYMODE.showlife, defaultCols, customCols, false, false);
            tvComponents.Title = "Show Life";

            // register for this event 
            tvComponents.OnTreeColumnsChanged += tvComponents_OnTreeColumnsChanged;

            // Scope values
            CircuitList circuits = CircuitList.GetAll();
            Circuit circuit = new Circuit { Name = "None" };
            circuits.Insert(0, circuit);

            // Scope entries are added so that each DataValue equals its position in the list.
            // FilterResultsByLife reads the DataValue while ShowReport restores by SelectedIndex,
            // which only works while the two stay equal. The first four labels come from settings,
            // falling back to the quoted defaults.
            ddlLifeScope.Items.Add(0, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.LimitLabel1, "Race") + " Limit");
            ddlLifeScope.Items.Add(1, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.LimitLabel2, "Test") + " Limit");
            ddlLifeScope.Items.Add(2, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.DurationLabel1, "Time 1") + " Limit");
            ddlLifeScope.Items.Add(3, GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.DurationLabel2, "Time 2") + " Limit");

            ddlLifeScope.Items.Add(_serviceScopeindex, "Service");
            int i = _serviceScopeindex + 1;

            var checks = CheckNameList.GetAll();
            foreach (CheckName detail in checks)
            {
                // A check named "Service" is skipped because it already has the fixed entry at
                // _serviceScopeindex. For example, checks Service, Crack and Torque give Crack 5,
                // Torque 6 and Any Limit 7.
                if (detail.Name != "Service")
                {
                    ddlLifeScope.Items.Add(i++, detail.Name);
                }
            }
            // index used to check for any checkname, basically last index
            _anyScopeIndex = i;
            ddlLifeScope.Items.Add(_anyScopeIndex, "Any Limit");

            // Selecting index 0 raises ddlLifeScope_SelectionChanged, which decides which of the
            // distance and time panels is enabled.
            ddlLifeScope.SelectedIndex = 0;

            // Component Status
            ComponentStatusList statuses = new ComponentStatusList();
            // The global statuses are copied into a new list, so inserting "<Any>" at position 0
            // does not change the global list.
            statuses.AddRange(GlobalSettings.Instance.ComponentStatuses);
            statuses.Insert(0, new ComponentStatus("<Any>"));
            comboComponentStatus.DataSource = statuses;
            comboComponentStatus.DisplayMember = "Name";
            comboComponentStatus.ValueMember = "Id";
            comboComponentStatus.SelectedIndex = 0;

            // Teams
            Teams teams = Teams.GetAll();
            // Index 0 is "<Any>"; backgroundWorker1_DoWork and SaveReportFilters both turn that
            // index into team ID 0.
            teams.Insert(0, new Team("<Any>"));
            comboTeam.DataSource = teams;
            comboTeam.DisplayMember = "Name";
            comboTeam.ValueMember = "Id";
            comboTeam.SelectedIndex = 0;

            // helper class to cache parts, when we search we can look up quicker when looking up the part class
            _cachePartsList.Reset();
        }


        /// <summary>
        /// Runs when the tree's columns change. It saves the layout to settings at once and redraws
        /// the current results so the new columns are filled, then returns true.
        /// </summary>
        private bool tvComponents_OnTreeColumnsChanged(ColumnLayoutList columns)
        {
            // save the column layout
            Settings.Default.ShowLifeFormColumns = columns.ToString();
            Settings.Default.Save();

            DisplayResults();

            return true;
        }

        #endregion

        #region eventhandling

        private void cbSimulate_CheckedChanged(object sender, EventArgs e)
        {
            panelSimulation.Enabled = cbSimulate.Checked;
        }

        private void bnSelectParts_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current selection; cancelling leaves both the field and
            // the text box unchanged.
            FormSelectParts dlg = new FormSelectParts(_selectedParts);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _selectedParts = dlg.PartsSelected;
                // An empty selection shows the ALL marker, which SaveReportFilters reads as no
                // part filter.
                tbSelectedParts.Text = _selectedParts.Count == 0 ? LifeReport.ALL : Utility.ListToString(_selectedParts, LifeReport.delimiter);
            }
        }

        private void bnSelectPartClasses_Click(object sender, EventArgs e)
        {
            FormSelectPartClasses dlg = new FormSelectPartClasses(_selectedPartClasses);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _selectedPartClasses = dlg.SelectedItems();
                tbSelectedPartClasses.Text = _selectedPartClasses.Count == 0 ? LifeReport.ALL : Utility.ListToString(_selectedPartClasses, LifeReport.delimiter);
            }
        }

        private void bnLocationSelect_Click(object sender, EventArgs e)
        {
            // The current text is passed in as the starting selection, and whether holding areas
            // are offered follows cbIncludeHolding.
            FormSelectLocations dlg = new FormSelectLocations(tbSelectedLocations.Text, includeSelectAll: true, includeHolding: cbIncludeHolding.Checked);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var response = dlg.SelectedItems();
                var text = response.Item1;
                // The text box keeps the display text while the IDs go to the query in
                // backgroundWorker1_DoWork, so both are updated together.
                _selectedLocationIds = response.Item2;

                tbSelectedLocations.Text = text;
            }
        }

        private void rbLife_CheckedChanged(object sender, EventArgs e)
        {
            // The limit, scope and time settings only apply to Less than and More than, so the
            // panel is disabled for All, New Only and Used Only. Only All, Less than and More than
            // are wired to this handler.
            panelLifeDistance.Enabled = !rbLifeAll.Checked && !rbNewComponentsOnly.Checked && !rbUsedComponentsOnly.Checked;
        }

        private void ddlLifeScope_SelectionChanged(object sender, EventArgs e)
        {
            // Time limits apply to the two duration scopes (indices 2 and 3) and to Any Limit.
            // Distance applies to every other scope and also to Any Limit, so Any Limit enables
            // both panels.
            panelTime.Enabled = ddlLifeScope.SelectedIndex == 2 ||
                                ddlLifeScope.SelectedIndex == 3 ||
                                ddlLifeScope.SelectedIndex == _anyScopeIndex;
            panelDistance.Enabled = !panelTime.Enabled || ddlLifeScope.SelectedIndex == _anyScopeIndex;
        }

        /// <summary>
        /// Run the search in the background and show the progress panel
        /// </summary>
        private void bnSearch_Click(object sender, EventArgs e)
        {
            // Ignores clicks while a search is still running, so the worker is never started
            // twice.
            if (backgroundWorker1.IsBusy)
            {
                return;
            }

            // Emptied up front; the worker later assigns a whole new list, so the list stays empty
            // if the worker fails before that assignment.
            _selectedComponents.Clear();

            // centre the progress panel over the tree
            panelProgress.Left = (tvComponents.Width - panelProgress.Width) / 2 + tvComponents.Location.X;
            // Centres the progress panel over the tree. With a tree 720 wide at X 280 and a panel
            // 550 wide, Left is (720 - 550) / 2 + 280 = 365.
            panelProgress.Top = (this.Height - panelProgress.Height) / 2;
            panelProgress.Visible = true;
            tvComponents.Visible = false;

            // Resets the progress bar to an empty range; RefreshTree and the Excel exporter are
            // later given this same bar.
            upbProgress.Maximum = 0;
            upbProgress.Minimum = 0;
            upbProgress.Value = 0;

            // The wait cursor, hidden tree and visible progress panel are all undone in
            // backgroundWorker1_RunWorkerCompleted.
            this.Cursor = Cursors.WaitCursor;
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Check for Component life remaining against the entered distance
        /// </summary>
        /// <param name="component">Component object to check</param>
        /// <param name="checks">Checkny value filter</param>
        /// <param name="distanceFilter">Distance filter</param>
        /// <returns>True to remove this item from the list</returns>
        private bool FilterResultsByLife(Component component, CheckNameList checks, int distanceFilter, int minutesFilter)
        {
            // Returns false to keep the component and true to drop it. Once a scope branch is
            // entered, any case that does not meet the criteria falls through to the final return
            // true, so the component is dropped. The index is the scope's DataValue, laid out as
            // in ShowLifeControl_Load.
            int index = (int)ddlLifeScope.SelectedItem.DataValue;
            if (rbLifeAll.Checked)
            {
                // show all results
                return false;
            }
            else if (rbNewComponentsOnly.Checked || rbUsedComponentsOnly.Checked)
            {
                // New Only drops anything that has run any distance; Used Only drops anything with
                // zero distance run.
                return rbNewComponentsOnly.Checked && component.DistanceRun > 0f ||
                       rbUsedComponentsOnly.Checked && component.DistanceRun == 0f;
            }
            else if (!(component.Lifed) && (index < _serviceScopeindex))
            {
                // we're not interested in unlifed parts unless Analyse Service is selected
            }
            else if (index == 0) // race life limit
            {
                // Kept only when the component has a non-zero race limit and its life left is at
                // or below (Less than) or at or above (More than) the entered distance. For
                // example, with Less than 100, a component with 80 left stays and one with 250
                // goes.
                if ((component.Lifed && component.LifeLimit1New != 0)
                    && ((rbLifeWorseThan.Checked && component.LifeLeft <= distanceFilter)
                    || (rbLifeBetterThan.Checked && component.LifeLeft >= distanceFilter)))
                {
                    // doesn't meet criteria
                    return false;
                }
            }
            else if (index == 1) // test life check
            {
                // Same rule as the race limit, applied to the test limit and its life left.
                if ((component.Lifed && component.LifeLimit2New != 0)
                    && ((rbLifeWorseThan.Checked && component.LifeTestLeft <= distanceFilter)
                    || (rbLifeBetterThan.Checked && component.LifeTestLeft >= distanceFilter)))
                {
                    // doesn't meet criteria
                    return false;
                }
            }
            else if (index == 2) // timeRun1 life check
            {
                if (component.Lifed && component.Duration1New != 0)
                {
                    // Time left is the limit minus the time run, compared with the entered hours
                    // and minutes as minutes. A limit of 300 with 120 run leaves 180, which passes
                    // Less than 300.
                    int timeLeft = component.Duration1New - component.Duration1Run;
                    if ((rbLifeWorseThan.Checked && timeLeft <= minutesFilter) ||
                        (rbLifeBetterThan.Checked && timeLeft >= minutesFilter))
                    {
                        // doesn't meet criteria
                        return false;
                    }
                }
            }
            else if (index == 3) // timeRun2 life check
            {
                if (component.Lifed && component.Duration2New != 0)
                {
                    int timeLeft = component.Duration2New - component.Duration2Run;
                    if ((rbLifeWorseThan.Checked && timeLeft <= minutesFilter) ||
                        (rbLifeBetterThan.Checked && timeLeft >= minutesFilter))
                    {
                        // doesn't meet criteria
                        return false;
                    }
                }
            }
            else if (index < _anyScopeIndex)
            {
                // check on the check name selected
                CheckName check = checks.Find(ddlLifeScope.SelectedItem.DisplayText);
                // The check is looked up by the scope's display text; if no check of that name
                // exists, the component falls through and is dropped.
                if (check != null)
                {
                    CheckValue value = check.GetValue(component);
                    // A check is judged on its distance life when it has one, otherwise on its
                    // race duration; a check with neither drops the component.
                    if (value.LifeNew != 0)
                    {
                        // life check
                        if ((rbLifeWorseThan.Checked && value.LifeLeft <= distanceFilter)
                            || (rbLifeBetterThan.Checked && value.LifeLeft >= distanceFilter))
                        {
                            // doesn't meet criteria
                            return false;
                        }
                    }
                    else if (value.DurationRaceNew != 0)
                    {
                        if ((rbLifeWorseThan.Checked && value.DurationRaceLeft <= minutesFilter) ||
                            (rbLifeBetterThan.Checked && value.DurationRaceLeft >= minutesFilter))
                        {
                            // doesn't meet criteria
                            return false;
                        }
                    }
                    else
                    {
                        // not lifed, or doens't have any checks, nothing to make next to
                        return true;
                    }
                }
            }
            else // any life check , includes Race, Test, and Checks
            {
                // move all the data into generic lists for comparison
                List<double> lifelefts = new List<double>();
                // Collects every limit the component has: the race and test lives and both
                // durations when it is lifed, plus each check's distance or, if it has none, its
                // duration.
                List<int> timelefts = new List<int>();

                if (component.Lifed)
                {
                    if (component.LifeLimit1New != 0)
                    {
                        lifelefts.Add(component.LifeLeft);
                    }

                    if (component.LifeLimit2New != 0)
                    {
                        lifelefts.Add(component.LifeTestLeft);
                    }

                    if (component.Duration1New != 0)
                    {
                        timelefts.Add(component.Duration1New - component.Duration1Run);
                    }

                    if (component.Duration2New != 0)
                    {
                        timelefts.Add(component.Duration2New - component.Duration2Run);
                    }
                }

                foreach (CheckValue value in component.CheckValues)
                {
                    if (value.LifeNew != 0)
                    {
                        lifelefts.Add(value.LifeLeft);
                    }
                    else if (value.DurationRaceNew != 0)
                    {
                        timelefts.Add(value.DurationRaceLeft);
                    }
                }

                // An unlifed component with no checks has nothing to compare and is dropped. A
                // lifed one with no non-zero limits also ends at the final return true.
                if (!(component.Lifed) && (lifelefts.Count == 0) && (timelefts.Count == 0))
                {
                    // non lifed part with no checks, skip this test
                    return true;
                }

                // check all the life (distance) leftovers
                foreach (double life in lifelefts)
                {
                    // Any single limit meeting the condition keeps the component. With Less than
                    // 100 and lives left of 250 and 80, the 80 keeps it.
                    if ((rbLifeWorseThan.Checked && life <= distanceFilter)
                        || (rbLifeBetterThan.Checked && life >= distanceFilter))
                    {
                        // doesn't meet criteria
                        return false;
                    }
                }

                // check all the time leftovers
                foreach (int timeLeft in timelefts)
                {
                    // Time limits are compared with the minutes value, not with the distance.
                    if ((rbLifeWorseThan.Checked && timeLeft <= minutesFilter)
                        || (rbLifeBetterThan.Checked && timeLeft >= minutesFilter))
                    {
                        // doesn't meet criteria
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Check for Serial or Batch number
        /// </summary>
        /// <param name="component">Component object to check</param>
        /// <returns>True to remove this item from the list </returns>
        private bool FilterResultsByParts(Component component)
        {
            // Returns true to drop. An empty part list lets every part number through; otherwise
            // the part number must be in the list.
            if ((_selectedParts.Count != 0)&& (!_selectedParts.Contains(component.PartNumber)))
            {
                // doesn't meet criteria
                return true;
            }

            // An empty issue or batch box means no filter on it. A non-empty box must equal the
            // component's value exactly, using ordinal, case-sensitive comparison.
            if (((tbIssueNumber.Text != "") && (component.IssueNumber != tbIssueNumber.Text))
                || ((tbBatchNumber.Text != "") && (component.BatchNumber != tbBatchNumber.Text)))
            {
                // doesn't meet criteria
                return true;
            }
            return false;
        }

        /// <summary>
        /// Display results in the Control tree
        /// </summary>
        private void DisplayResults()
        {
            // BeginUpdate is paired with EndUpdate on both the early return and the normal path.
            tvComponents.BeginUpdate();
            tvComponents.Nodes.Clear();

            // set the distance simulation value
            tvComponents.SimulatedDistance = cbSimulate.Checked ? (int)nupSimulateDistance.Value : 0;

            // if a large number of results, prompt user to allow us to continue
            int warningThreshold = int.Parse(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.MaxNodes, "3000"));
            // The threshold comes from the MaxNodes setting, or 3000 when unset. Above it the user
            // must answer Yes, otherwise the tree is left empty; No is the default button.
            int totalResults = _selectedComponents.Count;
            if ((totalResults > warningThreshold)
                && MessageBox.Show(String.Format("There are a very large number of results ({0}).\nThese will take a significant amount of time to display!\n\nPlease confirm you want to continue...",
                                                    totalResults),
                                    "Confirm Continue",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                tvComponents.EndUpdate();
                return;
            }

            // display filtered list
            tvComponents.RefreshTree(_selectedComponents, false, upbProgress);
            // The first count is the tree's top-level nodes and the second is the size of the
            // filtered list, so child components make the second larger.
            ultraStatusBar1.Text  = String.Format("{0} Top Components Found (of {1} total)", tvComponents.Nodes.Count, totalResults);

            tvComponents.EndUpdate();
        }

        private void DisplayResultsExcel()
        {
            // An empty result stops the export before the file dialog opens.
            if (_selectedComponents.Count == 0)
            {
                MessageBox.Show("There is no data to Export", "Export Error");
                return;
            }

            SaveFileDialog dlg = new SaveFileDialog
                                     {
                                         FileName = "ShowLife.xlsx",
                                         Filter = Resources.MicrosoftExcelSpecification
                                     };
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {

                // export report to Excel and open in user's default application  
                ExcelExporter exporter = new ExcelExporter();
                exporter.ExportComponents(tvComponents, _selectedComponents, dlg.FileName, upbProgress);
                // After the export, the saved file is started as a process so it opens.
                // EnableRaisingEvents is false, so nothing watches for it to exit.
                Process showLifeExcelFilename = new Process();
                showLifeExcelFilename.EnableRaisingEvents = false;
                showLifeExcelFilename.StartInfo.FileName = dlg.FileName;
                showLifeExcelFilename.Start();
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The part-class filter goes to the query as one delimited string: empty for ALL,
            // otherwise the box text with a trailing delimiter added. This method reads the filter
            // controls directly and leaves its results in _selectedComponents for
            // RunWorkerCompleted.
            string partclasses = tbSelectedPartClasses.Text == LifeReport.ALL
                                     ? ""
                                     : tbSelectedPartClasses.Text + LifeReport.delimiter;

            // convert selected parts into a list of component ID's
            List<int> selectedPartIDs = new List<int>();
            if (_selectedParts.Count != 0)
            {
                // Each part number found in the full part list is turned into its ID and removed
                // from that list. A repeated number therefore adds its ID once, and an unknown
                // number adds nothing.
                PartList parts = PartList.GetParts();
                foreach (string partNumber in _selectedParts)
                {
                    Part part = parts.Find(partNumber);
                    if (part != null)
                    {
                        selectedPartIDs.Add(part.ID);
                        parts.Remove(part);
                    }
                }
            }

            // get the DB criteria selections
            int statusid = ((ComponentStatus)comboComponentStatus.SelectedItem.ListObject).Id;
            // Index 0 ("<Any>"), or no selection, gives team 0.
            int teamid = comboTeam.SelectedIndex <= 0 ? 0 : ((Team)comboTeam.SelectedItem.ListObject).Id;

            // load all components
            Stopwatch sw = Stopwatch.StartNew();

            // Unchecked options are passed on as -1 for expiry days and history months, and as
            // DateTime.MinValue for the changed-after date.
            int expiryDays = cbExpiryDays.Checked ? (int)nupExpiryDays.Value : -1;
            int historyMonths = cbHistoryCheck.Checked ? (int)nupHistoryMonths.Value : -1;
            DateTime changedAfter = cbChangedAfter.Checked ? dteChangedDate.DateTime : System.DateTime.MinValue;

            _selectedComponents = ComponentList.GetAllForLife(
                _selectedLocationIds,
                cbIncludeHolding.Checked,
                teamid,
                cbIncludeNotOwned.Checked,
                partclasses, 
                selectedPartIDs,
                statusid,
                expiryDays,
                historyMonths,
                changedAfter,
                tvComponents.DisplayColumnNames
            );

            sw.Stop();
            var t = sw.Elapsed;
            // Milliseconds / 10 gives hundredths, so 1.234 s prints as 00:00:01.23.
            var tstamp = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", t.Hours, t.Minutes, t.Seconds, t.Milliseconds/10);
            Console.WriteLine(" GetAllForLife: took "+tstamp);
            // The stopwatch restarts after each stage, so each log line times only that stage.
            sw.Restart();

            // apply any filters to the result list
            CheckNameList checks = CheckNameList.GetAll();

            Console.WriteLine($" Filtering {_selectedComponents.Count} Components");

            // The time limit is converted to minutes; the default of 5 hours and 00 minutes gives
            // 300.
            int compareDistance = (int)nupDistance.Value;
            int compareMinutes = (ntbTimeHours.IntValue * 60) + ntbTimeMinutes.IntValue;

            // The index only advances when the item is kept, because RemoveAt shifts the next item
            // into position i. With A, B, C and B dropped at i = 1, C moves to index 1 and is
            // tested next. The parts filter only runs when the life filter keeps the item.
            for (int i = 0; i < _selectedComponents.Count; )
            {
                Component component = _selectedComponents[i];

                if (FilterResultsByLife(component, checks, compareDistance, compareMinutes) ||
                    FilterResultsByParts(component))
                {
                    _selectedComponents.RemoveAt(i);     // delete the item if it fails the filter tests
                }
                else
                {
                    ++i;
                }
            }
            sw.Stop();
            t = sw.Elapsed;
            tstamp = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", t.Hours, t.Minutes, t.Seconds, t.Milliseconds/10);
            Console.WriteLine(" Initial Filter : took "+tstamp);
            Console.WriteLine($" {_selectedComponents.Count} Components Remain After Filter");
            sw.Restart();

            // check for parent components that aren't in the set any longer, if so reset to zero
            foreach (Component component in _selectedComponents)
            {
                // Every component is compared with every other, so this step grows with the square
                // of the result count. Parents are looked up among the filtered results only, so a
                // parent dropped by the filters also counts as missing.
                if ( component.ParentId != 0 &&
                     !_selectedComponents.Any( component2 =>
                     {
                         return component.ParentId == component2.Id;
                     }))
                {
                    component.ParentId = 0;     // make sure we don't have any parents that aren't in the list for the treenodes
                }
            }

            sw.Stop();
            t = sw.Elapsed;
            tstamp = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", t.Hours, t.Minutes, t.Seconds, t.Milliseconds/10);
            Console.WriteLine(" Secondary Filter : took "+tstamp);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Index 0 is "Screen" and 1 is "Microsoft Excel". A failed search shows its error and
            // no results.
            if (e.Error != null)
            {
                MessageBox.Show("The search failed, the error was " + e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (comboOutputType.SelectedIndex == 0)
            {
                DisplayResults();
            }
            else
            {
                DisplayResultsExcel();
            }

            // The progress panel, the tree and the cursor are restored whatever the outcome,
            // errors included.
            panelProgress.Visible = false;
            tvComponents.Visible = true;
            this.Cursor = Cursors.Default;

            // make sure any retire clicks are true to the report selections
            tvComponents.AllowComponentRetireOption = cbHistoryCheck.Checked;

            // if showing changed after history reset the date so we don't keep showing the same set of data
            if (cbChangedAfter.Checked && e.Error == null)
            {
                // dteChangedDate is bound to the ReportChangedSinceLast setting with
                // OnPropertyChanged updates, so moving it to now also updates that setting.
                dteChangedDate.DateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Load a Report
        /// </summary>
        private void bnLoadReport_Click(object sender, EventArgs e)
        {
            // Check reports folder is usable
            string startDir = Path.Combine(Application.StartupPath, "Reports");
            // The reports folder comes from settings, falling back to a Reports folder beside the
            // executable; a folder that cannot be created ends the load with an error message.
            string reportFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(CALDARIO.LifeCheck.LifeCheckSettings.LifeCheckSetting.ReportsFolder,
                                                                            startDir);
            // Create the directory if it doesn't exist
            if (!Directory.Exists(reportFolder))
            {
                try
                {
                    Directory.CreateDirectory(reportFolder);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to create the output reports folder " + reportFolder + ", the error was " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            FormReportLoad dlg = new FormReportLoad(LifeReport.LifeReportExtension);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string reportName = dlg.SelectedReportName;
                // An empty name from the dialog means there is nothing to load.
                if (reportName != String.Empty)
                {
                    LifeReport report = new LifeReport();
                    try
                    {
                        // A ReportException from any step in this block is caught, and the
                        // remaining steps of the load are skipped.
                        report.Load(reportName);

                        // need to get the list of location IDs that will need to be included
                        FormSelectLocations dlg2 = new FormSelectLocations(report.Locations.Count == 0 ? LifeReport.ALL : Utility.ListToString(report.Locations, LifeReport.delimiter), includeSelectAll: true, includeHolding: report.IncludeHolding);
                        // The location dialog is preloaded with the report's locations so their
                        // IDs can be resolved; its IDs are taken after it closes, whichever button
                        // closed it.
                        dlg2.ShowDialog();
                        var locations = dlg2.SelectedItems();
                        _selectedLocationIds = locations.Item2;

                        // Columns are only replaced when the report stores some; otherwise the
                        // current layout stays.
                        if (report.DisplayColumns?.Count > 0)
                        {
                            tvComponents.UpdateColumns(report.DisplayColumns);
                        }

                        // ShowReport copies every filter onto the controls and makes this report
                        // the one that bnSaveReport_Click reuses.
                        ShowReport(report);
                    }
                    catch (ReportException)
                    {
                        // Error is already dsiplayed in a message box
                    }
                }
            }
        }

        /// <summary>
        /// Save a Report
        /// </summary>
        private void bnSaveReport_Click(object sender, EventArgs e)
        {
            // The last loaded report object is reused, so saving after a load starts from that
            // report; otherwise a new one is created.
            if (_loadedReport == null)
            {
                _loadedReport = new LifeReport();
            }
            // The current filters are copied into the report before the save dialog is shown.
            SaveReportFilters(_loadedReport);

            FormReportSave dlg = new FormReportSave(_loadedReport);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Saved in the shared reports folder, which Load lists and the background service runs
                string folder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSetting.ReportsFolder, Path.Combine(Application.StartupPath, "Reports"));
                try
                {
                    // The folder is created if missing. Any exception here or from Save shows an
                    // error and skips the confirmation, and a non-zero result from Save also
                    // returns without it.
                    Directory.CreateDirectory(folder);
                    // -1: the user would not over-write a report of that name
                    if (_loadedReport.Save(Path.Combine(folder, _loadedReport.Name + LifeReport.LifeReportExtension)) != 0)
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Failed to save the report to folder " + folder + ", the error was " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Report saved ok
                MessageBox.Show("Report Saved", "Report Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } 
        }

        private void SaveReportFilters(LifeReport report)
        {
            if (tbSelectedLocations.Text != CALDARIO.LifeCheck.LifeReport.ALL)
            {
                // Location names are split out of the display text on the first character of the
                // delimiter; the ALL marker clears the list instead.
                report.Locations = CALDARIO.Common.Utility.ListFromString(tbSelectedLocations.Text, 
                                                                        LifeReport.delimiter[0], true);
            }
            else
            {
                report.Locations.Clear();
            }

            // Team index 0 ("<Any>") is stored as team ID 0, which ShowReport maps back to index
            // 0.
            report.TeamId = comboTeam.SelectedIndex <= 0 ? 0 : ((Team)comboTeam.SelectedItem.ListObject).Id;
            report.NonOwnedComponents = cbIncludeNotOwned.Checked;
            report.IncludeHolding = cbIncludeHolding.Checked;

            if (tbSelectedParts.Text != CALDARIO.LifeCheck.LifeReport.ALL)
            {
                report.Parts = CALDARIO.Common.Utility.ListFromString(tbSelectedParts.Text,
                                                                        LifeReport.delimiter[0], true);
            }
            else
            {
                report.Parts.Clear();
            }

            report.BatchNumber = tbBatchNumber.Text;
            report.IssueNumber = tbIssueNumber.Text;

            if (tbSelectedPartClasses.Text != CALDARIO.LifeCheck.LifeReport.ALL)
            {
                report.PartClasses = CALDARIO.Common.Utility.ListFromString(tbSelectedPartClasses.Text,
                                                                        LifeReport.delimiter[0], true);
            }
            else
            {
                report.PartClasses.Clear();
            }

            // Life Distance
            var distMinutes = (int)nupDistance.Value;
            // Distance and minutes are worked out here, but for All the report stores zeros and
            // the race type instead.
            int timeMinutes = ntbTimeHours.IntValue * 60 + ntbTimeMinutes.IntValue;
            if (rbLifeAll.Checked)
            {
                report.SetFilterOnLife(LifeReport.Lifefilter.All, 0, 0, LifeReport.Lifetype.Race, "");
            }
            else
            {
                // New Only and Used Only are stored as such, "More than" (rbLifeBetterThan) as More
                // and "Less than" as LessThan, the filters the report runs with. ShowReport reads
                // them back the same way.
                LifeReport.Lifefilter filter = rbNewComponentsOnly.Checked ? LifeReport.Lifefilter.NewOnly
                                                    : rbUsedComponentsOnly.Checked ? LifeReport.Lifefilter.UsedOnly
                                                    : rbLifeBetterThan.Checked ? LifeReport.Lifefilter.More
                                                    : LifeReport.Lifefilter.LessThan;
                // The scope's DataValue is stored as the life type, and its display text is stored
                // as well; ShowReport restores the scope by position from that type.
                report.SetFilterOnLife(filter, distMinutes, timeMinutes,
                                        (LifeReport.Lifetype)ddlLifeScope.SelectedItem.DataValue,
                                        ddlLifeScope.SelectedItem.DisplayText);
            }

            // The simulation is saved as on whenever the simulated distance is non-zero; the
            // checkbox state is not read here.
            if (nupSimulateDistance.Value != 0)
            {
                const int ColumnNotUsed = 0;
                report.SetSimulateDistance(true, (int)nupSimulateDistance.Value, ColumnNotUsed);
            }
            else
            {
                report.SetSimulateDistance(false, 0, 0);
            }

            // A status DataValue of -1 is stored as 0.
            report.ComponentStatus = (int)comboComponentStatus.SelectedItem.DataValue == -1
                                         ? 0
                                         : (int)comboComponentStatus.SelectedItem.DataValue;

            if (cbHistoryCheck.Checked)
            {
                report.HistoryMonths = (int)nupHistoryMonths.Value;
            }
            else
            {
                // 0 months is read back as no history filter.
                report.HistoryMonths = 0;
            }
            // An unchecked changed-after option is stored as DateTime.MinValue, whose Ticks value
            // of 0 is what ShowReport treats as off.
            report.ChangedSinceDate = cbChangedAfter.Checked ? dteChangedDate.DateTime : DateTime.MinValue;

            report.DisplayColumns = tvComponents.DisplayColumns;
        }

        /// <summary>
        /// Displays the report filters on the GUI
        /// </summary>
        /// <param name="report">The report to show</param>
        private void ShowReport(LifeReport report)
        {
            // This report becomes the one that bnSaveReport_Click saves into next.
            _loadedReport = report;
            tbSelectedLocations.Text = _loadedReport.Locations.Count == 0 ? LifeReport.ALL :
                                            CALDARIO.Common.Utility.ListToString(_loadedReport.Locations, LifeReport.delimiter);

            // Team 0 selects "<Any>" at index 0. A team whose name is no longer listed leaves the
            // combo unchanged.
            if (report.TeamId != 0)
            {
                Team team = Team.GetDetails(report.TeamId);
                int index = comboTeam.FindStringExact(team.Name);
                if (index != -1)
                {
                    comboTeam.SelectedIndex = index;
                }
            }
            else
            {
                comboTeam.SelectedIndex = 0;
            }
            cbIncludeNotOwned.Checked = report.NonOwnedComponents;
            cbIncludeHolding.Checked = report.IncludeHolding;

            if (_loadedReport.Parts.Count == 0)
            {
                tbSelectedParts.Text = LifeReport.ALL;
                _selectedParts.Clear();
            }
            else
            {
                tbSelectedParts.Text = Utility.ListToString(_loadedReport.Parts, LifeReport.delimiter);
                // The field and the report now share one list object, so clearing one, as
                // bnReset_Click does, also empties the other; part classes below behave the same
                // way.
                _selectedParts = _loadedReport.Parts;
            }

            tbBatchNumber.Text = _loadedReport.BatchNumber;
            tbIssueNumber.Text = _loadedReport.IssueNumber;

            if (_loadedReport.PartClasses.Count == 0)
            {
                tbSelectedPartClasses.Text = LifeReport.ALL;
                _selectedPartClasses.Clear();
            }
            else
            {
                tbSelectedPartClasses.Text = Utility.ListToString(_loadedReport.PartClasses, LifeReport.delimiter);
                _selectedPartClasses = _loadedReport.PartClasses;
            }

            if (_loadedReport.FilterOnLife == LifeReport.Lifefilter.All)
            {
                // Checking All fires rbLife_CheckedChanged, which disables the life panel.
                rbLifeAll.Checked = true;
                nupDistance.Value = 0;
            }
            else
            {
                // Setting one radio button to true clears the others in its container, so the
                // assignments that set false do not undo it.
                rbLifeBetterThan.Checked = _loadedReport.FilterOnLife == LifeReport.Lifefilter.More;
                rbLifeWorseThan.Checked = _loadedReport.FilterOnLife == LifeReport.Lifefilter.LessThan;
                rbNewComponentsOnly.Checked = _loadedReport.FilterOnLife == LifeReport.Lifefilter.NewOnly;
                rbUsedComponentsOnly.Checked = _loadedReport.FilterOnLife == LifeReport.Lifefilter.UsedOnly;
                nupDistance.Value = _loadedReport.LifeDistance;
                // The stored minutes are split back into hours and minutes: 300 gives 5 and 0.
                ntbTimeHours.Text = (_loadedReport.LifeMinutes / 60).ToString();
                ntbTimeMinutes.Text = (_loadedReport.LifeMinutes % 60).ToString();
                // The stored life type is used as the item position, which relies on the
                // DataValue-equals-position layout from ShowLifeControl_Load.
                ddlLifeScope.SelectedIndex = (int)_loadedReport.LifeType;
            }

            cbSimulate.Checked = _loadedReport.SimulateDistance;
            if (cbSimulate.Checked)
            {
                // Only read when simulation is on; otherwise the previous value stays.
                nupSimulateDistance.Value = _loadedReport.SimulatedDistance;
            }

            if (_loadedReport.ComponentStatus == -1)
            {
                comboComponentStatus.SelectedIndex = 0;
            }
            else
            {
                ComponentStatus status = GlobalSettings.Instance.ComponentStatuses.Find(_loadedReport.ComponentStatus);
                // The status is found by ID in the global list and then selected by name;
                // FindStringExact gives -1 when the name is not in the combo.
                comboComponentStatus.SelectedIndex = (status == null) ? 0 : comboComponentStatus.FindStringExact(status.Name);
            }

            cbHistoryCheck.Checked = _loadedReport.HistoryMonths != 0;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range, so
            // the stored months must fit 0 to 99999, as set in the designer.
            nupHistoryMonths.Value = _loadedReport.HistoryMonths;

            cbChangedAfter.Checked = _loadedReport.ChangedSinceDate.Ticks != 0;
            // Ticks 0 (DateTime.MinValue) means off, and the editor then shows today's date.
            dteChangedDate.Value = (_loadedReport.ChangedSinceDate.Ticks == 0) ? System.DateTime.Today : _loadedReport.ChangedSinceDate;
        }

        #endregion

        #region more filter events

        private void comboTeam_SelectionChanged(object sender, EventArgs e)
        {
            // The non-owned option only applies once a specific team is chosen; at "<Any>" it is
            // disabled and keeps its last value.
            cbIncludeNotOwned.Enabled = comboTeam.SelectedIndex > 0;
        }

        private void cbExpiryDays_CheckedChanged(object sender, EventArgs e)
        {
            // One chained assignment enables the label and the day count together.
            lblExpiryDays.Enabled = nupExpiryDays.Enabled = cbExpiryDays.Checked;
        }

        private void cbHistoryCheck_CheckedChanged(object sender, EventArgs e)
        {
            nupHistoryMonths.Enabled = cbHistoryCheck.Checked;
        }

        /// <summary>
        /// Reinitialise the filters back to thier original state
        /// </summary>
        private void bnReset_Click(object sender, EventArgs e)
        {
            // Only the filters below are reset. Batch and issue numbers, the distance, time and
            // scope, the expiry and history values, the simulated distance and the output type all
            // keep their current values.
            if (MessageBox.Show("Confirm Reset of LifeReport.ALL Filters", "Confirm", 
                MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Filters
                tbSelectedLocations.Text = CALDARIO.LifeCheck.LifeReport.ALL;
                tbSelectedParts.Text = CALDARIO.LifeCheck.LifeReport.ALL;
                tbSelectedPartClasses.Text = CALDARIO.LifeCheck.LifeReport.ALL;

                _selectedParts?.Clear();
                // The location ID list is emptied rather than set to null, so the next search
                // passes an empty list where, before any selection, it passed null.
                _selectedLocationIds?.Clear();
                _selectedPartClasses?.Clear();


                rbLifeAll.Checked = true;

                // Expiry
                cbExpiryDays.Checked = false;

                // Status
                comboComponentStatus.SelectedIndex = 0;

                // Department & Locations
                comboTeam.SelectedIndex = 0;
                // Left checked, matching its designer default.
                cbIncludeNotOwned.Checked = true;

                // Simulate
                cbSimulate.Checked = false;

                // History
                cbHistoryCheck.Checked = false;
                cbChangedAfter.Checked = false;
            }
        }

        private void cbChangedAfter_CheckedChanged(object sender, EventArgs e)
        {
            dteChangedDate.Enabled = cbChangedAfter.Checked;
        }
        #endregion

        #region Gear stack navigator

        /// <summary>
        /// Width at or below which the left panel counts as collapsed.
        /// </summary>
        private static int PanelLeftCollapsedWidth = 25;
        private static int PanelLeftCollapsedHeight = 25;


        private void bnCollapse_Click(object sender, EventArgs e)
        {
            // A collapsed panel expands back to the saved size; otherwise the current size is
            // saved first and the panel collapses.
            if (panelLeft.Width <= PanelLeftCollapsedWidth)
            {
                _expanding = true;
            }
            else
            {
                _expanding = false;
                _panelLeftExpandedWidth = panelLeft.Width;
                _panelLeftExpandedHeight = panelLeft.Height;
            }

            // The tick handler is attached on each click and detached in ExpandTimer_Tick once the
            // target width is reached.
            _expandTimer.Tick += ExpandTimer_Tick;
            _expandTimer.Start();
        }

        private void ExpandTimer_Tick(object sender, EventArgs e)
        {
            if (_expanding)
            {
                // Expanding grows the panel 10 pixels per tick until it reaches the saved width;
                // from 20 to 280 that takes 26 ticks. The height and the arrow image change only
                // at the end.
                if (panelLeft.Width < _panelLeftExpandedWidth)
                {
                    panelLeft.Width += 10;
                }
                else
                {
                    _expandTimer.Tick -= ExpandTimer_Tick;
                    _expandTimer.Stop();
                    panelLeft.Height = _panelLeftExpandedHeight;
                    bnCollapse.Appearance.Image = Resources.Left_24;
                }
            }
            else
            {
                // Collapsing keeps shrinking while the width is 25 or more, so it stops below 25.
                // From 280 the steps end at 20, which bnCollapse_Click then treats as collapsed.
                if (panelLeft.Width >= PanelLeftCollapsedWidth)
                {
                    panelLeft.Width -= 10;
                }
                else
                {
                    _expandTimer.Tick -= ExpandTimer_Tick;
                    _expandTimer.Stop();
                    panelLeft.Height = PanelLeftCollapsedHeight;
          
                    bnCollapse.Appearance.Image = Resources.Right_24;
                }
            }
        }
        #endregion

    }
}
