using System.ServiceProcess;

namespace CALDARIO.LifeCheck.LifeCheckIntegrator
{
	internal static class Program
	{
        /// <summary>
        /// The main entry point for the process
        /// </summary>
        private static void Main()
        {
            // This process hosts a single service, and Run blocks until it stops.
            ServiceBase[] ServicesToRun =
            {
               new LifeCheckIntegratorService()
            };

			ServiceBase.Run(ServicesToRun);
		}
	}
}
