/*
 * Dialog that sets a new password for a given user. The new password is typed twice. OK first
 * checks that the two entries match, then checks the user's password policy, and only then calls
 * SetPassword. Cancel closes through its DialogResult and leaves the user unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Sets a new password for the user handed in; the new password must pass the password policy.
    /// </summary>
    public class FormSetPassword : ShadedForm
    {
        private readonly User _user;
        private Label lblPassword;
        private TextBox tbPassword;
        private Label lblConfirm;
        private TextBox tbConfirm;
        private Button bnOk;
        private Button bnCancel;

        public FormSetPassword(User user)
        {
            _user = user;
            InitializeComponent();
            Text = "Set Password - " + user.Name;
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            // The early returns below leave DialogResult at None, so a failed check keeps the
            // dialog open. The form closes with OK only after SetPassword has run.
            DialogResult = DialogResult.None;
            if (tbPassword.Text != tbConfirm.Text)
            {
                MessageBox.Show(this, "The passwords do not match.", "Set Password");
                return;
            }
            // A null or empty return means the password passed the policy; any other text is the
            // message shown to the user.
            string error = _user.CheckPasswordPolicy(tbPassword.Text, true);
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(this, error, "Password Policy");
                return;
            }
            _user.SetPassword(tbPassword.Text);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblPassword = new Label();
            this.tbPassword = new TextBox();
            this.lblConfirm = new Label();
            this.tbConfirm = new TextBox();
            this.bnOk = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.lblPassword.Location = new Point(12, 15);
            this.lblPassword.Size = new Size(110, 20);
            this.lblPassword.Text = "New Password :";
            this.tbPassword.Location = new Point(128, 12);
            this.tbPassword.Size = new Size(180, 20);
            this.tbPassword.UseSystemPasswordChar = true;
            this.lblConfirm.Location = new Point(12, 43);
            this.lblConfirm.Size = new Size(110, 20);
            this.lblConfirm.Text = "Confirm :";
            this.tbConfirm.Location = new Point(128, 40);
            this.tbConfirm.Size = new Size(180, 20);
            this.tbConfirm.UseSystemPasswordChar = true;
            this.bnOk.Location = new Point(142, 74);
            this.bnOk.Size = new Size(80, 26);
            this.bnOk.Text = "OK";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(228, 74);
            this.bnCancel.Size = new Size(80, 26);
            this.bnCancel.Text = "Cancel";
            this.AcceptButton = this.bnOk;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(320, 112);
            this.Controls.AddRange(new Control[] { this.lblPassword, this.tbPassword, this.lblConfirm, this.tbConfirm, this.bnOk, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
