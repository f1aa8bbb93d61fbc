using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CALDARIO.Common
{
    /// <summary>
    /// Reads a comma separated file one record at a time. A field in double quotes may hold
    /// commas, line breaks and doubled quotes ("") standing for one quote.
    /// </summary>
    public class CSVReader : IDisposable
    {
        private readonly StreamReader _reader;

        public CSVReader(string fileName)
        {
            _reader = new StreamReader(fileName, Encoding.Default, true);
        }

        /// <summary>
        /// The fields of the next record, or null at the end of the file.
        /// </summary>
        public string[] GetCSVLine()
        {
            string line = _reader.ReadLine();
            if (line == null)
                return null;

            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            int i = 0;
            while (true)
            {
                if (i == line.Length)
                {
                    if (!quoted)
                        break;
                    // A quoted field goes on over the line break.
                    string next = _reader.ReadLine();
                    if (next == null)
                        break;
                    field.Append(Environment.NewLine);
                    line = next;
                    i = 0;
                    continue;
                }
                char c = line[i++];
                if (quoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (i < line.Length && line[i] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                    field.Append(c);
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
