/*
 * Gives the program three ways to send mail, each building its own request from the sender,
 * recipients, subject, bodies and attachment paths it is handed. SendEmailViaSmtp returns "" or
 * the failure message and never throws; SendEmailViaSendGrid returns "" or the status and body but
 * lets exceptions such as an unreadable attachment through; SendEmailViaOauth2 returns nothing and
 * throws. SendEmail is the blocking entry that hands one address to Notification.SendEmail and
 * turns its error text into an exception, and ValidateRecipients lets callers check addresses
 * first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SendGrid;
using SendGrid.Helpers.Mail;

namespace CALDARIO.LifeCheck.Code
{
    /// <summary>
    /// Sends email by SMTP, through SendGrid or through Microsoft Graph with an OAuth2 client
    /// credential. The send methods give an empty string when the mail went, else the reason it did not.
    /// </summary>
    public static class EmailHelper
    {
        /// <summary>
        /// The recipients that are not valid email addresses.
        /// </summary>
        public static List<string> ValidateRecipients(List<string> recipients)
        {
            var invalid = new List<string>();
            // A null list gives an empty result rather than an exception.
            foreach (var recipient in recipients ?? new List<string>())
            {
                try
                {
                    if (string.IsNullOrWhiteSpace(recipient) || new MailAddress(recipient).Address != recipient.Trim())
                        invalid.Add(recipient);
                }
                catch (FormatException)
                {
                    // Text MailAddress cannot parse is listed rather than thrown.
                    invalid.Add(recipient);
                }
            }
            return invalid;
        }

        /// <summary>
        /// Sends one mail to one address by the method the settings name; an error is thrown as
        /// an exception.
        /// </summary>
        public static void SendEmail(string toAddress, string toName, string subject, string body, string bodyHtml, string attachmentFile)
        {
            // A missing file is dropped and the mail still goes without it; bodyHtml, when given,
            // replaces the plain body and marks the mail as HTML.
            var attachments = string.IsNullOrEmpty(attachmentFile) || !File.Exists(attachmentFile) ? null : new List<string> { attachmentFile };
            // Run off the caller's thread: a form waiting on the result would otherwise hold the
            // thread the awaited sends come back to.
            string error = Task.Run(() => Notification.SendEmail(new List<string> { toAddress }, subject, bodyHtml ?? body, bodyHtml != null, attachments)).Result;
            // Notification.SendEmail's result is read as an error text: anything non-empty becomes
            // an exception here.
            if (!string.IsNullOrEmpty(error))
                throw new Exception(error);
        }

        public static async Task<string> SendEmailViaSmtp(string host, int port, string username, string password, bool useAuthentication, bool ssl,
            string senderEmail, string senderName, List<string> recipients, string subject, string body, bool isHtml, string htmlBody, List<string> attachments)
        {
            try
            {
                using (var message = new MailMessage())
                using (var client = new SmtpClient(host, port))
                {
                    message.From = new MailAddress(senderEmail, senderName);
                    // A malformed address throws here and comes back as the returned message, so
                    // no mail goes to any recipient.
                    foreach (var recipient in recipients)
                        message.To.Add(recipient);
                    message.Subject = subject;
                    // With isHtml set and htmlBody null, the plain body is still sent, but flagged
                    // as HTML.
                    message.Body = isHtml && htmlBody != null ? htmlBody : body;
                    message.IsBodyHtml = isHtml;
                    // Each attachment opens its file here; the using on the message releases them
                    // after sending.
                    foreach (var file in attachments ?? new List<string>())
                        message.Attachments.Add(new System.Net.Mail.Attachment(file));

                    client.EnableSsl = ssl;
                    if (useAuthentication)
                        client.Credentials = new NetworkCredential(username, password);
                    await client.SendMailAsync(message).ConfigureAwait(false);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static async Task<string> SendEmailViaSendGrid(string apiKey, string senderEmail, string senderName, List<string> recipients, string subject,
            string plainText, string htmlText, List<string> attachments)
        {
            var message = MailHelper.CreateSingleEmailToMultipleRecipients(new EmailAddress(senderEmail, senderName),
                recipients.Select(r => new EmailAddress(r)).ToList(), subject, plainText, htmlText);
            foreach (var file in attachments ?? new List<string>())
                message.AddAttachment(Path.GetFileName(file), Convert.ToBase64String(File.ReadAllBytes(file)));

            var response = await new SendGridClient(apiKey).SendEmailAsync(message).ConfigureAwait(false);
            // Any 2xx status counts as sent; SendGrid normally answers 202.
            if ((int)response.StatusCode >= 200 && (int)response.StatusCode < 300)
                return string.Empty;
            // For example "Unauthorized: " followed by SendGrid's JSON error body.
            return response.StatusCode + ": " + await response.Body.ReadAsStringAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// Takes a token for the application (client credentials) and sends the mail as the
        /// sender's mailbox through Microsoft Graph. A failure is thrown.
        /// </summary>
        public static async Task SendEmailViaOauth2(string tenantId, string clientId, string clientSecret, string senderEmail, string senderName,
            List<string> recipients, string subject, string textBody, string htmlBody, List<string> attachments)
        {
            using (var http = new HttpClient())
            {
                // Client credentials with the .default scope ask for the application permissions
                // granted in the tenant, not a user's.
                var tokenRequest = new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    { "client_id", clientId },
                    { "client_secret", clientSecret },
                    { "scope", "https://graph.microsoft.com/.default" },
                    { "grant_type", "client_credentials" }
                });
                var tokenResponse = await http.PostAsync("https://login.microsoftonline.com/" + Uri.EscapeDataString(tenantId) + "/oauth2/v2.0/token", tokenRequest).ConfigureAwait(false);
                string tokenText = await tokenResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The error carries the token endpoint's body, which names the reason for the
                // refusal.
                if (!tokenResponse.IsSuccessStatusCode)
                    throw new InvalidOperationException("The mail token was refused: " + tokenText);
                string token = (string)JObject.Parse(tokenText)["access_token"];

                // Serialised as written by Json.NET into the JSON body the Graph sendMail call
                // takes.
                var mail = new
                {
                    message = new
                    {
                        subject,
                        body = new { contentType = htmlBody != null ? "HTML" : "Text", content = htmlBody ?? textBody },
                        from = new { emailAddress = new { address = senderEmail, name = senderName } },
                        toRecipients = recipients.Select(r => new { emailAddress = new { address = r } }).ToList(),
                        attachments = (attachments ?? new List<string>()).Select(f => new Dictionary<string, string>
                        {
                            { "@odata.type", "#microsoft.graph.fileAttachment" },
                            { "name", Path.GetFileName(f) },
                            { "contentBytes", Convert.ToBase64String(File.ReadAllBytes(f)) }
                        }).ToList()
                    },
                    saveToSentItems = true
                };
                // The mail goes out from the mailbox named in this path, so senderEmail picks the
                // sending account.
                var request = new HttpRequestMessage(HttpMethod.Post, "https://graph.microsoft.com/v1.0/users/" + Uri.EscapeDataString(senderEmail) + "/sendMail")
                {
                    Content = new StringContent(JsonConvert.SerializeObject(mail), Encoding.UTF8, "application/json")
                };
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                var response = await http.SendAsync(request).ConfigureAwait(false);
                // Graph answers a successful send with 202 and no body; any other status throws
                // with its body.
                if (!response.IsSuccessStatusCode)
                    throw new InvalidOperationException("The mail was refused: " + await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }
    }
}
