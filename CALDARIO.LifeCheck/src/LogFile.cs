using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;


namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// All state is static. Every LogFile, including ones made with the public constructor, shares
    /// one file name, one writer and one timer table.
    /// </summary>
    public sealed class LogFile
    {
        // Fields
        private static readonly object _lock = new object();
        private static readonly object padlock = new object(); // Kept for backward compat

        private static LogFile _instance;
        private static string _fileName = "";             // Path to the log file
        private static StreamWriter _fileWriter = null; // Writer

        // Track stopwatches by name
        private static readonly Dictionary<string, Stopwatch> _timers = new Dictionary<string, Stopwatch>();

        /// <summary>
        /// Gets or sets the level of effort in tracing in a log file. Higher more verbose trace. 
        /// Level 1 is the default trace setting. Level 9 is the most verbose. 
        /// Level 10 is assertion only. This allows the program to be run in verbose trace mode without 
        /// commenting out all assertion statements.
        /// </summary>
        public int TriggerValue { get; set; }

        /// <summary>
        /// Gets the path to the log file.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }

        // Private constructor for lazy singleton
        private LogFile()
        {
        }

        // Constructor for testing
        public LogFile(string filename)
        {
            _fileName = filename;
        }


        /// <summary>
        /// Sets the log file and mode.
        /// </summary>
        /// <param name="fileName">Path to the log file.</param>
        /// <param name="append">Whether to append (true) or truncate (false).</param>
        public static void Initialise(string fileName, bool append = false)
        {
            lock (_lock)
            {
                if (_instance != null)
                    throw new InvalidOperationException("LogFile already initialised");
                _instance = new LogFile(fileName);
                Open(append);
            }
        }

        /// <summary>
        /// Gets a reference to the Log File.
        /// </summary>
        public static LogFile Instance
        {
            // If Initialise was never called, the first access truncates and logs to the default
            // file chosen in Open.
            get
            {
                // Multithreading support (but has a lazy init pattern initialisation)
                lock (padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new LogFile();
                        Open();            // Open file in truncate mode
                    }
                    return _instance;
                }
            }
        }

        private static void Open(bool append = false)
        {
            if (string.IsNullOrEmpty(_fileName))
            {
                // For example, a product named X logs to X.log on the desktop.
                _fileName = System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    System.Windows.Forms.Application.ProductName) + ".log";
            }
            try
            {
                var mode = append ? FileMode.Append : FileMode.Create;
                var fileStream = new FileStream(_fileName, mode, FileAccess.Write, FileShare.Read);
                // AutoFlush is on, so for writers opened here Write's flush flag changes nothing.
                // FileShare.Read lets other programs read the log while it is open.
                _fileWriter = new StreamWriter(fileStream) { AutoFlush = true };

                // Add spacing only if appending to an existing file
                if (append && fileStream.Length > 0)
                {
                    _fileWriter.WriteLine();
                }

                _fileWriter.WriteLine(string.Format("-- SESSION STARTED {0} ---", DateTime.Now));
            }
            catch (Exception)
            {
                // Disable logging if cannot open
                _fileWriter = null;
            }
        }

        private void ReopenFile()
        {
            var fileStream = new FileStream(_fileName, FileMode.Open, FileAccess.Write, FileShare.Read);
            fileStream.Seek(0, SeekOrigin.End);
            _fileWriter = new StreamWriter(fileStream);
        }

        /// <summary>
        /// Does nothing if the log could not be opened or has been closed.
        /// </summary>
        public void Write(string text, bool flush)
        {
            if (_fileWriter == null)
                return;
            _fileWriter.WriteLine(text);
            if (flush)
                _fileWriter.Flush();
        }

        /// <summary>
        /// Writes a timestamped text entry.
        /// </summary>
        /// <param name="text">String to write.</param>
        public void WriteTimestamped(string text, bool flush=false)
        {
            var writeText = string.Format("{0}     {1}", DateTime.Now, text);
            Write(writeText, flush);
        }

        /// <summary>
        /// Flush content in buffer
        /// </summary>
        public void Flush()
        {
            if (_fileWriter != null)
                _fileWriter.Flush();
        }

        /// <summary>
        /// Close the LogFile.
        /// </summary>
        public void Close()
        {
            if (_fileWriter != null)
            {
                _fileWriter.Flush();
                _fileWriter.Close();
                _fileWriter = null;
            }
        }

        /// <summary>
        /// Reads the entire log file
        /// </summary>
        /// <returns></returns>
        public static string GetLogFileText()
        {
            var path = string.IsNullOrEmpty(_fileName)
                ? Path.Combine(Application.StartupPath, Application.ProductName) + ".txt"
                : _fileName;
            using (var fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(fileStream))
                return reader.ReadToEnd();
        }


        /// <summary>
        /// The first call with a name starts a timer, and the next call with the same name stops it
        /// and logs the elapsed time. _timers has no lock, so calls must come from one thread.
        /// </summary>
        public void TimeAction(string name, string description = null)
        {
            // Bypass if trace is disabled
            if (GlobalSettings.Instance == null ||
                !GlobalSettings.Instance.TraceEnabled)
                return;

            if (_timers.TryGetValue(name, out Stopwatch sw))
            {
                // Stop timing
                sw.Stop();
                _timers.Remove(name);

                // Build indentation based on number of running timers
                int indentLevel = Math.Max(_timers.Count, 0);
                string indent = new string(' ', indentLevel * 3);

                // Write to the log
                string text = $"{indent}[Trace] {name} COMPLETED in {sw.ElapsedMilliseconds} ms / {sw.ElapsedTicks} Ticks.";
                // Goes through Instance, so timing before Initialise creates the default log file.
                Instance.WriteTimestamped(text, true);
            }
            else
            {
                // Start timing
                _timers[name] = new Stopwatch();
                _timers[name].Start();

                // Build indentation based on number of running timers
                int indentLevel = Math.Max(_timers.Count - 1, 0);
                string indent = new string(' ', indentLevel * 3);

                Instance.WriteTimestamped($"{indent}[Trace] '{name}'  STARTED", true);

                if (!string.IsNullOrEmpty(description))
                    Instance.WriteTimestamped($"{indent}[Trace] Description: {description}", true);
            }
        }
    }
}
