/*
 * Shared base for the mobile API controllers. It reads logging and database settings from web
 * configuration and runs the layered authentication that derived actions call before reading data.
 * Authenticate checks a Bearer JWT through the shared token service, then calls
 * AuthenticateInstallation, which checks the hosting token header, resets the database connection
 * and compares the instance-id header with the stored MobileAccessKey. Authenticate then reloads
 * the user and sets the request principal. Each check sets _statusCode and _lastError to
 * Unauthorized first and restores OK only on success, so an action can return _statusCode after a
 * failure.
 */
using LifeCheckMobileWebApi.Code;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Configuration;
using System.Web.Http;
using System.IO;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Security.Principal;
using System.Net.Http.Headers;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Database;
using DatabaseDataAccess = CALDARIO.LifeCheck.Database.DatabaseDataAccess;

namespace LifeCheckMobileWebApi.Controllers
{
    [LogControllerAndMethod]
    public class BaseController : ApiController
    {
        /// <summary>
        /// Static and lazy, so the service is built from configuration on first use and then shared
        /// by every controller instance and request.
        /// </summary>
        protected static readonly Lazy<MobileTokenService> TokenService = new Lazy<MobileTokenService>(MobileTokenService.FromConfiguration);

        protected string tracemsg = string.Empty;   // used for nasty debugging
        public bool _logEnabled;                    // we have no logger available at this stage
        public string _logfileName;                 // need a folder to write to

        protected HttpStatusCode _statusCode;       // status code to return from api calls
        protected string _lastError;                // clear text reason for above. - not to be output

        /// <summary>
        /// Without an HttpContext, as in unit tests, the constructor returns early: logging stays
        /// off, _logfileName stays null and _statusCode keeps the enum default of 0 rather than OK.
        /// </summary>
        public BaseController() 
        {
            if (HttpContext.Current == null)
            {
                return;
            }
            _logEnabled = WebConfigurationManager.AppSettings["LoggingEnabled"] == "true";
            var folder = WebConfigurationManager.AppSettings["LogFolder"];
            if (!string.IsNullOrEmpty(folder))
            {
                // When LogFolder is blank, _logfileName stays null and Log writes nothing, because
                // opening the writer throws inside its try.
                _logfileName = Path.Combine(folder, "LifeCheckMobileWebApi.log");
            }
            // Initialize or reset response state to success values.  This is used by Authenticate and AuthenticateInstallation
            _statusCode = HttpStatusCode.OK;
            _lastError = string.Empty;
        }

        // Must be called before calling any DB method
        protected void ResetDbConnection()
        {
            // All four values are read from appSettings on every call, so a changed Web.config
            // takes effect on the next request that resets the connection.
            string dbServer = WebConfigurationManager.AppSettings["DatabaseServer"];
            string schema = WebConfigurationManager.AppSettings["DatabaseName"];
            string username = WebConfigurationManager.AppSettings["DatabaseUser"];
            string password = WebConfigurationManager.AppSettings["DatabasePassword"];

            CALDARIO.LifeCheck.Web.WebDataAccess.ResetConnection(dbServer, schema, false, username, password);

        }

        /// <summary>
        /// Fails closed, with status set to Unauthorized before any check. The order is JWT, then
        /// the installation checks, then the user lookup by the token's username. The lookup needs
        /// the database connection that AuthenticateInstallation resets. The user must still exist
        /// and have the same Id as the token, so a deleted or recreated account is rejected.
        /// </summary>
        protected bool Authenticate()
        {
            _statusCode = HttpStatusCode.Unauthorized;
            _lastError = "Authentication failed.";
            Log("In Authenticate", "Authenticate");

            var authorization = Request.Headers.Authorization;
            MobileTokenIdentity identity;
            // A missing header, a scheme other than Bearer (case ignored) or a token the service
            // rejects all end here. identity is read only after TryValidateToken has succeeded.
            if (authorization == null || !string.Equals(authorization.Scheme, "Bearer", StringComparison.OrdinalIgnoreCase) ||
                !TokenService.Value.TryValidateToken(this, authorization.Parameter, out identity))
            {
                Log("Authentication failed: invalid or missing JWT.", "Authenticate");
                return false;
            }

            if (!AuthenticateInstallation())
                return false;

            var user = CALDARIO.LifeCheck.User.GetDetails(identity.Username);
            if (user == null || user.Id != identity.UserId)
            {
                _statusCode = HttpStatusCode.Unauthorized;
                _lastError = "Authentication failed.";
                return false;
            }

            // Sets the principal for the rest of this request and stores the user in the
            // GlobalSettings instance.
            RequestContext.Principal = identity.Principal;

            GlobalSettings.Instance.LoggedInUser = user;
            _statusCode = HttpStatusCode.OK;
            _lastError = string.Empty;
            return true;
        }

        // Made protected instead of private for easier unit testing
        protected bool AuthenticateInstallation()
        {
            // Two factors are checked in order: the hosting token header, then the instance-id
            // header compared ordinally (case-sensitive) with the MobileAccessKey setting. A blank
            // value on either side fails, so an unset key never matches a missing header.
            _statusCode = HttpStatusCode.Unauthorized;
            _lastError = "Authentication failed.";
            Log("AuthenticateInstallation called", "AuthenticateInstallation");

            if (!AuthenticateMobileAccessToken())
                return false;

            ResetDbConnection();
            Log("Access Token Valid", "AuthenticateInstallation");

            var instanceId = GetHeaderValue(Request, "instance-id");
            // Read after ResetDbConnection, so the query uses the connection settings currently in
            // configuration.
            new DatabaseDataAccess().GetSetting((int)LifeCheckSettings.LifeCheckSetting.MobileAccessKey, out var expectedInstanceId);

            if (string.IsNullOrWhiteSpace(instanceId) || string.IsNullOrWhiteSpace(expectedInstanceId) ||
                !string.Equals(instanceId, expectedInstanceId, StringComparison.Ordinal))
            {
                Log("Invalid Instance Id Supplied", "AuthenticateInstallation");
                return false;
            }

            _statusCode = HttpStatusCode.OK;
            _lastError = string.Empty;
            return true;
        }

        // Made protected instead of private for easier unit testing
        protected bool AuthenticateMobileAccessToken()
        {
            // Only the first "token" header value is compared, ordinally, against
            // MobileAccessToken. A blank configured value rejects every request. Status is written
            // only on failure; on success the caller's values stay as they were.
            var accessToken = string.Empty;

            if (Request.Headers.TryGetValues("token", out var headerValues))
            {
                // There should only be one access token it's checked to the see if the first one matches the setting.
                accessToken = headerValues.FirstOrDefault();
            }


            var configuredToken = WebConfigurationManager.AppSettings["MobileAccessToken"];
            if (string.IsNullOrWhiteSpace(configuredToken) || string.IsNullOrWhiteSpace(accessToken) ||
                  !string.Equals(accessToken, configuredToken, StringComparison.Ordinal))
            {
                Log("Hosting token is missing or invalid.", "AuthenticateMobileAccessToken");
                _lastError = tracemsg = "Invalid Credential String in header";
                _statusCode = HttpStatusCode.Unauthorized;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing for an empty message or when logging is off. CallerMemberName fills
        /// callerName when it is omitted, so Log("x") from Authenticate writes "Authenticate: x".
        /// The file is opened in append mode and closed for each line.
        /// </summary>
        public void Log(string message, [CallerMemberName] string callerName = "")
        {
            if (message == "" || !_logEnabled)
                return;

            try
            {
                using (var fsi = new StreamWriter(_logfileName, true))
                {
                    fsi.WriteLine($"{DateTime.Now}    {callerName}: {message}");
                }
            }
            catch (Exception)
            {
                // very important that nothing leaves here.
                // logging doesn't work not end of story.
            }
        }

        public string LogFunctionEntry(MethodBase method, params object[] values)
        {
            if (WebConfigurationManager.AppSettings["LoggingEnabled"] != "1")
                return "";

            var pa = method.GetParameters();
            var msg = "";
            var i = 0;
            var j = 0;
            while (i < pa.Length) // need this in place because sometimes function is called with less parameters than method declares
            {
                msg = msg + pa[i].Name + " = ";
                msg += i < values.Length ? values[i]?.ToString() + ", " : "<none>, ";
                i++;
                j += 2;
            }
            return msg;
        }
        /// <summary>
        /// Nulls and type defaults such as 0 or false are left out, so a property set to 0 does not
        /// appear in the JSON. Integers are written through Int32Converter.
        /// </summary>
        protected string JsonSerialize(object toSerialize)
        {
            var objectToSerialize = toSerialize;

            var setting = new JsonSerializerSettings();
            setting.NullValueHandling = NullValueHandling.Ignore;
            setting.DefaultValueHandling = DefaultValueHandling.Ignore;
            setting.Converters = new JsonConverter[] { new CALDARIO.LifeCheck.Int32Converter() };

            return JsonConvert.SerializeObject(objectToSerialize, setting);
        }

        /// <summary>
        /// Returns the first value of the named header, or an empty string when the header is
        /// absent, so callers need only test IsNullOrWhiteSpace.
        /// </summary>
        public static string GetHeaderValue(HttpRequestMessage request, string headerName)
        {
            if (request.Headers.TryGetValues(headerName, out var headerValues))
            {
                return headerValues.FirstOrDefault() ?? string.Empty;
            }
            return string.Empty;
        }


    }
}
