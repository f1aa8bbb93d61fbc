using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinTree;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A chassis run sheet read from a workbook. Its parts table starts at the row whose part
    /// number column reads "Part Number"; that header row names the sessions in the columns after
    /// the base life code column, and each part row gives the life code fitted in each session.
    /// A change for a session is a part whose life code there differs from the one before it.
    /// </summary>
    public class RunSheet
    {
        private readonly Worksheet _worksheet;
        private readonly RunSheetOptions _options;
        private readonly int _headerRow = -1;
        private readonly Dictionary<string, int> _sessionColumns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public List<string> SessionNames => _sessionColumns.Keys.ToList();

        public RunSheet(Workbook workbook, RunSheetOptions options)
        {
            _options = options;
            _worksheet = string.IsNullOrEmpty(options.ExistingSheetName) ? workbook.Worksheets[0] : workbook.Worksheets[options.ExistingSheetName];

            int partColumn = ColumnIndex(options.PartNumberColumn);
            for (int row = 0; row < 200 && _headerRow == -1; row++)
            {
                if (string.Equals(Text(row, partColumn), "Part Number", StringComparison.OrdinalIgnoreCase))
                    _headerRow = row;
            }
            if (_headerRow == -1)
                return;

            for (int column = ColumnIndex(options.BaseLifecodeColumn) + 1; Text(_headerRow, column) != ""; column++)
                _sessionColumns[Text(_headerRow, column)] = column;
        }

        private static int ColumnIndex(string letters)
        {
            int index = 0;
            foreach (char c in letters.Trim().ToUpperInvariant())
                index = index * 26 + (c - 'A' + 1);
            return index - 1;
        }

        private string Text(int row, int column)
        {
            return column < 0 ? "" : (_worksheet.Rows[row].Cells[column].GetText() ?? "").Trim();
        }

        /// <summary>
        /// Compares the session's column with the one before it (or the base life codes) and finds
        /// the build tree node of each part that changes.
        /// </summary>
        public RunSheetChanges GetChanges(List<UltraTreeNode> allNodes, string sessionName)
        {
            RunSheetChanges changes = new RunSheetChanges();
            int sessionColumn = _sessionColumns[sessionName];
            int previousColumn = _sessionColumns.Values.Where(c => c < sessionColumn).DefaultIfEmpty(ColumnIndex(_options.BaseLifecodeColumn)).Max();
            int partColumn = ColumnIndex(_options.PartNumberColumn);
            int commentColumn = ColumnIndex(_options.CommentColumn);

            for (int row = _headerRow + 1; Text(row, partColumn) != ""; row++)
            {
                string partNumber = Text(row, partColumn);
                string comment = Text(row, commentColumn);
                string oldLifeCode = Text(row, previousColumn);
                string newLifeCode = Text(row, sessionColumn);
                if (newLifeCode == "" || newLifeCode == oldLifeCode)
                    continue;

                UltraTreeNode node = allNodes.FirstOrDefault(n => n.Tag is Component c && c.PartNumber == partNumber && c.LifeCode == oldLifeCode);
                string error = "";
                Component componentIn = null;
                Part part = Part.FindByName(partNumber);
                if (node == null)
                    error = $"Row {row + 1}: {partNumber} [{oldLifeCode}] is not fitted to this build";
                else if (part == null || (componentIn = ComponentList.GetAll(part).FindByLifeCode(newLifeCode)) == null)
                    error = $"Row {row + 1}: {partNumber} [{newLifeCode}] was not found";

                changes.Add(new RunSheetChange(row, node, partNumber, partNumber, oldLifeCode, newLifeCode, comment, error)
                {
                    ComponentOut = node?.Tag as Component,
                    ComponentIn = componentIn
                });
            }
            return changes;
        }

        /// <summary>
        /// Fits each changed component in place of the one it replaces; the replaced component goes
        /// to the location given. Rows in error are skipped.
        /// </summary>
        public void ApplyChanges(RunSheetChanges changes, Location location)
        {
            foreach (RunSheetChange change in changes.Where(c => c.Error == "" && c.ComponentOut != null && c.ComponentIn != null))
            {
                Component parent = change.ComponentOut.ParentId == 0 ? null : Component.Find(change.ComponentOut.ParentId);
                Location chassis = change.ComponentOut.Location;
                change.ComponentOut.Move(location, null);
                change.ComponentIn.Move(chassis, parent);
            }
        }
    }
}
