/*
 * Turns an Excel worksheet into grid rows, checks them, and writes parts, components and,
 * optionally, a build template from them. LoadWorksheet must run first: it reads row 0 as headers,
 * copies every later data row into ImportDataSource and binds that to ImportGrid.
 * ValidateImportData and DoImport then work on the grid rows. ValidateImportData colours bad cells
 * and records them in ImportErrors. DoImport passes each row that is not excluded through
 * ImportCreatePart, then ImportCreateComponent and CreateComponent, then ImportCreateTemplatePart.
 * Across rows it shares the lookup caches and the BOM-level parent stacks, and it reports progress
 * through events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Code
{
    /// <summary>
    /// Every public method after LoadWorksheet reads ImportGrid or ImportDataSource, so an instance
    /// must load a worksheet before it validates or imports.
    /// </summary>
    public class ExcelDataImporter
    {
        public delegate void ComponentCreated(Component component);

        /// <summary>
        /// Carries a text line for the caller's log. The import raises it for skipped lines, for
        /// each created component and its limits, and for the final summary.
        /// </summary>
        public delegate void ImportLineMessage(string msg);

        /// <summary>
        /// DoImport raises this once for every grid row, excluded rows included, so the number of
        /// calls matches the grid's row count.
        /// </summary>
        public delegate void ImportLineProcessed();

        /// <summary>
        /// Raised right after a new part has been written with Add.
        /// </summary>
        public delegate void PartCreated(Part part);

        /// <summary>
        /// description is the comma-separated list of changed field labels built in
        /// ImportCreatePart, for example "Description, Min Stock".
        /// </summary>
        public delegate void PartUpdated(Part part, string description);

        /// <summary>
        /// Hard errors from AddError(cell) use this colour.
        /// </summary>
        private static readonly Color ErrorColor = Color.Red;
        /// <summary>
        /// Soft (non-hard) cell errors use this colour.
        /// </summary>
        private static readonly Color WarningColor = ColorTranslator.FromHtml("#fed8b1");
        /// <summary>
        /// Stack of BOM parents for components. Index n holds the most recent component seen at
        /// level n, so a row at level n takes entry n-1 as its parent. It is filled across rows
        /// during DoImport, and nothing in this class clears it.
        /// </summary>
        private readonly List<Component> _listLevelParents = new List<Component>();
        /// <summary>
        /// Same level-indexed parent stack as _listLevelParents, but for build template parts.
        /// </summary>
        private readonly List<BuildTemplatePart> _listTemplateParents = new List<BuildTemplatePart>();
        /// <summary>
        /// Snapshot of parts loaded in the constructor. ValidateLifeCodes uses it to find life
        /// codes that already exist in the database.
        /// </summary>
        private readonly PartList _parts;
        /// <summary>
        /// Cache of part classes. ImportCreatePart adds each new class here so that later rows with
        /// the same name reuse it and don't create it again.
        /// </summary>
        private readonly PartClassList _partClasses;
        private BuildTemplate _buildTemplate;
        /// <summary>
        /// Loaded in the constructor and reloaded at the start of DoImport. CreateComponent reads
        /// the "Service" entry from it and loops over it to match CHECK&gt; columns.
        /// </summary>
        private CheckNameList _checkNames;
        /// <summary>
        /// Loaded only by DoImport. CreateComponent loops over it, so it is null until an import
        /// has started.
        /// </summary>
        private ComponentExtensionList _componentExtensions;
        /// <summary>
        /// Chassis location created by DoImport when the options name one.
        /// </summary>
        private Location _chassis;

        /// <summary>
        /// Section cache. New sections are added so that later rows reuse them.
        /// </summary>
        private SectionList _sections;

        /// <summary>
        /// Subsection cache, matched by both name and section ID in ImportCreatePart.
        /// </summary>
        private SubSectionList _subSections;

        /// <summary>
        /// Loads the reference lists once per instance. The grid and worksheet stay null until
        /// LoadWorksheet supplies them.
        /// </summary>
        public ExcelDataImporter()
        {
            ImportGrid = null;
            Worksheet = null;
            _parts = PartList.GetParts();
            _partClasses = PartClassList.GetAll();
            _checkNames = CheckNameList.GetAll();
            _sections = SectionList.GetAll();
            _subSections = SubSectionList.GetAll(0);
        }

        /// <summary>
        /// Set by LoadWorksheet. Validation and import loop over its rows and read cells from its
        /// band 0.
        /// </summary>
        public UltraGrid ImportGrid { get; private set; }
        public Worksheet Worksheet { get; private set; }

        /// <summary>
        /// Both counters are reset to zero at the start of every DoImport and reported in its final
        /// message.
        /// </summary>
        public int PartsCreated { get; private set; }
        public int ComponentsCreated { get; private set; }
        /// <summary>
        /// ValidateImportData clears this list. Each entry holds the worksheet row index (0 for
        /// whole-column errors), a column label, the message and the hard flag.
        /// </summary>
        public DataImportErrors ImportErrors { get; private set; } = new DataImportErrors();

        /// <summary>
        /// Column 0 is ROW and holds the worksheet row index. Each header then adds one column, in
        /// sheet order.
        /// </summary>
        public UltraDataSource ImportDataSource { get; private set; } = new UltraDataSource();

        /// <summary>
        /// Maps each upper-cased header name to its worksheet column index. The import code checks
        /// it to tell whether an optional column such as Type, Uiil or Count is present at all.
        /// </summary>
        public List<ColumnMapping> WorksheetColumnMappings { get; private set; } = new List<ColumnMapping>();

        /// <summary>
        /// Maps the same names to data source column indexes. ROW takes index 0, so the first
        /// header maps to 1.
        /// </summary>
        public List<ColumnMapping> DataSourceColumnMappings { get; private set; } = new List<ColumnMapping>();

        public event PartCreated OnPartCreated;
        public event PartUpdated OnPartUpdated;
        public event ComponentCreated OnComponentCreated;
        public event ImportLineProcessed OnImportLineProcessed;
        public event ImportLineMessage OnImportLineMessage;

        /// <summary>
        /// Returns an empty string on success, or a message for the first problem found, stopping
        /// at that point. Headers come from row 0, and each later row with a first cell that holds
        /// a value becomes one data source row.
        /// </summary>
        public string LoadWorksheet(UltraGrid importGrid, Worksheet worksheet)
        {
            ImportGrid = importGrid;
            Worksheet = worksheet;

            //  Start processing the worksheet columns based on the defined import columns
            WorksheetRow worksheetRow = Worksheet.Rows[0];
            // ROW is added before any header column so that it always sits at index 0. The
            // validation loops start at column 1 to skip it.
            ImportDataSource.Band.Columns.Add("ROW", typeof(int));
            WorksheetColumnMappings = new List<ColumnMapping>();
            DataSourceColumnMappings = new List<ColumnMapping>();
            foreach (WorksheetCell worksheetCell in worksheetRow.Cells)
                if (worksheetCell.Value != null)
                {
                    // Upper-casing makes header matching case-insensitive. "Part Number" and "PART
                    // NUMBER" are the same name here, so having both fails the duplicate check.
                    var columnName = worksheetCell.Value.ToString().ToUpper();
                    if (WorksheetColumnMappings.Any(c => c.Name == columnName))
                        return string.Format("The column name '{0}' is duplicated in the worksheet. Please correct this and try again.", worksheetCell.Value);
                    WorksheetColumnMappings.Add(new ColumnMapping(columnName, worksheetCell.ColumnIndex));
                    UltraDataColumn ultraDataColumn = ImportDataSource.Band.Columns.Add(columnName);
                    // The header cell is kept on the column for later reference.
                    ultraDataColumn.Tag = worksheetCell;
                    DataSourceColumnMappings.Add(new ColumnMapping(columnName, ultraDataColumn.Index));
                }
                else
                {
                    // A header cell with no value stops the load. The message names the column by
                    // its Excel letter.
                    var columnLetter = ExcelHelpers.GetExcelColumnName(worksheetCell.ColumnIndex);
                    return "The column name for column index '" + columnLetter + "' is blank. Please correct this and try again.";
                }

            // Only PART NUMBER and DESCRIPTION are required. Every other column is optional and is
            // looked up by name when used.
            if (!WorksheetColumnMappings.Any(c => c.Name == ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.PartNumber)))
                return "The worksheet does not contain a 'PART NUMBER' column. Please correct this and try again.";
            if (!WorksheetColumnMappings.Any(c => c.Name == ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Description)))
                return "The worksheet does not contain a 'DESCRIPTION' column. Please correct this and try again.";

            //  Now load the data into the ImportData DataSource which will drive the grid
            foreach (var worksheetRow1 in worksheet.Rows)
                if (worksheetRow1.Index != 0)
                    if (worksheetRow1.Cells[0].Value != null && worksheetRow1.Cells[0].Value.ToString() != "")
                    {
                        // Only rows after the header whose first cell has a value get here. A
                        // blank first cell drops the whole row, even if later cells hold data.
                        var colIndex = 0;
                        var dataSourceRow = ImportDataSource.Rows.Add();
                        // AddError reads this Tag back to report errors against the worksheet row
                        // number, not the grid position.
                        dataSourceRow.Tag = worksheetRow1;
                        // Slot 0 is the ROW column.
                        dataSourceRow[colIndex++] = worksheetRow1.Index;
                        // Cells are read by position 0 to Count-1 into data source columns 1 to
                        // Count. For example, with three headers, sheet cells 0, 1 and 2 fill
                        // columns 1, 2 and 3.
                        for (var loopCounter = 0; loopCounter < WorksheetColumnMappings.Count; loopCounter++)
                        {
                            WorksheetCell worksheetCell = worksheetRow1.Cells[loopCounter];
                            // Empty cells are left unset in the data source row.
                            if (worksheetCell.Value != null)
                            {
                                dataSourceRow[colIndex] = worksheetCell.Value;
                            }

                            colIndex++;
                        }
                    }

            // Binding the data source makes the grid show one row per imported line, with columns
            // in header order.
            ImportGrid.DataSource = ImportDataSource;
            return string.Empty;
        }

        /// <summary>
        /// Accepts three kinds of header. "CHECK&gt;name&gt;X" must split into exactly three parts,
        /// with X being NEW RACE, NEW TEST or SINCE LAST. "CE&gt;name" must split into exactly two
        /// parts. Anything else must be a known import column. For example,
        /// "CHECK&gt;SERVICE&gt;NEW RACE" passes, "CHECK&gt;SERVICE" fails and "CE&gt;A&gt;B"
        /// fails.
        /// </summary>
        public static bool IsValidImportColumnName(string columnname)
        {
            if (columnname.StartsWith("CHECK>"))
            {
                var parts = columnname.Split('>');
                if (parts.Length != 3)
                    return false;
                parts[2] = parts[2].ToUpper();
                return (parts[2] == "NEW RACE" || parts[2] == "NEW TEST" || parts[2] == "SINCE LAST");
            }

            // Any name after "CE>" is accepted here. CreateComponent only uses CE> columns whose
            // name matches a component extension.
            if (columnname.StartsWith("CE>"))
            {
                var parts = columnname.Split('>');
                return parts.Length == 2;
            }

            return (ImportColumns.IsValidColumn(columnname));
        }

        /// <summary>
        ///     validate the imported data, colour code the cell if any errors
        /// </summary>
        public void ValidateImportData(bool ignoreDuplicateLifecodes)
        {
            // Clearing first means that running validation again does not duplicate entries in
            // ImportErrors.
            ImportErrors.Clear();

            //  check the overall column names are recognised
            for (var colIdx = 1; colIdx < ImportGrid.DisplayLayout.Bands[0].Columns.Count; colIdx++)
            {
                UltraGridColumn col = ImportGrid.DisplayLayout.Bands[0].Columns[colIdx];
                string colName = col.Key;
                // Unknown columns are recorded as soft errors (hard = false), and the whole column
                // is marked by the column overload of AddError.
                if (!IsValidImportColumnName(colName))
                    AddError(col, "Column name '" + colName + "' is not valid for import", false);
            }

            // The three checks are independent. Each returns early or skips when its column is
            // absent, and all of them add to ImportErrors.
            ValidateBomLevels();
            ValidateLifeCodes(ignoreDuplicateLifecodes);
            ValidateDataTypes();
        }

        /// <summary>
        /// Enforces a well-formed BOM tree. The first row must be level 0, and each row can go at
        /// most one level deeper than the row before, though it may go back up any amount. For
        /// example, 0,1,2,1,0 passes, while 0,2 fails on the second row because 2 &gt; 0+1.
        /// </summary>
        private void ValidateBomLevels()
        {
            // The data source column index is used for grid cells because the grid columns follow
            // the data source column order.
            var bomLevelCol = ImportDataSource.Band.Columns.IndexOf(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.BomLevel));
            if (bomLevelCol == -1)
                return;

            // Starting at -1 makes the only valid first value 0.
            var previousBomLevel = -1;
            foreach (UltraGridRow ugRow in ImportGrid.Rows)
            {
                UltraGridCell ugCellBomLevel = ugRow.Cells[bomLevelCol];
                // If parsing fails, TryParse leaves currentBomLevel at 0, so the next row is
                // checked against level 0.
                if (!int.TryParse(ugCellBomLevel.Value.ToString(), out var currentBomLevel) || currentBomLevel < 0 || currentBomLevel > previousBomLevel + 1)
                    AddError(ugCellBomLevel, "Non-sequential or invalid BOM Level", true);
                previousBomLevel = currentBomLevel;
            }
        }

        /// <summary>
        /// Expands each row into the life codes the import will create and reports any that clash
        /// with an earlier row or with an existing component of the same part. The
        /// ignoreDuplicateLifecodes flag downgrades these clashes to soft errors.
        /// </summary>
        private void ValidateLifeCodes(bool ignoreDuplicateLifecodes)
        {
            var lifeCodeCol = ImportDataSource.Band.Columns.IndexOf(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.LifeCode));
            if (lifeCodeCol == -1)
                return;
            var importedLifeCodes = new List<ImportComponent>();

            var excludeCol = ImportDataSource.Band.Columns.IndexOf(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Exclude));
            var countCol = ImportDataSource.Band.Columns.IndexOf(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Count));
            var partNumberCol = ImportDataSource.Band.Columns.IndexOf(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.PartNumber));

            foreach (UltraGridRow ugRow in ImportGrid.Rows)
            {
                // Rows marked Exclude = Y are ignored, just as DoImport skips them.
                if (excludeCol != -1 && ugRow.Cells[excludeCol].Text == "Y")
                    continue;
                var lifeCodeCell = ugRow.Cells[lifeCodeCol];
                var lifeCode = lifeCodeCell.Text;
                // Without a Count column, each row stands for one component.
                var count = 1;
                if (countCol != -1)
                    int.TryParse(ugRow.Cells[countCol].Text, out count);
                // An empty life code is coloured with a tooltip but is not added to ImportErrors.
                if (lifeCode == "")
                {
                    lifeCodeCell.Appearance.BackColor = Color.Red;
                    lifeCodeCell.ToolTipText = "Invalid Life Code - a value must be specified for all components";
                }
                else
                {
                    // XXX rows get generated tick-based codes during import, so there is nothing
                    // to compare yet.
                    if (lifeCode == "XXX")
                        continue;

                    var partnumber = ugRow.Cells[partNumberCol].Text;
                    Part cellPart = _parts.Find(partnumber);

                    // Follows ImportCreateComponent, which creates count components with
                    // successive codes. With count 3, the row's own code and the next two codes
                    // that GetNextLifeCode returns are each checked in turn.
                    for (var i = 0; i < count; i++)
                    {
                        // Duplicates are tracked per part number, so the same code on two
                        // different parts is allowed.
                        var comp = importedLifeCodes.FirstOrDefault(c => c.PartNumber == partnumber && c.LifeCode == lifeCode);
                        if (comp != null)
                        {
                            // The break reports at most one clash per row and stops before the
                            // code is recorded.
                            AddError(lifeCodeCell, "Invalid Life Code - value duplicates a previously defined component in the import file", !ignoreDuplicateLifecodes);
                            break;
                        }

                        // The database check uses the _parts snapshot loaded in the constructor.
                        if (cellPart != null && cellPart.Components.FindByLifeCode(lifeCode) != null)
                        {
                            AddError(lifeCodeCell, "Invalid Life Code - value duplicates an existing component in the database", !ignoreDuplicateLifecodes);
                            break;
                        }

                        importedLifeCodes.Add(new ImportComponent {PartNumber = partnumber, LifeCode = lifeCode});
                        // Moves on to the code the import would assign to the next component from
                        // this row.
                        lifeCode = LifeCode.GetNextLifeCode(lifeCode, false);
                    }
                }
            }
        }

        /// <summary>
        /// Checks each known import column that is present against its declared DataType string.
        /// Excluded rows are skipped. DATE cells are also rewritten in place.
        /// </summary>
        private void ValidateDataTypes()
        {
            foreach (var key in ImportColumns.ImportColumnDefinitions.Keys)
            {
                ColumnDefinition cd = ImportColumns.ImportColumnDefinitions[key];
                if (!ImportGrid.DisplayLayout.Bands[0].Columns.Exists(cd.Name))
                    continue;
                foreach (UltraGridRow ugRow in ImportGrid.Rows)
                {
                    // Reads the Exclude cell by column name, falling back to an empty string.
                    if (ugRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Exclude), "") == "Y")
                        continue;
                    UltraGridCell ugCell = ugRow.Cells[cd.Name];
                    // Upper-casing lets lower-case y/n and part type codes match the comparisons
                    // below.
                    var cellValue = ugCell.Text.ToUpper();
                    switch (cd.DataType)
                    {
                        case "TEXT":
                            continue;
                        case "NUMERIC":
                            // An empty numeric cell is allowed; only non-empty text that decimal
                            // cannot parse is an error.
                            if (cellValue != "" && !decimal.TryParse(cellValue, out decimal dummyNumeric))
                                AddError(ugCell, "Invalid Numeric value '" + cellValue + "' specified", true);
                            continue;
                        case "DATE":
                            if (cellValue == "")
                                continue;
                            // A date must reach the grid as an Excel serial number (an integer).
                            // Text that is not an integer is a hard error.
                            if (!int.TryParse(cellValue, out var dateSerialNumber))
                            {
                                AddError(ugCell, "Invalid Date value '" + cellValue + "' specified", true);
                                continue;
                            }
                            var excelDate = ExcelHelpers.ConvertExcelSerialNumberToDate(dateSerialNumber);
                            // The cell is overwritten with the converted date, formatted by
                            // ToShortDateString for the current culture.
                            ugCell.Value = excelDate.ToShortDateString();
                            continue;
                        case "TIME":
                            // Empty is allowed; otherwise the text must parse as a TimeSpan.
                            if (cellValue != "" && !TimeSpan.TryParse(cellValue, out var dummyTimeSpan))
                                AddError(ugCell, "Invalid Time value '" + cellValue + "' specified", true);
                            continue;
                        case "Y,N":
                            // Empty counts as valid. Only Y or N are accepted otherwise.
                            if (cellValue == "" || cellValue == "Y" || cellValue == "N")
                                continue;
                            AddError(ugCell, "Invalid Yes/No value '" + cellValue + "' specified", true);

                            continue;
                        case "S,A,P,SU,WS,W,SK,N":
                            // An unknown type code only colours the cell. It is not added to
                            // ImportErrors.
                            if (!Part.PartTypeShortStrings().Contains(cellValue))
                                //  only show this as a soft warning as the part can still be created in the database, just the a "C" won't matchj up with the Part Manager screen
                            {
                                ugCell.Appearance.BackColor = Color.Red;
                                ugCell.ToolTipText = "Invalid Type '" + cellValue + "'";
                            }

                            continue;
                    }
                }
            }
        }


        /// <summary>
        /// Marks one cell and records the error. The hard flag picks the colour and is stored with
        /// the entry.
        /// </summary>
        private void AddError(UltraGridCell ugCell, string message, bool hard)
        {
            ugCell.Appearance.BackColor = hard ? ErrorColor : WarningColor;
            ugCell.ToolTipText = message;
            var ugRow = ugCell.Row;
            // Depends on LoadWorksheet having set each data row's Tag to its WorksheetRow, so that
            // the error points at the sheet row.
            var wsRow = (ugRow.ListObject as UltraDataRow).Tag as WorksheetRow;
            ImportErrors.Add(wsRow.Index, ugCell.Column.Header.Caption, message, hard);
        }

        /// <summary>
        /// Marks a whole column: a pink header and cells with strikeout text. The error is recorded
        /// against row 0, the header row.
        /// </summary>
        private void AddError(UltraGridColumn column, string message, bool hard)
        {
            column.Header.Appearance.BackColor = Color.LightPink;
            column.Header.ToolTipText = message;
            column.CellAppearance.BackColor = Color.LightPink;
            column.CellAppearance.FontData.Strikeout = Infragistics.Win.DefaultableBoolean.True;
            // The label is the Excel letter worked out from the grid column index.
            var colIndx = ExcelHelpers.GetExcelColumnName(column.Index);
            ImportErrors.Add(0, colIndx, message, hard);
        }

        /// <summary>
        ///     perform the specified import type on the imported Excel data
        /// </summary>
        /// <param name="importOptions">Import type selected</param>
        public void DoImport(Forms.Admin.DataImportOptions importOptions)
        {
            //  create a template if specified
            _buildTemplate = null;
            // A template is only built when there is both a name and a BOM Level column, because
            // template parts are nested by BOM level.
            if (importOptions.BuildTemplateName != "")
                if (ImportDataSource.Band.Columns.IndexOf(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.BomLevel)) != -1)
                {
                    _buildTemplate = new BuildTemplate {Name = importOptions.BuildTemplateName};
                    _buildTemplate.Add();
                }

            //  create a chassis if specified
            if (importOptions.ChassisName != "")
            {
                // The new chassis is written to the database and replaces ImportLocation, so every
                // component from this import is placed in it.
                _chassis = new Location{Name = importOptions.ChassisName, IsChassis = true};
                _chassis.Add();

                importOptions.ImportLocation = _chassis;
            }

            // The presence of a Life Code column decides whether any components are created at
            // all.
            var lifeCodeCol = ImportDataSource.Band.Columns.IndexOf(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.LifeCode));

            ComponentsCreated = PartsCreated = 0;
            // Both lists are reloaded so that check names and extensions added since construction
            // are matched.
            _checkNames = CheckNameList.GetAll();
            _componentExtensions = ComponentExtensionList.GetAll();
            //  for each row pass in Import.Options
            for (var row = 0; row < ImportGrid.Rows.Count(); row++)
            {
                UltraGridRow gridRow = ImportGrid.Rows[row];
                if (gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Exclude), "") != "Y")
                {
                    // The last argument tells ImportCreatePart that components will be created for
                    // this row. In that case it does not push updated limits onto the part's
                    // existing components.
                    var part = ImportCreatePart(gridRow, row, importOptions, lifeCodeCol != -1);
                    // A null part means the row was skipped because the part did not exist and
                    // creation is disabled, so no component or template entry follows.
                    if (part != null)
                    {
                        if (lifeCodeCol != -1)
                        {
                            ImportCreateComponent(part, gridRow, importOptions, row);
                        }

                        // Template entries are made for every row that yields a part, whether or
                        // not components were created.
                        if (_buildTemplate != null)
                            ImportCreateTemplatePart(gridRow, _buildTemplate, part);
                    }
                }

                // Raised for excluded rows too, so progress reaches the full row count.
                OnImportLineProcessed?.Invoke();
            }

            // Called with Invoke rather than ?.Invoke, so OnImportLineMessage must have a
            // subscriber by this point.
            OnImportLineMessage.Invoke($"Import Completed, {PartsCreated} Parts were Created, {ComponentsCreated} Components were Created");
        }

        /// <summary>
        /// Finds the part by part number, then creates it (if CreateParts) or updates the fields
        /// that changed (if UpdateParts). It returns the part, or null when the part was missing
        /// and not created. Class, manufacturer, supplier and section are fetched or created before
        /// those checks, so they are written even for rows that are then skipped.
        /// </summary>
        private Part ImportCreatePart(UltraGridRow gridRow, int lineNo, Forms.Admin.DataImportOptions options, bool forComponent)
        {
            var mainSettings = GlobalSettings.Instance.LifeCheckSettings;
            // The second argument is the default passed to GetSetting for each of these three
            // settings.
            float defLifeNew = mainSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit1Life, 5000);
            float defLifeTest = mainSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultLimit2Life, 10000);
            float defService = mainSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 5000);

            var partnumber = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.PartNumber), "").Trim();
            var lifeNew = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.LifeNewRace), defLifeNew);
            var testNew = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.LifeNewTest), defLifeTest);

            // Without a Lifed value, a part counts as lifed when its new-race life is non-zero.
            var isLifed = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Lifed), lifeNew == 0 ? "N" : "Y") == "Y";
            // A non-lifed part keeps no life limits, so both limits are zeroed. The 0 then means
            // "leave unchanged" in the limit checks below.
            if (!isLifed)
            {
                lifeNew = 0;
                testNew = 0;
            }

            var serviceNew = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ServiceNewRace), defService);
            // The test service limit falls back to the race service limit.
            var serviceTest = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ServiceNewTest), serviceNew);

            var manufacturerNumber = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ManufacturerNumber), "").Trim();
            var manufacturerName = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Manufacturer), "").Trim();
            var supplierName = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Supplier), "").Trim();

            // Without a description, the part number is used instead.
            var description = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Description), partnumber);
            var singleUse = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.SingleUse), "N") == "Y";
            var directional = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Directional), "N") == "Y";
            var uiil = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Uiil), "N") == "Y";
            var partType = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Type), "A");

            var minStock = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.MinStock), 0);
            // The stock levels cascade. With MinStock 5 and no low-stock columns, LowStock2 and
            // LowStock1 both become 5.
            var lowStock2 = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.LowStock2), minStock);
            var lowStock1 = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.LowStock1), lowStock2);
            var cost = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Cost), 0);
            // Any non-empty expiry date marks a newly created part as expiring.
            var hasExpiry = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ExpirationDate), "") != "";

            var partclassName = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.PartClass), "").Trim();
            var sectionName = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Section), "").Trim();
            var subsectionName = "";

            var part = Part.FindByName(partnumber);

            //fetch/create part class
            PartClass pc = null;
            // Part classes are matched by name in the cache. A missing one is added to the
            // database and to the cache.
            if (!string.IsNullOrEmpty(partclassName))
            {
                pc = _partClasses.Find(partclassName);
                if (pc == null)
                {
                    //create new class
                    pc = new PartClass {Name = partclassName};
                    pc.Add();
                    _partClasses.Add(pc);
                }
            }

            //create/fetch manufacturer
            Manufacturer manufacturer = null;
            // Manufacturers and suppliers are looked up by name each row and created when missing.
            // They are not cached.
            if (manufacturerName != "")
            {
                manufacturer = Manufacturer.Get(manufacturerName);
                if (manufacturer == null)
                {
                    manufacturer = new Manufacturer {Name = manufacturerName};
                    manufacturer.Add();
                }
            }
            //create/fetch supplier
            Supplier supplier = null;
            if (supplierName != "")
            {
                supplier = Supplier.Get(supplierName);
                if (supplier == null)
                {
                    supplier = new Supplier {Name = supplierName};
                    supplier.Add();
                }
            }

            //fetch/create section
            Section section = null;
            SubSection subSection = null;
            if (sectionName != "")
            {
                // A section is only used when written as "Section>SubSection" with exactly one
                // '>'. Any other form leaves section and subSection null, so the part's section is
                // not set.
                var split = sectionName.Split('>');
                if (split.Length == 2)
                {
                    sectionName = split[0];
                    subsectionName = split[1];
                    section = _sections.Find(sectionName);
                    if (section == null)
                    {
                        section = new Section {Name = sectionName};
                        section.Add();
                        _sections.Add(section);
                    }
                    // Subsections are matched by both name and parent section, so the same
                    // subsection name can exist under different sections.
                    subSection = _subSections.FirstOrDefault(ss => ss.Name == subsectionName && ss.SectionID == section.ID);
                    if (subSection == null)
                    {
                        subSection = new SubSection{Name = subsectionName, SectionID = section.ID};
                        subSection.Add();
                        _subSections.Add(subSection);
                    }
                }
            }
            
            if (part == null)
            {
                if (options.CreateParts)
                {
                    part = new Part
                    {
                        PartNumber = partnumber,
                        Description = description,
                        Lifed = isLifed,
                        CountOnCar = 1,
                        PartExpires = hasExpiry,
                        Cost = cost,
                        Directional = directional,
                        Uiil = uiil
                    };

                    if (manufacturerNumber != "")
                        part.ManufacturerNumber = manufacturerNumber;
                    // Limit and stock values follow one rule: 0 means "not given, leave as is" and
                    // -1 means "set to 0". For example, lifeNew 2500 sets 2500, 0 sets nothing and
                    // -1 sets 0. The (int) cast means a value such as 0.4 also counts as 0.
                    if ((int) lifeNew != 0)
                        part.DefaultLifeLimit1 = lifeNew == -1 ? 0 : lifeNew;
                    if ((int) testNew != 0)
                        part.DefaultLifeTest = testNew == -1 ? 0 : testNew;
                    if ((int) serviceNew != 0)
                        part.DefaultServiceLimit1 = serviceNew == -1 ? 0 : serviceNew;
                    if ((int) serviceTest != 0)
                        part.DefaultServiceLimit2 = serviceTest == -1 ? 0 : serviceTest;
                    // This runs after the limits are set, so a part that is not lifed always ends
                    // up with zero life limits.
                    if (!part.Lifed)
                    {
                        part.DefaultLifeLimit1 = 0;
                        part.DefaultLifeTest = 0;
                    }

                    // Codes: A is Assembly; P is Material with the single-use flag; S is Sundry
                    // and SU is Service, both forced to not lifed; any other code becomes Material
                    // with single use.
                    switch (partType)
                    {
                        case "A":
                            part.PartType = Part.PARTTYPE.Assembly;
                            break;
                        case "P":
                            part.PartType = Part.PARTTYPE.Material;
                            part.SingleUse = singleUse;
                            break;
                        case "S":
                            part.PartType = Part.PARTTYPE.Sundry;
                            part.Lifed = false;
                            break;
                        case "SU":
                            part.PartType = Part.PARTTYPE.Service;
                            part.Lifed = false;
                            break;
                        default:
                            part.PartType = Part.PARTTYPE.Material;
                            part.SingleUse = singleUse;
                            break;
                    }

                    if (lowStock1 != 0)
                        part.LowStock1 = lowStock1 == -1 ? 0 : lowStock1;
                    if (lowStock2 != 0)
                        part.LowStock2 = lowStock2 == -1 ? 0 : lowStock2;
                    if (minStock != 0)
                        part.MinStock = minStock == -1 ? 0 : minStock;

                    // The manufacturer and supplier objects are non-null whenever their names are
                    // non-empty, because they were fetched or created above.
                    if (manufacturerName != "")
                        part.ManufacturerID = manufacturer.Id;
                    if (supplierName != "")
                        part.SupplierID = supplier.Id;

                    if (pc != null)
                        part.PartClassID = pc.Id;

                    // subSection is always set whenever section is, since both are assigned in the
                    // same branch.
                    if (section != null)
                        part.SubSectionID = subSection.ID;

                    part.Add();

                    OnPartCreated?.Invoke(part);

                    PartsCreated++;
                }
                else
                {
                    OnImportLineMessage?.Invoke($"Line {lineNo} skipped as Part did not exist and Part Creation is disabled");
                }
            }
            else //  the Part exists, update it?
            {
                // Each field is only written when the sheet gives a value and it differs from the
                // stored one. Every change adds a label for the OnPartUpdated event.
                if (options.UpdateParts)
                {
                    var updateFields = new List<string>();

                    var updateLimits = false;
                    // The description always has a value, because it falls back to the part
                    // number.
                    if (description != "" && part.Description != description)
                    {
                        part.Description = description;
                        updateFields.Add("Description");
                    }

                    if (manufacturerNumber != "" && part.ManufacturerNumber != manufacturerNumber)
                    {
                        part.ManufacturerNumber = manufacturerNumber;
                        updateFields.Add("Mfr Part Number");
                    }

                    if ((int) lifeNew != 0 && part.DefaultLifeLimit1 != (lifeNew == -1 ? 0 : lifeNew))
                    {
                        part.DefaultLifeLimit1 = lifeNew == -1 ? 0 : lifeNew;
                        updateFields.Add("Life Limit 1");
                        updateLimits = true;
                    }

                    if ((int) testNew != 0 && (testNew == -1 ? 0 : testNew) != part.DefaultLifeTest)
                    {
                        part.DefaultLifeTest = testNew == -1 ? 0 : testNew;
                        updateFields.Add("Life Limit 2");
                        updateLimits = true;
                    }

                    if ((int) serviceNew != 0 && (serviceNew == -1 ? 0 : serviceNew) != part.DefaultServiceLimit1)
                    {
                        part.DefaultServiceLimit1 = serviceNew == -1 ? 0 : serviceNew;
                        updateFields.Add("Service Limit 1");
                        updateLimits = true;
                    }

                    if ((int) serviceTest != 0 && (serviceTest == -1 ? 0 : serviceTest) != part.DefaultServiceLimit2)
                    {
                        part.DefaultServiceLimit2 = serviceTest == -1 ? 0 : serviceTest;
                        updateFields.Add("Service Limit 2");
                        updateLimits = true;
                    }

                    // Pushes changed limits onto existing components only when this import is not
                    // creating components, mapping -1 to 0 for each value.
                    if (options.UpdateComponentLimits && !forComponent && updateLimits)
                        foreach (Component c in part.Components)
                            c.UpdateLimits(lifeNew == -1 ? 0 : lifeNew, testNew == -1 ? 0 : testNew, serviceNew == -1 ? 0 : serviceNew, serviceTest == -1 ? 0 : serviceTest);

                    // The Type column must exist in the sheet, because partType falls back to "A"
                    // and would otherwise force Assembly. On this path "S" is compared with and
                    // set to Service, and other codes such as SU leave the type as it is.
                    if (partType != "" && WorksheetColumnMappings.Any(c => c.Name == ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Type)))
                    {
                        if ((partType == "A" && part.PartType != Part.PARTTYPE.Assembly) ||
                            (partType == "P" && part.PartType != Part.PARTTYPE.Material) ||
                            (partType == "S" && part.PartType != Part.PARTTYPE.Service))
                        {
                            part.PartType = partType == "A" ? Part.PARTTYPE.Assembly : partType == "S" ? Part.PARTTYPE.Service : Part.PARTTYPE.Material;
                            updateFields.Add("Part Type");
                        }
                    }

                    if (lowStock1 != 0 && (lowStock1 == -1 ? 0 : lowStock1) != part.LowStock1)
                    {
                        part.LowStock1 = lowStock1 == -1 ? 0 : lowStock1;
                        updateFields.Add("Low Stock 1");
                    }

                    if (lowStock2 != 0 && (lowStock2 == -1 ? 0 : lowStock2) != part.LowStock2)
                    {
                        part.LowStock2 = lowStock2 == -1 ? 0 : lowStock2;
                        updateFields.Add("Low Stock 2");
                    }

                    if (minStock != 0 && (minStock == -1 ? 0 : minStock) != part.MinStock)
                    {
                        part.MinStock = minStock == -1 ? 0 : minStock;
                        updateFields.Add("Min Stock");
                    }

                    // Also gated on the column being present, because uiil falls back to false.
                    if (WorksheetColumnMappings.Any(c => c.Name == ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Uiil)) && uiil != part.Uiil)
                    {
                        part.Uiil = uiil;
                        updateFields.Add("UIIL Flag");
                    }

                    // Manufacturer, supplier, class and section are applied and labelled whenever
                    // given, even if unchanged, so any of them leads to an Update.
                    if (manufacturer != null)
                    {
                        part.ManufacturerID = manufacturer.Id;
                        updateFields.Add("Manufacturer");
                    }

                    if (supplier != null)
                    {
                        part.SupplierID = supplier.Id;
                        updateFields.Add("Supplier");
                    }

                    if (pc != null)
                    {
                        part.PartClassID = pc.Id;
                        updateFields.Add("Part Class");
                    }

                    if (section != null)
                    {
                        part.SubSectionID = subSection.ID;
                        updateFields.Add("Section");
                    }

                    // The part is only written when at least one field was labelled as changed.
                    if (updateFields.Count > 0)
                    {
                        var updatedFields = string.Join(", ", updateFields);
                        part.Update();
                        OnPartUpdated?.Invoke(part, updatedFields);
                    }
                    else
                    {
                        OnImportLineMessage?.Invoke($"Line {lineNo} skipped as Part did not need to be updated");
                    }
                }
                else
                {
                    OnImportLineMessage?.Invoke($"Line {lineNo} skipped as Part Existed but updating is disabled");
                }
            }
            // An existing part is returned even when updating is disabled, so components can still
            // be created against it.
            return part;
        }

        /// <summary>
        /// Chooses the starting life code and creates one component (sundry parts) or Count
        /// components. Each component after the first gets the next code.
        /// </summary>
        private void ImportCreateComponent(Part part, UltraGridRow gridRow, Forms.Admin.DataImportOptions options, int lineNo)
        {
            // The current tick count is the seed for unique numeric codes when the sheet says XXX.
            // It is increased once for each component.
            var uid = DateTime.Now.Ticks;

            if (part == null)
            {
                OnImportLineMessage?.Invoke($"Line {lineNo} skipped when creating component as parent Part was not found");

                return;
            }

            var lifecodeIsXXX = false;
            var lifecodeEndsWith000 = false;

            // The empty-string default lets a sundry part pick up a code from the part itself on
            // the next step.
            var lifeCode = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.LifeCode), "").Trim();

            //  check if the part is a Sundry and automatically assign a configured life code if needed
            if (part.IsSundry && lifeCode == "")
                lifeCode = LifeCode.GetNextLifeCode(part, false);

            // Non-sundry rows with no code are skipped with a message.
            if (lifeCode == "")
            {
                OnImportLineMessage?.Invoke($"Line {lineNo} skipped when creating component as no life code was detected");

                return;
            }

            //  impored serial number is XXX which defaults to unique life code
            long id;
            // XXX becomes a tick-based numeric code, and the components are flagged as having a
            // temporary life code.
            if (lifeCode == "XXX")
            {
                id = uid++;
                lifeCode = id.ToString();
                lifecodeIsXXX = true;
            }
            else if (lifeCode == "###")
            {
                // ### asks the part for its next code. The loop below asks again for each further
                // component.
                lifeCode = LifeCode.GetNextLifeCode(part, false);
                lifecodeEndsWith000 = true;
            }

            //  handling creation of sundry parts - bypass quantity handling and just create 1 component
            if (part.IsSundry)
            {
                // Sundry parts always get exactly one component, whatever the Count says.
                CreateComponent(part, gridRow, options, lifeCode, lifecodeIsXXX, lineNo);
                return;
            }

            // Count is passed a default of 1.
            var qty = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Count), 1);

            // One more code is worked out after the last component but not used.
            for (var i = 0; i < qty; i++)
            {
                CreateComponent(part, gridRow, options, lifeCode, lifecodeIsXXX, lineNo);

                if (lifecodeIsXXX)
                {
                    id = uid++;
                    lifeCode = id.ToString();
                }
                else if (lifecodeEndsWith000)
                {
                    //  get a new lifecode because the auto lifecode should be different - CreateComponent will have set it in the Part object
                    lifeCode = LifeCode.GetNextLifeCode(part, false);
                }
                else
                {
                    // Literal codes advance with GetNextLifeCode, the same sequence that
                    // ValidateLifeCodes checked.
                    lifeCode = LifeCode.GetNextLifeCode(lifeCode, false);
                }
            }
        }

        /// <summary>
        /// Builds one component from the row: limits, durations, BOM parent, direction, team,
        /// status, note, service and other checks, and extension values. It writes the component
        /// and its related records, and skips the row if the part already has this life code.
        /// </summary>
        private void CreateComponent(Part part, UltraGridRow gridRow, Forms.Admin.DataImportOptions options, string lifecode, bool tempLifeCode, int lineNo)
        {
            var direction = Component.Direction.NotSpecified;

            var component = new Component(part, options.ImportLocation)
            {
                PartId = part.ID, LifeCode = lifecode, TemporaryLifeCode = tempLifeCode
            };

            // This early return also leaves the BOM parent stack untouched, so a later child row
            // attaches to the previous component at that level.
            var alreadyExists = Component.Find(part.PartNumber, component.LifeCode);
            if (alreadyExists != null)
            {
                OnImportLineMessage?.Invoke($"Line {lineNo} skipped when creating component as life code '{lifecode}' already exists for part '{part.PartNumber}'");
                return;
            }

            var distanceRun = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.StartDistance), 0.0f);

            // The fallback value here is 3000, while ImportCreatePart passes 5000 for the same
            // setting.
            var defService = (float) GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DefaultRaceService, 3000);

            var serviceNew = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ServiceNewRace), defService);
            var serviceDurationNew = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ServiceTimeNew), 0);
            var serviceSinceLast = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ServiceSinceLast), 0.0f);
            var serviceSinceLastDuration = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ServiceTimeSinceLast), 0);

            // The test service limit falls back to the race service limit, as it does for the
            // part.
            var serviceTest = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ServiceNewTest), serviceNew);

            var serviceStartHour = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.StartTime1), 0);
            var serviceStartMinute = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.StartTime2), 0);

            //  check if the New Race & Test data is specified in the import columns - otherwise use the Part's default
            var newRace = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.LifeNewRace), part.DefaultLifeLimit1);
            var newTest = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.LifeNewTest), part.DefaultLifeTest);

            var weightedLimit = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.WeightedLimit), 0.0f);
            var weightedRun = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.WeightedRun), 0.0f);

            var newRaceDuration = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Time1New), 0);
            var newTestDuration = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Time2New), 0);

            // Only service parts keep a count, and only when the sheet has a Count column.
            if (part.PartType == Part.PARTTYPE.Service)
                if (WorksheetColumnMappings.Any(c => c.Name == ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Count)))
                    component.Count = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Count), 1);

            component.LifeLimit1New = newRace;
            component.LifeLimit2New = newTest;
            component.LifeWeightedLimit = weightedLimit;
            // Without a weighted distance, the plain distance run is used. For example,
            // weightedRun 0 and distanceRun 120 gives 120.
            component.WeightedDistanceRun = (int) weightedRun == 0 ? distanceRun : weightedRun;

            component.Duration1New = newRaceDuration;
            component.Duration2New = newTestDuration;
            // The StartTime1 and StartTime2 values are stored as the two run durations.
            component.Duration1Run = serviceStartHour;
            component.Duration2Run = serviceStartMinute;

            // The starting distance is stored as life carried forward.
            component.LifeCarriedForward = distanceRun;

            component.IssueNumber = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.IssueNumber), "");
            component.BatchNumber = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.BatchNumber), "");
            component.Cost = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Cost), part.Cost);
            // DateTime.MinValue stands for "no expiry date" here and in the check below.
            component.ExpiryDate = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.ExpirationDate), DateTime.MinValue);

            //  if via import a component has an expiry date, set the Part Expires flag if needed
            if (component.ExpiryDate != DateTime.MinValue && !part.PartExpires)
                part.SetPartExpires(true);

            // Without a BOM Level value, the component has no parent and the stack is not touched.
            var importBomLevel = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.BomLevel), -1);
            if (importBomLevel > -1)
            {
                // A level deeper than the stack can support starts a new top-level entry. For
                // example, with two entries, level 3 becomes 0.
                if (importBomLevel > _listLevelParents.Count)
                    importBomLevel = 0; // force a new top level entry if the level exceeds what we have

                // currentLevel is -1 when the stack is empty, so the first level-0 row is pushed.
                var currentLevel = _listLevelParents.Count - 1;
                if (importBomLevel < currentLevel)
                    //  we have moved back up the chain to an existing level, remove any later defined levels to prepare the stack for more entries for this level
                    //  e.g. we processed 2 level 0's then 2 level 1's, if the next level = 1, remove the 2 previous level 1's in preparation for this one
                {
                    for (var i = _listLevelParents.Count - 1; i >= importBomLevel; i--)
                        _listLevelParents.RemoveAt(i);
                    //  update the current level comparison now that we have trimmed the parents collection
                    currentLevel = _listLevelParents.Count - 1;
                }

                // Trace for levels 0,1,1,0,1 with components A to E: [A], [A,B], [A,C], then
                // trimmed and [D], then [D,E]. B and C take A as parent, and E takes D.
                if (importBomLevel > currentLevel)
                    _listLevelParents.Add(component); //  add a new parent entry
                else if (importBomLevel == currentLevel)
                    _listLevelParents[currentLevel] = component; //  overwrite the most recently added parent


                if (importBomLevel != 0) //  has a parent, use last added parent
                {
                    // The parent was written to the database in its own earlier call, so its Id is
                    // already set for linking.
                    var parent = _listLevelParents[importBomLevel - 1];

                    component.ParentId = parent.Id;

                    // A component that gains a child is turned into an Assembly, and the parent's
                    // cached data is cleared so the new type shows.
                    if (parent.PartType != Part.PARTTYPE.Assembly)
                    {
                        parent.Part.PartType = Part.PARTTYPE.Assembly;
                        parent.Part.Update();
                        parent.ClearCache();
                    }
                }
            }

            var dirStr = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Direction), "").Trim();
            // Direction is only set for directional parts, and only when the text gives a
            // recognised direction.
            if (part.Directional && !string.IsNullOrEmpty(dirStr))
            {
                direction = Component.DirectionFromString(dirStr);
                if (direction != Component.Direction.NotSpecified)
                    component.SetCurrentDirection(direction, null,
                        Properties.Settings.Default.DistanceMeasurement);
            }

            var teamName = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Team), "").Trim();
            if (!string.IsNullOrEmpty(teamName))
            {
                var team = Team.GetDetails(teamName);
                // Unknown team or status names are ignored and leave the component's values unset.
                if (team != null)
                    component.TeamId = team.Id;
            }

            var statusName = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Status), "").Trim();
            if (!string.IsNullOrEmpty(statusName))
            {
                var status = ComponentStatus.Find(statusName);
                if (status != null)
                    component.Status = status.Id;
            }

            // The component must be added first, because the note, check values and extensions
            // below are keyed on component.Id.
            component.Add();

            ComponentsCreated++;

            var importNote = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Notes), "").Trim();
            if (importNote != "")
                new Note(component.Id, Note.OWNER.Component) {Text = importNote}.Add(false);

            OnImportLineMessage?.Invoke($"*** Component for Part [{part.PartNumber}] Life Code [{lifecode}] CREATED");
            // Lifed parts report their limits and remaining life; other parts get a single line.
            if (part.Lifed)
            {
                OnImportLineMessage?.Invoke(
                    $"    Life New RACE - {component.LifeLimit1New} Life New TEST - {component.LifeLimit2New}");
                OnImportLineMessage?.Invoke($"    Distance Run  - {distanceRun}");
                OnImportLineMessage?.Invoke(
                    $"    Life Left RACE - {component.LifeLeft}  Life Left TEST - {component.LifeTestLeft}");
            }
            else
            {
                OnImportLineMessage?.Invoke("    Component was not lifed");
            }

            //  add overall service details against the component
            if ((int) serviceNew != 0)
            {
                // A non-zero race service limit creates or updates the "Service" check with
                // distances. The duration branch only runs when that limit is zero.
                var serviceCheckOut = component.GetCheckValue("Service") ?? new CheckValue(_checkNames.Find("Service").Id, component.Id);
                serviceCheckOut.LifeNew = serviceNew;
                if ((int) serviceTest != 0)
                    serviceCheckOut.TestNew = serviceTest;
                serviceCheckOut.DistanceRun = serviceSinceLast;
                serviceCheckOut.Update();
            }
            else if (serviceDurationNew != 0)
            {
                var serviceCheckOut = component.GetCheckValue("Service") ?? new CheckValue(_checkNames.Find("Service").Id, component.Id);
                serviceCheckOut.DurationRaceNew = serviceDurationNew;
                serviceCheckOut.DurationRun = serviceSinceLastDuration;
                serviceCheckOut.Update();
            }

            // Each known check name is matched to its CHECK>NAME>NEW RACE column. A check is only
            // written when that value is above zero.
            foreach (CheckName cn in _checkNames)
            {
                var name = cn.Name.ToUpper();
                var colName = "CHECK>" + name + ">NEW RACE";
                var chkNewRace = (float) gridRow.GetCellValue(colName, 0);
                if (chkNewRace > 0)
                {
                    colName = "CHECK>" + name + ">NEW TEST";
                    // NEW TEST falls back to the NEW RACE value, and SINCE LAST falls back to 0.
                    var chkNewTest = gridRow.GetCellValue(colName, chkNewRace);
                    colName = "CHECK>" + name + ">SINCE LAST";
                    var chkSinceLast = gridRow.GetCellValue(colName, 0);
                    var chkObject = component.GetCheckValue(cn.Name) ?? new CheckValue(cn.Id, component.Id);
                    if ((int) chkNewRace != 0)
                        chkObject.LifeNew = chkNewRace;
                    if ((int) chkNewTest != 0)
                        chkObject.TestNew = chkNewTest;
                    chkObject.DistanceRun = chkSinceLast;
                    chkObject.Update();
                    OnImportLineMessage?.Invoke($"    Check {cn.Name} Added for Component New RACE - {chkObject.LifeNew}   New TEST - {chkObject.TestLeft}  Since Last {chkObject.DistanceRun}");
                }
            }

            foreach (ComponentExtension ce in _componentExtensions)
            {
                var name = ce.Name.ToUpper();
                var colName = "CE>" + name;
                // A null default separates "no value" from an empty string. Only cells that return
                // a value create an extension value.
                var chkValue = gridRow.GetCellValue<string>(colName, null);
                if (chkValue != null)
                {
                    var ceObject = new ComponentExtensionValue(ce.Id, component.Id, chkValue);
                    ceObject.Add();
                }
            }
        }


        /// <summary>
        /// Adds this row's part to the build template, Count times, under the parent found from the
        /// template BOM stack. The stack is handled the same way as for components in
        /// CreateComponent.
        /// </summary>
        private void ImportCreateTemplatePart(UltraGridRow gridRow, BuildTemplate template, Part part)
        {
            var bomLevel = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.BomLevel), -1);
            var count = gridRow.GetCellValue(ImportColumns.GetColumnName(ImportColumns.COLUMNNAME.Count), 1);
            // A level deeper than the stack supports is reset to a top-level entry.
            if (bomLevel > _listTemplateParents.Count)
                bomLevel = 0; // force a new top level entry if the level exceeds what we have

            var templatePart = new BuildTemplatePart
            {
                BuildTemplateId = template.Id,
                PartId = part.ID
            };

            // currentLevel is -1 while the stack is empty, so the first row is pushed.
            var currentLevel = _listTemplateParents.Count - 1;
            if (bomLevel < currentLevel)
                //  we have moved back up the chain to an existing level, remove any later defined levels to prepare the stack for more entries for this level
                //  e.g. we processed 2 level 0's then 2 level 1's, if the next level = 1, remove the 2 previous level 1's in preparation for this one
            {
                for (var i = _listTemplateParents.Count - 1; i >= bomLevel; i--)
                    _listTemplateParents.RemoveAt(i);
                //  update the current level comparison now that we have trimmed the parents collection
                currentLevel = _listTemplateParents.Count - 1;
            }

            if (bomLevel > currentLevel)
                _listTemplateParents.Add(templatePart); //  add a new parent entry
            else if (bomLevel == currentLevel)
                _listTemplateParents[currentLevel] = templatePart; //  overwrite the most recently added parent

            if (bomLevel != 0) //  has a parent, use last added parent
            {
                // The parent entry is the last one added at the level above. Its Id is the one set
                // by its final Add.
                var parent = _listTemplateParents[bomLevel - 1];
                templatePart.ParentId = parent.Id;
            }

            for (var i = 0; i < count; i++)
            {
                // The same object is added Count times, with Id reset each time so that each Add
                // makes a new record. The stack keeps this object, so child rows link to the Id
                // from the last copy.
                templatePart.Id = 0; //  make a new one
                templatePart.Add();
            }
        }
    }
}
