/*
 * Defines the fixed set of import spreadsheet columns with their header text and expected value
 * kind, a list type that collects per-cell import errors and warnings, and helpers for Syncfusion
 * worksheets. UltraWinTreeExcelExporter writes an Infragistics tree to a worksheet.
 * ExportToRunsheet drops hidden columns and writes a header row through ExportColumnHeaders. It
 * then walks the nodes under the first root with ExportNode, which recurses depth-first, writes
 * one worksheet row per node, and can group each node's descendant rows. The header pass records
 * which column holds life left, and ExportNode reads that field to colour cells, so headers must
 * be written before nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win;
using Syncfusion.XlsIO;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Code;

/// <summary>
/// Immutable pair of header text and data kind, used as the values of ImportColumnDefinitions.
/// </summary>
public class ColumnDefinition
{
    public string Name { get; }

    public string DataType { get; }

    public ColumnDefinition(string name, string dataType)
  {
        Name     = name;
        DataType = dataType;
    }
}

public class ImportColumns
{
    public const string Text = "TEXT";
    public const string Numeric = "NUMERIC";
    public const string Date = "DATE";
    public const string Time = "TIME";
    /// <summary>
    /// Type and YesNo hold comma-separated lists of the values a cell may contain, unlike Text,
    /// Numeric, Date and Time, which are type words.
    /// </summary>
    public const string Type = "S,A,P,SU,WS,W,SK,N";
    public const string YesNo = "Y,N";

    /// <summary>
    /// Each enum value, cast to int, is a key of ImportColumnDefinitions. A member without a
    /// matching entry makes GetColumnDefinition return null and GetColumnName return an empty
    /// string.
    /// </summary>
    public enum COLUMNNAME
    {
        PartNumber,
        ManufacturerNumber,
        Description,
        LowStock1,
        LowStock2,
        MinStock,
        Lifed,
        SingleUse,
        Directional,
        Type,
        Direction,
        Uiil,
        Exclude,
        Supplier,
        Manufacturer,
        LifeCode,
        StartDistance,
        LifeNewRace,
        LifeNewTest,
        ServiceNewRace,
        ServiceNewTest,
        ServiceSinceLast,
        IssueNumber,
        BatchNumber,
        Count,
        BomLevel,
        WeightedLimit,
        WeightedRun,
        Notes,
        ExpirationDate,
        Cost,
        StartTime1,
        StartTime2,
        Time1New,
        Time2New,
        ServiceTimeNew,
        ServiceTimeSinceLast,
        Team,
        Status,
        PartClass,
        Section
    }

    /// <summary>
    /// Keyed by the COLUMNNAME value, so the order of entries here does not affect lookups
    /// (PartClass is listed before Status). Name is the header text that IsValidColumn matches
    /// exactly.
    /// </summary>
    public static Dictionary<int, ColumnDefinition> ImportColumnDefinitions = new Dictionary<int, ColumnDefinition>
    {
        { (int)COLUMNNAME.PartNumber, new ColumnDefinition("PART NUMBER", Text) },
        { (int)COLUMNNAME.ManufacturerNumber, new ColumnDefinition("MANUFACTURER NUMBER", Text) },
        { (int)COLUMNNAME.Description, new ColumnDefinition("DESCRIPTION", Text) },
        { (int)COLUMNNAME.LowStock1, new ColumnDefinition("LOW STOCK 1", Numeric) },
        { (int)COLUMNNAME.LowStock2, new ColumnDefinition("LOW STOCK 2", Numeric) },
        { (int)COLUMNNAME.MinStock, new ColumnDefinition("MIN STOCK", Numeric) },
        { (int)COLUMNNAME.Lifed, new ColumnDefinition("LIFED", YesNo) },
        { (int)COLUMNNAME.SingleUse, new ColumnDefinition("SINGLEUSE", YesNo) },
        { (int)COLUMNNAME.Directional, new ColumnDefinition("DIRECTIONAL", YesNo) },
        { (int)COLUMNNAME.Type, new ColumnDefinition("TYPE", Type) },
        { (int)COLUMNNAME.Direction, new ColumnDefinition("DIRECTION", Text) },
        { (int)COLUMNNAME.Uiil, new ColumnDefinition("UIIL", YesNo) },
        { (int)COLUMNNAME.Exclude, new ColumnDefinition("EXCLUDE", YesNo) },
        { (int)COLUMNNAME.Supplier, new ColumnDefinition("SUPPLIER", Text) },
        { (int)COLUMNNAME.Manufacturer, new ColumnDefinition("MANUFACTURER", Text) },
        { (int)COLUMNNAME.LifeCode, new ColumnDefinition("LIFE CODE", Text) },
        { (int)COLUMNNAME.StartDistance, new ColumnDefinition("START DISTANCE", Numeric) },
        { (int)COLUMNNAME.LifeNewRace, new ColumnDefinition("LIFE NEW RACE", Numeric) },
        { (int)COLUMNNAME.LifeNewTest, new ColumnDefinition("LIFE NEW TEST", Numeric) },
        { (int)COLUMNNAME.ServiceNewRace, new ColumnDefinition("SERVICE NEW RACE", Numeric) },
        { (int)COLUMNNAME.ServiceNewTest, new ColumnDefinition("SERVICE NEW TEST", Numeric) },
        { (int)COLUMNNAME.ServiceSinceLast, new ColumnDefinition("SERVICE SINCE LAST", Numeric) },
        { (int)COLUMNNAME.IssueNumber, new ColumnDefinition("ISSUE NUMBER", Text) },
        { (int)COLUMNNAME.BatchNumber, new ColumnDefinition("BATCH NUMBER", Text) },
        { (int)COLUMNNAME.Count, new ColumnDefinition("COUNT", Numeric) },
        { (int)COLUMNNAME.BomLevel, new ColumnDefinition("BOM LEVEL", Numeric) },
        { (int)COLUMNNAME.WeightedLimit, new ColumnDefinition("WEIGHTED LIMIT", Numeric) },
        { (int)COLUMNNAME.WeightedRun, new ColumnDefinition("WEIGHTED RUN", Numeric) },
        { (int)COLUMNNAME.Notes, new ColumnDefinition("NOTES", Text) },
        { (int)COLUMNNAME.ExpirationDate, new ColumnDefinition("EXPIRATION DATE", Date) },
        { (int)COLUMNNAME.Cost, new ColumnDefinition("COST", Numeric) },
        { (int)COLUMNNAME.StartTime1, new ColumnDefinition("START TIME 1", Numeric) },
        { (int)COLUMNNAME.StartTime2, new ColumnDefinition("START TIME 2", Numeric) },
        { (int)COLUMNNAME.Time1New, new ColumnDefinition("TIME 1 NEW", Numeric) },
        { (int)COLUMNNAME.Time2New, new ColumnDefinition("TIME 2 NEW", Numeric) },
        { (int)COLUMNNAME.ServiceTimeNew, new ColumnDefinition("SERVICE TIME NEW", Numeric) },
        { (int)COLUMNNAME.ServiceTimeSinceLast, new ColumnDefinition("SERVICE TIME SINCE LAST", Numeric) },
        { (int)COLUMNNAME.Team, new ColumnDefinition("TEAM", Text) },
        { (int)COLUMNNAME.PartClass, new ColumnDefinition("PART CLASS", Text) },
        { (int)COLUMNNAME.Status, new ColumnDefinition("STATUS", Text) },
        { (int)COLUMNNAME.Section, new ColumnDefinition("SECTION", Text) }
    };

    /// <summary>
    /// Linear, case-sensitive scan of every definition's Name: "Part Number" returns false while
    /// "PART NUMBER" returns true.
    /// </summary>
    public static bool IsValidColumn(string name)
    {
        return ImportColumnDefinitions.Any(x => x.Value.Name == name);
    }

    /// <summary>
    /// Returns null rather than throwing when the enum value has no entry.
    /// </summary>
    public static ColumnDefinition GetColumnDefinition(COLUMNNAME columnName)
    {
        if (!ImportColumnDefinitions.ContainsKey((int)columnName))
            return null;

        return ImportColumnDefinitions[(int)columnName];
    }

    /// <summary>
    /// Returns an empty string for an enum value with no entry, so callers cannot tell a missing
    /// entry from an empty name.
    /// </summary>
    public static string GetColumnName(COLUMNNAME columnName)
    {
        if (!ImportColumnDefinitions.ContainsKey((int)columnName))
            return string.Empty;

        return ImportColumnDefinitions[(int)columnName].Name;
    }
}

/// <summary>
/// Holds a header name together with a column index; both stay settable after construction.
/// </summary>
public class ColumnMapping
{
    public ColumnMapping(string name, int index)
  {
        Name  = name;
        Index = index;
    }

    public string Name  { get; set; }

    public int    Index { get; set; }
}

/// <summary>
/// Carries a part number and a life code as plain settable strings.
/// </summary>
public class ImportComponent {
    public string PartNumber { get; set; }

    public string LifeCode   { get; set; }
}

/// <summary>
/// One problem found during import, located by row and column id. HardError splits entries into
/// errors and warnings for the counts on DataImportErrors.
/// </summary>
public class DataImportError
{
    public int    RowIndex  { get; set; }

    public string ColumnId  { get; set; }

    public bool   HardError { get; set; }

    public string Text      { get; set; }

    public DataImportError(int rowIndex, string columnId, string text, bool hardError)
  {
        RowIndex  = rowIndex;
        ColumnId  = columnId;
        Text      = text;
        HardError = hardError;
    }
}

/// <summary>
/// A List of DataImportError with counts split by severity and forward navigation from one entry to
/// the next.
/// </summary>
public class DataImportErrors : List<DataImportError>
{
    /// <summary>
    /// Convenience overload; the columnIndex string is stored as ColumnId.
    /// </summary>
    public void Add(int rowIndex, string columnIndex, string text, bool hardError)
  {
        Add(new DataImportError(rowIndex, columnIndex, text, hardError));
    }

    public bool HasHardErrors => this.Any(e => e.HardError);

    public int HardErrorCount => this.Count(e => e.HardError);

    /// <summary>
    /// Every entry that is not a hard error counts as a warning: five entries with two hard errors
    /// give three warnings. Count here is the list's property, while the two counts above call the
    /// LINQ Count with a predicate.
    /// </summary>
    public int WarningCount => Count - HardErrorCount;

    /// <summary>
    /// With null it starts from the first entry, so the list must not be empty in that case.
    /// Otherwise IndexOf finds the current entry by reference, because DataImportError does not
    /// override Equals. An entry that is not in the list, or the last entry, yields null, so
    /// stepping stops at the end rather than wrapping.
    /// </summary>
    public DataImportError NextError(DataImportError currentError)
    {
        if (currentError == null)
            return this[0];

        int index = IndexOf(currentError);

        if (index == -1)
            return null;

        if (index == Count - 1)
            return null;

        return this[index + 1];
    }
}

public class SFExcelHelpers {
    /// <summary>
    /// Set the value in a cell
    /// </summary>
    /// <param name="ws"></param>
    /// <param name="column"></param>
    /// <param name="row"></param>
    /// <param name="value"></param>
    public static void SetCellValue(IWorksheet ws, string column, int row, string value) {
        // Rows passed here are zero-based: row 0 with column "B" writes to B1.
        var  columnRowIndex = $"{column}{row + 1}";
        ws.Range[columnRowIndex].Value = value;
    }

    /// <summary>
    /// Set the color of a cell
    /// </summary>
    public static void SetCellColor(IWorksheet ws, string column, int row, System.Drawing.Color backColor, System.Drawing.Color foreColor) {
        // Same zero-based row convention as SetCellValue above; ExportNode passes rowIndex - 1 to
        // reach its 1-based row.
        var columnRowIndex = $"{column}{row + 1}";
        var range          = ws.Range[columnRowIndex];
        range.CellStyle.Color = backColor;
    }

    /// <summary>
    /// Get the value in the cell
    /// </summary>
    public static string GetCellValue(IWorksheet ws, int column, int row) {
        // Both indices are zero-based. The column is shifted by one before GetExcelColumnName,
        // matching the 1-based column numbers the exporter passes to it, so column 0, row 0 reads
        // A1.
        var columnName    = ExcelHelpers.GetExcelColumnName(column + 1);
        var columnRowIndex = $"{columnName}{row + 1}";

        // A cell with no value yields an empty string; otherwise the displayed, formatted text is
        // returned trimmed, not the raw value.
        return ws.Range[columnRowIndex]?.Value == null ? "" : ws.Range[columnRowIndex].DisplayText.Trim();
    }

    /// <summary>
    /// Reads the letters as base 26 with digits A=1 to Z=26, after upper-casing, and subtracts one.
    /// "A" gives 0, "Z" gives 25, and "AA" gives (1*26+1)-1 = 26.
    /// </summary>
    public static int GetColumnIndex(string columnLetter) {
        int sum = 0;
        columnLetter = columnLetter.ToUpper();

        for (int i = 0; i < columnLetter.Length; i++) {
            sum *= 26;
            sum += columnLetter[i] - 'A' + 1;
        }

        return sum-1;
    }
}

/// <summary>
/// One instance carries _lifeLeftColumnName from the header pass to the node pass of an export.
/// </summary>
public class UltraWinTreeExcelExporter {
    public List<string> groupRanges = new List<string>();

    /// <summary>
    /// startRow is advanced by ref through the header and node passes, while rowIndex keeps the
    /// starting value for the formatting pass at the end. Any exception is shown in a message box
    /// and the method returns false.
    /// </summary>
    public bool ExportToRunsheet(Infragistics.Win.UltraWinTree.UltraTree tree, IWorksheet targetWorksheet, int startRow, bool exportGroups, List<string> extraColumns) {
        int rowIndex = startRow;

        // Only the children of the first root node are exported; the root's own row is not
        // written.
        Infragistics.Win.UltraWinTree.TreeNodesCollection initialNodes = tree.Nodes[0].Nodes;

        try {
            IWorksheet ws = null;

            ws = targetWorksheet;

            // Falls back to the first column set when the root column set has no columns;
            // ExportNode makes the same choice, so both see the same columns.
            var columnSet = tree.ColumnSettings.RootColumnSet.Columns.Count == 0 ? tree.ColumnSettings.ColumnSets[0] : tree.ColumnSettings.RootColumnSet;
            var columnCount = columnSet.Columns.Count;

            // remove any hidden columns
            for (var i = 0; i < columnSet.Columns.Count; i++) {
                // Removal works on the tree's own column set, so hidden columns are gone from the
                // tree after the export.
                if (!columnSet.Columns[i].Visible) {
                    columnSet.Columns.RemoveAt(i);
                    // Steps back because RemoveAt shifts the following column into slot i. Without
                    // this, the second of two adjacent hidden columns would be skipped.
                    i--;
                }
            }

            // export the column headers
            ExportColumnHeaders(tree, columnSet, ws, ref startRow, extraColumns);

            foreach (var node in initialNodes) {
                // ExportNode raises columnCount to the largest number of visible columns written
                // in any row.
                ExportNode(tree, ws, ref startRow, node, ref columnCount, exportGroups);
            }

            IPageSetup pageSetup = ws.PageSetup;
            pageSetup.Orientation = ExcelPageOrientation.Portrait;
            pageSetup.PaperSize   = ExcelPaperSize.PaperA4;
            pageSetup.RightFooter = "Powered by LifeCheck from Northwind Systems";

            var dataRange = ws.Range[ExcelHelpers.GetExcelCellName(rowIndex, 0) + ":" + ExcelHelpers.GetExcelCellName(rowIndex, 20)];
            for (var i = 0; i < dataRange.Cells.Count() - 1; i++) {
                // Stops if the range is wider than the columns the worksheet reports.
                if (i >= ws.Columns.Length)
                    break;

                var currentColum = ws.Columns[i];
                currentColum.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                currentColum.AutofitColumns();

                // GetCellValue adds one to the row. With startRow 0, the headers land on worksheet
                // row 1 and GetCellValue(ws, i, 0) reads that header row. The "Life Code" column
                // and every column past the tree's own columns, which are the extra columns, get
                // the text format "@".
                if ((SFExcelHelpers.GetCellValue(ws, i, rowIndex) == "Life Code") || (i >= columnSet.Columns.Count))
                    currentColum.NumberFormat = "@";
            }
        }
        catch (Exception exc) {
            System.Windows.Forms.MessageBox.Show("Failed to export data, the error was : " + exc.Message, "Export Failed");
            return false;
        }

        return true;
    }

    protected bool ExportNode(Infragistics.Win.UltraWinTree.UltraTree tree, IWorksheet ws, ref int rowIndex, Infragistics.Win.UltraWinTree.UltraTreeNode treeNode,  ref int maxColumnIndex, bool exportGroups)
    {
        var columnIndex = 1; // excel columns are 1-based
        // Counts only the visible columns written, to feed maxColumnIndex.
        var columnCountExport = 0;

        // Dont show non-excluded part classes if option is set to dont show them.
        if ((treeNode.Cells[Constants.LifecodeColumn].Tag == null) && (treeNode.Tag is BuildTemplatePart part && part.PartClassId != 0))
            return false;

        // Reached only by nodes that are not skipped above. A skipped node writes no row, leaves
        // rowIndex unchanged and drops its whole subtree.
        var columnSet = tree.ColumnSettings.RootColumnSet.Columns.Count == 0 ? tree.ColumnSettings.ColumnSets[0] : tree.ColumnSettings.RootColumnSet;
        foreach (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnDef in columnSet.Columns) {
            if (columnDef.Visible) {
                string columnName = ExcelHelpers.GetExcelColumnName(columnIndex);

                // A null cell value is exported as an empty string; otherwise the cell's display
                // text is used, trimmed.
                var colValue = ((treeNode.Cells[columnDef.Index].Value != null) ? treeNode.Cells[columnDef.Index].Text.Trim() : "");
                // Placeholder texts are written as "-".
                if ((colValue == "(OPTIONAL)") || (colValue == "<Select>"))
                    colValue = "-";

                // Resolves to the private overload, whose row is 1-based, unlike SFExcelHelpers.
                SetCellValue(ws, columnName, rowIndex, colValue);

                columnCountExport += 1;
                if (columnCountExport > maxColumnIndex)
                    maxColumnIndex = columnCountExport;
            }

            // Advances for every column, visible or not, so the cell letter follows the column's
            // position in the set.
            columnIndex++;
        }

        // add borders on this row
        var rowRange = $"A{rowIndex}:{ExcelHelpers.GetExcelColumnName(columnIndex - 1)}{rowIndex}";
        ws.Range[rowRange].Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
        ws.Range[rowRange].Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
        ws.Range[rowRange].Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
        ws.Range[rowRange].Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
        ws.Range[rowRange].CellStyle.Font.Size = 12;

        if (treeNode.Cells[Constants.LifecodeColumn].Tag is Component component)
        {
            // Colouring applies only to lifed components, and only when the header pass found the
            // life-left column.
            if ((component is { Lifed: true }) && (_lifeLeftColumnName != ""))
            {
                var (bkColor, txColor) = BasicComponentTree.GetCellColorCode(component.PartType, component.LifeLimit1New, component.LifeLeft, 0);

                // SetCellColor adds one to the row, so rowIndex - 1 targets the row the values
                // went to.
                SFExcelHelpers.SetCellColor(ws, _lifeLeftColumnName, rowIndex - 1, bkColor, txColor);
            }
        }

        // Advanced before the children are visited, so the first child lands on the next row.
        rowIndex++;

        // Leaf nodes end here after writing their single row.
        if (treeNode.Nodes.Count == 0)
            return false;

        var parentValue = treeNode.Cells[0].Value.ToString();

        // Children write their rows, and their own descendants' rows, from here on, leaving
        // rowIndex one past the last row written.
        int startGroupIndex = rowIndex;
        for (int i = 0; i < treeNode.Nodes.Count; i++) {
            var childNode = treeNode.Nodes[i];
            ExportNode(tree, ws, ref rowIndex, childNode, ref maxColumnIndex, exportGroups);
        }

        // Example: a parent on row 5 with three leaf children fills rows 6 to 8, giving the group
        // A6:A8.
        int endGroupIndex = rowIndex - 1;

        // If every child was skipped, no rows were written, start exceeds end and no group is
        // made. Nested parents group their own ranges first, which builds outline levels.
        if (exportGroups && (startGroupIndex <= endGroupIndex)) {
            var groupRange = $"A{startGroupIndex}:A{endGroupIndex}";
            ws.Range[groupRange].Group(ExcelGroupBy.ByRows);
            Console.WriteLine("Grouped rows " + groupRange);
        }

        return true;
    }

    /// <summary>
    /// Writes a header for every column in columnSet, hidden or not, which is why the caller
    /// removes hidden columns first.
    /// </summary>
    protected void ExportColumnHeaders(Infragistics.Win.UltraWinTree.UltraTree tree, Infragistics.Win.UltraWinTree.UltraTreeColumnSet columnSet, IWorksheet ws, ref int rowIndex, List<string> extraColumns)
    {
        rowIndex++; // start writing headers headers on second row

        int columnIndex = 1; // excel columns are 1-based
        try {
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNodeColumn columnDef in columnSet.Columns) {
                var columnName = ExcelHelpers.GetExcelColumnName(columnIndex);
                SetCellValue(ws, columnName, rowIndex, columnDef.Text);

                // note column name for highlighting
                if (columnDef.Text == GlobalSettings.Instance.Limit1LeftString)
                    _lifeLeftColumnName = columnName;

                columnIndex++;

            }

            // Extra headers follow the tree's columns; ExportToRunsheet later formats these
            // columns as text.
            if (extraColumns != null) {
                foreach (var header in extraColumns) {
                    var columnName = ExcelHelpers.GetExcelColumnName(columnIndex);
                    SetCellValue(ws, columnName, rowIndex, header);

                    columnIndex++;
                }
            }

            // Spans from A to the last header written, extra columns included.
            var headerRange = $"A{rowIndex}:{ExcelHelpers.GetExcelColumnName(columnIndex - 1)}{rowIndex}";
            ws.Range[headerRange].CellStyle.Color = System.Drawing.ColorTranslator.FromHtml("#B8CCE4");
            ws.Range[headerRange].CellStyle.Font.Color = ExcelKnownColors.White;
            ws.Range[headerRange].CellStyle.Font.Bold = true;
            ws.Range[headerRange].CellStyle.Font.Size = 12;

            // cell borders
            ws.Range[headerRange].Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.Thin;
            ws.Range[headerRange].Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.Thin;
            ws.Range[headerRange].Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.Thin;
            ws.Range[headerRange].Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.Thin;
        }
        catch (Exception exc) {
            // The error is reported but not rethrown, so the export continues and rowIndex still
            // moves past the header row.
            System.Windows.Forms.MessageBox.Show("Failed to export column headers, the error was : " + exc.Message, "Export Failed");
        }

        rowIndex++; // move to next row for values
    }

    /// <summary>
    /// Unlike SFExcelHelpers.SetCellValue, the row number is used as given, that is 1-based.
    /// </summary>
    private void SetCellValue(IWorksheet ws, string column, int row, string value)
    {
        string cell = string.Format("{0}{1}", column, row);
        IRange range = ws.Range[cell];

        // doing text can tell Excel to treat numbers with leading zeros as text
        if (value.StartsWith("0")) {
            // The check runs before trimming, so " 007" with a leading space goes through Value
            // instead.
            range.Text = value.Trim();
        }
        else
            range.Value = value.Trim();
    }

    /// <summary>
    /// Holds the column letters of the header matching Limit1LeftString. While it stays empty,
    /// ExportNode colours no cells.
    /// </summary>
    public string _lifeLeftColumnName = "";
}
