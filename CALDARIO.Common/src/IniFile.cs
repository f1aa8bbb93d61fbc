using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace CALDARIO.Common
{
    /// <summary>
    /// Reads a Windows style ini file: [section] headers and key=value lines. Section and key
    /// names are not case sensitive; lines starting with ';' or '#' are comments.
    /// </summary>
    public class IniFile
    {
        private readonly Dictionary<string, Dictionary<string, string>> _sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The file is read once, here, in the given code page (0 is the system default). A
        /// missing file gives an empty ini, so every read returns its default.
        /// </summary>
        public IniFile(string fileName, int codePage)
        {
            if (!File.Exists(fileName))
                return;

            Dictionary<string, string> section = null;
            foreach (string rawLine in File.ReadAllLines(fileName, Encoding.GetEncoding(codePage)))
            {
                string line = rawLine.Trim();
                if (line == "" || line.StartsWith(";") || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!_sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        _sections.Add(name, section);
                    }
                    continue;
                }
                int equals = line.IndexOf('=');
                if (section == null || equals < 0)
                    continue;
                section[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
            }
        }

        public string GetString(string section, string key, string defaultValue)
        {
            Dictionary<string, string> values;
            string value;
            if (_sections.TryGetValue(section, out values) && values.TryGetValue(key, out value))
                return value;
            return defaultValue;
        }

        public int GetInteger(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetString(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }
    }
}
