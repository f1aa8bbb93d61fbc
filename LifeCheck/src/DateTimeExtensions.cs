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

        /// <summary>
        /// The first day of the week holding the date, as the current culture starts its weeks.
        /// </summary>
        public static DateTime GetStartOfWeek(this DateTime date)
        {
            int offset = (7 + (date.DayOfWeek - CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)) % 7;
            return date.Date.AddDays(-offset);
        }
    }
}
