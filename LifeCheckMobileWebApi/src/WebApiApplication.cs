/*
 * Start-up for the web application: registers MVC areas, applies WebApiConfig's routes and
 * filters, then opens the data access log. Log set-up runs last and swallows its own errors, so a
 * missing or unusable LogFolder leaves the API running without that log.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using CALDARIO.LifeCheck;

namespace LifeCheckMobileWebApi
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            GlobalConfiguration.Configure(WebApiConfig.Register);
            
            // Log file for the LifeCheck data access layer.
            InitialiseLifeCheckLog();
        }

        /// <summary>
        /// Initialises the log file used by the LifeCheck data access layer,
        /// when a LogFolder is configured.
        /// </summary>
        private static void InitialiseLifeCheckLog()
        {
            try
            {
                string logFolder = System.Web.Configuration.WebConfigurationManager.AppSettings["LogFolder"];
                // No LogFolder setting means no data access log is opened at all, with nothing
                // reported.
                if (string.IsNullOrWhiteSpace(logFolder))
                {
                    return;
                }

                // Called with append: false on every application start.
                LogFile.Initialise(Path.Combine(logFolder, "LifeCheckDAL.log"), append: false);
            }
            catch (Exception)
            {
                // Never allow logging set-up to stop the application starting.
            }
        }
    }
}
