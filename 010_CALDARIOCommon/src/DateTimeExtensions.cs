using System;
using System.Globalization;

namespace CALDARIO.Common
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Reads a date setting such as "2024-03-31"; an empty or unreadable one gives null, meaning
        /// no date.
        /// </summary>
        public static DateTime? StringToDate(this string text)
        {
            DateTime date;
            if (DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, out date))
                return date;
            return null;
        }
    }
}
