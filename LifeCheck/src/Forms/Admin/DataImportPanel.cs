/*
 * Drives a spreadsheet import in steps that enable one another: choosing a path enables Read File,
 * which loads the workbook and lists its worksheets; Validate loads the chosen sheet into the grid
 * through a new ExcelDataImporter and checks it; only a validation with no hard errors enables
 * Import, which runs the importer on a BackgroundWorker. Grid edits are written back into the
 * loaded workbook cells and set _worksheetUpdated, which Read File and a worksheet switch check
 * before discarding them. Any edit disables Import until the sheet is validated again. An error
 * list window and the F3 key both move the grid to a chosen error, sharing _lastErrorSelected.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinToolbars;
using CALDARIO.LifeCheck.Code;

namespace CALDARIO.LifeCheck.Forms.Admin
{
    public partial class DataImportPanel : LifeCheckMainPanel
    {
        #region variables
        string _workbookFileName = "";
        /// <summary>
        /// Time of the last successful read; Validate refuses to run if the file was written after
        /// it.
        /// </summary>
        DateTime _fileReaddate = DateTime.MinValue;
        private Workbook _workbookToImport;
        private ExcelDataImporter _excelDataImporter;
        private FormDataImportErrors _errorsForm;
        /// <summary>
        /// Set by grid edits and cleared by SaveChanges; while set, the loaded workbook differs
        /// from the file on disk.
        /// </summary>
        private bool _worksheetUpdated;
        private Worksheet _activeWorksheet;
        DataImportOptions _dataImportOptions;
        /// <summary>
        /// The error last moved to, so F3 can continue from it.
        /// </summary>
        DataImportError _lastErrorSelected;
        #endregion

        public DataImportPanel()
        {
            InitializeComponent();
            PopulateExcelColumn();
        }

        public override void OnPanelClosing()
        {
        }

        public override void OnPanelOpening()
        {
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                tbImportFile.Text = openFileDialog1.FileName;
        }

        private void tbImportFile_TextChanged(object sender, EventArgs e)
        {
            // An empty path keeps Read File disabled, and a changed path always requires a new
            // read before validation.
            bnReadFile.Enabled = (tbImportFile.Text != "");
            bnValidateSheet.Enabled = false;
        }

        private void bnReadFile_Click(object sender, EventArgs e)
        {
            bnImport.Enabled = false;
            // Unsaved edits are offered for saving before the workbook they belong to is replaced.
            if (_worksheetUpdated)
            {
                SaveChanges(true);
                // Only a failed save leaves the flag set, so in that case the reload stops and the
                // edited workbook stays loaded.
                if (_worksheetUpdated)
                    return;
            }
            _workbookFileName = tbImportFile.Text;
            _worksheetUpdated = false;
            bnSaveChanges.Enabled = false;

            try
            {
                if (!File.Exists(_workbookFileName))
                {
                    MessageBox.Show("The specified import file '" + _workbookFileName + "' could not be found.", "No such file");
                    bnImport.Enabled = false;
                    return;
                }

                Cursor = Cursors.WaitCursor;

                // ReadWrite sharing lets the file be opened even while another program holds it
                // open for writing.
                using (FileStream workbookFile = new FileStream(_workbookFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    _workbookToImport = Workbook.Load(workbookFile);
                }

                comboWorksheet.BeginUpdate();
                comboWorksheet.Items.Clear();
                foreach (Worksheet worksheet in _workbookToImport.Worksheets)
                {
                    comboWorksheet.Items.Add(worksheet.Name);
                }
                comboWorksheet.EndUpdate();

                // This return still runs the finally block but skips the success message and the
                // refresh hint.
                if (comboWorksheet.Items.Count == 0)
                {
                    MessageBox.Show("The specified import file '" + _workbookFileName + "' does not contain any worksheets.", "No worksheets");
                    return;
                }
                // Selecting the first sheet gives Validate a worksheet to work on without the user
                // choosing one.
                comboWorksheet.SelectedIndex = 0;
                bnValidateSheet.Enabled = true;
                _fileReaddate = DateTime.Now;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to read file '" + _workbookFileName + "'.\n\nThe error was " + ex.Message, "Read Failed");
                return;
            }
            finally
            {
                // Import stays disabled even after a good read; only a successful validation
                // enables it.
                bnImport.Enabled = false;
                Cursor = Cursors.Default;
            }
            lblRefresh.Visible = true;
            MessageBox.Show("The import file '" + _workbookFileName + "' was successfully read.\n\nPlease select a sheet and click 'Validate' to continue.", "Import Successful");
        }

        private void comboWorksheet_SelectionChanged(object sender, EventArgs e)
        {
            // Edits to the sheet being left are offered for saving before the selection moves on.
            if (_worksheetUpdated)
                SaveChanges(true);

            _activeWorksheet = _workbookToImport.Worksheets[comboWorksheet.SelectedIndex];
            // The grid is cleared because it still shows the previous sheet; Validate reloads it.
            gridImport.DataSource = null;
        }

        #region Excel Column
        private void PopulateExcelColumn()
        {
            int alphabets = 26;
            for (int L = 1; L <= 3; L++)
            {
                for (int i = 0; i < alphabets; i++)
                {
                    GetExcelColumnName(i, L);
                }
            }
        }

        /// <summary>
        /// Builds a fixed-width base-26 name with A as zero, filling digits from the right and
        /// dropping any higher ones. For example, index 27 with length 2 gives 27 % 26 = 1 (B),
        /// then (27 - 1) / 26 = 1 (B), so "BB"; index 0 with length 2 gives "AA".
        /// </summary>
        private string GetExcelColumnName(int columnIndex, int length)
        {
            string columnName = "";
            for (int index = length; index > 0; index--)
            {
                int modulo = columnIndex % 26;
                columnName = (Convert.ToChar(65 + modulo)).ToString() + columnName;
                columnIndex = (columnIndex - modulo) / 26;
            }
            return columnName;
        }
        #endregion

        private void bnValidateSheet_Click(object sender, EventArgs e)
        {
            bnImport.Enabled = false;
            lblRefresh.Visible = false;
            // The timestamp is taken from the text box path, not from _workbookFileName. That is
            // why editing the path disables Validate until the file is read again. A last write
            // time later than the read time stops validation.
            if (File.GetLastWriteTime(tbImportFile.Text) > _fileReaddate)
            {
                MessageBox.Show("The import file has been modified since it was last read.\n\nPlease re-read the file before validating the sheet.", "File Modified");
                return;
            }
            // The open error window lists the previous importer's errors, so it is closed before a
            // new importer replaces them.
            if (_errorsForm != null)
            { 
                _errorsForm.Close();
                _errorsForm = null;
            }
            _excelDataImporter = new ExcelDataImporter();
            // A non-empty string means the sheet could not be loaded into the grid, and validation
            // stops there.
            string sError = _excelDataImporter.LoadWorksheet(gridImport, _activeWorksheet);
            if (!String.IsNullOrEmpty(sError))
            {
                MessageBox.Show(sError, "Validation Failed");
                return;
            }
            // Hard errors block the import, while warnings are only counted.
            _excelDataImporter.ValidateImportData(cbIgnoreDuplicateLifecodes.Checked);
            if (_excelDataImporter.ImportErrors.HasHardErrors)
            {
                if (MessageBox.Show(String.Format("{0} Error(s) were found in the Import Data which are preventing the import from proceeding.\n\nWould you like to see them now?", _excelDataImporter.ImportErrors.HardErrorCount), "Validation Failed", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    ShowErrors();
            }
            else
            {
                MessageBox.Show(String.Format("The Import Data was successfully validated.\n\n{0} Warning(s) were found.", _excelDataImporter.ImportErrors.WarningCount), "Validation Successful");
                bnImport.Enabled = true;
            }
        }

        private void cbIgnoreDuplicateLifecodes_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the option reruns the whole validation, including the file-modified check,
            // so the result matches the new setting.
            bnValidateSheet_Click(sender, e);
        }

        private void gridImport_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Column widths are fitted to the rows currently visible each time the grid builds its
            // layout.
            gridImport.DisplayLayout.PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows, AutoResizeColumnWidthOptions.All);
        }

        private void gridImport_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        private void gridImport_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                // With no importer yet or no errors, F3 does nothing.
                if (_excelDataImporter == null || _excelDataImporter.ImportErrors.Count == 0)
                    return;
                // A null result from NextError means there is no error after the last one
                // selected, and the user is told so.
                _lastErrorSelected = _excelDataImporter.ImportErrors.NextError(_lastErrorSelected);
                if (_lastErrorSelected == null)
                {
                    MessageBox.Show("There are no more errors in the import file.", "No More Errors");
                    return;
                }
                ErrorsForm_OnSelectError(_lastErrorSelected);
            }
        }

        private void bnViewErrors_Click(object sender, EventArgs e)
        {
            ShowErrors();
        }

        private void ShowErrors()
        {
            // One error window at a time: it is created on first use, and later calls show and
            // focus the existing one.
            if (_errorsForm == null)
            {
                _errorsForm = new FormDataImportErrors(_excelDataImporter.ImportErrors);
                _errorsForm.StartPosition = FormStartPosition.CenterParent;
                // The closing handler clears the reference, so the next call builds a fresh
                // window.
                _errorsForm.FormClosing += new FormClosingEventHandler(ErrorsForm_FormClosing);
                _errorsForm.OnSelectError += new FormDataImportErrors.SelectError(ErrorsForm_OnSelectError);
                _errorsForm.Show(this);
            }
            else
            {
                _errorsForm.Visible = true;
                _errorsForm.Focus();
            }
        }

        private void ErrorsForm_OnSelectError(DataImportError error)
        {
            gridImport.Selected.Rows.Clear();
            gridImport.Selected.Cells.Clear();

            // Error row numbers are one-based, so RowIndex 1 maps to grid row 0.
            UltraGridRow row = gridImport.Rows[error.RowIndex - 1];
            if (row != null)
            {
                row.Selected = true;
                UltraGridCell cell = row.Cells[error.ColumnId];
                if (cell != null)
                {
                    // Making the cell active and entering edit mode lets the user correct the
                    // value straight away.
                    gridImport.ActiveCell = cell;
                    gridImport.Focus();
                    gridImport.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    // Remembered here so both window selections and F3 steps update the point F3
                    // continues from.
                    _lastErrorSelected = error;
                }
            }
        }

        private void ErrorsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _errorsForm = null;
        }

        private void bnSaveChanges_Click(object sender, EventArgs e)
        {
            SaveChanges(false);
        }

        private void bnImport_Click(object sender, EventArgs e)
        {
            FormDataImportOptions oDataImportOptionsForm = new FormDataImportOptions();
            if (oDataImportOptionsForm.ShowDialog() != DialogResult.OK)
                return;
            _dataImportOptions = oDataImportOptionsForm.DataImportOptions;

            lbImported.Visible = true;
            lbImported.Items.Clear();

            upbImport.Visible = true;
            // The bar advances by one per processed line, so with 101 grid rows the maximum is
            // 100.
            upbImport.Maximum = gridImport.Rows.Count - 1;
            upbImport.Minimum = 0;
            upbImport.Value = 0;
            upbImport.PercentFormat = "P0";
            StringBuilder barText = new StringBuilder();
            barText.Append("Lines processed: ");
            // Bracketed tokens are placeholders the progress bar fills in with its own counts.
            barText.Append("[Completed]");
            barText.Append(", remaining: ");
            barText.Append("[Remaining]");
            upbImport.Text = barText.ToString();
            upbImport.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Segmented;
			upbImport.TextVisible = true;

            bnImport.Enabled = false;
            // Import stays disabled while the worker runs and is enabled again when it completes.
            workerImport.RunWorkerAsync();
        }

        private void SaveChanges(bool prompt)
        {
            // With prompt false the save always runs; with prompt true a No answer skips the save
            // but still clears the flag below, so those edits are dropped.
            if (!prompt || MessageBox.Show("You have made changes to the worksheet which have not been saved.\n\nDo you want to save them now?", "Save Changes", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    _workbookToImport.Save(_workbookFileName);
                }
                catch(Exception e)
                {
                    MessageBox.Show("Failed to save changes to the import file.\n\nThe error was " + e.Message + ".\n\nPlease correct and try again", "Save Failed");
                    // Returning here keeps _worksheetUpdated set, which tells callers such as Read
                    // File that the save did not happen.
                    return;
                }
            }
            _worksheetUpdated = false;
            bnSaveChanges.Enabled = false;
        }

        private void gridImport_CellChange(object sender, CellEventArgs e)
        {
            string newValue = e.Cell.Text;
            // Each grid row's list object is an UltraDataRow whose Tag is expected to hold the
            // matching worksheet row.
            UltraDataRow row = e.Cell.Row.ListObject as UltraDataRow;
            WorksheetRow worksheetRow = row.Tag as WorksheetRow;
            // Grid column indexes are one ahead of worksheet cells, so grid column 3 writes to
            // worksheet cell 2.
            WorksheetCell worksheetCell = worksheetRow.Cells[e.Cell.Column.Index - 1];
            if (worksheetCell != null)
            {
                // The edit goes into the loaded workbook in memory; the file changes only when
                // SaveChanges runs.
                worksheetCell.Value = newValue;
                _worksheetUpdated = true;
                bnSaveChanges.Enabled = true;
                lblRefresh.Visible = true;
			}
            // Any edit means the data in the grid is no longer the data that was validated.
            bnImport.Enabled = false;
        }

        /// <summary>
        /// Runs on a worker thread, so the importer's events below report through ReportProgress
        /// rather than touching controls directly.
        /// </summary>
        private void workerImport_DoWork(object sender, DoWorkEventArgs e)
        {
            _excelDataImporter.OnImportLineMessage += new ExcelDataImporter.ImportLineMessage(partImporter_OnImportLineMessage);
            _excelDataImporter.OnImportLineProcessed += new ExcelDataImporter.ImportLineProcessed(partImporter_OnImportLineProcessed);
            _excelDataImporter.OnPartUpdated += new ExcelDataImporter.PartUpdated(partImporter_OnPartUpdated);
            _excelDataImporter.DoImport(_dataImportOptions);
        }

        void partImporter_OnImportLineMessage(string msg)
        {
            // A progress value of 0 carries only a message and does not advance the bar.
            workerImport.ReportProgress(0, msg);
        }

        void partImporter_OnPartUpdated(Part part, string description)
        {
            workerImport.ReportProgress(0, "PART [" + part.PartNumber + "] UPDATED [" + description);
        }

        void partImporter_OnImportLineProcessed()
        {
            // A value of 1 marks one finished line; ProgressChanged treats any non-zero value as
            // one step.
            workerImport.ReportProgress(1);
        }

        /// <summary>
        /// Raised on the UI thread, so it can update the bar and the list box.
        /// </summary>
        private void workerImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage != 0)
                upbImport.IncrementValue(1);

            if (e.UserState is string)
            {
                lbImported.Items.Add((string)e.UserState);
                // Scrolls so the newest message is visible.
                lbImported.TopIndex = lbImported.Items.Count - 1;
            }
        }

        private void workerImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar is filled whether the import succeeded or failed.
            upbImport.Value = upbImport.Maximum;
            bnImport.Enabled = true;

            // An exception thrown in DoWork arrives here as e.Error, and no results are reported.
            if (e.Error != null)
            {
                MessageBox.Show("The import failed.\n\nThe error was " + e.Error.Message, "Import Failed");
                return;
            }

            string message = String.Format("Import Completed - {0} Parts were Created, {1} Components were created. ", _excelDataImporter.PartsCreated, _excelDataImporter.ComponentsCreated);
            // The build template line is added only when the options named a template.
            if (_dataImportOptions.BuildTemplateName != "")
            {
                message += GlobalSettings.Instance.PrimaryContainerName + " Build Template '" + _dataImportOptions.BuildTemplateName + "' Created";
            }
            message += "\n\nWould you like to save the results to a text file? ";

            if (System.Windows.Forms.MessageBox.Show(message, "Import Complete", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.FileName = "partimport.txt";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter sw = new StreamWriter(fileDialog.FileName);
                    // Each list box message becomes one line of the results file.
                    foreach (Object item in lbImported.Items)
                    {
                        sw.WriteLine(item.ToString());
                    }
                    sw.Close();
                }
            }
        }
    }
}
