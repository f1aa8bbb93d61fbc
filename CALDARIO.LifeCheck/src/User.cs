using System;
using System.Data;
using System.Drawing;
using System.Linq;
using CALDARIO.Common;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Hold information about a user of the LifeCheck software.
    /// </summary>
    public class User
    {
        /// <summary>
        /// Define the various rights assigned to this user
        /// </summary>
        public enum AccessRights
        {
            /// <summary>
            /// Each value is a single bit held together in UserRights and read back from
            /// user_rights, so values must stay unique powers of two and must not be renumbered
            /// once stored. CanLock and CanHide are written with an extra digit but still equal
            /// 0x40 and 0x80.
            /// </summary>
            CanBuild = 0x00000001,
            CanAddSessions = 0x00000002,
            CanPurchase = 0x00000004,
            CanDetach = 0x00000008,
            CanTemplates = 0x00000010,
            CanCircuits = 0x00000020,
            CanLock = 0x000000040,
            CanHide = 0x000000080,
            CanLockLocation = 0x00000100,
            CanEditSession = 0x00000200,
            CanAddFaults = 0x00000400,
            CanDeleteFaults = 0x00000800,
            /// <summary>
            /// The Disable bits are inverted: a set bit removes the right. A UserRights of 0
            /// therefore grants add components, users, chassis numbers, remote database,
            /// maintenance, delete part and change life codes.
            /// </summary>
            DisableAddComponents = 0x00001000,
            DisableUsers = 0x00002000,
            DisableChassisNumbers = 0x00004000,
            DisableRemoteDatabase = 0x00008000,
            DisableDatabaseMaintenance = 0x00010000,
            CanAccessUiilSettings = 0x00020000,
            CanGenerateUiil = 0x00040000,
            CanUploadUiil = 0x00080000,
            DisableDeletePart = 0x00100000,
            CanAccessAllocationSettings = 0x00200000,
            CanEditAllocations = 0x00400000,
            CanSetUpIssuedLifeCodes = 0x00800000,
            DisableChangeLifeCodes = 0x01000000,
            /// <summary>
            /// From here the values are written without leading zeros but continue the sequence, so
            /// 0x2000000 follows 0x01000000.
            /// </summary>
            CanAllocateFromCB = 0x2000000,
            AllocationsViewOnly = 0x4000000,
            CanResetChecks = 0x8000000
        }

        public int Id { get; set; }
        public int CustomerId { get; set; }
        public int DepartmentId { get; set; }
        public int TeamId { get; set; }
        public string Name { get; set; }
        public string Login { get; set; }
        public string Pwd { get; set; }
        public DateTime PasswordLastUpdated { get; set; }
        public string LastPasswords { get; set; }
        public string Email { get; set; }
        public string Salt { get; set; }
        public Department.AccessLevels AccessLevel { get; set; }
        /// <summary>
        /// Bit set of AccessRights. The Can and Disable properties below are views over it and
        /// write straight back to it.
        /// </summary>
        public int UserRights { get; set; }
        public Color OwnerColor { get; set; }
        public bool LoggedIn { get; set; }
        public int LoginCount { get; set; }
        public DateTime LastLogin { get; set; }
        public string LoginToken { get; set; }
        public UserPermissions Permissions { get; set; }

        [JsonIgnore]
        public Department Department
        {
            get
            {
                // Loaded once on first read and cached. DepartmentId 0 gives null, and changing
                // DepartmentId later does not reload the cached department.
                if (_department == null && DepartmentId != 0)
                {
                    _department = Department.GetDepartment(DepartmentId);
                }
                return _department;
            }
        }

        private Department _department;

        [JsonIgnore]
        public Team Team
        {
            get
            {
                // Same caching as Department: TeamId 0 gives null, and later TeamId changes are
                // not picked up.
                if (_team == null && TeamId != 0)
                {
                    _team = Team.GetDetails(TeamId);
                }
                return _team;
            }
        }

        private Team _team;

        [JsonIgnore]
        public string AccessLevelAsString
        {
            get
            {
                return Department.GetAccessLevelString(AccessLevel);
            }
        }

        [JsonIgnore]
        public bool IsAdministrator
        {
            get
            {
                    return AccessLevel == Department.AccessLevels.Administrator;
            }
        }

        [JsonIgnore]
        public bool IsReadOnly
        {
            get
            {
                    return AccessLevel == Department.AccessLevels.ReadOnly;
            }
        }

        [JsonIgnore]
        public bool CanDetach
        {
            get { return HasRole(AccessRights.CanDetach); }
            set { SetRole(AccessRights.CanDetach, value); }
        }

        [JsonIgnore]
        public bool CanBuildChassis
        {
            get { return HasRole(AccessRights.CanBuild); }
            set { SetRole(AccessRights.CanBuild, value); }
        }

        [JsonIgnore]
        public bool CanAddSessions
        {
            get { return HasRole(AccessRights.CanAddSessions); }
            set { SetRole(AccessRights.CanAddSessions, value); }
        }

        [JsonIgnore]
        public bool CanPurchase
        {
            get { return HasRole(AccessRights.CanPurchase); }
            set { SetRole(AccessRights.CanPurchase, value); }
        }

        [JsonIgnore]
        public bool CanTemplate
        {
            get { return HasRole(AccessRights.CanTemplates); }
            set { SetRole(AccessRights.CanTemplates, value); }
        }

        [JsonIgnore]
        public bool CanCircuit
        {
            get { return HasRole(AccessRights.CanCircuits); }
            set { SetRole(AccessRights.CanCircuits, value); }
        }

        [JsonIgnore]
        public bool CanLock
        {
            get { return HasRole(AccessRights.CanLock); }
            set { SetRole(AccessRights.CanLock, value); }
        }

        [JsonIgnore]
        public bool CanSeal
        {
            get { return HasRole(AccessRights.CanHide); }
            set { SetRole(AccessRights.CanHide, value); }
        }

        [JsonIgnore]
        public bool CanLockLocation
        {
            get { return HasRole(AccessRights.CanLockLocation); }
            set { SetRole(AccessRights.CanLockLocation, value); }
        }

        [JsonIgnore]
        public bool CanEditSession
        {
            get { return HasRole(AccessRights.CanEditSession); }
            set { SetRole(AccessRights.CanEditSession, value); }
        }

        [JsonIgnore]
        public bool CanAddFaults
        {
            get { return HasRole(AccessRights.CanAddFaults); }
            set { SetRole(AccessRights.CanAddFaults, value); }
        }

        [JsonIgnore]
        public bool CanDeleteFaults
        {
            get { return HasRole(AccessRights.CanDeleteFaults); }
            set { SetRole(AccessRights.CanDeleteFaults, value); }
        }

        [JsonIgnore]
        public bool CanAddComponents
        {
            // Inverted property: true means the Disable bit is clear.
            get { return !HasRole(AccessRights.DisableAddComponents); }
            set { SetRole(AccessRights.DisableAddComponents, !value); }
        }

        [JsonIgnore]
        public bool CanUsers
        {
            get { return !HasRole(AccessRights.DisableUsers); }
            set { SetRole(AccessRights.DisableUsers, !value); }
        }

        [JsonIgnore]
        public bool CanAccessChassisNumbers
        {
            get { return !HasRole(AccessRights.DisableChassisNumbers); }
            set { SetRole(AccessRights.DisableChassisNumbers, !value); }
        }

        [JsonIgnore]
        public bool CanAccessRemoteDatabase
        {
            get { return !HasRole(AccessRights.DisableRemoteDatabase); }
            set { SetRole(AccessRights.DisableRemoteDatabase, !value); }
        }

        [JsonIgnore]
        public bool CanAccessDatabaseMaintenance
        {
            get { return !HasRole(AccessRights.DisableDatabaseMaintenance); }
            set { SetRole(AccessRights.DisableDatabaseMaintenance, !value); }
        }

        [JsonIgnore]
        public bool CanDeleteParts
        {
            get { return !HasRole(AccessRights.DisableDeletePart); }
            set { SetRole(AccessRights.DisableDeletePart, !value); }
        }

        [JsonIgnore]
        public bool CanSetUpIssuedLifeCodes
        {
            get { return HasRole(AccessRights.CanSetUpIssuedLifeCodes); }
            set { SetRole(AccessRights.CanSetUpIssuedLifeCodes, value); }
        }

        [JsonIgnore]
        public bool CanChangeLifeCodes
        {
            get { return !HasRole(AccessRights.DisableChangeLifeCodes); }
            set { SetRole(AccessRights.DisableChangeLifeCodes, !value); }
        }

        /// <summary>
        /// Determines if this user can access reset the check. This will depend on general permissions and the permissions assigned to this check.
        /// </summary>
        /// <param name="checkId">The check id.</param>
        /// <returns></returns>
        public bool CanResetCheck(int checkId)
        {
            // Needs both the global CanResetChecks bit and a Check permission for this id. A user
            // with no Check permissions passes the second test for every check.
            if (HasRole(AccessRights.CanResetChecks) && Permissions.ContainsPermission(checkId, UserPermission.UserPermissionType.Check))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Set User can access reset checks
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can reset checks; otherwise, <c>false</c>.
        /// </value>
        public bool CanResetChecks
        {
            // Unlike the other flag properties this one has no JsonIgnore, so Json.NET writes it
            // alongside UserRights.
            get { return HasRole(AccessRights.CanResetChecks); }
            set { SetRole(AccessRights.CanResetChecks, value); }
        }
        
        [JsonIgnore]
        public bool CanAccessUiilSettings
        {
            get { return HasRole(AccessRights.CanAccessUiilSettings); }
            set { SetRole(AccessRights.CanAccessUiilSettings, value); }
        }

        [JsonIgnore]
        public bool CanGenerateUiil
        {
            get { return HasRole(AccessRights.CanGenerateUiil); }
            set { SetRole(AccessRights.CanGenerateUiil, value); }
        }

        [JsonIgnore]
        public bool CanUploadUiil
        {
            get { return HasRole(AccessRights.CanUploadUiil); }
            set { SetRole(AccessRights.CanUploadUiil, value); }
        }

        [JsonIgnore]
        public bool CanAccessAllocationSettings
        {
            get { return HasRole(AccessRights.CanAccessAllocationSettings); }
            set { SetRole(AccessRights.CanAccessAllocationSettings, value); }
        }

        [JsonIgnore]
        public bool CanEditAllocations
        {
            get { return HasRole(AccessRights.CanEditAllocations); }
            set { SetRole(AccessRights.CanEditAllocations, value); }
        }

        [JsonIgnore]
        public bool CanAllocateFromCB
        {
            get { return HasRole(AccessRights.CanAllocateFromCB); }
            set { SetRole(AccessRights.CanAllocateFromCB, value); }
        }

        [JsonIgnore]
        public bool AreAllocationsReadOnly
        {
            get { return HasRole(AccessRights.AllocationsViewOnly); }
            set { SetRole(AccessRights.AllocationsViewOnly, value); }
        }

        /// <summary>
        /// Default the user to admin rights so that we can do whatever we want, when a login dialog is run it will set to the correct value.
        /// </summary>
        private User()
        {
            // FromData builds through this constructor, so every loaded user starts as
            // Administrator until user_accesslevel from the row overwrites it. Permissions starts
            // empty, which ContainsPermission treats as unrestricted.
            AccessLevel = Department.AccessLevels.Administrator;
            OwnerColor = Color.White;
            Permissions = new UserPermissions();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="copyUser">User to copy from.</param>
        public User(User copyUser)
        {
            // The Department and Team caches are not copied; the copy reloads them from its ids on
            // first use.
            this.Id = copyUser.Id;
            this.CustomerId = copyUser.CustomerId;
            this.DepartmentId = copyUser.DepartmentId;
            this.TeamId = copyUser.TeamId;
            this.Name = copyUser.Name;
            this.Login = copyUser.Login;
            this.Salt = copyUser.Salt;
            this.Pwd = copyUser.Pwd;
            this.PasswordLastUpdated = copyUser.PasswordLastUpdated;
            this.LastPasswords = copyUser.LastPasswords;
            this.Email = copyUser.Email;
            this.AccessLevel = copyUser.AccessLevel;
            this.UserRights = copyUser.UserRights;
            this.OwnerColor = copyUser.OwnerColor;
            this.LoggedIn = copyUser.LoggedIn;
            this.LoginCount = copyUser.LoginCount;
            this.LastLogin = copyUser.LastLogin;
            this.LoginToken = copyUser.LoginToken;
            // A new list, so adding or removing entries does not affect copyUser, but the
            // UserPermission items themselves are shared.
            this.Permissions = new UserPermissions(copyUser.Permissions);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        /// <param name="department">The department.</param>
        /// <param name="name">The name.</param>
        /// <param name="login">The login.</param>
        public User(Department department, string name, string login)
            : this()
        {
            // Values inherited from department entity
            this.DepartmentId = department.Id;
            this.TeamId = 0; // No team
            this.AccessLevel = department.AccessLevel;
            // Department rights plus CanResetChecks. Example: department rights 0x0003 give
            // 0x08000003 (CanBuild, CanAddSessions, CanResetChecks).
            this.UserRights = department.DepartmentRights | (int)AccessRights.CanResetChecks; // Ensure that checks can be reset, all other rights from department
            this.OwnerColor = department.OwnerColor;

            // Unique user settings
            this.Name = name;
            this.Login = login;
            // new DateTime() is DateTime.MinValue, so with expiry enabled a new user's password
            // already counts as expired unless expiration is skipped.
            this.PasswordLastUpdated = new DateTime();
            this.LastPasswords = string.Empty;
            this.Email = string.Empty;

            // Default values
            this.Id = 0;
            this.CustomerId = 0;
            this.LoggedIn = false;
            this.Salt = String.Empty;
            this.Pwd = String.Empty;
            this.LoginCount = 0;
            this.LastLogin = DateTime.MinValue;
            this.LoginToken = string.Empty;
        }

        /// <summary>
        /// Determine if the user "HasRole" to the specified flag.
        /// </summary>
        /// <param name="right">The AccessRights flag to test.</param>
        /// <returns>True if user has the flag specified else false.</returns>
        public bool HasRole(AccessRights right)
        {
            // Any overlapping bit counts, so a combined value tests for at least one of its bits.
            // Example: UserRights 0x0405 holds CanBuild, CanPurchase and CanAddFaults.
            return ((UserRights & ((int)right)) != 0);
        }

        /// <summary>
        /// Set the role bit.
        /// </summary>
        /// <param name="right">The flag bit in question.</param>
        /// <param name="setOrClear">True to set, false to clear.</param>
        public void SetRole(AccessRights right, bool setOrClear)
        {
            // Only the given bit changes. Example: clearing CanPurchase from 0x0405 gives 0x0401,
            // and setting it again gives 0x0405.
            if (setOrClear)
                UserRights |= ((int)right);
            else
                UserRights = (UserRights & ~((int)right));
        }

        /// <summary>
        /// Add this user to the database.
        /// </summary>
        public void Add()
        {
            // Add and Update route to each other by Id: a stored user is updated and an unsaved
            // one inserted. On that cross path RefreshUsers runs twice.
            if (Id != 0)
                Update();
            else
                this.Id = new LifeCheckDataProvider().UserAdd(this);

            // GetDetails reads the cached GlobalSettings.Instance.Users list, not the database, so
            // every write refreshes that cache.
            GlobalSettings.Instance.RefreshUsers();
        }

        /// <summary>
        /// Update this users details in the database.
        /// </summary>
        public void Update()
        {
            if (Id == 0)
                Add();
            else
                new LifeCheckDataProvider().UserUpdate(this);

            GlobalSettings.Instance.RefreshUsers();
        }

        /// <summary>
        /// Delete this user from the database.
        /// </summary>
        public void Delete()
        {
            new LifeCheckDataProvider().UserDelete(this);

            GlobalSettings.Instance.RefreshUsers();
        }

        /// <summary>
        /// Creates a User object from database details.
        /// </summary>
        /// <param name="id">User identifier.</param>
        /// <returns>LifeCheck User.</returns>
        public static User GetDetails(int id)
        {
            // Returns null when the id is not in the cached list.
            return GlobalSettings.Instance.Users.Find(id);
        }

        /// <summary>
        /// Creates a User object from database details.
        /// </summary>
        /// <param name="login">User login name.</param>
        /// <returns>LifeCheck User.</returns>
        public static User GetDetails(string login)
        {
            // Exact, case-sensitive match on Login. Returns null when absent and the first match
            // on duplicates.
            return GlobalSettings.Instance.Users.FindByLogon(login);
        }

        /// <summary>
        /// Update the user record with a new password
        /// </summary>
        /// <param name="password"></param>
        public void SetPassword(string password)
        {
            new LifeCheckDataProvider().UserSetPassword(this, password); 
            GlobalSettings.Instance.RefreshUsers();
        }

        /// <summary>
        /// Check a password supplied matches that that held for this user
        /// </summary>
        /// <param name="password">the password supplied</param>
        /// <param name="isEncrypted">does the password supplied neeed encryption</param>
        /// <returns></returns>
        public bool CheckPassword(string password, bool isEncrypted = false)
        {
            return new LifeCheckDataProvider().UserCheckPassword(this, password, isEncrypted);
        }

        /// <summary>
        /// Check if a password passes the password policy
        /// </summary>
        /// <param name="password">Unecrypted password to be checked</param>
        /// <remarks>Html formatting is added in order to use the string 
        /// in the enhanced password ("new user") and "login with expired password" screens
        /// </remarks>
        /// <returns>Error message for failing tests, "" for passing</returns>
        public string CheckPasswordPolicy(string password, bool skipExpiration = false)
        {
            LifeCheckSettings settings = GlobalSettings.Instance.LifeCheckSettings;
            // Is the password policy 
            var CheckPassword = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMandatory, "N");
            // With the policy off every password passes, blank ones included, and no other rule is
            // checked.
            if (CheckPassword == "N")
            {
                return string.Empty;
            }

            // Ensure the password is not blank
            if (string.IsNullOrEmpty(password))
            {
                // Blank is tested before length, so this message wins whatever the minimum length
                // is.
                return "Blank Passwords are not permitted. " +
                       "Please set a Password now.";
            }

            // Check minimum length
            var minLength = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMinLength, 6);
            // Length counts UTF-16 code units, so a character outside the Basic Multilingual Plane
            // counts as two.
            if (password.Length < minLength)
            {
                return "Password does not meet minimum length. " +
                       "Please set a new Password now.";
            }

            // Check password expired
            if (!skipExpiration)
            {
                // With skipExpiration set, only the content rules apply and PasswordLastUpdated is
                // not consulted.
                var PasswordExpire = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpire, "N");
                // Expiry applies only for an exact "Y". Days are whole because both sides are
                // dates. With 60 expiry days, a change made 60 days ago passes and one made 61
                // days ago fails. The MinValue date of a new user always fails.
                if (PasswordExpire == "Y")
                {
                    // Get expirydays from policy 
                    var ExpiryDays = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpiryDays, 60);
                    // Check date of last change into
                    var daysSincChg = (DateTime.Today - this.PasswordLastUpdated.Date).TotalDays;
                    // Check if password has expired...
                    if (daysSincChg > ExpiryDays)
                    {
                        return "Your Password has Expired. Please set a new Password now.";
                    }
                }
            }

            // Check remaining attributes
            var mixedCase = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMixedCase, "N") == "Y" ? true : false;
            var mustHaveLower = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordMixedCase, "N") == "Y" ? true : false;
            // Each flag is on only for an exact "Y"; any other value, lower-case "y" included,
            // leaves it off.
            var atLeast1Digit = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordAlphaNumeric, "N") == "Y" ? true : false;
            var atLeast1Special = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordNonAlphaNumeric, "N") == "Y" ? true : false;

            // If any checks are needed ...
            if (mixedCase || mustHaveLower || atLeast1Digit || atLeast1Special)
            {
                // ... check the conditions
                bool hasUpperChar = false;
                bool hasLowerChar = false;
                bool hasDigit = false;
                bool hasNonAlphaNumeric = false;

                // Each character counts for one class only: upper, lower, digit, or neither letter
                // nor digit. Letters that are neither upper nor lower case satisfy no rule.
                // Example: "Abc12!" sets all four.
                foreach (char c in password)
                {
                    if (char.IsUpper(c)) hasUpperChar = true;
                    else if (char.IsLower(c)) hasLowerChar = true;
                    else if (char.IsDigit(c)) hasDigit = true;
                    else if (!char.IsLetterOrDigit(c)) hasNonAlphaNumeric = true;
                }

                if ((mixedCase && !hasUpperChar) ||
                    (mustHaveLower && !hasLowerChar) ||
                    (atLeast1Digit && !hasDigit) ||
                    (atLeast1Special && !hasNonAlphaNumeric))
                {
                    // Understand & format rejection data 
                    string msg = "Your Password does not meet the Password Policy.\n\n";
                    // The message lists every enabled rule, not only the ones that failed.
                    if (mixedCase)
                    {
                        msg += "It must contain Upper and Lower Case Characters\n";
                    }
                    if (atLeast1Digit)
                    {
                        msg += "It must contain a digit (0-9)\n";
                    }
                    if (atLeast1Special)
                    {
                        msg += "It must contain a non-alphanumeric character\n";
                    }
                    msg += "\nPlease set a new Password now.";

                    return msg;
                }
            }

            // Passed all tests
            return string.Empty;
        }

        /// <summary>
        /// Set the logged in state for the user
        /// </summary>
        /// <param name="loggedin">TRUE If user logged in</param>
        public void SetLoggedIn(bool loggedin)
        {
            LoggedIn = loggedin;
            // Every call issues a new token, logging out included. Any copy holding the previous
            // token fails ValidateLoginToken once the cache is refreshed.
            LoginToken = Guid.NewGuid().ToString();
            new LifeCheckDataProvider().SetLoggedIn(this);
            GlobalSettings.Instance.RefreshUsers();
        }

        /// <summary>
        /// Creates a User from the supplied data row.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        public static User FromData(DataRow dataRow)
        {
            User user = new User
            {
                Id = dataRow.GetDataColumnValueAsInt("user_id"),
                CustomerId = dataRow.GetDataColumnValueAsInt("customer_id"),
                DepartmentId = dataRow.GetDataColumnValueAsInt("department_id"),
                TeamId = dataRow.GetDataColumnValueAsInt("team_id"),
                Name = dataRow.GetDataColumnValueAsString("user_name"),
                Login = dataRow.GetDataColumnValueAsString("user_login"),
                Salt = dataRow.GetDataColumnValueAsString("user_salt"),
                Pwd = dataRow.GetDataColumnValueAsString("user_password"),
                PasswordLastUpdated = dataRow.GetDataColumnValueAsDate("user_password_lastupdated"),
                LastPasswords = dataRow.GetDataColumnValueAsString("user_lastpasswords"),
                Email = dataRow.GetDataColumnValueAsString("user_email"),
                AccessLevel = (Department.AccessLevels)dataRow.GetDataColumnValueAsInt("user_accesslevel"),
                UserRights = dataRow.GetDataColumnValueAsInt("user_rights"),
                LoggedIn = dataRow.GetDataColumnValueAsBool("user_loggedin"),
                LoginCount = dataRow.GetDataColumnValueAsInt("user_login_count"),
                LastLogin = dataRow.GetDataColumnValueAsDate("user_lastlogin"),
                LoginToken = dataRow.GetDataColumnValueAsString("user_login_token")
            };

            string column = dataRow.GetDataColumnValueAsString("user_ownercolor");
            // An empty user_ownercolor falls back to white; any other value goes through
            // ColorTranslator.FromHtml.
            user.OwnerColor = column == "" ? Color.White : ColorTranslator.FromHtml(column);

            return user;
        }
        
        /// <summary>
        /// Reset all password expiration dates
        /// </summary>
        public static void ResetAllPasswordExpirations()
        {
            new LifeCheckDataProvider().ResetAllPasswordExpirations();
            
            GlobalSettings.Instance.RefreshUsers();
        }

        /// <summary>
        /// Returns true if the login token passed is valid
        /// </summary>
        /// <returns>true if valid</returns>
        public Boolean ValidateLoginToken()
        {
            // Compares against the cached list, so the result reflects the token as of the last
            // RefreshUsers.
            var found = GetDetails(this.Id);
            return found != null && found.LoginToken == this.LoginToken;
        }

    }

    public class Users : List<User>
    {
        /// <summary>
        /// Find a User by ID
        /// </summary>
        /// <param name="id">ID value</param>
        /// <returns>First User where Id matches the parameter value</returns>
        public User Find(int id)
        {
            // Null when absent; the first match wins on duplicate ids.
            return (from User user in this where user.Id == id select user).FirstOrDefault();
        }

        /// <summary>
        /// Find a User by Login value
        /// </summary>
        /// <param name="logon">Login value</param>
        /// <returns>First User where Login matches the parameter value</returns>
        public User FindByLogon(string logon)
        {
            return (from User u in this where u.Login == logon select u).FirstOrDefault();
        }

        /// <summary>
        /// Find all users in/under a given department.
        /// </summary>
        /// <param name="departmentId">The department, using 0 means all.</param>
        /// <returns>the list</returns>
        public static Users FindAll(int departmentId = 0)
        {
            var users = new Users();
            users.AddRange(GlobalSettings.Instance.Users.Where(u => departmentId == 0 || u.DepartmentId == departmentId).ToList());
            return users;
        }

        /// <summary>
        /// Create a list of all active Users in the database.
        /// </summary>
        /// <returns> Enumerable list of User objects</returns>
        public static Users GetAll(int departmentId, bool retired = false)
        {
            // departmentId only applies to active users; the retired list ignores it.
            if (!retired)
            {
                return new LifeCheckDataProvider().EnumerateUsers(departmentId);
            }

            // Retrieve any retired or dismissed employees
            return new LifeCheckDataProvider().EnumerateUsersRetired();
        }

        /// <summary>
        ///  Get a list of the users that can be used to login to the application, field of use permitting
        /// </summary>
        /// <returns>List of LifeCheckUser objects</returns>
        public static Users GetLoginUsers()
        {
            Users results = new Users();

            // If we are in detatched mode then only get the detached sales department users
            if (GlobalSettings.Instance.DetachedMode)
            {
                // There can only be one department accross detached centers so this line gets the detached department (as an integer)
                int detachedCentreDepartmentId = Convert.ToInt32(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0));

                // Get the Users for that detatched department
                Users users = new LifeCheckDataProvider().EnumerateUsers(detachedCentreDepartmentId);

                results.AddRange(users);
            }
            else
            {
                // If we are not in detached mode then we have already retrieved all users for our department
                results = GlobalSettings.Instance.Users;
            }

            // When not detached, this is the shared GlobalSettings.Instance.Users list itself, so
            // changing it changes the cache. In detached mode it is a new list.
            return results;
        }

        /// <summary>
        /// Returns a structure from a third party table of users rows
        /// </summary>
        /// <param name="table">User DataTable</param>
        /// <returns>UserList object</returns>
        public static Users FromTable(DataTable table)
        {
            Users users = new Users();

            foreach (DataRow row in table.Rows)
            {
                // Row order is kept, and an empty table gives an empty Users.
                User user = User.FromData(row);
                users.Add(user);
            }

            return users;
        }
    }
}
