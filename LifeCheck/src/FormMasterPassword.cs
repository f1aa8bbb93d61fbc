using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Asks the logged in user for their password again before a destructive database operation;
    /// OK only when the password is right.
    /// </summary>
    public class FormMasterPassword : EditDialog
    {
        private readonly TextBox tbPassword;

        public FormMasterPassword()
        {
            Text = "Password Required";
            tbPassword = AddField("Password :", new TextBox { UseSystemPasswordChar = true });
        }

        protected override bool Save()
        {
            return GlobalSettings.Instance.LoggedInUser != null && GlobalSettings.Instance.LoggedInUser.CheckPassword(tbPassword.Text, false)
                || Fail("The password is not correct.");
        }
    }
}
