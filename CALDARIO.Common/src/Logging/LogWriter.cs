using System;
using System.Globalization;
using System.IO;

namespace CALDARIO.Common.Logging
{
    /// <summary>
    /// Appends lines to a log file, one writer at a time; the folder is made when missing. A log
    /// that cannot be written is skipped, so logging never stops the program.
    /// </summary>
    public class LogWriter
    {
        private readonly object _lock = new object();
        private readonly string _fileName;

        public LogWriter(string fileName)
        {
            _fileName = fileName;
        }

        public void Write(string level, string source, string message)
        {
            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}",
                DateTime.Now, level, source, message);
            lock (_lock)
            {
                try
                {
                    string folder = Path.GetDirectoryName(_fileName);
                    if (!string.IsNullOrEmpty(folder))
                        Directory.CreateDirectory(folder);
                    File.AppendAllText(_fileName, line + Environment.NewLine);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
