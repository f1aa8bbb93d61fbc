/*
 * Shows a dialog for editing LifeCheck's outgoing email settings and six email templates, all read
 * from and written back to GlobalSettings.Instance.LifeCheckSettings. On Load each control is
 * filled from its stored setting, or from a built-in default when the setting is missing, and
 * OkValid then sets the state of the OK and Send Test Email buttons. OK checks that the two
 * password boxes match and that the port is an integer before SaveSettings writes every field and
 * commits them with one UpdateSettings call. Send Test Email asks for a recipient, saves the same
 * way, sends a fixed message through Notification.SendEmail and reports the outcome.
 */
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Summary description for FormEmailSetup.
    /// </summary>
    public class FormEmailSetup : CALDARIO.Common.ShadedForm
    {
        private System.ComponentModel.IContainer components;
        private WizardBase.FinishStep finishStep1;
        /// <summary>
        /// Holds the SMTP port as text. bnOk_Click only requires that it parses as an int, and
        /// SaveSettings stores the trimmed text. Both the designer and the load default put "25"
        /// here.
        /// </summary>
        private System.Windows.Forms.TextBox tbSmtpPort;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Masked entry for the SMTP password. bnOk_Click compares it with tbSmtpPasswordConfirm,
        /// and OkValid requires it to be non-empty while authentication is ticked.
        /// </summary>
        private System.Windows.Forms.TextBox tbSmtpPassword;
        private System.Windows.Forms.TextBox tbSmtpUsername;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Decides three things: whether panelSmtpAdvanced is enabled, whether OkValid demands a
        /// username and password, and whether credentials are loaded and saved at all.
        /// </summary>
        private System.Windows.Forms.CheckBox authCheckBox;
        private System.Windows.Forms.TextBox tbSenderAddress;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbSmtpHost;
        private Infragistics.Win.Misc.UltraButton bnCancel;
        /// <summary>
        /// Holds the username, password and confirm boxes and their labels, so enabling or
        /// disabling this panel switches all of them together.
        /// </summary>
        private System.Windows.Forms.Panel panelSmtpAdvanced;
        /// <summary>
        /// Loaded with the same stored password as tbSmtpPassword. It is compared only in
        /// bnOk_Click, never in OkValid.
        /// </summary>
        private System.Windows.Forms.TextBox tbSmtpPasswordConfirm;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbSenderName;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Enabled and disabled together with bnOk by OkValid, so a test can only be sent when the
        /// OK rule is met.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton bnTestEmail;
        /// <summary>
        /// Stored as lowercase "y"/"n", like the authentication flag.
        /// </summary>
        private System.Windows.Forms.CheckBox cbEnableSSL;
        /// <summary>
        /// Body editor for the user password reset template. Its Text is stored without trimming.
        /// </summary>
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteUserTemplate;
        /// <summary>
        /// Stored as uppercase "Y"/"N". The designer starts it ticked, and Load then replaces that
        /// with the stored value.
        /// </summary>
        private System.Windows.Forms.CheckBox cbUserIsHtml;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private System.Windows.Forms.TextBox tbUserSubjectLine;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteWebPortalPasswordBody;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private System.Windows.Forms.TextBox tbWebPortalPasswordSubject;
        private Infragistics.Win.Misc.UltraGroupBox ugbEmailServer;
        /// <summary>
        /// The designer sets DialogResult to OK, so a click closes the form unless bnOk_Click sets
        /// DialogResult back to None. The button also starts disabled until OkValid enables it.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton bnOk;
        /// <summary>
        /// Hosts the six template tabs, in this order: User Password Reset, Offline Reports, Web
        /// Portal Invite, Web Portal Reset Password, Web Portal 2FA Code and Web Portal Reset Team
        /// User.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteOfflineBody;
        private System.Windows.Forms.CheckBox cbOfflineIsHtml;
        private System.Windows.Forms.TextBox tbOfflineSubject;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteWebPortalInviteBody;
        private System.Windows.Forms.TextBox tbWebPortalInviteSubject;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        /// <summary>
        /// Body of the two-factor code email. Its default text uses a {{token}} placeholder in
        /// addition to {{name}} and {{system}}.
        /// </summary>
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteWebPortal2FABody;
        private System.Windows.Forms.TextBox tbWebPortal2FASubject;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteWebPortalUserResetBody;
        private System.Windows.Forms.TextBox tbWebPortalUserResetSubject;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;

        /// <summary>
        /// Builds and wires the controls only. Stored settings are not read until the Load event
        /// runs FormEmailSetupWizard_Load.
        /// </summary>
        public FormEmailSetup()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the form's Load event. It overwrites the designer's initial values with the
        /// stored settings, using the second GetSetting argument whenever a setting is missing.
        /// </summary>
        private void FormEmailSetupWizard_Load(object sender, System.EventArgs e)
        {
            tbSenderName.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderName, "");
            tbSenderAddress.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, "");

            tbSmtpHost.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpHost, "");
            // With no stored port, the box shows "25", the same value the designer puts there.
            tbSmtpPort.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPort, "25");
            // The SMTP flags are stored as lowercase "y"/"n" and compared case-sensitively, so a
            // stored "Y" here would read as unticked. A missing setting defaults to authentication
            // required.
            authCheckBox.Checked = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpAuthentication, "y") == "y";
            // When authentication is off, the credential boxes stay blank rather than showing the
            // stored values.
            if (authCheckBox.Checked)
            {
                tbSmtpUsername.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpUsername, "");
                // Both password boxes get the same stored value, so the match check in bnOk_Click
                // passes until the user edits one of them.
                tbSmtpPassword.Text = tbSmtpPasswordConfirm.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPassword, "");
            }
            // A missing SSL setting defaults to enabled.
            cbEnableSSL.Checked = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSSL, "y") == "y";



            //User
            tbUserSubjectLine.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UserPasswordResetSubject, "LifeCheck User Password Reset");
            // The user and offline templates use square-bracket placeholders such as [LINK],
            // [NAME] and [DATE].
            ufteUserTemplate.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UserPasswordResetBody, "Please enter the code below to reset your LifeCheck password.<br/><br/>[LINK]");
            // The template HTML flags use uppercase "Y"/"N", unlike the SMTP flags above; reading
            // and writing must use the same case.
            cbUserIsHtml.Checked = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UserPasswordBodyIsHtml, "Y") == "Y";


            //Offline
            tbOfflineSubject.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.OfflineReportSubject, "LifeCheck Report [NAME] Results");
            // Uses the same [NAME] placeholder as the offline subject, together with [DATE].
            ufteOfflineBody.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.OfflineReportBody, "Please find attached the results of the '[NAME]' report run on [DATE]");
            // Unlike the server fields, a missing HTML flag leaves the box ticked, because the
            // default "Y" compares equal.
            cbOfflineIsHtml.Checked = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.OfflineReportIsHtml, "Y") == "Y";





            //Web Portal Password 
            tbWebPortalPasswordSubject.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalPasswordResetSubject, "{{system}} Web Portal Password Reset");
            // The web portal templates use double-brace placeholders such as {{name}}, {{system}},
            // {{link}} and {{token}}, a different style from the user and offline templates.
            ufteWebPortalPasswordBody.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalPasswordResetBody, "Dear {{name}}<br/><br/>Your {{system}} web portal password request has been received.<br/><br/>Please follow this {{link}} to reset your password.<br/><br/>LifeCheck Web Portal Administrator<br/>");

            //Web Portal Invite
            tbWebPortalInviteSubject.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalInviteSubject, "{{system}}  Web Portal Invitation");
            // Uses the same {{name}}, {{system}} and {{link}} placeholders as the password reset
            // body. Only the wording differs.
            ufteWebPortalInviteBody.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalInviteBody, "Dear {{name}}<br/><br/>Your {{system}} web portal access has been created.<br/><br/>Please follow this {{link}} to create your login.<br/><br/>LifeCheck Web Portal Administrator<br/>");



            // The two-factor subject and body are read like the other web portal templates. The
            // body default embeds {{token}}.
            tbWebPortal2FASubject.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortal2FASubject, "{{system}}  Web Portal Invitation");
            ufteWebPortal2FABody.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortal2FABody, "Dear {{name}}<br/><br/>Your Two Factor Authentication code for {{system}} is {{token}}.<br/><br/>LifeCheck Web Portal Administrator<br/>");

            // Team user reset subject and body. Like the other web portal fields, they are saved
            // back untrimmed.
            tbWebPortalUserResetSubject.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalUserResetSubject, "{{system}}  Web Portal Team User Reset");
            ufteWebPortalUserResetBody.Text = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalUserResetBody, "Dear {{name}}<br/><br/>Your {{system}} web portal access has been reset.<br/><br/>Please follow this {{link}} to create your login.<br/><br/>LifeCheck Web Portal Administrator<br/>");



            // This runs once after all fields are filled, because the auth checkbox is not wired
            // to OkValid and setting it during load would not otherwise re-evaluate the buttons.
            OkValid(null, null);
        }

        /// <summary>
        /// The designer starts this box ticked, so loading a stored "n" raises this event and
        /// disables the panel. Loading "y" raises no change, and the panel stays enabled.
        /// </summary>
        private void authCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // The username and password boxes can only be edited while authentication is ticked.
            panelSmtpAdvanced.Enabled = authCheckBox.Checked;
        }

        /// <summary>
        /// Validation failures keep the dialog open by setting DialogResult to None. Otherwise the
        /// button's designer-set DialogResult of OK closes the form after SaveSettings returns.
        /// </summary>
        private void bnOk_Click(object sender, System.EventArgs e)
        {
            // Both password boxes must match only when authentication is on; with it off, the
            // stored password is not rewritten.
            if (authCheckBox.Checked && tbSmtpPassword.Text != tbSmtpPasswordConfirm.Text)
            {
                MessageBox.Show("Passwords entered do not match", "Invalid Password");
                // Without resetting DialogResult, the OK button's own DialogResult would close the
                // form even though the passwords differ.
                DialogResult = DialogResult.None;
                return;
            }

            // int.TryParse with its default style accepts surrounding whitespace and a sign. For
            // example, " 587 " passes, while "abc" or a number beyond the int range shows the
            // error.
            int port;
            // The port is only checked for being an integer, and the parsed value is discarded;
            // the setting is stored as the trimmed text from the box.
            if (!int.TryParse(tbSmtpPort.Text, out port))
            {
                MessageBox.Show("Invalid SMTP Port", "Invalid Port");
                DialogResult = DialogResult.None;
                return;
            }
            // Reached only after both checks pass. The form then closes with DialogResult OK.
            SaveSettings();
        }
        /// <summary>
        /// Writes every field through SetSetting and then commits them together with
        /// UpdateSettings. Text fields in the first groups lose trailing whitespace only; leading
        /// spaces are kept.
        /// </summary>
        private void SaveSettings()
        {
            // TrimEnd turns "Jane " into "Jane", but "  Jane" keeps its leading spaces.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderName, tbSenderName.Text.TrimEnd());
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, tbSenderAddress.Text.TrimEnd());

            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpHost, tbSmtpHost.Text.TrimEnd());
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPort, tbSmtpPort.Text.TrimEnd());
            // Writes lowercase "y"/"n" to match the comparison in FormEmailSetupWizard_Load.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpAuthentication, authCheckBox.Checked ? "y" : "n");
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSSL, cbEnableSSL.Checked ? "y" : "n");

            // With authentication off, the stored username and password are left as they were, not
            // cleared.
            if (authCheckBox.Checked)
            {
                GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpUsername, tbSmtpUsername.Text.TrimEnd());
                // The password box is stored. The test-email path saves without bnOk_Click's
                // check that the confirm box matches it.
                GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.EmailSmtpPassword, tbSmtpPassword.Text.TrimEnd());
            }

            //User
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UserPasswordResetSubject, tbUserSubjectLine.Text.TrimEnd());
            // Template bodies are stored untrimmed, so trailing line breaks in the editor are
            // kept.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UserPasswordResetBody, ufteUserTemplate.Text.ToString());
            // Writes uppercase "Y"/"N" to match the load comparison for the HTML flags.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.UserPasswordBodyIsHtml, (cbUserIsHtml.Checked ? "Y" : "N"));

            //Offline
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.OfflineReportSubject, tbOfflineSubject.Text.TrimEnd());
            // Stored untrimmed, like the user template body above.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.OfflineReportBody, ufteOfflineBody.Text.ToString());
            // Uses the same uppercase flag convention as UserPasswordBodyIsHtml.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.OfflineReportIsHtml, (cbOfflineIsHtml.Checked ? "Y" : "N"));

            // The web portal subjects and bodies are stored exactly as typed, without trimming.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalPasswordResetSubject, tbWebPortalPasswordSubject.Text);
            // The web portal templates carry no HTML flag. Only the subject and body are stored.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalPasswordResetBody, ufteWebPortalPasswordBody.Text);

            //Web Portal
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalInviteSubject, tbWebPortalInviteSubject.Text);
            // Invite subject and body are written exactly as the editors hold them.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalInviteBody, ufteWebPortalInviteBody.Text);

            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortal2FASubject, tbWebPortal2FASubject.Text);
            // The two-factor subject and body are written untrimmed, alongside the other web
            // portal templates.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortal2FABody, ufteWebPortal2FABody.Text);

            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalUserResetSubject, tbWebPortalUserResetSubject.Text);
            // This is the last template written before the single commit below.
            GlobalSettings.Instance.LifeCheckSettings.SetSetting(LifeCheckSettings.LifeCheckSetting.WebPortalUserResetBody, ufteWebPortalUserResetBody.Text);



            // This must come after all SetSetting calls so the whole set is committed in one step.
            GlobalSettings.Instance.LifeCheckSettings.UpdateSettings();
        }
        /// <summary>
        /// Wired to TextChanged on the sender name, sender address, SMTP host, username, password
        /// and confirm boxes, and called once at the end of Load. For example, with authentication
        /// ticked, sender and host filled, port "25", username "smtp" and an empty password, both
        /// buttons are disabled. With authentication unticked, the same entries enable them.
        /// </summary>
        private void OkValid(object sender, System.EventArgs e)
        {
            // OK and Send Test Email share one rule: sender, host and port must be non-empty, and
            // username and password are required only when authentication is ticked. The confirm
            // box is not part of this rule; bnOk_Click checks it.
            bnOk.Enabled = bnTestEmail.Enabled =
                tbSenderAddress.Text != "" &&
                tbSenderName.Text != "" &&
                tbSmtpHost.Text != "" &&
                tbSmtpPort.Text != "" &&
                (!authCheckBox.Checked || tbSmtpUsername.Text != "" && tbSmtpPassword.Text != "");
        }

        /// <summary>
        /// Handles the Send Test Email button. The recipient comes from a single-input dialog and
        /// is sent as a one-element list.
        /// </summary>
        private void bnEmailSetup_Click(object sender, EventArgs e)
        {
            //test email
            CALDARIO.Common.FormSingleInput formEmail = new CALDARIO.Common.FormSingleInput("Test Email", "Send to", "");
            // Cancelling the recipient prompt skips both saving and sending.
            if (formEmail.ShowDialog() == DialogResult.OK)
            {
                // Settings are saved before the test is sent, so pressing Send Test Email stores
                // the current entries even if the dialog is then cancelled.
                SaveSettings();

                // Reading .Result blocks the form's UI thread until the send task completes, so
                // the dialog stays unresponsive while the SMTP exchange runs.
                string result = Notification.SendEmail(new List<string> { formEmail.InputValue }, "LifeCheck Test Email", "This is a test email from LifeCheck to determine if the Email Settings are configured correctly", false).Result;
                // An empty string from SendEmail means success; any other text is the failure
                // reason shown to the user.
                if (result == string.Empty)
                    MessageBox.Show("A test email was sent to '" + formEmail.InputValue + "'.  The send was successful however please check this email to ensure the test is received", "Success");
                else
                    MessageBox.Show("The test email send failed, reason: " + result + ".  Please check the configuration settings specified above", "Failure");
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called through Dispose, not from a
            // finalizer.
            if (disposing)
            {
                // components may be null here, so it is checked before disposing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form releases its own controls and handle after the container is disposed.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates every control, groups the server fields in ugbEmailServer and the templates in
        /// six tab pages, and sets initial states such as authentication, SSL and both HTML flags
        /// ticked, port "25" and OK disabled. It also wires TextChanged to OkValid, the
        /// authentication CheckedChanged handler, both button clicks and the Load handler, which
        /// later overwrites most of these initial values.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance200 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance201 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance202 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance203 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance204 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmailSetup));
            Infragistics.Win.Appearance appearance210 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance211 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance213 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab13 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab14 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab15 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance227 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance228 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance229 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance230 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ufteUserTemplate = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.cbUserIsHtml = new System.Windows.Forms.CheckBox();
            this.tbUserSubjectLine = new System.Windows.Forms.TextBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ufteWebPortalPasswordBody = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.tbWebPortalPasswordSubject = new System.Windows.Forms.TextBox();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ufteWebPortalInviteBody = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.tbWebPortalInviteSubject = new System.Windows.Forms.TextBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ufteOfflineBody = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.cbOfflineIsHtml = new System.Windows.Forms.CheckBox();
            this.tbOfflineSubject = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.finishStep1 = new WizardBase.FinishStep();
            this.tbSmtpPort = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSmtpPassword = new System.Windows.Forms.TextBox();
            this.tbSmtpUsername = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.authCheckBox = new System.Windows.Forms.CheckBox();
            this.tbSenderAddress = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbSmtpHost = new System.Windows.Forms.TextBox();
            this.bnCancel = new Infragistics.Win.Misc.UltraButton();
            this.panelSmtpAdvanced = new System.Windows.Forms.Panel();
            this.tbSmtpPasswordConfirm = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbSenderName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bnTestEmail = new Infragistics.Win.Misc.UltraButton();
            this.cbEnableSSL = new System.Windows.Forms.CheckBox();
            this.ugbEmailServer = new Infragistics.Win.Misc.UltraGroupBox();
            this.bnOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.label9 = new System.Windows.Forms.Label();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ufteWebPortal2FABody = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.tbWebPortal2FASubject = new System.Windows.Forms.TextBox();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ufteWebPortalUserResetBody = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.tbWebPortalUserResetSubject = new System.Windows.Forms.TextBox();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.panelSmtpAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbEmailServer)).BeginInit();
            this.ugbEmailServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ufteUserTemplate);
            this.ultraTabPageControl1.Controls.Add(this.cbUserIsHtml);
            this.ultraTabPageControl1.Controls.Add(this.tbUserSubjectLine);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel2);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(536, 191);
            // 
            // ufteUserTemplate
            // 
            this.ufteUserTemplate.Location = new System.Drawing.Point(15, 75);
            this.ufteUserTemplate.Name = "ufteUserTemplate";
            this.ufteUserTemplate.Size = new System.Drawing.Size(501, 60);
            this.ufteUserTemplate.TabIndex = 85;
            this.ufteUserTemplate.Value = "";
            // 
            // cbUserIsHtml
            // 
            this.cbUserIsHtml.AutoSize = true;
            this.cbUserIsHtml.Checked = true;
            this.cbUserIsHtml.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUserIsHtml.Location = new System.Drawing.Point(411, 52);
            this.cbUserIsHtml.Name = "cbUserIsHtml";
            this.cbUserIsHtml.Size = new System.Drawing.Size(102, 17);
            this.cbUserIsHtml.TabIndex = 88;
            this.cbUserIsHtml.Text = "Is HTML Format";
            this.cbUserIsHtml.UseVisualStyleBackColor = true;
            // 
            // tbUserSubjectLine
            // 
            this.tbUserSubjectLine.Location = new System.Drawing.Point(111, 25);
            this.tbUserSubjectLine.Name = "tbUserSubjectLine";
            this.tbUserSubjectLine.Size = new System.Drawing.Size(402, 20);
            this.tbUserSubjectLine.TabIndex = 87;
            // 
            // ultraLabel1
            // 
            appearance35.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel1.Appearance = appearance35;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 55);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel1.TabIndex = 84;
            this.ultraLabel1.Text = "Body";
            // 
            // ultraLabel2
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel2.Appearance = appearance36;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(12, 25);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel2.TabIndex = 86;
            this.ultraLabel2.Text = "Subject";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ufteWebPortalPasswordBody);
            this.ultraTabPageControl2.Controls.Add(this.tbWebPortalPasswordSubject);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(536, 191);
            // 
            // ufteWebPortalPasswordBody
            // 
            this.ufteWebPortalPasswordBody.Location = new System.Drawing.Point(12, 79);
            this.ufteWebPortalPasswordBody.Name = "ufteWebPortalPasswordBody";
            this.ufteWebPortalPasswordBody.Size = new System.Drawing.Size(500, 90);
            this.ufteWebPortalPasswordBody.TabIndex = 85;
            this.ufteWebPortalPasswordBody.Value = "";
            // 
            // tbWebPortalPasswordSubject
            // 
            this.tbWebPortalPasswordSubject.Location = new System.Drawing.Point(73, 23);
            this.tbWebPortalPasswordSubject.Name = "tbWebPortalPasswordSubject";
            this.tbWebPortalPasswordSubject.Size = new System.Drawing.Size(436, 20);
            this.tbWebPortalPasswordSubject.TabIndex = 87;
            // 
            // ultraLabel5
            // 
            appearance37.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel5.Appearance = appearance37;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(12, 26);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel5.TabIndex = 86;
            this.ultraLabel5.Text = "Subject";
            // 
            // ultraLabel4
            // 
            appearance200.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel4.Appearance = appearance200;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(12, 55);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel4.TabIndex = 84;
            this.ultraLabel4.Text = "Body";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ufteWebPortalInviteBody);
            this.ultraTabPageControl4.Controls.Add(this.tbWebPortalInviteSubject);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel7);
            this.ultraTabPageControl4.Controls.Add(this.ultraLabel8);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(536, 191);
            // 
            // ufteWebPortalInviteBody
            // 
            this.ufteWebPortalInviteBody.Location = new System.Drawing.Point(12, 79);
            this.ufteWebPortalInviteBody.Name = "ufteWebPortalInviteBody";
            this.ufteWebPortalInviteBody.Size = new System.Drawing.Size(500, 90);
            this.ufteWebPortalInviteBody.TabIndex = 93;
            this.ufteWebPortalInviteBody.Value = "";
            // 
            // tbWebPortalInviteSubject
            // 
            this.tbWebPortalInviteSubject.Location = new System.Drawing.Point(100, 23);
            this.tbWebPortalInviteSubject.Name = "tbWebPortalInviteSubject";
            this.tbWebPortalInviteSubject.Size = new System.Drawing.Size(413, 20);
            this.tbWebPortalInviteSubject.TabIndex = 95;
            // 
            // ultraLabel7
            // 
            appearance201.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel7.Appearance = appearance201;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(12, 26);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel7.TabIndex = 94;
            this.ultraLabel7.Text = "Subject";
            // 
            // ultraLabel8
            // 
            appearance202.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel8.Appearance = appearance202;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(12, 55);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel8.TabIndex = 92;
            this.ultraLabel8.Text = "Body";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ufteOfflineBody);
            this.ultraTabPageControl3.Controls.Add(this.cbOfflineIsHtml);
            this.ultraTabPageControl3.Controls.Add(this.tbOfflineSubject);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel6);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(536, 191);
            // 
            // ufteOfflineBody
            // 
            this.ufteOfflineBody.Location = new System.Drawing.Point(15, 75);
            this.ufteOfflineBody.Name = "ufteOfflineBody";
            this.ufteOfflineBody.Size = new System.Drawing.Size(501, 60);
            this.ufteOfflineBody.TabIndex = 90;
            this.ufteOfflineBody.Value = "";
            // 
            // cbOfflineIsHtml
            // 
            this.cbOfflineIsHtml.AutoSize = true;
            this.cbOfflineIsHtml.Checked = true;
            this.cbOfflineIsHtml.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOfflineIsHtml.Location = new System.Drawing.Point(411, 52);
            this.cbOfflineIsHtml.Name = "cbOfflineIsHtml";
            this.cbOfflineIsHtml.Size = new System.Drawing.Size(102, 17);
            this.cbOfflineIsHtml.TabIndex = 93;
            this.cbOfflineIsHtml.Text = "Is HTML Format";
            this.cbOfflineIsHtml.UseVisualStyleBackColor = true;
            // 
            // tbOfflineSubject
            // 
            this.tbOfflineSubject.Location = new System.Drawing.Point(111, 25);
            this.tbOfflineSubject.Name = "tbOfflineSubject";
            this.tbOfflineSubject.Size = new System.Drawing.Size(402, 20);
            this.tbOfflineSubject.TabIndex = 92;
            // 
            // ultraLabel3
            // 
            appearance204.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel3.Appearance = appearance204;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(12, 55);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel3.TabIndex = 89;
            this.ultraLabel3.Text = "Body";
            // 
            // ultraLabel6
            // 
            appearance210.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel6.Appearance = appearance210;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(12, 25);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel6.TabIndex = 91;
            this.ultraLabel6.Text = "Subject";
            // 
            // finishStep1
            // 
            this.finishStep1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("finishStep1.BackgroundImage")));
            this.finishStep1.Name = "finishStep1";
            // 
            // tbSmtpPort
            // 
            this.tbSmtpPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSmtpPort.Location = new System.Drawing.Point(412, 80);
            this.tbSmtpPort.Name = "tbSmtpPort";
            this.tbSmtpPort.Size = new System.Drawing.Size(44, 20);
            this.tbSmtpPort.TabIndex = 7;
            this.tbSmtpPort.Text = "25";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(366, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Port:";
            // 
            // tbSmtpPassword
            // 
            this.tbSmtpPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSmtpPassword.Location = new System.Drawing.Point(79, 26);
            this.tbSmtpPassword.Name = "tbSmtpPassword";
            this.tbSmtpPassword.PasswordChar = '*';
            this.tbSmtpPassword.Size = new System.Drawing.Size(181, 20);
            this.tbSmtpPassword.TabIndex = 3;
            this.tbSmtpPassword.UseSystemPasswordChar = true;
            this.tbSmtpPassword.TextChanged += new System.EventHandler(this.OkValid);
            // 
            // tbSmtpUsername
            // 
            this.tbSmtpUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSmtpUsername.Location = new System.Drawing.Point(79, 3);
            this.tbSmtpUsername.Name = "tbSmtpUsername";
            this.tbSmtpUsername.Size = new System.Drawing.Size(181, 20);
            this.tbSmtpUsername.TabIndex = 1;
            this.tbSmtpUsername.TextChanged += new System.EventHandler(this.OkValid);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(0, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Password:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(0, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "User Name:";
            // 
            // authCheckBox
            // 
            this.authCheckBox.AutoSize = true;
            this.authCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.authCheckBox.Checked = true;
            this.authCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.authCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.authCheckBox.Location = new System.Drawing.Point(16, 106);
            this.authCheckBox.Name = "authCheckBox";
            this.authCheckBox.Size = new System.Drawing.Size(259, 17);
            this.authCheckBox.TabIndex = 8;
            this.authCheckBox.Text = "My outgoing SMTP server requires authentication";
            this.authCheckBox.UseVisualStyleBackColor = false;
            this.authCheckBox.CheckedChanged += new System.EventHandler(this.authCheckBox_CheckedChanged);
            // 
            // tbSenderAddress
            // 
            this.tbSenderAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSenderAddress.Location = new System.Drawing.Point(114, 54);
            this.tbSenderAddress.Name = "tbSenderAddress";
            this.tbSenderAddress.Size = new System.Drawing.Size(396, 20);
            this.tbSenderAddress.TabIndex = 3;
            this.tbSenderAddress.TextChanged += new System.EventHandler(this.OkValid);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(13, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Sender Email:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(13, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "SMTP Host:";
            // 
            // tbSmtpHost
            // 
            this.tbSmtpHost.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSmtpHost.Location = new System.Drawing.Point(114, 80);
            this.tbSmtpHost.Name = "tbSmtpHost";
            this.tbSmtpHost.Size = new System.Drawing.Size(179, 20);
            this.tbSmtpHost.TabIndex = 5;
            this.tbSmtpHost.TextChanged += new System.EventHandler(this.OkValid);
            // 
            // bnCancel
            // 
            this.bnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
            appearance228.Image = global::CALDARIO.LifeCheck.Properties.Resources.Cancel;
            this.bnCancel.Appearance = appearance228;
            this.bnCancel.CausesValidation = false;
            this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bnCancel.Location = new System.Drawing.Point(482, 516);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(75, 28);
            this.bnCancel.TabIndex = 12;
            this.bnCancel.Text = "&Cancel";
            // 
            // panelSmtpAdvanced
            // 
            this.panelSmtpAdvanced.Controls.Add(this.tbSmtpPasswordConfirm);
            this.panelSmtpAdvanced.Controls.Add(this.label5);
            this.panelSmtpAdvanced.Controls.Add(this.tbSmtpPassword);
            this.panelSmtpAdvanced.Controls.Add(this.label2);
            this.panelSmtpAdvanced.Controls.Add(this.label3);
            this.panelSmtpAdvanced.Controls.Add(this.tbSmtpUsername);
            this.panelSmtpAdvanced.Location = new System.Drawing.Point(33, 133);
            this.panelSmtpAdvanced.Name = "panelSmtpAdvanced";
            this.panelSmtpAdvanced.Size = new System.Drawing.Size(271, 76);
            this.panelSmtpAdvanced.TabIndex = 9;
            // 
            // tbSmtpPasswordConfirm
            // 
            this.tbSmtpPasswordConfirm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSmtpPasswordConfirm.Location = new System.Drawing.Point(79, 52);
            this.tbSmtpPasswordConfirm.Name = "tbSmtpPasswordConfirm";
            this.tbSmtpPasswordConfirm.PasswordChar = '*';
            this.tbSmtpPasswordConfirm.Size = new System.Drawing.Size(181, 20);
            this.tbSmtpPasswordConfirm.TabIndex = 5;
            this.tbSmtpPasswordConfirm.UseSystemPasswordChar = true;
            this.tbSmtpPasswordConfirm.TextChanged += new System.EventHandler(this.OkValid);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(0, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Confirm:";
            // 
            // tbSenderName
            // 
            this.tbSenderName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tbSenderName.Location = new System.Drawing.Point(114, 31);
            this.tbSenderName.Name = "tbSenderName";
            this.tbSenderName.Size = new System.Drawing.Size(396, 20);
            this.tbSenderName.TabIndex = 1;
            this.tbSenderName.TextChanged += new System.EventHandler(this.OkValid);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(13, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Sender Name:";
            // 
            // bnTestEmail
            // 
            appearance229.Image = global::CALDARIO.LifeCheck.Properties.Resources.emailButton;
            this.bnTestEmail.Appearance = appearance229;
            this.bnTestEmail.Location = new System.Drawing.Point(389, 171);
            this.bnTestEmail.Name = "bnTestEmail";
            this.bnTestEmail.Size = new System.Drawing.Size(121, 30);
            this.bnTestEmail.TabIndex = 10;
            this.bnTestEmail.Text = "&Send Test Email";
            this.bnTestEmail.Click += new System.EventHandler(this.bnEmailSetup_Click);

            // 
            // cbEnableSSL
            // 
            this.cbEnableSSL.AutoSize = true;
            this.cbEnableSSL.BackColor = System.Drawing.Color.Transparent;
            this.cbEnableSSL.Checked = true;
            this.cbEnableSSL.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEnableSSL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbEnableSSL.Location = new System.Drawing.Point(369, 106);
            this.cbEnableSSL.Name = "cbEnableSSL";
            this.cbEnableSSL.Size = new System.Drawing.Size(82, 17);
            this.cbEnableSSL.TabIndex = 9;
            this.cbEnableSSL.Text = "Enable SSL";
            this.cbEnableSSL.UseVisualStyleBackColor = false;
            // 
            // ugbEmailServer
            // 
            appearance230.BackColor = System.Drawing.Color.Transparent;
            this.ugbEmailServer.Appearance = appearance230;
            this.ugbEmailServer.Controls.Add(this.panelSmtpAdvanced);
            this.ugbEmailServer.Controls.Add(this.tbSmtpHost);
            this.ugbEmailServer.Controls.Add(this.label4);
            this.ugbEmailServer.Controls.Add(this.bnTestEmail);
            this.ugbEmailServer.Controls.Add(this.cbEnableSSL);
            this.ugbEmailServer.Controls.Add(this.label7);
            this.ugbEmailServer.Controls.Add(this.tbSenderAddress);
            this.ugbEmailServer.Controls.Add(this.tbSenderName);
            this.ugbEmailServer.Controls.Add(this.authCheckBox);
            this.ugbEmailServer.Controls.Add(this.label6);
            this.ugbEmailServer.Controls.Add(this.label1);
            this.ugbEmailServer.Controls.Add(this.tbSmtpPort);
            this.ugbEmailServer.Location = new System.Drawing.Point(13, 13);
            this.ugbEmailServer.Name = "ugbEmailServer";
            this.ugbEmailServer.Size = new System.Drawing.Size(540, 223);
            this.ugbEmailServer.TabIndex = 93;
            this.ugbEmailServer.Text = "Email Server";
            // 
            // bnOk
            // 
            this.bnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))); 
            appearance213.Image = global::CALDARIO.LifeCheck.Properties.Resources.add16;
            this.bnOk.Appearance = appearance213;
            this.bnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOk.Enabled = false;
            this.bnOk.Location = new System.Drawing.Point(401, 516);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new System.Drawing.Size(75, 28);
            this.bnOk.TabIndex = 95;
            this.bnOk.Text = "&OK";
            this.bnOk.Click += new System.EventHandler(this.bnOk_Click);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.ultraTabControl1.Location = new System.Drawing.Point(13, 282);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(540, 217);
            this.ultraTabControl1.TabIndex = 96;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "User Password Reset";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "Offline Reports";
            ultraTab12.TabPage = this.ultraTabPageControl4;
            ultraTab12.Text = "Web Portal Invite";
            ultraTab13.TabPage = this.ultraTabPageControl2;
            ultraTab13.Text = "Web Portal Reset Password";
            ultraTab14.TabPage = this.ultraTabPageControl5;
            ultraTab14.Text = "Web Portal 2FA Code";
            ultraTab15.TabPage = this.ultraTabPageControl6;
            ultraTab15.Text = "Web Portal Reset Team User";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab12,
            ultraTab13,
            ultraTab14,
            ultraTab15});

            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(536, 191);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(12, 257);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 97;
            this.label9.Text = "Email Templates";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ufteWebPortal2FABody);
            this.ultraTabPageControl5.Controls.Add(this.tbWebPortal2FASubject);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel9);
            this.ultraTabPageControl5.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(536, 191);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ufteWebPortalUserResetBody);
            this.ultraTabPageControl6.Controls.Add(this.tbWebPortalUserResetSubject);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl6.Controls.Add(this.ultraLabel12);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(536, 191);
            // 
            // ufteWebPortal2FABody
            // 
            this.ufteWebPortal2FABody.Location = new System.Drawing.Point(18, 78);
            this.ufteWebPortal2FABody.Name = "ufteWebPortal2FABody";
            this.ufteWebPortal2FABody.Size = new System.Drawing.Size(500, 90);
            this.ufteWebPortal2FABody.TabIndex = 89;
            this.ufteWebPortal2FABody.Value = "";
            // 
            // tbWebPortal2FASubject
            // 
            this.tbWebPortal2FASubject.Location = new System.Drawing.Point(79, 22);
            this.tbWebPortal2FASubject.Name = "tbWebPortal2FASubject";
            this.tbWebPortal2FASubject.Size = new System.Drawing.Size(436, 20);
            this.tbWebPortal2FASubject.TabIndex = 91;
            // 
            // ultraLabel9
            // 
            appearance211.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel9.Appearance = appearance211;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(18, 25);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel9.TabIndex = 90;
            this.ultraLabel9.Text = "Subject";
            // 
            // ultraLabel10
            // 
            appearance212.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel10.Appearance = appearance212;
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(18, 54);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel10.TabIndex = 88;
            this.ultraLabel10.Text = "Body";
            // 
            // ufteWebPortalUserResetBody
            // 
            this.ufteWebPortalUserResetBody.Location = new System.Drawing.Point(18, 78);
            this.ufteWebPortalUserResetBody.Name = "ufteWebPortalUserResetBody";
            this.ufteWebPortalUserResetBody.Size = new System.Drawing.Size(500, 90);
            this.ufteWebPortalUserResetBody.TabIndex = 89;
            this.ufteWebPortalUserResetBody.Value = "";
            // 
            // tbWebPortalUserResetSubject
            // 
            this.tbWebPortalUserResetSubject.Location = new System.Drawing.Point(79, 22);
            this.tbWebPortalUserResetSubject.Name = "tbWebPortalUserResetSubject";
            this.tbWebPortalUserResetSubject.Size = new System.Drawing.Size(436, 20);
            this.tbWebPortalUserResetSubject.TabIndex = 91;
            // 
            // ultraLabel11
            // 
            appearance227.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel11.Appearance = appearance227;
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(18, 25);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel11.TabIndex = 90;
            this.ultraLabel11.Text = "Subject";
            // 
            // ultraLabel12
            // 
            appearance203.BackColor = System.Drawing.Color.Transparent;
            this.ultraLabel12.Appearance = appearance203;
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(18, 54);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(30, 14);
            this.ultraLabel12.TabIndex = 88;
            this.ultraLabel12.Text = "Body";
            // 
            // FormEmailSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 556);
            this.ControlBox = false;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.bnOk);
            this.Controls.Add(this.ugbEmailServer);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormEmailSetup";
            this.Text = "Email Setup";
            this.Load += new System.EventHandler(this.FormEmailSetupWizard_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            this.panelSmtpAdvanced.ResumeLayout(false);
            this.panelSmtpAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbEmailServer)).EndInit();
            this.ugbEmailServer.ResumeLayout(false);
            this.ugbEmailServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
