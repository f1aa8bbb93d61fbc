using System;
using System.ServiceProcess;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using CALDARIO.DataAccess;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.LifeCheckIntegrator
{
	/// <summary>
	/// Windows service that loads its configuration, opens the database connection, then runs the
	/// import and report controllers. Any failure during setup stops the service again.
	/// </summary>
	public class LifeCheckIntegratorService : ServiceBase
	{
		private System.ComponentModel.IContainer components;

		private EventLog eventLog1;

		public LifeCheckIntegratorService()
		{
			InitializeComponent();

			// Need to remove the existing event source because existing event source might point to a different log file
			try
			{
				// delete the old logging configuration, we dont use it anymore
				if (!EventLog.SourceExists("LifeCheck Integrator Service"))
					EventLog.DeleteEventSource("LCIServiceSource");

				// Errors while deleting old sources are swallowed so that tidying up never blocks
				// startup.
				if (EventLog.SourceExists("LifeCheckIntegratorLog"))
					EventLog.DeleteEventSource("LifeCheckIntegratorLog");
			}
			catch (Exception)
			{
				// ignore, just tidying up
			}

			// This is outside the try, so an exception here escapes the constructor and the
			// service is never created.
			if (!EventLog.SourceExists("LifeCheck Integrator Service"))
				EventLog.CreateEventSource("LifeCheck Integrator Service", "LCIServiceLog");
			
			eventLog1.Source = "LifeCheck Integrator Service";
			eventLog1.Log = "LCIServiceLog";
			// When the log is full, the oldest entries are overwritten. The retention value of 0
			// has no effect under this policy.
			try
			{
				eventLog1.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0);
			}
			catch (NotSupportedException)
			{
				// Mono's event logs (MONO_EVENTLOG_TYPE) have no overflow policy to set
			}
		}

		public LifeCheckServiceConfiguration ServiceConfiguration { get; private set; }

		protected override void OnStart(string[] args)
		{
			eventLog1.WriteEntry("Service is Starting...");
			
			LogFile logOutput = LogFile.Instance;
			
			// set the cwd to the same folder as the module
			Process process = Process.GetCurrentProcess();
			// Services do not start in their executable's folder, so relative paths are resolved
			// from here. The program's own folder, not the main module's: under mono-service that is mono.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			
			// load configuration 
			try
			{
				this.ServiceConfiguration = new LifeCheckServiceConfiguration();

				string configurationLoadResult = ServiceConfiguration.Load();

				// Load returns an empty string on success and a reason text otherwise.
				if (configurationLoadResult != "")
				{
					LogFile.Instance.WriteTimestamped("LifeCheckController: Failed to load configuration, reason: " + configurationLoadResult + " - Cannot continue...", true);
					eventLog1.WriteEntry("Failed to load configuration file '" + ServiceConfiguration.Filename +
						"', reason: " + configurationLoadResult + ".  The service will now Stop ");
					// Return after Stop so that OnStart does not go on without a configuration.
					this.Stop();
					return;
				}
			}
			catch (Exception e)
			{
				eventLog1.WriteEntry("Exception loading the configuration file '" + ServiceConfiguration.Filename + 
					"', reason: " + e.Message + " " + e.StackTrace +
					".  The service will now Stop ");
				this.Stop();
				return;
			}

			//
			// load data access sub-system
			//
			try
			{
				// A trusted connection uses the Windows account and needs no password. Otherwise
				// the stored password is decrypted here.
				string password = ServiceConfiguration.ServerTrustedConnection ? "" : new SimpleAES().DecryptString(ServiceConfiguration.ServerPassword);

				LifeCheckDataAccess dataAccess = new LifeCheckDataAccess();

				if (dataAccess.DatabaseConnection == null)
				{
					eventLog1.WriteEntry("Connection is NULL");
					this.Stop();
					return;
				}

				dataAccess.DatabaseConnection.WinFormsMode = false;
				// Connection settings are applied only after the null check above.
				dataAccess.ResetConnection(ServiceConfiguration.ServerName, ServiceConfiguration.ServerDatabase, false, ServiceConfiguration.ServerTrustedConnection,
					ServiceConfiguration.ServerUsername, password, "", "");

				dataAccess.DatabaseConnection.PrefixIdWithTable = true;
			}
			catch (Exception e)
			{
				eventLog1.WriteEntry("Exception initialising the database connection, reason: " + e.Message + " " + e.StackTrace +
					".  The service will now Stop ");

				this.Stop();
				return;
			}

			// Both flags start false, so if starting throws, the service is stopped after the
			// wait.
			bool importTaskStarted = false;
			bool reportTaskStarted = false;
		
			try
			{
				// start importer thread
				importTaskStarted = StartImporterTask();

				if (importTaskStarted)
				{
					logOutput.WriteTimestamped("Data Importer Task Started Successfully", true);
				}
				else
				{
					logOutput.WriteTimestamped("Data Importer Task Failed to Start", true);
				}

				// start reportrunner thread
				reportTaskStarted = StartReportRunnerTask();

				if (reportTaskStarted)
				{
					logOutput.WriteTimestamped("Report Runner Task Started Successfully", true);
				}
				else
				{
					logOutput.WriteTimestamped("Report Runner Task Failed to Start", true);
				}

				// send the web hook events (when 'Use Integration Service ONLY' is set, as the processor decides)
				webHookEventProcessor = new WebHookEventProcessor(WebHookEventProcessor.ProcessorRole.IntegrationService);
				webHookEventProcessor.Start();
			}
			catch (Exception e)
			{
				logOutput.WriteTimestamped("Exception occurred in [OnStart], Exception Text is " + e.Message, true);
			}

			// give the threads a few secs to start properly
			Thread.Sleep(5000);

			// A controller whose main thread stopped within the 5-second wait counts as failed,
			// even if Start returned true.
			importTaskStarted = importTaskStarted && importController.MainThreadStopped == false;
			reportTaskStarted = reportTaskStarted && reportRunnerController.MainThreadStopped == false;

			// If either controller fails, the whole service stops.
			if (!importTaskStarted || !reportTaskStarted)
			{
				logOutput.WriteTimestamped("One or more of the LifeCheck Service Tasks have failed to start, the service will now be stopped", true);
				eventLog1.WriteEntry("One or more of the LifeCheck Service Tasks have failed to start, the service will now be stopped");
				Stop();
			}

			// Finished
			eventLog1.WriteEntry("The LifeCheck Integrator Service has started");
		}

		protected override void OnStop()
		{
			CloseControllers();
		}

		protected override void OnShutdown()
		{
			CloseControllers();
		}

		/// <summary>
		/// OnStop and OnShutdown both call this. A controller may still be null when setup stopped
		/// early, but the stop messages are written regardless.
		/// </summary>
		protected void CloseControllers()
		{
			// stop importer thread
			if (importController != null)
				importController.Stop();
			eventLog1.WriteEntry("The Data Importer Task has stopped");
			LogFile.Instance.WriteTimestamped(" The Data Importer Task has stopped", true);
		
			// stop reportrunner thread
			if (reportRunnerController != null)
				reportRunnerController.Stop();
			eventLog1.WriteEntry("The Report Runner Task has stopped");
			LogFile.Instance.WriteTimestamped("The Report Runner Task has stopped", true);

			webHookEventProcessor?.Dispose();
		}

		// controllers are worker processes running on separate threads

		// data importer controller
		private ImportController importController;

		// report runner controller
		private ReportRunnerController reportRunnerController;

		// web hook event sender
		private WebHookEventProcessor webHookEventProcessor;

		/// <summary>
		/// Returns true whenever Start returns. Failures after that are only seen by OnStart
		/// through MainThreadStopped.
		/// </summary>
		private bool StartImporterTask()
		{
			eventLog1.WriteEntry("Starting Data Importer Task", EventLogEntryType.Information);
			LogFile.Instance.WriteTimestamped("Starting Data Importer Task", true);
			
			importController = new ImportController(this, eventLog1);
			importController.Start();

			eventLog1.WriteEntry("Data Importer Task Started", EventLogEntryType.Information);
			LogFile.Instance.WriteTimestamped("Data Importer Task Started", true);
			return true;
		}

		private bool StartReportRunnerTask()
		{
			eventLog1.WriteEntry("Starting Report Runner Task", EventLogEntryType.Information);
			LogFile.Instance.WriteTimestamped("Starting Report Runner Task", true);
		
			reportRunnerController = new ReportRunnerController(this, eventLog1);
			reportRunnerController.Start();
			eventLog1.WriteEntry("Report Runner Task Started", EventLogEntryType.Information);
			LogFile.Instance.WriteTimestamped("Report Runner Task Started", true);
			return true;
		}

		/// <summary>
		/// Only logs and stops nothing. Both controllers must already exist.
		/// </summary>
		private void CheckTasks()
		{
			// Check to see if any tasks have failed
			if (importController.MainThreadStopped)
			{
				eventLog1.WriteEntry("Import Controller Task Has Stopped", EventLogEntryType.Information);
				LogFile.Instance.WriteTimestamped("Import Controller Task Has Stopped, Service will Close", true);
			}
			
			if (reportRunnerController.MainThreadStopped)
			{
				eventLog1.WriteEntry("Report Runner Task Has Stopped", EventLogEntryType.Information);
				LogFile.Instance.WriteTimestamped("Report Runner Task Has Stopped, Service will Close", true);
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.eventLog1 = new EventLog();
			((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
			this.ServiceName = "Service1";
			((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();

		}
		#endregion
	}
}
