/*
 * Action filter that logs each call made to a BaseController with logging turned on: client IP,
 * database name, HTTP method and masked URL, controller and action, then the caller's identifying
 * headers, and after the action the elapsed time. OnActionExecuting stores the stopwatch and the
 * controller in request.Properties, and OnActionExecuted reads both back, so timing is logged only
 * for requests the first step logged. Controllers that do not derive from BaseController, or have
 * logging off, pass through with nothing stored.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using System.Net.Http;
using System.Text.RegularExpressions;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck;

namespace LifeCheckMobileWebApi.Controllers
{
    public class LogControllerAndMethodAttribute : ActionFilterAttribute
    {
        // Passwords arrive as a query-string value on several of these requests.
        // Stop them being written to the log in clear text.
        private static readonly Regex PasswordParameter = new Regex(@"([?&]password=)[^&]*", RegexOptions.IgnoreCase | RegexOptions.Compiled);


        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            // Started before the log writes and the connection lookup, so the reported time
            // includes this filter's own logging as well as the action.
            Stopwatch sw = Stopwatch.StartNew();
            BaseController controller = actionContext.ControllerContext.Controller as BaseController;
            if (controller != null && controller._logEnabled)
            {
                HttpRequestMessage request = actionContext.Request;
                // A missing RequestUri is logged as <unknown>. For example,
                // /login?user=a&password=xyz&x=1 is logged as /login?user=a&password=***&x=1.
                string uri = MaskSecrets(request.RequestUri?.PathAndQuery ?? "<unknown>");

                // The calling app identifies itself on every request. Logged here so
                // that any request can be tied back to the install that made it.
                string username = BaseController.GetHeaderValue(request, "username");
                string apiVersion = BaseController.GetHeaderValue(request, "api-version");
                string appVersion = BaseController.GetHeaderValue(request, "app-version");
                string instanceId = BaseController.GetHeaderValue(request, "instance-id");

                //Get the database connection currently configured in Web.Config
                CALDARIODataConnection currentConnection = new LifeCheckDataProvider().DatabaseConnection;

                controller.Log("IP: " + GetClientIpAddress(request) +
                                "  Database: " + currentConnection.DatabaseName +
                                $"  {request.Method} {uri}" +
                                "  Controller '" + actionContext.ControllerContext.ControllerDescriptor.ControllerType.Name +
                                "', Method '" + actionContext.ActionDescriptor.ActionName + "' was called.", "OnActionExecuting");

                controller.Log("Username: " + username +
                                "  API Version: " + apiVersion +
                                "  App Version: " + appVersion +
                                "  Instance ID: " + instanceId +
                                "  ", "OnActionExecuting");

                //Store the stopwatch and controller - need both in OnActionExecuted in order to stop the stopwatch and record the timing
                request.Properties["Stopwatch"] = sw;
                request.Properties["Controller"] = controller;
            }

            base.OnActionExecuting(actionContext);
        }


        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            // Nothing is stored when logging was skipped, so TryGetValue and the type checks let
            // those requests finish without a timing line.
            if (actionExecutedContext.Request.Properties.TryGetValue("Stopwatch", out object item))
            {
                Stopwatch sw = item as Stopwatch;
                if (sw != null)
                {
                    sw.Stop();

                    if (actionExecutedContext.Request.Properties.TryGetValue("Controller", out object controller))
                    {
                        BaseController bc = controller as BaseController;
                        if (bc != null)
                        {
                            bc.Log($"Execution took {sw.ElapsedMilliseconds} milliseconds.", "OnActionExecuted");
                        }
                    }
                }
            }
            

            base.OnActionExecuted(actionExecutedContext);
        }



        private static string MaskSecrets(string pathAndQuery)
        {
            // $1 puts the captured prefix back, so only the value is replaced with ***.
            return PasswordParameter.Replace(pathAndQuery, "$1***");
        }

        private string GetClientIpAddress(HttpRequestMessage request)
        {
            // ASP.NET hosting puts its HttpContext under this key; when it is absent the IP is
            // logged as an empty string.
            if (request.Properties.ContainsKey("MS_HttpContext"))
            {
                return ((HttpContextWrapper)request.Properties["MS_HttpContext"]).Request.UserHostAddress;
            }

            return string.Empty;
        }
    }
}
