/*
 * Imports parts from a CSV file in two user-driven stages, Read File and then Import. Read File
 * builds a new PartImporter over the chosen path and the preview list view, checks the column
 * headings and shows line and column counts. Import validates every row and asks for confirmation.
 * It then records the target location and an optional chassis template, and runs
 * PartImporter.DoImport on a BackgroundWorker. Importer events raised during that work are relayed
 * through ReportProgress to the progress bar and the log list. On completion a summary is shown
 * and the log can be saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;

using CALDARIO.LifeCheck.Properties;
using CALDARIO.Common;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// This dialog is used to Import Parts from a Comma Seperated List
    /// 
    /// The Form guides the user through the Import Process, with feedback and assistance, the user 
    /// selects the file to import and the column headings of the import file are checked.
    /// Then the rows are validated and the parts import.
    /// 
    /// </summary>
    public class FormImportParts : ShadedForm
    {

        /// <summary>
        /// Replaced on every Read File click; Import relies on it being set, which holds because
        /// bnImport is only enabled after a successful read.
        /// </summary>
        private PartImporter _partImporter = null;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox gbImportFile;
        private System.Windows.Forms.Button bnBrowse;
        private System.Windows.Forms.Button bnReadFile;
        private System.Windows.Forms.TextBox tbImportFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Infragistics.Win.Misc.UltraButton bnClose;
        private System.Windows.Forms.Panel panelResults;
        private Infragistics.Win.UltraWinListView.UltraListView lvResults;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.TextBox tbColumnCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbLineCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button bnImport;
        private System.Windows.Forms.ListBox lbImported;
        private System.Windows.Forms.CheckBox cbUpdateExistingParts;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.TextBox tbTemplateName;
        private System.Windows.Forms.CheckBox cbCreateTemplate;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel2;
        private UltraComboEditor comboDepartments;
        private UltraComboEditor comboLocations;
        private Infragistics.Win.Misc.UltraButton bnSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox cbIgnoreDuplicateLifecodes;

        //
        // These variables maintains the State During DoImport Processing 
        //
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbImport;
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// Captured on the UI thread in bnImport_Click just before RunWorkerAsync, then read by
        /// backgroundWorker1_DoWork.
        /// </summary>
        private Location _defaultLocation;
        /// <summary>
        /// Stays null unless a template is requested and the file has a "BOM LEVEL" column mapping;
        /// DoImport receives it either way.
        /// </summary>
        private BuildTemplate _chassisTemplate;
        private CheckBox cbNoNewParts;

        /// <summary>
        /// Constructor for the Form
        /// </summary>
        public FormImportParts()
        {
            // Besides building the controls, this wires every event handler and sets the starting
            // state: Read File and Import disabled, the log list hidden and the template name box
            // disabled.
            InitializeComponent();
        }

        /// <summary>
        /// Load the departments and select the user's department by default
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormImportParts_Load(object sender, EventArgs e)
        {
           Departments list = Departments.GetDepartments(false);
           comboDepartments.DataSource = list;
           comboDepartments.DisplayMember = "Name";
           comboDepartments.ValueMember = "ID";
           comboDepartments.DataBind();
           // FindStringExact returns -1 when the logged-in department's name is not among the
           // listed departments.
           int index = comboDepartments.FindStringExact(GlobalSettings.Instance.LoggedInDepartment.Name);
           if (index == -1)
           {
               index = 0; // default the first 
           }
           // Changing the selection is what comboDepartments_SelectionChanged reacts to, so the
           // location list follows the chosen department.
           comboDepartments.SelectedIndex = index;
        }

        /// <summary>
        /// Update the Locations Dropdown when the user selects a Department
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboDepartments_SelectionChanged(object sender, EventArgs e)
        {
            // get the list of areas for this department
            LocationList locations = LocationList.GetLocations(comboDepartments.SelectedItem.ListObject as Department, -1, false);

            // Populate the tree
            locations.BuildTree(null, null);

            // bind the locations list
            comboLocations.DataSource = locations;
            // The full name is shown so nested locations built by BuildTree can be told apart.
            comboLocations.DisplayMember = "FullName";
            comboLocations.ValueMember = "ID";
            comboLocations.DataBind();
            // The first location is the default; bnImport_Click later casts
            // SelectedItem.ListObject to Location as the import target.
            comboLocations.SelectedIndex = 0;
        }

        //
        // Select the Import File
        //
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            if ( openFileDialog1.ShowDialog() == DialogResult.OK )
            {
                tbImportFile.Text = openFileDialog1.FileName;
            }
        }

        private void tbImportFile_TextChanged(object sender, EventArgs e)
        {
            // Only checks for a non-empty path; whether the file exists or can be read is left to
            // PartImporter when Read File runs.
            bnReadFile.Enabled = (tbImportFile.Text != "");
        }

        //
        // Read the import file and prompt user for validation errors
        //
        private void bnReadFile_Click(object sender, EventArgs e)
        {
            // Import stays disabled until the headings pass, so any failed read or early return
            // below leaves it off.
            bnImport.Enabled = false;

            lvResults.Visible = true;
            upbImport.Visible = false;

            lbImported.Visible = false;
            // The importer is handed the preview list view; the line and column counts shown below
            // are read from whatever it leaves there.
            _partImporter = new PartImporter(tbImportFile.Text, lvResults);
            
            try
            {
                // EndUpdate sits in finally so redrawing resumes on heading errors, exceptions and
                // the early returns alike.
                lvResults.BeginUpdate();
                lvResults.Items.Clear();
                lvResults.SubItemColumns.Clear();

                // A non-empty string means the headings were rejected; the returned text is shown
                // as is.
                string errors = _partImporter.ValidateImportFileHeadings();
                if (!String.IsNullOrEmpty(errors))
                {
                    MessageBox.Show(errors, "Import Error");
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Import Error");
                return;
            }
            finally
            {
                lvResults.EndUpdate();
            }
            // The main Part Number column is not part of SubItemColumns, hence the +1; five
            // sub-item columns show as 6.
            tbColumnCount.Text = (lvResults.SubItemColumns.Count + 1).ToString();
            // The same item count later becomes the progress bar maximum.
            tbLineCount.Text = lvResults.Items.Count.ToString();

            bnImport.Enabled = true;
        }

        private void cbCreateTemplate_CheckedChanged(object sender, EventArgs e)
        {
            tbTemplateName.Enabled = cbCreateTemplate.Checked;
        }

        //
        // Validate any create template
        //
        private void bnImport_Click(object sender, EventArgs e)
        {
            lvResults.Visible = false;
            lbImported.Visible = true;

            lbImported.Items.Clear();

            // The template name is checked for uniqueness before any row validation runs, so a
            // clash stops the import immediately.
            if (cbCreateTemplate.Checked && BuildTemplate.Find(tbTemplateName.Text) != null)
            {
                MessageBox.Show("The Chassis Template Name specified duplicates that of an existing template.  Please specify a unique name.", "Validation Errors");
                return;
            }

            //
            // Validate the Import File
            //
            List<string> validations = new List<string>(); //  errors to report and rows that have errors
            int rowsWithDupLifecodes;

            // WaitCursor is disposed by the using block, restoring the cursor once ValidateImport
            // returns or throws.
            using ( new WaitCursor() )
                _partImporter.ValidateImport(validations, cbIgnoreDuplicateLifecodes.Checked, out rowsWithDupLifecodes);

            // Any entry at all blocks the import; the messages stay in lbImported, where Save can
            // write them out.
            if (validations.Count > 0)
            {
                foreach (string s in validations)
                {
                    lbImported.Items.Add(s);
                }
                MessageBox.Show("The import file contained validation errors, please check the list for details", "Validation Errors");
                return;
            }

            // The duplicate count is only mentioned when duplicates were allowed and some were
            // found; otherwise the plain confirmation is asked.
            if (cbIgnoreDuplicateLifecodes.Checked && rowsWithDupLifecodes > 0)
            {
                if (MessageBox.Show( $"The import file validation was successful but {rowsWithDupLifecodes} Duplicate Life Codes were identified - do you want to import this data now?",
                                    "Confirm Import",
                                    MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show("The import file validation was successful - do you want to import this data now?",
                                    "Confirm Import",
                                    MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
            }


            //
            // Record where we are importing to
            //

            _defaultLocation = (Location)comboLocations.SelectedItem.ListObject;
            
            //
            // Create a new Chassis Template?
            //
            _chassisTemplate = null;
            // Both conditions are needed: without a "BOM LEVEL" mapping no template is created,
            // even when the box is checked.
            if ( cbCreateTemplate.Checked && _partImporter.ColumnMappings.ContainsKey("BOM LEVEL"))
            {
                _chassisTemplate = new BuildTemplate();
                _chassisTemplate.Name = (tbTemplateName.Text);
                // The template is added here on the UI thread, before the background import
                // starts.
                _chassisTemplate.Add();
            }
            
            //
            // Setup and Kick off the Import as a BackGround Processing Task
            //
            upbImport.Visible = true;
            // Each OnImportLineProcessed event advances the bar by one, so 200 preview rows give
            // 200 steps.
            upbImport.Maximum = lvResults.Items.Count;
            upbImport.Minimum = 0;
            upbImport.Value = 0;
            upbImport.PercentFormat = "P0";
            // The bracketed tokens are placeholders that the progress bar fills from its completed
            // and remaining amounts.
            var desc = new System.Text.StringBuilder();
            desc.Append("Lines processed: ");
            desc.Append("[Completed]");
            desc.Append(", remaining: ");
            desc.Append("[Remaining]");
            upbImport.Text = desc.ToString();
            upbImport.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.MarqueeAnimated;
            upbImport.TextVisible = true;

            // Disabled so the worker cannot be started again while busy; RunWorkerCompleted
            // enables it again on both success and error.
            bnImport.Enabled = false;
            backgroundWorker1.RunWorkerAsync();

        }

        private void bnSave_Click(object sender, EventArgs e)
        {
            // Writes every line currently in lbImported, one per line. That is either the
            // validation errors or the import log, depending on the last action.
            saveFileDialog1.FileName = "lifecheck_import.txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter outfile = new StreamWriter(saveFileDialog1.FileName);
                foreach (var item in lbImported.Items)
                    outfile.WriteLine(item.ToString());
                outfile.Close();
            }
        }

        /// <summary>
        /// Background Worker for Managing Import Parts
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            // The importer raises these events on the worker thread; each handler only calls
            // ReportProgress, so the controls are touched on the UI thread.
            _partImporter.OnImportLineProcessed += new PartImporter.ImportLineProcessed(partImporter_OnImportLineProcessed);
            _partImporter.OnPartUpdated += new PartImporter.PartUpdated(partImporter_OnPartUpdated);
            _partImporter.OnImportLineMessage += new PartImporter.ImportLineMessage(partImporter_OnImportLineMessage);

            // Do the import
            _partImporter.DoImport(_chassisTemplate, !cbNoNewParts.Checked, cbUpdateExistingParts.Checked, _defaultLocation,
                                   CALDARIO.LifeCheck.Properties.Settings.Default.DistanceMeasurement);

        }

        private void partImporter_OnImportLineMessage(string msg)
        {
            // A progress value of 0 carries only a message and does not move the bar.
            backgroundWorker1.ReportProgress(0, msg);
        }

        private void partImporter_OnPartUpdated(Part part, string description)
        {
            // Produces a log line such as PART [1234] UPDATED [description; the opening bracket
            // before the description is never closed.
            backgroundWorker1.ReportProgress(0, "PART [" + part.PartNumber + "] UPDATED [" + description);
        }

        private void partImporter_OnImportLineProcessed()
        {
            // A value of 1 marks one finished line with no message attached.
            backgroundWorker1.ReportProgress(1);
        }

        /// <summary>
        /// Update the Bar and the Log as the import processes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage is used as a flag, not a percentage: any nonzero value advances
            // the bar by one step.
            if (e.ProgressPercentage != 0)
            {
                upbImport.IncrementValue(1);
            }

            // Message Could Have been Generated
            if (e.UserState is string)
            {
                lbImported.Items.Add((string)e.UserState);
                // Setting TopIndex to the last item keeps the newest log line in view.
                lbImported.TopIndex = lbImported.Items.Count - 1;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the log and bar are left as they stand and Import is enabled again, so
            // the user can retry.
            if (e.Error != null)
            {
                bnImport.Enabled = true;
                MessageBox.Show(e.Error.Message, "Import Error");
                return;
            }

            // Fills the bar at the end even when fewer line events were raised than there are
            // rows.
            upbImport.Value = upbImport.Maximum;
            bnImport.Enabled = true;

            // The created-part and created-component counts come from the importer's own tallies
            // for this run.
            string resultMsg = String.Format("Import Completed - {0} Parts were Created, {1} Components were created. ",
                                             _partImporter.PartsCreated, _partImporter.ComponentsCreated);

            // The template line is added whenever the box is checked, regardless of whether a
            // template was actually built.
            if (cbCreateTemplate.Checked)
            {
                resultMsg += GlobalSettings.Instance.PrimaryContainerName + " Build Template '" + tbTemplateName.Text + "' Created";
            }

            resultMsg += "\n\nWould you like to save the results to a text file? ";

            if (MessageBox.Show(resultMsg, "Import Complete", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // This local dialog hides the saveFileDialog1 field, so the default name here is
                // partimport.txt rather than Save's lifecheck_import.txt.
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = "partimport.txt";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter outfile = new StreamWriter(saveFileDialog1.FileName);
                    foreach (var item in lbImported.Items)
                        outfile.WriteLine(item.ToString());
                    outfile.Close();
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.gbImportFile = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbColumnCount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.bnImport = new System.Windows.Forms.Button();
            this.tbLineCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.bnReadFile = new System.Windows.Forms.Button();
            this.tbImportFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bnClose = new Infragistics.Win.Misc.UltraButton();
            this.panelResults = new System.Windows.Forms.Panel();
            this.lvResults = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lbImported = new System.Windows.Forms.ListBox();
            this.lblResults = new System.Windows.Forms.Label();
            this.bnSave = new Infragistics.Win.Misc.UltraButton();
            this.cbUpdateExistingParts = new System.Windows.Forms.CheckBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.comboLocations = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboDepartments = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbTemplateName = new System.Windows.Forms.TextBox();
            this.cbCreateTemplate = new System.Windows.Forms.CheckBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cbIgnoreDuplicateLifecodes = new System.Windows.Forms.CheckBox();
            this.upbImport = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.cbNoNewParts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gbImportFile)).BeginInit();
            this.gbImportFile.SuspendLayout();
            this.panelResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLocations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartments)).BeginInit();
            this.SuspendLayout();
            // 
            // gbImportFile
            // 
            this.gbImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.gbImportFile.Appearance = appearance1;
            this.gbImportFile.Controls.Add(this.tbColumnCount);
            this.gbImportFile.Controls.Add(this.label5);
            this.gbImportFile.Controls.Add(this.bnImport);
            this.gbImportFile.Controls.Add(this.tbLineCount);
            this.gbImportFile.Controls.Add(this.label4);
            this.gbImportFile.Controls.Add(this.bnBrowse);
            this.gbImportFile.Controls.Add(this.bnReadFile);
            this.gbImportFile.Controls.Add(this.tbImportFile);
            this.gbImportFile.Controls.Add(this.label1);
            this.gbImportFile.Location = new System.Drawing.Point(12, 21);
            this.gbImportFile.Name = "gbImportFile";
            this.gbImportFile.Size = new System.Drawing.Size(797, 95);
            this.gbImportFile.TabIndex = 3;
            this.gbImportFile.Text = "Import File";
            // 
            // tbColumnCount
            // 
            this.tbColumnCount.Location = new System.Drawing.Point(281, 65);
            this.tbColumnCount.Name = "tbColumnCount";
            this.tbColumnCount.ReadOnly = true;
            this.tbColumnCount.Size = new System.Drawing.Size(71, 20);
            this.tbColumnCount.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(178, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Columns per Line : ";
            // 
            // bnImport
            // 
            this.bnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnImport.Enabled = false;
            this.bnImport.Image = global::CALDARIO.LifeCheck.Properties.Resources.import_32;
            this.bnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnImport.Location = new System.Drawing.Point(665, 26);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(100, 40);
            this.bnImport.TabIndex = 6;
            this.bnImport.Text = "  Import";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // tbLineCount
            // 
            this.tbLineCount.Location = new System.Drawing.Point(90, 65);
            this.tbLineCount.Name = "tbLineCount";
            this.tbLineCount.ReadOnly = true;
            this.tbLineCount.Size = new System.Drawing.Size(71, 20);
            this.tbLineCount.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(18, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Lines in File : ";
            // 
            // bnBrowse
            // 
            this.bnBrowse.Location = new System.Drawing.Point(457, 35);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(33, 23);
            this.bnBrowse.TabIndex = 1;
            this.bnBrowse.Text = "...";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // bnReadFile
            // 
            this.bnReadFile.Enabled = false;
            this.bnReadFile.Image = global::CALDARIO.LifeCheck.Properties.Resources.readfile_32;
            this.bnReadFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bnReadFile.Location = new System.Drawing.Point(510, 26);
            this.bnReadFile.Name = "bnReadFile";
            this.bnReadFile.Size = new System.Drawing.Size(134, 40);
            this.bnReadFile.TabIndex = 2;
            this.bnReadFile.Text = "  Read File";
            this.bnReadFile.UseVisualStyleBackColor = true;
            this.bnReadFile.Click += new System.EventHandler(this.bnReadFile_Click);
            // 
            // tbImportFile
            // 
            this.tbImportFile.Location = new System.Drawing.Point(90, 37);
            this.tbImportFile.Name = "tbImportFile";
            this.tbImportFile.Size = new System.Drawing.Size(361, 20);
            this.tbImportFile.TabIndex = 16;
            this.tbImportFile.TextChanged += new System.EventHandler(this.tbImportFile_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Import File :";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "import.csv";
            this.openFileDialog1.Filter = "CSV files|*.csv";
            // 
            // bnClose
            // 
            this.bnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnClose.CausesValidation = false;
            this.bnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnClose.Location = new System.Drawing.Point(740, 630);
            this.bnClose.Name = "bnClose";
            this.bnClose.Size = new System.Drawing.Size(75, 28);
            this.bnClose.TabIndex = 0;
            this.bnClose.Text = "&Close";
            // 
            // panelResults
            // 
            this.panelResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelResults.Controls.Add(this.lvResults);
            this.panelResults.Controls.Add(this.lbImported);
            this.panelResults.Controls.Add(this.lblResults);
            this.panelResults.Location = new System.Drawing.Point(12, 246);
            this.panelResults.Name = "panelResults";
            this.panelResults.Size = new System.Drawing.Size(802, 351);
            this.panelResults.TabIndex = 20;
            // 
            // lvResults
            // 
            this.lvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvResults.Location = new System.Drawing.Point(1, 22);
            this.lvResults.MainColumn.DataType = typeof(string);
            this.lvResults.MainColumn.Key = "PartNumber";
            this.lvResults.MainColumn.Text = "Part Number";
            this.lvResults.Name = "lvResults";
            this.lvResults.Size = new System.Drawing.Size(797, 329);
            this.lvResults.TabIndex = 19;
            this.lvResults.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvResults.ViewSettingsDetails.AllowColumnMoving = false;
            this.lvResults.ViewSettingsDetails.AllowColumnSorting = false;
            this.lvResults.ViewSettingsDetails.FullRowSelect = true;
            // 
            // lbImported
            // 
            this.lbImported.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbImported.FormattingEnabled = true;
            this.lbImported.Location = new System.Drawing.Point(2, 22);
            this.lbImported.Name = "lbImported";
            this.lbImported.Size = new System.Drawing.Size(797, 303);
            this.lbImported.TabIndex = 1;
            this.lbImported.Visible = false;
            // 
            // lblResults
            // 
            this.lblResults.AutoSize = true;
            this.lblResults.Location = new System.Drawing.Point(-1, 0);
            this.lblResults.Name = "lblResults";
            this.lblResults.Size = new System.Drawing.Size(80, 13);
            this.lblResults.TabIndex = 0;
            this.lblResults.Text = "Lines To Import";
            // 
            // bnSave
            // 
            this.bnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = global::CALDARIO.LifeCheck.Properties.Resources.Save_16;
            this.bnSave.Appearance = appearance4;
            this.bnSave.Location = new System.Drawing.Point(633, 630);
            this.bnSave.Name = "bnSave";
            this.bnSave.Size = new System.Drawing.Size(90, 28);
            this.bnSave.TabIndex = 38;
            this.bnSave.Text = "&Save";
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // cbUpdateExistingParts
            // 
            this.cbUpdateExistingParts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbUpdateExistingParts.AutoSize = true;
            this.cbUpdateExistingParts.Location = new System.Drawing.Point(15, 636);
            this.cbUpdateExistingParts.Name = "cbUpdateExistingParts";
            this.cbUpdateExistingParts.Size = new System.Drawing.Size(174, 17);
            this.cbUpdateExistingParts.TabIndex = 5;
            this.cbUpdateExistingParts.Text = "&Update Existing Part Definitions";
            this.cbUpdateExistingParts.UseVisualStyleBackColor = true;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGroupBox1.Controls.Add(this.comboLocations);
            this.ultraGroupBox1.Controls.Add(this.comboDepartments);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.tbTemplateName);
            this.ultraGroupBox1.Controls.Add(this.cbCreateTemplate);
            this.ultraGroupBox1.Location = new System.Drawing.Point(12, 138);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(796, 102);
            this.ultraGroupBox1.TabIndex = 4;
            this.ultraGroupBox1.Text = "Imported Parts";
            // 
            // comboLocations
            // 
            this.comboLocations.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboLocations.Location = new System.Drawing.Point(438, 26);
            this.comboLocations.Name = "comboLocations";
            this.comboLocations.Size = new System.Drawing.Size(235, 21);
            this.comboLocations.TabIndex = 3;
            // 
            // comboDepartments
            // 
            this.comboDepartments.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboDepartments.Location = new System.Drawing.Point(150, 26);
            this.comboDepartments.Name = "comboDepartments";
            this.comboDepartments.Size = new System.Drawing.Size(191, 21);
            this.comboDepartments.TabIndex = 1;
            this.comboDepartments.SelectionChanged += new System.EventHandler(this.comboDepartments_SelectionChanged);
            // 
            // ultraLabel4
            // 
            appearance2.TextHAlignAsString = "Left";
            this.ultraLabel4.Appearance = appearance2;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(18, 30);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(126, 14);
            this.ultraLabel4.TabIndex = 0;
            this.ultraLabel4.Text = "Import into Department :";
            // 
            // ultraLabel2
            // 
            appearance3.TextHAlignAsString = "Left";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(373, 30);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel2.TabIndex = 2;
            this.ultraLabel2.Text = "Location :";
            // 
            // tbTemplateName
            // 
            this.tbTemplateName.Enabled = false;
            this.tbTemplateName.Location = new System.Drawing.Point(209, 67);
            this.tbTemplateName.Name = "tbTemplateName";
            this.tbTemplateName.Size = new System.Drawing.Size(217, 20);
            this.tbTemplateName.TabIndex = 5;
            // 
            // cbCreateTemplate
            // 
            this.cbCreateTemplate.AutoSize = true;
            this.cbCreateTemplate.Location = new System.Drawing.Point(18, 69);
            this.cbCreateTemplate.Name = "cbCreateTemplate";
            this.cbCreateTemplate.Size = new System.Drawing.Size(180, 17);
            this.cbCreateTemplate.TabIndex = 4;
            this.cbCreateTemplate.Text = "Create Chassis Template Named";
            this.cbCreateTemplate.UseVisualStyleBackColor = true;
            this.cbCreateTemplate.CheckedChanged += new System.EventHandler(this.cbCreateTemplate_CheckedChanged);
            // 
            // cbIgnoreDuplicateLifecodes
            // 
            this.cbIgnoreDuplicateLifecodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbIgnoreDuplicateLifecodes.AutoSize = true;
            this.cbIgnoreDuplicateLifecodes.Location = new System.Drawing.Point(396, 636);
            this.cbIgnoreDuplicateLifecodes.Name = "cbIgnoreDuplicateLifecodes";
            this.cbIgnoreDuplicateLifecodes.Size = new System.Drawing.Size(217, 17);
            this.cbIgnoreDuplicateLifecodes.TabIndex = 39;
            this.cbIgnoreDuplicateLifecodes.Text = "Ignore Duplicate Life Codes in Validation";
            this.cbIgnoreDuplicateLifecodes.UseVisualStyleBackColor = true;
            // 
            // upbImport
            // 
            this.upbImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upbImport.Location = new System.Drawing.Point(12, 601);
            this.upbImport.Name = "upbImport";
            this.upbImport.Size = new System.Drawing.Size(795, 23);
            this.upbImport.TabIndex = 22;
            this.upbImport.Text = "[Formatted]";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // cbNoNewParts
            // 
            this.cbNoNewParts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbNoNewParts.AutoSize = true;
            this.cbNoNewParts.Location = new System.Drawing.Point(206, 636);
            this.cbNoNewParts.Name = "cbNoNewParts";
            this.cbNoNewParts.Size = new System.Drawing.Size(151, 17);
            this.cbNoNewParts.TabIndex = 40;
            this.cbNoNewParts.Text = "Do NOT create New Parts";
            this.cbNoNewParts.UseVisualStyleBackColor = true;
            // 
            // FormImportParts
            // 
            this.AcceptButton = this.bnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bnClose;
            this.ClientSize = new System.Drawing.Size(832, 670);
            this.Controls.Add(this.cbNoNewParts);
            this.Controls.Add(this.upbImport);
            this.Controls.Add(this.cbIgnoreDuplicateLifecodes);
            this.Controls.Add(this.bnSave);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.cbUpdateExistingParts);
            this.Controls.Add(this.bnClose);
            this.Controls.Add(this.gbImportFile);
            this.Controls.Add(this.panelResults);
            this.MinimumSize = new System.Drawing.Size(840, 530);
            this.Name = "FormImportParts";
            this.Text = "LifeCheck Data Importer (Deprecated use Excel Data Import)";
            this.Load += new System.EventHandler(this.FormImportParts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gbImportFile)).EndInit();
            this.gbImportFile.ResumeLayout(false);
            this.gbImportFile.PerformLayout();
            this.panelResults.ResumeLayout(false);
            this.panelResults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLocations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDepartments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
