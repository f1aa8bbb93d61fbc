using System;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// A1-style names of spreadsheet columns and cells, and Excel's serial dates.
    /// </summary>
    public static class ExcelHelpers
    {
        /// <summary>
        /// The letters of a column numbered from 1: 1 gives "A", 27 gives "AA".
        /// </summary>
        public static string GetExcelColumnName(int columnNumber)
        {
            string name = "";
            while (columnNumber > 0)
            {
                int remainder = (columnNumber - 1) % 26;
                name = (char)('A' + remainder) + name;
                columnNumber = (columnNumber - 1) / 26;
            }
            return name;
        }

        /// <summary>
        /// The zero-based index of a column's letters: "A" gives 0, "AB" gives 27.
        /// </summary>
        public static int GetExcelColumnNumber(string columnName)
        {
            int number = 0;
            foreach (char c in columnName.Trim().ToUpperInvariant())
                number = number * 26 + (c - 'A' + 1);
            return number - 1;
        }

        /// <summary>
        /// The A1 name of a cell from its sheet row (from 1) and zero-based column.
        /// </summary>
        public static string GetExcelCellName(int row, int column)
        {
            return GetExcelColumnName(column + 1) + row;
        }

        public static DateTime ConvertExcelSerialNumberToDate(int serialNumber)
        {
            return DateTime.FromOADate(serialNumber);
        }
    }
}
