/*
 * Holds a message template for one kind of fault event, stores it through LifeCheckDataAccess and
 * sends it by email. SendNotification first checks the shared Enabled setting. It then fills the
 * subject and body tokens from the fault with DoSubstitutions, takes the addresses of the people
 * chosen by Personnel.GetToNotify and passes them to SendEmail. SendEmail reads the sender and
 * SMTP settings from GlobalSettings and sends a single message to every recipient. The type and
 * action enums are stored as integers and also index the parallel display string lists.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Net.Mail;
using System.Net;
using System.Windows.Forms;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json;

using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Notification class
	/// </summary>
	public class Notification
	{
		public enum NotificationType
		{
			/// <summary>
			/// The numeric values are stored in notification_type and used as list indexes, so the
			/// order must match NotificationTypeStrings; for example fault_closed is 2, which gives
			/// "Fault Closed".
			/// </summary>
			fault_created = 0,
			fault_updated,
			fault_closed,
			fault_assigned
		};

		public enum NotificationAction
		{
			email = 0
		}

		/// <summary>
		/// Kept in the same order as NotificationType, because TypeAsString indexes this list with
		/// the enum cast to int.
		/// </summary>
		public static List<String> NotificationTypeStrings = new List<string>() { "Fault Created", "Fault Updated", "Fault Closed", "Fault Assigned" };

		public static List<String> NotificationActionStrings = new List<string>() { "Email" };

		/// <summary>
		/// Static, so every notification shares it; when the NotificationsEnabled setting is
		/// missing the default "1" makes notifications enabled.
		/// </summary>
		public static bool Enabled
		{
			get
			{
				return GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.NotificationsEnabled, "1") == "1";
			}
			set
			{
				GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.NotificationsEnabled, value ? "1" : "0", true);
			}
		}

		public int CustomerId { get; set; }
		public int Id { get; set; }
		public NotificationType Type { get; set; }
		public NotificationAction Action { get; set; }
		public String SubjectLine { get; set; }
		public String Template { get; set; }
		public bool IsHtml { get; set; }

		[JsonIgnore]
		public string ActionAsString
		{
			// A stored action number with no entry in the list, such as 1, throws
			// ArgumentOutOfRangeException here.
			get { return NotificationActionStrings[(int)Action]; }
		}

		[JsonIgnore]
		public string TypeAsString
		{
			get { return NotificationTypeStrings[(int)Type]; }
		}

		/// <summary>
		/// public constructor
		/// </summary>
		public Notification()
		{
			CustomerId = Id = 0;
			Type = NotificationType.fault_created;
			Action = NotificationAction.email;
			Template = SubjectLine = "";
			IsHtml = false;
			// Reads the shared setting and writes it back through the static setter, which stores
			// "1" or "0".
			Enabled = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.NotificationsEnabled, "1") == "1";
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="dataRow"></param>
		public Notification(DataRow dataRow)
		{
			// If any column read throws, a message box is shown and the properties read before the
			// failure keep their values.
			try
			{
				CustomerId = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "customer_id");
				Id = CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "notification_id");
				// The integer is cast without a range check, so any stored number becomes a Type
				// value.
				Type = (NotificationType)CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "notification_type");
				Action = (NotificationAction)CALDARIO.Common.Utility.GetDataColumnValueAsInt(dataRow, "notification_action");
				Template = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "notification_template");
				SubjectLine = CALDARIO.Common.Utility.GetDataColumnValueAsString(dataRow, "notification_subjectline");
				IsHtml = CALDARIO.Common.Utility.GetDataColumnValueAsBool(dataRow, "notification_ishtml");
				Enabled = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.NotificationsEnabled, "1") == "1";
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Exception occured creating a Notification Object, please check database schema.  The message was " + ex.Message);
			}
		}

		/// <summary>
		/// copy conconstructor
		/// </summary>
		/// <param name="other"></param>
		public Notification(Notification other)
		{
			Id = other.Id;
			CustomerId = other.CustomerId;
			Type = other.Type;
			Action = other.Action;
			Template = other.Template;
			SubjectLine = other.SubjectLine;
			IsHtml = other.IsHtml;
		}

		/// <summary>
		/// add or update the Notification record in the database
		/// </summary>
		public void Add()
		{
			if (Id != 0)
			{
				Update();
				return;
			}
			Id = new LifeCheckDataAccess().NotificationAdd(this);
		}

		/// <summary>
		/// update the record in the database
		/// </summary>
		public void Update()
		{
			if (Id == 0)
			{
				Add();
				return;
			}
			new LifeCheckDataAccess().NotificationUpdate(this);
		}

		/// <summary>
		/// delete the record from the database
		/// </summary>
		public void Delete()
		{
			new LifeCheckDataAccess().NotificationDelete(this);
		}

		public void SendNotification(Fault forFault)
		{
			// When notifications are disabled, it returns without building text or looking up
			// people.
			if(!Enabled)
			{
				return;
			}

			string subject, text;
			// Fills the tokens from the fault once, and every recipient gets the same subject and
			// body.
			DoSubstitutions(forFault, out subject, out text);

			Personnel people = Personnel.GetAll().GetToNotify(forFault, this);

			// grab the emails
			var emails = new List<String>();
			foreach (var person in people)
			{
				// People whose Email is the empty string are skipped.
				if (person.Email != "")
				{
					emails.Add(person.Email);
				}
			}

			// send the email
			if (emails.Count != 0  && Action == NotificationAction.email)
			{
				// Sends nothing when no address was found or the action is not email.
				SendEmail(emails, subject, text, IsHtml);
			}
		}

		private void DoSubstitutions(Fault forFault, out String formattedSubjectLine, out String formattedText)
		{
			// Keys are the literal tokens with their braces, and each token is added once because
			// Dictionary.Add throws on a duplicate key.
			Dictionary<string, string> subs = new Dictionary<string, string>();
			subs.Add("{FAULT_NO}", forFault.FaultNumber);
			subs.Add("{FAULT_PRIORITY}", forFault.FaultPriority.Name);
			subs.Add("{FAULT_STATUS}", forFault.FaultStatus.Name);
			subs.Add("{FAULT_ASSIGNEE}", forFault.AssignedToId == 0 ? "<Unassigned>" : forFault.AssignedToName);
			subs.Add("{FAULT_TITLE}", forFault.Title);
			subs.Add("{FAULT_TEXT}", forFault.Description);
			subs.Add("{FAULT_CREATED}", forFault.CreatorName);
			subs.Add("{FAULT_CONTAINER}", forFault.Chassis.Name);
			subs.Add("{FAULT_LASTHISTORY}", forFault.LastFaultHistory.Description);

			// database lookups
			if (Template.Contains("{FAULT_COMPONENTS}") || SubjectLine.Contains("{FAULT_COMPONENTS}"))
			{
				subs.Add("{FAULT_COMPONENTS}", forFault.FaultComponents.ToString());
			}

			if (Template.Contains("{FAULT_ASSEMBLY}") || SubjectLine.Contains("{FAULT_ASSEMBLY}"))
			{
				// Uses "-" when the fault has no chassis history or that history has no chassis.
				string chassis = forFault.ChassisHistoryId != 0 && forFault.ChassisHistory.Chassis != null ? forFault.ChassisHistory.Chassis.Name : "-";
				subs.Add("{FAULT_ASSEMBLY}", chassis);
			}

			if (Template.Contains("{FAULT_ATTRIBUTE5}") || SubjectLine.Contains("{FAULT_ATTRIBUTE5}"))
			{
				string value = forFault.ChassisHistoryId != 0 && forFault.ChassisHistory.Chassis != null ? forFault.ChassisHistory.Chassis.ChassisDetails.GetTeam.Name : "-";
				subs.Add("{FAULT_ATTRIBUTE5}", value);
			}

			if (Template.Contains("{FAULT_ATTRIBUTE6}") || SubjectLine.Contains("{FAULT_ATTRIBUTE6}"))
			{
				string value = forFault.ChassisHistoryId != 0 && forFault.ChassisHistory.Chassis != null ? forFault.ChassisHistory.Chassis.ChassisDetails.GetChassisType.Name : "-";
				subs.Add("{FAULT_ATTRIBUTE6}", value);
			}

			if (Template.Contains("{FAULT_LASTNOTE}") || SubjectLine.Contains("{FAULT_LASTNOTE}"))
			{
				NoteList notes = NoteList.GetNotes(Note.OWNER.fault, forFault.Id, 0);
				// Takes the last note in the returned list, or "-" when the fault has no notes.
				subs.Add("{FAULT_LASTNOTE}", notes.Count == 0 ? "-" : notes[notes.Count - 1].Text);
			}

			// now do the substitutions
			formattedSubjectLine = string.Copy(SubjectLine);
			formattedText = string.Copy(Template);
			foreach (var entry in subs)
			{
				formattedSubjectLine = formattedSubjectLine.Replace(entry.Key, entry.Value);
				formattedText = formattedText.Replace(entry.Key, entry.Value);
			}
		}

		/// <summary>
		/// Returns String.Empty on success and a readable message when there is no host or the send
		/// fails, so failures during sending come back as text rather than as exceptions.
		/// </summary>
		public static string SendEmail(List<string> recipients, String subject, String body, bool isHtml, List<String> attachments = null)
		{
			string notifierName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderName, "");
			string notifierAddress = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, "");

			string smtpHost = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpHost, "");
			// The port defaults to 25 when unset, and int.Parse throws FormatException if the
			// stored value is not a number.
			int	smtpPort = int.Parse(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPort, "25"));
			bool smtpSSL = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSSL, "y") == "y";
			bool smtpAuthentication = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpAuthentication, "y") == "y";
			// The username and password are read only when authentication is on; otherwise they
			// stay empty and are not used.
			string smtpUsername = smtpAuthentication ? GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpUsername, "") : "";
			string smtpPassword = smtpAuthentication ? GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPassword, "") : "";

			if (smtpHost == "")
			{
				// Returns before any message or client is created.
				return "No Host Specified";
			}

			// setup message
			MailMessage message = new MailMessage();
			// The MailAddress constructors run outside the try block, so an empty or malformed
			// sender or recipient address throws to the caller.
			message.From = new MailAddress(notifierAddress, notifierName);
			foreach (string recipient in recipients)
			{
				message.To.Add(new MailAddress(recipient));
			}
			message.Subject = subject;
			message.Body = body;
			message.IsBodyHtml = isHtml;

			// create smtp client
			using (SmtpClient client = new SmtpClient(smtpHost, smtpPort))
			{
				// setup authentication
				if (smtpAuthentication)
				{
					// Stops the client from using the current Windows credentials and supplies the
					// configured username and password instead.
					client.UseDefaultCredentials = false;
					client.Credentials = new NetworkCredential(smtpUsername, smtpPassword);
				}

				// allow TLS
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

				// set ssl options
				client.EnableSsl = smtpSSL;
				// Sends straight to the SMTP server rather than to a pickup directory.
				client.DeliveryMethod = SmtpDeliveryMethod.Network;

				// add attachments
				if (attachments != null)
				{
					foreach (string attachment in attachments)
					{
						// Each string is treated as a file path, and that file is attached.
						message.Attachments.Add(new Attachment(attachment));
					}
				}

				// Shows the wait cursor while the send blocks.
				using (new WaitCursor())
				{
					try
					{
						client.Send(message);
					}
					catch (Exception ex)
					{
						// Only the exception message is returned; the exception itself is not
						// rethrown.
						return "An error occured sending the email.  The error was '" + ex.Message + "'";
					}
				}
			}
			// An empty string tells the caller that the send succeeded.
			return String.Empty;
		}

		public static Notification GetDetails(int id)
		{
			return new LifeCheckDataAccess().NotificationGetDetails(id);
		}

		public static Notification GetOfType(NotificationType type)
		{
			// Returns whatever template the data access layer finds for the given type.
			return new LifeCheckDataAccess().NotificationGetOfType(type);
		}
	}
}
