using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Dialog for allowing a user to reset a user password from within the LifeCheck application.
    /// </summary>
    public partial class FormPasswordReset : CALDARIO.Common.ShadedForm
    {
        private User _selectedUser;
        private string _validationCode;

        public FormPasswordReset(User forUser)
        {
            InitializeComponent();

            _selectedUser = forUser;
            // The code is fixed for the life of the dialog. Sending again emails the same
            // six-digit value.
            _validationCode = NextSecureCode(100000, 999999).ToString() ?? "";
        }

        /// <summary>
        /// Returns a random number from a cryptographic source in the range [min, max).
        /// </summary>
        private static int NextSecureCode(int min, int max)
        {
            uint range = (uint)(max - min);
            // limit is the largest multiple of range that fits in a uint. Values at or above it
            // are redrawn, so every result in the range is equally likely. With range 899999,
            // limit is 4294967295 - (4294967295 % 899999).
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            var bytes = new byte[4];
            uint value;
            using (var rng = new RNGCryptoServiceProvider())
            {
                do
                {
                    rng.GetBytes(bytes);
                    value = BitConverter.ToUInt32(bytes, 0);
                }
                while (value >= limit);
            }
            // value % range lies in [0, range), so the result lies in [min, max). With (100000,
            // 999999) that is 100000 to 999998.
            return (int)(min + value % range);
        }

        private void FormPasswordReset_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// User clicks the 'Send code ' button so we should be able to send an email to the email address of the user.
        /// </summary>
        private void bnSendCode_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_selectedUser.Email))
            {
                MessageBox.Show("An Email address has not been defined for this user and as such a password reminder code cannot be sent.", "No Email");
                return;
            }

            var lstEmails = new List<string>();
            lstEmails.Add(_selectedUser.Email);
            string template = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UserPasswordResetSubject, "LifeCheck User Password Reset");
            string body = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UserPasswordResetBody,
                "Please enter the code below to reset your LifeCheck password.<br/><br/><H1>[LINK]</H1>");
            bool HTML = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UserPasswordBodyIsHtml, "Y") == "Y";
            // The [LINK] placeholder in the configured body or the default body receives the code.
            // A body without it sends no code.
            body = body.Replace("[LINK]", _validationCode);

            string r = Notification.SendEmail(lstEmails, template, body, HTML, null).Result;

            // SendEmail is treated as returning an empty string on success and a failure reason
            // otherwise.
            if (r != string.Empty)
            {
                MessageBox.Show("Failed to send Password Reminder Email, reason: " + r + ".", "Failed to Send");
                return;
            }
            MessageBox.Show("Check your Email for the validation code and enter below.", "Email sent");
            // bnValidate and bnSendCode share the same location, so only one is shown at a time.
            bnValidate.Visible = true;
            bnSendCode.Visible = false;

            lblPrompt.Text = "Enter the validation code sent to your email address below:";
        }

        /// <summary>
        /// User clicks the 'Validate' button so they should be allowed to reset their password.
        /// </summary>
        private void bnValidate_Click(object sender, EventArgs e)
        {
            // This is an exact string comparison, so leading or trailing spaces in the entry cause
            // a mismatch.
            if (tbValidationCode.Text != _validationCode)
            {
                MessageBox.Show("The code entered does not match the one sent.  Please check and try again.", "Invalid Code");
                return;
            }
            // panelPassword is docked to Fill and covers the code-entry controls once it is shown.
            panelPassword.Visible = true;
        }

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            UpdateSetPasswordButton();
        }

        private void tbConfirm_TextChanged(object sender, EventArgs e)
        {
            UpdateSetPasswordButton();
        }

        /// <summary>
        /// Enabled the 'Set' button when the password and confirmed password boxes are non-empty.
        /// </summary>
        private void UpdateSetPasswordButton()
        {
            // Only non-emptiness is checked here. Matching and the password policy are checked
            // when the button is clicked.
            bnSetPassword.Enabled = tbPassword.Text.Length > 0 && tbConfirm.Text.Length > 0;
        }

        /// <summary>
        /// Set the new password for the user.
        /// </summary>
        private void bnSetPasswordClick(object sender, EventArgs e)
        {
            if (tbPassword.Text != tbConfirm.Text)
            {
                MessageBox.Show(this, "Passwords entered do not match, please re-enter", "Password Mis-match", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbPassword.Clear();
                tbConfirm.Clear();
                tbPassword.Focus();

                DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            string msg = _selectedUser.CheckPasswordPolicy(tbPassword.Text, true);
            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(this, msg, "Password Policy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbPassword.Clear();
                tbConfirm.Clear();
                tbPassword.Focus();

                // The dialog stays open so a password that fails the policy can be re-entered.
                DialogResult = DialogResult.None;
                return;
            }

            _selectedUser.SetPassword(tbPassword.Text);

            MessageBox.Show(this, "Your password has been changed");
            DialogResult = DialogResult.OK;

        }
    }
}
