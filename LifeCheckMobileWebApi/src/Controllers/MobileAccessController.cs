/*
 * Exposes the mobile access endpoints: a liveness check, an optional database check, one-time
 * validation that gives a newly linked app the hosting token, login that issues a JWT, and
 * authenticated overview and settings reads. Validation is rate-limited per client IP through a
 * static dictionary of attempt windows shared by all requests, and a correct code clears that IP's
 * record. Login accepts a POST body or GET query values and requires the installation headers but
 * no JWT. Overview and settings require the full Authenticate chain.
 */
using LifeCheckMobileWebApi.Code;
using MobileDTO;
using MobileDTO.Mappers;
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Web;
using System.Web.Configuration;
using System.Web.Http;
using CALDARIO.LifeCheck;
using CALDARIO.LifeCheck.Database;
using DatabaseDataAccess = CALDARIO.LifeCheck.Database.DatabaseDataAccess;

namespace LifeCheckMobileWebApi.Controllers
{
    public class MobileAccessController : BaseController
    {
        /// <summary>
        /// Together with AttemptWindow, this allows 10 validation attempts per IP in each 30-minute
        /// window, counted from the window's first attempt.
        /// </summary>
        private const int MaximumAttempts = 10;
        private static readonly TimeSpan AttemptWindow = TimeSpan.FromMinutes(30);
        /// <summary>
        /// Static, so it lives as long as the application and is shared by every request. An entry
        /// is removed only by a successful validation, so an IP that never succeeds keeps its
        /// entry.
        /// </summary>
        private static readonly ConcurrentDictionary<string, AttemptRecord> ValidationAttempts = new ConcurrentDictionary<string, AttemptRecord>();

        /// <summary>
        /// Mutable per-IP counter. SyncRoot guards Count and WindowStartedUtc, because the
        /// dictionary makes lookup and insertion atomic but not later updates to the stored object.
        /// </summary>
        private sealed class AttemptRecord
        {
            public int Count { get; set; }
            public DateTime WindowStartedUtc { get; set; }
            public readonly object SyncRoot = new object();
        }

        [HttpGet]
        [Route("mobileaccess/test")]
        public IHttpActionResult Test()
        {
            return Content(HttpStatusCode.OK, "The LifeCheck Mobile Access API is ALIVE");
        }

        [HttpGet]
        [Route("mobileaccess/databasetest")]
        public IHttpActionResult DatabaseTest()
        {
            // Returns 404 unless EnableDatabaseTest parses as true (bool.TryParse ignores case). A
            // missing or malformed value disables the endpoint.
            if (!bool.TryParse(WebConfigurationManager.AppSettings["EnableDatabaseTest"], out var databaseTestEnabled) || !databaseTestEnabled)
            {
                return NotFound();
            }

            string content = "Database Test Results:<br/>";
            var hostingToken = WebConfigurationManager.AppSettings["MobileAccessToken"];

            ResetDbConnection();
            try
            {
                var result = new DatabaseDataAccess().GetOverviewStatistics();
                // A null result makes this comparison false, so the else branch runs.
                if (result?.TotalParts == 0)
                {
                    content += "<br/>Successfully connected to the database but no data was returned - check the database contains data and the credentials have sufficient permissions";
                }
                else
                {
                    content += "<br/>Successfully connected to the database and retrieved data - credentials are valid and working";
                }
            }
            catch (Exception ex)
            {
                content += $"<br/>Accessing the database with the decrypted credentials returned an error of '{ex.Message}'";
            }

            return Content(HttpStatusCode.OK, content);
        }

        /// <summary>
        /// The attempt is counted before any other check, so calls made while Mobile Access is
        /// disabled also use up the IP's allowance. The code is compared with MobileAccessKey, the
        /// value AuthenticateInstallation later expects in instance-id. On a match the hosting
        /// token is returned for use in the token header.
        /// </summary>
        [HttpGet]
        [Route("mobileaccess/validate")]
        public IHttpActionResult ValidateInstanceId([FromUri] string code)		// Sent as a result of linking mobileplus to app
        {
            var hostingToken = WebConfigurationManager.AppSettings["MobileAccessToken"];
            var clientIpAddress = GetClientIpAddress();

            if (!TryRegisterAttempt(clientIpAddress))
            {
                // Too Many Requests is returned until the IP's current 30-minute window ends.
                return Content((HttpStatusCode)429, "Too many validation attempts. Please try again later.");
            }
            if (string.IsNullOrEmpty(hostingToken))
            {
                return Content(HttpStatusCode.BadRequest, "Mobile Access is not enabled for this installation");
            }

            // Hack to force a user value 
            GlobalSettings.Instance.LoggedInUser = new User(new Department(), "MobileUser", "MobileUser");


            // Reset the database in case of change of Web.config settings.
            ResetDbConnection();
            new DatabaseDataAccess().GetSetting((int)LifeCheckSettings.LifeCheckSetting.MobileAccessKey, out var accessCode);
            // The string != operator compares ordinally, so the match is case-sensitive.
            if (accessCode != code)
            {
                return Content(HttpStatusCode.BadRequest, $"Verification code '{code}' does not match");
            }

            // Removing the record resets this IP's count after a successful validation.
            ValidationAttempts.TryRemove(clientIpAddress, out _);

            return Ok(hostingToken);
        }

        /// <summary>
        /// A missing body binds as null and gets 400 here. Field checks happen in Login.
        /// </summary>
        [HttpPost]
        [Route("mobileaccess/login")]
        public IHttpActionResult LoginPost([FromBody] LoginRequestDto request)
        {
            if (request == null)
            {
                return Content(HttpStatusCode.BadRequest, "Username and password are required.");
            }

            return Login(request.Username, request.Password, request.Encrypted);
        }

        /// <summary>
        /// Same login through query parameters. encrypted defaults to true, so a password sent
        /// without encrypted=false is decrypted first.
        /// </summary>
        [HttpGet]
        [Route("mobileaccess/login")]
        public IHttpActionResult LoginGet([FromUri] string username, [FromUri] string password, [FromUri] bool encrypted = true)
        {
            return Login(username, password, encrypted);
        }

        /// <summary>
        /// Checks run in order: required fields, installation headers (which also reset the
        /// database connection), user lookup, then password. An unknown user and a wrong password
        /// get the same message. On success the response holds the JWT fields and the user mapped
        /// to a DTO.
        /// </summary>
        private IHttpActionResult Login(string username, string password, bool encrypted)
        {
            if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(password))
            {
                return Content(HttpStatusCode.BadRequest, "Username and password are required.");
            }
            if (!AuthenticateInstallation())
            {
                return Content(HttpStatusCode.Unauthorized, "Authentication failed 1.");
            }

            var dba = new DatabaseDataAccess();
            var user = dba.UserGetDetails(username);
            if (user == null)
            {
                return Content(HttpStatusCode.Unauthorized, "Invalid username or password.");
            }

            // SuperLightEncrypt reverses the client-side encryption only when the caller says the
            // password is encrypted.
            var decryptedPassword = encrypted ? CALDARIO.Common.SuperLightEncrypt.Decrypt(password) : password;

            var loginFailedBecauseOfPasswordOrUser = !dba.UserCheckPassword(user, decryptedPassword, false);
            if (loginFailedBecauseOfPasswordOrUser)
            {
                return Content(HttpStatusCode.Unauthorized, "Invalid username or password.");
            }

            var token = TokenService.Value.CreateToken(user.Id, username);
            return Ok(new
            {
                token.AccessToken,
                token.TokenType,
                token.ExpiresUtc,
                token.LoginId,
                User = UserDtoMapper.ToDto(user)
            });
        }

        /// <summary>
        /// The statistics are read after Authenticate, so they use the connection it reset.
        /// </summary>
        [HttpGet]
        [Route("mobileaccess/overview")]
        public IHttpActionResult Overview()
        {
            if (!Authenticate())
            {
                return Content(HttpStatusCode.Unauthorized, new { Message = "Authentication required." });
            }

            var overview = new DatabaseDataAccess().GetOverviewStatistics();

            return Ok(OverviewDtoMapper.ToDto(overview));
        }

        /// <summary>
        /// Always returns the settings container. After failed authentication it is empty and is
        /// sent with the Unauthorized status left in _statusCode.
        /// </summary>
        [HttpGet]
        [Route("mobileaccess/settings")]
        public IHttpActionResult Settings()
        {
            SettingDtos settings = new SettingDtos();
            if (Authenticate())
            {
                var lifecheckSettings = new LifeCheckSettings();
                foreach (var item in lifecheckSettings.AllSettings)
                {
                    settings.Add(new SettingDto((int)item.Key, item.Value));
                }
            }

            return Content(_statusCode, settings);
        }

        /// <summary>
        /// Fixed window per IP. For example, ten calls in minutes 0 to 5 succeed, an eleventh at
        /// minute 10 returns false without counting, and a call at minute 30 or later starts a new
        /// window and succeeds.
        /// </summary>
        protected static bool TryRegisterAttempt(string clientIpAddress)
        {
            // Captured before GetOrAdd, so a new record's window starts at this call, and the
            // expiry test below uses the same instant.
            var now = DateTime.UtcNow;
            var record = ValidationAttempts.GetOrAdd(
                clientIpAddress,
                _ => new AttemptRecord { Count = 0, WindowStartedUtc = now });

            lock (record.SyncRoot)
            {
                if (now - record.WindowStartedUtc >= AttemptWindow)
                {
                    record.Count = 0;
                    record.WindowStartedUtc = now;
                }

                if (record.Count >= MaximumAttempts)
                {
                    return false;
                }

                record.Count++;
                return true;
            }
        }

        /// <summary>
        /// Requests with no known address all share the single "unknown" key, and therefore one
        /// attempt limit.
        /// </summary>
        protected static string GetClientIpAddress()
        {
            var host = HttpContext.Current?.Request?.UserHostAddress;
            if (!string.IsNullOrWhiteSpace(host))
            {
                return host;
            }
            return "unknown";
        }

    }
}
