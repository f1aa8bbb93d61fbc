/*
 * Compares a run sheet session against a chassis template tree, lists the resulting changes and,
 * once the user confirms, applies them to the build. On Load the department combo is filled and
 * LoadChanges starts; it awaits LoadChangesAsync on a worker thread, which flattens the tree with
 * PopulateNodeList and asks the run sheet for changes. Back on the UI thread, each change becomes
 * one list row. _changes is the state shared by the worker, the list fill and
 * bnApplyChanges_Click, which resolves a location from the combos, calls ApplyChanges, raises
 * OnBuildImported and closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using CALDARIO;
using CALDARIO.Common;
using CALDARIO.LifeCheck.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace CALDARIO.LifeCheck.Forms
{
    public class FormRunSheetChanges : ShadedForm
    {
        // ReSharper disable InconsistentNaming
        private RunSheet _runsheet;
        /// <summary>
        /// Its nodes, flattened, are the input to RunSheet.GetChanges.
        /// </summary>
        private ChassisTemplateTree _chassisTemplateTree;
        /// <summary>
        /// Read only for the title text in the shown code.
        /// </summary>
        private Location _chassis;
        private string _sessionName;
        /// <summary>
        /// Replaced as a whole on the worker thread and read on the UI thread only after the await,
        /// so the two never touch it at the same time.
        /// </summary>
        private RunSheetChanges _changes;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTitle;
        private Infragistics.Win.UltraWinListView.UltraListView lvResults;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraButton bnApplyChanges;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboLocations;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboDepartments;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbImport;
        private Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator ultraActivityIndicator1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem exportDataToolStripMenuItem;
        private Infragistics.Win.UltraWinGrid.UltraGrid exportGrid;

        // Events
        public delegate void BuildImported();

        /// <summary>
        /// Raised once per successful apply; the null-conditional call allows no subscribers.
        /// </summary>
        public event BuildImported OnBuildImported;

        /// <summary>
        /// The tree and chassis are only read here; nothing is applied until Apply Changes is
        /// confirmed.
        /// </summary>
        public FormRunSheetChanges(RunSheet runsheet, ChassisTemplateTree chassisTemplateTree, Location chassis, string sessionName)
        {
            // The fields are assigned after InitializeComponent but before Load can fire, so the
            // Load handler can rely on them.
            InitializeComponent();
            _runsheet = runsheet;
            _chassisTemplateTree = chassisTemplateTree;
            _chassis = chassis;
            _sessionName = sessionName;
        }

        private void FormImportChassisBuild_Load(object sender, EventArgs e)
        {
            lblTitle.Text = "Import Run Sheet to update " + GlobalSettings.Instance.PrimaryContainerName + " '" + _chassis.Name + "' for Session '" + _sessionName + "'";

            Departments departments = Departments.GetDepartments(false);
            // Id 0 is the "<Default>" entry at index 0. comboDepartments_SelectionChanged treats
            // any index of 0 or less as no department chosen.
            departments.Insert(0, new Department() { Name = "<Default>", Id = 0 });
            // The holding department is always appended last, after the departments from
            // GetDepartments.
            departments.Add(Department.HoldingDepartment);

            // The combo shows Name and uses Id as the value, as set up in InitializeComponent.
            comboDepartments.DataSource = departments;
            // Selecting the first entry gives comboDepartments_SelectionChanged its index 0 case,
            // which binds the "<Default>" location.
            comboDepartments.SelectedIndex = 0;

            // Rows carry no images, so a zero image size keeps the details view from reserving
            // icon space.
            lvResults.ViewSettingsDetails.ImageSize = new Size(0, 0);

            // LoadChanges is async void and returns at its first await, so Load finishes and the
            // form is shown while the worker runs.
            LoadChanges();
        }

        private async void LoadChanges()
        {
            // Stops before the wait cursor and indicator are shown, so the dialog stays idle with
            // Apply disabled.
            if (!_runsheet.SessionNames.Contains(_sessionName))
            {
                MessageBox.Show($@"The session '{_sessionName}' was not found in the run sheet", @"Session not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            ultraActivityIndicator1.Visible = true;
            ultraActivityIndicator1.Start();

            // The progress bar and the activity indicator share the same place at the bottom of
            // the form, so only one is shown at a time.
            upbImport.Visible = false;

            // LoadChangesAsync runs on a worker thread and never touches controls; every control
            // update stays on the UI thread after the await. Any exception inside it becomes an
            // error row, so _changes is never null here.
            await Task.Run(() => { LoadChangesAsync(); });

            // Continues on the UI thread through the WinForms synchronisation context, so touching
            // controls here is allowed.
            ultraActivityIndicator1.Stop();
            ultraActivityIndicator1.Visible = false;

            upbImport.Visible = true;

            // An error count takes precedence in the message, even when valid changes are also
            // present.
            if (_changes.ErrorCount > 0)
            {
                // Show the Error

                MessageBox.Show($@"{_changes.ErrorCount} errors were found in the run sheet", @"Errors Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show($@"{_changes.Count} changes were found in the run sheet", @"Changes Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Apply is only enabled after a load finishes, so _changes is set before
            // bnApplyChanges_Click can read it.
            bnApplyChanges.Enabled = true;

            // Add the changes to the list

            lvResults.Items.Clear();

            // One row per change, in the collection's order, since column sorting is turned off.
            foreach (RunSheetChange change in _changes)
            {
                // The columns are Part Number, Description, Life Code OUT, Life Code IN and Error
                // / Comment. With no ComponentOut, the old part number and "-" are shown; the
                // catch row from LoadChangesAsync therefore shows "" and "-".
                Infragistics.Win.UltraWinListView.UltraListViewSubItem[] subItems = {
                    new Infragistics.Win.UltraWinListView.UltraListViewSubItem {Value = change.ComponentOut?.PartNumber ?? change.OldPartNumber},
                    new Infragistics.Win.UltraWinListView.UltraListViewSubItem {Value = change.ComponentOut?.Description ?? "-"},
                    new Infragistics.Win.UltraWinListView.UltraListViewSubItem {Value = change.OldLifeCode},
                    null,
                    null
                    };

                // An empty new part number, or one equal to the old, means only the life code
                // changes, so only the code is shown. Otherwise it shows "part>code", for example
                // "P2>L5".
                if (change.OldPartNumber == change.NewPartNumber || change.NewPartNumber == "")
                {
                    subItems[3] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = change.NewLifeCode };
                }
                else
                {
                    subItems[3] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem { Value = change.NewPartNumber + @">" + change.NewLifeCode };
                }

                // An empty Error marks a valid line; the error text takes the column's place when
                // present.
                subItems[4] = new Infragistics.Win.UltraWinListView.UltraListViewSubItem {Value = (change.Error == "") ? change.Comment : change.Error};

                // RowIndex fills the int "Row" main column, and Tag keeps the change for later
                // lookup from the row.
                Infragistics.Win.UltraWinListView.UltraListViewItem item = new Infragistics.Win.UltraWinListView.UltraListViewItem(change.RowIndex, subItems) { Tag = change };

                // Rows in error are tinted and left unchecked, and valid rows are checked by
                // default.
                if (change.Error != "")
                {
                    item.Appearance.BackColor = ColorTranslator.FromHtml(@"#FFC0C0");
                    item.CheckState = CheckState.Unchecked;
                }
                else
                {
                    item.CheckState = CheckState.Checked;
                }

                lvResults.Items.Add(item);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread through Task.Run and touches only plain data and _changes,
        /// never controls.
        /// </summary>
        private void LoadChangesAsync()
        {
            List<Infragistics.Win.UltraWinTree.UltraTreeNode> allNodes = new List<Infragistics.Win.UltraWinTree.UltraTreeNode>();

            // Set before the try so the catch always has a collection to add the error row to.
            _changes = new RunSheetChanges();

            try
            {
                // Every node at every depth is passed to GetChanges, not just the top level.
                PopulateNodeList(allNodes, _chassisTemplateTree.Nodes);

                // On success this replaces the empty collection created above.
                _changes = _runsheet.GetChanges(allNodes, _sessionName);
            }
            catch (Exception ex)
            {
                // A single error row with no component and row index 0 replaces any partial
                // result, so ErrorCount becomes at least 1 and the user is shown the failure
                // instead of an empty list.
                RunSheetChange change = new RunSheetChange(0, null, "", "", "", "", "", "An error occurred identifying changes\n\n" + ex.Message);
                _changes.Add(change);
            }
        }

        /// <summary>
        /// Depth-first, pre-order walk: each node is added before its children, so a parent always
        /// comes before its descendants in allNodes.
        /// </summary>
        public void PopulateNodeList(List<Infragistics.Win.UltraWinTree.UltraTreeNode> allNodes, Infragistics.Win.UltraWinTree.TreeNodesCollection nodes)
        {
            // An empty collection adds nothing and ends that branch. Recursion depth equals tree
            // depth.
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node in nodes)
            {
                allNodes.Add(node);
                PopulateNodeList(allNodes, node.Nodes);
            }
        }

        private void comboDepartments_SelectionChanged(object sender, EventArgs e)
        {
            // Unbinding first drops the previous department's locations before the new source is
            // bound.
            comboLocations.DataSource = null;

            // The placeholder location keeps the default Id, which bnApplyChanges_Click turns into
            // a null location.
            if (comboDepartments.SelectedIndex <= 0)
            {
                // Id is left at its default, which for an int is 0, so the placeholder maps to a
                // null location on apply.
                LocationList locations = new LocationList { new Location { Name = "<Default>" } };
                comboLocations.DataSource = locations;
            }
            else
            {
                // ListObject is the Department bound from the list built in the Load handler.
                Department depart = (Department)comboDepartments.SelectedItem.ListObject;
                // The shown code does not guard against an empty list here; SelectedIndex is then
                // set to 0 regardless.
                comboLocations.DataSource = depart.Locations(0);
            }

            comboLocations.DataBind();
            // Selects the first location of the new list, so a department change always resets the
            // location choice.
            comboLocations.SelectedIndex = 0;

        }

        private void bnApplyChanges_Click(object sender, EventArgs e)
        {
            // Only the wording differs between the two branches. Any answer but Yes returns with
            // nothing applied and the dialog left open.
            if (_changes.ErrorCount > 0)
            {
                // The default button is No, so pressing Enter does not apply. The wording says
                // lines in error are skipped when the update goes ahead.
                DialogResult result = MessageBox.Show($"{_changes.Count} changes to the Build were identified with {_changes.ErrorCount} Errors\n\n" + @"Do you want to continue and update the build - the lines in error will be skipped?", @"Confirm Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                DialogResult result = MessageBox.Show($@"{_changes.Count} changes to the Build were identified, do you want to continue and update the build?", @"Confirm Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result != DialogResult.Yes)
                {
                    return;
                }
            }

            // The maximum is the number of listed rows, error rows included.
            upbImport.Maximum = lvResults.Items.Count;
            // The bar restarts at zero for each apply.
            upbImport.Value = 0;

            // SelectedItem is null when the chosen department has no locations; the location is
            // then passed as null, the same as the default.
            Location location = (Location)comboLocations.SelectedItem?.ListObject;

            // A location with Id 0, such as the "<Default>" entry, is passed as null to
            // ApplyChanges.
            if (location != null && location.Id == 0)
            {
                location = null;
            }

            // The whole _changes collection is passed, error rows included; the list view's check
            // boxes are not read here.
            _runsheet.ApplyChanges(_changes, location);

            // Subscribers are raised before the summary message and before the form closes, so
            // they can refresh while this dialog is still open.
            OnBuildImported?.Invoke();
            // ChangeCount is read after ApplyChanges and may differ from Count, which includes
            // error rows.
            MessageBox.Show($@"{_changes.ChangeCount} Component(s) in the Build were updated", @"Build Updated");

            // Closes only after the summary message is dismissed.
            Close();
        }

        private void exportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Suggests a default file name; the filter text comes from the project resources.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog
            {
                FileName = @"RunSheet Changes.xlsx",
                Filter = Properties.Resources.MicrosoftExcelSpecification
            };

            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Runs only when the user confirms the save dialog; cancelling writes nothing.
                UltraWinTreeExporter exporter = new UltraWinTreeExporter();

                // exportGrid is a hidden control on the form that the exporter is given along with
                // the list view.
                exporter.ExportListView(lvResults, exportGrid, UltraWinTreeExporter.EXPORTTYE.xls, saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// components owns the context menu created with it in InitializeComponent.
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
        /// Builds and lays out the controls. Apply starts disabled until LoadChanges finishes. The
        /// column keyed "SubItemColumn 2" is captioned "Life Code OUT". Red and green mark the out
        /// and in life codes. bnClose has DialogResult Cancel and no click handler; when the form
        /// is shown with ShowDialog, that result is what closes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Part Number");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Description");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 2");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Life Code IN");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Error / Comment");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lvResults = new Infragistics.Win.UltraWinListView.UltraListView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.bnApplyChanges = new Infragistics.Win.Misc.UltraButton();
            this.comboLocations = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboDepartments = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.upbImport = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraActivityIndicator1 = new Infragistics.Win.UltraActivityIndicator.UltraActivityIndicator();
            this.exportGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point(13, 22);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(137, 13);
            this.lblTitle.TabIndex = 23;
            this.lblTitle.Text = "Importing Build to Chassis A";
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.ContextMenuStrip = this.contextMenuStrip;
            this.lvResults.Location = new System.Drawing.Point(12, 142);
            this.lvResults.MainColumn.DataType = typeof(int);
            appearance1.TextHAlignAsString = "Center";
            this.lvResults.MainColumn.HeaderAppearance = appearance1;
            appearance2.TextHAlignAsString = "Center";
            this.lvResults.MainColumn.ItemAppearance = appearance2;
            this.lvResults.MainColumn.Key = "RowNo";
            this.lvResults.MainColumn.Text = "Row";
            this.lvResults.MainColumn.VisiblePositionInDetailsView = 0;
            this.lvResults.MainColumn.Width = 50;
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(896, 394);
            ultraListViewSubItemColumn1.Key = "Part Number";
            ultraListViewSubItemColumn1.Width = 200;
            ultraListViewSubItemColumn2.Key = "Description";
            ultraListViewSubItemColumn2.Width = 180;
            appearance3.ForeColor = System.Drawing.Color.Red;
            appearance3.TextHAlignAsString = "Center";
            ultraListViewSubItemColumn3.HeaderAppearance = appearance3;
            ultraListViewSubItemColumn3.Key = "SubItemColumn 2";
            appearance4.ForeColor = System.Drawing.Color.Red;
            appearance4.TextHAlignAsString = "Center";
            ultraListViewSubItemColumn3.SubItemAppearance = appearance4;
            ultraListViewSubItemColumn3.Text = "Life Code OUT";
            ultraListViewSubItemColumn3.Width = 90;
            appearance5.ForeColor = System.Drawing.Color.Green;
            appearance5.TextHAlignAsString = "Center";
            ultraListViewSubItemColumn4.HeaderAppearance = appearance5;
            ultraListViewSubItemColumn4.Key = "Life Code IN";
            appearance6.ForeColor = System.Drawing.Color.Green;
            appearance6.TextHAlignAsString = "Center";
            ultraListViewSubItemColumn4.SubItemAppearance = appearance6;
            ultraListViewSubItemColumn4.Width = 90;
            ultraListViewSubItemColumn5.Key = "Error / Comment";
            ultraListViewSubItemColumn5.Width = 800;
            this.lvResults.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4,
            ultraListViewSubItemColumn5});
            this.lvResults.TabIndex = 29;
            this.lvResults.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvResults.ViewSettingsDetails.AllowColumnMoving = false;
            this.lvResults.ViewSettingsDetails.AllowColumnSorting = false;
            this.lvResults.ViewSettingsDetails.FullRowSelect = true;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportDataToolStripMenuItem});
            this.contextMenuStrip.Name = "applicationsMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(156, 26);
            // 
            // exportDataToolStripMenuItem
            // 
            this.exportDataToolStripMenuItem.Image = Properties.Resources.excel_16;
            this.exportDataToolStripMenuItem.Name = "exportDataToolStripMenuItem";
            this.exportDataToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.exportDataToolStripMenuItem.Text = "&Export to Excel.";
            this.exportDataToolStripMenuItem.Click += new System.EventHandler(this.exportDataToolStripMenuItem_Click);
            // 
            // ultraLabel3
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.TextHAlignAsString = "Left";
            this.ultraLabel3.Appearance = appearance7;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(13, 122);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel3.TabIndex = 30;
            this.ultraLabel3.Text = "Import Changes";
            // 
            // bnApplyChanges
            // 
            this.bnApplyChanges.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance8.Image = Properties.Resources.import_32;
            this.bnApplyChanges.Appearance = appearance8;
            this.bnApplyChanges.Enabled = false;
            this.bnApplyChanges.Location = new System.Drawing.Point(697, 553);
            this.bnApplyChanges.Name = "bnApplyChanges";
            this.bnApplyChanges.Size = new System.Drawing.Size(120, 28);
            this.bnApplyChanges.TabIndex = 35;
            this.bnApplyChanges.Text = "Apply Changes";
            this.bnApplyChanges.Click += new System.EventHandler(this.bnApplyChanges_Click);
            // 
            // comboLocations
            // 
            this.comboLocations.DisplayMember = "Name";
            this.comboLocations.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboLocations.Location = new System.Drawing.Point(250, 74);
            this.comboLocations.Name = "comboLocations";
            this.comboLocations.Size = new System.Drawing.Size(235, 21);
            this.comboLocations.TabIndex = 39;
            this.comboLocations.ValueMember = "Id";
            // 
            // comboDepartments
            // 
            this.comboDepartments.DisplayMember = "Name";
            this.comboDepartments.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboDepartments.Location = new System.Drawing.Point(15, 74);
            this.comboDepartments.Name = "comboDepartments";
            this.comboDepartments.Size = new System.Drawing.Size(219, 21);
            this.comboDepartments.TabIndex = 37;
            this.comboDepartments.ValueMember = "Id";
            this.comboDepartments.SelectionChanged += new System.EventHandler(this.comboDepartments_SelectionChanged);
            // 
            // ultraLabel4
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.TextHAlignAsString = "Left";
            this.ultraLabel4.Appearance = appearance9;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(15, 54);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(362, 14);
            this.ultraLabel4.TabIndex = 36;
            this.ultraLabel4.Text = "Replaced parts will be moved to this location unless otherwise specified";
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.Image = Properties.Resources.Cancel;
            this.bnClose.Appearance = appearance10;
            this.bnClose.CausesValidation = false;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnClose.Location = new System.Drawing.Point(833, 553);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(75, 28);
            this.bnClose.TabIndex = 42;
            this.bnClose.Text = "&Close";
            // 
            // upbImport
            // 
            this.upbImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upbImport.Location = new System.Drawing.Point(12, 553);
            this.upbImport.Name = "upbImport";
            this.upbImport.Size = new System.Drawing.Size(668, 23);
            this.upbImport.TabIndex = 32;
            this.upbImport.Text = "[Formatted]";
            // 
            // ultraActivityIndicator1
            // 
            this.ultraActivityIndicator1.CausesValidation = true;
            this.ultraActivityIndicator1.Location = new System.Drawing.Point(13, 553);
            this.ultraActivityIndicator1.Name = "ultraActivityIndicator1";
            this.ultraActivityIndicator1.Size = new System.Drawing.Size(632, 23);
            this.ultraActivityIndicator1.TabIndex = 44;
            this.ultraActivityIndicator1.TabStop = true;
            this.ultraActivityIndicator1.Visible = false;
            // 
            // exportGrid
            // 
            this.exportGrid.Location = new System.Drawing.Point(863, 12);
            this.exportGrid.Name = "exportGrid";
            this.exportGrid.Size = new System.Drawing.Size(10, 23);
            this.exportGrid.TabIndex = 46;
            this.exportGrid.Text = "ultraGrid1";
            this.exportGrid.Visible = false;
            // 
            // FormRunSheetChanges
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(920, 593);
            this.Controls.Add(this.exportGrid);
            this.Controls.Add(this.ultraActivityIndicator1);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.comboLocations);
            this.Controls.Add(this.comboDepartments);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.bnApplyChanges);
            this.Controls.Add(this.upbImport);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.lvResults);
            this.Controls.Add(this.lblTitle);
            this.Name = "FormRunSheetChanges";
            this.Text = "Run Sheet Changes";
            this.Load += new System.EventHandler(this.FormImportChassisBuild_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exportGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
