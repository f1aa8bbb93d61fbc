using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// The base user account class for LifeCheck Users
	/// </summary>
	public class TeamUser
	{
		#region Email Templates

		public const string WebPortal_2FASubject = "{{system}} Web Portal Two Factor Authentication Code";
		public const string WebPortal_2FABody = "Dear {{name}}<br/><br/>Your Two Factor Authentication code for {{system}} is {{token}}." +
			"<br/><br/>LifeCheck Web Portal Administrator<br/>";

		public const string WebPortal_InviteSubject = "{{system}}  Web Portal Invitation";
		public const string WebPortal_InviteBody = "Dear {{name}}<br/><br/>Your {{system}} web portal access has been created." +
			"<br/><br/>Please follow this {{link}} to create your login.<br/><br/>LifeCheck Web Portal Administrator<br/>";

		public const string WebPortal_UserResetSubject = "{{system}}  Web Portal Team User Reset";
		public const string WebPortal_UserResetBody = "Dear {{name}}<br/><br/>Your {{system}} web portal access has been reset." +
			"<br/><br/>Please follow this {{link}} to create your login.<br/><br/>LifeCheck Web Portal Administrator<br/>";
		
		public const string WebPortal_PasswordResetSubject = "{{system}} Web Portal Password Reset";
		public const string WebPortal_PasswordResetBody = "Dear {{name}}<br/><br/>Your {{system}} web portal password request has been received." +
			"<br/><br/>Please follow this {{link}} to reset your password.<br/><br/>LifeCheck Web Portal Administrator<br/>";

		#endregion

		/// <summary>
		/// 2FA Method types
		/// </summary>
		public const char TFA_Email = 'E';
		public const char TFA_Telephone = 'T';

		/// <summary>
		/// Email enumeration
		/// </summary>
		public enum WebPortalEmailType
		{
			PasswordReset,
			Invite,
			TFA,
			UserReset
		}

		/// <summary>
		/// The Team User ID
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// The Team ID that the user is associated with
		/// </summary>
		public int TeamId { get; set; }

		/// <summary>
		/// Whether this user has administration privilege
		/// </summary>
		public bool Administrator { get; set; }

		/// <summary>
		/// The user full name
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// The logon name
		/// </summary>
		public string Logon { get; set; }

		/// <summary>
		/// The user email address
		/// </summary>
		public string Email { get; set; }

		/// <summary>
		/// The user telephone number
		/// </summary>
		public string Telephone { get; set; }

		/// <summary>
		/// The password salt used in creating the password
		/// </summary>
		public string Salt { get; set; }

		/// <summary>
		/// The hashed password with salt
		/// </summary>
		public string Password { get; set; }

		/// <summary>
		/// The date the forgot password email was sent
		/// </summary>
		public DateTime ForgotPasswordSent { get; set; }
		
		/// <summary>
		/// The expiry date of the forgot password request
		/// </summary>
		public DateTime ForgotPasswordExpiry { get; set; }
		
		/// <summary>
		/// The temporary token for the forgot password request
		/// </summary>
		public string ForgotPasswordToken { get; set; }

		/// <summary>
		/// This will check the saved date time against the current date and time to see if expired
		/// </summary>
		public bool ForgotPasswordExpired
		{
			// These fields are set to DateTime.MinValue once a request is cleared, so an unset or
			// cleared request always reads as expired.
			get { return this.ForgotPasswordExpiry < DateTime.Now; }
		}

		/// <summary>
		/// The date the last updated password
		/// </summary>
		public DateTime PasswordLastUpdated { get; set; }

		/// <summary>
		/// The date the invite email was sent
		/// </summary>
		public DateTime InviteSent { get; set; }

		/// <summary>
		/// The expiry date of the invite
		/// </summary>
		public DateTime InviteExpiry { get; set; }

		/// <summary>
		/// A temporary authentication token for the invite acceptance
		/// </summary>
		public string InviteToken { get; set; }

		/// <summary>
		/// Determines whether the invitation to this user has been sent
		/// </summary>
		public bool InvitationSent
		{
			// DateTime.MinValue marks "not sent", matching the default constructor and
			// InviteAccept.
			get { return this.InviteSent != DateTime.MinValue; }
		}

		/// <summary>
		/// This will check the saved date time against the current date and time to see if expired
		/// </summary>
		public bool InviteExpired
		{
			get { return this.InviteExpiry < DateTime.Now; }
		}

		/// <summary>
		/// The date the 2FA email was sent if required
		/// </summary>
		public DateTime TFASent { get; set; }

		/// <summary>
		/// The expiry date of the TFA request
		/// </summary>
		public DateTime TFAExpiry { get; set; }

		/// <summary>
		/// A temporary 2FA email authentication token for the login
		/// </summary>
		public string TFAToken { get; set; }

		/// <summary>
		/// This will check the saved date time against the current date and time to see if expired
		/// </summary>
		public bool TFAExpired
		{
			get { return this.TFAExpiry < DateTime.Now; }
		}

		/// <summary>
		/// The 2FA method type, Email or by telephone
		/// </summary>
		public char TFA_Method { get; set; }

		/// <summary>
		/// Determines whether the TFA mode is by telephone
		/// </summary>
		public bool IsTFA_Telephone
		{
			get { return this.TFA_Method == TFA_Telephone; }
		}

		/// <summary>
		/// Determines whether the TFA mode is by email
		/// </summary>
		public bool IsTFA_Email
		{
			get { return this.TFA_Method == TFA_Email; }
		}

		/// <summary>
		/// Determines whether the user has been actioned via invitation to the web portal
		/// </summary>
		public bool Enabled { get; set; }

		/// <summary>
		/// Default constructor
		/// </summary>
		public TeamUser()
		{
			this.Id = 0;
			this.Administrator = false;
			this.Name = String.Empty;
			this.Logon = String.Empty;
			this.Email = String.Empty;
			this.Telephone = String.Empty;
			this.TFA_Method = TFA_Email;
			this.Salt = String.Empty;
			this.Password = String.Empty;
			// new DateTime(0) is the same value as DateTime.MinValue, so a new user's password
			// counts as updated long ago and is expired whenever expiry is enabled.
			this.PasswordLastUpdated = new DateTime(0); ;
			this.ForgotPasswordSent = DateTime.MinValue;
			this.ForgotPasswordExpiry = DateTime.MinValue;
			this.ForgotPasswordToken = String.Empty;
			this.InviteSent = DateTime.MinValue;
			this.InviteExpiry = DateTime.MinValue;
			this.InviteToken = String.Empty;
			this.TFASent = DateTime.MinValue;
			this.TFAExpiry = DateTime.MinValue;
			this.TFAToken = String.Empty;
			this.Enabled = false;
		}

		/// <summary>
		/// Constructor to create a new user
		/// </summary>
		/// <param name="teamId">The team this user is assigned to</param>
		/// <param name="administrator">Is this an administrator user</param>
		/// <param name="name">The user full name</param>
		/// <param name="logon">The user logon name</param>
		/// <param name="email">The user email address</param>
		/// <param name="telephone">The user telephone number</param>
		/// <param name="tfaMethod">The 2FA method - Email or Mobile</param>
		public TeamUser(int teamId, bool administrator, string name, string logon, string email, string telephone, char tfaMethod) : this()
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
		/// Constructor using another instance to create a duplicate
		/// </summary>
		/// <param name="other">The to duplicate from</param>
		public TeamUser(TeamUser other) 
		{
			// Every stored field is copied from the other instance.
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

		/// <summary>
		/// This will add or update the User depending on whether it's already there
		/// </summary>
		public void Add()
		{
			// Add and Update hand off to each other based on Id, where 0 means not yet stored. The
			// data layer call must return a non-zero Id, or the two would keep calling each other.
			if (this.Id != 0)
			{
				this.Update();
				return;
			}
			this.Id = new LifeCheckDataAccess().TeamUserAdd(this);
		}

		/// <summary>
		/// This will update the user
		/// </summary>
		public void Update()
		{
			if (this.Id == 0)
			{
				this.Add();
				return;
			}
			new LifeCheckDataAccess().TeamUserUpdate(this);
		}

		/// <summary>
		/// This will delete the team user from the security questions
		/// </summary>
		public void DeleteSecurityQuestions()
		{
			SecurityQuestions.Delete(this);
		}

		/// <summary>
		/// This will save the answer [salted and encrypted] to the matching team user in the 
		/// member variables of the supplied LifeCheckSecurityAnswer object
		/// </summary>
		/// <param name="securityAnswer">The security answer to be saved</param>
		public void AnswerSecurityQuestion(SecurityAnswer securityAnswer)
		{
			new LifeCheckDataAccess().TeamUserAnswerSecurityQuestion(this, securityAnswer);
		}

		/// <summary>
		/// This will delete the team user
		/// </summary>
		public void Delete()
		{
			new LifeCheckDataAccess().TeamUserDelete(this);
		}

		/// <summary>
		/// Initialises everything required to send an invite
		/// </summary>
		public void InitialiseInvite()
		{
			this.InviteSent = DateTime.Now;
			// Invites last 28 days, forgotten-password links last 2 hours, and 2FA codes last 5
			// minutes.
			this.InviteExpiry = DateTime.Now.AddDays(28);
			this.InviteToken = NewToken();
			new LifeCheckDataAccess().TeamUserInviteSent(this);
		}

		/// <summary>
		/// Updates everything required to accept an invite
		/// </summary>
		public void InviteAccept(string password, List<SecurityAnswer> securityAnswers)
		{
			// The invite fields are cleared in memory before the data layer call, so the object
			// shows no pending invite even if that call fails.
			this.InviteSent = DateTime.MinValue;
			this.InviteExpiry = DateTime.MinValue;
			this.InviteToken = "";
			new LifeCheckDataAccess().TeamUserInviteAccept(this, password, securityAnswers);
		}

		/// <summary>
		/// This will set or reset the users password
		/// </summary>
		/// <param name="password">Password to set</param>
		public void SetPassword(string password)
		{
			new LifeCheckDataAccess().TeamUserSetPassword(this, password);
		}

		/// <summary>
		/// This will reset the users password
		/// </summary>
		/// <param name="oldPassword">Existing password</param>
		/// <param name="newPassword">Password to set</param>
		/// <returns>Returns flag indicating a valid result, this will FALSE if the oldPassword is incorrect.</returns>
		public bool ResetPassword(string oldPassword, string newPassword)
		{
			// The old password is hashed with this user's stored salt and compared with the stored
			// hash, so Salt and Password must both be loaded first.
			if (Utility.EncryptSha256WithSalt(oldPassword, this.Salt) != this.Password)
			{
				return false;
			}
			this.SetPassword(newPassword);
			return true;
		}

		/// <summary>
		/// Initialises everything required to send a forgotten password request email
		/// </summary>
		public void InitialiseForgottenPassword()
		{
			this.ForgotPasswordSent = DateTime.Now;
			this.ForgotPasswordExpiry = DateTime.Now.AddHours(2);
			this.ForgotPasswordToken = NewToken();
			new LifeCheckDataAccess().TeamUserInitialiseForgottenPassword(this);
		}

		/// <summary>
		/// This will initialise everything required to send a 2FA check email
		/// </summary>
		public void Initialise2FAReset()
		{
			this.TFASent = DateTime.Now;
			this.TFAExpiry = DateTime.Now.AddMinutes(5);
			this.TFAToken = NewToken();
			new LifeCheckDataAccess().TeamUserInitialise2FA(this);
		}

		/// <summary>
		/// This will update the Team User 2FA elements
		/// </summary>
		/// <param name="tfaMethod">The selected TFA method, email or telephone</param>
		/// <param name="tfaToken">The token returned from the email to check</param>
		/// <returns>true if valid, false if invalid</returns>
		public bool Update2FA(char tfaMethod, string tfaToken)
		{
			// The token must match and be within its five-minute window. On success the token is
			// cleared so the same code cannot be used twice.
			if (this.TFAToken != tfaToken || this.TFAExpired)
			{
				return false;
			}
			this.TFA_Method = tfaMethod;
			this.TFASent = DateTime.MinValue;
			this.TFAExpiry = DateTime.MinValue;
			this.TFAToken = String.Empty;
			new LifeCheckDataAccess().TeamUserUpdate2FA(this);
			return true;
		}

		/// <summary>
		/// This will send an email or return an error notification, priority errors, blank result is OK
		/// </summary>
		/// <param name="emailType">The type of email</param>
		/// <returns>Either the email sent successfully or an error log entry to be actioned via message</returns>
		public string WebPortalSendEmail(WebPortalEmailType emailType)
		{
			string senderName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderName, "");
			string senderAddress = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, "");
			string smptServer = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpHost, "");
			// Int32.Parse throws FormatException if the stored port setting is not numeric, and
			// the caller then gets an exception instead of an error string.
			int smtpPort = Int32.Parse(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPort, "25"));
			bool useSsl = (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSSL, "y") == "y");
			bool useAuthentication = (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpAuthentication, "y") == "y");
			string username = (useAuthentication) ? GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpUsername, "") : "";
			string password = (useAuthentication) ? GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPassword, "") : "";
			string token;
			string bodyHtml;
			string subject;
			string page;

			// Only a missing SMTP host is reported here. A blank sender address instead throws
			// when the MailAddress is built below.
			if (smptServer == "")
			{
				return "Invalid Email Setup - no SMTP Host";
			}

			switch (emailType)
			{
				case WebPortalEmailType.PasswordReset:
					subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalPasswordResetSubject, WebPortal_PasswordResetSubject);
					bodyHtml = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalPasswordResetBody, WebPortal_PasswordResetBody);
					token = this.ForgotPasswordToken;
					page = "password/resetpassword.aspx";
					break;

				case WebPortalEmailType.Invite:
					subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalInviteSubject, WebPortal_InviteSubject);
					bodyHtml = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalInviteBody, WebPortal_InviteBody);
					token = this.InviteToken;
					page = "registration/registration.aspx";
					break;

				case WebPortalEmailType.TFA:
					subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortal2FASubject, WebPortal_2FASubject);
					bodyHtml = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortal2FABody, WebPortal_2FABody);
					token = this.TFAToken;
					page = String.Empty;
					break;

				case WebPortalEmailType.UserReset:
					subject = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalUserResetSubject, WebPortal_UserResetSubject);
					bodyHtml = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalUserResetBody, WebPortal_UserResetBody);
					token = this.InviteToken;
					page = "registration/registration.aspx";
					break;

				default:
					return "Invalid Email Type";
			}

			string webPortalUrl = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSiteUrl, "");
			
			MailMessage mail = new MailMessage();
			mail.From = new MailAddress(senderAddress, senderName);
			mail.To.Add(new MailAddress(this.Email, this.Name));
			string qs = String.Format("uid={0}&token={1}", this.Id, token);
			// The uid and token pair is passed through SuperLightEncrypt as one pqs value, so the
			// portal page must decrypt pqs before it can read uid or token.
			string resultUrl = "<a href='" + webPortalUrl + "/" + page + "?pqs=" + SuperLightEncrypt.Encrypt(qs) + "'>Link</a>";
			// Only {{system}} and {{name}} are replaced in the subject, so a subject template
			// using {{link}} or {{token}} keeps the placeholder text.
			subject = subject.Replace("{{system}}", GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSystemName, "XTrac LifeCheck"));
			subject = subject.Replace("{{name}}", this.Name);
			bodyHtml = bodyHtml.Replace("{{link}}", resultUrl);
			bodyHtml = bodyHtml.Replace("{{name}}", this.Name);
			// Every email type fills {{token}} from the 2FA token, not from the token chosen for
			// the link, so invite and reset bodies get whatever TFA token is stored.
			bodyHtml = bodyHtml.Replace("{{token}}", this.TFAToken);
			bodyHtml = bodyHtml.Replace("{{system}}", GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalSystemName, "XTrac LifeCheck"));
			mail.Subject = subject;
			mail.Body = bodyHtml;
			mail.IsBodyHtml = true;

			// The client is configured, sends the message and is disposed here, and this method
			// returns an empty string once the block ends.
			using (SmtpClient client = new SmtpClient(smptServer, smtpPort))
			{
				// This sets the TLS protocols for the whole process through the static
				// ServicePointManager, not only for this client.
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
				client.UseDefaultCredentials = false;
				client.Credentials = new NetworkCredential(username, password);
				client.Host = smptServer;
				client.Port = smtpPort;
				client.DeliveryMethod = SmtpDeliveryMethod.Network;
				// Logon to server to send mail, if requested
				if (useAuthentication)
				{
					client.UseDefaultCredentials = false;
					client.Credentials = new NetworkCredential(username, password);
				}
				// SSL encryption on wire, normally port 465 or 587
				if (useSsl)
				{
					client.EnableSsl = true;
					// Don't seem to need this anymore, but set anyway for safety...
					client.TargetName = "STARTTLS/" + smptServer;
				}
				client.Send(mail);
			}
			return string.Empty;
		}

		/// <summary>
		/// This will check whether the user password has expired based on settings in the database
		/// </summary>
		/// <returns></returns>
		public bool IsPasswordExpired()
		{
			LifeCheckSettings  lifeCheckSettings =  GlobalSettings.Instance.LifeCheckSettings;

			if (lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpire, "N") == "Y")
			{
				// This counts whole calendar days because both sides are dates. A password updated
				// 61 days ago with the default of 60 is expired, while one updated exactly 60 days
				// ago is not.
				if ((DateTime.Today - this.PasswordLastUpdated.Date).TotalDays > lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpiryDays, 60))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Used to get the number of days to password expiry based on the password last updated and the password days setting
		/// </summary>
		/// <returns></returns>
		public int DaysToPasswordExpiry()
		{
			LifeCheckSettings lifeCheckSettings = GlobalSettings.Instance.LifeCheckSettings;

			// This tests for "N" while IsPasswordExpired tests for "Y", so any other setting value
			// counts as expiring here but not there.
			if (lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordExpire, "N") == "N")
			{
				// 999 is the value returned when expiry is turned off, so callers can treat it as
				// never expiring.
				return 999;
			}
			double daysSinceLastUpdate = (DateTime.Today - this.PasswordLastUpdated.Date).TotalDays ;
			// The result goes negative once the password is past expiry. For example, 60 minus 65
			// days gives -5.
			return (int)(lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.PasswordExpiryDays, 60) - daysSinceLastUpdate);
		}

		/// <summary>
		/// Will return a populated Team User class from an identifier, will return null if invalid
		/// </summary>
		/// <param name="id">The user ID</param>
		/// <returns>A valid LifeCheckTeamUser or null if invalid</returns>
		public static TeamUser Get(int id)
		{
			return new LifeCheckDataAccess().TeamUserGet(id);
		}

		/// <summary>
		/// Will return a populated Team User class from an identifier, will return null if invalid
		/// </summary>
		/// <param name="logon">The user logon</param>
		/// <returns>A valid LifeCheckTeamUser or null if invalid</returns>
		public static TeamUser Get(string logon)
		{
			return new LifeCheckDataAccess().TeamUserGet(logon);
		}

		/// <summary>
		/// This will check that the password matches the password policy as defined in Life Check Settings
		/// </summary>
		/// <param name="password">The password to test</param>
		/// <returns>String containing error message or empty string if valid</returns>
		public static string IsValidPassword(string password)
		{
			LifeCheckSettings lifeCheckSettings = GlobalSettings.Instance.LifeCheckSettings;

			if (String.IsNullOrEmpty(password))
			{
				return "Blank Passwords are not permitted. Please set a Password now.";
			}

			// Check the password is not too short
			int minLength = lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordMinLength, 6);
			if (password.Length < minLength)
			{
				return String.Format("Password does not meet minimum length of {0} characters. Please set a new Password now.", minLength);
			}

			// Move on to the composition policy
			Boolean useMixedCase = (lifeCheckSettings.GetSetting (LifeCheckSettings.LifeCheckSetting.TeamPasswordMixedCase, "N") == "Y");
			// This reads the same MixedCase setting as the line above, so both flags are always
			// equal. Together they require at least one upper case and one lower case character.
			Boolean useMixedCaseOrNumber = (lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordMixedCase, "N") == "Y");
			Boolean useNumber = (lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordAlphaNumeric, "N") == "Y");
			Boolean useNonAlphaNumeric = (lifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.TeamPasswordNonAlphaNumeric, "N") == "Y");
			// When no composition rule is switched on, only the empty and minimum-length checks
			// apply.
			if (!(useMixedCase || useMixedCaseOrNumber || useNumber || useNonAlphaNumeric)) // Nothing to check
			{
				return String.Empty;
			}

			Boolean containsUpperCase = false;
			Boolean containsLowerCase = false;
			Boolean containsDigit = false;
			Boolean containsNonAlphaNumeric = false;

			foreach (char c in password)
			{
				// The else-if chain puts each character in only one class, which is enough here
				// because each flag only needs a single match.
				if (Char.IsUpper(c)) containsUpperCase = true;
				else if (Char.IsLower(c)) containsLowerCase = true;
				else if (Char.IsDigit(c)) containsDigit = true;
				else if (!Char.IsLetterOrDigit(c)) containsNonAlphaNumeric = true;
			}
			if ((useMixedCase && !containsUpperCase) || 
				(useMixedCaseOrNumber && !containsLowerCase) || 
				(useNumber && !containsDigit) || 
				(useNonAlphaNumeric && !containsNonAlphaNumeric))
			{
				String composition = "Your Password does not meet the Password Policy.\n\n";
				if (useMixedCase | useMixedCaseOrNumber) composition += "It must contain Upper and Lower Case Characters\n";
				if (useNumber) composition += "It must contain a digit (0-9)\n";
				if (useNonAlphaNumeric) composition += "It must contain a non-alphanumeric character\n";
				composition += "\nPlease set a new Password now.";
				return composition;
			}
			return String.Empty;
		}
		
		/// <summary>
		/// This will Initialise the 2FA
		/// </summary>
		/// <param name="logon"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public static TeamUser Initialise2FA(string logon, string password)
		{
			// Null means the logon or password did not validate, and in that case no token is
			// generated or stored.
			TeamUser teamUser = new LifeCheckDataAccess().TeamUserValidateLogin(logon, password);
			if (teamUser == null)
			{
				return null;
			}
			teamUser.TFASent = DateTime.Now;
			teamUser.TFAExpiry = DateTime.Now.AddMinutes(5);
			teamUser.TFAToken = NewToken();
			new LifeCheckDataAccess().TeamUserInitialise2FA(teamUser);
			return teamUser;
		}

		/// <summary>
		/// Creates a six digit token from a cryptographic random source
		/// </summary>
		private static string NewToken()
		{
			byte[] bytes = new byte[4];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(bytes);
			}
			// Four random bytes as an unsigned value modulo 899999 give 0..899998, so the token
			// always lies in 100000..999998 and is always six digits. For example, a raw value of
			// 1,000,000 gives 100000 + 100001 = 200001.
			return (100000 + BitConverter.ToUInt32(bytes, 0) % 899999).ToString();
		}

		/// <summary>
		/// Creates a Team User class from a row in a datatable
		/// </summary>
		/// <param name="dataRow">The data row, must match the select queries</param>
		/// <returns></returns>
		public static TeamUser FromData (DataRow dataRow) 
		{
			return new TeamUser
			{
				Id = Utility.GetDataColumnValueAsInt(dataRow, "teamuser_id", 0),
				TeamId = Utility.GetDataColumnValueAsInt(dataRow, "team_id", 0),
				Administrator = Utility.GetDataColumnValueAsBool(dataRow, "admin", false),
				Name = Utility.GetDataColumnValueAsString(dataRow, "name"),
				Logon = Utility.GetDataColumnValueAsString(dataRow, "logon"),
				Email = Utility.GetDataColumnValueAsString(dataRow, "email"),
				Telephone = Utility.GetDataColumnValueAsString(dataRow, "telephone"),
				TFA_Method = Utility.GetDataColumnValueAsString(dataRow, "2fa_method")[0],
				Salt = Utility.GetDataColumnValueAsString(dataRow, "salt"),
				Password = Utility.GetDataColumnValueAsString(dataRow, "password"),
				PasswordLastUpdated = Utility.GetDataColumnValueAsDate(dataRow, "password_lastupdated"),
				ForgotPasswordSent = Utility.GetDataColumnValueAsDate(dataRow, "forgot_password_sent"),
				ForgotPasswordExpiry = Utility.GetDataColumnValueAsDate(dataRow, "forgot_password_expiry"),
				ForgotPasswordToken = Utility.GetDataColumnValueAsString(dataRow, "forgot_password_token"),
				InviteSent = Utility.GetDataColumnValueAsDate(dataRow, "invite_sent"),
				InviteExpiry = Utility.GetDataColumnValueAsDate(dataRow, "invite_expiry"),
				InviteToken = Utility.GetDataColumnValueAsString(dataRow, "invite_token"),
				TFASent = Utility.GetDataColumnValueAsDate(dataRow, "2fa_sent"),
				TFAExpiry = Utility.GetDataColumnValueAsDate(dataRow, "2fa_expiry"),
				TFAToken = Utility.GetDataColumnValueAsString(dataRow, "2fa_token"),
				Enabled = Utility.GetDataColumnValueAsBool(dataRow, "enabled", false)
			};
		}
	}

	/// <summary>
	/// A collection of LifeCheckTeamUser objects
	/// </summary>
	public class TeamUsers : List<TeamUser>
	{
		/// <summary>
		/// Finds an existing Team User by unique identifier
		/// </summary>
		/// <param name="id">ID of Team User to find</param>
		/// <returns>A valid Team User, null if not found</returns>
		public TeamUser Find(int id)
		{
			return this.FirstOrDefault(u => u.Id == id);
		}

		/// <summary>
		/// Finds an existing Team User by name
		/// </summary>
		/// <param name="name">Name of Team User to find</param>
		/// <returns>A valid Team User, null if not found</returns>
		public TeamUser Find(string name)
		{
			// This matches the full name exactly and is case sensitive, returning the first match
			// when names repeat.
			return this.FirstOrDefault(u => u.Name == name);
		}
		// ------------------ STATIC FUNCTIONS ------------------

		public static TeamUsers GetAll(int teamId, bool active, bool inactive)
		{
			return new LifeCheckDataAccess().EnumerateTeamUsers(teamId, active, inactive); ;
		}

		public static TeamUsers FromTable(DataTable table)
		{
			TeamUsers users = new TeamUsers();
			foreach (DataRow row in table.Rows)
			{
				users.Add(TeamUser.FromData(row));
			}
			return users;
		}
	}
}
