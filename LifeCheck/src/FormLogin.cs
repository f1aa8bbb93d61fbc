/*
 * Runs the login dialog. On load it fills the user combo, narrows the list to one admin user in
 * maintenance mode, preselects the last user, and applies an optional custom header image and
 * colour. Clicking Login checks the password, warns about an existing login token and enforces the
 * password policy. It then marks the user logged in, stores the auto-logon and last-user settings,
 * publishes the user through GlobalSettings and closes with OK. Hidden Ctrl+Alt key chords in the
 * password box reset passwords or settings, and the forgotten-password button opens a reset form
 * only when email is configured.
 */
#region Imports

using System;
using System.Drawing;
using System.Windows.Forms;

using CALDARIO.Common;

using LifeCheckSettings = CALDARIO.LifeCheck.LifeCheckSettings;

#endregion

namespace CALDARIO.LifeCheck
{
    #region Classes

    public partial class FormLogin : ShadedForm
    {
        /// <summary>
        /// True only when the user chose to continue although the selected user already had a login
        /// token, so callers can read it after the dialog closes with OK.
        /// </summary>
        public bool MultipleLogins { get; private set; }
        #region Public Methods

        public FormLogin()
        {
            InitializeComponent();
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Order matters here because the combo is bound only after the user list may have been cut
        /// down to a single admin.
        /// </summary>
        private void FormLogin_Load(object sender, EventArgs e)
        {
            Users users = Users.GetLoginUsers();

            // With no users nothing could be selected later, so the process exits instead of
            // showing an empty form.
            if (users.Count == 0)
            {
                MessageBox.Show("There are no Users available to login with", "No Users", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                Environment.Exit(0);
            }

            // Maintenance mode replaces the whole list with the first user found in the admin
            // department, so only that account can be picked. Detached mode only relabels the
            // warning text.
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.MaintenanceMode, "N") ==
                "Y")
            {
                lblMaintenanceMode.Visible = true;

                User listObject = Users.FindAll(Department.GetDetails(Department.AdminDepartmentName).Id)[0];
                users.Clear();
                users.Add(listObject);
            }
            else if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.DetachedDepartment, 0) != 0)
            {
                lblMaintenanceMode.Visible = true;
                lblMaintenanceMode.Text = "[ DETACHED MODE ] ";
            }
            else
                lblMaintenanceMode.Visible = false;

            string series = Properties.Settings.Default.CurrentSeries;
            if (!String.IsNullOrEmpty(series))
            {
                Text = "LifeCheck Login : Series '" + series + "'";
            }

            comboUsers.DataSource = users;
            comboUsers.DisplayMember = "Login";
            comboUsers.ValueMember = "Id";
            // FindStringExact searches the displayed Login text and returns -1 when the saved
            // value is not found, in which case the first user is selected.
            int index = comboUsers.FindStringExact(Properties.Settings.Default.LastUser);
            comboUsers.SelectedIndex = index == -1 ? 0 : index;

            // An empty setting leaves the designer's header image in place.
            string logonImage = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LogonLogoImage, "");
            if (!string.IsNullOrEmpty(logonImage))
            {
                Image image;
                try
                {
                    image = Image.FromFile(logonImage);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Cannot load the custom logon logo.  Reason: " + ex.Message);
                    // A failed load returns from the handler, so the background colour below is
                    // not applied in that case.
                    return;
                }

                // The header is designed 75 pixels tall. A taller image grows the form and picture
                // box and shifts the group box down by the difference: a 120-pixel image gives
                // extra 45, moving the group box from Y 91 to 136.
                if (image.Height > 75)
                {
                    int extra = image.Height - 75;
                    Height += extra;
                    gbOperatorLogin.Location = new Point(gbOperatorLogin.Location.X, gbOperatorLogin.Location.Y + extra);

                    pbLogonImage.Height += extra;
                }
                pbLogonImage.Image = image;
            }

            // FromHtml parses an HTML-style colour, so the default "#FFFFFF" gives white.
            string backgroundColour = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.LogonPanelBackground, "#FFFFFF");
            pbLogonImage.BackColor = ColorTranslator.FromHtml(backgroundColour);
        }


        /// <summary>
        /// Each check returns early with DialogResult None so the dialog stays open for another
        /// try. Only a full pass reaches SetLoggedIn and closes with OK.
        /// </summary>
        private void bnLogin_Click(object sender, EventArgs e)
        {
            User user = (User) comboUsers.SelectedItem.ListObject;

            if (!user.CheckPassword(tbOperatorPassword.Text, false))
            {
                MessageBox.Show(this, "Incorrect Password, Try Again...", "Incorrect Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DialogResult = DialogResult.None;
                return;
            }

            // A non-empty LoginToken is treated as an existing session. The wording depends on the
            // product key's kick-out option, and No, which is the default button, aborts the
            // login.
            if (!string.IsNullOrEmpty(user.LoginToken))
            {
                string message = GlobalSettings.Instance.ProductKey.IsOptionSet(LifeCheckProductKey.LIFECHECKOPTIONS.KickExistingLoginsOut)
                    ? String.Format("User '{0}' is already logged in and will be logged out if you continue.", user.Name)
                    : String.Format("User '{0}' is already logged in.", user.Name);

                message += "\n\nSharing of logins is prohibited under the LifeCheck licence agreement!\n\nYou should only continue if certain that no-one else is logged in as this user.";

                if (MessageBox.Show(this, message, "Multiple Logins Detected", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                    == DialogResult.No)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                MultipleLogins = true;
            }

            // A non-empty result is a policy message. The user must set a new password through
            // FormSetPassword and then log in again.
            string result = user.CheckPasswordPolicy(tbOperatorPassword.Text, false);

            if (!string.IsNullOrEmpty(result))
            {
                MessageBox.Show(this, result, "Password Policy");
                new FormSetPassword(user).ShowDialog();
                DialogResult = DialogResult.None;
                return;
            }

            user.SetLoggedIn(true);


            // save all the settings
            if (cbAutoLogon.Checked)
            {
                // The login, current series and SimpleAES-encrypted password are stored only when
                // auto logon is ticked. The checkbox itself is bound to the AutoLogon setting.
                Properties.Settings.Default.AutoLogonUser = user.Login;
                Properties.Settings.Default.AutoLogonSeries = Properties.Settings.Default.CurrentSeries;
                Properties.Settings.Default.AutoLogonPwd = new SimpleAES().EncryptToString(tbOperatorPassword.Text);
            }

            // Remembered so the next load can try to preselect this user.
            Properties.Settings.Default.LastUser = user.Name;
            Properties.Settings.Default.LastUserId = user.Id;

            // The user is published globally before OK so code that runs after the dialog can read
            // it.
            GlobalSettings.Instance.LoggedInUser = user;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles two Ctrl+Alt chords typed in the password box. All other keys pass through
        /// untouched.
        /// </summary>
        private void tbOperatorPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+R asks for confirmation, defaulting to No, before ResetAllPasswords runs.
            // The key is marked handled either way.
            if (e.KeyCode == Keys.R && e.Alt && e.Control)
            {
                if (MessageBox.Show(this, "Please confirm reset of all passwords", "Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                    DialogResult.Yes)
                {
                    new LifeCheckDataAccess().ResetAllPasswords();
                }

                e.Handled = true;
                return;
            }

            if ((e.KeyCode == Keys.S) && e.Alt && e.Control)
            {
                e.Handled = true;
                // Yes keeps the database and web API settings, No wipes everything and restarts,
                // and Cancel, the default, leaves all settings alone.
                DialogResult dr = MessageBox.Show(this, "This will reset ALL user settings and restore LifeCheck to its default configuration.\n\nDo you want to KEEP the Database Settings?", "Reset",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                switch (dr)
                {
                    case DialogResult.Cancel:
                        return;
                    case DialogResult.Yes:
                        {
                            // These connection values are copied before Reset returns every
                            // setting to its default, and are written back afterwards along with
                            // LifeCheckInitialised set to true.
                            string server = Properties.Settings.Default.DatabaseServer;
                            string database = Properties.Settings.Default.DatabaseName;
                            bool isAzure = Properties.Settings.Default.DatabaseAzure;
                            bool isTrust = Properties.Settings.Default.DatabaseTrustedConnection;
                            string user = Properties.Settings.Default.DatabaseUser;
                            string pwd = Properties.Settings.Default.DatabasePassword;
                            string webApiUrl = Properties.Settings.Default.WebApiUrl;
                            string hostingKey = Properties.Settings.Default.WebApiHostingKey;

                            Properties.Settings.Default.Reset();
                            Properties.Settings.Default.Save();
                            Properties.Settings.Default.DatabaseServer = server;
                            Properties.Settings.Default.DatabaseName = database;
                            Properties.Settings.Default.DatabaseAzure = isAzure;
                            Properties.Settings.Default.DatabaseTrustedConnection = isTrust;
                            Properties.Settings.Default.DatabaseUser = user;
                            Properties.Settings.Default.DatabasePassword = pwd;
                            Properties.Settings.Default.WebApiUrl = webApiUrl;
                            Properties.Settings.Default.WebApiHostingKey = hostingKey;
                            Properties.Settings.Default.LifeCheckInitialised = true;
                            Properties.Settings.Default.Save();

                            MessageBox.Show(this, "All settings have been reset.  Please login as normal", "Reset", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                    default:
                        {
                            Properties.Settings.Default.Reset();
                            Properties.Settings.Default.Save();

                            MessageBox.Show(this, "All settings have been reset.  Please restart LifeCheck", "Reset", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The restart follows a full reset that includes the database
                            // connection settings.
                            Application.Restart();
                            break;
                        }
                }
                // Reached after the Yes and No branches, while Cancel returns before it.
                Properties.Settings.Default.Save();
            }
        }
        #endregion

        private void bnForgotPassword_Click(object sender, EventArgs e)
        {
            // Check for Password Reminder set up
            if (string.IsNullOrEmpty(GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.EmailSenderAddress, "")))
            {
                // A blank sender address means no reminder email can be sent, so this check comes
                // before the selected user is examined.
                MessageBox.Show(this, "Password reminders are not possible as the email configuration has not been setup.  Please consult your system administrator", "No email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            User user = (User)comboUsers.SelectedItem.ListObject;
            if (string.IsNullOrEmpty(user.Email))
            {
                MessageBox.Show(this, "An email address has not been defined for this user. A Password reminder cannot be sent.  Please consult your system administrator", "No email",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached only when both the sender address and the selected user's email are present.
            new FormPasswordReset(user).ShowDialog();
        }
    }

    #endregion
}
