/*
 * Runs a timed import of CSV files from the configured import folder into LifeCheck on its own
 * thread. Start resolves the import location and launches a thread that runs one scan at once and
 * then arms a timer for later scans. Each scan passes every *.csv file to ImportFile. ImportFile
 * opens a per-file log, checks the headings, runs the part importer, moves the file to a Processed
 * or Errors subfolder and emails the log. The log writer is a shared field that the importer's
 * event handlers append to while an import runs, and the timer is stopped and unhooked for the
 * length of each scan.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Timers;
using Infragistics.Win.UltraWinListView;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.LifeCheckIntegrator
{
    public class ImportController : LifeCheckController
    {
        /// <summary>
        /// Created on the import thread; its interval is ImportFrequencyMinutes converted to
        /// milliseconds.
        /// </summary>
        private Timer importTimer = null;
        /// <summary>
        /// Resolved once in Start from ImportLocationId and passed to every import run.
        /// </summary>
        private Location _importLocation;

        public ImportController(LifeCheckIntegratorService service, EventLog eventLog) : base(service, eventLog)
        {
        }

        private System.Timers.Timer refreshTimer = new System.Timers.Timer(60000 * 10);

        public override void Start()
        {
             LogFile.Instance.WriteTimestamped("Creating the Data Importer Controller Thread...", false);
            _eventLog.WriteEntry("LifeCheck Integrator Service Local Log is " + LogFile.Instance.FileName);
            // Looked up before the thread is started, so the first scan already has the location.
            _importLocation = Location.FindById(_serviceConfiguration.ImportLocationId);

            _mainThread = new System.Threading.Thread(ImportThreadStart);
            _mainThread.Start();
            LogFile.Instance.WriteTimestamped("Import Controller Thread Running", false);
        }

        public override void Stop()
        {
            LogFile.Instance.WriteTimestamped("Stopping the Import Controller Thread...", false);
            // Only sets the flag on the base class; this method does not touch importTimer itself.
            this.MainThreadStopped = true;
        }

        private void ImportThreadStart()
        {
            // Minutes times 60 times 1000 gives milliseconds: a frequency of 5 gives 300000 ms.
            // The first scan runs right away on this thread, and the timer only governs the later
            // ones.
            importTimer = new System.Timers.Timer(_serviceConfiguration.ImportFrequencyMinutes * 60 * 1000);
            importTimer.Elapsed += new System.Timers.ElapsedEventHandler(importTimer_Elapsed);
            DoImport();
            importTimer.Start();
        }

        private void importTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DoImport();
        }

        private void DoImport()
        {
            LogFile logFile = LogFile.Instance;
            logFile.WriteTimestamped("\n\nData Importer scanning folder '" + _serviceConfiguration.ImportFolder + "'", false);
            // Unhooking the handler and stopping the timer for the whole scan keeps a slow scan
            // from being re-entered by the next tick; both are restored at the end of this method.
            importTimer.Elapsed -= importTimer_Elapsed;
            importTimer.Stop();

            try
            {
                DirectoryInfo importFolder = new DirectoryInfo(_serviceConfiguration.ImportFolder);
                // Only files directly in the folder matching *.csv are taken, so the Logs,
                // Processed and Errors subfolders created by the import are not searched.
                FileInfo[] importFiles = importFolder.GetFiles("*.csv");

                foreach (var curImportFile in importFiles)
                {
                    logFile.WriteTimestamped("Starting import of '" + curImportFile.FullName + "'...", false);

                    // Import the file
                    try
                    {
                        ImportFile(curImportFile.FullName);
                    }
                    catch (Exception fileEx)
                    {
                        // ImportFile only throws when the part import itself fails, and by then
                        // the file has not been moved, so it is picked up again on the next scan.
                        logFile.WriteTimestamped("Failed to import '" + curImportFile.FullName + "', reason: " + fileEx.Message, false);
                        continue;
                    }

                    logFile.WriteTimestamped("Finished import of '" + curImportFile.FullName + "'...", false);
                }
            }
            catch (Exception ex)
            {
                // Reached when the folder cannot be read, for example when it does not exist. Stop
                // sets the stop flag, but the lines after this block still restart the timer, so
                // the folder is tried again on the next tick.
                logFile.WriteTimestamped("Failed to read the Import Folder " + _serviceConfiguration.ImportFolder + ", Reason: " + ex.Message, false);
                this.Stop();
            }

            // restart the timer
            logFile.WriteTimestamped("All import files processed, sleeping", true);
            // Re-attaches the handler removed at the start of the scan so later ticks run DoImport
            // again.
            importTimer.Elapsed += new System.Timers.ElapsedEventHandler(importTimer_Elapsed);
            importTimer.Start();
        }

        // Global variables to make the code a bit cleaner and easier to follow
        private StreamWriter _importLogFileWriter = null;

        /// <summary>
        /// Imports one CSV file and returns normally both on success and on validation failure. It
        /// throws only when the part import fails, after writing that failure to the per-file log
        /// and emailing it.
        /// </summary>
        private void ImportFile(string importFileName)
        {
            // Create the log file for this import, in a "log" folder
            string importLogFolderPath = Path.Combine(_serviceConfiguration.ImportFolder, "Logs");
            // The log name is the CSV name plus the current tick count, e.g. parts.csv gives
            // Logs\parts_<ticks>.log, so repeated imports of a file with the same name get
            // separate logs.
            string importLogFilePath = Path.Combine(importLogFolderPath, string.Format("{0}_{1}.log", Path.GetFileNameWithoutExtension(importFileName), DateTime.Now.Ticks));

            try
            {
                if (!Directory.Exists(importLogFolderPath))
                {
                    Directory.CreateDirectory(importLogFolderPath);
                }

                // The writer is kept in the shared field so the importer event handlers below can
                // append to it.
                _importLogFileWriter = File.CreateText(importLogFilePath);
            }
            catch (Exception ex)
            {
                LogFile.Instance.WriteTimestamped("Failed to create import file log '" + importLogFilePath + "', reason: " + ex.Message, true);
                // Without a log the file is neither validated nor moved, so it stays in the import
                // folder and is tried again on the next scan.
                return;
            }

            // Validate the import file so that we dont start processing lines unnecessarily
            // We didnt actually need to pass in a UTLV, but its useful if we need a grid to store results
            UltraListView ul = new UltraListView();
            // The list view is handed to the importer only as a constructor argument; nothing in
            // this method reads it back.
            PartImporter partImporter = new PartImporter(importFileName, ul);

            // Check we have all our columns
            string validationMessage = partImporter.ValidateImportFileHeadings(offline: true);
            // A non-empty message means the headings failed validation: the file is moved to
            // Errors and a failure email is sent without any lines being imported.
            if (!String.IsNullOrEmpty(validationMessage))
            {
                // Copy file to 'invalids' folder and generate notifications
                HandleInvalidImportFile(_importLogFileWriter, importFileName, validationMessage);
                // Closing flushes the writer so the attached log is complete, and nulling it makes
                // the event handlers skip writing.
                _importLogFileWriter.Close();
                _importLogFileWriter = null;
                EmailLogFile(false, importFileName, importLogFilePath);
                return;
            }

            // Add the listeners for the update/create events
            partImporter.OnImportLineProcessed += partImporter_OnImportLineProcessed;
            // These handlers only write to _importLogFileWriter. They are attached to a new
            // PartImporter on each call.
            partImporter.OnPartCreated += partImporter_OnPartCreated;
            partImporter.OnPartUpdated += partImporter_OnPartUpdated;
            partImporter.OnComponentCreated += partImporter_OnComponentCreated;
            partImporter.OnImportLineMessage += partImporter_OnImportLineMessage;

            // Begin the import
            try
            {
                partImporter.DoImport(null,
                    _serviceConfiguration.CreateNewParts,
                    _serviceConfiguration.UpdateExistingParts,
                    _importLocation,
                    _serviceConfiguration.DistanceUnits);
            }
            catch (Exception ex)
            {
                // The failure is written to the per-file log and emailed before rethrowing, so
                // DoImport also records it in the service log and moves on to the next file; the
                // CSV itself is not moved.
                _importLogFileWriter.WriteLine("Import of '" + importFileName + "' failed, reason: " + ex.Message);
                _importLogFileWriter.Close();
                _importLogFileWriter = null;
                EmailLogFile(false, importFileName, importLogFilePath);
                throw;
            }

            // Rename the processed file and move to 'processed' folder
            HandleProcessedImportFile(importFileName);
            // The success email is still sent if moving to Processed failed, since
            // HandleProcessedImportFile only logs a move error.
            _importLogFileWriter.Close();
            _importLogFileWriter = null;

            // Send a notification as required
            EmailLogFile(true, importFileName, importLogFilePath);
        }

        /// <summary>
        /// Sends the per-import log as an attachment to the semicolon-separated list in EmailLogs.
        /// The success flag picks the wording for an imported file; otherwise the wording is for a
        /// file that was not imported.
        /// </summary>
        private void EmailLogFile(bool success, string importFileName, string logFileName)
        {
            // An empty EmailLogs turns these notifications off.
            if (_serviceConfiguration.EmailLogs == string.Empty)
            {
                return; // no email list
            }

            string bodyString;
            if (success)
            {
                bodyString = "The import file '" + importFileName +
                             "' was successfully imported into LifeCheck.  The log file '" + logFileName +
                             "' was created with further detail and is attached." + "\n\n" +
                             "Please check the log file for details of any errors in the import file which were handled";
            }
            else
            {
                bodyString = "The import file '" + importFileName +
                             "' contained validation errors and was NOT imported into LifeCheck.  The log file '" + logFileName +
                             "' was created with further detail and is attached.";
            }
            
            // Splitting drops empty entries, so "a;;b;" gives the two recipients a and b. Result
            // blocks the calling thread until the send finishes, and a non-empty returned string
            // is treated as the error text.
            string error = Notification.SendEmail(
                                   _serviceConfiguration.EmailLogs.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                                   "LifeCheck Data Import Notification",
                                    bodyString,
                                    false,
                                    new List<string>() { logFileName }).Result;
            if (error != string.Empty)
            {
                LogFile.Instance.WriteTimestamped(error, true);
                return;
            }
        }
  
        /// <summary>
        /// The handlers below write importer events into the current file's log; the null check
        /// skips writing when no log is open.
        /// </summary>
        private void partImporter_OnComponentCreated(Component component)
        {
            _importLogFileWriter?.WriteLine("Component [" + component.PartNumber + "] Life Code ["+component.LifeCode+"] CREATED");
        }

        private void partImporter_OnPartCreated(Part part)
        {
            _importLogFileWriter?.WriteLine("Part [" + part.PartNumber + "] CREATED");
        }

        private void partImporter_OnImportLineMessage(string msg)
        {
            _importLogFileWriter?.WriteLine(msg);
        }

        private void partImporter_OnPartUpdated(Part part, string description)
        {
            _importLogFileWriter?.WriteLine("Part [" + part.PartNumber + "] UPDATED [" + description);
        }

        private void partImporter_OnImportLineProcessed()
        {
            // noop
        }

        /// <summary>
        /// Moves an imported file into a Processed folder beside it, renamed with a tick suffix,
        /// e.g. parts.csv becomes Processed\parts_&lt;ticks&gt;.csv. A failed move is only logged,
        /// which leaves the file in place to be imported again on the next scan.
        /// </summary>
        private void HandleProcessedImportFile(string filename)
        {
            string processedFolderPath = Path.Combine(Path.GetDirectoryName(filename), "Processed");
            string processedFileName = Path.Combine(processedFolderPath, string.Format("{0}_{1}.csv", Path.GetFileNameWithoutExtension(filename), DateTime.Now.Ticks));

            try
            {
                if (!Directory.Exists(processedFolderPath))
                {
                    Directory.CreateDirectory(processedFolderPath);
                }
                File.Move(filename, processedFileName);
            }
            catch (Exception ex)
            {
                LogFile.Instance.WriteTimestamped("Import File '" + filename + "' Could not be re-located to the 'Processed' folder, reason: " + ex.Message, true);
                return;
            }
        }

        /// <summary>
        /// Writes the validation error to both the per-file log and the service log. It then moves
        /// the file to an Errors folder beside it, using the same tick-suffix naming as
        /// HandleProcessedImportFile. If the move fails, the file stays and fails validation again
        /// on the next scan.
        /// </summary>
        private void HandleInvalidImportFile(StreamWriter logFw, string filename, string error)
        {
            string strErr = "Import File '" + filename + "' Failed Validation, reason: " + error;
            logFw.WriteLine(strErr);
            LogFile.Instance.WriteTimestamped(strErr, true);

            string invalidsFolderPath = Path.Combine(Path.GetDirectoryName(filename), "Errors");
            string invalidsFileName = Path.Combine(invalidsFolderPath, string.Format("{0}_{1}.csv", Path.GetFileNameWithoutExtension(filename), DateTime.Now.Ticks));
            
            // move the file
            try
            {
                if (!Directory.Exists(invalidsFolderPath))
                {
                    Directory.CreateDirectory(invalidsFolderPath);
                }
                File.Move(filename, invalidsFileName);
            }
            catch (Exception ex)
            {
                LogFile.Instance.WriteTimestamped("Import File '" + filename + "' Could not be re-liocated to the 'errors' folder, reason: " + ex.Message, true);
                return;
            }
        }
    }
}
