/*
 * Shows a modal dialog that writes one component's properties to an .xlsx workbook in a folder the
 * user picks. The caller passes the history grid and the component to the constructor. Load fills
 * the heading and the folder box, and the folder text and tick boxes decide whether Export is
 * enabled. Clicking Export builds a file name, asks before replacing an existing file, and writes
 * a title block and each ticked section onto one worksheet. The Add* helpers share a row counter
 * passed by ref. The workbook is saved once at the end and the outcome is reported in a message
 * box.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    #region FormExportComponent
    /// <summary>
    /// Fixed-size dialog built on ShadedForm. It reads the stored component on Load and again on
    /// Export, and it reads the history grid only on Export, so both must stay usable until the
    /// dialog closes.
    /// </summary>
    public class FormExportComponent : CALDARIO.Common.ShadedForm
    {
        /// <summary>
        /// Set by the constructor. Load and every worksheet section dereference it, so a null
        /// component throws as soon as the form loads.
        /// </summary>
        private Component _component = null;

        /// <summary>
        /// Its rows are copied into the History section by the grid exporter. Its top-level row
        /// count also sets how far the row counter moves past that section.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid _gridHistory;

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.Panel _headerPanel;

        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox;

        protected System.Windows.Forms.Label _subtitleLabel;

        private Infragistics.Win.Misc.UltraLabel lblHeading;

        private Infragistics.Win.Misc.UltraLabel ultraLabel2;

        /// <summary>
        /// Holds the target folder as typed. Every edit re-runs ExportOptionsChanged, and
        /// bnOk_Click joins this text to the file name.
        /// </summary>
        private System.Windows.Forms.TextBox tbExportFolder;

        private Infragistics.Win.Misc.UltraButton bnSelectFolder;

        /// <summary>
        /// All four section boxes start ticked, and each of them re-runs ExportOptionsChanged when
        /// toggled.
        /// </summary>
        private System.Windows.Forms.CheckBox cbLifing;

        private Infragistics.Win.Misc.UltraButton bnCancel;

        private Infragistics.Win.Misc.UltraButton bnOk;

        private System.Windows.Forms.CheckBox cbChecks;

        private System.Windows.Forms.CheckBox cbHistory;

        private Infragistics.Win.Misc.UltraLabel ultraLabel3;

        private System.Windows.Forms.CheckBox cbNotes;

        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and loads the two button and header images from the
        /// form's resources. It also wires the TextChanged, CheckedChanged, Click and Load
        /// handlers, so the constructor must call it before any control is touched.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExportComponent));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this._headerPanel = new System.Windows.Forms.Panel();
            this.ultraPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._subtitleLabel = new System.Windows.Forms.Label();
            this.lblHeading = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbExportFolder = new System.Windows.Forms.TextBox();
            this.bnSelectFolder = new Infragistics.Win.Misc.UltraButton();
            this.cbLifing = new System.Windows.Forms.CheckBox();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.cbChecks = new System.Windows.Forms.CheckBox();
            this.cbHistory = new System.Windows.Forms.CheckBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.cbNotes = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this._headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.BackColor = System.Drawing.Color.White;
            this._headerPanel.Controls.Add(this.ultraPictureBox);
            this._headerPanel.Controls.Add(this._subtitleLabel);
            this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._headerPanel.Location = new System.Drawing.Point(0, 0);
            this._headerPanel.Name = "_headerPanel";
            this._headerPanel.Size = new System.Drawing.Size(521, 58);
            this._headerPanel.TabIndex = 24;
            // 
            // ultraPictureBox
            // 
            this.ultraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox.BorderShadowDepth = ((byte)(0));
            this.ultraPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraPictureBox.Image = ((object)(resources.GetObject("ultraPictureBox.Image")));
            this.ultraPictureBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ultraPictureBox.Location = new System.Drawing.Point(458, 7);
            this.ultraPictureBox.Name = "ultraPictureBox";
            this.ultraPictureBox.Size = new System.Drawing.Size(48, 48);
            this.ultraPictureBox.TabIndex = 1;
            this.ultraPictureBox.UseAppStyling = false;
            // 
            // _subtitleLabel
            // 
            this._subtitleLabel.BackColor = System.Drawing.Color.White;
            this._subtitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._subtitleLabel.ForeColor = System.Drawing.Color.Gray;
            this._subtitleLabel.Location = new System.Drawing.Point(12, 18);
            this._subtitleLabel.Name = "_subtitleLabel";
            this._subtitleLabel.Size = new System.Drawing.Size(398, 26);
            this._subtitleLabel.TabIndex = 0;
            this._subtitleLabel.Text = "Export Component";
            // 
            // lblHeading
            // 
            appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblHeading.Appearance = appearance;
            this.lblHeading.AutoSize = true;
            this.lblHeading.Location = new System.Drawing.Point(16, 79);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(111, 14);
            this.lblHeading.TabIndex = 25;
            this.lblHeading.Text = "Component to Export ";
            // 
            // ultraLabel2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(16, 111);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(91, 14);
            this.ultraLabel2.TabIndex = 27;
            this.ultraLabel2.Text = "Export to Folder : ";
            // 
            // tbExportFolder
            // 
            this.tbExportFolder.Location = new System.Drawing.Point(121, 108);
            this.tbExportFolder.Name = "tbExportFolder";
            this.tbExportFolder.Size = new System.Drawing.Size(355, 20);
            this.tbExportFolder.TabIndex = 28;
            this.tbExportFolder.TextChanged += new System.EventHandler(this.ExportOptionsChanged);
            // 
            // bnSelectFolder
            // 
            this.bnSelectFolder.Location = new System.Drawing.Point(482, 108);
            this.bnSelectFolder.Name = "bnSelectFolder";
            this.bnSelectFolder.Size = new System.Drawing.Size(27, 20);
            this.bnSelectFolder.TabIndex = 29;
            this.bnSelectFolder.Text = "...";
            this.bnSelectFolder.Click += new System.EventHandler(this.bnSelectFolder_Click);
            // 
            // cbLifing
            // 
            this.cbLifing.AutoSize = true;
            this.cbLifing.Checked = true;
            this.cbLifing.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLifing.Location = new System.Drawing.Point(21, 193);
            this.cbLifing.Name = "cbLifing";
            this.cbLifing.Size = new System.Drawing.Size(106, 17);
            this.cbLifing.TabIndex = 31;
            this.cbLifing.Text = "Lifing Information";
            this.cbLifing.UseVisualStyleBackColor = true;
            this.cbLifing.CheckedChanged += new System.EventHandler(this.ExportOptionsChanged);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance3;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(434, 237);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 33;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            this.bnOk.Appearance = appearance4;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(338, 237);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 32;
            this.bnOk.Text = "&Export";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // cbChecks
            // 
            this.cbChecks.AutoSize = true;
            this.cbChecks.Checked = true;
            this.cbChecks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbChecks.Location = new System.Drawing.Point(144, 193);
            this.cbChecks.Name = "cbChecks";
            this.cbChecks.Size = new System.Drawing.Size(117, 17);
            this.cbChecks.TabIndex = 34;
            this.cbChecks.Text = "Checks Information";
            this.cbChecks.UseVisualStyleBackColor = true;
            this.cbChecks.CheckedChanged += new System.EventHandler(this.ExportOptionsChanged);
            // 
            // cbHistory
            // 
            this.cbHistory.AutoSize = true;
            this.cbHistory.Checked = true;
            this.cbHistory.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHistory.Location = new System.Drawing.Point(295, 193);
            this.cbHistory.Name = "cbHistory";
            this.cbHistory.Size = new System.Drawing.Size(115, 17);
            this.cbHistory.TabIndex = 35;
            this.cbHistory.Text = "Component History";
            this.cbHistory.UseVisualStyleBackColor = true;
            this.cbHistory.CheckedChanged += new System.EventHandler(this.ExportOptionsChanged);
            // 
            // ultraLabel3
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance5;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(16, 160);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(232, 14);
            this.ultraLabel3.TabIndex = 36;
            this.ultraLabel3.Text = "Check the Component Properties to include...";
            // 
            // cbNotes
            // 
            this.cbNotes.AutoSize = true;
            this.cbNotes.Checked = true;
            this.cbNotes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNotes.Location = new System.Drawing.Point(434, 193);
            this.cbNotes.Name = "cbNotes";
            this.cbNotes.Size = new System.Drawing.Size(54, 17);
            this.cbNotes.TabIndex = 37;
            this.cbNotes.Text = "Notes";
            this.cbNotes.UseVisualStyleBackColor = true;
            this.cbNotes.CheckedChanged += new System.EventHandler(this.ExportOptionsChanged);
            // 
            // FormExportComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 277);
            this.Controls.Add(this.cbNotes);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.cbHistory);
            this.Controls.Add(this.cbChecks);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.cbLifing);
            this.Controls.Add(this.bnSelectFolder);
            this.Controls.Add(this.tbExportFolder);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this._headerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormExportComponent";
            this.Text = "Export Component Properties";
            this.Load += new System.EventHandler(this.FormExportComponent_Load);
            this._headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

        #region Constructor

        /// <summary>
        /// InitializeComponent runs first so the controls exist before the form is used. Neither
        /// argument is checked for null here, so a bad argument only fails later, when Load or
        /// Export reads it.
        /// </summary>
        public FormExportComponent(Infragistics.Win.UltraWinGrid.UltraGrid gridhistory, Component component)
        {
            InitializeComponent();

            _gridHistory = gridhistory;
            _component = component;
        }

        #endregion Constructor

        #region Events

        #region Form Events

        /// <summary>
        /// Runs when the form first shows. The heading joins part number and life code, so part
        /// "A1" with life code "B2" reads "Exporting Component - A1 Life Code B2". Setting a
        /// non-empty folder text raises TextChanged, which runs ExportOptionsChanged and sets
        /// bnOk's enabled state.
        /// </summary>
        private void FormExportComponent_Load(object sender, EventArgs e)
        {
            this.lblHeading.Text = "Exporting Component - " + _component.PartNumber + " Life Code " + _component.LifeCode;

            // An empty saved ExportFolder setting falls back to the desktop. This method only
            // reads the setting and never writes it.
            this.tbExportFolder.Text = string.IsNullOrEmpty(CALDARIO.LifeCheck.Properties.Settings.Default.ExportFolder) ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : CALDARIO.LifeCheck.Properties.Settings.Default.ExportFolder;
        }

        #endregion Form Events

        #region Controls

        /// <summary>
        /// Lets the user pick a folder instead of typing one. A picked path is written to the text
        /// box, so TextChanged re-checks the Export button.
        /// </summary>
        private void bnSelectFolder_Click(object sender, EventArgs e)
        {
            // The browser opens on the typed path. If the user cancels, the text box is left
            // unchanged.
            folderBrowserDialog1.SelectedPath = this.tbExportFolder.Text;

            // Popup a directory browser pop-up
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.tbExportFolder.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// One shared handler for the folder box and all four tick boxes. Export needs non-empty
        /// folder text and at least one ticked section. For example, with a folder typed but every
        /// box cleared, bnOk is disabled. Whitespace-only text counts as non-empty.
        /// </summary>
        private void ExportOptionsChanged(object sender, EventArgs e)
        {
            // Only enable Export when folder selected and export options are selected
            this.bnOk.Enabled = this.tbExportFolder.Text != ""
                && (this.cbChecks.Checked || this.cbHistory.Checked || this.cbLifing.Checked || this.cbNotes.Checked);
        }

        /// <summary>
        /// The file name is the part number, a space, the life code and ".xlsx". For part "A1" and
        /// life code "B2" that is "A1 B2.xlsx" before Utility.MakeValidFileName runs on it.
        /// </summary>
        private void bnOk_Click(object sender, EventArgs e)
        {
            // Create the output file name
            string outputfile = Utility.MakeValidFileName(_component.PartNumber + " " + _component.LifeCode + ".xlsx");
            // Path.Combine adds a separator only when the folder text lacks one, so "Out" and
            // "Out\" both give "Out\A1 B2.xlsx".
            outputfile = System.IO.Path.Combine(this.tbExportFolder.Text, outputfile);

            // Check if the output file already exists and Cancel if the user wants to...
            if (System.IO.File.Exists(outputfile))
            {
                // Answering No returns before any workbook is built. bnOk carries DialogResult.OK,
                // so the dialog still closes.
                if (MessageBox.Show("The specified output file " + outputfile + " exists, do you want to over-write this file?", "File Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // The Excel2007 format writes the Open XML workbook that matches the .xlsx extension
            // chosen above.
            Infragistics.Documents.Excel.Workbook workbook = new Infragistics.Documents.Excel.Workbook(Infragistics.Documents.Excel.WorkbookFormat.Excel2007);

            // Create a new worksheet within the workbook and insert some data.
            Infragistics.Documents.Excel.Worksheet worksheet = workbook.Worksheets.Add("Sheet1");

            // Row 0 is left blank. Every Add* method takes rowIndex by ref and leaves it on the
            // next free row, so sections stack in the order they are called here.
            int rowIndex = 1;

            // The titles are always written, whatever boxes are ticked. Sections then appear in a
            // fixed order (lifing, checks, history, notes), not in checkbox order.
            AddTitles(worksheet, ref rowIndex);

            if (this.cbLifing.Checked)
            {
                AddLifingData(worksheet, ref rowIndex);
            }
            if (this.cbChecks.Checked)
            {
                AddChecks(worksheet, ref rowIndex);
            }
            if (this.cbHistory.Checked)
            {
                AddHistory(worksheet, ref rowIndex);
            }
            if (this.cbNotes.Checked)
            {
                AddNotes(worksheet, ref rowIndex);
            }

            // Save the Excel file
            try
            {
                // Only the save is guarded. An error while building the sheet, such as a null note
                // list or component status, is not caught here.
                workbook.Save(outputfile);
            }
            catch (Exception ex)
            {
                // After a failed save the dialog closes with DialogResult.OK, the same as a
                // successful export.
                MessageBox.Show("Failed to export the component properties, the error was " + ex.Message, "Export Failed", MessageBoxButtons.OK);
                return;
            }

            // Reached only after a successful save. The caption comes from the resource string
            // Success.
            MessageBox.Show("Component Properties exported successfully to " + outputfile, Properties.Resources.Success, MessageBoxButtons.OK);
        }

        #region Utility

        /// <summary>
        /// Sets a cell's value and a bold font. Like the other cell helpers, it never moves
        /// rowIndex, so each caller advances the counter itself.
        /// </summary>
        private void AddHeading(Infragistics.Documents.Excel.WorksheetCell cell, string text)
        {
            cell.Value = text;
            cell.CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            cell.CellFormat.Font.Name = "Microsoft Sans Serif";
            // Font height is in twips, a twentieth of a point: 240 is 12 pt, and the 200 used for
            // subheadings is 10 pt.
            cell.CellFormat.Font.Height = 240;
        }

        /// <summary>
        /// Same as AddHeading except for the smaller font height.
        /// </summary>
        private void AddSubheading(Infragistics.Documents.Excel.WorksheetCell cell, string text)
        {
            cell.Value = text;
            cell.CellFormat.Font.Bold = Infragistics.Documents.Excel.ExcelDefaultableBoolean.True;
            cell.CellFormat.Font.Name = "Microsoft Sans Serif";
            cell.CellFormat.Font.Height = 200;
        }

        private void AddText(Infragistics.Documents.Excel.WorksheetCell cell, string text)
        {
            cell.Value = text;
        }

        /// <summary>
        /// Puts a label in column A and its value in column B of the same row. Callers advance
        /// rowIndex once per property.
        /// </summary>
        private void AddProperty(Infragistics.Documents.Excel.WorksheetRow row, string heading, string text)
        {
            AddText(row.Cells[0], heading);
            AddText(row.Cells[1], text);
        }

        /// <summary>
        /// Writes two headings, a blank row, the printed-by line and six property rows, so rowIndex
        /// grows by ten. Starting from 1, it ends at 11.
        /// </summary>
        private void AddTitles(Infragistics.Documents.Excel.Worksheet worksheet, ref int rowIndex)
        {
            // An unset company name yields a title that starts with " - ".
            string companyname = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyName, "");
            string titletext = string.Format("{0} - LifeCheck Component Lifing System", companyname);
            AddHeading(worksheet.Rows[rowIndex++].Cells[0], titletext);

            AddHeading(worksheet.Rows[rowIndex++].Cells[0], "Component History Report");

            rowIndex++;
            // "hh" is a 12-hour clock with no AM/PM marker, so 14:05 prints as 02:05.
            AddSubheading(worksheet.Rows[rowIndex++].Cells[0], string.Format("Printed at {0} on {1} by {2}", DateTime.Now.ToString("hh:mm"), DateTime.Now.ToShortDateString(), GlobalSettings.Instance.LoggedInDepartment.Name));

            AddProperty(worksheet.Rows[rowIndex++], "Part Number", _component.PartNumber);
            AddProperty(worksheet.Rows[rowIndex++], "Description", _component.Description);
            AddProperty(worksheet.Rows[rowIndex++], "Life Code", _component.LifeCode);
            AddProperty(worksheet.Rows[rowIndex++], "Issue Number", _component.IssueNumber);
            AddProperty(worksheet.Rows[rowIndex++], "Batch Number", _component.BatchNumber);
            AddProperty(worksheet.Rows[rowIndex++], "Current Location", _component.CurrentLocationName);
        }

        /// <summary>
        /// Advances rowIndex by thirteen: a blank row, the subheading, seven distance and start
        /// rows, two time rows, the date and the status. Distances are formatted with the
        /// DistanceDecimalPlaces setting.
        /// </summary>
        private void AddLifingData(Infragistics.Documents.Excel.Worksheet worksheet, ref int rowIndex)
        {
            // Each section starts by skipping a row, which leaves one blank line between sections.
            rowIndex++;
            AddSubheading(worksheet.Rows[rowIndex++].Cells[0], "Lifing Information");

            AddProperty(worksheet.Rows[rowIndex++], "Race Limit", Utility.FormatDouble(_component.LifeLimit1New, Properties.Settings.Default.DistanceDecimalPlaces));
            AddProperty(worksheet.Rows[rowIndex++], "Distance Run", Utility.FormatDouble(_component.DistanceRun, Properties.Settings.Default.DistanceDecimalPlaces));
            AddProperty(worksheet.Rows[rowIndex++], "Distance Left", Utility.FormatDouble(_component.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces));
            AddProperty(worksheet.Rows[rowIndex++], "Factored Race Limit", Utility.FormatDouble(_component.LifeWeightedLimit, Properties.Settings.Default.DistanceDecimalPlaces));
            AddProperty(worksheet.Rows[rowIndex++], "Factored Distance Run", Utility.FormatDouble(_component.WeightedDistanceRun, Properties.Settings.Default.DistanceDecimalPlaces));
            AddProperty(worksheet.Rows[rowIndex++], "Factored Distance Run", Utility.FormatDouble(_component.WeightedDistanceRun, Properties.Settings.Default.DistanceDecimalPlaces));
            AddProperty(worksheet.Rows[rowIndex++], "Starts", _component.StartCount.ToString());

            // Duration1New and Duration1Run are treated as minutes. TimeSpan.FromMinutes rounds to
            // the nearest millisecond and throws OverflowException for values beyond TimeSpan's
            // range.
            TimeSpan duration = TimeSpan.FromMinutes(_component.Duration1New);

            // TotalHours is cast to int so durations of a day or more keep counting hours instead
            // of wrapping. For example, 1530 minutes gives "25:30", where duration.Hours would
            // give 1.
            AddProperty(worksheet.Rows[rowIndex++], "Race Time Limit", string.Format("{0:00}:{1:00}", (int)duration.TotalHours, duration.Minutes) + " minutes");

            // Uses the same hours:minutes layout as the limit above, so 90 minutes run prints as
            // "01:30".
            duration = TimeSpan.FromMinutes(_component.Duration1Run);

            AddProperty(worksheet.Rows[rowIndex++], "Time Run", string.Format("{0:00}:{1:00}", (int)duration.TotalHours, duration.Minutes) + " minutes");

            AddProperty(worksheet.Rows[rowIndex++], "Date Added", _component.DateAdded.ToShortDateString());

            AddProperty(worksheet.Rows[rowIndex++], "Current Status", _component.ComponentStatus.Name);
        }

        /// <summary>
        /// Writes the History subheading, then has UltraGridExcelExporter place the grid on the
        /// same worksheet starting at the current row in column 0.
        /// </summary>
        private void AddHistory(Infragistics.Documents.Excel.Worksheet worksheet, ref int rowIndex)
        {
            rowIndex++;
            AddSubheading(worksheet.Rows[rowIndex++].Cells[0], "History");

            // Use the UI Grid Excel Exporter to add the history table to the spreadsheet...
            Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter exporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
            // The grid is exported as currently shown, so the user's sorting and filtering in the
            // history grid carries into the workbook.
            exporter.Export(_gridHistory, worksheet, rowIndex, 0);

            // Skips one row past the grid's top-level row count, assumed to be what the exporter
            // wrote from rowIndex. Child bands or a header row would add more rows than this, so a
            // later Notes section may be written over the end of the history table.
            rowIndex += _gridHistory.Rows.Count + 1;
        }

        /// <summary>
        /// The rows used are two for the blank row and heading, plus four per check. With three
        /// checks, rowIndex grows by 14. Each check's name, interval and remaining life come from
        /// the component's CheckValues.
        /// </summary>
        private void AddChecks(Infragistics.Documents.Excel.Worksheet worksheet, ref int rowIndex)
        {
            rowIndex++;
            AddSubheading(worksheet.Rows[rowIndex++].Cells[0], "Checks");

            foreach (CheckValue checkValue in _component.CheckValues)
            {
                // Each check gets a blank line, its name, then its interval and remaining life, so
                // four rows per check. When there are no check values, only the "Checks" heading
                // is written.
                rowIndex++;
                AddSubheading(worksheet.Rows[rowIndex++].Cells[0], checkValue.CheckName.Name);
                AddProperty(worksheet.Rows[rowIndex++], "Interval", Utility.FormatDouble(checkValue.LifeNew, Properties.Settings.Default.DistanceDecimalPlaces));
                AddProperty(worksheet.Rows[rowIndex++], "To Next", Utility.FormatDouble(checkValue.LifeLeft, Properties.Settings.Default.DistanceDecimalPlaces));
            }
        }

        /// <summary>
        /// Notes are fetched from NoteList.GetNotes when the export runs, keyed by the component
        /// owner type and the component's Id. The section uses two rows plus one per note, so five
        /// notes move rowIndex on by seven.
        /// </summary>
        private void AddNotes(Infragistics.Documents.Excel.Worksheet worksheet, ref int rowIndex)
        {
            rowIndex++;
            AddSubheading(worksheet.Rows[rowIndex++].Cells[0], "Notes");

            // The third argument to GetNotes is passed as 0. Notes are listed one per row, with
            // the date in column A and the text in column B.
            NoteList notes = NoteList.GetNotes(Note.OWNER.COMPONENT, _component.Id, 0);

            foreach (Note note in notes)
            {
                AddProperty(worksheet.Rows[rowIndex++], note.Date.ToShortDateString(), note.Text);
            }
        }

        #endregion Utility

        #endregion Controls

        #endregion Events
    }
    #endregion FormExportComponent
}
