using System;
using Infragistics.Win.UltraWinGrid;

namespace CALDARIO.LifeCheck.Code
{
    public static class GridRowExtensions
    {
        /// <summary>
        /// The value of the named cell of a row as the type of the default given; a missing
        /// column, an empty cell or a value that does not convert gives the default.
        /// </summary>
        public static T GetCellValue<T>(this UltraGridRow row, string columnName, T defaultValue)
        {
            if (!row.Band.Columns.Exists(columnName))
                return defaultValue;
            object value = row.Cells[columnName].Value;
            if (value == null || value is DBNull || Convert.ToString(value).Trim() == "")
                return defaultValue;
            try
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }
}
