using System;
using System.Globalization;

namespace CALDARIO.LifeCheck
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Reads a date saved as yyyy-MM-dd (the chassis date filters); an empty or unreadable
        /// string gives null, meaning no date.
        /// </summary>
        public static DateTime? StringToDate(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            if (DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                return date;
            if (DateTime.TryParse(value, out date))
                return date;
            return null;
        }
    }
}
