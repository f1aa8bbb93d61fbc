/*
 * Shows components and parts as rows of a tree with a configurable set of typed columns, fills
 * their cells from component data and colours them by remaining life, service state, status, owner
 * and direction. InitializeDisplay must run first: it reads labels and check names, configures
 * every column object, registers them all in AllColumns and then copies into the visible column
 * set only those named in DisplayColumns, in that order. UpdateStandardNodeValues, which is
 * protected and so reached from derived classes, writes each node's values through SetNodeValue
 * and then applies the colouring methods, where later ones replace earlier node colours.
 * SimulatedDistance is added to run values and taken from left values in both the displayed
 * figures and the colouring. The rest of the class handles export, printing, saving and restoring
 * expanded nodes, a find dialog opened with Ctrl+F that walks the tree, and direction checks for
 * components placed in a chassis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.Common;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using CALDARIO.LifeCheck.Forms;
using CALDARIO.LifeCheck.Properties;
using System.Diagnostics;
using Nullable = Infragistics.Win.UltraWinTree.Nullable;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// The column objects below are created once per instance and reconfigured each time
	/// InitializeDisplay runs, while AllColumns and _componentColumnSet are rebuilt from them by
	/// ResetColumnsToDisplay.
	/// </summary>
	public class BasicComponentTree : UltraTree
    {
        #region member variables
        /// <summary>
        /// Layout passed to InitializeDisplay; when the display layout passed with it is empty,
        /// DisplayColumns becomes a clone of this one.
        /// </summary>
        protected ColumnLayoutList DefaultColumns;

        /// <summary>
        ///  The title to show when exporting from an Ultratree.
        /// </summary>
        public string Title { get; set; }

        // *** Columns ***
        public string Time1LimitColumn;
        /// <summary>
        /// These six header names are built in InitializeDisplay from the two duration labels, e.g.
        /// the fallback label 'Time 1' gives 'Time 1 Limit', 'Time 1 Run' and 'Time 1 Left'. The
        /// same strings become the duration column keys and are the names passed to SetNodeValue
        /// and looked up in DisplayColumns, so they must not change after InitializeDisplay.
        /// </summary>
        public string Time2LimitColumn;
        public string Time1LeftColumn;
        public string Time2LeftColumn;
        public string Time1RunColumn;
        public string Time2RunColumn;

        /// <summary>
        /// List of columns that will be displayed if the tree is exported
        /// </summary>
        public ColumnLayoutList DisplayColumns { get; protected set; } = new ColumnLayoutList();

        /// <summary>
        /// List of column Names that will be displayed if the tree is exported
        /// </summary>
        public List<string> DisplayColumnNames => DisplayColumns.Names;

        /// <summary>
        /// Holds at most one find dialog per tree: CreateFindForm only builds one while this is
        /// null, and both the dialog's Closed handler and CloseFindForm set it back to null.
        /// </summary>
        private FormFindPart _findPartForm;

        /// <summary>
        /// A collection of all possible columns (both displayed and not)
        /// </summary>
        private UltraTreeColumnSet AllColumns = new UltraTreeColumnSet();
        /// <summary>
        /// The collection of Columns currently displayed in the tree
        /// </summary>
        private readonly UltraTreeColumnSet _componentColumnSet = new UltraTreeColumnSet();

        /// <summary>
        /// The checkbox column
        /// </summary>
        private readonly UltraTreeNodeColumn _checkboxColumn = new UltraTreeNodeColumn();

        /// <summary>
        /// The P/N column
        /// </summary>
        private readonly UltraTreeNodeColumn _partnumberColumn = new UltraTreeNodeColumn();

        /// <summary>
        /// The comment column
        /// </summary>
        private readonly UltraTreeNodeColumn _partCommentColumn = new UltraTreeNodeColumn();

        /// <summary>
        /// The description column
        /// </summary>
        private readonly UltraTreeNodeColumn _descriptionColumn = new UltraTreeNodeColumn();

        /// <summary>
        /// The life code column
        /// </summary>
        private readonly UltraTreeNodeColumn _lifeCodeColumn = new UltraTreeNodeColumn();

        /// <summary>
        /// The Mfr/P/N column
        /// </summary>
        private readonly UltraTreeNodeColumn _mfrPartNumberColumn = new UltraTreeNodeColumn();

        /// <summary>
        /// The status column
        /// </summary>
        private readonly UltraTreeNodeColumn _statusColumn = new UltraTreeNodeColumn();

        /// <summary>
        /// The accident column
        /// </summary>
        private readonly UltraTreeNodeColumn _accidentColumn = new UltraTreeNodeColumn();

        /// <summary>
        /// The limit 1 life new column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnLimit1LifeNew = new UltraTreeNodeColumn();

        /// <summary>
        /// The limit 1 life left column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnLimit1LifeLeft = new UltraTreeNodeColumn();

        /// <summary>
        /// The limit 1 percentage life left column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnLimit1PercentLifeLeft = new UltraTreeNodeColumn();

        /// <summary>
        /// The limit 2 life new column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnLimit2LifeNew = new UltraTreeNodeColumn();

        /// <summary>
        /// The limit 2 life left column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnLimit2LifeLeft = new UltraTreeNodeColumn();

        /// <summary>
        /// The limit 2 percentage life left column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnLimit2PercentLifeLeft = new UltraTreeNodeColumn();

        /// <summary>
        /// The distance run column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnDistanceRun = new UltraTreeNodeColumn();

        /// <summary>
        /// The weighted distance limit column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnWeightedDistanceLimit = new UltraTreeNodeColumn();

        /// <summary>
        /// The weighted distance left column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnWeightedLeft = new UltraTreeNodeColumn();

        /// <summary>
        /// The weighted distance run column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnWeightedRun = new UltraTreeNodeColumn();

        /// <summary>
        /// The center weighted left percentage column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnWeightedPercentLeft = new UltraTreeNodeColumn();

        /// <summary>
        /// The starts column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnStarts = new UltraTreeNodeColumn();

        /// <summary>
        /// The cycles column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnCycles = new UltraTreeNodeColumn();

        /// <summary>
        /// The batch number column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnBatchNumber = new UltraTreeNodeColumn();

        /// <summary>
        /// The issue number column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnIssueNumber = new UltraTreeNodeColumn();

        /// <summary>
        /// The current location column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnCurrentLocation = new UltraTreeNodeColumn();

        /// <summary>
        /// The last note column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnLastNote = new UltraTreeNodeColumn();

        /// <summary>
        /// The part class column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnPartClass = new UltraTreeNodeColumn();

        /// <summary>
        /// The expiry date column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnExpiryDate = new UltraTreeNodeColumn();

        /// <summary>
        /// The weight column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnWeight = new UltraTreeNodeColumn();

        /// <summary>
        /// The cost column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnCost = new UltraTreeNodeColumn();

        /// <summary>
        /// The date added column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnDateAdded = new UltraTreeNodeColumn();

        /// <summary>
        /// The additional information column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnAdditionalInformation = new UltraTreeNodeColumn();

        /// <summary>
        /// The first used date column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnFirstUsedDate = new UltraTreeNodeColumn();

        /// <summary>
        /// The first usedon column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnFirstUsedOn = new UltraTreeNodeColumn();

        /// <summary>
        /// The last used column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnLastUsed = new UltraTreeNodeColumn();

        /// <summary>
        /// The parent assembly column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnParentAssembly = new UltraTreeNodeColumn();

        /// <summary>
        /// The parent path column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnParentPath = new UltraTreeNodeColumn();

        /// <summary>
        /// The building team column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnTeam = new UltraTreeNodeColumn();

        /// <summary>
        /// The Section Column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnSection = new UltraTreeNodeColumn();

        /// <summary>
        /// The Sub-Section Column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnSubSection = new UltraTreeNodeColumn();

        /// <summary>
        /// The Part Type Column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnPartType = new UltraTreeNodeColumn();

        /// <summary>
        /// The Direction Column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnDirection = new UltraTreeNodeColumn();

        /// <summary>
        /// The ID column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnComponentId = new UltraTreeNodeColumn();

        /// <summary>
        /// The last updated column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnLastUpdated = new UltraTreeNodeColumn();

        /// <summary>
        /// The duration 1 limit column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnDuration1Limit = new UltraTreeNodeColumn();

        /// <summary>
        /// The duration 2 limit column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnDuration2Limit = new UltraTreeNodeColumn();

        /// <summary>
        /// The duration 1 run column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnDuration1Run = new UltraTreeNodeColumn();

        /// <summary>
        /// The duration 2 run column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnDuration2Run = new UltraTreeNodeColumn();

        /// <summary>
        /// The duration 1 left column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnDuration1Left = new UltraTreeNodeColumn();

        /// <summary>
        /// The duration 2 left column
        /// </summary>
        private readonly UltraTreeNodeColumn _columnDuration2Left = new UltraTreeNodeColumn();


        /// <summary>
        /// Hidden grid handed to the exporter and to FormPrintOptions; the constructor adds it to
        /// this control's Controls so it has a parent.
        /// </summary>
        private readonly Infragistics.Win.UltraWinGrid.UltraGrid _exportGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();

        /// <summary>
        /// The centered appearance
        /// </summary>
        private readonly Infragistics.Win.Appearance _centeredAppearance = new Infragistics.Win.Appearance();

        /// <summary>
        /// Chosen in InitializeDisplay: part hides the description column and disables the Ctrl+F
        /// find dialog, and part, showlife and chassisbuild make Excel export hierarchical when
        /// there is more than one root node.
        /// </summary>
        public enum DISPLAYMODE
        {
            component,
            part,
            chassis,
            relocate,
            showlife,
            chassisbuild
        }

        public bool AllowComponentRetireOption { get; set; }
        /// <summary>
        /// Added to run values and subtracted from left values in displayed cells and in colour
        /// coding; the constructor sets 0, which shows the stored figures. With 100, a Limit 1 Left
        /// of 400 is displayed as 300 and a distance run of 850 as 950.
        /// </summary>
        public int SimulatedDistance { get; set; }

        /// <summary>
        /// When true, column sizing, cell and node colouring, note images and component icons are
        /// skipped, so only cell values are written.
        /// </summary>
        public bool DataOnly { get; set; }
        /// <summary>
        /// Set by InitializeDisplay; suppresses component icons and the message boxes of
        /// ExportToXLS, and is passed on to the exporter.
        /// </summary>
        public bool OfflineMode { get; set; }
        public DISPLAYMODE DisplayMode { get; set; }

        /// <summary>
        /// Loaded in each InitializeDisplay call; AddCheckColumns creates twelve columns for every
        /// entry and DisplayComponentNodeChecks fills them, so both read the same snapshot.
        /// </summary>
        protected CheckNameList _checkNames;

        protected UltraTree_DropHightLight_DrawFilter_Class UltraTree_DropHightLight_DrawFilter;
        #endregion

        #region constructor & destructor

        /// <summary>
        /// Base class for CALDARIO LifeCheck Ultratree Controls i.e. Components / Parts / Search Results
        /// </summary>
        public BasicComponentTree()
        {
            // Vista-style rendering follows the UIVistaTrees user setting read here, once per
            // tree.
            DisplayStyle = Properties.Settings.Default.UIVistaTrees ? UltraTreeDisplayStyle.WindowsVista : UltraTreeDisplayStyle.Standard;

			// Horizontal auto-scroll is off, and with HideSelection false the selected rows stay
			// highlighted when the tree loses focus.
			AutoScrollHorizontal = DefaultableBoolean.False;
            HideSelection = false;
            SelectionBehavior = SelectionBehavior.Select;

            Title = "";

            // The key names the visible column set; ResetColumnsToDisplay later fills this set and
            // installs it as ColumnSettings.RootColumnSet.
            _componentColumnSet.Key = "Component";
            ImageTransparentColor = Color.Transparent;
            Name = "tvComponents";
            NodeConnectorColor = SystemColors.ControlDark;
            DrawFilter = UltraTree_DropHightLight_DrawFilter;
			// Right clicks select the clicked node first, so context actions act on the node under
			// the mouse; see BasicComponentTree_MouseDown.
			MouseDown += BasicComponentTree_MouseDown;

			AllowComponentRetireOption = false;

            SimulatedDistance = 0;

            // This one appearance is shared by the numeric columns and by every generated check
            // and extension column, so changing it re-aligns all of them.
            _centeredAppearance.TextHAlignAsString = "Center";

            _exportGrid.Visible = false;

            // The hidden grid resizes all its columns to fit its width; being in Controls lets the
            // exporter and print dialog work with it.
            _exportGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            Controls.Add(_exportGrid);
        }

		/// <summary>
		/// Must be called before nodes are filled: it stores the mode, reads check names and
		/// labels, picks the layout and configures every column, and only then calls
		/// ResetColumnsToDisplay and ResetColumnSizes, which depend on _displayCheckBoxes,
		/// _checkNames and DisplayColumns set earlier here. Calling it again rebuilds both column
		/// sets from the same column objects.
		/// </summary>
		public virtual void InitializeDisplay(DISPLAYMODE displayMode, ColumnLayoutList listDefaultColumns, ColumnLayoutList listDisplayColumns, bool displayCheckboxes = false, bool offlineMode = false)
		{
            DisplayMode = displayMode;
            OfflineMode = offlineMode;
            _displayCheckBoxes = displayCheckboxes;

            // Must come before ResetColumnsToDisplay at the end of this method, since
            // AddCheckColumns iterates this list; check names added later need another
            // InitializeDisplay call to get columns.
            _checkNames = CheckNameList.GetAll();

            // ReSharper disable once PossibleNullReferenceException
            var temp = Override;
            // Override is read into a local, changed and assigned back; Extended selection allows
            // multi-select, the tree-level Sort stays None, and expansion indicators use
            // CheckOnExpand.
            temp.ColumnSetIndex = 0;
            temp.NodeSpacingBefore = 4;
            temp.SelectionType = SelectType.Extended;
			temp.Sort = SortType.None;
			temp.ShowExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
            // Selected rows use the same colour at both gradient ends with white text, giving a
            // flat highlight.
            temp.SelectedNodeAppearance.BackColor = ColorTranslator.FromHtml("#3399FF");
            temp.SelectedNodeAppearance.BackColor2 = ColorTranslator.FromHtml("#3399FF");
            temp.SelectedNodeAppearance.ForeColor = Color.White;
            temp.HotTracking = DefaultableBoolean.False;
            Override = temp;

            UseAppStyling = true;

            // set up the local column names
            var time1 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel1, "Time 1");
            var time2 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DurationLabel2, "Time 2");

            // Labels come from settings with 'Time 1' and 'Time 2' passed as fallbacks; with the
            // fallbacks the six names are 'Time 1 Left', 'Time 1 Run', 'Time 1 Limit' and the same
            // three for 'Time 2'.
            Time1LeftColumn = time1 + " Left";
            Time1RunColumn = time1 + " Run";
            Time1LimitColumn = time1 + " Limit";
            Time2LeftColumn = time2 + " Left";
            Time2RunColumn = time2 + " Run";
            Time2LimitColumn = time2 + " Limit";

            // columns

			DefaultColumns = listDefaultColumns;
			DisplayColumns = listDisplayColumns;

			// An empty display layout falls back to a clone of the defaults; a non-empty one is
			// used as given, and any of its names that match no column are skipped later by
			// ResetColumnsToDisplay.
			if (DisplayColumns.Count == 0)
			{
				DisplayColumns = DefaultColumns.Clone();
			}

			// The checkbox column is bool with checkbox editing and no header text; it only enters
			// the visible set when checkboxes were requested, and then always as the first column.
			_checkboxColumn.DataType = typeof (bool);
			_checkboxColumn.Key = "checkbox";
			_checkboxColumn.AllowCellEdit = AllowCellEdit.CheckBox;
			_checkboxColumn.ButtonDisplayStyle = Infragistics.Win.UltraWinTree.ButtonDisplayStyle.Default;

            _partnumberColumn.DataType = typeof (string);
			_partnumberColumn.Key = _partnumberColumn.Text = Constants.PartNumberColumn;
            // Preferred sizes set here are replaced by ResetColumnSizes for every column named in
            // DisplayColumns unless DataOnly is true, so they remain only in DataOnly mode or for
            // columns outside the layout.
            _partnumberColumn.LayoutInfo.PreferredCellSize = new Size(250, 16);
            _partnumberColumn.LayoutInfo.PreferredLabelSize = new Size(250, 0);

            _partCommentColumn.DataType = typeof(string);
            _partCommentColumn.Key = _partCommentColumn.Text = Constants.PartCommentColumn;
            _partCommentColumn.LayoutInfo.PreferredCellSize = new Size(150, 16);
            _partCommentColumn.LayoutInfo.PreferredLabelSize = new Size(150, 0);

			_descriptionColumn.DataType = typeof(string);
			_descriptionColumn.Key = _descriptionColumn.Text = Constants.DescriptionColumn;
            _descriptionColumn.LayoutInfo.PreferredCellSize = new Size(300, 16);
            _descriptionColumn.LayoutInfo.PreferredLabelSize = new Size(300, 0);

            // In part mode the description column is hidden here; Visible lives on the shared
            // column object, so it stays hidden until DisplayPartDetailColumns(true) is called.
            if (DisplayMode == DISPLAYMODE.part)
            {
                DisplayPartDetailColumns(false);
            }

            _lifeCodeColumn.DataType = typeof (string);
			// Key and header differ here: the key is the fixed constant used by SetNodeValue and
			// cell lookups, while the header comes from the configurable life-code label.
			_lifeCodeColumn.Key = Constants.LifecodeColumn;
			_lifeCodeColumn.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LifeCodeLabel, Constants.LifecodeColumn);
            _lifeCodeColumn.LayoutInfo.PreferredCellSize = new Size(150, 16);
            _lifeCodeColumn.LayoutInfo.PreferredLabelSize = new Size(150, 0);

            _mfrPartNumberColumn.DataType = typeof (string);
			_mfrPartNumberColumn.Key = _mfrPartNumberColumn.Text = Constants.MfrpartnumberColumn;
         
            _statusColumn.DataType = typeof (string);
			_statusColumn.Key = _statusColumn.Text = Constants.StatusColumn;

			_accidentColumn.DataType = typeof (bool);
			_accidentColumn.Key = _accidentColumn.Text = Constants.AccidentColumn;

			_columnLimit1LifeNew.CellAppearance = _centeredAppearance;
			_columnLimit1LifeNew.DataType = typeof (double);
			// Nullable.Automatic with '-' as NullText makes the null written for a zero limit show
			// as '-' instead of 0.
			_columnLimit1LifeNew.Nullable = Nullable.Automatic;
			_columnLimit1LifeNew.NullText = "-";
            // Decimal places for distance-type columns come from the DistanceDecimalPlaces setting
            // through Utility.GetDoubleFormatString.
            _columnLimit1LifeNew.Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
			_columnLimit1LifeNew.Key = _columnLimit1LifeNew.Text = GlobalSettings.Instance.Limit1NewString;
            _columnLimit1LifeNew.LayoutInfo.PreferredCellSize = new Size(101, 16);
            _columnLimit1LifeNew.LayoutInfo.PreferredLabelSize = new Size(101, 0);

            _columnLimit1LifeLeft.CellAppearance = _centeredAppearance;
            _columnLimit1LifeLeft.DataType = typeof(double);
            _columnLimit1LifeLeft.Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
            _columnLimit1LifeLeft.Key = _columnLimit1LifeLeft.Text = GlobalSettings.Instance.Limit1LeftString;
            _columnLimit1LifeLeft.LayoutInfo.PreferredCellSize = new Size(92, 16);
            _columnLimit1LifeLeft.LayoutInfo.PreferredLabelSize = new Size(92, 0);

            _columnLimit1PercentLifeLeft.CellAppearance = _centeredAppearance;
            _columnLimit1PercentLifeLeft.DataType = typeof(double);
            // The '0%' format multiplies by 100, so the fraction 0.75 written by
            // UpdateStandardNodeValues shows as 75%.
            _columnLimit1PercentLifeLeft.Format = "0%";
            _columnLimit1PercentLifeLeft.Key = _columnLimit1PercentLifeLeft.Text = GlobalSettings.Instance.Limit1PercentLeftString;
            _columnLimit1PercentLifeLeft.LayoutInfo.PreferredCellSize = new Size(92, 16);
            _columnLimit1PercentLifeLeft.LayoutInfo.PreferredLabelSize = new Size(92, 0);

            _columnLimit2LifeNew.CellAppearance = _centeredAppearance;
            _columnLimit2LifeNew.DataType = typeof(double);
            _columnLimit2LifeNew.Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
            _columnLimit2LifeNew.Key = _columnLimit2LifeNew.Text = GlobalSettings.Instance.Limit2NewString;
            _columnLimit2LifeNew.LayoutInfo.PreferredCellSize = new Size(97, 16);
            _columnLimit2LifeNew.LayoutInfo.PreferredLabelSize = new Size(97, 0);

            _columnLimit2PercentLifeLeft.CellAppearance = _centeredAppearance;
            _columnLimit2PercentLifeLeft.DataType = typeof(double);
            _columnLimit2PercentLifeLeft.Format = "0%";
            _columnLimit2PercentLifeLeft.Key = _columnLimit2PercentLifeLeft.Text = GlobalSettings.Instance.Limit2PercentLeftString;
            _columnLimit2PercentLifeLeft.LayoutInfo.PreferredCellSize = new Size(92, 16);
            _columnLimit2PercentLifeLeft.LayoutInfo.PreferredLabelSize = new Size(92, 0);

            _columnLimit2LifeLeft.CellAppearance = _centeredAppearance;
            _columnLimit2LifeLeft.DataType = typeof(double);
            _columnLimit2LifeLeft.Nullable = Nullable.Automatic;
            _columnLimit2LifeLeft.NullText = "-";
            _columnLimit2LifeLeft.Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
            _columnLimit2LifeLeft.Key = _columnLimit2LifeLeft.Text = GlobalSettings.Instance.Limit2LeftString;

            _columnDistanceRun.CellAppearance = _centeredAppearance;
            _columnDistanceRun.DataType = typeof(double);
            _columnDistanceRun.Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
			_columnDistanceRun.Key = _columnDistanceRun.Text = Constants.DistancerunColumn;
            _columnDistanceRun.LayoutInfo.PreferredCellSize = new Size(86, 16);
            _columnDistanceRun.LayoutInfo.PreferredLabelSize = new Size(86, 0);

            _columnWeightedDistanceLimit.CellAppearance = _centeredAppearance;
            _columnWeightedDistanceLimit.DataType = typeof(double);
            _columnWeightedDistanceLimit.Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
			_columnWeightedDistanceLimit.Key = _columnWeightedDistanceLimit.Text = Constants.WeightdistancenewColumn;

			_columnWeightedLeft.CellAppearance = _centeredAppearance;
			_columnWeightedLeft.DataType = typeof (double);
            _columnWeightedLeft.Nullable = Nullable.Automatic;
			_columnWeightedLeft.NullText = "-";
            _columnWeightedLeft.Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
            _columnWeightedLeft.Key = _columnWeightedLeft.Text = Constants.WeightdistanceleftColumn;

            _columnWeightedPercentLeft.CellAppearance = _centeredAppearance;
            _columnWeightedPercentLeft.DataType = typeof (double);
            _columnWeightedPercentLeft.Format = "0%";
            _columnWeightedPercentLeft.Nullable = Nullable.Automatic;
            _columnWeightedPercentLeft.NullText = "-";
			_columnWeightedPercentLeft.Key = _columnWeightedPercentLeft.Text = Constants.WeightPercentLeftColumn;
            _columnWeightedPercentLeft.LayoutInfo.PreferredCellSize = new Size(92, 16);
            _columnWeightedPercentLeft.LayoutInfo.PreferredLabelSize = new Size(92, 0);

            _columnWeightedRun.CellAppearance = _centeredAppearance;
            _columnWeightedRun.DataType = typeof(double);
            _columnWeightedRun.Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces);
            _columnWeightedRun.Key = _columnWeightedRun.Text = Constants.WeightdistancerunColumn;

			_columnStarts.CellAppearance = _centeredAppearance;
			_columnStarts.DataType = typeof (int);
			_columnStarts.Key = _columnStarts.Text = Constants.StartsColumn;

			_columnCycles.CellAppearance = _centeredAppearance;
			_columnCycles.DataType = typeof (int);
			_columnCycles.Key = _columnCycles.Text = Constants.OnOffCyclesColumn;

			_columnBatchNumber.DataType = typeof (string);
            _columnBatchNumber.Key = _columnBatchNumber.Text = Constants.BatchnumberColumn;
        
			_columnIssueNumber.DataType = typeof (string);
			_columnIssueNumber.Key = _columnIssueNumber.Text = Constants.IssuenumberColumn;

			_columnCurrentLocation.DataType = typeof (string);
			_columnCurrentLocation.Key = _columnCurrentLocation.Text = Constants.LocationColumn;

			_columnLastNote.DataType = typeof (string);
			_columnLastNote.Key = _columnLastNote.Text = Constants.LastNoteColumn;

			_columnPartClass.DataType = typeof (string);
			_columnPartClass.Key = _columnPartClass.Text = Constants.PartclassColumn;

            _columnTeam.DataType = typeof(string);
            _columnTeam.Key = _columnTeam.Text = Constants.TeamColumn;

			_columnPartType.DataType = typeof (string);
			_columnPartType.Key = _columnPartType.Text = Constants.PartTypeColumn;

			_columnDirection.DataType = typeof (string);
			_columnDirection.Key = _columnDirection.Text = Constants.DirectionColumn;

			_columnSection.DataType = typeof (string);
			_columnSection.Key = _columnSection.Text = Constants.SectionColumn;

			_columnSubSection.DataType = typeof (string);
			_columnSubSection.Key = _columnSubSection.Text = Constants.SubSectionColumn;

			// Date columns are nullable DateTime with the short-date format 'd';
			// UpdateStandardNodeValues writes null for unset dates, so they show '-'.
			_columnExpiryDate.DataType = typeof (DateTime);
            _columnExpiryDate.Nullable = Nullable.Automatic;
            _columnExpiryDate.NullText = "-";
			_columnExpiryDate.Format = "d";
            _columnExpiryDate.Key = _columnExpiryDate.Text = Constants.ExpirationdateColumn;

			// Duration columns are string-typed because UpdateStandardNodeValues writes
			// preformatted hours:minutes text into them, e.g. '02:05' for 125 minutes.
			_columnDuration1Limit.DataType = typeof(string);
			_columnDuration1Limit.Key = _columnDuration1Limit.Text = Time1LimitColumn;

			_columnDuration2Limit.DataType = typeof(string);
			_columnDuration2Limit.Key = _columnDuration2Limit.Text = Time2LimitColumn;

			_columnDuration1Run.DataType = typeof (string);
			_columnDuration1Run.Key = _columnDuration1Run.Text = Time1RunColumn;

			_columnDuration2Run.DataType = typeof (string);
			_columnDuration2Run.Key = _columnDuration2Run.Text = Time2RunColumn;

			_columnDuration1Left.DataType = typeof (string);
			_columnDuration1Left.Key = _columnDuration1Left.Text = Time1LeftColumn;

			_columnDuration2Left.DataType = typeof (string);
			_columnDuration2Left.Key = _columnDuration2Left.Text = Time2LeftColumn;

			_columnWeight.DataType = typeof (double);
			_columnWeight.Key = _columnWeight.Text = Constants.WeightColumn;

			_columnCost.DataType = typeof (double);
			_columnCost.Key = _columnCost.Text = Constants.CostColumn;
			// '#,##0.00' groups thousands and keeps two decimals, e.g. 1234.5 shows as 1,234.50.
			_columnCost.Format = "#,##0.00";

			_columnDateAdded.DataType = typeof (DateTime);
            _columnDateAdded.Nullable = Nullable.Automatic;
            _columnDateAdded.NullText = "-";
			_columnDateAdded.Format = "d";
            _columnDateAdded.Key = _columnDateAdded.Text = Constants.DateaddedColumn;

			_columnAdditionalInformation.DataType = typeof (string);
			_columnAdditionalInformation.Key = _columnAdditionalInformation.Text = Constants.AdditionalinformationColumn;

			_columnFirstUsedDate.DataType = typeof (DateTime);
            _columnFirstUsedDate.Nullable = Nullable.Automatic;
            _columnFirstUsedDate.NullText = "-";
			_columnFirstUsedDate.Format = "d";
            _columnFirstUsedDate.Key = _columnFirstUsedDate.Text = Constants.FirstUsedColumn;

			// First-used-on is a string column that still accepts null, which shows as '-'.
			_columnFirstUsedOn.DataType = typeof (string);
            _columnFirstUsedOn.Nullable = Nullable.Automatic;
            _columnFirstUsedOn.NullText = "-";
            _columnFirstUsedOn.Key = _columnFirstUsedOn.Text = Constants.FirstUsedOnColumn;

            _columnLastUsed.DataType = typeof (DateTime);
	        _columnLastUsed.Nullable = Nullable.Automatic;
            _columnLastUsed.NullText = "-";
            _columnLastUsed.Format = "d";
            _columnLastUsed.Key = _columnLastUsed.Text = Constants.LastUsedColumn;

			_columnParentAssembly.DataType = typeof (string);
			_columnParentAssembly.Key = _columnParentAssembly.Text = Constants.ParentAssemblyColumn;

			_columnParentPath.DataType = typeof (string);
			_columnParentPath.Key = _columnParentPath.Text = Constants.ParentPathColumn;

			_columnComponentId.CellAppearance = _centeredAppearance;
			_columnComponentId.DataType = typeof (int);
			_columnComponentId.Key = _columnComponentId.Text = Constants.IdColumn;

			_columnLastUpdated.DataType = typeof (DateTime);
            _columnLastUpdated.Nullable = Nullable.Automatic;
            _columnLastUpdated.NullText = "-";
			_columnLastUpdated.Format = "d";
            _columnLastUpdated.Key = _columnLastUpdated.Text = Constants.LastUpdatedColumn;

			// Columns are registered and the visible set chosen before sizes are applied, because
			// ResetColumnSizes only looks up columns already in _componentColumnSet.
			ResetColumnsToDisplay();

			ResetColumnSizes();
		}
        #endregion

        /// <summary>
        /// Resets the column sizes.
        /// </summary>
        public void ResetColumnSizes()
        {
			// With DataOnly set, the preferred sizes configured in InitializeDisplay are kept.
			if (DataOnly)
			{
				return;
			}

			// Each layout entry is matched by name against the visible set and unmatched entries
			// are skipped; a stored width of -1 becomes 0, and a width of 120 gives cell and label
			// widths of 120 with height 0, replacing the heights set in InitializeDisplay.
			foreach (ColumnLayout layout in DisplayColumns)
			{
				int index = _componentColumnSet.Columns.IndexOf(layout.ColumnName);
				if (index != -1)
				{
					UltraTreeNodeColumn column = _componentColumnSet.Columns[index];
					int width = layout.Width == -1 ? 0 : layout.Width;
					column.LayoutInfo.PreferredCellSize = new Size(width, 0);
					column.LayoutInfo.PreferredLabelSize = new Size(width, 0);
				}
			}
        }

        /// <summary>
        /// Resets the column sorting.
        /// </summary>
        public void ResetColumnSorting()
        {
            // SetSorting returns early while any sorted column exists, so clearing them here lets
            // the next SetSorting call apply the layout or default sort again.
            _componentColumnSet.SortedColumns.Clear();
        }

        /// <summary>
        /// Sets the columns to display.
        /// </summary>
        protected void ResetColumnsToDisplay()
		{
			// AllColumns is emptied and refilled each time, so its order is exactly the order of
			// the AddColumnToSet calls below; the checkbox column, when requested, is added first
			// and therefore sits at index 0.
			AllColumns.Columns.Clear();

            // fixed columns
            if (_displayCheckBoxes)
            {
                // With checkboxes on, a click puts the cell into edit mode so checkbox cells can
                // be toggled directly.
                Override.CellClickAction = CellClickAction.EditAndSelectText;
                AddColumnToSet(_checkboxColumn);
			}

			AddColumnToSet(_partnumberColumn);
            AddColumnToSet(_partCommentColumn);
			AddColumnToSet(_descriptionColumn);
			AddColumnToSet(_lifeCodeColumn);
			AddColumnToSet(_mfrPartNumberColumn);
			AddColumnToSet(_statusColumn);
			AddColumnToSet(_accidentColumn);
			AddColumnToSet(_columnLimit1LifeNew);
			AddColumnToSet(_columnLimit1LifeLeft);
            AddColumnToSet(_columnLimit1PercentLifeLeft);
            AddColumnToSet(_columnLimit2LifeNew);
			AddColumnToSet(_columnLimit2LifeLeft);
            AddColumnToSet(_columnLimit2PercentLifeLeft);
			AddColumnToSet(_columnDistanceRun);
			AddColumnToSet(_columnWeightedDistanceLimit);
			AddColumnToSet(_columnWeightedLeft);
			AddColumnToSet(_columnWeightedRun);
			AddColumnToSet(_columnWeightedPercentLeft);
			AddColumnToSet(_columnStarts);
			AddColumnToSet(_columnCycles);
			AddColumnToSet(_columnBatchNumber);
			AddColumnToSet(_columnIssueNumber);
			AddColumnToSet(_columnCurrentLocation);
			AddColumnToSet(_columnLastNote);
			AddColumnToSet(_columnPartClass);
			AddColumnToSet(_columnExpiryDate);
			AddColumnToSet(_columnWeight);
			AddColumnToSet(_columnCost);
			AddColumnToSet(_columnDateAdded);
			AddColumnToSet(_columnAdditionalInformation);
			AddColumnToSet(_columnFirstUsedDate);
			AddColumnToSet(_columnFirstUsedOn);
			AddColumnToSet(_columnLastUsed);
			AddColumnToSet(_columnLastUpdated);
			AddColumnToSet(_columnParentAssembly);
			AddColumnToSet(_columnParentPath);
            AddColumnToSet(_columnTeam);
			AddColumnToSet(_columnPartType);
			AddColumnToSet(_columnDirection);
			AddColumnToSet(_columnSection);
			AddColumnToSet(_columnSubSection);
			AddColumnToSet(_columnComponentId);
			AddColumnToSet(_columnDuration1Limit);
			AddColumnToSet(_columnDuration2Limit);
			AddColumnToSet(_columnDuration1Run);
			AddColumnToSet(_columnDuration2Run);
			AddColumnToSet(_columnDuration1Left);
			AddColumnToSet(_columnDuration2Left);

            // Service columns
            AddCheckColumns();
            // Check and extension columns are added after the fixed columns, so a generated key
            // equal to a fixed key is refused by AddColumnToSet and the fixed column stays.
            AddComponentExtensionColumns();

			// The visible set is rebuilt from scratch: the checkbox column first when requested,
			// then every layout entry whose name is a key in AllColumns, in layout order.
			_componentColumnSet.Columns.Clear();
            if (_displayCheckBoxes)
            {
                // Index 0 is the checkbox column because it was registered first above whenever
                // _displayCheckBoxes is true.
                _componentColumnSet.Columns.Add(AllColumns.Columns[0]); // add the checkbox column
            }

            foreach (ColumnLayout layout in DisplayColumns)
            {
                int index = AllColumns.Columns.IndexOf(layout.ColumnName);
                if (index != -1)
                {
                    _componentColumnSet.Columns.Add(AllColumns.Columns[index]);
                }
            }

            // Assigning the set as the root column set is what makes the newly chosen columns
            // appear in the tree.
            ColumnSettings.RootColumnSet = _componentColumnSet;
        }

		/// <summary>
		/// Adds a column to a sets collection of columns.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <returns></returns>
		public bool AddColumnToSet(UltraTreeNodeColumn column)
		{
			// Keys are unique within AllColumns: a column whose key is already present is not
			// added and false is returned, so the first column registered under a key stays, e.g.
			// a second check with the same name adds none of its twelve columns.
			if (!AllColumns.Columns.Exists(column.Key))
			{
				AllColumns.Columns.Add(column);
				return true;
			}
			return false;
		}

        /// <summary>
        /// Updates the standard node values.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="component">The component.</param>
        protected void UpdateStandardNodeValues(UltraTreeNode node, Component component)
        {
            // Writes every standard value for one component into its node, then check values,
            // extension values and all colouring; SetNodeValue ignores columns missing from
            // DisplayColumns, so this can run for any layout.
            var temp = new TimeSpan();
            // Non-lifed parts get no limits; starts is cleared here but written again below when
            // run values are shown.
            if (!component.Part.Lifed)
            {
                SetNodeValue(node, GlobalSettings.Instance.Limit1NewString, null, null);
                SetNodeValue(node, GlobalSettings.Instance.Limit2NewString, null, null);
                SetNodeValue(node, Constants.StartsColumn, null, null);

                SetNodeValue(node, Time1LimitColumn, null, null);
                SetNodeValue(node, Time2LimitColumn, null, null);
            }
            else
            {
                // set the time/distance limits
                SetNodeValue(node, GlobalSettings.Instance.Limit1NewString, component.LifeLimit1New == 0 ? null : (object)component.LifeLimit1New, null);
                // A zero limit is written as null so the nullable columns show '-' rather than 0.
                SetNodeValue(node, GlobalSettings.Instance.Limit2NewString, component.LifeLimit2New == 0 ? null : (object)component.LifeLimit2New, null);
                SetNodeValue(node, Constants.WeightdistancenewColumn, component.LifeWeightedLimit == 0 ? null : (object)component.LifeWeightedLimit, null);

                if (component.Duration1New == 0)
                {
                    SetNodeValue(node, Time1LimitColumn, null, null);
                }
                else
                {
                    // Durations are stored in minutes and shown as whole hours and minutes: 125
                    // gives TotalHours 2.08, cast to 2, and Minutes 5, so '02:05'; 1500 gives
                    // '25:00' because TotalHours does not wrap at a day.
                    temp = TimeSpan.FromMinutes(component.Duration1New);
                    SetNodeValue(node, Time1LimitColumn, $"{(int)temp.TotalHours:00}:{temp.Minutes:00}", null);
                }

                if (component.Duration2New == 0)
                {
                    SetNodeValue(node, Time2LimitColumn, null, null);
                }
                else
                {
                    temp = TimeSpan.FromMinutes(component.Duration2New);
                    SetNodeValue(node, Time2LimitColumn, $"{(int)temp.TotalHours:00}:{temp.Minutes:00}", null);
                }
            }


            // for non lifed components should we show distance run etc only for those that have been added to a part
            if (component.Part.PartType != Part.PARTTYPE.ENTERPRISE && (component.Part.Lifed || Settings.Default.DisplayNonLifedComponentDistance))
            {
                // Run values are shown for every part type except ENTERPRISE, when the part is
                // lifed or the DisplayNonLifedComponentDistance setting is on; SimulatedDistance
                // is added to both distances.
                SetNodeValue(node, Constants.DistancerunColumn, component.DistanceRun + SimulatedDistance, null);
                SetNodeValue(node, Constants.WeightdistancerunColumn, component.WeightedDistanceRun + SimulatedDistance, null);
                SetNodeValue(node, Constants.StartsColumn, component.StartCount, null);

                temp = TimeSpan.FromMinutes(component.Duration1Run);
                SetNodeValue(node, Time1RunColumn, $"{(int)temp.TotalHours:00}:{temp.Minutes:00}", null);

                temp = TimeSpan.FromMinutes(component.Duration2Run);
                SetNodeValue(node, Time2RunColumn, $"{(int)temp.TotalHours:00}:{temp.Minutes:00}", null);
            }
            else
            {
                // Otherwise run values, starts and run times are cleared, replacing whatever an
                // earlier update wrote into this node.
                SetNodeValue(node, Constants.DistancerunColumn, null, null);
                SetNodeValue(node, Constants.WeightdistancerunColumn, null, null);
                SetNodeValue(node, Constants.StartsColumn, null, null);

                SetNodeValue(node, Time1RunColumn, null, null);
                SetNodeValue(node, Time2RunColumn, null, null);
            }


            // if these are 0.0f then they will appear as 0.0.
            if ((int)component.LifeLimit1New == 0)
            {
                // The limit is truncated to int before the zero test, so a limit below 1, such as
                // 0.5, counts as no limit and both Limit 1 cells are cleared.
                SetNodeValue(node, GlobalSettings.Instance.Limit1LeftString, null, null);
                SetNodeValue(node, GlobalSettings.Instance.Limit1PercentLeftString, null, null);
            }
            else
            {
                // Left is LifeLeft minus SimulatedDistance; the percentage is the fraction of
                // LifeLimit1New not yet run, e.g. run 300 of 1200 gives 100 - 25 = 75, stored as
                // 0.75 and shown as 75%, while run 1500 gives -0.25, which is clamped to 0.
                SetNodeValue(node, GlobalSettings.Instance.Limit1LeftString, (component.LifeLeft  - SimulatedDistance), null);
                var temp1 = 100.0f - ((component.DistanceRun  + SimulatedDistance) / component.LifeLimit1New * 100.0f);
                double temp2 = temp1 / 100.0f;
                if (temp2 < 0)
                {
                    temp2 = 0;
                }

                SetNodeValue(node, GlobalSettings.Instance.Limit1PercentLeftString, temp2, null);
            }

            if ((int)component.LifeLimit2New == 0)
            {
                SetNodeValue(node, GlobalSettings.Instance.Limit2LeftString, null, null);
                SetNodeValue(node, GlobalSettings.Instance.Limit2PercentLeftString, null, null);
            }
            else
            {
                // Same clamped fraction as above with LifeLimit2New as the divisor and DistanceRun
                // plus SimulatedDistance as the amount run, while the left cell uses LifeTestLeft.
                SetNodeValue(node, GlobalSettings.Instance.Limit2LeftString, (component.LifeTestLeft - SimulatedDistance), null);
                var temp1 = 100f - ((component.DistanceRun + SimulatedDistance) / component.LifeLimit2New * 100.0f);
                double temp2 = temp1 / 100.0f;
                if (temp2 < 0)
                {
                    temp2 = 0;
                }

                SetNodeValue(node, GlobalSettings.Instance.Limit2PercentLeftString, temp2, null);
            }

            if (component.Duration1New == 0)
            {
                SetNodeValue(node, Time1LeftColumn, null, null);
            }
            else
            {
                // Time left is the limit minus the run in minutes, formatted like the limits, e.g.
                // limit 600 and run 475 leave 125 minutes, shown as '02:05'.
                temp = TimeSpan.FromMinutes(component.Duration1New - component.Duration1Run);
                SetNodeValue(node, Time1LeftColumn, $"{(int)temp.TotalHours:00}:{temp.Minutes:00}", null);
            }

            if (component.Duration2New == 0)
            {
                SetNodeValue(node, Time2LeftColumn, null, null);
            }
            else
            {
                temp = TimeSpan.FromMinutes(component.Duration2New - component.Duration2Run);
                SetNodeValue(node, Time2LeftColumn, $"{(int)temp.TotalHours:00}:{temp.Minutes:00}", null);
            }

            // Weighted cells stay empty when there is no weighted limit; otherwise the percentage
            // uses WeightedDistanceRun against LifeWeightedLimit with the same clamp at 0, e.g.
            // 200 of 800 gives 0.75.
            if (component.LifeWeightedLimit == 0.0f)
            {
                SetNodeValue(node, Constants.WeightdistanceleftColumn, null, null);
                SetNodeValue(node, Constants.WeightPercentLeftColumn, null, null);
            }
            else
            {
                double percentLeft;
                SetNodeValue(node, Constants.WeightdistanceleftColumn, component.WeightedLeft - SimulatedDistance, null);
                var temp1 = 100.0f - ((component.WeightedDistanceRun + SimulatedDistance) / component.LifeWeightedLimit * 100.0f);
                double temp2 = temp1 / 100.0f;
                if (temp2 < 0)
                {
                    temp2 = 0;
                }

                percentLeft = temp2;
                SetNodeValue(node, Constants.WeightPercentLeftColumn, percentLeft, null);
            }

            // Cycles are written only for ONCYCLE and OFFCYCLE parts; for other types the cell
            // keeps what it already held.
            if (component.Part.PartType == Part.PARTTYPE.ONCYCLE || component.Part.PartType == Part.PARTTYPE.OFFCYCLE)
            {
                SetNodeValue(node, Constants.OnOffCyclesColumn, component.Cycles, null);
            }

            // Grouped components show the life code followed by the count, e.g. a count of 3
            // appends ' (x3)'. In both branches the life-code cell's Tag receives the component,
            // which GetAnyDirectionalParent and CheckPart read back.
            if (component.Count > 1)
            {
                SetNodeValue(node, Constants.LifecodeColumn, component.LifeCode + " (x" + component.Count.ToString() + ")", component);
            }
            else
            {
                SetNodeValue(node, Constants.LifecodeColumn, component.DisplayLifeCode, component);
            }

            // A retired part appends ' [RETIRED]' and paints the part-number cell red with white
            // text; ColorCodeComponentOwner runs later and can repaint that cell's background with
            // a department colour.
            if (component.Part.IsRetired)
            {
                SetNodeValue(node, Constants.PartNumberColumn, component.PartNumber + " [RETIRED]", null);
                node.Cells[Constants.PartNumberColumn].Appearance.BackColor = Color.Red;
                node.Cells[Constants.PartNumberColumn].Appearance.ForeColor = Color.White;
            }
            else
            {
                SetNodeValue(node, Constants.PartNumberColumn, component.PartNumber, null);
            }

            SetNodeValue(node, Constants.DescriptionColumn, component.Description, null);
            SetNodeValue(node, Constants.BatchnumberColumn, component.BatchNumber, null);
            SetNodeValue(node, Constants.IssuenumberColumn, component.IssueNumber, null);
            SetNodeValue(node, Constants.StatusColumn, component.ComponentStatus?.Name, null);
            SetNodeValue(node, Constants.AccidentColumn, component.Accident, null);
            SetNodeValue(node, Constants.WeightColumn, component.Weight, null);
            SetNodeValue(node, Constants.CostColumn, component.Cost, null);
            SetNodeValue(node, Constants.DateaddedColumn, component.DateAdded, null);
            SetNodeValue(node, Constants.AdditionalinformationColumn, component.FreeNotes, null);

            if (component.LastUsed.Ticks != 0)
            {
                SetNodeValue(node, Constants.LastUpdatedColumn, component.LastUpdated, null);
            }
            else
            {
                SetNodeValue(node, Constants.LastUpdatedColumn, null, null);
            }

            // The remaining optional values are only looked up when their column is displayed, so
            // location, part class, team, section and parent lookups are avoided for hidden
            // columns.
            if (DisplayColumns.Contains(Constants.LocationColumn))
            {
                var location = component.Location?.FullNameIncludingDepartment;
                SetNodeValue(node, Constants.LocationColumn, location, null);
            }

            if (DisplayColumns.Contains(Constants.MfrpartnumberColumn))
            {
                SetNodeValue(node, Constants.MfrpartnumberColumn, component.Part.ManufacturerNumber, null);
            }

            if (DisplayColumns.Contains(Constants.LastNoteColumn))
            {
                SetNodeValue(node, Constants.LastNoteColumn, component.LastNoteText, null);
            }

            if (DisplayColumns.Contains(Constants.PartclassColumn))
            {
                // Part class id 0 shows '-'; other ids are looked up in the global part-class
                // list.
                SetNodeValue(node, Constants.PartclassColumn, component.Part.PartClassID == 0 ? "-" : GlobalSettings.Instance.PartClasses.Find(component.Part.PartClassID).Name, null);
            }

            if (DisplayColumns.Contains(Constants.ExpirationdateColumn))
            {
                // A DateTime with zero ticks counts as unset and shows '-'; set dates are cut to
                // their date part.
                if (component.ExpiryDate.Ticks != 0)
                {
                    SetNodeValue(node, Constants.ExpirationdateColumn, component.ExpiryDate.Date, null);
                }
                else
                {
                    SetNodeValue(node, Constants.ExpirationdateColumn, null, null);
                }
			}

	        if (DisplayColumns.Contains(Constants.FirstUsedColumn))
	        {
		        if (component.FirstUsed.HasValue)
		        {
					SetNodeValue(node, Constants.FirstUsedColumn, component.FirstUsed, null);
		        }
		        else
		        {
					SetNodeValue(node, Constants.FirstUsedColumn, null, null);
		        }
	        }

			if (DisplayColumns.Contains(Constants.FirstUsedOnColumn))
	        {
				SetNodeValue(node, Constants.FirstUsedOnColumn, component.FirstUsedOn, null);
			}
   
			if (DisplayColumns.Contains(Constants.LastUsedColumn))
			{
				if (component.LastUsed.Ticks != 0)
				{
					SetNodeValue(node, Constants.LastUsedColumn, component.LastUsed.Date, null);
				}
				else
				{
					SetNodeValue(node, Constants.LastUsedColumn, null, null);
				}
			}

			if (DisplayColumns.Contains(Constants.ParentAssemblyColumn))
            {
                // A display parent id of 0 shows '-'; otherwise the parent component is loaded and
                // shown as its part number followed by its life code in square brackets.
                if (component.DisplayParentId == 0)
                {
                    SetNodeValue(node, Constants.ParentAssemblyColumn, "-", null);
                }
                else
                {
                    Component parent = component.DisplayParentId == 0 ? null : Component.Find(component.DisplayParentId);
                    SetNodeValue(node, Constants.ParentAssemblyColumn, parent.PartNumber + " [" + parent.LifeCode + "]", null);
                }
            }

			if (DisplayColumns.Contains(Constants.ParentPathColumn))
			{
				SetNodeValue(node, Constants.ParentPathColumn, component.ParentPath, null);
			}

			if (DisplayColumns.Contains(Constants.TeamColumn))
			{
				// Team id 0 shows '-', otherwise the team name from Team.GetDetails.
				SetNodeValue(node, Constants.TeamColumn, component.TeamId == 0 ? "-" : Team.GetDetails(component.TeamId).Name, null);
			}

			if (DisplayColumns.Contains(Constants.PartTypeColumn))
			{
				SetNodeValue(node, Constants.PartTypeColumn, component.Part.PartTypeString, null);
			}

			if (DisplayColumns.Contains(Constants.DirectionColumn))
			{
                SetNodeValue(node, Constants.DirectionColumn, component.CurrentDirectionString, null);
			}

			if (DisplayColumns.Contains(Constants.IdColumn))
			{
				SetNodeValue(node, Constants.IdColumn, component.Id.ToString(), null);
			}

			// Section and sub-section share one lookup: the part's sub-section is fetched once and
			// its section through SectionID; when the sub-section is not found neither cell is
			// written.
			var containsSection = DisplayColumns.Contains(Constants.SectionColumn);
			var containsSubSection = DisplayColumns.Contains(Constants.SubSectionColumn);
			if (containsSection || containsSubSection)
			{
				var ss = SubSection.Get(component.Part.SubSectionID);
				if (ss != null)
				{
					var s = Section.Get(ss.SectionID);

					if (containsSection)
					{
						SetNodeValue(node, Constants.SectionColumn, s.Name, null);
					}

					if (containsSubSection)
					{
						SetNodeValue(node, Constants.SubSectionColumn, ss.Name, null);
					}
				}
			}

            // Order matters: values first, then check and extension values, life colours, the note
            // image, then status, owner and direction colouring. The grey node background set in
            // SetLifeColourCoding is replaced by ColorCodeComponentStatus, and a team colour in
            // ColorCodeComponentOwner replaces the status colour.
            DisplayComponentNodeChecks(node, component);
	        DisplayComponentExtensionValues(node, component);
            SetLifeColourCoding(node, component);

			if (!DataOnly)
			{
	            // A note still to acknowledge puts an image on the life-code cell; the else clears
	            // it, so a refreshed node loses the image once the note is acknowledged.
	            if (component.NewNoteToAcknowledge)
	            {
		            node.Cells[Constants.LifecodeColumn].Appearance.Image = Properties.Resources.note_16;
	            }
	            else
	            {
		            node.Cells[Constants.LifecodeColumn].Appearance.Image = null;
	            }
			}

			ColorCodeComponentStatus(node, component);
            ColorCodeComponentOwner(node, component);
			ColorCodeComponentDirection(node, component);
        }

        /// <summary>
        /// Central writer for cell values: nothing is written unless the column name is in
        /// DisplayColumns, which skips hidden values and avoids cells that do not exist. Tag
        /// carries an object such as the Component or CheckValue that later code reads back. Any
        /// exception while writing is swallowed, with Debug.Fail reporting it only in Debug builds.
        /// </summary>
        protected void SetNodeValue(UltraTreeNode node, string column, object value, object tag)
        {
            try
            {
                if (DisplayColumns.Contains(column))
                {
                    node.Cells[column].Value = value;
                    node.Cells[column].Tag = tag;
                }
            }
            catch (Exception)
            {
                Debug.Fail("oops");
            }
        }

        /// <summary>
        /// Fills the per-check columns that AddCheckColumns created; keys are rebuilt here from the
        /// check name, '&gt;', the two limit labels and fixed suffixes, so both methods must build
        /// names the same way. OFFCYCLE parts get no check values.
        /// </summary>
        private void DisplayComponentNodeChecks(UltraTreeNode node, Component component)
        {
         
            if (component.PartType == Part.PARTTYPE.OFFCYCLE)
            {
                return;
            }
            // The local named time reads the LimitLabel2 label, the same label AddCheckColumns
            // uses for its limit2 columns, so the keys match.
            var limit1 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            var time = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);

            foreach (CheckName checkname in _checkNames)
            {
                // A check is handled only when DisplayColumns.ContainsPartial finds its name
                // followed by '>'; its value for this component is looked up by check id, and
                // components without one are skipped.
                if (DisplayColumns.ContainsPartial(checkname.Name + ">"))
                {
                    var check = component.CheckValues.FindForCheck(checkname.Id);
                    if (check != null)
                    {
                        // Each value family is written only when its interval is non-zero; Since
                        // Last is interval minus left plus SimulatedDistance, e.g. interval 500
                        // and left 120 with no simulation give To Next 120 and Since Last 380. The
                        // CheckValue goes into each cell's Tag, which SetLifeColourCoding later
                        // uses to colour To Next and Due cells.
                        if (check.LifeNew != 0)
                        {
                            SetNodeValue(node, checkname.Name + ">" + limit1 + " Interval", check.LifeNew, check);
                            SetNodeValue(node, checkname.Name + ">" + limit1 + " To Next", check.LifeLeft - SimulatedDistance, check);
                            SetNodeValue(node, checkname.Name + ">" + limit1 + " Since Last", check.LifeNew - check.LifeLeft + SimulatedDistance, check);
                        }

                        if (check.TestNew != 0)
                        {
                            SetNodeValue(node, checkname.Name + ">" + time + " Interval", check.TestNew, check);
                            SetNodeValue(node, checkname.Name + ">" + time + " To Next", check.TestLeft - SimulatedDistance, check);
                            SetNodeValue(node, checkname.Name + ">" + time + " Since Last", check.TestNew - check.TestLeft + SimulatedDistance, check);
                        }

                        if (check.DurationRaceNew != 0)
                        {
                            // Race durations are minutes shown as hours:minutes; To Next takes the
                            // absolute minutes so an overdue value carries its sign only on the
                            // hours, e.g. -90 minutes gives TotalHours -1.5, cast to -1, and
                            // '-01:30'.
                            TimeSpan temp = TimeSpan.FromMinutes(check.DurationRaceNew);
                            SetNodeValue(node, checkname.Name + ">Time Interval", $"{(int)temp.TotalHours:00}:{temp.Minutes:00}", check);

                            temp = TimeSpan.FromMinutes(check.DurationRaceLeft);
                            SetNodeValue(node, checkname.Name + ">Time To Next", $"{(int)temp.TotalHours:00}:{Math.Abs(temp.Minutes):00}", check);

                            temp = TimeSpan.FromMinutes(check.DurationRun);
                            SetNodeValue(node, checkname.Name + ">Time Since Last", $"{(int)(temp).TotalHours:00}:{temp.Minutes:00}", check);
                        }

                        if (check.CalendarInterval != 0)
                        {
                            // Calendar intervals show the count and unit, and Next Due is today
                            // plus CalendarDaysToNext days in short-date form, e.g. 10 days to
                            // next shows the date ten days from today.
                            SetNodeValue(node, checkname.Name + ">Interval", $"{check.CalendarInterval} {check.CalendarUnitsString}(s)", check);
                            SetNodeValue(node, checkname.Name + ">Next Due", DateTime.Today.AddDays(check.CalendarDaysToNext).ToShortDateString(), check);
                            SetNodeValue(node, checkname.Name + ">Last Done", check.CalendarLastDate.Ticks == 0 ? "-" : check.CalendarLastDate.ToShortDateString(), check);
                        }

                        // When a Last Done column is displayed, the value from GetLastReset
                        // overwrites the calendar Last Done written just above; a missing or
                        // zero-tick date shows '-', otherwise the date and hours are joined with '
                        // at '.
                        if (DisplayColumns.ContainsPartial(checkname.Name + ">Last Done"))
                        {
                            (DateTime? at, double hours) = checkname.GetLastReset(component);

                            if (at == null || at.Value.Ticks == 0)
                            {
                                SetNodeValue(node, checkname.Name + ">Last Done", "-", check);
                            }
                            else
                            {
                                SetNodeValue(node, checkname.Name + ">Last Done", $"{at.Value.ToShortDateString()} at {hours}", check);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Extension columns are keyed 'CE&gt;' plus the extension name; the method returns at once
        /// when none is displayed and writes an empty string when the extension or its value is not
        /// found.
        /// </summary>
        private void DisplayComponentExtensionValues(UltraTreeNode node, Component component)
        {
	        if (!DisplayColumns.ContainsPartial("CE>"))
	        {
		        return;
	        }

	        // Extension values are loaded on first need and stored on the component, so later
	        // refreshes reuse them.
	        if (component.ExtensionValues == null)
	        {
		        component.ExtensionValues = ComponentExtensionValueList.GetComponentExtensionValues(component);
	        }

	        foreach (var column in DisplayColumns)
	        {
		        if (column.ColumnName.Contains("CE>"))
		        {
			        ComponentExtensionValue val = null;
			        // Substring(3) removes the three-character 'CE>' prefix to get the extension
			        // name back.
			        var extension = ComponentExtension.Get(column.ColumnName.Substring(3));
			        if (extension != null)
			        {
				        val = component.ExtensionValues.Find(extension);
			        }

			        if (val == null)
			        {
						SetNodeValue(node, column.ColumnName, "", null);
					}
			        else
			        {
				        switch (extension.DataType)
				        {
					        case ComponentExtension.DATATYPE.Checkbox:
						        SetNodeValue(node, column.ColumnName, val.Value, null);
						        break;
					        case ComponentExtension.DATATYPE.DateTime:
						        SetNodeValue(node, column.ColumnName, val.Value, null);
						        break;
					        default:
						        SetNodeValue(node, column.ColumnName, val.Value, null);
						        break;
				        }
					}
		        }
	        }
        }

        /// <summary>
        /// Adds the service columns.
        /// </summary>
        private void AddCheckColumns()
        {
            // For each check name twelve columns are built, keyed check name, '>', a label and a
            // suffix: three numeric columns per limit label using the distance decimal places,
            // then three string time columns and three string calendar columns. The CheckName is
            // kept in each column's Tag.
            var limit1 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
            var limit2 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);

            foreach (CheckName checkName in _checkNames)
            {
                var tempLife1Interval = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(double),
                    Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces)
                };
                tempLife1Interval.Key = checkName.Name + ">" + limit1 + " Interval";
                tempLife1Interval.Text = tempLife1Interval.Key;
                tempLife1Interval.Tag = checkName;

                var tempLife1ToNext = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(double),
                    Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces)
                };
                tempLife1ToNext.Key = checkName.Name + ">" + limit1 + " To Next";
                tempLife1ToNext.Text = tempLife1ToNext.Key;
                tempLife1ToNext.Tag = checkName;

                var tempLife1SinceLast = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(double),
                    Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces)
                };
                tempLife1SinceLast.Key = checkName.Name + ">" + limit1 + " Since Last";
                tempLife1SinceLast.Text = tempLife1SinceLast.Key;
                tempLife1SinceLast.Tag = checkName;

                var tempLife2Interval = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(double),
                    Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces)
                };
                tempLife2Interval.Key = checkName.Name + ">" + limit2 + " Interval";
                tempLife2Interval.Text = tempLife2Interval.Key;
                tempLife2Interval.Tag = checkName;

                var tempLife2ToNext = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(double),
                    Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces)
                };
                tempLife2ToNext.Key = checkName.Name + ">" + limit2 + " To Next";
                tempLife2ToNext.Text = tempLife2ToNext.Key;
                tempLife2ToNext.Tag = checkName;

                var tempLife2SinceLast = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(double),
                    Format = Utility.GetDoubleFormatString(Settings.Default.DistanceDecimalPlaces)
                };
                tempLife2SinceLast.Key = checkName.Name + ">" + limit2 + " Since Last";
                tempLife2SinceLast.Text = tempLife2SinceLast.Key;
                tempLife2SinceLast.Tag = checkName;

                var tempDurationInterval = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(string)
                };
                tempDurationInterval.Key = checkName.Name + ">Time Interval";
                tempDurationInterval.Text = checkName.Name + ">Time Interval";
                tempDurationInterval.Tag = checkName;


                var tempDurationTonext = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(string)
                };
                tempDurationTonext.Key = checkName.Name + ">Time To Next";
                tempDurationTonext.Text = checkName.Name + ">Time To Next";
                tempDurationTonext.Tag = checkName;

				var tempDurationSinceLast = new UltraTreeNodeColumn
				{
					CellAppearance = _centeredAppearance,
					DataType = typeof(string)
				};
                tempDurationSinceLast.Key = checkName.Name + ">Time Since Last";
                tempDurationSinceLast.Text = checkName.Name + ">Time Since Last";
                tempDurationSinceLast.Tag = checkName;

                var tempCalInterval = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(string)
                };
                tempCalInterval.Key = checkName.Name + ">Interval";
                tempCalInterval.Text = checkName.Name + ">Interval";
                tempCalInterval.Tag = checkName;

                var tempCalNextDue = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(string)
                };
                tempCalNextDue.Key = checkName.Name + ">Next Due";
                tempCalNextDue.Text = checkName.Name + ">Next Due";
                tempCalNextDue.Tag = checkName;

                var tempCalLastDone = new UltraTreeNodeColumn
                {
                    CellAppearance = _centeredAppearance,
                    DataType = typeof(string)
                };
                tempCalLastDone.Key = checkName.Name + ">Last Done";
                tempCalLastDone.Text = checkName.Name + ">Last Done";
                tempCalLastDone.Tag = checkName;

                // Registration is refused when a key already exists, e.g. when both limit labels
                // are equal the limit2 keys repeat the limit1 keys and only the limit1 columns are
                // kept.
                AddColumnToSet(tempLife1Interval);
                AddColumnToSet(tempLife1ToNext);
                AddColumnToSet(tempLife1SinceLast);
                AddColumnToSet(tempLife2Interval);
                AddColumnToSet(tempLife2ToNext);
                AddColumnToSet(tempLife2SinceLast);
                AddColumnToSet(tempDurationInterval);
                AddColumnToSet(tempDurationTonext);
                AddColumnToSet(tempDurationSinceLast);
                AddColumnToSet(tempCalInterval);
                AddColumnToSet(tempCalNextDue);
                AddColumnToSet(tempCalLastDone);
            }
        }

        private void AddComponentExtensionColumns()
        {
            // One column per component extension, keyed and titled 'CE>' plus the extension name,
            // with the extension kept in Tag; no DataType is set here.
            var extensionList = ComponentExtensionList.GetAll();
            foreach (var e in extensionList)
            {
	            var tempName = "CE>" + e.Name;
				var column = new UltraTreeNodeColumn
				{
					CellAppearance = _centeredAppearance,
					Key = tempName,
					Text = tempName,
					Tag = e
				};

				AddColumnToSet(column);
            }
        }

        /// <summary>
        /// Sets the sorting.
        /// </summary>
        protected void SetSorting()
		{
            // An existing sort is left in place; ResetColumnSorting must run first to re-apply the
            // layout sort.
            if (_componentColumnSet.SortedColumns.Count != 0)
            {
                return;
            }

            // BeginUpdate and EndUpdate wrap the changes, and the finally block makes EndUpdate
            // run on the early return and on exceptions too.
            BeginUpdate();

            try
            {
                // set the sort based on those columns that should display ascending
                foreach (ColumnLayout layout in DisplayColumns)
				{
					// The first layout entry with a sort type is found by header text and becomes
					// the only sorted column, ascending or descending; the return skips the
					// default sort below.
					if (layout.SortType != SortType.None)
					{
						UltraTreeNodeColumn column = FindColumnByText(layout.ColumnName);
						if (column != null)
						{
							_componentColumnSet.SortedColumns.Add(column, layout.SortType == SortType.Ascending);
                            return; // out only one sort column can be defined.
						}
					}
				}

				// Without a layout sort and with the part-number column visible, rows sort by
				// location then part number, ascending; the life code is added as a further key
				// whenever its column is in the visible set.
				if (_partnumberColumn.Visible)
				{
                    _componentColumnSet.SortedColumns.Add(_columnCurrentLocation, true);
                    _componentColumnSet.SortedColumns.Add(_partnumberColumn, true);
                }

                if (_componentColumnSet.Columns.Contains(_lifeCodeColumn))
                {
                    _componentColumnSet.SortedColumns.Add(_lifeCodeColumn, true);
                }
            }
            catch (Exception)
            {
                Debug.Fail("exception");
            }
            finally
            {
                EndUpdate();
            }
        }

		/// <summary>
		/// Gets the layout and width of the columns defined for the tree.
		/// </summary>
		/// <returns></returns>
		public ColumnLayoutList GetLayout()
		{
			// Reads each displayed column's current sort, width and horizontal position back into
			// its layout entry, matching by header text; entries with no matching header keep
			// their previous values.
			foreach (var column in DisplayColumns)
			{
				var tempColumn = FindColumnByText(column.ColumnName);
				if (tempColumn != null)
				{
					column.SortType = tempColumn.SortType;
					// Width comes from the preferred cell size, which ResetColumnSizes sets from
					// the layout, and Index from the resolved horizontal origin, so sorting by
					// Index follows the on-screen column order.
					column.Width = tempColumn.LayoutInfo.PreferredCellSize.Width;
					column.Index = tempColumn.LayoutInfo.OriginXResolved;
				}
			}

			// need to reorder based on index
			DisplayColumns.Sort((a, b) => a.Index.CompareTo(b.Index));

			// The same DisplayColumns instance is returned after its entries were changed and
			// reordered, not a copy.
			return DisplayColumns;
		}
		
		/// <summary>
		/// Finds the column by it's text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		private UltraTreeNodeColumn FindColumnByText(string text)
		{
			// Matching is on the header Text, not the Key, and the first match in the root column
			// set is returned; null when no header matches.
			foreach (UltraTreeNodeColumn col in ColumnSettings.RootColumnSet.Columns)
			{
				if (col.Text == text)
				{
					return col;
				}
			}
			return null;
		}

		/// <summary>
		/// Handles the MouseDown event of the Tree control.
		/// Automatically selects a node on the right click, so can display components parent details.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		private void BasicComponentTree_MouseDown(object sender, MouseEventArgs e)
		{
			// if the right mouse button is pressed then select the node causing the pop up (without this you get a pop-up for one node, but all actions take place on the selected node)
			if (e.Button == MouseButtons.Right)
			{
				// sender is cast to UltraTree; clicking empty space finds no node and changes
				// nothing, and clicking an already selected node keeps the current
				// multi-selection.
				var tree = sender as UltraTree;
				var node = tree.GetNodeFromPoint(e.Location);
				if (node != null && node.Selected == false)
				{
					tree.SelectedNodes.Clear();
					node.Selected = true;
				}
			}
		}

		/// <summary>
		/// Sets the icon.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="forPart">For part.</param>
		public void SetIcon(UltraTreeNode node, Part forPart)
		{
			// Without a part the part-class icon is used; otherwise a non-empty icon file name
			// found among the custom part icons is used, and any other part falls back to
			// PartIcon.GetIconForPart.
			if (forPart == null)
			{
				node.Cells[Constants.PartNumberColumn].Appearance.Image = Properties.Resources.partclass_16;
                return;
			}

            string fileName = forPart.Icon;
            if (fileName != "" && GlobalSettings.Instance.CustomPartIcons.ContainsKey(fileName))
            {
                node.Cells[Constants.PartNumberColumn].Appearance.Image = GlobalSettings.Instance.CustomPartIcons[fileName];
                return;
            }

            node.Cells[Constants.PartNumberColumn].Appearance.Image = PartIcon.GetIconForPart(forPart);
        }

		/// <summary>
		/// Sets the icon.
		/// </summary>
		/// <param name="node">For node.</param>
		/// <param name="component">For component.</param>
		public void SetIcon(UltraTreeNode node, Component component)
		{
            // Component icons are skipped in DataOnly and OfflineMode, leaving the cell image as
            // it was.
            if (DataOnly || OfflineMode) return;
            node.Cells[Constants.PartNumberColumn].Appearance.Image = PartIcon.GetIconForComponent(component);
		}

        /// <summary>
        /// Sets the life colour coding.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="component">The component.</param>
        public void SetLifeColourCoding(UltraTreeNode node, Component component)
		{
			if (DataOnly)
			{
				return;
			}

            // The node gets a light grey background whenever detachment and the
            // displayRetiredComponents setting differ: detached with the setting off, or attached
            // with it on; ColorCodeComponentStatus later sets the node background again.
            var setting = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.displayRetiredComponents, 0) != 0;
            if (component.IsDetached() && setting == false || !component.IsDetached() && setting)
            {
                node.Override.NodeAppearance.BackColor = Color.LightGray;
            }

            UltraTreeNodeCell cell;

			// Each life cell is coloured only when its column is displayed and visible and, for
			// most cells, its limit is non-zero; a result equal to '#FFFFFF' leaves the cell
			// untouched, and a black text colour leaves the fore colour as it was.
			if (DisplayColumns.Contains(GlobalSettings.Instance.Limit1LeftString))
			{
				cell = node.Cells[GlobalSettings.Instance.Limit1LeftString];
				if (cell != null && cell.Column.Visible && component.LifeLimit1New != 0.0f)
				{
					var tuple = GetCellColorCode(component.PartType, component.LifeLimit1New, component.LifeLeft, SimulatedDistance);
					var bckColor = tuple.backColor;
					var color = tuple.foreColor;

					if (bckColor != ColorTranslator.FromHtml("#FFFFFF"))
					{
						cell.Appearance.BackColor = bckColor;
						if (color != Color.Black)
						{
							cell.Appearance.ForeColor = color;
						}
					}
				}
			}

            if (DisplayColumns.Contains(GlobalSettings.Instance.Limit1PercentLeftString))
            {
                cell = node.Cells[GlobalSettings.Instance.Limit1PercentLeftString];
                if (cell != null && cell.Column.Visible && component.LifeLimit1New != 0.0f)
                {
                    // The percentage cell uses the same limit and left values as the Limit 1 Left
                    // cell, so both get the same colour.
                    var tuple = GetCellColorCode(component.PartType, component.LifeLimit1New, component.LifeLeft, SimulatedDistance);
                    var bckColor = tuple.backColor;
                    var color = tuple.foreColor;

                    if (bckColor != ColorTranslator.FromHtml("#FFFFFF"))
                    {
                        cell.Appearance.BackColor = bckColor;
                        if (color != Color.Black)
                        {
                            cell.Appearance.ForeColor = color;
                        }
                    }
                }
            }

			if (DisplayColumns.Contains(GlobalSettings.Instance.Limit2LeftString))
			{
				cell = node.Cells[GlobalSettings.Instance.Limit2LeftString];
				if (cell != null && cell.Column.Visible)
				{
					var tuple = GetCellColorCode(component.PartType, component.LifeLimit2New, component.LifeTestLeft, SimulatedDistance);
					var bckColor = tuple.backColor;
					var color = tuple.foreColor;

					if (bckColor != ColorTranslator.FromHtml("#FFFFFF"))
					{
						cell.Appearance.BackColor = bckColor;
						if (color != Color.Black)
						{
							cell.Appearance.ForeColor = color;
						}
					}
				}
			}

			if (DisplayColumns.Contains(Constants.WeightdistancerunColumn))
			{
				cell = node.Cells[Constants.WeightdistancerunColumn];
				if (cell != null && cell.Column.Visible && component.LifeWeightedLimit != 0.0f)
				{
					// Weighted cells pass the limit minus the weighted distance run as the left
					// value, so all three weighted cells share one colour, e.g. limit 800 and run
					// 500 give left 300, below 800, so the low-life colour.
					var tuple = GetCellColorCode(component.PartType, component.LifeWeightedLimit, component.LifeWeightedLimit - component.WeightedDistanceRun, SimulatedDistance);
					var bckColor = tuple.backColor;
					var color = tuple.foreColor;

					if (bckColor != ColorTranslator.FromHtml("#FFFFFF"))
					{
						cell.Appearance.BackColor = bckColor;
						if (color != Color.Black)
						{
							cell.Appearance.ForeColor = color;
						}
					}
				}
			}

			if (DisplayColumns.Contains(Constants.WeightdistanceleftColumn))
			{
				cell = node.Cells[Constants.WeightdistanceleftColumn];
				if (cell != null && cell.Column.Visible && component.LifeWeightedLimit != 0.0f)
				{
					var tuple = GetCellColorCode(component.PartType, component.LifeWeightedLimit, component.LifeWeightedLimit - component.WeightedDistanceRun, SimulatedDistance);
					var bckColor = tuple.backColor;
					var color = tuple.foreColor;

					if (bckColor != ColorTranslator.FromHtml("#FFFFFF"))
					{
						cell.Appearance.BackColor = bckColor;
						if (color != Color.Black)
						{
							cell.Appearance.ForeColor = color;
						}
					}
				}
			}

			if (DisplayColumns.Contains(Constants.WeightPercentLeftColumn))
			{
				cell = node.Cells[Constants.WeightPercentLeftColumn];
				if (cell != null && cell.Column.Visible && component.LifeWeightedLimit != 0.0f)
				{
					var tuple = GetCellColorCode(component.PartType, component.LifeWeightedLimit, component.LifeWeightedLimit - component.WeightedDistanceRun, SimulatedDistance);
					var bckColor = tuple.backColor;
					var color = tuple.foreColor;

					if (bckColor != ColorTranslator.FromHtml("#FFFFFF"))
					{
						cell.Appearance.BackColor = bckColor;
						if (color != Color.Black)
						{
							cell.Appearance.ForeColor = color;
						}
					}
				}
			}

			if (DisplayColumns.Contains(Constants.ExpirationdateColumn))
			{
				cell = node.Cells[Constants.ExpirationdateColumn];
				if (cell != null && cell.Column.Visible)
				{
					if (component.ExpiryDate.Ticks != 0)
					{
						LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;

						// Expiry colouring: on or past the date, days <= 0, uses the out-of-life
						// colour, within 30 days the low-life colour, and later dates stay
						// uncoloured; an expiry ten days ahead gets the low-life colour.
						double days = (component.ExpiryDate.Date - DateTime.Today).TotalDays;
						Color backColor;

						if (days <= 0)
						{
							backColor = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorOutOfLife, "#FF0000"));
						}
						else if (days <= 30)
						{
							backColor = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorLowLife, "#FFFFFF"));
						}
						else
						{
							backColor = ColorTranslator.FromHtml("#FFFFFF");
						}

						if (backColor != ColorTranslator.FromHtml("#FFFFFF"))
						{
							cell.Appearance.BackColor = backColor;
						}
					}
				}
			}

			if (DisplayColumns.Contains(Time1LeftColumn))
			{
				cell = node.Cells[Time1LeftColumn];
				if (cell != null && cell.Column.Visible && component.Duration1New != 0)
				{
					Color bckColor, color;

					// Duration 1 passes minutes for both limit and left, and GetCellColorCode
					// still subtracts SimulatedDistance from the left value.
					var tuple = GetCellColorCode(component.PartType, component.Duration1New, component.Duration1New - component.Duration1Run, SimulatedDistance);
					bckColor = tuple.backColor;
					color = tuple.foreColor;

					if (bckColor != ColorTranslator.FromHtml("#FFFFFF"))
					{
						cell.Appearance.BackColor = bckColor;
						if (color != Color.Black)
						{
							cell.Appearance.ForeColor = color;
						}
					}
				}
			}

			// if there are additional service columns then color code these as well
		    var limit1 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel1, LifeCheckSettings.DefaultLimit1Name);
		    var limit2 = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LimitLabel2, LifeCheckSettings.DefaultLimit2Name);
			// Check cells are recognised by a CheckValue in their Tag, set by
			// DisplayComponentNodeChecks, and only To Next and Due cells are coloured. The values
			// used are chosen from the key in order: first limit label, second limit label,
			// '>Time', then 'Due'; a zero limit leaves the cell alone.
			for (var count = 0; count < node.Cells.Count; count++)
			{
				var tempCell = node.Cells[count];
				if (tempCell.Column.Visible)
				{
					if (tempCell.Tag is CheckValue)
					{
						if (tempCell.Key.Contains("To Next") || tempCell.Key.Contains("Due"))
						{
							var limit = 0d;
							var left = 0d;
							if (tempCell.Key.Contains(">" + limit1))
							{
								var check = tempCell.Tag as CheckValue;
								limit = check.LifeNew;
								left = check.LifeLeft;
							}
							else if (tempCell.Key.Contains(">" + limit2))
							{
								var check = tempCell.Tag as CheckValue;
								limit = check.TestNew;
								left = check.TestLeft;
							}
							else if (tempCell.Key.Contains(">Time"))
							{
								var check = tempCell.Tag as CheckValue;
								limit = check.DurationRaceNew;
								left = check.DurationRaceLeft;
							}
							else if (tempCell.Key.Contains("Due"))
							{
								var check = tempCell.Tag as CheckValue;
								limit = check.CalendarIntervalDays;
								left = check.CalendarDaysToNext;
							}

							if (limit != 0.0f)
							{
								// Unlike the life cells above, the service colour is written even
								// when it is white, replacing any earlier background on that cell.
								var bckColor = GetServiceCellColorCode(component, limit, left, SimulatedDistance);

								tempCell.Appearance.BackColor = bckColor;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Colors the node Status,
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="forComponent">For component.</param>
		public void ColorCodeComponentStatus(UltraTreeNode node, Component forComponent)
        {
            if (DataOnly)
            {
                return;
            }

			// The component supplies its status colour and strike-out flag; the node gets that
			// background, a contrasting text colour from Utility.GetContrastColor and strike-out
			// when flagged.
			forComponent.GetDisplayCharacteristics(out var color, out _, out var strikeOut);
			node.Override.NodeAppearance.BackColor = color;
			node.Override.NodeAppearance.ForeColor = Utility.GetContrastColor(color);
			node.Override.NodeAppearance.FontData.Strikeout = strikeOut ? DefaultableBoolean.True : DefaultableBoolean.False;
		}

		/// <summary>
		/// Colors the node owner.
		/// </summary>
		/// <param name="node">For node.</param>
		/// <param name="forComponent">For component.</param>
		public void ColorCodeComponentOwner(UltraTreeNode node, Component forComponent)
		{
			if (DataOnly)
			{
				return;
			}

            // A department owner takes precedence and its colour goes on the part-number cell
            // only; a team colour is tried only without a department and colours the whole node
            // with a contrasting text colour. White counts as no colour in both cases.
            if (forComponent.OwnerDepartmentId != 0)
            {
                var department = GlobalSettings.Instance.Departments.Find(forComponent.OwnerDepartmentId);
                if (department != null)
                {
                    if (department.OwnerColor != Color.White)
                    {
                        var cell = node.Cells[Constants.PartNumberColumn];
						if (cell != null)
						{
							cell.Appearance.BackColor = department.OwnerColor;
						}
					}
                }
            }
            else if (forComponent.TeamId != 0)
			{
                var team = Team.GetDetails((forComponent.TeamId));
                if (team.OwnerColor != Color.White)
                {
                    node.Override.NodeAppearance.BackColor = team.OwnerColor;
                    node.Override.NodeAppearance.ForeColor = Utility.GetContrastColor(team.OwnerColor);
                }
            }
        }

		/// <summary>
		/// Colors the node if the component is directional.
		/// </summary>
		/// <param name="node">For node.</param>
		/// <param name="forComponent">For component.</param>
		public void ColorCodeComponentDirection(UltraTreeNode node, Component forComponent)
		{
			if (DataOnly)
			{
				return;
			}

			if (DisplayColumns.Contains(Constants.DirectionColumn))
			{
				// Only directional parts are marked: a locked direction paints the direction cell
				// red, no direction yet paints it light grey, and any other state leaves it alone.
				if (forComponent.Part.Directional)
				{
					var cell = node.Cells[Constants.DirectionColumn];
					if (cell != null)
					{
						if (forComponent.DirectionLocked)
						{
							cell.Appearance.BackColor = Color.Red;
						}
						else if (forComponent.CurrentDirection == Component.Direction.None)
						{
							cell.Appearance.BackColor = Color.LightGray;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the life cell color code.
		/// </summary>
		/// <param name="partType">Type of the part.</param>
		/// <param name="life">The life.</param>
		/// <param name="left">The left.</param>
		/// <param name="simulatedDistance"></param>
		/// <returns>code</returns>
		public static (Color backColor, Color foreColor) GetCellColorCode(Part.PARTTYPE partType, double life, double left, int simulatedDistance)
		{
			// Classifies a life value against its limit after subtracting simulatedDistance from
			// left, testing in order: new or just fitted, overdue, low, over half left, under half
			// left. Cycle part types use the cycle settings, others the life settings, with 25 and
			// 800 passed as warning defaults. E.g. life 1000, left 950: 50 used is not below 25,
			// left is neither negative nor below 800, and 1000 < 1900, so the over-half colour;
			// left 300 gives the low-life colour.
			var color = ColorTranslator.FromHtml("#FFFFFF");
			LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
			left -= simulatedDistance;
			Color textColor;

			if (partType == Part.PARTTYPE.ONCYCLE || partType == Part.PARTTYPE.OFFCYCLE)
			{
				var warningLife = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cyclenearcofadjust, 25);
				var warningLeft = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cyclenearlateadjust, 800);

				// life - left is the amount used; below the warning amount the part counts as new,
				// and a zero life is caught here too.
				if (life == 0 || (life - left) < warningLife)
				{
					color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.nocolcyclecoding, "#FFFFFF"));
				}
				else if (left < 0)
				{
					color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cyclever1latecol, "#FF0000"));
				}
				else if (left < warningLeft)
				{
					color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cyclever2amberalertcol, "#FFFFFF"));
				}
				else if (life < left * 2)
				{
					color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cyclever3yellowcurrentcol, "#FFFFFF"));
				}
				else if (life >= left * 2)
				{
					color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cyclever4goodcondcol, "#FFFFFF"));
				}
			}
			else
			{
				var warningLife = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.FullLifeValue, 25);
				var warningLeft = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.LowLifeValue, 800);

				if (life == 0 || (life - left) < warningLife) // brand new part or part just added
				{
					color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorFullLife, "#FFFFFF"));
				}
				else if (left < 0)
				{
					color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorOutOfLife, "#FF0000"));
				}
				else if (left < warningLeft)
				{
					color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorLowLife, "#FFFFFF"));
				}
                else if (life < left * 2)
                {
                    color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorOverHalfLife, "#FFFFFF"));
                }
                else if (life >= left * 2)
                {
                    color = ColorTranslator.FromHtml(settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ColorUnderHalfLife, "#FFFFFF"));
                }
			}
            
			// Text is white when the background's perceived brightness is below 140 and black
			// otherwise; a transparent colour is returned as Color.White.
			textColor = Utility.GetPerceivedColorBrightness(color) < 140 ? Color.White : Color.Black;
            return (color == Color.Transparent ? Color.White : color, textColor == Color.Transparent ? Color.White : textColor);
		}

		/// <summary>
		/// Gets the service cell color code.
		/// </summary>
		/// <param name="forComponent">For component.</param>
		/// <param name="serviceLimit">The service limit.</param>
		/// <param name="serviceToNext">The service to next.</param>
		/// <param name="simulatedDistance"></param>
		public static Color GetServiceCellColorCode(Component forComponent, double serviceLimit, double serviceToNext, int simulatedDistance)
		{
		    // Colours a service cell from its interval and the value still to run, after
		    // subtracting simulatedDistance. Cycle part types use the cycle settings, others the
		    // service settings, with 25 and 800 passed as defaults. Tests run in order: recently
		    // serviced when the amount used since last is below warningLeft, then due at zero or
		    // less, then near due within warningHours, then more or less than half remaining.
		    var settings = GlobalSettings.Instance.LifeCheckSettings;
		    serviceToNext -= simulatedDistance;
            var warningHours = forComponent.PartType == Part.PARTTYPE.OFFCYCLE || forComponent.PartType == Part.PARTTYPE.ONCYCLE ? settings.GetSetting(LifeCheckSettings.LifeCheckSetting.CyclesNearServiceHours, 25) : settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceValueToNext, 25);
            var warningLeft = forComponent.PartType == Part.PARTTYPE.OFFCYCLE || forComponent.PartType == Part.PARTTYPE.ONCYCLE ? settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cyclenearserviceadjust, 800) : settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceValueSinceLast, 800);

            if (serviceLimit == 0)
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }

            var color = "#FFFFFF";
		    // With interval 1000 and the defaults: to next 900 means 100 used, below 800, so the
		    // since-last colour; to next 150 means 850 used, it is above 0 and 25 and below 500,
		    // giving the under-half colour; to next 10 gives the to-next colour and 0 the due
		    // colour.
		    if (warningLeft > (serviceLimit - serviceToNext))
		    {
                color = forComponent.PartType == Part.PARTTYPE.OFFCYCLE || forComponent.PartType == Part.PARTTYPE.ONCYCLE ? settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cycleservicenocolcoding, "#FFFFFF") : settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorSinceLast, "#FFFFFF");
		    }
		    else
		    {
		        if (serviceToNext <= 0)
		        {
                    color = forComponent.PartType == Part.PARTTYPE.OFFCYCLE || forComponent.PartType == Part.PARTTYPE.ONCYCLE ? settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cyclelate, "#FFFFFF") : settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorDue, "#FFFFFF");
		        }
		        else
		        {
		            if (warningHours >= serviceToNext)
		            {
                        color = forComponent.PartType == Part.PARTTYPE.OFFCYCLE || forComponent.PartType == Part.PARTTYPE.ONCYCLE ? settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cycleserviceamberalertcol, "#FFFFFF") : settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorToNext, "#FFFFFF");

                    }
		            else
		            {
		                // A value of exactly half passes neither half test and keeps '#FFFFFF',
		                // e.g. interval 2000 with 1000 to next.
		                if (serviceToNext > serviceLimit / 2)
		                {
                            color = forComponent.PartType == Part.PARTTYPE.OFFCYCLE || forComponent.PartType == Part.PARTTYPE.ONCYCLE ? settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cycleserviceyellowcurrentcol, "#FFFFFF") : settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorOverHalf, "#FFFFFF");

                        }
		                else
		                {
		                    if (serviceToNext < serviceLimit / 2)
		                    {
                                color = forComponent.PartType == Part.PARTTYPE.OFFCYCLE || forComponent.PartType == Part.PARTTYPE.ONCYCLE ? settings.GetSetting(LifeCheckSettings.LifeCheckSetting.cycleservicegoodcondcol, "#FFFFFF") : settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ServiceColorUnderHalf, "#FFFFFF");
                            }
		                }
		            }
		        }
		    }

		    var tempColor = ColorTranslator.FromHtml(color);
			return tempColor == Color.Transparent ? Color.White : tempColor;
		}

		/// <summary>
		/// Expands only the first selected node and all its descendants; with nothing selected
		/// nothing happens.
		/// </summary>
		public void ExpandAll()
		{
			if (SelectedNodes.Count != 0)
			{
				SelectedNodes[0].ExpandAll(ExpandAllType.Always);
			}
		}
		
		/// <summary>
		/// Collapses the first selected node and its descendants; nothing happens without a
		/// selection.
		/// </summary>
		public void ContractAll()
		{
            if (SelectedNodes.Count != 0)
            {
                SelectedNodes[0].CollapseAll();
            }
        }

		/// <summary>
		/// Exports to XLS.
		/// </summary>
		/// <param name="title">The title.</param>
		/// <param name="filename">The file.</param>
		public void ExportToXLS(string title, string filename)
		{
			// An empty tree exports nothing; the error box is shown only outside OfflineMode.
			if (Nodes.Count == 0)
			{
                if (OfflineMode == false)
                {
                    MessageBox.Show("There is no data to Export", "Export Error");
                }
				return;
			}

            // Export is hierarchical only in chassisbuild, part and showlife modes and only with
            // more than one root node; the life-code column index, the Excel template settings and
            // OfflineMode go to the exporter, and the success box needs both a successful export
            // and OfflineMode off.
            var hierarchy = (DisplayMode == DISPLAYMODE.chassisbuild || DisplayMode == DISPLAYMODE.part || DisplayMode == DISPLAYMODE.showlife) && Nodes.Count != 1;
            if (new UltraWinTreeExporter().ExportTree("LifeCheck", this, _exportGrid, UltraWinTreeExporter.EXPORTTYE.xls, Settings.Default.ExportFolder, filename, title, 
                                                    Properties.Settings.Default.exportexceltemplate,
                                                    Properties.Settings.Default.exportexceltemplaterow,
                                                    _lifeCodeColumn.Index, hierarchy, true, OfflineMode) && OfflineMode == false)
            {
				MessageBox.Show("Data successfully exported", "Success");
			}
		}

		/// <summary>
		/// Exports to PDF.
		/// </summary>
		/// <param name="title">The title.</param>
		/// <param name="filename">The file.</param>
		public void ExportToPDF(string title, string filename)
		{
			if (Nodes.Count == 0)
			{
				MessageBox.Show("There is no data to Export", "Export Error");
				return;
			}

			if (Nodes.Count == 0)
			{
				MessageBox.Show("There is no data to Export", "Export Error");
				return;
			}

            // PDF export uses a fixed non-hierarchical call without a template; the success box
            // depends on the exporter's result.
            if (new UltraWinTreeExporter().ExportTree("LifeCheck", this, _exportGrid, UltraWinTreeExporter.EXPORTTYE.pdf, Settings.Default.ExportFolder, filename, title, "", 0, -1, false, false, false))
			{
				MessageBox.Show("Data successfully exported", "Success");
			}
		}

		public void ExportToXPS(string title, string filename)
		{
			// Same fixed arguments as the PDF export, with XPS output.
			if (new UltraWinTreeExporter().ExportTree("LifeCheck", this, _exportGrid, UltraWinTreeExporter.EXPORTTYE.xps, Settings.Default.ExportFolder, filename, title, "", 0, -1, false, false, false))
			{
				MessageBox.Show("Data successfully exported", "Success");
			}
		}

		/// <summary>
		/// Prints this instance.
		/// </summary>
		protected void Print()
		{
			// An empty tree shows an error instead of the dialog; otherwise FormPrintOptions gets
			// the tree and the hidden export grid and is shown modally.
			if (Nodes.Count == 0)
			{
				MessageBox.Show("There is no data to Print", "Print Error");
				return;
			}

			var f = new FormPrintOptions(this, _exportGrid);
            f.ShowDialog();
		}
         

        /// <summary>
        /// Only the description column's visibility is switched; InitializeDisplay calls this with
        /// false in part mode.
        /// </summary>
        public void DisplayPartDetailColumns(bool display)
        {
            _descriptionColumn.Visible = display;
        }
        #region Find

        /// <summary>
        /// Keys of nodes found expanded by SaveExpandedNodes; RestoreExpandedNodes removes each key
        /// as it re-expands that node and must follow SaveExpandedNodes, which creates the list.
        /// </summary>
        protected List<string> _expandedNodeKeys;
        /// <summary>
        /// Set by InitializeDisplay and read by ResetColumnsToDisplay to put the checkbox column
        /// first and make clicks edit cells.
        /// </summary>
        private bool _displayCheckBoxes;

        public void SaveExpandedNodes()
        {
            _expandedNodeKeys = new List<string>();
            SaveExpandedNodes(Nodes);
        }

        /// <summary>
        /// Only expanded nodes are recorded and only their children visited, so a node left
        /// expanded under a collapsed parent is not saved.
        /// </summary>
        private void SaveExpandedNodes(TreeNodesCollection nodes)
        {
            foreach (UltraTreeNode node in nodes)
            {
                if (node.Expanded)
                {
                    _expandedNodeKeys.Add(node.Key);
                    SaveExpandedNodes(node.Nodes);
                }
            }
        }

        public void RestoreExpandedNodes()
        {
            RestoreExpandedNodes(Nodes);
        }

        /// <summary>
        /// Matching is by node key, so this works after nodes are rebuilt with the same keys;
        /// children are only visited under nodes that were re-expanded, and each key is removed
        /// after use.
        /// </summary>
        private void RestoreExpandedNodes(TreeNodesCollection nodes)
        {
            foreach (UltraTreeNode node in nodes)
            {
                if (_expandedNodeKeys.Contains(node.Key))
                {
                    node.Expanded = true;
                    _expandedNodeKeys.Remove(node.Key);
                    RestoreExpandedNodes(node.Nodes);
                }
            }
        }

		// Sets the component direction, in chassis ...confirming 
	    public bool SetChassisComponentDirection(UltraTreeNode node, Component component)
	    {
		    // get the direction of the fixed assembly or the parent of this component
		    var parent = GetAnyDirectionalParent(node);
		    // The direction comes from the nearest directional ancestor node, or from the
		    // component itself when there is none; if it is still None the user picks one in
		    // FormSelectComponentDirection, and cancelling returns false without changes.
		    var direction = parent == null ? component.CurrentDirection : parent.CurrentDirection;

		    if (direction == Component.Direction.None)
		    {
			    var f = new Forms.FormSelectComponentDirection(component);
			    if (f.ShowDialog() != DialogResult.OK)
			    {
				    return false;
			    }

				direction = f.Direction;
		    }

		    // validate no children with a conflicting direction
		    if (component.CurrentDirection != direction && component.DirectionLocked)
		    {
			    // A locked component cannot take a different direction, so the placement is
			    // refused.
			    MessageBox.Show($"The selected component has it's direction set to '{component.CurrentDirectionString}' and has already had a change of direction recorded.\n\nIt cannot be used in this location.", "Invalid Direction",
			                    MessageBoxButtons.OK, MessageBoxIcon.Error);
			    return false;
		    }

			// check any children which are directional, and warn that they too will have their direction changed
		    var (ret, list) = component.ValidateDirectionChange(direction);

		    // ValidateDirectionChange returns a code and the affected directional children: 1 asks
		    // the user to confirm that they change too, -1 refuses because some are locked, and 0
		    // with a differing direction only informs the user.
		    if (ret == 1)
		    {
                if (MessageBox.Show($"There are {list.Count} Directionally Lifed child component(s) within the assembly with Life Code '{component.LifeCode}' which will also have their direction set.\n\n" +
				                    "Are you sure you want to continue?", "Update Assembly", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
			    {
				    return false;
			    }
		    }
            else if (ret == -1)
            {
                MessageBox.Show($"There are {list.Count} Directionally Lifed child component(s) within the assembly with Life Code '{component.LifeCode}' which have previously had their direction set and cannot be changed.", "Locked Children",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
		    else if (ret == 0 &&  direction != component.CurrentDirection)
		    {
			    MessageBox.Show($"This component must have its direction changed from '{component.CurrentDirectionString}' to '{Component.DirectionString(direction)}'.", "Set Direction", MessageBoxButtons.OK, MessageBoxIcon.Information);
		    }

		    // Every path that gets here applies the direction to the component and the returned
		    // children, using the DistanceMeasurement setting, and reports success.
		    component.SetCurrentDirection(direction, list, Settings.Default.DistanceMeasurement);
		    return true;
	    }


	    // makes the assumption that a component is listed as the direct parent of a component in the same section as itself
	    public Component GetAnyDirectionalParent(UltraTreeNode node)
	    {
		    // check lineage, left to right of the current node. First directional component will be defining the direction
		    while (true)
		    {
			    // Walks up from the node's parent: each ancestor whose life-code cell Tag holds a
			    // Component is tested and the first directional one is returned; the walk ends
			    // with null at the root or at the first ancestor without a Component tag.
			    if (node.Parent == null)
			    {
				    return null;
			    }

			    var tempNode = node.Parent;
			    if (tempNode.Cells[Constants.LifecodeColumn].Tag is Component)
			    {
				    Component component = (Component)tempNode.Cells[Constants.LifecodeColumn].Tag;
				    if (component.Part.Directional)
				    {
					    return component;
				    }
				    node = tempNode;
			    }
			    else
			    {
				    // reached the top level
				    return null;
			    }
		    }
	    }

	    /// <summary>
	    /// Gets all nodes recursively.
	    /// </summary>
	    /// <param name="ultraTree"></param>
	    /// <returns></returns>
		public static List<UltraTreeNode> GetAllNodes(UltraTree ultraTree)
		{
			// Returns every node in depth-first pre-order: each root followed by all its
			// descendants before the next root.
			List<UltraTreeNode> nodeList = new List<UltraTreeNode>();
			foreach (UltraTreeNode node in ultraTree.Nodes)
			{
				AddNodeAndDescendantsToList(node, nodeList);
			}
			return nodeList;
		}

		private static void AddNodeAndDescendantsToList(UltraTreeNode node, List<UltraTreeNode> nodeList)
		{
			nodeList.Add(node);
			foreach (UltraTreeNode child in node.Nodes)
			{
				AddNodeAndDescendantsToList(child, nodeList);
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// In every mode except part, Ctrl+F on key-down opens the find dialog; the key is
			// always passed on to the base handler.
			if (DisplayMode != DISPLAYMODE.part)
			{
				if (msg.Msg == Constants.WM_KEYDOWN || msg.Msg == Constants.WM_SYSKEYDOWN)
				{
					if (keyData == (Keys.F | Keys.Control))
					{
                        CreateFindForm();
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

        public void CreateFindForm()
        {
            // Only one dialog is created and further calls do nothing while it is open; it is
            // shown modeless, owned by this tree, and its Closed handler clears the field.
            if (_findPartForm == null)
            {
				_findPartForm = new FormFindPart();
				_findPartForm.StartPosition = FormStartPosition.CenterParent;
				_findPartForm.RaiseFindNextEvent += findPartForm_RaiseFindNextEvent;
				_findPartForm.Closed += findPartForm_Closed;
				_findPartForm.Show(this);
            }
        }

        private void findPartForm_Closed(object sender, EventArgs e)
        {
            _findPartForm = null;
        }

        /// <summary>
        /// Finds the part forms raise find next event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FindEventArgs"/> instance containing the event data.</param>
        private void findPartForm_RaiseFindNextEvent(object sender, FindEventArgs e)
        {
            if (Nodes.Count == 0)
            {
                MessageBox.Show("There are no items in the list to search", "No Items");
                return;
            }

            // The current sort is captured and restored in finally, and drawing is suspended,
            // around a search that expands nodes as it goes.
            TreeSortSettings sort = TreeSortSettings.FromTree(this, true);
            BeginUpdate();
            var main = (FormMain)GlobalSettings.Instance.GetMainForm;

            try
            {
                // The search starts at the first root node when TOP is requested or nothing is
                // selected, otherwise at the last selected node; BELOW moves to the next visible
                // node first so the current match is not found again.
                var startAtBeginning = e.Direction == FindEventArgs.DIRECTION.TOP || SelectedNodes.Count == 0;
                UltraTreeNode node = startAtBeginning ? Nodes[0] : SelectedNodes[SelectedNodes.Count - 1];
                if (e.Direction == FindEventArgs.DIRECTION.BELOW)
                {
                    node = node.NextVisibleNode;
                }

                UltraTreeNode found = null;
                // Each step searches a node and its whole subtree, then moves to the next sibling
                // of that node or of its nearest ancestor that has one, so the rest of the tree is
                // covered once.
                while (node != null && found == null)
                {
                    found = SearchNodes(node, e);
                    node = NextNodeAfterSubtree(node);
                }

                if (found != null)
                {
                    // The hit becomes the active node, is selected and scrolled into view;
                    // CheckPart has already cleared other selections.
                    ActiveNode = found;
                    found.Selected = true;
                    found.BringIntoView();
                    return;
                }

                // nothing found
                if (startAtBeginning)
                {
                    // A search that began at the top has covered the whole tree, so it ends;
                    // otherwise the user may restart from the top.
                    MessageBox.Show("No More Matches", "No Matches");
                    return;
                }

                // search again from the top
                var t = MessageBox.Show("No more matches, would you like to search from the top of the list?", "No Matches", MessageBoxButtons.YesNo);
                if (t == DialogResult.Yes)
                {
                    // The restart passes TOP, so startAtBeginning is true in that call and it
                    // cannot offer another restart.
                    findPartForm_RaiseFindNextEvent(sender, new FindEventArgs(e.FindText, e.FindBy, e.BarcodeMode, FindEventArgs.DIRECTION.TOP));
                }

                return;
            }
            finally
            {
                sort.Restore();
                EndUpdate();
            }
        }

        /// <summary>
        /// Searches the nodes (and sub nodes if it has them) for the specified text.
        /// </summary>
        /// <param name="parentNode">The node.</param>
        /// <param name="e">The <see cref="FindEventArgs"/> instance containing the event data.</param>
        /// <returns>node if it finds a match, else null</returns>
        private UltraTreeNode SearchNodes(UltraTreeNode parentNode, FindEventArgs e)
        {
            // search the parent node, then children
            if (CheckPart(parentNode, e))
            {
                return parentNode;
            }

            // Collapsed nodes are expanded while searching, so a search leaves the branches it
            // visited open.
            if (!parentNode.Expanded)
            {
                parentNode.Expanded = true;
            }

            foreach (UltraTreeNode node in parentNode.Nodes)
            {
                if (CheckPart(node, e))
                {
                    return node;
                }

                UltraTreeNode found = SearchNodes(node, e);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        private UltraTreeNode NextNodeAfterSubtree(UltraTreeNode node)
        {
            while (node != null)
            {
                // Root nodes use the tree's Nodes as their sibling list; climbing past the last
                // root returns null, which ends the search loop.
                var siblings = node.Parent == null ? Nodes : node.Parent.Nodes;
                if (node.Index + 1 < siblings.Count)
                {
                    return siblings[node.Index + 1];
                }

                node = node.Parent;
            }

            return null;
        }

        /// <summary>
        /// Searches only the given collection, not its descendants, using the tree's root nodes
        /// when null; a node matches when its Tag component has the same part id and life code, and
        /// a match is selected alone and scrolled into view.
        /// </summary>
        private UltraTreeNode FindComponentNode(TreeNodesCollection nodes, Component component)
        {
            if (nodes == null)
            {
                nodes = Nodes;
            }
            foreach (UltraTreeNode node in nodes)
            {
                if (node.Tag is Component)
                {
                    var treeComponent = (Component)node.Tag;
                    if (component.PartId == treeComponent.PartId && component.LifeCode == treeComponent.LifeCode)
                    {
                        SelectedNodes.Clear();
                        node.Selected = true;
                        node.BringIntoView();
                        return node;
                    }
                }
            }
            return null;
        }

        public void DisplayComponent(Component component)
        {
            // The list holds the component followed by its ancestors up to one with ParentId 0; it
            // is then walked from the top ancestor down, expanding each matched node and searching
            // its children next.
            var stack = new List<Component>();
            stack.Add(component);

            var currentComponent = component;
            while (currentComponent.ParentId != 0)
            {
                stack.Add(currentComponent.ParentComponent);
                currentComponent = currentComponent.ParentComponent;
            }

            UltraTreeNode currentNode = null;
            // The walk starts among the children of the first root node; when a level is not found
            // the next component is searched in the same collection, and the final selection only
            // happens if the last step matches.
            var nodes =  Nodes[0].Nodes;
            for (var i = stack.Count - 1; i >= 0; i--)
            {
                Component c = stack[i];
                currentNode = FindComponentNode(nodes, c);
                if (currentNode != null)
                {
                    currentNode.Expanded = true;
                    nodes = currentNode.Nodes;
                }
            }

            if (currentNode != null)
            {
                SelectedNodes.AddRange(new[] {currentNode}, false);
                ActiveNode = currentNode;
                Focus();
                currentNode.BringIntoView();
            }
        }

        /// <summary>
        /// Checks the part.
        /// </summary>
        /// <param name="node">For node.</param>
        /// <param name="findeventargs">For findeventargs.</param>
        /// <returns></returns>
        private bool CheckPart(UltraTreeNode node, FindEventArgs findeventargs)
        {
            // Search text is upper-cased and matching is case-insensitive containment; a match
            // clears the selection, selects this node and scrolls to it, so calling this changes
            // the selection.
            var findtext = findeventargs.FindText.ToUpper();

            bool found = false;

            // In barcode mode the text is decoded into its fields and only Component nodes can
            // match: the chosen field must be non-empty and contained in the component's value,
            // and the decoded life code must equal the component's life code exactly.
            if (findeventargs.BarcodeMode)
            {
                string pn, mfrn, pclass, lifecode, serial, compdesc;
                Barcode.Decode(findtext, out pn, out mfrn, out pclass, out lifecode, out serial, out compdesc);
                if (node.Tag is Component)
                {
                    var component = (Component)node.Tag;
                    if (((findeventargs.FindBy == FindEventArgs.FINDBY.PARTNUMBER && pn != "") && component.PartNumber.ToUpper().Contains(pn.ToUpper())) ||
                            (findeventargs.FindBy == FindEventArgs.FINDBY.MANUFACTURERPARTNUMBER && mfrn != "" && component.Part.ManufacturerNumber.ToUpper().Contains(mfrn.ToUpper())) ||
                            (findeventargs.FindBy == FindEventArgs.FINDBY.PARTCLASS && pclass != "" && component.Part.PartClassID != 0 && component.Part.PartClass.FullName.ToUpper().Contains(pclass.ToUpper())))
                    {
                        if (component.LifeCode == lifecode)
                        {
                            found = true;
                        }
                    }
                }
            }
            else
            {
                Part tempPart;
                // Otherwise the part comes from a Component or Part Tag, or from a Component in
                // the life-code cell Tag; nodes with none of these never match.
                if (node.Tag is Component)
                {
                    tempPart = ((Component)node.Tag).Part;
                }
                else if (node.Tag is Part)
                {
                    tempPart = (Part)node.Tag;
                }
                else
                {
                    if (node.Cells[Constants.LifecodeColumn]?.Tag is Component)
                    {
                        tempPart = ((Component)node.Cells[Constants.LifecodeColumn].Tag).Part;
                    }
                    else
                    {
                        return false;
                    }
                }

                // any column
                if (findeventargs.FindBy == FindEventArgs.FINDBY.ANYCOLUMN)
                {
                    // Any-column mode compares against the text of every cell in the node and
                    // stops at the first hit.
                    foreach (UltraTreeNodeCell cell in node.Cells)
                    {
                        if (cell.Text.ToUpper().Contains(findtext))
                        {
                            found = true;
                            break;
                        }
                    }
                }
                else if ((findeventargs.FindBy == FindEventArgs.FINDBY.PARTNUMBER && tempPart.PartNumber.ToUpper().Contains(findtext))
                    || (findeventargs.FindBy == FindEventArgs.FINDBY.MANUFACTURERPARTNUMBER && tempPart.ManufacturerNumber.ToUpper().Contains(findtext))
                    || (findeventargs.FindBy == FindEventArgs.FINDBY.DESCRIPTION && tempPart.Description.ToUpper().Contains(findtext))
                    || (findeventargs.FindBy == FindEventArgs.FINDBY.PARTCLASS && tempPart.PartClassID != 0 && tempPart.PartClass.FullName.ToUpper().Contains(findtext)))
                {
                    found = true;
                }
            }

            if (found)
            {
                SelectedNodes.Clear();
                node.Selected = true;
                node.BringIntoView();
            }

            return found;
        }

        /// <summary>
        /// Closes the find form.
        /// </summary>
        public void CloseFindForm()
        {
            // Closes the dialog if open and clears the field; the dialog's Closed handler clears
            // it as well.
            if (_findPartForm != null)
            {
                _findPartForm.Close();
                _findPartForm = null;
            }
        }

        #endregion
    }
}
