/*
 * Drives the service control form from start to finish in a desktop session. First a missing
 * import folder is refused. Then a real start launches the service process, whose id the lock file
 * holds, and Stop and Remove must leave the right buttons enabled. Every dialog is queued with
 * session.Answer before the click that raises it, and session.Dialogs records each message shown,
 * in order. The second test saves the import interval through OK, reads it back from the
 * configuration file, and then restores that file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Forms.Admin;
using Xunit;
using static Desktop.Tests.DesktopSession;

namespace Desktop.Tests
{
	public class ServiceControlTests
	{
		[Fact]
		public void IntegrationServiceControlStartsShowsAndStopsTheService()
		{
			using (var session = new DesktopSession())
			{
				// the installation's folders beside the program (the test host's own folder is not the program's)
				string folder = AppDomain.CurrentDomain.BaseDirectory, lockFile = Path.Combine(folder, LifeCheckIntegratorServiceController.LCI_ServiceExe + ".lock"), serviceFile = Path.ChangeExtension(lockFile, ".service");
				// A .service file left over from an earlier run is deleted, so the later checks
				// for its absence depend on this run only.
				File.Delete(serviceFile);
				GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.ReportsFolder, Path.Combine(folder, "Reports"), true);
				Directory.CreateDirectory(Path.GetDirectoryName(LifeCheckIntegratorServiceController.LCI_ServiceLog)); // the service writes its log where that folder exists
				var form = new FormServiceControl();
				form.Show(session.Start());
				Func<string, Button> button = name => Find<Button>(form, name);
				Assert.True(button("bnStart").Enabled && !button("bnStop").Enabled);

				// an import folder that does not exist is refused; with the installation's one the service starts and shows running
				Find<TextBox>(form, "tbImportRootFolder").Text = Path.Combine(folder, "NoSuchFolder");
				// The message box is modal, so its answer has to be queued before the click that
				// shows it. The session matches the answer to the box by this text.
				session.Answer("The folder specified as the import Root does not exist", DialogResult.OK);
				button("bnStart").PerformClick();
				// A refused start must not create the .service file.
				Assert.False(File.Exists(serviceFile));
				Find<TextBox>(form, "tbImportRootFolder").Text = Path.Combine(folder, "Import");
				button("bnStart").PerformClick();
				Assert.True(button("bnStop").Enabled && !button("bnStart").Enabled);
				// The lock file holds the service's process id. On Linux, /proc/<pid>/cmdline
				// gives that process's command line, which must name the service executable.
				string process = "/proc/" + File.ReadAllText(lockFile).Trim() + "/cmdline";
				Assert.Contains(LifeCheckIntegratorServiceController.LCI_ServiceExe, File.ReadAllText(process));
				// View Log: the service's log has no program associated with it here, which is reported
				Assert.True(WaitFor(() => File.Exists(LifeCheckIntegratorServiceController.LCI_ServiceLog)));
				session.Answer("No application is associated", DialogResult.OK);
				button("bnViewLog").PerformClick();

				// stopped, then removed
				button("bnStop").PerformClick();
				Assert.True(button("bnStart").Enabled && button("bnRemove").Enabled && !button("bnStop").Enabled);
				// After Stop, the process's /proc entry is either gone or, for an exited process
				// not yet reaped, has an empty command line.
				Assert.True(!File.Exists(process) || File.ReadAllText(process) == "");
				button("bnRemove").PerformClick();
				Assert.True(button("bnStart").Enabled && !button("bnRemove").Enabled && !File.Exists(serviceFile));
				// Exactly two dialogs were shown, the refused folder and the View Log error, and
				// the View Log error came last.
				Assert.Equal("MessageBoxForm: Open File: No application is associated with this type of file.", session.Dialogs.Last());
				Assert.Equal(2, session.Dialogs.Count);
			}
		}

		[Fact]
		public void IntegrationServiceControlSavesTheImportInterval()
		{
			// A fresh configuration gives the file name the form will write, so the test knows
			// which file to save and restore.
			string file = new LifeCheckServiceConfiguration().Filename;
			// null records that no file existed, so the finally block deletes the file instead of
			// rewriting it.
			string saved = File.Exists(file) ? File.ReadAllText(file) : null;
			try
			{
				using (var session = new DesktopSession())
				{
					var form = new FormServiceControl();
					form.Show(session.Start());
					Find<TextBox>(form, "tbImportRootFolder").Text = AppDomain.CurrentDomain.BaseDirectory;
					Find<NumericUpDown>(form, "nupImportInterval").Value = 25;
					Find<Button>(form, "bnOK").PerformClick();
					var configuration = new LifeCheckServiceConfiguration();
					// An empty result from Load is the success case here. A failed load would
					// return its message and fail this assertion.
					Assert.Equal("", configuration.Load());
					Assert.Equal(25, configuration.ImportFrequencyMinutes);
				}
			}
			finally
			{
				if (saved == null) File.Delete(file); else File.WriteAllText(file, saved);
			}
		}
	}
}
