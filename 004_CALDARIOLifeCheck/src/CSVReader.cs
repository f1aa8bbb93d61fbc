using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Reads a comma separated file one record at a time. A field in double quotes may hold
    /// commas, line breaks and doubled quotes ("").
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

            var fields = new List<string>();
            var field = new StringBuilder();
            bool inQuotes = false;
            int i = 0;
            while (true)
            {
                if (i >= line.Length)
                {
                    if (inQuotes)
                    {
                        // A quoted field goes on over the line break.
                        string next = _reader.ReadLine();
                        if (next != null)
                        {
                            field.Append(Environment.NewLine);
                            line = next;
                            i = 0;
                            continue;
                        }
                    }
                    fields.Add(field.ToString());
                    return fields.ToArray();
                }

                char c = line[i++];
                if (inQuotes)
                {
                    if (c == '"')
                    {
                        if (i < line.Length && line[i] == '"')
                        {
                            field.Append('"');
                            i++;
                        }
                        else
                        {
                            inQuotes = false;
                        }
                    }
                    else
                    {
                        field.Append(c);
                    }
                }
                else if (c == '"')
                {
                    inQuotes = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
        }

        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
