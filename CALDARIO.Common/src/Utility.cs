using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace CALDARIO.Common
{
    /// <summary>
    /// Helpers shared by the data layer and the forms: typed reads of data row columns, number
    /// formatting, list and text handling, life code arithmetic, hashing and colours.
    /// </summary>
    public static class Utility
    {
        #region Data row columns

        /// <summary>
        /// A column that is missing from the row or holds DBNull gives the default value.
        /// </summary>
        private static object ColumnValue(DataRow row, string column)
        {
            if (row == null || !row.Table.Columns.Contains(column))
                return null;
            object value = row[column];
            return value == DBNull.Value ? null : value;
        }

        private static object ColumnValue(DataRow row, int ordinal)
        {
            if (row == null || ordinal < 0 || ordinal >= row.Table.Columns.Count)
                return null;
            object value = row[ordinal];
            return value == DBNull.Value ? null : value;
        }

        public static int GetDataColumnValueAsInt(this DataRow row, string column, int defaultValue = 0)
        {
            object value = ColumnValue(row, column);
            return value == null ? defaultValue : Convert.ToInt32(value);
        }

        public static int GetDataColumnValueAsIntFast(this DataRow row, int ordinal, int defaultValue = 0)
        {
            object value = ColumnValue(row, ordinal);
            return value == null ? defaultValue : Convert.ToInt32(value);
        }

        public static string GetDataColumnValueAsString(this DataRow row, string column, string defaultValue = "")
        {
            object value = ColumnValue(row, column);
            return value == null ? defaultValue : Convert.ToString(value);
        }

        public static string GetDataColumnValueAsStringFast(this DataRow row, int ordinal, string defaultValue = "")
        {
            object value = ColumnValue(row, ordinal);
            return value == null ? defaultValue : Convert.ToString(value);
        }

        /// <summary>
        /// A missing or null date gives DateTime.MinValue unless a default is given.
        /// </summary>
        public static DateTime GetDataColumnValueAsDate(this DataRow row, string column, DateTime defaultValue = default(DateTime))
        {
            object value = ColumnValue(row, column);
            return value == null ? defaultValue : Convert.ToDateTime(value);
        }

        public static DateTime GetDataColumnValueAsDateFast(this DataRow row, int ordinal, DateTime defaultValue = default(DateTime))
        {
            object value = ColumnValue(row, ordinal);
            return value == null ? defaultValue : Convert.ToDateTime(value);
        }

        public static bool GetDataColumnValueAsBool(this DataRow row, string column, bool defaultValue = false)
        {
            return ToBool(ColumnValue(row, column), defaultValue);
        }

        public static bool GetDataColumnValueAsBoolFast(this DataRow row, int ordinal, bool defaultValue = false)
        {
            return ToBool(ColumnValue(row, ordinal), defaultValue);
        }

        /// <summary>
        /// Bit columns come back as bool; numbers count as true when not zero, and text as "1",
        /// "Y" or "true".
        /// </summary>
        private static bool ToBool(object value, bool defaultValue)
        {
            if (value == null)
                return defaultValue;
            if (value is bool)
                return (bool)value;
            if (value is string)
            {
                string text = ((string)value).Trim();
                return text == "1" || text.Equals("Y", StringComparison.OrdinalIgnoreCase) || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            return Convert.ToDouble(value) != 0;
        }

        public static float GetDataColumnValueAsFloat(this DataRow row, string column, float defaultValue = 0f)
        {
            object value = ColumnValue(row, column);
            return value == null ? defaultValue : Convert.ToSingle(value);
        }

        public static float GetDataColumnValueAsFloatFast(this DataRow row, int ordinal, float defaultValue = 0f)
        {
            object value = ColumnValue(row, ordinal);
            return value == null ? defaultValue : Convert.ToSingle(value);
        }

        public static double GetDataColumnValueAsDouble(this DataRow row, string column, double defaultValue = 0d)
        {
            object value = ColumnValue(row, column);
            return value == null ? defaultValue : Convert.ToDouble(value);
        }

        public static decimal GetDataColumnValueAsDecimal(this DataRow row, string column, decimal defaultValue = 0m)
        {
            object value = ColumnValue(row, column);
            return value == null ? defaultValue : Convert.ToDecimal(value);
        }

        #endregion

        #region Numbers

        /// <summary>
        /// Fixed-point text without group separators, so float.Parse reads it back.
        /// </summary>
        public static string FormatDouble(this double value, decimal decimalPlaces = 0)
        {
            return value.ToString(GetDoubleFormatString(decimalPlaces));
        }

        /// <summary>
        /// A numeric format with the given number of decimal places: 0 gives "0", 2 gives "0.00".
        /// </summary>
        public static string GetDoubleFormatString(decimal decimalPlaces)
        {
            return decimalPlaces <= 0 ? "0" : "0." + new string('0', (int)decimalPlaces);
        }

        public static bool isNumeric(string text, NumberStyles style)
        {
            double result;
            return double.TryParse(text, style, CultureInfo.CurrentCulture, out result);
        }

        public static bool isAlpha(string text)
        {
            return !string.IsNullOrEmpty(text) && text.All(char.IsLetter);
        }

        /// <summary>
        /// The value of the first run of digits in the text, 0 when it has none: "L0013" gives 13.
        /// </summary>
        public static double Val(string text)
        {
            string digits = new string((text ?? "").SkipWhile(c => !char.IsDigit(c)).TakeWhile(char.IsDigit).ToArray());
            return digits == "" ? 0 : double.Parse(digits, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds to a run of digits and keeps its width, so "0019" plus 1 gives "0020".
        /// </summary>
        public static string IncrementNumeric(string number, int increment)
        {
            long value = long.Parse(number, CultureInfo.InvariantCulture) + increment;
            return value.ToString(CultureInfo.InvariantCulture).PadLeft(number.Length, '0');
        }

        /// <summary>
        /// Counts up in letters with carry, keeping case: "A" gives "B", "AZ" gives "BA" and "ZZ"
        /// gives "AAA".
        /// </summary>
        public static string IncrementAlpha(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                if (chars[i] == 'z' || chars[i] == 'Z')
                {
                    chars[i] = chars[i] == 'z' ? 'a' : 'A';
                    continue;
                }
                chars[i]++;
                return new string(chars);
            }
            return (char.IsLower(text[0]) ? "a" : "A") + new string(chars);
        }

        /// <summary>
        /// Monday to Friday days from the first date up to the second, 0 when the second is
        /// earlier.
        /// </summary>
        public static int BusinessDaysBetween(DateTime from, DateTime to)
        {
            int days = 0;
            for (DateTime day = from.Date; day < to.Date; day = day.AddDays(1))
            {
                if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday)
                    days++;
            }
            return days;
        }

        #endregion

        #region Text and lists

        /// <summary>
        /// Splits the text at the delimiter. With removeEmpty, items are trimmed and empty ones
        /// dropped.
        /// </summary>
        public static List<string> ListFromString(this string text, char delimiter, bool removeEmpty)
        {
            List<string> items = (text ?? "").Split(delimiter).ToList();
            if (removeEmpty)
                items = items.Select(i => i.Trim()).Where(i => i != "").ToList();
            return items;
        }

        public static string ListToString(this IEnumerable<string> items, string delimiter)
        {
            return string.Join(delimiter, items);
        }

        /// <summary>
        /// The text between the first start character and the next end character after it, ""
        /// when either is missing.
        /// </summary>
        public static string GetStringBetweenCharacters(string text, char start, char end)
        {
            int from = (text ?? "").IndexOf(start);
            if (from < 0)
                return "";
            int to = text.IndexOf(end, from + 1);
            return to < 0 ? "" : text.Substring(from + 1, to - from - 1);
        }

        /// <summary>
        /// Replaces each key of the dictionary found in the text by its value.
        /// </summary>
        public static string TextSubstitutions(string text, Dictionary<string, string> substitutions)
        {
            foreach (KeyValuePair<string, string> substitution in substitutions)
                text = text.Replace(substitution.Key, substitution.Value);
            return text;
        }

        /// <summary>
        /// True when the text is a rich text (RTF) document.
        /// </summary>
        public static bool IsRtf(this string text)
        {
            return text != null && text.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal);
        }

        /// <summary>
        /// The words of a rich text document without its formatting: paragraph and line marks
        /// become line breaks, escaped characters are decoded, and font, colour, style and
        /// picture tables are dropped. Other text is returned as it is.
        /// </summary>
        public static string ToPlainText(this string text)
        {
            if (!text.IsRtf())
                return text;

            StringBuilder plain = new StringBuilder();
            Stack<bool> skipping = new Stack<bool>();
            bool skip = false;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i++];
                if (c == '{')
                {
                    skipping.Push(skip);
                }
                else if (c == '}')
                {
                    skip = skipping.Count > 0 && skipping.Pop();
                }
                else if (c == '\\' && i < text.Length)
                {
                    char next = text[i];
                    if (next == '\\' || next == '{' || next == '}')
                    {
                        if (!skip) plain.Append(next);
                        i++;
                    }
                    else if (next == '\'' && i + 2 < text.Length)
                    {
                        if (!skip) plain.Append(Encoding.GetEncoding(1252).GetString(new[] { Convert.ToByte(text.Substring(i + 1, 2), 16) }));
                        i += 3;
                    }
                    else if (next == '*')
                    {
                        skip = true;
                        i++;
                    }
                    else
                    {
                        int start = i;
                        while (i < text.Length && char.IsLetter(text[i])) i++;
                        string word = text.Substring(start, i - start);
                        int numberStart = i;
                        if (i < text.Length && (text[i] == '-' || char.IsDigit(text[i]))) i++;
                        while (i < text.Length && char.IsDigit(text[i])) i++;
                        string number = text.Substring(numberStart, i - numberStart);
                        if (i < text.Length && text[i] == ' ') i++;

                        if (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info" || word == "pict")
                            skip = true;
                        else if (!skip && (word == "par" || word == "line"))
                            plain.AppendLine();
                        else if (!skip && word == "tab")
                            plain.Append('\t');
                        else if (!skip && word == "u" && number != "")
                        {
                            plain.Append((char)(short)int.Parse(number, CultureInfo.InvariantCulture));
                            if (i < text.Length && text[i] == '?') i++;
                        }
                    }
                }
                else if (!skip && c != '\r' && c != '\n')
                {
                    plain.Append(c);
                }
            }
            return plain.ToString().TrimEnd();
        }

        public static string MakeValidFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }

        #endregion

        #region Security

        public static string GenerateSalt()
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            return Convert.ToBase64String(salt);
        }

        /// <summary>
        /// The SHA-256 hash of the text followed by the salt, as lower-case hex.
        /// </summary>
        public static string EncryptSha256WithSalt(this string text, string salt)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes((text ?? "") + (salt ?? "")));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        public static bool IsAdministrator()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Colours and images

        /// <summary>
        /// Perceived brightness from 0 (black) to 255 (white), weighting green most and blue least.
        /// </summary>
        public static int GetPerceivedColorBrightness(Color color)
        {
            return (int)Math.Sqrt(color.R * color.R * 0.241 + color.G * color.G * 0.691 + color.B * color.B * 0.068);
        }

        /// <summary>
        /// White text on dark colours, black on light ones.
        /// </summary>
        public static Color GetContrastColor(this Color color)
        {
            return GetPerceivedColorBrightness(color) < 140 ? Color.White : Color.Black;
        }

        /// <summary>
        /// A copy of the first image with the second drawn over it, stretched to its size.
        /// </summary>
        public static Image MergeTwoImages(Image image, Image overlay)
        {
            Bitmap result = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(image, 0, 0, image.Width, image.Height);
                g.DrawImage(overlay, 0, 0, image.Width, image.Height);
            }
            return result;
        }

        #endregion
    }
}
