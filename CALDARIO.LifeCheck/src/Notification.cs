/*
 * Stores one message template per fault event and sends it. SendNotification fills the subject and
 * body placeholders from a fault, gathers the addresses of the people to notify, and passes them
 * to SendEmail. SendEmail checks the addresses, then sends by SMTP, SendGrid or OAuth2 according
 * to a stored setting, returning error text when sending fails. Templates are saved through the
 * data provider, with Add and Update choosing insert or update by whether Id is 0, and read back
 * through Notifications.FromTable. One shared Enabled setting turns sending on or off for all
 * templates.
 */
using System;
using System.Collections.Generic;
using CALDARIO.Common;
using System.Data;
using System.Windows.Forms;
using SendGrid.Helpers.Mail;
using CALDARIO.LifeCheck.Code;
using System.Net;
using System.Threading.Tasks;
using System.Linq;
using Newtonsoft.Json;

namespace CALDARIO.LifeCheck
{
    public class Notification
    {
        public enum NotificationType
        {
            fault_created,
            fault_updated,
            fault_closed,
            fault_assigned,
            /// <summary>
            /// The named aliases share values 0 to 3 with the lower-case members, so either
            /// spelling stores the same number.
            /// </summary>
            NewFault = fault_created, FaultUpdated = fault_updated, CloseFault = fault_closed, Reassigned = fault_assigned
        }

        /// <summary>
        /// Indexed by (int)Type in TypeAsString, so the order must follow the enum values 0 to 3.
        /// </summary>
        public static List<string> NotificationTypeStrings = new List<string>()
        {
            "Fault Created",
            "Fault Updated",
            "Fault Closed",
            "Fault Assigned"
        };

        public enum NotificationAction
        {
            email
        }

        /// <summary>
        /// Indexed by (int)Action in ActionAsString, in enum order.
        /// </summary>
        public static List<string> NotificationActionStrings = new List<string>()
        {
            "Email"
        };

        /// <summary>
        /// Static and backed by one settings entry, so it applies to every notification at once; a
        /// missing entry counts as enabled.
        /// </summary>
        public static bool Enabled
        {
            get { return GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.NotificationsEnabled, "1") == "1"; }
            set { GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.NotificationsEnabled, value ? "1" : "0", true); }
        }

        public Notification()
        {
            CustomerId = Id = 0;
            Type = NotificationType.fault_created;
            Action = NotificationAction.email;
            Template = SubjectLine = "";
            IsHtml = false;
            // Enabled is static, so this assignment goes through the setter and writes the value
            // just read back to the settings store.
            Enabled = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.NotificationsEnabled, "1") == "1";
        }

        public int CustomerId { get; set; }
        public int Id { get; set; }
        public NotificationType Type { get; set; }
        public NotificationAction Action { get; set; }
        public string SubjectLine { get; set; }
        public string Template { get; set; }
        public bool IsHtml { get; set; }

        [JsonIgnore]
        public string ActionAsString
        {
            get
            {
                // A stored action number with no entry in NotificationActionStrings makes the list
                // indexer throw ArgumentOutOfRangeException.
                return NotificationActionStrings[(int)Action];
            }
        }
        [JsonIgnore]
        public string TypeAsString
        {
            get
            {
                // A Type outside 0 to 3, possible after the unchecked cast from a row, makes this
                // throw ArgumentOutOfRangeException.
                return NotificationTypeStrings[(int)Type];
            }
        }

        public Notification(DataRow dataRow)
        {
            // Fields not reached before a failing read keep their type defaults, including null
            // strings, because this constructor does not chain to the parameterless one; the
            // object is still created and FromTable adds it.
            try
            {
                CustomerId = Utility.GetDataColumnValueAsInt(dataRow, "customer_id", 0);
                Id = Utility.GetDataColumnValueAsInt(dataRow, "notification_id", 0);
                Type = (NotificationType)Utility.GetDataColumnValueAsInt(dataRow, "notification_type", 0);
                Action = (NotificationAction)Utility.GetDataColumnValueAsInt(dataRow, "notification_action", 0);
                Template = Utility.GetDataColumnValueAsString(dataRow, "notification_template");
                SubjectLine = Utility.GetDataColumnValueAsString(dataRow, "notification_subjectline");
                IsHtml = Utility.GetDataColumnValueAsBool(dataRow, "notification_ishtml", false);
                Enabled = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.NotificationsEnabled, "1") == "1";
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception occurred creating a Notification Object, please check database schema.  The message was " + ex.Message);
            }
        }

        /// <summary>
        /// Enabled is not copied here, being static and shared.
        /// </summary>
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


        public void Add()
        {
            // Add and Update hand off to each other by Id: an unsaved template (Id 0) passed to
            // Update goes to Add, which stores the returned id, and a saved one passed to Add goes
            // to Update. Each calls the other only when its own test fails, so they cannot loop.
            if (Id != 0)
                Update();
            else
            {
                Id = (new LifeCheckDataProvider()).NotificationAdd(this);
            }
        }

        public void Update()
        {
            if (Id == 0)
                Add();
            else
            {
                LifeCheckDataProvider dataProvider = new LifeCheckDataProvider();
                dataProvider.NotificationUpdate(this);
            }
        }

        public void Delete()
        {
            (new LifeCheckDataProvider()).NotificationDelete(this);
        }

        /// <summary>
        /// As async void, the caller regains control at the first await and cannot observe the
        /// outcome, so failures are caught here and written to the log.
        /// </summary>
        public async void SendNotification(Fault forFault)
        {
            try
            {
                if (!Enabled) return;

                // Placeholder values are already HTML-encoded when IsHtml, before the line-break
                // conversion below, so the inserted <br/> tags stay markup.
                DoSubstitutions(forFault, out var subjectLine, out var text);

                if (IsHtml)
                {
                    // Replacing \n first and then dropping \r turns a Windows line end into one
                    // break: "a\r\nb" becomes "a\r<br/>b", then "a<br/>b".
                    text = text.Replace("\n", "<br/>");
                    text = text.Replace("\r", "");
                }

                // Recipients come from the full personnel list filtered for this fault and
                // template; people whose Email is an empty string are skipped, and nothing is sent
                // when no address remains.
                var notify = Personnel.GetAll(null).GetToNotify(forFault, this);
                List<string> recipients = new List<string>();
                foreach (Person person in notify)
                {
                    if (person.Email != "")
                        recipients.Add(person.Email);
                }
                if (recipients.Count > 0)
                {
                    if (Action == NotificationAction.email)
                    {
                        // A non-empty result is error text, which is logged rather than thrown.
                        string result = await SendEmail(recipients, subjectLine, text, IsHtml);
                        if (!string.IsNullOrEmpty(result))
                        {
                            Log($"Notification '{subjectLine}' could not be sent: {result}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The ?. keeps a null fault from throwing again inside the handler.
                Log($"Notification for fault '{forFault?.FaultNumber}' failed: {ex.Message}");
            }

        }

        static void Log(string message)
        {
            try
            {
                // Exceptions are swallowed because Log is itself called from SendNotification's
                // catch block, where a throw would escape the async void method.
                LogFile.Instance.WriteTimestamped(message, true);
            }
            catch (Exception) { } // cannot let logging errors flow back up!
        }

        void DoSubstitutions(Fault forFault, out string formattedSubjectLine, out string formattedText)
        {
            // These placeholders are always computed, so forFault and its FaultPriority and
            // FaultStatus must be non-null; a null throws and SendNotification logs the failure.
            var substitutions = new Dictionary<string, string>() {
                { "{FAULT_NO}", EncodeForTemplate(forFault.FaultNumber) },
                { "{FAULT_PRIORITY}", EncodeForTemplate(forFault.FaultPriority.Name) },
                { "{FAULT_STATUS}", EncodeForTemplate(forFault.FaultStatus.Name) },
                { "{FAULT_ASSIGNEE}", EncodeForTemplate(forFault.AssignedToId == 0 ? "<Unassigned>" : forFault.AssignedToName) },
                { "{FAULT_TITLE}", EncodeForTemplate(forFault.Title) },
                { "{FAULT_TEXT}", EncodeForTemplate(forFault.Description) },
                { "{FAULT_CREATED}", EncodeForTemplate(forFault.CreatorName) },
                { "{FAULT_CONTAINER}", EncodeForTemplate(forFault.Chassis?.Name ?? "") },
                { "{FAULT_LASTHISTORY}", EncodeForTemplate(forFault.LastFaultHistory?.Description ?? "") }
                };

            // The remaining placeholders are computed only when their token appears in the
            // template or the subject, so their extra lookups (components, chassis history, notes,
            // documents) run only when used.
            if (Template.Contains("{FAULT_COMPONENTS}") || SubjectLine.Contains("{FAULT_COMPONENTS}"))
            {
                substitutions.Add("{FAULT_COMPONENTS}", EncodeForTemplate(forFault.FaultComponents.ToString()));
            }

            if (Template.Contains("{FAULT_ASSEMBLY}") || SubjectLine.Contains("{FAULT_ASSEMBLY}"))
            {
                // "-" when the fault has no chassis history id or any link in the chain is null.
                var assyName = forFault.ChassisHistoryId == 0 ? "-" : forFault.ChassisHistory?.Chassis?.Name ?? "-";
                substitutions.Add("{FAULT_ASSEMBLY}", EncodeForTemplate(assyName));
            }

            if (Template.Contains("{FAULT_ATTRIBUTE5}") || SubjectLine.Contains("{FAULT_ATTRIBUTE5}"))
            {
                // Same "-" fallback as {FAULT_ASSEMBLY}.
                var team = forFault.ChassisHistoryId == 0 ? "-" : forFault.ChassisHistory?.Chassis?.ChassisDetails?.GetTeam?.Name ?? "-";
                substitutions.Add("{FAULT_ATTRIBUTE5}", EncodeForTemplate(team));
            }
            if (Template.Contains("{FAULT_ATTRIBUTE6}") || SubjectLine.Contains("{FAULT_ATTRIBUTE6}"))
            {
                // Same "-" fallback as {FAULT_ASSEMBLY}.
                var type = forFault.ChassisHistoryId == 0 ? "-" : forFault.ChassisHistory?.Chassis?.ChassisDetails?.GetChassisType?.Name ?? "-";
                substitutions.Add("{FAULT_ATTRIBUTE6}", EncodeForTemplate(type));
            }
            if (Template.Contains("{FAULT_LASTNOTE}") || SubjectLine.Contains("{FAULT_LASTNOTE}"))
            {
                var noteList = NoteList.GetNotes(Note.OWNER.fault, forFault.Id, 0);

                // Takes the last note in the order GetNotes returns; "-" when the fault has none.
                substitutions.Add("{FAULT_LASTNOTE}", noteList.Count == 0 ? "-" : EncodeForTemplate(noteList[noteList.Count - 1].Text));
            }
            // Checked in the template only, so {FAULT_DOCUMENTS} in the subject line stays as
            // literal text.
            if (Template.Contains("{FAULT_DOCUMENTS}"))
            {
                string docList = "";
                var docs = DocumentList.GetDocuments(Document.OWNER.fault, forFault.Id);
                foreach (var d in docs)
                {
                    // Each field is HTML-encoded here because the finished list is added without
                    // EncodeForTemplate; the plain-text form puts one "description : file name"
                    // pair per line.
                    if (IsHtml)
                    {
                        docList += $"<a href='{WebUtility.HtmlEncode(d.FileName)}'>{WebUtility.HtmlEncode(d.Description)}</a><br/>";
                    }
                    else
                    {
                        docList += $"{d.Description} : {d.FileName}\r\n";
                    }
                }
                substitutions.Add("{FAULT_DOCUMENTS}", docList == "" ? "-" : docList);
            }

            // Replace returns new strings, so SubjectLine and Template are left unchanged for the
            // next send.
            formattedSubjectLine = (string)SubjectLine.Clone();
            formattedText = (string)Template.Clone();
            foreach (var substitution in substitutions)
            {
                formattedSubjectLine = formattedSubjectLine.Replace(substitution.Key, substitution.Value);
                formattedText = formattedText.Replace(substitution.Key, substitution.Value);
            }

        }

        private string EncodeForTemplate(string value)
        {
            // Plain text passes values unchanged; in HTML, "<Unassigned>" becomes
            // "&lt;Unassigned&gt;" and so displays as written.
            return IsHtml ? WebUtility.HtmlEncode(value) : value;
        }

        /// <summary>
        /// Sends email via whatever method the user has configured. If there is a problem with the email (e.g. an invalid
        /// email address or rejected by our SMTP service) then we return such exception messages, otherwise a null
        /// string if the email was successfully queued.
        /// </summary>
        /// <param name="recipients"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <param name="isHtml"></param>
        /// <returns>an empty string if email was successfully sent, else a string describing error</returns>
        public static async Task<string> SendEmail(List<string> recipients, string subject, string body, bool isHtml, List<string> attachments = null)
        {
            // Addresses are checked before the send method is read; only the first invalid one is
            // reported.
            var recipientErrors = EmailHelper.ValidateRecipients(recipients);
            if (recipientErrors.Count > 0)
            {
                return $"'{recipientErrors[0]}' is not a valid email address";
            }

            // Has user defined a default email send method?
            var emailMethod = (LifeCheckSettings.EmailSendMethod)GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSendMethod, 0);
            // A stored 0 (SMTP) sends by SMTP. Any value other than the three handled
            // returns the error string below.
            // Sent off the caller's thread and context: a caller waiting on the result (.Result) would otherwise hold
            // the thread that the send's completion is posted back to.
            if (emailMethod == LifeCheckSettings.EmailSendMethod.SMTP)
                return await Task.Run(() => SendEmailViaSmtp(recipients, subject, body, isHtml, attachments)).ConfigureAwait(false);
            else if (emailMethod == LifeCheckSettings.EmailSendMethod.SendGrid)
                return await Task.Run(() => SendEmailViaSendGrid(recipients, subject, body, isHtml, attachments)).ConfigureAwait(false);
            else if (emailMethod == LifeCheckSettings.EmailSendMethod.OAuth2)
                return SendEmailViaOAuth2(recipients, subject, body, isHtml, attachments);

            return "Invalid Email Send Method Specified";
        }

        /// <summary>
        /// Runs on the calling thread and blocks on Wait until the send completes; a failure
        /// surfaces as an AggregateException rather than as returned text, and success returns an
        /// empty string.
        /// </summary>
        private static string SendEmailViaOAuth2(List<string> recipients, string subject, string body, bool isHtml, List<string> attachments)
        {
            var senderName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderName, "");
            var senderEmail = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, "");
            var tenantGuid = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailOAuth2TenantId, "");
            var clientId = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailOAuth2ClientId, "");
            var clientSecret = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailOAuth2ClientSecret, "");

            // The body goes in as plain text, and also as the HTML argument when isHtml; otherwise
            // null is passed for HTML.
            EmailHelper.SendEmailViaOauth2(tenantGuid, clientId, clientSecret, senderEmail, senderName, recipients, subject, body, (isHtml ? body : null), attachments).Wait();
            return string.Empty;
        }

        /// <summary>
        /// Sends emails via sendgrid - returns null string, or an error message if sending failed
        /// Note: Simple validation is done on email addresses, but further validation is then performed
        /// by sendgrid itself when attempting to send the email. If that fails, its error message is
        /// returned.
        /// </summary>
        /// <param name="recipients"></param>
        /// <param name="subject"></param>
        /// <param name="body"></param>
        /// <param name="isHtml"></param>
        /// <returns></returns>
        private static async Task<string> SendEmailViaSendGrid(List<string> recipients, string subject, string body, bool isHtml, List<string> attachments = null)
        {
            var apiKey = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSendGridApiKey, "");
            var senderName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderName, "");
            var senderEmail = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, "");
            var useSandbox = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSendGridApiKey, "") != "";
            // The HTML argument gets the body only when isHtml, otherwise null.
            return await EmailHelper.SendEmailViaSendGrid(apiKey, senderEmail, senderName, recipients, subject, body, isHtml ? body : null, attachments);
        }

        private static async Task<string> SendEmailViaSmtp(List<string> recipients, string subject, string body, bool isHtml, List<string> attachments = null)
        {
            // setup our SMTP-specific settings
            var senderName = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderName, "");
            var senderEmail = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, "");
            var host = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpHost, "");
            // Port defaults to 25; a stored value that is not a whole number makes int.Parse throw
            // FormatException, which reaches SendNotification's catch through the awaited task.
            var port = int.Parse(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPort, "25"));
            // SSL and authentication are on unless their settings hold something other than "y";
            // with authentication off, username and password are passed as empty strings.
            var ssl = (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSSL, "y") == "y");
            var useAuth = (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpAuthentication, "y") == "y");
            var username = !useAuth ? "" : GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpUsername, "");
            var passwd = !useAuth ? "" : GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPassword, "");

            // Check we have a valid smtp host
            if (host == "")
            {
                // Returned before any connection is attempted.
                return "No Host Specified";
            }

            return await EmailHelper.SendEmailViaSmtp(host, port, username, passwd, useAuth, ssl, senderEmail, senderName, recipients, subject, body, isHtml, isHtml ? body : null, attachments);
        }


        public static Notification GetDetails(int id)
        {
            return ((new LifeCheckDataProvider()).NotificationGetDetails(id));
        }

        public static Notification GetOfType(NotificationType type)
        {
            // Fetches the template for one event type through the provider.
            return ((new LifeCheckDataProvider()).NotificationGetOfType(type));
        }
    }

    public class Notifications : List<Notification>
    {
        public Notification Find(int id)
        {
            return this.FirstOrDefault(Notification => Notification.Id == id);
        }

        public Notification Find(Notification.NotificationType type)
        {
            // First notification of that type, or null when none matches.
            return this.FirstOrDefault(notification => notification.Type == type);
        }

        public static Notifications GetAll()
        {
            return ((new LifeCheckDataProvider()).EnumerateNotifications());
        }

        public static Notifications FromTable(DataTable table)
        {
            Notifications Notifications = new Notifications();
            // Every row is added, including one whose constructor hit an error and left fields at
            // their defaults.
            foreach (DataRow dataRow in table.Rows)
            {
                Notifications.Add(new Notification(dataRow));
            }
            return Notifications;
        }
    }
}
