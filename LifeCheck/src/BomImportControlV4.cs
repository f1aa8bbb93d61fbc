/*
 * Imports a bill of materials from an Excel workbook as parts, and optionally as entries in a
 * chassis build template. Read loads the file into _workbookToImport and lists its worksheets.
 * Picking a worksheet copies the rows below the headings row into a DataTable, which is shown in
 * gridBomSheet with a leading Import check column. The grid's layout event then fills every
 * mapping combo with "<select>" followed by the grid column captions, so SelectedIndex 0 means
 * unmapped and SelectedIndex - 1 is the grid column read from each row's Cells. Ticking a row's
 * Import box spreads to the rows beneath it, a mapped BoM Level column clears the level combos,
 * and choosing a Level 1 column clears BoM Level. Import checks the mappings and the BoM levels,
 * then BeginImport creates or updates parts, notes and template entries and logs each outcome to
 * lbImported.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    public partial class BomImportControlV4 : LifeCheckMainPanel
    {
        /// <summary>
        /// Set by the Read button and read by the worksheet list; a failed read leaves the
        /// previously loaded workbook and sheet list in place.
        /// </summary>
        private Infragistics.Documents.Excel.Workbook _workbookToImport;
        /// <summary>
        /// Light green background for rows whose Import box is ticked, applied in InitializeRow and
        /// PropogateCheckChanges.
        /// </summary>
        private Color CheckedRowColor = System.Drawing.ColorTranslator.FromHtml("#D5FFD5");
        /// <summary>
        /// Always the first item of every mapping combo, which puts each real column one place
        /// above its grid column index.
        /// </summary>
        private const string NULLCOLUMN = "<select>";
        /// <summary>
        /// Captured from the band override in gridBomSheet_InitializeLayout and restored when a row
        /// is unticked; until the first layout it holds the default Color.
        /// </summary>
        private Color DefaultRowColor;

        public BomImportControlV4()
        {
            InitializeComponent();
            // Writes to the dock manager built by InitializeComponent, so it must come after that
            // call.
            SuspendSTAThreadWarning(ultraDockManager1);
        }

        public override void OnPanelOpening()
        {
            // InitializeComponent assigns the text from LastBOM before it wires TextChanged, so
            // the handler is run here to enable or disable Read for that restored value; its null
            // event args are never read.
            tbBomFilename_TextChanged(this, null);
        }

        public override void OnPanelClosing()
        {
        }

        private void SuspendSTAThreadWarning(Infragistics.Win.UltraWinDock.UltraDockManager dockManager)
        {
            // The field is looked up by name through reflection; if the loaded dock manager type
            // has no such non-public instance field, GetField returns null and SetValue throws
            // from the constructor.
            dockManager.GetType().GetField("STAThreadWarningSuspended",
                BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dockManager, true);
        }

        private void bnBrowseBom_Click(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged, which enables Read, and the OnPropertyChanged
            // binding writes the path back to the LastBOM setting.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                tbBomFilename.Text = openFileDialog1.FileName;
        }

        private void tbBomFilename_TextChanged(object sender, EventArgs e)
        {
            // Only an empty name disables Read; whether the file exists is checked when Read is
            // pressed.
            bnReadBom.Enabled = tbBomFilename.Text != "";
        }

        private void bnReadBom_Click(object sender, EventArgs e)
        {
            // Import stays off until a workbook has been read, so every early return below leaves
            // it disabled.
            bnImport.Enabled = false;
            var fileName = tbBomFilename.Text;
            if (!File.Exists(fileName))
            {
                System.Windows.Forms.MessageBox.Show("The specified BoM " + fileName + " could not be found.", "No such file");
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                bnReadBom.Enabled = false;

                // FileShare.ReadWrite lets the file be opened while another process holds it open
                // for writing; the stream is closed as soon as Load returns.
                using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    _workbookToImport = Infragistics.Documents.Excel.Workbook.Load(fs);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed to read the BoM file [" + fileName + "].  The error was " + ex.Message, "File read Error");
                return;
            }
            finally
            {
                // The finally block runs on success and on the catch's return alike, so the button
                // and cursor are restored either way.
                bnReadBom.Enabled = true;
                Cursor = Cursors.Default;
            }

            // The list is rebuilt from the new workbook, and BeginUpdate/EndUpdate hold off
            // repainting while the names are added.
            lbWorksheets.BeginUpdate();
            lbWorksheets.Items.Clear();
            foreach (Infragistics.Documents.Excel.Worksheet sheet in _workbookToImport.Worksheets)
                lbWorksheets.Items.Add(sheet.Name);
            lbWorksheets.EndUpdate();

            // Selecting the first sheet raises SelectedIndexChanged, which displays it and so
            // fills the grid and the mapping combos; an empty workbook leaves nothing selected.
            if (lbWorksheets.Items.Count != 0) lbWorksheets.SelectedIndex = 0;

            bnImport.Enabled = true;
        }

        private void lbWorksheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            var text = (string)lbWorksheets.SelectedItem;
            // Sheets are looked up by the name shown in the list, which was taken from this same
            // workbook in bnReadBom_Click.
            var sheet = _workbookToImport.Worksheets[text];
            using (new CALDARIO.Common.WaitCursor())
            {
                DisplayExcelSheet(sheet);
            }
        }

        private void optTemplate_ValueChanged(object sender, EventArgs e)
        {
            // The option values come from the designer items: 0 Just Define Parts, 1 Create
            // Template with a name typed into tbChassisTemplate, 2 Update Template picked from
            // comboChassisTemplates. The label shows for either template option.
            comboChassisTemplates.Visible = (int)optTemplate.Value == 2;
            tbChassisTemplate.Visible = (int)optTemplate.Value == 1;
            lblChassisTemplate.Visible = (int)optTemplate.Value != 0;
            if ((int)optTemplate.Value == 2)
            {
                // The chassis template list is reloaded each time Update Template is chosen;
                // BeginImport later reads the selected ListObject back as a BuildTemplate.
                comboChassisTemplates.DataSource = BuildTemplates.GetAll(BuildTemplate.TemplateType.Chassis, false);
                comboChassisTemplates.DisplayMember = "FullName";
                comboChassisTemplates.ValueMember = "ID";
                if (comboChassisTemplates.Items.Count != 0) comboChassisTemplates.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds one text column per heading cell plus a trailing bool Import column and fills
        /// them from the rows below the headings. It then moves Import to ordinal 0 before binding,
        /// so grid column 0 is the check box and every sheet column sits one place to the right.
        /// </summary>
        private void DisplayExcelSheet(Infragistics.Documents.Excel.Worksheet sheet)
        {
            var table = new DataTable();

            Infragistics.Documents.Excel.WorksheetRow headingsRow = null;
            // nupHeadingsRow counts from 1 and sheet rows from 0, so a value of 3 takes sheet row
            // 2 as headings and data starts at row 3. A value of 0, or a sheet that yields no more
            // rows than that value, returns early and leaves the previously bound table in the
            // grid.
            if ((int)nupHeadingsRow.Value != 0 && sheet.Rows.Count() > (int)nupHeadingsRow.Value)
            {
                headingsRow = sheet.Rows[(int)nupHeadingsRow.Value - 1];
            }
            if (headingsRow == null) return;

            foreach (var cell in headingsRow.Cells)
            {
                // Headings are read left to right and stop at the first null or empty cell, so any
                // columns after it are ignored. Heading texts must differ from one another and
                // from "Import", because DataColumnCollection.Add throws DuplicateNameException on
                // a repeated name.
                if (cell.Value == null) break;
                if (cell.Value.ToString() == "") break;
                table.Columns.Add(cell.Value.ToString());
            }
            // Added last so the copy loop below can fill positions 0 to Count - 2 by sheet column
            // number.
            table.Columns.Add("Import", typeof(bool));

            int i = (int)nupHeadingsRow.Value;

            foreach (var row in sheet.Rows)
            {
                // Row.Index is the sheet's own 0-based index, so this skips the headings row and
                // everything above it. Once headings or empty rows are skipped, grid row numbers
                // no longer match sheet row numbers.
                if (row.Index < i || RowIsEmpty(row))
                    continue;

                var dataRow = table.Rows.Add();

                object[] values = new object[table.Columns.Count];
                // Cells are read by position so they match the heading columns before Import is
                // moved, and values beyond the last heading are dropped; every row starts ticked
                // for import.
                for (int col = 0; col < table.Columns.Count - 1; col++)
                {
                    var cell = row.Cells[col];
                    values[col] = cell.Value;
                }
                values[table.Columns.Count - 1] = true;
                dataRow.ItemArray = values;
            }

            //
            // Move import column to the front of the table
            //
            table.Columns[table.Columns.Count - 1].SetOrdinal(0);

            // Binding raises InitializeLayout and InitializeRow, which fill the mapping combos and
            // colour the rows.
            gridBomSheet.DataSource = table;
            gridBomSheet.DataBind();
        }

        private bool RowIsEmpty(Infragistics.Documents.Excel.WorksheetRow row)
        {
            // A row counts as empty when no cell holds a non-empty string, so a row whose cells
            // hold only numbers, dates or booleans is skipped as well.
            return row.Cells.All(cell => !(cell.Value is string) || (string)cell.Value == "");
        }

        private void gridBomSheet_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Taken before any row is recoloured, so unticking can restore it.
            DefaultRowColor = e.Layout.Bands[0].Override.RowAppearance.BackColor;
            ((UltraGridBand)e.Layout.Bands[0]).Columns[0].CellActivation = Activation.AllowEdit;
            // Updates are off for the whole layout; column 0 is made editable here, and
            // InitializeRow sets IgnoreRowColActivation on its cells, so the Import box is the
            // only cell the user can change.
            e.Layout.Override.AllowUpdate = DefaultableBoolean.False;

            // The count includes Import, and the default level columns start at combo index 2, the
            // first sheet column. Example: 5 band columns (Import plus 4) give Level 1 = 2, Level
            // 2 = 3 and Level 3 = 4; with 3 columns Level 1 = 2 and Levels 2 and 3 stay at 0.
            int currentColumnChoice = e.Layout.Bands[0].Columns.Count;
            int nextColumnChoice = 2;
            var columnNames = new List<string>();
            // Every combo shares this one list, so for k of 1 or more, item k is the caption of
            // band column k - 1.
            columnNames.Add(NULLCOLUMN);
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
                columnNames.Add(column.Header.Caption);

            comboLevel1.DataSource = columnNames;
            comboLevel1.SelectedIndex = currentColumnChoice > nextColumnChoice ? nextColumnChoice++ : 0;
            comboLevel2.DataSource = columnNames;
            comboLevel2.SelectedIndex = currentColumnChoice > nextColumnChoice ? nextColumnChoice++ : 0;
            comboLevel3.DataSource = columnNames;
            comboLevel3.SelectedIndex = currentColumnChoice > nextColumnChoice ? nextColumnChoice++ : 0;
            comboLevel4.DataSource = columnNames;
            comboLevel4.SelectedIndex = 0;
            comboLevel5.DataSource = columnNames;
            comboLevel5.SelectedIndex = 0;
            comboLevel6.DataSource = columnNames;
            comboLevel6.SelectedIndex = 0;
            comboLevel7.DataSource = columnNames;
            comboLevel7.SelectedIndex = 0;
            comboLevel8.DataSource = columnNames;
            comboLevel8.SelectedIndex = 0;
            comboLevel9.DataSource = columnNames;
            comboLevel9.SelectedIndex = 0;

            comboBomLevel.DataSource = columnNames;
            // BoM Level is assigned after the level combos. When a match makes it non-zero,
            // comboBomLevel_SelectionChanged, if it is raised for this change, resets all nine
            // level combos to "<select>".
            comboBomLevel.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "BoM Level" });
            comboPartNumber.DataSource = columnNames;
            comboPartNumber.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Part No", "Part Number", "Item Number" });
            comboMfrPartNumber.DataSource = columnNames;
            comboMfrPartNumber.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Manufacturer" });
            comboDescription.DataSource = columnNames;
            comboDescription.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Desc.", "Description", "Product name" });
            comboIssueNumber.DataSource = columnNames;
            comboIssueNumber.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Issue", "Version" });
            comboAdditionalInfo.DataSource = columnNames;
            comboAdditionalInfo.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Info" });
            comboRaceLimit.DataSource = columnNames;
            // FindColumnFuzzyMatch returns the leftmost column that matches any title, regardless
            // of the order of the titles. For example, a "Test Life" heading to the left of "Race
            // Life" matches "Life" and is picked here.
            comboRaceLimit.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Life", "Race Life", "Total" });
            comboTestLimit.DataSource = columnNames;
            comboTestLimit.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Test Life" });
            comboRaceServiceLimit.DataSource = columnNames;
            // One of the titles is a CheckName constant, matched in the same case-insensitive way.
            comboRaceServiceLimit.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Service Limit", CheckName.ServiceCheck });
            comboTestServiceLimit.DataSource = columnNames;
            comboTestServiceLimit.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Test Service" });
            comboQuantity.DataSource = columnNames;
            comboQuantity.SelectedIndex = FindColumnFuzzyMatch(e, new string[] { "Count", "Quantity" });

            // Columns are sized to fit the content of the rows currently visible.
            gridBomSheet.DisplayLayout.PerformAutoResizeColumns(false, PerformAutoSizeType.VisibleRows);

            gridBomSheet.CellChange += gridBomSheet_CellChange;
        }

        private void gridBomSheet_CellChange(object sender, CellEventArgs e)
        {
            // Import is the only editable column, so the cell passed in is an Import check box.
            PropogateCheckChanges(e.Cell);
        }

        /// <summary>
        /// Colours the row for its Import value, copies that value to every row that belongs
        /// beneath it, and returns the index of the first row after that subtree. A row's level is
        /// its first non-empty column among Levels 1 to 5. Its children are the consecutive
        /// following rows with a non-empty string in the next level's column, and each child is
        /// handled recursively.
        /// </summary>
        private int PropogateCheckChanges(UltraGridCell cell)
        {
            // cell.Text holds "True" or "False" for the check box, and bool.Parse throws on any
            // other text.
            bool checkValue = bool.Parse(cell.Text);
            var row = cell.Row;
            row.Appearance.BackColor = checkValue ? CheckedRowColor : DefaultRowColor;
            int column = -1;
            var col1 = comboLevel1.SelectedItem.DisplayText;
            // Example with Levels 1 to 3 mapped and rows Engine (L1), Block (L2), Bolt (L3),
            // Gearbox (L1). Unticking Engine uses the Level 2 column, so Block is unticked, and
            // its call unticks Bolt through the Level 3 column and returns 3. Gearbox has no Level
            // 2 value, so 3 is returned. Rows whose only values are in Level 6 or deeper have no
            // children.
            if (comboLevel1.SelectedIndex > 0 &&
                row.Cells[comboLevel1.SelectedItem.DisplayText].Value != null &&
                row.Cells[comboLevel1.SelectedItem.DisplayText].Value is string &&
                (string)row.Cells[comboLevel1.SelectedItem.DisplayText].Value != "")
                column = comboLevel2.SelectedIndex - 1;
            else
            if (comboLevel2.SelectedIndex > 0 &&
                row.Cells[comboLevel2.SelectedItem.DisplayText].Value != null &&
                row.Cells[comboLevel2.SelectedItem.DisplayText].Value is string &&
                (string)row.Cells[comboLevel2.SelectedItem.DisplayText].Value != "")
                column = comboLevel3.SelectedIndex - 1;
            else
            if (comboLevel3.SelectedIndex > 0 &&
                row.Cells[comboLevel3.SelectedItem.DisplayText].Value != null &&
                row.Cells[comboLevel3.SelectedItem.DisplayText].Value is string &&
                (string)row.Cells[comboLevel3.SelectedItem.DisplayText].Value != "")
                column = comboLevel4.SelectedIndex - 1;
            else
            if (comboLevel4.SelectedIndex > 0 &&
                row.Cells[comboLevel4.SelectedItem.DisplayText].Value != null &&
                row.Cells[comboLevel4.SelectedItem.DisplayText].Value is string &&
                (string)row.Cells[comboLevel4.SelectedItem.DisplayText].Value != "")
                column = comboLevel5.SelectedIndex - 1;
            else
            if (comboLevel5.SelectedIndex > 0 &&
                row.Cells[comboLevel5.SelectedItem.DisplayText].Value != null &&
                row.Cells[comboLevel5.SelectedItem.DisplayText].Value is string &&
                (string)row.Cells[comboLevel5.SelectedItem.DisplayText].Value != "")
                column = comboLevel6.SelectedIndex - 1;
            else
                return row.Index + 1;
            // The next level is "<select>", so no row can be a child of this one.
            if (column < 0) return row.Index + 1;

            // Scanning starts just below the row; each recursive call returns the index past the
            // child's own subtree, so the loop skips grandchildren it has already handled.
            int index = row.Index + 1;
            while (index < gridBomSheet.Rows.Count)
            {
                var nextRow = gridBomSheet.Rows[index];
                // The first following row with no value in the child column ends this row's
                // children.
                if (nextRow.Cells[column].Value != null &&
                    nextRow.Cells[column].Value is string &&
                    (string)nextRow.Cells[column].Value != "")
                {
                    // The child's Import cell is written before recursing, and the recursive call
                    // reads it back through Text to colour the child and pass the value on.
                    nextRow.Cells[0].Value = checkValue;
                    index = PropogateCheckChanges(nextRow.Cells[0]);
                }
                else return index;
            }
            // Reaching the end of the grid closes the subtree.
            return gridBomSheet.Rows.Count;
        }

        /// <summary>
        /// Returns the combo index (band column index + 1) of the first column, left to right,
        /// whose upper-cased caption contains any upper-cased title, or 0 ("&lt;select&gt;") when
        /// none does.
        /// </summary>
        private int FindColumnFuzzyMatch(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e, string[] titles)
        {
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                string headingCaption = column.Header.Caption.ToUpper();
                foreach (string title in titles)
                {
                    if (headingCaption.Contains(title.ToUpper())) return column.Index + 1;
                }
            }
            return 0;
        }

        private void gridBomSheet_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Lets the Import cell override the layout's AllowUpdate = False so it stays editable;
            // ticked rows start green and unticked ones keep the default colour.
            e.Row.Cells[0].IgnoreRowColActivation = true;
            if ((bool)e.Row.Cells[0].Value)
                e.Row.Appearance.BackColor = CheckedRowColor;
        }

        private void comboBomLevel_SelectionChanged(object sender, EventArgs e)
        {
            // A BoM Level column and the level columns are alternatives, and choosing Level 1 does
            // the reverse. The chained assignment runs right to left, so Level 9 is cleared first
            // and each later handler finds the next level already at 0 and leaves it alone.
            if (comboBomLevel.SelectedIndex != 0)
            {
                comboLevel1.SelectedIndex = comboLevel2.SelectedIndex = comboLevel3.SelectedIndex = comboLevel4.SelectedIndex =
                    comboLevel5.SelectedIndex = comboLevel6.SelectedIndex = comboLevel7.SelectedIndex = comboLevel8.SelectedIndex =
                    comboLevel9.SelectedIndex = 0;
            }
        }

        private void comboFirstLevel_SelectionChanged(object sender, EventArgs e)
        {
            // When Level 1 moves and Level 2 is already mapped, Level 2 moves to the column just
            // right of Level 1, which raises its own handler and pulls Level 3 along, and so on
            // down. Example: setting Level 1 to 4 with Levels 2 and 3 mapped makes them 5 and 6,
            // each only if the list has that many items.
            if (comboLevel2.SelectedIndex != 0 && comboLevel2.Items.Count > comboLevel1.SelectedIndex + 1)
                comboLevel2.SelectedIndex = comboLevel1.SelectedIndex + 1;
            if (comboLevel1.SelectedIndex != 0)
                comboBomLevel.SelectedIndex = 0;
        }

        private void comboSecondLevel_SelectionChanged(object sender, EventArgs e)
        {
            // Same rule one level down: a mapped Level 3 follows Level 2.
            if (comboLevel3.SelectedIndex != 0 && comboLevel3.Items.Count > comboLevel2.SelectedIndex + 1)
                comboLevel3.SelectedIndex = comboLevel2.SelectedIndex + 1;
        }

        private void comboThirdLevel_SelectionChanged(object sender, EventArgs e)
        {
            if (comboLevel4.SelectedIndex != 0 && comboLevel4.Items.Count > comboLevel3.SelectedIndex + 1)
                comboLevel4.SelectedIndex = comboLevel3.SelectedIndex + 1;
        }

        private void comboFourthLevel_SelectionChanged(object sender, EventArgs e)
        {
            if (comboLevel5.SelectedIndex != 0 && comboLevel5.Items.Count > comboLevel4.SelectedIndex + 1)
                comboLevel5.SelectedIndex = comboLevel4.SelectedIndex + 1;
        }

        private void comboFifthLevel_SelectionChanged(object sender, EventArgs e)
        {
            if (comboLevel6.SelectedIndex != 0 && comboLevel6.Items.Count > comboLevel5.SelectedIndex + 1)
                comboLevel6.SelectedIndex = comboLevel5.SelectedIndex + 1;
        }

        private void comboSixthLevel_SelectionChanged(object sender, EventArgs e)
        {
            if (comboLevel7.SelectedIndex != 0 && comboLevel7.Items.Count > comboLevel6.SelectedIndex + 1)
                comboLevel7.SelectedIndex = comboLevel6.SelectedIndex + 1;
        }

        private void comboSeventhLevel_SelectionChanged(object sender, EventArgs e)
        {
            if (comboLevel8.SelectedIndex != 0 && comboLevel8.Items.Count > comboLevel7.SelectedIndex + 1)
                comboLevel8.SelectedIndex = comboLevel7.SelectedIndex + 1;
        }

        private void comboEigthLevel_SelectionChanged(object sender, EventArgs e)
        {
            // Level 9 has no handler of its own, so the chain of moves ends here.
            if (comboLevel9.SelectedIndex != 0 && comboLevel9.Items.Count > comboLevel8.SelectedIndex + 1)
                comboLevel9.SelectedIndex = comboLevel8.SelectedIndex + 1;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first one that fails, with a message; only
        /// when all of them pass does BeginImport create and update records.
        /// </summary>
        private void bnImport_Click(object sender, EventArgs e)
        {
            if ((int)optTemplate.Value == 1)
            {
                // Compares the name against those currently loaded in comboChassisTemplates;
                // BeginImport repeats the check with BuildTemplate.Find.
                if (tbChassisTemplate.Text == "" || comboChassisTemplates.FindStringExact(tbChassisTemplate.Text) != -1)
                {
                    System.Windows.Forms.MessageBox.Show("You must specify a unique Chassis Template Name", "Invalid Name");
                    return;
                }
            }

            // One list is shared by all the checks below, so a column picked for two of these
            // fields is rejected; unmapped fields (index 0) are never recorded.
            var usedLevels = new List<int>();

            if (!CheckDuplicate(usedLevels, comboLevel2.SelectedIndex, "Level 2")) return;
            if (!CheckDuplicate(usedLevels, comboLevel3.SelectedIndex, "Level 3")) return;
            if (!CheckDuplicate(usedLevels, comboLevel4.SelectedIndex, "Level 4")) return;
            if (!CheckDuplicate(usedLevels, comboLevel5.SelectedIndex, "Level 5")) return;
            if (!CheckDuplicate(usedLevels, comboLevel6.SelectedIndex, "Level 6")) return;
            if (!CheckDuplicate(usedLevels, comboLevel7.SelectedIndex, "Level 7")) return;
            if (!CheckDuplicate(usedLevels, comboLevel8.SelectedIndex, "Level 8")) return;
            if (!CheckDuplicate(usedLevels, comboLevel9.SelectedIndex, "Level 9")) return;

            if (comboPartNumber.SelectedIndex == 0)
            {
                System.Windows.Forms.MessageBox.Show("The Part Number column must be defined", "Invalid Column");
                return;
            }
            if (!CheckDuplicate(usedLevels, comboRaceLimit.SelectedIndex, "Race Life Limit")) return;
            if (!CheckDuplicate(usedLevels, comboTestLimit.SelectedIndex, "Test Life Limit")) return;
            if (!CheckDuplicate(usedLevels, comboRaceServiceLimit.SelectedIndex, "Race Service Limit")) return;
            if (!CheckDuplicate(usedLevels, comboTestServiceLimit.SelectedIndex, "Test Service Limit")) return;

            if (!CheckDuplicate(usedLevels, comboBomLevel.SelectedIndex, "BoM Level")) return;
            if (!CheckDuplicate(usedLevels, comboQuantity.SelectedIndex, "Quantity")) return;

            // CheckBomLevels returns 0 when the levels pass or when no BoM Level column is mapped;
            // otherwise it returns the failing grid row index.
            int row = CheckBomLevels();
            if (row != 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format("One or more BoM Levels are invalid or not contiguous starting at row {0}", row),
                    "Invalid Bom Level");
                return;
            }

            // False means problems were logged before anything was written, and the results panel
            // is already showing that log.
            if (!BeginImport())
            {
                System.Windows.Forms.MessageBox.Show("One or more rows failed import validation, please review the list shown below.", "Invalid Row(s)");
            }
        }

        /// <summary>
        /// Rejects a non-zero index that is already in currentLevels and records any other non-zero
        /// one; index 0 always passes. Example: Level 2 at 3 and then Race Life Limit at 3 fails on
        /// the second call.
        /// </summary>
        private bool CheckDuplicate(List<int> currentLevels, int selectedColumnIndex, string name)
        {
            if (selectedColumnIndex != 0 && currentLevels.Contains(selectedColumnIndex))
            {
                System.Windows.Forms.MessageBox.Show("The Field Chosen for " + name + " duplicates that chosen for a previous level", "Invalid Level Field");
                return false;
            }
            if (selectedColumnIndex != 0)
                currentLevels.Add(selectedColumnIndex);
            return true;
        }

        /// <summary>
        /// Ensure that bom levels start with 0, increase one level at a time and that parents have occurred before children
        /// </summary>
        /// <returns></returns>
        private int CheckBomLevels()
        {
            int fieldIndex = comboBomLevel.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls are inserted

            if (fieldIndex == -1) return 0;  // bomlevel not defined

            int currentLevel = 0;

            // Each level must be a non-negative integer no more than one above the previous row's
            // level, and the first row is compared with 0. Example: 0, 1, 2, 1, 3 fails at the 3,
            // since 3 > 1 + 1. Every row is checked, ticked or not, and a cell holding a number
            // instead of text gives null from "as string" and fails.
            for (int i = (int)nupHeadingsRow.Value - 1; i < gridBomSheet.Rows.Count; i++)
            {
                int newLevel;
                if (!int.TryParse(gridBomSheet.Rows[i].Cells[fieldIndex].Value as string, out newLevel) ||
                    newLevel < 0 || newLevel > currentLevel + 1)
                    return i;
                currentLevel = newLevel;
            }

            return 0;
        }

        /// <summary>
        /// Works in two stages. A validation pass only logs problems, and if it logged anything the
        /// method returns false before writing. Then one pass over the ticked rows creates or
        /// updates each part, adds notes and template entries, and collects candidates for the
        /// standard-part step. It returns true once that step finishes, even when rows were skipped
        /// with a logged message.
        /// </summary>
        private bool BeginImport()
        {
            List<Part> parentParts = new List<Part>();

            // Create all parts and record parent / child relationships
            int partNumberFieldIndex = comboPartNumber.SelectedIndex - 1;
            // As with the indices below, SelectedIndex - 1 gives -1 for an unmapped field and
            // otherwise the grid column index.
            int descriptionColIdx = comboDescription.SelectedIndex - 1;
            int level1FieldIndex = comboLevel1.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int level2FieldIndex = comboLevel2.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int level3FieldIndex = comboLevel3.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int level4FieldIndex = comboLevel4.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int level5FieldIndex = comboLevel5.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int level6FieldIndex = comboLevel6.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int level7FieldIndex = comboLevel7.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int level8FieldIndex = comboLevel8.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int level9FieldIndex = comboLevel9.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int bomLevelFieldIndex = comboBomLevel.SelectedIndex - 1; // This is the index in the excel spreadsheet  not the datagrid, where nulls ae inserted
            int quantityColumnIdx = comboQuantity.SelectedIndex - 1;

            // The view switches to the results list before validation, so any problem logged is
            // already on screen when false is returned.
            upImporting.Visible = true;
            upBomContents.Visible = false;
            lbImported.Items.Clear();
            using (new CALDARIO.Common.WaitCursor())
            {
                // Sanity check all the rows first
                for (int i = (int)nupHeadingsRow.Value; i < gridBomSheet.Rows.Count; i++)
                {
                    var row = gridBomSheet.Rows[i];
                    // Only ticked rows are checked, and each needs its part number as a non-empty
                    // string.
                    if ((bool)row.Cells[0].Value)
                    {
                        if (row.Cells[partNumberFieldIndex].Value == null ||
                            !(row.Cells[partNumberFieldIndex].Value is string) ||
                            (string)row.Cells[partNumberFieldIndex].Value == "")
                            lbImported.Items.Add(string.Format("Row {0} does not have a Part Number and cannot be imported", row.Index));
                    }
                }

                // Validate and create Chassis templates if appropriate.
                BuildTemplate newTemplate = null;
                if ((int)optTemplate.Value == 1)
                {
                    // For Create Template, a name that BuildTemplate.Find already knows is logged
                    // as a problem.
                    if (BuildTemplate.Find(tbChassisTemplate.Text) != null)
                        lbImported.Items.Add("A Chassis Template of this name already exists");
                    // The new template is added after the log check below, so it is not stored
                    // when that check stops the import.
                    newTemplate = new BuildTemplate("", tbChassisTemplate.Text, BuildTemplate.TemplateType.Chassis);
                }
                else if ((int)optTemplate.Value == 2)
                    newTemplate = comboChassisTemplates.SelectedItem.ListObject as BuildTemplate;

                // Any issues need logging so don't import
                if (lbImported.Items.Count != 0) return false;
                if ((int)optTemplate.Value == 1) newTemplate.Add();

                upImporting.Visible = true;
                upBomContents.Visible = false;
                
                // currentLevel and currentParent describe the previous imported row. builds keeps
                // the latest template entry made at each of the nine depths.
                // potentialStandardParts holds the parts of the current branch that have not yet
                // shown a child.
                int currentLevel = 0;
                Part currentParent = null;
                BuildTemplatePart[] builds = new BuildTemplatePart[9];
                List<Part> potentialStandardParts = new List<Part>();
                // This pass starts at grid row 0 and passes over rows whose Import box is clear.
                for (int i = 0; i < gridBomSheet.Rows.Count; i++)
                {
                    var row = gridBomSheet.Rows[i];
                    if ((bool)row.Cells[0].Value)
                    {
                        var partNumber = (string)row.Cells[partNumberFieldIndex].Value;
                        if (string.IsNullOrEmpty(partNumber))
                        {
                            lbImported.Items.Add(string.Format("Part Number missing from row {0} - Row will be skipped", i));
                            continue;
                        }

                        // An existing part with this number is reused with its non-zero ID;
                        // otherwise a new part with ID 0 is built and added further down.
                        var part = Part.FindByName(partNumber) ?? new Part();

                        string description = "unknown";
                        int level = 0;
                        // With a BoM Level column, the value must be an integer from 1 to 9, so 0
                        // is refused here although CheckBomLevels allows it. The description comes
                        // only from the description column and stays "unknown" when none is
                        // mapped.
                        if (bomLevelFieldIndex != -1)
                        {
                            if (!int.TryParse(row.Cells[bomLevelFieldIndex].Value as string, out level) ||
                            level < 1 || level > 9)
                            {
                                lbImported.Items.Add(string.Format("BoM Level Invalid at row {0} - Row will be skipped", i));
                                continue;
                            }
                            if (descriptionColIdx != -1) description = GetDescription(row, descriptionColIdx, -1);
                        }
                        else  if (level9FieldIndex != -1 &&
                            row.Cells[level9FieldIndex].Value != null &&
                            row.Cells[level9FieldIndex].Value is string &&
                            (string)row.Cells[level9FieldIndex].Value != "")
                        {
                                // Without a BoM Level column, the deepest level column holding a
                                // non-empty string sets the level, checked from 9 down to 1. With
                                // no description column, the level cell's own text becomes the
                                // description. A row with no level value keeps level 0 and the
                                // description "unknown".
                                level = 9;
                                description = GetDescription(row, descriptionColIdx, level9FieldIndex);
                        }
                        else if (level8FieldIndex != -1 &&
                            row.Cells[level8FieldIndex].Value != null &&
                            row.Cells[level8FieldIndex].Value is string &&
                            (string)row.Cells[level8FieldIndex].Value != "")
                        {
                            level = 8;
                            description = GetDescription(row, descriptionColIdx, level8FieldIndex);
                        }
                        else if (level7FieldIndex != -1 &&
                            row.Cells[level7FieldIndex].Value != null &&
                            row.Cells[level7FieldIndex].Value is string &&
                            (string)row.Cells[level7FieldIndex].Value != "")
                        {
                            level = 7;
                            description = GetDescription(row, descriptionColIdx, level7FieldIndex);
                        }
                        else if (level6FieldIndex != -1 &&
                            row.Cells[level6FieldIndex].Value != null &&
                            row.Cells[level6FieldIndex].Value is string &&
                            (string)row.Cells[level6FieldIndex].Value != "")
                        {
                            level = 6;
                            description = GetDescription(row, descriptionColIdx, level6FieldIndex);
                        }
                        else if (level5FieldIndex != -1 &&
                            row.Cells[level5FieldIndex].Value != null &&
                            row.Cells[level5FieldIndex].Value is string &&
                            (string)row.Cells[level5FieldIndex].Value != "")
                        {
                            level = 5;
                            description = GetDescription(row, descriptionColIdx, level5FieldIndex);
                        }
                        else if (level4FieldIndex != -1 &&
                            row.Cells[level4FieldIndex].Value != null &&
                            row.Cells[level4FieldIndex].Value is string &&
                            (string)row.Cells[level4FieldIndex].Value != "")
                        {
                            level = 4;
                            description = GetDescription(row, descriptionColIdx, level4FieldIndex);
                        }
                        else if (level3FieldIndex != -1 &&
                            row.Cells[level3FieldIndex].Value != null &&
                            row.Cells[level3FieldIndex].Value is string &&
                            (string)row.Cells[level3FieldIndex].Value != "")
                        {
                            level = 3;
                            description = GetDescription(row, descriptionColIdx, level3FieldIndex);
                        }
                        else if (level2FieldIndex != -1 &&
                            row.Cells[level2FieldIndex].Value != null &&
                            row.Cells[level2FieldIndex].Value is string &&
                            (string)row.Cells[level2FieldIndex].Value != "")
                        {
                            level = 2;
                            description = GetDescription(row, descriptionColIdx, level2FieldIndex);
                        }
                        else if (level1FieldIndex != -1 &&
                            row.Cells[level1FieldIndex].Value != null &&
                            row.Cells[level1FieldIndex].Value is string &&
                            (string)row.Cells[level1FieldIndex].Value != "")
                        {
                            level = 1;
                            description = GetDescription(row, descriptionColIdx, level1FieldIndex);
                        }


                        // A row one level deeper than the previous one shows that the previous
                        // part has a child, so that part is saved as a Part and the pending
                        // candidates are dropped.
                        if (currentParent != null && currentLevel == level - 1)
                            {
                                currentParent.PartType = Part.PARTTYPE.Part;
                                currentParent.Update();

                                potentialStandardParts.Clear();
                            }
                        // A shallower row ends the branch, and its pending candidates move to
                        // parentParts. Example: A (1), B (2), C (1). At B, A is saved as a Part
                        // and the list is cleared; at C, B moves to parentParts; after the loop, C
                        // follows.
                        if (currentParent != null && currentLevel > level)
                        {
                            // Check currentPart is a standard part
                            parentParts.AddRange(potentialStandardParts); // pass a copy
                            potentialStandardParts.Clear();  // forget previous one
                        }

                        #region Check part definition fields
                        // check other importable fields
                        bool modified = false;
                        int fieldIndex;
                        // Fields are written only for a new part, or when Update Existing Part
                        // Definitions is ticked; any other existing part is left as it was and
                        // never becomes a candidate.
                        if (part.ID == 0 || cbUpdateExistingParts.Checked)
                        {
                            // modified tracks changes to the description, the limits and the Lifed
                            // flag, and decides whether an existing part is updated.
                            modified = part.Description != description;
                            part.PartNumber = partNumber;
                            part.Description = description;
                            part.SubSectionID = 0;
                            part.PartType = Part.PARTTYPE.Part;  // Default all to parts  - bomlevel 1s will be checked below

                            potentialStandardParts.Add(part);  // bomlevel 1 items will be removed when we know they are top level parts not standard parts
                            fieldIndex = comboRaceLimit.SelectedIndex - 1;
                            if (fieldIndex != -1 &&
                                row.Cells[fieldIndex].Value != null &&
                                row.Cells[fieldIndex].Value is string &&
                                (string)row.Cells[fieldIndex].Value != "")
                            {
                                float raceLimit1;
                                // Text that does not parse as a float gives 0, which makes the
                                // part unlifed. Example: "5000" sets a limit of 5000 and Lifed
                                // true; "n/a" sets 0 and Lifed false.
                                float.TryParse((string)row.Cells[fieldIndex].Value, out raceLimit1);
                                modified = modified || part.DefaultLifeLimit1 != raceLimit1;
                                part.DefaultLifeLimit1 = raceLimit1;
                                part.Lifed = part.DefaultLifeLimit1 != 0;
                            }
                            else
                            {
                                // An unmapped or empty race limit cell makes the part unlifed,
                                // which counts as a change if it was lifed before.
                                modified = modified || part.Lifed;
                                part.Lifed = false;
                            }

                            // The test limit is read only for lifed parts.
                            if (part.Lifed)
                            {
                                fieldIndex = comboTestLimit.SelectedIndex - 1;
                                if (fieldIndex != -1 &&
                                    row.Cells[fieldIndex].Value != null &&
                                    row.Cells[fieldIndex].Value is string &&
                                    (string)row.Cells[fieldIndex].Value != "")
                                {
                                    float testLimit1;
                                    float.TryParse((string)row.Cells[fieldIndex].Value, out testLimit1);
                                    modified = modified || part.DefaultLifeTest != testLimit1;
                                    part.DefaultLifeTest = testLimit1;
                                }
                            }

                            fieldIndex = comboRaceServiceLimit.SelectedIndex - 1;
                            if (fieldIndex != -1 &&
                                row.Cells[fieldIndex].Value != null &&
                                row.Cells[fieldIndex].Value is string &&
                                (string)row.Cells[fieldIndex].Value != "")
                            {
                                float svcLimit1;
                                // As with the race limit, a failed parse stores 0.
                                float.TryParse((string)row.Cells[fieldIndex].Value, out svcLimit1);
                                modified = modified || part.DefaultServiceLimit1 != svcLimit1;
                                part.DefaultServiceLimit1 = svcLimit1;
                            }

                            fieldIndex = comboTestServiceLimit.SelectedIndex - 1;
                            if (fieldIndex != -1 &&
                                row.Cells[fieldIndex].Value != null &&
                                row.Cells[fieldIndex].Value is string &&
                                (string)row.Cells[fieldIndex].Value != "")
                            {
                                float svcLimit2;
                                float.TryParse((string)row.Cells[fieldIndex].Value, out svcLimit2);
                                modified = modified || part.DefaultServiceLimit2 != svcLimit2;
                                part.DefaultServiceLimit2 = svcLimit2;
                            }

                            fieldIndex = comboMfrPartNumber.SelectedIndex - 1;
                            if (fieldIndex != -1 &&
                                row.Cells[fieldIndex].Value != null &&
                                row.Cells[fieldIndex].Value is string &&
                                (string)row.Cells[fieldIndex].Value != "")
                            {
                                string mfgNumber = (string)row.Cells[fieldIndex].Value;
                                part.ManufacturerNumber = mfgNumber;
                            }
                        }

                        // ID 0 marks a new part; the note and template entry below use part.ID as
                        // it stands after Add.
                        if (part.ID == 0)
                        {
                            // Add the part
                            part.Add();
                            lbImported.Items.Add(string.Format("Part {0} Created", partNumber));
                        }
                        else if (modified)
                        {
                            part.Update();
                            lbImported.Items.Add(string.Format("Part {0} Already Exists and was Updated", partNumber));
                        }
                        else
                        {
                            lbImported.Items.Add(string.Format("Part {0} Already Exists - but was not Updated", partNumber));
                        }

                        fieldIndex = comboAdditionalInfo.SelectedIndex - 1;
                        if (fieldIndex != -1 &&
                            row.Cells[fieldIndex].Value != null &&
                            row.Cells[fieldIndex].Value is string &&
                            (string)row.Cells[fieldIndex].Value != "")
                        {
                            // A new note is added each time a row with a value in this column is
                            // imported, whether or not the part changed.
                            var note = new Note(part.ID, Note.OWNER.PART);
                            note.Text = (string)row.Cells[fieldIndex].Value;
                            note.Add(false, false);
                        }

                        #endregion

                        // This row becomes the previous row for the next row's parent and child
                        // checks, even when its level is 0.
                        currentParent = part;
                        currentLevel = level;

                        // Template entries are made only for rows that have a level; builds[level
                        // - 1] is overwritten so that later, deeper rows link to this entry.
                        if (newTemplate != null && level > 0)
                        {
                            var build = new BuildTemplatePart();
                            builds[level - 1] = build;

                            build.BuildTemplateId = newTemplate.Id;
                            build.PartId = part.ID;

                            // The parent is the latest entry one level up; a level-1 entry, or one
                            // whose level above has not appeared yet, gets no ParentId.
                            if (level > 1 && builds[level - 2] != null)
                                build.ParentId = builds[level - 2].Id;

                            int quantity = 1;
                            // The quantity must be text holding an integer; anything else is
                            // logged and 1 is used. Id is zeroed before each Add, so every pass
                            // inserts its own entry: quantity 3 gives three, and 0 or less gives
                            // none. Children later read the Id left on this object after the last
                            // pass.
                            if (quantityColumnIdx != -1 && !int.TryParse(row.Cells[quantityColumnIdx].Value as string, out quantity))
                            {
                                lbImported.Items.Add(string.Format("Quantity Invalid at row {0} - 1 will be assumed", i));
                                quantity = 1;
                            }
                            for (int j = 0; j < quantity; j++)
                            {
                                build.Id = 0; // ensure its added
                                build.Add();
                            }
                        }
                    }
                }
                // The end of the sheet ends the last branch as well.
                parentParts.AddRange(potentialStandardParts);
            }

            // parentParts now holds every candidate passed on at the end of a branch or of the
            // sheet.
            lbImported.Items.Add(string.Format("{0} Potential Standard Parts Identified and will now be processed...", parentParts.Count));
            foreach (var std in parentParts)
            {
                // A candidate becomes a StandardPart only when Part.IsChassisTemplateParent and
                // Part.IsParent both return false for it.
                if (!Part.IsChassisTemplateParent(std) && !Part.IsParent(std))
                {
                    std.PartType = Part.PARTTYPE.StandardPart;
                    std.Update();
                    lbImported.Items.Add("Part " + std.PartNumber + " Identified as a Standard Part and has been Updated");
                }
            }
            
            return true;
        }

        /// <summary>
        /// Returns the level cell's text when no description column is mapped (descriptionColIdx
        /// -1); otherwise returns the description cell's text, or "" when that text is empty.
        /// </summary>
        private string GetDescription(Infragistics.Win.UltraWinGrid.UltraGridRow row, int descriptionColIdx, int levelcolumnIdx)
        {
            if (descriptionColIdx == -1) return (string)row.Cells[levelcolumnIdx].Value;
            else
            {
                if (string.IsNullOrEmpty(row.Cells[descriptionColIdx].Value.ToString()))  return "";
                return (string)row.Cells[descriptionColIdx].Value;
            }
        }

        private void bnClose_Click(object sender, EventArgs e)
        {
            // Returns to the grid view, which still holds the sheet and the tick state.
            upImporting.Visible = false;
            upBomContents.Visible = true;

        }

        private void bnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Text (*.txt)|*.txt";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // append: false overwrites any existing file, and each log entry is written on a
                // line of its own.
                using (StreamWriter sw = new StreamWriter(dlg.FileName, false))
                {
                    foreach (var line in lbImported.Items)
                        sw.Write(line + Environment.NewLine);
                }
                System.Windows.Forms.MessageBox.Show("Import log Saved!");
            }
        }

        private void lbImported_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
