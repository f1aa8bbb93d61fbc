/*
 * Reads typed values from XML attributes through extension methods on XElement. Each typed reader
 * calls GetAttributeString with a null default, so a null element or a missing attribute reaches
 * TryParse as null, which fails and yields the caller's default. Numbers and dates are parsed in
 * the invariant culture, so a written value reads the same whatever the user's regional settings.
 */
using System;
using System.Globalization;
using System.Xml.Linq;

namespace CALDARIO.Common
{
    /// <summary>
    /// Typed reads of the attributes written by the export files. A missing or unreadable
    /// attribute gives the default value.
    /// </summary>
    public static class CaldarioXml
    {
        public static string GetAttributeString(this XElement element, string name, string defaultValue = "")
        {
            // A null element is treated like a missing attribute instead of throwing.
            XAttribute attribute = element == null ? null : element.Attribute(name);
            return attribute == null ? defaultValue : attribute.Value;
        }

        public static int GetAttributeInt(this XElement element, string name, int defaultValue = 0)
        {
            int value;
            // NumberStyles.Integer accepts a sign and surrounding spaces but no group separators,
            // so "1,000" gives the default.
            return int.TryParse(GetAttributeString(element, name, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static float GetAttributeFloat(this XElement element, string name, float defaultValue = 0f)
        {
            float value;
            // NumberStyles.Float accepts an exponent, so "1.5E3" reads as 1500, but it takes no
            // thousands separators.
            return float.TryParse(GetAttributeString(element, name, null), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static decimal GetAttributeDecimal(this XElement element, string name, decimal defaultValue = 0m)
        {
            decimal value;
            // NumberStyles.Number allows thousands separators, so "1,234.50" reads as 1234.50.
            return decimal.TryParse(GetAttributeString(element, name, null), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Flags are written as "1" or "0"; "true" and "false" are read too.
        /// </summary>
        public static bool GetAttributeBool(this XElement element, string name, bool defaultValue = false)
        {
            string text = GetAttributeString(element, name, null);
            if (text == null)
                return defaultValue;
            // Only the exact "1" or "true" in any letter case gives true; text such as " 1" or
            // "yes" matches neither test and returns the default.
            if (text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase))
                return true;
            if (text == "0" || text.Equals("false", StringComparison.OrdinalIgnoreCase))
                return false;
            return defaultValue;
        }

        /// <summary>
        /// Dates are written as "yyyy-MM-dd HH:mm:ss"; a missing one gives DateTime.MinValue.
        /// </summary>
        public static DateTime GetAttributeDate(this XElement element, string name, DateTime defaultValue = default(DateTime))
        {
            DateTime value;
            // Text that does not parse as a date gives defaultValue instead of throwing.
            return DateTime.TryParse(GetAttributeString(element, name, null), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : defaultValue;
        }
    }
}
