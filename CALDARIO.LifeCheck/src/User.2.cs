/*
 * Holds one user account: identity, password fields, access level, an integer of bit-flag rights
 * and login state. The boolean rights properties are thin wrappers over HasRole and SetRole on
 * UserRights. Add, Update, Delete, SetPassword, SetLoggedIn and ResetAllPasswordExpirations write
 * through LifeCheckDataAccess and then call GlobalSettings.Instance.RefreshUsers. That refresh
 * keeps current the shared cached list that GetDetails and ValidateLoginToken read.
 * CheckPasswordPolicy tests a candidate password against the settings and returns either a message
 * or an empty string, and FromData builds a user from a DataRow.
 */
using System;
using System.Data;
using System.Drawing;
using CALDARIO.Common;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class User
    {
        /// <summary>
        /// Each member is a distinct single bit, so several rights can be combined in UserRights
        /// with bitwise OR. The Disable members are inverted: a set bit removes the right. This
        /// means a user whose UserRights is 0 still has every right that a Disable bit controls.
        /// </summary>
        public enum AccessRights
        {
            CanBuild = 0x1,

            CanAddSessions = 0x2,

            CanPurchase = 0x4,

            CanDetach = 0x8,

            CanTemplates = 0x10,
            CanCircuits = 0x20,

            CanLock = 0x40,// This is lock
            CanHide = 0x80,// This is seal

            CanLockLocation = 0x100,
            CanEditSession = 0x200,

            CanAddFaults = 0x400,
            CanDeleteFaults = 0x800,

            DisableAddComponents = 0x1000,
            DisableUsers = 0x2000,
            DisableChassisNumbers = 0x4000,
            DisableRemoteDatabase = 0x8000,
            DisableDatabaseMaintenance = 0x10000,

            CanAccessUiilSettings = 0x20000,
            CanGenerateUiil = 0x40000,
            CanUploadUiil = 0x80000,

            DisableDeletePart = 0x100000
        }

        /// <summary>
        /// Lazily loaded caches for the Department and Team properties. They are not copied by the
        /// copy constructor, so a copy loads them again on first use.
        /// </summary>
        private Department _department;
        private Team _team;

        public int Id
        {
            get; set;
        }

        public int CustomerId
        {
            get; set;
        }

        public int DepartmentId
        {
            get; set;
        }

        public int TeamId
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public string Login
        {
            get; set;
        }

        /// <summary>
        /// Holds whatever the user_password column contains. Password checks and changes go through
        /// LifeCheckDataAccess rather than reading this directly.
        /// </summary>
        public string Pwd
        {
            get; set;
        }

        public DateTime PasswordLastUpdated
        {
            get; set;
        }

        public string LastPasswords
        {
            get; set;
        }

        public string Email
        {
            get; set;
        }

        public string Salt
        {
            get; set;
        }

        public Department.AccessLevels AccessLevel
        {
            get; set;
        }

        /// <summary>
        /// Bit set of AccessRights values, stored as a plain int so it round-trips through the
        /// user_rights column unchanged.
        /// </summary>
        public int UserRights
        {
            get; set;
        }

        public Color OwnerColor
        {
            get; set;
        }

        public bool LoggedIn
        {
            get; set;
        }

        public int LoginCount
        {
            get; set;
        }

        public DateTime LastLogin
        {
            get; set;
        }

        public string LoginToken
        {
            get; set;
        }

        // Not meant to be Json
        [JsonIgnore]
        public Department Department
        {
            // When DepartmentId is 0 the result is null and nothing is cached, so the check runs
            // again on every read.
            get { return _department ?? (_department = (DepartmentId != 0 ? Department.GetDepartment(DepartmentId) : null)); }
        }

        [JsonIgnore]
        public Team Team
        {
            // Follows the same rule as Department: a TeamId of 0 gives null.
            get { return _team ?? (_team = (TeamId != 0 ? Team.GetDetails(TeamId) : null)); }
        }

        [JsonIgnore]
        public string AccessLevelAsString { get { return Department.GetAccessLevelString(AccessLevel); } }
        [JsonIgnore]
        public bool IsAdministrator { get { return (AccessLevel == Department.AccessLevels.Administrator); } }
        [JsonIgnore]
        public bool IsReadOnly { get { return (AccessLevel == Department.AccessLevels.ReadOnly); } }
        /// <summary>
        /// Each property below reads or writes a single bit of UserRights, so setting one never
        /// disturbs the other rights.
        /// </summary>
        [JsonIgnore]
        public bool CanDetach { get { return HasRole(AccessRights.CanDetach); } set { SetRole(AccessRights.CanDetach, value); } }
        [JsonIgnore]
        public bool CanBuildChassis { get { return HasRole(AccessRights.CanBuild); } set { SetRole(AccessRights.CanBuild, value); } }
        [JsonIgnore]
        public bool CanAddSessions { get { return HasRole(AccessRights.CanAddSessions); } set { SetRole(AccessRights.CanAddSessions, value); } }
        [JsonIgnore]
        public bool CanPurchase { get { return HasRole(AccessRights.CanPurchase); } set { SetRole(AccessRights.CanPurchase, value); } }
        [JsonIgnore]
        public bool CanTemplate { get { return HasRole(AccessRights.CanTemplates); } set { SetRole(AccessRights.CanTemplates, value); } }
        [JsonIgnore]
        public bool CanCircuit { get { return HasRole(AccessRights.CanCircuits); } set { SetRole(AccessRights.CanCircuits, value); } }
        [JsonIgnore]
        public bool CanLock { get { return HasRole(AccessRights.CanLock); } set { SetRole(AccessRights.CanLock, value); } }
        /// <summary>
        /// Maps to the CanHide bit, which the enum marks as the seal right.
        /// </summary>
        [JsonIgnore]
        public bool CanSeal { get { return HasRole(AccessRights.CanHide); } set { SetRole(AccessRights.CanHide, value); } }
        [JsonIgnore]
        public bool CanLockLocation { get { return HasRole(AccessRights.CanLockLocation); } set { SetRole(AccessRights.CanLockLocation, value); } }
        [JsonIgnore]
        public bool CanEditSession { get { return HasRole(AccessRights.CanEditSession); } set { SetRole(AccessRights.CanEditSession, value); } }
        [JsonIgnore]
        public bool CanAddFaults { get { return HasRole(AccessRights.CanAddFaults); } set { SetRole(AccessRights.CanAddFaults, value); } }
        [JsonIgnore]
        public bool CanDeleteFaults { get { return HasRole(AccessRights.CanDeleteFaults); } set { SetRole(AccessRights.CanDeleteFaults, value); } }
        /// <summary>
        /// These six properties invert a Disable bit. For example, setting CanUsers to false sets
        /// the DisableUsers bit, and CanUsers then reads false.
        /// </summary>
        [JsonIgnore]
        public bool CanAddComponents { get { return !HasRole(AccessRights.DisableAddComponents); } set { SetRole(AccessRights.DisableAddComponents, !value); } }
        [JsonIgnore]
        public bool CanUsers { get { return !HasRole(AccessRights.DisableUsers); } set { SetRole(AccessRights.DisableUsers, !value); } }
        [JsonIgnore]
        public bool CanAccessChassisNumbers { get { return !HasRole(AccessRights.DisableChassisNumbers); } set { SetRole(AccessRights.DisableChassisNumbers, !value); } }
        [JsonIgnore]
        public bool CanAccessRemoteDatabase { get { return !HasRole(AccessRights.DisableRemoteDatabase); } set { SetRole(AccessRights.DisableRemoteDatabase, !value); } }
        [JsonIgnore]
        public bool CanAccessDatabaseMaintenance { get { return !HasRole(AccessRights.DisableDatabaseMaintenance); } set { SetRole(AccessRights.DisableDatabaseMaintenance, !value); } }
        [JsonIgnore]
        public bool CanDeleteParts { get { return !HasRole(AccessRights.DisableDeletePart); } set { SetRole(AccessRights.DisableDeletePart, !value); } }
        [JsonIgnore]
        public bool CanAccessUiilSettings { get { return HasRole(AccessRights.CanAccessUiilSettings); } set { SetRole(AccessRights.CanAccessUiilSettings, value); } }
        [JsonIgnore]
        public bool CanGenerateUiil { get { return HasRole(AccessRights.CanGenerateUiil); } set { SetRole(AccessRights.CanGenerateUiil, value); } }
        [JsonIgnore]
        public bool CanUploadUiil { get { return HasRole(AccessRights.CanUploadUiil); } set { SetRole(AccessRights.CanUploadUiil, value); } }

        /// <summary>
        /// Used by FromData; its defaults are kept only where the row does not replace them.
        /// </summary>
        private User()
        {
            AccessLevel = Department.AccessLevels.Administrator;
            OwnerColor = Color.White;
        }

        /// <summary>
        /// Access level, rights and owner colour start as copies of the department's values, so a
        /// new user begins with its department's permissions. Id stays 0 until Add stores the
        /// record.
        /// </summary>
        public User(Department department, string name, string login)
        {
            DepartmentId = department.Id;
            TeamId = 0;
            AccessLevel = department.AccessLevel;
            UserRights = department.DepartmentRights;
            OwnerColor = department.OwnerColor;

            Name = name;
            Login = login;
            // new DateTime() is DateTime.MinValue. If password expiry is enabled, the expiry check
            // in CheckPasswordPolicy therefore treats this password as expired.
            PasswordLastUpdated = new DateTime();
            LastPasswords = string.Empty;
            Email = string.Empty;

            Id = 0;
            CustomerId = 0;
            LoggedIn = false;
            Salt = string.Empty;
            Pwd = string.Empty;
            LoginCount = 0;
            LoginToken = string.Empty;
            LastLogin = DateTime.MinValue;
        }

        public User(User other)
        {
            Id = other.Id;
            CustomerId = other.CustomerId;
            DepartmentId = other.DepartmentId;
            TeamId = other.TeamId;
            Name = other.Name;
            Login = other.Login;
            Salt = other.Salt;
            Pwd = other.Pwd;
            PasswordLastUpdated = other.PasswordLastUpdated;
            LastPasswords = other.LastPasswords;
            Email = other.Email;
            AccessLevel = other.AccessLevel;
            UserRights = other.UserRights;
            OwnerColor = other.OwnerColor;
            LoggedIn = other.LoggedIn;
            LoginCount = other.LoginCount;
            LastLogin = other.LastLogin;
            LoginToken = other.LoginToken;
        }

        /// <summary>
        /// Does a given user have a given right.
        /// </summary>
        /// <param name="right">the right to check for.</param>
        /// <returns>true if this user has the given right.</returns>
        public bool HasRole(User.AccessRights right)
        {
            // Example: with UserRights 0x402 (CanAddSessions and CanAddFaults), checking
            // CanAddFaults gives 0x402 & 0x400 = 0x400, which is non-zero, so true.
            return ((UserRights & ((int)right)) != 0);
        }

        public void SetRole(User.AccessRights right, bool setOrClear)
        {
            // Example: clearing CanAddFaults from 0x402 gives 0x402 & ~0x400 = 0x2; setting it
            // again ORs the bit back to 0x402.
            UserRights = setOrClear ? UserRights | (int)right : UserRights & ~((int)right);
        }

        /// <summary>
        /// A user that already has an Id is routed to Update, so calling Add twice does not insert
        /// a duplicate. On that path the cache is refreshed twice, once inside Update and once
        /// here.
        /// </summary>
        public void Add()
        {
            if (Id != 0)
                Update();
            else
                Id = new LifeCheckDataAccess().UserAdd(this);
            GlobalSettings.Instance.RefreshUsers();
        }

        /// <summary>
        /// An unsaved user (Id 0) is inserted through Add instead, which stores the new Id on this
        /// instance.
        /// </summary>
        public void Update()
        {
            if (Id == 0)
                Add();
            else
                new LifeCheckDataAccess().UserUpdate(this);
            GlobalSettings.Instance.RefreshUsers();
        }

        public void Delete()
        {
            new LifeCheckDataAccess().UserDelete(this);
            GlobalSettings.Instance.RefreshUsers();
        }

        /// <summary>
        /// Reads the cached user list, not the database, so it returns null for an id that is not
        /// in the list. It reflects changes only as of the last RefreshUsers.
        /// </summary>
        public static User GetDetails(int id)
        {
            return GlobalSettings.Instance.Users.Find(id);
        }

        public static User GetDetails(string login)
        {
            return GlobalSettings.Instance.Users.FindByLogon(login);
        }

        /// <summary>
        /// Refreshes the cache so that later cached lookups see the stored password details.
        /// </summary>
        public void SetPassword(string password)
        {
            new LifeCheckDataAccess().UserSetPassword(this, password);
            GlobalSettings.Instance.RefreshUsers();
        }

        public bool CheckPassword(string password, bool isEncrypted = false)
        {
            return new LifeCheckDataAccess().UserCheckPassword(this, password, isEncrypted);
        }

        /* check the password supplied is valid according to the password policy
		 * (Returns a message when a problem is found otherwise returns an empty string)
		 */

        public string CheckPasswordPolicy(string password, bool skipExpiration = false)
        {
            // Checks run in a fixed order (mandatory flag, blank, length, expiry, complexity), and
            // the first failure returns its message. When the PasswordMandatory setting is "N",
            // which is also its default, every password passes, including a blank one.
            var settings = GlobalSettings.Instance.LifeCheckSettings;

            // Has it been turned off?
            if (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMandatory, "N") == "N")
                return string.Empty;

            // Check for blank password
            if (String.IsNullOrEmpty(password))
                return "Blank Passwords are not permitted. Please set a Password now.";

            // Check for minimum length
            var passwordMinLength = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMinLength, 6);
            // With the default minimum of 6, a five-character password such as "abc12" fails here.
            if (password.Length < passwordMinLength)
                return "Password does not meet minimum length. Please set a new Password now.";

            // Check for expired password
            if (!skipExpiration)
            {
                // Callers pass skipExpiration when the expiry date should not count, for example
                // when checking a password that is about to replace the current one.
                if (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpire, "N") == "Y")
                {
                    // Whole days are compared against the limit. With the default of 60 days, a
                    // password updated 60 days ago passes and one updated 61 days ago fails.
                    if ((DateTime.Today - PasswordLastUpdated.Date).TotalDays > settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpiryDays, 60))
                        return "Your Password has Expired. Please set a new Password now.";
                }
            }

            // Check for password complexity (if its set)
            var passwordMixedCase = (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMixedCase, "N") == "Y");
            // All four policy flags are read, and if none is on the password passes without being
            // scanned.
            var passwordNeedsMixedCase = (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMixedCase, "N") == "Y");
            var passwordAlphaNumeric = (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordAlphaNumeric, "N") == "Y");
            var passwordNonAlphaNumeric = (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordNonAlphaNumeric, "N") == "Y");
            if (!passwordMixedCase && !passwordNeedsMixedCase && !passwordAlphaNumeric && !passwordNonAlphaNumeric)
                return string.Empty;

            // check it
            var hasUpper = false;
            var hasLower = false;
            var hasDigit = false;
            var hasNonAlpha = false;
            // Each character counts toward the first matching class only: upper, lower, digit,
            // then anything that is not a letter or digit. For "Abc123", upper, lower and digit
            // are found but no non-alphanumeric character. A letter that is neither upper nor
            // lower case counts toward no class.
            foreach (var c in password)
            {
                if (Char.IsUpper(c))
                    hasUpper = true;
                else if (Char.IsLower(c))
                    hasLower = true;
                else if (Char.IsDigit(c))
                    hasDigit = true;
                else if (!Char.IsLetterOrDigit(c))
                    hasNonAlpha = true;
            }
            // If any enabled rule lacks its character class, a message is built. It lists every
            // enabled rule, not only the ones that failed.
            if ((passwordMixedCase && !hasUpper) || (passwordNeedsMixedCase && !hasLower) || (passwordAlphaNumeric && !hasDigit) || (passwordNonAlphaNumeric && !hasNonAlpha))
            {
                var message = "Your Password does not meet the Password Policy.\n\n";
                if (passwordMixedCase)
                    message += "It must contain Upper and Lower Case Characters\n";
                if (passwordAlphaNumeric)
                    message += "It must contain a digit (0-9)\n";
                if (passwordNonAlphaNumeric)
                    message += "It must contain a non-alphanumeric character\n";
                message += "\nPlease set a new Password now.";
                return message;
            }

            return string.Empty;
        }

        /// <summary>
        /// A new GUID token is issued on both login and logout. Any other session still holding the
        /// old token will fail ValidateLoginToken once the cache is refreshed.
        /// </summary>
        public void SetLoggedIn(bool loggedin)
        {
            LoggedIn = loggedin;

            // set a random token so we can check this in future to see if we have been logged out forceably etc.
            LoginToken = System.Guid.NewGuid().ToString();

            // The new token and login flag are stored first, and then the cache is refreshed so
            // that lookups see them.
            new LifeCheckDataAccess().SetLoggedIn(this);
            GlobalSettings.Instance.RefreshUsers();
        }

        public static User FromData(DataRow dataRow)
        {
            // Exceptions from reading the columns are not caught here, so they reach the caller.
            // FromTable in Users therefore stops at the first row that fails.
            var user = new User
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "user_id"),
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id"),
                DepartmentId = Utility.GetDataColumnValueAsInt(dataRow, "department_id"),
                TeamId = Utility.GetDataColumnValueAsInt(dataRow, "team_id"),
                Name = Utility.GetDataColumnValueAsString(dataRow, "user_name"),
                Login = Utility.GetDataColumnValueAsString(dataRow, "user_login"),
                Salt = Utility.GetDataColumnValueAsString(dataRow, "user_salt"),
                Pwd = Utility.GetDataColumnValueAsString(dataRow, "user_password"),
                PasswordLastUpdated = Utility.GetDataColumnValueAsDate(dataRow, "user_password_lastupdated"),
                LastPasswords = Utility.GetDataColumnValueAsString(dataRow, "user_lastpasswords"),
                Email = Utility.GetDataColumnValueAsString(dataRow, "user_email"),
                AccessLevel = ((Department.AccessLevels)Utility.GetDataColumnValueAsInt(dataRow, "user_accesslevel")),
                UserRights = Utility.GetDataColumnValueAsInt(dataRow, "user_rights"),
                LoggedIn = Utility.GetDataColumnValueAsBool(dataRow, "user_loggedin"),
                LoginCount = Utility.GetDataColumnValueAsInt(dataRow, "user_login_count"),
                LastLogin = Utility.GetDataColumnValueAsDate(dataRow, "user_lastlogin"),
                LoginToken = Utility.GetDataColumnValueAsString(dataRow, "user_login_token")
            };

            // An empty user_ownercolor column falls back to white. Any other value is parsed as an
            // HTML colour string, such as "#FF0000" or a colour name.
            var ownerColor = Utility.GetDataColumnValueAsString(dataRow, "user_ownercolor");
            if (ownerColor == string.Empty)
                user.OwnerColor = Color.White;
            else
                user.OwnerColor = ColorTranslator.FromHtml(ownerColor);

            return user;
        }

        /// <summary>
        /// Acts on every stored user at once, and then reloads the cache so that cached
        /// PasswordLastUpdated values match the database.
        /// </summary>
        public static void ResetAllPasswordExpirations()
        {
            new LifeCheckDataAccess().ResetAllPasswordExpirations();
            GlobalSettings.Instance.RefreshUsers();
        }

        /// <summary>
        /// Compares against the cached list, so it only notices tokens changed elsewhere after
        /// RefreshUsers. It returns false if the user is no longer in the list.
        /// </summary>
        public bool ValidateLoginToken()
        {
            // This user may have been logged out by another machine/session
            var additionalDetails = User.GetDetails(Id);
            // Example: if another machine logs this user in, it stores a new token. After
            // RefreshUsers, the cached copy's token differs from this instance's token, so the
            // check returns false.
            return (additionalDetails != null && additionalDetails.LoginToken == LoginToken);
        }
    }
}
