using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Encapsulates one Team User in the Web Portal
    /// </summary>
    public class TeamUser
    {
        public enum WebPortalEmailType { PasswordReset, Invite, TFA, UserReset, Invitation = Invite }

        public const string WebPortal_2FASubject = "{{system}} Web Portal Two Factor Authentication Code";
        public const string WebPortal_2FABody = "Dear {{name}}" +
                                                "<br/><br/>" +
                                                "Your Two Factor Authentication code for {{system}} is {{token}}." +
                                                "<br/><br/>" +
                                                "LifeCheck Web Portal Administrator" +
                                                "<br/>";

        public const string WebPortal_InviteSubject = "{{system}}  Web Portal Invitation";
        public const string WebPortal_InviteBody = "Dear {{name}}" +
                                                   "<br/><br/>" +
                                                   "Your {{system}} web portal access has been created." +
                                                   "<br/><br/>" +
                                                   "Please follow this {{link}} to create your login." +
                                                   "<br/><br/>" +
                                                   "LifeCheck Web Portal Administrator" +
                                                   "<br/>";
        public const string WebPortal_UserResetSubject = "{{system}}  Web Portal Team User Reset";
        public const string WebPortal_UserResetBody = "Dear {{name}}" +
                                                      "<br/><br/>" +
                                                      "Your {{system}} web portal access has been reset." +
                                                      "<br/><br/>" +
                                                      "Please follow this {{link}} to create your login." +
                                                      "<br/><br/>" +
                                                      "LifeCheck Web Portal Administrator" +
                                                      "<br/>";

        public const string WebPortal_PasswordResetSubject = "{{system}} Web Portal Password Reset";
        public const string WebPortal_PasswordResetBody = "Dear {{name}}" +
                                                          "<br/><br/>" +
                                                          "Your {{system}} web portal password request has been received." +
                                                          "<br/><br/>" +
                                                          "Please follow this {{link}} to reset your password." +
                                                          "<br/><br/>" +
                                                          "LifeCheck Web Portal Administrator" +
                                                          "<br/>";

        public const char TFA_Email = 'E';
        public const char TFA_Telephone = 'T';

        #region Properties

        /// <summary>
        /// Database Id of this instance
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The id of the team that this user is a part of
        /// </summary>
        public int TeamId { get; set; }

        /// <summary>
        /// True if the user is an administrator of the master system
        /// </summary>
        public bool Administrator { get; set; }

        /// <summary>
        /// User's Full Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Username for logging into the web portal
        /// </summary>
        public string Logon { get; set; }

        /// <summary>
        /// Optional email address for the user
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Optional telephone number for the user
        /// </summary>
        public string Telephone { get; set; }

        /// <summary>
        /// The recommended Salt to use on the next word change - no salt means never been set
        /// </summary>
        public string Salt { get; set; }

        /// <summary>
        /// The password for this user
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Date and Time that the Forgot password email was sent to the user
        /// </summary>
        public DateTime ForgotPasswordSent { get; set; }

        /// <summary>
        /// Date and Time after which this users forgot password action will expire
        /// </summary>
        public DateTime ForgotPasswordExpiry { get; set; }

        /// <summary>
        /// Token used to prevent forgot password hijacking
        /// </summary>
        public string ForgotPasswordToken { get; set; }

        /// <summary>
        /// returns true if the Forgot Password token has expired
        /// </summary>
        public bool ForgotPasswordExpired => ForgotPasswordExpiry < DateTime.Now;

        /// <summary>
        /// Date and time that the Password was last updated by the user
        /// </summary>
        public DateTime PasswordLastUpdated { get; set; }

        /// <summary>
        /// Date and Time that the Invitation email was sent to the user
        /// </summary>
        public DateTime InviteSent { get; set; }

        /// <summary>
        /// Date and Time after which this users invitation will expire
        /// </summary>
        public DateTime InviteExpiry { get; set; }

        /// <summary>
        /// true if the Team User has been sent an Invitation to join the Web Portal
        /// </summary>
        public bool InvitationSent => InviteSent != DateTime.MinValue;

        /// <summary>
        /// true if the Invitation has expired
        /// </summary>
        public bool InviteExpired => InviteExpiry < DateTime.Now;

        /// <summary>
        /// Token used to prevent invitation hijacking
        /// </summary>
        public string InviteToken { get; set; }

        /// <summary>
        /// Date of the last Email or SMS Two Factor Authentication request
        /// </summary>
        public DateTime TFASent { get; set; }

        /// <summary>
        /// Date and Time when the current Email or SMS TFA Request expires
        /// </summary>
        public DateTime TFAExpiry { get; set; }

        /// <summary>
        /// Token to be sent to the User in the email, sms or voice request
        /// </summary>
        public string TFAToken { get; set; }

        /// <summary>
        /// true if the Email or SMS Two Factor Authetication request has expired
        /// </summary>
        public bool TFAExpired => TFAExpiry < DateTime.Now;

        /// <summary>
        /// Method used for 2FA, email or text telephone
        /// </summary>
        public char TFA_Method { get; set; }

        /// <summary>
        /// True if this TFA request is to send the code via telephone
        /// </summary>
        public bool IsTFA_Telephone => TFA_Method == TFA_Telephone;

        /// <summary>
        /// True if this TFA request is to send the code via Email
        /// </summary>
        public bool IsTFA_Email => TFA_Method == TFA_Email;

        /// <summary>
        /// if true then user can login - if false the user is invited only
        /// </summary>
        public bool Enabled { get; set; }// true if user has completed the invitation to join the team application

        #endregion

        #region Constructors

        public TeamUser()
        {
            Id = 0;
            Administrator = false;
            Name = string.Empty;
            Logon = string.Empty;
            Email = string.Empty;
            Telephone = string.Empty;
            TFA_Method = TFA_Email;
            Salt = string.Empty;
            Password = string.Empty;
            PasswordLastUpdated = new DateTime(0);
            ForgotPasswordSent = DateTime.MinValue;
            ForgotPasswordExpiry = DateTime.MinValue;
            ForgotPasswordToken = string.Empty;
            InviteSent = DateTime.MinValue;
            InviteExpiry = DateTime.MinValue;
            InviteToken = string.Empty;
            TFASent = DateTime.MinValue;
            TFAExpiry = DateTime.MinValue;
            TFAToken = string.Empty;
            Enabled = false;
        }

        public TeamUser(int teamId, bool administrator, string name, string logon, string email, string telephone,
            char tfaMethod) :
            this()
        {
            TeamId = teamId;
            Administrator = administrator;
            Name = name;
            Logon = logon;
            Email = email;
            Telephone = telephone;
            TFA_Method = tfaMethod;
        }

        /// <summary>
        /// Clone Constructor
        /// </summary>
        /// <param name="other">The source of data for this new instance</param>
        public TeamUser(TeamUser other)
        {
            this.Id = other.Id;
            this.TeamId = other.TeamId;
            this.Administrator = other.Administrator;
            this.Name = other.Name;
            this.Logon = other.Logon;
            this.Email = other.Email;
            this.Telephone = other.Telephone;
            this.Salt = other.Salt;
            this.Password = other.Password;
            this.PasswordLastUpdated = other.PasswordLastUpdated;
            this.ForgotPasswordSent = other.ForgotPasswordSent;
            this.ForgotPasswordExpiry = other.ForgotPasswordExpiry;
            this.ForgotPasswordToken = other.ForgotPasswordToken;
            this.TFA_Method = other.TFA_Method;
            this.InviteSent = other.InviteSent;
            this.InviteExpiry = other.InviteExpiry;
            this.InviteToken = other.InviteToken;
            this.TFASent = other.TFASent;
            this.TFAExpiry = other.TFAExpiry;
            this.TFAToken = other.TFAToken;
            this.Enabled = other.Enabled;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Add this instance to the Database
        /// </summary>
        public void Add()
        {
            if (Id != 0)
            {
                Update();
                return;
            }
            var dbData = new LifeCheckDataProvider();
            Id = dbData.TeamUserAdd(this);
        }

        /// <summary>
        /// Update this instance on the Database
        /// </summary>
        public void Update()
        {
            if (Id == 0)
            {
                Add();
                return;
            }
            var dbData = new LifeCheckDataProvider();
            dbData.TeamUserUpdate(this);
        }

        /// <summary>
        /// Remove any and all Security Questions from this user
        /// </summary>
        public void DeleteSecurityQuestions()
        {
            SecurityQuestions.Delete(this);
        }

        /// <summary>
        /// Add or modify an existing Security Question
        /// </summary>
        /// <param name="securityAnswer">New or updated Answer</param>
        public void AnswerSecurityQuestion(SecurityAnswer securityAnswer)
        {
            var dbData = new LifeCheckDataProvider();
            dbData.TeamUserAnswerSecurityQuestion(this, securityAnswer);
        }

        public void Delete()
        {
            var dbData = new LifeCheckDataProvider();
            dbData.TeamUserDelete(this);
        }

        /// <summary>
        /// Mark this TeamUser as being Invited and therefore expecting and to set their Security Details
        /// </summary>
        public void InitialiseInvite()
        {
            InviteSent = DateTime.Now;
            InviteExpiry = DateTime.Now.AddDays(28);
            InviteToken = GenerateToken();
            var dbData = new LifeCheckDataProvider();
            dbData.TeamUserInviteSent(this);
        }

        /// <summary>
        /// Called when the user has completed the invite process - to stamp as expired and to update the password and answered security questions
        /// </summary>
        public void InviteAccept(string password, List<SecurityAnswer> securityAnswers)
        {
            InviteSent = DateTime.MinValue;
            InviteExpiry = DateTime.MinValue;
            InviteToken = "";

            var dbData = new LifeCheckDataProvider();
            dbData.TeamUserInviteAccept(this, password, securityAnswers);
        }

        /// <summary>
        /// Update this user with the given new Password - which is internally encrypted for security
        /// </summary>
        /// <param name="password">Desired password</param>
        public void SetPassword(string password)
        {
            LifeCheckDataProvider dbData = new LifeCheckDataProvider();
            dbData.TeamUserSetPassword(this, password);
        }

        /// <summary>
        /// Called by the administrator when the user needs a password reset
        /// </summary>
        /// <param name="oldPassword">original password</param>
        /// <param name="newPassword">new prowword</param>
        /// <returns>true if reset succesful, false if error</returns>
        public bool ResetPassword(string oldPassword, string newPassword)
        {
            if (Utility.EncryptSha256WithSalt(oldPassword, Salt) != Password)
            {
                return false;
            }
            SetPassword(newPassword);
            return true;
        }

        /// <summary>
        /// Called by a user when they have forgotton password and needs to supply random info in email.
        /// </summary>
        public void InitialiseForgottenPassword()
        {
            ForgotPasswordSent = DateTime.Now;
            ForgotPasswordExpiry = DateTime.Now.AddHours(2);
            ForgotPasswordToken = GenerateToken();

            var data = new LifeCheckDataProvider();
            data.TeamUserInitialiseForgottenPassword(this);
        }

        public void Initialise2FAReset()
        {
            TFASent = DateTime.Now;
            TFAExpiry = DateTime.Now.AddMinutes(5);
            TFAToken = GenerateToken();

            var data = new LifeCheckDataProvider();
            data.TeamUserInitialise2FA(this);
        }

        public bool Update2FA(char tfaMethod, string tfaToken)
        {
            if ((TFAToken != tfaToken) || TFAExpired)
            {
                return false;
            }

            TFA_Method = tfaMethod;
            TFASent = DateTime.MinValue;
            TFAExpiry = DateTime.MinValue;
            TFAToken = string.Empty;

            var data = new LifeCheckDataProvider();
            data.TeamUserUpdate2FA(this);
            return true;
        }

        public string WebPortalSendEmail(WebPortalEmailType emailType)
        {
            #region Email Setup

            var emailSenderName = GlobalSettings.Instance.LifeCheckSettings
                .GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderName, "");
            var emailSenderAddress = GlobalSettings.Instance.LifeCheckSettings
                .GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, "");
            var emailSmtpHost = GlobalSettings.Instance.LifeCheckSettings
                .GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpHost, "");
            var emailSmtpPort =
                int.Parse(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                    .EmailSmtpPort, "25"));
            var emailSsl = GlobalSettings.Instance.LifeCheckSettings
                .GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSSL, "y") == "y";
            var emailSmtpAuthentication = GlobalSettings.Instance.LifeCheckSettings
                .GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpAuthentication, "y") == "y";
            var emailSmtpUsername = emailSmtpAuthentication
                ? GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                    .EmailSmtpUsername, "")
                : "";
            var emailSmtpPassword = emailSmtpAuthentication
                ? GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                    .EmailSmtpPassword, "")
                : "";

            #endregion

            if (emailSmtpHost == string.Empty)
            {
                return "Invalid Email Setup - no SMTP Host";
            }

            string token;
            string subject;
            string bodyTemplate;
            string destinationPage;

            switch (emailType)
            {
                case WebPortalEmailType.PasswordReset:
                    subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                        .WebPortalPasswordResetSubject, WebPortal_PasswordResetSubject);
                    bodyTemplate = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                        .WebPortalPasswordResetBody, WebPortal_PasswordResetBody);
                    token = ForgotPasswordToken;
                    destinationPage = "password/resetpassword.aspx";
                    break;
                case WebPortalEmailType.Invite:
                    subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                        .WebPortalInviteSubject, WebPortal_InviteSubject);
                    bodyTemplate = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                        .WebPortalInviteBody, WebPortal_InviteBody);
                    token = InviteToken;
                    destinationPage = "registration/registration.aspx";
                    break;
                case WebPortalEmailType.TFA:
                    subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                        .WebPortal2FASubject, WebPortal_2FASubject);
                    bodyTemplate = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                        .WebPortal2FABody, WebPortal_2FABody);
                    token = TFAToken;
                    destinationPage = "";
                    break;
                case WebPortalEmailType.UserReset:
                    subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                        .WebPortalUserResetSubject, WebPortal_UserResetSubject);
                    bodyTemplate = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting
                        .WebPortalUserResetBody, WebPortal_UserResetBody);
                    token = InviteToken;
                    destinationPage = "registration/registration.aspx";
                    break;
                default:
                    return "Invalid Email Type";
            }

            var webPortalSiteUrl = GlobalSettings.Instance.LifeCheckSettings
                .GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSiteUrl, "");
            var mail = new System.Net.Mail.MailMessage
            {
                From = new System.Net.Mail.MailAddress(emailSenderAddress, emailSenderName)
            };
            mail.To.Add(new System.Net.Mail.MailAddress(this.Email, this.Name));
            var sendData = $"uid={this.Id}&token={token}";
            var cryptData = SuperLightEncrypt.Encrypt(sendData);
            var link = "<a href='" +
                       webPortalSiteUrl + "/" +
                       destinationPage + "?pqs=" +
                       cryptData + "'>Link</a>";

            subject = subject.Replace("{{system}}", GlobalSettings.Instance.LifeCheckSettings
                .GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSystemName, "ZaldaDex LifeCheck"));
            subject = subject.Replace("{{name}}", this.Name);

            bodyTemplate = bodyTemplate.Replace("{{link}}", link);
            bodyTemplate = bodyTemplate.Replace("{{name}}", this.Name);
            bodyTemplate = bodyTemplate.Replace("{{token}}", this.TFAToken);
            bodyTemplate = bodyTemplate.Replace("{{system}}", GlobalSettings.Instance.LifeCheckSettings
                .GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSystemName, "ZaldaDex LifeCheck"));

            mail.Subject = subject;
            mail.Body = bodyTemplate;
            mail.IsBodyHtml = true;

            #region SMTP Setup

            using (var smtp = new System.Net.Mail.SmtpClient(emailSmtpHost, emailSmtpPort))
            {
                System.Net.ServicePointManager.SecurityProtocol =
                    System.Net.SecurityProtocolType.Tls |
                    System.Net.SecurityProtocolType.Tls11 |
                    System.Net.SecurityProtocolType.Tls12;
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new System.Net.NetworkCredential(emailSmtpUsername, emailSmtpPassword);
                smtp.Host = emailSmtpHost;
                smtp.Port = emailSmtpPort;
                smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                if (emailSmtpAuthentication)
                {
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new System.Net.NetworkCredential(emailSmtpUsername, emailSmtpPassword);
                }

                if (emailSsl)
                {
                    smtp.EnableSsl = true;
                    smtp.TargetName = "STARTTLS/" + emailSmtpHost;
                }

                smtp.Send(mail);
            }
            #endregion

            return string.Empty;
        }

        /// <summary>
        /// Check if the users password has expired
        /// </summary>
        /// <returns>true if the password must now be changed</returns>
        public bool IsPasswordExpired()
        {
            var settings = GlobalSettings.Instance.LifeCheckSettings;
            if (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpire, "N") == "Y")
            {
                if ((DateTime.Today - PasswordLastUpdated.Date).TotalDays > settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpiryDays, 60))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calculate the number of days left until the current password expires
        /// If negative number then it is already expired
        /// </summary>
        /// <returns></returns>
        public int DaysToPasswordExpiry()
        {
            var settings = GlobalSettings.Instance.LifeCheckSettings;
            if (settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpire, "N") == "N")
            {
                return 999;
            }
            var days = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpiryDays, 60);
            var now = (DateTime.Today - PasswordLastUpdated.Date).TotalDays;
            return (days - (int)now);
        }

        /// <summary>
        /// Generate a random six digit token
        /// </summary>
        /// <returns>Token text</returns>
        private static string GenerateToken()
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            var value = BitConverter.ToUInt32(bytes, 0) % 899999;
            return (100000 + value).ToString();
        }

        #endregion

        /// <summary>
        /// Get details about a specific TeamUser by its database Id
        /// </summary>
        /// <param name="id">desired id</param>
        /// <returns>Instance describing the user or null if user not found</returns>
        public static TeamUser Get(int id)
        {
            var data = new LifeCheckDataProvider();
            return data.TeamUserGet(id);
        }

        /// <summary>
        /// Get details for a specific user by their logon
        /// </summary>
        /// <param name="logon">N users logon name</param>
        /// <returns>TeamUser Details or null if not found</returns>
        public static TeamUser Get(string logon)
        {
            var data = new LifeCheckDataProvider();
            return data.TeamUserGet(logon);
        }

        /// <summary>
        /// Check the Password Requirements based on the Global System Setting
        /// </summary>
        /// <param name="password">Proposed new Password</param>
        /// <returns>Empty string if the password is acceptable, otherwise the reason it is not</returns>
        public static string IsValidPassword(string password)
        {
            var settings = GlobalSettings.Instance.LifeCheckSettings;

            if (string.IsNullOrEmpty(password))
            {
                return "Blank Passwords are not permitted. Please set a Password now.";
            }

            int minimumLength = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordMinLength, 6);
            if (password.Length < minimumLength)
            {
                return
                    $"Password does not meet minimum length of {minimumLength} characters. Please set a new Password now.";
            }

            bool requireMixedCase = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordMixedCase, "N") == "Y";
            bool requireMixedCase2 = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordMixedCase, "N") == "Y";
            bool requireAlphaNumeric = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordAlphaNumeric, "N") == "Y";
            bool requireNonalphaNumeric = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordNonAlphaNumeric, "N") == "Y";

            if (requireMixedCase || requireMixedCase2 || requireAlphaNumeric || requireNonalphaNumeric)
            {

                bool hasUpperChar = false;
                bool hasLowerChar = false;
                bool hasDigit = false;
                bool hasSpecialChar = false;

                foreach (char c in password)
                {
                    if (char.IsUpper(c)) hasUpperChar = true;
                    else if (char.IsLower(c)) hasLowerChar = true;
                    else if (char.IsDigit(c)) hasDigit = true;
                    else if (!char.IsLetterOrDigit(c)) hasSpecialChar = true;
                }

                if ((requireMixedCase && !hasUpperChar) ||
                    (requireMixedCase2 && !hasLowerChar) ||
                    (requireAlphaNumeric && !hasDigit) ||
                    (requireNonalphaNumeric && !hasSpecialChar))
                {
                    var policyError = "Your Password does not meet the Password Policy.\n\n";

                    if (requireMixedCase || requireMixedCase2)
                    {
                        policyError += "It must contain Upper and Lower Case Characters\n";
                    }
                    if (requireAlphaNumeric)
                    {
                        policyError += "It must contain a digit (0-9)\n";
                    }
                    if (requireNonalphaNumeric)
                    {
                        policyError += "It must contain a non-alphanumeric character\n";
                    }

                    policyError += "\nPlease set a new Password now.";

                    return policyError;
                }
            }
            return String.Empty;
        }

        public static TeamUser Initialise2FA(string logon, string password)
        {
            var user = new LifeCheckDataProvider().TeamUserValidateLogin(logon, password);
            if (user == null)
            {
                return null;
            }

            user.TFASent = DateTime.Now;
            user.TFAExpiry = DateTime.Now.AddMinutes(5);
            user.TFAToken = GenerateToken();

            var dbData = new LifeCheckDataProvider();
            dbData.TeamUserInitialise2FA(user);
            return user;
        }

        /// <summary>
        /// Construct a new Instance from the given DataRow
        /// </summary>
        /// <param name="dataRow">Database Query reusult</param>
        /// <returns></returns>
        public static TeamUser FromData(DataRow dataRow)
        {
            return new TeamUser
            {
                Id = Common.Utility.GetDataColumnValueAsInt(dataRow, "teamuser_id", 0),
                TeamId = Common.Utility.GetDataColumnValueAsInt(dataRow, "team_id", 0),
                Administrator = Common.Utility.GetDataColumnValueAsBool(dataRow, "admin", false),
                Name = Common.Utility.GetDataColumnValueAsString(dataRow, "name"),
                Logon = Common.Utility.GetDataColumnValueAsString(dataRow, "logon"),
                Email = Common.Utility.GetDataColumnValueAsString(dataRow, "email"),
                Telephone = Common.Utility.GetDataColumnValueAsString(dataRow, "telephone"),
                TFA_Method =
                    Common.Utility.GetDataColumnValueAsString(dataRow, "2fa_method")[0],
                Salt = Common.Utility.GetDataColumnValueAsString(dataRow, "salt"),
                Password = Common.Utility.GetDataColumnValueAsString(dataRow, "password"),
                PasswordLastUpdated = Common.Utility.GetDataColumnValueAsDate(dataRow, "password_lastupdated"),
                ForgotPasswordSent = Common.Utility.GetDataColumnValueAsDate(dataRow, "forgot_password_sent"),
                ForgotPasswordExpiry = Common.Utility.GetDataColumnValueAsDate(dataRow, "forgot_password_expiry"),
                ForgotPasswordToken = Common.Utility.GetDataColumnValueAsString(dataRow, "forgot_password_token"),
                InviteSent = Common.Utility.GetDataColumnValueAsDate(dataRow, "invite_sent"),
                InviteExpiry = Common.Utility.GetDataColumnValueAsDate(dataRow, "invite_expiry"),
                InviteToken = Common.Utility.GetDataColumnValueAsString(dataRow, "invite_token"),
                TFASent = Common.Utility.GetDataColumnValueAsDate(dataRow, "2fa_sent"),
                TFAExpiry = Common.Utility.GetDataColumnValueAsDate(dataRow, "2fa_expiry"),
                TFAToken = Common.Utility.GetDataColumnValueAsString(dataRow, "2fa_token"),
                Enabled = Common.Utility.GetDataColumnValueAsBool(dataRow, "enabled", false)
            };
        }
    }
}
