using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Installs, starts, stops and removes the LifeCheck Integrator service, whose executable sits
    /// beside this program.
    /// </summary>
    public class LifeCheckIntegratorServiceController
    {
        public const string LCI_ServiceName = "LifeCheck Integrator Service";
        public const string LCI_ServiceExe = "CALDARIO.LifeCheck.LifeCheckIntegrator.exe";
        public const string LCI_ServiceLog = "LifeCheckIntegrator.log";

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
                ServiceController sc = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == LCI_ServiceName);
                if (sc == null)
                    return ServiceStatus.NotPresent;
                return sc.Status == ServiceControllerStatus.Running ? ServiceStatus.Running : ServiceStatus.Stopped;
            }
            catch (Exception)
            {
                return ServiceStatus.Unavailable;
            }
        }

        public void Install()
        {
            string exe = Path.Combine(Application.StartupPath, LCI_ServiceExe);
            RunServiceControl($"create \"{LCI_ServiceName}\" binPath= \"{exe}\" start= auto");
        }

        public void Remove()
        {
            RunServiceControl($"delete \"{LCI_ServiceName}\"");
        }

        public void Start()
        {
            using (ServiceController sc = new ServiceController(LCI_ServiceName))
            {
                sc.Start();
                sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
            }
        }

        public void Stop()
        {
            using (ServiceController sc = new ServiceController(LCI_ServiceName))
            {
                if (sc.Status != ServiceControllerStatus.Stopped)
                {
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }
            }
        }

        private static void RunServiceControl(string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo("sc.exe", arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true
            };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException(output.Trim());
            }
        }
    }
}
