using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Installs, starts, stops and removes the LifeCheck Integrator service, whose executable sits
    /// beside this program. The service runs in Mono's service host, mono-service, which keeps the
    /// process id of the running service in its lock file while it runs. Installing writes the
    /// arguments mono-service is started with to the service's file beside the program, as the
    /// service manager keeps a service's command line; removing deletes that file.
    /// </summary>
    public class LifeCheckIntegratorServiceController
    {
        public const string LCI_ServiceName = "LifeCheck Integrator Service";
        public const string LCI_ServiceExe = "CALDARIO.LifeCheck.LifeCheckIntegrator.exe";
        /// <summary>The service's own log, which it writes to the desktop folder under its product name.</summary>
        public static readonly string LCI_ServiceLog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Path.ChangeExtension(LCI_ServiceExe, ".log"));

        // The installation's folder, where the service's configuration (LifeCheckServiceConfiguration) lies too.
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string LockFile = Path.Combine(Folder, LCI_ServiceExe + ".lock");
        private static readonly string ServiceFile = Path.Combine(Folder, LCI_ServiceExe + ".service");

        public enum ServiceStatus
        {
            NotPresent,
            Stopped,
            Running,
            Unavailable
        }

        public ServiceStatus CheckStatus()
        {
            try
            {
                if (!File.Exists(ServiceFile))
                    return ServiceStatus.NotPresent;
                return IsRunning() ? ServiceStatus.Running : ServiceStatus.Stopped;
            }
            catch (Exception)
            {
                return ServiceStatus.Unavailable;
            }
        }

        public void Install()
        {
            if (!File.Exists(Path.Combine(Folder, LCI_ServiceExe)))
                throw new FileNotFoundException("The service " + LCI_ServiceExe + " was not found in " + Folder);
            // mono-service's script splits its arguments at spaces, so the lock file and the
            // service are named in their folder, where it is started
            File.WriteAllText(ServiceFile, "-l:" + Path.GetFileName(LockFile) + " " + LCI_ServiceExe);
        }

        public void Remove()
        {
            File.Delete(ServiceFile);
        }

        public void Start()
        {
            // mono-service will not start over the lock file of a service that ended without
            // removing it
            if (File.Exists(LockFile) && !IsRunning())
                File.Delete(LockFile);
            // it starts the service in the background and returns
            RunAndWait("mono-service", File.ReadAllText(ServiceFile));
            WaitForRunning(true);
        }

        public void Stop()
        {
            if (IsRunning())
            {
                // mono-service stops the service (OnStop) on SIGTERM
                RunAndWait("kill", ProcessId().ToString());
                WaitForRunning(false);
            }
        }

        private static void RunAndWait(string program, string arguments)
        {
            using (Process p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, WorkingDirectory = Folder }))
            {
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException(program + " ended with exit code " + p.ExitCode);
            }
        }

        private static int ProcessId()
        {
            int id = 0;
            if (File.Exists(LockFile))
                int.TryParse(File.ReadAllText(LockFile).Trim(), out id);
            return id;
        }

        /// <summary>True while the lock file's process runs (one that has ended but is not yet reaped is in state Z).</summary>
        private static bool IsRunning()
        {
            int id = ProcessId();
            string stat = "/proc/" + id + "/stat";
            return id > 0 && File.Exists(stat) && File.ReadAllText(stat).Split(')').Last().Trim()[0] != 'Z';
        }

        /// <summary>Waits, as the service manager's WaitForStatus does, 30 seconds at most.</summary>
        private static void WaitForRunning(bool running)
        {
            for (int i = 0; i < 300 && IsRunning() != running; i++)
                Thread.Sleep(100);
            if (IsRunning() != running)
                throw new System.ServiceProcess.TimeoutException("The service did not " + (running ? "start" : "stop") + " within 30 seconds");
        }
    }
}
