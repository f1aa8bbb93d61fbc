/*
 * Runs saved LifeCheck report definitions on a timer and saves their results as spreadsheets.
 * Start launches a thread that runs one pass at once and then arms a timer for later passes. Each
 * pass loads every *.lcr file in the reports folder and passes the offline reports that are due to
 * RunReport. RunReport builds a component tree from the report's results, exports it to an .xlsx
 * file in the report's offline folder, optionally emails it, and records the run time back into
 * the report file. The timer is stopped and unhooked for the length of a pass and restored at the
 * end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using CALDARIO.Common;
using CALDARIO.LifeCheck;

namespace CALDARIO.LifeCheck.LifeCheckIntegrator
{
    public class ReportRunnerController : LifeCheckController
    {
        System.Timers.Timer _timer = null;

        public ReportRunnerController(LifeCheckIntegratorService service, EventLog eventLog) : base(service, eventLog)
        {
        }

        public override void Start()
        {
            LogFile.Instance.WriteTimestamped("Creating the Report Runner Controller Thread...", false);
            _mainThread = new Thread(new ThreadStart(ReportRunnerThreadStart));
            _mainThread.Start();
            LogFile.Instance.WriteTimestamped("Report Runner Controller Thread Running", false);
        }

        public override void Stop()
        {
            LogFile.Instance.WriteTimestamped("Stopping the Report Runner Controller Thread...", false);
            // Only sets the base-class flag; the timer is not stopped here.
            this.MainThreadStopped = true;
        }

        private void ReportRunnerThreadStart()
        {
            // Minutes times 60 times 1000 gives milliseconds, e.g. 60 minutes gives 3600000 ms;
            // the first pass runs right away, before the timer starts.
            _timer = new System.Timers.Timer(_serviceConfiguration.ReportFrequencyMinutes * 60 * 1000);
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            DoRunReports();
            _timer.Start();
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DoRunReports();
        }

        private void DoRunReports()
        {
            // Stopping and unhooking the timer while reports run keeps a long pass from
            // overlapping the next tick.
            _timer.Elapsed -= timer_Elapsed;
            _timer.Stop();

            // An exception here, such as a missing reports folder, is logged and no reports run
            // this time, but the timer is still restarted.
            FileInfo[] reportFiles;
            try
            {
                DirectoryInfo diReports = new DirectoryInfo(_serviceConfiguration.ReportsFolder);
                reportFiles = diReports.GetFiles("*.lcr");
            }
            catch (Exception ex)
            {
                LogFile.Instance.WriteTimestamped("An exception occured reading the Reports Folder.  The error was " + ex.Message + ".\n\n" + ex.StackTrace, true);
                reportFiles = new FileInfo[0];
            }

            LogFile.Instance.WriteTimestamped(string.Format("Report Runner - checking Reports Folder, {0} possible reports to run found", reportFiles.Length), true);

            foreach (FileInfo fiReport in reportFiles)
            {
                LifeReport report = new LifeReport();

                try
                {
                    report.Load(fiReport.FullName);

                    // Reports not in offline mode are skipped.
                    if (!(report.OfflineMode)) continue;

                    // A report is due when more days than OfflineDays have passed since its last
                    // run, counting fractions: with OfflineDays 7, a run 7.5 days ago is due and
                    // one exactly 7 days ago is not.
                    if ((DateTime.Now - report.OfflineLastRun).TotalDays > report.OfflineDays)
                    {
                        RunReport(fiReport.FullName, report);
                    }
                }
                catch (Exception)
                {
                    // Any error that reaches here is dropped without logging, and the pass moves
                    // on to the next file.
                    continue;
                }
            }

            _timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            _timer.Start();
        }

        /// <summary>
        /// Each step logs and returns on failure before OfflineLastRun is saved, so a failed report
        /// stays due and is retried on the next pass.
        /// </summary>
        private void RunReport(string reportFilePath, LifeReport report)
        {
            LogFile.Instance.WriteTimestamped("Running Report '" + report.Name + "'", true);

            ComponentList cl = null;
            try
            {
                cl = report.RunReport();
            }
            catch (Exception ex)
            {
                LogFile.Instance.WriteTimestamped("An exception occured running the Report '" + report.Name + "'.  The error was " + ex.Message + ".\n\n" + ex.StackTrace, true);
                return;
            }

            // Create a worker tree object and give it the column defs and data necessary to populate correctly
            var ct = new ComponentTree();
            try
            {
                ct.InitializeDisplay(BasicComponentTree.DISPLAYMODE.showlife, report.DisplayColumns, report.DisplayColumns, false, true);
                ct.BeginUpdate();
                ct.RefreshTree(cl, false, null);
                ct.EndUpdate();
            }
            catch (Exception ex)
            {
                LogFile.Instance.WriteTimestamped("An exception occured creating the worker tree.  The error was " + ex.Message + ".\n\n" + ex.StackTrace, true);
                return;
            }

            // Expand the treeview
            ct.ExpandAll();
            ct.Visible = false;

            // Now save it as a spreadsheet (appending a unique count into its name if not unique
            string saveFileName = "";
            try
            {
                int lastCount = 1;
                // get a unique filename
                saveFileName = Path.Combine(report.OfflineFolder, string.Format("{0}_{1:yyyyMMdd}.xlsx", report.Name, DateTime.Today));
                // Today's name is tried first, then a counter is appended from 1 upward until a
                // free name is found: if Sales_<yyyyMMdd>.xlsx exists, Sales_<yyyyMMdd>_1.xlsx is
                // tried next, then _2.
                while (File.Exists(saveFileName))
                {
                    saveFileName = Path.Combine(report.OfflineFolder, string.Format("{0}_{1:yyyyMMdd}_{2}.xlsx", report.Name, DateTime.Today, lastCount++));
                }
                // The first argument carries the name without any counter; only the file path is
                // made unique.
                ct.ExportToXLS(string.Format("{0}_{1:yyyyMMdd}", report.Name, DateTime.Today), saveFileName);
            }
            catch (Exception ex)
            {
                LogFile.Instance.WriteTimestamped("An exception occurred while saving the Report '" + report.Name + "' to '" + saveFileName + "'.  The error was " + ex.Message + ".\n\n" + ex.StackTrace, true);
                return;
            }

            // Send an email if required
            if (report.OfflineEmail != "")
            {
                // A send error is logged inside EmailReport and does not stop the run time from
                // being saved.
                LogFile.Instance.WriteTimestamped("Report Defined for email to '" + report.OfflineEmail + "'", true);
                EmailReport(report, saveFileName);
            }

            // Update the Last RunTime, and save the report
            report.OfflineLastRun = DateTime.Now;
            // Saving the updated OfflineLastRun into the .lcr file is what keeps the report from
            // being due again until OfflineDays have passed.
            report.Save(reportFilePath, false);
            LogFile.Instance.WriteTimestamped("Report Generated and saved to '" + reportFilePath + "'", true);
        }

        /// <summary>
        /// Sends the exported file to the semicolon-separated OfflineEmail list. First it passes
        /// the subject and body through Utility.TextSubstitutions with [NAME] mapped to the report
        /// name and [DATE] to the current local date and time.
        /// </summary>
        private void EmailReport(LifeReport report, string reportFile)
        {
            string subject = report.OfflineEmailSubject;
            string body = report.OfflineEmailBody;
            bool isHtml = report.OfflineEmailIsHtml;
            // "Email Body" can contain specific substitutions embedded in the text, make them here
            // Define them in a dictionary class
            Dictionary<string, string> textSubs = new Dictionary<string, string>();
            textSubs.Add("[NAME]", report.Name);
            textSubs.Add("[DATE]", DateTime.Now.ToString());
            subject = Utility.TextSubstitutions(subject, textSubs);
            body = Utility.TextSubstitutions(body, textSubs);

            // Empty entries are dropped from the split, and Result blocks until the send finishes;
            // a non-empty returned string is logged as the error.
            string error = Notification.SendEmail(
                report.OfflineEmail.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                subject,
                body,
                isHtml,
                new List<string>() { reportFile }).Result;
            if (error != string.Empty)
            {
                LogFile.Instance.WriteTimestamped(error, true);
                return;
            }
        }
    }
}
