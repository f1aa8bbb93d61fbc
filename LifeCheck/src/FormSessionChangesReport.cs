/*
 * Collects a target file path and writes an Excel report of a change list view together with one
 * or two chassis history records. On load the path box gets a default; the browse button can
 * replace it, and Generate builds the workbook. SetTitles writes the header and session blocks,
 * then SetData copies the list view's columns, groups and items below them. Both take the current
 * worksheet row by reference, so each continues where the previous one stopped and the titles must
 * be written first. When the second history record is null the report describes changes since the
 * last session and shows one session block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win.Misc;
using System.Data.SqlTypes;
using System.Diagnostics;
using Infragistics.Win.UltraWinListView;
using CALDARIO.LifeCheck.Properties;
using CheckBox = Infragistics.Win.UltraWinEditors.UltraCheckEditor;
using Color = System.Drawing.Color;
using ComboBox = Infragistics.Win.UltraWinEditors.UltraComboEditor;
using TabPage = Infragistics.Win.UltraWinTabControl.UltraTabPageControl;

namespace CALDARIO.LifeCheck
{
    public class FormSessionChangesReport : CALDARIO.Common.ShadedForm
    {
        /// <summary>
        /// Source of the exported columns, groups and items; it is read at export time, not copied
        /// here.
        /// </summary>
        private readonly UltraListView _lvChanges;
        /// <summary>
        /// Dereferenced unconditionally by SetTitles, so it must not be null.
        /// </summary>
        private readonly ChassisHistory _historyRecord1;
        /// <summary>
        /// Optional; null switches the titles to the single-session wording and layout.
        /// </summary>
        private readonly ChassisHistory _historyRecord2;

        public FormSessionChangesReport(UltraListView lvChanges, ChassisHistory historyRecord1, ChassisHistory historyRecord2)
        {
            InitializeComponent();

            _lvChanges = lvChanges;
            _historyRecord1 = historyRecord1;
            _historyRecord2 = historyRecord2;
        }

        private void FormExportComponent_Load(object sender, EventArgs e)
        {
            // Uses the configured export folder, or the desktop when that setting is empty, and
            // appends a fixed file name.
            tbExportFile.Text = (String.IsNullOrEmpty(Settings.Default.ExportFolder) ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : Settings.Default.ExportFolder) +@"\SessionChangesReport.xlsx";
        }

        private void bnSelectFolder_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current path; cancelling leaves the text box unchanged.
            saveFileDialog1.FileName = tbExportFile.Text;  
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbExportFile.Text = saveFileDialog1.FileName;
            }
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            string exportFile = tbExportFile.Text;

            // Asks only when the file already exists; answering No abandons the export before any
            // workbook is built.
            if (File.Exists(exportFile)  && MessageBox.Show("The specified output file " + exportFile + " exists, do you want to over-write this file?", "File Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            Workbook book = new Workbook(WorkbookFormat.Excel2007);
            Worksheet worksheet = book.Worksheets.Add("Sheet1");

            // Rows are zero-based, so starting at 1 leaves the first worksheet row blank.
            int rowIndex = 1;

            SetTitles(worksheet, ref rowIndex);

            SetData(worksheet, ref rowIndex);

            // The format follows the extension with a case-sensitive match, so "a.xlsx" saves as
            // Excel 2007 but "a.XLSX" or "a.xls" saves as Excel 97-2003.
            book.SetCurrentFormat(exportFile.EndsWith(".xlsx") ? WorkbookFormat.Excel2007 : WorkbookFormat.Excel97To2003);

            try
            {
                book.Save(exportFile);
            }
            catch(Exception ex)
            {
                // On failure the method returns before the offer to open the file.
                MessageBox.Show("Failed to save the report, the error was " + ex.Message, "Export Failed", MessageBoxButtons.OK);
               return;
            }

            if (MessageBox.Show("Session Changes Report created as " + exportFile + "\n\nWould you like to view it now?", "Success", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {        
                // Opens the saved file through its associated program; any failure to start it is
                // ignored.
                Process p = new Process { EnableRaisingEvents = false, StartInfo = { FileName = exportFile } };
                try { p.Start(); }
                catch (Exception) { }
            }
        }

        private void SetCellHeading(WorksheetCell cell, string text)
        {
            cell.Value = text;
            cell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            cell.CellFormat.Font.Name = "Microsoft Sans Serif";
            // Font height is in twentieths of a point, so 240 gives 12 point headings.
            cell.CellFormat.Font.Height = 240;
        }

        private void SetCellSubheading(WorksheetCell cell, string text)
        {
            cell.Value = text;
            cell.CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
            cell.CellFormat.Font.Name = "Microsoft Sans Serif";
            // 200 twentieths gives 10 point subheadings.
            cell.CellFormat.Font.Height = 200;
        }

        private void SetCellValue(WorksheetCell cell, object value)
        {
            cell.Value = value;
        }

        /// <summary>
        /// Writes a label and its value in adjacent columns, so the first session fills columns 0-1
        /// and the second fills 2-3.
        /// </summary>
        private void SetCellProperty(WorksheetRow row, int cellIndex, string heading, object value)
        {
            SetCellValue(row.Cells[cellIndex], heading);
            SetCellValue(row.Cells[cellIndex + 1], value);
        }

        private void SetTitles(Worksheet worksheet, ref int rowIndex)
        {
            string title = String.Format("{0} - LifeCheck Component Lifing System", GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.RegisteredCompanyName, ""));

            SetCellHeading(worksheet.Rows[rowIndex++].Cells[0], title);  
            SetCellHeading(worksheet.Rows[rowIndex++].Cells[0], _historyRecord2 == null ? "Changes Since Last Session Report" : "Session Changes Report");
            SetCellHeading(worksheet.Rows[rowIndex++].Cells[0], GlobalSettings.Instance.PrimaryContainerName + " - " + _historyRecord1.Chassis.Name);

            List<string> driverNames = new List<string>();

            // Driver names from both records are split on commas, trimmed, and deduplicated in
            // first-seen order, skipping "n/a" entries; for example "A, B" and "B,C" give "A, B,
            // C".
            string[] names = _historyRecord1.DriverName.Split(',');
            foreach (string name in names)
            {
                if (name != "n/a" && !driverNames.Contains(name.Trim()))
                    driverNames.Add(name.Trim());
            }

            if (_historyRecord2 != null)
            {
                names = _historyRecord2.DriverName.Split(',');
                foreach (string name in names)
                {
                    if (name != "n/a" && !driverNames.Contains(name.Trim()))
                        driverNames.Add(name.Trim());
                }
            }

            SetCellHeading(worksheet.Rows[rowIndex++].Cells[0], "Driver(s) - " + String.Join(", ", driverNames.ToArray()));
            // Leaves a blank spacer row.
            rowIndex++;

            SetCellSubheading(worksheet.Rows[rowIndex++].Cells[0], String.Format("Printed at {0} on {1} by {2}", DateTime.Now.ToString("hh:mm"), DateTime.Now.ToShortDateString(), GlobalSettings.Instance.LoggedInDepartment.Name));
            rowIndex++;

            // Remembers where the session block starts so the second record can be written beside
            // the first, on the same rows.
            int len1 = rowIndex;

            SetCellSubheading(worksheet.Rows[rowIndex++].Cells[0], _historyRecord2 == null ? "Last Session Run" : "First Session");
            SetCellProperty(worksheet.Rows[rowIndex++], 0, "Date", _historyRecord1.Date.ToShortDateString());
            SetCellProperty(worksheet.Rows[rowIndex++], 0, "Circuit", _historyRecord1.Description);
            // rowIndex is not advanced here. Starting from 1, the block begins at row 8 and this
            // writes row 11; the second block resets to 8 and ends with rowIndex at 12.
            SetCellProperty(worksheet.Rows[rowIndex], 0, "Session", _historyRecord1.FullSessionName(true));

            if (_historyRecord2 != null)
            {
                rowIndex = len1;

                SetCellSubheading(worksheet.Rows[rowIndex++].Cells[2], "Last Session");
                SetCellProperty(worksheet.Rows[rowIndex++], 2, "Date", _historyRecord2.Date.ToShortDateString());
                SetCellProperty(worksheet.Rows[rowIndex++], 2, "Circuit", _historyRecord2.Description);
                SetCellProperty(worksheet.Rows[rowIndex++], 2, "Session", _historyRecord2.FullSessionName(true));
            }

            // Gives row 12 with one record or row 13 with two, so the data below always starts
            // after the taller of the two layouts.
            rowIndex++;
        }

        private void SetData(Worksheet worksheet, ref int rowIndex)
        {
            // Adds a blank row between the session details and the data.
            rowIndex++;

            // SetRowData never advances this value, so every group's call scans the whole item
            // list from the start.
            int lvRowIndex = 0;

            // With groups, each group gets a dark red title, its own header row, its matching
            // items and a trailing blank row; without groups a single block holds every item.
            if (_lvChanges.Groups.Count > 0)
            {
                foreach(UltraListViewGroup group in _lvChanges.Groups)
                {
                    SetCellSubheading(worksheet.Rows[rowIndex].Cells[0], group.Key);
                    worksheet.Rows[rowIndex++].Cells[0].CellFormat.Font.ColorInfo = new WorkbookColorInfo(Color.DarkRed);
                    SetRowData(worksheet, ref rowIndex, ref lvRowIndex, group.Index);              
                    rowIndex++;
                }
            }
            else
                SetRowData(worksheet, ref rowIndex, ref lvRowIndex, -1);
                

            // Widths are in 256ths of a character width, so 8000 is about 31 characters.
            worksheet.Columns[0].Width = 8000;
            worksheet.Columns[1].Width = 8000;
            worksheet.Columns[2].Width = 8000;
            worksheet.Columns[3].Width = 8000;
            worksheet.Columns[4].Width = 8000;
            worksheet.Columns[5].Width = 8000;
            worksheet.Columns[6].Width = 5000;
        }

        private void SetRowData(Worksheet worksheet, ref int rowIndex, ref int lvRowIndex, int groupIndex)
        {
            // The header row uses the main column in cell 0 and each sub-item column in the
            // following cells.
            SetCellSubheading(worksheet.Rows[rowIndex].Cells[0], _lvChanges.MainColumn.Text);

            for (int i = 0; i < _lvChanges.SubItemColumns.Count; i++)
            {
                UltraListViewSubItemColumn subItemColumn = _lvChanges.SubItemColumns[i];

                SetCellSubheading(worksheet.Rows[rowIndex].Cells[i + 1], subItemColumn.Text);
            }

            rowIndex++;
   
            for (int i = lvRowIndex; i < _lvChanges.Items.Count ; i++)
            {
                UltraListViewItem lvItem = _lvChanges.Items[i];
                
                // A group index of -1 matches every item; otherwise only items whose group index
                // equals it are written.
                if (groupIndex == -1 || groupIndex == lvItem.Group.Index)
                {
                    SetCellValue(worksheet.Rows[rowIndex].Cells[0], lvItem.Text);

                    for (int j = 0; j < _lvChanges.SubItemColumns.Count; j++)
                    {
                        // Assumes every item has a sub-item for each sub-item column.
                        UltraListViewSubItem subItem = lvItem.SubItems[j];

                        SetCellValue(worksheet.Rows[rowIndex].Cells[j + 1], subItem.Value);
                    }

                    rowIndex++;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container only when disposing managed resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the dialog layout; both buttons carry a DialogResult, so either click closes the
        /// form once its handler returns.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALDARIO.LifeCheck.FormSessionChangesReport));
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.tbExportFile = new System.Windows.Forms.TextBox();
            this.bnSelectFolder = new Infragistics.Win.Misc.UltraButton();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // ultraLabel2
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance1;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 34);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel2.TabIndex = 27;
            this.ultraLabel2.Text = "Save As : ";
            // 
            // tbExportFile
            // 
            this.tbExportFile.Location = new System.Drawing.Point(83, 31);
            this.tbExportFile.Name = "tbExportFile";
            this.tbExportFile.Size = new System.Drawing.Size(389, 20);
            this.tbExportFile.TabIndex = 28;
            // 
            // bnSelectFolder
            // 
            this.bnSelectFolder.Location = new System.Drawing.Point(478, 31);
            this.bnSelectFolder.Name = "bnSelectFolder";
            this.bnSelectFolder.Size = new System.Drawing.Size(27, 20);
            this.bnSelectFolder.TabIndex = 29;
            this.bnSelectFolder.Text = "...";
            this.bnSelectFolder.Click += new System.EventHandler(this.bnSelectFolder_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance2;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(434, 103);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 33;
            this.bnCancel.Text = "&Cancel";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.bnOk.Appearance = appearance3;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Location = new System.Drawing.Point(338, 103);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(90, 28);
            this.bnOk.TabIndex = 32;
            this.bnOk.Text = "&Generate";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // FormSessionChangesReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(521, 143);
            this.Controls.Add(this.bnCancel);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.bnSelectFolder);
            this.Controls.Add(this.tbExportFile);
            this.Controls.Add(this.ultraLabel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSessionChangesReport";
            this.Text = "Session Changes Report";
            this.Load += new System.EventHandler(this.FormExportComponent_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private UltraLabel ultraLabel2;
        /// <summary>
        /// Holds the path that the Generate handler checks, overwrites and saves to.
        /// </summary>
        private TextBox tbExportFile;
        private UltraButton bnSelectFolder;
        private UltraButton bnCancel;
        private UltraButton bnOk;
        private FolderBrowserDialog folderBrowserDialog1;
        private SaveFileDialog saveFileDialog1;
    }
}
