using System;
using CALDARIO.Common.Logging;

namespace CALDARIO.Common
{
    /// <summary>
    /// The program's log: each entry is one time-stamped line with its level and source, written
    /// to LifeCheck\LifeCheck.log in the user's local application data folder.
    /// </summary>
    public static class Logger
    {
        private static readonly LogWriter _writer = new LogWriter(
            System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LifeCheck", "LifeCheck.log"));

        public static void Info(string message, string source)
        {
            _writer.Write("INFO", source, message);
        }

        public static void Error(string message, string source)
        {
            _writer.Write("ERROR", source, message);
        }
    }
}
